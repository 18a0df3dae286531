// Stands in for the Infragistics.Win.UltraWinDataSource data source of the Infragistics Windows
// Forms controls. Each band keeps its rows in a DataTable; the root band's table sits in a DataSet,
// so the source binds like a DataSet, with the root band's key as data member. Child rows are kept
// by their parent row, one collection per child band.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Infragistics.Win.UltraWinDataSource
{
	public class UltraDataSource : Component, IListSource, ISupportInitialize
	{
		private DataSet dataSet = new DataSet();
		private UltraDataBand band = new UltraDataBand("Band 0");
		private UltraDataRowsCollection rows;

		public UltraDataSource()
		{
			dataSet.Tables.Add(band.table);
			rows = new UltraDataRowsCollection(band);
		}

		public UltraDataBand Band
		{
			get { return band; }
		}

		public UltraDataRowsCollection Rows
		{
			get { return rows; }
		}

		bool IListSource.ContainsListCollection
		{
			get { return true; }
		}

		IList IListSource.GetList()
		{
			return ((IListSource)dataSet).GetList();
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class UltraDataBand
	{
		internal DataTable table;
		private UltraDataColumnsCollection columns;
		private UltraDataBandsCollection childBands = new UltraDataBandsCollection();

		public UltraDataBand(string key)
		{
			table = new DataTable(key);
			columns = new UltraDataColumnsCollection(table);
		}

		public string Key
		{
			get { return table.TableName; }
			set { table.TableName = value; }
		}

		public UltraDataColumnsCollection Columns
		{
			get { return columns; }
		}

		public UltraDataBandsCollection ChildBands
		{
			get { return childBands; }
		}
	}

	public class UltraDataBandsCollection
	{
		internal List<UltraDataBand> list = new List<UltraDataBand>();

		public void AddRange(object[] bands)
		{
			foreach (UltraDataBand band in bands)
				list.Add(band);
		}
	}

	// A column of a band; ReadOnly only keeps the grid from editing it, code still writes it.
	public class UltraDataColumn
	{
		internal DataColumn column;

		public UltraDataColumn(string key)
		{
			column = new DataColumn(key, typeof(string));
		}

		public string Key
		{
			get { return column.ColumnName; }
		}

		public Type DataType
		{
			get { return column.DataType; }
			set { column.DataType = value; }
		}

		public DefaultableBoolean ReadOnly { get; set; }
	}

	public class UltraDataColumnsCollection
	{
		internal List<UltraDataColumn> list = new List<UltraDataColumn>();
		private DataTable table;

		internal UltraDataColumnsCollection(DataTable table)
		{
			this.table = table;
		}

		public UltraDataColumn Add(string key, Type dataType)
		{
			UltraDataColumn column = new UltraDataColumn(key);
			column.DataType = dataType;
			Add(column);
			return column;
		}

		public void AddRange(object[] columns)
		{
			foreach (UltraDataColumn column in columns)
				Add(column);
		}

		private void Add(UltraDataColumn column)
		{
			list.Add(column);
			table.Columns.Add(column.column);
		}
	}

	public class UltraDataRowsCollection
	{
		internal List<UltraDataRow> list = new List<UltraDataRow>();
		private UltraDataBand band;

		internal UltraDataRowsCollection(UltraDataBand band)
		{
			this.band = band;
		}

		public int Count
		{
			get { return list.Count; }
		}

		public UltraDataRow this[int index]
		{
			get { return list[index]; }
		}

		public UltraDataRow Add()
		{
			DataRow dataRow = band.table.NewRow();
			band.table.Rows.Add(dataRow);
			UltraDataRow row = new UltraDataRow(band, dataRow);
			list.Add(row);
			return row;
		}

		// Removes the rows and, with them, their child rows.
		public void Clear()
		{
			foreach (UltraDataRow row in list)
				row.Remove();
			list.Clear();
		}
	}

	// A row of a band; a value never set reads as null.
	public class UltraDataRow
	{
		internal UltraDataBand band;
		internal DataRow dataRow;
		private Dictionary<UltraDataBand, UltraDataRowsCollection> childRows = new Dictionary<UltraDataBand, UltraDataRowsCollection>();

		internal UltraDataRow(UltraDataBand band, DataRow dataRow)
		{
			this.band = band;
			this.dataRow = dataRow;
		}

		public object Tag { get; set; }

		public object this[string column]
		{
			get { return Read(dataRow[column]); }
			set { dataRow[column] = value ?? DBNull.Value; }
		}

		public object this[int column]
		{
			set { dataRow[column] = value ?? DBNull.Value; }
		}

		public UltraDataRowsCollection GetChildRows(int bandIndex)
		{
			return GetChildRows(band.ChildBands.list[bandIndex]);
		}

		public UltraDataRowsCollection GetChildRows(string bandKey)
		{
			return GetChildRows(band.ChildBands.list.Find(b => b.Key == bandKey));
		}

		internal UltraDataRowsCollection GetChildRows(UltraDataBand childBand)
		{
			UltraDataRowsCollection rows;
			if (!childRows.TryGetValue(childBand, out rows))
			{
				rows = new UltraDataRowsCollection(childBand);
				childRows.Add(childBand, rows);
			}
			return rows;
		}

		internal void Remove()
		{
			foreach (UltraDataRowsCollection rows in childRows.Values)
				rows.Clear();
			band.table.Rows.Remove(dataRow);
		}

		private static object Read(object value)
		{
			return value == DBNull.Value ? null : value;
		}
	}
}

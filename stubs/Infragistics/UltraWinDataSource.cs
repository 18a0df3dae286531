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
	/// <summary>
	/// A data source of one root band; it binds like a DataSet that holds the root band's table.
	/// </summary>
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

		/// <summary>
		/// The root band.
		/// </summary>
		public UltraDataBand Band
		{
			get { return band; }
		}

		/// <summary>
		/// The rows of the root band.
		/// </summary>
		public UltraDataRowsCollection Rows
		{
			get { return rows; }
		}

		bool IListSource.ContainsListCollection
		{
			get { return true; }
		}

		/// <summary>
		/// The DataSet's list, which binds to the root band's table by its key.
		/// </summary>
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

	/// <summary>
	/// A band of the data source: its columns, kept in a DataTable named by the key, and its child bands.
	/// </summary>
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

	/// <summary>
	/// The child bands of a band.
	/// </summary>
	public class UltraDataBandsCollection
	{
		internal List<UltraDataBand> list = new List<UltraDataBand>();

		public void AddRange(object[] bands)
		{
			for (int i = 0; i < bands.Length; i++)
			{
				list.Add((UltraDataBand)bands[i]);
			}
		}
	}

	/// <summary>
	/// A column of a band; ReadOnly only keeps the grid from editing it, code still writes it.
	/// </summary>
	public class UltraDataColumn
	{
		internal DataColumn column;
		private DefaultableBoolean readOnly;

		/// <summary>
		/// A column of strings until DataType is set.
		/// </summary>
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

		public DefaultableBoolean ReadOnly
		{
			get { return readOnly; }
			set { readOnly = value; }
		}
	}

	/// <summary>
	/// The columns of a band; each one added is also added to the band's table.
	/// </summary>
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
			for (int i = 0; i < columns.Length; i++)
			{
				Add((UltraDataColumn)columns[i]);
			}
		}

		private void Add(UltraDataColumn column)
		{
			list.Add(column);
			table.Columns.Add(column.column);
		}
	}

	/// <summary>
	/// The rows of a band, or a parent row's rows of one child band.
	/// </summary>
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

		/// <summary>
		/// Adds a new empty row to the collection and to the band's table, and returns it.
		/// </summary>
		public UltraDataRow Add()
		{
			DataRow dataRow = band.table.NewRow();
			band.table.Rows.Add(dataRow);
			UltraDataRow row = new UltraDataRow(band, dataRow);
			list.Add(row);
			return row;
		}

		/// <summary>
		/// Removes the rows and, with them, their child rows.
		/// </summary>
		public void Clear()
		{
			for (int i = 0; i < list.Count; i++)
			{
				list[i].Remove();
			}
			list.Clear();
		}
	}

	/// <summary>
	/// A row of a band; a value never set reads as null.
	/// </summary>
	public class UltraDataRow
	{
		internal UltraDataBand band;
		internal DataRow dataRow;
		private Dictionary<UltraDataBand, UltraDataRowsCollection> childRows = new Dictionary<UltraDataBand, UltraDataRowsCollection>();
		private object tag;

		internal UltraDataRow(UltraDataBand band, DataRow dataRow)
		{
			this.band = band;
			this.dataRow = dataRow;
		}

		public object Tag
		{
			get { return tag; }
			set { tag = value; }
		}

		/// <summary>
		/// The value of the column with the key; null is stored as DBNull.
		/// </summary>
		public object this[string column]
		{
			get { return Read(dataRow[column]); }
			set { dataRow[column] = value == null ? DBNull.Value : value; }
		}

		/// <summary>
		/// Sets the value of the column at the index; null is stored as DBNull.
		/// </summary>
		public object this[int column]
		{
			set { dataRow[column] = value == null ? DBNull.Value : value; }
		}

		/// <summary>
		/// The row's child rows of the child band at the index.
		/// </summary>
		public UltraDataRowsCollection GetChildRows(int bandIndex)
		{
			return GetChildRows(band.ChildBands.list[bandIndex]);
		}

		/// <summary>
		/// The row's child rows of the first child band with the key.
		/// </summary>
		public UltraDataRowsCollection GetChildRows(string bandKey)
		{
			UltraDataBand childBand = null;
			for (int i = 0; i < band.ChildBands.list.Count; i++)
			{
				if (band.ChildBands.list[i].Key == bandKey)
				{
					childBand = band.ChildBands.list[i];
					break;
				}
			}
			return GetChildRows(childBand);
		}

		/// <summary>
		/// The row's child rows of the child band, made empty the first time they are asked for.
		/// </summary>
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

		/// <summary>
		/// Removes the row's child rows, then the row, from their tables.
		/// </summary>
		internal void Remove()
		{
			List<UltraDataRowsCollection> rowsList = new List<UltraDataRowsCollection>(childRows.Values);
			for (int i = 0; i < rowsList.Count; i++)
			{
				rowsList[i].Clear();
			}
			band.table.Rows.Remove(dataRow);
		}

		/// <summary>
		/// DBNull reads as null.
		/// </summary>
		private static object Read(object value)
		{
			return value == DBNull.Value ? null : value;
		}
	}
}

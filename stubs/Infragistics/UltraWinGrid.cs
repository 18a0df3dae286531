// Stands in for the Infragistics.Win.UltraWinGrid grid of the Infragistics Windows Forms controls,
// over a DataGridView. The grid shows an UltraDataSource as one list: each row of the root band
// followed by its child rows. Its columns are the bands' visible columns, and a key that two bands
// share (such as "Select") is one column. The layout bands added to DisplayLayout.BandsSerializer
// give, by band and column key, the columns' order (Header.VisiblePosition) and which are hidden.
// Rows added to the source show on the next Refresh.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
	public enum RowFilterMode
	{
		Default,
		AllRowsInBand
	}

	public delegate void CellEventHandler(object sender, CellEventArgs e);

	public class CellEventArgs : EventArgs
	{
		private UltraGridCell cell;

		public CellEventArgs(UltraGridCell cell)
		{
			this.cell = cell;
		}

		public UltraGridCell Cell
		{
			get { return cell; }
		}
	}

	public class UltraGridLayout
	{
		private BandsSerializer bandsSerializer = new BandsSerializer();
		private UltraGridOverride gridOverride = new UltraGridOverride();

		public BandsSerializer BandsSerializer
		{
			get { return bandsSerializer; }
		}

		public UltraGridOverride Override
		{
			get { return gridOverride; }
		}
	}

	public class UltraGridOverride
	{
		public RowFilterMode RowFilterMode { get; set; }
	}

	public class BandsSerializer
	{
		internal List<UltraGridBand> list = new List<UltraGridBand>();

		public void Add(UltraGridBand band)
		{
			list.Add(band);
		}
	}

	public class UltraGridBand
	{
		private string key;
		private ColumnsCollection columns = new ColumnsCollection();

		// The parent band is the data source's, so parentIndex is not kept.
		public UltraGridBand(string key, int parentIndex)
		{
			this.key = key;
		}

		public string Key
		{
			get { return key; }
		}

		public ColumnsCollection Columns
		{
			get { return columns; }
		}

		// A column not in the layout is added after the others.
		internal UltraGridColumn GetColumn(string key)
		{
			UltraGridColumn column = columns.list.Find(c => c.Key == key);
			if (column == null)
			{
				column = new UltraGridColumn(key);
				column.Header.VisiblePosition = columns.list.Count;
				columns.list.Add(column);
			}
			return column;
		}
	}

	public class ColumnsCollection
	{
		internal List<UltraGridColumn> list = new List<UltraGridColumn>();

		public UltraGridColumn Add(string key)
		{
			UltraGridColumn column = new UltraGridColumn(key);
			list.Add(column);
			return column;
		}

		public void AddRange(object[] columns)
		{
			foreach (UltraGridColumn column in columns)
				list.Add(column);
		}
	}

	public class UltraGridColumn
	{
		private string key;
		private ColumnHeader header = new ColumnHeader();

		public UltraGridColumn(string key)
		{
			this.key = key;
		}

		public string Key
		{
			get { return key; }
		}

		public ColumnHeader Header
		{
			get { return header; }
		}

		public bool Hidden { get; set; }
	}

	public class ColumnHeader
	{
		public int VisiblePosition { get; set; }
	}

	// A row of the data source as the grid shows it.
	public class UltraGridRow
	{
		internal UltraGrid grid;
		internal UltraDataRow dataRow;
		internal DataGridViewRow view;
		private UltraGridBand band;
		private CellsCollection cells;
		private ChildBandsCollection childBands = new ChildBandsCollection();

		internal UltraGridRow(UltraGrid grid, UltraGridBand band, UltraDataRow dataRow)
		{
			this.grid = grid;
			this.band = band;
			this.dataRow = dataRow;
			cells = new CellsCollection(this);
		}

		public UltraGridBand Band
		{
			get { return band; }
		}

		public CellsCollection Cells
		{
			get { return cells; }
		}

		public ChildBandsCollection ChildBands
		{
			get { return childBands; }
		}

		public bool Selected
		{
			set { view.Selected = value; }
		}

		internal bool HasColumn(string key)
		{
			return dataRow.band.table.Columns.Contains(key);
		}
	}

	public class CellsCollection
	{
		private UltraGridRow row;

		internal CellsCollection(UltraGridRow row)
		{
			this.row = row;
		}

		public UltraGridCell this[string key]
		{
			get { return new UltraGridCell(row, row.Band.GetColumn(key)); }
		}
	}

	// Reads and writes the data source's value; a write shows in the grid at once.
	public class UltraGridCell
	{
		private UltraGridRow row;
		private UltraGridColumn column;

		internal UltraGridCell(UltraGridRow row, UltraGridColumn column)
		{
			this.row = row;
			this.column = column;
		}

		public UltraGridRow Row
		{
			get { return row; }
		}

		public UltraGridColumn Column
		{
			get { return column; }
		}

		public object Value
		{
			get { return row.dataRow[column.Key]; }
			set
			{
				row.dataRow[column.Key] = value;
				row.grid.ShowValues(row);
			}
		}
	}

	public class ChildBandsCollection
	{
		internal List<UltraGridChildBand> list = new List<UltraGridChildBand>();

		public UltraGridChildBand this[int index]
		{
			get { return list[index]; }
		}
	}

	public class UltraGridChildBand
	{
		private RowsCollection rows = new RowsCollection();

		public RowsCollection Rows
		{
			get { return rows; }
		}
	}

	public class RowsCollection
	{
		internal List<UltraGridRow> list = new List<UltraGridRow>();

		public int Count
		{
			get { return list.Count; }
		}

		public UltraGridRow this[int index]
		{
			get { return list[index]; }
		}
	}

	public class Selected
	{
		private UltraGrid grid;

		internal Selected(UltraGrid grid)
		{
			this.grid = grid;
		}

		public SelectedRowsCollection Rows
		{
			get { return new SelectedRowsCollection(grid); }
		}
	}

	// The rows selected when it was taken, top to bottom.
	public class SelectedRowsCollection
	{
		private List<UltraGridRow> list = new List<UltraGridRow>();

		internal SelectedRowsCollection(UltraGrid grid)
		{
			foreach (DataGridViewRow view in grid.Rows)
				if (view.Selected)
					list.Add((UltraGridRow)view.Tag);
		}

		public int Count
		{
			get { return list.Count; }
		}

		public UltraGridRow this[int index]
		{
			get { return list[index]; }
		}
	}

	public class UltraGrid : DataGridView
	{
		private UltraDataSource dataSource;
		private UltraGridLayout displayLayout = new UltraGridLayout();
		private Selected selected;
		private List<UltraGridRow> shownRows = new List<UltraGridRow>();
		private bool showing;
		private static Bitmap noImage = new Bitmap(1, 1);

		// Raised when the user clicks a check box cell, before the change reaches the data source.
		public event CellEventHandler CellChange;
		// Raised when a change made in the grid has reached the data source.
		public event CellEventHandler AfterCellUpdate;

		public UltraGrid()
		{
			selected = new Selected(this);
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
		}

		public new object DataSource
		{
			set
			{
				dataSource = (UltraDataSource)value;
				ShowRows();
			}
		}

		public UltraGridLayout DisplayLayout
		{
			get { return displayLayout; }
		}

		public Selected Selected
		{
			get { return selected; }
		}

		public void BeginUpdate()
		{
			SuspendLayout();
		}

		public void EndUpdate()
		{
			ResumeLayout();
		}

		// Sends the cell being edited to the data source.
		public void UpdateData()
		{
			CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		public override void Refresh()
		{
			ShowRows();
			base.Refresh();
		}

		// The columns shown, as the data columns that give their key, type and read-only state.
		internal List<UltraDataColumn> GetColumns()
		{
			List<UltraDataColumn> columns = new List<UltraDataColumn>();
			if (dataSource != null)
				AddColumns(dataSource.Band, columns);
			return columns;
		}

		private void AddColumns(UltraDataBand dataBand, List<UltraDataColumn> columns)
		{
			UltraGridBand band = GetBand(dataBand);
			IEnumerable<UltraDataColumn> shown = dataBand.Columns.list
				.Where(c => !band.GetColumn(c.Key).Hidden)
				.OrderBy(c => band.GetColumn(c.Key).Header.VisiblePosition);
			foreach (UltraDataColumn column in shown)
				if (!columns.Exists(c => c.Key == column.Key))
					columns.Add(column);
			foreach (UltraDataBand childBand in dataBand.ChildBands.list)
				AddColumns(childBand, columns);
		}

		// All rows of the data source in the order shown, each followed by its child rows.
		internal List<UltraGridRow> GetRows()
		{
			List<UltraGridRow> rows = new List<UltraGridRow>();
			if (dataSource != null)
				AddRows(dataSource.Band, dataSource.Rows, rows, new RowsCollection());
			return rows;
		}

		private void AddRows(UltraDataBand dataBand, UltraDataRowsCollection dataRows, List<UltraGridRow> all, RowsCollection rows)
		{
			UltraGridBand band = GetBand(dataBand);
			foreach (UltraDataRow dataRow in dataRows.list)
			{
				UltraGridRow row = new UltraGridRow(this, band, dataRow);
				rows.list.Add(row);
				all.Add(row);
				foreach (UltraDataBand childBand in dataBand.ChildBands.list)
				{
					UltraGridChildBand child = new UltraGridChildBand();
					row.ChildBands.list.Add(child);
					AddRows(childBand, dataRow.GetChildRows(childBand), all, child.Rows);
				}
			}
		}

		// The layout band of a data band: the one with its key, or a new one.
		private UltraGridBand GetBand(UltraDataBand dataBand)
		{
			UltraGridBand band = displayLayout.BandsSerializer.list.Find(b => b.Key == dataBand.Key);
			if (band == null)
			{
				band = new UltraGridBand(dataBand.Key, -1);
				displayLayout.BandsSerializer.Add(band);
			}
			return band;
		}

		// Brings the grid up to the data source. While the same rows and columns are shown, only
		// the values are updated, so this may run while a cell is being changed.
		private void ShowRows()
		{
			List<UltraDataColumn> columns = GetColumns();
			List<UltraGridRow> rows = GetRows();
			bool same = columns.Count == Columns.Count && rows.Count == shownRows.Count;
			for (int i = 0; same && i < columns.Count; i++)
				same = columns[i].Key == Columns[i].Name;
			for (int i = 0; same && i < rows.Count; i++)
				same = rows[i].dataRow == shownRows[i].dataRow;

			showing = true;
			if (!same)
			{
				Rows.Clear();
				Columns.Clear();
				foreach (UltraDataColumn column in columns)
					Columns.Add(CreateColumn(column));
				foreach (UltraGridRow row in rows)
				{
					DataGridViewRow view = Rows[Rows.Add()];
					if (row.dataRow.band != dataSource.Band)
						view.DefaultCellStyle.BackColor = Color.WhiteSmoke;
					foreach (DataGridViewCell cell in view.Cells)
						if (!row.HasColumn(cell.OwningColumn.Name))
							cell.ReadOnly = true;
				}
			}
			for (int i = 0; i < rows.Count; i++)
			{
				rows[i].view = Rows[i];
				Rows[i].Tag = rows[i];
			}
			showing = false;
			shownRows = rows;
			foreach (UltraGridRow row in rows)
				ShowValues(row);
		}

		private static DataGridViewColumn CreateColumn(UltraDataColumn column)
		{
			DataGridViewColumn view;
			if (column.DataType == typeof(bool))
				view = new DataGridViewCheckBoxColumn();
			else if (typeof(Image).IsAssignableFrom(column.DataType))
			{
				DataGridViewImageColumn imageColumn = new DataGridViewImageColumn();
				imageColumn.ImageLayout = DataGridViewImageCellLayout.Zoom;
				view = imageColumn;
			}
			else
			{
				view = new DataGridViewTextBoxColumn();
				view.ValueType = column.DataType;
			}
			view.Name = column.Key;
			view.HeaderText = column.Key;
			view.ReadOnly = column.ReadOnly == DefaultableBoolean.True;
			// Sorting would part child rows from their parents.
			view.SortMode = DataGridViewColumnSortMode.NotSortable;
			return view;
		}

		internal void ShowValues(UltraGridRow row)
		{
			if (row.view == null || row.view.DataGridView != this)
				return;
			showing = true;
			foreach (DataGridViewCell cell in row.view.Cells)
			{
				string key = cell.OwningColumn.Name;
				if (row.HasColumn(key) && !object.Equals(cell.Value, row.dataRow[key]))
					cell.Value = row.dataRow[key];
			}
			showing = false;
		}

		// A missing image shows as nothing.
		protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
		{
			base.OnCellFormatting(e);
			if (e.Value == null && e.ColumnIndex >= 0 && Columns[e.ColumnIndex] is DataGridViewImageColumn)
			{
				e.Value = noImage;
				e.FormattingApplied = true;
			}
		}

		// A click on a check box raises CellChange while the data source still has the old value,
		// then sends the new one.
		protected override void OnCellContentClick(DataGridViewCellEventArgs e)
		{
			base.OnCellContentClick(e);
			if (e.RowIndex < 0 || e.ColumnIndex < 0)
				return;
			DataGridViewCell cell = Rows[e.RowIndex].Cells[e.ColumnIndex];
			if (!(cell is DataGridViewCheckBoxCell) || cell.ReadOnly)
				return;
			UltraGridRow row = (UltraGridRow)Rows[e.RowIndex].Tag;
			if (CellChange != null)
				CellChange(this, new CellEventArgs(row.Cells[cell.OwningColumn.Name]));
			CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
		{
			base.OnCellValueChanged(e);
			if (showing || e.RowIndex < 0)
				return;
			UltraGridRow row = (UltraGridRow)Rows[e.RowIndex].Tag;
			string key = Columns[e.ColumnIndex].Name;
			object value = Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
			if (object.Equals(row.dataRow[key], value))
				return;
			row.dataRow[key] = value;
			if (AfterCellUpdate != null)
				AfterCellUpdate(this, new CellEventArgs(row.Cells[key]));
		}
	}
}

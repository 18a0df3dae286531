// Stands in for the Infragistics.Win.UltraWinGrid grid of the Infragistics Windows Forms controls,
// over a DataGridView. The grid shows an UltraDataSource as one list: each row of the root band
// followed by its child rows. Its columns are the bands' visible columns, and a key that two bands
// share (such as "Select") is one column. The layout bands added to DisplayLayout.BandsSerializer
// give, by band and column key, the columns' order (Header.VisiblePosition) and which are hidden.
// Rows added to the source show on the next Refresh.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>
	/// Which rows a filter applies to; the replacement keeps the setting only.
	/// </summary>
	public enum RowFilterMode
	{
		Default,
		AllRowsInBand
	}

	/// <summary>
	/// Handler of the grid's cell events.
	/// </summary>
	public delegate void CellEventHandler(object sender, CellEventArgs e);

	/// <summary>
	/// Tells the handler which cell the event is about.
	/// </summary>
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

	/// <summary>
	/// The grid's layout: the layout bands and the settings for all bands.
	/// </summary>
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

	/// <summary>
	/// Settings of the layout for all bands.
	/// </summary>
	public class UltraGridOverride
	{
		private RowFilterMode rowFilterMode;

		public RowFilterMode RowFilterMode
		{
			get { return rowFilterMode; }
			set { rowFilterMode = value; }
		}
	}

	/// <summary>
	/// The layout bands, found by the key of their data band.
	/// </summary>
	public class BandsSerializer
	{
		internal List<UltraGridBand> list = new List<UltraGridBand>();

		public void Add(UltraGridBand band)
		{
			list.Add(band);
		}
	}

	/// <summary>
	/// The layout of a band: the order and hiding of its columns.
	/// </summary>
	public class UltraGridBand
	{
		private string key;
		private ColumnsCollection columns = new ColumnsCollection();

		/// <summary>
		/// The parent band is the data source's, so parentIndex is not kept.
		/// </summary>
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

		/// <summary>
		/// The layout column with the key. A column not in the layout is added after the others.
		/// </summary>
		internal UltraGridColumn GetColumn(string key)
		{
			UltraGridColumn column = null;
			for (int i = 0; i < columns.list.Count; i++)
			{
				if (columns.list[i].Key == key)
				{
					column = columns.list[i];
					break;
				}
			}
			if (column == null)
			{
				column = new UltraGridColumn(key);
				column.Header.VisiblePosition = columns.list.Count;
				columns.list.Add(column);
			}
			return column;
		}
	}

	/// <summary>
	/// The layout columns of a band.
	/// </summary>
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
			for (int i = 0; i < columns.Length; i++)
			{
				list.Add((UltraGridColumn)columns[i]);
			}
		}
	}

	/// <summary>
	/// The layout of a column: its position, through the header, and whether it is hidden.
	/// </summary>
	public class UltraGridColumn
	{
		private string key;
		private ColumnHeader header = new ColumnHeader();
		private bool hidden;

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

		public bool Hidden
		{
			get { return hidden; }
			set { hidden = value; }
		}
	}

	/// <summary>
	/// The header of a layout column, which gives the column's place in the grid.
	/// </summary>
	public class ColumnHeader
	{
		private int visiblePosition;

		/// <summary>
		/// Columns are shown by this number, lowest first.
		/// </summary>
		public int VisiblePosition
		{
			get { return visiblePosition; }
			set { visiblePosition = value; }
		}
	}

	/// <summary>
	/// A row of the data source as the grid shows it.
	/// </summary>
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

		/// <summary>
		/// Selects or deselects the row in the grid.
		/// </summary>
		public bool Selected
		{
			set { view.Selected = value; }
		}

		/// <summary>
		/// Whether the row's band has a data column with the key.
		/// </summary>
		internal bool HasColumn(string key)
		{
			return dataRow.band.table.Columns.Contains(key);
		}
	}

	/// <summary>
	/// The cells of a grid row, by column key.
	/// </summary>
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

	/// <summary>
	/// Reads and writes the data source's value; a write shows in the grid at once.
	/// </summary>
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

	/// <summary>
	/// The child bands of a grid row, one per child band of its data band.
	/// </summary>
	public class ChildBandsCollection
	{
		internal List<UltraGridChildBand> list = new List<UltraGridChildBand>();

		public UltraGridChildBand this[int index]
		{
			get { return list[index]; }
		}
	}

	/// <summary>
	/// A grid row's child rows of one child band.
	/// </summary>
	public class UltraGridChildBand
	{
		private RowsCollection rows = new RowsCollection();

		public RowsCollection Rows
		{
			get { return rows; }
		}
	}

	/// <summary>
	/// Grid rows of one band.
	/// </summary>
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

	/// <summary>
	/// What is selected in the grid.
	/// </summary>
	public class Selected
	{
		private UltraGrid grid;

		internal Selected(UltraGrid grid)
		{
			this.grid = grid;
		}

		/// <summary>
		/// The rows selected now.
		/// </summary>
		public SelectedRowsCollection Rows
		{
			get { return new SelectedRowsCollection(grid); }
		}
	}

	/// <summary>
	/// The rows selected when it was taken, top to bottom.
	/// </summary>
	public class SelectedRowsCollection
	{
		private List<UltraGridRow> list = new List<UltraGridRow>();

		internal SelectedRowsCollection(UltraGrid grid)
		{
			for (int i = 0; i < grid.Rows.Count; i++)
			{
				DataGridViewRow view = grid.Rows[i];
				if (view.Selected)
					list.Add((UltraGridRow)view.Tag);
			}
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

	/// <summary>
	/// A DataGridView that shows an UltraDataSource, each root row followed by its child rows.
	/// </summary>
	public class UltraGrid : DataGridView
	{
		private UltraDataSource dataSource;
		private UltraGridLayout displayLayout = new UltraGridLayout();
		private Selected selected;
		private List<UltraGridRow> shownRows = new List<UltraGridRow>();
		private bool showing;
		private static Bitmap noImage = new Bitmap(1, 1);

		/// <summary>
		/// Raised when the user clicks a check box cell, before the change reaches the data source.
		/// </summary>
		public event CellEventHandler CellChange;
		/// <summary>
		/// Raised when a change made in the grid has reached the data source.
		/// </summary>
		public event CellEventHandler AfterCellUpdate;

		public UltraGrid()
		{
			selected = new Selected(this);
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
		}

		/// <summary>
		/// Takes an UltraDataSource and shows its rows.
		/// </summary>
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

		/// <summary>
		/// Suspends the layout until EndUpdate.
		/// </summary>
		public void BeginUpdate()
		{
			SuspendLayout();
		}

		/// <summary>
		/// Resumes the layout suspended by BeginUpdate.
		/// </summary>
		public void EndUpdate()
		{
			ResumeLayout();
		}

		/// <summary>
		/// Sends the cell being edited to the data source.
		/// </summary>
		public void UpdateData()
		{
			CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		/// <summary>
		/// Shows rows added to the data source since, then redraws.
		/// </summary>
		public override void Refresh()
		{
			ShowRows();
			base.Refresh();
		}

		/// <summary>
		/// The columns shown, as the data columns that give their key, type and read-only state.
		/// </summary>
		internal List<UltraDataColumn> GetColumns()
		{
			List<UltraDataColumn> columns = new List<UltraDataColumn>();
			if (dataSource != null)
				AddColumns(dataSource.Band, columns);
			return columns;
		}

		/// <summary>
		/// Adds the band's visible columns in layout order, leaving out keys already added, then
		/// those of its child bands.
		/// </summary>
		private void AddColumns(UltraDataBand dataBand, List<UltraDataColumn> columns)
		{
			UltraGridBand band = GetBand(dataBand);
			// First the visible columns, then their positions, both in the band's order.
			List<UltraDataColumn> shown = new List<UltraDataColumn>();
			for (int i = 0; i < dataBand.Columns.list.Count; i++)
			{
				if (!band.GetColumn(dataBand.Columns.list[i].Key).Hidden)
				{
					shown.Add(dataBand.Columns.list[i]);
				}
			}
			List<int> positions = new List<int>();
			for (int i = 0; i < shown.Count; i++)
			{
				positions.Add(band.GetColumn(shown[i].Key).Header.VisiblePosition);
			}
			// Sorts by position; columns at the same position keep the band's order.
			for (int i = 1; i < shown.Count; i++)
			{
				UltraDataColumn column = shown[i];
				int position = positions[i];
				int j = i - 1;
				while (j >= 0 && positions[j] > position)
				{
					shown[j + 1] = shown[j];
					positions[j + 1] = positions[j];
					j--;
				}
				shown[j + 1] = column;
				positions[j + 1] = position;
			}
			for (int i = 0; i < shown.Count; i++)
			{
				bool added = false;
				for (int k = 0; k < columns.Count; k++)
				{
					if (columns[k].Key == shown[i].Key)
					{
						added = true;
						break;
					}
				}
				if (!added)
					columns.Add(shown[i]);
			}
			for (int i = 0; i < dataBand.ChildBands.list.Count; i++)
			{
				AddColumns(dataBand.ChildBands.list[i], columns);
			}
		}

		/// <summary>
		/// All rows of the data source in the order shown, each followed by its child rows.
		/// </summary>
		internal List<UltraGridRow> GetRows()
		{
			List<UltraGridRow> rows = new List<UltraGridRow>();
			if (dataSource != null)
				AddRows(dataSource.Band, dataSource.Rows, rows, new RowsCollection());
			return rows;
		}

		/// <summary>
		/// Makes a grid row for each data row, adds it to rows and to all, and after each one does
		/// the same for its child rows of each child band.
		/// </summary>
		private void AddRows(UltraDataBand dataBand, UltraDataRowsCollection dataRows, List<UltraGridRow> all, RowsCollection rows)
		{
			UltraGridBand band = GetBand(dataBand);
			for (int i = 0; i < dataRows.list.Count; i++)
			{
				UltraDataRow dataRow = dataRows.list[i];
				UltraGridRow row = new UltraGridRow(this, band, dataRow);
				rows.list.Add(row);
				all.Add(row);
				for (int j = 0; j < dataBand.ChildBands.list.Count; j++)
				{
					UltraDataBand childBand = dataBand.ChildBands.list[j];
					UltraGridChildBand child = new UltraGridChildBand();
					row.ChildBands.list.Add(child);
					AddRows(childBand, dataRow.GetChildRows(childBand), all, child.Rows);
				}
			}
		}

		/// <summary>
		/// The layout band of a data band: the one with its key, or a new one.
		/// </summary>
		private UltraGridBand GetBand(UltraDataBand dataBand)
		{
			UltraGridBand band = null;
			for (int i = 0; i < displayLayout.BandsSerializer.list.Count; i++)
			{
				if (displayLayout.BandsSerializer.list[i].Key == dataBand.Key)
				{
					band = displayLayout.BandsSerializer.list[i];
					break;
				}
			}
			if (band == null)
			{
				band = new UltraGridBand(dataBand.Key, -1);
				displayLayout.BandsSerializer.Add(band);
			}
			return band;
		}

		/// <summary>
		/// Brings the grid up to the data source. While the same rows and columns are shown, only
		/// the values are updated, so this may run while a cell is being changed.
		/// </summary>
		private void ShowRows()
		{
			List<UltraDataColumn> columns = GetColumns();
			List<UltraGridRow> rows = GetRows();
			bool same = columns.Count == Columns.Count && rows.Count == shownRows.Count;
			for (int i = 0; same && i < columns.Count; i++)
			{
				same = columns[i].Key == Columns[i].Name;
			}
			for (int i = 0; same && i < rows.Count; i++)
			{
				same = rows[i].dataRow == shownRows[i].dataRow;
			}

			showing = true;
			if (!same)
			{
				Rows.Clear();
				Columns.Clear();
				for (int i = 0; i < columns.Count; i++)
				{
					Columns.Add(CreateColumn(columns[i]));
				}
				for (int i = 0; i < rows.Count; i++)
				{
					UltraGridRow row = rows[i];
					DataGridViewRow view = Rows[Rows.Add()];
					if (row.dataRow.band != dataSource.Band)
						view.DefaultCellStyle.BackColor = Color.WhiteSmoke;
					for (int j = 0; j < view.Cells.Count; j++)
					{
						DataGridViewCell cell = view.Cells[j];
						if (!row.HasColumn(cell.OwningColumn.Name))
							cell.ReadOnly = true;
					}
				}
			}
			for (int i = 0; i < rows.Count; i++)
			{
				rows[i].view = Rows[i];
				Rows[i].Tag = rows[i];
			}
			showing = false;
			shownRows = rows;
			for (int i = 0; i < rows.Count; i++)
			{
				ShowValues(rows[i]);
			}
		}

		/// <summary>
		/// A check box column for bool, an image column for images, a text column for the rest.
		/// </summary>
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

		/// <summary>
		/// Puts the data source's values into the row's cells where they differ.
		/// </summary>
		internal void ShowValues(UltraGridRow row)
		{
			if (row.view == null || row.view.DataGridView != this)
				return;
			showing = true;
			for (int i = 0; i < row.view.Cells.Count; i++)
			{
				DataGridViewCell cell = row.view.Cells[i];
				string key = cell.OwningColumn.Name;
				if (row.HasColumn(key) && !object.Equals(cell.Value, row.dataRow[key]))
					cell.Value = row.dataRow[key];
			}
			showing = false;
		}

		/// <summary>
		/// A missing image shows as nothing.
		/// </summary>
		protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
		{
			base.OnCellFormatting(e);
			if (e.Value == null && e.ColumnIndex >= 0 && Columns[e.ColumnIndex] is DataGridViewImageColumn)
			{
				e.Value = noImage;
				e.FormattingApplied = true;
			}
		}

		/// <summary>
		/// A click on a check box raises CellChange while the data source still has the old value,
		/// then sends the new one.
		/// </summary>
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

		/// <summary>
		/// A value changed in the grid is sent to the data source, then AfterCellUpdate is raised.
		/// </summary>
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

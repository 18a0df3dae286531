using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VSDComponents
{
	/// <summary>
	/// The categories a grid shows.
	/// </summary>
	public class VSDPropertyContainer
	{
		internal List<VSDPropertyGridItemCategory> categories = new List<VSDPropertyGridItemCategory>();
	}

	/// <summary>
	/// Property grid: shows the categories of its container, each as a header row followed by one
	/// row per item with the item's caption and an editor of its value (text box for string,
	/// integer and float, check box for boolean, drop-down list for enum, colour button for
	/// colour), plus a "..." button where the item shows an in-place button. The description of
	/// the item being edited is shown below the rows. Each editor is named after its item's key,
	/// its caption label and in-place button after the key plus "_label" and "_button".
	/// </summary>
	public class VSDPropertyGrid : UserControl
	{
		/// <summary>
		/// The controls of one shown row; a category row has only its label. The row handles the
		/// events of its controls for its item.
		/// </summary>
		private class Row
		{
			public VSDPropertyGrid grid;
			public VSDPropertyGridItem item;
			public Label caption_label;
			public Control editor;
			public Button inPlace_button;

			/// <summary>
			/// A click on a category's caption shows the category's description.
			/// </summary>
			public void categoryCaption_label_Click(object sender, EventArgs e)
			{
				grid.description_label.Text = item.description;
			}

			/// <summary>
			/// A click on an item's caption puts the focus on the item's editor.
			/// </summary>
			public void itemCaption_label_Click(object sender, EventArgs e)
			{
				item.editor.Focus();
			}

			/// <summary>
			/// Shows the item's caption and description while its editor has the focus.
			/// </summary>
			public void editor_Enter(object sender, EventArgs e)
			{
				grid.description_label.Text = item.caption + ": " + item.description;
			}

			public void inPlace_button_Click(object sender, EventArgs e)
			{
				if (grid.OnInPlaceButtonDown != null)
				{
					grid.OnInPlaceButtonDown(new VSDPropertyInPlaceButtonDownEventArgs(item));
				}
			}
		}

		private const int rowHeight = 22;
		private const int indent = 12;

		private Panel items_panel;
		private Label description_label;
		private VSDPropertyContainer container = new VSDPropertyContainer();
		private List<Row> rows = new List<Row>();
		private bool toolbarVisible;

		public event OnValueChanged_Delegate OnValueChanged;
		public event OnInPlaceButtonDown_Delegate OnInPlaceButtonDown;

		public VSDPropertyGrid()
		{
			items_panel = new Panel();
			items_panel.Dock = DockStyle.Fill;
			items_panel.AutoScroll = true;
			items_panel.BackColor = SystemColors.Window;
			items_panel.Resize += new EventHandler(items_panel_Resize);

			description_label = new Label();
			description_label.Dock = DockStyle.Bottom;
			description_label.Height = 36;
			description_label.BorderStyle = BorderStyle.FixedSingle;

			Controls.Add(items_panel);
			Controls.Add(description_label);
		}

		/// <summary>
		/// The VSDPropertyContainer whose categories the grid shows.
		/// </summary>
		public object SelectedObject
		{
			set
			{
				container = (VSDPropertyContainer)value;
				RefreshCategories();
			}
		}

		/// <summary>
		/// This grid has no toolbar; the forms' designers set this to false.
		/// </summary>
		public bool ToolbarVisible
		{
			get { return toolbarVisible; }
			set { toolbarVisible = value; }
		}

		/// <summary>
		/// Adds a category; it and its items are shown at the next RefreshCategories.
		/// </summary>
		public VSDPropertyGridItemCategory AddCategory(string caption, string key = "", string description = "")
		{
			VSDPropertyGridItemCategory category = new VSDPropertyGridItemCategory(caption, key, description);
			container.categories.Add(category);
			return category;
		}

		/// <summary>
		/// Removes every category, and the rows shown at once.
		/// </summary>
		public void ClearCategories()
		{
			container.categories.Clear();
			RemoveRows();
		}

		/// <summary>
		/// Shows the categories and items added since the last ClearCategories.
		/// </summary>
		public void RefreshCategories()
		{
			RemoveRows();
			items_panel.SuspendLayout();

			for (int i = 0; i < container.categories.Count; i++)
			{
				VSDPropertyGridItemCategory category = container.categories[i];
				Row row = new Row();
				row.grid = this;
				row.item = category;
				row.caption_label = new Label();
				row.caption_label.Text = category.caption;
				row.caption_label.Font = new Font(Font, FontStyle.Bold);
				row.caption_label.BackColor = SystemColors.Control;
				row.caption_label.TextAlign = ContentAlignment.MiddleLeft;
				row.caption_label.Click += new EventHandler(row.categoryCaption_label_Click);
				AddRow(row);

				for (int j = 0; j < category.items.Count; j++)
				{
					VSDPropertyGridItem item = category.items[j];
					row = new Row();
					row.grid = this;
					row.item = item;
					item.grid = this;

					row.caption_label = new Label();
					row.caption_label.Name = item.Key + "_label";
					row.caption_label.Text = item.caption;
					row.caption_label.TextAlign = ContentAlignment.MiddleLeft;
					row.caption_label.Click += new EventHandler(row.itemCaption_label_Click);

					row.editor = item.CreateEditor();
					row.editor.Name = item.Key;
					row.editor.Enter += new EventHandler(row.editor_Enter);
					item.editor = row.editor;

					if (item.showInPlaceButton)
					{
						row.inPlace_button = new Button();
						row.inPlace_button.Name = item.Key + "_button";
						row.inPlace_button.Text = "...";
						row.inPlace_button.Click += new EventHandler(row.inPlace_button_Click);
					}
					AddRow(row);
				}
			}

			LayoutRows();
			items_panel.ResumeLayout();
		}

		/// <summary>
		/// Called by an item when the user committed an edit of its value.
		/// </summary>
		internal void RaiseValueChanged(VSDPropertyGridItem item)
		{
			if (OnValueChanged != null)
			{
				OnValueChanged(new VSDPropertyValueChangedEventArgs(item));
			}
		}

		private void AddRow(Row row)
		{
			rows.Add(row);
			items_panel.Controls.Add(row.caption_label);
			if (row.editor != null)
			{
				items_panel.Controls.Add(row.editor);
			}
			if (row.inPlace_button != null)
			{
				items_panel.Controls.Add(row.inPlace_button);
			}
		}

		/// <summary>
		/// The items are let go before their controls are disposed, so an editor that loses the
		/// focus while it goes commits nothing.
		/// </summary>
		private void RemoveRows()
		{
			for (int i = 0; i < rows.Count; i++)
			{
				rows[i].item.grid = null;
				rows[i].item.editor = null;
			}
			for (int i = 0; i < rows.Count; i++)
			{
				Row row = rows[i];
				row.caption_label.Dispose();
				if (row.editor != null)
				{
					row.editor.Dispose();
				}
				if (row.inPlace_button != null)
				{
					row.inPlace_button.Dispose();
				}
			}
			rows.Clear();
			description_label.Text = "";
		}

		/// <summary>
		/// Puts the rows one under the other: captions on the left two fifths, editors on the
		/// rest, in-place buttons at the right end. Rows that overflow leave room for the vertical
		/// scroll bar.
		/// </summary>
		private void LayoutRows()
		{
			int width = items_panel.Width;
			if (rows.Count * rowHeight > items_panel.Height)
			{
				width -= SystemInformation.VerticalScrollBarWidth;
			}
			int captionWidth = width * 2 / 5;
			int y = items_panel.AutoScrollPosition.Y;

			for (int i = 0; i < rows.Count; i++)
			{
				Row row = rows[i];
				if (row.editor == null)
				{
					row.caption_label.SetBounds(0, y, width, rowHeight);
				}
				else
				{
					int editorWidth = width - captionWidth;
					if (row.inPlace_button != null)
					{
						editorWidth -= rowHeight;
						row.inPlace_button.SetBounds(width - rowHeight, y, rowHeight, rowHeight);
					}
					row.caption_label.SetBounds(indent, y, captionWidth - indent, rowHeight);
					row.editor.SetBounds(captionWidth, y, editorWidth, rowHeight);
				}
				y += rowHeight;
			}
		}

		private void items_panel_Resize(object sender, EventArgs e)
		{
			LayoutRows();
		}
	}
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VSDComponents
{
	// The categories a grid shows.
	public class VSDPropertyContainer
	{
		internal List<VSDPropertyGridItemCategory> categories = new List<VSDPropertyGridItemCategory>();
	}

	// Property grid: shows the categories of its container, each as a header row followed by one
	// row per item with the item's caption and an editor of its value (text box for string,
	// integer and float, check box for boolean, drop-down list for enum, colour button for
	// colour), plus a "..." button where the item shows an in-place button. The description of
	// the item being edited is shown below the rows. Each editor is named after its item's key,
	// its caption label and in-place button after the key plus "_label" and "_button".
	public class VSDPropertyGrid : UserControl
	{
		// The controls of one shown row; a category row has only its label.
		private class Row
		{
			public VSDPropertyGridItem item;
			public Label caption_label;
			public Control editor;
			public Button inPlace_button;
		}

		private const int rowHeight = 22;
		private const int indent = 12;

		private Panel items_panel;
		private Label description_label;
		private VSDPropertyContainer container = new VSDPropertyContainer();
		private List<Row> rows = new List<Row>();

		public event OnValueChanged_Delegate OnValueChanged;
		public event OnInPlaceButtonDown_Delegate OnInPlaceButtonDown;

		public VSDPropertyGrid()
		{
			items_panel = new Panel();
			items_panel.Dock = DockStyle.Fill;
			items_panel.AutoScroll = true;
			items_panel.BackColor = SystemColors.Window;
			items_panel.Resize += delegate(object sender, EventArgs e)
			{
				LayoutRows();
			};

			description_label = new Label();
			description_label.Dock = DockStyle.Bottom;
			description_label.Height = 36;
			description_label.BorderStyle = BorderStyle.FixedSingle;

			Controls.Add(items_panel);
			Controls.Add(description_label);
		}

		// The VSDPropertyContainer whose categories the grid shows.
		public object SelectedObject
		{
			set
			{
				container = (VSDPropertyContainer)value;
				RefreshCategories();
			}
		}

		// This grid has no toolbar; the forms' designers set this to false.
		public bool ToolbarVisible { get; set; }

		// Adds a category; it and its items are shown at the next RefreshCategories.
		public VSDPropertyGridItemCategory AddCategory(string caption, string key = "", string description = "")
		{
			VSDPropertyGridItemCategory category = new VSDPropertyGridItemCategory(caption, key, description);
			container.categories.Add(category);
			return category;
		}

		// Removes every category, and the rows shown at once.
		public void ClearCategories()
		{
			container.categories.Clear();
			RemoveRows();
		}

		// Shows the categories and items added since the last ClearCategories.
		public void RefreshCategories()
		{
			RemoveRows();
			items_panel.SuspendLayout();

			foreach (VSDPropertyGridItemCategory category in container.categories)
			{
				Row row = new Row();
				row.item = category;
				row.caption_label = new Label();
				row.caption_label.Text = category.caption;
				row.caption_label.Font = new Font(Font, FontStyle.Bold);
				row.caption_label.BackColor = SystemColors.Control;
				row.caption_label.TextAlign = ContentAlignment.MiddleLeft;
				row.caption_label.Click += delegate(object sender, EventArgs e)
				{
					description_label.Text = category.description;
				};
				AddRow(row);

				foreach (VSDPropertyGridItem item in category.items)
				{
					row = new Row();
					row.item = item;
					item.grid = this;

					row.caption_label = new Label();
					row.caption_label.Name = item.Key + "_label";
					row.caption_label.Text = item.caption;
					row.caption_label.TextAlign = ContentAlignment.MiddleLeft;
					row.caption_label.Click += delegate(object sender, EventArgs e)
					{
						item.editor.Focus();
					};

					row.editor = item.CreateEditor();
					row.editor.Name = item.Key;
					row.editor.Enter += delegate(object sender, EventArgs e)
					{
						description_label.Text = item.caption + ": " + item.description;
					};
					item.editor = row.editor;

					if (item.showInPlaceButton)
					{
						row.inPlace_button = new Button();
						row.inPlace_button.Name = item.Key + "_button";
						row.inPlace_button.Text = "...";
						row.inPlace_button.Click += delegate(object sender, EventArgs e)
						{
							if (OnInPlaceButtonDown != null)
							{
								OnInPlaceButtonDown(new VSDPropertyInPlaceButtonDownEventArgs(item));
							}
						};
					}
					AddRow(row);
				}
			}

			LayoutRows();
			items_panel.ResumeLayout();
		}

		// Called by an item when the user committed an edit of its value.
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

		// The items are let go before their controls are disposed, so an editor that loses the
		// focus while it goes commits nothing.
		private void RemoveRows()
		{
			foreach (Row row in rows)
			{
				row.item.grid = null;
				row.item.editor = null;
			}
			foreach (Row row in rows)
			{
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

		// Puts the rows one under the other: captions on the left two fifths, editors on the
		// rest, in-place buttons at the right end. Rows that overflow leave room for the vertical
		// scroll bar.
		private void LayoutRows()
		{
			int width = items_panel.Width;
			if (rows.Count * rowHeight > items_panel.Height)
			{
				width -= SystemInformation.VerticalScrollBarWidth;
			}
			int captionWidth = width * 2 / 5;
			int y = items_panel.AutoScrollPosition.Y;

			foreach (Row row in rows)
			{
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
	}
}

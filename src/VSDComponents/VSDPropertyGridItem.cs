using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VSDComponents
{
	// Kinds of grid items. The forms name the same kinds in three spellings, so each spelling of a
	// kind has the same value.
	public enum VSDPropertyGridItemType
	{
		// A category row; AddCategory makes these, AddItem does not.
		Category = 0,

		String = 1,
		vpgitString = String,
		VSD_PROPERTYGRID_ITEMTYPE_STRING = String,

		Integer = 2,
		vpgitInteger = Integer,
		VSD_PROPERTYGRID_ITEMTYPE_INTEGER = Integer,

		VSD_PROPERTYGRID_ITEMTYPE_FLOAT = 3,
		VSD_PROPERTYGRID_ITEMTYPE_BOOL = 4,
		VSD_PROPERTYGRID_ITEMTYPE_COLOR = 5,
		VSD_PROPERTYGRID_ITEMTYPE_ENUM = 6
	}

	// One row of the grid: a caption, a key the forms match on, a description and a value edited
	// in place. The base edits its value as text in a text box; a subclass gives the text and
	// parses it back, or makes its own editor.
	public class VSDPropertyGridItem
	{
		internal string caption;
		internal string description;
		private string key;
		private VSDPropertyGridItemType itemType;

		// Set while the grid shows the item: the grid that raises its events, and its editor.
		internal VSDPropertyGrid grid;
		internal Control editor;

		// Shows a "..." button after the editor that raises OnInPlaceButtonDown.
		internal bool showInPlaceButton;

		internal VSDPropertyGridItem(string caption, string key, string description, VSDPropertyGridItemType itemType)
		{
			this.caption = caption;
			this.key = key;
			this.description = description;
			this.itemType = itemType;
		}

		public string Key
		{
			get { return key; }
		}

		public VSDPropertyGridItemType ItemType
		{
			get { return itemType; }
		}

		// The value as the text box shows it.
		internal virtual string GetText()
		{
			return "";
		}

		// Takes the text the user typed as the value; false if it is no valid value.
		internal virtual bool SetText(string text)
		{
			return false;
		}

		// Makes the in-place editor: a text box whose text is committed with Enter or when it
		// loses the focus.
		internal virtual Control CreateEditor()
		{
			TextBox value_textBox = new TextBox();
			value_textBox.Text = GetText();
			value_textBox.KeyDown += delegate(object sender, KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter)
				{
					CommitText(value_textBox);
					e.SuppressKeyPress = true;
				}
			};
			value_textBox.Validated += delegate(object sender, EventArgs e)
			{
				CommitText(value_textBox);
			};
			return value_textBox;
		}

		// Shows the current value in the editor, after the value was set from code.
		internal virtual void UpdateEditor()
		{
			if (editor != null)
			{
				editor.Text = GetText();
			}
		}

		// Raises OnValueChanged when the text differs from the value and parses; the text box then
		// shows the value as taken (or as the handler set it), so an invalid text is undone.
		private void CommitText(TextBox value_textBox)
		{
			if (grid == null || value_textBox.Text == GetText())
			{
				return;
			}
			if (SetText(value_textBox.Text))
			{
				grid.RaiseValueChanged(this);
			}
			if (!value_textBox.IsDisposed)
			{
				value_textBox.Text = GetText();
			}
		}
	}

	// A titled group of items.
	public class VSDPropertyGridItemCategory : VSDPropertyGridItem
	{
		internal List<VSDPropertyGridItem> items = new List<VSDPropertyGridItem>();

		internal VSDPropertyGridItemCategory(string caption, string key, string description)
			: base(caption, key, description, VSDPropertyGridItemType.Category)
		{
		}

		// Adds an item of the given kind; the caller casts it to the matching class to set its
		// value.
		public VSDPropertyGridItem AddItem(string caption, string key, string description, VSDPropertyGridItemType type)
		{
			VSDPropertyGridItem item;

			switch (type)
			{
				case VSDPropertyGridItemType.String:
					item = new VSDPropertyGridItemString(caption, key, description);
					break;

				case VSDPropertyGridItemType.Integer:
					item = new VSDPropertyGridItemInteger(caption, key, description);
					break;

				case VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_FLOAT:
					item = new VSDPropertyGridItemFloat(caption, key, description);
					break;

				case VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_BOOL:
					item = new VSDPropertyGridItemBoolean(caption, key, description);
					break;

				case VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_COLOR:
					item = new VSDPropertyGridItemColor(caption, key, description);
					break;

				case VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_ENUM:
					item = new VSDPropertyGridItemEnum(caption, key, description);
					break;

				default:
					throw new ArgumentException("AddItem cannot add an item of kind " + type);
			}

			items.Add(item);
			return item;
		}
	}

	public class VSDPropertyGridItemString : VSDPropertyGridItem
	{
		private string value = "";

		internal VSDPropertyGridItemString(string caption, string key, string description)
			: base(caption, key, description, VSDPropertyGridItemType.String)
		{
		}

		public string Value
		{
			get { return value; }
			set
			{
				this.value = value;
				UpdateEditor();
			}
		}

		public bool ShowInPlaceButton
		{
			set { showInPlaceButton = value; }
		}

		internal override string GetText()
		{
			return value ?? "";
		}

		internal override bool SetText(string text)
		{
			value = text;
			return true;
		}
	}

	public class VSDPropertyGridItemInteger : VSDPropertyGridItem
	{
		private int value;

		internal VSDPropertyGridItemInteger(string caption, string key, string description)
			: base(caption, key, description, VSDPropertyGridItemType.Integer)
		{
		}

		public int Value
		{
			get { return value; }
			set
			{
				this.value = value;
				UpdateEditor();
			}
		}

		internal override string GetText()
		{
			return value.ToString();
		}

		internal override bool SetText(string text)
		{
			int i;

			if (!int.TryParse(text, out i))
			{
				return false;
			}
			value = i;
			return true;
		}
	}

	public class VSDPropertyGridItemFloat : VSDPropertyGridItem
	{
		private float value;

		internal VSDPropertyGridItemFloat(string caption, string key, string description)
			: base(caption, key, description, VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_FLOAT)
		{
		}

		public float Value
		{
			get { return value; }
			set
			{
				this.value = value;
				UpdateEditor();
			}
		}

		internal override string GetText()
		{
			return value.ToString();
		}

		internal override bool SetText(string text)
		{
			float f;

			if (!float.TryParse(text, out f))
			{
				return false;
			}
			value = f;
			return true;
		}
	}

	// Edited with a check box; each click commits.
	public class VSDPropertyGridItemBoolean : VSDPropertyGridItem
	{
		private bool value;

		internal VSDPropertyGridItemBoolean(string caption, string key, string description)
			: base(caption, key, description, VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_BOOL)
		{
		}

		public bool Value
		{
			get { return value; }
			set
			{
				this.value = value;
				UpdateEditor();
			}
		}

		internal override Control CreateEditor()
		{
			CheckBox value_checkBox = new CheckBox();
			value_checkBox.Checked = value;
			value_checkBox.CheckedChanged += delegate(object sender, EventArgs e)
			{
				// Setting Value from code updates the box to the same value, which is no edit.
				if (grid != null && value_checkBox.Checked != value)
				{
					value = value_checkBox.Checked;
					grid.RaiseValueChanged(this);
				}
			};
			return value_checkBox;
		}

		internal override void UpdateEditor()
		{
			if (editor != null)
			{
				((CheckBox)editor).Checked = value;
			}
		}
	}

	// Edited with a button in the colour; a click opens the colour dialog.
	public class VSDPropertyGridItemColor : VSDPropertyGridItem
	{
		private Color value;

		internal VSDPropertyGridItemColor(string caption, string key, string description)
			: base(caption, key, description, VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_COLOR)
		{
		}

		public Color Value
		{
			get { return value; }
			set
			{
				this.value = value;
				UpdateEditor();
			}
		}

		internal override Control CreateEditor()
		{
			Button value_button = new Button();
			value_button.FlatStyle = FlatStyle.Flat;
			ShowColor(value_button);
			value_button.Click += delegate(object sender, EventArgs e)
			{
				ColorDialog value_colorDialog = new ColorDialog();
				value_colorDialog.Color = value;
				if (value_colorDialog.ShowDialog(value_button.FindForm()) == DialogResult.OK && grid != null && value_colorDialog.Color.ToArgb() != value.ToArgb())
				{
					value = value_colorDialog.Color;
					ShowColor(value_button);
					grid.RaiseValueChanged(this);
				}
				value_colorDialog.Dispose();
			};
			return value_button;
		}

		internal override void UpdateEditor()
		{
			if (editor != null)
			{
				ShowColor((Button)editor);
			}
		}

		// The button is filled with the colour and names its red, green and blue parts.
		private void ShowColor(Button value_button)
		{
			value_button.BackColor = value;
			value_button.ForeColor = (value.GetBrightness() < 0.5f) ? Color.White : Color.Black;
			value_button.Text = value.R + ", " + value.G + ", " + value.B;
		}
	}

	// A choice among captions, edited with a drop-down list; picking an entry commits.
	public class VSDPropertyGridItemEnum : VSDPropertyGridItem
	{
		private List<string> captions = new List<string>();
		private int selectedIndex = -1;

		internal VSDPropertyGridItemEnum(string caption, string key, string description)
			: base(caption, key, description, VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_ENUM)
		{
		}

		// Adds an entry shown as caption. The value names the entry; the forms read the choice
		// by SelectedIndex only.
		public void Add(string caption, string value)
		{
			captions.Add(caption);
		}

		public int SelectedIndex
		{
			get { return selectedIndex; }
			set
			{
				selectedIndex = value;
				UpdateEditor();
			}
		}

		internal override Control CreateEditor()
		{
			ComboBox value_comboBox = new ComboBox();
			value_comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			value_comboBox.Items.AddRange(captions.ToArray());
			value_comboBox.SelectedIndex = selectedIndex;
			value_comboBox.SelectedIndexChanged += delegate(object sender, EventArgs e)
			{
				// Setting SelectedIndex from code selects the same entry, which is no edit.
				if (grid != null && value_comboBox.SelectedIndex != selectedIndex)
				{
					selectedIndex = value_comboBox.SelectedIndex;
					grid.RaiseValueChanged(this);
				}
			};
			return value_comboBox;
		}

		internal override void UpdateEditor()
		{
			if (editor != null)
			{
				((ComboBox)editor).SelectedIndex = selectedIndex;
			}
		}
	}
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VSDComponents
{
	/// <summary>
	/// Kinds of grid items. The forms name the same kinds in three spellings, so each spelling of a
	/// kind has the same value.
	/// </summary>
	public enum VSDPropertyGridItemType
	{
		/// <summary>
		/// A category row; AddCategory makes these, AddItem does not.
		/// </summary>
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

	/// <summary>
	/// One row of the grid: a caption, a key the forms match on, a description and a value edited
	/// in place. The base edits its value as text in a text box; a subclass gives the text and
	/// parses it back, or makes its own editor.
	/// </summary>
	public class VSDPropertyGridItem
	{
		internal string caption;
		internal string description;
		private string key;
		private VSDPropertyGridItemType itemType;

		/// <summary>
		/// Set while the grid shows the item: the grid that raises its events.
		/// </summary>
		internal VSDPropertyGrid grid;
		/// <summary>
		/// Set while the grid shows the item: its editor.
		/// </summary>
		internal Control editor;

		/// <summary>
		/// Shows a "..." button after the editor that raises OnInPlaceButtonDown.
		/// </summary>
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

		/// <summary>
		/// The value as the text box shows it.
		/// </summary>
		internal virtual string GetText()
		{
			return "";
		}

		/// <summary>
		/// Takes the text the user typed as the value; false if it is no valid value.
		/// </summary>
		internal virtual bool SetText(string text)
		{
			return false;
		}

		/// <summary>
		/// Makes the in-place editor: a text box whose text is committed with Enter or when it
		/// loses the focus.
		/// </summary>
		internal virtual Control CreateEditor()
		{
			TextBox value_textBox = new TextBox();
			value_textBox.Text = GetText();
			value_textBox.KeyDown += new KeyEventHandler(value_textBox_KeyDown);
			value_textBox.Validated += new EventHandler(value_textBox_Validated);
			return value_textBox;
		}

		private void value_textBox_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				CommitText((TextBox)sender);
				e.SuppressKeyPress = true;
			}
		}

		private void value_textBox_Validated(object sender, EventArgs e)
		{
			CommitText((TextBox)sender);
		}

		/// <summary>
		/// Shows the current value in the editor, after the value was set from code.
		/// </summary>
		internal virtual void UpdateEditor()
		{
			if (editor != null)
			{
				editor.Text = GetText();
			}
		}

		/// <summary>
		/// Raises OnValueChanged when the text differs from the value and parses; the text box then
		/// shows the value as taken (or as the handler set it), so an invalid text is undone.
		/// </summary>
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

	/// <summary>
	/// A titled group of items.
	/// </summary>
	public class VSDPropertyGridItemCategory : VSDPropertyGridItem
	{
		internal List<VSDPropertyGridItem> items = new List<VSDPropertyGridItem>();

		internal VSDPropertyGridItemCategory(string caption, string key, string description)
			: base(caption, key, description, VSDPropertyGridItemType.Category)
		{
		}

		/// <summary>
		/// Adds an item of the given kind; the caller casts it to the matching class to set its
		/// value.
		/// </summary>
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

	/// <summary>
	/// A text value, edited in a text box.
	/// </summary>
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

		/// <summary>
		/// Shows a "..." button after the editor that raises OnInPlaceButtonDown.
		/// </summary>
		public bool ShowInPlaceButton
		{
			set { showInPlaceButton = value; }
		}

		internal override string GetText()
		{
			return value == null ? "" : value;
		}

		internal override bool SetText(string text)
		{
			value = text;
			return true;
		}
	}

	/// <summary>
	/// An integer value, edited as text in a text box.
	/// </summary>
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

	/// <summary>
	/// A float value, edited as text in a text box.
	/// </summary>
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

	/// <summary>
	/// Edited with a check box; each click commits.
	/// </summary>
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
			value_checkBox.CheckedChanged += new EventHandler(value_checkBox_CheckedChanged);
			return value_checkBox;
		}

		private void value_checkBox_CheckedChanged(object sender, EventArgs e)
		{
			CheckBox value_checkBox = (CheckBox)sender;
			// Setting Value from code updates the box to the same value, which is no edit.
			if (grid != null && value_checkBox.Checked != value)
			{
				value = value_checkBox.Checked;
				grid.RaiseValueChanged(this);
			}
		}

		internal override void UpdateEditor()
		{
			if (editor != null)
			{
				((CheckBox)editor).Checked = value;
			}
		}
	}

	/// <summary>
	/// Edited with a button in the colour; a click opens the colour dialog.
	/// </summary>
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
			value_button.Click += new EventHandler(value_button_Click);
			return value_button;
		}

		private void value_button_Click(object sender, EventArgs e)
		{
			Button value_button = (Button)sender;
			ColorDialog value_colorDialog = new ColorDialog();
			value_colorDialog.Color = value;
			if (value_colorDialog.ShowDialog(value_button.FindForm()) == DialogResult.OK && grid != null && value_colorDialog.Color.ToArgb() != value.ToArgb())
			{
				value = value_colorDialog.Color;
				ShowColor(value_button);
				grid.RaiseValueChanged(this);
			}
			value_colorDialog.Dispose();
		}

		internal override void UpdateEditor()
		{
			if (editor != null)
			{
				ShowColor((Button)editor);
			}
		}

		/// <summary>
		/// The button is filled with the colour and names its red, green and blue parts.
		/// </summary>
		private void ShowColor(Button value_button)
		{
			value_button.BackColor = value;
			value_button.ForeColor = (value.GetBrightness() < 0.5f) ? Color.White : Color.Black;
			value_button.Text = value.R + ", " + value.G + ", " + value.B;
		}
	}

	/// <summary>
	/// A choice among captions, edited with a drop-down list; picking an entry commits.
	/// </summary>
	public class VSDPropertyGridItemEnum : VSDPropertyGridItem
	{
		private List<string> captions = new List<string>();
		private int selectedIndex = -1;

		internal VSDPropertyGridItemEnum(string caption, string key, string description)
			: base(caption, key, description, VSDPropertyGridItemType.VSD_PROPERTYGRID_ITEMTYPE_ENUM)
		{
		}

		/// <summary>
		/// Adds an entry shown as caption. The value names the entry; the forms read the choice
		/// by SelectedIndex only.
		/// </summary>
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
			value_comboBox.SelectedIndexChanged += new EventHandler(value_comboBox_SelectedIndexChanged);
			return value_comboBox;
		}

		private void value_comboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox value_comboBox = (ComboBox)sender;
			// Setting SelectedIndex from code selects the same entry, which is no edit.
			if (grid != null && value_comboBox.SelectedIndex != selectedIndex)
			{
				selectedIndex = value_comboBox.SelectedIndex;
				grid.RaiseValueChanged(this);
			}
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

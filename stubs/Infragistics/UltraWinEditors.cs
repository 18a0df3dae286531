// Stands in for the Infragistics.Win.UltraWinEditors editors of the Infragistics Windows Forms
// controls: a TextBox, a CheckBox, a ComboBox and a panel of radio buttons.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	public class UltraTextEditor : TextBox, ISupportInitialize
	{
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class UltraCheckEditor : CheckBox
	{
		private Appearance appearance = new Appearance();

		public new Appearance Appearance
		{
			get { return appearance; }
		}
	}

	// The combo lists the items' display texts; Text is the chosen item's text.
	public class UltraComboEditor : ComboBox, ISupportInitialize
	{
		private ValueListItemsCollection items = new ValueListItemsCollection();

		public UltraComboEditor()
		{
			items.Changed += Items_Changed;
		}

		public new ValueListItemsCollection Items
		{
			get { return items; }
		}

		private void Items_Changed(object sender, EventArgs e)
		{
			base.Items.Clear();
			foreach (ValueListItem item in items.list)
				base.Items.Add(item);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	// One radio button per item, side by side; CheckedIndex is the checked one.
	public class UltraOptionSet : FlowLayoutPanel, ISupportInitialize
	{
		private ValueListItemsCollection items = new ValueListItemsCollection();
		private int checkedIndex = -1;
		private int itemSpacingHorizontal;
		private int itemSpacingVertical;

		public event EventHandler ValueChanged;

		public UltraOptionSet()
		{
			WrapContents = false;
			items.Changed += Items_Changed;
		}

		public ValueListItemsCollection Items
		{
			get { return items; }
		}

		public int CheckedIndex
		{
			get { return checkedIndex; }
			set
			{
				if (value == checkedIndex)
					return;
				checkedIndex = value;
				if (value >= 0 && value < Controls.Count)
					((RadioButton)Controls[value]).Checked = true;
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
		}

		public new UIElementBorderStyle BorderStyle
		{
			set { base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
		}

		public Appearance ItemAppearance { get; set; }

		public int ItemSpacingHorizontal
		{
			set
			{
				itemSpacingHorizontal = value;
				Items_Changed(this, EventArgs.Empty);
			}
		}

		public int ItemSpacingVertical
		{
			set
			{
				itemSpacingVertical = value;
				Items_Changed(this, EventArgs.Empty);
			}
		}

		private void Items_Changed(object sender, EventArgs e)
		{
			Controls.Clear();
			for (int i = 0; i < items.list.Count; i++)
			{
				RadioButton radio = new RadioButton();
				radio.AutoSize = true;
				radio.Text = items.list[i].DisplayText;
				radio.Margin = new Padding(0, 0, itemSpacingHorizontal, itemSpacingVertical);
				radio.Checked = i == checkedIndex;
				radio.CheckedChanged += Radio_CheckedChanged;
				Controls.Add(radio);
			}
		}

		private void Radio_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton radio = (RadioButton)sender;
			if (radio.Checked)
				CheckedIndex = Controls.IndexOf(radio);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}

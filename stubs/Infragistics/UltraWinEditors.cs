// Stands in for the Infragistics.Win.UltraWinEditors editors of the Infragistics Windows Forms
// controls: a TextBox, a CheckBox, a ComboBox and a panel of radio buttons.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// A plain TextBox.
	/// </summary>
	public class UltraTextEditor : TextBox, ISupportInitialize
	{
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>
	/// A CheckBox with an appearance the forms can set.
	/// </summary>
	public class UltraCheckEditor : CheckBox
	{
		private Appearance appearance = new Appearance();

		public new Appearance Appearance
		{
			get { return appearance; }
		}
	}

	/// <summary>
	/// The combo lists the items' display texts; Text is the chosen item's text.
	/// </summary>
	public class UltraComboEditor : ComboBox, ISupportInitialize
	{
		private ValueListItemsCollection items = new ValueListItemsCollection();

		public UltraComboEditor()
		{
			items.Changed += new EventHandler(Items_Changed);
		}

		public new ValueListItemsCollection Items
		{
			get { return items; }
		}

		/// <summary>
		/// Lists the items again.
		/// </summary>
		private void Items_Changed(object sender, EventArgs e)
		{
			base.Items.Clear();
			for (int i = 0; i < items.list.Count; i++)
			{
				base.Items.Add(items.list[i]);
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>
	/// One radio button per item, side by side; CheckedIndex is the checked one.
	/// </summary>
	public class UltraOptionSet : FlowLayoutPanel, ISupportInitialize
	{
		private ValueListItemsCollection items = new ValueListItemsCollection();
		private int checkedIndex = -1;
		private int itemSpacingHorizontal;
		private int itemSpacingVertical;
		private Appearance itemAppearance;

		/// <summary>
		/// Raised when CheckedIndex changes.
		/// </summary>
		public event EventHandler ValueChanged;

		public UltraOptionSet()
		{
			WrapContents = false;
			items.Changed += new EventHandler(Items_Changed);
		}

		public ValueListItemsCollection Items
		{
			get { return items; }
		}

		/// <summary>
		/// Index of the checked item, -1 for none. Setting it checks that item's radio button.
		/// </summary>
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

		/// <summary>
		/// None shows no border; any other style a single line.
		/// </summary>
		public new UIElementBorderStyle BorderStyle
		{
			set { base.BorderStyle = value == UIElementBorderStyle.None ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
		}

		public Appearance ItemAppearance
		{
			get { return itemAppearance; }
			set { itemAppearance = value; }
		}

		/// <summary>
		/// Space to the right of each radio button.
		/// </summary>
		public int ItemSpacingHorizontal
		{
			set
			{
				itemSpacingHorizontal = value;
				Items_Changed(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Space below each radio button.
		/// </summary>
		public int ItemSpacingVertical
		{
			set
			{
				itemSpacingVertical = value;
				Items_Changed(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Makes the radio buttons again, one per item.
		/// </summary>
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
				radio.CheckedChanged += new EventHandler(Radio_CheckedChanged);
				Controls.Add(radio);
			}
		}

		/// <summary>
		/// A radio button that becomes checked makes its item the checked one.
		/// </summary>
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

// Stands in for the Infragistics.Win shared types of the Infragistics Windows Forms controls
// (Appearance, FontData, ValueListItem and the enums the forms set), and for the namespace
// Infragistics.Excel, which the sources only import.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win
{
	public enum DefaultableBoolean
	{
		Default,
		True,
		False
	}

	public enum UIElementBorderStyle
	{
		Default,
		None
	}

	public enum UIElementButtonStyle
	{
		Default,
		FlatBorderless
	}

	// Look of a control or of a part of it. The controls read the values when it is given to them.
	public class Appearance
	{
		private FontData fontData = new FontData();

		public Color BorderColor { get; set; }
		public Color ForeColor { get; set; }
		public object Image { get; set; }

		public FontData FontData
		{
			get { return fontData; }
		}
	}

	public class FontData
	{
		internal bool bold;

		// "True" or "False", as the designer writes it.
		public string BoldAsString
		{
			set { bold = value == "True"; }
		}
	}

	// One entry of a combo or option set: the value it stands for and the text it shows.
	public class ValueListItem
	{
		private string displayText;
		internal ValueListItemsCollection owner;

		public ValueListItem()
		{
		}

		internal ValueListItem(object dataValue, string displayText)
		{
			DataValue = dataValue;
			this.displayText = displayText;
		}

		public object DataValue { get; set; }

		public string DisplayText
		{
			get { return displayText; }
			set
			{
				displayText = value;
				if (owner != null)
					owner.OnChanged();
			}
		}

		public override string ToString()
		{
			return displayText;
		}
	}

	// Items of an UltraComboEditor or UltraOptionSet; the control shows them again on Changed.
	public class ValueListItemsCollection
	{
		internal List<ValueListItem> list = new List<ValueListItem>();
		internal event EventHandler Changed;

		public ValueListItem this[int index]
		{
			get { return list[index]; }
		}

		public int Add(ValueListItem item)
		{
			item.owner = this;
			list.Add(item);
			OnChanged();
			return list.Count - 1;
		}

		public ValueListItem Add(object dataValue, string displayText)
		{
			ValueListItem item = new ValueListItem(dataValue, displayText);
			Add(item);
			return item;
		}

		public void Clear()
		{
			list.Clear();
			OnChanged();
		}

		internal void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}
	}
}

namespace Infragistics.Excel
{
}

// Stands in for the Infragistics.Win shared types of the Infragistics Windows Forms controls
// (Appearance, FontData, ValueListItem and the enums the forms set), and for the namespace
// Infragistics.Excel, which the sources only import.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win
{
	/// <summary>
	/// A setting that is true, false, or left to its default.
	/// </summary>
	public enum DefaultableBoolean
	{
		Default,
		True,
		False
	}

	/// <summary>
	/// Border of a control: the default one or none.
	/// </summary>
	public enum UIElementBorderStyle
	{
		Default,
		None
	}

	/// <summary>
	/// Look of a button: the default one or flat without a border.
	/// </summary>
	public enum UIElementButtonStyle
	{
		Default,
		FlatBorderless
	}

	/// <summary>
	/// Look of a control or of a part of it. The controls read the values when it is given to them.
	/// </summary>
	public class Appearance
	{
		private FontData fontData = new FontData();
		private Color borderColor;
		private Color foreColor;
		private object image;

		public Color BorderColor
		{
			get { return borderColor; }
			set { borderColor = value; }
		}

		public Color ForeColor
		{
			get { return foreColor; }
			set { foreColor = value; }
		}

		public object Image
		{
			get { return image; }
			set { image = value; }
		}

		public FontData FontData
		{
			get { return fontData; }
		}
	}

	/// <summary>
	/// Font settings of an appearance; only the bold weight is kept.
	/// </summary>
	public class FontData
	{
		internal bool bold;

		/// <summary>
		/// "True" or "False", as the designer writes it.
		/// </summary>
		public string BoldAsString
		{
			set { bold = value == "True"; }
		}
	}

	/// <summary>
	/// One entry of a combo or option set: the value it stands for and the text it shows.
	/// </summary>
	public class ValueListItem
	{
		private string displayText;
		internal ValueListItemsCollection owner;
		private object dataValue;

		public ValueListItem()
		{
		}

		internal ValueListItem(object dataValue, string displayText)
		{
			DataValue = dataValue;
			this.displayText = displayText;
		}

		public object DataValue
		{
			get { return dataValue; }
			set { dataValue = value; }
		}

		/// <summary>
		/// Setting it tells the owning collection, so the control shows the new text.
		/// </summary>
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

	/// <summary>
	/// Items of an UltraComboEditor or UltraOptionSet; the control shows them again on Changed.
	/// </summary>
	public class ValueListItemsCollection
	{
		internal List<ValueListItem> list = new List<ValueListItem>();
		/// <summary>
		/// Raised when an item is added, the items are cleared or an item's text changes.
		/// </summary>
		internal event EventHandler Changed;

		public ValueListItem this[int index]
		{
			get { return list[index]; }
		}

		/// <summary>
		/// Adds the item and returns its index.
		/// </summary>
		public int Add(ValueListItem item)
		{
			item.owner = this;
			list.Add(item);
			OnChanged();
			return list.Count - 1;
		}

		/// <summary>
		/// Adds a new item with the value and text and returns it.
		/// </summary>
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

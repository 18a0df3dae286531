namespace VSDComponents
{
	/// <summary>
	/// Raised when the user commits an edit of an item's value; e.Item holds the new value.
	/// </summary>
	public delegate void OnValueChanged_Delegate(VSDPropertyValueChangedEventArgs e);

	/// <summary>
	/// Raised when the user presses the in-place button of an item.
	/// </summary>
	public delegate void OnInPlaceButtonDown_Delegate(VSDPropertyInPlaceButtonDownEventArgs e);

	/// <summary>
	/// Names the item whose value the user changed.
	/// </summary>
	public class VSDPropertyValueChangedEventArgs : System.EventArgs
	{
		private VSDPropertyGridItem item;

		internal VSDPropertyValueChangedEventArgs(VSDPropertyGridItem item)
		{
			this.item = item;
		}

		public VSDPropertyGridItem Item
		{
			get { return item; }
		}
	}

	/// <summary>
	/// Names the item whose in-place button the user pressed.
	/// </summary>
	public class VSDPropertyInPlaceButtonDownEventArgs : System.EventArgs
	{
		private VSDPropertyGridItem item;

		internal VSDPropertyInPlaceButtonDownEventArgs(VSDPropertyGridItem item)
		{
			this.item = item;
		}

		public VSDPropertyGridItem Item
		{
			get { return item; }
		}
	}
}

namespace VSDComponents
{
	// Raised when the user commits an edit of an item's value; e.Item holds the new value.
	public delegate void OnValueChanged_Delegate(VSDPropertyValueChangedEventArgs e);

	// Raised when the user presses the in-place button of an item.
	public delegate void OnInPlaceButtonDown_Delegate(VSDPropertyInPlaceButtonDownEventArgs e);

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

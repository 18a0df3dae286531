// Stands in for the Infragistics.Win.Misc label and button of the Infragistics Windows Forms
// controls, over the plain Label and Button.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// A plain Label.
	/// </summary>
	public class UltraLabel : Label
	{
	}

	/// <summary>
	/// A Button that takes its image and flat look from the Infragistics settings.
	/// </summary>
	public class UltraButton : Button
	{
		private Appearance appearance = new Appearance();

		/// <summary>
		/// The button shows the appearance's image.
		/// </summary>
		public Appearance Appearance
		{
			get { return appearance; }
			set
			{
				appearance = value;
				Image = value.Image as Image;
			}
		}

		/// <summary>
		/// Whether the button can be selected.
		/// </summary>
		public bool AcceptsFocus
		{
			set { SetStyle(ControlStyles.Selectable, value); }
		}

		/// <summary>
		/// FlatBorderless makes the button flat without a border; other styles change nothing.
		/// </summary>
		public UIElementButtonStyle ButtonStyle
		{
			set
			{
				if (value == UIElementButtonStyle.FlatBorderless)
				{
					FlatStyle = FlatStyle.Flat;
					FlatAppearance.BorderSize = 0;
				}
			}
		}

		/// <summary>
		/// True makes the button flat; false changes nothing.
		/// </summary>
		public bool FlatMode
		{
			set
			{
				if (value)
					FlatStyle = FlatStyle.Flat;
			}
		}

		/// <summary>
		/// Whether the button is drawn with the visual style's background.
		/// </summary>
		public bool SupportThemes
		{
			set { UseVisualStyleBackColor = value; }
		}
	}
}

// Stands in for the Infragistics.Win.Misc label and button of the Infragistics Windows Forms
// controls, over the plain Label and Button.
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	public class UltraLabel : Label
	{
	}

	public class UltraButton : Button
	{
		private Appearance appearance = new Appearance();

		// The button shows the appearance's image.
		public Appearance Appearance
		{
			get { return appearance; }
			set
			{
				appearance = value;
				Image = value.Image as Image;
			}
		}

		public bool AcceptsFocus
		{
			set { SetStyle(ControlStyles.Selectable, value); }
		}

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

		public bool FlatMode
		{
			set
			{
				if (value)
					FlatStyle = FlatStyle.Flat;
			}
		}

		public bool SupportThemes
		{
			set { UseVisualStyleBackColor = value; }
		}
	}
}

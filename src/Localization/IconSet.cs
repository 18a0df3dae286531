using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Localization.SDLocalization
{
	/// <summary>
	/// Menu and toolbar images: Resources\IconSets\&lt;set&gt;\&lt;name&gt;.png in the program folder,
	/// names such as "Play_16x16" or "Play_32x32".
	/// </summary>
	public class IconSet
	{
		private string folder;

		/// <summary>
		/// The name of the set; the images are read from its folder.
		/// </summary>
		public string CurrentIconSet
		{
			set { folder = Path.Combine(Path.Combine(Path.Combine(Application.StartupPath, "Resources"), "IconSets"), value); }
		}

		/// <summary>
		/// Null when the set has no such image.
		/// </summary>
		public Image getBitmap(string name)
		{
			string filename = Path.Combine(folder, name + ".png");
			if (!File.Exists(filename))
			{
				return null;
			}
			// Copied so that the file is not kept open.
			using (Image image = Image.FromFile(filename))
			{
				return new Bitmap(image);
			}
		}
	}
}

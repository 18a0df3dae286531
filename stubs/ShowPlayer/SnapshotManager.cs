// Stands in for the off-screen renderer of sites and effects: it renders nothing and gives blank
// (black) bitmaps of the size it was made with.
using System.Drawing;

namespace VSDSupport
{
	/// <summary>
	/// Off-screen renderer of sites and effects that renders nothing: its bitmaps are blank
	/// (black) and of the size it was made with.
	/// </summary>
	public class SnapshotManager
	{
		private int width;
		private int height;

		/// <summary>
		/// Keeps only the bitmap size; the particle library and the effect library are not read.
		/// </summary>
		public SnapshotManager(string particleLibraryFilename, EffectLibrary library, int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// A blank bitmap; the effect is not rendered.
		/// </summary>
		public Bitmap CreateBitmapFromEffect(string effectName, int frame)
		{
			return CreateBlankBitmap();
		}

		/// <summary>
		/// A blank bitmap; the site is not rendered.
		/// </summary>
		public Bitmap CreateBitmapFromSite(string stageFilename, string skyFilename, string terrainFilename)
		{
			return CreateBlankBitmap();
		}

		/// <summary>
		/// Nothing to release.
		/// </summary>
		public void Deinitialize()
		{
		}

		private Bitmap CreateBlankBitmap()
		{
			Bitmap bitmap = new Bitmap(width, height);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.Clear(Color.Black);
			}
			return bitmap;
		}
	}
}

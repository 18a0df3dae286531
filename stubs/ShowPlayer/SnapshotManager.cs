// Stands in for the off-screen renderer of sites and effects: it renders nothing and gives blank
// (black) bitmaps of the size it was made with.
using System.Drawing;

namespace VSDSupport
{
	public class SnapshotManager
	{
		private int width;
		private int height;

		public SnapshotManager(string particleLibraryFilename, EffectLibrary library, int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public Bitmap CreateBitmapFromEffect(string effectName, int frame)
		{
			return CreateBlankBitmap();
		}

		public Bitmap CreateBitmapFromSite(string stageFilename, string skyFilename, string terrainFilename)
		{
			return CreateBlankBitmap();
		}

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

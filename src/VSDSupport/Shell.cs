using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace VSDSupport
{
	/// <summary>
	/// The kind of shell of an effect in the library.
	/// </summary>
	public enum SHELL_TYPE
	{
		AERIAL,
		GROUND,
		IMPACT
	}

	/// <summary>
	/// One effect of the library. The public setters, Colors and Snapshot are there for the
	/// XmlSerializer that reads and writes the .lib file; the snapshot is kept as PNG bytes.
	/// </summary>
	public class Shell
	{
		private string name = "";
		private string description = "";
		private SHELL_TYPE shellType;
		private readonly List<int> colors = new List<int>();
		private byte[] snapshotData;
		private Bitmap snapshot;

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		public SHELL_TYPE ShellType
		{
			get { return shellType; }
			set { shellType = value; }
		}

		/// <summary>
		/// Colours as 0xRRGGBB values.
		/// </summary>
		public List<int> Colors
		{
			get { return colors; }
		}

		/// <summary>
		/// The snapshot as PNG bytes.
		/// </summary>
		public byte[] Snapshot
		{
			get { return snapshotData; }
			set
			{
				snapshotData = value;
				snapshot = null;
			}
		}

		/// <summary>
		/// A copy of the colours.
		/// </summary>
		public List<int> GetColorString()
		{
			return new List<int>(colors);
		}

		/// <summary>
		/// The colours as hex values joined by "-", as Utilities.GetColorArrayFromColorString reads them.
		/// </summary>
		public string GetTestingColorString()
		{
			string[] parts = new string[colors.Count];
			for (int i = 0; i < colors.Count; i++)
			{
				parts[i] = colors[i].ToString("x6");
			}
			return string.Join("-", parts);
		}

		/// <summary>
		/// Null when the library holds no snapshot for this shell.
		/// </summary>
		public Bitmap GetSnapshot()
		{
			if (snapshot == null && snapshotData != null)
			{
				using (MemoryStream stream = new MemoryStream(snapshotData))
				using (Image image = Image.FromStream(stream))
				{
					snapshot = new Bitmap(image);
				}
			}
			return snapshot;
		}

		/// <summary>
		/// Keeps the bitmap and stores it as PNG bytes.
		/// </summary>
		public void SetSnapshot(Bitmap bmp)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				bmp.Save(stream, ImageFormat.Png);
				snapshotData = stream.ToArray();
			}
			snapshot = bmp;
		}
	}
}

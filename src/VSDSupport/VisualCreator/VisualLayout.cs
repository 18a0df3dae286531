using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace VSDSupport.VisualCreator
{
	/// <summary>
	/// The toolbar panel of the main window a toolbar sits in.
	/// </summary>
	public enum VisualToolbarDockPosition
	{
		Top,
		Bottom,
		Left,
		Right
	}

	/// <summary>
	/// Place, size and state of one window.
	/// </summary>
	public class VisualWindowLayout
	{
		private string name;
		private int x;
		private int y;
		private int width;
		private int height;
		private bool visible;
		private bool maximized;

		[XmlAttribute]
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public int X
		{
			get { return x; }
			set { x = value; }
		}

		public int Y
		{
			get { return y; }
			set { y = value; }
		}

		public int Width
		{
			get { return width; }
			set { width = value; }
		}

		public int Height
		{
			get { return height; }
			set { height = value; }
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; }
		}

		public bool Maximized
		{
			get { return maximized; }
			set { maximized = value; }
		}
	}

	/// <summary>
	/// Panel, place, size and visibility of one toolbar.
	/// </summary>
	public class VisualToolbarLayout
	{
		private string name;
		private VisualToolbarDockPosition dockPosition;
		private int x;
		private int y;
		private int width;
		private int height;
		private bool visible;

		[XmlAttribute]
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public VisualToolbarDockPosition DockPosition
		{
			get { return dockPosition; }
			set { dockPosition = value; }
		}

		public int X
		{
			get { return x; }
			set { x = value; }
		}

		public int Y
		{
			get { return y; }
			set { y = value; }
		}

		public int Width
		{
			get { return width; }
			set { width = value; }
		}

		public int Height
		{
			get { return height; }
			set { height = value; }
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; }
		}
	}

	/// <summary>
	/// The layout of the editor's windows and toolbars, each under the name the main form looks
	/// it up by. A layout file (.clayout) is this class written with XmlSerializer.
	/// </summary>
	public class VisualLayout
	{
		private static readonly string[] windowNames = { "mainWindowLayout", "cueEffectWindowLayout",
			"effectsWindowLayout", "modelListWindowLayout" };
		private static readonly string[] toolbarNames = { "mediaControlsToolbarLayout",
			"windowControlsToolbarLayout", "generalToolsToolbarLayout", "cameraToolsToolbarLayout",
			"positionToolsToolbarLayout", "sceneCutToolsToolbarLayout", "modelToolsToolbarLayout",
			"mainMenuToolbarLayout" };

		private Dictionary<string, VisualWindowLayout> windowLayouts;
		private Dictionary<string, VisualToolbarLayout> toolbarLayouts;

		public VisualLayout()
		{
			windowLayouts = new Dictionary<string, VisualWindowLayout>();
			toolbarLayouts = new Dictionary<string, VisualToolbarLayout>();
			for (int i = 0; i < windowNames.Length; i++)
			{
				// Until a layout is captured into it, the main window is shown and the tool
				// windows are hidden, each at a usable size.
				VisualWindowLayout windowLayout = new VisualWindowLayout();
				windowLayout.Name = windowNames[i];
				windowLayout.Visible = i == 0;
				windowLayout.Width = i == 0 ? 800 : 340;
				windowLayout.Height = i == 0 ? 600 : 450;
				windowLayouts[windowNames[i]] = windowLayout;
			}
			for (int i = 0; i < toolbarNames.Length; i++)
			{
				// As the editor starts: the toolbars in the bottom panel, the camera, scene cut and
				// model tools hidden, and the menu in the top panel.
				VisualToolbarLayout toolbarLayout = new VisualToolbarLayout();
				toolbarLayout.Name = toolbarNames[i];
				toolbarLayout.DockPosition = i == 7 ? VisualToolbarDockPosition.Top : VisualToolbarDockPosition.Bottom;
				toolbarLayout.Visible = i != 3 && i != 5 && i != 6;
				toolbarLayout.Width = i == 7 ? 800 : 200;
				toolbarLayout.Height = 25;
				toolbarLayouts[toolbarNames[i]] = toolbarLayout;
			}
		}

		/// <summary>
		/// The window layouts by name; written to a file through Windows.
		/// </summary>
		[XmlIgnore]
		public Dictionary<string, VisualWindowLayout> WindowLayouts
		{
			get { return windowLayouts; }
		}

		/// <summary>
		/// The toolbar layouts by name; written to a file through Toolbars.
		/// </summary>
		[XmlIgnore]
		public Dictionary<string, VisualToolbarLayout> ToolbarLayouts
		{
			get { return toolbarLayouts; }
		}

		/// <summary>
		/// The window layouts as written to a file; read back each replaces the one of its name.
		/// </summary>
		public VisualWindowLayout[] Windows
		{
			get { return new List<VisualWindowLayout>(windowLayouts.Values).ToArray(); }
			set
			{
				for (int i = 0; i < value.Length; i++)
				{
					windowLayouts[value[i].Name] = value[i];
				}
			}
		}

		/// <summary>
		/// The toolbar layouts as written to a file; read back each replaces the one of its name.
		/// </summary>
		public VisualToolbarLayout[] Toolbars
		{
			get { return new List<VisualToolbarLayout>(toolbarLayouts.Values).ToArray(); }
			set
			{
				for (int i = 0; i < value.Length; i++)
				{
					toolbarLayouts[value[i].Name] = value[i];
				}
			}
		}

		/// <summary>
		/// Reads a layout file; each layout in it replaces the one of its name.
		/// </summary>
		public void LoadFromFile(string filename)
		{
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(VisualLayout));
			FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
			VisualLayout layout = (VisualLayout)xmlSerializer.Deserialize(fileStream);
			fileStream.Close();
			Windows = layout.Windows;
			Toolbars = layout.Toolbars;
		}

		public void SaveToFile(string filename)
		{
			FileStream fileStream = new FileStream(filename, FileMode.Create);
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(VisualLayout));
			xmlSerializer.Serialize(fileStream, this);
			fileStream.Close();
		}
	}
}

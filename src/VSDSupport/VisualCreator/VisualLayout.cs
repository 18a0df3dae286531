using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace VSDSupport.VisualCreator
{
	public enum VisualToolbarDockPosition
	{
		Top,
		Bottom,
		Left,
		Right
	}

	// Place, size and state of one window.
	public class VisualWindowLayout
	{
		[XmlAttribute]
		public string Name { get; set; }

		public int X { get; set; }
		public int Y { get; set; }
		public int Width { get; set; }
		public int Height { get; set; }
		public bool Visible { get; set; }
		public bool Maximized { get; set; }
	}

	// Panel, place, size and visibility of one toolbar.
	public class VisualToolbarLayout
	{
		[XmlAttribute]
		public string Name { get; set; }

		public VisualToolbarDockPosition DockPosition { get; set; }
		public int X { get; set; }
		public int Y { get; set; }
		public int Width { get; set; }
		public int Height { get; set; }
		public bool Visible { get; set; }
	}

	// The layout of the editor's windows and toolbars, each under the name the main form looks
	// it up by. A layout file (.clayout) is this class written with XmlSerializer.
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

		[XmlIgnore]
		public Dictionary<string, VisualWindowLayout> WindowLayouts
		{
			get { return windowLayouts; }
		}

		[XmlIgnore]
		public Dictionary<string, VisualToolbarLayout> ToolbarLayouts
		{
			get { return toolbarLayouts; }
		}

		// The window layouts as written to a file; read back each replaces the one of its name.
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

		// The toolbar layouts as written to a file; read back each replaces the one of its name.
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

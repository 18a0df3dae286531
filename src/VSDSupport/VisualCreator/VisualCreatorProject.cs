using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace VSDSupport.VisualCreator
{
	/// <summary>
	/// A show project: its names and files, the script, the sites (Environment), which panels are
	/// shown and the window layout. A project file (.vsc, and a scene file .vss) is this class
	/// written with XmlSerializer.
	/// </summary>
	public class VisualCreatorProject
	{
		private string name;
		private string author;
		private string description;
		private string musicFilename;
		private string libraryFilename;
		private string effectManagerFilename;
		private bool cuesPanelIsVisible;
		private bool waveformIsVisible;
		private bool storyboardIsVisible;
		private VisualScript script;
		private VisualModelCollection environment;
		private VisualLayout layout;

		public VisualCreatorProject()
		{
			Clear();
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public string Author
		{
			get { return author; }
			set { author = value; }
		}

		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		public string MusicFilename
		{
			get { return musicFilename; }
			set { musicFilename = value; }
		}

		public string LibraryFilename
		{
			get { return libraryFilename; }
			set { libraryFilename = value; }
		}

		public string EffectManagerFilename
		{
			get { return effectManagerFilename; }
			set { effectManagerFilename = value; }
		}

		public bool CuesPanelIsVisible
		{
			get { return cuesPanelIsVisible; }
			set { cuesPanelIsVisible = value; }
		}

		public bool WaveformIsVisible
		{
			get { return waveformIsVisible; }
			set { waveformIsVisible = value; }
		}

		public bool StoryboardIsVisible
		{
			get { return storyboardIsVisible; }
			set { storyboardIsVisible = value; }
		}

		public VisualScript Script
		{
			get { return script; }
			set { script = value; }
		}

		/// <summary>
		/// The sites of the project.
		/// </summary>
		public VisualModelCollection Environment
		{
			get { return environment; }
			set { environment = value; }
		}

		public VisualLayout Layout
		{
			get { return layout; }
			set { layout = value; }
		}

		/// <summary>
		/// An empty project: no names, files or sites, the default layout, and a script holding
		/// only the opening scene cue at time 0 (the editor expects cue 0 to exist).
		/// </summary>
		public void Clear()
		{
			Name = "";
			Author = "";
			Description = "";
			MusicFilename = "";
			LibraryFilename = "";
			EffectManagerFilename = "";
			CuesPanelIsVisible = true;
			WaveformIsVisible = true;
			StoryboardIsVisible = false;
			Script = new VisualScript();
			VisualScriptCue cue = Script.InsertCue(0);
			cue.NewScene = true;
			cue.NewSceneName = "New Scene";
			Environment = new VisualModelCollection();
			Layout = new VisualLayout();
		}

		/// <summary>
		/// Reads a project file into this project. The script, environment and layout objects stay
		/// the same; their contents are replaced.
		/// </summary>
		public void Load(string filename)
		{
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(VisualCreatorProject));
			FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
			VisualCreatorProject project = (VisualCreatorProject)xmlSerializer.Deserialize(fileStream);
			fileStream.Close();
			Name = project.Name;
			Author = project.Author;
			Description = project.Description;
			MusicFilename = project.MusicFilename;
			LibraryFilename = project.LibraryFilename;
			EffectManagerFilename = project.EffectManagerFilename;
			CuesPanelIsVisible = project.CuesPanelIsVisible;
			WaveformIsVisible = project.WaveformIsVisible;
			StoryboardIsVisible = project.StoryboardIsVisible;
			Script.CopyScript(project.Script);
			Environment.CopyModelCollection(project.Environment);
			Layout.Windows = project.Layout.Windows;
			Layout.Toolbars = project.Layout.Toolbars;
		}

		public void Save(string filename)
		{
			FileStream fileStream = new FileStream(filename, FileMode.Create);
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(VisualCreatorProject));
			xmlSerializer.Serialize(fileStream, this);
			fileStream.Close();
		}

		/// <summary>
		/// The files a site's stage needs besides its sky and terrain (which the exports copy to
		/// folders of their own): the stage file and, for a 3DS model, the texture pictures it
		/// names, looked for beside it.
		/// </summary>
		public List<string> GetModelFiles(string stageFilename)
		{
			List<string> files = new List<string>();
			files.Add(stageFilename);
			if (stageFilename.ToLower().EndsWith(".3ds") && File.Exists(stageFilename))
			{
				string folder = stageFilename.Substring(0, stageFilename.LastIndexOf('\\') + 1);
				BinaryReader reader = new BinaryReader(new FileStream(stageFilename, FileMode.Open, FileAccess.Read));
				Read3DSTextureNames(reader, reader.BaseStream.Length, folder, files);
				reader.Close();
			}
			return files;
		}

		/// <summary>
		/// Walks the 3DS chunks up to the end position: main (0x4D4D), editor (0x3D3D), material
		/// (0xAFFF) and map chunks (texture 0xA200 and 0xA33A, specular 0xA204, opacity 0xA210,
		/// reflection 0xA220, bump 0xA230, shininess 0xA33C, self-illumination 0xA33D) are entered;
		/// a map filename chunk (0xA300) holds a zero-terminated picture name.
		/// </summary>
		private static void Read3DSTextureNames(BinaryReader reader, long end, string folder, List<string> files)
		{
			while (reader.BaseStream.Position + 6 <= end)
			{
				long start = reader.BaseStream.Position;
				int id = reader.ReadUInt16();
				long chunkEnd = start + reader.ReadUInt32();
				if (chunkEnd <= start + 6 || chunkEnd > end)
				{
					return;
				}
				if (id == 0x4D4D || id == 0x3D3D || id == 0xAFFF || id == 0xA200 || id == 0xA33A ||
					id == 0xA204 || id == 0xA210 || id == 0xA220 || id == 0xA230 || id == 0xA33C || id == 0xA33D)
				{
					Read3DSTextureNames(reader, chunkEnd, folder, files);
				}
				else if (id == 0xA300)
				{
					List<byte> name = new List<byte>();
					byte b;
					while (reader.BaseStream.Position < chunkEnd && (b = reader.ReadByte()) != 0)
					{
						name.Add(b);
					}
					string filename = folder + Encoding.GetEncoding(1252).GetString(name.ToArray());
					if (!files.Contains(filename))
					{
						files.Add(filename);
					}
				}
				reader.BaseStream.Position = chunkEnd;
			}
		}
	}
}

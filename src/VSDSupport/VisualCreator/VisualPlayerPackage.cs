using System.IO;
using System.Xml.Serialization;

namespace VSDSupport.VisualCreator
{
	/// <summary>
	/// The player file (.vfx): what a player needs to play a show, written with XmlSerializer.
	/// Files are named, not embedded.
	/// </summary>
	public class VisualPlayerPackage
	{
		private string name;
		private string musicFilename;
		private string libraryFilename;
		private string particleLibraryFilename;
		private VisualScript script;
		private VisualModelCollection environment;

		public VisualPlayerPackage()
		{
			Name = "";
			MusicFilename = "";
			LibraryFilename = "";
			ParticleLibraryFilename = "";
			Script = new VisualScript();
			Environment = new VisualModelCollection();
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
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

		public string ParticleLibraryFilename
		{
			get { return particleLibraryFilename; }
			set { particleLibraryFilename = value; }
		}

		public VisualScript Script
		{
			get { return script; }
			set { script = value; }
		}

		/// <summary>
		/// The sites of the show.
		/// </summary>
		public VisualModelCollection Environment
		{
			get { return environment; }
			set { environment = value; }
		}

		/// <summary>
		/// Fills the package from the project (script and sites copied, not shared) and the
		/// particle library, and writes it to the player file.
		/// </summary>
		public void ConvertProjectToPackage(VisualCreatorProject project, string particleLibraryFilename, string filename)
		{
			Name = project.Name;
			MusicFilename = project.MusicFilename;
			LibraryFilename = project.LibraryFilename;
			ParticleLibraryFilename = particleLibraryFilename;
			Script = project.Script.CloneScript();
			Environment = project.Environment.CloneModelCollection();

			FileStream fileStream = new FileStream(filename, FileMode.Create);
			XmlSerializer xmlSerializer = new XmlSerializer(typeof(VisualPlayerPackage));
			xmlSerializer.Serialize(fileStream, this);
			fileStream.Close();
		}
	}
}

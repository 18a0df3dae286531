using System.IO;
using System.Xml.Serialization;

namespace VSDSupport.VisualCreator
{
	// The player file (.vfx): what a player needs to play a show, written with XmlSerializer.
	// Files are named, not embedded.
	public class VisualPlayerPackage
	{
		public VisualPlayerPackage()
		{
			Name = "";
			MusicFilename = "";
			LibraryFilename = "";
			ParticleLibraryFilename = "";
			Script = new VisualScript();
			Environment = new VisualModelCollection();
		}

		public string Name { get; set; }
		public string MusicFilename { get; set; }
		public string LibraryFilename { get; set; }
		public string ParticleLibraryFilename { get; set; }
		public VisualScript Script { get; set; }
		public VisualModelCollection Environment { get; set; }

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

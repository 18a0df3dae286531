using System;
using System.IO;
using System.Xml.Serialization;

namespace VSDSupport
{
	/// <summary>
	/// An effect library (.lib): the ShellLibrary written with XmlSerializer.
	/// </summary>
	public class EffectLibrary
	{
		private ShellLibrary shellLibrary = new ShellLibrary();

		public ShellLibrary ShellLibrary
		{
			get { return shellLibrary; }
		}

		public void Clear()
		{
			shellLibrary = new ShellLibrary();
		}

		/// <summary>
		/// False when the file cannot be read as a library; the shells loaded before are then kept.
		/// </summary>
		public bool Load(string filename)
		{
			try
			{
				using (FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read))
				{
					shellLibrary = (ShellLibrary)new XmlSerializer(typeof(ShellLibrary)).Deserialize(stream);
				}
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public void Save(string filename)
		{
			using (FileStream stream = new FileStream(filename, FileMode.Create))
			{
				new XmlSerializer(typeof(ShellLibrary)).Serialize(stream, shellLibrary);
			}
		}
	}
}

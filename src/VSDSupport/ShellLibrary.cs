using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace VSDSupport
{
	/// <summary>
	/// The shells of an effect library; this is the root element of the .lib file.
	/// </summary>
	public class ShellLibrary
	{
		private List<Shell> shells = new List<Shell>();

		[XmlElement("Shell")]
		public List<Shell> Shells
		{
			get { return shells; }
		}

		/// <summary>
		/// Names match case-insensitively, as the effect manager matches them; null when absent.
		/// </summary>
		public Shell GetShell(string name)
		{
			for (int i = 0; i < shells.Count; i++)
			{
				if (string.Equals(shells[i].Name, name, StringComparison.OrdinalIgnoreCase))
				{
					return shells[i];
				}
			}
			return null;
		}

		public Shell GetShell(int index)
		{
			return shells[index];
		}

		public int GetShellCount()
		{
			return shells.Count;
		}
	}
}

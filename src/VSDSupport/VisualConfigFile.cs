using System;
using System.Collections.Generic;
using System.IO;

namespace VSDSupport
{
	/// <summary>
	/// visual.cfg: one "key=value" per line (keys used: language, maximum_texture_size). A
	/// missing file or key reads as "", so the program runs on its defaults.
	/// </summary>
	public class VisualConfigFile
	{
		private Dictionary<string, string> values = new Dictionary<string, string>();

		public void Load(string filename)
		{
			values.Clear();
			if (File.Exists(filename))
			{
				string[] lines = File.ReadAllLines(filename);
				for (int i = 0; i < lines.Length; i++)
				{
					string line = lines[i];
					int separator = line.IndexOf('=');
					if (separator > 0)
					{
						values[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
					}
				}
			}
		}

		/// <summary>
		/// The value of the key, or "" when the file has no such key.
		/// </summary>
		public string GetValue(string key)
		{
			string value;
			if (values.TryGetValue(key, out value))
			{
				return value;
			}
			return "";
		}
	}
}

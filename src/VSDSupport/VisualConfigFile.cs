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
				foreach (string line in File.ReadAllLines(filename))
				{
					int separator = line.IndexOf('=');
					if (separator > 0)
					{
						values[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
					}
				}
			}
		}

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

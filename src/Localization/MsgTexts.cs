using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Localization.SDLocalization
{
	/// <summary>
	/// The texts of the windows by key, read from
	/// Resources\Localization\&lt;messageFileName&gt;.&lt;language&gt;.xml in the program folder:
	/// &lt;messages&gt;&lt;message key="..."&gt;text&lt;/message&gt;...&lt;/messages&gt;.
	/// </summary>
	public class MsgTexts
	{
		/// <summary>
		/// The start of the file name, before the language.
		/// </summary>
		public string messageFileName;
		private Dictionary<string, string> messages = new Dictionary<string, string>();

		/// <summary>
		/// Reads the texts of the language. English when no language is named or the named one
		/// has no file.
		/// </summary>
		public void language(string language)
		{
			string folder = Path.Combine(Path.Combine(Application.StartupPath, "Resources"), "Localization");
			string filename = Path.Combine(folder, messageFileName + "." + language + ".xml");
			if (string.IsNullOrEmpty(language) || !File.Exists(filename))
			{
				filename = Path.Combine(folder, messageFileName + ".English.xml");
			}

			XmlDocument document = new XmlDocument();
			document.Load(filename);
			messages.Clear();
			XmlNodeList message_nodes = document.DocumentElement.SelectNodes("message");
			for (int i = 0; i < message_nodes.Count; i++)
			{
				XmlElement message = (XmlElement)message_nodes[i];
				messages[message.GetAttribute("key")] = message.InnerText;
			}
		}

		/// <summary>
		/// Null for an unknown key.
		/// </summary>
		public string getMessage(string key)
		{
			string text;
			if (messages.TryGetValue(key, out text))
			{
				return text;
			}
			return null;
		}
	}
}

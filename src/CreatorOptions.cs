/*
 * Groups the application options into four settings objects: environment, GUI, sound and video.
 * CreatorOptions owns one of each and saves or loads the whole tree with XmlSerializer. The
 * serializer walks the public read/write properties of the environment, sound and video settings.
 * GUISettings implements IXmlSerializable, so its own ReadXml and WriteXml decide its XML, and
 * colours are stored as 24-bit RGB integers. Each class has a CopyFromSettings that copies field
 * by field into an existing instance. A settings dialog can therefore edit a copy and write it
 * back without swapping object references.
 */
using System;

using Infragistics.Win.UltraWinEditors;
using System.Drawing;

using System.Xml.Serialization;
using System.IO;

namespace DalroTix
{
	/// <summary>
	/// Scene display and wind options. Default values come from the constructor and are replaced on
	/// load through the public setters.
	/// </summary>
	public class EnvironmentSettings
	{
		public EnvironmentSettings()
		{
			vectorsSize = 10.0f;
			showGrid = true;
			smokeEffect = 1;
			coreLightEffect = 1;
			windEnabled = true;
			windDirection = 0;
			windForce = 5;
		}

		//private
		private float vectorsSize;
		private bool showGrid;
		private int smokeEffect;
		private int coreLightEffect;
		private bool windEnabled;
		private int windDirection;
		private int windForce;

		//public
		public float VectorsSize
		{
			get
			{
				return vectorsSize;
			}
			set
			{
				vectorsSize = value;
			}
		}
		public bool ShowGrid
		{
			get
			{
				return showGrid;
			}
			set
			{
				showGrid = value;
			}
		}
		public int SmokeEffect
		{
			get
			{
				return smokeEffect;
			}
			set
			{
				smokeEffect = value;
			}
		}
		public int CoreLightEffect
		{
			get
			{
				return coreLightEffect;
			}
			set
			{
				coreLightEffect = value;
			}
		}
		public bool WindEnabled
		{
			get
			{
				return windEnabled;
			}
			set
			{
				windEnabled = value;
			}
		}
		public int WindDirection
		{
			get
			{
				return windDirection;
			}
			set
			{
				windDirection = value;
			}
		}
		public int WindForce
		{
			get
			{
				return windForce;
			}
			set
			{
				windForce = value;
			}
		}

		/// <summary>
		/// Copies each field from the argument, and a null argument throws NullReferenceException.
		/// Every field must be listed here, or a newly added one will be silently lost on copy.
		/// </summary>
		public void CopyFromSettings(EnvironmentSettings settings)
		{
			vectorsSize = settings.vectorsSize;
			showGrid = settings.showGrid;
			smokeEffect = settings.smokeEffect;
			coreLightEffect = settings.coreLightEffect;
			windEnabled = settings.windEnabled;
			windDirection = settings.windDirection;
			windForce = settings.windForce;
		}
	}

	/// <summary>
	/// Waveform colours, cue size and toolbar and startup flags, with hand-written XML. Every
	/// element WriteXml emits must be one that ReadXml expects.
	/// </summary>
	public class GUISettings : IXmlSerializable
	{
		/// <summary>
		/// Rebuilds an opaque colour from the low 24 bits; the alpha byte of the input is ignored.
		/// Example: 4194432 (0x400080) gives r=0x40, g=0x00, b=0x80.
		/// </summary>
		private Color GetColorFromInt32(Int32 v)
		{
			int b = (v) & 0x000000ff;
			int g = (v >> 8) & 0x000000ff;
			int r = (v >> 16) & 0x000000ff;
			return Color.FromArgb(r, g, b);
		}

		public System.Xml.Schema.XmlSchema GetSchema()
		{ return null; }

		/// <summary>
		/// Every child element must be present. If one is missing, SelectSingleNode returns null
		/// and InnerText throws, so older files without a newer element fail to load.
		/// </summary>
		public void ReadXml(System.Xml.XmlReader reader)
		{
			// ReadOuterXml moves the outer reader past this whole element, which lets the
			// enclosing serializer continue with the next sibling. Lookups below are by element
			// name, so the order of children does not matter.
			String xml = reader.ReadOuterXml();
			System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
			// With the resolver set to null, the document loads no external DTDs or entities.
			xmlDoc.XmlResolver = null;
			xmlDoc.LoadXml(xml);

			this.waveformBackColor = GetColorFromInt32(Convert.ToInt32(xmlDoc.DocumentElement.SelectSingleNode("WaveformBackColor").InnerText));
			this.waveformWaveColor = GetColorFromInt32(Convert.ToInt32(xmlDoc.DocumentElement.SelectSingleNode("WaveformWaveColor").InnerText));
			this.waveformMarkerColor = GetColorFromInt32(Convert.ToInt32(xmlDoc.DocumentElement.SelectSingleNode("WaveformMarkerColor").InnerText));
			this.waveformMarkerTextColor = GetColorFromInt32(Convert.ToInt32(xmlDoc.DocumentElement.SelectSingleNode("WaveformMarkerTextColor").InnerText));
			this.waveformTextBackColor = GetColorFromInt32(Convert.ToInt32(xmlDoc.DocumentElement.SelectSingleNode("WaveformTextBackColor").InnerText));
			this.waveformTextForeColor = GetColorFromInt32(Convert.ToInt32(xmlDoc.DocumentElement.SelectSingleNode("WaveformTextForeColor").InnerText));
			this.waveformEmptyCuesColor = GetColorFromInt32(Convert.ToInt32(xmlDoc.DocumentElement.SelectSingleNode("WaveformEmptyCuesColor").InnerText));
			this.waveformFilledCuesColor = GetColorFromInt32(Convert.ToInt32(xmlDoc.DocumentElement.SelectSingleNode("WaveformFilledCuesColor").InnerText));
			this.waveformSelectedEmptyCuesColor = GetColorFromInt32(Convert.ToInt32(xmlDoc.DocumentElement.SelectSingleNode("WaveformSelectedEmptyCuesColor").InnerText));
			this.waveformSelectedFilledCuesColor = GetColorFromInt32(Convert.ToInt32(xmlDoc.DocumentElement.SelectSingleNode("WaveformSelectedFilledCuesColor").InnerText));
			this.waveformCueMarkerColor = GetColorFromInt32(Convert.ToInt32(xmlDoc.DocumentElement.SelectSingleNode("WaveformCueMarkerColor").InnerText));
			this.waveformCuesSize = Convert.ToInt32(xmlDoc.DocumentElement.SelectSingleNode("WaveformCuesSize").InnerText);
			// Convert.ToBoolean accepts the "True" and "False" text that bool.ToString writes in
			// WriteXml.
			this.toolbarUseBigIcons = Convert.ToBoolean(xmlDoc.DocumentElement.SelectSingleNode("ToolbarUseBigIcons").InnerText);
			this.showWizardAtStartup = Convert.ToBoolean(xmlDoc.DocumentElement.SelectSingleNode("ShowWizardAtStartup").InnerText);
		}

		/// <summary>
		/// Writes only child elements; XmlSerializer has already written the enclosing GUISettings
		/// element around them.
		/// </summary>
		public void WriteXml(System.Xml.XmlWriter writer)
		{
			writer.WriteStartElement("WaveformBackColor");
			// Masking with 0x00FFFFFF drops alpha, so the value is non-negative. Example: the
			// default back colour has ToArgb 0xFF400080 and is written as 4194432.
			writer.WriteString((this.waveformBackColor.ToArgb() & 0x00FFFFFF).ToString());
			writer.WriteEndElement();

			writer.WriteStartElement("WaveformWaveColor");
			writer.WriteString((this.waveformWaveColor.ToArgb() & 0x00FFFFFF).ToString());
			writer.WriteEndElement();

			writer.WriteStartElement("WaveformMarkerColor");
			writer.WriteString((this.waveformMarkerColor.ToArgb() & 0x00FFFFFF).ToString());
			writer.WriteEndElement();

			writer.WriteStartElement("WaveformTextBackColor");
			writer.WriteString((this.waveformTextBackColor.ToArgb() & 0x00FFFFFF).ToString());
			writer.WriteEndElement();

			writer.WriteStartElement("WaveformTextForeColor");
			writer.WriteString((this.waveformTextForeColor.ToArgb() & 0x00FFFFFF).ToString());
			writer.WriteEndElement();

			writer.WriteStartElement("WaveformMarkerTextColor");
			writer.WriteString((this.waveformMarkerTextColor.ToArgb() & 0x00FFFFFF).ToString());
			writer.WriteEndElement();

			writer.WriteStartElement("WaveformEmptyCuesColor");
			writer.WriteString((this.waveformEmptyCuesColor.ToArgb() & 0x00FFFFFF).ToString());
			writer.WriteEndElement();

			writer.WriteStartElement("WaveformFilledCuesColor");
			writer.WriteString((this.waveformFilledCuesColor.ToArgb() & 0x00FFFFFF).ToString());
			writer.WriteEndElement();

			writer.WriteStartElement("WaveformSelectedEmptyCuesColor");
			writer.WriteString((this.waveformSelectedEmptyCuesColor.ToArgb() & 0x00FFFFFF).ToString());
			writer.WriteEndElement();

			writer.WriteStartElement("WaveformSelectedFilledCuesColor");
			writer.WriteString((this.waveformSelectedFilledCuesColor.ToArgb() & 0x00FFFFFF).ToString());
			writer.WriteEndElement();

			writer.WriteStartElement("WaveformCueMarkerColor");
			writer.WriteString((this.waveformCueMarkerColor.ToArgb() & 0x00FFFFFF).ToString());
			writer.WriteEndElement();

			writer.WriteStartElement("WaveformCuesSize");
			writer.WriteString(this.waveformCuesSize.ToString());
			writer.WriteEndElement();

			writer.WriteStartElement("ToolbarUseBigIcons");
			writer.WriteString(this.toolbarUseBigIcons.ToString());
			writer.WriteEndElement();

			writer.WriteStartElement("ShowWizardAtStartup");
			writer.WriteString(this.showWizardAtStartup.ToString());
			writer.WriteEndElement();
		}

		/// <summary>
		/// showWizardAtStartup is not set here, so it starts as false until a load or copy changes
		/// it.
		/// </summary>
		public GUISettings()
		{
			waveformBackColor = Color.FromArgb(0x40, 0x00, 0x80);
			waveformWaveColor = Color.FromArgb(0xFF, 0x00, 0x80);
			waveformMarkerColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
			waveformTextBackColor = Color.FromArgb(255, 255, 255);
			waveformTextForeColor = Color.FromArgb(0, 0, 0);
			waveformMarkerTextColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
			waveformEmptyCuesColor = Color.FromArgb(0x00, 0xFF, 0x00);
			waveformFilledCuesColor = Color.FromArgb(0xFF, 0x00, 0x00);
			waveformSelectedEmptyCuesColor = Color.FromArgb(0x00, 0xFF, 0xFF);
			waveformSelectedFilledCuesColor = Color.FromArgb(0xFF, 0xFF, 0x00);
			waveformCueMarkerColor = Color.FromArgb(0xFF, 0xFF, 0xFF);
			waveformCuesSize = 8;
			toolbarUseBigIcons = false;
		}

		private Color waveformBackColor;
		private Color waveformWaveColor;
		private Color waveformMarkerColor;
		private Color waveformTextBackColor;
		private Color waveformTextForeColor;
		private Color waveformMarkerTextColor;

		private Color waveformEmptyCuesColor;
		private Color waveformSelectedEmptyCuesColor;
		private Color waveformFilledCuesColor;
		private Color waveformSelectedFilledCuesColor;
		private Color waveformCueMarkerColor;
		private int waveformCuesSize;

		private bool toolbarUseBigIcons;
		private bool showWizardAtStartup;

		public Color WaveformBackColor
		{
			get
			{
				return waveformBackColor;
			}
			set
			{
				waveformBackColor = value;
			}
		}
		public Color WaveformWaveColor
		{
			get
			{
				return waveformWaveColor;
			}
			set
			{
				waveformWaveColor = value;
			}
		}
		public Color WaveformMarkerColor
		{
			get
			{
				return waveformMarkerColor;
			}
			set
			{
				waveformMarkerColor = value;
			}
		}
		public Color WaveformMarkerTextColor
		{
			get
			{
				return waveformMarkerTextColor;
			}
			set
			{
				waveformMarkerTextColor = value;
			}
		}
		public Color WaveformTextBackColor
		{
			get
			{
				return waveformTextBackColor;
			}
			set
			{
				waveformTextBackColor = value;
			}
		}
		public Color WaveformTextForeColor
		{
			get
			{
				return waveformTextForeColor;
			}
			set
			{
				waveformTextForeColor = value;
			}
		}
		public Color WaveformEmptyCuesColor
		{
			get
			{
				return waveformEmptyCuesColor;
			}
			set
			{
				waveformEmptyCuesColor = value;
			}
		}
		public Color WaveformSelectedEmptyCuesColor
		{
			get
			{
				return waveformSelectedEmptyCuesColor;
			}
			set
			{
				waveformSelectedEmptyCuesColor = value;
			}
		}
		public Color WaveformFilledCuesColor
		{
			get
			{
				return waveformFilledCuesColor;
			}
			set
			{
				waveformFilledCuesColor = value;
			}
		}
		public Color WaveformSelectedFilledCuesColor
		{
			get
			{
				return waveformSelectedFilledCuesColor;
			}
			set
			{
				waveformSelectedFilledCuesColor = value;
			}
		}
		public Color WaveformCueMarkerColor
		{
			get
			{
				return waveformCueMarkerColor;
			}
			set
			{
				waveformCueMarkerColor = value;
			}
		}
		public int WaveformCuesSize
		{
			get
			{
				return waveformCuesSize;
			}
			set
			{
				waveformCuesSize = value;
			}
		}
		public bool ToolbarUseBigIcons
		{
			get
			{
				return toolbarUseBigIcons;
			}
			set
			{
				toolbarUseBigIcons = value;
			}
		}
		public bool ShowWizardAtStartup
		{
			get
			{
				return showWizardAtStartup;
			}
			set
			{
				showWizardAtStartup = value;
			}
		}

		/// <summary>
		/// Copies every field from the argument, and a null argument throws.
		/// </summary>
		public void CopyFromSettings(GUISettings settings)
		{
			waveformBackColor = settings.waveformBackColor;
			waveformWaveColor = settings.waveformWaveColor;
			waveformMarkerColor = settings.waveformMarkerColor;
			waveformTextBackColor = settings.waveformTextBackColor;
			waveformTextForeColor = settings.waveformTextForeColor;
			waveformEmptyCuesColor = settings.waveformEmptyCuesColor;
			waveformSelectedEmptyCuesColor = settings.waveformSelectedEmptyCuesColor;
			waveformFilledCuesColor = settings.waveformFilledCuesColor;
			waveformSelectedFilledCuesColor = settings.waveformSelectedFilledCuesColor;

			waveformMarkerTextColor = settings.waveformMarkerTextColor;

			waveformCuesSize = settings.waveformCuesSize;
			waveformCueMarkerColor = settings.waveformCueMarkerColor;
			toolbarUseBigIcons = settings.toolbarUseBigIcons;
			showWizardAtStartup = settings.showWizardAtStartup;
		}
	}

	/// <summary>
	/// Sound switch and volume; the volume starts at 100 and is not clamped here.
	/// </summary>
	public class SoundSettings
	{
		public SoundSettings()
		{
			soundEnabled = true;
			soundVolume = 100;
		}

		private bool soundEnabled;
		private int soundVolume;

		public bool SoundEnabled
		{
			get
			{
				return soundEnabled;
			}
			set
			{
				soundEnabled = value;
			}
		}
		public int SoundVolume
		{
			get
			{
				return soundVolume;
			}
			set
			{
				soundVolume = value;
			}
		}

		public void CopyFromSettings(SoundSettings settings)
		{
			soundEnabled = settings.soundEnabled;
			soundVolume = settings.soundVolume;
		}
	}

	/// <summary>
	/// Three rendering switches, all on by default.
	/// </summary>
	public class VideoSettings
	{
		public VideoSettings()
		{
			filtering = true;
			textureLowRes = true;
			lighting = true;
		}

		private bool filtering;
		private bool textureLowRes;
		private bool lighting;

		public bool Filtering
		{
			get
			{
				return filtering;
			}
			set
			{
				filtering = value;
			}
		}
		public bool TextureLowRes
		{
			get
			{
				return textureLowRes;
			}
			set
			{
				textureLowRes = value;
			}
		}
		public bool Lighting
		{
			get
			{
				return lighting;
			}
			set
			{
				lighting = value;
			}
		}

		public void CopyFromSettings(VideoSettings settings)
		{
			filtering = settings.filtering;
			textureLowRes = settings.textureLowRes;
			lighting = settings.lighting;
		}
	}

	/// <summary>
	/// Root object of the options file. The four sub-objects are created in the constructor, so
	/// after plain construction none of them is null.
	/// </summary>
	public class CreatorOptions
	{
		private EnvironmentSettings environmentSettings;
		private GUISettings guiSettings;
		private SoundSettings soundSettings;
		private VideoSettings videoSettings;

		public CreatorOptions()
		{
			environmentSettings = new EnvironmentSettings();
			guiSettings = new GUISettings();
			soundSettings = new SoundSettings();
			videoSettings = new VideoSettings();
		}

		/// <summary>
		/// Copies values into the existing sub-objects instead of taking the other instance's
		/// references. Anything that still holds this instance's sub-objects sees the new values. A
		/// null sub-object on either side throws.
		/// </summary>
		public void CopyFromOptions(CreatorOptions options)
		{
			environmentSettings.CopyFromSettings(options.environmentSettings);
			guiSettings.CopyFromSettings(options.guiSettings);
			soundSettings.CopyFromSettings(options.soundSettings);
			videoSettings.CopyFromSettings(options.videoSettings);
		}

		//propriete
		public EnvironmentSettings EnvironmentSettings
		{
			get
			{
				return environmentSettings;
			}
			set
			{
				environmentSettings = value;
			}
		}
		public GUISettings GuiSettings
		{
			get
			{
				return guiSettings;
			}
			set
			{
				guiSettings = value;
			}
		}
		public SoundSettings SoundSettings
		{
			get
			{
				return soundSettings;
			}
			set
			{
				soundSettings = value;
			}
		}
		public VideoSettings VideoSettings
		{
			get
			{
				return videoSettings;
			}
			set
			{
				videoSettings = value;
			}
		}

		/// <summary>
		/// A missing file throws from FileStream. A document of another type yields null from the
		/// as cast. The stream is closed whether or not the deserialize succeeds.
		/// </summary>
		public static CreatorOptions Load(string filename)
		{
			XmlSerializer xmlSerializer;
			FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
			Object retObject;

			xmlSerializer = new XmlSerializer(typeof(CreatorOptions));
			try
			{
				retObject = xmlSerializer.Deserialize(fileStream);
			}
			finally
			{
				fileStream.Close();
			}
			return retObject as CreatorOptions;
		}

		public void Save(string filename)
		{
			// FileMode.Create replaces an existing file, so a failure during Serialize can leave
			// it truncated.
			FileStream fileStream = new FileStream(filename, FileMode.Create);
			XmlSerializer newXmlSerializer = new XmlSerializer(typeof(CreatorOptions));
			newXmlSerializer.Serialize(fileStream, this);
			fileStream.Close();
		}
	}
}

using System.Collections.Generic;
using System.Xml.Serialization;

namespace VSDSupport.VisualCreator
{
	// One moment of the show. Besides its effects and beams a cue can set the camera (CameraSet
	// with the camera position, rotation and transition time), start a scene (NewScene with its
	// name) and switch the site (ModelName; empty keeps the current site).
	public class VisualScriptCue
	{
		private List<VisualScriptCueEffect> effects;
		private List<VisualScriptCueBeam> beams;
		private List<VisualAdditionalField> additionalFields;

		public VisualScriptCue()
		{
			effects = new List<VisualScriptCueEffect>();
			beams = new List<VisualScriptCueBeam>();
			additionalFields = new List<VisualAdditionalField>();
			ModelName = "";
			NewSceneName = "";
		}

		public int Time { get; set; }

		public List<VisualScriptCueEffect> Effects
		{
			get { return effects; }
		}

		public List<VisualScriptCueBeam> Beams
		{
			get { return beams; }
		}

		public bool CameraSet { get; set; }
		public float CameraX { get; set; }
		public float CameraY { get; set; }
		public float CameraZ { get; set; }
		public float CameraRX { get; set; }
		public float CameraRY { get; set; }
		public float CameraRZ { get; set; }
		public int CameraTransitionTime { get; set; }

		public bool NewScene { get; set; }
		public string NewSceneName { get; set; }

		public string ModelName { get; set; }

		// Editing state only; not saved.
		[XmlIgnore]
		public bool IsSelected { get; set; }

		// Values of the imported script columns (next, event description, ...), kept as text.
		public List<VisualAdditionalField> AdditionalFields
		{
			get { return additionalFields; }
		}

		// A field never set reads as an empty string.
		public string GetAdditionalFieldValue(string field)
		{
			return VisualAdditionalField.GetValue(additionalFields, field);
		}

		public void SetAdditionalFieldValue(string field, string value)
		{
			VisualAdditionalField.SetValue(additionalFields, field, value);
		}

		public VisualScriptCue CloneCue()
		{
			VisualScriptCue cue = new VisualScriptCue();
			cue.Time = Time;
			cue.IsSelected = IsSelected;
			cue.CopyProperties(this);
			return cue;
		}

		// Copies everything but the time and the selection (a pasted cue keeps the time it was
		// inserted at); effects, beams and fields are copied, not shared.
		public void CopyProperties(VisualScriptCue source)
		{
			effects.Clear();
			for (int i = 0; i < source.effects.Count; i++)
			{
				effects.Add(source.effects[i].CloneCueEffect());
			}
			beams.Clear();
			for (int i = 0; i < source.beams.Count; i++)
			{
				beams.Add(source.beams[i].CloneBeam());
			}
			CameraSet = source.CameraSet;
			CameraX = source.CameraX;
			CameraY = source.CameraY;
			CameraZ = source.CameraZ;
			CameraRX = source.CameraRX;
			CameraRY = source.CameraRY;
			CameraRZ = source.CameraRZ;
			CameraTransitionTime = source.CameraTransitionTime;
			NewScene = source.NewScene;
			NewSceneName = source.NewSceneName;
			ModelName = source.ModelName;
			VisualAdditionalField.CopyList(source.additionalFields, additionalFields);
		}
	}

	// A named text value attached to a cue or a cue effect.
	public class VisualAdditionalField
	{
		public string Name { get; set; }
		public string Value { get; set; }

		internal static string GetValue(List<VisualAdditionalField> fields, string name)
		{
			for (int i = 0; i < fields.Count; i++)
			{
				if (fields[i].Name == name)
				{
					return fields[i].Value;
				}
			}
			return "";
		}

		internal static void SetValue(List<VisualAdditionalField> fields, string name, string value)
		{
			for (int i = 0; i < fields.Count; i++)
			{
				if (fields[i].Name == name)
				{
					fields[i].Value = value;
					return;
				}
			}
			VisualAdditionalField field = new VisualAdditionalField();
			field.Name = name;
			field.Value = value;
			fields.Add(field);
		}

		internal static void CopyList(List<VisualAdditionalField> source, List<VisualAdditionalField> destination)
		{
			destination.Clear();
			for (int i = 0; i < source.Count; i++)
			{
				SetValue(destination, source[i].Name, source[i].Value);
			}
		}
	}
}

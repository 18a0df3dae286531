using System.Collections.Generic;
using System.Xml.Serialization;

namespace VSDSupport.VisualCreator
{
	/// <summary>
	/// One moment of the show. Besides its effects and beams a cue can set the camera (CameraSet
	/// with the camera position, rotation and transition time), start a scene (NewScene with its
	/// name) and switch the site (ModelName; empty keeps the current site).
	/// </summary>
	public class VisualScriptCue
	{
		private List<VisualScriptCueEffect> effects;
		private List<VisualScriptCueBeam> beams;
		private List<VisualAdditionalField> additionalFields;
		private int time;
		private bool cameraSet;
		private float cameraX;
		private float cameraY;
		private float cameraZ;
		private float cameraRX;
		private float cameraRY;
		private float cameraRZ;
		private int cameraTransitionTime;
		private bool newScene;
		private string newSceneName;
		private string modelName;
		private bool isSelected;

		public VisualScriptCue()
		{
			effects = new List<VisualScriptCueEffect>();
			beams = new List<VisualScriptCueBeam>();
			additionalFields = new List<VisualAdditionalField>();
			ModelName = "";
			NewSceneName = "";
		}

		/// <summary>
		/// When the cue fires, in milliseconds.
		/// </summary>
		public int Time
		{
			get { return time; }
			set { time = value; }
		}

		public List<VisualScriptCueEffect> Effects
		{
			get { return effects; }
		}

		public List<VisualScriptCueBeam> Beams
		{
			get { return beams; }
		}

		/// <summary>
		/// Whether the cue sets the camera to CameraX/Y/Z and CameraRX/RY/RZ.
		/// </summary>
		public bool CameraSet
		{
			get { return cameraSet; }
			set { cameraSet = value; }
		}

		public float CameraX
		{
			get { return cameraX; }
			set { cameraX = value; }
		}

		public float CameraY
		{
			get { return cameraY; }
			set { cameraY = value; }
		}

		public float CameraZ
		{
			get { return cameraZ; }
			set { cameraZ = value; }
		}

		public float CameraRX
		{
			get { return cameraRX; }
			set { cameraRX = value; }
		}

		public float CameraRY
		{
			get { return cameraRY; }
			set { cameraRY = value; }
		}

		public float CameraRZ
		{
			get { return cameraRZ; }
			set { cameraRZ = value; }
		}

		public int CameraTransitionTime
		{
			get { return cameraTransitionTime; }
			set { cameraTransitionTime = value; }
		}

		/// <summary>
		/// Whether the cue starts the scene NewSceneName.
		/// </summary>
		public bool NewScene
		{
			get { return newScene; }
			set { newScene = value; }
		}

		public string NewSceneName
		{
			get { return newSceneName; }
			set { newSceneName = value; }
		}

		/// <summary>
		/// The site the cue switches to; empty keeps the current site.
		/// </summary>
		public string ModelName
		{
			get { return modelName; }
			set { modelName = value; }
		}

		/// <summary>
		/// Editing state only; not saved.
		/// </summary>
		[XmlIgnore]
		public bool IsSelected
		{
			get { return isSelected; }
			set { isSelected = value; }
		}

		/// <summary>
		/// Values of the imported script columns (next, event description, ...), kept as text.
		/// </summary>
		public List<VisualAdditionalField> AdditionalFields
		{
			get { return additionalFields; }
		}

		/// <summary>
		/// A field never set reads as an empty string.
		/// </summary>
		public string GetAdditionalFieldValue(string field)
		{
			return VisualAdditionalField.GetValue(additionalFields, field);
		}

		/// <summary>
		/// Sets the field's value, adding the field when the cue does not have it yet.
		/// </summary>
		public void SetAdditionalFieldValue(string field, string value)
		{
			VisualAdditionalField.SetValue(additionalFields, field, value);
		}

		/// <summary>
		/// A copy of the cue, its time and selection included.
		/// </summary>
		public VisualScriptCue CloneCue()
		{
			VisualScriptCue cue = new VisualScriptCue();
			cue.Time = Time;
			cue.IsSelected = IsSelected;
			cue.CopyProperties(this);
			return cue;
		}

		/// <summary>
		/// Copies everything but the time and the selection (a pasted cue keeps the time it was
		/// inserted at); effects, beams and fields are copied, not shared.
		/// </summary>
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

	/// <summary>
	/// A named text value attached to a cue or a cue effect.
	/// </summary>
	public class VisualAdditionalField
	{
		private string name;
		private string value;

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public string Value
		{
			get { return this.value; }
			set { this.value = value; }
		}

		/// <summary>
		/// The value of the first field of this name, or an empty string when there is none.
		/// </summary>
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

		/// <summary>
		/// Sets the value of the first field of this name, or appends a new field when there is
		/// none.
		/// </summary>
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

		/// <summary>
		/// Replaces the destination's fields with copies of the source's; a name the source holds
		/// twice gives one field with the last value.
		/// </summary>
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

using System.Collections.Generic;

namespace VSDSupport.VisualCreator
{
	/// <summary>
	/// One effect fired by a cue at a named position of the current site, once per pan/tilt pair.
	/// </summary>
	public class VisualScriptCueEffect
	{
		private List<VisualScriptCueEffectAngles> angles;
		private List<VisualAdditionalField> additionalFields;
		private string effectName;
		private string effectDescription;
		private string effectRef;
		private string colorString;
		private string positionName;
		private int caliber;
		private int height;
		private int duration;

		public VisualScriptCueEffect()
		{
			angles = new List<VisualScriptCueEffectAngles>();
			additionalFields = new List<VisualAdditionalField>();
			EffectName = "";
			EffectDescription = "";
			EffectRef = "";
			ColorString = "";
			PositionName = "";
		}

		public string EffectName
		{
			get { return effectName; }
			set { effectName = value; }
		}

		public string EffectDescription
		{
			get { return effectDescription; }
			set { effectDescription = value; }
		}

		public string EffectRef
		{
			get { return effectRef; }
			set { effectRef = value; }
		}

		public string ColorString
		{
			get { return colorString; }
			set { colorString = value; }
		}

		public string PositionName
		{
			get { return positionName; }
			set { positionName = value; }
		}

		public int Caliber
		{
			get { return caliber; }
			set { caliber = value; }
		}

		public int Height
		{
			get { return height; }
			set { height = value; }
		}

		/// <summary>
		/// How long the effect lasts, in milliseconds.
		/// </summary>
		public int Duration
		{
			get { return duration; }
			set { duration = value; }
		}

		public List<VisualScriptCueEffectAngles> Angles
		{
			get { return angles; }
		}

		public int AngleCount
		{
			get { return angles.Count; }
		}

		public VisualScriptCueEffectAngles GetAngles(int index)
		{
			return angles[index];
		}

		public VisualScriptCueEffectAngles get_Angles(int index)
		{
			return angles[index];
		}

		public void AddAngles(int pan, int tilt)
		{
			VisualScriptCueEffectAngles pair = new VisualScriptCueEffectAngles();
			pair.Pan = pan;
			pair.Tilt = tilt;
			angles.Add(pair);
		}

		public void RemoveAngles(int index)
		{
			angles.RemoveAt(index);
		}

		/// <summary>
		/// Values of the imported script columns (addr, cghz, mfg, ...), kept as text.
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
		/// Sets the field's value, adding the field when the effect does not have it yet.
		/// </summary>
		public void SetAdditionalFieldValue(string field, string value)
		{
			VisualAdditionalField.SetValue(additionalFields, field, value);
		}

		/// <summary>
		/// A copy of the effect; its angles and fields are copied, not shared.
		/// </summary>
		public VisualScriptCueEffect CloneCueEffect()
		{
			VisualScriptCueEffect effect = new VisualScriptCueEffect();
			effect.EffectName = EffectName;
			effect.EffectDescription = EffectDescription;
			effect.EffectRef = EffectRef;
			effect.ColorString = ColorString;
			effect.PositionName = PositionName;
			effect.Caliber = Caliber;
			effect.Height = Height;
			effect.Duration = Duration;
			for (int i = 0; i < angles.Count; i++)
			{
				effect.AddAngles(angles[i].Pan, angles[i].Tilt);
			}
			VisualAdditionalField.CopyList(additionalFields, effect.additionalFields);
			return effect;
		}
	}

	/// <summary>
	/// Pan and tilt of one shot of an effect, in degrees.
	/// </summary>
	public class VisualScriptCueEffectAngles
	{
		private int pan;
		private int tilt;

		public int Pan
		{
			get { return pan; }
			set { pan = value; }
		}

		public int Tilt
		{
			get { return tilt; }
			set { tilt = value; }
		}
	}
}

using System.Collections.Generic;

namespace VSDSupport.VisualCreator
{
	// One effect fired by a cue at a named position of the current site, once per pan/tilt pair.
	public class VisualScriptCueEffect
	{
		private List<VisualScriptCueEffectAngles> angles;
		private List<VisualAdditionalField> additionalFields;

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

		public string EffectName { get; set; }
		public string EffectDescription { get; set; }
		public string EffectRef { get; set; }
		public string ColorString { get; set; }
		public string PositionName { get; set; }
		public int Caliber { get; set; }
		public int Height { get; set; }
		public int Duration { get; set; }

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

		// Values of the imported script columns (addr, cghz, mfg, ...), kept as text.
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

	// Pan and tilt of one shot of an effect, in degrees.
	public class VisualScriptCueEffectAngles
	{
		public int Pan { get; set; }
		public int Tilt { get; set; }
	}
}

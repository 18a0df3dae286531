/*
 * Plain data holders for the creator editor. One describes an effect by name, caliber, duration,
 * height, colour text and reference fields. One ties a script cue effect to an angle index for
 * editing. One is a clipboard of copied cues and model positions.
 */
using System.Windows.Forms;
using System.Resources;
using VSDSupport;


using VSDSupport.VisualCreator;
using System.Collections.Generic;

namespace DalroTix
{
	/// <summary>
	/// This classe represents one effect.
	/// </summary>
	public class CreatorEffectDescriptor
	{
		public string effectName;
		public int caliber;
		public int duration;
		public int height;
		public string colorString;
		public string effectDescription;
		public string effectRef;
		public int effectPft;
		// Additional string values for custom XML parser
		public string custom1;
		public string custom2;

		/// <summary>
		/// All strings start empty and all numbers start at 0, so no field is null.
		/// </summary>
		public CreatorEffectDescriptor()
		{
			effectName = "";
			caliber = 0;
			duration = 0;
			height = 0;
			colorString = "";
			effectDescription = "";
			effectRef = "";
			effectPft = 0;
			custom1 = "";
			custom2 = "";
		}
	}


	/// <summary>
	/// Helper function for editing GUI
	/// </summary>
	public class CreatorEffectGUIHelper
	{
        public VisualScriptCueEffect cueEffect;
		public int angleIndex;

		public CreatorEffectGUIHelper()
		{
            cueEffect = null;
			angleIndex = 0;
		}

        /// <summary>
        /// The base hit test returns false for every point; subclasses can override it.
        /// </summary>
        public virtual bool CheckMouse(int x, int y)
        {
            return false;
        }
	}

	public class CreatorClipboard
	{
        public List<VisualScriptCue> cues;
        public List<VisualModelPosition> positions;

        /// <summary>
        /// Both lists start empty rather than null.
        /// </summary>
        public CreatorClipboard()
        {
            cues = new List<VisualScriptCue>();
            positions = new List<VisualModelPosition>();
        }
	}

}

namespace VSDSupport.VisualCreator
{
	// A beam fired by a cue at a named position. Its whole definition is the visual string
	// "beam(...)" of the script's BEAM column, kept as it is read.
	public class VisualScriptCueBeam
	{
		public VisualScriptCueBeam()
		{
			PositionName = "";
			VisualString = "beam()";
		}

		public string PositionName { get; set; }

		public string VisualString { get; set; }

		public void ImportFromVisualString(string value)
		{
			VisualString = value;
		}

		public string ExportToVisualString()
		{
			return VisualString;
		}

		internal VisualScriptCueBeam CloneBeam()
		{
			VisualScriptCueBeam beam = new VisualScriptCueBeam();
			beam.PositionName = PositionName;
			beam.VisualString = VisualString;
			return beam;
		}
	}
}

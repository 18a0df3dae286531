namespace VSDSupport.VisualCreator
{
	/// <summary>
	/// A beam fired by a cue at a named position. Its whole definition is the visual string
	/// "beam(...)" of the script's BEAM column, kept as it is read.
	/// </summary>
	public class VisualScriptCueBeam
	{
		private string positionName;
		private string visualString;

		public VisualScriptCueBeam()
		{
			PositionName = "";
			VisualString = "beam()";
		}

		public string PositionName
		{
			get { return positionName; }
			set { positionName = value; }
		}

		public string VisualString
		{
			get { return visualString; }
			set { visualString = value; }
		}

		/// <summary>
		/// Keeps the visual string as it is; nothing is parsed.
		/// </summary>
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

using System.Collections.Generic;

namespace VSDSupport.VisualCreator
{
	/// <summary>
	/// The show script: cues kept in time order. Cues with the same time stay in the order they
	/// were inserted.
	/// </summary>
	public class VisualScript
	{
		private List<VisualScriptCue> cues;

		public VisualScript()
		{
			cues = new List<VisualScriptCue>();
		}

		public List<VisualScriptCue> Cues
		{
			get { return cues; }
		}

		public int CueCount
		{
			get { return cues.Count; }
		}

		public VisualScriptCue get_Cues(int index)
		{
			return cues[index];
		}

		public void Clear()
		{
			cues.Clear();
		}

		/// <summary>
		/// Creates an empty cue at the given time and puts it in its place in time order.
		/// </summary>
		public VisualScriptCue InsertCue(int time)
		{
			VisualScriptCue cue = new VisualScriptCue();
			cue.Time = time;
			InsertCue(cue);
			return cue;
		}

		/// <summary>
		/// Puts the cue after every cue whose time is not later than its own. A cue already at
		/// that time is kept: callers that want one cue per time remove it first.
		/// </summary>
		public void InsertCue(VisualScriptCue cue)
		{
			int index = 0;
			while (index < cues.Count && cues[index].Time <= cue.Time)
			{
				index++;
			}
			cues.Insert(index, cue);
		}

		public void RemoveCue(int index)
		{
			cues.RemoveAt(index);
		}

		/// <summary>
		/// Returns the first cue at exactly this time, or null when there is none.
		/// </summary>
		public VisualScriptCue GetCueByTime(int time)
		{
			int index = GetCueIndexByTime(time);
			if (index < 0)
			{
				return null;
			}
			return cues[index];
		}

		/// <summary>
		/// Returns the index of the first cue at exactly this time, or -1 when there is none.
		/// </summary>
		public int GetCueIndexByTime(int time)
		{
			for (int i = 0; i < cues.Count; i++)
			{
				if (cues[i].Time == time)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// A deep copy: the undo stack keeps it while the project's script goes on changing.
		/// </summary>
		public VisualScript CloneScript()
		{
			VisualScript script = new VisualScript();
			script.CopyScript(this);
			return script;
		}

		/// <summary>
		/// Replaces this script's cues with copies of the source's cues, so the source (an undo
		/// entry) stays untouched by later edits.
		/// </summary>
		public void CopyScript(VisualScript source)
		{
			cues.Clear();
			for (int i = 0; i < source.cues.Count; i++)
			{
				cues.Add(source.cues[i].CloneCue());
			}
		}
	}
}

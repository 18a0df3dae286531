/*
 * Describes a scene by name, snapshot, start time, duration and selection state. Each scene holds
 * a list of cues, each with its own start time and index.
 */
using System.Collections.Generic;

using System.Drawing;

namespace DalroTix
{
	public class CreatorSceneCueDescriptor
	{
		public int startTime;
		public int cueIndex;
		public bool selected;
	}

	public class CreatorSceneDescriptor
	{
		public CreatorSceneDescriptor()
		{
			// The cue list is created empty here, so it is never null after construction.
			cues = new List<CreatorSceneCueDescriptor>();
		}

		public Bitmap snapshot;
		public string name;
		public int startTime;
		public int duration;
		public bool selected;
		public List<CreatorSceneCueDescriptor> cues;
	}
}

/*
 * Plain holder pairing an effect name with parallel lists of calibers and durations.
 */
using System.Collections.Generic;

namespace DalroTix
{
	public class CreatorEffectThumbnail
	{
		public string effectName;
		public List<int> calibers;
		public List<int> durations;

		public CreatorEffectThumbnail()
		{
			effectName = "";
			calibers = new List<int>();
			durations = new List<int>();
		}
	}
}

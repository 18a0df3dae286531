/*
 * Hit-tests a mouse point against a filled disc. The distance is truncated to an int before it is
 * compared.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

using VSDSupport;

namespace DalroTix
{
	public class CreatorEffectGUIHelperSphere : CreatorEffectGUIHelper
	{
		public int centerX, centerY, radius;

		public CreatorEffectGUIHelperSphere()
			: base()
		{
			cueEffect = null;
			angleIndex = -1;
			centerX = 0;
			centerY = 0;
			radius = 0;
		}

		public override bool CheckMouse(int x, int y)
		{
			int dist = (int)Math.Sqrt((x - centerX) * (x - centerX) + (y - centerY) * (y - centerY));
			// Example: with the centre at (0,0) and radius 5, point (3,3) gives 4 and hits, while
			// (4,4) gives 5 and misses. A radius of 0 never hits.
			if( dist < radius )
				return true;
			return false;
		}
	}
}

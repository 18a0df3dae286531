/*
 * Hit-tests a mouse point against one screen segment. The point must fall inside the segment's
 * inclusive bounding box. It must then lie under 4 pixels from the infinite line, unless the
 * segment is shorter than 7 pixels.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

using VSDSupport;

namespace DalroTix
{
	public class CreatorEffectGUIHelperSegment : CreatorEffectGUIHelper
	{
		public int screenX1, screenY1;
		public int screenX2, screenY2;

		public CreatorEffectGUIHelperSegment()
			: base()
		{
			cueEffect = null;
			angleIndex = -1;
			screenX1 = 0;
			screenY1 = 0;
			screenX2 = 0;
			screenY2 = 0;
		}

		public override bool CheckMouse(int x, int y)
		{
			int p1X = screenX1;
			int p1Y = screenY1;
			int p2X = screenX2;
			int p2Y = screenY2;

			int temp;
			if (p1X > p2X)
			{
				temp = p1X;
				p1X = p2X;
				p2X = temp;
			}
			if (p1Y > p2Y)
			{
				temp = p1Y;
				p1Y = p2Y;
				p2Y = temp;
			}

			if (x >= p1X && x <= p2X && y >= p1Y && y <= p2Y)
			{
				// Example: for (0,0)-(10,10) the normalised normal is (0.707,-0.707) and C is 0.
				// For point (5,7), dist is 1.414, which is a hit. For a horizontal segment the box
				// has zero height, so only points on that exact row pass.
				float A = screenY2 - screenY1;
				float B = screenX1 - screenX2;
				float C = (float)Math.Sqrt(A * A + B * B);
				if (C >= 7)
				{
					A /= C;
					B /= C;
					C = -(A * screenX1) - (B * screenY1);
					float dist = Math.Abs(A * x + B * y + C);
					if (dist < 4)
					{
						return true;
					}
				}
				else
				{
					return true;
				}
			}

			return false;
		}
	}
}

/*
 * Hit-tests a mouse point against a closed ring of 90 screen points, treating each neighbouring
 * pair as a segment. Each segment first gets an inclusive bounding-box test, then a
 * perpendicular-distance test under 4 pixels. A segment shorter than 7 pixels counts as hit
 * whenever the point is inside its box. Both arrays must hold at least 90 entries before
 * CheckMouse runs.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;

using VSDSupport;

namespace DalroTix
{
	public class CreatorEffectGUIHelperCircle : CreatorEffectGUIHelper
	{
		public int[] screenX;
		public int[] screenY;

		public bool tiltCircle;

		public CreatorEffectGUIHelperCircle()
			: base()
		{
			cueEffect = null;
			angleIndex = -1;
			screenX = new int[90];
			screenY = new int[90];

			tiltCircle = false;
		}

		public override bool CheckMouse(int x, int y)
		{
			float dist = 0;

			int i;
			for (i = 0; i < 90; i++)
			{
				// The last point joins back to index 0, so segment 89 closes the ring.
				int next = i+1;
				if (next == 90)
				{
					next = 0;
				}

				int p1X = screenX[i];
				int p1Y = screenY[i];
				int p2X = screenX[next];
				int p2Y = screenY[next];

				int t;
				if (p1X > p2X)
				{
					t = p1X;
					p1X = p2X;
					p2X = t;
				}
				if (p1Y > p2Y)
				{
					t = p1Y;
					p1Y = p2Y;
					p2Y = t;
				}

				if (x >= p1X && x <= p2X && y >= p1Y && y <= p2Y)
				{
					float A = screenY[next] - screenY[i];
					float B = screenX[i] - screenX[next];
					float C = (float)Math.Sqrt(A * A + B * B);
					if (C >= 7)
					{
						A /= C;
						B /= C;
						C = -(A * screenX[i]) - (B * screenY[i]);
						dist = Math.Abs(A * x + B * y + C);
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
			}

			return false;
		}
	}
}

// Stands in for the renderer's silhouette sample: the scene point under a screen point, with the
// surface axes U and V there. A z of 10000000 or more means no scene point is there.
namespace VSDSupport.VisualCreator
{
	public class SilhouetteSample
	{
		public float x;
		public float y;
		public float z;
		public float Ux;
		public float Uy;
		public float Uz;
		public float Vx;
		public float Vy;
		public float Vz;
	}
}

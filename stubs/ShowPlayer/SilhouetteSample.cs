// Stands in for the renderer's silhouette sample: the scene point under a screen point, with the
// surface axes U and V there. A z of 10000000 or more means no scene point is there.
namespace VSDSupport.VisualCreator
{
	/// <summary>
	/// The scene point under a screen point, with the surface axes U and V there.
	/// </summary>
	public class SilhouetteSample
	{
		/// <summary>
		/// The scene point. A z of 10000000 or more means no scene point is there.
		/// </summary>
		public float x;
		public float y;
		public float z;
		/// <summary>
		/// The surface's U axis at the point.
		/// </summary>
		public float Ux;
		public float Uy;
		public float Uz;
		/// <summary>
		/// The surface's V axis at the point.
		/// </summary>
		public float Vx;
		public float Vy;
		public float Vz;
	}
}

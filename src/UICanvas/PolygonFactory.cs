/*
 * Builds symbol outlines in device pixels around the point that the context projects a globe
 * position to, in the Point[] form that DrawSymbol takes.
 */
using System.Drawing;
using Torrimex.Navsuite.Geo;

namespace Torrimex.Navsuite.UICanvas
{
	/// <summary>
	/// Makes symbol polygons in device pixels around a projected position.
	/// </summary>
	public class PolygonFactory
	{
		public PolygonFactory(IGlobeContext g)
		{
			_G = g;
		}

		/// <summary>
		/// Half sizes use integer division, so a 9 by 9 diamond at (100, 100) spans 96 to 104 on
		/// each axis.
		/// </summary>
		public Point[] Diamond(GlobePoint pos, Size size)
		{
			Point c = _G.ToDev(pos);
			int w = size.Width / 2, h = size.Height / 2;
			return new Point[] { new Point(c.X, c.Y - h), new Point(c.X + w, c.Y), new Point(c.X, c.Y + h), new Point(c.X - w, c.Y) };
		}

		/// <summary>
		/// Size 10 at (50, 50) gives an upward triangle (50, 45), (55, 55), (45, 55).
		/// </summary>
		public Point[] Triangle(GlobePoint pos, float size)
		{
			Point c = _G.ToDev(pos);
			int s = (int)(size / 2);
			return new Point[] { new Point(c.X, c.Y - s), new Point(c.X + s, c.Y + s), new Point(c.X - s, c.Y + s) };
		}

		private IGlobeContext _G;
	}
}

using System;
using System.Drawing;
using Torrimex.Navsuite.Geo;

namespace Torrimex.Navsuite.UICanvas
{
	/// <summary>
	/// Draws on a System.Drawing.Graphics, north up, in an equirectangular projection on the
	/// latitude of the view's centre.
	/// </summary>
	public class GlobeContext : IGlobeContext, IGraphicsSettings
	{
		public GlobeContext(Graphics graphics, Size size, GlobePoint centre, double metersPerPixel)
		{
			_Graphics = graphics;
			_Size = size;
			_Centre = centre;
			_MetersPerPixel = metersPerPixel;
		}

		public Pen Pen { get; set; }
		public Brush Brush { get; set; }

		public IGraphicsSettings Save()
		{
			// a copy of this context keeps the current pen and brush
			return (IGraphicsSettings)MemberwiseClone();
		}

		public void Restore(IGraphicsSettings settings)
		{
			Pen = ((GlobeContext)settings).Pen;
			Brush = ((GlobeContext)settings).Brush;
		}

		public Point ToDev(GlobePoint pos)
		{
			// a degree of latitude is 60 nautical miles
			double x = (pos.Longitude - _Centre.Longitude) * 1852 * 60 * Math.Cos(_Centre.Latitude * Math.PI / 180);
			double y = (pos.Latitude - _Centre.Latitude) * 1852 * 60;
			return new Point((int)Math.Round(_Size.Width / 2 + x / _MetersPerPixel), (int)Math.Round(_Size.Height / 2 - y / _MetersPerPixel));
		}

		public bool InCircle(GlobePoint centre, int radius, Point dev)
		{
			Point c = ToDev(centre);
			return (c.X - dev.X) * (c.X - dev.X) + (c.Y - dev.Y) * (c.Y - dev.Y) <= radius * radius;
		}

		public void DrawImage(GlobePoint pos, Image image)
		{
			Point p = ToDev(pos);
			_Graphics.DrawImage(image, p.X - image.Width / 2, p.Y - image.Height / 2, image.Width, image.Height);
		}

		public void DrawSymbol(Point[] polygon)
		{
			if (Brush != null) _Graphics.FillPolygon(Brush, polygon);
			if (Pen != null) _Graphics.DrawPolygon(Pen, polygon);
		}

		public void DrawCircle(GlobePoint pos, int radius)
		{
			Point p = ToDev(pos);
			Rectangle r = new Rectangle(p.X - radius, p.Y - radius, 2 * radius, 2 * radius);
			if (Brush != null) _Graphics.FillEllipse(Brush, r);
			if (Pen != null) _Graphics.DrawEllipse(Pen, r);
		}

		/// <summary>
		/// Writes the text moved by (dx, dy) and set on that side of the point.
		/// </summary>
		public void DrawText(GlobePoint pos, string text, int dx, int dy)
		{
			Point p = ToDev(pos);
			SizeF size = _Graphics.MeasureString(text, SystemFonts.DefaultFont);
			float x = p.X + dx - (dx < 0 ? size.Width : dx == 0 ? size.Width / 2 : 0);
			float y = p.Y + dy - (dy < 0 ? size.Height : dy == 0 ? size.Height / 2 : 0);
			_Graphics.DrawString(text, SystemFonts.DefaultFont, Brush, x, y);
		}

		private Graphics _Graphics;
		private Size _Size;
		private GlobePoint _Centre;
		private double _MetersPerPixel;
	}
}

using System.Drawing;
using Torrimex.Navsuite.Geo;

namespace Torrimex.Navsuite.UICanvas
{
	/// <summary>
	/// Draws on a chart view in globe positions, with a current pen and brush.
	/// </summary>
	public interface IGlobeContext
	{
		Pen Pen { get; set; }
		Brush Brush { get; set; }

		/// <summary>
		/// Save returns the current pen and brush; Restore brings them back.
		/// </summary>
		IGraphicsSettings Save();
		void Restore(IGraphicsSettings settings);

		Point ToDev(GlobePoint pos);

		/// <summary>
		/// True when the device point lies within radius pixels of the projected centre.
		/// </summary>
		bool InCircle(GlobePoint centre, int radius, Point dev);

		void DrawImage(GlobePoint pos, Image image);
		void DrawSymbol(Point[] polygon);
		void DrawCircle(GlobePoint pos, int radius);
		void DrawText(GlobePoint pos, string text, int dx, int dy);
	}
}

using Torrimex.Navsuite.UICanvas;

namespace Torrimex.Navsuite.Geo
{
	/// <summary>
	/// An area on the chart.
	/// </summary>
	public interface IGeometry
	{
		GlobePoint Position { get; set; }
		void Draw(IGlobeContext g);
		bool Contains(GlobePoint pos);
	}
}

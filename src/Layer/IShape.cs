using Torrimex.Navsuite.Geo;

namespace Torrimex.Navsuite.UICanvas.Layer
{
	/// <summary>
	/// A shape on a chart layer.
	/// </summary>
	public interface IShape
	{
		bool Contains(IGlobeContext g, GlobePoint pos);
		void OnRemove();
		string Label { get; set; }
		void Move(GlobePoint pos);
		GlobePoint Position { get; set; }
		void Draw(IGlobeContext g);
	}
}

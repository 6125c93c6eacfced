using Torrimex.Navsuite.UICanvas.Layer;

namespace Torrimex.Navsuite.UICanvas.InteractionHandlers
{
	/// <summary>
	/// A shape that can be highlighted.
	/// </summary>
	public interface IFeedbackShape : IShape
	{
		HighlightMode Highlight { get; set; }
	}
}

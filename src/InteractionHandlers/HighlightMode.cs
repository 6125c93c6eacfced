namespace Torrimex.Navsuite.UICanvas.InteractionHandlers
{
	/// <summary>
	/// How a shape is highlighted.
	/// </summary>
	public enum HighlightMode
	{
		None
	}
}

namespace Torrimex.Navsuite.UICanvas.Layer
{
	/// <summary>
	/// Selects shapes of a layer.
	/// </summary>
	public interface ISearch
	{
		bool Match(IShape shape);
	}
}

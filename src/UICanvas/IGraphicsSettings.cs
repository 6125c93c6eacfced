namespace Torrimex.Navsuite.UICanvas
{
	/// <summary>
	/// Graphics settings saved by IGlobeContext.Save.
	/// </summary>
	public interface IGraphicsSettings
	{
	}
}

namespace Torrimex.Navsuite.SharedLocalModules
{
	/// <summary>
	/// The handlers that the program's modules share.
	/// </summary>
	static public class SharedModuleManager
	{
		static public readonly UserObjectHandler UserObjectHandler = new UserObjectHandler();
		static public readonly SelectionHandler SelectionHandler = new SelectionHandler();
	}
}

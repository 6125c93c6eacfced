namespace Torrimex.Navsuite.UICanvas
{
	/// <summary>
	/// A chart canvas; its resource group is 0 for the main chart and 1 for the second one.
	/// </summary>
	public class Canvas
	{
		public Canvas(int resourceGroup)
		{
			_ResourceGroup = resourceGroup;
		}

		public int ResourceGroupNumber(string resourceName)
		{
			return _ResourceGroup;
		}

		private int _ResourceGroup;
	}
}

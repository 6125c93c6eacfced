namespace Torrimex.Navsuite.Common.UnitConversion
{
	/// <summary>
	/// A water depth.
	/// </summary>
	public struct Depth
	{
		public double InMeters { get; set; }
	}
}

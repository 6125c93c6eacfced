namespace Torrimex.Navsuite.Common.UnitConversion
{
	/// <summary>
	/// A temperature; unknown until it is measured.
	/// </summary>
	public struct Temperature
	{
		public double InCelsius
		{
			get { return _Celsius.GetValueOrDefault(); }
			set { _Celsius = value; }
		}

		public bool IsUnknown()
		{
			return !_Celsius.HasValue;
		}

		private double? _Celsius;
	}
}

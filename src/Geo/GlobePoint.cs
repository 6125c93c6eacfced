namespace Torrimex.Navsuite.Geo
{
	/// <summary>
	/// A position on the globe in degrees.
	/// </summary>
	public struct GlobePoint
	{
		public GlobePoint(double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		public double Latitude { get; }
		public double Longitude { get; }
	}
}

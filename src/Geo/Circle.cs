using System;
using Torrimex.Navsuite.UICanvas;

namespace Torrimex.Navsuite.Geo
{
	/// <summary>
	/// A circle of a radius in metres around Position, such as an anchor circle.
	/// </summary>
	public class Circle : IGeometry
	{
		public Circle(GlobePoint centre, double radius)
		{
			Position = centre;
			_Radius = radius;
		}

		public GlobePoint Position { get; set; }

		public void Draw(IGlobeContext g)
		{
			// a degree of latitude is 60 nautical miles
			GlobePoint north = new GlobePoint(Position.Latitude + _Radius / (1852 * 60), Position.Longitude);
			g.DrawCircle(Position, g.ToDev(Position).Y - g.ToDev(north).Y);
		}

		public bool Contains(GlobePoint pos)
		{
			// haversine distance on a sphere of 60 nautical miles a degree
			double lat1 = Position.Latitude * Math.PI / 180, lat2 = pos.Latitude * Math.PI / 180;
			double h = Math.Pow(Math.Sin((lat2 - lat1) / 2), 2) +
				Math.Cos(lat1) * Math.Cos(lat2) * Math.Pow(Math.Sin((pos.Longitude - Position.Longitude) * Math.PI / 360), 2);
			return 2 * Math.Asin(Math.Sqrt(h)) * 180 / Math.PI * 1852 * 60 <= _Radius;
		}

		private double _Radius;
	}
}

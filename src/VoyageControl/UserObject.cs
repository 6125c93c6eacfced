using System;
using System.Collections.Generic;
using Torrimex.Navsuite.Common.UnitConversion;
using Torrimex.Navsuite.Geo;

namespace Torrimex.Navsuite.VoyageControl
{
	/// <summary>
	/// A waypoint, location, anchor point, icon or area that the user put on the chart.
	/// </summary>
	public class UserObject
	{
		public Guid ID { get; } = Guid.NewGuid();
		public UserObjectFlags Flags { get; set; }

		public bool AllOf(UserObjectFlags flags)
		{
			return (Flags & flags) == flags;
		}

		public bool OneOf(UserObjectFlags flags)
		{
			return (Flags & flags) != 0;
		}

		public GlobePoint Position { get; set; }

		/// <summary>
		/// The object's own area, or null for a point object.
		/// </summary>
		public IGeometry Geometry { get; set; }

		public bool Contains(GlobePoint pos)
		{
			return Geometry.Contains(pos);
		}

		public List<IGeometry> WarningZones { get; set; }
		public bool Warn { get; set; }

		/// <summary>
		/// 0 for the default area colour, 1 to 6 for the icon colours.
		/// </summary>
		public byte ColorID { get; set; }
		public string ImageID { get; set; }
		public string Name { get; set; }
		public string Notes { get; set; }
		public Depth Depth { get; set; }
		public Temperature WaterTemperature { get; set; }
	}
}

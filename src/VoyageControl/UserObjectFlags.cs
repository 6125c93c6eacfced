using System;

namespace Torrimex.Navsuite.VoyageControl
{
	/// <summary>
	/// What a user object is and which of its values are set.
	/// </summary>
	[Flags]
	public enum UserObjectFlags
	{
		HasPosition = 1,
		IsLocation = 2,
		IsAnchorPoint = 4,
		HasName = 8,
		HasNote = 16,
		HasDepth = 32,
		HasTemperature = 64
	}
}

using System;

namespace Torrimex.Navsuite.SharedLocalModules
{
	/// <summary>
	/// The IDs of the edited and the selected user object, Guid.Empty for none.
	/// </summary>
	public class SelectionHandler
	{
		public Guid Edited { get; set; }
		public Guid SelectedWaypoint { get; set; }
	}
}

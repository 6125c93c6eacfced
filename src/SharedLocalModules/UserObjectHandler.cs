using System;
using System.Collections.Generic;
using Torrimex.Navsuite.VoyageControl;

namespace Torrimex.Navsuite.SharedLocalModules
{
	/// <summary>
	/// The user objects of the program by ID.
	/// </summary>
	public class UserObjectHandler
	{
		public UserObject UserObject(Guid id)
		{
			UserObject uo;
			_Objects.TryGetValue(id, out uo);
			return uo;
		}

		public void Add(UserObject uo)
		{
			_Objects[uo.ID] = uo;
		}

		private Dictionary<Guid, UserObject> _Objects = new Dictionary<Guid, UserObject>();
	}
}

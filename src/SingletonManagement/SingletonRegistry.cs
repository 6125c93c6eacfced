using System;
using System.Collections.Generic;

namespace Torrimex.Navsuite.SingletonManagement
{
	/// <summary>
	/// Records the latest instantiation state of each singleton type.
	/// </summary>
	static public class SingletonRegistry
	{
		static public void SetInstantiationState(Type type, InstantiationState state)
		{
			lock (_States)
			{
				_States[type] = state;
			}
		}

		static private Dictionary<Type, InstantiationState> _States = new Dictionary<Type, InstantiationState>();
	}
}

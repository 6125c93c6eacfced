using System;

namespace Torrimex.Navsuite.SingletonManagement
{
	/// <summary>
	/// Marks the static constructor that creates a singleton.
	/// </summary>
	[AttributeUsage(AttributeTargets.Constructor)]
	public class SingletonConstructorAttribute : Attribute
	{
	}
}

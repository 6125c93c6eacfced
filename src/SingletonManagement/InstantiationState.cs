namespace Torrimex.Navsuite.SingletonManagement
{
	/// <summary>
	/// Life cycle states of a singleton type.
	/// </summary>
	public enum InstantiationState
	{
		Constructing,
		Constructed,
		Disposing
	}
}

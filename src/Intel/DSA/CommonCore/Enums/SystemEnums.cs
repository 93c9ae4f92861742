namespace Intel.DSA.CommonCore.Enums
{
	/// <summary>
	/// Registry change action enum
	/// </summary>
	public enum RegistryChangeAction
	{
		/// <summary>
		/// AddKey is 0. The values follow declaration order.
		/// </summary>
		AddKey = 0,
		DeleteKey,
		SetValue,
		DeleteValue
	}

	/// <summary>
	/// Match kind for system gather node filters
	/// </summary>
	public enum SystemGatherNodeFilterMatch
	{
		/// <summary>
		/// Exact is 0, so a filter without a set match kind compares exactly.
		/// </summary>
		Exact = 0,
		Contains
	}

	/// <summary>
	/// WMI driver property enum
	/// </summary>
	public enum WmiDriverProperty
	{
		/// <summary>
		/// Unknown is 0, the default for a property that was never set.
		/// </summary>
		Unknown = 0,
		DriverProviderName,
		DriverName,
		DriverVersion,
		DriverDate,
		DeviceLocation
	}
}

namespace Intel.DSA.CommonCore.Enums
{
	/// <summary>
	/// Durations for hiding messages
	/// </summary>
	public enum HiddenMessageDurations
	{
		/// <summary>
		/// Month is 0, the default duration.
		/// </summary>
		Month = 0,
		Week,
		Forever
	}

	/// <summary>
	/// Durations for hiding updates
	/// </summary>
	public enum HiddenUpdateDurations
	{
		Month = 0,
		Week,
		Forever
	}

	/// <summary>
	/// Error codes when hiding messages
	/// </summary>
	public enum HideMessagesErrorCodes
	{
		/// <summary>
		/// NoError is 0, and each failure reason has its own code.
		/// </summary>
		NoError = 0,
		InvalidParameter,
		NoMatchingIdentifiers,
		UnsupportedDuration,
		HideError,
		SetFailed
	}

	/// <summary>
	/// Error codes when hiding updates
	/// </summary>
	public enum HideUpdatesErrorCodes
	{
		NoError = 0,
		InvalidParameter,
		NoMatchingIdentifiers,
		UnsupportedDuration,
		HideError,
		SetFailed
	}

	/// <summary>
	/// Error codes when setting settings
	/// </summary>
	public enum SetSettingsErrorCodes
	{
		/// <summary>
		/// NoError is 0. Any other value means the setting was not set.
		/// </summary>
		NoError = 0,
		InvalidName,
		InvalidType,
		NoFlag,
		SetFailed
	}
}

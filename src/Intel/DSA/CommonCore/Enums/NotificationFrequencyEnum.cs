using System;


namespace Intel.DSA.CommonCore.Enums
{
	/// <summary>
	/// Enum for user notification frequency
	/// </summary>
	public enum NotificationFrequencyEnum
	{
		/// <summary>
		/// Never must stay 0, because stored settings rely on that value.
		/// </summary>
		Never, // Needs to be first due to backwards compatability issues.
		Immediate,
		Daily,
		Weekly
	}
}

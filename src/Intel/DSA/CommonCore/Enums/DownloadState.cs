namespace Intel.DSA.CommonCore.Enums
{
	/// <summary>
	/// Download state enum
	/// </summary>
	public enum DownloadState
	{
		/// <summary>
		/// Values skip 2 and 6 to 8. For example, Downloaded is 5 and OutOfDiskSpace is 13.
		/// </summary>
		Unstarted = 0,
		Failed,
		Downloading = 3,
		Stopped,
		Downloaded,
		Cancelled = 9,
		Unavailable,
		Timeout,
		WriteError,
		OutOfDiskSpace
	}
}

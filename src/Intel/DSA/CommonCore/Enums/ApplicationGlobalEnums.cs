using System.ComponentModel;

namespace Intel.DSA.CommonCore.Enums
{
	/// <summary>
	/// Environment enum modes. Used for updating manually in development
	/// </summary>
	public enum SourceEnvironment
	{
		/// <summary>
		/// Description holds the display name of each environment.
		/// </summary>
		[Description("Production")]
		Production,
		[Description("QA")]
		Qa,
		[Description("Development")]
		Dev,
		[Description("Staging")]
		Staging
	}

	/// <summary>
	/// Driver type enum
	/// </summary>
	public enum GraphicsDriverType
	{
		/// <summary>
		/// NotApplicable is 0, so it is the default. Pro is 1 and Client is 2.
		/// </summary>
		NotApplicable = 0,
		Pro,
		Client
	}

	/// <summary>
	/// Directory safety status enum
	/// </summary>
	public enum PathSafetyEnum
    {
		/// <summary>
		/// Values skip 2 and 6, and later members follow on from the explicit ones. For example,
		/// DirectoryIsFile is 4, SafeFile is 5, FileReparsePoint is 8 and Exception is 10.
		/// </summary>
		SafeDirectory = 1,  
		DirectoryReparsePoint = 3,
		DirectoryIsFile,
		SafeFile,
		FileHardLink = 7,
		FileReparsePoint,
		FileIsDirectory,
		Exception
	}
}

namespace Intel.DSA.Common.Models
{
    /// <summary>
    /// Constants used by DSA BL code. Used by multiple modules or projects
    /// </summary>
    public static class Constants
    {
        #region Common Constants

        /// <summary>
        /// HTTP header names. Changing them breaks agreement with the server that sends them.
        /// </summary>
        public const string DSA_HASH_HEADER = "X-DSA-Hash";
        public const string DSA_VERSION_HEADER = "X-DSA-Version";

        #endregion
    }
}

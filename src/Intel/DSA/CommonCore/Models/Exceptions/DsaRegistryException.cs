using System;

namespace Intel.DSA.CommonCore.Models.Exceptions
{
    /// <summary>
    /// Raised when a registry key cannot be read or created.
    /// </summary>
    public class DsaRegistryException : Exception
    {
        public DsaRegistryException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}

using System;

namespace Intel.DSA.CommonCore.Models.Exceptions
{
    /// <summary>
    /// Raised for a registry value kind that the caller does not handle.
    /// </summary>
    public class UnsupportedRegistryValueKindException : Exception
    {
        public UnsupportedRegistryValueKindException(string valueKind) : base($"Unsupported registry value kind {valueKind}")
        {
        }
    }
}

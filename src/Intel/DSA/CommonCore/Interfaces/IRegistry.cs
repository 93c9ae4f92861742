using Microsoft.Win32;

namespace Intel.DSA.CommonCore.Interfaces
{
    /// <summary>
    /// Registry access with the delete and compare operations on top of IBaseRegistry.
    /// </summary>
    public interface IRegistry : IBaseRegistry
    {
        void DeleteValue(RegistryHive hive, string subkey, string valueName);

        void DeleteKey(RegistryHive hive, string subkey);

        bool DoesValueMatch(RegistryHive hive, string subkey, string valueName, RegistryValueKind valueKind, object value);
    }
}

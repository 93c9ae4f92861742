using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;

namespace Intel.DSA.CommonCore.Interfaces
{
    /// <summary>
    /// Registry access behind an interface, so callers can be tested without the real registry.
    /// </summary>
    public interface IBaseRegistry
    {
        #region Methods

        /// <summary>
        /// Opens the base key on either the 32 or 64 bit registry.
        /// </summary>
        /// <param name="hive">The hive</param>
        /// <param name="key">The key at the hive</param>
        /// <param name="force32Bit">Force a 32-bit registry key path</param>
        /// <param name="writeAccess">if set to <c>true</c> the key will be opened with write access</param>
        /// <returns>returns opened registry key</returns>
        RegistryKey GetRegistryKey(RegistryHive hive, string key, bool force32Bit = false, bool writeAccess = false);

        /// <summary>
        /// Gets the subkey from the 32 and 64 bit registry.
        /// </summary>
        /// <param name="hive">The hive.</param>
        /// <param name="subkey">The subkey.</param>
        /// <returns></returns>
        RegistryKey GetRegistryKeyNo32BitOn64Bit(RegistryHive hive, string subkey);

        /// <summary>
        /// Gets the int value. It returns null if valueName doesn't exist
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="valueName">Name of the value.</param>
        /// <returns>the int32 value, else null if it doesn't exist</returns>
        int? GetIntValue(RegistryKey key, string valueName);

        /// <summary>
        /// Gets the integer value. It returns null if subkey or valueName doesn't exist
        /// </summary>
        /// <param name="hive">The hive.</param>
        /// <param name="subkey">The subkey.</param>
        /// <param name="valueName">Name of the value.</param>
        /// <returns>returns null if subkey or valueName doesn't exist, else the int32 value</returns>
        int? GetIntValue(RegistryHive hive, string subkey, string valueName);

        /// <summary>
        /// Gets the string value. It returns null if valueName is null or whitespace or valueName doesn't exist
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="valueName">Name of the value.</param>
        /// <returns>returns null if valueName is null or whitespace or valueName doesn't exist, else the string value</returns>
        string GetStringValue(RegistryKey key, string valueName);

        /// <summary>
        /// Gets the string value. It returns null if subkey doesn't exist or valueName doesn't exist
        /// </summary>
        /// <param name="hive">The hive.</param>
        /// <param name="subkey">The sub key.</param>
        /// <param name="valueName">Name of the value.</param>
        /// <returns>returns null if subkey doesn't exist or valueName doesn't exist, else the string value</returns>
        string GetStringValue(RegistryHive hive, string subkey, string valueName);

        /// <summary>
        /// Gets the multi string value. It returns null if valueName doesn't exist
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="valueName">Name of the value.</param>
        /// <returns>returns the multi string value associated with valueName, else null if it doesn't exist</returns>
        string[] GetMultiStringValue(RegistryKey key, string valueName);


        /// <summary>
        /// Returns a RegistryKey object that represents a requested predefined key on the local machine.
        /// </summary>
        /// <param name="hive">The hive.</param>
        /// <returns>The requested RegistryKey object.</returns>
        RegistryKey OpenBaseKey(RegistryHive hive);

        /// <summary>
        /// Writes a value to a registry key
        /// </summary>
        /// <param name="hive">the registry Hive</param>
        /// <param name="key"></param>
        /// <param name="name"></param>
        /// <param name="valueKind"></param>
        /// <param name="value"></param>
        void SetValue(RegistryHive hive, string key, string name, RegistryValueKind valueKind, object value);

        /// <summary>
        /// Writes a string value to a registry key
        /// </summary>
        /// <param name="hive">the registry Hive</param>
        /// <param name="subkey">The key to add the value</param>
        /// <param name="valueName">Value Name</param>
        /// <param name="valueData">The value we want to write to the key</param>
        void SetStringValue(RegistryHive hive, string subkey, string valueName, string valueData);

        /// <summary>
        /// Writes an Int value to a registry key
        /// </summary>
        /// <param name="hive">the registry Hive</param>
        /// <param name="subkey">The key to add the value</param>
        /// <param name="valueName">Value Name</param>
        /// <param name="valueData">The value we want to write to the key</param>
        void SetIntvalue(RegistryHive hive, string subkey, string valueName, int valueData);

        /// <summary>
        /// Does the key exist.
        /// </summary>
        /// <param name="hive">The hive.</param>
        /// <param name="key">The key.</param>
        /// <returns>false if the key doesn't exist, else true</returns>
        bool DoesKeyExist(RegistryHive hive, string key);

        /// <summary>
        /// Does the value exist.
        /// </summary>
        /// <param name="hive">The hive.</param>
        /// <param name="subkey">The subkey.</param>
        /// <param name="valueName">Name of the value.</param>
        /// <param name="valueKind">Kind of the value.</param>
        /// <param name="value">The value.</param>
        /// <returns>true if value exists, and is of the kind desired, else false</returns>
        bool DoesValueExist(RegistryHive hive, string subkey, string valueName, RegistryValueKind valueKind, out object value);

        /// <summary>
        /// Ensures this registry requiredKey exists in the registry 
        /// </summary>
        /// <param name="hive">The the.</param>
        /// <param name="registrySubKey">The requiredKey.</param>
        /// <exception cref="DsaRegistryException">Access denied creating key {registrySubKey}.</exception>
        /// <exception cref="DsaRegistryException">Unable to create key {registrySubKey}.</exception>
        /// <exception cref="DsaRegistryException">Error while getting subKey {registrySubKey}.</exception>
        void CreateKeyIfNotExist(RegistryHive hive, string registrySubKey);

        #endregion
    }
}

/*
 * Wraps Microsoft.Win32 registry access behind IBaseRegistry. Reads open a key, take one value and
 * cast it, and they return null instead of throwing when the key or value is missing or has
 * another type. Writes go through SetValue, which creates the key if needed. CreateKeyIfNotExist
 * turns each failure into a DsaRegistryException. Most reads open the Default view, which for a
 * 32-bit process on a 64-bit OS is the 32-bit view. GetRegistryKeyNo32BitOn64Bit is the exception.
 */
using Intel.DSA.CommonCore.Interfaces;
using Intel.DSA.CommonCore.Models.Exceptions;
using Microsoft.Win32;
using System;
using System.Runtime.Versioning;
using System.Security;

namespace Intel.DSA.CommonCore.Controllers.Computer
{
    /// <summary>
    /// IBaseRegistry over Microsoft.Win32.RegistryKey.
    /// </summary>
    [SupportedOSPlatform("windows")]
    public class BaseRegistryController : IBaseRegistry
    {
        /// <summary>
        /// OpenSubKey returns null when the key is absent, so callers must check for null. With
        /// force32Bit, even a 64-bit process reads the 32-bit view.
        /// </summary>
        public RegistryKey GetRegistryKey(RegistryHive hive, string key, bool force32Bit = false, bool writeAccess = false)
        {
            RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, force32Bit ? RegistryView.Registry32 : RegistryView.Default);
            return baseKey.OpenSubKey(key, writeAccess);
        }

        /// <summary>
        /// Picks the 64-bit view on any 64-bit OS, so a 32-bit process reads the real 64-bit keys
        /// instead of the redirected ones.
        /// </summary>
        public RegistryKey GetRegistryKeyNo32BitOn64Bit(RegistryHive hive, string subkey)
        {
            RegistryKey baseKey = RegistryKey.OpenBaseKey(hive, Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32);
            return baseKey.OpenSubKey(subkey);
        }

        /// <summary>
        /// The "as int?" cast yields null both for a missing value and for a value of another kind.
        /// For example, a QWORD is read back as a long and so gives null.
        /// </summary>
        public int? GetIntValue(RegistryKey key, string valueName)
        {
            return key.GetValue(valueName) as int?;
        }

        /// <summary>
        /// A missing key gives null. The opened key is disposed before returning.
        /// </summary>
        public int? GetIntValue(RegistryHive hive, string subkey, string valueName)
        {
            using (RegistryKey key = GetRegistryKey(hive, subkey))
            {
                return key == null ? null : GetIntValue(key, valueName);
            }
        }

        public string GetStringValue(RegistryKey key, string valueName)
        {
            // A null or whitespace name returns null without reading, so the key's unnamed default
            // value cannot be read through this method.
            if (string.IsNullOrWhiteSpace(valueName))
            {
                return null;
            }

            return key.GetValue(valueName) as string;
        }

        public string GetStringValue(RegistryHive hive, string subkey, string valueName)
        {
            using (RegistryKey key = GetRegistryKey(hive, subkey))
            {
                return key == null ? null : GetStringValue(key, valueName);
            }
        }

        /// <summary>
        /// Gives a result only for REG_MULTI_SZ data. Any other kind, or no value, gives null.
        /// </summary>
        public string[] GetMultiStringValue(RegistryKey key, string valueName)
        {
            return key.GetValue(valueName) as string[];
        }

        public RegistryKey OpenBaseKey(RegistryHive hive)
        {
            return RegistryKey.OpenBaseKey(hive, RegistryView.Default);
        }

        /// <summary>
        /// CreateSubKey with writable true opens an existing key or creates a missing one, so a
        /// write never fails just because the key is absent.
        /// </summary>
        public void SetValue(RegistryHive hive, string key, string name, RegistryValueKind valueKind, object value)
        {
            using (RegistryKey subKey = OpenBaseKey(hive).CreateSubKey(key, true))
            {
                subKey.SetValue(name, value, valueKind);
            }
        }

        public void SetStringValue(RegistryHive hive, string subkey, string valueName, string valueData)
        {
            SetValue(hive, subkey, valueName, RegistryValueKind.String, valueData);
        }

        /// <summary>
        /// Stored as a DWORD, the kind that GetIntValue can read back as an int.
        /// </summary>
        public void SetIntvalue(RegistryHive hive, string subkey, string valueName, int valueData)
        {
            SetValue(hive, subkey, valueName, RegistryValueKind.DWord, valueData);
        }

        public bool DoesKeyExist(RegistryHive hive, string key)
        {
            using (RegistryKey subKey = GetRegistryKey(hive, key))
            {
                return subKey != null;
            }
        }

        /// <summary>
        /// The value is read without expanding environment names. It counts only if its stored kind
        /// equals valueKind: an expand-string queried as String returns false. On false, value
        /// stays null. The null-conditional read skips GetValueKind when the key is missing.
        /// </summary>
        public bool DoesValueExist(RegistryHive hive, string subkey, string valueName, RegistryValueKind valueKind, out object value)
        {
            value = null;
            using (RegistryKey key = GetRegistryKey(hive, subkey))
            {
                object readValue = key?.GetValue(valueName, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
                if (readValue == null || key.GetValueKind(valueName) != valueKind)
                {
                    return false;
                }

                value = readValue;
                return true;
            }
        }

        /// <summary>
        /// The lookup and the creation are wrapped separately, so the exception message tells which
        /// step failed. Access and security errors get their own message.
        /// </summary>
        public void CreateKeyIfNotExist(RegistryHive hive, string registrySubKey)
        {
            try
            {
                if (DoesKeyExist(hive, registrySubKey))
                {
                    return;
                }
            }
            catch (Exception e)
            {
                throw new DsaRegistryException($"Error while getting subKey {registrySubKey}.", e);
            }

            RegistryKey createdKey;
            try
            {
                createdKey = OpenBaseKey(hive).CreateSubKey(registrySubKey);
            }
            catch (Exception e) when (e is UnauthorizedAccessException || e is SecurityException)
            {
                throw new DsaRegistryException($"Access denied creating key {registrySubKey}.", e);
            }
            catch (Exception e)
            {
                throw new DsaRegistryException($"Unable to create key {registrySubKey}.", e);
            }

            // A null result from CreateSubKey is treated as a failure too, with no inner
            // exception.
            if (createdKey == null)
            {
                throw new DsaRegistryException($"Unable to create key {registrySubKey}.", null);
            }

            // Only the key's existence matters here, so the created handle is closed at once.
            createdKey.Dispose();
        }
    }
}

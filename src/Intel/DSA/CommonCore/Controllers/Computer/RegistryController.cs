using Intel.DSA.CommonCore.Interfaces;
using Intel.DSA.CommonCore.Models.Exceptions;
using Microsoft.Win32;
using System;
using System.Runtime.Versioning;

namespace Intel.DSA.CommonCore.Controllers.Computer
{
    /// <summary>
    /// <para>
    /// Provides a wrapper to the registry to provide a simplified API and implement basic integrity features. This allows callers to generically interact with the registry with very limited APIs and allows
    /// helper methods to be created to use specific data protection formats and use string types instead of native types. It also enables validation of settings and rules enforcement for data set
    /// at a generic and abstracted API layer.
    /// </para>
    /// </summary>
    [SupportedOSPlatform("windows")]
    public class RegistryController : BaseRegistryController, IRegistry, IBaseRegistry
    {
        /// <summary>
        /// The default constructor - required defaults must be available to implement IRegistry
        /// </summary>
        public RegistryController()
        {
        }

        /// <summary>
        /// Delete a Value (Value) from a Subkey in a hive 
        /// </summary>
        /// <param name="hive">The Hive</param>
        /// <param name="subkey">The Subkey</param>
        /// <param name="valueName">The Value Name</param>
        public void DeleteValue(RegistryHive hive, string subkey, string valueName)
        {
            // Get the base key
            RegistryKey baseKey = OpenBaseKey(hive);

            // Get the subkey
            using (RegistryKey key = baseKey.OpenSubKey(subkey, true))
            {
                // Delete the value; we don't throw if the value doesn't exist, off semantics here
                key?.DeleteValue(valueName, false);
            }
        }

        /// <summary>
        /// Delete a subkey from a hive
        /// </summary>
        /// <param name="hive">The Hive to Delete from</param>
        /// <param name="subkey">The Subkey to Delete; all security permissions must allow this</param>
        public void DeleteKey(RegistryHive hive, string subkey)
        {
            // Get the base key
            RegistryKey baseKey = OpenBaseKey(hive);

            // Delete the key
            baseKey.DeleteSubKey(subkey);
        }

        /// <summary>
        /// Returns true if value has expectedKind and value, comparing strings and not managed types 
        /// </summary>
        /// <param name="hive">The Hive to Check</param>
        /// <param name="subkey">The Subkey to Check</param>
        /// <param name="valueName">The Value Name to Check</param>
        /// <param name="valueKind">The Value Kind to Check</param>
        /// <param name="value">The Value to Check</param>
        /// <returns>True if matches and false otherwse</returns>
        public bool DoesValueMatch(RegistryHive hive, string subkey, string valueName, RegistryValueKind valueKind,
            object value)
        {
            if (DoesValueExist(hive, subkey, valueName, valueKind, out object readValue))
            {
                switch (valueKind)
                {
                    case RegistryValueKind.String:
                    case RegistryValueKind.ExpandString:
                        // The "as" cast yields null for a non-string, so two null or non-string
                        // values compare equal.
                        return value as string == readValue as string;

                    case RegistryValueKind.DWord:
                        // Unboxing casts: a value whose boxed type differs from the requested kind
                        // throws InvalidCastException, for example a long passed for a DWord.
                        return (int)value == (int)readValue;

                    case RegistryValueKind.QWord:
                        return (long)value == (long)readValue;

                    case RegistryValueKind.MultiString:
                        {
                            string[] expected = (string[])value;
                            string[] actual = (string[])readValue;
                            // Arrays are compared by length and then element by element; a null
                            // expected array throws.
                            if (expected.Length != actual.Length)
                            {
                                return false;
                            }

                            for (int i = 0; i < expected.Length; i++)
                            {
                                if (expected[i] != actual[i])
                                {
                                    return false;
                                }
                            }

                            return true;
                        }

                    case RegistryValueKind.None:
                    case RegistryValueKind.Binary:
                        {
                            byte[] expected = (byte[])value;
                            byte[] actual = (byte[])readValue;
                            if (expected.Length != actual.Length)
                            {
                                return false;
                            }

                            for (int i = 0; i < expected.Length; i++)
                            {
                                if (expected[i] != actual[i])
                                {
                                    return false;
                                }
                            }

                            return true;
                        }

                    default:
                        // Kinds not listed here throw instead of returning false, even when the
                        // value exists.
                        throw new UnsupportedRegistryValueKindException(valueKind.ToString());
                }
            }

            // Return false since the value doesn't exist
            return false;
        }
    }
}

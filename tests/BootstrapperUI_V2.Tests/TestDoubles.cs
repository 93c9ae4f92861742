using Intel.DSA.CommonCore.Interfaces;
using Intel.DSA.CommonCore.Models.Telemetry;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace BootstrapperUI_V2.Tests
{
    /// <summary>
    /// An ILogging that takes every call and does nothing.
    /// </summary>
    public class DiscardingLogging : DispatchProxy
    {
        /// <summary>
        /// DispatchProxy.Create builds a type that implements ILogging and sends every call to
        /// Invoke below.
        /// </summary>
        public static ILogging Create()
        {
            return DispatchProxy.Create<ILogging, DiscardingLogging>();
        }

        protected override object Invoke(MethodInfo targetMethod, object[] args)
        {
            // Methods that return bool get true, and all others get null, which a void method
            // ignores.
            return targetMethod.ReturnType == typeof(bool) ? (object)true : null;
        }
    }

    /// <summary>
    /// An IRegistry held in memory, with the members the telemetry controllers call.
    /// </summary>
    public class InMemoryRegistry : IRegistry
    {
        /// <summary>
        /// Outer keys join hive and path, e.g. LocalMachine and "Software\X" give
        /// "LocalMachine\Software\X". Both key and value names match without regard to case, and
        /// each value keeps the kind it was written with.
        /// </summary>
        private readonly Dictionary<string, Dictionary<string, (RegistryValueKind Kind, object Value)>> _keys =
            new Dictionary<string, Dictionary<string, (RegistryValueKind, object)>>(StringComparer.OrdinalIgnoreCase);

        public void SetValue(RegistryHive hive, string key, string name, RegistryValueKind valueKind, object value)
        {
            // Creating the key first means the indexer below never fails on a new key. Writing a
            // name that already exists replaces its kind and value.
            CreateKeyIfNotExist(hive, key);
            _keys[$"{hive}\\{key}"][name] = (valueKind, value);
        }

        public void SetStringValue(RegistryHive hive, string subkey, string valueName, string valueData)
        {
            SetValue(hive, subkey, valueName, RegistryValueKind.String, valueData);
        }

        public void CreateKeyIfNotExist(RegistryHive hive, string registrySubKey)
        {
            // TryAdd leaves an existing key and its values untouched.
            _keys.TryAdd($"{hive}\\{registrySubKey}", new Dictionary<string, (RegistryValueKind, object)>(StringComparer.OrdinalIgnoreCase));
        }

        public bool DoesKeyExist(RegistryHive hive, string key)
        {
            return _keys.ContainsKey($"{hive}\\{key}");
        }

        public bool DoesValueExist(RegistryHive hive, string subkey, string valueName, RegistryValueKind valueKind, out object value)
        {
            value = null;
            // Returns false with value null if the key or name is missing, or if the stored kind
            // differs. For example, a String value asked for as DWord is not found.
            if (!_keys.TryGetValue($"{hive}\\{subkey}", out var values) || !values.TryGetValue(valueName, out var stored) || stored.Kind != valueKind)
            {
                return false;
            }

            value = stored.Value;
            return true;
        }

        public string GetStringValue(RegistryHive hive, string subkey, string valueName)
        {
            // Gives null unless a String value exists under that name.
            return DoesValueExist(hive, subkey, valueName, RegistryValueKind.String, out object value) ? (string)value : null;
        }

        /// <summary>
        /// Members the telemetry controllers don't call throw, so an unexpected call fails the
        /// test.
        /// </summary>
        public RegistryKey GetRegistryKey(RegistryHive hive, string key, bool force32Bit = false, bool writeAccess = false) => throw new NotSupportedException();
        public RegistryKey GetRegistryKeyNo32BitOn64Bit(RegistryHive hive, string subkey) => throw new NotSupportedException();
        public int? GetIntValue(RegistryKey key, string valueName) => throw new NotSupportedException();
        public int? GetIntValue(RegistryHive hive, string subkey, string valueName) => throw new NotSupportedException();
        public string GetStringValue(RegistryKey key, string valueName) => throw new NotSupportedException();
        public string[] GetMultiStringValue(RegistryKey key, string valueName) => throw new NotSupportedException();
        public RegistryKey OpenBaseKey(RegistryHive hive) => throw new NotSupportedException();
        public void SetIntvalue(RegistryHive hive, string subkey, string valueName, int valueData) => throw new NotSupportedException();
        public void DeleteValue(RegistryHive hive, string subkey, string valueName) => throw new NotSupportedException();
        public void DeleteKey(RegistryHive hive, string subkey) => throw new NotSupportedException();
        public bool DoesValueMatch(RegistryHive hive, string subkey, string valueName, RegistryValueKind valueKind, object value) => throw new NotSupportedException();
    }

    /// <summary>
    /// An ITelemetryWriter that keeps every event it is handed.
    /// </summary>
    public class CapturingTelemetryWriter : ITelemetryWriter
    {
        /// <summary>
        /// Events are kept in the order WriteEvent received them.
        /// </summary>
        public List<(string EventData, TelemetryEventIds EventId)> Events { get; } = new List<(string, TelemetryEventIds)>();

        public void WriteEvent(string eventData, TelemetryEventIds telemetryEventId)
        {
            Events.Add((eventData, telemetryEventId));
        }
    }
}

using Microsoft.Win32;

namespace NationalInstruments.RemoteConfiguration
{
    /// <summary>
    /// Provides access to the local windows registry.
    /// Always operates in the Registry64 bit mode. 
    /// </summary>
    internal sealed class WindowsRegistry : IRegistry
    {
        /// <summary>
        /// The 64-bit view is used regardless of process bitness, so a 32-bit process reads the
        /// same keys as a 64-bit one.
        /// </summary>
        private const RegistryView DefaultRegistryView = RegistryView.Registry64;

        /// <summary>
        /// Write a value to the local hosts registry.
        /// </summary>
        public void WriteValue(RegistryHive hive, string subKey, string valueName, object value)
        {
            using (var baseKey = RegistryKey.OpenBaseKey(hive, DefaultRegistryView))
            {
                // The subkey must already exist. It is not created, and a null key makes SetValue
                // throw.
                using (var key = baseKey.OpenSubKey(subKey, true))
                {
                    key.SetValue(valueName, value);
                }
            }
        }

        /// <summary>
        /// Read a value from the local hosts registry.
        /// </summary>
        public object ReadValue(RegistryHive hive, string subKey, string valueName)
        {
            using (var baseKey = RegistryKey.OpenBaseKey(hive, DefaultRegistryView))
            {
                using (var key = baseKey.OpenSubKey(subKey))
                {
                    // Returns null when either the subkey or the value is missing.
                    return key?.GetValue(valueName);
                }
            }
        }
    }
}

using Microsoft.Win32;

namespace NationalInstruments.RemoteConfiguration
{
    /// <summary>
    /// Provides access and manipulation of registry keys and values for the current computer.
    /// </summary>
    public interface IRegistry
    {
        /// <summary>
        /// Reads the value of given subkey and value name in a local or remote registry
        /// </summary>
        /// <param name="hive">Local or remote CurrentUser or LocalMachine hive</param>
        /// <param name="subKey">Full path to key</param>
        /// <param name="valueName">Value within key</param>
        /// <returns>The retrieved value</returns>
        object ReadValue(RegistryHive hive, string subKey, string valueName);

        /// <summary>
        /// Writes a value within a given subkey to a local or remote registry
        /// </summary>
        /// <param name="hive">Local or remote CurrentUser or LocalMachine hive</param>
        /// <param name="subKey">Full path to key</param>
        /// <param name="valueName">Value within key</param>
        /// <param name="value">Value to write</param>
        void WriteValue(RegistryHive hive, string subKey, string valueName, object value);
    }
}

namespace NationalInstruments.RemoteConfiguration
{
    /// <summary>
    /// Command line parameters used when running system utility operations in a separate process.
    /// </summary>
    internal static class SystemUtilityConstants
    {
        /// <summary>
        /// Parameter requesting that a port be opened in the firewall.
        /// </summary>
        public const string OpenFirewallParameter = "-openfirewall";

        /// <summary>
        /// Parameter specifying the port number.
        /// </summary>
        public const string PortParameter = "-port";
    }
}

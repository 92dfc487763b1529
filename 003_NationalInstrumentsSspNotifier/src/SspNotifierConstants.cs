namespace NationalInstruments.SspNotifier
{
    /// <summary>
    /// Non-executable constants for SSP Notifier.
    /// </summary>
    internal static class SspNotifierConstants
    {
        /// <summary>
        /// A const, so its value is inlined at each use.
        /// </summary>
        public const string ApplicationName = "SSP Notifier";
    }
}

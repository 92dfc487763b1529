namespace NationalInstruments.RemoteConfiguration.Software
{
    /// <summary>
    /// Defines enumerations for specifying file access modes on the target.
    /// </summary>
    public enum FeedAccessibility
    {
        /// <summary>
        /// None of the feeds exist on the target.
        /// </summary>
        None,

        /// <summary>
        /// Some (but not all) of the feeds exist on the target.
        /// </summary>
        Some,

        /// <summary>
        /// All of the target's feed uris exist on the target.
        /// </summary>
        All,
    }
}

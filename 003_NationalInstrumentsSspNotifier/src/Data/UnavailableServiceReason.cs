namespace NationalInstruments.SspNotifier.Data
{
    /// <summary>
    /// Reasons for not being able to retrieve an Activation <see cref="Product"/>.
    /// </summary>
    public enum UnavailableServiceReason
    {
        /// <summary>
        /// First member, so it is the enum's default value 0.
        /// </summary>
        Unknown, // No specific issue

        /// <remarks>Possibly suspended, but can't differentiate.</remarks>
        Offline,

        /// <summary>
        /// Thrown when the routing lookup returns no services at all.
        /// </summary>
        FailedToReachRoutingService, // This indicates something else is seriously wrong.

        /// <summary>
        /// Used for token request failures other than DNS name resolution.
        /// </summary>
        FailedToReachAuthenticationService,

        /// <summary>
        /// Used for installed-product request failures other than 401 and DNS name resolution.
        /// </summary>
        FailedToReachEndService,

        FailedToAuthenticate // Initial authentication failure
    }
}

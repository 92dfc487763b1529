using System;
using System.Linq;

namespace NationalInstruments.RemoteConfiguration.Software
{
    /// <summary>
    /// Specifies one or more locations on the host where the target should look for feeds.
    /// </summary>
    [Flags]
    public enum FeedConnectionSources
    {
        /// <summary>
        /// None.
        /// </summary>
        None = 0,

        /// <summary>
        /// Look at the target's existing feed configuration.
        /// </summary>
        TargetConnection = 1,

        /// <summary>
        /// Look at the HTTP Proxy.
        /// </summary>
        HostProxy = 2,

        /// <summary>
        /// Look at the local repositry (using WebDav to make the local repository 
        /// feeds modifiable from the target).
        /// </summary>
        HostRepository = 4,
    }
}

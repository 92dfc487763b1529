using System;
using System.Diagnostics.CodeAnalysis;

namespace NationalInstruments.RemoteConfiguration.Software
{
    /// <summary>
    /// Restrictions for a port's availability.
    /// </summary>
    [Flags]
    [SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags", Justification = "Return type")]
    public enum PortRestrictions
    {
        /// <summary>
        /// No restrictions. This is a valid port.
        /// </summary>
        None = 0,

        /// <summary>
        /// The port is currently in use.
        /// </summary>
        InUse = 0x1,

        /// <summary>
        /// The port is blocked by the firewall for external network connections.
        /// </summary>
        Blocked = 0x2,

        /// <summary>
        /// The port is in use and blocked by the firewall.
        /// </summary>
        BlockedAndInUse = InUse | Blocked,
    }
}

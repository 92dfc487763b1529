/*
 * Declares managed views of the Windows Firewall COM automation interfaces and their enumerations,
 * so the program can read firewall state, walk and add rules, and ask whether a port is allowed.
 * None of the members has a managed body; the runtime's COM wrapper dispatches each call. Each
 * DispId ties a member to its automation member, so the numbers must stay as they are.
 * INetFwPolicy2 hands out the rule collection, INetFwRules accepts INetFwRule objects, and the
 * enumerations supply the values those members take and return. The TypeIdentifier attributes let
 * the runtime treat these declarations as equivalent to others with the same identity.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Microsoft.Restricted.NetFwTypeLib
{
    /// <summary>
    /// One firewall rule. ComImport gives it no managed implementation, so instances come from COM.
    /// </summary>
    [ComImport]
    [TypeIdentifier]
    [Guid("AF230D27-BABA-4E42-ACED-F524F22CFCE2")]
    public interface INetFwRule
    {
        /// <summary>
        /// The rule's display name, marshalled as a BSTR in both directions.
        /// </summary>
        [DispId(1)]
        string Name
        {
            // InternalCall with MethodCodeType.Runtime means the runtime's COM wrapper performs
            // the call instead of managed code. Every accessor below follows the same pattern.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(1)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The program path the rule applies to, passed as a BSTR.
        /// </summary>
        [DispId(3)]
        string ApplicationName
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(3)]
            get;
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// The IP protocol as a plain int. The NET_FW_IP_PROTOCOL_ values (6 for TCP, 17 for UDP,
        /// 256 for any) fit here after a cast.
        /// </summary>
        [DispId(5)]
        int Protocol
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(5)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(5)]
            [param: In]
            set;
        }

        /// <summary>
        /// Held as a string rather than a number, so a single value can carry more than one port.
        /// </summary>
        [DispId(6)]
        string LocalPorts
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }

        /// <summary>
        /// Whether the rule matches inbound or outbound traffic. The NET_FW_RULE_DIRECTION_ values
        /// start at 1, not 0.
        /// </summary>
        [DispId(11)]
        NET_FW_RULE_DIRECTION_ Direction
        {
            [DispId(11)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(11)]
            [param: In]
            set;
        }

        /// <summary>
        /// Automation booleans cross as VARIANT_BOOL and are marshalled to bool.
        /// </summary>
        [DispId(14)]
        bool Enabled
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(14)]
            get;
            [DispId(14)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        /// <summary>
        /// A bit mask of NET_FW_PROFILE_TYPE2_ flags held as an int. For example, 1 | 2 = 3 selects
        /// the domain and private profiles.
        /// </summary>
        [DispId(16)]
        int Profiles
        {
            [DispId(16)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(16)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        /// <summary>
        /// Block or allow, taken from NET_FW_ACTION_, where block is 0 and allow is 1.
        /// </summary>
        [DispId(18)]
        NET_FW_ACTION_ Action
        {
            [DispId(18)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [DispId(18)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [param: In]
            set;
        }
    }

    /// <summary>
    /// Deriving from IEnumerable lets foreach walk the existing rules through the COM enumerator.
    /// </summary>
    [ComImport]
    [TypeIdentifier]
    [Guid("9C4C6277-5027-441E-AFAE-CA1F542DA009")]
    public interface INetFwRules : System.Collections.IEnumerable
    {
        /// <summary>
        /// The rule is passed across as a COM interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(2)]
        void Add([In] [MarshalAs(UnmanagedType.Interface)] INetFwRule rule);
    }

    /// <summary>
    /// Gives per-profile on/off state and the rule collection of the current firewall policy.
    /// </summary>
    [ComImport]
    [TypeIdentifier]
    [Guid("98325047-C671-4174-8D81-DEFCD3F03186")]
    public interface INetFwPolicy2
    {
        /// <summary>
        /// Appears in C# as an indexer keyed by profile, for example
        /// policy[NET_FW_PROFILE2_PRIVATE]. IndexerName keeps the underlying property named
        /// FirewallEnabled.
        /// </summary>
        [IndexerName("FirewallEnabled")]
        [DispId(2)]
        bool this[[In] NET_FW_PROFILE_TYPE2_ profileType]
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(2)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [DispId(2)]
            [param: In]
            set;
        }

        /// <summary>
        /// Only a getter is declared, so rules are changed through the returned collection, never
        /// by replacing it.
        /// </summary>
        [DispId(7)]
        INetFwRules Rules
        {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// A firewall manager interface that declares a single method, a port query.
    /// </summary>
    [ComImport]
    [TypeIdentifier]
    [Guid("F7898AF5-CAC4-4632-A2EC-DA06E5111AF2")]
    public interface INetFwMgr
    {
        /// <summary>
        /// UnmanagedType.Struct marshals both results as VARIANTs. They arrive boxed in object and
        /// must be cast before use.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(4)]
        void IsPortAllowed(
            [In] [MarshalAs(UnmanagedType.BStr)] string imageFileName,
            [In] NET_FW_IP_VERSION_ IpVersion,
            [In] int portNumber,
            [In] [MarshalAs(UnmanagedType.BStr)] string localAddress,
            [In] NET_FW_IP_PROTOCOL_ ipProtocol,
            [MarshalAs(UnmanagedType.Struct)] out object allowed,
            [MarshalAs(UnmanagedType.Struct)] out object restricted);
    }

    /// <summary>
    /// The values follow declaration order: block 0, allow 1, max 2. MAX marks the end of the range
    /// and is not an action.
    /// </summary>
    [TypeIdentifier("58FBCF7C-E7A9-467C-80B3-FC65E8FCCA08", "Microsoft.Restricted.NetFwTypeLib.NET_FW_ACTION_")]
    public enum NET_FW_ACTION_
    {
        NET_FW_ACTION_BLOCK,
        NET_FW_ACTION_ALLOW,
        NET_FW_ACTION_MAX
    }

    [TypeIdentifier("58FBCF7C-E7A9-467C-80B3-FC65E8FCCA08", "Microsoft.Restricted.NetFwTypeLib.NET_FW_PROFILE_TYPE2_")]
    public enum NET_FW_PROFILE_TYPE2_
    {
        /// <summary>
        /// Each profile is a single bit, so profiles combine with |. ALL is int.MaxValue, which
        /// sets every bit except the sign bit and so covers every profile flag.
        /// </summary>
        NET_FW_PROFILE2_DOMAIN = 1,
        NET_FW_PROFILE2_PRIVATE = 2,
        NET_FW_PROFILE2_PUBLIC = 4,
        NET_FW_PROFILE2_ALL = int.MaxValue
    }

    [TypeIdentifier("58FBCF7C-E7A9-467C-80B3-FC65E8FCCA08", "Microsoft.Restricted.NetFwTypeLib.NET_FW_IP_VERSION_")]
    public enum NET_FW_IP_VERSION_
    {
        /// <summary>
        /// The values follow declaration order: V4 0, V6 1, ANY 2, MAX 3.
        /// </summary>
        NET_FW_IP_VERSION_V4,
        NET_FW_IP_VERSION_V6,
        NET_FW_IP_VERSION_ANY,
        NET_FW_IP_VERSION_MAX
    }

    [TypeIdentifier("58FBCF7C-E7A9-467C-80B3-FC65E8FCCA08", "Microsoft.Restricted.NetFwTypeLib.NET_FW_IP_PROTOCOL_")]
    public enum NET_FW_IP_PROTOCOL_
    {
        /// <summary>
        /// TCP and UDP carry their IP protocol numbers. ANY is 256, just above the 0–255 range a
        /// protocol number can take, so it cannot match a real protocol.
        /// </summary>
        NET_FW_IP_PROTOCOL_TCP = 6,
        NET_FW_IP_PROTOCOL_UDP = 17,
        NET_FW_IP_PROTOCOL_ANY = 256
    }

    [TypeIdentifier("58FBCF7C-E7A9-467C-80B3-FC65E8FCCA08", "Microsoft.Restricted.NetFwTypeLib.NET_FW_RULE_DIRECTION_")]
    public enum NET_FW_RULE_DIRECTION_
    {
        /// <summary>
        /// The directions start at 1, making OUT 2 and MAX 3. Zero is not a defined direction.
        /// </summary>
        NET_FW_RULE_DIR_IN = 1,
        NET_FW_RULE_DIR_OUT,
        NET_FW_RULE_DIR_MAX
    }
}

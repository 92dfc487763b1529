// Stand-in for the firewall's automation objects (policy, rule, manager) behind the NetFwTypeLib
// interfaces, found by ProgId. The firewall is on for every profile until a profile is turned off;
// then an inbound port is allowed only by an enabled inbound allow rule for it. Rules and profile
// states persist in the file that the NETFW_STATE_FILE environment variable names (default:
// <temp>/netfw-state), so separate processes see the same firewall. Compiled into the program
// (NationalInstruments.csproj), because the interfaces it implements are the program's own
// embedded interop types.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Restricted.NetFwTypeLib;

namespace NetFirewall.StandIn
{
    internal static class FirewallState
    {
        private static string StatePath =>
            Environment.GetEnvironmentVariable("NETFW_STATE_FILE") ?? Path.Combine(Path.GetTempPath(), "netfw-state");

        /// <summary>Lines are "rule", then the rule's values, or "off" and a profile mask.</summary>
        public static List<string[]> Read() =>
            File.Exists(StatePath) ? File.ReadAllLines(StatePath).Where(l => l.Length > 0).Select(l => l.Split('\t')).ToList() : new List<string[]>();

        public static void Write(IEnumerable<string[]> lines) => File.WriteAllLines(StatePath, lines.Select(l => string.Join("\t", l)));

        public static IEnumerable<FirewallRule> Rules() => Read().Where(l => l[0] == "rule").Select(FirewallRule.FromRecord).ToList();

        public static int DisabledProfiles() => Read().Where(l => l[0] == "off").Select(l => int.Parse(l[1])).Aggregate(0, (a, b) => a | b);
    }

    [ComVisible(true)]
    [ProgId("HNetCfg.FWRule")]
    internal class FirewallRule : INetFwRule
    {
        public string Name { get; set; }
        public string ApplicationName { get; set; }
        public int Protocol { get; set; } = (int)NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_ANY;
        public string LocalPorts { get; set; } = "*";
        public NET_FW_RULE_DIRECTION_ Direction { get; set; } = NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN;
        public bool Enabled { get; set; }
        public int Profiles { get; set; } = (int)NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_ALL;
        public NET_FW_ACTION_ Action { get; set; } = NET_FW_ACTION_.NET_FW_ACTION_ALLOW;

        internal bool Allows(int port, NET_FW_IP_PROTOCOL_ protocol) =>
            Enabled && Action == NET_FW_ACTION_.NET_FW_ACTION_ALLOW && Direction == NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN
            && (Protocol == (int)NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_ANY || Protocol == (int)protocol)
            && (LocalPorts == "*" || LocalPorts.Split(',').Any(p => p.Trim() == port.ToString()));

        internal string[] ToRecord() =>
            new[] { "rule", Name, ApplicationName ?? "", Protocol.ToString(), LocalPorts, ((int)Direction).ToString(), Enabled.ToString(), Profiles.ToString(), ((int)Action).ToString() };

        internal static FirewallRule FromRecord(string[] r) => new FirewallRule
        {
            Name = r[1], ApplicationName = r[2], Protocol = int.Parse(r[3]), LocalPorts = r[4], Direction = (NET_FW_RULE_DIRECTION_)int.Parse(r[5]),
            Enabled = bool.Parse(r[6]), Profiles = int.Parse(r[7]), Action = (NET_FW_ACTION_)int.Parse(r[8])
        };
    }

    internal class FirewallRules : INetFwRules
    {
        public void Add(INetFwRule rule) =>
            FirewallState.Write(FirewallState.Read().Append(new FirewallRule
            {
                Name = rule.Name, ApplicationName = rule.ApplicationName, Protocol = rule.Protocol, LocalPorts = rule.LocalPorts,
                Direction = rule.Direction, Enabled = rule.Enabled, Profiles = rule.Profiles, Action = rule.Action
            }.ToRecord()));

        public IEnumerator GetEnumerator() => FirewallState.Rules().GetEnumerator();
    }

    [ComVisible(true)]
    [ProgId("HNetCfg.FwPolicy2")]
    internal class FirewallPolicy : INetFwPolicy2
    {
        public bool this[NET_FW_PROFILE_TYPE2_ profileType]
        {
            get => (FirewallState.DisabledProfiles() & (int)profileType) != (int)profileType;
            set => FirewallState.Write(FirewallState.Read().Where(l => l[0] != "off")
                .Append(new[] { "off", (value ? FirewallState.DisabledProfiles() & ~(int)profileType : FirewallState.DisabledProfiles() | (int)profileType).ToString() }));
        }

        public INetFwRules Rules => new FirewallRules();
    }

    [ComVisible(true)]
    [ProgId("HNetCfg.FwMgr")]
    internal class FirewallManager : INetFwMgr
    {
        /// <summary>
        /// A port is allowed while the firewall is off for every profile, or when an enabled
        /// inbound rule allows it; nothing is restricted.
        /// </summary>
        public void IsPortAllowed(string imageFileName, NET_FW_IP_VERSION_ IpVersion, int portNumber, string localAddress,
            NET_FW_IP_PROTOCOL_ ipProtocol, out object allowed, out object restricted)
        {
            var allProfiles = (int)(NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_DOMAIN | NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_PRIVATE | NET_FW_PROFILE_TYPE2_.NET_FW_PROFILE2_PUBLIC);
            allowed = (FirewallState.DisabledProfiles() & allProfiles) == allProfiles || FirewallState.Rules().Any(r => r.Allows(portNumber, ipProtocol));
            restricted = false;
        }
    }
}

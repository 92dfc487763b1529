/*
 * Turns the tool's command-line tokens into a validated set of options, and supplies the usage
 * text shown when they are rejected. Parse walks the tokens with one shared enumerator.
 * ProcessParam matches each switch, and a switch that takes a value pulls the next token through
 * ReadValue or ReadInteger, so that value is consumed and never read as a switch. After the last
 * token, Validate demands exactly one of the five mode switches plus the input that mode needs.
 * Any failure throws FeedHostException with InvalidCommandLineFormat. The internal constructor
 * runs the same check on options built in code.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using NationalInstruments.RemoteConfiguration.Software;

namespace NationalInstruments.RemoteConfiguration.FeedHosting
{
    internal class CommandLineArgs
    {
        public const string TestFeedsParameter = "-test";
        public const string ProxyFeedsParameter = "-proxy";
        public const string HostFeedsParameter = "-host";
        public const string StopServerParameter = "-stop";
        public const string UsernameParameter = "-user";
        public const string PasswordParameter = "-password";

        public const string DefaultUsername = "admin";
        public const string DefaultPassword = "";
        /// <summary>
        /// Marks a port the user did not give. Validate treats any value not above zero as missing
        /// for -openfirewall, and the hosting path leaves the model's port alone unless the value
        /// is above zero.
        /// </summary>
        public const int UnspecifiedPort = -1;

        /// <summary>
        /// Every flag defaults to off, so a call with no arguments selects zero modes and Validate
        /// throws. A caller must pass exactly one mode flag, plus either an address, or a positive
        /// port with openFirewall.
        /// </summary>
        internal CommandLineArgs(bool testFeeds = false, 
            bool proxyFeeds = false,
            bool hostFeeds = false,
            bool stopServer = false,
            bool openFirewall = false,
            string address = null,
            string userName = DefaultUsername,
            string password = DefaultPassword,
            int port = UnspecifiedPort)
        {
            TestFeeds = testFeeds;
            ProxyFeeds = proxyFeeds;
            HostFeeds = hostFeeds;
            StopServer = stopServer;
            OpenFirewall = openFirewall;
            Address = address;

            Username = userName;
            Password = password;
            Port = port;

            Validate();
        }

        /// <summary>
        /// Only Parse calls this. Parse fills the properties token by token and validates at the
        /// end; until then the property initializers supply the defaults.
        /// </summary>
        private CommandLineArgs()
        {
        }

        /// <summary>
        /// Stays UnspecifiedPort when no -port switch appears.
        /// </summary>
        public int Port { get; private set; } = UnspecifiedPort;

        public string Username { get; private set; } = DefaultUsername;

        public string Password { get; private set; } = DefaultPassword;

        public bool TestFeeds { get; private set; }

        public bool ProxyFeeds { get; private set; }

        public bool HostFeeds { get; private set; }

        public bool StopServer { get; private set; }

        public bool OpenFirewall { get; private set; }

        public string Address { get; private set; }

        /// <summary>
        /// Built from the same constants the parser matches, so renaming a switch changes both.
        /// Placeholders 0 to 32 map in order to the 33 arguments, so inserting a line means
        /// renumbering every later index. The {n,-16} form left-aligns each switch in 16 columns so
        /// the descriptions line up.
        /// </summary>
        public static string Usage
        {
            get
            {
                return string.Format(
                        "Usage:\r\n" +
                        "  {0} {1} <address> [{2} <username> {3} <password>]\r\n" +
                        "  {4} {5} <address> [{6} <port> {7} <username> {8} <password>]\r\n" +
                        "  {9} {10} <address> [{11} <port> {12} <username> {13} <password>]\r\n" +
                        "  {14} {15} <address> [{16} <username> {17} <password>]\r\n" +
                        "  {18} {19} {20} <port>\r\n" +
                        "\r\n" +
                        "    {21,-16}Queries the target at <address> for ways the target can access its feeds\r\n" +
                        "                    and returns a bitwise OR of the following:\r\n" +
                        "                        {22} - directly without assistance from the host.\r\n" +
                        "                        {23} - using the host as a proxy to the Internet.\r\n" +
                        "                        {24} - from feeds installed locally on the host.\r\n" +
                        "\r\n" +
                        "    {25,-16}Redirects feeds for the target at <address> to the current computer and starts\r\n" +
                        "                    the NI Web Server as a reverse proxy for the target's feeds.\r\n" +
                        "\r\n" +
                        "    {26,-16}Redirects feeds for the target at <address> to the current computer and starts\r\n" +
                        "                    the NI Web Server to host locally-installed feeds.\r\n" +
                        "\r\n" +
                        "    {27,-16}Stops the NI Web Server and restores any redirected feeds on the target at <address>.\r\n" +
                        "\r\n" +
                        "    {28,-16}Adds a rule to the firewall to allow the specified port.\r\n" +
                        "\r\n" +
                        "    {29,-16}The user name to use to connect to the target. The default is {30}.\r\n" +
                        "\r\n" +
                        "    {31,-16}The password to use to connect to the target. The default is blank.\r\n" +
                        "\r\n" +
                        "    {32,-16}The port for the NI Web Server to listen on. The default is 9100\r\n" +
                        "                    or the next highest available port.",
                        _processName, TestFeedsParameter, UsernameParameter, PasswordParameter,
                        _processName, ProxyFeedsParameter, "-port", UsernameParameter, PasswordParameter,
                        _processName, HostFeedsParameter, "-port", UsernameParameter, PasswordParameter,
                        _processName, StopServerParameter, UsernameParameter, PasswordParameter,
                        _processName, "-openfirewall", "-port", TestFeedsParameter,
                        FormatSource(FeedConnectionSources.TargetConnection),
                        FormatSource(FeedConnectionSources.HostProxy),
                        FormatSource(FeedConnectionSources.HostRepository), ProxyFeedsParameter, HostFeedsParameter,
                        StopServerParameter, "-openfirewall",
                        UsernameParameter, DefaultUsername, PasswordParameter, "-port");
            }
        }

        /// <summary>
        /// Example: the tokens "-proxy", "target1", "-port", "9200" give ProxyFeeds true, Address
        /// "target1", Port 9200 and Username "admin". "-openfirewall" alone leaves Port at -1 and
        /// fails validation. An empty sequence selects no mode and also throws.
        /// </summary>
        public static CommandLineArgs Parse(IEnumerable<string> args)
        {
            var commandLineArgs = new CommandLineArgs();
            // The using block disposes the enumerator even when ProcessParam throws partway
            // through.
            using (var enumerator = args.GetEnumerator())
            {
                while (enumerator.MoveNext())
                    ProcessParam(commandLineArgs, enumerator);
            }
            commandLineArgs.Validate();
            return commandLineArgs;
        }

        private static void ProcessParam(CommandLineArgs commandLineArgs, IEnumerator<string> enumerator)
        {
            // Only the switch is lower-cased, so "-TEST" matches while values keep their case.
            // ToLower uses the current culture. Any unknown token, including a stray value, lands
            // in default and throws.
            switch (enumerator.Current.ToLower())
            {
                // Each mode switch also takes the target address. Repeating a switch overwrites
                // the address: "-test a -test b" leaves Address "b" and still counts as one mode.
                case TestFeedsParameter:
                    commandLineArgs.TestFeeds = true;
                    commandLineArgs.Address = ReadValue(enumerator);
                    break;
                case ProxyFeedsParameter:
                    commandLineArgs.ProxyFeeds = true;
                    commandLineArgs.Address = ReadValue(enumerator);
                    break;
                case HostFeedsParameter:
                    commandLineArgs.HostFeeds = true;
                    commandLineArgs.Address = ReadValue(enumerator);
                    break;
                case StopServerParameter:
                    commandLineArgs.StopServer = true;
                    commandLineArgs.Address = ReadValue(enumerator);
                    break;
                // Takes no value. The rule's port comes from a separate -port switch.
                case "-openfirewall":
                    commandLineArgs.OpenFirewall = true;
                    break;
                // Username and password are accepted with any mode, and Validate does not check
                // them.
                case UsernameParameter:
                    commandLineArgs.Username = ReadValue(enumerator);
                    break;
                case PasswordParameter:
                    commandLineArgs.Password = ReadValue(enumerator);
                    break;
                // Any int is accepted here, including zero and negatives. Only -openfirewall later
                // insists on a value above zero.
                case "-port":
                    commandLineArgs.Port = ReadInteger(enumerator);
                    break;
                default:
                    throw new FeedHostException(FeedHostReturnCode.InvalidCommandLineFormat);
            }
        }

        /// <summary>
        /// Advancing the shared enumerator makes the caller's loop skip the value. The next token
        /// is taken whatever it is, so "-user -password" sets Username to "-password". A switch at
        /// the end with no value throws.
        /// </summary>
        private static string ReadValue(IEnumerator<string> enumerator)
        {
            if (enumerator.MoveNext()) return enumerator.Current;
            throw new FeedHostException(FeedHostReturnCode.InvalidCommandLineFormat);
        }

        /// <summary>
        /// A missing value and text that int.TryParse rejects, such as "abc" or a number beyond int
        /// range, both end in InvalidCommandLineFormat.
        /// </summary>
        private static int ReadInteger(IEnumerator<string> enumerator)
        {
            int value;
            if (int.TryParse(ReadValue(enumerator), out value))
                return value;
            throw new FeedHostException(FeedHostReturnCode.InvalidCommandLineFormat);
        }

        /// <summary>
        /// Renders a flag as its numeric value, a colon, and its name padded to 16 columns, to
        /// match the layout of the help text.
        /// </summary>
        private static string FormatSource(FeedConnectionSources source)
        {
            return $"{(int)source}: {source,-16}";
        }

        private void Validate()
        {
            if (!CheckIsValid()) throw new FeedHostException(FeedHostReturnCode.InvalidCommandLineFormat);
        }

        /// <summary>
        /// Exactly one mode must be chosen. -openfirewall then needs Port above zero and ignores
        /// Address; every other mode needs a non-empty Address.
        /// </summary>
        private bool CheckIsValid()
        {
            if (!IsSingleOptionSelected(TestFeeds, ProxyFeeds, HostFeeds, StopServer, OpenFirewall)) 
                return false;
            return OpenFirewall ? Port > 0 : !string.IsNullOrEmpty(Address);
        }

        /// <summary>
        /// Counts the true values. Zero fails, and so do two or more: "-test a -stop a" gives a
        /// count of 2.
        /// </summary>
        private static bool IsSingleOptionSelected(params bool[] options)
        {
            return options.Count(x => x) == 1;
        }

        /// <summary>
        /// ProcessName carries no extension, so ".exe" is appended for the usage lines. The value
        /// is read once, when the type is first used.
        /// </summary>
        private static readonly string _processName = Process.GetCurrentProcess().ProcessName + ".exe";
    }
}

/*
 * Runs the feed hosting tool: it parses the command line, performs the one requested action, and
 * turns the outcome into a process exit code. RunAsync wraps everything, mapping FeedHostException
 * to its return code, SystemConfigurationException to its HResult and anything else to -1. The
 * firewall option runs without contacting a target. Every other option builds a runner around the
 * target's software model and dispatches on the chosen mode. The runner owns that model and
 * disposes it when it is disposed.
 */
using System;
using System.Threading.Tasks;
using NationalInstruments.Restricted.RemoteConfiguration;
using NationalInstruments.RemoteConfiguration.Software;
using NationalInstruments.SystemConfiguration;

namespace NationalInstruments.RemoteConfiguration.FeedHosting
{
    /// <summary>
    /// <para>Provides the option to host feeds locally on the system.</para>
    /// </summary>
    public class FeedHostRunner : Disposable
    {
        /// <summary>
        /// Owned by this runner and disposed with it, even when the caller passed it in.
        /// </summary>
        private readonly SoftwareManagementModel _model;

        /// <summary>
        /// Creates a new instance of <see cref="FeedHostRunner"/> using the specified software management model.
        /// </summary>
        /// <param name="model">The software management model of the target.</param>
        public FeedHostRunner(SoftwareManagementModel model)
        {
            // Reached through RunAsync, this exception falls to the generic catch and gives exit
            // code -1.
            if (model == null) throw new ArgumentNullException("model");
            _model = model;
        }

        /// <summary>
        /// Creates a new instance of <see cref="FeedHostRunner"/> for the system at the specified address.
        /// </summary>
        /// <param name="systemAddress">The address of the target.</param>
        /// <param name="username">The user name used to connect to the target.</param>
        /// <param name="password">The password used to connect to the target.</param>
        public FeedHostRunner(string systemAddress, string username, string password)
            : this(SoftwareManagementModel.ForSystemAtAddress(systemAddress, username, password))
        {
        }


        /// <summary>
        /// Read from the model on every access, never cached, so it always reflects what the model
        /// currently holds.
        /// </summary>
        private OfflineFeedModel OfflineFeedModel => _model.OfflineFeedModel;


        /// <summary>
        /// Runs the command given on the command line and returns its exit code.
        /// </summary>
        public static async Task<int> RunAsync(string[] args)
        {
            try
            {
                // Awaiting inside the try means a fault in the asynchronous work is caught here
                // instead of escaping in the returned task.
                return await RunCoreAsync(args);
            }
            catch (FeedHostException e)
            {
                // A parse failure prints the usage text to standard output instead of an error
                // message. The exit code is still the enum value.
                if (e.ReturnCode == FeedHostReturnCode.InvalidCommandLineFormat)
                {
                    Console.WriteLine(CommandLineArgs.Usage);
                }
                else
                {
                    Console.Error.WriteLine(GetFeedHostErrorMessage(e));
                }
                return (int)e.ReturnCode;
            }
            catch (SystemConfigurationException e)
            {
                Console.Error.WriteLine(e.Message);
                // The exception's HResult becomes the exit code as it is.
                return e.HResult;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.ToString());
                return -1;
            }
        }

        private static async Task<int> RunCoreAsync(string[] rawArgs)
        {
            // Bad input throws here, before anything else is created, so RunAsync prints usage
            // without contacting any target.
            var args = CommandLineArgs.Parse(rawArgs);
            if (args.OpenFirewall)
            {
                // This path never builds a model or connects to a target. Validate has already
                // ensured Port is above zero.
                using (var host = new FeedHost())
                {
                    host.AllowPortInFirewallAsAdmin(args.Port, false);
                    return 0;
                }
            }
            else
            {
                // Creating the runner connects with the parsed address and credentials. The using
                // block disposes the runner, and with it the model, when the command ends or
                // throws.
                using (var feedHostRunner = new FeedHostRunner(args.Address, args.Username, args.Password))
                {
                    // The await holds off disposal until the command finishes. Returning the task
                    // without awaiting would dispose the model while it was still in use.
                    return await feedHostRunner.RunCommandAsync(args);
                }
            }
        }

        /// <summary>
        /// The flags are checked in a fixed order, but Parse leaves exactly one set. The final
        /// throw is reached only for arguments whose mode is OpenFirewall, which RunCoreAsync
        /// handles before creating a runner.
        /// </summary>
        internal Task<int> RunCommandAsync(CommandLineArgs args)
        {
            if(args.TestFeeds)
            {
                return TestFeedAccessibilityAsync();
            }
            if (args.ProxyFeeds)
            {
                return ProxyTargetFeedsAsync(args.Port);
            }
            if (args.HostFeeds)
            {
                return HostLocalFeedsAsync(args.Port);
            }
            if (args.StopServer)
            {
                return StopServerAsync();
            }
            throw new InvalidOperationException("Invalid option selected.");
        }

        private async Task<int> TestFeedAccessibilityAsync()
        {
            Console.WriteLine("Testing feed accessibility...");
            var sources = await GetPossibleFeedConnectionSourcesAsync();
            Console.WriteLine("Possible sources: {0}", sources);
            // The flag set itself becomes the exit code, so a caller can test its bits as listed
            // in the usage text.
            return (int)sources;
        }

        private async Task<int> ProxyTargetFeedsAsync(int port)
        {
            Console.WriteLine("Testing feed accessibility...");
            // Throws FeedOperationNotSupported when the target cannot use the host as a proxy,
            // before any server starts or any feed is redirected.
            await VerifyConnectionSourceSupportedAsync(FeedConnectionSources.HostProxy);
            Console.WriteLine("Starting NI Web Server as proxy and redirecting target feeds...");
            return await StartHostingFeedsAsync(port, false);
        }

        private async Task<int> HostLocalFeedsAsync(int port)
        {
            Console.WriteLine("Testing feed accessibility...");
            // Makes the same check for locally installed feeds. Only the flag tested and the
            // repository argument differ from the proxy path.
            await VerifyConnectionSourceSupportedAsync(FeedConnectionSources.HostRepository);
            Console.WriteLine("Starting NI Web Server to host local feeds and redirecting target feeds...");
            return await StartHostingFeedsAsync(port, true);
        }

        /// <summary>
        /// The test command and both verification steps go through this method, so each of them
        /// initializes the two models before reading sources.
        /// </summary>
        private async Task<FeedConnectionSources> GetPossibleFeedConnectionSourcesAsync()
        {
            // Wait for the target model to be available so that it can determine which is the valid connection source.
            await _model.InitializeAsync();
            await OfflineFeedModel.InitializeAsync();
            return OfflineFeedModel.PossibleFeedConnectionSources;
        }

        private async Task VerifyConnectionSourceSupportedAsync(FeedConnectionSources requiredSource)
        {
            var sources = await GetPossibleFeedConnectionSourcesAsync();
            // HasFlag requires every bit of requiredSource. For example, when sources is HostProxy
            // alone, a HostRepository check throws.
            if (!sources.HasFlag(requiredSource))
                throw new FeedHostException(FeedHostReturnCode.FeedOperationNotSupported);
        }

        private async Task<int> StartHostingFeedsAsync(int port, bool useLocalRepository)
        {
            // Only a port above zero overrides the model's port; -1 keeps the port the model
            // already has.
            if (port > 0) OfflineFeedModel.Port = port;
            // A false result becomes NotAllFeedsAccessible, which is also the exit code.
            if (!await OfflineFeedModel.StartHostingFeedsAsync(useLocalRepository, false))
                throw new FeedHostException(FeedHostReturnCode.NotAllFeedsAccessible);
            // The port is read back after the start, so this prints the model's port rather than
            // the argument, including when no port was given.
            Console.WriteLine($"NI Web Server started on port {OfflineFeedModel.Port}.");
            return 0;
        }

        private async Task<int> StopServerAsync()
        {
            // Uses the synchronous InitializeForExistingServerInstance, not the InitializeAsync
            // calls that the other commands await.
            OfflineFeedModel.InitializeForExistingServerInstance();
            // If nothing is being hosted this throws WebServerNotRunning, which RunAsync prints as
            // an error and returns as the exit code.
            if (!OfflineFeedModel.IsHostingFeeds) throw new FeedHostException(FeedHostReturnCode.WebServerNotRunning);
            Console.WriteLine("Stopping the NI Web Server and restoring feeds on the target...");
            await OfflineFeedModel.StopHostingFeedsAsync();
            Console.WriteLine("NI Web Server stopped.");
            return 0;
        }

        private static string GetFeedHostErrorMessage(FeedHostException exception)
        {
            // InvalidCommandLineFormat never arrives here, because RunAsync prints usage for it
            // instead. Any code not listed falls to the generic start-up message.
            switch (exception.ReturnCode)
            {
                case FeedHostReturnCode.WebServerNotRunning:
                    return "The web server could not be stopped because it was not running.";
                case FeedHostReturnCode.WebServerAlreadyRunning:
                    return "The web server cannot be started because it is already running.";
                case FeedHostReturnCode.InvalidFeedUriFormat:
                    return "The web server cannot be started because at least one feed has an unrecognized format.";
                case FeedHostReturnCode.PortInUse:
                    return "The selected port is unavailable. Select another port.";
                case FeedHostReturnCode.PortBlocked:
                    return "The web server cannot be started because the port is not allowed in the firewall.";
                case FeedHostReturnCode.RequiresAdministrator:
                    return "The web server cannot be started because admin privileges are needed to open the firewall.";
                case FeedHostReturnCode.UnableToAllowPortInFirewall:
                    return "Failed to allow the specified port in the firewall.";
                case FeedHostReturnCode.UnableToFindUnusedPort:
                    return "The web server was unable to find an acceptable port to use.";
                case FeedHostReturnCode.NotAllFeedsAccessible:
                    return "Not all target feeds were accessible after starting the NI Web Server. Stopped the server.";
                case FeedHostReturnCode.FeedOperationNotSupported:
                    return "The requested option is unavailable from this computer for the target's feeds.";
                default:
                    return "Encountered a problem that is preventing the web server from starting.";
            }
        }

        /// <summary>
        /// Release the managed resources.
        /// </summary>
        protected override void DisposeManagedResources()
        {
            // Runs only on an explicit Dispose, and only once, because the Disposable base class
            // gates DisposeManagedResources behind its dispose status. The model is released
            // before the base cleanup.
            _model.Dispose();
            base.DisposeManagedResources();
        }
    }
}

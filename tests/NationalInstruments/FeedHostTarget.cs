using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using NationalInstruments.RemoteConfiguration.FeedHosting;

namespace Tests.NationalInstruments
{
    /// <summary>
    /// A stand-in target in a fresh targets root, reached through the loopback SSH account and the
    /// origin feed server that 004_NationalInstruments/setup.sh lays out, plus a fresh firewall.
    /// </summary>
    public sealed class FeedHostTarget : IDisposable
    {
        public const string Address = "rio-test";
        public const string User = "feedtarget";
        public const string Password = "feedtarget-pw";
        public const string OriginFeed = "http://127.0.0.1:8090/main";
        public const string DeadFeed = "http://127.0.0.1:9/other";
        public const string DeadRepositoryFeed = "http://127.0.0.1:9/x.ni.com/extra";

        /// <summary>
        /// Each instance gets its own GUID-named root, so tests never share files.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "feedhost-tests-" + Guid.NewGuid().ToString("N"));

        public FeedHostTarget(params string[] feedLines)
        {
            var folder = Path.Combine(Root, Address);
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "system"),
                $"User={User}\nPassword={Password}\nHostname={Address}\nIpAddress=127.0.0.1\nSystemImageId=base\nSystemImageVersion=20.5.0.49153\n");
            File.WriteAllText(Path.Combine(folder, "software"), "labview-2020\t20.5.0\tProgramming environment\n");
            // The feed lines are written in the order given. With no lines the feeds file is
            // empty.
            File.WriteAllLines(FeedsPath, feedLines);
            // These variables are process-wide, which is why the test classes share one collection
            // and do not run side by side.
            Environment.SetEnvironmentVariable("SYSCFG_TARGETS_ROOT", Root);
            Environment.SetEnvironmentVariable("NETFW_STATE_FILE", Path.Combine(Root, "firewall"));
        }

        public string FeedsPath => Path.Combine(Root, Address, "feeds");

        public string Feeds => File.ReadAllText(FeedsPath);

        public static string Feed(string name, string uri, bool enabled = true) => $"{name}\t{uri}\t{enabled}\tTrue";

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            // Port 0 lets the system pick a port. The listener is stopped before returning, so the
            // caller can bind that port itself.
            listener.Stop();
            return port;
        }

        /// <summary>Runs the program's command line and returns its exit code and what it printed.</summary>
        public static async Task<(int Code, string Out, string Error)> RunAsync(params string[] args)
        {
            var output = new StringWriter();
            var error = new StringWriter();
            // Console is process-wide. The old writers are put back in finally, even when the run
            // throws.
            var (oldOut, oldError) = (Console.Out, Console.Error);
            Console.SetOut(output);
            Console.SetError(error);
            try
            {
                var code = await FeedHostRunner.RunAsync(args);
                return (code, output.ToString(), error.ToString());
            }
            finally
            {
                Console.SetOut(oldOut);
                Console.SetError(oldError);
            }
        }

        public static Task<(int Code, string Out, string Error)> RunOnTargetAsync(string action, params string[] more)
        {
            // RunOnTargetAsync("-stop") gives "-stop rio-test -user feedtarget -password
            // feedtarget-pw", followed by any more arguments.
            var args = new[] { action, Address, "-user", User, "-password", Password };
            var all = new string[args.Length + more.Length];
            args.CopyTo(all, 0);
            more.CopyTo(all, args.Length);
            return RunAsync(all);
        }

        public void Dispose()
        {
            try
            {
                // An IOException during cleanup is ignored so it cannot fail the test. Other
                // exceptions still propagate.
                Directory.Delete(Root, true);
            }
            catch (IOException)
            {
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using NationalInstruments.Core;
using NationalInstruments.SspNotifier;
using Xunit;

namespace Tests.SspNotifier
{
    [CollectionDefinition("SspNotifier", DisableParallelization = true)]
    public sealed class SspNotifierCollection
    {
    }

    /// <summary>
    /// In-process tests run in test mode with preferences in memory, read from an empty config folder.
    /// The program's own runs get a fresh HOME (file-backed registry, preferences, tasks) and a fresh
    /// machine registry each.
    /// </summary>
    internal static class SspNotifierTestSupport
    {
        static SspNotifierTestSupport()
        {
            GlobalTestingState.IsInTestCode = true;
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", NewDirectory());
            PreferencesHelper.InMemoryOnly = true;
        }

        public static void InitializePreferences() => PreferencesHelper.Initialize(SspNotifierConstants.ApplicationName);

        public static string NewDirectory()
        {
            var directory = Path.Combine(Path.GetTempPath(), "SspNotifierTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(directory);
            return directory;
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// The program beside the test assembly (not the shadow copy the test runner may load).
        /// </summary>
        public static string ProgramPath => new Uri(typeof(SspNotifierConstants).Assembly.CodeBase).LocalPath;

        public static string PreferencesFile(string home) => Path.Combine(home, ".config", SspNotifierConstants.ApplicationName, "Preferences.txt");

        /// <summary>
        /// Starts the program as a user would, with HOME set to home, and ends it if it still runs
        /// after the wait. Gives whether it ended by itself and the lines it wrote to standard error.
        /// </summary>
        public static (bool Exited, List<string> Errors) RunProgram(string home, TimeSpan wait, params string[] arguments)
        {
            var startInfo = new ProcessStartInfo("mono", "\"" + ProgramPath + "\" " + string.Join(" ", arguments))
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true,
            };
            startInfo.EnvironmentVariables["HOME"] = home;
            startInfo.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(home, "machine-registry");
            startInfo.EnvironmentVariables.Remove("XDG_CONFIG_HOME");
            startInfo.EnvironmentVariables.Remove("XDG_DATA_HOME");
            var errors = new List<string>();
            using (var process = new Process { StartInfo = startInfo })
            {
                process.ErrorDataReceived += (sender, e) =>
                {
                    lock (errors)
                    {
                        if (e.Data != null)
                        {
                            errors.Add(e.Data);
                        }
                    }
                };
                process.Start();
                process.BeginErrorReadLine();
                process.StandardOutput.ReadToEndAsync();
                var exited = process.WaitForExit((int)wait.TotalMilliseconds);
                if (!exited)
                {
                    process.Kill();
                }
                process.WaitForExit();
                lock (errors)
                {
                    return (exited, new List<string>(errors));
                }
            }
        }
    }
}

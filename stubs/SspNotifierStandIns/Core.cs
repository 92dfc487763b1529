// Stand-in for the NationalInstruments.Core library: command-line arguments, file-backed
// preferences, the testing flag, usage events, exception policy, HTTP requests, argument checks and
// resource streams, with only the members part 003 calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Resources;

namespace NationalInstruments.Core
{
    /// <summary>
    /// Arguments of the form "-Name value" or "-Name" (a flag, whose value is null); names are
    /// case-insensitive. A token starting with '-' is a name, so a value never starts with one.
    /// </summary>
    public sealed class CommandLineArguments
    {
        private readonly Dictionary<string, string> _arguments = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public CommandLineArguments(params string[] arguments)
        {
            for (int i = 0; i < arguments.Length; i++)
            {
                if (IsName(arguments[i]))
                {
                    var name = arguments[i].Substring(1);
                    _arguments[name] = i + 1 < arguments.Length && !IsName(arguments[i + 1]) ? arguments[++i] : null;
                }
            }
        }

        public static CommandLineArguments FromCommandLine => new CommandLineArguments(Environment.GetCommandLineArgs().Skip(1).ToArray());

        public bool TryGetArgument(string name, out string value) => _arguments.TryGetValue(name, out value);

        private static bool IsName(string token) => token.Length > 1 && token[0] == '-';
    }

    /// <summary>
    /// Preferences kept as "name=value" lines in $HOME/.config/&lt;application&gt;/Preferences.txt
    /// (the ApplicationData folder). With InMemoryOnly the file is read but never written.
    /// </summary>
    public sealed class PreferencesHelper
    {
        private readonly Dictionary<string, string> _values = new Dictionary<string, string>(StringComparer.Ordinal);
        private readonly string _path;

        private PreferencesHelper(string path)
        {
            _path = path;
            if (File.Exists(path))
            {
                foreach (var line in File.ReadAllLines(path))
                {
                    int separator = line.IndexOf('=');
                    if (separator > 0)
                    {
                        _values[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Trim();
                    }
                }
            }
        }

        public static bool InMemoryOnly { get; set; }

        public static PreferencesHelper Instance { get; private set; }

        public static string GetPreferencesPath(string applicationName) =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), applicationName, "Preferences.txt");

        public static void Initialize(string applicationName)
        {
            Instance = new PreferencesHelper(GetPreferencesPath(applicationName));
        }

        public T GetPreference<T>(string name, T defaultValue)
        {
            if (!_values.TryGetValue(name, out var text))
            {
                return defaultValue;
            }
            return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(text);
        }

        public void SetPreference(string name, object value)
        {
            _values[name] = Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public void Save()
        {
            if (InMemoryOnly)
            {
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(_path));
            File.WriteAllLines(_path, _values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    public static class GlobalTestingState
    {
        /// <summary>
        /// Set by test code: no dialogs, no browser, no waiting between notification checks.
        /// </summary>
        public static bool IsInTestCode { get; set; }
    }

    /// <summary>
    /// Usage events go to standard error as one line each and to the UsageLogged event.
    /// </summary>
    public sealed class CoreEventSource
    {
        public static CoreEventSource Log { get; } = new CoreEventSource();

        public event Action<string, IDictionary<string, object>> UsageLogged;

        public void LogUsage(string key, IDictionary<string, object> data, string uniqueIdentifier)
        {
            var values = string.Join(", ", data.Select(pair => pair.Key + "=" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture)));
            Console.Error.WriteLine("usage {0}: {1}", key, values);
            UsageLogged?.Invoke(key, data);
        }
    }

    public static class ExceptionHelper
    {
        /// <summary>
        /// Every exception but those that leave the process in an unknown state.
        /// </summary>
        public static bool ShouldExceptionBeCaught(Exception exception) =>
            !(exception is OutOfMemoryException || exception is StackOverflowException
              || exception is ThreadAbortException || exception is AccessViolationException);
    }

    public enum ProxyAuthenticationModes
    {
        None,
        Silent,
    }

    public sealed class ProxyAuthenticationOptions
    {
        public ProxyAuthenticationModes Mode { get; set; }
    }

    public static class HttpProxyHelper
    {
        /// <summary>
        /// Sends the request that initializeRequest prepares and returns its response; a
        /// WebException (an HTTP error status among them) reaches the caller.
        /// </summary>
        public static WebResponse GetWebResponse(Uri uri, Action<HttpWebRequest> initializeRequest, ProxyAuthenticationOptions proxyAuthenticationOptions)
        {
            var request = (HttpWebRequest)WebRequest.Create(uri);
            if (proxyAuthenticationOptions?.Mode == ProxyAuthenticationModes.Silent && request.Proxy != null)
            {
                request.Proxy.Credentials = CredentialCache.DefaultCredentials;
            }
            initializeRequest(request);
            return request.GetResponse();
        }
    }

    public static class Verifier
    {
        public static void VerifyArgumentIsNotNull(object argument, string argumentName)
        {
            if (argument == null)
            {
                throw new ArgumentNullException(argumentName);
            }
        }
    }

    public static class ResourceHelpers
    {
        /// <summary>
        /// Reads the resource embedded under the given path in the assembly that holds type.
        /// </summary>
        public static StreamResourceInfo GetResourceStream(Type type, string path)
        {
            var stream = type.Assembly.GetManifestResourceStream(path)
                         ?? throw new IOException("No resource " + path + " in " + type.Assembly.GetName().Name);
            return new StreamResourceInfo(stream, null);
        }
    }
}

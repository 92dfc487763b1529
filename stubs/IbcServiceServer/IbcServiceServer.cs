// Stand-in for the web services part 003 asks (service locator, OAuth token service, installed-product
// service). It listens on 127.0.0.1 only and answers installed-product requests from a product data
// file of lines "serial seatType serviceEndDate" (e.g. "serial-default-0-0 SS 2027-01-12"), read
// anew for each request.
//   mono IbcServiceServer.exe <port> <product data file> [ibc_svc version, default 1]
// The locator is http://127.0.0.1:<port>/locator; the RoutingEndpoint preference points at it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace IbcServiceServer
{
    public sealed class IbcServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly HashSet<string> _issuedTokens = new HashSet<string>();
        private readonly JavaScriptSerializer _serializer = new JavaScriptSerializer();
        private readonly string _baseAddress;
        private readonly string _productDataFile;
        private readonly int _ibcServiceVersion;

        public IbcServer(int port, string productDataFile, int ibcServiceVersion = 1)
        {
            _baseAddress = "http://127.0.0.1:" + port + "/";
            _productDataFile = productDataFile;
            _ibcServiceVersion = ibcServiceVersion;
            _listener.Prefixes.Add(_baseAddress);
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public string LocatorAddress => _baseAddress + "locator";

        public static void Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: IbcServiceServer.exe <port> <product data file> [ibc_svc version]");
                Environment.Exit(2);
            }
            var server = new IbcServer(int.Parse(args[0]), args[1], args.Length > 2 ? int.Parse(args[2]) : 1);
            Console.WriteLine("locator: " + server.LocatorAddress);
            Thread.Sleep(Timeout.Infinite);
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception) when (!_listener.IsListening)
                {
                    return;
                }
                try
                {
                    Answer(context.Request, context.Response);
                }
                catch (Exception exception)
                {
                    Console.Error.WriteLine(exception);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        private void Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            var path = request.Url.AbsolutePath;
            Console.WriteLine(request.HttpMethod + " " + path);
            if (string.IsNullOrEmpty(request.Headers["X-NI-API-Key"]))
            {
                response.StatusCode = 401;
            }
            else if (path == "/locator" && request.HttpMethod == "GET")
            {
                Write(response, new[]
                {
                    new Dictionary<string, object> { { "ServiceId", "oauth2_svc" }, { "Version", 1 }, { "EndpointBase", _baseAddress + "oauth" } },
                    new Dictionary<string, object> { { "ServiceId", "ibc_svc" }, { "Version", _ibcServiceVersion }, { "EndpointBase", _baseAddress + "ibc" } },
                });
            }
            else if (path == "/oauth/token" && request.HttpMethod == "POST")
            {
                AnswerToken(request, response);
            }
            else if (path.StartsWith("/ibc/installed-product/", StringComparison.Ordinal) && request.HttpMethod == "GET")
            {
                AnswerInstalledProduct(request, response, Uri.UnescapeDataString(path.Substring("/ibc/installed-product/".Length)));
            }
            else
            {
                response.StatusCode = 404;
            }
        }

        private void AnswerToken(HttpListenerRequest request, HttpListenerResponse response)
        {
            string body;
            using (var reader = new StreamReader(request.InputStream))
            {
                body = reader.ReadToEnd();
            }
            var authorization = request.Headers["Authorization"] ?? string.Empty;
            if (!authorization.StartsWith("Basic ", StringComparison.Ordinal)
                || !Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6))).Contains(":")
                || !body.Split('&').Contains("grant_type=client_credentials"))
            {
                response.StatusCode = 401;
                return;
            }
            var token = Guid.NewGuid().ToString("N");
            lock (_issuedTokens)
            {
                _issuedTokens.Add(token);
            }
            Write(response, new Dictionary<string, object> { { "access_token", token }, { "token_type", "Bearer" }, { "expires_in", 3600 } });
        }

        private void AnswerInstalledProduct(HttpListenerRequest request, HttpListenerResponse response, string serialNumber)
        {
            var authorization = request.Headers["Authorization"] ?? string.Empty;
            bool isIssued;
            lock (_issuedTokens)
            {
                isIssued = authorization.StartsWith("Bearer ", StringComparison.Ordinal) && _issuedTokens.Contains(authorization.Substring(7));
            }
            if (!isIssued)
            {
                response.StatusCode = 401;
                return;
            }
            var fields = File.ReadAllLines(_productDataFile)
                .Select(line => line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                .FirstOrDefault(line => line.Length >= 3 && line[0] == serialNumber);
            if (fields == null)
            {
                response.StatusCode = 404;
                return;
            }
            var contract = new Dictionary<string, object> { { "serviceEndDate", fields[2] }, { "serviceProgramName", "Standard Service Program" } };
            Write(response, new Dictionary<string, object>
            {
                { "serialNumber", serialNumber },
                { "seatType", fields[1] },
                { "serviceContracts", new Dictionary<string, object> { { "data", new[] { contract } } } },
            });
        }

        private void Write(HttpListenerResponse response, object value)
        {
            var bytes = Encoding.UTF8.GetBytes(_serializer.Serialize(value));
            response.ContentType = "application/json";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}

// Stand-in for the native exports that the remote configuration code calls: event notification
// registration for a session, and the lookup of this host's address on the target's network.
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;

namespace NationalInstruments.SystemConfiguration
{
    public static class NativeMethods
    {
        public delegate void EventNotificationCallback(IntPtr sessionHandle, int targetEventType, int numericData, string stringData, IntPtr userData);

        private static readonly ConcurrentDictionary<IntPtr, EventNotificationCallback> _callbacks = new ConcurrentDictionary<IntPtr, EventNotificationCallback>();

        public static int NISysCfgRegisterEventNotification(IntPtr sessionHandle, EventNotificationCallback callback, IntPtr userData)
        {
            _callbacks[sessionHandle] = callback;
            return 0;
        }

        public static int NISysCfgUnregisterEventNotification(IntPtr sessionHandle)
        {
            _callbacks.TryRemove(sessionHandle, out _);
            return 0;
        }

        /// <summary>
        /// Finds this host's address that the route to the target leaves from (no packet is sent).
        /// Returns 0 and the address, or a negative error code.
        /// </summary>
        public static int mxrcIsOnSameSubnetAsHost(string targetAddress, out string hostAddress)
        {
            hostAddress = null;
            try
            {
                var target = IPAddress.TryParse(targetAddress, out var parsed) ? parsed : Dns.GetHostAddresses(targetAddress)[0];
                using (var socket = new Socket(target.AddressFamily, SocketType.Dgram, ProtocolType.Udp))
                {
                    socket.Connect(new IPEndPoint(target, 9));
                    hostAddress = ((IPEndPoint)socket.LocalEndPoint).Address.ToString();
                    return 0;
                }
            }
            catch (Exception e) when (e is SocketException || e is ArgumentException || e is IndexOutOfRangeException)
            {
                return (int)ErrorCode.ResourceNotFound;
            }
        }
    }
}

/*
 * An immutable carrier that hands the native event callback's raw arguments, with the event type
 * already cast to TargetEventType, to OperationUpdateReceived handlers.
 */
using System;

namespace NationalInstruments.RemoteConfiguration
{
    public class TargetEventArgs : EventArgs
    {
        public TargetEventArgs(IntPtr sessionHandle, TargetEventType targetEventType, int numericData, string stringData, IntPtr userData)
        {
            SessionHandle = sessionHandle;
            TargetEventType = targetEventType;
            NumericData = numericData;
            StringData = stringData;
            UserData = userData;
        }

        /// <summary>
        /// The session handle exactly as native code passed it, not read back from the session
        /// object.
        /// </summary>
        public IntPtr SessionHandle { get; }

        public TargetEventType TargetEventType { get; }

        public int NumericData { get; }

        public string StringData { get; }

        public IntPtr UserData { get; }
    }
}

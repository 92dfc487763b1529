/*
 * Reports why remote product data could not be fetched; the reason's name becomes the message, and
 * the reason itself stays readable through Reason.
 */
using System;
using System.Runtime.Serialization;

namespace NationalInstruments.SspNotifier.Data
{
    [Serializable]
    internal sealed class UnavailableServiceException : Exception
    {
        /// <summary>
        /// Used where no underlying exception exists, such as a name-resolution failure or an empty
        /// routing result.
        /// </summary>
        public UnavailableServiceException(UnavailableServiceReason reason)
            : base(reason.ToString(), innerException: null)
        {
            Reason = reason;
        }

        public UnavailableServiceException(UnavailableServiceReason reason, Exception innerException)
            : base(reason.ToString(), innerException)
        {
            Reason = reason;
        }

        private UnavailableServiceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public UnavailableServiceReason Reason { get; }
    }
}

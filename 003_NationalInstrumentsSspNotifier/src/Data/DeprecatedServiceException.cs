/*
 * Exception that always carries one fixed deprecation message; it is serializable, and its private
 * constructor lets the runtime rebuild it from serialized data.
 */
using System;
using System.Runtime.Serialization;

namespace NationalInstruments.SspNotifier.Data
{
    [Serializable]
    internal sealed class DeprecatedServiceException : Exception
    {
        private const string DeprecatedServiceMessage = @"The requested service has been deprecated.";

        public DeprecatedServiceException()
            : base(DeprecatedServiceMessage)
        {
        }

        private DeprecatedServiceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}

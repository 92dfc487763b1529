/*
 * Defines an exception that carries a FeedHostReturnCode to classify a feed-hosting failure, and
 * callers read ReturnCode to tell failures apart. The code survives binary serialization.
 * GetObjectData stores it under the property's name before the base data, and the protected
 * constructor reads it back under that same name.
 */
#nullable enable

using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace NationalInstruments.RemoteConfiguration.Software
{
    [Serializable]
    public class FeedHostException : Exception
    {
        /// <summary>
        /// Constructors without a code leave ReturnCode at the enum's default value.
        /// </summary>
        public FeedHostException()
        {
        }

        public FeedHostException(string? message)
            : base(message)
        {
        }

        public FeedHostException(string? message, Exception? innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// With only a code, the message is the base Exception default, so ReturnCode is the sole
        /// detail.
        /// </summary>
        public FeedHostException(FeedHostReturnCode returnCode)
        {
            ReturnCode = returnCode;
        }

        public FeedHostException(string? message, FeedHostReturnCode returnCode)
            : base(message)
        {
            ReturnCode = returnCode;
        }

        public FeedHostException(string? message, FeedHostReturnCode returnCode, Exception? innerException)
            : base(message, innerException)
        {
            ReturnCode = returnCode;
        }

        public FeedHostReturnCode ReturnCode { get; }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        protected FeedHostException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The key must match the name written in GetObjectData, or GetValue throws during
            // deserialization.
            ReturnCode = (FeedHostReturnCode)info.GetValue(nameof(ReturnCode), typeof(FeedHostReturnCode));
        }

        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            if (info == null)
            {
                throw new ArgumentNullException(nameof(info));
            }

            info.AddValue(nameof(ReturnCode), ReturnCode);

            base.GetObjectData(info, context);
        }
    }
}

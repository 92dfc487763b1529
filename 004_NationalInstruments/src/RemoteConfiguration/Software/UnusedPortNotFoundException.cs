using System;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace NationalInstruments.RemoteConfiguration.Software
{
    /// <summary>
    /// <para>The exception that is thrown when the feed host unable to find an unused port within the specified range.</para>
    /// </summary>
    [Serializable]
    public sealed class UnusedPortNotFoundException : FeedHostException
    {
        /// <summary>
        ///     <para>Initializes a new instance of the <see cref="UnusedPortNotFoundException" /> class.</para>
        /// </summary>
        public UnusedPortNotFoundException()
        {
        }

        /// <summary>
        /// <para>Creates new instance of <see cref="UnusedPortNotFoundException"/>.</para>
        /// </summary>
        /// <param name="message">Message explaining the cause of the exception.</param>
        public UnusedPortNotFoundException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// <para>Creates new instance of <see cref="UnusedPortNotFoundException"/>.</para>
        /// </summary>
        /// <param name="message">Message explaining the cause of the exception.</param>
        /// <param name="innerException">Inner exception to wrap.</param>
        public UnusedPortNotFoundException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// <para>Creates new instance of <see cref="UnusedPortNotFoundException" /> that wraps an underlying exception.</para>
        /// </summary>
        /// <param name="returnCode">The return code of feed host.</param>
        /// <param name="minPortChecked">The minimum port checked.</param>
        /// <param name="maxPortChecked">The maximum port checked.</param>
        public UnusedPortNotFoundException(FeedHostReturnCode returnCode, int minPortChecked, int maxPortChecked)
            : base(returnCode)
        {
            // The checked range is only stored, and nothing requires the minimum to be at or below
            // the maximum.
            MinPortChecked = minPortChecked;
            MaxPortChecked = maxPortChecked;
        }

        /// <summary>
        /// <para>Creates new instance of <see cref="UnusedPortNotFoundException" /> that wraps an underlying exception.</para>
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="returnCode">The return code of feed host.</param>
        /// <param name="minPortChecked">The minimum port checked.</param>
        /// <param name="maxPortChecked">The maximum port checked.</param>
        public UnusedPortNotFoundException(string message, FeedHostReturnCode returnCode, int minPortChecked, int maxPortChecked)
            : base(message, returnCode)
        {
            MinPortChecked = minPortChecked;
            MaxPortChecked = maxPortChecked;
        }

        /// <summary>
        /// <para>Creates new instance of <see cref="UnusedPortNotFoundException" /> that wraps an underlying exception.</para>
        /// </summary>
        /// <param name="message">The message that describes the error.</param>
        /// <param name="returnCode">The return code of feed host.</param>
        /// <param name="minPortChecked">The minimum port checked.</param>
        /// <param name="maxPortChecked">The maximum port checked.</param>
        /// <param name="innerException">The inner exception to wrap.</param>
        public UnusedPortNotFoundException(string message, FeedHostReturnCode returnCode, int minPortChecked, int maxPortChecked, Exception innerException)
            : base(message, returnCode, innerException)
        {
            MinPortChecked = minPortChecked;
            MaxPortChecked = maxPortChecked;
        }

        /// <summary>
        /// <para>Deserialization consructor.</para>
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The serialization context.</param>
        private UnusedPortNotFoundException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // These keys must match the names written in GetObjectData. GetInt32 throws when a key
            // is absent, so renaming either side breaks reading back serialized instances.
            MinPortChecked = info.GetInt32("MinPortChecked");
            MaxPortChecked = info.GetInt32("MaxPortChecked");
        }

        /// <summary>
        /// <para>Gets and sets the minimum port checked.</para>
        /// </summary>
        public int MinPortChecked { get; set; }
        /// <summary>
        /// <para>Gets and sets the maximum port checked.</para>
        /// </summary>
        public int MaxPortChecked { get; set; }

        #region ISerializable

        /// <summary>
        ///     <para>Serializes the data object.</para>
        /// </summary>
        /// <param name="info">The serialization info.</param>
        /// <param name="context">The serialization context.</param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // SerializationInfo is required because both range values and the base fields are
            // written into it.
            if (info == null)
                throw new ArgumentNullException("info");

            // The names here are the contract with the deserialization constructor and must stay
            // identical to the names it reads.
            info.AddValue("MinPortChecked", MinPortChecked);
            info.AddValue("MaxPortChecked", MaxPortChecked);
            // The base call adds the inherited fields, such as the return code, which the base
            // deserialization constructor restores.
            base.GetObjectData(info, context);
        }

        #endregion
    }
}

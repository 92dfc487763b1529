namespace NationalInstruments.SspNotifier.Data.Ibc
{
    /// <summary>
    /// A closed set: success or unauthorized. Callers test the concrete type.
    /// </summary>
    internal abstract class IbcResponse
    {
    }

    internal sealed class IbcSuccessResponse : IbcResponse
    {
        public IbcSuccessResponse(string responseString)
        {
            ResponseString = responseString;
        }

        public string ResponseString { get; }
    }

    /// <summary>
    /// This object indicates that access was denied by the server.
    /// It is expected (particularly when ibc_svc is deprecated) to be of use when
    /// the API secret key is compromised, but it is not expected to occur in normal use.
    /// </summary>
    internal sealed class IbcUnauthorizedResponse : IbcResponse
    {
        private IbcUnauthorizedResponse()
        {
        }

        /// <summary>
        /// The private constructor makes this the only instance, so reference comparison identifies
        /// it.
        /// </summary>
        public static readonly IbcUnauthorizedResponse Instance = new IbcUnauthorizedResponse();
    }
}

// ReSharper disable RedundantUsingDirective
using System.Collections.Generic;
using NationalInstruments.Core;
using NationalInstruments.SspNotifier.Data;
using NationalInstruments.SspNotifier.SystemTray;
// ReSharper restore RedundantUsingDirective

namespace NationalInstruments.SspNotifier
{
    /// <summary>
    /// Builds usage-log events for two situations: a run cancelled for a given cause, and a tray
    /// action with an optional duration. Each method fills a string-keyed dictionary and passes it
    /// to CoreEventSource.Log.LogUsage along with an event key and the identifier constant paired
    /// with that key. The key and identifier constants in each group must therefore stay matched.
    /// </summary>
    internal static class CeipLoggingHelper
    {
        private const string ActionUniqueIdentifier = "bZZ]V^XMSTYKR[S^U";
        internal const string ActionKey = "SSPNOTIFIER_ACTION";
        internal const string ActionDataKey = "action";
        // ReSharper disable once InconsistentNaming
        internal const string DurationInSecondsDataKey = "duration_" + "sec";

        private const string RunCancelledUniqueIdentifier = "bZZ]V^XMSTY\\dUMPUMTSVTK";
        internal const string RunCancelledKey = "SSPNOTIFIER_RUNCANCELLED";
        internal const string CauseDataKey = "cause";
        internal const string DeprecatedValue = "deprecated";
        internal const string UnavailableServiceValue = "unavailable_service";
        internal const string ReasonDataKey = "reason";
        internal const string AdditionalInformationDataKey = "additional_information";

        /// <summary>
        /// Records a cancelled run whose cause is the deprecated value; unlike the
        /// unavailable-service event, it carries no reason or extra information.
        /// </summary>
        public static void LogDeprecatedService()
        {
            IDictionary<string, object> eventData = new Dictionary<string, object>
            {
                {CauseDataKey, DeprecatedValue}
            };
            
            CoreEventSource.Log.LogUsage(RunCancelledKey, eventData, RunCancelledUniqueIdentifier);
        }

        /// <summary>
        /// The reason entry is the exception's Reason rendered with ToString.
        /// </summary>
        public static void LogUnavailableService(UnavailableServiceException unavailableServiceException)
        {
            IDictionary<string, object> eventData = new Dictionary<string, object>
            {
                {CauseDataKey, UnavailableServiceValue},
                {ReasonDataKey, unavailableServiceException.Reason.ToString()},
            };
            // The additional-information entry is added only when an inner exception exists, and
            // holds only that exception's message.
            if (unavailableServiceException.InnerException != null)
            {
                eventData.Add(AdditionalInformationDataKey, unavailableServiceException.InnerException.Message);
            }

            CoreEventSource.Log.LogUsage(RunCancelledKey, eventData, RunCancelledUniqueIdentifier);
        }

        /// <summary>
        /// An extension method on SystemTrayUserAction, so callers can write action.LogAction();
        /// the logged action name comes from ToString.
        /// </summary>
        public static void LogAction(this SystemTrayUserAction action, double? durationInSeconds = null)
        {
            IDictionary<string, object> eventData = new Dictionary<string, object>
            {
                {ActionDataKey, action.ToString()}
            };
            // A null duration leaves the entry out entirely; LogAction(x, 2.5) adds duration_sec =
            // 2.5.
            if (durationInSeconds != null)
            {
                eventData.Add(DurationInSecondsDataKey, durationInSeconds);
            }

            CoreEventSource.Log.LogUsage(ActionKey, eventData, ActionUniqueIdentifier);
        }
    }
}

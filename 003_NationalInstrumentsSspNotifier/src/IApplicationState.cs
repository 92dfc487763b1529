using System;
using System.Threading.Tasks;

namespace NationalInstruments.SspNotifier
{
    /// <summary>
    /// Some state is process-wide (singleton) during the execution of the application.
    /// This interface makes it clearer when a particular object and calling convention is used.
    /// </summary>
    internal interface IApplicationState
    {
        /// <summary>
        /// Determines which tasks are good to follow through with, and which should be avoided.
        /// </summary>
        bool IsEnabled { get; }

        /// <summary>
        /// The last time the notification window waits were performed, which is bound by the program granularity
        /// and machine downtime.
        /// </summary>
        DateTimeOffset LastNotificationAttempt { get; set; }

        /// <remarks>
        /// Tools like DateMock can change the correspondence with a different timezone. None of the conversions
        /// tested so far correctly account for how time actually passes locally.
        /// </remarks>
        DateTimeOffset Now { get; }

        /// <summary>
        /// This state is process-wide, so disabling here affects every caller that shares it.
        /// </summary>
        void PermanentlyDisableApplication();

        Task WaitUntilNextNotificationTimeAsync();
    }
}

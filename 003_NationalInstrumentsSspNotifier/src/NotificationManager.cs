/*
 * Runs the check-and-notify loop. Each pass stops if the application is disabled, asks the
 * provider for single-seat products due a reminder, records the attempt time, saves preferences
 * and raises Notify if anything was found. Once any pass finds something, the loop waits for each
 * next notification time and repeats indefinitely. If no pass has found anything yet, the run ends
 * after the current pass.
 */
using System;
using System.Collections.Immutable;
using System.Threading.Tasks;
using NationalInstruments.Core;
using NationalInstruments.SspNotifier.Data;

namespace NationalInstruments.SspNotifier
{
    /// <summary>
    /// Tracks whether the SSP Notifier should currently notify the user about SSP expirations.
    /// </summary>
    /// <remarks>
    /// Notifications are triggered when one of the user's products is about to expire, using a 60-day
    /// and a 30-day interval before the product's SSP expiration.
    /// </remarks>
    internal sealed class NotificationManager
    {
        /// <summary>
        /// Reminder windows of 60 and 30 days before expiration, passed to the provider through
        /// NotificationTiming.
        /// </summary>
        private static readonly ImmutableArray<TimeSpan>
            _notificationIntervals = ImmutableArray.Create(TimeSpan.FromDays(60), TimeSpan.FromDays(30));

        private readonly IApplicationState _applicationState;
        private readonly ExpirationInfoProvider _dataProvider;

        public NotificationManager(IApplicationState applicationState, ExpirationInfoProvider expirationInfoProvider)
        {
            _applicationState = applicationState;
            _dataProvider = expirationInfoProvider;
        }

        // ReSharper disable once EventNeverSubscribedTo.Global
        public event EventHandler<NotificationEventArgs> Notify;

        public async Task RunAsync()
        {
            // Once set to true, keepAlive is never reset, so after the first notification only a
            // disabled application ends the loop.
            var keepAlive = false;
            do
            {
                if (!_applicationState.IsEnabled)
                {
                    return;
                }

                ImmutableArray<ExpirationInfo> itemsToNotifyAbout;
                try
                {
                    itemsToNotifyAbout = await GetItemsToNotifyAboutAsync();
                }
                catch (DeprecatedServiceException)
                {
                    // The service reports itself deprecated, so the run is logged and the kill
                    // switch is written.
                    CeipLoggingHelper.LogDeprecatedService();
                    _applicationState.PermanentlyDisableApplication();
                    // continue jumps to the loop condition: the run ends at once unless an earlier
                    // pass set keepAlive, in which case the next pass begins with the enabled
                    // check.
                    continue;
                }
                catch (UnavailableServiceException unavailableServiceException)
                {
                    // The pass is treated as having found nothing, so it neither notifies nor sets
                    // keepAlive.
                    CeipLoggingHelper.LogUnavailableService(unavailableServiceException);
                    // We don't permanently disable the application, because this is usually a transient error, e.g. with connectivity.
                    itemsToNotifyAbout = ImmutableArray<ExpirationInfo>.Empty;
                }
                finally
                {
                    // Runs on every path, including exceptions not caught here, which still
                    // propagate after the save.
                    PreferencesHelper.Instance.Save();
                }

                if (itemsToNotifyAbout.Length > 0)
                {
                    keepAlive = true;
                    OnNotify(itemsToNotifyAbout);
                }

                // A pass that finds nothing still waits if an earlier pass notified, keeping the
                // schedule going.
                if (keepAlive)
                {
                    await _applicationState.WaitUntilNextNotificationTimeAsync();
                }
            } while (keepAlive);
        }

        private async Task<ImmutableArray<ExpirationInfo>> GetItemsToNotifyAboutAsync()
        {
            // Now is read once; the same instant is later stored as the last attempt, so the next
            // check's window begins exactly where this one ended.
            var thisNotificationTiming = new NotificationTiming(_notificationIntervals, _applicationState.LastNotificationAttempt, _applicationState.Now);
            var result = await _dataProvider.GetUnexpiredSingleSeatExpirationsAsync(thisNotificationTiming);
            // Reached only if the provider call succeeds; when it throws, the previous attempt
            // time is kept.
            _applicationState.LastNotificationAttempt = thisNotificationTiming.Now;

            return result;
        }

        private void OnNotify(ImmutableArray<ExpirationInfo> expirations)
        {
            // When there are no subscribers, nothing is raised.
            Notify?.Invoke(this, new NotificationEventArgs(expirations));
        }
    }
}

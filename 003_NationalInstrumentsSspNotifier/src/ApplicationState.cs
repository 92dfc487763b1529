using System;
using System.Globalization;
using System.Reflection;
using Microsoft.Win32;
using NationalInstruments.Core;
using NationalInstruments.SspNotifier.Data;
using NationalInstruments.SspNotifier.Data.Ibc;
using System.Threading.Tasks;

namespace NationalInstruments.SspNotifier
{
    /// <summary>
    /// Stores dynamic state about the SSP Notifier application.
    /// </summary>
    internal sealed class ApplicationState : IApplicationState
    {
        /// <summary>
        /// Option names for test overrides. LastRun sets the last attempt and Now sets the current
        /// time, from which the clock runs on; both use the date formats that CommandLineHelper
        /// accepts.
        /// </summary>
        private const string LastNotificationAttemptArgument = "LastRun";
        private const string NowArgument = "Now";
        private const string LastNotificationAttemptPreferenceName = "LastNotificationAttempt";
        private const string ApplicationRegistryKeyFormat = "SOFTWARE\\National Instruments\\SSP Notifier\\{0}";
        private const string KillSwitchValueName = "Disabled";

        private DateTimeOffset? _lastNotificationAttemptOverride;
        private Func<DateTimeOffset> _nowOverride;

        /// <summary>
        /// Parses the given command line options and updates the in-memory application state.
        /// </summary>
        public void InitializeFromCommandLine(CommandLineHelper commandLineHelper)
        {
            // With assumeNegative, "5" and "5-" both mean five days ago, because a previous
            // attempt always lies in the past.
            var lastNotificationAttemptOverride = commandLineHelper.GetDate(LastNotificationAttemptArgument, assumeNegative: true);
            if (lastNotificationAttemptOverride.HasValue)
            {
                OverrideLastNotificationAttempt(lastNotificationAttemptOverride.Value);
            }
            var nowOverride = commandLineHelper.GetDate(NowArgument, assumeNegative: false);
            if (nowOverride.HasValue)
            {
                var started = DateTimeOffset.UtcNow;
                OverrideNow(() => nowOverride.Value + (DateTimeOffset.UtcNow - started));
            }
        }

        // ----- Everything below here relates to the registry kill switch -----

        /// <inheritdoc/>
        public bool IsEnabled
        {
            get
            {
                // Either hive can disable the application. A machine-wide value wins even when the
                // current user has none.
                return !IsKillSwitchRegistryKeySet(RegistryHive.LocalMachine) && !IsKillSwitchRegistryKeySet(RegistryHive.CurrentUser);
            }
        }

        private bool IsKillSwitchRegistryKeySet(RegistryHive registryHive)
        {
            // Reads and writes both use the 32-bit view, so the value written by
            // PermanentlyDisableApplication is the one read here. A missing key gives null, which
            // counts as enabled.
            using (var applicationRegistryKey = RegistryKey.OpenBaseKey(registryHive, RegistryView.Registry32).OpenSubKey(NotifierApplicationRegistryPath))
            {
                // Only a DWORD equal to 1 counts. Other values, or values of other types, fail the
                // int? cast and leave the application enabled.
                return applicationRegistryKey?.GetValue(KillSwitchValueName) as int? == 1;
            }
        }

        /// <inheritdoc/>
        public void PermanentlyDisableApplication()
        {
            using var currentUserRegistryKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry32);
            // Writes only under the current user, so it never needs write access to the machine
            // hive. The key is created on first use.
            using var applicationRegistryKey = currentUserRegistryKey.OpenSubKey(NotifierApplicationRegistryPath, true) ?? currentUserRegistryKey.CreateSubKey(NotifierApplicationRegistryPath);
            applicationRegistryKey.SetValue(KillSwitchValueName, 1, RegistryValueKind.DWord);
        }

        private static string NotifierApplicationRegistryPath
        {
            get
            {
                var majorMinorApplicationVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString(2);
                return string.Format(CultureInfo.InvariantCulture, ApplicationRegistryKeyFormat, majorMinorApplicationVersion);
            }
        }

        // ----- Everything below here relates to in-memory state -----

        /// <inheritdoc/>
        public DateTimeOffset LastNotificationAttempt
        {
            get
            {
                // An override takes precedence over the stored preference. A missing or
                // unparseable preference gives null, which becomes MinValue, meaning no earlier
                // attempt.
                var lastNotification = _lastNotificationAttemptOverride
                                       ?? SerializationHelper.DeserializeToDateTimeOffset(
                                           PreferencesHelper.Instance.GetPreference(LastNotificationAttemptPreferenceName, string.Empty));
                return lastNotification.GetValueOrDefault(DateTimeOffset.MinValue);
            }
            set
            {
                // While an override is active, writes stay in memory so the stored preference is
                // left untouched.
                if (_lastNotificationAttemptOverride.HasValue)
                {
                    _lastNotificationAttemptOverride = value;
                }
                else
                {
                    PreferencesHelper.Instance.SetPreference(LastNotificationAttemptPreferenceName, value.Serialize());
                }
            }
        }

        /// <inheritdoc/>
        public void OverrideLastNotificationAttempt(DateTimeOffset lastNotificationAttemptOverride)
        {
            _lastNotificationAttemptOverride = lastNotificationAttemptOverride;
        }

        /// <inheritdoc/>
        public DateTimeOffset Now => _nowOverride?.Invoke() ?? DateTimeOffset.UtcNow;

        /// <inheritdoc/>
        public void OverrideNow(Func<DateTimeOffset> nowOverride)
        {
            _nowOverride = nowOverride;
        }

        /// <summary>
        /// Waits until the next time the application should try to notify the user about SSP expirations.
        /// </summary>
        /// <remarks>
        /// The next notification time is at least one day away and falls on a Tuesday, Wednesday or Thursday.  Until that
        /// time has arrived, the clock is polled every few minutes, so that a computer that was put to sleep still follows
        /// the same notification schedule.
        /// </remarks>
        public async Task WaitUntilNextNotificationTimeAsync()
        {
            // Computed once, so the target does not move forward while Now advances during the
            // wait.
            var nextNotificationTime = GetNextNotificationTime();
            do
            {
                // The do-while always waits at least one interval, even if the target has already
                // passed.
                await Task.Delay(_nextNotificationCheckInterval);
            } while (Now < nextNotificationTime);
        }

        private DateTimeOffset GetNextNotificationTime()
        {
            var tomorrow = Now;
            while (true)
            {
                // Starts at tomorrow and keeps the time of day. From Thursday this skips Friday
                // through Monday and lands on Tuesday, five days ahead. The day of week comes from
                // Now's offset, which is UTC unless overridden.
                tomorrow = tomorrow.AddDays(1);
                var dayOfWeek = tomorrow.DayOfWeek;
                if (dayOfWeek >= DayOfWeek.Tuesday && dayOfWeek <= DayOfWeek.Thursday)
                {
                    break;
                }
            }
            return tomorrow;
        }

        /// <summary>
        /// A zero interval in test code lets the wait loop run without real delays.
        /// </summary>
        private readonly TimeSpan _nextNotificationCheckInterval = GlobalTestingState.IsInTestCode ? TimeSpan.Zero : TimeSpan.FromMinutes(15);
    }
}

/*
 * Shows the notifier's tray icon and balloons and turns user actions on them into logged events.
 * The icon is created hidden on the first Notify event from the notification manager. That event
 * sets the tooltip to the earliest expiration date and shows one balloon per expiration group,
 * which makes the icon visible. Clicking a balloon or the More or Renew menu item opens the
 * renewal page and then raises Exit; the Exit menu item raises Exit without opening anything.
 * Every user action is recorded through the logging helper, and balloon display time is measured
 * between the shown and closed events.
 */
using NationalInstruments.Core;
using NationalInstruments.SspNotifier.Data;
using NationalInstruments.SspNotifier.Resources;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Resources;

namespace NationalInstruments.SspNotifier.SystemTray
{
    internal sealed class SystemTrayIconWrapper : IDisposable
    {
        private readonly NotificationManager _notificationManager;
        private NotifyIcon _trayIcon;
        private bool _isDisposed;
        /// <summary>
        /// Measures how long a balloon stays up; it is restarted on each shown event and stopped on
        /// close.
        /// </summary>
        private readonly Stopwatch _balloonTipShownTimer = new Stopwatch();

        public SystemTrayIconWrapper(NotificationManager notificationManager)
        {
            _notificationManager = notificationManager;

            // With a null manager nothing subscribes, so no Notify event ever creates the icon.
            if (_notificationManager != null)
            {
                _notificationManager.Notify += OnNotify;
            }
        }

        public event EventHandler Exit;

        private void OnNotify(object sender, NotificationEventArgs e)
        {
            // Must come before the tooltip and balloons, because both use the icon.
            EnsureTrayIconCreated();
            SetToolTip(e.ExpirationInfos);
            foreach (ExpirationInfo expirationInfo in e.ExpirationInfos)
            {
                ShowBalloonTip(expirationInfo);
            }
        }

        private void EnsureTrayIconCreated()
        {
            // Built only once; later Notify events reuse the same icon and menu.
            if (_trayIcon == null)
            {
                StreamResourceInfo streamResourceInfo = ResourceHelpers.GetResourceStream(typeof(NotificationManager), "Resources/SSPNotifier.ico");
                _trayIcon = new NotifyIcon()
                    {
                        Icon = new System.Drawing.Icon(streamResourceInfo.Stream),
                        Visible = false,
                    };

                _trayIcon.ContextMenuStrip = new ContextMenuStrip();
                _trayIcon.ContextMenuStrip.Items.AddRange(new ToolStripItem[]
                {
                    new ToolStripMenuItem(LocalizedStrings.SystemTrayContextMenu_More, null, OnTrayIconMore),
                    new ToolStripMenuItem(LocalizedStrings.SystemTrayContextMenu_Renew, null, OnTrayIconRenew),
                    new ToolStripSeparator(),
                    new ToolStripMenuItem(LocalizedStrings.SystemTrayContextMenu_Exit, null, OnTrayIconExit),
                });

                _trayIcon.Click += OnTrayIconClick;
                _trayIcon.BalloonTipClicked += OnBalloonTipClicked;
                _trayIcon.BalloonTipShown += OnBalloonTipShown;
                _trayIcon.BalloonTipClosed += OnBalloonTipClosed;
            }
        }

        internal void OnTrayIconMore(object sender, EventArgs e)
        {
            CeipLoggingHelper.LogAction(SystemTrayUserAction.MoreMenuItemClicked);
            OpenSspRenewal();
        }

        internal void OnTrayIconRenew(object sender, EventArgs e)
        {
            CeipLoggingHelper.LogAction(SystemTrayUserAction.RenewMenuItemClicked);
            OpenSspRenewal();
        }

        internal void OnTrayIconExit(object sender, EventArgs e)
        {
            CeipLoggingHelper.LogAction(SystemTrayUserAction.ExitMenuItemClicked);
            OnExit();
        }

        internal void OnExit()
        {
            // Raised with this wrapper as the sender; with no handler attached, nothing happens.
            Exit?.Invoke(this, EventArgs.Empty);
        }

        internal void OnBalloonTipClicked(object sender, EventArgs e)
        {
            CeipLoggingHelper.LogAction(SystemTrayUserAction.BalloonTipClicked);
            OpenSspRenewal();
        }

        internal void OnBalloonTipShown(object sender, EventArgs e)
        {
            _balloonTipShownTimer.Restart();
            CeipLoggingHelper.LogAction(SystemTrayUserAction.BalloonTipShown);
        }

        internal void OnBalloonTipClosed(object sender, EventArgs e)
        {
            _balloonTipShownTimer.Stop();
            // Logs the seconds the balloon was displayed; closing 4.2 s after it was shown logs
            // 4.2.
            CeipLoggingHelper.LogAction(SystemTrayUserAction.BalloonTipClosed, _balloonTipShownTimer.Elapsed.TotalSeconds);
        }

        internal void OnTrayIconClick(object sender, EventArgs e)
        {
            CeipLoggingHelper.LogAction(SystemTrayUserAction.SystemTrayIconClicked);

            // Right clicking on the system tray shows a context menu.
            // This is undocumented behavior, but the behavior can be maintained by calling
            // this undocumented method. This appears to be a safe approach.
            const string showContextMenuMethod = "ShowContextMenu";
            try
            {
                typeof(NotifyIcon).GetMethod(
                                       showContextMenuMethod,
                                       BindingFlags.NonPublic | BindingFlags.Instance)
                                   ?.Invoke(_trayIcon, null);
            }
            catch (Exception)
            {
            }
        }

        private void OpenSspRenewal()
        {
            if (!GlobalTestingState.IsInTestCode)  // Don't open the site if running an NUnit test.
            {
                const string renewalAddress = "https://renewal.example/myproducts?prodref=LabVIEW-NXG-3.1";
                try
                {
                    Process.Start(renewalAddress);
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    // No shell-execute handler for an address (Mono): xdg-open hands it to the browser.
                    Process.Start(new ProcessStartInfo("xdg-open", renewalAddress) { UseShellExecute = false });
                }
            }

            // Exit is raised whether or not the page opened, including under tests, so any renewal
            // action closes the notifier.
            OnExit();
        }

        private void SetToolTip(IEnumerable<ExpirationInfo> expirationInfos)
        {
            // Min throws on an empty sequence, so a Notify event must carry at least one
            // expiration.
            var minimumExpirationDate = expirationInfos.Min(x => x.Date);
            _trayIcon.Text = SystemTrayLocalizationHelper.GetToolTip(minimumExpirationDate);
        }

        private void ShowBalloonTip(ExpirationInfo expirationInfo)
        {
            // The icon starts hidden and becomes visible only here, when a balloon is shown.
            _trayIcon.Visible = true;
            string message = SystemTrayLocalizationHelper.GetBalloonTipMessage(expirationInfo.Date, expirationInfo.ProductCount);

            _trayIcon.ShowBalloonTip(1,
                SystemTrayLocalizationHelper.BalloonTipTitle,
                message,
                ToolTipIcon.None);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        private void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing.
            if (!_isDisposed)
            {
                if (disposing && _trayIcon != null)
                {
                    // Hidden first so the icon leaves the notification area as part of disposal.
                    _trayIcon.Visible = false;
                    _trayIcon.Dispose();
                }

                _isDisposed = true;
            }
        }
    }
}

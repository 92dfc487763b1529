/*
 * Sets up the notifier's single pass from the tray and runs it. The constructor applies an
 * optional locale and builds application state. It takes an expiration provider from the command
 * line or builds one from the live license and web services. It wires the notification manager to
 * the tray icon, starts usage logging, then queues RunAsync on the dispatcher. RunAsync performs
 * the notification pass and exits the application when the pass finishes or fails.
 */
using NationalInstruments.Licensing;
using NationalInstruments.SspNotifier.Data;
using NationalInstruments.SspNotifier.Resources;
using NationalInstruments.UsageDataLogging;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Threading;

namespace NationalInstruments.SspNotifier.SystemTray
{
    internal sealed class SystemTrayApplicationContext : ApplicationContext
    {

        private const string LocaleArgument = "Locale";
        private const string ProductsArgument = "Products";
        private const string SerialNumberBaseArgument = "SerialNumberBase";

        private readonly NotificationManager _notificationManager;
        private readonly SystemTrayIconWrapper _iconWrapper;
        private readonly NativeUsageDataLogging _nativeUsageDataLogger = new NativeUsageDataLogging();

        public SystemTrayApplicationContext(CommandLineHelper commandLineHelper)
        {
            CultureInfo locale = commandLineHelper.GetLocale(LocaleArgument);
            if (locale != null)
            {
                // Set before the tray objects are built, so their strings use the requested
                // culture.
                LocalizedStrings.Culture = locale;
            }

            var applicationState = new ApplicationState();
            applicationState.InitializeFromCommandLine(commandLineHelper);

            ExpirationInfoProvider expirationInfoProvider = commandLineHelper.GetExpirationInfoProvider(ProductsArgument, SerialNumberBaseArgument)
                ?? this.CreateLiveExpirationInfoProvider();
            _notificationManager = new NotificationManager(applicationState, expirationInfoProvider);
            _iconWrapper = new SystemTrayIconWrapper(_notificationManager);

            _iconWrapper.Exit += (o, e) =>
            {
                Application.Exit();
            };
            _nativeUsageDataLogger.Initialize("SSP Notifier", "SSP Notifier", new Version("1.0.0.0").ToString(2),
                                              CultureInfo.CurrentUICulture.Name, CultureInfo.CurrentUICulture.Name,
                                              UsageDataLoggingMechanism.Manual);
            // Queued rather than called directly, so the pass starts from the dispatcher after
            // construction and at idle priority.
            Dispatcher.CurrentDispatcher.InvokeAsync(RunAsync, DispatcherPriority.SystemIdle);
        }

        private ExpirationInfoProvider CreateLiveExpirationInfoProvider()
        {
            ILicenseClientWrapper licenseClientWrapper;
            if (!NILicenseManagerSupportVerifier.IsSupportedVersionInstalled(NilmLicenseClientWrapper.MinimumRequiredNilmVersion))
            {
                // When no supported license manager version is installed, the provider is fed two
                // generated mock serial numbers instead.
                licenseClientWrapper = new MockLicenseClientWrapper(2);
            }
            else
            {
                licenseClientWrapper = new NilmLicenseClientWrapper();
            }
            var serialNumberProvider = new SerialNumberProvider(licenseClientWrapper);
            var ibcEndpoint = new IbcEndpoint(new Data.Ibc.IbcEndpointRequestProvider());
            var productDataStore = new ProductDataStore(new Data.Ibc.IbcJsonProductLookup(ibcEndpoint));
            return new ExpirationInfoProvider(serialNumberProvider, productDataStore);
        }

        private async Task RunAsync()
        {
            try
            {
                var timer = Stopwatch.StartNew();
                await _notificationManager.RunAsync();

                // Show the balloon tips for five seconds.
                var delayTime = TimeSpan.FromSeconds(5) - timer.Elapsed;
                if (delayTime > TimeSpan.Zero)
                {
                    await Task.Delay(delayTime);
                }
            }
            finally
            {
                // Exit runs inside finally, so a pass that throws still ends the application.
                Application.Exit();
            }
        }
        protected override void Dispose(bool disposing)
        {
            _iconWrapper.Dispose();
            _nativeUsageDataLogger.Dispose();
            base.Dispose(disposing);
        }
    }
}

/*
 * Entry point: a named mutex lets only one instance proceed. That instance installs or removes the
 * scheduled task, or else runs the tray application. SetupTask takes precedence over RemoveTask,
 * and both finish without showing any UI.
 */
using System;
using System.Windows.Forms;
using NationalInstruments.Core;
using NationalInstruments.SspNotifier.SystemTray;

namespace NationalInstruments.SspNotifier
{
    internal static class Program
    {
        private const string CreateTaskArgument = "SetupTask";
        private const string RemoveTaskArgument = "RemoveTask";
        private const string NoSaveArgument = "NoSave";

        internal const string ApplicationId = "951759AA-F0BF-4DEB-95D9-50199F4F52A4";

        [STAThread]
        private static void Main()
        {
            // The mutex stays held for the whole run, including Application.Run; a second instance
            // does nothing and exits.
            using (var singleInstanceManager = new SingleInstanceManager(ApplicationId))
            {
                if (!singleInstanceManager.IsAnotherInstanceRunning)
                {
                    var commandLineHelper = new CommandLineHelper();
                    if (commandLineHelper.IsSet(CreateTaskArgument))
                    {
                        ScheduledTaskManager.CreateOrReplaceTask();
                    }
                    else if (commandLineHelper.IsSet(RemoveTaskArgument))
                    {
                        ScheduledTaskManager.RemoveTask();
                    }
                    else
                    {
                        LaunchApplication(commandLineHelper);
                    }
                }
            }
        }

        private static void LaunchApplication(CommandLineHelper commandLineHelper)
        {
            // NoSave is applied before preferences are initialized, so it is in place from the
            // start.
            PreferencesHelper.InMemoryOnly = commandLineHelper.IsSet(NoSaveArgument);
            PreferencesHelper.Initialize("SSP Notifier");

            // Both calls must come before any window is created; WinForms throws if
            // SetCompatibleTextRenderingDefault is called after that.
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until the tray context exits; the context's icon and windows go with it.
            using (var context = new SystemTrayApplicationContext(commandLineHelper))
            {
                System.Windows.Forms.Application.Run(context);
            }
        }
    }
}

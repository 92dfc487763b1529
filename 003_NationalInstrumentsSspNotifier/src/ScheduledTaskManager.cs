/*
 * Installs or removes a Windows Task Scheduler task that starts this executable on Tuesday,
 * Wednesday and Thursday mornings. CreateOrReplaceTask fills the trigger, action, condition and
 * setting parts of a new definition, then registers it under a fixed name in the root folder.
 * Registration is first attempted for the built-in Users group and, if access is denied, for the
 * current user only. RemoveTask finds the task by that same name, so changing TaskName leaves
 * already-installed tasks behind.
 */
using System;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32.TaskScheduler;
using NationalInstruments.Core;

namespace NationalInstruments.SspNotifier
{
    internal static class ScheduledTaskManager
    {
        private const string TaskName = "NI SSP Expiration Reminder";
        private const string UsersGroupId = "S-1-5-32-545"; // BUILTIN\USERS

        public static void RemoveTask()
        {
            // FindTask yields null when no task has that name, in which case nothing is done.
            var existingTask = TaskService.Instance.FindTask(TaskName);
            if (existingTask != null)
            {
                try
                {
                    // The task is deleted through the folder it was found in, so this also works
                    // outside the root folder.
                    existingTask.Folder.DeleteTask(existingTask.Name);
                }
                catch (UnauthorizedAccessException)
                {
                    // Ignore this error; there's nothing we can do about it.
                }
            }
        }

        public static void CreateOrReplaceTask()
        {
            var task = TaskService.Instance.NewTask();
            SetTriggerTab(task.Triggers);
            SetActionTab(task.Actions);
            SetConditionsTab(task.Settings);
            SetSettingsTab(task.Settings);

            RegisterTask(TaskService.Instance.RootFolder, task);
        }

        private static void SetActionTab(ActionCollection action)
        {
            // The path is quoted so that paths containing spaces still work; no arguments are
            // passed, so scheduled runs launch the tray application.
            var executableAndArguments = "\"" + Application.ExecutablePath + "\"";
            action.Add(executableAndArguments);
        }

        private static void SetTriggerTab(TriggerCollection triggers)
        {
            // Notifications happen only in the middle of the work week.
            triggers.Add(new WeeklyTrigger
            {
                StartBoundary = FirstScheduledTaskRun,
                DaysOfWeek = DaysOfTheWeek.Tuesday | DaysOfTheWeek.Wednesday | DaysOfTheWeek.Thursday,
                RandomDelay = TimeSpan.FromHours(1), // Effectively specifies that we might ask anywhere between 9:15 AM and 10:15 AM.
            });
        }

        /// <summary>
        /// Today at 9:15 local time; the weekly trigger repeats from this start boundary.
        /// </summary>
        private static DateTime FirstScheduledTaskRun => DateTime.Today + new TimeSpan(9, 15, 0); // 9:15 AM

        private static void SetConditionsTab(TaskSettings settings)
        {
            settings.DisallowStartIfOnBatteries = false;
            settings.StopIfGoingOnBatteries = false;
            // Runs on battery power are allowed, but a run starts only when a network is
            // available.
            settings.RunOnlyIfNetworkAvailable = true;
        }

        private static void SetSettingsTab(TaskSettings settings)
        {
            // A missed run, for example while the computer was off at 9:15, starts as soon as
            // possible afterwards.
            settings.StartWhenAvailable = true;
            // No hard termination and no time limit allow the notifier's wait loop to keep the
            // process running indefinitely.
            settings.AllowHardTerminate = false;
            settings.ExecutionTimeLimit = TimeSpan.Zero; // TimeSpan of 0 indicates infinite timeout.
        }

        private static void RegisterTask(TaskFolder taskFolder, TaskDefinition task)
        {
            try
            {
                // Registering for the Users group needs administrator rights; without them this
                // throws UnauthorizedAccessException and the per-user registration is tried
                // instead.
                RegisterTaskForUsersGroupAsAdministrator(taskFolder, task);
            }
            catch (UnauthorizedAccessException)
            {
                try
                {
                    RegisterTaskForOnlyCurrentUserAsNonAdministrator(taskFolder, task);
                }
                catch (UnauthorizedAccessException) { } // Don't crash at startup just for this.
            }
        }

        private static void RegisterTaskForUsersGroupAsAdministrator(TaskFolder taskFolder, TaskDefinition task)
        {
            taskFolder.RegisterTaskDefinition(TaskName, task, TaskCreation.CreateOrUpdate, UsersGroupId, null, TaskLogonType.Group, null);
        }

        private static void RegisterTaskForOnlyCurrentUserAsNonAdministrator(TaskFolder taskFolder, TaskDefinition task)
        {
            // Uses the default principal, so the task runs only for the user who registered it.
            taskFolder.RegisterTaskDefinition(TaskName, task);
        }
    }
}

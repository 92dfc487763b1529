// Stand-in for the TaskScheduler library (Microsoft.Win32.TaskScheduler), which drives the Windows
// task service through COM. The service is absent here: registered tasks are kept as XML files under
// $HOME/.local/share/TaskScheduler (the LocalApplicationData folder), one per task in its folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Win32.TaskScheduler
{
    [Flags]
    public enum DaysOfTheWeek : short
    {
        Sunday = 1,
        Monday = 2,
        Tuesday = 4,
        Wednesday = 8,
        Thursday = 16,
        Friday = 32,
        Saturday = 64,
        AllDays = 127,
    }

    public enum TaskCreation
    {
        Create = 2,
        Update = 4,
        CreateOrUpdate = 6,
    }

    public enum TaskLogonType
    {
        None,
        Password,
        S4U,
        InteractiveToken,
        Group,
        ServiceAccount,
        InteractiveTokenOrPassword,
    }

    public abstract class Trigger
    {
        public DateTime StartBoundary { get; set; }

        internal abstract XElement ToXml();
    }

    public sealed class WeeklyTrigger : Trigger
    {
        public DaysOfTheWeek DaysOfWeek { get; set; } = DaysOfTheWeek.Sunday;
        public short WeeksInterval { get; set; } = 1;
        public TimeSpan RandomDelay { get; set; }

        internal override XElement ToXml() => new XElement("WeeklyTrigger",
            new XAttribute("StartBoundary", StartBoundary.ToString("s", CultureInfo.InvariantCulture)),
            new XAttribute("DaysOfWeek", DaysOfWeek),
            new XAttribute("WeeksInterval", WeeksInterval),
            new XAttribute("RandomDelay", RandomDelay));
    }

    public sealed class TriggerCollection : List<Trigger>
    {
    }

    public sealed class ExecAction
    {
        public ExecAction(string path, string arguments, string workingDirectory)
        {
            Path = path;
            Arguments = arguments;
            WorkingDirectory = workingDirectory;
        }

        public string Path { get; }
        public string Arguments { get; }
        public string WorkingDirectory { get; }
    }

    public sealed class ActionCollection : List<ExecAction>
    {
        public ExecAction Add(string path, string arguments = null, string workingDirectory = null)
        {
            var action = new ExecAction(path, arguments, workingDirectory);
            Add(action);
            return action;
        }
    }

    public sealed class TaskSettings
    {
        public bool DisallowStartIfOnBatteries { get; set; } = true;
        public bool StopIfGoingOnBatteries { get; set; } = true;
        public bool RunOnlyIfNetworkAvailable { get; set; }
        public bool StartWhenAvailable { get; set; }
        public bool AllowHardTerminate { get; set; } = true;
        public TimeSpan ExecutionTimeLimit { get; set; } = TimeSpan.FromDays(3);
    }

    public sealed class TaskDefinition
    {
        public TriggerCollection Triggers { get; } = new TriggerCollection();
        public ActionCollection Actions { get; } = new ActionCollection();
        public TaskSettings Settings { get; } = new TaskSettings();
    }

    public sealed class Task
    {
        internal Task(TaskFolder folder, string name)
        {
            Folder = folder;
            Name = name;
        }

        public TaskFolder Folder { get; }
        public string Name { get; }
        public string Xml => File.ReadAllText(Folder.GetTaskFile(Name));
    }

    public sealed class TaskFolder
    {
        internal TaskFolder(string directory)
        {
            Directory = directory;
        }

        internal string Directory { get; }

        internal string GetTaskFile(string name) => System.IO.Path.Combine(Directory, name + ".xml");

        public Task RegisterTaskDefinition(string path, TaskDefinition definition) =>
            RegisterTaskDefinition(path, definition, TaskCreation.CreateOrUpdate, Environment.UserName, null, TaskLogonType.InteractiveToken, null);

        public Task RegisterTaskDefinition(string path, TaskDefinition definition, TaskCreation createType, string userId,
            string password, TaskLogonType logonType, string sddl)
        {
            var file = GetTaskFile(path);
            if (File.Exists(file) ? (createType & TaskCreation.Update) == 0 : (createType & TaskCreation.Create) == 0)
            {
                throw new InvalidOperationException(File.Exists(file) ? "The task exists: " + path : "No such task: " + path);
            }
            // Unlike the task service, this stub ignores the password and sddl arguments and does
            // not store an action's working directory.
            var settings = definition.Settings;
            // This layout is the stub's own, not the Task Scheduler schema the service returns, so
            // code that parses Task.Xml sees only these elements.
            var xml = new XElement("Task",
                new XElement("Principal", new XAttribute("UserId", userId ?? string.Empty), new XAttribute("LogonType", logonType)),
                new XElement("Triggers", definition.Triggers.Select(trigger => trigger.ToXml())),
                new XElement("Actions", definition.Actions.Select(action => new XElement("Exec",
                    new XAttribute("Command", action.Path), new XAttribute("Arguments", action.Arguments ?? string.Empty)))),
                new XElement("Settings",
                    new XAttribute("DisallowStartIfOnBatteries", settings.DisallowStartIfOnBatteries),
                    new XAttribute("StopIfGoingOnBatteries", settings.StopIfGoingOnBatteries),
                    new XAttribute("RunOnlyIfNetworkAvailable", settings.RunOnlyIfNetworkAvailable),
                    new XAttribute("StartWhenAvailable", settings.StartWhenAvailable),
                    new XAttribute("AllowHardTerminate", settings.AllowHardTerminate),
                    new XAttribute("ExecutionTimeLimit", settings.ExecutionTimeLimit)));
            System.IO.Directory.CreateDirectory(Directory);
            xml.Save(file);
            return new Task(this, path);
        }

        public void DeleteTask(string name)
        {
            var file = GetTaskFile(name);
            if (!File.Exists(file))
            {
                throw new FileNotFoundException("No such task: " + name, file);
            }
            File.Delete(file);
        }
    }

    public sealed class TaskService
    {
        public static TaskService Instance { get; } = new TaskService();

        public TaskFolder RootFolder => new TaskFolder(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TaskScheduler"));

        public TaskDefinition NewTask() => new TaskDefinition();

        /// <summary>
        /// The task of that name in the root folder or any folder below it; null if there is none.
        /// </summary>
        public Task FindTask(string name)
        {
            var root = RootFolder.Directory;
            if (!System.IO.Directory.Exists(root))
            {
                return null;
            }
            var file = System.IO.Directory.EnumerateFiles(root, name + ".xml", SearchOption.AllDirectories).FirstOrDefault();
            return file == null ? null : new Task(new TaskFolder(Path.GetDirectoryName(file)), name);
        }
    }
}

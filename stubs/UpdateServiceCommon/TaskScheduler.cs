// Stand-in for the update service's task scheduler (which wraps the system's scheduled tasks):
// keeps each task as a small file of name=value lines in a Tasks folder under the update
// service path.
using System;
using System.Globalization;
using System.IO;

namespace TELRAVIK.UpdateService.Common
{
    public enum ScheduledExecutionFrequency { Never, StartDaily, StartWeekly }

    public class SchedulableTask
    {
        public string Name { get; set; }
        public ScheduledExecutionFrequency Frequency { get; set; }
        public DateTime? NextExecutionDate { get; set; }
    }

    public interface ITaskScheduler : IDisposable
    {
        SchedulableTask GetScheduledTaskInfo(string name);
        void SaveScheduledTask(SchedulableTask task);
        void DeleteScheduledTask(string name);
    }

    public class TaskScheduler : ITaskScheduler
    {
        private readonly string folder;

        public TaskScheduler(IContext context)
        {
            RefUtils.Validate(context, "context");
            folder = Path.Combine(context.UpdateServicePath, "Tasks");
        }

        private string FileOf(string name) { return Path.Combine(folder, name + ".task"); }

        /// <summary>The stored task, or null when there is none.</summary>
        public SchedulableTask GetScheduledTaskInfo(string name)
        {
            if (!File.Exists(FileOf(name))) return null;
            var task = new SchedulableTask { Name = name };
            foreach (string line in File.ReadAllLines(FileOf(name)))
            {
                int eq = line.IndexOf('=');
                if (eq < 0) continue;
                string key = line.Substring(0, eq), value = line.Substring(eq + 1);
                if (key == "Frequency")
                    task.Frequency = (ScheduledExecutionFrequency)Enum.Parse(typeof(ScheduledExecutionFrequency), value);
                else if (key == "NextExecutionDate" && value.Length > 0)
                    task.NextExecutionDate = DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            }
            return task;
        }

        public void SaveScheduledTask(SchedulableTask task)
        {
            Directory.CreateDirectory(folder);
            File.WriteAllLines(FileOf(task.Name), new[]
            {
                "Frequency=" + task.Frequency,
                "NextExecutionDate=" + (task.NextExecutionDate.HasValue ? task.NextExecutionDate.Value.ToString("o", CultureInfo.InvariantCulture) : "")
            });
        }

        public void DeleteScheduledTask(string name)
        {
            if (File.Exists(FileOf(name))) File.Delete(FileOf(name));
        }

        public void Dispose() { }
    }
}

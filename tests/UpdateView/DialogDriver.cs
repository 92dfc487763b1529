using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TELRAVIK.UpdateService.Common;
using Xunit;

namespace Tests.UpdateView;

[CollectionDefinition("WinForms", DisableParallelization = true)]
public class WinFormsCollection { }

/// <summary>Shows a dialog modally and runs steps on it from a timer, one step a tick.</summary>
static class DialogDriver
{
    public static DialogResult ShowDriven(Form dialog, params Action[] steps)
    {
        return Drive(() => dialog.ShowDialog(), steps);
    }

    /// <summary>Runs a call that shows a modal window, with the steps run while it is open.</summary>
    public static T Drive<T>(Func<T> call, params Action[] steps)
    {
        var queue = new Queue<Action>(steps);
        Exception failure = null;
        int idle = 0;
        var invoker = new Control();
        invoker.CreateControl();
        var timer = new Timer { Interval = 150 };
        timer.Tick += (s, e) =>
        {
            if (queue.Count > 0 && failure == null)
            {
                // Run outside the tick: a step may open a modal box, and the timer only ticks
                // again once its handler has returned.
                Action step = queue.Dequeue();
                invoker.BeginInvoke((Action)(() => { try { step(); } catch (Exception ex) { failure = ex; } }));
            }
            else if (++idle > 10)
            {
                // Left open by a failed step: close the topmost window.
                failure = failure ?? new Exception("a window stayed open after the steps");
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault();
                if (top != null) top.Dispose();
            }
        };
        timer.Start();
        T result;
        try { result = call(); } finally { timer.Dispose(); invoker.Dispose(); }
        if (failure != null) throw new Exception("step failed", failure);
        return result;
    }

    public static T Find<T>(Control root, string name) where T : Control
    {
        return (T)root.Controls.Find(name, true).Single();
    }

    public static Form OpenBox()
    {
        return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == "MessageBoxDialog");
    }

    /// <summary>Clicks a button of the open message box and returns its message.</summary>
    public static string Answer(string buttonName)
    {
        Form box = OpenBox();
        Assert.NotNull(box);
        string message = Find<Label>(box, "messageLabel").Text;
        Find<Button>(box, buttonName).PerformClick();
        return message;
    }
}

class TestContext : IContext
{
    public string UpdateServicePath { get; set; }
    public string InstallerCacheDir { get; set; }
    public bool NoSsp { get; set; }
}

class TestEngine : IUpdateEngine, IBackgroundChecker
{
    public TestEngine()
    {
        string folder = Path.Combine(Path.GetTempPath(), "UpdateViewTests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        Context = new TestContext { UpdateServicePath = folder, InstallerCacheDir = Path.Combine(folder, "cache") };
    }

    public IContext Context { get; private set; }
    public UpdateOptions Options { get; } = new UpdateOptions { ScheduleDay = OptionsScheduleDay.Tuesday, ScheduleHour = 7 };
    public IReport Report { get { return null; } }
    public ILogger Logger { get { return null; } }
    public UpdateAccessMode AccessMode { get; } = new UpdateAccessMode();
    public bool Incomplete { get; set; }
    public bool HasIncompleteUpdates() { return Incomplete; }
    public bool AreUpdatesReadyForInstall() { return false; }

    public List<string> Scheduled { get; } = new List<string>();

    /// <summary>Stores the check as the scheduled task the options dialog reads back.</summary>
    public bool ScheduleBackgroundChecking(bool enabled, OptionsScheduleDay day, int hour)
    {
        Scheduled.Add(enabled + " " + day + " " + hour);
        using (var scheduler = new TaskScheduler(Context))
        {
            DateTime next = DateTime.Today.AddDays(1).AddHours(hour);
            while (day != OptionsScheduleDay.EveryDay && (int)next.DayOfWeek != (int)day) next = next.AddDays(1);
            if (enabled)
                scheduler.SaveScheduledTask(new SchedulableTask
                {
                    Name = "NIUpdateServiceCheckTask",
                    Frequency = day == OptionsScheduleDay.EveryDay ? ScheduledExecutionFrequency.StartDaily : ScheduledExecutionFrequency.StartWeekly,
                    NextExecutionDate = next
                });
            else
                scheduler.DeleteScheduledTask("NIUpdateServiceCheckTask");
        }
        return true;
    }
}

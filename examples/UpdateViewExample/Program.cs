// Example caller of the update dialogs library: hands in an engine, context, background checker
// and report, and shows the dialog named on the command line.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TELRAVIK.UpdateService.Common;
using TELRAVIK.UpdateService.UpdateView;
using TELRAVIK.UpdateService.UpdateView.Dialogs;
using TELRAVIK.UpdateService.UpdateView.ListOfUpdatesViews.GridControl;

/// <summary>
/// Plain property bag. The options case prints InstallerCacheDir and NoSsp after each dialog, so
/// any value the dialog sets through IContext shows there.
/// </summary>
class ExampleContext : IContext
{
    public string UpdateServicePath { get; set; }
    public string InstallerCacheDir { get; set; }
    public bool NoSsp { get; set; }
}

class ConsoleReport : IReport, ILogger
{
    public void LogError(ErrorCode code, string source, bool logOnly, Exception exception, string message)
    {
        Console.WriteLine("error [{0}] {1}: {2} ({3})", code, source, message, exception.Message);
    }

    public void Log(string source, string message) { Console.WriteLine("log {0}: {1}", source, message); }
}

class ExampleEngine : IUpdateEngine
{
    /// <summary>
    /// One ConsoleReport serves as both Report and Logger, so errors and log lines go to the same
    /// console.
    /// </summary>
    public ExampleEngine(IContext context) { Context = context; var report = new ConsoleReport(); Report = report; Logger = report; }
    public IContext Context { get; private set; }
    /// <summary>
    /// Created once per engine. The options loop relies on this: each reopened dialog reads the
    /// same instance that the previous OK wrote to.
    /// </summary>
    public UpdateOptions Options { get; } = new UpdateOptions { ScheduleDay = OptionsScheduleDay.Monday, ScheduleHour = 9 };
    public IReport Report { get; private set; }
    public ILogger Logger { get; private set; }
    public UpdateAccessMode AccessMode { get; } = new UpdateAccessMode();
    /// <summary>
    /// Both checks are fixed at false, so the dialogs always see no pending and no ready updates.
    /// </summary>
    public bool HasIncompleteUpdates() { return false; }
    public bool AreUpdatesReadyForInstall() { return false; }
}

/// <summary>Keeps the background check as a scheduled task, next due at the chosen day and hour.</summary>
class ExampleChecker : IBackgroundChecker
{
    private readonly IContext context;
    public ExampleChecker(IContext context) { this.context = context; }

    public bool ScheduleBackgroundChecking(bool enabled, OptionsScheduleDay day, int hour)
    {
        // The task name must be the same in the delete and the save, or turning checking off
        // leaves the old task in place.
        using (ITaskScheduler scheduler = new TaskScheduler(context))
        {
            if (!enabled)
            {
                scheduler.DeleteScheduledTask("NIUpdateServiceCheckTask");
                return true;
            }
            // The next run is the first day-and-hour after now. Example: on a Wednesday at 10:00
            // with Monday and hour 9, today 09:00 has passed, so days are added until Monday
            // 09:00. With EveryDay at 08:00 and hour 9, the next run is today 09:00.
            DateTime next = DateTime.Today.AddHours(hour);
            // The loop ends only when (int)day falls in 0–6, compared against DayOfWeek numbering
            // (Sunday = 0). Any other value except EveryDay never matches.
            while (next <= DateTime.Now || (day != OptionsScheduleDay.EveryDay && (int)next.DayOfWeek != (int)day))
                next = next.AddDays(1);
            scheduler.SaveScheduledTask(new SchedulableTask
            {
                Name = "NIUpdateServiceCheckTask",
                Frequency = day == OptionsScheduleDay.EveryDay ? ScheduledExecutionFrequency.StartDaily : ScheduledExecutionFrequency.StartWeekly,
                NextExecutionDate = next
            });
            Console.WriteLine("scheduled: {0} at {1:yyyy-MM-dd HH:mm}", day, next);
            return true;
        }
    }
}

static class Program
{
    /// <summary>
    /// WinForms dialogs and their OLE-based features need a single-threaded apartment.
    /// </summary>
    [STAThread]
    static int Main(string[] args)
    {
        // With no argument the command is empty, which falls to the usage text and exit code 2.
        string command = args.Length > 0 ? args[0] : "";
        string folder = args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "UpdateViewExample");
        // Does nothing if the folder already exists. The Installers subfolder is not created here.
        Directory.CreateDirectory(folder);
        var context = new ExampleContext { UpdateServicePath = folder, InstallerCacheDir = Path.Combine(folder, "Installers") };
        var engine = new ExampleEngine(context);
        // Must run before any control is created, or the controls keep the unthemed look.
        Application.EnableVisualStyles();

        switch (command)
        {
            case "options":
                // Shown again after each OK, so the saved options show when it reopens.
                DialogResult result;
                do
                {
                    using (var dialog = new UpdateOptionsDialog(engine, new ExampleChecker(context)))
                        result = dialog.ShowDialog();
                    Console.WriteLine("options: {0}; scheduled={1} day={2} hour={3} search={4} mode={5} folder={6} noSsp={7}",
                        result, engine.Options.ScheduledChecking, engine.Options.ScheduleDay, engine.Options.ScheduleHour,
                        engine.Options.UpdateSelection, engine.Options.DownloadMode, context.InstallerCacheDir, context.NoSsp);
                } while (result == DialogResult.OK);
                return 0;

            case "progress":
                using (var dialog = new CheckingProgressDialog())
                {
                    string[] steps = { "Collecting information...", "Checking the web for updates...", "Processing results..." };
                    int step = 0;
                    // This is the WinForms timer, so Tick runs on the UI thread and may call the
                    // dialog directly.
                    var timer = new Timer { Interval = 1500 };
                    timer.Tick += (s, e) =>
                    {
                        // Ticks come 1.5 s apart. Ticks 1–3 show the three steps, and only the
                        // second step gets an extra status (null clears it). Tick 4, 6 s after
                        // Shown, reports success and stops the timer.
                        if (step < steps.Length)
                        {
                            dialog.SetProgressText(ProgressStatus.InProgress, steps[step]);
                            dialog.SetAdditionalStatus(step == 1 ? "Contacting the update server\nwith 3 products" : null);
                        }
                        else
                        {
                            dialog.SetProgressText(ProgressStatus.Success, "Done.");
                            timer.Stop();
                        }
                        step++;
                    };
                    // Started on Shown so no text is set before the dialog's window exists.
                    dialog.Shown += (s, e) => timer.Start();
                    Console.WriteLine("progress: {0}", dialog.ShowDialog());
                    // Disposing also stops the timer when the dialog was closed before the fourth
                    // tick.
                    timer.Dispose();
                }
                return 0;

            case "messagebox":
                AstDialogResult answer = AstMessageBox.Show("New updates are available for 3 products. Install them now?",
                    "Updates Available", AstMessageBoxIcon.Question, AstMessageBoxButtons.YesNoCancel,
                    hyperlink: "http://127.0.0.1/updates", hyperlinkText: "What's new", checkBoxText: "Don't ask again", checkBoxChecked: false);
                Console.WriteLine("messagebox: {0}, checkbox {1}", answer.Result, answer.CheckboxChecked);
                return 0;

            case "help":
                using (var form = new Form { Text = "Help caller" })
                {
                    var launcher = new HelpLauncher(context);
                    // Runs once the form is shown, so the help has an owner window. It is called
                    // first without a page, then with one, and then the form closes so
                    // Application.Run returns.
                    form.Shown += (s, e) => { launcher.LaunchHelp(form); launcher.LaunchHelp(form, "US_UserPrefs.html"); form.Close(); };
                    Application.Run(form);
                }
                return 0;

            case "updates":
                ShowUpdates(engine);
                return 0;

            case "localize":
                // The buttons get no text here. Any text they show comes from Localizer.Localize,
                // which is given only the form and control names.
                using (var form = new Form { Name = "UpdateOptionsDialog", Width = 420, Height = 140 })
                {
                    var flow = new FlowLayoutPanel { Dock = DockStyle.Fill };
                    flow.Controls.Add(new Button { Name = "okButton" });
                    flow.Controls.Add(new Button { Name = "cancelButton" });
                    flow.Controls.Add(new Button { Name = "helpButton" });
                    flow.Controls.Add(new LinkLabel { Name = "additionalProductsLinkLabel", AutoSize = true });
                    form.Controls.Add(flow);
                    Localizer.Localize(form);
                    Application.Run(form);
                }
                return 0;

            default:
                Console.Error.WriteLine("usage: UpdateViewExample.exe options|progress|messagebox|help|updates|localize [update service folder]");
                return 2;
        }
    }

    static void ShowUpdates(IUpdateEngine engine)
    {
        // 52428800 = 50 × 1024 × 1024 bytes. The four updates cover different severities, states,
        // warnings and notification levels.
        var urgent = new UpdateBase { DisplayName = "Driver 2.1 (urgent fix)", DownloadUrl = "http://127.0.0.1/d", DownloadSize = 52428800, Severity = UpdateSeverity.Urgent, CanBeDownloaded = true, SoftwareType = UpdateSoftwareType.Driver, State = UpdateState.Downloading };
        urgent.Notifications.Add(new Notification { NotificationType = UpdateNotificationType.CurrentStatus, Severity = NotificationSeverity.Critical });
        // 1536000 = 1500 × 1024 bytes.
        var patch = new UpdateBase { DisplayName = "Runtime 5.0.1", DownloadUrl = "http://127.0.0.1/r", DownloadSize = 1536000, Severity = UpdateSeverity.ServicePack, CanBeDownloaded = true, SoftwareType = UpdateSoftwareType.RunTimeEngine, Displayed = true };
        patch.Notifications.Add(new Notification { NotificationType = UpdateNotificationType.CurrentStatus, Severity = NotificationSeverity.Warning });
        var info = new UpdateBase { DisplayName = "Toolkit 3.0", Severity = UpdateSeverity.Upgrade, Warnings = UpdateWarnings.InformationOnly, SoftwareType = UpdateSoftwareType.Toolkit, State = UpdateState.InstallError };
        info.Notifications.Add(new Notification { NotificationType = UpdateNotificationType.CurrentStatus, Severity = NotificationSeverity.Info });
        var locked = new UpdateBase { DisplayName = "Module 1.2", DownloadUrl = "http://127.0.0.1/m", DownloadSize = 2048, Severity = UpdateSeverity.Critical, CanBeDownloaded = true, Warnings = UpdateWarnings.SspResultsRevisionMismatch, SoftwareType = UpdateSoftwareType.GlobalResourceExplorer, State = UpdateState.VerifyComplete };

        // AllowUserToAddRows is off, so no blank new-row line follows the four updates.
        var grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells };
        grid.Columns.Add(new DataGridViewImageColumn { HeaderText = "", Name = "icon" });
        grid.Columns.Add(new DataGridViewImageColumn { HeaderText = "Section", Name = "section" });
        grid.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Install", Name = "check" });
        // The column order (icon, section, check, then these seven) must match the order of the
        // values in Rows.Add below.
        foreach (string name in new[] { "Update", "Size", "Group", "Type", "Status", "Checkbox", "Tooltip" })
            grid.Columns.Add(name, name);
        foreach (UpdateBase update in new[] { urgent, patch, info, locked })
        {
            var row = new DisplayUpdate(update, true, false);
            row.SetGroupSeverity(1);
            row.SetHighestSeverityIcon();
            // No icon is shown as an empty cell (Mono's grid draws a cross for null).
            Image none = new Bitmap(16, 16);
            grid.Rows.Add(row.SeverityIcon ?? none, UpdateSeverityResources.GetSectionIconForUpdate(update) ?? none, row.Checked, row.DisplayTitle, row.DisplaySize,
                row.Severity, row.SoftwareType, row.StatusIndicator, row.GetUpdateCheckboxBehavior(engine), row.SeverityIconTooltip);
        }
        // Disposing the form also disposes the grid it holds.
        using (var form = new Form { Text = "Updates", Width = 900, Height = 220 })
        {
            form.Controls.Add(grid);
            Application.Run(form);
        }
    }
}

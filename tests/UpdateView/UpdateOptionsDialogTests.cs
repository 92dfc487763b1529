using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TELRAVIK.UpdateService.Common;
using TELRAVIK.UpdateService.UpdateView;
using Xunit;
using static Tests.UpdateView.DialogDriver;

namespace Tests.UpdateView;

[Collection("WinForms")]
public class UpdateOptionsDialogTests
{
    private static int Number(Control root, string combo)
    {
        return ((DropDownItem)Find<ComboBoxEdit>(root, combo).SelectedItem).Number;
    }

    private static void Select(Control root, string combo, int number)
    {
        var box = Find<ComboBoxEdit>(root, combo);
        foreach (DropDownItem item in box.Items)
            if (item.Number == number) box.SelectedItem = item;
    }

    [Fact]
    public void OkSavesAbsoluteFolderAndScheduleAndReopensWithThem()
    {
        var engine = new TestEngine();
        string folder = Path.Combine(engine.Context.UpdateServicePath, "saved");
        var dialog = new UpdateOptionsDialog(engine, engine);
        string error = null;
        DialogResult result = ShowDriven(dialog,
            () =>
            {
                // No stored task: the schedule comes from the options, checking is off.
                Assert.Equal((int)OptionsScheduleDay.Tuesday, Number(dialog, "dxDayComboBoxEdit"));
                Assert.Equal(7, Number(dialog, "dxHourComboBoxEdit"));
                Assert.Equal(engine.Context.InstallerCacheDir, Find<ButtonEdit>(dialog, "dxDirectoryTextEdit").Text);
                Assert.False(Find<ComboBoxEdit>(dialog, "dxDayComboBoxEdit").Enabled);
                Assert.False(Find<SimpleButton>(dialog, "okButton").Enabled);
                Find<CheckEdit>(dialog, "dxEnableCheckingCheckEdit").Checked = true;
                Assert.True(Find<ComboBoxEdit>(dialog, "dxDayComboBoxEdit").Enabled);
                Assert.True(Find<SimpleButton>(dialog, "okButton").Enabled);
                Select(dialog, "dxDayComboBoxEdit", (int)OptionsScheduleDay.EveryDay);
                Select(dialog, "dxHourComboBoxEdit", 0);
                Select(dialog, "dxDownloadModeComboBoxEdit", (int)OptionsDownloadMode.Store);
                Find<ButtonEdit>(dialog, "dxDirectoryTextEdit").Text = "relative/folder";
                Find<SimpleButton>(dialog, "okButton").PerformClick();
            },
            () => error = Answer("okButton"),
            () =>
            {
                Assert.True(dialog.Visible);
                Find<ButtonEdit>(dialog, "dxDirectoryTextEdit").Text = folder;
                Find<SimpleButton>(dialog, "okButton").PerformClick();
            });
        Assert.Equal(DialogResult.OK, result);
        Assert.Contains("relative/folder", error);
        Assert.Equal(folder, engine.Context.InstallerCacheDir);
        Assert.True(engine.Options.ScheduledChecking);
        Assert.Equal(OptionsScheduleDay.EveryDay, engine.Options.ScheduleDay);
        Assert.Equal(0, engine.Options.ScheduleHour);
        Assert.Equal(OptionsDownloadMode.Store, engine.Options.DownloadMode);
        Assert.Equal("True EveryDay 0", engine.Scheduled[engine.Scheduled.Count - 1]);

        // Reopened, the schedule comes from the stored task.
        engine.Options.ScheduleDay = OptionsScheduleDay.Friday;
        var reopened = new UpdateOptionsDialog(engine, engine);
        ShowDriven(reopened, () =>
        {
            Assert.True(Find<CheckEdit>(reopened, "dxEnableCheckingCheckEdit").Checked);
            Assert.Equal((int)OptionsScheduleDay.EveryDay, Number(reopened, "dxDayComboBoxEdit"));
            Assert.Equal(0, Number(reopened, "dxHourComboBoxEdit"));
            Assert.Equal((int)OptionsDownloadMode.Store, Number(reopened, "dxDownloadModeComboBoxEdit"));
            Assert.Equal(folder, Find<ButtonEdit>(reopened, "dxDirectoryTextEdit").Text);
            Find<SimpleButton>(reopened, "cancelButton").PerformClick();
        });
    }

    [Fact]
    public void CancelAfterEditAsksNoSspWarnsAndHelpWarnsWhenMissing()
    {
        var engine = new TestEngine();
        var dialog = new UpdateOptionsDialog(engine, engine);
        var noSsp = (CheckEdit)null;
        string warning = null, help = null;
        DialogResult result = ShowDriven(dialog,
            () =>
            {
                noSsp = Find<CheckEdit>(dialog, "optionsNoSspCheckBox");
                noSsp.Checked = true;
            },
            () => warning = Answer("cancelButton"),
            () =>
            {
                Assert.False(noSsp.Checked);
                Assert.False(Find<SimpleButton>(dialog, "okButton").Enabled);
                Find<SimpleButton>(dialog, "helpButton").PerformClick();
            },
            () => help = Answer("okButton"),
            () =>
            {
                Select(dialog, "dxHourComboBoxEdit", 23);
                Assert.True(Find<SimpleButton>(dialog, "okButton").Enabled);
                Find<SimpleButton>(dialog, "cancelButton").PerformClick();
            },
            () => Answer("noButton"),
            () =>
            {
                Assert.True(dialog.Visible);
                Find<SimpleButton>(dialog, "cancelButton").PerformClick();
            },
            () => Answer("yesButton"));
        Assert.Equal(DialogResult.Cancel, result);
        Assert.Equal(TELRAVIK.UpdateService.UpdateView.Properties.Resources.Control_optionsEnableNoSspWarning, warning);
        Assert.Equal(TELRAVIK.UpdateService.UpdateView.Properties.Resources.HelpDocumentNotFoundBody, help);
        Assert.Equal(7, engine.Options.ScheduleHour);
        Assert.Empty(engine.Scheduled);
        Assert.False(engine.Context.NoSsp);
    }

    [Fact]
    public void WeeklyTaskGivesDayAndHourFromItsNextRunAndNeverTaskCountsAsNone()
    {
        var engine = new TestEngine();
        using (var scheduler = new TaskScheduler(engine.Context))
            scheduler.SaveScheduledTask(new SchedulableTask { Name = "NIUpdateServiceCheckTask", Frequency = ScheduledExecutionFrequency.StartWeekly, NextExecutionDate = new DateTime(2026, 12, 17, 15, 0, 0) });
        var weekly = new UpdateOptionsDialog(engine, engine);
        ShowDriven(weekly, () =>
        {
            Assert.True(Find<CheckEdit>(weekly, "dxEnableCheckingCheckEdit").Checked);
            Assert.Equal((int)DayOfWeek.Thursday, Number(weekly, "dxDayComboBoxEdit"));
            Assert.Equal(15, Number(weekly, "dxHourComboBoxEdit"));
            Find<CheckEdit>(weekly, "dxEnableCheckingCheckEdit").Checked = false;
            Assert.False(Find<ComboBoxEdit>(weekly, "dxHourComboBoxEdit").Enabled);
            Find<SimpleButton>(weekly, "okButton").PerformClick();
        });
        Assert.Equal("False Thursday 15", engine.Scheduled.Single());

        using (var scheduler = new TaskScheduler(engine.Context))
            scheduler.SaveScheduledTask(new SchedulableTask { Name = "NIUpdateServiceCheckTask", Frequency = ScheduledExecutionFrequency.Never, NextExecutionDate = new DateTime(2026, 12, 17, 15, 0, 0) });
        engine.Options.ScheduleDay = OptionsScheduleDay.Sunday;
        engine.Options.ScheduleHour = 22;
        var never = new UpdateOptionsDialog(engine, engine);
        ShowDriven(never, () =>
        {
            Assert.False(Find<CheckEdit>(never, "dxEnableCheckingCheckEdit").Checked);
            Assert.Equal((int)OptionsScheduleDay.Sunday, Number(never, "dxDayComboBoxEdit"));
            Assert.Equal(22, Number(never, "dxHourComboBoxEdit"));
            Find<SimpleButton>(never, "cancelButton").PerformClick();
        });
    }

    [Fact]
    public void FolderButtonReachesTheManagedFolderBrowser()
    {
        var engine = new TestEngine();
        var dialog = new UpdateOptionsDialog(engine, engine);
        ButtonEdit folder = null;
        ShowDriven(dialog,
            () =>
            {
                folder = Find<ButtonEdit>(dialog, "dxDirectoryTextEdit");
                folder.Text = engine.Context.UpdateServicePath + "/";
                folder.Controls.OfType<Button>().Single().PerformClick();
            },
            () =>
            {
                // The managed folder browser opens at the folder in the box; OK chooses it.
                Form browser = Application.OpenForms.Cast<Form>().Last();
                Assert.NotNull(browser.Controls.OfType<TreeView>().Single());
                browser.AcceptButton.PerformClick();
            },
            () =>
            {
                Assert.Equal(engine.Context.UpdateServicePath + "/", folder.Text);
                Assert.True(Find<SimpleButton>(dialog, "okButton").Enabled);
                Find<SimpleButton>(dialog, "okButton").PerformClick();
            });
        Assert.Equal(folder.Text, engine.Context.InstallerCacheDir);
    }
}

using System.Linq;
using TELRAVIK.UpdateService.Common;
using TELRAVIK.UpdateService.UpdateView;
using TELRAVIK.UpdateService.UpdateView.ListOfUpdatesViews.GridControl;
using Xunit;
using Behavior = TELRAVIK.UpdateService.UpdateView.ListOfUpdatesViews.GridControl.DisplayUpdate.CheckboxBehavior;
using Res = TELRAVIK.UpdateService.UpdateView.Properties.Resources;

namespace Tests.UpdateView;

public class DisplayUpdateTests
{
    private static UpdateBase Update(UpdateSeverity severity, params NotificationSeverity[] notices)
    {
        var update = new UpdateBase { DisplayName = "Driver", DownloadUrl = "http://127.0.0.1/d", DownloadSize = 1024, Severity = severity, CanBeDownloaded = true, State = UpdateState.Downloading };
        update.ChainedUpdates.Add(new UpdateBase { DownloadSize = 512 });
        foreach (NotificationSeverity notice in notices)
            update.Notifications.Add(new Notification { NotificationType = UpdateNotificationType.CurrentStatus, Severity = notice });
        return update;
    }

    [Fact]
    public void RowShowsUpdateWithItsIconGroupAndStatus()
    {
        UpdateBase update = Update(UpdateSeverity.Urgent, NotificationSeverity.Warning, NotificationSeverity.Critical);
        update.Notifications.Add(new Notification { NotificationType = UpdateNotificationType.Description, Severity = NotificationSeverity.Fatal });
        var row = new DisplayUpdate(update, true, false);
        row.SetGroupSeverity(2);
        row.SetHighestSeverityIcon();
        Assert.Equal("Driver", row.DisplayTitle);
        Assert.Equal("1.5 KB", row.DisplaySize);
        Assert.Equal(string.Format(Res.UpdateListSectionTitle_DisplayFormat, Res.UpdateListSectionTitle_Critical, 2), row.Severity);
        Assert.Equal(Res.UpdateState_Downloading, row.StatusIndicator);
        Assert.NotNull(row.SeverityIcon);
        Assert.Equal(Res.CriticalIconTooltip, row.SeverityIconTooltip);
        Assert.True(row.Checked);
        Assert.Equal(Behavior.Allowed, row.GetUpdateCheckboxBehavior(new TestEngine()));
        Assert.NotNull(UpdateSeverityResources.GetSectionIconForUpdate(update));
        Assert.Null(UpdateSeverityResources.GetSectionIconForUpdate(Update(UpdateSeverity.Critical)));
        Assert.Null(UpdateSeverityResources.GetSectionIconForUpdate(null));
    }

    [Fact]
    public void SeverityGroupingAndIcons()
    {
        var servicePack = new DisplayUpdate(Update(UpdateSeverity.ServicePack, NotificationSeverity.Info), false, false);
        servicePack.SetGroupSeverity(0, false);
        servicePack.SetHighestSeverityIcon();
        Assert.Equal(Res.UpdateListSectionTitle_Patch, servicePack.Severity);
        Assert.NotNull(servicePack.SeverityIcon);
        Assert.Null(servicePack.SeverityIconTooltip);

        var upgrade = new DisplayUpdate(Update(UpdateSeverity.Upgrade, NotificationSeverity.Warning), false, false);
        upgrade.SetGroupSeverity(0, false);
        upgrade.SetHighestSeverityIcon();
        Assert.Equal(Res.UpdateListSectionTitle_Other, upgrade.Severity);
        Assert.Equal(Res.WarningIconTooltip, upgrade.SeverityIconTooltip);

        var placeholder = new DisplayUpdate(UpdateSeverity.Critical, PlaceholderGroupStatus.Empty, "none found");
        placeholder.SetHighestSeverityIcon();
        Assert.Equal(string.Format(Res.UpdateListSectionTitle_DisplayFormat, Res.UpdateListSectionTitle_Critical, "none found"), placeholder.Severity);
        Assert.Equal(string.Empty, placeholder.StatusIndicator);
        Assert.Null(placeholder.SeverityIcon);
        placeholder.Checked = true;
        Assert.False(placeholder.Checked);
    }

    [Fact]
    public void CheckboxBehaviorFollowsWarningsDownloadEngineAndAccessMode()
    {
        var engine = new TestEngine();
        UpdateBase update = Update(UpdateSeverity.Patch);
        var row = new DisplayUpdate(update, true, false);

        update.Warnings = UpdateWarnings.InformationOnly | UpdateWarnings.SspResultsRevisionMismatch;
        Assert.Equal(Behavior.InformationOnly, row.GetUpdateCheckboxBehavior(engine));
        update.Warnings = UpdateWarnings.SspResultOnlyTheseCachedConstraints;
        Assert.Equal(Behavior.SspLocked, row.GetUpdateCheckboxBehavior(engine));
        update.Warnings = UpdateWarnings.None;

        row.DisabledDueToInclusion = true;
        Assert.Equal(Behavior.NotAllowed, row.GetUpdateCheckboxBehavior(engine));
        row.DisabledDueToInclusion = false;
        update.CanBeDownloaded = false;
        Assert.Equal(Behavior.NotAllowed, row.GetUpdateCheckboxBehavior(null));
        row.Checked = true;
        Assert.False(row.Checked);
        update.CanBeDownloaded = true;

        engine.Incomplete = true;
        Assert.Equal(Behavior.Disabled, row.GetUpdateCheckboxBehavior(engine));
        engine.Incomplete = false;

        engine.AccessMode.AccessMode = AccessMode.PreviewReportedVariables;
        Assert.Equal(Behavior.NotAllowed, row.GetUpdateCheckboxBehavior(engine));
        update.Severity = UpdateSeverity.Critical;
        Assert.Equal(Behavior.Allowed, row.GetUpdateCheckboxBehavior(engine));
        engine.AccessMode.AccessMode = AccessMode.ReportedVariables;
        Assert.Equal(Behavior.NotAllowed, row.GetUpdateCheckboxBehavior(engine));
    }

    [Fact]
    public void StatusIndicatorShowsPausedDownloadsAndChainedSize()
    {
        UpdateBase update = Update(UpdateSeverity.Patch);
        var row = new DisplayUpdate(update, false, false);
        update.State = UpdateState.Downloading | UpdateState.DownloadLowerLayer;
        Assert.Equal(Res.UpdateState_DownloadPaused, row.StatusIndicator);
        row.IncludeChainedUpdatesInDisplaySize = false;
        Assert.Equal("1 KB", row.DisplaySize);
    }
}

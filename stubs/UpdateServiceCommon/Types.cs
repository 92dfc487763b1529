// Stand-in for the update service's common library: options, enums and the update model the
// update dialogs read, with the members they use.
using System;
using System.Collections.Generic;

namespace TELRAVIK.UpdateService.Common
{
    /// <summary>Days follow DayOfWeek, with every day one past Saturday.</summary>
    public enum OptionsScheduleDay { Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday, EveryDay }
    public enum OptionsUpdateSearchType { All, CriticalOnly }
    public enum OptionsDownloadMode { Install, Store, WhenAppIsNotRunning }

    public class UpdateOptions
    {
        public bool ScheduledChecking { get; set; }
        public OptionsScheduleDay ScheduleDay { get; set; }
        public int ScheduleHour { get; set; }
        public OptionsUpdateSearchType UpdateSelection { get; set; }
        public OptionsDownloadMode DownloadMode { get; set; }
    }

    public enum AccessMode
    {
        NoRestrictions,
        PreviewReportedVariables,
        NoReportedVariables,
        ReportedVariables,
        ReportedVariables_And_AllGlobalAppProperties,
        ReportedVariables_And_AllGlobalAppProperties_And_CalculatedProperties
    }

    public class UpdateAccessMode
    {
        public AccessMode AccessMode { get; set; }
    }

    public enum ErrorCode { Success }
    public enum ErrorType { NullArgument }
    public enum ProgressStatus { InProgress, Cancel, Success }

    public class UpdateServiceException : Exception
    {
        public UpdateServiceException(ErrorType type, string message) : base(message) { ErrorType = type; }
        public ErrorType ErrorType { get; private set; }
    }

    public enum UpdateSoftwareType
    {
        Other, Adapter, Api, Application, Driver, Firmware, Hardware, Module, PluginOrAddOn,
        RunTimeEngine, Toolkit, Utility, GlobalResourceExplorer
    }

    [Flags]
    public enum UpdateWarnings
    {
        None = 0,
        InformationOnly = 1,
        SspResultTheseCachedConstraints = 2,
        SspResultOnlyTheseCachedConstraints = 4,
        SspResultsRevisionMismatch = 8
    }

    /// <summary>Steps of an update; DownloadLowerLayer is a flag added to a state while a lower layer downloads.</summary>
    [Flags]
    public enum UpdateState
    {
        Normal = 0, Customized, Downloaded, Downloading, DownloadComplete, DownloadResuming, DownloadError,
        DownloadCustomError, DownloadCreatingSnapshot, Installing, InstallErrorBecauseCancel,
        InstallCustomErrorBecauseCancel, InstallError, InstallCustomError, VerifyInstall, VerifyComplete,
        DownloadZipExtracting, InstallCompleteNoChange,
        DownloadLowerLayer = 0x100
    }

    /// <summary>Ordered from least to most severe.</summary>
    public enum NotificationSeverity { Info, Warning, Critical, Fatal }
    public enum UpdateNotificationType { CurrentStatus, Description }

    public class Notification
    {
        public UpdateNotificationType NotificationType { get; set; }
        public NotificationSeverity Severity { get; set; }
    }

    public enum PlaceholderGroupStatus { NotAPlaceholder, Empty }

    /// <summary>One instance per severity, so severities compare by reference.</summary>
    public sealed class UpdateSeverity
    {
        public static readonly UpdateSeverity Urgent = new UpdateSeverity("Urgent", true);
        public static readonly UpdateSeverity Critical = new UpdateSeverity("Critical", false);
        public static readonly UpdateSeverity Patch = new UpdateSeverity("Patch", false);
        public static readonly UpdateSeverity ServicePack = new UpdateSeverity("ServicePack", false);
        public static readonly UpdateSeverity Upgrade = new UpdateSeverity("Upgrade", false);

        private readonly string name;
        private UpdateSeverity(string name, bool isUrgent) { this.name = name; IsUrgent = isUrgent; }
        public bool IsUrgent { get; private set; }
        public override string ToString() { return name; }
    }

    public class UpdateBase
    {
        public UpdateBase()
        {
            Severity = UpdateSeverity.Patch;
            Notifications = new List<Notification>();
            ChainedUpdates = new List<UpdateBase>();
        }

        public string DisplayName { get; set; }
        public string DownloadUrl { get; set; }
        public long DownloadSize { get; set; }
        /// <summary>Updates installed together with this one.</summary>
        public IList<UpdateBase> ChainedUpdates { get; private set; }
        public UpdateSeverity Severity { get; set; }
        public bool CanBeDownloaded { get; set; }
        public UpdateWarnings Warnings { get; set; }
        public bool EnableFeatureTree { get; set; }
        public UpdateSoftwareType SoftwareType { get; set; }
        public bool Displayed { get; set; }
        public UpdateState State { get; set; }
        public IList<Notification> Notifications { get; private set; }

        public long GetSizeForDisplay(bool includeChained)
        {
            long size = DownloadSize;
            if (includeChained)
                foreach (UpdateBase chained in ChainedUpdates) size += chained.GetSizeForDisplay(true);
            return size;
        }

        public bool IsCritical()
        {
            return Severity == UpdateSeverity.Urgent || Severity == UpdateSeverity.Critical;
        }
    }
}

namespace TELRAVIK.UpdateService.UpdatePresentation
{
    using TELRAVIK.UpdateService.Common;

    public static class UpdateSeverityBehavior
    {
        /// <summary>Service packs are listed with patches; every other severity keeps its own group.</summary>
        public static UpdateSeverity GetSeverityForGrouping(UpdateSeverity severity)
        {
            return severity == UpdateSeverity.ServicePack ? UpdateSeverity.Patch : severity;
        }
    }
}

/*
 * Wraps one update, or a placeholder row with no update, as a row model for the update grid. It
 * derives the section title, size text, status text, checkbox behavior and severity icon from the
 * wrapped UpdateBase and, for the checkbox, an optional engine. Both constructors call
 * SetGroupSeverity after SeverityValue and CustomStatus are set, and callers can call it again
 * later with a count or without the status to rewrite Severity. Checked, SspLocked and
 * GetHighestNotificationSeverity allow a null UpdateBase, while StatusIndicator returns early for
 * placeholders. Defining CODE_ANALYSIS keeps the SuppressMessage attribute below, because that
 * attribute is conditional on this symbol.
 */
#define CODE_ANALYSIS
using System;
using TELRAVIK.UpdateService.Common;
using TELRAVIK.UpdateService.UpdatePresentation;
using System.Collections.Generic;
using System.Drawing;
using TELRAVIK.UpdateService.UpdateView.Properties;
using System.Diagnostics.CodeAnalysis;

namespace TELRAVIK.UpdateService.UpdateView.ListOfUpdatesViews.GridControl
{
	public class DisplayUpdate
	{
        /// <summary>
        /// Outcomes of GetUpdateCheckboxBehavior. The first check that matches in that method
        /// decides which value is returned.
        /// </summary>
        public enum CheckboxBehavior
        {
            Allowed,
            NotAllowed,
            Disabled,
            SspLocked,
            InformationOnly
        }

        /// <summary>
        /// Raw severity of the row. SetGroupSeverity groups it into one of three section titles.
        /// </summary>
        protected UpdateSeverity SeverityValue { get; set; }
        protected UpdateSoftwareType SoftwareTypeValue { get; set; }
        protected bool UpdateChecked { get; set; }
        protected bool IncludeChainedInSize { get; set; }
        /// <summary>
        /// Set only by the placeholder constructor. When it is non-empty, SetGroupSeverity puts it
        /// in the count slot of the section title.
        /// </summary>
        protected string CustomStatus { get; set; }
        /// <summary>
        /// True when the update has not been displayed yet. StatusIndicator then shows the New
        /// indicator if no earlier rule applies.
        /// </summary>
        protected bool IsNew { get; set; }

        /// <summary>
        /// Builds a row for a real update and throws UpdateServiceException (NullArgument) when
        /// update is null. updateChecked goes straight to the backing property, so the
        /// CanBeDownloaded rule in the Checked setter is not applied here.
        /// </summary>
        public DisplayUpdate(UpdateBase update, bool updateChecked, bool canHide)
        {
            if (update == null)
                throw new UpdateServiceException(ErrorType.NullArgument, "DisplayUpdate cannot be constructed because the update parameter is null.");

			this.UpdateBase = update;
            this.DisplayTitle = update.DisplayName;
            // Must be set before the next line, which reads IncludeChainedUpdatesInDisplaySize,
            // and that getter returns this field. Writing the field rather than the property
            // avoids the setter's own size calculation.
            this.IncludeChainedInSize = true;
            // An update with no download URL shows an empty size. Otherwise the size includes
            // chained updates, because of the line above.
            this.DisplaySize = !String.IsNullOrEmpty(update.DownloadUrl) ? update.GetSizeForDisplay(this.IncludeChainedUpdatesInDisplaySize).BytesToFormattedString() : String.Empty;
            this.SeverityValue = update.Severity;
            this.CanHide = canHide;
            this.UpdateChecked = updateChecked;
            this.EnableCustomizeInstaller = update.EnableFeatureTree;

            // GRE updates are listed in the "other" software type section.
            if (update.SoftwareType == UpdateSoftwareType.GlobalResourceExplorer)
            {
                SoftwareTypeValue = UpdateSoftwareType.Other;
            }
            else
            {
                SoftwareTypeValue = update.SoftwareType;
            }

            // Marks the row as real, so IsPlaceholder is false and StatusIndicator reads
            // UpdateBase.
            PlaceholderStatus = PlaceholderGroupStatus.NotAPlaceholder;
            // Here count is 0, includeStatus is true and CustomStatus is null, so no branch in
            // SetGroupSeverity assigns anything and Severity stays null. A caller must later pass
            // a count or includeStatus false to get a title.
            this.SetGroupSeverity();
            this.IsNew = !update.Displayed;

            // The lists start empty and only their contents can change from outside, because the
            // setters are private.
            this.IncluderUpdateNames = new List<string>();
            this.DuplicateUpdateNames = new List<string>();
        }

        /// <summary>
        /// Builds a placeholder group row. UpdateBase, DisplayTitle and DisplaySize stay null, and
        /// IsPlaceholder is true unless status is NotAPlaceholder.
        /// </summary>
        public DisplayUpdate(UpdateSeverity severity, PlaceholderGroupStatus status, string message)
        {
            this.SeverityValue = severity;
            this.CustomStatus = message;
            this.PlaceholderStatus = status;
            // With a non-empty message, Severity becomes the format string filled with the grouped
            // title and the message, for example the critical title with the message in place of
            // the count.
            this.SetGroupSeverity();

            this.IncluderUpdateNames = new List<string>();
            this.DuplicateUpdateNames = new List<string>();
        }

        /// <summary>
        /// Picks one of three titles from the grouped severity: Urgent or Critical give the
        /// critical title, Patch gives the patch title, and anything else gives the other title.
        /// Then it formats Severity. For example, count 3 on a Critical row formats the critical
        /// title with 3. When no branch applies, Severity keeps its earlier value.
        /// </summary>
        public void SetGroupSeverity(int count = 0, bool includeStatus = true)
        {
            string severity = String.Empty;
            // Grouping may map the raw severity to another value before the comparisons below.
            UpdateSeverity value = UpdateSeverityBehavior.GetSeverityForGrouping(SeverityValue);
            if (value == UpdateSeverity.Urgent || value == UpdateSeverity.Critical)
            {
                severity = Properties.Resources.UpdateListSectionTitle_Critical;
            }
            else if (value == UpdateSeverity.Patch)
            {
                severity = Properties.Resources.UpdateListSectionTitle_Patch;
            }
            else
            {
                severity = Properties.Resources.UpdateListSectionTitle_Other;
            }

            // Used by the Update Page (grid 2 highest severity)
            if (count > 0)
            {
                this.Severity = StringUtils.FormatLocal(Properties.Resources.UpdateListSectionTitle_DisplayFormat, severity, count);
            }
            else if (includeStatus == false)
            {
                this.Severity = severity;
            }
            // Used by the Update Monitor view. Prevents adding an empty () because the count value is not used
            else if (!String.IsNullOrEmpty(this.CustomStatus))
            {
                this.Severity = StringUtils.FormatLocal(Properties.Resources.UpdateListSectionTitle_DisplayFormat, severity, this.CustomStatus);
            }
        }

		public int Progress { get; set; }
        public bool CanHide { get; set; }
        public Bitmap SeverityIcon { get; set; }
        public String SeverityIconTooltip { get; set; }
		public string DisplayTitle { get; set; }
		public string DisplaySize { get; set; }
        /// <summary>
        /// Disabled incluson now means that this update will be installed as part of the updater that is including it.
        /// Therefore it should always be disabled/non-checkable, as the including updater will ensure it is installed.
        /// </summary>
        public bool DisabledDueToInclusion { get; set; }
        /// <summary>
        /// Gets Names of updaters that includes this update
        /// </summary>
        public IList<string> IncluderUpdateNames { get; private set; }

        /// <summary>
        /// Whether this update is disabled because it is a duplicate of the one selected already
        /// </summary>
        public bool DisabledDueToDuplication { get; set; }
        /// <summary>
        /// Returns the display name of the update that is duplicated by this one.
        /// </summary>
        public IList<string> DuplicateUpdateNames { get; private set; }

        /// <summary>
        /// Never checked when there is no update or the update cannot be downloaded.
        /// </summary>
        public bool Checked
        {
            get
            {
                return this.UpdateChecked;
            }
            set
            {
                // Forced to false when there is no update or the update cannot be downloaded. So
                // setting true on such a row still reads back false.
                this.UpdateChecked = ((this.UpdateBase == null) || (this.UpdateBase.CanBeDownloaded == false))
                    ? false
                    : value;
            }
        }
        public bool SspLocked
        {
            get
            {
                // True when any one of the three SSP result warning flags is set. A placeholder
                // with no update is never locked.
                return this.UpdateBase != null &&
                    (this.UpdateBase.Warnings.HasFlag(UpdateWarnings.SspResultTheseCachedConstraints) ||
                     this.UpdateBase.Warnings.HasFlag(UpdateWarnings.SspResultOnlyTheseCachedConstraints) ||
                     this.UpdateBase.Warnings.HasFlag(UpdateWarnings.SspResultsRevisionMismatch));
            }
        }

        public bool EnableCustomizeInstaller { get; set; }
        public string Severity { get; protected set; }
        public Boolean IsPlaceholder
        {
            get
            {
                // Any status other than NotAPlaceholder counts as a placeholder, which is why the
                // update constructor sets that value explicitly.
                return (this.PlaceholderStatus != PlaceholderGroupStatus.NotAPlaceholder);
            }
        }
        public PlaceholderGroupStatus PlaceholderStatus { get; set; }
        
        public string SoftwareType
        {
            get
            {
                // Maps the type to its localized section heading. GlobalResourceExplorer was
                // already turned into Other in the constructor, PluginOrAddOn uses the reference
                // section resource, and unlisted values fall to the other heading.
                switch (this.SoftwareTypeValue)
                {
                    case UpdateSoftwareType.Adapter:
                        return Properties.Resources.Control_adeSection;
                    case UpdateSoftwareType.Api:
                        return Properties.Resources.Control_apiSection;
                    case UpdateSoftwareType.Application:
                        return Properties.Resources.Control_applicationSection;
                    case UpdateSoftwareType.Driver:
                        return Properties.Resources.Control_driverSection;
                    case UpdateSoftwareType.Firmware:
                        return Properties.Resources.Control_firmwareSection;
                    case UpdateSoftwareType.Hardware:
                        return Properties.Resources.Control_hardwareSection;
                    case UpdateSoftwareType.Module:
                        return Properties.Resources.Control_moduleSection;
                    case UpdateSoftwareType.PluginOrAddOn:
                        return Properties.Resources.Control_referenceSection;
                    case UpdateSoftwareType.RunTimeEngine:
                        return Properties.Resources.Control_runTimeSection;
                    case UpdateSoftwareType.Toolkit:
                        return Properties.Resources.Control_toolkitSection;
                    case UpdateSoftwareType.Utility:
                        return Properties.Resources.Control_utilitySection;
                    case UpdateSoftwareType.Other:
                    default:
                        return Properties.Resources.Control_otherSection;
                }
            }
        }

        /// <summary>
        /// The attribute is kept in the build only because CODE_ANALYSIS is defined at the top of
        /// the file.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification="OK to suppress because the large switch statement is triggering this warning.")]
        public string StatusIndicator
        {
            get
            {
                // Placeholder rows have no status text, and returning here keeps the switch from
                // reading their UpdateBase.
                if (this.IsPlaceholder)
                {
                    return String.Empty;
                }

                // Each case matches one exact state value. A combined value that matches none of
                // them goes to the default branch.
                switch (this.UpdateBase.State)
                {
                    // States displaying "Pending"
                    case UpdateState.Normal:
                    case UpdateState.Customized:
                    case UpdateState.Downloaded:
                        return Properties.Resources.UpdateState_Pending;
                    
                    // States displaying "Downloading"
                    case UpdateState.Downloading:                       
                        return Properties.Resources.UpdateState_Downloading;

                    // States displaying "Downloaded"
                    case UpdateState.DownloadComplete:
                        return Properties.Resources.UpdateState_Downloaded;

                    // States displaying "Resuming"
                    case UpdateState.DownloadResuming:
                        return Properties.Resources.UpdateState_Resuming;
                    
                    // States displaying "Error Downloading" 
                    case UpdateState.DownloadError:
                    case UpdateState.DownloadCustomError:
                        return Properties.Resources.UpdateState_ErrorDownloading;

                    // States displaying "Download Complete"
                    case UpdateState.DownloadCreatingSnapshot:
                        return Properties.Resources.UpdateState_DownloadComplete;

                    // States displaying "Installing" 
                    case UpdateState.Installing:
                        return Properties.Resources.UpdateState_Installing;
                    
                    // States displaying "Installation Canceled"
                    case UpdateState.InstallErrorBecauseCancel:
                    case UpdateState.InstallCustomErrorBecauseCancel:
                        return Properties.Resources.UpdateState_InstallationCanceled;

                    // States displaying "Error Installing"
                    case UpdateState.InstallError:
                    case UpdateState.InstallCustomError:
                        return Properties.Resources.UpdateState_ErrorInstalling;

                    // States displaying "Verifying"
                    case UpdateState.VerifyInstall:
                        return Properties.Resources.UpdateState_Verifying;

                    // States displaying "Verified"
                    case UpdateState.VerifyComplete:
                        return Properties.Resources.UpdateState_Verified;

                    // States displaying "Extracting"
                    case UpdateState.DownloadZipExtracting:
                        return Properties.Resources.UpdateState_Extracting;

                    // States displaying "Installation Complete"
                    case UpdateState.InstallCompleteNoChange:
                        return Properties.Resources.UpdateState_InstallationComplete;

					default:
						// This is checked before severity and newness, so a paused download shows
						// Paused even on an urgent or new update.
						if (this.UpdateBase.State.HasFlag(UpdateState.DownloadLowerLayer))
						{ // Theoretically all states where updates are starting to download should include DownloadLowerLayer
							return Properties.Resources.UpdateState_DownloadPaused;
						}
						
                        // Uses the raw severity of the update, not the grouped SeverityValue. So
                        // only Urgent itself, not Critical, shows the urgent indicator.
                        if (this.UpdateBase.Severity.Equals(UpdateSeverity.Urgent))
                        {
                            return Properties.Resources.UpdateIndicator_Urgent;
                        }
						
                        if (this.IsNew)
                        {
                            return Properties.Resources.UpdateIndicator_New;
                        }
						
                        return string.Empty;
                }
                
            }
        }


        public UpdateBase UpdateBase { get; set; }

        /// <summary>
        /// Setting this recomputes DisplaySize from UpdateBase with the new flag, so the size text
        /// always follows the flag. The getter only returns the field.
        /// </summary>
        public Boolean IncludeChainedUpdatesInDisplaySize
        {
            get
            {
                return this.IncludeChainedInSize;
            }
            set
            {
                this.IncludeChainedInSize = value;
                this.DisplaySize = this.UpdateBase.GetSizeForDisplay(this.IncludeChainedInSize).BytesToFormattedString();
            }
        }

        /// <summary>
        /// Checks run in a fixed order and the first match wins: InformationOnly, then SspLocked,
        /// then NotAllowed for an update that cannot be downloaded or is disabled by inclusion or
        /// duplication. Only after that come the engine checks. With a null engine, a row that
        /// passes the first three checks is Allowed.
        /// </summary>
        public CheckboxBehavior GetUpdateCheckboxBehavior(IUpdateEngine engine)
        {
            if (this.UpdateBase.Warnings.HasFlag(UpdateWarnings.InformationOnly))
            {
                return CheckboxBehavior.InformationOnly;
            }

            if (this.SspLocked == true)
            {
                return CheckboxBehavior.SspLocked;
            }

            if ((!this.UpdateBase.CanBeDownloaded) || this.DisabledDueToInclusion || this.DisabledDueToDuplication)
            {
                return CheckboxBehavior.NotAllowed;
            }

            if (engine != null)
            {
                // Disabled while the engine has incomplete updates, or when updates are ready to
                // install and the download mode is WhenAppIsNotRunning.
                if (engine.HasIncompleteUpdates() || (engine.Options.DownloadMode == OptionsDownloadMode.WhenAppIsNotRunning && engine.AreUpdatesReadyForInstall() == true))
                {
                    return CheckboxBehavior.Disabled;
                }

                switch (engine.AccessMode.AccessMode)
                {
                    case AccessMode.PreviewReportedVariables:
                        {
                            // restricted to only the critical updates.
                            if (this.UpdateBase.IsCritical() == false)
                            {
                                return CheckboxBehavior.NotAllowed;
                            }
                        }
                        break;

                    case AccessMode.NoReportedVariables:
                    case AccessMode.ReportedVariables:
                    case AccessMode.ReportedVariables_And_AllGlobalAppProperties:
                    case AccessMode.ReportedVariables_And_AllGlobalAppProperties_And_CalculatedProperties:
                        {
                            // restricted to NO updates.
                            return CheckboxBehavior.NotAllowed;
                        }

                    // NoRestrictions, and any access mode not listed, leave the row Allowed.
                    case AccessMode.NoRestrictions:
                    default:
                        break;
                }
            }

            return CheckboxBehavior.Allowed;
        }

        /// <summary>
        /// Uses only CurrentStatus notifications, because invertFilter true keeps just the filtered
        /// type. Critical and Fatal share the critical icon, and Info gets the alert icon with no
        /// tooltip. If there is no such notification, the icon and tooltip are cleared.
        /// </summary>
        public void SetHighestSeverityIcon()
        {
            NotificationSeverity? severity = this.GetHighestNotificationSeverity(UpdateNotificationType.CurrentStatus, true);
            if (severity == null)
            {
                this.SeverityIcon = null;
                this.SeverityIconTooltip = null;
            }
            else
            {
                switch (severity)
                {
                    case NotificationSeverity.Critical:
                    case NotificationSeverity.Fatal:
                        SeverityIcon = Resources.CriticalIcon;
                        this.SeverityIconTooltip = Resources.CriticalIconTooltip;
                        break;
                    case NotificationSeverity.Warning:
                        SeverityIcon = Resources.WarningIcon;
                        this.SeverityIconTooltip = Resources.WarningIconTooltip;
                        break;
                    case NotificationSeverity.Info:
                        SeverityIcon = Resources.AlertIcon;
                        this.SeverityIconTooltip = null;
                        break;
                    default:
                        this.SeverityIcon = null;
                        this.SeverityIconTooltip = null;
                        break;
                }
            }
        }

        /// <summary>
        /// Returns null when there is no update, no notification list, or every notification is
        /// skipped. With a filter type and invertFilter false, notifications of that type are
        /// skipped. With invertFilter true, only that type is kept. Highest means the largest value
        /// in enum order. For example, a Warning and an Info give whichever of the two has the
        /// larger enum value.
        /// </summary>
        public NotificationSeverity? GetHighestNotificationSeverity(UpdateNotificationType? filterByType = null, bool invertFilter = false)
        {
            NotificationSeverity? severity = default(NotificationSeverity?);
            if (this.UpdateBase != null && this.UpdateBase.Notifications != null)
            {
                foreach (Notification n in this.UpdateBase.Notifications)
                {
                    if (filterByType.HasValue &&
                        ((!invertFilter && n.NotificationType == filterByType.GetValueOrDefault() && filterByType.HasValue) ||
                            (invertFilter && !(n.NotificationType == filterByType.GetValueOrDefault() && filterByType.HasValue))))
                    {
                        continue;
                    }

                    if (!severity.HasValue)
                    {
                        severity = n.Severity;
                    }
                    else if (severity.GetValueOrDefault() < n.Severity && severity.HasValue)
                    {
                        severity = n.Severity;
                    }
                }
            }

            return severity;
        }
	}
}

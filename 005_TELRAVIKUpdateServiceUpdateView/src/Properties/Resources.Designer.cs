namespace TELRAVIK.UpdateService.UpdateView.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスによって使用されるキャッシュされている ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TELRAVIK.UpdateService.UpdateView.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        ///   すべてのリソース参照でこの厳密に型指定されたリソース クラスを使用します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AboutTitle {
            get {
                return ResourceManager.GetString("AboutTitle", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap AlertIcon {
            get {
                object obj = ResourceManager.GetObject("AlertIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string AnotherInstanceRunning {
            get {
                return ResourceManager.GetString("AnotherInstanceRunning", resourceCulture);
            }
        }
        
        internal static string AskForCredentialsMessage {
            get {
                return ResourceManager.GetString("AskForCredentialsMessage", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap blank {
            get {
                object obj = ResourceManager.GetObject("blank", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CachedDirectoriesFailedRemoval {
            get {
                return ResourceManager.GetString("CachedDirectoriesFailedRemoval", resourceCulture);
            }
        }
        
        internal static string CategoryDescription_Critical {
            get {
                return ResourceManager.GetString("CategoryDescription_Critical", resourceCulture);
            }
        }
        
        internal static string CategoryDescription_Patch {
            get {
                return ResourceManager.GetString("CategoryDescription_Patch", resourceCulture);
            }
        }
        
        internal static string CategoryDescription_Upgrade {
            get {
                return ResourceManager.GetString("CategoryDescription_Upgrade", resourceCulture);
            }
        }
        
        internal static string CheckingForNotifications {
            get {
                return ResourceManager.GetString("CheckingForNotifications", resourceCulture);
            }
        }
        
        internal static string CheckingForUpdates_CheckingWeb {
            get {
                return ResourceManager.GetString("CheckingForUpdates_CheckingWeb", resourceCulture);
            }
        }
        
        internal static string CheckingForUpdates_CollectingInformation {
            get {
                return ResourceManager.GetString("CheckingForUpdates_CollectingInformation", resourceCulture);
            }
        }
        
        internal static string CheckingForUpdates_ProcessingResults {
            get {
                return ResourceManager.GetString("CheckingForUpdates_ProcessingResults", resourceCulture);
            }
        }
        
        internal static string CloseUpdateService {
            get {
                return ResourceManager.GetString("CloseUpdateService", resourceCulture);
            }
        }
        
        internal static string ConfirmExitWhileDownloading {
            get {
                return ResourceManager.GetString("ConfirmExitWhileDownloading", resourceCulture);
            }
        }
        
        internal static string ConfirmExitWithUrgents {
            get {
                return ResourceManager.GetString("ConfirmExitWithUrgents", resourceCulture);
            }
        }
        
        internal static string ConnectionErrorLinkMessage {
            get {
                return ResourceManager.GetString("ConnectionErrorLinkMessage", resourceCulture);
            }
        }
        
        internal static string Control_aboutBarButtonItem {
            get {
                return ResourceManager.GetString("Control_aboutBarButtonItem", resourceCulture);
            }
        }
        
        internal static string Control_additionalProductsLinkLabel {
            get {
                return ResourceManager.GetString("Control_additionalProductsLinkLabel", resourceCulture);
            }
        }
        
        internal static string Control_additionalProductsLinkLabel_Link {
            get {
                return ResourceManager.GetString("Control_additionalProductsLinkLabel_Link", resourceCulture);
            }
        }
        
        internal static string Control_addNewSerialNumberToListButton {
            get {
                return ResourceManager.GetString("Control_addNewSerialNumberToListButton", resourceCulture);
            }
        }
        
        internal static string Control_addSerialNumberButton {
            get {
                return ResourceManager.GetString("Control_addSerialNumberButton", resourceCulture);
            }
        }
        
        internal static string Control_adeSection {
            get {
                return ResourceManager.GetString("Control_adeSection", resourceCulture);
            }
        }
        
        internal static string Control_advancedInstallButton {
            get {
                return ResourceManager.GetString("Control_advancedInstallButton", resourceCulture);
            }
        }
        
        internal static string Control_alreadyIncludedLabelControl {
            get {
                return ResourceManager.GetString("Control_alreadyIncludedLabelControl", resourceCulture);
            }
        }
        
        internal static string Control_apiSection {
            get {
                return ResourceManager.GetString("Control_apiSection", resourceCulture);
            }
        }
        
        internal static string Control_applicationSection {
            get {
                return ResourceManager.GetString("Control_applicationSection", resourceCulture);
            }
        }
        
        internal static string Control_availableUpdatesTab {
            get {
                return ResourceManager.GetString("Control_availableUpdatesTab", resourceCulture);
            }
        }
        
        internal static string Control_cancelButton {
            get {
                return ResourceManager.GetString("Control_cancelButton", resourceCulture);
            }
        }
        
        internal static string Control_chainedUpdatesGroupControl {
            get {
                return ResourceManager.GetString("Control_chainedUpdatesGroupControl", resourceCulture);
            }
        }
        
        internal static string Control_checkForUpdatesBarButtonItem {
            get {
                return ResourceManager.GetString("Control_checkForUpdatesBarButtonItem", resourceCulture);
            }
        }
        
        internal static string Control_checkForUpdatesButton {
            get {
                return ResourceManager.GetString("Control_checkForUpdatesButton", resourceCulture);
            }
        }
        
        internal static string Control_checkForUpdatesLabel {
            get {
                return ResourceManager.GetString("Control_checkForUpdatesLabel", resourceCulture);
            }
        }
        
        internal static string Control_checkingLabel {
            get {
                return ResourceManager.GetString("Control_checkingLabel", resourceCulture);
            }
        }
        
        internal static string Control_checkSSPLink {
            get {
                return ResourceManager.GetString("Control_checkSSPLink", resourceCulture);
            }
        }
        
        internal static string Control_closeButton {
            get {
                return ResourceManager.GetString("Control_closeButton", resourceCulture);
            }
        }
        
        internal static string Control_collectingLabel {
            get {
                return ResourceManager.GetString("Control_collectingLabel", resourceCulture);
            }
        }
        
        internal static string Control_ContinueDownloadingButton {
            get {
                return ResourceManager.GetString("Control_ContinueDownloadingButton", resourceCulture);
            }
        }
        
        internal static string Control_DeleteAndExitButton {
            get {
                return ResourceManager.GetString("Control_DeleteAndExitButton", resourceCulture);
            }
        }
        
        internal static string Control_detailsButton {
            get {
                return ResourceManager.GetString("Control_detailsButton", resourceCulture);
            }
        }
        
        internal static string Control_DiscardSessionButton {
            get {
                return ResourceManager.GetString("Control_DiscardSessionButton", resourceCulture);
            }
        }
        
        internal static string Control_downloadingLabel {
            get {
                return ResourceManager.GetString("Control_downloadingLabel", resourceCulture);
            }
        }
        
        internal static string Control_driversAndUpdatesBarButtonItem {
            get {
                return ResourceManager.GetString("Control_driversAndUpdatesBarButtonItem", resourceCulture);
            }
        }
        
        internal static string Control_driverSection {
            get {
                return ResourceManager.GetString("Control_driverSection", resourceCulture);
            }
        }
        
        internal static string Control_drivesUpdatesOnNicomToolStripMenuItem {
            get {
                return ResourceManager.GetString("Control_drivesUpdatesOnNicomToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string Control_dxNotificationHyperlinkControl {
            get {
                return ResourceManager.GetString("Control_dxNotificationHyperlinkControl", resourceCulture);
            }
        }
        
        internal static string Control_editBarSubItem {
            get {
                return ResourceManager.GetString("Control_editBarSubItem", resourceCulture);
            }
        }
        
        internal static string Control_evaluatingLabel {
            get {
                return ResourceManager.GetString("Control_evaluatingLabel", resourceCulture);
            }
        }
        
        internal static string Control_exitBarButtonItem {
            get {
                return ResourceManager.GetString("Control_exitBarButtonItem", resourceCulture);
            }
        }
        
        internal static string Control_exportListBarButtonItem {
            get {
                return ResourceManager.GetString("Control_exportListBarButtonItem", resourceCulture);
            }
        }
        
        internal static string Control_fileBarSubItem {
            get {
                return ResourceManager.GetString("Control_fileBarSubItem", resourceCulture);
            }
        }
        
        internal static string Control_firmwareSection {
            get {
                return ResourceManager.GetString("Control_firmwareSection", resourceCulture);
            }
        }
        
        internal static string Control_hardwareSection {
            get {
                return ResourceManager.GetString("Control_hardwareSection", resourceCulture);
            }
        }
        
        internal static string Control_helpBarSubItem {
            get {
                return ResourceManager.GetString("Control_helpBarSubItem", resourceCulture);
            }
        }
        
        internal static string Control_helpButton {
            get {
                return ResourceManager.GetString("Control_helpButton", resourceCulture);
            }
        }
        
        internal static string Control_helpContentsBarButtonItem {
            get {
                return ResourceManager.GetString("Control_helpContentsBarButtonItem", resourceCulture);
            }
        }
        
        internal static string Control_installButton {
            get {
                return ResourceManager.GetString("Control_installButton", resourceCulture);
            }
        }
        
        internal static string Control_installButton_Save {
            get {
                return ResourceManager.GetString("Control_installButton_Save", resourceCulture);
            }
        }
        
        internal static string Control_introHeaderLabel {
            get {
                return ResourceManager.GetString("Control_introHeaderLabel", resourceCulture);
            }
        }
        
        internal static string Control_laterButton {
            get {
                return ResourceManager.GetString("Control_laterButton", resourceCulture);
            }
        }
        
        internal static string Control_listOfSupportedSoftwareLinkLabel {
            get {
                return ResourceManager.GetString("Control_listOfSupportedSoftwareLinkLabel", resourceCulture);
            }
        }
        
        internal static string Control_listOfSupportedSoftwareLinkLabel_Link {
            get {
                return ResourceManager.GetString("Control_listOfSupportedSoftwareLinkLabel_Link", resourceCulture);
            }
        }
        
        internal static string Control_moduleSection {
            get {
                return ResourceManager.GetString("Control_moduleSection", resourceCulture);
            }
        }
        
        internal static string Control_moreInfoLink {
            get {
                return ResourceManager.GetString("Control_moreInfoLink", resourceCulture);
            }
        }
        
        internal static string Control_mostRecentCheckLabel {
            get {
                return ResourceManager.GetString("Control_mostRecentCheckLabel", resourceCulture);
            }
        }
        
        internal static string Control_mostRecentCheckText {
            get {
                return ResourceManager.GetString("Control_mostRecentCheckText", resourceCulture);
            }
        }
        
        internal static string Control_mostRecentInstallLabel {
            get {
                return ResourceManager.GetString("Control_mostRecentInstallLabel", resourceCulture);
            }
        }
        
        internal static string Control_mostRecentInstallText {
            get {
                return ResourceManager.GetString("Control_mostRecentInstallText", resourceCulture);
            }
        }
        
        internal static string Control_noButton {
            get {
                return ResourceManager.GetString("Control_noButton", resourceCulture);
            }
        }
        
        internal static string Control_noUpdateSelectedLabelControl {
            get {
                return ResourceManager.GetString("Control_noUpdateSelectedLabelControl", resourceCulture);
            }
        }
        
        internal static string Control_noUpdatesLabel {
            get {
                return ResourceManager.GetString("Control_noUpdatesLabel", resourceCulture);
            }
        }
        
        internal static string Control_okButton {
            get {
                return ResourceManager.GetString("Control_okButton", resourceCulture);
            }
        }
        
        internal static string Control_openButton {
            get {
                return ResourceManager.GetString("Control_openButton", resourceCulture);
            }
        }
        
        internal static string Control_openUpdateServiceButton {
            get {
                return ResourceManager.GetString("Control_openUpdateServiceButton", resourceCulture);
            }
        }
        
        internal static string Control_optionsAtLabel {
            get {
                return ResourceManager.GetString("Control_optionsAtLabel", resourceCulture);
            }
        }
        
        internal static string Control_optionsCheckForUpdatesLabel {
            get {
                return ResourceManager.GetString("Control_optionsCheckForUpdatesLabel", resourceCulture);
            }
        }
        
        internal static string Control_optionsCriticalUpdatesLabel {
            get {
                return ResourceManager.GetString("Control_optionsCriticalUpdatesLabel", resourceCulture);
            }
        }
        
        internal static string Control_optionsDirectoryToSaveLabel {
            get {
                return ResourceManager.GetString("Control_optionsDirectoryToSaveLabel", resourceCulture);
            }
        }
        
        internal static string Control_optionsDownloadMode {
            get {
                return ResourceManager.GetString("Control_optionsDownloadMode", resourceCulture);
            }
        }
        
        internal static string Control_optionsEnableCachingCheckBox {
            get {
                return ResourceManager.GetString("Control_optionsEnableCachingCheckBox", resourceCulture);
            }
        }
        
        internal static string Control_optionsEnableNoSspWarning {
            get {
                return ResourceManager.GetString("Control_optionsEnableNoSspWarning", resourceCulture);
            }
        }
        
        internal static string Control_optionsEnableScheduledChecking {
            get {
                return ResourceManager.GetString("Control_optionsEnableScheduledChecking", resourceCulture);
            }
        }
        
        internal static string Control_optionsEnableUpdateServiceCheckBox {
            get {
                return ResourceManager.GetString("Control_optionsEnableUpdateServiceCheckBox", resourceCulture);
            }
        }
        
        internal static string Control_optionsNoSspCheckBox {
            get {
                return ResourceManager.GetString("Control_optionsNoSspCheckBox", resourceCulture);
            }
        }
        
        internal static string Control_optionsUserMessageLabel {
            get {
                return ResourceManager.GetString("Control_optionsUserMessageLabel", resourceCulture);
            }
        }
        
        internal static string Control_optionsVersionLabel {
            get {
                return ResourceManager.GetString("Control_optionsVersionLabel", resourceCulture);
            }
        }
        
        internal static string Control_otherSection {
            get {
                return ResourceManager.GetString("Control_otherSection", resourceCulture);
            }
        }
        
        internal static string Control_pauseButton {
            get {
                return ResourceManager.GetString("Control_pauseButton", resourceCulture);
            }
        }
        
        internal static string Control_preferencesBarButtonItem {
            get {
                return ResourceManager.GetString("Control_preferencesBarButtonItem", resourceCulture);
            }
        }
        
        internal static string Control_privacyPolicyBarButtonItem {
            get {
                return ResourceManager.GetString("Control_privacyPolicyBarButtonItem", resourceCulture);
            }
        }
        
        internal static string Control_ProceedWithDownloadButton {
            get {
                return ResourceManager.GetString("Control_ProceedWithDownloadButton", resourceCulture);
            }
        }
        
        internal static string Control_ProceedWithInstallationButton {
            get {
                return ResourceManager.GetString("Control_ProceedWithInstallationButton", resourceCulture);
            }
        }
        
        internal static string Control_referenceSection {
            get {
                return ResourceManager.GetString("Control_referenceSection", resourceCulture);
            }
        }
        
        internal static string Control_removingCachedFilesLabel {
            get {
                return ResourceManager.GetString("Control_removingCachedFilesLabel", resourceCulture);
            }
        }
        
        internal static string Control_resumeButton {
            get {
                return ResourceManager.GetString("Control_resumeButton", resourceCulture);
            }
        }
        
        internal static string Control_ResumeSessionButton {
            get {
                return ResourceManager.GetString("Control_ResumeSessionButton", resourceCulture);
            }
        }
        
        internal static string Control_ReturnButton {
            get {
                return ResourceManager.GetString("Control_ReturnButton", resourceCulture);
            }
        }
        
        internal static string Control_runTimeSection {
            get {
                return ResourceManager.GetString("Control_runTimeSection", resourceCulture);
            }
        }
        
        internal static string Control_SaveAndExitButton {
            get {
                return ResourceManager.GetString("Control_SaveAndExitButton", resourceCulture);
            }
        }
        
        internal static string Control_saveUpdateListLink {
            get {
                return ResourceManager.GetString("Control_saveUpdateListLink", resourceCulture);
            }
        }
        
        internal static string Control_selectAllCriticalBarButtonItem {
            get {
                return ResourceManager.GetString("Control_selectAllCriticalBarButtonItem", resourceCulture);
            }
        }
        
        internal static string Control_selectNoneBarButtonItem {
            get {
                return ResourceManager.GetString("Control_selectNoneBarButtonItem", resourceCulture);
            }
        }
        
        internal static string Control_serialListColumnHeaderProduct {
            get {
                return ResourceManager.GetString("Control_serialListColumnHeaderProduct", resourceCulture);
            }
        }
        
        internal static string Control_serialListColumnHeaderSerial {
            get {
                return ResourceManager.GetString("Control_serialListColumnHeaderSerial", resourceCulture);
            }
        }
        
        internal static string Control_serialListColumnHeaderServiceStatus {
            get {
                return ResourceManager.GetString("Control_serialListColumnHeaderServiceStatus", resourceCulture);
            }
        }
        
        internal static string Control_serialNumberDescription {
            get {
                return ResourceManager.GetString("Control_serialNumberDescription", resourceCulture);
            }
        }
        
        internal static string Control_serialNumberLocationLabel {
            get {
                return ResourceManager.GetString("Control_serialNumberLocationLabel", resourceCulture);
            }
        }
        
        internal static string Control_showHiddenUpdatesBarCheckItem {
            get {
                return ResourceManager.GetString("Control_showHiddenUpdatesBarCheckItem", resourceCulture);
            }
        }
        
        internal static string Control_startOverButton {
            get {
                return ResourceManager.GetString("Control_startOverButton", resourceCulture);
            }
        }
        
        internal static string Control_stopAlertingCheckBox {
            get {
                return ResourceManager.GetString("Control_stopAlertingCheckBox", resourceCulture);
            }
        }
        
        internal static string Control_successBodyLabel {
            get {
                return ResourceManager.GetString("Control_successBodyLabel", resourceCulture);
            }
        }
        
        internal static string Control_successHeaderLabel {
            get {
                return ResourceManager.GetString("Control_successHeaderLabel", resourceCulture);
            }
        }
        
        internal static string Control_ToastDialog {
            get {
                return ResourceManager.GetString("Control_ToastDialog", resourceCulture);
            }
        }
        
        internal static string Control_toastTitleLabel {
            get {
                return ResourceManager.GetString("Control_toastTitleLabel", resourceCulture);
            }
        }
        
        internal static string Control_toolkitSection {
            get {
                return ResourceManager.GetString("Control_toolkitSection", resourceCulture);
            }
        }
        
        internal static string Control_updateHistoryTab {
            get {
                return ResourceManager.GetString("Control_updateHistoryTab", resourceCulture);
            }
        }
        
        internal static string Control_updateOptionsButton {
            get {
                return ResourceManager.GetString("Control_updateOptionsButton", resourceCulture);
            }
        }
        
        internal static string Control_UpdateOptionsDialog {
            get {
                return ResourceManager.GetString("Control_UpdateOptionsDialog", resourceCulture);
            }
        }
        
        internal static string Control_updateOptionsLink {
            get {
                return ResourceManager.GetString("Control_updateOptionsLink", resourceCulture);
            }
        }
        
        internal static string Control_UpdateServiceWindow {
            get {
                return ResourceManager.GetString("Control_UpdateServiceWindow", resourceCulture);
            }
        }
        
        internal static string Control_upToDateLabel {
            get {
                return ResourceManager.GetString("Control_upToDateLabel", resourceCulture);
            }
        }
        
        internal static string Control_utilitySection {
            get {
                return ResourceManager.GetString("Control_utilitySection", resourceCulture);
            }
        }
        
        internal static string Control_versionLabel {
            get {
                return ResourceManager.GetString("Control_versionLabel", resourceCulture);
            }
        }
        
        internal static string Control_ViewIncompatibilitiesButton {
            get {
                return ResourceManager.GetString("Control_ViewIncompatibilitiesButton", resourceCulture);
            }
        }
        
        internal static string Control_visitDriversAndUpdatesLinkLabel {
            get {
                return ResourceManager.GetString("Control_visitDriversAndUpdatesLinkLabel", resourceCulture);
            }
        }
        
        internal static string Control_visitDriversAndUpdatesLinkLabel_Link {
            get {
                return ResourceManager.GetString("Control_visitDriversAndUpdatesLinkLabel_Link", resourceCulture);
            }
        }
        
        internal static string Control_yesButton {
            get {
                return ResourceManager.GetString("Control_yesButton", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap CriticalIcon {
            get {
                object obj = ResourceManager.GetObject("CriticalIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CriticalIconTooltip {
            get {
                return ResourceManager.GetString("CriticalIconTooltip", resourceCulture);
            }
        }
        
        internal static string CurrentDownloadStatus {
            get {
                return ResourceManager.GetString("CurrentDownloadStatus", resourceCulture);
            }
        }
        
        internal static string CurrentUncompressingStatus {
            get {
                return ResourceManager.GetString("CurrentUncompressingStatus", resourceCulture);
            }
        }
        
        internal static string CurrentValidationStatus {
            get {
                return ResourceManager.GetString("CurrentValidationStatus", resourceCulture);
            }
        }
        
        internal static string CustomizeInstaller {
            get {
                return ResourceManager.GetString("CustomizeInstaller", resourceCulture);
            }
        }
        
        internal static string DayDropDownEveryDay {
            get {
                return ResourceManager.GetString("DayDropDownEveryDay", resourceCulture);
            }
        }
        
        internal static string DayDropDownFriday {
            get {
                return ResourceManager.GetString("DayDropDownFriday", resourceCulture);
            }
        }
        
        internal static string DayDropDownMonday {
            get {
                return ResourceManager.GetString("DayDropDownMonday", resourceCulture);
            }
        }
        
        internal static string DayDropDownSaturday {
            get {
                return ResourceManager.GetString("DayDropDownSaturday", resourceCulture);
            }
        }
        
        internal static string DayDropDownSunday {
            get {
                return ResourceManager.GetString("DayDropDownSunday", resourceCulture);
            }
        }
        
        internal static string DayDropDownThursday {
            get {
                return ResourceManager.GetString("DayDropDownThursday", resourceCulture);
            }
        }
        
        internal static string DayDropDownTuesday {
            get {
                return ResourceManager.GetString("DayDropDownTuesday", resourceCulture);
            }
        }
        
        internal static string DayDropDownWednesday {
            get {
                return ResourceManager.GetString("DayDropDownWednesday", resourceCulture);
            }
        }
        
        internal static string DependentUpdatesMessage {
            get {
                return ResourceManager.GetString("DependentUpdatesMessage", resourceCulture);
            }
        }
        
        internal static string DisabledDueToDuplicationLabelText {
            get {
                return ResourceManager.GetString("DisabledDueToDuplicationLabelText", resourceCulture);
            }
        }
        
        internal static string DisabledDueToInclusionLabelText {
            get {
                return ResourceManager.GetString("DisabledDueToInclusionLabelText", resourceCulture);
            }
        }
        
        internal static string DisabledRequirementWarning {
            get {
                return ResourceManager.GetString("DisabledRequirementWarning", resourceCulture);
            }
        }
        
        internal static string DisabledWithUpdateServiceUpdateMessage {
            get {
                return ResourceManager.GetString("DisabledWithUpdateServiceUpdateMessage", resourceCulture);
            }
        }
        
        internal static string DisallowedUpdatesMessage {
            get {
                return ResourceManager.GetString("DisallowedUpdatesMessage", resourceCulture);
            }
        }
        
        internal static string DiskSpaceWarningMessage {
            get {
                return ResourceManager.GetString("DiskSpaceWarningMessage", resourceCulture);
            }
        }
        
        internal static string Downloaded {
            get {
                return ResourceManager.GetString("Downloaded", resourceCulture);
            }
        }
        
        internal static string Downloading_Initializing {
            get {
                return ResourceManager.GetString("Downloading_Initializing", resourceCulture);
            }
        }
        
        internal static string Downloading_Uncompressing {
            get {
                return ResourceManager.GetString("Downloading_Uncompressing", resourceCulture);
            }
        }
        
        internal static string Downloading_Validating {
            get {
                return ResourceManager.GetString("Downloading_Validating", resourceCulture);
            }
        }
        
        internal static string DownloadModeDropDown_Install {
            get {
                return ResourceManager.GetString("DownloadModeDropDown_Install", resourceCulture);
            }
        }
        
        internal static string DownloadModeDropDown_Save {
            get {
                return ResourceManager.GetString("DownloadModeDropDown_Save", resourceCulture);
            }
        }
        
        internal static string DownloadSize {
            get {
                return ResourceManager.GetString("DownloadSize", resourceCulture);
            }
        }
        
        internal static string DownloadSoftwareUrl {
            get {
                return ResourceManager.GetString("DownloadSoftwareUrl", resourceCulture);
            }
        }
        
        internal static string DownloadStatus {
            get {
                return ResourceManager.GetString("DownloadStatus", resourceCulture);
            }
        }
        
        internal static string DriversAndUpdatesUrl {
            get {
                return ResourceManager.GetString("DriversAndUpdatesUrl", resourceCulture);
            }
        }
        
        internal static string DuplicateUpdatesError {
            get {
                return ResourceManager.GetString("DuplicateUpdatesError", resourceCulture);
            }
        }
        
        internal static string Error_CheckingForUpdatesError_Description {
            get {
                return ResourceManager.GetString("Error_CheckingForUpdatesError_Description", resourceCulture);
            }
        }
        
        internal static string Error_CheckingForUpdatesError_Title {
            get {
                return ResourceManager.GetString("Error_CheckingForUpdatesError_Title", resourceCulture);
            }
        }
        
        internal static string Error_DownloadError_Description {
            get {
                return ResourceManager.GetString("Error_DownloadError_Description", resourceCulture);
            }
        }
        
        internal static string Error_DownloadError_Title {
            get {
                return ResourceManager.GetString("Error_DownloadError_Title", resourceCulture);
            }
        }
        
        internal static string Error_InstallError_Description {
            get {
                return ResourceManager.GetString("Error_InstallError_Description", resourceCulture);
            }
        }
        
        internal static string Error_InstallError_Title {
            get {
                return ResourceManager.GetString("Error_InstallError_Title", resourceCulture);
            }
        }
        
        internal static string Error_Unknown_Description {
            get {
                return ResourceManager.GetString("Error_Unknown_Description", resourceCulture);
            }
        }
        
        internal static string Error_Unknown_Title {
            get {
                return ResourceManager.GetString("Error_Unknown_Title", resourceCulture);
            }
        }
        
        internal static string ErrorContactSupportLinkText {
            get {
                return ResourceManager.GetString("ErrorContactSupportLinkText", resourceCulture);
            }
        }
        
        internal static string ErrorTalkingToLicenseServerMessage {
            get {
                return ResourceManager.GetString("ErrorTalkingToLicenseServerMessage", resourceCulture);
            }
        }
        
        internal static string ErrorTalkingToLicenseServerTitle {
            get {
                return ResourceManager.GetString("ErrorTalkingToLicenseServerTitle", resourceCulture);
            }
        }
        
        internal static string ExpandToCheck_Description {
            get {
                return ResourceManager.GetString("ExpandToCheck_Description", resourceCulture);
            }
        }
        
        internal static string ExpandToCheck_Status {
            get {
                return ResourceManager.GetString("ExpandToCheck_Status", resourceCulture);
            }
        }
        
        internal static string ExtractionStatus {
            get {
                return ResourceManager.GetString("ExtractionStatus", resourceCulture);
            }
        }
        
        internal static string FatPreinstallWarning {
            get {
                return ResourceManager.GetString("FatPreinstallWarning", resourceCulture);
            }
        }
        
        internal static string FatWarning {
            get {
                return ResourceManager.GetString("FatWarning", resourceCulture);
            }
        }
        
        internal static string GeneralTitle {
            get {
                return ResourceManager.GetString("GeneralTitle", resourceCulture);
            }
        }
        
        internal static string Gigabyte {
            get {
                return ResourceManager.GetString("Gigabyte", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap GreenCheck {
            get {
                object obj = ResourceManager.GetObject("GreenCheck", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string GuestAccountBlocked {
            get {
                return ResourceManager.GetString("GuestAccountBlocked", resourceCulture);
            }
        }
        
        internal static string HelpDocumentNotFoundBody {
            get {
                return ResourceManager.GetString("HelpDocumentNotFoundBody", resourceCulture);
            }
        }
        
        internal static string HelpDocumentNotFoundTitle {
            get {
                return ResourceManager.GetString("HelpDocumentNotFoundTitle", resourceCulture);
            }
        }
        
        internal static string HelpFileName {
            get {
                return ResourceManager.GetString("HelpFileName", resourceCulture);
            }
        }
        
        internal static string HideUpdateText {
            get {
                return ResourceManager.GetString("HideUpdateText", resourceCulture);
            }
        }
        
        internal static string HourDropDown1 {
            get {
                return ResourceManager.GetString("HourDropDown1", resourceCulture);
            }
        }
        
        internal static string HourDropDown10 {
            get {
                return ResourceManager.GetString("HourDropDown10", resourceCulture);
            }
        }
        
        internal static string HourDropDown11 {
            get {
                return ResourceManager.GetString("HourDropDown11", resourceCulture);
            }
        }
        
        internal static string HourDropDown12 {
            get {
                return ResourceManager.GetString("HourDropDown12", resourceCulture);
            }
        }
        
        internal static string HourDropDown13 {
            get {
                return ResourceManager.GetString("HourDropDown13", resourceCulture);
            }
        }
        
        internal static string HourDropDown14 {
            get {
                return ResourceManager.GetString("HourDropDown14", resourceCulture);
            }
        }
        
        internal static string HourDropDown15 {
            get {
                return ResourceManager.GetString("HourDropDown15", resourceCulture);
            }
        }
        
        internal static string HourDropDown16 {
            get {
                return ResourceManager.GetString("HourDropDown16", resourceCulture);
            }
        }
        
        internal static string HourDropDown17 {
            get {
                return ResourceManager.GetString("HourDropDown17", resourceCulture);
            }
        }
        
        internal static string HourDropDown18 {
            get {
                return ResourceManager.GetString("HourDropDown18", resourceCulture);
            }
        }
        
        internal static string HourDropDown19 {
            get {
                return ResourceManager.GetString("HourDropDown19", resourceCulture);
            }
        }
        
        internal static string HourDropDown2 {
            get {
                return ResourceManager.GetString("HourDropDown2", resourceCulture);
            }
        }
        
        internal static string HourDropDown20 {
            get {
                return ResourceManager.GetString("HourDropDown20", resourceCulture);
            }
        }
        
        internal static string HourDropDown21 {
            get {
                return ResourceManager.GetString("HourDropDown21", resourceCulture);
            }
        }
        
        internal static string HourDropDown22 {
            get {
                return ResourceManager.GetString("HourDropDown22", resourceCulture);
            }
        }
        
        internal static string HourDropDown23 {
            get {
                return ResourceManager.GetString("HourDropDown23", resourceCulture);
            }
        }
        
        internal static string HourDropDown24 {
            get {
                return ResourceManager.GetString("HourDropDown24", resourceCulture);
            }
        }
        
        internal static string HourDropDown3 {
            get {
                return ResourceManager.GetString("HourDropDown3", resourceCulture);
            }
        }
        
        internal static string HourDropDown4 {
            get {
                return ResourceManager.GetString("HourDropDown4", resourceCulture);
            }
        }
        
        internal static string HourDropDown5 {
            get {
                return ResourceManager.GetString("HourDropDown5", resourceCulture);
            }
        }
        
        internal static string HourDropDown6 {
            get {
                return ResourceManager.GetString("HourDropDown6", resourceCulture);
            }
        }
        
        internal static string HourDropDown7 {
            get {
                return ResourceManager.GetString("HourDropDown7", resourceCulture);
            }
        }
        
        internal static string HourDropDown8 {
            get {
                return ResourceManager.GetString("HourDropDown8", resourceCulture);
            }
        }
        
        internal static string HourDropDown9 {
            get {
                return ResourceManager.GetString("HourDropDown9", resourceCulture);
            }
        }
        
        internal static string IEVersionRequired {
            get {
                return ResourceManager.GetString("IEVersionRequired", resourceCulture);
            }
        }
        
        internal static string IncludedUpdatesList {
            get {
                return ResourceManager.GetString("IncludedUpdatesList", resourceCulture);
            }
        }
        
        internal static string IncompatibilitiesPrompt_Critical {
            get {
                return ResourceManager.GetString("IncompatibilitiesPrompt_Critical", resourceCulture);
            }
        }
        
        internal static string IncompatibilitiesPrompt_Save {
            get {
                return ResourceManager.GetString("IncompatibilitiesPrompt_Save", resourceCulture);
            }
        }
        
        internal static string IncompatibilitiesPrompt_Warning {
            get {
                return ResourceManager.GetString("IncompatibilitiesPrompt_Warning", resourceCulture);
            }
        }
        
        internal static string Incompatibility_Expr_HiddenUpdate {
            get {
                return ResourceManager.GetString("Incompatibility_Expr_HiddenUpdate", resourceCulture);
            }
        }
        
        internal static string Incompatibility_Expr_Name {
            get {
                return ResourceManager.GetString("Incompatibility_Expr_Name", resourceCulture);
            }
        }
        
        internal static string Incompatibility_Expr_NameAndEarlier {
            get {
                return ResourceManager.GetString("Incompatibility_Expr_NameAndEarlier", resourceCulture);
            }
        }
        
        internal static string Incompatibility_Expr_NameAndLater {
            get {
                return ResourceManager.GetString("Incompatibility_Expr_NameAndLater", resourceCulture);
            }
        }
        
        internal static string Incompatibility_Expr_NameMinThroughMax {
            get {
                return ResourceManager.GetString("Incompatibility_Expr_NameMinThroughMax", resourceCulture);
            }
        }
        
        internal static string Incompatibility_Expr_NameMinThroughMaxInverted {
            get {
                return ResourceManager.GetString("Incompatibility_Expr_NameMinThroughMaxInverted", resourceCulture);
            }
        }
        
        internal static string Incompatibility_Expr_NameVer {
            get {
                return ResourceManager.GetString("Incompatibility_Expr_NameVer", resourceCulture);
            }
        }
        
        internal static string Incompatibility_Expr_NameVerAndEarlier {
            get {
                return ResourceManager.GetString("Incompatibility_Expr_NameVerAndEarlier", resourceCulture);
            }
        }
        
        internal static string Incompatibility_Expr_NameVerAndLater {
            get {
                return ResourceManager.GetString("Incompatibility_Expr_NameVerAndLater", resourceCulture);
            }
        }
        
        internal static string Incompatibility_Expr_Unknown {
            get {
                return ResourceManager.GetString("Incompatibility_Expr_Unknown", resourceCulture);
            }
        }
        
        internal static string Incompatibility_Expr_UnknownExpression {
            get {
                return ResourceManager.GetString("Incompatibility_Expr_UnknownExpression", resourceCulture);
            }
        }
        
        internal static string Incompatibility_Expr_UpdateList {
            get {
                return ResourceManager.GetString("Incompatibility_Expr_UpdateList", resourceCulture);
            }
        }
        
        internal static string Incompatibility_LVDriver_NotSupported {
            get {
                return ResourceManager.GetString("Incompatibility_LVDriver_NotSupported", resourceCulture);
            }
        }
        
        internal static string Incompatibility_LVDriver_Reinstall {
            get {
                return ResourceManager.GetString("Incompatibility_LVDriver_Reinstall", resourceCulture);
            }
        }
        
        internal static string Incompatibility_LVDriver_ReinstallOrUpdate {
            get {
                return ResourceManager.GetString("Incompatibility_LVDriver_ReinstallOrUpdate", resourceCulture);
            }
        }
        
        internal static string Incompatibility_LVDriver_ReinstallOrUpdate_Multiple {
            get {
                return ResourceManager.GetString("Incompatibility_LVDriver_ReinstallOrUpdate_Multiple", resourceCulture);
            }
        }
        
        internal static string Incompatibility_LVDriver_Update {
            get {
                return ResourceManager.GetString("Incompatibility_LVDriver_Update", resourceCulture);
            }
        }
        
        internal static string Incompatibility_LVDriver_Update_Multiple {
            get {
                return ResourceManager.GetString("Incompatibility_LVDriver_Update_Multiple", resourceCulture);
            }
        }
        
        internal static string Incompatibility_MenuItem {
            get {
                return ResourceManager.GetString("Incompatibility_MenuItem", resourceCulture);
            }
        }
        
        internal static string Incompatibility_ShowHiddenUpdates {
            get {
                return ResourceManager.GetString("Incompatibility_ShowHiddenUpdates", resourceCulture);
            }
        }
        
        internal static string Incompatibility_Standard_AnotherUpdate {
            get {
                return ResourceManager.GetString("Incompatibility_Standard_AnotherUpdate", resourceCulture);
            }
        }
        
        internal static string Incompatibility_Standard_InstalledProduct {
            get {
                return ResourceManager.GetString("Incompatibility_Standard_InstalledProduct", resourceCulture);
            }
        }
        
        internal static string Incompatibility_Standard_Resolvable {
            get {
                return ResourceManager.GetString("Incompatibility_Standard_Resolvable", resourceCulture);
            }
        }
        
        internal static string Incompatibility_Standard_Resolvable_Multiple {
            get {
                return ResourceManager.GetString("Incompatibility_Standard_Resolvable_Multiple", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Information_Large {
            get {
                object obj = ResourceManager.GetObject("Information_Large", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string InformationOnlyAlert {
            get {
                return ResourceManager.GetString("InformationOnlyAlert", resourceCulture);
            }
        }
        
        internal static string InstallationStatus {
            get {
                return ResourceManager.GetString("InstallationStatus", resourceCulture);
            }
        }
        
        internal static string InstallProgress_InstallingUpdates {
            get {
                return ResourceManager.GetString("InstallProgress_InstallingUpdates", resourceCulture);
            }
        }
        
        internal static string InstallProgress_StagingInstall {
            get {
                return ResourceManager.GetString("InstallProgress_StagingInstall", resourceCulture);
            }
        }
        
        internal static string Kilobyte {
            get {
                return ResourceManager.GetString("Kilobyte", resourceCulture);
            }
        }
        
        internal static string LastSessionPrefaceMessage {
            get {
                return ResourceManager.GetString("LastSessionPrefaceMessage", resourceCulture);
            }
        }
        
        internal static string LastSessionUpdateCount {
            get {
                return ResourceManager.GetString("LastSessionUpdateCount", resourceCulture);
            }
        }
        
        internal static string LastSessionUpdateCountOne {
            get {
                return ResourceManager.GetString("LastSessionUpdateCountOne", resourceCulture);
            }
        }
        
        internal static string LastSessionUpdateIndent {
            get {
                return ResourceManager.GetString("LastSessionUpdateIndent", resourceCulture);
            }
        }
        
        internal static string LastSessionUpdateTruncation {
            get {
                return ResourceManager.GetString("LastSessionUpdateTruncation", resourceCulture);
            }
        }
        
        internal static string Later {
            get {
                return ResourceManager.GetString("Later", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap LockIcon {
            get {
                object obj = ResourceManager.GetObject("LockIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Megabyte {
            get {
                return ResourceManager.GetString("Megabyte", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap MinusTwisty {
            get {
                object obj = ResourceManager.GetObject("MinusTwisty", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string MoreInformationText {
            get {
                return ResourceManager.GetString("MoreInformationText", resourceCulture);
            }
        }
        
        internal static string MultipleItemsSelectedNoSizeStatus {
            get {
                return ResourceManager.GetString("MultipleItemsSelectedNoSizeStatus", resourceCulture);
            }
        }
        
        internal static string MultipleItemsSelectedStatus {
            get {
                return ResourceManager.GetString("MultipleItemsSelectedStatus", resourceCulture);
            }
        }
        
        internal static string MultipleUpdatesHidden {
            get {
                return ResourceManager.GetString("MultipleUpdatesHidden", resourceCulture);
            }
        }
        
        internal static string NewInstallToastBody {
            get {
                return ResourceManager.GetString("NewInstallToastBody", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap ni_blue {
            get {
                object obj = ResourceManager.GetObject("ni_blue", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ni_logo {
            get {
                object obj = ResourceManager.GetObject("ni_logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NIInstallerRunning {
            get {
                return ResourceManager.GetString("NIInstallerRunning", resourceCulture);
            }
        }
        
        internal static string No {
            get {
                return ResourceManager.GetString("No", resourceCulture);
            }
        }
        
        internal static string no_updates_available {
            get {
                return ResourceManager.GetString("no_updates_available", resourceCulture);
            }
        }
        
        internal static string NoItemsSelectedStatus {
            get {
                return ResourceManager.GetString("NoItemsSelectedStatus", resourceCulture);
            }
        }
        
        internal static string NoThanksButton {
            get {
                return ResourceManager.GetString("NoThanksButton", resourceCulture);
            }
        }
        
        internal static string Notification_Alert {
            get {
                return ResourceManager.GetString("Notification_Alert", resourceCulture);
            }
        }
        
        internal static string Notification_Critical {
            get {
                return ResourceManager.GetString("Notification_Critical", resourceCulture);
            }
        }
        
        internal static string Notification_Fatal {
            get {
                return ResourceManager.GetString("Notification_Fatal", resourceCulture);
            }
        }
        
        internal static string Notification_LinkText {
            get {
                return ResourceManager.GetString("Notification_LinkText", resourceCulture);
            }
        }
        
        internal static string Notification_SSP {
            get {
                return ResourceManager.GetString("Notification_SSP", resourceCulture);
            }
        }
        
        internal static string Notification_Text {
            get {
                return ResourceManager.GetString("Notification_Text", resourceCulture);
            }
        }
        
        internal static string Notification_Tooltip_Base {
            get {
                return ResourceManager.GetString("Notification_Tooltip_Base", resourceCulture);
            }
        }
        
        internal static string Notification_Tooltip_Major {
            get {
                return ResourceManager.GetString("Notification_Tooltip_Major", resourceCulture);
            }
        }
        
        internal static string Notification_Tooltip_Minor {
            get {
                return ResourceManager.GetString("Notification_Tooltip_Minor", resourceCulture);
            }
        }
        
        internal static string Notification_Tooltip_Multiple {
            get {
                return ResourceManager.GetString("Notification_Tooltip_Multiple", resourceCulture);
            }
        }
        
        internal static string Notification_UrgentUpdate {
            get {
                return ResourceManager.GetString("Notification_UrgentUpdate", resourceCulture);
            }
        }
        
        internal static string Notification_Warning {
            get {
                return ResourceManager.GetString("Notification_Warning", resourceCulture);
            }
        }
        
        internal static string NotificationDescriptionUrlText {
            get {
                return ResourceManager.GetString("NotificationDescriptionUrlText", resourceCulture);
            }
        }
        
        internal static string NotificationDescriptionUrlTextFormat {
            get {
                return ResourceManager.GetString("NotificationDescriptionUrlTextFormat", resourceCulture);
            }
        }
        
        internal static string NoUpdates_DownloadSoftware {
            get {
                return ResourceManager.GetString("NoUpdates_DownloadSoftware", resourceCulture);
            }
        }
        
        internal static string NoUpdatesMessage {
            get {
                return ResourceManager.GetString("NoUpdatesMessage", resourceCulture);
            }
        }
        
        internal static string NoUpdatesMessageLink {
            get {
                return ResourceManager.GetString("NoUpdatesMessageLink", resourceCulture);
            }
        }
        
        internal static string OutOfDiskSpaceErrorMessage {
            get {
                return ResourceManager.GetString("OutOfDiskSpaceErrorMessage", resourceCulture);
            }
        }
        
        internal static string OverallDownloadStatus {
            get {
                return ResourceManager.GetString("OverallDownloadStatus", resourceCulture);
            }
        }
        
        internal static string OverallDownloadStatusNoTime {
            get {
                return ResourceManager.GetString("OverallDownloadStatusNoTime", resourceCulture);
            }
        }
        
        internal static string OverallUncompressStatus {
            get {
                return ResourceManager.GetString("OverallUncompressStatus", resourceCulture);
            }
        }
        
        internal static string OverallValidationStatus {
            get {
                return ResourceManager.GetString("OverallValidationStatus", resourceCulture);
            }
        }
        
        internal static string PeriodicCheckFailureMessage {
            get {
                return ResourceManager.GetString("PeriodicCheckFailureMessage", resourceCulture);
            }
        }
        
        internal static string PeriodicCheckFailureTitle {
            get {
                return ResourceManager.GetString("PeriodicCheckFailureTitle", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap PlusTwisty {
            get {
                object obj = ResourceManager.GetObject("PlusTwisty", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string PreferencesChangeDetectedMessage {
            get {
                return ResourceManager.GetString("PreferencesChangeDetectedMessage", resourceCulture);
            }
        }
        
        internal static string PreferencesInvalidPathError {
            get {
                return ResourceManager.GetString("PreferencesInvalidPathError", resourceCulture);
            }
        }
        
        internal static string ProgressStatus_Canceling {
            get {
                return ResourceManager.GetString("ProgressStatus_Canceling", resourceCulture);
            }
        }
        
        internal static string QueryTimeout {
            get {
                return ResourceManager.GetString("QueryTimeout", resourceCulture);
            }
        }
        
        internal static string QueryTimeoutCancelable {
            get {
                return ResourceManager.GetString("QueryTimeoutCancelable", resourceCulture);
            }
        }
        
        internal static string RebootMessage {
            get {
                return ResourceManager.GetString("RebootMessage", resourceCulture);
            }
        }
        
        internal static string RebootRequiredStatusMessage {
            get {
                return ResourceManager.GetString("RebootRequiredStatusMessage", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap RedX {
            get {
                object obj = ResourceManager.GetObject("RedX", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string RemindMeLater {
            get {
                return ResourceManager.GetString("RemindMeLater", resourceCulture);
            }
        }
        
        internal static string RequiredUpdatesMessage {
            get {
                return ResourceManager.GetString("RequiredUpdatesMessage", resourceCulture);
            }
        }
        
        internal static string RequiredUpdateSSPExpiredMessage {
            get {
                return ResourceManager.GetString("RequiredUpdateSSPExpiredMessage", resourceCulture);
            }
        }
        
        internal static string ResumeSessionMessage {
            get {
                return ResourceManager.GetString("ResumeSessionMessage", resourceCulture);
            }
        }
        
        internal static string SaveErrorString {
            get {
                return ResourceManager.GetString("SaveErrorString", resourceCulture);
            }
        }
        
        internal static string SaveErrorTitle {
            get {
                return ResourceManager.GetString("SaveErrorTitle", resourceCulture);
            }
        }
        
        internal static string SaveFileDialogFilters {
            get {
                return ResourceManager.GetString("SaveFileDialogFilters", resourceCulture);
            }
        }
        
        internal static string SaveGeneralError {
            get {
                return ResourceManager.GetString("SaveGeneralError", resourceCulture);
            }
        }
        
        internal static string SelectAllCriticalWarning {
            get {
                return ResourceManager.GetString("SelectAllCriticalWarning", resourceCulture);
            }
        }
        
        internal static string ServerAdminRequired {
            get {
                return ResourceManager.GetString("ServerAdminRequired", resourceCulture);
            }
        }
        
        internal static string ShowUpdateText {
            get {
                return ResourceManager.GetString("ShowUpdateText", resourceCulture);
            }
        }
        
        internal static string SingleItemSelectedNoSizeStatus {
            get {
                return ResourceManager.GetString("SingleItemSelectedNoSizeStatus", resourceCulture);
            }
        }
        
        internal static string SingleItemSelectedStatus {
            get {
                return ResourceManager.GetString("SingleItemSelectedStatus", resourceCulture);
            }
        }
        
        internal static string SingleUpdateHidden {
            get {
                return ResourceManager.GetString("SingleUpdateHidden", resourceCulture);
            }
        }
        
        internal static string SoftwareAndVersion {
            get {
                return ResourceManager.GetString("SoftwareAndVersion", resourceCulture);
            }
        }
        
        internal static string SoftwareAndVersion_Hidden {
            get {
                return ResourceManager.GetString("SoftwareAndVersion_Hidden", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap SplashScreen {
            get {
                object obj = ResourceManager.GetObject("SplashScreen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string SspIconTooltip {
            get {
                return ResourceManager.GetString("SspIconTooltip", resourceCulture);
            }
        }
        
        internal static string SspServiceExpired {
            get {
                return ResourceManager.GetString("SspServiceExpired", resourceCulture);
            }
        }
        
        internal static string SspServiceExpiredMoreInfo {
            get {
                return ResourceManager.GetString("SspServiceExpiredMoreInfo", resourceCulture);
            }
        }
        
        internal static string SspServiceExpiredMoreInfoURL {
            get {
                return ResourceManager.GetString("SspServiceExpiredMoreInfoURL", resourceCulture);
            }
        }
        
        internal static string SspServiceNotFound {
            get {
                return ResourceManager.GetString("SspServiceNotFound", resourceCulture);
            }
        }
        
        internal static string SspServiceNotFoundMoreInfo {
            get {
                return ResourceManager.GetString("SspServiceNotFoundMoreInfo", resourceCulture);
            }
        }
        
        internal static string SspServiceNotFoundMoreInfoURL {
            get {
                return ResourceManager.GetString("SspServiceNotFoundMoreInfoURL", resourceCulture);
            }
        }
        
        internal static string SspServiceUndetermined {
            get {
                return ResourceManager.GetString("SspServiceUndetermined", resourceCulture);
            }
        }
        
        internal static string StartOverConfirmMessage {
            get {
                return ResourceManager.GetString("StartOverConfirmMessage", resourceCulture);
            }
        }
        
        internal static string SupportedSoftwareLink {
            get {
                return ResourceManager.GetString("SupportedSoftwareLink", resourceCulture);
            }
        }
        
        internal static string SupportWebsiteLink {
            get {
                return ResourceManager.GetString("SupportWebsiteLink", resourceCulture);
            }
        }
        
        internal static string Terabyte {
            get {
                return ResourceManager.GetString("Terabyte", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap top_background {
            get {
                object obj = ResourceManager.GetObject("top_background", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string UnknownSize {
            get {
                return ResourceManager.GetString("UnknownSize", resourceCulture);
            }
        }
        
        internal static string UnresolvedWarningsMessage {
            get {
                return ResourceManager.GetString("UnresolvedWarningsMessage", resourceCulture);
            }
        }
        
        internal static string UnresolvedWarningsQuestion {
            get {
                return ResourceManager.GetString("UnresolvedWarningsQuestion", resourceCulture);
            }
        }
        
        internal static string update_description {
            get {
                return ResourceManager.GetString("update_description", resourceCulture);
            }
        }
        
        internal static string update_style_sheet {
            get {
                return ResourceManager.GetString("update_style_sheet", resourceCulture);
            }
        }
        
        internal static string UpdateActionsDropDown_All {
            get {
                return ResourceManager.GetString("UpdateActionsDropDown_All", resourceCulture);
            }
        }
        
        internal static string UpdateActionsDropDown_Critical {
            get {
                return ResourceManager.GetString("UpdateActionsDropDown_Critical", resourceCulture);
            }
        }
        
        internal static string UpdateDescriptionTemplate_ServicePack {
            get {
                return ResourceManager.GetString("UpdateDescriptionTemplate_ServicePack", resourceCulture);
            }
        }
        
        internal static string UpdateDescriptionTemplate_SideBySide {
            get {
                return ResourceManager.GetString("UpdateDescriptionTemplate_SideBySide", resourceCulture);
            }
        }
        
        internal static string UpdateDescriptionTemplate_TestStandSP {
            get {
                return ResourceManager.GetString("UpdateDescriptionTemplate_TestStandSP", resourceCulture);
            }
        }
        
        internal static string UpdateDescriptionTemplate_Upgrade {
            get {
                return ResourceManager.GetString("UpdateDescriptionTemplate_Upgrade", resourceCulture);
            }
        }
        
        internal static string UpdateIndicator_New {
            get {
                return ResourceManager.GetString("UpdateIndicator_New", resourceCulture);
            }
        }
        
        internal static string UpdateIndicator_Urgent {
            get {
                return ResourceManager.GetString("UpdateIndicator_Urgent", resourceCulture);
            }
        }
        
        internal static string UpdateListSectionTitle_Critical {
            get {
                return ResourceManager.GetString("UpdateListSectionTitle_Critical", resourceCulture);
            }
        }
        
        internal static string UpdateListSectionTitle_DisplayFormat {
            get {
                return ResourceManager.GetString("UpdateListSectionTitle_DisplayFormat", resourceCulture);
            }
        }
        
        internal static string UpdateListSectionTitle_Empty {
            get {
                return ResourceManager.GetString("UpdateListSectionTitle_Empty", resourceCulture);
            }
        }
        
        internal static string UpdateListSectionTitle_Other {
            get {
                return ResourceManager.GetString("UpdateListSectionTitle_Other", resourceCulture);
            }
        }
        
        internal static string UpdateListSectionTitle_Patch {
            get {
                return ResourceManager.GetString("UpdateListSectionTitle_Patch", resourceCulture);
            }
        }
        
        internal static string UpdateListSectionTitle_ServicePack {
            get {
                return ResourceManager.GetString("UpdateListSectionTitle_ServicePack", resourceCulture);
            }
        }
        
        internal static string UpdateListSectionTitle_Upgrade {
            get {
                return ResourceManager.GetString("UpdateListSectionTitle_Upgrade", resourceCulture);
            }
        }
        
        internal static string UpdateListSectionTitle_Urgent {
            get {
                return ResourceManager.GetString("UpdateListSectionTitle_Urgent", resourceCulture);
            }
        }
        
        internal static string UpdatesCompleteMessage {
            get {
                return ResourceManager.GetString("UpdatesCompleteMessage", resourceCulture);
            }
        }
        
        internal static string UpdateServiceDialogTitle {
            get {
                return ResourceManager.GetString("UpdateServiceDialogTitle", resourceCulture);
            }
        }
        
        internal static string UpdateServiceDisabledMessage {
            get {
                return ResourceManager.GetString("UpdateServiceDisabledMessage", resourceCulture);
            }
        }
        
        internal static string UpdateServiceDisableWarning {
            get {
                return ResourceManager.GetString("UpdateServiceDisableWarning", resourceCulture);
            }
        }
        
        internal static string UpdateServiceUpdateRequiredMessage {
            get {
                return ResourceManager.GetString("UpdateServiceUpdateRequiredMessage", resourceCulture);
            }
        }
        
        internal static string UpdateServiceUpdateRequiredTitle {
            get {
                return ResourceManager.GetString("UpdateServiceUpdateRequiredTitle", resourceCulture);
            }
        }
        
        internal static string UpdateServiceUpdateToast {
            get {
                return ResourceManager.GetString("UpdateServiceUpdateToast", resourceCulture);
            }
        }
        
        internal static string UpdateServiceUpdateToastDescription {
            get {
                return ResourceManager.GetString("UpdateServiceUpdateToastDescription", resourceCulture);
            }
        }
        
        internal static string UpdatesFailedMessage {
            get {
                return ResourceManager.GetString("UpdatesFailedMessage", resourceCulture);
            }
        }
        
        internal static string UpdateState_DownloadComplete {
            get {
                return ResourceManager.GetString("UpdateState_DownloadComplete", resourceCulture);
            }
        }
        
        internal static string UpdateState_Downloaded {
            get {
                return ResourceManager.GetString("UpdateState_Downloaded", resourceCulture);
            }
        }
        
        internal static string UpdateState_Downloading {
            get {
                return ResourceManager.GetString("UpdateState_Downloading", resourceCulture);
            }
        }
        
        internal static string UpdateState_DownloadPaused {
            get {
                return ResourceManager.GetString("UpdateState_DownloadPaused", resourceCulture);
            }
        }
        
        internal static string UpdateState_ErrorDownloading {
            get {
                return ResourceManager.GetString("UpdateState_ErrorDownloading", resourceCulture);
            }
        }
        
        internal static string UpdateState_ErrorInstalling {
            get {
                return ResourceManager.GetString("UpdateState_ErrorInstalling", resourceCulture);
            }
        }
        
        internal static string UpdateState_Extracting {
            get {
                return ResourceManager.GetString("UpdateState_Extracting", resourceCulture);
            }
        }
        
        internal static string UpdateState_InstallationCanceled {
            get {
                return ResourceManager.GetString("UpdateState_InstallationCanceled", resourceCulture);
            }
        }
        
        internal static string UpdateState_InstallationComplete {
            get {
                return ResourceManager.GetString("UpdateState_InstallationComplete", resourceCulture);
            }
        }
        
        internal static string UpdateState_Installing {
            get {
                return ResourceManager.GetString("UpdateState_Installing", resourceCulture);
            }
        }
        
        internal static string UpdateState_Pending {
            get {
                return ResourceManager.GetString("UpdateState_Pending", resourceCulture);
            }
        }
        
        internal static string UpdateState_Resuming {
            get {
                return ResourceManager.GetString("UpdateState_Resuming", resourceCulture);
            }
        }
        
        internal static string UpdateState_Verified {
            get {
                return ResourceManager.GetString("UpdateState_Verified", resourceCulture);
            }
        }
        
        internal static string UpdateState_Verifying {
            get {
                return ResourceManager.GetString("UpdateState_Verifying", resourceCulture);
            }
        }
        
        internal static string UpdateToastNew {
            get {
                return ResourceManager.GetString("UpdateToastNew", resourceCulture);
            }
        }
        
        internal static string UpdateToastNewSingle {
            get {
                return ResourceManager.GetString("UpdateToastNewSingle", resourceCulture);
            }
        }
        
        internal static string UpdateToastWithOld {
            get {
                return ResourceManager.GetString("UpdateToastWithOld", resourceCulture);
            }
        }
        
        internal static string UpdateToastWithOldOneNew {
            get {
                return ResourceManager.GetString("UpdateToastWithOldOneNew", resourceCulture);
            }
        }
        
        internal static string UpdateUpdateErrorTitle {
            get {
                return ResourceManager.GetString("UpdateUpdateErrorTitle", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Urgent {
            get {
                object obj = ResourceManager.GetObject("Urgent", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap us_logo {
            get {
                object obj = ResourceManager.GetObject("us_logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string UserMessage_CriticalEnabledOnly {
            get {
                return ResourceManager.GetString("UserMessage_CriticalEnabledOnly", resourceCulture);
            }
        }
        
        internal static string UserMessage_EnabledForInfoOnly {
            get {
                return ResourceManager.GetString("UserMessage_EnabledForInfoOnly", resourceCulture);
            }
        }
        
        internal static string UserMessage_MD5NotAllowed {
            get {
                return ResourceManager.GetString("UserMessage_MD5NotAllowed", resourceCulture);
            }
        }
        
        internal static string UserMessage_UacDisabled {
            get {
                return ResourceManager.GetString("UserMessage_UacDisabled", resourceCulture);
            }
        }
        
        internal static string UserNotification_Button_Details {
            get {
                return ResourceManager.GetString("UserNotification_Button_Details", resourceCulture);
            }
        }
        
        internal static string UserNotification_Button_Reboot {
            get {
                return ResourceManager.GetString("UserNotification_Button_Reboot", resourceCulture);
            }
        }
        
        internal static string UserNotification_Button_TryAgain {
            get {
                return ResourceManager.GetString("UserNotification_Button_TryAgain", resourceCulture);
            }
        }
        
        internal static string UserNotification_Button_Update {
            get {
                return ResourceManager.GetString("UserNotification_Button_Update", resourceCulture);
            }
        }
        
        internal static string UserNotification_ChecksumError {
            get {
                return ResourceManager.GetString("UserNotification_ChecksumError", resourceCulture);
            }
        }
        
        internal static string UserNotification_DownloadDirectoryError {
            get {
                return ResourceManager.GetString("UserNotification_DownloadDirectoryError", resourceCulture);
            }
        }
        
        internal static string UserNotification_DownloadError {
            get {
                return ResourceManager.GetString("UserNotification_DownloadError", resourceCulture);
            }
        }
        
        internal static string UserNotification_DownloadNotFoundError {
            get {
                return ResourceManager.GetString("UserNotification_DownloadNotFoundError", resourceCulture);
            }
        }
        
        internal static string UserNotification_InstallError {
            get {
                return ResourceManager.GetString("UserNotification_InstallError", resourceCulture);
            }
        }
        
        internal static string UserNotification_MetaSuiteBuilderError {
            get {
                return ResourceManager.GetString("UserNotification_MetaSuiteBuilderError", resourceCulture);
            }
        }
        
        internal static string UserNotification_MetaSuiteBuilderNotFoundError {
            get {
                return ResourceManager.GetString("UserNotification_MetaSuiteBuilderNotFoundError", resourceCulture);
            }
        }
        
        internal static string UserNotification_MetaSuiteNotFoundError {
            get {
                return ResourceManager.GetString("UserNotification_MetaSuiteNotFoundError", resourceCulture);
            }
        }
        
        internal static string UserNotification_NetworkError {
            get {
                return ResourceManager.GetString("UserNotification_NetworkError", resourceCulture);
            }
        }
        
        internal static string UserNotification_PathTooLongError {
            get {
                return ResourceManager.GetString("UserNotification_PathTooLongError", resourceCulture);
            }
        }
        
        internal static string UserNotification_RebootRequired {
            get {
                return ResourceManager.GetString("UserNotification_RebootRequired", resourceCulture);
            }
        }
        
        internal static string UserNotification_SelfUpdateAvailable {
            get {
                return ResourceManager.GetString("UserNotification_SelfUpdateAvailable", resourceCulture);
            }
        }
        
        internal static string UserNotification_SelfUpdateAvailable_InfoOnly {
            get {
                return ResourceManager.GetString("UserNotification_SelfUpdateAvailable_InfoOnly", resourceCulture);
            }
        }
        
        internal static string UserNotification_SelfUpdateOptional {
            get {
                return ResourceManager.GetString("UserNotification_SelfUpdateOptional", resourceCulture);
            }
        }
        
        internal static string UserNotification_SelfUpdateOptional_InfoOnly {
            get {
                return ResourceManager.GetString("UserNotification_SelfUpdateOptional_InfoOnly", resourceCulture);
            }
        }
        
        internal static string UserNotification_SelfUpdateRequired {
            get {
                return ResourceManager.GetString("UserNotification_SelfUpdateRequired", resourceCulture);
            }
        }
        
        internal static string UserNotification_SelfUpdateRequired_InfoOnly {
            get {
                return ResourceManager.GetString("UserNotification_SelfUpdateRequired_InfoOnly", resourceCulture);
            }
        }
        
        internal static string UserNotification_UncompressError {
            get {
                return ResourceManager.GetString("UserNotification_UncompressError", resourceCulture);
            }
        }
        
        internal static string ValidatingStatus {
            get {
                return ResourceManager.GetString("ValidatingStatus", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Warning {
            get {
                object obj = ResourceManager.GetObject("Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Warning_launchOptionsDialog {
            get {
                return ResourceManager.GetString("Warning_launchOptionsDialog", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap WarningIcon {
            get {
                object obj = ResourceManager.GetObject("WarningIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string WarningIconTooltip {
            get {
                return ResourceManager.GetString("WarningIconTooltip", resourceCulture);
            }
        }
        
        internal static string welcome {
            get {
                return ResourceManager.GetString("welcome", resourceCulture);
            }
        }
        
        internal static string Win8NotificationShortMessage {
            get {
                return ResourceManager.GetString("Win8NotificationShortMessage", resourceCulture);
            }
        }
        
        internal static string Win8NotificationTitle {
            get {
                return ResourceManager.GetString("Win8NotificationTitle", resourceCulture);
            }
        }
        
        internal static string Yes {
            get {
                return ResourceManager.GetString("Yes", resourceCulture);
            }
        }
    }
}

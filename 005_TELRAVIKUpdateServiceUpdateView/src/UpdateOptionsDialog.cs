/*
 * A preferences dialog for scheduled update checks, the kind of updates searched for, the download
 * mode, the installer cache directory and the NoSsp flag. The constructor fills each drop-down
 * with DropDownItem entries whose Number holds the value and preselects defaults. Load then
 * overwrites them from the scheduled task and the engine's options, disables OK and clears the
 * modified flag. Each user edit calls ValueModified, and OnClosing uses that flag to confirm
 * discarding on cancel. OK writes the values into engine.Options and engine.Context, validates the
 * directory, asks the background checker to reschedule, and calls Close when the checker succeeds.
 */
namespace TELRAVIK.UpdateService.UpdateView
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;

    using TELRAVIK.UpdateService.Common;
    using TELRAVIK.UpdateService.UpdateView.Dialogs;
    using DialogResult = System.Windows.Forms.DialogResult;

    /// <summary>
    /// Encapsulates the dialog for allowing the user to enter update options.
    /// </summary>
    public class UpdateOptionsDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Supplies Options for the schedule, update selection and download mode, and Context for
        /// the cache directory, NoSsp and the task scheduler. It also provides the Logger and
        /// Report used below.
        /// </summary>
        private IUpdateEngine engine;
        /// <summary>
        /// Asked on OK to apply the schedule; its boolean result decides whether okButton_Click
        /// closes the form.
        /// </summary>
        private IBackgroundChecker checker;
        /// <summary>
        /// Created on the first help click and reused afterwards.
        /// </summary>
        private IHelpLauncher launcher;
        /// <summary>
        /// Set by ValueModified and cleared only at the end of LoadInformation; OnClosing asks
        /// before discarding only while this is true.
        /// </summary>
        private bool valueModified = false;
        /// <summary>
        /// Set by okButton_Click and read by OnClosing, which keeps the form open while it is true.
        /// A later OK click with a valid path resets it.
        /// </summary>
        private bool invalidPath = false;
        /// <summary>
        /// One-shot flag so that the CheckedChanged event raised by the handler's own revert of the
        /// NoSsp box is skipped.
        /// </summary>
        private bool sspChangedProgrammatically = false;

        /// <summary>
        /// Container disposed in Dispose when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton okButton;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        /// <summary>
        /// Text box with a button: the button opens a folder picker, and text changes mark the form
        /// modified. Its text is validated and stored only on OK.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit dxDirectoryTextEdit;
        private DevExpress.XtraEditors.SimpleButton helpButton;
        /// <summary>
        /// Hosts every editor; the height of its Root group sizes the client area after
        /// localization.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        /// <summary>
        /// Toggles whether the day, hour and update-type drop-downs are enabled.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit dxEnableCheckingCheckEdit;
        private DevExpress.XtraEditors.ComboBoxEdit dxUpdateTypesComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit dxHourComboBoxEdit;
        private DevExpress.XtraEditors.ComboBoxEdit dxDayComboBoxEdit;
        private DevExpress.XtraEditors.LabelControl dxUserMessageLabelControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem dxDirectoryLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem dxDayLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem dxUpdateTypesLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem dxHourLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        /// <summary>
        /// Like the other drop-downs, it holds DropDownItem entries whose Number is read back on
        /// OK.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit dxDownloadModeComboBoxEdit;
        private DevExpress.XtraLayout.LayoutControlItem dxDownloadModeLayoutControlItem;
        /// <summary>
        /// Its CheckedChanged handler is attached in LoadInformation rather than in
        /// InitializeComponent.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit optionsNoSspCheckBox;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;

        /// <summary>
        /// Initializes a new instance of the UpdateOptionsDialog class.
        /// </summary>
        /// <param name="engine">Update engine.</param>
        /// <param name="checker">Background checking updater.</param>
        public UpdateOptionsDialog(IUpdateEngine engine, IBackgroundChecker checker)
        {
            // Neither dependency is used until Load or a handler runs, and both are dereferenced
            // there without null checks, so callers must pass non-null objects.
            this.engine = engine;
            this.checker = checker;

            // Must run before the lines below because it creates every control they configure.
            this.InitializeComponent();

            // Captions come from resources; a layout item's Text is the label drawn beside its
            // control.
            this.dxEnableCheckingCheckEdit.Text = UpdateView.Properties.Resources.Control_optionsEnableScheduledChecking;
            this.dxUserMessageLabelControl.Text = UpdateView.Properties.Resources.Control_optionsUserMessageLabel;
            this.dxDayLayoutControlItem.Text = UpdateView.Properties.Resources.Control_optionsCheckForUpdatesLabel;
            this.dxHourLayoutControlItem.Text = UpdateView.Properties.Resources.Control_optionsAtLabel;
            this.dxUpdateTypesLayoutControlItem.Text = UpdateView.Properties.Resources.Control_optionsCriticalUpdatesLabel;
            this.dxDirectoryLayoutControlItem.Text = UpdateView.Properties.Resources.Control_optionsDirectoryToSaveLabel;
            this.dxDownloadModeLayoutControlItem.Text = UpdateView.Properties.Resources.Control_optionsDownloadMode;
            this.optionsNoSspCheckBox.Text = UpdateView.Properties.Resources.Control_optionsNoSspCheckBox;

            // Setup the day selection dropdown.
            this.dxDayComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.DayDropDownEveryDay, (int)DayOfWeek.Saturday + 1));
            // The first item, added above, uses Saturday + 1 = 7, one past the DayOfWeek range.
            // The real days use Sunday = 0 through Saturday = 6. SetDropDownItem with
            // (int)OptionsScheduleDay.EveryDay selects that first item only if that enum value
            // equals 7.
            this.dxDayComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.DayDropDownSunday, (int)DayOfWeek.Sunday));
            this.dxDayComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.DayDropDownMonday, (int)DayOfWeek.Monday));
            this.dxDayComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.DayDropDownTuesday, (int)DayOfWeek.Tuesday));
            this.dxDayComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.DayDropDownWednesday, (int)DayOfWeek.Wednesday));
            this.dxDayComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.DayDropDownThursday, (int)DayOfWeek.Thursday));
            this.dxDayComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.DayDropDownFriday, (int)DayOfWeek.Friday));
            this.dxDayComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.DayDropDownSaturday, (int)DayOfWeek.Saturday));

            // Setup the hour of the day selection drop down.
            this.dxHourComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.HourDropDown24, 0));
            // Hour numbers run 0 to 23 to match DateTime.Hour, and the HourDropDown24 label stands
            // for number 0.
            this.dxHourComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.HourDropDown1, 1));
            this.dxHourComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.HourDropDown2, 2));
            this.dxHourComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.HourDropDown3, 3));
            this.dxHourComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.HourDropDown4, 4));
            this.dxHourComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.HourDropDown5, 5));
            this.dxHourComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.HourDropDown6, 6));
            this.dxHourComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.HourDropDown7, 7));
            this.dxHourComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.HourDropDown8, 8));
            this.dxHourComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.HourDropDown9, 9));
            this.dxHourComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.HourDropDown10, 10));
            this.dxHourComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.HourDropDown11, 11));
            this.dxHourComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.HourDropDown12, 12));
            this.dxHourComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.HourDropDown13, 13));
            this.dxHourComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.HourDropDown14, 14));
            this.dxHourComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.HourDropDown15, 15));
            this.dxHourComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.HourDropDown16, 16));
            this.dxHourComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.HourDropDown17, 17));
            this.dxHourComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.HourDropDown18, 18));
            this.dxHourComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.HourDropDown19, 19));
            this.dxHourComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.HourDropDown20, 20));
            this.dxHourComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.HourDropDown21, 21));
            this.dxHourComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.HourDropDown22, 22));
            this.dxHourComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.HourDropDown23, 23));

            // Setup the download mode selection drop down.
            this.dxDownloadModeComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.DownloadModeDropDown_Install, (int)OptionsDownloadMode.Install));
            // Numbers are the OptionsDownloadMode values cast to int, so SetDropDownItem and
            // okButton_Click can convert in both directions.
            this.dxDownloadModeComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.DownloadModeDropDown_Save, (int)OptionsDownloadMode.Store));

            // Setup the update actions selection drop down.
            this.dxUpdateTypesComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.UpdateActionsDropDown_All, (int)OptionsUpdateSearchType.All));
            // The same int round trip as above applies here, using OptionsUpdateSearchType.
            this.dxUpdateTypesComboBoxEdit.Properties.Items.Add(new DropDownItem(UpdateView.Properties.Resources.UpdateActionsDropDown_Critical, (int)OptionsUpdateSearchType.CriticalOnly));

            // Default the drop downs to the current day and hour, critical updates only
            // and installing the downloaded updates.
            SetDropDownItem(this.dxDayComboBoxEdit, (int)DateTime.Now.DayOfWeek);
            // For example, on a Wednesday at 14:20 this selects day item 3 and hour item 14. Any
            // change events these selections raise are undone when LoadInformation clears the
            // modified state.
            SetDropDownItem(this.dxHourComboBoxEdit, DateTime.Now.Hour);
            SetDropDownItem(this.dxUpdateTypesComboBoxEdit, (int)OptionsUpdateSearchType.CriticalOnly);
            // These defaults hold only until Load, which replaces them with the engine's stored
            // options.
            SetDropDownItem(this.dxDownloadModeComboBoxEdit, (int)OptionsDownloadMode.Install);

            // Load translated strings
            Localizer.Localize(this);

            // Resize the form to the correct size after localization.
            this.ClientSize = new System.Drawing.Size(
                this.ClientSize.Width,
                this.layoutControl1.Root.Size.Height);
        }

        /// <summary>
        /// Enables or disables the scheduling options.
        /// </summary>
        /// <param name="enabled">
        /// <c>true</c> to enable the scheduling options, <c>false</c> to disable them.
        /// </param>
        private void ChangeScheduleGroupBoxStatus(bool enabled)
        {
            // Download mode, directory and NoSsp stay editable whether or not scheduled checking
            // is enabled.
            this.dxDayComboBoxEdit.Enabled = enabled;
            this.dxHourComboBoxEdit.Enabled = enabled;
            this.dxUpdateTypesComboBoxEdit.Enabled = enabled;
        }

        /// <summary>
        /// Initialize the information in the preferences dialog.
        /// </summary>
        private void UpdateOptionsDialog_Load(object sender, EventArgs e)
        {
            // Runs after the constructor's defaults, so stored settings replace them before the
            // form is shown.
            this.LoadInformation();
        }

        /// <summary>
        /// Loads the current scheduling and update search options into the dialog.
        /// </summary>
        private void LoadInformation()
        {
            // Stays null when no task exists or its frequency is Never; null then means scheduled
            // checking is shown as off.
            SchedulableTask task = null;
            // The scheduler is built from the engine's context and disposed as soon as the lookup
            // finishes.
            using (ITaskScheduler scheduler = new TaskScheduler(this.engine.Context))
            {
                // Looks up the task by this fixed name, so a task under any other name is not seen
                // here.
                task = scheduler.GetScheduledTaskInfo("NIUpdateServiceCheckTask");
                // A task whose frequency is Never is treated exactly like a missing task.
                if (task != null && task.Frequency == ScheduledExecutionFrequency.Never)
                {
                    task = null;
                }
            }

            // With a task, the day and hour come from the task; without one, they come from the
            // engine's options.
            if (task != null)
            {
                // Set each of the drop downs for the current setting.
                if (!task.NextExecutionDate.HasValue)
                {
                    // Falls back to now so that the .Value reads below cannot fail. A weekly task
                    // without a date then shows today's day and the current hour.
                    task.NextExecutionDate = DateTime.Now;
                }

                // For example, a weekly task next due Tuesday at 09:00 selects day item 2 and hour
                // 9, while a daily task selects the every-day item.
                switch (task.Frequency)
                {
                    case ScheduledExecutionFrequency.StartDaily:
                        SetDropDownItem(this.dxDayComboBoxEdit, (int)OptionsScheduleDay.EveryDay);
                        break;
                    case ScheduledExecutionFrequency.StartWeekly:
                        SetDropDownItem(this.dxDayComboBoxEdit, (int)task.NextExecutionDate.Value.DayOfWeek);
                        break;
                    // Any other frequency is also shown as every day.
                    default:
                        SetDropDownItem(this.dxDayComboBoxEdit, (int)OptionsScheduleDay.EveryDay);
                        break;
                }

                // The hour is always taken from the next execution time, whatever the frequency.
                SetDropDownItem(this.dxHourComboBoxEdit, task.NextExecutionDate.Value.Hour);
            }
            else
            {
                // Even with checking off, the saved schedule preferences are shown so that
                // re-enabling keeps them.
                SetDropDownItem(this.dxDayComboBoxEdit, (int)this.engine.Options.ScheduleDay);
                SetDropDownItem(this.dxHourComboBoxEdit, this.engine.Options.ScheduleHour);
            }

            // If a stored value matches no item, SetDropDownItem leaves the constructor's default
            // selected.
            SetDropDownItem(this.dxUpdateTypesComboBoxEdit, (int)this.engine.Options.UpdateSelection);
            SetDropDownItem(this.dxDownloadModeComboBoxEdit, (int)this.engine.Options.DownloadMode);

            // The checkbox reflects whether an active task exists, not
            // engine.Options.ScheduledChecking.
            this.dxEnableCheckingCheckEdit.Checked = (task != null);
            // Called directly because CheckedChanged does not fire when the assignment leaves the
            // value unchanged.
            this.ChangeScheduleGroupBoxStatus(this.dxEnableCheckingCheckEdit.Checked);

            // Setting the text raises TextChanged and so marks the form modified; the reset below
            // undoes that.
            this.dxDirectoryTextEdit.Text = this.engine.Context.InstallerCacheDir;

            // The value is set before the handler is attached, so loading a stored true value
            // shows no warning.
            this.optionsNoSspCheckBox.Checked = this.engine.Context.NoSsp;
            this.optionsNoSspCheckBox.CheckedChanged += this.dxNoSspCheckEdit_CheckedChanged;

            // Disable the ok button and reset the modified flag.
            this.okButton.Enabled = false;
            // Must come after every assignment above, since each may have triggered a change
            // handler that called ValueModified.
            this.valueModified = false;
        }

        /// <summary>
        /// Sets the current widow state as modified and enables the OK button.
        /// </summary>
        private void ValueModified()
        {
            // Set the state so that the OK button is enabled.
            this.okButton.Enabled = true;
            // Reverting an edit by hand does not clear this; only LoadInformation does.
            this.valueModified = true;
        }

        /// <summary>
        /// Set the selected item for a drop down given the item number.
        /// </summary>
        /// <param name="comboBox">The drop down to set the selection of.</param>
        /// <param name="itemNumber">The item number to set the selection to.</param>
        private static void SetDropDownItem(DevExpress.XtraEditors.ComboBoxEdit comboBox, int itemNumber)
        {
            // Linear search by Number in which the first match wins. If nothing matches, the
            // selection is left unchanged. Every item must be a DropDownItem, or the foreach cast
            // fails.
            foreach (DropDownItem dropDownItem in comboBox.Properties.Items)
            {
                if (dropDownItem.Number == itemNumber)
                {
                    // A changed selection can raise SelectedIndexChanged, which marks the form
                    // modified.
                    comboBox.SelectedItem = dropDownItem;
                    break;
                }
            }
        }

        /// <summary>
        /// Checks for user data modification when they click exit with changes made to the form
        /// Processes the action the user has chosen
        /// </summary>
        /// <param name="e">Controller event.</param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Cancel covers the cancel button, the Escape key through CancelButton, and closing a
            // modal form from its title bar.
            if (this.DialogResult == DialogResult.Cancel)
            {
                // If the user exits the form and has not changed the data
                // or the user has changed the data and wants to discard the changes
                // since the DialogResult.Cancel = True
                if (!this.valueModified ||
                    (this.valueModified &&
                    AstMessageBox.Show(UpdateView.Properties.Resources.PreferencesChangeDetectedMessage,
                        owner: null,
                        icon: AstMessageBoxIcon.Warning,
                        buttons: AstMessageBoxButtons.YesNo) == DialogResult.Yes))
                {
                    // Guards against a null argument when the method is called directly.
                    if (e != null)
                    {
                        e.Cancel = false;
                    }

                    // Allows the close and lets Closing subscribers see it.
                    base.OnClosing(e);
                    return;
                }

                // The user chose not to discard the changes,
                // inform the form to keep the form open if the user clicked 'cancel'
                if (e != null)
                {
                    // Answering No keeps the dialog open with the user's edits intact.
                    e.Cancel = true;
                }
            }
            else
            {
                // The user clicked 'ok'
                // If they entered a bad path, tell them.
                if (this.invalidPath)
                {
                    // The other options were already written to engine.Options by okButton_Click,
                    // so only the directory is held back here.
                    if (e != null)
                    {
                        e.Cancel = true;
                    }

                    // Shows the text as the user typed it, before non-code-page characters are
                    // stripped.
                    AstMessageBox.Show(StringUtils.FormatLocal(UpdateView.Properties.Resources.PreferencesInvalidPathError, this.dxDirectoryTextEdit.Text), owner: null, icon: AstMessageBoxIcon.Error, buttons: AstMessageBoxButtons.OK);

                    // Returns without calling the base method, so Closing subscribers never see
                    // the refused attempt.
                    return;
                }

                // The user clicked 'ok' and the data was fine, close the form.
                base.OnClosing(e);
            }
        }

        /// <summary>
        /// Applies the operation options the user has already chosen.
        /// </summary>
        /// <param name="sender">Button object.</param>
        /// <param name="e">Event parameters.</param>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "An exception here indicates that the user entered an invalid path, so catch the exception and continue.")]
        private void okButton_Click(object sender, EventArgs e)
        {
            // Every option is written before the directory is validated, so all of them apply even
            // when the path is rejected. Each SelectedItem cast relies on an item being selected,
            // which the constructor's defaults ensure.
            this.engine.Options.ScheduledChecking = this.dxEnableCheckingCheckEdit.Checked;
            // For example, the every-day item's 7 is cast directly to OptionsScheduleDay.
            this.engine.Options.ScheduleDay = (OptionsScheduleDay)((DropDownItem)this.dxDayComboBoxEdit.SelectedItem).Number;
            this.engine.Options.ScheduleHour = ((DropDownItem)this.dxHourComboBoxEdit.SelectedItem).Number;
            this.engine.Options.UpdateSelection = (OptionsUpdateSearchType)((DropDownItem)this.dxUpdateTypesComboBoxEdit.SelectedItem).Number;
            this.engine.Options.DownloadMode = (OptionsDownloadMode)((DropDownItem)this.dxDownloadModeComboBoxEdit.SelectedItem).Number;
            // Written straight to the context, with no separate validation.
            this.engine.Context.NoSsp = this.optionsNoSspCheckBox.Checked;

            try
            {
                // Validation runs on the stripped text, and the stripped text is what gets stored.
                string directoryPath = FileUtils.RemoveNonCodePageCharacters(this.dxDirectoryTextEdit.Text);
                // The result is discarded; the call is made only so that malformed paths throw
                // into the catch below.
                System.IO.Path.GetFullPath(directoryPath);
                // For example, "C:\Cache" passes, while "Cache\Updates" is relative and throws. A
                // root-relative path such as "\Cache" counts as rooted and passes.
                if (!System.IO.Path.IsPathRooted(directoryPath))
                {
                    throw new ArgumentException("Path is relative.");
                }

                // Reached only when both checks pass; otherwise the previous cache directory is
                // kept.
                this.engine.Context.InstallerCacheDir = directoryPath;
                this.invalidPath = false;
            }
            catch (Exception ex)
            {
                // The failure is logged and recorded instead of rethrown, so the rest of the
                // handler still runs.
                Record.Log(this.engine.Logger, "UpdateOptionsDialog.okButton_Click", "Specified directory is not a valid absolute path. Exception message: {0}", ex.Message);
                this.invalidPath = true;
            }

            // Scheduling is attempted even after a rejected path. If Close then runs, OnClosing
            // sees invalidPath and keeps the form open.
            if (this.checker.ScheduleBackgroundChecking(this.engine.Options.ScheduledChecking, this.engine.Options.ScheduleDay, this.engine.Options.ScheduleHour))
            {
                this.Close();
            }
        }

        /// <summary>
        /// Called when the user toggles whether or update checks are scheduled or not.
        /// </summary>
        /// <param name="sender">Check box object.</param>
        /// <param name="e">Event parameters.</param>
        private void enableScheduledChecking_CheckedChanged(object sender, EventArgs e)
        {
            // The modified flag is set first, then the three schedule drop-downs follow the
            // checkbox.
            this.ValueModified();
            this.ChangeScheduleGroupBoxStatus(this.dxEnableCheckingCheckEdit.Checked);
        }

        /// <summary>
        /// Called when the user changes the day of the week drop down.
        /// </summary>
        /// <param name="sender">Drop down list object.</param>
        /// <param name="e">Event parameters.</param>
        private void dayDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any selection change, including one made by SetDropDownItem, counts as a
            // modification.
            this.ValueModified();
        }

        /// <summary>
        /// Called when the user changes the hour of the day drop down.
        /// </summary>
        /// <param name="sender">Drop down list object.</param>
        /// <param name="e">Event parameters.</param>
        private void hourDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The hour drop-down marks the form modified through the same ValueModified call.
            this.ValueModified();
        }

        /// <summary>
        /// Called when the user changes the update actions drop down.
        /// </summary>
        /// <param name="sender">Drop down list object.</param>
        /// <param name="e">Event parameters.</param>
        private void updateActionsDropDown_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The update-type drop-down marks the form modified through the same ValueModified
            // call.
            this.ValueModified();
        }

        /// <summary>
        /// Action taken when the user changes the selected item in the update download mode drop down.
        /// </summary>
        /// <param name="sender">Drop down list.</param>
        /// <param name="e">Event parameters.</param>
        private void dxDownloadModeComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The download-mode drop-down marks the form modified through the same ValueModified
            // call.
            this.ValueModified();
        }

        /// <summary>
        /// The help button has been clicked.  Launch the help.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event parameters.</param>
        private void helpButton_Click(object sender, EventArgs e)
        {
            // Built on the first click from the engine's context and kept for later clicks.
            if (this.launcher == null)
            {
                this.launcher = new HelpLauncher(this.engine.Context);
            }

            // Opens the fixed help page for this dialog, owned by this form.
            this.launcher.LaunchHelp(this, "US_UserPrefs.html");
        }

        /// <summary>
        /// The update directory custom button has been clicked.  Launch the folder select dialog.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event parameters.</param>
        private void updateDirectoryTextbox_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The picker starts at the current text; an empty or null result means the user made
            // no choice.
            string newFolderPath = FolderSelectDialog.ShowFolderSelectDialog(
                this.dxDirectoryTextEdit.Text,
                this.engine.Report);
            // A cancelled picker leaves the existing text untouched.
            if (!String.IsNullOrEmpty(newFolderPath))
            {
                // Setting the text raises TextChanged, which marks the form modified.
                this.dxDirectoryTextEdit.Text = newFolderPath;
            }
        }

        /// <summary>
        /// The update directory textbox has been modified.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event parameters.</param>
        private void updateDirectoryTextbox_TextChanged(object sender, EventArgs e)
        {
            // Fires for typing and for picker results alike.
            this.ValueModified();
        }

        /// <summary>
        /// Called when the user checks or unchecks the NoSsp option.
        /// </summary>
        /// <param name="sender">NoSsp checkbox object.</param>
        /// <param name="e">Event parameters.</param>
        private void dxNoSspCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // skip warning if we inject a new value ourselves
            if (this.sspChangedProgrammatically)
            {
                // The flag is cleared before returning so that the user's next toggle gets the
                // warning again.
                this.sspChangedProgrammatically = false;
                return;
            }

            // Warn the user about the implications of enabling this option.
            if (this.optionsNoSspCheckBox.Checked
                && AstMessageBox.Show(
                    UpdateView.Properties.Resources.Control_optionsEnableNoSspWarning,
                    owner: null,
                    icon: AstMessageBoxIcon.Warning,
                    buttons: AstMessageBoxButtons.OKCancel)
                == DialogResult.Cancel)
            {
                // The flag must be set before unchecking, because that assignment re-enters this
                // handler. Without the flag, the revert would reach the else branch and mark the
                // form modified.
                this.sspChangedProgrammatically = true;
                this.optionsNoSspCheckBox.Checked = false;
            }
            else
            {
                // Reached when unchecking, which never prompts, or when checking and confirming
                // with OK.
                this.ValueModified();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            // Always called so the base form releases its own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateOptionsDialog));
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.optionsNoSspCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.dxDownloadModeComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dxEnableCheckingCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.dxUpdateTypesComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.helpButton = new DevExpress.XtraEditors.SimpleButton();
            this.dxHourComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.dxDayComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dxUserMessageLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.dxDirectoryTextEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.dxDirectoryLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.dxDayLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.dxUpdateTypesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.dxHourLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.dxDownloadModeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optionsNoSspCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxDownloadModeComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxEnableCheckingCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxUpdateTypesComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxHourComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxDayComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxDirectoryTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxDirectoryLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxDayLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxUpdateTypesLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxHourLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxDownloadModeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            this.SuspendLayout();
            //
            // okButton
            //
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Name = "okButton";
            this.okButton.StyleController = this.layoutControl1;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            //
            // layoutControl1
            //
            this.layoutControl1.AllowCustomization = false;
            this.layoutControl1.Controls.Add(this.optionsNoSspCheckBox);
            this.layoutControl1.Controls.Add(this.dxDownloadModeComboBoxEdit);
            this.layoutControl1.Controls.Add(this.dxEnableCheckingCheckEdit);
            this.layoutControl1.Controls.Add(this.dxUpdateTypesComboBoxEdit);
            this.layoutControl1.Controls.Add(this.helpButton);
            this.layoutControl1.Controls.Add(this.dxHourComboBoxEdit);
            this.layoutControl1.Controls.Add(this.cancelButton);
            this.layoutControl1.Controls.Add(this.dxDayComboBoxEdit);
            this.layoutControl1.Controls.Add(this.okButton);
            this.layoutControl1.Controls.Add(this.dxUserMessageLabelControl);
            this.layoutControl1.Controls.Add(this.dxDirectoryTextEdit);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(855, 133, 731, 566);
            this.layoutControl1.Root = this.layoutControlGroup1;
            //
            // optionsNoSspCheckBox
            //
            resources.ApplyResources(this.optionsNoSspCheckBox, "optionsNoSspCheckBox");
            this.optionsNoSspCheckBox.Name = "optionsNoSspCheckBox";
            this.optionsNoSspCheckBox.Properties.Caption = resources.GetString("optionsNoSspCheckBox.Properties.Caption");
            this.optionsNoSspCheckBox.StyleController = this.layoutControl1;
            //
            // dxDownloadModeComboBoxEdit
            //
            resources.ApplyResources(this.dxDownloadModeComboBoxEdit, "dxDownloadModeComboBoxEdit");
            this.dxDownloadModeComboBoxEdit.Name = "dxDownloadModeComboBoxEdit";
            this.dxDownloadModeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dxDownloadModeComboBoxEdit.Properties.Buttons"))))});
            this.dxDownloadModeComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dxDownloadModeComboBoxEdit.StyleController = this.layoutControl1;
            this.dxDownloadModeComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.dxDownloadModeComboBoxEdit_SelectedIndexChanged);
            //
            // dxEnableCheckingCheckEdit
            //
            resources.ApplyResources(this.dxEnableCheckingCheckEdit, "dxEnableCheckingCheckEdit");
            this.dxEnableCheckingCheckEdit.Name = "dxEnableCheckingCheckEdit";
            this.dxEnableCheckingCheckEdit.Properties.Caption = resources.GetString("dxEnableCheckingCheckEdit.Properties.Caption");
            this.dxEnableCheckingCheckEdit.StyleController = this.layoutControl1;
            this.dxEnableCheckingCheckEdit.CheckedChanged += new System.EventHandler(this.enableScheduledChecking_CheckedChanged);
            //
            // dxUpdateTypesComboBoxEdit
            //
            resources.ApplyResources(this.dxUpdateTypesComboBoxEdit, "dxUpdateTypesComboBoxEdit");
            this.dxUpdateTypesComboBoxEdit.Name = "dxUpdateTypesComboBoxEdit";
            this.dxUpdateTypesComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dxUpdateTypesComboBoxEdit.Properties.Buttons"))))});
            this.dxUpdateTypesComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dxUpdateTypesComboBoxEdit.StyleController = this.layoutControl1;
            this.dxUpdateTypesComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.updateActionsDropDown_SelectedIndexChanged);
            //
            // helpButton
            //
            resources.ApplyResources(this.helpButton, "helpButton");
            this.helpButton.Name = "helpButton";
            this.helpButton.StyleController = this.layoutControl1;
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            //
            // dxHourComboBoxEdit
            //
            resources.ApplyResources(this.dxHourComboBoxEdit, "dxHourComboBoxEdit");
            this.dxHourComboBoxEdit.Name = "dxHourComboBoxEdit";
            this.dxHourComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dxHourComboBoxEdit.Properties.Buttons"))))});
            this.dxHourComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dxHourComboBoxEdit.StyleController = this.layoutControl1;
            this.dxHourComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.hourDropDown_SelectedIndexChanged);
            //
            // cancelButton
            //
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.StyleController = this.layoutControl1;
            //
            // dxDayComboBoxEdit
            //
            resources.ApplyResources(this.dxDayComboBoxEdit, "dxDayComboBoxEdit");
            this.dxDayComboBoxEdit.Name = "dxDayComboBoxEdit";
            this.dxDayComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("dxDayComboBoxEdit.Properties.Buttons"))))});
            this.dxDayComboBoxEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.dxDayComboBoxEdit.StyleController = this.layoutControl1;
            this.dxDayComboBoxEdit.SelectedIndexChanged += new System.EventHandler(this.dayDropDown_SelectedIndexChanged);
            //
            // dxUserMessageLabelControl
            //
            resources.ApplyResources(this.dxUserMessageLabelControl, "dxUserMessageLabelControl");
            this.dxUserMessageLabelControl.Name = "dxUserMessageLabelControl";
            this.dxUserMessageLabelControl.StyleController = this.layoutControl1;
            //
            // dxDirectoryTextEdit
            //
            resources.ApplyResources(this.dxDirectoryTextEdit, "dxDirectoryTextEdit");
            this.dxDirectoryTextEdit.Name = "dxDirectoryTextEdit";
            this.dxDirectoryTextEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dxDirectoryTextEdit.StyleController = this.layoutControl1;
            this.dxDirectoryTextEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.updateDirectoryTextbox_ButtonClick);
            this.dxDirectoryTextEdit.TextChanged += new System.EventHandler(this.updateDirectoryTextbox_TextChanged);
            //
            // layoutControlGroup1
            //
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.emptySpaceItem2,
            this.dxDirectoryLayoutControlItem,
            this.emptySpaceItem1,
            this.layoutControlGroup2,
            this.dxDownloadModeLayoutControlItem,
            this.layoutControlItem1,
            this.emptySpaceItem4});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(585, 256);
            this.layoutControlGroup1.TextVisible = false;
            //
            // layoutControlItem2
            //
            this.layoutControlItem2.Control = this.dxUserMessageLabelControl;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 4);
            this.layoutControlItem2.Size = new System.Drawing.Size(565, 19);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            //
            // layoutControlItem6
            //
            this.layoutControlItem6.Control = this.helpButton;
            resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 210);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(87, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            //
            // layoutControlItem7
            //
            this.layoutControlItem7.Control = this.okButton;
            resources.ApplyResources(this.layoutControlItem7, "layoutControlItem7");
            this.layoutControlItem7.Location = new System.Drawing.Point(364, 210);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(99, 26);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            //
            // layoutControlItem8
            //
            this.layoutControlItem8.Control = this.cancelButton;
            resources.ApplyResources(this.layoutControlItem8, "layoutControlItem8");
            this.layoutControlItem8.Location = new System.Drawing.Point(463, 210);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(102, 26);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            //
            // emptySpaceItem2
            //
            this.emptySpaceItem2.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
            this.emptySpaceItem2.Location = new System.Drawing.Point(87, 210);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(277, 26);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            //
            // dxDirectoryLayoutControlItem
            //
            this.dxDirectoryLayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.dxDirectoryLayoutControlItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dxDirectoryLayoutControlItem.Control = this.dxDirectoryTextEdit;
            resources.ApplyResources(this.dxDirectoryLayoutControlItem, "dxDirectoryLayoutControlItem");
            this.dxDirectoryLayoutControlItem.Location = new System.Drawing.Point(0, 138);
            this.dxDirectoryLayoutControlItem.Name = "dxDirectoryLayoutControlItem";
            this.dxDirectoryLayoutControlItem.Size = new System.Drawing.Size(565, 24);
            this.dxDirectoryLayoutControlItem.TextSize = new System.Drawing.Size(168, 13);
            //
            // emptySpaceItem1
            //
            this.emptySpaceItem1.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 195);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(565, 15);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            //
            // layoutControlGroup2
            //
            this.layoutControlGroup2.AllowCustomizeChildren = false;
            resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.dxDayLayoutControlItem,
            this.dxUpdateTypesLayoutControlItem,
            this.dxHourLayoutControlItem,
            this.layoutControlItem9,
            this.emptySpaceItem3});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 19);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(565, 95);
            this.layoutControlGroup2.TextVisible = false;
            //
            // dxDayLayoutControlItem
            //
            this.dxDayLayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.dxDayLayoutControlItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dxDayLayoutControlItem.Control = this.dxDayComboBoxEdit;
            resources.ApplyResources(this.dxDayLayoutControlItem, "dxDayLayoutControlItem");
            this.dxDayLayoutControlItem.Location = new System.Drawing.Point(0, 23);
            this.dxDayLayoutControlItem.Name = "dxDayLayoutControlItem";
            this.dxDayLayoutControlItem.Size = new System.Drawing.Size(300, 24);
            this.dxDayLayoutControlItem.TextSize = new System.Drawing.Size(168, 13);
            //
            // dxUpdateTypesLayoutControlItem
            //
            this.dxUpdateTypesLayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.dxUpdateTypesLayoutControlItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dxUpdateTypesLayoutControlItem.Control = this.dxUpdateTypesComboBoxEdit;
            resources.ApplyResources(this.dxUpdateTypesLayoutControlItem, "dxUpdateTypesLayoutControlItem");
            this.dxUpdateTypesLayoutControlItem.Location = new System.Drawing.Point(0, 47);
            this.dxUpdateTypesLayoutControlItem.Name = "dxUpdateTypesLayoutControlItem";
            this.dxUpdateTypesLayoutControlItem.Size = new System.Drawing.Size(541, 24);
            this.dxUpdateTypesLayoutControlItem.TextSize = new System.Drawing.Size(168, 13);
            //
            // dxHourLayoutControlItem
            //
            this.dxHourLayoutControlItem.Control = this.dxHourComboBoxEdit;
            resources.ApplyResources(this.dxHourLayoutControlItem, "dxHourLayoutControlItem");
            this.dxHourLayoutControlItem.Location = new System.Drawing.Point(300, 23);
            this.dxHourLayoutControlItem.Name = "dxHourLayoutControlItem";
            this.dxHourLayoutControlItem.Size = new System.Drawing.Size(120, 24);
            this.dxHourLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.dxHourLayoutControlItem.TextSize = new System.Drawing.Size(21, 13);
            this.dxHourLayoutControlItem.TextToControlDistance = 5;
            //
            // layoutControlItem9
            //
            this.layoutControlItem9.Control = this.dxEnableCheckingCheckEdit;
            resources.ApplyResources(this.layoutControlItem9, "layoutControlItem9");
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(541, 23);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            //
            // emptySpaceItem3
            //
            this.emptySpaceItem3.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem3, "emptySpaceItem3");
            this.emptySpaceItem3.Location = new System.Drawing.Point(420, 23);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(121, 24);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            //
            // dxDownloadModeLayoutControlItem
            //
            this.dxDownloadModeLayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this.dxDownloadModeLayoutControlItem.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.dxDownloadModeLayoutControlItem.Control = this.dxDownloadModeComboBoxEdit;
            resources.ApplyResources(this.dxDownloadModeLayoutControlItem, "dxDownloadModeLayoutControlItem");
            this.dxDownloadModeLayoutControlItem.Location = new System.Drawing.Point(0, 114);
            this.dxDownloadModeLayoutControlItem.Name = "dxDownloadModeLayoutControlItem";
            this.dxDownloadModeLayoutControlItem.Size = new System.Drawing.Size(565, 24);
            this.dxDownloadModeLayoutControlItem.TextSize = new System.Drawing.Size(168, 13);
            //
            // layoutControlItem1
            //
            this.layoutControlItem1.Control = this.optionsNoSspCheckBox;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 172);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(565, 23);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            //
            // emptySpaceItem4
            //
            this.emptySpaceItem4.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem4, "emptySpaceItem4");
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 162);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(0, 10);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(565, 10);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            //
            // UpdateOptionsDialog
            //
            this.AcceptButton = this.okButton;
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("UpdateOptionsDialog.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.layoutControl1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateOptionsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.UpdateOptionsDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.optionsNoSspCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxDownloadModeComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxEnableCheckingCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxUpdateTypesComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxHourComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxDayComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxDirectoryTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxDirectoryLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxDayLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxUpdateTypesLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxHourLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxDownloadModeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

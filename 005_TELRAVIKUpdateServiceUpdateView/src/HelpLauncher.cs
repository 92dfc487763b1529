namespace TELRAVIK.UpdateService.UpdateView
{
    using System.IO;
    using System.Windows.Forms;
    using TELRAVIK.UpdateService.UpdateView.Dialogs;
    using TELRAVIK.UpdateService.Common;
    using TELRAVIK.UpdateService.UpdateView.Properties;

    /// <summary>
    /// A helper effort for launching the help file.
    /// This will show the entire help document starting with the TOC, or a given topic.
    /// </summary>
    public class HelpLauncher : IHelpLauncher
    {
        #region Fields

        /// <summary>
        /// The privately held help file directory, as appended to the update service path.
        /// </summary>
        private const string helpFileDirectory = "Documentation";

        /// <summary>
        /// The privately held help file location, containing the full help file path.
        /// </summary>
        private readonly string helpFileLocation;

        /// <summary>
        /// The hidden form that owns the help window, created on the first call and kept for later ones.
        /// </summary>
        private static Form helpForm;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the HelpLauncher class.
        /// </summary>
        /// <param name="context">The IContext.</param>
        public HelpLauncher(IContext context)
        {
            // Validation runs before the path is built, so a null context fails here instead of
            // inside the path combining.
            RefUtils.Validate(context, "context");

            // The help file sits in the Documentation folder under the update service path, with
            // its name taken from resources.
            this.helpFileLocation = Path.Combine(
                Path.Combine(context.UpdateServicePath, HelpLauncher.helpFileDirectory),
                Resources.HelpFileName);
        }
        #endregion

        #region Methods

        /// <summary>
        /// This overload will show a given topic
        /// </summary>
        /// <param name="control">The control on which this should run.</param>
        /// <param name="topic">The string containing the help topic.</param>
        public void LaunchHelp(Control control, string topic)
        {
            // The file is checked on every call rather than once, so a help file added or removed
            // while the window is open is still handled.
            if (File.Exists(this.helpFileLocation))
            {
                Help.ShowHelp(GetHelpForm(), this.helpFileLocation, topic);
            }
            else
            {
                HelpLauncher.ShowHelpErrorMessage(control);
            }
        }

        /// <summary>
        /// Opens the help file to the Table of Contents.
        /// </summary>
        /// <param name="control">The control on which this should run.</param>
        public void LaunchHelp(Control control)
        {
            if (File.Exists(this.helpFileLocation))
            {
                Help.ShowHelp(GetHelpForm(), this.helpFileLocation, HelpNavigator.TableOfContents);
            }
            else
            {
                HelpLauncher.ShowHelpErrorMessage(control);
            }
        }

        /// <summary>
        /// This private helper effort is to display an error message box when attempting
        /// to open a help file that does not exist.
        /// </summary>
        /// <param name="control">The control on which the message box will run.</param>
        private static void ShowHelpErrorMessage(Control control)
        {
            // The warning is owned by the calling control, while the help viewer itself is owned
            // by the hidden form.
            AstMessageBox.Show(
                Resources.HelpDocumentNotFoundBody,
                Resources.HelpDocumentNotFoundTitle,
                AstMessageBoxIcon.Warning,
                AstMessageBoxButtons.OK,
                showInTaskbar: true,
                owner: control);
        }        

        /// <summary>
        /// Gets a form set up as the owner of the help window.
        /// </summary>
        /// <returns>The help form.</returns>
        private static Form GetHelpForm()
        {
            // A hidden form created with a window handle serves as the help owner, so the help
            // window never depends on the caller's control. One form serves every call.
            return helpForm ?? (helpForm = AstDisposable.Create(new Form(), (form) =>
            {
                // CreateControl forces the handle to exist before Help.ShowHelp uses the form as
                // its parent.
                form.CreateControl();
                return form;
            }));
        }
        #endregion
    }
}

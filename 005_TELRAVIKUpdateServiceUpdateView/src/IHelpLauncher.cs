namespace TELRAVIK.UpdateService.UpdateView
{
    using System.Windows.Forms;

    /// <summary>
    /// Opens the help file, at its table of contents or at a topic.
    /// </summary>
    public interface IHelpLauncher
    {
        void LaunchHelp(Control control, string topic);

        void LaunchHelp(Control control);
    }
}

using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using TELRAVIK.UpdateService.Common;
using TELRAVIK.UpdateService.UpdateView;
using TELRAVIK.UpdateService.UpdateView.Dialogs;
using Xunit;
using static Tests.UpdateView.DialogDriver;
using Res = TELRAVIK.UpdateService.UpdateView.Properties.Resources;

namespace Tests.UpdateView;

[Collection("WinForms")]
public class DialogsTests
{
    [Fact]
    public void ProgressDialogShowsTextGrowsWithStatusAndCancels()
    {
        var dialog = new CheckingProgressDialog();
        DialogResult result = ShowDriven(dialog, () =>
        {
            var cancel = Find<SimpleButton>(dialog, "dxCancelButton");
            Assert.True(dialog.Controls.OfType<MarqueeProgressBarControl>().Single().Style == ProgressBarStyle.Marquee);
            dialog.SetProgressText(ProgressStatus.InProgress, "Checking the web");
            Assert.Equal("Checking the web", Find<LabelControl>(dialog, "dxProgressLabelControl").Text);
            Assert.True(cancel.Enabled);
            dialog.SetProgressText(ProgressStatus.Success, "Done");
            Assert.False(cancel.Enabled);
            dialog.SetProgressText(ProgressStatus.Cancel, "Canceling");
            Assert.False(cancel.Enabled);
            dialog.SetProgressText(ProgressStatus.InProgress, "Again");

            int height = dialog.Height;
            dialog.SetAdditionalStatus("first line\nsecond line");
            var label = Find<LabelControl>(dialog, "additionalStatusLabel");
            Assert.True(label.Visible);
            Assert.Equal(height + label.Height, dialog.Height);
            dialog.SetAdditionalStatus("one line");
            Assert.Equal(height + label.Height, dialog.Height);
            dialog.SetAdditionalStatus(null);
            Assert.False(label.Visible);
            Assert.Equal(height, dialog.Height);
            cancel.PerformClick();
        });
        Assert.Equal(DialogResult.Cancel, result);
    }

    [Fact]
    public void MessageBoxReturnsButtonAndCheckBoxState_AndItsLinkOpensTheAddress()
    {
        // The address goes to the xdg-open first on PATH: here one that records it.
        string bin = Path.Combine(Path.GetTempPath(), "UpdateViewTests", Guid.NewGuid().ToString("N"));
        string opened = Path.Combine(bin, "opened.txt");
        Directory.CreateDirectory(bin);
        File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$@\" >> '" + opened + "'\n");
        Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
        string path = Environment.GetEnvironmentVariable("PATH");
        Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
        AstDialogResult result;
        try
        {
            result = Drive(() => AstMessageBox.Show("Install now?", "Updates", AstMessageBoxIcon.Question,
                AstMessageBoxButtons.YesNoCancel, hyperlink: "http://127.0.0.1/", hyperlinkText: "Details",
                checkBoxText: "Don't ask again", checkBoxChecked: false), () =>
            {
                Form box = OpenBox();
                Assert.Equal("Updates", box.Text);
                Assert.NotNull(Find<PictureBox>(box, "iconPictureBox").Image);
                var link = Find<LinkLabel>(box, "hyperlinkLabel");
                Assert.Equal("Details", link.Text);
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                for (int i = 0; i < 50 && !File.Exists(opened); i++) System.Threading.Thread.Sleep(100);
                Assert.Equal(new[] { "http://127.0.0.1/" }, File.ReadAllLines(opened));
                Assert.Same(box, OpenBox());
                var check = Find<CheckBox>(box, "messageCheckBox");
                Assert.False(check.Checked);
                check.Checked = true;
                Assert.Equal("Install now?", Answer("noButton"));
            });
        }
        finally
        {
            Environment.SetEnvironmentVariable("PATH", path);
        }
        Assert.Equal(DialogResult.No, result.Result);
        Assert.True(result.CheckboxChecked);
    }

    [Fact]
    public void MessageBoxButtonSetsAndOptionalParts()
    {
        using (var box = new MessageBoxDialog(null, "m", AstMessageBoxIcon.None, AstMessageBoxButtons.OK, null, null, null, true, true, false, false))
        {
            Assert.Equal(Res.UpdateServiceDialogTitle, box.Text);
            Assert.Empty(box.Controls.Find("iconPictureBox", true));
            Assert.Empty(box.Controls.Find("hyperlinkLabel", true));
            Assert.False(Find<CheckBox>(box, "messageCheckBox").Visible);
            Assert.True(box.CheckBoxChecked);
            Assert.Equal(new[] { "okButton" }, box.Controls.OfType<Button>().Select(b => b.Name));
        }
        using (var box = new MessageBoxDialog("t", "m", AstMessageBoxIcon.Error, AstMessageBoxButtons.OKCancel, null, null, null, true, true, false, false))
            Assert.Equal(new[] { "okButton", "cancelButton" }, box.Controls.OfType<Button>().Select(b => b.Name));
        using (var box = new MessageBoxDialog("t", "m", AstMessageBoxIcon.Warning, AstMessageBoxButtons.YesNo, null, null, null, true, true, false, false))
            Assert.Equal(new[] { "yesButton", "noButton" }, box.Controls.OfType<Button>().Select(b => b.Name));
    }

    [Fact]
    public void HelpOpensTheFileInBothFormsOrWarnsWhenMissing()
    {
        var engine = new TestEngine();
        string log = Path.Combine(engine.Context.UpdateServicePath, "viewer.log");
        string viewer = Path.Combine(engine.Context.UpdateServicePath, "viewer.sh");
        File.WriteAllText(viewer, "#!/bin/sh\necho \"$@\" >> '" + log + "'\n");
        Process.Start("chmod", "+x " + viewer).WaitForExit();
        Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
        var launcher = new HelpLauncher(engine.Context);
        using (var owner = new Form())
        {
            // Missing: each form warns.
            string[] warnings = new string[2];
            Drive(() => { launcher.LaunchHelp(owner); launcher.LaunchHelp(owner, "US_UserPrefs.html"); return 0; },
                () => warnings[0] = Answer("okButton"), () => warnings[1] = Answer("okButton"));
            Assert.Equal(new[] { Res.HelpDocumentNotFoundBody, Res.HelpDocumentNotFoundBody }, warnings);
            Assert.False(File.Exists(log));

            // Present: no warning; the topic opens in the viewer (Mono's help shows no table of
            // contents, so that form starts no viewer there).
            string help = Path.Combine(engine.Context.UpdateServicePath, "Documentation", Res.HelpFileName);
            Directory.CreateDirectory(Path.GetDirectoryName(help));
            File.WriteAllText(help, "help");
            Drive(() => { launcher.LaunchHelp(owner); launcher.LaunchHelp(owner, "US_UserPrefs.html"); return 0; });
        }
        for (int i = 0; i < 50 && !File.Exists(log); i++) System.Threading.Thread.Sleep(100);
        Assert.Equal(new[] { Path.Combine(engine.Context.UpdateServicePath, "Documentation", Res.HelpFileName) + "::/US_UserPrefs.html" },
            File.ReadAllLines(log));
    }

    [Fact]
    public void LocalizeSetsEachControlTextFromItsResource()
    {
        using (var form = new Form { Name = "UpdateOptionsDialog" })
        {
            var panel = new Panel();
            var link = new LinkLabel { Name = "additionalProductsLinkLabel" };
            var other = new Button { Name = "unlisted", Text = "kept" };
            panel.Controls.Add(link);
            panel.Controls.Add(new Button { Name = "okButton" });
            form.Controls.Add(panel);
            form.Controls.Add(other);
            Localizer.Localize(form);
            Assert.Equal(Res.Control_UpdateOptionsDialog, form.Text);
            Assert.Equal(Res.Control_okButton, panel.Controls["okButton"].Text);
            Assert.Equal("kept", other.Text);
            string linkText = Res.Control_additionalProductsLinkLabel_Link;
            Assert.Equal(string.Format(Res.Control_additionalProductsLinkLabel, linkText), link.Text);
            Assert.Equal(linkText, link.Text.Substring(link.LinkArea.Start, link.LinkArea.Length));
        }
    }
}

/*
 * Tests the ePresentation panel through its private fields: the panel's texts for each thread
 * culture, and what a mode button click does, with the framework's BaseFolder value in HKLM set to
 * the test folder or removed. A click is expected to show only that mode's marker picture and to
 * raise OnModeChangeUpdate with the panel as sender. The click should also start the mode's
 * program from the ePresentation folder under BaseFolder, and that program appends its own file
 * name to DisplaySwitch.log there.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Alririo.Empowering.Windows.Forms;
using ePresentation;
using Xunit;
using static Shared;

public class PanelTests
{
    const string Framework = @"SOFTWARE\Alririo\Empowering Technology 2.0\Framework";

    static ePresentationCTL Open(string culture)
    {
        // The culture is set before construction so the panel picks its language set from it.
        Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
        return new ePresentationCTL();
    }

    [Fact]
    public void OpensInEnglishWithTheMainRadioCheckedForTheHost()
    {
        ePresentationCTL panel = Open("en-US");
        Assert.Equal("LCD only", Field<Alririo.Empowering.Windows.Forms.Label>(panel, "lblLCDOnly").Text);
        Assert.Equal("XGA mode", Field<Alririo.Empowering.Windows.Forms.Label>(panel, "lblXGA").Text);
        Assert.Equal("Normal", Field<Alririo.Empowering.Windows.Forms.Label>(panel, "lblNormal").Text);
        Assert.Equal("Select a display mode", Field<System.Windows.Forms.Label>(panel, "lblSelectMode").Text);
        ImageRadio radio = Field<ImageRadio>(panel, "imgRadio_Main");
        Assert.Equal("Main", radio.Text);
        Assert.True(radio.TextVisiable);
        Assert.True(radio.Checked);
        // The Main radio must be the only control in eAcousticsCtlBtns, the collection ExampleHost
        // places in its navigation strip.
        Assert.Same(radio, Assert.Single(panel.eAcousticsCtlBtns));
    }

    [Theory]
    [InlineData("fr-FR", "Sélectionnez un mode d'affichage")]
    [InlineData("zh-TW", "選擇顯示模式")]
    [InlineData("zh-CN", "选择显示模式")]
    public void PicksTheLanguageSetOfTheCulture(string culture, string selectMode)
    {
        Assert.Equal(selectMode, Field<System.Windows.Forms.Label>(Open(culture), "lblSelectMode").Text);
    }

    [Theory]
    [InlineData("imbLCDOnly", "picLCDOnly", "Restore.exe")]
    [InlineData("imbXGA", "picXGA", "XGA.exe")]
    [InlineData("imbNormal", "picNormal", "SVGA.exe")]
    public void ModeButtonShowsItsMarkerStartsItsProgramAndTellsTheHost(string button, string marker, string program)
    {
        // The folder is trimmed as ExampleHost trims it, so BaseFolder has no trailing separator.
        string folder = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
        string log = Path.Combine(folder, "ePresentation", "DisplaySwitch.log");
        // The log is deleted so that it holds only the line this click adds.
        File.Delete(log);
        WithValue(Framework, "BaseFolder", folder, delegate
        {
            ePresentationCTL panel = Open("en-US");
            object sender = null;
            panel.OnModeChangeUpdate += delegate(object s, EventArgs e) { sender = s; };
            // PerformClick raises Click only on a control that can be selected, which needs the
            // panel shown in a visible form.
            using (Form host = new Form())
            {
                host.Controls.Add(panel);
                host.Show();
                Field<ImageButton>(panel, button).PerformClick();
                foreach (string picture in new[] { "picLCDOnly", "picXGA", "picNormal" })
                    Assert.Equal(picture == marker, Field<Alririo.Empowering.Windows.Forms.PictureBox>(panel, picture).Visible);
                Assert.Same(panel, sender);
            }
            // The program runs in its own process, so this waits until its line is fully written,
            // ending with a newline.
            PumpUntil(() => File.Exists(log) && File.ReadAllText(log).EndsWith(Environment.NewLine));
            // The log must hold exactly one line, the program this button maps to; for example,
            // imbXGA gives XGA.exe.
            Assert.Equal(program + Environment.NewLine, File.ReadAllText(log));
        });
    }

    [Fact]
    public void WithoutBaseFolderAModeClickStartsFromTheFallbackFolderAndSurvivesItsAbsence()
    {
        // With BaseFolder removed, the panel is expected to fall back to the fixed folder checked
        // below. Starting from there must not throw out of the click and must not raise
        // OnModeChangeUpdate.
        WithValue(Framework, "BaseFolder", null, delegate
        {
            ePresentationCTL panel = Open("en-US");
            bool raised = false;
            panel.OnModeChangeUpdate += delegate { raised = true; };
            using (Form host = new Form())
            {
                host.Controls.Add(panel);
                host.Show();
                Field<ImageButton>(panel, "imbXGA").PerformClick();
            }
            Assert.Equal(@"C:\Alririo\Empowering Technology", Field<string>(panel, "BaseFolder"));
            Assert.False(raised);
        });
    }
}

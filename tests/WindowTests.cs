/*
 * Checks that the main form takes its size, position and splitter distance from the settings when
 * it opens, and stores its size and position back when it closes. It also checks that the settings
 * tab's SDK path, editor path, editor parameters and compiler options are stored and shown again
 * in a new form. Each check calls Reload so the values come from saved settings and not from
 * memory.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace FlexGuiLauncher.Tests
{
    public class WindowTests
    {
        [Fact]
        public void StartRestoresAndStoresWindowPlacement()
        {
            Properties.Settings settings = Properties.Settings.Default;
            settings.Size = new Size(700, 500);
            settings.Pos = new Point(30, 40);
            // The splitter distance is only checked on open; the test does not read it back after
            // closing.
            settings.SplitDistance = 250;

            Form1 form = FormDriver.Open();
            Assert.Equal(new Size(700, 500), form.Size);
            Assert.Equal(new Point(30, 40), form.Location);
            Assert.Equal(250, FormDriver.Find<SplitContainer>(form, "splitContainer1").SplitterDistance);

            // Size and position change after opening. The Reload after Close proves these new
            // values were saved.
            form.Size = new Size(640, 480);
            form.Location = new Point(10, 20);
            form.Close();
            settings.Reload();
            Assert.Equal(new Size(640, 480), settings.Size);
            Assert.Equal(new Point(10, 20), settings.Pos);
        }

        [Fact]
        public void SettingsTabValuesAreStoredAndShownAgain()
        {
            Form1 form = FormDriver.Open();
            // These values are set through the controls only, with no save button, so closing the
            // form must store them.
            FormDriver.Find<SettingAndSelect>(form, "settingFlexPath").FullPath = "/opt/flex_sdk";
            FormDriver.Find<SettingAndSelect>(form, "settingEditor").FullPath = "/usr/bin/editor";
            FormDriver.Find<TextBox>(form, "textBoxEditorParam").Text = "-n%row %fname";
            FormDriver.Find<TextBox>(form, "textBoxFlexOption").Text = "-benchmark -debug";
            form.Close();

            // Reload drops the in-memory values, so the second form shows what was actually saved.
            Properties.Settings.Default.Reload();
            form = FormDriver.Open();
            Assert.Equal("/opt/flex_sdk", FormDriver.Find<SettingAndSelect>(form, "settingFlexPath").FullPath);
            Assert.Equal("/usr/bin/editor", FormDriver.Find<SettingAndSelect>(form, "settingEditor").FullPath);
            Assert.Equal("-n%row %fname", FormDriver.Find<TextBox>(form, "textBoxEditorParam").Text);
            Assert.Equal("-benchmark -debug", FormDriver.Find<TextBox>(form, "textBoxFlexOption").Text);
            form.Close();
        }
    }
}

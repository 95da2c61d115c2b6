/*
 * Tests ConfigXml reading and writing of flex-config files, and the form's fourth tab that edits
 * output, width, height and background color. These values live in a "-config.xml" file named
 * after the target. The tests expect getValue to return "" for any path it cannot find. Create
 * either loads an existing file or starts a new one. A root other than flex-config gets a
 * flex-config element nested under it. Save keeps the first of any duplicate elements and merges
 * in children found only in later ones, and setting an empty value deletes the element.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace FlexGuiLauncher.Tests
{
    public class ConfigTests
    {
        private readonly string folder = FormDriver.TempFolder();

        private string Write(string xml)
        {
            // The fixed name matches the config file the form uses for a Main.mxml target in the
            // same folder.
            string path = Path.Combine(folder, "Main-config.xml");
            File.WriteAllText(path, xml);
            return path;
        }

        [Fact]
        public void FlexConfigTabSavesTheFourValuesAndRejectsAWidthThatIsNoNumber()
        {
            // Only this test opens the form, so only it clears the stored project and history
            // first.
            FormDriver.ResetProject();
            Properties.Settings.Default.strTargetFile = Path.Combine(folder, "Main.mxml");
            string file = Path.Combine(folder, "Main-config.xml");
            Form1 form = FormDriver.Open();
            // The fourth tab is selected before the boxes are read or filled.
            FormDriver.Find<TabControl>(form, "tabControl1").SelectedIndex = 3;
            string[] names = { "textBoxOutput", "textBoxWidth", "textBoxHeight", "textBoxColor" };
            string[] values = { "bin/Main.swf", "800", "600", "0xFFFFFF" };
            for (int i = 0; i < 4; i++)
            {
                // The config file does not exist yet, so each box starts empty before it is
                // filled.
                Assert.Equal("", FormDriver.Find<TextBox>(form, names[i]).Text);
                FormDriver.Find<TextBox>(form, names[i]).Text = values[i];
            }
            FormDriver.Find<Button>(form, "buttonConfigSave").PerformClick();
            XElement root = XDocument.Load(file).Root;
            // Width and height are expected as children of default-size, not as top-level
            // elements.
            Assert.Equal(values, new[] { root.Element("output").Value, root.Element("default-size").Element("width").Value,
                root.Element("default-size").Element("height").Value, root.Element("default-background-color").Value });
            form.Close();

            // A fresh form must read all four values back from the file written by the save.
            form = FormDriver.Open();
            FormDriver.Find<TabControl>(form, "tabControl1").SelectedIndex = 3;
            Assert.Equal(values, names.Select(n => FormDriver.Find<TextBox>(form, n).Text));
            // This snapshot proves that a rejected save leaves the file byte for byte unchanged.
            string saved = File.ReadAllText(file);
            FormDriver.Find<TextBox>(form, "textBoxWidth").Text = "wide";
            // A width of "wide" must raise a modal dialog. AnswerDialog presses its OK button and
            // returns the caption, which is null if no dialog with an OK button opened.
            Assert.NotNull(FormDriver.AnswerDialog(() => FormDriver.Find<Button>(form, "buttonConfigSave").PerformClick()));
            Assert.Equal(saved, File.ReadAllText(file));
            form.Close();
        }

        [Fact]
        public void CreateMakesANewFileOrLoadsAnExistingFlexConfig()
        {
            string path = Path.Combine(folder, "Main-config.xml");
            // An instance with no file loaded still answers "" rather than failing.
            ConfigXml config = new ConfigXml();
            Assert.Equal("", config.getValue("output"));
            // The file does not exist yet, so Create returns true and starts an empty flex-config
            // root.
            Assert.True(config.Create(path));
            // A slash path builds nested elements. The saved XML shows width and height under one
            // default-size, in the order they were set.
            config.setValue("default-size/width", "800");
            config.setValue("default-size/height", "600");
            Assert.True(config.Save());
            Assert.Equal("<flex-config><default-size><width>800</width><height>600</height></default-size></flex-config>",
                XDocument.Load(path).Root.ToString(SaveOptions.DisableFormatting));

            // Calling Create again on the same instance replaces the earlier content, so the width
            // set before is no longer found.
            Write("<flex-config><output>a.swf</output></flex-config>");
            Assert.True(config.Create(path));
            Assert.Equal("a.swf", config.getValue("output"));
            Assert.Equal("", config.getValue("default-size/width"));

            // Under a root named "other", the x.swf value is not what getValue reads. After
            // setting, saving and reloading, getValue returns y.swf.
            Write("<other><output>x.swf</output></other>");
            Assert.True(config.Create(path));
            config.setValue("output", "y.swf");
            config.Save();
            Assert.True(config.Create(path));
            Assert.Equal("y.swf", config.getValue("output"));
        }

        [Fact]
        public void OpenNestsFlexConfigUnderAnotherRoot()
        {
            string path = Write("<other><output>x.swf</output></other>");
            // Opening a file with another root finds no flex-config, so output reads "" until it
            // is set.
            ConfigXml config = new ConfigXml(path);
            Assert.Equal("", config.getValue("output"));
            config.setValue("output", "y.swf");
            config.Save();
            // The saved value lands under other/flex-config/output, with the original root kept.
            Assert.Equal("y.swf", XDocument.Load(path).Root.Element("flex-config").Element("output").Value);
        }

        [Fact]
        public void SaveMergesDuplicatesAndAnEmptyValueDeletes()
        {
            // The two output elements and two default-size blocks test the merge: widths 1 and 9,
            // and a height only in the second block.
            string path = Write("<flex-config><output>a.swf</output><default-size><width>1</width></default-size>"
                + "<output>b.swf</output><default-size><width>9</width><height>2</height></default-size></flex-config>");
            ConfigXml config = new ConfigXml(path);
            // Setting a missing key to "" adds nothing, so no default-background-color element
            // appears in the result.
            config.setValue("default-background-color", "");
            config.Save();
            // The first output (a.swf) and the first width (1) win, and height 2 comes in from the
            // second default-size block.
            Assert.Equal("<flex-config><output>a.swf</output><default-size><width>1</width><height>2</height></default-size></flex-config>",
                XDocument.Load(path).Root.ToString(SaveOptions.DisableFormatting));

            // An empty value for a key that exists removes its element on save.
            config.setValue("output", "");
            config.Save();
            Assert.Null(XDocument.Load(path).Root.Element("output"));

            // An empty default-size before a filled one adds nothing, so width 9 survives. Save
            // returns true even when no value was changed.
            Write("<flex-config><default-size /><default-size><width>9</width></default-size></flex-config>");
            Assert.True(new ConfigXml(path).Save());
            Assert.Equal("<flex-config><default-size><width>9</width></default-size></flex-config>",
                XDocument.Load(path).Root.ToString(SaveOptions.DisableFormatting));
        }
    }
}

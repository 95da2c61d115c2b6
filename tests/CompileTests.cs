/*
 * Drives the main form's compile button against the SDK folder found beside the build, then checks
 * the log, the error list, the error detail and the editor launch. The constructor clears the
 * stored project and sets the SDK path and options, and a test may override these before calling
 * Compile. Compile stores the target, opens a new Form1, clicks buttonCompile and pumps messages
 * until the button is enabled again, which marks the end of the run. It then returns the log text.
 * Dispose closes whichever form the last Compile opened.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FlexGuiLauncher.Tests
{
    public class CompileTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test writes its files into its own
        /// empty temporary folder.
        /// </summary>
        private readonly string folder = FormDriver.TempFolder();
        private Form1 form;

        public CompileTests()
        {
            FormDriver.ResetProject();
            // BaseDirectory plus four ".." steps climbs out of the build output folder, and
            // GetFullPath resolves those steps into an absolute path.
            Properties.Settings.Default.strFlexPath = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/flex_sdk"));
            Properties.Settings.Default.strFlexOption = "-benchmark";
        }

        public void Dispose()
        {
            form.Close();
        }

        private string Compile(string target)
        {
            Properties.Settings.Default.strTargetFile = target;
            // Settings are stored before Open so that the new form sees the target when it loads.
            form = FormDriver.Open();
            Button button = FormDriver.Find<Button>(form, "buttonCompile");
            button.PerformClick();
            // The button coming back enabled is the only completion signal used; PumpUntil fails
            // the test after its default 10 seconds.
            FormDriver.PumpUntil(() => button.Enabled);
            return FormDriver.Find<RichTextBox>(form, "richTextBoxLog").Text;
        }

        [Fact]
        public void GoodTargetCompilesAndTheLogShowsTheSize()
        {
            string target = Path.Combine(folder, "Main.mxml");
            File.WriteAllText(target, "<mx:Application xmlns:mx=\"http://www.adobe.com/2006/mxml\"/>");
            string log = Compile(target);
            // The output path followed by " (" shows the log prints the SWF path with its size in
            // parentheses.
            Assert.Contains(Path.Combine(folder, "Main.swf") + " (", log);
            Assert.Contains("Total time: ", log);
            // "FWS" is the signature of an uncompressed SWF file, so a real SWF was written next
            // to the target.
            Assert.Equal("FWS", File.ReadAllText(Path.Combine(folder, "Main.swf")).Substring(0, 3));
            Assert.Empty(FormDriver.Find<ListView>(form, "listViewErrors").Items);
        }

        [Fact]
        public void ErrorsAreListedTranslatedAndOpenAtTheirRowInTheEditor()
        {
            string target = Path.Combine(folder, "Bad.mxml");
            string config = Path.Combine(folder, "Bad-config.xml");
            // Row 2 is blank, so the unclosed Button tag sits on row 3, which is the row the later
            // asserts expect.
            File.WriteAllText(target, "<mx:Application xmlns:mx=\"http://www.adobe.com/2006/mxml\">\n\n  <mx:Button </mx:Button>\n</mx:Application>\n");
            // The unknown <foo/> sits on row 3 and the second <output> on row 4, which match the
            // row column of the expected config errors.
            File.WriteAllText(config, "<flex-config>\n  <output>a.swf</output>\n  <foo/>\n  <output>b.swf</output>\n</flex-config>\n");
            string editor = FormDriver.EditorScript();
            Properties.Settings.Default.strAsOpenExe = editor;
            // %row and %fname are replaced by the error row and the file path, giving the "-n3"
            // and target arguments checked at the end.
            Properties.Settings.Default.strAsOpenParam = "-n%row %fname";
            Properties.Settings.Default.strFlexOption = "-benchmark -zap";
            Compile(target);

            ListView errors = FormDriver.Find<ListView>(form, "listViewErrors");
            Assert.Equal("tabPageError", FormDriver.Find<TabControl>(form, "tabControl1").SelectedTab.Name);
            // Each item is flattened to file|row|column|type|message. The unknown "-zap" option
            // has no file or row, while the config errors carry the config path and row but no
            // column.
            Assert.Equal(new[] {
                "|||Error|設定:不明な要素 'zap' が設定されています。",
                config + "|3||Error|設定:不明な要素 'foo' が設定されています。",
                config + "|4||Error|設定:変数 'output' が重複しています。" },
                errors.Items.Cast<ListViewItem>().Take(3).Select(i => String.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
            // The MXML error follows the three config errors as the fourth item.
            ListViewItem mxml = errors.Items[3];
            Assert.Equal(new[] { target, "3" }, new[] { mxml.SubItems[0].Text, mxml.SubItems[1].Text });

            // The detail box is read right after selection, without pumping, so selection is
            // expected to fill it at once.
            mxml.Selected = true;
            string detail = FormDriver.Find<RichTextBox>(form, "richTextBoxErrorDetail").Text;
            Assert.Contains("[該当コード]\n<mx:Button </mx:Button>\n\n[行,列]\n3," + mxml.SubItems[2].Text, detail);
            FormDriver.Raise(errors, "OnItemActivate", EventArgs.Empty);
            // The editor script brackets each argument, so "[-n3][path]" shows two separate
            // arguments.
            Assert.Equal("[-n3][" + target + "]", FormDriver.EditorLog(editor, 1)[0]);
        }

        [Fact]
        public void WithoutTargetOrCompilerOnlyTheLogSaysWhy()
        {
            // With an empty target, the log holds only this message and a newline.
            Assert.Equal("ターゲットが設定されていません。\n", Compile(""));
            // Compile overwrites the form field, so the first form is closed here; Dispose closes
            // only the second one.
            form.Close();
            // This empty temp folder holds no compiler, so the second run must stop with the
            // missing-mxmlc message.
            Properties.Settings.Default.strFlexPath = folder;
            Assert.StartsWith("mxmlc.exe が見つかりません", Compile(Path.Combine(folder, "Main.mxml")));
        }
    }
}

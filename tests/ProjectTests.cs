using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FlexGuiLauncher.Tests
{
    public class ProjectTests : IDisposable
    {
        private readonly string project;
        private Form1 form;
        private ListView list;

        public ProjectTests()
        {
            FormDriver.ResetProject();
            project = FormDriver.TempFolder();
            Directory.CreateDirectory(Path.Combine(project, "sub"));
            File.WriteAllText(Path.Combine(project, "sub", "c.as"), "package {}");
            File.WriteAllText(Path.Combine(project, "a.mxml"), "<a/>");
            File.WriteAllText(Path.Combine(project, "b.txt"), new string('x', 3000));
        }

        public void Dispose()
        {
            form.Close();
        }

        private void OpenProject()
        {
            Properties.Settings.Default.strProjectPath = project;
            form = FormDriver.Open();
            list = FormDriver.Find<ListView>(form, "listViewFiles");
        }

        private string[] Names()
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        private void Select(string name)
        {
            list.SelectedItems.Clear();
            list.Items.Cast<ListViewItem>().First(i => i.Text == name).Selected = true;
        }

        private void Activate(string name)
        {
            Select(name);
            FormDriver.Raise(list, "OnItemActivate", EventArgs.Empty);
        }

        private void Menu(string name)
        {
            list.ContextMenuStrip.Items[name].PerformClick();
        }

        [Fact]
        public void ProjectOpensFromDialogAndHistory()
        {
            string other = FormDriver.TempFolder();
            string gone = Path.Combine(other, "gone");
            Properties.Settings.Default.pathHistory = new StringCollection();
            Properties.Settings.Default.pathHistory.AddRange(new[] { gone, other, "/no/1", "/no/2", "/no/3", "/no/4", "/no/5", "/no/6", "/no/7", "/no/8" });
            OpenProject();
            PathPanel panel = FormDriver.Find<PathPanel>(form, "pathPanelProject");
            MySplitButton split = FormDriver.Find<MySplitButton>(form, "splitButtonProject");
            Assert.Equal(project, panel.Path);

            // the dialog starts at the stored project; OK opens it again
            Assert.NotNull(FormDriver.AnswerDialog(() => FormDriver.Find<Button>(split, "button1").PerformClick()));
            Assert.Equal(project, Properties.Settings.Default.strProjectPath);

            FormDriver.Find<CheckBox>(split, "checkBox1").Checked = true;
            Assert.Equal(new[] { project, gone, other, "/no/1", "/no/2", "/no/3", "/no/4", "/no/5", "/no/6", "/no/7" },
                split.Items.Cast<ToolStripItem>().Select(i => i.Text));
            split.Items.Cast<ToolStripItem>().First(i => i.Text == other).PerformClick();
            Assert.Equal(other, panel.Path);
            Assert.Equal(new[] { ".." }, Names());

            FormDriver.Find<CheckBox>(split, "checkBox1").Checked = true;
            Assert.NotNull(FormDriver.AnswerDialog(() => split.Items.Cast<ToolStripItem>().First(i => i.Text == gone).PerformClick()));
            Assert.Equal(other, panel.Path);
            Assert.Equal(new[] { other, project }, Properties.Settings.Default.pathHistory.Cast<string>().Take(2));
            Assert.DoesNotContain(gone, Properties.Settings.Default.pathHistory.Cast<string>());
        }

        [Fact]
        public void FileListShowsSortsAndNavigates()
        {
            OpenProject();
            Assert.Equal(new[] { "..", "sub", "a.mxml", "b.txt" }, Names());
            Assert.Equal(new[] { "..", "", "", "" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            ListViewItem sub = list.Items[1], a = list.Items[2];
            Assert.Equal(new[] { "", "ファイル フォルダー" }, new[] { sub.SubItems[1].Text, sub.SubItems[2].Text });
            Assert.Equal(new[] { "1 KB", "MXML ファイル", "3 KB" }, new[] { a.SubItems[1].Text, a.SubItems[2].Text, list.Items[3].SubItems[1].Text });
            Assert.Equal(4L, a.SubItems[1].Tag);
            Assert.Equal(File.GetLastWriteTime(Path.Combine(project, "a.mxml")), a.SubItems[3].Tag);

            FormDriver.Raise(list, "OnColumnClick", new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "..", "sub", "a.mxml", "b.txt" }, Names());
            FormDriver.Raise(list, "OnColumnClick", new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "..", "sub", "b.txt", "a.mxml" }, Names());

            Activate("sub");
            Assert.Equal(new[] { "..", "c.as" }, Names());
            Activate("..");
            Assert.Equal(4, list.Items.Count);
        }

        [Fact]
        public void TargetIsSetFromTheMenuAndShownAfterRestart()
        {
            OpenProject();
            Select("a.mxml");
            Menu("menuSetTarget");
            string target = Path.Combine(project, "a.mxml");
            Assert.Equal(target, FormDriver.Find<PathPanel>(form, "pathPanelTarget").Path);
            form.Close();

            Properties.Settings.Default.Reload();
            form = FormDriver.Open();
            Assert.Equal(target, FormDriver.Find<PathPanel>(form, "pathPanelTarget").Path);
        }

        [Fact]
        public void FileOpensInTheEditorAndAFailedStartShowsAMessage()
        {
            string editor = FormDriver.EditorScript();
            Properties.Settings.Default.strAsOpenExe = editor;
            Properties.Settings.Default.strAsOpenParam = "-n%row %fname";
            OpenProject();
            Activate("a.mxml");
            Assert.Equal("[-n0][" + Path.Combine(project, "a.mxml") + "]", FormDriver.EditorLog(editor, 1)[0]);

            Properties.Settings.Default.strAsOpenExe = Path.Combine(project, "no-editor");
            Assert.NotNull(FormDriver.AnswerDialog(() => Activate("b.txt")));
            Assert.True(form.Visible);
        }
    }
}

/*
 * Drives the main form's file pane on a temporary project. The project holds a folder sub
 * containing c.as, a 4-byte a.mxml and a 3000-byte b.txt. The constructor clears the stored
 * settings and builds these files. Each test stores any extra settings and then calls OpenProject,
 * which stores the project path, opens the form and keeps its listViewFiles. Select, Activate and
 * Menu act on items by their shown text and on context menu items by their Name. Dispose closes
 * the last form opened.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FlexGuiLauncher.Tests
{
    public class ProjectTests : IDisposable
    {
        /// <summary>
        /// The project is a new temporary folder for each test, so renames, deletes and drops
        /// cannot affect other tests.
        /// </summary>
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
            // 3000 bytes is expected to show as "3 KB", and the 4-byte a.mxml as "1 KB".
            File.WriteAllText(Path.Combine(project, "b.txt"), new string('x', 3000));
        }

        public void Dispose()
        {
            form.Close();
        }

        private void OpenProject()
        {
            // The path is stored before the form opens so that it loads this project.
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
            // Earlier selections are cleared so the menu and activate actions see exactly one
            // selected item.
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
            // The history starts with ten entries: gone is never created, other is an empty
            // folder, and the "/no/" paths do not exist.
            Properties.Settings.Default.pathHistory.AddRange(new[] { gone, other, "/no/1", "/no/2", "/no/3", "/no/4", "/no/5", "/no/6", "/no/7", "/no/8" });
            OpenProject();
            PathPanel panel = FormDriver.Find<PathPanel>(form, "pathPanelProject");
            MySplitButton split = FormDriver.Find<MySplitButton>(form, "splitButtonProject");
            Assert.Equal(project, panel.Path);

            // the dialog starts at the stored project; OK opens it again
            Assert.NotNull(FormDriver.AnswerDialog(() => FormDriver.Find<Button>(split, "button1").PerformClick()));
            Assert.Equal(project, Properties.Settings.Default.strProjectPath);

            // Checking the box fills the drop-down. The open project goes to the front and the
            // list stays at ten, so "/no/8" falls off the end.
            FormDriver.Find<CheckBox>(split, "checkBox1").Checked = true;
            Assert.Equal(new[] { project, gone, other, "/no/1", "/no/2", "/no/3", "/no/4", "/no/5", "/no/6", "/no/7" },
                split.Items.Cast<ToolStripItem>().Select(i => i.Text));
            // Picking other opens it, and since it is empty, only ".." is listed.
            split.Items.Cast<ToolStripItem>().First(i => i.Text == other).PerformClick();
            Assert.Equal(other, panel.Path);
            Assert.Equal(new[] { ".." }, Names());

            FormDriver.Find<CheckBox>(split, "checkBox1").Checked = true;
            // Picking the missing folder must show a dialog and keep the current project. The
            // history must then start with other and project and no longer hold gone.
            Assert.NotNull(FormDriver.AnswerDialog(() => split.Items.Cast<ToolStripItem>().First(i => i.Text == gone).PerformClick()));
            Assert.Equal(other, panel.Path);
            Assert.Equal(new[] { other, project }, Properties.Settings.Default.pathHistory.Cast<string>().Take(2));
            Assert.DoesNotContain(gone, Properties.Settings.Default.pathHistory.Cast<string>());
        }

        [Fact]
        public void FileListShowsSortsAndNavigates()
        {
            OpenProject();
            // ".." comes first, then the folder, then the files by name.
            Assert.Equal(new[] { "..", "sub", "a.mxml", "b.txt" }, Names());
            Assert.Equal(new[] { "..", "", "", "" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
            ListViewItem sub = list.Items[1], a = list.Items[2];
            // A folder has an empty size and the type text "ファイル フォルダー".
            Assert.Equal(new[] { "", "ファイル フォルダー" }, new[] { sub.SubItems[1].Text, sub.SubItems[2].Text });
            Assert.Equal(new[] { "1 KB", "MXML ファイル", "3 KB" }, new[] { a.SubItems[1].Text, a.SubItems[2].Text, list.Items[3].SubItems[1].Text });
            // The Tag holds the exact byte count as a long, which the comparer sorts on instead of
            // the rounded text.
            Assert.Equal(4L, a.SubItems[1].Tag);
            Assert.Equal(File.GetLastWriteTime(Path.Combine(project, "a.mxml")), a.SubItems[3].Tag);

            // The first click on the size column sorts ascending (4 bytes before 3000), which
            // matches the name order. The second click reverses the files, and sub stays ahead of
            // them.
            FormDriver.Raise(list, "OnColumnClick", new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "..", "sub", "a.mxml", "b.txt" }, Names());
            FormDriver.Raise(list, "OnColumnClick", new ColumnClickEventArgs(1));
            Assert.Equal(new[] { "..", "sub", "b.txt", "a.mxml" }, Names());

            // Activating a folder lists its content; activating ".." returns to the root with its
            // four entries.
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

            // Reload drops the in-memory settings and reads the saved ones, so the target shown
            // after reopening must have been saved.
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
            // Opening from the file list passes row 0, giving "-n0" before the file path.
            Assert.Equal("[-n0][" + Path.Combine(project, "a.mxml") + "]", FormDriver.EditorLog(editor, 1)[0]);

            // The editor path points at a file that does not exist, so starting it fails. The test
            // expects a dialog, and the form stays open.
            Properties.Settings.Default.strAsOpenExe = Path.Combine(project, "no-editor");
            Assert.NotNull(FormDriver.AnswerDialog(() => Activate("b.txt")));
            Assert.True(form.Visible);
        }

        [Fact]
        public void RenameByLabelEditAndAnEmptyNameKeepsTheFile()
        {
            OpenProject();
            Select("a.mxml");
            Menu("menuRename");
            // Item 2 is a.mxml, and the list is checked by pumping until the new name shows up.
            FormDriver.Raise(list, "OnAfterLabelEdit", new LabelEditEventArgs(2, "app.mxml"));
            FormDriver.PumpUntil(() => Names().Contains("app.mxml"));
            Assert.False(File.Exists(Path.Combine(project, "a.mxml")));

            // An empty name must cancel the edit and keep the file under its current name.
            LabelEditEventArgs empty = new LabelEditEventArgs(2, "");
            FormDriver.Raise(list, "OnAfterLabelEdit", empty);
            Assert.True(empty.CancelEdit);
            Assert.True(File.Exists(Path.Combine(project, "app.mxml")));
        }

        [Fact]
        public void DeleteMovesTheItemIntoTheTrash()
        {
            string data = FormDriver.TempFolder();
            // XDG_DATA_HOME moves the freedesktop trash into a temp folder. It is cleared right
            // after the delete so later tests use the normal location.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            OpenProject();
            Select("b.txt");
            Menu("menuDelete");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", null);
            Assert.Equal(new[] { "..", "sub", "a.mxml" }, Names());
            // The trash layout puts the file under files/ and its original path in
            // info/b.txt.trashinfo.
            Assert.Equal(3000, new FileInfo(Path.Combine(data, "Trash", "files", "b.txt")).Length);
            Assert.Contains("Path=" + Path.Combine(project, "b.txt"), File.ReadAllText(Path.Combine(data, "Trash", "info", "b.txt.trashinfo")));
        }

        [Fact]
        public void DropMovesOntoAFolderItemAndCopiesFilesFromOutside()
        {
            OpenProject();
            Select("a.mxml");
            // DragEventArgs takes screen coordinates, so a point 5 pixels inside the sub item's
            // bounds is converted to screen space.
            Point sub = list.PointToScreen(list.Items[1].Bounds.Location + new Size(5, 5));
            // The data object carries the list as its third argument, and the test expects a Move
            // effect for this drag within the list.
            DragEventArgs drag = new DragEventArgs(new MyDataObject(DataFormats.FileDrop, new[] { Path.Combine(project, "a.mxml") }, list),
                0, sub.X, sub.Y, DragDropEffects.Move | DragDropEffects.Copy, DragDropEffects.None);
            FormDriver.Raise(list, "OnDragOver", drag);
            // Of the allowed Move and Copy effects, the drag over a folder item must pick Move.
            Assert.Equal(DragDropEffects.Move, drag.Effect);
            FormDriver.Raise(list, "OnDragDrop", drag);
            Assert.True(File.Exists(Path.Combine(project, "sub", "a.mxml")));
            Assert.Equal(new[] { "..", "sub", "b.txt" }, Names());

            string outside = Path.Combine(FormDriver.TempFolder(), "lib.swc");
            File.WriteAllText(outside, "swc");
            // A plain DataObject stands for a drag from outside and allows only Copy.
            drag = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { outside }), 0, sub.X, sub.Y, DragDropEffects.Copy, DragDropEffects.None);
            FormDriver.Raise(list, "OnDragDrop", drag);
            // The copy is expected in the listed folder rather than in sub, even though the drop
            // point lies over sub, and the source file stays.
            Assert.Equal(new[] { "..", "sub", "b.txt", "lib.swc" }, Names());
            Assert.True(File.Exists(outside));
        }

        [Fact]
        public void NewFromTemplateCopiesTheTemplateIntoTheListedFolder()
        {
            // the test host starts elsewhere, so the setting points at the template beside the build
            Properties.Settings.Default["pathTemplate"] = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "template");
            OpenProject();
            // The test enters sub first so the template is copied into that listed folder.
            Activate("sub");
            // Raising OnOpening builds the New submenu before its items are searched.
            FormDriver.Raise(list.ContextMenuStrip, "OnOpening", new CancelEventArgs());
            ToolStripMenuItem menuNew = (ToolStripMenuItem)list.ContextMenuStrip.Items["menuNew"];
            menuNew.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Main.mxml").PerformClick();
            Assert.Equal(new[] { "..", "c.as", "Main.mxml" }, Names());
            Assert.Contains("mx:Application", File.ReadAllText(Path.Combine(project, "sub", "Main.mxml")));
        }
    }
}

/*
 * Main window of a launcher for the mxmlc compiler. It browses a project folder in a file list and
 * runs shell file operations on it through SHFOpRap. It compiles a chosen target, turns the
 * compiler's output into a clickable error list, and edits the target's -config.xml. Settings live
 * in Properties.Settings.Default: OpenProject, the text handlers and menuSetTarget_Click write
 * them, and FormClosing saves them with the window layout. currentFolder is set only by
 * ShowFileList; each file operation rebuilds the list from it, and copies from templates or
 * outside drops go into it. A compile fills compileLog from both output streams on the UI thread,
 * and once both streams have closed, CompileFinished parses that log with ErrorLine.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace FlexGuiLauncher
{
    /// <summary>
    /// メインウィンドウ。
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// プロジェクト履歴の最大数
        /// </summary>
        private const int HistoryMax = 10;

        /// <summary>
        /// ファイル一覧に表示中のフォルダ
        /// </summary>
        private string currentFolder = "";

        /// <summary>
        /// コンパイル中に受け取ったログの行
        /// </summary>
        private List<string> compileLog = new List<string>();

        /// <summary>
        /// 閉じた出力ストリームの数（標準出力と標準エラーの2つで終了）
        /// </summary>
        private int closedStreams;

        /// <summary>
        /// mxmlc のエラー行（ファイル(行): [col: 列 ]Error: 内容、または command line: Error: 内容）
        /// </summary>
        private static readonly Regex ErrorLine = new Regex(
            "^(?:(?<file>.*)\\((?<row>[0-9]+)\\): (?:col: (?<col>[0-9]+) )?|command line: )(?<type>Error|Warning): (?<mess>.*)$");

        public Form1()
        {
            InitializeComponent();
            // The sorter starts on column 0. listViewFiles_ColumnClick casts it back to
            // ListViewItemComparer and changes the column on this same instance, so the sorter
            // must stay a ListViewItemComparer.
            this.listViewFiles.ListViewItemSorter = new ListViewItemComparer(0);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            Properties.Settings settings = Properties.Settings.Default;

            //ウィンドウの位置・サイズを復元（"0, 0" / 0 は未保存）
            if (settings.Size != Size.Empty)
            {
                this.Size = settings.Size;
            }
            if (settings.Pos != Point.Empty)
            {
                // Location is honoured only with a Manual start position; otherwise Windows
                // chooses where the form appears when it is shown.
                this.StartPosition = FormStartPosition.Manual;
                this.Location = settings.Pos;
            }
            if (settings.SplitDistance != 0)
            {
                this.splitContainer1.SplitterDistance = settings.SplitDistance;
            }

            //設定タブ
            this.settingFlexPath.FullPath = settings.strFlexPath;
            this.settingEditor.FullPath = settings.strAsOpenExe;
            this.textBoxEditorParam.Text = settings.strAsOpenParam;
            this.textBoxFlexOption.Text = settings.strFlexOption;
            // The handlers are attached after FullPath is loaded from the settings; from then on,
            // each edit in these controls writes straight back into strFlexPath and strAsOpenExe.
            this.settingFlexPath.addTextChangedHandler(this.settingFlexPath_TextChanged);
            this.settingEditor.addTextChangedHandler(this.settingEditor_TextChanged);

            //前回のプロジェクトとターゲット
            if (!String.IsNullOrEmpty(settings.strProjectPath))
            {
                // OpenProject checks the folder again. A folder that has gone missing gives a
                // warning, is dropped from the history, and leaves the file list unfilled.
                OpenProject(settings.strProjectPath);
            }
            // The target is restored even when the project failed to open, and LoadConfig then
            // reads the -config.xml beside it into the config fields.
            this.pathPanelTarget.Path = settings.strTargetFile;
            LoadConfig();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings settings = Properties.Settings.Default;
            settings.Size = this.Size;
            settings.Pos = this.Location;
            settings.SplitDistance = this.splitContainer1.SplitterDistance;
            // Settings changed during the session by the handlers, OpenProject and
            // menuSetTarget_Click are written out here, together with the layout.
            settings.Save();

            ASProcessInfo.Dispose();
        }

        private void settingFlexPath_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.strFlexPath = this.settingFlexPath.FullPath;
        }

        private void settingEditor_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.strAsOpenExe = this.settingEditor.FullPath;
        }

        private void textBoxEditorParam_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.strAsOpenParam = this.textBoxEditorParam.Text;
        }

        private void textBoxFlexOption_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.strFlexOption = this.textBoxFlexOption.Text;
        }

        #region プロジェクト

        private void splitButtonProject_Click(object sender, EventArgs e)
        {
            string path = Properties.Settings.Default.strProjectPath;
            if (String.IsNullOrEmpty(path))
            {
                // With no saved project, the folder dialog starts in the user's documents folder
                // (CSIDL_PERSONAL).
                path = SHFOpRap.GetSpecialFolderPath(SHFOpRap.SPFolder.CSIDL_PERSONAL);
            }
            this.folderBrowserDialogProject.SelectedPath = path;
            if (this.folderBrowserDialogProject.ShowDialog(this) == DialogResult.OK)
            {
                OpenProject(this.folderBrowserDialogProject.SelectedPath);
            }
        }

        /// <summary>
        /// ドロップダウンに履歴（新しい順）を並べる
        /// </summary>
        private void splitButtonProject_DropDownOpening(object sender, CancelEventArgs e)
        {
            // The menu is rebuilt on each opening, so it shows the history as OpenProject last
            // left it; a null history leaves the menu empty.
            this.splitButtonProject.Items.Clear();
            StringCollection history = Properties.Settings.Default.pathHistory;
            if (history == null)
            {
                return;
            }
            foreach (string path in history)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(path);
                item.Click += new EventHandler(this.historyItem_Click);
                this.splitButtonProject.Items.Add(item);
            }
        }

        private void historyItem_Click(object sender, EventArgs e)
        {
            // The item's text is the full stored path, so it goes back to OpenProject unchanged.
            OpenProject(((ToolStripItem)sender).Text);
        }

        /// <summary>
        /// プロジェクトフォルダを開き、履歴の先頭に置いて一覧表示する
        /// </summary>
        private void OpenProject(string path)
        {
            Properties.Settings settings = Properties.Settings.Default;
            StringCollection history = settings.pathHistory;
            if (history == null)
            {
                history = new StringCollection();
            }
            // Removing the path first keeps each path in the history once. A reopened path moves
            // to the front instead of appearing twice, and a folder that no longer exists is
            // dropped.
            history.Remove(path);

            if (!Directory.Exists(path))
            {
                MessageBox.Show(this, "フォルダが見つかりません。\n" + path, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // The history is written back even on failure, so the missing path stays removed.
                settings.pathHistory = history;
                return;
            }

            history.Insert(0, path);
            // This trims the history to HistoryMax entries from the oldest end. For example, with
            // 10 entries, inserting an 11th at index 0 removes the one now at index 10.
            while (history.Count > HistoryMax)
            {
                history.RemoveAt(HistoryMax);
            }
            // The collection is assigned back because a null pathHistory was replaced by a new
            // collection that the settings don't hold yet.
            settings.pathHistory = history;
            settings.strProjectPath = path;
            this.pathPanelProject.Path = path;
            ShowFileList(path);
        }

        #endregion

        #region ファイル一覧

        /// <summary>
        /// フォルダの中身を一覧に表示する。先頭は常に上の階層 ".."
        /// </summary>
        private void ShowFileList(string folder)
        {
            this.currentFolder = folder;
            this.listViewFiles.BeginUpdate();
            this.listViewFiles.Items.Clear();
            // Images are cleared along with the items because each item's image key is its full
            // path; keeping them would pile up icons from earlier folders.
            this.imageListFiles.Images.Clear();

            ListViewItem up = new ListViewItem(new string[] { "..", "", "", "" });
            // GetDirectoryName returns null at a drive root such as C:\, so ".." then points back
            // at the same folder.
            up.Tag = Path.GetDirectoryName(folder) ?? folder;
            this.listViewFiles.Items.Add(up);

            foreach (string dir in Directory.GetDirectories(folder))
            {
                // Folders get an empty size text and a null size tag.
                AddFileItem(dir, "", null, Directory.GetLastWriteTime(dir));
            }
            foreach (string file in Directory.GetFiles(folder))
            {
                FileInfo info = new FileInfo(file);
                // Sizes are shown in KB rounded up. For example, 1 byte gives (1 + 1023) / 1024 =
                // 1 KB, 1025 bytes give 2 KB, and an empty file gives 0 KB; the tag keeps the
                // exact byte count.
                AddFileItem(file, String.Format("{0:#,0} KB", (info.Length + 1023) / 1024), info.Length, info.LastWriteTime);
            }

            this.listViewFiles.Sort();
            this.listViewFiles.EndUpdate();
        }

        private void AddFileItem(string path, string sizeText, object size, DateTime date)
        {
            ListViewItem item = new ListViewItem(new string[] {
                Path.GetFileName(path), sizeText, SHFOpRap.GetFileType(path), date.ToString("yyyy/MM/dd HH:mm") });
            item.Tag = path;
            // The tags keep the raw size and the DateTime beside the display text, so a comparer
            // can order by value instead of by the formatted strings.
            item.SubItems[1].Tag = size;
            item.SubItems[3].Tag = date;

            Icon icon = SHFOpRap.GetFileIcon(path, SHFOpRap.IconSize.SHGFI_SMALLICON);
            if (icon != null)
            {
                // The icon is stored under the item's full path and the item refers to it by that
                // key; an item with no icon shows none.
                this.imageListFiles.Images.Add(path, icon);
                item.ImageKey = path;
            }
            this.listViewFiles.Items.Add(item);
        }

        private void listViewFiles_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ((ListViewItemComparer)this.listViewFiles.ListViewItemSorter).column = e.Column;
            this.listViewFiles.Sort();
        }

        /// <summary>
        /// 選択中の項目のパス（無ければnull）
        /// </summary>
        private string SelectedPath()
        {
            if (this.listViewFiles.SelectedItems.Count == 0)
            {
                return null;
            }
            // When several items are selected, only the first counts. Its Tag is the full path, or
            // the parent folder for "..".
            return (string)this.listViewFiles.SelectedItems[0].Tag;
        }

        /// <summary>
        /// フォルダなら一覧を移動し、ファイルならエディタで開く
        /// </summary>
        private void listViewFiles_ItemActivate(object sender, EventArgs e)
        {
            string path = SelectedPath();
            if (path == null)
            {
                return;
            }
            // Directory.Exists decides the branch, so activating ".." moves up a level, while a
            // path that no longer exists is handed to the editor as a file.
            if (Directory.Exists(path))
            {
                ShowFileList(path);
            }
            else
            {
                // Files opened from the list pass row "0", whereas error entries pass the
                // compiler's line number.
                OpenInEditor(path, "0");
            }
        }

        private void menuOpen_Click(object sender, EventArgs e)
        {
            listViewFiles_ItemActivate(sender, e);
        }

        private void menuSetTarget_Click(object sender, EventArgs e)
        {
            string path = SelectedPath();
            // File.Exists keeps folders and ".." from becoming the target.
            if (path != null && File.Exists(path))
            {
                Properties.Settings.Default.strTargetFile = path;
                this.pathPanelTarget.Path = path;
                // This reloads the config fields from the -config.xml that belongs to the new
                // target.
                LoadConfig();
            }
        }

        /// <summary>
        /// エディタで開く。起動に失敗したらメッセージを出す
        /// </summary>
        private void OpenInEditor(string path, string row)
        {
            try
            {
                // Run takes the editor path and parameter template from the settings. Any
                // exception it throws is shown as a message instead of escaping the event handler.
                ASProcessInfo.Run(path, row);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "エディタを起動できませんでした。\n" + ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region ファイル操作

        /// <summary>
        /// 選択中の項目のパス。上の階層 ".." は操作の対象にしない
        /// </summary>
        private string SelectedFilePath()
        {
            // The item at index 0, the one ShowFileList adds as "..", is excluded from rename,
            // delete and properties.
            if (this.listViewFiles.SelectedItems.Count > 0 && this.listViewFiles.SelectedItems[0].Index == 0)
            {
                return null;
            }
            return SelectedPath();
        }

        private void menuRename_Click(object sender, EventArgs e)
        {
            if (SelectedFilePath() != null)
            {
                this.listViewFiles.SelectedItems[0].BeginEdit();
            }
        }

        private void listViewFiles_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            string path = (string)this.listViewFiles.Items[e.Item].Tag;
            // A null label means the edit was cancelled or left unchanged. CancelEdit also
            // restores the old text when Rename returns false or the item is at index 0.
            if (e.Label == null || e.Item == 0 || !SHFOpRap.Rename(this, path, e.Label))
            {
                e.CancelEdit = true;
                return;
            }
            //編集が終わってから一覧を作り直す
            this.BeginInvoke(new MethodInvoker(delegate { ShowFileList(this.currentFolder); }));
        }

        private void menuDelete_Click(object sender, EventArgs e)
        {
            string path = SelectedFilePath();
            if (path != null)
            {
                // The list is rebuilt after the shell call returns, so it shows the folder as the
                // operation left it.
                SHFOpRap.DeleteToDuster(this, path);
                ShowFileList(this.currentFolder);
            }
        }

        private void menuProperty_Click(object sender, EventArgs e)
        {
            string path = SelectedFilePath();
            if (path != null)
            {
                SHFOpRap.ViewPropertySheet(this, path);
                ShowFileList(this.currentFolder);
            }
        }

        private void listViewFiles_ItemDrag(object sender, ItemDragEventArgs e)
        {
            List<string> paths = new List<string>();
            foreach (ListViewItem item in this.listViewFiles.SelectedItems)
            {
                // ".." at index 0 is left out of the dragged paths; if it was the only item
                // selected, no drag starts.
                if (item.Index != 0)
                {
                    paths.Add((string)item.Tag);
                }
            }
            if (paths.Count > 0)
            {
                // MyDataObject carries listViewFiles as its sender, and DropEffect checks this
                // through IsSender to tell a drag within the list from files dragged in from
                // outside.
                this.listViewFiles.DoDragDrop(new MyDataObject(DataFormats.FileDrop, paths.ToArray(), this.listViewFiles),
                    DragDropEffects.Move | DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// 一覧内のドラッグはフォルダ項目への移動、外からのファイルは表示中のフォルダへのコピー
        /// </summary>
        private DragDropEffects DropEffect(DragEventArgs e, out string folder)
        {
            folder = null;
            MyDataObject data = e.Data as MyDataObject;
            if (data != null && data.IsSender(this.listViewFiles))
            {
                Point p = this.listViewFiles.PointToClient(new Point(e.X, e.Y));
                ListViewItem item = this.listViewFiles.GetItemAt(p.X, p.Y);
                // An internal drag counts as a move only onto an unselected folder item, so a
                // dragged folder can't be dropped onto itself or onto another dragged item. ".."
                // qualifies, which moves the files up a level.
                if (item != null && !item.Selected && Directory.Exists((string)item.Tag))
                {
                    folder = (string)item.Tag;
                    return DragDropEffects.Move;
                }
                // Within the list, any other spot, including empty space, gives None rather than a
                // copy into currentFolder.
                return DragDropEffects.None;
            }
            // currentFolder is "" until a folder has been shown, so drops from outside are refused
            // before then.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) && this.currentFolder != "")
            {
                folder = this.currentFolder;
                return DragDropEffects.Copy;
            }
            return DragDropEffects.None;
        }

        private void listViewFiles_DragOver(object sender, DragEventArgs e)
        {
            string folder;
            // The same rule runs here for the cursor feedback and again in DragDrop, where the
            // folder it returns is used.
            e.Effect = DropEffect(e, out folder);
        }

        private void listViewFiles_DragDrop(object sender, DragEventArgs e)
        {
            string folder;
            DragDropEffects effect = DropEffect(e, out folder);
            if (effect == DragDropEffects.None)
            {
                return;
            }
            // Each dropped path is moved or copied on its own, and the list is rebuilt once after
            // all of them.
            foreach (string path in (string[])e.Data.GetData(DataFormats.FileDrop))
            {
                if (effect == DragDropEffects.Move)
                {
                    SHFOpRap.Move(this, path, folder);
                }
                else
                {
                    SHFOpRap.Copy(this, path, folder);
                }
            }
            ShowFileList(this.currentFolder);
        }

        /// <summary>
        /// 「新規作成」にテンプレートフォルダの中身を並べる
        /// </summary>
        private void contextMenuFiles_Opening(object sender, CancelEventArgs e)
        {
            this.menuNew.DropDownItems.Clear();
            // pathTemplate is resolved against the program's folder. Each file or folder inside it
            // becomes a menu entry whose Tag is its full path.
            string folder = Path.Combine(Application.StartupPath, Properties.Settings.Default.pathTemplate);
            if (!Directory.Exists(folder))
            {
                return;
            }
            foreach (string entry in Directory.GetFileSystemEntries(folder))
            {
                ToolStripMenuItem item = new ToolStripMenuItem(Path.GetFileName(entry));
                item.Tag = entry;
                item.Click += new EventHandler(this.templateItem_Click);
                this.menuNew.DropDownItems.Add(item);
            }
        }

        private void templateItem_Click(object sender, EventArgs e)
        {
            if (this.currentFolder != "")
            {
                // The template file or folder is copied into the shown folder; nothing happens
                // before a folder has been shown.
                SHFOpRap.Copy(this, (string)((ToolStripItem)sender).Tag, this.currentFolder);
                ShowFileList(this.currentFolder);
            }
        }

        #endregion

        #region コンパイル

        private void buttonCompile_Click(object sender, EventArgs e)
        {
            Properties.Settings settings = Properties.Settings.Default;
            string target = settings.strTargetFile;
            // mxmlc.exe is expected in the bin folder under strFlexPath.
            string mxmlc = Path.Combine(settings.strFlexPath, "bin", "mxmlc.exe");

            this.richTextBoxLog.Clear();
            this.listViewErrors.Items.Clear();
            this.richTextBoxErrorDetail.Clear();
            // The log tab comes to the front first, so the messages about a missing target or
            // compiler are visible; CompileFinished switches to the error tab if it finds any.
            this.tabControl1.SelectedTab = this.tabPageLog;
            if (String.IsNullOrEmpty(target))
            {
                AppendLog("ターゲットが設定されていません。");
                return;
            }
            if (!File.Exists(mxmlc))
            {
                AppendLog("mxmlc.exe が見つかりません: " + mxmlc);
                return;
            }

            // The arguments are strFlexOption as typed, followed by the target in quotes, so a
            // target path with spaces stays one argument.
            ProcessStartInfo psi = new ProcessStartInfo(mxmlc, settings.strFlexOption + " \"" + target + "\"");
            // Running in the target's folder makes relative paths in the options resolve against
            // that folder.
            psi.WorkingDirectory = Path.GetDirectoryName(target);
            // UseShellExecute must be false for the output streams to be redirected.
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            Process process = new Process();
            process.StartInfo = psi;
            process.OutputDataReceived += new DataReceivedEventHandler(this.compile_DataReceived);
            // Both streams share one handler, so lines from them enter compileLog in the order
            // they reach the UI thread.
            process.ErrorDataReceived += new DataReceivedEventHandler(this.compile_DataReceived);

            // The log and the stream count are reset before Start, so the handler counts this
            // run's streams from zero.
            this.compileLog.Clear();
            this.closedStreams = 0;
            try
            {
                process.Start();
            }
            catch (Exception ex)
            {
                AppendLog(ex.Message);
                return;
            }
            // The button stays disabled until CompileFinished, which keeps a second compile from
            // resetting compileLog and closedStreams in the middle of a run.
            this.buttonCompile.Enabled = false;
            // Each output line, and a null at the end of each stream, then arrives in
            // compile_DataReceived on a thread-pool thread.
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
        }

        /// <summary>
        /// 出力を1行ずつログへ。両方のストリームが閉じたら終了処理
        /// </summary>
        private void compile_DataReceived(object sender, DataReceivedEventArgs e)
        {
            // The line and the process are captured before BeginInvoke because this handler runs
            // off the UI thread; every change to shared state happens in the queued delegate.
            string line = e.Data;
            Process process = (Process)sender;
            this.BeginInvoke(new MethodInvoker(delegate
            {
                if (line != null)
                {
                    this.compileLog.Add(line);
                    AppendLog(line);
                }
                else if (++this.closedStreams == 2)
                {
                    // A null line marks the end of one stream, and the output is complete only
                    // after the second. Only then is the process waited for, disposed and parsed.
                    process.WaitForExit();
                    process.Dispose();
                    CompileFinished();
                }
            }));
        }

        private void AppendLog(string line)
        {
            this.richTextBoxLog.Lock();
            this.richTextBoxLog.AppendText(line + "\n");
            this.richTextBoxLog.Unlock();
        }

        /// <summary>
        /// ログからエラーを読み取り、エラータブに一覧表示する
        /// </summary>
        private void CompileFinished()
        {
            for (int i = 0; i < this.compileLog.Count; i++)
            {
                // Lines not in the error or warning format, such as progress text, are skipped.
                Match match = ErrorLine.Match(this.compileLog[i]);
                if (!match.Success)
                {
                    continue;
                }
                ErrorLogStruct error = new ErrorLogStruct();
                error.OriginalLog = this.compileLog[i];
                // For a "command line:" message, the file, row and col groups did not take part
                // and give "". EwFpath is then "", and listViewErrors_ItemActivate opens no
                // editor.
                error.EwFpath = match.Groups["file"].Value;
                error.EwRownum = match.Groups["row"].Value;
                error.EwColnum = match.Groups["col"].Value;
                error.EwType = match.Groups["type"].Value;
                error.EwMess = match.Groups["mess"].Value;
                //空行の次が該当コード
                if (i + 2 < this.compileLog.Count && this.compileLog[i + 1].Trim() == "" && this.compileLog[i + 2].Trim() != ""
                    && !ErrorLine.IsMatch(this.compileLog[i + 2]))
                {
                    // For example, the lines "a.mxml(3): col: 5 Error: x", "" and "   <mx:Foo"
                    // give EwCode "<mx:Foo". A missing blank line, or another error line in third
                    // place, leaves EwCode unset.
                    error.EwCode = this.compileLog[i + 2].Trim();
                }

                ListViewItem item = new ListViewItem(new string[] {
                    error.EwFpath, error.EwRownum, error.EwColnum, error.EwType, error.EwMess });
                // The whole ErrorLogStruct is kept in the Tag: its ToString fills the detail box,
                // and its path and row open the editor.
                item.Tag = error;
                this.listViewErrors.Items.Add(item);
            }
            if (this.listViewErrors.Items.Count > 0)
            {
                // The error tab comes to the front only when at least one error or warning was
                // parsed; otherwise the log stays visible.
                this.tabControl1.SelectedTab = this.tabPageError;
            }
            this.buttonCompile.Enabled = true;
        }

        private void listViewErrors_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listViewErrors.SelectedItems.Count > 0)
            {
                this.richTextBoxErrorDetail.Text = this.listViewErrors.SelectedItems[0].Tag.ToString();
            }
        }

        private void listViewErrors_ItemActivate(object sender, EventArgs e)
        {
            if (this.listViewErrors.SelectedItems.Count == 0)
            {
                return;
            }
            ErrorLogStruct error = (ErrorLogStruct)this.listViewErrors.SelectedItems[0].Tag;
            if (error.EwFpath != "")
            {
                // The row is the compiler's line number as text and is passed to the editor
                // unchanged.
                OpenInEditor(error.EwFpath, error.EwRownum);
            }
        }

        #endregion

        #region flex-config

        /// <summary>
        /// ターゲットと同じフォルダの「ターゲット名-config.xml」（ターゲット未設定ならnull）
        /// </summary>
        private string ConfigFile()
        {
            string target = Properties.Settings.Default.strTargetFile;
            if (String.IsNullOrEmpty(target))
            {
                return null;
            }
            // For example, the target C:\p\Main.mxml gives C:\p\Main-config.xml.
            return Path.Combine(Path.GetDirectoryName(target), Path.GetFileNameWithoutExtension(target) + "-config.xml");
        }

        /// <summary>
        /// ターゲットの flex-config を読み込んで表示する。ファイルが無ければ空欄
        /// </summary>
        private void LoadConfig()
        {
            string file = ConfigFile();
            // Without a target there is no file to read, so the fields are filled from a new,
            // empty ConfigXml.
            ConfigXml config = (file == null) ? new ConfigXml() : new ConfigXml(file);
            // The keys are element paths under the config root, matching the OptionSet fields that
            // buttonConfigSave_Click writes.
            this.textBoxOutput.Text = config.getValue("output");
            this.textBoxWidth.Text = config.getValue("default-size/width");
            this.textBoxHeight.Text = config.getValue("default-size/height");
            this.textBoxColor.Text = config.getValue("default-background-color");
        }

        private void buttonConfigSave_Click(object sender, EventArgs e)
        {
            string file = ConfigFile();
            if (file == null)
            {
                MessageBox.Show(this, "ターゲットが設定されていません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int width, height;
            // Width and height must parse as int before anything is written; output and colour are
            // passed on as typed.
            if (!int.TryParse(this.textBoxWidth.Text, out width) || !int.TryParse(this.textBoxHeight.Text, out height))
            {
                MessageBox.Show(this, "幅と高さは整数で入力してください。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            OptionSet options = new OptionSet();
            options.path = this.textBoxOutput.Text;
            options.width = width;
            options.height = height;
            options.colorStr = this.textBoxColor.Text;

            ConfigXml config = new ConfigXml();
            // A fresh ConfigXml is created over the file, and the values are set and saved only if
            // Create returns true.
            if (config.Create(file))
            {
                config.setValueFromOptionSet(options);
                config.Save();
            }
            // The fields are reloaded from the file afterwards, whether or not the save took
            // place.
            LoadConfig();
        }

        #endregion
    }
}

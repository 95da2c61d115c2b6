namespace FlexGuiLauncher
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelTop = new System.Windows.Forms.Panel();
            this.splitButtonProject = new FlexGuiLauncher.MySplitButton();
            this.buttonCompile = new System.Windows.Forms.Button();
            this.pathPanelProject = new FlexGuiLauncher.PathPanel();
            this.pathPanelTarget = new FlexGuiLauncher.PathPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.listViewFiles = new FlexGuiLauncher.ListViewEx();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnSize = new System.Windows.Forms.ColumnHeader();
            this.columnType = new System.Windows.Forms.ColumnHeader();
            this.columnDate = new System.Windows.Forms.ColumnHeader();
            this.contextMenuFiles = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.menuSetTarget = new System.Windows.Forms.ToolStripMenuItem();
            this.menuNew = new System.Windows.Forms.ToolStripMenuItem();
            this.menuRename = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.menuProperty = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListFiles = new System.Windows.Forms.ImageList(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageLog = new System.Windows.Forms.TabPage();
            this.richTextBoxLog = new FlexGuiLauncher.RichTextBoxEx();
            this.tabPageError = new System.Windows.Forms.TabPage();
            this.listViewErrors = new FlexGuiLauncher.ListViewEx();
            this.columnErrorFile = new System.Windows.Forms.ColumnHeader();
            this.columnErrorRow = new System.Windows.Forms.ColumnHeader();
            this.columnErrorCol = new System.Windows.Forms.ColumnHeader();
            this.columnErrorType = new System.Windows.Forms.ColumnHeader();
            this.columnErrorMess = new System.Windows.Forms.ColumnHeader();
            this.richTextBoxErrorDetail = new System.Windows.Forms.RichTextBox();
            this.tabPageSetting = new System.Windows.Forms.TabPage();
            this.settingFlexPath = new FlexGuiLauncher.SettingAndSelect();
            this.settingEditor = new FlexGuiLauncher.SettingAndSelect();
            this.labelEditorParam = new System.Windows.Forms.Label();
            this.textBoxEditorParam = new FlexGuiLauncher.GradationTextBox();
            this.labelFlexOption = new System.Windows.Forms.Label();
            this.textBoxFlexOption = new FlexGuiLauncher.GradationTextBox();
            this.tabPageConfig = new System.Windows.Forms.TabPage();
            this.labelOutput = new System.Windows.Forms.Label();
            this.textBoxOutput = new FlexGuiLauncher.GradationTextBox();
            this.labelWidth = new System.Windows.Forms.Label();
            this.textBoxWidth = new FlexGuiLauncher.GradationTextBox();
            this.labelHeight = new System.Windows.Forms.Label();
            this.textBoxHeight = new FlexGuiLauncher.GradationTextBox();
            this.labelColor = new System.Windows.Forms.Label();
            this.textBoxColor = new FlexGuiLauncher.GradationTextBox();
            this.buttonConfigSave = new System.Windows.Forms.Button();
            this.folderBrowserDialogProject = new System.Windows.Forms.FolderBrowserDialog();
            this.panelTop.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.contextMenuFiles.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageLog.SuspendLayout();
            this.tabPageError.SuspendLayout();
            this.tabPageSetting.SuspendLayout();
            this.tabPageConfig.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.splitButtonProject);
            this.panelTop.Controls.Add(this.buttonCompile);
            this.panelTop.Controls.Add(this.pathPanelProject);
            this.panelTop.Controls.Add(this.pathPanelTarget);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(800, 58);
            this.panelTop.TabIndex = 0;
            // 
            // splitButtonProject
            // 
            this.splitButtonProject.ButtonText = "プロジェクト";
            this.splitButtonProject.Location = new System.Drawing.Point(8, 4);
            this.splitButtonProject.Name = "splitButtonProject";
            this.splitButtonProject.Size = new System.Drawing.Size(110, 23);
            this.splitButtonProject.TabIndex = 0;
            this.splitButtonProject.Click += new System.EventHandler(this.splitButtonProject_Click);
            this.splitButtonProject.DropDownOpening += new System.ComponentModel.CancelEventHandler(this.splitButtonProject_DropDownOpening);
            // 
            // buttonCompile
            // 
            this.buttonCompile.Location = new System.Drawing.Point(8, 30);
            this.buttonCompile.Name = "buttonCompile";
            this.buttonCompile.Size = new System.Drawing.Size(110, 23);
            this.buttonCompile.TabIndex = 1;
            this.buttonCompile.Text = "コンパイル";
            this.buttonCompile.UseVisualStyleBackColor = true;
            this.buttonCompile.Click += new System.EventHandler(this.buttonCompile_Click);
            // 
            // pathPanelProject
            // 
            this.pathPanelProject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pathPanelProject.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(228)))), ((int)(((byte)(245)))));
            this.pathPanelProject.BackgroundHzColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.pathPanelProject.Label = "プロジェクト";
            this.pathPanelProject.Location = new System.Drawing.Point(126, 6);
            this.pathPanelProject.Name = "pathPanelProject";
            this.pathPanelProject.Path = "";
            this.pathPanelProject.Size = new System.Drawing.Size(664, 18);
            this.pathPanelProject.TabIndex = 2;
            // 
            // pathPanelTarget
            // 
            this.pathPanelTarget.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pathPanelTarget.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(228)))), ((int)(((byte)(245)))));
            this.pathPanelTarget.BackgroundHzColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(220)))), ((int)(((byte)(220)))));
            this.pathPanelTarget.Label = "ターゲット";
            this.pathPanelTarget.Location = new System.Drawing.Point(126, 32);
            this.pathPanelTarget.Name = "pathPanelTarget";
            this.pathPanelTarget.Path = "";
            this.pathPanelTarget.Size = new System.Drawing.Size(664, 18);
            this.pathPanelTarget.TabIndex = 3;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 58);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.listViewFiles);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(800, 542);
            this.splitContainer1.SplitterDistance = 360;
            this.splitContainer1.TabIndex = 1;
            // 
            // listViewFiles
            // 
            this.listViewFiles.AllowDrop = true;
            this.listViewFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnSize,
            this.columnType,
            this.columnDate});
            this.listViewFiles.ContextMenuStrip = this.contextMenuFiles;
            this.listViewFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewFiles.FullRowSelect = true;
            this.listViewFiles.LabelEdit = true;
            this.listViewFiles.Location = new System.Drawing.Point(0, 0);
            this.listViewFiles.Name = "listViewFiles";
            this.listViewFiles.Size = new System.Drawing.Size(360, 542);
            this.listViewFiles.SmallImageList = this.imageListFiles;
            this.listViewFiles.TabIndex = 0;
            this.listViewFiles.UseCompatibleStateImageBehavior = false;
            this.listViewFiles.View = System.Windows.Forms.View.Details;
            this.listViewFiles.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewFiles_ColumnClick);
            this.listViewFiles.ItemActivate += new System.EventHandler(this.listViewFiles_ItemActivate);
            this.listViewFiles.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listViewFiles_AfterLabelEdit);
            this.listViewFiles.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listViewFiles_ItemDrag);
            this.listViewFiles.DragEnter += new System.Windows.Forms.DragEventHandler(this.listViewFiles_DragOver);
            this.listViewFiles.DragOver += new System.Windows.Forms.DragEventHandler(this.listViewFiles_DragOver);
            this.listViewFiles.DragDrop += new System.Windows.Forms.DragEventHandler(this.listViewFiles_DragDrop);
            // 
            // columnName
            // 
            this.columnName.Text = "名前";
            this.columnName.Width = 140;
            // 
            // columnSize
            // 
            this.columnSize.Text = "サイズ";
            this.columnSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnSize.Width = 70;
            // 
            // columnType
            // 
            this.columnType.Text = "種類";
            this.columnType.Width = 90;
            // 
            // columnDate
            // 
            this.columnDate.Text = "更新日時";
            this.columnDate.Width = 120;
            // 
            // contextMenuFiles
            // 
            this.contextMenuFiles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuOpen,
            this.menuSetTarget,
            this.menuNew,
            this.menuRename,
            this.menuDelete,
            this.menuProperty});
            this.contextMenuFiles.Name = "contextMenuFiles";
            this.contextMenuFiles.Size = new System.Drawing.Size(161, 136);
            this.contextMenuFiles.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuFiles_Opening);
            // 
            // menuOpen
            // 
            this.menuOpen.Name = "menuOpen";
            this.menuOpen.Size = new System.Drawing.Size(160, 22);
            this.menuOpen.Text = "開く";
            this.menuOpen.Click += new System.EventHandler(this.menuOpen_Click);
            // 
            // menuSetTarget
            // 
            this.menuSetTarget.Name = "menuSetTarget";
            this.menuSetTarget.Size = new System.Drawing.Size(160, 22);
            this.menuSetTarget.Text = "ターゲットに設定";
            this.menuSetTarget.Click += new System.EventHandler(this.menuSetTarget_Click);
            // 
            // menuNew
            // 
            this.menuNew.Name = "menuNew";
            this.menuNew.Size = new System.Drawing.Size(160, 22);
            this.menuNew.Text = "新規作成";
            // 
            // menuRename
            // 
            this.menuRename.Name = "menuRename";
            this.menuRename.Size = new System.Drawing.Size(160, 22);
            this.menuRename.Text = "名前の変更";
            this.menuRename.Click += new System.EventHandler(this.menuRename_Click);
            // 
            // menuDelete
            // 
            this.menuDelete.Name = "menuDelete";
            this.menuDelete.Size = new System.Drawing.Size(160, 22);
            this.menuDelete.Text = "削除";
            this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
            // 
            // menuProperty
            // 
            this.menuProperty.Name = "menuProperty";
            this.menuProperty.Size = new System.Drawing.Size(160, 22);
            this.menuProperty.Text = "プロパティ";
            this.menuProperty.Click += new System.EventHandler(this.menuProperty_Click);
            // 
            // imageListFiles
            // 
            this.imageListFiles.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListFiles.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListFiles.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageLog);
            this.tabControl1.Controls.Add(this.tabPageError);
            this.tabControl1.Controls.Add(this.tabPageSetting);
            this.tabControl1.Controls.Add(this.tabPageConfig);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(436, 542);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageLog
            // 
            this.tabPageLog.Controls.Add(this.richTextBoxLog);
            this.tabPageLog.Location = new System.Drawing.Point(4, 22);
            this.tabPageLog.Name = "tabPageLog";
            this.tabPageLog.Size = new System.Drawing.Size(428, 516);
            this.tabPageLog.TabIndex = 0;
            this.tabPageLog.Text = "ログ";
            this.tabPageLog.UseVisualStyleBackColor = true;
            // 
            // richTextBoxLog
            // 
            this.richTextBoxLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBoxLog.Location = new System.Drawing.Point(0, 0);
            this.richTextBoxLog.Name = "richTextBoxLog";
            this.richTextBoxLog.ReadOnly = true;
            this.richTextBoxLog.Size = new System.Drawing.Size(428, 516);
            this.richTextBoxLog.TabIndex = 0;
            this.richTextBoxLog.Text = "";
            this.richTextBoxLog.WordWrap = false;
            // 
            // tabPageError
            // 
            this.tabPageError.Controls.Add(this.listViewErrors);
            this.tabPageError.Controls.Add(this.richTextBoxErrorDetail);
            this.tabPageError.Location = new System.Drawing.Point(4, 22);
            this.tabPageError.Name = "tabPageError";
            this.tabPageError.Size = new System.Drawing.Size(428, 516);
            this.tabPageError.TabIndex = 1;
            this.tabPageError.Text = "エラー";
            this.tabPageError.UseVisualStyleBackColor = true;
            // 
            // listViewErrors
            // 
            this.listViewErrors.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnErrorFile,
            this.columnErrorRow,
            this.columnErrorCol,
            this.columnErrorType,
            this.columnErrorMess});
            this.listViewErrors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewErrors.FullRowSelect = true;
            this.listViewErrors.HideSelection = false;
            this.listViewErrors.Location = new System.Drawing.Point(0, 0);
            this.listViewErrors.MultiSelect = false;
            this.listViewErrors.Name = "listViewErrors";
            this.listViewErrors.Size = new System.Drawing.Size(428, 376);
            this.listViewErrors.TabIndex = 0;
            this.listViewErrors.UseCompatibleStateImageBehavior = false;
            this.listViewErrors.View = System.Windows.Forms.View.Details;
            this.listViewErrors.SelectedIndexChanged += new System.EventHandler(this.listViewErrors_SelectedIndexChanged);
            this.listViewErrors.ItemActivate += new System.EventHandler(this.listViewErrors_ItemActivate);
            // 
            // columnErrorFile
            // 
            this.columnErrorFile.Text = "ファイル";
            this.columnErrorFile.Width = 120;
            // 
            // columnErrorRow
            // 
            this.columnErrorRow.Text = "行";
            this.columnErrorRow.Width = 40;
            // 
            // columnErrorCol
            // 
            this.columnErrorCol.Text = "列";
            this.columnErrorCol.Width = 40;
            // 
            // columnErrorType
            // 
            this.columnErrorType.Text = "種類";
            this.columnErrorType.Width = 60;
            // 
            // columnErrorMess
            // 
            this.columnErrorMess.Text = "内容";
            this.columnErrorMess.Width = 300;
            // 
            // richTextBoxErrorDetail
            // 
            this.richTextBoxErrorDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.richTextBoxErrorDetail.Location = new System.Drawing.Point(0, 376);
            this.richTextBoxErrorDetail.Name = "richTextBoxErrorDetail";
            this.richTextBoxErrorDetail.ReadOnly = true;
            this.richTextBoxErrorDetail.Size = new System.Drawing.Size(428, 140);
            this.richTextBoxErrorDetail.TabIndex = 1;
            this.richTextBoxErrorDetail.Text = "";
            // 
            // tabPageSetting
            // 
            this.tabPageSetting.Controls.Add(this.settingFlexPath);
            this.tabPageSetting.Controls.Add(this.settingEditor);
            this.tabPageSetting.Controls.Add(this.labelEditorParam);
            this.tabPageSetting.Controls.Add(this.textBoxEditorParam);
            this.tabPageSetting.Controls.Add(this.labelFlexOption);
            this.tabPageSetting.Controls.Add(this.textBoxFlexOption);
            this.tabPageSetting.Location = new System.Drawing.Point(4, 22);
            this.tabPageSetting.Name = "tabPageSetting";
            this.tabPageSetting.Size = new System.Drawing.Size(428, 516);
            this.tabPageSetting.TabIndex = 2;
            this.tabPageSetting.Text = "設定";
            this.tabPageSetting.UseVisualStyleBackColor = true;
            // 
            // settingFlexPath
            // 
            this.settingFlexPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.settingFlexPath.FullPath = "";
            this.settingFlexPath.Location = new System.Drawing.Point(8, 8);
            this.settingFlexPath.Name = "settingFlexPath";
            this.settingFlexPath.Size = new System.Drawing.Size(412, 32);
            this.settingFlexPath.TabIndex = 0;
            this.settingFlexPath.TextLabel = "Flex SDK";
            this.settingFlexPath.Type = true;
            // 
            // settingEditor
            // 
            this.settingEditor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.settingEditor.Filter = "実行ファイル|*.exe|すべてのファイル|*.*";
            this.settingEditor.FullPath = "";
            this.settingEditor.Location = new System.Drawing.Point(8, 48);
            this.settingEditor.Name = "settingEditor";
            this.settingEditor.Size = new System.Drawing.Size(412, 32);
            this.settingEditor.TabIndex = 1;
            this.settingEditor.TextLabel = "エディタ";
            // 
            // labelEditorParam
            // 
            this.labelEditorParam.AutoSize = true;
            this.labelEditorParam.Location = new System.Drawing.Point(8, 88);
            this.labelEditorParam.Name = "labelEditorParam";
            this.labelEditorParam.Size = new System.Drawing.Size(245, 12);
            this.labelEditorParam.TabIndex = 2;
            this.labelEditorParam.Text = "エディタの引数 (%fname: ファイル, %row: 行番号)";
            // 
            // textBoxEditorParam
            // 
            this.textBoxEditorParam.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxEditorParam.DBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(228)))), ((int)(((byte)(245)))));
            this.textBoxEditorParam.Location = new System.Drawing.Point(13, 104);
            this.textBoxEditorParam.Name = "textBoxEditorParam";
            this.textBoxEditorParam.Size = new System.Drawing.Size(402, 19);
            this.textBoxEditorParam.TabIndex = 3;
            this.textBoxEditorParam.TextChanged += new System.EventHandler(this.textBoxEditorParam_TextChanged);
            // 
            // labelFlexOption
            // 
            this.labelFlexOption.AutoSize = true;
            this.labelFlexOption.Location = new System.Drawing.Point(8, 132);
            this.labelFlexOption.Name = "labelFlexOption";
            this.labelFlexOption.Size = new System.Drawing.Size(113, 12);
            this.labelFlexOption.TabIndex = 4;
            this.labelFlexOption.Text = "コンパイルオプション";
            // 
            // textBoxFlexOption
            // 
            this.textBoxFlexOption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFlexOption.DBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(228)))), ((int)(((byte)(245)))));
            this.textBoxFlexOption.Location = new System.Drawing.Point(13, 148);
            this.textBoxFlexOption.Name = "textBoxFlexOption";
            this.textBoxFlexOption.Size = new System.Drawing.Size(402, 19);
            this.textBoxFlexOption.TabIndex = 5;
            this.textBoxFlexOption.TextChanged += new System.EventHandler(this.textBoxFlexOption_TextChanged);
            // 
            // tabPageConfig
            // 
            this.tabPageConfig.Controls.Add(this.labelOutput);
            this.tabPageConfig.Controls.Add(this.textBoxOutput);
            this.tabPageConfig.Controls.Add(this.labelWidth);
            this.tabPageConfig.Controls.Add(this.textBoxWidth);
            this.tabPageConfig.Controls.Add(this.labelHeight);
            this.tabPageConfig.Controls.Add(this.textBoxHeight);
            this.tabPageConfig.Controls.Add(this.labelColor);
            this.tabPageConfig.Controls.Add(this.textBoxColor);
            this.tabPageConfig.Controls.Add(this.buttonConfigSave);
            this.tabPageConfig.Location = new System.Drawing.Point(4, 22);
            this.tabPageConfig.Name = "tabPageConfig";
            this.tabPageConfig.Size = new System.Drawing.Size(428, 516);
            this.tabPageConfig.TabIndex = 3;
            this.tabPageConfig.Text = "flex-config";
            this.tabPageConfig.UseVisualStyleBackColor = true;
            // 
            // labelOutput
            // 
            this.labelOutput.AutoSize = true;
            this.labelOutput.Location = new System.Drawing.Point(8, 11);
            this.labelOutput.Name = "labelOutput";
            this.labelOutput.Size = new System.Drawing.Size(65, 12);
            this.labelOutput.TabIndex = 0;
            this.labelOutput.Text = "出力ファイル";
            // 
            // textBoxOutput
            // 
            this.textBoxOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxOutput.DBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(228)))), ((int)(((byte)(245)))));
            this.textBoxOutput.Location = new System.Drawing.Point(90, 8);
            this.textBoxOutput.Name = "textBoxOutput";
            this.textBoxOutput.Size = new System.Drawing.Size(325, 19);
            this.textBoxOutput.TabIndex = 1;
            // 
            // labelWidth
            // 
            this.labelWidth.AutoSize = true;
            this.labelWidth.Location = new System.Drawing.Point(8, 36);
            this.labelWidth.Name = "labelWidth";
            this.labelWidth.Size = new System.Drawing.Size(17, 12);
            this.labelWidth.TabIndex = 2;
            this.labelWidth.Text = "幅";
            // 
            // textBoxWidth
            // 
            this.textBoxWidth.DBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(228)))), ((int)(((byte)(245)))));
            this.textBoxWidth.Location = new System.Drawing.Point(90, 33);
            this.textBoxWidth.Name = "textBoxWidth";
            this.textBoxWidth.Size = new System.Drawing.Size(80, 19);
            this.textBoxWidth.TabIndex = 3;
            // 
            // labelHeight
            // 
            this.labelHeight.AutoSize = true;
            this.labelHeight.Location = new System.Drawing.Point(8, 61);
            this.labelHeight.Name = "labelHeight";
            this.labelHeight.Size = new System.Drawing.Size(29, 12);
            this.labelHeight.TabIndex = 4;
            this.labelHeight.Text = "高さ";
            // 
            // textBoxHeight
            // 
            this.textBoxHeight.DBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(228)))), ((int)(((byte)(245)))));
            this.textBoxHeight.Location = new System.Drawing.Point(90, 58);
            this.textBoxHeight.Name = "textBoxHeight";
            this.textBoxHeight.Size = new System.Drawing.Size(80, 19);
            this.textBoxHeight.TabIndex = 5;
            // 
            // labelColor
            // 
            this.labelColor.AutoSize = true;
            this.labelColor.Location = new System.Drawing.Point(8, 86);
            this.labelColor.Name = "labelColor";
            this.labelColor.Size = new System.Drawing.Size(41, 12);
            this.labelColor.TabIndex = 6;
            this.labelColor.Text = "背景色";
            // 
            // textBoxColor
            // 
            this.textBoxColor.DBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(228)))), ((int)(((byte)(245)))));
            this.textBoxColor.Location = new System.Drawing.Point(90, 83);
            this.textBoxColor.Name = "textBoxColor";
            this.textBoxColor.Size = new System.Drawing.Size(80, 19);
            this.textBoxColor.TabIndex = 7;
            // 
            // buttonConfigSave
            // 
            this.buttonConfigSave.Location = new System.Drawing.Point(90, 110);
            this.buttonConfigSave.Name = "buttonConfigSave";
            this.buttonConfigSave.Size = new System.Drawing.Size(75, 23);
            this.buttonConfigSave.TabIndex = 8;
            this.buttonConfigSave.Text = "保存";
            this.buttonConfigSave.UseVisualStyleBackColor = true;
            this.buttonConfigSave.Click += new System.EventHandler(this.buttonConfigSave_Click);
            // 
            // folderBrowserDialogProject
            // 
            this.folderBrowserDialogProject.Description = "プロジェクトのフォルダを選択してください。";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panelTop);
            this.Name = "Form1";
            this.Text = "Flex GUI Launcher";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.panelTop.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.contextMenuFiles.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPageLog.ResumeLayout(false);
            this.tabPageError.ResumeLayout(false);
            this.tabPageSetting.ResumeLayout(false);
            this.tabPageSetting.PerformLayout();
            this.tabPageConfig.ResumeLayout(false);
            this.tabPageConfig.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelTop;
        private MySplitButton splitButtonProject;
        private System.Windows.Forms.Button buttonCompile;
        private PathPanel pathPanelProject;
        private PathPanel pathPanelTarget;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private ListViewEx listViewFiles;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnSize;
        private System.Windows.Forms.ColumnHeader columnType;
        private System.Windows.Forms.ColumnHeader columnDate;
        private System.Windows.Forms.ContextMenuStrip contextMenuFiles;
        private System.Windows.Forms.ToolStripMenuItem menuOpen;
        private System.Windows.Forms.ToolStripMenuItem menuSetTarget;
        private System.Windows.Forms.ToolStripMenuItem menuNew;
        private System.Windows.Forms.ToolStripMenuItem menuRename;
        private System.Windows.Forms.ToolStripMenuItem menuDelete;
        private System.Windows.Forms.ToolStripMenuItem menuProperty;
        private System.Windows.Forms.ImageList imageListFiles;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageLog;
        private RichTextBoxEx richTextBoxLog;
        private System.Windows.Forms.TabPage tabPageError;
        private ListViewEx listViewErrors;
        private System.Windows.Forms.ColumnHeader columnErrorFile;
        private System.Windows.Forms.ColumnHeader columnErrorRow;
        private System.Windows.Forms.ColumnHeader columnErrorCol;
        private System.Windows.Forms.ColumnHeader columnErrorType;
        private System.Windows.Forms.ColumnHeader columnErrorMess;
        private System.Windows.Forms.RichTextBox richTextBoxErrorDetail;
        private System.Windows.Forms.TabPage tabPageSetting;
        private SettingAndSelect settingFlexPath;
        private SettingAndSelect settingEditor;
        private System.Windows.Forms.Label labelEditorParam;
        private GradationTextBox textBoxEditorParam;
        private System.Windows.Forms.Label labelFlexOption;
        private GradationTextBox textBoxFlexOption;
        private System.Windows.Forms.TabPage tabPageConfig;
        private System.Windows.Forms.Label labelOutput;
        private GradationTextBox textBoxOutput;
        private System.Windows.Forms.Label labelWidth;
        private GradationTextBox textBoxWidth;
        private System.Windows.Forms.Label labelHeight;
        private GradationTextBox textBoxHeight;
        private System.Windows.Forms.Label labelColor;
        private GradationTextBox textBoxColor;
        private System.Windows.Forms.Button buttonConfigSave;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialogProject;
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace FlexGuiLauncher
{
    /// <summary>
    /// メインウィンドウ。
    /// </summary>
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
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
            this.settingFlexPath.addTextChangedHandler(this.settingFlexPath_TextChanged);
            this.settingEditor.addTextChangedHandler(this.settingEditor_TextChanged);
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            Properties.Settings settings = Properties.Settings.Default;
            settings.Size = this.Size;
            settings.Pos = this.Location;
            settings.SplitDistance = this.splitContainer1.SplitterDistance;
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
    }
}

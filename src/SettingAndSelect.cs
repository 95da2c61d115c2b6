/*
 * A user control that pairs a caption label with a path text box and a browse button. The public
 * Type field decides whether the button opens a folder browser or a file dialog, and the chosen
 * path is written back into the text box.
 */
namespace FlexGuiLauncher
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
	using System.Drawing;

    public class SettingAndSelect : UserControl
    {
        private IContainer components;
        private Label label1;
        private TextBox textBox1;
        private Button button1;
        private OpenFileDialog openFileDialog1;
        private FolderBrowserDialog folderBrowserDialog1;
        private Panel panel1;
        public bool Type = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.openFileDialog1 = new OpenFileDialog();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Top;
            this.label1.Location = new Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(32, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Label";
            this.textBox1.Dock = DockStyle.Fill;
            this.textBox1.Location = new Point(5, 2);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(390, 19);
            this.textBox1.TabIndex = 0;
            this.button1.Dock = DockStyle.Right;
            this.button1.FlatStyle = FlatStyle.System;
            this.button1.Location = new Point(400, 12);
            this.button1.Name = "button1";
            this.button1.Size = new Size(56, 20);
            this.button1.TabIndex = 2;
            this.button1.Text = "参照";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.openFileDialog1.FileName = "openFileDialog1";
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 12);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(5, 2, 5, 0);
            this.panel1.Size = new Size(400, 20);
            this.panel1.TabIndex = 1;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.panel1);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.label1);
            base.Name = "SettingAndSelect";
            base.Size = new Size(456, 32);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public SettingAndSelect()
        {
            this.InitializeComponent();
            this.Filter = "すべてのファイル|*.*";
        }

		public string Filter {
			get { return openFileDialog1.Filter; }
			// Filter strings the dialog rejects, such as one without a pipe separator, fall back
			// to the all-files filter instead of throwing.
			set {
				try {
					openFileDialog1.Filter = value;
				} catch(ArgumentException) {
					openFileDialog1.Filter = "すべてのファイル|*.*";
				}
			}
		}

        public string TextLabel
        {
            get { return this.label1.Text; }
            set { this.label1.Text = value; }
        }

        public string FullPath
        {
            get { return this.textBox1.Text; }
			set { this.textBox1.Text = value;	}
        }

        /// <summary>
        /// Setting FullPath or confirming a dialog also changes the text, so handlers added here
        /// fire for those changes too.
        /// </summary>
        public void addTextChangedHandler(EventHandler e) {
            textBox1.TextChanged += e;
        }

        private void button1_Click(object sender, EventArgs e)
        {
			// Either dialog opens at the current text, and the text changes only when the user
			// confirms with OK.
			if(Type) {
				folderBrowserDialog1.SelectedPath = textBox1.Text;
				DialogResult dr = folderBrowserDialog1.ShowDialog();
				if(dr == DialogResult.OK) {
					this.textBox1.Text = folderBrowserDialog1.SelectedPath;
				}
			} else {
				this.openFileDialog1.FileName = this.textBox1.Text;
				DialogResult res = this.openFileDialog1.ShowDialog();
				if(res == DialogResult.OK) {
					this.textBox1.Text = this.openFileDialog1.FileName;
				}
			}
        }
    }
}

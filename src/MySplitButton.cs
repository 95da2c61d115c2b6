/*
 * A composite control with a main button filling most of its area and a narrow check box, styled
 * as a button, on its right edge. Checking the box shows a context menu just below the control,
 * and the menu's Closed event unchecks the box, so the checked state follows whether the menu is
 * open. Public events and properties forward straight to the inner button or menu, so handlers
 * attach to those controls rather than to this one.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace FlexGuiLauncher
{

    /// <summary>
    /// ボタン＋ドロップダウンボタンなコントロール。
    /// </summary>

    public class MySplitButton : UserControl
    {
        private IContainer components;
        private Button button1;
        private CheckBox checkBox1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;

        /// <summary>
        /// ドロップダウンメニューが開かれたときに発生します。
        /// </summary>
        [Description("ドロップダウンメニューが開かれたときに発生します。")]
        [Category("アクション")]
        public event EventHandler DropDownOpened
        {
            add { this.contextMenuStrip1.Opened += value; }
            remove { this.contextMenuStrip1.Opened -= value; }
        }
        [Category("アクション")]
        [Description("ドロップダウンメニューが開かれているときに発生します。")]
        public event CancelEventHandler DropDownOpening
        {
            // Setting Cancel in a handler stops the menu from showing, and the check box is then
            // unchecked again.
            add { this.contextMenuStrip1.Opening += value; }
            remove { this.contextMenuStrip1.Opening -= value; }
        }
        /// <summary>
        /// ドロップダウンメニューが閉じられたときに発生します。
        /// </summary>
        [Description("ドロップダウンメニューが閉じられたときに発生します。")]
        [Category("アクション")]
        public event ToolStripDropDownClosedEventHandler DropDownClose
        {
            add { this.contextMenuStrip1.Closed += value; }
            remove { this.contextMenuStrip1.Closed -= value; }
        }

        /// <summary>
        /// コントロールがクリックされたときに発生。
        /// </summary>
        public event EventHandler Click
        {
            // Clicks on the drop-down part do not raise this event; it is attached only to the
            // inner button.
            add { this.button1.Click += value; }
            remove { this.button1.Click -= value; }
        }
        /// <summary>
        /// ドロップダウンメニューアイテム。
        /// </summary>
        [Description("ドロップダウンメニューアイテム。")]
        [Category("データ")]
        public ToolStripItemCollection Items
        {
            // The designer code adds one placeholder item at construction, so the collection
            // starts with one entry.
            get { return this.contextMenuStrip1.Items; }
        }
        /// <summary>
        /// System.Drawing.Imageとして表現されるコントロール上に表示する画像を取得または設定します。
        /// </summary>
        [Category("表示")]
        [Description("コントロールに表示されるイメージです。")]
        public Image Image
        {
            get { return this.button1.Image; }
            set { this.button1.Image = value; }
        }
        /// <summary>
        /// ユーザーがマウス ポインタをコントロールの上に動かしてクリックしたときの、ボタンの表示を決定します。
        /// </summary>
        [Category("表示")]
        [Description("ユーザーがマウス ポインタをコントロールの上に動かしてクリックしたときの、ボタンの表示を決定します。")]

        public FlatStyle FlatStyle
        {
            get { return this.button1.FlatStyle; }
            set
            {
                // The style is applied to both parts so they match; border size is set to zero
                // only when Flat is chosen.
                this.button1.FlatStyle = value;
                this.checkBox1.FlatStyle = value;
                if (value == FlatStyle.Flat)
                {
                    this.button1.FlatAppearance.BorderSize = 0;
                    this.checkBox1.FlatAppearance.BorderSize = 0;
                }
            }
        }

        /// <summary>
        /// System.String へのフォームに関連付けられたテキストを取得または設定します。
        /// </summary>
        [Category("表示")]
        [Description("コントロールに関連付けられたテキストです。")]
        public string ButtonText
        {
            get { return this.button1.Text; }
            set { this.button1.Text = value; }
        }

        public MySplitButton()
        {
            InitializeComponent();
        }

        private void checkBox1_Paint(object sender, PaintEventArgs e)
        {
            // Paints the character "6" in the Marlett font over the box, centered from its
            // measured size and moved down one pixel.
            Rectangle rect = this.checkBox1.ClientRectangle;
            Graphics g = e.Graphics;
            using (SolidBrush b = new SolidBrush(SystemColors.ControlText))
            using (StringFormat sf = StringFormat.GenericDefault)
            {

                sf.Alignment = StringAlignment.Center;
                sf.LineAlignment = StringAlignment.Center;
                using (Font font = new Font("Marlett", 6))
                {
                    SizeF textRect = g.MeasureString("6", font);
                    g.DrawString("6", font, b, rect.Left + (rect.Width - textRect.Width) / 2.0F, 1 + rect.Top + (rect.Height - textRect.Height) / 2.0F);
                }
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

            // Unchecking closes the menu; this also runs when the Closed handler unchecks the box,
            // while the menu is already closing.
            if (this.checkBox1.Checked == false)
            {
                this.contextMenuStrip1.Close();
                return;
            }
            // The menu opens at the control's bottom-left corner, x 0 and y Height in control
            // coordinates.
            this.contextMenuStrip1.Show(this, 0, this.Height);
            // A cancelled Opening leaves the menu hidden and raises no Closed.
            this.checkBox1.Checked = this.contextMenuStrip1.Visible;


        }

        /// <summary>
        /// contextMenuStrip1が閉じたらチェックボックスをチェックはずす
        /// </summary>
        private void contextMenuStrip1_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Setting Checked raises CheckedChanged, which calls Close on the menu once more.
            this.checkBox1.Checked = false;
        }

        protected override void Dispose(bool disposing)
        {
            // The context menu was created with components as its container, so disposing the
            // container disposes the menu.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The check box is added after the button, so docking lays it along the right edge first
        /// and the button's Fill takes the remaining 68 of the 81 pixels.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.button1 = new Button();
            this.checkBox1 = new CheckBox();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Dock = DockStyle.Fill;
            this.button1.Location = new Point(0, 0);
            this.button1.Name = "button1";
            this.button1.Size = new Size(68, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.Appearance = Appearance.Button;
            this.checkBox1.Dock = DockStyle.Right;
            this.checkBox1.Font = new Font("Marlett", 5F, FontStyle.Bold);
            this.checkBox1.Location = new Point(68, 0);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(13, 23);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Paint += new PaintEventHandler(this.checkBox1_Paint);
            this.checkBox1.CheckedChanged += new EventHandler(this.checkBox1_CheckedChanged);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(169, 26);
            this.contextMenuStrip1.Closed += new ToolStripDropDownClosedEventHandler(this.contextMenuStrip1_Closed);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(168, 22);
            this.toolStripMenuItem1.Text = "toolStripMenuItem1";
            // 
            // MySplitButton
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.checkBox1);
            this.Name = "MySplitButton";
            this.Size = new Size(81, 23);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}

/*
 * Shows a label and a read-only path on a rounded background whose fill color tells whether a path
 * is set. Assigning Path fills the text box and picks BackgroundColor for a set path or
 * BackgroundHzColor for an empty one, and Load repeats that choice. Changing the two color
 * properties later does not repaint, so set them before Path or before the control loads. Paint
 * fills the pill shape with the chosen color, and a change of size forces a repaint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace FlexGuiLauncher
{
    public partial class PathPanel : UserControl
    {
        int _arc = 18;
        public int Arc
        {
            get { return _arc; }
            set { _arc = value; }
        }

        Color _bkColor = SystemColors.Control;

        /// <summary>
        /// The setter copies the color into both child controls and repaints only when the value
        /// differs from the current one.
        /// </summary>
        private Color bkColor
        {
            get {
                return _bkColor;
            }
            set {
                if (this._bkColor != value)
                {
                    this._bkColor = value;
                    this.label1.BackColor = value;
                    this.textBox1.BackColor = value;
                    this.Refresh();
                }
            }
        }

        Color bkOrgColor = System.Drawing.Color.Empty;
        Color hzOrgColor = System.Drawing.Color.Empty;

        public string Label
        {
            get { return label1.Text; }
            set
            {
                label1.Text = value;
            }
        }

        string strPath = "";

        public string Path
        {
            get { return strPath; }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    // An empty or null value shows this fixed text, but strPath keeps what was
                    // given, so the getter returns null or "" rather than the placeholder.
                    this.textBox1.Text = "設定されていません";
                    bkColor = hzOrgColor;
                }
                else
                {
                    this.textBox1.Text = value;
                    bkColor = bkOrgColor;
                }

                this.strPath = value;
            }
        }

        public Color BackgroundColor
        {
            get { return bkOrgColor; }
            set { bkOrgColor = value; }
        }

        public Color BackgroundHzColor
        {
            get { return hzOrgColor; }
            set { hzOrgColor = value; }
        }

        public PathPanel()
        {
            InitializeComponent();
            // Double buffering stops the full repaint on each resize from flickering.
            DoubleBuffered = true;
        }

        private void PathPanel_Load(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(Path))
            {
                this.bkColor = hzOrgColor;
            }else
            {
                this.bkColor = bkOrgColor;
            }
        }

        private void PathPanel_Paint(object sender, PaintEventArgs e)
        {
            System.Drawing.Graphics g = e.Graphics;
            using (SolidBrush brush = new SolidBrush(this.BackColor))
            {
                g.FillRectangle(brush, 0, 0, this.Width, this.Height);
            }

            SmoothingMode pmode = g.SmoothingMode;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            // The height is the text box plus equal top and bottom margins. With the designer
            // sizes that is 12 + 3*2 = 18, equal to the default Arc, so the end caps come out as
            // circles.
            FillRoundRect(g, bkColor, 0, 0, this.Width - 1, this.textBox1.Height+this.textBox1.Location.Y*2, _arc);
            g.SmoothingMode = pmode;
        }

        private void FillRoundRect(Graphics g, Color color, int x, int y, int w, int h, int arc)
        {
            SolidBrush ab;
            Rectangle rec;

            ab = new SolidBrush(color);

            // 左端
            rec = new Rectangle(0, 0, arc, h);
            // Each cap is a full ellipse arc wide and h tall. With Width 485 (w = 484) and arc 18,
            // the caps span 0–18 and 466–484 and the middle rectangle spans 9–475, meeting the
            // caps at their centers.
            g.FillPie(ab, rec, 0, 360);

            // 右端
            rec = new Rectangle(w - arc, 0, arc, h);
            g.FillPie(ab, rec, 0, 360);

            g.FillRectangle(ab, arc / 2, y, w - arc, h + 0.5f);
            ab.Dispose();
        }

        private void PathPanel_SizeChanged(object sender, EventArgs e)
        {
            // The rounded shape depends on Width, so it must be redrawn after every resize.
            this.Refresh();
        }

        private void PathPanel_ForeColorChanged(object sender, EventArgs e)
        {
            // Copies the panel's text color into the text box on each change.
            this.textBox1.ForeColor = this.ForeColor;

        }
    }
}

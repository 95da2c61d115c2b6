/*
 * A TextBox that, while unfocused, paints over its normal drawing after every paint message: a
 * white background, a horizontal gradient from DBackColor to white across the left 60% of the
 * width, and its text redrawn on top. While focused, the stock drawing is left as is.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;


namespace FlexGuiLauncher
{
    /// <summary>
    /// テキストボックス拡張（グラデーション追加）
    /// </summary>
    class GradationTextBox : TextBox
    {
        private const int WM_PAINT = 0x000F;
        //フォーカスが無い時の背景色
        private System.Drawing.Color _disabledBackColor;


        [Category("表示"), Description("")]
        public System.Drawing.Color DBackColor
        {
            get
            {
                // The custom color is returned only while unfocused and once set; otherwise
                // BackColor. Draw runs only unfocused, so it uses the custom color whenever one is
                // set.
                if (!this.Focused && this._disabledBackColor != System.Drawing.Color.Empty)
                {
                    return this._disabledBackColor;
                }
                return base.BackColor;
            }
            set
            {
                this._disabledBackColor = value;

                // Refresh repaints at once so a new color shows immediately.
                this.Refresh();
            }
        }
        

        /// <summary>
        /// 描画処理
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // The base paint runs first so that Draw's output lands on top of it rather than being
            // overwritten.
            base.WndProc(ref m);
            //描画時処理
            switch (m.Msg)
            {
                case WM_PAINT:
                    //フォーカスが当たっていない場合、描画する。
                    if (this.Focused == false)
                    {
                        this.Draw();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 背景色グラデーション描画
        /// </summary>
        private void Draw()
        {

            // Drawing goes through CreateGraphics because a raw paint message supplies no paint
            // arguments.
            using (Graphics g = this.CreateGraphics())
            {
                System.Drawing.Rectangle rc;

                //背景（白色）
                using (Brush brush = new SolidBrush(Color.White))
                {
                    g.FillRectangle(brush, 0, 0, this.Width - 1, this.Height - 1);
                }

                //グラデーション
                //枠の60%の幅でグラデーションにし、以降は白背景にする。
                rc = this.ClientRectangle;
                // E.g. a client width of 200 gives a 120-pixel gradient ending in white, which
                // meets the white fill beyond it.
                rc.Width = (int)(rc.Width * 0.6f);

                using (LinearGradientBrush brush =
                    new LinearGradientBrush(rc, this.DBackColor,
                    Color.White, LinearGradientMode.Horizontal))
                {

                    g.FillRectangle(brush, rc);
                }

                //テキスト設定
                {
                    // Left alignment needs no horizontal flag, since left is TextRenderer's
                    // default.
                    TextFormatFlags flags = TextFormatFlags.VerticalCenter;

                    //文字位置合わせ
                    switch (this.TextAlign)
                    {
                        case HorizontalAlignment.Center:
                            flags |= TextFormatFlags.HorizontalCenter;
                            break;
                        case HorizontalAlignment.Right:
                            flags |= TextFormatFlags.Right;
                            break;
                        default:
                            break;
                    }
                    //少し文字を左にずらして表示する
                    rc = this.ClientRectangle;
                    rc.X -= 1;

                    TextRenderer.DrawText(g, this.Text, this.Font, rc,
                        this.ForeColor, flags);
                }

            }
        }
    }
}

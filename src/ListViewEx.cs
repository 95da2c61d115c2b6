/*
 * A ListView whose constructor turns on double buffering for each instance.
 */
using System.Windows.Forms;



namespace FlexGuiLauncher
{
    class ListViewEx : ListView
    {
        public ListViewEx()
        {
            //Create文以降、サイズ変更（リサイズ）があると描画エラーが発生する場合があるので徹底的にDoubleBufferを適用
            this.DoubleBuffered = true;
        }
    }
}

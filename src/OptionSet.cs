namespace FlexGuiLauncher
{
    /// <summary>
    /// flex-config に書き込む値の組。ConfigXml.setValueFromOptionSet が読む。
    /// </summary>
    class OptionSet
    {
        /// <summary>
        /// 出力ファイル (output)
        /// </summary>
        public string path;
        /// <summary>
        /// 幅 (default-size/width)
        /// </summary>
        public int width;
        /// <summary>
        /// 高さ (default-size/height)
        /// </summary>
        public int height;
        /// <summary>
        /// 背景色 (default-background-color)
        /// </summary>
        public string colorStr;
    }
}

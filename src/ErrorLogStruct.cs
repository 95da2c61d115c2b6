/*
 * Holds one error entry as strings: file, line, column, type, offending code and message.
 * Assigning EwMess rewrites known English messages into Japanese display text: four messages are
 * compared whole, then regular expressions are tried in a fixed order and the first match builds
 * the text from its captured parts. A message that matches none is kept as given. ToString joins
 * file, code, position and message into one labelled block; EwType and OriginalLog are stored but
 * not part of it.
 */
using System;
using System.Text.RegularExpressions;

namespace FlexGuiLauncher
{
    class ErrorLogStruct
    {

        /// <summary>
        /// エラーFilePath
        /// </summary>
        public string EwFpath
        {
            get { return ewFpath; }
            set { ewFpath = value; }
        }
        /// <summary>
        /// エラー行番号
        /// </summary>
        public string EwRownum
        {
            get { return ewRownum; }
            set { ewRownum = value; }
        }
        /// <summary>
        /// エラー桁番号
        /// </summary>
        public string EwColnum
        {
            get { return ewColnum; }
            set { ewColnum = value; }
        }
        /// <summary>
        /// エラー種類
        /// </summary>
        public string EwType
        {
            get { return ewType; }
            set { ewType = value; }
        }
        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string EwMess
        {
            get
            {
                return ewMess;
            }
            // The raw value is stored first, so it stays when no rule rewrites it; value must not
            // be null, since Equals is called on it.
            set
            {
                //該当文字列を変換したらreturn。そして変数に代入
                ewMess = value;
                // These four checks use Equals, so the whole message must match, ignoring case
                // under the current culture; any extra text around it falls through to the
                // patterns below.
                if (value.Equals("Embed only supported with variables of type Class or String.", StringComparison.CurrentCultureIgnoreCase))
                {
                    ewMess = "Embedの親クラスに、ClassかString以外のものが指定されています。";
                    return;
                }
                if (value.Equals("exception 'org.xml.sax.SAXParseException: The content of elements must consist of well-formed character data or markup.' while setting variable ''", StringComparison.CurrentCultureIgnoreCase))
                {
                    ewMess = "設定:無効なタグがあります。";
                    return;
                }

                if (value.Equals("exception 'org.xml.sax.SAXParseException: Content is not allowed in trailing section.' while setting variable ''", StringComparison.CurrentCultureIgnoreCase))
                {
                    ewMess = "設定:セッションの外側に無効な記述が存在します。";
                    return;
                }

                if (value.Equals("exception 'org.xml.sax.SAXParseException: The markup in the document following the root element must be well-formed.' while setting variable ''", StringComparison.CurrentCultureIgnoreCase))
                {
                    ewMess = "設定:要素はすべてルート要素の中に記述する必要があります。。";
                    return;
                }

                //チェック

                bool continueFlag = true;
                //種類１
                if (continueFlag)
                {
                    // The patterns are not anchored and match anywhere inside the message.
                    // Example: configuration variable 'default-size' expected 2 argument(s), got 1
                    // gives groups default-size, 2 and 1, and the format places 2 before the name
                    // and 1 after it.
                    Regex regex = new Regex("configuration variable '([^']+)' expected ([0-9]+) argument\\(s\\), got ([0-9]+)");
                    Match match = regex.Match(value);
                    if (match.Success)
                    {
                        ewMess = String.Format("設定:{1}個の変数をとる要素 '{0}' に{2}個の変数が設定されています。", match.Groups[1].Value, match.Groups[2].Value, match.Groups[3].Value);
                        // Clearing the flag skips every later pattern, so the earliest match in
                        // this order decides the text.
                        continueFlag = false;
                    }
                }



                //種類
                if (continueFlag)
                {
                    // Captures the variable name and the name of the child value it lacks.
                    Regex regex = new Regex("configuration variable '([^']+)' requires a value for '([^']+)'");
                    Match match = regex.Match(value);
                    if (match.Success)
                    {
                        ewMess = String.Format("設定:要素 '{0}' には子要素 {1} を設定する必要があります。",
                            match.Groups[1].Value, match.Groups[2].Value);
                        continueFlag = false;
                    }
                }

                //種類
                if (continueFlag)
                {
                    // Dots in these patterns are not escaped and match any character; the element
                    // name is captured between double quotes.
                    Regex regex = new Regex("exception 'org.xml.sax.SAXParseException: The end-tag for element type \"([^\"]+)\" must end with a '>' delimiter.' while setting variable ''");
                    Match match = regex.Match(value);
                    if (match.Success)
                    {
                        ewMess = String.Format("設定:要素 '{0}' に閉じ括弧(>)がありません。", match.Groups[1].Value);
                        continueFlag = false;
                    }
                }

                //種類
                if (continueFlag)
                {
                    Regex regex = new Regex("exception 'org.xml.sax.SAXParseException: The element type \"([^\"]+)\" must be terminated by the matching end-tag \"([^\"]+)\".' while setting variable ''");
                    Match match = regex.Match(value);
                    if (match.Success)
                    {
                        ewMess = String.Format("設定:要素 '{0}' が終了タグ '{1}' で終わっていません。", match.Groups[1].Value, match.Groups[2].Value);
                        continueFlag = false;
                    }
                }


                //種類
                if (continueFlag)
                {
                    // The second group allows an empty string, so a blank entry still matches.
                    Regex regex = new Regex("configuration variable '([^']+)' requires an integer, got '([^']*)'");
                    Match match = regex.Match(value);
                    if (match.Success)
                    {
                        ewMess = String.Format("設定:要素 '{0}' に不正な値 '{1}' が設定されています。値は数値である必要があります。",
                            match.Groups[1].Value, match.Groups[2].Value);
                        continueFlag = false;
                    }
                }

                //種類
                if (continueFlag)
                {
                    // The variable name here is captured up to the first space rather than between
                    // quotes.
                    Regex regex = new Regex("variable ([^ ]+) specifies illegal dimensions '([^']*)'");
                    Match match = regex.Match(value);
                    if (match.Success)
                    {
                        ewMess = String.Format("設定:変数 '{0}' に不正な値 '{1}' が設定されています。",
                            match.Groups[1].Value, match.Groups[2].Value);
                        continueFlag = false;
                    }
                }

                //種類
                if (continueFlag)
                {
                    Regex regex = new Regex("configuration variable '([^']+)' must only be set once");
                    Match match = regex.Match(value);
                    if (match.Success)
                    {
                        ewMess = String.Format("設定:変数 '{0}' が重複しています。",
                            match.Groups[1].Value);
                        continueFlag = false;
                    }
                }


                //種類
                if (continueFlag)
                {
                    // This pattern has no groups and serves only as a substring test, giving fixed
                    // text.
                    Regex regex = new Regex("exception 'org.xml.sax.SAXParseException: XML document structures must start and end within the same entity.' while setting variable ''");
                    Match match = regex.Match(value);
                    if (match.Success)
                    {
                        ewMess = "設定:開始・終了タグが正しく記述されていません。";
                        continueFlag = false;
                    }
                }

                //種類
                if (continueFlag)
                {
                    // The first group is the element found and the second the parent that was
                    // expected.
                    Regex regex = new Regex("unexpected element '([^']*)', expected '([^']*)'");
                    Match match = regex.Match(value);
                    if (match.Success)
                    {
                        ewMess = String.Format("設定:要素 '{0}' は親要素 '{1}' の中に記述必要があります。",
                            match.Groups[1].Value, match.Groups[2].Value);
                        continueFlag = false;
                    }
                }

                //種類
                if (continueFlag)
                {
                    // Checked last, after all the more specific patterns.
                    Regex regex = new Regex("unknown configuration variable '([^']+)'");
                    Match match = regex.Match(value);
                    if (match.Success)
                    {
                        ewMess = String.Format("設定:不明な要素 '{0}' が設定されています。",
                            match.Groups[1].Value);
                        continueFlag = false;
                    }
                }



            }
        }

        /// <summary>
        /// エラー内容
        /// </summary>
        public string EwCode
        {

            get { return ewCode; }
            set { ewCode = value; }
        }

        /// <summary>
        /// 全体取得
        /// </summary>
        /// <returns>部品を組み合わせた全体の文字列となって返される</returns>
        public override string ToString()
        {
            // Each part sits under its label with blank lines between, and line and column share
            // one line as row,column, e.g. 12,5; fields start as empty strings, so unset parts
            // print as empty sections.
            return
                "[ファイル]\n" + ewFpath +
                "\n\n[該当コード]\n" + ewCode +
                "\n\n[行,列]\n" + ewRownum + "," + ewColnum +
                "\n\n[内 容]\n" + ewMess;
        }


        /// <summary>
        /// エラーファイルFPath
        /// </summary>
        private string ewFpath = "";
        /// <summary>
        /// エラー行番号
        /// </summary>
        private string ewRownum = "";
        /// <summary>
        /// エラー桁番号
        /// </summary>
        private string ewColnum = "";
        /// <summary>
        /// エラー種類
        /// </summary>
        private string ewType = "";
        /// <summary>
        /// エラーメッセージ
        /// </summary>
        private string ewMess = "";
        /// <summary>
        /// エラー内容（該当行）
        /// </summary>
        private string ewCode = "";	//MXMLCログから抽出した生データを入れておくところ②

        /// <summary>
        /// Public field set directly by callers; ToString does not include it.
        /// </summary>
        public string OriginalLog = "";	//MXMLCログから抽出した生データを入れておくところ①
    }
}

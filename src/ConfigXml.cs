/*
 * Keeps one XML settings document in memory and reads and writes values under its flex-config
 * element by XPath. Open or Create must succeed first: they set the document, the flex-config
 * element that paths are resolved against, and the file name that Save writes back to. Close
 * clears all three, and IsLoaded checks only the element. setValue builds missing elements level
 * by level, and Save merges same-named sibling elements before writing, so repeated edits do not
 * leave duplicate keys on disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;


namespace FlexGuiLauncher
{
    class ConfigXml
    {
        /// <summary>
        /// ファイル名保持
        /// </summary>
        String filename;

        /// <summary>
        /// XmlDocument
        /// </summary>
        XmlDocument xmlDoc;

        /// <summary>
        /// flex-configの中身
        /// </summary>
        XmlElement root;

        public ConfigXml() { }
        public ConfigXml(string fname)
        {
            // Open's result is dropped here, so callers check IsLoaded to learn whether the file
            // was read.
            this.Open(fname);
        }

        /// <summary>
        /// 指定ファイルを作成
        /// </summary>
        /// <returns>正常に処理できたらtrue</returns>
        public bool Create(string fname)
        {
            //ロード済みなら閉じる
            Close();

            // An existing file is loaded first so its content is kept; a new flex-config element
            // is built only when the file is missing or has none.
            if (File.Exists(fname))
            {
                //開く
                xmlDoc = new XmlDocument();
                try
                {
                    xmlDoc.Load(fname);
                }
                catch (XmlException)
                {
                    // A malformed file shows a message box and leaves the object closed, so
                    // IsLoaded is false afterwards; other load errors take the same path with the
                    // exception text shown.
                    MessageBox.Show("ファイルのフォーマットが不正です。");
                    this.Close();
                    return false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("読み込み時にエラーが発生しました。\n" + ex.ToString());
                    this.Close();
                    return false;
                }

                // DocumentElement is non-null after a successful Load. The path matches a document
                // root that is flex-config, or a flex-config nested under another root.
                XmlElement n = xmlDoc.DocumentElement.SelectSingleNode("/flex-config | /*/flex-config") as XmlElement;
                if (n != null)
                {
                    this.root = n;
                    filename = fname;
                    return true;
                }
            }

            // Reached for a missing file or a loaded file whose root is not flex-config; as in
            // Open, flex-config is then nested under the existing root.
            if (xmlDoc == null)
            {
                // xmlDoc is still null here only when the file did not exist, and with no
                // DocumentElement the new element becomes the document root.
                xmlDoc = new XmlDocument();
            }

            //新規作成
            XmlElement root = xmlDoc.CreateElement("flex-config");
            (xmlDoc.DocumentElement ?? (XmlNode)xmlDoc).AppendChild(root);
            this.root = root;
            this.filename = fname;

            

            // Nothing is written to disk here; the element exists only in memory until Save.
            return true;
        }

        /// <summary>
        /// 指定ファイルを開く
        /// </summary>
        /// <returns>正常に処理できたらtrue</returns>
        public bool Open(string fname)
        {
            //ロード済みなら閉じる
            this.Close();

            if (File.Exists(fname))
            {
                // The file name is recorded before loading, so it is already set even if Load then
                // fails.
                filename = fname;
                
                //開く
                xmlDoc = new XmlDocument();
                try{
                    xmlDoc.Load(fname);
                }
                catch(Exception ex){
                    // Load failures are only written to the console, with no message box as in
                    // Create; root stays null, so IsLoaded reports false.
                    Console.WriteLine(ex);
                    return false;
                }
                XmlElement n = xmlDoc.DocumentElement.SelectSingleNode("/flex-config | /*/flex-config") as XmlElement;
                // A document whose root neither is nor contains flex-config gets a new empty
                // flex-config appended under its root, in memory only.
                if (n == null)
                {
                    n = xmlDoc.CreateElement("flex-config");
                    xmlDoc.DocumentElement.AppendChild(n);
                }

                root = n;

                
                return true;
            }
            // A missing file returns false with everything already cleared by Close.
            return false;
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        public void Close()
        {
            root = null;
            filename = "";
            xmlDoc = null;
        }

        /// <summary>
        /// ロードされているか。
        /// </summary>
        public bool IsLoaded()
        {
            return root != null;
        }


        /// <summary>
        /// 既存データに、子要素の無駄な重複が存在した場合、
        /// 正規化して吸収する。そして重複子要素は削除。
        /// </summary>
        /// <param name="parentNode"></param>
        private void Normalization(XmlNode parentNode)
        {

            // Each child is compared with all later siblings by name, and a duplicate's children
            // are moved into the first occurrence before the duplicate is removed. For example
            // <a><b><x/></b><b><y/><x/></b></a> becomes <a><b><x/><y/></b></a>: y is moved, and
            // the second x is dropped with its parent.
            for (XmlNode targetNode = parentNode.FirstChild; targetNode != null; targetNode = targetNode.NextSibling)
            {
                // Writes a trace line of parent and child names to the console for each child
                // visited.
                Console.WriteLine(parentNode.Name + "." + targetNode.Name);

                for (XmlNode currentNode = targetNode.NextSibling; currentNode != null; )
                {

                    if (targetNode.Name.Equals(currentNode.Name))
                    {
                        // ChildNodes is copied to a list first because AppendChild moves each node
                        // out of currentNode, which would change the live collection during
                        // enumeration.
                        foreach (XmlNode childNode in currentNode.ChildNodes.Cast<XmlNode>().ToList())
                        {

                            // Children are moved only into elements whose first child is not text
                            // (or that have no children), and only names the target lacks, so text
                            // values and existing keys of the first occurrence win.
                            if (
                                targetNode.NodeType == XmlNodeType.Element &&
                                (targetNode.FirstChild == null || targetNode.FirstChild.NodeType != XmlNodeType.Text) &&
                                targetNode.SelectSingleNode(childNode.Name) == null)
                            {
                                targetNode.AppendChild(childNode);
                            }

                        }

                        // The next sibling is read before removal, since a removed node has no
                        // siblings and the scan would stop early.
                        XmlNode tmpNode = currentNode;
                        currentNode = currentNode.NextSibling;
                        parentNode.RemoveChild(tmpNode);

                    }
                    else
                    {
                        currentNode = currentNode.NextSibling;
                    }

                }
            }


            // Recursion runs after merging at this level, so each element is normalized only once
            // its duplicates' children have been gathered into it.
            for (XmlNode node = parentNode.FirstChild; node != null; node = node.NextSibling)
            {
                Normalization(node);
            }
        }




        /// <summary>
        /// XML更新
        /// </summary>
        public bool Save()
        {
            if (!this.IsLoaded())
            {
                return false;
            }

            // Merging changes the in-memory document too, not only the written file.
            Normalization(root);

            // Only XmlException becomes false; other errors from writing the file, such as I/O
            // errors, reach the caller.
            try
            {
                xmlDoc.Save(filename);
            }
            catch (System.Xml.XmlException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// xPathを指定して値を設定する
        /// </summary>
        /// <param name="xpath">Xpathアクセスキー</param>
        /// <returns>false(処理中に例外発生)</returns>
        public bool setValue(String xpath, String value)
        {
            //XmlDocument　もしくは　XPathElementが指定されていないならreturn
            if (!IsLoaded() || String.IsNullOrEmpty(xpath))
            {
                // Every outcome past this check returns true, including an empty value for a path
                // that does not exist, which changes nothing.
                return false;
            }

            //末尾、先頭の”\”は取り除いとく
            xpath = xpath.Trim("\\".ToCharArray());

            // Only leading and trailing backslashes are stripped, e.g. \output\ becomes output,
            // and the path is then resolved relative to flex-config.
            XmlNode node = root.SelectSingleNode(xpath);
            //アクセスキー(XPath)が完全一致してたら値設定
            if (node != null)
            {
                // A null or empty value deletes the matched node instead of storing an empty
                // string.
                if (!String.IsNullOrEmpty(value))
                {
                    node.InnerText = value;
                }
                else
                {
                    node.ParentNode.RemoveChild(node);
                }
            }
            //値を設定したいxpathが存在しなければ新規要素を生成
            else if (!String.IsNullOrEmpty(value))
            {
                // Worked case: for default-size/width with neither present, the first pass probes
                // ./default-size and creates it under flex-config, the second creates width inside
                // it, and the value is then set on width.
                string[] xpaths = xpath.Split('/');
                string tmpxpath = "";
                XmlElement parentElement = root;
                XmlElement childElement = null;

                foreach (string name in xpaths)
                {
                    tmpxpath += "/" + name;
                    // The probe is relative to root; a level that exists becomes the parent of the
                    // next one.
                    childElement = root.SelectSingleNode("." + tmpxpath) as XmlElement;
                    if (childElement == null)
                    {
                        try
                        {

                            childElement = xmlDoc.CreateElement(name);
                        }
                        catch (System.Xml.XmlException)
                        {
                            return false;
                        }

                        parentElement.AppendChild(childElement);
                    }
                    parentElement = childElement;
                }

                if (childElement != null)
                {
                    childElement.InnerText = value;
                }
            }
            return true;
        }


        /// <summary>
        /// Returns the concatenated text of the first node the path selects, or an empty string
        /// when nothing is loaded or nothing matches, so a missing setting looks the same as an
        /// empty one.
        /// </summary>
        public string getValue(string path)
        {
            if (!this.IsLoaded())
            {
                return "";
            }

            //末尾、先頭の”\”は取り除いとく
            path = path.Trim("\\".ToCharArray());

            XmlNode node = root.SelectSingleNode(path);
            if (node != null)
            {
                return node.InnerText;
            }
            return "";
        }

        /// <summary>
        /// Writes four settings from the options; because setValue deletes on an empty value, an
        /// empty path or color string removes that element. Numbers become strings by
        /// concatenation, e.g. 640 gives "640".
        /// </summary>
        public void setValueFromOptionSet(OptionSet options)
        {
            if (!this.IsLoaded())
            {
                return;
            }

            setValue("output", options.path);
            setValue("default-size/width", "" + options.width);
            setValue("default-size/height", "" + options.height);
            setValue("default-background-color", options.colorStr);
        }


    }
}

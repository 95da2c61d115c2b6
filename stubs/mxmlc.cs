// Stand-in for the Flex SDK's command-line compiler, bin/mxmlc.exe, which can't be had here. It
// takes the options and the target as the launcher passes them, checks the target's own
// <name>-config.xml and, for an .mxml target, that it is well-formed XML, and reports what it
// finds in mxmlc's output format. Without errors it writes an uncompressed SWF header followed
// by the target's bytes, in place of compiled code.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

static class Mxmlc
{
    private static int errorCount;

    private static int Main(string[] args)
    {
        Stopwatch watch = Stopwatch.StartNew();
        bool benchmark = false;
        string output = null;
        string target = args.Length > 0 ? args[args.Length - 1] : "";

        for (int i = 0; i < args.Length - 1; i++)
        {
            Match option = Regex.Match(args[i], "^-([^=+]+)(\\+?=(.*))?$");
            string name = option.Groups[1].Value;
            string value = option.Groups[2].Success ? option.Groups[3].Value : null;
            if (option.Success && name == "benchmark")
            {
                benchmark = value == null || value == "true";
            }
            else if (option.Success && name == "output" && value != null)
            {
                output = value;
            }
            else if (option.Success && name == "output")
            {
                Error("command line:", "configuration variable 'output' expected 1 argument(s), got 0");
            }
            else
            {
                // Every option except benchmark and output is reported as unknown here, while the
                // real mxmlc accepts many more, such as -debug or -source-path.
                Error("command line:", "unknown configuration variable '" + (option.Success ? name : args[i]) + "'");
            }
        }

        byte[] body = null;
        try
        {
            target = Path.GetFullPath(target);
            body = File.ReadAllBytes(target);
        }
        catch (Exception)
        {
            Error("command line:", "unable to open '" + target + "'");
        }

        if (body != null)
        {
            string config = Path.Combine(Path.GetDirectoryName(target), Path.GetFileNameWithoutExtension(target) + "-config.xml");
            if (File.Exists(config))
            {
                Console.WriteLine("Loading configuration file " + config);
                string configOutput = CheckConfig(config);
                output = output ?? configOutput;
            }
            if (target.EndsWith(".mxml", StringComparison.OrdinalIgnoreCase))
            {
                CheckMxml(target);
            }
        }

        if (errorCount > 0)
        {
            return 1;
        }

        string swf = Path.GetFullPath(String.IsNullOrEmpty(output) ? Path.ChangeExtension(target, ".swf") : output);
        try
        {
            using (BinaryWriter writer = new BinaryWriter(File.Create(swf)))
            {
                writer.Write(new byte[] { (byte)'F', (byte)'W', (byte)'S', 10 });
                writer.Write((uint)(8 + body.Length));
                writer.Write(body);
            }
        }
        catch (Exception)
        {
            Error("command line:", "unable to open '" + swf + "'");
            return 1;
        }
        Console.WriteLine(swf + " (" + (8 + body.Length) + " bytes)");
        if (benchmark)
        {
            Console.WriteLine("Total time: " + watch.ElapsedMilliseconds + "ms");
        }
        return 0;
    }

    /// <summary>Writes one error; a source line follows it between blank lines when there is one.</summary>
    private static void Error(string where, string message, string code = null)
    {
        errorCount++;
        Console.Error.WriteLine(where + " Error: " + message + (code == null ? "" : "\n\n" + code + "\n"));
    }

    private static string Where(string file, int line)
    {
        return file + "(" + line + "):";
    }

    /// <summary>The parser's reason without its trailing position.</summary>
    private static string Reason(XmlException ex)
    {
        return Regex.Replace(ex.Message, "\\s*Line \\d+, position \\d+\\.?$", "");
    }

    /// <summary>Checks the config's variables; returns its output path, if any.</summary>
    private static string CheckConfig(string path)
    {
        XDocument doc;
        try
        {
            doc = XDocument.Load(path, LoadOptions.SetLineInfo);
        }
        catch (XmlException ex)
        {
            Error(Where(path, ex.LineNumber), "exception 'org.xml.sax.SAXParseException: " + Reason(ex) + "' while setting variable ''");
            return null;
        }

        string output = null;
        HashSet<string> seen = new HashSet<string>();
        foreach (XElement element in doc.Root.Elements())
        {
            string name = element.Name.LocalName;
            string where = Where(path, ((IXmlLineInfo)element).LineNumber);
            // Only these three config variables are accepted here; the real mxmlc also takes
            // others in its configuration file, such as source-path, without an error.
            if (name != "output" && name != "default-size" && name != "default-background-color")
            {
                Error(where, "unknown configuration variable '" + name + "'");
            }
            else if (!seen.Add(name))
            {
                Error(where, "configuration variable '" + name + "' must only be set once");
            }
            else if (name == "output")
            {
                output = element.Value.Trim();
            }
            else if (name == "default-size")
            {
                foreach (XElement size in element.Elements())
                {
                    int number;
                    string sizeWhere = Where(path, ((IXmlLineInfo)size).LineNumber);
                    if (size.Name.LocalName != "width" && size.Name.LocalName != "height")
                    {
                        Error(sizeWhere, "unknown configuration variable '" + size.Name.LocalName + "'");
                    }
                    else if (!int.TryParse(size.Value.Trim(), out number))
                    {
                        Error(sizeWhere, "configuration variable 'default-size' requires an integer, got '" + size.Value.Trim() + "'");
                    }
                }
            }
        }
        return output;
    }

    /// <summary>
    /// Only well-formedness is checked here, whereas the real mxmlc also compiles the MXML and
    /// reports errors in its content.
    /// </summary>
    private static void CheckMxml(string path)
    {
        try
        {
            XDocument.Load(path);
        }
        catch (XmlException ex)
        {
            string[] lines = File.ReadAllLines(path);
            string code = ex.LineNumber >= 1 && ex.LineNumber <= lines.Length ? lines[ex.LineNumber - 1] : "";
            Error(Where(path, ex.LineNumber) + " col: " + ex.LinePosition, Reason(ex), code);
        }
    }
}

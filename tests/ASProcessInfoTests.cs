/*
 * Runs ASProcessInfo.Run with three strAsOpenParam templates and checks that %row becomes the row,
 * %fname becomes the file, and the file is appended when there is no %fname.
 */
using System.IO;
using Xunit;

namespace FlexGuiLauncher.Tests
{
    public class ASProcessInfoTests
    {
        [Fact]
        public void ArgumentsFillRowAndFileNameOrAppendTheFile()
        {
            string editor = FormDriver.EditorScript();
            string folder = FormDriver.TempFolder();
            Properties.Settings settings = Properties.Settings.Default;
            settings.strAsOpenExe = editor;
            string[] parameters = { "-n%row %fname", "+%row", "" };
            string[] expected = { "[-n12][{0}]", "[+12][{0}]", "[{0}]" };

            for (int i = 0; i < parameters.Length; i++)
            {
                string file = Path.Combine(folder, "file" + i + ".as");
                settings.strAsOpenParam = parameters[i];
                Assert.True(ASProcessInfo.Run(file, "12"));
                // EditorLog is asked for i + 1 entries, one per run so far, and entry i is this
                // run's; for example, "+%row" gives [+12][file].
                Assert.Equal(string.Format(expected[i], file), FormDriver.EditorLog(editor, i + 1)[i]);
            }
        }
    }
}

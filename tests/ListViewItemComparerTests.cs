/*
 * Sorts a real ListView through ListViewItemComparer. The ".." entry always stays first and
 * folders come before files, while files are ordered by the chosen column. The comparer reads
 * sizes from SubItems[1].Tag and dates from SubItems[3].Tag rather than from the shown text.
 * Choosing the same column twice in a row reverses the file order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FlexGuiLauncher.Tests
{
    public class ListViewItemComparerTests
    {
        private static ListViewItem Item(string name, string size, object sizeTag, object date)
        {
            // Columns 2 and 3 have empty text, so any ordering by date must come from the Tag.
            ListViewItem item = new ListViewItem(new[] { name, size, "", "" });
            item.SubItems[1].Tag = sizeTag;
            item.SubItems[3].Tag = date;
            return item;
        }

        private static string Order(ListView list, ListViewItemComparer comparer, int column)
        {
            // A column of -1 leaves the comparer's column as it is and only sorts again.
            if (column >= 0)
            {
                comparer.column = column;
            }
            list.Sort();
            return String.Join(" ", list.Items.Cast<ListViewItem>().Select(i => i.Text));
        }

        [Fact]
        public void ParentStaysFirstAndFoldersPrecedeFilesInBothDirections()
        {
            DateTime now = DateTime.Now;
            ListView list = new ListView();
            list.CreateControl();
            ListViewItemComparer comparer = new ListViewItemComparer(0);
            list.ListViewItemSorter = comparer;
            list.Items.Add(Item("..", "", null, null));
            list.Items.Add(Item("big", "9 KB", 9000L, now.AddDays(-2)));
            list.Items.Add(Item("folder", "", null, now));
            list.Items.Add(Item("small", "1 KB", 10L, now.AddDays(-1)));
            list.Items.Add(Item("nodate", "1 KB", 500L, null));

            // By name, ascending: big, nodate, small, with the folder ahead of all files.
            Assert.Equal(".. folder big nodate small", Order(list, comparer, -1));
            // By size tag, ascending: 10, 500, 9000 gives small, nodate, big; sorting the same
            // column again reverses this.
            Assert.Equal(".. folder small nodate big", Order(list, comparer, 1));
            Assert.Equal(".. folder big nodate small", Order(list, comparer, 1));
            // The first date sort gives nodate, then small (one day old), then big (two days old).
            // The second sort reverses this and puts the dateless item last.
            Assert.Equal(".. folder nodate small big", Order(list, comparer, 3));
            Assert.Equal(".. folder big small nodate", Order(list, comparer, 3));
        }
    }
}

/*
 * Tests the SearchItem dialog against a bare ListView placed in its Tag: findNext steps through
 * matching rows one at a time, and findAll selects every match at once. The second test checks
 * that Options writes its settings when OK is pressed. selected reads the current selection as row
 * indices.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComfyAccounting.Properties;
using Xunit;

namespace ComfyAccounting.Tests
{
    public class SearchOptionsTests
    {
        private static int[] selected(ListView list)
        {
            return list.SelectedIndices.Cast<int>().ToArray();
        }

        [Fact]
        public void findNextWalksTheMatchingRowsAndFindAllSelectsThem()
        {
            ListView list = new ListView();
            foreach (string[] row in new[] { new[] { "City Bank", "1.00" }, new[] { "Wallet", "bank" }, new[] { "Banking fees", "" }, new[] { "Food", "" } })
                list.Items.Add(new ListViewItem(row));
            SearchItem search = new SearchItem();
            search.Tag = list;

            search.textBox1.Text = "bank";
            search.findNext();
            Assert.Equal(new[] { 0 }, selected(list));
            search.findNext();
            Assert.Equal(new[] { 1 }, selected(list));
            // "bank" hits rows 0, 1 and 2 in turn, in either column, so the fourth call wraps back
            // to row 0.
            search.findNext();
            search.findNext();
            Assert.Equal(new[] { 0 }, selected(list));

            search.checkBox1.Checked = true;
            search.checkBox2.Checked = true;
            search.textBox1.Text = "Bank";
            search.findAll();
            Assert.Equal(new[] { 0 }, selected(list));
            search.checkBox2.Checked = false;
            search.findAll();
            // With both boxes checked, "Bank" finds only row 0. With checkBox2 cleared, Banking
            // fees is found too, but the lowercase "bank" in row 1 still is not, so checkBox1
            // makes case count.
            Assert.Equal(new[] { 0, 2 }, selected(list));

            // A search with no match and one with empty text each raise one message box.
            Assert.Equal(2, TestProject.closingMessageBoxes(delegate
            {
                search.textBox1.Text = "zzz";
                search.findNext();
                search.textBox1.Text = "";
                search.findAll();
            }));
        }

        [Fact]
        public void optionsOkSavesTheSettings()
        {
            TestProject.create();
            Options options = new Options();
            options.dateFormat.SelectedItem = "Year/Month/Day";
            options.menuBackColor.BackColor = Color.Khaki;
            options.okButton_Click(null, null);
            Settings.Default.Reload();
            Assert.Equal("Year/Month/Day", Settings.Default.dateFormat);
            Assert.Equal(Color.Khaki, Settings.Default.menuBackColor);
            // Settings not touched in the dialog are expected to keep their defaults.
            Assert.Equal("Microsoft Sans Serif", Settings.Default.fontName);
            Assert.Equal(2, Settings.Default.decimalDigit);
            TestProject.create();
        }
    }
}

/*
 * Tests for account saving and for the ListViewTools lists. The first two tests work on a fresh
 * project from TestProject.create and drive the Accounts view through saveAccount and deleteRow,
 * reading results back from its grouped list; the last builds an account table in memory and
 * checks each list-building method of ListViewTools against it.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ComfyAccounting.Classes;
using Xunit;

namespace ComfyAccounting.Tests
{
    public class AccountsTests
    {
        /// <summary>
        /// Group indexes used here: 0 banks, 1 bank accounts, 3 cash, 6 main categories.
        /// </summary>
        private static ListViewItem[] groupItems(ListView list, int group)
        {
            return list.Groups[group].Items.Cast<ListViewItem>().ToArray();
        }

        [Fact]
        public void addedAccountsShowInTheirGroups()
        {
            TestProject.create();
            Accounts view = new Accounts();

            Assert.True(view.saveAccount(null, "City Bank", 1, null, "", "", ""));
            // The bank's id is read back from the row Tag, since the database assigns it.
            long bankId = (long)((DataRow)groupItems(view.listView1, 0).Single(i => i.SubItems[1].Text == "City Bank").Tag)["accId"];
            // A type-2 account is saved under the bank through its id.
            Assert.True(view.saveAccount(null, "Current", 2, bankId, "1,250.50", "", ""));
            Assert.True(view.saveAccount(null, "Wallet", 4, null, "-20", "", ""));

            ListViewItem current = groupItems(view.listView1, 1).Single(i => i.SubItems[2].Text == "Current");
            Assert.Equal("1,250.50", current.SubItems[3].Text);
            ListViewItem wallet = groupItems(view.listView1, 3).Single(i => i.SubItems[2].Text == "Wallet");
            // The -20 balance is shown without its sign, as 20.00 in red.
            Assert.Equal("20.00", wallet.SubItems[3].Text);
            Assert.Equal(System.Drawing.Color.Red, wallet.SubItems[3].ForeColor);

            view.deleteRow((DataRow)wallet.Tag);
            Assert.Empty(groupItems(view.listView1, 3));
            view.Dispose();

            // A new view reads the saved accounts back from the file.
            Assert.Single(groupItems(new Accounts().listView1, 1), i => i.SubItems[2].Text == "Current");
        }

        [Fact]
        public void emptyNameOrUnreadableBalanceSavesNothing()
        {
            TestProject.create();
            Accounts view = new Accounts();
            // The row count before the failed saves, to show that nothing was added.
            int rows = view.listView1.Items.Count;
            bool saved = true;

            // The helper runs the calls and returns how many message boxes it closed.
            int messages = TestProject.closingMessageBoxes(delegate
            {
                // Each call fails for a different reason: a blank name, an unreadable balance
                // "12,34", and a type-2 account with no parent.
                saved &= view.saveAccount(null, " ", 4, null, "", "", "");
                saved &= view.saveAccount(null, "Wallet", 4, null, "12,34", "", "");
                saved &= view.saveAccount(null, "Current", 2, null, "", "", "");
            });

            Assert.False(saved);
            // Three messages show that each of the three calls failed on its own, which the
            // combined flag alone would not prove.
            Assert.Equal(3, messages);
            Assert.Equal(rows, view.listView1.Items.Count);
        }

        [Fact]
        public void listViewToolsGroupsByTypeAndListsCashByItself()
        {
            accountingDataSet ds = new accountingDataSet();
            // Parent id 0 marks a top-level account; the row values follow the table's column
            // order.
            ds.account.Rows.Add(1L, "City Bank", null, 0L, null, null, 1);
            ds.account.Rows.Add(2L, "Current", 10m, 1L, null, null, 2);
            ds.account.Rows.Add(3L, "Wallet", -5m, 0L, null, null, 4);
            ds.account.Rows.Add(4L, "Food", null, 0L, null, null, 7);
            ds.account.Rows.Add(5L, "Rent", null, 0L, null, null, 7);
            ds.account.Rows.Add(6L, "Groceries", null, 4L, null, null, 8);
            ListViewTools tools = new ListViewTools();
            tools.dataSet = ds;
            ListView list = new ListView();

            // An int type lists only accounts of that type.
            tools.displayAccountsList(list, 4);
            Assert.Equal(new[] { "Wallet" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));

            // A string tag matches no type.
            tools.displayAccountsList(list, "4");
            Assert.Empty(list.Items);

            // "all" groups every account; the "" entries in groups 1 and 6 are the rows shown in
            // the other name column.
            tools.displayAccountsList(list, "all");
            Assert.Equal(new[] { "City Bank" }, groupItems(list, 0).Select(i => i.SubItems[1].Text));
            Assert.Equal(new[] { "", "Current" }, groupItems(list, 1).Select(i => i.SubItems[2].Text));
            Assert.Equal(new[] { "Food", "", "Rent" }, groupItems(list, 6).Select(i => i.SubItems[1].Text));

            // Parents list only their children; type 4 lists itself, its negative balance in red.
            list.Items.Clear();
            // An empty filter selects every account.
            tools.getAaccountItems("", list);
            Assert.Equal(new[] { "City Bank -> Current", "Wallet", "Food -> Groceries" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            // Wallet's -5 balance shows as 5.00 on a red background.
            Assert.Equal("5.00", list.Items[1].SubItems[1].Text);
            Assert.Equal(System.Drawing.Color.Red, list.Items[1].SubItems[1].BackColor);
            // The sub-item needs its own style for its red background to show.
            Assert.False(list.Items[1].UseItemStyleForSubItems);
            list.Items.Clear();
            tools.getAaccountItems2(list, "accTypeId = 4", false);
            Assert.False(list.Items[0].UseItemStyleForSubItems);

            // The Ledger's list takes the filter it is given.
            tools.displayAccountsList2(list, "accTypeId = 4");
            Assert.Equal(new[] { "Wallet" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
        }
    }
}

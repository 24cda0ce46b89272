/*
 * Drives the Transactions view on a project that has accounts and the default categories. The
 * first test saves a receipt, a payment and a transfer and checks each row's cells. It then edits
 * the payment through the DataRow in its Tag, deletes the receipt, and reopens the view to see
 * what was stored. The second test sends five bad inputs and expects each to be refused with a
 * message and nothing listed.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ComfyAccounting.Tests
{
    public class TransactionsTests
    {
        private static string[] cells(ListViewItem item)
        {
            return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        [Fact]
        public void transactionsAreAddedEditedAndDeletedThroughTheView()
        {
            TestProject.createWithAccounts();
            long current = TestProject.accountId("Current"), wallet = TestProject.accountId("Wallet");
            Transactions view = new Transactions();

            Assert.True(view.saveTransaction(null, 1, new DateTime(2026, 12, 3), "7", "45.90", "Food", current, null, TestProject.accountId("Groceries")));
            Assert.True(view.saveTransaction(null, 2, new DateTime(2026, 12, 1), "", "2,000", "", current, null, TestProject.accountId("Wages")));
            Assert.True(view.saveTransaction(null, 3, new DateTime(2026, 12, 5), "", "100", "", current, wallet, null));
            // Rows are expected in date order, not save order; amounts show two digits with
            // thousands separators.
            Assert.Equal(new[] { "01/12/2026", "", "Receipt", "City Bank -> Current", "Wages", "2,000.00", "" }, cells(view.listView1.Items[0]));
            Assert.Equal(new[] { "03/12/2026", "7", "Payment", "City Bank -> Current", "Groceries", "45.90", "Food" }, cells(view.listView1.Items[1]));
            Assert.Equal(new[] { "05/12/2026", "", "Transfer", "City Bank -> Current", "Wallet", "100.00", "" }, cells(view.listView1.Items[2]));

            DataRow payment = (DataRow)view.listView1.Items[1].Tag;
            // The edited payment keeps its place but now shows the wallet account and 50.00.
            Assert.True(view.saveTransaction(payment, 1, new DateTime(2026, 12, 3), "7", "50", "Food", wallet, null, TestProject.accountId("Groceries")));
            Assert.Equal(new[] { "03/12/2026", "7", "Payment", "Wallet", "Groceries", "50.00", "Food" }, cells(view.listView1.Items[1]));

            view.deleteRow((DataRow)view.listView1.Items[0].Tag);
            view.Dispose();
            view = new Transactions();
            // A new view reloads from the project file, so the deleted receipt stays gone.
            Assert.Equal(new[] { "Payment", "Transfer" }, view.listView1.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
        }

        [Fact]
        public void missingAccountCategoryOrAmountSavesNothing()
        {
            TestProject.createWithAccounts();
            long current = TestProject.accountId("Current"), groceries = TestProject.accountId("Groceries");
            Transactions view = new Transactions();
            // saved gathers every return with |=, so a single accepted save fails the test.
            bool saved = false;

            int messages = TestProject.closingMessageBoxes(delegate
            {
                // In order: no account, a payment with no category, a transfer with no target, a
                // blank amount, and 1.5 with one fraction digit where the default format expects
                // two.
                saved |= view.saveTransaction(null, 1, DateTime.Today, "", "10", "", null, null, groceries);
                saved |= view.saveTransaction(null, 1, DateTime.Today, "", "10", "", current, null, null);
                saved |= view.saveTransaction(null, 3, DateTime.Today, "", "10", "", current, null, null);
                saved |= view.saveTransaction(null, 1, DateTime.Today, "", " ", "", current, null, groceries);
                saved |= view.saveTransaction(null, 1, DateTime.Today, "", "1.5", "", current, null, groceries);
            });

            Assert.False(saved);
            Assert.Equal(5, messages);
            Assert.Empty(view.listView1.Items);
        }
    }
}

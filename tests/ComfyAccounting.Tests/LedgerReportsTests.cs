/*
 * Books three transactions on a project that already has a bank, a current account and a cash
 * account. It then checks the Ledger view's running balance for several accounts and the Reports
 * view's totals for each report choice. bookTransactions is each test's set-up; column pulls one
 * sub-item column out of a list view as text.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ComfyAccounting.Tests
{
    public class LedgerReportsTests
    {
        private static void bookTransactions()
        {
            TestProject.createWithAccounts();
            long current = TestProject.accountId("Current");
            Transactions transactions = new Transactions();
            // Type 2 is a receipt, 1 a payment and 3 a transfer into the wallet with no category,
            // as the Transactions view labels them.
            transactions.saveTransaction(null, 2, new DateTime(2026, 12, 1), "", "2,000", "Pay", current, null, TestProject.accountId("Wages"));
            transactions.saveTransaction(null, 1, new DateTime(2026, 12, 2), "", "45.90", "Shop", current, null, TestProject.accountId("Groceries"));
            transactions.saveTransaction(null, 3, new DateTime(2026, 12, 3), "", "100", "", current, TestProject.accountId("Wallet"), null);
        }

        private static string[] column(ListView list, int index)
        {
            return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[index].Text).ToArray();
        }

        [Fact]
        public void ledgerRunsTheBalanceOfTheChosenAccount()
        {
            bookTransactions();
            Ledger view = new Ledger();
            ListViewItem[] picker = view.listView2.Items.Cast<ListViewItem>().ToArray();
            Assert.Contains(picker, i => i.Text == "Food -> Groceries");

            view.displayLedger((DataRow)picker.Single(i => i.Text == "City Bank -> Current").Tag);
            // The running balance starts from the opening 1,250.50: +2,000.00 gives 3,250.50,
            // -45.90 gives 3,204.60, and the 100.00 transfer out gives 3,104.60.
            Assert.Equal(new[] { "1,250.50", "3,250.50", "3,204.60", "3,104.60" }, column(view.listView1, 5));
            Assert.Equal(new[] { "", "2,000.00", "", "" }, column(view.listView1, 3));
            Assert.Equal(new[] { "", "", "45.90", "100.00" }, column(view.listView1, 4));

            view.displayLedger((DataRow)picker.Single(i => i.Text == "Wallet").Tag);
            // The wallet opens at -20.00 and the transfer in adds 100.00, giving 80.00.
            Assert.Equal(new[] { "-20.00", "80.00" }, column(view.listView1, 5));

            view.displayLedger((DataRow)picker.Single(i => i.Text == "Food -> Groceries").Tag);
            Assert.Equal(new[] { "Shop" }, column(view.listView1, 2));
            // A category's ledger has no opening row, only its one transaction.
            Assert.Equal(new[] { "45.90" }, column(view.listView1, 5));
        }

        [Fact]
        public void reportsTotalBalancesSpendingAndIncome()
        {
            bookTransactions();
            Reports view = new Reports();
            Assert.Equal(new[] { "City Bank -> Current", "Wallet", "Grand total" }, column(view.listView1, 0));
            // The grand total sums the account balances: 3,104.60 + 80.00 = 3,184.60.
            Assert.Equal(new[] { "3,104.60", "80.00", "3,184.60" }, column(view.listView1, 2));

            // Choice 1 lists spending: the parent Food row and its Groceries child each carry
            // 45.90, and the last row is the total.
            view.comboBox1.SelectedIndex = 1;
            int food = Array.IndexOf(column(view.listView1, 0), "Food");
            Assert.Equal("45.90", view.listView1.Items[food].SubItems[2].Text);
            Assert.Equal("45.90", view.listView1.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == "Groceries").SubItems[2].Text);
            Assert.Equal("45.90", view.listView1.Items[view.listView1.Items.Count - 1].SubItems[2].Text);

            // Choice 2 lists income, where Salary and the total both hold the 2,000.00 receipt.
            view.comboBox1.SelectedIndex = 2;
            Assert.Equal("2,000.00", view.listView1.Items[Array.IndexOf(column(view.listView1, 0), "Salary")].SubItems[2].Text);
            Assert.Equal("2,000.00", view.listView1.Items[view.listView1.Items.Count - 1].SubItems[2].Text);
        }
    }
}

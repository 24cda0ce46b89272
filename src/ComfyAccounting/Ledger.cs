/*
 * Shows the ledger of one account. The constructor loads every account and transaction into one
 * data set and lists the accounts on the left; picking one there makes displayLedger rebuild the
 * right-hand list. Each line's amount comes from movement, which compares the transaction's payer,
 * recipient and category columns with the chosen account's id. The running balance starts from the
 * account's opening balance. balance reuses movement over all transactions and recurses into child
 * accounts through the data set's first relation.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using ComfyAccounting.Classes;
using ComfyAccounting.Properties;

namespace ComfyAccounting
{
    /// <summary>
    /// The ledger of one bank account, cash account or sub-category: its transactions by date
    /// with a running balance.
    /// </summary>
    public class Ledger : Form
    {
        #region Windows Form Designer generated code

        internal ListView listView2;
        internal PrintableListView.PrintableListView listView1;

        /// <summary>
        /// listView1 (docked Fill) is added before listView2 (docked Left), so the left list is
        /// laid out first and the ledger takes the space that remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.listView2 = new ListView();
            this.listView1 = new PrintableListView.PrintableListView();
            this.SuspendLayout();
            //
            // listView2
            //
            this.listView2.Dock = DockStyle.Left;
            this.listView2.FullRowSelect = true;
            this.listView2.HideSelection = false;
            this.listView2.MultiSelect = false;
            this.listView2.Name = "listView2";
            this.listView2.View = View.Details;
            this.listView2.Width = 340;
            this.listView2.SelectedIndexChanged += new EventHandler(this.listView2_SelectedIndexChanged);
            //
            // listView1
            //
            this.listView1.Dock = DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.Name = "listView1";
            this.listView1.View = View.Details;
            //
            // Ledger
            //
            this.ClientSize = new Size(800, 500);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.listView2);
            this.Name = "Ledger";
            this.ResumeLayout(false);
        }

        #endregion

        private ResourceManager RM = new ResourceManager(new LanguageSwitcher().getLanguagePath(Settings.Default.language), typeof(Ledger).Assembly);
        private AdminConfig admin = new AdminConfig();
        private ListViewTools tools = new ListViewTools();
        private accountingDataSet ds = new accountingDataSet();

        public Ledger()
        {
            InitializeComponent();
            BackColor = admin.colorPage3;
            listView1.Font = new Font(admin.fontName, admin.fontSize);
            listView1.ForeColor = admin.fontColor;
            listView1.Columns.Add(RM.GetString("date"), 90);
            listView1.Columns.Add(RM.GetString("number"), 70);
            listView1.Columns.Add(RM.GetString("comment"), 200);
            listView1.Columns.Add(RM.GetString("credit"), 100, HorizontalAlignment.Right);
            listView1.Columns.Add(RM.GetString("debit"), 100, HorizontalAlignment.Right);
            listView1.Columns.Add(RM.GetString("balance"), 100, HorizontalAlignment.Right);
            // Both tables are filled before the account list is built, because selecting an
            // account reads the transactions already held in ds.
            new accountingDataSetTableAdapters.accountTableAdapter().Fill(ds.account);
            new accountingDataSetTableAdapters.transactionsTableAdapter().Fill(ds.transactions);
            tools.dataSet = ds;
            tools.displayAccountsList2(listView2, "");
        }

        /// <summary>
        /// What a transaction moves on an account: on a bank or cash account, plus what enters it
        /// (a receipt, a transfer to it) and minus what leaves it (a payment, a transfer from it);
        /// on a sub-category, the amount booked to it.
        /// </summary>
        internal static decimal movement(DataRow transaction, object accId)
        {
            decimal amount = (decimal)transaction["transAmount"];
            decimal result = 0;
            // For a transaction of 50 paid by this account, transType 2 gives +50 and any other
            // type gives -50. An account that is both payer and recipient of a non-type-2
            // transaction nets to zero. A DBNull column never equals the id.
            if (transaction["payerId"].Equals(accId)) result += (long)transaction["transType"] == 2 ? amount : -amount;
            if (transaction["recipientId"].Equals(accId)) result += amount;
            if (transaction["catId"].Equals(accId)) result += amount;
            return result;
        }

        /// <summary>
        /// The opening balance of an account plus what every transaction moves on it; a main
        /// category adds up its sub-categories.
        /// </summary>
        internal static decimal balance(accountingDataSet ds, DataRow account)
        {
            decimal result = account["accOpenBalance"] == DBNull.Value ? 0 : (decimal)account["accOpenBalance"];
            foreach (DataRow transaction in ds.transactions.Rows)
                result += movement(transaction, account["accId"]);
            // A row with no children adds nothing here, so the recursion stops there. A parent's
            // own opening balance and transactions count as well as its children's.
            foreach (DataRow child in account.GetChildRows(ds.Relations[0]))
                result += balance(ds, child);
            return result;
        }

        private void listView2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView2.SelectedItems.Count > 0)
                displayLedger((DataRow)listView2.SelectedItems[0].Tag);
        }

        /// <summary>
        /// A bank or cash account starts with its opening balance line; every transaction that
        /// moves the account follows by date, with the running balance.
        /// </summary>
        internal void displayLedger(DataRow account)
        {
            listView1.Items.Clear();
            int type = (int)account["accTypeId"];
            // Account types other than 2 and 4 still start the running balance from their opening
            // balance, but no line shows it.
            decimal running = account["accOpenBalance"] == DBNull.Value ? 0 : (decimal)account["accOpenBalance"];
            if (type == 2 || type == 4)
                addLine("", "", RM.GetString("openBalancetransaction"), 0, running);
            // Sorting by transId after transDate keeps transactions on the same day in a fixed
            // order.
            foreach (DataRow transaction in ds.transactions.Select("", "transDate, transId"))
            {
                decimal moved = movement(transaction, account["accId"]);
                // Skips transactions that don't touch the account and those whose parts cancel
                // out.
                if (moved == 0) continue;
                running += moved;
                addLine(((DateTime)transaction["transDate"]).ToString(admin.dateFormated, CultureInfo.InvariantCulture),
                    transaction["transNumber"].ToString(), transaction["transComment"].ToString(), moved, running);
            }
            admin.setRowsColorListView(listView1);
        }

        private void addLine(string date, string number, string comment, decimal moved, decimal running)
        {
            ListViewItem item = new ListViewItem(date);
            item.SubItems.Add(number);
            item.SubItems.Add(comment);
            // A positive amount goes under credit, and a negative one goes under debit without its
            // sign: -30 shows as 30 under debit. The opening line passes 0, which leaves both
            // columns blank.
            item.SubItems.Add(moved > 0 ? admin.setCurrencyFormat(moved) : "");
            item.SubItems.Add(moved < 0 ? admin.setCurrencyFormat(-moved) : "");
            item.SubItems.Add(admin.setCurrencyFormat(running));
            listView1.Items.Add(item);
        }
    }
}

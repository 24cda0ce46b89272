/*
 * Builds a form whose combo box chooses one of three reports and whose list shows one line per
 * account with its balance. The constructor loads the account and transactions tables into a
 * private dataset once, then selecting the first combo entry raises the change handler that draws
 * the first report. Every line's amount comes from Ledger.balance through addLine, which also
 * returns it so the handler can sum the grand total.
 */
using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using ComfyAccounting.Classes;
using ComfyAccounting.Properties;

namespace ComfyAccounting
{
    /// <summary>
    /// Three reports computed from the transactions, each with a grand total: the balances of the
    /// bank and cash accounts, spending by expense and income by income category.
    /// </summary>
    public class Reports : Form
    {
        #region Windows Form Designer generated code

        private FlowLayoutPanel flowLayoutPanel1;
        internal ComboBox comboBox1;
        internal PrintableListView.PrintableListView listView1;

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.comboBox1 = new ComboBox();
            this.listView1 = new PrintableListView.PrintableListView();
            this.SuspendLayout();
            //
            // flowLayoutPanel1
            //
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.comboBox1);
            this.flowLayoutPanel1.Dock = DockStyle.Top;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            //
            // comboBox1
            //
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Width = 250;
            this.comboBox1.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            //
            // listView1
            //
            this.listView1.Dock = DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.Name = "listView1";
            this.listView1.View = View.Details;
            //
            // Reports
            //
            this.ClientSize = new Size(800, 500);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "Reports";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// The resource set is chosen from the language setting when the form is built; every
        /// column, combo and total caption comes from it.
        /// </summary>
        private ResourceManager RM = new ResourceManager(new LanguageSwitcher().getLanguagePath(Settings.Default.language), typeof(Reports).Assembly);
        private AdminConfig admin = new AdminConfig();
        private accountingDataSet ds = new accountingDataSet();

        public Reports()
        {
            InitializeComponent();
            BackColor = admin.colorPage4;
            listView1.Font = new Font(admin.fontName, admin.fontSize);
            listView1.ForeColor = admin.fontColor;
            listView1.Columns.Add(RM.GetString("account"), 220);
            listView1.Columns.Add(RM.GetString("subCategory"), 220);
            listView1.Columns.Add(RM.GetString("total"), 120, HorizontalAlignment.Right);
            // Both tables are loaded once here; later combo changes reuse this data, so
            // transactions entered while the form is open do not appear until it is reopened.
            new accountingDataSetTableAdapters.accountTableAdapter().Fill(ds.account);
            new accountingDataSetTableAdapters.transactionsTableAdapter().Fill(ds.transactions);
            comboBox1.Items.AddRange(new object[] { RM.GetString("bankAndCashReports"), RM.GetString("spendingByExpenses"), RM.GetString("spendingByIncomes") });
            // Must come after the fills and after the combo items are added: the assignment fires
            // SelectedIndexChanged, which draws the first report from the loaded tables.
            comboBox1.SelectedIndex = 0;
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first keeps rows from the previous report out of the new one.
            listView1.Items.Clear();
            // With no matching accounts, the loops add nothing and the grand total row shows zero.
            decimal total = 0;
            if (comboBox1.SelectedIndex == 0)
            {
                // Rows are sorted by type and then by name, so accounts of the same type stay
                // together.
                foreach (DataRow account in ds.account.Select("accTypeId = 2 OR accTypeId = 4", "accTypeId, accName"))
                    total += addLine(Transactions.accountName(ds, account["accId"]), "", account);
            }
            else
            {
                // Each main category with its total, then its sub-categories.
                foreach (DataRow category in ds.account.Select("accTypeId = " + (comboBox1.SelectedIndex == 1 ? 7 : 9), "accName"))
                {
                    // Only the main category's balance goes into the grand total; the sub-category
                    // lines below are listed, but their returned amounts are dropped.
                    total += addLine(category["accName"].ToString(), "", category);
                    // Children come from the dataset's first relation, so which rows appear here
                    // depends on which relation is first in the dataset.
                    foreach (DataRow child in category.GetChildRows(ds.Relations[0]))
                        addLine("", child["accName"].ToString(), child);
                }
            }
            ListViewItem item = new ListViewItem(RM.GetString("grandTotal"));
            item.SubItems.Add("");
            item.SubItems.Add(admin.setCurrencyFormat(total));
            item.Font = new Font(listView1.Font, FontStyle.Bold);
            listView1.Items.Add(item);
            // Runs after the grand total row is added, so the row colouring also covers that last
            // row.
            admin.setRowsColorListView(listView1);
        }

        private decimal addLine(string name, string subName, DataRow account)
        {
            // The balance is computed for the row passed in; the caller decides whether it counts
            // towards the total.
            decimal amount = Ledger.balance(ds, account);
            ListViewItem item = new ListViewItem(name);
            item.SubItems.Add(subName);
            item.SubItems.Add(admin.setCurrencyFormat(amount));
            listView1.Items.Add(item);
            return amount;
        }
    }
}

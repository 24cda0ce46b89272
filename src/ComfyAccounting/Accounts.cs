/*
 * Shows the accounts of one account type, or all of them, chosen in a left tree, and adds, edits
 * and deletes them through the ItemsView buttons. Each change goes into the account table of a
 * private data set and is written with the table adapter. The table is then filled again and
 * ListViewTools redraws the list. The account dialog ties the type list to a parent list, so a
 * type that sits under another type can only be saved with a parent of that type.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ComfyAccounting.Classes;

namespace ComfyAccounting
{
    /// <summary>
    /// The account groups on the left and their accounts, with Add, Edit and Delete.
    /// </summary>
    public class Accounts : ItemsView
    {
        #region Windows Form Designer generated code

        private TreeView treeView1;

        private void InitializeComponent()
        {
            this.treeView1 = new TreeView();
            this.SuspendLayout();
            //
            // treeView1
            //
            this.treeView1.Dock = DockStyle.Left;
            this.treeView1.HideSelection = false;
            this.treeView1.Name = "treeView1";
            this.treeView1.Width = 180;
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            //
            // Accounts
            //
            this.Controls.Add(this.treeView1);
            this.Name = "Accounts";
            this.ResumeLayout(false);
        }

        #endregion

        private ListViewTools tools = new ListViewTools();
        private accountingDataSet ds = new accountingDataSet();
        /// <summary>
        /// ds holds the account table that ata fills and writes back and that tools reads to draw
        /// the list.
        /// </summary>
        private accountingDataSetTableAdapters.accountTableAdapter ata = new accountingDataSetTableAdapters.accountTableAdapter();

        public Accounts() : base("selectMsg1", "deleteMsg1", "deleteDialogTitle1")
        {
            InitializeComponent();
            BackColor = admin.colorPage1;

            // Each node's Tag is an account type id, or "all". The ids are type-list positions
            // plus one, and 2, 8 and 10, the types that need a parent, have no node of their own.
            treeView1.Nodes.Add(new TreeNode(RM.GetString("allAccounts")) { Tag = "all" });
            treeView1.Nodes.Add(new TreeNode(RM.GetString("banks")) { Tag = 1 });
            treeView1.Nodes.Add(new TreeNode(RM.GetString("generalAccounts")) { Tag = 3 });
            treeView1.Nodes.Add(new TreeNode(RM.GetString("cashs")) { Tag = 4 });
            treeView1.Nodes.Add(new TreeNode(RM.GetString("debtors")) { Tag = 5 });
            treeView1.Nodes.Add(new TreeNode(RM.GetString("creditors")) { Tag = 6 });
            treeView1.Nodes.Add(new TreeNode(RM.GetString("expenses")) { Tag = 7 });
            treeView1.Nodes.Add(new TreeNode(RM.GetString("incomes")) { Tag = 9 });

            tools.dataSet = ds;
            treeView1.SelectedNode = treeView1.Nodes[0];
            displayAccounts();
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            displayAccounts();
        }

        private void displayAccounts()
        {
            ata.Fill(ds.account);
            listView1.ShowGroups = true;
            // With no selected node the whole list is shown.
            tools.displayAccountsList(listView1, treeView1.SelectedNode == null ? "all" : treeView1.SelectedNode.Tag);
        }

        /// <summary>
        /// The account dialog: name, type, parent (for the types that have one), opening balance,
        /// account number and comment. It stays open until the values are saved or it is
        /// cancelled.
        /// </summary>
        internal override void editRow(DataRow row)
        {
            ItemDialog dialog = new ItemDialog(RM.GetString(row == null ? "addAccount" : "editAccount"));
            TextBox name = dialog.addField(RM.GetString("accountName"), new TextBox());
            ComboBox type = dialog.addField(RM.GetString("type"), new ComboBox());
            ComboBox parent = dialog.addField(RM.GetString("group"), new ComboBox());
            TextBox balance = dialog.addField(RM.GetString("openBalance"), new TextBox());
            TextBox number = dialog.addField(RM.GetString("number"), new TextBox());
            TextBox comment = dialog.addField(RM.GetString("comment"), new TextBox());

            type.DropDownStyle = ComboBoxStyle.DropDownList;
            parent.DropDownStyle = ComboBoxStyle.DropDownList;
            type.Items.AddRange(new object[] { RM.GetString("banks"), RM.GetString("bankAccounts"), RM.GetString("generalAccounts"),
                RM.GetString("cashAccounts"), RM.GetString("debtorAccounts"), RM.GetString("creditorAccounts"), RM.GetString("expenseAccounts"),
                RM.GetString("subExpenses"), RM.GetString("incomeAccounts"), RM.GetString("subIncomes") });
            parent.DisplayMember = "accName";
            parent.ValueMember = "accId";
            type.SelectedIndexChanged += delegate
            {
                // Type ids are the list index plus one: index 1 is id 2, whose parent type is 1,
                // so the parent list shows only banks, sorted by name.
                int parentType = parentTypeOf(type.SelectedIndex + 1);
                parent.Enabled = parentType != 0;
                parent.DataSource = parentType == 0 ? null : new DataView(ds.account, "accTypeId = " + parentType, "accName", DataViewRowState.CurrentRows);
            };

            if (row == null)
            {
                // A new account starts on the selected group's type, so Tag 5 gives index 4. The
                // all-accounts node, whose Tag is a string, starts on index 0.
                type.SelectedIndex = treeView1.SelectedNode.Tag is int ? (int)treeView1.SelectedNode.Tag - 1 : 0;
            }
            else
            {
                name.Text = row["accName"].ToString();
                // The type is set before the parent, so the handler has already bound and enabled
                // the parent list when the stored parent id is chosen.
                type.SelectedIndex = (int)row["accTypeId"] - 1;
                if (parent.Enabled) parent.SelectedValue = row["accParentId"];
                if (row["accOpenBalance"] != DBNull.Value) balance.Text = admin.setCurrencyFormat((decimal)row["accOpenBalance"]);
                number.Text = row["accNumber"].ToString();
                comment.Text = row["accComment"].ToString();
            }

            // When OK closes the dialog and the save fails, cancelling the close keeps it open
            // with the typed values. Any other close saves nothing.
            dialog.FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                if (dialog.DialogResult == DialogResult.OK)
                    e.Cancel = !saveAccount(row, name.Text, type.SelectedIndex + 1, parent.SelectedValue, balance.Text, number.Text, comment.Text);
            };
            dialog.ShowDialog(this);
        }

        /// <summary>
        /// A bank account belongs to a bank, a sub-expense to an expense and a sub-income to an
        /// income; the other types have no parent (0).
        /// </summary>
        private static int parentTypeOf(int type)
        {
            // Maps 2 to 1, 8 to 7 and 10 to 9.
            if (type == 2 || type == 8 || type == 10) return type - 1;
            return 0;
        }

        /// <summary>
        /// Checks and saves the dialog's values into row, or into a new account when row is null,
        /// and fills the list again. A wrong value gives a message and saves nothing.
        /// </summary>
        internal bool saveAccount(DataRow row, string name, int type, object parentId, string balance, string number, string comment)
        {
            // message holds the resource key of the first check that fails. The checks run in
            // order, so only one problem is shown at a time.
            string message = null;
            // isCurrencyFormat reads no sign, so a negative balance is checked without its minus.
            if (name.Trim() == "") message = "enterMsg1";
            else if (balance.Trim() != "" && !admin.isCurrencyFormat(balance.Trim().TrimStart('-'))) message = "invalidMsg2";
            else if (parentTypeOf(type) != 0 && parentId == null) message = "selectMsg5";
            if (message != null)
            {
                MessageBox.Show(this, RM.GetString(message), RM.GetString("errorDialogTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (row == null)
            {
                row = ds.account.NewRow();
                ds.account.Rows.Add(row);
            }
            row["accName"] = name.Trim();
            row["accTypeId"] = type;
            // Types without a parent store 0 instead of whatever parent the list last held.
            row["accParentId"] = parentTypeOf(type) == 0 ? 0 : parentId;
            // An empty balance is stored as DBNull, which editRow reads back as an empty box.
            row["accOpenBalance"] = balance.Trim() == "" ? (object)DBNull.Value : admin.currencyConverter(balance.Trim());
            row["accNumber"] = number;
            row["accComment"] = comment;
            // Update writes the added or changed row to the database before the table is filled
            // again.
            ata.Update(ds.account);
            displayAccounts();
            return true;
        }

        internal override void deleteRow(DataRow row)
        {
            // Delete marks the row, and Update then removes it from the database.
            row.Delete();
            ata.Update(ds.account);
            displayAccounts();
        }
    }
}

/*
 * Lists the project's transactions in date order and edits them in a dialog; editRow and deleteRow
 * override members of the ItemsView base. The constructor loads the accounts once into a dataset
 * shared by every method here and by the ListViewTools helper. displayTransactions refills the
 * transactions table from the database and rebuilds the list after each save or delete. editRow
 * builds the dialog, and its closing handler passes the values to saveTransaction, which checks
 * them, writes them through the table adapter and keeps the dialog open when a check fails.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ComfyAccounting.Classes;

namespace ComfyAccounting
{
    /// <summary>
    /// All payments, receipts and transfers by date, with Add, Edit and Delete.
    /// </summary>
    public class Transactions : ItemsView
    {
        /// <summary>
        /// Builds the account pickers; it needs dataSet set before accountList is first called.
        /// </summary>
        private ListViewTools tools = new ListViewTools();
        private accountingDataSet ds = new accountingDataSet();
        /// <summary>
        /// Accounts are read only in the constructor, so accounts added while this view is open do
        /// not appear in it.
        /// </summary>
        private accountingDataSetTableAdapters.accountTableAdapter ata = new accountingDataSetTableAdapters.accountTableAdapter();
        private accountingDataSetTableAdapters.transactionsTableAdapter tta = new accountingDataSetTableAdapters.transactionsTableAdapter();

        public Transactions() : base("selectMsg", "deleteMsg2", "deleteDialogTitle2")
        {
            Name = "Transactions";
            BackColor = admin.colorPage2;
            listView1.Columns.Add(RM.GetString("date"), 90);
            listView1.Columns.Add(RM.GetString("number"), 70);
            listView1.Columns.Add(RM.GetString("type"), 80);
            listView1.Columns.Add(RM.GetString("account"), 180);
            listView1.Columns.Add(RM.GetString("category"), 180);
            listView1.Columns.Add(RM.GetString("amount"), 100, HorizontalAlignment.Right);
            listView1.Columns.Add(RM.GetString("comment"), 200);
            // Accounts must be loaded before displayTransactions, because every row's names are
            // looked up in ds.account.
            ata.Fill(ds.account);
            tools.dataSet = ds;
            displayTransactions();
        }

        /// <summary>
        /// The name of an account as the lists show it: a bank account as "Bank -> Account".
        /// </summary>
        internal static string accountName(accountingDataSet ds, object accId)
        {
            // The id is written straight into the filter text; an id with no row yields an empty
            // name.
            DataRow[] rows = ds.account.Select("accId = " + accId);
            if (rows.Length == 0) return "";
            // Relations[0] links an account to the row whose accId equals its accParentId.
            DataRow parent = rows[0].GetParentRow(ds.Relations[0]);
            // Only a type-2 account with a parent gets the prefix: "Current" under "City Bank"
            // shows as "City Bank -> Current"; every other account shows its own name.
            if ((int)rows[0]["accTypeId"] == 2 && parent != null) return parent["accName"] + " -> " + rows[0]["accName"];
            return rows[0]["accName"].ToString();
        }

        private string typeName(long type)
        {
            // Types 1 and 2 are payment and receipt; any other value, 3 included, shows as
            // transfer.
            return RM.GetString(type == 1 ? "payment" : type == 2 ? "receipt" : "transfer");
        }

        private void displayTransactions()
        {
            // Fill clears the table first, so the list always mirrors the database after a save or
            // delete.
            tta.Fill(ds.transactions);
            listView1.Items.Clear();
            // Sorted by date, then by id, so entries of the same day keep the order they were
            // entered in.
            foreach (DataRow row in ds.transactions.Select("", "transDate, transId"))
            {
                long type = (long)row["transType"];
                ListViewItem item = new ListViewItem(((DateTime)row["transDate"]).ToString(admin.dateFormated, CultureInfo.InvariantCulture));
                item.SubItems.Add(row["transNumber"].ToString());
                item.SubItems.Add(typeName(type));
                item.SubItems.Add(accountName(ds, row["payerId"]));
                // The category column shows the receiving account for a transfer and the category
                // for the other types.
                item.SubItems.Add(accountName(ds, type == 3 ? row["recipientId"] : row["catId"]));
                item.SubItems.Add(admin.setCurrencyFormat((decimal)row["transAmount"]));
                item.SubItems.Add(row["transComment"].ToString());
                // The row travels in Tag so the edit and delete commands get it back from the
                // selected item.
                item.Tag = row;
                listView1.Items.Add(item);
            }
            admin.setRowsColorListView(listView1);
        }

        /// <summary>
        /// A list of the bank accounts and cash accounts, the row of the given account selected.
        /// </summary>
        private ListView accountList(object selectedId)
        {
            ListView list = new ListView();
            list.View = View.Details;
            list.FullRowSelect = true;
            list.HideSelection = false;
            list.MultiSelect = false;
            list.Size = new Size(300, 110);
            list.Columns.Add(RM.GetString("name"), 200);
            list.Columns.Add(RM.GetString("openBalance"), 90, HorizontalAlignment.Right);
            // Bank accounts (type 1) are listed before cash accounts (type 4).
            tools.getAaccountItems2(list, "accTypeId = 1", true);
            tools.getAaccountItems2(list, "accTypeId = 4", false);
            // A null selectedId equals no row, so a new transaction starts with nothing selected.
            foreach (ListViewItem item in list.Items)
                item.Selected = ((DataRow)item.Tag)["accId"].Equals(selectedId);
            return list;
        }

        private static object selectedId(ListView list)
        {
            // Null when nothing is selected, which saveTransaction reports as a missing account.
            return list.SelectedItems.Count == 0 ? null : ((DataRow)list.SelectedItems[0].Tag)["accId"];
        }

        /// <summary>
        /// The transaction dialog: type, date, number, amount, the account the money leaves or
        /// enters, the sub-category of a payment or receipt, the receiving account of a transfer,
        /// and a comment. It stays open until the values are saved or it is cancelled.
        /// </summary>
        internal override void editRow(DataRow row)
        {
            ItemDialog dialog = new ItemDialog(RM.GetString(row == null ? "addTransaction" : "editTransaction"));
            ComboBox type = dialog.addField(RM.GetString("type"), new ComboBox());
            DateTimePicker date = dialog.addField(RM.GetString("date"), new DateTimePicker());
            TextBox number = dialog.addField(RM.GetString("number"), new TextBox());
            TextBox amount = dialog.addField(RM.GetString("amount"), new TextBox());
            // An existing transaction preselects its own payer and, below, its recipient.
            ListView payer = dialog.addField(RM.GetString("account"), accountList(row == null ? null : row["payerId"]));
            TreeView category = dialog.addField(RM.GetString("category"), new TreeView());
            ListView recipient = dialog.addField(RM.GetString("transferTo"), accountList(row == null ? null : row["recipientId"]));
            TextBox comment = dialog.addField(RM.GetString("comment"), new TextBox());

            type.DropDownStyle = ComboBoxStyle.DropDownList;
            type.Items.AddRange(new object[] { typeName(1), typeName(2), typeName(3) });
            date.Format = DateTimePickerFormat.Custom;
            date.CustomFormat = admin.dateFormated;
            category.Height = 150;
            category.HideSelection = false;
            // Kept so the handler can reselect the transaction's category each time it rebuilds
            // the tree.
            object catId = row == null ? null : row["catId"];
            // The handler is attached before SelectedIndex is set below, so setting it fills the
            // tree for the first time.
            type.SelectedIndexChanged += delegate
            {
                // A payment is booked to a sub-expense, a receipt to a sub-income.
                category.Nodes.Clear();
                // Index 2 is a transfer, which takes a receiving account instead of a category.
                category.Enabled = type.SelectedIndex != 2;
                recipient.Enabled = type.SelectedIndex == 2;
                if (!category.Enabled) return;
                JallelixTreeView tree = new JallelixTreeView();
                // Index 0 lists type-7 accounts, index 1 lists type-9 accounts, each sorted by
                // name.
                tree.dataSourse = ds.account.Select("accTypeId = " + (type.SelectedIndex == 0 ? 7 : 9), "accName");
                tree.nodeText = "accName";
                tree.childNodeText = "accName";
                tree.relation = ds.Relations[0];
                tree.showChild = true;
                category.Nodes.AddRange(tree.getTreeNodes());
                // Only child nodes are compared, so a main category is never selected here.
                foreach (TreeNode node in category.Nodes)
                    foreach (TreeNode child in node.Nodes)
                        if (((DataRow)child.Tag)["accId"].Equals(catId)) category.SelectedNode = child;
            };

            if (row == null)
            {
                // A new transaction opens as a payment, and that also fills the category tree.
                type.SelectedIndex = 0;
            }
            else
            {
                // transType 1 to 3 maps to index 0 to 2, in the order the items were added.
                type.SelectedIndex = (int)(long)row["transType"] - 1;
                date.Value = (DateTime)row["transDate"];
                number.Text = row["transNumber"].ToString();
                amount.Text = admin.setCurrencyFormat((decimal)row["transAmount"]);
                comment.Text = row["transComment"].ToString();
            }

            dialog.FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                // Cancel or any other result closes without checking or saving.
                if (dialog.DialogResult != DialogResult.OK) return;
                // Only a sub-category (a child node) can take a transaction.
                TreeNode node = category.SelectedNode;
                // A main category (a node with no parent) counts as none, so saveTransaction
                // reports a missing category.
                object selectedCatId = node == null || node.Parent == null ? null : ((DataRow)node.Tag)["accId"];
                // Setting Cancel to true keeps the dialog open with the user's values after a
                // failed check.
                e.Cancel = !saveTransaction(row, type.SelectedIndex + 1, date.Value.Date, number.Text, amount.Text, comment.Text,
                    (long?)selectedId(payer), (long?)selectedId(recipient), (long?)selectedCatId);
            };
            dialog.ShowDialog(this);
        }

        /// <summary>
        /// Turns a database null into a null long? for the adapter's original-value arguments.
        /// </summary>
        private static long? nullable(object value)
        {
            return value == DBNull.Value ? (long?)null : (long)value;
        }

        /// <summary>
        /// Checks the values and inserts a transaction, or, with row, updates that one through its
        /// original values; then fills the list again. A missing account, category or amount gives
        /// a message and saves nothing.
        /// </summary>
        internal bool saveTransaction(DataRow row, int type, DateTime date, string number, string amount, string comment,
            long? payerId, long? recipientId, long? catId)
        {
            // The checks run in order and only the first failure is shown: a missing payer is
            // reported even when the amount is blank too.
            string message = null;
            if (payerId == null) message = "selectMsg1";
            else if (type == 3 && recipientId == null) message = "selectAccount1";
            else if (type != 3 && catId == null) message = "selectMsg2";
            else if (amount.Trim() == "") message = "enterMsg2";
            else if (!admin.isCurrencyFormat(amount.Trim())) message = "invalidMsg1";
            if (message != null)
            {
                MessageBox.Show(this, RM.GetString(message), RM.GetString("errorDialogTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // Blank or whitespace-only number and comment are stored as null, not as empty
            // strings.
            string transNumber = number.Trim() == "" ? null : number.Trim();
            string transComment = comment.Trim() == "" ? null : comment.Trim();
            decimal transAmount = admin.currencyConverter(amount.Trim());
            // The field the type does not use is cleared, so a transfer keeps no category and a
            // payment keeps no recipient.
            if (type == 3) catId = null;
            else recipientId = null;

            // A new row is inserted; an existing one is updated with the new values followed by
            // all its original values, and a result of 0 shows errorMsg6.
            if (row == null)
            {
                tta.Insert(date, transNumber, type, transAmount, transComment, (long)payerId, null, recipientId, catId);
            }
            else if (tta.Update(date, transNumber, type, transAmount, transComment, (long)payerId, null, recipientId, catId,
                (long)row["transId"], (DateTime)row["transDate"], row["transNumber"] as string, (long)row["transType"], (decimal)row["transAmount"],
                row["transComment"] as string, (long)row["payerId"], nullable(row["accNumber"]), nullable(row["recipientId"]), nullable(row["catId"])) == 0)
            {
                MessageBox.Show(this, RM.GetString("errorMsg6"), RM.GetString("errorDialogTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            // The list is refilled and true returned even after the errorMsg6 warning, so the
            // dialog closes in that case too.
            displayTransactions();
            return true;
        }

        internal override void deleteRow(DataRow row)
        {
            // The row is identified by all of its original values, the same as in the update.
            tta.Delete((long)row["transId"], (DateTime)row["transDate"], row["transNumber"] as string, (long)row["transType"], (decimal)row["transAmount"],
                row["transComment"] as string, (long)row["payerId"], nullable(row["accNumber"]), nullable(row["recipientId"]), nullable(row["catId"]));
            displayTransactions();
        }
    }
}

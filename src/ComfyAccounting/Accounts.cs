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
    /// The account groups on the left and their accounts, with Add, Edit and Delete.
    /// </summary>
    public class Accounts : Form
    {
        #region Windows Form Designer generated code

        private TreeView treeView1;
        internal PrintableListView.PrintableListView listView1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button button1;
        private Button button2;
        private Button button3;

        private void InitializeComponent()
        {
            this.treeView1 = new TreeView();
            this.listView1 = new PrintableListView.PrintableListView();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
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
            // listView1
            //
            this.listView1.Dock = DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.View = View.Details;
            this.listView1.DoubleClick += new EventHandler(this.button2_Click);
            //
            // flowLayoutPanel1
            //
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.button1);
            this.flowLayoutPanel1.Controls.Add(this.button2);
            this.flowLayoutPanel1.Controls.Add(this.button3);
            this.flowLayoutPanel1.Dock = DockStyle.Top;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            //
            // button1
            //
            this.button1.AutoSize = true;
            this.button1.Name = "button1";
            this.button1.Click += new EventHandler(this.button1_Click);
            //
            // button2
            //
            this.button2.AutoSize = true;
            this.button2.Name = "button2";
            this.button2.Click += new EventHandler(this.button2_Click);
            //
            // button3
            //
            this.button3.AutoSize = true;
            this.button3.Name = "button3";
            this.button3.Click += new EventHandler(this.button3_Click);
            //
            // Accounts
            //
            this.ClientSize = new Size(800, 500);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "Accounts";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ResourceManager RM = new ResourceManager(new LanguageSwitcher().getLanguagePath(Settings.Default.language), typeof(Accounts).Assembly);
        private AdminConfig admin = new AdminConfig();
        private ListViewTools tools = new ListViewTools();
        private accountingDataSet ds = new accountingDataSet();
        private accountingDataSetTableAdapters.accountTableAdapter ata = new accountingDataSetTableAdapters.accountTableAdapter();

        public Accounts()
        {
            InitializeComponent();
            BackColor = admin.colorPage1;
            listView1.Font = new Font(admin.fontName, admin.fontSize);
            listView1.ForeColor = admin.fontColor;
            button1.Text = RM.GetString("add").Replace("&", "");
            button2.Text = RM.GetString("edit").Replace("&", "");
            button3.Text = RM.GetString("delete").Replace("&", "");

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
            tools.displayAccountsList(listView1, treeView1.SelectedNode == null ? "all" : treeView1.SelectedNode.Tag);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            editAccount(null);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
                MessageBox.Show(this, RM.GetString("alertEditAccount"), RM.GetString("selectItemDialogTitle"));
            else
                editAccount((DataRow)listView1.SelectedItems[0].Tag);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                MessageBox.Show(this, RM.GetString("selectMsg1"), RM.GetString("selectItemDialogTitle"));
                return;
            }
            if (MessageBox.Show(this, RM.GetString("deleteMsg1"), RM.GetString("deleteDialogTitle1"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                deleteAccount((DataRow)listView1.SelectedItems[0].Tag);
        }

        /// <summary>
        /// The account dialog: name, type, parent (for the types that have one), opening balance,
        /// account number and comment. It stays open until the values are saved or it is
        /// cancelled.
        /// </summary>
        private void editAccount(DataRow row)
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
                int parentType = parentTypeOf(type.SelectedIndex + 1);
                parent.Enabled = parentType != 0;
                parent.DataSource = parentType == 0 ? null : new DataView(ds.account, "accTypeId = " + parentType, "accName", DataViewRowState.CurrentRows);
            };

            if (row == null)
            {
                type.SelectedIndex = treeView1.SelectedNode.Tag is int ? (int)treeView1.SelectedNode.Tag - 1 : 0;
            }
            else
            {
                name.Text = row["accName"].ToString();
                type.SelectedIndex = (int)row["accTypeId"] - 1;
                if (parent.Enabled) parent.SelectedValue = row["accParentId"];
                if (row["accOpenBalance"] != DBNull.Value) balance.Text = admin.setCurrencyFormat((decimal)row["accOpenBalance"]);
                number.Text = row["accNumber"].ToString();
                comment.Text = row["accComment"].ToString();
            }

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
            if (type == 2 || type == 8 || type == 10) return type - 1;
            return 0;
        }

        /// <summary>
        /// Checks and saves the dialog's values into row, or into a new account when row is null,
        /// and fills the list again. A wrong value gives a message and saves nothing.
        /// </summary>
        internal bool saveAccount(DataRow row, string name, int type, object parentId, string balance, string number, string comment)
        {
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
            row["accParentId"] = parentTypeOf(type) == 0 ? 0 : parentId;
            row["accOpenBalance"] = balance.Trim() == "" ? (object)DBNull.Value : admin.currencyConverter(balance.Trim());
            row["accNumber"] = number;
            row["accComment"] = comment;
            ata.Update(ds.account);
            displayAccounts();
            return true;
        }

        internal void deleteAccount(DataRow row)
        {
            row.Delete();
            ata.Update(ds.account);
            displayAccounts();
        }
    }
}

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
    /// The contacts, with Add, Edit and Delete.
    /// </summary>
    public class Contacts : Form
    {
        #region Windows Form Designer generated code

        internal PrintableListView.PrintableListView listView1;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button button1;
        private Button button2;
        private Button button3;

        private void InitializeComponent()
        {
            this.listView1 = new PrintableListView.PrintableListView();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.button1 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.SuspendLayout();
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
            // Contacts
            //
            this.ClientSize = new Size(800, 500);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "Contacts";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private ResourceManager RM = new ResourceManager(new LanguageSwitcher().getLanguagePath(Settings.Default.language), typeof(Contacts).Assembly);
        private AdminConfig admin = new AdminConfig();
        private accountingDataSet ds = new accountingDataSet();
        private accountingDataSetTableAdapters.contactsTableAdapter cta = new accountingDataSetTableAdapters.contactsTableAdapter();

        public Contacts()
        {
            InitializeComponent();
            BackColor = admin.colorPage5;
            listView1.Font = new Font(admin.fontName, admin.fontSize);
            listView1.ForeColor = admin.fontColor;
            button1.Text = RM.GetString("add").Replace("&", "");
            button2.Text = RM.GetString("edit").Replace("&", "");
            button3.Text = RM.GetString("delete").Replace("&", "");
            listView1.Columns.Add(RM.GetString("name"), 180);
            listView1.Columns.Add(RM.GetString("address"), 250);
            listView1.Columns.Add(RM.GetString("phone"), 120);
            listView1.Columns.Add(RM.GetString("email"), 200);
            displayContacts();
        }

        private void displayContacts()
        {
            cta.Fill(ds.contacts);
            listView1.Items.Clear();
            foreach (DataRow row in ds.contacts.Select("", "contactName"))
            {
                ListViewItem item = new ListViewItem(row["contactName"].ToString());
                item.SubItems.Add(row["contactAddress"].ToString());
                item.SubItems.Add(row["contactPhone"].ToString());
                item.SubItems.Add(row["contactEmail"].ToString());
                item.Tag = row;
                listView1.Items.Add(item);
            }
            admin.setRowsColorListView(listView1);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            editContact(null);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
                MessageBox.Show(this, RM.GetString("alertEditContact"), RM.GetString("selectItemDialogTitle"));
            else
                editContact((DataRow)listView1.SelectedItems[0].Tag);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                MessageBox.Show(this, RM.GetString("selectMsg7"), RM.GetString("selectItemDialogTitle"));
                return;
            }
            if (MessageBox.Show(this, RM.GetString("alertDeleteContact"), RM.GetString("deleteDialogTitle"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                deleteContact((DataRow)listView1.SelectedItems[0].Tag);
        }

        /// <summary>
        /// The contact dialog: name, address, phone and email. It stays open until the values are
        /// saved or it is cancelled.
        /// </summary>
        private void editContact(DataRow row)
        {
            ItemDialog dialog = new ItemDialog(RM.GetString(row == null ? "addContact" : "editContact"));
            TextBox name = dialog.addField(RM.GetString("name"), new TextBox());
            TextBox address = dialog.addField(RM.GetString("address"), new TextBox());
            TextBox phone = dialog.addField(RM.GetString("phone"), new TextBox());
            TextBox email = dialog.addField(RM.GetString("email"), new TextBox());
            if (row != null)
            {
                name.Text = row["contactName"].ToString();
                address.Text = row["contactAddress"].ToString();
                phone.Text = row["contactPhone"].ToString();
                email.Text = row["contactEmail"].ToString();
            }

            dialog.FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                if (dialog.DialogResult == DialogResult.OK)
                    e.Cancel = !saveContact(row, name.Text, address.Text, phone.Text, email.Text);
            };
            dialog.ShowDialog(this);
        }

        /// <summary>
        /// Saves the values into row, or into a new contact when row is null, and fills the list
        /// again. An empty name gives a message and saves nothing.
        /// </summary>
        internal bool saveContact(DataRow row, string name, string address, string phone, string email)
        {
            if (name.Trim() == "")
            {
                MessageBox.Show(this, RM.GetString("enterMsg3"), RM.GetString("errorDialogTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            if (row == null)
            {
                row = ds.contacts.NewRow();
                ds.contacts.Rows.Add(row);
            }
            row["contactName"] = name.Trim();
            row["contactAddress"] = address;
            row["contactPhone"] = phone;
            row["contactEmail"] = email;
            cta.Update(ds.contacts);
            displayContacts();
            return true;
        }

        internal void deleteContact(DataRow row)
        {
            row.Delete();
            cta.Update(ds.contacts);
            displayContacts();
        }
    }
}

/*
 * Base form for the list views. It builds the list and the Add, Edit and Delete buttons, finds the
 * selected row and confirms deletes. The dialog and the delete itself are left to the subclass
 * through editRow and deleteRow.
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
    /// A view whose list rows are added, edited and deleted through button1, button2 and button3
    /// (the Edit menu clicks them); each row's Tag is its DataRow.
    /// </summary>
    public class ItemsView : Form
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Subclasses fill listView1 and set each item's Tag to its DataRow.
        /// </summary>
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
            // ItemsView
            //
            this.ClientSize = new Size(800, 500);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "ItemsView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected ResourceManager RM = new ResourceManager(new LanguageSwitcher().getLanguagePath(Settings.Default.language), typeof(ItemsView).Assembly);
        internal AdminConfig admin = new AdminConfig();
        /// <summary>
        /// Resource keys, read only when a message is shown.
        /// </summary>
        private string selectMessage;
        private string deleteMessage;
        private string deleteTitle;

        /// <summary>
        /// The three keys are the texts asking for a selected row, and the question and title
        /// before a delete.
        /// </summary>
        protected ItemsView(string selectMessage, string deleteMessage, string deleteTitle)
        {
            InitializeComponent();
            this.selectMessage = selectMessage;
            this.deleteMessage = deleteMessage;
            this.deleteTitle = deleteTitle;
            // Font and text colour come from AdminConfig; subclasses set the form's back colour.
            listView1.Font = new Font(admin.fontName, admin.fontSize);
            listView1.ForeColor = admin.fontColor;
            // The "&" access-key markers are dropped from the shared menu texts.
            button1.Text = RM.GetString("add").Replace("&", "");
            button2.Text = RM.GetString("edit").Replace("&", "");
            button3.Text = RM.GetString("delete").Replace("&", "");
        }

        /// <summary>
        /// Opens the view's dialog on row, or on a new row when row is null.
        /// </summary>
        internal virtual void editRow(DataRow row)
        {
        }

        /// <summary>
        /// Does nothing unless a subclass overrides it.
        /// </summary>
        internal virtual void deleteRow(DataRow row)
        {
        }

        /// <summary>
        /// MultiSelect is off, so the first selected item is the only one. With none, the select
        /// message is shown and null is returned.
        /// </summary>
        private DataRow selectedRow()
        {
            if (listView1.SelectedItems.Count > 0) return (DataRow)listView1.SelectedItems[0].Tag;
            MessageBox.Show(this, RM.GetString(selectMessage), RM.GetString("selectItemDialogTitle"));
            return null;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            editRow(null);
        }

        /// <summary>
        /// Also handles double-clicks on the list.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            DataRow row = selectedRow();
            if (row != null) editRow(row);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            DataRow row = selectedRow();
            // A row is deleted only when one is selected and the answer is Yes.
            if (row != null && MessageBox.Show(this, RM.GetString(deleteMessage), RM.GetString(deleteTitle), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                deleteRow(row);
        }
    }
}

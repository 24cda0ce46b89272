/*
 * Lists the contacts sorted by name and adds, edits and deletes them through the ItemsView
 * buttons. Each change is made in the contacts table of a private data set and written with its
 * table adapter. The table is then filled again and the list rebuilt.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ComfyAccounting.Classes;

namespace ComfyAccounting
{
    /// <summary>
    /// The contacts, with Add, Edit and Delete.
    /// </summary>
    public class Contacts : ItemsView
    {
        private accountingDataSet ds = new accountingDataSet();
        private accountingDataSetTableAdapters.contactsTableAdapter cta = new accountingDataSetTableAdapters.contactsTableAdapter();

        /// <summary>
        /// The keys are the texts for a missing selection and for the delete question and its
        /// title.
        /// </summary>
        public Contacts() : base("selectMsg7", "alertDeleteContact", "deleteDialogTitle")
        {
            Name = "Contacts";
            BackColor = admin.colorPage5;
            listView1.Columns.Add(RM.GetString("name"), 180);
            listView1.Columns.Add(RM.GetString("address"), 250);
            listView1.Columns.Add(RM.GetString("phone"), 120);
            listView1.Columns.Add(RM.GetString("email"), 200);
            displayContacts();
        }

        private void displayContacts()
        {
            // The table is filled again and the list cleared before every rebuild, so a save or
            // delete shows up at once.
            cta.Fill(ds.contacts);
            listView1.Items.Clear();
            // An empty filter selects every row, and the second argument sorts them by
            // contactName.
            foreach (DataRow row in ds.contacts.Select("", "contactName"))
            {
                ListViewItem item = new ListViewItem(row["contactName"].ToString());
                item.SubItems.Add(row["contactAddress"].ToString());
                item.SubItems.Add(row["contactPhone"].ToString());
                item.SubItems.Add(row["contactEmail"].ToString());
                // The Tag keeps the DataRow, which ItemsView hands back to editRow and deleteRow.
                item.Tag = row;
                listView1.Items.Add(item);
            }
            admin.setRowsColorListView(listView1);
        }

        /// <summary>
        /// The contact dialog: name, address, phone and email. It stays open until the values are
        /// saved or it is cancelled.
        /// </summary>
        internal override void editRow(DataRow row)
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

            // A failed save cancels the close, so OK with an empty name leaves the dialog open
            // with what was typed.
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
            // With no row, a new one is added to the table and then filled.
            if (row == null)
            {
                row = ds.contacts.NewRow();
                ds.contacts.Rows.Add(row);
            }
            // Only the name is trimmed; the other fields are stored as typed.
            row["contactName"] = name.Trim();
            row["contactAddress"] = address;
            row["contactPhone"] = phone;
            row["contactEmail"] = email;
            // Update writes the new or changed row to the database.
            cta.Update(ds.contacts);
            displayContacts();
            return true;
        }

        internal override void deleteRow(DataRow row)
        {
            // Delete marks the row, Update removes it from the database, and the list is rebuilt.
            row.Delete();
            cta.Update(ds.contacts);
            displayContacts();
        }
    }
}

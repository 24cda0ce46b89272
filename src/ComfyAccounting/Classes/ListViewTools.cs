/*
 * Fills WinForms ListViews with rows from the account table of an accountingDataSet, which the
 * caller must assign to dataSet before any fill method runs. displayAccountsList rebuilds a
 * four-column layout with eight groups and localized headers, then calls the private row builders,
 * one for each account type the tag selects. The other public methods build a flatter two-column
 * list of names and opening balances. Every item keeps its DataRow in Tag and gets a beige
 * background, and parent-child account pairs are found through the first relation of the data set.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Resources;
using System.Drawing;

namespace ComfyAccounting.Classes
{
    class ListViewTools
    {
        JallelixListView list = new JallelixListView();
        /// <summary>
        /// Header and group captions are looked up by key in this resource set, so the labels
        /// follow the current UI culture.
        /// </summary>
        ResourceManager RM = new ResourceManager("ComfyAccounting.Langs.AccountStr", typeof(Accounts).Assembly);
        AdminConfig admin = new AdminConfig();
        accountingDataSet dataSetValue;
        public accountingDataSet dataSet
        {
            get { return dataSetValue; }
            set { dataSetValue = value; }
        }
        string stringFormatValue;
        public string stringFormat
        {
            get { return stringFormatValue; }
            set { stringFormatValue = value; }
        }

        /// <summary>
        /// Adds one item per matching account, with the name in the second column and the remaining
        /// columns empty, and puts it in the group at the given index. That index must already
        /// exist in LV.Groups, which displayAccountsList ensures by creating the groups first.
        /// </summary>
        private void accountItems(string query, int group, ListView LV)
        {

          
            ListViewItem item;
            Color back = Color.Beige ;
            foreach (System.Data.DataRow rw in this.dataSet.account.Select(query))
            {
                item = new ListViewItem();
                item.Text = "";
                item.SubItems.Add(rw["accName"].ToString());
                item.SubItems.Add("");
                item.SubItems.Add("");
                item.Tag = rw;
                LV.Items.Add(item);
                 item.Group = LV.Groups[group];
                item.BackColor = back;
            }

        }
         /// <summary>
         /// Works like accountItems but puts the name in the third column and the opening balance
         /// in the fourth. When the balance is null the row has only three cells.
         /// </summary>
         private void accountItems2(string query, int group, ListView LV)
        {

          
            ListViewItem item;
            Color back =  Color.Beige;
            foreach (System.Data.DataRow rw in this.dataSet.account.Select(query))
            {
                item = new ListViewItem();
                item.Text = "";
                item.SubItems.Add("");
                item.SubItems.Add(rw["accName"].ToString());
                if (rw["accOpenBalance"] != DBNull.Value )
                    if (Convert.ToDecimal(rw["accOpenBalance"]) < 0)
                    {
                        // Turning off item-style inheritance is what allows the balance cell to be
                        // red. It also stops the row's back color from reaching the other cells,
                        // so cells 1 to 3 are painted beige one at a time. A balance of -250
                        // therefore shows as the formatted 250 in red.
                        item.UseItemStyleForSubItems = false;
                        item.SubItems.Add(admin.setCurrencyFormat(Math.Abs(Convert.ToDecimal(rw["accOpenBalance"]))));
                        item.SubItems[3].ForeColor = Color.Red;
                        item.SubItems[1].BackColor = back;
                        item.SubItems[2].BackColor = back;
                        item.SubItems[3].BackColor = back;


                    }
                    else item.SubItems.Add(this.admin.setCurrencyFormat(Convert.ToDecimal(rw["accOpenBalance"])));
                item.Tag = rw;
                LV.Items.Add(item);
                item.Group = LV.Groups[group];
                item.BackColor = back;
            }

        }
        /// <summary>
        /// Adds each matching parent account in the second column, followed directly by its child
        /// accounts from the first relation in the third column with their opening balances. All of
        /// these go into the same group, so the children are listed under their parent.
        /// </summary>
        private void accountDetailItems(string query, int group, ListView LV)
        {

            System.Data.DataRow[] rows;
            ListViewItem item;
            Color back =  Color.Beige;
            foreach (System.Data.DataRow rw in this.dataSet.account.Select(query))
            {
                item = new ListViewItem();
                item.Text = "";
                item.SubItems.Add(rw["accName"].ToString());
                item.SubItems.Add("");
                item.SubItems.Add("");
                item.Tag = rw;
                LV.Items.Add(item);
                 item.Group = LV.Groups[group];
                item.BackColor = back;

                rows = rw.GetChildRows(this.dataSet.Relations[0]);
                foreach (System.Data.DataRow rw2 in rows)
                {
                    item = new ListViewItem();
                    item.Text = "";
                    item.SubItems.Add("");
                    item.SubItems.Add(rw2["accName"].ToString());
                     if (rw2["accOpenBalance"] != DBNull.Value)
                    item.SubItems.Add(admin.setCurrencyFormat( Convert.ToDecimal(rw2["accOpenBalance"])));
                    item.Tag = rw2;
                    LV.Items.Add(item);
                    item.Group = LV.Groups[group];
                    item.BackColor = back;

                }

            }


            }

        public void displayAccountsList(ListView LV, object tag)
        {
           
            // Clear removes the existing items and columns before the layout is rebuilt below.
            LV.Clear();
       
            LV.Columns.Add( RM.GetString("lbl9"), 150, HorizontalAlignment.Left);
            LV.Columns.Add(RM.GetString("lbl10"), 150, HorizontalAlignment.Left);
            LV.Columns.Add(RM.GetString("lbl11"), 150, HorizontalAlignment.Left);
            LV.Columns.Add(RM.GetString("lbl12"), 100, HorizontalAlignment.Right);
            // The group indexes 0 to 7 created here are the ones the row builders below receive,
            // so their order must match those arguments.
            LV.Groups.Add("0", RM.GetString("lbl2"));
            LV.Groups.Add("1", RM.GetString("lbl13"));
            LV.Groups.Add("2", RM.GetString("lbl3"));
            LV.Groups.Add("3", RM.GetString("lbl4"));
            LV.Groups.Add("4", RM.GetString("lbl5"));
            LV.Groups.Add("5", RM.GetString("lbl6"));
            LV.Groups.Add("6", RM.GetString("lbl7"));
            LV.Groups.Add("7", RM.GetString("lbl8"));
            // tag selects one account type or "all". The Equals calls match only a boxed int or
            // the exact string, so a tag such as the string "3" adds nothing. Type 1 is filled
            // twice: parents alone in group 0, then parents with their children in group 1. Types
            // 2 and 8 have no branch here.
            if (tag.Equals(1) || tag.Equals("all"))
            accountItems("accTypeId = '1'", 0, LV);
            if (tag.Equals(1) || tag.Equals("all"))
            accountDetailItems("accTypeId = '1'", 1, LV);

            if (tag.Equals(3) || tag.Equals("all"))
            accountItems2("accTypeId = '3'", 2, LV);

            if (tag.Equals(4) || tag.Equals("all"))
            accountItems2("accTypeId = '4'", 3, LV);

            if (tag.Equals(5) || tag.Equals("all"))
            accountItems2("accTypeId = '5'", 4, LV);

            if (tag.Equals(6) || tag.Equals("all"))
            accountItems2("accTypeId = '6'", 5, LV);

             if (tag.Equals(7) || tag.Equals("all"))
            accountDetailItems("accTypeId = '7'", 6, LV);

              if (tag.Equals(9) || tag.Equals("all"))
            accountDetailItems("accTypeId = '9'", 7, LV);
           
        }

        /// <summary>
        /// Builds the flat name and balance list. An account whose accTypeId is 4 is listed by
        /// itself, and every other account is replaced by its child accounts, each labelled "parent
        /// -&gt; child". A parent with no child rows adds no item.
        /// </summary>
        public void getAaccountItems(string query, ListView LV)
        {
 
            ListViewItem item;
            Color back = Color.Beige;
            System.Data.DataRow[] rows;
      
                foreach (System.Data.DataRow rw in this.dataSet.account.Select(query))
                {
                    // Equals compares the boxed column value, so the test is true only when
                    // accTypeId is stored as an Int32 equal to 4.
                    if (!rw["accTypeId"].Equals(4))
                    {
                        rows = rw.GetChildRows(this.dataSet.Relations[0]);
                        foreach (System.Data.DataRow rw2 in rows)
                        {
                            item = new ListViewItem();
                            item.Text = rw["accName"] + " -> " + rw2["accName"].ToString();
                            if (rw2["accOpenBalance"] != DBNull.Value)
                                item.SubItems.Add(admin.setCurrencyFormat(Convert.ToDecimal(rw2["accOpenBalance"])));
                            item.Tag = rw2;
                            LV.Items.Add(item);
                            item.BackColor = back;
                        }

                    }
                    else
                    {
                        item = new ListViewItem();
                        item.Text = rw["accName"].ToString();
                        // A negative balance is shown as its absolute value in a red-backed cell,
                        // and UseItemStyleForSubItems is turned off so that color is kept. For
                        // example, -40 appears as the formatted 40 on red.
                        if (rw["accOpenBalance"] != DBNull.Value)  
                            if (Convert.ToDecimal(rw["accOpenBalance"]) < 0) { item.SubItems.Add(admin.setCurrencyFormat(Math.Abs(Convert.ToDecimal(rw["accOpenBalance"])))).BackColor = Color.Red; item.UseItemStyleForSubItems = false; }
                            else  item.SubItems.Add(admin.setCurrencyFormat(Convert.ToDecimal(rw["accOpenBalance"])));
                        item.Tag = rw;
                        LV.Items.Add(item);
                        item.BackColor = back;
                    }
                }

            }


        /// <summary>
        /// Uses the same item layout as getAaccountItems, but the caller's showChild flag decides
        /// whether an account is listed itself or replaced by its child accounts, instead of the
        /// account type.
        /// </summary>
        public void getAaccountItems2(ListView LV, string query, bool showChild)
        {

            ListViewItem item;
            Color back =  Color.Beige;
            System.Data.DataRow[] rows;

            foreach (System.Data.DataRow rw in this.dataSet.account.Select(query))
            {
                if (showChild)
                {
                    rows = rw.GetChildRows(this.dataSet.Relations[0]);
                    foreach (System.Data.DataRow rw2 in rows)
                    {
                        item = new ListViewItem();
                        item.Text = rw["accName"] + " -> " + rw2["accName"].ToString();
                        if (rw2["accOpenBalance"] != DBNull.Value)
                            item.SubItems.Add(admin.setCurrencyFormat(Convert.ToDecimal(rw2["accOpenBalance"])));
                        item.Tag = rw2;
                        LV.Items.Add(item);
                        item.BackColor = back;
                    }

                }
                else
                {
                    item = new ListViewItem();
                    item.Text = rw["accName"].ToString();
                    if (rw["accOpenBalance"] != DBNull.Value)
                        if (Convert.ToDecimal(rw["accOpenBalance"]) < 0) { item.SubItems.Add(admin.setCurrencyFormat(Math.Abs(Convert.ToDecimal(rw["accOpenBalance"])))).BackColor = Color.Red; item.UseItemStyleForSubItems = false; }
                        else item.SubItems.Add(admin.setCurrencyFormat(Convert.ToDecimal(rw["accOpenBalance"])));
                    item.Tag = rw;
                    LV.Items.Add(item);
                    item.BackColor = back;
                }
            }

        }

        public void displayAccountsList2(ListView LV, string query)
        {
            LV.Clear();

            // These two headers are fixed English text, unlike the resource-based headers in
            // displayAccountsList.
            LV.Columns.Add("Name", 250, HorizontalAlignment.Left);
            LV.Columns.Add("Openening balance", 80, HorizontalAlignment.Right);
            getAaccountItems(query, LV);
        }
    }
}

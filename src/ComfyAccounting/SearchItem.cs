/*
 * Searches a ListView that the caller places in Tag, driven by the Find next and Find all buttons
 * or by calling findNext and findAll directly. Both get their list from searchedList, which stops
 * on an empty search text, and both test rows with matches. Matching reads the search box and the
 * two check boxes at each call, so a change takes effect on the next search without any reset.
 * Selections are made on the caller's list, not copied.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ComfyAccounting.Classes;
using ComfyAccounting.Properties;

namespace ComfyAccounting
{
    /// <summary>
    /// Finds rows in the list that the main window hands in through Tag: every column is
    /// searched, Find next selects the next matching row after the selected one (wrapping round),
    /// Find all selects every matching row.
    /// </summary>
    public class SearchItem : Form
    {
        #region Windows Form Designer generated code

        private Label label1;
        internal TextBox textBox1;
        internal CheckBox checkBox1;
        internal CheckBox checkBox2;
        private Button button1;
        private Button button2;

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.textBox1 = new TextBox();
            this.checkBox1 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 15);
            this.label1.Name = "label1";
            //
            // textBox1
            //
            this.textBox1.Location = new Point(90, 12);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(200, 20);
            //
            // checkBox1
            //
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new Point(12, 45);
            this.checkBox1.Name = "checkBox1";
            //
            // checkBox2
            //
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new Point(12, 70);
            this.checkBox2.Name = "checkBox2";
            //
            // button1
            //
            this.button1.Location = new Point(305, 10);
            this.button1.Name = "button1";
            this.button1.Size = new Size(90, 25);
            this.button1.Click += new EventHandler(this.button1_Click);
            //
            // button2
            //
            this.button2.Location = new Point(305, 42);
            this.button2.Name = "button2";
            this.button2.Size = new Size(90, 25);
            this.button2.Click += new EventHandler(this.button2_Click);
            //
            // SearchItem
            //
            this.AcceptButton = this.button1;
            this.ClientSize = new Size(410, 100);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "SearchItem";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Captions and messages come from the resource set for the language setting, read once
        /// when the form is built.
        /// </summary>
        private ResourceManager RM = new ResourceManager(new LanguageSwitcher().getLanguagePath(Settings.Default.language), typeof(SearchItem).Assembly);

        public SearchItem()
        {
            InitializeComponent();
            Text = RM.GetString("search");
            label1.Text = RM.GetString("findWhat");
            checkBox1.Text = RM.GetString("matchCase");
            checkBox2.Text = RM.GetString("matchWholeWord");
            button1.Text = RM.GetString("findNext");
            button2.Text = RM.GetString("findAll");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            findNext();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            findAll();
        }

        /// <summary>
        /// Regex.Escape makes the text literal: "12.5" becomes "12\.5". With whole word on it
        /// becomes "\b12\.5\b", which matches "Total 12.5" but not "112.50". A row matches when any
        /// one of its cells does, the first column included.
        /// </summary>
        private bool matches(ListViewItem item)
        {
            string pattern = Regex.Escape(textBox1.Text);
            if (checkBox2.Checked) pattern = "\\b" + pattern + "\\b";
            RegexOptions options = checkBox1.Checked ? RegexOptions.None : RegexOptions.IgnoreCase;
            foreach (ListViewItem.ListViewSubItem cell in item.SubItems)
                if (Regex.IsMatch(cell.Text, pattern, options)) return true;
            return false;
        }

        /// <summary>
        /// The list to search, or null (with a message) when Find what is empty.
        /// </summary>
        private ListView searchedList()
        {
            // Returning null here makes both searches stop before any row is touched.
            if (textBox1.Text == "")
            {
                MessageBox.Show(this, RM.GetString("enterMsg6"), RM.GetString("search"));
                return null;
            }
            // If Tag holds no ListView, an empty list stands in, so the search finds nothing and
            // shows the not-found message.
            ListView list = Tag as ListView ?? new ListView();
            // Keeps the selection visible while this tool window, not the list, has focus.
            list.HideSelection = false;
            return list;
        }

        internal void findNext()
        {
            ListView list = searchedList();
            if (list == null) return;
            // Mono counts no selected index before the list is shown, so the rows are asked.
            int start = 0;
            // Start is one past the last selected row, or 0 if none is selected. Example: with 5
            // rows and row 3 selected, start is 4, so rows are tried as 4, 0, 1, 2, 3 and the
            // selected row itself is tried last.
            foreach (ListViewItem item in list.Items)
                if (item.Selected) start = item.Index + 1;
            for (int i = 0; i < list.Items.Count; i++)
            {
                ListViewItem item = list.Items[(start + i) % list.Items.Count];
                if (matches(item))
                {
                    // Deselecting every other row leaves only the match selected, so the next Find
                    // next continues from it.
                    foreach (ListViewItem other in list.Items)
                        other.Selected = other == item;
                    item.EnsureVisible();
                    return;
                }
            }
            // Reached only when all rows were tried and none matched.
            MessageBox.Show(this, RM.GetString("searchMsg"), RM.GetString("search"));
        }

        internal void findAll()
        {
            ListView list = searchedList();
            if (list == null) return;
            // Lets several rows stay selected at once; the setting is left on after the search.
            list.MultiSelect = true;
            bool found = false;
            foreach (ListViewItem item in list.Items)
            {
                // Rows that do not match are deselected, so an earlier selection does not remain.
                item.Selected = matches(item);
                found |= item.Selected;
            }
            if (!found)
                MessageBox.Show(this, RM.GetString("searchMsg"), RM.GetString("search"));
        }
    }
}

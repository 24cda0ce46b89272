/*
 * Builds the settings dialog from ItemDialog rows: combo boxes, a check box and a number box for
 * language, start page, splash and the number and date formats. Rows of colour buttons and a font
 * button follow. Each colour is kept in its button's BackColor and the font in two fields. Nothing
 * reaches the settings until OK runs okButton_Click, which copies all of it into Settings.Default
 * and saves; Cancel leaves the settings as they were.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComfyAccounting.Properties;

namespace ComfyAccounting
{
    /// <summary>
    /// Edits the settings the program reads. OK saves them; Cancel drops the changes.
    /// </summary>
    public class Options : ItemDialog
    {
        /// <summary>
        /// Stored values of the start page. Their order matches the items of defaultPage, so an
        /// index maps both ways.
        /// </summary>
        private static readonly string[] pages = { "Accounts", "Transactions", "Ledger", "Reports", "Contacts" };
        private static readonly string[] dateFormats = { "Day/Month/Year", "Month/Day/Year", "Year/Month/Day" };

        private ComboBox language;
        private ComboBox defaultPage;
        private CheckBox displaySplash;
        internal ComboBox dateFormat;
        private ComboBox dateSeperator;
        private ComboBox decimalPoint;
        private NumericUpDown decimalDigit;
        private ComboBox thousandsSeparator;
        internal Button menuBackColor;
        private Button menuFontColor;
        private Button toolBarBackColor;
        private Button toolBarFontColor;
        private Button statusBackColor;
        private Button backColor1;
        private Button backColor2;
        private Button font;
        /// <summary>
        /// The chosen font, kept apart from the button so OK can save the name and a whole-point
        /// size.
        /// </summary>
        private string fontName = Settings.Default.fontName;
        private int fontSize = Settings.Default.fontSize;
        private Button fontColor;
        private Button[] colorPages;

        /// <summary>
        /// An instance field can't be used in the base call, so the title from RM is set in the
        /// body.
        /// </summary>
        public Options() : base("")
        {
            Settings settings = Settings.Default;
            Text = RM.GetString("options").Replace("&", "");
            language = addField(RM.GetString("language"), comboBox(settings.language, "English"));
            defaultPage = addField(RM.GetString("defaultPage"), comboBox(null, RM.GetString("accounts"), RM.GetString("transactions"), RM.GetString("ledger"), RM.GetString("reports"), RM.GetString("contacts")));
            // An unknown stored page gives index -1, which Math.Max turns into 0, the accounts
            // page.
            defaultPage.SelectedIndex = Math.Max(0, Array.IndexOf(pages, settings.defaultPage));
            displaySplash = addField(RM.GetString("displaySplash"), new CheckBox());
            displaySplash.Checked = settings.displaySplash;
            dateFormat = addField(RM.GetString("dateFormat"), comboBox(settings.dateFormat, dateFormats));
            dateSeperator = addField(RM.GetString("dateSeparator"), comboBox(settings.dateSeperator, "/", "-", "."));
            decimalPoint = addField(RM.GetString("decimalPoint"), comboBox(settings.decimalPoint, ".", ","));
            decimalDigit = addField(RM.GetString("decimalDigit"), new NumericUpDown());
            // Maximum is set before Value because NumericUpDown rejects a value above its maximum;
            // stored digits from 0 to 6 fit.
            decimalDigit.Maximum = 6;
            decimalDigit.Value = settings.decimalDigit;
            thousandsSeparator = addField(RM.GetString("thousandSeparator"), comboBox(settings.thousandsSeparator, ",", ".", " ", "'"));

            menuBackColor = colorButton(settings.menuBackColor);
            menuFontColor = colorButton(settings.menuFontColor);
            toolBarBackColor = colorButton(settings.toolBarBackColor);
            toolBarFontColor = colorButton(settings.toolBarFontColor);
            statusBackColor = colorButton(settings.statusBackColor);
            backColor1 = colorButton(settings.backColor1);
            backColor2 = colorButton(settings.backColor2);
            fontColor = colorButton(settings.fontColor);
            font = new Button();
            font.AutoSize = true;
            font.Font = new Font(settings.fontName, settings.fontSize);
            font.Text = settings.fontName + ", " + settings.fontSize;
            // Only an OK in the font dialog changes the fields and the button's look.
            font.Click += delegate
            {
                FontDialog dialog = new FontDialog();
                dialog.Font = font.Font;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    fontName = dialog.Font.Name;
                    // Sizes are stored as whole points: 8.25 becomes 8 and 11.75 becomes 12.
                    fontSize = (int)Math.Round(dialog.Font.Size);
                    font.Font = new Font(fontName, fontSize);
                    font.Text = fontName + ", " + fontSize;
                }
            };
            // The five page buttons are in the order of colorPage1 to colorPage5, which
            // okButton_Click relies on.
            colorPages = new Button[] { colorButton(settings.colorPage1), colorButton(settings.colorPage2), colorButton(settings.colorPage3), colorButton(settings.colorPage4), colorButton(settings.colorPage5) };

            addField(RM.GetString("menu"), row(menuBackColor, menuFontColor));
            addField(RM.GetString("toolBar").Replace("&", ""), row(toolBarBackColor, toolBarFontColor));
            addField(RM.GetString("statusBars1"), row(statusBackColor));
            addField(RM.GetString("listFontAndColors"), row(backColor1, backColor2, font, fontColor));
            addField(RM.GetString("pageColors"), row(colorPages));
            // Cancel never reaches this handler, so any changes stay only in this dialog's buttons
            // and fields.
            okButton.Click += new EventHandler(okButton_Click);
        }

        private static ComboBox comboBox(string selected, params string[] items)
        {
            ComboBox comboBox = new ComboBox();
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Items.AddRange(items);
            // A stored value that is not among the items, or null, leaves nothing selected.
            comboBox.SelectedItem = selected;
            return comboBox;
        }

        /// <summary>
        /// A button that shows a colour and lets the colour dialog change it.
        /// </summary>
        private Button colorButton(Color color)
        {
            // The colour lives in BackColor, which okButton_Click reads.
            Button button = new Button();
            button.BackColor = color;
            button.Size = new Size(36, 23);
            button.Click += delegate
            {
                ColorDialog dialog = new ColorDialog();
                dialog.Color = button.BackColor;
                // A cancelled colour dialog keeps the old colour.
                if (dialog.ShowDialog(this) == DialogResult.OK) button.BackColor = dialog.Color;
            };
            return button;
        }

        private static FlowLayoutPanel row(params Control[] controls)
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.AutoSize = true;
            // WrapContents off keeps the buttons of one field on one line.
            panel.WrapContents = false;
            panel.Controls.AddRange(controls);
            return panel;
        }

        internal void okButton_Click(object sender, EventArgs e)
        {
            Settings settings = Settings.Default;
            settings.language = (string)language.SelectedItem;
            // The selected index maps back to the stored page name.
            settings.defaultPage = pages[defaultPage.SelectedIndex];
            settings.displaySplash = displaySplash.Checked;
            settings.dateFormat = (string)dateFormat.SelectedItem;
            settings.dateSeperator = (string)dateSeperator.SelectedItem;
            settings.decimalPoint = (string)decimalPoint.SelectedItem;
            settings.decimalDigit = (int)decimalDigit.Value;
            settings.thousandsSeparator = (string)thousandsSeparator.SelectedItem;
            settings.menuBackColor = menuBackColor.BackColor;
            settings.menuFontColor = menuFontColor.BackColor;
            settings.toolBarBackColor = toolBarBackColor.BackColor;
            settings.toolBarFontColor = toolBarFontColor.BackColor;
            settings.statusBackColor = statusBackColor.BackColor;
            settings.backColor1 = backColor1.BackColor;
            settings.backColor2 = backColor2.BackColor;
            settings.fontName = fontName;
            settings.fontSize = fontSize;
            settings.fontColor = fontColor.BackColor;
            settings.colorPage1 = colorPages[0].BackColor;
            settings.colorPage2 = colorPages[1].BackColor;
            settings.colorPage3 = colorPages[2].BackColor;
            settings.colorPage4 = colorPages[3].BackColor;
            settings.colorPage5 = colorPages[4].BackColor;
            // Save persists the values for later runs.
            settings.Save();
        }
    }
}

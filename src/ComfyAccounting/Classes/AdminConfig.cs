/*
 * Holds the application's color, font, language, number and date preferences, copying each from
 * Properties.Settings.Default once when an AdminConfig is built, and offers helpers that format,
 * check and parse amounts and color ListView rows with them. The constructor fills dateFormated
 * straight away. The amount helpers all read the same private separator and digit fields, so text
 * they produce is written with the same settings the check and parse methods use.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ComfyAccounting.Classes
{
    class AdminConfig
    {
        #region Fields & Properties

        //Page
        public string dateFormated;
        /// <summary>
        /// Filled only when getCurrencyFormat runs; until then it stays null.
        /// </summary>
        public string currencyFormat;

        // Appearance
        public Color colorPage1 = Properties.Settings.Default.colorPage1;
        public Color colorPage2 = Properties.Settings.Default.colorPage2;
        public Color colorPage3 = Properties.Settings.Default.colorPage3;
        public Color colorPage4 = Properties.Settings.Default.colorPage4;
        public Color colorPage5 = Properties.Settings.Default.colorPage5;
        public Color fontColor = Properties.Settings.Default.fontColor;
        public Color backColor1 = Properties.Settings.Default.backColor1;
        public Color backColor2 = Properties.Settings.Default.backColor2;
        public string fontName = Properties.Settings.Default.fontName;
        public int fontSize = Properties.Settings.Default.fontSize;
        public string language = Properties.Settings.Default.language;

        public Color transBackColor1 = Properties.Settings.Default.transBackColor1;
        public Color transBackColor2 = Properties.Settings.Default.transBackColor2;
        public Color transBackColor3 = Properties.Settings.Default.transBackColor3;
        public Color transBackColor4 = Properties.Settings.Default.transBackColor4;
        public Color transBackColor5 = Properties.Settings.Default.transBackColor5;

        public Color menuBackColor = Properties.Settings.Default.menuBackColor;
        public Color menuFontColor = Properties.Settings.Default.menuFontColor;
        public Color toolBarBackColor = Properties.Settings.Default.toolBarBackColor;
        public Color toolBarFontColor = Properties.Settings.Default.toolBarFontColor;
        public Color statusBackColor = Properties.Settings.Default.statusBackColor;

        // Format settings
        private string dateFormat = Properties.Settings.Default.dateFormat;
        private string dateSeperator = Properties.Settings.Default.dateSeperator;
        private string defaultCurrency = Properties.Settings.Default.defaultCurrency;
        private string decimalPoint = Properties.Settings.Default.decimalPoint;
        private int decimalDigit = Properties.Settings.Default.decimalDigit;
        private string thousandsSeparator = Properties.Settings.Default.thousandsSeparator;

        /// <summary>
        /// Runs getDateFormat so that dateFormated is ready as soon as the object exists.
        /// </summary>
        public AdminConfig()
        {
            getDateFormat();
        }

        #endregion

        #region Series of format functions

        /// <summary>
        /// Builds a custom pattern of "0", the decimal point and one zero per digit; for example
        /// "." with 2 digits gives "0.00". A setting of 0 gives "0" with no point, and any value
        /// outside 0 to 6 leaves "0" followed by the point alone.
        /// </summary>
        private string getCurrencyFormat()
        {
            string result = "0" + decimalPoint;
            if (decimalDigit.Equals(0)) result = "0";
            if (decimalDigit.Equals(1)) result += "0";
            if (decimalDigit.Equals(2)) result += "00";
            if (decimalDigit.Equals(3)) result += "000";
            if (decimalDigit.Equals(4)) result += "0000";
            if (decimalDigit.Equals(5)) result += "00000";
            if (decimalDigit.Equals(6)) result += "000000";

            currencyFormat = result;

            return result;
        }

        /// <summary>
        /// Put decimal point & thousands separators in currency, in accordance with the settings
        /// </summary>
        /// <param name="num">The number that needs to be converted</param>
        /// <returns>Converted number</returns>
        public string setCurrencyFormat(decimal num)
        {
            // A fresh NumberFormatInfo starts from invariant defaults, so only the separators and
            // digit count follow the settings. With "," and "." and 2 digits, 1234.5 becomes
            // "1,234.50".
            NumberFormatInfo provider = new NumberFormatInfo();
            provider.NumberDecimalSeparator = decimalPoint;

            // Any separator setting that contains a space is reduced to one plain space character.
            if (thousandsSeparator.Contains(" ")) provider.NumberGroupSeparator = " ";
            else provider.NumberGroupSeparator = thousandsSeparator;

            provider.NumberDecimalDigits = decimalDigit;

            return num.ToString("N", provider);
        }

        /// <summary>
        /// Check whether the value is a currency and similar with the format
        /// </summary>
        /// <param name="value">the value we wanted to check</param>
        /// <returns>true/false</returns>
        public bool isCurrencyFormat(string value)
        {
            // The integer part is either 1 to 3 digits followed by groups of separator plus 3
            // digits, or plain digits. An optional fraction must have exactly decimalDigit digits.
            // With "," and "." and 2 digits, "1,234.50" and "1234.50" match but "1,234.5" does
            // not. No sign is allowed, so negative text never matches. Escape keeps separators
            // such as "." literal.
            Regex rx = new Regex("^(((\\d{1,3})(" + Regex.Escape(thousandsSeparator ?? "") + "\\d{3})*)|(\\d+))("
                + Regex.Escape(decimalPoint ?? "") + "\\d{" + decimalDigit + "})?$");
            if (rx.IsMatch(value)) return true;
            else return false;
        }

        public decimal currencyConverter(string value)
        {
            NumberFormatInfo provider = new NumberFormatInfo();
            provider.NumberDecimalSeparator = decimalPoint;
            provider.NumberGroupSeparator = thousandsSeparator;

            // The default number style accepts group separators, a sign and surrounding spaces.
            // The separator is used as stored, without the space handling in setCurrencyFormat.
            try
            {
                return decimal.Parse(value, provider);
            }
            catch (FormatException)
            {
                // Unparsable text returns 0, the same result as the text "0". Only FormatException
                // is caught, so other exceptions from Parse still propagate.
                return 0;
            }
        }

        /// <summary>
        /// Get date format based on settings, can be 'dd/MM/yyyy','MM/dd/yyyy',or 'yyyy/MM/dd'
        /// </summary>
        /// <returns>The date format string</returns>
        public string getDateFormat()
        {
            // If dateFormat matches none of the three labels, the result stays null and
            // dateFormated becomes null. For example, "Day/Month/Year" with "-" gives
            // "dd-MM-yyyy".
            string result = null;

            if (dateFormat.Equals("Day/Month/Year")) result = "dd" + dateSeperator + "MM" + dateSeperator + "yyyy";
            if (dateFormat.Equals("Month/Day/Year")) result = "MM" + dateSeperator + "dd" + dateSeperator + "yyyy";
            if (dateFormat.Equals("Year/Month/Day")) result = "yyyy" + dateSeperator + "MM" + dateSeperator + "dd";

            dateFormated = result;
            return result;
        }

        /// <summary>
        /// Used to set each listview rows to have different colors
        /// </summary>
        /// <param name="lv">Target list view</param>
        public void setRowsColorListView(ListView lv)
        {
            foreach (ListViewItem lvi in lv.Items)
            {
                // Colors depend on Index, with row 0 getting backColor1, so the rows need coloring
                // again after they are sorted, inserted or removed.
                if (lvi.Index % 2 == 0) lvi.BackColor = backColor1;
                else lvi.BackColor = backColor2;

                // When this flag is off, sub-items draw their own back colors, so each one is
                // given the row's color explicitly.
                if (lvi.UseItemStyleForSubItems == false)
                {
                    if(lvi.Index%2==0)
                        for (int i = 0; i < lvi.SubItems.Count; i++)
                        {
                            lvi.SubItems[i].BackColor = backColor1;
                        }
                    else
                        for (int i = 0; i < lvi.SubItems.Count; i++)
                        {
                            lvi.SubItems[i].BackColor = backColor2;
                        }
                }
            }
        }

        #endregion
    }
}

/*
 * Keeps the program's user-scoped preferences (colours, fonts, language, number and date formats,
 * window placement, recent projects) through ApplicationSettingsBase. Callers share one
 * synchronized instance from Default. Each typed property reads and writes the base indexer under
 * a key that is its own name as a string, casting the stored object back to its type. Values not
 * yet stored come from each property's DefaultSettingValue text, converted to the property type on
 * first read. Save assigns every property to itself before the base save, so both defaults and
 * values changed in place get written.
 */
namespace ComfyAccounting.Properties
{
    using System.Configuration;

    /// <summary>
    /// The user settings the program reads; each default is in its DefaultSettingValue.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the settings object so that reads and writes through the indexer are
        /// serialized across threads; the wrapper, not the bare instance, is what Default hands
        /// out.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Every caller gets this same instance, so a value set in one form is visible to the
        /// others at once, and a single Save writes the changes from all of them.
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono writes only the settings that were assigned and leaves the others blank, so each
        /// one is assigned its value before it is written.
        /// </summary>
        public override void Save()
        {
            // Reading this[name] returns the stored value or, if none was stored, the converted
            // default, so defaults are written out as well as changed values.
            foreach (SettingsProperty property in Properties)
                this[property.Name] = this[property.Name];
            // Runs only after the loop, so the base save sees every property as assigned.
            base.Save();
        }

        /// <summary>
        /// Each setting's key string must match the one used in its getter and setter exactly; a
        /// key with no matching property makes the base indexer throw.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"White")]
        public System.Drawing.Color colorPage1
        {
            get { return (System.Drawing.Color)this["colorPage1"]; }
            set { this["colorPage1"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"White")]
        public System.Drawing.Color colorPage2
        {
            get { return (System.Drawing.Color)this["colorPage2"]; }
            set { this["colorPage2"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"White")]
        public System.Drawing.Color colorPage3
        {
            get { return (System.Drawing.Color)this["colorPage3"]; }
            set { this["colorPage3"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"White")]
        public System.Drawing.Color colorPage4
        {
            get { return (System.Drawing.Color)this["colorPage4"]; }
            set { this["colorPage4"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"White")]
        public System.Drawing.Color colorPage5
        {
            get { return (System.Drawing.Color)this["colorPage5"]; }
            set { this["colorPage5"] = value; }
        }

        /// <summary>
        /// The default text is a named colour, turned into a Color when the value is first read;
        /// the same holds for every Color setting here.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"Black")]
        public System.Drawing.Color fontColor
        {
            get { return (System.Drawing.Color)this["fontColor"]; }
            set { this["fontColor"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"White")]
        public System.Drawing.Color backColor1
        {
            get { return (System.Drawing.Color)this["backColor1"]; }
            set { this["backColor1"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"Beige")]
        public System.Drawing.Color backColor2
        {
            get { return (System.Drawing.Color)this["backColor2"]; }
            set { this["backColor2"] = value; }
        }

        /// <summary>
        /// Font family name as a plain string, paired with fontSize below; nothing here checks that
        /// the font is installed.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"Microsoft Sans Serif")]
        public string fontName
        {
            get { return (string)this["fontName"]; }
            set { this["fontName"] = value; }
        }

        /// <summary>
        /// The default text "9" is converted to the int 9 on first read; the getter unboxes it, so
        /// only an int may be stored under this key.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"9")]
        public int fontSize
        {
            get { return (int)this["fontSize"]; }
            set { this["fontSize"] = value; }
        }

        /// <summary>
        /// Reports and SearchItem pass this name to LanguageSwitcher.getLanguagePath when they are
        /// built, so a change only reaches forms created afterwards.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"English")]
        public string language
        {
            get { return (string)this["language"]; }
            set { this["language"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"White")]
        public System.Drawing.Color transBackColor1
        {
            get { return (System.Drawing.Color)this["transBackColor1"]; }
            set { this["transBackColor1"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"Beige")]
        public System.Drawing.Color transBackColor2
        {
            get { return (System.Drawing.Color)this["transBackColor2"]; }
            set { this["transBackColor2"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"Honeydew")]
        public System.Drawing.Color transBackColor3
        {
            get { return (System.Drawing.Color)this["transBackColor3"]; }
            set { this["transBackColor3"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"AliceBlue")]
        public System.Drawing.Color transBackColor4
        {
            get { return (System.Drawing.Color)this["transBackColor4"]; }
            set { this["transBackColor4"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"LavenderBlush")]
        public System.Drawing.Color transBackColor5
        {
            get { return (System.Drawing.Color)this["transBackColor5"]; }
            set { this["transBackColor5"] = value; }
        }

        /// <summary>
        /// "Control" and "ControlText" name system colours rather than fixed ones, so with these
        /// defaults the menu follows the system theme.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"Control")]
        public System.Drawing.Color menuBackColor
        {
            get { return (System.Drawing.Color)this["menuBackColor"]; }
            set { this["menuBackColor"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"ControlText")]
        public System.Drawing.Color menuFontColor
        {
            get { return (System.Drawing.Color)this["menuFontColor"]; }
            set { this["menuFontColor"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"SteelBlue")]
        public System.Drawing.Color toolBarBackColor
        {
            get { return (System.Drawing.Color)this["toolBarBackColor"]; }
            set { this["toolBarBackColor"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"White")]
        public System.Drawing.Color toolBarFontColor
        {
            get { return (System.Drawing.Color)this["toolBarFontColor"]; }
            set { this["toolBarFontColor"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"Control")]
        public System.Drawing.Color statusBackColor
        {
            get { return (System.Drawing.Color)this["statusBackColor"]; }
            set { this["statusBackColor"] = value; }
        }

        /// <summary>
        /// Stored as descriptive text, not as a .NET format string; it is read back exactly as
        /// written.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"Day/Month/Year")]
        public string dateFormat
        {
            get { return (string)this["dateFormat"]; }
            set { this["dateFormat"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"/")]
        public string dateSeperator
        {
            get { return (string)this["dateSeperator"]; }
            set { this["dateSeperator"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"$")]
        public string defaultCurrency
        {
            get { return (string)this["defaultCurrency"]; }
            set { this["defaultCurrency"] = value; }
        }

        /// <summary>
        /// Decimal point, digit count and thousands separator are independent strings and numbers;
        /// nothing here stops the decimal point and the thousands separator from being the same
        /// character.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@".")]
        public string decimalPoint
        {
            get { return (string)this["decimalPoint"]; }
            set { this["decimalPoint"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"2")]
        public int decimalDigit
        {
            get { return (int)this["decimalDigit"]; }
            set { this["decimalDigit"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@",")]
        public string thousandsSeparator
        {
            get { return (string)this["thousandsSeparator"]; }
            set { this["thousandsSeparator"] = value; }
        }

        /// <summary>
        /// The default text "100, 50" becomes a Point with X 100 and Y 50 on first read.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"100, 50")]
        public System.Drawing.Point formLocation
        {
            get { return (System.Drawing.Point)this["formLocation"]; }
            set { this["formLocation"] = value; }
        }

        /// <summary>
        /// The default text "1000, 600" becomes a Size of width 1000 and height 600.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"1000, 600")]
        public System.Drawing.Size formSize
        {
            get { return (System.Drawing.Size)this["formSize"]; }
            set { this["formSize"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue(@"Accounts")]
        public string defaultPage
        {
            get { return (string)this["defaultPage"]; }
            set { this["defaultPage"] = value; }
        }

        /// <summary>
        /// The default text "True" is converted to the bool true; the getter unboxes it like the
        /// other value-type settings.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"True")]
        public bool displaySplash
        {
            get { return (bool)this["displaySplash"]; }
            set { this["displaySplash"] = value; }
        }

        /// <summary>
        /// The default is an XML-serialized, empty list of strings, so the first read yields an
        /// empty StringCollection rather than null. The getter returns the stored collection
        /// itself, so items added to it in place are kept in memory and are written when Save
        /// reassigns every property.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"<?xml version=""1.0"" encoding=""utf-16""?>
<ArrayOfString xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema"" />")]
        public System.Collections.Specialized.StringCollection ResentProjects
        {
            get { return (System.Collections.Specialized.StringCollection)this["ResentProjects"]; }
            set { this["ResentProjects"] = value; }
        }

        /// <summary>
        /// Read and written like the other string settings.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue(@"")]
        public string accountingDBConnectionString
        {
            get { return (string)this["accountingDBConnectionString"]; }
            set { this["accountingDBConnectionString"] = value; }
        }
    }
}

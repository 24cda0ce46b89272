/*
 * Checks how AdminConfig turns the number and date settings into behaviour. Each case writes
 * values into Settings.Default through config, builds a fresh AdminConfig, and then checks how it
 * formats, validates and parses amounts and which date pattern it picks. Dispose reloads the
 * stored settings so these values do not leak into later tests.
 */
using ComfyAccounting.Classes;
using ComfyAccounting.Properties;
using Xunit;

namespace ComfyAccounting.Tests
{
    public class AdminConfigTests : System.IDisposable
    {
        public void Dispose()
        {
            Settings.Default.Reload();
        }

        private static AdminConfig config(string dateFormat, string decimalPoint, string separator, int digits)
        {
            Settings.Default.dateFormat = dateFormat;
            Settings.Default.dateSeperator = "/";
            Settings.Default.decimalPoint = decimalPoint;
            Settings.Default.thousandsSeparator = separator;
            Settings.Default.decimalDigit = digits;
            return new AdminConfig();
        }

        [Fact]
        public void currencyIsFormattedCheckedAndReadBack()
        {
            AdminConfig admin = config("Day/Month/Year", ",", ".", 2);
            // With two digits, 1234567.891 is expected to come out as 1.234.567,89: groups of
            // three joined by ".", and the fraction cut to two places after ",".
            Assert.Equal("1.234.567,89", admin.setCurrencyFormat(1234567.891m));
            Assert.True(admin.isCurrencyFormat("1.234,50"));
            Assert.True(admin.isCurrencyFormat("1234"));
            // One fraction digit fails where two are expected, a whole number passes, and a minus
            // sign is refused.
            Assert.False(admin.isCurrencyFormat("1.234,5"));
            Assert.False(admin.isCurrencyFormat("-5"));
            Assert.Equal(1234.5m, admin.currencyConverter("1.234,50"));
            // Text that is not an amount is expected to read back as zero rather than throw.
            Assert.Equal(0m, admin.currencyConverter("abc"));

            admin = config("Day/Month/Year", ".", " ", 0);
            // With zero digits, 1234.5 is expected to round up to 1 235.
            Assert.Equal("1 235", admin.setCurrencyFormat(1234.5m));
            Assert.True(admin.isCurrencyFormat("1 234"));
        }

        [Fact]
        public void dateFormatFollowsTheSetting()
        {
            Assert.Equal("dd/MM/yyyy", config("Day/Month/Year", ".", ",", 2).dateFormated);
            Assert.Equal("MM/dd/yyyy", config("Month/Day/Year", ".", ",", 2).dateFormated);
            Assert.Equal("yyyy/MM/dd", config("Year/Month/Day", ".", ",", 2).getDateFormat());
            // An order name outside the three known ones gives a null pattern.
            Assert.Null(config("Weekday", ".", ",", 2).dateFormated);
        }
    }
}

/*
 * Opens the main window with no start page and no splash, clicks Print, Add and the first toolbar
 * button, and checks that none of them opened a child window.
 */
using System.Windows.Forms;
using ComfyAccounting.Properties;
using Xunit;

namespace ComfyAccounting.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void withNoViewOpenPrintEditAndHelpDoNothing()
        {
            TestProject.create();
            Settings.Default.defaultPage = "None";
            Settings.Default.displaySplash = false;
            MDIParent main = new MDIParent();
            main.Show();
            ((ToolStripMenuItem)main.MainMenuStrip.Items["fileMenu"]).DropDownItems["printToolStripMenuItem"].PerformClick();
            ((ToolStripMenuItem)main.MainMenuStrip.Items["editMenu"]).DropDownItems["addToolStripMenuItem"].PerformClick();
            ((ToolStrip)main.Controls.Find("toolStrip", true)[0]).Items["toolStripButton0"].PerformClick();
            Assert.Null(main.ActiveMdiChild);
            main.Close();
            // A fresh project puts the settings back at their defaults for the tests that follow.
            TestProject.create();
        }
    }
}

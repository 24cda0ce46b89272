/*
 * The main window of the accounting program: it hosts one maximized child view at a time
 * (accounts, transactions, ledger, reports or contacts) inside a menu bar, a toolbar and a status
 * bar. Load applies the language and colours, restores the saved window bounds, opens the start
 * view from settings and fills the recent-projects menu. Menu items and toolbar buttons all switch
 * views through getFrm, which closes the current child before showing the new one. Edit, print and
 * search commands act on the active child by walking its control tree for named buttons or
 * PrintableListView controls. Project commands go through ProjectManager; on success they close
 * this window and set its DialogResult to Retry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data;
using PrintableListView;
using ComfyAccounting.Classes;
using ComfyAccounting.Properties;
using System.Data.SQLite;

namespace ComfyAccounting
{
    /// <summary>
    /// The MDI container form. Every status-bar and menu string is read from the ResourceManager
    /// RM, so RM must be set by setConfig before any other handler runs.
    /// </summary>
    public class MDIParent : Form
    {
        
        private IContainer components = null;
        /// <summary>
        /// Disposes the component container as well as the form. The container holds the tooltip
        /// and the clock timer, so disposing it also stops the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is only disposed on an explicit Dispose call, not when the finalizer
            // runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private ToolStrip toolStrip;
        private StatusStrip statusStrip;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripStatusLabel toolStripStatusLabel;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ToolStripMenuItem reportsWindowToolStripMenuItem;
        private ToolStripMenuItem newToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem saveAsToolStripMenuItem;
        private ToolStripMenuItem editMenu;
        private ToolStripMenuItem viewMenu;
        private ToolStripMenuItem toolBarToolStripMenuItem;
        private ToolStripMenuItem statusBarToolStripMenuItem;
        private ToolStripMenuItem toolsMenu;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem windowsMenu;
        private ToolStripMenuItem accountsWindowToolStripMenuItem;
        private ToolStripMenuItem transactionsWindowToolStripMenuItem;
        private ToolStripMenuItem ledgerWindowToolStripMenuItem;
        private ToolStripMenuItem contactsWindowToolStripMenuItem;
        private ToolStripMenuItem helpMenu;
        private ToolStripMenuItem contentsToolStripMenuItem;
        private ToolStripMenuItem indexToolStripMenuItem;
        private ToolStripMenuItem searchToolStripMenuItem;
        private ToolTip toolTip;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton0;
        private ToolStripButton toolStripButton2;
        private ToolStripButton toolStripButton5;
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton4;
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileMenu;
        private ToolStripMenuItem exitToolStripMenuItem;
        public ToolStripMenuItem printSetupToolStripMenuItem;
        public ToolStripMenuItem printPreviewToolStripMenuItem;
        public ToolStripMenuItem printToolStripMenuItem;
        public ToolStripMenuItem findToolStripMenuItem;
        public ToolStripButton toolStripButton6;
        private System.Windows.Forms.Timer timer1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripMenuItem calculatorToolStripMenuItem;
        private ToolStripButton toolStripButton7;
        private ToolStripMenuItem RecentProjectsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        public ToolStripMenuItem addToolStripMenuItem;
        public ToolStripMenuItem editToolStripMenuItem;
        public ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem onlineHelpToolStripMenuItem;
        private ToolStripMenuItem whatsNewToolStripMenuItem;
        private ToolStripMenuItem donateToolStripMenuItem;

        /// <summary>
        /// Builds the menus, toolbar and status bar. Load later overrides several values set here:
        /// the toolbar image indices, the menu icons, the start position and the Windows-menu child
        /// list. Buttons 0, 6 and 7 are right-aligned, so Help, Search and Calculator sit at the
        /// far end of the toolbar. The clock timer is enabled from the start.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MDIParent));
            this.menuStrip = new MenuStrip();
            this.fileMenu = new ToolStripMenuItem();
            this.newToolStripMenuItem = new ToolStripMenuItem();
            this.openToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.saveToolStripMenuItem = new ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.printToolStripMenuItem = new ToolStripMenuItem();
            this.printPreviewToolStripMenuItem = new ToolStripMenuItem();
            this.printSetupToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.RecentProjectsToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.editMenu = new ToolStripMenuItem();
            this.addToolStripMenuItem = new ToolStripMenuItem();
            this.editToolStripMenuItem = new ToolStripMenuItem();
            this.deleteToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.findToolStripMenuItem = new ToolStripMenuItem();
            this.viewMenu = new ToolStripMenuItem();
            this.toolBarToolStripMenuItem = new ToolStripMenuItem();
            this.statusBarToolStripMenuItem = new ToolStripMenuItem();
            this.toolsMenu = new ToolStripMenuItem();
            this.calculatorToolStripMenuItem = new ToolStripMenuItem();
            this.optionsToolStripMenuItem = new ToolStripMenuItem();
            this.windowsMenu = new ToolStripMenuItem();
            this.accountsWindowToolStripMenuItem = new ToolStripMenuItem();
            this.transactionsWindowToolStripMenuItem = new ToolStripMenuItem();
            this.ledgerWindowToolStripMenuItem = new ToolStripMenuItem();
            this.reportsWindowToolStripMenuItem = new ToolStripMenuItem();
            this.contactsWindowToolStripMenuItem = new ToolStripMenuItem();
            this.helpMenu = new ToolStripMenuItem();
            this.contentsToolStripMenuItem = new ToolStripMenuItem();
            this.indexToolStripMenuItem = new ToolStripMenuItem();
            this.searchToolStripMenuItem = new ToolStripMenuItem();
            this.onlineHelpToolStripMenuItem = new ToolStripMenuItem();
            this.whatsNewToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.donateToolStripMenuItem = new ToolStripMenuItem();
            this.aboutToolStripMenuItem = new ToolStripMenuItem();
            this.toolStrip = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton0 = new ToolStripButton();
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripButton4 = new ToolStripButton();
            this.toolStripButton5 = new ToolStripButton();
            this.toolStripButton6 = new ToolStripButton();
            this.toolStripButton7 = new ToolStripButton();
            this.statusStrip = new StatusStrip();
            this.toolStripStatusLabel = new ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new ToolStripStatusLabel();
            this.toolTip = new ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.menuStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            //
            // menuStrip
            //
            this.menuStrip.BackColor = Color.LightSteelBlue;
            this.menuStrip.Items.AddRange(new ToolStripItem[] {
                this.fileMenu,
                this.editMenu,
                this.viewMenu,
                this.toolsMenu,
                this.windowsMenu,
                this.helpMenu});
            this.menuStrip.Location = new Point(0, 0);
            this.menuStrip.MdiWindowListItem = this.windowsMenu;
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.RenderMode = ToolStripRenderMode.Professional;
            this.menuStrip.Size = new Size(984, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "MenuStrip";
            //
            // fileMenu
            //
            this.fileMenu.DropDownItems.AddRange(new ToolStripItem[] {
                this.newToolStripMenuItem,
                this.openToolStripMenuItem,
                this.toolStripSeparator3,
                this.saveToolStripMenuItem,
                this.saveAsToolStripMenuItem,
                this.toolStripSeparator4,
                this.printToolStripMenuItem,
                this.printPreviewToolStripMenuItem,
                this.printSetupToolStripMenuItem,
                this.toolStripSeparator5,
                this.RecentProjectsToolStripMenuItem,
                this.toolStripSeparator1,
                this.exitToolStripMenuItem});
            this.fileMenu.ImageTransparentColor = SystemColors.ActiveBorder;
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new Size(37, 20);
            this.fileMenu.Text = "&File";
            //
            // newToolStripMenuItem
            //
            this.newToolStripMenuItem.Image = (Image)resources.GetObject("newToolStripMenuItem.Image");
            this.newToolStripMenuItem.ImageTransparentColor = Color.Black;
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.N;
            this.newToolStripMenuItem.Size = new Size(155, 22);
            this.newToolStripMenuItem.Text = "&New";
            this.newToolStripMenuItem.Click += new EventHandler(this.newToolStripMenuItem_Click);
            //
            // openToolStripMenuItem
            //
            this.openToolStripMenuItem.Image = (Image)resources.GetObject("openToolStripMenuItem.Image");
            this.openToolStripMenuItem.ImageTransparentColor = Color.Black;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.O;
            this.openToolStripMenuItem.Size = new Size(155, 22);
            this.openToolStripMenuItem.Text = "&Open";
            this.openToolStripMenuItem.Click += new EventHandler(this.OpenFile);
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(152, 6);
            //
            // saveToolStripMenuItem
            //
            this.saveToolStripMenuItem.Image = (Image)resources.GetObject("saveToolStripMenuItem.Image");
            this.saveToolStripMenuItem.ImageTransparentColor = Color.Black;
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.S;
            this.saveToolStripMenuItem.Size = new Size(155, 22);
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new EventHandler(this.saveToolStripMenuItem_Click);
            //
            // saveAsToolStripMenuItem
            //
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new Size(155, 22);
            this.saveAsToolStripMenuItem.Text = "Save &As";
            this.saveAsToolStripMenuItem.Click += new EventHandler(this.SaveAsToolStripMenuItem_Click);
            //
            // toolStripSeparator4
            //
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(152, 6);
            //
            // printToolStripMenuItem
            //
            this.printToolStripMenuItem.Image = (Image)resources.GetObject("printToolStripMenuItem.Image");
            this.printToolStripMenuItem.ImageTransparentColor = Color.Black;
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.P;
            this.printToolStripMenuItem.Size = new Size(155, 22);
            this.printToolStripMenuItem.Text = "&Print";
            this.printToolStripMenuItem.Click += new EventHandler(this.printToolStripMenuItem_Click);
            //
            // printPreviewToolStripMenuItem
            //
            this.printPreviewToolStripMenuItem.Image = (Image)resources.GetObject("printPreviewToolStripMenuItem.Image");
            this.printPreviewToolStripMenuItem.ImageTransparentColor = Color.Black;
            this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
            this.printPreviewToolStripMenuItem.Size = new Size(155, 22);
            this.printPreviewToolStripMenuItem.Text = "Print Pre&view";
            this.printPreviewToolStripMenuItem.Click += new EventHandler(this.printPreviewToolStripMenuItem_Click);
            //
            // printSetupToolStripMenuItem
            //
            this.printSetupToolStripMenuItem.Name = "printSetupToolStripMenuItem";
            this.printSetupToolStripMenuItem.Size = new Size(155, 22);
            this.printSetupToolStripMenuItem.Text = "Print Setup";
            this.printSetupToolStripMenuItem.Click += new EventHandler(this.printSetupToolStripMenuItem_Click);
            //
            // toolStripSeparator5
            //
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(152, 6);
            //
            // RecentProjectsToolStripMenuItem
            //
            this.RecentProjectsToolStripMenuItem.Name = "RecentProjectsToolStripMenuItem";
            this.RecentProjectsToolStripMenuItem.Size = new Size(155, 22);
            this.RecentProjectsToolStripMenuItem.Text = "Recent projects";
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(152, 6);
            //
            // exitToolStripMenuItem
            //
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new Size(155, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new EventHandler(this.ExitToolsStripMenuItem_Click);
            //
            // editMenu
            //
            this.editMenu.DropDownItems.AddRange(new ToolStripItem[] {
                this.addToolStripMenuItem,
                this.editToolStripMenuItem,
                this.deleteToolStripMenuItem,
                this.toolStripSeparator6,
                this.findToolStripMenuItem});
            this.editMenu.Name = "editMenu";
            this.editMenu.Size = new Size(39, 20);
            this.editMenu.Text = "&Edit";
            //
            // addToolStripMenuItem
            //
            this.addToolStripMenuItem.Image = (Image)resources.GetObject("addToolStripMenuItem.Image");
            this.addToolStripMenuItem.ImageTransparentColor = Color.Black;
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.ShortcutKeys = Keys.Insert;
            this.addToolStripMenuItem.Size = new Size(137, 22);
            this.addToolStripMenuItem.Text = "&Add";
            this.addToolStripMenuItem.Click += new EventHandler(this.addToolStripMenuItem_Click);
            //
            // editToolStripMenuItem
            //
            this.editToolStripMenuItem.Image = (Image)resources.GetObject("editToolStripMenuItem.Image");
            this.editToolStripMenuItem.ImageTransparentColor = Color.Black;
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.E;
            this.editToolStripMenuItem.Size = new Size(137, 22);
            this.editToolStripMenuItem.Text = "&Edit";
            this.editToolStripMenuItem.Click += new EventHandler(this.editToolStripMenuItem_Click);
            //
            // deleteToolStripMenuItem
            //
            this.deleteToolStripMenuItem.Image = (Image)resources.GetObject("deleteToolStripMenuItem.Image");
            this.deleteToolStripMenuItem.ImageTransparentColor = Color.Black;
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.ShortcutKeys = Keys.Delete;
            this.deleteToolStripMenuItem.Size = new Size(137, 22);
            this.deleteToolStripMenuItem.Text = "&Delete";
            this.deleteToolStripMenuItem.Click += new EventHandler(this.deleteToolStripMenuItem_Click);
            //
            // toolStripSeparator6
            //
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(134, 6);
            //
            // findToolStripMenuItem
            //
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.F;
            this.findToolStripMenuItem.Size = new Size(137, 22);
            this.findToolStripMenuItem.Text = "Find";
            this.findToolStripMenuItem.Click += new EventHandler(this.findToolStripMenuItem_Click);
            //
            // viewMenu
            //
            this.viewMenu.DropDownItems.AddRange(new ToolStripItem[] {
                this.toolBarToolStripMenuItem,
                this.statusBarToolStripMenuItem});
            this.viewMenu.Name = "viewMenu";
            this.viewMenu.Size = new Size(44, 20);
            this.viewMenu.Text = "&View";
            //
            // toolBarToolStripMenuItem
            //
            this.toolBarToolStripMenuItem.Checked = true;
            this.toolBarToolStripMenuItem.CheckOnClick = true;
            this.toolBarToolStripMenuItem.CheckState = CheckState.Checked;
            this.toolBarToolStripMenuItem.Name = "toolBarToolStripMenuItem";
            this.toolBarToolStripMenuItem.Size = new Size(126, 22);
            this.toolBarToolStripMenuItem.Text = "&Toolbar";
            this.toolBarToolStripMenuItem.Click += new EventHandler(this.ToolBarToolStripMenuItem_Click);
            //
            // statusBarToolStripMenuItem
            //
            this.statusBarToolStripMenuItem.Checked = true;
            this.statusBarToolStripMenuItem.CheckOnClick = true;
            this.statusBarToolStripMenuItem.CheckState = CheckState.Checked;
            this.statusBarToolStripMenuItem.Name = "statusBarToolStripMenuItem";
            this.statusBarToolStripMenuItem.Size = new Size(126, 22);
            this.statusBarToolStripMenuItem.Text = "&Status Bar";
            this.statusBarToolStripMenuItem.Click += new EventHandler(this.StatusBarToolStripMenuItem_Click);
            //
            // toolsMenu
            //
            this.toolsMenu.DropDownItems.AddRange(new ToolStripItem[] {
                this.calculatorToolStripMenuItem,
                this.optionsToolStripMenuItem});
            this.toolsMenu.Name = "toolsMenu";
            this.toolsMenu.Size = new Size(48, 20);
            this.toolsMenu.Text = "&Tools";
            //
            // calculatorToolStripMenuItem
            //
            this.calculatorToolStripMenuItem.Name = "calculatorToolStripMenuItem";
            this.calculatorToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.K;
            this.calculatorToolStripMenuItem.Size = new Size(169, 22);
            this.calculatorToolStripMenuItem.Text = "Calculator";
            this.calculatorToolStripMenuItem.Click += new EventHandler(this.calculatorToolStripMenuItem_Click);
            //
            // optionsToolStripMenuItem
            //
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new Size(169, 22);
            this.optionsToolStripMenuItem.Text = "&Options";
            this.optionsToolStripMenuItem.Click += new EventHandler(this.optionsToolStripMenuItem_Click);
            //
            // windowsMenu
            //
            this.windowsMenu.DropDownItems.AddRange(new ToolStripItem[] {
                this.accountsWindowToolStripMenuItem,
                this.transactionsWindowToolStripMenuItem,
                this.ledgerWindowToolStripMenuItem,
                this.reportsWindowToolStripMenuItem,
                this.contactsWindowToolStripMenuItem});
            this.windowsMenu.Name = "windowsMenu";
            this.windowsMenu.Size = new Size(68, 20);
            this.windowsMenu.Text = "&Windows";
            //
            // accountsWindowToolStripMenuItem
            //
            this.accountsWindowToolStripMenuItem.Name = "accountsWindowToolStripMenuItem";
            this.accountsWindowToolStripMenuItem.ShortcutKeys = Keys.F2;
            this.accountsWindowToolStripMenuItem.Size = new Size(160, 22);
            this.accountsWindowToolStripMenuItem.Text = "&Accounts";
            this.accountsWindowToolStripMenuItem.Click += new EventHandler(this.accountsWindowToolStripMenuItem_Click);
            //
            // transactionsWindowToolStripMenuItem
            //
            this.transactionsWindowToolStripMenuItem.Name = "transactionsWindowToolStripMenuItem";
            this.transactionsWindowToolStripMenuItem.ShortcutKeys = Keys.F3;
            this.transactionsWindowToolStripMenuItem.Size = new Size(160, 22);
            this.transactionsWindowToolStripMenuItem.Text = "&Transactions";
            this.transactionsWindowToolStripMenuItem.Click += new EventHandler(this.transactionsWindowToolStripMenuItem_Click);
            //
            // ledgerWindowToolStripMenuItem
            //
            this.ledgerWindowToolStripMenuItem.Name = "ledgerWindowToolStripMenuItem";
            this.ledgerWindowToolStripMenuItem.ShortcutKeys = Keys.F4;
            this.ledgerWindowToolStripMenuItem.Size = new Size(160, 22);
            this.ledgerWindowToolStripMenuItem.Text = "&Ledger";
            this.ledgerWindowToolStripMenuItem.Click += new EventHandler(this.ledgerWindowToolStripMenuItem_Click);
            //
            // reportsWindowToolStripMenuItem
            //
            this.reportsWindowToolStripMenuItem.Name = "reportsWindowToolStripMenuItem";
            this.reportsWindowToolStripMenuItem.ShortcutKeys = Keys.F5;
            this.reportsWindowToolStripMenuItem.Size = new Size(160, 22);
            this.reportsWindowToolStripMenuItem.Text = "Reports";
            this.reportsWindowToolStripMenuItem.Click += new EventHandler(this.reportsWindowToolStripMenuItem_Click);
            //
            // contactsWindowToolStripMenuItem
            //
            this.contactsWindowToolStripMenuItem.Name = "contactsWindowToolStripMenuItem";
            this.contactsWindowToolStripMenuItem.ShortcutKeys = Keys.F6;
            this.contactsWindowToolStripMenuItem.Size = new Size(160, 22);
            this.contactsWindowToolStripMenuItem.Text = "Contacts";
            this.contactsWindowToolStripMenuItem.Click += new EventHandler(this.contactsWindowToolStripMenuItem_Click);
            //
            // helpMenu
            //
            this.helpMenu.DropDownItems.AddRange(new ToolStripItem[] {
                this.contentsToolStripMenuItem,
                this.indexToolStripMenuItem,
                this.searchToolStripMenuItem,
                this.onlineHelpToolStripMenuItem,
                this.whatsNewToolStripMenuItem,
                this.toolStripSeparator8,
                this.donateToolStripMenuItem,
                this.aboutToolStripMenuItem});
            this.helpMenu.Name = "helpMenu";
            this.helpMenu.Size = new Size(44, 20);
            this.helpMenu.Text = "&Help";
            //
            // contentsToolStripMenuItem
            //
            this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
            this.contentsToolStripMenuItem.ShortcutKeys = Keys.F1;
            this.contentsToolStripMenuItem.Size = new Size(152, 22);
            this.contentsToolStripMenuItem.Text = "&Contents";
            this.contentsToolStripMenuItem.Click += new EventHandler(this.contentsToolStripMenuItem_Click);
            //
            // indexToolStripMenuItem
            //
            this.indexToolStripMenuItem.Image = (Image)resources.GetObject("indexToolStripMenuItem.Image");
            this.indexToolStripMenuItem.ImageTransparentColor = Color.Black;
            this.indexToolStripMenuItem.Name = "indexToolStripMenuItem";
            this.indexToolStripMenuItem.Size = new Size(152, 22);
            this.indexToolStripMenuItem.Text = "&Index";
            //
            // searchToolStripMenuItem
            //
            this.searchToolStripMenuItem.Image = (Image)resources.GetObject("searchToolStripMenuItem.Image");
            this.searchToolStripMenuItem.ImageTransparentColor = Color.Black;
            this.searchToolStripMenuItem.Name = "searchToolStripMenuItem";
            this.searchToolStripMenuItem.Size = new Size(152, 22);
            this.searchToolStripMenuItem.Text = "&Search";
            //
            // onlineHelpToolStripMenuItem
            //
            this.onlineHelpToolStripMenuItem.Name = "onlineHelpToolStripMenuItem";
            this.onlineHelpToolStripMenuItem.Size = new Size(152, 22);
            this.onlineHelpToolStripMenuItem.Text = "Online Help";
            this.onlineHelpToolStripMenuItem.Click += new EventHandler(this.onlineHelpToolStripMenuItem_Click);
            //
            // whatsNewToolStripMenuItem
            //
            this.whatsNewToolStripMenuItem.Name = "whatsNewToolStripMenuItem";
            this.whatsNewToolStripMenuItem.Size = new Size(152, 22);
            this.whatsNewToolStripMenuItem.Text = "What's new";
            this.whatsNewToolStripMenuItem.Click += new EventHandler(this.whatsNewToolStripMenuItem_Click);
            //
            // toolStripSeparator8
            //
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(149, 6);
            //
            // donateToolStripMenuItem
            //
            this.donateToolStripMenuItem.Name = "donateToolStripMenuItem";
            this.donateToolStripMenuItem.Size = new Size(152, 22);
            this.donateToolStripMenuItem.Text = "Donate";
            this.donateToolStripMenuItem.Click += new EventHandler(this.donateToolStripMenuItem_Click);
            //
            // aboutToolStripMenuItem
            //
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new Size(152, 22);
            this.aboutToolStripMenuItem.Text = "&About ... ...";
            this.aboutToolStripMenuItem.Click += new EventHandler(this.aboutToolStripMenuItem_Click);
            //
            // toolStrip
            //
            this.toolStrip.BackColor = SystemColors.ActiveCaption;
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new Size(28, 28);
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
                this.toolStripButton1,
                this.toolStripButton2,
                this.toolStripButton0,
                this.toolStripButton3,
                this.toolStripButton4,
                this.toolStripButton5,
                this.toolStripButton6,
                this.toolStripButton7});
            this.toolStrip.Location = new Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = ToolStripRenderMode.Professional;
            this.toolStrip.ShowItemToolTips = false;
            this.toolStrip.Size = new Size(984, 53);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.Text = "ToolStrip";
            //
            // toolStripButton1
            //
            this.toolStripButton1.AutoSize = false;
            this.toolStripButton1.ForeColor = Color.White;
            this.toolStripButton1.Image = (Image)resources.GetObject("toolStripButton1.Image");
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Margin = new Padding(5, 1, 0, 2);
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(80, 50);
            this.toolStripButton1.Text = "Accounts";
            this.toolStripButton1.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            //
            // toolStripButton2
            //
            this.toolStripButton2.AutoSize = false;
            this.toolStripButton2.ForeColor = Color.White;
            this.toolStripButton2.Image = (Image)resources.GetObject("toolStripButton2.Image");
            this.toolStripButton2.ImageTransparentColor = Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new Size(80, 50);
            this.toolStripButton2.Text = "Transactions";
            this.toolStripButton2.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton2.Click += new EventHandler(this.toolStripButton2_Click);
            //
            // toolStripButton0
            //
            this.toolStripButton0.Alignment = ToolStripItemAlignment.Right;
            this.toolStripButton0.AutoSize = false;
            this.toolStripButton0.ForeColor = Color.White;
            this.toolStripButton0.Image = (Image)resources.GetObject("toolStripButton0.Image");
            this.toolStripButton0.ImageTransparentColor = Color.Magenta;
            this.toolStripButton0.Margin = new Padding(0, 1, 5, 2);
            this.toolStripButton0.Name = "toolStripButton0";
            this.toolStripButton0.Size = new Size(80, 50);
            this.toolStripButton0.Text = "Help";
            this.toolStripButton0.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton0.Click += new EventHandler(this.toolStripButton0_Click);
            //
            // toolStripButton3
            //
            this.toolStripButton3.AutoSize = false;
            this.toolStripButton3.ForeColor = Color.White;
            this.toolStripButton3.Image = (Image)resources.GetObject("toolStripButton3.Image");
            this.toolStripButton3.ImageTransparentColor = Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new Size(80, 50);
            this.toolStripButton3.Text = "Ledger";
            this.toolStripButton3.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton3.Click += new EventHandler(this.toolStripButton3_Click);
            //
            // toolStripButton4
            //
            this.toolStripButton4.AutoSize = false;
            this.toolStripButton4.ForeColor = Color.White;
            this.toolStripButton4.Image = (Image)resources.GetObject("toolStripButton4.Image");
            this.toolStripButton4.ImageTransparentColor = Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new Size(80, 50);
            this.toolStripButton4.Text = "Reports";
            this.toolStripButton4.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton4.Click += new EventHandler(this.toolStripButton4_Click);
            //
            // toolStripButton5
            //
            this.toolStripButton5.AutoSize = false;
            this.toolStripButton5.ForeColor = Color.White;
            this.toolStripButton5.Image = (Image)resources.GetObject("toolStripButton5.Image");
            this.toolStripButton5.ImageTransparentColor = Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new Size(80, 50);
            this.toolStripButton5.Text = "Contacts";
            this.toolStripButton5.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton5.Click += new EventHandler(this.toolStripButton5_Click);
            //
            // toolStripButton6
            //
            this.toolStripButton6.Alignment = ToolStripItemAlignment.Right;
            this.toolStripButton6.AutoSize = false;
            this.toolStripButton6.ForeColor = Color.White;
            this.toolStripButton6.Image = (Image)resources.GetObject("toolStripButton6.Image");
            this.toolStripButton6.ImageTransparentColor = Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new Size(80, 50);
            this.toolStripButton6.Text = "Search";
            this.toolStripButton6.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton6.Click += new EventHandler(this.toolStripButton6_Click);
            //
            // toolStripButton7
            //
            this.toolStripButton7.Alignment = ToolStripItemAlignment.Right;
            this.toolStripButton7.AutoSize = false;
            this.toolStripButton7.ForeColor = Color.White;
            this.toolStripButton7.Image = (Image)resources.GetObject("toolStripButton7.Image");
            this.toolStripButton7.ImageTransparentColor = Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new Size(80, 50);
            this.toolStripButton7.Text = "Calculator";
            this.toolStripButton7.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton7.Click += new EventHandler(this.toolStripButton7_Click);
            //
            // statusStrip
            //
            this.statusStrip.Items.AddRange(new ToolStripItem[] {
                this.toolStripStatusLabel,
                this.toolStripStatusLabel1,
                this.toolStripStatusLabel2,
                this.toolStripStatusLabel3});
            this.statusStrip.Location = new Point(0, 540);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.RenderMode = ToolStripRenderMode.Professional;
            this.statusStrip.Size = new Size(984, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "StatusStrip";
            //
            // toolStripStatusLabel
            //
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new Size(819, 17);
            this.toolStripStatusLabel.Spring = true;
            this.toolStripStatusLabel.Text = "Status";
            this.toolStripStatusLabel.TextAlign = ContentAlignment.MiddleLeft;
            //
            // toolStripStatusLabel1
            //
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(50, 17);
            this.toolStripStatusLabel1.Text = "Time";
            //
            // toolStripStatusLabel2
            //
            this.toolStripStatusLabel2.AutoSize = false;
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new Size(50, 17);
            this.toolStripStatusLabel2.Text = "Num";
            //
            // toolStripStatusLabel3
            //
            this.toolStripStatusLabel3.AutoSize = false;
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new Size(50, 17);
            this.toolStripStatusLabel3.Text = "Caps";
            //
            // timer1
            //
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            //
            // MDIParent
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(984, 562);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MDIParent";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "MDIParent";
            this.Load += new EventHandler(this.MDIParent_Load);
            this.KeyUp += new KeyEventHandler(this.MDIParent_KeyUp);
            this.FormClosing += new FormClosingEventHandler(this.MDIParent_FormClosing);
            this.KeyDown += new KeyEventHandler(this.MDIParent_KeyDown);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Typed dataset shared by the adapters below. Only its config table is filled in this
        /// form.
        /// </summary>
        private accountingDataSet ds = new accountingDataSet();
        private accountingDataSetTableAdapters.accountTableAdapter ata = new accountingDataSetTableAdapters.accountTableAdapter();
        /// <summary>
        /// Fills ds.config before the window title is built and before a recent project is opened.
        /// </summary>
        private accountingDataSetTableAdapters.configTableAdapter cta = new accountingDataSetTableAdapters.configTableAdapter();

        public MDIParent()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Localized string source. It is null until setConfig runs and is replaced whenever
        /// setConfig runs again after Options.
        /// </summary>
        private System.Resources.ResourceManager RM;

        private void MDIParent_Load(object sender, EventArgs e)
        {
            // Runs first because the lock-key labels and all later hint handlers read RM, which
            // setConfig creates.
            setConfig();
            // Shows the optional splash, which blocks the UI thread before the main window
            // appears.
            displaySplash();
            // With no MDI list item, the Windows menu keeps only its five fixed entries and does
            // not append the names of open child windows.
            menuStrip.MdiWindowListItem = null;

            // The order images are added sets their indices. For example Resources.Help is added
            // sixth, so it gets index 5, which toolStripButton0 uses below. Keep the adds and the
            // ImageIndex assignments in step.
            ImageList images = new ImageList();
            images.ImageSize = new Size(28, 28);
            images.ColorDepth = ColorDepth.Depth32Bit;
            images.Images.Add(Resources.file);
            images.Images.Add(Resources.transaction);
            images.Images.Add(Resources.Ledger);
            images.Images.Add(Resources.statistics);
            images.Images.Add(Resources.contacts);
            images.Images.Add(Resources.Help);
            images.Images.Add(Resources.search);
            images.Images.Add(Resources.calculator);
            toolStrip.ImageList = images;

            this.toolStripButton0.ImageIndex = 5;
            this.toolStripButton1.ImageIndex = 0;
            this.toolStripButton2.ImageIndex = 1;
            this.toolStripButton3.ImageIndex = 2;
            this.toolStripButton4.ImageIndex = 3;
            this.toolStripButton5.ImageIndex = 4;
            this.toolStripButton6.ImageIndex = 6;
            this.toolStripButton7.ImageIndex = 7;
            
            // Replaces the designer images with the icons from the project resources, converted to
            // bitmaps for the menu items.
            Icon = Resources.ComfyIcon2_3_32x32;
            addToolStripMenuItem.Image = Resources.add.ToBitmap();
            editToolStripMenuItem.Image = Resources.Edit.ToBitmap();
            deleteToolStripMenuItem.Image = Resources.delete.ToBitmap();
            findToolStripMenuItem.Image = Resources.search.ToBitmap();
            calculatorToolStripMenuItem.Image = Resources.calculator1.ToBitmap();
            optionsToolStripMenuItem.Image = Resources.options.ToBitmap();

            accountsWindowToolStripMenuItem.Image = Resources.cabinet1.ToBitmap();
            transactionsWindowToolStripMenuItem.Image = Resources.transaction.ToBitmap();
            ledgerWindowToolStripMenuItem.Image = Resources.Ledger.ToBitmap();
            reportsWindowToolStripMenuItem.Image = Resources.statistics.ToBitmap();
            contactsWindowToolStripMenuItem.Image = Resources.contacts.ToBitmap();

            // Restores the bounds saved in MDIParent_FormClosing. Mono centres the window after Load
            // unless its start position is manual.
            StartPosition = FormStartPosition.Manual;
            // Reads the bounds stored at the last normal-state close.
            Location = Settings.Default.formLocation;
            Size = Settings.Default.formSize;
            
            // Opens the configured start view and checks its toolbar button. If the value matches
            // none of the five names, no child is opened.
            if(Settings.Default.defaultPage.Equals("Accounts"))
            {
                getFrm(new Accounts(), "accounts");
                toolStripButton1.Checked = true;
            }
            if (Settings.Default.defaultPage.Equals("Transactions"))
            {
                getFrm(new Transactions(), "transactions");
                toolStripButton2.Checked = true;
            }
            if (Settings.Default.defaultPage.Equals("Ledger"))
            {
                getFrm(new Ledger(), "ledger");
                toolStripButton3.Checked = true;
            }
            if (Settings.Default.defaultPage.Equals("Reports"))
            {
                getFrm(new Reports(), "reports");
                toolStripButton4.Checked = true;
            }
            if (Settings.Default.defaultPage.Equals("Contacts"))
            {
                getFrm(new Contacts(), "contacts");
                toolStripButton5.Checked = true;
            }
            
            // Shows the localized "num" and "caps" markers only while the lock is on. Otherwise
            // the label is cleared. MDIParent_KeyUp keeps them current after this.
            if (Control.IsKeyLocked(Keys.NumLock))
                toolStripStatusLabel2.Text = RM.GetString("num");
            else
                toolStripStatusLabel2.Text = null;

            if (Control.IsKeyLocked(Keys.CapsLock))
                toolStripStatusLabel3.Text = RM.GetString("caps");
            else
                toolStripStatusLabel3.Text = null;
            
            // The recent list must exist before setToolStripMenuEvent runs, although that method
            // only hooks direct menu entries, not the recent-project sub-items.
            displayRecentProjects();
            // Called once here. Calling it again would attach every hover handler a second time.
            setToolStripMenuEvent();
            // Index and Search under Help have no click handler and are hidden.
            indexToolStripMenuItem.Visible = false;
            searchToolStripMenuItem.Visible = false;
        }

        /// <summary>
        /// Applies the localized text to every menu, toolbar button and the status label. The key
        /// "edit" serves both the Edit menu and its Edit item. The toolbar view buttons share keys
        /// with the Windows menu items, so both always show the same names.
        /// </summary>
        private void setLang()
        {
            //File menu
            fileMenu.Text = RM.GetString("file");
            newToolStripMenuItem.Text = RM.GetString("new1");
            openToolStripMenuItem.Text = RM.GetString("open");
            saveToolStripMenuItem.Text = RM.GetString("save");
            saveAsToolStripMenuItem.Text = RM.GetString("saveAs");
            printToolStripMenuItem.Text = RM.GetString("print");
            printPreviewToolStripMenuItem.Text = RM.GetString("printPreview");
            printSetupToolStripMenuItem.Text = RM.GetString("printSetup");
            RecentProjectsToolStripMenuItem.Text = RM.GetString("recentProjects");
            exitToolStripMenuItem.Text = RM.GetString("exit");
            //Edit menu
            editMenu.Text = RM.GetString("edit");
            addToolStripMenuItem.Text = RM.GetString("add");
            editToolStripMenuItem.Text = RM.GetString("edit");
            deleteToolStripMenuItem.Text = RM.GetString("delete");
            findToolStripMenuItem.Text = RM.GetString("find");
            //View menu
            viewMenu.Text = RM.GetString("view");
            toolBarToolStripMenuItem.Text = RM.GetString("toolBar");
            statusBarToolStripMenuItem.Text = RM.GetString("statusBar");
            //Tools menu
            toolsMenu.Text = RM.GetString("tools");
            calculatorToolStripMenuItem.Text = RM.GetString("calculator");
            optionsToolStripMenuItem.Text = RM.GetString("options");
            //Windows menu
            windowsMenu.Text = RM.GetString("windows");
            accountsWindowToolStripMenuItem.Text = RM.GetString("accounts");
            transactionsWindowToolStripMenuItem.Text = RM.GetString("transactions");
            ledgerWindowToolStripMenuItem.Text = RM.GetString("ledger");
            reportsWindowToolStripMenuItem.Text = RM.GetString("reports");
            contactsWindowToolStripMenuItem.Text = RM.GetString("contacts");
            //Help menu
            helpMenu.Text = RM.GetString("help");
            contentsToolStripMenuItem.Text = RM.GetString("contents");
            indexToolStripMenuItem.Text = RM.GetString("index");
            searchToolStripMenuItem.Text = RM.GetString("search");
            onlineHelpToolStripMenuItem.Text = RM.GetString("onlineHelp");
            whatsNewToolStripMenuItem.Text = RM.GetString("whatsNew");
            donateToolStripMenuItem.Text = RM.GetString("donate");
            aboutToolStripMenuItem.Text = RM.GetString("about");
            //ToolBar Menu
            toolStripButton1.Text = RM.GetString("accounts");
            toolStripButton2.Text = RM.GetString("transactions");
            toolStripButton3.Text = RM.GetString("ledger");
            toolStripButton4.Text = RM.GetString("reports");
            toolStripButton5.Text = RM.GetString("contacts");
            toolStripButton6.Text = RM.GetString("search");
            toolStripButton7.Text = RM.GetString("calculator");
            toolStripButton0.Text = RM.GetString("help");
            //StatusBar
            toolStripStatusLabel.Text = RM.GetString("ready");
        }

        /// <summary>
        /// Shows the splash only if the setting allows it. Refresh paints it at once, because Sleep
        /// holds the UI thread for 2000 ms and no paint messages are processed until the splash
        /// closes.
        /// </summary>
        private void displaySplash()
        {
            if (Settings.Default.displaySplash)
            {
                Splash splashScreenFrm = new Splash();
                splashScreenFrm.Opacity = .85;
                splashScreenFrm.Show();
                splashScreenFrm.Refresh();

                System.Threading.Thread.Sleep(2000);
                splashScreenFrm.Close();
            }
        }

        /// <summary>
        /// Swaps the current view for frm. If any child exists, the active one is closed first, so
        /// at most one view is open. The new child is maximized and untitled, and it carries tag.
        /// The status bar ends up visible only if its View menu item is checked. Afterwards the
        /// window title is rebuilt and the search button state is refreshed for the new child.
        /// </summary>
        private void getFrm(Form frm, object tag) 
        {
            if (MdiChildren.Length > 0)
                ActiveMdiChild.Close();

            frm.MdiParent = this;
            frm.WindowState = FormWindowState.Maximized;
            frm.Text = null;
            frm.Tag = tag;
            frm.Show();
            statusStrip.Hide();
            statusStrip.Visible = statusBarToolStripMenuItem.Checked;

            // Reloads the config table every time a view opens. Row 0 must exist, or the index on
            // the next line throws.
            cta.Fill(ds.config);

            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.Reflection.AssemblyName assemblyName = assembly.GetName();
            // Title format is "assembly name - first config value - child form Name". For example,
            // an assembly named ComfyAccounting with an Accounts child gives "ComfyAccounting -
            // <value> - Accounts".
            Text = assemblyName.Name+" - "+ds.config[0].varValue+" - "+this.ActiveMdiChild.Name;
            disableSearchButton();
        }

        /// <summary>
        /// Rebuilds RM for the language stored in settings, using the base name from
        /// LanguageSwitcher and resources in StartPage's assembly. It then reapplies every string
        /// and the colours from AdminConfig. The Options handler calls it again so changes take
        /// effect without a restart.
        /// </summary>
        private void setConfig()
        {
            LanguageSwitcher ls = new LanguageSwitcher();
            RM = new System.Resources.ResourceManager(ls.getLanguagePath(Settings.Default.language), typeof(StartPage).Assembly);
            setLang();

            AdminConfig ac = new AdminConfig();
            menuStrip.BackColor = ac.menuBackColor;
            menuStrip.ForeColor = ac.menuFontColor;
            toolStrip.BackColor = ac.toolBarBackColor;
            toolStrip.ForeColor = ac.toolBarFontColor;
            statusStrip.BackColor = ac.statusBackColor;
        }

        /// <summary>
        /// Unchecks every toolbar button, including Help, Search and Calculator, then checks only
        /// btnStrip. This keeps exactly one view button highlighted.
        /// </summary>
        private void resetCheckedButton (ToolStripButton btnStrip)
        {
            foreach (ToolStripItem toolStripItem in toolStrip.Items)
            {
                if (toolStripItem is ToolStripButton)
                    if (((ToolStripButton)toolStripItem).Checked)
                        ((ToolStripButton)toolStripItem).Checked = false;
            }
            btnStrip.Checked = true;
        }

        /// <summary>
        /// Depth-first walk of the child's control tree. Action 1 prints, 2 shows the print
        /// preview, and 3 opens page setup. Every PrintableListView found is acted on, so a view
        /// with two lists prints twice. Any other action value does nothing. A null container, such
        /// as no active child, returns at once.
        /// </summary>
        private void findControls(Control ctrlContainer, int action)
        {
            if (ctrlContainer == null) return;
            foreach (Control ctrl in ctrlContainer.Controls)
            {
                if (ctrl is PrintableListView.PrintableListView)
                {
                    if (action == 1)
                    {
                        ((PrintableListView.PrintableListView)ctrl).FitToPage = true;
                        ((PrintableListView.PrintableListView)ctrl).Print();
                    }
                    if (action == 2)
                    {
                        ((PrintableListView.PrintableListView)ctrl).FitToPage = true;
                        ((PrintableListView.PrintableListView)ctrl).PrintPreview();
                    }
                    if (action == 3)
                    {
                        ((PrintableListView.PrintableListView)ctrl).PageSetup();
                    }
                }

                // Recurses into nested containers such as panels and split panes.
                if (ctrl.HasChildren)
                    findControls(ctrl, action);
            }
        }
        
        /// <summary>
        /// Scratch result of findPrintableListView. Callers reset it to null before each search so
        /// that a list from a previous view is never reused.
        /// </summary>
        private ListView lv;
        /// <summary>
        /// Stores each PrintableListView it meets, so after a full walk lv holds the last one in
        /// depth-first order, or stays null if there is none.
        /// </summary>
        private void findPrintableListView(Control ctrlContainer)
        {
            if (ctrlContainer == null) return;
            foreach (Control ctrl in ctrlContainer.Controls)
            {
                if (ctrl is PrintableListView.PrintableListView)
                {
                    lv = (PrintableListView.PrintableListView)ctrl;
                }

                if (ctrl.HasChildren)
                    findPrintableListView(ctrl);
            }
        }

        /// <summary>
        /// Clicks every Button named controlName anywhere in the container's tree. With no match,
        /// nothing happens. This is how the Edit menu drives the add, edit and delete buttons of
        /// whichever view is open.
        /// </summary>
        private void findButtonForPerformClick(Control ctrlContainer, string controlName) 
        {
            if (ctrlContainer == null) return;
            foreach (Control ctrl in ctrlContainer.Controls)
            {
                if (ctrl is System.Windows.Forms.Button)
                {
                    if(ctrl.Name == controlName)
                    {
                        ((System.Windows.Forms.Button)ctrl).PerformClick();
                    }
                }

                if (ctrl.HasChildren)
                    findButtonForPerformClick(ctrl, controlName);
            }
        }

        /// <summary>
        /// Rebuilds the Recent projects submenu from Settings.Default.ResentProjects. It clears the
        /// submenu first so repeated calls do not duplicate entries. Entries are numbered from 1
        /// and show the folder plus the file name without its extension. For example, the second
        /// path C:\data\books.db shows as "2 C:\data\books". The full path is kept in Tag for the
        /// click handler.
        /// </summary>
        private void displayRecentProjects() 
        {
            int number = 1;
            RecentProjectsToolStripMenuItem.DropDownItems.Clear();
            foreach (string projectFilePath in Settings.Default.ResentProjects)
            {
                ToolStripMenuItem projectFileName = new ToolStripMenuItem();
                projectFileName.Name = projectFilePath;
                projectFileName.Text = number + " " + Path.Combine(Path.GetDirectoryName(projectFilePath), Path.GetFileNameWithoutExtension(projectFilePath));
                projectFileName.Tag = projectFilePath;
                projectFileName.Size = new Size(146, 22);
                RecentProjectsToolStripMenuItem.DropDownItems.Add(projectFileName);
                projectFileName.Click += new EventHandler(recentProjects_Click);
                number++;
            }
        }

        /// <summary>
        /// Hooks hover hints onto the direct entries of the six menus. Separators are skipped,
        /// because they are not ToolStripMenuItem, and toolStripMenu_MouseEnter casts its sender to
        /// that type. Toolbar items all get the button hint handler instead, which casts only to
        /// ToolStripItem.
        /// </summary>
        private void setToolStripMenuEvent()
        {
            //Set mouse event handslers for event of the main Menu items
            foreach (ToolStripItem toolStripItem in fileMenu.DropDownItems)
            {
                if (toolStripItem is ToolStripMenuItem)
                {
                    toolStripItem.MouseEnter += new EventHandler(toolStripMenu_MouseEnter);
                    toolStripItem.MouseLeave += new EventHandler(toolStripMenu_MouseLeave);
                }
            }

            foreach (ToolStripItem toolStripItem in editMenu.DropDownItems)
            {
                if (toolStripItem is ToolStripMenuItem)
                {
                    toolStripItem.MouseEnter += new EventHandler(toolStripMenu_MouseEnter);
                    toolStripItem.MouseLeave += new EventHandler(toolStripMenu_MouseLeave);
                }
            }

            foreach (ToolStripItem toolStripItem in viewMenu.DropDownItems)
            {
                if (toolStripItem is ToolStripMenuItem)
                {
                    toolStripItem.MouseEnter += new EventHandler(toolStripMenu_MouseEnter);
                    toolStripItem.MouseLeave += new EventHandler(toolStripMenu_MouseLeave);
                }
            }

            foreach (ToolStripItem toolStripItem in toolsMenu.DropDownItems)
            {
                if (toolStripItem is ToolStripMenuItem)
                {
                    toolStripItem.MouseEnter += new EventHandler(toolStripMenu_MouseEnter);
                    toolStripItem.MouseLeave += new EventHandler(toolStripMenu_MouseLeave);
                }
            }

            foreach (ToolStripItem toolStripItem in windowsMenu.DropDownItems)
            {
                if (toolStripItem is ToolStripMenuItem)
                {
                    toolStripItem.MouseEnter += new EventHandler(toolStripMenu_MouseEnter);
                    toolStripItem.MouseLeave += new EventHandler(toolStripMenu_MouseLeave);
                }
            }

            foreach (ToolStripItem toolStripItem in helpMenu.DropDownItems)
            {
                if (toolStripItem is ToolStripMenuItem)
                {
                    toolStripItem.MouseEnter += new EventHandler(toolStripMenu_MouseEnter);
                    toolStripItem.MouseLeave += new EventHandler(toolStripMenu_MouseLeave);
                }
            }

            foreach (ToolStripItem toolStripItem in toolStrip.Items)
            {
                if (toolStripItem != null)
                {
                    toolStripItem.MouseEnter += new EventHandler(toolStripButton_MouseEnter);
                    toolStripItem.MouseLeave += new EventHandler(toolStripMenu_MouseLeave);
                }
            }
        }

        /// <summary>
        /// Enables the toolbar Search button only when the active child contains a
        /// PrintableListView with at least one row. Without an active child, or with an empty list,
        /// the button is disabled.
        /// </summary>
        private void disableSearchButton() 
        {
            lv = null;
            findPrintableListView(ActiveMdiChild);
            if (lv != null && lv.Items.Count != 0)
            {
                toolStripButton6.Enabled = true;
            }
            else 
            {
                toolStripButton6.Enabled = false;
            }
        }
        
        #region MDIParent Code: File menu

        /// <summary>
        /// Passed to ProjectManager's open calls together with the path being opened.
        /// </summary>
        private string projectName = null;
        /// <summary>
        /// After a project is created, the window closes and its DialogResult is set to Retry. The
        /// open, save and Options paths below use the same signal.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProjectManager pm = new ProjectManager();
            if(pm.createProject(this))
            {
                Close();
                DialogResult = DialogResult.Retry;
            }
        }

        private void OpenFile(object sender, EventArgs e)
        {
            ProjectManager pm = new ProjectManager();
            if (pm.openExistProject(this, projectName))
            {
                Close();
                Dispose();
                DialogResult = DialogResult.Retry;
            }
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProjectManager pm = new ProjectManager();
            if (pm.saveProject(this))
            {
                Close();
                Dispose();
                DialogResult = DialogResult.Retry;
            }
        }
        
        private void SaveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ProjectManager pm = new ProjectManager();
            if(pm.saveProject(this))
            {
                Close();
                Dispose();
                DialogResult = DialogResult.Retry;
            }
        }

        /// <summary>
        /// The local projectName is the chosen file path taken from the menu item's Tag. It shadows
        /// the field, which is passed separately as the third argument. If opening fails, the
        /// submenu is rebuilt from settings so it matches the stored list again.
        /// </summary>
        private void recentProjects_Click(object sender, System.EventArgs e)
        {
            string projectName = ((ToolStripMenuItem)sender).Tag.ToString();
            cta.Fill(ds.config);
            ProjectManager pm = new ProjectManager();
            if (pm.openRecentProject(this, projectName, this.projectName))
            {
                Close();
                Dispose();
                DialogResult = DialogResult.Retry;
            }
            else
            {
                displayRecentProjects();
            }
        }
        
        /// <summary>
        /// The three print commands share one tree walk and differ only in the action code: 1 is
        /// print, 2 is preview, 3 is setup.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            findControls(this.ActiveMdiChild, 1);
        }

        private void printPreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            findControls(this.ActiveMdiChild, 2);
        }

        private void printSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            findControls(this.ActiveMdiChild, 3);
        }

        private void ExitToolsStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region MDIParent Code: Edit menu
        
        /// <summary>
        /// Add, Edit and Delete are forwarded to buttons named button1, button2 and button3 in the
        /// open view. A view that names them differently gets no response.
        /// </summary>
        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            findButtonForPerformClick(ActiveMdiChild, "button1");
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            findButtonForPerformClick(ActiveMdiChild, "button2");
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            findButtonForPerformClick(ActiveMdiChild, "button3");
        }

        /// <summary>
        /// Passes the found list to the search window through its Tag. The Tag is null when the
        /// active view has no PrintableListView. This handler does the same as toolbar button 6.
        /// </summary>
        private void findToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lv = null;
            findPrintableListView(ActiveMdiChild);
            SearchItem searchItmFrm = new SearchItem();
            searchItmFrm.Tag = lv;
            searchItmFrm.Show();
        }

        #endregion

        #region MDIParent Code: View menu
        
        /// <summary>
        /// CheckOnClick flips Checked before Click fires, so Visible follows the new state.
        /// </summary>
        private void ToolBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            toolStrip.Visible = toolBarToolStripMenuItem.Checked;
        }

        /// <summary>
        /// getFrm reads this same check each time a view opens, so a hidden status bar stays hidden
        /// after the view changes.
        /// </summary>
        private void StatusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            statusStrip.Visible = statusBarToolStripMenuItem.Checked;
        }
        
        #endregion

        #region MDIParent: Tools menu
        /// <summary>
        /// Shows Options modally and acts on how it closed. OK reapplies settings and reopens the
        /// current view. Retry closes this window with the Retry result. Cancel only disposes the
        /// dialog.
        /// </summary>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Options opsFrm = new Options();
            opsFrm.ShowDialog(this);     
            
            if (opsFrm.DialogResult == DialogResult.OK)
            {
                // The child's name is captured before setConfig, and the child is rebuilt
                // afterwards, so it picks up the new language and colours.
                string oldFrmName = this.ActiveMdiChild == null ? null : this.ActiveMdiChild.Name;
                setConfig();

                // Recreates the current view, if one is open, from its Name. Each child form's Name
                // must equal its class name in the ComfyAccounting namespace. Otherwise
                // Type.GetType returns null and CreateInstance throws. The class also needs a
                // parameterless constructor.
                if (oldFrmName != null)
                {
                    Type CurrentType = Type.GetType("ComfyAccounting." + oldFrmName);
                    Form activeFrm = (Form)Activator.CreateInstance(CurrentType);
                    // getFrm closes the old instance, because it is still the active child, before
                    // showing the new one.
                    getFrm(activeFrm, "activeChildFormName");
                }
                opsFrm.Dispose();
            }

            if (opsFrm.DialogResult == DialogResult.Retry)
            {
                opsFrm.Dispose();
                Close();
                Dispose();
                DialogResult = DialogResult.Retry;
            }

            if (opsFrm.DialogResult == DialogResult.Cancel)
                opsFrm.Dispose();
        }

        /// <summary>
        /// Starts the system calculator through the shell. Toolbar button 7 does the same.
        /// </summary>
        private void calculatorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("calc");
        }

        #endregion

        #region MDIParent Code: Window menu
        /// <summary>
        /// Each Windows menu item mirrors a toolbar button. It highlights that button, then opens a
        /// new instance of the view.
        /// </summary>
        private void accountsWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            resetCheckedButton(toolStripButton1);
            getFrm(new Accounts(), "accounts");
        }

        private void transactionsWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            resetCheckedButton(toolStripButton2);
            getFrm(new Transactions(), "transactions");
        }

        private void ledgerWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            resetCheckedButton(toolStripButton3);
            getFrm(new Ledger(), "ledger");
        }

        private void reportsWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            resetCheckedButton(toolStripButton4);
            getFrm(new Reports(), "reports");
        }

        private void contactsWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            resetCheckedButton(toolStripButton5);
            getFrm(new Contacts(), "contacts");
        }

        #endregion

        #region MDIParent Code: Help menu
        /// <summary>
        /// Opens the compiled help file that is expected next to the executable.
        /// </summary>
        private void contentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string applicationDirectory =Application.StartupPath;
            string helpPath = applicationDirectory+"\\comfyAccounting.chm";
            Help.ShowHelp(this, helpPath);
        }
        
        /// <summary>
        /// Opens the online user guide address through the shell's default handler.
        /// </summary>
        private void onlineHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("www.vendor-site.example/products/comfyaccounting/user-guid");
        }
        
        private void whatsNewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("www.vendor-site.example/products/comfyaccounting/whatsnew");
        }
        
        /// <summary>
        /// The about box is disposed explicitly, because ShowDialog does not dispose a modal form
        /// when it closes.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutBox2 aboutBox = new AboutBox2();
            aboutBox.ShowDialog();
            aboutBox.Dispose();
        }

        private void donateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("www.vendor-site.example/donate");
        }

        #endregion

        #region ToolStrip: Events

        #region ToolStripButton Objects: Events
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            resetCheckedButton(toolStripButton1);
            getFrm(new Accounts(), "accounts");
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            resetCheckedButton(toolStripButton2);
            getFrm(new Transactions(), "transactions");
        }

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            resetCheckedButton(toolStripButton3);
            getFrm(new Ledger(), "ledger");
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            resetCheckedButton(toolStripButton4);
            getFrm(new Reports(), "reports");
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            resetCheckedButton(toolStripButton5);
            getFrm(new Contacts(), "contacts");
        }
        
        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            lv = null;
            findPrintableListView(ActiveMdiChild);
            SearchItem searchItmFrm = new SearchItem();
            searchItmFrm.Tag = lv;
            searchItmFrm.Show();
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("calc");
        }

        /// <summary>
        /// The help index is opened at the localized name of the current view. It is shown only
        /// when a child is open and its Name is one of these five.
        /// </summary>
        private void toolStripButton0_Click(object sender, EventArgs e)
        {
            string helpPath = Application.StartupPath + "\\comfyAccounting.chm";
            HelpNavigator navigator = HelpNavigator.KeywordIndex;

            if (this.ActiveMdiChild == null) return;

            if (this.ActiveMdiChild.Name.Equals("Accounts"))
                Help.ShowHelp(this, helpPath, navigator, RM.GetString("accounts"));
            if(this.ActiveMdiChild.Name.Equals("Transactions"))
                Help.ShowHelp(this, helpPath, navigator, RM.GetString("transactions"));
            if (this.ActiveMdiChild.Name.Equals("Ledger"))
                Help.ShowHelp(this, helpPath, navigator, RM.GetString("ledger"));
            if (this.ActiveMdiChild.Name.Equals("Reports"))
                Help.ShowHelp(this, helpPath, navigator, RM.GetString("reports"));
            if (this.ActiveMdiChild.Name.Equals("Contacts"))
                Help.ShowHelp(this, helpPath, navigator, RM.GetString("contacts"));
        }
        #endregion

        /// <summary>
        /// With KeyPreview on, this sees F1 before the child does. If a process named calc is
        /// running, the first one found is ended. Otherwise calc.exe is started, so F1 toggles the
        /// calculator.
        /// </summary>
        private void MDIParent_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                System.Diagnostics.Process[] ps = System.Diagnostics.Process.GetProcessesByName("calc"); 
                if (ps.Length > 0)
                {
                    ps[0].Kill();
                }
                else
                {
                    System.Diagnostics.Process p = new System.Diagnostics.Process();
                    p.StartInfo = new System.Diagnostics.ProcessStartInfo("calc.exe");
                    p.Start();
                }    
            }
        }

        /// <summary>
        /// Masking with Keys.KeyCode drops the modifier bits, so for example Shift+CapsLock still
        /// matches. The labels are set from the real lock state after release, not by flipping, so
        /// they cannot drift out of step.
        /// </summary>
        private void MDIParent_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode & Keys.KeyCode) == Keys.Capital)
            {
                if (Control.IsKeyLocked(Keys.CapsLock))
                    toolStripStatusLabel3.Text = RM.GetString("caps");
                else
                    toolStripStatusLabel3.Text = null;
            }
            if ((e.KeyCode & Keys.KeyCode) == Keys.NumLock)
            {
                if (Control.IsKeyLocked(Keys.NumLock))
                    toolStripStatusLabel2.Text = RM.GetString("num");
                else
                    toolStripStatusLabel2.Text = null;
            }
        }

        /// <summary>
        /// Shows the localized hint for the hovered menu entry, matched by its designer Name. An
        /// entry whose Name is not listed leaves the status text unchanged.
        /// </summary>
        private void toolStripMenu_MouseEnter(object sender, EventArgs e)
        {
            string menuItemName = ((ToolStripMenuItem)sender).Name;

            if (menuItemName.Equals("newToolStripMenuItem"))
                toolStripStatusLabel.Text = RM.GetString("createNewProject");
            if (menuItemName.Equals("openToolStripMenuItem"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg2x");
            if (menuItemName.Equals("saveToolStripMenuItem"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg3x");
            if (menuItemName.Equals("saveAsToolStripMenuItem"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg4x");
            if (menuItemName.Equals("printToolStripMenuItem"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg5x");
            if (menuItemName.Equals("printPreviewToolStripMenuItem"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg6x");
            if (menuItemName.Equals("printSetupToolStripMenuItem"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg7x");
            if (menuItemName.Equals("RecentProjectsToolStripMenuItem"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg8x");
            if (menuItemName.Equals("exitToolStripMenuItem"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg9x");
            if (menuItemName.Equals("addToolStripMenuItem"))
                toolStripStatusLabel.Text = RM.GetString("addNewItem");
            if (menuItemName.Equals("editToolStripMenuItem"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg10x");
            if (menuItemName.Equals("deleteToolStripMenuItem"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg11x");
            if (menuItemName.Equals("findToolStripMenuItem"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg12x");
            if (menuItemName.Equals("toolBarToolStripMenuItem"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg13x");
            if (menuItemName.Equals("statusBarToolStripMenuItem"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg14x");
            if (menuItemName.Equals("optionsToolStripMenuItem"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg15x");
            if (menuItemName.Equals("calculatorToolStripMenuItem"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg16x");
            if (menuItemName.Equals("accountsWindowToolStripMenuItem"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg17x");
            if (menuItemName.Equals("transactionsWindowToolStripMenuItem"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg18x");
            if (menuItemName.Equals("ledgerWindowToolStripMenuItem"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg19x");
            if (menuItemName.Equals("reportsWindowToolStripMenuItem"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg20x");
            if (menuItemName.Equals("contactsWindowToolStripMenuItem"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg21x");
            if (menuItemName.Equals(""))
                toolStripStatusLabel.Text = RM.GetString("ready");
        }
        
        /// <summary>
        /// Toolbar buttons reuse the hint keys of their matching menu entries. For example,
        /// toolStripButton1 and accountsWindowToolStripMenuItem both show helpMsg17x. Only Help has
        /// its own key, helpMsg22x.
        /// </summary>
        private void toolStripButton_MouseEnter(object sender, EventArgs e)
        {
            string buttonName = ((ToolStripItem)sender).Name;
            if (buttonName.Equals("toolStripButton1"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg17x");
            if (buttonName.Equals("toolStripButton2"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg18x");
            if (buttonName.Equals("toolStripButton3"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg19x");
            if (buttonName.Equals("toolStripButton4"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg20x");
            if (buttonName.Equals("toolStripButton5"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg21x");
            if (buttonName.Equals("toolStripButton6"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg12x");
            if (buttonName.Equals("toolStripButton7"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg16x");
            if (buttonName.Equals("toolStripButton0"))
                toolStripStatusLabel.Text = RM.GetString("helpMsg22x");
        }
        
        /// <summary>
        /// Menu entries and toolbar buttons share this handler, so the status text returns to
        /// "ready" whenever the pointer leaves any of them.
        /// </summary>
        private void toolStripMenu_MouseLeave(object sender, EventArgs e)
        {
            toolStripStatusLabel.Text = RM.GetString("ready");
        }
        #endregion

        /// <summary>
        /// Saves the bounds only in the normal state. Maximized or minimized bounds are not stored,
        /// so Load restores the last normal-size placement.
        /// </summary>
        private void MDIParent_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (WindowState == FormWindowState.Normal)
            {
                Settings.Default.formLocation = Location;
                Settings.Default.formSize = Size;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Fires every 1000 ms and writes the current time, in the long time format of the current
        /// culture, to the clock label.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = DateTime.Now.ToLongTimeString();
        }
    }
}

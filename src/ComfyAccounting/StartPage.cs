/*
 * Start dialog for a session with no project: its two buttons each hand the work to a new
 * ProjectManager, and the dialog closes with OK only when that call reports success, so a
 * cancelled or failed attempt leaves it open.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using ComfyAccounting.Classes;
using ComfyAccounting.Properties;

namespace ComfyAccounting
{
    /// <summary>
    /// Shown when there is no project yet: a welcome text, New project and Open project. It ends
    /// with OK once a project was created or opened.
    /// </summary>
    public class StartPage : Form
    {
        #region Windows Form Designer generated code

        private Label label1;
        private Button button1;
        private Button button2;

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.button1 = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.Location = new Point(20, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(400, 90);
            //
            // button1
            //
            this.button1.Location = new Point(100, 120);
            this.button1.Name = "button1";
            this.button1.Size = new Size(110, 28);
            this.button1.Click += new EventHandler(this.button1_Click);
            //
            // button2
            //
            this.button2.Location = new Point(230, 120);
            this.button2.Name = "button2";
            this.button2.Size = new Size(110, 28);
            this.button2.Click += new EventHandler(this.button2_Click);
            //
            // StartPage
            //
            this.ClientSize = new Size(440, 170);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StartPage";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Captions come from the resource set for the language stored in the settings, so they
        /// follow that setting.
        /// </summary>
        private ResourceManager RM = new ResourceManager(new LanguageSwitcher().getLanguagePath(Settings.Default.language), typeof(StartPage).Assembly);

        public StartPage()
        {
            // The controls exist only after InitializeComponent, so the texts below must be set
            // after it.
            InitializeComponent();
            Text = Application.ProductName;
            label1.Text = RM.GetString("welcomeMsg");
            button1.Text = RM.GetString("newProject");
            button2.Text = RM.GetString("openExistProject");
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (new ProjectManager().createProject(this)) DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (new ProjectManager().openExistProject(this, null)) DialogResult = DialogResult.OK;
        }
    }
}

using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ComfyAccounting
{
    /// <summary>
    /// Product, version, copyright and description of the assembly.
    /// </summary>
    public class AboutBox2 : Form
    {
        #region Windows Form Designer generated code

        private Label labelProductName;
        private Label labelVersion;
        private Label labelCopyright;
        private TextBox textBoxDescription;
        private Button okButton;

        private void InitializeComponent()
        {
            this.labelProductName = new Label();
            this.labelVersion = new Label();
            this.labelCopyright = new Label();
            this.textBoxDescription = new TextBox();
            this.okButton = new Button();
            this.SuspendLayout();
            //
            // labelProductName
            //
            this.labelProductName.Location = new Point(15, 15);
            this.labelProductName.Name = "labelProductName";
            this.labelProductName.Size = new Size(330, 20);
            //
            // labelVersion
            //
            this.labelVersion.Location = new Point(15, 40);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new Size(330, 20);
            //
            // labelCopyright
            //
            this.labelCopyright.Location = new Point(15, 65);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new Size(330, 20);
            //
            // textBoxDescription
            //
            this.textBoxDescription.Location = new Point(15, 95);
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            this.textBoxDescription.ReadOnly = true;
            this.textBoxDescription.Size = new Size(330, 70);
            //
            // okButton
            //
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(270, 175);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 25);
            this.okButton.Text = "OK";
            //
            // AboutBox2
            //
            this.AcceptButton = this.okButton;
            this.ClientSize = new Size(360, 212);
            this.Controls.Add(this.labelProductName);
            this.Controls.Add(this.labelVersion);
            this.Controls.Add(this.labelCopyright);
            this.Controls.Add(this.textBoxDescription);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox2";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }

        #endregion

        public AboutBox2()
        {
            InitializeComponent();
            Assembly assembly = Assembly.GetExecutingAssembly();
            Text = new System.Resources.ResourceManager(new Classes.LanguageSwitcher().getLanguagePath(Properties.Settings.Default.language), typeof(AboutBox2).Assembly).GetString("about").Replace("&", "");
            labelProductName.Text = Application.ProductName;
            labelVersion.Text = "Version " + assembly.GetName().Version;
            // The assembly must declare AssemblyCopyrightAttribute here, and
            // AssemblyDescriptionAttribute for the next line, since each result is read directly.
            labelCopyright.Text = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute))).Copyright;
            textBoxDescription.Text = ((AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyDescriptionAttribute))).Description;
        }
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace ComfyAccounting
{
    /// <summary>
    /// The product name and version, shown while the main window loads.
    /// </summary>
    public class Splash : Form
    {
        #region Windows Form Designer generated code

        private Label label1;

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.SuspendLayout();
            //
            // label1
            //
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold);
            this.label1.ForeColor = Color.White;
            this.label1.Name = "label1";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            //
            // Splash
            //
            this.BackColor = Color.SteelBlue;
            this.ClientSize = new Size(400, 200);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Splash";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        #endregion

        public Splash()
        {
            InitializeComponent();
            label1.Text = Application.ProductName + "\n" + Application.ProductVersion;
        }

        /// <summary>
        /// Paints the splash and lets its pending window messages run, so that Mono maps and draws
        /// it before the caller sleeps.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            Application.DoEvents();
        }
    }
}

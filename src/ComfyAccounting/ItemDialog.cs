/*
 * Builds a two-column dialog at run time: each addField call puts a label and a control into the
 * next table row. On load, the window takes the table's preferred size plus the button bar's
 * height. OK and Cancel set the dialog result.
 */
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using ComfyAccounting.Classes;
using ComfyAccounting.Properties;

namespace ComfyAccounting
{
    /// <summary>
    /// The add and edit dialog of the views: one row per field, a label and its control, above OK
    /// and Cancel.
    /// </summary>
    public class ItemDialog : Form
    {
        #region Windows Form Designer generated code

        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel1;
        /// <summary>
        /// okButton is internal so Options can run its own save when it is clicked.
        /// </summary>
        internal Button okButton;
        private Button cancelButton;

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.Dock = DockStyle.Top;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(8);
            //
            // flowLayoutPanel1
            //
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.cancelButton);
            this.flowLayoutPanel1.Controls.Add(this.okButton);
            this.flowLayoutPanel1.Dock = DockStyle.Bottom;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new Padding(8);
            //
            // okButton
            //
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Name = "okButton";
            //
            // cancelButton
            //
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            //
            // ItemDialog
            //
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItemDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        protected ResourceManager RM = new ResourceManager(new LanguageSwitcher().getLanguagePath(Settings.Default.language), typeof(ItemDialog).Assembly);

        public ItemDialog(string title)
        {
            InitializeComponent();
            Text = title;
            okButton.Text = RM.GetString("ok");
            cancelButton.Text = RM.GetString("cancel");
        }

        protected override void OnLoad(System.EventArgs e)
        {
            // Sizing waits for OnLoad so every field added after the constructor is counted.
            Size table = tableLayoutPanel1.PreferredSize;
            ClientSize = new Size(table.Width, table.Height + flowLayoutPanel1.PreferredSize.Height);
            base.OnLoad(e);
        }

        /// <summary>
        /// Adds a row with the label and the control, and returns the control.
        /// </summary>
        public T addField<T>(string label, T control) where T : Control
        {
            Label text = new Label();
            text.AutoSize = true;
            text.Anchor = AnchorStyles.Left;
            text.Text = label;
            // Narrow controls are widened to 250 pixels; wider ones keep their width.
            if (control.Width < 250) control.Width = 250;
            tableLayoutPanel1.Controls.Add(text);
            tableLayoutPanel1.Controls.Add(control);
            return control;
        }
    }
}

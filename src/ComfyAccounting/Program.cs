using System;
using System.IO;
using System.Windows.Forms;
using ComfyAccounting.Classes;

namespace ComfyAccounting
{
    static class Program
    {
        /// <summary>
        /// Without a project file the start page comes first; closed without a project, the
        /// program ends. The main window is run again for as long as it ends with Retry.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (!File.Exists(ProjectManager.projectPath()))
            {
                StartPage startPage = new StartPage();
                if (startPage.ShowDialog() != DialogResult.OK) return;
            }

            MDIParent mdiParent;
            do
            {
                mdiParent = new MDIParent();
                Application.Run(mdiParent);
            }
            while (mdiParent.DialogResult == DialogResult.Retry);
        }
    }
}

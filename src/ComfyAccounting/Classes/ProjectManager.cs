using System;
using System.Collections.Specialized;
using System.Data.SQLite;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using ComfyAccounting.CategoryFiles;
using ComfyAccounting.Properties;

namespace ComfyAccounting.Classes
{
    /// <summary>
    /// Creates, opens and copies project files. Each command returns true when the program must
    /// restart on another project, and false when a dialog was cancelled.
    /// </summary>
    class ProjectManager
    {
        ResourceManager RM = new ResourceManager(new LanguageSwitcher().getLanguagePath(Settings.Default.language), typeof(ProjectManager).Assembly);

        /// <summary>
        /// The file of the current connection string, empty when there is no project yet.
        /// </summary>
        public static string projectPath()
        {
            return new SQLiteConnectionStringBuilder(Settings.Default.accountingDBConnectionString).DataSource ?? "";
        }

        private static string connectionString(string path)
        {
            SQLiteConnectionStringBuilder builder = new SQLiteConnectionStringBuilder();
            builder.DataSource = path;
            return builder.ConnectionString;
        }

        public bool createProject(Form owner)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Title = RM.GetString("createNewProject");
            dialog.Filter = RM.GetString("projectFile") + " (*.db)|*.db";
            dialog.FileName = RM.GetString("defaultFileName");
            if (dialog.ShowDialog(owner) != DialogResult.OK) return false;
            createProjectFile(dialog.FileName);
            return true;
        }

        /// <summary>
        /// Writes the schema, the config row (the file name is the project's name) and the default
        /// categories into a new file, and goes on in it.
        /// </summary>
        public void createProjectFile(string path)
        {
            string directory = AppDomain.CurrentDomain.BaseDirectory;
            if (File.Exists(path)) File.Delete(path);
            using (SQLiteConnection connection = new SQLiteConnection(connectionString(path)))
            {
                connection.Open();
                SQLiteCommand command = connection.CreateCommand();
                command.CommandText = File.ReadAllText(Path.Combine(directory, "accounting.sql"));
                command.ExecuteNonQuery();
                command.CommandText = "INSERT INTO config (varName, varValue) VALUES ('projectName', @name)";
                command.Parameters.AddWithValue("@name", Path.GetFileNameWithoutExtension(path));
                command.ExecuteNonQuery();
            }
            switchProject(path);

            accountingDataSet ds = new accountingDataSet();
            new AddCatToDb().addCat(ds.account, Path.Combine(directory, "CategoryFiles", "categories.txt"));
            new accountingDataSetTableAdapters.accountTableAdapter().Update(ds.account);
        }

        public bool openExistProject(Form owner, string projectName)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Title = RM.GetString("openExistProject");
            dialog.Filter = RM.GetString("projectFile") + " (*.db)|*.db|" + RM.GetString("allFiles") + " (*.*)|*.*";
            if (dialog.ShowDialog(owner) != DialogResult.OK) return false;
            switchProject(dialog.FileName);
            return true;
        }

        /// <summary>
        /// Save and Save As: copies the current file to a chosen name and goes on in the copy.
        /// </summary>
        public bool saveProject(Form owner)
        {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Title = RM.GetString("saveAs").Replace("&", "");
            dialog.Filter = RM.GetString("projectFile") + " (*.db)|*.db";
            if (dialog.ShowDialog(owner) != DialogResult.OK) return false;
            copyProject(dialog.FileName);
            return true;
        }

        public void copyProject(string path)
        {
            if (Path.GetFullPath(path) != Path.GetFullPath(projectPath()))
                File.Copy(projectPath(), path, true);
            switchProject(path);
        }

        /// <summary>
        /// Opens a recent project; when its file is gone, says so and drops it from the list.
        /// </summary>
        public bool openRecentProject(Form owner, string path, string projectName)
        {
            if (!File.Exists(path))
            {
                MessageBox.Show(owner, RM.GetString("existMsg") + "\n" + path, RM.GetString("errorDialogTitle"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                StringCollection recent = Settings.Default.ResentProjects;
                recent.Remove(path);
                Settings.Default.ResentProjects = recent;
                Settings.Default.Save();
                return false;
            }
            switchProject(path);
            return true;
        }

        /// <summary>
        /// Points the connection string at the file and puts it first in the recent projects.
        /// </summary>
        private void switchProject(string path)
        {
            Settings.Default.accountingDBConnectionString = connectionString(path);
            StringCollection recent = Settings.Default.ResentProjects;
            recent.Remove(path);
            recent.Insert(0, path);
            Settings.Default.ResentProjects = recent;
            Settings.Default.Save();
        }
    }
}

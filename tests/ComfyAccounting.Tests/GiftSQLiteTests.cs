/*
 * Runs the example program twice under mono as a child process inside a temporary folder and
 * checks what it prints. The first run, started from a subfolder, reports creating the database
 * beside the program; the second reports opening that same file. The test then reads sqlite_master
 * directly to check the schema it left.
 */
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace ComfyAccounting.Tests
{
    public class GiftSQLiteTests
    {
        /// <summary>
        /// Runs the example of the given folder from the working folder.
        /// </summary>
        private static string runExample(string folder, string workingFolder)
        {
            // The program path is quoted so that a temporary folder with spaces in it still
            // reaches mono as one argument.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "TwitterGIFT.Example.exe") + "\" bob");
            start.WorkingDirectory = workingFolder;
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            // MONO_IOMAP=all lets mono match file paths without regard to case or separator style.
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(start))
            {
                // Output is read to the end before waiting, so a full pipe cannot block the child
                // while the test waits for it to exit.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
                return output.Trim();
            }
        }

        [Fact]
        public void firstOpenCreatesTheTableAndSecondOpensIt()
        {
            string folder = Path.Combine(Path.GetTempPath(), "gift-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The program and its libraries are copied in so the database lands beside this copy,
            // not beside the test assembly.
            foreach (string file in new[] { "TwitterGIFT.Example.exe", "TwitterGIFT.dll", "System.Data.SQLite.dll", "System.Data.SQLite.dll.config" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(folder, file));
            string db = Path.Combine(folder, "bob.db");

            // The file beside the program is used, whichever folder it is started from.
            string elsewhere = Path.Combine(folder, "elsewhere");
            Directory.CreateDirectory(elsewhere);
            Assert.Equal("Created " + db, runExample(folder, elsewhere));
            Assert.Equal("Opened " + db, runExample(folder, folder));
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + db))
            {
                connection.Open();
                SQLiteCommand command = new SQLiteCommand("SELECT sql FROM sqlite_master", connection);
                // Only the first row of sqlite_master is read, which must be the one table the
                // program created.
                Assert.Equal("CREATE TABLE tablename (field1 integer primary key)", command.ExecuteScalar());
            }
        }
    }
}

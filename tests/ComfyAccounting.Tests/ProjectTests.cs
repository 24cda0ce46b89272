/*
 * Checks ProjectManager and the default category loader. A new project must store its name in
 * config and hold the Food and Salary categories with their children. Saving a copy makes it
 * current and first in the recent list, and a recent file that has gone is refused with one
 * message and dropped. The last test feeds a hand-built category file straight to AddCatToDb.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using ComfyAccounting.Classes;
using ComfyAccounting.Properties;
using ComfyAccounting.accountingDataSetTableAdapters;
using Xunit;

namespace ComfyAccounting.Tests
{
    public class ProjectTests
    {
        [Fact]
        public void createProjectWritesConfigAndDefaultCategories()
        {
            string path = TestProject.create();

            accountingDataSet ds = new accountingDataSet();
            new configTableAdapter().Fill(ds.config);
            new accountTableAdapter().Fill(ds.account);

            Assert.Equal(path, ProjectManager.projectPath());
            // The stored project name is the file name without its extension.
            Assert.Equal(Path.GetFileNameWithoutExtension(path), ds.config[0].varValue);
            DataRow food = ds.account.Select("accName = 'Food'")[0];
            // Children take the type one above their parent's: Food 7 gives 8, and Salary 9 gives
            // 10.
            Assert.Equal(7, food["accTypeId"]);
            DataRow[] foodChildren = food.GetChildRows(ds.Relations[0]);
            Assert.Contains(foodChildren, r => (string)r["accName"] == "Groceries");
            Assert.All(foodChildren, r => Assert.Equal(8, r["accTypeId"]));
            DataRow salary = ds.account.Select("accName = 'Salary'")[0];
            Assert.Equal(9, salary["accTypeId"]);
            Assert.All(salary.GetChildRows(ds.Relations[0]), r => Assert.Equal(10, r["accTypeId"]));
        }

        [Fact]
        public void savedCopyBecomesCurrentAndMissingRecentFileLeavesTheList()
        {
            string first = TestProject.create();
            // The semicolon and space in the name check that the path survives being stored and
            // reused.
            string copy = Path.Combine(Path.GetDirectoryName(first), "Smith; Jones.db");
            ProjectManager pm = new ProjectManager();

            pm.copyProject(copy);
            Assert.Equal(copy, ProjectManager.projectPath());
            Assert.Equal(copy, Settings.Default.ResentProjects[0]);
            Assert.Equal(first, Settings.Default.ResentProjects[1]);
            accountingDataSet ds = new accountingDataSet();
            new configTableAdapter().Fill(ds.config);
            // The copy keeps the original's stored project name.
            Assert.Equal("Home books", ds.config[0].varValue);

            Assert.True(pm.openRecentProject(null, first, null));
            Assert.Equal(first, ProjectManager.projectPath());
            Assert.Equal(first, Settings.Default.ResentProjects[0]);
            // Reopening moves the path to the front without leaving a duplicate.
            Assert.Equal(1, Settings.Default.ResentProjects.Cast<string>().Count(p => p == first));

            File.Delete(copy);
            bool opened = true;
            // Opening the deleted copy fails with one message, drops it from the recent list and
            // leaves the current project unchanged.
            int messages = TestProject.closingMessageBoxes(delegate { opened = pm.openRecentProject(null, copy, null); });
            Assert.False(opened);
            Assert.Equal(1, messages);
            Assert.DoesNotContain(copy, Settings.Default.ResentProjects.Cast<string>());
            Assert.Equal(first, ProjectManager.projectPath());
        }

        [Fact]
        public void addCatToDbTypesFollowTheFileLine()
        {
            string file = Path.GetTempFileName();
            // As the rows asserted below show, entries before index 169 get types 7 and 8, and
            // those from index 169 on get 9 and 10.
            string[] lines = new string[172];
            for (int i = 0; i < lines.Length; i++) lines[i] = "";
            // A child line with no parent before it becomes a top-level row (parent 0) but keeps
            // the child type 8.
            lines[0] = ":Orphan";
            lines[1] = "Food";
            // Only the leading colon and the spaces around it are stripped; the second colon stays
            // in the name.
            lines[2] = "  : Groceries: fresh";
            // The blank lines in between are skipped, so this child still attaches to Food, id 2.
            lines[168] = ":Snacks";
            lines[169] = "Salary";
            lines[170] = ":Wages";
            File.WriteAllLines(file, lines);
            accountingDataSet ds = new accountingDataSet();

            new CategoryFiles.AddCatToDb().addCat(ds.account, file);

            Assert.Equal(6, ds.account.Rows.Count);
            object[][] rows = ds.account.Rows.Cast<DataRow>().Select(r => new object[] { r["accId"], r["accName"], r["accParentId"], r["accTypeId"] }).ToArray();
            Assert.Equal(new object[] { 1L, "Orphan", 0L, 8 }, rows[0]);
            Assert.Equal(new object[] { 2L, "Food", 0L, 7 }, rows[1]);
            Assert.Equal(new object[] { 3L, "Groceries: fresh", 2L, 8 }, rows[2]);
            Assert.Equal(new object[] { 4L, "Snacks", 2L, 8 }, rows[3]);
            Assert.Equal(new object[] { 5L, "Salary", 0L, 9 }, rows[4]);
            Assert.Equal(new object[] { 6L, "Wages", 5L, 10 }, rows[5]);
        }
    }
}

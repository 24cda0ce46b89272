using System;
using System.Data;
using System.IO;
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

            Assert.Equal("Data Source=" + path, Settings.Default.accountingDBConnectionString);
            Assert.Equal(Path.GetFileNameWithoutExtension(path), ds.config[0].varValue);
            DataRow food = ds.account.Select("accName = 'Food'")[0];
            Assert.Equal(7, food["accTypeId"]);
            DataRow[] foodChildren = food.GetChildRows(ds.Relations[0]);
            Assert.Contains(foodChildren, r => (string)r["accName"] == "Groceries");
            Assert.All(foodChildren, r => Assert.Equal(8, r["accTypeId"]));
            DataRow salary = ds.account.Select("accName = 'Salary'")[0];
            Assert.Equal(9, salary["accTypeId"]);
            Assert.All(salary.GetChildRows(ds.Relations[0]), r => Assert.Equal(10, r["accTypeId"]));
        }
    }
}

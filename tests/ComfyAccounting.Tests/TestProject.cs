using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using ComfyAccounting.Classes;
using ComfyAccounting.Properties;
using Xunit;

// The tests share Settings.Default, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ComfyAccounting.Tests
{
    static class TestProject
    {
        /// <summary>
        /// A new project file with the default categories, made through ProjectManager as New
        /// project makes it, in a folder of its own; the settings, back at their defaults, point
        /// at it.
        /// </summary>
        public static string create()
        {
            foreach (SettingsProperty property in Settings.Default.Properties)
                Settings.Default[property.Name] = property.PropertyType == typeof(StringCollection) ? new StringCollection()
                    : TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString((string)property.DefaultValue);
            string folder = Path.Combine(Path.GetTempPath(), "comfy-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "Home books.db");
            new ProjectManager().createProjectFile(path);
            return path;
        }

        /// <summary>
        /// A new project with the bank "City Bank", its account "Current" (opening balance
        /// 1,250.50) and the cash account "Wallet" (-20), added through the Accounts view.
        /// </summary>
        public static void createWithAccounts()
        {
            create();
            Accounts accounts = new Accounts();
            accounts.saveAccount(null, "City Bank", 1, null, "", "", "");
            accounts.saveAccount(null, "Current", 2, accountId("City Bank"), "1,250.50", "", "");
            accounts.saveAccount(null, "Wallet", 4, null, "-20", "", "");
            accounts.Dispose();
        }

        public static long accountId(string name)
        {
            accountingDataSet ds = new accountingDataSet();
            new accountingDataSetTableAdapters.accountTableAdapter().Fill(ds.account);
            return (long)ds.account.Select("accName = '" + name + "'")[0]["accId"];
        }

        /// <summary>
        /// Runs action and closes each message box it shows, as a user who reads it would; returns
        /// how many were shown.
        /// </summary>
        public static int closingMessageBoxes(Action action)
        {
            int shown = 0;
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        shown++;
                        form.Close();
                        return;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }
    }
}

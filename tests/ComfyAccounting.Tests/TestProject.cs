using System;
using System.IO;
using ComfyAccounting.Classes;

namespace ComfyAccounting.Tests
{
    /// <summary>
    /// A new project file with the default categories, made through ProjectManager as New
    /// project makes it, in a folder of its own.
    /// </summary>
    static class TestProject
    {
        public static string create()
        {
            string folder = Path.Combine(Path.GetTempPath(), "comfy-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "Home books.db");
            new ProjectManager().createProjectFile(path);
            return path;
        }
    }
}

using System;
using System.IO;

namespace TwitterGIFT.Example
{
    /// <summary>
    /// Opens the database of the user named on the command line ("alice" without one) and says
    /// which file it is, and whether this run created it.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            string user = args.Length > 0 ? args[0] : "alice";
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, user + ".db");
            bool existed = File.Exists(file);
            new GiftSQLite(user);
            Console.WriteLine((existed ? "Opened " : "Created ") + file);
        }
    }
}

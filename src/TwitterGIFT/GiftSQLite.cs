/*
 * Opens or creates a SQLite database file named after a user in the application's startup folder,
 * and keeps one connection and one shared command for the object's lifetime. The constructor
 * checks whether the file exists before connecting, because opening the connection creates a
 * missing file, and creates the tables only for a new database. Statements with no results use the
 * shared command, while each query gets its own command, which is disposed after its reader is
 * closed.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Windows.Forms;


namespace TwitterGIFT
{
    public class GiftSQLite
    {
         SQLiteConnection Conn;
        SQLiteCommand Cmd;
        private String dbFilename = "";
        private String username = "";
        public GiftSQLite(String userName)
        {
            username = userName;
            dbFilename = userName + ".db";
            String dbFile = Application.StartupPath + "\\" + dbFilename;
            // When the startup path already ends in a backslash, no second separator is added.
            // This path is used only for the existence check, while ConnectDB builds its own path
            // with Path.Combine.
            if (Application.StartupPath.Substring(Application.StartupPath.Length - 1, 1) == "\\")
                dbFile = Application.StartupPath + dbFilename;
            Boolean fileExists = System.IO.File.Exists(dbFile);
            ConnectDB();
            Cmd = CreateCMD();
            // fileExists was captured before ConnectDB ran, so tables are created only when that
            // connection created the file.
            if (!fileExists)
            {
                CreateTables();
            }
        }

        /// <summary>
        /// The shared command is disposed before its connection is closed. At exit the connection
        /// may have been finalized first, and then it is closed already.
        /// </summary>
        ~GiftSQLite()
        {
            if (Cmd != null)
                Cmd.Dispose();
            try
            {
                Conn.Close();
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void ConnectDB()
        {
           Conn = new SQLiteConnection();
           // Synchronous=Off lets SQLite return from writes without waiting for them to reach the
           // disk.
           Conn.ConnectionString = "Data Source=" + System.IO.Path.Combine(Application.StartupPath, dbFilename) + ";New=True;Compress=True;Synchronous=Off";
            Conn.Open();
        }

        private SQLiteCommand CreateCMD()
        {
            return Conn.CreateCommand();

        }
        private void disposeCMD(SQLiteCommand cmd)
        {
            cmd.Dispose();

        }
        private void ExecuteNonQuerySQL(String SQL)
        {
            Cmd.CommandText = SQL;
            Cmd.ExecuteNonQuery();
        }
        private SQLiteDataReader ExecuteQuerySQL(String SQL,SQLiteCommand cmd)
        {
            cmd.CommandText = SQL;
            SQLiteDataReader reader = cmd.ExecuteReader();
            return reader;
        }
        private void CreateTables()
        {
            ExecuteNonQuerySQL("CREATE TABLE tablename (field1 integer primary key)");
        }
        private int getRowCount(String tablename)
        {
            SQLiteCommand cmd = CreateCMD();
            // Doubling embedded quotes keeps the name a single quoted identifier. For a table
            // named a"b the query reads SELECT count("id_a""b") FROM "a""b". count over a column
            // counts its non-null values, and the result stays 0 if no row is read.
            String quotedName = tablename.Replace("\"", "\"\"");
            int count = 0;
            try
            {
                SQLiteDataReader reader = ExecuteQuerySQL("SELECT count(\"id_" + quotedName + "\") FROM \"" + quotedName + "\"",cmd);
                if (reader.HasRows)
                {
                    reader.Read();
                     count = reader.GetInt32(0);
                 
                }
                reader.Close();
            }
            finally
            {
                cmd.Dispose();
            }
            return count;
        }

        private void processAllRows()
        {

            // Each query uses its own command, so an open reader never holds the shared Cmd used
            // by ExecuteNonQuerySQL.
            SQLiteCommand cmd = CreateCMD();
            try
            {
                SQLiteDataReader reader = ExecuteQuerySQL("SELECT * FROM tablename",cmd);
                if (reader.HasRows)
                    while (reader.Read())
                    {
                        int field1 = reader.GetInt32(0);
                    
                    }
                reader.Close();
            }
            finally
            {
                disposeCMD(cmd);
            }
        }


    }

}

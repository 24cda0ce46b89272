namespace ComfyAccounting.accountingDataSetTableAdapters {
    using System.Data;
    using System.Data.SQLite;
    using ComfyAccounting.Properties;

    /// <summary>
    /// Fill and Update of one table whose first column is its key. The connection comes from the
    /// settings on first use; every command takes its values as parameters named after the
    /// columns. The insert passes the key too, so a row whose key is NULL gets one from SQLite.
    /// </summary>
    public abstract class simpleTableAdapter : global::System.ComponentModel.Component {

        private SQLiteDataAdapter _adapter;

        private readonly string table;

        private readonly string[] columns;

        protected simpleTableAdapter(string table, params string[] columns) {
            this.table = table;
            this.columns = columns;
        }

        protected internal SQLiteDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        private void InitAdapter() {
            SQLiteConnection connection = new SQLiteConnection(Settings.Default.accountingDBConnectionString);
            string key = "[" + columns[0] + "] = @Original_" + columns[0];
            string sets = "";
            foreach (string column in columns) {
                sets += (sets == "" ? "" : ", ") + "[" + column + "] = @" + column;
            }
            this._adapter = new SQLiteDataAdapter("SELECT [" + string.Join("], [", columns) + "] FROM [" + table + "]", connection);
            this._adapter.InsertCommand = CreateCommand(connection, "INSERT INTO [" + table + "] ([" + string.Join("], [", columns) + "]) VALUES (@" + string.Join(", @", columns) + ")");
            this._adapter.UpdateCommand = CreateCommand(connection, "UPDATE [" + table + "] SET " + sets + " WHERE " + key);
            this._adapter.DeleteCommand = CreateCommand(connection, "DELETE FROM [" + table + "] WHERE " + key);
        }

        /// <summary>
        /// Binds each column to the row's current value, and the key's @Original_ parameter to
        /// its original value; SQLite reads only the parameters that the SQL names.
        /// </summary>
        private SQLiteCommand CreateCommand(SQLiteConnection connection, string sql) {
            SQLiteCommand command = new SQLiteCommand(sql, connection);
            foreach (string column in columns) {
                command.Parameters.Add(new SQLiteParameter("@" + column, DbType.Object, column));
            }
            command.Parameters.Add(new SQLiteParameter("@Original_" + columns[0], DbType.Object, columns[0], DataRowVersion.Original));
            return command;
        }

        public virtual int Fill(DataTable dataTable) {
            dataTable.Clear();
            return this.Adapter.Fill(dataTable);
        }

        public virtual int Update(DataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
    }

    public class accountTableAdapter : simpleTableAdapter {
        public accountTableAdapter()
            : base("account", "accId", "accName", "accOpenBalance", "accParentId", "accNumber", "accComment", "accTypeId") {
        }
    }

    public class configTableAdapter : simpleTableAdapter {
        public configTableAdapter()
            : base("config", "varName", "varValue") {
        }
    }

    public class contactsTableAdapter : simpleTableAdapter {
        public contactsTableAdapter()
            : base("contacts", "contactId", "contactName", "contactAddress", "contactPhone", "contactEmail") {
        }
    }
}

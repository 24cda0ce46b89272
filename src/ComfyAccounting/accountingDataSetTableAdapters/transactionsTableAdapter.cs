/*
 * Moves rows of the SQLite transactions table into and out of
 * accountingDataSet.transactionsDataTable, and also runs single-row insert, update and delete
 * statements directly from argument values. The data adapter, the connection and the one-element
 * array holding the SELECT command are each built lazily, the first time the Adapter, Connection
 * or CommandCollection getter is read. Fill and GetData read through the SELECT command. The
 * Update overloads that take a table, data set or rows let the data adapter pick insert, update or
 * delete by row state. Insert, Delete and the long Update overload set command parameters by
 * position and execute one statement. Update and delete match on every original column value, so a
 * row changed in the database since it was read is left alone.
 */
namespace ComfyAccounting.accountingDataSetTableAdapters {
    using System;
    using System.Data;
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Data.SQLite;
    using System.Data.Common;
    using ComfyAccounting.Properties;
    
    
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.ComponentModel.DataObjectAttribute(true)]
    [global::System.ComponentModel.DesignerAttribute("Microsoft.VSDesigner.DataSource.Design.TableAdapterDesigner, Microsoft.VSDesigner" +
        ", Version=8.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class transactionsTableAdapter : global::System.ComponentModel.Component {
        
        /// <summary>
        /// Built on the first read of Adapter by InitAdapter; holds the table mapping and the
        /// insert, update and delete commands, while its SelectCommand is assigned from
        /// CommandCollection on each fill.
        /// </summary>
        private SQLiteDataAdapter _adapter;
        
        /// <summary>
        /// Created by InitConnection from application settings unless a caller assigns Connection
        /// first; every command built in this class is bound to this same connection.
        /// </summary>
        private SQLiteConnection _connection;
        
        /// <summary>
        /// Stored only so the getter can return it; the setter is what attaches it to each command.
        /// </summary>
        private SQLiteTransaction _transaction;
        
        /// <summary>
        /// Holds one command at index 0, the SELECT over all ten columns, built by
        /// InitCommandCollection.
        /// </summary>
        private SQLiteCommand[] _commandCollection;
        
        /// <summary>
        /// Backing value for ClearBeforeFill, which only Fill reads.
        /// </summary>
        private bool _clearBeforeFill;
        
        /// <summary>
        /// Starts with ClearBeforeFill on, so Fill replaces the table's contents instead of adding
        /// to them unless the caller turns it off.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public transactionsTableAdapter() {
            this.ClearBeforeFill = true;
        }

        /// <summary>
        /// Every member that reaches the insert, update or delete command goes through this getter,
        /// so those commands exist once anything asks for them; since InitAdapter runs only while
        /// the field is null, the adapter is built once and then reused.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected internal SQLiteDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }
        
        /// <summary>
        /// Reading creates a connection from settings if none is set; writing rebinds every command
        /// to the new connection, building the commands first if they do not exist yet.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal SQLiteConnection Connection {
            get {
                if ((this._connection == null)) {
                    this.InitConnection();
                }
                return this._connection;
            }
            set {
                // Stored before Adapter is touched: if the adapter has not been built, reading
                // Adapter runs InitAdapter, which reads Connection and so picks up this new value
                // instead of creating one from settings.
                this._connection = value;
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // The SELECT command is rebound as well; reading CommandCollection here builds it
                // if needed, again from the value just stored.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((SQLiteCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }
        
        /// <summary>
        /// Assigning a transaction attaches it to the SELECT command and to the delete, insert and
        /// update commands; the connection on those commands is not changed here. Assigning null
        /// detaches it from all of them again.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal SQLiteTransaction Transaction {
            get {
                return this._transaction;
            }
            set {
                this._transaction = value;
                // Reading CommandCollection builds the SELECT command first if needed, so it also
                // receives the transaction.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    this.CommandCollection[i].Transaction = this._transaction;
                }
                // Reading Adapter builds the adapter if needed, so a transaction set before any
                // fill still reaches the delete, insert and update commands.
                if (((this.Adapter != null) 
                            && (this.Adapter.DeleteCommand != null))) {
                    this.Adapter.DeleteCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.InsertCommand != null))) {
                    this.Adapter.InsertCommand.Transaction = this._transaction;
                }
                if (((this.Adapter != null) 
                            && (this.Adapter.UpdateCommand != null))) {
                    this.Adapter.UpdateCommand.Transaction = this._transaction;
                }
            }
        }
        
        /// <summary>
        /// Index 0 is the only entry, and both Fill and GetData read it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected SQLiteCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }
        
        /// <summary>
        /// When true, Fill empties the target table before loading; GetData does not consult it
        /// because it always fills a new table.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }
        
        /// <summary>
        /// Builds the adapter once: a table mapping plus the delete, insert and update commands,
        /// each bound to Connection. The order in which parameters are added here is the order
        /// Delete, Insert and the long Update overload rely on when they set values by index, so
        /// adding, removing or reordering a parameter shifts every index used there.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitAdapter() {
            this._adapter = new SQLiteDataAdapter();
            DataTableMapping tableMapping = new DataTableMapping();
            // "Table" is the name the data adapter gives the first result set by default, so this
            // mapping routes the SELECT result into the data set table named transactions.
            tableMapping.SourceTable = "Table";
            tableMapping.DataSetTable = "transactions";
            // Each column keeps the same name on both sides; the mappings cover all ten columns
            // the SELECT returns.
            tableMapping.ColumnMappings.Add("transId", "transId");
            tableMapping.ColumnMappings.Add("transDate", "transDate");
            tableMapping.ColumnMappings.Add("transNumber", "transNumber");
            tableMapping.ColumnMappings.Add("transType", "transType");
            tableMapping.ColumnMappings.Add("transAmount", "transAmount");
            tableMapping.ColumnMappings.Add("transComment", "transComment");
            tableMapping.ColumnMappings.Add("payerId", "payerId");
            tableMapping.ColumnMappings.Add("accNumber", "accNumber");
            tableMapping.ColumnMappings.Add("recipientId", "recipientId");
            tableMapping.ColumnMappings.Add("catId", "catId");
            this._adapter.TableMappings.Add(tableMapping);
            // Optimistic delete: the WHERE clause compares the key and every original column
            // value, so a row is removed only if it still holds exactly what was read.
            this._adapter.DeleteCommand = new SQLiteCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            // Nullable columns use a pair of parameters. For accNumber: when the original was
            // NULL, @IsNull_accNumber is 1 and @Original_accNumber is NULL, so the first branch
            // matches a NULL column while comparing with NULL in the second matches nothing; when
            // the original was 42, the flag is 0, the first branch is false, and only accNumber =
            // 42 matches. transId, transDate, transType, transAmount and payerId are compared
            // plainly, with no null branch.
            this._adapter.DeleteCommand.CommandText = @"DELETE FROM [transactions] WHERE (([transId] = @Original_transId) AND ([transDate] = @Original_transDate) AND ((@IsNull_transNumber = 1 AND [transNumber] IS NULL) OR ([transNumber] = @Original_transNumber)) AND ([transType] = @Original_transType) AND ([transAmount] = @Original_transAmount) AND ((@IsNull_transComment = 1 AND [transComment] IS NULL) OR ([transComment] = @Original_transComment)) AND ([payerId] = @Original_payerId) AND ((@IsNull_accNumber = 1 AND [accNumber] IS NULL) OR ([accNumber] = @Original_accNumber)) AND ((@IsNull_recipientId = 1 AND [recipientId] IS NULL) OR ([recipientId] = @Original_recipientId)) AND ((@IsNull_catId = 1 AND [catId] IS NULL) OR ([catId] = @Original_catId)))";
            this._adapter.DeleteCommand.CommandType = System.Data.CommandType.Text;
            // Parameters read the Original row version, so when the adapter deletes a row it
            // matches the values loaded from the database, not later edits.
            this._adapter.DeleteCommand.Parameters.Add(new SQLiteParameter("@Original_transId", DbType.Int64, 0, ParameterDirection.Input, 0, 0, "transId", DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new SQLiteParameter("@Original_transDate", DbType.DateTime, 0, ParameterDirection.Input, 0, 0, "transDate", DataRowVersion.Original, false, null));
            // The true argument turns on source column null mapping: during adapter updates this
            // parameter receives 1 when the original transNumber is null and 0 otherwise, which
            // feeds the IS NULL branch of the WHERE clause.
            this._adapter.DeleteCommand.Parameters.Add(new SQLiteParameter("@IsNull_transNumber", DbType.Int32, 0, ParameterDirection.Input, 0, 0, "transNumber", DataRowVersion.Original, true, null));
            // transNumber is bound as a string, while transType, payerId and the id columns are
            // bound as 64-bit integers.
            this._adapter.DeleteCommand.Parameters.Add(new SQLiteParameter("@Original_transNumber", DbType.String, 0, ParameterDirection.Input, 0, 0, "transNumber", DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new SQLiteParameter("@Original_transType", DbType.Int64, 0, ParameterDirection.Input, 0, 0, "transType", DataRowVersion.Original, false, null));
            // transAmount is bound as a decimal and must equal the stored value exactly for the
            // WHERE clause to match.
            this._adapter.DeleteCommand.Parameters.Add(new SQLiteParameter("@Original_transAmount", DbType.Decimal, 0, ParameterDirection.Input, 0, 0, "transAmount", DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new SQLiteParameter("@IsNull_transComment", DbType.Int32, 0, ParameterDirection.Input, 0, 0, "transComment", DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new SQLiteParameter("@Original_transComment", DbType.String, 0, ParameterDirection.Input, 0, 0, "transComment", DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new SQLiteParameter("@Original_payerId", DbType.Int64, 0, ParameterDirection.Input, 0, 0, "payerId", DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new SQLiteParameter("@IsNull_accNumber", DbType.Int32, 0, ParameterDirection.Input, 0, 0, "accNumber", DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new SQLiteParameter("@Original_accNumber", DbType.Int64, 0, ParameterDirection.Input, 0, 0, "accNumber", DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new SQLiteParameter("@IsNull_recipientId", DbType.Int32, 0, ParameterDirection.Input, 0, 0, "recipientId", DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new SQLiteParameter("@Original_recipientId", DbType.Int64, 0, ParameterDirection.Input, 0, 0, "recipientId", DataRowVersion.Original, false, null));
            this._adapter.DeleteCommand.Parameters.Add(new SQLiteParameter("@IsNull_catId", DbType.Int32, 0, ParameterDirection.Input, 0, 0, "catId", DataRowVersion.Original, true, null));
            this._adapter.DeleteCommand.Parameters.Add(new SQLiteParameter("@Original_catId", DbType.Int64, 0, ParameterDirection.Input, 0, 0, "catId", DataRowVersion.Original, false, null));
            // The insert lists every column except transId, so no transId is sent and its value is
            // left to the database.
            this._adapter.InsertCommand = new SQLiteCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            // Placeholders are named, and their positions 0 to 8 follow this column list, which
            // Insert relies on.
            this._adapter.InsertCommand.CommandText = "INSERT INTO [transactions] ([transDate], [transNumber], [transType], [transAmount" +
                "], [transComment], [payerId], [accNumber], [recipientId], [catId]) VALUES (@trans" +
                "Date, @transNumber, @transType, @transAmount, @transComment, @payerId, @accNumbe" +
                "r, @recipientId, @catId)";
            this._adapter.InsertCommand.CommandType = System.Data.CommandType.Text;
            // Insert parameters and the SET part of the update read the Current row version, so
            // they write the edited values.
            this._adapter.InsertCommand.Parameters.Add(new SQLiteParameter("@transDate", DbType.DateTime, 0, ParameterDirection.Input, 0, 0, "transDate", System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new SQLiteParameter("@transNumber", DbType.String, 0, ParameterDirection.Input, 0, 0, "transNumber", System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new SQLiteParameter("@transType", DbType.Int64, 0, ParameterDirection.Input, 0, 0, "transType", System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new SQLiteParameter("@transAmount", DbType.Decimal, 0, ParameterDirection.Input, 0, 0, "transAmount", System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new SQLiteParameter("@transComment", DbType.String, 0, ParameterDirection.Input, 0, 0, "transComment", System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new SQLiteParameter("@payerId", DbType.Int64, 0, ParameterDirection.Input, 0, 0, "payerId", System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new SQLiteParameter("@accNumber", DbType.Int64, 0, ParameterDirection.Input, 0, 0, "accNumber", System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new SQLiteParameter("@recipientId", DbType.Int64, 0, ParameterDirection.Input, 0, 0, "recipientId", System.Data.DataRowVersion.Current, false, null));
            this._adapter.InsertCommand.Parameters.Add(new SQLiteParameter("@catId", DbType.Int64, 0, ParameterDirection.Input, 0, 0, "catId", System.Data.DataRowVersion.Current, false, null));
            // The update sets the nine non-key columns from current values and guards them with
            // the same original-value WHERE clause as the delete, so it affects no row if the
            // stored row changed since it was read.
            this._adapter.UpdateCommand = new SQLiteCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "UPDATE [transactions] SET [transDate] = @transDate, [transNumber] = @transNumber," +
                " [transType] = @transType, [transAmount] = @transAmount, [transComment] = @trans" +
                "Comment, [payerId] = @payerId, [accNumber] = @accNumber, [recipientId] = @recipi" +
                "entId, [catId] = @catId WHERE (([transId] = @Original_transId) AND ([transDate] " +
                "= @Original_transDate) AND ((@IsNull_transNumber = 1 AND [transNumber] IS NULL) O" +
                "R ([transNumber] = @Original_transNumber)) AND ([transType] = @Original_transTyp" +
                "e) AND ([transAmount] = @Original_transAmount) AND ((@IsNull_transComment = 1 AND" +
                " [transComment] IS NULL) OR ([transComment] = @Original_transComment)) AND ([pay" +
                "erId] = @Original_payerId) AND ((@IsNull_accNumber = 1 AND [accNumber] IS NULL) " +
                "OR ([accNumber] = @Original_accNumber)) AND ((@IsNull_recipientId = 1 AND [recip" +
                "ientId] IS NULL) OR ([recipientId] = @Original_recipientId)) AND ((@IsNull_catId " +
                "= 1 AND [catId] IS NULL) OR ([catId] = @Original_catId)))";
            this._adapter.UpdateCommand.CommandType = System.Data.CommandType.Text;
            // Positions 0 to 8 hold the new values, in the same order as the insert parameters.
            this._adapter.UpdateCommand.Parameters.Add(new SQLiteParameter("@transDate", DbType.DateTime, 0, ParameterDirection.Input, 0, 0, "transDate", System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new SQLiteParameter("@transNumber", DbType.String, 0, ParameterDirection.Input, 0, 0, "transNumber", System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new SQLiteParameter("@transType", DbType.Int64, 0, ParameterDirection.Input, 0, 0, "transType", System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new SQLiteParameter("@transAmount", DbType.Decimal, 0, ParameterDirection.Input, 0, 0, "transAmount", System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new SQLiteParameter("@transComment", DbType.String, 0, ParameterDirection.Input, 0, 0, "transComment", System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new SQLiteParameter("@payerId", DbType.Int64, 0, ParameterDirection.Input, 0, 0, "payerId", System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new SQLiteParameter("@accNumber", DbType.Int64, 0, ParameterDirection.Input, 0, 0, "accNumber", System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new SQLiteParameter("@recipientId", DbType.Int64, 0, ParameterDirection.Input, 0, 0, "recipientId", System.Data.DataRowVersion.Current, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new SQLiteParameter("@catId", DbType.Int64, 0, ParameterDirection.Input, 0, 0, "catId", System.Data.DataRowVersion.Current, false, null));
            // Positions 9 to 23 repeat the delete parameters in the same order, shifted by 9,
            // which the long Update overload follows when it sets values.
            this._adapter.UpdateCommand.Parameters.Add(new SQLiteParameter("@Original_transId", DbType.Int64, 0, ParameterDirection.Input, 0, 0, "transId", DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new SQLiteParameter("@Original_transDate", DbType.DateTime, 0, ParameterDirection.Input, 0, 0, "transDate", DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new SQLiteParameter("@IsNull_transNumber", DbType.Int32, 0, ParameterDirection.Input, 0, 0, "transNumber", DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new SQLiteParameter("@Original_transNumber", DbType.String, 0, ParameterDirection.Input, 0, 0, "transNumber", DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new SQLiteParameter("@Original_transType", DbType.Int64, 0, ParameterDirection.Input, 0, 0, "transType", DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new SQLiteParameter("@Original_transAmount", DbType.Decimal, 0, ParameterDirection.Input, 0, 0, "transAmount", DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new SQLiteParameter("@IsNull_transComment", DbType.Int32, 0, ParameterDirection.Input, 0, 0, "transComment", DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new SQLiteParameter("@Original_transComment", DbType.String, 0, ParameterDirection.Input, 0, 0, "transComment", DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new SQLiteParameter("@Original_payerId", DbType.Int64, 0, ParameterDirection.Input, 0, 0, "payerId", DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new SQLiteParameter("@IsNull_accNumber", DbType.Int32, 0, ParameterDirection.Input, 0, 0, "accNumber", DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new SQLiteParameter("@Original_accNumber", DbType.Int64, 0, ParameterDirection.Input, 0, 0, "accNumber", DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new SQLiteParameter("@IsNull_recipientId", DbType.Int32, 0, ParameterDirection.Input, 0, 0, "recipientId", DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new SQLiteParameter("@Original_recipientId", DbType.Int64, 0, ParameterDirection.Input, 0, 0, "recipientId", DataRowVersion.Original, false, null));
            this._adapter.UpdateCommand.Parameters.Add(new SQLiteParameter("@IsNull_catId", DbType.Int32, 0, ParameterDirection.Input, 0, 0, "catId", DataRowVersion.Original, true, null));
            this._adapter.UpdateCommand.Parameters.Add(new SQLiteParameter("@Original_catId", DbType.Int64, 0, ParameterDirection.Input, 0, 0, "catId", DataRowVersion.Original, false, null));
        }

        /// <summary>
        /// Only assigns the connection string from application settings; the connection is not
        /// opened here.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitConnection() {
            this._connection = new SQLiteConnection();
            // Opening happens later, either inside the data adapter during fills and batch updates
            // or in the single-command methods below.
            this._connection.ConnectionString = Settings.Default.accountingDBConnectionString;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitCommandCollection() {
            // Sized for exactly one command.
            this._commandCollection = new SQLiteCommand[1];
            this._commandCollection[0] = new SQLiteCommand();
            this._commandCollection[0].Connection = this.Connection;
            // No WHERE or ORDER BY, so every row of the table is read, in whatever order SQLite
            // returns them.
            this._commandCollection[0].CommandText = "SELECT [transId], [transDate], [transNumber], [transType], [transAmount], [transC" +
                "omment], [payerId], [accNumber], [recipientId], [catId] FROM [transaction" +
                "s]";
            this._commandCollection[0].CommandType = System.Data.CommandType.Text;
        }
        
        /// <summary>
        /// Loads every transaction row into the caller's table. The data adapter opens the
        /// connection if it is closed and closes it again afterwards, leaving an already open
        /// connection open.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Fill, true)]
        public virtual int Fill(accountingDataSet.transactionsDataTable dataTable) {
            // Assigned on each call because InitAdapter never sets the adapter's SelectCommand.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                // With ClearBeforeFill off, existing rows stay and fetched rows are merged in by
                // the adapter, which refreshes rows with a matching primary key instead of adding
                // duplicates.
                dataTable.Clear();
            }
            // The count is rows added or refreshed by this fill, not the table's total row count
            // afterwards.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        /// <summary>
        /// Runs the same query as Fill but into a new table, so ClearBeforeFill plays no part and
        /// the adapter's row count is discarded.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Select, true)]
        public virtual accountingDataSet.transactionsDataTable GetData() {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            accountingDataSet.transactionsDataTable dataTable = new accountingDataSet.transactionsDataTable();
            this.Adapter.Fill(dataTable);
            return dataTable;
        }
        
        /// <summary>
        /// Sends every pending change in the table: the adapter runs the insert command for added
        /// rows, the update command for modified rows and the delete command for deleted rows, and
        /// returns how many rows it saved. By default the data adapter raises a concurrency
        /// exception when an update or delete affects no row because the stored values no longer
        /// match the originals.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(accountingDataSet.transactionsDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }

        /// <summary>
        /// Works like the table overload, but finds the table inside the data set by the name
        /// transactions.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(accountingDataSet dataSet) {
            // The string names the data set table whose changes are sent.
            return this.Adapter.Update(dataSet, "transactions");
        }

        /// <summary>
        /// Wraps the single row in an array so only that row's pending change is sent.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow dataRow) {
            return this.Adapter.Update(new global::System.Data.DataRow[] {
                        dataRow});
        }

        /// <summary>
        /// Saves only the given rows; rows whose state is Unchanged are skipped by the adapter.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        public virtual int Update(global::System.Data.DataRow[] dataRows) {
            return this.Adapter.Update(dataRows);
        }

        /// <summary>
        /// Deletes one row without a DataTable by filling the delete parameters from the arguments
        /// and running the statement. The arguments must equal the stored values, since every
        /// column takes part in the match. Returns the affected row count; 0 means no row matched,
        /// and unlike the table-based Update no exception is raised for that.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Delete, true)]
        public virtual int Delete(long Original_transId, System.DateTime Original_transDate, string Original_transNumber, long Original_transType, decimal Original_transAmount, string Original_transComment, long Original_payerId, System.Nullable<long> Original_accNumber, System.Nullable<long> Original_recipientId, System.Nullable<long> Original_catId) {
            ((SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[0])).Value = ((long)(Original_transId));
            ((SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[1])).Value = ((System.DateTime)(Original_transDate));
            // A null string sets the flag parameter to 1 and the value to DBNull; otherwise the
            // flag is 0 and the value is the argument. For example, "A-7" gives flag 0 and value
            // "A-7", which matches the IS NULL pair in the WHERE clause.
            if ((Original_transNumber == null)) {
                ((SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[2])).Value = ((object)(1));
                ((SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[3])).Value = global::System.DBNull.Value;
            }
            else {
                ((SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[2])).Value = ((object)(0));
                ((SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[3])).Value = ((string)(Original_transNumber));
            }
            ((SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[4])).Value = ((long)(Original_transType));
            ((SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[5])).Value = ((decimal)(Original_transAmount));
            // Same flag scheme for transComment, at positions 6 and 7.
            if ((Original_transComment == null)) {
                ((SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[6])).Value = ((object)(1));
                ((SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            else {
                ((SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[6])).Value = ((object)(0));
                ((SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[7])).Value = ((string)(Original_transComment));
            }
            ((SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[8])).Value = ((long)(Original_payerId));
            // For Nullable<long> arguments the test is HasValue, the reverse of the null test on
            // strings, so the branches are swapped: flag 0 with the value, flag 1 with DBNull.
            if ((Original_accNumber.HasValue == true)) {
                ((SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[9])).Value = ((object)(0));
                ((SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[10])).Value = ((long)(Original_accNumber.Value));
            }
            else {
                ((SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[9])).Value = ((object)(1));
                ((SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[10])).Value = global::System.DBNull.Value;
            }
            // Same scheme for recipientId at positions 11 and 12.
            if ((Original_recipientId.HasValue == true)) {
                ((SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[11])).Value = ((object)(0));
                ((SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[12])).Value = ((long)(Original_recipientId.Value));
            }
            else {
                ((SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[11])).Value = ((object)(1));
                ((SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[12])).Value = global::System.DBNull.Value;
            }
            // Same scheme for catId at positions 13 and 14, the last of the fifteen delete
            // parameters.
            if ((Original_catId.HasValue == true)) {
                ((SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[13])).Value = ((object)(0));
                ((SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[14])).Value = ((long)(Original_catId.Value));
            }
            else {
                ((SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[13])).Value = ((object)(1));
                ((SQLiteParameter)(this.Adapter.DeleteCommand.Parameters[14])).Value = global::System.DBNull.Value;
            }
            // Remembers the state before opening so the finally block can restore it.
            ConnectionState previousConnectionState = this.Adapter.DeleteCommand.Connection.State;
            // The Open bit is tested with a mask because ConnectionState is a flags enumeration.
            if (((this.Adapter.DeleteCommand.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                // Opens only when not already open, so a connection the caller opened, for example
                // one carrying a transaction set through Transaction, is used as it stands.
                this.Adapter.DeleteCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.DeleteCommand.ExecuteNonQuery();
            }
            finally {
                // Closes only when the connection was Closed before the call, so a caller-opened
                // connection stays open, and one opened here is closed even if the command throws.
                if ((previousConnectionState == ConnectionState.Closed)) {
                    this.Adapter.DeleteCommand.Connection.Close();
                }
            }
            // Number of rows the DELETE removed, as reported by ExecuteNonQuery.
            return returnValue;
        }
        
        /// <summary>
        /// Inserts one row from the arguments and returns the affected row count. There are no flag
        /// parameters here, so positions 0 to 8 line up one to one with the arguments. The transId
        /// the database assigns is not returned.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(System.DateTime transDate, string transNumber, long transType, decimal transAmount, string transComment, long payerId, System.Nullable<long> accNumber, System.Nullable<long> recipientId, System.Nullable<long> catId) {
            ((SQLiteParameter)(this.Adapter.InsertCommand.Parameters[0])).Value = ((System.DateTime)(transDate));
            // DBNull.Value is the ADO.NET value for SQL NULL in a parameter, so a null transNumber
            // is stored as NULL.
            if ((transNumber == null)) {
                ((SQLiteParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = global::System.DBNull.Value;
            }
            else {
                ((SQLiteParameter)(this.Adapter.InsertCommand.Parameters[1])).Value = ((string)(transNumber));
            }
            ((SQLiteParameter)(this.Adapter.InsertCommand.Parameters[2])).Value = ((long)(transType));
            ((SQLiteParameter)(this.Adapter.InsertCommand.Parameters[3])).Value = ((decimal)(transAmount));
            if ((transComment == null)) {
                ((SQLiteParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = global::System.DBNull.Value;
            }
            else {
                ((SQLiteParameter)(this.Adapter.InsertCommand.Parameters[4])).Value = ((string)(transComment));
            }
            ((SQLiteParameter)(this.Adapter.InsertCommand.Parameters[5])).Value = ((long)(payerId));
            // An empty nullable value is stored as NULL; a present one is passed as its long
            // value.
            if ((accNumber.HasValue == true)) {
                ((SQLiteParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = ((long)(accNumber.Value));
            }
            else {
                ((SQLiteParameter)(this.Adapter.InsertCommand.Parameters[6])).Value = global::System.DBNull.Value;
            }
            if ((recipientId.HasValue == true)) {
                ((SQLiteParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = ((long)(recipientId.Value));
            }
            else {
                ((SQLiteParameter)(this.Adapter.InsertCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            if ((catId.HasValue == true)) {
                ((SQLiteParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = ((long)(catId.Value));
            }
            else {
                ((SQLiteParameter)(this.Adapter.InsertCommand.Parameters[8])).Value = global::System.DBNull.Value;
            }
            // Same open-and-restore pattern as Delete: open only if needed, close in finally only
            // if it started Closed.
            ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            int returnValue;
            try {
                // Returns the number of rows inserted, as reported by ExecuteNonQuery.
                returnValue = this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                // A connection the caller had already opened is left open.
                if ((previousConnectionState == ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
            return returnValue;
        }
        
        /// <summary>
        /// Updates one row from new and original values. The first nine arguments fill positions 0
        /// to 8 with new values; the ten Original arguments fill positions 9 to 23 with the same
        /// null-flag scheme as Delete, shifted by 9. The row is found by all of its original
        /// values, so a stale original changes nothing and returns 0. transId is only matched,
        /// never written.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(System.DateTime transDate, string transNumber, long transType, decimal transAmount, string transComment, long payerId, System.Nullable<long> accNumber, System.Nullable<long> recipientId, System.Nullable<long> catId, long Original_transId, System.DateTime Original_transDate, string Original_transNumber, long Original_transType, decimal Original_transAmount, string Original_transComment, long Original_payerId, System.Nullable<long> Original_accNumber, System.Nullable<long> Original_recipientId, System.Nullable<long> Original_catId) {
            ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[0])).Value = ((System.DateTime)(transDate));
            // New values need no flag: a null string or empty nullable simply becomes NULL in the
            // SET clause.
            if ((transNumber == null)) {
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[1])).Value = global::System.DBNull.Value;
            }
            else {
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[1])).Value = ((string)(transNumber));
            }
            ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[2])).Value = ((long)(transType));
            ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[3])).Value = ((decimal)(transAmount));
            if ((transComment == null)) {
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = global::System.DBNull.Value;
            }
            else {
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[4])).Value = ((string)(transComment));
            }
            ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[5])).Value = ((long)(payerId));
            if ((accNumber.HasValue == true)) {
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = ((long)(accNumber.Value));
            }
            else {
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[6])).Value = global::System.DBNull.Value;
            }
            if ((recipientId.HasValue == true)) {
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = ((long)(recipientId.Value));
            }
            else {
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[7])).Value = global::System.DBNull.Value;
            }
            if ((catId.HasValue == true)) {
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = ((long)(catId.Value));
            }
            else {
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[8])).Value = global::System.DBNull.Value;
            }
            ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[9])).Value = ((long)(Original_transId));
            ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[10])).Value = ((System.DateTime)(Original_transDate));
            // Original values switch to the flag pairs: null gives flag 1 and DBNull, anything
            // else gives flag 0 and the value.
            if ((Original_transNumber == null)) {
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = ((object)(1));
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = global::System.DBNull.Value;
            }
            else {
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[11])).Value = ((object)(0));
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[12])).Value = ((string)(Original_transNumber));
            }
            ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[13])).Value = ((long)(Original_transType));
            ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[14])).Value = ((decimal)(Original_transAmount));
            // Same flag pair for the original transComment, at positions 15 and 16.
            if ((Original_transComment == null)) {
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = ((object)(1));
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = global::System.DBNull.Value;
            }
            else {
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[15])).Value = ((object)(0));
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[16])).Value = ((string)(Original_transComment));
            }
            ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[17])).Value = ((long)(Original_payerId));
            // For Nullable<long> originals, HasValue selects flag 0 with the value, and an empty
            // value selects flag 1 with DBNull.
            if ((Original_accNumber.HasValue == true)) {
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = ((object)(0));
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[19])).Value = ((long)(Original_accNumber.Value));
            }
            else {
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[18])).Value = ((object)(1));
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[19])).Value = global::System.DBNull.Value;
            }
            // Same scheme for the original recipientId at positions 20 and 21.
            if ((Original_recipientId.HasValue == true)) {
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[20])).Value = ((object)(0));
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[21])).Value = ((long)(Original_recipientId.Value));
            }
            else {
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[20])).Value = ((object)(1));
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[21])).Value = global::System.DBNull.Value;
            }
            // Same scheme for the original catId at positions 22 and 23, the last update
            // parameters.
            if ((Original_catId.HasValue == true)) {
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[22])).Value = ((object)(0));
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[23])).Value = ((long)(Original_catId.Value));
            }
            else {
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[22])).Value = ((object)(1));
                ((SQLiteParameter)(this.Adapter.UpdateCommand.Parameters[23])).Value = global::System.DBNull.Value;
            }
            // Remembers the prior state so only a connection opened here is closed again.
            ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            try {
                // Returns the number of rows updated, which is 0 when the original values no
                // longer match.
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            // Unlike the table-based Update, a count of 0 is returned to the caller instead of
            // raising an exception.
            return returnValue;
        }
    }
}
#pragma warning restore 1591

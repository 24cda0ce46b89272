/*
 * Defines in code the four tables of a project, their columns, and the parent relation between
 * accounts; the table adapters fill these tables and write them back. Only config gets a typed row
 * class, so config rows can be read through varValue while the other tables hand out plain
 * DataRows.
 */
using System;
using System.Data;

namespace ComfyAccounting
{
    /// <summary>
    /// The tables of one project file, with the column types the table adapters bind. Relations[0]
    /// links an account to its parent through accParentId, without constraints, since main
    /// categories have parent 0.
    /// </summary>
    public class accountingDataSet : DataSet
    {
        private accountDataTable tableaccount = new accountDataTable();
        private configDataTable tableconfig = new configDataTable();
        private transactionsDataTable tabletransactions = new transactionsDataTable();
        private contactsDataTable tablecontacts = new contactsDataTable();

        public accountingDataSet()
        {
            DataSetName = "accountingDataSet";
            // Tables are added in this order, so the dataset's table indexes follow it.
            Tables.Add(tableaccount);
            Tables.Add(tableconfig);
            Tables.Add(tabletransactions);
            Tables.Add(tablecontacts);
            // Relations[0], which other code reaches by index, is this one, so it has to be the
            // first relation added.
            Relations.Add(new DataRelation("FK_account_account", tableaccount.Columns["accId"], tableaccount.Columns["accParentId"], false));
        }

        public accountDataTable account
        {
            get { return tableaccount; }
        }

        public configDataTable config
        {
            get { return tableconfig; }
        }

        public transactionsDataTable transactions
        {
            get { return tabletransactions; }
        }

        public contactsDataTable contacts
        {
            get { return tablecontacts; }
        }

        public class accountDataTable : DataTable
        {
            public accountDataTable() : base("account")
            {
                // Rows.Add takes values in this column order: id, name, opening balance, parent
                // id, number, comment, type.
                Columns.Add("accId", typeof(long));
                Columns.Add("accName", typeof(string));
                Columns.Add("accOpenBalance", typeof(decimal));
                Columns.Add("accParentId", typeof(long));
                Columns.Add("accNumber", typeof(string));
                Columns.Add("accComment", typeof(string));
                // The type is an int here while the transaction types are long, so code reading it
                // casts to int.
                Columns.Add("accTypeId", typeof(int));
            }
        }

        public class configDataTable : DataTable
        {
            public configDataTable() : base("config")
            {
                Columns.Add("varName", typeof(string));
                Columns.Add("varValue", typeof(string));
            }

            /// <summary>
            /// The cast works because GetRowType and NewRowFromBuilder below make every row of this
            /// table a configRow.
            /// </summary>
            public configRow this[int index]
            {
                get { return (configRow)Rows[index]; }
            }

            protected override Type GetRowType()
            {
                return typeof(configRow);
            }

            /// <summary>
            /// Used when a row is created or filled into this table, so each row is a configRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new configRow(builder);
            }
        }

        public class configRow : DataRow
        {
            internal configRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string varValue
            {
                // The value is cast straight to string, so a config row read this way needs a
                // non-null varValue.
                get { return (string)this["varValue"]; }
                set { this["varValue"] = value; }
            }
        }

        public class transactionsDataTable : DataTable
        {
            public transactionsDataTable() : base("transactions")
            {
                // The column order matches the argument order that the transactions adapter's
                // Insert, Update and Delete take.
                Columns.Add("transId", typeof(long));
                Columns.Add("transDate", typeof(DateTime));
                Columns.Add("transNumber", typeof(string));
                Columns.Add("transType", typeof(long));
                Columns.Add("transAmount", typeof(decimal));
                Columns.Add("transComment", typeof(string));
                Columns.Add("payerId", typeof(long));
                Columns.Add("accNumber", typeof(long));
                Columns.Add("recipientId", typeof(long));
                Columns.Add("catId", typeof(long));
            }
        }

        public class contactsDataTable : DataTable
        {
            public contactsDataTable() : base("contacts")
            {
                Columns.Add("contactId", typeof(long));
                Columns.Add("contactName", typeof(string));
                Columns.Add("contactAddress", typeof(string));
                Columns.Add("contactPhone", typeof(string));
                Columns.Add("contactEmail", typeof(string));
            }
        }
    }
}

/*
 * Exercises the generated transactions table adapter on a fresh project: insert one row, read it
 * back, then update and delete it. Update and delete only touch a row when every original value
 * passed in still matches the stored row. Each call returns how many rows it touched.
 */
using System;
using System.Data;
using ComfyAccounting.accountingDataSetTableAdapters;
using Xunit;

namespace ComfyAccounting.Tests
{
    public class TableAdapterTests
    {
        [Fact]
        public void transactionsAdapterInsertsUpdatesWithOriginalsAndDeletes()
        {
            TestProject.create();
            transactionsTableAdapter adapter = new transactionsTableAdapter();
            accountingDataSet ds = new accountingDataSet();
            DateTime date = new DateTime(2026, 12, 1);

            Assert.Equal(1, adapter.Insert(date, null, 1, 45.90m, "Groceries", 3, null, null, 7));
            Assert.Equal(1, adapter.Fill(ds.transactions));
            DataRow row = ds.transactions.Rows[0];
            Assert.Equal(date, row["transDate"]);
            Assert.Equal(45.90m, row["transAmount"]);
            // Null arguments are stored as database nulls and come back as DBNull.
            Assert.Equal(DBNull.Value, row["transNumber"]);
            Assert.Equal(DBNull.Value, row["recipientId"]);
            long id = (long)row["transId"];

            Assert.Equal(1, adapter.Update(date, "A-1", 1, 50m, null, 3, null, null, 7,
                id, date, null, 1, 45.90m, "Groceries", 3, null, null, 7));
            // The same originals are stale now, so nothing changes.
            Assert.Equal(0, adapter.Update(date, "A-2", 1, 60m, null, 3, null, null, 7,
                id, date, null, 1, 45.90m, "Groceries", 3, null, null, 7));
            // Delete matches on originals too, so the values from before the update find no row.
            Assert.Equal(0, adapter.Delete(id, date, null, 1, 45.90m, "Groceries", 3, null, null, 7));

            adapter.Fill(ds.transactions);
            Assert.Equal("A-1", ds.transactions.Rows[0]["transNumber"]);
            Assert.Equal(50m, ds.transactions.Rows[0]["transAmount"]);
            // Passing null for the comment in the update cleared it.
            Assert.Equal(DBNull.Value, ds.transactions.Rows[0]["transComment"]);

            // Only the current values, including the null comment, match and remove the row.
            Assert.Equal(1, adapter.Delete(id, date, "A-1", 1, 50m, null, 3, null, null, 7));
            Assert.Equal(0, adapter.Fill(ds.transactions));
        }
    }
}

/*
 * This test round-trips InvoiceHis and InvoiceReturn through an in-memory SQLite database. The
 * tables come from the shipped Sql/InvoiceTables.sql script. The helpers build SQL from the Table,
 * Key and Computed attributes and run it through Dapper. This shows that each property name
 * matches a column and that Id is generated by the table.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Dapper;
using Dapper.Contrib.Extensions;
using Microsoft.Data.Sqlite;
using peldavik.windows.dzfp.Contract.Models;
using Xunit;

namespace Contract.Tests
{
    public class StorageTests
    {
        // Stores a record the way the mapping attributes say: into the [Table] name, every property
        // but the [Key] and [Computed] ones, with values as parameters; returns the generated Id.
        private static long Insert<T>(SqliteConnection db, T record)
        {
            var table = typeof(T).GetCustomAttribute<TableAttribute>().Name;
            var columns = typeof(T).GetProperties()
                .Where(p => p.GetCustomAttribute<KeyAttribute>() == null && p.GetCustomAttribute<ComputedAttribute>() == null)
                .Select(p => p.Name).ToList();
            // The table and column names come from reflection and are written into the SQL text.
            // Each value goes in as an @Name parameter, which Dapper fills from the record
            // property of the same name.
            db.Execute($"INSERT INTO {table} ({string.Join(", ", columns)}) VALUES ({string.Join(", ", columns.Select(c => "@" + c))})", record);
            // last_insert_rowid reports the row just inserted on this connection. Read looks rows
            // up by Id, so this relies on Id being the table's generated key.
            return db.ExecuteScalar<long>("SELECT last_insert_rowid()");
        }

        /// <summary>
        /// SELECT * returns every column, and Dapper matches each column to the property of the
        /// same name.
        /// </summary>
        private static T Read<T>(SqliteConnection db, long id) =>
            db.QuerySingle<T>($"SELECT * FROM {typeof(T).GetCustomAttribute<TableAttribute>().Name} WHERE Id = @id", new { id });

        [Fact]
        public void RecordsComeBackFromTheShippedTables()
        {
            // An in-memory database exists only while this connection stays open, and the using
            // statement closes it at the end of the test.
            using var db = new SqliteConnection("Data Source=:memory:");
            db.Open();
            db.Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Sql", "InvoiceTables.sql")));

            var his = new InvoiceHis { Fpqqlsh = "Q1", Fpdm = "D", Fphm = "H", Kprq = "20240102030405", Fpjz = "J", Fplx = "4", Data = "{}", Status = "1", ErrorMsg = "E", Ts = "T" };
            Insert(db, his);
            // The same record is inserted twice, so the second row gets Id 2. InvoiceReturn then
            // starts at 1 in its own table.
            var hisId = Insert(db, his);
            var readHis = Read<InvoiceHis>(db, hisId);
            Assert.Equal(2, readHis.Id);
            Assert.Equal(new[] { "Q1", "D", "H", "20240102030405", "J", "4", "{}", "1", "E", "T" },
                new[] { readHis.Fpqqlsh, readHis.Fpdm, readHis.Fphm, readHis.Kprq, readHis.Fpjz, readHis.Fplx, readHis.Data, readHis.Status, readHis.ErrorMsg, readHis.Ts });
            // kprqDateTime is not read from a column; it is filled when Dapper assigns Kprq.
            Assert.Equal(new DateTime(2024, 1, 2, 3, 4, 5), readHis.kprqDateTime);

            var ret = new InvoiceReturn { Fpqqlsh = "Q2", MqMessage = "M", Status = "0", Ts = "T2" };
            var readRet = Read<InvoiceReturn>(db, Insert(db, ret));
            Assert.Equal(1, readRet.Id);
            Assert.Equal(new[] { "Q2", "M", "0", "T2" }, new[] { readRet.Fpqqlsh, readRet.MqMessage, readRet.Status, readRet.Ts });
        }
    }
}

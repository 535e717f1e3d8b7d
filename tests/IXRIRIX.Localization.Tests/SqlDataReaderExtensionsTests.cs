/*
 * Checks that ReadAs maps each reader column onto the same-named property of a new object per row.
 * A column without a matching property is ignored, and DBNull leaves the property at its default,
 * null for the string and 0 for the int.
 */
using System;
using System.Data;
using System.Linq;
using IXRIRIX.Localization.Extensions;
using Xunit;

namespace IXRIRIX.Localization.Tests
{
    public class SqlDataReaderExtensionsTests
    {
        public class Row
        {
            public string Name { get; set; }
            public int Count { get; set; }
        }

        [Fact]
        public void ReadAs_SetsEachColumnOnItsProperty()
        {
            var table = new DataTable();
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Count", typeof(int));
            table.Columns.Add("Extra", typeof(string));
            table.Rows.Add("first", 3, "ignored");
            table.Rows.Add(DBNull.Value, DBNull.Value, DBNull.Value);

            // CreateDataReader gives an IDataReader over the in-memory rows, so the mapping is
            // tested without any database.
            var rows = table.CreateDataReader().ReadAs<Row>().ToArray();

            Assert.Equal(2, rows.Length);
            Assert.Equal("first", rows[0].Name);
            Assert.Equal(3, rows[0].Count);
            Assert.Null(rows[1].Name);
            Assert.Equal(0, rows[1].Count);
        }
    }
}

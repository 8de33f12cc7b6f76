/*
 * Runs queries through the studio's query box against table files written beforehand. Each test
 * checks the messages shown, the result list's headers and rows, or the table file afterwards.
 * xUnit builds a new instance for each test, so the server field gives every test its own empty
 * folder. Tests of refused queries compare the file text before and after, to show that nothing
 * was written.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace XQL.Tests
{
    public class QueryTests : FormTest
    {
        readonly string server = UI.Server();

        XQLManagerStudio People()
        {
            // The second record's empty Name checks that an empty cell keeps its place in the
            // listed row.
            UI.Table(server, "T", new[] { "ID", "Name", "City" },
                new[] { "1", "Ann", "Oslo" }, new[] { "2", "", "Rome" }, new[] { "3", "Cid", "Oslo" });
            return UI.Connect(server);
        }

        [Fact]
        public void SelectListsEveryRecordUnderOneHeaderPerColumn()
        {
            XQLManagerStudio studio = People();

            // A successful select shows no message box.
            Assert.Empty(UI.Query(studio, "select * from T"));
            Assert.Equal(new[] { "ID,Name,City", "1,Ann,Oslo", "2,,Rome", "3,Cid,Oslo" }, UI.Grid(studio));
        }

        [Fact]
        public void SelectWhereListsTheMatchingRecordsWithAllTheirCells()
        {
            XQLManagerStudio studio = People();

            // The where value is unquoted, and each matching record is listed with all of its
            // cells.
            UI.Query(studio, "select * from T where City = Oslo");
            Assert.Equal(new[] { "ID,Name,City", "1,Ann,Oslo", "3,Cid,Oslo" }, UI.Grid(studio));
            UI.Query(studio, "select * from T where ID = 2");
            Assert.Equal(new[] { "ID,Name,City", "2,,Rome" }, UI.Grid(studio));
        }

        [Fact]
        public void QueriesThatFindNothingOrCannotRunSayWhy()
        {
            // A single record with empty values is the layout a newly created table has.
            UI.Table(server, "E", new[] { "ID", "Name" }, new[] { "", "" });
            XQLManagerStudio studio = UI.Connect(server);

            // An empty query shows nothing. An unknown verb and a column list other than * both
            // give Invalid Query.
            Assert.Empty(UI.Query(studio, ""));
            Assert.Equal(new[] { "Invalid Query" }, UI.Query(studio, "update E"));
            Assert.Equal(new[] { "Invalid Query" }, UI.Query(studio, "select ID from E"));
            Assert.Equal(new[] { "'X' table is not available" }, UI.Query(studio, "select * from X"));
            Assert.Equal(new[] { "No Records Found!" }, UI.Query(studio, "select * from E where Name = Bob"));
            Assert.Equal(new[] { "'Age' column is not available in the table 'E'" }, UI.Query(studio, "select * from E where Age = 3"));
        }

        [Fact]
        public void InsertFillsANewTableThenAppendsRecords()
        {
            // The empty first record is expected to be filled by the first insert rather than
            // kept; the later inserts append records in order.
            UI.Table(server, "T", new[] { "ID", "Name" }, new[] { "", "" });
            XQLManagerStudio studio = UI.Connect(server);

            // Values go inside brackets, separated by commas, in column order.
            UI.Query(studio, "insert values into T [1,Ann]");
            UI.Query(studio, "insert values into T [2,Bob]");
            UI.Query(studio, "insert values into T [3,Cid]");

            Assert.Equal(new[] { new[] { "ID=1", "Name=Ann" }, new[] { "ID=2", "Name=Bob" }, new[] { "ID=3", "Name=Cid" } },
                UI.Records(server, "T"));
        }

        [Fact]
        public void InsertRefusesAWrongNumberOfValues()
        {
            UI.Table(server, "T", new[] { "ID", "Name" }, new[] { "1", "Ann" }, new[] { "2", "Bob" });
            string before = File.ReadAllText(Path.Combine(server, "T.xml"));
            XQLManagerStudio studio = UI.Connect(server);

            // One value for two columns is refused, and the file text must stay the same.
            Assert.Equal(new[] { "Entered values in Column Parameter List is not matching with the actual number of columns!" },
                UI.Query(studio, "insert values into T [3]"));
            Assert.Equal(before, File.ReadAllText(Path.Combine(server, "T.xml")));
        }

        [Fact]
        public void DeleteRemovesTheMatchingRecordsInPlace()
        {
            XQLManagerStudio studio = People();

            // The records that remain keep their order and values.
            Assert.Equal(new[] { "Records Deleted Successfully!" }, UI.Query(studio, "delete from T where ID = 2"));
            Assert.Equal(new[] { new[] { "ID=1", "Name=Ann", "City=Oslo" }, new[] { "ID=3", "Name=Cid", "City=Oslo" } },
                UI.Records(server, "T"));
        }

        [Fact]
        public void DeleteOfEveryRecordKeepsTheColumnsEmptyForTheNextInsert()
        {
            UI.Table(server, "T", new[] { "ID", "Name" }, new[] { "1", "Ann" });
            XQLManagerStudio studio = UI.Connect(server);

            // Deleting the only record leaves one record with empty values, so the column names
            // survive for the next insert, which fills it.
            UI.Query(studio, "delete from T where Name = Ann");
            Assert.Equal(new[] { new[] { "ID=", "Name=" } }, UI.Records(server, "T"));
            UI.Query(studio, "insert values into T [2,Bob]");
            Assert.Equal(new[] { new[] { "ID=2", "Name=Bob" } }, UI.Records(server, "T"));
        }

        [Fact]
        public void DeleteRefusesAMissingColumnAndChangesNothing()
        {
            XQLManagerStudio studio = People();
            string before = File.ReadAllText(Path.Combine(server, "T.xml"));

            // The refusals are a missing column, no matching record, a query without from, and a
            // missing table.
            Assert.Equal(new[] { "'Age' column is not available in the table 'T'" }, UI.Query(studio, "delete from T where Age = 2"));
            Assert.Equal(new[] { "No Records Found!" }, UI.Query(studio, "delete from T where ID = 9"));
            Assert.Equal(new[] { "Invalid Query" }, UI.Query(studio, "delete T where ID = 2"));
            Assert.Equal(new[] { "'X' table is not available" }, UI.Query(studio, "delete from X where ID = 2"));
            Assert.Equal(before, File.ReadAllText(Path.Combine(server, "T.xml")));
        }
    }
}

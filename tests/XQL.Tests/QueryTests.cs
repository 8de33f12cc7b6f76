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

        [Fact]
        public void InsertFillsANewTableThenAppendsRecords()
        {
            UI.Table(server, "T", new[] { "ID", "Name" }, new[] { "", "" });
            XQLManagerStudio studio = UI.Connect(server);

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

            Assert.Equal(new[] { "Entered values in Column Parameter List is not matching with the actual number of columns!" },
                UI.Query(studio, "insert values into T [3]"));
            Assert.Equal(before, File.ReadAllText(Path.Combine(server, "T.xml")));
        }
    }
}

/*
 * Drives the start window and the studio as a user would, against a fresh temporary server folder
 * for each test, and checks the effects on the folder's XML table files, on the tree and on the
 * messages shown. Each test writes its tables with UI.Table, connects with UI.Connect, then clicks
 * controls or calls private handlers through UI.Handle. Modal dialogs are answered inside UI.Run,
 * and its onDialog callback fills in and clicks the dialog's controls. FormTest's Dispose closes
 * every form a test leaves open, so each test starts with no studio or start window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace XQL.Tests
{
    public class ManagerTests : FormTest
    {
        [Fact]
        public void ConnectOpensTheStudioOnTheServerAndItsTables()
        {
            string server = UI.Server();
            // The table file is Names.xml, and the tree is expected to list it as Names, without
            // the extension.
            UI.Table(server, "Names", new[] { "ID" }, new[] { "1" });

            XQLManagerStudio studio = UI.Connect(server);

            // Single() also checks that the tree has exactly one root; its text is the server
            // folder's own name, which connectBtn_Click passes to the studio.
            TreeNode root = UI.Find<TreeView>(studio, "treeView1").Nodes.Cast<TreeNode>().Single();
            Assert.Equal(new DirectoryInfo(server).Name, root.Text);
            Assert.Equal(new[] { "Names" }, root.Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void ConnectRefusesAnEmptyOrMissingServer()
        {
            // No studio opens, so UI.Connect returns null. UI.Run records the one message box that
            // the click shows before it returns.
            Assert.Equal(new[] { "Please enter server path" }, UI.Run(() => Assert.Null(UI.Connect(""))));
            // The folder just created has a random name, so appending x gives a path that was
            // never created, and the Directory.Exists check fails.
            string missing = UI.Server() + "x";
            Assert.Equal(new[] { "'" + missing + "' server is not available" }, UI.Run(() => Assert.Null(UI.Connect(missing))));
        }

        [Fact]
        public void DisconnectClosesTheStudioAndShowsTheStartWindowAgain()
        {
            XQLManagerStudio studio = UI.Connect(UI.Server());
            // The File menu is taken as the strip's first item, and Disconnect is looked up by
            // name among its drop-down items.
            var file = (ToolStripMenuItem)UI.Find<MenuStrip>(studio, "menuStrip1").Items[0];

            file.DropDownItems["disconnectToolStripMenuItem"].PerformClick();

            Assert.False(studio.Visible);
            // Closing the studio fires the FormClosed handler that connectBtn_Click attached,
            // which shows the start window again. Single() holds because each test opens only one
            // start window.
            Assert.True(Application.OpenForms.OfType<XQLAccessForm>().Single().Visible);
        }

        [Fact]
        public void CreateTableWritesTheColumnsAndRefusesAnEmptyColumnName()
        {
            string server = UI.Server();
            XQLManagerStudio studio = UI.Connect(server);
            // It stays -1 unless the empty name is reached, so a loop that stops early fails the
            // assertion.
            int rowsAfterEmpty = -1;
            // The dialog callback runs after the dialog is shown. Its own message boxes, the
            // empty-name refusal and the success notice, are answered by the same UI.Run timer and
            // recorded in order.
            var messages = UI.Run(() => UI.Handle(studio, "createTable_LinkClicked", null), dialog =>
            {
                UI.Find<TextBox>(dialog, "tblNameTxt").Text = "T";
                foreach (string column in new[] { "col1", "", "col2" })
                {
                    UI.Find<TextBox>(dialog, "clmNameTxt").Text = column;
                    UI.Find<Button>(dialog, "addColumn").PerformClick();
                    // The count is taken after the empty name and before col2 is added, so a
                    // refused name must not add a row.
                    if (column == "")
                        rowsAfterEmpty = UI.Find<DataGridView>(dialog, "dataGridView1").Rows.Count;
                }
                UI.Find<Button>(dialog, "sveBtn").PerformClick();
            });

            Assert.Equal(new[] { "Please enter valid column name", "Table Created Successfully!" }, messages);
            Assert.Equal(2, rowsAfterEmpty);
            // A new table holds a single record with empty values, one element per column, in the
            // order the columns were added.
            Assert.Equal(new[] { new[] { "col1=", "col2=" } }, UI.Records(server, "T"));
            // The root element is named Root followed by the table name, the same layout UI.Table
            // writes.
            Assert.Equal("RootT", System.Xml.Linq.XDocument.Load(Path.Combine(server, "T.xml")).Root.Name);
            // The new table appears under the server root without reconnecting.
            Assert.Equal("T", UI.Find<TreeView>(studio, "treeView1").Nodes[0].Nodes[0].Text);
        }

        [Fact]
        public void SaveTableRefusesTableAndColumnNamesThatAreNotXmlNames()
        {
            string server = UI.Server();
            XQLManagerStudio studio = UI.Connect(server);

            var messages = UI.Run(() => UI.Handle(studio, "createTable_LinkClicked", null), dialog =>
            {
                DataGridView grid = UI.Find<DataGridView>(dialog, "dataGridView1");
                Button save = UI.Find<Button>(dialog, "sveBtn");
                // Names that begin with a digit are not XML names. The table name is checked
                // first, and only with a valid table name are the columns checked.
                UI.Find<TextBox>(dialog, "tblNameTxt").Text = "9T";
                UI.Find<TextBox>(dialog, "clmNameTxt").Text = "2nd";
                UI.Find<Button>(dialog, "addColumn").PerformClick();
                save.PerformClick();
                UI.Find<TextBox>(dialog, "tblNameTxt").Text = "T";
                save.PerformClick();
                // The user clears the name cell.
                grid.CurrentCell = grid[0, 0];
                // BeginEdit and EndEdit commit the empty text through the cell's editing control,
                // as typing would.
                grid.BeginEdit(true);
                grid.EditingControl.Text = "";
                grid.EndEdit();
                save.PerformClick();
                // Closing the dialog ends its modal loop so that UI.Run returns; no save
                // succeeded, so no file may exist.
                dialog.Close();
            });

            Assert.Equal(new[] { "Please enter valid table name", "'2nd' is not a valid column name!", "'' is not a valid column name!" }, messages);
            Assert.Empty(Directory.GetFiles(server));
        }

        /// <summary>Edit Table on the studio's first table; returns the messages shown.</summary>
        static List<string> Edit(XQLManagerStudio studio, Action<Form> onDialog)
        {
            TreeView tree = UI.Find<TreeView>(studio, "treeView1");
            // Edit Table works on the selected tree node, so the first table under the root is
            // selected before the handler runs.
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            return UI.Run(() => UI.Handle(studio, "editTable_LinkClicked", null), onDialog);
        }

        [Fact]
        public void EditTableListsTheColumnsAndRenamesOneKeepingItsValue()
        {
            string server = UI.Server();
            UI.Table(server, "T", new[] { "ID", "Name" }, new[] { "1", "Ann" });
            XQLManagerStudio studio = UI.Connect(server);
            string[] listed = null;

            Edit(studio, dialog =>
            {
                DataGridView grid = UI.Find<DataGridView>(dialog, "dataGridView1");
                // The new-row line is skipped; column 0 of each row holds a column name.
                listed = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[0].Value).ToArray();
                // Row 1 is the Name column; after the rename its value Ann is kept under Title.
                grid[0, 1].Value = "Title";
                UI.Find<Button>(dialog, "updtTable").PerformClick();
            });

            Assert.Equal(new[] { "ID", "Name" }, listed);
            Assert.Equal(new[] { new[] { "ID=1", "Title=Ann" } }, UI.Records(server, "T"));
        }

        [Fact]
        public void UpdateTableChangesTheColumnsOfEveryRecord()
        {
            string server = UI.Server();
            UI.Table(server, "T", new[] { "ID", "Name" }, new[] { "1", "Ann" }, new[] { "2", "Bob" });
            XQLManagerStudio studio = UI.Connect(server);
            int listed = 0;

            Edit(studio, dialog =>
            {
                DataGridView grid = UI.Find<DataGridView>(dialog, "dataGridView1");
                // Subtracting the grid's new-row line leaves the number of columns, 2.
                listed = grid.Rows.Count - 1;
                grid[0, 1].Value = "Title";
                UI.Find<TextBox>(dialog, "clmNameTxt").Text = "City";
                // City is appended, and every existing record is expected to gain an empty City
                // element.
                UI.Find<Button>(dialog, "addColumn").PerformClick();
                UI.Find<Button>(dialog, "updtTable").PerformClick();
            });
            Assert.Equal(2, listed);
            Assert.Equal(new[] { new[] { "ID=1", "Title=Ann", "City=" }, new[] { "ID=2", "Title=Bob", "City=" } }, UI.Records(server, "T"));

            Edit(studio, dialog =>
            {
                // After the first edit, row 2 is City; removing it drops City from every record.
                UI.Find<DataGridView>(dialog, "dataGridView1").Rows.RemoveAt(2);
                UI.Find<Button>(dialog, "updtTable").PerformClick();
            });
            Assert.Equal(new[] { new[] { "ID=1", "Title=Ann" }, new[] { "ID=2", "Title=Bob" } }, UI.Records(server, "T"));
        }

        [Fact]
        public void UpdateTableRefusesAnInvalidOrTakenTableNameAndInvalidColumnNames()
        {
            string server = UI.Server();
            UI.Table(server, "T", new[] { "ID" }, new[] { "1" });
            UI.Table(server, "U", new[] { "City" }, new[] { "Oslo" });
            XQLManagerStudio studio = UI.Connect(server);
            // The tree's order is not assumed: edited is whichever table comes first, and other is
            // the remaining one.
            string edited = UI.Find<TreeView>(studio, "treeView1").Nodes[0].Nodes[0].Text, other = edited == "T" ? "U" : "T";
            // The other table's text is kept so the test can show that the refused rename did not
            // touch that file.
            string before = File.ReadAllText(Path.Combine(server, other + ".xml"));

            var messages = Edit(studio, dialog =>
            {
                TextBox name = UI.Find<TextBox>(dialog, "tblNameTxt");
                Button update = UI.Find<Button>(dialog, "updtTable");
                // The refusals come in turn: the name of the other table, an empty name, then the
                // table's own name restored with a column name that begins with a digit.
                name.Text = other;
                update.PerformClick();
                name.Text = "";
                update.PerformClick();
                name.Text = edited;
                UI.Find<DataGridView>(dialog, "dataGridView1")[0, 0].Value = "2nd";
                update.PerformClick();
                dialog.Close();
            });

            Assert.Equal(new[] { "'" + other + "' , already exists!", "Please enter valid table name", "'2nd' is not a valid column name!" }, messages);
            Assert.Equal(before, File.ReadAllText(Path.Combine(server, other + ".xml")));
            Assert.True(File.Exists(Path.Combine(server, edited + ".xml")));
        }

        [Fact]
        public void DeleteTableAnsweredYesRemovesTheFile()
        {
            string server = UI.Server();
            UI.Table(server, "T", new[] { "ID" }, new[] { "1" });
            XQLManagerStudio studio = UI.Connect(server);

            // The confirmation box is answered Yes by UI.Run; the deletion notice follows it.
            var messages = Edit(studio, dialog => UI.Find<Button>(dialog, "delTable").PerformClick());

            Assert.Equal(new[] { "Do you really want to delete T Table", "T is Deleted!" }, messages);
            Assert.False(File.Exists(Path.Combine(server, "T.xml")));
            Assert.Empty(UI.Find<TreeView>(studio, "treeView1").Nodes[0].Nodes);
        }

        [Fact]
        public void DoubleClickOnATablePutsItsSelectInTheQueryBox()
        {
            string server = UI.Server();
            UI.Table(server, "Names", new[] { "ID" }, new[] { "1" });
            XQLManagerStudio studio = UI.Connect(server);
            TreeView tree = UI.Find<TreeView>(studio, "treeView1");
            tree.ExpandAll();
            // Bounds is valid only for a node that is displayed, hence ExpandAll; the click lands
            // 2 pixels inside the node's top-left corner.
            var bounds = tree.Nodes[0].Nodes[0].Bounds;

            // The handler gets a left-button double click at a point inside the Names node.
            UI.Handle(studio, "treeView1_MouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, bounds.X + 2, bounds.Y + 2, 0));

            Assert.Equal("select * from Names", UI.Find<RichTextBox>(studio, "queryTxtBox").Text);
        }
    }
}

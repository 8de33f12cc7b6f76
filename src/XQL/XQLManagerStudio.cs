/*
 * Runs a small query language against a folder of XML files, one file per table, and shows a tree
 * of those tables. setPath stores the folder and server name in ServerPath and ServerName and
 * lists the tables; double-clicking a table fills in a select-all query. Execute Query looks only
 * at the first word to pick selectQuery, insertQuery or deleteQuery. Each of these re-splits the
 * raw text on single spaces and reads tokens at fixed positions. It then loads
 * "<ServerPath>\<Table>.xml" and reads the records at "Root<Table>/<Table>". Select fills
 * listView1; insert and delete save the file back. Create Table and Edit Table open XQLCreateTable
 * modally, then rebuild the tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace XQL
{
    public partial class XQLManagerStudio : Form
    {
        /// <summary>
        /// Display name of the server, set by setPath. It labels the tree's root node, and
        /// double-clicking a node with this text puts no query in the box.
        /// </summary>
        public string ServerName = "";
        /// <summary>
        /// Folder holding one XML file per table, set by setPath. Every query loads and saves
        /// "&lt;ServerPath&gt;\&lt;Table&gt;.xml" from it.
        /// </summary>
        public string ServerPath = ""; 

        /// <summary>
        /// Builds the controls only. The table tree and both paths stay empty until setPath runs,
        /// and setPath needs the tree this call creates.
        /// </summary>
        public XQLManagerStudio()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Picks a handler from the first non-empty space-separated word, lower-cased and matched
        /// by substring, so "SELECT" and "Select" both reach selectQuery. The handlers re-split the
        /// text themselves and check its full shape; this method only dispatches. Empty text does
        /// nothing.
        /// </summary>
        private void execQuery_Click(object sender, EventArgs e)
        {
            if (queryTxtBox.Text == "") { }
            else
            {
                string query = queryTxtBox.Text;
                string[] queryParts = query.Split(' ');
                
                // Splitting on single spaces gives empty parts for leading or doubled spaces.
                // Those parts are skipped, and the loop ends at the first non-empty part either
                // way.
                foreach(string part in queryParts)
                {
                    if(part=="" || part == " ")
                { part.Trim(); }
                else 
                {string q = part.ToLower(); 
                // A word containing more than one keyword runs each matching handler in turn:
                // select, then insert, then delete.
                if (q.Contains("select") || q.Contains("insert") || q.Contains("delete"))
                {
                    if (q.Contains("select"))
                        selectQuery();

                    if (q.Contains("insert"))
                        insertQuery();

                    if (q.Contains("delete"))
                        deleteQuery();
                    break;

                    
                }



                else
                {
                    // Any other first word is rejected at once, without looking at later words.
                    MessageBox.Show("Invalid Query");
                    break;
                }}
                }

            }
        }

        private void queryTxtBox_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Expects "insert values into Table [v1,v2,...]". Tokens 1 and 2 are the keywords,
        /// compared case-insensitively, token 3 is the table name, and token 4 holds the bracketed
        /// values with no spaces inside. Token 0 is not checked here, and tokens after 4 are
        /// ignored. A failed check breaks out of the loop and leaves valid false, so one "Invalid
        /// Query" message covers every such failure.
        /// </summary>
        public void insertQuery()
        {

            string insertQueryString = queryTxtBox.Text;
            string[] insertQueryParts;
            insertQueryParts = insertQueryString.Split(' ');

            string tableName = "";
            string[] tableColumns = null;
            bool valid = false;

            // A query with fewer than five tokens never reaches i == 4, so valid stays false.
            for (int i = 0; i < insertQueryParts.Length; i++)
            {

                if (i == 1)
                {
                    string ins = insertQueryParts[i].ToLower();
                    if (ins == "values")
                    { continue; }
                    else
                    { break; }
                }

                if (i == 2)
                {
                    string into = insertQueryParts[i].ToLower();
                    if (into == "into")
                    { continue; }
                    else
                    { break; }
                }

                if (i == 3)
                {
                    tableName = insertQueryParts[i];
                    if (tableName != "")
                    { continue; }
                    else
                    { break; }
                }

                if (i == 4)
                {
                    string valueslist = insertQueryParts[i];
                    if (valueslist.Contains('[') && valueslist.Contains(']'))
                    {

                        char[] valueChars = valueslist.ToCharArray();
                        // vCount is the index of the character before the last one, which is the
                        // last value's final character when the list ends in ']'. For "[a,b]"
                        // (length 5) it is 3, the 'b'. A comma at index 1 or at vCount therefore
                        // means an empty first or last value.
                        int vCount = valueChars.Length - 2;

                        if (valueChars[0] == '[')
                        {

                            if ((valueChars[1] == ',') || (valueChars[vCount] == ','))
                            { break; }
                            else
                            {
                                // Splitting on the comma and both brackets leaves an empty string
                                // at each end. "[a,b]" gives {"", "a", "b", ""}, so the values sit
                                // at indexes 1 through Length - 2 and their count is Length - 2.
                                tableColumns = valueslist.Split(',', '[', ']');

                                // valid ends true only if at least one value exists and none is
                                // empty. "[]" splits into three empty strings and fails at index
                                // 1.
                                for (int j = 1; j < tableColumns.Length - 1; j++)
                                {

                                    if (tableColumns[j] == "" || tableColumns[j].Contains(' '))
                                    {
                                        valid = false;
                                        break;
                                    }
                                    else
                                    {
                                        valid = true;
                                    }

                                }

                            }
                        }

                        else
                        { break; }

                    }
                    else
                    {
                        // Missing brackets show the message and return at once, so the message at
                        // the end is not shown a second time.
                        MessageBox.Show("Invalid Query");
                        return;
                    }
                }
            }

            if (!valid)
                MessageBox.Show("Invalid Query");

            if (valid)
            {
                // If the server folder is missing, nothing is shown and nothing is written.
                if (Directory.Exists(ServerPath))
                {
                    if (File.Exists(ServerPath + "\\" + tableName + ".xml"))
                    {
                        XmlDocument doc = new XmlDocument();
                        // This element is attached to the document only when a new record is
                        // appended below. Its name matches the record elements found at
                        // readLocation.
                        XmlElement table = doc.CreateElement(tableName);

                        bool allowedToInsert = false;

                        doc.Load(ServerPath + "\\" + tableName + ".xml");
                        // Records are the <Table> children of a <Root<Table>> document element,
                        // the layout that every query here reads.
                        string readLocation = "Root" + tableName + "/" + tableName;

                        XmlNodeList tableChildList = doc.SelectNodes(readLocation);

                        // dbCount is the number of columns: the child nodes of the first record.
                        int dbCount = 0;
                        // Only the first record is counted, so it alone defines the column count.
                        foreach (XmlNode tablenode in tableChildList)
                        {
                            foreach (XmlNode node in tablenode)
                            {
                                dbCount++;
                            }
                            break;
                        }

                        // Example: a table with ID and Name columns needs exactly two values.
                        // "[1,Ann]" splits into 4 parts, and 4 minus 2 gives 2, so it passes;
                        // "[1]" gives 1 and is refused.
                        if (dbCount == tableColumns.Length - 2)
                        {

                            foreach (XmlNode parentnode in tableChildList)
                            {

                                // count restarts at 1 for each record, the index of the first
                                // value in tableColumns.
                                int count = 1;

                                foreach (XmlNode node in parentnode)
                                {
                                    // Values go into empty column nodes in document order. The
                                    // first non-empty node ends filling for that element and
                                    // marks the table full.
                                    if (node.InnerText == "")
                                    {
                                        // Stops once every value has been placed, so any later
                                        // empty nodes in the same record stay empty.
                                        if (count < tableColumns.Length - 1)
                                        {

                                            XmlText text = doc.CreateTextNode(tableColumns[count]);
                                            node.AppendChild(text);
                                            count++;
                                        }
                                    }
                                    else
                                    {
                                        allowedToInsert = true;
                                        break;
                                    }
                                }
                            }

                            // A full table gets the values as a new record, its columns named as
                            // the first record's, in order.
                            if (allowedToInsert)
                            {
                                // Example: after "[1,Ann]" filled the empty record of table Names,
                                // "[2,Bob]" meets a non-empty ID, sets allowedToInsert, and
                                // appends <Names><ID>2</ID><Name>Bob</Name></Names>.
                                int count = 1;
                                foreach (XmlNode node in tableChildList[0])
                                {
                                    XmlElement child = doc.CreateElement(node.Name);
                                    child.AppendChild(doc.CreateTextNode(tableColumns[count]));
                                    table.AppendChild(child);
                                    count++;
                                }
                                doc.DocumentElement.AppendChild(table);
                            }
                            // The file is saved whenever the value count matched, whether the
                            // values filled empty nodes or became a new record.
                            doc.Save(ServerPath + "\\" + tableName + ".xml");
                        }

                        else
                        {
                            MessageBox.Show("Entered values in Column Parameter List is not matching with the actual number of columns!");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Table '" + tableName + "' does not exist!");
                    }
                }
                else
                {
                    //dir dont exist
                }
            }

        }


        /// <summary>
        /// Expected form: "delete from Table where Column = Value", split on single spaces and read
        /// at fixed positions. As in selectQuery, the value is compared with the cell text
        /// case-sensitively.
        /// </summary>
        public void deleteQuery()
        {
            // Exactly seven tokens are required, so a doubled or trailing space makes the query
            // invalid. The '=' must stand alone between spaces. Token 0 was already matched by
            // execQuery_Click.
            string[] queryParts = queryTxtBox.Text.Split(' ');
            if (queryParts.Length != 7 || queryParts[1].ToLower() != "from" || queryParts[2] == ""
                || queryParts[3].ToLower() != "where" || queryParts[4] == "" || queryParts[5] != "=" || queryParts[6] == "")
            {
                MessageBox.Show("Invalid Query");
                return;
            }

            string tableName = queryParts[2];
            string col = queryParts[4];
            string cond = queryParts[6];
            string chkTabExist = ServerPath + "\\" + tableName + ".xml";
            // A missing server folder also ends up here, since the file cannot exist without it.
            if (!File.Exists(chkTabExist))
            {
                MessageBox.Show("'" + tableName + "' table is not available");
                return;
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(chkTabExist);
            // record[col] below returns the record's first child element with that name, or null
            // if it has none.
            XmlNodeList table = doc.SelectNodes("Root" + tableName + "/" + tableName);

            // The column must be one of the first record's, as in selectQuery.
            if (table[0][col] == null)
            {
                MessageBox.Show("'" + col + "' column is not available in the table '" + tableName + "'");
                return;
            }

            // Matches are gathered first and removed afterwards, so the tree does not change while
            // the node list is still being enumerated.
            List<XmlNode> matches = new List<XmlNode>();
            foreach (XmlNode record in table)
            {
                // A record that lacks the column is skipped.
                if (record[col] != null && record[col].InnerText == cond)
                    matches.Add(record);
            }

            if (matches.Count == 0)
            {
                MessageBox.Show("No Records Found!");
                return;
            }

            // The table keeps its columns: when every record matches, the last one stays with its
            // values emptied, as in a newly created table, so that the next insert fills it.
            if (matches.Count == table.Count)
            {
                foreach (XmlNode node in matches[matches.Count - 1])
                    node.InnerText = "";
                // Example: three records, all with ID 1, and "where ID = 1" give three matches out
                // of three. The last record's values are blanked and it is dropped from matches,
                // so two records are removed and one empty record remains.
                matches.RemoveAt(matches.Count - 1);
            }

            foreach (XmlNode record in matches)
                record.ParentNode.RemoveChild(record);

            // The file is written only after at least one record was removed or emptied.
            doc.Save(chkTabExist);
            MessageBox.Show("Records Deleted Successfully!");
        }

        //select * from Names
        public void selectQuery()
        {
            // Accepts exactly "select * from Table" (four tokens) or "select * from Table where
            // Column = Value" (eight tokens). nextStep is set only when the table name or the
            // value is the last token. Any other length, including one with a trailing space, ends
            // in "Invalid Query".
            string queryToExec = queryTxtBox.Text;
            string[] queryParts = queryToExec.Split(' ');

            string tableName = "";
            string col = "";
            string cond = "";

            bool whereExist = false;
            bool nextStep = false;

            //for loop to divide query into parts(contains)
            for (int i = 0; i < queryParts.Length; i++)
            {

                // Token 0 is not checked here; execQuery_Click already matched it.
                if (i == 1)
                {
                    string first = queryParts[i].ToLower();
                    if (first == "*")
                    {
                        continue;
                    }
                    else
                    { break; }

                }

                if (i == 2)
                {
                    string from = queryParts[i].ToLower();
                    if (from == "from")
                    {
                        continue;
                    }
                    else
                    { break; }
                }

                if (i == 3)
                {
                    string tabName = queryParts[i];
                    if (tabName != "")
                    {
                        tableName = tabName;
                        // With four tokens the query ends here; otherwise the loop moves on to the
                        // where clause.
                        if (i == queryParts.Length - 1)
                        {
                            nextStep = true;
                            break;
                        }
                    }
                    else
                    { break; }
                }

                if (i == 4)
                {
                    string whe = queryParts[i].ToLower();
                    if (whe == "where")
                    {
                        whereExist = true;
                        continue;
                    }
                    else
                    { break; }
                }

                if (i == 5)
                {
                    string column = queryParts[i].ToLower();
                    if (column != "")
                    {
                        // The column name keeps its case, because it is later compared with
                        // element names case-sensitively.
                        col = queryParts[i].Trim();
                    }
                    else
                    { break; }
                }



                if (i == 6)
                {
                    string condition = queryParts[i].ToLower();
                    // whereExist is always true at this point, since any token 4 other than
                    // "where" has already ended the loop.
                    if (whereExist)
                    {
                        if (condition == "=")
                            continue;
                        else
                        { break; }
                    }
                    else
                    { break; }
                }

                if (i == 7)
                {
                    string values = queryParts[i].ToLower();
                    if (values != "")
                    {
                        cond = queryParts[i].Trim();
                        if (i == queryParts.Length - 1)
                        {
                            nextStep = true;
                            break;
                        }
                    }
                    else
                    { break; }
                }

            }
            //ends here

            if (nextStep)
            {
                // Both branches read the same file; the where branch then narrows the rows down to
                // the matches.
                string chkTabExist = ServerPath + "\\" + tableName + ".xml";
                if (whereExist)
                {
                    if (File.Exists(chkTabExist))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.Load(chkTabExist);

                        {
                            ListViewItem nameList = new ListViewItem("");
                            // columns is never displayed. It only holds the column names, one item
                            // each, which give the header text and mark where each row starts.
                            ListView columns = new ListView();
                            ListViewItem data = new ListViewItem("");

                            string DataLocation = "Root" + tableName + "/" + tableName;
                            bool columnExist = false;
                            XmlNodeList table = doc.SelectNodes(DataLocation);

                            // primaryIndex is the column's 1-based place in the first record,
                            // which is why lookups use SubItems[primaryIndex - 1]. SubItems[0] is
                            // the item's own text.
                            int primaryIndex = 0;
                            int index = 0;
                            // Only the first record is searched: the inner loop stops at the
                            // match, and the outer break ends after one record. A column missing
                            // from the first record is therefore reported as missing.
                            foreach (XmlNode node1 in table)
                            {

                                foreach (XmlNode node in node1)
                                {
                                    index++;
                                    if (node.Name == col)
                                    {
                                        primaryIndex = index;
                                        columnExist = true;
                                        break;
                                    }
                                }
                                break;
                            }

                            if (columnExist)
                            {
                                // The column names come from the children of the first record,
                                // in document order. The first name marks where each row starts.
                                foreach (XmlNode node1 in table)
                                {

                                    foreach (XmlNode node in node1)
                                    {
                                        nameList = new ListViewItem(node.Name);
                                        columns.Items.Add(nameList);

                                    }
                                    break;
                                }

                                // Clear also removes the existing column headers, so they are
                                // rebuilt after the rows.
                                this.listView1.Clear();
                                this.listView1.View = View.Details;
                                // cLength, the number of columns, sets how many cells each
                                // matching row copies.
                                int cLength = columns.Items.Count;

                                nameList = new ListViewItem("");
                                
                                //Adding listview
                                foreach (XmlNode node1 in table)
                                {
                                    foreach (XmlNode node in node1)
                                    {
                                        // A node named like the first column starts a new row; the
                                        // others are appended as subitems. Empty values are kept,
                                        // so each row has one cell per column node.
                                        if (node.Name == columns.Items[0].Text)
                                        {
                                            nameList = new ListViewItem(node.InnerText);
                                        }
                                        else
                                        {
                                            nameList.SubItems.Add(node.InnerText);
                                        }
                                    }
                                    listView1.Items.Add(nameList);
                                }

                                ListView lList = new ListView();

                                ListView rList = new ListView();
                                ListViewItem raList = new ListViewItem("");

                                int countForList = 0;
                                bool searchProceed = true;

                                for (int i = 0; i < listView1.Items.Count;i++ )
                                {
                                    // Example: with columns ID and Name, "where Name = Bob" gives
                                    // primaryIndex 2, so SubItems[1], the Name cell, is compared.
                                    // Positions of rows whose text equals Bob are stored in rList
                                    // in ascending order.
                                    if (listView1.Items[i].SubItems[primaryIndex - 1].Text == cond)
                                    {
                                        raList = new ListViewItem(i.ToString());
                                        rList.Items.Add(raList);
                                    }
                                }
                                
                                if (rList.Items.Count != 0)
                                    searchProceed = false;
                                else
                                    searchProceed = true;
                                
                                countForList = 0;

                                foreach(ListViewItem i in listView1.Items)
                                {
                                    // Every row is cloned into lList so that listView1 can be
                                    // emptied and refilled with only the matches.
                                    lList.Items.Add((ListViewItem)i.Clone());
                                }

                                listView1.Items.Clear();

                                if (searchProceed)
                                {
                                    MessageBox.Show("No Records Found!");
                                    listView1.Items.Clear();
                                }
                                else
                                {

                                    // count ends as the number of matching rows.
                                    int count = 0;
                                    foreach (ListViewItem raI in rList.Items)
                                    {
                                        count++;
                                    }

                                    //select * from Names where ID = 2
                                    for (int i = 0; i < lList.Items.Count; i++)
                                    {
                                        // countForList walks rList in step with i. Because
                                        // positions were stored in ascending order, each row's
                                        // position is compared only with the next unused match,
                                        // and the check against count stops the walk once all
                                        // matches are copied.
                                        if (count >= countForList + 1)
                                        {
                                            if (i.ToString() == rList.Items[countForList].Text)
                                            {
                                                data = new ListViewItem(lList.Items[i].Text);

                                                // j starts at 1 because SubItems[0] is the item's
                                                // own text, which the new row already took.
                                                for (int j = 1; j < cLength; j++)
                                                {
                                                    data.SubItems.Add(lList.Items[i].SubItems[j].Text);
                                                }
                                                listView1.Items.Add(data);
                                                countForList++;
                                            }
                                        }
                                    }

                                    // Headers are added only when some row matched; with no match
                                    // the list is left with no rows and no headers.
                                    for (int j = 0; j < columns.Items.Count; j++)
                                    {
                                        ColumnHeader my_header = new ColumnHeader(); //Create a new header for each column
                                        my_header.Text = "";
                                        my_header.Text = columns.Items[j].Text; //Make the current column name the Header text
                                        this.listView1.Columns.Add(my_header); //Add this header to the ListView Control.
                                    }

                                    for (int l = 0; l < this.listView1.Columns.Count; l++)
                                    {
                                        //Sets the width of the column equal to the data displayed in the list.
                                        listView1.Columns[l].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                                        //Checks sets the width of the column equal to the column heading if the column heading is longer than the data.
                                        listView1.Columns[l].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                                    }
                                }
                            }
                            else
                                MessageBox.Show("'" + col + "' column is not available in the table '" + tableName + "'");
                        }

                    }
                    else
                        MessageBox.Show("'" + tableName + "' table is not available");
                }
                else
                {
                    // Without a where clause every record is shown, under headers taken from the
                    // first record.
                    if (File.Exists(chkTabExist))
                    {

                        XmlDocument doc = new XmlDocument();
                        doc.Load(chkTabExist);

                        {
                            ListViewItem nameList = new ListViewItem("");
                            ListView columns = new ListView();

                            string DataLocation = "Root" + tableName + "/" + tableName;

                            XmlNodeList table = doc.SelectNodes(DataLocation);

                            // The column names are those of the first record.
                            foreach (XmlNode node1 in table)
                            {

                                foreach (XmlNode node in node1)
                                {
                                    nameList = new ListViewItem(node.Name);
                                    columns.Items.Add(nameList);

                                }
                                break;
                            }


                            // As in the filtered branch, empty values are kept, so each row has
                            // one cell per column node.
                            this.listView1.Clear();
                            this.listView1.View = View.Details;

                            foreach (XmlNode node1 in table)
                            {
                                foreach (XmlNode node in node1)
                                {
                                    if (node.Name == columns.Items[0].Text)
                                    {
                                        nameList = new ListViewItem(node.InnerText);
                                    }
                                    else
                                        nameList.SubItems.Add(node.InnerText);

                                }
                                listView1.Items.Add(nameList);
                            }

                            for (int j = 0; j < columns.Items.Count; j++)
                            {
                                ColumnHeader my_header = new ColumnHeader(); //Create a new header for each column
                                my_header.Text = "";
                                my_header.Text = columns.Items[j].Text; //Make the current column name the Header text
                                this.listView1.Columns.Add(my_header); //Add this header to the ListView Control.
                            }

                            for (int l = 0; l < this.listView1.Columns.Count; l++)
                            {
                                //Sets the width of the column equal to the data displayed in the list.
                                listView1.Columns[l].AutoResize(ColumnHeaderAutoResizeStyle.ColumnContent);
                                //Checks sets the width of the column equal to the column heading if the column heading is longer than the data.
                                listView1.Columns[l].AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                            }
                        }
                    }
                    else
                        MessageBox.Show("'" + tableName + "' table is not available");

                }
            }
            else
            {
                // Reached for any query that failed the token checks, including one that stops
                // before its last expected token.
                MessageBox.Show("Invalid Query");
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// Stores the server folder and name, then adds a root node for the server and one child
        /// node per .xml file. Nodes are added, not replaced, so callers clear the tree first; that
        /// keeps Nodes[0] the server node just added.
        /// </summary>
        public void setPath(string DirPath, string DirName)
        {
           
            ServerPath = DirPath;
            ServerName = DirName;
            // Image 0 marks the server node and image 1 each table node.
            ImageList il = new ImageList();
            il.Images.Add(Properties.Resources.dbb);
            il.Images.Add(Properties.Resources.table);
            treeView1.ImageList = il;
            var serverInfo = new TreeNode(DirName);
            serverInfo.ImageIndex = 0;

            serverInfo.SelectedImageIndex = 0;
            treeView1.Nodes.Add(serverInfo);
            var directoryInfo = new DirectoryInfo(DirPath);
            // Only files directly in the folder are listed; GetFiles with just a pattern does not
            // search subfolders.
            var files = directoryInfo.GetFiles("*.xml");

            for (var fileIndex = 0; fileIndex < files.Length; fileIndex++)
            {
                var node = new TreeNode();

                // The node text is the file name up to the first ".xml", in any case, as GetFiles
                // matches it on Windows. This is the same name the queries use to build
                // "<ServerPath>\<name>.xml".
                node.Text = files[fileIndex].Name.Substring(0, files[fileIndex].Name.IndexOf(".xml", StringComparison.OrdinalIgnoreCase));
                node.ImageIndex = 1;

                node.SelectedImageIndex = 1;
                treeView1.Nodes[0].Nodes.Add(node);

            }
        }

        private void fileToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the table dialog modally. When it closes, the tree is rebuilt so that a newly
        /// created file shows up.
        /// </summary>
        private void createTable_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // true opens the dialog in create mode. false, in editTable_LinkClicked, opens it in
            // edit mode.
            XQLCreateTable obj = new XQLCreateTable();
            bool isCreateButton = true;
            obj.LoadServerInfo(ServerName, ServerPath,isCreateButton);
            obj.ShowDialog();
            // Runs only after the dialog closes. Clearing first lets setPath add the server node
            // at Nodes[0].
            treeView1.Nodes.Clear();
            setPath(ServerPath, ServerName);

        }

        private void XQLManager_Load(object sender, EventArgs e)
        {

        }



        private void treeView1_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void execQuery_Click_1(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void queryTxtBox_TextChanged_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Needs a selected tree node, whose text is passed to EditLoadInfo as the table name. The
        /// server node is not excluded here. The dialog opens only if EditLoadInfo returns true,
        /// but the tree is rebuilt either way.
        /// </summary>
        private void editTable_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (treeView1.SelectedNode != null)
            {
                string selectedName = treeView1.SelectedNode.Text;
                XQLCreateTable cT = new XQLCreateTable();

                bool isCreateButton = false;
                cT.LoadServerInfo(ServerName, ServerPath,isCreateButton);
                var isLoadInfo = cT.EditLoadInfo(selectedName);

                if (isLoadInfo)
                    cT.ShowDialog();

                treeView1.Nodes.Clear();
                setPath(ServerPath, ServerName);
                
                
            }
            else
                MessageBox.Show("Please select a table!");
        }

        /// <summary>
        /// A left double-click on a table node puts a select-all query for it in the box without
        /// running it. A click on empty space, on the server node, or on any node whose text equals
        /// ServerName does nothing.
        /// </summary>
        private void treeView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                TreeNode newSelected = this.treeView1.GetNodeAt(e.X, e.Y);
                if (newSelected == null)
                    return;
                string txt = newSelected.Text;

                if (txt == ServerName)
                    return;
                queryTxtBox.Text = "select * from " + txt;
            }


        }

        /// <summary>
        /// Ends the whole application, not just this form. The Exit menu item uses this handler
        /// too.
        /// </summary>
        private void exitBtn_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // File > Connect and Disconnect close the studio; XQLAccessForm then shows again.
            this.Close();
        }


    }
}

/*
 * Defines, edits or deletes a table stored as an XML file named after the table in the folder held
 * in CTServerPath, where a Root-prefixed element wraps one element per record and each record
 * holds one child element per column. The grid lists column names, one per row, and is the only
 * schema source that the save and update handlers read. A caller first runs LoadServerInfo to
 * choose create or edit mode and set the folder, and in edit mode then runs EditLoadInfo, which
 * fills the grid from the file and records the table's current name in CTTableName. The Create
 * flag and CTTableName tie the handlers together, because saving, updating and deleting all build
 * file paths from them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace XQL
{
    public partial class XQLCreateTable : Form
    {
        /// <summary>
        /// True in create mode and false in edit mode; sveBtn_Click reads it to decide whether to
        /// delete the old file first and which success message to show.
        /// </summary>
        public bool Create = true;

        public XQLCreateTable()
        {
            InitializeComponent();
        }

        private void addColumn_Click(object sender, EventArgs e)
        {
            // Only empty names and names with spaces are rejected here; other invalid XML names
            // and duplicates are caught when the table is saved or updated.
            if (clmNameTxt.Text == "")
            {
                MessageBox.Show("Please enter valid column name");
                return;
            }

            if (clmNameTxt.Text.Contains(' '))
            {
                MessageBox.Show("Please enter valid column name");
                return;
            }

            //datagrid add rows
            if (dataGridView1.Rows.Count == 0)
            {
                dataGridView1.ColumnCount = 1;
                dataGridView1.Columns[0].Name = "Column Name";

                string[] row = new string[] { clmNameTxt.Text };
                dataGridView1.Rows.Add(row);
            }
            else
            {
                string[] row = new string[] { clmNameTxt.Text };
                dataGridView1.Rows.Add(row);
            }
        }

        private void delColumn_Click(object sender, EventArgs e)
        {
            //datagrid delete rows
            if (dataGridView1.SelectedCells.Count > 0)
            {
                // The grid's trailing new-row placeholder has a null cell, so this check keeps it
                // from being removed.
                if (dataGridView1.CurrentRow.Cells[0].Value != null)
                    dataGridView1.Rows.Remove(dataGridView1.CurrentRow);
            }
        }

        private void sveBtn_Click(object sender, EventArgs e)
        {
            if (tblNameTxt.Text == "")
            {
                MessageBox.Show("Please enter table name");
                return;
            }

            string tableName = tblNameTxt.Text;
            if (tableName.Contains(' ') || !XmlReader.IsName(tableName))
            {
                MessageBox.Show("Please enter valid table name");
                return;
            }

            // Rows.Count includes the grid's empty new-row placeholder, so a count of 1 means no
            // column names have been entered and the loop below stops one row short.
            if (dataGridView1.Rows.Count <= 1)
            {
                MessageBox.Show("Table must have minium of one column");
                return;
            }
            string[] names = new string[dataGridView1.Rows.Count - 1];
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {
                if (dataGridView1[0, i].Value == null)
                {
                    MessageBox.Show("Please enter valid column name!");
                    return;
                }
                names[i] = dataGridView1[0, i].Value.ToString();
                if (names[i].Contains(' ') || !XmlReader.IsName(names[i]))
                {
                    MessageBox.Show("'" + names[i] + "' is not a valid column name!");
                    return;
                }
            }

            //Create Table in Server Path 
            if (Directory.Exists(CTServerPath))
            {
                // In edit mode the table's current file is deleted before the name clash check
                // below, so an unchanged name does not count as already existing.
                if (Create == false)
                {
                    if (File.Exists(CTServerPath + "\\" + CTTableName + ".xml"))
                    {
                        File.Delete(CTServerPath + "\\" + CTTableName + ".xml");
                    }
                }

                if (File.Exists(CTServerPath + "\\" + tblNameTxt.Text + ".xml"))
                {
                    MessageBox.Show("'" + tblNameTxt.Text + "' , already exists!");
                    return;
                }

                // Builds a single empty record, so a new table file always holds one record with
                // every column empty. Example: table People with columns Id and Name gives
                // RootPeople containing People, which holds empty Id and Name elements.
                XmlDocument xd = new XmlDocument();
                //add header
                XmlNode node = xd.CreateNode(XmlNodeType.XmlDeclaration, "", "");
                xd.AppendChild(node);
                //add root
                XmlElement Root = xd.CreateElement("Root" + tblNameTxt.Text);
                XmlElement Node = xd.CreateElement(tblNameTxt.Text);
                for (int i = 0; i < names.Length; i++)
                {
                    XmlElement child = xd.CreateElement(names[i]);
                    XmlText text = xd.CreateTextNode("");
                    child.AppendChild(text);
                    Node.AppendChild(child);
                }
                Root.AppendChild(Node);
                xd.AppendChild(Root);

                //save xml
                xd.Save(CTServerPath + "\\" + tblNameTxt.Text + ".xml");

                // Success is judged by whether the file exists after Save, not by catching an
                // exception.
                if (File.Exists(CTServerPath + "\\" + tblNameTxt.Text + ".xml"))
                {
                    if (Create == false)
                    {
                        MessageBox.Show("Table Updated Successfully!");
                        Create = true;
                    }
                    else
                    {
                        MessageBox.Show("Table Created Successfully!");
                    }
                    this.Close();
                }
                else
                {
                    MessageBox.Show("Table Creation failed!");
                }
            }
            else
                MessageBox.Show("Fail!");
        }

        /// <summary>
        /// IsCreate true shows the create controls; false shows Update and Delete Table and hides
        /// Delete Column.
        /// </summary>
        public void LoadServerInfo(string ServerName, string ServerPath, bool IsCreate)
        {
            // Only Create and the folder and server name fields are set here; CTTableName is set
            // later by EditLoadInfo.
            if (IsCreate)
            {
                Create = true;
                sveBtn.Visible = true;
                updtTable.Visible = false;
                delTable.Visible = false;
            }
            else
            {
                Create = false;
                sveBtn.Visible = false;
                updtTable.Visible = true;
                delTable.Visible = true;
                delColumn.Visible = false;
            }

            CTServerName = ServerName;
            CTServerPath = ServerPath;
        }

        public bool EditLoadInfo(string TableName)
        {
            // The text box, window title and CTTableName are set before the check below, so they
            // keep TableName even when false is returned.
            tblNameTxt.Text = TableName;
            this.Text = "Edit Table '" + TableName + "'";
            CTTableName = TableName;
            // A TableName equal to the server name is treated as no table chosen, and the grid is
            // left as it was.
            if (TableName == CTServerName)
            {
                MessageBox.Show("Please select a table");
                return false;
            }

            // Clearing first keeps rows from an earlier load from mixing with this table's
            // columns.
            dataGridView1.Rows.Clear();

            //Load xml
            if (Directory.Exists(CTServerPath))
            {
                if (File.Exists(CTServerPath + "\\" + CTTableName + ".xml"))
                {
                    XmlDocument oXmlDoc = new XmlDocument();
                    oXmlDoc.Load(CTServerPath + "\\" + CTTableName + ".xml");
                    // Selects the records; each child of the first one is one column, and the
                    // child's element name becomes a grid row.
                    string PrsTxt = "Root" + TableName + "/" + TableName;

                    XmlNodeList Ed_RootNodes = oXmlDoc.SelectNodes(PrsTxt);

                    dataGridView1.ColumnCount = 1;
                    dataGridView1.Columns[0].Name = "Column Name";

                    // Only the first record is read, since the break ends the outer loop after it;
                    // if the file has no records the grid gets its header but no rows, and true is
                    // still returned.
                    foreach (XmlNode oXmlRootNode in Ed_RootNodes)
                    {
                        foreach (XmlNode Ed_column in oXmlRootNode)
                        {
                            dataGridView1.Rows.Add(Ed_column.Name);
                        }
                        break;
                    }
                    return true;
                }
                else
                {
                    MessageBox.Show("Table is missing!");
                    return false;
                }
            }
            else
                return false;
        }

        private void XQLCreateTable_Load(object sender, EventArgs e)
        {

        }

        private void updtTable_Click(object sender, EventArgs e)
        {
            // Validation below works on the grid, but the file is opened under CTTableName, the
            // name loaded by EditLoadInfo, even when the text box now holds a new name.
            Create = false;
            string tableName = tblNameTxt.Text;
            if (!XmlReader.IsName(tableName))
            {
                MessageBox.Show("Please enter valid table name");
                return;
            }
            // As in sveBtn_Click, the last grid row is the new-row placeholder and is skipped.
            string[] names = new string[dataGridView1.Rows.Count - 1];
            for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
            {

                if (dataGridView1[0, i].Value != null)
                {
                    names[i] = dataGridView1[0, i].Value.ToString();
                    if (names[i].Contains(' ') || !XmlReader.IsName(names[i]))
                    {
                        MessageBox.Show("'" + names[i] + "' is not a valid column name!");
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Please enter valid column name!");
                    return;
                }
            }

            if (Directory.Exists(CTServerPath))
            {
                if (File.Exists(CTServerPath + "\\" + CTTableName + ".xml"))
                {
                    XmlDocument oXmlDoc = new XmlDocument();
                    oXmlDoc.Load(CTServerPath + "\\" + CTTableName + ".xml");
                    string PrsTxt = "Root" + CTTableName + "/" + CTTableName;

                    XmlNodeList TableNode;
                    int j;
                    int noColumn;
                    bool changed;
                    // Each pass makes at most one change, to the first record and field that
                    // differ from the grid, then rescans from the start until a whole pass changes
                    // nothing. Example: record fields a,b,c with grid rows a,x give LastRun 1;
                    // pass one replaces b with x, pass two removes c because its index 2 is past
                    // LastRun, and pass three finds no difference.
                    do
                    {
                        changed = false;
                        TableNode = oXmlDoc.SelectNodes(PrsTxt);
                        noColumn = 0;
                        // Index of the last real grid row, since Rows.Count counts the new-row
                        // placeholder.
                        int LastRun = dataGridView1.Rows.Count - 2;
                        foreach (XmlNode xnode in TableNode)
                        {
                            // Each record's columns are compared with the grid rows by place.
                            j = 0;
                            foreach (XmlNode xfields in xnode)
                            {
                                if (j <= LastRun)
                                {
                                    // A renamed column is a new element that carries over only the
                                    // old element's InnerText, placed where the old one stood.
                                    if (dataGridView1.Rows[j].Cells[0].Value.ToString() != xfields.Name)
                                    {
                                        XmlElement nod = (XmlElement)xfields;
                                        XmlElement child = oXmlDoc.CreateElement(dataGridView1.Rows[j].Cells[0].Value.ToString());
                                        XmlText text = oXmlDoc.CreateTextNode(xfields.InnerText);
                                        child.AppendChild(text);
                                        xnode.InsertBefore(child, nod);
                                        xnode.RemoveChild(nod);
                                        changed = true;
                                        break;
                                    }
                                }
                                else
                                {
                                    XmlElement nod = (XmlElement)xfields;
                                    xnode.RemoveChild(nod);
                                    changed = true;
                                    break;
                                }
                                j++;
                            }
                            if (changed)
                                break;
                        }
                    } while (changed);

                    // Only the first record is counted; the break stops after it, so records are
                    // taken to share one layout once the loop above has aligned them.
                    foreach (XmlNode xnode in TableNode)
                    {
                        foreach (XmlNode xfields in xnode)
                        {
                            noColumn++;
                        }
                        break;
                    }
                    // noColumn is the column count of the first record. Grid rows past the existing
                    // columns are appended empty to every record. Example: file a,b and grid
                    // a,b,c,d give noColumn 2, and c and d are added.
                    if ((dataGridView1.Rows.Count - 1) > noColumn)
                    {
                        foreach (XmlNode xnode in TableNode)
                        {
                            for (int i = noColumn; i < dataGridView1.Rows.Count - 1; i++)
                            {
                                XmlElement child = oXmlDoc.CreateElement(dataGridView1.Rows[i].Cells[0].Value.ToString());
                                XmlText text = oXmlDoc.CreateTextNode("");
                                child.AppendChild(text);
                                xnode.AppendChild(child);
                            }
                        }
                    }

                    // A new name rewrites both the Root-prefixed wrapper and every record tag,
                    // saves under the new name and then deletes the old file; a clash with an
                    // existing file stops before anything is written.
                    if (tableName != CTTableName)
                    {
                        if (File.Exists(CTServerPath + "\\" + tableName + ".xml"))
                        {
                            MessageBox.Show("'" + tableName + "' , already exists!");
                            return;
                        }
                        XmlNode elm = oXmlDoc.SelectSingleNode("Root" + CTTableName);
                        XmlElement rootElem = oXmlDoc.CreateElement("Root" + tableName);
                        // The wrapper is renamed by building a new element and copying its inner
                        // XML, because an element's name cannot be changed in place.
                        rootElem.InnerXml = elm.InnerXml;
                        oXmlDoc.ReplaceChild(rootElem, elm);
                        string strXmlFile = oXmlDoc.InnerXml; 
                        // Record tags are renamed by text replacement on the serialized document,
                        // which matches only open and close tags written exactly as the old name
                        // with no attributes; the result is parsed back into the document.
                        strXmlFile = strXmlFile.Replace("<" + CTTableName + ">", "<" + tableName + " >");
                        strXmlFile = strXmlFile.Replace("</" + CTTableName + ">", "</" + tableName + ">");
                        oXmlDoc.InnerXml = strXmlFile;

                        // The new file is written before the old one is deleted, so a failure
                        // while saving leaves the old file in place.
                        oXmlDoc.Save(CTServerPath + "\\" + tableName + ".xml");
                        File.Delete(CTServerPath + "\\" + CTTableName + ".xml");
                        MessageBox.Show("Table Updated Successfully!");
                        this.Close();
                    }
                    else
                    {
                        // With an unchanged name the edited document overwrites the file it was
                        // loaded from.
                        oXmlDoc.Save(CTServerPath + "\\" + CTTableName + ".xml");
                        MessageBox.Show("Table Updated Successfully!");
                        this.Close();
                    }

                }
                else
                {
                    MessageBox.Show("Table Update Failed!");
                }
            }
            else
            {
                MessageBox.Show("Table Update Failed!");
            }
        }

        private void delTable_Click(object sender, EventArgs e)
        {
            // A missing folder gives no message and leaves the form open.
            if (Directory.Exists(CTServerPath))
            {
                if (File.Exists(CTServerPath + "\\" + CTTableName + ".xml"))
                {
                    // Both answers close the form; only Yes deletes the file.
                    DialogResult Result = MessageBox.Show("Do you really want to delete " + CTTableName + " Table", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (Result == DialogResult.Yes)
                    {
                        File.Delete(CTServerPath + "\\" + CTTableName + ".xml");
                        MessageBox.Show(CTTableName + " is Deleted!");
                        this.Close();
                    }
                    else if (Result == DialogResult.No)
                    {
                        this.Close();
                    }
                }
                else
                {
                    MessageBox.Show("Table is missing!");
                }
            }
        }
    }
}

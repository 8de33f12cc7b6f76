using System;
using System.Windows.Forms;
using System.IO;

namespace XQL
{
    public partial class XQLAccessForm : Form
    {
        public XQLAccessForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The server is the folder that holds the table files; its own name is the text of the
        /// tree's root.
        /// </summary>
        private void connectBtn_Click(object sender, EventArgs e)
        {
            string serverPath = serverTxt.Text;
            if (serverPath == "")
            {
                MessageBox.Show("Please enter server path");
                return;
            }

            if (!Directory.Exists(serverPath))
            {
                MessageBox.Show("'" + serverPath + "' server is not available");
                return;
            }

            XQLManagerStudio studio = new XQLManagerStudio();
            studio.setPath(serverPath, new DirectoryInfo(serverPath).Name);
            // Closing the studio (File > Connect, Disconnect or its close box) brings this window
            // back, so another server can be chosen.
            studio.FormClosed += (s, args) => this.Show();
            this.Hide();
            studio.Show();
        }
    }
}

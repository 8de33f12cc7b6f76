using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

// The forms share one display and Application.OpenForms, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace XQL.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would, and answers the modal windows they open: under
    /// Mono a message box is a form in Application.OpenForms, and a timer ticks inside its modal loop.
    /// </summary>
    static class UI
    {
        /// <summary>Runs action; each message box it opens is recorded and answered OK or Yes, and
        /// each other modal dialog is handed to onDialog. Returns the messages in order.</summary>
        public static List<string> Run(Action action, Action<Form> onDialog = null)
        {
            var messages = new List<string>();
            var handled = new HashSet<Form>();
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Visible || !form.Modal || !handled.Add(form))
                        continue;
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null)
                    {
                        messages.Add((string)text.GetValue(form));
                        form.Controls.OfType<Button>().First(b => b.Text == "OK" || b.Text == "Yes").PerformClick();
                    }
                    else if (onDialog != null)
                        // Mono skips a tick while the last one runs: the dialog's own message
                        // boxes are answered only if the dialog is driven after this tick.
                        form.BeginInvoke(onDialog, form);
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return messages;
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>Calls one of the form's private event handlers, as its control would.</summary>
        public static void Handle(object form, string handler, EventArgs e)
        {
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, e });
        }

        /// <summary>A new empty server folder.</summary>
        public static string Server()
        {
            string path = Path.Combine(Path.GetTempPath(), "xql-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>Writes table T with the given records, each a list of column values.</summary>
        public static void Table(string server, string name, string[] columns, params string[][] records)
        {
            new XElement("Root" + name, records.Select(r => new XElement(name, columns.Select((c, i) => new XElement(c, r[i])))))
                .Save(Path.Combine(server, name + ".xml"));
        }

        /// <summary>Table T's records, each as its column names and values.</summary>
        public static List<string[]> Records(string server, string name)
        {
            return XDocument.Load(Path.Combine(server, name + ".xml")).Root.Elements(name)
                .Select(r => r.Elements().Select(c => c.Name + "=" + c.Value).ToArray()).ToList();
        }

        /// <summary>Connects the start window to the server, as a user does; returns the studio it opens.</summary>
        public static XQLManagerStudio Connect(string server)
        {
            var access = new XQLAccessForm();
            access.Show();
            Find<TextBox>(access, "serverTxt").Text = server;
            Find<Button>(access, "connectBtn").PerformClick();
            return Application.OpenForms.OfType<XQLManagerStudio>().LastOrDefault();
        }

        /// <summary>Runs the query as Execute Query does; returns the messages it shows.</summary>
        public static List<string> Query(XQLManagerStudio studio, string query)
        {
            Find<RichTextBox>(studio, "queryTxtBox").Text = query;
            return Run(() => Find<Button>(studio, "execQuery").PerformClick());
        }

        /// <summary>The query result: the headers, then each row, its cells joined by commas.</summary>
        public static string[] Grid(XQLManagerStudio studio)
        {
            ListView list = Find<ListView>(studio, "listView1");
            return new[] { string.Join(",", list.Columns.Cast<ColumnHeader>().Select(c => c.Text)) }
                .Concat(list.Items.Cast<ListViewItem>().Select(i => string.Join(",", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text))))
                .ToArray();
        }
    }

    /// <summary>Closes every form that a test left open.</summary>
    public abstract class FormTest : IDisposable
    {
        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
        }
    }
}

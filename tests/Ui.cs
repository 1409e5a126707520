using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;
using SYVIVIO;
using Xunit;

// The forms share one template database and one message loop a window: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SYVIVIO.Tests
{
    /// <summary>
    /// Drives the forms as a user would: a template database and a parts list of the test's own,
    /// clicks on the forms' buttons, and the windows they open read and closed from a timer.
    /// </summary>
    static class Ui
    {
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>A fresh template database, where the program looks for it, from the shipped schema and the given rows.</summary>
        public static void Db(string rows)
        {
            string edpslib = new ZWPATHSERVICELib.ZWPath()["Edpslib\\"];
            SqliteConnection.ClearAllPools();
            File.Delete(edpslib + "template.db");
            using (var con = new SqliteConnection("Data Source=" + edpslib + "template.db"))
            {
                con.Open();
                var cmd = con.CreateCommand();
                cmd.CommandText = File.ReadAllText(edpslib + "template.sql") + rows;
                cmd.ExecuteNonQuery();
            }
        }

        public static string Parts(string text)
        {
            string path = Path.Combine(Path.GetTempPath(), "parts.txt");
            File.WriteAllText(path, text);
            return path;
        }

        public static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, Hidden).GetValue(form);
        }

        public static object Call(Type type, object target, string method, params object[] args)
        {
            return type.GetMethod(method, Hidden).Invoke(target, args);
        }

        public static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        /// <summary>FormTemplate with the parts list on its command line, shown, and its first template clicked.</summary>
        public static FormTemplate Template(string parts)
        {
            var form = new FormTemplate("GB", Parts(parts));
            form.Show();
            ListBox list = Get<ListBox>(form, "lstTemplate");
            list.SelectedIndex = 0;
            Call(typeof(Control), list, "OnClick", EventArgs.Empty);
            return form;
        }

        /// <summary>
        /// Runs open, which shows a window and waits for it; the window is handed to whileOpen,
        /// closed if still open, and returned (null when none opened).
        /// </summary>
        public static Form Modal(Action open, Action<Form> whileOpen)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            Form shown = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !before.Contains(f));
                if (shown == null)
                    return;
                timer.Stop();
                whileOpen?.Invoke(shown);
                if (shown.Visible)
                    shown.Close();
            };
            timer.Start();
            open();
            timer.Dispose();
            return shown;
        }

        /// <summary>OK with the first template and the parts list, then 下一步: the window that 下一步 opened, handed to whileOpen.</summary>
        public static Form Next(string parts, Action<Form> whileOpen = null)
        {
            Form next = null;
            using (FormTemplate form = Template(parts))
                Modal(() => Click(form, "btnOK"), original => next = Modal(() => Click(original, "btnNext"), whileOpen));
            return next;
        }

        public static string[] Rows(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray();
        }
    }
}

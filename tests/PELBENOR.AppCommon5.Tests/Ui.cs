using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PELBENOR.AppCommon5.Tests
{
    /// <summary>
    /// Runs code that may show message boxes or modal forms: a WinForms timer on the same thread
    /// reads each box's text and closes it, so the test does not block.
    /// </summary>
    internal static class Ui
    {
        public const string Pwd = "YOUR_DB_PASSWORD";
        public const string AppKey = "AppKey_SomeDB_Connect_CBEMS_AppService";

        /// <summary>Runs the action; returns the texts of the message boxes it showed, in order.
        /// onModal, when given, is called with each other modal form that opens, and closes it.</summary>
        public static List<string> Boxes(Action action, DialogResult answer = DialogResult.OK, Action<Form> onModal = null)
        {
            List<string> texts = new List<string>();
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.DialogResult = answer;
                    }
                    else if (onModal != null && f.Modal && seen.Add(f))
                    {
                        onModal(f);
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        /// <summary>Runs the SQL on the stand-in through the library's own entry point.</summary>
        public static int Sql(string sql)
        {
            return DB_SqlServer_CommSc.Execute_SQL_NonQuery(AppKey, "basicapp", Pwd, sql);
        }

        /// <summary>Reads rows from the stand-in through the library's own entry point.</summary>
        public static DataTable Rows(string sql)
        {
            return DB_SqlServer_CommSc.Execute_SQL_DT(AppKey, "basicapp", Pwd, sql);
        }

        /// <summary>The text of one column of every row, in order.</summary>
        public static List<string> Values(DataTable dt, string column)
        {
            return dt.Rows.Cast<DataRow>().Select(r => r[column].ToString()).ToList();
        }
    }
}

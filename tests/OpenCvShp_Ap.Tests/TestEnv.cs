using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using OpenCvShp_Ap;
using Xunit;

// The program keeps its state in static classes (G_sys, G_dir, G_db): tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OpenCvShp_Ap.Tests
{
    static class TestEnv
    {
        /// A new empty home folder with SEKOU_IK.db opened in it, as the main window leaves it at start.
        public static string NewHome()
        {
            DbClass.alldb_Close();
            string home = Path.Combine(Path.GetTempPath(), "sekou_test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(home);
            G_dir.home_dir = home;
            Assert.True(DbClass.tsubj_Open(home) >= 0);
            return home;
        }

        /// A new home with the property bukk registered on 2026年12月18日 chosen (G_sys.c1_*) and its folder
        /// made, as the main window leaves it; the folder is returned.
        public static string NewProperty(string bukk)
        {
            string home = NewHome();
            G_sys.c1_bukk = bukk; G_sys.c1_date = "2026年12月18日"; G_sys.c1_serdate = "20261218";
            return Directory.CreateDirectory(Path.Combine(home, bukk + "_20261218")).FullName;
        }

        /// From now on each insert of a ledger row whose 場所 is basyo fails, as a failing disk or database would.
        public static void FailInsertsOf(string basyo)
        {
            // a trigger cannot take bound parameters: the name goes in quoted as the program quotes values
            using (var cmd = G_db.tsbjctconn.CreateCommand())
            {
                cmd.CommandText = "CREATE TRIGGER fail_insert BEFORE INSERT ON s_daityo WHEN NEW.場所 = "
                    + DbClass.Db_sqltxt(basyo) + " BEGIN SELECT RAISE(ABORT, 'insert failed'); END";
                cmd.ExecuteNonQuery();
            }
        }

        /// Runs each step on the topmost visible modal form as it opens, in order.
        public static IDisposable Steps(params Action<Form>[] steps)
        {
            var queue = new Queue<Action<Form>>(steps);
            var t = new Timer { Interval = 150 };
            t.Tick += (s, e) =>
            {
                var m = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
                if (m != null && queue.Count > 0) queue.Dequeue()(m);
            };
            t.Start();
            return t;
        }

        /// A step for a file dialog: the path typed into its name box, its accept button clicked after this tick.
        public static Action<Form> FileName(string path) => m =>
        {
            m.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            m.BeginInvoke((Action)((Button)m.AcceptButton).PerformClick);
        };

        /// Answers the modal dialogs (message boxes included) that open on this thread, in order, with
        /// the given results; disposing it stops answering.
        public static IDisposable Answer(params DialogResult[] answers)
        {
            return Steps(answers.Select(r => (Action<Form>)(m => m.DialogResult = r)).ToArray());
        }
    }
}

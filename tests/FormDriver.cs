using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BatchProcess.Tests
{
    /// <summary>
    /// Drives the program's forms as a person would: clicks their buttons and answers their modal
    /// dialogs (the picker and the folder browser) when they come up.
    /// </summary>
    static class FormDriver
    {
        static FormDriver()
        {
            // A failure inside a dialog's handler reaches the test instead of an error window.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
        }

        internal static T Get<T>(object form, string strName)
        {
            return (T)form.GetType().GetField(strName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        internal static void Click(object form, string strButton)
        {
            Get<Button>(form, strButton).PerformClick();
        }

        /// <summary>
        /// Each answer is run on the next modal dialog that comes up, in order. A dialog left
        /// open for 30 s is closed so that a broken job fails instead of hanging. Dispose the
        /// result to stop answering.
        /// </summary>
        internal static IDisposable Answer(params Action<Form>[] answers)
        {
            var queue = new Queue<Action<Form>>(answers);
            var seen = new HashSet<Form>();
            var watch = Stopwatch.StartNew();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (top == null)
                    return;
                if (watch.Elapsed.TotalSeconds > 30)
                    top.Close();
                if (seen.Add(top) == false || queue.Count == 0)
                    return;
                // Run from the message loop, not the tick, so a dialog that it opens is answered too.
                Action<Form> answer = queue.Dequeue();
                top.BeginInvoke(answer, top);
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Clicks Add on the main window, browses to strDir in the picker and closes it with
        /// strClose. Returns the rows that the picker listed, each its cells and then whether it
        /// was selected.
        /// </summary>
        internal static List<string[]> AddProjects(FrmBatchProcess form, string strDir, string strClose = "m_btnOK")
        {
            var rows = new List<string[]>();
            Action<Form> pick = picker =>
            {
                Get<FolderBrowserDialog>(picker, "m_FolderBrowseDlg").SelectedPath = strDir;
                Click(picker, "m_btnBrowse");
                foreach (ListViewItem item in Get<ListView>(picker, "m_lvFileList").Items)
                    rows.Add(Cells(item).Concat(new[] { item.Selected.ToString() }).ToArray());
                Click(picker, strClose);
            };
            using (Answer(pick, ClickAccept))
            {
                Click(form, "m_btnAdd");
            }
            return rows;
        }

        internal static string[] Cells(ListViewItem item)
        {
            return item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
        }

        internal static void ClickAccept(Form dialog)
        {
            dialog.AcceptButton.PerformClick();
        }

        /// <summary>
        /// Runs the message loop until the condition holds or the seconds run out.
        /// </summary>
        internal static bool PumpUntil(Func<bool> done, int nSeconds)
        {
            var watch = Stopwatch.StartNew();
            while (done() == false)
            {
                if (watch.Elapsed.TotalSeconds > nSeconds)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }
    }
}

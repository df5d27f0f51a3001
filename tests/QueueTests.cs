/*
 * Runs the conversion queue end to end from the main window. The picker fills the list, Start is
 * clicked, and messages are pumped until Start is visible again, which marks the end of a run.
 * Each test then checks the row cells, the .ecm files written beside the project folders, and that
 * no new temporary entries are left behind. Temporary entries are snapshotted before a run and
 * compared with Except afterwards, so entries that already existed do not count. Row and Status
 * find a row by its title cell, so titles within a test must be unique.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace BatchProcess.Tests
{
    /// <summary>
    /// The queue as the main window runs it: rows added through the picker, then its own Start and
    /// Stop buttons and timer, converting through the native stand-ins.
    /// </summary>
    public class QueueTests
    {
        static ListViewItem Row(FrmBatchProcess form, string strTitle)
        {
            // Single throws when no row, or more than one row, has this title, which fails the
            // test.
            return FormDriver.Get<ListView>(form, "m_lvFileList").Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == strTitle);
        }

        static string Status(FrmBatchProcess form, string strTitle)
        {
            // Cell 3 holds the row's status; the tests expect "", "transfering", "done",
            // "cancelled" or "fail".
            return Row(form, strTitle).SubItems[3].Text;
        }

        /// <summary>
        /// The temp files and folders that a conversion may leave.
        /// </summary>
        static string[] TempEntries()
        {
            // The filter covers names starting with tmp that end in .tmp or BatchProcess, in the
            // system temp folder.
            return Directory.GetFileSystemEntries(Path.GetTempPath(), "tmp*").Where(s => s.EndsWith(".tmp") || s.EndsWith("BatchProcess")).ToArray();
        }

        static void StartAndWait(FrmBatchProcess form)
        {
            Button start = FormDriver.Get<Button>(form, "m_btnStart");
            start.PerformClick();
            // Start is hidden while a run is in progress. PumpUntil returns false if it is still
            // hidden when the limit of 30 runs out, and the assert then fails the test.
            Assert.True(FormDriver.PumpUntil(() => start.Visible, 30));
        }

        [Fact]
        public void StartConvertsEveryQueuedFolderInTurn()
        {
            using (var data = new TestData())
            using (var form = new FrmBatchProcess())
            {
                data.WriteProject("b", "6.0", "six", strMedia: "six media");
                data.WriteProject("c", "7.0", "seven", strMedia: "seven media");
                form.Show();
                FormDriver.AddProjects(form, data.m_strRoot);
                string[] arTemp = TempEntries();
                Button start = FormDriver.Get<Button>(form, "m_btnStart");
                ProgressBar progress = FormDriver.Get<ProgressBar>(form, "m_progressStatus");
                Label label = FormDriver.Get<Label>(form, "m_lblStatus");

                // Exit and the file list group are disabled as soon as Start is clicked and stay
                // disabled until the run ends.
                start.PerformClick();
                Assert.False(FormDriver.Get<Button>(form, "m_btnExit").Enabled);
                Assert.False(FormDriver.Get<GroupBox>(form, "m_GrpFileList").Enabled);
                int nMaxProgress = 0;
                bool bLabelShown = false;
                // The largest progress value and whether the label was ever shown are recorded
                // while pumping, because by the end the bar is back at 0 and the label may have
                // changed.
                Assert.True(FormDriver.PumpUntil(() =>
                {
                    nMaxProgress = Math.Max(nMaxProgress, progress.Value);
                    bLabelShown |= label.Text == "Converting media.fs ...";
                    return start.Visible;
                }, 30));

                Assert.True(nMaxProgress > 0);
                Assert.True(bLabelShown);
                Assert.Equal(0, progress.Value);
                Assert.True(FormDriver.Get<Button>(form, "m_btnExit").Enabled);
                Assert.True(FormDriver.Get<GroupBox>(form, "m_GrpFileList").Enabled);
                foreach (string strTitle in new[] { "six", "seven" })
                {
                    string[] cells = FormDriver.Cells(Row(form, strTitle));
                    // A finished row has an empty message cell and nonempty cells 5 and 6.
                    Assert.Equal("done", cells[3]);
                    Assert.Equal("", cells[4]);
                    Assert.NotEqual("", cells[5]);
                    Assert.NotEqual("", cells[6]);
                }
                // Each output is named after its folder and saved in the root. It starts with a
                // line that differs between the version 6 and 7 projects, followed by the media
                // text.
                Assert.StartsWith("P6 2000\nsix media", File.ReadAllText(Path.Combine(data.m_strRoot, "b.ecm")));
                Assert.StartsWith("E7 2000\nseven media", File.ReadAllText(Path.Combine(data.m_strRoot, "c.ecm")));
                Assert.Empty(TempEntries().Except(arTemp));

                // A second Start skips the rows already done.
                StartAndWait(form);
                // No numbered copy appears, so rows already marked done are not converted a second
                // time.
                Assert.False(File.Exists(Path.Combine(data.m_strRoot, "b(0).ecm")));
                Assert.False(File.Exists(Path.Combine(data.m_strRoot, "c(0).ecm")));
            }
        }

        [Fact]
        public void StopCancelsOnlyTheRunningConversion()
        {
            using (var data = new TestData())
            using (var form = new FrmBatchProcess())
            {
                data.WriteProject("b", "6.0", "six", strMedia: "six media");
                data.WriteProject("c", "6.0", "other", strMedia: "other media");
                form.Show();
                FormDriver.AddProjects(form, data.m_strRoot);
                ListView list = FormDriver.Get<ListView>(form, "m_lvFileList");
                string strRunning = list.Items[0].SubItems[1].Text;
                string strWaiting = list.Items[1].SubItems[1].Text;
                string[] arTemp = TempEntries();

                FormDriver.Click(form, "m_btnStart");
                // The first row is cancelled only once it shows "transfering", so the Stop click
                // is sure to land on a conversion that is actually running.
                Assert.True(FormDriver.PumpUntil(() => Status(form, strRunning) == "transfering", 10));
                FormDriver.Click(form, "m_btnCancel");

                // The Stop click takes effect at once: the running row reads cancelled, the
                // waiting row stays untouched, and Start and Exit are available again.
                Assert.Equal("cancelled", Status(form, strRunning));
                Assert.Equal("", Status(form, strWaiting));
                Assert.True(FormDriver.Get<Button>(form, "m_btnStart").Visible);
                Assert.True(FormDriver.Get<Button>(form, "m_btnExit").Enabled);
                // The condition is never true, so this only pumps messages for the full limit,
                // giving any late output or cleanup time to happen before the checks below.
                FormDriver.PumpUntil(() => false, 2);
                Assert.Empty(Directory.GetFiles(data.m_strRoot, "*.ecm"));
                Assert.Empty(TempEntries().Except(arTemp));
            }
        }

        // The rules that the queue rests on.

        [Fact]
        public void OutputTakesANumberedNameWhenTheFolderNameIsTaken()
        {
            using (var data = new TestData())
            using (var form = new FrmBatchProcess())
            {
                data.WriteProject("b", "6.0", "six", strMedia: "six media");
                // b.ecm already exists, so the converted output must go to b(0).ecm, and the older
                // file must stay unchanged.
                File.WriteAllText(Path.Combine(data.m_strRoot, "b.ecm"), "older");
                form.Show();
                FormDriver.AddProjects(form, data.m_strRoot);

                StartAndWait(form);

                Assert.Equal("older", File.ReadAllText(Path.Combine(data.m_strRoot, "b.ecm")));
                Assert.StartsWith("P6 2000\nsix media", File.ReadAllText(Path.Combine(data.m_strRoot, "b(0).ecm")));
            }
        }

        [Fact]
        public void FailedConversionShowsFailAndItsMessage()
        {
            using (var data = new TestData())
            using (var form = new FrmBatchProcess())
            {
                // The long media text keeps the conversion running long enough to cut the source
                // short during it. The second project is written without media and is expected to
                // fail too.
                data.WriteProject("b", "6.0", "six", strMedia: new string('x', 200000));
                data.WriteProject("c", "6.0", "no media");
                form.Show();
                FormDriver.AddProjects(form, data.m_strRoot);

                // The source is cut short while it converts.
                FormDriver.Click(form, "m_btnStart");
                Assert.True(FormDriver.PumpUntil(() => Status(form, "six") == "transfering", 10));
                // Only the header line is left, so the conversion reads a truncated source.
                File.WriteAllText(Path.Combine(data.m_strRoot, "b", "media.fs"), "640 480 2000\n");
                Assert.True(FormDriver.PumpUntil(() => FormDriver.Get<Button>(form, "m_btnStart").Visible, 30));

                string[] cells = FormDriver.Cells(Row(form, "six"));
                Assert.Equal("fail", cells[3]);
                // The failed row shows "undefined error" as its message and leaves cell 6 empty,
                // and neither project produces an .ecm.
                Assert.Equal("undefined error", cells[4]);
                Assert.Equal("", cells[6]);
                Assert.Equal("fail", Status(form, "no media"));
                Assert.Empty(Directory.GetFiles(data.m_strRoot, "*.ecm"));

                // Started again once the source is whole, it converts.
                File.WriteAllText(Path.Combine(data.m_strRoot, "b", "media.fs"), "640 480 2000\nsix media");
                // Clicking Start again retries rows that failed, unlike rows that are done.
                StartAndWait(form);
                Assert.Equal("done", Status(form, "six"));
                Assert.StartsWith("P6 2000\nsix media", File.ReadAllText(Path.Combine(data.m_strRoot, "b.ecm")));
            }
        }

        [Fact]
        public void EcmCarriesTheLoadedProjectInTheNewLayout()
        {
            using (var data = new TestData())
            using (var form = new FrmBatchProcess())
            {
                // The fourth argument is the template name, and each project gets its own media
                // text.
                data.WriteProject("a", "5.0", "five", "oldstyle", strMedia: "five media");
                data.WriteProject("b", "6.0", "six", "mytemplate", strMedia: "six media");
                File.WriteAllText(Path.Combine(data.m_strRoot, "b", "me.gif"), "GIF89a");
                form.Show();
                FormDriver.AddProjects(form, data.m_strRoot);

                StartAndWait(form);

                XmlElement five = ProjectInEcm(Path.Combine(data.m_strRoot, "a.ecm"));
                // The project stored in the .ecm carries 8.0 as its root element's first
                // attribute, whatever version was loaded.
                Assert.Equal("8.0", five.Attributes[0].Value);
                Assert.Equal("five", five.SelectSingleNode("project/abstract/title").InnerText);
                Assert.Equal("five author", five.SelectSingleNode("project/abstract/author").InnerText);
                // A version 5 template that is not under the program's template folder.
                Assert.Equal("default", five.SelectSingleNode("project/configure/template").InnerText);
                // Version 5 takes its screen size from the media header.
                Assert.Equal("640x480", five.SelectSingleNode("project/configure/profile/screen/size").InnerText);
                // Its photo is missing, so the project names the fallback photo put in its place.
                Assert.Equal("photo.gif", five.SelectSingleNode("project/configure/photo").InnerText);
                // Each version 5 index item is written with exactly the children title, recdate
                // and pos, in that order; two items survive, at positions 0 and 1500.
                var items = five.SelectNodes("project/index/item").Cast<XmlNode>().ToList();
                Assert.Equal(new[] { "title", "recdate", "pos" }, items[0].ChildNodes.Cast<XmlNode>().Select(n => n.Name));
                Assert.Equal(new[] { "one|d1|0", "two|d3|1500" }, items.Select(i => string.Join("|", i.ChildNodes.Cast<XmlNode>().Select(n => n.InnerText))));

                XmlElement six = ProjectInEcm(Path.Combine(data.m_strRoot, "b.ecm"));
                Assert.Equal("six", six.SelectSingleNode("project/abstract/title").InnerText);
                Assert.Equal("mytemplate", six.SelectSingleNode("project/configure/template").InnerText);
                // The version 6 project keeps the screen size it loaded instead of taking one from
                // the media header.
                Assert.Equal("1024x768", six.SelectSingleNode("project/configure/profile/screen/size").InnerText);
                Assert.Equal("me.gif", six.SelectSingleNode("project/configure/photo").InnerText);
                Assert.Equal(2, six.SelectNodes("project/index/item").Count);
            }
        }

        /// <summary>
        /// The project file that the conversion put into the .ecm after the media, as a line
        /// "project.fsp &lt;size&gt;" and then its bytes.
        /// </summary>
        static XmlElement ProjectInEcm(string strEcm)
        {
            byte[] ecm = File.ReadAllBytes(strEcm);
            // Offsets found in this string are used directly as byte offsets into ecm, which holds
            // only because each byte decodes to exactly one character.
            string strText = Encoding.GetEncoding(28591).GetString(ecm);
            // Only the first occurrence of the marker is used. For "project.fsp 120\n<...", nAt
            // points at the "1" of 120, nData points past the newline, and the length parsed is
            // 120.
            int nAt = strText.IndexOf("project.fsp ") + "project.fsp ".Length;
            int nData = strText.IndexOf('\n', nAt) + 1;
            var xml = new XmlDocument();
            // Exactly the number of bytes named in the size line are parsed as XML, starting right
            // after that line.
            xml.Load(new MemoryStream(ecm, nData, int.Parse(strText.Substring(nAt, nData - 1 - nAt))));
            return xml.DocumentElement;
        }
    }
}

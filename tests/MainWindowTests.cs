/*
 * Drives the main window as a user would. Each test fills a temporary folder tree with project
 * files through TestData, shows the form, and opens the picker through FormDriver.AddProjects. It
 * then checks the queue list and which buttons are enabled. FormDriver reaches each control by its
 * field name, so renaming a control field breaks these tests.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BatchProcess.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartShowsAnEmptyQueue()
        {
            using (var form = new FrmBatchProcess())
            {
                form.Show();
                Assert.Empty(FormDriver.Get<ListView>(form, "m_lvFileList").Items);
                Assert.False(FormDriver.Get<Button>(form, "m_btnStart").Enabled);
                Assert.False(FormDriver.Get<Button>(form, "m_btnDelete").Enabled);
                Assert.False(FormDriver.Get<Button>(form, "m_btnDeleteAll").Enabled);
                Assert.True(FormDriver.Get<Button>(form, "m_btnExit").Enabled);
            }
        }

        [Fact]
        public void AddListsValidProjectsAndQueuesThem()
        {
            using (var data = new TestData())
            using (var form = new FrmBatchProcess())
            {
                // Among the versions written here, 5.0, 6.0 and 7.1 are meant to be picked, while
                // 8.0, "x" and the stray notes.fsp are meant to be left out.
                string strV5 = data.WriteProject("a", "5.0", "five");
                string strV6 = data.WriteProject("b", "6.0", "six");
                // The project sits two levels down, so the picker has to search subfolders and not
                // just the folders directly under the root.
                string strV7 = data.WriteProject(Path.Combine("c", "deep"), "7.1", "seven");
                data.WriteProject("d", "8.0", "eight");
                data.WriteProject("e", "x", "no number");
                File.WriteAllText(Path.Combine(data.m_strRoot, "e", "notes.fsp"), "not a project");
                form.Show();

                // Sorting by the title cell gives five, seven, six, so the 7.1 project lands at
                // index 1 and the 6.0 project at index 2.
                var picked = FormDriver.AddProjects(form, data.m_strRoot).OrderBy(r => r[1]).ToList();

                Assert.Equal(new[] { "5.0", "five", "five author", strV5, "True" }, picked[0]);
                Assert.Equal(new[] { "7.1", "seven", "seven author", strV7, "True" }, picked[1]);
                Assert.Equal(new[] { "6.0", "six", "six author", strV6, "True" }, picked[2]);
                Assert.Equal(3, picked.Count);

                var queued = FormDriver.Get<ListView>(form, "m_lvFileList").Items.Cast<ListViewItem>()
                    .Select(FormDriver.Cells).OrderBy(r => r[1]).ToList();
                // A queued row has eight cells: version, title and author, four empty cells that
                // the run fills later, and the file path last.
                Assert.Equal(new[] { "5.0", "five", "five author", "", "", "", "", strV5 }, queued[0]);
                Assert.Equal(3, queued.Count);
                Assert.True(FormDriver.Get<Button>(form, "m_btnStart").Enabled);

                // Opening the picker again and leaving through m_btnCancel still lists all three
                // projects, but the queue keeps its three rows, so Cancel queues nothing.
                Assert.Equal(3, FormDriver.AddProjects(form, data.m_strRoot, "m_btnCancel").Count);
                Assert.Equal(3, FormDriver.Get<ListView>(form, "m_lvFileList").Items.Count);
            }
        }

        [Fact]
        public void RemoveTakesSelectedRowsAndRemoveAllTakesTheRest()
        {
            using (var data = new TestData())
            using (var form = new FrmBatchProcess())
            {
                foreach (string strFolder in new[] { "a", "b", "c" })
                    data.WriteProject(strFolder, "6.0", strFolder);
                form.Show();
                FormDriver.AddProjects(form, data.m_strRoot);
                ListView list = FormDriver.Get<ListView>(form, "m_lvFileList");
                Button remove = FormDriver.Get<Button>(form, "m_btnDelete");
                // The middle row's title is saved before rows 0 and 2 are selected and removed, so
                // it must be the only row left.
                string strKept = list.Items[1].SubItems[1].Text;

                list.Items[0].Selected = true;
                list.Items[2].Selected = true;
                Assert.True(remove.Enabled);
                remove.PerformClick();

                Assert.Equal(strKept, list.Items.Cast<ListViewItem>().Single().SubItems[1].Text);
                // Remove turns off once no row is selected, while Start stays on because one row
                // is still queued.
                Assert.False(remove.Enabled);
                Assert.True(FormDriver.Get<Button>(form, "m_btnStart").Enabled);

                FormDriver.Click(form, "m_btnDeleteAll");
                Assert.Empty(list.Items);
                Assert.False(FormDriver.Get<Button>(form, "m_btnDeleteAll").Enabled);
                Assert.False(FormDriver.Get<Button>(form, "m_btnStart").Enabled);
            }
        }
    }
}

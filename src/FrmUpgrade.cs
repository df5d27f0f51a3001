/*
 * Lets the user pick a folder and lists the files found there that a process object accepts as
 * valid. It then returns the rows the user selects. Each row's Tag holds its BaseProcess, and OK
 * copies the selected ones into m_listSelectedList for the caller to read after the dialog returns
 * OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BatchProcess.Process;

namespace BatchProcess
{
    public partial class FrmUpgrade : Form
    {
        internal List<BaseProcess> m_listSelectedList = new List<BaseProcess>();

        public FrmUpgrade()
        {
            InitializeComponent();
        }

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // An empty selection keeps the dialog open with a message rather than returning an
            // empty OK.
            if (m_lvFileList.SelectedIndices.Count == 0)
            {
                MessageBox.Show("please select at least one file");
                return;
            }

            foreach (ListViewItem lvItem in m_lvFileList.SelectedItems)
                m_listSelectedList.Add(lvItem.Tag as BaseProcess);

            this.DialogResult = DialogResult.OK;

            Close();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;

            Close();
        }

        private void m_btnBrowse_Click(object sender, EventArgs e)
        {
            if (m_FolderBrowseDlg.ShowDialog() == DialogResult.OK)
            {
                List<string> file_list = new List<string>();

                // Collects matches for the *.fsp pattern under the chosen folder into file_list
                // through the ref argument.
                Global.GetFilesFromDirectory(m_FolderBrowseDlg.SelectedPath, "*.fsp", ref file_list);

                List<ListViewItem> lvitem_list = new List<ListViewItem>();

                foreach (var file in file_list)
                {
                    // check file valid
                    BaseProcess process = new UpgradeEverCam8Process(file);

                    // Files that fail IsValid get no row; only valid ones are listed.
                    if (process.IsValid())
                    {
                        ListViewItem lvItem = new ListViewItem(process.GetColumeText(m_lvFileList.Columns[0].Tag as string));
                        for (int i = 1; i < m_lvFileList.Columns.Count; i++)
                            lvItem.SubItems.Add(process.GetColumeText(m_lvFileList.Columns[i].Tag as string));

                        lvItem.Tag = process;

                        lvitem_list.Add(lvItem);
                    }
                }

                // When no file qualifies, the previous location and list are left untouched.
                if (lvitem_list.Count == 0)
                {
                    MessageBox.Show("this folder doesn't have project file");
                    return;
                }

                m_txtLocation.Text = m_FolderBrowseDlg.SelectedPath;

                // update file list
                m_lvFileList.Items.Clear();

                foreach (var lvItem in lvitem_list)
                    m_lvFileList.Items.Add(lvItem);

                // All rows start selected, so OK takes every file unless the user narrows the
                // selection.
                foreach (ListViewItem lvItem in m_lvFileList.Items)
                    lvItem.Selected = true;

                m_lvFileList.Focus();
            }
        }
    }
}

/*
 * Runs the queued jobs one at a time from a list view. Jobs arrive from the FrmUpgrade dialog, and
 * each row's Tag holds its BaseProcess. Start turns on a timer whose Tick polls the selected row's
 * process and shows its status and progress. When the job finishes, the Tick records the result
 * and DoNextOne moves the selection to the next row. The list selection doubles as the current-job
 * pointer, so Tick, DoNextOne and the Cancel handler all rely on it. Cancel also ends the run once
 * the last row is done.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BatchProcess.Process;

namespace BatchProcess
{
    public partial class FrmBatchProcess : Form
    {
        // Sub-item positions in m_lvFileList, in the designer's column order.
        private enum tagColIndex
        {
            /// <summary>
            /// Starts at 3 because sub-items 0 to 2 are type, title and author; the rest follow
            /// implicitly as 4, 5 and 6 for error, begin time and end time.
            /// </summary>
            eStatus = 3,
            eErrorMsg,
            eBeginTime,
            eEndTime
        }

        private List<BaseProcess> m_listProcess;

        public FrmBatchProcess()
        {
            InitializeComponent();

            m_listProcess = new List<BaseProcess>();

            UpdateButtonStatus();
        }

        private void m_btnAdd_Click(object sender, EventArgs e)
        {
            FrmUpgrade frm = new FrmUpgrade();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                foreach (var process in frm.m_listSelectedList)
                {
                    // Each column's Tag string picks the text, so the cells follow the designer's
                    // column order; the first column becomes the item text and the rest are added
                    // as sub-items.
                    ListViewItem lvItem = new ListViewItem(process.GetColumeText(m_lvFileList.Columns[0].Tag as string));
                    for (int i = 1; i < m_lvFileList.Columns.Count; i++)
                        lvItem.SubItems.Add(process.GetColumeText(m_lvFileList.Columns[i].Tag as string));

                    lvItem.Tag = process;

                    m_lvFileList.Items.Add(lvItem);
                }
            }
            // A form shown modally is not disposed when it closes.
            frm.Dispose();

            UpdateButtonStatus();
        }

        private void m_btnDelete_Click(object sender, EventArgs e)
        {
            if (m_lvFileList.SelectedItems.Count == 0)
                return;

            // Works from the last selected entry down so each removal leaves the entries still to
            // be removed at their indices; for example, with rows 1 and 3 selected, row 3 goes
            // first, then row 1.
            for (int i = m_lvFileList.SelectedItems.Count - 1; i >= 0; i--)
            {
                var index = m_lvFileList.SelectedIndices[i];

                m_lvFileList.Items.RemoveAt(index);
            }

            UpdateButtonStatus();
        }

        private void m_btnDeleteAll_Click(object sender, EventArgs e)
        {
            m_lvFileList.Items.Clear();

            UpdateButtonStatus();
        }

        private void m_btnStart_Click(object sender, EventArgs e)
        {
            if (m_lvFileList.Items.Count == 0)
                return;

            m_btnStart.Visible = false;
            m_btnCancel.Visible = true;

            EnableCtrlForProcessing(false);

            // Clearing the selection makes the first Tick start from row 0.
            m_lvFileList.SelectedIndices.Clear();

            m_tmrUpdate.Enabled = true;
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            m_tmrUpdate.Enabled = false;

            // A selected row marks the job in progress; a finished run clears the selection before
            // calling this, so then no row is marked cancelled.
            if (m_lvFileList.SelectedIndices.Count != 0)
            {
                // stop current one
                BaseProcess process = m_lvFileList.SelectedItems[0].Tag as BaseProcess;
                process.StopProcess();

                m_lvFileList.SelectedItems[0].SubItems[(int)tagColIndex.eStatus].Text = "cancelled";
            }

            m_btnStart.Visible = true;
            m_btnCancel.Visible = false;

            EnableCtrlForProcessing(true);

            m_lblStatus.Text = "";
            m_progressStatus.Value = 0;
        }

        private void m_btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void EnableCtrlForProcessing(bool bEnable)
        {
            m_btnExit.Enabled = bEnable;
            m_GrpFileList.Enabled = bEnable;
            m_chkSaveList.Enabled = bEnable;

            // Also toggles the window's close button through a helper that is given this form's
            // handle.
            Global.EnableWndCloseButton(this.Handle, bEnable);
        }

        private void m_tmrUpdate_Tick(object sender, EventArgs e)
        {
            BaseProcess process = null;

            // select first one
            if (m_lvFileList.SelectedIndices.Count == 0)
            {
                // No selection means a fresh run, so row 0 is selected, and from here on the
                // selection tracks the current job.
                m_lvFileList.Items[0].Selected = true;

                process = m_lvFileList.Items[0].Tag as BaseProcess;

                if (process.IsProcessed())
                {
                    DoNextOne();
                    return;
                }

                process.StartProcess();

                m_lvFileList.Items[0].SubItems[(int)tagColIndex.eStatus].Text = "transfering" ;
                m_lvFileList.Items[0].SubItems[(int)tagColIndex.eBeginTime].Text = DateTime.Now.ToLongTimeString(); 
            }
            else
            {
                process = m_lvFileList.SelectedItems[0].Tag as BaseProcess;
            }

            m_lblStatus.Text = process.GetProcessStatus();
            m_progressStatus.Value = process.GetProcessPercentage();

            // Checked before IsFinished so an already processed job is skipped without PostProcess
            // or a recorded result.
            if (process.IsProcessed())
            {
                DoNextOne();
                return;
            }
            else if (process.IsFinished())
            {
                process.PostProcess();

                // A non-empty error string decides failure; only a successful job gets an end
                // time.
                if (process.GetError() != "")
                {
                    m_lvFileList.SelectedItems[0].SubItems[((int)tagColIndex.eStatus)].Text = "fail";
                    m_lvFileList.SelectedItems[0].SubItems[((int)tagColIndex.eErrorMsg)].Text = process.GetError();
                }
                else
                {
                    m_lvFileList.SelectedItems[0].SubItems[((int)tagColIndex.eStatus)].Text = "done";
                    m_lvFileList.SelectedItems[0].SubItems[((int)tagColIndex.eEndTime)].Text = DateTime.Now.ToLongTimeString();
                }

                DoNextOne();
            }
        }

        private void DoNextOne()
        {
            // At the last row the run ends through the Cancel handler, which stops the timer and
            // restores the buttons; because the selection was just cleared, no row is marked
            // cancelled.
            if (m_lvFileList.SelectedIndices[0] == m_lvFileList.Items.Count - 1)
            {
                m_lvFileList.SelectedIndices.Clear();

                m_btnCancel.PerformClick();
                return;
            }

            int index = m_lvFileList.SelectedIndices[0];
            m_lvFileList.SelectedIndices.Clear();

            m_lvFileList.Items[index + 1].Selected = true;

            BaseProcess process = m_lvFileList.SelectedItems[0].Tag as BaseProcess;

            // Recurses past rows already processed; a trailing run of them reaches the last-row
            // branch above.
            if (process.IsProcessed())
            {
                DoNextOne();
                return;
            }

            process.StartProcess();

            m_lvFileList.SelectedItems[0].SubItems[((int)tagColIndex.eStatus)].Text = "transfering";
            m_lvFileList.SelectedItems[0].SubItems[((int)tagColIndex.eBeginTime)].Text = DateTime.Now.ToLongTimeString();
        }

        private void UpdateButtonStatus()
        {
            m_btnStart.Enabled = m_lvFileList.Items.Count > 0;
            m_btnDeleteAll.Enabled = m_lvFileList.Items.Count > 0;

            m_btnDelete.Enabled = m_lvFileList.SelectedIndices.Count > 0;
        }

        private void m_lvFileList_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButtonStatus();
        }
    }
}

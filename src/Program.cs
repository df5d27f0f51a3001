using System;
using System.Windows.Forms;

namespace BatchProcess
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs the main form on the STA thread that Windows Forms requires. The call returns
            // when that form closes.
            Application.Run(new FrmBatchProcess());
        }
    }
}

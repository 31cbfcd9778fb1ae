using System.Data.OracleClient;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;
using PRINONEX.Classes;

namespace PRINONEX.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Runs on the calling worker thread for about nine seconds, setting each value on the UI
        /// thread; the bar is painted 0 to 89 and never reaches 100.
        /// </summary>
        private void SetProgressBar()
        {
            for (int i = 0; i < 100; i++)
            {
                if (i == 90) return;
                int value = i;
                Invoke((MethodInvoker)delegate
                {
                    (PRINONEX.Classes.J_Var.frmMain.stbMessage.Items[(int)J_PanelIndex.e06_ProgressBar] as ToolStripProgressBar).Value = value;
                });
                Thread.Sleep(100);
            }
        }
        private void ThreadTask()
        {
            // SetProgressBar marshals each value onto the UI thread, since the status strip control
            // must not be touched from a worker thread.
            SetProgressBar();
        }
    }
}

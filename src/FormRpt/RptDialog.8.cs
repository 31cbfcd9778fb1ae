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
        /// Runs on the UI thread, blocking it about nine seconds; the bar is painted 0 to 89 and
        /// never reaches 100.
        /// </summary>
        private void SetProgressBar()
        {
            for (int i = 0; i < 100; i++)
            {
                if (i == 90) return;
                (PRINONEX.Classes.J_Var.frmMain.stbMessage.Items[7] as ToolStripProgressBar).Value = i;
                Thread.Sleep(100);
            }
        }
        private void ThreadTask()
        {
            // Invoke marshals SetProgressBar onto the UI thread, since the status strip control
            // must not be touched from a worker thread.
            Invoke(new MyDelegate(SetProgressBar));
        }
    }
}

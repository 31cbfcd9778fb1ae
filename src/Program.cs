using System;
using System.Windows.Forms;
using PRINONEX.Classes;

namespace PRINONEX
{
    static class Program
    {
        /// <summary>
        /// Sets the session values that the code reads, runs the start-up work on the database and hands over to the
        /// trial or licensed launcher, which shows the main window behind its checks.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            J_Var.J_pProjectName = typeof(Program).Assembly.GetName().Name;
            J_Var.J_pDatabaseType = J_DatabaseType.MsAccess;
            J_Var.J_pApplicationType = J_ApplicationType.StandAlone_SingleMachine;
            J_Var.J_pLoginScreen = J_LoginScreen.NO;

            Classes.PRINONEX PrinoNex = new Classes.PRINONEX();
            CommonService cmnService = new CommonService();

            // Licensed only when an activation code is recorded in the licensed registry folder; else trial (version type 1).
            bool blnLicensed = cmnService.J_GetRegistryKeyValue(Classes.PRINONEX.T_pCompanyName + "\\" + PrinoNex.GetRegistryFolder(), T_RegistrationInfo.Activ_Code.ToString()) != "";
            Classes.PRINONEX.T_pVersionType = blnLicensed ? 0 : 1;

            PrinoNex.T_SystemMaintenance();
            PrinoNex.GetMachineID();
            PrinoNex.GetSetup();
            PrinoNex.SET_TEMP_TABLES();

            if (blnLicensed)
                PrinoNex.T_LoadLicensedMainForm();
            else
                PrinoNex.T_LoadTrialMainForm();
        }
    }
}

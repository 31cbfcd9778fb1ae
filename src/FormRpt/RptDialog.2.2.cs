using System.Windows.Forms;

using DGControl;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using PRINONEX.Classes;
using CrystalDecisions.Windows.Forms;
using JAYA.VB;
namespace PRINONEX.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form 
    {
        /// <summary>
        /// Lists payees in one return whose PAN fails the structure check. The filters and the date
        /// range work as in the late-deduction report.
        /// </summary>
        public void PrintInvalidPANChecking(long BasicInfoID, string strFormNo, int intCompanyId, int intAsstId, string strFAYear, string strQuarter, string strDeducteeName, string strDeducteePAN)
        {
            Reports.Transaction.crDeducteeInvalidPAN rpt = new Reports.Transaction.crDeducteeInvalidPAN();
            rptcls = rpt;
            string DedCon = ""; string DedName = ""; string DedPan = ""; string Sort = "";
            // Form 24Q reads payees from the employee master. Every other form number reads them
            // from the deductee master. Sort holds the key column that is joined to PARTY_ID.
            if (strFormNo == "24Q")
            { DedCon = "MST_EMPLOYEE"; DedName = "EMPLOYEE_NAME"; DedPan = "EMPLOYEE_PAN"; Sort = "EMPLOYEE_ID"; }
            else
            { DedCon = "MST_DEDUCTEE"; DedName = "DEDUCTEE_NAME"; DedPan = "DEDUCTEE_PAN"; Sort = "DEDUCTEE_ID"; }

            // A PAN is listed when it is none of the three placeholder values and its fourth
            // character is none of C, P, H, F, A, T, B, L, J or G. Only that character is checked,
            // so other malformed PANs pass. The query uses IIF and MID as in Access SQL.
            strSQL = "" +
                          " SELECT    MST_TRANSACTING_PARTY.COMPANY_NAME,\r\n" +
                          "                                  MST_TRANSACTING_PARTY.TAN_NO,\r\n" +
                          "                                  MST_ASSESSMENT.ASST_YEAR,\r\n" +
                          "                                  TRN_CHALLAN.SL_NO,\r\n" +
                          "                                  TRN_DEDUCTEE_DETAILS.SL_NO, " + DedCon + "." + DedPan + " AS DEDUCTEE_PAN," + DedCon + "." + DedName + " AS DEDUCTEE_NAME,TRN_BASIC_INFO.QTR\r\n" +
                          "                        FROM      TRN_BASIC_INFO,\r\n" +
                          "                                  TRN_CHALLAN,\r\n" +
                          "                                  TRN_DEDUCTEE_DETAILS," + DedCon + ",MST_TRANSACTING_PARTY,\r\n" +
                          "                                  MST_ASSESSMENT \r\n" +
                          "                        WHERE     TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID\r\n" +
                          "                        AND       TRN_CHALLAN.CHALLAN_ID       = TRN_DEDUCTEE_DETAILS.CHALLAN_ID \r\n" +
                          "                        AND       TRN_DEDUCTEE_DETAILS.PARTY_ID=  " + DedCon + "." + Sort + "  AND      TRN_BASIC_INFO.COMPANY_ID    = MST_TRANSACTING_PARTY.COMPANY_ID \r\n" +
                          "                        AND       TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID \r\n" +
                          "                        AND       IIF(" + DedCon + "." + DedPan + " <> 'PANNOTAVBL' AND " + DedCon + "." + DedPan + " <> 'PANAPPLIED' AND " + DedCon + "." + DedPan + " <> 'PANINVALID' AND MID(" + DedCon + "." + DedPan + ", 4, 1) <> 'C' AND MID(" + DedCon + "." + DedPan + ", 4, 1) <> 'P' AND MID(" + DedCon + "." + DedPan + ", 4, 1) <> 'H' AND MID(" + DedCon + "." + DedPan + ", 4, 1) <> 'F' AND MID(" + DedCon + "." + DedPan + ", 4, 1) <> 'A' AND MID(" + DedCon + "." + DedPan + ", 4, 1) <> 'T' AND MID(" + DedCon + "." + DedPan + ", 4, 1) <> 'B' AND MID(" + DedCon + "." + DedPan + ", 4, 1) <> 'L' AND MID(" + DedCon + "." + DedPan + ", 4, 1) <> 'J' AND MID(" + DedCon + "." + DedPan + ", 4, 1) <> 'G' ,'INVALID'\r\n" +
                          "                                     ,'VALID') ='INVALID' \r\n" +
                          "                        AND       TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoID;

            // An empty string means no filter. A non-empty value is matched as a prefix.
            if (strDeducteeName != "")
                strSQL = strSQL + " AND " + DedCon + "." + DedName + " LIKE '" + cmnService.J_ReplaceQuote(strDeducteeName) + "%'";

            if (strDeducteePAN != "")
                strSQL = strSQL + " AND   " + DedCon + "." + DedPan + "  LIKE '" + cmnService.J_ReplaceQuote(strDeducteePAN) + "%'";

            strSQL += " ORDER BY " + DedCon + "." + DedName + " ";

            TextObject txtDateRange = (TextObject)rpt.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
            txtDateRange.Text = "From : " + PrinoNex.T_ReturnQuarterStartDate(strQuarter, strFAYear) + " To : " + PrinoNex.T_ReturnQuarterEndDate(strQuarter, strFAYear);

            string[,] ReportOptions = new[,] {                 
                                             {"txtReportTitle","Invalid PAN Structure"},
                                             {"txtFormNo",strFormNo}
                                             };
            this.Cursor = Cursors.Default;
            rptService.J_PreviewReport(ref rptcls, PRINONEX.Classes.PRINONEX.T_pCurrentForm, strSQL, ReportOptions);
        }
    }
}

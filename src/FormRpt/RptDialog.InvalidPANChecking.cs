/*
 * Lists the payees of one return whose PAN fails a structural check. The payee table is chosen by
 * form number, and a SQL query is built with optional name and PAN prefix filters. The quarter
 * date range is set on the report, and the shared report field, the query and the title options go
 * to rptService.J_PreviewReport.
 */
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
        /// An empty strDeducteeName or strDeducteePAN adds no condition. strQuarter and strFAYear
        /// only feed the printed date range.
        /// </summary>
        public void PrintInvalidPANChecking(long BasicInfoID, string strFormNo, int intCompanyId, int intAsstId, string strFAYear, string strQuarter, string strDeducteeName, string strDeducteePAN)
        {
            Reports.Transaction.crDeducteeInvalidPAN rpt = new Reports.Transaction.crDeducteeInvalidPAN();
            // rptcls is the class-level report reference that J_PreviewReport takes by ref, so it
            // must point at this report before the final call.
            rptcls = rpt;
            string strDedTable = ""; string strDedNameColumn = ""; string strDedPanColumn = ""; string strDedIdColumn = "";
            // Form 24Q reads payees from the employee master. Every other form number reads them
            // from the deductee master. strDedIdColumn holds the key column that is joined to PARTY_ID.
            if (strFormNo == "24Q")
            { strDedTable = "MST_EMPLOYEE"; strDedNameColumn = "EMPLOYEE_NAME"; strDedPanColumn = "EMPLOYEE_PAN"; strDedIdColumn = "EMPLOYEE_ID"; }
            else
            { strDedTable = "MST_DEDUCTEE"; strDedNameColumn = "DEDUCTEE_NAME"; strDedPanColumn = "DEDUCTEE_PAN"; strDedIdColumn = "DEDUCTEE_ID"; }

            strSQL = "" +
                          " SELECT    MST_TRANSACTING_PARTY.COMPANY_NAME,\r\n" +
                          "                                  MST_TRANSACTING_PARTY.TAN_NO,\r\n" +
                          "                                  MST_ASSESSMENT.ASST_YEAR,\r\n" +
                          "                                  TRN_CHALLAN.SL_NO,\r\n" +
                          "                                  TRN_DEDUCTEE_DETAILS.SL_NO, " + strDedTable + "." + strDedPanColumn + " AS DEDUCTEE_PAN," + strDedTable + "." + strDedNameColumn + " AS DEDUCTEE_NAME,TRN_BASIC_INFO.QTR\r\n" +
                          "                        FROM      TRN_BASIC_INFO,\r\n" +
                          "                                  TRN_CHALLAN,\r\n" +
                          "                                  TRN_DEDUCTEE_DETAILS," + strDedTable + ",MST_TRANSACTING_PARTY,\r\n" +
                          "                                  MST_ASSESSMENT \r\n" +
                          "                        WHERE     TRN_BASIC_INFO.BASIC_INFO_ID = TRN_CHALLAN.BASIC_INFO_ID\r\n" +
                          "                        AND       TRN_CHALLAN.CHALLAN_ID       = TRN_DEDUCTEE_DETAILS.CHALLAN_ID \r\n" +
                          "                        AND       TRN_DEDUCTEE_DETAILS.PARTY_ID=  " + strDedTable + "." + strDedIdColumn + "  AND      TRN_BASIC_INFO.COMPANY_ID    = MST_TRANSACTING_PARTY.COMPANY_ID \r\n" +
                          "                        AND       TRN_BASIC_INFO.ASST_ID       = MST_ASSESSMENT.ASST_ID \r\n" +
                          "                        AND       IIF(" + strDedTable + "." + strDedPanColumn + " <> 'PANNOTAVBL' AND " + strDedTable + "." + strDedPanColumn + " <> 'PANAPPLIED' AND " + strDedTable + "." + strDedPanColumn + " <> 'PANINVALID' AND MID(" + strDedTable + "." + strDedPanColumn + ", 4, 1) <> 'C' AND MID(" + strDedTable + "." + strDedPanColumn + ", 4, 1) <> 'P' AND MID(" + strDedTable + "." + strDedPanColumn + ", 4, 1) <> 'H' AND MID(" + strDedTable + "." + strDedPanColumn + ", 4, 1) <> 'F' AND MID(" + strDedTable + "." + strDedPanColumn + ", 4, 1) <> 'A' AND MID(" + strDedTable + "." + strDedPanColumn + ", 4, 1) <> 'T' AND MID(" + strDedTable + "." + strDedPanColumn + ", 4, 1) <> 'B' AND MID(" + strDedTable + "." + strDedPanColumn + ", 4, 1) <> 'L' AND MID(" + strDedTable + "." + strDedPanColumn + ", 4, 1) <> 'J' AND MID(" + strDedTable + "." + strDedPanColumn + ", 4, 1) <> 'G' ,'INVALID'\r\n" +
                          "                                     ,'VALID') ='INVALID' \r\n" +
                          "                        AND       TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoID;

            // Prefix match: the text goes through cmnService.J_ReplaceQuote and gets a trailing %,
            // so 'RAM' matches any name starting with RAM.
            if (strDeducteeName != "")
                strSQL = strSQL + " AND " + strDedTable + "." + strDedNameColumn + " LIKE '" + cmnService.J_ReplaceQuote(strDeducteeName) + "%'";

            // Same prefix match on the PAN column, so 'ABC' lists every invalid PAN beginning with
            // ABC.
            if (strDeducteePAN != "")
                strSQL = strSQL + " AND   " + strDedTable + "." + strDedPanColumn + "  LIKE '" + cmnService.J_ReplaceQuote(strDeducteePAN) + "%'";

            // ORDER BY is appended last so it follows any optional condition.
            strSQL += " ORDER BY " + strDedTable + "." + strDedNameColumn + " ";

            // The cast requires the object named txtFromToDate in the section at index 2 to be a
            // TextObject, otherwise it throws InvalidCastException.
            TextObject txtDateRange = (TextObject)rpt.ReportDefinition.Sections[2].ReportObjects["txtFromToDate"];
            // The bounds come from PrinoNex helpers for the quarter and year, not from the query
            // rows.
            txtDateRange.Text = "From : " + PrinoNex.T_ReturnQuarterStartDate(strQuarter, strFAYear) + " To : " + PrinoNex.T_ReturnQuarterEndDate(strQuarter, strFAYear);

            // Each row pairs a report object name with the text shown in it.
            string[,] ReportOptions = new[,] {                 
                                             {"txtReportTitle","Invalid PAN Structure"},
                                             {"txtFormNo",strFormNo}
                                             };
            this.Cursor = Cursors.Default;
            rptService.J_PreviewReport(ref rptcls, PRINONEX.Classes.PRINONEX.T_pCurrentForm, strSQL, ReportOptions);
        }
    }
}

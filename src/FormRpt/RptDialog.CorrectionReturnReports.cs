/*
 * Prints a correction return batch picked in the grid by filling the sub-reports of one report
 * object and then previewing it. The batch header row gives the form number, quarter, FA year and
 * ASST_ID, and three row counts decide whether the challan and deductee sub-reports get data at
 * all. Each sub-report is bound to the first table of a query run through dmlService. The company
 * and batch header query is handed to rptService.J_PreviewReport as the main data. The report
 * object rptcls and the strSQL string are fields of the form, and rptcls must exist before any
 * sub-report is opened.
 */
using System.Windows.Forms;

using System.Data;
using System.Drawing.Printing;
using System;
using System.Threading;
using System.Data.SqlClient;


using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Security.Cryptography.X509Certificates;

using PRINONEX.Classes;
using timer = System.Timers.Timer;
using PRINONEX.Reports.Certificates;
namespace PRINONEX.FormRpt
{
    public partial class RptDialog : Form
    {
        /// <summary>
        /// Takes no arguments and relies only on the current selection in grdvDescription,
        /// rereading everything from the database on each call. It returns nothing; the visible
        /// result is either a preview window opened by rptService or a message from
        /// cmnService.J_UserMessage when a step throws. The steps run strictly in order: batch
        /// lookup, quarter text, main query text, detail sub-reports gated by their counts,
        /// master-data sub-reports that are always bound, the salary sub-report, and last the
        /// preview.
        /// </summary>
        public void PrintCorrectionReturnReports()
        {
            // Replaced by the grid selection before any query uses it. Every batch-specific query
            // below filters on this one value, so all sub-reports describe the same batch.
            long lngBatchHeaderID = 0;
            // Only the single batch header query sets this, and that query's code closes and
            // disposes it before any other query runs.
            IDataReader dataReader = null;
            try
            {
                // Every OpenSubreport call below goes through rptcls, so this
                // assignment has to precede them.
                rptcls = new PRINONEX.Reports.Certificates.crITR24QForm();

                // cmnService returns the selected row's id, and Convert.ToInt64 converts it. A
                // value that is not a whole number throws FormatException, which lands in the
                // catch below: its message is shown and nothing is previewed.
                lngBatchHeaderID = Convert.ToInt64(cmnService.J_GenerateDataGridViewSelectedId(grdvDescription));

                // Only strReportQuery1 feeds the preview directly. strReportQuery2 and
                // strReportQuery3 are each reused for later sub-reports after their first query
                // has already been executed and bound. Overwriting them later therefore does not
                // change what an earlier sub-report received.
                string strReportQuery1 = "";
                string strReportQuery2 = "";
                string strReportQuery3 = "";
                string strReportQuery4 = "";
                string strReportQuery5 = "";
                // Stays empty unless Qtr is exactly Q1, Q2, Q3 or Q4. It is then embedded in the
                // main query as the QTR_ENDED column.
                string strQrtEnded = "";
                // Both are compared with exact, case-sensitive string equality further down.
                // strFormNo chooses the deductee sub-report and filters the section and reason
                // lists. Qtr picks the quarter text and gates the salary rows.
                string strFormNo = "", Qtr = "";
                // Compared against 7 and 8 further down to choose the section filter and the
                // TAX_DEDUCTED_HIGHER_RATE column. When no header row is read it stays 0, so
                // neither comparison holds.
                int ASST_ID = 0;
                // Used twice: to derive the quarter-ended text, and as the literal FAYEAR column
                // of the salary query. It stays empty when the batch header lookup reads no row.
                string strFAYear = "";

                // Each COUNT(*) result passes through Convert.ToString and
                // cmnService.J_ReturnInt32Value before widening to long. The challan and deductee
                // counts decide whether those sub-reports are filled, and the salary count is one
                // condition for real salary rows. All three are also written as quoted text into
                // the main query as CHALLAN_EXIST, DEDUCTEE_EXIST and SALARY_EXIST, so a batch
                // with 3 challans yields the string '3' there.
                long lngChallanCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM COR_TRN_CHALLAN WHERE BATCH_HEADER_ID = " + lngBatchHeaderID, J_QueryType.DirectQuery)));
                // Counted straight on COR_TRN_DEDUCTEE_DETAILS, without the joins the deductee
                // query applies. A nonzero count therefore does not guarantee that the deductee
                // query returns rows.
                long lngDeducteeCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM COR_TRN_DEDUCTEE_DETAILS WHERE BATCH_HEADER_ID = " + lngBatchHeaderID, J_QueryType.DirectQuery)));
                // Counted for every form, although salary rows are only fetched for a 24Q batch in
                // quarter Q4.
                long lngSalaryCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM COR_TRN_SALARY_DETAILS WHERE BATCH_HEADER_ID = " + lngBatchHeaderID, J_QueryType.DirectQuery)));



               
           
                // The inner join with MST_ASSESSMENT means a batch whose ASST_ID has no assessment
                // row returns no rows. Its header values then stay at their defaults, exactly as
                // for a batch id that does not exist.
                strSQL = "SELECT COR_HDR_BATCH.FORM_NO," +
                                 "COR_HDR_BATCH.QTR," +
                                 "MST_ASSESSMENT.FA_YEAR," + 
								 "MST_ASSESSMENT.ASST_ID " +
                          "FROM   COR_HDR_BATCH" +
                                 " INNER JOIN MST_ASSESSMENT" + 
								 " ON COR_HDR_BATCH.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                                    " WHERE  COR_HDR_BATCH.BATCH_HEADER_ID =" + lngBatchHeaderID;
                // strSQL is a field of the form rather than a local, so this assignment replaces
                // whatever value was left there before.
                dataReader = dmlService.J_ExecSqlReturnReader(strSQL);
                // A null reader ends the method quietly: no message, no preview and no sub-report
                // bound. A reader that simply has no rows does not stop here; the method continues
                // with empty header values.
                if (dataReader == null) return;
                // Only the last row read survives this loop. If the batch row is missing, ASST_ID
                // stays 0 and Qtr and strFormNo stay empty, so none of the form-specific branches
                // below match.
                while (dataReader.Read())
                {
                    // Convert.ToInt32 throws when ASST_ID is DBNull, and that exception goes to
                    // the catch. The Convert.ToString calls instead turn DBNull into an empty
                    // string.
                    ASST_ID = Convert.ToInt32(dataReader["ASST_ID"]);
                    strFAYear = Convert.ToString(dataReader["FA_YEAR"]);
                    Qtr = Convert.ToString(dataReader["QTR"]);
                    // All four values are taken in the same pass, so they always come from the
                    // same row. If the query ever returned several rows, that would be the last
                    // one.
                    strFormNo = Convert.ToString(dataReader["FORM_NO"]);
                }
                // The reader is closed and disposed before any other query goes through
                // dmlService.
                dataReader.Close();
                dataReader.Dispose();

                // Q1 to Q3 take the first four characters of strFAYear as the year. Q4 builds the
                // year from the first two characters plus the two starting at index 5. For an
                // FA_YEAR shaped like "ccyy-nn", Q2 gives "September ccyy" and Q4 gives "March
                // ccnn". Q4 needs at least seven characters and the others at least four. A
                // shorter value, including the empty string left by a missing row, makes Substring
                // throw ArgumentOutOfRangeException, ending in the catch.
                if (Qtr == "Q1")
                    strQrtEnded = "June " + strFAYear.Substring(0, 4);
                else if (Qtr == "Q2")
                    strQrtEnded = "September " + strFAYear.Substring(0, 4); 
                else if (Qtr == "Q3")
                    strQrtEnded = "December " + strFAYear.Substring(0, 4); 
                else if (Qtr == "Q4")
                    strQrtEnded = "March " + strFAYear.Substring(0, 2) + strFAYear.Substring(5, 2);

                // J_SQLDBFormat with Case_End turns this into the MINISTRY column of the main
                // query. A positive MINISTRY_ID shows the name joined from MST_MINISTRY, and 0
                // shows the free-text MINISTRY_OTHER. Each row pairs a condition with a result;
                // the second and fourth entries are flags handed to J_SQLDBFormat as they are.
                string[,] strArrayMinistry = {{ "COR_TRN_COMPANY.MINISTRY_ID > 0", "F", "MST_MINISTRY.MINISTRY_NAME", "F" },
                                           { "COR_TRN_COMPANY.MINISTRY_ID = 0", "F", "COR_TRN_COMPANY.MINISTRY_OTHER", "F" }};
                string[,] strArryPRN = {{ "TRN_BASIC_INFO.PRN_NO <> ''", "F", "Yes", "T" },
                                           { "TRN_BASIC_INFO.PRN_NO = ''", "F", "No", "T" }};


                // This is the main data for the report. It is not executed here but passed as text
                // to J_PreviewReport at the end. Every join has its own pair of parentheses, seven
                // in all, so adding a join means adding one more opening parenthesis at the front.
                // MST_STATE (twice) and COR_HDR_BATCH are inner joins, so a company row whose
                // STATE_ID or P_STATE_ID has no state row drops out. Category, D_STATE, ministry
                // and assessment are left joins that only leave columns null. Quotes in
                // strQrtEnded are doubled before embedding.
                strReportQuery1 = "SELECT COR_TRN_COMPANY.HDR_COMPANY_ID" +                                                  "         AS COMPANY_ID," +                     
                     " COR_TRN_COMPANY.COMPANY_NAME" +                                                   "                 AS COMPANY_NAME," +                     
                     " COR_TRN_COMPANY.TAN_NO" +                                                         "                 AS TAN_NO," +                     
                     " COR_TRN_COMPANY.PAN_NO" +                                                         "                 AS PAN_NO," +                     
                     " COR_TRN_COMPANY.BRANCH_DIV" +                                                     "                 AS BRANCH_DIV," +                     
                     " COR_TRN_COMPANY.D_CATEGORY_ID" +                                                  "                 AS D_CATEGORY_ID," +                     
                     " MST_CATEGORY.CATEGORY_DESCRIPTION" +                                              "                 AS CATEGORY_DESCRIPTION," +                     
                     " MST_CATEGORY.CATEGORY_CODE" +                                                     "                 AS CATEGORY_CODE," +                    
                     " ''" +                                                                             "                 AS ADDRESS_CHANGE," +                     
                     " COR_TRN_COMPANY.ADDRESS1" +                                                       "                 AS ADDRESS1," +                     
                     " COR_TRN_COMPANY.ADDRESS2" +                                                       "                 AS ADDRESS2," +                     
                     " COR_TRN_COMPANY.ADDRESS3" +                                                       "                 AS ADDRESS3," +                     
                     " COR_TRN_COMPANY.ADDRESS4" +                                                       "                 AS ADDRESS4," +                     
                     " COR_TRN_COMPANY.ADDRESS5" +                                                       "                 AS ADDRESS5," +                     
                     " COR_TRN_COMPANY.STATE_ID" +                                                       "                 AS STATE_ID," +                     
                     " MST_STATE.STATE_NAME" +                                                           "                 AS STATE_NAME," +                     
                     " COR_TRN_COMPANY.PIN_CODE" +                                                       "                 AS PIN_CODE," +                     
                     " COR_TRN_COMPANY.STD" +                                                            "                 AS STD," +                     
                     " COR_TRN_COMPANY.PHONE" +                                                          "                 AS PHONE," +                     
                     " COR_TRN_COMPANY.EMAIL" +                                                          "                 AS EMAIL," +                     
                     " COR_TRN_COMPANY.PERSON_NAME" +                                                    "                 AS PERSON_NAME," +                     
                     " COR_TRN_COMPANY.DESIGNATION" +                                                    "                 AS DESIGNATION," +                     
                     " COR_TRN_COMPANY.FATHER_NAME" +                                                    "                 AS FATHER_NAME," +                     
                     " ''" +                                                                             "                 AS P_ADDRESS_CHANGE," +                     
                     " COR_TRN_COMPANY.P_ADDRESS1" +                                                     "                 AS P_ADDRESS1," +                     
                     " COR_TRN_COMPANY.P_ADDRESS2" +                                                     "                 AS P_ADDRESS2," +                     
                     " COR_TRN_COMPANY.P_ADDRESS3" +                                                     "                 AS P_ADDRESS3," +                     
                     " COR_TRN_COMPANY.P_ADDRESS4" +                                                     "                 AS P_ADDRESS4," +                     
                     " COR_TRN_COMPANY.P_ADDRESS5" +                                                     "                 AS P_ADDRESS5," +                     
                     " COR_TRN_COMPANY.P_STATE_ID" +                                                     "                 AS P_STATE_ID," +                     
                     " RP_STATE.STATE_NAME" +                                                            "                 AS RP_STATE_NAME," +                     
                     " COR_TRN_COMPANY.P_PIN_CODE" +                                                     "                 AS P_PIN_CODE," +                     
                     " COR_TRN_COMPANY.P_PHONE" +                                                        "                 AS P_PHONE," +                     
                     " COR_TRN_COMPANY.P_STD" +                                                          "                 AS P_STD," +                     
                     " COR_TRN_COMPANY.P_EMAIL" +                                                        "                 AS P_EMAIL," +                     
                     " COR_TRN_COMPANY.P_MOBILE" +                                                       "                 AS P_MOBILE," +                     
                     " COR_TRN_COMPANY.PAO_CODE" +                                                       "                 AS PAO_CODE," +                     
                     " COR_TRN_COMPANY.PAO_REG_NO" +                                                     "                 AS PAO_REG_NO," +                     
                     " COR_TRN_COMPANY.DDO_CODE" +                                                       "                 AS DDO_CODE," +                     
                     " COR_TRN_COMPANY.DDO_REG_NO" +                                                     "                 AS DDO_REG_NO," +                     
                     " COR_TRN_COMPANY.D_STATE_ID" +                                                     "                 AS D_STATE_ID," +                     
                     " COR_TRN_COMPANY.AIN_NO" +                                                         "                 AS AIN_NO, " +
                     " COR_TRN_COMPANY.TAN_REG_NO" +                                                     "                 AS TAN_REG_NO, " +
                     " COR_TRN_COMPANY.ALT_STD" +                                                        "                 AS ALT_STD, " +
                     " COR_TRN_COMPANY.ALT_PHONE" +                                                      "                 AS ALT_PHONE, " +
                     " COR_TRN_COMPANY.ALT_EMAIL" +                                                      "                 AS ALT_EMAIL, " +
                     " COR_TRN_COMPANY.P_ALT_STD" +                                                      "                 AS P_ALT_STD, " +
                     " COR_TRN_COMPANY.P_ALT_PHONE" +                                                    "                 AS P_ALT_PHONE, " +
                     " COR_TRN_COMPANY.P_ALT_EMAIL" +                                                    "                 AS P_ALT_EMAIL, " +
                     " D_STATE.STATE_NAME" +                                                             "                 AS D_STATE_NAME, " +
                     " COR_TRN_COMPANY.MINISTRY_OTHER" +                                                 "                 AS MINISTRY_OTHER," +                     
                      cmnService.J_SQLDBFormat(strArrayMinistry, J_SQLColFormat.Case_End) +                   "        AS MINISTRY," +
                     " COR_HDR_BATCH.RECEIPT_NO" +                                                       "                 AS RECEIPT_NO," +                     
                     " COR_HDR_BATCH.FORM_NO" +                                                          "                 AS FORM_NO," +                    
                     " COR_HDR_BATCH.QTR" +                                                              "                 AS QTR," +                 
                     " " + cmnService.J_SQLDBFormat("COR_HDR_BATCH.DATE_OF_FILING", J_SQLColFormat.DateFormatDDMMYYYY) + " AS DATE_OF_FILING," +                     
                     " MST_ASSESSMENT.ASST_YEAR" +                                                       "                 AS ASST_YEAR," +                     
                     " MST_ASSESSMENT.FA_YEAR" +                                                         "                 AS FA_YEAR," +
                     "'"+strQrtEnded.Replace("'", "''")+"'" + "                           AS QTR_ENDED," +
                    "'"+lngChallanCount+"'" + "                       AS CHALLAN_EXIST," +
                    "'"+lngDeducteeCount+"'" + "                      AS DEDUCTEE_EXIST," +
                    "'"+lngSalaryCount+"'" + "        AS SALARY_EXIST " +
              "FROM    (((((((COR_TRN_COMPANY" +
                      " LEFT JOIN MST_CATEGORY" +
                      " ON COR_TRN_COMPANY.D_CATEGORY_ID = MST_CATEGORY.CATEGORY_ID)" +
                      " INNER JOIN MST_STATE" +
                      " ON COR_TRN_COMPANY.STATE_ID       = MST_STATE.STATE_ID)" +
                      " INNER JOIN MST_STATE AS RP_STATE" +
                      " ON COR_TRN_COMPANY.P_STATE_ID     = RP_STATE.STATE_ID)" +
                      " INNER JOIN COR_HDR_BATCH" +
                      " ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID)" +
                      " LEFT JOIN  MST_STATE AS D_STATE" +
                      " ON COR_TRN_COMPANY.D_STATE_ID     = D_STATE.STATE_ID)" +
                      " LEFT JOIN  MST_MINISTRY" +
                      " ON COR_TRN_COMPANY.MINISTRY_ID     = MST_MINISTRY.MINISTRY_ID)" +
                     " LEFT JOIN MST_ASSESSMENT" +
                      " ON MST_ASSESSMENT.ASST_ID          = COR_HDR_BATCH.ASST_ID)" +
              " WHERE   COR_HDR_BATCH.BATCH_HEADER_ID     = " + lngBatchHeaderID + " ";


                // Challan Details for 26Q , 24Q & 27Q
                if (lngChallanCount > 0)
                {
                    // Maps BOOK_ENTRY to the MODE_OF_TDS_DEPOSIT column: 1 gives 'B' and any other
                    // non-null value gives 'C'. These two results already carry their own SQL
                    // quotes and are flagged "F", the same as the rows whose result is a column
                    // name.
                    string[,] strArrayTdsMode = { { "COR_TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "'B'", "F" }, 
												             { "COR_TRN_CHALLAN.BOOK_ENTRY <> 1 ", "F", "'C'", "F" }};

                    // For the CHALLAN_NO column, BOOK_ENTRY 0 picks CHALLAN_NO and 1 picks
                    // TRANSFER_VOUCHER_NO. Any other value matches neither row and is left to the
                    // else part that J_SQLDBFormat adds when given J_ElsePart.YES.
                    string[,] strArrayChallanNo = { { "COR_TRN_CHALLAN.BOOK_ENTRY = 0 ", "F", "COR_TRN_CHALLAN.CHALLAN_NO", "F" }, 
												             { "COR_TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" }};

                    // Returns one row per challan of the batch, ordered by the challan's SL_NO.
                    // COR_TRN_COMPANY and COR_HDR_BATCH are joined on BATCH_HEADER_ID alone, so
                    // each challan repeats once for every company row that shares that batch id.
                    // Section and minor head are left joins, so a challan without matching master
                    // rows stays in the result with those columns null.
                    strReportQuery2 = "SELECT  COR_TRN_COMPANY.HDR_COMPANY_ID" +                                                                         "         AS COMPANY_ID," +  
                                               " COR_TRN_COMPANY.COMPANY_NAME" +                                                                       "         AS COMPANY_NAME," + 
                                               " COR_TRN_COMPANY.TAN_NO" +                                                                             "         AS TAN_NO," + 
                                               " MST_ASSESSMENT.FA_YEAR" +                                                                           "           AS FA_YEAR," +
                                               " COR_TRN_CHALLAN.TRN_CHALLAN_ID" +                                                                     "         AS CHALLAN_ID," + 
                                               " COR_HDR_BATCH.FORM_NO" +                                                                              "         AS FORM_NO," + 
                                               " COR_HDR_BATCH.QTR" +                                                                                  "         AS QTR, " +  
                                               " COR_TRN_CHALLAN.DEPOSIT_DATE" +                                                                       "         AS DEPOSIT_DATE, " + 
                                               " MST_SECTION.SECTION_ID" +                                                                             "         AS SECTION_ID, " +  
                                               " MST_SECTION.SECTION_NAME" +                                                                           "         AS SECTION_NO, " +  
                                               " MST_SECTION.SECTION_DESCRIPTION" +                                                                    "         AS SECTION_DESCRIPTION, " +  
                                               " COR_TRN_CHALLAN.BSR_CODE" +                                                                           "         AS BSR_CODE, " +  
                                                cmnService.J_SQLDBFormat(strArrayChallanNo, J_SQLColFormat.Case_End, J_ElsePart.YES) +                    "     AS CHALLAN_NO, " + 
                                               " COR_TRN_CHALLAN.CHEQUE_NO" +                                                                          "         AS CHEQUE_NO, " + 
                                               " COR_TRN_CHALLAN.TDS" +                                                                                "         AS TDS, " + 
                                               " COR_TRN_CHALLAN.SURCHARGE" +                                                                          "         AS SURCHARGE, " + 
                                               " COR_TRN_CHALLAN.EDUCATION_CESS" +                                                                     "         AS EDUCATION_CESS, " +  
                                               " COR_TRN_CHALLAN.INTEREST" +                                                                           "         AS INTEREST, " + 
                                               " COR_TRN_CHALLAN.LATE_FEE" +                                                                           "         AS LATE_FEE, " +
                                               " COR_TRN_CHALLAN.OTHERS" +                                                                             "         AS OTHERS, " +
                                               " COR_TRN_CHALLAN.SL_NO" +                                                                              "         AS SL_NO, " +
                                               "  " + cmnService.J_SQLDBFormat(strArrayTdsMode, J_SQLColFormat.Case_End, J_ElsePart.YES) +                    "       AS MODE_OF_TDS_DEPOSIT, " + 
                                               " MST_MINOR_HEAD.MINOR_HEAD_CODE" +                                                                     "         AS MINOR_HEAD, " +  
                                               " MST_MINOR_HEAD.MINOR_HEAD_DESC" +                                                                     "         AS MINOR_HEAD_DETAILS, " +   
                                               " COR_TRN_CHALLAN.TOT_TAX" +                                                                            "         AS TOT_TAX, " +
                                               " COR_TRN_COMPANY.PERSON_NAME" +                                                                        "         AS PERSON_NAME," +
                                               " COR_TRN_COMPANY.DESIGNATION" +                                                                        "         AS DESIGNATION," +
                                               " COR_TRN_COMPANY.ADDRESS3" +                                                                           "         AS P_ADDRESS3 " +


                                       " FROM  (((((COR_TRN_CHALLAN" + 
                                               " INNER JOIN COR_TRN_COMPANY" +
                                               " ON COR_TRN_CHALLAN.BATCH_HEADER_ID  = COR_TRN_COMPANY.BATCH_HEADER_ID)" + 
                                               " INNER JOIN COR_HDR_BATCH" +
                                               " ON COR_TRN_CHALLAN.BATCH_HEADER_ID  = COR_HDR_BATCH.BATCH_HEADER_ID)" + 
                                               " INNER JOIN MST_ASSESSMENT" +
                                               " ON COR_HDR_BATCH.ASST_ID = MST_ASSESSMENT.ASST_ID)" +
                                               " LEFT JOIN MST_SECTION" +
                                              " ON COR_TRN_CHALLAN.SECTION_ID       = MST_SECTION.SECTION_ID)" + 
                                             " LEFT JOIN MST_MINOR_HEAD" +
                                               " ON  COR_TRN_CHALLAN.MINOR_HEAD_ID   = MST_MINOR_HEAD.MINOR_HEAD_ID)" +

                                      "WHERE  COR_TRN_CHALLAN.BATCH_HEADER_ID    = " + lngBatchHeaderID + " " +
                                      "ORDER BY " + 
                                      "COR_TRN_CHALLAN.SL_NO ";

                    // Only the first table of the returned DataSet is used. When the batch has no
                    // challans, this sub-report is never given a data source here.
                    rptcls.OpenSubreport("crSubRptChallanDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strReportQuery2).Tables[0]);
                }

                // Deductee Details
                if (lngDeducteeCount > 0)
                {
                    // The text column follows BOOK_ENTRY the same way as strArrayChallanNo: 1
                    // picks TRANSFER_VOUCHER_NO and 0 picks CHALLAN_NO.
                    string[,] strArrayChallanNoText = { { "COR_TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "TRANSFER_VOUCHER_NO", "F" }, 
					                                 { "COR_TRN_CHALLAN.BOOK_ENTRY = 0 ", "F", "CHALLAN_NO", "F" }};
                    // This is the nested mapping used inside strArrayGrossingUpOrPurchase: 'Y' shows as
                    // "Yes" and 'N' shows as blank.
                    string[,] strArrayGrossingUp = { { "='Y'", "T", "Yes", "T" }, { "='N'", "T", "", "T" } };
                    // This becomes the single GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE column,
                    // whose meaning changes with the form. For 27Q it is the grossing-up indicator
                    // mapped through strArrayGrossingUp, for 27EQ it is the total purchase value,
                    // and for 26Q and 24Q it is empty.
                    string[,] strArrayGrossingUpOrPurchase = { { "COR_HDR_BATCH.FORM_NO = '27Q'", "F", cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR", J_SQLColFormat.Case_End, strArrayGrossingUp), "F" },
                                                   { "COR_HDR_BATCH.FORM_NO = '27EQ'", "F", "COR_TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE", "F" }, 
										               { "COR_HDR_BATCH.FORM_NO = '26Q'", "F", "", "T" }, 
										               { "COR_HDR_BATCH.FORM_NO = '24Q'", "F", "", "T" }};

                    // Turns CASH_BOOK_ENTRY 1 and 0 into the text Y and N for the CASH_BOOK_ENTRY
                    // column. No else part is requested for this mapping.
                    string[,] strArrayCashBookEntry = { { "COR_TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 1", "F", "Y", "T" },
												   { "COR_TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 0", "F", "N", "T" }};
                    // Same mapping as the challan block's strArrayChallanNo, declared again
                    // because that array only exists inside the challan block. This one fills
                    // CHALLAN_NO, while strArrayChallanNoText fills CHALLAN_NO_TEXT with the
                    // matching column name as text.
                    string[,] strArrayChallanNo = { { "COR_TRN_CHALLAN.BOOK_ENTRY = 0 ", "F", "COR_TRN_CHALLAN.CHALLAN_NO", "F" }, 
                                                 { "COR_TRN_CHALLAN.BOOK_ENTRY = 1 ", "F", "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO", "F" }};

                    // Returns one row per deductee detail, each carrying its challan's amounts, so
                    // challan columns repeat for every deductee under that challan. The inner join
                    // on TRN_CHALLAN_ID drops a deductee whose challan id has no challan row.
                    // MST_SECTION is joined twice: through the challan's SECTION_ID for
                    // SECTION_NO, and as DD_MST_SECTION through the deductee's SECTION_ID for
                    // SECTION_NO_DD. The ORDER BY groups deductees under their challan, then
                    // follows deductee SL_NO, with the detail id breaking ties.
                    strReportQuery3 = "SELECT COR_TRN_COMPANY.HDR_COMPANY_ID" +                                                                                           "             AS COMPANY_ID," +
                     " COR_TRN_COMPANY.COMPANY_NAME" +                                                                                       "                  AS COMPANY_NAME," + 
                     " COR_TRN_COMPANY.TAN_NO" +                                                                                             "                  AS TAN_NO," + 
                     " COR_TRN_CHALLAN.TRN_CHALLAN_ID" +                                                                                     "                  AS CHALLAN_ID," +  
                     cmnService.J_SQLDBFormat(strArrayChallanNo, J_SQLColFormat.Case_End, J_ElsePart.YES) +                            "     AS CHALLAN_NO," + 
                     cmnService.J_SQLDBFormat(strArrayChallanNoText, J_SQLColFormat.Case_End, J_ElsePart.YES) +                            "     AS CHALLAN_NO_TEXT, " + 
                     " COR_TRN_CHALLAN.BSR_CODE" +                                                                                           " AS BSR_CODE," +
                     " COR_TRN_CHALLAN.DEPOSIT_DATE" +                                                                                       " AS DEPOSIT_DATE," +
                     " COR_TRN_CHALLAN.CTRL_TOT_TAX" +                                                                                       " AS TOTAL_TDS," +
                     " COR_TRN_CHALLAN.INTEREST_ALLOCATED" +                                                                                 " AS INTEREST_ALLOCATED," +
                     " COR_TRN_CHALLAN.OTHERS_ALLOCATED" +                                                                                   " AS OTHERS_ALLOCATED," +
                     " COR_TRN_CHALLAN.TOT_TAX" +                                                                                            " AS TOTAL_ABOVE," +
                     " COR_TRN_DEDUCTEE_DETAILS.TRN_DEDUCTEE_DETAIL_ID" +                                                                    " AS DEDUCTEE_ID," +
                     " COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME" +                                                                             " AS DEDUCTEE_NAME," +        
                     " COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_REF" +                                                                              " AS EMPLOYEE_REF," +
                     " COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN" +                                                                              " AS DEDUCTEE_PAN," +
                     " COR_TRN_DEDUCTEE_DETAILS.SL_NO" +                                                                                     " AS SL_NO," +
                     " COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE" +                                                                              " AS PAYMENT_DATE," +
                     " COR_TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE" +                                                                             " AS DEDUCTED_DATE," +
                     " MST_SECTION.SECTION_NO" +                                                                                             " AS SECTION_NO," +
                     " COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT" +                                                                            " AS PAYMENT_AMOUNT," +
                     " COR_TRN_DEDUCTEE_DETAILS.RATE" +                                                                                      " AS RATE," +
                     " COR_TRN_DEDUCTEE_DETAILS.TAX_AMOUNT" +                                                                                " AS TAX_AMOUNT," +
                     " COR_TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT" +                                                                          " AS SURCHARGE_AMOUNT," +
                     " COR_TRN_DEDUCTEE_DETAILS.CESS_AMOUNT" +                                                                               " AS CESS_AMOUNT," +
                     " COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT" +                                                                              " AS TOTAL_AMOUNT," +
                     " COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT" +                                                                      " AS TAX_DEPOSITED_AMOUNT," +
                     " MST_REASON.REASON" +                                                                                                  " AS NON_DEDUCTION_FLAG," +
                     " MST_ASSESSMENT.FA_YEAR" +                                                                                  " AS FA_YEAR," +
                     " COR_HDR_BATCH.FORM_NO" +                                                                                              " AS FORM_NO,"+
                     " COR_HDR_BATCH.QTR" +                                                                                                  " AS QTR,"+
                     " '' AS DEDUCTEE_CODE," +
                     "" + cmnService.J_SQLDBFormat(strArrayCashBookEntry, J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY," +
                     "" + cmnService.J_SQLDBFormat(strArrayGrossingUpOrPurchase, J_SQLColFormat.Case_End) + " AS GROSSING_UP_INDICATOR_TOT_VALUE_PURCHASE," +
                     " COR_TRN_CHALLAN.TDS" +                                                                                                " AS TDS," +
                     " COR_TRN_CHALLAN.SURCHARGE" +                                                                                          " AS SURCHARGE," +
                     " COR_TRN_CHALLAN.EDUCATION_CESS" +                                                                                     " AS EDUCATION_CESS," +
                     " COR_TRN_CHALLAN.OTHERS" +                                                                                             " AS OTHERS," +
                     " COR_TRN_CHALLAN.INTEREST" +                                                                                           " AS INTEREST," +
                     " COR_TRN_COMPANY.PERSON_NAME" +                                                                                        " AS PERSON_NAME, " +
                     " COR_TRN_COMPANY.DESIGNATION" +                                                                                        " AS DESIGNATION, " +
                     " COR_TRN_COMPANY.ADDRESS3" +                                                                                           " AS P_ADDRESS3, " +
                     " DD_MST_SECTION.SECTION_NO" +                                                                                          " AS SECTION_NO_DD, " +
                     " COR_TRN_DEDUCTEE_DETAILS.REASON_ID" +                                                                                      " AS REASON_ID, " +
                     " COR_TRN_DEDUCTEE_DETAILS.CERTIFICATE_NO" +                                                                                  " AS CERTIFICATE_NO, " +
                     " MST_REASON.REASON" +                                                                                                  " AS REASON, " +
                     " MST_REASON.DESCRIPTION" +                                                                                             " AS REASON_DESCRIPTION, " +
                     "COR_TRN_DEDUCTEE_DETAILS.TDS_APPLICABILITY_ID" +                                                            " AS TDS_APPLICABILITY_ID, " +
                     " MST_TDS_APPLICABILITY.TDS_APPLICABILITY_CODE" +                                                            " AS TDS_APPLICABILITY_CODE, " +
                     " COR_TRN_DEDUCTEE_DETAILS.REMITTANCE_ID" +                                                                  " AS REMITTANCE_ID, " +
                     " MST_REMITTANCE.REMITTANCE_DESC" +                                                                          " AS REMITTANCE_DESC, " +
                     " COR_TRN_DEDUCTEE_DETAILS.UNIQUE_ACKN" +                                                                        " AS UNIQUE_ACKN, " +
                     " COR_TRN_DEDUCTEE_DETAILS.COUNTRY_ID" +                                                                     " AS COUNTRY_ID, " + 
                     " MST_COUNTRY.COUNTRY_DESC" +                                                                                " AS COUNTRY_DESC, " +
                     " COR_TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE" +                                                             " AS TOT_VALUE_PURCHASE "+
              " FROM   ((((((((((COR_TRN_DEDUCTEE_DETAILS" +
                     " INNER JOIN COR_TRN_CHALLAN" +
                     " ON COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID = COR_TRN_CHALLAN.TRN_CHALLAN_ID)" + 
                     " INNER JOIN COR_TRN_COMPANY" + 
                     " ON COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID)" + 
                     " INNER JOIN COR_HDR_BATCH" + 
                     " ON COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID)" + 
                     " LEFT  JOIN MST_SECTION" + 
                     " ON COR_TRN_CHALLAN.SECTION_ID               = MST_SECTION.SECTION_ID)" + 
                     " INNER JOIN MST_ASSESSMENT" + 
                     " ON COR_HDR_BATCH.ASST_ID                    = MST_ASSESSMENT.ASST_ID)" + 
                     " LEFT JOIN MST_SECTION  AS DD_MST_SECTION" +
                     " ON COR_TRN_DEDUCTEE_DETAILS.SECTION_ID      = DD_MST_SECTION.SECTION_ID)" + 
                     " LEFT JOIN MST_REASON" +
                     " ON COR_TRN_DEDUCTEE_DETAILS.REASON_ID       = MST_REASON.REASON_ID)"  + 
                      " LEFT JOIN MST_TDS_APPLICABILITY" +
                     " ON COR_TRN_DEDUCTEE_DETAILS.TDS_APPLICABILITY_ID=MST_TDS_APPLICABILITY.TDS_APPLICABILITY_ID)" +
                    " LEFT JOIN MST_REMITTANCE" +
                     " ON COR_TRN_DEDUCTEE_DETAILS.REMITTANCE_ID=MST_REMITTANCE.REMITTANCE_ID)" +  
                    " LEFT JOIN MST_COUNTRY" +  
                     " ON COR_TRN_DEDUCTEE_DETAILS.COUNTRY_ID=MST_COUNTRY.COUNTRY_ID)" +  
         "WHERE  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID          = " + lngBatchHeaderID + 
         " ORDER BY COR_TRN_CHALLAN.TRN_CHALLAN_ID," +
                       "COR_TRN_CHALLAN.SL_NO," +
                      "COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                      "COR_TRN_DEDUCTEE_DETAILS.TRN_DEDUCTEE_DETAIL_ID ";


                    // The same query text feeds a different sub-report for each form, and it runs
                    // only inside the matching branch. A form number other than these four runs no
                    // deductee query and binds nothing, even when deductee rows exist.
                    if (strFormNo == "24Q")
                        rptcls.OpenSubreport("crSubRptEmployeeDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strReportQuery3).Tables[0]);
                    else if (strFormNo == "26Q")
                        rptcls.OpenSubreport("crSubRptDeductee_Details_26Q").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strReportQuery3).Tables[0]);
                    else if (strFormNo == "27Q")
                        rptcls.OpenSubreport("crSubRptDeductee_Details_27Q").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strReportQuery3).Tables[0]);
                    else if (strFormNo == "27EQ")
                        rptcls.OpenSubreport("crSubRptDeductee_Details_27EQ").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strReportQuery3).Tables[0]);

                }

                // Lists every MST_SECTION row whose FORM_NAME equals the batch's form number, with
                // quotes in the form number doubled. An empty strFormNo, left when no header row
                // was read, matches only rows whose FORM_NAME is empty.
                strReportQuery4 = "     SELECT  SECTION_ID           ,"                                               +
                                "             FORM_NAME            ,"                                               +
                                "             SECTION_TYPE         ,"                                               +
                                "             SECTION_NAME         ,"                                               +
                                "             SECTION_NO           ,"                                               +
                                "             SECTION_DESCRIPTION  ,"                                               +
                                "             ASST_ID              ,"                                               + 
                                "             VALID_UPTO_ASST_ID         "                                       + 
                                "   FROM   MST_SECTION      "                                                       +
								"   WHERE  FORM_NAME = '"+strFormNo.Replace("'", "''")+"' ";

                // For a 26Q batch with ASST_ID of 8 or more, section 194I is dropped from the
                // list. With ASST_ID of 7 or less, or for any other form, it stays.
                if (ASST_ID > 7 && strFormNo == "26Q")
                {
                strReportQuery4 = strReportQuery4 + 
					            "     AND    SECTION_NO <> '194I' ";
                }

                // ORDER BY is appended only after the optional AND clause, because a condition
                // placed after ORDER BY would not be valid SQL.
                strReportQuery4 = strReportQuery4 +
                                "     ORDER BY SECTION_NO ";

                // Bound on every run whatever the row counts, unlike the challan and deductee
                // sub-reports.
                rptcls.OpenSubreport("crSubRptSectionDetail").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strReportQuery4).Tables[0]);

                // Lists the reasons defined for the batch's form number, sorted by REASON. The
                // form number again has its quotes doubled before embedding.
                strReportQuery5 = "SELECT REASON_ID             ,"                                                    +
                                "             FORM_NO               ,"                                                +
                                "             REASON                ,"                                                +
                                "             DESCRIPTION           ,"                                                +
                                "             CERTIFICATE_REQD      ,"                                                + 
                                "             CERTIFICATE_NOT_ALLOWED      "                                          + 
                                "  FROM   MST_REASON      "                                                           +
                                "  WHERE  FORM_NO = '"+strFormNo.Replace("'", "''")+"'" +
                                "  ORDER BY REASON";
                // Also bound on every run, independent of whether any deductee row refers to these
                // reasons.
                rptcls.OpenSubreport("crSubRptRemarksForDeductions").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strReportQuery5).Tables[0]);

                // strReportQuery2 can be reused because the challan query it held was already
                // executed when its sub-report was bound. Only remittances with INACTIVE_FLAG 0
                // are listed, sorted by description. The list does not depend on the selected
                // batch.
                strReportQuery2 = "SELECT REMITTANCE_ID         ,"                                                    +
                                "             REMITTANCE_DESC       ,"                                                +
                                "             REMITTANCE_CODE       ,"                                                +
                                "             INACTIVE_FLAG                "                                       +    
                                "  FROM   MST_REMITTANCE      "                                                      +
                                "  WHERE  INACTIVE_FLAG = 0"                                                         +
                                "  ORDER BY REMITTANCE_DESC";

                    // Bound on every run, for every form number.
                    rptcls.OpenSubreport("crSubRptRemittance").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strReportQuery2).Tables[0]);




                // Reuses strReportQuery3 after the deductee query has already run in its branch.
                // The whole country master is listed by description with no filter.
                strReportQuery3 = "SELECT COUNTRY_ID     ,"                                                         +
                                "             COUNTRY_DESC   ,"                                                +
                                "             COUNTRY_CODE          "                                          +    
                                "  FROM   MST_COUNTRY      "                                                      + 
                                "  ORDER BY COUNTRY_DESC";

                    // Bound on every run, for every form number.
                    rptcls.OpenSubreport("crSubRptCountry").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strReportQuery3).Tables[0]);

       
                
              
                // Maps TAX_DEDUCTED_HIGHER_RATE 1 and 0 to Yes and No. The mapping is only used
                // when ASST_ID is above 8.
                string[,] strArrayHigherRate = { { "COR_TRN_SALARY_DETAILS.TAX_DEDUCTED_HIGHER_RATE = 1", "T", "Yes", "T" }, 
                                                   { "COR_TRN_SALARY_DETAILS.TAX_DEDUCTED_HIGHER_RATE = 0", "T", "No", "T" }};

                // The salary select list is built in pieces, so this first piece ends with a comma
                // for the next appended column. Many columns are the constant 0 under a fixed
                // alias. The result therefore has those column names even though no stored value
                // is read for them.
                strReportQuery2 = "SELECT COR_TRN_COMPANY.HDR_COMPANY_ID     AS COMPANY_ID," +
                           "              COR_TRN_COMPANY.COMPANY_NAME," +
                           "              COR_TRN_COMPANY.TAN_NO," +
                           "              COR_TRN_COMPANY.PAN_NO," +
                           "              COR_HDR_BATCH.QTR," +
                           "              COR_HDR_BATCH.FORM_NO," +
                           "              ''  AS EMPLOYEE_ID," +
                           "              COR_TRN_SALARY_DETAILS.EMPLOYEE_NAME," +
                           "              COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN," +
                           "              COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY   AS CATEGORY,"+
                           "              "+cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.FROM_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY)+"  AS FROM_DATE,"+
                           "              "+cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.TO_DATE", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY)+"  AS TO_DATE,"+

                           "              COR_TRN_SALARY_DETAILS.TRN_SALARY_DETAILS_ID," +
                           "              COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID," +
                           "              COR_TRN_SALARY_DETAILS.FROM_DATE," +
                           "              COR_TRN_SALARY_DETAILS.TO_DATE," +
                           "              0                                      AS TS_GS_SEC_17_1," +
                           "              0                                      AS TS_GS_SEC_17_2," +

                           "              0  AS TS_GS_SEC_17_3," +
                           "              0  AS TS_GS_TOTAL," +
                           "              0  AS TS_LA_ITEM_1_DESC," +
                           "              0  AS TS_LA_ITEM_1," +
                           "              0  AS TS_LA_ITEM_2_DESC," +
                           "              0  AS TS_LA_ITEM_2," +
                           "              0  AS TS_LA_TOTAL," +
                           "              COR_TRN_SALARY_DETAILS.TS_BALANCE," +
                           "              COR_TRN_SALARY_DETAILS.US_16_EA," +
                           "              COR_TRN_SALARY_DETAILS.US_16_TE," +
                           "              COR_TRN_SALARY_DETAILS.US_16_AGGREGATE," +
                           "              COR_TRN_SALARY_DETAILS.INCOME_CHARGEABLE," +
                           "              0  AS AIS_ITEM_1_DESC," +
                           "              0  AS AIS_ITEM_1," +
                           "              0  AS AIS_ITEM_2_DESC," +
                           "              0  AS AIS_ITEM_2," +
                           "              0  AS AIS_ITEM_3_DESC," +
                           "              0  AS AIS_ITEM_3," +
                           "              0  AS AIS_ITEM_4_DESC," +
                           "              0  AS AIS_ITEM_4," +
                           "              COR_TRN_SALARY_DETAILS.AIS_Total," +
                           "              COR_TRN_SALARY_DETAILS.GROSS_TOTAL_INCOME," +
                           "              0  AS CVIA_SEC80C_ITEM_1_DESC," +
                           "              0  AS CVIA_SEC80C_ITEM_1," +
                           "              0  AS CVIA_SEC80C_ITEM_2_DESC," +
                           "              0  AS CVIA_SEC80C_ITEM_2," +
                           "              0  AS CVIA_SEC80C_ITEM_3_DESC," +
                           "              0  AS CVIA_SEC80C_ITEM_3," +
                           "              0  AS CVIA_SEC80C_ITEM_4_DESC," +
                           "              0  AS CVIA_SEC80C_ITEM_4," +
                           "              0  AS CVIA_SEC80C_ITEM_5_DESC," +
                           "              0  AS CVIA_SEC80C_ITEM_5," +
                           "              0  AS CVIA_SEC80C_ITEM_6_DESC," +
                           "              0  AS CVIA_SEC80C_ITEM_6," +
                           "              0  AS CVIA_SEC80C_GROSS_TOTAL," +
                           "              0  AS CVIA_SEC80C_DED_TOTAL," +
                           "              0  AS CVIA_SEC80CCC_GROSS_AMOUNT," +
                           "              0  AS CVIA_SEC80CCC_DED_AMOUNT," +
                           "              0  AS CVIA_SEC80CCD_GROSS_AMOUNT," +
                           "              0  AS CVIA_SEC80CCD_DED_AMOUNT," +
                           "              COR_TRN_SALARY_DETAILS.CVIA_SEC80CCE_TOTAL_DED_AMOUNT," +
                           "              0  AS CVIA_OTH_ITEM_1_DESC," +
                           "              0  AS CVIA_OTH_ITEM_1_GROSS_AMOUNT," +
                           "              0  AS CVIA_OTH_ITEM_1_QUAL_AMOUNT," +
                           "              0  AS CVIA_OTH_ITEM_1_DED_AMOUNT," +
                           "              0  AS CVIA_OTH_ITEM_2_DESC," +
                           "              0  AS CVIA_OTH_ITEM_2_GROSS_AMOUNT," +
                           "              0  AS CVIA_OTH_ITEM_2_QUAL_AMOUNT," +
                           "              0  AS CVIA_OTH_ITEM_2_DED_AMOUNT," +
                           "              0  AS CVIA_OTH_ITEM_3_DESC," +
                           "              0  AS CVIA_OTH_ITEM_3_GROSS_AMOUNT," +
                           "              0  AS CVIA_OTH_ITEM_3_QUAL_AMOUNT," +
                           "              0  AS CVIA_OTH_ITEM_3_DED_AMOUNT," +
                           "              0  AS CVIA_OTH_ITEM_4_DESC," +
                           "              0  AS CVIA_OTH_ITEM_4_GROSS_AMOUNT," +
                           "              0  AS CVIA_OTH_ITEM_4_QUAL_AMOUNT," +
                           "              0  AS CVIA_OTH_ITEM_4_DED_AMOUNT," +
                           "              0  AS CVIA_OTH_ITEM_5_DESC," +
                           "              0  AS CVIA_OTH_ITEM_5_GROSS_AMOUNT," +
                           "              0  AS CVIA_OTH_ITEM_5_QUAL_AMOUNT," +
                           "              0  AS CVIA_OTH_ITEM_5_DED_AMOUNT," +
                           "              COR_TRN_SALARY_DETAILS.CVIA_OTH_DED_TOTAL," +
                           "              COR_TRN_SALARY_DETAILS.CVIA_DED_TOTAL," +
                           "              COR_TRN_SALARY_DETAILS.TOTAL_INCOME," +
                           "              COR_TRN_SALARY_DETAILS.TAX_TOTAL_INCOME," +
                           "              COR_TRN_SALARY_DETAILS.SCHG_TOTAL_INCOME," +
                           "              COR_TRN_SALARY_DETAILS.ECESS_TOTAL_INCOME," +
                           "              COR_TRN_SALARY_DETAILS.TAX_PAYABLE_AGGREGATE," +
                           "              COR_TRN_SALARY_DETAILS.US_89_LESS," +
                           "              COR_TRN_SALARY_DETAILS.TAX_PAYABLE," +
                           "              COR_TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED," +
                           "              COR_TRN_SALARY_DETAILS.SHORTFALL_TAX," +
                           "              0  AS ENTRY_MODE," +
                           "              COR_TRN_SALARY_DETAILS.SL_NO," +
                           "              0  AS CVIA_SEC80CCF_GROSS_AMOUNT," +
                           "              COR_TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT," +
                           "              0  AS TS_LA_ITEM_3_DESC," +
                           "              0  AS TS_LA_ITEM_3," +
                           "              0  AS TS_LA_ITEM_4_DESC," +
                           "              0  AS TS_LA_ITEM_4," +
                           "              0  AS TS_LA_ITEM_5_DESC," +
                           "              0  AS TS_LA_ITEM_5," +
                           "              0  AS CVIA_SEC80CCG_GROSS_AMOUNT," +
                           "              COR_TRN_SALARY_DETAILS.CVIA_SEC80CCG_DED_AMOUNT," +
                           "              COR_TRN_SALARY_DETAILS.TAXABLE_AMOUNT," +
                           "              COR_TRN_SALARY_DETAILS.REPORTED_TAXABLE_AMOUNT," +
                           "              COR_TRN_SALARY_DETAILS.TOTAL_TAX_DEDUCTED_AMOUNT," +
                           "              COR_TRN_SALARY_DETAILS.PREVIOUS_TAX_DEDUCTED_TOTAL, ";
                // With ASST_ID of 9 or more, the column is a CASE over the stored flag. At 8 or
                // below, including the 0 left by a missing header row, every row gets the fixed
                // text 'NO'.
                if (ASST_ID > 8)
                    strReportQuery2 = strReportQuery2 + " " + cmnService.J_SQLDBFormat(strArrayHigherRate, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS TAX_DEDUCTED_HIGHER_RATE,";
                else
                    strReportQuery2 = strReportQuery2 + " 'NO' AS  TAX_DEDUCTED_HIGHER_RATE,";
              // The FA year is embedded as a quoted literal with its quotes doubled. The three
              // tables are listed with commas, an implicit cross join. The WHERE clause appended
              // next is what pairs each salary row with its own company and batch header.
              strReportQuery2 = strReportQuery2 + 
                    "              '"+strFAYear.Replace("'", "''")+"'                    AS FAYEAR,"+
                    "              COR_TRN_COMPANY.PERSON_NAME         AS PERSON_NAME,"+
                    "              COR_TRN_COMPANY.DESIGNATION         AS DESIGNATION,"+
                    "              COR_TRN_COMPANY.ADDRESS3          AS P_ADDRESS3"+
                    " FROM   COR_TRN_SALARY_DETAILS," +
                           "          COR_TRN_COMPANY," +
                           "          COR_HDR_BATCH " ;

                // Salary rows are fetched only for a 24Q batch in quarter Q4 that has at least one
                // salary row. Every other batch takes the else branch. The WHERE and ORDER BY text
                // must come after the FROM list already appended.
                if (strFormNo == "24Q" && Qtr == "Q4" && lngSalaryCount > 0)
                {
                    strReportQuery2 = strReportQuery2 + "             WHERE COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID" +
                               "              AND   COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID" +
                               "              AND   COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID    = " + lngBatchHeaderID +
                               "              ORDER BY COR_TRN_SALARY_DETAILS.SL_NO";
                }
                else
                {
                    // The query still runs and yields a table with all the columns and zero rows,
                    // so the sub-report below is always bound.
                    strReportQuery2 = strReportQuery2 + "             WHERE  1=2";  // avoids fetching unwanted data from the database
                }

                // Bound on every run. Outside the 24Q Q4 case with salary rows, it receives an
                // empty table.
                rptcls.OpenSubreport("crSubRptSalaryDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strReportQuery2).Tables[0]);

                





                // Must come after every sub-report has been bound, because rptcls is shown as it
                // stands at this point. It is passed by reference together with this form and
                // strReportQuery1, the main query, which nothing above has executed.
                rptService.J_PreviewReport(ref rptcls, this, strReportQuery1);




            }
            catch (Exception ex)
            {
                // Only the exception message reaches the user. Sub-reports bound before the
                // failure remain on rptcls, but no preview is opened.
                cmnService.J_UserMessage(ex.Message);
            }

        }
    }
}

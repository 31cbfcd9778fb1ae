/*
 * Builds Access-style SQL text by string concatenation and runs it through dmlService to handle
 * several deduction checks. It reads and writes a bookmark row in MST_BOOKMARK_DETAIL, rebuilds
 * two temporary summary tables that list late and short tax deductions, and totals deposited and
 * paid amounts for one PAN. It also finds the last day of a month and deletes rows from
 * TEMP_STACK_BASIC_INFO. The SQL-building methods write their statement into strSQL, a member of
 * the class rather than a local, so its contents change with every call. Both summary methods drop
 * any old table, create it and commit, then fill it with one INSERT ... SELECT in a second
 * transaction.
 */
using System;
using System.Data;
using System.Diagnostics;

namespace PRINONEX.Classes
{
    #region Sealed Class PRINONEX
    public sealed partial class PRINONEX
    {

        /// <summary>
        /// Inserts, updates or reads the bookmark detail
        /// </summary>
        public int T_GetBookMarkDetail(IDbCommand command, string OperationMode, int AsstId, string Qtr, string FormName, int CompanyId, long SetupId, out string Quarter, out string CompanyName, out string TAN, out string FormNo, out string FAYear)
        {
            // Dispatches on OperationMode: INSERT adds a bookmark row, UPDATE rewrites the rows
            // for one form and setup, and SHOW reads a bookmark into the out parameters. Only SHOW
            // sets the returned assessment id, so INSERT, UPDATE and any unmatched mode return 0.
            IDataReader dr = null;
            long NoOfRow = 0;
            int AssesstId = 0;
            // Out parameters must be assigned on every path; starting them as empty strings means
            // the early return and the catch block hand back empty text.
            Quarter = "";
            CompanyName = "";
            FormNo = "";
            FAYear = "";
            TAN = "";


            // Any exception is swallowed, and the method returns whatever AssesstId holds at that
            // moment, which is 0 unless a SHOW row was already read.
            try
            {
                // The mode is matched against the enum member's name as text, so callers must pass
                // exactly the string ToString produces, such as "INSERT", "UPDATE" or "SHOW".
                if (OperationMode == T_TransactionMode.INSERT.ToString())
                {
                    // Text values pass through cmnService.J_ReplaceQuote before being placed
                    // between single quotes, while AsstId, CompanyId, SetupId and the
                    // GetServerDateTime() result are concatenated as they are, so that result must
                    // already be valid SQL text for LOG_DATE.
                    strSQL = @"INSERT INTO MST_BOOKMARK_DETAIL ( 
                                                                    ASST_ID,
                                                                    QUARTER,
                                                                    FORM_NAME,
                                                                    COMPANY_ID,
                                                                    LOG_DATE,
                                                                    SETUPID
                                                                    ) 
                                                        VALUES (" + AsstId + ",'" + cmnService.J_ReplaceQuote(Qtr) + "','" + cmnService.J_ReplaceQuote(FormName) + "'," + CompanyId + "," + GetServerDateTime() + "," + SetupId + ")";

                    // The row count only feeds a debug message and does not decide whether the
                    // insert runs.
                    NoOfRow = dmlService.J_ReturnNoOfRows(dmlService.J_pCommand, "MST_BOOKMARK_DETAIL");
                    if (NoOfRow > 1)
                    {
                        Debug.Print("More than two records?");
                    }
                    // The single INSERT gets its own begin and commit pair on dmlService.
                    dmlService.J_BeginTransaction();
                    dmlService.J_ExecSql(strSQL);
                    dmlService.J_Commit();
                }
                else if (OperationMode == T_TransactionMode.UPDATE.ToString())
                {
                    // Matches on FORM_NAME and SETUPID together, so every row with both values is
                    // rewritten. SETUPID is not in the SET list and keeps its value, and FORM_NAME
                    // is set to the same value it was matched on.
                    strSQL = @"UPDATE MST_BOOKMARK_DETAIL SET " +

                                  "   ASST_ID    = " + AsstId +
                                  ",  QUARTER    ='" + cmnService.J_ReplaceQuote(Qtr) + "'" +
                                  ",  FORM_NAME  ='" + cmnService.J_ReplaceQuote(FormName) + "'" +
                                  ",  COMPANY_ID = " + CompanyId +
                                  ",  LOG_DATE   = " + GetServerDateTime() + "" +
                                  "  WHERE FORM_NAME  ='" + cmnService.J_ReplaceQuote(FormName) + "'" +
                                  "  AND   SETUPID    = " + SetupId + " ";

                    dmlService.J_BeginTransaction();
                    // The same debug-only count as in the insert branch, here taken after the
                    // transaction has begun.
                    NoOfRow = dmlService.J_ReturnNoOfRows(dmlService.J_pCommand, "MST_BOOKMARK_DETAIL");
                    if (NoOfRow > 4)
                    {
                        Debug.Print("More than two records?");
                    }
                    dmlService.J_ExecSql(strSQL);
                    dmlService.J_Commit();
                }
                else if (OperationMode == T_TransactionMode.SHOW.ToString())
                {

                    // With no form name, the newest bookmark over all forms is taken (TOP 1 by
                    // LOG_DATE descending), and FA_YEAR comes from MST_ASSESSMENT. With a form
                    // name, the rows for that form and setup are read, and FA_YEAR is selected as
                    // an empty literal so the reader loop can still read a column of that name.
                    // Both variants keep only companies whose INACTIVE_FLAG is 0.
                    if (FormName == "")
                        strSQL = @"SELECT TOP 1 MST_BOOKMARK_DETAIL.ASST_ID,
                                                MST_ASSESSMENT.FA_YEAR,
                                                MST_BOOKMARK_DETAIL.QUARTER,
                                                MST_BOOKMARK_DETAIL.FORM_NAME,
                                                MST_TRANSACTING_PARTY.COMPANY_NAME,
                                                MST_TRANSACTING_PARTY.TAN_NO 
                                   FROM         MST_BOOKMARK_DETAIL,
                                                MST_TRANSACTING_PARTY,
                                                MST_ASSESSMENT
                                   WHERE        MST_BOOKMARK_DETAIL.COMPANY_ID = MST_TRANSACTING_PARTY.COMPANY_ID
                                   AND          MST_BOOKMARK_DETAIL.ASST_ID    = MST_ASSESSMENT.ASST_ID
                                   AND          MST_TRANSACTING_PARTY.INACTIVE_FLAG      = 0
                                   ORDER BY     MST_BOOKMARK_DETAIL.LOG_DATE DESC";

                    else
                        strSQL = @"SELECT MST_BOOKMARK_DETAIL.ASST_ID,
                                          '' AS FA_YEAR,
                                          MST_BOOKMARK_DETAIL.QUARTER,
                                          MST_BOOKMARK_DETAIL.FORM_NAME,
                                          MST_BOOKMARK_DETAIL.COMPANY_ID,
                                          MST_TRANSACTING_PARTY.COMPANY_NAME,
                                          MST_TRANSACTING_PARTY.TAN_NO 
                                  FROM    MST_BOOKMARK_DETAIL,
                                          MST_TRANSACTING_PARTY
                                  WHERE   MST_BOOKMARK_DETAIL.FORM_NAME  ='" + cmnService.J_ReplaceQuote(FormName) + @"' 
                                  AND     MST_BOOKMARK_DETAIL.COMPANY_ID = MST_TRANSACTING_PARTY.COMPANY_ID 
                                  AND     MST_TRANSACTING_PARTY.INACTIVE_FLAG      = 0
                                  AND     MST_BOOKMARK_DETAIL.SETUPID    = " + SetupId;
                    dr = dmlService.J_ExecSqlReturnReader(strSQL);

                    // A null reader returns 0 with every out parameter still empty.
                    if (dr == null)
                    {
                        return AssesstId;
                    }
                    // Each row overwrites the values from the previous one, so if the form-name
                    // query matches several rows, the last row read wins.
                    while (dr.Read())
                    {
                        // Convert.ToInt32 throws on a DBNull ASST_ID, which ends in the catch
                        // block; the string fields use Convert.ToString, which turns DBNull into
                        // an empty string.
                        AssesstId = Convert.ToInt32(dr["ASST_ID"]);
                        Quarter = Convert.ToString(dr["QUARTER"]);
                        CompanyName = Convert.ToString(dr["COMPANY_NAME"]);
                        TAN = Convert.ToString(dr["TAN_NO"]);
                        FormNo = Convert.ToString(dr["FORM_NAME"]);
                        FAYear = Convert.ToString(dr["FA_YEAR"]);

                    }
                    dr.Close();
                    dr.Dispose();
                }
                return AssesstId;
            }
            catch
            {
                return AssesstId;
            }
        }

        /// <summary>
        /// Checking For Late Deductions
        /// </summary>
        public void T_LateDeduction(int CompanyId, int AsstId, string Qtr, string FormNo)
        {
            // Recreates T_tblTEMP_LATE_DEDUCTION_SUMMARY and fills it with every deduction whose
            // challan was deposited after its due date, together with the delay and an interest
            // amount. The results stay in that table for other code to read, and nothing is
            // returned to the caller.
            string strSQLMaster = "";
            string strDeducteeNameColumn = "";
            string strDeducteePanColumn = "";
            string strDeducteeIdColumn = "";
            string strLastDateDue = "";



            // All failures, SQL errors included, reach the catch block, which shows the exception
            // message to the user instead of passing it on.
            try
            {
                // Drop a Temp table if exists


                dmlService.J_BeginTransaction();

                // The existence check and DROP run inside the transaction begun just above, so the
                // old table is gone before a table of the same name is created.
                if (dmlService.J_IsDatabaseObjectExist(T_tblTEMP_LATE_DEDUCTION_SUMMARY ?? ""))
                {
                    // Because + binds more tightly than ??, the ?? "" here applies to the whole
                    // concatenated string, not to the table name.
                    strSQL = "DROP TABLE " + T_tblTEMP_LATE_DEDUCTION_SUMMARY ?? "";
                    dmlService.J_ExecSql(strSQL);
                }

                // The column types NUMBER, TEXT, MONEY and DATETIME follow Access DDL, and the
                // doubled quotes in the verbatim string produce "" as the SQL default. This column
                // order is the order the INSERT below fills.
                strSQL = "CREATE TABLE " + T_tblTEMP_LATE_DEDUCTION_SUMMARY + @"(              COMPANY_ID              NUMBER   DEFAULT 0, 
                                              COMPANY_NAME            TEXT     DEFAULT """",
                                              FA_YEAR                 TEXT     DEFAULT """",
                                              QUARTER                 TEXT     DEFAULT """",
                                              FORM_NO                 TEXT     DEFAULT """",
                                              CHALLAN_ID              NUMBER   DEFAULT 0, 
                                              CHALLAN_NO              TEXT     DEFAULT 0, 
                                              CHALLAN_SL_NO           TEXT     DEFAULT 0, 
                                              DEDUCTEE_DETAIL_ID      NUMBER   DEFAULT 0, 
                                              DEDUCTEE_SL_NO          NUMBER   DEFAULT 0, 
                                              DEDUCTEE_NAME           TEXT     DEFAULT """",
                                              DEDUCTEE_PAN            TEXT     DEFAULT """",
                                              PAYMENT_AMOUNT          MONEY    DEFAULT 0, 
                                              TAX_AMOUNT              MONEY    DEFAULT 0, 
                                              TAX_DEPOSITED_AMOUNT    MONEY    DEFAULT 0, 
                                              PAYMENT_DATE            DATETIME,
                                              DEDUCTED_DATE           DATETIME,
                                              LAST_DATE               DATETIME,
                                              CHALLAN_DEPOSIT_DATE    DATETIME, 
                                              MONTHS_DELAY            NUMBER   DEFAULT 0, 
                                              DATE_AFTER_DUE_DATE     NUMBER   DEFAULT 0, 
                                              TOTAL_DELAY             NUMBER   DEFAULT 0, 
                                              LATE_PAYMENT_INTEREST   MONEY    DEFAULT 0)";
                // If CREATE TABLE fails, the method returns before J_Commit and before any rows
                // are inserted, and no message is shown.
                if (!dmlService.J_ExecSql(strSQL))
                    return;
                // Committing here makes the new empty table exist before the second transaction
                // inserts into it.
                dmlService.J_Commit();

                // Calculate Last date of Deposition Of TDS


                if (FormNo == "24Q")
                {
                    // Form 24Q takes deductee names, PANs and ids from MST_EMPLOYEE, and every
                    // other form uses MST_DEDUCTEE. The FROM clause below repeats the same choice,
                    // so these column names and that table must stay in step.
                    strDeducteeNameColumn = "MST_EMPLOYEE.EMPLOYEE_NAME";
                    strDeducteePanColumn = "MST_EMPLOYEE.EMPLOYEE_PAN";
                    strDeducteeIdColumn = "MST_EMPLOYEE.EMPLOYEE_ID";
                }
                else
                {
                    strDeducteeNameColumn = "MST_DEDUCTEE.DEDUCTEE_NAME";
                    strDeducteePanColumn = "MST_DEDUCTEE.DEDUCTEE_PAN";
                    strDeducteeIdColumn = "MST_DEDUCTEE.DEDUCTEE_ID";
                }

                // SQL expression for the due date of each deduction. One month is added to
                // DEDUCTED_DATE, the result is turned into text, and its last eight characters are
                // kept. "30" is put in front for deductions made in month 3 and "07" for any other
                // month, then CDATE turns the text back into a date. When the text form is
                // dd/mm/yyyy, the kept part is "/mm/yyyy". A deduction on day 15 of month 5
                // therefore falls due on day 7 of month 6, and one on day 10 of month 3 on day 30
                // of month 4.
                strLastDateDue = "IIF(MONTH(TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE) = 3, CDATE(\"30\"+RIGHT(CDATE(DATEADD(\"M\", 1, " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")), 8)), CDATE(\"07\"+RIGHT(CDATE(DATEADD(\"M\", 1, " + cmnService.J_SQLDBFormat("TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")), 8)) )";

                dmlService.J_BeginTransaction();

                // This column list is joined to the SELECT below to make one INSERT ... SELECT, so
                // columns are filled by position. The twenty-third selected value, aliased
                // LATE_FEE, is stored in LATE_PAYMENT_INTEREST.
                strSQLMaster = "INSERT INTO " + T_tblTEMP_LATE_DEDUCTION_SUMMARY + "( COMPANY_ID, " +
                                                                    "COMPANY_NAME," +
                                                                    "FA_YEAR," +
                                                                    "QUARTER," +
                                                                    "FORM_NO," +
                                                                    "CHALLAN_ID," +
                                                                    "CHALLAN_NO," +
                                                                    "CHALLAN_SL_NO," +
                                                                    "DEDUCTEE_DETAIL_ID," +
                                                                    "DEDUCTEE_SL_NO," +
                                                                    "DEDUCTEE_NAME," +
                                                                    "DEDUCTEE_PAN," +
                                                                    "PAYMENT_AMOUNT," +
                                                                    "TAX_AMOUNT," +
                                                                    "TAX_DEPOSITED_AMOUNT," +
                                                                    "PAYMENT_DATE," +
                                                                    "DEDUCTED_DATE," +
                                                                    "LAST_DATE," +
                                                                    "CHALLAN_DEPOSIT_DATE," +
                                                                    "MONTHS_DELAY," +
                                                                    "DATE_AFTER_DUE_DATE," +
                                                                    "TOTAL_DELAY," +
                                                                    "LATE_PAYMENT_INTEREST)";
                strSQL = "";


                // MONTHS_DELAY is DATEDIFF in months from the due date to the deposit date.
                // DATE_AFTER_DUE_DATE is 1 when the deposit's day of month is later than the due
                // date's, and TOTAL_DELAY is 1 plus both. LATE_FEE is TAX_DEPOSITED_AMOUNT times
                // 0.01 for form 27EQ, or 0.015 otherwise, times TOTAL_DELAY. Example: due on day 7
                // of month 6 and deposited on day 20 of month 7 gives 1 month, a flag of 1 and a
                // total of 3, so 10000 deposited yields 10000 × 0.015 × 3 = 450.
                strSQL = "SELECT    MST_TRANSACTING_PARTY.COMPANY_ID," +
                                     "MST_TRANSACTING_PARTY.COMPANY_NAME," +
                                     "MST_ASSESSMENT.FA_YEAR," +
                                     "TRN_BASIC_INFO.QTR," +
                                     "TRN_BASIC_INFO.FORM_NO," +
                                     "TRN_CHALLAN.CHALLAN_ID," +
                                     "TRN_CHALLAN.CHALLAN_NO," +
                                     "TRN_CHALLAN.SL_NO                                      AS CHALLAN_SL_NO," +
                                     "TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID, " +
                                     "TRN_DEDUCTEE_DETAILS.SL_NO                             AS DEDUCTEE_SL_NO,  " +
                                     strDeducteeNameColumn + ",  " +
                                     strDeducteePanColumn + ",   " +
                                     "TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT," +
                                     "TRN_DEDUCTEE_DETAILS.TAX_AMOUNT," +
                                     "TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT," +
                                     "TRN_DEDUCTEE_DETAILS.PAYMENT_DATE," +
                                     "TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE," +
                                     strLastDateDue + "              AS LAST_DATE, " +
                                     "TRN_CHALLAN.DEPOSIT_DATE                               AS CHALLAN_DEPOSIT_DATE, " +
                                     "DATEDIFF(\"M\"," + strLastDateDue + "," + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ")         AS  MONTHS_DELAY, " +
                                     "IIF(DAY(" + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " ) > DAY(" + strLastDateDue + "),1,0)AS DATE_AFTER_DUE_DATE, " +
                                     "1+ " +
                                     "DATEDIFF(\"M\"," + strLastDateDue + "," + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ") + " +
                                     "IIF(DAY(" + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " ) >      DAY(" + strLastDateDue + "),1,0) AS  TOTAL_DELAY, " +
                                     "TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT * IIF(TRN_BASIC_INFO.FORM_NO = '27EQ', 0.01, 0.015) * ( " +
                                     "1+ " +
                                     "DATEDIFF(\"M\"," + strLastDateDue + "," + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + ") + " +
                                     "IIF(DAY(" + cmnService.J_SQLDBFormat("TRN_CHALLAN.DEPOSIT_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " ) >      DAY(" + strLastDateDue + "),1,0)) AS  LATE_FEE " +
                          "FROM      TRN_DEDUCTEE_DETAILS,                         "+
                                     "TRN_CHALLAN, " +
                                     "TRN_BASIC_INFO, " +
                                     (FormNo == "24Q" ? "MST_EMPLOYEE," : "MST_DEDUCTEE,") +
                                     "MST_TRANSACTING_PARTY, " +
                                     "MST_ASSESSMENT " +
                          "WHERE      TRN_DEDUCTEE_DETAILS.PARTY_ID      = " + strDeducteeIdColumn + "  " +
                          "AND        TRN_DEDUCTEE_DETAILS.CHALLAN_ID    = TRN_CHALLAN.CHALLAN_ID " +
                          "AND        TRN_CHALLAN.BASIC_INFO_ID          = TRN_BASIC_INFO.BASIC_INFO_ID  " +
                          "AND        TRN_BASIC_INFO.ASST_ID             = MST_ASSESSMENT.ASST_ID " +
                          "AND        TRN_BASIC_INFO.COMPANY_ID          = MST_TRANSACTING_PARTY.COMPANY_ID " +
                          "AND        TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL " +
                          "AND        TRN_CHALLAN.DEPOSIT_DATE > " + strLastDateDue + " ";


                // The fixed WHERE clause keeps only rows with a deduction date and a deposit later
                // than the computed due date. Each optional filter is added only when CompanyId or
                // AsstId is above 0, or Qtr or FormNo is non-empty, so 0 and empty strings cover
                // every company, year, quarter and form.
                if (CompanyId > 0) strSQL += " AND TRN_BASIC_INFO.COMPANY_ID = " + CompanyId;
                if (AsstId > 0) strSQL += " AND TRN_BASIC_INFO.ASST_ID = " + AsstId;
                if (Qtr != "") strSQL += " AND TRN_BASIC_INFO.QTR = '" + cmnService.J_ReplaceQuote(Qtr) + "' ";
                if (FormNo != "") strSQL += " AND TRN_BASIC_INFO.FORM_NO = '" + cmnService.J_ReplaceQuote(FormNo) + "' ";
                // The ORDER BY belongs to the SELECT that feeds the insert.
                strSQL += "ORDER  BY TRN_CHALLAN.DEPOSIT_DATE ";

                // The column list goes first, so the statement reads INSERT INTO ... (columns)
                // SELECT ....
                strSQL = strSQLMaster + strSQL;


                // The INSERT ... SELECT runs on dmlService.J_pCommand; its result is not examined,
                // and J_Commit follows in either case.
                dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);

                dmlService.J_Commit();

            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }

        /// <summary>
        /// Checking For Short Deduction
        /// </summary>
        public void T_ShortDeduction(int CompanyId, int AsstId, string Qtr, string FormNo)
        {
            // Recreates T_tblTEMP_SHORT_DEDUCTION_SUMMARY and fills it with deductions whose
            // deposited tax is below the tax expected from the applicable rate slab. It uses the
            // same drop, create, commit and insert sequence as T_LateDeduction.
            string strSQLMaster = "";
            string strDeducteeNameColumn = "";
            string strDeducteePanColumn = "";
            string strDeducteeIdColumn = "";
            string strTaxExpr = "";

            try
            {
                // Drop a Temp table if exists


                dmlService.J_BeginTransaction();

                // Same drop-if-exists step as in T_LateDeduction, with the same ?? precedence on
                // the DROP line.
                if (dmlService.J_IsDatabaseObjectExist(T_tblTEMP_SHORT_DEDUCTION_SUMMARY ?? ""))
                {
                    strSQL = "DROP TABLE " + T_tblTEMP_SHORT_DEDUCTION_SUMMARY ?? "";
                    dmlService.J_ExecSql(strSQL);
                }

                // Columns must line up position by position with the INSERT list and with the
                // SELECT below.
                strSQL = "CREATE TABLE " + T_tblTEMP_SHORT_DEDUCTION_SUMMARY + @"(              COMPANY_ID             NUMBER   DEFAULT 0, 
                                              COMPANY_NAME           TEXT     DEFAULT """",
                                              FA_YEAR                TEXT     DEFAULT """",
                                              QUARTER                TEXT     DEFAULT """",
                                              FORM_NO                TEXT     DEFAULT """",
                                              CHALLAN_ID             NUMBER   DEFAULT 0, 
                                              CHALLAN_NO             NUMBER   DEFAULT 0, 
                                              CHALLAN_SL_NO          NUMBER   DEFAULT 0, 
                                              CHALLAN_DEPOSIT_DATE   DATETIME,
                                              DEDUCTEE_DETAIL_ID     NUMBER   DEFAULT 0, 
                                              DEDUCTEE_ID            NUMBER   DEFAULT 0, 
                                              DEDUCTEE_SL_NO         NUMBER   DEFAULT 0, 
                                              DEDUCTEE_NAME          TEXT     DEFAULT 0, 
                                              DEDUCTEE_PAN           TEXT     DEFAULT 0, 
                                              PAYMENT_DATE           DATETIME,
                                              DEDUCTED_DATE          DATETIME,
                                              PAYMENT_AMOUNT         MONEY    DEFAULT 0, 
                                              CALC_RATE              NUMBER   DEFAULT 0, 
                                              TAX_DEPOSITED_AMOUNT   MONEY    DEFAULT 0, 
                                              RATE                   NUMBER   DEFAULT 0, 
                                              ACTUAL_TAX_AMOUNT      MONEY    DEFAULT 0, 
                                              REASON                 TEXT     DEFAULT 0, 
                                              DESCRIPTION            TEXT     DEFAULT 0, 
                                              SECTION_ID             NUMBER   DEFAULT 0, 
                                              COMPANY_RATE           NUMBER   DEFAULT 0, 
                                              NON_COMPANY_RATE       NUMBER   DEFAULT 0, 
                                              INVALID_PAN_RATE       NUMBER   DEFAULT 0)";
                // As in T_LateDeduction, a failed CREATE returns before the commit and before any
                // insert.
                if (!dmlService.J_ExecSql(strSQL))
                    return;
                dmlService.J_Commit();

                // Unlike the late check, the deductee master here is always MST_DEDUCTEE whatever
                // FormNo is, and the FROM clause names MST_DEDUCTEE directly.
                strDeducteeNameColumn = "MST_DEDUCTEE.DEDUCTEE_NAME";
                strDeducteePanColumn = "MST_DEDUCTEE.DEDUCTEE_PAN";
                strDeducteeIdColumn = "MST_DEDUCTEE.DEDUCTEE_ID";

                // Computes the expected tax for one deduction. The placeholder PAN values
                // PANNOTAVBL, PANAPPLIED and PANINVALID use INVALID_PAN_RATE. Otherwise a 'C' in
                // the fourth character of the PAN selects COMPANY_RATE, and anything else
                // NON_COMPANY_RATE. The amount is PAYMENT_AMOUNT × rate / 100, rounded to whole
                // units, so 50000 at a rate of 10 gives 5000. The same expression is stored as
                // ACTUAL_TAX_AMOUNT and used in the final filter.
                strTaxExpr = "IIF(MST_DEDUCTEE.DEDUCTEE_PAN = 'PANNOTAVBL' " +
                                                         "OR MST_DEDUCTEE.DEDUCTEE_PAN = 'PANAPPLIED' " +
                                                         "OR MST_DEDUCTEE.DEDUCTEE_PAN = 'PANINVALID', " +
                                                  "ROUND((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE ) / 100,0), " +
                                                       "IIF(MID(MST_DEDUCTEE.DEDUCTEE_PAN, 4, 1) = 'C', " +
                                                           "ROUND((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.COMPANY_RATE ) / 100,0), " +
                                                           "ROUND((TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE ) / 100,0))" +
                                                  ")";

                dmlService.J_BeginTransaction();

                // Filled by position again: PARTY_ID from the SELECT lands in DEDUCTEE_ID, and QTR
                // in QUARTER.
                strSQLMaster = "INSERT INTO " + T_tblTEMP_SHORT_DEDUCTION_SUMMARY + "(COMPANY_ID, " +
                                                                            "COMPANY_NAME," +
                                                                            "FA_YEAR," +
                                                                            "QUARTER," +
                                                                            "FORM_NO," +
                                                                            "CHALLAN_ID," +
                                                                            "CHALLAN_NO," +
                                                                            "CHALLAN_SL_NO," +
                                                                            "CHALLAN_DEPOSIT_DATE," +
                                                                            "DEDUCTEE_DETAIL_ID," +
                                                                            "DEDUCTEE_ID," +
                                                                            "DEDUCTEE_SL_NO," +
                                                                            "DEDUCTEE_NAME," +
                                                                            "DEDUCTEE_PAN," +
                                                                            "PAYMENT_DATE," +
                                                                            "DEDUCTED_DATE," +
                                                                            "PAYMENT_AMOUNT," +
                                                                            "CALC_RATE," +
                                                                            "TAX_DEPOSITED_AMOUNT," +
                                                                            "RATE," +
                                                                            "ACTUAL_TAX_AMOUNT," +
                                                                            "REASON," +
                                                                            "DESCRIPTION," +
                                                                            "SECTION_ID," +
                                                                            "COMPANY_RATE," +
                                                                            "NON_COMPANY_RATE," +
                                                                            "INVALID_PAN_RATE)";
                // CALC_RATE is the deposited tax as a percentage of the payment, rounded to two
                // places, so 1000 deposited on 50000 paid gives 2. RATE repeats the branch logic
                // of strTaxExpr but returns the rate itself. A slab row joins when its SECTION_ID
                // matches and DEDUCTED_DATE lies between its FROM_DATE and TO_DATE, so a deduction
                // matching several slabs yields one row per slab. Rows whose REASON_ID has no
                // match in MST_REASON are dropped by the join.
                strSQL = @"            SELECT MST_TRANSACTING_PARTY.COMPANY_ID,
                                              MST_TRANSACTING_PARTY.COMPANY_NAME,
                                              MST_ASSESSMENT.FA_YEAR,
                                              TRN_BASIC_INFO.QTR,
                                              TRN_BASIC_INFO.FORM_NO,
                                              TRN_DEDUCTEE_DETAILS.CHALLAN_ID, 
                                              TRN_CHALLAN.CHALLAN_NO,
                                              TRN_CHALLAN.SL_NO                                        AS CHALLAN_SL_NO,
                                              TRN_CHALLAN.DEPOSIT_DATE                                 AS CHALLAN_DEPOSIT_DATE, 
                                              TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID,
                                              TRN_DEDUCTEE_DETAILS.PARTY_ID,
                                              TRN_DEDUCTEE_DETAILS.SL_NO                               AS DEDUCTEE_SL_NO," + strDeducteeNameColumn + " , " + strDeducteePanColumn + " , TRN_DEDUCTEE_DETAILS.PAYMENT_DATE, " +
                                              @"TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 
                                              TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT, 
                                              ROUND(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT /
                                                    TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT * 100, 2)      AS CALC_RATE, 
                                              TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT, 
                                              IIF(MST_DEDUCTEE.DEDUCTEE_PAN = 'PANNOTAVBL' 
                                                         OR MST_DEDUCTEE.DEDUCTEE_PAN = 'PANAPPLIED' 
                                                         OR MST_DEDUCTEE.DEDUCTEE_PAN = 'PANINVALID', 
                                                  MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE,  
                                                       IIF(MID(MST_DEDUCTEE.DEDUCTEE_PAN, 4, 1) = 'C', 
                                                           MST_NONSALARY_TAX_SLAB.COMPANY_RATE, 
                                                           MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE)
                                                  )          AS RATE," + strTaxExpr + "                                  AS ACTUAL_TAX_AMOUNT,MST_REASON.REASON, " +
                                              @"MST_REASON.DESCRIPTION, 
                                              MST_NONSALARY_TAX_SLAB.SECTION_ID, 
                                              MST_NONSALARY_TAX_SLAB.COMPANY_RATE, 
                                              MST_NONSALARY_TAX_SLAB.NON_COMPANY_RATE, 
                                              MST_NONSALARY_TAX_SLAB.INVALID_PAN_RATE
                                       FROM   TRN_DEDUCTEE_DETAILS, 
                                              MST_DEDUCTEE, 
                                              MST_REASON, 
                                              MST_NONSALARY_TAX_SLAB,
                                              TRN_BASIC_INFO,
                                              TRN_CHALLAN,
                                              MST_TRANSACTING_PARTY,
                                              MST_ASSESSMENT
                                       WHERE  TRN_DEDUCTEE_DETAILS.PARTY_ID       = " + strDeducteeIdColumn + "    AND    TRN_DEDUCTEE_DETAILS.CHALLAN_ID     = TRN_CHALLAN.CHALLAN_ID " +
                                       "AND    TRN_CHALLAN.BASIC_INFO_ID           = TRN_BASIC_INFO.BASIC_INFO_ID " +
                                       "AND    TRN_DEDUCTEE_DETAILS.REASON_ID      = MST_REASON.REASON_ID " +
                                       "AND    TRN_DEDUCTEE_DETAILS.SECTION_ID     = MST_NONSALARY_TAX_SLAB.SECTION_ID " +
                                       "AND    TRN_BASIC_INFO.COMPANY_ID           = MST_TRANSACTING_PARTY.COMPANY_ID " +
                                       "AND    TRN_BASIC_INFO.ASST_ID              = MST_ASSESSMENT.ASST_ID " +
                                       "AND    TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE BETWEEN MST_NONSALARY_TAX_SLAB.FROM_DATE AND MST_NONSALARY_TAX_SLAB.TO_DATE " +
                                       "AND    TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE IS NOT NULL";

                // Optional filters as in T_LateDeduction, where 0 or an empty string leaves the
                // condition out.
                if (CompanyId > 0) strSQL += " AND TRN_BASIC_INFO.COMPANY_ID = " + CompanyId + "  ";
                if (AsstId > 0) strSQL += " AND TRN_BASIC_INFO.ASST_ID = " + AsstId + "  ";
                if (Qtr != "") strSQL += " AND TRN_BASIC_INFO.QTR = '" + cmnService.J_ReplaceQuote(Qtr) + "' ";
                if (FormNo != "") strSQL += " AND TRN_BASIC_INFO.FORM_NO = '" + cmnService.J_ReplaceQuote(FormNo) + "' ";
                // Keeps only deductions whose deposited amount is below the expected tax, ordered
                // by deduction date and then deduction detail id. strTaxExpr ends in a closing
                // parenthesis, so ORDER BY can follow it without a space.
                strSQL += "    AND   TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT < " + strTaxExpr + @"ORDER BY TRN_DEDUCTEE_DETAILS.DEDUCTED_DATE, 
                                             TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID ";

                strSQL = strSQLMaster + strSQL;

                // The INSERT ... SELECT runs on dmlService.J_pCommand, and the commit follows
                // whatever the result.
                dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);

                dmlService.J_Commit();

            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
            }
        }


        /// <summary>
        /// Overload that runs the lookup on dmlService.J_pCommand.
        /// </summary>
        public double T_GetDeductedAmount(string Form, string EmployeeName, string PAN, long CompanyID, out double TaxableAmount)
        {
            return T_GetDeductedAmount(dmlService.J_pCommand, Form, EmployeeName, PAN, CompanyID, out TaxableAmount);
        }

        /// <summary>
        /// Returns the summed TAX_DEPOSITED_AMOUNT for one PAN on one form and passes back the
        /// summed PAYMENT_AMOUNT through TaxableAmount. Company and year come from the class
        /// members T_pCompanyId and T_pFinancialYearId, not from the CompanyID parameter.
        /// </summary>
        public double T_GetDeductedAmount(IDbCommand command, string Form, string EmployeeName, string PAN, long CompanyID, out double TaxableAmount)
        {
            IDataReader drSql = null;
            double TaxDeductedAmount = 0.0;
            // TaxableAmount is set before any return, so the early exits below leave it at 0.
            TaxableAmount = 0.0;

            // Looks up the employee by PAN within T_pCompanyId, running on the command passed in.
            strSQL = "SELECT EMPLOYEE_ID" +
                       " FROM   MST_EMPLOYEE" +
                       " WHERE  EMPLOYEE_PAN ='" + cmnService.J_ReplaceQuote(PAN) + "'" +
                       "  AND    COMPANY_ID   = " + T_pCompanyId + " ";
            // Returns 0 when the text of the converted scalar is empty; beyond this check the
            // employee id is not used.
            if (cmnService.J_ReturnInt64Value(dmlService.J_ExecSqlReturnScalar(command, strSQL)).ToString() == "") return 0;


            // An empty name or PAN after quote replacement ends the method with 0 before the sum
            // query runs; EmployeeName is checked only here and appears in no query.
            if (cmnService.J_ReplaceQuote(EmployeeName) == "" || cmnService.J_ReplaceQuote(PAN) == "") return 0;

            // Each SUM covers every deduction row joined to an employee with this PAN under the
            // current company, year and form, and each is wrapped by J_SQLDBFormat with NullCheck
            // before being aliased.
            strSQL = "SELECT " + cmnService.J_SQLDBFormat("SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT)", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS TAX_DEPOSITED_AMOUNT_T ,\r\n" +
                              cmnService.J_SQLDBFormat("SUM(TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT)", J_ColumnType.Double, J_SQLColFormat.NullCheck) + " AS PAYMENT_AMOUNT_T\r\n" +
                       " FROM   TRN_BASIC_INFO,\r\n" +
                              " TRN_CHALLAN,\r\n" +
                              " TRN_DEDUCTEE_DETAILS,\r\n" +
                              " MST_EMPLOYEE\r\n" +
                       " WHERE  TRN_BASIC_INFO.BASIC_INFO_ID       = TRN_CHALLAN.BASIC_INFO_ID" +
                       " AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                       " AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID" +
                       " AND    TRN_BASIC_INFO.COMPANY_ID          = " + T_pCompanyId + " " +
                       " AND    TRN_BASIC_INFO.ASST_ID             = " + T_pFinancialYearId + "" +
                       " AND    TRN_BASIC_INFO.FORM_NO             = '" + cmnService.J_ReplaceQuote(Form) + "' " +
                       " AND    MST_EMPLOYEE.EMPLOYEE_PAN          = '" + cmnService.J_ReplaceQuote(PAN) + "'" ?? "";

            // The reader is opened with J_ExecSqlReturnReader(strSQL), without the command used
            // for the scalar query above; a null reader returns 0.
            drSql = dmlService.J_ExecSqlReturnReader(strSQL);
            if (drSql == null)
                return 0;
            while (drSql.Read())
            {
                TaxableAmount = Convert.ToDouble(Convert.ToString(drSql["PAYMENT_AMOUNT_T"]));
                TaxDeductedAmount = Convert.ToDouble(Convert.ToString(drSql["TAX_DEPOSITED_AMOUNT_T"]));
            }
            drSql.Close();
            drSql.Dispose();
            return TaxDeductedAmount;
        }

        /// <summary>
        /// Parses InputDate with the current culture, moves to the first day of that month, adds
        /// one month and steps back one day, so any input in month 2 of a leap year gives day 29.
        /// The result is DateTime text in the current culture, including a midnight time part.
        /// Input that cannot be parsed shows the error to the user and returns an empty string.
        /// </summary>
        public string CalcLastDateofMonth(string InputDate)
        {
            try
            {


                DateTime dtInputDate = DateTime.Parse(InputDate);

                var dtFirstOfMonth = new DateTime(dtInputDate.Year, dtInputDate.Month, 1);
                var NextMonth = dtFirstOfMonth.AddMonths(1);


                DateTime LastDate = NextMonth.AddDays(-1.0);



                return Convert.ToString(LastDate);
            }
            catch (Exception ex)
            {
                cmnService.J_UserMessage(ex.Message);
                return "";
            }
        }


        /// <summary>
        /// Deletes the TEMP_STACK_BASIC_INFO row for the current T_pProductSerial and
        /// T_pBasicInfoId, and returns false only when J_ExecSql reports failure.
        /// </summary>
        public bool FreeBasicInfoEntry()
        {
            strSQL = "DELETE FROM TEMP_STACK_BASIC_INFO " +
                      "WHERE  USER_SERIAL   ='" + cmnService.J_ReplaceQuote(T_pProductSerial) + "' " +
                      "AND    BASIC_INFO_ID = " + T_pBasicInfoId;

            if (!dmlService.J_ExecSql(strSQL))
                return false;

            return true;
        }

        /// <summary>
        /// Deletes every TEMP_STACK_BASIC_INFO row for the current T_pProductSerial whose
        /// CORRECTION_RETURN is 1 when blnCorrection is true, or 0 when it is false, whatever the
        /// BASIC_INFO_ID. It returns J_ExecSql's success.
        /// </summary>
        public bool FreeBasicInfoEntry(bool blnCorrection)
        {
            int Corr = 0;
            if (blnCorrection)
                Corr = 1;

            strSQL = "DELETE FROM TEMP_STACK_BASIC_INFO " +
                       "WHERE  USER_SERIAL       ='" + cmnService.J_ReplaceQuote(T_pProductSerial) + "' " +
                       "AND    CORRECTION_RETURN = " + Corr;

            if (!dmlService.J_ExecSql(strSQL))
                return false;

            return true;
        }


    } // End of class
    #endregion
} // End of Namespace

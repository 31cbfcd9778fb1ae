/*
 * Fills the RptDialog fields from the latest saved bookmark for a chosen report, gathers the IDs
 * of selected grid items, and previews a company's employee list. ReportTitleWiseBookMark reads
 * the newest MST_BOOKMARK_DETAIL row joined to its company and assessment. It writes year,
 * quarter, form and company into the combo boxes, and for the certificate reports it then looks up
 * the company's ADDRESS3 and a date string for the two text boxes. The methods share the form's
 * strSQL field as a scratch query buffer, so each call overwrites any query an earlier call left
 * there. PrintEmployeeList takes its company from cmbCombo1, so that combo must already hold a
 * selected company item.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using PRINONEX.Classes;
using PRINONEX.Reports.Listing;
using PRINONEX;
using Microsoft.VisualBasic.Compatibility.VB6;

namespace PRINONEX.FormRpt
{
	public partial class RptDialog : Form
    {
        /// <summary>
        /// Only resets the shared strSQL buffer to an empty string. No other field or control is
        /// changed.
        /// </summary>
        private void UpdateCITDetails()
        {
            strSQL = "";
        }
        /// <summary>
        /// Restores the dialog's selections from the most recent bookmark for the given report.
        /// Each case picks its form filter and its set of combo boxes. Report values that no case
        /// lists only record the report index. Any exception is caught and shown through
        /// J_UserMessage, so callers never see it, and fields written before the failure keep their
        /// new values.
        /// </summary>
        public void ReportTitleWiseBookMark(J_Reports enmReport)
        {

            try
            {

                // Starts null so that each case can tell whether the query ran. It is only
                // assigned inside the J_IsRecordExist check.
                System.Data.IDataReader idrBookMark = null;
                //Form24Q
                string strQuarter = "";
                // Locals for the 24Q cases and the quarter-wise report. They start empty, so if
                // the reader returns no row, empty text is written into the combos.
                string strFaYear = "";
                string strCompany_Name = "";
                string strFormNo = "";

                //Form 26Q
                string strFaYear1 = "";
                // Locals for the 26Q, 27Q and 27EQ cases, which fill three combos (year, quarter,
                // company) rather than two.
                string strQuarter1 = "";
                string strCompanyName1 = "";

                // Set before the switch, so the global index changes even for report values that
                // no case handles and even if a later query throws.
                Classes.J_Var.J_pReportEnumIndex = (int)enmReport;

                switch (enmReport)
                {
                    // The 24Q certificate puts the year in cmbCombo1 and the company in cmbCombo2.
                    // The company text is the name followed by the TAN in square brackets, so a
                    // name A with TAN B gives "A [B]". That text must equal a combo item's text
                    // for the address lookup below to find its ID.
                    case J_Reports.CertForm1624Q:
                        if ((dmlService.J_IsRecordExist("MST_BOOKMARK_DETAIL")))
                        {

                            // Only 24Q bookmarks are read. TOP 1 with LOG_DATE DESC keeps the
                            // latest-logged one.
                            strSQL = "SELECT   TOP  1  MST_BOOKMARK_DETAIL.ASST_ID,\r\n                                                        MST_ASSESSMENT.FA_YEAR,\r\n                                                        MST_BOOKMARK_DETAIL.QUARTER,\r\n                                                        MST_BOOKMARK_DETAIL.FORM_NAME,\r\n                                                        MST_BOOKMARK_DETAIL.COMPANY_ID,\r\n                                                        MST_TRANSACTING_PARTY.COMPANY_NAME + ' [' + MST_TRANSACTING_PARTY.TAN_NO + ']' AS COMPANY_NAME ,\r\n                                                        MST_BOOKMARK_DETAIL.LOG_DATE,\r\n                                                        MST_TRANSACTING_PARTY.PAN_NO \r\n                                       FROM             MST_BOOKMARK_DETAIL,\r\n                                                        MST_TRANSACTING_PARTY,\r\n                                                        MST_ASSESSMENT\r\n                                       WHERE            MST_BOOKMARK_DETAIL.COMPANY_ID=MST_TRANSACTING_PARTY.COMPANY_ID\r\n                                       AND              MST_BOOKMARK_DETAIL.ASST_ID= MST_ASSESSMENT.ASST_ID\r\n                                       AND              MST_BOOKMARK_DETAIL.FORM_NAME = '24Q' ORDER BY         MST_BOOKMARK_DETAIL.LOG_DATE  DESC";

                            idrBookMark = dmlService.J_ExecSqlReturnReader(strSQL);

                        }

                        // The reader stays null when the bookmark table has no rows. The method
                        // then returns with blnBookmarkFound false, before the address and date
                        // fields are touched.
                        if (idrBookMark == null)
                        {
                            blnBookmarkFound = false;
                            return;
                        }

                        // blnBookmarkFound becomes true only if at least one joined row comes back.
                        // If there are bookmark rows but none join to a company and an assessment,
                        // the earlier value is kept.
                        while (idrBookMark.Read())
                        {
                            // With TOP 1 this body runs at most once. FA_YEAR comes from
                            // MST_ASSESSMENT through ASST_ID, not from the bookmark row itself.
                            strFaYear = Convert.ToString(idrBookMark["FA_YEAR"]);
                            strCompany_Name = Convert.ToString(idrBookMark["COMPANY_NAME"]);
                            blnBookmarkFound = true;
                        }
                        idrBookMark.Close();
                        idrBookMark.Dispose();

                        // Setting Text on the combo is what selects the bookmarked item, and the
                        // address query below reads cmbCombo2.SelectedIndex, so these assignments
                        // must come first.
                        cmbCombo1.Text = strFaYear;
                        cmbCombo2.Text = strCompany_Name;

                        // J_GetComboBoxItemId maps the selected combo entry to its COMPANY_ID,
                        // which is joined into the query text. ADDRESS3 is read as a single
                        // scalar, and Convert.ToString turns a null or DBNull result into an empty
                        // string.
                        strSQL = "SELECT MST_TRANSACTING_PARTY.ADDRESS3\r\n                                   FROM   MST_TRANSACTING_PARTY\r\n                                   WHERE  MST_TRANSACTING_PARTY.COMPANY_ID=" + cmnService.J_GetComboBoxItemId(ref cmbCombo2, cmbCombo2.SelectedIndex) + " ";
                        txtTextBox1.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                        // The date string comes from the database rather than the client clock.
                        // Access formats NOW() as day/month/year text, so day 5 of month 3 gives
                        // "05/03/" followed by the four-digit year. SQL Server goes through
                        // J_ReturnServerDate instead. Any other database type leaves txtTextBox2
                        // unchanged.
                        if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
                        {
                            strSQL = "SELECT Format (NOW(),\"dd/MM/yyyy\")";
                            txtTextBox2.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                        }
                        else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
                        {
                            txtTextBox2.Text = J_ReturnServerDate();
                        }
                        break;
                    //FORM-24Q
                    case J_Reports.CertForm1624QPartB:
                        // Part B repeats the 24Q case step for step: the same query, the same null
                        // handling, the same two combos, and the same address and date lookups.
                        if ((dmlService.J_IsRecordExist("MST_BOOKMARK_DETAIL")))
                        {

                            strSQL = "SELECT   TOP  1  MST_BOOKMARK_DETAIL.ASST_ID,\r\n                                                        MST_ASSESSMENT.FA_YEAR,\r\n                                                        MST_BOOKMARK_DETAIL.QUARTER,\r\n                                                        MST_BOOKMARK_DETAIL.FORM_NAME,\r\n                                                        MST_BOOKMARK_DETAIL.COMPANY_ID,\r\n                                                        MST_TRANSACTING_PARTY.COMPANY_NAME + ' [' + MST_TRANSACTING_PARTY.TAN_NO + ']' AS COMPANY_NAME ,\r\n                                                        MST_BOOKMARK_DETAIL.LOG_DATE,\r\n                                                        MST_TRANSACTING_PARTY.PAN_NO \r\n                                       FROM             MST_BOOKMARK_DETAIL,\r\n                                                        MST_TRANSACTING_PARTY,\r\n                                                        MST_ASSESSMENT\r\n                                       WHERE            MST_BOOKMARK_DETAIL.COMPANY_ID=MST_TRANSACTING_PARTY.COMPANY_ID\r\n                                       AND              MST_BOOKMARK_DETAIL.ASST_ID= MST_ASSESSMENT.ASST_ID\r\n                                       AND              MST_BOOKMARK_DETAIL.FORM_NAME = '24Q' ORDER BY         MST_BOOKMARK_DETAIL.LOG_DATE  DESC";

                            idrBookMark = dmlService.J_ExecSqlReturnReader(strSQL);

                        }

                        // As in the 24Q case, a missing reader clears blnBookmarkFound and leaves
                        // the combos and text boxes as they were.
                        if (idrBookMark == null)
                        {
                            blnBookmarkFound = false;
                            return;
                        }
                        while (idrBookMark.Read())
                        {
                            strFaYear = Convert.ToString(idrBookMark["FA_YEAR"]);
                            strCompany_Name = Convert.ToString(idrBookMark["COMPANY_NAME"]);
                            blnBookmarkFound = true;
                        }
                        idrBookMark.Close();
                        idrBookMark.Dispose();

                        // Both combos are written even when no row was read, which sets them to
                        // empty text.
                        cmbCombo1.Text = strFaYear;
                        cmbCombo2.Text = strCompany_Name;

                        strSQL = "SELECT MST_TRANSACTING_PARTY.ADDRESS3\r\n                                   FROM   MST_TRANSACTING_PARTY\r\n                                   WHERE  MST_TRANSACTING_PARTY.COMPANY_ID=" + cmnService.J_GetComboBoxItemId(ref cmbCombo2, cmbCombo2.SelectedIndex) + " ";
                        txtTextBox1.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                        if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
                        {
                            strSQL = "SELECT Format (NOW(),\"dd/MM/yyyy\")";
                            txtTextBox2.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                        }
                        else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
                        {
                            txtTextBox2.Text = J_ReturnServerDate();
                        }
                        break;

                    //FORM-26Q
                    case J_Reports.CertForm16A26Q:
                        // The 26Q certificate uses three combos: year, quarter and company. The
                        // reader check and the combo writes sit inside the J_IsRecordExist block,
                        // while the address and date lookups after the block run in both outcomes.
                        if ((dmlService.J_IsRecordExist("MST_BOOKMARK_DETAIL")))
                        {

                            // There is no space before ORDER BY here. This still parses because
                            // the closing quote ends the literal. TOP 1 with LOG_DATE DESC keeps
                            // the latest-logged bookmark.
                            strSQL = "SELECT   TOP  1  MST_BOOKMARK_DETAIL.ASST_ID,\r\n                                                        MST_ASSESSMENT.FA_YEAR,\r\n                                                        MST_BOOKMARK_DETAIL.QUARTER,\r\n                                                        MST_BOOKMARK_DETAIL.FORM_NAME,\r\n                                                        MST_BOOKMARK_DETAIL.COMPANY_ID,\r\n                                                        MST_TRANSACTING_PARTY.COMPANY_NAME + ' [' + MST_TRANSACTING_PARTY.TAN_NO + ']' AS COMPANY_NAME ,\r\n                                                        MST_BOOKMARK_DETAIL.LOG_DATE,\r\n                                                        MST_TRANSACTING_PARTY.PAN_NO \r\n                                       FROM             MST_BOOKMARK_DETAIL,\r\n                                                        MST_TRANSACTING_PARTY,\r\n                                                        MST_ASSESSMENT\r\n                                       WHERE            MST_BOOKMARK_DETAIL.COMPANY_ID=MST_TRANSACTING_PARTY.COMPANY_ID\r\n                                       AND              MST_BOOKMARK_DETAIL.ASST_ID= MST_ASSESSMENT.ASST_ID\r\n                                       AND              MST_BOOKMARK_DETAIL.FORM_NAME = '26Q'ORDER BY         MST_BOOKMARK_DETAIL.LOG_DATE  DESC";

                            idrBookMark = dmlService.J_ExecSqlReturnReader(strSQL);

                            // Unlike the 24Q cases, a null reader returns without setting
                            // blnBookmarkFound, so it keeps its previous value.
                            if (idrBookMark == null)
                            {
                                return;
                            }
                            while (idrBookMark.Read())
                            {
                                // FA_YEAR and COMPANY_NAME are copied as read. Only QUARTER passes
                                // through the fixed-value test.
                                strFaYear1 = Convert.ToString(idrBookMark["FA_YEAR"]);
                                // Only Q1 to Q4 are copied. Any other stored quarter leaves
                                // strQuarter1 empty.
                                if (Convert.ToString(idrBookMark["QUARTER"]) == "Q1")
                                    strQuarter1 = "Q1";
                                else if (Convert.ToString(idrBookMark["QUARTER"]) == "Q2")
                                    strQuarter1 = "Q2";
                                else if (Convert.ToString(idrBookMark["QUARTER"]) == "Q3")
                                    strQuarter1 = "Q3";
                                else if (Convert.ToString(idrBookMark["QUARTER"]) == "Q4")
                                    strQuarter1 = "Q4";
                                strCompanyName1 = Convert.ToString(idrBookMark["COMPANY_NAME"]);
                            }
                            idrBookMark.Close();
                            idrBookMark.Dispose();

                            // Here cmbCombo2 holds the quarter, not the company as in the 24Q
                            // cases, so the company ID is read from cmbCombo3 below.
                            cmbCombo1.Text = strFaYear1;
                            cmbCombo2.Text = strQuarter1;
                            cmbCombo3.Text = strCompanyName1;
                        }

                        // This runs even when the bookmark table had no rows. The ID then comes
                        // from whatever cmbCombo3 already has selected, and SelectedIndex is -1 if
                        // nothing is selected.
                        strSQL = "SELECT MST_TRANSACTING_PARTY.ADDRESS3\r\n                                   FROM   MST_TRANSACTING_PARTY\r\n                                   WHERE  MST_TRANSACTING_PARTY.COMPANY_ID=" + cmnService.J_GetComboBoxItemId(ref cmbCombo3, cmbCombo3.SelectedIndex) + " ";
                        txtTextBox1.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                        if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
                        {
                            strSQL = "SELECT Format (NOW(),\"dd/MM/yyyy\")";
                            txtTextBox2.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                        }
                        else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
                        {
                            txtTextBox2.Text = J_ReturnServerDate();
                        }
                        break;

                    //FORM-27Q
                    case J_Reports.CertForm16A27Q:
                        // The 27Q case matches the 26Q case except for the FORM_NAME filter. It
                        // fills year, quarter and company into the first three combos.
                        if ((dmlService.J_IsRecordExist("MST_BOOKMARK_DETAIL")))
                        {
                            strSQL = "SELECT   TOP  1  MST_BOOKMARK_DETAIL.ASST_ID,\r\n                                                        MST_ASSESSMENT.FA_YEAR,\r\n                                                        MST_BOOKMARK_DETAIL.QUARTER,\r\n                                                        MST_BOOKMARK_DETAIL.FORM_NAME,\r\n                                                        MST_BOOKMARK_DETAIL.COMPANY_ID,\r\n                                                        MST_TRANSACTING_PARTY.COMPANY_NAME + ' [' + MST_TRANSACTING_PARTY.TAN_NO + ']' AS COMPANY_NAME ,\r\n                                                        MST_BOOKMARK_DETAIL.LOG_DATE,\r\n                                                        MST_TRANSACTING_PARTY.PAN_NO \r\n                                       FROM             MST_BOOKMARK_DETAIL,\r\n                                                        MST_TRANSACTING_PARTY,\r\n                                                        MST_ASSESSMENT\r\n                                       WHERE            MST_BOOKMARK_DETAIL.COMPANY_ID=MST_TRANSACTING_PARTY.COMPANY_ID\r\n                                       AND              MST_BOOKMARK_DETAIL.ASST_ID= MST_ASSESSMENT.ASST_ID\r\n                                       AND              MST_BOOKMARK_DETAIL.FORM_NAME = '27Q'ORDER BY         MST_BOOKMARK_DETAIL.LOG_DATE  DESC";

                            idrBookMark = dmlService.J_ExecSqlReturnReader(strSQL);
                            // A null reader here returns before the address and date lookups,
                            // leaving the text boxes untouched and blnBookmarkFound unchanged.
                            if (idrBookMark == null)
                            {
                                return;
                            }
                            while (idrBookMark.Read())
                            {
                                strFaYear1 = Convert.ToString(idrBookMark["FA_YEAR"]);
                                if (Convert.ToString(idrBookMark["QUARTER"]) == "Q1")
                                    strQuarter1 = "Q1";
                                else if (Convert.ToString(idrBookMark["QUARTER"]) == "Q2")
                                    strQuarter1 = "Q2";
                                else if (Convert.ToString(idrBookMark["QUARTER"]) == "Q3")
                                    strQuarter1 = "Q3";
                                else if (Convert.ToString(idrBookMark["QUARTER"]) == "Q4")
                                    strQuarter1 = "Q4";
                                strCompanyName1 = Convert.ToString(idrBookMark["COMPANY_NAME"]);
                            }
                            idrBookMark.Close();
                            idrBookMark.Dispose();

                            // cmbCombo2 takes the quarter and cmbCombo3 the name-with-TAN text, so
                            // the address lookup reads its ID from cmbCombo3.
                            cmbCombo1.Text = strFaYear1;
                            cmbCombo2.Text = strQuarter1;
                            cmbCombo3.Text = strCompanyName1;
                        }

                        // This sits outside the bookmark block, as in the 26Q case, so it also
                        // runs when no bookmark was read.
                        strSQL = "SELECT MST_TRANSACTING_PARTY.ADDRESS3\r\n                                   FROM   MST_TRANSACTING_PARTY\r\n                                   WHERE  MST_TRANSACTING_PARTY.COMPANY_ID=" + cmnService.J_GetComboBoxItemId(ref cmbCombo3, cmbCombo3.SelectedIndex) + " ";
                        txtTextBox1.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                        if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
                        {
                            strSQL = "SELECT Format (NOW(),\"dd/MM/yyyy\")";
                            txtTextBox2.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                        }
                        else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
                        {
                            txtTextBox2.Text = J_ReturnServerDate();
                        }
                        break;

                    //FORM-27EQ
                    case J_Reports.CertForm27D27EQ:
                        // Same flow as 27Q with the filter set to "27EQ". The four-character form
                        // name has to match the stored value exactly.
                        if ((dmlService.J_IsRecordExist("MST_BOOKMARK_DETAIL")))
                        {

                            strSQL = "SELECT   TOP  1  MST_BOOKMARK_DETAIL.ASST_ID,\r\n                                                        MST_ASSESSMENT.FA_YEAR,\r\n                                                        MST_BOOKMARK_DETAIL.QUARTER,\r\n                                                        MST_BOOKMARK_DETAIL.FORM_NAME,\r\n                                                        MST_BOOKMARK_DETAIL.COMPANY_ID,\r\n                                                        MST_TRANSACTING_PARTY.COMPANY_NAME + ' [' + MST_TRANSACTING_PARTY.TAN_NO + ']' AS COMPANY_NAME ,\r\n                                                        MST_BOOKMARK_DETAIL.LOG_DATE,\r\n                                                        MST_TRANSACTING_PARTY.PAN_NO \r\n                                       FROM             MST_BOOKMARK_DETAIL,\r\n                                                        MST_TRANSACTING_PARTY,\r\n                                                        MST_ASSESSMENT\r\n                                       WHERE            MST_BOOKMARK_DETAIL.COMPANY_ID=MST_TRANSACTING_PARTY.COMPANY_ID\r\n                                       AND              MST_BOOKMARK_DETAIL.ASST_ID= MST_ASSESSMENT.ASST_ID\r\n                                       AND              MST_BOOKMARK_DETAIL.FORM_NAME = '27EQ'ORDER BY         MST_BOOKMARK_DETAIL.LOG_DATE  DESC";

                            idrBookMark = dmlService.J_ExecSqlReturnReader(strSQL);

                            if (idrBookMark == null)
                            {
                                return;
                            }
                            while (idrBookMark.Read())
                            {
                                strFaYear1 = Convert.ToString(idrBookMark["FA_YEAR"]);
                                // Quarter values other than Q1 to Q4 leave strQuarter1 empty, and
                                // cmbCombo2 then gets empty text.
                                if (Convert.ToString(idrBookMark["QUARTER"]) == "Q1")
                                    strQuarter1 = "Q1";
                                else if (Convert.ToString(idrBookMark["QUARTER"]) == "Q2")
                                    strQuarter1 = "Q2";
                                else if (Convert.ToString(idrBookMark["QUARTER"]) == "Q3")
                                    strQuarter1 = "Q3";
                                else if (Convert.ToString(idrBookMark["QUARTER"]) == "Q4")
                                    strQuarter1 = "Q4";
                                strCompanyName1 = Convert.ToString(idrBookMark["COMPANY_NAME"]);
                            }
                            idrBookMark.Close();
                            idrBookMark.Dispose();

                            cmbCombo1.Text = strFaYear1;
                            cmbCombo2.Text = strQuarter1;
                            cmbCombo3.Text = strCompanyName1;
                        }

                        // The company ID again comes from cmbCombo3, after its Text was set to the
                        // bookmarked name.
                        strSQL = "SELECT MST_TRANSACTING_PARTY.ADDRESS3\r\n                                   FROM   MST_TRANSACTING_PARTY\r\n                                   WHERE  MST_TRANSACTING_PARTY.COMPANY_ID=" + cmnService.J_GetComboBoxItemId(ref cmbCombo3, cmbCombo3.SelectedIndex) + " ";
                        txtTextBox1.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                        if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.MsAccess)
                        {
                            strSQL = "SELECT Format (NOW(),\"dd/MM/yyyy\")";
                            txtTextBox2.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                        }
                        else if (Classes.J_Var.J_pDatabaseType == Classes.J_DatabaseType.SqlServer)
                        {
                            txtTextBox2.Text = J_ReturnServerDate();
                        }
                        break;

                    //QUARTER WISE BOOKMARKED REPORTS
                    case J_Reports.QuarterWiseReport:
                        // The quarter-wise report takes the newest bookmark across all forms,
                        // because its query has no FORM_NAME condition. It fills the combos in a
                        // different order from the certificate cases: company, year, form,
                        // quarter.
                        if ((dmlService.J_IsRecordExist("MST_BOOKMARK_DETAIL")))
                        {

                            strSQL = "SELECT   TOP  1  MST_BOOKMARK_DETAIL.ASST_ID,\r\n                                                        MST_ASSESSMENT.FA_YEAR,\r\n                                                        MST_BOOKMARK_DETAIL.QUARTER,\r\n                                                        MST_BOOKMARK_DETAIL.FORM_NAME,\r\n                                                        MST_BOOKMARK_DETAIL.COMPANY_ID,\r\n                                                        MST_TRANSACTING_PARTY.COMPANY_NAME + ' [' + MST_TRANSACTING_PARTY.TAN_NO + ']' AS COMPANY_NAME ,\r\n                                                        MST_BOOKMARK_DETAIL.LOG_DATE,\r\n                                                        MST_TRANSACTING_PARTY.PAN_NO \r\n                                       FROM             MST_BOOKMARK_DETAIL,\r\n                                                        MST_TRANSACTING_PARTY,\r\n                                                        MST_ASSESSMENT\r\n                                       WHERE            MST_BOOKMARK_DETAIL.COMPANY_ID=MST_TRANSACTING_PARTY.COMPANY_ID\r\n                                       AND              MST_BOOKMARK_DETAIL.ASST_ID= MST_ASSESSMENT.ASST_ID\r\n                                       ORDER BY         MST_BOOKMARK_DETAIL.LOG_DATE  DESC";

                            idrBookMark = dmlService.J_ExecSqlReturnReader(strSQL);
                            if (idrBookMark == null)
                            {
                                return;
                            }
                            while (idrBookMark.Read())
                            {

                                // COMPANY_NAME and FA_YEAR are copied as read. Only the form name
                                // and the quarter pass through the fixed-value tests below.
                                strCompany_Name = Convert.ToString(idrBookMark["COMPANY_NAME"]);
                                strFaYear = Convert.ToString(idrBookMark["FA_YEAR"]);
                                // Form names other than the four listed leave strFormNo empty. The
                                // == comparison is exact and case-sensitive, so a stored "24q"
                                // also gives empty text.
                                if (Convert.ToString(idrBookMark["FORM_NAME"]) == "24Q")
                                    strFormNo = "24Q";
                                else if (Convert.ToString(idrBookMark["FORM_NAME"]) == "26Q")
                                    strFormNo = "26Q";
                                else if (Convert.ToString(idrBookMark["FORM_NAME"]) == "27Q")
                                    strFormNo = "27Q";
                                else if (Convert.ToString(idrBookMark["FORM_NAME"]) == "27EQ")
                                    strFormNo = "27EQ";
                                // Quarters are matched the same way. Anything outside Q1 to Q4
                                // leaves strQuarter empty, and cmbCombo4 then receives empty text.
                                if (Convert.ToString(idrBookMark["QUARTER"]) == "Q1")
                                    strQuarter = "Q1";
                                else if (Convert.ToString(idrBookMark["QUARTER"]) == "Q2")
                                    strQuarter = "Q2";
                                else if (Convert.ToString(idrBookMark["QUARTER"]) == "Q3")
                                    strQuarter = "Q3";
                                else if (Convert.ToString(idrBookMark["QUARTER"]) == "Q4")
                                    strQuarter = "Q4";
                            }
                            idrBookMark.Close();
                            idrBookMark.Dispose();

                            // No address or date lookup follows for this report, and
                            // blnBookmarkFound is not set.
                            cmbCombo1.Text = strCompany_Name;
                            cmbCombo2.Text = strFaYear;
                            cmbCombo3.Text = strFormNo;
                            cmbCombo4.Text = strQuarter;
                        }
                        break;

                    //ITR FORM 16
                    case J_Reports.ITRForm:
                        // Uses the same all-forms query as the quarter-wise report, but writes the
                        // values straight into the combos inside the read loop.
                        if ((dmlService.J_IsRecordExist("MST_BOOKMARK_DETAIL")))
                        {

                            strSQL = "SELECT   TOP  1  MST_BOOKMARK_DETAIL.ASST_ID,\r\n                                                        MST_ASSESSMENT.FA_YEAR,\r\n                                                        MST_BOOKMARK_DETAIL.QUARTER,\r\n                                                        MST_BOOKMARK_DETAIL.FORM_NAME,\r\n                                                        MST_BOOKMARK_DETAIL.COMPANY_ID,\r\n                                                        MST_TRANSACTING_PARTY.COMPANY_NAME + ' [' + MST_TRANSACTING_PARTY.TAN_NO + ']' AS COMPANY_NAME ,\r\n                                                        MST_BOOKMARK_DETAIL.LOG_DATE,\r\n                                                        MST_TRANSACTING_PARTY.PAN_NO \r\n                                       FROM             MST_BOOKMARK_DETAIL,\r\n                                                        MST_TRANSACTING_PARTY,\r\n                                                        MST_ASSESSMENT\r\n                                       WHERE            MST_BOOKMARK_DETAIL.COMPANY_ID=MST_TRANSACTING_PARTY.COMPANY_ID\r\n                                       AND              MST_BOOKMARK_DETAIL.ASST_ID= MST_ASSESSMENT.ASST_ID\r\n                                       ORDER BY         MST_BOOKMARK_DETAIL.LOG_DATE  DESC";

                            idrBookMark = dmlService.J_ExecSqlReturnReader(strSQL);

                            if (idrBookMark == null)
                            {
                                return;
                            }
                            while (idrBookMark.Read())
                            {

                                // Because these writes happen inside the loop, the combos are only
                                // touched when a joined row is read. With no row they keep their
                                // earlier text.
                                cmbCombo1.Text = Convert.ToString(idrBookMark["COMPANY_NAME"]);
                                cmbCombo2.Text = Convert.ToString(idrBookMark["FA_YEAR"]);

                                // An unmatched form name skips all four branches, so cmbCombo3
                                // keeps its earlier text instead of being blanked as in the
                                // quarter-wise case.
                                if (Convert.ToString(idrBookMark["FORM_NAME"]) == "24Q")
                                    cmbCombo3.Text = "24Q";
                                else if (Convert.ToString(idrBookMark["FORM_NAME"]) == "26Q")
                                    cmbCombo3.Text = "26Q";
                                else if (Convert.ToString(idrBookMark["FORM_NAME"]) == "27Q")
                                    cmbCombo3.Text = "27Q";
                                else if (Convert.ToString(idrBookMark["FORM_NAME"]) == "27EQ")
                                    cmbCombo3.Text = "27EQ";

                                // The quarter test works the same way for cmbCombo4: a value
                                // outside Q1 to Q4 leaves the combo's current text in place.
                                if (Convert.ToString(idrBookMark["QUARTER"]) == "Q1")
                                    cmbCombo4.Text = "Q1";
                                else if (Convert.ToString(idrBookMark["QUARTER"]) == "Q2")
                                    cmbCombo4.Text = "Q2";
                                else if (Convert.ToString(idrBookMark["QUARTER"]) == "Q3")
                                    cmbCombo4.Text = "Q3";
                                else if (Convert.ToString(idrBookMark["QUARTER"]) == "Q4")
                                    cmbCombo4.Text = "Q4";
                            }
                            // No address, date or blnBookmarkFound update follows for this report.
                            idrBookMark.Close();
                            idrBookMark.Dispose();
                        }
                        break;
                }

            }
            catch (Exception ex)
            {
                // Only the message text is shown. Execution then leaves the method normally, and
                // the caller gets no sign of the failure.
                cmnService.J_UserMessage(ex.Message);
            }

        }
        /// <summary>
        /// Builds the comma-separated ID list in strSelectedGridItemsWithSearch. When the temp
        /// table of selected items holds more rows than the passed list has entries, the IDs are
        /// taken from that table. Otherwise they come from the rows selected in grdvDescription,
        /// through J_GenerateDataGridViewSelectedId.
        /// </summary>
        public void SelectedGridItemsWithSearchData(string SelectedGridItemID)
        {
            // Split always yields at least one element, even for an empty string, so the table
            // branch needs at least two stored rows.
            string[] arrSplit = SelectedGridItemID.Split(',');
            System.Data.DataSet idsAllItems;
            strSQL = "SELECT Count(*) FROM " + Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED;
            // For example, a passed list "5,7" has two entries. With three rows in the temp table,
            // 3 > 2 takes the table branch. With two rows, the grid branch is used.
            if (Convert.ToInt64(dmlService.J_ExecSqlReturnScalar(strSQL)) > arrSplit.Length)
            {

                idsAllItems = new System.Data.DataSet();
                strSQL = "SELECT ITEM_ID,ITEM_DETAIL FROM " + Classes.PRINONEX.T_tblTEMP_REPORT_GRID_ITEMS_SELECTED;
                // Every row of the temp table is read, not only the ones matching the passed IDs,
                // so the result can include IDs that were not in the input.
                idsAllItems = dmlService.J_ExecSqlReturnDataSet(strSQL);
                for (int i = 0; i <= idsAllItems.Tables[0].Rows.Count - 1; i++)
                {
                    // Appends to the field's current value rather than starting from empty, so any
                    // earlier content stays at the front. Each ID is followed by a comma: IDs 5, 7
                    // and 9 with an empty start give "5,7,9,".
                    strSelectedGridItemsWithSearch = strSelectedGridItemsWithSearch + Convert.ToString(idsAllItems.Tables[0].Rows[i]["ITEM_ID"]) + ",";
                }
                // Drops the final comma, turning "5,7,9," into "5,7,9". An empty string is left as
                // it is, which keeps Substring from being called with length -1.
                if (strSelectedGridItemsWithSearch != "")
                    strSelectedGridItemsWithSearch = strSelectedGridItemsWithSearch.Substring(0, strSelectedGridItemsWithSearch.Length - 1);
            }
            else
                strSelectedGridItemsWithSearch = cmnService.J_GenerateDataGridViewSelectedId(grdvDescription);
            string[] arrSplit1 = strSelectedGridItemsWithSearch.Split(',');
        }
        /// <summary>
        /// Lists all employees of the company selected in cmbCombo1, sorted by name, through the
        /// crCompanyWiseEmployeeList report.
        /// </summary>
        private void PrintEmployeeList()
        {

            // Each row holds a condition on MST_EMPLOYEE.CATEGORY and the label shown for it, such
            // as "W - Female" for W. J_SQLDBFormat with Case_End turns this table into the
            // expression selected as CATEGORY. An empty stored category maps to an empty label.
            string[,] arrCat = {{"MST_EMPLOYEE.CATEGORY = 'G'", "F", "G - General", "T"},
                                    {"MST_EMPLOYEE.CATEGORY = 'W'", "F", "W - Female", "T"},
                                    {"MST_EMPLOYEE.CATEGORY = 'S'", "F", "S - Senior Citizen", "T"},
                                    {"MST_EMPLOYEE.CATEGORY = 'O'", "F", "O - Very Senior Citizen", "T"},
                                    {"MST_EMPLOYEE.CATEGORY = ''", "F", "", "T"}
                            };

            // The query is stored in strQueryString and handed to the report preview rather than
            // run here. The company ID is the item data at cmbCombo1.SelectedIndex, read through
            // Support.GetItemData and converted to an int before it is joined into the WHERE
            // clause.
            strQueryString = "SELECT MST_TRANSACTING_PARTY.COMPANY_ID," +
                   "MST_TRANSACTING_PARTY.COMPANY_NAME," +
                   "MST_TRANSACTING_PARTY.TAN_NO," +
                   "MST_EMPLOYEE.EMPLOYEE_ID," +
                   "MST_EMPLOYEE.EMPLOYEE_NAME," +
                   "MST_EMPLOYEE.EMPLOYEE_PAN," +
                   "MST_EMPLOYEE.DESIGNATION, " + cmnService.J_SQLDBFormat(arrCat, J_SQLColFormat.Case_End) + " AS CATEGORY, " +
                   " MST_EMPLOYEE.EMPLOYEE_REF " +
                   "FROM   MST_EMPLOYEE," +
                   "MST_TRANSACTING_PARTY" +
                   " WHERE  MST_EMPLOYEE.COMPANY_ID =  MST_TRANSACTING_PARTY.COMPANY_ID" +
                   " AND    MST_EMPLOYEE.COMPANY_ID = " + Convert.ToInt32(Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "" +
                   "  ORDER BY MST_EMPLOYEE.EMPLOYEE_NAME";

            // A new report object is created on each call and passed by ref to J_PreviewReport,
            // together with this form, the query, and a title pair that sets the txtReportTitle
            // field to "Employee List".
            rptcls = new crCompanyWiseEmployeeList();
            string[,] strReportTitle = { { "txtReportTitle", "Employee List" } };
            rptService.J_PreviewReport(ref rptcls, this, strQueryString, strReportTitle);
        }
	}
}

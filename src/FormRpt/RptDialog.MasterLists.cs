/*
 * Builds and previews three master-list reports: deductees, all deductor companies, and one
 * company's full details. Each method writes its SQL text into the form's shared strQueryString
 * field. It then puts a new Crystal report object in the shared rptcls field and builds a header
 * array of report-field-name and text pairs. Last, it hands all three to
 * rptService.J_PreviewReport. The selection in cmbCombo1 decides the scope: its item data is read
 * as a company ID, and index 0 stands for all companies in the deductee list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using PRINONEX.Classes;
using PRINONEX.Reports.Listing;

namespace PRINONEX.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
        #region Deductee Reports
        /// <summary>
        /// Builds the deductee list. With index 0 selected in cmbCombo1 it covers every deductee;
        /// otherwise it covers only the deductees recorded in that company's returns. The rbnSort1
        /// and rbnSort2 buttons choose the report layout.
        /// </summary>
        private void PrintDeducteeList()
        {
            // Placeholder header; it is replaced when either sort option is checked.
            string[,] arrReportHeader = new string[,] { { "", "" } };
            string strCompanyName = "";
            // Only the company branch appends the TAN number to this prefix. Index 0 later
            // overwrites the whole value with "All Deductors".
            string strTanNo = " TAN :";
            // Each row pairs a condition with its output and goes to J_SQLDBFormat with Case_End
            // to build the DEDUCTEE_CODE column. For example, a deductee coded '01' prints as
            // COMPANY and one coded '02' as NON-COMPANY. Here the fourth entry is "T" beside
            // literal labels, whereas PrintCompanyDetails uses "F" beside column names.
            string[,] strFormat = new string[,] { {"MST_DEDUCTEE.DEDUCTEE_CODE = '01'", 
                    "F", "COMPANY", "T"}, 
                    {"MST_DEDUCTEE.DEDUCTEE_CODE = '02'", "F", "NON-COMPANY", "T"}  };

            // Index 0 lists every deductee, whether or not any transaction refers to it.
            if (cmbCombo1.SelectedIndex == 0)
            {
                // The LEFT JOIN keeps deductees that have no matching state row. The NullCheck
                // format is applied to STATE_NAME for those rows.
                strQueryString = "SELECT " +
                                      " MST_DEDUCTEE.DEDUCTEE_ID, " +
                                      " MST_DEDUCTEE.DEDUCTEE_NAME, " +
                                      " " + cmnService.J_SQLDBFormat(strFormat, J_SQLColFormat.Case_End) + " AS DEDUCTEE_CODE, " +
                                      " MST_DEDUCTEE.DEDUCTEE_PAN, " +
                                      " MST_DEDUCTEE.ADDRESS1, " +
                                      " MST_DEDUCTEE.ADDRESS2, " +
                                      " MST_DEDUCTEE.ADDRESS3, " +
                                      " MST_DEDUCTEE.ADDRESS4, " +
                                      " MST_DEDUCTEE.ADDRESS5, " +
                                      " " + cmnService.J_SQLDBFormat("MST_STATE.STATE_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS STATE_NAME, " +
                                      " MST_DEDUCTEE.PIN_CODE, " +
                                      " MST_DEDUCTEE.MOBILE_NO, " +
                                      " MST_DEDUCTEE.EMAIL " +
                                   " FROM " +
                                      " MST_DEDUCTEE " +
                                      " LEFT JOIN MST_STATE " +
                                        " ON MST_DEDUCTEE.STATE_ID " +
                                             " = MST_STATE.STATE_ID";
            }
            else
            {
                // A deductee is reached through its TRN_DEDUCTEE_DETAILS rows, so one deductee can
                // match many times; DISTINCT collapses those duplicates. Because COMPANY_ID and
                // TAN_NO are selected, the same deductee still appears once per company. Only the
                // selected company is kept, since the WHERE clause filters on the combo's item
                // data. Returns whose FORM_NO is '24Q' are left out.
                strQueryString = "SELECT DISTINCT " +
                                      " MST_TRANSACTING_PARTY.COMPANY_ID, " +
                                      " MST_TRANSACTING_PARTY.COMPANY_NAME, " +
                                      " MST_TRANSACTING_PARTY.TAN_NO, " +
                                      " " + cmnService.J_SQLDBFormat(strFormat, J_SQLColFormat.Case_End) + " AS DEDUCTEE_CODE, " +
                                        " MST_DEDUCTEE.DEDUCTEE_ID, " +
                                        " MST_DEDUCTEE.DEDUCTEE_NAME, " +
                                      " MST_DEDUCTEE.DEDUCTEE_PAN, " +
                                      " MST_DEDUCTEE.ADDRESS1, " +
                                      " MST_DEDUCTEE.ADDRESS2, " +
                                      " MST_DEDUCTEE.ADDRESS3, " +
                                      " MST_DEDUCTEE.ADDRESS4, " +
                                      " MST_DEDUCTEE.ADDRESS5, " +
                                      " " + cmnService.J_SQLDBFormat("MST_STATE.STATE_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS STATE_NAME, " +
                                      " MST_DEDUCTEE.PIN_CODE, " +
                                      " MST_DEDUCTEE.MOBILE_NO, " +
                                      " MST_DEDUCTEE.EMAIL " +
                                 " FROM " +
                                      " ((((MST_DEDUCTEE " +
                                      " INNER JOIN TRN_DEDUCTEE_DETAILS " +
                                       " ON TRN_DEDUCTEE_DETAILS.PARTY_ID " +
                                             " = MST_DEDUCTEE.DEDUCTEE_ID) " +
                                      " INNER JOIN TRN_BASIC_INFO " +
                                       " ON TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID " +
                                             " = TRN_BASIC_INFO.BASIC_INFO_ID) " +
                                      " INNER JOIN MST_TRANSACTING_PARTY " +
                                       " ON TRN_BASIC_INFO.COMPANY_ID " +
                                             " = MST_TRANSACTING_PARTY.COMPANY_ID) " +
                                      " LEFT JOIN MST_STATE " +
                                       " ON MST_DEDUCTEE.STATE_ID " +
                                             " = MST_STATE.STATE_ID) " +
                                       " WHERE TRN_BASIC_INFO.FORM_NO " +
                                          " <> '24Q'" +
                                     " AND   TRN_BASIC_INFO.COMPANY_ID " +
                                         " = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + "";

                // Fetches the TAN for the header with a separate scalar query, using the same
                // company ID as the main query.
                strSQL = "SELECT TAN_NO FROM MST_TRANSACTING_PARTY WHERE COMPANY_ID=" + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex));
                // Convert.ToString turns a null or DBNull result into an empty string. In that
                // case the header reads just " TAN :".
                strTanNo += Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
            }

            // Appended after both branches so the ORDER BY lands after the WHERE clause in the
            // company case. Both layouts therefore sort by deductee name.
            strQueryString += " ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME";

            // The two sort options select different layouts: rbnSort1 prints the address columns,
            // rbnSort2 leaves them out. Both receive the same query.
            if (rbnSort1.Checked)
            {
                rptcls = new crCompanyWiseDeducteeListWithAddress();

                // Index 0 has no single company, so the header shows "All Deductors" in place of a
                // TAN and leaves the company name blank.
                if (cmbCombo1.SelectedIndex > 0)
                    strCompanyName = cmbCombo1.Text;
                else
                {
                    strTanNo = "All Deductors";
                    strCompanyName = "";
                }

                // Each pair names a text object in the report and the value to put in it.
                arrReportHeader = new string[,] { { "txtReportTitle", "Deductee List (With Address)" }, { "txtTanNo", "" + strTanNo + "" }, { "txtCompanyName", "" + strCompanyName + "" } };
            }
            else if (rbnSort2.Checked)
            {
                // Same header logic as the address layout; only the report class and title differ.
                rptcls = new crCompanyWiseDeducteeListWithoutAddress();

                if (cmbCombo1.SelectedIndex > 0)
                {
                    strCompanyName = cmbCombo1.Text;
                }
                else
                {
                    strTanNo = "All Deductors";
                    strCompanyName = "";

                }
                // The keys match those of the address layout, so both report classes are expected
                // to expose txtTanNo and txtCompanyName.
                arrReportHeader = new string[,] { { "txtReportTitle", "Deductee List" }, { "txtTanNo", "" + strTanNo + "" }, { "txtCompanyName", "" + strCompanyName + "" } };
            }

            // rptcls is passed by reference, so the preview service works on the shared field the
            // branch above just set.
            rptService.J_PreviewReport(ref rptcls, this, strQueryString, arrReportHeader);
        }
        #endregion

        /// <summary>
        /// Lists every deductor company sorted by name. It does not read cmbCombo1, and unlike the
        /// other two methods it is public.
        /// </summary>
        public void PrintCompanyList()
        {
            strQueryString = "SELECT TAN_NO, " +
                                   " PAN_NO, " +
                                   " COMPANY_NAME, " +
                                   " PERSON_NAME " +
                              " FROM " +
                                  " MST_TRANSACTING_PARTY " +
                                  " ORDER BY COMPANY_NAME ";

            // The header carries only a title, so crCompanyList needs only the txtReportTitle
            // field.
            rptcls = new crCompanyList();
            string[,] arrHeader = new string[,] { { "txtReportTitle", "Company List (Deductors)" } };
            rptService.J_PreviewReport(ref rptcls, this, strQueryString, arrHeader);
        }

        /// <summary>
        /// Shows every stored field of the one company selected in cmbCombo1. Any exception raised
        /// while building the query or previewing is reported to the user rather than passed on.
        /// </summary>
        private void PrintCompanyDetails()
        {
            try
            {
                // Chooses the ministry text per row. A positive MINISTRY_ID shows the joined
                // MST_MINISTRY.MINISTRY_NAME, and 0 shows the free-text MINISTRY_OTHER column. The
                // "F" flags here accompany column names, not literals.
                string[,] strFormat = new string[,] { { "MST_TRANSACTING_PARTY.MINISTRY_ID > 0", 
                        "F", "MST_MINISTRY.MINISTRY_NAME", 
                        "F"}, {"MST_TRANSACTING_PARTY.MINISTRY_ID = 0", 
                        "F", "MST_TRANSACTING_PARTY.MINISTRY_OTHER", "F"} 
                     };

                // MST_STATE is joined three times under different aliases to resolve three state
                // IDs: the office state, the responsible person's state (RP_STATE) and D_STATE_ID
                // (D_STATE). The category, office-state and RP_STATE joins are INNER, so a company
                // missing any of those matches returns no row. D_STATE and the ministry use LEFT
                // joins so their absence does not drop the company. All join groups are nested in
                // parentheses.
                strQueryString = "SELECT " +
                                      " MST_TRANSACTING_PARTY.COMPANY_ID            AS COMPANY_ID, " +
                                      " MST_TRANSACTING_PARTY.COMPANY_NAME          AS COMPANY_NAME, " +
                                      " MST_TRANSACTING_PARTY.TAN_NO                AS TAN_NO, " +
                                      " MST_TRANSACTING_PARTY.PAN_NO                AS PAN_NO, " +
                                      " MST_TRANSACTING_PARTY.BRANCH_DIV            AS BRANCH_DIV, " +
                                      " MST_TRANSACTING_PARTY.D_CATEGORY_ID         AS D_CATEGORY_ID, " +
                                      " MST_CATEGORY.CATEGORY_DESCRIPTION AS CATEGORY_DESCRIPTION, " +
                                      " MST_CATEGORY.CATEGORY_CODE        AS CATEGORY_CODE, " +
                                      " MST_TRANSACTING_PARTY.ADDRESS1              AS ADDRESS1, " +
                                      " MST_TRANSACTING_PARTY.ADDRESS2              AS ADDRESS2, " +
                                      " MST_TRANSACTING_PARTY.ADDRESS3              AS ADDRESS3, " +
                                      " MST_TRANSACTING_PARTY.ADDRESS4              AS ADDRESS4, " +
                                      " MST_TRANSACTING_PARTY.ADDRESS5              AS ADDRESS5, " +
                                      " MST_TRANSACTING_PARTY.STATE_ID              AS STATE_ID, " +
                                      " MST_STATE.STATE_NAME              AS STATE_NAME, " +
                                      " MST_TRANSACTING_PARTY.PIN_CODE              AS PIN_CODE, " +
                                      " MST_TRANSACTING_PARTY.STD                   AS STD, " +
                                      " MST_TRANSACTING_PARTY.PHONE                 AS PHONE, " +
                                      " MST_TRANSACTING_PARTY.EMAIL                 AS EMAIL, " +
                                      " MST_TRANSACTING_PARTY.PERSON_NAME           AS PERSON_NAME, " +
                                      " MST_TRANSACTING_PARTY.DESIGNATION           AS DESIGNATION, " +
                                      " MST_TRANSACTING_PARTY.FATHER_NAME           AS FATHER_NAME, " +
                                      " MST_TRANSACTING_PARTY.P_ADDRESS1            AS P_ADDRESS1, " +
                                      " MST_TRANSACTING_PARTY.P_ADDRESS2            AS P_ADDRESS2, " +
                                      " MST_TRANSACTING_PARTY.P_ADDRESS3            AS P_ADDRESS3, " +
                                      " MST_TRANSACTING_PARTY.P_ADDRESS4            AS P_ADDRESS4, " +
                                      " MST_TRANSACTING_PARTY.P_ADDRESS5            AS P_ADDRESS5, " +
                                      " MST_TRANSACTING_PARTY.P_STATE_ID            AS P_STATE_ID, " +
                                      " RP_STATE.STATE_NAME               AS RP_STATE_NAME, " +
                                      " MST_TRANSACTING_PARTY.P_PIN_CODE            AS P_PIN_CODE, " +
                                      " MST_TRANSACTING_PARTY.P_PHONE               AS P_PHONE, " +
                                      " MST_TRANSACTING_PARTY.P_STD                 AS P_STD, " +
                                      " MST_TRANSACTING_PARTY.P_EMAIL               AS P_EMAIL, " +
                                      " MST_TRANSACTING_PARTY.P_MOBILE              AS P_MOBILE, " +
                                      " MST_TRANSACTING_PARTY.PAO_CODE              AS PAO_CODE, " +
                                      " MST_TRANSACTING_PARTY.PAO_REG_NO            AS PAO_REG_NO, " +
                                      " MST_TRANSACTING_PARTY.DDO_CODE              AS DDO_CODE, " +
                                      " MST_TRANSACTING_PARTY.DDO_REG_NO            AS DDO_REG_NO, " +
                                      " MST_TRANSACTING_PARTY.D_STATE_ID            AS D_STATE_ID, " +
                                      " D_STATE.STATE_NAME                AS D_STATE_NAME, " +
                                      " " + cmnService.J_SQLDBFormat(strFormat, J_SQLColFormat.Case_End) + " AS MINISTRY, " +
                                      " MST_TRANSACTING_PARTY.AIN_NO                AS AIN_NO, " +
                                      " MST_TRANSACTING_PARTY.TAN_REG_NO            AS TAN_REG_NO, " +
                                      " MST_TRANSACTING_PARTY.ALT_STD               AS ALT_STD, " +
                                      " MST_TRANSACTING_PARTY.ALT_PHONE             AS ALT_PHONE, " +
                                      " MST_TRANSACTING_PARTY.ALT_EMAIL             AS ALT_EMAIL, " +
                                      " MST_TRANSACTING_PARTY.P_ALT_STD             AS P_ALT_STD, " +
                                      " MST_TRANSACTING_PARTY.P_ALT_PHONE           AS P_ALT_PHONE, " +
                                      " MST_TRANSACTING_PARTY.P_ALT_EMAIL           AS P_ALT_EMAIL, " +
                                      " MST_TRANSACTING_PARTY.P_PAN                 AS P_PAN, " +
                                      " MST_TRANSACTING_PARTY.GSTN                  AS GSTN " +
                               " FROM " +
                                      "(((((MST_TRANSACTING_PARTY " +
                                     " INNER JOIN MST_CATEGORY " +
                                      " ON MST_TRANSACTING_PARTY.D_CATEGORY_ID " +
                                             " = MST_CATEGORY.CATEGORY_ID) " +
                                      " INNER JOIN MST_STATE " +
                                      " ON MST_TRANSACTING_PARTY.STATE_ID " +
                                             " = MST_STATE.STATE_ID) " +
                                     " INNER JOIN MST_STATE AS RP_STATE " +
                                      " ON MST_TRANSACTING_PARTY.P_STATE_ID " +
                                             " = RP_STATE.STATE_ID) " +
                                      " LEFT JOIN  MST_STATE AS D_STATE " +
                                      " ON MST_TRANSACTING_PARTY.D_STATE_ID " +
                                             " = D_STATE.STATE_ID) " +
                                      " LEFT JOIN  MST_MINISTRY " +
                                      " ON MST_TRANSACTING_PARTY.MINISTRY_ID " +
                                             " = MST_MINISTRY.MINISTRY_ID) " +
                            " WHERE   MST_TRANSACTING_PARTY.COMPANY_ID " +
                                    "  = " + Convert.ToInt32(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbCombo1, cmbCombo1.SelectedIndex)) + " ";

                // The aliases in the query (for example RP_STATE_NAME, D_STATE_NAME, MINISTRY) are
                // the column names this report receives.
                rptcls = new crCompanyDetails();
                string[,] arrHeader = new string[,] { { "txtReportTitle", "Company Details" } };
                rptService.J_PreviewReport(ref rptcls, this, strQueryString, arrHeader);
            }
            catch (Exception exp)
            {
                // Only the message text is shown; the exception is not rethrown, so the caller
                // carries on as if the report ran.
                cmnService.J_UserMessage(exp.Message);
            }
        }

    }
}

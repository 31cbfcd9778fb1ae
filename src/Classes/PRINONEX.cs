/*
 * Provides helper routines for a Windows Forms front end. They include KeyPress validators that
 * accept or reject a character by its slot in fixed-layout identifiers, grid setup from a SQL
 * query plus a column-settings table, and lookups and inserts on TRN_BASIC_INFO, MST_ASSESSMENT
 * and TRN_FILE_GENERATION_LOG. Other routines build output file names, write caret-delimited
 * fields and check host and proxy reachability. Query methods build their text in the shared
 * strSQL member before handing it to dmlService, so each call overwrites the previous text. The
 * Generate*BasicInfoId inserts return only success, so the new BASIC_INFO_ID has to be read back
 * with the matching Return*BasicInfoId call using the same keys.
 */
#region Imported Namespaces
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Net;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
#endregion

namespace PRINONEX.Classes
{
    #region PRINONEX_1_0
	public sealed partial class PRINONEX
	{   
        #region Internal Variables
        [DllImport("netapi32.dll")]
        private static extern uint NetApiBufferFree(IntPtr Buffer);

        /// <summary>
        /// NetRemoteTOD places in BufferPtr a buffer allocated by the network API, and that buffer
        /// is released with NetApiBufferFree.
        /// </summary>
        [DllImport("netapi32.dll", CharSet = CharSet.Unicode)]
        private static extern uint NetRemoteTOD(string UncServerName, ref IntPtr BufferPtr);

        /// <summary>
        /// Success status returned by the netapi32 functions declared above.
        /// </summary>
        private const uint NERR_Success = 0;

        string[,] strArray;
        #endregion

        #region Variables
        /// <summary>
        /// Static, so one form reference is shared by every instance of the class.
        /// </summary>
        static System.Windows.Forms.Form frmCurrentForm;
        #endregion

        #region Methods
        

       /// <summary>
       /// Sets FVU_VERSION_AIR to the fixed text '1.4.7' on every MST_ASSESSMENT row, but only when
       /// J_IsDatabaseObjectExist reports that column. The J_ExecSql result is not checked, and the
       /// method returns true either way.
       /// </summary>
       private bool T_UpdateFVUVersion()
        {
            if (dmlService.J_IsDatabaseObjectExist("MST_ASSESSMENT", "FVU_VERSION_AIR"))
            {
                strSQL = "UPDATE MST_ASSESSMENT SET  FVU_VERSION_AIR ='1.4.7' ";
                dmlService.J_ExecSql(strSQL);
            }
            return true;
        }

        #region Text Box Control

        #region TAN and PAN Validation
        /// <summary>
        /// Decides whether the typed key may enter a TAN or PAN box: true lets it through, false
        /// rejects it. The check uses the caret position (SelectionStart), not the text length, so
        /// a key inserted mid-text is judged by the slot it lands in. Codes come from
        /// Convert.ToInt64 on the char: 8 is backspace, 48 to 57 are '0' to '9', and 65 to 122 run
        /// from 'A' to 'z'. Backspace is accepted in every slot.
        /// </summary>
        public bool gTANNoPANNoValidation(TextBox TXTBOX, KeyPressEventArgs e, T_TANPAN TanPan)
        {

            if (TanPan == T_TANPAN.TAN)
            {
                // TAN layout: slots 0-3 take codes 65-122, slots 4-8 take digits, and slot 9 takes
                // one more 65-122 code. At slot 10 or later only backspace passes, which caps
                // typed entry at ten characters. Example: with the caret at 4, key '7' (55) is
                // accepted and key 'K' (75) is rejected.
                if ((TXTBOX.SelectionStart >= 0) && (TXTBOX.SelectionStart <= 3))
                {
                    if (Convert.ToInt64(e.KeyChar) == 8)
                        return true;
                    if ((Convert.ToInt64(e.KeyChar) < 65) || (Convert.ToInt64(e.KeyChar) > 122))
                        return false;
                }
                else if ((TXTBOX.SelectionStart >= 4) && (TXTBOX.SelectionStart <= 8))
                {
                    if (Convert.ToInt64(e.KeyChar) == 8)
                        return true;
                    if ((Convert.ToInt64(e.KeyChar) < 48) || (Convert.ToInt64(e.KeyChar) > 57))
                        return false;
                }
                else if ((TXTBOX.SelectionStart >= 9) && (TXTBOX.SelectionStart <= 9))
                {
                    if (Convert.ToInt64(e.KeyChar) == 8)
                        return true;
                    if ((Convert.ToInt64(e.KeyChar) < 65) || (Convert.ToInt64(e.KeyChar) > 122))
                        return false;
                }
                else if (Convert.ToInt64(e.KeyChar) != 8)
                    return false;

                // Reached when the key fitted its slot's range, or was backspace past slot 9.
                return true;
            }
            else if (TanPan == T_TANPAN.PAN)
            {                

                // PAN differs from TAN only in its first groups: slots 0-4 take codes 65-122 and
                // slots 5-8 take digits. Slot 9 again takes a 65-122 code, with only backspace
                // beyond it.
                if ((TXTBOX.SelectionStart >= 0) && (TXTBOX.SelectionStart <= 4))
                {
                    if (Convert.ToInt64(e.KeyChar) == 8)
                        return true;
                    if ((Convert.ToInt64(e.KeyChar) < 65) || (Convert.ToInt64(e.KeyChar) > 122))
                        return false;
                }
                else if ((TXTBOX.SelectionStart >= 5) && (TXTBOX.SelectionStart <= 8))
                {
                    if (Convert.ToInt64(e.KeyChar) == 8)
                        return true;
                    if ((Convert.ToInt64(e.KeyChar) < 48) || (Convert.ToInt64(e.KeyChar) > 57))
                        return false;
                }
                else if ((TXTBOX.SelectionStart >= 9) && (TXTBOX.SelectionStart <= 9))
                {
                    if (Convert.ToInt64(e.KeyChar) == 8)
                        return true;
                    if ((Convert.ToInt64(e.KeyChar) < 65) || (Convert.ToInt64(e.KeyChar) > 122))
                        return false;
                }
                else if (Convert.ToInt64(e.KeyChar) != 8)
                    return false;

                return true;
            }
            // A TanPan value other than TAN or PAN rejects every key, backspace included.
            return false;
        }
        #endregion

        #region GSTN Validation

        /// <summary>
        /// Same accept/reject contract as gTANNoPANNoValidation, for a fifteen-slot layout keyed by
        /// SelectionStart. Slots 0-1 take digits, 2-5 codes 65-122, 6 an alphanumeric, 7-10 digits,
        /// 11 a 65-122 code, and 12-14 either kind. From slot 15 only backspace passes. Example:
        /// caret at 11 with key '5' (53) is rejected because 53 is below 65.
        /// </summary>
        public bool gGSTNValidation(TextBox TXTBOX, KeyPressEventArgs e)
        {
            
            if ((TXTBOX.SelectionStart >= 0) && (TXTBOX.SelectionStart <= 1))
            {
                if (Convert.ToInt64(e.KeyChar) == 8)
                    return true;
                if ((Convert.ToInt64(e.KeyChar) < 48) || (Convert.ToInt64(e.KeyChar) > 57))
                    return false;
            }
            else if ((TXTBOX.SelectionStart >= 2) && (TXTBOX.SelectionStart <= 5))
            {
                if (Convert.ToInt64(e.KeyChar) == 8)
                    return true;
                if ((Convert.ToInt64(e.KeyChar) < 65) || (Convert.ToInt64(e.KeyChar) > 122))
                    return false;
            }
            else if ((TXTBOX.SelectionStart >= 6) && (TXTBOX.SelectionStart <= 6))
            {
                // Slot 6 is judged by J_IsAlphaNumericString on the one-character string and has
                // no separate backspace test, so whether backspace passes here is up to that
                // method.
                if (!cmnService.J_IsAlphaNumericString((e.KeyChar).ToString()))
                {
                    return false;
                }
            }
            else if ((TXTBOX.SelectionStart >= 7) && (TXTBOX.SelectionStart <= 10))
            {
                if (Convert.ToInt64(e.KeyChar) == 8)
                    return true;
                if ((Convert.ToInt64(e.KeyChar) < 48) || (Convert.ToInt64(e.KeyChar) > 57))
                    return false;
            }
            else if ((TXTBOX.SelectionStart >= 11) && (TXTBOX.SelectionStart <= 11))
            {
                if (Convert.ToInt64(e.KeyChar) == 8)
                    return true;
                if ((Convert.ToInt64(e.KeyChar) < 65) || (Convert.ToInt64(e.KeyChar) > 122))
                    return false;
            }
            else if ((TXTBOX.SelectionStart >= 12) && (TXTBOX.SelectionStart <= 12))
            {
                if (Convert.ToInt64(e.KeyChar) == 8)
                    return true;
                // Positions 12-14 accept a code in 65..122 or 48..57 and reject anything else.
                if (((Convert.ToInt64(e.KeyChar) < 65) || (Convert.ToInt64(e.KeyChar) > 122)) && ((Convert.ToInt64(e.KeyChar) < 48) || (Convert.ToInt64(e.KeyChar) > 57)))
                    return false;
            }
            else if ((TXTBOX.SelectionStart >= 13) && (TXTBOX.SelectionStart <= 13))
            {
                if (Convert.ToInt64(e.KeyChar) == 8)
                    return true;
                if (((Convert.ToInt64(e.KeyChar) < 65) || (Convert.ToInt64(e.KeyChar) > 122)) && ((Convert.ToInt64(e.KeyChar) < 48) || (Convert.ToInt64(e.KeyChar) > 57)))
                    return false;
            }
            else if ((TXTBOX.SelectionStart >= 14) && (TXTBOX.SelectionStart <= 14))
            {
                if (Convert.ToInt64(e.KeyChar) == 8)
                    return true;
                if (((Convert.ToInt64(e.KeyChar) < 65) || (Convert.ToInt64(e.KeyChar) > 122)) && ((Convert.ToInt64(e.KeyChar) < 48) || (Convert.ToInt64(e.KeyChar) > 57)))
                    return false;
            }
            else if (Convert.ToInt64(e.KeyChar) != 8)
                return false;

            // Reached when the key matched its slot, or was backspace beyond slot 14.
            return true;
        }

        #endregion

        #endregion

        #region Read & Write Functions
        /// <summary>
        /// Fills grdDesc from sQueryString. Grid column 0 is an added checkbox, the query's first
        /// table is bound, and arrColumn row i then configures grid column i+1 from result column
        /// i. Each row is indexed by J_GridColumnSetting. Example: three arrColumn rows and a
        /// four-column result configure grid columns 1 to 3 from result columns 0 to 2. arrColumn
        /// must not have more rows than the result has columns, or the Columns indexers throw.
        /// </summary>
        public void PopulateGridView(DataGridView grdDesc, string sQueryString, string[,] arrColumn)
        {
            DataSet dstgrddesc = new DataSet();

           // Only Tables[0] of the returned DataSet is used, and it replaces the empty DataSet
           // created above.
           dstgrddesc = dmlService.J_ExecSqlReturnDataSet(sQueryString);

            //***************Create a checkbox column and add to the datagridview ***************
            int icol = 1; DataGridViewCheckBoxColumn checkBox = new DataGridViewCheckBoxColumn();
            checkBox.ThreeState = false;
            // Clearing first lets a repeated call rebuild the grid instead of stacking checkbox
            // columns. Adding the checkbox before binding keeps it at index 0, so the bound
            // columns start at index 1.
            grdDesc.Columns.Clear();
            grdDesc.Columns.Add(checkBox);

            //******Assign the data source of the grid to the dataset******
            grdDesc.DataSource = dstgrddesc.Tables [0];
            // 30 pixels for the checkbox column; icol starts at 1, so the loop never touches it.
            grdDesc.Columns[0].Width = 30;

            //*** Loop through no of columns to alter column width, value type , align , visibility ****
            for (int icolgrd = 0; icolgrd <= arrColumn.GetUpperBound(0); icolgrd++)
            {
                // Points the grid column at the result column in the same position, which ties
                // arrColumn row order to the query's column order.
                grdDesc.Columns[icol].DataPropertyName = dstgrddesc.Tables[0].Columns[icolgrd].ColumnName;
                grdDesc.Columns[icol].HeaderText = arrColumn [icolgrd, (int)J_GridColumnSetting.HeaderText];
                // The width entry must be an integer string; int.Parse throws FormatException on
                // blank or non-numeric text.
                grdDesc.Columns[icol].Width = int.Parse(arrColumn [icolgrd, (int)J_GridColumnSetting.Width]);
                grdDesc.Columns[icol].ReadOnly = true;
                if (arrColumn[icolgrd, (int)J_GridColumnSetting.Format].Trim() != "") grdDesc.Columns[icol].DefaultCellStyle.Format = arrColumn[icolgrd, (int)J_GridColumnSetting.Format];
                // Blank or "LEFT" (trimmed, case-insensitive) gives left alignment. Any other
                // text, such as "RIGHT", gives right alignment and also turns off sorting for that
                // column.
                if ((arrColumn[icolgrd, (int)J_GridColumnSetting.Alignment].Trim() == "") | (arrColumn[icolgrd, (int)J_GridColumnSetting.Alignment].Trim().ToUpper() == "LEFT"))
                {
                    grdDesc.Columns[icol].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdDesc.Columns[icol].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else
                {
                    grdDesc.Columns[icol].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grdDesc.Columns[icol].SortMode = DataGridViewColumnSortMode.NotSortable;
                    grdDesc.Columns[icol].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                // Visible when the entry is blank or "T"; any other value, such as "F", hides the
                // column while keeping it bound.
                if ((arrColumn[icolgrd, (int)J_GridColumnSetting.Visible].Trim() == "") | (arrColumn[icolgrd, (int)J_GridColumnSetting.Visible].Trim().ToUpper() == "T")) grdDesc.Columns[icol].Visible = true;
                else grdDesc.Columns[icol].Visible = false;
                // Blank or "NONE" keeps the width fixed at the parsed value; any other text makes
                // the column fill the remaining grid width.
                if ((arrColumn[icolgrd, (int)J_GridColumnSetting.AutoSizeMode].Trim() == "") | (arrColumn[icolgrd, (int)J_GridColumnSetting.AutoSizeMode].Trim().ToUpper() == "NONE")) grdDesc.Columns[icol].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                else grdDesc.Columns[icol].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;                
                icol = icol + 1;
            }
        }


        /// <summary>
        /// Same column layout as the query-string overload; the only difference is that the query
        /// runs through the supplied command via J_ExecSqlReturnDataSet(command, ...).
        /// </summary>
        public void PopulateGridView(DataGridView grdDesc, IDbCommand command, string sQueryString, string[,] arrColumn)
        {
            DataSet dstgrddesc = new DataSet();

            dstgrddesc = dmlService.J_ExecSqlReturnDataSet(command, sQueryString);

            //***************Create a checkbox column and add to the datagridview ***************
            int icol = 1; DataGridViewCheckBoxColumn checkBox = new DataGridViewCheckBoxColumn();
            checkBox.ThreeState = false;
            grdDesc.Columns.Clear();
            grdDesc.Columns.Add(checkBox);

            //******Assign the data source of the grid to the dataset******
            grdDesc.DataSource = dstgrddesc.Tables[0];
            grdDesc.Columns[0].Width = 30;

            //*** Loop through no of columns to alter column width, value type , align , visibility ****
            for (int icolgrd = 0; icolgrd <= arrColumn.GetUpperBound(0); icolgrd++)
            {
                grdDesc.Columns[icol].DataPropertyName = dstgrddesc.Tables[0].Columns[icolgrd].ColumnName;
                grdDesc.Columns[icol].HeaderText = arrColumn[icolgrd, (int)J_GridColumnSetting.HeaderText];
                grdDesc.Columns[icol].Width = int.Parse(arrColumn[icolgrd, (int)J_GridColumnSetting.Width]);
                grdDesc.Columns[icol].ReadOnly = true;
                if (arrColumn[icolgrd, (int)J_GridColumnSetting.Format].Trim() != "") grdDesc.Columns[icol].DefaultCellStyle.Format = arrColumn[icolgrd, (int)J_GridColumnSetting.Format];
                if ((arrColumn[icolgrd, (int)J_GridColumnSetting.Alignment].Trim() == "") | (arrColumn[icolgrd, (int)J_GridColumnSetting.Alignment].Trim().ToUpper() == "LEFT"))
                {
                    grdDesc.Columns[icol].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    grdDesc.Columns[icol].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                }
                else
                {
                    grdDesc.Columns[icol].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    grdDesc.Columns[icol].SortMode = DataGridViewColumnSortMode.NotSortable;
                    grdDesc.Columns[icol].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                }
                if ((arrColumn[icolgrd, (int)J_GridColumnSetting.Visible].Trim() == "") | (arrColumn[icolgrd, (int)J_GridColumnSetting.Visible].Trim().ToUpper() == "T")) grdDesc.Columns[icol].Visible = true;
                else grdDesc.Columns[icol].Visible = false;
                if ((arrColumn[icolgrd, (int)J_GridColumnSetting.AutoSizeMode].Trim() == "") | (arrColumn[icolgrd, (int)J_GridColumnSetting.AutoSizeMode].Trim().ToUpper() == "NONE")) grdDesc.Columns[icol].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                else grdDesc.Columns[icol].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                icol = icol + 1;
            }
        }


        /// <summary>
        /// Looks up the TRN_BASIC_INFO key for one assessment-year id, quarter, company and form
        /// number. Text values pass through J_ReplaceQuote before being embedded in the SQL.
        /// </summary>
        public long T_ReturnBasicInfoId(IDbCommand command, long FYID, string Qtr, long CompanyID, string FormNo)
        {
            strSQL = "SELECT  BASIC_INFO_ID  "
                    + "FROM    TRN_BASIC_INFO  "
                    + "WHERE   ASST_ID    =  " + FYID
                    + "  AND     QTR        = '" + cmnService.J_ReplaceQuote(Qtr) + "'"
                    + " AND     COMPANY_ID =  " + CompanyID
                    + " AND     FORM_NO    = '" + cmnService.J_ReplaceQuote(FormNo) + "'";

            return cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(command, strSQL));
        }

        //24G
        public long T_Return24GBasicInfoId(IDbCommand command, long FYID, long MonthID, long CompanyID)
        {
            // 24G lookup keyed by assessment-year id, month id and company; quarter and form
            // number play no part in the match.
            strSQL = "SELECT  BASIC_INFO_ID  "
                    + "FROM    TRN_BASIC_INFO  "
                    + "WHERE   ASST_ID    =  " + FYID
                    + "  AND     MONTH_ID   =  " + MonthID
                    + " AND     COMPANY_ID =  " + CompanyID
                    + " ";
            return cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(command, strSQL));
        }

        //24G
        public bool T_Generate24GBasicInfoId(IDbCommand command, long FYID, long MonthID, long CompanyID)
        {
            // Inserts only ASST_ID, MONTH_ID and COMPANY_ID. BASIC_INFO_ID is not supplied, so the
            // new key has to be read back with T_Return24GBasicInfoId using the same three values
            // on the same command.
            strSQL = "INSERT INTO TRN_BASIC_INFO "
                   + "(ASST_ID, "
                   + " MONTH_ID, "
                   + " COMPANY_ID) "
                   + "VALUES "
                   + "(" + FYID + ", "
                   + " " + MonthID + ", "
                   + " " + CompanyID + ")";

            // False when J_ExecSql reports failure; the method does not itself look for an
            // existing row with the same keys.
            if (!dmlService.J_ExecSql(command, strSQL))
                return false;

            return true;
        }

        //24G
        public string T_GenerateOutput24GFile(string CompanyName, string FinancialYear, string Month, long BasicInfoId, GenerateOutputFile GenerateOutputFile)
        {
            // Builds the output file name for the 24G case from a two-letter stem, then the year's
            // INPUT_FILE_NAME_PREFIX, then the first three characters of Month.
            string strFileName = "";
            int intSpaceIndex = 0;
            int intIndx = 0;
            string Prefix = "";

            if (GenerateOutputFile == Classes.GenerateOutputFile.Regular)
            {
                // Regular stem: the first character of CompanyName, then the character after its
                // first space. Example: "Blue Star" gives "B" + "S" = "BS".
                strFileName = cmnService.J_Mid(CompanyName, 0, 1);

                // IndexOf is 0 when the name starts with a space, and then "A" is appended
                // instead. With no space, IndexOf is -1, so the start index becomes 0 and the
                // first character is taken again; for example, "ACME" gives "AA".
                intSpaceIndex = CompanyName.IndexOf(" ");
                if (intSpaceIndex == 0)
                    strFileName = strFileName + "A";
                else
                    strFileName = strFileName + cmnService.J_Mid(CompanyName, intSpaceIndex + 1, 1);

                // If the stem is still one character after trimming because the second pick was
                // blank, "A" pads it to two.
                if (strFileName.Trim().Length == 1)
                    strFileName = strFileName.Trim() + "A";
            }
            else if (GenerateOutputFile == Classes.GenerateOutputFile.Correction)
            {
                // Correction files use the fixed stem "CR". Any other GenerateOutputFile value
                // leaves the stem empty.
                strFileName = "CR";
            }
            strSQL = "SELECT COUNT(*) AS COUNT_INPUT_FILE_NAME "
                       + "     FROM   TRN_FILE_GENERATION_LOG, "
                       + "            TRN_BASIC_INFO, "
                       + "            MST_TRANSACTING_PARTY "
                       + "     WHERE  TRN_FILE_GENERATION_LOG.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID "
                       + "     AND    TRN_BASIC_INFO.COMPANY_ID             = MST_TRANSACTING_PARTY.COMPANY_ID "
                       + "     AND    INPUT_FILE_NAME                      LIKE '" + cmnService.J_ReplaceQuote(strFileName) + "%' "
                       + "     AND    TRN_BASIC_INFO.COMPANY_NAME          <> '" + cmnService.J_ReplaceQuote(CompanyName) + "'";

            // Reads the prefix through dmlService.J_pCommand, not a caller command.
            // Convert.ToString gives an empty string for a null or DBNull result, so the name then
            // carries no prefix.
            Prefix = Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, "SELECT INPUT_FILE_NAME_PREFIX FROM MST_ASSESSMENT WHERE FA_YEAR = '" + cmnService.J_ReplaceQuote(FinancialYear) + "'"));
            strFileName = strFileName + Prefix;
            // J_Left takes the first three characters, so a month text such as "April" contributes
            // "Apr".
            strFileName = strFileName + cmnService.J_Left(Month, 3);

            // Replacement runs last, so characters coming from the company name, the prefix and
            // the month are all subject to it.
            strFileName = T_ReplaceSpecialCharacters(strFileName, "Q");

            return strFileName;
        }

        //AIR
        public long T_ReturnAIRBasicInfoId(IDbCommand command, long FYID, long CompanyID)
        {
            // AIR lookup: one TRN_BASIC_INFO row per assessment-year id and company, with no
            // month, quarter or form number in the match.
            strSQL = "SELECT  BASIC_INFO_ID  "
                    + "FROM    TRN_BASIC_INFO  "
                    + "WHERE   ASST_ID    =  " + FYID
                    + " AND     COMPANY_ID =  " + CompanyID
                    + " ";
            return cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(command, strSQL));
        }

        //AIR
        public bool T_GenerateAIRBasicInfoId(IDbCommand command, long FYID, long CompanyID)
        {
            // Inserts only ASST_ID and COMPANY_ID; the new key has to be read back with
            // T_ReturnAIRBasicInfoId on the same command.
            strSQL = "INSERT INTO TRN_BASIC_INFO "
                   + "(ASST_ID, "
                   + " COMPANY_ID) "
                   + "VALUES "
                   + "(" + FYID + ", "
                   + " " + CompanyID + ")";

            if (!dmlService.J_ExecSql(command, strSQL))
                return false;

            return true;
        }

        //AIR
        public string T_GenerateOutputAIRFile(string CompanyName, string FinancialYear, long BasicInfoId, GenerateOutputFile GenerateOutputFile)
        {
            // Uses the same stem and prefix rules as T_GenerateOutput24GFile but has no month
            // part. A regular name is therefore two letters plus the year's prefix before special
            // characters are replaced.
            string strFileName = "";
            int intSpaceIndex = 0;
            int intIndx = 0;
            string Prefix = "";

            if (GenerateOutputFile == Classes.GenerateOutputFile.Regular)
            {
                strFileName = cmnService.J_Mid(CompanyName, 0, 1);

                intSpaceIndex = CompanyName.IndexOf(" ");
                if (intSpaceIndex == 0)
                    strFileName = strFileName + "A";
                else
                    strFileName = strFileName + cmnService.J_Mid(CompanyName, intSpaceIndex + 1, 1);

                if (strFileName.Trim().Length == 1)
                    strFileName = strFileName.Trim() + "A";
            }
            else if (GenerateOutputFile == Classes.GenerateOutputFile.Correction)
            {
                strFileName = "CR";
            }
            strSQL = "SELECT COUNT(*) AS COUNT_INPUT_FILE_NAME "
                       + "     FROM   TRN_FILE_GENERATION_LOG, "
                       + "            TRN_BASIC_INFO, "
                       + "            MST_TRANSACTING_PARTY "
                       + "     WHERE  TRN_FILE_GENERATION_LOG.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID "
                       + "     AND    TRN_BASIC_INFO.COMPANY_ID             = MST_TRANSACTING_PARTY.COMPANY_ID "
                       + "     AND    INPUT_FILE_NAME                      LIKE '" + cmnService.J_ReplaceQuote(strFileName) + "%' "
                       + "     AND    TRN_BASIC_INFO.COMPANY_NAME          <> '" + cmnService.J_ReplaceQuote(CompanyName) + "'";

            Prefix = Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, "SELECT INPUT_FILE_NAME_PREFIX FROM MST_ASSESSMENT WHERE FA_YEAR = '" + cmnService.J_ReplaceQuote(FinancialYear) + "'"));
            strFileName = strFileName + Prefix;
            strFileName = T_ReplaceSpecialCharacters(strFileName, "Q");

            return strFileName;
        }


		/// <summary>
		/// Quarterly counterpart of the 24G and AIR inserts, storing ASST_ID, QTR, COMPANY_ID and
		/// FORM_NO. T_ReturnBasicInfoId called with the same four values returns the key created
		/// here.
		/// </summary>
		public bool T_GenerateBasicInfoId(IDbCommand command, long FYID, string Qtr, long CompanyID, string FormNo)
        {
            strSQL = "INSERT INTO TRN_BASIC_INFO "
                   + "(ASST_ID, "
                   + " QTR, "
                   + " COMPANY_ID, "
                   + " FORM_NO) "
                   + "VALUES "
                   + "(" + FYID + ", "
                   + "'" + cmnService.J_ReplaceQuote(Qtr) + "', "
                   + " " + CompanyID + ", "
                   + "'" + cmnService.J_ReplaceQuote(FormNo) + "')";

            if (!dmlService.J_ExecSql(command, strSQL))
                return false;

            return true;
        }

		/// <summary>
		/// Computes the next serial number as MAX(SL_NO) + 1 within one parent. Challans are
		/// numbered per BASIC_INFO_ID in TRN_CHALLAN, and deductees per CHALLAN_ID in
		/// TRN_DEDUCTEE_DETAILS. Example: existing SL_NO values 1, 2 and 5 give 6, since gaps are
		/// not reused.
		/// </summary>
		public long T_ReturnSrlNo(long ID, T_SRL_NO ChlnDeductee)
        {
            if (ChlnDeductee == T_SRL_NO.CHALLAN)
                strSQL = "SELECT  " + cmnService.J_SQLDBFormat("MAX(SL_NO)", J_ColumnType.Long, J_SQLColFormat.NullCheck) + " + 1 AS MAX_SL_NO "
                       + "FROM    TRN_CHALLAN  "
                       + "WHERE   BASIC_INFO_ID = " + ID + " ";
            else if (ChlnDeductee == T_SRL_NO.DEDUCTEE)
                strSQL = "SELECT  " + cmnService.J_SQLDBFormat("MAX(SL_NO)", J_ColumnType.Long, J_SQLColFormat.NullCheck) + " + 1 AS MAX_SL_NO "
                       + "FROM    TRN_DEDUCTEE_DETAILS  "
                       + "WHERE   CHALLAN_ID = " + ID + " ";


            // Runs on the default command rather than a caller-supplied one.
            return cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(strSQL));
        }

        /// <summary>
        /// Maps an ASST_ID to its FA_YEAR text, the value the string overloads below use to query
        /// MST_ASSESSMENT.
        /// </summary>
        public string ReturnFinancialYear(long FYID)
        {
            strSQL = "SELECT  FA_YEAR  "
                   + "FROM    MST_ASSESSMENT  "
                   + "WHERE   ASST_ID = " + FYID;

            // An unknown id returns an empty string, since Convert.ToString turns a null or DBNull
            // scalar into one.
            return (Convert.ToString (dmlService.J_ExecSqlReturnScalar(strSQL))) ?? "";
        }


        /// <summary>
        /// Reads ASST_YEAR for the row whose FA_YEAR matches; like the date getters below, an
        /// unknown year yields an empty string.
        /// </summary>
        public string T_ReturnAssessmentYear(string FinancialYear)
        {
            strSQL = "SELECT  ASST_YEAR  "
                   + "FROM    MST_ASSESSMENT  "
                   + "WHERE   FA_YEAR = '" + cmnService.J_ReplaceQuote(FinancialYear) + "'";

            return (Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
        }

        /// <summary>
        /// The value comes back as whatever text Convert.ToString makes of the database value, so a
        /// date-typed column is formatted by the current culture.
        /// </summary>
        public string T_ReturnStartDateFinancialYear(string FinancialYear)
        {
            strSQL = "SELECT  START_DATE  "
                   + "FROM    MST_ASSESSMENT  "
                   + "WHERE   FA_YEAR = '" + cmnService.J_ReplaceQuote(FinancialYear) + "'";

            return (Convert.ToString (dmlService.J_ExecSqlReturnScalar(strSQL)));
        }

        /// <summary>
        /// Same as the FA_YEAR overload but keyed by ASST_ID, taken here as int while other methods
        /// take the id as long.
        /// </summary>
        public string T_ReturnStartDateFinancialYear(int FinancialYearID)
        {
            strSQL = "SELECT START_DATE  " 
                    + "FROM   MST_ASSESSMENT  " 
                    + "WHERE  ASST_ID = " + FinancialYearID;

            return (Convert.ToString (dmlService.J_ExecSqlReturnScalar(strSQL)));
        }

        /// <summary>
        /// END_DATE counterpart, using the same text conversion as the start-date getters.
        /// </summary>
        public string T_ReturnEndDateFinancialYear(string FinancialYear)
        {
            strSQL = "SELECT  END_DATE  "
                   + "FROM    MST_ASSESSMENT  "
                   + "WHERE   FA_YEAR = '" + cmnService.J_ReplaceQuote(FinancialYear) + "'";

            return (Convert.ToString (dmlService.J_ExecSqlReturnScalar(strSQL)));
        }

        public string T_ReturnEndDateFinancialYear(int FinancialYearID)
        {
            strSQL = "SELECT  END_DATE  " 
                    + "FROM    MST_ASSESSMENT  " 
                    + "WHERE   ASST_ID = " + FinancialYearID;

            return (Convert.ToString (dmlService.J_ExecSqlReturnScalar(strSQL)));
        }

        /// <summary>
        /// LAST_DATE_OF_PAYMENT for the matching FA_YEAR, converted to text the same way.
        /// </summary>
        public string T_ReturnLastDateofPaymentFinancialYear(string FinancialYear)
        {
            strSQL = "SELECT  LAST_DATE_OF_PAYMENT  "
                   + "FROM    MST_ASSESSMENT  "
                   + "WHERE   FA_YEAR = '" + cmnService.J_ReplaceQuote(FinancialYear) + "'";

            return (Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
        }


        /// <summary>
        /// Builds a dd/MM/yyyy start date from the first four characters of FinancialYear, taken as
        /// the starting calendar year Y. Q1 starts 01/04/Y, Q2 01/07/Y and Q3 01/10/Y. Any other
        /// text, not only "Q4", gives 01/01/(Y+1).
        /// </summary>
        public string T_ReturnQuarterStartDate(string Qtr, string FinancialYear)
        {
            // Matching is exact and case-sensitive, so "q1" falls through to the last-quarter
            // branch.
            if (Qtr == "Q1")
                return "01/04/" + cmnService.J_Left(FinancialYear, 4);
            else if (Qtr == "Q2")
                return "01/07/" + cmnService.J_Left(FinancialYear, 4);
            else if (Qtr == "Q3")
                return "01/10/" + cmnService.J_Left(FinancialYear, 4);
            else
                return "01/01/" + ( cmnService.J_ReturnInt32Value(cmnService.J_Left(FinancialYear, 4)) + 1);
        }

        /// <summary>
        /// End-date counterpart: 30/06/Y, 30/09/Y, 31/12/Y, and 31/03/(Y+1) for any other quarter
        /// text.
        /// </summary>
        public string T_ReturnQuarterEndDate(string Qtr, string FinancialYear)
        {
            if (Qtr == "Q1")
                return "30/06/" + cmnService.J_Left(FinancialYear, 4);
            else if (Qtr == "Q2")
                return "30/09/" + cmnService.J_Left(FinancialYear, 4);
            else if (Qtr == "Q3")
                return "31/12/" + cmnService.J_Left(FinancialYear, 4);
            else
                return "31/03/" + (cmnService.J_ReturnInt32Value(cmnService.J_Left(FinancialYear, 4)) + 1);
        }



        /// <summary>
        /// Trims the value and appends '^' as the field terminator, so "  ABC " becomes "ABC^".
        /// </summary>
        public string T_WriteField(string str)
        {
            return (str.Trim() + "^");
        }

        public string T_WriteField(string str, string strFormat)
        {
            return String.Format("{0:" + strFormat + "}", Convert.ToDouble((str.Trim() == "") ? "0" : str.Trim())) + "^";
        }

        /// <summary>
        /// Repeats strRepeatCharacter intOccurence times with no '^' terminator, so 3 and "^" give
        /// "^^^". A count of zero returns at once, and a negative count also gives "" because the
        /// loop does not run.
        /// </summary>
        public string T_WriteBlankField(int intOccurence, string strRepeatCharacter)
        {
            string str = "";

            if (intOccurence == 0)
                return "";

            for (int intI = 1; (intI <= intOccurence); intI++)
                str = str + strRepeatCharacter;

            return str;
        } 
        #endregion

        #region Process Functions
        /// <summary>
        /// Scans every running process and returns true at the first whose name contains
        /// ProcessName as a substring. string.Contains is ordinal, so the match is case-sensitive,
        /// and "Tax" also matches "TaxUpdater".
        /// </summary>
        public bool J_IsProcessOpen(string ProcessName)       
  {       
   //here we're going to get a list of all running processes on  
   //the computer  
   foreach (Process clsProcess in Process.GetProcesses())  
   {       
    if (clsProcess.ProcessName.Contains(ProcessName))  
   return true;  
            }  
            return false;  
        } 
        #endregion

        #region Date Function

        /// <summary>
        /// Reads the masked box's Text, so the result depends on which literals the mask's
        /// TextMaskFormat leaves in it.
        /// </summary>
        public string J_ConvertToIntDDMMYYYY(MaskedTextBox DateMaskedTextBox)
        {
            return J_ConvertToIntDDMMYYYY (DateMaskedTextBox.Text);
        }

        /// <summary>
        /// Keeps characters 0-1, 3-4 and 6-9 of a ten-character "dd/MM/yyyy"-shaped string, turning
        /// it into "ddMMyyyy". The separators are skipped by position, whatever they are. Text
        /// shorter than ten characters makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        public string J_ConvertToIntDDMMYYYY(string date)
        {
            // Null and empty input both give "" before any Substring call.
            if (date == "" || date == null)
                return "";
            else
                return date.Substring(0, 2) + date.Substring(3, 2) + date.Substring(6, 4);
        }

        #endregion

        #region Has Internet
        /// <summary>
        /// Reports connectivity by resolving a public host name through DNS; only name resolution
        /// is tested. When resolution throws and T_ProxySettings is exactly "Yes", the answer falls
        /// to T_CheckPROXY.
        /// </summary>
        public bool T_CheckInternetConnectivty()
        {
            try
            {
                IPHostEntry clIPHostEntry = Dns.GetHostEntry("www.google.com");
                return true;
            }
            catch 
            {
                if (T_ProxySettings == "Yes")
                {
                    if (T_CheckPROXY()) return true;
                    return false;
                }
                else
                    return false;                
            }
        }

        /// <summary>
        /// Same pattern as T_CheckInternetConnectivty, resolving a different fixed host name.
        /// </summary>
        public bool T_CheckServerPRINONEX()
        {
            try
            {
                IPHostEntry clIPHostEntry = Dns.GetHostEntry("www.prinonex.example");
                return true;
            }
            catch (Exception)
            {               
                if (T_ProxySettings == "Yes")
                {
                    if (T_CheckPROXY()) return true;
                    return false;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Returns true only when three conditions hold: the default proxy routes the fixed server
        /// address elsewhere, T_ProxySettings is "Yes", and both T_ConnectWebProxy and
        /// T_ConnectFileTransferProxy return true. Any exception gives false.
        /// </summary>
        public bool T_CheckPROXY()
        {
            try
            {
                // GetProxy returns the destination itself when no proxy applies, and Uri.ToString
                // adds the trailing slash, so equality here means requests would go direct.
                if (WebRequest.DefaultWebProxy.GetProxy(new Uri("http://www.prinonex.example")).ToString() == "http://www.prinonex.example/")
                    return false;

                // Even when a proxy applies, a setting other than "Yes" skips the proxy tests and
                // returns false.
                if (T_ProxySettings == "Yes")
                {
                    if (T_ConnectWebProxy())
                    {
                        if (T_ConnectFileTransferProxy())
                        {
                            return true;
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool T_ConnectWebProxy()
        {
            try
            {
                System.Net.WebProxy proxyObject = new System.Net.WebProxy("http://" + T_ProxyAddress + "/", cmnService.J_ReturnInt32Value(T_ProxyPort));

                // A non-empty T_ProxyUsername means explicit credentials from T_ProxyUsername and
                // T_ProxyPassword; an empty one falls back to the logged-on user's default
                // credentials.
                if (T_ProxyUsername != "")
                    proxyObject.Credentials = new NetworkCredential(T_ProxyUsername, T_ProxyPassword);
                else
                    proxyObject.UseDefaultCredentials = true;

                // WebRequest.Create only builds the request object and sends nothing. True here
                // means the objects were configured without an exception, not that the proxy
                // answered.
                WebRequest Request = WebRequest.Create("http://www.prinonex.example");

                Request.Credentials = new NetworkCredential(T_ProxyUsername, T_ProxyPassword);

                Request.Proxy.Credentials = new NetworkCredential(T_ProxyUsername, T_ProxyPassword);

                Request.Proxy = proxyObject;

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the same proxy construction as T_ConnectWebProxy but sets no request credentials.
        /// Its result likewise reflects only whether the objects could be built.
        /// </summary>
        public bool T_ConnectFileTransferProxy()
        {

            try
            {
                System.Net.WebProxy proxyObject = new System.Net.WebProxy("http://" + T_ProxyAddress + "/", cmnService.J_ReturnInt32Value(T_ProxyPort));

                if (T_ProxyUsername != "")
                    proxyObject.Credentials = new NetworkCredential(T_ProxyUsername, T_ProxyPassword);
                else
                    proxyObject.UseDefaultCredentials = true;

                WebRequest Request = WebRequest.Create("http://www.prinonex.example");
                Request.Proxy = proxyObject;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }


        #endregion

        #region Date Diffrence
        /// <summary>
        /// Takes a signed difference from startDate to endDate via ticks, so an earlier endDate
        /// gives a negative result. Years are total days divided by 365, and months scale that by
        /// 12. For example, 730 days give 2.0 years and 24.0 months, and 30 days give about 0.986
        /// months. An unlisted DATE_DIFF value returns 0.
        /// </summary>
        public double T_DateDiff(T_DATE_DIFF DATE_DIFF, DateTime startDate, DateTime endDate)
        {
            double Result = 0;

            TimeSpan span = new TimeSpan(endDate.Ticks - startDate.Ticks);

            if (DATE_DIFF == T_DATE_DIFF.YEAR)
                Result = span.TotalDays / 365;
            else if (DATE_DIFF == T_DATE_DIFF.MONTH)
                Result = span.TotalDays / 365 * 12;
            else if (DATE_DIFF == T_DATE_DIFF.DAY)
                Result = span.TotalDays;
            else if (DATE_DIFF == T_DATE_DIFF.HOUR)
                Result = span.TotalHours;
            else if (DATE_DIFF == T_DATE_DIFF.MINUTE)
                Result = span.TotalMinutes;
            else if (DATE_DIFF == T_DATE_DIFF.SECOND)
                Result = span.TotalSeconds;

            return Result;
        }

        #endregion

        /// <summary>
        /// Records one generated file in TRN_FILE_GENERATION_LOG with the full path, its file-name
        /// part in INPUT_FILE_NAME, and the counts and totals as passed. MACHINE_NAME receives the
        /// registry value named by T_RegistrationInfo.Licensee_Name under
        /// T_pCompanyName\GetRegistryFolder(). The insert runs through the default command, not a
        /// caller's command.
        /// </summary>
        public bool T_InsertFileGenerationData(long BasicInfoID, string InputFilePath, string DateTime, long NoChallan, long NoDeductee, double TotTAX, double TotTDS)
        {
            string MachineName = cmnService.J_GetRegistryKeyValue(T_pCompanyName + "\\" + GetRegistryFolder(), T_RegistrationInfo.Licensee_Name.ToString());
            strSQL = "INSERT INTO TRN_FILE_GENERATION_LOG "
                     + " (BASIC_INFO_ID, "
                     + " INPUT_FILE_PATH, "
                     + " DATE_TIME_OF_CREATION, "
                     + " NO_OF_CHALLAN, "
                     + " NO_OF_DEDUCTEES, "
                     + " TOT_AMT_PAID, "
                     + " TOT_TDS, "
                     + " INPUT_FILE_NAME, "
                     + " MACHINE_NAME)"
                     + "VALUES "
                     + "(" + BasicInfoID + ", "
                     + "'" + cmnService.J_ReplaceQuote(InputFilePath) + "', "
                     + "'" + cmnService.J_ReplaceQuote(DateTime) + "', "
                     + " " + NoChallan + ", "
                     + " " + NoDeductee + ", "
                     + " " + TotTAX + ", "
                     + " " + TotTDS + ", "
                     + "'" + cmnService.J_ReplaceQuote(System.IO.Path.GetFileName(InputFilePath)) + "', "
                     + "'" + cmnService.J_ReplaceQuote(MachineName) + "')";

            if (!dmlService.J_ExecSql(strSQL))
                return false;

            return true;
        }

        /// <summary>
        /// Same insert with an extra CORR column holding Corr; the other overload omits CORR and
        /// leaves it to whatever the table supplies.
        /// </summary>
        public bool T_InsertFileGenerationData(long BasicInfoID, string InputFilePath, string DateTime, long NoChallan, long NoDeductee, double TotTAX, double TotTDS, int Corr)
        {
            string MachineName = cmnService.J_GetRegistryKeyValue(T_pCompanyName + "\\" + GetRegistryFolder(), T_RegistrationInfo.Licensee_Name.ToString());
            strSQL = "INSERT INTO TRN_FILE_GENERATION_LOG "
                     + " (BASIC_INFO_ID, "
                     + " INPUT_FILE_PATH, "
                     + " DATE_TIME_OF_CREATION, "
                     + " NO_OF_CHALLAN, "
                     + " NO_OF_DEDUCTEES, "
                     + " TOT_AMT_PAID, "
                     + " TOT_TDS, "
                     + " INPUT_FILE_NAME, "
                     + " CORR, "
                     + " MACHINE_NAME)"
                     + "VALUES "
                     + "(" + BasicInfoID + ", "
                     + "'" + cmnService.J_ReplaceQuote(InputFilePath) + "', "
                     + "'" + cmnService.J_ReplaceQuote(DateTime) + "', "
                     + " " + NoChallan + ", "
                     + " " + NoDeductee + ", "
                     + " " + TotTAX + ", "
                     + " " + TotTDS + ", "
                     + "'" + cmnService.J_ReplaceQuote(System.IO.Path.GetFileName(InputFilePath)) + "', "
                     + " " + Corr + ", "
                     + "'" + cmnService.J_ReplaceQuote(MachineName) + "')";

            if (!dmlService.J_ExecSql(strSQL))
                return false;

            return true;
        }

        #endregion
    }
    #endregion
}

/*
 * Supports a form for entering transactions: it moves newly imported parties into the master
 * table, keeps keyboard input in line, resets and fills the on-screen fields, and checks an entry
 * before it is accepted. Which controls ClearControls and ValidateFields act on depends on the
 * text of lblSearchMode, so the same methods serve several screens. LoadBasicDetails puts the
 * filer's status code into lblFilerStatusCode, and ValidateFields later checks transaction codes
 * against that label. SQL text is built in the shared strSQL field and run through dmlService, and
 * lngBasicInfoID ties queries to the current basic-info record. INSERT_MASTER_DATA runs its
 * statements in a fixed order and reports success only when every temporary entry ends up linked
 * to a party.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using Excel = Microsoft.Office.Interop.Excel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


using PRINONEX.Classes;
using Microsoft.VisualBasic.Compatibility.VB6;

namespace PRINONEX.FormTrn
{
    public partial class TrnTD : Form
    {
        //Update Master Table
        //Add parties not yet in the master table and link the temporary entries to them
        private Boolean INSERT_MASTER_DATA()
        {
            //Party details
            strSQL = "INSERT INTO MST_TRANSACTING_PARTY ("
                + "            COMPANY_NAME,"
                + "            TAN_NO,"
                + "            ADDRESS1,"
                + "            ADDRESS2,"
                + "            ADDRESS3,"
                + "            ADDRESS4,"
                + "            CITY,"
                + "            STATE_ID,"
                + "            PIN_CODE,"
                + "            EMAIL,"
                + "            DDO_CODE,"
                + "            DDO_REG_NO,"
                + "            INACTIVE_FLAG"
                + "            ) SELECT      PARTY_NAME,"
                + "            PAN,"
                + "            DDO_FLAT_NO,"
                + "            DDO_FLOOR_NO,"
                + "            DDO_BUILDING_NAME,"
                + "            DDO_BLOCK,"
                + "            DDO_CITY,"
                + "            DDO_STATE_ID,"
                + "            DDO_PIN,"
                + "            DDO_EMAIL,"
                + "            DDO_CODE,"
                + "            DDO_REG_NO, 0 FROM        " + PRINONEX.Classes.PRINONEX.T_tblTEMP_MST_TRANSACTING_PARTY + "";
            // Copies every row of the temporary party table into MST_TRANSACTING_PARTY. PAN is
            // stored as TAN_NO, the four DDO address parts become ADDRESS1 to ADDRESS4, and
            // INACTIVE_FLAG is set to 0. Each later step runs only if the one before it succeeded,
            // because every J_ExecSql result of false returns false at once.
            if (dmlService.J_ExecSql(strSQL) == false) { return false; }
            else
            {
                // First link pass: a temporary entry gets a COMPANY_ID only when both its PAN and
                // its party name match a master row. Rows whose PAN is the literal 'TANNOTAVBL'
                // are skipped. Matching on both columns picks the party stored under that exact
                // name when one PAN was entered with different names.
                strSQL = "UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + "          INNER JOIN MST_TRANSACTING_PARTY          ON " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY
                    + ".PAN  = MST_TRANSACTING_PARTY.TAN_NO  AND "
                    + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY
                    + ".PARTY_NAME = MST_TRANSACTING_PARTY.COMPANY_NAME"
                    + "    SET    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".COMPANY_ID  = MST_TRANSACTING_PARTY.COMPANY_ID "
                    + "  WHERE  " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN   <> 'TANNOTAVBL' ";

                // A failed first pass stops the method here, so no entry is reset to 0 and no
                // second pass runs.
                if (dmlService.J_ExecSql(strSQL) == false) { return false; }
                else
                {
                    // Entries the first pass did not match still have a NULL COMPANY_ID. Setting
                    // them to 0 gives the second pass and the final count one value to test
                    // instead of a NULL.
                    strSQL = "UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + "   SET    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".COMPANY_ID = 0   "
                        + "WHERE  " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".COMPANY_ID IS NULL ";

                    if (dmlService.J_ExecSql(strSQL) == false) { return false; }
                    else
                    {
                        // Second link pass: entries still at 0 are matched on PAN alone, so a name
                        // that differs from the stored company name still finds its party. For
                        // example, an entry named "ABC Ltd" whose PAN equals the TAN_NO of a
                        // master row named "ABC Limited" gets that row's COMPANY_ID here.
                        // 'TANNOTAVBL' rows are skipped again.
                        strSQL = "UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + "          INNER JOIN MST_TRANSACTING_PARTY          ON " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN = MST_TRANSACTING_PARTY.TAN_NO"
                            + "     SET    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".COMPANY_ID = MST_TRANSACTING_PARTY.COMPANY_ID "
                                                                         + "  WHERE  " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN    <> 'TANNOTAVBL'  AND"
                                                                         + "    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".COMPANY_ID = 0 ";
                        if (dmlService.J_ExecSql(strSQL) == false) { return false; }
                        else
                        {
                            // The method succeeds only if no temporary entry is left with
                            // COMPANY_ID 0. A 'TANNOTAVBL' entry is skipped by both passes, so if
                            // one is still at 0 the method returns false even though every
                            // statement ran.
                            strSQL = "SELECT COUNT(*) FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " WHERE COMPANY_ID = 0";
                            if (Convert.ToInt32(dmlService.J_ExecSqlReturnScalar(strSQL)) == 0) return true;
                            else return false;

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Character code 13 is the Enter key. Sending a Tab keystroke moves focus to the next
        /// control in tab order, so Enter steps through the form.
        /// </summary>
        private void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Suppress Return i.e Enter   Key
            if (Convert.ToInt32(e.KeyChar) == 13) { SendKeys.Send("{tab}"); }
        }
        private void Searching_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void Sorting_KeyPress(object sender, KeyPressEventArgs e)
        {
        }
        //Control   Key Press
        private void NumericControl_KeyPress(object sender, KeyPressEventArgs e, int MaxLength)
        {
            // The extra MaxLength parameter means this cannot be attached to KeyPress directly; a
            // caller must supply the limit. The sender is cast to TextBox, so any other control
            // throws InvalidCastException. The rule passed to gTextBoxValidation is "N," plus
            // MaxLength plus ",0"; a limit of 6 gives "N,6,0". When that check returns false,
            // e.Handled is set and the typed character is discarded.
            TextBox txtboxsender = (TextBox)sender;
            //Suppress Return i.e Enter   Key
            if (Convert.ToInt64(e.KeyChar) == 13) { SendKeys.Send("{tab}"); }

            //Numeric Allowed   up to MaxLength digits with no Decimal Point
            if (mainVB.gTextBoxValidation(Convert.ToInt16(e.KeyChar), "N," + MaxLength + ",0", txtboxsender, "") == false) e.Handled = true;
        }

        //Control   Leave
        private void NumericCurrencyControl_Leave(object sender, EventArgs e)
        {
            // On leaving the box, a lone "." or empty text becomes "0.00" first, so the conversion
            // below always has a number to read.
            TextBox txtboxsender = (TextBox)sender;
            if (txtboxsender.Text == "." || txtboxsender.Text == "") txtboxsender.Text = "0.00";
            txtboxsender.Text = string.Format("{0:0.00}", Convert.ToDouble(cmnService.J_NumericData(txtboxsender)));

        }
        private void NumericControl_Leave(object sender, EventArgs e)
        {
            // Only empty text is replaced, with "0". Unlike the currency handler, other text is
            // not reformatted.
            TextBox txtboxsender = (TextBox)sender;
            if (txtboxsender.Text == "") txtboxsender.Text = "0";

        }


        //Clear   Control
        private void ClearControls()
        {
            //'Basic Information Control
            if (lblSearchMode.Text == "Basic Information")
            {
                // The branch that runs is chosen by lblSearchMode.Text. "Excel Import" and any
                // unmatched mode change nothing. In the basic information mode only the display
                // labels are blanked; lblFilerId and lblFilerStatusCode keep their values.
                lblFilerName.Text = "";
                lblFilerTAN.Text = "";
                lblFilerPAN.Text = "";
                lblFilerState.Text = "";
                lblFilerDistrict.Text = "";
                lblFilerResponsiblePerson.Text = "";
                lblFilerStatus.Text = "";

            }
            //'Entry Mode   Control
            else if (lblSearchMode.Text == "Entry Mode")
            {
                // The amount starts at "0.00", the same format NumericCurrencyControl_Leave
                // produces, so ValidateFields can convert it and reject it as zero if the user
                // leaves it unchanged.
                txtTPName.Text = "";
                txtTPPAN.Text = "";
                txtTPFlatNo.Text = "";
                txtTPFloorNo.Text = "";
                txtTPBuildingName.Text = "";
                txtTPBlock.Text = "";
                txtTPRoad.Text = "";
                txtTPCity.Text = "";
                txtTPPIN.Text = "";
                txtTPAmount.Text = "0.00";
                // The state list is reloaded from MST_STATE, sorted by name. State names must
                // match the display text that GetDDODetails later assigns to cmbTPState.
                strSQL = " SELECT STATE_ID,"
                + "             STATE_NAME"
                + "       FROM   MST_STATE"
                + "       ORDER BY STATE_NAME ";
                // Each combo load that fails returns from the method at once, so the combos after
                // it and the checkbox and label resets below are left as they were.
                if (dmlService.J_PopulateComboBox(strSQL, ref cmbTPState) == false) return;

                strSQL = " SELECT TRANSACTION_MODE_ID,"
                + "             TRANSACTION_MODE_DESC"
                + "       FROM   PAR_TRANSACTION_MODE"
                + "       ORDER BY TRANSACTION_MODE_ID ";
                if (dmlService.J_PopulateComboBox(strSQL, ref cmbTPMode) == false) return;

                strSQL = " SELECT TRANSACTION_CODE_ID,"
                + "             TRANSACTION_CODE"
                + "       FROM   PAR_TRANSACTION_CODE "
                + "       ORDER BY TRANSACTION_CODE_ID ";

                if (dmlService.J_PopulateComboBox(strSQL, ref cmbTPCode) == false) return;

                // The joint-serial list holds only TRN_TD rows of the current basic-info record
                // whose JOINT_TRANSACTING_PARTY_ID is 0, ordered by SL_NO. CSTR turns the serial
                // number into the displayed text.
                strSQL = " SELECT TD_ID,"
                + "             CSTR(SL_NO)"
                + "       FROM   TRN_TD"
                + "       WHERE  BASIC_INFO_ID = " + lngBasicInfoID + ""
                + "       AND    JOINT_TRANSACTING_PARTY_ID = 0"
                + "       ORDER BY SL_NO ";

                if (dmlService.J_PopulateComboBox(strSQL, ref cmbJointSerialNo) == false) return;

                // Hides the serial status label, blanks the joint-party display, and unchecks
                // every entry checkbox so the next entry starts from defaults.
                lblSerialNoStatus.Visible = false;
                lblJointPartyPAN.Text = "";
                lblJointPartyName.Text = "";
                chkForm6061.Checked = false;
                chkGovt.Checked = false;
                chkJointParty.Checked = false;
                pnlHelpAlertMessage.Visible = false;

            }
            else if (lblSearchMode.Text == "Generate Text File")
            {
                //Clear   Clipboard Contents
                Clipboard.Clear();
                // The input file name is blanked after the clipboard is emptied.
                txtInputFileName.Text = "";
            }
            else if (lblSearchMode.Text == "Excel Validation")
            {
                // Re-enables the blank-template button and clears the path and the progress bar.
                // Refresh repaints at once, so the reset bar shows even if a long task starts
                // right after.
                btnCreateBlankExcel.Enabled = true;
                txtExcelPath.Text = "";
                prgBar.Value = 0;
                Refresh();
            }
            else if (lblSearchMode.Text == "Excel Import")
            {


            }
        }

        //###########Load FILER   Basic Information Details
        private Boolean LoadBasicDetails(long FilerId,   long BasicInfoId)
        {
            // The reader starts as null so the catch block and every return path can refer to it.
            IDataReader dataReader = null;
            string   tableRef = "";

            try
            {

                // A BasicInfoId of 0 reads the live filer record in MST_FILER; any other value
                // reads the saved copy in TRN_FILER_INFO. For example, (7, 0) reads MST_FILER row
                // 7, while (7, 12) reads the TRN_FILER_INFO row with FILER_ID 7 and BASIC_INFO_ID
                // 12.
                if (BasicInfoId == 0) tableRef = "MST_FILER";
                else tableRef = "TRN_FILER_INFO";

                // Status, state and district are inner-joined. A filer whose ID in any of these
                // columns has no matching lookup row returns nothing and is reported as "Data does
                // not exist".
                strSQL = "SELECT  " + tableRef + ".FILER_ID          AS FILER_ID,"
                + "             " + tableRef + ".FILER_TAN         AS FILER_TAN,"
                + "             " + tableRef + ".FILER_PAN         AS FILER_PAN,"
                + "             " + tableRef + ".FILER_NAME        AS FILER_NAME,"
                + "             " + tableRef + ".FILER_STATE_ID    AS FILER_STATE_ID,"
                + "             MST_STATE.STATE_CODE                        AS STATE_CODE,"
                + "             MST_STATE.STATE_NAME                        AS STATE_NAME,"
                + "             " + tableRef + ".FILER_DISTRICT_ID AS FILER_DISTRICT_ID,"
                + "             MST_DISTRICT.DISTRICT_CODE                  AS DISTRICT_CODE,"
                + "             MST_DISTRICT.DISTRICT_NAME                  AS DISTRICT_NAME,"
                + "             " + tableRef + ".FILER_STATUS_ID   AS FILER_STATUS_ID,"
                + "             PAR_STATUS.STATUS_DESC                      AS STATUS_DESC,"
                + "             PAR_STATUS.STATUS_CODE                      AS STATUS_CODE,"
                + "             " + tableRef + ".FILER_RP_NAME     AS FILER_RP_NAME "
                + "      FROM    (((" + tableRef + " INNER JOIN PAR_STATUS "
                + "             ON " + tableRef + ".FILER_STATUS_ID = PAR_STATUS.STATUS_ID)"
                + "      INNER JOIN MST_STATE "
                + "             ON " + tableRef + ".FILER_STATE_ID    = MST_STATE.STATE_ID)"
                + "      INNER JOIN MST_DISTRICT "
                + "             ON " + tableRef + ".FILER_DISTRICT_ID= MST_DISTRICT.DISTRICT_ID)"
                + "      WHERE   " + tableRef + ".FILER_ID            = " + FilerId + " ";
                // The BASIC_INFO_ID filter is added only for a positive id. A negative id still
                // selects TRN_FILER_INFO but matches on FILER_ID alone.
                if (BasicInfoId > 0) strSQL = strSQL + " AND " + tableRef + ".BASIC_INFO_ID = " + BasicInfoId + " ";
                // A null reader makes the method return false without a message.
                dataReader = dmlService.J_ExecSqlReturnReader(strSQL);
                if (dataReader == null) return false;
                // Only the first row is used: the loop body copies it and returns true. The status
                // code stored in lblFilerStatusCode is what ValidateFields reads to decide which
                // transaction codes this filer may use.
                while   (dataReader.Read())
                {
                    lblFilerId.Text = Convert.ToString(dataReader["FILER_ID"]);
                    lblFilerTAN.Text = Convert.ToString(dataReader["FILER_TAN"]);
                    lblFilerPAN.Text = Convert.ToString(dataReader["FILER_PAN"]);
                    lblFilerName.Text = Convert.ToString(dataReader["FILER_NAME"]);
                    lblFilerState.Text = Convert.ToString(dataReader["STATE_NAME"]);
                    lblFilerDistrict.Text = Convert.ToString(dataReader["DISTRICT_NAME"]);
                    lblFilerStatus.Text = Convert.ToString(dataReader["STATUS_DESC"]);
                    lblFilerStatusCode.Text = Convert.ToString(dataReader["STATUS_CODE"]);
                    lblFilerResponsiblePerson.Text = Convert.ToString(dataReader["FILER_RP_NAME"]);
                    dataReader.Close();
                    dataReader.Dispose();
                    return true;
                }

                // With no row found, the user is told, lngSearchId is reset to 0, and false is
                // returned so the caller can stop.
                dataReader.Close();
                dataReader.Dispose();
                cmnService.J_UserMessage("Data does not exist");
                lngSearchId = 0;
                return false;

            }
            catch (Exception Ex)
            {
                // On an exception the reader is closed and the exception's message is shown, and
                // false is returned.
                dataReader.Close();
                dataReader.Dispose();
                cmnService.J_UserMessage(Ex.Message);
                return false;
            }



        }

        //Insert   Into
        private void InsertFilerBasicInfo(long FilerId, long   BasicInfoId)
        {
            // Copies one MST_FILER record into TRN_FILER_INFO under the given BasicInfoId. A later
            // LoadBasicDetails call with that nonzero id reads this copy rather than the master
            // row. Status, state and district are inner-joined, so a filer with an unmatched
            // lookup ID inserts no row. The LEFT JOIN on MST_CIT_CIB_CODES keeps the row when
            // FILER_DIT_ID has no match. Both ids are written into the SQL as numbers.
            strSQL = "INSERT INTO TRN_FILER_INFO ("
            + "            BASIC_INFO_ID,"
            + "            FILER_ID,"
            + "            FILER_NAME,"
            + "            FILER_TAN,"
            + "            FILER_PAN,"
            + "            FILER_FLAT_NO,"
            + "            FILER_FLOOR_NO,"
            + "            FILER_BUILDING_NAME,"
            + "            FILER_BLOCK,"
            + "            FILER_ROAD,"
            + "            FILER_CITY,"
            + "            FILER_STATE_ID,"
            + "            FILER_DISTRICT_ID,"
            + "            FILER_PIN,"
            + "            FILER_STATUS_ID,"
            + "            FILER_DIT_ID,"
            + "            FILER_RP_NAME,"
            + "            FILER_RP_FATHER_NAME,"
            + "            FILER_RP_DESIG)"
            + "      SELECT " + BasicInfoId + ","
            + "            " + FilerId + ","
              + @"            MST_FILER.FILER_NAME,
                                              MST_FILER.FILER_TAN,
                                              MST_FILER.FILER_PAN,
                                              MST_FILER.FILER_FLAT_NO,
                                              MST_FILER.FILER_FLOOR_NO,
                                              MST_FILER.FILER_BUILDING_NAME,
                                              MST_FILER.FILER_BLOCK,
                                              MST_FILER.FILER_ROAD,
                                              MST_FILER.FILER_CITY,
                                              MST_FILER.FILER_STATE_ID,
                                              MST_FILER.FILER_DISTRICT_ID,
                                              MST_FILER.FILER_PIN,
                                              MST_FILER.FILER_STATUS_ID,
                                              MST_FILER.FILER_DIT_ID,
                                              MST_FILER.FILER_RP_NAME,
                                              MST_FILER.FILER_RP_FATHER_NAME,
                                              MST_FILER.FILER_RP_DESIG
                                       FROM ((((MST_FILER
                                       INNER JOIN PAR_STATUS    ON MST_FILER.FILER_STATUS_ID  = PAR_STATUS.STATUS_ID)
                                       INNER JOIN  MST_STATE    ON MST_STATE.STATE_ID         = MST_FILER.FILER_STATE_ID)
                                       INNER JOIN  MST_DISTRICT ON MST_DISTRICT.DISTRICT_ID   = MST_FILER.FILER_DISTRICT_ID)
                                       LEFT JOIN  MST_CIT_CIB_CODES ON MST_CIT_CIB_CODES.CIT_CIB_ID = MST_FILER.FILER_DIT_ID)
                                       WHERE      MST_FILER.FILER_ID = " + FilerId + "";

            if (dmlService.J_ExecSql(strSQL) == false) {; }
        }

        //GET   DDO DETAILS   IF EXIST
        private void GetDDODetails(string strPartyName,   string strPartyPAN)
        {
            // Looks up an existing transacting party by the text currently in txtTPName and
            // txtTPPAN, with quotes escaped by J_ReplaceQuote. If one is found, its address,
            // state, district and flags are copied into the entry fields.
            IDataReader dataReader = null;
            string strState = "";
            string   strDistrict = "";

            try
            {

                // The prompt label is hidden first, so it shows only when the lookup below finds
                // no match.
                lblEnterDetails.Visible = false;

                strSQL = "SELECT MST_TRANSACTING_PARTY.TRANSACTING_PARTY_FLAT_NO       AS TRANSACTING_PARTY_FLAT_NO,"
                                  + "MST_TRANSACTING_PARTY.TRANSACTING_PARTY_FLOOR_NO      AS TRANSACTING_PARTY_FLOOR_NO,"
                                  + "MST_TRANSACTING_PARTY.TRANSACTING_PARTY_BUILDING_NAME AS TRANSACTING_PARTY_BUILDING_NAME,"
                                  + "MST_TRANSACTING_PARTY.TRANSACTING_PARTY_BLOCK         AS TRANSACTING_PARTY_BLOCK,"
                                  + "MST_TRANSACTING_PARTY.TRANSACTING_PARTY_ROAD          AS TRANSACTING_PARTY_ROAD,"
                                  + "MST_TRANSACTING_PARTY.TRANSACTING_PARTY_CITY          AS TRANSACTING_PARTY_CITY,"
                                  + "MST_STATE.STATE_NAME                                  AS STATE_NAME,"
                                  + "MST_DISTRICT.DISTRICT_NAME                            AS DISTRICT_NAME,"
                                  + "MST_TRANSACTING_PARTY.TRANSACTING_PARTY_PIN           AS TRANSACTING_PARTY_PIN,"
                                  + "MST_TRANSACTING_PARTY.TRANSACTING_PARTY_GOVT_NON_GOVT_STATUS AS TRANSACTING_PARTY_GOVT_NON_GOVT_STATUS,"
                                  + "MST_TRANSACTING_PARTY.TRANSACTING_PARTY_FORM_60_61_INDICATOR AS TRANSACTING_PARTY_FORM_60_61_INDICATOR "
                                  + @" FROM   ((MST_TRANSACTING_PARTY INNER JOIN MST_STATE
                                  ON MST_TRANSACTING_PARTY.TRANSACTING_PARTY_STATE_ID    = MST_STATE.STATE_ID)
                           INNER JOIN MST_DISTRICT
                                  ON MST_TRANSACTING_PARTY.TRANSACTING_PARTY_DISTRICT_ID = MST_DISTRICT.DISTRICT_ID)
                           WHERE  MST_TRANSACTING_PARTY.TRANSACTING_PARTY_NAME ='" + cmnService.J_ReplaceQuote(txtTPName.Text) + @"'
                           AND    MST_TRANSACTING_PARTY.TRANSACTING_PARTY_PAN  ='" + cmnService.J_ReplaceQuote(txtTPPAN.Text) + "'";

                dataReader = dmlService.J_ExecSqlReturnReader(strSQL);
                if (dataReader == null) return;
                // Only the first matching party is used; the loop returns after filling the
                // fields.
                while (dataReader.Read())
                {
                    lblEnterDetails.Visible = false;
                    txtTPFlatNo.Text = Convert.ToString(dataReader["TRANSACTING_PARTY_FLAT_NO"]);
                    txtTPFloorNo.Text = Convert.ToString(dataReader["TRANSACTING_PARTY_FLOOR_NO"]);
                    txtTPBuildingName.Text = Convert.ToString(dataReader["TRANSACTING_PARTY_BUILDING_NAME"]);
                    txtTPBlock.Text = Convert.ToString(dataReader["TRANSACTING_PARTY_BLOCK"]);
                    txtTPRoad.Text = Convert.ToString(dataReader["TRANSACTING_PARTY_ROAD"]);
                    txtTPPIN.Text = Convert.ToString(dataReader["TRANSACTING_PARTY_PIN"]);
                    txtTPCity.Text = Convert.ToString(dataReader["TRANSACTING_PARTY_CITY"]);
                    strState = Convert.ToString(dataReader["STATE_NAME"]);
                    strDistrict = Convert.ToString(dataReader["DISTRICT_NAME"]);
                    // A status of "G" ticks the Govt box; "NG" or any other value, including an
                    // empty one, clears it.
                    if (Convert.ToString(dataReader["TRANSACTING_PARTY_GOVT_NON_GOVT_STATUS"]) == "G") chkGovt.Checked = true;
                    else if (Convert.ToString(dataReader["TRANSACTING_PARTY_GOVT_NON_GOVT_STATUS"]) == "NG") chkGovt.Checked = false;
                    else chkGovt.Checked = false;

                    // Only "Y" ticks the Form 60/61 box; every other value clears it.
                    if (Convert.ToString(dataReader["TRANSACTING_PARTY_FORM_60_61_INDICATOR"]) == "Y") chkForm6061.Checked = true;
                    else chkForm6061.Checked = false;
                    // Light yellow marks the fields that were filled from the stored party, so the
                    // user can tell them from typed values.
                    txtTPFlatNo.BackColor = Color.LightYellow;
                    txtTPFloorNo.BackColor = Color.LightYellow;
                    txtTPBuildingName.BackColor = Color.LightYellow;
                    txtTPBlock.BackColor = Color.LightYellow;
                    txtTPRoad.BackColor = Color.LightYellow;
                    txtTPPIN.BackColor = Color.LightYellow;
                    txtTPCity.BackColor = Color.LightYellow;
                    cmbTPState.BackColor = Color.LightYellow;
                    // The reader is closed before the combo text is set. State and district are
                    // picked by display text, so the stored names must match entries in the lists.
                    // Focus then moves to the amount, the next field to fill in.
                    dataReader.Close();
                    dataReader.Dispose();
                    cmbTPState.Text = strState;
                    cmbTPDistrict.Text = strDistrict;
                    txtTPAmount.Select();
                    return;

                }
                dataReader.Close();
                dataReader.Dispose();
                //No   Matching Records found
                if (txtTPName.Text != "" && txtTPPAN.Text != "") lblEnterDetails.Visible = true;
                txtTPFlatNo.BackColor = Color.White;
                txtTPFloorNo.BackColor = Color.White;
                txtTPBuildingName.BackColor = Color.White;
                txtTPBlock.BackColor = Color.White;
                txtTPRoad.BackColor = Color.White;
                txtTPPIN.BackColor = Color.White;
                txtTPCity.BackColor = Color.White;
                cmbTPState.BackColor = Color.White;

            }
            catch (Exception Ex)
            {
                // On an exception the reader is closed and the exception's message is shown to the
                // user.
                dataReader.Close();
                dataReader.Dispose();

                cmnService.J_UserMessage(Ex.Message);
            }

        }

        //############DDO   VALIDATION
        private Boolean ValidateFields()
        {
            // The checks run in a fixed order and stop at the first failure: a message is shown,
            // the offending control gets focus, and false is returned. Only "Entry Mode" and
            // "Generate Text File" have checks; any other mode returns true.
            try
            {
                //'**************Transaction   Modify/Create code Validations

                if (lblSearchMode.Text == "Entry Mode")
                {
                    //'******INSERT   COMPANY NAME
                    if (txtTPName.Text.Trim() == "")
                    {
                        cmnService.J_UserMessage("Transacting Party Name - Cannot be Blank");
                        txtTPName.Select();
                        return false;
                    }

                    // A '^' anywhere in the trimmed name is refused, as it is later in the flat
                    // number and the city.
                    if (PrinoNex.T_DetectCaret(txtTPName.Text.Trim(), "^"))
                    {
                        cmnService.J_UserMessage("Transacting Party Name - '^' not allowed");
                        txtTPName.Select();
                        return false;
                    }

                    if (txtTPName.Text.Length < 3)
                    {
                        cmnService.J_UserMessage("Transacting Party Name - should not be less than 3 characters");
                        txtTPName.Select();
                        return false;
                    }

                    // The name is trimmed and upper-cased before the compare, so "nil", " Nil "
                    // and "Not Available" are all refused.
                    if ((txtTPName.Text.Trim().ToUpper() == "NOT APPLICABLE") || (txtTPName.Text.Trim().ToUpper() == "NOT AVAILABLE") || (txtTPName.Text.Trim().ToUpper() == "NIL"))
                    {

                        cmnService.J_UserMessage("Transacting Party Name - should not contain junk values as " + txtTPName.Text + " ");
                        txtTPName.Select();
                        return false;
                    }

                    


                    // These are substring tests, so any name containing PRIVATE, LIMITED, PVT or
                    // LTD, such as "SALTDALE", qualifies. With transaction code "001" the user
                    // must confirm: No returns false with focus on the name, and Yes goes on to
                    // the next check.
                    if ((txtTPName.Text.Trim().ToUpper().Contains("PRIVATE")) || (txtTPName.Text.Trim().ToUpper().Contains("LIMITED")) || (txtTPName.Text.Trim().ToUpper().Contains("PVT")) || (txtTPName.Text.Trim().ToUpper().Contains("LTD")))
                    {
                        if (cmbTPCode.Text == "001")
                        {
                            if (cmnService.J_UserMessage("Are you sure that the Transacting Party is authorized to open and maintain Savings Bank Accounts?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                txtTPName.Select();
                                return false;
                            }
                        }

                    }

                    //******TAN   NO.
                    if (txtTPPAN.Text.Trim() == "")
                    {
                        cmnService.J_UserMessage("TAN No - Cannot be Blank");
                        txtTPPAN.Select();
                        return false;
                    }

                    // The length is counted on the untrimmed text, so exactly 10 characters are
                    // needed, with no padding.
                    if (txtTPPAN.Text.Length != 10)
                    {
                        cmnService.J_UserMessage("TAN NO. should be of 10 digits");
                        txtTPPAN.Select();
                        return false;
                    }

                    //***C.   Check If Transacting   PARTY has     another name with same PAN
                    strSQL = "SELECT TRANSACTING_PARTY_ID "
                    + "      FROM   MST_TRANSACTING_PARTY "
                    + "      WHERE  TRANSACTING_PARTY_PAN  ='" + cmnService.J_ReplaceQuote(txtTPPAN.Text) + "'";
                    // The query returns a party ID only when the same PAN is stored under a
                    // different name. Re-entering an existing party with the same name and PAN
                    // therefore passes. J_NullToZero turns "no row" into 0, so only a found ID is
                    // above 0 and fails the check.
                    strSQL = strSQL + "AND TRANSACTING_PARTY_NAME <> '" + cmnService.J_ReplaceQuote(txtTPName.Text) + "'";
                    if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(strSQL)) > 0) { cmnService.J_UserMessage("Transacting Party with same [PAN] exists"); txtTPPAN.Select(); return false; }



                    //'******Address 1
                    if (txtTPFlatNo.Text.Trim() == "" && txtTPFloorNo.Text.Trim() == ""
                      && txtTPBuildingName.Text.Trim() == "" && txtTPRoad.Text.Trim() == "" && txtTPCity.Text.Trim() == "" && txtTPBlock.Text.Trim() == "")
                    {
                        // At least one of the six address fields must hold something other than
                        // spaces.
                        cmnService.J_UserMessage("One of the fields between Flat No., Floor No., Building Name, Block, Road or City must be entered.");
                        txtTPFlatNo.Select();
                        return false;
                    }

                    if (PrinoNex.T_DetectCaret(txtTPFlatNo.Text.Trim(), "^"))
                    {
                        cmnService.J_UserMessage("Address 1 - '^' not allowed");
                        txtTPFlatNo.Select();
                        return false;
                    }

                    if (PrinoNex.T_DetectCaret(txtTPCity.Text.Trim(), "^"))
                    {
                        cmnService.J_UserMessage("City - '^' not allowed");
                        txtTPCity.Select();
                        return false;
                    }



                    //'**** PIN
                    if (txtTPPIN.Text.Length > 0)
                    {
                        // PIN is optional here, but when given it must be exactly 6 characters.
                        if (txtTPPIN.Text.Length != 6)
                        {
                            cmnService.J_UserMessage("PIN - should be of 6 digit");
                            txtTPPIN.Select();
                            return false;
                        }
                    }

                    if (txtTPPIN.Text.Length > 0)
                    {
                        long lngPIN = 0;
                        // A PIN that does not parse leaves lngPIN at 0 and is rejected with the
                        // rest. Values below 110001 and exactly 999999 are also rejected. For
                        // example, 100000 fails and 110001 passes.
                        bool parsed = long.TryParse(txtTPPIN.Text, out lngPIN);
                        if ((lngPIN == 0) || (lngPIN == 999999) || (lngPIN < 110001))
                        {
                            cmnService.J_UserMessage("Incorrect Format of PIN");
                            txtTPPIN.Select();
                            return false;

                        }

                    }

                    //'****ROAD
                    if (txtTPRoad.Text.Trim() == "")
                    {
                        // Road and City are required on their own, even though the address check
                        // above accepted any one of six fields.
                        cmnService.J_UserMessage("Road - Cannot be Blank");
                        txtTPRoad.Select();
                        return false;
                    }

                    //'**** CITY
                    if (txtTPCity.Text.Trim() == "")
                    {
                        cmnService.J_UserMessage("City - Cannot be Blank");
                        txtTPCity.Select();
                        return false;
                    }

                    //'**** State and District
                    if (cmbTPState.SelectedIndex <= 0)
                    {
                        // SelectedIndex <= 0 counts both "nothing selected" (-1) and the first
                        // list entry as blank.
                        cmnService.J_UserMessage("State - Cannot be Blank");
                        cmbTPState.Select();
                        return false;
                    }

                    if (cmbTPDistrict.SelectedIndex <= 0)
                    {
                        cmnService.J_UserMessage("District - Cannot be Blank");
                        cmbTPDistrict.Select();
                        return false;
                    }

                    //'**** PAN
                    if (txtTPPAN.Text.Trim() == "")
                    {
                        cmnService.J_UserMessage("PAN No. - Cannot be Blank");
                        txtTPPAN.Select();
                        return false;
                    }

                    if (txtTPPAN.Text.Length != 10)
                    {
                        cmnService.J_UserMessage("PAN No. should be of 10 characters");
                        txtTPPAN.Select();
                        return false;
                    }

                    // The first five characters must pass the Character check, the four-character
                    // slice from J_Mid(text, 5, 4) the Numeric check, and the last character the
                    // Character check. All three failures show the same message.
                    if (cmnService.J_CheckAlphabetsNumeric(cmnService.J_Left(txtTPPAN.Text, 5), J_DataType.Character) == false)
                    {
                        cmnService.J_UserMessage("Incorrect Format of the PAN No.");
                        txtTPPAN.Select();
                        return false;
                    }

                    if (cmnService.J_CheckAlphabetsNumeric(cmnService.J_Mid(txtTPPAN.Text, 5, 4), J_DataType.Numeric) == false)
                    {
                        cmnService.J_UserMessage("Incorrect Format of the PAN No.");
                        txtTPPAN.Select();
                        return false;
                    }

                    if (cmnService.J_CheckAlphabetsNumeric(cmnService.J_Right(txtTPPAN.Text, 1), J_DataType.Character) == false)
                    {
                        cmnService.J_UserMessage("Incorrect Format of the PAN No.");
                        txtTPPAN.Select();
                        return false;
                    }

                    //'******TRANSACTION DATE

                    if (chkJointParty.Checked == false)
                    {
                        // The date, mode, amount and code checks apply only to an entry that is
                        // not joint. A joint entry needs just a serial number, checked below.
                        if (dtService.J_IsBlankDateCheck(ref mskTPDate, "Transaction Date - Cannot be Blank") == true) return false;
                        if (dtService.J_IsDateValid(mskTPDate) == false)
                        {
                            cmnService.J_UserMessage("Incorrect Format of the Date");
                            mskTPDate.Select();
                            return false;
                        }
                        // Dates are compared as YYYYMMDD integers, so numeric order matches
                        // calendar order. Both ends of the year picked in cmbFinancialYear are
                        // allowed.
                        if (dtService.J_ConvertToIntYYYYMMDD(mskTPDate.Text) < dtService.J_ConvertToIntYYYYMMDD(PrinoNex.T_ReturnStartDateFinancialYear(Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex))) || dtService.J_ConvertToIntYYYYMMDD(mskTPDate.Text) > dtService.J_ConvertToIntYYYYMMDD(PrinoNex.T_ReturnEndDateFinancialYear(Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex))))
                        {
                            cmnService.J_UserMessage("Transaction date must be within the Financial Year.");
                            mskTPDate.Select();
                            return false;
                        }

                        if (cmbTPMode.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Transaction Mode - Cannot be Blank");
                            cmbTPMode.Select();
                            return false;
                        }

                        //'******Transaction   Amount should <>  0

                        if (Convert.ToDouble(txtTPAmount.Text) == 0)
                        {
                            cmnService.J_UserMessage("Transaction Amount should not be 0");
                            txtTPAmount.Select();
                            return false;
                        }
                        if (cmbTPCode.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Transaction Code - Cannot be Blank");
                            cmbTPCode.Select();
                            return false;

                        }

                        // An amount below the code's limit asks the user whether to verify. Yes
                        // returns false with focus on the amount; No accepts it. For example, with
                        // a limit of 50000, an amount of 30000 brings up the question.
                        if (cmnService.J_ReturnDoubleValue(txtTPAmount.Text) < cmnService.J_ReturnDoubleValue(lblCodeLimitAmount.Text))
                        {
                            if (cmnService.J_UserMessage("Transaction Amount is less than Rs." + lblCodeLimitAmount.Text + "/ - for transaction code '" + cmbTPCode.Text + "'." + "\n Do you want to verify?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            { txtTPAmount.Select(); return false; }
                        }

                        //'*******Filer and Transaction Code Validation
                        if (lblFilerStatusCode.Text == "B")
                        {
                            // The filer's status code from LoadBasicDetails picks which permission
                            // label is checked. B, C and G each check their own label, and every
                            // other status checks the Others label. The label must read "1" for
                            // the chosen code to be allowed.
                            if (lblCodeFilerStatusBank.Text != "1")
                            {
                                cmnService.J_UserMessage("Transaction Code : '" + cmbTPCode.Text + "' is invalid for Filer status : '" + lblFilerStatus.Text + "'");
                                cmbTPCode.Select();
                                return false;
                            }
                        }

                        if (lblFilerStatusCode.Text == "C")
                        {
                            if (lblCodeFilerStatusCompany.Text != "1")
                            {
                                cmnService.J_UserMessage("Transaction Code : '" + cmbTPCode.Text + "' is invalid for Filer status : '" + lblFilerStatus.Text + "'");
                                cmbTPCode.Select();
                                return false;
                            }
                        }

                        if (lblFilerStatusCode.Text == "G")
                        {
                            if (lblCodeFilerStatusGovt.Text != "1")
                            {
                                cmnService.J_UserMessage("Transaction Code : '" + cmbTPCode.Text + "' is invalid for Filer status : '" + lblFilerStatus.Text + "'");
                                cmbTPCode.Select();
                                return false;
                            }
                        }

                        if (lblFilerStatusCode.Text != "B" && lblFilerStatusCode.Text != "C" && lblFilerStatusCode.Text != "G")
                        {
                            if (lblCodeFilerStatusOthers.Text != "1")
                            {
                                cmnService.J_UserMessage("Transaction Code : '" + cmbTPCode.Text + "' is invalid for Filer status : '" + lblFilerStatus.Text + "'");
                                cmbTPCode.Select();
                                return false;
                            }
                        }
                    }
                    else if (chkJointParty.Checked == true)
                    {
                        // For a joint entry, a serial number from cmbJointSerialNo must be
                        // selected; index 0 counts as blank.
                        if (cmbJointSerialNo.SelectedIndex <= 0)
                        {
                            cmnService.J_UserMessage("Serial No. - Cannot be Blank");
                            cmbJointSerialNo.Select();
                            return false;
                        }
                    }

                }
                else if (lblSearchMode.Text == "Generate Text File")
                {
                    // A text file can be made only when the current basic-info record has at least
                    // one TRN_TD row. J_NullToZero turns a null count into 0.
                    strSQL = "SELECT COUNT(*) FROM TRN_TD WHERE BASIC_INFO_ID = " + lngBasicInfoID + "";
                    if (cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar(strSQL)) == 0)
                    {
                        cmnService.J_UserMessage("No Transaction Found !!");
                        return false;
                    }
                }
                return true;
            }
            catch (Exception Ex)
            {
                // Any exception raised during the checks, such as a format error from the amount
                // conversion, is shown to the user and the entry is refused.
                cmnService.J_UserMessage(Ex.Message);
                return false;
            }
        }


    }
}

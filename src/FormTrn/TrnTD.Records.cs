/*
 * Saves, edits and deletes the TD transaction rows of one return (the rows whose BASIC_INFO_ID is
 * lngBasicInfoID), shows that return's rows in a grid, and loads a chosen row back into the form.
 * Insert_Update_Delete_Data picks its path from the text of lblMode. It reuses or creates the
 * matching MST_TRANSACTING_PARTY row, then writes TRN_TD inside a dmlService transaction and calls
 * UPDATE_JOINT_COUNT before committing. Afterwards it clears the form, proposes the next serial
 * number and reloads the grid through LoadGrid. ShowRecord and the Edit and Delete paths all act
 * on the row named by the shared lngSearchId field, so that field must be set first. Rows are
 * joined to each other through JOINT_TRANSACTING_PARTY_ID, which holds another row's TD_ID; the
 * grid and ShowRecord turn that ID back into the other row's serial.
 */
using System;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;
using PRINONEX.Classes;
using System.Data;

namespace PRINONEX.FormTrn
{
    public partial class TrnTD : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs the path named by lblMode.Text: "Add Mode", "Edit Mode" or "Delete Mode". Any other
        /// text falls through the switch and does nothing. Add and Edit share the same preparation:
        /// validation, a save prompt, and a lookup-or-insert of the transacting party by name and
        /// PAN. Each path does its TRN_TD writes between J_BeginTransaction and J_Commit on
        /// dmlService, and calls J_Rollback when a statement fails. The catch at the end also calls
        /// J_Rollback before it shows the error text.
        /// </summary>
        private void Insert_Update_Delete_Data()
        {
            try
            {
                long lngTransactingPartyID = 0;
                string GovtStatus = string.Empty;
                string strForm6061Indicator = string.Empty;
                // Holds the SQL keyword NULL, not an empty string, so an unfilled date mask writes
                // a null TRANSACTION_DATE into the statement text unchanged.
                string strTransactionDate = "NULL";
                long lngJointPartySlNo = 0;

                // The two check boxes become the short codes stored in both MST_TRANSACTING_PARTY
                // and TRN_TD: G or NG for the government status, and Y or N for the Form 60/61
                // indicator.
                if (chkGovt.Checked) GovtStatus = "G"; else if (!chkGovt.Checked) GovtStatus = "NG";
                if (chkForm6061.Checked) strForm6061Indicator = "Y"; else if (!chkForm6061.Checked) strForm6061Indicator = "N";

                // JOINT_PARTY_SL_NO takes the joint row's serial when an entry past index 0 is
                // picked in cmbJointSerialNo, and otherwise the row's own serial. For example, row
                // 4 joined to serial 2 stores 2, while row 4 with no joint party stores 4. Index 0
                // is therefore treated as meaning no joint party.
                if (cmbJointSerialNo.SelectedIndex > 0)
                    lngJointPartySlNo = cmnService.J_ReturnInt32Value(cmbJointSerialNo.Text);
                else
                    lngJointPartySlNo = cmnService.J_ReturnInt32Value(txtTDSerialNo.Text);

                // Edit and Delete act on lngSearchId, so the selected row's TD_ID must already be
                // in that field when the mode is set.
                switch (lblMode.Text)
                {
                    case "Add Mode":
                        // Only Add and Edit validate and ask for confirmation. A true result from
                        // J_SaveConfirmationMessage cancels the save before anything is written.
                        if (!ValidateFields())
                        {
                            return;
                        }

                        if (cmnService.J_SaveConfirmationMessage(ref txtTPName))
                        {
                            return;
                        }

                        // Looks for an existing master party with exactly the trimmed name and
                        // PAN, each passed through J_ReplaceQuote before it is placed between
                        // quotes. A match is reused, so the same name and PAN typed on several
                        // rows share one TRANSACTING_PARTY_ID.
                        strSQL =
                            "SELECT TRANSACTING_PARTY_ID      " +
                            "FROM   MST_TRANSACTING_PARTY      " +
                            "WHERE  TRANSACTING_PARTY_NAME ='" + cmnService.J_ReplaceQuote(txtTPName.Text.Trim()) + "'     " +
                            "AND    TRANSACTING_PARTY_PAN  ='" + cmnService.J_ReplaceQuote(txtTPPAN.Text.Trim()) + "'";
                        // The lookup runs on its own DMLService instance rather than on
                        // dmlService. J_NullToZero turns an empty result into 0, which the next
                        // test reads as no matching party.
                        DMLService cmnDMLService = new DMLService();
                        lngTransactingPartyID = cmnService.J_NullToZero(cmnDMLService.J_ExecSqlReturnScalar(strSQL));

                        // With no match, a new master row is built from the form's address fields.
                        // This insert runs before J_BeginTransaction further down, outside the
                        // transaction that later wraps the TRN_TD insert.
                        if (lngTransactingPartyID == 0)
                        {
                            strSQL =
                                "INSERT INTO MST_TRANSACTING_PARTY (" +
                                "TRANSACTING_PARTY_NAME," +
                                "TRANSACTING_PARTY_PAN," +
                                "TRANSACTING_PARTY_FLAT_NO," +
                                "TRANSACTING_PARTY_FLOOR_NO," +
                                "TRANSACTING_PARTY_BUILDING_NAME," +
                                "TRANSACTING_PARTY_BLOCK," +
                                "TRANSACTING_PARTY_ROAD," +
                                "TRANSACTING_PARTY_CITY," +
                                "TRANSACTING_PARTY_STATE_ID," +
                                "TRANSACTING_PARTY_DISTRICT_ID," +
                                "TRANSACTING_PARTY_PIN," +
                                "TRANSACTING_PARTY_GOVT_NON_GOVT_STATUS," +
                                "TRANSACTING_PARTY_FORM_60_61_INDICATOR) ";

                            // State and district are written unquoted, as the item data of the
                            // selected combo entries. The free-text fields and the two status
                            // codes are quoted.
                            strSQL = strSQL +
                            " VALUES('" + cmnService.J_ReplaceQuote(txtTPName.Text.Trim()) + "'," +
                                  "'" + cmnService.J_ReplaceQuote(txtTPPAN.Text.Trim()) + "'," +
                                  "'" + cmnService.J_ReplaceQuote(txtTPFlatNo.Text.Trim()) + "'," +
                                  "'" + cmnService.J_ReplaceQuote(txtTPFloorNo.Text.Trim()) + "'," +
                                  "'" + cmnService.J_ReplaceQuote(txtTPBuildingName.Text.Trim()) + "'," +
                                  "'" + cmnService.J_ReplaceQuote(txtTPBlock.Text.Trim()) + "'," +
                                  "'" + cmnService.J_ReplaceQuote(txtTPRoad.Text.Trim()) + "'," +
                                  "'" + cmnService.J_ReplaceQuote(txtTPCity.Text.Trim()) + "'," +
                                  " " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbTPState, cmbTPState.SelectedIndex) + "," +
                                  " " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbTPDistrict, cmbTPDistrict.SelectedIndex) + "," +
                                  "'" + cmnService.J_ReplaceQuote(txtTPPIN.Text.Trim()) + "'," +
                                  "'" + GovtStatus + "'," +
                                  "'" + strForm6061Indicator + "'";
                            strSQL = strSQL + ")";

                            // If the master insert fails, the method returns before any
                            // transaction is begun, so nothing reaches TRN_TD.
                            if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                            {
                                return;
                            }
                            // The new party's ID is taken as the highest TRANSACTING_PARTY_ID
                            // after the insert, which relies on the newest row holding the largest
                            // ID.
                            lngTransactingPartyID = dmlService.J_ReturnMaxValue(dmlService.J_pCommand, "MST_TRANSACTING_PARTY", "TRANSACTING_PARTY_ID");
                        }

                        // An empty mask trims to "/  /", which is the mask's literals with no
                        // digits. Only a filled mask is converted to MM/dd/yyyy text and wrapped
                        // on both sides by J_DateOperator; otherwise the NULL keyword set above is
                        // written.
                        if (mskTPDate.Text.Trim() != "/  /")
                            strTransactionDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskTPDate) + cmnService.J_DateOperator();
                        

                        // Everything from here to J_Commit is one transaction: the TRN_TD insert,
                        // the read of its new ID and UPDATE_JOINT_COUNT.
                        dmlService.J_BeginTransaction();
                        // The row copies the party's name, PAN, status codes and address into
                        // TRN_TD itself, besides storing TRANSACTING_PARTY_ID. SL_NO comes from
                        // txtTDSerialNo and BASIC_INFO_ID from lngBasicInfoID.
                        // JOINT_TRANSACTING_PARTY_ID is the item data of the selected joint entry,
                        // the value LoadGrid and ShowRecord join to another row's TD_ID. Mode and
                        // code are item data IDs, and the amount is parsed by J_ReturnDoubleValue.
                        strSQL =
                            "INSERT INTO TRN_TD (" +
                            "            SL_NO," +
                            "            BASIC_INFO_ID," +
                            "            TRANSACTING_PARTY_ID," +
                            "            TRANSACTING_PARTY_NAME," +
                            "            TRANSACTING_PARTY_PAN," +
                            "            TRANSACTING_PARTY_GOVT_NON_GOVT_STATUS," +
                            "            TRANSACTING_PARTY_FORM_60_61_INDICATOR," +
                            "            TRANSACTING_PARTY_FLAT_NO," +
                            "            TRANSACTING_PARTY_FLOOR_NO," +
                            "            TRANSACTING_PARTY_BUILDING_NAME," +
                            "            TRANSACTING_PARTY_BLOCK," +
                            "            TRANSACTING_PARTY_ROAD," +
                            "            TRANSACTING_PARTY_CITY," +
                            "            TRANSACTING_PARTY_STATE_ID," +
                            "            TRANSACTING_PARTY_DISTRICT_ID," +
                            "            TRANSACTING_PARTY_PIN," +
                            "            JOINT_TRANSACTING_PARTY_ID," +
                            "            TRANSACTION_DATE," +
                            "            TRANSACTION_MODE_ID," +
                            "            TRANSACTION_AMOUNT," +
                            "            TRANSACTION_CODE_ID," +
                            "            JOINT_PARTY_SL_NO " +
                            "            ) " +
                            "     VALUES (" + cmnService.J_ReturnInt32Value(txtTDSerialNo.Text.Trim()) + "," +
                            "             " + lngBasicInfoID + "," +
                            "             " + lngTransactingPartyID + "," +
                            "            '" + cmnService.J_ReplaceQuote(txtTPName.Text.Trim()) + "'," +
                            "            '" + cmnService.J_ReplaceQuote(txtTPPAN.Text.Trim()) + "'," +
                            "            '" + GovtStatus + "'," +
                            "            '" + strForm6061Indicator + "'," +
                            "            '" + cmnService.J_ReplaceQuote(txtTPFlatNo.Text.Trim()) + "'," +
                            "            '" + cmnService.J_ReplaceQuote(txtTPFloorNo.Text.Trim()) + "'," +
                            "            '" + cmnService.J_ReplaceQuote(txtTPBuildingName.Text.Trim()) + "'," +
                            "            '" + cmnService.J_ReplaceQuote(txtTPBlock.Text.Trim()) + "'," +
                            "            '" + cmnService.J_ReplaceQuote(txtTPRoad.Text.Trim()) + "'," +
                            "            '" + cmnService.J_ReplaceQuote(txtTPCity.Text.Trim()) + "'," +
                            "             " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbTPState, cmbTPState.SelectedIndex) + "," +
                            "             " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbTPDistrict, cmbTPDistrict.SelectedIndex) + "," +
                            "            '" + cmnService.J_ReplaceQuote(txtTPPIN.Text.Trim()) + "'," +
                            "             " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbJointSerialNo, cmbJointSerialNo.SelectedIndex) + "," +
                            "             " + strTransactionDate + "," +
                            "             " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbTPMode, cmbTPMode.SelectedIndex) + "," +
                            "             " + cmnService.J_ReturnDoubleValue(txtTPAmount.Text) + "," +
                            "             " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbTPCode, cmbTPCode.SelectedIndex) + "," +
                            "             " + lngJointPartySlNo + ")";

                        // On failure, focus goes back to the name box and the transaction is
                        // rolled back.
                        if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                        {
                            txtTPName.Select();
                            dmlService.J_Rollback();
                            return;
                        }

                        // The new row's TD_ID is read as the highest TD_ID in the table; a result
                        // of 0 aborts with a rollback. lngSearchId then names the new row for
                        // UPDATE_JOINT_COUNT.
                        lngSearchId = dmlService.J_ReturnMaxValue(dmlService.J_pCommand, "TRN_TD", "TD_ID");
                        if (lngSearchId == 0)
                        {
                            dmlService.J_Rollback();
                            return;
                        }

                        // Passes the new row and the TD_ID it is joined to, so the joint-count
                        // work runs inside the same transaction before J_Commit.
                        UPDATE_JOINT_COUNT(lngSearchId, Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbJointSerialNo, cmbJointSerialNo.SelectedIndex));
                        dmlService.J_Commit();
                        cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "  Data Saved");
                        ClearControls();
                        // After the form is cleared, the next serial is proposed as the highest
                        // SL_NO in this return plus one. With serials 1 to 3 saved, the box shows
                        // 4. The grid is then reloaded so the new row appears.
                        txtTDSerialNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_TD", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID) + 1L);
                        LoadGrid(lngBasicInfoID);
                        cmnService.J_UserMessage("Record Saved");
                        txtTPName.Select();
                        break;

                    // Edit follows the Add steps up to the party lookup, then updates the row
                    // named by lngSearchId instead of inserting one.
                    case "Edit Mode":
                        if (!ValidateFields())
                        {
                            return;
                        }

                        if (cmnService.J_SaveConfirmationMessage(ref txtTPName))
                        {
                            return;
                        }

                        // This is the same name-and-PAN lookup as in Add. Changing a row's name or
                        // PAN therefore points it at a different or newly created master party;
                        // the old master row is never updated here.
                        strSQL =
                            "SELECT TRANSACTING_PARTY_ID      " +
                            "FROM   MST_TRANSACTING_PARTY      " +
                            "WHERE  TRANSACTING_PARTY_NAME ='" + cmnService.J_ReplaceQuote(txtTPName.Text.Trim()) + "'     " +
                            "AND    TRANSACTING_PARTY_PAN  ='" + cmnService.J_ReplaceQuote(txtTPPAN.Text.Trim()) + "'";
                        DMLService cmnDMLService11 = new DMLService();
                        lngTransactingPartyID = cmnService.J_NullToZero(cmnDMLService11.J_ExecSqlReturnScalar(strSQL));

                        if (lngTransactingPartyID == 0)
                        {
                            strSQL =
                                "INSERT INTO MST_TRANSACTING_PARTY (" +
                                "TRANSACTING_PARTY_NAME," +
                                "TRANSACTING_PARTY_PAN," +
                                "TRANSACTING_PARTY_FLAT_NO," +
                                "TRANSACTING_PARTY_FLOOR_NO," +
                                "TRANSACTING_PARTY_BUILDING_NAME," +
                                "TRANSACTING_PARTY_BLOCK," +
                                "TRANSACTING_PARTY_ROAD," +
                                "TRANSACTING_PARTY_CITY," +
                                "TRANSACTING_PARTY_STATE_ID," +
                                "TRANSACTING_PARTY_DISTRICT_ID," +
                                "TRANSACTING_PARTY_PIN," +
                                "TRANSACTING_PARTY_GOVT_NON_GOVT_STATUS," +
                                "TRANSACTING_PARTY_FORM_60_61_INDICATOR) ";

                            strSQL = strSQL +
                            " VALUES('" + cmnService.J_ReplaceQuote(txtTPName.Text.Trim()) + "'," +
                                  "'" + cmnService.J_ReplaceQuote(txtTPPAN.Text.Trim()) + "'," +
                                  "'" + cmnService.J_ReplaceQuote(txtTPFlatNo.Text.Trim()) + "'," +
                                  "'" + cmnService.J_ReplaceQuote(txtTPFloorNo.Text.Trim()) + "'," +
                                  "'" + cmnService.J_ReplaceQuote(txtTPBuildingName.Text.Trim()) + "'," +
                                  "'" + cmnService.J_ReplaceQuote(txtTPBlock.Text.Trim()) + "'," +
                                  "'" + cmnService.J_ReplaceQuote(txtTPRoad.Text.Trim()) + "'," +
                                  "'" + cmnService.J_ReplaceQuote(txtTPCity.Text.Trim()) + "'," +
                                  " " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbTPState, cmbTPState.SelectedIndex) + "," +
                                  " " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbTPDistrict, cmbTPDistrict.SelectedIndex) + "," +
                                  "'" + cmnService.J_ReplaceQuote(txtTPPIN.Text.Trim()) + "'," +
                                  "'" + GovtStatus + "'," +
                                  "'" + strForm6061Indicator + "'";
                            strSQL = strSQL + ")";

                            // A failed master insert returns here, before any transaction is
                            // begun.
                            if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                            {
                                return;
                            }

                            // As in Add, the new party ID is the table's highest
                            // TRANSACTING_PARTY_ID after the insert.
                            lngTransactingPartyID = dmlService.J_ReturnMaxValue(dmlService.J_pCommand, "MST_TRANSACTING_PARTY", "TRANSACTING_PARTY_ID");
                        }

                        // Here the transaction begins before the date text is built, while Add
                        // builds the date first. Either order produces the same statement.
                        dmlService.J_BeginTransaction();
                        if (mskTPDate.Text.Trim() != "/  /")
                            strTransactionDate = cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(mskTPDate) + cmnService.J_DateOperator();

                        // Rewrites every column except BASIC_INFO_ID, so the row stays in its
                        // return. If txtTDSerialNo was changed, the row's serial changes too, and
                        // no other row is renumbered by this statement.
                        strSQL = "UPDATE TRN_TD" +
                                 "  SET  SL_NO                                  ='" + cmnService.J_ReplaceQuote(txtTDSerialNo.Text.Trim()) + "'" +
                                 ", TRANSACTING_PARTY_ID                   = " + lngTransactingPartyID + "" +
                                 ", TRANSACTING_PARTY_PAN                  ='" + cmnService.J_ReplaceQuote(txtTPPAN.Text.Trim()) + "'" +
                                 ", TRANSACTING_PARTY_NAME                 ='" + cmnService.J_ReplaceQuote(txtTPName.Text.Trim()) + "'" +
                                 ", TRANSACTING_PARTY_GOVT_NON_GOVT_STATUS ='" + GovtStatus + "'" +
                                 ", TRANSACTING_PARTY_FORM_60_61_INDICATOR ='" + strForm6061Indicator + "'" +
                                 ", TRANSACTING_PARTY_FLAT_NO              ='" + cmnService.J_ReplaceQuote(txtTPFlatNo.Text.Trim()) + "'" +
                                 ", TRANSACTING_PARTY_FLOOR_NO             ='" + cmnService.J_ReplaceQuote(txtTPFloorNo.Text.Trim()) + "'" +
                                 ", TRANSACTING_PARTY_BUILDING_NAME        ='" + cmnService.J_ReplaceQuote(txtTPBuildingName.Text.Trim()) + "'" +
                                 ", TRANSACTING_PARTY_BLOCK                ='" + cmnService.J_ReplaceQuote(txtTPBlock.Text.Trim()) + "'" +
                                 ", TRANSACTING_PARTY_ROAD                 ='" + cmnService.J_ReplaceQuote(txtTPRoad.Text.Trim()) + "'" +
                                 ", TRANSACTING_PARTY_CITY                 ='" + cmnService.J_ReplaceQuote(txtTPCity.Text.Trim()) + "'" +
                                 ", TRANSACTING_PARTY_STATE_ID             = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbTPState, cmbTPState.SelectedIndex) + "" +
                                 ", TRANSACTING_PARTY_DISTRICT_ID          = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbTPDistrict, cmbTPDistrict.SelectedIndex) + "" +
                                 ", TRANSACTING_PARTY_PIN                  ='" + cmnService.J_ReplaceQuote(txtTPPIN.Text.Trim()) + "'" +
                                 ", JOINT_TRANSACTING_PARTY_ID             = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbJointSerialNo, cmbJointSerialNo.SelectedIndex) + "" +
                                 ", TRANSACTION_DATE                       = " + strTransactionDate + "" +
                                 ", TRANSACTION_AMOUNT                     = " + cmnService.J_ReturnDoubleValue(txtTPAmount.Text) + "" +
                                 ", TRANSACTION_MODE_ID                    = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbTPMode, cmbTPMode.SelectedIndex) + "" +
                                 ", TRANSACTION_CODE_ID                    = " + Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbTPCode, cmbTPCode.SelectedIndex) + "" +
                                 ", JOINT_PARTY_SL_NO                      = " + lngJointPartySlNo + "" +
                                 "  WHERE  TD_ID                           = " + lngSearchId + "";

                        // A failed update puts focus back on the name box and rolls back.
                        if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                        {
                            txtTPName.Select();
                            dmlService.J_Rollback();
                            return;
                        }

                        // UPDATE_JOINT_COUNT receives the edited row and the TD_ID of its joint
                        // row, still inside the transaction.
                        UPDATE_JOINT_COUNT(lngSearchId, Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbJointSerialNo, cmbJointSerialNo.SelectedIndex));
                        dmlService.J_Commit();
                        cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "  Existing data updated");
                        // The form returns to Add Mode, so the next save inserts a row instead of
                        // updating the same TD_ID again.
                        lblMode.Text = "Add Mode";
                        ClearControls();
                        txtTDSerialNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_TD", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID) + 1L);
                        LoadGrid(lngBasicInfoID);
                        cmnService.J_UserMessage("Record Saved");
                        txtTPName.Select();
                        break;

                    // Delete skips validation and the save prompt. It first refuses when any other
                    // row names this one as its joint party, because the delete would leave that
                    // JOINT_TRANSACTING_PARTY_ID pointing at a TD_ID that no longer exists. A
                    // refusal drops the form to View Mode.
                    case "Delete Mode":
                        strSQL = "SELECT COUNT(*) FROM TRN_TD WHERE JOINT_TRANSACTING_PARTY_ID = " + lngSearchId;
                        if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                        {
                            cmnService.J_UserMessage("Could not Delete!!!\nThis record is linked with other transaction(s) as Joint Party.");
                            lblMode.Text = "View Mode";
                            return;
                        }

                        // The confirmation prompt comes after the link check, so a linked row is
                        // refused without the user being asked. Answering No also returns to View
                        // Mode.
                        if (cmnService.J_UserMessage("Proceed with Deletion?", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            lblMode.Text = "View Mode";
                            return;
                        }

                        // The renumbering, the read of the joint link, the delete and
                        // UPDATE_JOINT_COUNT all run in one transaction.
                        dmlService.J_BeginTransaction();
                        long lngSlNo = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(dmlService.J_pCommand, "SELECT SL_NO FROM TRN_TD WHERE TD_ID = " + lngSearchId)));

                        // Closes the gap left by the deleted row: every later serial in the same
                        // return moves down by one, and so does a JOINT_PARTY_SL_NO (the serial the
                        // return file writes) above it. For example, deleting serial 3 of 1..5
                        // leaves 1..4. lngSlNo must be read before this update, while the row still
                        // holds its own number.
                        strSQL = "UPDATE TRN_TD SET " +
                                 "    SL_NO         = SL_NO - 1, " +
                                 "    JOINT_PARTY_SL_NO = IIF(JOINT_PARTY_SL_NO > " + lngSlNo + ", JOINT_PARTY_SL_NO - 1, JOINT_PARTY_SL_NO) " +
                                 "WHERE  SL_NO         > " + lngSlNo + " " +
                                 "AND    BASIC_INFO_ID = " + lngBasicInfoID;
                        if (!dmlService.J_ExecSql(strSQL))
                        {
                            lblMode.Text = "View Mode";
                            dmlService.J_Rollback();
                            return;
                        }

                        // The joint link of the row being deleted is read before the DELETE, while
                        // the row still exists, because UPDATE_JOINT_COUNT needs it afterwards.
                        strSQL = "SELECT JOINT_TRANSACTING_PARTY_ID FROM TRN_TD WHERE TD_ID = " + lngSearchId;
                        long lngJointParty = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                        // Any failure from here to the commit returns the form to View Mode and
                        // rolls back, so the renumbering is undone along with the delete.
                        strSQL = "DELETE FROM TRN_TD WHERE TD_ID =  " + lngSearchId + "";

                        if (!dmlService.J_ExecSql(dmlService.J_pCommand, strSQL))
                        {
                            lblMode.Text = "View Mode";
                            dmlService.J_Rollback();
                            return;
                        }
                        // With the row gone, UPDATE_JOINT_COUNT is called for the row it was
                        // joined to, with 0 as the second argument.
                        UPDATE_JOINT_COUNT(lngJointParty, 0);
                        dmlService.J_Commit();
                        cmnService.J_PanelMessage(J_PanelIndex.e00_DisplayText, "  Data deleted");
                        lblMode.Text = "Add Mode";
                        ClearControls();
                        // The proposed serial reflects the renumbering. After serial 3 of 1 to 5
                        // is deleted, the rows are 1 to 4, so the box shows 5.
                        txtTDSerialNo.Text = Convert.ToString(dmlService.J_ReturnMaxValue("TRN_TD", "SL_NO", "BASIC_INFO_ID = " + lngBasicInfoID) + 1L);
                        LoadGrid(lngBasicInfoID);
                        cmnService.J_UserMessage("Record Deleted");
                        txtTPName.Select();
                        break;

                }

            }
            catch (Exception exc)
            {
                // Any exception in the three paths ends here. J_Rollback is called and the
                // exception text is shown, whether or not a transaction had been begun.
                dmlService.J_Rollback();
                cmnService.J_UserMessage(exc.Message);
            }
        }

        /// <summary>
        /// Fills dgcViewTDEntries with every TRN_TD row of one return, ordered by serial. The query
        /// text is kept in the form's strQuery and strOrderBy fields, and the loaded data set in
        /// dsetGridClone.
        /// </summary>
        private void LoadGrid(long BasicInfoID)
        {
            // Eight rows of seven settings, one row per SELECT column and in the same order. Each
            // row starts with the header and the width, and the other entries are codes
            // interpreted by J_ShowDataInGrid. TD_ID gets width 0, and the amount column uses the
            // 0.00 pattern.
            var column = new string[8, 7] { { "TDId", "0", "", "Right", "", "", "" }, { "Sl", "30", "S", "", "", "", "" }, { "PAN", "75", "S", "", "", "", "" }, { "Name", "140", "S", "", "", "", "" }, { "Joint - Sl", "100", "S", "", "", "", "" }, { "Mode", "100", "S", "", "", "", "" }, { "Code", "40", "S", "", "", "", "" }, { "Tax Amount  .", "100", "0.00", "R", "", "", "T" } };
            strOrderBy = "TRN_TD.SL_NO";
            // Left joins keep rows that have no joint party, mode or code. The joint column shows
            // 'YES - ' plus the joined row's serial when JOINT_TRANSACTING_PARTY_ID is above 0,
            // for example YES - 2 for a row joined to serial 2, and an empty string otherwise. The
            // nested parentheses group each join in turn.
            strQuery = "SELECT TRN_TD.TD_ID                              AS TD_ID, " +
                       "       TRN_TD.SL_NO                               AS SL_NO, " +
                       "       TRN_TD.TRANSACTING_PARTY_PAN               AS TRANSACTING_PARTY_PAN, " +
                       "       TRN_TD.TRANSACTING_PARTY_NAME              AS TRANSACTING_PARTY_NAME, " +
                       "       IIF(TRN_TD.JOINT_TRANSACTING_PARTY_ID > 0, " +
                       "           'YES - ' + CSTR(JOINT_TRN_TD.SL_NO)," +
                       "           '') AS JOINT_TRANSACTING_PARTY_ID, " +
                       "       PAR_TRANSACTION_MODE.TRANSACTION_MODE_DESC AS TRANSACTION_MODE_DESC, " +
                       "       PAR_TRANSACTION_CODE.TRANSACTION_CODE      AS TRANSACTION_CODE, " +
                       "       TRN_TD.TRANSACTION_AMOUNT                  AS TRANSACTION_AMOUNT" +
                       "  FROM  (((TRN_TD LEFT JOIN TRN_TD AS JOINT_TRN_TD" +
                       "        ON  TRN_TD.JOINT_TRANSACTING_PARTY_ID = JOINT_TRN_TD.TD_ID)" +
                       "        LEFT JOIN PAR_TRANSACTION_MODE" +
                       "        ON TRN_TD.TRANSACTION_MODE_ID = PAR_TRANSACTION_MODE.TRANSACTION_MODE_ID)" +
                       "        LEFT JOIN PAR_TRANSACTION_CODE" +
                       "        ON TRN_TD.TRANSACTION_CODE_ID = PAR_TRANSACTION_CODE.TRANSACTION_CODE_ID)" +
                       "  WHERE TRN_TD.BASIC_INFO_ID = " + BasicInfoID + " ";

            strSQL = strQuery + "ORDER BY " + strOrderBy;

            // The previous data set is cleared before the grid is loaded again and the field is
            // replaced.
            if (dsetGridClone != null) dsetGridClone.Clear();
            dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewTDEntries, strSQL, column);
        }


        /// <summary>
        /// Builds the same query, column settings and grid as LoadGrid(long). A change to the grid
        /// layout has to be made in both.
        /// </summary>
        private void LoadGrid(long BasicInfoID, object sender, EventArgs e)
        {
            var column = new string[8, 7] { { "TDId", "0", "", "Right", "", "", "" }, { "Sl", "30", "S", "", "", "", "" }, { "PAN", "75", "S", "", "", "", "" }, { "Name", "140", "S", "", "", "", "" }, { "Joint - Sl", "100", "S", "", "", "", "" }, { "Mode", "100", "S", "", "", "", "" }, { "Code", "40", "S", "", "", "", "" }, { "Tax Amount  .", "100", "0.00", "R", "", "", "T" } };
            strOrderBy = "TRN_TD.SL_NO";
            strQuery = "SELECT TRN_TD.TD_ID                              AS TD_ID, " +
                       "       TRN_TD.SL_NO                               AS SL_NO, " +
                       "       TRN_TD.TRANSACTING_PARTY_PAN               AS TRANSACTING_PARTY_PAN, " +
                       "       TRN_TD.TRANSACTING_PARTY_NAME              AS TRANSACTING_PARTY_NAME, " +
                       "       IIF(TRN_TD.JOINT_TRANSACTING_PARTY_ID > 0, " +
                       "           'YES - ' + CSTR(JOINT_TRN_TD.SL_NO)," +
                       "           '') AS JOINT_TRANSACTING_PARTY_ID, " +
                       "       PAR_TRANSACTION_MODE.TRANSACTION_MODE_DESC AS TRANSACTION_MODE_DESC, " +
                       "       PAR_TRANSACTION_CODE.TRANSACTION_CODE      AS TRANSACTION_CODE, " +
                       "       TRN_TD.TRANSACTION_AMOUNT                  AS TRANSACTION_AMOUNT" +
                       "  FROM  (((TRN_TD LEFT JOIN TRN_TD AS JOINT_TRN_TD" +
                       "        ON  TRN_TD.JOINT_TRANSACTING_PARTY_ID = JOINT_TRN_TD.TD_ID)" +
                       "        LEFT JOIN PAR_TRANSACTION_MODE" +
                       "        ON TRN_TD.TRANSACTION_MODE_ID = PAR_TRANSACTION_MODE.TRANSACTION_MODE_ID)" +
                       "        LEFT JOIN PAR_TRANSACTION_CODE" +
                       "        ON TRN_TD.TRANSACTION_CODE_ID = PAR_TRANSACTION_CODE.TRANSACTION_CODE_ID)" +
                       "  WHERE TRN_TD.BASIC_INFO_ID = " + BasicInfoID + " ";

            strSQL = strQuery + "ORDER BY " + strOrderBy;

            if (dsetGridClone != null) dsetGridClone.Clear();
            dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewTDEntries, strSQL, column);
        }


        /// <summary>
        /// Loads the row named by the lngSearchId field into the form and returns true. It returns
        /// false when the reader is null, when no row matches or when an exception occurs. Text
        /// boxes are filled while the reader is open; state, district, joint serial and code are
        /// kept in locals and copied into their combos only after the reader is closed.
        /// </summary>
        private bool ShowRecord(long lngTD_ID)
        {
            IDataReader cmnDataReader = null;
            string stateName = "";
            string districtName = "";
            string JointSerial = "";
            string code = "";

            try
            {
                lblEnterDetails.Visible = false;
                // The inner joins to MST_TRANSACTING_PARTY, MST_STATE and MST_DISTRICT mean a row
                // whose party, state or district ID has no match returns nothing, and ShowRecord
                // then returns false. Mode, code and the joint row are left joins, so missing ones
                // read back empty. J_SQLDBFormat renders the date as DD/MM/YYYY for the mask.
                strSQL =
                    "SELECT TRN_TD.SL_NO                                  AS SL_NO,\r\n" +
                    "                                  TRN_TD.TRANSACTING_PARTY_PAN                  AS TRANSACTING_PARTY_PAN,\r\n" +
                    "                                  TRN_TD.TRANSACTING_PARTY_NAME                 AS TRANSACTING_PARTY_NAME,\r\n" +
                    "                                  TRN_TD.TRANSACTING_PARTY_GOVT_NON_GOVT_STATUS AS TRANSACTING_PARTY_GOVT_NON_GOVT_STATUS,\r\n" +
                    "                                  TRN_TD.TRANSACTING_PARTY_FORM_60_61_INDICATOR AS TRANSACTING_PARTY_FORM_60_61_INDICATOR,\r\n" +
                    "                                  TRN_TD.TRANSACTING_PARTY_FLAT_NO              AS TRANSACTING_PARTY_FLAT_NO,\r\n" +
                    "                                  TRN_TD.TRANSACTING_PARTY_FLOOR_NO             AS TRANSACTING_PARTY_FLOOR_NO,\r\n" +
                    "                                  TRN_TD.TRANSACTING_PARTY_BUILDING_NAME        AS TRANSACTING_PARTY_BUILDING_NAME,\r\n" +
                    "                                  TRN_TD.TRANSACTING_PARTY_BLOCK                AS TRANSACTING_PARTY_BLOCK,\r\n" +
                    "                                  TRN_TD.TRANSACTING_PARTY_ROAD                 AS TRANSACTING_PARTY_ROAD,\r\n" +
                    "                                  TRN_TD.TRANSACTING_PARTY_CITY                 AS TRANSACTING_PARTY_CITY,\r\n" +
                    "                                  MST_STATE.STATE_NAME                          AS STATE_NAME,\r\n" +
                    "                                  MST_DISTRICT.DISTRICT_NAME                    AS DISTRICT_NAME,\r\n" +
                    "                                  TRN_TD.TRANSACTING_PARTY_PIN                  AS TRANSACTING_PARTY_PIN, \r\n" +
                    "                                  " + cmnService.J_SQLDBFormat("TRN_TD.TRANSACTION_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS TRANSACTION_DATE,\r\n" +
                    "                                  TRN_TD.TRANSACTION_AMOUNT                     AS TRANSACTION_AMOUNT,\r\n" +
                    "                                  PAR_TRANSACTION_MODE.TRANSACTION_MODE_DESC    AS TRANSACTION_MODE_DESC,\r\n" +
                    "                                  PAR_TRANSACTION_CODE.TRANSACTION_CODE         AS TRANSACTION_CODE,\r\n" +
                    "                                  JOINT_TRN_TD.SL_NO                            AS JOINT_SL_NO                                   \r\n" +
                    "                           FROM   ((((((TRN_TD INNER JOIN MST_TRANSACTING_PARTY\r\n" +
                    "                                  ON TRN_TD.TRANSACTING_PARTY_ID          = MST_TRANSACTING_PARTY.TRANSACTING_PARTY_ID)\r\n" +
                    "                           INNER JOIN MST_STATE\r\n" +
                    "                                  ON TRN_TD.TRANSACTING_PARTY_STATE_ID    = MST_STATE.STATE_ID)\r\n" +
                    "                           INNER JOIN MST_DISTRICT\r\n" +
                    "                                  ON TRN_TD.TRANSACTING_PARTY_DISTRICT_ID = MST_DISTRICT.DISTRICT_ID)\r\n" +
                    "                           LEFT  JOIN PAR_TRANSACTION_MODE\r\n" +
                    "                                  ON TRN_TD.TRANSACTION_MODE_ID           = PAR_TRANSACTION_MODE.TRANSACTION_MODE_ID)\r\n" +
                    "                           LEFT  JOIN PAR_TRANSACTION_CODE\r\n" +
                    "                                  ON TRN_TD.TRANSACTION_CODE_ID           = PAR_TRANSACTION_CODE.TRANSACTION_CODE_ID)\r\n" +
                    "                           LEFT  JOIN TRN_TD AS JOINT_TRN_TD \r\n" +
                    "                                  ON  TRN_TD.JOINT_TRANSACTING_PARTY_ID = JOINT_TRN_TD.TD_ID)\r\n" +
                    "                           WHERE  TRN_TD.TD_ID                            = " + lngSearchId;
                cmnDataReader = dmlService.J_ExecSqlReturnReader(strSQL);
                if (cmnDataReader == null)
                    return false;

                // At most one row is read, because the loop body returns true after the first.
                while (cmnDataReader.Read())
                {
                    lblEnterDetails.Visible = false;
                    // blnLoadValues is false while the text boxes are filled and is set back to
                    // true before the combos are assigned.
                    blnLoadValues = false;
                    txtTDSerialNo.Text = Convert.ToString(cmnDataReader["SL_NO"]);
                    txtTPName.Text = Convert.ToString(cmnDataReader["TRANSACTING_PARTY_NAME"]);
                    txtTPPAN.Text = Convert.ToString(cmnDataReader["TRANSACTING_PARTY_PAN"]);
                    txtTPFlatNo.Text = Convert.ToString(cmnDataReader["TRANSACTING_PARTY_FLAT_NO"]);
                    txtTPFloorNo.Text = Convert.ToString(cmnDataReader["TRANSACTING_PARTY_FLOOR_NO"]);
                    txtTPBuildingName.Text = Convert.ToString(cmnDataReader["TRANSACTING_PARTY_BUILDING_NAME"]);
                    txtTPBlock.Text = Convert.ToString(cmnDataReader["TRANSACTING_PARTY_BLOCK"]);
                    txtTPRoad.Text = Convert.ToString(cmnDataReader["TRANSACTING_PARTY_ROAD"]);
                    txtTPCity.Text = Convert.ToString(cmnDataReader["TRANSACTING_PARTY_CITY"]);
                    stateName = Convert.ToString(cmnDataReader["STATE_NAME"]);
                    districtName = Convert.ToString(cmnDataReader["DISTRICT_NAME"]);
                    txtTPPIN.Text = Convert.ToString(cmnDataReader["TRANSACTING_PARTY_PIN"]);
                    mskTPDate.Text = Convert.ToString(cmnDataReader["TRANSACTION_DATE"]);
                    txtTPAmount.Text = string.Format("{0:0.00}", Convert.ToDouble(Convert.ToString(cmnDataReader["TRANSACTION_AMOUNT"])));
                    // The mode combo is matched by its description text, not by an ID.
                    cmbTPMode.Text = Convert.ToString(cmnDataReader["TRANSACTION_MODE_DESC"]);
                    code = Convert.ToString(cmnDataReader["TRANSACTION_CODE"]);
                    // A joint serial above 0 ticks chkJointParty and keeps that serial for
                    // cmbJointSerialNo. Otherwise the box is unticked and JointSerial stays empty,
                    // so the combo text is set to an empty string.
                    if (cmnService.J_ReturnInt32Value(Convert.ToString(cmnDataReader["JOINT_SL_NO"])) > 0)
                    {
                        chkJointParty.Checked = true;
                        JointSerial = Convert.ToString(cmnDataReader["JOINT_SL_NO"]);
                    }
                    else
                    {
                        chkJointParty.Checked = false;
                    }
                    blnLoadValues = true;
                    // The reader is closed and disposed before the combos are assigned from the
                    // saved locals.
                    cmnDataReader.Close();
                    cmnDataReader.Dispose();
                    cmbTPState.Text = stateName;
                    cmbTPDistrict.Text = districtName;
                    cmbJointSerialNo.Text = JointSerial;
                    cmbTPCode.Text = code;
                    txtTPAmount.Select();
                    return true;
                }

                // No row matched: the reader is released and false is returned.
                cmnDataReader.Close();
                cmnDataReader.Dispose();
                return false;

            }
            catch (Exception exc)
            {
                // On an exception, the reader is closed, the message is shown and false is
                // returned.
                cmnDataReader.Close();
                cmnDataReader.Dispose();
                cmnService.J_UserMessage(exc.Message);
                return false;
            }
        }
    }
}

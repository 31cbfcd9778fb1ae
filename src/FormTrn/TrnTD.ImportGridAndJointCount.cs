/*
 * Supports the TrnTD form's import screen and its joint-party bookkeeping. LOAD_IMPORT_INTERFACE
 * shows staged rows only when the temporary validation-error table is empty; it then fills the
 * summary labels and binds the temporary transaction rows to dgcViewDDO. DeleteDDO removes the
 * TRN_TD rows of one basic-info record. UPDATE_JOINT_COUNT recomputes JOINT_PARTY_COUNT for a
 * party and for the party it is joined to. The methods share the form fields strSQL, strQuery and
 * dsetGridClone, so each call overwrites the SQL text left by the one before.
 */
using Microsoft.VisualBasic;
using DGControl;
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using Excel=Microsoft.Office.Interop.Excel;
namespace PRINONEX.FormTrn
{
	public partial class TrnTD: System.Windows.Forms.Form
	{
        #region "LOAD DEFAULT INTERFACE"
         /// <summary>
         /// Returns true only when the staged import has no validation errors and the grid was
         /// bound. It returns false both when error rows exist and when any exception is thrown, so
         /// a caller cannot tell these two cases apart.
         /// </summary>
         private bool LOAD_IMPORT_INTERFACE()
         {
             try
             {
                 // The progress bar is reset on every call, including calls that end up returning
                 // false.
                 this.prgImportBar.Value = 0;
                 // Any row in the validation-error table blocks the whole display, and none of the
                 // labels or the grid are touched on that path.
                 if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + ""))) == 0)
                 {

                     this.lblExcelImportNoRecords.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) AS COUNT_RECORDS FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ""));
                     // The summed TRAN_AMOUNT goes through J_NullToZero, then to a string, then to
                     // a double, and is shown with two decimals; for example, a sum of 1234.5 is
                     // shown as "1234.50".
                     this.lblExcelImportTotalTaxAmt.Text = string.Format("{0:0.00}", (Convert.ToDouble(Convert.ToString(cmnService.J_NullToZero(dmlService.J_ExecSqlReturnScalar("SELECT SUM(TRAN_AMOUNT) AS TOTAL_TRAN_AMOUNT FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ""))))));
                     // lngNewDeducteesCreated is a form field set elsewhere; this label only shows
                     // its current value.
                     this.lblNewPartysFound.Text = Convert.ToString(lngNewDeducteesCreated);
                     // There are 20 rows here, one for each of the 20 columns selected into
                     // strQuery, and they are in the same order; adding, removing or reordering a
                     // column in one place needs the same change in the other.
                     string[,] J_GridParam = new string[,] {{"TEMP_TD_ID","0","","Right","","",""},
                                                            {"Sl No.","30","S","","","",""},
					                                        {"PAN","80","S","","","",""},
					                                        {"Party Name","110","S","","","",""},
					                                        {"Govt","30","S","","","",""},
					                                        {"Form 60/61","30","S","","","",""},
					                                        {"Flat","60","","","","",""},
					                                        {"Floor","60","","","","",""},
					                                        {"Building","60","","","","",""},
					                                        {"Block","60","","","","",""},
					                                        {"Road","60","","","","",""},
					                                        {"City","60","S","","","",""},
					                                        {"State","60","S","","","",""},
					                                        {"District","60","S","","","",""},
					                                        {"PIN","60","S","","","",""},
					                                        {"Joint Sl No","100","S","","","",""},
					                                        {"Date","60","dd/MM/yyyy","","","",""},
					                                        {"Amount","90","0.00","R","","","T"},
					                                        {"Code","50","S","","","",""},
                                                            {"Mode","60","","","","",""}
                                                                                            };
                     // strQuery is kept without ORDER BY so it can be reused as a base query; the
                     // date and amount columns are formatted by J_SQLDBFormat before they reach
                     // the grid.
                     this.strQuery = "SELECT " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TEMP_TD_ID   AS TEMP_TD_ID, " + 
					                    PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".SERIAL_NO     AS SERIAL_NO, " + 
					                    PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN           AS PAN, " + 
					                    PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PARTY_NAME    AS PARTY_NAME, " + 
					                    PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".GOVT          AS GOVT, " + 
					                    PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FORM_60_61    AS FORM_60_61, " + 
					                    PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FLAT_NO       AS FLAT_NO, " + 
					                    PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FLOOR_NO      AS FLOOR_NO, " + 
					                    PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".BUILDING_NAME AS BUILDING_NAME, " + 
					                    PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".BLOCK         AS BLOCK, " + 
					                    PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".ROAD          AS ROAD, " + 
					                    PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".CITY          AS CITY, " + 
					                    PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".STATE         AS STATE, " + 
					                    PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".DISTRICT      AS DISTRICT, " + 
					                    PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PIN           AS PIN, " + 
					                    PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO AS JOINT_PARTY_SL_NO,   " + 
                                        cmnService.J_SQLDBFormat(PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_DATE", PRINONEX.Classes.J_SQLColFormat.DateFormatDDMMYYYY) + " AS TRAN_DATE,    " + 
					                    cmnService.J_SQLDBFormat(PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_AMOUNT", PRINONEX.Classes.J_SQLColFormat.ConvertToMoney) + "      AS TRAN_AMOUNT,     " + 
					                    PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_CODE     AS TRANSACTION_CODE, " + 
					                    PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_MODE     AS TRANSACTION_MODE_DESC  " +
                                        "FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " ";
                     this.strSQL = this.strQuery + " ORDER BY " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".SERIAL_NO" + "";
                     // The dataset from the last load is cleared before J_ShowDataInGrid replaces
                     // the reference.
                     if (this.dsetGridClone != null) this.dsetGridClone.Clear();
                     this.dsetGridClone = dmlService.J_ShowDataInGrid(ref dgcViewDDO, this.strSQL, J_GridParam);
                     return true;
                 }
                 else
                 {
                     return false; 
                 }
             }
             catch
             {
                 return false;
             }
        
         }
         #endregion
        #region "DELETE DDO AND REPORTING STATEMENT"
         /// <summary>
         /// Deletes every TRN_TD row whose BASIC_INFO_ID matches, and returns the success result of
         /// J_ExecSql. Unlike UPDATE_JOINT_COUNT, it uses the J_ExecSql overload that takes no
         /// command object.
         /// </summary>
         public bool DeleteDDO(long BasicInfoID)
         {
             strSQL = "DELETE FROM TRN_TD WHERE BASIC_INFO_ID = " + BasicInfoID + "";
             if (this.dmlService.J_ExecSql(strSQL) == false) return false;
             return true;
         }
        #endregion

         #region "UPDATE JOINT TRANSACTING"
         /// <summary>
         /// Sets a party's JOINT_PARTY_COUNT to the number of TRN_TD rows that point to it through
         /// JOINT_TRANSACTING_PARTY_ID, plus one for the party itself. For example, two linked rows
         /// give a count of 3. The results of the update statements are not checked.
         /// </summary>
         private void UPDATE_JOINT_COUNT(long lngTD_ID, long lngJointTD_ID)
         {
             double dblCount = 0;

             dblCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM TRN_TD WHERE JOINT_TRANSACTING_PARTY_ID = " + lngTD_ID + "")));
             // The JOINT_TRANSACTING_PARTY_ID = 0 filter means lngTD_ID is only updated when that
             // row is not itself linked to another party.
             strSQL = "UPDATE TRN_TD SET JOINT_PARTY_COUNT = " + (dblCount + 1) + " WHERE JOINT_TRANSACTING_PARTY_ID = 0 AND TD_ID = " + lngTD_ID + "";
             dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
             // This second recount covers the party that lngTD_ID is joined to, and it has no
             // JOINT_TRANSACTING_PARTY_ID = 0 filter.
             if (lngJointTD_ID > 0)
             {
                 dblCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM TRN_TD WHERE JOINT_TRANSACTING_PARTY_ID = " + lngJointTD_ID + "")));
                 strSQL = "UPDATE TRN_TD SET JOINT_PARTY_COUNT = " + (dblCount + 1) + " WHERE TD_ID = " + lngJointTD_ID + "";
                 dmlService.J_ExecSql(dmlService.J_pCommand, strSQL);
             }
         }
         #endregion
        /// <summary>
        /// Disposes the designer components before the base Form disposes its own resources; this
        /// happens only when disposing is true and components was created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
   }
}

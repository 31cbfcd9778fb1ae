/*
 * Recomputes the TOTAL_CORRECTION column of COR_HDR_BATCH by adding eight counts or indicator
 * values read from the company, challan, deductee and salary correction tables.
 * UpdateTotalCorrection does this for the ten highest BATCH_HEADER_ID values, while
 * UpdateTotalCorrectionBatchWise does it for one given batch and reports whether the stored total
 * came out above zero. Both run the same scalar queries through dmlService, convert each result
 * with cmnService, and write the sum with an UPDATE built into the shared strSQL field.
 */
using System;
using System.Data;
using System.Windows.Forms;

using System.Data.OleDb;

using CrystalDecisions.CrystalReports.Engine;
using PRINONEX.Classes;

using CrystalDecisions.Shared;

using System.Security.Principal;
using System.Resources;


namespace PRINONEX.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns nothing, so callers cannot tell whether every batch was updated; a null reader
        /// or a failed UPDATE simply ends the method.
        /// </summary>
        private void UpdateTotalCorrection()
        {

            // Holds one batch id per row in a single column, sized by lngCounter below.
            string[,] arrBatchHeader;
            System.Data.IDataReader colBatchHeader = default(System.Data.IDataReader);

            long lngCounter = 0;
            Int64 I = 0;
            Int64 iCompanyUpdatation = 0;
            Int64 iChallanCorrectionUpdatation = 0;
            Int64 iSalaryModeUpdatation = 0;
            Int64 iDeducteeUpdatation = 0;
            Int64 iHdrChallanUpdatation = 0;
            Int64 iDeducteePanUpdatation = 0;
            Int64 iSalaryPanUpdatation = 0;
            Int64 iDeducteeDelete = 0;

            // This size must match the TOP 10 in the query below, because the read loop writes one
            // row per record without a bounds check.
            lngCounter = 10;
            arrBatchHeader = new string[lngCounter, 1];

            strSQL = "SELECT TOP 10 BATCH_HEADER_ID FROM COR_HDR_BATCH ORDER BY BATCH_HEADER_ID DESC";

            colBatchHeader = dmlService.J_ExecSqlReturnReader(strSQL);

            // A null reader means no batch is touched and the method returns silently.
            if (colBatchHeader == null)
            {
            }
            else
            {
                I = 0;
                while (colBatchHeader.Read())
                {
                    // Ids are stored as strings and converted back to integers with
                    // J_ReturnInt32Value each time they are put into a query.
                    arrBatchHeader[I, 0] = colBatchHeader["BATCH_HEADER_ID"].ToString();
                    I = I + 1;
                }

                // The reader is closed before the per-batch queries below run, so it is not held
                // open while they execute.
                colBatchHeader.Close();

                if (I > 0)
                {
                    for (long i = 0; i <= I - 1; i++)
                    {
                        iCompanyUpdatation = 0;
                        iChallanCorrectionUpdatation = 0;
                        iSalaryModeUpdatation = 0;

                        iDeducteeUpdatation = 0;
                        iHdrChallanUpdatation = 0;
                        iDeducteePanUpdatation = 0;
                        iSalaryPanUpdatation = 0;
                        iDeducteeDelete = 0;

                        //COMPANY 
                        iCompanyUpdatation = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT BATCH_UPDATION_INDICATOR FROM COR_TRN_COMPANY WHERE BATCH_HEADER_ID = " + cmnService.J_ReturnInt32Value(arrBatchHeader[i, 0]))));

                        //CHALLAN
                        iChallanCorrectionUpdatation = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(CHALLAN_UPDATION_INDICATOR) FROM COR_TRN_CHALLAN WHERE CHALLAN_UPDATION_INDICATOR =" + 1 + " AND BATCH_HEADER_ID = " + cmnService.J_ReturnInt32Value(arrBatchHeader[i, 0]))));

                        //DEDUCTEE
                        iDeducteeUpdatation = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_DEDUCTEE_DETAIL_ID) FROM COR_TRN_DEDUCTEE_DETAILS WHERE MODE IN ('U','D','A') AND BATCH_HEADER_ID = " + cmnService.J_ReturnInt32Value(arrBatchHeader[i, 0]))));
                        // A deductee row with PAN_UPDATION_INDICATOR = 1 is counted here even if
                        // its MODE was already counted above, so one row can add 2 to the total.
                        iDeducteePanUpdatation = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_DEDUCTEE_DETAIL_ID) FROM COR_TRN_DEDUCTEE_DETAILS WHERE PAN_UPDATION_INDICATOR =" + 1 + " AND BATCH_HEADER_ID = " + cmnService.J_ReturnInt32Value(arrBatchHeader[i, 0]))));
                        // Challans whose HDR_CHALLAN_ID is 0 add to the total in addition to those
                        // counted by their correction indicator.
                        iHdrChallanUpdatation = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_CHALLAN_ID) FROM COR_TRN_CHALLAN WHERE HDR_CHALLAN_ID =0 AND BATCH_HEADER_ID = " + cmnService.J_ReturnInt32Value(arrBatchHeader[i, 0]))));
                        // MODE 'O' rows are kept apart from the 'U', 'D' and 'A' count, so a row
                        // never falls into both of these counts.
                        iDeducteeDelete = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_DEDUCTEE_DETAIL_ID) FROM COR_TRN_DEDUCTEE_DETAILS WHERE MODE = 'O'  AND BATCH_HEADER_ID = " + cmnService.J_ReturnInt32Value(arrBatchHeader[i, 0]))));

                        //SALARY
                        iSalaryPanUpdatation = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_SALARY_DETAILS_ID) FROM COR_TRN_SALARY_DETAILS WHERE PAN_UPDATION_INDICATOR =" + 1 + " AND BATCH_HEADER_ID = " + cmnService.J_ReturnInt32Value(arrBatchHeader[i, 0]))));
                        // Under SQL comparison rules a NULL MODE makes MODE <> '' unknown, so
                        // salary rows with NULL mode are not counted; only non-empty modes add to
                        // the total.
                        iSalaryModeUpdatation = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_SALARY_DETAILS_ID) FROM COR_TRN_SALARY_DETAILS WHERE MODE <> '' AND BATCH_HEADER_ID = " + cmnService.J_ReturnInt32Value(arrBatchHeader[i, 0]))));


                        // The sum is plain Int64 addition: for example company indicator 1, 2
                        // challans, 3 deductee modes, 0 PAN changes, 1 challan with HDR_CHALLAN_ID
                        // 0, 0 'O' rows, 0 salary PAN changes and 4 salary modes gives
                        // TOTAL_CORRECTION = 11.
                        strSQL = "UPDATE COR_HDR_BATCH SET" +
                                 "              TOTAL_CORRECTION = " + (iCompanyUpdatation + iChallanCorrectionUpdatation
                                                                + iDeducteeUpdatation + iDeducteePanUpdatation + iHdrChallanUpdatation + iDeducteeDelete
                                                                + iSalaryPanUpdatation + iSalaryModeUpdatation) +
                                 "      WHERE  BATCH_HEADER_ID  = " + cmnService.J_ReturnInt32Value(arrBatchHeader[i, 0]);

                        // Batches processed earlier in the loop keep their new totals, but a
                        // failed UPDATE stops the loop and leaves the remaining batches unchanged.
                        if (!dmlService.J_ExecSql(strSQL)) { return; }

                    }   // FOR LOOP  
                }   // IF COUNT BIGGER THAN 0  
            }   // IF COLLECTION IS NOT BLANK  
        }   // END FUNCTION


        /// <summary>
        /// Returns true only when the UPDATE succeeds and the total read back from COR_HDR_BATCH is
        /// above zero; a zero total, a failed UPDATE or any exception gives false.
        /// </summary>
        private bool UpdateTotalCorrectionBatchWise(long BatchHeaderID)
        {
            try
            {

                Int64 iCompanyUpdatation = 0;
                Int64 iChallanCorrectionUpdatation = 0;
                Int64 iSalaryModeUpdatation = 0;
                Int64 iDeducteeUpdatation = 0;
                Int64 iHdrChallanUpdatation = 0;
                Int64 iDeducteePanUpdatation = 0;
                Int64 iSalaryPanUpdatation = 0;
                Int64 iDeducteeDelete = 0;


                //COMPANY 
                iCompanyUpdatation = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT BATCH_UPDATION_INDICATOR FROM COR_TRN_COMPANY WHERE BATCH_HEADER_ID = " + BatchHeaderID)));

                //CHALLAN
                iChallanCorrectionUpdatation = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(CHALLAN_UPDATION_INDICATOR) FROM COR_TRN_CHALLAN WHERE CHALLAN_UPDATION_INDICATOR =" + 1 + " AND BATCH_HEADER_ID = " + BatchHeaderID)));

                //DEDUCTEE
                iDeducteeUpdatation = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_DEDUCTEE_DETAIL_ID) FROM COR_TRN_DEDUCTEE_DETAILS WHERE MODE IN ('U','D','A') AND BATCH_HEADER_ID = " + BatchHeaderID)));
                // A row can be counted both here and in the MODE count above, so the total counts
                // changes rather than distinct rows.
                iDeducteePanUpdatation = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_DEDUCTEE_DETAIL_ID) FROM COR_TRN_DEDUCTEE_DETAILS WHERE PAN_UPDATION_INDICATOR =" + 1 + " AND BATCH_HEADER_ID = " + BatchHeaderID)));
                iHdrChallanUpdatation = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_CHALLAN_ID) FROM COR_TRN_CHALLAN WHERE HDR_CHALLAN_ID =0 AND BATCH_HEADER_ID = " + BatchHeaderID)));
                iDeducteeDelete = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_DEDUCTEE_DETAIL_ID) FROM COR_TRN_DEDUCTEE_DETAILS WHERE MODE = 'O'  AND BATCH_HEADER_ID = " + BatchHeaderID)));

                //SALARY
                iSalaryPanUpdatation = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_SALARY_DETAILS_ID) FROM COR_TRN_SALARY_DETAILS WHERE PAN_UPDATION_INDICATOR =" + 1 + " AND BATCH_HEADER_ID = " + BatchHeaderID)));
                // Rows with a NULL MODE fail the <> '' test and are left out of this count.
                iSalaryModeUpdatation = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(TRN_SALARY_DETAILS_ID) FROM COR_TRN_SALARY_DETAILS WHERE MODE <> '' AND BATCH_HEADER_ID = " + BatchHeaderID)));


                strSQL = "UPDATE COR_HDR_BATCH SET" +
                         "              TOTAL_CORRECTION = " + (iCompanyUpdatation + iChallanCorrectionUpdatation
                                                        + iDeducteeUpdatation + iDeducteePanUpdatation + iHdrChallanUpdatation + iDeducteeDelete
                                                        + iSalaryPanUpdatation + iSalaryModeUpdatation) +
                         "      WHERE  BATCH_HEADER_ID  = " + BatchHeaderID;


                // A failed UPDATE returns false before the read-back, so false cannot tell a write
                // failure apart from a zero total.
                if (!dmlService.J_ExecSql(strSQL)) return false;

                // The result comes from the value stored in the table rather than the sum computed
                // above, so it reflects what the UPDATE actually wrote.
                if (cmnService.J_ReturnInt64Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT TOTAL_CORRECTION FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID  = " + BatchHeaderID))) > 0) return true;

                return false;

            }
            catch
            {
                // Any exception from the queries or the value conversions is swallowed and
                // reported only as false, with no message shown.
                return false;
            }
        }

    }   // END CLASS
}   // END NAMESPACE

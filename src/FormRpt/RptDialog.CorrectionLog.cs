/*
 * Produces a printable correction log for one batch. It compares each corrected row with its
 * original and binds the differences to subreports of a Crystal Reports document. The batch id
 * comes from grdvDescription, and scalar counts fetched through dmlService decide which comparison
 * blocks run. Field-level differences pass through short-lived tables that are created, filled,
 * read into DataTables and dropped; added rows are queried directly. The members strSQL,
 * strQueryString and rptcls are shared with the rest of the class. rptcls must hold the new report
 * before any subreport is bound and before the final preview.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Resources;

using J = PRINONEX.Classes.PRINONEX;
using cls = PRINONEX.Classes;

using CrystalDecisions.CrystalReports.Engine;
using PRINONEX.Reports.Transaction;

using JAYA;

namespace PRINONEX.FormRpt
{
    public partial class RptDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds and previews the correction log for the batch selected in grdvDescription. It
        /// first counts what changed, then fills each subreport only when its count shows something
        /// to list, then sets the header text, and finally previews the main report. Every
        /// comparison pairs a COR_TRN_ row (the corrected values, written to NEW_VALUE) with its
        /// COR_HDR_ counterpart (the values before correction, written to OLD_VALUE) within the
        /// same batch.
        /// </summary>
        private void PrintCorrectionLog()
        {
            // These counts are taken before any section runs. They decide which sections are
            // filled and are printed as literal numbers by the main report query at the end. Each
            // one covers the selected batch only.
            long lngModeBatchUpdation       = 0;
            // Holds the number of flagged challans in the batch. It is the only gate for the
            // challan comparison section and is printed as CHALLAN_UPDATES. A batch with three
            // flagged challans prints 3 even when some of those challans end up with no changed
            // field listed.
            long lngModeChallanUpdation     = 0;
            // Holds the combined U, D and A deductee count. It opens no section by itself. It
            // feeds the running sum further down and the TOTAL_C3_CHANGES column.
            long lngModeDeducteesConsidered = 0;
            // Holds the deductee PAN-flag count. It can open the field-by-field deductee section
            // even when no row has MODE = 'U', and it is printed as PAN_UPDATES.
            long lngModePANUpdation         = 0;
            // Holds the number of challans with no original row. It opens the added-challan
            // subreport and is printed as NEW_CHALLAN_ADDED. Which challans that subreport lists
            // is decided by its own MODE = 'C9' filter, not by this count.
            long lngNewChallanAdded         = 0;
            // Holds the mode 'O' deductee count. It can open the added/deleted deductee subreport
            // on its own, even when the batch has no D or A rows.
            long lngNewChallanDeductees     = 0;
            // Holds the count of salary rows with the PAN flag set. Together with the next count
            // it opens the salary subreport, and it prints as SD_PAN_UPDATES.
            long lngModePANUpdationInSD     = 0;
            // Holds the count of salary rows with a non-empty MODE. It prints as SD_UPDATES and is
            // the second way into the salary subreport.
            long lngModeUpdationInSD        = 0;
            // Receives the sum of eight of the counts, computed only after every one of them has
            // been read.
            long lngC3ChangesTotal          = 0;

            // Starts empty and is set to Yes or No before the main query is built. If an exception
            // stops the method earlier, the main query is never built, so the empty value never
            // reaches the report.
            string strMode = "";
            long lngAsstID;
            // Declared without an initial value. C# accepts this because the variable is assigned
            // inside the try before its first read, and it is only read within that same try.
            long lngModeDeducteesUpdated;
            // Like the previous variable, this is assigned before use inside the try. It is one of
            // the two counts that can open the added/deleted deductee subreport, and it prints as
            // DEDUCTEE_ADD_DELETE.
            long lngDeducteesAddedDeleted;


            IDataReader dr, dr1;
            // Points at one text object of the main report at a time. It first holds the
            // date-range text and is then reassigned to the financial-year text in the same
            // section.
            CrystalDecisions.CrystalReports.Engine.TextObject objTxt;
            // Carries pairs of report formula name and text, passed together with the main query
            // to J_PreviewReport. It is filled only after every subreport has been bound.
            string[,]                       strFormula;

            // This name is reused by each section. Every section builds a fresh name and creates,
            // reads and drops its own table before the next section starts.
            string strTmpTable;

            // These arrays are reused across sections with different contents. Each section
            // assigns them before building its SQL, so no values carry over from an earlier
            // section.
            string[,] arrFormula1;
            // In the company and deductee sections, this array is the original-row counterpart of
            // arrFormula1. Both arrays must map the same stored values to the same text.
            string[,] arrFormula2;
            // This array changes role by section. It holds a Yes/No mapping in the company
            // section, a challan-or-voucher number picker in the two added-row lists, and a
            // deduction-column picker in the salary list.
            string[,] arrFormula3;
            // This array also changes role by section. It holds the original-side Yes/No text, a
            // BE or NIL remark, a caption for the number column, or a deduction caption, depending
            // on where it is assigned.
            string[,] arrFormula4;

  ////////Deductors Correcting Statement
            try
            {
                // This is read as a flag, not a count. Only the value 1 turns on the header
                // section and prints "Yes"; any other value skips that section and prints "No". If
                // the batch has no COR_TRN_COMPANY row, the scalar is null, and Convert.ToString
                // turns it into an empty string before J_ReturnInt32Value sees it.
                lngModeBatchUpdation =
                    cmnService.J_ReturnInt32Value
                    (
                        System.Convert.ToString
                        (
                            dmlService.J_ExecSqlReturnScalar
                            ("SELECT BATCH_UPDATION_INDICATOR FROM COR_TRN_COMPANY " +
                                  "WHERE BATCH_HEADER_ID = " +
                                   cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")
                              )
                      );

                // Only challans with CHALLAN_UPDATION_INDICATOR = 1 are counted. The challan
                // comparison section uses the same flag, so a challan whose values differ but
                // whose flag is 0 is neither counted nor listed.
                lngModeChallanUpdation =
                    cmnService.J_ReturnInt32Value
                    (
                        System.Convert.ToString
                        (
                            dmlService.J_ExecSqlReturnScalar
                            ("SELECT COUNT(CHALLAN_UPDATION_INDICATOR) FROM COR_TRN_CHALLAN " + 
                                  "WHERE CHALLAN_UPDATION_INDICATOR =" + 1 + 
                                  " AND BATCH_HEADER_ID = " + 
                                   cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")
                                   )
                      );

                // Modes U, D and A are counted together and printed as TOTAL_C3_CHANGES. Mode 'O'
                // is left out here and counted on its own below.
                lngModeDeducteesConsidered = 
                    cmnService.J_ReturnInt32Value
                    (
                        System.Convert.ToString
                        (
                            dmlService.J_ExecSqlReturnScalar
                            ("SELECT COUNT(TRN_DEDUCTEE_DETAIL_ID) FROM COR_TRN_DEDUCTEE_DETAILS " + 
                                  "WHERE MODE IN ('U','D','A') AND BATCH_HEADER_ID = " + 
                                   cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")
                              )
                    );

                // PAN changes are counted from PAN_UPDATION_INDICATOR regardless of MODE, so one
                // row can be in this count and in a MODE-based count at the same time.
                lngModePANUpdation =
                    cmnService.J_ReturnInt32Value
                    (
                        System.Convert.ToString
                        (
                            dmlService.J_ExecSqlReturnScalar
                            ("SELECT COUNT(TRN_DEDUCTEE_DETAIL_ID) FROM COR_TRN_DEDUCTEE_DETAILS " + 
                                  "WHERE PAN_UPDATION_INDICATOR =" + 1 + 
                                  " AND BATCH_HEADER_ID = " + 
                                   cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")
                              )
                    );

                // Challans with HDR_CHALLAN_ID = 0 have no original row to compare with. This
                // count only opens the added-challan section; that section selects its rows by
                // MODE = 'C9'.
                lngNewChallanAdded =
                    cmnService.J_ReturnInt32Value
                    (
                        System.Convert.ToString
                        (
                            dmlService.J_ExecSqlReturnScalar
                            ("SELECT COUNT(TRN_CHALLAN_ID) FROM COR_TRN_CHALLAN " + 
                                  "WHERE HDR_CHALLAN_ID =0 AND BATCH_HEADER_ID = " + 
                                   cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")
                              )
                      );

                // Mode 'O' deductees are printed as DEDUCTEES_ADDED_NEW_CHALLAN. They are listed
                // as "Add" in the added/deleted deductee subreport.
                lngNewChallanDeductees =
                    cmnService.J_ReturnInt32Value
                    (
                        System.Convert.ToString
                        (
                            dmlService.J_ExecSqlReturnScalar
                            ("SELECT COUNT(TRN_DEDUCTEE_DETAIL_ID) FROM COR_TRN_DEDUCTEE_DETAILS " + 
                                  "WHERE MODE = 'O'  AND BATCH_HEADER_ID = " + 
                                   cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")
                              )
                      );

                // Counts salary rows in the batch whose PAN flag is 1, whatever their MODE. A
                // salary row with both a mode and the PAN flag is counted here and again in the
                // next count, so the two together can exceed the number of rows.
                lngModePANUpdationInSD =
                    cmnService.J_ReturnInt32Value
                    (
                        System.Convert.ToString
                        (
                            dmlService.J_ExecSqlReturnScalar
                            ("SELECT COUNT(TRN_SALARY_DETAILS_ID) FROM COR_TRN_SALARY_DETAILS " + 
                                  "WHERE PAN_UPDATION_INDICATOR =" + 1 + 
                                  " AND BATCH_HEADER_ID = " + 
                                   cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")
                              )
                    );

                // In SQL a NULL MODE does not satisfy <> '', so salary rows with a NULL mode are
                // not counted. Only rows with a non-empty mode count.
                lngModeUpdationInSD =
                    cmnService.J_ReturnInt32Value
                    (
                        System.Convert.ToString
                        (
                            dmlService.J_ExecSqlReturnScalar
                            ("SELECT COUNT(TRN_SALARY_DETAILS_ID) FROM COR_TRN_SALARY_DETAILS " + 
                                  "WHERE MODE <> '' AND BATCH_HEADER_ID = " + 
                                   cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")
                              )
                    );

                // Only MODE = 'U' rows are counted. This is printed as DEDUCTEE_UPDATES and,
                // together with the PAN count, opens the field-by-field deductee section.
                lngModeDeducteesUpdated =
                    cmnService.J_ReturnInt32Value
                    (
                        System.Convert.ToString
                        (
                            dmlService.J_ExecSqlReturnScalar
                            ("SELECT COUNT(TRN_DEDUCTEE_DETAIL_ID) FROM COR_TRN_DEDUCTEE_DETAILS " +
                                  "WHERE MODE = 'U' AND BATCH_HEADER_ID = " +
                                   cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")
                              )
                    );
                // Only D and A rows are counted. This is printed as DEDUCTEE_ADD_DELETE and,
                // together with the 'O' count, opens the added/deleted deductee list.
                lngDeducteesAddedDeleted =
                    cmnService.J_ReturnInt32Value
                    (
                        System.Convert.ToString
                        (
                            dmlService.J_ExecSqlReturnScalar
                            ("SELECT COUNT(TRN_DEDUCTEE_DETAIL_ID) FROM COR_TRN_DEDUCTEE_DETAILS " +
                                  "WHERE MODE IN ('D','A') AND BATCH_HEADER_ID = " +
                                   cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ")
                              )
                    );



                // The first four counts are added. For example, a header flag of 1, two flagged
                // challans, three U/D/A deductees and one PAN update give 1 + 2 + 3 + 1 = 7. A
                // deductee with MODE 'U' and the PAN flag contributes to two of these terms.
                lngC3ChangesTotal = lngModeBatchUpdation + lngModeChallanUpdation + lngModeDeducteesConsidered + lngModePANUpdation;
                // The remaining four counts are added to the running total. Continuing the
                // example, one added challan, two mode 'O' deductees, no salary PAN flags and four
                // salary rows with a mode give 7 + 1 + 2 + 0 + 4 = 14.
                lngC3ChangesTotal = lngC3ChangesTotal + lngNewChallanAdded + lngNewChallanDeductees + lngModePANUpdationInSD + lngModeUpdationInSD;


                // strMode is placed between quotes in the main report query, so it must never
                // contain a single quote. "Yes" and "No" are its only values.
                if (lngModeBatchUpdation == 1)
                    strMode = "Yes";
                else
                    strMode = "No";

                // rptcls is the report reference used by every OpenSubreport call and by the final
                // preview, so it must be set before the first subreport is filled.
                rptcls = new crCorrectionLog();

    /////////// Batch Header Changes
                if (lngModeBatchUpdation == 1)
                {
                    // This section runs only when the header flag is exactly 1. Each INSERT below
                    // adds at most one row for each company pairing whose field differs. The
                    // identity column CORRECTION_ID records insertion order, and that order
                    // becomes the printed order.
                    strTmpTable = "";
                    // The table name is the prefix plus the date as ddMMyy, the time as HHmmss and
                    // the product serial; a run at 14:05:09 puts 140509 in the name. Names are
                    // unique only to the second for one serial. Two runs on the same serial within
                    // the same second would reach CREATE TABLE with the same name, and the second
                    // would fail.
                    strTmpTable = "TMP_CORRECTION_COMPANY_LOG_" + string.Format("{0:ddMMyy}", System.DateTime.Now.Date) + "_" + string.Format("{0:HHmmss}", System.DateTime.Now) + "_" + J.T_pProductSerial;

                    /*
                     * Create table structure for temporary use for showing the batch header corrections
                     */
                    strSQL = "CREATE TABLE " + strTmpTable + "(" +
                             cmnService.J_GetDataType("CORRECTION_ID", cls.J_Identity.YES) + "," +
                             cmnService.J_GetDataType("BATCH_HEADER_ID", cls.J_ColumnType.Integer) + "," +
                             cmnService.J_GetDataType("FIELD", cls.J_ColumnType.String, 255) + "," +
                             cmnService.J_GetDataType("NEW_VALUE", cls.J_ColumnType.String, 255) + "," +
                             cmnService.J_GetDataType("OLD_VALUE", cls.J_ColumnType.String, 255) + ")";
                    // The text columns hold 255 characters, so any value compared below has to fit
                    // within that width.
                    dmlService.J_ExecSql(strSQL);


                    #region "Corrections for the Batch if PAN Number has been change"

                    // Rows are paired by HDR_COMPANY_ID and limited to the batch through the HDR
                    // side. The <> test is never true when either side is NULL. A value that
                    // changes from or to NULL is therefore not logged, and the same holds for
                    // every comparison in this method.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "          SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "                 'PAN'," +
                             "                 COR_TRN_COMPANY.PAN_NO," +
                             "                 COR_HDR_COMPANY.PAN_NO" +
                             "         FROM    COR_TRN_COMPANY," +
                             "                 COR_HDR_COMPANY" +
                             "         WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "         AND     COR_HDR_COMPANY.BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "         AND     COR_TRN_COMPANY.PAN_NO <> COR_HDR_COMPANY.PAN_NO";
                    // Runs the deductor PAN insert at once. Its row therefore receives a lower
                    // CORRECTION_ID than any row from the blocks that follow, and it prints first
                    // in the company subreport.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if Company Name has been change"
                    // The quoted label is printed as is in the FIELD column of the company
                    // subreport. Changing it changes only the report text.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "          SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "                 'Company Name', " +
                             "                 COR_TRN_COMPANY.COMPANY_NAME, " +
                             "                 COR_HDR_COMPANY.COMPANY_NAME " +
                             "          FROM    COR_TRN_COMPANY, " +
                             "                 COR_HDR_COMPANY " +
                             "          WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID " +
                             "          AND     COR_HDR_COMPANY.BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "          AND     COR_TRN_COMPANY.COMPANY_NAME <> COR_HDR_COMPANY.COMPANY_NAME";
                    // Runs the company-name insert. An unchanged name inserts nothing, so the log
                    // lists only fields whose stored values actually differ.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if Company Category has been change"
                    // The category ids are compared, but the descriptions are printed. The LEFT
                    // JOINs keep the row when an id has no MST_CATEGORY entry; that side's
                    // description is then NULL.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                            "        SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                            "                'Deductor Type'," +
                            "                NEW_MST_CATEGORY.CATEGORY_DESCRIPTION," +
                            "                LAST_MST_CATEGORY.CATEGORY_DESCRIPTION" +
                            "        FROM (((COR_TRN_COMPANY INNER JOIN  COR_HDR_COMPANY" +
                            "                 ON COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID)" +
                            "                 LEFT JOIN  MST_CATEGORY  AS NEW_MST_CATEGORY" +
                            "                 ON COR_TRN_COMPANY.D_CATEGORY_ID = NEW_MST_CATEGORY.CATEGORY_ID)" +
                            "                 LEFT JOIN MST_CATEGORY AS LAST_MST_CATEGORY" +
                            "                 ON  COR_HDR_COMPANY.D_CATEGORY_ID = LAST_MST_CATEGORY.CATEGORY_ID)" +
                            "         WHERE   COR_HDR_COMPANY.BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                            "        AND     COR_TRN_COMPANY.D_CATEGORY_ID <> COR_HDR_COMPANY.D_CATEGORY_ID ";
                    // Runs the category insert. Because ids are compared and descriptions printed,
                    // two different ids whose descriptions read the same still produce a line, and
                    // its NEW_VALUE and OLD_VALUE text look identical.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if Company Divisiom has been change" 
                    // This is the plain template that most company blocks follow: a literal label,
                    // the corrected column as NEW_VALUE, the original column as OLD_VALUE, pairing
                    // on HDR_COMPANY_ID and a batch filter on the original side. A new company
                    // field can copy this shape. Its position among the blocks sets its printed
                    // position.
                    strSQL =    "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "  SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                                 "           'Branch / Div', " +
                                 "           COR_TRN_COMPANY.BRANCH_DIV, " +
                                 "           COR_HDR_COMPANY.BRANCH_DIV" +
                                 "  FROM    COR_TRN_COMPANY, " +
                                 "           COR_HDR_COMPANY" +
                                 "  WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                                 "  AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                                 "  AND     COR_TRN_COMPANY.BRANCH_DIV <> COR_HDR_COMPANY.BRANCH_DIV";
                    // Runs the branch or division insert. The values are copied into the log
                    // exactly as stored, with no lookup or formatting.
                    dmlService.J_ExecSql(strSQL);
                    #endregion 


                    #region "Corrections for the Batch if - Company Address : FLT / DR / Block No has been change"
                    // ADDRESS1 to ADDRESS5 map to Block No, Area/Locality, Building, Town/District
                    // and RD/STRT/Lane, in that order. The blocks run from 1 to 5, so the log
                    // lists address changes in that order too.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                                      "       SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                                      "               'Company Address : FLT/DR/Block No'," +
                                      "               COR_TRN_COMPANY.ADDRESS1," +
                                      "               COR_HDR_COMPANY.ADDRESS1" +
                                      "       FROM    COR_TRN_COMPANY," +
                                      "               COR_HDR_COMPANY" +
                                      "       WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                                      "       AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                                      "       AND     COR_TRN_COMPANY.ADDRESS1 <> COR_HDR_COMPANY.ADDRESS1";
                    // Runs the first address insert. Address parts are compared one column at a
                    // time, so changing two parts of an address yields two separate lines rather
                    // than one combined line.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if - Company Address : Area/Locality has been change"
                    // Area/Locality is held in ADDRESS2. The mapping from column to label exists
                    // only in these SQL strings, because the subreport prints the label text as
                    // given.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "      SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "              'Company Address : Area/Locality'," +
                             "              COR_TRN_COMPANY.ADDRESS2," +
                             "              COR_HDR_COMPANY.ADDRESS2" +
                             "      FROM    COR_TRN_COMPANY," +
                             "              COR_HDR_COMPANY" +
                             "      WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "      AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "      AND     COR_TRN_COMPANY.ADDRESS2 <> COR_HDR_COMPANY.ADDRESS2";
                    // Runs the ADDRESS2 insert. A part changed to an empty string is logged,
                    // because an empty string is a value and the <> test applies to it. A part
                    // changed to NULL is not logged.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if - Company Address : Building has been change"
                    // Building is held in ADDRESS3. The block differs from its neighbours only in
                    // the label and in the column pair. Both sides of the pair must name the same
                    // column, or unrelated values would be compared.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "      SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "              'Company Address : Building'," +
                             "              COR_TRN_COMPANY.ADDRESS3," +
                             "              COR_HDR_COMPANY.ADDRESS3" +
                             "      FROM    COR_TRN_COMPANY," +
                             "              COR_HDR_COMPANY" +
                             "      WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "      AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "      AND     COR_TRN_COMPANY.ADDRESS3 <> COR_HDR_COMPANY.ADDRESS3";
                    // Runs the ADDRESS3 insert, which places the building line after the area line
                    // in the printed order.
                    dmlService.J_ExecSql(strSQL);
                    #endregion
    
                    #region "Corrections for the Batch if - Company Address : Town/District has been change"
                    // Town/District is held in ADDRESS4, with the same HDR_COMPANY_ID pairing and
                    // original-side batch filter as the other address parts.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "        SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "                'Company Address : Town/District'," +
                             "                COR_TRN_COMPANY.ADDRESS4," +
                             "                COR_HDR_COMPANY.ADDRESS4" +
                             "        FROM    COR_TRN_COMPANY," +
                             "                COR_HDR_COMPANY" +
                             "        WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "        AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "        AND     COR_TRN_COMPANY.ADDRESS4 <> COR_HDR_COMPANY.ADDRESS4";
                    // Runs the ADDRESS4 insert. With corrected text B and original text A, the
                    // stored row is FIELD 'Company Address : Town/District', NEW_VALUE B,
                    // OLD_VALUE A.
                    dmlService.J_ExecSql(strSQL);
                    #endregion
    
                    #region "Corrections for the Batch if - Company Address : RD/STRT/Lane has been change"
                    // RD/STRT/Lane is the last of the five company address parts and is held in
                    // ADDRESS5.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "      SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "              'Company Address : RD/STRT/Lane'," +
                             "              COR_TRN_COMPANY.ADDRESS5," +
                             "              COR_HDR_COMPANY.ADDRESS5" +
                             "      FROM    COR_TRN_COMPANY," +
                             "              COR_HDR_COMPANY" +
                             "      WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "      AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "      AND     COR_TRN_COMPANY.ADDRESS5 <> COR_HDR_COMPANY.ADDRESS5";
                    // Runs the ADDRESS5 insert, which completes the five address lines before the
                    // state line is added.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if - Company Address : State has been change"
                    // Both copies of MST_STATE are joined through the WHERE clause, which makes
                    // them inner joins. If either state id has no MST_STATE row, the change
                    // produces no log line. The category and ministry blocks use LEFT JOIN instead
                    // and keep such rows.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "        SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "               'Company Address : State'," +
                             "                NEW_MST_STATE.STATE_NAME," +
                             "                LAST_MST_STATE.STATE_NAME" +
                             "        FROM    COR_TRN_COMPANY," +
                             "                COR_HDR_COMPANY," +
                             "                MST_STATE AS NEW_MST_STATE," +
                             "                MST_STATE AS LAST_MST_STATE" +
                             "        WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "        AND     COR_TRN_COMPANY.STATE_ID = NEW_MST_STATE.STATE_ID" +
                             "        AND     COR_HDR_COMPANY.STATE_ID = LAST_MST_STATE.STATE_ID " +
                             "        AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "        AND     COR_TRN_COMPANY.STATE_ID <> COR_HDR_COMPANY.STATE_ID";
                    // Runs the state insert. The printed values are STATE_NAME from the two lookup
                    // aliases, not the STATE_ID values that were compared.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if - Company Address : Pincode has been change"
                    // The pincode is compared and copied exactly as stored in PIN_CODE, with no
                    // lookup or formatting.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                            "       SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                            "               'Company Address : Pincode'," +
                            "               COR_TRN_COMPANY.PIN_CODE," +
                            "               COR_HDR_COMPANY.PIN_CODE" +
                            "       FROM    COR_TRN_COMPANY," +
                            "               COR_HDR_COMPANY" +
                            "       WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                            "       AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                            "       AND     COR_TRN_COMPANY.PIN_CODE <> COR_HDR_COMPANY.PIN_CODE";
                    // Runs the pincode insert. Its line follows the state line, in the same order
                    // as the parts of a written address.
                    dmlService.J_ExecSql(strSQL);
                    #endregion 

                    #region "Corrections for the Batch if - Company Address : Phone has been change"
                    // Phone and STD are logged as separate fields. A change to the area code alone
                    // therefore shows only an STD line.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "       SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "               'Company Address : Phone'," +
                             "               COR_TRN_COMPANY.PHONE," +
                             "               COR_HDR_COMPANY.PHONE" +
                             "       FROM    COR_TRN_COMPANY," +
                             "               COR_HDR_COMPANY" +
                             "       WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "       AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "       AND     COR_TRN_COMPANY.PHONE <> COR_HDR_COMPANY.PHONE";
                    // Runs the phone insert. A phone number that is identical on both sides adds
                    // nothing, even when the STD part changed.
                    dmlService.J_ExecSql(strSQL);
                    #endregion 

                    #region "Corrections for the Batch if - Company Address : STD has been change"
                    // STD is compared independently of PHONE. When both parts change, two lines
                    // appear, phone first and then STD.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "       SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "               'Company Address : STD'," +
                             "                COR_TRN_COMPANY.STD," +
                             "               COR_HDR_COMPANY.STD" +
                             "       FROM    COR_TRN_COMPANY," +
                             "               COR_HDR_COMPANY" +
                             "       WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "       AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "       AND     COR_TRN_COMPANY.STD <> COR_HDR_COMPANY.STD";
                    // Runs the STD insert. Its CORRECTION_ID places it after the phone line and
                    // before the email line.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if - Company Address : Email has been change"
                    // The company email is compared as stored. Whether a change in letter case
                    // alone counts depends on the database's comparison rules.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "       SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "               'Company Address : Email'," +
                             "               COR_TRN_COMPANY.EMAIL," +
                             "               COR_HDR_COMPANY.EMAIL" +
                             "       FROM    COR_TRN_COMPANY," +
                             "               COR_HDR_COMPANY" +
                             "       WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "       AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "       AND     COR_TRN_COMPANY.EMAIL <> COR_HDR_COMPANY.EMAIL";
                    // Runs the email insert. This is the last company contact line before the
                    // responsible-person fields begin.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if - Resposible Person : Name has been change"
                    // The responsible person's fields follow the same template as the company
                    // fields. They come from the same COR_TRN_COMPANY and COR_HDR_COMPANY pair,
                    // through columns with a P_ prefix or person-specific names.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "       SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "               'Resposible Person : Name'," +
                             "               COR_TRN_COMPANY.PERSON_NAME," +
                             "               COR_HDR_COMPANY.PERSON_NAME" +
                             "       FROM    COR_TRN_COMPANY," +
                             "               COR_HDR_COMPANY" +
                             "       WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "       AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "       AND     COR_TRN_COMPANY.PERSON_NAME <> COR_HDR_COMPANY.PERSON_NAME";
                    // Runs the person-name insert. The row sits with the company-level rows in the
                    // same table, and only its label tells it apart in the printed log.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if - Resposible Person : Designation has been change"
                    // The designation is compared as stored text, with the same pairing and batch
                    // filter as the name block.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "       SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "              'Resposible Person : Designation'," +
                             "               COR_TRN_COMPANY.DESIGNATION," +
                             "               COR_HDR_COMPANY.DESIGNATION" +
                             "       FROM    COR_TRN_COMPANY," +
                             "               COR_HDR_COMPANY" +
                             "       WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "       AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "       AND     COR_TRN_COMPANY.DESIGNATION <> COR_HDR_COMPANY.DESIGNATION";
                    // Runs the designation insert. It comes after the person name and before the
                    // person's address lines.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if - Resposible Person Address : FLT / DR / Block No has been change"
                    // P_ADDRESS1 to P_ADDRESS5 follow the same order and labels as the company
                    // address blocks above.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "       SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "              'Resposible Person Address : FLT/DR/Block No'," +
                             "               COR_TRN_COMPANY.P_ADDRESS1," +
                             "               COR_HDR_COMPANY.P_ADDRESS1" +
                             "       FROM    COR_TRN_COMPANY," +
                             "               COR_HDR_COMPANY" +
                             "       WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "       AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "       AND     COR_TRN_COMPANY.P_ADDRESS1 <> COR_HDR_COMPANY.P_ADDRESS1";
                    // Runs the insert for P_ADDRESS1. The person's address lines begin after the
                    // designation and repeat the five-part order of the company address.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if - Resposible Person Address : Area / Locality has been change"
                    // Area/Locality for the person is held in P_ADDRESS2. As with ADDRESS2, a
                    // value cleared to an empty string is logged, while one cleared to NULL is
                    // not.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                            "      SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                            "             'Resposible Person Address : Area/Locality'," +
                            "              COR_TRN_COMPANY.P_ADDRESS2," +
                            "              COR_HDR_COMPANY.P_ADDRESS2" +
                            "      FROM    COR_TRN_COMPANY," +
                            "              COR_HDR_COMPANY" +
                            "      WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                            "      AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                            "      AND     COR_TRN_COMPANY.P_ADDRESS2 <> COR_HDR_COMPANY.P_ADDRESS2";
                    // Runs the P_ADDRESS2 insert. It follows the same one-line-per-changed-part
                    // rule as the company address.
                    dmlService.J_ExecSql(strSQL);
                    #endregion 

                    #region "Corrections for the Batch if - Resposible Person Address : Building has been change"
                    // Building for the person is held in P_ADDRESS3, compared column to column
                    // across the corrected and original company rows.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "       SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "              'Resposible Person Address : Building'," +
                             "               COR_TRN_COMPANY.P_ADDRESS3," +
                             "               COR_HDR_COMPANY.P_ADDRESS3" +
                             "       FROM    COR_TRN_COMPANY," +
                             "               COR_HDR_COMPANY" +
                             "       WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "       AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "       AND     COR_TRN_COMPANY.P_ADDRESS3 <> COR_HDR_COMPANY.P_ADDRESS3";
                    // Runs the P_ADDRESS3 insert. Its line follows the person's area line.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if - Resposible Person Address : Town / District has been change"
                    // Town/District for the person is held in P_ADDRESS4, using the same label
                    // wording as the company block for the same part.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "       SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "              'Resposible Person Address : Town/District'," +
                             "               COR_TRN_COMPANY.P_ADDRESS4," +
                             "               COR_HDR_COMPANY.P_ADDRESS4" +
                             "       FROM    COR_TRN_COMPANY," +
                             "               COR_HDR_COMPANY" +
                             "       WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "       AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "       AND     COR_TRN_COMPANY.P_ADDRESS4 <> COR_HDR_COMPANY.P_ADDRESS4";
                    // Runs the P_ADDRESS4 insert. With corrected text B and original A, the row
                    // reads the person's Town/District label, B, A.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if - Resposible Person Address : RD/STRT / Lane has been change"
                    // RD/STRT/Lane for the person is held in P_ADDRESS5, the last of the five
                    // address parts.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "       SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "              'Resposible Person Address : RD/STRT/Lane'," +
                             "               COR_TRN_COMPANY.P_ADDRESS5," +
                             "               COR_HDR_COMPANY.P_ADDRESS5" +
                             "       FROM    COR_TRN_COMPANY," +
                             "               COR_HDR_COMPANY" +
                             "       WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "       AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "       AND     COR_TRN_COMPANY.P_ADDRESS5 <> COR_HDR_COMPANY.P_ADDRESS5";
                    // Runs the P_ADDRESS5 insert, which completes the person's address parts
                    // before the person's state line is added.
                    dmlService.J_ExecSql(strSQL);
                    #endregion 

                    #region "Corrections for the Batch if - Resposible Person Address : State has been change"
                    // As with the company state, both MST_STATE copies are inner-joined here, so a
                    // state id without a MST_STATE row produces no line.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "       SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "              'Resposible Person Address : State'," +
                             "               NEW_MST_STATE.STATE_NAME," +
                             "               LAST_MST_STATE.STATE_NAME" +
                             "       FROM    COR_TRN_COMPANY," +
                             "               COR_HDR_COMPANY," +
                             "               MST_STATE AS NEW_MST_STATE," +
                             "               MST_STATE AS LAST_MST_STATE" +
                             "       WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID " +
                             "       AND     COR_TRN_COMPANY.P_STATE_ID = NEW_MST_STATE.STATE_ID" +
                             "       AND     COR_HDR_COMPANY.P_STATE_ID = LAST_MST_STATE.STATE_ID" +
                             "       AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "       AND     COR_TRN_COMPANY.P_STATE_ID <> COR_HDR_COMPANY.P_STATE_ID";
                    // Runs the person's state insert. The printed names come from the two
                    // MST_STATE aliases, while P_STATE_ID is what was compared.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if - Resposible Person Address : Pincode has been change"
                    // The person's pincode is compared and copied exactly as stored in P_PIN_CODE.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "       SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "              'Resposible Person Address : Pincode'," +
                             "               COR_TRN_COMPANY.P_PIN_CODE," +
                             "               COR_HDR_COMPANY.P_PIN_CODE" +
                             "       FROM    COR_TRN_COMPANY," +
                             "               COR_HDR_COMPANY" +
                             "       WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "       AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "       AND     COR_TRN_COMPANY.P_PIN_CODE <> COR_HDR_COMPANY.P_PIN_CODE";
                    // Runs the person's pincode insert. It follows the state line, as in the
                    // company address.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if - Resposible Person Address : Phone has been change"
                    // The person's phone is logged separately from the person's STD, matching the
                    // split used for the company contact fields.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "       SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "              'Resposible Person Address : Phone'," +
                             "               COR_TRN_COMPANY.P_PHONE," +
                             "               COR_HDR_COMPANY.P_PHONE" +
                             "       FROM    COR_TRN_COMPANY," +
                             "               COR_HDR_COMPANY" +
                             "       WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "       AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "       AND     COR_TRN_COMPANY.P_PHONE <> COR_HDR_COMPANY.P_PHONE";
                    // Runs the P_PHONE insert. An unchanged phone adds nothing, even when the STD
                    // changed.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if - Resposible Person Address : STD has been change"
                    // The person's STD is compared independently of P_PHONE. When both change, two
                    // lines appear.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "       SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "              'Resposible Person Address : STD'," +
                             "               COR_TRN_COMPANY.P_STD," +
                             "               COR_HDR_COMPANY.P_STD" +
                             "       FROM    COR_TRN_COMPANY," +
                             "               COR_HDR_COMPANY" +
                             "       WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "       AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "       AND     COR_TRN_COMPANY.P_STD <> COR_HDR_COMPANY.P_STD";
                    // Runs the P_STD insert. It is placed after the person's phone line.
                    dmlService.J_ExecSql(strSQL);
                    #endregion 

                    #region "Corrections for the Batch if - Resposible Person Address : Email has been change"
                    // The person's email is compared as stored. Case-only changes count only where
                    // the database comparison is case-sensitive.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "      SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "             'Resposible Person Address : Email'," +
                             "              COR_TRN_COMPANY.P_EMAIL," +
                             "              COR_HDR_COMPANY.P_EMAIL" +
                             "      FROM    COR_TRN_COMPANY," +
                             "              COR_HDR_COMPANY" +
                             "      WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "      AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "      AND     COR_TRN_COMPANY.P_EMAIL <> COR_HDR_COMPANY.P_EMAIL";
                    // Runs the P_EMAIL insert. It is the last person contact line before the
                    // mobile number.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if - Resposible Person Address : Mobile has been change"
                    // P_MOBILE sits among the person's address blocks, but its label is
                    // 'Resposible Person : Mobile', without the word Address, and it prints that
                    // way.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "       SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "              'Resposible Person : Mobile'," +
                             "               COR_TRN_COMPANY.P_MOBILE," +
                             "               COR_HDR_COMPANY.P_MOBILE" +
                             "       FROM    COR_TRN_COMPANY," +
                             "               COR_HDR_COMPANY" +
                             "       WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "       AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "       AND     COR_TRN_COMPANY.P_MOBILE <> COR_HDR_COMPANY.P_MOBILE";
                    // Runs the mobile insert. It is the last plain-column block before the Yes/No
                    // address-change flags.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if - Company Address Change has been change"
                    // ADDRESS_CHANGE is printed as text: 0 becomes "No" and 1 becomes "Yes". Any
                    // other value matches neither row.
                    arrFormula1 = new string[,]
                        {
                            {"COR_TRN_COMPANY.ADDRESS_CHANGE = 0","F","No","T"},
                            {"COR_TRN_COMPANY.ADDRESS_CHANGE = 1","F","Yes","T"}
                        };
                    // This mirrors arrFormula1 for the original row. The two arrays must stay in
                    // step, or the same stored value would read differently in NEW_VALUE and
                    // OLD_VALUE.
                    arrFormula2 = new string[,]
                        {
                            {"COR_HDR_COMPANY.ADDRESS_CHANGE = 0","F","No","T"},
                            {"COR_HDR_COMPANY.ADDRESS_CHANGE = 1","F","Yes","T"}
                        };

                    // The corrected-row expression comes first and the original second, matching
                    // NEW_VALUE, OLD_VALUE in the column list. The comma after the first
                    // expression is part of this string.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "       SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "              'Company Address Change'," +
                             "              " + cmnService.J_SQLDBFormat(arrFormula1, cls.J_SQLColFormat.Case_End) + "," ;
                    // No comma follows the second expression, because the FROM clause comes
                    // directly after it.
                    strSQL = strSQL + "               " + cmnService.J_SQLDBFormat(arrFormula2, cls.J_SQLColFormat.Case_End) ;
                    // The raw ADDRESS_CHANGE numbers are compared here, not the Yes/No text.
                    strSQL = strSQL + "         FROM    COR_TRN_COMPANY," +
                                      "               COR_HDR_COMPANY" +
                                      "       WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                                      "       AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                                      "       AND     COR_TRN_COMPANY.ADDRESS_CHANGE <> COR_HDR_COMPANY.ADDRESS_CHANGE";
                    // Runs the address-change insert. With the corrected flag at 1 and the
                    // original at 0, the row reads 'Company Address Change', Yes, No.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if - Resposible Person Address Change has been change"
                    // Same pattern as the company address flag, applied to P_ADDRESS_CHANGE: 0
                    // prints "No", 1 prints "Yes".
                    arrFormula3 = new string[,]
                    {
                        {"COR_TRN_COMPANY.P_ADDRESS_CHANGE = 0","F","No","T"},
                        {"COR_TRN_COMPANY.P_ADDRESS_CHANGE = 1","F","Yes","T"}
                    };
                    // Mirrors arrFormula3 for the original row. Both arrays must map the same
                    // values, so a stored 1 prints Yes on both sides.
                    arrFormula4 = new string[,]
                    {
                        {"COR_HDR_COMPANY.P_ADDRESS_CHANGE = 0","F","No","T"},
                        {"COR_HDR_COMPANY.P_ADDRESS_CHANGE = 1","F","Yes","T"}
                    };
                    // This label is written in capitals, unlike the other labels, and it prints
                    // exactly so in the FIELD column.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "      SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "             'RESPOSIBLE PERSON ADDRESS CHANGE'," +
                             "              " + cmnService.J_SQLDBFormat(arrFormula3, cls.J_SQLColFormat.Case_End) + ",";
                    // Appends the OLD_VALUE expression for P_ADDRESS_CHANGE. The spacing and
                    // punctuation match the company-level flag block.
                    strSQL = strSQL + "               " + cmnService.J_SQLDBFormat(arrFormula4, cls.J_SQLColFormat.Case_End);
                    // The filter compares the stored P_ADDRESS_CHANGE numbers, so a change between
                    // 0 and 1 passes it whichever direction it goes.
                    strSQL = strSQL + "       FROM    COR_TRN_COMPANY," +
                                      "              COR_HDR_COMPANY" +
                                      "      WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                                      "      AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                                      "      AND     COR_TRN_COMPANY.P_ADDRESS_CHANGE <> COR_HDR_COMPANY.P_ADDRESS_CHANGE";
                    // Runs the responsible-person flag insert. With 0 corrected and 1 original,
                    // the row reads 'RESPOSIBLE PERSON ADDRESS CHANGE', No, Yes.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if - Ministry State has been change"
                    // The joins run through COR_HDR_BATCH on batch id, and company rows are then
                    // paired by HDR_COMPANY_ID in the WHERE clause. The LEFT JOINs keep the row
                    // when a D_STATE_ID has no MST_STATE entry.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "      SELECT COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "            'Ministry State'," +
                             "            NEW_MST_STATE.STATE_NAME," +
                             "            LAST_MST_STATE.STATE_NAME" +
                             "      FROM ((((COR_HDR_BATCH INNER JOIN COR_TRN_COMPANY" +
                             "           ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID)" +
                             "      INNER JOIN COR_HDR_COMPANY" +
                             "           ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_HDR_COMPANY.BATCH_HEADER_ID)" +
                             "      LEFT JOIN MST_STATE AS NEW_MST_STATE" +
                             "           ON COR_TRN_COMPANY.D_STATE_ID = NEW_MST_STATE.STATE_ID)" +
                             "      LEFT JOIN MST_STATE AS LAST_MST_STATE" +
                             "           ON COR_HDR_COMPANY.D_STATE_ID = LAST_MST_STATE.STATE_ID)" +
                             "      WHERE COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "      AND COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "      AND COR_TRN_COMPANY.D_STATE_ID <> COR_HDR_COMPANY.D_STATE_ID";
                    // Runs the ministry-state insert. Because both company tables are also joined
                    // through COR_HDR_BATCH, a batch id that is absent from COR_HDR_BATCH yields
                    // no line even when the company rows differ.
                    dmlService.J_ExecSql(strSQL);
                    #endregion 

                    #region "Corrections for the Batch if - Ministry Name has been change"
                    // This block has no HDR_COMPANY_ID condition, so corrected and original
                    // company rows are paired by batch id alone. It relies on each side having one
                    // company row per batch. With more rows, every pairing whose MINISTRY_ID
                    // differs would be inserted.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "      SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "             'Ministry Name'," +
                             "              NEW_MST_MINISTRY.MINISTRY_NAME," +
                             "              LAST_MST_MINISTRY.MINISTRY_NAME" +
                             "       FROM ((((COR_HDR_BATCH INNER JOIN COR_TRN_COMPANY" +
                             "          ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID)" +
                             "      INNER JOIN COR_HDR_COMPANY" +
                             "          ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_HDR_COMPANY.BATCH_HEADER_ID)" +
                             "      LEFT JOIN MST_MINISTRY AS NEW_MST_MINISTRY" +
                             "          ON COR_TRN_COMPANY.MINISTRY_ID = NEW_MST_MINISTRY.MINISTRY_ID)" +
                             "      LEFT JOIN MST_MINISTRY AS LAST_MST_MINISTRY" +
                             "          ON COR_HDR_COMPANY.MINISTRY_ID = LAST_MST_MINISTRY.MINISTRY_ID)" +
                             "      WHERE   COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "      AND     COR_TRN_COMPANY.MINISTRY_ID <> COR_HDR_COMPANY.MINISTRY_ID";
                    // Runs the ministry-name insert. With exactly one company row on each side of
                    // the batch, one line results when MINISTRY_ID changed.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if - Other Ministry Name has been change"
                    // MINISTRY_OTHER is free text and is compared as stored.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "      SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "             'Other Ministry Name'," +
                             "              COR_TRN_COMPANY.MINISTRY_OTHER," +
                             "              COR_HDR_COMPANY.MINISTRY_OTHER" +
                             "      FROM    COR_TRN_COMPANY," +
                             "              COR_HDR_COMPANY" +
                             "      WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "      AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "      AND     COR_TRN_COMPANY.MINISTRY_OTHER <> COR_HDR_COMPANY.MINISTRY_OTHER";
                    // Runs the other-ministry insert. A value cleared to NULL on either side adds
                    // no line.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if - PAO Code has been change"
                    // PAO Code, PAO Reg No, DDO Code and DDO Reg No all use the plain template:
                    // pairing on HDR_COMPANY_ID, a filter on the original side's batch, and values
                    // copied as stored.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "      SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "             'PAO Code'," +
                             "              COR_TRN_COMPANY.PAO_CODE," +
                             "              COR_HDR_COMPANY.PAO_CODE" +
                             "      FROM    COR_TRN_COMPANY," +
                             "              COR_HDR_COMPANY" +
                             "      WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "      AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "      AND     COR_TRN_COMPANY.PAO_CODE <> COR_HDR_COMPANY.PAO_CODE";
                    // Runs the PAO code insert. Its line follows the ministry lines in the printed
                    // log.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if -  PAO Reg No has been change"
                    // PAO Reg No is compared as stored in PAO_REG_NO, independently of PAO_CODE.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "      SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "             'PAO Reg No'," +
                             "              COR_TRN_COMPANY.PAO_REG_NO," +
                             "              COR_HDR_COMPANY.PAO_REG_NO" +
                             "      FROM    COR_TRN_COMPANY," +
                             "              COR_HDR_COMPANY" +
                             "      WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "      AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "      AND     COR_TRN_COMPANY.PAO_REG_NO <> COR_HDR_COMPANY.PAO_REG_NO";
                    // Runs the PAO registration insert. When both PAO fields change, two
                    // consecutive lines appear.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if -  DDO Code has been change"
                    // DDO Code is compared as stored in DDO_CODE, with the same pairing as the PAO
                    // blocks.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "      SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "             'DDO Code'," +
                             "              COR_TRN_COMPANY.DDO_CODE," +
                             "              COR_HDR_COMPANY.DDO_CODE" +
                             "      FROM    COR_TRN_COMPANY," +
                             "              COR_HDR_COMPANY" +
                             "      WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "      AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "      AND     COR_TRN_COMPANY.DDO_CODE <> COR_HDR_COMPANY.DDO_CODE";
                    // Runs the DDO code insert. It is placed after the two PAO lines.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if -  DDO Reg No has been change"
                    // DDO Reg No is compared as stored in DDO_REG_NO, independently of DDO_CODE.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "      SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "             'DDO Reg No'," +
                             "              COR_TRN_COMPANY.DDO_REG_NO," +
                             "              COR_HDR_COMPANY.DDO_REG_NO" +
                             "      FROM    COR_TRN_COMPANY," +
                             "              COR_HDR_COMPANY" +
                             "      WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "      AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "      AND     COR_TRN_COMPANY.DDO_REG_NO <> COR_HDR_COMPANY.DDO_REG_NO";
                    // Runs the DDO registration insert. It is the last line before the responsible
                    // person's PAN.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Batch if -  Resposible Person PAN has been change"
                    // This is the responsible person's PAN (P_PAN). The deductor PAN is compared
                    // in the first block of this section.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "      SELECT  COR_TRN_COMPANY.BATCH_HEADER_ID," +
                             "             'Resposible Person PAN'," +
                             "              COR_TRN_COMPANY.P_PAN," +
                             "              COR_HDR_COMPANY.P_PAN" +
                             "      FROM    COR_TRN_COMPANY," +
                             "              COR_HDR_COMPANY" +
                             "      WHERE   COR_HDR_COMPANY.HDR_COMPANY_ID = COR_TRN_COMPANY.HDR_COMPANY_ID" +
                             "      AND     COR_HDR_COMPANY.BATCH_HEADER_ID =" + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                             "      AND     COR_TRN_COMPANY.P_PAN <> COR_HDR_COMPANY.P_PAN";
                    // Runs the P_PAN insert. This is the last company block, so its line gets the
                    // highest CORRECTION_ID and prints at the bottom of the company subreport.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    // Sorting by CORRECTION_ID prints the fields in the order the INSERT blocks
                    // above ran. Moving a block moves its line in the printed log.
                    strQueryString = "SELECT CORRECTION_ID," +
                                     "       BATCH_HEADER_ID," +
                                     "       FIELD," +
                                     "       NEW_VALUE," +
                                     "       OLD_VALUE" +
                                     "  FROM " + strTmpTable + "" +
                                     " ORDER BY CORRECTION_ID ";
                    // OpenSubreport finds the subreport by name in crCorrectionLog, so the string
                    // must match the name used in the report design. The returned DataSet holds
                    // the rows in memory, and SetDataSource binds its first table.
                    rptcls.OpenSubreport("crSubRptCompanyDetail").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strQueryString).Tables[0]);
                    // The drop comes after the subreport's rows have been fetched from the table.
                    // Moving it before that SELECT would leave nothing to read.
                    strSQL = " DROP TABLE " + strTmpTable + " ";
                    // Runs the DROP. The next section builds its own table name with a different
                    // prefix, so it does not rely on this name being free again.
                    dmlService.J_ExecSql(strSQL);
                }

                /* Correctios for challan
                     C9 Mode
  */
                if (lngModeChallanUpdation > 0)
                {
                    // This section runs when at least one challan has CHALLAN_UPDATION_INDICATOR =
                    // 1.
                    strTmpTable = "";
                    long lngCHK_PAN = 0;
                    // This is the default label. It is replaced only when the deductor category
                    // code is A or S.
                    string strBSRField = "BSR Code";
                    // Starts empty and then receives the category code read below. An empty or
                    // unmatched code leaves the BSR label at its default.
                    string strCategoryCode = "";

                    // Uses the same naming pattern as the company table but a CHALLAN prefix. Two
                    // tables made in the same second for the same serial therefore still get
                    // different names.
                    strTmpTable = "TMP_CORRECTION_CHALLAN_LOG_" + string.Format("{0:ddMMyy}", System.DateTime.Now.Date) + "_" + string.Format("{0:HHmmss}", System.DateTime.Now) + "_" + J.T_pProductSerial;

                    // CHALLAN_SL_NO receives the original challan's SL_NO, so changes group under
                    // the challan they belong to.
                    strSQL = "CREATE TABLE " + strTmpTable + "(" +
                             cmnService.J_GetDataType("CORRECTION_ID", cls.J_Identity.YES) + "," +
                             cmnService.J_GetDataType("BATCH_HEADER_ID", cls.J_ColumnType.Integer) + "," +
                             cmnService.J_GetDataType("CHALLAN_SL_NO", cls.J_ColumnType.Integer) + "," +
                             cmnService.J_GetDataType("FIELD", cls.J_ColumnType.String, 255) + "," +
                             cmnService.J_GetDataType("NEW_VALUE", cls.J_ColumnType.String, 255) + "," +
                             cmnService.J_GetDataType("OLD_VALUE", cls.J_ColumnType.String, 255) + ")";
                    // Creates the challan log table. It must exist before the first challan
                    // insert, which refers to it by the same name.
                    dmlService.J_ExecSql(strSQL);

                    #region "Corrections for the Challan if - Section has been change" 

                    // The batch id here comes from cell 1 of the grid's current row, while the
                    // counts above use J_GenerateDataGridViewSelectedId. Both must name the same
                    // batch, or the counts and the listed changes describe different batches. If
                    // there is no current cell, CurrentCell is null and the resulting exception
                    // ends the log through the catch below. Section ids on both sides are
                    // inner-joined to MST_SECTION, so an id missing there drops the row.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "      SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                             "              COR_HDR_CHALLAN.SL_NO," +
                             "              'Section'," +
                             "              NEW_MST_SECTION.SECTION_NO," +
                             "              LAST_MST_SECTION.SECTION_NO" +
                             "      FROM    COR_TRN_CHALLAN," +
                             "              COR_HDR_CHALLAN," +
                             "              MST_SECTION AS NEW_MST_SECTION," +
                             "              MST_SECTION AS LAST_MST_SECTION" +
                             "      WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                             "      AND     COR_TRN_CHALLAN.SECTION_ID = NEW_MST_SECTION.SECTION_ID" +
                             "      AND     COR_HDR_CHALLAN.SECTION_ID = LAST_MST_SECTION.SECTION_ID" +
                             "      AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + 1 + "" +
                             "      AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + "" +
                             "      AND     COR_HDR_CHALLAN.SECTION_ID      <> COR_TRN_CHALLAN.SECTION_ID"

                    ;
                    // Runs the section insert. The printed values are SECTION_NO from the two
                    // lookups, while SECTION_ID is what was compared. The line lands under the
                    // original challan's SL_NO.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                  
                    #region "Corrections for the Challan if - Deposite Date has been change"
                    // Dates are compared as stored and written to the log as DDMMYYYY text through
                    // J_SQLDBFormat.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "      SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                             "              COR_HDR_CHALLAN.SL_NO," +
                             "              'Deposit Date', " +
                             cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.DEPOSIT_DATE", cls.J_SQLColFormat.DateFormatDDMMYYYY) + ", " +
                             cmnService.J_SQLDBFormat("COR_HDR_CHALLAN.DEPOSIT_DATE", cls.J_SQLColFormat.DateFormatDDMMYYYY) +
                             "      FROM    COR_TRN_CHALLAN," +
                             "              COR_HDR_CHALLAN" +
                             "      WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                             "      AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + 1 + "" +
                             "      AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + "" +
                             "      AND     COR_HDR_CHALLAN.DEPOSIT_DATE      <> COR_TRN_CHALLAN.DEPOSIT_DATE";
                    // Runs the deposit-date insert. Its CHALLAN_SL_NO comes from the original
                    // challan, so the line groups with that challan's other changes.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Challan if - BSR Code has been change"
                    // This reads the category code of the corrected company row for the batch. The
                    // scalar call takes the value from the first row returned.
                    strSQL = " SELECT CATEGORY_CODE" +
                             " FROM   MST_CATEGORY," +
                             "        COR_TRN_COMPANY" +
                             " WHERE  MST_CATEGORY.CATEGORY_ID = COR_TRN_COMPANY.D_CATEGORY_ID" +
                             " AND    BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription);

                    // If no row matches, the scalar is null and Convert.ToString gives an empty
                    // string, so the default "BSR Code" label stays.
                    strCategoryCode = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // The comparison is exact and case-sensitive.
                    if (strCategoryCode == "A" || strCategoryCode == "S")
                        strBSRField = "BSR Code/24G Receipt No";

                    // The label is placed between single quotes inside the SQL, so it must never
                    // contain one. Both possible values meet that.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                                 "              COR_HDR_CHALLAN.SL_NO," +
                                 "              '" + strBSRField + "'," +
                                 "              COR_TRN_CHALLAN.BSR_CODE," +
                                 "              COR_HDR_CHALLAN.BSR_CODE" +
                                 "       FROM    COR_TRN_CHALLAN," +
                                 "              COR_HDR_CHALLAN" +
                                 "      WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                                 "      AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + 1 + "" +
                                 "      AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + "" +
                                 "      AND     COR_HDR_CHALLAN.BSR_CODE      <> COR_TRN_CHALLAN.BSR_CODE";

                    // Runs the BSR insert with whichever label was chosen. The category code is
                    // read once per run, so every BSR line of the batch carries the same label.
                    dmlService.J_ExecSql(strSQL);
                    #endregion



                    #region "Corrections for the Challan if - Challan No has been change"
                    // Challan No, Transfer Voucher No and Cheque No are compared and copied as
                    // stored. They use the same flag and batch filters as the other challan
                    // blocks.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "      SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                             "              COR_HDR_CHALLAN.SL_NO," +
                             "              'Challan No'," +
                             "              COR_TRN_CHALLAN.CHALLAN_NO," +
                             "              COR_HDR_CHALLAN.CHALLAN_NO" +
                             "       FROM    COR_TRN_CHALLAN," +
                             "              COR_HDR_CHALLAN" +
                             "      WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                             "      AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + 1 + "" +
                             "      AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + "" +
                             "      AND     COR_HDR_CHALLAN.CHALLAN_NO      <> COR_TRN_CHALLAN.CHALLAN_NO";
                    // Runs the challan number insert. A challan whose number is unchanged but
                    // whose voucher number changed adds only a voucher line.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Challan if - Transfer Voucher No has been change"
                    // The transfer voucher number is compared in its own column, separately from
                    // CHALLAN_NO. A change to either one produces its own line.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "      SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                             "              COR_HDR_CHALLAN.SL_NO," +
                             "              'Transfer Voucher No'," +
                             "              COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO," +
                             "              COR_HDR_CHALLAN.TRANSFER_VOUCHER_NO" +
                             "       FROM    COR_TRN_CHALLAN," +
                             "              COR_HDR_CHALLAN" +
                             "      WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                             "      AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + 1 + "" +
                             "      AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + "" +
                             "      AND     COR_HDR_CHALLAN.TRANSFER_VOUCHER_NO      <> COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO";
                    // Runs the transfer voucher insert. Its line follows the challan number line
                    // for the same challan.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Challan if - Cheque No has been change"
                    // The cheque number is compared as stored, with the flag and batch filters
                    // used by every challan block.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "      SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                             "              COR_HDR_CHALLAN.SL_NO," +
                             "              'Cheque No'," +
                             "              COR_TRN_CHALLAN.CHEQUE_NO," +
                             "              COR_HDR_CHALLAN.CHEQUE_NO" +
                             "       FROM    COR_TRN_CHALLAN," +
                             "              COR_HDR_CHALLAN" +
                             "      WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                             "      AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + 1 + "" +
                             "      AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + "" +
                             "      AND     COR_HDR_CHALLAN.CHEQUE_NO      <> COR_TRN_CHALLAN.CHEQUE_NO";
                    // Runs the cheque number insert. It is the last text-valued challan field
                    // before the money amounts begin.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Challan if - TDS has been change"
                    // Both branches must turn the same amount into the same text so the log reads
                    // alike on either database. On SQL Server, CONVERT of a MONEY value gives two
                    // decimals without separators; FORMAT with '0.00' in Access gives the same, so
                    // 1500 prints as 1500.00 on both. The comparison in the WHERE clause uses the
                    // stored amounts, not the formatted text.
                    if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.SqlServer)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                                 "              COR_HDR_CHALLAN.SL_NO," +
                                 "              'TDS'," +
                                 "              CONVERT(VARCHAR, CAST(COR_TRN_CHALLAN.TDS AS MONEY))," +
                                 "              CONVERT(VARCHAR, CAST(COR_HDR_CHALLAN.TDS AS MONEY))" +
                                 "       FROM    COR_TRN_CHALLAN," +
                                 "              COR_HDR_CHALLAN" +
                                 "      WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                                 "      AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + 1 + "" +
                                 "      AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + "" +
                                 "      AND     COR_HDR_CHALLAN.TDS      <> COR_TRN_CHALLAN.TDS";
                    else if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.MsAccess)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                                 "              COR_HDR_CHALLAN.SL_NO," +
                                 "              'TDS'," +
                                 "              CSTR(FORMAT(COR_TRN_CHALLAN.TDS,'0.00'))," +
                                 "              CSTR(FORMAT(COR_HDR_CHALLAN.TDS,'0.00'))" +
                                 "       FROM    COR_TRN_CHALLAN," +
                                 "              COR_HDR_CHALLAN" +
                                 "      WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                                 "      AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + 1 + "" +
                                 "      AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + "" +
                                 "      AND     COR_HDR_CHALLAN.TDS      <> COR_TRN_CHALLAN.TDS";
                    // Runs whichever TDS statement was built. With a corrected 1500 against an
                    // original 1200, the line reads TDS, 1500.00, 1200.00 under the challan's
                    // serial.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Challan if - Surcharge has been change"
                    // This follows the same two-branch pattern as TDS. A new money field needs
                    // both a SQL Server and an Access branch that give the same two-decimal text.
                    if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.SqlServer)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                                 "              COR_HDR_CHALLAN.SL_NO," +
                                 "              'Surcharge'," +
                                 "              CONVERT(VARCHAR, CAST(COR_TRN_CHALLAN.SURCHARGE AS MONEY))," +
                                 "              CONVERT(VARCHAR, CAST(COR_HDR_CHALLAN.SURCHARGE AS MONEY))" +
                                 "       FROM    COR_TRN_CHALLAN," +
                                 "              COR_HDR_CHALLAN" +
                                 "      WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                                 "      AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + 1 + "" +
                                 "      AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + "" +
                                 "      AND     COR_HDR_CHALLAN.SURCHARGE      <> COR_TRN_CHALLAN.SURCHARGE";
                    else if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.MsAccess)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                                 "              COR_HDR_CHALLAN.SL_NO," +
                                 "              'Surcharge'," +
                                 "              CSTR(FORMAT(COR_TRN_CHALLAN.SURCHARGE,'0.00'))," +
                                 "              CSTR(FORMAT(COR_HDR_CHALLAN.SURCHARGE,'0.00'))" +
                                 "       FROM    COR_TRN_CHALLAN," +
                                 "              COR_HDR_CHALLAN" +
                                 "      WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                                 "      AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + 1 + "" +
                                 "      AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + "" +
                                 "      AND     COR_HDR_CHALLAN.SURCHARGE      <> COR_TRN_CHALLAN.SURCHARGE";
                    // Runs the surcharge insert. Equal amounts on both sides, such as 250 and 250,
                    // add no line.
                    dmlService.J_ExecSql(strSQL);
                    #endregion
                   
                    #region "Corrections for the Challan if - Interest has been change"
                    // Interest uses the same database switch as TDS. Only the column name and the
                    // label differ.
                    if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.SqlServer)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                                 "              COR_HDR_CHALLAN.SL_NO," +
                             "              'Interest'," +
                                 "              CONVERT(VARCHAR, CAST(COR_TRN_CHALLAN.INTEREST AS MONEY))," +
                                 "              CONVERT(VARCHAR, CAST(COR_HDR_CHALLAN.INTEREST AS MONEY))" +
                                 "       FROM    COR_TRN_CHALLAN," +
                                 "              COR_HDR_CHALLAN" +
                                 "      WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                                 "      AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + 1 + "" +
                                 "      AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + "" +
                                 "      AND     COR_HDR_CHALLAN.INTEREST      <> COR_TRN_CHALLAN.INTEREST";
                    else if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.MsAccess)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                                 "              COR_HDR_CHALLAN.SL_NO," +
                                 "              'Interest'," +
                                 "              CSTR(FORMAT(COR_TRN_CHALLAN.INTEREST,'0.00'))," +
                                 "              CSTR(FORMAT(COR_HDR_CHALLAN.INTEREST,'0.00'))" +
                                 "       FROM    COR_TRN_CHALLAN," +
                                 "              COR_HDR_CHALLAN" +
                                 "      WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                                 "      AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + 1 + "" +
                                 "      AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + "" +
                                 "      AND     COR_HDR_CHALLAN.INTEREST      <> COR_TRN_CHALLAN.INTEREST";
                    // Runs the interest insert. With 0 corrected against 75 original, the line
                    // reads Interest, 0.00, 75.00.
                    dmlService.J_ExecSql(strSQL);
                    #endregion
                    
                    #region "Corrections for the Challan if - Education Cess has been change"
                    // Education cess follows the same two-branch formatting. The printed label is
                    // 'Education Cess'.
                    if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.SqlServer)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                                 "              COR_HDR_CHALLAN.SL_NO," +
                                 "              'Education Cess'," +
                                 "              CONVERT(VARCHAR, CAST(COR_TRN_CHALLAN.EDUCATION_CESS AS MONEY))," +
                                 "              CONVERT(VARCHAR, CAST(COR_HDR_CHALLAN.EDUCATION_CESS AS MONEY))" +
                                 "       FROM    COR_TRN_CHALLAN," +
                                 "              COR_HDR_CHALLAN" +
                                 "      WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                                 "      AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + 1 + "" +
                                 "      AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + "" +
                                 "      AND     COR_HDR_CHALLAN.EDUCATION_CESS      <> COR_TRN_CHALLAN.EDUCATION_CESS";
                    else if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.MsAccess)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                                 "              COR_HDR_CHALLAN.SL_NO," +
                                 "              'Education Cess'," +
                                 "              CSTR(FORMAT(COR_TRN_CHALLAN.EDUCATION_CESS,'0.00'))," +
                                 "              CSTR(FORMAT(COR_HDR_CHALLAN.EDUCATION_CESS,'0.00'))" +
                                 "       FROM    COR_TRN_CHALLAN," +
                                 "              COR_HDR_CHALLAN" +
                                 "      WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                                 "      AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + 1 + "" +
                                 "      AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + "" +
                                 "      AND     COR_HDR_CHALLAN.EDUCATION_CESS      <> COR_TRN_CHALLAN.EDUCATION_CESS";
                    // Runs the education cess insert. Its line follows the interest line for the
                    // same challan.
                    dmlService.J_ExecSql(strSQL);
                    #endregion
                    
                    #region "Corrections for the Challan if - Others has been change"
                    // The 'Others' amount uses the same two-branch formatting and comparison of
                    // stored amounts as the amounts above.
                    if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.SqlServer)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                                 "              COR_HDR_CHALLAN.SL_NO," +
                                 "              'Others'," +
                                 "              CONVERT(VARCHAR, CAST(COR_TRN_CHALLAN.OTHERS AS MONEY))," +
                                 "              CONVERT(VARCHAR, CAST(COR_HDR_CHALLAN.OTHERS AS MONEY))" +
                                 "       FROM    COR_TRN_CHALLAN," +
                                 "              COR_HDR_CHALLAN" +
                                 "      WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                                 "      AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + 1 + "" +
                                 "      AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + "" +
                                 "      AND     COR_HDR_CHALLAN.OTHERS      <> COR_TRN_CHALLAN.OTHERS";
                    else if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.MsAccess)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                                 "              COR_HDR_CHALLAN.SL_NO," +
                                 "              'Others'," +
                                 "              CSTR(FORMAT(COR_TRN_CHALLAN.OTHERS,'0.00'))," +
                                 "              CSTR(FORMAT(COR_HDR_CHALLAN.OTHERS,'0.00'))" +
                                 "       FROM    COR_TRN_CHALLAN," +
                                 "              COR_HDR_CHALLAN" +
                                 "      WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                                 "      AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + 1 + "" +
                                 "      AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + "" +
                                 "      AND     COR_HDR_CHALLAN.OTHERS      <> COR_TRN_CHALLAN.OTHERS";
                    // Runs the 'Others' insert. With 10 corrected against 0 original, the line
                    // reads Others, 10.00, 0.00.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Challan if - Total has been change"
                    // TOT_TAX is logged under the label "Total Tax" with the same two-decimal
                    // formatting.
                    if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.SqlServer)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                                 "              COR_HDR_CHALLAN.SL_NO," +
                                 "              'Total Tax'," +
                                 "              CONVERT(VARCHAR, CAST(COR_TRN_CHALLAN.TOT_TAX AS MONEY))," +
                                 "              CONVERT(VARCHAR, CAST(COR_HDR_CHALLAN.TOT_TAX AS MONEY))" +
                                 "       FROM    COR_TRN_CHALLAN," +
                                 "              COR_HDR_CHALLAN" +
                                 "      WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                                 "      AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + 1 + "" +
                                 "      AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + "" +
                                 "      AND     COR_HDR_CHALLAN.TOT_TAX      <> COR_TRN_CHALLAN.TOT_TAX";
                    else if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.MsAccess)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                                 "              COR_HDR_CHALLAN.SL_NO," +
                                 "              'Total Tax'," +
                                 "              CSTR(FORMAT(COR_TRN_CHALLAN.TOT_TAX,'0.00'))," +
                                 "              CSTR(FORMAT(COR_HDR_CHALLAN.TOT_TAX,'0.00'))" +
                                 "       FROM    COR_TRN_CHALLAN," +
                                 "              COR_HDR_CHALLAN" +
                                 "      WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                                 "      AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + 1 + "" +
                                 "      AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + "" +
                                 "      AND     COR_HDR_CHALLAN.TOT_TAX      <> COR_TRN_CHALLAN.TOT_TAX";
                    // Runs the total tax insert. The stored TOT_TAX is compared on its own, so a
                    // changed component whose total stays the same adds no Total Tax line.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Challan if - Interest Allocated has been change"
                    // Interest Allocated follows the same two-branch pattern, reading the
                    // INTEREST_ALLOCATED column on both sides.
                    if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.SqlServer)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                                 "              COR_HDR_CHALLAN.SL_NO," +
                                 "              'Interest Allocated'," +
                                 "              CONVERT(VARCHAR, CAST(COR_TRN_CHALLAN.INTEREST_ALLOCATED AS MONEY))," +
                                 "              CONVERT(VARCHAR, CAST(COR_HDR_CHALLAN.INTEREST_ALLOCATED AS MONEY))" +
                                 "       FROM    COR_TRN_CHALLAN," +
                                 "              COR_HDR_CHALLAN" +
                                 "      WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                                 "      AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + 1 + "" +
                                 "      AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + "" +
                                 "      AND     COR_HDR_CHALLAN.INTEREST_ALLOCATED      <> COR_TRN_CHALLAN.INTEREST_ALLOCATED";
                    else if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.MsAccess)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                                 "              COR_HDR_CHALLAN.SL_NO," +
                                 "              'Interest Allocated'," +
                                 "              CSTR(FORMAT(COR_TRN_CHALLAN.INTEREST_ALLOCATED,'0.00'))," +
                                 "              CSTR(FORMAT(COR_HDR_CHALLAN.INTEREST_ALLOCATED,'0.00'))" +
                                 "       FROM    COR_TRN_CHALLAN," +
                                 "              COR_HDR_CHALLAN" +
                                 "      WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                                 "      AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + 1 + "" +
                                 "      AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + "" +
                                 "      AND     COR_HDR_CHALLAN.INTEREST_ALLOCATED      <> COR_TRN_CHALLAN.INTEREST_ALLOCATED";
                    // Runs the interest allocated insert. Its line comes after the total tax line
                    // for the same challan.
                    dmlService.J_ExecSql(strSQL);
                    #endregion
                   
                    #region "Corrections for the Challan if - Others Allocated has been change"
                    // Others Allocated is the last challan amount. It uses the OTHERS_ALLOCATED
                    // column on both sides with the same formatting.
                    if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.SqlServer)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                                 "              COR_HDR_CHALLAN.SL_NO," +
                                 "              'Others Allocated'," +
                                 "              CONVERT(VARCHAR, CAST(COR_TRN_CHALLAN.OTHERS_ALLOCATED AS MONEY))," +
                                 "              CONVERT(VARCHAR, CAST(COR_HDR_CHALLAN.OTHERS_ALLOCATED AS MONEY))" +
                                 "       FROM    COR_TRN_CHALLAN," +
                                 "              COR_HDR_CHALLAN" +
                                 "      WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                                 "      AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + 1 + "" +
                                 "      AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + "" +
                                 "      AND     COR_HDR_CHALLAN.OTHERS_ALLOCATED      <> COR_TRN_CHALLAN.OTHERS_ALLOCATED";
                    else if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.MsAccess)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_HDR_CHALLAN.BATCH_HEADER_ID," +
                                 "              COR_HDR_CHALLAN.SL_NO," +
                                 "              'Others Allocated'," +
                                 "              CSTR(FORMAT(COR_TRN_CHALLAN.OTHERS_ALLOCATED,'0.00'))," +
                                 "              CSTR(FORMAT(COR_HDR_CHALLAN.OTHERS_ALLOCATED,'0.00'))" +
                                 "       FROM    COR_TRN_CHALLAN," +
                                 "              COR_HDR_CHALLAN" +
                                 "      WHERE   COR_HDR_CHALLAN.HDR_CHALLAN_ID  = COR_TRN_CHALLAN.HDR_CHALLAN_ID" +
                                 "      AND     COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = " + 1 + "" +
                                 "      AND     COR_TRN_CHALLAN.BATCH_HEADER_ID   = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() + "" +
                                 "      AND     COR_HDR_CHALLAN.OTHERS_ALLOCATED      <> COR_TRN_CHALLAN.OTHERS_ALLOCATED";
                    // Runs the others allocated insert, which is the last insert of the challan
                    // section before the rows are read back.
                    dmlService.J_ExecSql(strSQL);
                    #endregion


                    // Rows sort by challan serial first and then by insertion order. All changes
                    // of one challan print together, in the order the blocks above ran.
                    strQueryString = "SELECT CORRECTION_ID," +
                                     "       BATCH_HEADER_ID," +
                                     "       CHALLAN_SL_NO," +
                                     "       FIELD," +
                                     "       NEW_VALUE," +
                                     "       OLD_VALUE" +
                                     "  FROM " + strTmpTable + "" +
                                     " ORDER BY CHALLAN_SL_NO, CORRECTION_ID ";
                    // Binds the challan-change rows to crChallanUpdateDetail. The sort in the
                    // query keeps each challan's lines together, in block order.
                    rptcls.OpenSubreport("crChallanUpdateDetail").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strQueryString).Tables[0]);
                    // The drop follows the read for the same reason as in the company section.
                    strSQL = " DROP TABLE " + strTmpTable + " ";
                    // Runs the DROP. The deductee section that follows creates its own table with
                    // a different prefix.
                    dmlService.J_ExecSql(strSQL);
                }

                /* Correctios for deductee 
                     U Mode
  */
                if (lngModeDeducteesUpdated > 0 || lngModePANUpdation > 0)
                { 
                    // This section opens for MODE = 'U' rows or for PAN updates. Every block
                    // except the PAN block requires MODE = 'U', so a row that only has a PAN
                    // update contributes just its PAN line.
                    strTmpTable = "";
                    long PAN_Indicator=0;
                    // The DEDUCTEE prefix keeps this name distinct from the company and challan
                    // tables built earlier in the same run.
                    strTmpTable = "TMP_CORRECTION_DEDUCTEE_LOG_" + string.Format("{0:ddMMyy}", System.DateTime.Now.Date) + "_" + string.Format("{0:HHmmss}", System.DateTime.Now) + "_" + J.T_pProductSerial;

                    // The CHALLAN_ID column of this table receives COR_TRN_CHALLAN.SL_NO, which is
                    // the challan's serial number and not TRN_CHALLAN_ID. The deductee subreport
                    // sorts on it, so lines group under the challan serial a user sees.
                    strSQL = "CREATE TABLE " + strTmpTable + "(" +
                             cmnService.J_GetDataType("CORRECTION_ID", cls.J_Identity.YES) + "," +
                             cmnService.J_GetDataType("BATCH_HEADER_ID", cls.J_ColumnType.Integer) + "," +
                             cmnService.J_GetDataType("CHALLAN_ID", cls.J_ColumnType.Integer) + "," +
                             cmnService.J_GetDataType("DEDUCTEE_SL_NO", cls.J_ColumnType.Integer) + "," +
                             cmnService.J_GetDataType("FIELD", cls.J_ColumnType.String, 255) + "," +
                             cmnService.J_GetDataType("NEW_VALUE", cls.J_ColumnType.String, 255) + "," +
                             cmnService.J_GetDataType("OLD_VALUE", cls.J_ColumnType.String, 255) + ")";
                    // Creates the deductee log table. It must exist before the provision-entry
                    // insert, which is the first to write into it.
                    dmlService.J_ExecSql(strSQL);

                    #region "Corrections for the Deductee if - Cash book Entry has been change"
                    // CASH_BOOK_ENTRY is printed under the label "Provision Entry", with 0 shown
                    // as No and 1 as Yes.
                    arrFormula1 = new string[,]
                        {
                            {"COR_TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 0","F","No","T"},
                            {"COR_TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 1","F","Yes","T"}
                        };
                     
                    // Mirrors arrFormula1 for the original deductee row, so a stored 0 prints No
                    // and a stored 1 prints Yes on both sides.
                    arrFormula2 = new string[,]
                    {
                        {"COR_HDR_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 0","F","No","T"},
                        {"COR_HDR_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY = 1","F","Yes","T"}
                    };

                    // The AS aliases on the two CASE columns have no effect in INSERT ... SELECT.
                    // Values land by position, corrected value first into NEW_VALUE, then original
                    // into OLD_VALUE. Deductee rows are paired by HDR_DEDUCTEE_DETAIL_ID, and the
                    // challan serial is taken from the corrected challan.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                      "      SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                                      "              COR_TRN_CHALLAN.SL_NO," +
                                      "              COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                                      "              'Provision Entry'," +
                                      "       " + cmnService.J_SQLDBFormat(arrFormula1 , cls.J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY_TRN," +
                                      "       " + cmnService.J_SQLDBFormat(arrFormula2 , cls.J_SQLColFormat.Case_End) + " AS CASH_BOOK_ENTRY_HDR" +
                                      "       FROM    COR_TRN_DEDUCTEE_DETAILS," +
                                      "              COR_TRN_CHALLAN," +
                                      "              COR_HDR_DEDUCTEE_DETAILS" +
                                      "      WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                                      "      AND     COR_TRN_CHALLAN.TRN_CHALLAN_ID                   = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID" +
                                      "      AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                                      "      AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                                      "      AND     COR_TRN_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY        <> COR_HDR_DEDUCTEE_DETAILS.CASH_BOOK_ENTRY";
                    // Runs the provision-entry insert. With a corrected 1 against an original 0,
                    // the line reads 'Provision Entry', Yes, No under the challan and deductee
                    // serials.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Deductee if - Deductee Name has been change"
                    // Names are compared as stored. A change in letter case alone counts as a
                    // change only where the database comparison is case-sensitive.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "      SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                             "              COR_TRN_CHALLAN.SL_NO," +
                             "              COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                             "              'Deductee Name'," +
                             "              COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME," +
                             "              COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_NAME" +
                             "       FROM    COR_TRN_DEDUCTEE_DETAILS," +
                             "              COR_TRN_CHALLAN," +
                             "              COR_HDR_DEDUCTEE_DETAILS" +
                             "      WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                             "      AND     COR_TRN_CHALLAN.TRN_CHALLAN_ID                   = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID" +
                             "      AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                             "      AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                             "      AND     COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME           <> COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_NAME";
                    // Runs the deductee name insert. Only rows with MODE 'U' in the selected batch
                    // are compared.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Deductee if - Deductee Code has been change"
                    // DEDUCTEE_CODE '01' prints as Company and '02' as Non-Company. Codes are
                    // compared as strings, so a stored '1' would match neither row.
                    arrFormula1 = new string[,]
                        {
                            {"COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE = '01'","F","Company","T"},
                            {"COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE = '02'","F","Non-Company","T"}
                        };
                    // Mirrors arrFormula1 for the original row, so the same code prints the same
                    // Company or Non-Company text on both sides.
                    arrFormula2 = new string[,]
                        {
                            {"COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_CODE = '01'","F","Company","T"},
                            {"COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_CODE = '02'","F","Non-Company","T"}
                        };
                    // The join between deductee and challan is written with its operands in the
                    // reverse order from the blocks above. Equality is symmetric, so the result is
                    // the same.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                      "      SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                                      "              COR_TRN_CHALLAN.SL_NO," +
                                      "              COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                                      "              'Deductee Code'," +
                                      "              " + cmnService.J_SQLDBFormat(arrFormula1 , cls.J_SQLColFormat.Case_End) + ", " +
                                      "               " + cmnService.J_SQLDBFormat(arrFormula2 , cls.J_SQLColFormat.Case_End) + 
                                      "       FROM    COR_TRN_DEDUCTEE_DETAILS," +
                                      "              COR_TRN_CHALLAN," +
                                      "              COR_HDR_DEDUCTEE_DETAILS" +
                                      "      WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                                      "      AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                                      "      AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                                      "      AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                                      "      AND     COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE           <> COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_CODE";
                    // Runs the code insert. A corrected '02' against an original '01' prints
                    // Non-Company, Company.
                    dmlService.J_ExecSql(strSQL);
                #endregion

                    #region "Corrections for the Deductee if - Deductee PAN has been change"
                    // This block is keyed on PAN_UPDATION_INDICATOR = 1 instead of MODE = 'U',
                    // matching lngModePANUpdation. It is the only deductee block that can list a
                    // row whose MODE is not 'U'. A PAN that differs on a row without the flag is
                    // not listed.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                      "      SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                                      "              COR_TRN_CHALLAN.SL_NO," +
                                      "              COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                                      "              'Deductee PAN'," +
                                      "              COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN," +
                                      "              COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_PAN" +
                                      "       FROM    COR_TRN_DEDUCTEE_DETAILS," +
                                      "              COR_TRN_CHALLAN," +
                                      "              COR_HDR_DEDUCTEE_DETAILS" +
                                      "      WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                                      "      AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                                      "      AND     COR_TRN_DEDUCTEE_DETAILS.PAN_UPDATION_INDICATOR  = " + 1 + "" +
                                      "      AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                                      "      AND     COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           <> COR_HDR_DEDUCTEE_DETAILS.DEDUCTEE_PAN";
                    // Runs the PAN insert. A row with both the PAN flag and MODE 'U' can add a PAN
                    // line here and other lines from the MODE-based blocks.
                    dmlService.J_ExecSql(strSQL);
                    #endregion 

                    #region "Corrections for the Deductee if - Payment Date has been change"
                    // Payment dates are compared as stored and printed as DDMMYYYY text.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                             "      SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                             "              COR_TRN_CHALLAN.SL_NO," +
                             "              COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                             "              'Payment Date', " +
                             cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE", cls.J_SQLColFormat.DateFormatDDMMYYYY) + ", " +
                             cmnService.J_SQLDBFormat("COR_HDR_DEDUCTEE_DETAILS.PAYMENT_DATE", cls.J_SQLColFormat.DateFormatDDMMYYYY) +
                             "      FROM    COR_TRN_DEDUCTEE_DETAILS," +
                             "              COR_TRN_CHALLAN," +
                             "              COR_HDR_DEDUCTEE_DETAILS" +
                             "      WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                             "      AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                             "      AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                             "      AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                             "      AND     COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE           <> COR_HDR_DEDUCTEE_DETAILS.PAYMENT_DATE";
                    // Runs the payment date insert. The line sorts under the corrected challan's
                    // SL_NO and the deductee's SL_NO.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Deductee if -  Payment Amount has been change"
                    // Amounts use the same two-decimal formatting on both databases as the challan
                    // amounts.
                    if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.SqlServer)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                                 "              COR_TRN_CHALLAN.SL_NO," +
                                 "              COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                                 "              'Payment Amount'," +
                                 "              CONVERT(VARCHAR, CAST(COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS MONEY))," +
                                 "              CONVERT(VARCHAR, CAST(COR_HDR_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS MONEY))" +
                                 "       FROM    COR_TRN_DEDUCTEE_DETAILS," +
                                 "              COR_TRN_CHALLAN," +
                                 "              COR_HDR_DEDUCTEE_DETAILS" +
                                 "      WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.PAYMENT_AMOUNT";
                    else if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.MsAccess)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                                 "              COR_TRN_CHALLAN.SL_NO," +
                                 "              COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                                 "              'Payment Amount'," +
                                 "              CSTR(FORMAT(COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,'0.00'))," +
                                 "              CSTR(FORMAT(COR_HDR_DEDUCTEE_DETAILS.PAYMENT_AMOUNT,'0.00'))" +
                                 "       FROM    COR_TRN_DEDUCTEE_DETAILS," +
                                 "              COR_TRN_CHALLAN," +
                                 "              COR_HDR_DEDUCTEE_DETAILS" +
                                 "      WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.PAYMENT_AMOUNT";
                    // Runs the payment amount insert. With 20000 corrected against 18000 original,
                    // the line reads Payment Amount, 20000.00, 18000.00.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Deductee if - Rate has been change"
                    // RATE goes through the same two-decimal money formatting as the amounts, so a
                    // rate of 10 prints as 10.00 and longer fractions are rounded for display
                    // only. The comparison uses the stored rates.
                    if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.SqlServer)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                                 "              COR_TRN_CHALLAN.SL_NO," +
                                 "              COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                                 "              'Rate'," +
                                 "              CONVERT(VARCHAR, CAST(COR_TRN_DEDUCTEE_DETAILS.RATE AS MONEY))," +
                                 "              CONVERT(VARCHAR, CAST(COR_HDR_DEDUCTEE_DETAILS.RATE AS MONEY))" +
                                 "       FROM    COR_TRN_DEDUCTEE_DETAILS," +
                                 "              COR_TRN_CHALLAN," +
                                 "              COR_HDR_DEDUCTEE_DETAILS" +
                                 "      WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.RATE           <> COR_HDR_DEDUCTEE_DETAILS.RATE";
                    else if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.MsAccess)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                                 "              COR_TRN_CHALLAN.SL_NO," +
                                 "              COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                                 "              'Rate'," +
                                 "              CSTR(FORMAT(COR_TRN_DEDUCTEE_DETAILS.RATE,'0.00'))," +
                                 "              CSTR(FORMAT(COR_HDR_DEDUCTEE_DETAILS.RATE,'0.00'))" +
                                 "       FROM    COR_TRN_DEDUCTEE_DETAILS," +
                                 "              COR_TRN_CHALLAN," +
                                 "              COR_HDR_DEDUCTEE_DETAILS" +
                                 "      WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.RATE           <> COR_HDR_DEDUCTEE_DETAILS.RATE";
                    // Runs the rate insert. A rate changed from 2 to 10 prints 10.00 as NEW_VALUE
                    // and 2.00 as OLD_VALUE.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Deductee if - Tax Amount has been change"
                    // The tax amount uses the same database switch and two-decimal formatting as
                    // the payment amount.
                    if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.SqlServer)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                                 "              COR_TRN_CHALLAN.SL_NO," +
                                 "              COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                                 "              'Tax Amount'," +
                                 "              CONVERT(VARCHAR, CAST(COR_TRN_DEDUCTEE_DETAILS.TAX_AMOUNT AS MONEY))," +
                                 "              CONVERT(VARCHAR, CAST(COR_HDR_DEDUCTEE_DETAILS.TAX_AMOUNT AS MONEY))" +
                                 "       FROM    COR_TRN_DEDUCTEE_DETAILS," +
                                 "              COR_TRN_CHALLAN," +
                                 "              COR_HDR_DEDUCTEE_DETAILS" +
                                 "      WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.TAX_AMOUNT";
                    else if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.MsAccess)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                                 "              COR_TRN_CHALLAN.SL_NO," +
                                 "              COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                                 "              'Tax Amount'," +
                                 "              CSTR(FORMAT(COR_TRN_DEDUCTEE_DETAILS.TAX_AMOUNT,'0.00'))," +
                                 "              CSTR(FORMAT(COR_HDR_DEDUCTEE_DETAILS.TAX_AMOUNT,'0.00'))" +
                                 "       FROM    COR_TRN_DEDUCTEE_DETAILS," +
                                 "              COR_TRN_CHALLAN," +
                                 "              COR_HDR_DEDUCTEE_DETAILS" +
                                 "      WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.TAX_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.TAX_AMOUNT";
                    // Runs the tax amount insert. With 2000 against 1800, the line reads Tax
                    // Amount, 2000.00, 1800.00.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Deductee if - SC / HEC has been change"
                    // SURCHARGE_AMOUNT is printed under the label 'Surcharge', the same wording as
                    // the challan field. The two appear in different subreports.
                    if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.SqlServer)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                                 "              COR_TRN_CHALLAN.SL_NO," +
                                 "              COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                                 "              'Surcharge'," +
                                 "              CONVERT(VARCHAR, CAST(COR_TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT AS MONEY))," +
                                 "              CONVERT(VARCHAR, CAST(COR_HDR_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT AS MONEY))" +
                                 "       FROM    COR_TRN_DEDUCTEE_DETAILS," +
                                 "              COR_TRN_CHALLAN," +
                                 "              COR_HDR_DEDUCTEE_DETAILS" +
                                 "      WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT";
                    else if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.MsAccess)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                                 "              COR_TRN_CHALLAN.SL_NO," +
                                 "              COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                                 "              'Surcharge'," +
                                 "              CSTR(FORMAT(COR_TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT,'0.00'))," +
                                 "              CSTR(FORMAT(COR_HDR_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT,'0.00'))" +
                                 "       FROM    COR_TRN_DEDUCTEE_DETAILS," +
                                 "              COR_TRN_CHALLAN," +
                                 "              COR_HDR_DEDUCTEE_DETAILS" +
                                 "      WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT";
                    // Runs the surcharge insert. Equal surcharge amounts add no line.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Deductee if - Cess has been change"
                    // CESS_AMOUNT is printed under the label 'Cess Amount', using the same
                    // formatting switch.
                    if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.SqlServer)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                                 "              COR_TRN_CHALLAN.SL_NO," +
                                 "              COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                                 "              'Cess Amount'," +
                                 "              CONVERT(VARCHAR, CAST(COR_TRN_DEDUCTEE_DETAILS.CESS_AMOUNT AS MONEY))," +
                                 "              CONVERT(VARCHAR, CAST(COR_HDR_DEDUCTEE_DETAILS.CESS_AMOUNT AS MONEY))" +
                                 "       FROM    COR_TRN_DEDUCTEE_DETAILS," +
                                 "              COR_TRN_CHALLAN," +
                                 "              COR_HDR_DEDUCTEE_DETAILS" +
                                 "      WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.CESS_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.CESS_AMOUNT";
                    else if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.MsAccess)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                                 "              COR_TRN_CHALLAN.SL_NO," +
                                 "              COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                                 "              'Cess Amount'," +
                                 "              CSTR(FORMAT(COR_TRN_DEDUCTEE_DETAILS.CESS_AMOUNT,'0.00'))," +
                                 "              CSTR(FORMAT(COR_HDR_DEDUCTEE_DETAILS.CESS_AMOUNT,'0.00'))" +
                                 "       FROM    COR_TRN_DEDUCTEE_DETAILS," +
                                 "              COR_TRN_CHALLAN," +
                                 "              COR_HDR_DEDUCTEE_DETAILS" +
                                 "      WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.CESS_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.CESS_AMOUNT";
                    // Runs the cess insert. Its line follows the surcharge line for the same
                    // deductee.
                    dmlService.J_ExecSql(strSQL);
                   #endregion

                    #region "Corrections for the Deductee if - Total has been change"
                    // TOTAL_AMOUNT is printed under the label 'Tax Deducted Amount'. The column
                    // name and the label differ, so the mapping lives only here.
                    if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.SqlServer)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                                 "              COR_TRN_CHALLAN.SL_NO," +
                                 "              COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                                 "              'Tax Deducted Amount'," +
                                 "              CONVERT(VARCHAR, CAST(COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT AS MONEY))," +
                                 "              CONVERT(VARCHAR, CAST(COR_HDR_DEDUCTEE_DETAILS.TOTAL_AMOUNT AS MONEY))" +
                                 "       FROM    COR_TRN_DEDUCTEE_DETAILS," +
                                 "              COR_TRN_CHALLAN," +
                                 "              COR_HDR_DEDUCTEE_DETAILS" +
                                 "      WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.TOTAL_AMOUNT";
                    else if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.MsAccess)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                                 "              COR_TRN_CHALLAN.SL_NO," +
                                 "              COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                                 "              'Tax Deducted Amount'," +
                                 "              CSTR(FORMAT(COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT,'0.00'))," +
                                 "              CSTR(FORMAT(COR_HDR_DEDUCTEE_DETAILS.TOTAL_AMOUNT,'0.00'))" +
                                 "       FROM    COR_TRN_DEDUCTEE_DETAILS," +
                                 "              COR_TRN_CHALLAN," +
                                 "              COR_HDR_DEDUCTEE_DETAILS" +
                                 "      WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.TOTAL_AMOUNT";
                    // Runs the total amount insert. A total of 2060 against 1854 prints 2060.00
                    // and 1854.00.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Deductee if - Net has been change"
                    // TAX_DEPOSITED_AMOUNT is printed under the label 'Tax Deposited Amount', with
                    // the same two-decimal text on both databases.
                    if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.SqlServer)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                                 "              COR_TRN_CHALLAN.SL_NO," +
                                 "              COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                                 "              'Tax Deposited Amount'," +
                                 "              CONVERT(VARCHAR, CAST(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS MONEY))," +
                                 "              CONVERT(VARCHAR, CAST(COR_HDR_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT AS MONEY))" +
                                 "       FROM    COR_TRN_DEDUCTEE_DETAILS," +
                                 "              COR_TRN_CHALLAN," +
                                 "              COR_HDR_DEDUCTEE_DETAILS" +
                                 "      WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT";
                    else if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.MsAccess)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                                 "              COR_TRN_CHALLAN.SL_NO," +
                                 "              COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                                 "              'Tax Deposited Amount'," +
                                 "              CSTR(FORMAT(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,'0.00'))," +
                                 "              CSTR(FORMAT(COR_HDR_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT,'0.00'))" +
                                 "       FROM    COR_TRN_DEDUCTEE_DETAILS," +
                                 "              COR_TRN_CHALLAN," +
                                 "              COR_HDR_DEDUCTEE_DETAILS" +
                                 "      WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT           <> COR_HDR_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT";
                    // Runs the tax deposited insert. It is the last money field before the reason
                    // comparison.
                    dmlService.J_ExecSql(strSQL);
                    #endregion

                    #region "Corrections for the Deductee if - Non-Deduction Flag has been change"

                    // The form number is read from grid column 3 and compared as an exact,
                    // case-sensitive string. All four branches build the same statement, so a
                    // change to one has to be repeated in the other three to keep every form
                    // logging the same way. Both REASON_ID values are matched to MST_REASON
                    // through the WHERE clause, which makes these inner joins. If either id has no
                    // MST_REASON row, the change is not logged. This block prints
                    // MST_REASON.DESCRIPTION, while the added/deleted deductee list further down
                    // prints MST_REASON.REASON.
                    if (PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription, 3) == "24Q")
                    {
                        // The 24Q branch compares REASON_ID on both sides and prints each side's
                        // reason DESCRIPTION under the label 'Remarks'.
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                      "      SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                                      "              COR_TRN_CHALLAN.SL_NO," +
                                      "              COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                                      "              'Remarks'," +
                                      "              TRN_REASON.DESCRIPTION," +
                                      "              HDR_REASON.DESCRIPTION" +
                                      "       FROM    COR_TRN_DEDUCTEE_DETAILS," +
                                      "              COR_TRN_CHALLAN," +
                                      "              COR_HDR_DEDUCTEE_DETAILS," +
                                      "              MST_REASON AS TRN_REASON," +
                                      "              MST_REASON AS HDR_REASON" +
                                      "      WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                                      "      AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID         = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                                      "      AND     COR_TRN_DEDUCTEE_DETAILS.REASON_ID              = TRN_REASON.REASON_ID" +
                                      "      AND     COR_HDR_DEDUCTEE_DETAILS.REASON_ID              = HDR_REASON.REASON_ID" +
                                      "      AND     COR_TRN_DEDUCTEE_DETAILS.MODE                   = 'U'" +
                                      "      AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID        = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                                      "      AND     COR_TRN_DEDUCTEE_DETAILS.REASON_ID           <> COR_HDR_DEDUCTEE_DETAILS.REASON_ID";
                        // Runs the 24Q reason insert. No other branch runs in the same pass, so
                        // only one reason statement runs per log.
                        dmlService.J_ExecSql(strSQL);
                    }
                    else if (PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription, 3) == "26Q")
                    {
                        // The 26Q branch. Its statement text matches the 24Q branch apart from
                        // spacing.
                        strSQL =    "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                     "      SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                                     "              COR_TRN_CHALLAN.SL_NO," +
                                     "              COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                                     "              'Remarks'," +
                                     "              TRN_REASON.DESCRIPTION," +
                                     "              HDR_REASON.DESCRIPTION" +
                                     "       FROM    COR_TRN_DEDUCTEE_DETAILS," +
                                     "              COR_TRN_CHALLAN," +
                                     "              COR_HDR_DEDUCTEE_DETAILS," +
                                     "              MST_REASON AS TRN_REASON," +
                                     "              MST_REASON AS HDR_REASON" +
                                     "      WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                                     "      AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                                     "      AND     COR_TRN_DEDUCTEE_DETAILS.REASON_ID              = TRN_REASON.REASON_ID" +
                                     "      AND     COR_HDR_DEDUCTEE_DETAILS.REASON_ID              = HDR_REASON.REASON_ID" +
                                     "      AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                                     "      AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                                     "      AND     COR_TRN_DEDUCTEE_DETAILS.REASON_ID           <> COR_HDR_DEDUCTEE_DETAILS.REASON_ID";
                        // Runs the 26Q reason insert, with the same MODE 'U' and batch filters as
                        // the other deductee blocks.
                        dmlService.J_ExecSql(strSQL);

                    }
                    else if (PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription, 3) == "27Q")
                    {
                        // The 27Q branch. It builds the same statement again with the same labels
                        // and joins.
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                     "      SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                                     "              COR_TRN_CHALLAN.SL_NO," +
                                     "              COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                                     "              'Remarks'," +
                                     "              TRN_REASON.DESCRIPTION," +
                                     "              HDR_REASON.DESCRIPTION" +
                                     "       FROM    COR_TRN_DEDUCTEE_DETAILS," +
                                     "              COR_TRN_CHALLAN," +
                                     "              COR_HDR_DEDUCTEE_DETAILS," +
                                     "              MST_REASON AS TRN_REASON," +
                                     "              MST_REASON AS HDR_REASON" +
                                     "      WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                                     "      AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                                     "      AND     COR_TRN_DEDUCTEE_DETAILS.REASON_ID              = TRN_REASON.REASON_ID" +
                                     "      AND     COR_HDR_DEDUCTEE_DETAILS.REASON_ID              = HDR_REASON.REASON_ID" +
                                     "      AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                                     "      AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                                     "      AND     COR_TRN_DEDUCTEE_DETAILS.REASON_ID           <> COR_HDR_DEDUCTEE_DETAILS.REASON_ID";
                        // Runs the 27Q reason insert. Its line follows the deductee's money lines.
                        dmlService.J_ExecSql(strSQL);

                    }
                    else
                    {
                        // Any form text other than the three values above reaches this branch,
                        // which builds the same statement once more.
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                     "      SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                                     "              COR_TRN_CHALLAN.SL_NO," +
                                     "              COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                                     "              'Remarks'," +
                                     "              TRN_REASON.DESCRIPTION," +
                                     "              HDR_REASON.DESCRIPTION" +
                                     "       FROM    COR_TRN_DEDUCTEE_DETAILS," +
                                     "              COR_TRN_CHALLAN," +
                                     "              COR_HDR_DEDUCTEE_DETAILS," +
                                     "              MST_REASON AS TRN_REASON," +
                                     "              MST_REASON AS HDR_REASON" +
                                     "      WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                                     "      AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                                     "      AND     COR_TRN_DEDUCTEE_DETAILS.REASON_ID              = TRN_REASON.REASON_ID" +
                                     "      AND     COR_HDR_DEDUCTEE_DETAILS.REASON_ID              = HDR_REASON.REASON_ID" +
                                     "      AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                                     "      AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                                     "      AND     COR_TRN_DEDUCTEE_DETAILS.REASON_ID           <> COR_HDR_DEDUCTEE_DETAILS.REASON_ID";
                        // Runs the reason insert for any other form. It gives the same rows as the
                        // three named branches would.
                        dmlService.J_ExecSql(strSQL);

                    }

                    #endregion

                    #region "Corrections for the Deductee if - Grossing Up Indicator has been change"
                    // The indicator value is logged as stored, not translated into text.
                    strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                                 "              COR_TRN_CHALLAN.SL_NO," +
                                 "              COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                                 "              'Grossing Up Indicator'," +
                                 "              COR_TRN_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR," +
                                 "              COR_HDR_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR" +
                                 "       FROM    COR_TRN_DEDUCTEE_DETAILS," +
                                 "              COR_TRN_CHALLAN," +
                                 "              COR_HDR_DEDUCTEE_DETAILS" +
                                 "      WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR           <> COR_HDR_DEDUCTEE_DETAILS.GROSSING_UP_INDICATOR";
                    // Runs the grossing-up insert. The indicator is compared and copied as stored,
                    // with MODE 'U' required.
                    dmlService.J_ExecSql(strSQL);

                   #endregion

                    #region "Corrections for the Deductee if - Total Value Purchase has been change"
                    // TOT_VALUE_PURCHASE is formatted as two-decimal text on both databases, like
                    // the other deductee amounts.
                    if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.SqlServer)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                                 "              COR_TRN_CHALLAN.SL_NO," +
                                 "              COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                                 "              'Total Value Purchase'," +
                                 "              CONVERT(VARCHAR, CAST(COR_TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE AS MONEY))," +
                                 "              CONVERT(VARCHAR, CAST(COR_HDR_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE AS MONEY))" +
                                 "       FROM    COR_TRN_DEDUCTEE_DETAILS," +
                                 "              COR_TRN_CHALLAN," +
                                 "              COR_HDR_DEDUCTEE_DETAILS" +
                                 "      WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE           <> COR_HDR_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE";
                    else if (cls.J_Var.J_pDatabaseType == cls.J_DatabaseType.MsAccess)
                        strSQL = "INSERT INTO " + strTmpTable + "(BATCH_HEADER_ID,CHALLAN_ID,DEDUCTEE_SL_NO,FIELD,NEW_VALUE,OLD_VALUE)" +
                                 "      SELECT  COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID," +
                                 "              COR_TRN_CHALLAN.SL_NO," +
                                 "              COR_TRN_DEDUCTEE_DETAILS.SL_NO," +
                                 "              'Total Value Purchase'," +
                                 "              CSTR(FORMAT(COR_TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE,'0.00'))," +
                                 "              CSTR(FORMAT(COR_HDR_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE,'0.00'))" +
                                 "       FROM    COR_TRN_DEDUCTEE_DETAILS," +
                                 "              COR_TRN_CHALLAN," +
                                 "              COR_HDR_DEDUCTEE_DETAILS" +
                                 "      WHERE   COR_TRN_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID  = COR_HDR_DEDUCTEE_DETAILS.HDR_DEDUCTEE_DETAIL_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID          = COR_TRN_CHALLAN.TRN_CHALLAN_ID" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.MODE                    = 'U'" +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID         = " + grdvDescription.Rows[grdvDescription.CurrentCell.RowIndex].Cells[1].Value.ToString() +
                                 "      AND     COR_TRN_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE           <> COR_HDR_DEDUCTEE_DETAILS.TOT_VALUE_PURCHASE";
                    // Runs the purchase value insert. It is the last deductee insert before the
                    // rows are read back.
                    dmlService.J_ExecSql(strSQL);
                    #endregion


                    // Rows sort by challan serial, then by deductee serial, then by insertion
                    // order. Each deductee's field changes stay together under its challan.
                    strQueryString = "SELECT CORRECTION_ID," +
                                     "       BATCH_HEADER_ID," +
                                     "       CHALLAN_ID," +
                                     "       DEDUCTEE_SL_NO," +
                                     "       FIELD," +
                                     "       NEW_VALUE," +
                                     "       OLD_VALUE" +
                                     "  FROM " + strTmpTable + "" +
                                     " ORDER BY CHALLAN_ID, DEDUCTEE_SL_NO, CORRECTION_ID ";
                    // Binds the deductee-change rows to crDeducteeUpdateDetail. The rows sit in
                    // memory once the DataSet returns.
                    rptcls.OpenSubreport("crDeducteeUpdateDetail").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strQueryString).Tables[0]);
                    // The DROP statement is built only after the binding above has read the rows.
                    strSQL = " DROP TABLE " + strTmpTable + " ";
                    // Runs the DROP. No later section creates a temporary table.
                    dmlService.J_ExecSql(strSQL);
                }

/* Correction for Challan
                 A Mode
*/
                if (lngNewChallanAdded > 0)
                {
                    // When CHALLAN_NO is empty, the row shows TRANSFER_VOUCHER_NO, and when
                    // TRANSFER_VOUCHER_NO is empty, it shows CHALLAN_NO. The third item of each
                    // row here is a column name, not fixed text.
                    arrFormula3 = new string[,]
                        {
                            {"COR_TRN_CHALLAN.CHALLAN_NO = ''","F","COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO","F"},
                            {"COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''","F","COR_TRN_CHALLAN.CHALLAN_NO","F"}
                        };
                    // The BOOK_ENTRY row comes before the TOT_TAX row, so a book-entry challan
                    // with zero tax is marked BE, not NIL. A challan matching neither condition
                    // gets no BE or NIL mark.
                    arrFormula4 = new string[,]
                        {
                            {"COR_TRN_CHALLAN.BOOK_ENTRY = 1 ","F","BE","T"},
                            {"COR_TRN_CHALLAN.TOT_TAX    = 0 ","F","NIL","T"}
                        };
                    // Declared inside this block, so the deductee list block below can declare the
                    // same name without a clash.
                    string[,] arrFormula5;
                    // The query below keeps only rows with MODE = 'C9', so of these three rows
                    // only the first one, "Add", can ever apply in this subreport.
                    arrFormula5 = new string[,]
                        {
                            {"COR_TRN_CHALLAN.MODE ='C9'","F","Add","T"},
                            {"COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = 1 ","F","Update","T"},
                            {"COR_TRN_CHALLAN.MODE ='' AND COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR = 0 ","T","","T"}
                        };
                    
                    // COR_TRN_COMPANY is joined on batch id only. If a batch had more than one
                    // company row, each challan would appear once per company row. The LEFT JOIN
                    // to MST_SECTION keeps a challan whose section id has no match; its section
                    // columns are then NULL.
                    string strChallanAdded = 
                                     "SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID AS COMPANY_ID," +
                                     "              COR_TRN_CHALLAN.TRN_CHALLAN_ID                AS CHALLAN_ID," +
                                     "              COR_TRN_CHALLAN.SL_NO                         AS SL_NO," +
                                     "              COR_HDR_BATCH.FORM_NO                         AS FORM_NO," +
                                     "              COR_HDR_BATCH.QTR                             AS QTR," +
                                     "              " +cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.DEPOSIT_DATE" , cls.J_ColumnType.Date , cls.J_SQLColFormat.DateFormatDDMMYYYY) + "  AS DEPOSIT_DATE," +
                                     "             " + cmnService.J_SQLDBFormat(arrFormula5 , cls.J_SQLColFormat.Case_End) + " AS CHALLAN_MODE," +
                                     "              COR_TRN_CHALLAN.CHALLAN_UPDATION_INDICATOR    AS CHALLAN_UPDATION_INDICATOR," +
                                     "              MST_SECTION.SECTION_ID                        AS SECTION_ID," +
                                     "              MST_SECTION.SECTION_NO                        AS SECTION_NO," +
                                     "              MST_SECTION.SECTION_DESCRIPTION               AS SECTION_DESCRIPTION," +
                                     "              COR_TRN_CHALLAN.BSR_CODE                      AS BSR_CODE," +
                                     "              " + cmnService.J_SQLDBFormat(arrFormula3 , cls.J_SQLColFormat.Case_End) + " AS CHALLAN_NO," +
                                     "              COR_TRN_CHALLAN.CHEQUE_NO                     AS CHEQUE_NO," +
                                     "              COR_TRN_CHALLAN.TDS                           AS TDS," +
                                     "              COR_TRN_CHALLAN.SURCHARGE                     AS SURCHARGE," +
                                     "              COR_TRN_CHALLAN.EDUCATION_CESS                AS EDUCATION_CESS," +
                                     "              COR_TRN_CHALLAN.OTHERS                        AS OTHERS," +
                                     "              COR_TRN_CHALLAN.INTEREST                      AS INTEREST," +
                                     "              COR_TRN_CHALLAN.TOT_TAX                       AS TOT_TAX," +
                                     "              " + cmnService.J_SQLDBFormat(arrFormula4 , cls.J_SQLColFormat.Case_End) + " AS REMARKS," +
                                     "              COR_TRN_CHALLAN.INTEREST_ALLOCATED            AS INTEREST_ALLOCATED," +
                                     "              COR_TRN_CHALLAN.OTHERS_ALLOCATED              AS OTHERS_ALLOCATED"+
                  " FROM   (((COR_TRN_CHALLAN LEFT JOIN MST_SECTION"
                              + "                     ON COR_TRN_CHALLAN.SECTION_ID   = MST_SECTION.SECTION_ID)"
                              + "                     INNER JOIN COR_HDR_BATCH"
                              + "                     ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_CHALLAN.BATCH_HEADER_ID)"
                              + "                     INNER JOIN COR_TRN_COMPANY"
                              + "                     ON COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID)" 
                  + "               WHERE COR_HDR_BATCH.BATCH_HEADER_ID             = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription)
                  + "              AND    COR_TRN_CHALLAN.MODE                      = 'C9'" 
                  + "              ORDER BY COR_TRN_CHALLAN.TRN_CHALLAN_ID";
                    // The added challans go straight from the query into crSubRptChallanDetails.
                    // No temporary table is made here, so nothing needs to be dropped.
                    rptcls.OpenSubreport("crSubRptChallanDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strChallanAdded).Tables[0]);
                }
                
                /*
                 D Mode
                 *  A
                 */
                if (lngDeducteesAddedDeleted > 0 || lngNewChallanDeductees > 0)
                {
                    // This subreport opens on either the D/A count or the 'O' count. It lists rows
                    // of all three modes together.
                    arrFormula3 = new string[,]
                        {
                            {"COR_TRN_CHALLAN.CHALLAN_NO = ''","F","COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO","F"},
                            {"COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO = ''","F","COR_TRN_CHALLAN.CHALLAN_NO","F"}
                        };
                    // This supplies the caption for the number column. Book-entry challans are
                    // captioned TRANSFER_VOUCHER_NO and all others CHALLAN_NO. It must agree with
                    // arrFormula3, which picks the number itself.
                    arrFormula4 = new string[,]
                        {
                            {"COR_TRN_CHALLAN.BOOK_ENTRY = 1 ","F","TRANSFER_VOUCHER_NO","T"},
                            {"COR_TRN_CHALLAN.BOOK_ENTRY = 0 ","F","CHALLAN_NO","T"}
                        };
                    // This is a separate local from the one in the challan block. It holds the
                    // captions for the deductee modes.
                    string[,] arrFormula5;
                    // MODE 'O' is shown as "Add", the same as 'A'. The query below keeps only MODE
                    // A, D and O. The rows are tested in order, so one of the first four always
                    // matches before the PAN row is reached, and only "Delete" or "Add" comes out
                    // here.
                    arrFormula5 = new string[,]
                        {
                            {"COR_TRN_DEDUCTEE_DETAILS.MODE ='U'","F","Update","T"},
                            {"COR_TRN_DEDUCTEE_DETAILS.MODE ='D'","F","Delete","T"},
                            {"COR_TRN_DEDUCTEE_DETAILS.MODE ='A'","F","Add","T"},
                            {"COR_TRN_DEDUCTEE_DETAILS.MODE ='O'","F","Add","T"},
                            {"COR_TRN_DEDUCTEE_DETAILS.PAN_UPDATION_INDICATOR = 1 ","F","Update","T"}
                        };

                    // MST_REASON is LEFT JOINed, so deductees without a reason id are still listed
                    // with a NULL flag. As in the challan list, COR_TRN_COMPANY is joined on batch
                    // id only and relies on one company row per batch. Rows print in
                    // TRN_DEDUCTEE_DETAIL_ID order.
                    string strDeducteeAdded = "SELECT COR_TRN_COMPANY.TRN_COMPANY_ID AS COMPANY_ID," +
                    "                    COR_TRN_COMPANY.COMPANY_NAME                    AS COMPANY_NAME," +
                    "                    COR_TRN_COMPANY.TAN_NO                          AS TAN_NO," +
                    "                    COR_TRN_CHALLAN.TRN_CHALLAN_ID                  AS CHALLAN_ID," +
                    "                   " + cmnService.J_SQLDBFormat(arrFormula3 , cls.J_SQLColFormat.Case_End) + "                   AS CHALLAN_NO," +
                    "                   " + cmnService.J_SQLDBFormat(arrFormula4 , cls.J_SQLColFormat.Case_End) + "                   AS CHALLAN_NO_TEXT," +
                    "                    COR_TRN_CHALLAN.BSR_CODE                        AS BSR_CODE," +
                    "                    COR_TRN_DEDUCTEE_DETAILS.SL_NO                  AS DEDUCTEE_SL_NO," +
                    "                  " + cmnService.J_SQLDBFormat(arrFormula5 , cls.J_SQLColFormat.Case_End) + "                  AS MODE," +
                    "                  " + cmnService.J_SQLDBFormat("COR_TRN_CHALLAN.DEPOSIT_DATE" , cls.J_ColumnType.Date , cls.J_SQLColFormat.DateFormatDDMMYYYY) + "  AS DEPOSIT_DATE," +
                    "                    COR_TRN_DEDUCTEE_DETAILS.TRN_DEDUCTEE_DETAIL_ID AS TRN_DEDUCTEE_DETAIL_ID," +
                    "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME          AS DEDUCTEE_NAME," +
                    "                    COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS DEDUCTEE_PAN," +
                    "                  " + cmnService.J_SQLDBFormat("COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE" , cls.J_ColumnType.Date , cls.J_SQLColFormat.DateFormatDDMMYYYY) + "  AS DEDUCTED_DATE," +
                    "                    MST_SECTION.SECTION_NO                          AS SECTION_NO," +
                    "                    COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT         AS PAYMENT_AMOUNT," +
                    "                    COR_TRN_DEDUCTEE_DETAILS.RATE                   AS RATE," +
                    "                    COR_TRN_DEDUCTEE_DETAILS.TAX_AMOUNT             AS TAX_AMOUNT," +
                    "                    COR_TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT       AS SURCHARGE_AMOUNT," +
                    "                    COR_TRN_DEDUCTEE_DETAILS.CESS_AMOUNT            AS CESS_AMOUNT," +
                    "                    COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT           AS TOTAL_AMOUNT," +
                    "                    COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT   AS TAX_DEPOSITED_AMOUNT," +
                    "                    MST_REASON.REASON                               AS NON_DEDUCTION_FLAG," +
                    "                    COR_TRN_DEDUCTEE_DETAILS.PAN_UPDATION_INDICATOR AS PAN_UPDATION_INDICATOR" +
                    "              FROM   ((((COR_TRN_CHALLAN INNER JOIN COR_TRN_DEDUCTEE_DETAILS" +
                    "                     ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID)" +
                    "                     INNER JOIN COR_TRN_COMPANY" +
                    "                     ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_TRN_CHALLAN.BATCH_HEADER_ID)" +
                    "                     LEFT JOIN MST_SECTION" +
                    "                     ON COR_TRN_CHALLAN.SECTION_ID      = MST_SECTION.SECTION_ID)" +
                    "                     LEFT JOIN MST_REASON" +
                    "                     ON COR_TRN_DEDUCTEE_DETAILS.REASON_ID      = MST_REASON.REASON_ID)" +
                    "              WHERE  COR_TRN_COMPANY.BATCH_HEADER_ID= " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                    "              AND    COR_TRN_DEDUCTEE_DETAILS.MODE IN ('A','D','O')" +
                    "             ORDER BY COR_TRN_DEDUCTEE_DETAILS.TRN_DEDUCTEE_DETAIL_ID";
                    // Binds the combined list of added, deleted and mode 'O' deductees. The number
                    // caption comes from arrFormula4 and the number itself from arrFormula3.
                    rptcls.OpenSubreport("crSubRptDeducteeDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strDeducteeAdded).Tables[0]);
                }

                /* Correctios for Salary details 
            U,D Mode
  */
                if (lngModePANUpdationInSD > 0 || lngModeUpdationInSD > 0)
                {

                    /*
  * Total tax is added in the column
                  TAX_PAYABLE_AGGREGATE
  */
                    strSQL = "UPDATE COR_TRN_SALARY_DETAILS " +
                             "     SET TAX_PAYABLE_AGGREGATE = TAX_TOTAL_INCOME + SCHG_TOTAL_INCOME + ECESS_TOTAL_INCOME" +
                             "   WHERE BATCH_HEADER_ID = @P0 AND TAX_TOTAL_INCOME IS NOT NULL AND SCHG_TOTAL_INCOME IS NOT NULL AND ECESS_TOTAL_INCOME IS NOT NULL";
                    // This writes TAX_PAYABLE_AGGREGATE back into the selected batch's rows of
                    // COR_TRN_SALARY_DETAILS as tax plus surcharge plus cess. For example,
                    // 50000 + 0 + 1500 stores 51500. It has to run before the salary query below,
                    // which reads that column. A row with any of the three terms NULL keeps its
                    // stored sum.
                    dmlService.J_ExecSql(dmlService.J_ParameterCommand(cmnService.J_ReturnInt64Value(cmnService.J_GenerateDataGridViewSelectedId(grdvDescription))), strSQL);

                    // The category letters G, W, S and O are expanded to their printed labels.
                    arrFormula1 = new string[,]
                        {
                            {"COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'G'","F","G - General","T"},
                            {"COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'W'","F","W - Female","T"},
                            {"COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'S'","F","S - Senior Citizen","T"},
                            {"COR_TRN_SALARY_DETAILS.EMPLOYEE_CATEGORY = 'O'","F","O - Very Senior Citizen","T"}
                        };
                    // MODE D shows "Delete" and A shows "Add". The PAN flag shows "PAN Update"
                    // only when MODE is neither D nor A, because the rows are tested in order.
                    arrFormula2 = new string[,]
                        {
                            {"COR_TRN_SALARY_DETAILS.MODE ='D'","F","Delete","T"},
                            {"COR_TRN_SALARY_DETAILS.MODE ='A'","F","Add","T"},
                            {"COR_TRN_SALARY_DETAILS.PAN_UPDATION_INDICATOR = 1 ","F","PAN Update","T"}
                        };
                    // ASST_ID decides which deduction column fills CVIA_SEC80CCF_DED_AMOUNT. A
                    // value of 8 or more takes the 80CCG column, and 6 or 7 takes the 80CCF
                    // column; for example, ASST_ID 7 gives CVIA_SEC80CCF_DED_AMOUNT and 9 gives
                    // CVIA_SEC80CCG_DED_AMOUNT. Below 6, neither row matches. The output alias
                    // stays the same in every case, so the subreport field name does not change.
                    arrFormula3 = new string[,]
                        {
                            {"COR_HDR_BATCH.ASST_ID >= " + cls.T_FinancialYearID.F2012_13ID ,"F","COR_TRN_SALARY_DETAILS.CVIA_SEC80CCG_DED_AMOUNT","F"},
                            {"COR_HDR_BATCH.ASST_ID >= " + cls.T_FinancialYearID.F2010_11ID + " AND COR_HDR_BATCH.ASST_ID <= " + cls.T_FinancialYearID.F2011_12ID,"F","COR_TRN_SALARY_DETAILS.CVIA_SEC80CCF_DED_AMOUNT","F"}
                        };

                    // This caption uses the same threshold of 8 as arrFormula3. ASST_ID 8 gives
                    // "Deductions U/s 80CCG :" and 7 gives "Deductions U/s 80CCF :". If the
                    // threshold changes in one array, it must change in the other.
                    arrFormula4 = new string[,]
                        {
                            {"COR_HDR_BATCH.ASST_ID >= " + cls.T_FinancialYearID.F2012_13ID,"F","Deductions U/s 80CCG :","T"},
                            {"COR_HDR_BATCH.ASST_ID < " + cls.T_FinancialYearID.F2012_13ID,"F","Deductions U/s 80CCF :","T"}
                        };


                    // Rows appear only for 24Q batches in quarter Q4 that have a non-empty MODE or
                    // the PAN flag set. The two counts that open this section do not check form or
                    // quarter. For any other batch the subreport therefore receives an empty
                    // table.
                    string  strSalaryDetailsAdded = "SELECT COR_TRN_SALARY_DETAILS.TRN_SALARY_DETAILS_ID          AS TRN_SALARY_DETAILS_ID," +
                                                             "                   " + cmnService.J_SQLDBFormat(arrFormula2 , cls.J_SQLColFormat.Case_End) + " AS MODE," +
                                                             "                   COR_TRN_SALARY_DETAILS.SL_NO                          AS SL_NO," +
                                                             "                   COR_TRN_SALARY_DETAILS.EMPLOYEE_NAME                  AS EMPLOYEE_NAME," +
                                                             "                   COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN                   AS EMPLOYEE_PAN," +
                                                             "                   " + cmnService.J_SQLDBFormat(arrFormula1 , cls.J_SQLColFormat.Case_End , cls.J_ElsePart.YES) + " AS CATEGORY," +
                                                             "                   " + cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.FROM_DATE" , cls.J_ColumnType.Date , cls.J_SQLColFormat.DateFormatDDMMYYYY) + "  AS FROM_DATE," +
                                                             "                   " + cmnService.J_SQLDBFormat("COR_TRN_SALARY_DETAILS.TO_DATE" , cls.J_ColumnType.Date , cls.J_SQLColFormat.DateFormatDDMMYYYY) + "  AS TO_DATE," +
                                                             "                   COR_TRN_SALARY_DETAILS.TS_BALANCE                     AS TS_BALANCE," +
                                                             "                   COR_TRN_SALARY_DETAILS.US_16_EA                       AS US_16_EA," +
                                                             "                   COR_TRN_SALARY_DETAILS.US_16_TE                       AS US_16_TE," +
                                                             "                   COR_TRN_SALARY_DETAILS.US_16_AGGREGATE                AS US_16_AGGREGATE," +
                                                             "                   COR_TRN_SALARY_DETAILS.INCOME_CHARGEABLE              AS INCOME_CHARGEABLE," +
                                     "                   COR_TRN_SALARY_DETAILS.AIS_Total                      AS AIS_Total," +
                                                             "                   COR_TRN_SALARY_DETAILS.GROSS_TOTAL_INCOME             AS GROSS_TOTAL_INCOME," +
                                                             "                   COR_TRN_SALARY_DETAILS.CVIA_SEC80CCE_TOTAL_DED_AMOUNT AS CVIA_SEC80CCE_TOTAL_DED_AMOUNT," +
                                                             "                   COR_TRN_SALARY_DETAILS.CVIA_OTH_DED_TOTAL             AS CVIA_OTH_DED_TOTAL," +
                                                             "                   COR_TRN_SALARY_DETAILS.CVIA_DED_TOTAL                 AS CVIA_DED_TOTAL," +
                                                             "                   COR_TRN_SALARY_DETAILS.TOTAL_INCOME                   AS TOTAL_INCOME," +
                                                             "                   COR_TRN_SALARY_DETAILS.TAX_TOTAL_INCOME               AS TAX_TOTAL_INCOME," +
                                                             "                   COR_TRN_SALARY_DETAILS.SCHG_TOTAL_INCOME              AS SCHG_TOTAL_INCOME," +
                                                             "                   COR_TRN_SALARY_DETAILS.ECESS_TOTAL_INCOME             AS ECESS_TOTAL_INCOME," +
                                                             "                   COR_TRN_SALARY_DETAILS.TAX_PAYABLE_AGGREGATE          AS TAX_PAYABLE_AGGREGATE," +
                                                             "                   COR_TRN_SALARY_DETAILS.US_89_LESS                     AS US_89_LESS," +
                                                             "                   COR_TRN_SALARY_DETAILS.TAX_PAYABLE                    AS TAX_PAYABLE," +
                                                             "                   COR_TRN_SALARY_DETAILS.TOTAL_TDS_DEDUCTED             AS TOTAL_TDS_DEDUCTED," +
                                                             "                   COR_TRN_SALARY_DETAILS.SHORTFALL_TAX                  AS SHORTFALL_TAX," +
                                                             "                   COR_TRN_SALARY_DETAILS.PAN_UPDATION_INDICATOR         AS PAN_UPDATION_INDICATOR," +
                                                             "                   " + cmnService.J_SQLDBFormat(arrFormula3 , cls.J_SQLColFormat.Case_End, cls.J_ElsePart.YES) + " AS CVIA_SEC80CCF_DED_AMOUNT," +
                                                             "                   COR_HDR_BATCH.ASST_ID," +
                                                             "                   " + cmnService.J_SQLDBFormat(arrFormula4 , cls.J_SQLColFormat.Case_End, cls.J_ElsePart.YES) + " AS CVIA_SEC80CCF_DED_TEXT" +
                                                             "             FROM   COR_HDR_BATCH," +
                                                             "                   COR_TRN_SALARY_DETAILS" +
                                                             "            WHERE  COR_HDR_BATCH.BATCH_HEADER_ID    = COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID" +
                                                             "            AND    COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID  = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) +
                                                             "            AND    COR_HDR_BATCH.FORM_NO    = '24Q'" +
                                                             "            AND    COR_HDR_BATCH.QTR        = 'Q4'" +
                                                             "            AND   (COR_TRN_SALARY_DETAILS.MODE    <> ''" +
                                                             "            OR     COR_TRN_SALARY_DETAILS.PAN_UPDATION_INDICATOR = 1)" +
                                                             "            ORDER BY COR_TRN_SALARY_DETAILS.TRN_SALARY_DETAILS_ID";
                    // Binds the salary rows. The UPDATE above has already run, so rows with all
                    // three tax terms present show the newly computed TAX_PAYABLE_AGGREGATE.
                    rptcls.OpenSubreport("crSubRptSalaryDetails").SetDataSource(dmlService.J_ExecSqlReturnDataSet(strSalaryDetailsAdded).Tables[0]);
                }

                // Sections[2] is picked by its position in the crCorrectionLog layout, and
                // txtDatePH must sit in that section. Reordering the report's sections or moving
                // the text object breaks this lookup, and the exception ends the whole log.
                objTxt = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDatePH"];
                // Grid columns 4 and 2 are passed in the same order to both the start-date and
                // end-date helpers.
                objTxt.Text = "From : " + PrinoNex.T_ReturnQuarterStartDate(PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription, 4), PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription, 2)) +
                              " To : " + PrinoNex.T_ReturnQuarterEndDate(PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription, 4), PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription, 2));

                // FA_YEAR is looked up in MST_ASSESSMENT through the batch's ASST_ID. If no row
                // matches, the scalar is null and the text is set to an empty string.
                strSQL = "SELECT FA_YEAR      FROM   COR_HDR_BATCH,            MST_ASSESSMENT      WHERE  COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID      AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription)
 ;

                // Reuses objTxt for the financial-year text object, found by name in the same
                // report section as the date text.
                objTxt = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFAYear"];
                // Writes the FA_YEAR result into the text object on rptcls. The value is set
                // before rptcls is passed by reference to the preview.
                objTxt.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                // The counts are inserted as literal numeric columns and strMode as a quoted
                // literal. Some column names differ from the variables behind them:
                // TOTAL_C3_CHANGES takes the U/D/A count, DEDUCTEE_ADD_DELETE the D/A count, and
                // DEDUCTEES_ADDED_NEW_CHALLAN the 'O' count. For example, a changed header with
                // two flagged challans prints BATCH_UPDATE 1, BATCH_UPDATE_VALUE Yes,
                // CHALLAN_UPDATES 2. The query returns one row per company row of the batch.
                strQueryString ="SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID               AS COMPANY_ID," +
                              "                     COR_TRN_COMPANY.BATCH_HEADER_ID              AS BATCH," +
                              "                     COR_TRN_COMPANY.COMPANY_NAME                 AS COMPANY," +
                              "                     COR_TRN_COMPANY.TAN_NO                       AS TAN," +
                              "                     COR_HDR_BATCH.FORM_NO                        AS FORM," +
                              "                     COR_HDR_BATCH.QTR                            AS QTR," +
                              "                     " + lngModeBatchUpdation + "          AS BATCH_UPDATE," + 
                              "                    '" + strMode + "'         AS BATCH_UPDATE_VALUE," +
                              "                     " + lngModeChallanUpdation + "        AS CHALLAN_UPDATES," +
                              "                     " + lngModeDeducteesUpdated + "                   AS DEDUCTEE_UPDATES," +
                              "                     " + lngModeDeducteesConsidered + "                   AS TOTAL_C3_CHANGES," +
                              "                     " + lngDeducteesAddedDeleted + "                 AS DEDUCTEE_ADD_DELETE," +
                              "                     " + lngModePANUpdation + "                 AS PAN_UPDATES," +
                              "                     " + lngNewChallanAdded + "            AS NEW_CHALLAN_ADDED," +
                              "                     " + lngNewChallanDeductees + "           AS DEDUCTEES_ADDED_NEW_CHALLAN," +
                              "                     " + lngModePANUpdationInSD + "               AS SD_PAN_UPDATES," +
                              "                     " + lngModeUpdationInSD + "                  AS SD_UPDATES" +
                                     "             FROM    COR_TRN_COMPANY," +
                                     "                     COR_HDR_BATCH" +
                                     "             WHERE   COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID" +
                                     "             AND     COR_HDR_BATCH.BATCH_HEADER_ID = " + cmnService.J_GenerateDataGridViewSelectedId(grdvDescription) + " ";


                // Each row pairs a report formula name with its text; for example, form 26Q gives
                // "Form No. 26Q - Correction Log".
                strFormula = new string[,]
                {
                    {"txtReportTitle" , "Form No. " + PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription, 3) + " - Correction Log"}
                };

                // strQueryString now holds the main report's query, replacing the temporary-table
                // queries it held earlier. The subreport data set on rptcls above stays in place
                // for the preview.
                rptService.J_PreviewReport(ref rptcls , this , strQueryString , strFormula);

            }
            catch (System.Exception e)
            {
                // Any exception from a query, a missing subreport name or a missing report object
                // ends the log here. The user sees only the exception message, and no preview
                // opens.
                cmnService.J_UserMessage(e.Message);
            }

        }
    }
}

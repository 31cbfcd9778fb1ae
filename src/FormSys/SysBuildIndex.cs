/*
 * Runs a one-pass repair job on the database from a BackgroundWorker. For each assessment year
 * found in TRN_BASIC_INFO, it rewrites challan control totals from summed deductee amounts and
 * renumbers SL_NO in the challan, deductee and salary rows. After the loop it collapses duplicate
 * rows in three master tables and rewrites the non-salary and income tax slab tables. The
 * Activated handler starts the worker, and DoWork reports once per year so the bar and check boxes
 * update on the UI thread. RunWorkerCompleted reports the outcome, while the cancel button only
 * raises a flag that DoWork reads before each year.
 */
using System;
using System.Data;
using System.Windows.Forms;

using PRINONEX.Classes;
using PRINONEX.PRINONEX_WEB;

namespace PRINONEX.FormSys
{
    public partial class SysBuildIndex : Form
    {
        //----------------------------------
        // Enumration
        //----------------------------------
        public enum T_GET_CHALLAN : int
        {
            /// <summary>
            /// Each ordinal is a column position in both challan-total queries in DoWork: the
            /// challan key sits at 0, followed by the five sums in the order they are selected.
            /// CTRL_TOT_TAX comes before CTRL_TOT in those SELECT lists, so reordering a SELECT
            /// without renumbering these members would write sums into the wrong TRN_CHALLAN or
            /// COR_TRN_CHALLAN columns.
            /// </summary>
            CHALLAN_ID         = 0,
            CTRL_TDS           = 1,
            CTRL_SURCHARGE     = 2,
            CTRL_EDU_CESS      = 3,
            /// <summary>
            /// Ordinal 4 reads the SUM of TOTAL_AMOUNT, while ordinal 5 below reads the SUM of
            /// TAX_DEPOSITED_AMOUNT, matching the aliases in both queries.
            /// </summary>
            CTRL_TOT_TAX       = 4,
            CTRL_TOT           = 5
        }

        //----------------------------------
        // Classes
        //----------------------------------
        DMLService dmlService           = new DMLService();
        /// <summary>
        /// Used only to turn the day-first date literals of the non-salary slab rows into the text
        /// J_ConvertMMddyyyy returns for each insert.
        /// </summary>
        DateService dtService           = new DateService();
        /// <summary>
        /// Supplies the text-to-number conversions applied to scalar results, the delimiter text
        /// wrapped around every slab date, and the message boxes shown when the job ends.
        /// </summary>
        CommonService cmnService        = new CommonService();
        PRINONEX.Classes.PRINONEX PrinoNex    = new PRINONEX.Classes.PRINONEX();
        PRINONEX_WEB.Registration Registration = new PRINONEX.PRINONEX_WEB.Registration();

        //----------------------------------
        // Variable Declaration
        //----------------------------------
        int intUpdated = 0;
        int intUpdateProcessFlag = 0;
        int intInactiveFlag = 0;

        string strFVUVersion = "";
        string DownloadPath = "";

        /// <summary>
        /// Holds the statement currently being built. Each step overwrites it just before its call,
        /// and while the worker runs only DoWork assigns it, so nothing else sees a half-built
        /// statement.
        /// </summary>
        string strSQL = "";
        /// <summary>
        /// Stays 0 until the per-year loop has finished at least one year, then becomes 1 and
        /// remains so for the life of the form. The Activated handler reads it together with
        /// IsBusy.
        /// </summary>
        int intExit = 0;

        //----------------------------------
        // Form Constructor 
        //----------------------------------
        public SysBuildIndex()
        {
            // Creates the form's controls and the worker component that the handlers below refer
            // to. Nothing starts here; the job only begins when the form is first activated.
            InitializeComponent();
        }

        /// <summary>
        /// Starts the whole job on the first activation: wait cursor, worker launch, wait label. If
        /// a cancel arrives before the first year completes, intExit is still 0 and the worker is
        /// no longer busy once it stops, so a later activation passes both tests and calls
        /// RunWorkerAsync again.
        /// </summary>
        private void SysBuildIndex_Activated(object sender, EventArgs e)
        {
            // Activated fires every time the dialog regains focus, not only on first display.
            // While the worker runs, or after it has finished at least one assessment year
            // (intExit is 1), later activations return here. Without this guard a second
            // RunWorkerAsync could be called on a worker that is still busy, and
            // BackgroundWorker throws InvalidOperationException in that case.
            if (intExit > 0 || bgwWorkerBuildIndex.IsBusy) return;

            // Set before the worker starts so the wait cursor is already in place before any
            // progress callback can arrive. RunWorkerCompleted restores the default cursor on each
            // of its three branches.
            this.Cursor = Cursors.WaitCursor;
            // Returns at once. DoWork then runs on a thread-pool thread while this UI thread keeps
            // pumping messages, which is what lets ProgressChanged and the cancel button respond
            // during the job.
            bgwWorkerBuildIndex.RunWorkerAsync();
            lblPleaseWaitMessage1.Visible = true;
        }

        /// <summary>
        /// The button has two roles, told apart by its caption. While the job runs, it requests
        /// cancellation. Once RunWorkerCompleted has renamed it E&amp;xit after a cancel or an
        /// error, it closes the form. The caption is upper-cased before the comparison, and
        /// E&amp;xit becomes E&amp;XIT, which never equals &amp;CANCEL.
        /// </summary>
        private void BtnCancel_Click(object sender, EventArgs e)
        {
            if (BtnCancel.Text.ToUpper() == "&CANCEL")
            {
                // CancelAsync only sets CancellationPending, and it needs
                // WorkerSupportsCancellation, which the designer turns on. DoWork reads it before
                // each assessment year.
                this.bgwWorkerBuildIndex.CancelAsync();
                // The cursor returns at once, but DoWork keeps running the current year's
                // statements until it next reaches its check. A cancel pressed during the last
                // year is never seen, because the post-loop steps do not check the flag, so the
                // job finishes normally and e.Cancelled stays false.
                this.Cursor = Cursors.Default;
            }
            else
            {
                // Reached only after the caption has changed to E&xit, which happens in
                // RunWorkerCompleted, so the worker has already stopped when the form closes.
                Close();
                Dispose();
            }
        }

        /// <summary>
        /// Runs on the worker thread and never touches controls; it talks to the UI only through
        /// ReportProgress and e.Cancel. The steps run strictly in sequence: a global reset of
        /// control totals, then the per-year loop, then the master-table clean-ups and slab
        /// rewrites, which run once after the loop. An exception thrown anywhere ends DoWork early
        /// and reaches RunWorkerCompleted as e.Error, and the statements already executed stay
        /// applied.
        /// </summary>
        private void bgwWorkerBuildIndex_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Every TRN_CHALLAN row starts from zero in its five control columns. A challan with
            // no deductee rows in any processed year therefore keeps zero instead of an old total,
            // because the per-year updates only overwrite challans that have deductee rows.
            // COR_TRN_CHALLAN is not reset, so its totals change only where the correction query
            // finds rows.
            strSQL = @"UPDATE TRN_CHALLAN 
                       SET    CTRL_TDS       = 0,
                            CTRL_SURCHARGE = 0,
                            CTRL_EDU_CESS  = 0,
                            CTRL_TOT       = 0,
                            CTRL_TOT_TAX   = 0";
            // The boolean result is ignored here and at each empty if block below. A failed
            // statement does not stop the job, and the next step runs on whatever state the table
            // is left in.
            if (!dmlService.J_ExecSql(strSQL)) { }

            // This count of MST_ASSESSMENT rows feeds only the progress arithmetic. The loop
            // itself runs once per distinct ASST_ID in TRN_BASIC_INFO, which can be a different
            // number.
            strSQL = @"SELECT COUNT(ASST_ID) FROM MST_ASSESSMENT";

            // The scalar is converted through its text. COUNT always returns one row holding a
            // whole number, so this yields the plain count.
            Int32 int32AssessmentCount = Convert.ToInt32(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
            // Integer division: 4 assessments give 25, 3 give 33, and more than 100 give 0. An
            // empty MST_ASSESSMENT makes this throw DivideByZeroException after the reset above
            // has already run, and RunWorkerCompleted shows the message. With 4 assessments but
            // only 2 of them used in TRN_BASIC_INFO, the bar reports 29 and 33, then jumps to 100
            // at completion.
            Int32 int32Progress = 100 / int32AssessmentCount;

            // DESC puts the highest ASST_ID first. Only years that have basic info rows are
            // visited, so a year present only in COR_HDR_BATCH never gets its correction totals or
            // COR salary serials repaired.
            strSQL = @"SELECT DISTINCT ASST_ID FROM TRN_BASIC_INFO ORDER BY ASST_ID DESC";
            System.Data.DataSet dataSetAssessment = new System.Data.DataSet();
            // Tables[0] of the returned set holds one row per year. Column 0 is converted to Int32
            // each time it is concatenated into a statement below.
            dataSetAssessment = dmlService.J_ExecSqlReturnDataSet(strSQL);

            // Each pass handles one ASST_ID in a fixed order. First come control totals for TRN
            // and COR challans, then duplicate SL_NO repair for challans and deductees, a gap
            // check on deductee serials, and duplicate repair for salary rows. Next, SL_NO 0 is
            // filled for challans, deductees and salaries, and last comes duplicate repair for COR
            // salary rows. Because duplicates are renumbered before zero rows are filled, the
            // MAX(SL_NO) read for a zero row comes from an already renumbered sequence.
            foreach (DataRow drwAssessment in dataSetAssessment.Tables[0].Rows)
            {
                // Returning here also skips everything after the loop, so a cancel leaves the
                // master and slab tables untouched, while years already processed stay changed.
                // Setting e.Cancel is what sends RunWorkerCompleted into its Cancelled branch;
                // returning without it would look like success.
                if (bgwWorkerBuildIndex.CancellationPending) { e.Cancel = true; return; }
                System.Data.DataSet dataSetChallan = new System.Data.DataSet();
                // Sums each deductee amount per challan for the current year only. The
                // MST_ASSESSMENT join requires the year to exist there: if the ASST_ID is missing
                // from MST_ASSESSMENT, this returns no rows and the year's challans keep the zero
                // from the reset.
                strSQL = @"SELECT TRN_DEDUCTEE_DETAILS.CHALLAN_ID,
                                  SUM(TRN_DEDUCTEE_DETAILS.TAX_AMOUNT)           AS CTRL_TDS, 
                                  SUM(TRN_DEDUCTEE_DETAILS.SURCHARGE_AMOUNT)     AS CTRL_SURCHARGE, 
                                  SUM(TRN_DEDUCTEE_DETAILS.CESS_AMOUNT)          AS CTRL_EDU_CESS, 
                                  SUM(TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS CTRL_TOT_TAX, 
                                  SUM(TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS CTRL_TOT
                           FROM   TRN_DEDUCTEE_DETAILS, 
                                  TRN_BASIC_INFO, 
                                  MST_ASSESSMENT 
                           WHERE  MST_ASSESSMENT.ASST_ID             = TRN_BASIC_INFO.ASST_ID
                           AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                           AND    TRN_BASIC_INFO.ASST_ID             = " + Convert.ToInt32(drwAssessment[0]) + @"
                           GROUP BY TRN_DEDUCTEE_DETAILS.CHALLAN_ID";

                // One row per challan with deductee rows in this year; an empty result simply
                // skips the update loop.
                dataSetChallan = dmlService.J_ExecSqlReturnDataSet(strSQL);

                // One UPDATE per summed challan, with each sum written into the statement as the
                // text of its DataRow value. Example: two deductee rows of challan 7 with
                // TAX_AMOUNT 100 and 50 set CTRL_TDS of challan 7 to 150 and leave the other four
                // columns to their own sums.
                foreach (DataRow drwChallan in dataSetChallan.Tables[0].Rows)
                {
                    strSQL = @"UPDATE TRN_CHALLAN 
                               SET    CTRL_TDS       = " + drwChallan[(int)T_GET_CHALLAN.CTRL_TDS] + @",
                                      CTRL_SURCHARGE = " + drwChallan[(int)T_GET_CHALLAN.CTRL_SURCHARGE] + @",
                                      CTRL_EDU_CESS  = " + drwChallan[(int)T_GET_CHALLAN.CTRL_EDU_CESS] + @",
                                      CTRL_TOT       = " + drwChallan[(int)T_GET_CHALLAN.CTRL_TOT] + @",
                                      CTRL_TOT_TAX   = " + drwChallan[(int)T_GET_CHALLAN.CTRL_TOT_TAX] + @"
                               WHERE  CHALLAN_ID     = " + drwChallan[(int)T_GET_CHALLAN.CHALLAN_ID] + @" ";
                    if (!dmlService.J_ExecSql(strSQL)) { }

                }

                // Disposed before the same variable is reused for the correction query. The
                // variable is reassigned several more times below.
                dataSetChallan.Dispose();

                // The correction-side version of the same totals. Rows of COR_TRN_DEDUCTEE_DETAILS
                // are tied to the year through COR_HDR_BATCH.ASST_ID and grouped by
                // TRN_CHALLAN_ID, whose value sits at ordinal 0 where CHALLAN_ID sits in the query
                // above.
                strSQL = @"SELECT TRN_CHALLAN_ID,
                              SUM(TAX_AMOUNT)           AS CTRL_TDS, 
                              SUM(SURCHARGE_AMOUNT)     AS CTRL_SURCHARGE, 
                              SUM(CESS_AMOUNT)          AS CTRL_EDU_CESS, 
                              SUM(TOTAL_AMOUNT)         AS CTRL_TOT_TAX, 
                              SUM(TAX_DEPOSITED_AMOUNT) AS CTRL_TOT
                       FROM   COR_TRN_DEDUCTEE_DETAILS, 
                              COR_HDR_BATCH, 
                              MST_ASSESSMENT 
                       WHERE  MST_ASSESSMENT.ASST_ID             = COR_HDR_BATCH.ASST_ID
                       AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID
                       AND    COR_HDR_BATCH.ASST_ID             = " + Convert.ToInt32(drwAssessment[0]) + @"
                       GROUP BY COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID";
                // Same column layout as the first totals query, so the T_GET_CHALLAN ordinals
                // apply unchanged.
                dataSetChallan = dmlService.J_ExecSqlReturnDataSet(strSQL);

                foreach (DataRow drwChallan in dataSetChallan.Tables[0].Rows)
                {
                    // Matched on TRN_CHALLAN_ID alone, so every COR_TRN_CHALLAN row carrying that
                    // id, in any batch, receives the same five totals.
                    strSQL = @"UPDATE COR_TRN_CHALLAN 
                               SET    CTRL_TDS       = " + drwChallan[(int)T_GET_CHALLAN.CTRL_TDS] + @",
                                      CTRL_SURCHARGE = " + drwChallan[(int)T_GET_CHALLAN.CTRL_SURCHARGE] + @",
                                      CTRL_EDU_CESS  = " + drwChallan[(int)T_GET_CHALLAN.CTRL_EDU_CESS] + @",
                                      CTRL_TOT       = " + drwChallan[(int)T_GET_CHALLAN.CTRL_TOT] + @",
                                      CTRL_TOT_TAX   = " + drwChallan[(int)T_GET_CHALLAN.CTRL_TOT_TAX] + @"
                               WHERE  TRN_CHALLAN_ID = " + drwChallan[(int)T_GET_CHALLAN.CHALLAN_ID] + @" ";
                    if (!dmlService.J_ExecSql(strSQL)) { }
                }

                dataSetChallan.Dispose();

                // This only decides whether the repair below is needed. With GROUP BY and TOP 1,
                // it returns the row count of one duplicated BASIC_INFO_ID and SL_NO pair, such as
                // 2, or no row at all when every serial under each basic info row is unique.
                strSQL = @"SELECT TOP 1 COUNT(*) 
                           FROM   TRN_CHALLAN,
                                  TRN_BASIC_INFO
                           WHERE  TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                           AND    TRN_BASIC_INFO.ASST_ID    = " + Convert.ToInt32(drwAssessment[0]) + @"                               
                           GROUP BY TRN_CHALLAN.BASIC_INFO_ID, 
                                  TRN_CHALLAN.SL_NO
                           HAVING COUNT(TRN_CHALLAN.SL_NO) > 1";

                // A missing row reaches J_ReturnInt32Value as empty text, because Convert.ToString
                // turns a null scalar into an empty string. The repair runs only when the returned
                // value is above 0.
                if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                {
                    System.Data.DataSet dataSetChallan1 = new System.Data.DataSet();

                    // Lists one BASIC_INFO_ID per duplicated serial, so a basic info row with two
                    // different repeated serials appears twice. Renumbering it a second time gives
                    // the same result, because the order by CHALLAN_ID does not change.
                    strSQL = @"SELECT TRN_CHALLAN.BASIC_INFO_ID 
                               FROM   TRN_CHALLAN,
                                      TRN_BASIC_INFO
                               WHERE  TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                               AND    TRN_BASIC_INFO.ASST_ID    = " + Convert.ToInt32(drwAssessment[0]) + @"                               
                               GROUP BY TRN_CHALLAN.BASIC_INFO_ID, 
                                      TRN_CHALLAN.SL_NO
                               HAVING COUNT(TRN_CHALLAN.SL_NO) > 1";
                    // Each listed basic info row is handled on its own in the loop below.
                    dataSetChallan1 = dmlService.J_ExecSqlReturnDataSet(strSQL);

                    foreach (DataRow drwBasicInfo in dataSetChallan1.Tables[0].Rows)
                    {
                        // All challans of the basic info row are renumbered, not only the
                        // duplicated ones. Example: challans 40, 41 and 43 with SL_NO 1, 1 and 2
                        // become 1, 2 and 3, following CHALLAN_ID order.
                        strSQL = @"SELECT CHALLAN_ID FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + drwBasicInfo[0] + @" ORDER BY CHALLAN_ID";
                        dataSetChallan = dmlService.J_ExecSqlReturnDataSet(strSQL);

                        // Numbering restarts at 1 for every basic info row.
                        long lngSRNo = 1;

                        foreach (DataRow drwChallan in dataSetChallan.Tables[0].Rows)
                        {
                            strSQL = @"UPDATE TRN_CHALLAN SET SL_NO = " + lngSRNo + @" WHERE CHALLAN_ID = " + drwChallan[0] + @"";
                            if (!dmlService.J_ExecSql(strSQL)) { }
                            lngSRNo = lngSRNo + 1;
                        }

                        // Disposed on each pass because the next pass assigns a fresh result to
                        // the same variable.
                        dataSetChallan.Dispose();
                    }

                    dataSetChallan1.Dispose();
                }


                // Same duplicate test for deductee rows, keyed by challan. Two deductees of one
                // challan sharing an SL_NO count as a duplicate, while the same SL_NO under
                // different challans does not.
                strSQL = @"SELECT TOP 1 COUNT(*)
                           FROM   TRN_DEDUCTEE_DETAILS,
                                  TRN_BASIC_INFO
                           WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                           AND    TRN_BASIC_INFO.ASST_ID = " + Convert.ToInt32(drwAssessment[0]) + @"
                           GROUP BY CHALLAN_ID, SL_NO
                           HAVING COUNT(SL_NO) > 1 ";

                if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                {
                    System.Data.DataSet dataSetDeductee = new System.Data.DataSet();

                    // Returns one CHALLAN_ID per duplicated serial; each listed challan is
                    // renumbered in full below.
                    strSQL = @"SELECT CHALLAN_ID
                               FROM   TRN_DEDUCTEE_DETAILS,
                                      TRN_BASIC_INFO
                               WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                               AND    TRN_BASIC_INFO.ASST_ID = " + Convert.ToInt32(drwAssessment[0]) + @"
                               GROUP BY CHALLAN_ID, SL_NO
                               HAVING COUNT(SL_NO) > 1";
                    // The challan list is held in dataSetChallan, and dataSetDeductee is refilled
                    // for each challan inside the loop.
                    dataSetChallan = dmlService.J_ExecSqlReturnDataSet(strSQL);

                    foreach (DataRow drwChallan in dataSetChallan.Tables[0].Rows)
                    {
                        // Filtered by challan only, so every deductee row of that challan is
                        // included whatever its basic info row. Serials run 1, 2, 3 in ascending
                        // DEDUCTEE_DETAIL_ID order.
                        strSQL = "SELECT DEDUCTEE_DETAIL_ID FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID = " + drwChallan[0] + @" ORDER BY DEDUCTEE_DETAIL_ID";
                        dataSetDeductee = dmlService.J_ExecSqlReturnDataSet(strSQL);

                        long lngSNo = 1;

                        foreach (DataRow drwDeductee in dataSetDeductee.Tables[0].Rows)
                        {
                            strSQL = @"UPDATE TRN_DEDUCTEE_DETAILS SET SL_NO = " + lngSNo + @" WHERE DEDUCTEE_DETAIL_ID = " + drwDeductee[0] + @"";
                            if (!dmlService.J_ExecSql(strSQL)) { }
                            lngSNo = lngSNo + 1;
                        }

                        dataSetDeductee.Dispose();
                    }
                }

                dataSetChallan.Dispose();

                // Unlike the steps above, this list has no year filter. Every challan that has
                // deductee rows is checked on each pass of the year loop, so with N years the
                // whole table is checked N times.
                strSQL = @"SELECT   CHALLAN_ID
                           FROM     TRN_DEDUCTEE_DETAILS
                           GROUP BY CHALLAN_ID";
                // One row per challan, with the challan id in column 0.
                dataSetChallan = dmlService.J_ExecSqlReturnDataSet(strSQL);

                foreach (DataRow drwChallan in dataSetChallan.Tables[0].Rows)
                {
                    strSQL = @"SELECT MAX(SL_NO) FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID = " + drwChallan[0];
                    // Each challan costs two scalar round trips: this one for MAX(SL_NO) and the
                    // next for COUNT(*).
                    Int64 int64MaxSlno = cmnService.J_ReturnInt64Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    strSQL = @"SELECT COUNT(*) FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID = " + drwChallan[0];
                    Int64 int64SlCnt = cmnService.J_ReturnInt64Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                    // MAX and COUNT agree only when serials run densely from 1. Example: SL_NO 1,
                    // 2 and 4 give MAX 4 and COUNT 3, so the challan is renumbered 1, 2, 3. SL_NO
                    // 0, 1, 2 give MAX 2 and COUNT 3 and are renumbered too. SL_NO 1, 1, 3 give 3
                    // and 3 and pass, which is why the duplicate step runs before this one.
                    if (int64MaxSlno != int64SlCnt)
                    {
                        System.Data.DataSet dataSetDeductee = new System.Data.DataSet();
                        strSQL = @"SELECT DEDUCTEE_DETAIL_ID FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID = " + drwChallan[0] + @" ORDER BY DEDUCTEE_DETAIL_ID";
                        // Same full renumbering by DEDUCTEE_DETAIL_ID as in the duplicate step,
                        // starting again at 1.
                        dataSetDeductee = dmlService.J_ExecSqlReturnDataSet(strSQL);

                        long lngSlNo = 1;

                        foreach (DataRow drwDeductee in dataSetDeductee.Tables[0].Rows)
                        {
                            strSQL = @"UPDATE TRN_DEDUCTEE_DETAILS SET SL_NO = " + lngSlNo + @" WHERE DEDUCTEE_DETAIL_ID = " + drwDeductee[0] + @"";
                            if (!dmlService.J_ExecSql(strSQL)) { }
                            lngSlNo = lngSlNo + 1;
                        }

                        dataSetDeductee.Dispose();
                    }
                }

                dataSetChallan.Dispose();

                // Salary rows are tested for duplicate serials within each basic info row of the
                // current year.
                strSQL = @"SELECT TOP 1 COUNT(*)
                           FROM   TRN_SALARY_DETAILS,
                                  TRN_BASIC_INFO
                           WHERE  TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                           AND    TRN_BASIC_INFO.ASST_ID = " + Convert.ToInt32(drwAssessment[0]) + @"
                           GROUP BY TRN_SALARY_DETAILS.BASIC_INFO_ID, SL_NO
                           HAVING COUNT(SL_NO) > 1";
                if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                {
                    System.Data.DataSet dataSetSalary = new System.Data.DataSet();

                    strSQL = @"SELECT TRN_SALARY_DETAILS.BASIC_INFO_ID
                               FROM   TRN_SALARY_DETAILS,
                                      TRN_BASIC_INFO
                               WHERE  TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                               AND    TRN_BASIC_INFO.ASST_ID = " + Convert.ToInt32(drwAssessment[0]) + @"
                               GROUP BY TRN_SALARY_DETAILS.BASIC_INFO_ID, SL_NO
                               HAVING COUNT(SL_NO) > 1";
                    // The group list is held in dataSetChallan, while dataSetSalary is refilled
                    // per basic info row inside the loop.
                    dataSetChallan = dmlService.J_ExecSqlReturnDataSet(strSQL);

                    foreach (DataRow drwBasicInfo in dataSetChallan.Tables[0].Rows)
                    {
                        // There is no ORDER BY here, unlike the challan and deductee steps, so
                        // which salary row gets which new serial follows the order in which the
                        // database returns them.
                        strSQL = "SELECT SALARY_DETAILS_ID FROM TRN_SALARY_DETAILS WHERE BASIC_INFO_ID = " + drwBasicInfo[0];
                        dataSetSalary = dmlService.J_ExecSqlReturnDataSet(strSQL);

                        // Numbering restarts at 1 for each basic info row, and every salary row of
                        // it is renumbered, not only the duplicated ones.
                        long lngSNo = 1;

                        foreach (DataRow drwSalary in dataSetSalary.Tables[0].Rows)
                        {
                            strSQL = @"UPDATE TRN_SALARY_DETAILS SET SL_NO = " + lngSNo + @" WHERE SALARY_DETAILS_ID = " + drwSalary[0] + @"";
                            if (!dmlService.J_ExecSql(strSQL)) { }
                            lngSNo = lngSNo + 1;
                        }

                        dataSetSalary.Dispose();
                    }
                }

                dataSetChallan.Dispose();



                // Without GROUP BY, TOP 1 COUNT(*) always returns one row: the number of this
                // year's challans whose SL_NO is 0.
                strSQL = @"SELECT TOP 1 COUNT(*) 
                           FROM   TRN_CHALLAN,
                                  TRN_BASIC_INFO
                           WHERE  TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                           AND    TRN_BASIC_INFO.ASST_ID    = " + Convert.ToInt32(drwAssessment[0]) + @"                               
                           AND    TRN_CHALLAN.SL_NO         = 0 ";
                if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                {
                    System.Data.DataSet dataSetChallan1 = new System.Data.DataSet();

                    strSQL = @"SELECT TRN_CHALLAN.CHALLAN_ID,
                                      TRN_CHALLAN.BASIC_INFO_ID
                               FROM   TRN_CHALLAN,
                                      TRN_BASIC_INFO
                               WHERE  TRN_CHALLAN.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                               AND    TRN_BASIC_INFO.ASST_ID    = " + Convert.ToInt32(drwAssessment[0]) + @"                               
                               AND    TRN_CHALLAN.SL_NO         = 0 ";
                    // Column 0 is the challan to fix and column 1 is its basic info row, which
                    // bounds the MAX lookup.
                    dataSetChallan1 = dmlService.J_ExecSqlReturnDataSet(strSQL);

                    // Each zero row gets one more than the current highest serial of its basic
                    // info row. MAX is read again on every pass, so several zero rows under one
                    // basic info row get consecutive values. Example: serials 0, 0 and 1 become 2,
                    // 3 and 1. If every row is 0, the first becomes 1 and the next 2.
                    foreach (DataRow drwChallan in dataSetChallan1.Tables[0].Rows)
                    {
                        strSQL = @"SELECT MAX(SL_NO) FROM TRN_CHALLAN WHERE BASIC_INFO_ID = " + drwChallan[1];

                        long lngSRNo = 0;

                        // The zero row itself belongs to the measured group, so MAX is at least 0
                        // and the new serial is at least 1.
                        lngSRNo = cmnService.J_ReturnInt64Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                        strSQL = @"UPDATE TRN_CHALLAN SET SL_NO = " + (lngSRNo + 1) + @" WHERE CHALLAN_ID = " + drwChallan[0] + @"";
                        dmlService.J_ExecSql(strSQL);
                    }

                    dataSetChallan1.Dispose();
                }


                // Same zero fill for deductee rows, measured per challan rather than per basic
                // info row.
                strSQL = @"SELECT TOP 1 COUNT(*) 
                           FROM   TRN_DEDUCTEE_DETAILS,
                                  TRN_BASIC_INFO
                           WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                           AND    TRN_BASIC_INFO.ASST_ID             = " + Convert.ToInt32(drwAssessment[0]) + @"                               
                           AND    TRN_DEDUCTEE_DETAILS.SL_NO         = 0 ";

                if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                {
                    System.Data.DataSet dataSetDeductee1 = new System.Data.DataSet();

                    strSQL = @"SELECT TRN_DEDUCTEE_DETAILS.DEDUCTEE_DETAIL_ID,
                                      TRN_DEDUCTEE_DETAILS.CHALLAN_ID
                               FROM   TRN_DEDUCTEE_DETAILS,
                                      TRN_BASIC_INFO
                               WHERE  TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                               AND    TRN_BASIC_INFO.ASST_ID             = " + Convert.ToInt32(drwAssessment[0]) + @"                               
                               AND    TRN_DEDUCTEE_DETAILS.SL_NO         = 0 ";
                    // Column 0 is the deductee to fix and column 1 its challan.
                    dataSetDeductee1 = dmlService.J_ExecSqlReturnDataSet(strSQL);

                    foreach (DataRow drwDeductee in dataSetDeductee1.Tables[0].Rows)
                    {
                        // MAX is taken over every deductee row of the challan, not only this
                        // year's, because the filter is by CHALLAN_ID alone.
                        strSQL = @"SELECT MAX(SL_NO) FROM TRN_DEDUCTEE_DETAILS WHERE CHALLAN_ID = " + drwDeductee[1];

                        long lngSNo = 0;

                        lngSNo = cmnService.J_ReturnInt64Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                        // Example: a challan whose deductees hold 1, 2 and 0 gets 3 for the zero
                        // row.
                        strSQL = @"UPDATE TRN_DEDUCTEE_DETAILS SET SL_NO = " + (lngSNo + 1) + @" WHERE DEDUCTEE_DETAIL_ID = " + drwDeductee[0] + @"";
                        dmlService.J_ExecSql(strSQL);
                    }

                    dataSetDeductee1.Dispose();
                }


                // Same zero fill for salary rows, measured per basic info row.
                strSQL = @"SELECT TOP 1 COUNT(*) 
                           FROM   TRN_SALARY_DETAILS,
                                  TRN_BASIC_INFO
                           WHERE  TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                           AND    TRN_BASIC_INFO.ASST_ID           = " + Convert.ToInt32(drwAssessment[0]) + @"                               
                           AND    TRN_SALARY_DETAILS.SL_NO         = 0 ";

                if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                {
                    System.Data.DataSet dataSetSalary1 = new System.Data.DataSet();

                    strSQL = @"SELECT TRN_SALARY_DETAILS.SALARY_DETAILS_ID,
                                      TRN_SALARY_DETAILS.BASIC_INFO_ID
                               FROM   TRN_SALARY_DETAILS,
                                      TRN_BASIC_INFO
                               WHERE  TRN_SALARY_DETAILS.BASIC_INFO_ID = TRN_BASIC_INFO.BASIC_INFO_ID
                               AND    TRN_BASIC_INFO.ASST_ID           = " + Convert.ToInt32(drwAssessment[0]) + @"                               
                               AND    TRN_SALARY_DETAILS.SL_NO         = 0 ";
                    // Column 0 is the salary row to fix and column 1 its basic info row.
                    dataSetSalary1 = dmlService.J_ExecSqlReturnDataSet(strSQL);

                    foreach (DataRow drwSalary in dataSetSalary1.Tables[0].Rows)
                    {
                        strSQL = @"SELECT MAX(SL_NO) FROM TRN_SALARY_DETAILS WHERE BASIC_INFO_ID = " + drwSalary[1];

                        long lngSNo = 0;

                        lngSNo = cmnService.J_ReturnInt64Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));

                        // Each salary row with SL_NO 0 receives MAX+1, so two zero rows beside
                        // serial 1 become 2 and 3.
                        strSQL = @"UPDATE TRN_SALARY_DETAILS SET SL_NO = " + (lngSNo + 1) + @" WHERE SALARY_DETAILS_ID = " + drwSalary[0] + @"";
                        dmlService.J_ExecSql(strSQL);
                    }

                    dataSetSalary1.Dispose();
                }


                // Duplicate serial repair for correction salary rows, grouped per batch header.
                // The batch is tied to the year through COR_HDR_BATCH.ASST_ID.
                strSQL = @"SELECT TOP 1 COUNT(*)
                           FROM   COR_TRN_SALARY_DETAILS,
                                  COR_HDR_BATCH
                           WHERE  COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID
                           AND    COR_HDR_BATCH.ASST_ID = " + Convert.ToInt32(drwAssessment[0]) + @"
                           GROUP BY COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID, SL_NO
                           HAVING COUNT(SL_NO) > 1";
                if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
                {
                    System.Data.DataSet dataSetSalary = new System.Data.DataSet();

                    strSQL = @"SELECT COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID
                               FROM   COR_TRN_SALARY_DETAILS,
                                      COR_HDR_BATCH
                               WHERE  COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID
                               AND    COR_HDR_BATCH.ASST_ID = " + Convert.ToInt32(drwAssessment[0]) + @"
                               GROUP BY COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID, SL_NO
                               HAVING COUNT(SL_NO) > 1";
                    // The header list is loaded into dataSetSalary, and the same variable is
                    // reused inside the loop.
                    dataSetSalary = dmlService.J_ExecSqlReturnDataSet(strSQL);

                    foreach (DataRow drwBatchHeader in dataSetSalary.Tables[0].Rows)
                    {
                        strSQL = "SELECT TRN_SALARY_DETAILS_ID FROM COR_TRN_SALARY_DETAILS WHERE BATCH_HEADER_ID = " + drwBatchHeader[0] + @" ORDER BY TRN_SALARY_DETAILS_ID";
                        // The foreach took its enumerator from the header result, so reassigning
                        // dataSetSalary here does not change which batch headers are visited. Each
                        // pass replaces the variable with that header's salary rows, ordered by
                        // TRN_SALARY_DETAILS_ID.
                        dataSetSalary = dmlService.J_ExecSqlReturnDataSet(strSQL);

                        // Numbering restarts at 1 for each batch header, and every salary row of
                        // the batch is renumbered.
                        long lngSNo = 1;

                        foreach (DataRow drwSalary in dataSetSalary.Tables[0].Rows)
                        {
                            strSQL = @"UPDATE COR_TRN_SALARY_DETAILS SET SL_NO = " + lngSNo + @" WHERE TRN_SALARY_DETAILS_ID = " + drwSalary[0] + @"";
                            if (!dmlService.J_ExecSql(strSQL)) { }
                            lngSNo = lngSNo + 1;
                        }

                        dataSetSalary.Dispose();
                    }
                }


                dataSetChallan.Dispose();
                dataSetChallan.Dispose();

                // Once a year is done, a second start from the Activated handler stays blocked
                // after the worker has stopped too.
                intExit = 1;


                // The step added is int32AssessmentCount, the assessment count, not the first value of 100 /
                // count. For example, 4 years report 29, 33, 37 and 41. ProgressChanged clamps
                // anything at or above 100.
                int32Progress = int32Progress + int32AssessmentCount;

                // Raised here on the worker thread, the report is delivered to ProgressChanged on
                // the UI thread, which owns the bar and the check boxes.
                bgwWorkerBuildIndex.ReportProgress(int32Progress);
            }

            // Once all years are done, duplicate master rows are collapsed. This test groups
            // MST_SECTION by id, form name and section name. Without TOP 1, several duplicated
            // groups produce several rows, and only the single value returned by the scalar call
            // is compared.
            strSQL = @"SELECT COUNT(*)
                           FROM   MST_SECTION
                           GROUP BY SECTION_ID,FORM_NAME, SECTION_NAME
                           HAVING COUNT(SECTION_NAME) > 1";
            if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
            {
                System.Data.DataSet dataSetFormSec = new System.Data.DataSet();

                // Groups on all eight copied columns, so only rows identical in every one of them
                // form a group to collapse. If two rows share id, form name and section name but
                // differ in SECTION_NO, the test above passes, yet this query returns nothing for
                // them and they stay as they are.
                strSQL = @"SELECT SECTION_ID,
                                      FORM_NAME,
                                      SECTION_NAME,
                                      SECTION_NO,
                                      SECTION_DESCRIPTION, 
                                      ASST_ID, 
                                      VALID_UPTO_ASST_ID, 
                                      CERTIFICATE_ALLOWED
                               FROM   MST_SECTION
                               GROUP BY SECTION_ID,
                                      FORM_NAME,
                                      SECTION_NAME,
                                      SECTION_NO,
                                      SECTION_DESCRIPTION, 
                                      ASST_ID, 
                                      VALID_UPTO_ASST_ID, 
                                      CERTIFICATE_ALLOWED
                               HAVING COUNT(SECTION_NAME) > 1";
                // One row per fully identical group; the loop handles each group by id.
                dataSetFormSec = dmlService.J_ExecSqlReturnDataSet(strSQL);

                foreach (DataRow drwSection in dataSetFormSec.Tables[0].Rows)
                {
                    // Removes every row with that SECTION_ID before one copy is written back,
                    // including any row that differs from the grouped copy in a column outside the
                    // group.
                    strSQL = @"DELETE FROM MST_SECTION WHERE SECTION_ID = " + drwSection[0] + @"";
                    if (!dmlService.J_ExecSql(strSQL)) { }

                    // Exactly one row is written back per duplicate group. SECTION_TYPE is not
                    // part of the grouped columns, so it is always reinserted as an empty string.
                    // The values go in as parameters, so a NULL number stays NULL; a NULL text is
                    // written as an empty string.
                    strSQL = @"INSERT INTO MST_SECTION (
                                  SECTION_ID,
                                  FORM_NAME,
                                  SECTION_TYPE,
                                  SECTION_NAME,
                                  SECTION_NO,
                                  SECTION_DESCRIPTION,
                                  VALID_UPTO_ASST_ID,
                                  ASST_ID,
                                  CERTIFICATE_ALLOWED
                               ) VALUES(@P0, @P1, '', @P2, @P3, @P4, @P5, @P6, @P7) ";
                    // The arguments follow the INSERT column list, which puts VALID_UPTO_ASST_ID
                    // before ASST_ID; that is why index 6 is passed ahead of index 5. Example: a
                    // group with ASST_ID 10 and VALID_UPTO_ASST_ID 12 passes 12 in the sixth
                    // position and 10 in the seventh.
                    dmlService.J_ExecSql(dmlService.J_ParameterCommand(drwSection[0], Convert.ToString(drwSection[1]), Convert.ToString(drwSection[2]), Convert.ToString(drwSection[3]), Convert.ToString(drwSection[4]), drwSection[6], drwSection[5], drwSection[7]), strSQL);
                }

                dataSetFormSec.Dispose();

            }

            // Turning NULL reasons into empty text first lets a NULL and an empty reason with the
            // same id and form fall into one group below. The reinsert writes empty text for
            // either anyway.
            strSQL = @"UPDATE MST_REASON SET REASON = '' WHERE REASON IS NULL";
            dmlService.J_ExecSql(strSQL);


            // Duplicate test on id, form and reason text. Like the section test, it yields one
            // value even when several groups repeat.
            strSQL = @"SELECT COUNT(*)
                           FROM   MST_REASON
                           GROUP BY REASON_ID, FORM_NO, REASON
                           HAVING COUNT(REASON_ID) > 1";
            if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
            {
                System.Data.DataSet dataSetReason = new System.Data.DataSet();

                // Rows must match in all six columns to be collapsed; the extra columns are
                // grouped so they can be copied back.
                strSQL = @"SELECT REASON_ID,
                                      FORM_NO,
                                      REASON,
                                      DESCRIPTION,
                                      CERTIFICATE_REQD,
                                      CERTIFICATE_NOT_ALLOWED
                               FROM   MST_REASON
                               GROUP BY REASON_ID,
                                      FORM_NO,
                                      REASON,
                                      DESCRIPTION,
                                      CERTIFICATE_REQD, 
                                      CERTIFICATE_NOT_ALLOWED
                               HAVING COUNT(REASON_ID) > 1";
                // One row per fully identical group, with the id at index 0 for the delete.
                dataSetReason = dmlService.J_ExecSqlReturnDataSet(strSQL);

                foreach (DataRow drwReason in dataSetReason.Tables[0].Rows)
                {
                    // As with sections, every row of the REASON_ID is deleted and one copy is
                    // inserted back, its values as parameters.
                    strSQL = @"DELETE FROM MST_REASON WHERE REASON_ID = " + drwReason[0] + @"";
                    if (!dmlService.J_ExecSql(strSQL)) { }

                    strSQL = @"INSERT INTO MST_REASON (
                                  REASON_ID,
                                  FORM_NO,
                                  REASON,
                                  DESCRIPTION,
                                  CERTIFICATE_REQD,
                                  CERTIFICATE_NOT_ALLOWED
                               ) VALUES(@P0, @P1, @P2, @P3, @P4, @P5) ";
                    // Both certificate columns go through unconverted, so whatever value the row
                    // holds is passed as is, while the form number, reason and description are
                    // turned into strings first.
                    dmlService.J_ExecSql(dmlService.J_ParameterCommand(drwReason[0], Convert.ToString(drwReason[1]), Convert.ToString(drwReason[2]), Convert.ToString(drwReason[3]), drwReason[4], drwReason[5]), strSQL);
                }

                dataSetReason.Dispose();

            }


            // Minor heads are tested for duplicates on id and code.
            strSQL = @"SELECT COUNT(*)
                           FROM   MST_MINOR_HEAD
                           GROUP BY MINOR_HEAD_ID, MINOR_HEAD_CODE
                           HAVING COUNT(MINOR_HEAD_CODE) > 1";
            if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))) > 0)
            {
                System.Data.DataSet dataSetMinorHead = new System.Data.DataSet();

                // Grouping adds MINOR_HEAD_DESC, so rows that share id and code but differ in
                // description are not collapsed.
                strSQL = @"SELECT MINOR_HEAD_ID,
                                      MINOR_HEAD_CODE,
                                      MINOR_HEAD_DESC
                               FROM   MST_MINOR_HEAD
                               GROUP BY MINOR_HEAD_ID,
                                      MINOR_HEAD_CODE,
                                      MINOR_HEAD_DESC
                               HAVING COUNT(MINOR_HEAD_CODE) > 1";
                // One row per fully identical minor head group.
                dataSetMinorHead = dmlService.J_ExecSqlReturnDataSet(strSQL);

                foreach (DataRow drwMinorHead in dataSetMinorHead.Tables[0].Rows)
                {
                    strSQL = @"DELETE FROM MST_MINOR_HEAD WHERE MINOR_HEAD_ID = " + drwMinorHead[0] + @"";
                    if (!dmlService.J_ExecSql(strSQL)) { }

                    // Unlike the other two tables, this insert is plain SQL text. Apostrophes in
                    // the code and description are doubled so they stay inside their quoted
                    // literals, and a NULL text becomes an empty literal. The id is written as the
                    // text of the DataRow value.
                    strSQL = @"INSERT INTO MST_MINOR_HEAD (
                                  MINOR_HEAD_ID, 
                                  MINOR_HEAD_CODE, 
                                  MINOR_HEAD_DESC) VALUES(" +
                                  drwMinorHead[0] + @",
                                  '" + Convert.ToString(drwMinorHead[1]).Replace("'", "''") + @"',
                                  '" + Convert.ToString(drwMinorHead[2]).Replace("'", "''") + @"') ";
                    dmlService.J_ExecSql(strSQL);
                }

                dataSetMinorHead.Dispose();

            }

            // The slab rewrite is chosen by the highest ASST_ID, compared as text. Each else-if
            // runs this same query again, so up to three scalar calls are made. A highest id other
            // than 13, 14 or 15 leaves MST_NONSALARY_TAX_SLAB as it is.
            strSQL = @"SELECT MAX(ASST_ID) FROM MST_ASSESSMENT";
            if (Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)) == (13).ToString())
            {
                // With 13 the table is only emptied; nothing is inserted back.
                strSQL = @"DELETE FROM MST_NONSALARY_TAX_SLAB";
                if (!dmlService.J_ExecSql(strSQL)) { }
            }

            else if (Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)) == (14).ToString())
            {

                // Emptying first means the table ends with exactly the 66 rows below, with slab
                // ids 1 to 66, whatever it held before.
                strSQL = @"DELETE FROM MST_NONSALARY_TAX_SLAB";
                if (!dmlService.J_ExecSql(strSQL)) { }


                // Each date is written day first, converted by J_ConvertMMddyyyy, and wrapped on
                // both sides by J_DateOperator. The last three numbers go to COMPANY_RATE,
                // NON_COMPANY_RATE and INVALID_PAN_RATE, in that order.
                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (1,16,  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2011") + cmnService.J_DateOperator() + "," + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (2,17,  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2009") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (3,18,  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2009") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",30,30,30)";
                dmlService.J_ExecSql(strSQL);

                // Slab ids 4, 5 and 6 split SECTION_ID 19 into three ranges, each starting the day
                // after the previous one ends. Slab 4 is the only one here with INVALID_PAN_RATE 0
                // beside positive company and non-company rates.
                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (4,19,  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2011") + cmnService.J_DateOperator() + ",20,20,0)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (5,19,  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2011") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/05/2016") + cmnService.J_DateOperator() + ",20,20,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (6,19,  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/06/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (7,20,  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2009") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (8,21,  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2009") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",30,30,30)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (9,22,  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2009") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",2,1,20)";
                dmlService.J_ExecSql(strSQL);

                // SECTION_ID 23 has two rows: slab 10 ends a range, and slab 11 starts the next
                // day with NON_COMPANY_RATE lowered from 10 to 5.
                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (10,23, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2009") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2016") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (11,23, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",10,5,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (12,24, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2009") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",20,20,20)";
                dmlService.J_ExecSql(strSQL);

                // Sections 25 and 26 (slabs 13 to 16) each switch company and non-company rates
                // from 10 to 5 at the same boundary, keeping INVALID_PAN_RATE at 20.
                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (13,25, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2009") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/05/2016") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (14,25, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/06/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",5,5,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (15,26, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2009") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/05/2016") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (16,26, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/06/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",5,5,20)";
                dmlService.J_ExecSql(strSQL);

                // Slab 17 ends well before this branch's common closing date and is the only row
                // for SECTION_ID 27, so no row covers that section after its end date.
                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (17,27, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2009") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2013") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (18,28, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2009") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (19,29, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2009") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                // Slabs 20 and 21 split SECTION_ID 30. The first range has every rate at 0, while
                // the second keeps company and non-company at 0 and sets INVALID_PAN_RATE to 30.
                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (20,30, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2011") + cmnService.J_DateOperator() + ",0,0,0)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (21,30, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2011") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",0,0,30)";
                dmlService.J_ExecSql(strSQL);

                // SECTION_ID 31 moves company and non-company rates from 10 to 20 between slabs 22
                // and 23, at a boundary that differs from the other splits in this list.
                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (22,31, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2011") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("30/06/2012") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (23,31, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/07/2012") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",20,20,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (24,32, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2016") + cmnService.J_DateOperator() + ",20,20,20)";
                dmlService.J_ExecSql(strSQL);

                // Slab 25 is the only row where NON_COMPANY_RATE (20) is above COMPANY_RATE (10).
                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (25,32, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",10,20,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (26,33, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2011") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (27,34, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2012") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                // SECTION_ID 35 follows the pattern of section 30: an all-zero first range, then
                // rates of 20 from the next range.
                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (28,35, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2011") + cmnService.J_DateOperator() + ",0,0,0)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (29,35, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2011") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",20,20,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (30,36, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",1,1,5)";
                dmlService.J_ExecSql(strSQL);

                // Slabs 31 to 33 carry fractional rates. They are written as 2.5 directly in the
                // SQL text, so the decimal point does not depend on the machine's number format.
                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (31,37, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",2.5,2.5,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (32,38, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",2.5,2.5,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (33,39, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",2.5,2.5,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (34,40, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",1,1,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (35,41, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",2,2,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (36,42, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",2,2,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (37,43, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",2,2,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (38,44, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2011") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",5,5,20)";
                dmlService.J_ExecSql(strSQL);

                // SECTION_ID 45 keeps 5 for company and non-company in both rows; only
                // INVALID_PAN_RATE moves from 5 to 20 at the split.
                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (39,45, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2012") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2016") + cmnService.J_DateOperator() + ",5,5,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (40,45, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",5,5,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (41,46, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",5,5,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (42,47, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2012") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",1,1,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (43,48, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2012") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",1,1,5)";
                dmlService.J_ExecSql(strSQL);

                // Slab 44 points at SECTION_ID 50. No row in this list uses SECTION_ID 49 or 59,
                // so the section ids are not one continuous run.
                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (44,50, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2013") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",2,2,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (45,51, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2013") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (46,52, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2016") + cmnService.J_DateOperator() + ",5,5,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (47,52, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",5,5,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (48,53, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2014") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                // SECTION_ID 54 is split three ways (slabs 49, 50 and 51). The middle range sets
                // INVALID_PAN_RATE to 5, while both outer ranges use 20.
                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (49,54, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2014") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2015") + cmnService.J_DateOperator() + ",5,5,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (50,54, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2015") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2016") + cmnService.J_DateOperator() + ",5,5,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (51,54, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",5,5,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (52,55, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2014") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/05/2016") + cmnService.J_DateOperator() + ",2,2,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (53,55, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/06/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",1,1,20)";
                dmlService.J_ExecSql(strSQL);

                // Slab 54 starts later than most rows, and its INVALID_PAN_RATE is the only value
                // here with three decimal places.
                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (54,56, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/06/2015") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2016") + cmnService.J_DateOperator() + ",10,10,34.608)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (55,56, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",10,10,30)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (56,57, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/06/2015") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                // SECTION_ID 58 has three rows. The last, slab 59, sets COMPANY_RATE 40 against
                // NON_COMPANY_RATE 30, the same rates as slab 62.
                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (57,58, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/06/2015") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2016") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (58,58, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/05/2016") + cmnService.J_DateOperator() + ",10,10,30)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (59,58, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/06/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",40,30,40)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (60,60, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2013") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",1,1,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (61,61, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",30,25,30)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (62,62, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",40,30,40)";
                dmlService.J_ExecSql(strSQL);

                // From slab 63 on, slab ids and section ids no longer rise together: slabs 63 to
                // 66 point at sections 66, 63, 64 and 65.
                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (63,66, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2017") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (64,63, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2017") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",1,1,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (65,64, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2017") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",1,1,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (66,65, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2017") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2019") + cmnService.J_DateOperator() + ",1,1,5)";
                dmlService.J_ExecSql(strSQL);

            }
            else if (Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)) == (15).ToString())
            {

                // The same 66 rows, ids and rates as in the branch for 14. Only the rows that ran
                // to that branch's common closing date run to a later one here; rows with earlier
                // end dates keep them.
                strSQL = @"DELETE FROM MST_NONSALARY_TAX_SLAB";
                if (!dmlService.J_ExecSql(strSQL)) { }


                // As before, each date passes through J_ConvertMMddyyyy between two J_DateOperator
                // strings, and the three rates follow in column order.
                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (1,16,  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2011") + cmnService.J_DateOperator() + "," + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (2,17,  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2009") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (3,18,  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2009") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",30,30,30)";
                dmlService.J_ExecSql(strSQL);

                // Slab 4 keeps the same early end as in the other branch, so the older ranges of a
                // section are identical whichever of the two highest ids is found.
                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (4,19,  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2011") + cmnService.J_DateOperator() + ",20,20,0)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (5,19,  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2011") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/05/2016") + cmnService.J_DateOperator() + ",20,20,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (6,19,  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/06/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (7,20,  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2009") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (8,21,  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2009") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",30,30,30)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (9,22,  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2009") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",2,1,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (10,23, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2009") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2016") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (11,23, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",10,5,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (12,24, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2009") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",20,20,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (13,25, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2009") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/05/2016") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (14,25, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/06/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",5,5,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (15,26, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2009") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/05/2016") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (16,26, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/06/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",5,5,20)";
                dmlService.J_ExecSql(strSQL);

                // Slab 17 keeps the same early end here too, so SECTION_ID 27 again has no row
                // after it.
                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (17,27, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2009") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2013") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (18,28, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2009") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (19,29, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2009") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                // Slabs 20 and 21 match the other branch except for the closing date of slab 21.
                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (20,30, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2011") + cmnService.J_DateOperator() + ",0,0,0)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (21,30, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2011") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",0,0,30)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (22,31, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2011") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("30/06/2012") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (23,31, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/07/2012") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",20,20,20)";
                dmlService.J_ExecSql(strSQL);


                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (24,32, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2016") + cmnService.J_DateOperator() + ",20,20,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (25,32, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",10,20,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (26,33, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2011") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (27,34, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2012") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (28,35, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2011") + cmnService.J_DateOperator() + ",0,0,0)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (29,35, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2011") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",20,20,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (30,36, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",1,1,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (31,37, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",2.5,2.5,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (32,38, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",2.5,2.5,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (33,39, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",2.5,2.5,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (34,40, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",1,1,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (35,41, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",2,2,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (36,42, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",2,2,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (37,43, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",2,2,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (38,44, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2011") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",5,5,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (39,45, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2012") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2016") + cmnService.J_DateOperator() + ",5,5,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (40,45, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",5,5,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (41,46, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",5,5,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (42,47, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2012") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",1,1,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (43,48, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2012") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",1,1,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (44,50, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2013") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",2,2,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (45,51, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2013") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (46,52, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2010") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2016") + cmnService.J_DateOperator() + ",5,5,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (47,52, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",5,5,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (48,53, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2014") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (49,54, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2014") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2015") + cmnService.J_DateOperator() + ",5,5,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (50,54, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2015") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2016") + cmnService.J_DateOperator() + ",5,5,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (51,54, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",5,5,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (52,55, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2014") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/05/2016") + cmnService.J_DateOperator() + ",2,2,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (53,55, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/06/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",1,1,20)";
                dmlService.J_ExecSql(strSQL);

                // Slab 54 is identical in both branches, including its three-decimal
                // INVALID_PAN_RATE, because its range ends before either closing date.
                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (54,56, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/06/2015") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2016") + cmnService.J_DateOperator() + ",10,10,34.608)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (55,56, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",10,10,30)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (56,57, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/06/2015") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (57,58, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/06/2015") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2016") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (58,58, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/05/2016") + cmnService.J_DateOperator() + ",10,10,30)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (59,58, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/06/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",40,30,40)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (60,60, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2013") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",1,1,20)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (61,61, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",30,25,30)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (62,62, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2016") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",40,30,40)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (63,66, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2017") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",10,10,20)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (64,63, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2017") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",1,1,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (65,64, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2017") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",1,1,5)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_NONSALARY_TAX_SLAB (NONSALARY_TAX_SLAB_ID,SECTION_ID,FROM_DATE,TO_DATE,COMPANY_RATE,NON_COMPANY_RATE,INVALID_PAN_RATE) VALUES (66,65, " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2017") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2020") + cmnService.J_DateOperator() + ",1,1,5)";
                dmlService.J_ExecSql(strSQL);

            }

            // Income Tax Slabs ........
            strSQL = @"DELETE FROM MST_INCOME_TAX_SLAB WHERE ASST_ID = 14";
            // Runs on every completed loop regardless of the highest ASST_ID, so the ASST_ID 14
            // income tax slabs are rebuilt each time the job gets this far.
            dmlService.J_ExecSql(strSQL);

            // Right after the DELETE this count is 0 whenever the delete succeeded, so the 18 rows
            // below are written on each run. If rows remain, nothing is inserted.
            if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM MST_INCOME_TAX_SLAB WHERE ASST_ID = 14"))) == 0)
            {
                // There are four categories, G, W, S and O, each a chain of bands starting at 0 in
                // which INCOME_FROM equals the previous band's INCOME_TO. The last band of each
                // category runs to 99999999999999, and EDUCATION_CESS_RATE is 4 in every row.
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(14,'G',0,250000,0,4,0)";
                dmlService.J_ExecSql(strSQL);
                // The 2500 in TAX_CREDIT_RATE appears only on the second band of G, W and S;
                // category O has no such band.
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(14,'G',250000,350000,5,4,2500)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(14,'G',350000,500000,5,4,0)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(14,'G',500000,1000000,20,4,0)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(14,'G',1000000,99999999999999,30,4,0)";
                dmlService.J_ExecSql(strSQL);

                // Category W repeats G band for band.
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(14,'W',0,250000,0,4,0)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(14,'W',250000,350000,5,4,2500)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(14,'W',350000,500000,5,4,0)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(14,'W',500000,1000000,20,4,0)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(14,'W',1000000,99999999999999,30,4,0)";
                dmlService.J_ExecSql(strSQL);

                // S differs from G only in where its first band ends, which makes its second band
                // the narrower range that ends at 350000.
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(14,'S',0,300000,0,4,0)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(14,'S',300000,350000,5,4,2500)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(14,'S',350000,500000,5,4,0)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(14,'S',500000,1000000,20,4,0)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(14,'S',1000000,99999999999999,30,4,0)";
                dmlService.J_ExecSql(strSQL);

                // O starts with a single zero-rate band up to 500000 and has three bands in all,
                // against five for the other categories.
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(14,'O',0,500000,0,4,0)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(14,'O',500000,1000000,20,4,0)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(14,'O',1000000,99999999999999,30,4,0)";
                dmlService.J_ExecSql(strSQL);
            }

            // The ASST_ID 15 slabs are rebuilt the same way, with the same 18 rows as ASST_ID 14.
            strSQL = @"DELETE FROM MST_INCOME_TAX_SLAB WHERE ASST_ID = 15";
            dmlService.J_ExecSql(strSQL);

            // As above, this count is 0 after a successful delete, so the inserts run on each
            // pass.
            if (cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM MST_INCOME_TAX_SLAB WHERE ASST_ID = 15"))) == 0)
            {
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(15,'G',0,250000,0,4,0)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(15,'G',250000,350000,5,4,2500)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(15,'G',350000,500000,5,4,0)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(15,'G',500000,1000000,20,4,0)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(15,'G',1000000,99999999999999,30,4,0)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(15,'W',0,250000,0,4,0)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(15,'W',250000,350000,5,4,2500)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(15,'W',350000,500000,5,4,0)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(15,'W',500000,1000000,20,4,0)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(15,'W',1000000,99999999999999,30,4,0)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(15,'S',0,300000,0,4,0)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(15,'S',300000,350000,5,4,2500)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(15,'S',350000,500000,5,4,0)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(15,'S',500000,1000000,20,4,0)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(15,'S',1000000,99999999999999,30,4,0)";
                dmlService.J_ExecSql(strSQL);

                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(15,'O',0,500000,0,4,0)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(15,'O',500000,1000000,20,4,0)";
                dmlService.J_ExecSql(strSQL);
                strSQL = @"INSERT INTO MST_INCOME_TAX_SLAB (ASST_ID,CATEGORY,INCOME_FROM,INCOME_TO,TAX_RATE,EDUCATION_CESS_RATE,TAX_CREDIT_RATE) VALUES(15,'O',1000000,99999999999999,30,4,0)";
                dmlService.J_ExecSql(strSQL);


            }

        }

        /// <summary>
        /// Runs on the UI thread for each ReportProgress call. Values at or above 100 are shown as
        /// 100, so the bar never receives more than 100 even when the per-year steps add up beyond
        /// it.
        /// </summary>
        private void bgwWorkerBuildIndex_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (e.ProgressPercentage >= 100)
            {
                lblPrcnt.Text = "100%";
                prgBar.Value = 100;
            }
            else
            {
                lblPrcnt.Text = Convert.ToString(e.ProgressPercentage) + "%";
                prgBar.Value = e.ProgressPercentage;
            }

            // The check boxes are ticked by thresholds on the bar and are never unticked here.
            // Example: with 4 assessments the reports 29, 33, 37 and 41 tick only
            // chkReserialising; RunWorkerCompleted ticks the other two.
            if (prgBar.Value > 25) chkReserialising.Checked = true;
            if (prgBar.Value > 55) chkRecalculation.Checked = true;
            if (prgBar.Value > 85) ckhReIndexing.Checked = true;

        }

        /// <summary>
        /// This runs on the UI thread after DoWork returns. It is also reached when DoWork throws,
        /// and then e.Error holds the exception, which is shown instead of the completion.
        /// </summary>
        private void bgwWorkerBuildIndex_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Cancelled is true only when DoWork set e.Cancel at the top of a year. In this branch
            // the form stays open with the bar reset and an E&xit caption, and the wait label
            // keeps the visibility Activated gave it.
            if (e.Cancelled)
            {
                cmnService.J_UserMessage("Build Index cancelled.");
                // The worker has already stopped when this handler runs, so this call only sets
                // the flag and changes nothing in DoWork.
                this.bgwWorkerBuildIndex.CancelAsync();

                this.bgwWorkerBuildIndex.Dispose();
                this.Cursor = Cursors.Default;

                // The new caption makes the next click close the form instead of requesting
                // cancellation.
                BtnCancel.Text = "E&xit";
                prgBar.Value = 0;
                lblPrcnt.Text = "";
            }
            else if (e.Error != null)
            {
                // An exception from DoWork ends here. Statements that ran before it stay applied,
                // the bar keeps its last value, and the form stays open with an E&xit button.
                this.Cursor = Cursors.Default;
                lblPleaseWaitMessage1.Visible = false;
                cmnService.J_UserMessage(e.Error.Message);
                BtnCancel.Text = "E&xit";
            }
            else
            {

                this.Cursor = Cursors.Default;


                // Fills the bar when the per-year reports stayed under 100, as with few years, or
                // when no year was processed and only the reset and master-table steps ran.
                if (prgBar.Value < 100)
                {
                    prgBar.Value = 100;
                    lblPrcnt.Text = "100%";
                }

                lblPleaseWaitMessage1.Visible = false;
                // All three boxes are ticked on success whatever thresholds the progress reports
                // reached.
                chkReserialising.Checked = true;
                chkRecalculation.Checked = true;
                ckhReIndexing.Checked = true;
                // The completion message comes first, then the form is closed and disposed without
                // waiting for another click, so the Activated guard is no longer reached.
                cmnService.J_UserMessage("Build Index Completed");
                this.bgwWorkerBuildIndex.CancelAsync();

                this.bgwWorkerBuildIndex.Dispose();
                Close();
                Dispose();

            }
        }
    }
}

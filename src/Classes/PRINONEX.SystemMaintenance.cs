/*
 * Brings an existing database up to the tables, columns and reference rows the rest of the program
 * reads. T_SystemMaintenance works through a fixed sequence. It first renumbers assessment ids and
 * adds two assessment years inside one transaction, then calls T_UpdateFVUVersion and reads the
 * program file's version. After that it creates each missing table, seeding the lookup tables with
 * rows, and finally adds missing columns to existing tables. Every step that changes the schema or
 * seeds rows is guarded by an existence check on a row, table or column, so a repeat call skips
 * that work. Each statement is built in the shared strSQL field and run through dmlService, and
 * the method returns true, or false when an exception escapes.
 */
using System;

namespace PRINONEX.Classes
{
    public sealed partial class PRINONEX
    {

        #region functions

        // default Maintenance of database for AIR
        // checks for database update as per assessment year and fvu versions 

        #region public bool T_SystemMaintenance()
        public bool T_SystemMaintenance()
        {
            // Everything below runs inside one try. Any exception that reaches this level, from
            // the version read, a CREATE TABLE, an insert or an ALTER, skips all remaining steps
            // and the method returns false. Steps finished before the failure are not undone,
            // because only the first block uses a transaction. Each later step tests for its own
            // table or column, so a later call resumes at the first structure still absent; a
            // table that was created but only partly filled counts as present and is not seeded
            // again.
            try
            {
                #region Version Update for TDS 16A
                // The guard looks for the FA_YEAR value that the first of the two inserts below
                // writes. Once the block has committed, that row exists and the block is skipped
                // on every later call; if it rolled back, the row is absent and the next call
                // retries the whole block.
                if (dmlService.J_IsRecordExist("MST_ASSESSMENT", "FA_YEAR = '2005-06'") == false)
                {
                    // This inner try keeps a failure of the renumbering from ending the method.
                    // The exception is absorbed after the rollback, execution carries on with the
                    // remaining steps, and the failure leaves no trace in the return value.
                    try
                    {
                        // The three updates and the two inserts share this transaction. Either the
                        // ids are shifted and both new years are present, or none of it is
                        // applied.
                        dmlService.J_BeginTransaction();

                        // UPDATE AST ID
                        strSQL = "UPDATE MST_ASSESSMENT SET ASST_ID = ASST_ID + " + 2 + " ";
                        // Adding 2 to every ASST_ID frees ids 1 and 2 for the two inserts that
                        // follow; a table whose ids ran 1, 2, 3 ends with 3, 4, 5. The shift has
                        // to come before the inserts: rows inserted first as 1 and 2 would collide
                        // with the existing 1 and 2 and would then be shifted along with them.
                        dmlService.J_ExecSql(strSQL);

                        // UPDATE AST ID
                        strSQL = "UPDATE COR_HDR_BATCH SET ASST_ID = ASST_ID + " + 2 + " ";
                        // COR_HDR_BATCH gets the same +2 shift. A batch value that matched an
                        // MST_ASSESSMENT row before the shift therefore still matches that row
                        // afterwards; a batch stored against 3 now reads 5, the new id of that
                        // assessment row.
                        dmlService.J_ExecSql(strSQL);

                        // UPDATE AST ID
                        strSQL = "UPDATE TRN_BASIC_INFO SET ASST_ID = ASST_ID + " + 2 + " ";
                        // TRN_BASIC_INFO gets the same shift. That table is created further down
                        // in this method when it is missing, so on a database without it this is
                        // the statement that fails, if J_ExecSql throws for it. The catch then
                        // rolls back the whole block, and a later call, made once the table
                        // exists, retries it.
                        dmlService.J_ExecSql(strSQL);

                        // INSERT 2005-2006
                        strSQL = "INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, INPUT_FILE_NAME_PREFIX, VISIBILITY_FLAG) " +
                            "VALUES ( " + 1 + ", '2006-07', '2005-06', " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2005") + cmnService.J_DateOperator() + ", " +
                            cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2006") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/05/2006") + cmnService.J_DateOperator() + ", '', 'Y',  " +
                            0 + " )";
                        // The insert just built writes ASST_ID 1, an ASST_YEAR one year after its
                        // FA_YEAR, start, end and last-payment dates, an empty FVU_VERSION, prefix
                        // 'Y' and VISIBILITY_FLAG 0. Each date starts as day/month/year text, is
                        // converted by dtService.J_ConvertMMddyyyy, and has the delimiter from
                        // cmnService.J_DateOperator placed on both sides.
                        dmlService.J_ExecSql(strSQL);

                        // INSERT 2006-2007
                        strSQL = "INSERT INTO MST_ASSESSMENT (ASST_ID, ASST_YEAR, FA_YEAR, START_DATE, END_DATE, LAST_DATE_OF_PAYMENT, FVU_VERSION, INPUT_FILE_NAME_PREFIX, VISIBILITY_FLAG) " +
                            "VALUES ( " + 2 + ", '2007-08', '2006-07', " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("01/04/2006") + cmnService.J_DateOperator() + ", " +
                            cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/03/2007") + cmnService.J_DateOperator() + ", " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy("31/05/2007") + cmnService.J_DateOperator() + ", '', 'Z',  " +
                            0 + " )";
                        // The second insert writes ASST_ID 2 for the following year in the same
                        // shape, with prefix 'Z'. Together with the shift above, the two new years
                        // hold the two lowest ids and the rows that were already there follow from
                        // 3 upward.
                        dmlService.J_ExecSql(strSQL);

                        // Commit makes the shift and both inserts permanent together. From here
                        // the FA_YEAR row exists, so the guard above no longer passes on later
                        // calls.
                        dmlService.J_Commit();
                    }
                    catch (Exception)
                    {
                        // Rollback undoes whichever of the five statements had already run,
                        // leaving ids and rows as they were before this block. The exception is
                        // then dropped and execution continues with the FVU step.
                        dmlService.J_Rollback();
                    }

                }
                #endregion

                #region FVU Version
                // T_UpdateFVUVersion runs on every call, with no guard of its own. It comes after
                // the assessment block, so it sees any rows that block added. An exception it lets
                // escape is caught by the outer handler and ends the method with false.
                this.T_UpdateFVUVersion();
                #endregion

                // The version of the program's own executable is read next, from the file named by
                // J_Var.J_pProjectName plus ".EXE" in the startup folder.
                // FileVersionInfo.GetVersionInfo throws FileNotFoundException when that file is
                // absent, and the outer catch turns that into false before any table below is
                // checked.
                System.Diagnostics.FileVersionInfo myFileVersionInfo;

                //Version
                string myVersion;

                // Get the version information for the specified path.
                myFileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, J_Var.J_pProjectName + ".EXE"));

                myVersion = myFileVersionInfo.FileMajorPart + "." + myFileVersionInfo.FileMinorPart;

                #region Additional Table MST_FILER
                // Additional Table 
                // Create MST_FILER if not exist
                if (dmlService.J_IsDatabaseObjectExist("MST_FILER") == false)
                {
                    // MST_FILER holds an identity key, a 75-character name, a 10-character TAN and
                    // a 10-character PAN, and address parts with fixed lengths. It also holds
                    // integer state and district ids, a 6-character PIN, FILER_STATUS_ID and
                    // FILER_DIT_ID, three 75-character RP columns and an inactive flag. Each
                    // column definition comes from cmnService.J_GetDataType, given the name and
                    // either J_Identity.YES or a J_ColumnType with an optional length. The "\r\n"
                    // after each comma only splits the statement text into lines.
                    strSQL = "CREATE TABLE MST_FILER (\r\n" +
                                        cmnService.J_GetDataType("FILER_ID", J_Identity.YES) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_NAME", J_ColumnType.String, 75) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_TAN", J_ColumnType.String, 10) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_PAN", J_ColumnType.String, 10) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_FLAT_NO", J_ColumnType.String, 8) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_FLOOR_NO", J_ColumnType.String, 3) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_BUILDING_NAME", J_ColumnType.String, 25) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_BLOCK", J_ColumnType.String, 4) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_ROAD", J_ColumnType.String, 60) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_CITY", J_ColumnType.String, 25) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_STATE_ID", J_ColumnType.Integer) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_DISTRICT_ID", J_ColumnType.Integer) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_PIN", J_ColumnType.String, 6) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_STATUS_ID", J_ColumnType.Integer) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_DIT_ID", J_ColumnType.Integer) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_RP_NAME", J_ColumnType.String, 75) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_RP_FATHER_NAME", J_ColumnType.String, 75) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_RP_DESIG", J_ColumnType.String, 75) + ",\r\n" +
                                        cmnService.J_GetDataType("INACTIVE_FLAG", J_ColumnType.Integer) + ")";


                    // The table is created empty; unlike the lookup tables further down, it gets
                    // no rows here. Once it exists, the guard above skips this block on every
                    // later call, so changing the column list here does not reach databases that
                    // already have the table. The same holds for every CREATE TABLE block in this
                    // method.
                    dmlService.J_ExecSql(strSQL);
                }
                #endregion

                #region Additional Table MST_TRANSACTING_PARTY
                // Additional Table 
                // Create MST_TRANSACTING_PARTY if not exist
                if (dmlService.J_IsDatabaseObjectExist("MST_TRANSACTING_PARTY") == false)
                {
                    // MST_TRANSACTING_PARTY has an identity key, a 75-character name, a
                    // 10-character PAN, a 4-character GOVT_NON_GOVT status and a 1-character
                    // FORM_60_61 indicator. It also has the same address columns as MST_FILER with
                    // the same lengths, integer state and district ids, a PIN and an inactive
                    // flag. TRN_TD further down repeats these party columns with matching string
                    // lengths.
                    strSQL = "CREATE TABLE MST_TRANSACTING_PARTY (\r\n" +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_ID", J_Identity.YES) + ",\r\n" +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_NAME", J_ColumnType.String, 75) + ",\r\n" +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_PAN", J_ColumnType.String, 10) + ",\r\n" +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_GOVT_NON_GOVT_STATUS", J_ColumnType.String, 4) + ",\r\n" +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_FORM_60_61_INDICATOR", J_ColumnType.String, 1) + ",\r\n" +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_FLAT_NO", J_ColumnType.String, 8) + ",\r\n" +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_FLOOR_NO", J_ColumnType.String, 3) + ",\r\n" +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_BUILDING_NAME", J_ColumnType.String, 25) + ",\r\n" +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_BLOCK", J_ColumnType.String, 4) + ",\r\n" +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_ROAD", J_ColumnType.String, 60) + ",\r\n" +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_CITY", J_ColumnType.String, 25) + ",\r\n" +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_STATE_ID", J_ColumnType.Integer) + ",\r\n" +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_DISTRICT_ID", J_ColumnType.Integer) + ",\r\n" +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_PIN", J_ColumnType.String, 6) + ",\r\n" +
                                        cmnService.J_GetDataType("INACTIVE_FLAG", J_ColumnType.Integer) + ")";

                    // Like MST_FILER, this table starts empty, and its columns are not altered
                    // anywhere in this method.
                    dmlService.J_ExecSql(strSQL);
                }
                #endregion

                #region Additional Table MST_DISTRICT
                // Additional Table 
                // Create MST_DISTRICT if not exist
                if (dmlService.J_IsDatabaseObjectExist("MST_DISTRICT") == false)
                {
                    // MST_DISTRICT has no identity column: DISTRICT_ID values come from the
                    // inserts below, numbered 1 to 607 in insert order. DISTRICT_CODE is six
                    // characters, and its first two characters are what the update at the end of
                    // this block turns into STATE_ID.
                    strSQL = "CREATE TABLE MST_DISTRICT (\r\n" +
                                        cmnService.J_GetDataType("DISTRICT_ID", J_ColumnType.Integer) + ",\r\n" +
                                        cmnService.J_GetDataType("STATE_ID", J_ColumnType.Integer) + ",\r\n" +
                                        cmnService.J_GetDataType("DISTRICT_NAME", J_ColumnType.String, 75) + ",\r\n" +
                                        cmnService.J_GetDataType("DISTRICT_CODE", J_ColumnType.String, 8) + ")";

                    // The creation and the 607 inserts that follow are separate statements with no
                    // transaction. If one insert throws, the table keeps the rows written so far.
                    // Because later calls test only whether the table exists, this method does not
                    // add the remaining rows afterwards.
                    dmlService.J_ExecSql(strSQL);

                    //POPULATE THE TABLE MST_DISTRICT

                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('1','1','Andaman','010010')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('2','1','Nicobar','010021')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 3 to 25 carry STATE_ID 2 and codes beginning '02'. The prefix and the
                    // given id agree, so after the update these rows still point at MST_STATE row
                    // 2.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('3','2','Adilabad','020016')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('4','2','Anantapur','020020')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('5','2','Chittoor','020031')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('6','2','Cuddapah','020042')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('7','2','East Godavari','020053')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('8','2','Guntur','020064')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('9','2','Hyderabad','020075')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('10','2','Karimnagar','020086')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('11','2','Khammam','020090')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('12','2','Krishna','020101')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('13','2','Kurnool','020112')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('14','2','Mahbubnagar','020123')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('15','2','Medak','020134')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('16','2','Nalgonda','020145')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('17','2','Nellore','020156')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('18','2','Nizamabad','020160')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('19','2','Prakasam','020171')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('20','2','Rangareddi','020182')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('21','2','Srikakulam','020193')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('22','2','Vishakhapatnam','020204')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('23','2','Vizianagaram','020215')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('24','2','Warangal','020226')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('25','2','West Godavari','020230')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 26 to 40 are given STATE_ID 3 with codes beginning '03', so the update
                    // leaves them unchanged.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('26','3','Changlang','030015')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('27','3','Dibang Valley','030026')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('28','3','East Kameng','030030')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('29','3','East Siang','030041')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('30','3','Kurung Kumey','030052')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('31','3','Lohit','030063')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('32','3','Lower Dibang Valley','030074')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('33','3','Lower Subansiri','030085')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('34','3','Papumpare','030096')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('35','3','Tawang','030100')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('36','3','Tirap','030111')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('37','3','Upper Siang','030122')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('38','3','Upper Subansiri','030133')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('39','3','West Kameng','030144')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('40','3','West Siang','030155')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 41 to 63 use STATE_ID 4 and prefix '04', which agree.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('41','4','Barpeta','040014')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('42','4','Bongaigaon','040025')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('43','4','Cachar','040036')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('44','4','Darrang','040040')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('45','4','Dhemaji','040051')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('46','4','Dhubri','040062')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('47','4','Dibrugarh','040073')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('48','4','Goalpara','040084')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('49','4','Golaghat','040095')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('50','4','Hailakandi','040106')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('51','4','Jorhat','040110')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('52','4','Kokrajhar','040121')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('53','4','Kamrup','040132')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('54','4','Karbi Anglong','040143')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('55','4','Karimganj','040154')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('56','4','Lakhimpur','040165')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('57','4','Marigaon','040176')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('58','4','Nagaon','040180')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('59','4','Nalbari','040191')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('60','4','North Cachar Hills','040202')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('61','4','Sivasagar','040213')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('62','4','Sonitpur','040224')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('63','4','Tinsukia','040235')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 64 to 100 use STATE_ID 5 and prefix '05'. Row 65 has the same name as
                    // row 317 further down, but the two differ in DISTRICT_ID, STATE_ID and code,
                    // so a lookup by name alone matches both.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('64','5','Araria','050013')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('65','5','Aurangabad','050024')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('66','5','Banka','050035')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('67','5','Begusarai','050046')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('68','5','Bhagalpur','050050')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('69','5','Bhojpur','050061')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('70','5','Buxar','050072')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('71','5','Darbhanga','050083')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('72','5','East Champaran','050094')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('73','5','Gaya','050105')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('74','5','Gopalganj','050116')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('75','5','Jamui','050120')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('76','5','Jehanabad','050131')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('77','5','Kaimur (Bhabua)','050142')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('78','5','Katihar','050153')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('79','5','Khagaria','050164')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('80','5','Kishanganj','050175')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('81','5','Lakhisarai','050186')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('82','5','Madhepura','050190')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('83','5','Madhubani','050201')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('84','5','Munger','050212')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('85','5','Muzaffarpur','050223')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('86','5','Nalanda','050234')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('87','5','Nawada','050245')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('88','5','Patna','050256')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('89','5','Purnia','050260')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('90','5','Rohtas','050271')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('91','5','Saharsa','050282')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('92','5','Samastipur','050293')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('93','5','Saran','050304')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('94','5','Sheikhpura','050315')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('95','5','Sheohar','050326')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('96','5','Sitamarhi','050330')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('97','5','Siwan','050341')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('98','5','Supaul','050352')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('99','5','Vaishali','050363')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('100','5','West Champaran','050374')";
                    dmlService.J_ExecSql(strSQL);
                    // Row 101 is the single row for STATE_ID 6, prefix '06'. From the next row on,
                    // the given STATE_ID and the code prefix stop agreeing for many states, and
                    // the closing update of this block brings them into line.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('101','6','Chandigarh','060012')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 102 to 117 are inserted with STATE_ID 31 but codes beginning '33'. The
                    // update rewrites them to 33, the MST_STATE row named CHATISHGARH. Left at 31,
                    // they would point at the row MST_STATE names UTTAR PRADESH.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('102','31','Bastar','330013')";
                    dmlService.J_ExecSql(strSQL);
                    // Row 103 has the same name as row 176. Codes 330024 and 130012 send them to
                    // state ids 33 and 13 after the update.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('103','31','Bilaspur','330024')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('104','31','Dantewada','330035')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('105','31','Dhamtari','330046')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('106','31','Durg','330050')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('107','31','Janjgir-Champa','330061')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('108','31','Jashpur','330072')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('109','31','Kanker','330083')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('110','31','Kawardha','330094')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('111','31','Korba','330105')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('112','31','Koriya','330116')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('113','31','Mahasamund','330120')";
                    dmlService.J_ExecSql(strSQL);
                    // Row 114 shares its name with row 339. The update puts this one under 33 and
                    // the other under 19.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('114','31','Raigarh','330131')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('115','31','Raipur','330142')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('116','31','Rajnandgaon','330153')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('117','31','Surguja','330164')";
                    dmlService.J_ExecSql(strSQL);
                    // Row 118 has STATE_ID 7 and prefix '07', which agree.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('118','7','Dadra and Nager Haveli','070011')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 119 and 120 both have STATE_ID 8 and prefix '08'.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('119','8','Daman','080010')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('120','8','Diu','080021')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 121 to 129 are inserted with STATE_ID 34, but their codes begin '09'.
                    // The update sets them to 9, which MST_STATE names DELHI; 34 in MST_STATE is
                    // UTTARANCHAL.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('121','34','Central Delhi','090016')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('122','34','East Delhi','090020')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('123','34','New Delhi','090031')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('124','34','North Delhi','090042')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('125','34','North East Delhi','090053')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('126','34','North West Delhi','090064')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('127','34','South Delhi','090075')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('128','34','South West Delhi','090086')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('129','34','West Delhi','090090')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 130 and 131 go in as STATE_ID 35 with prefix '10' and end at 10, which
                    // MST_STATE names GOA. In MST_STATE, 35 is JHARKHAND.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('130','35','North Goa','100015')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('131','35','South Goa','100026')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 132 to 156 are inserted with STATE_ID 9 but prefix '11', so the update
                    // moves them to 11, GUJARAT. Without the update they would sit under MST_STATE
                    // row 9, DELHI.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('132','9','Ahmedabad','110014')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('133','9','Amreli','110025')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('134','9','Anand','110036')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('135','9','Banas Kantha ','110040')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('136','9','Bharuch','110051')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('137','9','Bhavnagar','110062')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('138','9','Dahod','110073')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('139','9','Gandhinagar','110084')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('140','9','Jamnagar','110095')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('141','9','Junagadh','110106')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('142','9','Kachchh','110110')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('143','9','Kheda','110121')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('144','9','Mahesana','110132')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('145','9','Narmada','110143')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('146','9','Navsari','110154')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('147','9','Panch Mahals','110165')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('148','9','Patan','110176')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('149','9','Porbandar','110180')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('150','9','Rajkot','110191')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('151','9','Sabar Kantha','110202')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('152','9','Surat','110213')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('153','9','Surendranagar','110224')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('154','9','The Dangs','110235')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('155','9','Vadodara','110246')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('156','9','Valsad','110250')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 157 to 175 go from STATE_ID 10 to 12 through their '12' prefix,
                    // matching HARYANA in MST_STATE.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('157','10','Ambala','120013')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('158','10','Bhiwani','120024')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('159','10','Faridabad','120035')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('160','10','Fatehabad','120046')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('161','10','Gurgaon','120050')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('162','10','Hisar','120061')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('163','10','Jhajjar','120072')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('164','10','Jind','120083')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('165','10','Kaithal','120094')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('166','10','Karnal','120105')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('167','10','Kurukshetra','120116')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('168','10','Mahendragarh','120120')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('169','10','Panchkula','120131')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('170','10','Panipat','120142')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('171','10','Rewari','120153')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('172','10','Rohtak','120164')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('173','10','Sirsa','120175')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('174','10','Sonipat','120186')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('175','10','Yamunanagar','120190')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 176 to 187 move from 11 to 13 through prefix '13', HIMACHAL PRADESH in
                    // MST_STATE. Row 176 has the same name as row 103.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('176','11','Bilaspur','130012')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('177','11','Chamba','130023')";
                    dmlService.J_ExecSql(strSQL);
                    // Row 178 and row 536 share a name. Their codes, 130034 and 310321, send them
                    // to states 13 and 31.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('178','11','Hamirpur','130034')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('179','11','Kangra','130045')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('180','11','Kinnaur','130056')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('181','11','Kullu','130060')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('182','11','Lahaul & Spiti','130071')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('183','11','Mandi','130082')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('184','11','Shimla','130093')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('185','11','Sirmaur','130104')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('186','11','Solan','130115')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('187','11','Una','130126')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 188 to 201 move from 12 to 14, JAMMU & KASHMIR in MST_STATE.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('188','12','Anantnag','140011')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('189','12','Budgam','140022')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('190','12','Baramulla','140033')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('191','12','Doda','140044')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('192','12','Jammu','140055')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('193','12','Kargil','140066')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('194','12','Kathua','140070')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('195','12','Kupwara','140081')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('196','12','Leh','140092')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('197','12','Poonch','140103')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('198','12','Pulwama','140114')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('199','12','Rajauri','140125')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('200','12','Srinagar','140136')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('201','12','Udhampur','140140')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 202 to 223 are inserted with STATE_ID 33 and prefix '35', and the
                    // update gives them 35, JHARKHAND. The given 33 is also the value the update
                    // assigns to rows 102 to 117, so the inserted and final numberings must not be
                    // mixed when reading or adding rows.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('202','33','Bokaro','350011')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('203','33','Chatra','350022')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('204','33','Deoghar','350033')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('205','33','Dhanbad','350044')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('206','33','Dumka','350055')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('207','33','East Singhbhum','350066')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('208','33','Garhwa','350070')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('209','33','Giridih','350081')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('210','33','Godda','350092')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('211','33','Gumla','350103')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('212','33','Hazaribag','350114')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('213','33','Jamtara','350125')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('214','33','Koderma','350136')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('215','33','Latehar','350140')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('216','33','Lohardaga','350151')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('217','33','Pakur','350162')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('218','33','Palamu','350173')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('219','33','Ranchi','350184')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('220','33','Sahibganj','350195')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('221','33','Seraikela','350206')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('222','33','Simdega','350210')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('223','33','West Singhbhum','350221')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 224 to 250 move from 13 to 15, KARNATAKA in MST_STATE.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('224','13','Bagalkot','150010')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('225','13','Bangalore','150021')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('226','13','Bangalore Rural','150032')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('227','13','Belgaum','150043')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('228','13','Bellary','150054')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('229','13','Bidar','150065')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('230','13','Bijapur','150076')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('231','13','Chamrajnagar','150080')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('232','13','Chickmagalur','150091')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('233','13','Chitradurga','150102')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('234','13','Davangere','150113')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('235','13','Dharwad','150124')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('236','13','Gadag','150135')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('237','13','Gulbarga','150146')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('238','13','Hassan','150150')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('239','13','Haveri','150161')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('240','13','Kodagu','150172')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('241','13','Kolar','150183')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('242','13','Koppal','150194')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('243','13','Mandya','150205')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('244','13','Mysore','150216')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('245','13','North Kannada','150220')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('246','13','Raichur','150231')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('247','13','Shimoga','150242')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('248','13','South Kannada ','150253')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('249','13','Tumkur','150264')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('250','13','Udupi','150275')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 251 to 264 move from 14 to 16. Worked through for Kannur, row 254: its
                    // code is '160042', LEFT gives '16', and STATE_ID becomes 16, KERALA.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('251','14','Alappuzha','160016')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('252','14','Ernakulam','160020')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('253','14','Idukki','160031')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('254','14','Kannur','160042')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('255','14','Kasargod','160053')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('256','14','Kollam','160064')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('257','14','Kottayam','160075')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('258','14','Kozhikode','160086')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('259','14','Malappuram','160090')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('260','14','Palakkad','160101')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('261','14','Pathanamthitta','160112')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('262','14','Thiruvananthapuram','160123')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('263','14','Thrissur','160134')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('264','14','Wayanad','160145')";
                    dmlService.J_ExecSql(strSQL);
                    // Row 265 moves from 15 to 17, LAKSHWADEEP in MST_STATE.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('265','15','Lakhswadeep','170015')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 266 to 313, 48 in all, move from 16 to 18, MADHYA PRADESH in MST_STATE.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('266','16','Anuppur','180014')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('267','16','Ashoknagar','180025')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('268','16','Balaghat','180036')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('269','16','Barwani','180040')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('270','16','Betul','180051')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('271','16','Bhind','180062')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('272','16','Bhopal','180073')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('273','16','Burhanpur','180084')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('274','16','Chhatarpur','180095')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('275','16','Chhindwara','180106')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('276','16','Damoh','180110')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('277','16','Datia','180121')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('278','16','Dewas','180132')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('279','16','Dhar','180143')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('280','16','Dindori','180154')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('281','16','Guna','180165')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('282','16','Gwalior','180176')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('283','16','Harda','180180')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('284','16','Hoshangabad','180191')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('285','16','Indore','180202')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('286','16','Jabalpur','180213')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('287','16','Jhabua','180224')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('288','16','Katni','180235')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('289','16','Khandwa','180246')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('290','16','Khargone','180250')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('291','16','Mandla','180261')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('292','16','Mandsaur','180272')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('293','16','Morena','180283')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('294','16','Narsinghpur','180294')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('295','16','Neemuch','180305')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('296','16','Panna','180316')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('297','16','Raisen','180320')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('298','16','Rajgarh','180331')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('299','16','Ratlam','180342')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('300','16','Rewa','180353')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('301','16','Sagar','180364')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('302','16','Satna','180375')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('303','16','Sehore','180386')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('304','16','Seoni','180390')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('305','16','Shahdol','180401')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('306','16','Shajapur','180412')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('307','16','Sheopur','180423')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('308','16','Shivpuri','180434')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('309','16','Sidhi','180445')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('310','16','Tikamgarh','180456')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('311','16','Ujjain','180460')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('312','16','Umaria','180471')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('313','16','Vidisha','180482')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 314 to 348 move from 17 to 19, MAHARASHTRA in MST_STATE.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('314','17','Ahmednagar','190013')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('315','17','Akola','190024')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('316','17','Amravati','190035')";
                    dmlService.J_ExecSql(strSQL);
                    // Row 317 repeats the name of row 65. The update leaves this one at 19 and row
                    // 65 at 5.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('317','17','Aurangabad','190046')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('318','17','Bandra Suburban','190050')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('319','17','Beed','190061')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('320','17','Bhandara','190072')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('321','17','Buldhana','190083')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('322','17','Chandrapur','190094')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('323','17','Dhule','190105')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('324','17','Gadchiroli','190116')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('325','17','Gondia','190120')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('326','17','Hingoli','190131')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('327','17','Jalgaon  ','190142')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('328','17','Jalna','190153')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('329','17','Kolhapur','190164')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('330','17','Latur','190175')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('331','17','Mumbai','190186')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('332','17','Nagpur','190190')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('333','17','Nanded','190201')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('334','17','Nandurbar','190212')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('335','17','Nashik','190223')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('336','17','Osmanabad','190234')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('337','17','Parbhani','190245')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('338','17','Pune','190256')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('339','17','Raigarh','190260')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('340','17','Ratnagiri','190271')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('341','17','Sangli','190282')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('342','17','Satara','190293')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('343','17','Sindhudurg','190304')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('344','17','Solapur','190315')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('345','17','Thane','190326')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('346','17','Wardha','190330')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('347','17','Washim','190341')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('348','17','Yavatmal','190352')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 349 to 357 move from 18 to 20, MANIPUR in MST_STATE.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('349','18','Bishnupur','200012')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('350','18','Chandel','200023')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('351','18','Churachandpur','200034')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('352','18','Imphal East','200045')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('353','18','Imphal West','200056')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('354','18','Senapati','200060')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('355','18','Tamenglong','200071')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('356','18','Thoubal','200082')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('357','18','Ukhrul','200093')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 358 to 364 move from 19 to 21, MEGHALAYA in MST_STATE.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('358','19','East Garo Hills','210011')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('359','19','East Khasi Hills','210022')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('360','19','Jaintia Hills ','210033')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('361','19','Ri Bhoi','210044')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('362','19','South Garo Hills','210055')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('363','19','West Garo Hills','210066')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('364','19','West Khasi Hills','210070')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 365 to 372 move from 20 to 22, MIZORAM in MST_STATE.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('365','20','Aizawl','220010')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('366','20','Champhai','220021')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('367','20','Kolasib','220032')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('368','20','Lawngtlai','220043')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('369','20','Lunglei','220054')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('370','20','Mamit','220065')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('371','20','Saiha','220076')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('372','20','Serchhip','220080')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 373 to 380 move from 21 to 23, NAGALAND in MST_STATE.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('373','21','Dimapur','230016')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('374','21','Kohima','230020')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('375','21','Mokokchung','230031')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('376','21','Mon','230042')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('377','21','Phek','230053')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('378','21','Tuensang','230064')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('379','21','Wokha','230075')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('380','21','Zunheboto','230086')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 381 to 410 move from 22 to 24, ORISSA in MST_STATE.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('381','22','Angul','240015')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('382','22','Balangir','240026')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('383','22','Baleswar','240030')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('384','22','Bargarh','240041')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('385','22','Bhadrak','240052')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('386','22','Boudh','240063')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('387','22','Cuttack','240074')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('388','22','Debagarh','240085')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('389','22','Dhenkanal','240096')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('390','22','Gajapati','240100')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('391','22','Ganjam','240111')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('392','22','Jagatsinghapur','240122')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('393','22','Jajapur','240133')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('394','22','Jharsuguda','240144')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('395','22','Kalahandi','240155')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('396','22','Kandhamal','240166')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('397','22','Kendrapara','240170')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('398','22','Kendujhar','240181')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('399','22','Khordha','240192')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('400','22','Koraput','240203')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('401','22','Malkangiri','240214')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('402','22','Mayurbhanj','240225')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('403','22','Nabarangapur','240236')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('404','22','Nayagarh','240240')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('405','22','Nuapada','240251')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('406','22','Puri','240262')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('407','22','Rayagada','240273')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('408','22','Sambalpur','240284')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('409','22','Sonapur','240295')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('410','22','Sundergarh','240306')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 411 to 414 move from 23 to 25, PONDICHERRY in MST_STATE.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('411','23','Karaikal','250014')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('412','23','Mahe','250025')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('413','23','Pondicherry','250036')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('414','23','Yanam','250040')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 415 to 434 move from 24 to 26, PUNJAB in MST_STATE. The codes here do
                    // not follow DISTRICT_ID order: row 417 carries 260201 and row 431 carries
                    // 260186. Only the first two characters matter to the update, so all of these
                    // rows still land on 26.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('415','24','Amritsar','260013')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('416','24','Bhathinda','260024')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('417','24','Barnala','260201')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('418','24','Faridkot','260035')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('419','24','Firozpur','260046')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('420','24','Gurdaspur','260050')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('421','24','Hoshiarpur','260061')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('422','24','Jalandhar','260072')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('423','24','Kapurthala','260083')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('424','24','Ludhiana','260094')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('425','24','Patiala','260105')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('426','24','Rupnagar','260116')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('427','24','Sangrur','260120')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('428','24','Fatehgarh Sahib','260131')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('429','24','Mansa','260142')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('430','24','Moga','260153')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('431','24','Mohali','260186')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('432','24','Muktsar','260164')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('433','24','Nawanshahr','260175')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('434','24','Tarn Taran','260190')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 435 to 466 move from 25 to 27, RAJASTHAN in MST_STATE.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('435','25','Ajmer','270012')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('436','25','Alwar','270023')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('437','25','Banswara','270034')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('438','25','Baran','270045')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('439','25','Barmer','270056')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('440','25','Bharatpur','270060')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('441','25','Bhilwara','270071')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('442','25','Bikaner','270082')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('443','25','Bundi','270093')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('444','25','Chittorgarh','270104')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('445','25','Churu','270115')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('446','25','Dausa','270126')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('447','25','Dholpur','270130')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('448','25','Dungarpur','270141')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('449','25','Ganganagar','270152')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('450','25','Hanumangarh','270163')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('451','25','Jaipur','270174')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('452','25','Jaisalmer','270185')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('453','25','Jalor','270196')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('454','25','Jhalawar','270200')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('455','25','Jhunjhunu','270211')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('456','25','Jodhpur','270222')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('457','25','Karauli','270233')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('458','25','Kota','270244')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('459','25','Nagaur','270255')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('460','25','Pali','270266')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('461','25','Rajsamand','270270')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('462','25','Sawai Madhopur ','270281')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('463','25','Sikar','270292')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('464','25','Sirohi','270303')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('465','25','Tonk','270314')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('466','25','Udaipur','270325')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 467 to 470 move from 26 to 28, SIKKIM in MST_STATE.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('467','26','East Sikkim','280011')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('468','26','North Sikkim','280022')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('469','26','South Sikkim','280033')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('470','26','West Sikkim','280044')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 471 to 500 move from 27 to 29, TAMILNADU in MST_STATE.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('471','27','Chennai','290010')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('472','27','Coimbatore','290021')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('473','27','Cuddalore','290032')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('474','27','Dharmapuri','290043')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('475','27','Dindigul','290054')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('476','27','Erode','290065')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('477','27','Kanchipuram','290076')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('478','27','Kanyakumari','290080')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('479','27','Karur','290091')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('480','27','Krishnagiri','290102')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('481','27','Madurai','290113')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('482','27','Nagapattinam','290124')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('483','27','Namakkal','290135')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('484','27','Nilgiris','290146')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('485','27','Perambalur','290150')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('486','27','Pudukkottai','290161')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('487','27','Ramanathapuram','290172')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('488','27','Salem','290183')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('489','27','Sivaganga','290194')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('490','27','Thanjavur','290205')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('491','27','Theni','290216')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('492','27','Thoothukudi','290220')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('493','27','Tiruchirappalli','290231')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('494','27','Tirunelveli','290242')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('495','27','Tiruvallur','290253')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('496','27','Tiruvannamalai','290264')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('497','27','Tiruvarur','290275')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('498','27','Vellore','290286')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('499','27','Viluppuram','290290')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('500','27','Virudhunagar','290301')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 501 to 504 move from 28 to 30, TRIPURA in MST_STATE.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('501','28','Dhalai','300016')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('502','28','North Tripura ','300020')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('503','28','South Tripura','300031')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('504','28','West Tripura ','300042')";
                    dmlService.J_ExecSql(strSQL);
                    // The 70 rows from 505 to 574 move from 29 to 31, UTTAR PRADESH in MST_STATE.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('505','29','Agra','310015')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('506','29','Aligarh','310026')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('507','29','Allahabad','310030')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('508','29','Ambedkar Nagar','310041')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('509','29','Auraiya','310052')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('510','29','Azamgarh','310063')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('511','29','Bagpat','310074')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('512','29','Bahraich','310085')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('513','29','Ballia','310096')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('514','29','Balrampur','310100')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('515','29','Banda','310111')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('516','29','Barabanki ','310122')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('517','29','Bareilly','310133')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('518','29','Basti','310144')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('519','29','Bijnor','310155')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('520','29','Budaun','310166')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('521','29','Bulandshahr','310170')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('522','29','Chandauli','310181')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('523','29','Chitrakoot','310192')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('524','29','Deoria','310203')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('525','29','Etah','310214')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('526','29','Etawah','310225')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('527','29','Faizabad','310236')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('528','29','Farrukhabad','310240')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('529','29','Fatehpur','310251')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('530','29','Firozabad','310262')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('531','29','Gautam Buddha Nagar','310273')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('532','29','Ghaziabad','310284')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('533','29','Ghazipur','310295')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('534','29','Gonda','310306')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('535','29','Gorakhpur','310310')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('536','29','Hamirpur','310321')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('537','29','Hardoi','310332')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('538','29','Hathras','310343')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('539','29','Jalaun','310354')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('540','29','Jaunpur','310365')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('541','29','Jhansi','310376')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('542','29','Jyotiba Phule Nagar','310380')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('543','29','Kannauj','310391')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('544','29','Kanpur Dehat ','310402')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('545','29','Kanpur Nagar ','310413')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('546','29','Kaushambi','310424')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('547','29','Kheri','310435')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('548','29','Kushinagar','310446')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('549','29','Lalitpur','310450')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('550','29','Lucknow','310461')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('551','29','Maharajganj','310472')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('552','29','Mahoba','310483')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('553','29','Mainpuri','310494')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('554','29','Mathura','310505')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('555','29','Mau','310516')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('556','29','Meerut','310520')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('557','29','Mirzapur','310531')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('558','29','Moradabad','310542')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('559','29','Muzaffarnagar','310553')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('560','29','Pilibhit','310564')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('561','29','Pratapgarh','310575')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('562','29','Rae Bareli ','310586')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('563','29','Rampur','310590')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('564','29','Saharanpur','310601')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('565','29','Sant Kabir Nagar','310612')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('566','29','Sant Ravidas Nagar','310623')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('567','29','Shahjahanpur','310634')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('568','29','Shrawasti','310645')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('569','29','Siddharthnagar','310656')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('570','29','Sitapur','310660')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('571','29','Sonbhadra','310671')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('572','29','Sultanpur','310682')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('573','29','Unnao','310693')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('574','29','Varanasi','310704')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 575 to 587 are inserted with STATE_ID 32 and prefix '34', and end at
                    // 34, UTTARANCHAL. In MST_STATE, 32 is WEST BENGAL.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('575','32','Almora','340012')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('576','32','Bageshwar','340023')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('577','32','Chamoli','340034')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('578','32','Champawat','340045')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('579','32','Dehra Dun ','340056')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('580','32','Haridwar','340060')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('581','32','Nainital','340071')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('582','32','Pauri Garhwal','340082')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('583','32','Pithoragarh','340093')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('584','32','Rudraprayag','340104')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('585','32','Tehri Garhwal ','340115')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('586','32','Udham Singh Nagar','340126')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('587','32','UttarKashi','340130')";
                    dmlService.J_ExecSql(strSQL);
                    // Rows 588 to 606 are inserted with 30 and prefix '32', and end at 32, WEST
                    // BENGAL. The given 30 is TRIPURA in MST_STATE.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('588','30','Bankura','320014')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('589','30','Bardhaman','320025')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('590','30','Birbhum','320036')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('591','30','Cooch Behar','320040')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('592','30','Darjiling','320051')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('593','30','East Midnapore','320062')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('594','30','Hooghly','320073')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('595','30','Howrah','320084')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('596','30','Jalpaiguri','320095')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('597','30','Malda','320106')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('598','30','Murshidabad','320110')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('599','30','Nadia','320121')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('600','30','North 24 Parganas','320132')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('601','30','North Dinajpur','320143')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('602','30','Puruliya','320154')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('603','30','South 24 Parganas','320165')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('604','30','South Dinajpur','320176')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('605','30','West Midnapore','320180')";
                    dmlService.J_ExecSql(strSQL);
                    // Kolkata is row 606 and comes after the other rows of its state rather than
                    // in alphabetical place, since ids follow insert order, not names.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('606','30','Kolkata','320191')";
                    dmlService.J_ExecSql(strSQL);
                    // The last row, 607, is inserted with STATE_ID 36 and code '990010', so the
                    // update gives it 99 rather than 36.
                    strSQL = "INSERT INTO MST_DISTRICT(DISTRICT_ID,STATE_ID,DISTRICT_NAME,DISTRICT_CODE) VALUES('607','36','Overseas','990010')";
                    dmlService.J_ExecSql(strSQL);
                    // The inserts give STATE_ID in another numbering of the states; each district's code
                    // begins with the code of its state, which is that state's MST_STATE id.
                    strSQL = "UPDATE MST_DISTRICT SET STATE_ID = " + cmnService.J_SQLDBFormat("LEFT(DISTRICT_CODE, 2)", J_SQLColFormat.ConvertToNumeric);
                    // This update runs once, right after the 607 inserts, and touches every row.
                    // For example, Chennai, row 471, is given STATE_ID 27 with code '290010' and
                    // ends at 29. Because the step rewrites STATE_ID from the code, the inserted
                    // STATE_ID values do not survive, so a row added to the list needs a correct
                    // code prefix rather than a correct STATE_ID. It reads only DISTRICT_CODE, so
                    // it works even though MST_STATE is created later in this method.
                    dmlService.J_ExecSql(strSQL);
                }
                #endregion

                #region Additional Table MST_CIT_CIB_CODES
                // Additional Table 
                // Create MST_CIT_CIB_CODES if not exist
                if (dmlService.J_IsDatabaseObjectExist("MST_CIT_CIB_CODES") == false)
                {
                    // MST_CIT_CIB_CODES gets 18 rows whose CIT_CIB_ID equals the number in the
                    // two-digit CIT_CIB_CODE, from 1 with '01' to 18 with '18'. DESCRIPTION holds
                    // the same text on every row. LOCATION names a city, and TAN_3_CHAR lists one
                    // or more three-letter codes separated by a comma and a space, within 100
                    // characters.
                    strSQL = "CREATE TABLE MST_CIT_CIB_CODES (\r\n" +
                                        cmnService.J_GetDataType("CIT_CIB_ID", J_ColumnType.Integer) + ",   \r\n" +
                                        cmnService.J_GetDataType("CIT_CIB_CODE", J_ColumnType.String, 4) + ",                               \r\n" +
                                        cmnService.J_GetDataType("DESCRIPTION", J_ColumnType.String, 75) + ",\r\n" +
                                        cmnService.J_GetDataType("LOCATION", J_ColumnType.String, 75) + ",\r\n" +
                                        cmnService.J_GetDataType("TAN_3_CHAR", J_ColumnType.String, 100) + ")";

                    // The rows are inserted right after creation. Since the guard tests for the
                    // table, these inserts run once per database.
                    dmlService.J_ExecSql(strSQL);

                    // This row lists four codes in TAN_3_CHAR, and 11 of the 18 rows hold more
                    // than one. A reader of this column gets a list, not a single code.
                    strSQL = "INSERT INTO MST_CIT_CIB_CODES(CIT_CIB_ID, CIT_CIB_CODE, DESCRIPTION, LOCATION, TAN_3_CHAR) VALUES(1, '01', 'CIT (CIB)', 'Ahmedabad', 'AHM, BRD, RKT, SRT')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_CIT_CIB_CODES(CIT_CIB_ID, CIT_CIB_CODE, DESCRIPTION, LOCATION, TAN_3_CHAR) VALUES(2, '02', 'CIT (CIB)', 'Bangalore', 'BLR')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_CIT_CIB_CODES(CIT_CIB_ID, CIT_CIB_CODE, DESCRIPTION, LOCATION, TAN_3_CHAR) VALUES(3, '03', 'CIT (CIB)', 'Bhopal', 'BPL, JBP')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_CIT_CIB_CODES(CIT_CIB_ID, CIT_CIB_CODE, DESCRIPTION, LOCATION, TAN_3_CHAR) VALUES(4, '04', 'CIT (CIB)', 'Bhubaneshwar', 'BBN')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_CIT_CIB_CODES(CIT_CIB_ID, CIT_CIB_CODE, DESCRIPTION, LOCATION, TAN_3_CHAR) VALUES(5, '05', 'CIT (CIB)', 'Chandigarh', 'PTL, JLD, AMR, RTK')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_CIT_CIB_CODES(CIT_CIB_ID, CIT_CIB_CODE, DESCRIPTION, LOCATION, TAN_3_CHAR) VALUES(6, '06', 'CIT (CIB)', 'Chennai', 'CHE, CMB, MRI')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_CIT_CIB_CODES(CIT_CIB_ID, CIT_CIB_CODE, DESCRIPTION, LOCATION, TAN_3_CHAR) VALUES(7, '07', 'CIT (CIB)', 'Guwahati', 'SHL')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_CIT_CIB_CODES(CIT_CIB_ID, CIT_CIB_CODE, DESCRIPTION, LOCATION, TAN_3_CHAR) VALUES(8, '08', 'CIT (CIB)', 'Hyderabad', 'HYD, VPN')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_CIT_CIB_CODES(CIT_CIB_ID, CIT_CIB_CODE, DESCRIPTION, LOCATION, TAN_3_CHAR) VALUES(9, '09', 'CIT (CIB)', 'Jaipur', 'JPR, JDH')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_CIT_CIB_CODES(CIT_CIB_ID, CIT_CIB_CODE, DESCRIPTION, LOCATION, TAN_3_CHAR) VALUES(10, '10', 'CIT (CIB)', 'Kanpur', 'KNP, AGR, MRT')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_CIT_CIB_CODES(CIT_CIB_ID, CIT_CIB_CODE, DESCRIPTION, LOCATION, TAN_3_CHAR) VALUES(11, '11', 'CIT (CIB)', 'Kochi', 'TVD, CHN')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_CIT_CIB_CODES(CIT_CIB_ID, CIT_CIB_CODE, DESCRIPTION, LOCATION, TAN_3_CHAR) VALUES(12, '12', 'CIT (CIB)', 'Kolkata', 'CAL')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_CIT_CIB_CODES(CIT_CIB_ID, CIT_CIB_CODE, DESCRIPTION, LOCATION, TAN_3_CHAR) VALUES(13, '13', 'CIT (CIB)', 'Lucknow', 'LKN, ALD')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_CIT_CIB_CODES(CIT_CIB_ID, CIT_CIB_CODE, DESCRIPTION, LOCATION, TAN_3_CHAR) VALUES(14, '14', 'CIT (CIB)', 'Mumbai', 'MUM')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_CIT_CIB_CODES(CIT_CIB_ID, CIT_CIB_CODE, DESCRIPTION, LOCATION, TAN_3_CHAR) VALUES(15, '15', 'CIT (CIB)', 'New Delhi', 'DEL')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_CIT_CIB_CODES(CIT_CIB_ID, CIT_CIB_CODE, DESCRIPTION, LOCATION, TAN_3_CHAR) VALUES(16, '16', 'CIT (CIB)', 'Patna', 'PTN, RCH')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_CIT_CIB_CODES(CIT_CIB_ID, CIT_CIB_CODE, DESCRIPTION, LOCATION, TAN_3_CHAR) VALUES(17, '17', 'CIT (CIB)', 'Pune', 'KLP, NSK, PNE')";
                    dmlService.J_ExecSql(strSQL);
                    // Row 18 follows the row numbered 17 rather than sitting in alphabetical
                    // place; the ids, not the names, set the order.
                    strSQL = "INSERT INTO MST_CIT_CIB_CODES(CIT_CIB_ID, CIT_CIB_CODE, DESCRIPTION, LOCATION, TAN_3_CHAR) VALUES(18, '18', 'CIT (CIB)', 'Nagpur', 'NGP')";
                    dmlService.J_ExecSql(strSQL);

                }
                #endregion

                #region Additional Table MST_STATE
                // Additional Table 
                // Create MST_STATE if not exist
                if (dmlService.J_IsDatabaseObjectExist("MST_STATE") == false)
                {
                    // MST_STATE is created after MST_DISTRICT even though district rows hold state
                    // ids. Only the update in the district block depends on the numbering, and it
                    // takes that from the codes, not from this table. STATE_CODE is two
                    // characters: the id with a leading zero when below 10.
                    strSQL = "CREATE TABLE MST_STATE (\r\n" +
                                        cmnService.J_GetDataType("STATE_ID", J_ColumnType.Integer) + ",\r\n" +
                                        cmnService.J_GetDataType("STATE_NAME", J_ColumnType.String, 75) + ",\r\n" +
                                        cmnService.J_GetDataType("STATE_CODE", J_ColumnType.String, 2) + ")";

                    dmlService.J_ExecSql(strSQL);

                    // The insert names its columns in the order of the values: id, name, code.
                    // Ids run from 1 to 36, and MST_DISTRICT.STATE_ID refers to them.
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (1, 'ANDAMAN AND NICOBAR ISLANDS', '01')";
                    // For example, row 9 is DELHI with code '09'. That is the prefix every Delhi
                    // district code above begins with, so those districts end with STATE_ID 9.
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (2, 'ANDHRA PRADESH', '02')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (3, 'ARUNACHAL PRADESH', '03')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (4, 'ASSAM', '04')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (5, 'BIHAR', '05')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (6, 'CHANDIGARH', '06')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (7, 'DADRA & NAGAR HAVELI', '07')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (8, 'DAMAN & DIU', '08')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (9, 'DELHI', '09')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (10, 'GOA', '10')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (11, 'GUJARAT','11')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (12, 'HARYANA','12')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (13, 'HIMACHAL PRADESH','13')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (14, 'JAMMU & KASHMIR','14')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (15, 'KARNATAKA','15')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (16, 'KERALA','16')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (17, 'LAKSHWADEEP','17')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (18, 'MADHYA PRADESH','18')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (19, 'MAHARASHTRA','19')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (20, 'MANIPUR', '20')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (21, 'MEGHALAYA', '21')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (22, 'MIZORAM', '22')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (23, 'NAGALAND', '23')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (24, 'ORISSA', '24')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (25, 'PONDICHERRY', '25')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (26, 'PUNJAB', '26')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (27, 'RAJASTHAN', '27')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (28, 'SIKKIM', '28')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (29, 'TAMILNADU', '29')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (30, 'TRIPURA', '30')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (31, 'UTTAR PRADESH', '31')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (32, 'WEST BENGAL', '32')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (33, 'CHATISHGARH', '33')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (34, 'UTTARANCHAL', '34')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (35, 'JHARKHAND', '35')";
                    dmlService.J_ExecSql(strSQL);
                    // The last id, 36, is not the prefix of any district code above. The district
                    // row inserted with STATE_ID 36 is moved to 99 by the district update.
                    strSQL = "INSERT INTO MST_STATE (STATE_ID, STATE_NAME, STATE_CODE) VALUES (36, 'TELANGANA', '36')";
                    dmlService.J_ExecSql(strSQL);
                }
                #endregion

                #region Additional Table TRN_BASIF_INFO
                // Additional Table 
                // Create TRN_BASIC_INFO if Not Exist
                if (dmlService.J_IsDatabaseObjectExist("TRN_BASIC_INFO") == false)
                {
                    // TRN_BASIC_INFO is created here with only its identity key, ASST_ID and
                    // COMPANY_ID, the last two given J_DefaultValue.YES. The columns
                    // AIR_MEDIUM_ID, FILLING_DATE and FILLING_PLACE reach it through the ALTER
                    // steps further down, which run on this same call right after creation. Its
                    // ASST_ID values are the ones the +2 shift at the top of the method renumbers.
                    strSQL = "CREATE TABLE TRN_BASIC_INFO (\r\n" +
                                        cmnService.J_GetDataType("BASIC_INFO_ID", J_Identity.YES) + ",\r\n" +
                                        cmnService.J_GetDataType("ASST_ID", J_ColumnType.Long, J_DefaultValue.YES) + ",\r\n" +
                                        cmnService.J_GetDataType("COMPANY_ID", J_ColumnType.Long, J_DefaultValue.YES) + ")";

                    dmlService.J_ExecSql(strSQL);
                }
                #endregion

                #region Additional Table TRN_FILER_INFO
                // Additional Table 
                // Create TRN_FILER_INFO if Not Exist
                if (dmlService.J_IsDatabaseObjectExist("TRN_FILER_INFO") == false)
                {
                    // TRN_FILER_INFO repeats every MST_FILER column with the same types and
                    // lengths, under its own identity key. It adds BASIC_INFO_ID and FILER_ID as
                    // Long columns plus an integer UPDATE_FLAG. The shared names mean a filer
                    // row's fields line up one to one with these.
                    strSQL = "CREATE TABLE TRN_FILER_INFO (\r\n" +
                                        cmnService.J_GetDataType("FILER_INFO_ID", J_Identity.YES) + ",\r\n" +
                                        cmnService.J_GetDataType("BASIC_INFO_ID", J_ColumnType.Long) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_ID", J_ColumnType.Long) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_NAME", J_ColumnType.String, 75) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_TAN", J_ColumnType.String, 10) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_PAN", J_ColumnType.String, 10) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_FLAT_NO", J_ColumnType.String, 8) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_FLOOR_NO", J_ColumnType.String, 3) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_BUILDING_NAME", J_ColumnType.String, 25) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_BLOCK", J_ColumnType.String, 4) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_ROAD", J_ColumnType.String, 60) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_CITY", J_ColumnType.String, 25) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_STATE_ID", J_ColumnType.Integer) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_DISTRICT_ID", J_ColumnType.Integer) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_PIN", J_ColumnType.String, 6) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_STATUS_ID", J_ColumnType.Integer) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_DIT_ID", J_ColumnType.Integer) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_RP_NAME", J_ColumnType.String, 75) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_RP_FATHER_NAME", J_ColumnType.String, 75) + ",\r\n" +
                                        cmnService.J_GetDataType("FILER_RP_DESIG", J_ColumnType.String, 75) + ",\r\n" +
                                        cmnService.J_GetDataType("UPDATE_FLAG", J_ColumnType.Integer) + ",\r\n" +
                                        cmnService.J_GetDataType("INACTIVE_FLAG", J_ColumnType.Integer) + ")";
                    dmlService.J_ExecSql(strSQL);
                }
                #endregion

                #region Additional Table TRN_TD
                // Additional Table 
                // Create TRN_TD if Not Exist
                if (dmlService.J_IsDatabaseObjectExist("TRN_TD") == false)
                {
                    // Each row holds an identity key, SL_NO, BASIC_INFO_ID and the party id. It
                    // also holds a copy of the party columns from MST_TRANSACTING_PARTY with the
                    // same string lengths, then a date, a joint party id, a mode id, a Double
                    // amount and a code id. Unlike the master tables, every column after the key
                    // is created with J_DefaultValue.YES, and the state and district ids are Long
                    // rather than Integer.
                    strSQL = "CREATE TABLE TRN_TD ( " + cmnService.J_GetDataType("TD_ID", J_Identity.YES) + ", " +
                                        cmnService.J_GetDataType("SL_NO", J_ColumnType.Long, J_DefaultValue.YES) + ", " +
                                        cmnService.J_GetDataType("BASIC_INFO_ID", J_ColumnType.Long, J_DefaultValue.YES) + ", " +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_ID", J_ColumnType.Long, J_DefaultValue.YES) + ", " +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_NAME", J_ColumnType.String, 75, J_DefaultValue.YES) + ", " +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_PAN", J_ColumnType.String, 10, J_DefaultValue.YES) + ", " +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_GOVT_NON_GOVT_STATUS", J_ColumnType.String, 4, J_DefaultValue.YES) + ", " +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_FORM_60_61_INDICATOR", J_ColumnType.String, 1, J_DefaultValue.YES) + ", " +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_FLAT_NO", J_ColumnType.String, 8, J_DefaultValue.YES) + ", " +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_FLOOR_NO", J_ColumnType.String, 3, J_DefaultValue.YES) + ", " +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_BUILDING_NAME", J_ColumnType.String, 25, J_DefaultValue.YES) + ", " +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_BLOCK", J_ColumnType.String, 4, J_DefaultValue.YES) + ", " +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_ROAD", J_ColumnType.String, 60, J_DefaultValue.YES) + ", " +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_CITY", J_ColumnType.String, 25, J_DefaultValue.YES) + ", " +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_STATE_ID", J_ColumnType.Long, J_DefaultValue.YES) + ", " +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_DISTRICT_ID", J_ColumnType.Long, J_DefaultValue.YES) + ", " +
                                        cmnService.J_GetDataType("TRANSACTING_PARTY_PIN", J_ColumnType.String, 6, J_DefaultValue.YES) + ", " +
                                        cmnService.J_GetDataType("TRANSACTION_DATE", J_ColumnType.DateTime, J_DefaultValue.YES) + ", " +
                                        cmnService.J_GetDataType("JOINT_TRANSACTING_PARTY_ID", J_ColumnType.Long, J_DefaultValue.YES) + ", " +
                                        cmnService.J_GetDataType("TRANSACTION_MODE_ID", J_ColumnType.Long, J_DefaultValue.YES) + ", " +
                                        cmnService.J_GetDataType("TRANSACTION_AMOUNT", J_ColumnType.Double, J_DefaultValue.YES) + ", " +
                                        cmnService.J_GetDataType("TRANSACTION_CODE_ID", J_ColumnType.Long, J_DefaultValue.YES) + ")";
                    // The creation and update time columns and the two joint-party columns are not
                    // in this statement. A new database gets them from the ALTER steps that follow
                    // on the same call.
                    dmlService.J_ExecSql(strSQL);
                }
                #endregion

                #region Updation for New Version 05-08-2008
                // For TRN_TD DOC 05-08-2008

                if (dmlService.J_IsDatabaseObjectExist("TRN_TD", "DATE_TIME_OF_CREATION") == false)
                {
                    // The guard checks only DATE_TIME_OF_CREATION, and both columns are added
                    // under it as one step. ReturnALTERSyntaxSequelServer is handed the table, the
                    // new column, a type name, an empty size, the null rule and an empty default,
                    // and returns the ALTER statement that J_ExecSql then runs.
                    strSQL = dmlService.ReturnALTERSyntaxSequelServer("TRN_TD", "DATE_TIME_OF_CREATION", "DATE", "", "NULL", "");
                    dmlService.J_ExecSql(strSQL);

                    // Both columns are nullable with no default, so existing TRN_TD rows get NULL
                    // and no UPDATE follows, unlike the NOT NULL columns below.
                    strSQL = dmlService.ReturnALTERSyntaxSequelServer("TRN_TD", "DATE_TIME_OF_UPDATION", "DATE", "", "NULL", "");
                    dmlService.J_ExecSql(strSQL);
                }

                #endregion

                #region AIR 3-AUG-2009

                // Here the check takes a table and a column name, the two-argument form used for
                // each column added from here on.
                if (dmlService.J_IsDatabaseObjectExist("MST_ASSESSMENT", "FVU_VERSION_AIR") == false)
                {
                    // FVU_VERSION_AIR is added as a 20-character text column, NOT NULL, with the
                    // default passed as two double-quote characters.
                    strSQL = dmlService.ReturnALTERSyntaxSequelServer("MST_ASSESSMENT", "FVU_VERSION_AIR", "TEXT", "20", "NOT NULL", "\"\"");
                    dmlService.J_ExecSql(strSQL);

                    // This sets the version text on every MST_ASSESSMENT row, including the two
                    // inserted at the top of the method, replacing the default the ALTER gave
                    // them. It runs only together with the ALTER, so a value written to a row
                    // later is not overwritten on the next call.
                    strSQL = "UPDATE MST_ASSESSMENT SET FVU_VERSION_AIR ='1.4.7'";
                    dmlService.J_ExecSql(strSQL);
                }

                // AIR_MEDIUM_ID is added as a NOT NULL number with default 0.
                if (dmlService.J_IsDatabaseObjectExist("TRN_BASIC_INFO", "AIR_MEDIUM_ID") == false)
                {
                    strSQL = dmlService.ReturnALTERSyntaxSequelServer("TRN_BASIC_INFO", "AIR_MEDIUM_ID", "NUMBER", "", "NOT NULL", "0");
                    dmlService.J_ExecSql(strSQL);

                    // Existing rows are set to 0 explicitly; 0 is not one of the ids 1 to 5 seeded
                    // into PAR_AIR_MEDIUM below.
                    strSQL = "UPDATE TRN_BASIC_INFO SET AIR_MEDIUM_ID = 0";
                    dmlService.J_ExecSql(strSQL);
                }

                if (dmlService.J_IsDatabaseObjectExist("TRN_BASIC_INFO", "FILLING_DATE") == false)
                {
                    // FILLING_DATE is added as a nullable DATETIME with no default, so existing
                    // rows get NULL and no UPDATE is needed. The two time columns on TRN_TD above
                    // use the type name DATE instead.
                    strSQL = dmlService.ReturnALTERSyntaxSequelServer("TRN_BASIC_INFO", "FILLING_DATE", "DATETIME", "", "NULL", "");
                    dmlService.J_ExecSql(strSQL);
                }

                if (dmlService.J_IsDatabaseObjectExist("TRN_BASIC_INFO", "FILLING_PLACE") == false)
                {
                    // FILLING_PLACE follows the pattern of FVU_VERSION_AIR: 25-character text, NOT
                    // NULL, with a default of two double-quote characters.
                    strSQL = dmlService.ReturnALTERSyntaxSequelServer("TRN_BASIC_INFO", "FILLING_PLACE", "TEXT", "25", "NOT NULL", "\"\"");
                    dmlService.J_ExecSql(strSQL);

                    // Every existing row is then set to the empty string, so after the ALTER those
                    // rows hold '' in this column.
                    strSQL = "UPDATE TRN_BASIC_INFO SET FILLING_PLACE =''";
                    dmlService.J_ExecSql(strSQL);
                }

                #region PAR_STATUS
                // PAR_STATUS has its own guard, so it is created whenever it is missing, whatever
                // the column checks above found.
                if (dmlService.J_IsDatabaseObjectExist("PAR_STATUS") == false)
                {
                    // STATUS_ID is Long and STATUS_CODE is 2 characters, though each seeded code
                    // is one letter. FILER_STATUS is an integer that the seed rows set to 1 or 0.
                    strSQL = "CREATE TABLE PAR_STATUS (\r\n" +
                                        cmnService.J_GetDataType("STATUS_ID", J_ColumnType.Long) + ",  \r\n" +
                                        cmnService.J_GetDataType("STATUS_CODE", J_ColumnType.String, 2) + ",                              \r\n" +
                                        cmnService.J_GetDataType("STATUS_DESC", J_ColumnType.String, 75) + ",                              \r\n" +
                                        cmnService.J_GetDataType("FILER_STATUS", J_ColumnType.Integer) + ")";

                    dmlService.J_ExecSql(strSQL);

                    // Seven statuses follow, ids 1 to 7. FILER_STATUS is 1 for 'C', 'G' and 'B'
                    // and 0 for 'I', 'F', 'H' and 'O'. The three with 1 have the descriptions
                    // Company, Govt Office and Banks, the same words PAR_TRANSACTION_CODE uses in
                    // its FILER_STATUS_COMPANY, FILER_STATUS_GOVT and FILER_STATUS_BANK columns.
                    strSQL = "INSERT INTO PAR_STATUS (STATUS_ID,STATUS_CODE, STATUS_DESC, FILER_STATUS) VALUES (1, 'I', 'Individual',0)";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO PAR_STATUS (STATUS_ID,STATUS_CODE, STATUS_DESC, FILER_STATUS) VALUES (2, 'C', 'Company', 1)";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO PAR_STATUS (STATUS_ID,STATUS_CODE, STATUS_DESC, FILER_STATUS) VALUES (3, 'F', 'Firm', 0)";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO PAR_STATUS (STATUS_ID,STATUS_CODE, STATUS_DESC, FILER_STATUS) VALUES (4, 'H', 'HUF', 0)";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO PAR_STATUS (STATUS_ID,STATUS_CODE, STATUS_DESC, FILER_STATUS) VALUES (5, 'G', 'Govt Office', 1)";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO PAR_STATUS (STATUS_ID,STATUS_CODE, STATUS_DESC, FILER_STATUS) VALUES (6, 'B', 'Banks', 1)";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO PAR_STATUS (STATUS_ID,STATUS_CODE, STATUS_DESC, FILER_STATUS) VALUES (7, 'O', 'Others', 0)";
                    dmlService.J_ExecSql(strSQL);
                }

                #endregion

                #region PAR_TRANSACTION_MODE

                if (dmlService.J_IsDatabaseObjectExist("PAR_TRANSACTION_MODE") == false)
                {
                    // PAR_TRANSACTION_MODE maps ids 1 to 5 to a description and a one-letter
                    // TRANSACTION_MODE stored in a 75-character column. The letter is not always
                    // the description's initial: CHEQUE is 'Q' and CREDIT CARD is 'R'.
                    strSQL = "CREATE TABLE PAR_TRANSACTION_MODE (\r\n" +
                                        cmnService.J_GetDataType("TRANSACTION_MODE_ID", J_ColumnType.Integer) + ",                               \r\n" +
                                        cmnService.J_GetDataType("TRANSACTION_MODE_DESC", J_ColumnType.String, 75) + ",\r\n" +
                                        cmnService.J_GetDataType("TRANSACTION_MODE", J_ColumnType.String, 75) + ")";

                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO PAR_TRANSACTION_MODE(TRANSACTION_MODE_ID, TRANSACTION_MODE_DESC, TRANSACTION_MODE) VALUES(1, 'CASH', 'C')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO PAR_TRANSACTION_MODE(TRANSACTION_MODE_ID, TRANSACTION_MODE_DESC, TRANSACTION_MODE) VALUES(2, 'CHEQUE', 'Q')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO PAR_TRANSACTION_MODE(TRANSACTION_MODE_ID, TRANSACTION_MODE_DESC, TRANSACTION_MODE) VALUES(3, 'CREDIT CARD', 'R')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO PAR_TRANSACTION_MODE(TRANSACTION_MODE_ID, TRANSACTION_MODE_DESC, TRANSACTION_MODE) VALUES(4, 'DEMAND DRAFT', 'D')";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO PAR_TRANSACTION_MODE(TRANSACTION_MODE_ID, TRANSACTION_MODE_DESC, TRANSACTION_MODE) VALUES(5, 'OTHERS', 'O')";
                    dmlService.J_ExecSql(strSQL);
                }

                #endregion

                #region PAR_TRANSACTION_CODE

                if (dmlService.J_IsDatabaseObjectExist("PAR_TRANSACTION_CODE") == false)
                {
                    // PAR_TRANSACTION_CODE has ids 1 to 8 with codes '001' to '008', a
                    // whole-number LIMIT_AMOUNT and four 0/1 flags, one per group named in the
                    // column names. The limit and all four flag columns are created with
                    // J_DefaultValue.YES.
                    strSQL = "CREATE TABLE PAR_TRANSACTION_CODE (\r\n" +
                                        cmnService.J_GetDataType("TRANSACTION_CODE_ID", J_ColumnType.Integer) + ",    \r\n" +
                                        cmnService.J_GetDataType("TRANSACTION_CODE", J_ColumnType.String, 75) + ",    \r\n" +
                                        cmnService.J_GetDataType("LIMIT_AMOUNT", J_ColumnType.Long, J_DefaultValue.YES) + ",    \r\n" +
                                        cmnService.J_GetDataType("FILER_STATUS_BANK", J_ColumnType.Integer, J_DefaultValue.YES) + ",    \r\n" +
                                        cmnService.J_GetDataType("FILER_STATUS_COMPANY", J_ColumnType.Integer, J_DefaultValue.YES) + ",    \r\n" +
                                        cmnService.J_GetDataType("FILER_STATUS_GOVT", J_ColumnType.Integer, J_DefaultValue.YES) + ",    \r\n" +
                                        cmnService.J_GetDataType("FILER_STATUS_OTHERS", J_ColumnType.Integer, J_DefaultValue.YES) + ")";

                    dmlService.J_ExecSql(strSQL);

                    // Reading a row: code '001' has LIMIT_AMOUNT 1000000 and only
                    // FILER_STATUS_BANK set. Code '003' below sets BANK, COMPANY and OTHERS, and
                    // it is the only seeded code with OTHERS set.
                    strSQL = "INSERT INTO PAR_TRANSACTION_CODE(TRANSACTION_CODE_ID, TRANSACTION_CODE, LIMIT_AMOUNT, FILER_STATUS_BANK, FILER_STATUS_COMPANY, FILER_STATUS_GOVT, FILER_STATUS_OTHERS) VALUES(1, '001', 1000000, 1, 0, 0, 0)";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO PAR_TRANSACTION_CODE(TRANSACTION_CODE_ID, TRANSACTION_CODE, LIMIT_AMOUNT, FILER_STATUS_BANK, FILER_STATUS_COMPANY, FILER_STATUS_GOVT, FILER_STATUS_OTHERS) VALUES(2, '002', 200000, 1, 1, 0, 0)";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO PAR_TRANSACTION_CODE(TRANSACTION_CODE_ID, TRANSACTION_CODE, LIMIT_AMOUNT, FILER_STATUS_BANK, FILER_STATUS_COMPANY, FILER_STATUS_GOVT, FILER_STATUS_OTHERS) VALUES(3, '003', 200000, 1, 1, 0, 1)";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO PAR_TRANSACTION_CODE(TRANSACTION_CODE_ID, TRANSACTION_CODE, LIMIT_AMOUNT, FILER_STATUS_BANK, FILER_STATUS_COMPANY, FILER_STATUS_GOVT, FILER_STATUS_OTHERS) VALUES(4, '004', 500000, 1, 1, 0, 0)";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO PAR_TRANSACTION_CODE(TRANSACTION_CODE_ID, TRANSACTION_CODE, LIMIT_AMOUNT, FILER_STATUS_BANK, FILER_STATUS_COMPANY, FILER_STATUS_GOVT, FILER_STATUS_OTHERS) VALUES(5, '005', 100000, 1, 1, 0, 0)";
                    dmlService.J_ExecSql(strSQL);
                    // Codes '006' and '007' carry the largest limit, 3000000. They are the only
                    // codes with FILER_STATUS_GOVT set, and every other flag on them is 0.
                    strSQL = "INSERT INTO PAR_TRANSACTION_CODE(TRANSACTION_CODE_ID, TRANSACTION_CODE, LIMIT_AMOUNT, FILER_STATUS_BANK, FILER_STATUS_COMPANY, FILER_STATUS_GOVT, FILER_STATUS_OTHERS) VALUES(6, '006', 3000000, 0, 0, 1, 0)";
                    dmlService.J_ExecSql(strSQL);
                    strSQL = "INSERT INTO PAR_TRANSACTION_CODE(TRANSACTION_CODE_ID, TRANSACTION_CODE, LIMIT_AMOUNT, FILER_STATUS_BANK, FILER_STATUS_COMPANY, FILER_STATUS_GOVT, FILER_STATUS_OTHERS) VALUES(7, '007', 3000000, 0, 0, 1, 0)";
                    dmlService.J_ExecSql(strSQL);
                    // Code '008' has only the BANK flag set, like '001', but with a limit of
                    // 500000.
                    strSQL = "INSERT INTO PAR_TRANSACTION_CODE(TRANSACTION_CODE_ID, TRANSACTION_CODE, LIMIT_AMOUNT, FILER_STATUS_BANK, FILER_STATUS_COMPANY, FILER_STATUS_GOVT, FILER_STATUS_OTHERS) VALUES(8, '008', 500000, 1, 0, 0, 0)";
                    dmlService.J_ExecSql(strSQL);                    
                }

                #endregion

                #region PAR_AIR_MEDIUM

                if (dmlService.J_IsDatabaseObjectExist("PAR_AIR_MEDIUM") == false)
                {
                    // PAR_AIR_MEDIUM seeds five media with ids 1 to 5 and one-letter codes in a
                    // 2-character column. TRN_BASIC_INFO.AIR_MEDIUM_ID is the column with the same
                    // name; rows that existed when that column was added were set to 0.
                    strSQL = "CREATE TABLE PAR_AIR_MEDIUM (\r\n" +
                                        cmnService.J_GetDataType("AIR_MEDIUM_ID", J_ColumnType.Long) + ",  \r\n" +
                                        cmnService.J_GetDataType("AIR_MEDIUM_CODE", J_ColumnType.String, 2) + ",                              \r\n" +
                                        cmnService.J_GetDataType("AIR_MEDIUM_DESC", J_ColumnType.String, 75) + ")";

                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO PAR_AIR_MEDIUM (AIR_MEDIUM_ID, AIR_MEDIUM_CODE, AIR_MEDIUM_DESC) VALUES (1, 'C', 'CD')";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO PAR_AIR_MEDIUM (AIR_MEDIUM_ID, AIR_MEDIUM_CODE, AIR_MEDIUM_DESC) VALUES (2, 'F', 'FLOPPY')";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO PAR_AIR_MEDIUM (AIR_MEDIUM_ID, AIR_MEDIUM_CODE, AIR_MEDIUM_DESC) VALUES (3, 'D', 'DVD')";
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "INSERT INTO PAR_AIR_MEDIUM (AIR_MEDIUM_ID, AIR_MEDIUM_CODE, AIR_MEDIUM_DESC) VALUES (4, 'O', 'OTHERS')";
                    dmlService.J_ExecSql(strSQL);

                    // Id 5 uses code 'I', which is not the initial of its description.
                    strSQL = "INSERT INTO PAR_AIR_MEDIUM (AIR_MEDIUM_ID, AIR_MEDIUM_CODE, AIR_MEDIUM_DESC) VALUES (5, 'I', 'ONLINE')";
                    dmlService.J_ExecSql(strSQL);
                }

                #endregion

                #region TRN_TD

                // JOINT_PARTY_COUNT and JOINT_PARTY_SL_NO are checked and added one at a time, so
                // either can be added even if the other already exists. Both are NOT NULL numbers
                // with default 0, and each ALTER is followed by an UPDATE that sets every existing
                // row to 0.
                if (dmlService.J_IsDatabaseObjectExist("TRN_TD", "JOINT_PARTY_COUNT") == false)
                {
                    strSQL = dmlService.ReturnALTERSyntaxSequelServer("TRN_TD", "JOINT_PARTY_COUNT", "NUMBER", "", "NOT NULL", "0");
                    dmlService.J_ExecSql(strSQL);

                    // This sets 0 on all current TRN_TD rows. It runs only when the column is
                    // first added, so counts written afterwards are left alone on later calls.
                    strSQL = "UPDATE TRN_TD SET JOINT_PARTY_COUNT = 0";
                    dmlService.J_ExecSql(strSQL);
                }

                #endregion

                #region TRN_TD

                // The serial number column follows the same pattern as the count above: NOT NULL
                // with default 0, then an UPDATE of existing rows to 0.
                if (dmlService.J_IsDatabaseObjectExist("TRN_TD", "JOINT_PARTY_SL_NO") == false)
                {
                    strSQL = dmlService.ReturnALTERSyntaxSequelServer("TRN_TD", "JOINT_PARTY_SL_NO", "NUMBER", "", "NOT NULL", "0");
                    dmlService.J_ExecSql(strSQL);

                    strSQL = "UPDATE TRN_TD SET JOINT_PARTY_SL_NO = 0";
                    dmlService.J_ExecSql(strSQL);
                }

                #endregion
                #endregion

                // This is reached only when no exception escaped any step after the assessment
                // block. A failure inside that first block was already absorbed there and does not
                // change this result.
                return true;
            }
            catch (Exception)
            {
                // Any exception escaping the steps after the assessment block lands here. Its
                // details are dropped, the caller sees only false, and the steps already run in
                // this call stay applied.
                return false;
            }
        }
        #endregion

        #endregion
    }
}

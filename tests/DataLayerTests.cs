/*
 * Checks DMLService against an Access database built in a temporary folder, running SQL strings
 * copied from the program and reading the results back through the same service. The constructor
 * saves the global J_Var settings, points them at the folder and only then builds the service.
 * Dispose closes the service, deletes the folder and puts the saved settings back. The tests cover
 * DDL, date literals, locking, joins and functions, transactions, text-file import, combo box
 * filling and the XML connection file. Tests that make the code show an error box use
 * MessagesShownBy, which closes the box so the test is not blocked.
 */
using System;
using System.Data;
using System.IO;
using PRINONEX.Classes;
using Xunit;

namespace PRINONEX.Tests
{
    /// <summary>
    /// The data layer: DMLService through the program's config and the Access stand-in,
    /// on statements taken from the program's code. Each test gets its own blank database.
    /// </summary>
    [Collection("Database")]
    public class DataLayerTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" format (32 hex digits, no hyphens) gives each test instance its own
        /// folder name.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "prinonex-data-" + Guid.NewGuid().ToString("N"));
        private readonly DMLService dmlService;

        /// <summary>
        /// Field initializers run before the constructor body, so these hold the settings as they
        /// were before this test changed them. J_pDBPath is restored too, though this class never
        /// assigns it, so any change made to it during the test is undone.
        /// </summary>
        private readonly J_DatabaseType databaseType = J_Var.J_pDatabaseType;
        private readonly string databaseName = J_Var.J_pDatabaseName, msAccessDatabaseName = J_Var.J_pMsAccessDatabaseName, dbPath = J_Var.J_pDBPath;

        public DataLayerTests()
        {
            Directory.CreateDirectory(folder);
            // All three settings are assigned before DMLService is built. The first test shows the
            // database file then exists in this folder under this name.
            J_Var.J_pDatabaseType = J_DatabaseType.MsAccess;
            J_Var.J_pDatabaseName = folder;
            J_Var.J_pMsAccessDatabaseName = "PRINONEX.mdb";
            dmlService = new DMLService();
        }

        public void Dispose()
        {
            // The service is disposed before the folder is deleted, so no open handle on the .mdb
            // file stands in the way of the recursive delete.
            dmlService.Dispose();
            Directory.Delete(folder, true);
            // Restoring the statics matters because every test class in the "Database" collection
            // reads the same J_Var values.
            J_Var.J_pDatabaseType = databaseType;
            J_Var.J_pDatabaseName = databaseName;
            J_Var.J_pMsAccessDatabaseName = msAccessDatabaseName;
            J_Var.J_pDBPath = dbPath;
        }

        /// <summary>T_SystemMaintenance's TRN_TD and PAR_TRANSACTION_MODE, column types from CommonService.</summary>
        private void CreateTransactionTables()
        {
            // Column clauses come from CommonService. J_Identity.YES makes TD_ID the auto-numbered
            // key, and J_DefaultValue.YES gives a column a default, so inserts that leave it out
            // still work. For the date column that default is today's date.
            CommonService cmnService = new CommonService();
            string strSQL = "CREATE TABLE TRN_TD ( " + cmnService.J_GetDataType("TD_ID", J_Identity.YES) + ", " +
                                cmnService.J_GetDataType("SL_NO", J_ColumnType.Long, J_DefaultValue.YES) + ", " +
                                cmnService.J_GetDataType("BASIC_INFO_ID", J_ColumnType.Long, J_DefaultValue.YES) + ", " +
                                cmnService.J_GetDataType("TRANSACTING_PARTY_NAME", J_ColumnType.String, 75, J_DefaultValue.YES) + ", " +
                                cmnService.J_GetDataType("TRANSACTING_PARTY_PAN", J_ColumnType.String, 10, J_DefaultValue.YES) + ", " +
                                cmnService.J_GetDataType("TRANSACTING_PARTY_PIN", J_ColumnType.String, 6, J_DefaultValue.YES) + ", " +
                                cmnService.J_GetDataType("TRANSACTION_DATE", J_ColumnType.DateTime, J_DefaultValue.YES) + ", " +
                                cmnService.J_GetDataType("JOINT_TRANSACTING_PARTY_ID", J_ColumnType.Long, J_DefaultValue.YES) + ", " +
                                cmnService.J_GetDataType("TRANSACTION_MODE_ID", J_ColumnType.Long, J_DefaultValue.YES) + ", " +
                                cmnService.J_GetDataType("TRANSACTION_AMOUNT", J_ColumnType.Double, J_DefaultValue.YES) + ")";
            // The SQL is passed as the failure message, so a rejected statement is printed in
            // full.
            Assert.True(dmlService.J_ExecSql(strSQL), strSQL);
            // The padding and CRLFs are kept as the program writes them, which shows the engine
            // accepts that whitespace. These columns have no default.
            strSQL = "CREATE TABLE PAR_TRANSACTION_MODE (\r\n" +
                                cmnService.J_GetDataType("TRANSACTION_MODE_ID", J_ColumnType.Integer) + ",                               \r\n" +
                                cmnService.J_GetDataType("TRANSACTION_MODE_DESC", J_ColumnType.String, 75) + ",\r\n" +
                                cmnService.J_GetDataType("TRANSACTION_MODE", J_ColumnType.String, 75) + ")";
            Assert.True(dmlService.J_ExecSql(strSQL), strSQL);
            // The single mode row, with id 1, is what the later mode joins resolve to.
            Assert.True(dmlService.J_ExecSql("INSERT INTO PAR_TRANSACTION_MODE(TRANSACTION_MODE_ID, TRANSACTION_MODE_DESC, TRANSACTION_MODE) VALUES(1, 'CASH', 'C')"));
        }

        /// <summary>Runs the action and closes the message boxes it shows; gives how many it showed.</summary>
        private static int MessagesShownBy(Action action)
        {
            // The WinForms timer only ticks while a message loop runs. On this thread, that
            // happens inside the modal loop of a message box that the action opens.
            int shown = 0;
            using (var timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
                        if (form.Text == J_Var.J_pProjectName) { shown++; form.Close(); break; }
                };
                timer.Start();
                // If the action shows no box, the timer is disposed when the using block ends and
                // the result is 0.
                action();
            }
            return shown;
        }

        private long Count(string table)
        {
            // The count comes back as a long, which is why callers compare it with 0L or 1L.
            return dmlService.J_ReturnNoOfRows("SELECT COUNT(*) FROM " + table, J_QueryType.DirectQuery);
        }

        [Fact]
        public void BlankDatabaseIsMadeFromTheSchemaAndTakesTheSystemMaintenanceDDL()
        {
            // T_LoadLicensedMainForm's structure check and T_CheckDatabaseCompatibility's TOP query.
            Assert.True(dmlService.J_IsDatabaseObjectExist("MST_SETUP"));
            Assert.True(File.Exists(Path.Combine(folder, "PRINONEX.mdb")));
            // TOP 1 with ORDER BY ASST_ID DESC picks the highest assessment id, so the blank
            // database already carries assessment rows.
            Assert.Equal("2021-22", Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT TOP 1 FA_YEAR FROM   MST_ASSESSMENT ORDER BY ASST_ID DESC")));

            // T_SystemMaintenance: an identity column, defaults (today's date for dates), rows without the id, ALTERs.
            Assert.False(dmlService.J_IsDatabaseObjectExist("TRN_TD"));
            CreateTransactionTables();
            // Neither insert names TD_ID, so the identity column numbers the rows 1 and 2 in a new
            // table.
            Assert.True(dmlService.J_ExecSql("INSERT INTO TRN_TD (SL_NO, BASIC_INFO_ID, TRANSACTING_PARTY_PIN) VALUES (1, 1, '010010')"));
            Assert.True(dmlService.J_ExecSql("INSERT INTO TRN_TD (SL_NO, BASIC_INFO_ID) VALUES (2, 1)"));
            // The row with SL_NO 2 is the second insert, so its TD_ID is 2. On the next line, the
            // largest SL_NO among the BASIC_INFO_ID 1 rows is also 2.
            Assert.Equal(2L, dmlService.J_ReturnMaxValue("TRN_TD", "TD_ID", "SL_NO = 2"));
            Assert.Equal(2L, dmlService.J_ReturnMaxValue("TRN_TD", "SL_NO", "BASIC_INFO_ID = 1"));
            // The PIN is stored as text, so its leading zero survives.
            Assert.Equal("010010", dmlService.J_ExecSqlReturnScalar("SELECT TRANSACTING_PARTY_PIN FROM TRN_TD WHERE SL_NO = 1"));
            // Row 2 gave no date, so the column default supplied today's date. The value is read
            // through a DataSet, where it is a DateTime.
            Assert.Equal(DateTime.Today, dmlService.J_ExecSqlReturnDataSet("SELECT TRANSACTION_DATE FROM TRN_TD WHERE SL_NO = 2").Tables[0].Rows[0][0]);
            // The helper builds an ALTER from the table, column, type, size, nullability and
            // default. Rows that already exist take the default, which the next assertion reads as
            // 0.
            Assert.True(dmlService.J_ExecSql(dmlService.ReturnALTERSyntaxSequelServer("TRN_TD", "JOINT_PARTY_COUNT", "NUMBER", "", "NOT NULL", "0")));
            Assert.Equal(0.0, Convert.ToDouble(dmlService.J_ExecSqlReturnScalar("SELECT JOINT_PARTY_COUNT FROM TRN_TD WHERE SL_NO = 2")));

            // The two-argument overload checks for a column in a table rather than for a table.
            Assert.False(dmlService.J_IsDatabaseObjectExist("MST_ASSESSMENT", "FVU_VERSION_AIR"));
            // The default is passed in double quotes. The J_IsRecordExist check below shows that
            // the existing assessment rows hold an empty string afterwards.
            Assert.True(dmlService.J_ExecSql(dmlService.ReturnALTERSyntaxSequelServer("MST_ASSESSMENT", "FVU_VERSION_AIR", "TEXT", "20", "NOT NULL", "\"\"")));
            Assert.True(dmlService.J_IsDatabaseObjectExist("MST_ASSESSMENT", "FVU_VERSION_AIR"));
            // An empty size and an empty default with NULL give a nullable date column.
            Assert.True(dmlService.J_ExecSql(dmlService.ReturnALTERSyntaxSequelServer("TRN_BASIC_INFO", "FILLING_DATE", "DATETIME", "", "NULL", "")));
            Assert.True(dmlService.J_IsRecordExist("MST_ASSESSMENT", "FVU_VERSION_AIR = ''"));
        }

        [Fact]
        public void DateLiteralsAreStoredOnceAndCompareAndReadBackAsDates()
        {
            // PRINONEX.BackupAndRegistry.cs's backup log row, read back by mdiAIR's backup alert.
            Assert.True(dmlService.J_ExecSql("INSERT INTO TRN_BACKUP ( BACKUP_DATE, BACKUP_TIME, BACKUP_PATH, BACKUP_FILE_NAME, BACKUP_NOTES) VALUES ( #12/05/2026#, '09:15:00', '/opt/prinonex', 'PRINON-20261205-091500.mdb', '')"));
            // The scalar is turned into text and parsed again in the current culture before it is
            // compared.
            object backupDate = dmlService.J_ExecSqlReturnScalar("SELECT TOP 1 BACKUP_DATE FROM TRN_BACKUP ORDER BY BACKUP_ID DESC");
            // The literal is read month-first: its first number is the month and its second the
            // day.
            Assert.Equal(new DateTime(2026, 12, 5), Convert.ToDateTime(Convert.ToString(backupDate)));

            // PRINONEX.TextAndMonths.cs: which assessment year a date falls in.
            string strSQL = "SELECT ASST_ID FROM " + "   MST_ASSESSMENT WHERE  #06/15/2021#" + "        BETWEEN START_DATE AND END_DATE";
            // A date in mid-year and the year's last day (next assertion) both fall in assessment
            // 17, because BETWEEN includes both of its ends.
            Assert.Equal(17, Convert.ToInt32(dmlService.J_ReturnId(strSQL)));
            Assert.Equal(17, Convert.ToInt32(dmlService.J_ReturnId("SELECT ASST_ID FROM MST_ASSESSMENT WHERE #03/31/2022# BETWEEN START_DATE AND END_DATE")));

            DataSet dset = dmlService.J_ExecSqlReturnDataSet("SELECT START_DATE FROM MST_ASSESSMENT WHERE ASST_ID = 17");
            // The stored start date comes back as a DateTime, so it compares directly with a
            // constructed value.
            Assert.Equal(new DateTime(2021, 4, 1), dset.Tables[0].Rows[0][0]);
        }

        [Fact]
        public void ReturnLockStampsTheDatabaseClockAndHoldsOffAnotherMachine()
        {
            // PRINONEX.LockBasicInfoEntry: the single-user package's clock goes in as CDATE('<now in
            // the regional format>') and the lock's age comes back through DATEDIFF('n', ...).
            var prinoNex = new PRINONEX.Classes.PRINONEX();
            // These statics are global, so they are saved here and restored in finally, even when
            // an assertion fails.
            long lngBasicInfoId = PRINONEX.Classes.PRINONEX.T_pBasicInfoId;
            string strSerial = PRINONEX.Classes.PRINONEX.T_pProductSerial;
            try
            {
                PRINONEX.Classes.PRINONEX.T_pBasicInfoId = 5;
                PRINONEX.Classes.PRINONEX.T_pProductSerial = "1";
                // The first lock, taken under serial "1", succeeds and writes a row for basic info
                // 5 stamped with the current time.
                Assert.True(prinoNex.LockBasicInfoEntry("Transaction"));
                DateTime locked = (DateTime)dmlService.J_ExecSqlReturnDataSet("SELECT LAST_UPDATED_TIME FROM TEMP_STACK_BASIC_INFO WHERE BASIC_INFO_ID = 5").Tables[0].Rows[0][0];
                // A stamp within one minute of DateTime.Now shows that the lock time is the local
                // clock.
                Assert.True(Math.Abs((DateTime.Now - locked).TotalMinutes) < 1);

                // A different serial stands for another machine. Its attempt meets a lock that is
                // only seconds old.
                PRINONEX.Classes.PRINONEX.T_pProductSerial = "2";
                // The variable needs a value before the lambda may assign it. Starting at true
                // means a false result can only come from the call.
                bool blnLocked = true;
                // The refused lock shows exactly one message box and returns false.
                Assert.Equal(1, MessagesShownBy(() => blnLocked = prinoNex.LockBasicInfoEntry("Transaction")));
                Assert.False(blnLocked);
            }
            finally
            {
                PRINONEX.Classes.PRINONEX.T_pBasicInfoId = lngBasicInfoId;
                PRINONEX.Classes.PRINONEX.T_pProductSerial = strSerial;
            }
        }

        [Fact]
        public void AccessFunctionsJoinsAndConcatenationRunAsTheCodeWritesThem()
        {
            CreateTransactionTables();
            Assert.True(dmlService.J_ExecSql("CREATE TABLE PAR_TRANSACTION_CODE (TRANSACTION_CODE_ID INTEGER, TRANSACTION_CODE TEXT(75))"));
            Assert.True(dmlService.J_ExecSql("INSERT INTO PAR_TRANSACTION_CODE(TRANSACTION_CODE_ID, TRANSACTION_CODE) VALUES(1, '001')"));
            // Raw Access DDL adds the code column with a default of 0.
            Assert.True(dmlService.J_ExecSql("ALTER TABLE TRN_TD ADD TRANSACTION_CODE_ID LONG DEFAULT 0"));
            Assert.True(dmlService.J_ExecSql("INSERT INTO TRN_TD (SL_NO, BASIC_INFO_ID, TRANSACTING_PARTY_NAME, TRANSACTING_PARTY_PAN, TRANSACTION_DATE, TRANSACTION_MODE_ID, TRANSACTION_AMOUNT, TRANSACTION_CODE_ID) VALUES (4, 1, 'RAVI KUMAR', 'ABCPK1234F', #04/30/2021#, 1, 250000, 1)"));
            // JOINT_TRANSACTING_PARTY_ID 1 points at TD_ID 1, which is the first insert above
            // (SL_NO 4), because the identity starts at 1 in a new table.
            Assert.True(dmlService.J_ExecSql("INSERT INTO TRN_TD (SL_NO, BASIC_INFO_ID, TRANSACTING_PARTY_NAME, JOINT_TRANSACTING_PARTY_ID, TRANSACTION_MODE_ID, TRANSACTION_CODE_ID) VALUES (5, 1, 'ASHA KUMAR', 1, 1, 1)"));

            // TrnTD.Records.cs LoadGrid: IIF, + beside a string, CSTR and Access's bracketed joins.
            string strQuery = "SELECT TRN_TD.TD_ID                              AS TD_ID, " +
                       "       TRN_TD.SL_NO                               AS SL_NO, " +
                       "       IIF(TRN_TD.JOINT_TRANSACTING_PARTY_ID > 0, " +
                       "           'YES - ' + CSTR(JOINT_TRN_TD.SL_NO)," +
                       "           '') AS JOINT_TRANSACTING_PARTY_ID, " +
                       "       PAR_TRANSACTION_MODE.TRANSACTION_MODE_DESC AS TRANSACTION_MODE_DESC, " +
                       "       PAR_TRANSACTION_CODE.TRANSACTION_CODE      AS TRANSACTION_CODE " +
                       "  FROM  (((TRN_TD LEFT JOIN TRN_TD AS JOINT_TRN_TD" +
                       "        ON  TRN_TD.JOINT_TRANSACTING_PARTY_ID = JOINT_TRN_TD.TD_ID)" +
                       "        LEFT JOIN PAR_TRANSACTION_MODE" +
                       "        ON TRN_TD.TRANSACTION_MODE_ID = PAR_TRANSACTION_MODE.TRANSACTION_MODE_ID)" +
                       "        LEFT JOIN PAR_TRANSACTION_CODE" +
                       "        ON TRN_TD.TRANSACTION_CODE_ID = PAR_TRANSACTION_CODE.TRANSACTION_CODE_ID)" +
                       "  WHERE TRN_TD.BASIC_INFO_ID = 1 ORDER BY TRN_TD.SL_NO";
            // Access needs each extra join wrapped in its own parentheses. LEFT JOINs keep rows
            // that have no joint party.
            DataTable grid = dmlService.J_ExecSqlReturnDataSet(strQuery).Tables[0];
            Assert.Equal(2, grid.Rows.Count);
            // Rows are ordered by SL_NO. Row 0 (SL_NO 4) has no joint party, so the IIF gives ''.
            // Row 1 joins TD_ID 1, whose SL_NO is 4, so it gives 'YES - ' + '4'.
            Assert.Equal("", grid.Rows[0]["JOINT_TRANSACTING_PARTY_ID"]);
            Assert.Equal("YES - 4", grid.Rows[1]["JOINT_TRANSACTING_PARTY_ID"]);
            Assert.Equal("CASH", grid.Rows[1]["TRANSACTION_MODE_DESC"]);

            // The report SQL's month arithmetic and formats (RptDialog), and & concatenation.
            Assert.Equal("052021", dmlService.J_ExecSqlReturnScalar("SELECT FORMAT(DATEADD(\"M\", 1, TRANSACTION_DATE),'MMYYYY') FROM TRN_TD WHERE SL_NO = 4"));
            Assert.Equal("Apr", dmlService.J_ExecSqlReturnScalar("SELECT FORMAT(TRANSACTION_DATE,'mmm') FROM TRN_TD WHERE SL_NO = 4"));
            // The '0.00' format adds two decimals to the whole amount, giving "250000.00".
            Assert.Equal("250000.00", dmlService.J_ExecSqlReturnScalar("SELECT CSTR(FORMAT(TRANSACTION_AMOUNT,'0.00')) FROM TRN_TD WHERE SL_NO = 4"));
            // DATEDIFF with 'm' counts month boundaries crossed: from April to the following March
            // is 11. The engine returns it as a long.
            Assert.Equal(11L, dmlService.J_ExecSqlReturnScalar("SELECT DATEDIFF('m', TRANSACTION_DATE, #03/31/2022#) FROM TRN_TD WHERE SL_NO = 4"));
            // The test is for the PAN's shape: a non-numeric first character, numeric characters 6
            // to 9 and a non-numeric last character. Only the SL_NO 4 row passes.
            Assert.Equal(1L, dmlService.J_ExecSqlReturnScalar("SELECT COUNT(*) FROM TRN_TD WHERE ISNUMERIC(LEFT(TRANSACTING_PARTY_PAN, 1)) = 0 AND ISNUMERIC(MID(TRANSACTING_PARTY_PAN, 6, 4)) <> 0 AND ISNUMERIC(RIGHT(TRANSACTING_PARTY_PAN, 1)) = 0"));
            // & joins the strings as in Access, giving "RAVI KUMAR [ABCPK1234F]".
            Assert.Equal("RAVI KUMAR [ABCPK1234F]", dmlService.J_ExecSqlReturnScalar("SELECT TRANSACTING_PARTY_NAME & ' [' & TRANSACTING_PARTY_PAN & ']' FROM TRN_TD WHERE SL_NO = 4"));
        }

        [Fact]
        public void RolledBackTransactionLeavesNoRows()
        {
            string strInsert = "INSERT INTO TRN_BACKUP ( BACKUP_DATE, BACKUP_TIME, BACKUP_PATH, BACKUP_FILE_NAME, BACKUP_NOTES) VALUES ( #12/05/2026#, '09:15:00', '', 'B.mdb', '')";

            dmlService.J_BeginTransaction();
            // This overload runs the insert on the transaction's command. The count through the
            // same service then sees the uncommitted row.
            Assert.True(dmlService.J_ExecSql(dmlService.J_pCommand, strInsert));
            Assert.Equal(1L, Count("TRN_BACKUP"));
            // After the rollback the row is gone and the count returns to 0.
            dmlService.J_Rollback();
            Assert.Equal(0L, Count("TRN_BACKUP"));

            // A failing statement is shown and rolls back what the transaction did before it
            // (T_SystemMaintenance's assessment-year shift); the caller's commit has nothing to commit.
            dmlService.J_BeginTransaction();
            Assert.True(dmlService.J_ExecSql(strInsert));
            // The failing update returns false, shows one message and rolls back the insert before
            // it. So the J_Commit that follows leaves the table empty.
            Assert.Equal(1, MessagesShownBy(() => Assert.False(dmlService.J_ExecSql("UPDATE NO_SUCH_TABLE SET ASST_ID = ASST_ID + 2 "))));
            dmlService.J_Commit();
            Assert.Equal(0L, Count("TRN_BACKUP"));

            // A transaction with no failure keeps its row after the commit.
            dmlService.J_BeginTransaction();
            Assert.True(dmlService.J_ExecSql(strInsert));
            dmlService.J_Commit();
            Assert.Equal(1L, dmlService.J_ReturnNoOfRows("SELECT * FROM TRN_BACKUP WHERE BACKUP_FILE_NAME = 'B.mdb'", J_QueryType.DirectQuery));
        }

        [Fact]
        public void TextFileImportMakesATableThatJoinedUpdatesResolve()
        {
            // TrnTD.ExcelImport.cs ImportTextToTables: the Excel rows written as a ^-delimited text file.
            File.WriteAllText(Path.Combine(folder, "schema.ini"), "[TransactionEntry.txt]\r\nColNameHeader=False\r\nFormat=Delimited(^)\r\nMaxScanRows=0\r\nCharacterSet=ANSI\r\n" +
                "Col1=TEMP_TD_ID Integer\r\n                                    Col2=SERIAL_NO Char\r\n                                    Col3=STATE Char\r\n");
            // The second line has nothing between its delimiters, so its SERIAL_NO and STATE
            // import as NULL, as the next assertions show.
            File.WriteAllText(Path.Combine(folder, "TransactionEntry.txt"), "1^1^KERALA^\r\n2^^^\r\n");
            string tbl = "TEMP_TRANSACTION_ENTRY_1";
            // SELECT INTO over the [Text; DATABASE=folder].[file] source creates the table and
            // copies both rows in one statement.
            Assert.True(dmlService.J_ExecSql("SELECT * INTO [" + tbl + "] FROM [Text; DATABASE=" + folder + "].[" + "TransactionEntry" + ".txt]"));
            Assert.Equal(2L, Count(tbl));
            Assert.Equal(2L, dmlService.J_ExecSqlReturnScalar("SELECT TEMP_TD_ID FROM " + tbl + " WHERE SERIAL_NO IS NULL AND STATE IS NULL"));

            // TrnTD.ImportWorksheets.cs NEW_TRANSACTION_PARTY_MASTER_CREATED: state ids through Access's UPDATE ... INNER JOIN ... SET.
            Assert.True(dmlService.J_ExecSql("CREATE TABLE MST_STATE (STATE_ID INTEGER, STATE_NAME TEXT(75), STATE_CODE TEXT(2))"));
            Assert.True(dmlService.J_ExecSql("INSERT INTO MST_STATE (STATE_ID, STATE_CODE, STATE_NAME) VALUES (18, '18', 'KERALA')"));
            // The added STATE_ID is NOT NULL with a default of 0, so every imported row starts at
            // 0.
            Assert.True(dmlService.J_ExecSql(dmlService.ReturnALTERSyntaxSequelServer(tbl, "STATE_ID", "NUMBER", "", "NOT NULL", "0")));
            // Access puts the join before SET in an UPDATE. Row 1's STATE matches the state row
            // and takes 18. Row 2's NULL STATE matches nothing and fails the WHERE, so it keeps 0.
            string strSQL = "UPDATE " + tbl + "       " +
                            "INNER JOIN MST_STATE            ON  " + tbl + ".STATE      = MST_STATE.STATE_NAME      " +
                            "SET       " + tbl + ".STATE_ID   = MST_STATE.STATE_ID      " +
                            "WHERE     " + tbl + ".STATE      <> ''";
            Assert.True(dmlService.J_ExecSql(strSQL));
            Assert.Equal(18, Convert.ToInt32(dmlService.J_ExecSqlReturnScalar("SELECT STATE_ID FROM " + tbl + " WHERE TEMP_TD_ID = 1")));
            Assert.Equal(0, Convert.ToInt32(dmlService.J_ExecSqlReturnScalar("SELECT STATE_ID FROM " + tbl + " WHERE TEMP_TD_ID = 2")));
        }

        [Fact]
        public void ComboBoxesTakeTheQueryRowsWithTheirIdsAndSelectByPosition()
        {
            // TrnTD.cs: the financial years, latest first, after the blank "none chosen" item; the first year selected.
            var cmbFinancialYear = new System.Windows.Forms.ComboBox();
            string strSQL = " SELECT ASST_ID, " + "        FA_YEAR " + " FROM   MST_ASSESSMENT " + " WHERE  VISIBILITY_FLAG = 0 " + " ORDER BY ASST_ID DESC";
            // J_ComboBoxSelectedIndex.YES selects the first query row, not the blank item.
            Assert.True(dmlService.J_PopulateComboBox(strSQL, ref cmbFinancialYear, 1, J_ComboBoxSelectedIndex.YES));
            // 18 items means the blank entry plus 17 query rows.
            Assert.Equal(18, cmbFinancialYear.Items.Count);
            Assert.Equal("2021-22", cmbFinancialYear.Text);
            // GetItemData reads the id stored with the item. The selected newest year carries
            // ASST_ID 17.
            Assert.Equal(17, Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex));

            // RptDialog.LoadDescriptionGrid.cs: an "ALL" entry first; RptDialog.OptionHandlers.cs: a fixed list with the 4th item selected.
            Assert.True(dmlService.J_PopulateComboBox("SELECT ASST_ID, FA_YEAR FROM MST_ASSESSMENT WHERE ASST_ID > 15", ref cmbFinancialYear, "ALL"));
            Assert.Equal(new object[] { "ALL", "2020-21", "2021-22" }, new System.Collections.ArrayList(cmbFinancialYear.Items).ToArray());
            Assert.Equal(0, Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, 0));
            string[] arrItems1 = { "Q1", "Q2", "Q3", "Q4" };
            // The position counts from 1, so 4 selects the fourth string.
            dmlService.J_PopulateComboBox(arrItems1, ref cmbFinancialYear, 4);
            Assert.Equal("Q4", cmbFinancialYear.Text);

            // An unknown column makes the fill fail: one message is shown and the call returns
            // false.
            Assert.Equal(1, MessagesShownBy(() => Assert.False(dmlService.J_PopulateComboBox("SELECT NO_SUCH_ID, FA_YEAR FROM MST_ASSESSMENT", ref cmbFinancialYear))));
        }

        [Fact]
        public void ShippedConnectionFileReadsAndAMissingOneGivesNull()
        {
            // Connection.xml is read from the test output folder, and its first row gives
            // DATABASENAME.
            DataSet dsConnection = dmlService.J_ConvertXmlToDataSet(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Connection.xml"));
            Assert.Equal(".", dsConnection.Tables[0].Rows[0]["DATABASENAME"].ToString());
            // The temporary folder holds no Connection.xml, and a missing file gives null rather
            // than an exception.
            Assert.Null(dmlService.J_ConvertXmlToDataSet(Path.Combine(folder, "Connection.xml")));
        }
    }
}

/*
 * Checks the shared helper services directly, without any form: the SQL fragments CommonService
 * builds for MS Access and for SQL Server, DateService's date text conversions and date box
 * checks, the id list taken from a grid's ticked rows, the number conversions and string slices,
 * and a registry round trip. The SQL tests change the global J_Var.J_pDatabaseType, so the class
 * saves that value when it is constructed and puts it back in Dispose. xUnit builds a new instance
 * for each test and disposes it afterwards, so every test starts from the saved type.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using PRINONEX.Classes;
using Xunit;

namespace PRINONEX.Tests
{
    [Collection("Database")]
    public class CommonServiceTests : IDisposable
    {
        /// <summary>
        /// This is read when xUnit constructs the instance for a test, before the test changes it.
        /// </summary>
        private readonly J_DatabaseType savedType = J_Var.J_pDatabaseType;
        private readonly CommonService cmn = new CommonService();
        private readonly DateService dts = new DateService();

        public void Dispose()
        {
            J_Var.J_pDatabaseType = savedType;
        }

        [Fact]
        public void SqlPiecesForMsAccess()
        {
            J_Var.J_pDatabaseType = J_DatabaseType.MsAccess;
            // Each row holds a condition, a flag, a value and a flag; from the expected results, a
            // last flag of T gives a quoted literal ('Yes') and F leaves the value as an
            // expression (A.Y).
            string[,] arr = { { "A.X = 1", "F", "Yes", "T" }, { "A.X = 0", "F", "A.Y", "F" } };
            string[,] codes = { { "='01'", "T", "Company", "T" } };

            // Access delimits date literals with #, SQL Server with a quote.
            Assert.Equal("#", cmn.J_DateOperator());
            Assert.Equal("IIF(ISNULL(A.N), '', A.N)", cmn.J_SQLDBFormat("A.N", J_ColumnType.String, J_SQLColFormat.NullCheck));
            // Access's ISNULL takes only one argument, so the null check becomes IIF(ISNULL(x),
            // default, x), with '' as the default for text and 0 for numbers.
            Assert.Equal("IIF(ISNULL(SUM(A.V)), 0, SUM(A.V))", cmn.J_SQLDBFormat("SUM(A.V)", J_ColumnType.Double, J_SQLColFormat.NullCheck));
            Assert.Equal("FORMAT(A.D, 'dd/mm/yyyy')", cmn.J_SQLDBFormat("A.D", J_ColumnType.Date, J_SQLColFormat.DateFormatDDMMYYYY));
            Assert.Equal("CCUR(A.V)", cmn.J_SQLDBFormat("A.V", J_SQLColFormat.ConvertToMoney));
            Assert.Equal("IIF(A.X = 1, 'Yes', IIF(A.X = 0, A.Y, NULL))", cmn.J_SQLDBFormat(arr, J_SQLColFormat.Case_End));
            // With the else part, Access falls back to 0 where SQL Server below falls back to '';
            // without it, Access gives NULL and SQL Server has no ELSE at all.
            Assert.Equal("IIF(A.X = 1, 'Yes', IIF(A.X = 0, A.Y, 0))", cmn.J_SQLDBFormat(arr, J_SQLColFormat.Case_End, J_ElsePart.YES));
            // Each code's condition is appended straight after the column, so "A.C" and "='01'"
            // become A.C='01'.
            Assert.Equal("IIF(A.C='01', 'Company', NULL)", cmn.J_SQLDBFormat("A.C", J_SQLColFormat.Case_End, codes));

            // COUNTER is Access's autonumber type, which stands where SQL Server gets INT
            // IDENTITY(1,1).
            Assert.Equal("ID COUNTER", cmn.J_GetDataType("ID", J_Identity.YES));
            Assert.Equal("NAME TEXT(75)", cmn.J_GetDataType("NAME", J_ColumnType.String, 75));
            Assert.Equal("NAME TEXT(10) DEFAULT ''", cmn.J_GetDataType("NAME", J_ColumnType.String, 10, J_DefaultValue.YES));
            Assert.Equal("N LONG DEFAULT 0", cmn.J_GetDataType("N", J_ColumnType.Long, J_DefaultValue.YES));
        }

        [Fact]
        public void SqlPiecesForSqlServer()
        {
            J_Var.J_pDatabaseType = J_DatabaseType.SqlServer;
            string[,] arr = { { "A.X = 1", "F", "Yes", "T" }, { "A.X = 0", "F", "No", "T" } };

            Assert.Equal("'", cmn.J_DateOperator());
            Assert.Equal("ISNULL(A.N, '')", cmn.J_SQLDBFormat("A.N", J_ColumnType.String, J_SQLColFormat.NullCheck));
            Assert.Equal("ISNULL(A.V, 0)", cmn.J_SQLDBFormat("A.V", J_ColumnType.Integer, J_SQLColFormat.NullCheck));
            // Style 103 of CONVERT gives dd/mm/yyyy, the same text that FORMAT gives on Access.
            Assert.Equal("CONVERT(VARCHAR(10), A.D, 103)", cmn.J_SQLDBFormat("A.D", J_SQLColFormat.DateFormatDDMMYYYY));
            Assert.Equal("CASE WHEN A.X = 1 THEN 'Yes' WHEN A.X = 0 THEN 'No' ELSE '' END", cmn.J_SQLDBFormat(arr, J_SQLColFormat.Case_End, J_ElsePart.YES));
            Assert.Equal("CASE WHEN A.X = 1 THEN 'Yes' WHEN A.X = 0 THEN 'No' END", cmn.J_SQLDBFormat(arr, J_SQLColFormat.Case_End));

            Assert.Equal("ID INT IDENTITY(1,1)", cmn.J_GetDataType("ID", J_Identity.YES));
            Assert.Equal("NAME VARCHAR(75)", cmn.J_GetDataType("NAME", J_ColumnType.String, 75));
        }

        [Fact]
        public void DateConversions()
        {
            Assert.Equal("03/31/2020", dts.J_ConvertMMddyyyy("31/03/2020"));
            // "  /  /" is the text of a blank dd/MM/yyyy mask, and it converts to an empty string.
            Assert.Equal("", dts.J_ConvertMMddyyyy("  /  /"));
            Assert.Equal("2024/04/01", dts.J_ConvertyyyyMMdd("01/04/2024"));
            // With the second argument true, the separators are dropped and the time part is
            // ignored.
            Assert.Equal("20240401", dts.J_ConvertyyyyMMdd("2024-04-01 00:00:00", true));
            Assert.Equal(20250331, dts.J_ConvertToIntYYYYMMDD("31/03/2025"));
            // DateTime.ToString uses the current culture, so this assertion holds only if the
            // conversion reads that culture's format.
            Assert.Equal("01/04/2024", dts.J_ConvertddMMyyyy(new DateTime(2024, 4, 1).ToString()));
        }

        [Fact]
        public void DateBoxChecks()
        {
            MaskedTextBox from = new MaskedTextBox { Text = "  /  /" };
            MaskedTextBox to = new MaskedTextBox { Text = "31/03/2024" };

            // The blank box counts as blank, and a filled one does not.
            Assert.True(dts.J_IsBlankDateCheck(ref from, J_ShowMessage.NO));
            Assert.False(dts.J_IsBlankDateCheck(ref to, J_ShowMessage.NO));
            from.Text = "31/02/2024";
            // 31 February does not exist, so this date is invalid.
            Assert.False(dts.J_IsDateValid(from));
            from.Text = "01/04/2023";
            Assert.True(dts.J_IsDateValid(from));
            // The result is true when the first box's date (1 April 2023) is earlier than the
            // second's (31 March 2024); with the boxes swapped it is false.
            Assert.True(dts.J_IsDateGreater(ref from, ref to, J_ShowMessage.NO));
            Assert.False(dts.J_IsDateGreater(ref to, ref from, J_ShowMessage.NO));
        }

        [Fact]
        public void GridSelectedIdsComeFromTickedRows()
        {
            // Turning off the new-row line keeps an empty extra row out of the rows that are
            // scanned.
            DataGridView grid = new DataGridView { AllowUserToAddRows = false };
            grid.Columns.Add(new DataGridViewCheckBoxColumn());
            grid.Columns.Add("ID", "ID");
            grid.Rows.Add(true, "5");
            grid.Rows.Add(false, "7");
            grid.Rows.Add(true, "9");

            // The ids of the ticked rows are joined by commas in row order, with no trailing
            // comma; with no row ticked the result is an empty string.
            Assert.Equal("5,9", cmn.J_GenerateDataGridViewSelectedId(grid));
            grid.Rows[0].Cells[0].Value = false;
            grid.Rows[2].Cells[0].Value = false;
            Assert.Equal("", cmn.J_GenerateDataGridViewSelectedId(grid));
        }

        [Fact]
        public void EmptyTextConvertsToZero()
        {
            Assert.Equal(0, cmn.J_ReturnInt32Value(""));
            Assert.Equal(0L, cmn.J_ReturnInt64Value(""));
            Assert.Equal((short)0, cmn.J_ReturnInt16Value(""));
            Assert.Equal(0L, cmn.J_NullToZero(DBNull.Value));
            Assert.Equal(42, cmn.J_ReturnInt32Value("42"));
            Assert.Equal("ABCDE", cmn.J_Left("ABCDE1234F", 5));
            // The start is counted from 0: index 5 of "ABCDE1234F" is '1', and four characters
            // from there give "1234".
            Assert.Equal("1234", cmn.J_Mid("ABCDE1234F", 5, 4));
            Assert.Equal("F", cmn.J_Right("ABCDE1234F", 1));
        }

        [Fact]
        public void RegistryRoundTrip()
        {
            // A fresh GUID in the key name keeps each run apart from real keys and from other
            // runs.
            string company = "PRINONEXTest" + Guid.NewGuid().ToString("N");
            try
            {
                // A key that does not exist yet reads as an empty string.
                Assert.Equal("", cmn.J_GetRegistryKeyValue(company + "\\AIR", "Serial_No"));
                cmn.J_CreateRegistryKey(company);
                cmn.J_CreateRegistryKey(company, "AIR");
                cmn.J_CreateRegistryKey(company, "AIR", "Serial_No", "12345");
                Assert.Equal("12345", cmn.J_GetRegistryKeyValue(company + "\\AIR", "Serial_No"));
                Assert.Equal("", cmn.J_GetRegistryKeyValue(company + "\\AIR", "Activ_Code"));
            }
            finally
            {
                // The key is deleted from HKEY_CURRENT_USER, where the test expects it to have
                // been created; false means an absent key raises no error.
                Registry.CurrentUser.DeleteSubKeyTree(company, false);
            }
        }
    }
}

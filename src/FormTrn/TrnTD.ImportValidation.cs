/*
 * Checks the imported transaction-entry rows held in the temporary transaction table and records
 * failing cells in the AIR error table, using SQL statements run through dmlService. The work is
 * one pass over the columns in a fixed order. For each column, NULLs are first rewritten to a
 * default, and then that column's checks run, usually a blank test followed by length, format,
 * range or lookup tests. Each check runs a COUNT and, only if it is positive, an INSERT with the
 * same filter, and later checks skip cells that earlier ones already recorded. The form's strSQL
 * and lngRowCount members carry each statement and count between steps, and J_Var.J_pDatabaseType
 * picks the SQL dialect for the PAN and date tests.
 */
using System;
using System.Windows.Forms;


namespace PRINONEX.FormTrn
{
	public partial class TrnTD : Form
	{
		
		/// <summary>
		/// Runs every check on the imported transaction rows and records each failing cell in the
		/// AIR error table, tagged with its cell, column, sheet, error type and colour. A true
		/// result means the checks ran to the end, not that the data is valid. Callers must read
		/// the error table to learn whether any cell failed. False comes back when the error tables
		/// cannot be created, when an error insert fails, or when an exception is caught. Rows
		/// inserted before a failure stay in the error table.
		/// </summary>
		private bool VALIDATE_DATA()
		{
			
			// The sheet name is written into every error record and scopes the already-flagged
			// lookups. A cell recorded under a different sheet does not block the checks that
			// filter on ERR_SHEET.
			string strErrorSheet = "";
			
			// Starts empty and is filled by the database-type switch below. It is the only
			// dialect-dependent name spliced into the PAN layout check, since LEFT, RIGHT and
			// ISNUMERIC are written out directly there.
			string strSubstringFunction = "";
			
			// Set by the same switch to the dialect's upper-casing function name: UPPER for SQL
			// Server and UCASE for Access.
			string strUpperCaseFunction = "";
			
			// Everything from creating the error tables to the last lookup runs inside this try.
			// An exception thrown by any of these calls therefore ends in the catch below instead
			// of reaching the caller.
			try
			{
				// The error tables must exist before any check reads or writes them. Without this
				// step the first NOT IN subquery would fail.
				if (!CREATE_TEMP_ERR_TABLES())
					return false;
				// Only SQL Server and Access are mapped. The substring function name is spliced
				// into the PAN layout check, so any other database type leaves it empty.
				switch (Classes.J_Var.J_pDatabaseType)
				{
					// SUBSTRING and MID both take the text, the start position and the length in
					// that order. This lets the PAN check use one template with either name.
					case PRINONEX.Classes.J_DatabaseType.SqlServer:
						strSubstringFunction = "SUBSTRING";
						strUpperCaseFunction = "UPPER";
						break;
					// Access uses MID and UCASE. Any database type other than these two cases
					// leaves both names empty.
					case PRINONEX.Classes.J_DatabaseType.MsAccess:
						strSubstringFunction = "MID";
						strUpperCaseFunction = "UCASE";
						break;
				}
				
				
				
				// TRANSACTION ENTRY
				
				
				strErrorSheet = "TRANSACTION ENTRY";
				
				// NULL serials become '' so that the equality, ISNUMERIC and NOT IN tests below
				// see a value. The JOINT_PARTY_SL_NO check later selects SERIAL_NO inside NOT IN,
				// where a NULL would make the test match nothing.
				strSQL = "UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " SET SERIAL_NO = '' WHERE SERIAL_NO IS NULL";
				// The result of this update is not checked, unlike the error inserts. If it fails,
				// the checks below still run on whatever SERIAL_NO holds.
				dmlService.J_ExecSql(strSQL);
				
				// Every check follows the same pattern. A COUNT query decides whether to run an
				// INSERT with the same condition, and both skip cells already recorded for this
				// sheet. So a cell gets at most one record from these checks, and the first check
				// it fails decides the error type and colour shown. Reordering the checks changes
				// which error a cell reports. Changing a condition means changing both the count
				// and the insert.
				strSQL = "SELECT COUNT(*) " + "  FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + "  WHERE  (SERIAL_NO = '' " + "  OR     SERIAL_NO = '0') " + "  AND    SERIAL_NO_CELL NOT IN (SELECT ERR_CELL FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "                                        WHERE ERR_SHEET = '" + strErrorSheet + "')";
				// The scalar result is turned into text with Convert.ToString and then into a
				// number by J_ReturnInt32Value before the comparison. This test treats '0' like an
				// empty serial, so a serial of zero is reported Red as a blank value, not as an
				// invalid number.
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				// The count only gates the insert. With zero matching rows the insert would add
				// nothing, so skipping it saves a statement.
				if (lngRowCount > 0)
				{
					
					// The colours are fixed per error type throughout this method. Red is blank,
					// SpringGreen is non-numeric, SteelBlue is duplicate, Chocolate is invalid
					// value, Tomato is format, Tan is length and Beige is out of sequence.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR) " + "  SELECT 'Blank/NULL value', " + "         " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".SERIAL_NO_CELL AS ERROR_CELL, " + "         'SERIAL_NO_CELL', " + "         '" + strErrorSheet + "', " + "         'Red' " + "   FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "        (SELECT ERR_CELL " + "         FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "         WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V " + "   ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".SERIAL_NO_CELL = ERR_V.ERR_CELL " + "  WHERE   ERR_V.ERR_CELL           IS NULL " + "  AND    (" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".SERIAL_NO = '' " + " OR     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".SERIAL_NO  = '0') ";
					// A failed insert makes the method return false at once. Later columns are
					// then left unchecked, and the error table holds only what was recorded so
					// far. Records tagged 'SERIAL_NO_CELL', like this Red one, are what the
					// sequence guard counts later, so any blank serial stops the Beige sequence
					// test.
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}


				// Blank serials are already recorded for this sheet, so this only catches
				// non-empty text that ISNUMERIC rejects.
				strSQL = "SELECT COUNT(*) " + "  FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + "  WHERE  ISNUMERIC(SERIAL_NO) = 0 " + "  AND    SERIAL_NO_CELL NOT IN (SELECT ERR_CELL FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "                                        WHERE ERR_SHEET = '" + strErrorSheet + "')";
				// ISNUMERIC accepts signed and decimal text such as '-3' or '2.5', so such serials
				// pass here and are left to the checks that follow. Text like 'A7' gives 0 and is
				// flagged SpringGreen.
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				// A count of zero means no non-numeric serial remains outside the cells already
				// recorded, and the insert is skipped.
				if (lngRowCount > 0)
				{
					
					// The selection repeats the count's condition in the LEFT JOIN form. The
					// SpringGreen record holds the cell reference from SERIAL_NO_CELL, not the
					// serial value itself.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR) " + "  SELECT 'Should be Numeric', " + "         " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".SERIAL_NO_CELL AS ERROR_CELL, " + "         'SERIAL_NO_CELL', " + "         '" + strErrorSheet + "', " + "         'SpringGreen' " + "  FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "        (SELECT ERR_CELL " + "         FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "         WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V " + "   ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".SERIAL_NO_CELL = ERR_V.ERR_CELL " + "  WHERE   ERR_V.ERR_CELL           IS NULL " + "  AND     ISNUMERIC(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".SERIAL_NO) = 0 ";
					// A false result from the insert ends validation with false, as it does for
					// every insert in this method.
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}


				// The duplicate test compares serials as text and groups all rows, including ones
				// already flagged. This insert does not exclude cells already recorded, so a blank
				// or non-numeric serial that repeats can carry a second SteelBlue record for the
				// same cell. Every row sharing a repeated serial is flagged, not just the later
				// copies.
				strSQL = "SELECT COUNT(SERIAL_NO)" + "FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " GROUP BY SERIAL_NO HAVING COUNT(SERIAL_NO) > 1";
				// Each row of this grouped query is the count for one repeated serial value, so it
				// is 2 or more whenever a repeat exists. SERIAL_NO is compared as text, so '1' and
				// '01' are different values here and are not treated as duplicates.
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				// The gate only tests that a value above zero came back. The insert below works
				// out the repeated serials again by itself.
				if (lngRowCount > 0)
				{
					
					// The INNER JOIN to the grouped serials picks every row whose SERIAL_NO occurs
					// more than once. For example, serials 1, 2, 2, 3 flag both rows with 2.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR) " + "  SELECT 'Duplicate Value', " + "         " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".SERIAL_NO_CELL AS ERROR_CELL, " + "         'SERIAL_NO_CELL', " + "         '" + strErrorSheet + "', " + "         'SteelBlue' " + "  FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " INNER JOIN " + "        (SELECT SERIAL_NO " + "         FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + "         GROUP BY SERIAL_NO " + "         HAVING COUNT(SERIAL_NO) > 1) AS RUN " + "   ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".SERIAL_NO = RUN.SERIAL_NO ";
					// Duplicate records use the same 'SERIAL_NO_CELL' tag, so a repeated serial
					// also keeps the sequence check from running.
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}
				
				
				// Numeric but negative serials are flagged Chocolate. Cells already recorded as
				// blank or non-numeric are skipped.
				strSQL = "SELECT COUNT(*) " + "  FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + "  WHERE " + cmnService.J_SQLDBFormat("SERIAL_NO", PRINONEX.Classes.J_SQLColFormat.ConvertToMoney) + " < 0 " + "  AND    SERIAL_NO_CELL NOT IN (SELECT ERR_CELL FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "                                        WHERE ERR_SHEET = '" + strErrorSheet + "')";
				// J_SQLDBFormat wraps SERIAL_NO in the conversion it produces for ConvertToMoney,
				// so this test compares numbers, not text. Cells already recorded for this sheet
				// as blank, non-numeric or duplicate are kept out by the NOT IN term.
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				// With no negative serial left outside the recorded cells, nothing is written for
				// this check.
				if (lngRowCount > 0)
				{
					
					// The insert builds the money conversion with the table-qualified column,
					// while the count above uses the bare column name. Both refer to the same
					// SERIAL_NO.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR) " + "  SELECT 'Invalid value', " + "         " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".SERIAL_NO_CELL AS ERROR_CELL, " + "         'SERIAL_NO_CELL', " + "         '" + strErrorSheet + "', " + "         'Chocolate' " + "   FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "        (SELECT ERR_CELL " + "         FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "         WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V " + "   ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".SERIAL_NO_CELL = ERR_V.ERR_CELL " + "   WHERE  ERR_V.ERR_CELL           IS NULL " + "   AND    " + cmnService.J_SQLDBFormat(PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".SERIAL_NO", PRINONEX.Classes.J_SQLColFormat.ConvertToMoney) + " < 0 ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}
				
				// This Format Check compares the difference of two ConvertToMoney conversions of
				// SERIAL_NO against zero. The count here and the insert below build the expression
				// the same way, and they must stay identical for the count to gate the right
				// insert.
				strSQL = "SELECT COUNT(*) " + "  FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + "  WHERE  (" + cmnService.J_SQLDBFormat(PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".SERIAL_NO", PRINONEX.Classes.J_SQLColFormat.ConvertToMoney) + " - " + cmnService.J_SQLDBFormat(PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".SERIAL_NO", PRINONEX.Classes.J_SQLColFormat.ConvertToMoney) + ") > 0 " + "  AND    SERIAL_NO_CELL NOT IN (SELECT ERR_CELL FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "                                        WHERE ERR_SHEET = '" + strErrorSheet + "')";
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				// Only a positive count leads to the Tomato insert.
				if (lngRowCount > 0)
				{
					
					// Rows written here are tagged 'SERIAL_NO_CELL' as well, so a Tomato record
					// also counts against the sequence guard.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR) " + "  SELECT 'Format Check', " + "         " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".SERIAL_NO_CELL AS ERROR_CELL, " + "         'SERIAL_NO_CELL', " + "         '" + strErrorSheet + "', " + "         'Tomato' " + "  FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "        (SELECT ERR_CELL " + "         FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "         WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V " + "   ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".SERIAL_NO_CELL = ERR_V.ERR_CELL " + "  WHERE  ERR_V.ERR_CELL           IS NULL " + "  AND    (" + cmnService.J_SQLDBFormat(PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".SERIAL_NO", PRINONEX.Classes.J_SQLColFormat.ConvertToMoney) + " - " + cmnService.J_SQLDBFormat(PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".SERIAL_NO", PRINONEX.Classes.J_SQLColFormat.ConvertToMoney) + ") > 0 ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}
				
				
				// The sequence check runs only while no serial-number error of any kind is on
				// record. The count here is not limited to this sheet. Blank, non-numeric,
				// negative or duplicate serials would make the count-versus-maximum test below
				// meaningless. They could also break the numeric conversion inside MAX.
				strSQL = "SELECT COUNT(*) FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + " WHERE  ERR_COLUMN = 'SERIAL_NO_CELL'";
				// lngRowCount is reused here for a different purpose. It now holds the number of
				// serial-column records in the whole error table, not a number of failing rows.
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				// Zero means the serials passed the blank, numeric, duplicate, negative and format
				// checks above. They are then distinct as text and are numeric values that are
				// neither '0' nor negative.
				if (lngRowCount == 0)
				{
					
					// The row count covers every row of the transaction table, main and
					// joint-party rows alike, since serials are checked on all rows.
					strSQL = "SELECT COUNT(*) FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY;
					// Both values are read through J_ReturnInt32Value and then widened to long, so
					// they are compared as integers.
					long lngEntryCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
					
					// MAX is taken over the ConvertToNumeric form so that the comparison is
					// numeric. Over text, '9' would beat '10', and serials 1 to 10 would give a
					// maximum of 9 against a count of 10.
					strSQL = "SELECT MAX(" + cmnService.J_SQLDBFormat(PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".SERIAL_NO", PRINONEX.Classes.J_SQLColFormat.ConvertToNumeric) + ") FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY;
					// The maximum goes through the same string-to-Int32 path as the counts before
					// it is widened to long.
					long lngMaxSerialNo = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
					
					// Serials that are distinct whole numbers starting at 1 have a maximum equal
					// to the row count. Serials 1, 2, 3 give count 3 and maximum 3, which passes.
					// Serials 1, 2, 4 give count 3 and maximum 4, which fails. Serials 2, 3, 4
					// also fail. Any gap or offset makes the two numbers differ.
					if (lngEntryCount != lngMaxSerialNo)
					{
						
						// When the sequence fails, every serial cell in the table is flagged
						// Beige, not only the ones out of place. This insert does not check for
						// earlier records, but the guard above ensures none exist for this column.
						strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR) " + "  SELECT 'Not in Sequence', " + "         SERIAL_NO_CELL AS ERROR_CELL, " + "         'SERIAL_NO_CELL', " + "         '" + strErrorSheet + "', " + "         'Beige' " + "  FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY;
						// When the sequence passes, nothing is written, and control moves on to
						// the party name checks.
						if (!dmlService.J_ExecSql(strSQL))
							return false;
					}
				}

				// Each text column has its NULLs turned into '' before it is checked, so LEN and
				// equality tests behave the same on both databases. The blank check below still
				// tests IS NULL, which keeps it correct if the update fails.
				strSQL = "UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " SET PARTY_NAME = '' WHERE PARTY_NAME IS NULL";
				// As with SERIAL_NO, the result of this update is ignored, and the checks go on
				// regardless.
				dmlService.J_ExecSql(strSQL);

				// Both this count and its insert use the LEFT JOIN exclusion, so a party-name cell
				// already recorded for this sheet is not recorded again.
				strSQL = "SELECT COUNT(*) " + "   FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "        (SELECT ERR_CELL " + "         FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "         WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V " + "   ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PARTY_NAME_CELL = ERR_V.ERR_CELL " + "  WHERE  ERR_V.ERR_CELL            IS NULL " + "  AND    (" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PARTY_NAME     = '' " + " OR      " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PARTY_NAME    IS NULL) ";
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				// Only a positive count of blank names leads to the Red insert.
				if (lngRowCount > 0)
				{
					
					// Red records for the party name are tagged 'PARTY_NAME_CELL'. From here on no
					// tag is 'SERIAL_NO_CELL', so nothing below affects the sequence guard.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Blank/NULL value', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PARTY_NAME_CELL AS ERROR_CELL, " + "           'PARTY_NAME_CELL', " + "           '" + strErrorSheet + "', " + "           'Red'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PARTY_NAME_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    (" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PARTY_NAME     = '' " + "       OR      " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PARTY_NAME    IS NULL) ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}
				
				
				// A name must be 75 characters or fewer. Blank names are already recorded for this
				// sheet and are skipped here.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PARTY_NAME_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    LEN(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PARTY_NAME) > 75 ";
				// On SQL Server, LEN does not count trailing spaces, so a 75-character name
				// followed by spaces passes there. A name of 76 characters is flagged Tan.
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// The insert selects the same over-length names and records them with the
					// 'Length Check' type and the cell reference.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Length Check', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PARTY_NAME_CELL AS ERROR_CELL, " + "           'PARTY_NAME_CELL', " + "           '" + strErrorSheet + "', " + "           'Tan'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PARTY_NAME_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    LEN(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PARTY_NAME) > 75 ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}

				// NULL PANs become '' so that the blank test and the LEN test below work on text.
				strSQL = "UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " SET PAN = '' WHERE PAN IS NULL";
				dmlService.J_ExecSql(strSQL);


				// The blank test has to come first. An empty PAN has length 0 and would otherwise
				// be reported as a Length Check. Once it is recorded Red, the sheet exclusion
				// keeps it out of the length and layout tests.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL           IS NULL " + "      AND    (" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN     = ''  " + "      OR      " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN    IS NULL) ";
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// Blank PAN cells are recorded Red under the 'PAN_CELL' tag.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Blank/NULL value', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN_CELL AS ERROR_CELL, " + "           'PAN_CELL', " + "           '" + strErrorSheet + "', " + "           'Red'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL           IS NULL " + "      AND    (" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN     = '' " + "       OR      " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN    IS NULL) ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}
				
				// A PAN must be exactly 10 characters. A blank PAN was already flagged Red and is
				// excluded by the ERR_V filter.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN_CELL  = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    LEN(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN) <> 10 ";
				// A 9- or 11-character value is flagged Tan. A 10-character value moves on to the
				// layout check.
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// The Tan insert repeats the <> 10 condition with the same per-sheet
					// exclusion.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Length Check', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN_CELL AS ERROR_CELL, " + "           'PAN_CELL', " + "           '" + strErrorSheet + "', " + "           'Tan'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN_CELL  = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    LEN(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN) <> 10 ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}
				
				// This is the PAN layout check. Characters 1 to 5 must each be non-numeric,
				// characters 6 to 9 together must be numeric, and the last character must be
				// non-numeric (ISNUMERIC gives -1 in Access and 1 in SQL Server). The placeholder
				// 'PANNOTAVBL' is exempt from the layout check. It is exactly 10 characters, so it
				// also passes the length check above. Only PANs that passed the blank and length
				// checks reach this one, because of the ERR_V filter.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL           IS NULL " + "      AND   (ISNUMERIC(LEFT(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN, 1))   <> 0 " + "      OR     ISNUMERIC(" + strSubstringFunction + "(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN, 2, 1)) <> 0 " + "      OR     ISNUMERIC(" + strSubstringFunction + "(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN, 3, 1)) <> 0 " + "      OR     ISNUMERIC(" + strSubstringFunction + "(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN, 4, 1)) <> 0 " + "      OR     ISNUMERIC(" + strSubstringFunction + "(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN, 5, 1)) <> 0 " + "      OR     ISNUMERIC(" + strSubstringFunction + "(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN, 6, 4))  = 0 " + "      OR     ISNUMERIC(RIGHT(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN, 1))   <> 0) " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN     <> 'PANNOTAVBL' ";
				// Tracing 'ABCDE1234F': positions 1 to 5 are letters and each gives 0, positions 6
				// to 9 give '1234', which is numeric, and the final 'F' gives 0. No OR term holds,
				// so the row is not counted. 'ABCD51234F' fails on position 5, and 'ABCDE12X4F'
				// fails because '12X4' is not numeric.
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// The insert carries the same seven OR terms and the 'PANNOTAVBL' exemption. A
					// change to the layout rule has to be made in both statements.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Invalid value', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN_CELL AS ERROR_CELL, " + "           'PAN_CELL', " + "           '" + strErrorSheet + "', " + "           'Chocolate'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL           IS NULL " + "      AND   (ISNUMERIC(LEFT(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN, 1))   <> 0 " + "      OR     ISNUMERIC(" + strSubstringFunction + "(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN, 2, 1)) <> 0 " + "      OR     ISNUMERIC(" + strSubstringFunction + "(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN, 3, 1)) <> 0 " + "      OR     ISNUMERIC(" + strSubstringFunction + "(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN, 4, 1)) <> 0 " + "      OR     ISNUMERIC(" + strSubstringFunction + "(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN, 5, 1)) <> 0 " + "      OR     ISNUMERIC(" + strSubstringFunction + "(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN, 6, 4))  = 0 " + "      OR     ISNUMERIC(RIGHT(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN, 1))   <> 0) " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PAN     <> 'PANNOTAVBL' ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}

				// GOVT, FORM_60_61 and JOINT_PARTY_SL_NO treat a missing value as '0'. NULL and ''
				// are both rewritten before the check, so an empty cell passes as the default and
				// never produces a Blank record.
				strSQL = "UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " SET GOVT = '0' WHERE GOVT IS NULL";
				// Two updates are needed because a NULL never equals ''. Neither statement alone
				// covers both forms of a missing value.
				dmlService.J_ExecSql(strSQL);

				strSQL = "UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " SET GOVT = '0' WHERE GOVT = '' ";
				// After this update, an empty GOVT cell reads '0' and can no longer be told apart
				// from an explicit 0.
				dmlService.J_ExecSql(strSQL);
				
				// After the rewrite above, only '0' and '1' are accepted, compared as text. Values
				// such as ' 1' or '1.0' are flagged.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".GOVT_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL           IS NULL " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".GOVT NOT IN ('0', '1') ";
				// GOVT has no blank check of its own, because the rewrite above leaves no empty
				// value to find.
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// Invalid GOVT values are recorded Chocolate under 'GOVT_CELL'.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Invalid value', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".GOVT_CELL AS ERROR_CELL, " + "           'GOVT_CELL', " + "           '" + strErrorSheet + "', " + "           'Chocolate'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".GOVT_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL           IS NULL " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".GOVT NOT IN ('0', '1') ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}

				// FORM_60_61 gets the same NULL-then-empty rewrite as GOVT, with '0' as the
				// default.
				strSQL = "UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " SET FORM_60_61 = '0' WHERE FORM_60_61 IS NULL";
				dmlService.J_ExecSql(strSQL);

				// This second rewrite catches the empty strings that the first one left alone.
				strSQL = "UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " SET FORM_60_61 = '0' WHERE FORM_60_61 = '' ";
				dmlService.J_ExecSql(strSQL);
				
				// The same two-value rule as GOVT, applied to the Form 60/61 column.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FORM_60_61_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL           IS NULL " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FORM_60_61 NOT IN ('0', '1') ";
				// The exclusion is per sheet through the LEFT JOIN, matching the GOVT check.
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// Invalid values are recorded Chocolate under 'FORM_60_61_CELL'.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Invalid value', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FORM_60_61_CELL AS ERROR_CELL, " + "           'FORM_60_61_CELL', " + "           '" + strErrorSheet + "', " + "           'Chocolate'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FORM_60_61_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL           IS NULL " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FORM_60_61 NOT IN ('0', '1') ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}

				// A flat number is required and limited to 8 characters. Floor, building, block
				// and road below have only a length limit, so a blank value passes.
				strSQL = "UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " SET FLAT_NO = '' WHERE FLAT_NO IS NULL";
				// After this update, the blank test below finds '' for cells that were NULL. Its
				// IS NULL term matters only if the update did not apply.
				dmlService.J_ExecSql(strSQL);

				// The blank test runs before the length test, so a Red flat-number cell is skipped
				// by the length test through the sheet exclusion.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FLAT_NO_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    (" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FLAT_NO     = '' " + "       OR      " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FLAT_NO    IS NULL) ";
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// Blank flat numbers are recorded Red under 'FLAT_NO_CELL'.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Blank/NULL value', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FLAT_NO_CELL AS ERROR_CELL, " + "           'FLAT_NO_CELL', " + "           '" + strErrorSheet + "', " + "           'Red'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FLAT_NO_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    (" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FLAT_NO     = '' " + "       OR      " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FLAT_NO    IS NULL) ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}
				
				
				// 'B-1204/A' has 8 characters and passes. '12345678A' has 9 and is flagged Tan.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FLAT_NO_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    LEN(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FLAT_NO) > 8 ";
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// The Tan insert for flat numbers uses the same > 8 condition as the count.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Length Check', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FLAT_NO_CELL AS ERROR_CELL, " + "           'FLAT_NO_CELL', " + "           '" + strErrorSheet + "', " + "           'Tan'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FLAT_NO_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    LEN(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FLAT_NO) > 8 ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}

				// FLOOR_NO gets only this rewrite and a length test, so an empty value is
				// accepted.
				strSQL = "UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " SET FLOOR_NO = '' WHERE FLOOR_NO IS NULL";
				dmlService.J_ExecSql(strSQL);
				
				// Floor number allows up to 3 characters.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FLOOR_NO_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    LEN(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FLOOR_NO) > 3 ";
				// '12' passes and '1234' is flagged Tan.
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// Over-length floor numbers are recorded under 'FLOOR_NO_CELL'.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Length Check', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FLOOR_NO_CELL AS ERROR_CELL, " + "           'FLOOR_NO_CELL', " + "           '" + strErrorSheet + "', " + "           'Tan'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FLOOR_NO_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    LEN(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".FLOOR_NO) > 3 ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}

				// BUILDING_NAME is optional. The rewrite only makes LEN see '' instead of NULL.
				strSQL = "UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " SET BUILDING_NAME = '' WHERE BUILDING_NAME IS NULL";
				dmlService.J_ExecSql(strSQL);

				// Building name allows up to 25 characters.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".BUILDING_NAME_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    LEN(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".BUILDING_NAME) > 25 ";
				// Names of 26 or more characters are flagged Tan. On SQL Server, trailing spaces
				// are again left out of LEN.
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// The insert mirrors the count, tagging records 'BUILDING_NAME_CELL'.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Length Check', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".BUILDING_NAME_CELL AS ERROR_CELL, " + "           'BUILDING_NAME_CELL', " + "           '" + strErrorSheet + "', " + "           'Tan'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".BUILDING_NAME_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    LEN(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".BUILDING_NAME) > 25 ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}

				// BLOCK is optional too and gets only the NULL rewrite and a length limit.
				strSQL = "UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " SET BLOCK = '' WHERE BLOCK IS NULL";
				dmlService.J_ExecSql(strSQL);

				// Block allows up to 25 characters.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".BLOCK_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    LEN(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".BLOCK) > 25 ";
				// The limit and colour match BUILDING_NAME; only the column and the tag differ.
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// Over-length blocks are recorded under 'BLOCK_CELL'.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Length Check', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".BLOCK_CELL AS ERROR_CELL, " + "           'BLOCK_CELL', " + "           '" + strErrorSheet + "', " + "           'Tan'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".BLOCK_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    LEN(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".BLOCK) > 25 ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}

				// ROAD is optional, so an empty road passes with no record.
				strSQL = "UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " SET ROAD = '' WHERE ROAD IS NULL";
				dmlService.J_ExecSql(strSQL);
				
				// Road allows up to 60 characters.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".ROAD_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    LEN(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".ROAD) > 60 ";
				// A road of 61 characters or more is flagged Tan.
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// Over-length roads are recorded under 'ROAD_CELL'.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Length Check', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".ROAD_CELL AS ERROR_CELL, " + "           'ROAD_CELL', " + "           '" + strErrorSheet + "', " + "           'Tan'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".ROAD_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    LEN(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".ROAD) > 60 ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}

				// After this update, the Red check below sees '' for cells that were NULL.
				strSQL = "UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " SET CITY = '' WHERE CITY IS NULL";
				dmlService.J_ExecSql(strSQL);
				
				// City is required and limited to 25 characters.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".CITY_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    (" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".CITY     = '' " + "       OR      " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".CITY    IS NULL) ";
				// The Red blank record keeps the city cell out of the length test that follows.
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// Blank cities are recorded Red under 'CITY_CELL'.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Blank/NULL value', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".CITY_CELL AS ERROR_CELL, " + "           'CITY_CELL', " + "           '" + strErrorSheet + "', " + "           'Red'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".CITY_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    (" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".CITY     = '' " + "       OR      " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".CITY    IS NULL) ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}
				
				
				// A 26-character city name is flagged Tan. An empty city never reaches this test
				// because its Red record excludes it.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".CITY_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    LEN(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".CITY) > 25 ";
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// The Tan insert for cities repeats the > 25 condition.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Length Check', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".CITY_CELL AS ERROR_CELL, " + "           'CITY_CELL', " + "           '" + strErrorSheet + "', " + "           'Tan'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".CITY_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    LEN(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".CITY) > 25 ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}

				// STATE is rewritten before both its blank check and its lookup. The lookup's
				// STATE <> '' term relies on NULLs having become ''.
				strSQL = "UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + "  SET STATE = '' WHERE STATE IS NULL";
				dmlService.J_ExecSql(strSQL);

				// The blank test on STATE uses the per-sheet LEFT JOIN exclusion, unlike the
				// lookup below.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".STATE_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    (" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".STATE     = '' " + "       OR      " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".STATE    IS NULL) ";
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// Blank states are recorded Red under 'STATE_CELL'.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Blank/NULL value', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".STATE_CELL AS ERROR_CELL, " + "           'STATE_CELL', " + "           '" + strErrorSheet + "', " + "           'Red'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".STATE_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    (" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".STATE     = '' " + "       OR      " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".STATE    IS NULL) ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}
				
				
				// Here and in the district, mode and code lookups, the exclusion looks at ERR_CELL
				// across the whole error table with no sheet filter. A cell recorded under any
				// sheet is skipped. The STATE <> '' term keeps blank states, already flagged Red,
				// from also being reported as invalid.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + "     WHERE  STATE NOT IN (SELECT STATE_NAME FROM MST_STATE) " + "     AND    STATE <> '' " + "     AND    STATE_CELL NOT IN (SELECT ERR_CELL FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + ")";
				// The lookup is an exact text comparison with STATE_NAME, and this statement
				// applies no trimming or case change. If MST_STATE holds a NULL STATE_NAME, NOT IN
				// matches no row and no state is flagged.
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// The insert reads straight from the transaction table with the same three
					// conditions and no join, so both statements must change together.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Invalid value', " + "           STATE_CELL AS ERROR_CELL, " + "           'STATE_CELL', " + "           '" + strErrorSheet + "', " + "           'Chocolate'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + "     WHERE  STATE NOT IN (SELECT STATE_NAME FROM MST_STATE) " + "     AND    STATE <> '' " + "     AND    STATE_CELL NOT IN (SELECT ERR_CELL FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + ")";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}

				// DISTRICT is rewritten before its blank check and its lookup, for the same reason
				// as STATE.
				strSQL = "UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + "  SET DISTRICT = '' WHERE DISTRICT IS NULL";
				dmlService.J_ExecSql(strSQL);
				
				// Blank districts are counted with the per-sheet exclusion.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".DISTRICT_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    (" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".DISTRICT     = '' " + "       OR      " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".DISTRICT    IS NULL) ";
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// Blank districts are recorded Red under 'DISTRICT_CELL'.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Blank/NULL value', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".DISTRICT_CELL AS ERROR_CELL, " + "           'DISTRICT_CELL', " + "           '" + strErrorSheet + "', " + "           'Red'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".DISTRICT_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    (" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".DISTRICT     = '' " + "       OR      " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".DISTRICT    IS NULL) ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}
				
				// The district must match a DISTRICT_NAME in MST_DISTRICT. Blank districts are
				// left to the Red check above.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + "     WHERE  DISTRICT NOT IN (SELECT DISTRICT_NAME FROM MST_DISTRICT) " + "     AND    DISTRICT <> '' " + "     AND    DISTRICT_CELL NOT IN (SELECT ERR_CELL FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + ")";
				// The district is checked on its own and is not matched against the row's state. A
				// NULL DISTRICT_NAME in MST_DISTRICT would likewise leave NOT IN with no matches.
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					
					// The insert repeats the three lookup conditions, including the exclusion
					// across all sheets.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Invalid value', " + "           DISTRICT_CELL AS ERROR_CELL, " + "           'DISTRICT_CELL', " + "           '" + strErrorSheet + "', " + "           'Chocolate'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + "     WHERE  DISTRICT NOT IN (SELECT DISTRICT_NAME FROM MST_DISTRICT) " + "     AND    DISTRICT <> '' " + "     AND    DISTRICT_CELL NOT IN (SELECT ERR_CELL FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + ")";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}

				// After this update, the PIN blank check finds '' for cells that were NULL.
				strSQL = "UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " SET PIN = '' WHERE PIN IS NULL";
				dmlService.J_ExecSql(strSQL);
				
				// The blank PIN check comes first, so a Red PIN cell is skipped by the length
				// test.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PIN_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    (" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PIN     = '' " + "       OR      " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PIN    IS NULL) ";
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// Blank PINs are recorded Red under 'PIN_CELL'.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Blank/NULL value', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PIN_CELL AS ERROR_CELL, " + "           'PIN_CELL', " + "           '" + strErrorSheet + "', " + "           'Red'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PIN_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    (" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PIN     = '' " + "       OR      " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PIN    IS NULL) ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}

				// Only an upper limit of 6 characters is applied to PIN. A shorter non-blank value
				// passes this check, and no numeric test is made on it.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PIN_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    LEN(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PIN) > 6 ";
				// '1234567' has 7 characters and is flagged Tan, while '12345' passes.
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// Over-length PINs are recorded under 'PIN_CELL' with the 'Length Check' type.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Length Check', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PIN_CELL AS ERROR_CELL, " + "           'PIN_CELL', " + "           '" + strErrorSheet + "', " + "           'Tan'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PIN_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    LEN(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".PIN) > 6 ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}

				// A blank or NULL JOINT_PARTY_SL_NO becomes '0', which marks the row as a main
				// party row. All later checks gated on '0' then apply to it.
				strSQL = "UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " SET JOINT_PARTY_SL_NO = '0' WHERE JOINT_PARTY_SL_NO IS NULL";
				// Both rewrites must finish before the reference check and every later check that
				// tests JOINT_PARTY_SL_NO = '0'. Otherwise rows with an empty value would not
				// count as main party rows and would skip those checks.
				dmlService.J_ExecSql(strSQL);

				strSQL = "UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " SET JOINT_PARTY_SL_NO = '0' WHERE JOINT_PARTY_SL_NO = '' ";
				// After both updates, '0' stands for every row that had no joint-party reference.
				dmlService.J_ExecSql(strSQL);
				
				// A non-zero JOINT_PARTY_SL_NO must name the SERIAL_NO of a row whose own
				// JOINT_PARTY_SL_NO is '0', that is, a main party row. For example, a row pointing
				// at serial 1 passes when row 1 has '0'. It fails when row 1 itself points
				// elsewhere or when no serial 1 exists. The match is on text, so it relies on
				// SERIAL_NO having had its NULLs turned into '' earlier. A NULL in a NOT IN list
				// would make the test match nothing.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO NOT IN (SELECT SERIAL_NO FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " WHERE JOINT_PARTY_SL_NO = '0') " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO <> '0' ";
				// A joint-party cell already recorded for this sheet is skipped. Serial errors do
				// not block this check, so a reference can match a serial that failed its own
				// checks.
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// Unmatched references are recorded Chocolate under 'JOINT_PARTY_SL_NO_CELL'.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Invalid value', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO_CELL AS ERROR_CELL, " + "           'JOINT_PARTY_SL_NO_CELL', " + "           '" + strErrorSheet + "', " + "           'Chocolate'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO NOT IN (SELECT SERIAL_NO FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " WHERE JOINT_PARTY_SL_NO = '0') " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO <> '0' ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}

				// TRAN_DATE is blank-checked only for main party rows. A joint-party row with no
				// date is not reported.
				strSQL = "UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " SET TRAN_DATE = '' WHERE TRAN_DATE IS NULL";
				// This rewrite runs on all rows, even though only main party rows are tested
				// below.
				dmlService.J_ExecSql(strSQL);
				
				// From here on, the date, mode, amount and code checks apply only to rows with
				// JOINT_PARTY_SL_NO = '0'. Rows that point at another party are not required to
				// carry these transaction fields.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_DATE_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL           IS NULL " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_DATE             = '' " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO     = '0' ";
				// This blank test checks only for '', so it depends on the rewrite above having
				// turned NULL dates into ''.
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// Blank dates on main party rows are recorded Red under 'TRAN_DATE_CELL'.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Blank/NULL value', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_DATE_CELL AS ERROR_CELL, " + "           'TRAN_DATE_CELL', " + "           '" + strErrorSheet + "', " + "           'Red'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_DATE_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL           IS NULL " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_DATE      = '' " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO = '0' ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}

				// The date validity test is written per database, and strSQL is set only inside
				// the two cases.
				switch (Classes.J_Var.J_pDatabaseType)
				{
					case PRINONEX.Classes.J_DatabaseType.SqlServer:
						// TRAN_DATE is read as text laid out dd/mm/yyyy. Characters 1-2 are the
						// day, 4-5 the month and 7-10 the year. They are rearranged to mm/dd/yyyy
						// before ISDATE is applied. A value in any other layout, or with
						// single-digit parts and no padding, is split at the wrong places and is
						// likely to be flagged.
						strSQL = "SELECT COUNT(*) " + "    FROM    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "           (SELECT ERR_CELL " + "            FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "            WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V " + "     ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_DATE_CELL    = ERR_V.ERR_CELL " + "     WHERE  ERR_V.ERR_CELL              IS NULL " + "     AND    ISDATE(SUBSTRING(TRAN_DATE,4,2) + '/' + SUBSTRING(TRAN_DATE,1,2) + '/' + SUBSTRING(TRAN_DATE,7,4)) = 0 " + "     AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO     = '0' ";
						break;
					case PRINONEX.Classes.J_DatabaseType.MsAccess:
						
						// Access applies ISDATE to the raw text without reordering. The SQL Server
						// branch above reorders the parts first, so each branch must stay in step
						// with its own database.
						strSQL = "SELECT COUNT(*) " + "    FROM    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "           (SELECT ERR_CELL " + "            FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "            WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V " + "     ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_DATE_CELL    = ERR_V.ERR_CELL " + "     WHERE  ERR_V.ERR_CELL              IS NULL " + "     AND    ISDATE(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_DATE) = 0 " + "     AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO     = '0' ";
						break;
				}
				
				// This count runs whichever statement the switch has just built.
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				
				// The insert must use the same dialect branch as the count, so the switch is
				// repeated here.
				if (lngRowCount > 0)
				{
					
					switch (Classes.J_Var.J_pDatabaseType)
					{
						// This is the same reordered ISDATE test as the SQL Server count. An empty
						// date would be rebuilt as '//' and fail ISDATE, so the earlier Red record
						// is what keeps it from getting a second, Chocolate record.
						case PRINONEX.Classes.J_DatabaseType.SqlServer:
							strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Invalid value', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_DATE_CELL AS ERROR_CELL, " + "           'TRAN_DATE_CELL', " + "           '" + strErrorSheet + "', " + "           'Chocolate'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_DATE_CELL    = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL              IS NULL " + "      AND    ISDATE(SUBSTRING(TRAN_DATE,4,2) + '/' + SUBSTRING(TRAN_DATE,1,2) + '/' + SUBSTRING(TRAN_DATE,7,4)) = 0 " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO     = '0' ";
							break;
						case PRINONEX.Classes.J_DatabaseType.MsAccess:
							// The Access insert mirrors the Access count and applies ISDATE to the
							// raw TRAN_DATE.
							strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Invalid value', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_DATE_CELL AS ERROR_CELL, " + "           'TRAN_DATE_CELL', " + "           '" + strErrorSheet + "', " + "           'Chocolate'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_DATE_CELL    = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL              IS NULL " + "      AND    ISDATE(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_DATE) = 0 " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO = '0' ";
							break;
					}
					// One failure check covers whichever insert was built.
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}

				// The range check takes both bounds from cmbFinancialYear at the time of the call.
				// The start comes from the selected item's item data through GetItemData, and the
				// end from the combo's text. A financial year must therefore be selected before
				// validation runs.
				switch (Classes.J_Var.J_pDatabaseType)
				{
					case PRINONEX.Classes.J_DatabaseType.SqlServer:
						// The rebuilt date is converted to text in style 112 (yyyymmdd). As
						// eight-digit text it sorts in the same order as the dates, so a plain
						// string comparison against the financial-year bounds works. It relies on
						// the ISDATE step having already recorded unparseable dates for this
						// sheet, so that the ERR_V filter excludes them here.
						strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_DATE_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL           IS NULL " + "      AND   (CONVERT(CHAR(8),CONVERT(DATETIME,SUBSTRING(TRAN_DATE,4,2) + '/' + SUBSTRING(TRAN_DATE,1,2) + '/' + SUBSTRING(TRAN_DATE,7,4), 102), 112) < " + cmnService.J_DateOperator() + dtService.J_ConvertyyyyMMdd(PrinoNex.T_ReturnStartDateFinancialYear(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), true) + cmnService.J_DateOperator() + "             OR CONVERT(CHAR(8),CONVERT(DATETIME,SUBSTRING(TRAN_DATE,4,2) + '/' + SUBSTRING(TRAN_DATE,1,2) + '/' + SUBSTRING(TRAN_DATE,7,4), 102), 112) > " + cmnService.J_DateOperator() + dtService.J_ConvertyyyyMMdd(PrinoNex.T_ReturnEndDateFinancialYear(cmbFinancialYear.Text), true) + cmnService.J_DateOperator() + " ) " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO = '0' ";
						break;
					case PRINONEX.Classes.J_DatabaseType.MsAccess:
						
						// The Access branch reformats TRAN_DATE through J_SQLDBFormat and CDATE
						// and compares it with date literals wrapped by J_DateOperator. It calls
						// J_ConvertyyyyMMdd without the second argument used in the SQL Server
						// branch.
						strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_DATE_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL           IS NULL " + "      AND   (CDATE(" + cmnService.J_SQLDBFormat(PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_DATE", PRINONEX.Classes.J_SQLColFormat.DateFormatYYYYMMDD) + ")" + "             <" + cmnService.J_DateOperator() + dtService.J_ConvertyyyyMMdd(PrinoNex.T_ReturnStartDateFinancialYear(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex))) + cmnService.J_DateOperator() + "             OR CDATE(" + cmnService.J_SQLDBFormat(PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_DATE", PRINONEX.Classes.J_SQLColFormat.DateFormatYYYYMMDD) + ")" + "             > " + cmnService.J_DateOperator() + dtService.J_ConvertyyyyMMdd(PrinoNex.T_ReturnEndDateFinancialYear(cmbFinancialYear.Text)) + cmnService.J_DateOperator() + " ) " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO = '0' ";
						break;
				}
				
				// Only main party rows whose dates passed the blank and ISDATE checks are counted
				// here, because cells that failed those checks are already recorded for this
				// sheet.
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// Each insert below rebuilds the same bounds from the combo. Count and insert
					// use the same range as long as the selection does not change between them.
					switch (Classes.J_Var.J_pDatabaseType)
					{
						case PRINONEX.Classes.J_DatabaseType.SqlServer:
							// This must keep the same condition as the count above. Otherwise the
							// count could gate an insert that adds a different set of rows.
							strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Invalid value', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_DATE_CELL AS ERROR_CELL, " + "           'TRAN_DATE_CELL', " + "           '" + strErrorSheet + "', " + "           'Chocolate'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_DATE_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL           IS NULL " + "      AND   (CONVERT(CHAR(8),CONVERT(DATETIME,SUBSTRING(TRAN_DATE,4,2) + '/' + SUBSTRING(TRAN_DATE,1,2) + '/' + SUBSTRING(TRAN_DATE,7,4), 102), 112) < " + cmnService.J_DateOperator() + dtService.J_ConvertyyyyMMdd(PrinoNex.T_ReturnStartDateFinancialYear(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex)), true) + cmnService.J_DateOperator() + "             OR CONVERT(CHAR(8),CONVERT(DATETIME,SUBSTRING(TRAN_DATE,4,2) + '/' + SUBSTRING(TRAN_DATE,1,2) + '/' + SUBSTRING(TRAN_DATE,7,4), 102), 112) > " + cmnService.J_DateOperator() + dtService.J_ConvertyyyyMMdd(PrinoNex.T_ReturnEndDateFinancialYear(cmbFinancialYear.Text), true) + cmnService.J_DateOperator() + " ) " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO = '0' ";
							break;
						case PRINONEX.Classes.J_DatabaseType.MsAccess:
							
							// The Access insert repeats the CDATE comparison and the
							// J_ConvertyyyyMMdd calls of the Access count.
							strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Invalid value', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_DATE_CELL AS ERROR_CELL, " + "           'TRAN_DATE_CELL', " + "           '" + strErrorSheet + "', " + "           'Chocolate'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_DATE_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL           IS NULL " + "      AND   (CDATE(" + cmnService.J_SQLDBFormat(PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_DATE", PRINONEX.Classes.J_SQLColFormat.DateFormatYYYYMMDD) + ")" + "             <" + cmnService.J_DateOperator() + dtService.J_ConvertyyyyMMdd(PrinoNex.T_ReturnStartDateFinancialYear(Microsoft.VisualBasic.Compatibility.VB6.Support.GetItemData(cmbFinancialYear, cmbFinancialYear.SelectedIndex))) + cmnService.J_DateOperator() + "             OR CDATE(" + cmnService.J_SQLDBFormat(PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_DATE", PRINONEX.Classes.J_SQLColFormat.DateFormatYYYYMMDD) + ")" + "             > " + cmnService.J_DateOperator() + dtService.J_ConvertyyyyMMdd(PrinoNex.T_ReturnEndDateFinancialYear(cmbFinancialYear.Text)) + cmnService.J_DateOperator() + " ) " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO     = '0' ";
							break;
					}
					// Out-of-range dates are recorded Chocolate, and a failed insert returns false
					// as elsewhere.
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}

				// A blank mode is reported only for main party rows.
				strSQL = "UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + "  SET TRAN_MODE = '' WHERE TRAN_MODE IS NULL";
				// The rewrite applies to every row, joint-party rows included, even though only
				// main party rows are checked below.
				dmlService.J_ExecSql(strSQL);
				
				// The JOINT_PARTY_SL_NO = '0' term limits the blank test to main party rows.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_MODE_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    (" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_MODE     = '' " + "       OR      " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_MODE    IS NULL) " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO     = '0' ";
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// Blank modes on main party rows are recorded Red under 'TRAN_MODE_CELL'.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Blank/NULL value', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_MODE_CELL AS ERROR_CELL, " + "           'TRAN_MODE_CELL', " + "           '" + strErrorSheet + "', " + "           'Red'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_MODE_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    (" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_MODE     = '' " + "       OR      " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_MODE    IS NULL) " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO     = '0' ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}
				
				// The mode is matched against the descriptions in PAR_TRANSACTION_MODE, not
				// against a code column.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + "     WHERE  TRAN_MODE NOT IN (SELECT TRANSACTION_MODE_DESC FROM PAR_TRANSACTION_MODE) " + "     AND    TRAN_MODE <> '' " + "     AND    TRAN_MODE_CELL NOT IN (SELECT ERR_CELL FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + ") " + "     AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO     = '0' ";
				// As with the state lookup, the exclusion covers cells recorded under any sheet. A
				// NULL description in PAR_TRANSACTION_MODE would leave NOT IN with no matches.
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					
					// The insert repeats all four conditions, including the main-party filter.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Invalid value', " + "           TRAN_MODE_CELL AS ERROR_CELL, " + "           'TRAN_MODE_CELL', " + "           '" + strErrorSheet + "', " + "           'Chocolate'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + "     WHERE  TRAN_MODE NOT IN (SELECT TRANSACTION_MODE_DESC FROM PAR_TRANSACTION_MODE) " + "     AND    TRAN_MODE <> '' " + "     AND    TRAN_MODE_CELL NOT IN (SELECT ERR_CELL FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + ") " + "     AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO     = '0' ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}

				// A NULL amount becomes '0', and the next check treats '0' the same as blank. So a
				// missing amount and an explicit zero are both reported as Blank/NULL value in
				// Red, not as invalid.
				strSQL = "UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + "  SET TRAN_AMOUNT = '0' WHERE TRAN_AMOUNT IS NULL";
				// Unlike the text columns above, a NULL amount becomes '0' here, not ''.
				dmlService.J_ExecSql(strSQL);
				
				// '' and '0' are both flagged Red. '0.00' does not equal '0' as text, so this test
				// does not catch it.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_AMOUNT_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL          IS NULL " + "      AND   (" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_AMOUNT       = '' " + "      OR     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_AMOUNT       = '0') " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO = '0' ";
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// Blank or zero amounts on main party rows are recorded Red under
					// 'TRAN_AMOUNT_CELL'.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Blank/NULL value', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_AMOUNT_CELL AS ERROR_CELL, " + "           'TRAN_AMOUNT_CELL', " + "           '" + strErrorSheet + "', " + "           'Red'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_AMOUNT_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL          IS NULL " + "      AND   (" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_AMOUNT       = '' " + "      OR     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_AMOUNT       = '0') " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO = '0' ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}
				
				// Only amounts that are not blank or zero reach this check, because those cells
				// are already recorded for this sheet.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_AMOUNT_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL          IS NULL " + "      AND    ISNUMERIC(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_AMOUNT) = 0 " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO      = '0' ";
				// ISNUMERIC accepts text such as '-250' or '1e3', so such amounts pass here. Text
				// like 'abc' gives 0 and is flagged SpringGreen.
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// Non-numeric amounts are recorded SpringGreen, the same colour used for
					// non-numeric serials.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Should be Numeric', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_AMOUNT_CELL AS ERROR_CELL, " + "           'TRAN_AMOUNT_CELL', " + "           '" + strErrorSheet + "', " + "           'SpringGreen'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_AMOUNT_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL          IS NULL " + "      AND    ISNUMERIC(" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_AMOUNT) = 0 " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO      = '0' ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}
				
				// A negative amount that passed the numeric check is flagged Chocolate. The
				// conversion is the one J_SQLDBFormat produces for ConvertToMoney.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_AMOUNT_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL          IS NULL " + "      AND    " + cmnService.J_SQLDBFormat(PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_AMOUNT", PRINONEX.Classes.J_SQLColFormat.ConvertToMoney) + " < 0 " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO = '0' ";
				// An amount that is numeric and zero or above is not counted here. Cells recorded
				// Red or SpringGreen for this sheet are excluded first.
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// The insert repeats the ConvertToMoney comparison and the main-party filter.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Invalid value', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_AMOUNT_CELL AS ERROR_CELL, " + "           'TRAN_AMOUNT_CELL', " + "           '" + strErrorSheet + "', " + "           'Chocolate'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_AMOUNT_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL          IS NULL " + "      AND    " + cmnService.J_SQLDBFormat(PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_AMOUNT", PRINONEX.Classes.J_SQLColFormat.ConvertToMoney) + " < 0 " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO = '0' ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}

				// A blank code is reported only for main party rows.
				strSQL = "UPDATE " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + "  SET TRAN_CODE = '' WHERE TRAN_CODE IS NULL";
				// The rewrite runs on all rows, so the lookup's TRAN_CODE <> '' term also holds
				// for cells that were NULL.
				dmlService.J_ExecSql(strSQL);
				
				// The blank test on TRAN_CODE is limited to main party rows.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_CODE_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    (" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_CODE     = '' " + "       OR      " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_CODE    IS NULL) " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO = '0' ";
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				
				if (lngRowCount > 0)
				{
					
					// Blank codes are recorded Red under 'TRAN_CODE_CELL'.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Blank/NULL value', " + "           " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_CODE_CELL AS ERROR_CELL, " + "           'TRAN_CODE_CELL', " + "           '" + strErrorSheet + "', " + "           'Red'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + " LEFT JOIN " + "            (SELECT ERR_CELL " + "             FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "             WHERE  ERR_SHEET = '" + strErrorSheet + "') AS ERR_V" + "      ON     " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_CODE_CELL = ERR_V.ERR_CELL " + "      WHERE  ERR_V.ERR_CELL            IS NULL " + "      AND    (" + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_CODE     = '' " + "       OR      " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".TRAN_CODE    IS NULL) " + "      AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO = '0' ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}

				// The code is matched against TRANSACTION_CODE in PAR_TRANSACTION_CODE. Only main
				// party rows are checked.
				strSQL = "SELECT COUNT(*) " + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + "     WHERE  TRAN_CODE NOT IN (SELECT TRANSACTION_CODE FROM PAR_TRANSACTION_CODE) " + "     AND    TRAN_CODE <> '' " + "     AND    TRAN_CODE_CELL NOT IN (SELECT ERR_CELL FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + ") " + "     AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO     = '0' ";
				// The TRAN_CODE <> '' term skips blank codes, which the Red check has already
				// recorded. The exclusion has no sheet filter, like the other lookups.
				lngRowCount = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL)));
				if (lngRowCount > 0)
				{
					
					// The insert repeats all four conditions of the code lookup.
					strSQL = " INSERT INTO " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + "(ERR_TYPE, ERR_CELL, ERR_COLUMN, ERR_SHEET, ERR_COLOR)" + "     SELECT 'Invalid value', " + "           TRAN_CODE_CELL AS ERROR_CELL, " + "           'TRAN_CODE_CELL', " + "           '" + strErrorSheet + "', " + "           'Chocolate'" + "     FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + "     WHERE  TRAN_CODE NOT IN (SELECT TRANSACTION_CODE FROM PAR_TRANSACTION_CODE) " + "     AND    TRAN_CODE <> '' " + "     AND    TRAN_CODE_CELL NOT IN (SELECT ERR_CELL FROM " + PRINONEX.Classes.PRINONEX.T_tblTEMP_ERR_VALIDATION_AIR + ") " + "     AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_TRANSACTION_ENTRY + ".JOINT_PARTY_SL_NO     = '0' ";
					if (!dmlService.J_ExecSql(strSQL))
						return false;
				}
				
				
				
				// True here only means that every statement ran or was skipped by its gate. The
				// NULL-rewriting updates may have failed without stopping the method.
				return true;
			}
			catch (Exception ex)
			{
				// Any exception stops the remaining checks, shows its message to the user and
				// returns false. Records inserted before the failure are not removed.
				cmnService.J_UserMessage(ex.Message);
				// The NULL rewrites already applied to the transaction table also stay in place
				// after this return.
				return false;
			}
		}
	}
}

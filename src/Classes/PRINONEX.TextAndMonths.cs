/*
 * These helpers log a generated file by inserting a row into TRN_FILE_GENERATION_LOG, filter or
 * replace characters in strings, check whether a java process can be started, test whether two
 * dates fall in the same MST_ASSESSMENT period, and find the first or last day of a month. The log
 * insert and the period check build SQL text, quote values through cmnService and run it through
 * dmlService. The insert writes to the class-level strSQL field, while the period check uses local
 * variables. The month methods are plain DateTime arithmetic and need no database.
 */
using System;

namespace PRINONEX.Classes
{
    public sealed partial class PRINONEX
    {
        #region "Function for File Generation Information Insert"
        /// <summary>
        /// Returns whatever success flag dmlService.J_ExecSql reports for the insert. The machine
        /// name is read from the registry first. INPUT_FILE_NAME is taken from the path, so
        /// "C:\out\file.txt" is stored as "file.txt".
        /// </summary>
        public bool T_InsertFileGeneration24GData(long BasicInfoID, string InputFilePath, string DateTime, long NoRecords, double TotTAXAmt, double TotTDSAmt)
        {
            // The registry key is the company name plus the registry folder, and the value read is
            // named after the licensee name. The result is stored as MACHINE_NAME.
            string strMachineName = cmnService.J_GetRegistryKeyValue(T_pCompanyName + "\\" + GetRegistryFolder(), T_RegistrationInfo.Licensee_Name.ToString());
            // String values pass through J_ReplaceQuote before being placed inside single quotes.
            // Numbers are concatenated in their default string form, and TYPE is always the
            // literal '24G'.
            strSQL = "INSERT INTO TRN_FILE_GENERATION_LOG" +
                     "                 (BASIC_INFO_ID," +
                     "                  INPUT_FILE_PATH," +
                     "                  DATE_TIME_OF_CREATION," +
                     "                  NO_OF_RECORDS," +
                     "                  TOTAL_TAX_AMOUNT," +
                     "                  TOTAL_TDS_AMOUNT," +
                     "                  INPUT_FILE_NAME, " +
                     "                  MACHINE_NAME, " +
                     "                  TYPE)" +
                     "     VALUES" +
                     "     (" + BasicInfoID + ", " +
                     "                 '" + cmnService.J_ReplaceQuote(InputFilePath) + "'," +
                     "                '" + cmnService.J_ReplaceQuote(DateTime) + "'," +
                     "                 " + NoRecords + ", " +
                     "                 " + TotTAXAmt + ", " +
                     "                 " + TotTDSAmt + ", " +
                     "                '" + cmnService.J_ReplaceQuote(System.IO.Path.GetFileName(InputFilePath)) + "'," +
                     "                '" + cmnService.J_ReplaceQuote(strMachineName) + "'," +
                     "                '24G')";
            if (dmlService.J_ExecSql(strSQL) == false)
                return false;
            else
                return true;
        }
        #endregion

        #region "Replace the Special Character" 
        /// <summary>
        /// Keeps only the characters allowed for the given type, checked by character code, and
        /// returns them in their original order. Any type without a case returns an empty string.
        /// </summary>
        public string T_ReplaceSpecialCharacters(string StrText, T_Datatype DataType)
        {
            System.Text.StringBuilder strFormatedString = new System.Text.StringBuilder();
            switch (DataType)
            {
                case T_Datatype.Currency:
                    foreach (char charInputString in StrText)
                    {
                        // Currency keeps digits (48 to 57) and '.', so "Rs 1,234.50" becomes
                        // "1234.50".
                        if ((charInputString >= 48 && charInputString <= 57) || charInputString == 46)
                            strFormatedString.Append(charInputString);
                    }
                    break;
                case T_Datatype.Date:
                    foreach (char charInputString in StrText)
                    {
                        // Date keeps digits, '/', ':', space, '-' and ','. It also keeps codes 65
                        // to 122, a range that covers both letter cases and the six symbols that
                        // sit between them, such as '[' and '_'.
                        if ((charInputString >= 48 && charInputString <= 57) || charInputString == 47 || charInputString == 58 || charInputString == 32 || charInputString == 45 || charInputString == 44 || (charInputString >= 65 && charInputString <= 122))
                            strFormatedString.Append(charInputString);
                    }
                    break;
                case T_Datatype.Numeric:
                    foreach (char charInputString in StrText)
                    {
                        // Numeric keeps digits only, so "12-A4" becomes "124".
                        if (charInputString >= 48 && charInputString <= 57)
                            strFormatedString.Append(charInputString);
                    }
                    break;
                case T_Datatype.Text:
                    foreach (char charInputString in StrText)
                    {
                        // Text keeps printable ASCII from space to '~', which drops tabs, line
                        // breaks and every non-ASCII character.
                        if (charInputString >= 32 && charInputString <= 126)
                            strFormatedString.Append(charInputString);
                    }
                    break;
                default:
                    break;
            }
            if (strFormatedString != null)
                return strFormatedString.ToString();
            else
                return "";
        }
        /// <summary>
        /// Replaces every occurrence of each listed punctuation mark with StrReplaceText, so
        /// "a.b/c" with "-" gives "a-b-c".
        /// </summary>
        public string T_ReplaceSpecialCharacters(string StrText, string StrReplaceText)
        {
            string[] strSplChar={",",".","/","!","@","#",
                                "$","%","^","&","*","'",
                                "\"",";","_","(",")",":",
                                "|","[","]"};

            // Replacements run in array order, so replacement text that contains a mark later in
            // the list is itself replaced on a later pass.
            for (int intLop = 0; intLop < strSplChar.Length; intLop++)
            {
                if (StrText.Contains(strSplChar[intLop]))
                {
                    StrText = StrText.Replace(strSplChar[intLop], StrReplaceText);
                }
            }
            return StrText;
        }

        public string RemoveSpecialCharacters(string str)
        {
            // Keeps ASCII letters, digits, underscore, dot and space, so "a-b#c.d" becomes
            // "abc.d".
            return System.Text.RegularExpressions.Regex.Replace(str, "[^a-zA-Z0-9_. ]", "", System.Text.RegularExpressions.RegexOptions.Compiled);
        }
        private static string[] SplitWords(string s)
        {
            // Splits on runs of non-word characters. A leading separator gives an empty first
            // element, so " hi there" yields "", "hi" and "there".
            return System.Text.RegularExpressions.Regex.Split(s, @"\W+");
        }

        public string T_ReplaceAmpersand(string StrText)
        {
            // Doubles each ampersand, so "A&B" becomes "A&&B".
            return StrText.Replace("&", "&&");
        }

        public bool T_DetectCaret(string StrText, string FindChar)
        {
            // Returns true when FindChar occurs anywhere in StrText, including at position 0.
            if ((StrText.IndexOf(FindChar) < 0))
                return false;
            else
                return true;
        }
        /// <summary>
        /// Returns true once a process named "java" has started with "-version". Any exception
        /// while starting or reading it, such as the executable not being found, returns false.
        /// </summary>
        public bool T_CheckJREInstalled()
        {
            try
            {
                System.Diagnostics.Process objCheckJRE = new System.Diagnostics.Process();
                objCheckJRE.StartInfo.UseShellExecute = false;
                objCheckJRE.StartInfo.RedirectStandardOutput = true;
                objCheckJRE.StartInfo.RedirectStandardError = true;
                objCheckJRE.StartInfo.CreateNoWindow = true;
                objCheckJRE.StartInfo.FileName = "java";
                objCheckJRE.StartInfo.Arguments = "-version";
                objCheckJRE.Start();

                // Both redirected streams are read to the end before waiting for exit. Neither the
                // text nor the exit code affects the result.
                string strOutput = objCheckJRE.StandardOutput.ReadToEnd();
                string strError = objCheckJRE.StandardError.ReadToEnd();
                objCheckJRE.WaitForExit();

                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        public bool T_CheckSameFAYear(string Date1, string Date2)
        {
            try
            {
                string strSQL;
                // Each query finds the ASST_ID of the assessment row whose START_DATE to END_DATE
                // range contains the date. The date is converted to MM/dd/yyyy and wrapped in
                // J_DateOperator on both sides.
                strSQL = "SELECT ASST_ID FROM " +
                    "   MST_ASSESSMENT WHERE  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(Date1) + cmnService.J_DateOperator() + "" +
                    "        BETWEEN START_DATE AND END_DATE";
                string strSQL1;
                strSQL1 = "SELECT ASST_ID FROM " +
                    "   MST_ASSESSMENT WHERE  " + cmnService.J_DateOperator() + dtService.J_ConvertMMddyyyy(Date2) + cmnService.J_DateOperator() + "" +
                    "        BETWEEN START_DATE AND END_DATE";
                // The dates share a year only when both IDs convert to the same integer. Any
                // exception during the lookup or the conversion returns false.
                if (Convert.ToInt32(dmlService.J_ReturnId(strSQL)) == Convert.ToInt32(dmlService.J_ReturnId(strSQL1)))
                    return true;
                else
                    return false;
            }
            catch 
            {
                return false;
            }
        }

        #region First and Last Date of Month
        //To Get First Date of the Month    
        public DateTime GetFirstDayOfMonth(DateTime dtDate)
        {
            // set return value to the first day of the month
            // for any date passed in to the method
            // create a new DateTime using the passed in date
            DateTime dtFrom = dtDate;
            // remove all of the days in the month
            // except the first day and set the
            // variable to hold that date
            dtFrom = dtFrom.AddDays(-(dtFrom.Day - 1));
            // return the first day of the month
            return dtFrom;
        }
        public DateTime GetFirstDayOfMonth(int iMonth)
        {
            // The year comes from the current system clock. A month outside 1 to 12 makes the
            // DateTime constructor throw.
            DateTime dtFrom = new DateTime(DateTime.Now.Year, iMonth, 1);
            dtFrom = dtFrom.AddDays(-(dtFrom.Day - 1));
            return dtFrom;
        }
        public DateTime GetFirstDayOfMonth(int iMonth,int Year)
        {
            // Both month and year must be valid for the DateTime constructor, or it throws before
            // any arithmetic.
            DateTime dtFrom = new DateTime(Year, iMonth, 1);
            dtFrom = dtFrom.AddDays(-(dtFrom.Day - 1));
            return dtFrom;
        }

        //To Get Last Date of the Month
        public DateTime GetLastDayOfMonth(DateTime dtDate)
        {
            // set return value to the last day of the month
            // for any date passed in to the method

            // create a new DateTime using the passed in date
            DateTime dtTo = dtDate;

            // advance to the next month
            dtTo = dtTo.AddMonths(1);

            // remove all of the days in the next month
            // to get to the last day of the month
            // and set the variable to hold that date
            dtTo = dtTo.AddDays(-(dtTo.Day));

            // return the last day of the month
            return dtTo;
        }
        public DateTime GetLastDayOfMonth(int iMonth,int Year)
        {
            // For month 2 of a leap year, the first of February moves to the first of March, and
            // subtracting that day's number (1) gives February 29.
            DateTime dtTo = new DateTime(Year, iMonth, 1);
            dtTo = dtTo.AddMonths(1);
            dtTo = dtTo.AddDays(-(dtTo.Day));
            return dtTo;
        }
        public DateTime GetLastDayOfMonth(int iMonth)
        {
            // Uses the current year, so asking for February gives the 28th or 29th depending on
            // when the method runs.
            DateTime dtTo = new DateTime(DateTime.Now.Year, iMonth, 1);
            dtTo = dtTo.AddMonths(1);
            dtTo = dtTo.AddDays(-(dtTo.Day));
            return dtTo;
        }
        #endregion
    }
}

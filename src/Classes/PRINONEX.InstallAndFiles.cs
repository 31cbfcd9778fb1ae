using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Management;
using System.Text;
using Microsoft.Win32;

namespace PRINONEX.Classes
{
    public sealed partial class PRINONEX
    {
        #region Registration

        /// <summary>
        /// The registry folder of this package under HKCU\T_pCompanyName: the package name, the same folder that a client
        /// machine reads its activation code from and deletes when it is detached from the server (T_LoadLicensedMainForm).
        /// The trial copy uses this folder with "(Trial)" appended.
        /// </summary>
        public string GetRegistryFolder()
        {
            return T_pPackageName;
        }

        /// <summary>
        /// Lists the program under the current user's installed programs (Windows' Uninstall key).
        /// </summary>
        public void CreateUninstallRegistry()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall\" + T_pPackageName))
            {
                key.SetValue("DisplayName", J_Var.J_pProjectName);
                key.SetValue("DisplayVersion", T_pPackageVersionNo);
                key.SetValue("Publisher", T_pCompanyName);
                key.SetValue("InstallLocation", System.Windows.Forms.Application.StartupPath);
            }
        }

        /// <summary>
        /// The configuration number of this machine for a registration date given as dd/MM/yyyy: day and month, the hard
        /// disk signature, and the year, e.g. "1312-1A2B3C4D-2026". T_GenerateActivationNumber reads the two four-digit
        /// ends as numbers and the letters of the middle.
        /// </summary>
        public string T_GenerateConfigNo(string RegDate)
        {
            string strDate = RegDate.Replace("/", "");
            return cmnService.J_Left(strDate, 4) + "-" + GetHardDiskSignatureId() + "-" + cmnService.J_Right(strDate, 4);
        }

        /// <summary>
        /// The disk signature of the first hard disk (WMI Win32_DiskDrive, index 0) in hexadecimal; "" where it can't be
        /// read.
        /// </summary>
        public string GetHardDiskSignatureId()
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT Signature FROM Win32_DiskDrive WHERE Index = 0"))
                {
                    foreach (ManagementObject disk in searcher.Get())
                    {
                        if (disk["Signature"] != null)
                            return Convert.ToUInt32(disk["Signature"]).ToString("X8");
                    }
                }
            }
            catch
            {
            }
            return "";
        }

        #endregion

        #region Excel and text files

        /// <summary>
        /// Whether the workbook open on con has the worksheet SheetName, or, when ColumnName is given, that column in its
        /// header row.
        /// </summary>
        public bool T_IsExcelDatabaseObjectExist(string SheetName, string ColumnName, OleDbConnection con)
        {
            DataTable dtSchema = con.GetOleDbSchemaTable(ColumnName == null ? OleDbSchemaGuid.Tables : OleDbSchemaGuid.Columns, null);
            foreach (DataRow row in dtSchema.Rows)
            {
                if (row["TABLE_NAME"].ToString().Trim('\'') != SheetName + "$")
                    continue;
                if (ColumnName == null || row["COLUMN_NAME"].ToString() == ColumnName)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when the file is read-only or can't be opened for writing alone (another program has it open).
        /// </summary>
        public bool T_isFileOpenOrReadOnly(ref string FilePath)
        {
            try
            {
                if ((File.GetAttributes(FilePath) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    return true;
                using (FileStream stream = File.Open(FilePath, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
                return false;
            }
            catch (IOException)
            {
                return true;
            }
            catch (UnauthorizedAccessException)
            {
                return true;
            }
        }

        /// <summary>
        /// Rewrites a text file for the text driver, which takes a double quote as a text delimiter: each double quote
        /// becomes a single quote (ReplaceWithSingleQuote) or is removed.
        /// </summary>
        public void T_ReplaceDoubleQuotesinFile(string FilePath, bool ReplaceWithSingleQuote)
        {
            string strText = File.ReadAllText(FilePath, Encoding.Default);
            File.WriteAllText(FilePath, strText.Replace("\"", ReplaceWithSingleQuote ? "'" : ""), Encoding.Default);
        }

        #endregion

        #region Income Tax

        /// <summary>
        /// Income tax of a resident individual on TotalIncome for the financial year of AsstId (old regime, from 2012-13):
        /// the slab tax (IncomeTaxAmt), the rebate u/s 87A (TaxCreditAmt), the surcharge on the tax after rebate and the
        /// health and education cess (CessAmt) on tax and surcharge. Category: G general, W woman, S senior citizen,
        /// O super senior citizen. A year before 2012-13 gives zeros.
        /// </summary>
        public void CalculateIncomeTaxAmount(int AsstId, string Category, double TotalIncome, out double CessAmt, out double SurchargeAmt, out double TaxCreditAmt, out double IncomeTaxAmt)
        {
            CessAmt = SurchargeAmt = TaxCreditAmt = IncomeTaxAmt = 0;
            int intYear;
            if (!int.TryParse(cmnService.J_Left(ReturnFinancialYear(AsstId), 4), out intYear) || intYear < 2012)
                return;

            double dblExemption = Category == "O" ? 500000 : Category == "S" ? (intYear < 2014 ? 250000 : 300000) : (intYear < 2014 ? 200000 : 250000);
            double[,] dblSlabs = { { 500000, intYear < 2017 ? 0.10 : 0.05 }, { 1000000, 0.20 }, { double.MaxValue, 0.30 } };
            double dblLower = dblExemption;
            for (int intI = 0; intI <= dblSlabs.GetUpperBound(0) && TotalIncome > dblLower; intI++)
            {
                if (dblSlabs[intI, 0] <= dblLower) continue;
                IncomeTaxAmt += (Math.Min(TotalIncome, dblSlabs[intI, 0]) - dblLower) * dblSlabs[intI, 1];
                dblLower = dblSlabs[intI, 0];
            }
            IncomeTaxAmt = Math.Round(IncomeTaxAmt, 0);

            // Rebate u/s 87A: { income limit, most rebate } by year.
            double[] dblRebate = intYear < 2013 ? new double[] { 0, 0 } : intYear < 2016 ? new double[] { 500000, 2000 }
                               : intYear < 2017 ? new double[] { 500000, 5000 } : intYear < 2019 ? new double[] { 350000, 2500 }
                               : new double[] { 500000, 12500 };
            if (TotalIncome <= dblRebate[0])
                TaxCreditAmt = Math.Min(IncomeTaxAmt, dblRebate[1]);

            double dblSurchargeRate = 0;
            if (intYear >= 2019)
                dblSurchargeRate = TotalIncome > 50000000 ? 0.37 : TotalIncome > 20000000 ? 0.25 : TotalIncome > 10000000 ? 0.15 : TotalIncome > 5000000 ? 0.10 : 0;
            else if (intYear >= 2017)
                dblSurchargeRate = TotalIncome > 10000000 ? 0.15 : TotalIncome > 5000000 ? 0.10 : 0;
            else if (intYear >= 2013 && TotalIncome > 10000000)
                dblSurchargeRate = intYear < 2015 ? 0.10 : intYear < 2016 ? 0.12 : 0.15;
            SurchargeAmt = Math.Round((IncomeTaxAmt - TaxCreditAmt) * dblSurchargeRate, 0);

            CessAmt = Math.Round((IncomeTaxAmt - TaxCreditAmt + SurchargeAmt) * (intYear < 2018 ? 0.03 : 0.04), 0);
        }

        #endregion
    }
}

namespace PRINONEX.Classes
{
    /// <summary>
    /// The report dialog's report indexes under the names its handlers switch on (J_Var.J_pReportEnumIndex holds
    /// (int)J_Reports).
    /// </summary>
    public static class J_ReportEnum
    {
        public const int REPORT_CERT_FORM16A26Q = (int)J_Reports.CertForm16A26Q;
        public const int REPORT_CERT_FORM1624Q = (int)J_Reports.CertForm1624Q;
        public const int REPORT_CERT_FORM1624Q_PARTB = (int)J_Reports.CertForm1624QPartB;
        public const int REPORT_CERT_FORM16A27Q = (int)J_Reports.CertForm16A27Q;
        public const int REPORT_CERT_FORM27D27EQ = (int)J_Reports.CertForm27D27EQ;
        public const int REPORT_PARTY_EMPLOYEE_WISE_QUERY_DETAIL = (int)J_Reports.PartyEmployeeWiseDetail;
        public const int REPORT_PARTY_EMPLOYEE_WISE_QUERY_SUMMARY = (int)J_Reports.PartyEmployeeWiseSummary;
        public const int REPORT_CHALLAN_QUERY = (int)J_Reports.ChallanReport;
        public const int REPORT_QUARTER_WISE = (int)J_Reports.QuarterWiseReport;
        public const int REPORT_CHALLAN_WISE_QUERY = (int)J_Reports.ChallanWiseQueryReport;
        public const int REPORT_DEDUCTEE_WISE_QUERY = (int)J_Reports.DeducteeWiseQueryReport;
        public const int REPORT_FILE_GENERATION_LOG = (int)J_Reports.FileGenerationLog;
        public const int REPORT_DEDUCTEE_ENTRIES_WITHOUT_CHALLAN = (int)J_Reports.DeducteeEntriesWithoutChallan;
        // Reports this edition does not hold: no J_Reports value reaches them.
        public const int REPORT_GROUP_DETAILS_LIST = -1;
        public const int REPORT_DEDUCTEE_WISE_QUERY_SUMMARY = -2;
    }

    public static class J_Report
    {
        /// <summary>
        /// The report indexes of the certificate and correction-certificate options: the PDF export folders
        /// (Process...), the batch grid of the correction certificates (ProcessFormNo...) and the return grid
        /// (Display..., reports this edition does not hold).
        /// </summary>
        public enum AirService
        {
            ProcessForm24Q = J_Reports.CertForm16A26Q,
            ProcessFormNo16 = J_Reports.CertForm1624Q,
            ProcessPartBCertificateFiling = J_Reports.CertForm1624QPartB,
            ProcessForm27Q = J_Reports.CertForm16A27Q,
            ProcessFormNo27EQ = J_Reports.CertForm27D27EQ,
            ProcessFormNo26Q = J_Reports.CorrectionCertForm16A26Q,
            ProcessFormNo27Q = J_Reports.CorrectionCertForm16A27Q,
            ProcessFormNo24Q = J_Reports.CorrectionCertForm27D27EQ,
            DisplayFormNo24Q = -1,
            DisplayFormNo26Q = -2,
            DisplayFormNo27Q = -3,
            DisplayFormNo27EQ = -4,
        }
    }

    /// <summary>The flags of J_SQLDBFormat's condition rows: whether the text beside them is a literal.</summary>
    public static class J_Validations
    {
        public const string FLAG_TRUE = "T";
        public const string FLAG_FALSE = "F";
    }

    /// <summary>A method with no arguments handed to Invoke (the report dialog's progress bar).</summary>
    public delegate void MyDelegate();
}

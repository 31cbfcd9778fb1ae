// The report classes: the plainest classes on the Crystal Reports stand-in's ReportClass. Their designs are not
// written: each renders the text objects and data it is given (see stubs/CrystalReports).
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;

namespace PRINONEX.Reports.Certificates
{
    /// <summary>
    /// Implements ICachedReport with no field of its own, so every CreateReport call builds a new
    /// crITR26Q27Q27EQForm and nothing here keeps a reference to it.
    /// </summary>
    public class CachedcrITR26QForm : Component, ICachedReport
    {
        public ReportDocument CreateReport() => new crITR26Q27Q27EQForm();
    }
    /// <summary>
    /// Every class from here down adds no member to ReportClass, so all behave alike; their
    /// separate types only let callers tell one report from another by type.
    /// </summary>
    public class crCertForm1624Q : ReportClass { }
    public class crCertForm1624Q1819 : ReportClass { }
    public class crCertForm16A26Q : ReportClass { }
    public class crCertForm16A27Q : ReportClass { }
    public class crCertForm27D27EQ : ReportClass { }
    public class crCorrForm27A : ReportClass { }
    public class crCorrForm27B : ReportClass { }
    public class crCorrectionCertForm16A26Q : ReportClass { }
    public class crCorrectionCertForm16A27Q : ReportClass { }
    public class crCorrectionCertForm27D27EQ : ReportClass { }
    public class crForm27A : ReportClass { }
    public class crForm27B : ReportClass { }
    public class crITR24QForm : ReportClass { }
    public class crITR24QForm1819 : ReportClass { }
    /// <summary>
    /// This is the type that CachedcrITR26QForm creates. Building it directly gives the same kind
    /// of object, since the cached component does no setup of its own.
    /// </summary>
    public class crITR26Q27Q27EQForm : ReportClass { }
}

namespace PRINONEX.Reports.Listing
{
    /// <summary>
    /// The listing reports follow the certificates' pattern of empty subclasses, so renaming or
    /// moving one only changes the type name that callers must use.
    /// </summary>
    public class crAllCompanyList : ReportClass { }
    public class crCompanyDetails : ReportClass { }
    public class crCompanyList : ReportClass { }
    public class crCompanyWiseDeducteeListWithAddress : ReportClass { }
    public class crCompanyWiseDeducteeListWithoutAddress : ReportClass { }
    public class crCompanyWiseEmployeeList : ReportClass { }
    public class crPANVerification : ReportClass { }
    public class crUnmatchedNames : ReportClass { }
}

namespace PRINONEX.Reports.Transaction
{
    /// <summary>
    /// The transaction reports follow the same pattern. Any per-report setup, such as text objects
    /// or a data source, has to be applied by the caller after construction, since none is done
    /// here.
    /// </summary>
    public class crAdvDeducteeSearch : ReportClass { }
    public class crAllDeductionSummary : ReportClass { }
    public class crChallanReport : ReportClass { }
    public class crChallanWiseQueryReport : ReportClass { }
    public class crCorrectionLog : ReportClass { }
    public class crCorrectionStatement : ReportClass { }
    public class crDeducteeInvalidPAN : ReportClass { }
    public class crDeducteeWiseQueryReport : ReportClass { }
    public class crDeducteeWithoutChallanDeducteeWise : ReportClass { }
    public class crDeducteeWithoutChallanMonthWise : ReportClass { }
    public class crDeducteeWithoutChallanSectionWise : ReportClass { }
    public class crDeductionSummary : ReportClass { }
    public class crEmployeeWiseDetail : ReportClass { }
    public class crEmployeeWiseQueryReport : ReportClass { }
    public class crEmployeeWiseSummary : ReportClass { }
    public class crEmployeesSDNotFound : ReportClass { }
    public class crFileGenerationLog : ReportClass { }
    public class crInvalidPAN : ReportClass { }
    public class crLateDeduction : ReportClass { }
    public class crLateFine : ReportClass { }
    public class crLatePayment : ReportClass { }
    public class crPartyEmployeeWiseDetail : ReportClass { }
    public class crPartyEmployeeWiseSummary : ReportClass { }
    public class crQuarterWiseChallanReport : ReportClass { }
    public class crQuarterWiseChallanReport_2013_14 : ReportClass { }
    public class crQuarterWiseCompanyDetails : ReportClass { }
    public class crQuarterWiseDeducteeReport24Q : ReportClass { }
    public class crQuarterWiseDeducteeReport26Q : ReportClass { }
    public class crQuarterWiseDeducteeReport27EQ : ReportClass { }
    public class crQuarterWiseDeducteeReport27Q : ReportClass { }
    public class crSalaryDetails : ReportClass { }
    public class crShortDeduction : ReportClass { }
    /// <summary>
    /// This is the last of the empty subclasses; a report added the same way needs nothing beyond a
    /// type declaration here.
    /// </summary>
    public class crShortDeductionSD : ReportClass { }
}

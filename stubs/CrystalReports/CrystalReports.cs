// Stand-in for Crystal Reports for .NET (a report renderer that can't be had here): the namespaces that the program
// imports, with the members that the program and ReportService use.
namespace CrystalDecisions.CrystalReports.Engine { }
namespace CrystalDecisions.Shared { }
namespace CrystalDecisions.Windows.Forms { }
namespace CrystalDecisions.ReportSource { }

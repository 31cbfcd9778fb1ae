using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using PRINONEX.Classes;
using Xunit;

namespace PRINONEX.Tests
{
    [Collection("Database")]
    public class ReportTests
    {
        private static DataSet Companies()
        {
            DataTable table = new DataTable("MST_TRANSACTING_PARTY");
            table.Columns.Add("COMPANY_NAME");
            table.Columns.Add("TAN_NO");
            table.Rows.Add("ACME TRADERS", "MUMA12345B");
            table.Rows.Add("BETA MILLS", "PUNB54321C");
            DataSet dset = new DataSet();
            dset.Tables.Add(table);
            return dset;
        }

        [Fact]
        public void PreviewShowsTheReportBoundToItsRowsAndTitles()
        {
            ReportClass rptcls = new PRINONEX.Reports.Listing.crCompanyList();
            string[,] strReportTitle = { { "txtReportTitle", "Company List" } };

            new ReportService().J_PreviewReport(ref rptcls, null, Companies(), strReportTitle);

            Form frmPreview = Application.OpenForms.Cast<Form>().Last(f => f.Name == "frmReportPreview");
            try
            {
                string strShown = frmPreview.Controls.OfType<CrystalReportViewer>().Single().ReportText;
                Assert.Contains("Company List", strShown);
                Assert.Contains("ACME TRADERS | MUMA12345B", strShown);
                Assert.Contains("BETA MILLS | PUNB54321C", strShown);
            }
            finally
            {
                frmPreview.Close();
            }
        }
    }
}

/*
 * Exercises the report service and the report dialog against an Access database folder made for
 * each test. The constructor points the shared J_Var settings at a new temp folder and Dispose
 * deletes it, so every test instance starts with empty storage. Answering runs a call that may
 * raise message boxes, closing each one from a timer and returning their texts. The certificate
 * test uses those texts to see which rule ValidateFields stopped at.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using PRINONEX.Classes;
using PRINONEX.FormRpt;
using Xunit;

namespace PRINONEX.Tests
{
    /// <summary>
    /// The report dialog: ReportService's binding, preview and export of a report class, and the rules
    /// of RptDialog.ValidateFields. Each test gets its own blank database.
    /// </summary>
    [Collection("Database")]
    public class ReportTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a fresh instance per test, so each test gets its own uniquely named folder
        /// under the temp path.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "prinonex-report-" + Guid.NewGuid().ToString("N"));

        public ReportTests()
        {
            Directory.CreateDirectory(folder);
            // Set in the constructor so these program-wide statics are in place before any service
            // in the test reads them; the Database collection keeps other tests that change them
            // from running at the same time.
            J_Var.J_pDatabaseType = J_DatabaseType.MsAccess;
            J_Var.J_pDatabaseName = folder;
            J_Var.J_pMsAccessDatabaseName = "PRINONEX.mdb";
        }

        public void Dispose()
        {
            // The recursive delete removes everything the test wrote there, including the exported
            // Temp folder.
            Directory.Delete(folder, true);
        }

        /// <summary>Runs act while answering each message box it shows; gives the messages' texts.</summary>
        internal static string[] Answering(Action act)
        {
            var messages = new System.Collections.Generic.List<string>();
            // A WinForms timer ticks on the UI thread whenever messages are pumped, and a modal
            // message box runs its own loop, so the tick fires while act is blocked inside the
            // box.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // ToList takes a snapshot because closing a form removes it from
                // Application.OpenForms, and changing the live collection would break the
                // enumeration.
                foreach (Form frm in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // The text is read through reflection from the form's non-public msgbox_text
                    // field before the close; if the field were renamed GetField would give null
                    // and this read would throw.
                    messages.Add((string)frm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(frm));
                    frm.Close();
                }
            };
            timer.Start();
            // The finally stops and disposes the timer even when act throws, so no tick outlives
            // the call; texts are kept in the order the boxes were closed.
            try { act(); }
            finally { timer.Stop(); timer.Dispose(); }
            return messages.ToArray();
        }

        [Fact]
        public void PreviewShowsTheReportBoundToItsRowsAndTitles()
        {
            DataTable table = new DataTable("MST_TRANSACTING_PARTY");
            table.Columns.Add("COMPANY_NAME");
            table.Columns.Add("TAN_NO");
            table.Rows.Add("ACME TRADERS", "MUMA12345B");
            table.Rows.Add("BETA MILLS", "PUNB54321C");
            DataSet dset = new DataSet();
            dset.Tables.Add(table);
            ReportClass rptcls = new PRINONEX.Reports.Listing.crCompanyList();
            // Each row pairs a report object name with the text to place in it.
            string[,] strReportTitle = { { "txtReportTitle", "Company List" } };

            new ReportService().J_PreviewReport(ref rptcls, null, dset, strReportTitle);

            // Last picks the newest form with that name when several are open, and throws if the
            // preview never opened.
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

        [Fact]
        public void ExportWritesAPdfOfTheQueryRowsThatReadsBack()
        {
            ReportClass rptcls = new PRINONEX.Reports.Certificates.crCertForm16A26Q();
            ((TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlace"]).Text = "MUMBAI";
            // The subreport gets its own empty challan table, separate from the query that feeds
            // the main report; txtPlace was set on the main report above, before export.
            rptcls.OpenSubreport("crSubRptChlnDetails").SetDataSource(new DataTable("TRN_CHALLAN"));
            string strOutput = Path.Combine(folder, "Temp");

            // The arguments are the report, a null argument, the SQL for the main report's rows,
            // the format, the file name without extension and the output folder; the asserts below
            // open Temp/17.pdf to read the result back.
            Assert.True(new ReportService().J_ExportReport(ref rptcls, null, "SELECT FA_YEAR FROM MST_ASSESSMENT WHERE FA_YEAR = '2021-22'", "pdf", "17", strOutput));

            iTextSharp.text.pdf.PdfReader reader = new iTextSharp.text.pdf.PdfReader(Path.Combine(strOutput, "17.pdf"));
            Assert.Equal(1, reader.NumberOfPages);
            // In PDF page content, text-showing operands are written in parentheses, which is why
            // the asserts look for "(MUMBAI)" and not the bare word.
            string strPage = Encoding.ASCII.GetString(reader.GetPageContent(1));
            Assert.Contains("(MUMBAI)", strPage);
            Assert.Contains("(2021-22)", strPage);
            Assert.Contains("([crSubRptChlnDetails])", strPage);
            reader.Close();
        }

        [Fact]
        public void CertificateNeedsAYearACompanyAndATickedDeductee()
        {
            // The grid's ticks go to the machine's selection table, as after the program's start.
            PRINONEX.Classes.PRINONEX.T_MACHINE_ID = 1;
            // The id is set first so the tables SET_TEMP_TABLES creates belong to machine 1; the
            // assert stops the test early if they could not be made.
            Assert.True(new PRINONEX.Classes.PRINONEX().SET_TEMP_TABLES());
            // No report set up: the combos' and the grid's handlers stand aside, as before SetRptDialogOptions.
            J_Var.J_pReportEnumIndex = 0;
            using (RptDialog dlg = new RptDialog())
            {
                ComboBox cmbYear = (ComboBox)dlg.Controls.Find("cmbCombo1", true)[0];
                ComboBox cmbQuarter = (ComboBox)dlg.Controls.Find("cmbCombo2", true)[0];
                ComboBox cmbCompany = (ComboBox)dlg.Controls.Find("cmbCombo3", true)[0];
                DataGridView grdvDeductees = (DataGridView)dlg.Controls.Find("grdvNewDescription", true)[0];
                bool blnValid = true;
                // validate returns the texts of the boxes shown, while blnValid, captured by the
                // lambda, keeps ValidateFields' result; since each step below expects exactly one
                // text, the checks stop at the first rule that fails.
                Func<string[]> validate = () => Answering(() => blnValid = dlg.ValidateFields(J_Reports.CertForm16A26Q));

                Assert.Equal(new[] { "Financial Year - Cannot be Blank" }, validate());
                Assert.False(blnValid);

                // With no items the year reads as blank; once a "Select" placeholder sits at index
                // 0, choosing it is refused as invalid instead.
                cmbYear.Items.AddRange(new object[] { "Select", "2021-22" });
                cmbYear.SelectedIndex = 0;
                Assert.Equal(new[] { "Financial Year - Invalid" }, validate());

                cmbYear.SelectedIndex = 1;
                // The quarter only needs some selection; none of the expected texts names it.
                cmbQuarter.Items.Add("Q1");
                cmbQuarter.SelectedIndex = 0;
                cmbCompany.Items.AddRange(new object[] { "Select", "ACME TRADERS [MUMA12345B]" });
                cmbCompany.SelectedIndex = 0;
                Assert.Equal(new[] { "Company - Invalid" }, validate());

                cmbCompany.SelectedIndex = 1;
                // The checkbox column comes first, so Rows.Add(false, 7) gives one unticked
                // deductee with id 7, and ticking its cell 0 below satisfies the last rule.
                grdvDeductees.Columns.Add(new DataGridViewCheckBoxColumn());
                grdvDeductees.Columns.Add("DEDUCTEE_ID", "Deductee ID");
                grdvDeductees.Rows.Add(false, 7);
                Assert.Equal(new[] { "Select at least one Deductee" }, validate());

                grdvDeductees.Rows[0].Cells[0].Value = true;
                Assert.Empty(validate());
                Assert.True(blnValid);
            }
        }
    }
}

/*
 * Drives the transaction entry form TrnTD through its own handlers and private fields, reached by
 * reflection, while a WinForms timer answers the form's message boxes and records their texts. The
 * constructor builds a database in a temp folder, adds one filer, starts the timer and shows the
 * form. Each test then opens a return with OpenReturn and works from its entry tab, filling
 * entries with Fill and saving them with Save. Results are checked on the form and in the database
 * through Rows and Scalar. A second class checks the blank Excel template shipped beside the
 * tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OfficeOpenXml;
using PRINONEX.Classes;
using PRINONEX.FormTrn;
using Xunit;

namespace PRINONEX.Tests
{
    /// <summary>
    /// The transaction form's jobs, driven through its own handlers on a fresh database: a return
    /// is picked and entered, entries are added, edited and deleted, and the return file is
    /// generated. Message boxes are answered by a timer, which records what they said.
    /// </summary>
    [Collection("Database")]
    public class TrnTDTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test gets its own folder and database.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "trntd-" + Guid.NewGuid().ToString("N"));
        private readonly DMLService dml;
        private readonly List<string> messages = new List<string>();
        private readonly Timer dialogs = new Timer { Interval = 50 };
        /// <summary>
        /// Every box is answered Yes unless a test swaps this; ValidateFieldsOtherRules sets No for
        /// one check and then restores Yes.
        /// </summary>
        private Func<string, DialogResult> answer = m => DialogResult.Yes;
        private readonly TrnTD frm;
        /// <summary>
        /// Field initializers read these before the constructor changes them, so Dispose can
        /// restore them.
        /// </summary>
        private readonly string savedDatabase = J_Var.J_pDatabaseName;
        private readonly string savedTempPath = Classes.PRINONEX.T_TempFileCreationPath;

        public TrnTDTests()
        {
            Directory.CreateDirectory(folder);
            J_Var.J_pDatabaseType = J_DatabaseType.MsAccess;
            J_Var.J_pDatabaseName = folder;
            // Files the form writes, such as the return text file, land in the same folder and are
            // removed with it.
            Classes.PRINONEX.T_TempFileCreationPath = folder;
            // Must run before DMLService is created and before the insert below, which needs
            // MST_FILER to exist.
            new Classes.PRINONEX().T_SystemMaintenance();
            dml = new DMLService();
            // One active filer; it appears at index 1 of cmbFiler, which OpenReturn selects, and
            // its FILER_STATUS_ID decides the filer status quoted in the code '006' message of
            // ValidateFieldsOtherRules.
            dml.J_ExecSql("INSERT INTO MST_FILER (FILER_NAME, FILER_TAN, FILER_PAN, FILER_FLAT_NO, FILER_ROAD, FILER_CITY, FILER_STATE_ID, FILER_DISTRICT_ID, FILER_PIN, FILER_STATUS_ID, FILER_DIT_ID, FILER_RP_NAME, FILER_RP_FATHER_NAME, FILER_RP_DESIG, INACTIVE_FLAG) " +
                          "VALUES ('CITY BANK', 'MUMC12345D', 'AAACC1234C', '12', 'MG ROAD', 'HYDERABAD', 2, 9, '500001', 6, 0, 'R P SHAH', 'K SHAH', 'MANAGER', 0)");

            dialogs.Tick += (s, e) =>
            {
                // Only visible boxes are answered, and ToList snapshots OpenForms so answering
                // cannot disturb the enumeration.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList())
                {
                    string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    messages.Add(text);
                    // Setting DialogResult on a modal form closes it with that result, so the
                    // form's code receives this answer from its box.
                    box.DialogResult = answer(text);
                }
            };
            // Started before the form is created so boxes raised while it loads are answered too.
            dialogs.Start();

            frm = new TrnTD();
            frm.Show();
            // One DoEvents pass lets the work queued by Show run before the tests touch the
            // controls.
            Application.DoEvents();
        }

        public void Dispose()
        {
            // The timer stops first so no tick reaches a disposed form; dml is disposed before the
            // folder delete so the database file is no longer held open.
            dialogs.Stop();
            frm.Dispose();
            dml.Dispose();
            J_Var.J_pDatabaseName = savedDatabase;
            Classes.PRINONEX.T_TempFileCreationPath = savedTempPath;
            Directory.Delete(folder, true);
        }

        private T Get<T>(string name)
        {
            // GetField gives null for an unknown name, so a wrong name fails here with a
            // NullReferenceException, not a clear message.
            return (T)typeof(TrnTD).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(frm);
        }

        private object Call(string method, params object[] args)
        {
            // With no args the method is treated as an event handler: it must take two parameters
            // and gets (frm, EventArgs.Empty), so Call("BtnSave_Click") runs BtnSave_Click(frm,
            // EventArgs.Empty); First takes the first name match with that parameter count.
            MethodInfo info = typeof(TrnTD).GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .First(m => m.Name == method && m.GetParameters().Length == (args.Length == 0 ? 2 : args.Length));
            object result = info.Invoke(frm, args.Length == 0 ? new object[] { frm, EventArgs.Empty } : args);
            // DoEvents after each call lets grid refreshes and other queued work settle before the
            // next step reads the form.
            Application.DoEvents();
            return result;
        }

        private bool Validate()
        {
            // ValidateFields takes no parameters, so null is passed as the argument list.
            return (bool)typeof(TrnTD).GetMethod("ValidateFields", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, null);
        }

        private void Set(string control, string text)
        {
            // Works for any control whose Text carries the value, including labels and masked date
            // boxes.
            Get<Control>(control).Text = text;
        }

        private object Scalar(string sql)
        {
            return dml.J_ExecSqlReturnScalar(sql);
        }

        // The year 2016-17 and the filer, then Proceed: the entry tab in Add Mode.
        private void OpenReturn()
        {
            ComboBox year = Get<ComboBox>("cmbFinancialYear");
            // IndexOf gives -1 when the year is missing, which clears the selection instead of
            // failing here.
            year.SelectedIndex = year.Items.Cast<object>().Select(i => i.ToString()).ToList().IndexOf("2016-17");
            Get<ComboBox>("cmbFiler").SelectedIndex = 1;
            Call("BtnProceed_Click");
        }

        private void Fill(string name, string pan, string amount, string code = "001")
        {
            Set("txtTPName", name);
            Set("txtTPPAN", pan);
            // txtDDOTAN_Leave runs once the PAN is in, before the address fields are set.
            Call("txtDDOTAN_Leave");
            Set("txtTPFlatNo", "4");
            Set("txtTPRoad", "LINK ROAD");
            Set("txtTPCity", "HYDERABAD");
            Get<ComboBox>("cmbTPState").Text = "ANDHRA PRADESH";
            Get<ComboBox>("cmbTPDistrict").Text = "Hyderabad";
            Set("txtTPPIN", "500050");
            Set("mskTPDate", "15/06/2016");
            Get<ComboBox>("cmbTPMode").Text = "CASH";
            Set("txtTPAmount", amount);
            // The code defaults to "001"; ValidateFieldsOtherRules passes "002" and "006".
            Get<ComboBox>("cmbTPCode").Text = code;
        }

        private void Save(string name, string pan, string amount)
        {
            Fill(name, pan, amount);
            Call("BtnSave_Click");
        }

        private void EditRow(int row)
        {
            // Setting the current row and then running the double-click handler opens that row for
            // editing, which EditUpdatesTheRowAndReturnsToAddMode checks through lblMode.
            Get<DGControl.DGControl>("dgcViewTDEntries").CurrentRowIndex = row;
            Call("dgcViewDDOEntries_DoubleClick");
        }

        [Fact]
        public void ProceedOpensTheReturnWithTheFilersCopy()
        {
            Assert.True(Get<ComboBox>("cmbFinancialYear").Items.Count > 1);
            Assert.Equal("CITY BANK", Get<ComboBox>("cmbFiler").Items[1].ToString());

            OpenReturn();
            // A click on the entries grid while it holds no rows changes nothing.
            Call("dgcViewDDOEntries_Click");

            Assert.Equal("Entry Mode", Get<Label>("lblSearchMode").Text);
            Assert.Equal("Add Mode", Get<Label>("lblMode").Text);
            Assert.Equal(1L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM TRN_BASIC_INFO")));
            // MAX(BASIC_INFO_ID) picks the return row Proceed just added, whose filer copy must
            // carry the filer's name.
            Assert.Equal("CITY BANK", Scalar("SELECT FILER_NAME FROM TRN_FILER_INFO WHERE BASIC_INFO_ID = (SELECT MAX(BASIC_INFO_ID) FROM TRN_BASIC_INFO)"));
            // The serial label starts at 1 while the return holds no entries.
            Assert.Equal("1", Get<Label>("txtTDSerialNo").Text);
        }

        private string Rows()
        {
            return string.Join("|", dml.J_ExecSqlReturnDataSet("SELECT SL_NO, TRANSACTING_PARTY_NAME, TRANSACTION_AMOUNT FROM TRN_TD ORDER BY SL_NO").Tables[0].Rows
                .Cast<System.Data.DataRow>().Select(r => r[0] + " " + r[1] + " " + Convert.ToDouble(r[2])));
        }

        [Fact]
        public void AddSavesEntriesAndNewParties()
        {
            OpenReturn();
            Save("RAMESH KUMAR", "ABCPK1234F", "1500000");
            Save("SUNITA RAO", "BCDPR2345G", "1200000");
            Save("RAMESH KUMAR", "ABCPK1234F", "2500000");

            // Serials follow save order 1, 2, 3, while the repeated party with the same name and
            // PAN adds no second party row, so the party table holds 2.
            Assert.Equal("1 RAMESH KUMAR 1500000|2 SUNITA RAO 1200000|3 RAMESH KUMAR 2500000", Rows());
            Assert.Equal(2L, Convert.ToInt64(Scalar("SELECT COUNT(*) FROM MST_TRANSACTING_PARTY")));
            Assert.Equal(3, ((System.Data.DataTable)Get<DGControl.DGControl>("dgcViewTDEntries").DataSource).Rows.Count);
            // After three saves the serial shown for the next entry is 4.
            Assert.Equal("4", Get<Label>("txtTDSerialNo").Text);
        }

        [Fact]
        public void EditUpdatesTheRowAndReturnsToAddMode()
        {
            OpenReturn();
            Save("RAMESH KUMAR", "ABCPK1234F", "1500000");
            Save("SUNITA RAO", "BCDPR2345G", "1200000");

            // Row index 1 is the second saved entry.
            EditRow(1);
            Assert.Equal("Edit Mode", Get<Label>("lblMode").Text);
            Assert.Equal("SUNITA RAO", Get<TextBox>("txtTPName").Text);
            Set("txtTPAmount", "1300000");
            // Saving in Edit Mode updates that row in place: serial 2 keeps its number and only
            // the amount changes.
            Call("BtnSave_Click");

            Assert.Equal("1 RAMESH KUMAR 1500000|2 SUNITA RAO 1300000", Rows());
            Assert.Equal("Add Mode", Get<Label>("lblMode").Text);
        }

        [Fact]
        public void DeleteRenumbersAndReturnsToAddMode()
        {
            OpenReturn();
            Save("RAMESH KUMAR", "ABCPK1234F", "1500000");
            Save("SUNITA RAO", "BCDPR2345G", "1200000");

            Get<DGControl.DGControl>("dgcViewTDEntries").CurrentRowIndex = 0;
            // The click on row 0 selects the first entry for BtnDelete_Click.
            Call("dgcViewDDOEntries_Click");
            Call("BtnDelete_Click");
            Assert.Equal("Record Deleted", messages.Last());
            // The remaining entry is renumbered from 2 to 1, and the next save then takes serial
            // 2.
            Assert.Equal("1 SUNITA RAO 1200000", Rows());

            Save("ANIL MEHTA", "CDEPM3456H", "1100000");
            Assert.Equal("1 SUNITA RAO 1200000|2 ANIL MEHTA 1100000", Rows());
        }

        [Fact]
        public void CancelClearsTheEntry()
        {
            OpenReturn();
            Save("RAMESH KUMAR", "ABCPK1234F", "1500000");
            Fill("SUNITA RAO", "BCDPR2345G", "1200000");

            // The filled but unsaved second entry is dropped: the fields clear, the serial stays
            // at 2 and TRN_TD still holds only the first save.
            Call("BtnCancel_Click");

            Assert.Equal("", Get<TextBox>("txtTPName").Text);
            Assert.Equal("", Get<TextBox>("txtTPPAN").Text);
            Assert.Equal("2", Get<Label>("txtTDSerialNo").Text);
            Assert.Equal("1 RAMESH KUMAR 1500000", Rows());
        }

        [Fact]
        public void PartyLookupFillsTheAddress()
        {
            OpenReturn();
            // The flags 'G' and 'Y' are what tick chkGovt and chkForm6061 below, and state id 2
            // with district id 9 resolve to the names asserted.
            dml.J_ExecSql("INSERT INTO MST_TRANSACTING_PARTY (TRANSACTING_PARTY_NAME, TRANSACTING_PARTY_PAN, TRANSACTING_PARTY_GOVT_NON_GOVT_STATUS, TRANSACTING_PARTY_FORM_60_61_INDICATOR, TRANSACTING_PARTY_FLAT_NO, TRANSACTING_PARTY_ROAD, TRANSACTING_PARTY_CITY, TRANSACTING_PARTY_STATE_ID, TRANSACTING_PARTY_DISTRICT_ID, TRANSACTING_PARTY_PIN, INACTIVE_FLAG) " +
                          "VALUES ('RAMESH KUMAR', 'ABCPK1234F', 'G', 'Y', '4', 'LINK ROAD', 'HYDERABAD', 2, 9, '500050', 0)");

            // Three letters of the name are enough for the help list to show the single matching
            // party.
            Set("txtTPName", "RAM");
            ListBox help = Get<ListBox>("lstTPHelp");
            Assert.True(help.Visible);
            Assert.Single(help.Items);
            help.SelectedIndex = 0;
            // Picking the entry fills the party's fields from the stored row and hides the list.
            Call("lstDDOHelp_Click");

            Assert.Equal("RAMESH KUMAR", Get<TextBox>("txtTPName").Text);
            Assert.Equal("ABCPK1234F", Get<TextBox>("txtTPPAN").Text);
            Assert.Equal("LINK ROAD", Get<TextBox>("txtTPRoad").Text);
            Assert.Equal("ANDHRA PRADESH", Get<ComboBox>("cmbTPState").Text);
            Assert.Equal("Hyderabad", Get<ComboBox>("cmbTPDistrict").Text);
            Assert.True(Get<CheckBox>("chkGovt").Checked);
            Assert.True(Get<CheckBox>("chkForm6061").Checked);
            Assert.False(help.Visible);
        }

        [Theory]
        [InlineData("txtTPName", "", "Transacting Party Name - Cannot be Blank")]
        [InlineData("txtTPName", "A^B TRADERS", "Transacting Party Name - '^' not allowed")]
        [InlineData("txtTPName", "AB", "Transacting Party Name - should not be less than 3 characters")]
        [InlineData("txtTPName", "NIL", "Transacting Party Name - should not contain junk values as NIL ")]
        [InlineData("txtTPPAN", "", "TAN No - Cannot be Blank")]
        [InlineData("txtTPPAN", "ABCPK123", "TAN NO. should be of 10 digits")]
        [InlineData("txtTPPAN", "ABCP11234F", "Incorrect Format of the PAN No.")]
        [InlineData("txtTPPAN", "ABCPKX234F", "Incorrect Format of the PAN No.")]
        [InlineData("txtTPPAN", "ABCPK12345", "Incorrect Format of the PAN No.")]
        [InlineData("txtTPPAN", "SAMEP1234N", "Transacting Party with same [PAN] exists")]
        [InlineData("txtTPFlatNo", "4^A", "Address 1 - '^' not allowed")]
        [InlineData("txtTPPIN", "40005", "PIN - should be of 6 digit")]
        [InlineData("txtTPPIN", "100000", "Incorrect Format of PIN")]
        [InlineData("txtTPRoad", "", "Road - Cannot be Blank")]
        [InlineData("txtTPCity", "", "City - Cannot be Blank")]
        [InlineData("cmbTPState", "", "State - Cannot be Blank")]
        [InlineData("cmbTPDistrict", "", "District - Cannot be Blank")]
        [InlineData("mskTPDate", "", "Transaction Date - Cannot be Blank")]
        [InlineData("mskTPDate", "31/02/2016", "Incorrect Format of the Date")]
        [InlineData("mskTPDate", "15/06/2017", "Transaction date must be within the Financial Year.")]
        [InlineData("cmbTPMode", "", "Transaction Mode - Cannot be Blank")]
        [InlineData("txtTPAmount", "0", "Transaction Amount should not be 0")]
        [InlineData("cmbTPCode", "", "Transaction Code - Cannot be Blank")]
        [InlineData("txtTPAmount", "5000", "Transaction Amount is less than Rs.1000000/ - for transaction code '001'.\n Do you want to verify?")]
        public void ValidateFieldsRefuses(string control, string value, string message)
        {
            // Each case starts from an entry valid in every field and breaks exactly one, so the
            // last message names that field's rule.
            OpenReturn();
            // This party already holds the PAN SAMEP1234N under another name, which is what the
            // duplicate-PAN case runs into.
            dml.J_ExecSql("INSERT INTO MST_TRANSACTING_PARTY (TRANSACTING_PARTY_NAME, TRANSACTING_PARTY_PAN, INACTIVE_FLAG) VALUES ('OTHER NAME', 'SAMEP1234N', 0)");
            Fill("RAMESH KUMAR", "ABCPK1234F", "1500000");
            // Combo cases ignore the value and select item 0, which the validator reports as
            // blank.
            if (control.StartsWith("cmb")) Get<ComboBox>(control).SelectedIndex = 0;
            else Set(control, value);

            // In the amount-5000 case the question is answered Yes by default and ValidateFields
            // still returns false.
            Assert.False(Validate());
            Assert.Equal(message, messages.Last());
        }

        [Fact]
        public void GenerateReturnsWritesTheReturnFile()
        {
            OpenReturn();
            Save("ANIL MEHTA", "CDEPM3456H", "1100000");
            Save("RAMESH KUMAR", "ABCPK1234F", "1500000");
            // Row 0 here is the first saved entry, so it is deleted and the other two are
            // renumbered 1 and 2.
            Get<DGControl.DGControl>("dgcViewTDEntries").CurrentRowIndex = 0;
            Call("dgcViewDDOEntries_Click");
            Call("BtnDelete_Click");
            Save("SUNITA RAO", "BCDPR2345G", "1200000");
            // Proceed runs again from the entry tab before the generate handlers; the filing
            // medium, date and place set here appear in the batch header line.
            Call("BtnProceed_Click");
            Call("BtnGenerateReturns_Click");
            Get<ComboBox>("cmbFillingMedium").SelectedIndex = 1;
            Set("mskFillingDate", "31/05/2017");
            Set("txtFillingPlace", "MUMBAI");
            Call("btnGenerateTextFile_Click");

            Assert.Equal("Text File is successfully generated", messages.Last());
            // The form shows the written file's path in txtTextFilePath.
            string[] lines = File.ReadAllLines(Get<TextBox>("txtTextFilePath").Text);
            // Lines are caret-separated: a file header, then a batch header with 2 entries
            // totalling 2700000 (1500000 + 1200000, the deleted 1100000 left out), then one TD
            // line per entry in serial order.
            Assert.Equal(new[]
            {
                "1^FH^AIR^1^F^1^^^^^^^",
                "2^BH^1^O^65^^^CITY BANK^MUMC12345D^AAACC1234C^12^^^^MG ROAD^HYDERABAD^020075^02^500001^B^201617^2^2700000^^^^^^C^R P SHAH^K SHAH^MANAGER^31052017^MUMBAI^^^",
                "3^TD^1^1^1^^^15062016^RAMESH KUMAR^ABCPK1234F^NG^N^4^^^^LINK ROAD^HYDERABAD^020075^02^500050^C^1500000^001^CITY BANK^12^^^^MG ROAD^HYDERABAD^020075^02^500001^",
                "4^TD^1^2^1^^^15062016^SUNITA RAO^BCDPR2345G^NG^N^4^^^^LINK ROAD^HYDERABAD^020075^02^500050^C^1200000^001^CITY BANK^12^^^^MG ROAD^HYDERABAD^020075^02^500001^",
            }, lines);
        }

        [Fact]
        public void ValidateFieldsOtherRules()
        {
            OpenReturn();
            // Under code "002" an amount below the "001" minimum passes; code "006" is refused for
            // this filer's status.
            Fill("RAMESH KUMAR", "ABCPK1234F", "300000", "002");
            Assert.True(Validate());
            Fill("RAMESH KUMAR", "ABCPK1234F", "3500000", "006");
            Assert.False(Validate());
            Assert.Equal("Transaction Code : '006' is invalid for Filer status : 'Banks'", messages.Last());

            Fill("ABC TRADERS PVT LTD", "ABCPK1234F", "1500000");
            // A No to the savings-account question makes validation fail, a Yes lets the same
            // entry pass, and Yes is restored for the checks that follow.
            answer = m => DialogResult.No;
            Assert.False(Validate());
            Assert.Equal("Are you sure that the Transacting Party is authorized to open and maintain Savings Bank Accounts?", messages.Last());
            answer = m => DialogResult.Yes;
            Assert.True(Validate());

            Fill("RAMESH KUMAR", "ABCPK1234F", "1500000");
            // All six address boxes are cleared together to reach the at-least-one rule; clearing
            // only Road or City gives their own blank messages, as the Theory cases show.
            foreach (string box in new[] { "txtTPFlatNo", "txtTPFloorNo", "txtTPBuildingName", "txtTPBlock", "txtTPRoad", "txtTPCity" }) Set(box, "");
            Assert.False(Validate());
            Assert.Equal("One of the fields between Flat No., Floor No., Building Name, Block, Road or City must be entered.", messages.Last());

            Fill("RAMESH KUMAR", "ABCPK1234F", "1500000");
            Set("txtTPCity", "HYDER^ABAD");
            Assert.False(Validate());
            Assert.Equal("City - '^' not allowed", messages.Last());

            Fill("RAMESH KUMAR", "ABCPK1234F", "1500000");
            // Ticking chkJointParty requires a joint serial number, which Fill never sets.
            Get<CheckBox>("chkJointParty").Checked = true;
            Assert.False(Validate());
            Assert.Equal("Serial No. - Cannot be Blank", messages.Last());

            // With the mode label set to text-file generation, ValidateFields reports that no
            // transaction exists, and this test saved none.
            Get<Label>("lblSearchMode").Text = "Generate Text File";
            Assert.False(Validate());
            Assert.Equal("No Transaction Found !!", messages.Last());
        }
    }

    /// <summary>The blank template that Create Blank Excel copies: the sheets and columns that the import reads.</summary>
    public class TrnTDTemplateTests
    {
        [Fact]
        public void BlankTemplateHoldsTheSheetsAndColumnsTheImportReads()
        {
            // The path is under the test's base directory, so the template has to be copied to the
            // build output beside the tests.
            using (var package = new ExcelPackage(new FileInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BLANK EXCEL FILE FORMAT", "AIR_EXCEL_V1.XLSX"))))
            {
                var sheets = package.Workbook.Worksheets;
                // The sheet order is compared as well as the names.
                Assert.Equal(new[] { "TRANSACTION ENTRY", "TRANSACTION STATE", "TRANSACTION DISTRICT", "TRANSACTION CODE", "TRANSACTION MODE" }, sheets.Select(w => w.Name));
                var entry = sheets["TRANSACTION ENTRY"];
                // Row 1 must hold the 19 column headers in this order, and Dimension.End.Column
                // bounds the read, so an extra header column also fails the compare.
                Assert.Equal(new[] { "Serial No", "Party Name", "PAN", "Govt (0/1)", "Form 60/61 (0/1)", "Flat No", "Floor No", "Building Name", "Block", "Road", "City", "State", "District", "PIN", "Joint Party Sl No", "Transaction Date", "Transaction Mode", "Transaction Amount", "Transaction Code" },
                             Enumerable.Range(1, entry.Dimension.End.Column).Select(c => Convert.ToString(entry.Cells[1, c].Value)));
                // End.Row of 1 means the template carries the header row only, with no data rows.
                Assert.Equal(1, entry.Dimension.End.Row);
            }
        }
    }
}

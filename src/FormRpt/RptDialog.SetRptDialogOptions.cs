/*
 * Sets up the shared report-options dialog for one report. SetRptDialogOptions first fills the
 * three date boxes and reads the last-worked financial year, company, form number and quarter from
 * TRN_LAST_WORKED into form fields. A switch on the report enum then shows, places and captions
 * the controls that report needs, and fills its combos, checked lists or grids from the database.
 * Cases that fill combos copy the last-worked values in afterwards, so the reads must come before
 * the switch and each Text assignment must follow its population call. A failed combo fill returns
 * early, and any exception is caught and shown as a message.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using JAYA.VB;
using System.Configuration;
using System.IO;
using System.Security.AccessControl;
using System.Web;
using System.Text.RegularExpressions;
using System.Linq;
using PRINONEX.Classes;
using PRINONEX.FormRpt;
using CrystalDecisions.Shared;
namespace PRINONEX.FormRpt
{
    public partial class RptDialog : Form
    {
        //- Public Method
        public void SetRptDialogOptions(J_Reports enmReport, string strFormText)
        {
            // The whole setup runs inside one try block. An exception from any database call or
            // control assignment skips the remaining steps and is reported through
            // cmnService.J_UserMessage. The method then returns normally, so nothing propagates to
            // the caller. Controls already changed before the failure keep their new state, so
            // after an error the dialog can be partly configured.
            try
            {
                // All three masked date boxes start at the value J_ReturnServerDate gives. Only
                // PartyEmployeeWiseDetail and DeducteeWiseQueryReport later overwrite the from and
                // to dates. Every other case leaves these defaults in place, whether or not it
                // shows the boxes.
                mskAsOnDate.Text = this.J_ReturnServerDate();
                mskFromDate.Text = this.J_ReturnServerDate();
                mskToDate.Text = this.J_ReturnServerDate();

                //Retrieve last worked Financial year
                this.intLastWorkedFinancialYearID = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT ASST_ID FROM TRN_LAST_WORKED")));
                // The year text is looked up with the id read on the line above, so the two
                // queries must run in this order. FA_YEAR is kept as text because the
                // financial-year combos are later matched by their displayed text, not by ASST_ID.
                // None of the four reads of TRN_LAST_WORKED has a WHERE clause, so they rely on
                // that table describing one current selection. These fields are filled for every
                // report, including the cases that never read them.
                this.strLastWorkedFinancialYear = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FA_YEAR FROM MST_ASSESSMENT WHERE ASST_ID = " + intLastWorkedFinancialYearID));

                //Retrieve last worked company
                this.intLastWorkedCompanyID = cmnService.J_ReturnInt32Value(Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COMPANY_ID FROM TRN_LAST_WORKED")));
                // The name is read as 'NAME [TAN]', the display string every company combo is
                // filled with, so that setting a combo's Text to it selects the company.
                this.strLastWorkedCompanyName = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT COMPANY_NAME + ' [' + TAN_NO + ']' FROM MST_TRANSACTING_PARTY WHERE COMPANY_ID = " + intLastWorkedCompanyID));

                //Retrieving last worked form number
                this.strLastWorkedFormNo = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FORM_NO FROM TRN_LAST_WORKED"));

                //Retrieving last worked Qtr
                this.strLastWorkedQtr = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT QTR FROM TRN_LAST_WORKED"));

                //- Store the report index
                J_Var.J_pReportEnumIndex = (int)enmReport;


                // J_Var.J_pReportEnumIndex was set just above, so it holds the report number even
                // if a case below returns early. Each case starts from the dialog as it stands and
                // only turns on, moves and captions the controls its report uses. Apart from a few
                // explicit Visible = false assignments, no case hides what another case showed.
                // There is no default branch, so a report value without a case keeps only the
                // dates and last-worked fields and leaves lblTitle unchanged.
                switch (enmReport)
                {
                    //- Users list
                    case J_Reports.User:
                        // The user list takes no filter input, so only the title is set and focus
                        // goes straight to BtnOK.
                        this.lblTitle.Text = strFormText;
                        this.BtnOK.Select();
                        break;
                    //- Employee list
                    case J_Reports.EmloyeeList:
                        // Employee list: a single company combo inside grpCombo at (11, 42), the
                        // top-left position most cases use. Height 60 is the value the
                        // single-combo layouts in this method use.
                        this.lblTitle.Text = strFormText;
                        this.grpCombo.Visible = true;
                        this.grpCombo.Location = new Point(11, 42);
                        this.grpCombo.Height = 60;
                        this.cmbCombo1.Visible = true;
                        this.lblComboTitle1.Visible = true;
                        this.lblComboTitle1.Text = "Company [TAN]";
                        //- Retrieve Companies
                        strSQL = @" SELECT COMPANY_ID,
        COMPANY_NAME + ' [' + TAN_NO + ']'   
FROM   MST_TRANSACTING_PARTY  
ORDER BY COMPANY_NAME ";

                        // This call passes 1 and J_ComboBoxSelectedIndex.NO. Unlike most company
                        // combos, its Text is not set to strLastWorkedCompanyName afterwards, so
                        // this method does not preselect the last-worked company. A false result
                        // ends the method here, before focus moves to the combo.
                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1, 1, J_ComboBoxSelectedIndex.NO))
                            return;

                        //- Set Selected Company id
                        this.cmbCombo1.Select();
                        break;
                    //- Deductee List
                    case J_Reports.DeducteeList:
                        // The deductee list places grpSort at x 330, at the same top (42) as the
                        // company group. Its first two radio buttons become a with/without address
                        // choice. Neither button is checked in this case, so the initial choice is
                        // whatever state the buttons already hold.
                        this.lblTitle.Text = strFormText;
                        this.grpCombo.Visible = true;
                        this.grpCombo.Location = new Point(11, 42);
                        this.grpCombo.Height = 60;
                        this.cmbCombo1.Visible = true;
                        this.lblComboTitle1.Visible = true;
                        this.grpSort.Visible = true;
                        this.grpSort.Location = new Point(330, 42);
                        this.grpSort.Height = 80;
                        this.grpSort.Text = "Select Type";

                        this.rbnSort1.Visible = true;
                        this.rbnSort1.Text = "With Address";
                        this.rbnSort2.Visible = true;
                        this.rbnSort2.Text = "Without Addess";

                        //- Retrieve Companies
                        this.lblComboTitle1.Text = "Company [TAN]";
                        strSQL = @" SELECT COMPANY_ID,
        COMPANY_NAME + ' [' + TAN_NO + ']'   
FROM   MST_TRANSACTING_PARTY  
ORDER BY COMPANY_NAME ";

                        // The short J_PopulateComboBox overload is used here. As in the employee
                        // list, the combo is not set to the last-worked company afterwards.
                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1))
                            return;
                        //- Set Selected Company id
                        this.cmbCombo1.Select();
                        break;

                    //- Company List
                    case J_Reports.CompanyList:
                        // The company list has no combo. grpSort moves into the top-left slot (11,
                        // 42) that grpCombo takes in other cases. rbnSort1 is checked, so the
                        // less-detailed layout is the default.
                        this.lblTitle.Text = strFormText;
                        this.grpSort.Visible = true;
                        this.grpSort.Location = new Point(11, 42);
                        this.grpSort.Height = 80;
                        this.grpSort.Text = "Select Option";
                        this.rbnSort1.Visible = true;
                        this.rbnSort2.Visible = true;
                        this.rbnSort1.Text = "Less Information"; ;
                        this.rbnSort2.Text = "More Information";

                        this.rbnSort1.Checked = true;
                        break;

                    //- Company Wise Details Report
                    case J_Reports.CompanyDetails:
                        // Company details uses the same single-combo layout as the employee list,
                        // but fills the combo through the short J_PopulateComboBox overload.
                        this.lblTitle.Text = strFormText;
                        this.grpCombo.Visible = true;
                        this.grpCombo.Location = new Point(11, 42);
                        this.grpCombo.Height = 60;
                        this.lblComboTitle1.Visible = true;
                        this.cmbCombo1.Visible = true;

                        //- Retrieve Companies
                        this.lblComboTitle1.Text = "Company [TAN]";
                        strSQL = @" SELECT COMPANY_ID,
        COMPANY_NAME + ' [' + TAN_NO + ']'   
FROM   MST_TRANSACTING_PARTY  
ORDER BY COMPANY_NAME ";

                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1))
                            return;

                        // Focus moves to the company combo only after it has been filled
                        // successfully. When the fill fails, the return above skips this step.
                        this.cmbCombo1.Select();
                        break;


                    //- Certificate Form 16A and Form 26Q
                    case J_Reports.CertForm16A26Q:
                        // The 26Q certificate shows three combos (year, quarter, company) above a
                        // deductee grid in pnlNewGrid. It also shows a Print Option group at y 514
                        // for place and issue date, a red notice strip and an output group.
                        // grpCombo is 130 high, so it ends at y 172 (42 + 130), and grpLabel1 is
                        // placed at y 175, three pixels below it.
                        this.lblTitle.Text = strFormText;

                        this.grpCombo.Visible = true;
                        this.grpCombo.Location = new Point(11, 42);
                        this.grpCombo.Height = 130;
                        this.lblComboTitle1.Visible = true;
                        this.cmbCombo1.Visible = true;
                        this.lblComboTitle2.Visible = true;
                        this.cmbCombo2.Visible = true;
                        this.lblComboTitle3.Visible = true;
                        this.cmbCombo3.Visible = true;

                        // This report uses the pnlNewGrid set of controls (grdvNewDescription,
                        // txtNewSearch, chkNewSelectDeselect, lblSearch). The list reports further
                        // down use the plnDetails set instead. The grid is made visible here but
                        // gets no rows in this method.
                        this.pnlNewGrid.Visible = true;
                        this.lblNewGridTitle.Visible = true;
                        this.lblNewGridTitle.Text = "Deductee List";

                        this.rbnNewIncrSearch.Visible = true;
                        this.rbnNewEmbddSearch.Visible = true;
                        this.grdvNewDescription.Visible = true;

                        this.chkNewSelectDeselect.Visible = true;
                        this.lblSearch.Visible = true;
                        this.txtNewSearch.Visible = true;

                        // The place and issue-date boxes sit in grpTextBox near the foot of the
                        // dialog, at y 514. Both labels end up 153 wide with MiddleLeft alignment.
                        // Both text boxes start at x 200, the second 27 pixels below the first (19
                        // to 46).
                        this.grpTextBox.Visible = true;
                        this.grpTextBox.Location = new Point(11, 514);

                        this.lblTextBoxTitle1.Visible = true;
                        this.txtTextBox1.Visible = true;
                        this.lblTextBoxTitle2.Visible = true;
                        this.txtTextBox2.Visible = true;

                        this.grpTextBox.Text = "Print Option";
                        this.lblTextBoxTitle1.TextAlign = ContentAlignment.TopRight;
                        this.lblTextBoxTitle2.TextAlign = ContentAlignment.TopRight;
                        this.lblTextBoxTitle1.TextAlign = ContentAlignment.MiddleLeft;
                        this.lblTextBoxTitle1.Width = 153;
                        this.lblTextBoxTitle1.Text = "Place : ";
                        this.txtTextBox1.Location = new Point(200, 19);

                        this.lblTextBoxTitle2.TextAlign = ContentAlignment.MiddleLeft;
                        this.lblTextBoxTitle2.Width = 153;
                        this.lblTextBoxTitle2.Text = "Date of Issue : ";
                        this.txtTextBox2.Location = new Point(200, 46);


                        //Retrieve Financial Year
                        this.lblComboTitle1.Text = "Financial Year";
                        // Financial years are listed newest first (ORDER BY ASST_ID DESC), and
                        // rows with a non-zero VISIBILITY_FLAG are left out. If the last-worked
                        // year is one of the hidden rows, the Text assignment below finds no
                        // matching item.
                        strSQL = @"SELECT ASST_ID,
       FA_YEAR FROM   MST_ASSESSMENT WHERE  VISIBILITY_FLAG = 0 ORDER BY ASST_ID DESC";

                        // The year combo must be filled before its Text is set to
                        // strLastWorkedFinancialYear, because that text can only match an item
                        // already in the list. On a false result the method returns with the
                        // quarter and company combos still unfilled and grpPrint not yet shown.
                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1))
                            return;

                        //Setting Last Worked Financial Year
                        this.cmbCombo1.Text = strLastWorkedFinancialYear;


                        this.lblComboTitle2.Text = "Quarter";
                        // Quarters are a fixed four-item list with no default text entry
                        // (J_ComboBoxDefaultText.NO). DropDownList style is set before the
                        // last-worked quarter is applied, so the user can only pick Q1 to Q4 and
                        // cannot type another value.
                        string[] arrDatas3 = new string[] { "Q1", "Q2", "Q3", "Q4" };
                        dmlService.J_PopulateComboBox(arrDatas3, ref cmbCombo2, J_ComboBoxDefaultText.NO);
                        cmbCombo2.DropDownStyle = ComboBoxStyle.DropDownList;

                        //Setting Last Worked Quarter
                        this.cmbCombo2.Text = strLastWorkedQtr;

                        this.lblComboTitle3.Text = "Company [TAN]";
                        strSQL = @" SELECT COMPANY_ID,
        COMPANY_NAME + ' [' + TAN_NO + ']'  
FROM   MST_TRANSACTING_PARTY  
ORDER BY COMPANY_NAME ";

                        // The company fill for certificates passes 0 and
                        // J_ComboBoxSelectedIndex.YES, the same pair every certificate company
                        // combo uses. Afterwards the combo is matched against the name-and-TAN
                        // text read at the top of the method.
                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo3, 0, J_ComboBoxSelectedIndex.YES))
                            return;

                        cmbCombo3.Text = strLastWorkedCompanyName;

                        // Focus goes to the year combo, the first of the three, once all three are
                        // filled.
                        this.cmbCombo1.Select();

                        // grpLabel1 has an empty caption and is 620 wide and 30 high. It holds one
                        // red notice line, placed 10 pixels from its top and 2 from its left.
                        grpLabel1.Visible = true;
                        grpLabel1.Text = "";
                        grpLabel1.Location = new Point(11, 175);
                        grpLabel1.Width = 620;
                        grpLabel1.Height = 30;

                        lblCaptionName1.Visible = true;
                        lblCaptionName1.Location = new Point(2, 10);
                        lblCaptionName1.Text = " Now it is compulsary to download the TDS Certificate from TRACES website.";
                        lblCaptionName1.ForeColor = Color.Red;

                        // grpPrint is shown at x 324 on the combo row but left disabled. In
                        // WinForms the children of a disabled container act as disabled, so the
                        // Enabled flags set next on rbnScreen, rbnExport and rbnPrinter only take
                        // effect once grpPrint itself is enabled. rbnPrinter is captioned PDF, and
                        // rbnExport's visibility is not changed in this case.
                        this.grpPrint.Enabled = false;
                        this.grpPrint.Location = new Point(324, 42);
                        this.grpPrint.Width = 160;
                        this.grpPrint.Visible = true;
                        this.rbnScreen.Enabled = true;
                        this.rbnExport.Enabled = true;
                        this.rbnPrinter.Enabled = true;
                        this.rbnScreen.Visible = true;
                        this.rbnPrinter.Visible = true;
                        this.rbnPrinter.Text = "PDF";
                        break;

                    //- Certificate Form 16A and Form 27Q
                    case J_Reports.CertForm16A27Q:
                        // The 27Q certificate repeats the 26Q setup control for control. Only the
                        // enum value differs within this method, so a layout change made in one
                        // case is not picked up by the other.
                        this.lblTitle.Text = strFormText;

                        this.grpCombo.Visible = true;
                        this.grpCombo.Location = new Point(11, 42);
                        this.grpCombo.Height = 130;
                        this.lblComboTitle1.Visible = true;
                        this.cmbCombo1.Visible = true;
                        this.lblComboTitle2.Visible = true;
                        this.cmbCombo2.Visible = true;
                        this.lblComboTitle3.Visible = true;
                        this.cmbCombo3.Visible = true;

                        this.pnlNewGrid.Visible = true;
                        this.lblNewGridTitle.Visible = true;
                        this.lblNewGridTitle.Text = "Deductee List";

                        this.rbnNewIncrSearch.Visible = true;
                        this.rbnNewEmbddSearch.Visible = true;
                        this.grdvNewDescription.Visible = true;

                        this.chkNewSelectDeselect.Visible = true;
                        this.lblSearch.Visible = true;
                        this.txtNewSearch.Visible = true;

                        this.grpTextBox.Visible = true;
                        this.grpTextBox.Location = new Point(11, 514);

                        this.lblTextBoxTitle1.Visible = true;
                        this.txtTextBox1.Visible = true;
                        this.lblTextBoxTitle2.Visible = true;
                        this.txtTextBox2.Visible = true;

                        this.grpTextBox.Text = "Print Option";
                        this.lblTextBoxTitle1.TextAlign = ContentAlignment.TopRight;
                        this.lblTextBoxTitle2.TextAlign = ContentAlignment.TopRight;
                        this.lblTextBoxTitle1.TextAlign = ContentAlignment.MiddleLeft;
                        this.lblTextBoxTitle1.Width = 153;
                        this.lblTextBoxTitle1.Text = "Place : ";
                        this.txtTextBox1.Location = new Point(200, 19);

                        this.lblTextBoxTitle2.TextAlign = ContentAlignment.MiddleLeft;
                        this.lblTextBoxTitle2.Width = 153;
                        this.lblTextBoxTitle2.Text = "Date of Issue : ";
                        this.txtTextBox2.Location = new Point(200, 46);

                        //Retrieve Financial Year
                        this.lblComboTitle1.Text = "Financial Year";
                        strSQL = @"SELECT ASST_ID,
       FA_YEAR FROM   MST_ASSESSMENT WHERE  VISIBILITY_FLAG = 0 ORDER BY ASST_ID DESC";

                        // As in the 26Q case, a failed year fill returns before the quarter and
                        // company combos, the notice strip and the output group are set up.
                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1))
                            return;

                        //Setting Last Worked Financial Year
                        this.cmbCombo1.Text = strLastWorkedFinancialYear;


                        this.lblComboTitle2.Text = "Quarter";
                        string[] arrDatas4 = new string[] { "Q1", "Q2", "Q3", "Q4" };
                        dmlService.J_PopulateComboBox(arrDatas4, ref cmbCombo2, J_ComboBoxDefaultText.NO);
                        cmbCombo2.DropDownStyle = ComboBoxStyle.DropDownList;

                        //Setting Last Worked Quarter
                        this.cmbCombo2.Text = strLastWorkedQtr;

                        this.lblComboTitle3.Text = "Company [TAN]";
                        strSQL = @" SELECT COMPANY_ID,
        COMPANY_NAME + ' [' + TAN_NO + ']'  
FROM   MST_TRANSACTING_PARTY  
ORDER BY COMPANY_NAME ";

                        // The company fill and the name-and-TAN match work the same way as in the
                        // 26Q certificate.
                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo3, 0, J_ComboBoxSelectedIndex.YES))
                            return;

                        cmbCombo3.Text = strLastWorkedCompanyName;
                        this.cmbCombo1.Select();

                        grpLabel1.Visible = true;
                        grpLabel1.Text = "";
                        grpLabel1.Location = new Point(11, 175);
                        grpLabel1.Width = 620;
                        grpLabel1.Height = 30;

                        lblCaptionName1.Visible = true;
                        lblCaptionName1.Location = new Point(2, 10);
                        lblCaptionName1.Text = " Now it is compulsary to download the TDS Certificate from TRACES website.";
                        lblCaptionName1.ForeColor = Color.Red;

                        this.grpPrint.Enabled = false;
                        this.grpPrint.Location = new Point(324, 42);
                        this.grpPrint.Width = 160;
                        this.grpPrint.Visible = true;
                        this.rbnScreen.Enabled = true;
                        this.rbnExport.Enabled = true;
                        this.rbnPrinter.Enabled = true;
                        this.rbnScreen.Visible = true;
                        this.rbnPrinter.Visible = true;
                        this.rbnPrinter.Text = "PDF";
                        break;

                    //- Certificate Form 27D from Form 27EQ
                    case J_Reports.CertForm27D27EQ:
                        // The 27EQ certificate uses the same year, quarter and company layout and
                        // the same grpPrint setup. Its grid is titled just List, and it shows no
                        // red notice strip.
                        this.lblTitle.Text = strFormText;

                        this.grpCombo.Visible = true;
                        this.grpCombo.Location = new Point(11, 42);
                        this.grpCombo.Height = 130;
                        this.lblComboTitle1.Visible = true;
                        this.cmbCombo1.Visible = true;
                        this.lblComboTitle2.Visible = true;
                        this.cmbCombo2.Visible = true;
                        this.lblComboTitle3.Visible = true;
                        this.cmbCombo3.Visible = true;

                        this.pnlNewGrid.Visible = true;
                        this.lblNewGridTitle.Visible = true;
                        this.lblNewGridTitle.Text = "List";

                        this.rbnNewIncrSearch.Visible = true;
                        this.rbnNewEmbddSearch.Visible = true;
                        this.grdvNewDescription.Visible = true;

                        this.chkNewSelectDeselect.Visible = true;
                        this.lblSearch.Visible = true;
                        this.txtNewSearch.Visible = true;

                        this.grpTextBox.Visible = true;
                        this.grpTextBox.Location = new Point(11, 514);

                        this.lblTextBoxTitle1.Visible = true;
                        this.txtTextBox1.Visible = true;
                        this.lblTextBoxTitle2.Visible = true;
                        this.txtTextBox2.Visible = true;

                        this.grpTextBox.Text = "Print Option";
                        this.lblTextBoxTitle1.TextAlign = ContentAlignment.TopRight;
                        this.lblTextBoxTitle2.TextAlign = ContentAlignment.TopRight;
                        this.lblTextBoxTitle1.TextAlign = ContentAlignment.MiddleLeft;
                        this.lblTextBoxTitle1.Width = 153;
                        this.lblTextBoxTitle1.Text = "Place : ";
                        this.txtTextBox1.Location = new Point(200, 19);

                        this.lblTextBoxTitle2.TextAlign = ContentAlignment.MiddleLeft;
                        this.lblTextBoxTitle2.Width = 153;
                        this.lblTextBoxTitle2.Text = "Date of Issue : ";
                        this.txtTextBox2.Location = new Point(200, 46);

                        //Retrieve Financial Year
                        this.lblComboTitle1.Text = "Financial Year";
                        strSQL = @"SELECT ASST_ID,
       FA_YEAR FROM   MST_ASSESSMENT WHERE  VISIBILITY_FLAG = 0 ORDER BY ASST_ID DESC";

                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1))
                            return;

                        //Setting Last Worked Financial Year
                        this.cmbCombo1.Text = strLastWorkedFinancialYear;

                        this.lblComboTitle2.Text = "Quarter";
                        string[] arrDatas5 = new string[] { "Q1", "Q2", "Q3", "Q4" };
                        dmlService.J_PopulateComboBox(arrDatas5, ref cmbCombo2, J_ComboBoxDefaultText.NO);
                        cmbCombo2.DropDownStyle = ComboBoxStyle.DropDownList;

                        //Setting Last Worked Quarter
                        this.cmbCombo2.Text = strLastWorkedQtr;

                        // In this case grpPrint is set up before the company combo is filled. A
                        // false result from that fill therefore still leaves the output group
                        // shown, which differs from the two 16A cases above.
                        this.grpPrint.Enabled = false;
                        this.grpPrint.Location = new Point(324, 42);
                        this.grpPrint.Width = 160;
                        this.grpPrint.Visible = true;
                        this.rbnScreen.Enabled = true;
                        this.rbnExport.Enabled = true;
                        this.rbnPrinter.Enabled = true;
                        this.rbnScreen.Visible = true;
                        this.rbnPrinter.Visible = true;
                        this.rbnPrinter.Text = "PDF";

                        this.lblComboTitle3.Text = "Company [TAN]";
                        strSQL = @" SELECT COMPANY_ID,
        COMPANY_NAME + ' [' + TAN_NO + ']'  
FROM   MST_TRANSACTING_PARTY  
ORDER BY COMPANY_NAME ";

                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo3, 0, J_ComboBoxSelectedIndex.YES))
                            return;

                        // The last-worked company is applied only after a successful fill, then
                        // focus returns to the first combo.
                        cmbCombo3.Text = strLastWorkedCompanyName;

                        this.cmbCombo1.Select();
                        break;

                    //Party/Employee wise detail 
                    case J_Reports.PartyEmployeeWiseDetail:
                        // Party/employee detail places grpCombo at (292, 41) and grpCheckBox
                        // further right at (605, 41). The date range goes in grpFromToDate, whose
                        // location is not set here. The caption states that both dates should fall
                        // in one financial year, and the defaults computed below keep to that.
                        this.lblTitle.Text = strFormText;
                        this.grpCombo.Visible = true;
                        this.grpCombo.Location = new Point(292, 41);
                        this.grpCombo.Height = 87; this.lblComboTitle1.Visible = true;
                        this.cmbCombo1.Visible = true;
                        this.lblComboTitle2.Visible = true;
                        this.cmbCombo2.Visible = true;
                        this.grpCheckBox.Visible = true;
                        this.grpCheckBox.Location = new Point(605, 41);
                        this.chkBox1.Visible = true;
                        this.chkBox2.Visible = true;
                        this.chkBox3.Visible = true;
                        this.grpFromToDate.Visible = true;
                        this.grpFromToDate.Text = "Date range should be of same FA Year";
                        // A new Font is built from the group's current font with Bold as its only
                        // style. The caption renders bold, and so does any child control that does
                        // not set its own Font, since WinForms children inherit their parent's
                        // font.
                        this.grpFromToDate.Font = new Font(grpFromToDate.Font, FontStyle.Bold);
                        // The from date defaults to START_DATE of the assessment row with the
                        // highest ASST_ID, formatted day-month-year by J_SQLDBFormat for the
                        // masked box. This subquery does not filter on VISIBILITY_FLAG, unlike the
                        // year combos, so it can pick a year that those combos leave out.
                        strSQL = "SELECT " + this.cmnService.J_SQLDBFormat("START_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS START_DATE FROM   MST_ASSESSMENT " +
                                        "WHERE  ASST_ID = (SELECT MAX(ASST_ID) FROM MST_ASSESSMENT)";
                        mskFromDate.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                        strSQL = "SELECT " + this.cmnService.J_SQLDBFormat("END_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS END_DATE FROM   MST_ASSESSMENT " +
                                        "WHERE  ASST_ID = (SELECT MAX(ASST_ID) FROM MST_ASSESSMENT)";
                        // The to date keeps its server-date default unless it falls outside that
                        // year. A value after END_DATE is clamped to END_DATE, and if the result
                        // is still before the from date it is raised to the from date. Traced: a
                        // server date past the year end gives END_DATE, one before START_DATE
                        // gives START_DATE, and one inside the year is kept. When clamping,
                        // END_DATE is queried a second time for the assignment.
                        if (this.dtService.J_ConvertToIntYYYYMMDD(mskToDate.Text) > this.dtService.J_ConvertToIntYYYYMMDD(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))))
                            mskToDate.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                        // Both tests compare integers from J_ConvertToIntYYYYMMDD, so they depend
                        // on those integers ordering the same way as the dates. Each test reads
                        // the box text as it stands at that point, so the clamp to END_DATE must
                        // run before this lower-bound check.
                        if (this.dtService.J_ConvertToIntYYYYMMDD(mskToDate.Text) < this.dtService.J_ConvertToIntYYYYMMDD(mskFromDate.Text))
                            mskToDate.Text = mskFromDate.Text;

                        // Two sort buttons are shown in a grpSort 71 high. Its location is not set
                        // in this case, and neither button is checked, so both position and
                        // initial choice come from the group's existing state.
                        this.grpSort.Visible = true;
                        this.rbnSort1.Visible = true;
                        this.rbnSort2.Visible = true;
                        this.grpSort.Height = 71;

                        // This report lists deductees in the plnDetails grid, with incremental and
                        // embedded search options, the select/deselect box and txtSearch with
                        // label2 as its caption. The grid's rows are not loaded in this method.
                        this.plnDetails.Visible = true;
                        this.lblGridViewTitle.Visible = true;
                        this.lblGridViewTitle.Text = "Deductee List";

                        this.rbnIncrSearch.Visible = true;
                        this.rbnEmbddSearch.Visible = true;

                        this.chkSelectDeselect.Visible = true;
                        this.label2.Visible = true;
                        this.txtSearch.Visible = true;

                        //Retrieve Companies

                        this.lblComboTitle1.Text = "Company [TAN]";
                        strSQL = @" SELECT COMPANY_ID,
        COMPANY_NAME + ' [' + TAN_NO + ']'   
FROM   MST_TRANSACTING_PARTY  
ORDER BY COMPANY_NAME ";

                        // The company combo is filled with the short overload. Its Text is then
                        // set to the last-worked name-and-TAN string so the last company opens
                        // preselected when that text matches an item.
                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1))
                            return;

                        //Set Selected Company id
                        this.cmbCombo1.Text = strLastWorkedCompanyName;

                        //Retrieve Party Employee Type

                        this.lblComboTitle2.Text = "Party / Employee";
                        // The Party/Employee choice is a fixed two-item list filled with the
                        // shortest overload. This method does not pick either entry itself.
                        string[] arrDatas1PEWTD = new string[] { "Party", "Employee" };
                        dmlService.J_PopulateComboBox(arrDatas1PEWTD, ref cmbCombo2);


                        //Retrieve Form No List
                        this.grpCheckBox.Text = "Form No.";
                        // The three check boxes carry form numbers 26Q, 27Q and 27EQ. 24Q is not
                        // offered for this report, and none of the boxes is checked here.
                        this.chkBox1.Text = "26Q";
                        this.chkBox2.Text = "27Q";
                        this.chkBox3.Text = "27EQ";

                        this.grpSort.Text = "Sort Order";
                        this.rbnSort1.Text = "Date wise";
                        this.rbnSort2.Text = "Section wise";

                        this.cmbCombo1.Select();
                        break;


                    //Party/Employee wise summary 
                    case J_Reports.PartyEmployeeWiseSummary:
                        // Party/employee summary uses four combos: company, financial year, and
                        // two captioned From and To that this method titles but does not fill.
                        // grpSort1 at (350, 42) carries the party/employee choice as radio buttons
                        // instead of a combo. grpSort grows to 99 high to make room for a third
                        // button.
                        this.lblTitle.Text = strFormText;
                        this.grpCombo.Visible = true;
                        this.grpCombo.Location = new Point(11, 42);
                        this.lblComboTitle1.Visible = true;
                        this.cmbCombo1.Visible = true;
                        this.lblComboTitle2.Visible = true;
                        this.cmbCombo2.Visible = true;
                        this.lblComboTitle3.Visible = true;
                        this.cmbCombo3.Visible = true;
                        this.lblComboTitle4.Visible = true;
                        this.cmbCombo4.Visible = true;

                        this.grpCheckBox.Visible = true;
                        this.grpCheckBox.Location = new Point(605, 42);
                        this.chkBox1.Visible = true;
                        this.chkBox2.Visible = true;
                        this.chkBox3.Visible = true;

                        this.grpSort.Visible = true;
                        this.rbnSort1.Visible = true;
                        this.rbnSort2.Visible = true;
                        this.rbnSort3.Visible = true;
                        this.grpSort.Height = 99;

                        // grpSort1 is 71 high with two buttons, neither of them checked here, so
                        // the user's party or employee choice starts with whatever state they
                        // already hold.
                        this.grpSort1.Visible = true;
                        this.grpSort1.Location = new Point(350, 42);
                        this.rbnSort1_1.Visible = true;
                        this.rbnSort1_2.Visible = true;
                        this.grpSort1.Height = 71;

                        this.plnDetails.Visible = true;
                        this.lblGridViewTitle.Visible = true;
                        this.lblGridViewTitle.Text = "Deductee List";

                        this.rbnIncrSearch.Visible = true;
                        this.rbnEmbddSearch.Visible = true;

                        this.chkSelectDeselect.Visible = true;
                        this.label2.Visible = true;
                        this.txtSearch.Visible = true;


                        //Retrieve Companies

                        this.lblComboTitle1.Text = "Company [TAN]";
                        strSQL = @" SELECT COMPANY_ID,
        COMPANY_NAME + ' [' + TAN_NO + ']'   
FROM   MST_TRANSACTING_PARTY  
ORDER BY COMPANY_NAME ";

                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1))
                            return;

                        //Set Selected Company id
                        this.cmbCombo1.Text = strLastWorkedCompanyName;

                        //Retrieve Financial Year

                        this.lblComboTitle2.Text = "FA Year";
                        strSQL = @" SELECT ASST_ID,        FA_YEAR   FROM   MST_ASSESSMENT WHERE  VISIBILITY_FLAG = 0  ORDER BY ASST_ID DESC ";

                        // The year list and the last-worked year are handled exactly as in the
                        // other financial-year combos. A false result returns before the form
                        // boxes and summary-type buttons get their captions.
                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo2))
                            return;

                        //Setting Last Worked Financial Year
                        this.cmbCombo2.Text = strLastWorkedFinancialYear;

                        this.lblComboTitle3.Text = "From";
                        this.lblComboTitle4.Text = "To";

                        //Retrieve Form No List
                        this.grpCheckBox.Text = "Form No.";
                        this.chkBox1.Text = "26Q";
                        this.chkBox2.Text = "27Q";
                        this.chkBox3.Text = "27EQ";

                        this.grpSort.Text = "Summary Type";
                        this.rbnSort1.Text = "Monthly";
                        this.rbnSort2.Text = "Quarterly";
                        this.rbnSort3.Text = "Annual";
                        // Annual is checked as the default summary type. Monthly and Quarterly are
                        // the other two choices on the same group.
                        this.rbnSort3.Checked = true;

                        this.grpSort1.Text = "Select Party/Employee";
                        this.rbnSort1_1.Text = "Party";
                        this.rbnSort1_2.Text = "Employee";

                        this.cmbCombo1.Select();
                        break;


                    //Challan wise detail
                    case J_Reports.ChallanReport:
                        // Challan detail pairs three combos with two checked list boxes, at x 350
                        // and x 500, for forms and quarters, plus a four-button sort group. Each
                        // list group is 137 wide, so the first ends at x 487 and the second starts
                        // 13 pixels later.
                        this.lblTitle.Text = strFormText;
                        this.grpCombo.Visible = true;
                        this.grpCombo.Location = new Point(11, 42);
                        this.lblComboTitle1.Visible = true;
                        this.cmbCombo1.Visible = true;
                        this.lblComboTitle2.Visible = true;
                        this.cmbCombo2.Visible = true;
                        this.lblComboTitle3.Visible = true;
                        this.cmbCombo3.Visible = true;

                        this.grpSort.Visible = true;
                        this.rbnSort1.Visible = true;
                        this.rbnSort2.Visible = true;
                        this.rbnSort3.Visible = true;
                        this.rbnSort4.Visible = true;
                        this.grpSort.Height = 121;

                        // Each checked list is 115 by 79 inside a 137 by 121 group. The same sizes
                        // are repeated wherever these groups are shown in this method.
                        this.grpCheckedListBox1.Location = new Point(350, 42);
                        this.grpCheckedListBox1.Width = 137;
                        this.grpCheckedListBox1.Height = 121;
                        this.clbListBox1.Width = 115;
                        this.clbListBox1.Height = 79;
                        this.grpCheckedListBox1.Visible = true;
                        this.clbListBox1.Visible = true;

                        this.grpCheckedListBox2.Location = new Point(500, 42);
                        this.grpCheckedListBox2.Width = 137;
                        this.grpCheckedListBox2.Height = 121;
                        this.clbListBox2.Width = 115;
                        this.clbListBox2.Height = 79;
                        this.grpCheckedListBox2.Visible = true;
                        this.clbListBox2.Visible = true;


                        //Retrieve Companies

                        this.lblComboTitle1.Text = "Company [TAN]";
                        strSQL = @" SELECT COMPANY_ID,        COMPANY_NAME + ' [' + TAN_NO + ']'   FROM   MST_TRANSACTING_PARTY  ORDER BY COMPANY_NAME ";

                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1))
                            return;

                        //Set Selected Company id
                        this.cmbCombo1.Text = strLastWorkedCompanyName;

                        //Retrieve Financial Year

                        this.lblComboTitle2.Text = "FA Year";
                        strSQL = @" SELECT ASST_ID,        FA_YEAR   FROM   MST_ASSESSMENT WHERE  VISIBILITY_FLAG = 0  ORDER BY ASST_ID DESC ";

                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo2))
                            return;

                        //Setting Last Worked Financial Year
                        this.cmbCombo2.Text = strLastWorkedFinancialYear;

                        this.lblComboTitle3.Text = "Challan Type";
                        // The four challan types form a fixed list beginning with All. This combo
                        // gets no last-worked value, so its starting selection is whatever
                        // J_PopulateComboBox leaves.
                        string[] arrDatas2CW = new string[] { "All", "Bank Challan", "Book Entry", "NIL Challan" };
                        dmlService.J_PopulateComboBox(arrDatas2CW, ref cmbCombo3, 1);

                        //Sort order, form and quarter lists
                        this.grpSort.Text = "SORT ORDER";
                        this.rbnSort1.Text = "Date";
                        this.rbnSort2.Text = "Form No.";
                        this.rbnSort3.Text = "Quarter";
                        this.rbnSort4.Text = "Section";
                        this.rbnSort1.Checked = true;

                        this.grpCheckedListBox1.Text = "Select Form";
                        // Items.Add appends to the list. Each list therefore shows exactly four
                        // forms or four quarters only if it starts empty. No entry is checked
                        // here.
                        this.clbListBox1.Items.Add("24Q");
                        this.clbListBox1.Items.Add("26Q");
                        this.clbListBox1.Items.Add("27Q");
                        this.clbListBox1.Items.Add("27EQ");

                        this.grpCheckedListBox2.Text = "Select Qtr";
                        this.clbListBox2.Items.Add("Q1");
                        this.clbListBox2.Items.Add("Q2");
                        this.clbListBox2.Items.Add("Q3");
                        this.clbListBox2.Items.Add("Q4");

                        this.cmbCombo1.Select();
                        break;


                    //Challan Wise Query Report
                    case J_Reports.ChallanWiseQueryReport:
                        // Challan query report builds on the challan detail layout. It adds a
                        // filter group at (530, 210) and moves grpSort to x 650 with width 110, to
                        // the right of the second checked list, which ends at x 637 (500 + 137).
                        this.lblTitle.Text = strFormText;
                        this.grpCombo.Visible = true;
                        this.grpCombo.Location = new Point(11, 42);
                        this.grpCombo.Height = 140;
                        this.lblComboTitle1.Visible = true;
                        this.cmbCombo1.Visible = true;
                        this.lblComboTitle2.Visible = true;
                        this.cmbCombo2.Visible = true;
                        this.lblComboTitle3.Visible = true;
                        this.cmbCombo3.Visible = true;

                        this.grpSort.Visible = true;
                        this.rbnSort1.Visible = true;
                        this.rbnSort2.Visible = true;
                        this.rbnSort3.Visible = true;
                        this.rbnSort4.Visible = true;
                        this.grpSort.Height = 121;

                        this.plnDetails.Width = 497;
                        this.lblGridViewTitle.Text = "Section Select";

                        this.grpCheckedListBox1.Location = new Point(350, 42);
                        this.grpCheckedListBox1.Width = 137;
                        this.grpCheckedListBox1.Height = 121;
                        this.clbListBox1.Width = 115;
                        this.clbListBox1.Height = 79;
                        this.grpCheckedListBox1.Visible = true;
                        this.clbListBox1.Visible = true;

                        this.grpCheckedListBox2.Location = new Point(500, 42);
                        this.grpCheckedListBox2.Width = 137;
                        this.grpCheckedListBox2.Height = 121;
                        this.clbListBox2.Width = 115;
                        this.clbListBox2.Height = 79;
                        this.grpCheckedListBox2.Visible = true;
                        this.clbListBox2.Visible = true;


                        //Retrieve Companies
                        this.lblComboTitle1.Text = "Company [TAN]";
                        strSQL = @" SELECT COMPANY_ID,        COMPANY_NAME + ' [' + TAN_NO + ']'   FROM   MST_TRANSACTING_PARTY  ORDER BY COMPANY_NAME ";

                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1))
                            return;

                        //Set Selected Company id
                        this.cmbCombo1.Text = strLastWorkedCompanyName;

                        //Retrieve Financial Year
                        this.lblComboTitle2.Text = "FA Year";
                        strSQL = @" SELECT ASST_ID,        FA_YEAR   FROM   MST_ASSESSMENT WHERE  VISIBILITY_FLAG = 0  ORDER BY ASST_ID DESC ";

                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo2))
                            return;

                        //Setting Last Worked Financial Year
                        this.cmbCombo2.Text = strLastWorkedFinancialYear;

                        this.lblComboTitle3.Text = "Challan Type";
                        string[] arrDatas2CWQ = new string[] { "All", "Bank Challan", "Book Entry", "NIL Challan" };
                        dmlService.J_PopulateComboBox(arrDatas2CWQ, ref cmbCombo3, 1);

                        //Sort order, form and quarter lists
                        this.grpSort.Text = "SORT ORDER";
                        this.grpSort.Location = new Point(650, 42);
                        this.grpSort.Width = 110;
                        this.rbnSort1.Text = "Date";
                        this.rbnSort2.Text = "Form No.";
                        this.rbnSort3.Text = "Quarter";
                        this.rbnSort4.Text = "Section";
                        this.rbnSort1.Checked = true;

                        this.grpCheckedListBox1.Text = "Select Form";
                        this.clbListBox1.Items.Add("24Q");
                        this.clbListBox1.Items.Add("26Q");
                        this.clbListBox1.Items.Add("27Q");
                        this.clbListBox1.Items.Add("27EQ");

                        this.grpCheckedListBox2.Text = "Select Qtr";
                        this.clbListBox2.Items.Add("Q1");
                        this.clbListBox2.Items.Add("Q2");
                        this.clbListBox2.Items.Add("Q3");
                        this.clbListBox2.Items.Add("Q4");


                        // The filter group is 95 high and holds a BSR code or receipt combo and an
                        // amount combo. The amount combo's comparison choices are ALL, Equal to,
                        // Greater Than and Less than.
                        this.grpComparisonBox.Visible = true;
                        this.grpComparisonBox.Location = new Point(530, 210);
                        this.grpComparisonBox.Height = 95;
                        this.grpComparisonBox.Text = "Create Filter";

                        this.lblComparisonBoxTitle1.Text = "BSR Code/24G Receipt No";
                        this.lblComparisonBoxTitle1.Visible = true;
                        this.cmbComparisonCombo1.Visible = true;
                        // AutoCompleteMode.None turns off completion of typed text against the
                        // combo's items, for both filter combos.
                        this.cmbComparisonCombo1.AutoCompleteMode = AutoCompleteMode.None;

                        this.lblComparisonBoxTitle2.Text = "Challan Total Amount";
                        this.lblComparisonBoxTitle2.Visible = true;
                        this.cmbComparisonCombo2.Visible = true;
                        this.cmbComparisonCombo2.AutoCompleteMode = AutoCompleteMode.None;
                        // The amount box is right-aligned for numbers, disabled and taken out of
                        // the tab order. It starts unusable and is skipped when the user presses
                        // Tab.
                        this.txtComparisonTextBox2.Visible = true;
                        this.txtComparisonTextBox2.TextAlign = HorizontalAlignment.Right;
                        this.txtComparisonTextBox2.Enabled = false;
                        this.txtComparisonTextBox2.TabStop = false;

                        string[] arrDatas = new string[] { "ALL", "Equal to", "Greater Than", "Less than" };
                        dmlService.J_PopulateComboBox(arrDatas, ref cmbComparisonCombo2, 1);
                        this.cmbCombo1.Select();
                        break;


                    //Quarter wise Total Challan Report
                    case J_Reports.QuarterWiseChallanReport:
                        // Quarter-wise challan total uses four combos (company, year, form,
                        // quarter), each set to its last-worked value, and three sort buttons with
                        // As Entered checked by default. grpSort moves to x 325 on the combo row.
                        this.lblTitle.Text = strFormText;
                        this.grpCombo.Visible = true;
                        this.grpCombo.Location = new Point(11, 42);
                        this.lblComboTitle1.Visible = true;
                        this.cmbCombo1.Visible = true;
                        this.lblComboTitle2.Visible = true;
                        this.cmbCombo2.Visible = true;
                        this.lblComboTitle3.Visible = true;
                        this.cmbCombo3.Visible = true;
                        this.lblComboTitle4.Visible = true;
                        this.cmbCombo4.Visible = true;

                        this.grpSort.Visible = true;
                        this.rbnSort1.Visible = true;
                        this.rbnSort2.Visible = true;
                        this.rbnSort3.Visible = true;
                        this.grpSort.Location = new Point(325, 42);
                        this.grpSort.Height = 99;

                        //Retrieve Companies
                        this.lblComboTitle1.Text = "Company [TAN]";
                        strSQL = @" SELECT COMPANY_ID,        COMPANY_NAME + ' [' + TAN_NO + ']'   FROM   MST_TRANSACTING_PARTY  ORDER BY COMPANY_NAME ";

                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1))
                            return;

                        //Set Selected Company id
                        this.cmbCombo1.Text = strLastWorkedCompanyName;

                        //Retrieve Financial Year
                        this.lblComboTitle2.Text = "FA Year";
                        strSQL = @" SELECT ASST_ID,        FA_YEAR   FROM   MST_ASSESSMENT WHERE  VISIBILITY_FLAG = 0  ORDER BY ASST_ID DESC ";

                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo2))
                            return;

                        //Setting Last Worked Financial Year
                        this.cmbCombo2.Text = strLastWorkedFinancialYear;

                        //Retrieve Form No List

                        this.lblComboTitle3.Text = "Form No.";
                        // The form list here includes 24Q, unlike the form check boxes of the
                        // party reports. The combo is matched to strLastWorkedFormNo, so the
                        // stored value is picked only if it reads exactly like one of these four
                        // items.
                        string[] arrDatas3F = new string[] { "24Q", "26Q", "27Q", "27EQ" };
                        dmlService.J_PopulateComboBox(arrDatas3F, ref cmbCombo3, 1);

                        //Setting Last Worked Form No
                        this.cmbCombo3.Text = strLastWorkedFormNo;

                        this.lblComboTitle4.Text = "Quarter";
                        string[] arrDatas4F = new string[] { "Q1", "Q2", "Q3", "Q4" };
                        dmlService.J_PopulateComboBox(arrDatas4F, ref cmbCombo4, 1);

                        //Setting Last Worked Quarter
                        this.cmbCombo4.Text = strLastWorkedQtr;

                        this.grpSort.Text = "SORT ORDER";
                        this.rbnSort1.Text = "Date";
                        this.rbnSort2.Text = "Section";
                        this.rbnSort3.Text = "As Entered";
                        this.rbnSort3.Checked = true;
                        this.cmbCombo1.Select();
                        break;

                    //Quarter wise Total Deductee Report
                    case J_Reports.QuarterWiseDeducteeReport:
                        // Quarter-wise deductee total has the same layout as the challan total.
                        // Its first two sort keys are Name and Date instead of Date and Section.
                        this.lblTitle.Text = strFormText;
                        this.grpCombo.Visible = true;
                        this.grpCombo.Location = new Point(11, 42);
                        this.lblComboTitle1.Visible = true;
                        this.cmbCombo1.Visible = true;
                        this.lblComboTitle2.Visible = true;
                        this.cmbCombo2.Visible = true;
                        this.lblComboTitle3.Visible = true;
                        this.cmbCombo3.Visible = true;
                        this.lblComboTitle4.Visible = true;
                        this.cmbCombo4.Visible = true;

                        this.grpSort.Visible = true;
                        this.rbnSort1.Visible = true;
                        this.rbnSort2.Visible = true;
                        this.rbnSort3.Visible = true;
                        this.grpSort.Location = new Point(325, 42);
                        this.grpSort.Height = 99;

                        //Retrieve Companies
                        this.lblComboTitle1.Text = "Company [TAN]";
                        strSQL = @" SELECT COMPANY_ID,        COMPANY_NAME + ' [' + TAN_NO + ']'   FROM   MST_TRANSACTING_PARTY  ORDER BY COMPANY_NAME ";

                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1))
                            return;
                        //Set Selected Company id
                        this.cmbCombo1.Text = strLastWorkedCompanyName;

                        //Retrieve Financial Year
                        this.lblComboTitle2.Text = "FA Year";
                        strSQL = @" SELECT ASST_ID,        FA_YEAR   FROM   MST_ASSESSMENT  WHERE  VISIBILITY_FLAG = 0  ORDER BY ASST_ID DESC ";

                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo2))
                            return;

                        //Setting Last Worked Financial Year
                        this.cmbCombo2.Text = strLastWorkedFinancialYear;

                        //Retrieve Form No List

                        this.lblComboTitle3.Text = "Form No.";
                        string[] arrDatas3F1 = new string[] { "24Q", "26Q", "27Q", "27EQ" };
                        dmlService.J_PopulateComboBox(arrDatas3F1, ref cmbCombo3, 1);

                        //Setting Last Worked Form No
                        this.cmbCombo3.Text = strLastWorkedFormNo;

                        this.lblComboTitle4.Text = "Quarter";
                        string[] arrDatas4F1 = new string[] { "Q1", "Q2", "Q3", "Q4" };
                        dmlService.J_PopulateComboBox(arrDatas4F1, ref cmbCombo4, 1);

                        //Setting Last Worked Quarter
                        this.cmbCombo4.Text = strLastWorkedQtr;

                        this.grpSort.Text = "SORT ORDER";
                        this.rbnSort1.Text = "Name";
                        this.rbnSort2.Text = "Date";
                        this.rbnSort3.Text = "As Entered";
                        this.rbnSort3.Checked = true;
                        this.cmbCombo1.Select();
                        break;

                    //Quarter Wise Report
                    case J_Reports.QuarterWiseReport:
                        // The quarter-wise report uses grpSort as a choice of report section
                        // (Company Info, Challan, Deductee) rather than a sort order, with Company
                        // Info checked by default.
                        this.lblTitle.Text = strFormText;
                        this.grpCombo.Visible = true;
                        this.grpCombo.Location = new Point(11, 42);
                        this.lblComboTitle1.Visible = true;
                        this.cmbCombo1.Visible = true;
                        this.lblComboTitle2.Visible = true;
                        this.cmbCombo2.Visible = true;
                        this.lblComboTitle3.Visible = true;
                        this.cmbCombo3.Visible = true;
                        this.lblComboTitle4.Visible = true;
                        this.cmbCombo4.Visible = true;

                        this.grpSort.Visible = true;
                        this.rbnSort1.Visible = true;
                        this.rbnSort2.Visible = true;
                        this.rbnSort3.Visible = true;
                        this.grpSort.Location = new Point(325, 42);
                        this.grpSort.Height = 99;

                        //Retrieve Companies
                        this.lblComboTitle1.Text = "Company [TAN]";
                        strSQL = @" SELECT COMPANY_ID,        COMPANY_NAME + ' [' + TAN_NO + ']'   FROM   MST_TRANSACTING_PARTY  ORDER BY COMPANY_NAME ";

                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1))
                            return;

                        //Set Selected Company id
                        this.cmbCombo1.Text = strLastWorkedCompanyName;

                        //Retrieve Financial Year
                        this.lblComboTitle2.Text = "FA Year";
                        strSQL = @" SELECT ASST_ID,        FA_YEAR   FROM   MST_ASSESSMENT  WHERE  VISIBILITY_FLAG = 0  ORDER BY ASST_ID DESC ";

                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo2))
                            return;

                        //Setting Last Worked Financial Year
                        this.cmbCombo2.Text = strLastWorkedFinancialYear;

                        //Retrieve Form No List

                        this.lblComboTitle3.Text = "Form No.";
                        string[] arrDatas3F2 = new string[] { "24Q", "26Q", "27Q", "27EQ" };
                        dmlService.J_PopulateComboBox(arrDatas3F2, ref cmbCombo3, 1);

                        //Setting Last Worked Form No
                        this.cmbCombo3.Text = strLastWorkedFormNo;

                        this.lblComboTitle4.Text = "Quarter";
                        string[] arrDatas4F2 = new string[] { "Q1", "Q2", "Q3", "Q4" };
                        dmlService.J_PopulateComboBox(arrDatas4F2, ref cmbCombo4, 1);

                        //Setting Last Worked Quarter
                        this.cmbCombo4.Text = strLastWorkedQtr;

                        this.grpSort.Text = "Select Type";
                        this.rbnSort1.Text = "Company Info";
                        this.rbnSort2.Text = "Challan";
                        this.rbnSort3.Text = "Deductee";
                        this.rbnSort1.Checked = true;
                        this.cmbCombo1.Select();
                        // ReportTitleWiseBookMark runs last in this case, after every combo holds
                        // its last-worked value and focus is set. ITRForm makes the same call with
                        // its own enum value, and no other case in this method does.
                        ReportTitleWiseBookMark(J_Reports.QuarterWiseReport);


                        break;


                    //Deductee Wise Query Report
                    case J_Reports.DeducteeWiseQueryReport:

                        // Deductee query report repeats the party/employee detail layout,
                        // including the same date-range defaults. It adds a three-row comparison
                        // filter at (12, 475) below the grid.
                        this.lblTitle.Text = strFormText;
                        this.grpCombo.Visible = true;
                        this.grpCombo.Location = new Point(292, 41);
                        this.grpCombo.Height = 87;
                        this.lblComboTitle1.Visible = true;
                        this.cmbCombo1.Visible = true;
                        this.lblComboTitle2.Visible = true;
                        this.cmbCombo2.Visible = true;
                        this.grpCheckBox.Visible = true;
                        this.grpCheckBox.Location = new Point(605, 41);
                        this.chkBox1.Visible = true;
                        this.chkBox2.Visible = true;
                        this.chkBox3.Visible = true;
                        this.grpFromToDate.Visible = true;
                        this.grpFromToDate.Text = "Date range should be of same FA Year";
                        this.grpFromToDate.Font = new Font(grpFromToDate.Font, FontStyle.Bold);

                        strSQL = "SELECT " + this.cmnService.J_SQLDBFormat("START_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS START_DATE FROM   MST_ASSESSMENT " +
                                        "WHERE  ASST_ID = (SELECT MAX(ASST_ID) FROM MST_ASSESSMENT)";
                        // The from date comes from the highest ASST_ID row, regardless of
                        // VISIBILITY_FLAG, exactly as in the detail report.
                        mskFromDate.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                        strSQL = "SELECT " + this.cmnService.J_SQLDBFormat("END_DATE", J_SQLColFormat.DateFormatDDMMYYYY) + " AS END_DATE FROM   MST_ASSESSMENT " +
                                        "WHERE  ASST_ID = (SELECT MAX(ASST_ID) FROM MST_ASSESSMENT)";

                        // The same two-step clamp as in the detail report: first to END_DATE, then
                        // raised to the from date if needed. In each case the to date ends up
                        // between the year's START_DATE and END_DATE.
                        if (this.dtService.J_ConvertToIntYYYYMMDD(mskToDate.Text) > this.dtService.J_ConvertToIntYYYYMMDD(Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL))))
                            mskToDate.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));
                        if (this.dtService.J_ConvertToIntYYYYMMDD(mskToDate.Text) < this.dtService.J_ConvertToIntYYYYMMDD(mskFromDate.Text))
                            mskToDate.Text = mskFromDate.Text;

                        this.grpSort.Visible = true;
                        this.rbnSort1.Visible = true;
                        this.rbnSort2.Visible = true;
                        this.grpSort.Height = 71;


                        this.plnDetails.Visible = true;
                        // Here the grid panel is widened to 719 and placed at (10, 138), and
                        // lblSelected is moved to (285, 270). The detail report leaves these
                        // positions unchanged.
                        this.plnDetails.Location = new Point(10, 138);
                        this.plnDetails.Width = 719;
                        this.lblSelected.Location = new Point(285, 270);
                        this.lblGridViewTitle.Visible = true;
                        this.lblGridViewTitle.Text = "Deductee List";

                        this.rbnIncrSearch.Visible = true;
                        this.rbnEmbddSearch.Visible = true;

                        this.chkSelectDeselect.Visible = true;
                        this.label2.Visible = true;
                        this.txtSearch.Visible = true;


                        //Retrieve Companies

                        this.lblComboTitle1.Text = "Company [TAN]";
                        strSQL = @" SELECT COMPANY_ID,        COMPANY_NAME + ' [' + TAN_NO + ']'   FROM   MST_TRANSACTING_PARTY  ORDER BY COMPANY_NAME ";

                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1))
                            return;
                        //Set Selected Company id
                        this.cmbCombo1.Text = strLastWorkedCompanyName;

                        //Retrieve Party Employee Type

                        this.lblComboTitle2.Text = "Party / Employee";
                        string[] arrDatas1DWQ = new string[] { "Party", "Employee" };
                        dmlService.J_PopulateComboBox(arrDatas1DWQ, ref cmbCombo2);


                        //Retrieve Form No List
                        this.grpCheckBox.Text = "Form No.";
                        this.chkBox1.Text = "26Q";
                        this.chkBox2.Text = "27Q";
                        this.chkBox3.Text = "27EQ";

                        this.grpSort.Text = "Sort Order";
                        this.rbnSort1.Text = "Date wise";
                        this.rbnSort2.Text = "Section wise";


                        this.grpComparisonBox.Visible = true;
                        this.grpComparisonBox.Location = new Point(12, 475);
                        this.lblComparisonBoxTitle1.Visible = true;
                        this.cmbComparisonCombo1.Visible = true;
                        this.txtComparisonTextBox1.Visible = true;
                        this.lblComparisonBoxTitle2.Visible = true;
                        this.cmbComparisonCombo2.Visible = true;
                        this.txtComparisonTextBox2.Visible = true;
                        this.lblComparisonBoxTitle3.Visible = true;
                        this.cmbComparisonCombo3.Visible = true;
                        this.txtComparisonTextBox3.Visible = true;

                        this.grpComparisonBox.Visible = true;
                        this.grpComparisonBox.Location = new Point(12, 475);
                        this.grpComparisonBox.Text = "Comparision Filter";

                        // Each of the three filter rows pairs a comparison combo (ALL, Equal to,
                        // Greater Than, Less than) with a right-aligned text box. The rows are for
                        // amount paid, TDS amount and rate. Each combo gets its own four-item
                        // array filled with the same arguments.
                        this.lblComparisonBoxTitle1.Text = "Amount Paid";
                        this.cmbComparisonCombo1.AutoCompleteMode = AutoCompleteMode.None;
                        string[] arrDatasCD = new string[] { "ALL", "Equal to", "Greater Than", "Less than" };

                        dmlService.J_PopulateComboBox(arrDatasCD, ref cmbComparisonCombo1, 1);
                        this.txtComparisonTextBox1.TextAlign = HorizontalAlignment.Right;

                        this.lblComparisonBoxTitle2.Text = "TDS Amount";
                        this.cmbComparisonCombo2.AutoCompleteMode = AutoCompleteMode.None;
                        string[] arrDatasCD2 = new string[] { "ALL", "Equal to", "Greater Than", "Less than" };

                        dmlService.J_PopulateComboBox(arrDatasCD2, ref cmbComparisonCombo2, 1);
                        this.txtComparisonTextBox2.TextAlign = HorizontalAlignment.Right;

                        this.lblComparisonBoxTitle3.Text = "Rate";
                        this.cmbComparisonCombo3.AutoCompleteMode = AutoCompleteMode.None;
                        string[] arrDatasCD3 = new string[] { "ALL", "Equal to", "Greater Than", "Less than" };

                        dmlService.J_PopulateComboBox(arrDatasCD3, ref cmbComparisonCombo3, 1);
                        this.txtComparisonTextBox3.TextAlign = HorizontalAlignment.Right;

                        this.cmbCombo1.Select();
                        break;

                    //Deduction Summary
                    case J_Reports.DeductionsSummary:

                        // Deductions summary combines four combos, a form checked list at x 330
                        // and a summary-type group at x 480. The list group is 137 wide, so it
                        // ends at x 467, 13 pixels before grpSort.
                        this.lblTitle.Text = strFormText;
                        this.grpCombo.Visible = true;
                        this.grpCombo.Location = new Point(11, 42);
                        this.lblComboTitle1.Visible = true;
                        this.cmbCombo1.Visible = true;
                        this.lblComboTitle2.Visible = true;
                        this.cmbCombo2.Visible = true;
                        this.lblComboTitle3.Visible = true;
                        this.cmbCombo3.Visible = true;
                        this.lblComboTitle4.Visible = true;
                        this.cmbCombo4.Visible = true;
                        this.grpCheckedListBox1.Location = new Point(330, 42);
                        this.grpCheckedListBox1.Width = 137;
                        this.grpCheckedListBox1.Height = 121;
                        this.clbListBox1.Width = 115;
                        this.clbListBox1.Height = 79;
                        this.grpCheckedListBox1.Visible = true;
                        this.clbListBox1.Visible = true;
                        this.grpSort.Visible = true;
                        this.grpSort.Location = new Point(480, 42);
                        this.rbnSort1.Visible = true;
                        this.rbnSort2.Visible = true;
                        this.rbnSort3.Visible = true;
                        this.grpSort.Height = 99;

                        //Retrieve Companies
                        this.lblComboTitle1.Text = "Company [TAN]";
                        strSQL = @" SELECT COMPANY_ID,        COMPANY_NAME + ' [' + TAN_NO + ']'   FROM   MST_TRANSACTING_PARTY  ORDER BY COMPANY_NAME ";

                        // The company combo is filled and preselected, followed by the financial
                        // year. Either fill failing returns before the form list and summary
                        // buttons are set up.
                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1))
                            return;

                        //Set Selected Company id
                        this.cmbCombo1.Text = strLastWorkedCompanyName;

                        //Retrieve Financial Year
                        this.lblComboTitle2.Text = "FA Year";
                        strSQL = @" SELECT ASST_ID,        FA_YEAR   FROM   MST_ASSESSMENT  WHERE  VISIBILITY_FLAG = 0  ORDER BY ASST_ID DESC ";

                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo2))
                            return;

                        //Setting Last Worked Financial Year
                        this.cmbCombo2.Text = strLastWorkedFinancialYear;

                        // The From and To combos are titled here but given no items in this
                        // method.
                        this.lblComboTitle3.Text = "From";
                        this.lblComboTitle4.Text = "To";

                        //Retrieve Form No List
                        this.grpCheckedListBox1.Text = "Select Form";
                        this.clbListBox1.Items.Add("24Q");
                        this.clbListBox1.Items.Add("26Q");
                        this.clbListBox1.Items.Add("27Q");
                        this.clbListBox1.Items.Add("27EQ");

                        this.grpSort.Text = "Summary Type";
                        this.rbnSort1.Text = "Monthly";
                        this.rbnSort2.Text = "Quarterly";
                        this.rbnSort3.Text = "Annual";
                        this.rbnSort3.Checked = true;

                        this.cmbCombo1.Select();
                        break;

                    //All Deductions Summary
                    case J_Reports.AllDeductionsSummary:
                        // All-deductions summary spans every company, so its only combo is the
                        // financial year. grpSort at x 360 is widened to 210 for the Company Name,
                        // Form No. and Quarter captions, with Company Name checked.
                        this.lblTitle.Text = strFormText;
                        this.grpCombo.Visible = true;
                        this.grpCombo.Location = new Point(11, 42);
                        this.grpCombo.Height = 60;
                        this.grpSort.Visible = true;
                        this.rbnSort1.Visible = true;
                        this.rbnSort2.Visible = true;
                        this.rbnSort3.Visible = true;
                        this.grpSort.Location = new Point(360, 42); ;
                        this.grpSort.Height = 99;
                        this.grpSort.Width = 210;
                        this.grpSort.Text = "Sort Order";
                        this.rbnSort1.Text = "Company Name";
                        this.rbnSort2.Text = "Form No.";
                        this.rbnSort3.Text = "Quarter";
                        this.rbnSort1.Checked = true;
                        this.lblComboTitle1.Visible = true;

                        this.cmbCombo1.Visible = true;
                        this.lblComboTitle1.Text = "FA Year";
                        strSQL = @" SELECT ASST_ID,        FA_YEAR   FROM   MST_ASSESSMENT  WHERE  VISIBILITY_FLAG = 0  ORDER BY ASST_ID DESC ";

                        // The financial-year fill is the only database call in this case. A false
                        // result leaves the sort group set up but the combo unselected and without
                        // focus.
                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1))
                            return;

                        //Setting Last Worked Financial Year
                        this.cmbCombo1.Text = strLastWorkedFinancialYear;
                        this.cmbCombo1.Select();
                        break;


                    //File Generation Log
                    case J_Reports.FileGenerationLog:
                        // The file generation log starts with a 65-high combo group holding the
                        // year combo. The machine combo appears only when T_PackageType is 2, and
                        // the group then grows to 90 so the second row fits.
                        this.lblTitle.Text = strFormText;
                        this.grpCombo.Visible = true;
                        this.grpCombo.Location = new Point(11, 42);
                        this.grpCombo.Height = 65;

                        this.cmbCombo1.Visible = true;
                        this.lblComboTitle1.Visible = true;

                        if (PRINONEX.Classes.PRINONEX.T_PackageType == 2)
                        {
                            this.grpCombo.Height = 90;
                            this.lblComboTitle2.Visible = true;
                            this.cmbCombo2.Visible = true;
                            this.lblComboTitle2.Text = "Machine Name";
                            //- Machine List
                            strSQL = @" SELECT SetupId,        MACHINE_NAME   FROM   MST_SETUP  ORDER BY SetupId ";

                            // Machines are listed from MST_SETUP in SetupId order. A false result
                            // returns before the sort group, the grid controls and the checked
                            // lists below are set up.
                            if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo2))
                                return;
                        }
                        // grpSort is first given height 70 here. Further down it is moved to (650,
                        // 42) with height 80 once its captions are set, and those later values are
                        // the ones that remain.
                        this.grpSort.Visible = true;
                        this.rbnSort1.Visible = true;
                        this.rbnSort2.Visible = true;
                        this.grpSort.Height = 70;

                        this.plnDetails.Visible = true;
                        this.lblGridViewTitle.Visible = true;
                        // The plnDetails grid is titled Company Name for this report and has the
                        // usual search and select/deselect controls. Its rows are not loaded in
                        // this method.
                        this.lblGridViewTitle.Text = "Company Name";

                        this.rbnIncrSearch.Visible = true;
                        this.rbnEmbddSearch.Visible = true;

                        this.chkSelectDeselect.Visible = true;
                        this.label2.Visible = true;
                        this.txtSearch.Visible = true;

                        this.grpCheckedListBox1.Location = new Point(350, 42);
                        this.grpCheckedListBox1.Width = 137;
                        this.grpCheckedListBox1.Height = 121;
                        this.clbListBox1.Width = 115;
                        this.clbListBox1.Height = 79;
                        this.grpCheckedListBox1.Visible = true;
                        this.clbListBox1.Visible = true;

                        this.grpCheckedListBox2.Location = new Point(500, 42);
                        this.grpCheckedListBox2.Width = 137;
                        this.grpCheckedListBox2.Height = 121;
                        this.clbListBox2.Width = 115;
                        this.clbListBox2.Height = 79;
                        this.grpCheckedListBox2.Visible = true;
                        this.clbListBox2.Visible = true;

                        //Retrieve Financial Year
                        this.lblComboTitle1.Text = "FA Year";
                        strSQL = @" SELECT ASST_ID,        FA_YEAR   FROM   MST_ASSESSMENT  WHERE  VISIBILITY_FLAG = 0  ORDER BY ASST_ID DESC ";

                        // The year combo is filled after the checked lists are laid out. A false
                        // result therefore leaves empty lists and an uncaptioned sort group.
                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1))
                            return;

                        //Setting Last Worked Financial Year
                        this.cmbCombo1.Text = strLastWorkedFinancialYear;


                        this.grpSort.Text = "SORT ORDER";
                        this.rbnSort1.Text = "Date";
                        this.rbnSort2.Text = "Company Name";
                        this.rbnSort1.Checked = true;
                        this.grpSort.Location = new Point(650, 42);
                        this.grpSort.Height = 80;
                        this.grpCheckedListBox1.Text = "Select Form";
                        this.clbListBox1.Items.Add("24Q");
                        this.clbListBox1.Items.Add("26Q");
                        this.clbListBox1.Items.Add("27Q");
                        this.clbListBox1.Items.Add("27EQ");

                        this.grpCheckedListBox2.Text = "Select Qtr";
                        this.clbListBox2.Items.Add("Q1");
                        this.clbListBox2.Items.Add("Q2");
                        this.clbListBox2.Items.Add("Q3");
                        this.clbListBox2.Items.Add("Q4");
                        this.cmbCombo1.Select();
                        break;


                    //Form 16 From 24Q (New)
                    case J_Reports.CertForm1624Q:
                        // Form 16 from 24Q lists employees rather than deductees. It has two
                        // combos, year then company, in a 100-high group at x 14. Output choices,
                        // a red notice strip and a three-way sort group at (495, 514), beside the
                        // print options, complete the layout.
                        this.lblTitle.Text = strFormText;

                        this.grpCombo.Visible = true;
                        this.grpCombo.Location = new Point(14, 42);
                        this.grpCombo.Height = 100;
                        this.lblComboTitle1.Visible = true;
                        this.cmbCombo1.Visible = true;
                        this.lblComboTitle2.Visible = true;
                        this.cmbCombo2.Visible = true;

                        this.pnlNewGrid.Visible = true;
                        this.lblNewGridTitle.Visible = true;
                        this.lblNewGridTitle.Text = "Employee List";

                        this.rbnNewIncrSearch.Visible = true;
                        this.rbnNewEmbddSearch.Visible = true;
                        this.grdvNewDescription.Visible = true;

                        this.chkNewSelectDeselect.Visible = true;
                        this.lblSearch.Visible = true;
                        this.txtNewSearch.Visible = true;

                        this.grpTextBox.Visible = true;
                        this.grpTextBox.Location = new Point(11, 514);

                        this.lblTextBoxTitle1.Visible = true;
                        this.txtTextBox1.Visible = true;
                        this.lblTextBoxTitle2.Visible = true;
                        this.txtTextBox2.Visible = true;

                        this.grpTextBox.Text = "Print Option";
                        this.lblTextBoxTitle1.TextAlign = ContentAlignment.TopRight;
                        this.lblTextBoxTitle2.TextAlign = ContentAlignment.TopRight;
                        this.lblTextBoxTitle1.TextAlign = ContentAlignment.MiddleLeft;
                        this.lblTextBoxTitle1.Width = 153;
                        this.lblTextBoxTitle1.Text = "Place : ";
                        this.txtTextBox1.Location = new Point(200, 19);

                        this.lblTextBoxTitle2.TextAlign = ContentAlignment.MiddleLeft;
                        this.lblTextBoxTitle2.Width = 153;
                        this.lblTextBoxTitle2.Text = "Date of Issue : ";
                        this.txtTextBox2.Location = new Point(200, 46);

                        this.grpPrint.Enabled = false;
                        this.grpPrint.Location = new Point(324, 42);
                        this.grpPrint.Visible = true;
                        this.rbnScreen.Enabled = true;
                        this.rbnExport.Enabled = true;
                        this.rbnPrinter.Enabled = true;
                        this.rbnScreen.Visible = true;
                        this.rbnPrinter.Visible = true;
                        this.rbnPrinter.Text = "PDF";



                        // With T_pEditionType 7 or 8, rbnExport is shown and captioned Add Digital
                        // Signature. For any other value rbnExport is hidden and grpPrint is
                        // narrowed to 160, leaving Screen and PDF. In the first branch grpPrint
                        // keeps its current width.
                        if (PRINONEX.Classes.PRINONEX.T_pEditionType == 7 || PRINONEX.Classes.PRINONEX.T_pEditionType == 8)
                        {
                            this.rbnExport.Visible = true;
                            this.rbnExport.Text = "Add Digital Signature";
                        }
                        else
                        {
                            this.rbnExport.Visible = false;
                            this.grpPrint.Width = 160;
                        }


                        //Retrieve Financial Year
                        this.lblComboTitle1.Text = "Financial Year";
                        strSQL = @"SELECT ASST_ID,
       FA_YEAR FROM   MST_ASSESSMENT WHERE  VISIBILITY_FLAG = 0 ORDER BY ASST_ID DESC";

                        // This year combo passes 1 and J_ComboBoxSelectedIndex.YES, while the
                        // company combo below passes 0 and YES. Both are then set to their
                        // last-worked text.
                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1, 1, J_ComboBoxSelectedIndex.YES))
                            return;

                        //Setting Last Worked Financial Year
                        this.cmbCombo1.Text = strLastWorkedFinancialYear;


                        this.lblComboTitle2.Text = "Company [TAN]";
                        strSQL = @" SELECT COMPANY_ID,        COMPANY_NAME + ' [' + TAN_NO + ']'  FROM   MST_TRANSACTING_PARTY  ORDER BY COMPANY_NAME ";

                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo2, 0, J_ComboBoxSelectedIndex.YES))
                            return;

                        cmbCombo2.Text = strLastWorkedCompanyName;

                        this.cmbCombo1.Select();

                        grpLabel1.Visible = true;
                        grpLabel1.Text = "";
                        // grpCombo ends at y 142 (42 + 100), so the notice strip at y 175 leaves a
                        // gap below it.
                        grpLabel1.Location = new Point(11, 175);
                        grpLabel1.Width = 620;
                        grpLabel1.Height = 30;

                        lblCaptionName1.Visible = true;
                        lblCaptionName1.Location = new Point(2, 10);
                        lblCaptionName1.Text = "Now it is compulsary to download the Part A of Form 16 from TRACES website.";
                        lblCaptionName1.ForeColor = Color.Red;

                        //- Sort Options
                        this.grpSort2.Visible = true;
                        // The sort group sits at y 514, level with grpTextBox, and Employee PAN is
                        // checked by default. As Entered keeps the stored order.
                        this.grpSort2.Text = "Sort on";
                        this.rbnSort2_1.Visible = true;
                        this.rbnSort2_1.Text = "Employee PAN";
                        this.rbnSort2_1.Checked = true;
                        this.rbnSort2_2.Visible = true;
                        this.rbnSort2_2.Text = "Employee Name";
                        this.rbnSort2_3.Visible = true;
                        this.rbnSort2_3.Text = "As Entered";
                        this.grpSort2.Location = new Point(495, 514);

                        break;


                    //Form 16 From 24Q - PartB (New)
                    case J_Reports.CertForm1624QPartB:
                        // Part B repeats the Form 16 setup and also shows pctVideoDemo, label2 and
                        // txtSearch. It adds a check-box group at (720, 514) for two printing
                        // flags and shows no notice strip.
                        this.lblTitle.Text = strFormText;

                        this.grpCombo.Visible = true;
                        this.grpCombo.Location = new Point(14, 42);
                        this.grpCombo.Height = 100;
                        this.lblComboTitle1.Visible = true;
                        this.cmbCombo1.Visible = true;
                        this.lblComboTitle2.Visible = true;
                        this.cmbCombo2.Visible = true;

                        this.pctVideoDemo.Visible = true;
                        this.label2.Visible = true;
                        this.txtSearch.Visible = true;

                        this.pnlNewGrid.Visible = true;
                        this.lblNewGridTitle.Visible = true;
                        this.lblNewGridTitle.Text = "Employee List";

                        this.rbnNewIncrSearch.Visible = true;
                        this.rbnNewEmbddSearch.Visible = true;
                        this.grdvNewDescription.Visible = true;

                        this.chkNewSelectDeselect.Visible = true;
                        this.lblSearch.Visible = true;
                        this.txtNewSearch.Visible = true;

                        this.grpTextBox.Visible = true;
                        this.grpTextBox.Location = new Point(11, 514);

                        this.lblTextBoxTitle1.Visible = true;
                        this.txtTextBox1.Visible = true;
                        this.lblTextBoxTitle2.Visible = true;
                        this.txtTextBox2.Visible = true;

                        this.grpTextBox.Text = "Print Option";
                        this.lblTextBoxTitle1.TextAlign = ContentAlignment.TopRight;
                        this.lblTextBoxTitle2.TextAlign = ContentAlignment.TopRight;
                        this.lblTextBoxTitle1.TextAlign = ContentAlignment.MiddleLeft;
                        this.lblTextBoxTitle1.Width = 153;
                        this.lblTextBoxTitle1.Text = "Place : ";
                        this.txtTextBox1.Location = new Point(200, 19);

                        this.lblTextBoxTitle2.TextAlign = ContentAlignment.MiddleLeft;
                        this.lblTextBoxTitle2.Width = 153;
                        this.lblTextBoxTitle2.Text = "Date of Issue : ";
                        this.txtTextBox2.Location = new Point(200, 46);

                        this.grpPrint.Enabled = false;
                        this.grpPrint.Location = new Point(324, 42);
                        this.grpPrint.Visible = true;
                        this.rbnScreen.Enabled = true;
                        this.rbnExport.Enabled = true;
                        this.rbnPrinter.Enabled = true;
                        this.rbnScreen.Visible = true;
                        this.rbnPrinter.Visible = true;
                        this.rbnPrinter.Text = "PDF";


                        if (PRINONEX.Classes.PRINONEX.T_pEditionType == 7 || PRINONEX.Classes.PRINONEX.T_pEditionType == 8)
                        {
                            this.rbnExport.Visible = true;
                            this.rbnExport.Text = "Add Digital Signature";
                        }

                        else
                        {
                            this.rbnExport.Visible = false;
                            this.grpPrint.Width = 160;
                        }

                        //Retrieve Financial Year
                        this.lblComboTitle1.Text = "Financial Year";
                        strSQL = @"SELECT ASST_ID,
       FA_YEAR FROM   MST_ASSESSMENT WHERE  VISIBILITY_FLAG = 0 ORDER BY ASST_ID DESC";

                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1, 1, J_ComboBoxSelectedIndex.YES))
                            return;

                        //Setting Last Worked Financial Year
                        this.cmbCombo1.Text = strLastWorkedFinancialYear;

                        this.lblComboTitle2.Text = "Company [TAN]";
                        strSQL = @" SELECT COMPANY_ID,        COMPANY_NAME + ' [' + TAN_NO + ']'  FROM   MST_TRANSACTING_PARTY  ORDER BY COMPANY_NAME ";

                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo2, 0, J_ComboBoxSelectedIndex.YES))
                            return;

                        cmbCombo2.Text = strLastWorkedCompanyName;

                        this.cmbCombo1.Select();
                        //- Sort Options
                        this.grpSort2.Visible = true;
                        this.grpSort2.Text = "Sort on";
                        this.rbnSort2_1.Visible = true;
                        this.rbnSort2_1.Text = "Employee PAN";
                        this.rbnSort2_1.Checked = true;
                        this.rbnSort2_2.Visible = true;
                        this.rbnSort2_2.Text = "Employee Name";
                        this.rbnSort2_3.Visible = true;
                        this.rbnSort2_3.Text = "As Entered";
                        this.grpSort2.Location = new Point(495, 514);


                        // grpCheckBox is 280 by 80 with an empty caption here, placed to the right
                        // of the sort group at y 514. Neither printing flag is checked by this
                        // method.
                        this.grpCheckBox.Visible = true;
                        this.grpCheckBox.Text = "";
                        this.grpCheckBox.Height = 80;
                        this.grpCheckBox.Width = 280;
                        this.grpCheckBox.Location = new Point(720, 514);
                        this.chkBox1.Visible = true;
                        this.chkBox1.Text = "Print 'NIL' instead of blank for sub-totals";
                        // AutoSize is turned off so the fixed 260 by 40 size applies and the long
                        // caption can wrap onto a second line. chkBox2 is moved to (11, 46), below
                        // it, with its own 200 by 30 size.
                        this.chkBox1.AutoSize = false;
                        this.chkBox1.Width = 260;
                        this.chkBox1.Height = 40;

                        this.chkBox2.Visible = true;
                        this.chkBox2.Location = new Point(11, 46);
                        this.chkBox2.Text = "Print 'Tax Relief u/s 87A'";
                        this.chkBox2.AutoSize = false;
                        this.chkBox2.Width = 200;
                        this.chkBox2.Height = 30;

                        break;

                    //Correction Statement
                    case J_Reports.CorrectionStatement:
                        // The correction statement has no filter controls. plnDetails grows to 530
                        // high at (11, 41) with a 510-high grid, and the batch list loads at once.
                        // The three search-box controls are hidden, while the incremental and
                        // embedded search options stay visible.
                        this.lblTitle.Text = strFormText;
                        this.plnDetails.Visible = true;
                        this.lblGridViewTitle.Visible = true;

                        this.rbnIncrSearch.Visible = true;
                        this.rbnEmbddSearch.Visible = true;
                        this.grdvDescription.Visible = true;

                        this.chkSelectDeselect.Visible = false;
                        this.label2.Visible = false;
                        this.txtSearch.Visible = false;
                        this.plnDetails.Height = 530;
                        this.grdvDescription.Height = 510;
                        this.plnDetails.Location = new Point(11, 41);

                        // Each row describes one grid column, in the same order as the eight
                        // SELECT columns below, starting with caption and width. BATCH_HEADER_ID
                        // has width 0, so the key travels with each row without taking grid width.
                        // IMPORTED_DATE carries the pattern dd/MM/yyyy.
                        string[,] strGrdArrCS = new string[,] 
                            {
                                {"BATCH_HEADER_ID", "0", "", "", "", "F",""},
                                {"FA Year", "80", "S", "","","",""},
                                {"Form No", "60", "S","","","",""},
                                {"Qtr", "60", "","","","",""},
                                {"Company Name", "400", "","","","","T"},
                                {"TAN No.", "80", "","","","","T"}, 
                                {"Imported date & Time", "100", "dd/MM/yyyy","","","","T"}, 
                                {"Total Corrections.", "100", "","Right","","",""}
                            };
                        // The two rows pair a condition on COR_TRN_COMPANY.MODE with an output for
                        // the CASE expression J_SQLDBFormat builds. MODE 'Y' yields the word
                        // Cancelled, and any other MODE yields COR_HDR_BATCH.TOTAL_CORRECTION. A
                        // NULL MODE meets neither SQL comparison, so it falls to the ELSE part
                        // requested by J_ElsePart.YES.
                        string[,] strDispArrCS = new string[,] 
                            {
                                { "COR_TRN_COMPANY.MODE = 'Y'", "F", "Cancelled","T"},
                                { "COR_TRN_COMPANY.MODE != 'Y'", "F", "COR_HDR_BATCH.TOTAL_CORRECTION", "F"}
                            };

                        // Batches join their assessment year and company through WHERE equalities,
                        // an inner join written with commas. A batch missing either related row is
                        // not listed, and the highest batch ids come first.
                        this.strSQL = "SELECT " +
                                            "    COR_HDR_BATCH.BATCH_HEADER_ID    AS BATCH_HEADER_ID, " +
                                            "    MST_ASSESSMENT.FA_YEAR         AS FA_YEAR, " +
                                            "    COR_HDR_BATCH.FORM_NO          AS FORM_NO, " +
                                            "    COR_HDR_BATCH.QTR              AS QTR, " +
                                            "    COR_TRN_COMPANY.COMPANY_NAME   AS COMPANY_NAME, " +
                                            "    COR_TRN_COMPANY.TAN_NO         AS TAN_NO, " +
                                            "    COR_HDR_BATCH.IMPORTED_DATE    AS IMPORTED_DATE, " +
                                            "    " + this.cmnService.J_SQLDBFormat(strDispArrCS, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS TOTAL_CORRECTION " +
                                       "FROM " +
                                            "    COR_HDR_BATCH, " +
                                            "    MST_ASSESSMENT, " +
                                            "    COR_TRN_COMPANY " +
                                       "WHERE " +
                                            "    COR_HDR_BATCH.ASST_ID            = MST_ASSESSMENT.ASST_ID AND " +
                                            "    COR_HDR_BATCH.BATCH_HEADER_ID    = COR_TRN_COMPANY.BATCH_HEADER_ID " +
                                        "ORDER BY COR_HDR_BATCH.BATCH_HEADER_ID DESC";
                        // This overload also receives cmbSearch by reference and true. Every
                        // full-height batch grid in this method passes the same arguments.
                        rptService.J_PopulateGridView(grdvDescription, strSQL, strGrdArrCS, ref cmbSearch, true);
                        break;

                    //Correction Log
                    case J_Reports.CorrectionLog:
                        // The correction log builds exactly the same grid columns, CASE expression
                        // and query as the correction statement. Only the local array names
                        // differ.
                        this.lblTitle.Text = strFormText;
                        this.plnDetails.Visible = true;
                        this.lblGridViewTitle.Visible = true;

                        this.rbnIncrSearch.Visible = true;
                        this.rbnEmbddSearch.Visible = true;
                        this.grdvDescription.Visible = true;

                        this.chkSelectDeselect.Visible = false;
                        this.label2.Visible = false;
                        this.txtSearch.Visible = false;
                        this.plnDetails.Height = 530;
                        this.grdvDescription.Height = 510;
                        this.plnDetails.Location = new Point(11, 41);

                        string[,] strDispArrCLog = new string[,] 
                            {
                                { "COR_TRN_COMPANY.MODE = 'Y'", "F", "Cancelled","T"},
                                { "COR_TRN_COMPANY.MODE != 'Y'", "F", "COR_HDR_BATCH.TOTAL_CORRECTION", "F"}
                            };

                        string[,] strGrdArrCSLOG = new string[,] 
                            {
                                {"BATCH_HEADER_ID", "0", "", "", "", "F",""},
                                {"FA Year", "80", "S", "","","",""},
                                {"Form No", "60", "S","","","",""},
                                {"Qtr", "60", "","","","",""},
                                {"Company Name", "400", "","","","","T"},
                                {"TAN No.", "80", "","","","","T"}, 
                                {"Imported date & Time", "100", "dd/MM/yyyy","","","","T"}, 
                                {"Total Corrections.", "100", "","Right","","",""}
                            };

                        this.strSQL = "SELECT " +
                                            "    COR_HDR_BATCH.BATCH_HEADER_ID    AS BATCH_HEADER_ID, " +
                                            "    MST_ASSESSMENT.FA_YEAR         AS FA_YEAR, " +
                                            "    COR_HDR_BATCH.FORM_NO          AS FORM_NO, " +
                                            "    COR_HDR_BATCH.QTR              AS QTR, " +
                                            "    COR_TRN_COMPANY.COMPANY_NAME   AS COMPANY_NAME, " +
                                            "    COR_TRN_COMPANY.TAN_NO         AS TAN_NO, " +
                                            "    COR_HDR_BATCH.IMPORTED_DATE    AS IMPORTED_DATE, " +
                                            "    " + this.cmnService.J_SQLDBFormat(strDispArrCLog, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS TOTAL_CORRECTION " +
                                       "FROM " +
                                            "    COR_HDR_BATCH, " +
                                            "    MST_ASSESSMENT, " +
                                            "    COR_TRN_COMPANY " +
                                       "WHERE " +
                                            "    COR_HDR_BATCH.ASST_ID            = MST_ASSESSMENT.ASST_ID AND " +
                                            "    COR_HDR_BATCH.BATCH_HEADER_ID    = COR_TRN_COMPANY.BATCH_HEADER_ID " +
                                        "ORDER BY COR_HDR_BATCH.BATCH_HEADER_ID DESC";
                        rptService.J_PopulateGridView(grdvDescription, strSQL, strGrdArrCSLOG, ref cmbSearch, true);
                        break;

                    //Correction Challan Report
                    case J_Reports.CorCertForm16A26Q:
                        // This batch list differs from the correction statement in three ways. It
                        // shows only batches whose FORM_NO is 26Q, lists them in ascending
                        // BATCH_HEADER_ID order, and reads TOTAL_CORRECTION straight from the
                        // column with no Cancelled substitution.
                        this.lblTitle.Text = strFormText;
                        this.plnDetails.Visible = true;
                        this.lblGridViewTitle.Visible = true;

                        this.rbnIncrSearch.Visible = true;
                        this.rbnEmbddSearch.Visible = true;
                        this.grdvDescription.Visible = true;

                        this.chkSelectDeselect.Visible = false;
                        this.label2.Visible = false;
                        this.txtSearch.Visible = false;
                        this.plnDetails.Height = 530;
                        this.grdvDescription.Height = 510;
                        this.plnDetails.Location = new Point(11, 41);


                        string[,] strGrdArrCSLOC = new string[,] 
                            {
                                {"BATCH_HEADER_ID", "0", "", "", "", "F",""},
                                {"FA Year", "80", "S", "","","",""},
                                {"Form No", "60", "S","","","",""},
                                {"Qtr", "60", "","","","",""},
                                {"Company Name", "400", "","","","","T"},
                                {"TAN No.", "80", "","","","","T"}, 
                                {"Imported date & Time", "100", "dd/MM/yyyy","","","","T"}, 
                                {"Total Corrections.", "100", "","Right","","",""}
                            };

                        this.strSQL = "SELECT " +
                                            "    COR_HDR_BATCH.BATCH_HEADER_ID    AS BATCH_HEADER_ID, " +
                                            "    MST_ASSESSMENT.FA_YEAR         AS FA_YEAR, " +
                                            "    COR_HDR_BATCH.FORM_NO          AS FORM_NO, " +
                                            "    COR_HDR_BATCH.QTR              AS QTR, " +
                                            "    COR_TRN_COMPANY.COMPANY_NAME   AS COMPANY_NAME, " +
                                            "    COR_TRN_COMPANY.TAN_NO         AS TAN_NO, " +
                                            "    COR_HDR_BATCH.IMPORTED_DATE    AS IMPORTED_DATE, " +
                                            "    COR_HDR_BATCH.TOTAL_CORRECTION AS TOTAL_CORRECTION " +
                                       "FROM " +
                                            "    COR_HDR_BATCH, " +
                                            "    MST_ASSESSMENT, " +
                                            "    COR_TRN_COMPANY " +
                                       "WHERE " +
                                            "    COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID AND " +
                                            "    COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID AND " +
                                            "    COR_HDR_BATCH.FORM_NO         ='26Q' " +
                                        " ORDER BY COR_HDR_BATCH.BATCH_HEADER_ID";
                        // The grid is filled through the same cmbSearch overload as the other
                        // full-height batch lists.
                        rptService.J_PopulateGridView(grdvDescription, strSQL, strGrdArrCSLOC, ref cmbSearch, true);
                        break;


                    //ITR Form
                    case J_Reports.ITRForm:
                        // The ITR form report uses the four-combo layout (company, year, form,
                        // quarter), with every combo set to its last-worked value and no sort
                        // group.
                        this.lblTitle.Text = strFormText;
                        this.grpCombo.Visible = true;
                        this.grpCombo.Location = new Point(11, 42);
                        this.lblComboTitle1.Visible = true;
                        this.cmbCombo1.Visible = true;
                        this.lblComboTitle2.Visible = true;
                        this.cmbCombo2.Visible = true;
                        this.lblComboTitle3.Visible = true;
                        this.cmbCombo3.Visible = true;

                        this.lblComboTitle4.Visible = true;
                        this.cmbCombo4.Visible = true;

                        //Retrieve Companies

                        this.lblComboTitle1.Text = "Company [TAN]";
                        strSQL = @" SELECT COMPANY_ID,        COMPANY_NAME + ' [' + TAN_NO + ']'   FROM   MST_TRANSACTING_PARTY  ORDER BY COMPANY_NAME ";

                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1))
                            return;

                        //Set Selected Company id
                        this.cmbCombo1.Text = strLastWorkedCompanyName;

                        //Retrieve Financial Year

                        this.lblComboTitle2.Text = "FA Year";
                        strSQL = @" SELECT ASST_ID,        FA_YEAR   FROM   MST_ASSESSMENT  WHERE  VISIBILITY_FLAG = 0  ORDER BY ASST_ID DESC ";

                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo2))
                            return;

                        //Setting Last Worked Financial Year
                        this.cmbCombo2.Text = strLastWorkedFinancialYear;

                        //Retrieve Form No List

                        this.lblComboTitle3.Text = "Form No.";
                        string[] arrDatas3I = new string[] { "24Q", "26Q", "27Q", "27EQ" };
                        dmlService.J_PopulateComboBox(arrDatas3I, ref cmbCombo3, 1);

                        //Setting Last Worked Form No
                        this.cmbCombo3.Text = strLastWorkedFormNo;

                        this.lblComboTitle4.Text = "Quarter";
                        string[] arrDatas4I = new string[] { "Q1", "Q2", "Q3", "Q4" };
                        dmlService.J_PopulateComboBox(arrDatas4I, ref cmbCombo4, 1);

                        //Setting Last Worked Quarter
                        this.cmbCombo4.Text = strLastWorkedQtr;

                        // Focus is set to the company combo before the bookmark call, which again
                        // comes last in the case.
                        this.cmbCombo1.Select();

                        //Reported Bookmark
                        ReportTitleWiseBookMark(J_Reports.ITRForm);
                        break;

                    //Correction Statement quarterly
                    case J_Reports.CorrectionStatementQuarterly:
                        // The quarterly correction statement shrinks the panel to 425 with a
                        // 400-high grid so the Select Type group fits below it at (12, 475). The
                        // panel ends at y 466 (41 + 425), leaving 9 pixels above the group.
                        this.lblTitle.Text = strFormText;
                        this.plnDetails.Visible = true;
                        this.lblGridViewTitle.Visible = true;

                        this.rbnIncrSearch.Visible = true;
                        this.rbnEmbddSearch.Visible = true;
                        this.grdvDescription.Visible = true;

                        this.chkSelectDeselect.Visible = false;
                        this.label2.Visible = false;
                        this.txtSearch.Visible = false;
                        this.plnDetails.Height = 425;
                        this.grdvDescription.Height = 400;
                        this.plnDetails.Location = new Point(11, 41);

                        string[,] strGrdArrCS1 = new string[,] 
                            {
                                {"BATCH_HEADER_ID", "0", "", "", "", "F",""},
                                {"FA Year", "80", "S", "","","",""},
                                {"Form No", "60", "S","","","",""},
                                {"Qtr", "60", "","","","",""},
                                {"Company Name", "400", "","","","","T"},
                                {"TAN No.", "80", "","","","","T"}, 
                                {"Imported date & Time", "100", "dd/MM/yyyy","","","","T"}, 
                                {"Total Corrections.", "100", "","Right","","",""}
                            };

                        string[,] strDispArrCS1 = new string[,] 
                            {
                                { "COR_TRN_COMPANY.MODE = 'Y'", "F", "Cancelled","T"},
                                { "COR_TRN_COMPANY.MODE != 'Y'", "F", "COR_HDR_BATCH.TOTAL_CORRECTION", "F"}
                            };

                        this.strSQL = "SELECT " +
                                            "    COR_HDR_BATCH.BATCH_HEADER_ID    AS BATCH_HEADER_ID, " +
                                            "    MST_ASSESSMENT.FA_YEAR         AS FA_YEAR, " +
                                            "    COR_HDR_BATCH.FORM_NO          AS FORM_NO, " +
                                            "    COR_HDR_BATCH.QTR              AS QTR, " +
                                            "    COR_TRN_COMPANY.COMPANY_NAME   AS COMPANY_NAME, " +
                                            "    COR_TRN_COMPANY.TAN_NO         AS TAN_NO, " +
                                            "    COR_HDR_BATCH.IMPORTED_DATE    AS IMPORTED_DATE, " +
                                            "    " + this.cmnService.J_SQLDBFormat(strDispArrCS1, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS TOTAL_CORRECTION " +
                                       "FROM " +
                                            "    COR_HDR_BATCH, " +
                                            "    MST_ASSESSMENT, " +
                                            "    COR_TRN_COMPANY " +
                                       "WHERE " +
                                            "    COR_HDR_BATCH.ASST_ID            = MST_ASSESSMENT.ASST_ID AND " +
                                            "    COR_HDR_BATCH.BATCH_HEADER_ID    = COR_TRN_COMPANY.BATCH_HEADER_ID " +
                                        "ORDER BY COR_HDR_BATCH.BATCH_HEADER_ID DESC";
                        // The grid is filled before the section choices are set up. An exception
                        // while filling skips them through the catch block below.
                        rptService.J_PopulateGridView(grdvDescription, strSQL, strGrdArrCS1, ref cmbSearch, true);

                        // Company Info, Challan and Deductee are the section choices, with Company
                        // Info checked by default, as in the quarter-wise report.
                        this.grpSort.Visible = true;
                        this.rbnSort1.Visible = true;
                        this.rbnSort2.Visible = true;
                        this.rbnSort3.Visible = true;
                        this.grpSort.Location = new Point(12, 475);
                        this.grpSort.Height = 99;
                        this.grpSort.Text = "Select Type";
                        this.rbnSort1.Text = "Company Info";
                        this.rbnSort2.Text = "Challan";
                        this.rbnSort3.Text = "Deductee";
                        this.rbnSort1.Checked = true;
                        break;





                    //Correction Form 16A and Form 26Q
                    case J_Reports.CorrectionCertForm16A26Q:
                        // The 26Q correction certificate uses two grids. The upper plnDetails1,
                        // 160 high at (10, 41), lists 26Q batches, and plnDetails below it is
                        // titled Select Deductee. blnTextGrid is set true here, in the other two
                        // correction certificate cases and in DeducteeEntriesWithoutChallan, and
                        // this method never sets it false.
                        this.blnTextGrid = true;
                        this.lblTitle.Text = strFormText;
                        this.plnDetails1.Visible = true;
                        this.lblGridViewTitle1.Visible = true;
                        this.lblGridViewTitle1.Text = "Select Batch";
                        this.grdvDescription1.Visible = true;
                        this.plnDetails1.Height = 160;
                        this.grdvDescription1.Height = 140;

                        this.plnDetails1.Location = new Point(10, 41);

                        this.plnDetails.Visible = true;
                        this.lblGridViewTitle.Text = "Select Deductee";
                        // The search options, the search box and both labels are hidden, leaving
                        // only the select/deselect box on the deductee grid.
                        this.rbnIncrSearch.Visible = false;
                        this.rbnEmbddSearch.Visible = false;
                        this.grdvDescription.Visible = true;
                        this.chkSelectDeselect.Visible = true;
                        this.label1.Visible = false;
                        this.label2.Visible = false;
                        this.txtSearch.Visible = false;

                        string[,] strGrdArrCEF26QPB = new string[,] 
                            {
                                {"BATCH_HEADER_ID", "0", "", "", "", "F",""},
                                {"FA Year", "80", "S", "","","",""},
                                {"Form No", "60", "S","","","",""},
                                {"Qtr", "60", "","","","",""},
                                {"Company Name", "400", "","","","","T"},
                                {"TAN No.", "80", "","","","","T"}, 
                                {"Imported date & Time", "100", "dd/MM/yyyy","","","","T"}, 
                                {"Total Corrections.", "100", "","Right","","",""}
                            };

                        // Only 26Q batches are listed, highest batch id first. TOTAL_CORRECTION
                        // comes straight from the batch row.
                        this.strSQL = "SELECT " +
                                            "    COR_HDR_BATCH.BATCH_HEADER_ID    AS BATCH_HEADER_ID, " +
                                            "    MST_ASSESSMENT.FA_YEAR         AS FA_YEAR, " +
                                            "    COR_HDR_BATCH.FORM_NO          AS FORM_NO, " +
                                            "    COR_HDR_BATCH.QTR              AS QTR, " +
                                            "    COR_TRN_COMPANY.COMPANY_NAME   AS COMPANY_NAME, " +
                                            "    COR_TRN_COMPANY.TAN_NO         AS TAN_NO, " +
                                            "    COR_HDR_BATCH.IMPORTED_DATE    AS IMPORTED_DATE, " +
                                            "    COR_HDR_BATCH.TOTAL_CORRECTION AS TOTAL_CORRECTION " +
                                       "FROM " +
                                            "    COR_HDR_BATCH, " +
                                            "    MST_ASSESSMENT, " +
                                            "    COR_TRN_COMPANY " +
                                       "WHERE " +
                                            "    COR_HDR_BATCH.ASST_ID            = MST_ASSESSMENT.ASST_ID AND " +
                                            "    COR_HDR_BATCH.BATCH_HEADER_ID    = COR_TRN_COMPANY.BATCH_HEADER_ID AND " +
                                            "    COR_HDR_BATCH.FORM_NO            ='26Q' " +
                                        "ORDER BY COR_HDR_BATCH.BATCH_HEADER_ID DESC";
                        // The batch grid is filled through the three-argument overload without
                        // cmbSearch, unlike the full-height batch lists. The deductee grid below
                        // it is not filled here.
                        rptService.J_PopulateGridView(grdvDescription1, strSQL, strGrdArrCEF26QPB);

                        this.grpTextBox.Visible = true;
                        this.grpTextBox.Location = new Point(11, 514);

                        this.lblTextBoxTitle1.Visible = true;
                        this.txtTextBox1.Visible = true;
                        this.lblTextBoxTitle2.Visible = true;
                        this.txtTextBox2.Visible = true;

                        this.grpTextBox.Text = "Print Option 1";
                        this.lblTextBoxTitle1.TextAlign = ContentAlignment.TopRight;
                        this.lblTextBoxTitle2.TextAlign = ContentAlignment.TopRight;
                        this.lblTextBoxTitle1.TextAlign = ContentAlignment.MiddleLeft;
                        this.lblTextBoxTitle1.Width = 153;
                        this.lblTextBoxTitle1.Text = "Place : ";
                        this.txtTextBox1.Location = new Point(200, 19);
                        // Place is limited to 25 characters and the issue date to 20, as in all
                        // three correction certificate cases.
                        this.txtTextBox1.MaxLength = 25;

                        this.lblTextBoxTitle2.TextAlign = ContentAlignment.MiddleLeft;
                        this.lblTextBoxTitle2.Width = 153;
                        this.lblTextBoxTitle2.Text = "Date of Issue : ";
                        this.txtTextBox2.Location = new Point(200, 46);
                        this.txtTextBox2.MaxLength = 20;

                        // grpComparisonBox becomes a second print-option group at (500, 514),
                        // beside grpTextBox. It holds a 350-wide combo for the CIT state, which is
                        // sized and placed here but gets no items in this method.
                        this.grpComparisonBox.Visible = true;
                        this.grpComparisonBox.Location = new Point(500, 514);
                        this.grpComparisonBox.Height = 77;
                        this.grpComparisonBox.Text = "Print Option 2";
                        this.lblComparisonBoxTitle1.Visible = true;
                        this.lblComparisonBoxTitle1.Width = 100;
                        this.lblComparisonBoxTitle1.Text = "CIT STATE";
                        this.cmbComparisonCombo1.Visible = true;
                        this.cmbComparisonCombo1.Width = 350;
                        this.cmbComparisonCombo1.Location = new Point(117, 19);

                        this.lblComparisonBoxTitle2.Visible = true;
                        this.lblComparisonBoxTitle2.Width = 180;
                        this.lblComparisonBoxTitle2.Text = "Father's Name";
                        this.txtComparisonTextBox2.Visible = true;
                        this.txtComparisonTextBox2.Location = new Point(200, 47);
                        this.txtComparisonTextBox2.Width = 268;
                        this.txtComparisonTextBox2.MaxLength = 25;
                        // Upper casing converts the father's name to capitals as it is typed, and
                        // it is capped at 25 characters.
                        this.txtComparisonTextBox2.CharacterCasing = CharacterCasing.Upper;
                        break;





                    //Correction Form 16A and Form 27Q


                    case J_Reports.CorrectionCertForm16A27Q:
                        // This is the same two-grid correction certificate as the 26Q case,
                        // filtered to 27Q batches. Its text group is captioned Print Option rather
                        // than Print Option 1.
                        this.blnTextGrid = true;
                        this.lblTitle.Text = strFormText;
                        this.plnDetails1.Visible = true;
                        this.lblGridViewTitle1.Visible = true;
                        this.lblGridViewTitle1.Text = "Select Batch";
                        this.grdvDescription1.Visible = true;
                        this.plnDetails1.Height = 160;
                        this.grdvDescription1.Height = 140;

                        this.plnDetails1.Location = new Point(10, 41);

                        this.plnDetails.Visible = true;
                        this.lblGridViewTitle.Text = "Select Deductee";
                        this.rbnIncrSearch.Visible = false;
                        this.rbnEmbddSearch.Visible = false;
                        this.grdvDescription.Visible = true;
                        this.chkSelectDeselect.Visible = true;
                        this.label1.Visible = false;
                        this.label2.Visible = false;
                        this.txtSearch.Visible = false;

                        string[,] strGrdArrCEF27QPB = new string[,] 
                            {
                                {"BATCH_HEADER_ID", "0", "", "", "", "F",""},
                                {"FA Year", "80", "S", "","","",""},
                                {"Form No", "60", "S","","","",""},
                                {"Qtr", "60", "","","","",""},
                                {"Company Name", "400", "","","","","T"},
                                {"TAN No.", "80", "","","","","T"}, 
                                {"Imported date & Time", "100", "dd/MM/yyyy","","","","T"}, 
                                {"Total Corrections.", "100", "","Right","","",""}
                            };

                        this.strSQL = "SELECT " +
                                            "    COR_HDR_BATCH.BATCH_HEADER_ID    AS BATCH_HEADER_ID, " +
                                            "    MST_ASSESSMENT.FA_YEAR         AS FA_YEAR, " +
                                            "    COR_HDR_BATCH.FORM_NO          AS FORM_NO, " +
                                            "    COR_HDR_BATCH.QTR              AS QTR, " +
                                            "    COR_TRN_COMPANY.COMPANY_NAME   AS COMPANY_NAME, " +
                                            "    COR_TRN_COMPANY.TAN_NO         AS TAN_NO, " +
                                            "    COR_HDR_BATCH.IMPORTED_DATE    AS IMPORTED_DATE, " +
                                            "    COR_HDR_BATCH.TOTAL_CORRECTION AS TOTAL_CORRECTION " +
                                       "FROM " +
                                            "    COR_HDR_BATCH, " +
                                            "    MST_ASSESSMENT, " +
                                            "    COR_TRN_COMPANY " +
                                       "WHERE " +
                                            "    COR_HDR_BATCH.ASST_ID            = MST_ASSESSMENT.ASST_ID AND " +
                                            "    COR_HDR_BATCH.BATCH_HEADER_ID    = COR_TRN_COMPANY.BATCH_HEADER_ID AND " +
                                            "    COR_HDR_BATCH.FORM_NO            ='27Q' " +
                                        "ORDER BY COR_HDR_BATCH.BATCH_HEADER_ID DESC";
                        // Only 27Q batches fill the upper grid, highest batch id first, again
                        // without cmbSearch.
                        rptService.J_PopulateGridView(grdvDescription1, strSQL, strGrdArrCEF27QPB);

                        this.grpTextBox.Visible = true;
                        this.grpTextBox.Location = new Point(11, 514);

                        this.lblTextBoxTitle1.Visible = true;
                        this.txtTextBox1.Visible = true;
                        this.lblTextBoxTitle2.Visible = true;
                        this.txtTextBox2.Visible = true;

                        this.grpTextBox.Text = "Print Option";
                        this.lblTextBoxTitle1.TextAlign = ContentAlignment.TopRight;
                        this.lblTextBoxTitle2.TextAlign = ContentAlignment.TopRight;
                        this.lblTextBoxTitle1.TextAlign = ContentAlignment.MiddleLeft;
                        this.lblTextBoxTitle1.Width = 153;
                        this.lblTextBoxTitle1.Text = "Place : ";
                        this.txtTextBox1.Location = new Point(200, 19);
                        this.txtTextBox1.MaxLength = 25;

                        this.lblTextBoxTitle2.TextAlign = ContentAlignment.MiddleLeft;
                        this.lblTextBoxTitle2.Width = 153;
                        this.lblTextBoxTitle2.Text = "Date of Issue : ";
                        this.txtTextBox2.Location = new Point(200, 46);
                        this.txtTextBox2.MaxLength = 20;

                        this.grpComparisonBox.Visible = true;
                        this.grpComparisonBox.Location = new Point(500, 514);
                        this.grpComparisonBox.Height = 77;
                        this.grpComparisonBox.Text = "Print Option 2";
                        this.lblComparisonBoxTitle1.Visible = true;
                        this.lblComparisonBoxTitle1.Width = 100;
                        this.lblComparisonBoxTitle1.Text = "CIT STATE";
                        this.cmbComparisonCombo1.Visible = true;
                        this.cmbComparisonCombo1.Width = 350;
                        this.cmbComparisonCombo1.Location = new Point(117, 19);

                        this.lblComparisonBoxTitle2.Visible = true;
                        this.lblComparisonBoxTitle2.Width = 180;
                        this.lblComparisonBoxTitle2.Text = "Father's Name";
                        this.txtComparisonTextBox2.Visible = true;
                        this.txtComparisonTextBox2.Location = new Point(200, 47);
                        this.txtComparisonTextBox2.Width = 268;
                        this.txtComparisonTextBox2.MaxLength = 25;
                        this.txtComparisonTextBox2.CharacterCasing = CharacterCasing.Upper;
                        break;



                    //Correction TDS Certificate Form27D27EQ
                    case J_Reports.CorrectionCertForm27D27EQ:
                        // This is the same two-grid correction certificate again, filtered to 27EQ
                        // batches, with the same place, issue date, CIT state and father's name
                        // inputs.
                        this.blnTextGrid = true;
                        this.lblTitle.Text = strFormText;
                        this.plnDetails1.Visible = true;
                        this.lblGridViewTitle1.Visible = true;
                        this.lblGridViewTitle1.Text = "Select Batch";
                        this.grdvDescription1.Visible = true;
                        this.plnDetails1.Height = 160;
                        this.grdvDescription1.Height = 140;

                        this.plnDetails1.Location = new Point(10, 41);

                        this.plnDetails.Visible = true;
                        this.lblGridViewTitle.Text = "Select Deductee";
                        this.rbnIncrSearch.Visible = false;
                        this.rbnEmbddSearch.Visible = false;
                        this.grdvDescription.Visible = true;
                        this.chkSelectDeselect.Visible = true;
                        this.label1.Visible = false;
                        this.label2.Visible = false;
                        this.txtSearch.Visible = false;

                        string[,] strGrdArrCEF27EQPB = new string[,] 
                            {
                                {"BATCH_HEADER_ID", "0", "", "", "", "F",""},
                                {"FA Year", "80", "S", "","","",""},
                                {"Form No", "60", "S","","","",""},
                                {"Qtr", "60", "","","","",""},
                                {"Company Name", "400", "","","","","T"},
                                {"TAN No.", "80", "","","","","T"}, 
                                {"Imported date & Time", "100", "dd/MM/yyyy","","","","T"}, 
                                {"Total Corrections.", "100", "","Right","","",""}
                            };

                        this.strSQL = "SELECT " +
                                            "    COR_HDR_BATCH.BATCH_HEADER_ID    AS BATCH_HEADER_ID, " +
                                            "    MST_ASSESSMENT.FA_YEAR         AS FA_YEAR, " +
                                            "    COR_HDR_BATCH.FORM_NO          AS FORM_NO, " +
                                            "    COR_HDR_BATCH.QTR              AS QTR, " +
                                            "    COR_TRN_COMPANY.COMPANY_NAME   AS COMPANY_NAME, " +
                                            "    COR_TRN_COMPANY.TAN_NO         AS TAN_NO, " +
                                            "    COR_HDR_BATCH.IMPORTED_DATE    AS IMPORTED_DATE, " +
                                            "    COR_HDR_BATCH.TOTAL_CORRECTION AS TOTAL_CORRECTION " +
                                       "FROM " +
                                            "    COR_HDR_BATCH, " +
                                            "    MST_ASSESSMENT, " +
                                            "    COR_TRN_COMPANY " +
                                       "WHERE " +
                                            "    COR_HDR_BATCH.ASST_ID            = MST_ASSESSMENT.ASST_ID AND " +
                                            "    COR_HDR_BATCH.BATCH_HEADER_ID    = COR_TRN_COMPANY.BATCH_HEADER_ID AND " +
                                            "    COR_HDR_BATCH.FORM_NO            ='27EQ' " +
                                        "ORDER BY COR_HDR_BATCH.BATCH_HEADER_ID DESC";
                        // The upper grid receives only 27EQ batches. The print-option groups are
                        // set up after it, so an exception while filling skips them.
                        rptService.J_PopulateGridView(grdvDescription1, strSQL, strGrdArrCEF27EQPB);
                        this.grpTextBox.Visible = true;
                        this.grpTextBox.Location = new Point(11, 514);

                        this.lblTextBoxTitle1.Visible = true;
                        this.txtTextBox1.Visible = true;
                        this.lblTextBoxTitle2.Visible = true;
                        this.txtTextBox2.Visible = true;

                        this.grpTextBox.Text = "Print Option";
                        this.lblTextBoxTitle1.TextAlign = ContentAlignment.TopRight;
                        this.lblTextBoxTitle2.TextAlign = ContentAlignment.TopRight;
                        this.lblTextBoxTitle1.TextAlign = ContentAlignment.MiddleLeft;
                        this.lblTextBoxTitle1.Width = 153;
                        this.lblTextBoxTitle1.Text = "Place : ";
                        this.txtTextBox1.Location = new Point(200, 19);
                        this.txtTextBox1.MaxLength = 25;

                        this.lblTextBoxTitle2.TextAlign = ContentAlignment.MiddleLeft;
                        this.lblTextBoxTitle2.Width = 153;
                        this.lblTextBoxTitle2.Text = "Date of Issue : ";
                        this.txtTextBox2.Location = new Point(200, 46);
                        this.txtTextBox2.MaxLength = 20;

                        this.grpComparisonBox.Visible = true;
                        this.grpComparisonBox.Location = new Point(500, 514);
                        this.grpComparisonBox.Height = 77;
                        this.grpComparisonBox.Text = "Print Option 2";
                        this.lblComparisonBoxTitle1.Visible = true;
                        this.lblComparisonBoxTitle1.Width = 100;
                        this.lblComparisonBoxTitle1.Text = "CIT STATE";
                        this.cmbComparisonCombo1.Visible = true;
                        this.cmbComparisonCombo1.Width = 350;
                        this.cmbComparisonCombo1.Location = new Point(117, 19);

                        this.lblComparisonBoxTitle2.Visible = true;
                        this.lblComparisonBoxTitle2.Width = 180;
                        this.lblComparisonBoxTitle2.Text = "Father's Name";

                        this.txtComparisonTextBox2.Visible = true;
                        this.txtComparisonTextBox2.Location = new Point(200, 47);
                        this.txtComparisonTextBox2.Width = 268;
                        this.txtComparisonTextBox2.MaxLength = 25;
                        this.txtComparisonTextBox2.CharacterCasing = CharacterCasing.Upper;
                        break;


                    //Correction Return Report
                    case J_Reports.ReturnReportCorrection:
                        // The correction return report loads the same all-forms batch grid, with
                        // the Cancelled substitution, as the correction statement and the
                        // correction log.
                        this.lblTitle.Text = strFormText;
                        this.plnDetails.Visible = true;
                        this.lblGridViewTitle.Visible = true;

                        this.rbnIncrSearch.Visible = true;
                        this.rbnEmbddSearch.Visible = true;
                        this.grdvDescription.Visible = true;

                        this.chkSelectDeselect.Visible = false;
                        this.label2.Visible = false;
                        this.txtSearch.Visible = false;
                        this.plnDetails.Height = 530;
                        this.grdvDescription.Height = 510;
                        this.plnDetails.Location = new Point(11, 41);


                        string[,] strGrdArrCSRR = new string[,] 
                            {
                                {"BATCH_HEADER_ID", "0", "", "", "", "F",""},
                                {"FA Year", "80", "S", "","","",""},
                                {"Form No", "60", "S","","","",""},
                                {"Qtr", "60", "","","","",""},
                                {"Company Name", "400", "","","","","T"},
                                {"TAN No.", "80", "","","","","T"}, 
                                {"Imported date & Time", "100", "dd/MM/yyyy","","","","T"}, 
                                {"Total Corrections.", "100", "","Right","","",""}
                            };
                        string[,] strDispArrCSRR = new string[,] 
                            {
                                { "COR_TRN_COMPANY.MODE = 'Y'", "F", "Cancelled","T"},
                                { "COR_TRN_COMPANY.MODE != 'Y'", "F", "COR_HDR_BATCH.TOTAL_CORRECTION", "F"}
                            };
                        this.strSQL = "SELECT " +
                                            "    COR_HDR_BATCH.BATCH_HEADER_ID    AS BATCH_HEADER_ID, " +
                                            "    MST_ASSESSMENT.FA_YEAR         AS FA_YEAR, " +
                                            "    COR_HDR_BATCH.FORM_NO          AS FORM_NO, " +
                                            "    COR_HDR_BATCH.QTR              AS QTR, " +
                                            "    COR_TRN_COMPANY.COMPANY_NAME   AS COMPANY_NAME, " +
                                            "    COR_TRN_COMPANY.TAN_NO         AS TAN_NO, " +
                                            "    COR_HDR_BATCH.IMPORTED_DATE    AS IMPORTED_DATE, " +
                                            "    " + this.cmnService.J_SQLDBFormat(strDispArrCSRR, J_SQLColFormat.Case_End, J_ElsePart.YES) + " AS TOTAL_CORRECTION " +
                                       "FROM " +
                                            "    COR_HDR_BATCH, " +
                                            "    MST_ASSESSMENT, " +
                                            "    COR_TRN_COMPANY " +
                                       "WHERE " +
                                            "    COR_HDR_BATCH.ASST_ID            = MST_ASSESSMENT.ASST_ID AND " +
                                            "    COR_HDR_BATCH.BATCH_HEADER_ID    = COR_TRN_COMPANY.BATCH_HEADER_ID " +
                                        "ORDER BY COR_HDR_BATCH.BATCH_HEADER_ID DESC";
                        rptService.J_PopulateGridView(grdvDescription, strSQL, strGrdArrCSRR, ref cmbSearch, true);
                        break;

                    //Deducteewise Entries without Challan
                    case J_Reports.DeducteeEntriesWithoutChallan:
                        // Deductee entries without a challan: four combos set to last-worked
                        // values and a Group Summary choice of Month Section, Month or Month
                        // Section Deductee, with the first checked by default.
                        this.blnTextGrid = true;
                        this.lblTitle.Text = strFormText;
                        this.grpCombo.Visible = true;
                        this.grpCombo.Location = new Point(11, 42);
                        this.lblComboTitle1.Visible = true;
                        this.cmbCombo1.Visible = true;
                        this.lblComboTitle2.Visible = true;
                        this.cmbCombo2.Visible = true;
                        this.lblComboTitle3.Visible = true;
                        this.cmbCombo3.Visible = true;
                        this.lblComboTitle4.Visible = true;
                        this.cmbCombo4.Visible = true;

                        this.grpSort.Visible = true;
                        this.rbnSort1.Visible = true;
                        this.rbnSort2.Visible = true;
                        this.rbnSort3.Visible = true;
                        this.grpSort.Height = 100;

                        //Retrieve Companies
                        this.lblComboTitle1.Text = "Company [TAN]";
                        strSQL = @" SELECT COMPANY_ID,        COMPANY_NAME + ' [' + TAN_NO + ']'   FROM   MST_TRANSACTING_PARTY  ORDER BY COMPANY_NAME ";

                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo1))
                            return;

                        //Set Selected Company id
                        this.cmbCombo1.Text = strLastWorkedCompanyName;

                        //Retrieve Financial Year

                        this.lblComboTitle2.Text = "FA Year";
                        strSQL = @" SELECT ASST_ID,        FA_YEAR   FROM   MST_ASSESSMENT WHERE  VISIBILITY_FLAG = 0  ORDER BY ASST_ID DESC ";

                        if (!dmlService.J_PopulateComboBox(strSQL, ref cmbCombo2))
                            return;

                        //Setting Last Worked Financial Year
                        this.cmbCombo2.Text = strLastWorkedFinancialYear;


                        this.lblComboTitle3.Text = "Form No.";
                        string[] arrDatas3DEE = new string[] { "24Q", "26Q", "27Q", "27EQ" };
                        // Form and quarter are fixed lists filled with the trailing 1 argument,
                        // each then matched to its stored last-worked text.
                        dmlService.J_PopulateComboBox(arrDatas3DEE, ref cmbCombo3, 1);

                        //Setting Last Worked Form No
                        this.cmbCombo3.Text = strLastWorkedFormNo;

                        this.lblComboTitle4.Text = "Quarter";
                        string[] arrDatas4DEE = new string[] { "Q1", "Q2", "Q3", "Q4" };
                        dmlService.J_PopulateComboBox(arrDatas4DEE, ref cmbCombo4, 1);

                        //Setting Last Worked Quarter
                        this.cmbCombo4.Text = strLastWorkedQtr;

                        this.grpSort.Text = "Group Summary";
                        this.rbnSort1.Text = "Month Section";
                        this.rbnSort2.Text = "Month";
                        this.rbnSort3.Text = "Month Section Deductee";
                        this.rbnSort1.Checked = true;
                        this.cmbCombo1.Select();
                        break;

                    //Employees whose SD (Suffering Deduction) PAN is not found 
                    case J_Reports.EmployeesSDNotFound:
                        // Employees whose PAN is not found get only a Match Name check box, left
                        // unchecked, and a blue explanatory caption. Focus goes to BtnOK.
                        this.lblTitle.Text = strFormText;
                        this.grpCheckBox.Visible = true;
                        this.grpCheckBox.Text = "";
                        this.grpCheckBox.Location = new Point(11, 42);
                        this.grpCheckBox.Height = 40;
                        this.chkBox1.Visible = true;
                        this.chkBox1.Text = "Match Name";
                        this.chkBox1.Checked = false;

                        this.grpLabel1.Visible = true;
                        this.grpLabel1.Text = "";
                        // grpCheckBox is 40 high at y 42 and so ends at y 82. The caption group
                        // starts at y 85, just below it.
                        this.grpLabel1.Location = new Point(11, 85);
                        this.grpLabel1.Height = 100;

                        this.lblCaptionName1.Visible = true;
                        // AutoSize is turned off so the label keeps a fixed 250 by 65 box and
                        // wraps its long text. The text is right-aligned and vertically centred
                        // within that box.
                        this.lblCaptionName1.AutoSize = false;
                        this.lblCaptionName1.Height = 65;
                        this.lblCaptionName1.TextAlign = ContentAlignment.MiddleRight;
                        this.lblCaptionName1.Width = 250;
                        this.lblCaptionName1.ForeColor = Color.Blue;
                        this.lblCaptionName1.Text = "Click here for employees do not have PAN or in exceptional cases where same PAN is used for different names.";
                        this.BtnOK.Select();
                        break;
                }
            }
            catch (Exception exMsg)
            {
                // Only the exception's Message text is shown to the user. The method then ends
                // without rethrowing.
                cmnService.J_UserMessage(exMsg.Message);
            }
        }
    }
}

/*
 * Sets up and previews a correction certificate report for one batch and a chosen set of
 * deductees. It first rewrites NAME_PAN on every deductee row as name plus PAN, and saves the
 * typed father's name on the batch's company row. It then builds the main query text and runs five
 * more queries, each limited to the selected batch and to the NAME_PAN values listed in
 * grdvDescription. Those five queries feed five named subreports. Header text objects are filled
 * from the grid selection, text boxes, a combo box and single-value lookups before the report is
 * handed to the preview service.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using PRINONEX.Classes;
using PRINONEX.Reports.Certificates;
using Microsoft.VisualBasic;
using VB6 = Microsoft.VisualBasic.Compatibility.VB6.Support;

namespace PRINONEX.FormRpt
{
	public partial class RptDialog : Form
	{
		#region Report printing procedures


			/// <summary>
			/// Takes no parameters. Reads the selected row of grdvDescription1, the rows listed in
			/// grdvDescription, two text boxes, txtComparisonTextBox2 and cmbComparisonCombo1. It
			/// uses the class-level fields strSQL, strQueryString, rptcls and lngBasicInfoID as
			/// working storage. Its only output is the previewed report or a user message.
			/// </summary>
			private void PrintCorrectionCertForm27D27EQ()
			{
				// Everything from the first UPDATE through the preview is in one try. Any failure,
				// such as a bad SQL statement, a missing report object or a failed cast, drops
				// straight to the message in the catch, and no later step runs.
				try
				{
                    // Has no WHERE clause, so every deductee row in the table gets NAME_PAN
                    // rebuilt, not just rows of the selected batch. The key is the two columns
                    // concatenated. For example, a name of ABC and a PAN of X12 give ABC + X12 =
                    // ABCX12. Every query below filters and groups on NAME_PAN, so this must run
                    // first.
                    strSQL = "UPDATE COR_TRN_DEDUCTEE_DETAILS SET NAME_PAN = DEDUCTEE_NAME + DEDUCTEE_PAN";
                    // Runs the UPDATE before any SELECT. This means the IN lists built from
                    // grdvDescription are matched against freshly rebuilt NAME_PAN values.
                    dmlService.J_ExecSql(strSQL);

					// Creates a new instance of the report class on every call. Text objects and
					// subreport data sources set below apply only to this instance.
					rptcls = new crCorrectionCertForm27D27EQ();

                    // The selected row of grdvDescription1 supplies the id, converted to Int32.
                    // That id is compared with BATCH_HEADER_ID in the update below and in every
                    // query and scalar lookup in this method.
                    lngBasicInfoID = cmnService.J_ReturnInt32Value(cmnService.J_GenerateDataGridViewSelectedId(grdvDescription1));
                    // Doubling each single quote keeps an apostrophe in the typed text from ending
                    // the SQL string literal. For example, ab'c is written as ab''c and stored as
                    // ab'c. Only COR_TRN_COMPANY rows with the selected BATCH_HEADER_ID are
                    // changed.
                    strSQL = "UPDATE COR_TRN_COMPANY SET FATHER_NAME ='" + txtComparisonTextBox2.Text.Replace("'", "''") + "' WHERE BATCH_HEADER_ID = " + lngBasicInfoID + "";

					// The update runs before the main query is built and previewed. That query
					// selects FATHER_NAME through the NullCheck format, so the report shows the
					// value just typed.
					dmlService.J_ExecSql(strSQL);


                    //*****************************COR_TRN_COMPANY DETAILS**************************************
                    strQueryString =
                           "SELECT " +
                           "COR_TRN_COMPANY.TRN_COMPANY_ID       AS COMPANY_ID,      " +
                           "COR_TRN_COMPANY.COMPANY_NAME        AS COMPANY_NAME,      " +
                           "COR_TRN_COMPANY.TAN_NO              AS TAN_NO,      " +
                           "COR_TRN_COMPANY.PAN_NO              AS PAN_NO,      " +
                           "COR_TRN_COMPANY.ADDRESS1            AS ADDRESS1,      " +
                           cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS2", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS2,      " +
                           cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS3", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS3,      " +
                           cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS4", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS4,      " +
                           cmnService.J_SQLDBFormat("COR_TRN_COMPANY.ADDRESS5", J_ColumnType.String, J_SQLColFormat.NullCheck) + " AS ADDRESS5,      " +
                           "COR_TRN_COMPANY.STATE_ID            AS STATE_ID,      " +
                           "MST_STATE.STATE_NAME                 AS STATE_NAME,      " +
                           "COR_TRN_COMPANY.PIN_CODE            AS PIN_CODE,      " +
                           "COR_TRN_COMPANY.PHONE               AS PHONE,      " +
                           "COR_TRN_COMPANY.STD                 AS STD,      " +
                           "COR_TRN_COMPANY.EMAIL               AS EMAIL,      " +
                           "'' AS CIT_TDS_ADDRESS,      " +
                           "'' AS CIT_TDS_CITY,      " +
                           "'' AS CIT_TDS_PINCODE,      " +
                           cmnService.J_SQLDBFormat("COR_TRN_COMPANY.PERSON_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS PERSON_NAME,      " +
                           cmnService.J_SQLDBFormat("COR_TRN_COMPANY.FATHER_NAME", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS FATHER_NAME,      " +
                           cmnService.J_SQLDBFormat("COR_TRN_COMPANY.DESIGNATION", J_ColumnType.String, J_SQLColFormat.NullCheck) + "     AS DESIGNATION,      " +

                           "MST_ASSESSMENT.ASST_YEAR            AS ASST_YEAR,      " +
                           "MST_ASSESSMENT.START_DATE           AS START_DATE,      " +
                           "MST_ASSESSMENT.END_DATE             AS END_DATE,      " +

                           "COR_TRN_DEDUCTEE_DETAILS.NAME_PAN               AS DEDUCTEE_ID,      " +
                           "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE          AS DEDUCTEE_CODE,      " +
                           "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME          AS DEDUCTEE_NAME,      " +
                           "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS DEDUCTEE_PAN,      " +

                           "''               AS D_ADDRESS1,      " +
                           "''               AS D_ADDRESS2,      " +
                           "''               AS D_ADDRESS3,      " +
                           "''               AS D_ADDRESS4,      " +
                           "''               AS D_ADDRESS5,      " +
                           "''               AS D_STATE_ID,      " +
                           "''               AS D_STATE_NAME,      " +
                           "''               AS D_PIN_CODE,      " +
                           "''               AS D_MOBILE_NO,      " +
                           "''               AS D_EMAIL,      " +

                           "COR_TRN_CHALLAN.TRN_CHALLAN_ID              AS CHALLAN_ID,      " +
                           "COR_TRN_CHALLAN.SECTION_ID              AS SECTION_ID,      " +
                           "COR_TRN_CHALLAN.DEPOSIT_DATE            AS DEPOSIT_DATE,      " +
                           "COR_TRN_CHALLAN.BSR_CODE                AS BSR_CODE,      " +
                           "COR_TRN_CHALLAN.CHALLAN_NO              AS CHALLAN_NO,      " +
                           "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO     AS TRANSFER_VOUCHER_NO,      " +

                           "0       AS PARTY_ID,      " +

                           "SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL,      " +

                           "COR_TRN_CHALLAN.BOOK_ENTRY              AS BOOK_ENTRY " +

                           "FROM " +

                           "(((((COR_TRN_COMPANY " +

                           "INNER JOIN MST_STATE " +
                           "ON COR_TRN_COMPANY.STATE_ID       = MST_STATE.STATE_ID) " +

                           "INNER JOIN COR_HDR_BATCH " +
                           "ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID) " +

                           "INNER JOIN MST_ASSESSMENT " +
                           "ON COR_HDR_BATCH.ASST_ID           = MST_ASSESSMENT.ASST_ID) " +

                           "INNER JOIN COR_TRN_CHALLAN " +
                           "ON COR_HDR_BATCH.BATCH_HEADER_ID   = COR_TRN_CHALLAN.BATCH_HEADER_ID) " +

                           "INNER JOIN COR_TRN_DEDUCTEE_DETAILS " +
                           "ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID) " +

                           "WHERE " +

                           "COR_HDR_BATCH.BATCH_HEADER_ID            = " + lngBasicInfoID + " " +

                           "AND " +

                           "COR_TRN_DEDUCTEE_DETAILS.NAME_PAN       IN     (" + J_GenerateDataGridViewConcatItems(grdvDescription) + ")     " +

                           "GROUP BY " +
                           "COR_TRN_COMPANY.TRN_COMPANY_ID,      " +
                           "COR_TRN_COMPANY.COMPANY_NAME,      " +
                           "COR_TRN_COMPANY.TAN_NO,      " +
                           "COR_TRN_COMPANY.PAN_NO,      " +
                           "COR_TRN_COMPANY.ADDRESS1,      " +
                           "COR_TRN_COMPANY.ADDRESS2,      " +
                           "COR_TRN_COMPANY.ADDRESS3,      " +
                           "COR_TRN_COMPANY.ADDRESS4,      " +
                           "COR_TRN_COMPANY.ADDRESS5,      " +
                           "COR_TRN_COMPANY.STATE_ID,      " +
                           "MST_STATE.STATE_NAME,      " +
                           "COR_TRN_COMPANY.PIN_CODE,      " +
                           "COR_TRN_COMPANY.PHONE,      " +
                           "COR_TRN_COMPANY.STD,      " +
                           "COR_TRN_COMPANY.EMAIL,      " +
                           "COR_TRN_COMPANY.PERSON_NAME,      " +
                           "COR_TRN_COMPANY.FATHER_NAME,      " +
                           "COR_TRN_COMPANY.DESIGNATION,      " +


                           "MST_ASSESSMENT.ASST_YEAR,      " +
                           "MST_ASSESSMENT.START_DATE,      " +
                           "MST_ASSESSMENT.END_DATE,      " +

                           "COR_TRN_DEDUCTEE_DETAILS.NAME_PAN,      " +
                           "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_CODE,      " +
                           "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME,      " +
                           "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN,      " +

                           "COR_TRN_CHALLAN.TRN_CHALLAN_ID,      " +
                           "COR_TRN_CHALLAN.SECTION_ID,      " +
                           "COR_TRN_CHALLAN.DEPOSIT_DATE,      " +
                           "COR_TRN_CHALLAN.BSR_CODE,      " +
                           "COR_TRN_CHALLAN.CHALLAN_NO,      " +
                           "COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO,      " +
                           "COR_TRN_CHALLAN.BOOK_ENTRY " +

                           "ORDER BY " +
                           "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME,      " +
                           "COR_TRN_CHALLAN.SECTION_ID," +
                           "COR_TRN_CHALLAN.DEPOSIT_DATE";
                    //*******************************************************************************************


                    //*****************************SUMMARY OF PAYMENT SUB**************************************
                    System.Data.DataSet Ds_SummaryOfPayment;
                    // Five DataSets, one per subreport, are filled in turn below. The main query
                    // text in strQueryString is only built here and is not executed in this
                    // method. It inner-joins company, state, batch, assessment, challan and
                    // deductee rows for the batch. It sums TAX_DEPOSITED_AMOUNT per company,
                    // deductee and challan group. It fills the CIT and deductee address columns
                    // with empty strings and PARTY_ID with 0.
                    System.Data.DataSet Ds_ChallanEntryDetails;
                    System.Data.DataSet Ds_BookEntry;
                    System.Data.DataSet Ds_AnnextureSummaryOfPayment;
                    System.Data.DataSet Ds_ChallanEntry;

                    // Returns one ungrouped row per deductee detail line of the batch whose
                    // NAME_PAN is listed. Section number, name and description are looked up
                    // through the deductee row's own SECTION_ID. Rows come back in PAYMENT_DATE
                    // order, and NAME_PAN is exposed as PARTY_ID so the subreport can link rows to
                    // a deductee.
                    strSQL = "SELECT COR_TRN_CHALLAN.TRN_CHALLAN_ID          AS TRN_CHALLAN_ID," +
                             "              COR_TRN_DEDUCTEE_DETAILS.NAME_PAN       AS PARTY_ID," +
                             "              COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT," +
                             "              COR_TRN_CHALLAN.SECTION_ID              AS SECTION_ID," +
                             "              MST_SECTION.SECTION_NO                  AS SECTION_NO," +
                             "              MST_SECTION.SECTION_NAME                AS SECTION_NAME," +
                             "              MST_SECTION.SECTION_DESCRIPTION         AS SECTION_DESCRIPTION," +
                             "              COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE" +
                             "        FROM   COR_HDR_BATCH," +
                             "              COR_TRN_CHALLAN," +
                             "              COR_TRN_DEDUCTEE_DETAILS," +
                             "              MST_SECTION" +
                             "        WHERE  COR_HDR_BATCH.BATCH_HEADER_ID      = COR_TRN_CHALLAN.BATCH_HEADER_ID" +
                             "        AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID     = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID" +
                             "        AND    COR_TRN_DEDUCTEE_DETAILS.SECTION_ID= MST_SECTION.SECTION_ID" +
                             "        AND    COR_HDR_BATCH.BATCH_HEADER_ID      = " + lngBasicInfoID + "" +
                             "        AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + J_GenerateDataGridViewConcatItems(grdvDescription) + ")" +
                             "        ORDER BY COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                    // The first table of this DataSet becomes the data source of
                    // crSubRptSummaryOfPayment further down.
                    Ds_SummaryOfPayment = dmlService.J_ExecSqlReturnDataSet(strSQL);
                    //********************************************************************************************************


                    //*****************************CHALLAN DETAILS SUB**************************************

                    strSQL = "SELECT COR_TRN_DEDUCTEE_DETAILS.NAME_PAN                  AS PARTY_ID," +
                             "                 COR_TRN_CHALLAN.SECTION_ID                         AS SECTION_ID," +
                             "                 COR_HDR_BATCH.QTR                                  AS QTR," +
                             "                 COR_HDR_BATCH.RECEIPT_NO                  AS RECEIPT_NO," +
                             "                 SUM(COR_TRN_DEDUCTEE_DETAILS.TOTAL_AMOUNT)         AS TOTAL_AMOUNT," +
                             "                 SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS TAX_DEPOSITED_AMOUNT" +
                             " " +
                             "           FROM   COR_HDR_BATCH," +
                             "                 COR_TRN_CHALLAN," +
                             "                 COR_TRN_DEDUCTEE_DETAILS" +
                             " " +
                             "           WHERE  COR_HDR_BATCH.BATCH_HEADER_ID     = COR_TRN_CHALLAN.BATCH_HEADER_ID" +
                             "           AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID    = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID" +
                             "           AND    COR_HDR_BATCH.BATCH_HEADER_ID     = " + lngBasicInfoID + "" +
                             "           AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + J_GenerateDataGridViewConcatItems(grdvDescription) + ")" +
                             "           GROUP BY " +
                             "                 COR_TRN_DEDUCTEE_DETAILS.NAME_PAN," +
                             "                 COR_TRN_DEDUCTEE_DETAILS.NAME_PAN," +
                             "                 COR_TRN_CHALLAN.SECTION_ID," +
                             "                 COR_HDR_BATCH.RECEIPT_NO," +
                             "                 COR_HDR_BATCH.QTR";

                    // The query behind this DataSet collapses deductee lines to one row per
                    // NAME_PAN, challan section, receipt number and quarter. Both amount columns
                    // are summed within each group. For example, two lines for the same NAME_PAN
                    // and section with TOTAL_AMOUNT 100 and 250 yield a single row with 350. The
                    // result feeds crSubRptChlnDetails.
                    Ds_ChallanEntryDetails = dmlService.J_ExecSqlReturnDataSet(strSQL);
                    //********************************************************************************************************


                    //*****************************BOOK ENTRY SUB**************************************

                    strSQL = "SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID      AS COMPANY_ID," +
                           "                               COR_TRN_DEDUCTEE_DETAILS.NAME_PAN   AS DEDUCTEE_ID," +
                           "                               COR_TRN_CHALLAN.TRN_CHALLAN_ID      AS CHALLAN_ID," +
                           "                               COR_TRN_CHALLAN.SECTION_ID          AS SECTION_ID," +
                           "                               COR_TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE," +
                           "                               COR_TRN_CHALLAN.BSR_CODE            AS BSR_CODE," +
                           "                               COR_TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO," +
                           "                               COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO," +

                           "                               0                                   AS PARTY_ID," +

                           "                               SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL," +

                           "                               COR_TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY " +

                           "                        FROM   (((COR_TRN_COMPANY " +

                           "                                  INNER JOIN COR_HDR_BATCH " +
                                                          "                                  ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID) " +

                           "                                  INNER JOIN COR_TRN_CHALLAN " +
                           "                                  ON  COR_TRN_CHALLAN.BATCH_HEADER_ID   = COR_HDR_BATCH.BATCH_HEADER_ID) " +

                           "                                  INNER JOIN COR_TRN_DEDUCTEE_DETAILS " +
                           "                                  ON COR_TRN_CHALLAN.TRN_CHALLAN_ID        =  COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID) " +

                           "                        WHERE  COR_TRN_CHALLAN.BOOK_ENTRY            = 1" +
                           "                        AND    COR_HDR_BATCH.BATCH_HEADER_ID         = " + lngBasicInfoID + "" +
                           "                        AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + J_GenerateDataGridViewConcatItems(grdvDescription) + ")" +
                           "                        GROUP BY COR_TRN_COMPANY.TRN_COMPANY_ID," +
                           "                               COR_TRN_DEDUCTEE_DETAILS.NAME_PAN," +
                           "                               COR_TRN_CHALLAN.TRN_CHALLAN_ID," +
                           "                               COR_TRN_CHALLAN.SECTION_ID," +
                           "                               COR_TRN_CHALLAN.DEPOSIT_DATE," +
                           "                               COR_TRN_CHALLAN.BSR_CODE," +
                           "                               COR_TRN_CHALLAN.CHALLAN_NO," +
                           "                               COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO," +
                           "                               COR_TRN_DEDUCTEE_DETAILS.NAME_PAN," +
                           "                               COR_TRN_CHALLAN.BOOK_ENTRY" +
                           "                         " +
                           "                         ORDER BY COR_TRN_DEDUCTEE_DETAILS.NAME_PAN," +
                           "                               COR_TRN_CHALLAN.SECTION_ID," +
                           "                                 COR_TRN_CHALLAN.DEPOSIT_DATE";

                    // The query behind this DataSet keeps only challans with BOOK_ENTRY = 1. It
                    // sums tax deposited per company, deductee and challan, ordered by NAME_PAN,
                    // section and deposit date. PARTY_ID is the constant 0 here, unlike the
                    // challan entry query, which puts NAME_PAN there. The result feeds
                    // crSubRptBookEntry.
                    Ds_BookEntry = dmlService.J_ExecSqlReturnDataSet(strSQL);
                    //********************************************************************************************************


                    //*****************************ANNEXTURE SUMMARY OF PAYMENT SUB**************************************

                    strSQL = "SELECT COR_TRN_CHALLAN.TRN_CHALLAN_ID  AS CHALLAN_ID," +
                           "              COR_TRN_DEDUCTEE_DETAILS.NAME_PAN        AS PARTY_ID," +
                           "              COR_TRN_DEDUCTEE_DETAILS.PAYMENT_AMOUNT AS PAYMENT_AMOUNT," +
                           "              COR_TRN_CHALLAN.SECTION_ID              AS SECTION_ID," +
                           "              MST_SECTION.SECTION_NO                  AS SECTION_NO," +
                           "              MST_SECTION.SECTION_NAME                AS SECTION_NAME," +
                           "              MST_SECTION.SECTION_DESCRIPTION         AS SECTION_DESCRIPTION," +
                           "              COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE   AS PAYMENT_DATE," +
                           "              COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME  AS DEDUCTEE_NAME," +
                           "              COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN   AS DEDUCTEE_PAN," +
                           "              MST_ASSESSMENT.ASST_YEAR                AS ASST_YEAR" +
                           "        FROM   COR_HDR_BATCH," +
                           "              COR_TRN_CHALLAN," +
                           "              COR_TRN_DEDUCTEE_DETAILS," +
                           "              MST_SECTION," +
                           "              MST_ASSESSMENT" +
                           "        WHERE  COR_HDR_BATCH.BATCH_HEADER_ID  = COR_TRN_CHALLAN.BATCH_HEADER_ID" +
                           "        AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID" +
                           "        AND    COR_TRN_CHALLAN.SECTION_ID     = MST_SECTION.SECTION_ID" +
                           "        AND    COR_HDR_BATCH.ASST_ID        = MST_ASSESSMENT.ASST_ID" +
                           "        AND    COR_HDR_BATCH.BATCH_HEADER_ID  = " + lngBasicInfoID + "" +
                            "        AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + J_GenerateDataGridViewConcatItems(grdvDescription) + ")" +
                           "        ORDER BY COR_TRN_DEDUCTEE_DETAILS.PAYMENT_DATE";

                    // Like the payment summary query, except the section is joined through the
                    // challan's SECTION_ID rather than the deductee's. It also adds deductee name,
                    // PAN and ASST_YEAR from the batch's assessment row. Rows are not grouped and
                    // come back in PAYMENT_DATE order. The result feeds
                    // crSubRptAnnextureSummaryOfPayment.
                    Ds_AnnextureSummaryOfPayment = dmlService.J_ExecSqlReturnDataSet(strSQL);
                    //********************************************************************************************************


                    //*****************************CHALLAN ENTRY SUB**************************************

                    strSQL = "SELECT  COR_TRN_COMPANY.TRN_COMPANY_ID      AS COMPANY_ID," +
                           "                               COR_TRN_DEDUCTEE_DETAILS.NAME_PAN   AS DEDUCTEE_ID," +
                           "                               COR_TRN_CHALLAN.TRN_CHALLAN_ID      AS CHALLAN_ID," +
                           "                               COR_TRN_CHALLAN.SECTION_ID          AS SECTION_ID," +
                           "                               COR_TRN_CHALLAN.DEPOSIT_DATE        AS DEPOSIT_DATE," +
                           "                               COR_TRN_CHALLAN.BSR_CODE            AS BSR_CODE," +
                           "                               COR_TRN_CHALLAN.CHALLAN_NO          AS CHALLAN_NO," +
                           "                               COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO AS TRANSFER_VOUCHER_NO," +
                           "                               COR_TRN_DEDUCTEE_DETAILS.NAME_PAN   AS PARTY_ID," +
                           "                               SUM(COR_TRN_DEDUCTEE_DETAILS.TAX_DEPOSITED_AMOUNT) AS DEDUCTEE_TOTAL," +
                           "                               COR_TRN_CHALLAN.BOOK_ENTRY          AS BOOK_ENTRY" +
                           "                        FROM   (((COR_TRN_COMPANY INNER JOIN COR_HDR_BATCH" +
                           "                                    ON COR_TRN_COMPANY.BATCH_HEADER_ID = COR_HDR_BATCH.BATCH_HEADER_ID)" +
                           "                                INNER JOIN COR_TRN_CHALLAN" +
                           "                                     ON COR_HDR_BATCH.BATCH_HEADER_ID   = COR_TRN_CHALLAN.BATCH_HEADER_ID)" +
                           "                                INNER JOIN COR_TRN_DEDUCTEE_DETAILS" +
                           "                                    ON COR_TRN_CHALLAN.TRN_CHALLAN_ID  = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID)" +
                           "                        WHERE  COR_TRN_CHALLAN.BOOK_ENTRY        = 0" +
                           "                        AND    COR_HDR_BATCH.BATCH_HEADER_ID   = " + lngBasicInfoID + "           " +
                           "                        AND    COR_TRN_DEDUCTEE_DETAILS.NAME_PAN IN (" + J_GenerateDataGridViewConcatItems(grdvDescription) + ")" +
                           "                        GROUP BY COR_TRN_COMPANY.TRN_COMPANY_ID," +
                           "                              COR_TRN_CHALLAN.TRN_CHALLAN_ID," +
                           "                              COR_TRN_CHALLAN.SECTION_ID," +
                           "                              COR_TRN_CHALLAN.DEPOSIT_DATE," +
                           "                              COR_TRN_CHALLAN.BSR_CODE," +
                           "                              COR_TRN_CHALLAN.CHALLAN_NO," +
                           "                              COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO," +
                           "                              COR_TRN_DEDUCTEE_DETAILS.NAME_PAN," +
                           "                              COR_TRN_CHALLAN.BOOK_ENTRY" +
                           "                        ORDER BY " +
                           "                               COR_TRN_CHALLAN.SECTION_ID,COR_TRN_CHALLAN.DEPOSIT_DATE";

                    // The query behind this DataSet is the BOOK_ENTRY = 0 counterpart of the book
                    // entry query, with NAME_PAN as PARTY_ID and rows ordered by section and
                    // deposit date. Challans whose BOOK_ENTRY is neither 0 nor 1 appear in neither
                    // of these two subreports. The result feeds crSubRptChallanEntry.
                    Ds_ChallanEntry = dmlService.J_ExecSqlReturnDataSet(strSQL);
                    //********************************************************************************************************


                    TextObject txtObject;

                    // Column 4 of the selected grdvDescription1 row is compared with the four
                    // quarter codes. If the text matches none of them, txtStartDate and txtEndDate
                    // are left with whatever text the report design holds.
                    if (PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4) == "Q1")
                    {
                        // Report objects are fetched by name from the section at index 2 of the
                        // report definition. The cast to TextObject throws if the named object is
                        // some other kind, and that lands in the catch below.
                        txtObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                        // The start date comes from T_ReturnQuarterStartDate, given the quarter
                        // code from column 4 and the text of column 2 of the same selected row.
                        txtObject.Text = PrinoNex.T_ReturnQuarterStartDate(PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));

                        // The end date uses the same two inputs as the start date, via
                        // T_ReturnQuarterEndDate.
                        txtObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                        txtObject.Text = PrinoNex.T_ReturnQuarterEndDate(PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));

                    }
                    else if (PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4) == "Q2")
                    {
                        // This branch makes the same two assignments as the Q1 branch. The quarter
                        // code itself is passed on, so the helpers receive Q2 here.
                        txtObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                        txtObject.Text = PrinoNex.T_ReturnQuarterStartDate(PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));

                        txtObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                        txtObject.Text = PrinoNex.T_ReturnQuarterEndDate(PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                    }
                    else if (PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4) == "Q3")
                    {
                        // Same assignments again, with Q3 as the code the helpers receive.
                        txtObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                        txtObject.Text = PrinoNex.T_ReturnQuarterStartDate(PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));

                        txtObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                        txtObject.Text = PrinoNex.T_ReturnQuarterEndDate(PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                    }
                    else if (PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4) == "Q4")
                    {
                        // Same assignments again, with Q4 as the code the helpers receive.
                        txtObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtStartDate"];
                        txtObject.Text = PrinoNex.T_ReturnQuarterStartDate(PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));

                        txtObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtEndDate"];
                        txtObject.Text = PrinoNex.T_ReturnQuarterEndDate(PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 4), PrinoNex.T_GenerateDataGridViewSelectedItem(grdvDescription1, 2));
                    }

                    // The place text is copied as typed, with no trimming or validation.
                    txtObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPlace"];
                    txtObject.Text = txtTextBox1.Text;

                    // The date text is also copied as typed. It is not parsed or reformatted, so
                    // the report shows exactly what the user entered.
                    txtObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDate"];
                    txtObject.Text = txtTextBox2.Text;

                    // Read with a separate scalar query rather than from the main query's rows.
                    // Convert.ToString turns a null or DBNull result into an empty string, so a
                    // missing company row leaves the field blank instead of failing.
                    txtObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtDesignation"];
                    txtObject.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT DESIGNATION FROM COR_TRN_COMPANY WHERE BATCH_HEADER_ID = " + lngBasicInfoID));

                    // Reads PERSON_NAME for the same batch in the same way, so a missing value
                    // also prints as blank.
                    txtObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFullName"];
                    txtObject.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT PERSON_NAME FROM COR_TRN_COMPANY WHERE BATCH_HEADER_ID = " + lngBasicInfoID));


                    // The CIT_ID comes from the item data attached to the combo's selected entry,
                    // converted to Int32. The main query puts empty strings in its CIT columns, so
                    // these lookups are where the CIT text reaches the report.
                    txtObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCITDesignation"];
                    txtObject.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT CIT_DESIGNATION FROM MST_CIT_DETAILS WHERE CIT_ID = " + Convert.ToInt32(VB6.GetItemData(cmbComparisonCombo1, cmbComparisonCombo1.SelectedIndex))));

                    // Uses the same CIT_ID as the designation lookup, this time reading
                    // CIT_ADDRESS into txtCITDetails.
                    txtObject = (TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCITDetails"];
                    txtObject.Text = Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT CIT_ADDRESS FROM MST_CIT_DETAILS WHERE CIT_ID = " + Convert.ToInt32(VB6.GetItemData(cmbComparisonCombo1, cmbComparisonCombo1.SelectedIndex))));

                    // Each subreport is opened by name, and the first table of its DataSet is
                    // bound to it. A name that does not exist in the report definition raises an
                    // error, which is caught below.
                    rptcls.OpenSubreport("crSubRptSummaryOfPayment").SetDataSource(Ds_SummaryOfPayment.Tables[0]);
                    rptcls.OpenSubreport("crSubRptChlnDetails").SetDataSource(Ds_ChallanEntryDetails.Tables[0]);
                    rptcls.OpenSubreport("crSubRptBookEntry").SetDataSource(Ds_BookEntry.Tables[0]);

                    // Binding happens before the preview call, so the subreport data is already in
                    // place when the report is shown.
                    rptcls.OpenSubreport("crSubRptAnnextureSummaryOfPayment").SetDataSource(Ds_AnnextureSummaryOfPayment.Tables[0]);
                    rptcls.OpenSubreport("crSubRptChallanEntry").SetDataSource(Ds_ChallanEntry.Tables[0]);
                                        


					// rptcls is passed by ref together with this form and the main query text.
					// Everything this method prepares must be set on rptcls before this call,
					// because nothing runs after it.
					rptService.J_PreviewReport(ref rptcls, this, strQueryString);

				}
				
				catch (Exception ex)
				{
					// Only the exception message is shown. Nothing here undoes the two UPDATE
					// statements that ran earlier in the try.
					cmnService.J_UserMessage(ex.Message);
				}
			}

        #endregion

	}
}

/*
 * Builds and previews a Crystal Reports listing of names whose PAN appears in the temporary
 * invalid-PAN table with an empty VERIFIED_NAME. PrintInvalidPAN picks one of three sources from
 * its Regular argument. A null value reads the temporary import tables. "TRUE" in any letter case
 * reads the regular-return tables keyed by BASIC_INFO_ID, and any other text reads the correction
 * tables keyed by BATCH_HEADER_ID. Each path puts the row query in strQueryString and runs a
 * series of one-value lookups through strSQL, writing each result into a text object in the
 * report's third section. A shared tail then hands the report and the row query to rptService for
 * preview. The report instance, both query strings and the service objects are fields of the
 * partial class, so every call overwrites them.
 */
#region IMPORTS

using System;
using System.Windows.Forms;

using CrystalDecisions.Shared;
using PRINONEX.Classes;


using PRINONEX.Reports.Transaction;

#endregion

namespace PRINONEX.FormRpt
{
    #region IMPORTS

    #region PRINT INVALID PAN

     public partial class RptDialog : System.Windows.Forms.Form
     {
        /// <summary>
        /// BasicInfoBatchID is a BASIC_INFO_ID in the null and "TRUE" modes but a BATCH_HEADER_ID
        /// for every other Regular value, and it is joined into the SQL text as a plain number.
        /// Regular carries three meanings as a string: null, "TRUE" in any case, or anything else.
        /// </summary>
        public void PrintInvalidPAN(long BasicInfoBatchID, string Regular)
        {
            // An exception from any lookup, report-object cast or the preview call is caught below
            // and shown through cmnService as its message. Nothing is rethrown to the caller, and
            // a failure before the tail means no report is previewed.
            try
            {
                // A new report object is created on each call, before any section lookup. This
                // keeps the header text set below from landing on a report left in the shared
                // field by an earlier call.
                rptcls = new crInvalidPAN();

                // Null selects import mode, the only mode whose row query reads the temporary
                // deductee and challan tables rather than saved return data.
                if (Regular == null)
                {
                    // Reads the temporary import tables in full, with no filter on
                    // BasicInfoBatchID. Deductee rows join their challan by CHALLAN_SERIAL_NO =
                    // RUNNING_SERIAL_NO and the invalid-PAN table by PAN. A row whose
                    // VERIFIED_NAME is NULL fails the = '' test, so only rows holding an empty
                    // string are listed. DISTINCT drops repeats, and this query yields four
                    // columns, without the DEDUCTEE_SL_NO the other modes add.
                    strQueryString = " SELECT DISTINCT " +
                                                PRINONEX.Classes.PRINONEX.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_NAME AS NAME_DESC," +
                                                PRINONEX.Classes.PRINONEX.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN           AS PAN," +
                                                PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO       AS SL_NO," +
                                                PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS + ".TRF_VCH_CHLN_NO         AS CHALLAN_NO " +
                                      " FROM   " + PRINONEX.Classes.PRINONEX.T_tblTEMP_DEDUCTEE_DETAILS + "," +
                                                PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS + "," +
                                                PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN +
                                      " WHERE  " + PRINONEX.Classes.PRINONEX.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN     = " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".PAN " +
                                      " AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO = " + PRINONEX.Classes.PRINONEX.T_tblTEMP_DEDUCTEE_DETAILS + ".CHALLAN_SERIAL_NO " +
                                      " AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME         = '' " +
                                      " ORDER BY " + PRINONEX.Classes.PRINONEX.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_NAME, " +
                                                PRINONEX.Classes.PRINONEX.T_tblTEMP_DEDUCTEE_DETAILS + ".DEDUCTEE_PAN, " +
                                                PRINONEX.Classes.PRINONEX.T_tblTEMP_CHALLAN_DETAILS + ".RUNNING_SERIAL_NO";

                    // In import mode the header values still come from the permanent
                    // TRN_BASIC_INFO row with the given ID. That row is joined to
                    // MST_TRANSACTING_PARTY for company name, TAN and PAN, and to MST_ASSESSMENT
                    // for the two years.
                    strSQL = "SELECT MST_TRANSACTING_PARTY.COMPANY_NAME AS COMPANY_NAME " +
                             "FROM   TRN_BASIC_INFO," +
                             "       MST_TRANSACTING_PARTY " +
                             "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_TRANSACTING_PARTY.COMPANY_ID " +
                             "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // Header text objects are found by name in Sections[2], the third section of
                    // the report definition. A field that is not a TextObject makes this cast
                    // throw, and the catch shows the message.
                    CrystalDecisions.CrystalReports.Engine.TextObject txtObject
                       = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCompany"];
                    // The scalar result goes through Convert.ToString, which turns a null
                    // reference or DBNull into an empty string. A missing basic-info row therefore
                    // leaves the field blank instead of throwing here.
                    txtObject.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));


                    // Each header value is fetched by its own query over the same join, so the six
                    // header fields cost six separate database calls per branch.
                    strSQL = "SELECT MST_TRANSACTING_PARTY.TAN_NO AS TAN_NO " +
                             "FROM   TRN_BASIC_INFO," +
                             "       MST_TRANSACTING_PARTY " +
                             "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_TRANSACTING_PARTY.COMPANY_ID " +
                             "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtTAN"];
                    txtObject.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));


                    // Same join again, this time taking the party's own PAN_NO for the txtPAN
                    // field, which is separate from the deductee PAN column in the rows.
                    strSQL = "SELECT MST_TRANSACTING_PARTY.PAN_NO AS PAN_NO " +
                             "FROM   TRN_BASIC_INFO," +
                             "       MST_TRANSACTING_PARTY " +
                             "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_TRANSACTING_PARTY.COMPANY_ID " +
                             "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPAN"];
                    txtObject.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));


                    // The two years come through the basic-info row's ASST_ID rather than through
                    // the company join, so a row with no matching assessment leaves txtFY and
                    // txtAY blank.
                    strSQL = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR " +
                             "FROM   TRN_BASIC_INFO," +
                             "       MST_ASSESSMENT " +
                             "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                             "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFY"];
                    txtObject.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));


                    strSQL = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR " +
                             "FROM   TRN_BASIC_INFO," +
                             "       MST_ASSESSMENT " +
                             "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                             "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtAY"];
                    txtObject.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));


                    // The form number is read straight from TRN_BASIC_INFO with no join.
                    strSQL = "SELECT FORM_NO " +
                             "FROM   TRN_BASIC_INFO " +
                             "WHERE  BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFormNo"];
                    txtObject.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    // txtType is the one header set from a constant. It names which of the three
                    // modes produced the listing.
                    txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtType"];
                    txtObject.Text = "Excel import";


                }
                else if (Regular.ToUpper() == "TRUE")
                {
                    // In regular mode the basic-info row's form number picks the source. Only the
                    // exact, case-sensitive text "24Q" takes the employee path below, which merges
                    // challan-linked rows with salary rows. A missing row converts to "" and falls
                    // to the else query on MST_DEDUCTEE. That query takes its five columns
                    // straight from the tables with no database-specific casts.
                    if (Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FORM_NO FROM TRN_BASIC_INFO WHERE BASIC_INFO_ID = " + BasicInfoBatchID)) == "24Q")
                    {
                        // First half of a UNION: employees paid through challans. These are joined
                        // by TRN_DEDUCTEE_DETAILS.PARTY_ID = EMPLOYEE_ID and by CHALLAN_ID,
                        // limited to the given BASIC_INFO_ID.
                        strQueryString = "SELECT MST_EMPLOYEE.EMPLOYEE_NAME AS NAME_DESC, " +
                                        "MST_EMPLOYEE.EMPLOYEE_PAN  AS PAN,";
                                    // On SQL Server the challan serial is cast to VARCHAR because
                                    // the salary half of the UNION puts text in the SL_NO
                                    // position, and both halves need a compatible type there. The
                                    // Access branch leaves the number as it is. The same
                                    // J_Var.J_pDatabaseType setting is read again for the second
                                    // half, so both halves follow one database type.
                                    if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer) 
                                       strQueryString += "CAST(TRN_CHALLAN.SL_NO AS VARCHAR) AS SL_NO,";
                                    else if(J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                                           strQueryString += " TRN_CHALLAN.SL_NO AS SL_NO,";
                        // The columns here must keep the same count and order as the salary half
                        // below: NAME_DESC, PAN, SL_NO, CHALLAN_NO, DEDUCTEE_SL_NO.
                        strQueryString +=" TRN_CHALLAN.CHALLAN_NO AS CHALLAN_NO, " +
                                        "TRN_DEDUCTEE_DETAILS.SL_NO AS DEDUCTEE_SL_NO " +
                         "FROM   TRN_DEDUCTEE_DETAILS, " +
                                "TRN_CHALLAN, " + 
                                PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN +"," +
                                "MST_EMPLOYEE " +
                         "WHERE  MST_EMPLOYEE.EMPLOYEE_PAN          = " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".PAN " +
                         "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_EMPLOYEE.EMPLOYEE_ID " +
                         "AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                         "AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME     = '' " +
                         "AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " " +
                         "UNION " +
                        "SELECT MST_EMPLOYEE.EMPLOYEE_NAME AS NAME_DESC, " +
                                "MST_EMPLOYEE.EMPLOYEE_PAN  AS PAN,";
                        // Salary rows have no challan serial, so SL_NO becomes a label; for
                        // example, salary serial 3 yields 'SD Srl No : 3'. SQL Server casts the
                        // number before + joins the strings, while Access converts it with CSTR
                        // first.
                        if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer) 
                            strQueryString += "'SD Srl No : ' + CAST(TRN_SALARY_DETAILS.SL_NO AS VARCHAR) AS SL_NO,";  
                        else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess) 
                            strQueryString += "'SD Srl No : ' + CSTR(TRN_SALARY_DETAILS.SL_NO) AS SL_NO,";  
                        
                        // Empty-string columns fill the CHALLAN_NO and DEDUCTEE_SL_NO positions so
                        // the salary half matches the five challan-half columns. UNION without ALL
                        // drops rows that are identical in all five columns. The closing ORDER BY
                        // uses the output aliases, so it sorts the merged set rather than one
                        // half.
                        strQueryString += 
                                "'' AS CHALLAN_NO, " +
                                " '' AS DEDUCTEE_SL_NO " +
                         "FROM   TRN_SALARY_DETAILS, " +
                                PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN +"," +
                                "MST_EMPLOYEE " +
                         "WHERE  MST_EMPLOYEE.EMPLOYEE_PAN        = " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".PAN " +
                         "AND    TRN_SALARY_DETAILS.EMPLOYEE_ID   = MST_EMPLOYEE.EMPLOYEE_ID " +
                         "AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME   = '' " +
                         "AND    TRN_SALARY_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " " +
                         "ORDER BY NAME_DESC, PAN, SL_NO, CHALLAN_NO";
                    }
                    else
                     strQueryString = "SELECT MST_DEDUCTEE.DEDUCTEE_NAME AS NAME_DESC, " +
                                            "MST_DEDUCTEE.DEDUCTEE_PAN  AS PAN, " +
                                            "TRN_CHALLAN.SL_NO          AS SL_NO, " +
                                            "TRN_CHALLAN.CHALLAN_NO     AS CHALLAN_NO, " +
                                            "TRN_DEDUCTEE_DETAILS.SL_NO AS DEDUCTEE_SL_NO " +
                              "FROM   TRN_DEDUCTEE_DETAILS, " +
                                     "TRN_CHALLAN, " +
                                     PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + "," +
                                     "MST_DEDUCTEE " +
                              "WHERE  MST_DEDUCTEE.DEDUCTEE_PAN          = " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".PAN " +
                              "AND    TRN_DEDUCTEE_DETAILS.PARTY_ID      = MST_DEDUCTEE.DEDUCTEE_ID " +
                              "AND    TRN_CHALLAN.CHALLAN_ID             = TRN_DEDUCTEE_DETAILS.CHALLAN_ID " +
                              "AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME     = '' " +
                              "AND    TRN_DEDUCTEE_DETAILS.BASIC_INFO_ID = " + BasicInfoBatchID + " " +
                              "ORDER BY MST_DEDUCTEE.DEDUCTEE_NAME, MST_DEDUCTEE.DEDUCTEE_PAN, TRN_CHALLAN.SL_NO";

                    // The regular-mode header lookups match the import-mode ones and use the same
                    // BASIC_INFO_ID. They run after either form-number query has been built.
                    strSQL = "SELECT MST_TRANSACTING_PARTY.COMPANY_NAME AS COMPANY_NAME " +
                             "FROM   TRN_BASIC_INFO," +
                             "       MST_TRANSACTING_PARTY " +
                             "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_TRANSACTING_PARTY.COMPANY_ID " +
                             "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    // A new local for this branch, since each branch block declares its own; it
                    // fills the same six named fields as the import branch.
                    CrystalDecisions.CrystalReports.Engine.TextObject txtObject
                       = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCompany"];
                    txtObject.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));


                    strSQL = "SELECT MST_TRANSACTING_PARTY.TAN_NO AS TAN_NO " +
                             "FROM   TRN_BASIC_INFO," +
                             "       MST_TRANSACTING_PARTY " +
                             "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_TRANSACTING_PARTY.COMPANY_ID " +
                             "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtTAN"];
                    txtObject.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));


                    strSQL = "SELECT MST_TRANSACTING_PARTY.PAN_NO AS PAN_NO " +
                             "FROM   TRN_BASIC_INFO," +
                             "       MST_TRANSACTING_PARTY " +
                             "WHERE  TRN_BASIC_INFO.COMPANY_ID = MST_TRANSACTING_PARTY.COMPANY_ID " +
                             "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPAN"];
                    txtObject.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));


                    strSQL = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR " +
                             "FROM   TRN_BASIC_INFO," +
                             "       MST_ASSESSMENT " +
                             "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                             "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFY"];
                    txtObject.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));


                    strSQL = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR " +
                             "FROM   TRN_BASIC_INFO," +
                             "       MST_ASSESSMENT " +
                             "WHERE  TRN_BASIC_INFO.ASST_ID = MST_ASSESSMENT.ASST_ID " +
                             "AND    TRN_BASIC_INFO.BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtAY"];
                    txtObject.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));


                    strSQL = "SELECT FORM_NO " +
                             "FROM   TRN_BASIC_INFO " +
                             "WHERE  BASIC_INFO_ID = " + BasicInfoBatchID + " ";

                    txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFormNo"];
                    txtObject.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));

                    txtObject = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtType"];
                    // Labels the listing as coming from the regular-return tables.
                    txtObject.Text = "Regular return";

                }
                else
                {
                    // Every Regular value other than null and "TRUE" in any case reaches this
                    // correction mode, for example "false" or an empty string. Here the form
                    // number comes from COR_HDR_BATCH and every filter uses BATCH_HEADER_ID. As in
                    // regular mode, only the exact text "24Q" adds salary rows.
                    if (Convert.ToString(dmlService.J_ExecSqlReturnScalar("SELECT FORM_NO FROM COR_HDR_BATCH WHERE BATCH_HEADER_ID = " + BasicInfoBatchID)) == "24Q")
                    {
                        // Correction salary rows hold the employee name and PAN themselves, so no
                        // employee master join is needed. DISTINCT removes repeats within this
                        // half before the UNION merges the halves.
                        strQueryString = "SELECT DISTINCT COR_TRN_SALARY_DETAILS.EMPLOYEE_NAME AS NAME_DESC," +
                                                        "COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN           AS PAN,";
                                                // Builds the same 'SD Srl No : ' label as regular
                                                // mode, so salary rows put text in SL_NO on either
                                                // database type.
                                                if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                                                    strQueryString += "'SD Srl No : ' + CAST(COR_TRN_SALARY_DETAILS.SL_NO AS VARCHAR) AS SL_NO,";
                                                else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                                                       strQueryString += "'SD Srl No : ' +  CSTR(COR_TRN_SALARY_DETAILS.SL_NO) AS SL_NO,";
                        // Blank challan and deductee serial columns keep this half at five
                        // columns, lined up with the deductee half that follows.
                        strQueryString +=" ''                                            AS CHALLAN_NO, " +
                                        " '' AS DEDUCTEE_SL_NO  " +
                              "FROM   COR_TRN_SALARY_DETAILS," +
                                     PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + " " +
                              "WHERE  COR_TRN_SALARY_DETAILS.EMPLOYEE_PAN " +
                                                "    = " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".PAN " +
                             "AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME         = '' " +
                             "AND    COR_TRN_SALARY_DETAILS.BATCH_HEADER_ID " +
                                                "    = " + BasicInfoBatchID + " " +
                             "UNION " +
                               "SELECT DISTINCT COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME AS NAME_DESC," +
                                               "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN           AS PAN,";
                                       // On SQL Server both the challan serial and the challan
                                       // number are cast to VARCHAR to match the text the salary
                                       // half places in those positions. The SQL Server branch
                                       // takes TRANSFER_VOUCHER_NO for CHALLAN_NO, while the
                                       // Access branch takes CHALLAN_NO.
                                       if (J_Var.J_pDatabaseType == J_DatabaseType.SqlServer)
                                           strQueryString += " CAST(COR_TRN_CHALLAN.SL_NO AS VARCHAR) AS SL_NO," +
                                           "CAST(COR_TRN_CHALLAN.TRANSFER_VOUCHER_NO AS VARCHAR)  AS CHALLAN_NO, ";
                                       else if (J_Var.J_pDatabaseType == J_DatabaseType.MsAccess)
                                           strQueryString += " COR_TRN_CHALLAN.SL_NO AS SL_NO," +
                                           "COR_TRN_CHALLAN.CHALLAN_NO           AS CHALLAN_NO, ";
                                      
                        // Deductee rows link to their challan by TRN_CHALLAN_ID and are limited to
                        // the batch. Ordering by the aliases NAME_DESC, PAN and SL_NO applies to
                        // the whole merged set.
                        strQueryString += " COR_TRN_DEDUCTEE_DETAILS.SL_NO AS DEDUCTEE_SL_NO " +
                              "FROM   COR_TRN_DEDUCTEE_DETAILS," +
                                     "COR_TRN_CHALLAN," +
                                     PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + " " +
                              "WHERE  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN " +
                                                "    = " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".PAN " +
                              "AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID " +
                                                "          = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID " +
                              "AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME " +
                                                "           = '' " +
                              "AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID " +
                                                "    = " +  BasicInfoBatchID + " " +
                              "ORDER BY NAME_DESC, PAN, SL_NO";
                    }
                    else
                    strQueryString = "SELECT DISTINCT COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME AS NAME_DESC," +
                                                    "COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN  AS PAN," +
                                                    "COR_TRN_CHALLAN.SL_NO                  AS SL_NO," +
                                                    "COR_TRN_CHALLAN.CHALLAN_NO             AS CHALLAN_NO," +
                                                    "COR_TRN_DEDUCTEE_DETAILS.SL_NO         AS DEDUCTEE_SL_NO " +
                              "FROM   COR_TRN_DEDUCTEE_DETAILS," +
                                     "COR_TRN_CHALLAN," +
                                     PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + " " +
                              "WHERE  COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN " +
                                                "    = " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".PAN " +
                              "AND    COR_TRN_CHALLAN.TRN_CHALLAN_ID " +
                                                "          = COR_TRN_DEDUCTEE_DETAILS.TRN_CHALLAN_ID " +
                              "AND    " + PRINONEX.Classes.PRINONEX.T_tblTEMP_INVALID_PAN + ".VERIFIED_NAME " +
                                                "           = '' " +
                              "AND    COR_TRN_DEDUCTEE_DETAILS.BATCH_HEADER_ID " +
                                                "    = " + BasicInfoBatchID + " " +
                              "ORDER BY COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_NAME, COR_TRN_DEDUCTEE_DETAILS.DEDUCTEE_PAN, COR_TRN_CHALLAN.SL_NO";

                    // Correction headers come from the COR_TRN_COMPANY row joined on
                    // BATCH_HEADER_ID, not from MST_TRANSACTING_PARTY. They therefore show the
                    // company details held for that batch.
                    strSQL = "SELECT COR_TRN_COMPANY.COMPANY_NAME AS COMPANY_NAME " +
                             "FROM   COR_HDR_BATCH," +
                             "       COR_TRN_COMPANY " +
                             "WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID " +
                             "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    // Separate local for this branch; it fills the same six named text objects as
                    // the other two branches.
                    CrystalDecisions.CrystalReports.Engine.TextObject txt 
                       = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtCompany"];
                    txt.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));


                    strSQL = "SELECT COR_TRN_COMPANY.TAN_NO AS TAN_NO " +
                             "FROM   COR_HDR_BATCH," +
                             "       COR_TRN_COMPANY " +
                             "WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID " +
                             "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    txt = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtTAN"];
                    txt.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));


                    strSQL = "SELECT COR_TRN_COMPANY.PAN_NO AS PAN_NO " +
                             "FROM   COR_HDR_BATCH," +
                             "       COR_TRN_COMPANY " +
                             "WHERE  COR_HDR_BATCH.BATCH_HEADER_ID = COR_TRN_COMPANY.BATCH_HEADER_ID " +
                             "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    txt = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtPAN"];
                    txt.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));


                    // The years come through the batch header's ASST_ID, following the same
                    // pattern as the basic-info lookups in the other modes.
                    strSQL = "SELECT MST_ASSESSMENT.FA_YEAR AS FA_YEAR " +
                             "FROM   COR_HDR_BATCH," +
                             "       MST_ASSESSMENT " +
                             "WHERE  COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID " +
                             "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    txt = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFY"];
                    txt.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));


                    strSQL = "SELECT MST_ASSESSMENT.ASST_YEAR AS ASST_YEAR " +
                             "FROM   COR_HDR_BATCH," +
                             "       MST_ASSESSMENT " +
                             "WHERE  COR_HDR_BATCH.ASST_ID         = MST_ASSESSMENT.ASST_ID " +
                             "AND    COR_HDR_BATCH.BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    txt = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtAY"];
                    txt.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));


                    // The form number shown is the batch's own, the same value that chose the 24Q
                    // path above.
                    strSQL = "SELECT FORM_NO " +
                             "FROM   COR_HDR_BATCH " +
                             "WHERE  BATCH_HEADER_ID = " + BasicInfoBatchID + " ";

                    txt = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtFormNo"];
                    txt.Text = System.Convert.ToString(dmlService.J_ExecSqlReturnScalar(strSQL));


                    // Labels the listing as coming from the correction tables.
                    txt = (CrystalDecisions.CrystalReports.Engine.TextObject)rptcls.ReportDefinition.Sections[2].ReportObjects["txtType"];
                    txt.Text = "Correction return";

                }
              

                // Each row of this two-dimensional array pairs a report object name with its text.
                // The single row sets the report title, and further name and text pairs would
                // follow the same two-column shape.
                string[,] rptHeaders = new string[,] 
                {
                    {"txtReportTitle", "Invalid PAN(s)"}
                };
                // Import mode passes PRINONEX.T_pCurrentForm as the owning form, while the other
                // two modes pass this dialog. rptcls is passed by ref, so the call can replace the
                // instance held in the field. Only strQueryString is handed over; strSQL has
                // already served the header lookups.
                if (Regular == null)
                    rptService.J_PreviewReport(ref rptcls, PRINONEX.Classes.PRINONEX.T_pCurrentForm, strQueryString, rptHeaders);
                else
                    rptService.J_PreviewReport(ref rptcls, this, strQueryString, rptHeaders);
            }
            catch (Exception ex)
            { cmnService.J_UserMessage(ex.Message); }
        }
     }
   
    #endregion


    #endregion
}

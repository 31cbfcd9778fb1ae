namespace PRINONEX.Classes
{
    /// <summary>
    /// Names of the registration values kept under HKCU\T_pCompanyName\GetRegistryFolder(); the member name is the
    /// value name (callers pass ToString()).
    /// </summary>
    public enum T_RegistrationInfo
    {
        Licensee_Name, Serial_No, Reg_Date, Activ_Code, Diff_HDD, Serial_No_MU, Activ_Code_MU, File_Creation_Path,
    }//End of T_RegistrationInfo Enum

    public enum T_TANPAN
    {
        TAN = 0, PAN = 1,
    }//End of T_TANPAN Enum

    public enum T_SRL_NO
    {
        CHALLAN = 0, DEDUCTEE = 1,
    }//End of T_SRL_NO Enum

    public enum Updt_SrlNo
    {
        ChlnSrlNo = 0, DeducteeSrlNo = 1, SalaryDetailSrlNo = 2,
    }//End of Updt_SrlNo Enum

    /// <summary>
    /// Compared by name with the OperationMode string of T_GetBookMarkDetail.
    /// </summary>
    public enum T_TransactionMode
    {
        INSERT, UPDATE, SHOW,
    }//End of T_TransactionMode Enum

    /// <summary>
    /// Edition codes as held in PRINONEX.T_pEditionType (an int, so these are int constants): 1 Standard,
    /// 7 Professional, 8 Enterprise, 9 Lite (PRINONEX.LimitEditions).
    /// </summary>
    public static class J_EditionType
    {
        public const int Enterprise = 8;
    }//End of J_EditionType Class

    /// <summary>
    /// Editions cast to int and compared with T_pEditionType. Their codes take the first ones free after those in
    /// J_EditionType's comment.
    /// </summary>
    public enum J_EDITION
    {
        TRACES = 10, STATUTORY = 11,
    }//End of J_EDITION Enum
}

namespace PRINONEX.FormRpt
{
    partial class RptDialog
    {
    }
}

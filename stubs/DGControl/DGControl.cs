// Stand-in for the maker's grid library DGControl (can't be had here), on WinForms' own DataGrid.
namespace DGControl
{
    public class DGControl : System.Windows.Forms.DataGrid
    {
        public new void Select(int row)
        {
            base.Select(row);
        }
    }
}

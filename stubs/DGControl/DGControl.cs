// Stand-in for the maker's grid library DGControl (can't be had here), on WinForms' own DataGrid.
namespace DGControl
{
    public class DGControl : System.Windows.Forms.DataGrid
    {
        public new void Select(int row)
        {
            base.Select(row);
        }

        /// <summary>-1 while the grid shows no rows, as .NET's DataGrid gives (Mono's keeps 0).</summary>
        public new int CurrentRowIndex
        {
            get { return ListManager == null || ListManager.Count == 0 ? -1 : base.CurrentRowIndex; }
            set { base.CurrentRowIndex = value; }
        }
    }
}

// Stand-in for the maker's grid library DGControl (can't be had here), on WinForms' own DataGrid.
namespace DGControl { }

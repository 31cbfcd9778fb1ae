// Stand-in for Excel automation (Microsoft.Office.Interop.Excel; Excel is a host program that can't be had here).
namespace Microsoft.Office.Interop.Excel { }

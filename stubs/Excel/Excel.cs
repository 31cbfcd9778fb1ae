// Stand-in for Excel automation (Microsoft.Office.Interop.Excel; Excel is a host program that can't be had here).
// It opens, changes and saves a real .xlsx workbook through EPPlus, with the members the program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using OfficeOpenXml;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Members this stub never reads have no effect here: DisplayAlerts is stored but nothing looks
    /// at it, while in Excel setting it false suppresses its prompts and alerts.
    /// </summary>
    public enum XlPlatform
    {
        xlMacintosh = 1, xlWindows = 2, xlMSDOS = 3,
    }

    /// <summary>An Excel instance: its open workbooks.</summary>
    public class Application
    {
        public bool DisplayAlerts { get; set; } = true;
        public Workbooks Workbooks { get; } = new Workbooks();

        public void Quit()
        {
            Workbooks.CloseAll();
        }
    }

    public class Workbooks
    {
        private readonly List<Workbook> lstWorkbooks = new List<Workbook>();

        /// <summary>Opens the workbook at Filename; the other arguments of Excel's Open are not used.</summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null,
                             object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null,
                             object Editable = null, object Notify = null, object Converter = null, object AddToMru = null, object Local = null,
                             object CorruptLoad = null)
        {
            // A missing file gives a FileNotFoundException here, where Excel raises a
            // COMException.
            if (!File.Exists(Filename))
                throw new FileNotFoundException("Workbook not found", Filename);
            Workbook workbook = new Workbook(new ExcelPackage(new FileInfo(Filename)));
            lstWorkbooks.Add(workbook);
            return workbook;
        }

        internal void CloseAll()
        {
            foreach (Workbook workbook in lstWorkbooks) workbook.Close();
            lstWorkbooks.Clear();
        }
    }

    public class Workbook
    {
        internal readonly ExcelPackage Package;

        internal Workbook(ExcelPackage package)
        {
            Package = package;
        }

        public Sheets Worksheets { get { return new Sheets(this); } }
        public Sheets Sheets { get { return Worksheets; } }

        public object ActiveSheet
        {
            get
            {
                ExcelWorksheets sheets = Package.Workbook.Worksheets;
                int intActive = Package.Workbook.View.ActiveTab;
                return sheets.Count == 0 ? null : new Worksheet(this, sheets[Package.Compatibility.IsWorksheets1Based ? intActive + 1 : intActive]);
            }
        }

        public void Save()
        {
            Package.Save();
        }

        /// <summary>Closes without saving (the program saves first); the arguments of Excel's Close are not used.</summary>
        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            Package.Dispose();
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly Workbook workbook;

        internal Sheets(Workbook workbook)
        {
            this.workbook = workbook;
        }

        public int Count { get { return workbook.Package.Workbook.Worksheets.Count; } }

        /// <summary>Adds an empty worksheet named Sheet1, Sheet2 ... (the first name free) and makes it the active one.</summary>
        public object Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            // The new sheet always goes last and Before, After, Count and Type are ignored, while
            // Excel by default inserts it before the active sheet.
            ExcelWorksheets sheets = workbook.Package.Workbook.Worksheets;
            int intNo = 1;
            while (sheets[("Sheet" + intNo)] != null) intNo++;
            ExcelWorksheet sheet = sheets.Add("Sheet" + intNo);
            foreach (ExcelWorksheet other in sheets) other.View.TabSelected = false;
            sheet.View.TabSelected = true;
            workbook.Package.Workbook.View.ActiveTab = sheets.Count - 1;
            return new Worksheet(workbook, sheet);
        }

        public IEnumerator GetEnumerator()
        {
            List<Worksheet> lstSheets = new List<Worksheet>();
            foreach (ExcelWorksheet sheet in workbook.Package.Workbook.Worksheets) lstSheets.Add(new Worksheet(workbook, sheet));
            return lstSheets.GetEnumerator();
        }
    }

    public class Worksheet
    {
        private readonly Workbook workbook;
        private readonly ExcelWorksheet sheet;

        internal Worksheet(Workbook workbook, ExcelWorksheet sheet)
        {
            this.workbook = workbook;
            this.sheet = sheet;
        }

        public string Name { get { return sheet.Name; } set { sheet.Name = value; } }

        public void Delete()
        {
            workbook.Package.Workbook.Worksheets.Delete(sheet);
            workbook.Package.Workbook.View.ActiveTab = 0;
        }

        /// <summary>The range Cell1 ("B2", "B:B") or Cell1:Cell2.</summary>
        public Range get_Range(object Cell1, object Cell2 = null)
        {
            string strAddress = Convert.ToString(Cell1);
            if (Cell2 is string strCell2 && strCell2 != "") strAddress += ":" + strCell2;
            return new Range(sheet, strAddress);
        }
    }

    /// <summary>A range of cells; the properties the program sets are applied to every cell or column of it.</summary>
    public class Range
    {
        private readonly ExcelWorksheet sheet;
        private readonly ExcelRange range;

        internal Range(ExcelWorksheet sheet, string address)
        {
            this.sheet = sheet;
            range = sheet.Cells[address];
        }

        public object Value2 { get { return range.Value; } set { range.Value = value; } }

        public object MergeCells { get { return range.Merge; } set { range.Merge = Convert.ToBoolean(value); } }

        public object ColumnWidth
        {
            // This gives the first column's width even when the columns of the range differ, where
            // Excel gives null.
            get { return sheet.Column(range.Start.Column).Width; }
            set
            {
                for (int intCol = range.Start.Column; intCol <= range.End.Column; intCol++)
                    sheet.Column(intCol).Width = Convert.ToDouble(value);
            }
        }

        public Interior Interior { get { return new Interior(range); } }
        public Font Font { get { return new Font(range); } }
    }

    public class Interior
    {
        private readonly ExcelRange range;

        internal Interior(ExcelRange range)
        {
            this.range = range;
        }

        /// <summary>An OLE colour (0x00BBGGRR), as System.Drawing.ColorTranslator.ToOle gives.</summary>
        public object Color
        {
            // There is only a setter here, whereas Excel's Interior.Color can also be read.
            set
            {
                int intOle = Convert.ToInt32(value);
                range.Style.Fill.PatternType = OfficeOpenXml.Style.ExcelFillStyle.Solid;
                range.Style.Fill.BackgroundColor.SetColor(System.Drawing.Color.FromArgb(intOle & 0xFF, (intOle >> 8) & 0xFF, (intOle >> 16) & 0xFF));
            }
        }
    }

    public class Font
    {
        private readonly ExcelRange range;

        internal Font(ExcelRange range)
        {
            this.range = range;
        }

        public object Size { get { return range.Style.Font.Size; } set { range.Style.Font.Size = Convert.ToSingle(value); } }
    }
}

// Stand-in for Crystal Reports for .NET (a report renderer that can't be had here): the namespaces that the program
// imports, with the members that the program and ReportService use. A report has no design: it renders plainly what
// it was given, its text objects (made on first use by name, section by section) and the rows of its data source and
// of each subreport. The PDF export writes a real PDF through iTextSharp; the viewer shows the same text.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType { NoFormat = 0, PortableDocFormat = 5, Text = 8 }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    using CrystalDecisions.Shared;

    public class ReportObject
    {
        public string Name { get; internal set; }
    }

    public class TextObject : ReportObject
    {
        public string Text { get; set; } = "";
    }

    public class ReportObjects
    {
        internal readonly List<ReportObject> items = new List<ReportObject>();
        public int Count => items.Count;

        // The designs are not written: a text object named for the first time is made then.
        public ReportObject this[string name]
        {
            get
            {
                var o = items.FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
                if (o == null) { o = new TextObject { Name = name }; items.Add(o); }
                return o;
            }
        }
    }

    public class Section
    {
        public ReportObjects ReportObjects { get; } = new ReportObjects();
    }

    public class Sections
    {
        internal readonly SortedDictionary<int, Section> items = new SortedDictionary<int, Section>();
        public Section this[int index]
        {
            get
            {
                if (!items.TryGetValue(index, out var s)) items[index] = s = new Section();
                return s;
            }
        }
    }

    public class ReportDefinition
    {
        public Sections Sections { get; } = new Sections();

        // Finds a text object in any section; one not seen yet goes to the report header (section 0).
        public ReportObjects ReportObjects
        {
            get
            {
                var all = new ReportObjects();
                foreach (var s in Sections.items.Values) all.items.AddRange(s.ReportObjects.items);
                return all;
            }
        }

        public TextObject FindText(string name)
        {
            foreach (var s in Sections.items.Values)
            {
                var o = s.ReportObjects.items.FirstOrDefault(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
                if (o != null) return o as TextObject;
            }
            return (TextObject)Sections[0].ReportObjects[name];
        }
    }

    public class ReportDocument : Component
    {
        readonly Dictionary<string, ReportDocument> subreports = new Dictionary<string, ReportDocument>(StringComparer.OrdinalIgnoreCase);
        readonly List<DataTable> tables = new List<DataTable>();

        public ReportDefinition ReportDefinition { get; private set; } = new ReportDefinition();
        public string Name { get; set; }
        public bool IsLoaded { get; private set; } = true;

        public ReportDocument() { Name = GetType().Name; }

        public IList<DataTable> DataSourceTables => tables;

        public void SetDataSource(DataSet dataSet)
        {
            tables.Clear();
            if (dataSet != null) tables.AddRange(dataSet.Tables.Cast<DataTable>());
        }

        public void SetDataSource(DataTable table)
        {
            tables.Clear();
            if (table != null) tables.Add(table);
        }

        public ReportDocument OpenSubreport(string subreportName)
        {
            if (!subreports.TryGetValue(subreportName, out var sub))
                subreports[subreportName] = sub = new ReportDocument { Name = subreportName };
            return sub;
        }

        public void Close()
        {
            tables.Clear();
            subreports.Clear();
            ReportDefinition = new ReportDefinition();
            IsLoaded = false;
        }

        // The plain rendering: lines of text, each text object, then each data table, then each subreport.
        public IList<string> RenderLines()
        {
            var lines = new List<string>();
            foreach (var s in ReportDefinition.Sections.items.Values)
                foreach (var o in s.ReportObjects.items.OfType<TextObject>())
                    if (!string.IsNullOrEmpty(o.Text)) lines.Add(o.Text);
            foreach (var t in tables)
            {
                lines.Add("");
                lines.Add(string.Join(" | ", t.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow r in t.Rows)
                    lines.Add(string.Join(" | ", r.ItemArray.Select(v => v is DateTime ? ((DateTime)v).ToString("dd/MM/yyyy") : Convert.ToString(v))));
                lines.Add("(" + t.Rows.Count + " rows)");
            }
            foreach (var kv in subreports)
            {
                lines.Add("");
                lines.Add("[" + kv.Key + "]");
                lines.AddRange(kv.Value.RenderLines());
            }
            return lines;
        }

        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            if (formatType == ExportFormatType.PortableDocFormat)
            {
                using (var fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    var doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4.Rotate(), 30, 30, 30, 30);
                    iTextSharp.text.pdf.PdfWriter.GetInstance(doc, fs);
                    doc.Open();
                    var font = iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.COURIER, 8);
                    foreach (var line in RenderLines())
                        doc.Add(new iTextSharp.text.Paragraph(line.Length == 0 ? " " : line, font));
                    doc.Close();
                }
            }
            else
                File.WriteAllLines(fileName, RenderLines(), Encoding.UTF8);
        }
    }

    // The base of the report classes; the real one loads the class's design, which this stand-in does not have.
    public class ReportClass : ReportDocument
    {
    }
}

namespace CrystalDecisions.ReportSource
{
    using CrystalDecisions.CrystalReports.Engine;

    // What a cached report class gives its viewer.
    public interface ICachedReport
    {
        ReportDocument CreateReport();
    }
}

namespace CrystalDecisions.Windows.Forms
{
    using System.Windows.Forms;
    using CrystalDecisions.CrystalReports.Engine;

    // The viewer: shows the plain rendering of its ReportSource as read-only text.
    public class CrystalReportViewer : UserControl
    {
        readonly TextBox text = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
        object source;

        public CrystalReportViewer()
        {
            text.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9);
            Controls.Add(text);
        }

        public object ReportSource
        {
            get => source;
            set { source = value; RefreshReport(); }
        }

        public string ReportText => text.Text;

        public void RefreshReport()
        {
            var doc = source as ReportDocument;
            text.Text = doc == null ? "" : string.Join(Environment.NewLine, doc.RenderLines());
            text.Select(0, 0);
        }
    }
}

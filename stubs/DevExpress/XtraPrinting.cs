// Stand-in for the DevExpress WinForms suite: DevExpress.XtraPrinting and DevExpress.XtraReports.UI.
// Reports are not laid out from their definition: the bound data is rendered as lines of text into a
// plain PrintDocument (print, preview) or a simple text PDF. Only the members this project calls.
// Not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace DevExpress.XtraPrinting
{
    /// <summary>Prints lines of text page by page; also writes them as a one-font PDF.</summary>
    internal static class TextPrintDocument
    {
        static readonly ConditionalWeakTable<PrintDocument, List<string>> texts = new ConditionalWeakTable<PrintDocument, List<string>>();
        public static PrintDocument Create(string title, IList<string> lines)
        {
            var doc = new PrintDocument { DocumentName = string.IsNullOrEmpty(title) ? "Wydruk" : title };
            var all = new List<string>();
            if (!string.IsNullOrEmpty(title)) { all.Add(title); all.Add(""); }
            all.AddRange(lines);
            texts.Add(doc, all);
            int next = 0;
            doc.BeginPrint += (s, e) => next = 0;
            doc.PrintPage += (s, e) =>
            {
                using (var f = new Font("Arial", 9))
                {
                    float y = e.MarginBounds.Top, h = f.GetHeight(e.Graphics);
                    while (next < all.Count && y + h <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(all[next++], f, Brushes.Black, new RectangleF(e.MarginBounds.Left, y, e.MarginBounds.Width, h), new StringFormat { Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap });
                        y += h;
                    }
                }
                e.HasMorePages = next < all.Count;
            };
            return doc;
        }
        public static IList<string> LinesOf(PrintDocument doc) => texts.TryGetValue(doc, out var l) ? l : new List<string>();
        /// <summary>Writes the document's lines as a PDF (Helvetica, A4, 60 lines a page).</summary>
        public static void SaveText(string path, PrintDocument doc) => SavePdf(path, LinesOf(doc));
        public static void SavePdf(string path, IList<string> lines)
        {
            var enc = Encoding.GetEncoding(1252);
            var objs = new List<string>();
            var pages = new List<IList<string>>();
            for (int i = 0; i < Math.Max(1, lines.Count); i += 60) pages.Add(lines.Skip(i).Take(60).ToList());
            objs.Add("<< /Type /Catalog /Pages 2 0 R >>");
            objs.Add(null);
            objs.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>");
            var kids = new List<int>();
            foreach (var p in pages)
            {
                var sb = new StringBuilder("BT /F1 9 Tf 40 800 Td 12 TL\n");
                foreach (var l in p) sb.Append('(').Append(Esc(Fold(l))).Append(") '\n");
                sb.Append("ET");
                var content = sb.ToString();
                objs.Add("<< /Length " + enc.GetByteCount(content) + " >>\nstream\n" + content + "\nendstream");
                int contentNo = objs.Count;
                objs.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + contentNo + " 0 R >>");
                kids.Add(objs.Count);
            }
            objs[1] = "<< /Type /Pages /Kids [" + string.Join(" ", kids.Select(k => k + " 0 R")) + "] /Count " + kids.Count + " >>";
            using (var ms = new MemoryStream())
            {
                void W(string s) { var b = enc.GetBytes(s); ms.Write(b, 0, b.Length); }
                W("%PDF-1.4\n");
                var offs = new List<long>();
                for (int i = 0; i < objs.Count; i++) { offs.Add(ms.Position); W((i + 1) + " 0 obj\n" + objs[i] + "\nendobj\n"); }
                var xref = ms.Position;
                W("xref\n0 " + (objs.Count + 1) + "\n0000000000 65535 f \n");
                foreach (var o in offs) W(o.ToString("D10") + " 00000 n \n");
                W("trailer\n<< /Size " + (objs.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                File.WriteAllBytes(path, ms.ToArray());
            }
        }
        static string Fold(string s)
        {
            // Polish letters outside WinAnsi are written without their diacritics.
            var map = new Dictionary<char, char> { ['ą'] = 'a', ['ć'] = 'c', ['ę'] = 'e', ['ł'] = 'l', ['ń'] = 'n', ['ś'] = 's', ['ź'] = 'z', ['ż'] = 'z', ['Ą'] = 'A', ['Ć'] = 'C', ['Ę'] = 'E', ['Ł'] = 'L', ['Ń'] = 'N', ['Ś'] = 'S', ['Ź'] = 'Z', ['Ż'] = 'Z' };
            return new string((s ?? "").Select(c => map.TryGetValue(c, out var r) ? r : c).ToArray());
        }
        static string Esc(string s) => s.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
    }

    public class XtraPageSettings
    {
        public bool Landscape { get; set; }
        public PaperKind PaperKind { get; set; } = PaperKind.A4;
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public string PrinterName { get; set; }
    }

    /// <summary>Holds page settings and the document its links create.</summary>
    public class PrintingSystem : Component
    {
        public PrintingSystem() { }
        public PrintingSystem(IContainer c) { c?.Add(this); }
        public XtraPageSettings PageSettings { get; } = new XtraPageSettings();
        public PrintDocument Document { get; internal set; }
        public ArrayList Links { get; } = new ArrayList();
        public void Print() => Print(null);
        public void Print(string printerName)
        {
            if (Document == null) return;
            // Only Landscape is copied onto the document here. PageSettings.PaperKind and Margins
            // are never applied, so the pages use the printer's defaults, unlike DevExpress, where
            // the page settings shape the printed pages.
            Document.DefaultPageSettings.Landscape = PageSettings.Landscape;
            if (!string.IsNullOrEmpty(printerName)) Document.PrinterSettings.PrinterName = printerName;
            Document.Print();
        }
        public void PreviewFormEx_Show() { using (var d = new PrintPreviewDialog { Document = Document }) d.ShowDialog(); }
        public void ExportToPdf(string path) { if (Document != null) TextPrintDocument.SaveText(path, Document); }
    }


    /// <summary>Prints a grid or tree (its visible rows) through a PrintingSystem.</summary>
    public class PrintableComponentLink : Component
    {
        public PrintableComponentLink() : this(new PrintingSystem()) { }
        public PrintableComponentLink(PrintingSystem ps) { PrintingSystem = ps; ps.Links.Add(this); }
        public PrintingSystem PrintingSystem { get; set; }
        public object Component { get; set; }
        public Margins Margins { get; set; } = new Margins(100, 100, 100, 100);
        public bool Landscape { get; set; }
        /// <summary>
        /// This stub stores PaperKind but CreateDocument never reads it, so pages come out on the
        /// printer's default paper, unlike DevExpress, which prints on the chosen paper kind.
        /// </summary>
        public PaperKind PaperKind { get; set; }
        public void CreateDocument()
        {
            var lines = new List<string>();
            if (Component is DevExpress.XtraGrid.GridControl gc && gc.MainView is DevExpress.XtraGrid.Views.Base.ColumnView v)
            {
                var cols = v.VisibleColumns;
                lines.Add(string.Join(" | ", cols.Select(c => c.Caption)));
                for (int h = 0; h < v.RowCount; h++) lines.Add(string.Join(" | ", cols.Select(c => v.GetRowCellDisplayText(h, c))));
            }
            else if (Component is DevExpress.XtraTreeList.TreeList t)
            {
                var cols = t.VisibleColumns;
                lines.Add(string.Join(" | ", cols.Select(c => c.Caption)));
                foreach (var n in t.GetNodeList()) lines.Add(new string(' ', n.Level * 2) + string.Join(" | ", cols.Select(c => t.GetRowCellDisplayText(n, c))));
            }
            else if (Component is Control ctl) lines.Add(ctl.Text);
            var doc = TextPrintDocument.Create(null, lines);
            doc.DefaultPageSettings.Margins = Margins;
            doc.DefaultPageSettings.Landscape = Landscape || PrintingSystem.PageSettings.Landscape;
            PrintingSystem.Document = doc;
        }
        public void Print() => Print(null);
        public void Print(string printerName) { if (PrintingSystem.Document == null) CreateDocument(); PrintingSystem.Print(printerName); }
        public void ShowPreview() { if (PrintingSystem.Document == null) CreateDocument(); PrintingSystem.PreviewFormEx_Show(); }
        public void ShowPreviewDialog() => ShowPreview();
        public void ExportToPdf(string path) { if (PrintingSystem.Document == null) CreateDocument(); PrintingSystem.ExportToPdf(path); }
    }
}

namespace DevExpress.XtraReports.UI
{
    using DevExpress.XtraPrinting;

    /// <summary>A report: keeps its definition and renders its bound data (each record's public values) as text.</summary>
    public class XtraReport : Component
    {
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public bool Landscape { get; set; }
        public PaperKind PaperKind { get; set; }
        public string Definition { get; private set; }
        public PrintingSystem PrintingSystem { get; } = new PrintingSystem();
        public static XtraReport FromStream(Stream stream, bool loadState)
        {
            var r = new XtraReport();
            using (var rd = new StreamReader(stream, Encoding.UTF8, true, 4096, true)) r.Definition = rd.ReadToEnd();
            return r;
        }
        public static XtraReport FromFile(string path, bool loadState) { using (var s = File.OpenRead(path)) return FromStream(s, loadState); }
        public void LoadLayout(Stream stream) { using (var rd = new StreamReader(stream)) Definition = rd.ReadToEnd(); }
        public void LoadLayout(string path) => Definition = File.ReadAllText(path);
        /// <summary>One line per value of each record of the data source (or of the object itself).</summary>
        public IList<string> RenderLines()
        {
            var lines = new List<string>();
            object ds = DataSource is BindingSource bs ? (bs.DataSource is Type ? null : (object)bs.List) : DataSource;
            if (ds == null) return lines;
            IEnumerable rows = ds is IEnumerable e && !(ds is string) ? e : new[] { ds };
            foreach (var row in rows)
            {
                if (row == null) continue;
                foreach (PropertyDescriptor p in TypeDescriptor.GetProperties(row))
                {
                    object v;
                    try { v = p.GetValue(row); } catch (Exception) { continue; }
                    if (v is IEnumerable inner && !(v is string))
                    {
                        lines.Add(p.DisplayName + ":");
                        foreach (var item in inner)
                        {
                            if (item == null) continue;
                            var parts = TypeDescriptor.GetProperties(item).Cast<PropertyDescriptor>().Where(x => !(typeof(IEnumerable).IsAssignableFrom(x.PropertyType) && x.PropertyType != typeof(string))).Select(x => { try { return Convert.ToString(x.GetValue(item)); } catch (Exception) { return ""; } });
                            lines.Add("  " + string.Join(" | ", parts));
                        }
                    }
                    else lines.Add(p.DisplayName + ": " + Convert.ToString(v));
                }
                lines.Add("");
            }
            return lines;
        }
        public void CreateDocument()
        {
            var doc = TextPrintDocument.Create(DisplayName ?? Name, RenderLines());
            // The report's PaperKind is never read here, so only orientation carries over to the
            // printed pages, unlike DevExpress, where the report's paper kind sets the page size.
            doc.DefaultPageSettings.Landscape = Landscape;
            PrintingSystem.Document = doc;
        }
        public void Print() => Print(null);
        public void Print(string printerName) { CreateDocument(); PrintingSystem.Print(printerName); }
        public void ShowPreview() { CreateDocument(); PrintingSystem.PreviewFormEx_Show(); }
        public void ShowPreviewDialog() => ShowPreview();
        public void ExportToPdf(string path) { CreateDocument(); PrintingSystem.ExportToPdf(path); }
        public void ExportToPdf(Stream stream) { var tmp = Path.GetTempFileName(); ExportToPdf(tmp); var b = File.ReadAllBytes(tmp); stream.Write(b, 0, b.Length); File.Delete(tmp); }
    }

    public class ReportPrintTool : IDisposable
    {
        public ReportPrintTool(XtraReport report) { Report = report; }
        public XtraReport Report { get; }
        public PrintingSystem PrintingSystem => Report.PrintingSystem;
        public void Print() => Report.Print();
        public void Print(string printerName) => Report.Print(printerName);
        public void ShowPreview() => Report.ShowPreview();
        public void ShowPreviewDialog() => Report.ShowPreview();
        public void Dispose() { }
    }
}

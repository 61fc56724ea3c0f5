// Stand-in for Microsoft Excel driven through Microsoft.Office.Interop.Excel (the host program can't be
// had here). Workbooks and their cells are kept in memory by EPPlus; Workbook.Save writes the workbook to
// its file as xlsx; opening a workbook reads an xlsx file. Excel has no window here: Visible = true writes
// each open workbook to an xlsx file in the temp folder and logs that file's path on the console.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlSheetType { xlWorksheet }

    public enum XlHAlign { xlHAlignLeft, xlHAlignCenter, xlHAlignRight }

    public enum XlVAlign { xlVAlignCenter }

    public class Application
    {
        private bool visible;

        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; }

        public Worksheet ActiveSheet
        {
            get { return Workbooks.Aktywny?.AktywnyArkusz; }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (value)
                {
                    foreach (Workbook wb in Workbooks.Otwarte)
                    {
                        string plik = Path.Combine(Path.GetTempPath(), wb.Name + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".xlsx");
                        wb.Zapisz(plik);
                        Console.WriteLine("Excel (stand-in): workbook " + wb.Name + " shown as " + plik);
                    }
                }
            }
        }

        /// <summary>Closes every workbook without saving.</summary>
        public void Quit()
        {
            foreach (Workbook wb in Workbooks.Otwarte.ToArray())
                wb.Close(false);
        }
    }

    public class Workbooks
    {
        private readonly Application aplikacja;
        private int licznikNowych;
        internal readonly List<Workbook> Otwarte = new List<Workbook>();

        internal Workbooks(Application aplikacja)
        {
            this.aplikacja = aplikacja;
        }

        internal Workbook Aktywny
        {
            get { return Otwarte.LastOrDefault(); }
        }

        /// <summary>A new workbook with one worksheet.</summary>
        public Workbook Add(object Template = null)
        {
            licznikNowych++;
            Workbook wb = new Workbook(this, "Zeszyt" + licznikNowych, null);
            wb.Sheets.Add();
            Otwarte.Add(wb);
            return wb;
        }

        public Workbook Open(string Filename)
        {
            Workbook wb = new Workbook(this, Path.GetFileNameWithoutExtension(Filename), Filename);
            Otwarte.Add(wb);
            return wb;
        }

        public Workbook OpenXML(string Filename)
        {
            return Open(Filename);
        }
    }
}

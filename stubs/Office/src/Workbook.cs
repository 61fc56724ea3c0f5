// Stand-in for an Excel workbook and its sheet collection (see Application.cs): an EPPlus package held in
// memory.
using System;
using System.IO;
using System.Linq;
using OfficeOpenXml;

namespace Microsoft.Office.Interop.Excel
{
    public interface _Workbook
    {
        void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null);
    }

    public class Workbook : _Workbook
    {
        private readonly Workbooks workbooks;
        private string plik;
        internal ExcelPackage Pakiet;
        internal string AktywnyArkuszNazwa;

        internal Workbook(Workbooks workbooks, string nazwa, string plik)
        {
            this.workbooks = workbooks;
            this.plik = plik;
            Name = nazwa;
            Pakiet = plik == null ? new ExcelPackage() : new ExcelPackage(new MemoryStream(File.ReadAllBytes(plik)));
            AktywnyArkuszNazwa = Pakiet.Workbook.Worksheets.Select(w => w.Name).FirstOrDefault();
            Sheets = new Sheets(this);
        }

        public string Name { get; }
        public Sheets Sheets { get; }
        public Sheets Worksheets { get { return Sheets; } }

        internal Worksheet AktywnyArkusz
        {
            get { return AktywnyArkuszNazwa == null ? null : new Worksheet(this, AktywnyArkuszNazwa); }
        }

        /// <summary>Writes the workbook to the file it was opened from (a new one goes to the temp folder).</summary>
        public void Save()
        {
            if (plik == null)
                plik = Path.Combine(Path.GetTempPath(), Name + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + ".xlsx");
            Zapisz(plik);
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (SaveChanges is bool zapisz && zapisz)
            {
                if (Filename is string nazwa)
                    plik = nazwa;
                Save();
            }
            workbooks.Otwarte.Remove(this);
        }

        internal void Zapisz(string sciezka)
        {
            // EPPlus closes a package once it is written, so the workbook goes on from the bytes written.
            byte[] dane = Pakiet.GetAsByteArray();
            File.WriteAllBytes(sciezka, dane);
            Pakiet = new ExcelPackage(new MemoryStream(dane));
        }
    }

    public class Sheets
    {
        private readonly Workbook workbook;

        internal Sheets(Workbook workbook)
        {
            this.workbook = workbook;
        }

        /// <summary>A sheet by its position from 1, or by its name.</summary>
        public Worksheet this[object Index]
        {
            get
            {
                ExcelWorksheets arkusze = workbook.Pakiet.Workbook.Worksheets;
                ExcelWorksheet ws = Index is string nazwa ? arkusze[nazwa] : arkusze.ElementAtOrDefault(Convert.ToInt32(Index) - 1);
                if (ws == null)
                    throw new IndexOutOfRangeException("Invalid sheet index: " + Index);
                return new Worksheet(workbook, ws.Name);
            }
        }

        /// <summary>A new worksheet, put before the active one and made active.</summary>
        public Worksheet Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            ExcelWorksheets arkusze = workbook.Pakiet.Workbook.Worksheets;
            int n = arkusze.Count + 1;
            while (arkusze.Any(w => w.Name == "Arkusz" + n))
                n++;
            string nazwa = "Arkusz" + n;
            arkusze.Add(nazwa);
            if (workbook.AktywnyArkuszNazwa != null)
                arkusze.MoveBefore(nazwa, workbook.AktywnyArkuszNazwa);
            workbook.AktywnyArkuszNazwa = nazwa;
            return new Worksheet(workbook, nazwa);
        }
    }
}

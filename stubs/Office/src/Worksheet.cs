// Stand-in for an Excel worksheet (see Application.cs): a sheet of the workbook's EPPlus package, found by
// its name so that it stays valid after the workbook is written.
using System;
using OfficeOpenXml;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet
    {
        internal const int OstatniWiersz = 1048576;
        internal const int OstatniaKolumna = 16384;

        private readonly Workbook workbook;
        private string nazwa;

        internal Worksheet(Workbook workbook, string nazwa)
        {
            this.workbook = workbook;
            this.nazwa = nazwa;
            Range = new RangeAccessor(this);
        }

        internal ExcelWorksheet Arkusz
        {
            get { return workbook.Pakiet.Workbook.Worksheets[nazwa]; }
        }

        public string Name
        {
            get { return nazwa; }
            set
            {
                Arkusz.Name = value;
                if (workbook.AktywnyArkuszNazwa == nazwa)
                    workbook.AktywnyArkuszNazwa = value;
                nazwa = value;
            }
        }

        /// <summary>All cells of the sheet; Cells[row, column] counts from 1.</summary>
        public Range Cells
        {
            get { return new Range(this, 1, 1, OstatniWiersz, OstatniaKolumna); }
        }

        /// <summary>All columns of the sheet; Columns[n] is the n-th column.</summary>
        public Range Columns
        {
            get { return new Range(this, 1, 1, OstatniWiersz, OstatniaKolumna, true); }
        }

        /// <summary>From the first to the last cell that holds anything (A1 alone on an empty sheet).</summary>
        public Range UsedRange
        {
            get
            {
                ExcelAddressBase wymiar = Arkusz.Dimension;
                return wymiar == null ? new Range(this, 1, 1, 1, 1) : new Range(this, wymiar.Start.Row, wymiar.Start.Column, wymiar.End.Row, wymiar.End.Column);
            }
        }

        /// <summary>Range["A1"] or Range["A1", "C3"]: the cells between two addresses.</summary>
        public RangeAccessor Range { get; }

        public Range get_Range(object Cell1, object Cell2 = null)
        {
            ExcelAddressBase od = new ExcelAddressBase(Cell1.ToString());
            ExcelAddressBase @do = Cell2 is string ? new ExcelAddressBase((string)Cell2) : od;
            return new Range(this, od.Start.Row, od.Start.Column, @do.End.Row, @do.End.Column);
        }

        public class RangeAccessor
        {
            private readonly Worksheet worksheet;

            internal RangeAccessor(Worksheet worksheet)
            {
                this.worksheet = worksheet;
            }

            public Range this[object Cell1, object Cell2 = null]
            {
                get { return worksheet.get_Range(Cell1, Cell2); }
            }
        }
    }
}

// Stand-in for an Excel range (see Application.cs): a block of cells of an EPPlus worksheet. Like Excel's
// automation objects, a property can also be called as a method with no arguments (range.Value2()).
using System;
using System.Drawing;
using System.Dynamic;
using System.Globalization;
using System.Reflection;
using OfficeOpenXml;
using OfficeOpenXml.Style;

namespace Microsoft.Office.Interop.Excel
{
    public class Range : DynamicObject
    {
        private readonly Worksheet worksheet;
        private readonly int wiersz1, kolumna1, wiersz2, kolumna2;
        private readonly bool kolumny;

        internal Range(Worksheet worksheet, int wiersz1, int kolumna1, int wiersz2, int kolumna2, bool kolumny = false)
        {
            this.worksheet = worksheet;
            // Corners given the other way round (A2:F1) make the same block, as in Excel.
            this.wiersz1 = Math.Min(wiersz1, wiersz2);
            this.wiersz2 = Math.Max(wiersz1, wiersz2);
            this.kolumna1 = Math.Min(kolumna1, kolumna2);
            this.kolumna2 = Math.Max(kolumna1, kolumna2);
            this.kolumny = kolumny;
        }

        private ExcelRange Komorki
        {
            get { return worksheet.Arkusz.Cells[wiersz1, kolumna1, wiersz2, kolumna2]; }
        }

        /// <summary>The cell at [row, column] counted from 1 from the range's top-left cell; setting it sets the cell's value.</summary>
        public dynamic this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int w = wiersz1 + Convert.ToInt32(RowIndex) - 1, k = kolumna1 + Convert.ToInt32(ColumnIndex) - 1;
                return new Range(worksheet, w, k, w, k);
            }
            set
            {
                Range komorka = this[RowIndex, ColumnIndex];
                komorka.Value = value is Range r ? r.Value : value;
            }
        }

        /// <summary>Of a Columns range, the n-th column; otherwise the n-th cell, row by row.</summary>
        public dynamic this[object Index]
        {
            get
            {
                int n = Convert.ToInt32(Index) - 1;
                if (kolumny)
                    return new Range(worksheet, 1, kolumna1 + n, Worksheet.OstatniWiersz, kolumna1 + n);
                int szerokosc = kolumna2 - kolumna1 + 1;
                return new Range(worksheet, wiersz1 + n / szerokosc, kolumna1 + n % szerokosc, wiersz1 + n / szerokosc, kolumna1 + n % szerokosc);
            }
        }

        /// <summary>
        /// The first cell's value (numbers as double, as Excel gives them). Setting a scalar fills every
        /// cell; setting an object[,] fills the cells from it, row by row. A text that reads as a number is
        /// stored as a number, as Excel does with what is typed in.
        /// </summary>
        public object Value
        {
            get { return Odczytaj(false); }
            set { Zapisz(value); }
        }

        /// <summary>As Value, but a date comes as its serial number.</summary>
        public object Value2
        {
            get { return Odczytaj(true); }
            set { Zapisz(value); }
        }

        public string Formula
        {
            set { Komorki.Formula = value.TrimStart('=', ' '); }
        }

        public object NumberFormat
        {
            set { Komorki.Style.Numberformat.Format = value.ToString(); }
        }

        public XlHAlign HorizontalAlignment
        {
            set
            {
                Komorki.Style.HorizontalAlignment = value == XlHAlign.xlHAlignLeft ? ExcelHorizontalAlignment.Left
                    : value == XlHAlign.xlHAlignRight ? ExcelHorizontalAlignment.Right : ExcelHorizontalAlignment.Center;
            }
        }

        public XlVAlign VerticalAlignment
        {
            set { Komorki.Style.VerticalAlignment = ExcelVerticalAlignment.Center; }
        }

        public double ColumnWidth
        {
            set
            {
                for (int k = kolumna1; k <= kolumna2; k++)
                    worksheet.Arkusz.Column(k).Width = value;
            }
        }

        public double RowHeight
        {
            set
            {
                for (int w = wiersz1; w <= wiersz2; w++)
                    worksheet.Arkusz.Row(w).Height = value;
            }
        }

        public Range EntireRow
        {
            get { return new Range(worksheet, wiersz1, 1, wiersz2, Worksheet.OstatniaKolumna); }
        }

        public Font Font
        {
            get { return new Font(Komorki.Style.Font); }
        }

        public Interior Interior
        {
            get { return new Interior(Komorki.Style.Fill); }
        }

        public Borders Borders
        {
            get { return new Borders(Komorki.Style.Border); }
        }

        public object Merge(object Across = null)
        {
            Komorki.Merge = true;
            return null;
        }

        private object Odczytaj(bool value2)
        {
            object v = worksheet.Arkusz.Cells[wiersz1, kolumna1].Value;
            if (v is DateTime data)
                return value2 ? (object)data.ToOADate() : data;
            if (v is decimal || v is int || v is long || v is float || v is short || v is byte)
                return Convert.ToDouble(v);
            return v;
        }

        private void Zapisz(object value)
        {
            if (value is object[,] tablica)
            {
                for (int i = 0; i < tablica.GetLength(0) && wiersz1 + i <= wiersz2; i++)
                    for (int j = 0; j < tablica.GetLength(1) && kolumna1 + j <= kolumna2; j++)
                        Wstaw(worksheet.Arkusz.Cells[wiersz1 + i, kolumna1 + j], tablica[i, j]);
                return;
            }
            Wstaw(Komorki, value);
        }

        /// <summary>A date gets a date format where the cell has none, as in Excel.</summary>
        private static void Wstaw(ExcelRange komorki, object value)
        {
            if (value is string tekst && double.TryParse(tekst, NumberStyles.Float, CultureInfo.InvariantCulture, out double liczba))
                value = liczba;
            komorki.Value = value;
            if (value is DateTime && komorki.Style.Numberformat.Format == "General")
                komorki.Style.Numberformat.Format = "yyyy-mm-dd hh:mm:ss";
        }

        /// <summary>A property called as a method with no arguments gives the property's value.</summary>
        public override bool TryInvokeMember(InvokeMemberBinder binder, object[] args, out object result)
        {
            PropertyInfo wlasciwosc = args.Length == 0 ? GetType().GetProperty(binder.Name) : null;
            if (wlasciwosc == null || !wlasciwosc.CanRead)
            {
                result = null;
                return false;
            }
            result = wlasciwosc.GetValue(this);
            return true;
        }
    }

    public class Font
    {
        private readonly ExcelFont font;

        internal Font(ExcelFont font)
        {
            this.font = font;
        }

        public object Bold
        {
            set { font.Bold = Convert.ToBoolean(value); }
        }

        public object Size
        {
            set { font.Size = Convert.ToSingle(value); }
        }

        public object Color
        {
            set { font.Color.SetColor(Kolor.Z(value)); }
        }
    }

    public class Interior
    {
        private readonly ExcelFill wypelnienie;

        internal Interior(ExcelFill wypelnienie)
        {
            this.wypelnienie = wypelnienie;
        }

        public object Color
        {
            set
            {
                wypelnienie.PatternType = ExcelFillStyle.Solid;
                wypelnienie.BackgroundColor.SetColor(Kolor.Z(value));
            }
        }
    }

    /// <summary>The borders of every cell of the range: Weight 1 hairline, 2 thin, 4 thick, else medium; LineStyle -4142 none.</summary>
    public class Borders
    {
        private readonly OfficeOpenXml.Style.Border ramka;
        private double weight = 2;
        private object lineStyle = 1;

        internal Borders(OfficeOpenXml.Style.Border ramka)
        {
            this.ramka = ramka;
        }

        public object Weight
        {
            set { weight = Convert.ToDouble(value); Ustaw(); }
        }

        public object LineStyle
        {
            set { lineStyle = value; Ustaw(); }
        }

        private void Ustaw()
        {
            ExcelBorderStyle styl = Convert.ToInt32(lineStyle) == -4142 ? ExcelBorderStyle.None
                : weight == 1 ? ExcelBorderStyle.Hair : weight == 2 ? ExcelBorderStyle.Thin : weight == 4 ? ExcelBorderStyle.Thick : ExcelBorderStyle.Medium;
            ramka.Top.Style = ramka.Bottom.Style = ramka.Left.Style = ramka.Right.Style = styl;
        }
    }

    internal static class Kolor
    {
        /// <summary>A System.Drawing.Color, or an OLE colour number as Excel takes it.</summary>
        public static System.Drawing.Color Z(object value)
        {
            return value is System.Drawing.Color kolor ? kolor : ColorTranslator.FromOle(Convert.ToInt32(value));
        }
    }
}

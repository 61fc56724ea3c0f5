/*
 * Asks for one date in a dialog built on adInputBox. A DateTimePicker with the optional range is
 * added as the only field, and the start date is clamped into that range. On OK the chosen value
 * passes through Wynik into ResultValue.
 */
using System;
using System.Windows.Forms;

namespace adKontrolki.Okna
{
    /// <summary>
    /// Okno podania daty z zakresu min–max (gdy podane); ResultValue to wybrana data (bez godziny).
    /// </summary>
    public class adInputDateBox : adInputBox
    {
        protected virtual string FormatDaty { get { return "dd.MM.yyyy"; } }

        public DateTime? ResultValue { get; private set; }

        public DialogResult ShowDialog(string tytul, string opis, DateTime? wartosc, DateTime? min = null, DateTime? max = null)
        {
            Przygotuj(tytul);
            DateTimePicker f_data = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = FormatDaty };
            if (min.HasValue) f_data.MinDate = min.Value;
            if (max.HasValue) f_data.MaxDate = max.Value;
            DateTime poczatkowa = wartosc ?? DateTime.Now;
            // A missing start value means now. It is then pulled inside MinDate–MaxDate, because
            // DateTimePicker rejects a Value outside them.
            if (poczatkowa < f_data.MinDate) poczatkowa = f_data.MinDate;
            if (poczatkowa > f_data.MaxDate) poczatkowa = f_data.MaxDate;
            f_data.Value = poczatkowa;
            DodajPole(opis, f_data);
            ActiveControl = f_data;
            DialogResult wynik = ShowDialog();
            // ResultValue is set only on OK; a cancelled dialog leaves the earlier value, which
            // starts as null.
            if (wynik == DialogResult.OK) ResultValue = Wynik(f_data.Value);
            return wynik;
        }

        /// <summary>
        /// Drops the time of day; a subclass can override this to keep the time.
        /// </summary>
        protected virtual DateTime Wynik(DateTime wybrana)
        {
            return wybrana.Date;
        }
    }
}

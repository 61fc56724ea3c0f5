using System;

namespace adKontrolki.Okna
{
    /// <summary>
    /// Okno podania daty z godziną (do minuty); ResultValue to wybrana chwila.
    /// </summary>
    public class adInputDateTimeBox : adInputDateBox
    {
        protected override string FormatDaty { get { return "dd.MM.yyyy HH:mm"; } }

        protected override DateTime Wynik(DateTime wybrana)
        {
            return wybrana.Date.AddMinutes((int)wybrana.TimeOfDay.TotalMinutes);
        }
    }
}

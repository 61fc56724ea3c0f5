/*
 * Provides a date filter for grid schemes that offers fixed periods (today, this week, the last N
 * days, the previous quarter and so on), dialog-picked periods (a chosen month, a chosen range, a
 * day of the month) and optional future periods. The selected option lives in the base class's
 * WybranaOpcja, and its Wartosc is cast to adRodzajDaty to pick a case. The dialog-picked kinds
 * also read three properties, wybrany_miesiac, wybrany_miesiac_do and dzien_miesiaca, which the
 * dialog handlers or UstawWartosc must fill first. The choice is then turned into an in-memory
 * test (WZakresieDat), an inclusive pair of dates (ZakresDat) or a parameterised SQL condition
 * (WarunekSQLZakresieDat). Each of these three switches must handle the same set of kinds.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using adWspolne;

namespace adKontrolki.GridScheme
{
    /// <summary>
    /// Filtr do parametrów typu data.
    /// </summary>
    public class adFiltrDaty: adFiltr
    {
        /// <summary>
        /// Members after NONE take consecutive values, so Dowolny is 0 and inserting or reordering
        /// names changes the integers stored in each option's Wartosc. The three switches below are
        /// keyed on these names and fall to their default branch for NONE.
        /// </summary>
        public enum adRodzajDaty {NONE = -1,Dowolny,BiezacyDzien,BiezacyTydzien,BiezacyMiesiac,BiezacyKwartal,BiezacyRok,Ostatnie7Dni,Ostatnie30Dni,DowolnyMiesiac,DowolnyOkres,DzienMiesiaca,
                                  OstatniRok,OstatniePolrocze,Ostatnie3Miesiace,PoprzedniDzien,PoprzedniTydzien,PoprzedniMiesiac,PoprzedniKwartal,PoprzedniRok,
                                  Najblizsze7Dni,Najblizsze30Dni,Najblizsze3Miesiace,NajblizszePolrocze,NajblizszyRok};

        /// <summary>
        /// The BezDowolna setter changes the default option and its text. When set to true it first
        /// selects BiezacyTydzien with set true, so the current selection does not stay on the
        /// option being hidden, and then removes item 0 of the context menu. Setting it to false
        /// only restores the default and its text and puts no menu item back.
        /// </summary>
        private bool bezDowolna = false;
        /// <summary>
        /// Czy ukryć opcję 'dowolny' (domyślnie nie).
        /// </summary>
        public bool BezDowolna { get { return bezDowolna; } set { bezDowolna = value; if (!bezDowolna) { WartoscDefault = adRodzajDaty.Dowolny; NapisDefault = "(dowolny)"; } else { WartoscDefault = adRodzajDaty.BiezacyTydzien; NapisDefault = "(bieżący tydzień)"; UstawWartosc(adRodzajDaty.BiezacyTydzien,true); contextMenuStrip1.Items.RemoveAt(0); } } }

        /// <summary>
        /// The PrzyszleDaty setter adds the five 'najbliższe' options only when set to true,
        /// passing contextMenuStrip1.Items.Count - 3 where the constructor passes -1. The
        /// constructor appends the three dialog-driven items last, so Count - 3 is the index just
        /// before them. Because Count grows after each call, the five items keep the order in which
        /// they are added.
        /// </summary>
        private bool przyszleDaty = false;
        /// <summary>
        /// Czy wyświetlać opcje 'najbliższe' od bieżącego dnia (domyślnie nie).
        /// </summary>
        public bool PrzyszleDaty { get { return przyszleDaty; } set { przyszleDaty = value; if (przyszleDaty) { DodajOpcje(adFiltrOpcja.Utworz("najbliższe 7 dni",adRodzajDaty.Najblizsze7Dni), false,false,contextMenuStrip1.Items.Count-3); DodajOpcje(adFiltrOpcja.Utworz("najbliższe 30 dni", adRodzajDaty.Najblizsze30Dni), false, false, contextMenuStrip1.Items.Count - 3); DodajOpcje(adFiltrOpcja.Utworz("najbliższe 3 miesiące", adRodzajDaty.Najblizsze3Miesiace), false, false, contextMenuStrip1.Items.Count - 3); DodajOpcje(adFiltrOpcja.Utworz("najbliższe 6 miesięcy", adRodzajDaty.NajblizszePolrocze), false, false, contextMenuStrip1.Items.Count - 3); DodajOpcje(adFiltrOpcja.Utworz("najbliższy rok", adRodzajDaty.NajblizszyRok), false, false, contextMenuStrip1.Items.Count - 3); } } }

        /// <summary>
        /// Holds the first day of the chosen month for DowolnyMiesiac and the start of the range
        /// for DowolnyOkres. ZakresDat also returns it as a placeholder when it reports no range.
        /// </summary>
        public DateTime wybrany_miesiac { get; private set; }
        /// <summary>
        /// End of the range for DowolnyOkres. It is treated as a whole day, because both the
        /// in-memory test and the SQL condition add one day and compare with &lt;.
        /// </summary>
        public DateTime wybrany_miesiac_do { get; private set; }
        /// <summary>
        /// Day number compared with the day part of dates for DzienMiesiaca. It is set by the day
        /// dialog or by the dzien argument of UstawWartosc.
        /// </summary>
        public int dzien_miesiaca { get; private set; }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public adFiltrDaty(): base()
        {
            // The constructor starts these values at today and at day 1, so the DateTime fallbacks
            // in ZakresDat and the dialog defaults always have a value.
            wybrany_miesiac = DateTime.Today;
            wybrany_miesiac_do = DateTime.Today;
            dzien_miesiaca = 1;

            Napis = ", z okresu:";

            // Dowolny is the default, so a new filter matches every date and yields the SQL
            // condition (1=1).
            WartoscDefault = adRodzajDaty.Dowolny;
            NapisDefault = "(dowolny)";

            // Options are added in menu order, with the fixed periods first. The dialog-driven
            // items below must stay last, because the PrzyszleDaty setter inserts at Count - 3.
            DodajOpcje(adFiltrOpcja.Utworz("bieżący dzień", adRodzajDaty.BiezacyDzien), false, false,-1);
            DodajOpcje(adFiltrOpcja.Utworz("bieżący tydzień", adRodzajDaty.BiezacyTydzien), false, false, -1);
            DodajOpcje(adFiltrOpcja.Utworz("bieżący miesiąc", adRodzajDaty.BiezacyMiesiac), false, false, -1);
            DodajOpcje(adFiltrOpcja.Utworz("bieżący kwartał", adRodzajDaty.BiezacyKwartal), false, false, -1);
            DodajOpcje(adFiltrOpcja.Utworz("bieżący rok", adRodzajDaty.BiezacyRok), false, false, -1);
            DodajOpcje(adFiltrOpcja.Utworz("ostatnie 7 dni", adRodzajDaty.Ostatnie7Dni), false, false, -1);
            DodajOpcje(adFiltrOpcja.Utworz("ostatnie 30 dni", adRodzajDaty.Ostatnie30Dni), false, false, -1);
            DodajOpcje(adFiltrOpcja.Utworz("ostatnie 3 miesiące", adRodzajDaty.Ostatnie3Miesiace), false, false, -1);
            DodajOpcje(adFiltrOpcja.Utworz("ostatnie półrocze", adRodzajDaty.OstatniePolrocze), false, false, -1);
            DodajOpcje(adFiltrOpcja.Utworz("ostatni rok", adRodzajDaty.OstatniRok), false, false, -1);
            DodajOpcje(adFiltrOpcja.Utworz("poprzedni dzień", adRodzajDaty.PoprzedniDzien), false, false, -1);
            DodajOpcje(adFiltrOpcja.Utworz("poprzedni tydzień", adRodzajDaty.PoprzedniTydzien), false, false, -1);
            DodajOpcje(adFiltrOpcja.Utworz("poprzedni miesiąc", adRodzajDaty.PoprzedniMiesiac), false, false, -1);
            DodajOpcje(adFiltrOpcja.Utworz("poprzedni kwartał", adRodzajDaty.PoprzedniKwartal), false, false, -1);
            DodajOpcje(adFiltrOpcja.Utworz("poprzedni rok", adRodzajDaty.PoprzedniRok), false, false, -1);

            // These three options are added by hand instead of through DodajOpcje because each
            // menu item needs its own Click handler, which opens a dialog before the selection
            // changes. Each item's Tag holds its option, which UstawWartosc and the handlers use
            // to map the menu item back to the option.
            IFiltrOpcja opcja = adFiltrOpcja.Utworz("wybrany miesiac", adRodzajDaty.DowolnyMiesiac);
            Opcje.Add(opcja);
            ToolStripMenuItem cm = new ToolStripMenuItem();
            cm.Name = "toolStripMenuItem";
            cm.Text = opcja.Napis;
            cm.Tag = opcja;
            cm.Click += new EventHandler(DowolnyMiesiac);
            contextMenuStrip1.Items.Add(cm);

            opcja = adFiltrOpcja.Utworz("wybrany okres", adRodzajDaty.DowolnyOkres);
            Opcje.Add(opcja);
            cm = new ToolStripMenuItem();
            cm.Name = "toolStripMenuItem";
            cm.Text = opcja.Napis;
            cm.Tag = opcja;
            cm.Click += new EventHandler(DowolnyOkres);
            contextMenuStrip1.Items.Add(cm);

            opcja = adFiltrOpcja.Utworz("dzień miesiąca", adRodzajDaty.DzienMiesiaca);
            Opcje.Add(opcja);
            cm = new ToolStripMenuItem();
            cm.Name = "toolStripMenuItem";
            cm.Text = opcja.Napis;
            cm.Tag = opcja;
            cm.Click += new EventHandler(DzienMiesiaca);
            contextMenuStrip1.Items.Add(cm);
        }

        #region Ustawianie wartosci
        /// <summary>
        /// Ustawia wartość filtru
        /// </summary>
        /// <param name="Rodzaj">Rodzaj daty</param>
        /// <param name="set">Ustaw filtr na tym filtrze wewnętrznie bez generowania zdarzenia?</param>
        /// <param name="_dataOd">Data od, dotyczy rodzaju 'wybrany okres'</param>
        /// <param name="_dataDo">Data do, dotyczy rodzaju 'wybrany okres'</param>
        /// <param name="dzien">Dzień miesiąca dotyczy rodzaju 'dzień miesiąca'</param>
        public void UstawWartosc(adRodzajDaty Rodzaj, bool set = false, DateTime? _dataOd = null, DateTime? _dataDo = null, int? dzien=null)
        {
            // Finds the first option whose value equals Rodzaj. If none matches, for example a
            // future kind while PrzyszleDaty is off, WybranaOpcja is left unchanged.
            foreach (adFiltrOpcja opcja in Opcje)
                if ((adRodzajDaty)opcja.Wartosc == Rodzaj)
                {
                    WybranaOpcja = opcja;
                    // Looks for the menu item tagged with the chosen option and clicks it through
                    // the base handler, passing set on. The cast in the foreach expects every menu
                    // entry to be a ToolStripMenuItem.
                    foreach (ToolStripMenuItem toolStripMenuItem in contextMenuStrip1.Items)
                        if (((IFiltrOpcja)toolStripMenuItem.Tag) == WybranaOpcja)
                        {
                            MenuItem_Click((object)toolStripMenuItem, set);
                            break;
                        }
                    // Stops after the first matching option, so a duplicate value in Opcje is
                    // never reached.
                    break;
                }
            // The day is taken even when Rodzaj is not DzienMiesiaca, so it carries over if that
            // kind is chosen later.
            if (dzien.HasValue) dzien_miesiaca = dzien.Value;
            // The stored range and the label text change only when both dates are supplied. A call
            // with just Rodzaj, or with only dzien, therefore leaves the label as the base click
            // set it, even for DzienMiesiaca.
            if (_dataOd.HasValue && _dataDo.HasValue)
            {
                wybrany_miesiac = _dataOd.Value;
                wybrany_miesiac_do = _dataDo.Value;
                if (Rodzaj == adRodzajDaty.DzienMiesiaca) adLinkLabelDown1.Text = "każdy " + dzien_miesiaca.ToString() + ". dzień miesiąca";
                if (Rodzaj == adRodzajDaty.DowolnyOkres) adLinkLabelDown1.Text = "od " + wybrany_miesiac.DataPL() + " do " + wybrany_miesiac_do.DataPL();
                // Unlike the DowolnyMiesiac menu handler, this label is built with NazwaMiesiaca
                // from wybrany_miesiac. The range test then runs from the exact _dataOd day for
                // one month.
                if (Rodzaj == adRodzajDaty.DowolnyMiesiac) adLinkLabelDown1.Text = NazwaMiesiaca(wybrany_miesiac.Month) + " " + wybrany_miesiac.Year.ToString();
                Refresh();
            }
        }
        #endregion
        #region Menu kontekstowe
        /// <summary>
        /// Reakcja zdarzenia kliknięcia elementu menu - Dzień miesiąca
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DzienMiesiaca(object sender, EventArgs e)
        {
            // The dialog is given the current day only when DzienMiesiaca is already selected.
            // Otherwise it opens on day 1.
            using (adFiltrDaty_DowolnyDzienMiesiaca okno = new adFiltrDaty_DowolnyDzienMiesiaca((adRodzajDaty)WybranaOpcja.Wartosc == adRodzajDaty.DzienMiesiaca ? dzien_miesiaca : 1))
            {
                // If the dialog is cancelled, no field, check mark, label or event changes.
                if (okno.ShowDialog() == DialogResult.OK)
                {
                    // The dialog value is converted to int, and the value is stored before the
                    // label text and the Wybrano event use it.
                    dzien_miesiaca = (int)okno.f_dzien.Value;
                    // Only one menu item stays checked: every item is cleared and then the clicked
                    // one is checked. The cast in the foreach expects the menu to hold only
                    // ToolStripMenuItem entries.
                    foreach (ToolStripMenuItem toolStripMenuItem in contextMenuStrip1.Items)
                        toolStripMenuItem.Checked = false;
                    ((ToolStripMenuItem)sender).Checked = true;
                    // The selection is updated before WywolajWybrano, so handlers of that event
                    // that call WZakresieDat, ZakresDat or WarunekSQLZakresieDat already see the
                    // new kind.
                    WybranaOpcja = (IFiltrOpcja)((ToolStripMenuItem)sender).Tag;
                    adLinkLabelDown1.Wybrany = true;
                    adLinkLabelDown1.Refresh();
                    adLinkLabelDown1.Text = "każdy " + dzien_miesiaca.ToString() + ". dzień miesiąca";
                    Refresh();
                    WywolajWybrano(sender, e);
                }
            }
        }

        /// <summary>
        /// Reakcja zdarzenia kliknięcia elementu menu - Dowolny okres
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DowolnyOkres(object sender, EventArgs e)
        {
            // The dialog is given the stored range only when DowolnyOkres is already selected.
            // Otherwise both dates are passed as null and the dialog chooses its own start.
            using (adFiltrDaty_DowolnyOkres okno = new adFiltrDaty_DowolnyOkres((adRodzajDaty)WybranaOpcja.Wartosc == adRodzajDaty.DowolnyOkres ? (DateTime?)wybrany_miesiac : null, (adRodzajDaty)WybranaOpcja.Wartosc == adRodzajDaty.DowolnyOkres ? (DateTime?)wybrany_miesiac_do : null))
            {
                if (okno.ShowDialog() == DialogResult.OK)
                {
                    // The end date is stored as picked. The range tests add one day to it, so the
                    // whole end day counts.
                    wybrany_miesiac = okno.f_data_od.Value;
                    wybrany_miesiac_do = okno.f_data_do.Value;
                    foreach (ToolStripMenuItem toolStripMenuItem in contextMenuStrip1.Items)
                        toolStripMenuItem.Checked = false;
                    ((ToolStripMenuItem)sender).Checked = true;
                    WybranaOpcja = (IFiltrOpcja)((ToolStripMenuItem)sender).Tag;
                    adLinkLabelDown1.Wybrany = true;
                    adLinkLabelDown1.Refresh();
                    adLinkLabelDown1.Text = "od " + wybrany_miesiac.DataPL() + " do " + wybrany_miesiac_do.DataPL();
                    Refresh();
                    WywolajWybrano(sender, e);
                }
            }
        }

        /// <summary>
        /// Reakcja zdarzenia kliknięcia elementu menu - Dowolny miesiąc
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DowolnyMiesiac(object sender, EventArgs e)
        {
            // The dialog is given the stored month only when DowolnyMiesiac is already selected.
            // Otherwise it gets null.
            using (adFiltrDaty_DowolnyMiesiac okno = new adFiltrDaty_DowolnyMiesiac((adRodzajDaty)WybranaOpcja.Wartosc == adRodzajDaty.DowolnyMiesiac ? (DateTime?)wybrany_miesiac : null))
            {
                if (okno.ShowDialog() == DialogResult.OK)
                {
                    // The month combo is zero-based, so SelectedIndex 4 gives month 5. The day is
                    // always 1, which makes the one-month window in WZakresieDat cover exactly
                    // that calendar month.
                    wybrany_miesiac = new DateTime((int)okno.f_rok.Value, okno.f_miesiac.SelectedIndex + 1, 1);
                    foreach (ToolStripMenuItem toolStripMenuItem in contextMenuStrip1.Items)
                        toolStripMenuItem.Checked = false;
                    ((ToolStripMenuItem)sender).Checked = true;
                    WybranaOpcja = (IFiltrOpcja)((ToolStripMenuItem)sender).Tag;
                    adLinkLabelDown1.Wybrany = true;
                    adLinkLabelDown1.Refresh();
                    // The label uses the combo item's own text and the year, not NazwaMiesiaca.
                    adLinkLabelDown1.Text = okno.f_miesiac.SelectedItem.ToString() + " " + ((int)okno.f_rok.Value).ToString();
                    Refresh();
                    WywolajWybrano(sender, e);
                }
            }
        }
        #endregion

        #region Sprawdzanie dat w zakresie filtra
        /// <summary>
        /// Sprawdzenie, czy data wchodzi do zakresu filtra.
        /// </summary>
        /// <param name="data">Data do sprawdzenia</param>
        /// <returns>true - data wchodzi do zakresu filtra</returns>
        public bool WZakresieDat(DateTime? data)
        {
            // A null data fails every lifted comparison below, so it matches only Dowolny. Windows
            // before and up to today are half-open, with an exclusive upper bound of tomorrow at
            // midnight, so dates with a time part late on the last day still match.
            switch ((adRodzajDaty)WybranaOpcja.Wartosc)
            {
                case adRodzajDaty.Dowolny: return true;
                case adRodzajDaty.BiezacyDzien: if (data >= DateTime.Today && data < DateTime.Today.AddDays(1)) return true; return false;
                // The week window starts at StartOfWeek(DayOfWeek.Monday) and covers the seven
                // days that follow, with an exclusive end.
                case adRodzajDaty.BiezacyTydzien: if (data >= DateTime.Now.StartOfWeek(DayOfWeek.Monday) && data < DateTime.Now.StartOfWeek(DayOfWeek.Monday).AddDays(7)) return true; return false;
                case adRodzajDaty.BiezacyMiesiac: if (data.HasValue && data.Value.Year == DateTime.Now.Year && data.Value.Month == DateTime.Now.Month) return true; return false;
                // (Month - 1) / 3 gives the quarter index 0 to 3. Month 5 gives 4 / 3 = 1, so
                // months 4 to 6 of the current year match.
                case adRodzajDaty.BiezacyKwartal: if (data.HasValue && data.Value.Year == DateTime.Now.Year && (data.Value.Month - 1) / 3 == (DateTime.Now.Month - 1) / 3) return true; return false;
                case adRodzajDaty.BiezacyRok: if (data.HasValue && data.Value.Year == DateTime.Now.Year) return true; return false;
                case adRodzajDaty.PoprzedniDzien: if (data >= DateTime.Today.AddDays(-1) && data < DateTime.Today) return true; return false;
                case adRodzajDaty.PoprzedniTydzien: if (data >= DateTime.Now.StartOfWeek(DayOfWeek.Monday).AddDays(-7) && data < DateTime.Now.StartOfWeek(DayOfWeek.Monday)) return true; return false;
                case adRodzajDaty.PoprzedniMiesiac: if (data >= new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(-1) && data < new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1)) return true; return false;
                // Within the current year, the quarter index must be one less than today's. When
                // today is in quarter 0, quarter 3 of the previous year (months 10 to 12) matches
                // instead. Today in month 2 therefore matches only months 10 to 12 of last year.
                case adRodzajDaty.PoprzedniKwartal: if (data.HasValue && (data.Value.Year == DateTime.Now.Year && (data.Value.Month - 1) / 3 == ((DateTime.Now.Month - 1) / 3) - 1 || data.Value.Year == DateTime.Now.Year - 1 && (data.Value.Month - 1) / 3 == 3 && (DateTime.Now.Month - 1) / 3 == 0)) return true; return false;
                case adRodzajDaty.PoprzedniRok: if (data.HasValue && data.Value.Year == DateTime.Now.Year - 1) return true; return false;
                // Today - 6 up to the end of today spans seven calendar days, today included. The
                // 30-day case uses -29 in the same way.
                case adRodzajDaty.Ostatnie7Dni: if (data >= DateTime.Today.AddDays(-6) && data < DateTime.Today.AddDays(1)) return true; return false;
                case adRodzajDaty.Ostatnie30Dni: if (data >= DateTime.Today.AddDays(-29) && data < DateTime.Today.AddDays(1)) return true; return false;
                // AddMonths clamps to the last day of a shorter target month, so on day 31 the
                // window starts on that month's last day instead.
                case adRodzajDaty.Ostatnie3Miesiace: if (data >= DateTime.Today.AddMonths(-3) && data < DateTime.Today.AddDays(1)) return true; return false;
                case adRodzajDaty.OstatniePolrocze: if (data >= DateTime.Today.AddMonths(-6) && data < DateTime.Today.AddDays(1)) return true; return false;
                case adRodzajDaty.OstatniRok: if (data >= DateTime.Today.AddYears(-1) && data < DateTime.Today.AddDays(1)) return true; return false;
                // Future windows use <= on the end day at midnight. They include that instant but
                // not later times of the last day, unlike the half-open past windows.
                case adRodzajDaty.Najblizsze7Dni: if (data >= DateTime.Today && data <= DateTime.Today.AddDays(7)) return true; return false;
                case adRodzajDaty.Najblizsze30Dni: if (data >= DateTime.Today && data <= DateTime.Today.AddDays(30)) return true; return false;
                case adRodzajDaty.Najblizsze3Miesiace: if (data >= DateTime.Today && data <= DateTime.Today.AddMonths(3)) return true; return false;
                case adRodzajDaty.NajblizszePolrocze: if (data >= DateTime.Today && data <= DateTime.Today.AddMonths(6)) return true; return false;
                case adRodzajDaty.NajblizszyRok: if (data >= DateTime.Today && data <= DateTime.Today.AddYears(1)) return true; return false;
                // The window is one month from wybrany_miesiac. It covers a calendar month only
                // when that value is the first day, as the month dialog sets it.
                case adRodzajDaty.DowolnyMiesiac: if (data >= wybrany_miesiac && data < wybrany_miesiac.AddMonths(1)) return true; return false;
                // The stored end day is counted in full by comparing with the day after it.
                case adRodzajDaty.DowolnyOkres: if (data >= wybrany_miesiac && data < wybrany_miesiac_do.AddDays(1)) return true; return false;
                // Only the day number is compared, so for example day 31 never matches a month
                // with 30 days.
                case adRodzajDaty.DzienMiesiaca: if (data.HasValue && data.Value.Day == dzien_miesiaca) return true; return false;
                // NONE and any value not listed here match nothing.
                default: return false;
            }
        }

        /// <summary>
        /// Zakres dat wybrany w filtrze.
        /// </summary>
        /// <param name="dataOd">Data początkowa zakresu</param>
        /// <param name="dataDo">Data końcowa zakresu</param>
        /// <returns>Czy filtr wyznacza zakres dat?</returns>
        public bool ZakresDat(out DateTime dataOd, out DateTime dataDo)
        {
            // Unlike WZakresieDat, both dates here are inclusive calendar days: dataDo is the last
            // day, not the exclusive bound. The result is false when the kind has no continuous
            // range. Both outs are then still set, to wybrany_miesiac, as C# requires for out
            // parameters.
            switch ((adRodzajDaty)WybranaOpcja.Wartosc)
            {
                case adRodzajDaty.Dowolny: dataOd = wybrany_miesiac; dataDo = wybrany_miesiac; return false;
                case adRodzajDaty.BiezacyDzien: dataOd = DateTime.Today; dataDo = DateTime.Today; return true;
                // .Date strips the time from the StartOfWeek result. dataDo is six days after
                // dataOd, the last day of the same week.
                case adRodzajDaty.BiezacyTydzien: dataOd = DateTime.Now.StartOfWeek(DayOfWeek.Monday).Date; dataDo = DateTime.Now.StartOfWeek(DayOfWeek.Monday).AddDays(6).Date; return true;
                // The first day of the month plus one month, minus one day, gives its last day,
                // for example 28 or 29 for month 2.
                case adRodzajDaty.BiezacyMiesiac: dataOd = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1); dataDo = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddDays(-1); return true;
                case adRodzajDaty.BiezacyKwartal:
                    // This rounds the month down to the quarter's first month, counted from zero:
                    // month 8 gives (7 / 3) * 3 = 6, so the range runs from the first day of month
                    // 7 to the last day of month 9.
                    int poczatek_miesiaca_kwartalu = ((DateTime.Now.Month - 1) / 3) * 3;
                    dataOd = new DateTime(DateTime.Now.Year, poczatek_miesiaca_kwartalu + 1, 1);
                    dataDo = new DateTime(DateTime.Now.Year, poczatek_miesiaca_kwartalu + 1, 1).AddMonths(3).AddDays(-1);
                    return true;
                case adRodzajDaty.BiezacyRok: dataOd = new DateTime(DateTime.Now.Year, 1, 1); dataDo = new DateTime(DateTime.Now.Year, 1, 1).AddYears(1).AddDays(-1); return true;
                case adRodzajDaty.PoprzedniDzien: dataOd = DateTime.Today.AddDays(-1); dataDo = DateTime.Today.AddDays(-1); return true;
                case adRodzajDaty.PoprzedniTydzien: dataOd = DateTime.Now.StartOfWeek(DayOfWeek.Monday).Date.AddDays(-7); dataDo = DateTime.Now.StartOfWeek(DayOfWeek.Monday).AddDays(-1).Date; return true;
                case adRodzajDaty.PoprzedniMiesiac: dataOd = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(-1); dataDo = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddDays(-1); return true;
                case adRodzajDaty.PoprzedniKwartal:
                    // The date is shifted back three months first, so both the quarter and the
                    // year come from the shifted date. Today in month 2 gives month 11 of last
                    // year, so (10 / 3) * 3 = 9, and the range runs from month 10 to the end of
                    // month 12 of that year.
                    int poczatek_miesiaca_kwartalu_poprzedniego = (((DateTime.Now.AddMonths(-3)).Month - 1) / 3) * 3;
                    dataOd = new DateTime((DateTime.Now.AddMonths(-3)).Year, (poczatek_miesiaca_kwartalu_poprzedniego) + 1, 1);
                    dataDo = new DateTime((DateTime.Now.AddMonths(-3)).Year, (poczatek_miesiaca_kwartalu_poprzedniego) + 1, 1).AddMonths(3).AddDays(-1);
                    return true;
                // The range runs from the first day of last year to the day before this year's
                // first day.
                case adRodzajDaty.PoprzedniRok: dataOd = new DateTime(DateTime.Now.Year, 1, 1).AddYears(-1); dataDo = new DateTime(DateTime.Now.Year, 1, 1).AddDays(-1); return true;
                // Fixed-length past ranges end today and use the same start offsets as
                // WZakresieDat, so the day counts of the two agree.
                case adRodzajDaty.Ostatnie7Dni: dataOd = DateTime.Today.AddDays(-6); dataDo = DateTime.Today; return true;
                case adRodzajDaty.Ostatnie30Dni: dataOd = DateTime.Today.AddDays(-29); dataDo = DateTime.Today; return true;
                case adRodzajDaty.Ostatnie3Miesiace: dataOd = DateTime.Today.AddMonths(-3); dataDo = DateTime.Today; return true;
                case adRodzajDaty.OstatniePolrocze: dataOd = DateTime.Today.AddMonths(-6); dataDo = DateTime.Today; return true;
                case adRodzajDaty.OstatniRok: dataOd = DateTime.Today.AddYears(-1); dataDo = DateTime.Today; return true;
                case adRodzajDaty.Najblizsze7Dni: dataOd = DateTime.Today; dataDo = DateTime.Today.AddDays(7); return true;
                case adRodzajDaty.Najblizsze30Dni: dataOd = DateTime.Today; dataDo = DateTime.Today.AddDays(30); return true;
                case adRodzajDaty.Najblizsze3Miesiace: dataOd = DateTime.Today; dataDo = DateTime.Today.AddMonths(3); return true;
                case adRodzajDaty.NajblizszePolrocze: dataOd = DateTime.Today; dataDo = DateTime.Today.AddMonths(6); return true;
                case adRodzajDaty.NajblizszyRok: dataOd = DateTime.Today; dataDo = DateTime.Today.AddYears(1); return true;
                // The end is the day before the next month begins, counted from wybrany_miesiac.
                case adRodzajDaty.DowolnyMiesiac: dataOd = wybrany_miesiac; dataDo = wybrany_miesiac.AddMonths(1).AddDays(-1); return true;
                case adRodzajDaty.DowolnyOkres: dataOd = wybrany_miesiac; dataDo = wybrany_miesiac_do; return true;
                // DzienMiesiaca matches a repeated day in every month, not a single span, so it
                // reports false like Dowolny.
                case adRodzajDaty.DzienMiesiaca: dataOd = wybrany_miesiac; dataDo = wybrany_miesiac; return false;
                default: dataOd = wybrany_miesiac; dataDo = wybrany_miesiac; return false;
            }
        }

        /// <summary>
        /// Sprawdzenie, czy data wchodzi do zakresu filtra.
        /// </summary>
        /// <returns>Warunki zapytania służącego określeniu,czy podane pole (nazwa_pola) wpisuje się w przedział dat określony przez filtr.</returns>
        /// <param name="parametry">Parametry zapytania służącego określeniu,czy podane pole (nazwa_pola) wpisuje się w przedział dat określony przez filtr.</param>
        /// <param name="nazwa_pola">Nazwa pola w bazie danych, względem którego ma być wybierany zakres dat.</param>
        /// <param name="parametr">Nazwa parametru w bazie danych, wywodząca się od argumentu nazwa_pola.</param>
        public string WarunekSQLZakresieDat(out SqlParameter[] parametry, string nazwa_pola, string parametr = "")
        {
            // This is declared outside the switch because only the PoprzedniKwartal case uses it,
            // and case sections share one scope.
            int poczatek_miesiaca_kwartalu;

            // Every parameter name is '@' plus a prefix plus a suffix for the case. The prefix is
            // parametr when it is not empty, otherwise nazwa_pola, so a field d gives names such
            // as @d_dzis. parametr must not be null because .Length is read. It lets the caller
            // give a prefix when nazwa_pola does not fit in a parameter name, such as a
            // table-qualified column. It also keeps names distinct when several conditions on the
            // same field are combined into one query.
            switch ((adRodzajDaty)WybranaOpcja.Wartosc)
            {
                // An always-true condition with an empty array lets the caller join the result
                // with AND without checking for it.
                case adRodzajDaty.Dowolny: parametry = new SqlParameter[] { }; return " (1=1) ";
                case adRodzajDaty.BiezacyDzien: parametry = new SqlParameter[] { new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzis", DateTime.Today), new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_jutro", DateTime.Today.AddDays(1)) }; return " (" + nazwa_pola + " >= @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzis AND " + nazwa_pola + " < @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_jutro) ";
                case adRodzajDaty.BiezacyTydzien: parametry = new SqlParameter[] { new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_poniedzialek", DateTime.Now.StartOfWeek(DayOfWeek.Monday)), new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_kolejny_poniedzialek", DateTime.Now.StartOfWeek(DayOfWeek.Monday).AddDays(7)) }; return " (" + nazwa_pola + " >= @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_poniedzialek AND " + nazwa_pola + " < @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_kolejny_poniedzialek) ";
                // The date is compared by YEAR and MONTH against today, not by a range. The same
                // pattern is used for BiezacyRok, PoprzedniMiesiac, PoprzedniRok and
                // DowolnyMiesiac.
                case adRodzajDaty.BiezacyMiesiac: parametry = new SqlParameter[] { new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzis", DateTime.Today) }; return " (YEAR(" + nazwa_pola + ") = YEAR(@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzis) AND MONTH(" + nazwa_pola + ") = MONTH(@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzis)) ";

                // The quarter bounds are passed as month numbers: month 8 gives a start of 7 and
                // an end of 9, compared with MONTH of the field inside the current YEAR.
                case adRodzajDaty.BiezacyKwartal: parametry = new SqlParameter[] { new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzis", DateTime.Today), new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_kwartal_miesiac_start", (((DateTime.Today.Month - 1) / 3) * 3) + 1), new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_kwartal_miesiac_koniec", (((DateTime.Today.Month - 1) / 3) * 3) + 3) }; return " (YEAR(" + nazwa_pola + ") = YEAR(@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzis) AND MONTH(" + nazwa_pola + ") >= @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_kwartal_miesiac_start AND MONTH(" + nazwa_pola + ") <= @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_kwartal_miesiac_koniec) ";

                case adRodzajDaty.BiezacyRok: parametry = new SqlParameter[] { new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzis", DateTime.Today) }; return " (YEAR(" + nazwa_pola + ") = YEAR(@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzis)) ";
                // This reuses the _dzis and _jutro suffixes with the values of yesterday and
                // today, giving a half-open window of one day.
                case adRodzajDaty.PoprzedniDzien: parametry = new SqlParameter[] { new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzis", DateTime.Today.AddDays(-1)), new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_jutro", DateTime.Today) }; return " (" + nazwa_pola + " >= @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzis AND " + nazwa_pola + " < @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_jutro) ";
                case adRodzajDaty.PoprzedniTydzien: parametry = new SqlParameter[] { new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_poniedzialek", DateTime.Now.StartOfWeek(DayOfWeek.Monday).AddDays(-7)), new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_kolejny_poniedzialek", DateTime.Now.StartOfWeek(DayOfWeek.Monday)) }; return " (" + nazwa_pola + " >= @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_poniedzialek AND " + nazwa_pola + " < @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_kolejny_poniedzialek) ";
                // Today.AddMonths(-1) carries its own year, so in month 1 the condition matches
                // month 12 of the previous year.
                case adRodzajDaty.PoprzedniMiesiac: parametry = new SqlParameter[] { new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzis", DateTime.Today.AddMonths(-1)) }; return " (YEAR(" + nazwa_pola + ") = YEAR(@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzis) AND MONTH(" + nazwa_pola + ") = MONTH(@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzis)) ";

                // This uses the same shifted quarter start as ZakresDat, but as a half-open SQL
                // range whose end is the next quarter's first day instead of an inclusive last
                // day.
                case adRodzajDaty.PoprzedniKwartal: poczatek_miesiaca_kwartalu = (((DateTime.Now.AddMonths(-3)).Month - 1) / 3) * 3; parametry = new SqlParameter[] { new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_kwartal_miesiac_start", new DateTime((DateTime.Now.AddMonths(-3)).Year, poczatek_miesiaca_kwartalu + 1, 1)), new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_kwartal_miesiac_koniec", new DateTime((DateTime.Now.AddMonths(-3)).Year, poczatek_miesiaca_kwartalu + 1, 1).AddMonths(3)) }; return " (" + nazwa_pola + " >= @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_kwartal_miesiac_start AND " + nazwa_pola + " < @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_kwartal_miesiac_koniec) ";

                case adRodzajDaty.PoprzedniRok: parametry = new SqlParameter[] { new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzis", DateTime.Today.AddYears(-1)) }; return " (YEAR(" + nazwa_pola + ") = YEAR(@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzis)) ";
                // The start offset of -6 days and the exclusive bound of tomorrow match the
                // in-memory test, giving seven days including today.
                case adRodzajDaty.Ostatnie7Dni: parametry = new SqlParameter[] { new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_jutro", DateTime.Today.AddDays(1)), new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_tydzien_temu", DateTime.Today.AddDays(-6)) }; return " (" + nazwa_pola + " >= @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_tydzien_temu AND " + nazwa_pola + " < @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_jutro) ";
                case adRodzajDaty.Ostatnie30Dni: parametry = new SqlParameter[] { new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_jutro", DateTime.Today.AddDays(1)), new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_miesiac_temu", DateTime.Today.AddDays(-29)) }; return " (" + nazwa_pola + " >= @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_miesiac_temu AND " + nazwa_pola + " < @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_jutro) ";
                case adRodzajDaty.Ostatnie3Miesiace: parametry = new SqlParameter[] { new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_jutro", DateTime.Today.AddDays(1)), new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_3miesiace_temu", DateTime.Today.AddMonths(-3)) }; return " (" + nazwa_pola + " >= @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_3miesiace_temu AND " + nazwa_pola + " < @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_jutro) ";
                case adRodzajDaty.OstatniePolrocze: parametry = new SqlParameter[] { new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_jutro", DateTime.Today.AddDays(1)), new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_polroku_temu", DateTime.Today.AddMonths(-6)) }; return " (" + nazwa_pola + " >= @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_polroku_temu AND " + nazwa_pola + " < @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_jutro) ";
                case adRodzajDaty.OstatniRok: parametry = new SqlParameter[] { new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_jutro", DateTime.Today.AddDays(1)), new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_rok_temu", DateTime.Today.AddYears(-1)) }; return " (" + nazwa_pola + " >= @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_rok_temu AND " + nazwa_pola + " < @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_jutro) ";
                // Future windows use <= on the end day at midnight, in line with WZakresieDat.
                case adRodzajDaty.Najblizsze7Dni: parametry = new SqlParameter[] { new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzis", DateTime.Today), new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_za_tydzien", DateTime.Today.AddDays(7)) }; return " (" + nazwa_pola + " >= @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzis AND " + nazwa_pola + " <= @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_za_tydzien) "; 
                case adRodzajDaty.Najblizsze30Dni: parametry = new SqlParameter[] { new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzis", DateTime.Today), new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_za_miesiac", DateTime.Today.AddDays(30)) }; return " (" + nazwa_pola + " >= @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzis AND " + nazwa_pola + " <= @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_za_miesiac) "; 
                case adRodzajDaty.Najblizsze3Miesiace: parametry = new SqlParameter[] { new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzis", DateTime.Today), new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_za_3miesiace", DateTime.Today.AddMonths(3)) }; return " (" + nazwa_pola + " >= @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzis AND " + nazwa_pola + " <= @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_za_3miesiace) "; 
                case adRodzajDaty.NajblizszePolrocze: parametry = new SqlParameter[] { new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzis", DateTime.Today), new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_za_polroku", DateTime.Today.AddMonths(6)) }; return " (" + nazwa_pola + " >= @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzis AND " + nazwa_pola + " <= @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_za_polroku) "; 
                case adRodzajDaty.NajblizszyRok: parametry = new SqlParameter[] { new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzis", DateTime.Today), new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_za_rok", DateTime.Today.AddYears(1)) }; return " (" + nazwa_pola + " >= @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzis AND " + nazwa_pola + " <= @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_za_rok) ";
                // This matches the calendar month and year of wybrany_miesiac regardless of its
                // day. The in-memory test instead runs one month from that exact day.
                case adRodzajDaty.DowolnyMiesiac: parametry = new SqlParameter[] { new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dowolny_miesiac", this.wybrany_miesiac) }; return " (YEAR(" + nazwa_pola + ") = YEAR(@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dowolny_miesiac) AND MONTH(" + nazwa_pola + ") = MONTH(@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dowolny_miesiac)) ";
                // The end parameter is one day past wybrany_miesiac_do, so the whole end day is
                // included.
                case adRodzajDaty.DowolnyOkres: parametry = new SqlParameter[] { new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_okres_start", this.wybrany_miesiac), new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_okres_koniec", this.wybrany_miesiac_do.AddDays(1)) }; return " (" + nazwa_pola + " >= @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_okres_start AND " + nazwa_pola + " < @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_okres_koniec) ";
                // An int parameter is compared with DAY of the field, mirroring the day-number
                // test in WZakresieDat.
                case adRodzajDaty.DzienMiesiaca: parametry = new SqlParameter[] { new SqlParameter("@" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzien_miesiaca", this.dzien_miesiaca) }; return " (DAY(" + nazwa_pola + ") = @" + (parametr.Length > 0 ? parametr : nazwa_pola) + "_dzien_miesiaca) ";
                // The default branch returns null parameters and a blank condition, unlike the
                // empty array returned for Dowolny, so callers must handle both.
                default: parametry = null; return " ";
            }
        }


        /// <summary>
        /// Sprawdzenie, czy dzień i miesiąc (bez lat) wchodzą do zakresu filtra.
        /// </summary>
        /// <param name="dzien">Dzień do sprawdzenia</param>
        /// <param name="miesiac">Miesiąc do sprawdzenia</param>
        /// <returns>true - data wchodzi do zakresu filtra</returns>
        public bool WZakresieDat(int dzien, int miesiac)
        {
            // The day and month are placed in the current year before the date test runs. Any
            // other day that does not exist, such as 31 in month 4, makes the DateTime constructor
            // throw ArgumentOutOfRangeException.
            if (miesiac == 2 && dzien == 29 && DateTime.Today.Year % 4 != 0) // liczy się jako miesiąc lutego bez roku, a 2014 to nie przestepny, więc zamiast 29.02'14, program liczy 28.02'14
                return WZakresieDat(new DateTime(DateTime.Today.Year, 2, 28));
            else
                return WZakresieDat(new DateTime(DateTime.Today.Year, miesiac, dzien));
        }

        /// <summary>
        /// Maps a month number from 1 to 12 to its Polish name for the label that UstawWartosc
        /// sets. Any other number gives an empty string.
        /// </summary>
        string NazwaMiesiaca(int miesiac)
        {
            if (miesiac == 1) return "Styczeń";
            if (miesiac == 2) return "Luty";
            if (miesiac == 3) return "Marzec";
            if (miesiac == 4) return "Kwiecień";
            if (miesiac == 5) return "Maj";
            if (miesiac == 6) return "Czerwiec";
            if (miesiac == 7) return "Lipiec";
            if (miesiac == 8) return "Sierpień";
            if (miesiac == 9) return "Wrzesień";
            if (miesiac == 10) return "Październik";
            if (miesiac == 11) return "Listopad";
            if (miesiac == 12) return "Grudzień";
            return "";
        }
        #endregion
    }
}

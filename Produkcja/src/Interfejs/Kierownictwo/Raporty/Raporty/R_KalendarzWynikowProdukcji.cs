/*
 * Shows one employee's production results and breaks on a calendar for the date range picked in
 * the month view. Zaladuj fills the employee filter; choosing an employee or changing the range
 * calls ZaladujKalendarz, which reads production and breaks through the shared buffor, rebuilds
 * the items list and hands it to PlaceItems. PlaceItems moves only the items that intersect the
 * visible range into the calendar, and the calendar's LoadItems event calls it again. Hovering an
 * item stores it in timer1.Tag, and the next timer tick shows a hint with the product data.
 */
using adKontrolki.Kalendarz;
using adKontrolki.GridScheme;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using adBazaProdukcja;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    public partial class R_KalendarzWynikowProdukcji : UserControl
    {
        public R_KalendarzWynikowProdukcji()
        {
            InitializeComponent();
            buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

            items = new List<CalendarItem>();
            // The default range covers eight days: seven days back through today.
            monthView1.SelectionEnd = DateTime.Today;    
            monthView1.SelectionStart = DateTime.Today.AddDays(-7);
            calendar1.FirstDayOfWeek = DayOfWeek.Monday;
            calendar1.SetViewRange(monthView1.SelectionStart, monthView1.SelectionEnd);
            // The offset is counted in time-scale units, so with the thirty-minute scale set in
            // the designer, 18 units span nine hours.
            calendar1.TimeUnitsOffset = -18;

            monthView1.SelectionChanged += MonthView1_SelectionChanged;
        }

        /// <summary>
        /// A selection of 0 to 31 days is shown as it is. A reversed or longer one is cut to the
        /// start plus 30 days: 1 March to 15 April becomes 1 March to 31 March. Data is still read
        /// for the whole selection either way.
        /// </summary>
        private void MonthView1_SelectionChanged(object sender, EventArgs e)
        {
            if ((monthView1.SelectionEnd.Date - monthView1.SelectionStart.Date).TotalDays >= 0 && (monthView1.SelectionEnd.Date - monthView1.SelectionStart.Date).TotalDays <= 31)
            {
                calendar1.SetViewRange(monthView1.SelectionStart.Date, monthView1.SelectionEnd.Date);
                ZaladujKalendarz();
            }
            else
            {
                calendar1.SetViewRange(monthView1.SelectionStart.Date, monthView1.SelectionStart.Date.Date.AddDays(30));
                ZaladujKalendarz();
            }
        }

        /// <summary>
        /// Passed to every database read in this control.
        /// </summary>
        _Buffor buffor;

        /// <summary>
        /// Must run before anything can load, since ZaladujKalendarz does nothing until an employee
        /// is chosen. Only active employees are listed, sorted by their display text; if the read
        /// fails, the filter stays empty.
        /// </summary>
        public void Zaladuj()
        {
            if (Program.BazaProdukcji.PobierzPracownikow(out Pracownik[] pracownicy, buffor:  buffor))
            {
                adFiltr1.NapisDefault = "(wybierz)";
                adFiltr1.WartoscDefault = null;
                foreach (Pracownik pr in pracownicy.Where(p => p.Aktywny).OrderBy(p => p.ToString()))
                {
                    adFiltr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(pr.ToString(), pr, false), false, false);
                }
            }
        }

        List<CalendarItem> items;

        /// <summary>
        /// If either the production read or the break read fails, items and the calendar keep their
        /// previous contents. The upper bound is the day after SelectionEnd, so the last selected
        /// day is covered in full.
        /// </summary>
        private void ZaladujKalendarz()
        {
            if (adFiltr1.WybranaOpcja != null && adFiltr1.WybranaOpcja.Wartosc != null)
            {
                if (adBazaProdukcja.Encje.Produkcja.Wczytaj_WgIdPracownikaDataFinalizacji(out adBazaProdukcja.Encje.Produkcja[] produkcja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, ((Pracownik)adFiltr1.WybranaOpcja.Wartosc).Id, monthView1.SelectionStart.Date, monthView1.SelectionEnd.Date.AddDays(1), buffor)
                    && Przerwa.Wczytaj_WgIdPracownikaDataOdDo(out Przerwa[] przerwy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, ((Pracownik)adFiltr1.WybranaOpcja.Wartosc).Id, monthView1.SelectionStart.Date, monthView1.SelectionEnd.Date.AddDays(1), buffor))
                {
                    items.Clear();

                    // Piecework production becomes one item running from the assignment start to
                    // the finalization time.
                    foreach (adBazaProdukcja.Encje.Produkcja p in produkcja.Where(p => p.Przydzial.Akordowy).OrderBy(p => p.Przydzial.DataStartu))
                    {
                        bool ciaglaDataFinalizacji = false;

                        DateTime dataFinalizacji = Zaokraglij(p.DataFinalizacji);

                        // An entry shorter than a minute is stretched so it stays visible. Start
                        // 10:15:20 and finish 10:15:50 both round to 10:15, so the end becomes
                        // 10:16.
                        if ((Zaokraglij(p.DataFinalizacji) - Zaokraglij(p.Przydzial.DataStartu)).TotalSeconds < 60)
                            dataFinalizacji = Zaokraglij(p.Przydzial.DataStartu).AddMinutes(1);

                        // An entry that crosses midnight is split in two, and this end replaces
                        // the one-minute rule above. Start Monday 22:00 and finish Wednesday 03:10
                        // give Monday 22:00 to 23:59:59 plus Wednesday 00:00 to 03:10, and the
                        // days in between get no item.
                        if (p.Przydzial.DataStartu.Date < p.DataFinalizacji.Date)
                        {
                            dataFinalizacji = p.Przydzial.DataStartu.Date.AddDays(1).AddSeconds(-1);
                            ciaglaDataFinalizacji = true;
                        }

                        // The item text is the last "//" segment of the assignment text, then the
                        // product symbol and name, then the produced and assigned quantities with
                        // the unit.
                        CalendarItem item = new CalendarItem(calendar1, Zaokraglij(p.Przydzial.DataStartu), dataFinalizacji, p.Przydzial.ToString().Split(new string[] { "//" }, StringSplitOptions.None).Last() + "\n\n" + (p.TowarGT == null ? "" : p.TowarGT.Symbol) + "\n" + (p.TowarGT == null ? "" : p.TowarGT.Nazwa) + "\n\n" + p.Ilosc.ToString("0.000") + "/" + p.Przydzial.Ilosc.ToString("0.000") + " " + (p.TowarGT == null ? "" : p.TowarGT.Jm.ToString()));
                        // The title is everything before the last segment, minus its two separator
                        // characters. For "A//B//C" this gives "A//B", which the next line turns
                        // into "A //B".
                        item.Title = p.Przydzial.ToString().Substring(0, p.Przydzial.ToString().Length - (p.Przydzial.ToString().Split(new string[] { "//" }, StringSplitOptions.None).Last().Length + 2));
                        item.Title = item.Title.Replace("//", " //");

                        // Both halves are hatched red and linked through ContinueItem and PreItem.
                        // The first half gets a sharp bottom, the second a sharp top, and
                        // PlaceItems uses that sharp top to copy the first half's colour.
                        if (ciaglaDataFinalizacji)
                        {
                            item.Pattern = HatchStyle.LightDownwardDiagonal;
                            item.PatternColor = Color.Red;
                            item.OstryDol = true;

                            CalendarItem itemCiagly = new CalendarItem(calendar1, p.DataFinalizacji.Date, Zaokraglij(p.DataFinalizacji), p.Przydzial.ToString().Split(new string[] { "//" }, StringSplitOptions.None).Last() + "\n\n" + (p.TowarGT == null ? "" : p.TowarGT.Symbol) + "\n" + (p.TowarGT == null ? "" : p.TowarGT.Nazwa) + "\n\n" + p.Ilosc.ToString("0.000") + "/" + p.Przydzial.Ilosc.ToString("0.000") + " " + (p.TowarGT == null ? "" : p.TowarGT.Jm.ToString()));
                            itemCiagly.Title = p.Przydzial.ToString().Substring(0, p.Przydzial.ToString().Length - (p.Przydzial.ToString().Split(new string[] { "//" }, StringSplitOptions.None).Last().Length + 2));
                            itemCiagly.Title = itemCiagly.Title.Replace("//", " //");
                            itemCiagly.Pattern = HatchStyle.LightDownwardDiagonal;
                            itemCiagly.PatternColor = Color.Red;
                            itemCiagly.OstraGora = true;

                            item.ContinueItem = itemCiagly;
                            itemCiagly.PreItem = item;

                            item.Tag = p;
                            itemCiagly.Tag = p;

                            items.Add(item);
                            items.Add(itemCiagly);
                        }
                        else
                        {
                            item.Tag = p;
                            items.Add(item);
                        }
                    }

                    // Other production becomes one item per block, and consecutive blocks of the
                    // same assignment are chained like the split piecework items.
                    foreach (adBazaProdukcja.Encje.Produkcja p in produkcja.Where(p => !p.Przydzial.Akordowy).OrderBy(p => p.Przydzial.DataStartu))
                    {
                        CalendarItem lastItem = null;

                        foreach (Bloczek b in p.Przydzial.Bloczki)
                        {
                            DateTime data_Do = Zaokraglij(b.Data_Do);

                            // An open block runs up to the current server time.
                            if (b.Status == StatusBloczka.Otwarty) data_Do = Zaokraglij(Program.BazaProdukcji.CzasSerwera(false));

                            if ((data_Do - Zaokraglij(b.Data_Od)).TotalMinutes < 1) data_Do = Zaokraglij(b.Data_Od).AddMinutes(1);

                            CalendarItem item = new CalendarItem(calendar1, Zaokraglij(b.Data_Od), data_Do, p.Przydzial.ToString().Split(new string[] { "//" }, StringSplitOptions.None).Last() + "\n\n" + (p.TowarGT == null ? "" : p.TowarGT.Symbol) + "\n" + (p.TowarGT == null ? "" : p.TowarGT.Nazwa) + "\n\n" + p.Ilosc.ToString("0.000") + "/" + p.Przydzial.Ilosc.ToString("0.000") + " " + (p.TowarGT == null ? "" : p.TowarGT.Jm.ToString()));
                            item.Title = p.Przydzial.ToString().Substring(0, p.Przydzial.ToString().Length - (p.Przydzial.ToString().Split(new string[] { "//" }, StringSplitOptions.None).Last().Length + 2));
                            item.Title = item.Title.Replace("//", " //");
                            item.Tag = p;

                            // The first block starts the chain. Every later block points back to
                            // the previous one and gets a sharp top, while the previous block gets
                            // a sharp bottom.
                            if (lastItem == null)
                            {
                                lastItem = item;
                            }
                            else
                            {
                                item.PreItem = lastItem;
                                lastItem.ContinueItem = item;

                                lastItem.OstryDol = true;
                                item.OstraGora = true;

                                lastItem = item;
                            }

                            items.Add(item);
                        }
                    }

                    // Breaks are titled with the name of their reason; the text adds the reason's
                    // description and the employee's note.
                    foreach (Przerwa p in przerwy.OrderBy(p => p.DataOd))
                    {
                        DateTime data_Do = Zaokraglij(p.DataDo);

                        if ((data_Do - Zaokraglij(p.DataOd)).TotalMinutes < 1) data_Do = Zaokraglij(p.DataOd).AddMinutes(1);

                        CalendarItem item = new CalendarItem(calendar1, Zaokraglij(p.DataOd), data_Do, p.Wymówka.Nazwa + "\n\n" + p.Wymówka.Opis + "\n" + p.UwagaPracownika + "\n\n");
                        item.Title = p.Wymówka.Nazwa;
                        item.Tag = p;

                        items.Add(item);
                    }


                    PlaceItems();
                }
            }
        }

        /// <summary>
        /// Drops seconds and smaller units, keeping whole minutes: 14:37:59.8 becomes 14:37.
        /// Because it truncates, item edges never move later than the real time.
        /// </summary>
        DateTime Zaokraglij(DateTime data)
        {
            return data.Date.AddMinutes((int)data.TimeOfDay.TotalMinutes);
        }

        /// <summary>
        /// Items go in in list order, so a linked item's predecessor has already been coloured by
        /// the time the follower copies its colour. Items with no sharp top get a pastel colour of
        /// their own.
        /// </summary>
        void PlaceItems()
        {
            calendar1.UnloadItems();

            foreach (var item in items)
            {
                if (calendar1.ViewIntersects(item))
                {
                    calendar1.Items.Add(item);

                    if (!item.OstraGora)
                        item.ApplyPastelColor();
                    else
                        item.ApplyColor(item.PreItem.BackgroundColor);
                }
            }
        }

        private void calendar1_LoadItems(object sender, CalendarLoadEventArgs e)
        {
            PlaceItems();
        }

        /// <summary>
        /// Refreshes the work-hour highlights for the newly chosen employee before reloading the
        /// items.
        /// </summary>
        private void adFiltr1_Wybrano(object sender, EventArgs e)
        {
            calendar1.UpdateHighlights();
            ZaladujKalendarz();
        }

        /// <summary>
        /// Each day is highlighted with the chosen employee's working hours when they can be read
        /// and the employee works that day. Otherwise both times are set to TimeSpan.MinValue.
        /// Every branch marks the event handled.
        /// </summary>
        private void calendar1_HighlightedDay(object sender, HighlightedDayEventArgs e)
        {
            if (adFiltr1.WybranaOpcja != null && adFiltr1.WybranaOpcja.Wartosc != null)
            {
                if (((Pracownik)adFiltr1.WybranaOpcja.Wartosc).PobierzGodzinyPracy(out bool pracuje, out DateTime od, out DateTime doo, e.Day.Date) && pracuje)
                {
                    e.StartTime = od.TimeOfDay;
                    e.EndTime = doo.TimeOfDay;
                    e.Handled = true;
                }
                else
                {
                    e.StartTime = TimeSpan.MinValue;
                    e.EndTime = TimeSpan.MinValue;
                    e.Handled = true;
                }
            }
            else
            {
                e.StartTime = TimeSpan.MinValue;
                e.EndTime = TimeSpan.MinValue;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only a different item restarts the countdown. With the 500 ms interval set in the
        /// designer, a hint appears about half a second after the pointer reaches a new item.
        /// </summary>
        private void calendar1_ItemMouseHover(object sender, CalendarItemEventArgs e)
        {
            if (timer1.Tag != e.Item)
            {
                toolTipController1.HideHint();

                timer1.Tag = e.Item;
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Clearing Tag lets a later hover over the same item show its hint again.
        /// </summary>
        private void calendar1_ItemMouseHoverLeave(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            toolTipController1.HideHint();
            timer1.Tag = null;
        }

        /// <summary>
        /// Turning the timer off before showing the hint limits it to one hint per hover. Break
        /// items carry a Przerwa in Tag, so they get no hint.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (timer1.Tag != null && timer1.Tag is CalendarItem)
            {
                timer1.Enabled = false;

                if (((CalendarItem)timer1.Tag).Tag is adBazaProdukcja.Encje.Produkcja)
                {
                    var przydzial = (adBazaProdukcja.Encje.Produkcja)((CalendarItem)timer1.Tag).Tag;

                    if (przydzial != null)
                    {
                        // The hint shows the product and quantities, uses the full assignment text
                        // as its title, and is placed at the cursor.
                        toolTipController1.ShowHint(
                        (przydzial.TowarGT == null ? "" : przydzial.TowarGT.Symbol) + "\n" + (przydzial.TowarGT == null ? "" : przydzial.TowarGT.Nazwa) + "\n\n" + przydzial.Ilosc.ToString("0.000") + "/" + przydzial.Przydzial.Ilosc.ToString("0.000") + " " + (przydzial.TowarGT == null ? "" : przydzial.TowarGT.Jm.ToString()), przydzial.Przydzial.ToString(), Cursor.Position);
                    }

                }
            }
        }

        /// <summary>
        /// Same reset as when the pointer leaves an item, so no hint stays open after the pointer
        /// leaves the calendar.
        /// </summary>
        private void calendar1_MouseLeave(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            toolTipController1.HideHint();
            timer1.Tag = null;
        }
    }
}

/*
 * Paints the rows of the f_przydzialy tree list with agreement markers and day-scale ticks,
 * cancels a selected PozycjaZlecenia while holding an edit lock, and runs the countdown that
 * refreshes the schedule bars. The cell painter reads the Przydział in each node's Tag. It draws
 * coloured lines for machine-state and norm agreement, adds day ticks left of the first column
 * when skalaPrzydzialow is positive, and fills column 9 for some allocations. The cancel handler
 * stops timer_1s while the user confirms. Afterwards it resets czas_do_odswiezenia, which
 * timer_1s_Tick counts down, restarts the timer, releases the lock and reloads everything.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

using Produkcja.Interfejs.Kierownictwo.Harmonogram30;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.SferaSubiekt;
using Produkcja.UstawieniaProdukcja;

using System.Linq;

using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;

using adKontrolki;

using adBazaProdukcja.Encje;

using adWspolne;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class Z_Harmonogram30 : UserControl, IZakladkaNV
    {
        /// <summary>
        /// Sets e.Handled only in the branches that paint the whole cell themselves. The day ticks
        /// leave Handled unchanged, so the grid still paints those cells normally.
        /// </summary>
        private void f_przydzialy_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
        {
            // Null means nothing is known: no marker line is drawn and the column-9 fill rectangle
            // is not shrunk.
            bool? zgodnoscStanu = null;
            bool? zgodnoscNormy = null;

            if (e.Node.Tag is adBazaProdukcja.Encje.Przydział)
            {
                var tenPrz = (adBazaProdukcja.Encje.Przydział)e.Node.Tag;
                zgodnoscStanu = tenPrz.PasujeStanMaszyny;

                // Norm agreement compares this allocation with the node directly below it, so the
                // last sibling never gets a norm marker. It is evaluated only when this
                // allocation's role is Rola.Pracownik.
                if (e.Node.NextNode != null)
                {
                    if (e.Node.NextNode.Tag is adBazaProdukcja.Encje.Przydział)
                    {
                        var przNast = (adBazaProdukcja.Encje.Przydział)e.Node.NextNode.Tag;

                        if (tenPrz.StanowiskoPracownika.Rola == adBazaProdukcja.Encje.Rola.Pracownik)
                        {
                            if (tenPrz.NormaProdukcji != null && przNast.NormaProdukcji != null)
                            {
                                // A blank StanMaszyny on either side leaves zgodnoscNormy null
                                // rather than false.
                                if (tenPrz.NormaProdukcji.StanMaszyny.Trim() != "" && przNast.NormaProdukcji.StanMaszyny.Trim() != "")
                                {
                                    // Only the trimmed text before the first '-' is compared: "A -
                                    // 1" and "A-2" give true, while "A" and "B-1" give false.
                                    if (tenPrz.NormaProdukcji.StanMaszyny.Split('-')[0].Trim() == przNast.NormaProdukcji.StanMaszyny.Split('-')[0].Trim())
                                        zgodnoscNormy = true;
                                    else
                                        zgodnoscNormy = false;
                                }
                            }
                        }
                    }
                }

                if (zgodnoscNormy.HasValue || zgodnoscStanu.HasValue)
                {
                    // The background is painted first so the lines sit on top of it. The default
                    // helper then draws the cell content over them, and Handled stops the grid
                    // painting the cell a second time.
                    e.Appearance.DrawBackground(e.Cache, e.Bounds);
                    if (zgodnoscStanu == true)
                        e.Graphics.DrawLine(Pens.Green, e.Bounds.X, e.Bounds.Y, (e.Bounds.X + e.Bounds.Width + 1), e.Bounds.Y);

                    if (zgodnoscStanu == false)
                        e.Graphics.DrawLine(Pens.Red, e.Bounds.X, e.Bounds.Y, (e.Bounds.X + e.Bounds.Width + 1), e.Bounds.Y);

                    if (zgodnoscNormy == true)
                    {
                        // Norm marker: two lines, on the last row inside the bounds and on the row
                        // just below it, so it is drawn thicker than the top marker.
                        e.Graphics.DrawLine(Pens.Green, e.Bounds.X, (e.Bounds.Y + e.Bounds.Height - 1), (e.Bounds.X + e.Bounds.Width + 1), (e.Bounds.Y + e.Bounds.Height - 1));
                        e.Graphics.DrawLine(Pens.Green, e.Bounds.X, (e.Bounds.Y + e.Bounds.Height), (e.Bounds.X + e.Bounds.Width + 1), (e.Bounds.Y + e.Bounds.Height));
                    }

                    if (zgodnoscNormy == false)
                    {
                        e.Graphics.DrawLine(Pens.Red, e.Bounds.X, (e.Bounds.Y + e.Bounds.Height - 1), (e.Bounds.X + e.Bounds.Width + 1), (e.Bounds.Y + e.Bounds.Height - 1));
                        e.Graphics.DrawLine(Pens.Red, e.Bounds.X, (e.Bounds.Y + e.Bounds.Height), (e.Bounds.X + e.Bounds.Width + 1), (e.Bounds.Y + e.Bounds.Height));
                    }

                    f_przydzialy.Painter.DefaultPaintHelper.DrawNodeCell(e);

                    e.Handled = true;
                }

                // Any exception in the tick drawing is swallowed. A block list that cannot be
                // processed just leaves the ticks off for that paint.
                if (skalaPrzydzialow > 0)
                {
                    try
                    {
                        // Block-based ticks apply only to the first column of non-akord
                        // allocations with more than one block whose Data_Od values fall on
                        // different calendar dates.
                        if (e.Column.AbsoluteIndex == 0 && !tenPrz.Akordowy && tenPrz.Bloczki.Count() > 1 && tenPrz.Bloczki.Min(x => x.Data_Od).Date < tenPrz.Bloczki.Max(x => x.Data_Od).Date) // wyliczanie procentu pracy w danym dniu przez przydział
                        {
                            for (int i = 1; i < tenPrz.Bloczki.Count(); i++)
                            {
                                // A tick is placed wherever two consecutive blocks, in the list's
                                // stored order, end on different dates.
                                if (tenPrz.Bloczki[i - 1].Data_Do.Date != tenPrz.Bloczki[i].Data_Do.Date)
                                {
                                    // This is the share of the allocation's total block time that
                                    // lies in blocks starting before block i. Two 8-hour blocks on
                                    // consecutive days give 28800 / 57600 = 0.5, so the tick sits
                                    // halfway down the cell.
                                    var sekundyDlaDnia = tenPrz.Bloczki.Where(b => b.Data_Od < tenPrz.Bloczki[i].Data_Od).Sum(b => (decimal)(b.Data_Do - b.Data_Od).TotalSeconds);
                                    var sekundyDlaPrzydzialu = tenPrz.Bloczki.Sum(b => (decimal)(b.Data_Do - b.Data_Od).TotalSeconds);
                                    // The share is capped so the tick stays inside the cell: 0.95
                                    // normally, 0.5 for cells up to 14 px high and 0.75 up to 28
                                    // px.
                                    decimal y = Math.Min(0.95M, sekundyDlaDnia / sekundyDlaPrzydzialu);
                                    // małe przydziały
                                    if (e.Bounds.Height <= 14)
                                        y = Math.Min(0.5M, sekundyDlaDnia / sekundyDlaPrzydzialu);
                                    else if (e.Bounds.Height <= 28)
                                        y = Math.Min(0.75M, sekundyDlaDnia / sekundyDlaPrzydzialu);

                                    // The horizontal layout comes from the cell's left edge. For
                                    // e.Bounds.X = 131, szer_sk = 80, width = (80-30)/2+16 = 41
                                    // and width2 = 71, leaving a 30 px gap for the label. Math.Max
                                    // keeps width at 17 or more.
                                    int szer_sk = e.Bounds.X - 51;
                                    int width = Math.Max(1, (szer_sk - 30) / 2) + 16;

                                    int width2 = width + 30;

                                    // x_sr is the right end of the tick: X-36, plus 16 when
                                    // ImageIndex is 0, plus 18 more when StateImageIndex is also
                                    // -1. For X = 131 that gives 95, 111 or 129. It is at most
                                    // X-2, so the ticks lie left of the cell.
                                    int x_sr = e.Bounds.X - 36;
                                    if (e.Node.ImageIndex == 0) x_sr += 16;
                                    if (e.Node.ImageIndex == 0 && e.Node.StateImageIndex == -1) x_sr += 18;

                                    // The extra lines at -2 and -1 make the tick four pixels thick
                                    // instead of two, which marks a jump of more than one day
                                    // between the two end dates.
                                    if (tenPrz.Bloczki[i-1].Data_Do.Date.AddDays(1) < tenPrz.Bloczki[i].Data_Do.Date) // pokazuj skalę tylko gdy między postępem dnia jest więcej niż 1 dzień
                                    {
                                        e.Graphics.DrawLine(Pens.Blue,
                                            new Point(0, e.Bounds.Y + (int)(e.Bounds.Height * y) - 2),
                                            new Point(width, e.Bounds.Y + (int)(e.Bounds.Height * y) - 2));

                                        e.Graphics.DrawLine(Pens.BlueViolet,
                                            new Point(0, e.Bounds.Y + (int)(e.Bounds.Height * y) - 1),
                                            new Point(width, e.Bounds.Y + (int)(e.Bounds.Height * y) - 1));

                                        e.Graphics.DrawLine(Pens.Blue,
                                            new Point(width2, e.Bounds.Y + (int)(e.Bounds.Height * y) - 2),
                                            new Point(x_sr, e.Bounds.Y + (int)(e.Bounds.Height * y) - 2));

                                        e.Graphics.DrawLine(Pens.BlueViolet,
                                            new Point(width2, e.Bounds.Y + (int)(e.Bounds.Height * y) - 1),
                                            new Point(x_sr, e.Bounds.Y + (int)(e.Bounds.Height * y) - 1));
                                    }

                                    e.Graphics.DrawLine(Pens.Blue,
                                        new Point(0, e.Bounds.Y + (int)(e.Bounds.Height * y)),
                                        new Point(width, e.Bounds.Y + (int)(e.Bounds.Height * y)));

                                    e.Graphics.DrawLine(Pens.BlueViolet,
                                        new Point(0, e.Bounds.Y + (int)(e.Bounds.Height * y) + 1),
                                        new Point(width, e.Bounds.Y + (int)(e.Bounds.Height * y) + 1));

                                    e.Graphics.DrawLine(Pens.Blue,
                                        new Point(width2, e.Bounds.Y + (int)(e.Bounds.Height * y)),
                                        new Point(x_sr, e.Bounds.Y + (int)(e.Bounds.Height * y)));

                                    e.Graphics.DrawLine(Pens.BlueViolet,
                                        new Point(width2, e.Bounds.Y + (int)(e.Bounds.Height * y) + 1),
                                        new Point(x_sr, e.Bounds.Y + (int)(e.Bounds.Height * y) + 1));

                                    // The label is block i's end date as day.month, drawn into the
                                    // 30 px gap 6 px above the tick. A new Font is created for
                                    // each label.
                                    e.Graphics.DrawString(tenPrz.Bloczki[i].Data_Do.Date.ToString("dd.MM"),
                                                        new Font("Arial", 8, FontStyle.Regular),
                                                        Brushes.DarkBlue, new PointF(width, e.Bounds.Y + (int)(e.Bounds.Height * y) - 6));
                                }
                            }
                        }
                        // Akord ticks are drawn from the norm-based duration, not from blocks, and
                        // only while the allocation is not Zakończone.
                        if (e.Column.AbsoluteIndex == 0 && tenPrz.Akordowy && tenPrz.StatusPrzydzialu != StatusPrzydzialu.Zakończone) // przedstawia zakończenie w dniach przy przydziale akordowym
                        {
                            // The approximate start plus the norm time gives the expected end.
                            // dzien0 becomes the earlier of now and the approximate start of the
                            // worker's day.
                            DateTime start = generatorBloczkow.PrzyblizonyCzasStartuPrzydzialu(tenPrz, FindForm());
                            DateTime koniec = start.AddSeconds((double)tenPrz.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, tenPrz.PasujeStanMaszyny));
                            DateTime dzien0 = DateTime.Now;
                            DateTime p = generatorBloczkow.PrzyblizonyCzasStartuDnia(tenPrz.StanowiskoPracownika_Id);
                            if (p < dzien0)
                                dzien0 = p;

                            // liczby całkowite są celowe, żeby w danym dniu "dolny" przydział nie wyświetlił nam poniżej 1 dnia oraz żeby nakładał się na dzień nieco wyżej, dla prawidłowej klasy (wykonujace-do dnia)
                            int dzisiaj = (int)(start - dzien0).TotalMinutes / 480;
                            // Both positions are counted in whole 480-minute units from dzien0. A
                            // start at 240 min and an end at 1200 min give dzisiaj = 0 and w = 2,
                            // so two ticks are drawn.
                            int w = (int)(koniec - dzien0).TotalMinutes / 480;

                            if (dzisiaj < w) // dodatkowy if żeby nie czyniło problemów gdy przyspiesz zadanie tak, że zejdzie z kolejnego dnia
                            {
                                for (int i = 0; i < w - dzisiaj; i++)
                                {
                                    // y1 and y2 are the same positions as fractions (0.5 and 2.5
                                    // in the example). yy then works out to ceil(y1+i) - y1, the
                                    // distance from the start to the next boundary after i units.
                                    // That gives 0.5 and 1.5, which is 0.25 and 0.75 of the cell
                                    // height, labelled "1." and "2.".
                                    decimal y1 = (decimal)(start - dzien0).TotalMinutes / 480M;
                                    decimal y2 = (decimal)(koniec - dzien0).TotalMinutes / 480M;
                                    decimal yy = y1 + i;
                                    int yint = (int)Math.Ceiling(yy);
                                    yy = yint - yy + i;
                                    // dzisiaj < w guarantees y2 > y1, so the division cannot be by
                                    // zero. When y1 is a whole number, the first yy is 0 and that
                                    // tick sits on the top edge.
                                    decimal y = Math.Min(0.95M, yy / (y2 - y1));
                                    // małe przydziały
                                    if (e.Bounds.Height <= 14)
                                        y = Math.Min(0.5M, yy / (y2 - y1));
                                    else if (e.Bounds.Height <= 28)
                                        y = Math.Min(0.75M, yy / (y2 - y1));

                                    // Same horizontal layout and image offsets as for the
                                    // block-based ticks above.
                                    int szer_sk = e.Bounds.X - 51;
                                    int width = Math.Max(1, (szer_sk - 30) / 2) + 16;

                                    int width2 = width + 30;
                                    int x_sr = e.Bounds.X - 36;
                                    if (e.Node.ImageIndex == 0) x_sr += 16;
                                    if (e.Node.ImageIndex == 0 && e.Node.StateImageIndex == -1) x_sr += 18;

                                    // Only the two-pixel tick is drawn here; there is no thicker
                                    // variant.
                                    e.Graphics.DrawLine(Pens.Blue,
                                                        new Point(0, e.Bounds.Y + (int)(e.Bounds.Height * y)),
                                                        new Point(width, e.Bounds.Y + (int)(e.Bounds.Height * y)));

                                    e.Graphics.DrawLine(Pens.BlueViolet,
                                                        new Point(0, e.Bounds.Y + (int)(e.Bounds.Height * y) + 1),
                                                        new Point(width, e.Bounds.Y + (int)(e.Bounds.Height * y) + 1));

                                    e.Graphics.DrawLine(Pens.Blue,
                                                        new Point(width2, e.Bounds.Y + (int)(e.Bounds.Height * y)),
                                                        new Point(x_sr, e.Bounds.Y + (int)(e.Bounds.Height * y)));

                                    e.Graphics.DrawLine(Pens.BlueViolet,
                                                        new Point(width2, e.Bounds.Y + (int)(e.Bounds.Height * y) + 1),
                                                        new Point(x_sr, e.Bounds.Y + (int)(e.Bounds.Height * y) + 1));
                                    // The label is yint with a dot: the number of 480-minute units
                                    // from dzien0 at this boundary.
                                    e.Graphics.DrawString(yint.ToString() + ".",
                                                        new Font("Arial", 8, FontStyle.Regular),
                                                        Brushes.DarkBlue, new PointF(width, e.Bounds.Y + (int)(e.Bounds.Height * y) - 6));
                                }
                            }
                        }
                    }
                    catch
                    { }
                }
            }

            // Column 9 is filled with the appearance gradient for unfinished akord allocations and
            // for non-akord ones with no block whose Id is positive. At most one of the two
            // branches applies, and Handled leaves only the fill.
            if (e.Column.AbsoluteIndex == 9 && e.Node.Tag != null && e.Node.Tag is adBazaProdukcja.Encje.Przydział)
            {
                var tenPrz = (adBazaProdukcja.Encje.Przydział)e.Node.Tag;
                if (tenPrz.Akordowy && tenPrz.StatusPrzydzialu != StatusPrzydzialu.Zakończone)
                {
                    // The fill is shrunk by one pixel at the top when the machine-state line
                    // exists and at the bottom when the norm lines exist, so those markers stay
                    // visible. The brush still spans the full e.Bounds.
                    Rectangle rect = e.Bounds;
                    if (zgodnoscStanu.HasValue)
                        rect = new Rectangle(rect.Left, rect.Top + 1, rect.Width, rect.Height - 1);
                    if (zgodnoscNormy.HasValue)
                        rect = new Rectangle(rect.Left, rect.Top, rect.Width, rect.Height - 1);

                    // This fill runs after the marker branch, so it covers anything drawn inside
                    // rect earlier, including the default cell content.
                    e.Graphics.FillRectangle(
                                new LinearGradientBrush(e.Bounds, e.Appearance.BackColor, e.Appearance.BackColor2, LinearGradientMode.Horizontal),
                                rect);
                    e.Handled = true;
                }
                if (!tenPrz.Akordowy && tenPrz.Bloczki.Count(b => b.Id > 0) == 0)
                {
                    Rectangle rect = e.Bounds;
                    if (zgodnoscStanu.HasValue)
                        rect = new Rectangle(rect.Left, rect.Top + 1, rect.Width, rect.Height - 1);
                    if (zgodnoscNormy.HasValue)
                        rect = new Rectangle(rect.Left, rect.Top, rect.Width, rect.Height - 1);

                    e.Graphics.FillRectangle(
                                new LinearGradientBrush(e.Bounds, e.Appearance.BackColor, e.Appearance.BackColor2, LinearGradientMode.Horizontal),
                                rect);
                    e.Handled = true;
                }
            }
        }



        [ProdukcjaNV (Name = "Anuluj pozycję zlecenia", ShortName = "Anuluj pozycję", IconName = "rozbij_bloczek")]
        private void f_anulujPozycję_Click(object sender, EventArgs e)
        {

            // Works on the order tree of the active tab. f_zlecenia is used when none of the three
            // listed pages is selected.
            TreeList fltl = f_zlecenia;
            if (xtraTabControl1.SelectedTabPage == xtraTabPage1) fltl = f_zlecenia;
            if (xtraTabControl1.SelectedTabPage == xtraTabPage2) fltl = f_zlecenia2;
            if (xtraTabControl1.SelectedTabPage == xtraTabPage3) fltl = f_zlecenia3;

            // Only the first selected node is used, and only when it carries a PozycjaZlecenia;
            // otherwise the click does nothing.
            if (fltl.Selection.Count > 0)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode n = fltl.Selection[0];
                if (n.Tag is adBazaProdukcja.Encje.PozycjaZlecenia)
                {

                    PozycjaZlecenia pz = (PozycjaZlecenia)n.Tag;

                    bool otwarto_nowa; adBazaProdukcja.Encje.Blokada blo;
                    // The lock is taken on the whole Zlecenie_Id before the user is asked
                    // anything. If it fails, an error is shown, the view refreshes and the handler
                    // returns.
                    if (!adBazaProdukcja.Encje.Blokada.ZalozBlokade(out otwarto_nowa, out blo, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.ZlecenieProdukcji, pz.Zlecenie_Id, Ustawienia.Handler.WybranyUżytkownik, 60))
                    {
                        MessageBox.Show("Błąd zakładania blokady na Zleceniu produkcji", "Błąd blokady", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        f_odswiezWszystko_Click(sender, e);
                        return;
                    }
                    else
                    {
                        // A successful call with otwarto_nowa false means another user holds the
                        // lock. blo names that user and the time, and this path returns without
                        // calling ZdejmijBlokade.
                        if (!otwarto_nowa)
                        {
                            MessageBox.Show("Nie można edytować tego Zlecenia produkcji ponieważ inny użytkownik właśnie je modyfikuje: " + blo.Użytkownik.ToString() + " od: " + blo.Data.DataTimePL(), "Blokada edycji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            f_odswiezWszystko_Click(sender, e);
                            return;
                        }
                        else
                        {
                            // The timer is stopped so no automatic refresh fires while the dialogs
                            // and the cancellation run. It is restarted below whichever answer is
                            // given.
                            timer_1s.Enabled = false;

                            if (MessageBox.Show("Anulować pozycję: " + pz.Nazwa + "?", "Anulowanie pozycji", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                bool anulowano_zlecenie;

                                // anulowano_zlecenie reports whether cancelling this item
                                // cancelled the whole Zlecenie, and that decides which message is
                                // shown. The first entry of WybranyUzytkownikStanowisko is passed.
                                if (Program.BazaProdukcji.AnulujZlecenie(out anulowano_zlecenie, pz.Zlecenie_Id, pz.Id, Ustawienia.Handler.WybranyUżytkownik, Ustawienia.Handler.WybranyUzytkownikStanowisko[0], Program.BazaMagazyn))
                                {
                                    // Reservations are synchronised for the cancelled item id
                                    // only. TylkoKomplety sets the first flag, TylkoSurowce the
                                    // second and KompletySurowce both. CechaMasowaId is passed
                                    // only when ElementyMasowe is on; otherwise 0 is passed.
                                    if (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.Brak)
                                    {
                                        Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(
                                                pz.Zlecenie_Id,
                                                new int[] { pz.Id },
                                                null,
                                                (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoKomplety || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce),
                                                (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoSurowce || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce),
                                                false,
                                                ((Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe == true) ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0),
                                                Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne,
                                                false,
                                                Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych);
                                    }

                                    // Runs after every successful cancel, whether or not
                                    // reservations were synchronised.
                                    SferaSubiekt.Sfera.ZmienionoStatusZP(pz.Zlecenie_Id);

                                    if (anulowano_zlecenie)
                                        MessageBox.Show("Zlecenie anulowane", "Zlecenie anulowane", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    if (!anulowano_zlecenie)
                                        MessageBox.Show("Pozycja anulowana", "Pozycja anulowana", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                }
                                else
                                {
                                    MessageBox.Show("Błąd anulowywania zlecenia", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                            }

                            // Resetting the countdown gives a full period before the next
                            // automatic refresh. The lock is released on both the Yes and No
                            // paths, then everything is reloaded.
                            czas_do_odswiezenia = czas_do_odswiezenia_max;
                            timer_1s.Enabled = true;
                            adBazaProdukcja.Encje.Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.ZlecenieProdukcji, pz.Zlecenie_Id, Ustawienia.Handler.WybranyUżytkownik);

                            f_odswiezWszystko_Click(sender, e);

                        }
                    }

                }
            }
        }





        /// <summary>
        /// Counts czas_do_odswiezenia down on each tick and refreshes the schedule bars when it
        /// reaches zero. The discrepancy popup is one-shot: the flag is cleared on the next tick,
        /// and the popup shows only when deadline management is not switched off (Brak).
        /// </summary>
        private void timer_1s_Tick(object sender, EventArgs e)
        {
            // The counter is decremented before the test, so after a reset to a
            // czas_do_odswiezenia_max of 30, the refresh runs on the 30th tick.
            this.czas_do_odswiezenia--;

            if (this.czas_do_odswiezenia <= 0)
            {
                this.OdswiezPaskiNaHarmonogramie();

                this.czas_do_odswiezenia = this.czas_do_odswiezenia_max;
            }

            if (pokazRozbieznosci && Ustawienia.Handler.ParametryOgolne.ZarzadzanieTerminami != UstawieniaProdukcja.PoziomZarzadzanieTerminami.Brak)
            {
                pokazRozbieznosci = false;
                F_ZmienioneTerminy.PopUp(false);
            }
            else
                pokazRozbieznosci = false;
        }
    }
}

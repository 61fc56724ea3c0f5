/*
 * Shows a modal dialog where a worker confirms how much was produced onto a pallet and which
 * worker did it. PopUp loads the assignment and pallet, works out the largest sensible quantity,
 * fills up to five quick-pick tiles and the numeric box from it, then blocks in ShowDialog. The
 * tiles, the plus and minus buttons and typing all write to f_ilosc. OK copies that value,
 * rounded, into ResultIlosc. The worker can be swapped through a picker or an RFID read polled by
 * timer1 while the form is shown, and the caller reads ResultIlosc and ResultPracownik after the
 * dialog returns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using adWspolne;
using DevExpress.XtraEditors;
using bravaFen;
using Produkcja;

namespace Produkcja.Interfejs.Pracownicza
{
    public partial class F_IloscPalety : Form
    {
        /// <summary>
        /// Confirmed quantity, rounded to three decimals; it is set only by OK, so it stays 0 when
        /// the dialog is cancelled.
        /// </summary>
        public decimal ResultIlosc = 0;
        /// <summary>
        /// Starts as the worker passed to PopUp and is replaced by the picker or by an RFID read
        /// that matches exactly one active worker.
        /// </summary>
        public Pracownik ResultPracownik;
        private Stanowisko stanowisko;
        private Pracownik pracownik;
        /// <summary>
        /// Kept so the worker picker can be limited to this assignment.
        /// </summary>
        private Przydział przydzial;
        /// <summary>
        /// Its capacity (SposobPakowania.Pojemnosc) and existing positions cap the suggested
        /// quantity.
        /// </summary>
        private Paleta paleta;

        public F_IloscPalety()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called instead of ShowDialog so the fields, tiles and worker caption are filled
        /// before the form appears; returns OK only through OK(), otherwise Cancel or whatever
        /// closed the form.
        /// </summary>
        public DialogResult PopUp(Stanowisko _stanowisko, Pracownik _pracownik, Przydział _przydzial, Paleta _paleta)
        {
            stanowisko = _stanowisko;
            pracownik = _pracownik;
            przydzial = _przydzial;
            paleta = _paleta;

            // Defaults the result to the incoming worker so a caller that never changes the worker
            // still gets one back.
            ResultPracownik = _pracownik;

            // All five tiles are hidden first, and each size band below shows only as many as it
            // fills.
            f_ile1.Visible = false;
            f_ile2.Visible = false;
            f_ile3.Visible = false;
            f_ile4.Visible = false;
            f_ile5.Visible = false;

            // The suggestion starts as what is still left of the assignment, with a floor so it
            // never drops to zero or below.
            decimal staticIle = 1;

            // With Id 0 the pallet's own Ilosc is added to the other pallets' total. Example:
            // Ilosc 100, other pallets 60, this pallet 10 gives 30; Max(1, 30) keeps 30. When the
            // capacity is under 1, the floor is 0.001 instead of 1.
            if (_paleta.Id == 0)
            {
                if (paleta.SposobPakowania != null && paleta.SposobPakowania.Pojemnosc < 1)
                    staticIle = Math.Max(0.001m, _przydzial.Ilosc - (_przydzial.Palety.Sum(p => p.Ilosc) + _paleta.Ilosc));
                else
                    staticIle = Math.Max(1, _przydzial.Ilosc - (_przydzial.Palety.Sum(p => p.Ilosc) + _paleta.Ilosc));
            }
            else
            {
                // For a pallet with a non-zero Id only the other pallets' total is subtracted, and
                // the floor for capacities under 1 is the capacity itself.
                if (paleta.SposobPakowania != null && paleta.SposobPakowania.Pojemnosc < 1)
                    staticIle = Math.Max(paleta.SposobPakowania.Pojemnosc, _przydzial.Ilosc - _przydzial.Palety.Sum(p => p.Ilosc));
                else
                    staticIle = Math.Max(1, _przydzial.Ilosc - _przydzial.Palety.Sum(p => p.Ilosc));
            }

            // Caps the suggestion at the space left on the pallet. Example: capacity 24, positions
            // already 4, so Min(Max(1, 20), 30) gives 20.
            if (paleta.SposobPakowania != null)
            {
                if (paleta.SposobPakowania.Pojemnosc >= 1)
                    staticIle = Math.Min(Math.Max(1, paleta.SposobPakowania.Pojemnosc - paleta.PozycjePalety.Sum(p => p.Ilosc)), staticIle);
                else
                    staticIle = Math.Min(Math.Max(0.001m, paleta.SposobPakowania.Pojemnosc - paleta.PozycjePalety.Sum(p => p.Ilosc)), staticIle);
            }

            // Tiles are filled by bands: up to 5, tiles count 1, 2, 3… and the last visible tile
            // holds the exact value. Example: 2.5 shows 1, 2 and 2.5; 0.4 shows only 0.4.
            if (staticIle <= 1)
            {
                f_ile1.Visible = true;
                f_ile1.Tag = staticIle;
                f_ile1.Text = String.Format("{0:# ##0.000}", f_ile1.Tag.NaDecimal()) + " " + (_przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? _przydzial.PozycjaZlecenia.TowarGT.Jm : _przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika);
            }
            else if (staticIle > 1 && staticIle <= 2)
            {
                // Each label is the Tag formatted to three decimals plus the unit: Jm when
                // PrzelicznikJm is 1, otherwise JmPrzelicznika.
                f_ile1.Visible = true;
                f_ile1.Tag = 1;
                f_ile1.Text = String.Format("{0:# ##0.000}", f_ile1.Tag.NaDecimal()) + " " + (_przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? _przydzial.PozycjaZlecenia.TowarGT.Jm : _przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika);
                f_ile2.Visible = true;
                f_ile2.Tag = staticIle;
                f_ile2.Text = String.Format("{0:# ##0.000}", f_ile2.Tag.NaDecimal()) + " " + (_przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? _przydzial.PozycjaZlecenia.TowarGT.Jm : _przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika);
            }
            else if (staticIle > 2 && staticIle <= 3)
            {
                f_ile1.Visible = true;
                f_ile1.Tag = 1;
                f_ile1.Text = String.Format("{0:# ##0.000}", f_ile1.Tag.NaDecimal()) + " " + (_przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? _przydzial.PozycjaZlecenia.TowarGT.Jm : _przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika);
                f_ile2.Visible = true;
                f_ile2.Tag = 2;
                f_ile2.Text = String.Format("{0:# ##0.000}", f_ile2.Tag.NaDecimal()) + " " + (_przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? _przydzial.PozycjaZlecenia.TowarGT.Jm : _przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika);
                f_ile3.Visible = true;
                f_ile3.Tag = staticIle;
                f_ile3.Text = String.Format("{0:# ##0.000}", f_ile3.Tag.NaDecimal()) + " " + (_przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? _przydzial.PozycjaZlecenia.TowarGT.Jm : _przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika);
            }
            else if (staticIle > 3 && staticIle <= 4)
            {
                f_ile1.Visible = true;
                f_ile1.Tag = 1;
                f_ile1.Text = String.Format("{0:# ##0.000}", f_ile1.Tag.NaDecimal()) + " " + (_przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? _przydzial.PozycjaZlecenia.TowarGT.Jm : _przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika);
                f_ile2.Visible = true;
                f_ile2.Tag = 2;
                f_ile2.Text = String.Format("{0:# ##0.000}", f_ile2.Tag.NaDecimal()) + " " + (_przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? _przydzial.PozycjaZlecenia.TowarGT.Jm : _przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika);
                f_ile3.Visible = true;
                f_ile3.Tag = 3;
                f_ile3.Text = String.Format("{0:# ##0.000}", f_ile3.Tag.NaDecimal()) + " " + (_przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? _przydzial.PozycjaZlecenia.TowarGT.Jm : _przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika);
                f_ile4.Visible = true;
                f_ile4.Tag = staticIle;
                f_ile4.Text = String.Format("{0:# ##0.000}", f_ile4.Tag.NaDecimal()) + " " + (_przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? _przydzial.PozycjaZlecenia.TowarGT.Jm : _przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika);
            }
            else if (staticIle > 4 && staticIle <= 5)
            {
                f_ile1.Visible = true;
                f_ile1.Tag = 1;
                f_ile1.Text = String.Format("{0:# ##0.000}", f_ile1.Tag.NaDecimal()) + " " + (_przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? _przydzial.PozycjaZlecenia.TowarGT.Jm : _przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika);
                f_ile2.Visible = true;
                f_ile2.Tag = 2;
                f_ile2.Text = String.Format("{0:# ##0.000}", f_ile2.Tag.NaDecimal()) + " " + (_przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? _przydzial.PozycjaZlecenia.TowarGT.Jm : _przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika);
                f_ile3.Visible = true;
                f_ile3.Tag = 3;
                f_ile3.Text = String.Format("{0:# ##0.000}", f_ile3.Tag.NaDecimal()) + " " + (_przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? _przydzial.PozycjaZlecenia.TowarGT.Jm : _przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika);
                f_ile4.Visible = true;
                f_ile4.Tag = 4;
                f_ile4.Text = String.Format("{0:# ##0.000}", f_ile4.Tag.NaDecimal()) + " " + (_przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? _przydzial.PozycjaZlecenia.TowarGT.Jm : _przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika);
                f_ile5.Visible = true;
                f_ile5.Tag = staticIle;
                f_ile5.Text = String.Format("{0:# ##0.000}", f_ile5.Tag.NaDecimal()) + " " + (_przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? _przydzial.PozycjaZlecenia.TowarGT.Jm : _przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika);
            }
            else if (staticIle > 5)
            {
                // Above 5 the tiles show fractions of the suggestion: 1, about a quarter or third,
                // a half, about three quarters or two thirds, and the full amount.
                f_ile1.Tag = 1;
                // Multiples of 4 split evenly into quarters. Example: 20 gives 5, 10, 15 and 20;
                // 21 gives Floor(7)=7, 10 and 14.
                if (staticIle % 4 == 0)
                    f_ile2.Tag = staticIle * 0.25m;
                else
                    f_ile2.Tag = Math.Floor(staticIle / 3);

                // Rounded down, so 21 gives 10 rather than 10.5.
                f_ile3.Tag = Math.Floor(staticIle / 2);

                // Rounded up, so 22 gives Ceiling(14.67)=15.
                if (staticIle % 4 == 0)
                    f_ile4.Tag = staticIle * 0.75m;
                else
                    f_ile4.Tag = Math.Ceiling(staticIle / 3 * 2);


                // The last tile always offers the whole suggested amount.
                f_ile5.Tag = staticIle;

                f_ile1.Visible = true;
                f_ile2.Visible = true;
                f_ile3.Visible = true;
                f_ile4.Visible = true;
                f_ile5.Visible = true;

                f_ile1.Text = String.Format("{0:# ##0.000}", f_ile1.Tag.NaDecimal()) + " " + (_przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? _przydzial.PozycjaZlecenia.TowarGT.Jm : _przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika);
                f_ile2.Text = String.Format("{0:# ##0.000}", f_ile2.Tag.NaDecimal()) + " " + (_przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? _przydzial.PozycjaZlecenia.TowarGT.Jm : _przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika);
                f_ile3.Text = String.Format("{0:# ##0.000}", f_ile3.Tag.NaDecimal()) + " " + (_przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? _przydzial.PozycjaZlecenia.TowarGT.Jm : _przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika);
                f_ile4.Text = String.Format("{0:# ##0.000}", f_ile4.Tag.NaDecimal()) + " " + (_przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? _przydzial.PozycjaZlecenia.TowarGT.Jm : _przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika);
                f_ile5.Text = String.Format("{0:# ##0.000}", f_ile5.Tag.NaDecimal()) + " " + (_przydzial.PozycjaZlecenia.TowarGT.PrzelicznikJm == 1 ? _przydzial.PozycjaZlecenia.TowarGT.Jm : _przydzial.PozycjaZlecenia.TowarGT.JmPrzelicznika);
            }


            // Setting Value raises f_ilosc_ValueChanged, which enables f_ok when the value is
            // above zero.
            f_ilosc.Value = staticIle;

            // The tile text uses DevExpress formatting tags; the second line is a hint to tap for
            // a worker change and is dropped once a worker is picked.
            f_pracownik.Text = "<size=15>" + NazwaPracownika(pracownik) + "</size><br><br><size=10>(wybór pracownika)</size>";

            // Blocks until a handler sets DialogResult or the form is closed.
            return ShowDialog();
        }

        /// <summary>
        /// Cancel and the other tiles react on click in tablet mode (TrybTabletuSR) and on press
        /// otherwise, so each action runs once whichever mode is set.
        /// </summary>
        private void f_anuluj_ItemClick(object sender, TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR == true)
                DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The explicit Enabled check guards against acting on a tile that has been disabled.
        /// </summary>
        private void f_anuluj_ItemPress(object sender, TileItemEventArgs e)
        {
            if (f_anuluj.Enabled == false)
                return;

            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR == false)
                DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// OK runs on click only in tablet mode; f_ok_ItemPress covers the other mode.
        /// </summary>
        private void f_ok_ItemClick(object sender, TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR == true)
                OK();
        }

        private void f_ok_ItemPress(object sender, TileItemEventArgs e)
        {
            if (f_ok.Enabled == false)
                return;

            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR == false)
                OK();
        }

        /// <summary>
        /// Shared by all five quick tiles; the quantity comes from the Tag of the tile that was
        /// clicked.
        /// </summary>
        private void f_ile1_ItemClick(object sender, TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR == true)
                f_ilosc.Value = ((TileItem)sender).Tag.NaDecimal();
        }

        private void f_ile1_ItemPress(object sender, TileItemEventArgs e)
        {
            if (f_ile1.Enabled == false)
                return;

            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR == false)
                f_ilosc.Value = ((TileItem)sender).Tag.NaDecimal();
        }

        /// <summary>
        /// Subtracts one but never goes below zero. Example: 0.4 becomes 0, which then disables
        /// f_ok.
        /// </summary>
        private void f_minus_Click(object sender, EventArgs e)
        {
            if (f_ilosc.Value - 1 > 0)
                f_ilosc.Value--;
            else
                f_ilosc.Value = 0;
        }

        /// <summary>
        /// Keeps f_ok usable only for a positive quantity, so a zero quantity cannot be confirmed
        /// through the tile.
        /// </summary>
        private void f_ilosc_ValueChanged(object sender, EventArgs e)
        {
            if (f_ilosc.Value > 0)
            {
                f_ok.Enabled = true;
            }
            else
            {
                f_ok.Enabled = false;
            }
        }

        /// <summary>
        /// Adds one with no check here; the box's Maximum is set in the designer.
        /// </summary>
        private void f_plus_Click(object sender, EventArgs e)
        {
            f_ilosc.Value++;
        }

        /// <summary>
        /// Opens the on-screen keyboard when the box gets focus, unless the setting
        /// WylaczKlawiaturyEkranowa turns it off.
        /// </summary>
        private void f_ilosc_Enter(object sender, EventArgs e)
        {
            if (!Ustawienia.Handler.ParametryOgolne.WylaczKlawiatureEkranowa)
                adKontrolki.adKlawiaturaEkranowa.Pokaz(false);
        }

        /// <summary>
        /// Rounding to three decimals matches the box's DecimalPlaces. Setting DialogResult closes
        /// the modal form and makes PopUp return OK.
        /// </summary>
        private void OK()
        {
            ResultIlosc = Math.Round(f_ilosc.Value,3);

            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Opens the picker for workers of this assignment and keeps the current worker if it is
        /// cancelled or returns no one.
        /// </summary>
        private void f_pracownik_ItemClick(object sender, TileItemEventArgs e)
        {
            using (F_Wybor f = new F_Wybor())
            {
                if (f.PopUp_WyborPracownika(przydzial) == DialogResult.OK)
                {
                    if (f.ResultPracownik != null)
                    {
                        ResultPracownik = f.ResultPracownik;

                        // The hint line is dropped once a worker has been chosen.
                        f_pracownik.Text = "<size=15>" + NazwaPracownika(f.ResultPracownik) + "</size>";
                    }
                }
            }
        }

        /// <summary>
        /// Builds the worker label in the style chosen by the RodzajeKafelkowPracownikow setting,
        /// for example Imie, a space, then Nazwisko for ImieNazwisko. Any value not listed falls
        /// back to Identyfikator.
        /// </summary>
        private String NazwaPracownika(Pracownik pracownik)
        {
            if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow == UstawieniaProdukcja.RodzajeKafelkowPracownikow.Identyfikator)
                return pracownik.Identyfikator;
            else if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow == UstawieniaProdukcja.RodzajeKafelkowPracownikow.ImieNazwisko)
                return pracownik.Imie + " " + pracownik.Nazwisko;
            else if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow == UstawieniaProdukcja.RodzajeKafelkowPracownikow.INazwisko)
                return pracownik.Imie.Inicjal() + pracownik.Nazwisko;
            else if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow == UstawieniaProdukcja.RodzajeKafelkowPracownikow.ImieN)
                return pracownik.Imie + " " + pracownik.Nazwisko.Inicjal();
            else if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow == UstawieniaProdukcja.RodzajeKafelkowPracownikow.NazwiskoImie)
                return pracownik.Nazwisko + " " + pracownik.Imie;
            else if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow == UstawieniaProdukcja.RodzajeKafelkowPracownikow.NImie)
                return pracownik.Nazwisko.Inicjal() + pracownik.Imie;
            else if (Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow == UstawieniaProdukcja.RodzajeKafelkowPracownikow.NazwiskoI)
                return pracownik.Nazwisko + " " + pracownik.Imie.Inicjal();
            else
                return pracownik.Identyfikator;
        }

        /// <summary>
        /// Polls the RFID reader on each tick while the form is shown; an empty APDU string means
        /// no card was read and nothing happens.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            string apdu = RFIDmonitor.Handler.GetAPDU();
            if (apdu.Length > 0)
            {
                Pracownik[] pracownicy;
                // Looks up active workers of kind Normalny whose RFID matches the read value
                // across the production, warehouse and staff databases.
                Pracownik.Wczytaj_WgRFIDaktywny(out pracownicy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null, apdu, RodzajPracownika.Normalny);
                // The worker changes only on exactly one match; no match or several matches leave
                // the current worker as it is.
                if (pracownicy.Count() == 1)
                {
                    ResultPracownik = pracownicy[0];
                    f_pracownik.Text = "<size=15>" + NazwaPracownika(ResultPracownik) + "</size>";
                }
            }
        }

        /// <summary>
        /// Polling starts only once the form is on screen; the designer sets no Interval, so the
        /// WinForms default of 100 ms applies.
        /// </summary>
        private void F_IloscPalety_Shown(object sender, EventArgs e)
        {
            timer1.Enabled = true;
        }

        /// <summary>
        /// Stops polling so the timer no longer reads cards after the dialog has closed.
        /// </summary>
        private void F_IloscPalety_FormClosed(object sender, FormClosedEventArgs e)
        {
            timer1.Enabled = false;
        }
    }
}

/*
 * Shows a touch panel of six action tiles for one assignment at a work station, plus the worker
 * name and a countdown label. The host calls PokazPrzyciski with the station and assignment to
 * choose which tiles are visible, and calls UstawDane to refresh the name and the remaining time.
 * A tile press is passed on through one of the six public events, and the TrybTabletuSR setting
 * decides whether ItemClick or ItemPress raises it. The Tile properties give the host direct
 * access to the tiles, for example to change Enabled, which the press handlers check.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using DevExpress.XtraEditors;

using adWspolne;

namespace Produkcja.Interfejs.Pracownicza.EkranZadania
{
    public partial class C_SRprzyciski : UserControl
    {
        #region Zmienne

        /// <summary>
        /// Each event is raised with the pressed tile as sender and its TileItemEventArgs, and only
        /// when the host has subscribed. The control itself does not act on the assignment.
        /// </summary>
        public event System.EventHandler Start;
        public event System.EventHandler Pauza;
        public event System.EventHandler Stop;
        public event System.EventHandler Uwolnij;
        public event System.EventHandler Blokada;
        public event System.EventHandler Anuluj;

        /// <summary>
        /// These expose the designer tiles so the host can change them beyond visibility. Stop maps
        /// to f_zakoncz, Odblokuj to f_blokada and AnulujStart to f_anuluj.
        /// </summary>
        public TileItem TileStart { get { return f_start; } }
        public TileItem TilePauza { get { return f_pauza; } }
        public TileItem TileStop { get { return f_zakoncz; } }
        public TileItem TileUwolnij { get { return f_uwolnij; } }
        public TileItem TileOdblokuj { get { return f_blokada; } }
        public TileItem TileAnulujStart { get { return f_anuluj; } }
        #endregion

        public C_SRprzyciski()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides all six tiles. PokazPrzyciski calls it before turning single tiles back on.
        /// </summary>
        public void UkryjWszystkie()
        {
            f_start.Visible = false;
            f_pauza.Visible = false;
            f_zakoncz.Visible = false;
            f_uwolnij.Visible = false;
            f_blokada.Visible = false;
            f_anuluj.Visible = false;
        }

        /// <summary>
        /// Shows the worker name and the time left as "Czas do blokady: " followed by sekundy
        /// formatted with the mmss extension.
        /// </summary>
        public void UstawDane(string pracownik, int sekundy)
        {
            f_pracownik.Text = pracownik;
            f_czas.Text = "Czas do blokady: " + sekundy.mmss();

            // The label turns red only below ten seconds. For example, 9 is shown red and 10 is
            // shown black.
            if (sekundy < 10)
                f_czas.ForeColor = Color.Red;
            else
                f_czas.ForeColor = Color.Black;
        }

        /// <summary>
        /// _przydzial must not be null, and its PozycjaZlecenia is read for some statuses.
        /// Piecework assignments are keyed on Akord_W_toku and Akord_W_kolejce/Akord_PrzygotowaneCzesciowo,
        /// the others on their own statuses.
        /// </summary>
        public void PokazPrzyciski(Stanowisko _stanowisko, Przydział _przydzial)
        {
            // Ustawianie przycisków na formatce w zależności od aktualnego zadania.

            if (_przydzial.Akordowy == false)                               // W EP-y
            {
                // An assignment whose queue number is below IloscPrzeskokowUPracownika, or one
                // freed from the queue, gets the full status-based set of tiles. For example, with
                // a limit of 3, numbers 0 to 2 come here, while number 3 falls to the restricted
                // branch below unless its flag is UwolnionyZKolejki.
                if (_przydzial.NumerWkolejce < Ustawienia.Handler.ParametryOgolne.IloscPrzeskokowUPracownika || _przydzial.FlagaUwonienia == FlagaUwonieniaPrzydzialu.UwolnionyZKolejki)                // standardowy, bez filtra
                {
                    Przydział _start = null;
                    // When PrzydzialStanowiskaWToku returns false, no visibility is changed in
                    // this branch, so the tiles keep whatever the previous call left.
                    if (Produkcja.Program.BazaProdukcji.PrzydzialStanowiskaWToku(out _start, _stanowisko))
                    {
                        // When another assignment on this station is in progress, every
                        // button for this one is hidden, whatever its own status.
                        if (_start != null && _start.StatusPrzydzialu == StatusPrzydzialu.W_tolku && _start.Id != _przydzial.Id)
                        {
                            UkryjWszystkie();
                        }
                        else
                        {
                            // A cancelled assignment can only be finished. Zakończ appears only
                            // while it is in progress or paused, and every other tile stays
                            // hidden.
                            if (_przydzial.Anulowane)
                            {
                                UkryjWszystkie();
                                if (_przydzial.StatusPrzydzialu == StatusPrzydzialu.W_tolku || _przydzial.StatusPrzydzialu == StatusPrzydzialu.Spauzowane) f_zakoncz.Visible = true;
                            }
                            else
                            {
                                // A paused assignment can be resumed or finished. Anuluj start is
                                // added only when OpcjaAnulowaniaStartuPrzydzialuKolejkowego is
                                // on. These status checks are separate ifs, but a status matches
                                // at most one of them.
                                if (_przydzial.StatusPrzydzialu == StatusPrzydzialu.Spauzowane)
                                {
                                    f_start.Visible = true; f_zakoncz.Visible = true; f_anuluj.Visible = false; f_pauza.Visible = false; f_uwolnij.Visible = false; f_blokada.Visible = false;
                                    if (Ustawienia.Handler.ParametryOgolne.OpcjaAnulowaniaStartuPrzydzialuKolejkowego) f_anuluj.Visible = true;
                                }
                                // A queued or partly prepared assignment normally offers only
                                // Start. If its order item is blocked, only the unblock tile is
                                // shown. This reads PozycjaZlecenia, so that reference must be set
                                // for these statuses.
                                if (_przydzial.StatusPrzydzialu == StatusPrzydzialu.W_kolejce || _przydzial.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo)
                                {
                                    if (_przydzial.PozycjaZlecenia.StatusTrybu == StatusTrybuPozycjiZlecenia.Zablokowane)
                                    {
                                        f_start.Visible = false;
                                        f_zakoncz.Visible = false;
                                        f_anuluj.Visible = false;
                                        f_pauza.Visible = false;
                                        f_uwolnij.Visible = false;
                                        f_blokada.Visible = true;
                                    }
                                    else
                                    {
                                        f_start.Visible = true; f_zakoncz.Visible = false; f_anuluj.Visible = false; f_pauza.Visible = false; f_uwolnij.Visible = false; f_blokada.Visible = false;
                                    }
                                    
                                    // This runs after the blocked check. In TylkoUwolniona
                                    // production mode, a normal-mode assignment also shows
                                    // Uwolnij, even when its item is blocked.
                                    if (_przydzial.FlagaUwonienia == FlagaUwonieniaPrzydzialu.NormalnyTryb && Ustawienia.Handler.ParametryKadr.RodzajProdukcji == Produkcja.UstawieniaProdukcja.ParametryKadr.ProdukjcaUwolniona.TylkoUwolniona)
                                    {
                                        f_uwolnij.Visible = true;
                                    }
                                }
                                // In progress: only Pauza and Zakończ are offered.
                                if (_przydzial.StatusPrzydzialu == StatusPrzydzialu.W_tolku)
                                {
                                    f_start.Visible = false; f_zakoncz.Visible = true; f_anuluj.Visible = false; f_pauza.Visible = true; f_uwolnij.Visible = false; f_blokada.Visible = false;
                                }
                                // Uwolnij is the only tile that can appear for DoPrzygotowania. It
                                // needs the Uwalnianie licence and an assignment still in
                                // NormalnyTryb.
                                if (_przydzial.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania)
                                {
                                    f_start.Visible = false; f_zakoncz.Visible = false; f_anuluj.Visible = false; f_pauza.Visible = false;
                                    if (Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.Uwalnianie] && _przydzial.FlagaUwonienia == FlagaUwonieniaPrzydzialu.NormalnyTryb) f_uwolnij.Visible = true; else f_uwolnij.Visible = false;
                                    f_blokada.Visible = false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Past the queue limit, the worker can only pause or finish an assignment
                    // already in progress. Any other status offers at most Uwolnij, under the same
                    // licence and flag rule as above.
                    if (_przydzial.StatusPrzydzialu == StatusPrzydzialu.W_tolku)
                    {
                        f_start.Visible = false; f_zakoncz.Visible = true; f_anuluj.Visible = false; f_pauza.Visible = true; f_uwolnij.Visible = false; f_blokada.Visible = false;
                    }
                    else
                    {
                        f_start.Visible = false; f_zakoncz.Visible = false; f_anuluj.Visible = false; f_pauza.Visible = false;
                        if (Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.Uwalnianie] && _przydzial.FlagaUwonienia == FlagaUwonieniaPrzydzialu.NormalnyTryb) f_uwolnij.Visible = true; else f_uwolnij.Visible = false;
                        f_blokada.Visible = false;
                    }
                }
            }
            else                                                                    // -----------------------------Jeżeli akordowy------------------------------
            {
                // Piecework assignments use their own limit, IloscPrzeskokowAkordowychUPracownika,
                // with the same freed-from-queue exception.
                if (_przydzial.NumerWkolejce < Ustawienia.Handler.ParametryOgolne.IloscPrzeskokowAkordowychUPracownika || _przydzial.FlagaUwonienia == FlagaUwonieniaPrzydzialu.UwolnionyZKolejki)                // standardowy, bez filtra
                {
                    if (_przydzial.StatusPrzydzialu == StatusPrzydzialu.Akord_W_kolejce || _przydzial.StatusPrzydzialu == StatusPrzydzialu.Akord_PrzygotowaneCzesciowo)
                    {
                        // A blocked order item leaves only the unblock tile, as in the
                        // non-piecework case.
                        if (_przydzial.PozycjaZlecenia.StatusTrybu == StatusTrybuPozycjiZlecenia.Zablokowane)
                        {
                            f_start.Visible = false;
                            f_zakoncz.Visible = false;
                            f_anuluj.Visible = false;
                            f_pauza.Visible = false;
                            f_uwolnij.Visible = false;
                            f_blokada.Visible = true;
                        }
                        else
                        {
                            // The installation-specific hook decides whether this item needs extra
                            // start checking. When it returns false, its blokada output is ignored
                            // and Start is shown as usual.
                            if (IndywidualneRozwiazania.Rozwiazania.C_SRprzyciski_PokazPrzyciski_CzyMozeWystartowac(out bool blokada, 
                                _stanowisko, _przydzial))
                            {
                                // When the hook reports a block, Start and Zakończ are hidden.
                                // Uwolnij is shown only in NormalnyTryb, and otherwise it keeps
                                // its earlier visibility.
                                if (blokada)
                                {
                                    f_start.Visible = false; f_zakoncz.Visible = false;
                                    if (_przydzial.FlagaUwonienia == FlagaUwonieniaPrzydzialu.NormalnyTryb) f_uwolnij.Visible = true;
                                }
                                else
                                {
                                    f_start.Visible = true;
                                    // Whether Zakończ appears next to Start for piecework depends
                                    // on PrzyciskStopNaAkordach.
                                    f_zakoncz.Visible = Ustawienia.Handler.ParametryOgolne.PrzyciskStopNaAkordach;
                                    f_uwolnij.Visible = false;
                                }
                            }
                            else
                            {
                                f_start.Visible = true;
                                f_zakoncz.Visible = Ustawienia.Handler.ParametryOgolne.PrzyciskStopNaAkordach;
                                f_uwolnij.Visible = false;
                            }

                            // Pauza is never offered for piecework, and Anuluj start never appears
                            // before the start.
                            f_anuluj.Visible = false;
                            f_pauza.Visible = false;
                            f_blokada.Visible = false;
                        }

                        // The same TylkoUwolniona rule as in the non-piecework queue case, applied
                        // after the blocked check.
                        if (_przydzial.FlagaUwonienia == FlagaUwonieniaPrzydzialu.NormalnyTryb && Ustawienia.Handler.ParametryKadr.RodzajProdukcji == Produkcja.UstawieniaProdukcja.ParametryKadr.ProdukjcaUwolniona.TylkoUwolniona)
                        {
                            f_uwolnij.Visible = true;
                        }
                    }
                    else
                    {
                        // A running piecework assignment can be finished. When
                        // OpcjaAnulowaniaStartuPrzydzialuAkordowego is on, its start can also be
                        // cancelled.
                        if (_przydzial.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku)
                        {
                            f_start.Visible = false; f_zakoncz.Visible = true; f_pauza.Visible = false; f_uwolnij.Visible = false; f_blokada.Visible = false;
                            if (Ustawienia.Handler.ParametryOgolne.OpcjaAnulowaniaStartuPrzydzialuAkordowego) f_anuluj.Visible = true;
                        }
                        else
                        {
                            // Any other piecework status offers at most Uwolnij, under the
                            // Uwalnianie licence and NormalnyTryb rule.
                            f_start.Visible = false; f_zakoncz.Visible = false; f_anuluj.Visible = false; f_pauza.Visible = false;
                            if (Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.Uwalnianie] && _przydzial.FlagaUwonienia == FlagaUwonieniaPrzydzialu.NormalnyTryb) f_uwolnij.Visible = true; else f_uwolnij.Visible = false;
                            f_blokada.Visible = false;
                        }
                    }
                }
                else
                {
                    // Past the piecework limit, a running assignment still shows Zakończ and the
                    // optional Anuluj start. Here f_uwolnij and f_blokada are not touched and keep
                    // their earlier visibility.
                    if (_przydzial.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku)
                    {
                        f_start.Visible = false; f_zakoncz.Visible = true; f_anuluj.Visible = false; f_pauza.Visible = false;
                        if (Ustawienia.Handler.ParametryOgolne.OpcjaAnulowaniaStartuPrzydzialuAkordowego) f_anuluj.Visible = true;
                    }
                    else
                    {
                        f_start.Visible = false; f_zakoncz.Visible = false; f_anuluj.Visible = false; f_pauza.Visible = false;
                        if (Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.Uwalnianie] && _przydzial.FlagaUwonienia == FlagaUwonieniaPrzydzialu.NormalnyTryb) f_uwolnij.Visible = true; else f_uwolnij.Visible = false;
                        f_blokada.Visible = false;
                    }
                }
            }

            
        }

        /// <summary>
        /// In tablet mode each tile raises its event from ItemClick. Outside tablet mode the
        /// matching ItemPress handler raises it instead, so one press never raises the event from
        /// both handlers.
        /// </summary>
        private void f_start_ItemClick(object sender, TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Start?.Invoke(sender, e);
        }

        /// <summary>
        /// Press handlers act only outside tablet mode and return early when the host has disabled
        /// the tile through its Tile property. The click handlers have no Enabled check.
        /// </summary>
        private void f_start_ItemPress(object sender, TileItemEventArgs e)
        {
            if (f_start.Enabled == false) return;

            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Start?.Invoke(sender, e);
        }

        private void f_pauza_ItemClick(object sender, TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Pauza?.Invoke(sender, e);
        }

        /// <summary>
        /// Same press rule for Pauza: a disabled tile or tablet mode means no event.
        /// </summary>
        private void f_pauza_ItemPress(object sender, TileItemEventArgs e)
        {
            if (f_pauza.Enabled == false) return;

            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Pauza?.Invoke(sender, e);
        }
        
        private void f_zakoncz_ItemClick(object sender, TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Stop?.Invoke(sender, e);
        }

        /// <summary>
        /// Same press rule for Zakończ, which raises Stop.
        /// </summary>
        private void f_zakoncz_ItemPress(object sender, TileItemEventArgs e)
        {
            if (f_zakoncz.Enabled == false) return;

            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Stop?.Invoke(sender, e);
        }

        private void f_uwolnij_ItemClick(object sender, TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Uwolnij?.Invoke(sender, e);
        }

        /// <summary>
        /// Same press rule for Uwolnij.
        /// </summary>
        private void f_uwolnij_ItemPress(object sender, TileItemEventArgs e)
        {
            if (f_uwolnij.Enabled == false) return;

            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Uwolnij?.Invoke(sender, e);
        }

        private void f_blokada_ItemClick(object sender, TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Blokada?.Invoke(sender, e);
        }

        /// <summary>
        /// Same press rule for the unblock tile, which raises Blokada.
        /// </summary>
        private void f_blokada_ItemPress(object sender, TileItemEventArgs e)
        {
            if (f_blokada.Enabled == false) return;

            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Blokada?.Invoke(sender, e);
        }

        private void f_anuluj_ItemClick(object sender, TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Anuluj?.Invoke(sender, e);
        }

        /// <summary>
        /// Same press rule for Anuluj start, which raises Anuluj.
        /// </summary>
        private void f_anuluj_ItemPress(object sender, TileItemEventArgs e)
        {
            if (f_anuluj.Enabled == false) return;

            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Anuluj?.Invoke(sender, e);
        }
    }
}

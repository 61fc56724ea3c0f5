/*
 * Shows one assignment's time row on the task screen: start, elapsed, remaining against the norm,
 * planned end, and a segmented bar, taken from the assignment's work blocks or, for Akordowy
 * assignments, from DataStartu. OdswiezCzasy is the entry point. It picks a path by whether blocks
 * exist and by status, and calls UstawPasek to lay out setup, work and cleanup segments and get
 * the norm length. It then sets the colour. The Tag of f_czas_stop holds when the planned end was
 * last computed, so the estimate is redone at most once every ten seconds.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Kierownictwo.Harmonogram30;

namespace Produkcja.Interfejs.Pracownicza.EkranZadania
{
    public partial class C_SRpostep : UserControl
    {
        private const string EtykietaStart = "Start: ";
        private const string EtykietaMinelo = "Minęło: ";
        private const string EtykietaPozostalo = "Pozostało: ";
        private const string EtykietaKoniec = "Planowany koniec: ";

        public C_SRpostep()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Backdates the stored timestamp by a minute, so the next OdswiezPlanowanyKoniec finds
        /// more than 10 seconds passed and recomputes instead of skipping.
        /// </summary>
        public void UstawCzasStop()
        {
            f_czas_stop.Tag = DateTime.Now.AddMinutes(-1d);
        }

        public void OdswiezCzasy(Stanowisko _stanowisko, Przydział _przydzial, GeneratorBloczkow _generatorBloczkow)
        {
            // With no assignment every label shows "-", the bar gets a 0-100 span with nothing
            // elapsed, and the row is hidden and black.
            if (_przydzial == null)
            {
                UstawWidocznosc(false);
                f_czas_start.Text = EtykietaStart + "-";
                f_czas_stop.Text = EtykietaKoniec + "-";
                UstawCzasStop();
                f_czas_przepracowano.Text = EtykietaMinelo + "-";
                f_czas_pozostalo.Text = EtykietaPozostalo + "-";
                f_czasPasek.UstawCzasy(0, 100, 0, 0);
                UstawKolor(false);
                return;
            }

            StatusPrzydzialu status = _przydzial.StatusPrzydzialu;

            if (!_przydzial.Akordowy)
                UstawWidocznosc(status == StatusPrzydzialu.W_tolku || status == StatusPrzydzialu.Spauzowane);
            else
                UstawWidocznosc(status == StatusPrzydzialu.Akord_W_toku);

            // Block-based path; it returns early, so the UstawCzasStop call below is skipped and
            // the ten-second throttle stays in force.
            if (_przydzial.Bloczki != null && _przydzial.Bloczki.Any())
            {
                int przepracowano = 0;
                // Under any other status the labels keep their previous text and przepracowano
                // stays 0.
                if (status == StatusPrzydzialu.W_tolku || status == StatusPrzydzialu.Spauzowane)
                {
                    f_czas_start.Text = EtykietaStart + adWspolne.Extensions.DataTimePL(_przydzial.Bloczki.OrderBy(x => x.Data_Od).First().Data_Od);
                    OdswiezPlanowanyKoniec(_przydzial, _generatorBloczkow);

                    // Closed blocks are summed, and while W_tolku the time from the Data_Od of the
                    // block with the latest Data_Do up to now is added; e.g. 600 s + 300 s closed
                    // and 120 s running give 1020 s, shown as 00:17:00.
                    przepracowano = (int)_przydzial.Bloczki
                        .Where(b => b.Status == StatusBloczka.Zamknięty)
                        .Sum(x => (x.Data_Do - x.Data_Od).TotalSeconds);
                    if (status == StatusPrzydzialu.W_tolku)
                        przepracowano += (int)(Ustawienia.Handler.CzasNow - _przydzial.Bloczki.OrderBy(x => x.Data_Do).Last().Data_Od).TotalSeconds;

                    f_czas_przepracowano.Text = EtykietaMinelo + new TimeSpan(0, 0, przepracowano).ToString();
                    // Remaining can go negative: a 900 s norm with 1020 s worked prints -00:02:00.
                    f_czas_pozostalo.Text = EtykietaPozostalo + new TimeSpan(0, 0, CzasWgNormy(_przydzial) - przepracowano).ToString();
                }

                UstawPasek(_stanowisko, _przydzial, przepracowano, true);

                // Past the norm the colour is flipped from the bar's current state, so repeated
                // refreshes alternate red and black.
                if (przepracowano >= CzasWgNormy(_przydzial))
                    UstawKolor(!f_czasPasek.NaCzerwono);
                else
                    UstawKolor(false);
                return;
            }

            if (status == StatusPrzydzialu.Akord_W_toku)
            {
                f_czas_start.Text = EtykietaStart + adWspolne.Extensions.DataTimePL(_przydzial.DataStartu);

                // The returned norm seconds also give the planned end as start plus that many
                // seconds.
                int czasNormy = UstawPasek(_stanowisko, _przydzial, Uplynelo(_przydzial), true);
                DateTime koniec = _przydzial.DataStartu.AddSeconds(czasNormy);
                f_czas_stop.Text = EtykietaKoniec + (_przydzial.NormaProdukcji == null ? koniec.ToString() : adWspolne.Extensions.DataTimePL(koniec));

                f_czas_przepracowano.Text = EtykietaMinelo + adWspolne.Extensions.HHmmss(Uplynelo(_przydzial));
                f_czas_pozostalo.Visible = true;
                f_czas_pozostalo.Text = EtykietaPozostalo + adWspolne.Extensions.HHmmss((int)(CzasWgNormy(_przydzial) - (Program.BazaProdukcji.CzasSerwera(false) - _przydzial.DataStartu).TotalSeconds));
            }
            else
            {
                f_czas_start.Text = EtykietaStart + "-";
                UstawPasek(_stanowisko, _przydzial, 0, false);
                f_czas_przepracowano.Text = EtykietaMinelo + "-";
                f_czas_stop.Text = EtykietaKoniec + "-";
                f_czas_pozostalo.Text = EtykietaPozostalo + "-";
            }

            UstawCzasStop();

            if (status == StatusPrzydzialu.Akord_W_toku && Uplynelo(_przydzial) >= CzasWgNormy(_przydzial))
                UstawKolor(!f_czasPasek.NaCzerwono);
            else
                UstawKolor(false);
        }

        private void OdswiezPlanowanyKoniec(Przydział przydzial, GeneratorBloczkow generatorBloczkow)
        {
            // The shown end is kept when Tag holds no DateTime or the last computation is at most
            // 10 seconds old; the designer sets no Tag here, so nothing is computed until
            // UstawCzasStop has run.
            if (!(f_czas_stop.Tag is DateTime) || (DateTime.Now - (DateTime)f_czas_stop.Tag).TotalSeconds <= 10d)
                return;

            DateTime poczatek, koniec;
            if (generatorBloczkow != null && generatorBloczkow.OszacujDateZakonczeniaPrzydzialu(przydzial, out poczatek, out koniec))
                f_czas_stop.Text = EtykietaKoniec + adWspolne.Extensions.DataTimePL(koniec);
            else
                f_czas_stop.Text = EtykietaKoniec + "-";
            f_czas_stop.Tag = DateTime.Now;
        }

        /// <summary>
        /// Converts norm minutes to seconds, fills the bar's setup, work and cleanup segments, and
        /// returns the norm total that applies.
        /// </summary>
        private int UstawPasek(Stanowisko stanowisko, Przydział przydzial, int uplynelo, bool sprawdzajPustyStan)
        {
            var rozdzielczosc = Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji;
            var norma = przydzial.NormaProdukcji;

            if (norma == null)
            {
                int czas = przydzial.CzasSekundyWgNormy(rozdzielczosc, "");
                f_czasPasek.UstawCzasy(0, czas, 0, uplynelo);
                return czas;
            }

            var szykowanie = norma.CzasSzykowania * 60;
            var sprzatanie = norma.CzasSprzatania * 60;

            // An empty StanMaszyny on the norm (when checked) draws all three segments; e.g. 15
            // min setup, 5 min cleanup and 3600 s total give 900, 2400 and 300.
            if (sprawdzajPustyStan && norma.StanMaszyny == "")
            {
                int czas = przydzial.CzasSekundyWgNormy(rozdzielczosc, "");
                f_czasPasek.UstawCzasy(szykowanie, czas - (szykowanie + sprzatanie), sprzatanie, uplynelo);
                return czas;
            }

            StatusPrzydzialu status = przydzial.StatusPrzydzialu;
            // Running assignments use the machine state recorded at start; others use the
            // station's state at server time.
            string stanMaszyny = (status == StatusPrzydzialu.W_tolku || status == StatusPrzydzialu.Spauzowane || status == StatusPrzydzialu.Akord_W_toku)
                ? przydzial.StanMaszynyPrzyStarcie
                : stanowisko.StanMaszyny(Program.BazaProdukcji.CzasSerwera(false));

            // Only the trimmed text before the first '-' is compared, so "A - x" matches "A-y"; a
            // match drops the setup segment.
            if (norma.StanMaszyny.Split('-')[0].Trim() == stanMaszyny.Split('-')[0].Trim())
            {
                int czas = przydzial.CzasSekundyWgNormy(rozdzielczosc, true);
                f_czasPasek.UstawCzasy(0, czas - sprzatanie, sprzatanie, uplynelo);
                return czas;
            }

            int czasZeSzykowaniem = przydzial.CzasSekundyWgNormy(rozdzielczosc, false);
            f_czasPasek.UstawCzasy(szykowanie, czasZeSzykowaniem - (szykowanie + sprzatanie), sprzatanie, uplynelo);
            return czasZeSzykowaniem;
        }

        /// <summary>
        /// Norm seconds for the state recorded at start, used for remaining time and the overdue
        /// test.
        /// </summary>
        private static int CzasWgNormy(Przydział przydzial)
        {
            return przydzial.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, przydzial.StanMaszynyPrzyStarcie);
        }

        private static int Uplynelo(Przydział przydzial)
        {
            return (int)(Program.BazaProdukcji.CzasSerwera(false) - przydzial.DataStartu).TotalSeconds;
        }

        private void UstawWidocznosc(bool widoczne)
        {
            f_czas_start.Visible = widoczne;
            f_czas_przepracowano.Visible = widoczne;
            f_czas_pozostalo.Visible = widoczne;
            f_czas_stop.Visible = widoczne;
            f_czasPasek.Visible = widoczne;
        }

        /// <summary>
        /// The bar's NaCzerwono keeps the current state that the toggle in OdswiezCzasy reads back.
        /// </summary>
        private void UstawKolor(bool naCzerwono)
        {
            Color kolor = naCzerwono ? Color.Red : Color.Black;
            f_czas_start.ForeColor = kolor;
            f_czas_stop.ForeColor = kolor;
            f_czas_przepracowano.ForeColor = kolor;
            f_czas_pozostalo.ForeColor = kolor;
            f_czasPasek.NaCzerwono = naCzerwono;
        }
    }
}

/*
 * Recalculates what the production-completion form shows as the operator changes the produced
 * quantity: the raw-material list, worked time against standard time, and the cost-entry tab. The
 * plus and minus buttons step the quantity within the control's limits, then refresh times before
 * materials. The reject grid keeps its quantity column as formatted text that never goes below
 * zero through its buttons. The final and partial completion buttons fire on press or on click
 * depending on tablet mode, disable both buttons while confirming, and call ZakonczPrzydzial with
 * false for final and true for partial completion.
 */
using adBazaProdukcja;
using adWspolne;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Pracownicza
{
    public partial class F_KonczenieProdukcji : Form
    {
        /// <summary>
        /// Rebuilds the grid only when the norm corrects components in mode TylkoSkladniki, or in
        /// TylkoSkladnikiStale with wymusPrzeliczenie set; otherwise the existing rows stay. Each
        /// quantity is component amount divided by the set's unit conversion, times the set count,
        /// times the component's conversion: amount 2, set conversion 1, 5 sets, component
        /// conversion 0.5 gives 2/1*5*0.5 = 5.000.
        /// </summary>
        void ListaSurowcow(bool wymusPrzeliczenie)
        {
            if (przydzial.NormaProdukcji != null && (przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.TylkoSkladniki ||
                (przydzial.NormaProdukcji.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.TylkoSkladnikiStale && wymusPrzeliczenie)))
            {
                // Clearing first keeps rows from piling up on each recalculation, so any values
                // edited in the old rows are discarded.
                f_surowce.Rows.Clear();
                foreach (tordeTo.Encje.ISkladnikERP skladnik in BazaSubiektExt.Skladniki(przydzial.PozycjaZlecenia.TowarGT, przydzial.NormaProdukcji, przydzial.Buffor))
                {
                    // Components that are themselves sets get the delivery code appended in
                    // brackets when it is not empty; the quantity formula is the same in both
                    // branches.
                    if (skladnik.SkladnikKompletu.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Komplet)
                    {
                        // The unit shown is the base unit when the conversion equals 1, otherwise
                        // the converted unit's name.
                        f_surowce.Rows.Add(skladnik.SkladnikKompletu, skladnik.SkladnikKompletu.Nazwa + (przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + przydzial.PozycjaZlecenia.KodDostawy + "]"), "-", string.Format("{0:# ##0.000}", (skladnik.Ilosc / skladnik.Komplet.PrzelicznikJm * f_kompletow.Value) * skladnik.SkladnikKompletu.PrzelicznikJm), "+", skladnik.SkladnikKompletu.PrzelicznikJm == 1 ? skladnik.SkladnikKompletu.Jm : skladnik.SkladnikKompletu.JmPrzelicznika, "");
                    }
                    else
                    {
                        f_surowce.Rows.Add(skladnik.SkladnikKompletu, skladnik.SkladnikKompletu.Nazwa, "-", string.Format("{0:# ##0.000}", skladnik.Ilosc / skladnik.Komplet.PrzelicznikJm * f_kompletow.Value * skladnik.SkladnikKompletu.PrzelicznikJm), "+", skladnik.SkladnikKompletu.PrzelicznikJm == 1 ? skladnik.SkladnikKompletu.Jm : skladnik.SkladnikKompletu.JmPrzelicznika, "");
                    }
                }
            }
        }
      
        /// <summary>
        /// Piecework and non-piecework assignments fill different fields. Worked time comes from
        /// the time blocks, or for piecework from the span between the stored start and end dates.
        /// Standard time comes from CzasSekundyWgNormy; test norms pass both quantity fields
        /// summed. The percentage is standard over worked times 100, dividing by 1 when worked time
        /// is zero: standard 3600 s and worked 3000 s give 120.00%.
        /// </summary>
        void ObliczCzasyNorm()
        {
            if (przydzial != null && !przydzial.Akordowy)
            {
                // Sums every recorded block, so breaks between blocks are not counted as worked
                // time.
                decimal czas_prac = (decimal)przydzial.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds);

                decimal czas_nor = decimal.One;
                if (przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.Testowy) czas_nor = (decimal)przydzial.CzasSekundyWgNormy(f_kompletow.Value + f_kompletow2.Value, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, przydzial.StanMaszynyPrzyStarcie);
                else czas_nor = (decimal)przydzial.CzasSekundyWgNormy(f_kompletow.Value, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, przydzial.StanMaszynyPrzyStarcie);
              
                // The int casts drop fractions of a second before formatting.
                f_czas_pracy.Text = new TimeSpan(0, 0, (int)czas_prac).HHmmss();
                f_czas_normy.Text = new TimeSpan(0, 0, (int)czas_nor).HHmmss();
                f_procent_normy.Text = string.Format("{0:0.00}%", (czas_nor / (czas_prac > 0 ? czas_prac : 1)) * 100);
                // Bonus is standard minus worked time, so it is negative when the worker took
                // longer than the norm.
                f_premia_czasowa.Text = new TimeSpan(0, 0, 0, (int)(czas_nor - czas_prac)).HHmmss();
            }
            if (przydzial != null && przydzial.Akordowy)
            {
                // The dates are cached in the controls' Tag on the first call, so later
                // recalculations after each plus or minus click reuse the same interval instead of
                // rereading the server clock.
                if (f_dataZakonczenia.Tag == null) f_dataZakonczenia.Tag = Program.BazaProdukcji.CzasSerwera(false);
                // While the status is W_tolku a missing start is taken from server time; otherwise
                // the assignment's recorded start is used.
                if (przydzial.StatusPrzydzialu == adBazaProdukcja.Encje.StatusPrzydzialu.W_tolku)
                {
                    if (f_DataRozpoczecia.Tag == null) f_DataRozpoczecia.Tag = Program.BazaProdukcji.CzasSerwera(false);
                    f_DataRozpoczecia.Text = ((DateTime)f_DataRozpoczecia.Tag).ToString("dd.MM.yyyy HH:mm:ss");
                }
                else
                {
                    if (f_DataRozpoczecia.Tag == null) f_DataRozpoczecia.Tag = przydzial.DataStartu;
                    f_DataRozpoczecia.Text = ((DateTime)f_DataRozpoczecia.Tag).ToString("dd.MM.yyyy HH:mm:ss");
                }
                f_dataZakonczenia.Text = ((DateTime)f_dataZakonczenia.Tag).ToString("dd.MM.yyyy HH:mm:ss");
                decimal czas_prac = (decimal)((DateTime)f_dataZakonczenia.Tag - (DateTime)f_DataRozpoczecia.Tag).TotalSeconds;
                decimal czas_nor = decimal.One;
                if (przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.Testowy) czas_nor = (decimal)przydzial.CzasSekundyWgNormy(f_kompletow.Value + f_kompletow2.Value, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, przydzial.StanMaszynyPrzyStarcie);
                else czas_nor = (decimal)przydzial.CzasSekundyWgNormy(f_kompletow.Value, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, przydzial.StanMaszynyPrzyStarcie);
                
                f_akordCzas.Text = new TimeSpan(0, 0, (int)czas_prac).HHmmss();
                f_akordNorma.Text = new TimeSpan(0, 0, (int)czas_nor).HHmmss();
                f_akordWynik.Text = string.Format("{0:0.00}%", (czas_nor / (czas_prac > 0 ? czas_prac : 1)) * 100);
            }
        }

        /// <summary>
        /// Adds rows only when production costs are enabled in settings and the norm has at least
        /// one cost visible on SR and of the entered-by-parameter kind. Costs are collapsed to
        /// their distinct groups, sorted by name, one row per group with quantity 0.000; only then
        /// are the cost tab and its confirm button shown.
        /// </summary>
        void ListaKosztow()
        {
            if (przydzial != null && przydzial.NormaProdukcji != null)
            {
                if (Ustawienia.Handler.ParametryMontazysta.KosztyProdukcji)
                {                    
                    if (przydzial.NormaProdukcji.KosztyNormy.Where(k => k.Widocznosc == adBazaProdukcja.Encje.WidocznoscKosztuNormy.WidocznyNaSR && k.Rodzaj == adBazaProdukcja.Encje.RodzajKosztuNormy.WedlugPodanegoParametru).Count() > 0)
                    {
                        List<adBazaProdukcja.Encje.GrupaKosztuNormy> grupy = new List<adBazaProdukcja.Encje.GrupaKosztuNormy>();
                        foreach (var koszt in przydzial.NormaProdukcji.KosztyNormy.Where(k => k.Widocznosc == adBazaProdukcja.Encje.WidocznoscKosztuNormy.WidocznyNaSR && k.Rodzaj == adBazaProdukcja.Encje.RodzajKosztuNormy.WedlugPodanegoParametru))
                        {
                            // Deduplicates by comparing each cost's Grupa_Id with the Id of groups
                            // already collected.
                            if (grupy.Where(g => g.Id == koszt.Grupa_Id).Count() == 0) grupy.Add(koszt.Grupa);
                        }
                        foreach (var g in grupy.OrderBy(g => g.Nazwa))
                        {
                            f_koszty.Rows.Add(g, g.Nazwa, "-", 0.ToString("0.000"), "+", g.Jm, "");
                        }
                        xtraTabControl2.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
                        xtraTabPage7.PageEnabled = true;
                        xtraTabPage7.PageVisible = true;
                        f_zatwierdzKoszty.Visible = true;
                        f_zatwierdzKoszty.Enabled = true;
                    }
                }
            }
        }
             
        /// <summary>
        /// If the increased value would exceed MaxValue the control is set to MaxValue. Materials
        /// are refreshed with false, so TylkoSkladnikiStale lists stay as they are on these clicks.
        /// </summary>
        private void f_kompletow_plus_Click(object sender, EventArgs e)
        {
            if (PlusMinus(f_kompletow.Value, f_kompletow.Properties.Increment) <= f_kompletow.Properties.MaxValue) f_kompletow.Value = PlusMinus(f_kompletow.Value, f_kompletow.Properties.Increment);
            else f_kompletow.Value = f_kompletow.Properties.MaxValue;

            ObliczCzasyNorm();
            ListaSurowcow(false);
        }

        private void f_kompletow_minus_Click(object sender, EventArgs e)
        {
            // At zero the value is left alone but times and materials are still recalculated; a
            // step below MinValue is clamped to MinValue.
            if (f_kompletow.Value > 0)
            {
                if (PlusMinus(f_kompletow.Value, -f_kompletow.Properties.Increment) >= f_kompletow.Properties.MinValue) f_kompletow.Value = PlusMinus(f_kompletow.Value, -f_kompletow.Properties.Increment);
                else f_kompletow.Value = f_kompletow.Properties.MinValue;
            }

            ObliczCzasyNorm();
            ListaSurowcow(false);
        }

        /// <summary>
        /// Header clicks have row index -1 and are ignored. Column 2 subtracts 1 from the quantity
        /// in column 3, and any value of 1 or less becomes 0 (0.400 gives 0.000); column 4 adds 1.
        /// </summary>
        private void f_odrzuty_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                if (e.ColumnIndex == 2)
                {
                    if (Convert.ToDecimal(f_odrzuty.Rows[e.RowIndex].Cells[3].Value) > 1)
                    {
                        f_odrzuty.Rows[e.RowIndex].Cells[3].Value = string.Format("{0:# ##0.000}", Convert.ToDecimal(f_odrzuty.Rows[e.RowIndex].Cells[3].Value) - 1);
                    }
                    else
                    {
                        f_odrzuty.Rows[e.RowIndex].Cells[3].Value = string.Format("{0:# ##0.000}", 0);
                    }
                }
                if (e.ColumnIndex == 4)
                {
                    f_odrzuty.Rows[e.RowIndex].Cells[3].Value = string.Format("{0:# ##0.000}", Convert.ToDecimal(f_odrzuty.Rows[e.RowIndex].Cells[3].Value) + 1);
                }
            }
        }

        /// <summary>
        /// Normalises column 3 to the three-decimal format, turning unparseable text into 0.000.
        /// Writing only when the text differs matters because the write raises this event again;
        /// the second pass finds the text already formatted and stops.
        /// </summary>
        private void f_odrzuty_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                if (e.ColumnIndex == 3)
                {
                    decimal liczba = 0;
                    if (decimal.TryParse(f_odrzuty.Rows[e.RowIndex].Cells[3].Value.NaString(), out liczba))
                    {
                        if (f_odrzuty.Rows[e.RowIndex].Cells[3].Value.NaString() != string.Format("{0:# ##0.000}", liczba)) f_odrzuty.Rows[e.RowIndex].Cells[3].Value = string.Format("{0:# ##0.000}", liczba);
                    }
                    else
                    {
                        if (f_odrzuty.Rows[e.RowIndex].Cells[3].Value.NaString() != string.Format("{0:# ##0.000}", 0)) f_odrzuty.Rows[e.RowIndex].Cells[3].Value = string.Format("{0:# ##0.000}", 0);
                    }
                }
            }
        }
        /// <summary>
        /// Each button has a press and a click handler: outside tablet mode the action runs on
        /// press, in tablet mode on click, so a tap triggers it only once.
        /// </summary>
        private void f_anuluj_ItemPress(object sender, TileItemEventArgs e)
        {
            if (!f_anuluj.Enabled) return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) DialogResult = DialogResult.Cancel;        
        }

        private void f_anuluj_ItemClick(object sender, TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) DialogResult = DialogResult.Cancel;
        }

        private void f_ok_ItemPress(object sender, TileItemEventArgs e)
        {
            if (!f_ok.Enabled) return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) OK();
        }

        private void f_ok_ItemClick(object sender, TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) OK();
        }
        /// <summary>
        /// Both buttons are disabled for the whole run and re-enabled at the end, whatever the
        /// outcome, to block a second completion while dialogs are open.
        /// </summary>
        void OK()
        {
            f_ok.Enabled = false;
            f_okRata.Enabled = false;
            // Processes pending window messages so the disabled buttons repaint before any modal
            // dialog appears.
            Application.DoEvents();

            // When the partial-completion button is hidden there is no choice to make, so final
            // completion proceeds without asking.
            if (!f_okRata.Visible || (f_okRata.Visible && adKontrolki.adMsgBox.PopUpPytTC("Potwierdzenie zakończenia końcowego", "Potwierdzasz zakończenie końcowe?", "Zakończenie Przydziału końcowo skutkuje ostatecznym zamknięciem Przydziału bez opcji powrotu lub kontynuacji pozostałej ilości.", "Potwierdzam", "Anuluj") == DialogResult.Yes))
            {
                if (f_okRata.Visible)
                {
                    if (Ustawienia.Handler.ParametryOgolne.AutoryzacjaZakanczania)
                    {
                        using (F_Poswiadczenie poswiadczenie = new F_Poswiadczenie())
                        {
                            
                            // A cancelled or failed credential check returns early, so the buttons
                            // must be re-enabled here because the re-enable at the end is skipped.
                            if (poswiadczenie.ShowDialog(przydzial.StanowiskoPracownika) != DialogResult.OK)
                            {
                                f_ok.Enabled = true;
                                f_okRata.Enabled = true;
                                return;
                            }
                        }
                    }
                }


                ZakonczPrzydzial(false);
            }
            f_ok.Enabled = true;
            f_okRata.Enabled = true;

        }

        private void f_okRata_ItemPress(object sender, TileItemEventArgs e)
        {
            if (!f_okRata.Enabled) return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) Rata();
        }

        private void f_okRata_ItemClick(object sender, TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) Rata();
        }

        /// <summary>
        /// Partial completion always asks for confirmation but never requests credentials, unlike
        /// final completion.
        /// </summary>
        void Rata()
        {
            f_ok.Enabled = false;
            f_okRata.Enabled = false;
            Application.DoEvents();
            if (adKontrolki.adMsgBox.PopUpPytTC("Potwierdzenie zakończenia częściowego", "Potwierdzasz zakończenie częściowe?", "Zakończenie Przydziału częściowo skutkuje powstaniem nowego Przydziału różnicowego na pozostałą ilość.", "Potwierdzam", "Anuluj") == DialogResult.Yes)
            {
                ZakonczPrzydzial(true);
            }
            f_ok.Enabled = true;
            f_okRata.Enabled = true;
        }
    }
}

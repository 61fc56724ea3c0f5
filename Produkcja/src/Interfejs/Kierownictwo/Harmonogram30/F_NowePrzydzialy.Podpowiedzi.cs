/*
 * Lets a manager fill in the station for the selected rows of the new-assignments grid in
 * f_pozycja: from a station or station pair picked in f_ustawWszedzie, from the worker who last
 * did similar work, or from the earliest-free or least-loaded staffed station. Column 0 of each
 * grid row holds the Przydział object itself, and handlers read it from there. They change those
 * objects in place and share the form's przydzialy and stanowiska lists and its generatorBloczkow.
 * Each handler that changes stations then calls UstalPrzewidywaneCzasy, then
 * OdswiezPrzydzialy(null), then redraws the assignment stored in f_przydzial.Tag. Further handlers
 * remove rows and adjust the f_pracownik2 worker popup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using adWspolne;
using adBazaProdukcja;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class F_NowePrzydzialy : Form
    {
        #region PODPOWIEDZI
        /// <summary>
        /// Applies the option chosen in f_ustawWszedzie to every selected row, either as a single
        /// station or as a station pair that splits the work into two linked assignments.
        /// </summary>
        private void f_ustawWszedzie_Wybrano(object sender, EventArgs e)
        {
            // With no chosen value or no selected cell, nothing changes.
            if (f_ustawWszedzie.WybranaOpcja != null && f_ustawWszedzie.WybranaOpcja.Wartosc != null && f_pozycja.SelectedCells.Count > 0)
            {
                if (f_ustawWszedzie.WybranaOpcja.Wartosc is Stanowisko)
                {
                    // The loop runs once per selected cell, so a row with several selected cells
                    // is handled several times; for a single station this just writes the same
                    // values again.
                    for (int k = 0; k < f_pozycja.SelectedCells.Count; k++)
                    {
                        Przydział p = (Przydział)f_pozycja.SelectedCells[k].OwningRow.Cells[0].Value;
                        p.StanowiskoPracownika = (Stanowisko)f_ustawWszedzie.WybranaOpcja.Wartosc;
                        // TylkoAkordowe forces piecework and TylkoKolejkowe forces queue work; any
                        // other mode keeps the row's current flag.
                        if (p.StanowiskoPracownika.TrybZadan == TrybZadan.TylkoAkordowe) p.Akordowy = true;
                        if (p.StanowiskoPracownika.TrybZadan == TrybZadan.TylkoKolejkowe) p.Akordowy = false;
                        // A single station ends any earlier pairing for this assignment.
                        p.Sparowany = null;
                    }
                    // Times are recomputed before the list is refreshed, and the detail panel is
                    // redrawn last for the assignment held in f_przydzial.Tag, if any.
                    UstalPrzewidywaneCzasy();
                    OdswiezPrzydzialy(null);
                    if (f_przydzial.Tag != null) PokazPrzydzial((Przydział)f_przydzial.Tag);
                }
                // A pair gives the selected assignment its first station and creates a partner
                // assignment for the second.
                if (f_ustawWszedzie.WybranaOpcja.Wartosc is ParaStanowisk)
                {
                    for (int k = 0; k < f_pozycja.SelectedCells.Count; k++)
                    {
                        Przydział p = (Przydział)f_pozycja.SelectedCells[k].OwningRow.Cells[0].Value;
                        p.StanowiskoPracownika = ((ParaStanowisk)f_ustawWszedzie.WybranaOpcja.Wartosc).Stanowisko1;

                        // Only Stanowisko1's task mode is checked; the partner copies p.Akordowy
                        // and Stanowisko2's mode is not applied to it.
                        if (p.StanowiskoPracownika.TrybZadan == TrybZadan.TylkoAkordowe) p.Akordowy = true;
                        // p.Akordowy also picks the partner's status. The effective preparation
                        // kind is the norm's kind when a norm exists, else the manual one. If it
                        // is none of Wymaga, WymagaBezMM, WymagaProste or WymagaProsteBezMM, the
                        // status is Akord_DoPrzygotowania for piecework or DoPrzygotowania for
                        // queue work; otherwise it is Akord_W_kolejce or W_kolejce.
                        if (p.StanowiskoPracownika.TrybZadan == TrybZadan.TylkoKolejkowe) p.Akordowy = false;

                        // The partner is a new assignment with Id 0 on Stanowisko2, with empty
                        // lists and the current time as start and assignment date. Its quantity is
                        // the order quantity minus every assignment of the position not ended as
                        // cancelled: 100 ordered, with 30 and 50 assigned, gives 20.
                        Przydział drugiZPary = new Przydział(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, p.PozycjaZlecenia.Buffor)
                        {
                            Id = 0,

                            Akordowy = p.Akordowy,

                            Anulowane = false,
                            AutoPauza = false,
                            Bloczki = new List<Bloczek>(),
                            Brygadzista = Ustawienia.Handler.WybranyUżytkownik,
                            Czas_z_reki = p.PozycjaZlecenia.Czas_z_reki,
                            DataStartu = DateTime.Now,
                            DodatkoweInfo = Ustawienia.Handler.ParametryOgolne.PrzenosUwagiNaPrzydzialy ? p.PozycjaZlecenia.Info : "",
                            FlagaUwonienia = p.FlagaUwonienia,
                            FlagaWlasna = p.FlagaWlasna,
                            FlagaWlasnaUwaga = p.FlagaWlasnaUwaga.NaString(),
                            Ilosc = p.PozycjaZlecenia.Ilosc_Zlecenia - p.PozycjaZlecenia.Przydziały.Where(p2 => p2.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany).Sum(p2 => p2.Ilosc),
                            NormaProdukcji = p.PozycjaZlecenia.NormaProdukcji,
                            NumerPorzadkowy = 0,
                            NumerWkolejce = 0,
                            PozycjaZlecenia = p.PozycjaZlecenia,
                            Produkcja = null,
                            RodzajPrzygotowania_z_reki = p.PozycjaZlecenia.NormaProdukcji == null ? p.PozycjaZlecenia.RodzajPrzygotowania_z_reki : p.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania,
                            RuchyMagazynowe = new List<RuchMagazynowy>(),
                            StanowiskoPracownika = ((ParaStanowisk)f_ustawWszedzie.WybranaOpcja.Wartosc).Stanowisko2,
                            StatusPrzydzialu = p.Akordowy ? ((p.PozycjaZlecenia.NormaProdukcji == null || p.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania != RodzajPrzygotowania.Wymaga) && (p.PozycjaZlecenia.NormaProdukcji != null || p.PozycjaZlecenia.RodzajPrzygotowania_z_reki != RodzajPrzygotowania.Wymaga) && (p.PozycjaZlecenia.NormaProdukcji == null || p.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania != RodzajPrzygotowania.WymagaBezMM) && (p.PozycjaZlecenia.NormaProdukcji != null || p.PozycjaZlecenia.RodzajPrzygotowania_z_reki != RodzajPrzygotowania.WymagaBezMM) && (p.PozycjaZlecenia.NormaProdukcji == null || p.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania != RodzajPrzygotowania.WymagaProste) && (p.PozycjaZlecenia.NormaProdukcji != null || p.PozycjaZlecenia.RodzajPrzygotowania_z_reki != RodzajPrzygotowania.WymagaProste) && (p.PozycjaZlecenia.NormaProdukcji == null || p.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania != RodzajPrzygotowania.WymagaProsteBezMM) && (p.PozycjaZlecenia.NormaProdukcji != null || p.PozycjaZlecenia.RodzajPrzygotowania_z_reki != RodzajPrzygotowania.WymagaProsteBezMM)) ? StatusPrzydzialu.Akord_DoPrzygotowania : StatusPrzydzialu.Akord_W_kolejce : ((p.PozycjaZlecenia.NormaProdukcji == null || p.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania != RodzajPrzygotowania.Wymaga) && (p.PozycjaZlecenia.NormaProdukcji != null || p.PozycjaZlecenia.RodzajPrzygotowania_z_reki != RodzajPrzygotowania.Wymaga) && (p.PozycjaZlecenia.NormaProdukcji == null || p.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania != RodzajPrzygotowania.WymagaBezMM) && (p.PozycjaZlecenia.NormaProdukcji != null || p.PozycjaZlecenia.RodzajPrzygotowania_z_reki != RodzajPrzygotowania.WymagaBezMM) && (p.PozycjaZlecenia.NormaProdukcji == null || p.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania != RodzajPrzygotowania.WymagaProste) && (p.PozycjaZlecenia.NormaProdukcji != null || p.PozycjaZlecenia.RodzajPrzygotowania_z_reki != RodzajPrzygotowania.WymagaProste) && (p.PozycjaZlecenia.NormaProdukcji == null || p.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania != RodzajPrzygotowania.WymagaProsteBezMM) && (p.PozycjaZlecenia.NormaProdukcji != null || p.PozycjaZlecenia.RodzajPrzygotowania_z_reki != RodzajPrzygotowania.WymagaProsteBezMM)) ? StatusPrzydzialu.DoPrzygotowania : StatusPrzydzialu.W_kolejce,
                            WydanoJuzWszystkieElementy = false,
                            Hala = p.PozycjaZlecenia.Hala,
                            Sparowany = p,
                            TerminZP = p.PozycjaZlecenia.TerminRealizacji(),
                            SzacowanaDataOd = null,
                            SzacowanaDataDo = null,
                            ModyfikatorSkladnikowPrzydzialu = p.PozycjaZlecenia.ModyfikatorSkladnikow,

                            Pomiary = new List<Pomiar>(),
                            DataPrzydzielenia = DateTime.Now
                        };

                        // Both halves now point at each other. A row with
                        // several selected cells is visited once per cell, and the pair made on
                        // the last visit is the one kept.
                        p.Sparowany = drugiZPary;
                    }
                    // Same refresh order as for a single station.
                    UstalPrzewidywaneCzasy();
                    OdswiezPrzydzialy(null);
                    if (f_przydzial.Tag != null) PokazPrzydzial((Przydział)f_przydzial.Tag);
                }
            }
        }

        /// <summary>
        /// Suggests, per selected row, the station of the worker who last did work with the same
        /// station id, IdTw_Sub and KodDostawy.
        /// </summary>
        private void f_podpowiedzPracownika_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (f_pozycja.SelectedCells.Count > 0)
                {
                    for (int k = 0; k < f_pozycja.SelectedCells.Count; k++)
                    {
                        Przydział p = (Przydział)f_pozycja.SelectedCells[k].OwningRow.Cells[0].Value;
                        int ostatni;
                        // A false result skips the row, and an ostatni of -1 means no previous
                        // worker was found.
                        if (Przydział.PodpowiedzOstatniegoPracownika(out ostatni, Program.BazaProdukcji, p.PozycjaZlecenia.Stanowisko_Id, p.PozycjaZlecenia.IdTw_Sub, p.PozycjaZlecenia.KodDostawy))
                        {
                            if (ostatni != -1)
                            {
                                // The row is changed only when exactly one station lists that
                                // worker among its shift workers; with none or several, it keeps
                                // its station.
                                if (stanowiska.Count(s => s.PracownicyZmian().Count(p2 => p2.Id == ostatni) > 0) == 1)
                                {
                                    p.StanowiskoPracownika = stanowiska.Where(s => s.PracownicyZmian().Count(p2 => p2.Id == ostatni) > 0).FirstOrDefault();
                                    if (p.StanowiskoPracownika.TrybZadan == TrybZadan.TylkoAkordowe) p.Akordowy = true;
                                    if (p.StanowiskoPracownika.TrybZadan == TrybZadan.TylkoKolejkowe) p.Akordowy = false;
                                    p.Sparowany = null;
                                }
                            }
                        }
                    }
                    UstalPrzewidywaneCzasy();
                    OdswiezPrzydzialy(null);
                    if (f_przydzial.Tag != null) PokazPrzydzial((Przydział)f_przydzial.Tag);
                }
            }
            catch
            {
                // Any exception ends the whole handler here. Rows changed before it keep their new
                // station, and the recompute and refresh steps are skipped.
                MessageBox.Show("Nie udało się ustalić ostatniego wykonawcy kompletów", "Ustalanie wykonawcy", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Assigns free stations to the selected rows: queue rows go to the station that could
        /// start earliest, and piecework rows go to the least-loaded station.
        /// </summary>
        private void f_podpowiedzWolnego_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (f_pozycja.SelectedCells.Count > 0)
            {
                Stanowisko ns;
                Przydział ak;

                try
                {
                    // Any splash that is already visible is closed first, and errors from closing
                    // are ignored.
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch { };
                try
                {
                    // If the wait form cannot be shown, the work still continues without it.
                    Type formType = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, formType, false, false);
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Analizowanie produkcji");
                }
                catch { }

                {
                    ns = null;
                    // The probe is the first queue assignment in the whole przydzialy list, not
                    // only among the selected rows; with none, ns stays null.
                    ak = przydzialy.Select(p => p.Item2).Where(p => p.Akordowy == false).FirstOrDefault();

                    if (ak != null)
                    {
                        // Each staffed station is tried on the probe in turn, and its blocks are
                        // rebuilt to find its earliest start.
                        DateTime najwczesniejszy = DateTime.MaxValue;
                        Stanowisko nzs = ak.StanowiskoPracownika;
                        foreach (Stanowisko s in stanowiska.Where(r => r.Pracownik != null))
                        {
                            ak.StanowiskoPracownika = s;
                            ak.Bloczki = new List<Bloczek>();
                            generatorBloczkow.OszacujPrzydzialDodawany(ak, this);
                            // The strict comparison keeps the earlier station on a tie, and a
                            // station that produces no blocks is never chosen.
                            if (ak.Bloczki.Count() > 0 && ak.Bloczki.Min(b => b.Data_Od) < najwczesniejszy)
                            {
                                najwczesniejszy = ak.Bloczki.Min(b => b.Data_Od);
                                ns = s;
                            }
                        }
                        // Only the station is restored; the probe's Bloczki keep the result of the
                        // last station tried.
                        ak.StanowiskoPracownika = nzs;
                    }

                    // A station's load is the norm seconds of the piecework assignments already in
                    // its buffer; the blad flag is not read.
                    List<Tuple2<Stanowisko, int>> obciazenieStanowisk = new List<Tuple2<Stanowisko, int>>();
                    foreach (Stanowisko s in stanowiska.Where(s => s.Pracownik != null))
                    {
                        bool blad;
                        Przydział[] przydzialyStanowiska = generatorBloczkow.Buffor_przydzialyStanowisk(out blad, s.Id, false, null, null, this);
                        przydzialyStanowiska = przydzialyStanowiska.Where(p => p.Akordowy).ToArray();
                        int czas = przydzialyStanowiska.Sum(p => p.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, p.PasujeStanMaszyny));
                        obciazenieStanowisk.Add(new Tuple2<Stanowisko, int>(s, czas));
                    }

                    // Clearing every selected row first lets the next loop assign each row only on
                    // its first visit. Later visits from other selected cells of that row see a
                    // station and skip it, so no load is counted twice.
                    for (int k = 0; k < f_pozycja.SelectedCells.Count; k++)
                    {
                        Przydział p = (Przydział)f_pozycja.SelectedCells[k].OwningRow.Cells[0].Value;
                        p.StanowiskoPracownika = null;
                    }

                    for (int k = 0; k < f_pozycja.SelectedCells.Count; k++)
                    {
                        Przydział p = (Przydział)f_pozycja.SelectedCells[k].OwningRow.Cells[0].Value;
                        // Every selected queue row gets the same earliest-free station ns.
                        if (p.StanowiskoPracownika == null && !p.Akordowy && ns != null)
                        {
                            p.StanowiskoPracownika = ns;
                            if (p.StanowiskoPracownika.TrybZadan == TrybZadan.TylkoAkordowe) p.Akordowy = true;
                            if (p.StanowiskoPracownika.TrybZadan == TrybZadan.TylkoKolejkowe) p.Akordowy = false;
                            p.Sparowany = null;
                        }
                        // A piecework row goes to the station with the smallest running load.
                        if (p.StanowiskoPracownika == null && p.Akordowy && obciazenieStanowisk.Count() > 0)
                        {
                            // OrderBy keeps list order on ties, so the first station with the
                            // lowest load wins.
                            p.StanowiskoPracownika = obciazenieStanowisk.OrderBy(s => s.Item2).First().Item1;
                            if (p.StanowiskoPracownika.TrybZadan == TrybZadan.TylkoAkordowe) p.Akordowy = true;
                            if (p.StanowiskoPracownika.TrybZadan == TrybZadan.TylkoKolejkowe) p.Akordowy = false;
                            p.Sparowany = null;
                            // The chosen station's load grows by this row's norm time, so later
                            // rows spread out. With loads A=100 and B=40, a 90-second row goes to
                            // B, making it 130, and the next row goes to A.
                            obciazenieStanowisk.Where(s => s.Item1.Id == p.StanowiskoPracownika.Id).First().Item2 += p.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, p.NormaProdukcji == null ? "" : p.NormaProdukcji.StanMaszyny);
                        }
                    }
                    // The refresh runs only after all selected rows are assigned.
                    UstalPrzewidywaneCzasy();
                    OdswiezPrzydzialy(null);
                    if (f_przydzial.Tag != null) PokazPrzydzial((Przydział)f_przydzial.Tag);
                }

                // The wait form is closed the same way the earlier splash was.
                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch { };
            }
        }

        /// <summary>
        /// Sets fixed widths for the first four columns of the worker popup, but only when at least
        /// four columns exist, since indexing would fail otherwise.
        /// </summary>
        private void f_pracownik_ValueControl_QueryPopUp(object sender, CancelEventArgs e)
        {
            if (f_pracownik2.ValueControl.Properties.View.Columns.Count >= 4)
            {
                f_pracownik2.ValueControl.Properties.View.Columns[0].Width = 25;
                f_pracownik2.ValueControl.Properties.View.Columns[1].Width = 50;
                f_pracownik2.ValueControl.Properties.View.Columns[2].Width = 25;
                f_pracownik2.ValueControl.Properties.View.Columns[3].Width = 22;
            }
        }

        /// <summary>
        /// Removes the selected rows from both the grid and przydzialy.
        /// </summary>
        private void f_usunZListy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (f_pozycja.SelectedCells.Count > 0)
            {
                List<DataGridViewRow> rl = new List<DataGridViewRow>();
                for (int k = 0; k < f_pozycja.SelectedCells.Count; k++)
                {
                    // Rows are collected without duplicates, so a row with several selected cells
                    // is removed once.
                    if (!rl.Contains(f_pozycja.SelectedCells[k].OwningRow)) rl.Add(f_pozycja.SelectedCells[k].OwningRow);
                }

                foreach (DataGridViewRow r in rl)
                {
                    // Removal stops at one remaining assignment. If three are listed and all are
                    // selected, the first two are removed and the last one collected stays.
                    if (przydzialy.Count() > 1)
                    {
                        Przydział p = (Przydział)r.Cells[0].Value;
                        przydzialy.RemoveAll(p2 => p2.Item2 == p);
                        f_pozycja.Rows.Remove(r);
                    }
                }
                UstalPrzewidywaneCzasy();
                OdswiezPrzydzialy(null);

                // The detail panel switches to the first remaining assignment, because the one it
                // showed may have been removed.
                f_przydzial.Tag = przydzialy[0].Item2;
                if (f_przydzial.Tag != null) PokazPrzydzial((Przydział)f_przydzial.Tag);
            }
        }

        /// <summary>
        /// A click on the worker field opens its popup unless it is already open.
        /// </summary>
        private void f_pracownik2_ValueControl_Properties_Click(object sender, EventArgs e)
        {
            if (!f_pracownik2.ValueControl.IsPopupOpen) f_pracownik2.ValueControl.ShowPopup();
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // The components container is disposed only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

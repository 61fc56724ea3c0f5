/*
 * Lets the user edit the new assignments in the position grid and in the detail panel for the
 * selected assignment, and releases the per-assignment locks when the form closes. The selected
 * assignment lives in f_przydzial.Tag. Grid handlers and panel handlers both write into the same
 * Przydział objects. Changes to the on-piece flag, release flag, own flag and flag note are copied
 * to the paired assignment (Sparowany) when one exists. Edits that affect quantity, worker or
 * on-piece mode call UstalPrzewidywaneCzasy before the refresh, so that the grid shows recomputed
 * times.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using adWspolne;
using adKontrolki.GridScheme;
using Produkcja.Interfejs.Kontrolki;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    /// <summary>
    /// Klasa definiująca edycję nowych przydzilow na danym stanowisku
    /// </summary>
    public partial class F_NowePrzydzialy : Form
    {
        /// <summary>
        /// Zdejmuje zalozone blokady pozycji
        /// </summary>
        private void F_NowePrzydzialy_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The lock is removed for the Item1 of each tuple in przydzialy. The lock type is
            // Harmonogram_NowyPrzydzial and it is taken for the currently selected user. When
            // przydzialy is null there is nothing to unlock.
            if (przydzialy != null)
            {
                //zamknij blokadę wszystkich pozycji
                foreach (var pozycja in przydzialy.Select(s => s.Item1))
                    Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Harmonogram_NowyPrzydzial, pozycja.Id, Ustawienia.Handler.WybranyUżytkownik);
            }
        }

        private void f_pozycja_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // A row index of -1 is the column header row, which carries no assignment.
            if (e.RowIndex == -1)
                return;

            // Column 0 of each row holds the Przydział object itself, so every grid handler reads
            // it from there.
            Przydział przydział = (Przydział)f_pozycja.Rows[e.RowIndex].Cells[0].Value;
            PokazPrzydzial(przydział);
            // Moves f_ustawWszedzie to the worker station of the entered row.
            f_ustawWszedzie.UstawWartosc(przydział.StanowiskoPracownika, true);
        }

        private void f_pozycja_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Header-row edits are ignored; the handler is also reached from the dirty-state
            // handler.
            if (e.RowIndex < 0)
                return;

            Przydział przydział = (Przydział)f_pozycja.Rows[e.RowIndex].Cells[0].Value;

            // The release checkbox maps true to UwolnionyZKolejki and false to NormalnyTryb, on
            // this assignment and on its pair.
            if (e.ColumnIndex == Column6.Index)
            {
                if ((bool)f_pozycja.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)
                {
                    przydział.FlagaUwonienia = FlagaUwonieniaPrzydzialu.UwolnionyZKolejki;

                    if (przydział.Sparowany != null)
                        przydział.Sparowany.FlagaUwonienia = FlagaUwonieniaPrzydzialu.UwolnionyZKolejki;
                }
                else
                {
                    przydział.FlagaUwonienia = FlagaUwonieniaPrzydzialu.NormalnyTryb;

                    if (przydział.Sparowany != null)
                        przydział.Sparowany.FlagaUwonienia = FlagaUwonieniaPrzydzialu.NormalnyTryb;
                }

                // f_przydzial.Tag is the assignment shown in the detail panel; it is redrawn so
                // the panel agrees with the grid.
                if (f_przydzial.Tag != null)
                    PokazPrzydzial((Przydział)f_przydzial.Tag);
                // Commits the checkbox edit in the grid.
                f_pozycja.EndEdit();
            }

            // The on-piece checkbox sets Akordowy on the assignment and its pair. Estimated times
            // depend on that mode, so they are recomputed and the grid is refreshed.
            if (e.ColumnIndex == Column7.Index)
            {
                if ((bool)f_pozycja.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)
                {
                    przydział.Akordowy = true;
                    if (przydział.Sparowany != null)
                        przydział.Sparowany.Akordowy = true;
                }
                else
                {
                    przydział.Akordowy = false;
                    if (przydział.Sparowany != null)
                        przydział.Sparowany.Akordowy = false;
                }

                UstalPrzewidywaneCzasy();
                OdswiezPrzydzialy();
                if (f_przydzial.Tag != null)
                    PokazPrzydzial((Przydział)f_przydzial.Tag);
                f_pozycja.EndEdit();
            }

            // The quantity cell is parsed as a decimal. Unparsable text is replaced by the current
            // quantity, reformatted with three decimals.
            if (e.ColumnIndex == Column10.Index)
            {
                decimal p;

                if (decimal.TryParse(f_pozycja.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.NaString(), out p))
                {
                    przydział.Ilosc = p;
                    // The quantity is capped at the order quantity minus the summed quantities of
                    // the position's assignments whose status is not ZakonczonyAnulowany. For
                    // example, with Ilosc_Zlecenia 100 and that sum at 60, a typed 55 exceeds 40
                    // and becomes 40.
                    if (przydział.Ilosc > (przydział.PozycjaZlecenia.Ilosc_Zlecenia - przydział.PozycjaZlecenia.Przydziały.Where(prz => prz.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany).Sum(prz => prz.Ilosc)))
                        przydział.Ilosc = (przydział.PozycjaZlecenia.Ilosc_Zlecenia - przydział.PozycjaZlecenia.Przydziały.Where(prz => prz.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany).Sum(prz => prz.Ilosc));
                    // Writing the cell back raises CellValueChanged again for the same column; the
                    // second pass parses the formatted text.
                    f_pozycja.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = string.Format("{0:# ##0.000}", przydział.Ilosc);
                }
                else
                {
                    f_pozycja.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = string.Format("{0:# ##0.000}", przydział.Ilosc);
                }

                UstalPrzewidywaneCzasy();
                OdswiezPrzydzialy();
                if (f_przydzial.Tag != null)
                    PokazPrzydzial((Przydział)f_przydzial.Tag);
            }

            // The note column is copied as text into DodatkoweInfo; times are not affected, so no
            // recalculation runs here.
            if (e.ColumnIndex == Column13.Index)
            {
                przydział.DodatkoweInfo = f_pozycja.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.NaString();

                if (f_przydzial.Tag != null)
                    PokazPrzydzial((Przydział)f_przydzial.Tag);
            }
        }

        private void f_pozycja_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Forwards every dirty-state change of the current cell to CellValueChanged, so a
            // checkbox click is handled at once instead of when the cell is left.
            f_pozycja_CellValueChanged(sender, new DataGridViewCellEventArgs(f_pozycja.CurrentCell.ColumnIndex, f_pozycja.CurrentCell.RowIndex));
        }

        private void f_pozycja_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            //uruchamiamy menu
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // Only link cells whose Tag holds a ContextMenuStrip open a menu. The menu appears
                // 25 pixels below the cell's top-left corner.
                if (f_pozycja.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewLinkCell)
                {
                    if (f_pozycja.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag != null && f_pozycja.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag is ContextMenuStrip)
                    {
                        Point p = f_pozycja.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false).Location;
                        ((ContextMenuStrip)f_pozycja.Rows[e.RowIndex].Cells[e.ColumnIndex].Tag).Show(f_pozycja, new Point(p.X, p.Y + 25));
                    }
                }
            }

            if (e.RowIndex < 0)
                return;

            Przydział przydział = (Przydział)f_pozycja.Rows[e.RowIndex].Cells[0].Value;

            // The minus button lowers the quantity by 1 and floors it at 0, so 0.5 becomes 0
            // rather than -0.5.
            if (e.ColumnIndex == Column9.Index)
            {
                // The decimal type keeps fractional quantities here.
                przydział.Ilosc--;
                if (przydział.Ilosc < 0)
                    przydział.Ilosc = 0;
                // The new quantity goes into the Column10 cell; that write also passes through the
                // Column10 branch of CellValueChanged.
                f_pozycja.Rows[e.RowIndex].Cells[Column10.Index].Value = string.Format("{0:# ##0.000}", przydział.Ilosc);
                if (f_przydzial.Tag != null)
                    PokazPrzydzial((Przydział)f_przydzial.Tag);
                UstalPrzewidywaneCzasy();
                OdswiezPrzydzialy();
            }

            // The plus button raises the quantity by 1 and then applies the same cap as a typed
            // value: remaining order quantity after non-cancelled assignments.
            if (e.ColumnIndex == Column11.Index)
            {
                przydział.Ilosc++;
                if (przydział.Ilosc > (przydział.PozycjaZlecenia.Ilosc_Zlecenia - przydział.PozycjaZlecenia.Przydziały.Where(prz => prz.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany).Sum(prz => prz.Ilosc)))
                    przydział.Ilosc = (przydział.PozycjaZlecenia.Ilosc_Zlecenia - przydział.PozycjaZlecenia.Przydziały.Where(prz => prz.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany).Sum(prz => prz.Ilosc));
                f_pozycja.Rows[e.RowIndex].Cells[Column10.Index].Value = string.Format("{0:# ##0.000}", przydział.Ilosc);
                if (f_przydzial.Tag != null)
                    PokazPrzydzial((Przydział)f_przydzial.Tag);
                UstalPrzewidywaneCzasy();
                OdswiezPrzydzialy();
            }
        }

        private void f_pracownik_ValueControl_EditValueChanged(object sender, EventArgs e)
        {
            // The handler only acts while an assignment is shown in the detail panel.
            if (f_przydzial.Tag != null)
            {
                Przydział prz = (Przydział)f_przydzial.Tag;

                // A null, non-integer or zero selection clears the station and the pair (else
                // branch below). A positive id selects a single worker station; a negative id
                // selects a pair of stations.
                if (f_pracownik2.ValueControl.EditValue != null && f_pracownik2.ValueControl.EditValue is int && ((int)f_pracownik2.ValueControl.EditValue) != 0)
                {
                    if(((int)f_pracownik2.ValueControl.EditValue) > 0)
                    {
                        //pracownik
                        prz.StanowiskoPracownika = f_pracownik2.Items<PracownikDoWyboru>().SingleOrDefault(x => x.Id == f_pracownik2.Value.NaInt())._Stanowisko;

                        // A station that allows only on-piece or only queued tasks forces
                        // Akordowy; any other mode leaves it as it was.
                        if (prz.StanowiskoPracownika.TrybZadan == TrybZadan.TylkoAkordowe)
                            prz.Akordowy = true;
                        if (prz.StanowiskoPracownika.TrybZadan == TrybZadan.TylkoKolejkowe)
                            prz.Akordowy = false;

                        // A single station cannot have a paired assignment, so any earlier pair is
                        // dropped.
                        prz.Sparowany = null;

                        f_pracownik2.ValueControl.BackColor = Color.White;

                        // The background turns LightGreen when some feature of the product matches
                        // today's recommended areas of the worker. The check for non-recommended
                        // areas runs afterwards, so Pink wins when both match.
                        if (prz.StanowiskoPracownika.Pracownik != null && prz.PozycjaZlecenia.TowarGT.Cechy.Count(c => prz.StanowiskoPracownika.Pracownik.ObszaryNaDzien(DateTime.Now, RodzajObszaru.Zalecany).Select(z => z.CechaTowaru_Id).Contains(c.CechaTowaru_Id)) > 0)
                            f_pracownik2.ValueControl.BackColor = Color.LightGreen;
                        if (prz.StanowiskoPracownika.Pracownik != null && prz.PozycjaZlecenia.TowarGT.Cechy.Count(c => prz.StanowiskoPracownika.Pracownik.ObszaryNaDzien(DateTime.Now, RodzajObszaru.Niezalecany).Select(z => z.CechaTowaru_Id).Contains(c.CechaTowaru_Id)) > 0)
                            f_pracownik2.ValueControl.BackColor = Color.Pink;
                    }
                    else
                    {
                        //para gniazd
                        prz.StanowiskoPracownika = f_pracownik2.Items<PracownikDoWyboru>().SingleOrDefault(x => x.Id == f_pracownik2.Value.NaInt())._ParaStanowisk.Stanowisko1;

                        // For a pair, the first station goes to this assignment and the second to
                        // a newly built paired assignment.
                        if (prz.StanowiskoPracownika.TrybZadan == TrybZadan.TylkoAkordowe)
                            prz.Akordowy = true;
                        if (prz.StanowiskoPracownika.TrybZadan == TrybZadan.TylkoKolejkowe)
                            prz.Akordowy = false;

                        // The new pair starts with Id 0, copies mode and flags from this
                        // assignment and points back to it through Sparowany, so both sides are
                        // linked. Its quantity is the remaining order quantity. Its preparation
                        // kind comes from the production norm, or from the manual setting when
                        // there is no norm. In on-piece mode, any of the four Wymaga kinds gives
                        // Akord_DoPrzygotowania and other kinds give Akord_W_kolejce; otherwise
                        // the status is DoPrzygotowania.
                        prz.Sparowany = new Przydział(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, prz.PozycjaZlecenia.Buffor)
                        {
                            Id = 0,
                            Akordowy = prz.Akordowy,
                            Anulowane = false,
                            AutoPauza = false,
                            Bloczki = new List<Bloczek>(),
                            Brygadzista = Ustawienia.Handler.WybranyUżytkownik,
                            Czas_z_reki = prz.PozycjaZlecenia.Czas_z_reki,
                            DataStartu = DateTime.Now,
                            DodatkoweInfo = Ustawienia.Handler.ParametryOgolne.PrzenosUwagiNaPrzydzialy ? prz.PozycjaZlecenia.Info : "",
                            FlagaUwonienia = prz.FlagaUwonienia,
                            FlagaWlasna = prz.FlagaWlasna,
                            FlagaWlasnaUwaga = prz.FlagaWlasnaUwaga.NaString(),
                            Ilosc = prz.PozycjaZlecenia.Ilosc_Zlecenia - prz.PozycjaZlecenia.Przydziały.Where(p => p.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany).Sum(p => p.Ilosc),
                            NormaProdukcji = prz.PozycjaZlecenia.NormaProdukcji,
                            NumerPorzadkowy = 0,
                            NumerWkolejce = 0,
                            PozycjaZlecenia = prz.PozycjaZlecenia,
                            Produkcja = null,
                            RodzajPrzygotowania_z_reki = prz.PozycjaZlecenia.NormaProdukcji == null ? prz.PozycjaZlecenia.RodzajPrzygotowania_z_reki : prz.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania,
                            RuchyMagazynowe = new List<RuchMagazynowy>(),
                            StanowiskoPracownika = f_pracownik2.Items<PracownikDoWyboru>().SingleOrDefault(x => x.Id == f_pracownik2.Value.NaInt())._ParaStanowisk.Stanowisko2,
                            StatusPrzydzialu = prz.Akordowy ? (((prz.PozycjaZlecenia.NormaProdukcji != null && prz.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga) || (prz.PozycjaZlecenia.NormaProdukcji == null && prz.PozycjaZlecenia.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga) ||
                                                                                  (prz.PozycjaZlecenia.NormaProdukcji != null && prz.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM) || (prz.PozycjaZlecenia.NormaProdukcji == null && prz.PozycjaZlecenia.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM) ||
                                                                                  (prz.PozycjaZlecenia.NormaProdukcji != null && prz.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste) || (prz.PozycjaZlecenia.NormaProdukcji == null && prz.PozycjaZlecenia.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) ||
                                                                                  (prz.PozycjaZlecenia.NormaProdukcji != null && prz.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) || (prz.PozycjaZlecenia.NormaProdukcji == null && prz.PozycjaZlecenia.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM))
                                                                                    ? StatusPrzydzialu.Akord_DoPrzygotowania
                                                                                    : StatusPrzydzialu.Akord_W_kolejce) : ((prz.PozycjaZlecenia.NormaProdukcji != null && prz.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga) || (prz.PozycjaZlecenia.NormaProdukcji == null && prz.PozycjaZlecenia.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga) ||
                                                                                    (prz.PozycjaZlecenia.NormaProdukcji != null && prz.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM) || (prz.PozycjaZlecenia.NormaProdukcji == null && prz.PozycjaZlecenia.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM) ||
                                                                                    (prz.PozycjaZlecenia.NormaProdukcji != null && prz.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste) || (prz.PozycjaZlecenia.NormaProdukcji == null && prz.PozycjaZlecenia.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste) ||
                                                                                    (prz.PozycjaZlecenia.NormaProdukcji != null && prz.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM) || (prz.PozycjaZlecenia.NormaProdukcji == null && prz.PozycjaZlecenia.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM))
                                                                                  ? StatusPrzydzialu.DoPrzygotowania
                                                                                  : StatusPrzydzialu.DoPrzygotowania,
                            WydanoJuzWszystkieElementy = false,
                            Hala = prz.PozycjaZlecenia.Hala,
                            Sparowany = prz,
                            TerminZP = prz.PozycjaZlecenia.TerminRealizacji(),
                            SzacowanaDataOd = null,
                            SzacowanaDataDo = null,
                            ModyfikatorSkladnikowPrzydzialu = prz.PozycjaZlecenia.ModyfikatorSkladnikow,
                            Pomiary = new List<Pomiar>(),
                            DataPrzydzielenia = DateTime.Now
                        };

                        // No area colouring is applied for a pair of stations.
                        f_pracownik2.ValueControl.BackColor = Color.White;
                    }
                }
                else
                {
                    // With no valid selection the assignment has neither a station nor a pair.
                    prz.StanowiskoPracownika = null;
                    prz.Sparowany = null;
                    f_pracownik2.ValueControl.BackColor = Color.White;
                }

                // Times are recomputed first, so that OdswiezCzasy and the grid refresh show
                // values for the new station.
                UstalPrzewidywaneCzasy();
                OdswiezCzasy(prz);

                // editWgore is raised only for the length of this refresh and lowered straight
                // after. Code that reads it therefore sees true only during a refresh started from
                // the detail panel.
                editWgore = true;
                OdswiezPrzydzialy();
                editWgore = false;
            }
        }

        private void f_ilosc_ValueControl_ValueChanged(object sender, EventArgs e)
        {
            if (f_przydzial.Tag != null)
            {
                Przydział prz = (Przydział)f_przydzial.Tag;
                // The quantity from the panel is stored as given; unlike the grid buttons, no cap
                // is applied in this handler.
                prz.Ilosc = f_ilosc.Value;

                UstalPrzewidywaneCzasy();
                OdswiezCzasy(prz);

                editWgore = true;
                OdswiezPrzydzialy();
                editWgore = false;
            }
        }

        /// <summary>
        /// Only the note text changes, so no time recalculation runs. The refresh is given the
        /// single assignment.
        /// </summary>
        private void f_dodatkoweUwagi_ValueControl_TextChanged(object sender, EventArgs e)
        {
            if (f_przydzial.Tag != null)
            {
                Przydział prz = (Przydział)f_przydzial.Tag;
                prz.DodatkoweInfo = f_dodatkoweUwagi.Value;

                editWgore = true;
                OdswiezPrzydzialy(prz);
                editWgore = false;
            }
        }

        private void f_flaga_ValueControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_przydzial.Tag != null)
            {
                Przydział prz = (Przydział)f_przydzial.Tag;
                // Index 0 is the empty choice, so it shows no flag image. Any other index shows
                // the bitmap of the selected flag.
                if (f_flaga.ValueControl.SelectedIndex != 0)
                    f_flaga.CaptionControl.Image = Kolorystyka.ZwrocBitmapeFlagi((FlagaWlasna)f_flaga.ValueControl.SelectedItem, false, 0);
                else
                    f_flaga.CaptionControl.Image = null;

                // The flag image is updated even when the control is disabled, but the assignment
                // and its pair are changed only while it is enabled.
                if (f_flaga.Enabled)
                {
                    if (f_flaga.ValueControl.SelectedIndex > 0)
                    {
                        prz.FlagaWlasna = (FlagaWlasna)f_flaga.ValueControl.SelectedItem;

                        if (prz.Sparowany != null)
                            prz.Sparowany.FlagaWlasna = prz.FlagaWlasna;
                    }
                    else
                    {
                        // Choosing index 0 clears the own flag on both the assignment and its
                        // pair.
                        prz.FlagaWlasna = null;

                        if (prz.Sparowany != null)
                            prz.Sparowany.FlagaWlasna = prz.FlagaWlasna;
                    }
                }
            }
        }

        private void f_uwagaFlagi_ValueControl_TextChanged(object sender, EventArgs e)
        {
            if (f_przydzial.Tag != null)
            {
                Przydział prz = (Przydział)f_przydzial.Tag;
                // The flag note is copied to the pair as well, so both sides carry the same text.
                prz.FlagaWlasnaUwaga = f_uwagaFlagi.Value;

                if (prz.Sparowany != null)
                    prz.Sparowany.FlagaWlasnaUwaga = prz.FlagaWlasnaUwaga;
            }
        }

        private void f_uwolniony_ValueControl_EditValueChanged(object sender, EventArgs e)
        {
            if (f_przydzial.Tag != null)
            {
                Przydział prz = (Przydział)f_przydzial.Tag;
                // Any value other than true maps to NormalnyTryb.
                prz.FlagaUwonienia = f_uwolniony.Value == true ? FlagaUwonieniaPrzydzialu.UwolnionyZKolejki : FlagaUwonieniaPrzydzialu.NormalnyTryb;

                editWgore = true;
                // The release flag does not change estimated times, so only this assignment's row
                // is refreshed.
                OdswiezPrzydzialy(prz);
                editWgore = false;
            }
        }

        private void f_akordowy_ValueControl_EditValueChanged(object sender, EventArgs e)
        {
            if (f_przydzial.Tag != null)
            {
                Przydział prz = (Przydział)f_przydzial.Tag;
                // The on-piece mode from the panel is copied to the pair. Times depend on this
                // mode, so they are recomputed before the refresh.
                prz.Akordowy = f_akordowy.Value;
                if (prz.Sparowany != null)
                    prz.Sparowany.Akordowy = f_akordowy.Value;

                UstalPrzewidywaneCzasy();
                OdswiezCzasy(prz);

                editWgore = true;
                OdswiezPrzydzialy();
                editWgore = false;
            }
        }
    }
}

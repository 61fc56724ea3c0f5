/*
 * Estimates times for the selected assignments, validates the grid, asks for confirmation on
 * doubtful choices, writes the assignments to the production database and formats the worker
 * column. Grid rows carry a Przydział in cell 0, and the przydzialy collection holds Przydział
 * entities as Item2 of its tuples. A pairing through Sparowany splits one quantity between two
 * workers, both for block estimation and at save time. Saving runs validation first, then the
 * linked-kit and mass-element confirmations, and any answer other than Yes ends the handler before
 * anything is written. The result goes back to the caller through ValuePrzydzialy and
 * DialogResult.
 */
using System.Linq;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class F_NowePrzydzialy : System.Windows.Forms.Form
    {
        /// <summary>
        /// Przewidywane czasy
        /// </summary>
        private void UstalPrzewidywaneCzasy()
        {
            // Groups non-akordowy assignments by worker station id so that each worker's jobs are
            // estimated together. A paired assignment's partner goes into the list of its own
            // worker.
            var listaPracownikow = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<adBazaProdukcja.Encje.Przydział>>();

            // Bloczki is reset on every non-akordowy entry before the condition below is checked,
            // so entries that get no estimate also start with an empty block list.
            foreach (var przydzial in przydzialy.Where(p => !p.Item2.Akordowy).Select(p => p.Item2))
            {
                przydzial.Bloczki = new System.Collections.Generic.List<adBazaProdukcja.Encje.Bloczek>();

                // Entries without a station, with a zero or negative quantity, or whose station
                // role is not Pracownik get no estimate.
                if (przydzial.StanowiskoPracownika != null && przydzial.Ilosc > 0 && przydzial.StanowiskoPracownika.Rola == adBazaProdukcja.Encje.Rola.Pracownik)
                {
                    if (!listaPracownikow.ContainsKey(przydzial.StanowiskoPracownika_Id))
                        listaPracownikow.Add(przydzial.StanowiskoPracownika_Id, new System.Collections.Generic.List<adBazaProdukcja.Encje.Przydział>());
                    listaPracownikow[przydzial.StanowiskoPracownika_Id].Add(przydzial);

                    if (przydzial.Sparowany != null)
                    {
                        if (!listaPracownikow.ContainsKey(przydzial.Sparowany.StanowiskoPracownika_Id))
                            listaPracownikow.Add(przydzial.Sparowany.StanowiskoPracownika_Id, new System.Collections.Generic.List<adBazaProdukcja.Encje.Przydział>());
                        listaPracownikow[przydzial.Sparowany.StanowiskoPracownika_Id].Add(przydzial.Sparowany);

                        var ilosc = przydzial.Ilosc;
                        // Split rule: below 3 the quantity is halved exactly, so 1 becomes 0.5 and
                        // 0.5. From 3 up, the primary takes the rounded-up half and the partner
                        // takes the rest, so 5 becomes 3 and 2, and 4 becomes 2 and 2.
                        przydzial.Ilosc = przydzial.Ilosc < 3 ? przydzial.Ilosc / 2 : (System.Math.Ceiling(przydzial.Ilosc / 2));
                        przydzial.Sparowany.Ilosc = ilosc - przydzial.Ilosc;
                    }

                    continue;
                }
            }

            foreach (var pracownik in listaPracownikow)
            {
                // The estimate runs once per worker, over all of that worker's entries, so it sees
                // the split quantities. The form itself is passed along.
                generatorBloczkow.OszacujPrzydzialyDodawaneStanowiska(pracownik.Value.ToArray(), this);
            }

            // After the estimate, each entry with a partner gets the partner's share added back. A
            // 5 split as 3 and 2 is therefore back to 5.
            foreach (var pracownik in listaPracownikow)
            {
                foreach (var przydzial in pracownik.Value)
                {
                    if (przydzial.Sparowany != null)
                    {
                        przydzial.Ilosc = przydzial.Ilosc + przydzial.Sparowany.Ilosc;
                    }
                }
            }
        }

        /// <summary>
        /// Event: Zapis przydziałów
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnZapisz_Click(object sender, System.EventArgs e)
        {
            // Walidacja marks every bad cell before its result is used. On failure nothing is
            // saved and the form stays open.
            if (Walidacja())
            {
                #region Sprawdzenie komplet dodawany do ciecia a w systemie jest powiazany komplet do montazu

                // Linked-kit check. It applies to each row whose norm lists Skojarzony linked kits
                // and which has a worker, and it looks for another row whose sub-product id is one
                // of those linked products.
                foreach (System.Windows.Forms.DataGridViewRow row in f_pozycja.Rows)
                {
                    if (
                            (adBazaProdukcja.Encje.Przydział)row.Cells[0].Value is adBazaProdukcja.Encje.Przydział p_od_ciecia &&
                            p_od_ciecia.NormaProdukcji != null &&
                            p_od_ciecia.NormaProdukcji.PowiazaneKomplety.Count(x => x.RodzajPowiazania == adBazaProdukcja.Encje.RodzajPowiazania.Skojarzony) > 0 &&
                            p_od_ciecia.StanowiskoPracownika != null)
                    {
                        foreach (System.Windows.Forms.DataGridViewRow row2 in f_pozycja.Rows)
                        {
                            if (row == row2)
                                continue;

                            // Delivery codes count only when KodyDostaw is on. The two rows must
                            // then share a code, or either row must carry the universal code.
                            if (
                                (adBazaProdukcja.Encje.Przydział)row2.Cells[0].Value is adBazaProdukcja.Encje.Przydział p_od_montazu &&
                                (
                                    !Ustawienia.Handler.ParametryMontazysta.KodyDostaw ||
                                    p_od_ciecia.PozycjaZlecenia.KodDostawy == p_od_montazu.PozycjaZlecenia.KodDostawy ||
                                    p_od_ciecia.PozycjaZlecenia.KodDostawy == Ustawienia.Handler.ParametryMontazysta.KodUniwersalny ||
                                    p_od_montazu.PozycjaZlecenia.KodDostawy == Ustawienia.Handler.ParametryMontazysta.KodUniwersalny
                                ) &&
                            p_od_ciecia.NormaProdukcji.PowiazaneKomplety.Count(x => x.RodzajPowiazania == adBazaProdukcja.Encje.RodzajPowiazania.Skojarzony && x.Towar_Id == p_od_montazu.PozycjaZlecenia.IdTw_Sub) > 0
                                )
                            {
                                // Linked kits placed on different stations need confirmation. No
                                // or Cancel ends the handler before any write.
                                if (p_od_montazu.StanowiskoPracownika != p_od_ciecia.StanowiskoPracownika)
                                {
                                    if (System.Windows.Forms.MessageBox.Show("Komplety: " + p_od_montazu.PozycjaZlecenia.TowarGT.Nazwa + " oraz " + p_od_ciecia.PozycjaZlecenia.TowarGT.Nazwa + " są powiązane, a przydzielono je różnym pracownikom. Należy potwierdzić decyzję.", "Komplety powiązane", System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                                        return;
                                }
                            }
                        }
                    }
                }

                #endregion

                #region Walidacja części i elemnetów masowych

                // Mass-element check, run only when the supply setting enables it. Each component
                // that carries the mass feature must suit the assigned station; if it does not,
                // the user must confirm or the save stops.
                if (Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe)
                {
                    foreach (var przydzial in przydzialy.Select(p => p.Item2))
                    {
                        foreach (var element in adBazaProdukcja.BazaSubiektExt.Skladniki(przydzial.PozycjaZlecenia.TowarGT, przydzial.PozycjaZlecenia.NormaProdukcji, przydzial.Buffor))
                        {
                            // element masowy??
                            if (element.SkladnikKompletu.Cechy.Count(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) > 0)
                            {
                                if (!przydzial.StanowiskoPracownika.CzyPasujeMUElementMasowy(element.SkladnikKompletu_Id, true))
                                {
                                    if (System.Windows.Forms.MessageBox.Show("Element masowy: " + element.SkladnikKompletu.Nazwa + " kompletu: " +
                                        przydzial.PozycjaZlecenia.TowarGT.Nazwa + " - jest niezalecany dla stanowiska: " +
                                        przydzial.StanowiskoPracownika + ". Należy potwierdzić decyzję.", "Niezalecany element masowy",
                                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                                        return;
                                }
                            }
                        }
                    }
                }

                #endregion

                #region Dodawanie

                // Any splash form that is already visible is closed before the wait form opens.
                // Errors while showing the wait form are swallowed, so the save goes on without
                // it.
                var t = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                try
                {
                    try
                    {
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                    }
                    catch { }

                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(this, t, false, false);
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Trwa zapis zadań");
                }
                catch { }

                var przydzialyDoZapisu = new System.Collections.Generic.List<adBazaProdukcja.Encje.Przydział>();

                foreach (var przydzial in przydzialy.Select(p => p.Item2))
                {
                    // The norm's preparation kind takes precedence. The manual kind is used only
                    // when there is no norm.
                    var rodzajPrzygotowania = przydzial.NormaProdukcji != null ? przydzial.NormaProdukcji.RodzajPrzygotowania : przydzial.RodzajPrzygotowania_z_reki;
                    // Status table. If preparation is needed (any of the four Wymaga kinds),
                    // akordowy gives W_kolejce and other entries get DoPrzygotowania. If no
                    // preparation is needed, akordowy gives Akord_W_kolejce and other entries get
                    // W_kolejce.
                    przydzial.StatusPrzydzialu =
                        (
                            rodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.Wymaga ||
                            rodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaBezMM ||
                            rodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaProste ||
                            rodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.WymagaProsteBezMM
                        ) ?
                            (przydzial.Akordowy ? adBazaProdukcja.Encje.StatusPrzydzialu.W_kolejce : adBazaProdukcja.Encje.StatusPrzydzialu.DoPrzygotowania) :
                            (przydzial.Akordowy ? adBazaProdukcja.Encje.StatusPrzydzialu.Akord_W_kolejce : adBazaProdukcja.Encje.StatusPrzydzialu.W_kolejce);

                    przydzial.Bloczki = new System.Collections.Generic.List<adBazaProdukcja.Encje.Bloczek>();

                    #region Parowe

                    // The partner copies flags, info and status from the primary and gets the same
                    // quantity split rule as in UstalPrzewidywaneCzasy. It is then linked back to
                    // the primary, so each entry points at the other.
                    if (przydzial.Sparowany != null)
                    {
                        przydzial.Sparowany.FlagaUwonienia = przydzial.FlagaUwonienia;
                        przydzial.Sparowany.Akordowy = przydzial.Akordowy;
                        var ilosc = przydzial.Ilosc;
                        przydzial.Ilosc = przydzial.Ilosc < 3 ? przydzial.Ilosc / 2 : (System.Math.Ceiling(przydzial.Ilosc / 2));
                        przydzial.Sparowany.Ilosc = ilosc - przydzial.Ilosc;

                        przydzial.Sparowany.DodatkoweInfo = przydzial.DodatkoweInfo;
                        przydzial.Sparowany.StatusPrzydzialu = przydzial.StatusPrzydzialu;
                        przydzial.Sparowany.Bloczki = new System.Collections.Generic.List<adBazaProdukcja.Encje.Bloczek>();
                        przydzial.Sparowany.Sparowany = przydzial;
                    }

                    #endregion

                    // Order matters here through short-circuiting. The partner is inserted only
                    // after the primary succeeds, and ZapiszTylkoSparowany runs only after the
                    // partner's insert succeeds. An f_gdzie index of 1 or 2 sets the second
                    // argument, 2 sets the third and 3 sets the fourth; index 0 leaves all three
                    // false.
                    if (
                        Program.BazaProdukcji.WstawNowyPrzydzial
                        (
                            przydzial, f_gdzie.SelectedIndex == 1 || f_gdzie.SelectedIndex == 2, f_gdzie.SelectedIndex == 2, f_gdzie.SelectedIndex == 3, false) &&
                            (
                                przydzial.Sparowany == null ||
                                (Program.BazaProdukcji.WstawNowyPrzydzial(przydzial.Sparowany, f_gdzie.SelectedIndex == 1 || f_gdzie.SelectedIndex == 2, f_gdzie.SelectedIndex == 2, f_gdzie.SelectedIndex == 3, false)
                                &&
                                przydzial.ZapiszTylkoSparowany()))
                    )
                    {
                        // Both entities of a pair are reported. The order's mode is refreshed
                        // after each successful write.
                        przydzialyDoZapisu.Add(przydzial);
                        if (przydzial.Sparowany != null)
                            przydzialyDoZapisu.Add(przydzial.Sparowany);
                        przydzial.PozycjaZlecenia.Zlecenie.OdswiezTryb(false);
                    }
                    else
                    {
                        // On a failed write, the entries already saved in this loop are still
                        // returned through ValuePrzydzialy. Abort tells the caller that the batch
                        // stopped part way through.
                        System.Windows.Forms.MessageBox.Show("Błąd zapisu do bazy danych.", "Błąd dodawania Przydziału", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

                        ValuePrzydzialy = przydzialyDoZapisu.ToArray();
                        this.DialogResult = System.Windows.Forms.DialogResult.Abort;
                        Close();
                        return;
                    }
                }

                // The wait form is closed, with any errors ignored, before the result is handed
                // back.
                try
                {
                    try
                    {
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                    }
                    catch
                    {
                    }
                }
                catch { }

                #endregion

                // OK, together with every saved entity, partners included.
                ValuePrzydzialy = przydzialyDoZapisu.ToArray();
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
            else
                System.Windows.Forms.MessageBox.Show("Nie wszystkie dane są uzupełnione poprawnie.", "Błędne dane", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Walidacja
        /// </summary>
        /// <returns>TRUE OK</returns>
        private bool Walidacja()
        {
            // The loop never returns early, so every row gets its error marks in a single pass.
            bool dane_OK = true;
            foreach (System.Windows.Forms.DataGridViewRow row in f_pozycja.Rows)
            {
                var przydzial = (adBazaProdukcja.Encje.Przydział)row.Cells[0].Value;
                //pracownik
                row.Cells[Column8.Index].ErrorText = "";
                // A row fails if its worker, or its partner's worker, is missing. The error text
                // is cleared just before this check, so rows that were corrected lose their mark.
                if (przydzial.StanowiskoPracownika == null || (przydzial.Sparowany != null && przydzial.Sparowany.StanowiskoPracownika == null))
                {
                    row.Cells[Column8.Index].ErrorText = "Wybierz pracownika";
                    dane_OK = false;
                }

                row.Cells[Column10.Index].ErrorText = "";
                // Quantities must be positive on both sides of a pair; zero counts as an error.
                if (przydzial.Ilosc <= 0 || (przydzial.Sparowany != null && przydzial.Sparowany.Ilosc <= 0))
                {
                    row.Cells[Column10.Index].ErrorText = "Błędna ilość";
                    dane_OK = false;
                }
            }

            return dane_OK;
        }

        /// <summary>
        /// Event: Rezygnacja z zapisu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAnuluj_Click(object sender, System.EventArgs e)
        {
            // No result is returned on cancel. Setting DialogResult closes the form when it is
            // shown as a modal dialog.
            ValuePrzydzialy = null;
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void f_pozycja_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
        {
            // The worker column is formatted only when the shift setting is on; otherwise the cell
            // keeps its default text.
            if (Ustawienia.Handler.ParametryOgolne.Zmianowki)
            {
                if (e.ColumnIndex == Column8.Index)
                {
                    var pr = (adBazaProdukcja.Encje.Przydział)f_pozycja.Rows[e.RowIndex].Cells[0].Value;
                    if (pr.StanowiskoPracownika != null)
                    {
                        if (pr.Sparowany == null)
                        {
                            if (pr.StanowiskoPracownika.Rola == adBazaProdukcja.Encje.Rola.Pracownik)
                            {
                                // Shows the station's shift workers in order, joined by " >> ", so
                                // two workers appear as "first >> second".
                                e.Value = string.Join(" >> ", pr.StanowiskoPracownika.PracownicyZmian().Select(p => p.ToString()));

                                // The cell turns green when any feature of the product matches the
                                // worker's recommended areas for today. The not-recommended test
                                // runs afterwards, so pink wins when both match. With no match the
                                // colour is left unchanged.
                                if (pr.PozycjaZlecenia.TowarGT.Cechy.Count(c => pr.StanowiskoPracownika.Pracownik.ObszaryNaDzien(System.DateTime.Now, adBazaProdukcja.Encje.RodzajObszaru.Zalecany).Select(z => z.CechaTowaru_Id).Contains(c.CechaTowaru_Id)) > 0)
                                {
                                    e.CellStyle.BackColor = System.Drawing.Color.LightGreen;
                                }
                                ;
                                if (pr.PozycjaZlecenia.TowarGT.Cechy.Count(c => pr.StanowiskoPracownika.Pracownik.ObszaryNaDzien(System.DateTime.Now, adBazaProdukcja.Encje.RodzajObszaru.Niezalecany).Select(z => z.CechaTowaru_Id).Contains(c.CechaTowaru_Id)) > 0)
                                {
                                    e.CellStyle.BackColor = System.Drawing.Color.Pink;
                                }
                                ;
                            }
                            else
                            {
                                // Stations whose role is not Pracownik show plain text on white.
                                e.Value = pr.StanowiskoPracownika.ToString();
                                e.CellStyle.BackColor = System.Drawing.Color.White;
                            }
                        }
                        else
                        {
                            // A pair shows both shift chains joined by " + ", on a white
                            // background.
                            e.Value = string.Join(" >> ", pr.StanowiskoPracownika.PracownicyZmian().Select(p => p.ToString())) + " + " + string.Join(" >> ", pr.Sparowany.StanowiskoPracownika.PracownicyZmian().Select(p => p.ToString()));
                            e.CellStyle.BackColor = System.Drawing.Color.White;
                        }
                        ;
                    }
                    else
                        e.CellStyle.BackColor = System.Drawing.Color.White;
                }
            }
        }
    }
}

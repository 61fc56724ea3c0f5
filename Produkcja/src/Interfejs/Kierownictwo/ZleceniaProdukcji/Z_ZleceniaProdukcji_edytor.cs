/*
 * Loads production orders into a filterable grid and handles two toolbar actions. On each list
 * load, the filter panel's options are built once, and then a custom-solution hook may take over
 * the load. Otherwise the orders are read with the selected filter values into the shared
 * ZleceniaProdukcji_lista and turned into a DataTable bound to the grid, with the layout saved
 * before and restored after. The cleanup button cancels every order in withdrawal status, and the
 * wizard handler clears the shared buffor before the list is reloaded.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using tordeTo;
using tordeTo.Encje;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.UstawieniaProdukcja;
using adBazaProdukcja.Encje;
using Produkcja.SferaSubiekt;
using System.Data.SqlClient;
using Produkcja;
using ProdukcjaNX;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class Z_ZleceniaProdukcji : UserControl, IZakladkaNV
    {
        /// <summary>
        /// Rebuilds the order grid from the current filter values. The column order of the
        /// DataTable built below is what the index-based formatting calls rely on.
        /// </summary>
        private void adGridScheme2_ZaladujListe(object sender, EventArgs e)
        {
            // FiltryWczytane is set only after every filter is filled, so later reloads keep the
            // user's chosen filter values instead of rebuilding the options.
            if (!adGridScheme2.FiltryWczytane)
            {
                Uzytkownik[] UżytkownicyLista, UżytkownicyKierownicyLista; 
                // Two separate lists are read: ordinary workers and managers. Both feed the same
                // manager filter (Filtr2).
                Uzytkownik.Wczytaj_WgRoli(out UżytkownicyLista, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, Rola.Pracownik);
                Uzytkownik.Wczytaj_WgRoli(out UżytkownicyKierownicyLista, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, Rola.Kierownik);
                adGridScheme2.Filtr1.NapisDefault = "(Anulowane i Zakończone)";
                adGridScheme2.Filtr1.WartoscDefault = null;
                // The default option carries a null value, which reaches the order query as a null
                // StatusZlecenia?, while its label reads as cancelled and completed.
                adGridScheme2.Filtr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(ExStatusZlecenia.GetNapis(StatusZlecenia.AnulowaneZakonczone), StatusZlecenia.AnulowaneZakonczone, false), false, false);
                adGridScheme2.Filtr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(ExStatusZlecenia.GetNapis(StatusZlecenia.Zakonczone), StatusZlecenia.Zakonczone, false), false, false);
                adGridScheme2.Filtr2.NapisDefault = "(dowolnego)";
                adGridScheme2.Filtr2.WartoscDefault = null;
                if (UżytkownicyLista.Count() > 0) foreach (Uzytkownik u in UżytkownicyLista)
                    {
                        adGridScheme2.Filtr2.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(u.ToString(), u, false), false, false);
                        // The logged-in user is preselected and also stored as the default, so
                        // resetting the filter returns to that user rather than to "(dowolnego)".
                        if (u.Id == Ustawienia.Handler.WybranyUżytkownik.Id)
                        {
                            adGridScheme2.Filtr2.UstawWartosc(u, true);
                            adGridScheme2.Filtr2.OpcjaDomyslna = adGridScheme2.Filtr2.WybranaOpcja;
                        }
                    }
                // Managers are sorted by first name and added only if their individual access to
                // production orders is full or edit-only. If the logged-in user matches here, this
                // later selection replaces one made in the worker loop.
                if (UżytkownicyKierownicyLista.Count() > 0) foreach (Uzytkownik u in UżytkownicyKierownicyLista.OrderBy(p => p.Imie))
                        if (Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(u) == DostepDoZlecenProdukcji.PelnyDostep
                            || Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(u) == DostepDoZlecenProdukcji.TylkoEdycja)
                        {
                            adGridScheme2.Filtr2.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(u.ToString(), u, false), false, false);
                            if (u.Id == Ustawienia.Handler.WybranyUżytkownik.Id)
                            {
                                adGridScheme2.Filtr2.UstawWartosc(u, true);
                                adGridScheme2.Filtr2.OpcjaDomyslna = adGridScheme2.Filtr2.WybranaOpcja;
                            }
                        }

                adGridScheme2.Filtr3.NapisDefault = "(dowolnego)";
                adGridScheme2.Filtr3.WartoscDefault = null;
                int[] KontrahenciIDs = null;
                // Only contractors referenced by existing orders are offered. If that list is
                // empty or either query fails, Filtr3 keeps just its default option. Contractors
                // without a head-office address are skipped because the option label is that
                // address's name.
                if (Program.BazaProdukcji.ListaKontrahentowZP(out KontrahenciIDs) && KontrahenciIDs.Count() > 0)
                    if (Program.BazaMagazyn.Kontrahenci.PobierzKontrahentow(out IKontrahentERP[] Kontrahenci, out string blad, KontrahenciIDs))
                        foreach (IKontrahentERP k in Kontrahenci.Where(k => k.AdresSiedziby != null))
                            adGridScheme2.Filtr3.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(k.AdresSiedziby.Nazwa, k, false), false, false);

                adGridScheme2.Filtr4.NapisDefault = "(dowolnym)";
                adGridScheme2.Filtr4.WartoscDefault = null;
                adGridScheme2.Filtr4.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(TrybZlecenia.Prosty.ToString(), TrybZlecenia.Prosty, false), false, false);
                adGridScheme2.Filtr4.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(TrybZlecenia.Kaskadowy.ToString(), TrybZlecenia.Kaskadowy, false), false, false);

                adGridScheme2.FiltrDaty1.Visible = true;
                adGridScheme2.FiltrDaty2.Visible = true;
                adGridScheme2.FiltrDaty3.Visible = true;

                if (Ustawienia.Handler.ParametryOgolne.TrybyZP == DostepneTrybyZP.TylkoProsty) adGridScheme2.Filtr4.Visible = false; // bo nie zmieniaja trybow

                // The creation-date filter starts at the last three months and becomes the reset
                // target, which bounds the first query.
                adGridScheme2.FiltrDaty1.UstawWartosc(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Ostatnie3Miesiace, true, null, null, null);
                adGridScheme2.FiltrDaty1.OpcjaDomyslna = adGridScheme2.FiltrDaty1.WybranaOpcja;

                adGridScheme2.FiltryWczytane = true;
            }

            // When the custom-solution hook returns true, it has handled the load itself, and the
            // layout save, query and restore below are all skipped.
            if (IndywidualneRozwiazania.Rozwiazania.Z_ZleceniaProdukcji_adGridScheme2_ZaladujListe(this, sender, e)) return;

            // The layout is remembered before the columns are cleared and rebound, and it is
            // restored below even when the query returns false.
            adGridScheme2.ZalpamietajUklad();
            // Filtr3 and Filtr4 are read with ?., so a missing selected option passes null (no
            // restriction) instead of throwing.
            if (Zlecenie.Wczytaj_WgStatusuKierownikaUtworzoneTermin_AnulowaneiZakonczone(ref ZleceniaProdukcji_lista, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, (StatusZlecenia?)adGridScheme2.Filtr1.WybranaOpcja.Wartosc, (Uzytkownik)adGridScheme2.Filtr2.WybranaOpcja.Wartosc, adGridScheme2.FiltrDaty1, adGridScheme2.FiltrDaty2, adGridScheme2.FiltrDaty3, (TrybZlecenia?)adGridScheme2.Filtr4.WybranaOpcja?.Wartosc, (IKontrahentERP)adGridScheme2.Filtr3.WybranaOpcja?.Wartosc, buffor))
            {
                // Column positions matter: 0 holds the order object, 1 and 2 the creation and
                // acceptance dates, 5 the deadline, 7 the mode, 10 the source documents and 11 the
                // progress. The calls after binding address these by index.
                System.Data.DataTable dtT = new System.Data.DataTable();
                dtT.Columns.Add("Zlecenie", typeof(Zlecenie));
                dtT.Columns.Add("Utworzono", typeof(DateTime));
                dtT.Columns.Add("Data akceptacji", typeof(DateTime));
                dtT.Columns.Add("Nazwa", typeof(string));
                dtT.Columns.Add("Uwagi", typeof(string));
                dtT.Columns.Add("Termin", typeof(DateTime));
                dtT.Columns.Add("Status", typeof(string));
                dtT.Columns.Add("Tryb", typeof(string));
                dtT.Columns.Add("Kierownik", typeof(string));
                dtT.Columns.Add("Kontrahent", typeof(string));
                dtT.Columns.Add("Na podstawie", typeof(string));
                dtT.Columns.Add("Ukończono", typeof(decimal));
                // Contractors for every listed order are loaded into the buffer in one call, so
                // the per-row GetKontrahentGT lookups below read from it.
                buffor.ZaladujKontrahentGT(ZleceniaProdukcji_lista.Select(z=>z.Kontrahent_Id).ToArray());
                // Rows are sorted by deadline. For a manager workstation with a parent user, the
                // manager text becomes "user (parent user)". A contractor id of 0 or an unknown
                // one shows "(brak)". ZK document numbers are joined with ", ", adding the trimmed
                // original number in parentheses when it is non-blank. Progress is scaled to
                // percent, so an estimate of 0.45 is stored as 45.
                foreach (Zlecenie o in ZleceniaProdukcji_lista.OrderBy(z => z.Termin)) dtT.Rows.Add(o, o.DataUtworzenia, o.DataAkceptacji, o.Nazwa, o.Info, o.Termin, o.StatusZlecenia.ToString(), o.Tryb.ToString(), ((o.Stanowisko.Rola != Rola.Kierownik || o.Stanowisko.Ojciec == null || o.Stanowisko.Ojciec.Użytkownik == null) ? o.Użytkownik.ToString() : o.Użytkownik.ToString() + " (" + o.Stanowisko.Ojciec.Użytkownik.ToString() + ")"), (o.Kontrahent_Id != 0 && buffor.GetKontrahentGT(o.Kontrahent_Id) != null) ? buffor.GetKontrahentGT(o.Kontrahent_Id).ToString() : "(brak)", string.Join(", ", o.Dokumenty[TypDokumentuGT.ZK].Select(d => d.NrPelny + ((d.NrPelnyOryginalu.Trim().Length > 0) ? " (" + d.NrPelnyOryginalu.Trim() + ")" : ""))), o.SzacowanyPostepProcentowySQL(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) * 100);
                adGridScheme2.GridControl.BeginUpdate();
                adGridScheme2.GridView.Columns.Clear();
                // Setting the data source to null first forces the grid to rebuild its columns
                // from the new table rather than keep the previous binding.
                adGridScheme2.GridControl.DataSource = null; adGridScheme2.GridControl.DataSource = dtT;

                // Column 0 holds the raw Zlecenie object and stays visible only in service mode.
                // The mode column (7) is hidden when only the simple mode is available.
                if (!Ustawienia.Handler.TrybSerwisowy) adGridScheme2.UkryjCalkowicieKolumny(0);
                if (Ustawienia.Handler.ParametryOgolne.TrybyZP == DostepneTrybyZP.TylkoProsty) adGridScheme2.UkryjCalkowicieKolumny(7);
                adGridScheme2.UstawTypDatyCzasu(1, 2);
                adGridScheme2.UstawTypDaty(5);
                adGridScheme2.UstawTypProcentPelnyProgressBar(11);
                adGridScheme2.PodlinkujKolumny(10); adGridScheme2.UstawTypDokumentu(10);
                // Filters are paired with columns by position: 1, 2 and 5 go to the three date
                // filters, 6 to status (Filtr1), 7 to mode (Filtr4), 8 to manager (Filtr2) and 9
                // to contractor (Filtr3). The progress column 11 gets null.
                adGridScheme2.WylaczFiltry(new int[] { 1, 2, 5, 6, 7, 8, 9, 11 }, new adKontrolki.GridScheme.adFiltr[] { adGridScheme2.FiltrDaty1, adGridScheme2.FiltrDaty2, adGridScheme2.FiltrDaty3, adGridScheme2.Filtr1, adGridScheme2.Filtr4, adGridScheme2.Filtr2, adGridScheme2.Filtr3, null });
                adGridScheme2.GridControl.EndUpdate();
            }
            adGridScheme2.PrzywrocUklad();
            // The source-documents column is switched to custom sorting after the layout restore
            // on every call, so DevExpress leaves its ordering to a custom sort handler.
            adGridScheme2.GridView.Columns[10].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads all orders and tries to cancel each one in Wycofywane status as the current user
        /// on the first of their workstations. The reservation sync passes the complete-sets flag
        /// for TylkoKomplety or KompletySurowce and the raw-materials flag for TylkoSurowce or
        /// KompletySurowce. The bulk-item feature id is passed only when bulk items are enabled,
        /// otherwise 0.
        /// </summary>
        private void adButton2_Click(object sender, EventArgs e)
        {
            //porządkuje
            if (Zlecenie.Wczytaj_Wszystkie(out Zlecenie[] ListaZP, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                foreach (Zlecenie z in ListaZP.Where(z => z.StatusZlecenia == StatusZlecenia.Wycofywane))
                    if (Program.BazaProdukcji.AnulujZlecenie(out bool KomponentyWyczysczone, z.Id, null, Ustawienia.Handler.WybranyUżytkownik, Ustawienia.Handler.WybranyUzytkownikStanowisko[0], Program.BazaMagazyn))
                    {
                        // These steps run only when AnulujZlecenie returns true. Reservation
                        // sync and the status-change notice follow a successful cancellation;
                        // a failed one shows the error message instead.
                        if (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != RodzajRezerwacjiZaopatrzenia.Brak)
                            Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(z.Id, null, null,
                                Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.TylkoKomplety || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.KompletySurowce,
                                Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.TylkoSurowce || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == RodzajRezerwacjiZaopatrzenia.KompletySurowce, false,
                                Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0,
                                Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne, false, Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych);

                        // Reports the changed order status to the Sfera layer, only for orders
                        // whose cancellation succeeded.
                        Sfera.ZmienionoStatusZP(z.Id);
                    }
                    else
                        MessageBox.Show("Błąd anulowywania zlecenia", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // This appears after the loop regardless of individual failures, and also when reading
            // the orders failed.
            MessageBox.Show("Gotowe");
        }

        /// <summary>
        /// Managers open the wizard with their individual simulation-access setting, and everyone
        /// else opens it without one. Afterwards the buffer is cleared so the reload does not reuse
        /// stale cached data. The list is then refreshed, and the schedule tab is flagged to
        /// refresh on its next use.
        /// </summary>
        [ProdukcjaNV(Name = "Kreator zleceń produkcyjnych", ShortName = "Kreator ZP", IconName = "rozbij_bloczek")]
        private void f_ZP_kreator_Click(object sender, EventArgs e)
        {
            if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik) F_KreatorZlecen.PopUp(Ustawienia.Handler.ParametryIndywidualne.DostepDoSymulacjiKreatoraZlecen(Ustawienia.Handler.WybranyUżytkownik)); else F_KreatorZlecen.PopUp();
            buffor.WyczyscBufory();
            ZleceniaProdukcji_OdswiezListe();
            Program.Kierownictwo_Glowne.z_Harmonogram301.WymusOdswiezenie = true;
        }

        private void adGridScheme1_GridView_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
        }

        private void adGridScheme2_GridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {

        }
    }
}

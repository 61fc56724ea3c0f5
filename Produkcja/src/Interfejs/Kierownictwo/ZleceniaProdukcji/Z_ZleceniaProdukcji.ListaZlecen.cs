/*
 * Loads the production-order list and shows it in a grid. Refreshing from the link label or the
 * "Odśwież" menu item first clears the cached data. On the first call it fills the status,
 * station, client and mode filters and shows the date filters, and a flag keeps this from running
 * again. A custom-solution hook may handle the load itself and return early. Otherwise orders
 * matching the selected filters are loaded into ZleceniaProdukcji_lista and copied into a
 * DataTable, one row per order sorted by deadline. The table is bound to the grid, columns are set
 * up by index between BeginUpdate and EndUpdate, and the saved layout is restored.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adKontrolki;
using adWspolne;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Produkcja.IndywidualneRozwiazania;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.UstawieniaProdukcja;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class Z_ZleceniaProdukcji : System.Windows.Forms.UserControl, IZakladkaNV
    {
        private void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            #region Reset

            // The buffer is cleared only for a link label or for the menu item whose text is
            // "Odśwież". Any other sender, including null, reloads from the cached data.
            if (sender != null && (sender is adKontrolki.GridScheme.adLinkLabel || (sender is System.Windows.Forms.ToolStripMenuItem && ((System.Windows.Forms.ToolStripMenuItem)sender).Text.NaString() == "Odśwież")))
            {
                buffor.WyczyscBufory(false, false);
            }
            #endregion

            #region Filtrowanie

            // Options are added once per control. Setting FiltryWczytane at the end of this block
            // stops later reloads from adding duplicate options.
            if (!adGridScheme1.FiltryWczytane)
            {
                Stanowisko[] Stanowiska;
                Stanowisko.Wczytaj_Wszystkie(out Stanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor);

                adGridScheme1.Filtr1.NapisDefault = "(Aktywne i Wycofane)";
                // The default option carries null, which reaches the loader below as an unset
                // StatusZlecenia?.
                adGridScheme1.Filtr1.WartoscDefault = null;

                adGridScheme1.Filtr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(StatusZlecenia.AktywneIWycofane.GetNapis(), StatusZlecenia.AktywneIWycofane), false, false);
                adGridScheme1.Filtr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(StatusZlecenia.Aktywne.GetNapis(), StatusZlecenia.Aktywne), false, false);
                adGridScheme1.Filtr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(StatusZlecenia.Wycofywane.GetNapis(), StatusZlecenia.Wycofywane), false, false);

                adGridScheme1.Filtr2.NapisDefault = "(dowolne)";
                adGridScheme1.Filtr2.WartoscDefault = null;

                // Stations without a user are dropped, and the rest are ordered by their text.
                List<Stanowisko> Stanowiska2 = Stanowiska.Where(s => s.Użytkownik != null).OrderBy(s => s.ToString()).ToList();

                foreach (Stanowisko Stanowisko in Stanowiska2)
                {
                    // An active Kierownik station with a user is always added. An active
                    // Brygadzista station with a user is added only if that user's access is
                    // PelnyDostep or TylkoEdycja. Every other station is skipped, so a Brygadzista
                    // with any other access level never appears.
                    bool Dodaj = !Stanowisko.Aktywne || Stanowisko.Rola != Rola.Kierownik || Stanowisko.Użytkownik == null ? (!Stanowisko.Aktywne || Stanowisko.Rola != Rola.Brygadzista || Stanowisko.Użytkownik == null ? false : Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(Stanowisko.Użytkownik) == DostepDoZlecenProdukcji.PelnyDostep || Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(Stanowisko.Użytkownik) == DostepDoZlecenProdukcji.TylkoEdycja) : true;
                    if (Dodaj)
                    {
                        adGridScheme1.Filtr2.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(Stanowisko.ToStringAll(), Stanowisko), false, false);

                        // The station of the currently selected user becomes both the selection
                        // and the default, so the list first opens filtered to that user's orders.
                        if (Stanowisko.Uzytkownik_Id == Ustawienia.Handler.WybranyUżytkownik.Id)
                        {
                            adGridScheme1.Filtr2.UstawWartosc(Stanowisko, true);
                            adGridScheme1.Filtr2.OpcjaDomyslna = adGridScheme1.Filtr2.WybranaOpcja;
                        }
                    }
                }

                adGridScheme1.Filtr3.NapisDefault = "(dowolnego)";
                adGridScheme1.Filtr3.WartoscDefault = null;

                int[] KontrahenciZP = null;
                // The client filter is filled only when the id query succeeds and returns at least
                // one id. Clients without a head-office address are skipped.
                if (Program.BazaProdukcji.ListaKontrahentowZP(out KontrahenciZP) && KontrahenciZP.Count() > 0)
                {
                    IKontrahentERP[] Kontrahenci;
                    string Komunikat2;
                    if (Program.BazaMagazyn.Kontrahenci.PobierzKontrahentow(out Kontrahenci, out Komunikat2, KontrahenciZP))
                        foreach (IKontrahentERP Kontrahent in Kontrahenci.Where(k => k.AdresSiedziby != null))
                            adGridScheme1.Filtr3.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(Kontrahent.AdresSiedziby.Nazwa, Kontrahent), false, false);
                }

                adGridScheme1.Filtr4.NapisDefault = "(dowolnym)";
                adGridScheme1.Filtr4.WartoscDefault = null;

                adGridScheme1.Filtr4.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(TrybZlecenia.Prosty.ToString(), TrybZlecenia.Prosty), false, false);
                adGridScheme1.Filtr4.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja(TrybZlecenia.Kaskadowy.ToString(), TrybZlecenia.Kaskadowy), false, false);

                adGridScheme1.FiltrDaty1.Visible = true;
                adGridScheme1.FiltrDaty2.Visible = true;
                adGridScheme1.FiltrDaty3.Visible = true;

                // When only simple mode is allowed, the mode filter is hidden. The Tryb column is
                // hidden later for the same reason.
                if (Ustawienia.Handler.ParametryOgolne.TrybyZP == DostepneTrybyZP.TylkoProsty)
                    adGridScheme1.Filtr4.Visible = false;

                // The first date filter starts at, and resets to, the last 30 days.
                adGridScheme1.FiltrDaty1.UstawWartosc(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Ostatnie30Dni, true);
                adGridScheme1.FiltrDaty1.OpcjaDomyslna = adGridScheme1.FiltrDaty1.WybranaOpcja;

                adGridScheme1.FiltryWczytane = true;
            }
            #endregion
            // When the hook returns true, it has done the load. Everything below, including the
            // layout save and restore, is skipped.
            if (Rozwiazania.Z_ZleceniaProdukcji_adGridScheme1_ZaladujListe(this, sender, e))
                return;
            #region Pobranie listy
            buffor.Liczniktrafien = 0;
            // The layout is saved before the columns are cleared and is restored after this block,
            // whether or not the load succeeds.
            adGridScheme1.ZalpamietajUklad();
            // For the station and client filters, an unselected option passes null. The status and
            // mode filters pass the value of their selected option, which is null for the default
            // entries.
            if (Zlecenie.Wczytaj_WgStatusuKierownikaUtworzoneTermin_AktywneiWycofaneZapisane(
                ref ZleceniaProdukcji_lista, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, (StatusZlecenia?)adGridScheme1.Filtr1.WybranaOpcja.Wartosc,
                adGridScheme1.Filtr2.WybranaOpcja == null ? null : (Stanowisko)adGridScheme1.Filtr2.WybranaOpcja.Wartosc, adGridScheme1.FiltrDaty1, adGridScheme1.FiltrDaty2, adGridScheme1.FiltrDaty3,
                (TrybZlecenia?)adGridScheme1.Filtr4.WybranaOpcja.Wartosc, adGridScheme1.Filtr3.WybranaOpcja == null ? null : (IKontrahentERP)adGridScheme1.Filtr3.WybranaOpcja.Wartosc, buffor))
            #endregion
            {
                // Ready quantities are keyed by order id. They are used only when
                // IloscGotowaHarmonogramu is set.
                Dictionary<int, decimal> gotowe = Program.BazaProdukcji.PostepyGotoweZlecenSQL(ZleceniaProdukcji_lista.Select(z => z.Id).ToArray<int>());

                // The column order fixes the indexes used below: 0 is the order object, 1 and 2
                // are dates with time, 5 is the deadline, 7 is the mode, 10 is "Na podstawie", and
                // 11 and 12 are percentages.
                DataTable tabela = new DataTable();
                tabela.Columns.Add("Zlecenie", typeof(Zlecenie));
                tabela.Columns.Add("Utworzono", typeof(DateTime));
                tabela.Columns.Add("Data akceptacji", typeof(DateTime));
                tabela.Columns.Add("Nazwa", typeof(string));
                tabela.Columns.Add("Uwagi", typeof(string));
                tabela.Columns.Add("Termin", typeof(DateTime));
                tabela.Columns.Add("Status", typeof(string));
                tabela.Columns.Add("Tryb", typeof(string));
                tabela.Columns.Add("Kierownik", typeof(string));
                tabela.Columns.Add("Kontrahent", typeof(string));
                tabela.Columns.Add("Na podstawie", typeof(string));
                tabela.Columns.Add("Szacowany postęp", typeof(decimal));
                tabela.Columns.Add("Gotowe", typeof(decimal));

                // Clients for all orders are loaded in one call, so the GetKontrahentGT lookups in
                // the loop read from the buffer.
                buffor.ZaladujKontrahentGT(ZleceniaProdukcji_lista.Select(z => z.Kontrahent_Id).ToArray<int>());

                // For a Brygadzista station whose parent has a user, Kierownik shows "user (parent
                // user)". The client shows "(brak)" when the id is 0 or not found. "Na podstawie"
                // joins ZK numbers, adding a trimmed, non-blank original number in parentheses, as
                // in "A (B)". Fractions are multiplied by 100, so 0.25 appears as 25. An order
                // missing from the ready map counts as 0.
                foreach (Zlecenie Zlecenie in ZleceniaProdukcji_lista.OrderBy(z => z.Termin))
                    tabela.Rows.Add(
                        Zlecenie, Zlecenie.DataUtworzenia, Zlecenie.DataAkceptacji, Zlecenie.Nazwa, Zlecenie.Info, Zlecenie.Termin, Zlecenie.StatusZlecenia.ToString(), Zlecenie.Tryb.ToString(),
                        Zlecenie.Stanowisko.Rola != Rola.Brygadzista || Zlecenie.Stanowisko.Ojciec == null || Zlecenie.Stanowisko.Ojciec.Użytkownik == null ? Zlecenie.Użytkownik.ToString() : (Zlecenie.Użytkownik.ToString() + " (" + Zlecenie.Stanowisko.Ojciec.Użytkownik.ToString() + ")"),
                        Zlecenie.Kontrahent_Id == 0 || buffor.GetKontrahentGT(Zlecenie.Kontrahent_Id) == null ? "(brak)" : buffor.GetKontrahentGT(Zlecenie.Kontrahent_Id).ToString(), String.Join(", ", Zlecenie.Dokumenty[TypDokumentuGT.ZK].Select(d => (String.Format("{0}{1}", d.NrPelny, d.NrPelnyOryginalu.Trim().Length > 0 ? " (" + d.NrPelnyOryginalu.Trim() + ")" : "")))),
                        Zlecenie.SzacowanyPostepProcentowySQL(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) * 100, (Ustawienia.Handler.ParametryOgolne.IloscGotowaHarmonogramu ? (gotowe.ContainsKey(Zlecenie.Id) ? gotowe[Zlecenie.Id] : 0) * 100 : Zlecenie.SzacowanyPostepProcentowyGotoweSQL(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) * 100)
                    );

                // Grid redraws are held until EndUpdate, so the column rebuild is not painted step
                // by step.
                adGridScheme1.GridControl.BeginUpdate();

                adGridScheme1.GridView.Columns.Clear();
                // The source is set to null before the new table, so the grid rebuilds its columns
                // from the new table's schema.
                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = tabela;

                // Column 0 holds the order object itself, which is visible only in service mode.
                if (!Ustawienia.Handler.TrybSerwisowy)
                    adGridScheme1.UkryjCalkowicieKolumny(0);

                if (Ustawienia.Handler.ParametryOgolne.TrybyZP == DostepneTrybyZP.TylkoProsty)
                    adGridScheme1.UkryjCalkowicieKolumny(7);

                // Columns 1 and 2 show date and time, column 5 shows only a date, and columns 11
                // and 12 are drawn as percentage progress bars.
                adGridScheme1.UstawTypDatyCzasu(1, 2);
                adGridScheme1.UstawTypDaty(5);
                adGridScheme1.UstawTypProcentPelnyProgressBar(11, 12);


                // Column 10, the list of ZK numbers, is shown as links to documents.
                adGridScheme1.PodlinkujKolumny(10);
                adGridScheme1.UstawTypDokumentu(10);

                // Wyłączenie wbudowanych filtrów z kolumn
                adGridScheme1.WylaczFiltry(constWlaczFiltrDlaKolumn: new int[] { 1, 2, 5, 6, 7, 8, 9, 11, 12 }, WlaczoneFiltry: new adKontrolki.GridScheme.adFiltr[] { adGridScheme1.FiltrDaty1, adGridScheme1.FiltrDaty2, adGridScheme1.FiltrDaty3, adGridScheme1.Filtr1, adGridScheme1.Filtr4, adGridScheme1.Filtr2, adGridScheme1.Filtr3, null, null });

                adGridScheme1.GridControl.EndUpdate();
            }

            // The layout is restored after the new columns exist, so sorting and widths saved
            // earlier are applied to them.
            adGridScheme1.PrzywrocUklad();
            // Niestandardowe sortowanie dla kolumny Na podstawie
            adGridScheme1.GridView.Columns[10].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

        }
    }
}

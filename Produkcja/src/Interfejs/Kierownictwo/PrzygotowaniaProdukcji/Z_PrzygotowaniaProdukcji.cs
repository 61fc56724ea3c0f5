/*
 * A production-preparation screen made of tabs; only the first tab's list of production
 * assignments is built here, while the warehouse-stock and urgent-task tabs delegate to embedded
 * child controls. PrzygotowaniaProdukcji_Przygotuj must run first: it creates the shared buffer
 * and style dictionary, prepares the child controls, hides the stock tab when its settings are
 * off, and does the first refresh. OdswiezListe clears the buffer and reloads only the selected
 * tab, and every tab switch calls it again. The assignment loader builds its filter options once,
 * queries assignments with the chosen filters, keeps those in preparation-related statuses and
 * rebinds the grid.
 */
using tordeTo;
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using adKontrolki.GridScheme;
using adWspolne;
using DevExpress.XtraEditors;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji
{
    public partial class Z_PrzygotowaniaProdukcji : UserControl
    {
        /// <summary>
        /// Shared entity buffer passed to queries and child loads; it stays null until
        /// PrzygotowaniaProdukcji_Przygotuj runs, so a refresh before that call would fail on the
        /// first buffer call.
        /// </summary>
        _Buffor buffor = null;

        /// <summary>
        /// Keyed by int and holding Hashtables; the code here only creates it and clears it on
        /// every assignment reload.
        /// </summary>
        Dictionary<int, Hashtable> rowStyle2 = null;

        /// <summary>
        /// The constructor only builds the controls; no data is read until
        /// PrzygotowaniaProdukcji_Przygotuj is called.
        /// </summary>
        public Z_PrzygotowaniaProdukcji()
        {
            InitializeComponent();
        }

        public void PrzygotowaniaProdukcji_Przygotuj(Rola rola, Dictionary<RodzajModulu, bool> moduly)
        {
            buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

            rowStyle2 = new Dictionary<int, Hashtable>();

            // The raw-material order button is switched on only for users with the Magazynier
            // module; for anyone else it keeps its designer state.
            if (Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Magazynier))
            {
                f_zamowSurowce.Enabled = true;
            }
            // Both child controls get the same role and modules before the first refresh, because
            // tabs 4 and 5 call straight into their list loaders.
            z_StanyMagazynkow1.Pracownicy_Przygotuj(rola, moduly);
            z_ListaPilnychZadan1.Pracownicy_Przygotuj(rola, moduly);

            // The stock tab is both disabled and hidden when bulk elements are off or no bulk
            // feature id is set; it then cannot be selected, so its loader is never reached from
            // OdswiezListe.
            if (!Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe || Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId == 0)
            {
                xtraTabPage4.PageEnabled = false;
                xtraTabPage4.PageVisible = false;
            }
            

            // First load for whichever tab the designer left selected.
            OdswiezListe();
        }

        void OdswiezListe()
        {
            // The buffer is cleared before any loader runs, so the selected tab reads its data
            // again instead of reusing entities from an earlier refresh.
            buffor.WyczyscBufory(false, false);

            // The checks are independent, but only one page can be selected, so at most one loader
            // runs; with no selected page nothing loads.
            if (xtraTabControl2.SelectedTabPage != null)

                if (xtraTabControl2.SelectedTabPage == xtraTabPage1)
                    adGridScheme1_ZaladujListe(null, null);

            if (xtraTabControl2.SelectedTabPage != null)
                if (xtraTabControl2.SelectedTabPage == xtraTabPage2)
                    adGridScheme2_ZaladujListe(null, null);

            if (xtraTabControl2.SelectedTabPage != null)
                if (xtraTabControl2.SelectedTabPage == xtraTabPage3)
                    adGridScheme3_ZaladujListe(null, null);

            if (xtraTabControl2.SelectedTabPage != null)
                if (xtraTabControl2.SelectedTabPage == xtraTabPage4)
                    z_StanyMagazynkow1.adGridScheme1_ZaladujListe(null, null);

            if (xtraTabControl2.SelectedTabPage != null)
                if (xtraTabControl2.SelectedTabPage == xtraTabPage5)
                    z_ListaPilnychZadan1.adGridScheme1_ZaladujListe(null, null);
        }

        /// <summary>
        /// Every tab switch reloads the newly shown tab, so its data is re-read each time it is
        /// opened.
        /// </summary>
        private void xtraTabControl2_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            OdswiezListe();
        }



        /***************************
         * LISTA PRZYDZIAŁÓW
         **************************/

        private void adGridScheme1_ZaladujListe(object sender, System.EventArgs e)
        {
            // The style dictionary is emptied before the rows it could describe are rebuilt.
            rowStyle2.Clear();

            Przydział[] przydział = null;

            // Filter options are created only on the first load; later reloads keep the options
            // and whatever the user has selected.
            if (!adGridScheme1.FiltryWczytane)
            {
                Pracownik[] pracownik;
                Stanowisko[] stanowisko;
                if (Pracownik.Wczytaj_Wszystkie(out pracownik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null))
                {
                    adGridScheme1.Filtr1.NapisDefault = "(dowolnego)";
                    adGridScheme1.Filtr1.WartoscDefault = null;

                    // Counts top-level options added so far so that sub-options can be attached by
                    // position; the inactive header, when present, takes position 1.
                    int ile = 0;

                    if (pracownik.Count(p => !p.Aktywny) > 0)
                    {
                        adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("(nieaktywni)", 1), true);
                        ++ile;
                    }

                    // Under 15 active employees gives a flat sorted list; otherwise they are
                    // grouped by the upper-cased first character of their display name. E.g. Adam,
                    // Anna, Bartek: a header "A" is added with Adam and Anna beneath it, while
                    // Bartek, alone in his group, is added directly as a top-level option.
                    if (pracownik.Where(p => p.Aktywny).Count() < 15)
                    {
                        foreach (var p in pracownik.Where(p => p.Aktywny).OrderBy(p => p.ToString()))
                            adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja(p.ToString(), p));
                    }
                    else
                    {
                        var pgroup = pracownik
                            .Where(p => p.Aktywny)
                            .GroupBy(c => c.ToString().ToUpper()[0])
                            .Select(c => new Tuple2<char, Pracownik[]>(c.Key, c.ToArray()))
                            .OrderBy(x => x.Item1);

                        foreach (var pg in pgroup)
                        {
                            if (pg.Item2.Count() == 1)
                            {
                                FiltrOpcja fo1 = new FiltrOpcja(pg.Item2[0].ToString(), pg.Item2[0]);
                                adGridScheme1.Filtr1.DodajOpcje(fo1);
                                ++ile;
                            }
                            else
                            {
                                // The letter header carries a null value and is added with the
                                // same true flag as the inactive header; its members become
                                // sub-options at the header's position.
                                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja(pg.Item1.NaString(), null), true);
                                ++ile;

                                foreach (var p in pg.Item2.OrderBy(x => x.ToString()))
                                {
                                    FiltrOpcja fo2 = new FiltrOpcja(p.ToString(), p);
                                    adGridScheme1.Filtr1.DodajPodOpcje(ile, fo2);
                                }
                            }
                        }
                    }

                    // Inactive employees go under position 1, the inactive header. If there are
                    // none, this loop adds nothing and position 1 is never used.
                    foreach (var p in pracownik.Where(p => !p.Aktywny).OrderBy(p => p.ToString()))
                    {
                        adGridScheme1.Filtr1.DodajPodOpcje(1, new FiltrOpcja(p.ToString(), p));
                    }

                    // Whichever option is selected once the list is built is stored as this
                    // filter's default option.
                    adGridScheme1.Filtr1.OpcjaDomyslna = adGridScheme1.Filtr1.WybranaOpcja;
                }

                // Stations are read through the buffer, unlike employees; the returned flag is not
                // checked.
                Stanowisko.Wczytaj_Wszystkie(out stanowisko, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor);

                adGridScheme1.Filtr2.NapisDefault = "(dowolnego)";
                adGridScheme1.Filtr2.WartoscDefault = null;
                // Filter 2 lists only brigade-leader stations and filter 3 only manager stations,
                // both sorted by their full text.
                foreach (var s in stanowisko.Where(s => s.Rola == Rola.Brygadzista).OrderBy(p => p.ToStringAll()))
                    adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja(s.ToStringAll(), s));

                adGridScheme1.Filtr3.NapisDefault = "(dowolnego)";
                adGridScheme1.Filtr3.WartoscDefault = null;
                foreach (var s in stanowisko.Where(s => s.Rola == Rola.Kierownik).OrderBy(p => p.ToStringAll()))
                {
                    adGridScheme1.Filtr3.DodajOpcje(new FiltrOpcja(s.ToStringAll(), s));
                    // The manager filter is preset to the station of the logged-in user. If
                    // several stations match, the last one in sort order wins.
                    if (Ustawienia.Handler.WybranyUzytkownikStanowiska(s.Id))
                    {
                        adGridScheme1.Filtr3.UstawWartosc(s, true);
                        adGridScheme1.Filtr3.OpcjaDomyslna = adGridScheme1.Filtr3.WybranaOpcja;
                    }
                }

                // A yes/no filter whose default is false, shown as "(nie)"; choosing "tak" sets
                // the brygad flag used below.
                adGridScheme1.Filtr4.NapisDefault = "(nie)";
                adGridScheme1.Filtr4.WartoscDefault = false;
                adGridScheme1.Filtr4.DodajOpcje(new FiltrOpcja("tak", true));
                adGridScheme1.Filtr4.UstawWartoscEquals(false, true);
                adGridScheme1.Filtr4.OpcjaDomyslna = adGridScheme1.Filtr4.WybranaOpcja;

                adGridScheme1.FiltrDaty1.Visible = true;
                adGridScheme1.FiltryWczytane = true;
            }
                      

            buffor.Liczniktrafien = 0;

            // The layout is saved before the columns are cleared and rebuilt and is restored at
            // the end, even when the query fails.
            adGridScheme1.ZalpamietajUklad();

            // The query is filtered by employee, brigade-leader station, manager station and the
            // date filter; filters 2 and 3 are null-checked first. When it returns false the grid
            // is left with its previous data.
            if (Przydział.Wczytaj_WgPracownikaBrygadzistyKierownikaDataRozpoczeciaDataZakonczeniaTermin(
                    ref przydział, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, 
                    null, null,
                    (Pracownik)adGridScheme1.Filtr1.WybranaOpcja.Wartosc,
                    adGridScheme1.Filtr2.WybranaOpcja == null ? null : (Stanowisko)adGridScheme1.Filtr2.WybranaOpcja.Wartosc,
                    adGridScheme1.Filtr3.WybranaOpcja == null ? null : (Stanowisko)adGridScheme1.Filtr3.WybranaOpcja.Wartosc, true,
                    null, null,
                    adGridScheme1.FiltrDaty1,
                    buffor))
            {
                // Column order matters because later calls address columns by index: 0 entity, 1
                // flag, 5 employee, 6 brigade leader, 7 manager, 12 work status, 13 deadline, 14
                // quantity, 15 time. The flag cell is "Opis: Uwaga" or empty, and a non-empty
                // delivery code is appended to the product name as " [code]".
                DataTable dt2 = new DataTable();
                dt2.Columns.Add("Encja", typeof(Przydział));
                dt2.Columns.Add("FW", typeof(string));
                dt2.Columns.Add("Produkcja", typeof(string));
                dt2.Columns.Add("Symbol", typeof(string));
                dt2.Columns.Add("Wyrób gotowy", typeof(string));
                dt2.Columns.Add("Pracownik", typeof(string));
                dt2.Columns.Add("Brygadzista", typeof(string));
                dt2.Columns.Add("Kierownik", typeof(string));
                dt2.Columns.Add("Zlecenie", typeof(string));
                dt2.Columns.Add("Na podstawie", typeof(string));
                dt2.Columns.Add("Dopuszczone do produkcji", typeof(bool));
                dt2.Columns.Add("Status wydania", typeof(string));
                dt2.Columns.Add("Status pracy", typeof(string));
                dt2.Columns.Add("Termin", typeof(DateTime));
                dt2.Columns.Add("Zlecono", typeof(decimal));
                dt2.Columns.Add("Czas", typeof(TimeSpan));

                // The negated chain keeps an assignment only when its status is DoPrzygotowania,
                // W_kolejce, PrzygotowaneCzesciowo or W_tolku; Spauzowane is also kept, and every
                // other status is dropped.
                przydział = przydział.Where(p =>
                        !(p.StatusPrzydzialu != StatusPrzydzialu.DoPrzygotowania
                        && p.StatusPrzydzialu != StatusPrzydzialu.W_kolejce
                        && p.StatusPrzydzialu != StatusPrzydzialu.PrzygotowaneCzesciowo
                        && p.StatusPrzydzialu != StatusPrzydzialu.W_kolejce
                        && p.StatusPrzydzialu != StatusPrzydzialu.PrzygotowaneCzesciowo
                        && p.StatusPrzydzialu != StatusPrzydzialu.W_kolejce
                        && p.StatusPrzydzialu != StatusPrzydzialu.W_tolku
                        && p.StatusPrzydzialu != StatusPrzydzialu.W_tolku)
                        || p.StatusPrzydzialu == StatusPrzydzialu.Spauzowane).ToArray();

                // Order items are loaded before orders, because the order ids are read from each
                // assignment's PozycjaZlecenia.
                buffor.ZaladujPozycjaZlecenia(przydział.Select(p => p.PozycjaZlecenia_Id).ToArray());
                buffor.ZaladujZlecenie(przydział.Select(p => p.PozycjaZlecenia).Select(p => p.Zlecenie_Id).ToArray());
                buffor.ZaladujProdukcje(przydział.Select(p => p.Produkcja_Id).ToArray());

                // Set only when filter 4 has a selection whose value is true.
                bool brygad = false;
                if (adGridScheme1.Filtr4.WybranaOpcja != null && (bool)adGridScheme1.Filtr4.WybranaOpcja.Wartosc)
                    brygad = true;

                // With brygad false the condition keeps only assignments on Pracownik-role
                // stations; with it true every assignment is kept. Rows are listed by descending
                // Id. Brigade-leader stations show "(na brygadę)", other stations list their shift
                // workers joined by " >> ". The admitted flag is false only for DoPrzygotowania
                // and W_kolejce. Piecework time is finalization minus start, or zero without a
                // production; otherwise the block durations are summed and truncated to whole
                // seconds, e.g. blocks of 1h30m and 45m give 8100 s, 02:15:00.
                foreach (var p in przydział
                            .Where(p => !(brygad || p.StanowiskoPracownika.Rola != Rola.Pracownik) || brygad)
                            .OrderByDescending(p => p.Id))
                    dt2.Rows.Add(
                        p,
                        p.FlagaWlasna == null ? "" : $"{p.FlagaWlasna.Opis}: {p.FlagaWlasnaUwaga}",
                        p.ToString(),
                        p.PozycjaZlecenia.Symbol,
                        p.PozycjaZlecenia.Nazwa + (p.PozycjaZlecenia.KodDostawy == "" ? "" : $" [{p.PozycjaZlecenia.KodDostawy}]"),
                        p.StanowiskoPracownika.Rola == Rola.Brygadzista ? "(na brygadę)" : String.Join(" >> ", p.StanowiskoPracownika.PracownicyZmian().Select(u => u.ToString().Trim())),
                        p.Brygadzista,                        
                        p.PozycjaZlecenia.Zlecenie.Użytkownik,
                        p.PozycjaZlecenia.Zlecenie.Nazwa,
                        string.Join(", ", p.PozycjaZlecenia.Zlecenie.Dokumenty[TypDokumentuGT.ZK].Select(
                            d => $"{d.NrPelny}{(d.NrPelnyOryginalu.Trim().Length > 0 ? $" ({d.NrPelnyOryginalu.Trim()})" : "")}")),
                        Convert.ToBoolean((p.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania || p.StatusPrzydzialu == StatusPrzydzialu.W_kolejce) ? 0 : 1),
                        p.WydanoJuzWszystkieElementy ? "Całkowite" : (p.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania || p.StatusPrzydzialu == StatusPrzydzialu.W_kolejce) ? "Brak wydań" : "Częściowe",
                        ExStatusPrzydziału.GetNapis(p.StatusPrzydzialu),
                        p.PozycjaZlecenia.TerminRealizacji(),
                        p.Ilosc,
                        p.Akordowy ? p.Produkcja == null ? TimeSpan.Zero : (p.Produkcja.DataFinalizacji - p.DataStartu) : new TimeSpan(0, 0, (int)p.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds)));

                // Clearing the columns and the data source before rebinding makes the grid
                // generate its columns again from the new table.
                adGridScheme1.GridControl.BeginUpdate();
                adGridScheme1.GridView.Columns.Clear();
                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = dt2;

                // The entity column is hidden outside service mode.
                if (!Ustawienia.Handler.TrybSerwisowy)
                    adGridScheme1.UkryjCalkowicieKolumny(0);

                // The flag column is fixed at 25 px and hidden entirely when flags are not shown
                // for production assignments.
                adGridScheme1.GridView.Columns[1].MaxWidth = 25;
                adGridScheme1.GridView.Columns[1].MinWidth = 25;
                if (!Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(TypObiektuEncji.PrzydzialProdukcji)) adGridScheme1.UkryjCalkowicieKolumny(1);
                // Format by index: 13 as a date, 14 as a decimal, 15 as HH:mm:ss.
                adGridScheme1.UstawTypDaty(13);
                adGridScheme1.UstawTypDecimal(14);
                adGridScheme1.UstawTypCzasuHHmmss(15);
                // Pairs grid columns 5, 6, 7 and 12 with filters 1, 2, 3 and the date filter, in
                // that order.
                adGridScheme1.WylaczFiltry(
                    new int[] { 5, 6, 7, 12 },
                    new adFiltr[] { adGridScheme1.Filtr1, adGridScheme1.Filtr2, adGridScheme1.Filtr3, adGridScheme1.FiltrDaty1 });

                // Columns 2, 4, 8 and 9 (production, product, order and the documents it is based
                // on) are set up as links.
                adGridScheme1.PodlinkujKolumny(2, 4, 8, 9);

                adGridScheme1.GridControl.EndUpdate();
            }

            adGridScheme1.PrzywrocUklad();
        }

        /// <summary>
        /// Controls used above include f_zamowSurowce, enabled for warehouse users, and
        /// xtraTabPage4, hidden by the bulk-element settings.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel13;
        private adKontrolki.adGrupa groupControl9;
        private DevExpress.XtraEditors.SimpleButton f_pokaz1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private adKontrolkiADVv2.adGridSchemeAdv adGridScheme2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private adKontrolkiADVv2.adGridSchemeAdv adGridScheme3;
        private DevExpress.XtraEditors.SimpleButton f_zamowSurowce;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage5;
        private Pracownicy.Z_StanyMagazynkow z_StanyMagazynkow1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.SimpleButton f_pokaz3;
        private adKontrolkiADVv2.adGridSchemeAdv adGridScheme1;
        private DevExpress.XtraEditors.SimpleButton f_pokaz2;
        private Pracownicy.Z_ListaPilnychZadan z_ListaPilnychZadan1;
    }
}

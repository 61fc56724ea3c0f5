/*
 * Shows the labels created or printed in the last 14 days by server time, lets the user narrow and
 * scroll the list, and reprints the label chosen on the print tile. The four kinds are production
 * stickers, order-item tags, pallets and simple stickers. Etykiety_OdswiezListe2 loads these from
 * the production database and builds a DataTable whose first column holds the entity object
 * itself, then binds it to the grid. The Wybrana* properties read that object back from the first
 * selected row, and f_wybierz_ItemClick uses them to choose which print dialog to open. The list
 * is rebuilt on the grid refresh button, the Szukaj tile, Enter in the filter box and after every
 * print, and each rebuild starts by clearing the shared buffer.
 */
using System;

using System.Linq;
using System.Windows.Forms;
using Produkcja.IndywidualneRozwiazania;

namespace Produkcja.Interfejs.Pracownicza.Zestawienia {
    public partial class Z_WyborEtykiety : UserControl {
        /// <summary>
        /// Lookup cache for goods, workstations, assignments and order positions. Each refresh
        /// clears it, then bulk-loads it before building rows, so the GetTowarGT calls inside the
        /// filters and row builders read data loaded for that refresh.
        /// </summary>
        adBazaProdukcja.Encje._Buffor buffor;

        #region konstruktor

        public Z_WyborEtykiety() {
            InitializeComponent();
            // Built after InitializeComponent on the three program databases and kept for the life
            // of the control; only its contents are reset per refresh.
            buffor = new adBazaProdukcja.Encje._Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
        }

        #endregion

        #region wybrane etykiety

        /// <summary>
        /// Takes only the first index from GetSelectedRows, because the grid allows multi-select.
        /// The row is cast to DataRowView, and column 0 holds the entity stored there when the
        /// table was built. Returns null when no row is selected, when column 0 holds another kind
        /// of label, or when any step throws, for example if the row is not a DataRowView.
        /// </summary>
        public adBazaProdukcja.Encje.Produkcja WybranaProdukcja {
            get {
                try {
                    if (adGridScheme1.GridView.SelectedRowsCount > 0) {
                        object wiersz = adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                        System.Data.DataRowView wierszDanych = (System.Data.DataRowView)wiersz;
                        if (wierszDanych.Row.ItemArray[0] is adBazaProdukcja.Encje.Produkcja)
                            return (adBazaProdukcja.Encje.Produkcja)wierszDanych.Row.ItemArray[0];
                        return null;
                    }
                    return null;
                }
                catch {
                    return null;
                }
            }
        }

        /// <summary>
        /// Same lookup as WybranaProdukcja, but matches rows built from the tag list. Those rows
        /// carry "Zawieszka" in the Rodzaj column.
        /// </summary>
        public adBazaProdukcja.Encje.EtykietaPozycjiZlecenia WybranaZawieszka {
            get {
                try {
                    if (adGridScheme1.GridView.SelectedRowsCount > 0) {
                        object wiersz = adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                        System.Data.DataRowView wierszDanych = (System.Data.DataRowView)wiersz;
                        if (wierszDanych.Row.ItemArray[0] is adBazaProdukcja.Encje.EtykietaPozycjiZlecenia)
                            return (adBazaProdukcja.Encje.EtykietaPozycjiZlecenia)wierszDanych.Row.ItemArray[0];
                        return null;
                    }
                    return null;
                }
                catch {
                    return null;
                }
            }
        }


        /// <summary>
        /// Same lookup, matching pallet rows. Those rows only exist when the else branch of the
        /// refresh ran.
        /// </summary>
        public adBazaProdukcja.Encje.Paleta WybranaPaleta {
            get {
                try {
                    if (adGridScheme1.GridView.SelectedRowsCount > 0) {
                        object wiersz = adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                        System.Data.DataRowView wierszDanych = (System.Data.DataRowView)wiersz;
                        if (wierszDanych.Row.ItemArray[0] is adBazaProdukcja.Encje.Paleta)
                            return (adBazaProdukcja.Encje.Paleta)wierszDanych.Row.ItemArray[0];
                        return null;
                    }
                    return null;
                }
                catch {
                    return null;
                }
            }
        }


        /// <summary>
        /// Same lookup, matching simple-sticker rows. Like pallets, these are only added in the
        /// else branch of the refresh.
        /// </summary>
        public adBazaProdukcja.Encje.Naklejka WybranaNaklejka {
            get {
                try {
                    if (adGridScheme1.GridView.SelectedRowsCount > 0) {
                        object wiersz = adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                        System.Data.DataRowView wierszDanych = (System.Data.DataRowView)wiersz;
                        if (wierszDanych.Row.ItemArray[0] is adBazaProdukcja.Encje.Naklejka)
                            return (adBazaProdukcja.Encje.Naklejka)wierszDanych.Row.ItemArray[0];
                        return null;
                    }
                    return null;
                }
                catch {
                    return null;
                }
            }
        }


        #endregion

        #region metody

        /// <summary>
        /// Rebuilds the whole list from the database on every call, and the filter text is applied
        /// here while rows are added, not by the grid. A new search therefore always means a full
        /// reload. If any of the four loads fails, the grid keeps its previous data, but the layout
        /// is still restored at the end.
        /// </summary>
        public void Etykiety_OdswiezListe2() {
            #region czyszczenie buforów, walidacja i zmienne

            buffor.WyczyscBufory(false, false);

            if (!adGridScheme1.FiltryWczytane) {
                adGridScheme1.FiltryWczytane = true;
            }

            // When delivery codes or either pallet-production mode is on, the filter also matches
            // delivery codes. The same three settings decide below whether column 11 is shown.
            bool kody = false;
            if (Ustawienia.Handler.ParametryMontazysta.KodyDostaw || Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowa || Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowaAdv)
                kody = true;

            #endregion

            #region wczytanie danych

            // Paired with PrzywrocUklad at the end of the method, which runs whether or not
            // loading succeeded. The layout is saved before the columns are cleared and
            // regenerated.
            adGridScheme1.ZalpamietajUklad();

            adBazaProdukcja.Encje.Produkcja[] dane_Prod = null;
            adBazaProdukcja.Encje.Paleta[] dane_Palety = null;
            adBazaProdukcja.Encje.Naklejka[] dane_Naklejka = null;

            // The four loads are chained with &&, so a false result stops the later loads and
            // skips the whole table build. Each call takes the server date at midnight minus 14
            // days. For example, if the server clock reads day D at 15:30, the cutoff is day D-14
            // at 00:00.
            if (adBazaProdukcja.Encje.Produkcja.Wczytaj_WgDatyFinalizacjiIDruku(ref dane_Prod, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor, Program.BazaProdukcji.CzasSerwera(false).Date.AddDays(-14)) &&
            adBazaProdukcja.Encje.EtykietaPozycjiZlecenia.Wczytaj_WgDatyUtworzeniaIDruku(out var dane_EtyZlec, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor, Program.BazaProdukcji.CzasSerwera(false).Date.AddDays(-14)) &&
            adBazaProdukcja.Encje.Paleta.Wczytaj_WgDatyUtworzeniaIDruku(out dane_Palety, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor, Program.BazaProdukcji.CzasSerwera(false).Date.AddDays(-14)) &&
            adBazaProdukcja.Encje.Naklejka.Wczytaj_WgDatyUtworzeniaIDruku(out dane_Naklejka, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor, Program.BazaProdukcji.CzasSerwera(false).Date.AddDays(-14))) {
                #endregion

                #region budowa i perparacja tabeli

                // Later code addresses the columns by index: 0 is the entity, 4 the date, 9 and 10
                // the quantities, 11 the delivery code. Inserting or reordering columns here
                // shifts all of those.
                System.Data.DataTable table = new System.Data.DataTable();
                table.Columns.Add("Etykieta", typeof(object));
                table.Columns.Add("Rodzaj", typeof(string));
                table.Columns.Add("Unikalny numer", typeof(string));
                table.Columns.Add("Stacja robocza", typeof(string));
                table.Columns.Add("Data utworzenia", typeof(DateTime));
                table.Columns.Add("Pracownik", typeof(string));
                table.Columns.Add("Stanowisko", typeof(string));
                table.Columns.Add("Symbol wyrobu", typeof(string));
                table.Columns.Add("Nazwa wyrobu", typeof(string));
                table.Columns.Add("Ilość początkowa", typeof(decimal));
                table.Columns.Add("Ilość pozostała", typeof(decimal));
                table.Columns.Add("Kod dostawy", typeof(string));

                // Lookups are loaded in bulk before any row is built. These calls sit outside any
                // try, so every production item must have a non-null Przydzial by the time its
                // PozycjaZlecenia_Id is read.
                buffor.ZaladujStacjeRobocze();
                buffor.ZaladujTowaryGT(dane_Prod.Select(w => w.Id_tw).ToArray());
                buffor.ZaladujTowaryGT(dane_EtyZlec.Select(e => e.Towar_Id).ToArray());
                buffor.ZaladujTowaryGT(dane_Palety.Select(w => w.Id_tw).ToArray());
                buffor.ZaladujTowaryGT(dane_Naklejka.Select(w => w.Id_tw).ToArray());
                buffor.ZaladujPrzydzialy(dane_Prod.Select(w => w.Przydzial_Id).ToArray());
                buffor.ZaladujPozycjaZlecenia(dane_Prod.Select(w => w.Przydzial.PozycjaZlecenia_Id).ToArray());

                // In the branch chosen by this tax-number check, only production stickers and tags
                // are listed, and production items whose goods belong to either of the two groups
                // tested below are skipped. Pallets and simple stickers appear only in the else
                // branch.
                if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo) {
                    #endregion

                    #region ręczne dodawanie do tabeli

                    #region  produkcja

                    // Production stickers are listed only when their printing setting is not
                    // BrakObslugi.
                    if (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukowanieEtykietWP != Produkcja.UstawieniaProdukcja.DrukowanieEtykiet.BrakObslugi) {
                        // An empty filter matches every item. Otherwise the test is a
                        // case-insensitive substring match on goods name, goods symbol or worker,
                        // plus delivery code when kody is set. For example, "ab" matches the
                        // symbol "XAB-1". Missing goods or a null worker count as an empty string
                        // here, so they just fail to match.
                        foreach (var w in dane_Prod.Where(w =>
                                    (f_filtr.Text.Length > 0 && (buffor.GetTowarGT(w.Id_tw)?.Nazwa ?? "").ToLower().Contains(f_filtr.Text.ToLower())) ||
                                    (f_filtr.Text.Length > 0 && (buffor.GetTowarGT(w.Id_tw)?.Symbol ?? "").ToLower().Contains(f_filtr.Text.ToLower())) ||
                                    (f_filtr.Text.Length > 0 && (w.Pracownik?.ToString() ?? "").ToLower().Contains(f_filtr.Text.ToLower())) ||
                                    (f_filtr.Text.Length > 0 && kody && w.Przydzial.PozycjaZlecenia.KodDostawy.ToLower().Contains(f_filtr.Text.ToLower())) ||
                                    f_filtr.Text.Length == 0).OrderByDescending(w => w.DataFinalizacji)) {
                            // Any exception while building a row, such as missing goods in the
                            // buffer or a null workstation, drops only that row; the rest of the
                            // list is still built.
                            try {
                                if (buffor.GetTowarGT(w.Id_tw).GrupaTowaru_Id == IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_GrupaKosze || buffor.GetTowarGT(w.Id_tw).GrupaTowaru_Id == IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_GrupaKosze2)
                                    continue;
                                // Both quantity columns receive Ilosc, so for these rows the
                                // remaining quantity always equals the initial quantity.
                                table.Rows.Add(
                                w,
                                "Naklejka",
                                w.Przydzial.ToString(),
                                w.StacjaRoboczaWydruku == null ? "-" : w.StacjaRoboczaWydruku.ToString(),
                                w.DataFinalizacji,
                                w.Pracownik.ToString(),
                                w.Stanowisko.Nazwa,
                                buffor.GetTowarGT(w.Id_tw).Symbol,
                                buffor.GetTowarGT(w.Id_tw).Nazwa,
                                w.Ilosc,
                                w.Ilosc,
                                w.Przydzial.PozycjaZlecenia.KodDostawy);
                            }
                            catch {
                            }
                        }
                    }
                    #endregion

                    #region zawieszki

                    // Tags are listed regardless of the printing settings. They use the same
                    // filter rules, read through Towar_Id and their own order position, and are
                    // ordered newest first by creation date.
                    foreach (var w in dane_EtyZlec.Where(w =>
                                                    (f_filtr.Text.Length > 0 && (buffor.GetTowarGT(w.Towar_Id)?.Nazwa ?? "").ToLower().Contains(f_filtr.Text.ToLower())) ||
                                                    (f_filtr.Text.Length > 0 && (buffor.GetTowarGT(w.Towar_Id)?.Symbol ?? "").ToLower().Contains(f_filtr.Text.ToLower())) ||
                                                    (f_filtr.Text.Length > 0 && (w.Pracownik?.ToString() ?? "").ToLower().Contains(f_filtr.Text.ToLower())) ||
                                                    (f_filtr.Text.Length > 0 && kody && w.PozycjaZlecenia.KodDostawy.ToLower().Contains(f_filtr.Text.ToLower())) ||
                                                    f_filtr.Text.Length == 0).OrderByDescending(w => w.DataUtworzenia)) {
                        try {
                            table.Rows.Add(
                            w,
                            "Zawieszka",
                            w.NumerPelny,
                            w.StacjaRoboczaWydruku == null ? "-" : w.StacjaRoboczaWydruku.ToString(),
                            w.DataUtworzenia,
                            w.Pracownik.ToString(),
                            w.StanowiskoPracownika.Nazwa,
                            buffor.GetTowarGT(w.Towar_Id).Symbol,
                            buffor.GetTowarGT(w.Towar_Id).Nazwa,
                            w.Ilosc,
                            w.Ilosc,
                            w.PozycjaZlecenia.KodDostawy);
                        }
                        catch {
                        }
                    }
                    #endregion

                    #endregion
                } else {
                    // Text for the Rodzaj column of pallet rows. It is filled from the
                    // configurable pallet name before the pallet loop runs.
                    string dodatek = "";
                    #region ręczne dodawanie do tabeli

                    #region  produkcja

                    if (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukowanieEtykietWP != Produkcja.UstawieniaProdukcja.DrukowanieEtykiet.BrakObslugi) {
                        foreach (var w in dane_Prod.Where(w =>
                                    (f_filtr.Text.Length > 0 && (buffor.GetTowarGT(w.Id_tw)?.Nazwa ?? "").ToLower().Contains(f_filtr.Text.ToLower())) ||
                                    (f_filtr.Text.Length > 0 && (buffor.GetTowarGT(w.Id_tw)?.Symbol ?? "").ToLower().Contains(f_filtr.Text.ToLower())) ||
                                    (f_filtr.Text.Length > 0 && (w.Pracownik?.ToString() ?? "").ToLower().Contains(f_filtr.Text.ToLower())) ||
                                    (f_filtr.Text.Length > 0 && kody && w.Przydzial.PozycjaZlecenia.KodDostawy.ToLower().Contains(f_filtr.Text.ToLower())) ||
                                    f_filtr.Text.Length == 0).OrderByDescending(w => w.DataFinalizacji)) {
                            // Same row as in the other branch, but without the goods-group skip.
                            try {
                                table.Rows.Add(
                                w,
                                "Naklejka",
                                w.Przydzial.ToString(),
                                w.StacjaRoboczaWydruku == null ? "-" : w.StacjaRoboczaWydruku.ToString(),
                                w.DataFinalizacji,
                                w.Pracownik.ToString(),
                                w.Stanowisko.Nazwa,
                                buffor.GetTowarGT(w.Id_tw).Symbol,
                                buffor.GetTowarGT(w.Id_tw).Nazwa,
                                w.Ilosc,
                                w.Ilosc,
                                w.Przydzial.PozycjaZlecenia.KodDostawy);
                            }
                            catch {
                            }
                        }
                    }
                    #endregion

                    #region zawieszki

                    foreach (var w in dane_EtyZlec.Where(w =>
                                        (f_filtr.Text.Length > 0 && (buffor.GetTowarGT(w.Towar_Id)?.Nazwa ?? "").ToLower().Contains(f_filtr.Text.ToLower())) ||
                                        (f_filtr.Text.Length > 0 && (buffor.GetTowarGT(w.Towar_Id)?.Symbol ?? "").ToLower().Contains(f_filtr.Text.ToLower())) ||
                                        (f_filtr.Text.Length > 0 && (w.Pracownik?.ToString() ?? "").ToLower().Contains(f_filtr.Text.ToLower())) ||
                                        (f_filtr.Text.Length > 0 && kody && w.PozycjaZlecenia.KodDostawy.ToLower().Contains(f_filtr.Text.ToLower())) ||
                                        f_filtr.Text.Length == 0).OrderByDescending(w => w.DataUtworzenia)) {
                        try {
                            table.Rows.Add(
                            w,
                            "Zawieszka",
                            w.NumerPelny,
                            w.StacjaRoboczaWydruku == null ? "-" : w.StacjaRoboczaWydruku.ToString(),
                            w.DataUtworzenia,
                            w.Pracownik.ToString(),
                            w.StanowiskoPracownika.Nazwa,
                            buffor.GetTowarGT(w.Towar_Id).Symbol,
                            buffor.GetTowarGT(w.Towar_Id).Nazwa,
                            w.Ilosc,
                            w.Ilosc,
                            w.PozycjaZlecenia.KodDostawy);
                        }
                        catch {
                        }
                    }
                    #endregion

                    // The Rodzaj column shows this configured name rather than a fixed word, so
                    // the label follows the installation's own naming.
                    dodatek = Ustawienia.Handler.ParametryMontazysta.nazwenictwo0Paleta;
                    #region  palety

                    // Pallets match the worker filter against Raportujacy instead of Pracownik.
                    // They are listed without any printing-setting check.
                    foreach (var w in dane_Palety.Where(w =>
                                        (f_filtr.Text.Length > 0 && (buffor.GetTowarGT(w.Id_tw)?.Nazwa ?? "").ToLower().Contains(f_filtr.Text.ToLower())) ||
                                        (f_filtr.Text.Length > 0 && (buffor.GetTowarGT(w.Id_tw)?.Symbol ?? "").ToLower().Contains(f_filtr.Text.ToLower())) ||
                                        (f_filtr.Text.Length > 0 && (w.Raportujacy == null ? "" : w.Raportujacy.ToString()).ToLower().Contains(f_filtr.Text.ToLower())) ||
                                        (f_filtr.Text.Length > 0 && kody && w.KodDostawy.ToLower().Contains(f_filtr.Text.ToLower())) ||
                                       f_filtr.Text.Length == 0).OrderByDescending(w => w.DataUtworzenia)) {
                        try {
                            // The unique number is built as "Id - NumerPelny". Unlike the other
                            // kinds, the remaining quantity is computed with series tracking taken
                            // into account. A missing workstation shows as "-".
                            table.Rows.Add(
                            w,
                            dodatek,
                            w.Id + " - " + w.NumerPelny,
                            w.StacjaRoboczaWydruku == null ? "-" : w.StacjaRoboczaWydruku.ToString(),
                            w.DataUtworzenia,
                            w.Raportujacy == null ? "" : w.Raportujacy.ToString(),
                            w.Stanowisko == null ? "-" : w.Stanowisko.Nazwa,
                            buffor.GetTowarGT(w.Id_tw).Symbol,
                            buffor.GetTowarGT(w.Id_tw).Nazwa,
                            w.Ilosc,
                            w.IloscPozostalaBezDokNULL(Ustawienia.Handler.ParametryTechnolog.SledzenieSerii),
                            w.KodDostawy);
                        }
                        catch {
                        }
                    }
                    #endregion

                    #region  naklejki

                    // Simple stickers are listed only when their own printing setting is not
                    // BrakObslugi.
                    if (Ustawienia.Handler.ParametryBibliotekiPlikow.DrukowanieEtykietNAK != Produkcja.UstawieniaProdukcja.DrukowanieEtykiet.BrakObslugi) {
                        foreach (var w in dane_Naklejka.Where(w =>
                                    (f_filtr.Text.Length > 0 && (buffor.GetTowarGT(w.Id_tw)?.Nazwa ?? "").ToLower().Contains(f_filtr.Text.ToLower())) ||
                                    (f_filtr.Text.Length > 0 && (buffor.GetTowarGT(w.Id_tw)?.Symbol ?? "").ToLower().Contains(f_filtr.Text.ToLower())) ||
                                    (f_filtr.Text.Length > 0 && (w.Pracownik == null ? "" : w.Pracownik.ToString()).ToLower().Contains(f_filtr.Text.ToLower())) ||
                                    (f_filtr.Text.Length > 0 && kody && w.KodDostawy.ToLower().Contains(f_filtr.Text.ToLower())) ||
                                    f_filtr.Text.Length == 0).OrderByDescending(w => w.DataUtworzenia)) {
                            try {
                                // The unique number carries the assignment as a prefix when there
                                // is one. For example, with an assignment that prints as "A1" and
                                // Id 57 the cell reads "A1 - 57"; without an assignment it reads
                                // "57".
                                table.Rows.Add(
                                w,
                                "Naklejka prosta",
                                (w.Przydzial != null ? w.Przydzial.ToString() + " - " : "") + w.Id.ToString(),
                                w.StacjaRoboczaWydruku == null ? "-" : w.StacjaRoboczaWydruku.ToString(),
                                w.DataUtworzenia,
                                w.Pracownik == null ? "" : w.Pracownik.ToString(),
                                w.Stanowisko == null ? "-" : w.Stanowisko.Nazwa,
                                buffor.GetTowarGT(w.Id_tw).Symbol,
                                buffor.GetTowarGT(w.Id_tw).Nazwa,
                                w.Ilosc,
                                w.Ilosc,
                                w.KodDostawy);
                            }
                            catch {
                            }
                        }
                    }
                    #endregion

                    #endregion
                }

                #region grid kontrola

                // BeginUpdate and EndUpdate bracket the rebinding so the grid redraws once.
                // Clearing the columns and nulling DataSource first makes the grid regenerate its
                // columns from the new table.
                adGridScheme1.GridControl.BeginUpdate();
                adGridScheme1.GridView.Columns.Clear();
                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = table;
                // Column 0 is hidden outside service mode but stays in the bound rows, so the
                // Wybrana* properties can still read it.
                if (!Ustawienia.Handler.TrybSerwisowy)
                    adGridScheme1.UkryjCalkowicieKolumny(0);
                // Mirrors the kody condition: with none of the three settings on, the
                // delivery-code column is hidden.
                if (!Ustawienia.Handler.ParametryMontazysta.KodyDostaw && !Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowa && !Ustawienia.Handler.ParametryTechnolog.ProdukcjaPaletowaAdv) {
                    adGridScheme1.UkryjCalkowicieKolumny(11);
                }
                adGridScheme1.UstawTypDatyCzasu(4);
                adGridScheme1.UstawTypDecimal(9, 10);
                // Sorts the date column with newest first. This governs what the user sees,
                // whatever order the loops added the rows in.
                adGridScheme1.GridView.Columns[4].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                adGridScheme1.GridView.Columns[1].Width = 100;
                adGridScheme1.GridView.Columns[2].Width = 300;
                adGridScheme1.GridView.Columns[3].Width = 100;
                adGridScheme1.GridView.Columns[4].Width = 175;
                adGridScheme1.GridView.Columns[5].Width = 175;
                adGridScheme1.GridView.Columns[6].Width = 100;
                adGridScheme1.GridView.Columns[7].Width = 125;
                adGridScheme1.GridView.Columns[8].Width = 200;
                adGridScheme1.GridView.Columns[9].Width = 100;
                adGridScheme1.GridView.Columns[10].Width = 100;
                adGridScheme1.GridView.Columns[11].Width = 250;
                adGridScheme1.GridControl.EndUpdate();

                #endregion
            }
            // Runs even when loading failed, restoring the layout saved before the reload.
            adGridScheme1.PrzywrocUklad();
            // Re-applied after every refresh. It only ever switches the on-screen keyboard off and
            // never back on.
            if (Ustawienia.Handler.ParametryOgolne.WylaczKlawiatureEkranowa) {
                f_filtr.Ekranowa = false;
            }
        }


        /// <summary>
        /// The grid's own refresh button triggers a full reload.
        /// </summary>
        private void adGridScheme1_GridButton_Odswież(object sender, EventArgs e) {
            Etykiety_OdswiezListe2();
        }

        private void f_norma_VV_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
            // Jumps to the end by setting the top row to the row count. Unlike the one-step
            // buttons, this value is not clamped.
            adGridScheme1.GridView.TopRowIndex = adGridScheme1.GridView.RowCount;
        }

        private void f_norma_V_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
            // Scrolls down two rows, clamped to the last index. For example, with top row 5 and 6
            // rows, 7 is clamped to 5; with no rows the clamp yields -1.
            int val = adGridScheme1.GridView.TopRowIndex + 2;
            if (val > adGridScheme1.GridView.RowCount - 1) val = adGridScheme1.GridView.RowCount - 1;
            adGridScheme1.GridView.TopRowIndex = val;
        }

        private void f_norma_X_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
            // Scrolls up two rows, clamped at zero. For example, a top row of 1 gives -1, which
            // becomes 0.
            int val = adGridScheme1.GridView.TopRowIndex - 2;
            if (val < 0) val = 0;
            adGridScheme1.GridView.TopRowIndex = val;
        }

        private void f_norma_XX_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
            adGridScheme1.GridView.TopRowIndex = 0;
        }

        /// <summary>
        /// Wybierz is raised before any printing. Only the first check below that matches the
        /// selected row is run, so a refresh after printing cannot start another print.
        /// </summary>
        private void f_wybierz_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
            #region  odniesienie

            Wybierz?.Invoke(sender, e);

            #endregion

            #region drukowanie weryfikacja i odkładanie

            // Each Wybrana* access re-reads the current selection. The PopUp overload differs by
            // kind: production passes its Id, a tag passes a one-element Id array, a pallet passes
            // the object with its remaining quantity, and a simple sticker passes the object. The
            // list is refreshed before the dialog is disposed.
            if (WybranaProdukcja != null) {
                using (F_Drukowanie fd = new F_Drukowanie()) {
                    fd.PopUp(WybranaProdukcja.Id);
                    Etykiety_OdswiezListe2();
                }
            } else if (WybranaZawieszka != null) {
                using (F_Drukowanie fd = new F_Drukowanie()) {
                    fd.PopUp(new int[] { WybranaZawieszka.Id });
                    Etykiety_OdswiezListe2();
                }
            } else if (WybranaPaleta != null) {
                // A pallet is reprinted only while its remaining quantity, counted with series
                // tracking, is above zero. Otherwise an info box built from the configured pallet
                // names reports it as used up.
                if (WybranaPaleta.IloscPozostalaBezDokNULL(Ustawienia.Handler.ParametryTechnolog.SledzenieSerii) > 0.0m) {
                    using (F_Drukowanie fd = new F_Drukowanie()) {
                        fd.PopUp(WybranaPaleta, WybranaPaleta.IloscPozostalaBezDokNULL(Ustawienia.Handler.ParametryTechnolog.SledzenieSerii));
                        Etykiety_OdswiezListe2();
                    }
                } else {
                    adKontrolki.adMsgBox.PopUpInfo("Drukowanie etykiety " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo1Palety.ToLower(),
                        Ustawienia.Handler.ParametryMontazysta.nazwenictwo0Paleta + " zużyta",
                        Ustawienia.Handler.ParametryMontazysta.nazwenictwo0Paleta + ": " + WybranaPaleta.NumerPelny + " została już zużyta.", "OK");
                }
            } else if (WybranaNaklejka != null) {
                using (F_Drukowanie fd = new F_Drukowanie()) {
                    fd.PopUp(WybranaNaklejka);
                    Etykiety_OdswiezListe2();
                }
            }

            #endregion
        }

        /// <summary>
        /// Searching means a full reload, since the filter text is applied only while the table is
        /// built.
        /// </summary>
        private void f_szukaj_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
            Etykiety_OdswiezListe2();
        }

        #endregion

        #region filtr

        private void f_filtr_KeyDown(object sender, KeyEventArgs e) {
            // Only Enter starts the search; other keys just edit the filter text.
            if (e.KeyCode == Keys.Enter) {
                Etykiety_OdswiezListe2();
            }
        }

        #endregion

        #region odwołania

        /// <summary>
        /// Raised by the print tile before any dialog opens. A subscriber can read the Wybrana*
        /// properties at that moment, while the selection still points at the chosen row.
        /// </summary>
        public event EventHandler Wybierz;

        #endregion
    }
}

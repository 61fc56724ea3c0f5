/*
 * Builds the grid of workers whose Rodzaj is ZespolWspoldzielony and rebuilds it on each reload.
 * It clears both buffers, remembers the grid layout, fetches the workers and preloads workplace,
 * area, schedule and HR contract data. It then fills a DataTable with one row per worker: today's
 * contract and calendar, working hours, the auto-pause flag, the assigned workplace, recommended
 * and non-recommended areas, and a column for each active custom field. The add and edit buttons
 * and a double-click open F_Pracownik2 and reload the list only when the dialog returns OK.
 */
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Windows.Forms;
using System.Data;
using adBazaProdukcja.Encje;
using System.Linq;
using adWspolne;
using DevExpress.Utils;

namespace Produkcja.Interfejs.Kierownictwo.Pracownicy
{
    public partial class Z_Pracownicy : UserControl
    {
        //////////////////////////////////////////////////////
        private void adGridSchemeAdv1_ZaladujListe(object sender, EventArgs e)
        {
            /*
             * Pobieram dane
             */
            buffor.WyczyscBufory(false, false);
            // Both buffers are emptied first so a reload fetches fresh data; bufforGT is later
            // attached to each HR-linked worker, so it must be cleared and refilled within the
            // same call.
            bufforGT.WyczyscBufory();

            // The flag is only ever switched on here, never back off, so after the first load it
            // stays true.
            if (adGridScheme1.FiltryWczytane == false)
            {
                adGridScheme1.FiltryWczytane = true;
            }

            // The layout is saved before the columns are cleared and is restored by PrzywrocUklad
            // at the end, which also runs when the worker fetch fails.
            adGridScheme1.ZalpamietajUklad();

            // When the fetch returns false, no table is built, the grid keeps its previous data
            // source and only the layout is restored.
            if (Program.BazaProdukcji.PobierzPracownikow(out Pracownik[] pracownicy, Ustawienia.Handler.WybranyUzytkownikStanowisko, false, null, buffor) == true)
            {
                /*
                 * Przygotowuję ładowanie 
                 */
                DataTable poPobraniuPracownikow = new DataTable();
                // Rows are added by position, so the order of these fourteen columns must match
                // both Rows.Add calls below. Column 0 holds the Pracownik object itself, which the
                // edit handlers read back through ItemArray[0].
                poPobraniuPracownikow.Columns.Add("Pracownika", typeof(Pracownik));
                poPobraniuPracownikow.Columns.Add("Zespół", typeof(string));
                poPobraniuPracownikow.Columns.Add("Identyfikator", typeof(string));
                poPobraniuPracownikow.Columns.Add("Obecne stanowisko", typeof(string));
                poPobraniuPracownikow.Columns.Add("Aktywny", typeof(bool));
                poPobraniuPracownikow.Columns.Add("Archiwalny", typeof(bool));
                poPobraniuPracownikow.Columns.Add("Autostart", typeof(bool));
                poPobraniuPracownikow.Columns.Add("Ewidencja czasu pracy", typeof(string));
                poPobraniuPracownikow.Columns.Add("Umowa na dziś", typeof(string));
                poPobraniuPracownikow.Columns.Add("Kalendarz na dziś", typeof(string));
                poPobraniuPracownikow.Columns.Add("Godziny pracy na dziś", typeof(string));
                poPobraniuPracownikow.Columns.Add("Uwaga do zespołu", typeof(string));
                poPobraniuPracownikow.Columns.Add("Obszary zalecane", typeof(string));
                poPobraniuPracownikow.Columns.Add("Obszary niezalecane", typeof(string));

                /*
                * Pola własne
                */
                bool jestBibliotekaPolPracownika = false;
                // Custom field columns are appended after the fixed ones and named with a leading
                // space plus the field name. The same name is built again when values are filled
                // and when columns are formatted, so all three places must stay in sync.
                PolaWlasne bibliotekaPolPracownika = Ustawienia.Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(TypObiektuEncji.Pracownik);
                // Only active fields are used, ordered by Kolejnosc, and the same filter is
                // repeated in the later loops. Two active fields with the same Nazwa would make
                // DataTable throw DuplicateNameException here, and a Rodzaj outside the four
                // groups below gets no column.
                foreach (PoleWlasne poleWlasne in bibliotekaPolPracownika.Pola.Where(p => p.Aktywne == true).OrderBy(p => p.Kolejnosc))
                {
                    // The flag is set only when at least one active field exists; it gates both
                    // the per-worker recalculation and the copying of values into rows.
                    jestBibliotekaPolPracownika = true;
                    if (poleWlasne.Rodzaj == RodzajPola.Haczyk) poPobraniuPracownikow.Columns.Add(" " + poleWlasne.Nazwa, typeof(bool));
                    // All text-like kinds share a string column; the date kinds below map to
                    // DateTime and the number kinds, including WynikMath_Liczba, to decimal.
                    if (poleWlasne.Rodzaj == RodzajPola.Tekst || poleWlasne.Rodzaj == RodzajPola.WynikSQL_Tekst || poleWlasne.Rodzaj == RodzajPola.SlownikSQL_Tekst || poleWlasne.Rodzaj == RodzajPola.SlownikPGT_Tekst) poPobraniuPracownikow.Columns.Add(" " + poleWlasne.Nazwa, typeof(string));
                    if (poleWlasne.Rodzaj == RodzajPola.Data || poleWlasne.Rodzaj == RodzajPola.WynikSQL_Data || poleWlasne.Rodzaj == RodzajPola.SlownikSQL_Data || poleWlasne.Rodzaj == RodzajPola.SlownikPGT_Data) poPobraniuPracownikow.Columns.Add(" " + poleWlasne.Nazwa, typeof(DateTime));
                    if (poleWlasne.Rodzaj == RodzajPola.Liczba || poleWlasne.Rodzaj == RodzajPola.WynikSQL_Liczba || poleWlasne.Rodzaj == RodzajPola.SlownikSQL_Liczba || poleWlasne.Rodzaj == RodzajPola.SlownikPGT_Liczba || poleWlasne.Rodzaj == RodzajPola.WynikMath_Liczba) poPobraniuPracownikow.Columns.Add(" " + poleWlasne.Nazwa, typeof(decimal));
                }

                /*
                 * Pobieram pracowników 
                 */
                pracownicy = pracownicy.Where(p => p.Rodzaj == RodzajPracownika.ZespolWspoldzielony).ToArray();
                // Workplaces are loaded once for all workers, and the area and contract loads
                // below are keyed by the filtered worker ids, so they run after the Rodzaj filter.
                Stanowisko.Wczytaj_Wszystkie(out Stanowisko[] stanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor);
                buffor.ZaladujStacjeRobocze();
                buffor.ZaladujObszaryPracownikaWgPracownikow(pracownicy.Select(p => p.Id).ToArray());
                buffor.ZaladujHarmonogramyPracy();
                buffor.ZaladujPracownikowGT();
                // Only workers on HR time tracking that have a linked PracownikKadr contribute
                // ids. Contracts, then their calendar links, then the calendars are loaded in that
                // order.
                bufforGT.ZaladujUmowyPracownikaWgPracownikow(pracownicy.Where(p => p.RodzajEwidencjiCzasu == RodzajEwidencjiCzasu.Kadry).Where(p => p.PracownikKadr != null).Select(p => p.PracownikKadr.Id).ToArray());
                bufforGT.ZaladujUmowyKalendarzyWgUmow();
                bufforGT.ZaladujKalendarze();



                // Rows are added in name order, so the grid starts alphabetical unless the
                // restored layout sorts it differently.
                foreach (Pracownik pracownik in pracownicy
                    .OrderBy(p => p._ImieNazwisko))
                {
                    // Custom field values are recalculated before the row is added, because they
                    // are copied into that row right after it.
                    if (jestBibliotekaPolPracownika == true) pracownik.PrzeliczPolaWlasne(bibliotekaPolPracownika, false, Ustawienia.Handler.ParametryTechnolog.SledzenieSerii);
                 
                    #region Umowa na dzis / kalendarz na dziś 

                    string umowaNaDzis;
                    string kalendarzNaDzis;

                    // Three cases apply: workers not on HR tracking get "(nie dotyczy)", HR
                    // workers without a PracownikKadr get an error text, and the rest get a lookup
                    // of their contract by server time.
                    if (pracownik.RodzajEwidencjiCzasu == RodzajEwidencjiCzasu.Kadry)
                    {
                        if (pracownik.PracownikKadr != null)
                        {
                            // The HR worker is given bufforGT, filled just before the loop, before
                            // its contract for today is requested.
                            pracownik.PracownikKadr.Buffor = bufforGT;
                            /*
                             * Jedna umowa tego pracownika, która akurat jest.
                             */
                            tordeTo.Encje.IUmowaERP umowa = pracownik.PracownikKadr.UmowaNaDzien(Program.BazaProdukcji.CzasSerwera());
                            if (umowa != null)
                            {
                                // A null DataDo means the contract is open-ended; DataOd is read
                                // with .Value, so a contract found here is expected to have a
                                // start date.
                                if (umowa.DataDo == null) umowaNaDzis = "(Umowa od: " + umowa.DataOd.Value.DataPL() + " do: bezterminowa)";
                                else umowaNaDzis = "(Umowa od: " + umowa.DataOd.Value.DataPL() + " do: " + umowa.DataDo.Value.DataPL() + ")";
                                /*
                                 * Kalendarz aktualny
                                 */
                                tordeTo.Encje.IUmowa_KalendarzERP umowaKalendarz = umowa.Umowa_KalendarzNaDzien(Program.BazaProdukcji.CzasSerwera());
                                // A null calendar link gives "(brak kalendarza)", while a link
                                // whose Kalendarz is null gives "(brak)".
                                if (umowaKalendarz != null)
                                {
                                    if (umowaKalendarz.Kalendarz != null)
                                        if (umowaKalendarz.DataDo == null) kalendarzNaDzis = "(" + umowaKalendarz.Kalendarz.Nazwa + " od: " + umowaKalendarz.DataOd.Value.DataPL() + " do: bezterminowy)";
                                        else kalendarzNaDzis = "(" + umowaKalendarz.Kalendarz.Nazwa + " od: " + umowaKalendarz.DataOd.Value.DataPL() + " do: " + umowaKalendarz.DataDo.Value.DataPL() + ")";
                                    else kalendarzNaDzis = "(brak)";
                                }
                                else kalendarzNaDzis = "(brak kalendarza)";
                            }
                            else
                            {
                                umowaNaDzis = "(brak umowy na dziś)";
                                kalendarzNaDzis = "(brak)";
                            }
                        }
                        else
                        {
                            umowaNaDzis = "(błąd pobierania danych Pracownika z Kadr)";
                            kalendarzNaDzis = "(błąd pobierania danych Pracownika z Kadr)";
                        }
                    }
                    else
                    {
                        umowaNaDzis = "(nie dotyczy)";
                        kalendarzNaDzis = "(nie dotyczy)";
                    }
                    #endregion

                    #region Godziny pracy na dziś

                    bool pracujeDzisiaj;
                    DateTime godzinaRozpoczecia;
                    DateTime godzinaZakonczenia;
                    // Working hours are taken for the local DateTime.Today, while contracts and
                    // areas use the server time from CzasSerwera.
                    pracownik.PobierzGodzinyPracy(out pracujeDzisiaj, out godzinaRozpoczecia, out godzinaZakonczenia, DateTime.Today);

                    #endregion

                    #region Automatyczna przerwa

                    // Each worker triggers a separate query for paused assignments flagged as
                    // auto-pause. If the query succeeds, column 6 is true when at least one is
                    // found; if it fails, the other branch writes false. The two Rows.Add calls
                    // differ only in column 6.
                    if (Przydział.Wczytaj_WgIdPracownikaStatusAutoPauza(out Przydział[] przydzialyAutomatycznejPrzerwy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, pracownik.Id, StatusPrzydzialu.Spauzowane, true))
                    {
                        // Column 3 counts the workplaces that hold this worker in any of the four
                        // slots. Exactly one match gives that workplace's name; zero or several
                        // give "(brak)". For example, a worker in the Pracownik20 slot of two
                        // workplaces counts 2 and shows "(brak)".
                        poPobraniuPracownikow.Rows.Add
                        (
                            /* 0 */ pracownik,
                            /* 1 */ pracownik._ImieNazwisko,
                            /* 2 */ pracownik.Identyfikator,
                            /* 3 */ stanowiska != null && stanowiska.Count(s=>( s.Pracownik10_Id == pracownik.Id || s.Pracownik20_Id == pracownik.Id || s.Pracownik30_Id == pracownik.Id || s.Pracownik40_Id == pracownik.Id)) == 1 ? stanowiska.Where(s => (s.Pracownik10_Id == pracownik.Id || s.Pracownik20_Id == pracownik.Id || s.Pracownik30_Id == pracownik.Id || s.Pracownik40_Id == pracownik.Id))
                                    .SingleOrDefault().Nazwa : "(brak)",
                            /* 4 */ pracownik.Aktywny,
                            /* 5 */ pracownik.Archiwalny,
                            /* 6 */ przydzialyAutomatycznejPrzerwy.Count() > 0 ? true : false,
                            /* 7 */ pracownik.RodzajEwidencjiCzasu == RodzajEwidencjiCzasu.Kadry ? "Kadry - kalendarz szczegółowy" : "Harmonogram: " + (pracownik.HarmonogramPracy == null ? "-" : pracownik.HarmonogramPracy.Nazwa),
                            /* 8 */ umowaNaDzis,
                            /* 9 */ kalendarzNaDzis,
                            /* 10*/ !pracujeDzisiaj ? "(nie pracuje)" : godzinaRozpoczecia.TimeOfDay.HHmm() + " - " + godzinaZakonczenia.TimeOfDay.HHmm(),
                            /* 11 */ pracownik.Uwaga,
                            /* 12*/ string.Join("; ", pracownik.ObszaryNaDzien(Program.BazaProdukcji.CzasSerwera().Date, RodzajObszaru.Zalecany).Select(o => o.NazwaCechy)),
                            /* 13*/ string.Join("; ", pracownik.ObszaryNaDzien(Program.BazaProdukcji.CzasSerwera().Date, RodzajObszaru.Niezalecany).Select(o => o.NazwaCechy))
                        );
                    }
                    else
                    {
                        // Same row as above, used when the auto-pause query fails, with column 6
                        // fixed to false.
                        poPobraniuPracownikow.Rows.Add
                        (
                            /* 0 */ pracownik,
                            /* 1 */ pracownik._ImieNazwisko,
                            /* 2 */ pracownik.Identyfikator,
                            /* 3 */ stanowiska != null && stanowiska.Count(s => (s.Pracownik10_Id == pracownik.Id || s.Pracownik20_Id == pracownik.Id || s.Pracownik30_Id == pracownik.Id || s.Pracownik40_Id == pracownik.Id)) == 1 ? stanowiska.Where(s => (s.Pracownik10_Id == pracownik.Id || s.Pracownik20_Id == pracownik.Id || s.Pracownik30_Id == pracownik.Id || s.Pracownik40_Id == pracownik.Id))
                                    .SingleOrDefault().Nazwa : "(brak)",
                            /* 4 */ pracownik.Aktywny,
                            /* 5 */ pracownik.Archiwalny,
                            /* 6 */ false,
                            /* 7 */ pracownik.RodzajEwidencjiCzasu == RodzajEwidencjiCzasu.Kadry ? "Kadry - kalendarz szczegółowy" : "Harmonogram: " + (pracownik.HarmonogramPracy == null ? "-" : pracownik.HarmonogramPracy.Nazwa),
                            /* 8 */umowaNaDzis,
                            /* 9 */kalendarzNaDzis,
                            /* 10*/ !pracujeDzisiaj ? "(nie pracuje)" : godzinaRozpoczecia.TimeOfDay.HHmm() + " - " + godzinaZakonczenia.TimeOfDay.HHmm(),
                            /* 11 */ pracownik.Uwaga,
                            /* 12*/ string.Join("; ", pracownik.ObszaryNaDzien(Program.BazaProdukcji.CzasSerwera().Date, RodzajObszaru.Zalecany).Select(o => o.NazwaCechy)),
                            /* 13*/ string.Join("; ", pracownik.ObszaryNaDzien(Program.BazaProdukcji.CzasSerwera().Date, RodzajObszaru.Niezalecany).Select(o => o.NazwaCechy))
                        );
                    }
                    #endregion
                  
                    // Values go into the row just added, at Rows.Count - 1. Null values are
                    // skipped, so those cells stay DBNull. Each field is matched by Index with
                    // First, which expects the worker's field list to contain every active field's
                    // Index. A Haczyk value of 1 gives true, and any other number gives false.
                    if (jestBibliotekaPolPracownika == true)
                    {
                        //Właściwe pola
                        foreach (PoleWlasne poleWlasne in bibliotekaPolPracownika.Pola.Where(p => p.Aktywne == true).OrderBy(p => p.Kolejnosc))
                        {
                            if (poleWlasne.Rodzaj == RodzajPola.Haczyk && pracownik.PolaWlasne.Pola.First(p => p.Index == poleWlasne.Index).WartoscN != null) poPobraniuPracownikow.Rows[poPobraniuPracownikow.Rows.Count - 1][" " + poleWlasne.Nazwa] = pracownik.PolaWlasne.Pola.First(p => p.Index == poleWlasne.Index).WartoscN == 1;
                            if ((poleWlasne.Rodzaj == RodzajPola.Tekst || poleWlasne.Rodzaj == RodzajPola.WynikSQL_Tekst || poleWlasne.Rodzaj == RodzajPola.SlownikSQL_Tekst || poleWlasne.Rodzaj == RodzajPola.SlownikPGT_Tekst) && pracownik.PolaWlasne.Pola.First(p => p.Index == poleWlasne.Index).WartoscS != null) poPobraniuPracownikow.Rows[poPobraniuPracownikow.Rows.Count - 1][" " + poleWlasne.Nazwa] = pracownik.PolaWlasne.Pola.First(p => p.Index == poleWlasne.Index).WartoscS;
                            if ((poleWlasne.Rodzaj == RodzajPola.Data || poleWlasne.Rodzaj == RodzajPola.WynikSQL_Data || poleWlasne.Rodzaj == RodzajPola.SlownikSQL_Data || poleWlasne.Rodzaj == RodzajPola.SlownikPGT_Data) && pracownik.PolaWlasne.Pola.First(p => p.Index == poleWlasne.Index).WartoscD != null) poPobraniuPracownikow.Rows[poPobraniuPracownikow.Rows.Count - 1][" " + poleWlasne.Nazwa] = pracownik.PolaWlasne.Pola.First(p => p.Index == poleWlasne.Index).WartoscD;
                            if ((poleWlasne.Rodzaj == RodzajPola.Liczba || poleWlasne.Rodzaj == RodzajPola.WynikSQL_Liczba || poleWlasne.Rodzaj == RodzajPola.SlownikSQL_Liczba || poleWlasne.Rodzaj == RodzajPola.SlownikPGT_Liczba || poleWlasne.Rodzaj == RodzajPola.WynikMath_Liczba) && pracownik.PolaWlasne.Pola.First(p => p.Index == poleWlasne.Index).WartoscN != null) poPobraniuPracownikow.Rows[poPobraniuPracownikow.Rows.Count - 1][" " + poleWlasne.Nazwa] = pracownik.PolaWlasne.Pola.First(p => p.Index == poleWlasne.Index).WartoscN;
                        }
                    }
                }

                /*
                 * Wyświetlam dane
                 */
                adGridSchemeAdv1.GridControl.BeginUpdate();

                // The columns and the data source are reset so the grid regenerates its columns
                // from the new table, picking up any change in the set of custom fields.
                adGridSchemeAdv1.GridView.Columns.Clear();
                adGridSchemeAdv1.GridControl.DataSource = null;
                adGridSchemeAdv1.GridControl.DataSource = poPobraniuPracownikow;

                // Column 0, which holds the Pracownik object, stays visible only in service mode.
                if (Ustawienia.Handler.TrybSerwisowy == false)
                    adGridSchemeAdv1.UkryjCalkowicieKolumny(0);

                #region Licencja słabsza

                // With the weaker licence, two more columns are hidden, in addition to column 0.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.RodzajPosiadanejLicencji.Wersja_Slabsza)
                {
                    adGridSchemeAdv1.UkryjCalkowicieKolumny(13, 14);

                }
                #endregion

                /*
                * Pola własne - formatowanie
                */
                foreach (PoleWlasne pw in bibliotekaPolPracownika.Pola.Where(p => p.Aktywne == true).OrderBy(p => p.Kolejnosc))
                {
                    // Each field is formatted inside its own try, so a failing field, for example
                    // one with a null Format, is skipped without stopping the rest or the
                    // EndUpdate call.
                    try
                    {
                        // A numeric column gets a custom display format only when the trimmed
                        // Format is non-empty. Numeric and date cells are both right-aligned, and
                        // dates keep their default format.
                        if (adGridSchemeAdv1.GridView.Columns.ColumnByFieldName(" " + pw.Nazwa) != null && (pw.Rodzaj == RodzajPola.Liczba || pw.Rodzaj == RodzajPola.WynikSQL_Liczba || pw.Rodzaj == RodzajPola.SlownikSQL_Liczba || pw.Rodzaj == RodzajPola.SlownikPGT_Liczba || pw.Rodzaj == RodzajPola.WynikMath_Liczba) && pw.Format.Trim() != "")
                        {
                            adGridSchemeAdv1.GridView.Columns[" " + pw.Nazwa].DisplayFormat.FormatType = FormatType.Custom;
                            adGridSchemeAdv1.GridView.Columns[" " + pw.Nazwa].DisplayFormat.FormatString = pw.Format.Trim();
                            adGridSchemeAdv1.GridView.Columns[" " + pw.Nazwa].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                        }

                        if (adGridSchemeAdv1.GridView.Columns.ColumnByFieldName(" " + pw.Nazwa) != null && (pw.Rodzaj == RodzajPola.Data || pw.Rodzaj == RodzajPola.WynikSQL_Data || pw.Rodzaj == RodzajPola.SlownikSQL_Data || pw.Rodzaj == RodzajPola.SlownikPGT_Data))
                        {
                            adGridSchemeAdv1.GridView.Columns[" " + pw.Nazwa].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;

                        }
                    }
                    catch
                    {

                    }
                }

                
                // EndUpdate pairs with the BeginUpdate above; both sit inside the success branch,
                // so a failed fetch never opens an update.
                adGridSchemeAdv1.GridControl.EndUpdate();
            }
            // Restores the layout saved before the rebuild, so user column settings survive the
            // Columns.Clear above.
            adGridSchemeAdv1.PrzywrocUklad();
        }
        //////////////////////////////////////////////////////
        private void f_Ze_dodaj_Click(object sender, EventArgs e)
        {
            // PopUp(true) opens the dialog for a new worker; the list is reloaded only when it
            // returns OK.
            if (F_Pracownik2.PopUp(true) == DialogResult.OK)
            {
                adGridSchemeAdv1_ZaladujListe(sender, e);
            }
        }

        /// <summary>
        /// Editing uses the first selected row, and any exception during the cast or the dialog is
        /// swallowed, leaving the grid unchanged.
        /// </summary>
        private void f_Ze_edytuj_Click(object sender, EventArgs e)
        {
            try
            {
                if (adGridSchemeAdv1.GridView.SelectedRowsCount > 0)
                {
                    // The grid row is a DataRowView over the table built by the loader, so
                    // ItemArray[0] is the Pracownik stored in column 0.
                    DataRowView row = (DataRowView)adGridSchemeAdv1.GridView.GetRow(adGridSchemeAdv1.GridView.GetSelectedRows()[0]);
                    if (F_Pracownik2.PopUp(((Pracownik)row.Row.ItemArray[0]).Id) == DialogResult.OK)
                    {
                        adGridSchemeAdv1_ZaladujListe(sender, e);
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Double-click opens the same edit dialog as the edit button, for the clicked row rather
        /// than the selection.
        /// </summary>
        private void adGridSchemeAdv1_GridView_RowClick(object sender, RowClickEventArgs e)
        {
            try
            {
                // The Analityk role cannot open the editor by double-click; single clicks are
                // ignored for all roles.
                if (rola != Rola.Analityk)
                {
                    if (e.Clicks == 2)
                    {
                        DataRowView row = (DataRowView)adGridSchemeAdv1.GridView.GetRow(e.RowHandle);
                        if (F_Pracownik2.PopUp(((Pracownik)row.Row.ItemArray[0]).Id) == DialogResult.OK)
                        {
                            adGridSchemeAdv1_ZaladujListe(sender, e);
                        }
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Releases the designer component container before the base UserControl disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

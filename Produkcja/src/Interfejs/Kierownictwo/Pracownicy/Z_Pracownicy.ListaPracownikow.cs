/*
 * Rebuilds the employee list shown in adGridScheme1 each time the grid asks for its data. On the
 * first call it fills the two filters: Filtr1 with workstations and Filtr2 with activity states.
 * Each call then loads employees and narrows them by both filters. It preloads related data into
 * the shared buffor and bufforGT objects and builds a DataTable, one row per employee. The columns
 * depend on widokPodsawowy and on the active custom fields. The table is then bound to the grid
 * and formatted, with the grid layout saved before the rebuild and restored after it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using tordeTo;
using adWspolne;
using adLicencja;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki.GridScheme;
using adKontrolki;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base;

namespace Produkcja.Interfejs.Kierownictwo.Pracownicy
{
    public partial class Z_Pracownicy : UserControl
    {
        /// <summary>
        /// Handles the grid's list-load event and runs on every refresh. Any change to the column
        /// set must be matched in the Rows.Add calls and in the fixed column indexes used near the
        /// end.
        /// </summary>
        private void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            // A checkbox custom field counts as checked only when its numeric value WartoscN
            // equals this value.
            Int32 doKontroli = 1;
            // Both buffers are emptied so this load fetches fresh data rather than reusing the
            // previous refresh's cached entities.
            buffor.WyczyscBufory();
            bufforGT.WyczyscBufory();

            Pracownik[] pracownicy;

            // Filter options are added only once per control; FiltryWczytane stops later refreshes
            // from appending duplicate options.
            if (!adGridScheme1.FiltryWczytane)
            {
                // Workstation options are added sorted by name and only when loading workstations
                // succeeds. The default option has a null value, meaning no station filter.
                StacjaRobocza[] stacjeRobocze; if (StacjaRobocza.Wczytaj_Wszystkie(out stacjeRobocze, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)) { adGridScheme1.Filtr1.NapisDefault = "(dowolnej)"; adGridScheme1.Filtr1.WartoscDefault = null; foreach (StacjaRobocza stacjaRobocza in stacjeRobocze.OrderBy(p => p.Nazwa)) adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja(stacjaRobocza.ToString(), stacjaRobocza, false)); }
                adGridScheme1.Filtr2.NapisDefault = "(dowolnie)"; adGridScheme1.Filtr2.WartoscDefault = null;
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("tak", 0, false));
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("nie", 1, false));
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("archiwalni", 2, false));
                adGridScheme1.Filtr2.UstawWartoscEquals(true);
                // The option selected by UstawWartoscEquals becomes the filter's default.
                adGridScheme1.Filtr2.OpcjaDomyslna = adGridScheme1.Filtr2.WybranaOpcja;
                adGridScheme1.FiltryWczytane = true;
            }

            // Called before columns are cleared and rebuilt. It is paired with PrzywrocUklad at
            // the end, which runs whether or not the employee query below succeeds.
            adGridScheme1.ZalpamietajUklad();

            // If the query fails, nothing below runs and the grid keeps its previous data source.
            if (Program.BazaProdukcji.PobierzPracownikow(out pracownicy, Ustawienia.Handler.WybranyUzytkownikStanowisko, false, null, buffor))
            {
                DataTable tabela = new DataTable();
                // Column 0 holds the Pracownik entity itself, not a display value.
                tabela.Columns.Add("Pracownika", typeof(Pracownik));

                tabela.Columns.Add("Nazwisko", typeof(String));
                tabela.Columns.Add("Imię", typeof(String));
                tabela.Columns.Add("Identyfikator", typeof(String));

                tabela.Columns.Add("Domyślna stacja robocza", typeof(String));
                tabela.Columns.Add("Obecne stanowisko", typeof(String));

                tabela.Columns.Add("Aktywny", typeof(bool));
                tabela.Columns.Add("Archiwalny", typeof(bool));

                // These five columns exist only in the full view. In the basic view, Uwaga and
                // both Obszary columns move to indexes 8, 9 and 10.
                if (!widokPodsawowy) tabela.Columns.Add("Autostart", typeof(bool));
                if (!widokPodsawowy) tabela.Columns.Add("Ewidencja czasu pracy", typeof(String));
                if (!widokPodsawowy) tabela.Columns.Add("Umowa na dziś", typeof(String));
                if (!widokPodsawowy) tabela.Columns.Add("Kalendarz na dziś", typeof(String));
                if (!widokPodsawowy) tabela.Columns.Add("Godziny pracy na dziś", typeof(String));

                // In the basic view this column and the two Obszary columns exist but are never
                // filled, so they stay DBNull.
                tabela.Columns.Add("Uwaga do pracownika", typeof(String));

                tabela.Columns.Add("Obszary zalecane", typeof(String));
                tabela.Columns.Add("Obszary niezalecane", typeof(String));

                // Set only when the full view has at least one active custom field. It gates both
                // recomputing the fields and filling their cells.
                Boolean poLog = false;
                // The custom field definitions for employees drive four steps: column creation,
                // per-employee recomputation, cell filling and column formatting.
                var pWPracownik = Ustawienia.Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(TypObiektuEncji.Pracownik);
                // Each active field, in Kolejnosc order, gets a column named with a leading space
                // before its name. The column type follows the field kind: bool, string, DateTime
                // or decimal. The same " " + Nazwa key is used when filling and formatting, so all
                // three must change together.
                if (!widokPodsawowy) { foreach (var IndexPola_Pracownik in pWPracownik.Pola.Where(p => p.Aktywne).OrderBy(p => p.Kolejnosc)) { poLog = true; if (IndexPola_Pracownik.Rodzaj == RodzajPola.Haczyk) tabela.Columns.Add(" " + IndexPola_Pracownik.Nazwa, typeof(Boolean)); if (IndexPola_Pracownik.Rodzaj == RodzajPola.Tekst || IndexPola_Pracownik.Rodzaj == RodzajPola.SlownikSQL_Tekst || IndexPola_Pracownik.Rodzaj == RodzajPola.WynikSQL_Tekst || IndexPola_Pracownik.Rodzaj == RodzajPola.SlownikPGT_Tekst) tabela.Columns.Add(" " + IndexPola_Pracownik.Nazwa, typeof(String)); if (IndexPola_Pracownik.Rodzaj == RodzajPola.Data || IndexPola_Pracownik.Rodzaj == RodzajPola.WynikSQL_Data || IndexPola_Pracownik.Rodzaj == RodzajPola.SlownikSQL_Data || IndexPola_Pracownik.Rodzaj == RodzajPola.SlownikPGT_Data) tabela.Columns.Add(" " + IndexPola_Pracownik.Nazwa, typeof(DateTime)); if (IndexPola_Pracownik.Rodzaj == RodzajPola.Liczba || IndexPola_Pracownik.Rodzaj == RodzajPola.SlownikSQL_Liczba || IndexPola_Pracownik.Rodzaj == RodzajPola.WynikSQL_Liczba || IndexPola_Pracownik.Rodzaj == RodzajPola.SlownikPGT_Liczba || IndexPola_Pracownik.Rodzaj == RodzajPola.WynikMath_Liczba) tabela.Columns.Add(" " + IndexPola_Pracownik.Nazwa, typeof(Decimal)); } }

                // ukrycie pracowników typu maszyna
                pracownicy = pracownicy.Where(p => p.Rodzaj == RodzajPracownika.Normalny).ToArray();
                // Keeps only employees whose default station Id matches the chosen station. A null
                // option value leaves the list unfiltered.
                if (adGridScheme1.Filtr1.WybranaOpcja?.Wartosc != null) pracownicy = pracownicy.Where(p => p.DomyslnaStacja_Id == (adGridScheme1.Filtr1.WybranaOpcja.Wartosc as StacjaRobocza).Id).ToArray();
                // A null value, the default "(dowolnie)", skips this block and keeps every
                // employee.
                if (adGridScheme1.Filtr2.WybranaOpcja.Wartosc != null)
                {
                    // Option 0 keeps active employees regardless of Archiwalny. Option 1 keeps
                    // inactive, non-archived ones. Option 2 keeps inactive, archived ones. For
                    // example, an employee with Aktywny=false and Archiwalny=true appears only
                    // under option 2 or the default.
                    if ((Int32)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 0) pracownicy = pracownicy.Where(p => p.Aktywny).ToArray();
                    if ((Int32)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 1) pracownicy = pracownicy.Where(p => !p.Aktywny && !p.Archiwalny).ToArray();
                    if ((Int32)adGridScheme1.Filtr2.WybranaOpcja.Wartosc == 2) pracownicy = pracownicy.Where(p => !p.Aktywny && p.Archiwalny).ToArray();
                }

                Stanowisko.Wczytaj_Wszystkie(out Stanowisko[] stanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor);
                buffor.ZaladujStacjeRobocze();
                // Related data is loaded in bulk here, before the loop, for the already-filtered
                // employees only. Per-row lookups can then read from the buffers.
                buffor.ZaladujObszaryPracownikaWgPracownikow(pracownicy.Select(p => p.Id).ToArray());
                buffor.ZaladujHarmonogramyPracy();
                buffor.ZaladujPracownikowGT();
                // Only employees with Kadry time tracking and a linked PracownikKadr have
                // contracts loaded. The calendar links and the calendars are loaded after the
                // contracts, in that order.
                bufforGT.ZaladujUmowyPracownikaWgPracownikow(pracownicy.Where(p => p.RodzajEwidencjiCzasu == RodzajEwidencjiCzasu.Kadry).Where(p => p.PracownikKadr != null).Select(p => p.PracownikKadr.Id).ToArray());
                bufforGT.ZaladujUmowyKalendarzyWgUmow();
                bufforGT.ZaladujKalendarze();

                // Rows are added in surname order, which sets the initial row order of the grid.
                foreach (adBazaProdukcja.Encje.Pracownik pr in pracownicy.OrderBy(p => p.Nazwisko))
                {
                    if (poLog) pr.PrzeliczPolaWlasne(pWPracownik, false, Ustawienia.Handler.ParametryTechnolog.SledzenieSerii);

                    if (!widokPodsawowy)
                    {

                        // Both strings are assigned on every branch below, so each row gets
                        // contract and calendar text.
                        String umowaOd, kalendarz;
                        if (pr.RodzajEwidencjiCzasu == RodzajEwidencjiCzasu.Kadry)
                        {
                            if (pr.PracownikKadr != null)
                            {
                                // The Kadry employee gets the preloaded bufforGT before its
                                // contract for today is looked up.
                                pr.PracownikKadr.Buffor = bufforGT;
                                // The contract and calendar for today are chosen by server time,
                                // not the local clock.
                                var umowa = pr.PracownikKadr.UmowaNaDzien(Program.BazaProdukcji.CzasSerwera(false));
                                if (umowa != null)
                                {
                                    // DataOd is read through .Value, so a contract without a start
                                    // date would throw here. A missing DataDo is shown as
                                    // "bezterminowa".
                                    if (!umowa.DataDo.HasValue) umowaOd = "(Umowa od: " + umowa.DataOd.Value.DataPL() + " do: bezterminowa)";
                                    else umowaOd = "(Umowa od: " + umowa.DataOd.Value.DataPL() + " do: " + umowa.DataDo.Value.DataPL() + ")";

                                    var kal = umowa.Umowa_KalendarzNaDzien(Program.BazaProdukcji.CzasSerwera(false));
                                    if (kal != null)
                                    {
                                        // A calendar entry without a linked calendar gives
                                        // "(brak)". No entry for the day gives "(brak
                                        // kalendarza)".
                                        if (kal.Kalendarz != null)
                                            if (!kal.DataDo.HasValue) kalendarz = "(" + kal.Kalendarz.Nazwa + " od: " + kal.DataOd.Value.DataPL() + " do: bezterminowy)";
                                            else kalendarz = "(" + kal.Kalendarz.Nazwa + " od: " + kal.DataOd.Value.DataPL() + " do: " + kal.DataDo.Value.DataPL() + ")";
                                        else kalendarz = "(brak)";
                                    }
                                    else kalendarz = "(brak kalendarza)";
                                }
                                else
                                {
                                    // With no contract covering today, both cells show a no-data
                                    // marker.
                                    umowaOd = "(brak umowy na dziś)";
                                    kalendarz = "(brak)";
                                }
                            }
                            else
                            {
                                // The employee is set to Kadry tracking but has no linked Kadry
                                // record, so both cells show the same load-error text.
                                umowaOd = "(błąd pobierania danych Pracownika z Kadr)";
                                kalendarz = "(błąd pobierania danych Pracownika z Kadr)";
                            }
                        }
                        else
                        {
                            // Employees not tracked through Kadry have no contract or calendar to
                            // show.
                            umowaOd = "(nie dotyczy)";
                            kalendarz = "(nie dotyczy)";
                        }

                        Boolean pracuje = false;
                        DateTime od, Do;
                        // Unlike the contract lookup, working hours use the local DateTime.Today.
                        // When pracuje is false, the hours cell shows "(nie pracuje)".
                        pr.PobierzGodzinyPracy(out pracuje, out od, out Do, DateTime.Today);

                        if (Przydział.Wczytaj_WgIdPracownikaStatusAutoPauza(out Przydział[] przydziały, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, pr.Id, StatusPrzydzialu.Spauzowane, true))
                        {
                            // Values are positional and must follow the column order 0-15 defined
                            // above.
                            tabela.Rows.Add(pr
                                            , pr.Nazwisko
                                            , pr.Imie
                                            , pr.Identyfikator
                                            , pr.DomyslnaStacja != null ? pr.DomyslnaStacja.Nazwa : "(brak)"
                                            , stanowiska is null || stanowiska.Count(s => s.Pracownik10_Id == pr.Id || s.Pracownik20_Id == pr.Id || s.Pracownik30_Id == pr.Id || s.Pracownik40_Id == pr.Id) != 1 ? "(brak)" : stanowiska.SingleOrDefault(s => s.Pracownik10_Id == pr.Id || s.Pracownik20_Id == pr.Id || s.Pracownik30_Id == pr.Id || s.Pracownik40_Id == pr.Id).Nazwa
                                            , pr.Aktywny
                                            , pr.Archiwalny
                                            , przydziały.Count() > 0
                                            , pr.RodzajEwidencjiCzasu == RodzajEwidencjiCzasu.Kadry ? "Kadry - kalendarz szczegółowy" : ("Harmonogram: " + (pr.HarmonogramPracy == null ? "-" : pr.HarmonogramPracy.Nazwa))
                                            , umowaOd
                                            , kalendarz
                                            , !pracuje ? "(nie pracuje)" : od.TimeOfDay.HHmm() + " - " + Do.TimeOfDay.HHmm()
                                            , pr.Uwaga
                                            , String.Join("; ", pr.ObszaryNaDzien(Program.BazaProdukcji.CzasSerwera(false).Date, RodzajObszaru.Zalecany).Select(o => o.NazwaCechy))
                                            , String.Join("; ", pr.ObszaryNaDzien(Program.BazaProdukcji.CzasSerwera(false).Date, RodzajObszaru.Niezalecany).Select(o => o.NazwaCechy)));

                            // Fills the custom field cells of the row just added, at index
                            // Rows.Count - 1. A null or missing value leaves the cell DBNull. A
                            // checkbox cell is true only when WartoscN equals doKontroli, so 1
                            // gives true and 0 gives false. First throws if the employee's
                            // PolaWlasne has no entry with the definition's Index.
                            if (poLog) { foreach (var IndexPola_Pracownik in pWPracownik.Pola.Where(p => p.Aktywne).OrderBy(p => p.Kolejnosc)) { if (IndexPola_Pracownik.Rodzaj == RodzajPola.Haczyk && pr.PolaWlasne.Pola.First(p => p.Index == IndexPola_Pracownik.Index).WartoscN != null) tabela.Rows[tabela.Rows.Count - 1][" " + IndexPola_Pracownik.Nazwa] = pr.PolaWlasne.Pola.First(p => p.Index == IndexPola_Pracownik.Index).WartoscN == doKontroli; if ((IndexPola_Pracownik.Rodzaj == RodzajPola.Tekst || IndexPola_Pracownik.Rodzaj == RodzajPola.SlownikSQL_Tekst || IndexPola_Pracownik.Rodzaj == RodzajPola.WynikSQL_Tekst || IndexPola_Pracownik.Rodzaj == RodzajPola.SlownikPGT_Tekst) && pr.PolaWlasne.Pola.First(p => p.Index == IndexPola_Pracownik.Index).WartoscS != null) tabela.Rows[tabela.Rows.Count - 1][" " + IndexPola_Pracownik.Nazwa] = pr.PolaWlasne.Pola.First(p => p.Index == IndexPola_Pracownik.Index).WartoscS; if ((IndexPola_Pracownik.Rodzaj == RodzajPola.Data || IndexPola_Pracownik.Rodzaj == RodzajPola.WynikSQL_Data || IndexPola_Pracownik.Rodzaj == RodzajPola.SlownikSQL_Data || IndexPola_Pracownik.Rodzaj == RodzajPola.SlownikPGT_Data) && pr.PolaWlasne.Pola.First(p => p.Index == IndexPola_Pracownik.Index).WartoscD.HasValue) tabela.Rows[tabela.Rows.Count - 1][" " + IndexPola_Pracownik.Nazwa] = pr.PolaWlasne.Pola.First(p => p.Index == IndexPola_Pracownik.Index).WartoscD; if ((IndexPola_Pracownik.Rodzaj == RodzajPola.Liczba || IndexPola_Pracownik.Rodzaj == RodzajPola.SlownikSQL_Liczba || IndexPola_Pracownik.Rodzaj == RodzajPola.WynikSQL_Liczba || IndexPola_Pracownik.Rodzaj == RodzajPola.SlownikPGT_Liczba || IndexPola_Pracownik.Rodzaj == RodzajPola.WynikMath_Liczba) && pr.PolaWlasne.Pola.First(p => p.Index == IndexPola_Pracownik.Index).WartoscN != null) tabela.Rows[tabela.Rows.Count - 1][" " + IndexPola_Pracownik.Nazwa] = pr.PolaWlasne.Pola.First(p => p.Index == IndexPola_Pracownik.Index).WartoscN; } }
                        }
                        else
                        {
                            tabela.Rows.Add(pr
                                            , pr.Nazwisko
                                            , pr.Imie
                                            , pr.Identyfikator
                                            , pr.DomyslnaStacja != null ? pr.DomyslnaStacja.Nazwa : "(brak)"
                                            , stanowiska is null || stanowiska.Count(s => s.Pracownik10_Id == pr.Id || s.Pracownik20_Id == pr.Id || s.Pracownik30_Id == pr.Id || s.Pracownik40_Id == pr.Id) != 1 ? "(brak)" : stanowiska.SingleOrDefault(s => s.Pracownik10_Id == pr.Id || s.Pracownik20_Id == pr.Id || s.Pracownik30_Id == pr.Id || s.Pracownik40_Id == pr.Id).Nazwa
                                            , pr.Aktywny
                                            , pr.Archiwalny
                                            , false
                                            , pr.RodzajEwidencjiCzasu == RodzajEwidencjiCzasu.Kadry ? "Kadry - kalendarz szczegółowy" : ("Harmonogram: " + (pr.HarmonogramPracy == null ? "-" : pr.HarmonogramPracy.Nazwa))
                                            , umowaOd
                                            , kalendarz
                                            , !pracuje ? "(nie pracuje)" : od.TimeOfDay.HHmm() + " - " + Do.TimeOfDay.HHmm()
                                            , pr.Uwaga
                                            , String.Join("; ", pr.ObszaryNaDzien(Program.BazaProdukcji.CzasSerwera(false).Date, RodzajObszaru.Zalecany).Select(o => o.NazwaCechy))
                                            , String.Join("; ", pr.ObszaryNaDzien(Program.BazaProdukcji.CzasSerwera(false).Date, RodzajObszaru.Niezalecany).Select(o => o.NazwaCechy)));

                            if (poLog) { foreach (var IndexPola_Pracownik in pWPracownik.Pola.Where(p => p.Aktywne).OrderBy(p => p.Kolejnosc)) { if (IndexPola_Pracownik.Rodzaj == RodzajPola.Haczyk && pr.PolaWlasne.Pola.First(p => p.Index == IndexPola_Pracownik.Index).WartoscN != null) tabela.Rows[tabela.Rows.Count - 1][" " + IndexPola_Pracownik.Nazwa] = pr.PolaWlasne.Pola.First(p => p.Index == IndexPola_Pracownik.Index).WartoscN == doKontroli; if ((IndexPola_Pracownik.Rodzaj == RodzajPola.Tekst || IndexPola_Pracownik.Rodzaj == RodzajPola.SlownikSQL_Tekst || IndexPola_Pracownik.Rodzaj == RodzajPola.WynikSQL_Tekst || IndexPola_Pracownik.Rodzaj == RodzajPola.SlownikPGT_Tekst) && pr.PolaWlasne.Pola.First(p => p.Index == IndexPola_Pracownik.Index).WartoscS != null) tabela.Rows[tabela.Rows.Count - 1][" " + IndexPola_Pracownik.Nazwa] = pr.PolaWlasne.Pola.First(p => p.Index == IndexPola_Pracownik.Index).WartoscS; if ((IndexPola_Pracownik.Rodzaj == RodzajPola.Data || IndexPola_Pracownik.Rodzaj == RodzajPola.WynikSQL_Data || IndexPola_Pracownik.Rodzaj == RodzajPola.SlownikSQL_Data || IndexPola_Pracownik.Rodzaj == RodzajPola.SlownikPGT_Data) && pr.PolaWlasne.Pola.First(p => p.Index == IndexPola_Pracownik.Index).WartoscD.HasValue) tabela.Rows[tabela.Rows.Count - 1][" " + IndexPola_Pracownik.Nazwa] = pr.PolaWlasne.Pola.First(p => p.Index == IndexPola_Pracownik.Index).WartoscD; if ((IndexPola_Pracownik.Rodzaj == RodzajPola.Liczba || IndexPola_Pracownik.Rodzaj == RodzajPola.SlownikSQL_Liczba || IndexPola_Pracownik.Rodzaj == RodzajPola.WynikSQL_Liczba || IndexPola_Pracownik.Rodzaj == RodzajPola.SlownikPGT_Liczba || IndexPola_Pracownik.Rodzaj == RodzajPola.WynikMath_Liczba) && pr.PolaWlasne.Pola.First(p => p.Index == IndexPola_Pracownik.Index).WartoscN != null) tabela.Rows[tabela.Rows.Count - 1][" " + IndexPola_Pracownik.Nazwa] = pr.PolaWlasne.Pola.First(p => p.Index == IndexPola_Pracownik.Index).WartoscN; } }
                        }
                    }
                    else
                    {
                        // The basic view supplies only the first eight values. Uwaga and the
                        // Obszary columns stay DBNull.
                        tabela.Rows.Add(pr
                                        , pr.Nazwisko
                                        , pr.Imie
                                        , pr.Identyfikator
                                        , pr.DomyslnaStacja != null ? pr.DomyslnaStacja.Nazwa : "(brak)"
                                        , stanowiska is null || stanowiska.Count(s => s.Pracownik10_Id == pr.Id || s.Pracownik20_Id == pr.Id || s.Pracownik30_Id == pr.Id || s.Pracownik40_Id == pr.Id) != 1 ? "(brak)" : stanowiska.SingleOrDefault(s => s.Pracownik10_Id == pr.Id || s.Pracownik20_Id == pr.Id || s.Pracownik30_Id == pr.Id || s.Pracownik40_Id == pr.Id).Nazwa
                                        , pr.Aktywny
                                        , pr.Archiwalny);
                    }

                }

                // The column rebuild and formatting are batched between BeginUpdate and EndUpdate,
                // so the grid is not redrawn at each step.
                adGridScheme1.GridControl.BeginUpdate();
                // Old columns are removed and the data source is reset, so the view builds its
                // columns from the new table's schema. This matters because the column set differs
                // between views and between custom field setups.
                adGridScheme1.GridView.Columns.Clear();

                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = tabela;

                //ukrycie kolumny z obiektem pracownika poza trybem serwisowym
                if (Ustawienia.Handler.TrybSerwisowy == false)
                    adGridScheme1.UkryjCalkowicieKolumny(new int[] { 0 });

                if (!widokPodsawowy)
                {
                    // In the full view, columns 4, 6, 7 and 8 are paired by position with Filtr1,
                    // Filtr2, null and null. So the default-station column goes with Filtr1,
                    // Aktywny with Filtr2, and Archiwalny and Autostart with no filter.
                    adGridScheme1.WylaczFiltry(new int[] { 4, 6, 7, 8 },
                                               new adFiltr[] { adGridScheme1.Filtr1, adGridScheme1.Filtr2, null, null });
                    // Indexes 14 and 15 are the two Obszary columns in the full layout.
                    if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Brak)
                        adGridScheme1.UkryjCalkowicieKolumny(new int[] { 14, 15 });
                }
                else
                {
                    // The basic view has no Autostart column, so only 4, 6 and 7 are paired.
                    adGridScheme1.WylaczFiltry(new int[] { 4, 6, 7 },
                                               new adFiltr[] { adGridScheme1.Filtr1, adGridScheme1.Filtr2, null });
                    // In the basic layout the Obszary columns sit at 9 and 10, because the five
                    // full-view columns are absent.
                    if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Brak)
                        adGridScheme1.UkryjCalkowicieKolumny(new int[] { 9, 10 });
                }


                // Numeric custom field columns with a non-blank Format get that custom display
                // format and right alignment; date columns are only right-aligned. In the basic
                // view these columns do not exist and ColumnByFieldName skips them. An exception
                // for one field is swallowed, and the loop moves on to the next field.
                foreach (var IndexPola_Pracownik in pWPracownik.Pola.Where(p => p.Aktywne).OrderBy(p => p.Kolejnosc)) { try { if (adGridScheme1.GridView.Columns.ColumnByFieldName(" " + IndexPola_Pracownik.Nazwa) != null && (IndexPola_Pracownik.Rodzaj == RodzajPola.Liczba || IndexPola_Pracownik.Rodzaj == RodzajPola.SlownikSQL_Liczba || IndexPola_Pracownik.Rodzaj == RodzajPola.WynikSQL_Liczba || IndexPola_Pracownik.Rodzaj == RodzajPola.SlownikPGT_Liczba || IndexPola_Pracownik.Rodzaj == RodzajPola.WynikMath_Liczba) && IndexPola_Pracownik.Format.Trim() != "") { adGridScheme1.GridView.Columns[" " + IndexPola_Pracownik.Nazwa].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom; adGridScheme1.GridView.Columns[" " + IndexPola_Pracownik.Nazwa].DisplayFormat.FormatString = IndexPola_Pracownik.Format.Trim(); adGridScheme1.GridView.Columns[" " + IndexPola_Pracownik.Nazwa].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far; } if (adGridScheme1.GridView.Columns.ColumnByFieldName(" " + IndexPola_Pracownik.Nazwa) != null && (IndexPola_Pracownik.Rodzaj == RodzajPola.Data || IndexPola_Pracownik.Rodzaj == RodzajPola.WynikSQL_Data || IndexPola_Pracownik.Rodzaj == RodzajPola.SlownikSQL_Data || IndexPola_Pracownik.Rodzaj == RodzajPola.SlownikPGT_Data)) { adGridScheme1.GridView.Columns[" " + IndexPola_Pracownik.Nazwa].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far; } } catch { } }

                adGridScheme1.GridControl.EndUpdate();
            }

            adGridScheme1.PrzywrocUklad();
        }
    }
}

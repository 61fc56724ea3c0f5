/*
 * Fills the two production order grids of the Z_ZleceniaProdukcji window, but only for one
 * customer: each method returns false unless the current tax number matches
 * Rozwiazania.NIP_Zenroro. When it does match, the method loads the filtered orders into
 * okno.ZleceniaProdukcji_lista and their linked documents. It preloads contractors and WZ
 * documents into okno.buffor, builds a DataTable one row per order sorted by Termin, and binds it
 * to the grid. The grid is then formatted by column index. Both methods overwrite the same
 * ZleceniaProdukcji_lista, and their column layout must match the numeric indexes passed to the
 * adGridScheme calls.
 */
using System;
using System.Data;
using System.Linq;
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;
using adKontrolki.GridScheme;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using Produkcja.UstawieniaProdukcja;
using tordeTo.Encje;
using tordeTo;

namespace Produkcja.IndywidualneRozwiazania.Zenroro
{
    public static class RI
    {
        /// <summary>
        /// Loads the first grid, which holds orders read by the "AktywneiWycofaneZapisane" query,
        /// using the four option filters and three date filters of adGridScheme1. Returns true
        /// whenever the tax number matches, even if loading fails and the grid keeps its previous
        /// data.
        /// </summary>
        public static bool Z_ZleceniaProdukcji_adGridScheme1_ZaladujListe(Z_ZleceniaProdukcji okno, object sender, EventArgs e)
        {
            // Customer gate: for any other tax number nothing is touched and false is returned.
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Zenroro)
            {
                okno.buffor.Liczniktrafien = 0;
                // Saves the user's layout before columns are cleared and regenerated. It is
                // restored at the end, outside the load branch, so the save and restore stay
                // paired even when loading fails.
                okno.adGridScheme1.ZalpamietajUklad();
                //wczytywanie do listy
                if (Zlecenie.Wczytaj_WgStatusuKierownikaUtworzoneTermin_AktywneiWycofaneZapisane(ref okno.ZleceniaProdukcji_lista, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, (StatusZlecenia?)okno.adGridScheme1.Filtr1.WybranaOpcja.Wartosc, (okno.adGridScheme1.Filtr2.WybranaOpcja == null ? null : (Stanowisko)okno.adGridScheme1.Filtr2.WybranaOpcja.Wartosc), okno.adGridScheme1.FiltrDaty1, okno.adGridScheme1.FiltrDaty2, okno.adGridScheme1.FiltrDaty3, (TrybZlecenia?)okno.adGridScheme1.Filtr4.WybranaOpcja.Wartosc, (okno.adGridScheme1.Filtr3.WybranaOpcja == null ? null : (IKontrahentERP)okno.adGridScheme1.Filtr3.WybranaOpcja.Wartosc), okno.buffor) && ZlecenieDokument.WczytajDokumentyZlecen(out var zleceniedokumenty, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, okno.ZleceniaProdukcji_lista.Select(x => x.Id).ToArray<int>(), okno.buffor))
                {
                    //wczytanie postępów gotowe
                    var postepygotowe = Program.BazaProdukcji.PostepyGotoweZlecenSQL(okno.ZleceniaProdukcji_lista.Select((Zlecenie z) => z.Id).ToArray());
                    //wypełnienie dataTable
                    DataTable dt = new DataTable();
                    // Column order is fixed and referenced by index below: 0 holds the order
                    // object itself, 1 and 2 are date-times, 5 is the date, 7 is Tryb, 10 is the
                    // linked "Na podstawie" column and 11 to 13 are percentages. Inserting a
                    // column shifts every index used by the grid calls.
                    dt.Columns.Add("Zlecenie", typeof(Zlecenie));
                    dt.Columns.Add("Utworzono", typeof(DateTime));
                    dt.Columns.Add("Data akceptacji", typeof(DateTime));
                    dt.Columns.Add("Nazwa", typeof(string));
                    dt.Columns.Add("Uwagi", typeof(string));
                    dt.Columns.Add("Termin", typeof(DateTime));
                    dt.Columns.Add("Status", typeof(string));
                    dt.Columns.Add("Tryb", typeof(string));
                    dt.Columns.Add("Kierownik", typeof(string));
                    dt.Columns.Add("Kontrahent", typeof(string));
                    dt.Columns.Add("Na podstawie", typeof(string));
                    // The three decimal columns hold percentages already scaled to 0 to 100, for
                    // example a progress of 0.4 is stored as 40.
                    dt.Columns.Add("Szacowany postęp", typeof(decimal));
                    dt.Columns.Add("Gotowe", typeof(decimal));
                    dt.Columns.Add("Odprawiono", typeof(decimal));
                    dt.Columns.Add("Odprawy", typeof(string));
                    //zdalny
                    okno.buffor.ZaladujKontrahentGT(okno.ZleceniaProdukcji_lista.Select((Zlecenie z) => z.Kontrahent_Id).ToArray());
                    // Both preloads must run before the row loop, which reads contractors through
                    // GetKontrahentGT and WZ documents through DokumentGT. Only WZ entries are
                    // preloaded here.
                    okno.buffor.ZaladujDokumentyGT(zleceniedokumenty.Where(x => x.Typ == TypDokumentuGT.WZ).Select(x => x.Dokument_Id).ToArray<int>());
                    // Rows are added in ascending Termin order. Kierownik shows the order's user,
                    // followed by the parent position's user in brackets when the position role is
                    // Pracownik and the parent has a user. Kontrahent shows "(brak)" for id 0 or
                    // for a contractor missing from the buffer.
                    foreach (Zlecenie zl in okno.ZleceniaProdukcji_lista.OrderBy((Zlecenie z) => z.Termin))
                    {
                        // Values must follow the column order above. Gotowe uses the per-order
                        // estimate unless IloscGotowaHarmonogramu is set; then it reads the batch
                        // postepygotowe dictionary, and an order missing from it shows 0.
                        // Odprawiono sums quantity times unit factor over WZ items whose product
                        // is one of the order's IdTw_Sub, divided by the non-cancelled ordered
                        // total. For example, 50 units with factor 2 against 200 ordered gives 100
                        // / 200 * 100 = 50. It shows 0 when the ordered total is not positive,
                        // which avoids dividing by zero.
                        dt.Rows.Add(new object[]
                        {
                            zl,
                            zl.DataUtworzenia,
                            zl.DataAkceptacji,
                            zl.Nazwa,
                            zl.Info,
                            zl.Termin,
                            zl.StatusZlecenia.ToString(),
                            zl.Tryb.ToString(),
                            // Wyświetla kierownika oraz ojca (np. kierownika zmiany), jeżeli zlecenie stworzone przez operatora
                            (zl.Stanowisko.Rola == adBazaProdukcja.Encje.Rola.Pracownik && zl.Stanowisko.Ojciec != null && zl.Stanowisko.Ojciec.Użytkownik != null
                                ? zl.Użytkownik.ToString() + " (" + zl.Stanowisko.Ojciec.Użytkownik.ToString() + ")"
                                : zl.Użytkownik.ToString()
                            ),
                            (zl.Kontrahent_Id != 0 && okno.buffor.GetKontrahentGT(zl.Kontrahent_Id) != null ? okno.buffor.GetKontrahentGT(zl.Kontrahent_Id).ToString() : "(brak)"),
                            string.Join(", ", zl.Dokumenty[tordeTo.Encje.TypDokumentuGT.ZK].Select((ZlecenieDokument d) => d.NrPelny)),
                            zl.SzacowanyPostepProcentowySQL(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji)*100,
                            (
                                !Ustawienia.Handler.ParametryOgolne.IloscGotowaHarmonogramu
                                ? zl.SzacowanyPostepProcentowyGotoweSQL(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji)*100
                                : (!postepygotowe.ContainsKey(zl.Id) ? 0m : postepygotowe[zl.Id] * 100)
                            ),
                            (
                                zl.Pozycje.Where((PozycjaZlecenia p) => !p.Anulowana).Sum((PozycjaZlecenia p) => p.Ilosc_Zlecenia) <= 0 ? 0 :
                                    zleceniedokumenty.Where((ZlecenieDokument x) => x.Zlecenie_Id == zl.Id && x.Typ == TypDokumentuGT.WZ && x.DokumentGT != null).SelectMany((ZlecenieDokument d) => d.DokumentGT.PozycjeDokumentu).Where((IPozycjaDokumentuERP p) => zl.Pozycje.Select((PozycjaZlecenia q) => q.IdTw_Sub).Contains(p.Towar_Id)).Sum(p => p.IloscMagazynowa * p.Towar.PrzelicznikJm)
                               /
                                zl.Pozycje.Where((PozycjaZlecenia p) => !p.Anulowana).Sum((PozycjaZlecenia p) => p.Ilosc_Zlecenia) *100
                             ),
                            string.Join(", ", zleceniedokumenty.Where((ZlecenieDokument x) => x.Zlecenie_Id == zl.Id && x.Typ == TypDokumentuGT.WZ && x.DokumentGT != null).Select((ZlecenieDokument x) => x.NrPelny).ToArray())
                        });
                    }
                    //adGrid
                    okno.adGridScheme1.GridControl.BeginUpdate();
                    // Clearing columns and nulling DataSource makes the grid regenerate its
                    // columns from the new table, so the index-based formatting below applies to
                    // fresh columns.
                    okno.adGridScheme1.GridView.Columns.Clear();
                    okno.adGridScheme1.GridControl.DataSource = null;
                    okno.adGridScheme1.GridControl.DataSource = dt;
                    // new int[1] is the array {0}, so outside service mode the raw order object
                    // column is hidden.
                    if (!Ustawienia.Handler.TrybSerwisowy) okno.adGridScheme1.UkryjCalkowicieKolumny(new int[1]);
                    // Ukrywanie kolumny trybu zlecenia, gdy tylko prosty system pseudo dostępny
                    if (Ustawienia.Handler.ParametryOgolne.TrybyZP == DostepneTrybyZP.TylkoProsty)
                        okno.adGridScheme1.UkryjCalkowicieKolumny(new int[] { 7 });
                    // Columns 1 and 2 are Utworzono and Data akceptacji.
                    okno.adGridScheme1.UstawTypDatyCzasu(new int[]
                    {
                        1,
                        2
                    });
                    // Column 5 is Termin, shown as a date only.
                    okno.adGridScheme1.UstawTypDaty(new int[]
                    {
                        5
                    });
                    // Progress bars for Szacowany postęp, Gotowe and Odprawiono, which hold values
                    // already scaled to 0 to 100.
                    okno.adGridScheme1.UstawTypProcentPelnyProgressBar(new int[]
                    {
                        11,
                        12,
                        13
                    });
                    // Column 10, "Na podstawie", lists ZK document numbers joined with ", " and is
                    // made a link.
                    okno.adGridScheme1.PodlinkujKolumny(new int[]
                    {
                        10
                    });
                    okno.adGridScheme1.UstawTypDokumentu(10);
                    // The column array and the filter array are read pairwise by position, so both
                    // must keep the same length and order. The three percentage columns are paired
                    // with null.
                    okno.adGridScheme1.WylaczFiltry(new int[]
                    {
                        1,
                        2,
                        5,
                        6,
                        7,
                        8,
                        9,
                        11,
                        12,
                        13
                    }, new adFiltr[]
                    {
                        okno.adGridScheme1.FiltrDaty1,
                        okno.adGridScheme1.FiltrDaty2,
                        okno.adGridScheme1.FiltrDaty3,
                        okno.adGridScheme1.Filtr1,
                        okno.adGridScheme1.Filtr3,
                        okno.adGridScheme1.Filtr2,
                        okno.adGridScheme1.Filtr4,
                        null,
                        null,
                        null
                    });
                    // Closes the BeginUpdate batch so the grid repaints once after all formatting
                    // is applied.
                    okno.adGridScheme1.GridControl.EndUpdate();
                }
                // Restores the layout saved at the start. It also runs when loading failed.
                okno.adGridScheme1.PrzywrocUklad();
                // Indexes column 10 of whatever columns the grid currently holds. After a
                // successful load this is "Na podstawie", which is switched to custom sorting.
                okno.adGridScheme1.GridView.Columns[10].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Loads the second grid, which holds orders read by the "AnulowaneiZakonczone" query,
        /// using the filters of adGridScheme2. Unlike the first grid, it does not reset the hit
        /// counter and does not fetch the ready-progress dictionary. Here Filtr2 is cast straight
        /// to Uzytkownik, and only Filtr4 is null-checked.
        /// </summary>
        public static bool Z_ZleceniaProdukcji_adGridScheme2_ZaladujListe(Z_ZleceniaProdukcji okno, object sender, EventArgs e)
        {
            // Same customer gate as the first grid: with any other tax number, false is returned
            // without touching the window.
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Zenroro)
            {
                // Saved layout is restored at the end even if loading fails.
                okno.adGridScheme2.ZalpamietajUklad();
                //wczytywanie do listy
                if (Zlecenie.Wczytaj_WgStatusuKierownikaUtworzoneTermin_AnulowaneiZakonczone(ref okno.ZleceniaProdukcji_lista, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, (StatusZlecenia?)okno.adGridScheme2.Filtr1.WybranaOpcja.Wartosc, (Uzytkownik)okno.adGridScheme2.Filtr2.WybranaOpcja.Wartosc, okno.adGridScheme2.FiltrDaty1, okno.adGridScheme2.FiltrDaty2, okno.adGridScheme2.FiltrDaty3, okno.adGridScheme2.Filtr4.WybranaOpcja != null ? (TrybZlecenia?)okno.adGridScheme2.Filtr4.WybranaOpcja.Wartosc : null, (okno.adGridScheme2.Filtr3.WybranaOpcja == null ? null : (IKontrahentERP)okno.adGridScheme2.Filtr3.WybranaOpcja.Wartosc), okno.buffor) && ZlecenieDokument.WczytajDokumentyZlecen(out var zleceniedokumenty, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, okno.ZleceniaProdukcji_lista.Select(x => x.Id).ToArray<int>(), okno.buffor))
                {
                    //wypełnienie dataTable
                    DataTable dt = new DataTable();
                    // This table has one column fewer than the first grid: 11 is Ukończono, 12 is
                    // Odprawiono and 13 is Odprawy. Every index passed to the grid calls below
                    // relies on this order.
                    dt.Columns.Add("Zlecenie", typeof(Zlecenie));
                    dt.Columns.Add("Utworzono", typeof(DateTime));
                    dt.Columns.Add("Data akceptacji", typeof(DateTime));
                    dt.Columns.Add("Nazwa", typeof(string));
                    dt.Columns.Add("Uwagi", typeof(string));
                    dt.Columns.Add("Termin", typeof(DateTime));
                    dt.Columns.Add("Status", typeof(string));
                    dt.Columns.Add("Tryb", typeof(string));
                    dt.Columns.Add("Kierownik", typeof(string));
                    dt.Columns.Add("Kontrahent", typeof(string));
                    dt.Columns.Add("Na podstawie", typeof(string));
                    // Ukończono is filled from the estimated progress fraction times 100, the same
                    // source as Szacowany postęp in the first grid.
                    dt.Columns.Add("Ukończono", typeof(decimal));
                    dt.Columns.Add("Odprawiono", typeof(decimal));
                    dt.Columns.Add("Odprawy", typeof(string));
                    //zdalny
                    okno.buffor.ZaladujKontrahentGT(okno.ZleceniaProdukcji_lista.Select((Zlecenie z) => z.Kontrahent_Id).ToArray());
                    // Must run before the row loop, which reads DokumentGT of WZ entries and
                    // contractors from the buffer.
                    okno.buffor.ZaladujDokumentyGT(zleceniedokumenty.Where(x => x.Typ == TypDokumentuGT.WZ).Select(x => x.Dokument_Id).ToArray<int>());
                    // Rows are added in ascending Termin order, with the same Kierownik and
                    // Kontrahent rules as the first grid.
                    foreach (Zlecenie zl in okno.ZleceniaProdukcji_lista.OrderBy((Zlecenie z) => z.Termin))
                    {
                        // Odprawiono is the dispatched quantity of the order's products on WZ
                        // documents, times the unit factor, as a percentage of the non-cancelled
                        // ordered total. It is 0 when that total is not positive. Odprawy joins
                        // the numbers of the WZ documents that have a loaded DokumentGT.
                        dt.Rows.Add(new object[]
                        {
                            zl,
                            zl.DataUtworzenia,
                            zl.DataAkceptacji,
                            zl.Nazwa,
                            zl.Info,
                            zl.Termin,
                            zl.StatusZlecenia.ToString(),
                            zl.Tryb.ToString(),
                            // Wyświetla kierownika oraz ojca (np. kierownika zmiany), jeżeli zlecenie stworzone przez operatora
                            (zl.Stanowisko.Rola == adBazaProdukcja.Encje.Rola.Pracownik && zl.Stanowisko.Ojciec != null && zl.Stanowisko.Ojciec.Użytkownik != null
                                ? zl.Użytkownik.ToString() + " (" + zl.Stanowisko.Ojciec.Użytkownik.ToString() + ")"
                                : zl.Użytkownik.ToString()
                            ),
                            (zl.Kontrahent_Id != 0 && okno.buffor.GetKontrahentGT(zl.Kontrahent_Id) != null ? okno.buffor.GetKontrahentGT(zl.Kontrahent_Id).ToString() : "(brak)"),
                            string.Join(", ", zl.Dokumenty[tordeTo.Encje.TypDokumentuGT.ZK].Select((ZlecenieDokument d) => d.NrPelny)),
                            zl.SzacowanyPostepProcentowySQL(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji)*100,
                            (
                                zl.Pozycje.Where((PozycjaZlecenia p) => !p.Anulowana).Sum((PozycjaZlecenia p) => p.Ilosc_Zlecenia) <= 0 ? 0 :
                                    zleceniedokumenty.Where((ZlecenieDokument x) => x.Zlecenie_Id == zl.Id && x.Typ == TypDokumentuGT.WZ && x.DokumentGT != null).SelectMany((ZlecenieDokument d) => d.DokumentGT.PozycjeDokumentu).Where((IPozycjaDokumentuERP p) => zl.Pozycje.Select((PozycjaZlecenia q) => q.IdTw_Sub).Contains(p.Towar_Id)).Sum(p => p.IloscMagazynowa*p.Towar.PrzelicznikJm)
                               /
                                zl.Pozycje.Where((PozycjaZlecenia p) => !p.Anulowana).Sum((PozycjaZlecenia p) => p.Ilosc_Zlecenia) *100
                             ),
                            string.Join(", ", zleceniedokumenty.Where((ZlecenieDokument x) => x.Zlecenie_Id == zl.Id && x.Typ == TypDokumentuGT.WZ && x.DokumentGT != null).Select((ZlecenieDokument x) => x.NrPelny).ToArray())
                        });
                    }
                    //adGrid
                    okno.adGridScheme2.GridControl.BeginUpdate();
                    // Regenerates columns from the new table so the index-based formatting applies
                    // to fresh columns.
                    okno.adGridScheme2.GridView.Columns.Clear();
                    okno.adGridScheme2.GridControl.DataSource = null;
                    okno.adGridScheme2.GridControl.DataSource = dt;
                    // Hides column 0, the raw order object, outside service mode.
                    if (!Ustawienia.Handler.TrybSerwisowy) okno.adGridScheme2.UkryjCalkowicieKolumny(new int[1]);
                    // Ukrywanie kolumny trybu zlecenia, gdy tylko prosty system pseudo dostępny
                    if (Ustawienia.Handler.ParametryOgolne.TrybyZP == DostepneTrybyZP.TylkoProsty)
                        okno.adGridScheme2.UkryjCalkowicieKolumny(new int[] { 7 });
                    // Columns 1 and 2 are Utworzono and Data akceptacji.
                    okno.adGridScheme2.UstawTypDatyCzasu(new int[]
                    {
                        1,
                        2
                    });
                    // Column 5 is Termin, shown as a date only.
                    okno.adGridScheme2.UstawTypDaty(new int[]
                    {
                        5
                    });
                    // Only two percentage columns exist in this grid, Ukończono and Odprawiono.
                    okno.adGridScheme2.UstawTypProcentPelnyProgressBar(new int[]
                    {
                        11,
                        12
                    });
                    // Column 10, "Na podstawie", holds the ZK document numbers and is made a link.
                    okno.adGridScheme2.PodlinkujKolumny(new int[]
                    {
                        10
                    });
                    // Marks column 10 as a document column, the same as in the first grid.
                    okno.adGridScheme2.UstawTypDokumentu(10);
                    // Paired by position with the filter array, so the lengths must match. The two
                    // percentage columns are paired with null.
                    okno.adGridScheme2.WylaczFiltry(new int[]
                    {
                        1,
                        2,
                        5,
                        6,
                        7,
                        8,
                        9,
                        11,
                        12
                    }, new adFiltr[]
                    {
                        okno.adGridScheme2.FiltrDaty1,
                        okno.adGridScheme2.FiltrDaty2,
                        okno.adGridScheme2.FiltrDaty3,
                        okno.adGridScheme2.Filtr1,
                        okno.adGridScheme2.Filtr3,
                        okno.adGridScheme2.Filtr2,
                        okno.adGridScheme2.Filtr4,
                        null,
                        null
                    });
                    // Closes the BeginUpdate batch so the grid repaints once after all formatting
                    // is applied.
                    okno.adGridScheme2.GridControl.EndUpdate();
                }
                // Restores the layout saved before the load, matching the save at the start.
                okno.adGridScheme2.PrzywrocUklad();
                // Relies on the grid having at least eleven columns. After a successful load,
                // column 10 is "Na podstawie".
                okno.adGridScheme2.GridView.Columns[10].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
                // True whenever the tax number matches, regardless of whether loading succeeded.
                return true;
            }
            else return false;
        }
    }
}

/*
 * Fills the adGridScheme2 grid with production records in the Zaakceptowane status. On the first
 * call the handler builds the filter choices: workers, users of the Kierownik and Brygadzista
 * roles, goods groups, and three date filters with defaults. It then marks them loaded. Every call
 * clears buffor, queries production with the current choices, bulk-loads related assignments,
 * orders, goods and documents into buffor, and turns each record into a DataTable row, newest
 * acceptance first. The columns depend on the PrzydzialyAkordowe setting and on active custom
 * fields, and the later formatting calls address columns by fixed index, so the two must stay in
 * step.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adKontrolki.GridScheme;
using Produkcja.UstawieniaProdukcja;
using System;
using System.Data;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using Produkcja.Interfejs.Kontrolki;

#pragma warning disable IDE0051, IDE0060 // Remove unused private members, Remove unused parameter

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    public partial class Z_AkceptacjaProdukcji : UserControl , IZakladkaNV
    {
        /// <summary>
        /// Rebuilds the whole grid on each call. The filter setup inside runs only once, while the
        /// buffer clearing, the query, the table build and the grid binding repeat every time.
        /// </summary>
        private void adGridScheme2_ZaladujListe(object sender, EventArgs e)
        {
            // Numeric value of a checkbox custom field that counts as ticked: a WartoscN of 1
            // becomes true in the grid, and any other non-null number becomes false.
            int haczykZaznaczony =1; 

            // Empties buffor before the load; the Zaladuj calls further down refill it for the
            // records of this query.
            buffor.WyczyscBufory(false, false);

            // Filter options are built once per control. FiltryWczytane is set at the end of this
            // block, so later reloads keep the user's current filter choices instead of going back
            // to the defaults set here.
            if (!adGridScheme2.FiltryWczytane)
            {
                Inne.ZaladujFiltrPracownikow(adGridScheme2.Filtr1, -1, buffor);

                Uzytkownik[] uzytkowniki;
                Uzytkownik[] brygadzisci;

                // Users with the Kierownik role feed Filtr2. Those with full access to production
                // orders are also added to Filtr3, and all of them go into Filtr4 when
                // DostepBrygadzistowDoWynikowProdukcji is on.
                Uzytkownik.Wczytaj_WgRoli(out uzytkowniki, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, Rola.Kierownik);
                // The default option carries a null value, and that null is what reaches the
                // loader while the default stays selected.
                adGridScheme2.Filtr2.NapisDefault = "(dowolnego)"; adGridScheme2.Filtr2.WartoscDefault = null;
                if (uzytkowniki.Count() > 0)
                    foreach (Uzytkownik u in uzytkowniki)
                        adGridScheme2.Filtr2.DodajOpcje(new FiltrOpcja(u.ToString(), u, false), false, false);

                // Users with the Brygadzista role are added to Filtr3 first, before any Kierownik
                // entries.
                Uzytkownik.Wczytaj_WgRoli(out brygadzisci, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, Rola.Brygadzista);
                adGridScheme2.Filtr3.NapisDefault = "(dowolnego)"; adGridScheme2.Filtr3.WartoscDefault = null;
                if (brygadzisci.Count() > 0)
                    foreach (Uzytkownik u in brygadzisci)
                    {
                        adGridScheme2.Filtr3.DodajOpcje(new FiltrOpcja(u.ToString(), u, false), false, false);
                        // When this user is the one chosen in the settings, the entry becomes the
                        // current choice and is also stored as the default option of Filtr3.
                        if (u.Id == Ustawienia.Handler.WybranyUżytkownik.Id)
                        {
                            adGridScheme2.Filtr3.UstawWartosc(u, true);
                            adGridScheme2.Filtr3.OpcjaDomyslna = adGridScheme2.Filtr3.WybranaOpcja;
                        }
                    }


                // Kierownik users, taken in Imie order, are appended to Filtr3 only when their
                // access to production orders is PelnyDostep. The same preselection rule applies
                // to them.
                if (uzytkowniki.Count() > 0)
                    foreach (Uzytkownik u in uzytkowniki.OrderBy(p=> p.Imie))
                        if (Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(u) == DostepDoZlecenProdukcji.PelnyDostep)
                        {
                            adGridScheme2.Filtr3.DodajOpcje(new FiltrOpcja(u.ToString(), u, false), false, false);
                            if (u.Id == Ustawienia.Handler.WybranyUżytkownik.Id)
                            {
                                adGridScheme2.Filtr3.UstawWartosc(u, true);
                                adGridScheme2.Filtr3.OpcjaDomyslna = adGridScheme2.Filtr3.WybranaOpcja;
                            }
                        }

                // Filtr4 lists Brygadzista users, and Kierownik users too when
                // DostepBrygadzistowDoWynikowProdukcji is on.
                adGridScheme2.Filtr4.NapisDefault = "(dowolny)"; adGridScheme2.Filtr4.WartoscDefault = null;
                if (Ustawienia.Handler.ParametryOgolne.DostepBrygadzistowDoWynikowProdukcji)
                {
                    // Union keeps the Brygadzista entries first and drops repeats by the default
                    // equality of Uzytkownik.
                    if (brygadzisci.Union(uzytkowniki).Count() > 0)
                        foreach (Uzytkownik u in brygadzisci.Union(uzytkowniki))
                            adGridScheme2.Filtr4.DodajOpcje(new FiltrOpcja(u.ToString(), u, false), false, false);
                }
                else
                {
                    if (brygadzisci.Count() > 0)
                        foreach (Uzytkownik u in brygadzisci)
                            adGridScheme2.Filtr4.DodajOpcje(new FiltrOpcja(u.ToString(), u, false), false, false);
                }

                // Goods group filter. It is not passed to the loader; the loop below applies it
                // record by record.
                adGridScheme2.ZaladujFiltrGrupTowarow(adGridScheme2.Filtr5);

                adGridScheme2.FiltrDaty1.Visible = true;

                // The second date filter defaults to the last 7 days and the third to the current
                // day. By the WylaczFiltry pairing further down they go with the end date and
                // acceptance date columns.
                adGridScheme2.FiltrDaty2.Visible = true; adGridScheme2.FiltrDaty2.UstawWartosc(adFiltrDaty.adRodzajDaty.Ostatnie7Dni, true, null, null); adGridScheme2.FiltrDaty2.OpcjaDomyslna = adGridScheme2.FiltrDaty2.WybranaOpcja;

                adGridScheme2.FiltrDaty3.Visible = true; adGridScheme2.FiltrDaty3.UstawWartosc(adFiltrDaty.adRodzajDaty.BiezacyDzien, true, null, null); adGridScheme2.FiltrDaty3.OpcjaDomyslna = adGridScheme2.FiltrDaty3.WybranaOpcja;

                adGridScheme2.FiltryWczytane = true;
            }

            // Liczniktrafien is reset before buffor is handed to the loader.
            buffor.Liczniktrafien = 0;
            // Saves the user's grid layout before the columns are cleared and rebuilt;
            // PrzywrocUklad puts it back at the end.
            adGridScheme2.ZalpamietajUklad();

            // The loader fills this array through ref, and the table is built only when the loader
            // returns true. Filtr2's selected option is read without a null check, so it must have
            // one. Filtr3 and Filtr4 pass null when nothing is selected.
            adBazaProdukcja.Encje.Produkcja[] produkcja = null;

            // Only accepted production is loaded. Filtr1 may hold either a worker or an integer,
            // and only the matching argument gets the value. The other argument gets null or 0.
            if (adBazaProdukcja.Encje.Produkcja.Wczytaj_WgPracownikaBrygadzistyKierownikaAkceptujacegoDataRozpoczeciaDataZakonczeniaAkceptacja(ref produkcja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,
                                                                                                                                                             StatusProdukcji.Zaakceptowane,
                                                                                                                                                             adGridScheme2.Filtr1.WybranaOpcja?.Wartosc is Pracownik ? (Pracownik)adGridScheme2.Filtr1.WybranaOpcja.Wartosc : null,
                                                                                                                                                             adGridScheme2.Filtr1.WybranaOpcja?.Wartosc is int        ?       (int)adGridScheme2.Filtr1.WybranaOpcja.Wartosc                              : 0,
                                                                                                                                                             (Uzytkownik)adGridScheme2.Filtr2.WybranaOpcja.Wartosc,
                                                                                                                                                             adGridScheme2.Filtr3.WybranaOpcja is null ? null : (Uzytkownik)adGridScheme2.Filtr3.WybranaOpcja.Wartosc,
                                                                                                                                                             adGridScheme2.Filtr4.WybranaOpcja is null ? null : (Uzytkownik)adGridScheme2.Filtr4.WybranaOpcja.Wartosc,
                                                                                                                                                             adGridScheme2.FiltrDaty1,
                                                                                                                                                             adGridScheme2.FiltrDaty2,
                                                                                                                                                             adGridScheme2.FiltrDaty3,
                                                                                                                                                             buffor))
            {
                // Column order matters, because later calls address columns by index (9, 10, 12,
                // 14 and more). The optional Akordowy column at index 15 shifts every column after
                // it by one.
                DataTable dt = new DataTable();

                // Column 0 holds the entity itself; it is hidden below unless service mode is on.
                dt.Columns.Add("Encja", typeof(adBazaProdukcja.Encje.Produkcja));
                // Column 1 shows the assignment's own flag as "description: note". It is fixed at
                // width 25 and hidden when flags are not shown for production assignments.
                dt.Columns.Add("FW", typeof(string));
                dt.Columns.Add("Produkcja", typeof(string));
                dt.Columns.Add("Symbol wyrobu", typeof(string));
                dt.Columns.Add("Wyrób gotowy", typeof(string));
                dt.Columns.Add("Grupa towaru", typeof(string));
                dt.Columns.Add("Pracownik", typeof(string));
                dt.Columns.Add("Brygadzista", typeof(string));
                dt.Columns.Add("Kierownik", typeof(string));
                dt.Columns.Add("Data rozpoczęcia", typeof(DateTime));
                dt.Columns.Add("Data zakończenia", typeof(DateTime));
                dt.Columns.Add("Zlecenie", typeof(string));
                dt.Columns.Add("Termin", typeof(DateTime));
                dt.Columns.Add("Zamówienie", typeof(string));
                dt.Columns.Add("Wykonano", typeof(decimal));
                // This column is present only when PrzydzialyAkordowe is
                // RodzajePrzydzialow.Wszystkie. The row building and every index-based call below
                // branch on the same setting.
                if(Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.Wszystkie)
                    dt.Columns.Add("Akordowy", typeof(bool));
                // With the Akordowy column, Akceptacja is index 16, Akceptujący 17 and Czas 18;
                // without it, each is one less.
                dt.Columns.Add("Akceptacja", typeof(DateTime));
                dt.Columns.Add("Akceptujący", typeof(string));
                dt.Columns.Add("Czas", typeof(string));
                dt.Columns.Add("Uwaga zlecenia", typeof(string));
                dt.Columns.Add("Dokument RW", typeof(string));
                dt.Columns.Add("Dokument PW", typeof(string));
                dt.Columns.Add("Dokument RW odrzuty", typeof(string));
                dt.Columns.Add("Uwaga pozycji", typeof(string));
                dt.Columns.Add("Uwaga przydziału", typeof(string));
                dt.Columns.Add("Uwaga pracownika", typeof(string));

                // Set when at least one active custom field exists. It gates the per-record
                // recalculation and the filling of custom field cells.
                bool czuPolaWlasne = false;

                // Custom field definitions for production assignments. Each active one, in
                // Kolejnosc order, gets a column after the fixed ones.
                PolaWlasne polaWlasnePrzydzialow = Ustawienia.Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(TypObiektuEncji.PrzydzialProdukcji);

                // Checkbox fields map to bool, text kinds to string, date kinds to DateTime and
                // number kinds to decimal.
                foreach (PoleWlasne pw in polaWlasnePrzydzialow.Pola.Where(p => p.Aktywne).OrderBy(p => p.Kolejnosc))
                {
                    czuPolaWlasne = true;

                    // A column name is the field name with a leading space. The same key is used
                    // to fill cells and to format columns later, so all three places must build it
                    // the same way. A kind matched by none of these four tests gets no column.
                    if (pw.Rodzaj == RodzajPola.Haczyk)                             dt.Columns.Add(" " + pw.Nazwa, typeof(bool));
                    if (pw.Rodzaj == RodzajPola.Tekst || pw.Rodzaj == RodzajPola.WynikSQL_Tekst || pw.Rodzaj == RodzajPola.SlownikSQL_Tekst || pw.Rodzaj == RodzajPola.SlownikPGT_Tekst)   dt.Columns.Add(" " + pw.Nazwa, typeof(string));
                    if (pw.Rodzaj == RodzajPola.Data || pw.Rodzaj == RodzajPola.SlownikSQL_Data || pw.Rodzaj == RodzajPola.WynikSQL_Data || pw.Rodzaj == RodzajPola.SlownikPGT_Data)   dt.Columns.Add(" " + pw.Nazwa, typeof(DateTime));
                    if (pw.Rodzaj == RodzajPola.Liczba || pw.Rodzaj == RodzajPola.WynikSQL_Liczba || pw.Rodzaj == RodzajPola.WynikMath_Liczba || pw.Rodzaj == RodzajPola.SlownikSQL_Liczba || pw.Rodzaj == RodzajPola.SlownikPGT_Liczba)                     dt.Columns.Add(" " + pw.Nazwa, typeof(decimal));
                }

                // Preloads workers and users into buffor before any row is built.
                buffor.ZaladujPracownik();
                buffor.ZaladujUzytkownik();

                // Related entities are loaded in bulk by id: assignments first, then their order
                // positions, then the orders. Each step takes its ids from objects of the level
                // before it.
                buffor.ZaladujPrzydzialy(produkcja.Select(p => p.Przydzial_Id).ToArray());
                buffor.ZaladujPozycjaZlecenia(produkcja.Select(p => p.Przydzial).Select(p=> p.PozycjaZlecenia_Id).ToArray());
                buffor.ZaladujZlecenie(produkcja.Select(p => p.Przydzial).Select(p => p.PozycjaZlecenia).Select(p => p.Zlecenie_Id).ToArray());

                // Goods, then the RW, PW and RW reject documents. The three id lists are merged
                // with Union, so a repeated id, including 0 for a missing document, appears once.
                buffor.ZaladujTowaryGT(produkcja.Select(p => p.Id_tw).ToArray());
                buffor.ZaladujDokumentyGT(produkcja.Select(p => p.Id_Dok_RW).Union(produkcja.Select(p => p.Id_Dok_PW)).Union(produkcja.Select(p => p.Id_Dok_RW_odrzuty)).ToArray());

                // Sales document positions linked to order positions, then their sales documents.
                // A position with no linked document contributes 0 through the null-conditional
                // and ?? 0.
                buffor.ZaladujPozycjeGT(produkcja.Select(p => p.Przydzial).Select(p => p.PozycjaZlecenia).Select(p => p.DoPozycjaDokumentu_Id).ToArray());
                buffor.ZaladujDokumentyGT(produkcja.Select(p => p.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu?.Handlowy_Id ?? 0).ToArray());

                // Read once for the loop; the column set above was built from the same setting.
                RodzajePrzydzialow przydzialy = Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe;

                // Newest acceptance first; for example, a record accepted at 10:30 today comes
                // before one accepted at 16:00 yesterday.
                foreach (adBazaProdukcja.Encje.Produkcja p in produkcja.OrderByDescending(p => p.DataAkceptacji))
                {
                    // With a group selected, records whose goods belong to another group are
                    // skipped. With no option, or an option with a null value, every record is
                    // kept.
                    if (adGridScheme2.Filtr5.WybranaOpcja?.Wartosc != null && p.TowarGT.GrupaTowaru_Id != ((IGrupaTowaruERP)adGridScheme2.Filtr5.WybranaOpcja.Wartosc).Id)
                        continue;

                    // A document id of 0 means no document, which gives an empty cell instead of a
                    // lookup.
                    IDokumentERP dokRW = p.Id_Dok_RW == 0 ? null : buffor.GetDokumentGT(p.Id_Dok_RW);
                    IDokumentERP dokPW = p.Id_Dok_PW == 0 ? null :buffor.GetDokumentGT(p.Id_Dok_PW);
                    IDokumentERP dokRWOd = p.Id_Dok_RW_odrzuty == 0 ? null : buffor.GetDokumentGT(p.Id_Dok_RW_odrzuty);

                    // Custom field values are recalculated for this record before they are copied
                    // into its row.
                    if (czuPolaWlasne)
                        p.PrzeliczPolaWlasne(polaWlasnePrzydzialow, false, Ustawienia.Handler.ParametryTechnolog.SledzenieSerii);

                    // The order column shows the sales document number, followed by its original
                    // number in parentheses when that number is not blank, for example "ZK 12"
                    // with original "A-7" gives "ZK 12 (A-7)". Without a sales document, the
                    // numbers of all customer orders on the order are joined with commas. An
                    // order with no such documents leaves the cell empty.
                    string zamowienie = "";
                    // A sales document linked to the order position takes precedence over the
                    // order's list of ZK documents.
                    if (p.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu != null && p.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu.Handlowy != null)
                    {
                        zamowienie += p.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu.Handlowy.NrPelny;
                        zamowienie += p.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu.Handlowy.NrPelnyOryg.Trim() == "" ? "" : " (" + p.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu.Handlowy.NrPelnyOryg.Trim() + ")";
                    }
                    else
                    {
                        zamowienie += string.Join(",", p.Przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[TypDokumentuGT.ZK].Select(x => x.NrPelny).ToArray());
                        // The parenthesised list keeps blank originals as empty entries, so two
                        // customer orders where only the second has an original give something like "
                        // (,B-3)".
                        if (p.Przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[TypDokumentuGT.ZK].Select(x => x.NrPelnyOryginalu.Trim()).Any(x => x.Length > 0))
                            zamowienie += " (" + string.Join(",", p.Przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[TypDokumentuGT.ZK].Select(x => x.NrPelnyOryginalu.Trim()).ToArray()) + ")";
                    }

                    // The two branches differ only in the Akordowy value, which exists only in
                    // this layout, and in how the goods group is guarded. dt.Rows.Add needs one
                    // value per column, in order, so both lists must follow the column definitions
                    // above.
                    if ( przydzialy == RodzajePrzydzialow.Wszystkie)
                    {
                        // Values follow the column order. The product name gets " [code]" when a
                        // delivery code is set, so "Blat" with "K1" gives "Blat [K1]". The worker
                        // text gets the reporting worker in parentheses. The acceptor is
                        // "(Autoakceptacja)" for auto-accepted records, otherwise the accepting
                        // user, otherwise "--".
                        dt.Rows.Add(p,
                                    p.Przydzial.FlagaWlasna == null ? "" : p.Przydzial.FlagaWlasna.Opis + ": " + p.Przydzial.FlagaWlasnaUwaga,
                                    ((Przydział)p.Przydzial).ToString(),
                                    p.Przydzial.PozycjaZlecenia.Symbol,
                                    p.Przydzial.PozycjaZlecenia.Nazwa + (p.Przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + p.Przydzial.PozycjaZlecenia.KodDostawy + "]"),
                                    p.TowarGT.GrupaTowaru == null ? "" : p.TowarGT.GrupaTowaru.Nazwa,
                                    ((Pracownik)p.Pracownik == null ? "" : ((Pracownik)p.Pracownik).ToString()) + (p.PracownikRaportujacy == null ? "" : string.Format(" ({0})", p.PracownikRaportujacy)),
                                    p.Brygadzista,
                                    p.Przydzial.PozycjaZlecenia.Zlecenie.Użytkownik,
                                    p.Przydzial.DataStartu,
                                    p.DataFinalizacji,
                                    p.Przydzial.PozycjaZlecenia.Zlecenie.Nazwa,
                                    p.Przydzial.PozycjaZlecenia.TerminRealizacji(),
                                    zamowienie,
                                    p.Ilosc,
                                    p.Przydzial.Akordowy,
                                    p.DataAkceptacji,
                                    p.WynikAutoAkceptacji == WynikAutoAkceptacji.AutoWykonanoAkceptacje ? "(Autoakceptacja)" : p.Akceptujacy != null ? ((Uzytkownik)p.Akceptujacy).ToString() : "--",
                                    p.Przydzial.Akordowy ? (p.DataFinalizacji - p.Przydzial.DataStartu).HHmmss() : new TimeSpan(0, 0, 0, (int)p.Przydzial.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds)).HHmmss(),
                                    p.Przydzial.PozycjaZlecenia.Zlecenie.Info,
                                    dokRW == null ? "" : dokRW.NrPelny,
                                    dokPW == null ? "" : dokPW.NrPelny,
                                    dokRWOd == null ? "" : dokRWOd.NrPelny,
                                    p.Przydzial.PozycjaZlecenia.Info,
                                    p.Przydzial.DodatkoweInfo,
                                    p.Uwagi);

                        // Fills the custom field cells of the row just added, which is always the
                        // last row of dt. A null value of the matching kind leaves the cell as
                        // DBNull.
                        if (czuPolaWlasne)
                        {
                            foreach (PoleWlasne pw in polaWlasnePrzydzialow.Pola.Where(p => p.Aktywne).OrderBy(p => p.Kolejnosc))
                            {
                                // The record's field is matched to the definition by Index, not by
                                // position. A checkbox keeps its state as a number, compared with
                                // haczykZaznaczony.
                                if (pw.Rodzaj == RodzajPola.Haczyk && p.PolaWlasne.Pola.First(p => p.Index == pw.Index).WartoscN != null)
                                    dt.Rows[dt.Rows.Count - 1][" " + pw.Nazwa] = p.PolaWlasne.Pola.First(p => p.Index == pw.Index).WartoscN == haczykZaznaczony;
                                if ((pw.Rodzaj == RodzajPola.Tekst || pw.Rodzaj == RodzajPola.WynikSQL_Tekst || pw.Rodzaj == RodzajPola.SlownikSQL_Tekst || pw.Rodzaj == RodzajPola.SlownikPGT_Tekst) && p.PolaWlasne.Pola.First(p => p.Index == pw.Index).WartoscS != null)
                                    dt.Rows[dt.Rows.Count - 1][" " + pw.Nazwa] = p.PolaWlasne.Pola.First(p => p.Index == pw.Index).WartoscS;
                                if ((pw.Rodzaj == RodzajPola.Data || pw.Rodzaj == RodzajPola.SlownikSQL_Data || pw.Rodzaj == RodzajPola.WynikSQL_Data || pw.Rodzaj == RodzajPola.SlownikPGT_Data) && p.PolaWlasne.Pola.First(p => p.Index == pw.Index).WartoscD != null)
                                    dt.Rows[dt.Rows.Count - 1][" " + pw.Nazwa] = p.PolaWlasne.Pola.First(p => p.Index == pw.Index).WartoscD;
                                if ((pw.Rodzaj == RodzajPola.Liczba || pw.Rodzaj == RodzajPola.WynikSQL_Liczba || pw.Rodzaj == RodzajPola.WynikMath_Liczba || pw.Rodzaj == RodzajPola.SlownikSQL_Liczba || pw.Rodzaj == RodzajPola.SlownikPGT_Liczba) && p.PolaWlasne.Pola.First(p => p.Index == pw.Index).WartoscN != null)
                                    dt.Rows[dt.Rows.Count - 1][" " + pw.Nazwa] = p.PolaWlasne.Pola.First(p => p.Index == pw.Index).WartoscN;
                            }
                        }
                    }
                    else
                    {
                        // Same values as above without Akordowy. For a piecework assignment, Czas
                        // is the finalization time minus the start. Otherwise, the block durations
                        // are summed in seconds and cut to a whole number; for example, blocks of
                        // 1 h 30 min and 45 min give 8100 seconds.
                        dt.Rows.Add(p,
                                    p.Przydzial.FlagaWlasna == null ? "" : p.Przydzial.FlagaWlasna.Opis + ": " + p.Przydzial.FlagaWlasnaUwaga,
                                    ((Przydział)p.Przydzial).ToString(),
                                    p.Przydzial.PozycjaZlecenia.Symbol,
                                    p.Przydzial.PozycjaZlecenia.Nazwa + (p.Przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + p.Przydzial.PozycjaZlecenia.KodDostawy + "]"),
                                    p.TowarGT == null || p.TowarGT.GrupaTowaru == null ? "" : p.TowarGT.GrupaTowaru.Nazwa,
                                    ((Pracownik)p.Pracownik == null ? "" : ((Pracownik)p.Pracownik).ToString()) + (p.PracownikRaportujacy == null ? "" : string.Format(" ({0})", p.PracownikRaportujacy)),
                                    p.Brygadzista,
                                    p.Przydzial.PozycjaZlecenia.Zlecenie.Użytkownik,
                                    p.Przydzial.DataStartu,
                                    p.DataFinalizacji,
                                    p.Przydzial.PozycjaZlecenia.Zlecenie.Nazwa,
                                    p.Przydzial.PozycjaZlecenia.TerminRealizacji(),
                                    zamowienie,
                                    p.Ilosc,
                                    p.DataAkceptacji,
                                    p.WynikAutoAkceptacji == WynikAutoAkceptacji.AutoWykonanoAkceptacje ? "(Autoakceptacja)" : p.Akceptujacy != null ? ((Uzytkownik)p.Akceptujacy).ToString() : "--",
                                    p.Przydzial.Akordowy ? (p.DataFinalizacji - p.Przydzial.DataStartu).HHmmss() : new TimeSpan(0, 0, 0, (int)p.Przydzial.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds)).HHmmss(),
                                    p.Przydzial.PozycjaZlecenia.Zlecenie.Info,
                                    dokRW == null ? "" : dokRW.NrPelny,
                                    dokPW == null ? "" : dokPW.NrPelny,
                                    dokRWOd == null ? "" : dokRWOd.NrPelny,
                                    p.Przydzial.PozycjaZlecenia.Info,
                                    p.Przydzial.DodatkoweInfo,
                                    p.Uwagi);

                        // Same cell filling as in the other branch, since only the fixed columns
                        // before the custom ones differ.
                        if (czuPolaWlasne)
                        {
                            foreach (PoleWlasne pw in polaWlasnePrzydzialow.Pola.Where(p => p.Aktywne).OrderBy(p => p.Kolejnosc))
                            {
                                if (pw.Rodzaj == RodzajPola.Haczyk && p.PolaWlasne.Pola.First(p => p.Index == pw.Index).WartoscN != null)
                                    dt.Rows[dt.Rows.Count - 1][" " + pw.Nazwa] = p.PolaWlasne.Pola.First(p => p.Index == pw.Index).WartoscN == haczykZaznaczony;
                                if ((pw.Rodzaj == RodzajPola.Tekst || pw.Rodzaj == RodzajPola.WynikSQL_Tekst || pw.Rodzaj == RodzajPola.SlownikSQL_Tekst || pw.Rodzaj == RodzajPola.SlownikPGT_Tekst) && p.PolaWlasne.Pola.First(p => p.Index == pw.Index).WartoscS != null)
                                    dt.Rows[dt.Rows.Count - 1][" " + pw.Nazwa] = p.PolaWlasne.Pola.First(p => p.Index == pw.Index).WartoscS;
                                if ((pw.Rodzaj == RodzajPola.Data || pw.Rodzaj == RodzajPola.SlownikSQL_Data || pw.Rodzaj == RodzajPola.WynikSQL_Data || pw.Rodzaj == RodzajPola.SlownikPGT_Data) && p.PolaWlasne.Pola.First(p => p.Index == pw.Index).WartoscD != null)
                                    dt.Rows[dt.Rows.Count - 1][" " + pw.Nazwa] = p.PolaWlasne.Pola.First(p => p.Index == pw.Index).WartoscD;
                                if ((pw.Rodzaj == RodzajPola.Liczba || pw.Rodzaj == RodzajPola.WynikSQL_Liczba || pw.Rodzaj == RodzajPola.WynikMath_Liczba || pw.Rodzaj == RodzajPola.SlownikSQL_Liczba || pw.Rodzaj == RodzajPola.SlownikPGT_Liczba) && p.PolaWlasne.Pola.First(p => p.Index == pw.Index).WartoscN != null)
                                    dt.Rows[dt.Rows.Count - 1][" " + pw.Nazwa] = p.PolaWlasne.Pola.First(p => p.Index == pw.Index).WartoscN;
                            }
                        }
                    }
                }

                // BeginUpdate holds repainting until EndUpdate at the end of this block. Columns
                // are cleared and the source is reset to null before binding, so the grid creates
                // its columns afresh from dt.
                adGridScheme2.GridControl.BeginUpdate();
                adGridScheme2.GridView.Columns.Clear();
                adGridScheme2.GridControl.DataSource = null;
                adGridScheme2.GridControl.DataSource = dt;

                // The entity column stays hidden outside service mode.
                if (!Ustawienia.Handler.TrybSerwisowy)
                    adGridScheme2.UkryjCalkowicieKolumny(0);

                adGridScheme2.GridView.Columns[1].MaxWidth = 25;
                adGridScheme2.GridView.Columns[1].MinWidth = 25;
                // Flags can be switched off per object type, which hides the flag column
                // completely.
                if (!Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(TypObiektuEncji.PrzydzialProdukcji))
                    adGridScheme2.UkryjCalkowicieKolumny(1);

                // Columns 9 and 10 are the start and end dates. The third index is Akceptacja: 16
                // with the Akordowy column and 15 without.
                if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.Wszystkie)
                    adGridScheme2.UstawTypDatyCzasu(9, 10, 16);
                else
                    adGridScheme2.UstawTypDatyCzasu(9, 10, 15);

                // Index of the Czas column, 18 or 17 by the same rule.
                if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.Wszystkie)
                    adGridScheme2.UstawTypCzasuHHmmss(18);
                else
                    adGridScheme2.UstawTypCzasuHHmmss(17);

                // Termin at 12 and Wykonano at 14 sit before the optional column, so their indices
                // do not depend on the setting.
                adGridScheme2.UstawTypDaty(12);
                adGridScheme2.UstawTypDecimal(14);

                // The index array and the filter array pair up by position, and null marks a
                // column with no filter (Termin, and Akordowy when present). Akceptacja pairs with
                // FiltrDaty3 and Akceptujący with Filtr4, so both arrays must change together with
                // the columns.
                if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.Wszystkie)
                    adGridScheme2.WylaczFiltry(new int[] { 5, 6, 7, 8, 9, 10, 12, 15, 16, 17 }, 
                        new adFiltr[] { adGridScheme2.Filtr5, adGridScheme2.Filtr1, adGridScheme2.Filtr2, adGridScheme2.Filtr3, adGridScheme2.FiltrDaty1, adGridScheme2.FiltrDaty2, null, null, adGridScheme2.FiltrDaty3, adGridScheme2.Filtr4 });
                else
                    adGridScheme2.WylaczFiltry(new int[] { 5, 6, 7, 8, 9, 10, 12, 15, 16 },
                        new adFiltr[] { adGridScheme2.Filtr5, adGridScheme2.Filtr1, adGridScheme2.Filtr2, adGridScheme2.Filtr3, adGridScheme2.FiltrDaty1, adGridScheme2.FiltrDaty2, null, adGridScheme2.FiltrDaty3, adGridScheme2.Filtr4 });

                // These indices are fixed. In the layout without the Akordowy column they are
                // Symbol wyrobu, Wyrób gotowy, Zlecenie, Zamówienie, Dokument RW, Dokument PW and
                // Dokument RW odrzuty.
                adGridScheme2.PodlinkujKolumny(3, 4, 11, 13, 19, 20, 21);

                // Formats the custom field columns, looking each one up by the same space-prefixed
                // name used when the table was built.
                foreach (PoleWlasne pw in polaWlasnePrzydzialow.Pola.Where(p => p.Aktywne).OrderBy(p => p.Kolejnosc))
                {
                    // An exception for one field is swallowed, so the remaining fields are still
                    // formatted.
                    try
                    {
                        // A number field with a non-blank Format gets it as a custom display
                        // format, plus right alignment. With a blank Format the column keeps the
                        // default display.
                        if (adGridScheme2.GridView.Columns.ColumnByFieldName(" " + pw.Nazwa) != null && (pw.Rodzaj == RodzajPola.Liczba || pw.Rodzaj == RodzajPola.WynikSQL_Liczba || pw.Rodzaj == RodzajPola.WynikMath_Liczba || pw.Rodzaj == RodzajPola.SlownikSQL_Liczba || pw.Rodzaj == RodzajPola.SlownikPGT_Liczba) && pw.Format.Trim() != "")
                        {
                            adGridScheme2.GridView.Columns[" " + pw.Nazwa].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                            adGridScheme2.GridView.Columns[" " + pw.Nazwa].DisplayFormat.FormatString = pw.Format.Trim();
                            adGridScheme2.GridView.Columns[" " + pw.Nazwa].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                        }

                        // Date fields are only right aligned; their display format is left as the
                        // grid sets it.
                        if (adGridScheme2.GridView.Columns.ColumnByFieldName(" " + pw.Nazwa) != null && (pw.Rodzaj == RodzajPola.Data || pw.Rodzaj == RodzajPola.SlownikSQL_Data || pw.Rodzaj == RodzajPola.WynikSQL_Data || pw.Rodzaj == RodzajPola.SlownikPGT_Data))
                            adGridScheme2.GridView.Columns[" " + pw.Nazwa].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                    }
                    catch { }
                }

                // Ends the update begun before binding, so the grid repaints once with the new
                // columns.
                adGridScheme2.GridControl.EndUpdate();
            }

            // Sits outside the if, so the saved layout is restored even when the loader returns
            // false.
            adGridScheme2.PrzywrocUklad();
        }
    }
}
#pragma warning restore IDE0051, IDE0060 // Remove unused private members

/*
 * Fills the grid of production results that have status Do_Akceptacji. The first call builds the
 * filter options, and the flag it sets keeps later reloads from rebuilding them. Each call then
 * reads results using the current filter choices and loads the related objects into buffor in
 * bulk. It builds a DataTable with fixed columns plus active custom fields, skipping rows hidden
 * by role or by the goods-group filter. Finally it binds the table and formats columns by
 * position. The grid layout is saved before loading and restored afterwards, including when the
 * read returns false.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using DevExpress.XtraBars;
using Produkcja;
using Produkcja.Interfejs;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.UstawieniaProdukcja;

using adBazaProdukcja.Encje;

using tordeTo.Encje;

using adKontrolki;
using adKontrolki.GridScheme;


namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    public partial class Z_AkceptacjaProdukcji : UserControl, IZakladkaNV
    {
        #region GridScheme
        /// <summary>
        /// Grid reload handler. Later steps depend on the fixed column order of the DataTable built
        /// here, so a column added, removed or moved must be matched in the index-based formatting
        /// calls near the end.
        /// </summary>
        private void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            // WartoscN value that counts as ticked for tick-box custom fields; any other non-null
            // number shows as unticked, and null leaves the cell empty.
            int haczykZaznaczony = 1;
            // The shared buffer is cleared at the start of every load, before the filters and the
            // read below put data into it.
            buffor.WyczyscBufory();
            // Filled by the ref read below; it is used only inside the branch where that read
            // returns true.
            adBazaProdukcja.Encje.Produkcja[] dane = null;

            // Filter options are built only once. The flag set at the end of this block keeps the
            // user's selections on later reloads.
            if (!adGridScheme1.FiltryWczytane)
            {
                //filtr pracowników
                Inne.ZaladujFiltrPracownikow(adGridScheme1.Filtr1, -1, buffor);
                Stanowisko[] stanowiska;
                // All stations are read with the three databases; only those with an assigned user
                // are used for the filters below.
                Stanowisko.Wczytaj_Wszystkie(out stanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor);

                //filtr stanowisk
                foreach (Stanowisko s in stanowiska.Where(s => s.Użytkownik != null).OrderBy(s => s.ToString()))
                {
                    //brygadziści
                    if (s.Aktywne && s.Rola == Rola.Brygadzista && s.Użytkownik != null)
                    {
                        // Active brigadier stations become Filtr2 options, unselected by default
                        // and in ToString order.
                        adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja(s.ToString(), s, false));
                        // The station belonging to the logged-in user is preselected and also
                        // stored as the default option, so Filtr2 starts on the user's own
                        // station.
                        if (s.Uzytkownik_Id == Ustawienia.Handler.WybranyUżytkownik.Id)
                        {
                            adGridScheme1.Filtr2.UstawWartosc(s, true);
                            // The default is taken from WybranaOpcja, so it must come after
                            // UstawWartosc.
                            adGridScheme1.Filtr2.OpcjaDomyslna = adGridScheme1.Filtr2.WybranaOpcja;
                        }
                    }

                    //kierownicy
                    if ((s.Aktywne && s.Rola == Rola.Kierownik && s.Użytkownik != null)
                        || (s.Aktywne && s.Rola == Rola.Kierownik && s.Użytkownik != null
                        && (Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(s.Użytkownik) == DostepDoZlecenProdukcji.PelnyDostep)))
                    {
                        // An active manager station with an assigned user is added. The second
                        // half of the condition requires the same plus full access to orders, so
                        // it adds no further stations.
                        adGridScheme1.Filtr3.DodajOpcje(new FiltrOpcja(s.ToString(), s, false));
                        if (s.Uzytkownik_Id == Ustawienia.Handler.WybranyUżytkownik.Id)
                        {
                            // As with brigadiers, the user's own manager station is preselected
                            // and becomes Filtr3's default.
                            adGridScheme1.Filtr3.UstawWartosc(s, true);
                            adGridScheme1.Filtr3.OpcjaDomyslna = adGridScheme1.Filtr3.WybranaOpcja;
                        }
                    }
                }

                //filtr grup towarów
                adGridScheme1.ZaladujFiltrGrupTowarow(adGridScheme1.Filtr4);
                // All three date filters are made visible; they are passed to the read call below.
                adGridScheme1.FiltrDaty1.Visible = true;
                adGridScheme1.FiltrDaty2.Visible = true;
                adGridScheme1.FiltrDaty3.Visible = true;

                // flaga filtrów wczytanych
                adGridScheme1.FiltryWczytane = true;
            }

            // The hit counter is reset before the read, which receives the buffer.
            buffor.Liczniktrafien = 0;
            // The layout is remembered before the columns are cleared and rebuilt, and is restored
            // at the end.
            adGridScheme1.ZalpamietajUklad();

            //dane
            if (adBazaProdukcja.Encje.Produkcja.Wczytaj_WgPracownikaBrygadzistyKierownikaDataRozpoczeciaDataZakonczeniaTermin(ref dane,
                Program.BazaProdukcji,
                Program.BazaMagazyn,
                Program.BazaKadry,
                StatusProdukcji.Do_Akceptacji,
                adGridScheme1.Filtr1.WybranaOpcja!=null && adGridScheme1.Filtr1.WybranaOpcja.Wartosc != null && !(adGridScheme1.Filtr1.WybranaOpcja.Wartosc is int) ? (Pracownik)adGridScheme1.Filtr1.WybranaOpcja.Wartosc : null,
                (adGridScheme1.Filtr1.WybranaOpcja != null && adGridScheme1.Filtr1.WybranaOpcja.Wartosc != null && adGridScheme1.Filtr1.WybranaOpcja.Wartosc is int) ? (int)adGridScheme1.Filtr1.WybranaOpcja.Wartosc : 0,
                adGridScheme1.Filtr2.WybranaOpcja==null ? null : (Stanowisko)adGridScheme1.Filtr2.WybranaOpcja.Wartosc,
                adGridScheme1.Filtr3.WybranaOpcja==null ? null : (Stanowisko)adGridScheme1.Filtr3.WybranaOpcja.Wartosc,
                adGridScheme1.FiltrDaty1,
                adGridScheme1.FiltrDaty2,
                adGridScheme1.FiltrDaty3,
                buffor))
            {
                //dodanie kolumn
                DataTable dt = new DataTable();
                // Column 0 holds the entity itself, not text, and is hidden outside service mode.
                // The positions matter: 9 and 10 are start and finish dates, 12 is the due date,
                // 14 and 15 are quantities, and 16 or 17 is the time.
                dt.Columns.Add("Encja", typeof(adBazaProdukcja.Encje.Produkcja));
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
                dt.Columns.Add("Zlecono", typeof(decimal));
                dt.Columns.Add("Wykonano", typeof(decimal));
                // The Akordowy column exists only when every allocation type is shown. It pushes
                // Czas from index 16 to 17, which is why rows are added in two branches and the
                // time format index varies.
                if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.Wszystkie) dt.Columns.Add("Akordowy", typeof(bool));
                dt.Columns.Add("Czas", typeof(string));
                dt.Columns.Add("Uwaga zlecenia", typeof(string));
                dt.Columns.Add("Uwaga pozycji", typeof(string));
                dt.Columns.Add("Uwaga przydziału", typeof(string));
                dt.Columns.Add("Uwaga pracownika", typeof(string));
                dt.Columns.Add("Uwaga autoakceptacji", typeof(string));

                //pola własne
                bool saPolaWlasne = false;
                // Custom-field definitions for production results. Only active ones, in Kolejnosc
                // order, become columns, and the same filter and order are used when filling and
                // formatting.
                PolaWlasne pw = Ustawienia.Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(TypObiektuEncji.WynikProdukcji);
                foreach (PoleWlasne pwp in pw.Pola.Where(p => p.Aktywne).OrderBy(p => p.Kolejnosc))
                {
                    saPolaWlasne = true;
                    // Custom-field column names get a leading space. The same " " + Nazwa form is
                    // used to fill cells and find columns later. Kinds not listed in these four
                    // tests get no column.
                    if (pwp.Rodzaj == RodzajPola.Haczyk) dt.Columns.Add(" " + pwp.Nazwa, typeof(bool));
                    if (pwp.Rodzaj == RodzajPola.Tekst || pwp.Rodzaj == RodzajPola.WynikSQL_Tekst || pwp.Rodzaj == RodzajPola.SlownikSQL_Tekst || pwp.Rodzaj == RodzajPola.SlownikPGT_Tekst) dt.Columns.Add(" " + pwp.Nazwa, typeof(string));
                    if (pwp.Rodzaj == RodzajPola.Data || pwp.Rodzaj == RodzajPola.WynikSQL_Data || pwp.Rodzaj == RodzajPola.SlownikSQL_Data || pwp.Rodzaj == RodzajPola.SlownikPGT_Data) dt.Columns.Add(" " + pwp.Nazwa, typeof(DateTime));
                    if (pwp.Rodzaj == RodzajPola.Liczba || pwp.Rodzaj == RodzajPola.WynikSQL_Liczba || pwp.Rodzaj == RodzajPola.WynikMath_Liczba || pwp.Rodzaj == RodzajPola.SlownikSQL_Liczba || pwp.Rodzaj == RodzajPola.SlownikPGT_Liczba) dt.Columns.Add(" " + pwp.Nazwa, typeof(decimal));
                }

                //ładowanie powiązanych obiektów (żeby nie ładować po kolei tylko wszystko jednym wywołaniem)
                buffor.ZaladujPracownik();
                buffor.ZaladujUzytkownik();
                buffor.ZaladujPrzydzialy(dane.Select(p => p.Przydzial_Id).ToArray());
                buffor.ZaladujPozycjaZlecenia(dane.Select(p => p.Przydzial).Select(p => p.PozycjaZlecenia_Id).ToArray());
                buffor.ZaladujZlecenie(dane.Select(p => p.Przydzial).Select(p => p.PozycjaZlecenia).Select(p => p.Zlecenie_Id).ToArray());
                buffor.ZaladujTowaryGT(dane.Select(p => p.Id_tw).ToArray());
                buffor.ZaladujPozycjeGT(dane.Select(p => p.Przydzial).Select(p => p.PozycjaZlecenia).Select(p => p.DoPozycjaDokumentu_Id).ToArray());
                // Results whose order position has no linked document position contribute id 0
                // here.
                buffor.ZaladujDokumentyGT(dane.Select(p => (p.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu != null) ? p.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu.Handlowy_Id : 0).ToArray());

                //wypełnienie tabeli
                foreach (adBazaProdukcja.Encje.Produkcja p in dane.OrderByDescending(p => p.DataFinalizacji))
                {
                    //brygadzista może widzieć tylko swoje stanowiska
                    if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Brygadzista)
                    {
                        // A brigadier sees results from other stations only when the individual
                        // setting for other people's results is not BrakDostepu.
                        if (!Ustawienia.Handler.WybranyUzytkownikStanowiska(p.Przydzial.PozycjaZlecenia.Stanowisko_Id))
                        {
                            if (Ustawienia.Handler.ParametryIndywidualne.DostepDoWynikowProdukcjiInnych(Ustawienia.Handler.WybranyUżytkownik) == DostepDoWynikowProdukcji.BrakDostepu) continue;
                        }
                    }

                    //filtr grupy towarowej
                    if (adGridScheme1.Filtr4.WybranaOpcja != null && adGridScheme1.Filtr4.WybranaOpcja.Wartosc != null && !(p.TowarGT.GrupaTowaru_Id == ((IGrupaTowaruERP)adGridScheme1.Filtr4.WybranaOpcja.Wartosc).Id)) continue;

                    //ustawnienie pól własnych
                    if (saPolaWlasne)
                    {
                        // Custom-field values are recomputed for this result before they are
                        // copied into the row.
                        p.PrzeliczPolaWlasne(pw, false, Ustawienia.Handler.ParametryTechnolog.SledzenieSerii);
                    }

                    // ustalenie napisu dokumentu handlowego
                    string dok = "";
                    // When the position is linked to a trade document, the text is its full number
                    // plus the original number in parentheses if that is non-blank, e.g. "ZK 5"
                    // and "K-9" give "ZK 5 (K-9)".
                    if (p.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu != null && p.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu.Handlowy != null)
                    {
                        dok += p.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu.Handlowy.NrPelny;
                        dok += ((p.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu.Handlowy.NrPelnyOryg.Trim() == "") ? "" : " (" + p.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu.Handlowy.NrPelnyOryg.Trim() + ")");
                    }
                    else
                    {
                        // Otherwise every ZK document of the order is joined with commas. Original
                        // numbers are appended in parentheses if at least one is non-blank, and
                        // blank ones keep their slot: numbers A, B with originals X and blank give
                        // "A,B (X,)".
                        dok += string.Join(",", p.Przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[TypDokumentuGT.ZK].Select(x => x.NrPelny));
                        if (p.Przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[TypDokumentuGT.ZK].Select(x => x.NrPelnyOryginalu.Trim()).Any(x => x.Length > 0)) dok += " (" + string.Join(",", p.Przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[TypDokumentuGT.ZK].Select(x => x.NrPelnyOryginalu.Trim())) + ")";
                    }

                    // Branch for the table without the Akordowy column; the values below must
                    // follow the column order exactly.
                    if((Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe!=RodzajePrzydzialow.Wszystkie))
                    {
                        // FW shows flag description ": " note. The delivery code is appended in
                        // brackets when non-empty, and the reporting worker appears in parentheses
                        // after the worker. Czas is finish minus start for piecework; otherwise it
                        // is the sum of block lengths truncated to whole seconds, e.g. 5400 s plus
                        // 2710.7 s gives 8110 s. The auto-acceptance label and ": " are prefixed
                        // only when the result was auto-accepted.
                        dt.Rows.Add(
                            p,
                            p.Przydzial.FlagaWlasna==null ? "" : p.Przydzial.FlagaWlasna.Opis + ": " + p.Przydzial.FlagaWlasnaUwaga,
                            p.Przydzial.ToString(),
                            p.Przydzial.PozycjaZlecenia.Symbol,
                            p.Przydzial.PozycjaZlecenia.Nazwa + (p.Przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + p.Przydzial.PozycjaZlecenia.KodDostawy + "]"),
                            ((p.TowarGT != null && p.TowarGT.GrupaTowaru != null) ? p.TowarGT.GrupaTowaru.Nazwa : ""),
                            p.Pracownik + (p.PracownikRaportujacy == null ? "" : $" ({p.PracownikRaportujacy})"),
                            p.Brygadzista,
                            p.Przydzial.PozycjaZlecenia.Zlecenie.Użytkownik,
                            p.Przydzial.DataStartu,
                            p.DataFinalizacji,
                            p.Przydzial.PozycjaZlecenia.Zlecenie.Nazwa,
                            p.Przydzial.PozycjaZlecenia.TerminRealizacji(),
                            dok,
                            p.Przydzial.Ilosc,
                            p.Ilosc,
                            (p.Przydzial.Akordowy ? (p.DataFinalizacji - p.Przydzial.DataStartu).HHmmss() : (new TimeSpan(0, 0, 0, (int)p.Przydzial.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds)).HHmmss())),
                            p.Przydzial.PozycjaZlecenia.Zlecenie.Info,
                            p.Przydzial.PozycjaZlecenia.Info,
                            p.Przydzial.DodatkoweInfo,
                            p.Uwagi,
                            ((p.WynikAutoAkceptacji == WynikAutoAkceptacji.NieAutoAkceptowany) ? ("") : (ExWynikAutoAkceptacji.GetNapis(p.WynikAutoAkceptacji)) + ": ") + p.UwagaAutoAkceptacji
                            );
                        // Custom-field values go into the row just added, found by prefixed name;
                        // a null value leaves the cell as DBNull. First requires the result to
                        // have a field with the definition's Index and throws otherwise.
                        if (saPolaWlasne)
                        {
                            foreach (PoleWlasne ppwe in pw.Pola.Where(x => x.Aktywne).OrderBy(x => x.Kolejnosc))
                            {
                                // A tick-box cell is true only when WartoscN equals
                                // haczykZaznaczony.
                                if (ppwe.Rodzaj == RodzajPola.Haczyk && (p.PolaWlasne.Pola.First(pp => pp.Index == ppwe.Index).WartoscN != null))
                                    dt.Rows[dt.Rows.Count - 1][" " + ppwe.Nazwa] = (p.PolaWlasne.Pola.First(pp => pp.Index == ppwe.Index).WartoscN == haczykZaznaczony);
                                if ((ppwe.Rodzaj == RodzajPola.Tekst || ppwe.Rodzaj == RodzajPola.WynikSQL_Tekst || ppwe.Rodzaj == RodzajPola.SlownikSQL_Tekst || ppwe.Rodzaj == RodzajPola.SlownikPGT_Tekst) && (p.PolaWlasne.Pola.First(pp => pp.Index == ppwe.Index).WartoscS != null))
                                    dt.Rows[dt.Rows.Count - 1][" " + ppwe.Nazwa] = p.PolaWlasne.Pola.First(pp => pp.Index == ppwe.Index).WartoscS;
                                if ((ppwe.Rodzaj == RodzajPola.Data || ppwe.Rodzaj == RodzajPola.WynikSQL_Data || ppwe.Rodzaj == RodzajPola.SlownikSQL_Data || ppwe.Rodzaj == RodzajPola.SlownikPGT_Data) && (p.PolaWlasne.Pola.First(pp => pp.Index == ppwe.Index).WartoscD!=null))
                                    dt.Rows[dt.Rows.Count - 1][" " + ppwe.Nazwa] = p.PolaWlasne.Pola.First(pp => pp.Index == ppwe.Index).WartoscD;
                                if ((ppwe.Rodzaj == RodzajPola.Liczba || ppwe.Rodzaj == RodzajPola.WynikSQL_Liczba || ppwe.Rodzaj == RodzajPola.WynikMath_Liczba || ppwe.Rodzaj == RodzajPola.SlownikSQL_Liczba || ppwe.Rodzaj == RodzajPola.SlownikPGT_Liczba) && p.PolaWlasne.Pola.First(pp => pp.Index == ppwe.Index).WartoscN != null)
                                    dt.Rows[dt.Rows.Count - 1][" " + ppwe.Nazwa] = p.PolaWlasne.Pola.First(pp => pp.Index == ppwe.Index).WartoscN;
                            }
                        }
                    }
                    else
                    {
                        // Same row as the other branch, with the Akordowy flag placed before Czas
                        // so the values stay aligned with the extra column.
                        dt.Rows.Add(
                            p,
                            p.Przydzial.FlagaWlasna==null?"": p.Przydzial.FlagaWlasna.Opis +": "+ p.Przydzial.FlagaWlasnaUwaga,
                            p.Przydzial.ToString(),
                            p.Przydzial.PozycjaZlecenia.Symbol,
                            p.Przydzial.PozycjaZlecenia.Nazwa + (p.Przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + p.Przydzial.PozycjaZlecenia.KodDostawy + "]"),
                            ((p.TowarGT != null && p.TowarGT.GrupaTowaru != null) ? p.TowarGT.GrupaTowaru.Nazwa : ""),
                            p.Pracownik + (p.PracownikRaportujacy==null ? "" : $" ({p.PracownikRaportujacy})"),
                            p.Brygadzista,
                            p.Przydzial.PozycjaZlecenia.Zlecenie.Użytkownik,
                            p.Przydzial.DataStartu,
                            p.DataFinalizacji,
                            p.Przydzial.PozycjaZlecenia.Zlecenie.Nazwa,
                            p.Przydzial.PozycjaZlecenia.TerminRealizacji(),
                            dok,
                            p.Przydzial.Ilosc,
                            p.Ilosc,
                            p.Przydzial.Akordowy,
                            (p.Przydzial.Akordowy ? (p.DataFinalizacji - p.Przydzial.DataStartu).HHmmss() : (new TimeSpan(0, 0, 0, (int)p.Przydzial.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds)).HHmmss())),
                            p.Przydzial.PozycjaZlecenia.Zlecenie.Info,
                            p.Przydzial.PozycjaZlecenia.Info,
                            p.Przydzial.DodatkoweInfo,
                            p.Uwagi,
                            ((p.WynikAutoAkceptacji == WynikAutoAkceptacji.NieAutoAkceptowany) ? ("") : (ExWynikAutoAkceptacji.GetNapis(p.WynikAutoAkceptacji)) + ": ") + p.UwagaAutoAkceptacji
                            );
                        // Same custom-field filling as in the other branch; the cells are
                        // addressed by name, so the shifted index does not matter here.
                        if (saPolaWlasne)
                        {
                            foreach (PoleWlasne ppwe in pw.Pola.Where(x => x.Aktywne).OrderBy(x => x.Kolejnosc))
                            {
                                if (ppwe.Rodzaj == RodzajPola.Haczyk && (p.PolaWlasne.Pola.First(pp => pp.Index == ppwe.Index).WartoscN != null))
                                    dt.Rows[dt.Rows.Count - 1][" " + ppwe.Nazwa] = (p.PolaWlasne.Pola.First(pp => pp.Index == ppwe.Index).WartoscN == haczykZaznaczony);
                                if ((ppwe.Rodzaj == RodzajPola.Tekst || ppwe.Rodzaj == RodzajPola.WynikSQL_Tekst || ppwe.Rodzaj == RodzajPola.SlownikSQL_Tekst || ppwe.Rodzaj == RodzajPola.SlownikPGT_Tekst) && (p.PolaWlasne.Pola.First(pp => pp.Index == ppwe.Index).WartoscS != null))
                                    dt.Rows[dt.Rows.Count - 1][" " + ppwe.Nazwa] = p.PolaWlasne.Pola.First(pp => pp.Index == ppwe.Index).WartoscS;
                                if ((ppwe.Rodzaj == RodzajPola.Data || ppwe.Rodzaj == RodzajPola.WynikSQL_Data || ppwe.Rodzaj == RodzajPola.SlownikSQL_Data || ppwe.Rodzaj == RodzajPola.SlownikPGT_Data) && (p.PolaWlasne.Pola.First(pp => pp.Index == ppwe.Index).WartoscD != null))
                                    dt.Rows[dt.Rows.Count - 1][" " + ppwe.Nazwa] = p.PolaWlasne.Pola.First(pp => pp.Index == ppwe.Index).WartoscD;
                                if ((ppwe.Rodzaj == RodzajPola.Liczba || ppwe.Rodzaj == RodzajPola.WynikSQL_Liczba || ppwe.Rodzaj == RodzajPola.WynikMath_Liczba || ppwe.Rodzaj == RodzajPola.SlownikSQL_Liczba || ppwe.Rodzaj == RodzajPola.SlownikPGT_Liczba) && p.PolaWlasne.Pola.First(pp => pp.Index == ppwe.Index).WartoscN != null)
                                    dt.Rows[dt.Rows.Count - 1][" " + ppwe.Nazwa] = p.PolaWlasne.Pola.First(pp => pp.Index == ppwe.Index).WartoscN;
                            }
                        }
                    }
                }

                //kolumny obiektów
                adGridScheme1.GridControl.BeginUpdate();

                // Columns are cleared and the data source reset before binding, so the grid builds
                // its columns from the new table.
                adGridScheme1.GridView.Columns.Clear();
                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = dt;

                // The entity column is hidden unless service mode is on.
                if (!Ustawienia.Handler.TrybSerwisowy) adGridScheme1.UkryjCalkowicieKolumny(0);

                // The FW column is fixed at 25 pixels wide and hidden entirely when flags are
                // turned off for production allocations.
                adGridScheme1.GridView.Columns[1].MaxWidth = 25;
                adGridScheme1.GridView.Columns[1].MinWidth = 25;
                if (!Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(TypObiektuEncji.PrzydzialProdukcji)) adGridScheme1.UkryjCalkowicieKolumny(1);

                // Formats by position: start and finish as date-time, due date as date, ordered
                // and done quantities as decimals.
                adGridScheme1.UstawTypDatyCzasu(9, 10);
                adGridScheme1.UstawTypDaty(12);
                adGridScheme1.UstawTypDecimal(14, 15);

                // The time column moves to 17 when the Akordowy column was added.
                if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.Wszystkie) adGridScheme1.UstawTypCzasuHHmmss(17); else adGridScheme1.UstawTypCzasuHHmmss(16);

                // Both arrays follow the same order: goods group with Filtr4, worker with Filtr1,
                // brigadier with Filtr2, manager with Filtr3, and the three date columns with the
                // three date filters.
                adGridScheme1.WylaczFiltry(new[] { 5, 6, 7, 8, 9, 10, 12 }, new adFiltr[] { adGridScheme1.Filtr4, adGridScheme1.Filtr1, adGridScheme1.Filtr2, adGridScheme1.Filtr3, adGridScheme1.FiltrDaty1, adGridScheme1.FiltrDaty2, adGridScheme1.FiltrDaty3 });
                // Symbol, product, order and document columns are made into links.
                adGridScheme1.PodlinkujKolumny(3, 4, 11, 13);
                // The auto-acceptance note column is removed when automatic acceptance is off.
                if (!Ustawienia.Handler.ParametryMontazysta.AutomatycznaAkceptacjaUF) adGridScheme1.UkryjCalkowicieKolumne("Uwaga autoakceptacji");

                //pola własne
                //---inne typy pól niż liczby i daty mają formatowanie domyślne---
                foreach (PoleWlasne pwe in pw.Pola.Where(p => p.Aktywne).OrderBy(p => p.Kolejnosc))
                {
                    // Errors from formatting one custom field are swallowed so the remaining
                    // fields still get formatted.
                    try
                    {
                        // Number fields get their own display format and right alignment only when
                        // a non-blank format is set. The column lookup skips fields that have no
                        // column in the table.
                        if (adGridScheme1.GridView.Columns.ColumnByFieldName(" " + pwe.Nazwa) != null && (pwe.Rodzaj == RodzajPola.Liczba || pwe.Rodzaj == RodzajPola.WynikSQL_Liczba || pwe.Rodzaj == RodzajPola.WynikMath_Liczba || pwe.Rodzaj == RodzajPola.SlownikSQL_Liczba || pwe.Rodzaj == RodzajPola.SlownikPGT_Liczba) && pwe.Format.Trim() != "")
                        {
                            adGridScheme1.GridView.Columns[" " + pwe.Nazwa].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                            adGridScheme1.GridView.Columns[" " + pwe.Nazwa].DisplayFormat.FormatString = pwe.Format.Trim();
                            adGridScheme1.GridView.Columns[" " + pwe.Nazwa].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                        }
                        // Date fields keep the default format but are right-aligned.
                        if (adGridScheme1.GridView.Columns.ColumnByFieldName(" " + pwe.Nazwa) != null && (pwe.Rodzaj == RodzajPola.Data || pwe.Rodzaj == RodzajPola.WynikSQL_Data || pwe.Rodzaj == RodzajPola.SlownikSQL_Data || pwe.Rodzaj == RodzajPola.SlownikPGT_Data))
                        {
                            adGridScheme1.GridView.Columns[" " + pwe.Nazwa].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                        }
                    }
                    catch { }
                }

                // Ends the batch update started before the columns were cleared.
                adGridScheme1.GridControl.EndUpdate();
            }
            // Runs even when the read returned false; in that case the grid keeps its previously
            // bound table.
            adGridScheme1.PrzywrocUklad();
        }
        #endregion
    }
}

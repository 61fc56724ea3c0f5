/*
 * Fills the third grid scheme with production assignments. An assignment is shown only if its
 * production awaits acceptance or its produced and rejected quantities match what was issued and
 * returned. The header filters are built only on the first load: employees (grouped by initial
 * letter once there are 15 or more active ones), brigadier positions, manager positions and three
 * date filters. On every load the method saves the grid layout, resets the buffer's hit counter
 * and queries assignments using the selected filters. It then preloads related order items, orders
 * and productions into the buffer, builds a DataTable of display rows, binds it and restores the
 * saved layout.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adKontrolki;
using adKontrolki.GridScheme;
using adWspolne;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji {
    public partial class Z_PrzygotowaniaProdukcji : UserControl {
        private void adGridScheme3_ZaladujListe(object sender, EventArgs e) {
            Przydział[] przydzialy = null;
            // FiltryWczytane is set at the end of this block, so later reloads skip it and keep
            // whatever the user selected in the filters.
            if ((!adGridScheme3.FiltryWczytane)) {
                Pracownik[] pracownicy;
                // If employees fail to load, Filtr1 gets no options, but the position and date
                // filters below are still set up.
                if (Pracownik.Wczytaj_Wszystkie(out pracownicy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)) {
                    adGridScheme3.Filtr1.NapisDefault = "(dowolnego)";
                    adGridScheme3.Filtr1.WartoscDefault = null;
                    int IndeksGrupy = 0;
                    // The "(nieaktywni)" group is added only when at least one inactive employee
                    // exists, and IndeksGrupy counts it as a top-level option.
                    if ((pracownicy.Count(p => (!p.Aktywny)) > 0)) {
                        adGridScheme3.Filtr1.DodajOpcje(new FiltrOpcja("(nieaktywni)", 1), true, false);
                        IndeksGrupy++;
                    }

                    // Up to 14 active employees are listed flat, sorted by display text.
                    if ((pracownicy.Where(p => p.Aktywny).Count() < 15)) {
                        foreach (Pracownik p in pracownicy.Where(p => p.Aktywny).OrderBy(p => p.ToString()))
                            adGridScheme3.Filtr1.DodajOpcje(new FiltrOpcja(p.ToString(), p));
                    }
                    else {
                        // Active employees are grouped by the upper-cased first character of
                        // ToString. For example, "Adam", "anna" and "Bartek" give group A with two
                        // members and group B with one.
                        foreach (Tuple2<char, Pracownik[]> g in ((pracownicy.Where(p => p.Aktywny).GroupBy(c => c.ToString().ToUpper()[0]).Select(c => new Tuple2<char, Pracownik[]>(c.Key, c.ToArray()))).OrderBy(x => x.Item1))) {
                            // A group with a single member becomes a plain option, with no header.
                            if ((g.Item2.Count() == 1)) {
                                FiltrOpcja OPcja = new FiltrOpcja(g.Item2[0].ToString(), g.Item2[0]);
                                adGridScheme3.Filtr1.DodajOpcje(OPcja);
                                IndeksGrupy += 1;
                            }
                            else {
                                // IndeksGrupy grows by one for every top-level option. Its value
                                // after this header is added is the index passed to DodajPodOpcje
                                // for the group's members.
                                adGridScheme3.Filtr1.DodajOpcje(new FiltrOpcja(g.Item1.NaString()), true);
                                IndeksGrupy += 1;
                                foreach (Pracownik p in g.Item2.OrderBy(x => x.ToString())) {
                                    FiltrOpcja OPcja = new FiltrOpcja(p.ToString(), p);
                                    adGridScheme3.Filtr1.DodajPodOpcje(IndeksGrupy, OPcja);
                                }
                            }
                        }
                    }

                    // Inactive employees, sorted by name, go in as sub-options under index 1.
                    foreach (Pracownik p in pracownicy.Where(p => !p.Aktywny).OrderBy(p => p.ToString()))
                        adGridScheme3.Filtr1.DodajPodOpcje(1, new FiltrOpcja(p.ToString(), p));
                    // Whatever option is selected once filling ends becomes the employee filter's
                    // default.
                    adGridScheme3.Filtr1.OpcjaDomyslna = adGridScheme3.Filtr1.WybranaOpcja;
                }

                Stanowisko[] stanowiska;
                Stanowisko.Wczytaj_Wszystkie(out stanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor);
                adGridScheme3.Filtr2.NapisDefault = "(dowolnego)";
                adGridScheme3.Filtr2.WartoscDefault = null;
                // Filtr2 lists only positions with the Brigadier role, and Filtr3 only those with
                // the Manager role, each sorted by ToStringAll.
                foreach (Stanowisko s in stanowiska.Where(s => s.Rola == Rola.Brygadzista).OrderBy(p => p.ToStringAll())) {
                    adGridScheme3.Filtr2.DodajOpcje(new FiltrOpcja(s.ToStringAll(), s));
                }

                adGridScheme3.Filtr3.NapisDefault = "(dowolnego)";
                adGridScheme3.Filtr3.WartoscDefault = null;
                foreach (Stanowisko s in stanowiska.Where(s => s.Rola == Rola.Kierownik).OrderBy(p => p.ToStringAll())) {
                    adGridScheme3.Filtr3.DodajOpcje(new FiltrOpcja(s.ToStringAll(), s));
                    // A manager position flagged by WybranyUzytkownikStanowiska is preselected and
                    // becomes the default, so the list opens already filtered. If several
                    // positions match, the last one in sort order wins.
                    if (Ustawienia.Handler.WybranyUzytkownikStanowiska(s.Id)) {
                        adGridScheme3.Filtr3.UstawWartosc(s, true);
                        adGridScheme3.Filtr3.OpcjaDomyslna = adGridScheme3.Filtr3.WybranaOpcja;
                    }
                }

                adGridScheme3.FiltrDaty1.Visible = true;
                adGridScheme3.FiltrDaty2.Visible = true;
                adGridScheme3.FiltrDaty3.Visible = true;
                // The second date filter starts on the current month, and that choice is also
                // stored as its default.
                adGridScheme3.FiltrDaty2.UstawWartosc(adFiltrDaty.adRodzajDaty.BiezacyMiesiac, true);
                adGridScheme3.FiltrDaty2.OpcjaDomyslna = adGridScheme3.FiltrDaty2.WybranaOpcja;
                adGridScheme3.FiltryWczytane = true;
            }

            // The layout is saved before the columns are cleared and restored at the end. The
            // restore runs even when the query below fails.
            adGridScheme3.ZalpamietajUklad();
            // The hit counter is reset before the query and the preloads that use buffor.
            buffor.Liczniktrafien = 0;
            // Filtr2 and Filtr3 pass null when nothing is selected. All three date filters are
            // passed along with the buffer.
            if (Przydział.Wczytaj_WgPracownikaBrygadzistyKierownikaDataRozpoczeciaDataZakonczeniaTermin(ref przydzialy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null, (Pracownik)adGridScheme3.Filtr1.WybranaOpcja.Wartosc, null, adGridScheme3.Filtr2.WybranaOpcja == null ? null : (Stanowisko)adGridScheme3.Filtr2.WybranaOpcja.Wartosc, adGridScheme3.Filtr3.WybranaOpcja == null ? null : (Stanowisko)adGridScheme3.Filtr3.WybranaOpcja.Wartosc, false, adGridScheme3.FiltrDaty1, adGridScheme3.FiltrDaty2, adGridScheme3.FiltrDaty3, buffor)) {
                // The column order fixes the indexes used further down: 0 is the entity, 1 the
                // flag, 8 and 9 the start and end dates, 15 the deadline, 16 and 17 the
                // quantities, and 18 the time.
                DataTable by = new DataTable();
                by.Columns.Add("Encja", typeof(Przydział));
                by.Columns.Add("FW", typeof(string));
                by.Columns.Add("Produkcja", typeof(string));
                by.Columns.Add("Symbol", typeof(string));
                by.Columns.Add("Wyrób gotowy", typeof(string));
                by.Columns.Add("Pracownik", typeof(string));
                by.Columns.Add("Brygadzista", typeof(string));
                by.Columns.Add("Kierownik", typeof(string));
                by.Columns.Add("Data rozpoczęcia", typeof(DateTime));
                by.Columns.Add("Data zakończenia", typeof(DateTime));
                by.Columns.Add("Zlecenie", typeof(string));
                by.Columns.Add("Na podstawie", typeof(string));
                by.Columns.Add("Dopuszczone do produkcji", typeof(bool));
                by.Columns.Add("Status wydania", typeof(string));
                by.Columns.Add("Status pracy", typeof(string));
                by.Columns.Add("Termin", typeof(DateTime));
                by.Columns.Add("Zlecono", typeof(decimal));
                by.Columns.Add("Wykonano", typeof(decimal));
                by.Columns.Add("Czas", typeof(TimeSpan));
                // Related records are loaded in bulk before the row loop reads them per
                // assignment. Order items come first because the order ids are read through each
                // assignment's PozycjaZlecenia.
                buffor.ZaladujPozycjaZlecenia(przydzialy.Select(p => p.PozycjaZlecenia_Id).ToArray());
                buffor.ZaladujZlecenie(przydzialy.Select(p => p.PozycjaZlecenia).Select(p => p.Zlecenie_Id).ToArray());
                buffor.ZaladujProdukcje(przydzialy.Select(p => p.Produkcja_Id).ToArray());
                // Rows are added newest first, by descending Id.
                foreach (Przydział p in przydzialy.OrderByDescending(p => p.Id)) {
                    // The bulk-feature id is passed only when mass elements are enabled in the
                    // supply settings; otherwise 0 is passed.
                    bool towyprodukowanoIOdrzuconoTyleCoWydanoIZwrocono = (((p.Produkcja != null) && (p.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji)) || p.CzyWyprodukowanoIOdrzuconoTyleCoWydanoIZwrocono((Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0), Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne));
                    // Assignments that pass neither check are left out of the table.
                    if (!towyprodukowanoIOdrzuconoTyleCoWydanoIZwrocono) {
                        continue;
                    }

                    by.Rows.Add(p, (p.FlagaWlasna == null ? "" : p.FlagaWlasna.Opis + ": " + p.FlagaWlasnaUwaga), p.ToString(), p.PozycjaZlecenia.Symbol, p.PozycjaZlecenia.Nazwa + (p.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + p.PozycjaZlecenia.KodDostawy + "]"), (p.Produkcja != null) ? p.Produkcja.Pracownik : p.StanowiskoPracownika.Pracownik, p.Brygadzista, p.PozycjaZlecenia.Zlecenie.Użytkownik, (!p.Akordowy && p.Bloczki.Count > 0) ? (p.Bloczki.OrderBy(b => b.Data_Od).First().Data_Od) : ((p.Produkcja == null) ? DateTime.MinValue : p.Produkcja.DataFinalizacji), (p.Produkcja == null) ? DateTime.MinValue : p.Produkcja.DataFinalizacji, p.PozycjaZlecenia.Zlecenie.Nazwa, string.Join(", ", (p.PozycjaZlecenia.Zlecenie.Dokumenty[TypDokumentuGT.ZK]).Select(d => d.NrPelny + ((d.NrPelnyOryginalu.Trim().Length == 0) ? "" : (" (" + d.NrPelnyOryginalu.Trim() + ")")))), (p.StatusPrzydzialu != StatusPrzydzialu.W_kolejce && p.StatusPrzydzialu != StatusPrzydzialu.W_kolejce), (p.WydanoJuzWszystkieElementy ? "Całkowite" : ((p.StatusPrzydzialu == StatusPrzydzialu.W_kolejce || p.StatusPrzydzialu == StatusPrzydzialu.W_kolejce) ? "Brak wydań" : "Częściowe")), ExStatusPrzydziału.GetNapis(p.StatusPrzydzialu), p.PozycjaZlecenia.TerminRealizacji(), p.Ilosc, (p.Produkcja == null) ? Decimal.Zero : p.Produkcja.Ilosc, (!p.Akordowy ? new TimeSpan(0, 0, 0, (int)p.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds)) : ((p.Produkcja == null) ? TimeSpan.Zero : p.Produkcja.DataFinalizacji - p.DataStartu)));
                }

                // BeginUpdate and EndUpdate bracket the rebind. The old columns are cleared and
                // DataSource is set to null so the grid creates columns from the new table.
                adGridScheme3.GridControl.BeginUpdate();
                adGridScheme3.GridView.Columns.Clear();
                adGridScheme3.GridControl.DataSource = null;
                adGridScheme3.GridControl.DataSource = by;
                // The entity column stays visible only in service mode.
                if (!Ustawienia.Handler.TrybSerwisowy) {
                    adGridScheme3.UkryjCalkowicieKolumny(0);
                }

                // The flag column is fixed at 25 pixels wide and is hidden entirely when flags are
                // turned off for order items.
                adGridScheme3.GridView.Columns[1].MaxWidth = 25;
                adGridScheme3.GridView.Columns[1].MinWidth = 25;
                if (!Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(TypObiektuEncji.PozycjaZlecenia)) {
                    adGridScheme3.UkryjCalkowicieKolumny(1);
                }

                // Columns 8 and 9 get a date-time format, 15 a date format, 16 and 17 a decimal
                // format, and 18 a time format in HHmmss.
                adGridScheme3.UstawTypDatyCzasu(8, 9);
                adGridScheme3.UstawTypDaty(15);
                adGridScheme3.UstawTypDecimal(16, 17);
                adGridScheme3.UstawTypCzasuHHmmss(18);
                // Filtering is switched off on the Pracownik, Brygadzista, Kierownik, start date,
                // end date and Status pracy columns, and the header filter controls are passed in
                // with them.
                adGridScheme3.WylaczFiltry(new int[] {
                        5,
                        6,
                        7,
                        8,
                        9,
                        14
                    }, adGridScheme3.Filtr1, adGridScheme3.Filtr2, adGridScheme3.Filtr3, adGridScheme3.FiltrDaty1, adGridScheme3.FiltrDaty2, adGridScheme3.FiltrDaty3);
                // Columns 2, 4, 10 and 11 (production, finished product, order and source
                // documents) are linked.
                adGridScheme3.PodlinkujKolumny(2, 4, 10, 11);
                adGridScheme3.GridControl.EndUpdate();
            }

            // Restores the layout saved before the rebind, whether or not the query succeeded.
            adGridScheme3.PrzywrocUklad();
        }
    }
}

/*
 * Fills the grid of production assignments: the first time it runs, it builds the employee,
 * foreman-position and manager-position filters. After that it saves the grid layout and queries
 * assignments using the selected filters and the three date filters. It preloads related records
 * into buffor and turns each listed assignment into a DataTable row. Finally it rebinds the grid
 * and restores the saved layout. The shared buffor is reset before the query and passed to every
 * loading call.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using adKontrolki.GridScheme;
using zenmeLor;
using adWspolne;
using ProdukcjaNX;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraReports.UI;
using DevExpress.XtraWaitForm;

namespace Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji
{
    public partial class Z_PrzygotowaniaProdukcji : UserControl
    {
        /// <summary>
        /// Runs on every list reload. The filter setup inside the first branch runs only once,
        /// because FiltryWczytane is set at its end.
        /// </summary>
        private void adGridScheme2_ZaladujListe(object sender, EventArgs e)
        {
            Przydział[] przydzialy = null;

            if(!adGridScheme2.FiltryWczytane)
            {
                Pracownik[] pracownicy;
                
                if(Pracownik.Wczytaj_Wszystkie(out pracownicy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null))
                {
                    // A null default value means the assignment query at the end gets no employee
                    // restriction.
                    adGridScheme2.Filtr1.NapisDefault = "(dowolnego)";
                    adGridScheme2.Filtr1.WartoscDefault = null;

                    // i tracks the index of the last top-level option added, counting the first
                    // one as 1. DodajPodOpcje uses it to attach employees under the matching
                    // letter header.
                    int i = 0;

                    // The "(nieaktywni)" header is added only if at least one inactive employee
                    // exists. It then becomes option 1, which is where the loop further down hangs
                    // inactive employees.
                    if (pracownicy.Count(p => !p.Aktywny) > 0)
                    {
                        adGridScheme2.Filtr1.DodajOpcje(new FiltrOpcja("(nieaktywni)", 1), true, false, -1);
                        i++;
                    }

                    // Fewer than 15 active employees gives a flat list sorted by display text.
                    // Otherwise employees are grouped under their first letter.
                    if (pracownicy.Where(p => p.Aktywny).Count() < 15)
                    {
                        foreach (Pracownik pracownik in pracownicy.Where(p => p.Aktywny).OrderBy(p => p.ToString()))
                        {
                            adGridScheme2.Filtr1.DodajOpcje(new FiltrOpcja(pracownik.ToString(), pracownik));
                        }
                    }
                    else
                    {
                        // Groups by the uppercased first character of the display text, so
                        // "Kowalski Jan" and "kot Ewa" share the 'K' group. Groups are ordered by
                        // that character.
                        foreach(var par in pracownicy.Where(p => p.Aktywny).GroupBy(c => c.ToString().ToUpper()[0]).Select(c => new Tuple2<char, Pracownik[]>(c.Key, c.ToArray())).OrderBy(x => x.Item1))
                        {
                            // A letter with one employee gets a direct option instead of a header
                            // with a single child.
                            if(par.Item2.Count() == 1)
                            {
                                var filtr = new FiltrOpcja(par.Item2.First().ToString(), par.Item2.First());

                                adGridScheme2.Filtr1.DodajOpcje(filtr);
                                i++;
                            }
                            else
                            {
                                // The header carries a null value. Incrementing i right after
                                // makes it the index the following employees are attached to. For
                                // example, with inactive employees present, the first header gets
                                // i = 2.
                                adGridScheme2.Filtr1.DodajOpcje(new FiltrOpcja(par.Item1.NaString(), null), true, false, -1);
                                i++;
                                
                                foreach(Pracownik pracownik in par.Item2.OrderBy(x => x.ToString()))
                                {
                                    var filtr = new FiltrOpcja(pracownik.ToString(), pracownik);
                                    adGridScheme2.Filtr1.DodajPodOpcje(i, filtr, false);
                                }
                            }
                        }
                    }

                    // Inactive employees are added as sub-options of option 1. This matches the
                    // "(nieaktywni)" header, which is only created when this loop has items.
                    foreach(Pracownik pracownik in pracownicy.Where(p => !p.Aktywny).OrderBy(p => p.ToString()))
                    {
                        adGridScheme2.Filtr1.DodajPodOpcje(1, new FiltrOpcja(pracownik.ToString(), pracownik));
                    }

                    // Whatever option is selected after building becomes the default the filter
                    // returns to.
                    adGridScheme2.Filtr1.OpcjaDomyslna = adGridScheme2.Filtr1.WybranaOpcja;
                }

                Stanowisko[] stanowiska;

                adBazaProdukcja.Encje.Stanowisko.Wczytaj_Wszystkie(out stanowiska, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor);

                adGridScheme2.Filtr2.NapisDefault = "(dowolnego)";
                adGridScheme2.Filtr2.WartoscDefault = null;

                // Filtr2 lists only positions with the foreman role, and Filtr3 below lists only
                // manager positions. Both are sorted by ToStringAll text.
                foreach(Stanowisko stanowisko in stanowiska.Where(s => s.Rola == Rola.Brygadzista).OrderBy(p => p.ToStringAll()))
                {
                    adGridScheme2.Filtr2.DodajOpcje(new FiltrOpcja(stanowisko.ToStringAll(), stanowisko));
                }

                adGridScheme2.Filtr3.NapisDefault = "(dowolnego)";
                adGridScheme2.Filtr3.WartoscDefault = null;

                foreach(Stanowisko stanowisko in stanowiska.Where(s => s.Rola == Rola.Kierownik).OrderBy(p => p.ToStringAll()))
                {
                    adGridScheme2.Filtr3.DodajOpcje(new FiltrOpcja(stanowisko.ToStringAll(), stanowisko));

                    // The position matching the user's stored choice is preselected and made the
                    // default. If several match, the last one in sort order wins.
                    if (Ustawienia.Handler.WybranyUzytkownikStanowiska(stanowisko.Id))
                    {
                        adGridScheme2.Filtr3.UstawWartosc(stanowisko, true);
                        adGridScheme2.Filtr3.OpcjaDomyslna = adGridScheme2.Filtr3.WybranaOpcja;
                    }
                }

                // The date filters are shown; their values are passed to the assignment query
                // below.
                adGridScheme2.FiltrDaty1.Visible = true;
                adGridScheme2.FiltrDaty2.Visible = true;
                adGridScheme2.FiltrDaty3.Visible = true;

                adGridScheme2.FiltryWczytane = true;
            }

            // The layout is saved before the columns are rebuilt. It is restored at the end even
            // when the query returns false and the grid is left unchanged.
            adGridScheme2.ZalpamietajUklad();

            // Resets the buffor hit counter so it counts only this reload.
            buffor.Liczniktrafien = 0;

            // Filtr1's selected value is cast without a null check, while Filtr2 and Filtr3 check
            // for a missing selection. A null stanowisko or employee leaves that criterion open.
            if(Przydział.Wczytaj_WgPracownikaBrygadzistyKierownikaDataRozpoczeciaDataZakonczeniaTermin(ref przydzialy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, StatusProdukcji.Nieznany, (Pracownik)adGridScheme2.Filtr1.WybranaOpcja.Wartosc, null, adGridScheme2.Filtr2.WybranaOpcja == null ? null : (Stanowisko)adGridScheme2.Filtr2.WybranaOpcja.Wartosc, adGridScheme2.Filtr3.WybranaOpcja == null ? null : (Stanowisko)adGridScheme2.Filtr3.WybranaOpcja.Wartosc, false, adGridScheme2.FiltrDaty1, adGridScheme2.FiltrDaty2, adGridScheme2.FiltrDaty3, buffor))
            {
                // Column positions are relied on by the index-based grid calls below. The trailing
                // comments give each index in decimal and hex.
                DataTable tabela = new DataTable();
                tabela.Columns.Add("Encja", typeof(Przydział));                     // 00 00
                tabela.Columns.Add("FW", typeof(string));                           // 01 01
                tabela.Columns.Add("Produkcja", typeof(string));                    // 02 02
                tabela.Columns.Add("Symbol", typeof(string));                       // 03 03
                tabela.Columns.Add("Wyrób gotowy", typeof(string));                 // 04 04
                tabela.Columns.Add("Pracownik", typeof(string));                    // 05 05
                tabela.Columns.Add("Brygadzista", typeof(string));                  // 06 06
                tabela.Columns.Add("Kierownik", typeof(string));                    // 07 07
                tabela.Columns.Add("Data rozpoczęcia", typeof(DateTime));           // 08 08
                tabela.Columns.Add("Data zakończenia", typeof(DateTime));           // 09 09
                tabela.Columns.Add("Zlecenie", typeof(string));                     // 10 0A
                tabela.Columns.Add("Na podstawie", typeof(string));                 // 11 0B
                tabela.Columns.Add("Dopuszczone do produkcji", typeof(bool));       // 12 0C
                tabela.Columns.Add("Status wydania", typeof(string));               // 13 0D
                tabela.Columns.Add("Status pracy", typeof(string));                 // 14 0E
                tabela.Columns.Add("Termin", typeof(DateTime));                     // 15 0F
                tabela.Columns.Add("Zlecono", typeof(decimal));                     // 16 10
                tabela.Columns.Add("Wykonano", typeof(decimal));                    // 17 11
                tabela.Columns.Add("Czas", typeof(TimeSpan));                       // 18 12

                // Related records are loaded into buffor in batches by id before the row loop.
                // Order items come first because the order ids at the next line are read through
                // PozycjaZlecenia.
                buffor.ZaladujPozycjaZlecenia(przydzialy.Select(p => p.PozycjaZlecenia_Id).ToArray());
                buffor.ZaladujZlecenie(przydzialy.Select(p => p.PozycjaZlecenia).Select(p => p.Zlecenie_Id).ToArray());
                buffor.ZaladujProdukcje(przydzialy.Select(p => p.Produkcja_Id).ToArray());
                buffor.ZaladujNormyProdukcji(przydzialy.Select(p => p.NormaProdukcji_Id).ToArray());

                // Rows are listed newest assignment id first.
                foreach(Przydział przydzial in przydzialy.OrderByDescending(p => p.Id))
                {
                    // The mass-element feature id is passed only when ElementyMasowe is enabled,
                    // otherwise 0. Rows are added only for assignments where this check returns
                    // false.
                    if(!przydzial.CzyWyprodukowanoIOdrzuconoTyleCoWydanoIZwrocono(Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId : 0, Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne))
                    {
                        // Start date is the earliest block start for non-piecework assignments
                        // with blocks, otherwise the production finalization date, or
                        // DateTime.MinValue without production. Time for non-piecework sums block
                        // durations in whole seconds: blocks 8:00–10:30 and 11:00–11:45 give 9900
                        // s, shown as 02:45:00. For piecework it is finalization minus DataStartu,
                        // or zero without production. Release status is "Całkowite" when
                        // everything was issued, "Brak wydań" while the status is still
                        // DoPrzygotowania or PrzygotowaneCzesciowo, and "Częściowe" otherwise.
                        tabela.Rows.Add
                        (
                            przydzial,
                            (przydzial.FlagaWlasna == null ? "" : przydzial.FlagaWlasna.Opis + ": " + przydzial.FlagaWlasnaUwaga),
                            przydzial.ToString(),
                            przydzial.PozycjaZlecenia.Symbol,
                            przydzial.PozycjaZlecenia.Nazwa + (przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + przydzial.PozycjaZlecenia.KodDostawy + "]"),
                            (przydzial.Produkcja == null ? przydzial.StanowiskoPracownika.Pracownik : przydzial.Produkcja.Pracownik),
                            przydzial.Brygadzista,
                            przydzial.PozycjaZlecenia.Zlecenie.Użytkownik,
                            !przydzial.Akordowy && przydzial.Bloczki.Count > 0 ? przydzial.Bloczki.OrderBy(b => b.Data_Od).First().Data_Od : (przydzial.Produkcja == null ? DateTime.MinValue : przydzial.Produkcja.DataFinalizacji),
                            (przydzial.Produkcja == null ? DateTime.MinValue : przydzial.Produkcja.DataFinalizacji),
                            przydzial.PozycjaZlecenia.Zlecenie.Nazwa,
                            string.Join(", ", przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.ZK].Select(d => d.NrPelny + (d.NrPelnyOryginalu.Trim().Length > 0 ? " (" + d.NrPelnyOryginalu.Trim() + ")" : ""))),
                            (przydzial.StatusPrzydzialu != StatusPrzydzialu.DoPrzygotowania && przydzial.StatusPrzydzialu != StatusPrzydzialu.PrzygotowaneCzesciowo),
                            (przydzial.WydanoJuzWszystkieElementy ? "Całkowite" : przydzial.StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania || przydzial.StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo ? "Brak wydań" : "Częściowe"),
                            ExStatusPrzydziału.GetNapis(przydzial.StatusPrzydzialu),
                            przydzial.PozycjaZlecenia.TerminRealizacji(),
                            przydzial.Ilosc,
                            (przydzial.Produkcja == null ? 0 : przydzial.Produkcja.Ilosc),
                            !przydzial.Akordowy ? new TimeSpan(0, 0, 0, (int)przydzial.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds)) : (przydzial.Produkcja == null ? TimeSpan.Zero : przydzial.Produkcja.DataFinalizacji - przydzial.DataStartu)
                        );
                    }
                }

                // Suspends grid repainting until EndUpdate while columns and the source are
                // swapped.
                adGridScheme2.GridControl.BeginUpdate();

                // Clearing columns and resetting DataSource to null first makes the grid
                // regenerate its columns from the new table.
                adGridScheme2.GridView.Columns.Clear();
                adGridScheme2.GridControl.DataSource = null;
                adGridScheme2.GridControl.DataSource = tabela;
                
                // ukrycie

                if(!Ustawienia.Handler.TrybSerwisowy) adGridScheme2.UkryjCalkowicieKolumny(0);

                // The flag column is fixed at 25 pixels. It is hidden entirely when flags are not
                // shown for production assignments.
                adGridScheme2.GridView.Columns[1].MaxWidth = 25;
                adGridScheme2.GridView.Columns[1].MinWidth = 25;

                if(!Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(TypObiektuEncji.PrzydzialProdukcji)) adGridScheme2.UkryjCalkowicieKolumny(1);

                // typowanie

                adGridScheme2.UstawTypDatyCzasu(8, 9);
                // Columns 8 and 9 are formatted as date and time, and 15 as date only.
                adGridScheme2.UstawTypDaty(15);
                adGridScheme2.UstawTypDecimal(16, 17);
                // Indexes in the following calls follow the table layout. Columns 5–9 and 14 are
                // the ones handed to WylaczFiltry along with the scheme filters. Production,
                // product, order and source-document columns (2, 4, 10, 11) are linked.
                adGridScheme2.UstawTypCzasuHHmmss(18);

                // filtry

                adGridScheme2.WylaczFiltry(new int[] { 5, 6, 7, 8, 9, 14 }, adGridScheme2.Filtr1, adGridScheme2.Filtr2, adGridScheme2.Filtr3, adGridScheme2.FiltrDaty1, adGridScheme2.FiltrDaty2, adGridScheme2.FiltrDaty3);

                // podlinkowanie

                adGridScheme2.PodlinkujKolumny(2, 4, 10, 11);
                
                adGridScheme2.GridControl.EndUpdate();
            }

            // Reapplies the layout saved before the reload to the regenerated columns.
            adGridScheme2.PrzywrocUklad();
        }
    }
}

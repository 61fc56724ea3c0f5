/*
 * Builds a report comparing each current production standard's planned time with the average time
 * recorded in its production allocations, for a chosen test quantity. The loader sets up the
 * filter options once, then loads standards, creation requests, queue and piecework allocations,
 * and planned times through a shared buffer. It then emits one DataTable row per standard that
 * passes the filters and rebinds the grid. The second grid stays disabled during the rebuild, so
 * the selection handler does not reload the third list until loading ends and reloads it once.
 */
using adKontrolki.GridScheme;
using adWspolne;
using Produkcja.UstawieniaProdukcja;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    public partial class R_ZestawienieNorm:UserControl
    {
        /// <summary>
        /// Loader for the first grid; it ends by reloading the third list directly, so callers need
        /// not do it.
        /// </summary>
        public void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            // The buffer is created once and reused; each load clears it and reloads employees and
            // users before any entity loader receives it.
            if (buffor == null) buffor = new adBazaProdukcja.Encje._Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            buffor.WyczyscBufory(false, false);
            buffor.ZaladujPracownik(null);
            buffor.ZaladujUzytkownik(null);

            // Filter options are added only on the first load; FiltryWczytane is set at the end of
            // this block, so later loads keep the user's choices.
            if (adGridScheme1.FiltryWczytane == false)
            {
                adGridScheme1.Filtr1.NapisDefault = "(dowolnie)";
                adGridScheme1.Filtr1.WartoscDefault = DowolnieTak.Dowolnie;
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("tak", DowolnieTak.Tak), false, false);
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("nie", DowolnieTak.Nie), false, false);

                // Test quantities for the time columns; the default text says 1, but OpcjaDomyslna
                // makes 100 the initially chosen option.
                adGridScheme1.Filtr2.NapisDefault = "1 jm";
                adGridScheme1.Filtr2.WartoscDefault = 1;
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("5 jm", 5), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("10 jm", 10), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("50 jm", 50), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("100 jm", 100), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("500 jm", 500), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("1000 jm", 1000), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("5000 jm", 5000), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("10000 jm", 10000), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("50000 jm", 50000), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("100000 jm", 100000), false, false);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja("500000 jm", 500000), false, false);
                adGridScheme1.Filtr2.OpcjaDomyslna = new FiltrOpcja("100 jm", 100);

                // The flag filter appears only when flags are shown for employees; its values are
                // null (all), true and false.
                if (Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(adBazaProdukcja.Encje.TypObiektuEncji.Pracownik))
                {
                    adGridScheme1.Filtr3.NapisDefault = "(wszystkie)";
                    adGridScheme1.Filtr3.WartoscDefault = null;
                    adGridScheme1.Filtr3.DodajOpcje(new FiltrOpcja("tylko z flagą", true), false, false);
                    adGridScheme1.Filtr3.DodajOpcje(new FiltrOpcja("tylko bez flagi", false), false, false);
                    adGridScheme1.Filtr3.Visible = true;
                }


                //=== Z BAZY ERP ===//
                adGridScheme1.ZaladujFiltrGrupTowarow(adGridScheme1.Filtr6);
                adGridScheme1.ZaladujFiltrCechTowarow(adGridScheme1.Filtr7, null, new[] { Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId });


                adGridScheme1.FiltrDaty1.Visible = true;
                adGridScheme1.FiltryWczytane = true;
            }

            // While disabled, the selection-changed handler skips reloading the third list, which
            // rebinding would otherwise trigger.
            adGridScheme2.Enabled = false;
            adGridScheme1.ZalpamietajUklad();

            // Falls back to 100 when no quantity is selected; the option value is converted to an
            // int.
            decimal badanaIlosc = 100;
            if (adGridScheme1.Filtr2.WybranaOpcja != null) badanaIlosc = adGridScheme1.Filtr2.WybranaOpcja.Wartosc.NaInt();

            Dictionary<int, List<adBazaProdukcja.Encje.ProsbaONorme>> prosby = null;
            Dictionary<int, List<Tuple<adBazaProdukcja.Encje.Produkcja, int>>> przydzialyKolejkowe = null, przydzialyAkordowe = null;
            Tuple<int, decimal>[] czasy = null, czasyBezSzykowania = null;

            // The loaders are chained with &&, so the first one returning false stops the rest and
            // leaves the grid's old data in place; layout restore and re-enabling below still run.
            // Requests are keyed by goods id; allocations and times are keyed by standard id.
            if (adBazaProdukcja.Encje.NormaProdukcji.Wczytaj_WgUtworzoneAktualne(out adBazaProdukcja.Encje.NormaProdukcji[] normy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,
                datyUtworzenia: adGridScheme1.FiltrDaty1, Buffor: buffor) && adBazaProdukcja.Encje.ProsbaONorme.Wczytaj_WgIdTwRodzaj(out prosby, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,
                idsTw: normy.Select(n => n.Id_Tw).ToArray(), rodzaj: adBazaProdukcja.Encje.RodzajProsby.Utworzenie, buffor: buffor) && adBazaProdukcja.Encje.Produkcja.Wczytaj_WgIdNormy(ref przydzialyKolejkowe, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,
                idNormy: normy.Select(n => n.Id).ToArray(), Buffor: buffor) && adBazaProdukcja.Encje.Produkcja.Wczytaj_WgIdNormyAkordy(ref przydzialyAkordowe, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,
                idNormy: normy.Select(n => n.Id).ToArray(), Buffor: buffor) && adBazaProdukcja.Encje.NormaProdukcji.Wczytaj_CzasyPotrzebneSekundNaSzt(ref czasy, Program.BazaProdukcji, Program.BazaMagazyn,
                idNormy: normy.Select(n => n.Id).ToArray(), procenty: Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, badanaIlosc: badanaIlosc) && adBazaProdukcja.Encje.NormaProdukcji.Wczytaj_CzasyPotrzebneSekundNaSztBezSzykowania(ref czasyBezSzykowania, Program.BazaProdukcji, Program.BazaMagazyn,
                idNormy: normy.Select(n => n.Id).ToArray(), procenty: Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, badanaIlosc: badanaIlosc))
            {

                // Column order matters: the grid setup below refers to columns by index.
                DataTable dt = new DataTable();
                // Hidden column carrying the standard and the allocations used for its row.
                dt.Columns.Add("Norma", typeof(Tuple<adBazaProdukcja.Encje.NormaProdukcji, adBazaProdukcja.Encje.Produkcja[]>));
                dt.Columns.Add("Symbol", typeof(string));
                dt.Columns.Add("Nazwa", typeof(string));
                dt.Columns.Add("Grupa wyrobu", typeof(string));
                dt.Columns.Add("Cechy wyrobu", typeof(string));
                dt.Columns.Add("Wariant", typeof(string));
                dt.Columns.Add("Data utworzenia", typeof(DateTime));
                // Headers embed the quantity, e.g. 100 gives "Czas wg. Normy na 100szt.", so they
                // change between loads.
                dt.Columns.Add($"Czas wg. Normy na {badanaIlosc.NaInt()}szt.", typeof(string));
                dt.Columns.Add($"Średni czas na produkcji na {badanaIlosc.NaInt()}szt.", typeof(string));
                dt.Columns.Add($"Odchylenie czas", typeof(string));
                dt.Columns.Add($"Odchylenie %", typeof(decimal));
                dt.Columns.Add($"Prośba wysłana", typeof(bool));

                // Preloads every allocation referenced by either dictionary, so Przydzial is
                // available to the flag filter below.
                buffor.ZaladujPrzydzialy(przydzialyKolejkowe.Union(przydzialyAkordowe).SelectMany(p => p.Value.Select(x => x.Item1.Przydzial_Id)).ToArray());
                // Preloads goods cards so TowarGT is available to the group and feature filters
                // and columns.
                buffor.ZaladujTowaryGT_kartoteki(normy.Select(n => n.Id_Tw).ToArray());

                foreach (adBazaProdukcja.Encje.NormaProdukcji np in normy.OrderBy(n => n.Symbol))
                {
                    // A standard's requests are matched by its goods id; an empty array means none
                    // were sent.
                    adBazaProdukcja.Encje.ProsbaONorme[] prosbyAkt = new adBazaProdukcja.Encje.ProsbaONorme[] { };
                    if (prosby.ContainsKey(np.Id_Tw)) prosbyAkt = prosby[np.Id_Tw].ToArray();

                    // Tak keeps only standards with requests and Nie only those without; Dowolnie
                    // keeps all.
                    if ((DowolnieTak)adGridScheme1.Filtr1.WybranaOpcja.Wartosc == DowolnieTak.Tak && prosbyAkt.Count() == 0) continue;
                    if ((DowolnieTak)adGridScheme1.Filtr1.WybranaOpcja.Wartosc == DowolnieTak.Nie && prosbyAkt.Count() > 0) continue;
                    // The group filter skips a standard only when it has a goods card; standards
                    // without TowarGT always pass the group and feature filters.
                    if (adGridScheme1.Filtr6.WybranaOpcja != null && np.TowarGT != null && adGridScheme1.Filtr6.WybranaOpcja.Wartosc != null && np.TowarGT.GrupaTowaru_Id != ((tordeTo.Encje.IGrupaTowaruERP)adGridScheme1.Filtr6.WybranaOpcja.Wartosc).Id) continue;
                    if (adGridScheme1.Filtr7.WybranaOpcja != null && np.TowarGT != null && adGridScheme1.Filtr7.WybranaOpcja.Wartosc != null && !np.TowarGT.Cechy.Any(x => x.CechaTowaru_Id == ((tordeTo.Encje.ICechaTowaruERP)adGridScheme1.Filtr7.WybranaOpcja.Wartosc).Id)) continue;

                    Tuple<adBazaProdukcja.Encje.Produkcja, int>[] przydzialy = new Tuple<adBazaProdukcja.Encje.Produkcja, int>[] { };
                    // With Wszystkie or NONE, the standard's own DomyslnieAkord picks the
                    // allocation kind; otherwise the setting forces one kind. A standard with no
                    // entry keeps the empty array.
                    if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.Wszystkie || Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.NONE)
                    {
                        if (!np.DomyslnieAkord && przydzialyKolejkowe.ContainsKey(np.Id) && przydzialyKolejkowe.ContainsKey(np.Id)) przydzialy = przydzialyKolejkowe[np.Id].ToArray();
                        if (np.DomyslnieAkord && przydzialyAkordowe.ContainsKey(np.Id) && przydzialyAkordowe.ContainsKey(np.Id)) przydzialy = przydzialyAkordowe[np.Id].ToArray();
                    }
                    else
                    {
                        if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.TylkoKolejkowe && przydzialyKolejkowe.ContainsKey(np.Id)) przydzialy = przydzialyKolejkowe[np.Id].ToArray();
                        if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.TylkoAkordowe && przydzialyAkordowe.ContainsKey(np.Id)) przydzialy = przydzialyAkordowe[np.Id].ToArray();
                    }

                    // false keeps allocations with FlagaWlasna_Id 0, true keeps the others; no
                    // selection keeps all.
                    if (adGridScheme1.Filtr3.WybranaOpcja != null && (bool?)adGridScheme1.Filtr3.WybranaOpcja.Wartosc == false) przydzialy = przydzialy.Where(x => x.Item1.Przydzial.FlagaWlasna_Id == 0).ToArray();
                    if (adGridScheme1.Filtr3.WybranaOpcja != null && (bool?)adGridScheme1.Filtr3.WybranaOpcja.Wartosc == true) przydzialy = przydzialy.Where(x => x.Item1.Przydzial.FlagaWlasna_Id != 0).ToArray();



                    // The planned time is taken only when exactly one entry exists for the
                    // standard; otherwise it stays zero. The cast drops any fraction.
                    int czasPlanowy = 0;
                    if (np.StanMaszyny.Trim().Length == 0 && czasy.Count(c => c.Item1 == np.Id) == 1) czasPlanowy = (int)czasy.SingleOrDefault(c => c.Item1 == np.Id).Item2;
                    // A non-empty machine state switches to the time without setup.
                    // As above, it is taken only when exactly one entry exists for this
                    // standard; otherwise it stays zero.
                    if (np.StanMaszyny.Trim().Length > 0 && czasyBezSzykowania.Count(c => c.Item1 == np.Id) == 1) czasPlanowy = (int)czasyBezSzykowania.SingleOrDefault(c => c.Item1 == np.Id).Item2;


                    // Standards with no allocations still get a row, with zero actual time and
                    // deviation.
                    if (przydzialy.Count() > 0)
                    {
                        // Each allocation's time is divided by good plus damaged pieces and scaled
                        // to the test quantity: 600 over 8+2 pieces at 100 gives 6000. Allocations
                        // with no pieces are ignored, and if all are ignored the average is 0.
                        decimal sredniCzas = przydzialy.Where(p => p.Item1.Ilosc + p.Item1.IloscUszkodzonych > decimal.Zero).Select(p => (decimal)p.Item2 / (p.Item1.Ilosc + p.Item1.IloscUszkodzonych) * badanaIlosc).DefaultIfEmpty(decimal.Zero).Average();

                        // Deviation is planned minus average, negative when production is slower.
                        // The percent is the absolute difference over planned: planned 5000 and
                        // average 6000 give -1000 and 20. A planned time of 0 uses 1 as the
                        // divisor, so the percent equals the raw difference times 100.
                        dt.Rows.Add(
                            new Tuple<adBazaProdukcja.Encje.NormaProdukcji, adBazaProdukcja.Encje.Produkcja[]>(np, przydzialy.Select(x => x.Item1).ToArray()),
                            np.Symbol,
                            np.Nazwa,
                            np.TowarGT != null && np.TowarGT.GrupaTowaru != null ? np.TowarGT.GrupaTowaru.Nazwa : "-",
                            np.TowarGT == null ? "" : string.Join("; ", np.TowarGT.Cechy.OrderBy(c => c.CechaTowaru.Nazwa).Select(c => c.CechaTowaru.Nazwa)),
                            $"{np.WariantNumer} - {np.WariantNazwa}",
                            np.DataUtworzenia,
                            ((decimal)czasPlanowy).HHmmss(),
                            sredniCzas.HHmmss(),
                            (czasPlanowy - sredniCzas).HHmmss(),
                            Math.Abs(czasPlanowy - sredniCzas) / (czasPlanowy == 0 ? decimal.One : czasPlanowy) * 100,
                            prosbyAkt.Count() > 0
                        );

                    }
                    else
                    {
                        // The tuple carries an empty allocation array, so this row has no
                        // allocations attached.
                        dt.Rows.Add(
                            new Tuple<adBazaProdukcja.Encje.NormaProdukcji, adBazaProdukcja.Encje.Produkcja[]>(np, new adBazaProdukcja.Encje.Produkcja[] { }),
                            np.Symbol,
                            np.Nazwa,
                            np.TowarGT != null && np.TowarGT.GrupaTowaru != null ? np.TowarGT.GrupaTowaru.Nazwa : "-",
                            np.TowarGT == null ? "" : string.Join("; ", np.TowarGT.Cechy.OrderBy(c => c.CechaTowaru.Nazwa).Select(c => c.CechaTowaru.Nazwa)),
                            $"{np.WariantNumer} - {np.WariantNazwa}",
                            np.DataUtworzenia,
                            ((int)czasPlanowy).HHmmss(),
                            0.HHmmss(),
                            0.HHmmss(),
                            0,
                            prosbyAkt.Count() > 0
                        );

                    }

                }


                // Columns are cleared and the source reset before binding, so no column from the
                // previous table, whose headers depend on the quantity, stays in the view.
                adGridScheme1.GridControl.BeginUpdate();
                adGridScheme1.GridView.Columns.Clear();
                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = dt;

                // The tuple column is shown only in service mode.
                if (!Ustawienia.Handler.TrybSerwisowy) adGridScheme1.UkryjCalkowicieKolumny(0);

                // Indices follow the DataTable order: 6 is the creation date, 7–9 are times, 10 is
                // the percent.
                adGridScheme1.UstawTypDatyCzasu(6);
                adGridScheme1.UstawTypCzasuHHmm(7, 8, 9);
                adGridScheme1.UstawTypProcent(10);
                // Columns 3, 4, 6 and 11 are passed with the filters covering the same data:
                // group, features, creation date and request sent.
                adGridScheme1.WylaczFiltry(new[] { 3, 4, 6, 11 }, adGridScheme1.Filtr6, adGridScheme1.Filtr7, adGridScheme1.FiltrDaty1, adGridScheme1.Filtr1);
                // Links column 1, the symbol.
                adGridScheme1.PodlinkujKolumny(1);
                adGridScheme1.GridControl.EndUpdate();
            }


            // Runs even when loading failed, restoring the layout saved before rebinding.
            adGridScheme1.PrzywrocUklad();
            adGridScheme2.Enabled = true;
            // Reloads the third list once, now that the second grid is enabled again.
            adGridScheme3_ZaladujListe(null, null);
        }

        /// <summary>
        /// Reloads the third list on selection change, except while the first grid is being
        /// rebuilt.
        /// </summary>
        private void adGridScheme1_GridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            if (adGridScheme2.Enabled) adGridScheme3_ZaladujListe(null, null);
        }
    }
}

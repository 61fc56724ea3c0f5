/*
 * Builds the third grid for the row picked in the first grid. It loads every norm for that row's
 * goods Id and variant, plus the linked update requests, the queued and piecework productions, and
 * two sets of norm times. From these it fills a DataTable that compares each norm's time with the
 * average time actually recorded in production, scaled to a test quantity. Then it binds the table
 * to the third grid. The second grid is disabled while the table is rebuilt and reloaded
 * afterwards, and selection changes in the third grid reload it again only while it is enabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using adKontrolki;
using adBazaProdukcja.Encje;
using tordeTo.Encje;
using adKontrolki.GridScheme;
using adWspolne;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    using Produkcja = adBazaProdukcja.Encje.Produkcja;

    public partial class R_ZestawienieNorm : UserControl
    {
        private void adGridScheme3_ZaladujListe(object sender, EventArgs e)
        {
            // The selected row may be null. The guard below then skips the whole rebuild, but the
            // layout restore and the second-grid reload at the end still run.
            Tuple<NormaProdukcji, Produkcja[]> wier = adGridScheme1.WybranyWiersz<Tuple<NormaProdukcji, Produkcja[]>>();

            // The buffer is created once and kept in a field, so later calls reuse it and the
            // lookups already loaded into it.
            if (buffor == null) buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            buffor.ZaladujPracownik();
            buffor.ZaladujUzytkownik();

            adGridScheme2.Enabled = false;

            // Pairs with PrzywrocUklad at the end, which runs whether or not the table was
            // rebuilt.
            adGridScheme3.ZalpamietajUklad();

            NormaProdukcji[] norms;
            Dictionary<int, List<ProsbaONorme>> prosN = null;
            Dictionary<int, List<Tuple<Produkcja, int>>> prodKol = null;
            Dictionary<int, List<Tuple<Produkcja, int>>> prodAkord = null;
            Tuple<int, decimal>[] czasyWg = null;
            Tuple<int, decimal>[] czasySrednie = null;

            // The test quantity defaults to 100 pieces unless Filtr2 has an option chosen. The
            // same number goes into the time loaders, the column headers and the averaging
            // formula.
            decimal badanaIlosc = 100;
            if (adGridScheme1.Filtr2.WybranaOpcja != null) badanaIlosc = adGridScheme1.Filtr2.WybranaOpcja.Wartosc.NaInt();

            // Each loader is chained with &&, so the first one that returns false skips the rest.
            // The third grid then keeps its previous contents.
            if (wier != null && NormaProdukcji.Wczytaj_WgIdTwWariant(out norms, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor, wier.Item1.Id_Tw, wier.Item1.WariantNumer)
                && ProsbaONorme.Wczytaj_WgIdTwRodzaj(out prosN, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, norms.Select(n => n.Id_Tw).ToArray(), RodzajProsby.Aktualizacja, buffor)
                && Produkcja.Wczytaj_WgIdNormy(ref prodKol, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, norms.Select(n => n.Id).ToArray(), buffor)
                && Produkcja.Wczytaj_WgIdNormyAkordy(ref prodAkord, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, norms.Select(n => n.Id).ToArray(), buffor)
                && NormaProdukcji.Wczytaj_CzasyPotrzebneSekundNaSzt(ref czasyWg, Program.BazaProdukcji, Program.BazaMagazyn, norms.Select(n => n.Id).ToArray(), Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, badanaIlosc)
                && NormaProdukcji.Wczytaj_CzasyPotrzebneSekundNaSztBezSzykowania(ref czasySrednie, Program.BazaProdukcji, Program.BazaMagazyn, norms.Select(n => n.Id).ToArray(), Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, badanaIlosc)
                )
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("Norma", typeof(Tuple<NormaProdukcji, Produkcja[]>));
                dt.Columns.Add("Symbol", typeof(string));
                dt.Columns.Add("Nazwa", typeof(string));
                dt.Columns.Add("Grupa wyrobu", typeof(string));
                dt.Columns.Add("Cechy wyrobu", typeof(string));
                dt.Columns.Add("Wariant", typeof(string));
                dt.Columns.Add("Data utworzenia", typeof(DateTime));
                dt.Columns.Add("Data deaktywacji", typeof(DateTime));
                // These header texts change with the test quantity, so the column names differ
                // from one call to the next.
                dt.Columns.Add("Czas wg. Normy na " + badanaIlosc.NaInt().ToString() + "szt.", typeof(string));
                dt.Columns.Add("Średni czas na produkcji na " + badanaIlosc.NaInt().ToString() + "szt.", typeof(string));
                dt.Columns.Add("Odchylenie czas", typeof(string));
                dt.Columns.Add("Odchylenie %", typeof(decimal));
                dt.Columns.Add("Prośba wysłana", typeof(bool));

                // Assignments referenced by both the queued and the piecework productions are
                // loaded into the buffer in one batch before the per-norm loop. The loop reads
                // Przydzial when applying Filtr3.
                buffor.ZaladujPrzydzialy(prodKol.Union(prodAkord).SelectMany(p => p.Value.Select(x => x.Item1.Przydzial_Id)).ToArray());
                buffor.ZaladujTowaryGT_kartoteki(norms.Select(n => n.Id_Tw).ToArray());
                // Norms are added with the highest Id first.
                foreach (NormaProdukcji np in norms.OrderByDescending(n => n.Id))
                {
                    // Requests are keyed by goods Id, not norm Id, so every norm of the same goods
                    // gets the same "Prośba wysłana" value. A missing key gives an empty array,
                    // which shows as false.
                    ProsbaONorme[] prsNs = prosN.ContainsKey(np.Id_Tw) ? prosN[np.Id_Tw].ToArray() : new ProsbaONorme[0];

                    Tuple<Produkcja, int>[] prodOr = new Tuple<Produkcja, int>[0];

                    // Under Wszystkie or NONE, each norm's own DomyslnieAkord flag decides whether
                    // its queued or its piecework productions are used. The other settings force
                    // one list for all norms.
                    if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.Wszystkie ||
                        Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.NONE)
                    {
                        if (!np.DomyslnieAkord && prodKol.ContainsKey(np.Id))
                            if (prodKol.ContainsKey(np.Id)) prodOr = prodKol[np.Id].ToArray();

                        if (np.DomyslnieAkord && prodAkord.ContainsKey(np.Id))
                            if (prodAkord.ContainsKey(np.Id)) prodOr = prodAkord[np.Id].ToArray();
                    }
                    else
                    {

                        if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoKolejkowe)
                            if (prodKol.ContainsKey(np.Id)) prodOr = prodKol[np.Id].ToArray();

                        if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.TylkoAkordowe)
                            if (prodAkord.ContainsKey(np.Id)) prodOr = prodAkord[np.Id].ToArray();
                    }
                    // Filtr3 false keeps only productions whose assignment has no own flag
                    // (FlagaWlasna_Id 0), true keeps only flagged ones, and no option keeps all.
                    if (adGridScheme1.Filtr3.WybranaOpcja != null && (bool?)adGridScheme1.Filtr3.WybranaOpcja.Wartosc == false)
                        prodOr = prodOr.Where(x => x.Item1.Przydzial.FlagaWlasna_Id == 0).ToArray();
                    if (adGridScheme1.Filtr3.WybranaOpcja != null && (bool?)adGridScheme1.Filtr3.WybranaOpcja.Wartosc == true)
                        prodOr = prodOr.Where(x => x.Item1.Przydzial.FlagaWlasna_Id != 0).ToArray();

                    int cWg = 0;

                    // A norm without a machine state takes its time from czasyWg only when exactly
                    // one entry matches its Id. The decimal is truncated to int.
                    if (np.StanMaszyny.Trim().Length == 0 && czasyWg.Count(c => c.Item1 == np.Id) == 1)
                        cWg = (int)czasyWg.SingleOrDefault(c => c.Item1 == np.Id).Item2;
                    // A norm with a machine state uses the time without setup when exactly one
                    // entry matches its Id; otherwise cWg stays 0.
                    if (np.StanMaszyny.Trim().Length > 0 && czasySrednie.Count(c => c.Item1 == np.Id) == 1)
                        cWg = (int)czasySrednie.SingleOrDefault(c => c.Item1 == np.Id).Item2;
                    if (prodOr.Count() > 0)
                    {
                        // Each production's time is divided by its total quantity, good plus
                        // damaged, and scaled to the test quantity. For example, a time of 3000
                        // over 40 good and 10 damaged gives 3000 / 50 × 100 = 6000. Productions
                        // with a zero total are left out. If none remain, DefaultIfEmpty makes the
                        // average 0.
                        decimal cOf = prodOr.Where(p => p.Item1.Ilosc + p.Item1.IloscUszkodzonych > 0).Select(p => (decimal)p.Item2 / (p.Item1.Ilosc + p.Item1.IloscUszkodzonych) * badanaIlosc).DefaultIfEmpty(0).Average();

                        // The time deviation keeps its sign (norm minus actual). The percentage
                        // uses the absolute difference over the norm time: cWg 5000 and cOf 6000
                        // give 1000 / 5000 × 100 = 20. A zero norm time divides by 1 instead.
                        dt.Rows.Add(new Tuple<NormaProdukcji, Produkcja[]>(np, prodOr.Select(x => x.Item1).ToArray())
                            , np.Symbol
                            , np.Nazwa
                            , np.TowarGT == null || np.TowarGT.GrupaTowaru == null ? "-" : np.TowarGT.GrupaTowaru.Nazwa
                            , np.TowarGT == null ? "" : string.Join("; ", np.TowarGT.Cechy.OrderBy(c => c.CechaTowaru.Nazwa).Select(c => c.CechaTowaru.Nazwa))
                            , np.WariantNumer.ToString() + " - " + np.WariantNazwa
                            , np.DataUtworzenia
                            , np.Aktualna ? new DateTime?() : np.DataDeaktywacji
                            , ((decimal)cWg).HHmmss()
                            , cOf.HHmmss()
                            , ((decimal)cWg - cOf).HHmmss()
                            , ((Math.Abs((decimal)cWg - cOf) / ((decimal)cWg == 0 ? 1 : cWg)) * 100)
                            , prsNs.Count() > 0
                            );
                    }
                    else
                        dt.Rows.Add(new Tuple<NormaProdukcji, Produkcja[]>(np, new Produkcja[0])
                            , np.Symbol
                            , np.Nazwa
                            , np.TowarGT == null || np.TowarGT.GrupaTowaru == null ? "-" : np.TowarGT.GrupaTowaru.Nazwa
                            , np.TowarGT == null ? "" : string.Join("; ", np.TowarGT.Cechy.OrderBy(c => c.CechaTowaru.Nazwa).Select(c => c.CechaTowaru.Nazwa))
                            , np.WariantNumer.ToString() + " - " + np.WariantNazwa
                            , np.DataUtworzenia
                            , np.Aktualna ? new DateTime?() : np.DataDeaktywacji
                            , cWg.HHmmss()
                            , 0.HHmmss()
                            , 0.HHmmss()
                            , 0
                            , prsNs.Count() > 0
                            );

                }

                // Columns are cleared before rebinding so the grid builds them from the new table,
                // whose time headers may have changed.
                adGridScheme3.GridControl.BeginUpdate();
                adGridScheme3.GridView.Columns.Clear();

                adGridScheme3.GridControl.DataSource = null;
                adGridScheme3.GridControl.DataSource = dt;

                // Column 0 holds the norm and production Tuple that other code reads back from the
                // row. It is hidden except in service mode.
                if (!Ustawienia.Handler.TrybSerwisowy) adGridScheme3.UkryjCalkowicieKolumny(0);
                adGridScheme3.UstawTypDatyCzasu(6, 7);
                adGridScheme3.UstawTypCzasuHHmm(8, 9, 10);
                adGridScheme3.UstawTypProcent(11);
                adGridScheme3.WylaczFiltry(new int[] { 3, 4, 6, 12 }, adGridScheme1.Filtr6, adGridScheme1.Filtr7, adGridScheme1.FiltrDaty1, adGridScheme1.Filtr1);
                adGridScheme3.GridControl.EndUpdate();
            }
            // Runs even when the guard failed, restoring the layout saved at the start.
            adGridScheme3.PrzywrocUklad();
            adGridScheme2.Enabled = true;
            // The second grid is re-enabled and reloaded once, now that the third grid holds its
            // new rows.
            adGridScheme2_ZaladujListe(null, null);
        }

        private void adGridScheme3_GridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Skipped while the third grid is being rebuilt, since the second grid is disabled for
            // that time.
            if (adGridScheme2.Enabled) adGridScheme2_ZaladujListe(null, null);
        }
    }
}

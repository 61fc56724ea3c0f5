/*
 * Builds the production-order list grid for one specific company, replacing the standard loader
 * when the current tax number matches. It loads orders by the grid's filters, then bulk-loads
 * related data into the window's buffer: package-check counts, order elements, transport
 * positions, customer and logistic documents, contractors, order items and goods. It then writes
 * one DataTable row per order, sorted by deadline. Finally it binds the table and applies column
 * formatting by index, between saving and restoring the user's grid layout.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using adWspolne;
using NexoSfera;
using adKontrolki;
using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;
using Produkcja.UstawieniaProdukcja;
using adKontrolki.Okna;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using tordeTo.Encje;
using DevExpress.XtraReports.UI;
using bravaFen;

namespace Produkcja.IndywidualneRozwiazania.Cyvavo
{
    // Skrypt na Zleceniach
    public static partial class RI_ZP
    {
        /// <summary>
        /// Grid loader for the production-order list, used only when the current company tax number
        /// matches the Cyvavo one. Returns true when it handled the load, so false means the caller
        /// keeps its normal list.
        /// </summary>
        public static bool Z_ZleceniaProdukcji_adGridScheme1_ZaladujListe(Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji.Z_ZleceniaProdukcji okno, object sender, EventArgs e)
        {
            // Only this tax-number match takes the custom path. Otherwise the method returns false
            // and touches nothing.
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
            {
                okno.buffor.Liczniktrafien = 0;
                // Saves the grid layout before columns are rebuilt. PrzywrocUklad at the end
                // restores it, so both steps must stay paired.
                okno.adGridScheme1.ZalpamietajUklad();

                // Fills okno.ZleceniaProdukcji_lista from the status, station, date, mode and
                // contractor filters. Station and contractor pass null when nothing is selected.
                // If this load returns false, the grid is not rebuilt, but the layout is still
                // restored and the method still returns true.
                if (Zlecenie.Wczytaj_WgStatusuKierownikaUtworzoneTermin_AktywneiWycofaneZapisane(ref okno.ZleceniaProdukcji_lista, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, (StatusZlecenia?)okno.adGridScheme1.Filtr1.WybranaOpcja.Wartosc, (okno.adGridScheme1.Filtr2.WybranaOpcja == null ? null : (Stanowisko)okno.adGridScheme1.Filtr2.WybranaOpcja.Wartosc), okno.adGridScheme1.FiltrDaty1, okno.adGridScheme1.FiltrDaty2, okno.adGridScheme1.FiltrDaty3, (TrybZlecenia?)okno.adGridScheme1.Filtr4.WybranaOpcja.Wartosc, (okno.adGridScheme1.Filtr3.WybranaOpcja == null ? null : (tordeTo.Encje.IKontrahentERP)okno.adGridScheme1.Filtr3.WybranaOpcja.Wartosc), okno.buffor))
                {
                    // Each tuple is keyed by order id in Item1. Item2 and Item3 are later shown as
                    // "Item3 / Item2" in the Sprawdzono column.
                    Tuple2<int, int, int>[] pozycjePoZlecenia = null;
                    Zlecenie.WczytajDaneOZawieszkach(ref pozycjePoZlecenia, Program.BazaProdukcji, okno.ZleceniaProdukcji_lista.Select(z => z.Id).ToArray());

                    ZlecenieElement[] zlElementy = null;
                    ZlecenieElement.Wczytaj_WgIdsZlecen(out zlElementy, okno.ZleceniaProdukcji_lista.Select(z => z.Id).ToArray(), Program.BazaProdukcji, Program.BazaKadry, Program.BazaKadry, okno.buffor);

                    // Only RI1000 elements link an order to warehouse document positions through
                    // PozycjaDokGT_Id.
                    var pozycje1000 = zlElementy.Where(q => q.Rodzaj == RodzajElementu.RI1000).ToArray();
                    ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] pozycjeZaTrans = null;
                    if (zlElementy != null) CyvavoBazaGTExt.PobierzPozycjeZL(Program.BazaMagazyn, out pozycjeZaTrans, zlElementy.Where(q => q.Rodzaj == RodzajElementu.RI1000).Select(q => q.PozycjaDokGT_Id).ToArray());

                    // Preloads both customer-order and logistic-order documents in one call. The
                    // row loop then resolves both kinds with GetDokumentGT.
                    if (pozycjeZaTrans != null) okno.buffor.ZaladujDokumentyGT(pozycjeZaTrans.Select(q => q.ZamowienieOdKlientaId).Union(pozycjeZaTrans.Select(w => w.ZlecenieLogistyczneId)).ToArray());
                    // Column order matters: the grid calls below address columns by index.
                    // Examples are 0 Zlecenie, 7 Tryb, 10 Na podstawie, 11–12 progress, 14
                    // Sprawdzono and 15 Dokumenty.
                    DataTable tab = new DataTable();
                    tab.Columns.Add("Zlecenie", typeof(Zlecenie));
                    tab.Columns.Add("Utworzono", typeof(DateTime));
                    tab.Columns.Add("Data akceptacji", typeof(DateTime));
                    tab.Columns.Add("Nazwa", typeof(string));
                    tab.Columns.Add("Uwagi", typeof(string));
                    tab.Columns.Add("Termin", typeof(DateTime));
                    tab.Columns.Add("Status", typeof(string));
                    tab.Columns.Add("Tryb", typeof(string));
                    tab.Columns.Add("Kierownik", typeof(string));
                    tab.Columns.Add("Kontrahent", typeof(string));
                    tab.Columns.Add("Na podstawie", typeof(string));
                    tab.Columns.Add("Szacowany postęp", typeof(decimal));
                    tab.Columns.Add("Gotowe", typeof(decimal));
                    tab.Columns.Add("Po sprawdzeniu", typeof(bool));
                    tab.Columns.Add("Sprawdzono", typeof(string));
                    tab.Columns.Add("Dokumenty", typeof(string));

                    // Contractors, order items and their goods are loaded into the buffer in
                    // batches before the loop. The loop then reads them per order.
                    okno.buffor.ZaladujKontrahentGT(okno.ZleceniaProdukcji_lista.Select(z => z.Kontrahent_Id).ToArray());

                    okno.buffor.ZaladujPozycjaZleceniaWgZlecen(okno.ZleceniaProdukcji_lista.Select(z => z.Id).ToArray());
                    okno.buffor.ZaladujTowaryGT(okno.ZleceniaProdukcji_lista.SelectMany(z => z.Pozycje).Select(p => p.IdTw_Sub).ToArray());

                    foreach (Zlecenie zl in okno.ZleceniaProdukcji_lista.OrderBy(z => z.Termin))
                    {
                        // This order's RI1000 elements, used below to pick its transport positions
                        // and document numbers.
                        var eeRI1000ZP = pozycje1000.Where(q => q.Zlecenie_Id == zl.Id).ToArray();

                        // The expected package count is computed only when check data was loaded
                        // but has no entry for this order. It sums each basket-group item's
                        // quantity divided by its positive "paczka" factor, rounded up. For
                        // example, 25 units at 10 per package gives 3.
                        int ilePaczekZap = 0;
                        if (pozycjePoZlecenia != null)
                        {
                            if (pozycjePoZlecenia.Count(q => q.Item1 == zl.Id) == 0)
                            {
                                foreach (PozycjaZlecenia poz_zl in zl.Pozycje)
                                {
                                    if (poz_zl.TowarGT != null && (poz_zl.TowarGT.GrupaTowaru_Id == Cyvavo_GrupaKosze || poz_zl.TowarGT.GrupaTowaru_Id == Cyvavo_GrupaKosze2) && poz_zl.TowarGT.JednostkiMiary.Count(j => j.NazwaJednMiary == "paczka" && j.Przelicznik > 0) > 0)
                                    {
                                        ilePaczekZap += (int)Math.Ceiling(poz_zl.Ilosc_Zlecenia / poz_zl.TowarGT.JednostkiMiary.First(j => j.NazwaJednMiary == "paczka" && j.Przelicznik > 0).Przelicznik);
                                    }
                                }
                            }
                        }

                        // Ids of both customer orders and logistic orders tied to this order's
                        // RI1000 positions. The union drops duplicate ids. It stays empty when no
                        // positions were loaded.
                        int[] idZL = new int[0];
                        if (pozycjeZaTrans != null) idZL = pozycjeZaTrans.Where(p => eeRI1000ZP.Count(q => q.PozycjaDokGT_Id == p.Id) > 0).Select(w => w.ZamowienieOdKlientaId).Union(pozycjeZaTrans.Where(p => eeRI1000ZP.Count(q => q.PozycjaDokGT_Id == p.Id) > 0).Select(w => w.ZlecenieLogistyczneId)).ToArray();

                        IDokumentERP[] dok_zmr = idZL.Select(s => okno.buffor.GetDokumentGT(s)).ToArray();

                        // The cell values follow the column order above. The manager cell appends
                        // the parent station's user in parentheses for manager-role stations. The
                        // contractor cell shows "(brak)" for id 0 or an unknown contractor, and
                        // "-" when there is no head-office address. Progress fractions are
                        // multiplied by 100. Po sprawdzeniu is true when Item3 equals Item2; for a
                        // tuple with Item2 8 and Item3 5 it shows "5 / 8" and false. Without a
                        // tuple it shows "0 / n" expected packages or "-". Dokumenty joins
                        // document numbers sorted by Id with distinct transport numbers, or falls
                        // back to transport numbers alone.
                        tab.Rows.Add(
                            zl,
                            zl.DataUtworzenia,
                            zl.DataAkceptacji,
                            zl.Nazwa,
                            zl.Info,
                            zl.Termin,
                            zl.StatusZlecenia.ToString(),
                            zl.Tryb.ToString(),
                            (zl.Stanowisko.Rola == Rola.Kierownik && zl.Stanowisko.Ojciec != null && zl.Stanowisko.Ojciec.Użytkownik != null ? zl.Użytkownik.ToString() + " (" + zl.Stanowisko.Ojciec.Użytkownik.ToString() + ")" : zl.Użytkownik.ToString()),
                            ((zl.Kontrahent_Id != 0 && okno.buffor.GetKontrahentGT(zl.Kontrahent_Id) != null) ? (okno.buffor.GetKontrahentGT(zl.Kontrahent_Id).AdresSiedziby == null ? "-" : okno.buffor.GetKontrahentGT(zl.Kontrahent_Id).AdresSiedziby.Nazwa) : "(brak)"),
                            string.Join(", ", zl.Dokumenty[TypDokumentuGT.ZK].Select(d => (d.NrPelny))),
                            (zl.SzacowanyPostepProcentowySQL(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) * 100),
                            (zl.SzacowanyPostepProcentowyGotoweSQL(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) * 100),
                            (pozycjePoZlecenia != null && pozycjePoZlecenia.Count(q => q.Item1 == zl.Id) != 0) && (pozycjePoZlecenia != null && pozycjePoZlecenia.Count(q => q.Item1 == zl.Id) != 0 && pozycjePoZlecenia.First(q => q.Item1 == zl.Id).Item3 == pozycjePoZlecenia.First(q => q.Item1 == zl.Id).Item2),
                            (pozycjePoZlecenia != null && pozycjePoZlecenia.Count(q => q.Item1 == zl.Id) != 0 ? (pozycjePoZlecenia != null && pozycjePoZlecenia.Count(q => q.Item1 == zl.Id) != 0 ? (pozycjePoZlecenia.First(q => q.Item1 == zl.Id).Item3.ToString() + " / " + pozycjePoZlecenia.First(q => q.Item1 == zl.Id).Item2.ToString()) : "-") : (ilePaczekZap == 0 ? "-" : "0 / " + ilePaczekZap.ToString())),
                            (dok_zmr != null && dok_zmr.Count() != 0 ? string.Join(", ", dok_zmr.OrderBy(d => d.Id).Select(d => d.NrPelny).Union(pozycjeZaTrans.Where(p => eeRI1000ZP.Count(q => q.PozycjaDokGT_Id == p.Id) > 0).Select(q => q.ZTNumerPelny).Distinct()).ToArray()) : (pozycjeZaTrans != null && pozycjeZaTrans.Count(p => eeRI1000ZP.Count(q => q.PozycjaDokGT_Id == p.Id) > 0) != 0) ? string.Join(", ", pozycjeZaTrans.Where(p => eeRI1000ZP.Count(q => q.PozycjaDokGT_Id == p.Id) > 0).Select(q => q.ZTNumerPelny).Distinct()) : "-")
                    );
                    }
                    
                    // Setting DataSource to null after clearing columns makes the grid rebuild its
                    // columns from the new table. BeginUpdate/EndUpdate keep the grid from
                    // repainting until formatting is done.
                    okno.adGridScheme1.GridControl.BeginUpdate();
                    okno.adGridScheme1.GridView.Columns.Clear();
                    okno.adGridScheme1.GridControl.DataSource = null;
                    okno.adGridScheme1.GridControl.DataSource = tab;

                    // The raw Zlecenie object column stays visible only in service mode. The Tryb
                    // column is hidden when only the simple order mode is available.
                    if (!Ustawienia.Handler.TrybSerwisowy) okno.adGridScheme1.UkryjCalkowicieKolumny(0);
                    if (Ustawienia.Handler.ParametryOgolne.TrybyZP == DostepneTrybyZP.TylkoProsty) okno.adGridScheme1.UkryjCalkowicieKolumny(7);
                    okno.adGridScheme1.UstawTypDatyCzasu(1, 2);
                    okno.adGridScheme1.UstawTypDaty(5);
                    okno.adGridScheme1.UstawTypProcentPelnyProgressBar(11, 12);
                    okno.adGridScheme1.UstawDoPrawej(14);
                    // Links the source-document column 10 with the documents column 15. Column 10
                    // is then typed as a document column.
                    okno.adGridScheme1.PodlinkujKolumny(10, 15);
                    okno.adGridScheme1.UstawTypDokumentu(10);
                    // The listed column indexes get their column filters disabled. The window's
                    // date and option filter controls are passed along with them.
                    okno.adGridScheme1.WylaczFiltry(new int[] { 1, 2, 5, 6, 7, 8, 9, 11, 12 }, okno.adGridScheme1.FiltrDaty1, okno.adGridScheme1.FiltrDaty2, okno.adGridScheme1.FiltrDaty3, okno.adGridScheme1.Filtr1, okno.adGridScheme1.Filtr3, okno.adGridScheme1.Filtr2, okno.adGridScheme1.Filtr4, null, null);
                    
                    okno.adGridScheme1.GridControl.EndUpdate();
                }

                okno.adGridScheme1.PrzywrocUklad();
                // Set after the layout restore, so the custom sort mode on column 10 is applied
                // last.
                okno.adGridScheme1.GridView.Columns[10].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
                return true;
            }
            else
            {
                return false;
            }
        }    
    }
}

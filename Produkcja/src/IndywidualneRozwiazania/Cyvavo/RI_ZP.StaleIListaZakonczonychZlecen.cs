using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.IndywidualneRozwiazania.Cyvavo
{
    using adKontrolki.GridScheme;
    using adBazaProdukcja.Encje;
    using Produkcja.UstawieniaProdukcja;
    using adWspolne;
    using System.Data;
    using tordeTo.Encje;

    /// <summary>
    /// Klasa zawiera rejestry, obiekty i funkcje potrzebne do realizacji indywidualnego rozwiązania dla firmy CyvaVo
    /// lub innej firmy o takim samym schemacie ZP
    /// </summary>
    public static partial class RI_ZP
    {
        #region MagazynySystemowe
        /// <summary>
        /// Warehouse ids must match records in the client's warehouse database; the H4 and H5
        /// variants belong to separate halls.
        /// </summary>
        public static int Cyvavo_MagazynSurowcowH45 = 5;
        public static int Cyvavo_MagazynZapasowH4 = 8;
        public static int Cyvavo_MagazynZapasowH5 = 9;
        public static int Cyvavo_MagazynWyrobowH45 = 10;
        // Używane w RI_ZP jako źródło DM przy rozchodzie z powiązaniem ZT (Surowce lub Materiały pomocnicze) lub jako magazyn docelowy dla RW o charakterze Zwrot
        public static int Cyvavo_MagazynOdprawH45 = 11;
        // Używany tylko w MODUL_ZP w oparciu o Trigger
        public static int Cyvavo_MagazynProdukcjaH4 = 6;
        public static int Cyvavo_MagazynProdukcjaH5 = 7;
        #endregion

        #region ZL_Status
        /// <summary>
        /// Each status name is paired with the id below it, and both must describe the same status
        /// record.
        /// </summary>
        public static string Cyvavo_ZL_Wprodukcji = "W produkcji";
        public static int Cyvavo_ZL_WprodukcjiId = 14;

        public static string Cyvavo_ZL_Gotowe = "Gotowe";
        public static int Cyvavo_ZL_GotoweId = 15;

        public static string Cyvavo_ZL_GotowaLogistyka = "Gotowa logistyka";
        public static int Cyvavo_ZL_GotowaLogistykaId = 16;

        public static string Cyvavo_ZL_Anulowane = "Anulowane";
        public static int Cyvavo_ZL_AnulowaneId = 7;

        #endregion

        #region GeneratorZK
        /// <summary>
        /// Id grupy z której trzeba tworzyc ZK kosz
        /// </summary>
        public static int Cyvavo_GrupaKosze = 2;
        
        /// <summary>
        /// Id grupy z której trzeba tworzyc ZK kosz - dodatkowe pozycje
        /// </summary>
        public static int Cyvavo_GrupaKosze2 = 2;

        /// <summary>
        /// Id grupy w której sa produkty ktore pojawiaja sie na zleceniu produkcyjnym jako polprodukty
        /// </summary>
        public static int Cyvavo_GrupaPolprodukty = 15;

        /// <summary>
        /// Nazwa generatora zdarzeń produkcyjnych cyvavo
        /// </summary>
        public static string Cyvavo_ZK_pw_Zlecenie = "Zlecenie produkcyjne";
        #endregion

        #region Brygady
        /// <summary>
        ///  Brygada powiązywana z DM funkcji ciągu "Montaz Linia Produkcyjna" w schemacie ZP na H4
        /// </summary>
        public static int Cyvavo_BrygadaLiniaProdukcyjnaH4 = 4;

        /// <summary>
        ///  Brygada powiązywana z DM funkcji ciągu "Montaz Linia Produkcyjna" w schemacie ZP na H5
        /// </summary>
        public static int Cyvavo_BrygadaLiniaProdukcyjnaH5 = 7;

        /// <summary>
        ///  Brygada powiązywana z DM funkcji ciągu "Montaż Produkcyjny Spawanie" w schemacie ZP na H4
        /// </summary>
        public static int Cyvavo_BrygadaSpawaniaH4 = 3;

        /// <summary>
        ///  Brygada powiązywana z DM funkcji ciągu "Montaż Produkcyjny Spawanie" w schemacie ZP na H5
        /// </summary>
        public static int Cyvavo_BrygadaSpawaniaH5 = 6;

        /// <summary>
        ///  Brygada powiązywana z DM funkcji ciągu "Montaż Produkcyjny Gięcie" w schemacie ZP na H4
        /// </summary>
        public static int Cyvavo_BrygadaGieciaH4 = 2;

        /// <summary>
        ///  Brygada powiązywana z DM funkcji ciągu "Montaż Produkcyjny Gięcie" w schemacie ZP na H5
        /// </summary>
        public static int Cyvavo_BrygadaGieciaH5 = 5;
        #endregion

        /// <summary>
        /// Cecha oznaczająca Nieprzękazywanie Zgłoszneia do nowego REZ w procesie zamykania ZP dla  cechy typu Wszyscy
        /// </summary>
        public static int Cyvavo_CechaNiePrzenos = -1;

        /// <summary>
        /// Cecha oznaczajaca drukowanie Zlecenia bezposrednio po zakonczeniu zlecenia na spawalni - wykorzystywana w momencie serwisowania cechy zaakceptowania zlecenia przez kierownika
        /// </summary>
        public static int Cyvavo_CechaDrukujNaSpawalni = -1;

        /// <summary>
        /// Cecha CBX_WK_AkceptacjaKierownika, która jest wymagana do przekazania Zlecenia pomiędzy Planowaniem Produkcji i Zleceniami Produkcji
        /// </summary>
        public static int Cyvavo_CechaAkceptacjaKierownika = 55;

        /// <summary>
        /// Cecha która sprawia, że na ZP nie uzupełnia się Przydzieleni i Wykonali
        /// </summary>
        public static int Cyvavo_CechaPojedyncze = 58;

        /// <summary>
        /// H4 - G
        /// </summary>
        public static int Cyvavo_H4G = 1;

        /// <summary>
        /// H4 - S
        /// </summary>
        public static int Cyvavo_H4S = 2;

        /// <summary>
        /// H5 - G
        /// </summary>
        public static int Cyvavo_H5G = 4;

        /// <summary>
        /// H5 - S
        /// </summary>
        public static int Cyvavo_H5S = 5;

        /// <summary>
        /// SciezkaZalacznikow pobranie z ustawien programu
        /// </summary>
        public static string Cyvavo_SciezkaZalacznikow = Ustawienia.Handler.ParametryBibliotekiPlikow.SciezkaZalacznikow;

      /// <summary>
      /// Handles list loading only for the Cyvavo tax number and returns true; for any other
      /// company it returns false and does nothing to the window.
      /// </summary>
      public static bool Z_ZleceniaProdukcji_adGridScheme2_ZaladujListe(Z_ZleceniaProdukcji okno, object sender, EventArgs e)
        {

            // The layout is saved before the data source is replaced, so column widths and order
            // survive the rebuild.
            if(Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
            {
                ((adGridScheme)okno.adGridScheme2).ZalpamietajUklad();

                // When this returns false the grid is not rebuilt and keeps its previous data
                // source.
                if (Zlecenie.Wczytaj_WgStatusuKierownikaUtworzoneTermin_AnulowaneiZakonczone(
                    ref okno.ZleceniaProdukcji_lista,
                    Program.BazaProdukcji,
                    Program.BazaMagazyn,
                    Program.BazaKadry,
                    (StatusZlecenia?)((adGridScheme)okno.adGridScheme2).Filtr1.WybranaOpcja.Wartosc,
                    (Uzytkownik)((adGridScheme)okno.adGridScheme2).Filtr2.WybranaOpcja.Wartosc,
                    ((adGridScheme)okno.adGridScheme2).FiltrDaty1,
                    ((adGridScheme)okno.adGridScheme2).FiltrDaty2,
                    ((adGridScheme)okno.adGridScheme2).FiltrDaty3,
                    (TrybZlecenia?)((adGridScheme)okno.adGridScheme2).Filtr4.WybranaOpcja?.Wartosc,
                    ((adGridScheme)okno.adGridScheme2).Filtr3.WybranaOpcja == null ? null : (IKontrahentERP)((adGridScheme)okno.adGridScheme2).Filtr3.WybranaOpcja.Wartosc,
                    okno.buffor))
                {
                    // Starts as null and is filled through ref. It stays null when nothing is
                    // loaded, which the per-row code handles.
                    Tuple2<int, int, int>[] Ilosci_nalezne_wykonane = null;
                    Zlecenie.WczytajDaneOZawieszkach(ref Ilosci_nalezne_wykonane, Program.BazaProdukcji, okno.ZleceniaProdukcji_lista.Select(z => z.Id).ToArray());

                    ZlecenieElement[] ZeszytP4 = null;
                    ZlecenieElement.Wczytaj_WgIdsZlecen(out ZeszytP4, okno.ZleceniaProdukcji_lista.Select(z => z.Id).ToArray(), Program.BazaProdukcji, Program.BazaKadry, Program.BazaKadry, okno.buffor);
                    // Only detail elements are linked to sales document positions, so only they
                    // are used to find logistics and sales documents.
                    ZlecenieElement[] ZeszytP4_1000 = ZeszytP4 == null ? new ZlecenieElement[0] : ZeszytP4.Where(q => q.Rodzaj == RodzajElementu.RI1000).ToArray();
                    
                    ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] Pozycje_ZL;

                    if (ZeszytP4 != null)  CyvavoBazaGTExt.PobierzPozycjeZL(Program.BazaMagazyn, out Pozycje_ZL, ZeszytP4_1000.Select(q => q.PozycjaDokGT_Id).ToArray());
                    else Pozycje_ZL = null;

                    // Preloads client orders and logistics orders into the buffer in one call, so
                    // GetDokumentGT inside the loop reads from the buffer. Union removes duplicate
                    // ids.
                    if(Pozycje_ZL!=null) okno.buffor.ZaladujDokumentyGT(Pozycje_ZL.Select(q=> q.ZamowienieOdKlientaId).Union(Pozycje_ZL.Select(w=>w.ZlecenieLogistyczneId)).ToArray());

                    DataTable d = new DataTable();
                    d.Columns.Add("Zlecenie", typeof(Zlecenie));
                    d.Columns.Add("Utworzono", typeof(DateTime));
                    d.Columns.Add("Data akceptacji", typeof(DateTime));
                    d.Columns.Add("Nazwa", typeof(string));
                    d.Columns.Add("Uwagi", typeof(string));
                    d.Columns.Add("Termin", typeof(DateTime));
                    d.Columns.Add("Status", typeof(string));
                    d.Columns.Add("Tryb", typeof(string));
                    d.Columns.Add("Kierownik", typeof(string));
                    d.Columns.Add("Kontrahent", typeof(string));
                    d.Columns.Add("Na podstawie", typeof(string));
                    d.Columns.Add("Ukończono", typeof(decimal));
                    d.Columns.Add("Po sprawdzeniu", typeof(bool));
                    d.Columns.Add("Sprawdzono", typeof(string));
                    d.Columns.Add("Dokumenty", typeof(string));

                    // Preloads contractors for all orders, so the per-row GetKontrahentGT lookups
                    // hit the buffer.
                    okno.buffor.ZaladujKontrahentGT(okno.ZleceniaProdukcji_lista.Select(z => z.Kontrahent_Id).ToArray());

                    // Rows are added in deadline order.
                    foreach (Zlecenie zl in okno.ZleceniaProdukcji_lista.OrderBy(z => z.Termin))
                    {
                        ZlecenieElement[] eeRI1000ZP = ZeszytP4_1000.Where(q => q.Zlecenie_Id == zl.Id).ToArray();

                        // Each tuple is keyed by the order id in Item1. Only the first match is
                        // read, with Item3 as done and Item2 as due. For example Item3 = 4 and
                        // Item2 = 4 gives "Po sprawdzeniu" true and "Sprawdzono" "4 / 4". With no
                        // tuple the result is false and "-".
                        Tuple2<int,int,int>[] n_w = Ilosci_nalezne_wykonane == null ? null : Ilosci_nalezne_wykonane.Where(q => q.Item1 == zl.Id).ToArray();

                        int[] Ids_GT_I = new int[0];
                        // Collects both the client order ids and the logistics order ids for the
                        // positions used by this order's detail elements. Union removes ids that
                        // appear in both lists.
                        if (Pozycje_ZL!= null)  Ids_GT_I = Pozycje_ZL.Where(p => eeRI1000ZP.Where(q => q.PozycjaDokGT_Id == p.Id).Count() > 0).Select(p => p.ZamowienieOdKlientaId).Union(Pozycje_ZL.Where(p => eeRI1000ZP.Where(q => q.PozycjaDokGT_Id == p.Id).Count() > 0).Select(p => p.ZlecenieLogistyczneId)).ToArray();

                        // The array has one entry per id in Ids_GT_I.
                        IDokumentERP[] ZL_SO_I = Ids_GT_I.Select(s => okno.buffor.GetDokumentGT(s)).ToArray();

                        // Values must stay in the same order as the columns added above. The grid
                        // setup below refers to columns only by index: 0 order object, 1 created,
                        // 2 accepted, 5 deadline, 7 mode, 10 source documents, 11 progress, 13
                        // checked, 14 documents.
                        d.Rows.Add(new object[]
                        {
                            zl,
                            zl.DataUtworzenia,
                            zl.DataAkceptacji,
                            zl.Nazwa,
                            zl.Info,
                            zl.Termin,
                            zl.StatusZlecenia.ToString(),
                            zl.Tryb.ToString(),
                            zl.Stanowisko.Rola == Rola.Pracownik && zl.Stanowisko.Ojciec != null && zl.Stanowisko.Ojciec.Użytkownik != null ? zl.Użytkownik.ToString() + " (" + zl.Stanowisko.Ojciec.Użytkownik.ToString() + ")" : zl.Użytkownik.ToString(),
                            zl.Kontrahent_Id == 0 || okno.buffor.GetKontrahentGT(zl.Kontrahent_Id) == null ? "(brak)" : okno.buffor.GetKontrahentGT(zl.Kontrahent_Id).AdresSiedziby == null ? "-" : okno.buffor.GetKontrahentGT(zl.Kontrahent_Id).AdresSiedziby.Nazwa,
                            string.Join(", ", zl.Dokumenty[TypDokumentuGT.ZK].Select(dk => dk.NrPelny)),
                            zl.SzacowanyPostepProcentowySQL(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) * 100,
                            (n_w == null || n_w.Count() == 0 ) ? false : (n_w != null && n_w.Count() != 0 && n_w.First().Item3 == n_w.First().Item2),
                            n_w != null && n_w.Count() == 0 ? "-" : (n_w != null && n_w.Count() != 0) ? n_w.First().Item3.ToString() + " / " + n_w.First().Item2.ToString() : "-",
                            ZL_SO_I!= null && ZL_SO_I.Count() != 0 ? string.Join(", ", ZL_SO_I.OrderBy(dk => dk.Id).Select(dk => dk.NrPelny).Union(
                                    Pozycje_ZL.Where(p => eeRI1000ZP.Where(q => q.PozycjaDokGT_Id == p.Id).Count() > 0).Select(q => q.ZTNumerPelny).Distinct()
                                    ).ToArray()) : (Pozycje_ZL == null || Pozycje_ZL.Where(p => eeRI1000ZP.Where(q => q.PozycjaDokGT_Id == p.Id).Count() > 0).Count() == 0 )? "-" : string.Join(", ",
                                    Pozycje_ZL.Where(p => eeRI1000ZP.Where(q => q.PozycjaDokGT_Id == p.Id).Count() > 0).Select(q => q.ZTNumerPelny).Distinct()
                                    ),

                        });

                    }

                    // BeginUpdate and EndUpdate bracket the rebind and column setup, so the grid
                    // redraws once.
                    okno.adGridScheme2.GridControl.BeginUpdate();
                    // Columns are cleared so the grid creates a fresh column set from the new
                    // table.
                    okno.adGridScheme2.GridView.Columns.Clear();
                    // Setting the source to null first forces a full rebind even when the previous
                    // source was a table of the same shape.
                    okno.adGridScheme2.GridControl.DataSource = null;
                    okno.adGridScheme2.GridControl.DataSource = d;

                    // poza trybem serwisowym ukrywamy kolumnę z obiektem zlecenia
                    if (!Ustawienia.Handler.TrybSerwisowy)    okno.adGridScheme2.UkryjCalkowicieKolumny(0);

                    // The mode column is hidden when only the simple mode is available, because
                    // every row would show the same value.
                    if (Ustawienia.Handler.ParametryOgolne.TrybyZP == DostepneTrybyZP.TylkoProsty)
                        okno.adGridScheme2.UkryjCalkowicieKolumny(7);

                    // Columns 1 and 2 show date and time, and column 5 shows the deadline as a
                    // date only.
                    okno.adGridScheme2.UstawTypDatyCzasu(new int[] { 1, 2  });
                    okno.adGridScheme2.UstawTypDaty(new int[] { 5 });
                    // Column 11 holds the progress fraction multiplied by 100. For example 0.45
                    // becomes 45, which is drawn as a percent bar.
                    okno.adGridScheme2.UstawTypProcentPelnyProgressBar(new int[] { 11 });
                    okno.adGridScheme2.UstawDoPrawej(13);
                    // Columns 10 and 14 hold document numbers joined with ", " and are shown as
                    // links.
                    okno.adGridScheme2.PodlinkujKolumny(new int[] { 10 , 14});
                    okno.adGridScheme2.UstawTypDokumentu(10);

                    // Lists the column indexes and the filter controls whose own filtering is
                    // switched off for these columns.
                    okno.adGridScheme2.WylaczFiltry(
                        new int[] { 1, 2, 5, 6, 7, 8 , 9, 11 },
                        okno.adGridScheme2.FiltrDaty1,
                        okno.adGridScheme2.FiltrDaty2,
                        okno.adGridScheme2.FiltrDaty3,
                        okno.adGridScheme2.Filtr1,
                        okno.adGridScheme2.Filtr3,
                        okno.adGridScheme2.Filtr2,
                        okno.adGridScheme2.Filtr4,
                        null
                        );

                    okno.adGridScheme2.GridControl.EndUpdate();
                }
                // The layout saved before loading is restored here even when loading returned
                // false. The custom sort on column 10 is set after the restore so the restored
                // layout cannot override it.
                okno.adGridScheme2.PrzywrocUklad();

                // niestandardowe sortowanie kolumny dokumentów, na których opiera się zlecenie

                okno.adGridScheme2.GridView.Columns[10].SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;

                return true;
            }
            else
            {
                return false;
            }


        }
    }

   
}

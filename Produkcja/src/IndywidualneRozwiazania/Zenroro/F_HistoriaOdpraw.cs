/*
 * Shows a history of pallet dispatches rebuilt from production outflow records, lets the user
 * inspect the pallets and documents of one dispatch, and resends the dispatch email. PopUp creates
 * the form, gives it a _Buffor cache that every loader fills and reads, and fills the dispatch
 * grid before the dialog opens. Selecting a dispatch row rebuilds the pallet grid and the
 * related-document list, and selecting a document renders its HTML preview. Each dispatch row
 * carries its Tuple2 group (time key plus pallet list) in hidden column 0, which the selection and
 * email handlers read back through WybranyWiersz. The email button opens a Sfera Nexo handle, and
 * closing the form always calls ZamknijSfere.
 */
using tordeTo;
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adWspolne;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraWaitForm;
using ProdukcjaNX;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.IndywidualneRozwiazania.Zenroro
{
    public partial class F_HistoriaOdpraw : Form
    {
        /// <summary>
        /// Entity cache shared by all loading methods below; it is only set in PopUp, so it must
        /// exist before adGridScheme1_ZaladujListe runs.
        /// </summary>
        _Buffor buffor;
        public F_HistoriaOdpraw()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Sets the cache and loads the dispatch list before ShowDialog, so the grid is already
        /// filled when the window appears; the using block disposes the form once the dialog
        /// closes.
        /// </summary>
        public static DialogResult PopUp()
        {
            using (F_HistoriaOdpraw _ = new F_HistoriaOdpraw())
            {
                _.buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                _.adGridScheme1_ZaladujListe(null, null);
                // For the user whose Id is 9 the preview group is hidden and its table row
                // collapsed to zero absolute height, leaving the tab to the document list.
                if (Ustawienia.Handler.WybranyUżytkownik.Id == 9)
                {
                   _.adGrupa5.Visible =  false;
                    _.tableLayoutPanel9.RowStyles[0].SizeType = SizeType.Absolute;
                    _.tableLayoutPanel9.RowStyles[0].Height = 0;
                }
               
                return _.ShowDialog();
            }
        }

        /// <summary>
        /// Builds the dispatch list: reads outflow records for the chosen period, clusters document
        /// outflows into time groups, reloads every record around those groups to collect their
        /// pallets, then turns each group into one grid row.
        /// </summary>
        private void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {

            // Runs once per form: it sets the date filter to the current week and makes it the
            // default, and the flag stops later reloads from overwriting the period the user
            // picked.
            if(f_odprawy.FiltryWczytane == false)
            {
                f_odprawy.FiltrDaty1.Visible = true;
                f_odprawy.FiltrDaty1.UstawWartosc(adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.BiezacyTydzien, true);
                f_odprawy.FiltrDaty1.OpcjaDomyslna = f_odprawy.FiltrDaty1.WybranaOpcja;
                f_odprawy.FiltryWczytane = true;
            }
            // Saves the grid layout before reloading. It is restored by PrzywrocUklad at the end, which runs even when
            // nothing was read.
            f_odprawy.ZalpamietajUklad();
            OdrzutProdukcji[] od = null;
            // Both the success flag and a non-null array are required; otherwise the grid is left
            // as it was and only the saved layout is restored.
            if (OdrzutProdukcji.WczytajWgOkresu(out od, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, f_odprawy.FiltrDaty1, buffor) && od != null)
            {
                // Loads the documents of all document outflows into the cache in one batch; the
                // loop below keeps only records whose DokumentGT is set.
                buffor.ZaladujDokumentyGT(od.Where(x => x.RodzajOdrzutu == RodzajOdrzutu.RozchodDokumentem).Select(x => x.Dokument_Id).ToArray());


                // Each entry is a group time key and the pallets dispatched in it; the pallet
                // lists start empty and are filled after the second query.
                List<Tuple2<DateTime, List<Paleta>>> pgroups = new List<Tuple2<DateTime, List<Paleta>>>();

                foreach (OdrzutProdukcji on in od.Where(x => x.RodzajOdrzutu == RodzajOdrzutu.RozchodDokumentem && x.DokumentGT != null))
                {

                    // A record joins an existing group when its creation time is under 60 s from
                    // that group's key. Example: records at 10:00:00, 10:00:40 and 10:02:00 give
                    // two groups, keyed 10:00:00 and 10:02:00.
                    if (pgroups.Any(x => Math.Abs((x.Item1 - on.DataUtworzenia.Value).TotalSeconds) < 60))
                    {
                        var grupa = pgroups.First(x => (x.Item1 - on.DataUtworzenia.Value).TotalSeconds < 60);

                        grupa.Item1.AddSeconds((on.DataUtworzenia.Value - grupa.Item1).TotalSeconds / 2);
                    }
                    else
                        pgroups.Add(new Tuple2<DateTime, List<Paleta>>(on.DataUtworzenia.Value, new List<Paleta>()));
                }

                // With no groups the table and grid are not rebuilt, so rows from the previous
                // period stay visible.
                if (pgroups.Count > 0)
                {

                    OdrzutProdukcji[] odp = null;
                    // Reads all records created from two minutes before the earliest group to two
                    // minutes after the latest. Example: groups at 10:00 and 10:05 give the range
                    // 09:58 to 10:07.
                    if (OdrzutProdukcji.Wczytaj_WgDatyUtworzeniaOdDo(out odp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor, pgroups.Min(x => x.Item1).AddMinutes(-2), pgroups.Max(x => x.Item1).AddMinutes(+2)) && odp != null)
                    {
                        // Loads the pallets of those records into the cache in one batch before
                        // on.Paleta is read in the loop.
                        buffor.ZaladujPalety(odp.Select(x => x.Paleta_Id).ToArray());
                        foreach (OdrzutProdukcji on in odp.Where(x => x.RodzajOdrzutu == RodzajOdrzutu.RozchodDokumentem && x.DokumentGT != null))
                        {
                            if (on.Paleta != null)
                            {

                                // Attaches the pallet to the first group, in insertion order,
                                // whose key is within 61 s; a record that is close to two keys
                                // goes to the one added earlier.
                                var pg = pgroups.FirstOrDefault(x => Math.Abs((x.Item1 - on.DataUtworzenia.Value).TotalSeconds) <= 61);

                                if (pg != null)
                                {
                                    // Several records can refer to the same pallet, so a pallet is
                                    // added to a group only once, compared by Id.
                                    if(!pg.Item2.Any(x => x.Id == on.Paleta_Id))
                                        pg.Item2.Add(on.Paleta);
                                }
                            }
                        }
                    }

                    // Column 0 stores the whole group object, which is hidden in the grid and
                    // returned by WybranyWiersz when a row is selected.
                    var dt = new DataTable();
                    dt.Columns.Add("Odprawy", typeof(Tuple2<DateTime, List<Paleta>>));
                    dt.Columns.Add("Data", typeof(DateTime));
                    dt.Columns.Add("Numer odprawy", typeof(string));
                    dt.Columns.Add("Wystawił", typeof(string));
                    dt.Columns.Add("Kontrahent", typeof(string));
                    dt.Columns.Add("Dokumenty ZK", typeof(string));
                    dt.Columns.Add("Dokumenty WZ", typeof(string));
                    // The indices passed to UstawTypDatyCzasu, UstawTypDokumentu and UstawTypDecimal follow
                    // this column order: 1 Data, 2 Numer odprawy, 7 Masa, 8 Powierzchnia. Adding or moving a column shifts them.
                    dt.Columns.Add("Masa kg", typeof(Decimal));
                    dt.Columns.Add("Powierzchnia m2", typeof(Decimal));


                    // Loads the outflows of every grouped pallet in one batch before
                    // ZurzyciaPaletyBezDokNULL is read for each group below.
                    buffor.ZaladujRozchodyPaletWgPalet(pgroups.SelectMany(x => x.Item2.Select(q => q.Id)).ToArray());

                    // Groups are listed newest first.
                    foreach (Tuple2<DateTime, List<Paleta>> pg in pgroups.OrderByDescending(x => x.Item1))
                    {
                        var numer_pelny = "";
                        // Any exception while deriving the number leaves numer_pelny empty and the
                        // row is still added.
                        try
                        {
                            var zuzycia = pg.Item2.SelectMany(x => x.ZurzyciaPaletyBezDokNULL).ToList();
                            // Takes the first outflow whose document subtitle contains "/20" and
                            // whose parts before and after the first slash equal their
                            // OczyscIntegera form. Example: "15/2024" is split into "15" and
                            // "2024"; the "/20" test guarantees the second part exists.
                            var odpr = zuzycia.FirstOrDefault(x => x.DokumentGT != null && x.DokumentGT.Podtytul.NaString().Contains("/20") && x.DokumentGT.Podtytul.NaString().Split('/')[0].OczyscIntegera() == x.DokumentGT.Podtytul.NaString().Split('/')[0] && x.DokumentGT.Podtytul.NaString().Split('/')[1].OczyscIntegera() == x.DokumentGT.Podtytul.NaString().Split('/')[1]);

                            // When no outflow matches, the dispatch number stays an empty string.
                            if (odpr != null)
                                numer_pelny = odpr.DokumentGT.Podtytul.NaString();
                        }
                        catch
                        {

                        }
                        // The issuer and contractor columns come from the first pallet that has a
                        // ZK document; for a ZK type the issuer is Wystawil, for other types
                        // Odebral.
                        var dokZK = pg.Item2.FirstOrDefault(x => x.DokumentZK != null)?.DokumentZK;

                        // Mass adds goods mass divided by the unit converter times quantity, plus
                        // packaging goods mass times packaging count; example: Masa 2,
                        // PrzelicznikJm 1, Ilosc 10 gives 20, plus packaging 15 × 1 gives 35 kg.
                        // Pallets with no goods or packaging add nothing.
                        dt.Rows.Add(
                            pg,
                            pg.Item1,
                            numer_pelny,
                            dokZK == null ? "" : (dokZK.TypDokumentuNX == "ZK" ? dokZK.Wystawil : dokZK.Odebral),
                            dokZK == null || dokZK.OdbiorcaAdresH == null ? "" : dokZK.OdbiorcaAdresH.PelnaNazwa,
                            String.Join(", ", pg.Item2.Where(x => x.DokumentZK != null).Select(x => x.DokumentZK.NrPelny).Distinct()),
                            String.Join(", ", pg.Item2.SelectMany(x => x.ZurzyciaPaletyBezDokNULL).Select(x => x.DokumentNrPelny).Distinct()),
                            pg.Item2.Where(x => x.TowarGT != null).Sum(x => x.TowarGT.Masa/ x.TowarGT.PrzelicznikJm*x.Ilosc) + pg.Item2.Where(x => x.SposobPakowania != null && x.SposobPakowania.TowarGT != null).Sum(x => x.SposobPakowania.TowarGT.Masa * x.IloscOpakowania),
                            pg.Item2.Where(x => x.SposobPakowania != null).Sum(x => x.SposobPakowania.Powierzchnia)
                                ) ;
                    }

                    // Columns are cleared and the source set to null first, so the grid
                    // regenerates its columns from the new table; BeginUpdate and EndUpdate hold
                    // repainting until the column types are set.
                    f_odprawy.GridControl.BeginUpdate();
                    f_odprawy.GridView.Columns.Clear();
                    f_odprawy.GridControl.DataSource = null;
                    f_odprawy.GridControl.DataSource = dt;
                    // The object column is hidden unless service mode is on.
                    if (!Ustawienia.Handler.TrybSerwisowy)
                        f_odprawy.UkryjCalkowicieKolumny(0);
                    f_odprawy.UstawTypDatyCzasu(1);
                    f_odprawy.UstawTypDokumentu(2);
                    f_odprawy.UstawTypDecimal(7, 8);

                    f_odprawy.GridControl.EndUpdate();
                }
            }
            // Runs whether or not anything was loaded, pairing with the layout save at the start.
            f_odprawy.PrzywrocUklad();
        }

        /// <summary>
        /// Loading happens in PopUp, not here.
        /// </summary>
        private void F_HistoriaOdpraw_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reloads the pallet grid first, then rebuilds the document list for the selected
        /// dispatch; when no row is selected the previous list is left untouched.
        /// </summary>
        private void f_odprawy_GridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            adGridScheme2_ZaladujListe(null, null);
            var ch = f_odprawy.WybranyWiersz<Tuple2<DateTime, List<Paleta>>>();
            if (ch != null)
            {
                f_dokumenty.Rows.Clear();
                // ZK documents of the pallets come first, each document once by Id and ordered by
                // Id; column 0 holds the document object read by f_dokumenty_SelectionChanged.
                foreach (IDokumentERP d in ch.Item2.Where(x => x.DokumentZK != null).Select(x => x.DokumentZK).DistinctBy(x => x.Id).OrderBy(x => x.Id))
                {
                    // A row that throws while being built is skipped and the rest are still added.
                    try
                    {
                        f_dokumenty.Rows.Add(
                            d,
                            d.DataWyst.HasValue ? d.DataWyst.Value.DataPL() : "-",
                            d.NrPelny,
                            d.TypDokumentuNX == "ZK" ? d.Wystawil : d.Odebral,
                            d.OdbiorcaAdresH == null ? "" : d.OdbiorcaAdresH.Nazwa,
                            d.Kategoria == null ? "" : d.Kategoria.Nazwa,
                            d.TerminRealizacji.HasValue ?  d.TerminRealizacji.Value.DataPL() : "-"
                            );
                    }
                    catch
                    {

                    }
                }
                // Then the documents of the pallets' outflows, skipping outflows without a
                // document, again distinct by Id and ordered by Id.
                foreach (IDokumentERP d in ch.Item2.SelectMany(x => x.ZurzyciaPaletyBezDokNULL).Select(x => x.DokumentGT).Where(x => x != null).DistinctBy(x => x.Id).OrderBy(x => x.Id))
                {
                    try
                    {
                        f_dokumenty.Rows.Add(
                            d,
                            d.DataWyst.HasValue ? d.DataWyst.Value.DataPL() : "-",
                            d.NrPelny,
                            d.TypDokumentuNX == "ZK" ? d.Wystawil : d.Odebral,
                            d.OdbiorcaAdresH == null ? "" : d.OdbiorcaAdresH.Nazwa,
                            d.Kategoria == null ? "" : d.Kategoria.Nazwa,
                            d.TerminRealizacji.HasValue ? d.TerminRealizacji.Value.DataPL() : "-"
                            );
                    }
                    catch
                    {

                    }
                }
            }

        }

        /// <summary>
        /// Fills the pallet grid for the selected dispatch; does nothing when no dispatch row is
        /// selected.
        /// </summary>
        private void adGridScheme2_ZaladujListe(object sender, EventArgs e)
        {
            var ch = f_odprawy.WybranyWiersz<Tuple2<DateTime, List<Paleta>>>();
            if (ch != null)
            {
                // The flag is set on first use with no further filter setup; Filtr1 is read in the
                // loop below.
                if (!adGridScheme2.FiltryWczytane)
                {
                    adGridScheme2.FiltryWczytane = true;
                }
                // Passed to IloscPozostalaBezDokNULL for both the filter test and the
                // remaining-quantity column.
                var sledzenie = Ustawienia.Handler.ParametryTechnolog.SledzenieSerii;
                adGridScheme2.ZalpamietajUklad();
                // The batch loads run in this order because later lines read Przydzial and
                // PozycjaZlecenia, which are loaded by the calls before them.
                buffor.ZaladujRozchodyPaletWgPalet(ch.Item2.Select(s => s.Id).ToArray());

                buffor.ZaladujPrzydzialy(ch.Item2.Select(s => s.Przydzial_Id).ToArray());
                buffor.ZaladujPozycjaZlecenia(ch.Item2.Where(s => s.Przydzial != null).Select(s => s.Przydzial.PozycjaZlecenia_Id).ToArray());

                buffor.ZaladujTowaryGT(ch.Item2.Select(s => s.Id_tw).ToArray());

                buffor.ZaladujPozycjeGT(ch.Item2.Where(s => s.Przydzial != null).Where(s => s.Przydzial.PozycjaZlecenia != null).Select(s => s.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu_Id).ToArray());

                buffor.ZaladujDokumentyGT(ch.Item2.Select(s => s.DokumentZK_Id).ToArray());

                buffor.ZaladujKontrahentGT(ch.Item2.Select(s => s.Kontrahent_Id).ToArray());

                // The indices passed to UstawTypDatyCzasu, UstawTypDecimal and UstawSumatorWStopce follow
                // this column order: 0 Paleta, 4 Data utworzenia, 10 and 11 the two quantities.
                DataTable dt = new DataTable();
                dt.Columns.Add("Paleta", typeof(Paleta));
                dt.Columns.Add("Numer", typeof(int));
                dt.Columns.Add("Numer pełny", typeof(string));
                dt.Columns.Add("Kod kreskowy", typeof(string));
                dt.Columns.Add("Data utworzenia", typeof(DateTime));
                dt.Columns.Add("Raportujący", typeof(string));
                dt.Columns.Add("Stanowisko", typeof(string));
                dt.Columns.Add("Stacja robocza", typeof(string));
                dt.Columns.Add("Symbol", typeof(string));
                dt.Columns.Add("Nazwa", typeof(string));
                dt.Columns.Add("Ilość początkowa", typeof(decimal));
                dt.Columns.Add("Ilośc pozostała", typeof(decimal));
                dt.Columns.Add("Jm", typeof(string));
                dt.Columns.Add("Kod dostawy", typeof(string));
                dt.Columns.Add("Dokument przychodowy", typeof(string));
                dt.Columns.Add("Uwagi", typeof(string));
                dt.Columns.Add("Sposób pakowania", typeof(string));
                dt.Columns.Add("Opakowanie", typeof(string));
                dt.Columns.Add("Zlecenie", typeof(string));
                dt.Columns.Add("Kontrahent", typeof(string));
                dt.Columns.Add("Rozchodowany na", typeof(string));
                // Pallets are listed newest first; deleted ones are skipped.
                foreach (Paleta l in ch.Item2.OrderByDescending(l => l.DataUtworzenia))
                {
                    if (l.Status == StatusPalety.Usunieta)
                        continue;
                    // Only when Filtr1's chosen value is true are pallets with nothing remaining
                    // (zero or less) dropped; a null option keeps all pallets.
                    if (((bool?)adGridScheme2.Filtr1.WybranaOpcja?.Wartosc) == true)
                    {
                        if (l.IloscPozostalaBezDokNULL(sledzenie) <= 0)
                        {
                            continue;
                        }
                    }
                    // Unit column shows the base unit when PrzelicznikJm is 1, otherwise the
                    // converter's unit. "Rozchodowany na" merges assignment coordinates of planned
                    // and after-assembly outflows, with their last two characters cut (example:
                    // "ABCDE" becomes "ABC"), with non-blank document numbers of document
                    // outflows; Union drops duplicates.
                    dt.Rows.Add(
                        l,
                        l.Id,
                        l.NumerPelny,
   new EAN13Etykiety(l).Kod,
      l.DataUtworzenia,
      l.Raportujacy,
      l.Stanowisko,
      l.StacjaRobocza,
      l.TowarGT.Symbol,
      l.TowarGT.Nazwa,
      l.Ilosc,
      l.IloscPozostalaBezDokNULL(sledzenie),
      l.TowarGT.PrzelicznikJm == 1 ? l.TowarGT.Jm : l.TowarGT.JmPrzelicznika,
      l.KodDostawy,
      l.DokumentNrPelny,
      l.Uwagi,
      l.SposobPakowania == null ? "(brak)" : l.SposobPakowania.Nazwa,
                        l.SposobPakowania == null || l.SposobPakowania.TowarGT == null ? "(brak)" : l.SposobPakowania.TowarGT.Symbol + " - " + l.SposobPakowania.TowarGT.Nazwa,
                        l.DokumentZK == null ? "" : l.DokumentZK.NrPelny + " - " + l.DokumentZK.NrPelnyOryg,
                        l.Kontrahent == null ? "" : l.Kontrahent.ToString(),
                        String.Join(", ", l.ZurzyciaPaletyBezDokNULL.Where(z => (z.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyZaplanowany || z.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyPoMontazu) && z.Przydzial != null).Select(z => z.Przydzial.Wspolrzedne.Substring(0, z.Przydzial.Wspolrzedne.Length - 2)).Union(l.ZurzyciaPaletyBezDokNULL.Where(d => d.RodzajOdrzutu == RodzajOdrzutu.RozchodDokumentem && d.DokumentNrPelny.Trim().Length > 0).Select(d => d.DokumentNrPelny)))
                    );
                }
                // Same rebinding as the dispatch grid, plus footer sums for the two quantity
                // columns; PrzywrocUklad restores the layout saved before the loads.
                adGridScheme2.GridControl.BeginUpdate();
                adGridScheme2.GridView.Columns.Clear();
                adGridScheme2.GridControl.DataSource = null;
                adGridScheme2.GridControl.DataSource = dt;
                if (!Ustawienia.Handler.TrybSerwisowy)
                    adGridScheme2.UkryjCalkowicieKolumny(0);
                adGridScheme2.UstawTypDatyCzasu(4);
                adGridScheme2.UstawTypDecimal(10, 11);
                adGridScheme2.UstawSumatorWStopce(10, 11);
                adGridScheme2.GridControl.EndUpdate();
                adGridScheme2.PrzywrocUklad();
            }
        }

        /// <summary>
        /// Acts only when the list is enabled and has a selected row; the document object sits in
        /// the first cell of the first selected row.
        /// </summary>
        private void f_dokumenty_SelectionChanged(object sender, EventArgs e)
        {
            if (f_dokumenty.Enabled && f_dokumenty.SelectedRows.Count > 0)
            {
                if (f_dokumenty.SelectedRows[0].Cells[0].Value is IDokumentERP)
                    PokazDokument(((IDokumentERP)f_dokumenty.SelectedRows[0].Cells[0].Value).Id, Program.BazaMagazyn.BazaSQL);
            }
        }
        /// <summary>
        /// Chooses the HTML generator by ERP kind: KodHtmlNX for Nexo, KodHtml otherwise; a null
        /// result leaves the previous preview in place.
        /// </summary>
        void PokazDokument(int id_dok, adBaza.MSSQL SQL)
        {
            if (Ustawienia.Handler.RodzajERP != RodzajERP.Nexo)
            {
                string html = adKontrolkiADVv2.adPodgladDokumentu.KodHtml(id_dok, SQL,
                                                                    Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu,
                                                                    Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                if (html != null)
                {
                    f_podglad.DocumentText = html;
                    f_podglad.Show();
                }
            }
            else
            {
                string html = adKontrolkiADVv2.adPodgladDokumentu.KodHtmlNX(id_dok, SQL, Program.BazaMagazyn, null,
                                                                    Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu,
                                                                    Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                if (html != null)
                {
                    f_podglad.DocumentText = html;
                    f_podglad.Show();
                }
            }
        }

        /// <summary>
        /// Opens a wait form, connects to Sfera Nexo, then, after confirmation, pairs each pallet's
        /// ZK document with its WZ document and sends them through RI_Wydruk.DrukujDokWZ.
        /// </summary>
        private void f_email_Click(object sender, EventArgs e)
        {
            try
            {
                // Any wait form already shown is closed before a new one opens; errors from the
                // splash manager are ignored.
                if(SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                    SplashScreenManager.Default.CloseWaitForm();

                SplashScreenManager.ShowForm(this, typeof(DemoWaitForm), false, false);
                SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Sfery Nexo");
                // Lets the wait form paint before the blocking Sfera connection below.
                System.Windows.Forms.Application.DoEvents();
            }
            catch
            {

            }

            string msg = null;
            // Connects with the warehouse database settings and the current user's GUID and
            // password.
            if (!SferaNX.UchwytNX(out msg, Program.BazaMagazyn.BazaSQL.serwer, Program.BazaMagazyn.BazaSQL.baza,
                Program.BazaMagazyn.BazaSQL.autentykcja, Program.BazaMagazyn.BazaSQL.user, Program.BazaMagazyn.BazaSQL.haslo,
                Guid.Parse(Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT.GUID),
                Ustawienia.Handler.WybranyUżytkownik.HasloJawne, false, Ustawienia.Handler.ParametryOgolne.NexoGestor))
            {
                MessageBox.Show("Wystąpił problem ze Sferą Nexo: " + msg, "Błąd Sfery Nexo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                msg = "Wystąpił problem ze Sferą Nexo: " + msg;
                // A failed connection is recorded as a service log entry with status DoWyslania,
                // carrying the same message the user saw.
                LogSerwisowy log = new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                {

                    Id = 0,
                    Buffor = null,
                    Data = Program.BazaProdukcji.CzasSerwera(),
                    Serwisant = null,
                    Rodzaj = RodzajLoguSerwisowego.RozwiazanieIndywidualne,
                    Nazwa = "Odprawa palet",
                    Opis = msg,
                    Status = StatusLoguSerwisowego.DoWyslania
                };
                log.Zapisz();
            }
            else
            {

                try
                {
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                        SplashScreenManager.CloseForm();
                }
                catch
                {

                }

                // Nothing is sent when no dispatch row is selected.
                var o = f_odprawy.WybranyWiersz<Tuple2<DateTime, List<Paleta>>>();
                if (o != null)
                {

                    // Only Yes proceeds; No and Cancel end the handler.
                    if (MessageBox.Show("Wysłać ponownie email z odprawą?", "Email WZ", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                    {
                        List<Tuple2<IDokumentERP, IDokumentERP>> zwrDoEmaila = new List<Tuple2<IDokumentERP, IDokumentERP>>();
                        foreach (var pal in o.Item2.OrderByDescending(l => l.DataUtworzenia))
                        {

                            IDokumentERP dokZK = null;

                            // First source of the ZK: the document of the order position's linked
                            // document line.
                            if (pal.Przydzial != null && pal.Przydzial.PozycjaZlecenia != null && pal.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu != null)
                            {
                                dokZK = pal.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu.Handlowy;
                            }
                            else
                            {
                                IDokumentERP dok = null;
                                // Second source: the first ZK of the order that has a GT document;
                                // any exception on the way leaves dok null.
                                try
                                {
                                    if (pal.Przydzial != null && pal.Przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[TypDokumentuGT.ZK].Any(d => d.DokumentGT != null))
                                        dok = pal.Przydzial.PozycjaZlecenia.Zlecenie.Dokumenty[TypDokumentuGT.ZK].First(d => d.DokumentGT != null).DokumentGT;
                                }
                                catch
                                {

                                }

                                if (dok == null)
                                {
                                    dok = null;
                                    // Third source: when Uwagi contains "ZK", the text before the
                                    // first '-' is looked up as a document number. Example: "ZK
                                    // 5/2024 - note" looks up "ZK 5/2024".
                                    if (pal.Uwagi.Contains("ZK"))
                                    {
                                        if (!(Program.BazaMagazyn.Dokumenty.PobierzDokument(out dok, out msg, pal.Uwagi.Split('-')[0].Trim())
                                            && dok != null))
                                        {
                                            dok = null;
                                        }
                                    }
                                }


                                if (dok != null)
                                {
                                    // A found document is accepted only if one of its lines has
                                    // the pallet's goods Id.
                                    if (dok.PozycjeDokumentu.Count(p => p.Towar_Id == pal.Id_tw) > 0)
                                    {
                                        dokZK = dok;
                                    }
                                    else
                                    {
                                        MessageBox.Show("Nie udało się określić pozycji ZK palety: " + pal.NumerPelny);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("Nie udało się określić ZK palety: " + pal.NumerPelny);
                                }
                            }

                            if (dokZK != null)
                            {
                                // The WZ is the document of the pallet's first document outflow
                                // that has one.
                                if (pal.ZurzyciaPaletyBezDokNULL.Where(d => d.RodzajOdrzutu == RodzajOdrzutu.RozchodDokumentem && d.DokumentGT != null).Count(d => d.DokumentGT != null) > 0)
                                {
                                    var wz = pal.ZurzyciaPaletyBezDokNULL.Where(d => d.RodzajOdrzutu == RodzajOdrzutu.RozchodDokumentem && d.DokumentGT != null).First(d => d.DokumentGT != null).DokumentGT;
                                    // Each ZK/WZ pair is kept once, compared by both document Ids.
                                    if (zwrDoEmaila.Count(x => x.Item1.Id == dokZK.Id && x.Item2.Id == wz.Id) == 0)
                                        zwrDoEmaila.Add(new Tuple2<IDokumentERP, IDokumentERP>(dokZK, wz));
                                }
                                else
                                {
                                    MessageBox.Show("Nie udało się określić WZ palety: " + pal.NumerPelny);
                                }
                            }
                            else
                            {
                                MessageBox.Show("Nie udało się określić ZK palety: " + pal.NumerPelny);
                            }

                        }

                        // Stays true only if every send succeeds; one failure shows a warning and
                        // suppresses the final confirmation.
                        bool done = true;
                        foreach (Tuple2<IDokumentERP, IDokumentERP> dok in zwrDoEmaila)
                        {

                            // Each call passes one WZ together with the full list of pairs.
                            if (!RI_Wydruk.DrukujDokWZ(Program.BazaProdukcji, new IDokumentERP[] { dok.Item2 }, zwrDoEmaila.ToArray(), -1, true, true))
                            {
                                done = false;
                                MessageBox.Show("Wystąpił problem z wysyłaniem dokumentów.", "Błąd wysyłania", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }

                        }

                        if (done)
                            MessageBox.Show("Gotowe!", "Ponowna wysyła email", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
            }
        }

        /// <summary>
        /// Runs on every close, ending the Sfera handle opened by f_email_Click.
        /// </summary>
        private void F_HistoriaOdpraw_FormClosed(object sender, FormClosedEventArgs e)
        {
            SferaNX.ZamknijSfere();
        }
    }
}

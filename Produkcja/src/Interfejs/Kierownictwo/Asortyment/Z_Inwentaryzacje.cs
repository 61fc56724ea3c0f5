/*
 * Shows a read-only grid of Inwentaryzacja records and lets the user open one or start a new one
 * of four kinds. Inwentaryzacje_Przygotuj must run before the first list load, because it creates
 * the buffor that adGridScheme1_ZaladujListe clears, and it attaches the start menu to the
 * f_podglad drop-down. Each start handler asks for a product or a WMS location, calls
 * WMSInwentaryzajca_Start, and then reloads the list. Opening a record by double-click or with the
 * button also reloads the list afterwards.
 */
using tordeTo.Encje;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using adKontrolki.GridScheme;
using adBazaProdukcja;
using DevExpress.Utils.Menu;
using System.Data;

namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    public partial class Z_Inwentaryzacje : UserControl
    {
        /// <summary>
        /// Created in Inwentaryzacje_Przygotuj and cleared on every list load, so it is null until
        /// preparation has run.
        /// </summary>
        adBazaProdukcja.Encje._Buffor buffor;

        public Z_Inwentaryzacje()
        {
            InitializeComponent();
        }

        public void Inwentaryzacje_Przygotuj(Rola rola, Dictionary<RodzajModulu, bool> moduly)
        {
            // Each call replaces the buffer, but the menu below is built only once because
            // DropDownControl is set after the first call, so repeated preparation adds no
            // duplicate items.
            buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

            if (f_podglad.DropDownControl == null)
            {
                // Each item starts a different RodzajInwentaryzacji. The same handlers are reached
                // only through this menu, not through the button click itself.
                DXPopupMenu m = new DXPopupMenu();
                m.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("&Rozpocznij inwentaryzację masową", f_InwentaryzacjaMasowa, Properties.Resources.Add24));
                m.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("&Rozpocznij inwentaryzację lokalizacji pod elementy", f_InwentaryzacjaElementy, Properties.Resources.Add24));
                m.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("&Rozpocznij inwentaryzację elementów zaginionych", f_InwentaryzacjaZaginione, Properties.Resources.Add24));
                m.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("&Rozpocznij inwentaryzację elementu na hali", f_InwentaryzacjaProduktu, Properties.Resources.Add24));
                f_podglad.DropDownControl = m;
            }
        }

        /// <summary>
        /// Wired to the grid's load event, and also called directly with null arguments after every
        /// start or preview, so it must not use sender or e.
        /// </summary>
        public void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            buffor.WyczyscBufory(false, false);

            // Filter options are added only on the first load. FiltryWczytane stops later reloads
            // from adding the same two options again. The filter starts on option 1, which is also
            // stored as the default.
            if (!adGridScheme1.FiltryWczytane)
            {
                adGridScheme1.Filtr1.NapisDefault = "(dowolnym)";
                adGridScheme1.Filtr1.WartoscDefault = 0;
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("Aktywne", 1));
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("Archiwalne", 2));
                adGridScheme1.Filtr1.UstawWartoscEquals(1, true);
                adGridScheme1.Filtr1.OpcjaDomyslna = adGridScheme1.Filtr1.WybranaOpcja;

                adGridScheme1.FiltryWczytane = true;
            }

            // The column layout is saved here and restored at the end, because the rebuild below
            // clears all grid columns.
            adGridScheme1.ZalpamietajUklad();

            // The grid is rebuilt only when loading succeeds. On failure it keeps the previous
            // rows and only the layout is restored.
            if (adBazaProdukcja.Encje.Inwentaryzacja.Wczytaj_Wszystkie(out adBazaProdukcja.Encje.Inwentaryzacja[] inw, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {
                DataTable dt = new DataTable();
                // Column 0 carries the entity itself, so a grid row can be mapped back to its
                // record. It is hidden unless service mode is on.
                dt.Columns.Add("Inwentura", typeof(adBazaProdukcja.Encje.Inwentaryzacja));
                dt.Columns.Add("Numer", typeof(string));
                dt.Columns.Add("Rodzaj", typeof(string));
                dt.Columns.Add("Status", typeof(string));
                dt.Columns.Add("Data utworzenia", typeof(DateTime));
                dt.Columns.Add("Użytkownik", typeof(string));
                dt.Columns.Add("Data akceptacji", typeof(string));
                dt.Columns.Add("Akceptujący", typeof(string));
                dt.Columns.Add("Lokalizacja", typeof(string));
                dt.Columns.Add("Towar", typeof(string));
                dt.Columns.Add("Uwagi", typeof(string));

                // Option 1 keeps only Aktywna. Option 2 keeps Wykonana and Anulowana. Any other
                // value, such as the default 0, keeps every record.
                if ((int)adGridScheme1.Filtr1.WybranaOpcja?.Wartosc == 1) inw = inw.Where(x => x.Status == StatusInwtaryzacji.Aktywna).ToArray();
                if ((int)adGridScheme1.Filtr1.WybranaOpcja?.Wartosc == 2) inw = inw.Where(x => x.Status == StatusInwtaryzacji.Wykonana || x.Status == StatusInwtaryzacji.Anulowana).ToArray();

                // Rows are added oldest first by DataUtworzenia.
                foreach (var i in inw.OrderBy(x => x.DataUtworzenia))
                {
                    // The acceptance date is left empty for active records. A missing acceptor,
                    // location or product is shown as "-", and a product appears as its symbol and
                    // name joined by " - ".
                    dt.Rows.Add(
                        i,
                        i.NrPelny,
                        i.Rodzaj.ToString(),
                        i.Status.ToString(),
                        i.DataUtworzenia,
                        i.Uzytkownik.ToString(),
                        i.Status == StatusInwtaryzacji.Aktywna ? null : (DateTime?)i.DataAkceptacji,
                        i.Akceptujacy?.ToString() ?? "-",
                        i.LokalizacjaWMS?.Symbol ?? "-",
                        (i.TowarGT == null ? "-" : (i.TowarGT.Symbol + " - " + i.TowarGT.Nazwa)),
                        i.Uwagi
                        );
                }

                // Updates are suspended during the rebind. DataSource is set to null first so the
                // grid drops the old binding before it takes the new table and generates its
                // columns.
                adGridScheme1.GridControl.BeginUpdate();
                adGridScheme1.GridView.Columns.Clear();
                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = dt;

                if (!Ustawienia.Handler.TrybSerwisowy) adGridScheme1.UkryjCalkowicieKolumny(0);
                // Index 4 is the "Data utworzenia" column, the only one declared as DateTime.
                adGridScheme1.UstawTypDatyCzasu(4);

                adGridScheme1.GridControl.EndUpdate();
            }

            adGridScheme1.PrzywrocUklad();
        }

        private void adGridScheme1_GridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            try
            {
                // Only a double click opens a record. Any exception during opening or reloading is
                // swallowed, so the click then has no visible effect.
                if (e.Clicks == 2)
                {
                    DataRowView r = (DataRowView)(adGridScheme1.GridView.GetRow(e.RowHandle));

                    if (adGridScheme1.WybranyWiersz<adBazaProdukcja.Encje.Inwentaryzacja>() != null)
                    {
                        F_Inwentura.PopUp(adGridScheme1.WybranyWiersz<adBazaProdukcja.Encje.Inwentaryzacja>().Id);
                        adGridScheme1_ZaladujListe(null, null);
                    }
                }
            }
            catch
            { }
        }

        private void f_InwentaryzacjaMasowa(object sender, EventArgs e)
        {
            using (adKontrolkiADVv2.adWybierzTowar wt = new adKontrolkiADVv2.adWybierzTowar())
            {
                // The product picker receives CechaMasowaId; otherwise the call is the same as in
                // f_InwentaryzacjaProduktu. Cancelling the picker, or choosing no product, does
                // nothing and skips the reload.
                if (wt.PopUp(RodzajTowaruERP.Dowolny, 0, false, Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId, false, true) == DialogResult.OK && wt.Value_Towar != null)
                {
                    // Location id 0 and the product id are passed. On failure, the returned
                    // message is appended to the warning, and the list is reloaded in both cases.
                    if (!Program.BazaProdukcji.WMSInwentaryzajca_Start(out string komunikat, out int _, RodzajInwentaryzacji.Masowa, Ustawienia.Handler.WybranyUżytkownik.Id, 0, wt.Value_Towar.Id))
                    {
                        MessageBox.Show("Błąd rozpoczynania inwentaryzacji masowej. " + komunikat, "Rozpocznij inwentaryzację masową", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    adGridScheme1_ZaladujListe(null, null);
                }
            }
        }

        private void f_InwentaryzacjaElementy(object sender, EventArgs e)
        {
            using (F_WybierzLokalizacjeWMS wt = new F_WybierzLokalizacjeWMS())
            {
                // Both location kinds passed to the picker are PodElementy, so only that kind can
                // be chosen.
                if (wt.PopUp(0, 0, RodzajLokalizacjiWMS.PodElementy, RodzajLokalizacjiWMS.PodElementy) == DialogResult.OK && wt.Value_Lokalizacja != null)
                {
                    // For a location stocktake, the location id is passed and the product id is 0.
                    if (!Program.BazaProdukcji.WMSInwentaryzajca_Start(out string komunikat, out int _, RodzajInwentaryzacji.Lokalizacji, Ustawienia.Handler.WybranyUżytkownik.Id, wt.Value_Lokalizacja.Id, 0))
                    {
                        MessageBox.Show("Błąd rozpoczynania inwentaryzacji lokalizacji pod elementy. " + komunikat, "Rozpocznij inwentaryzację pod elementy", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    adGridScheme1_ZaladujListe(null, null);
                }
            }
        }

        private void f_InwentaryzacjaZaginione(object sender, EventArgs e)
        {
            using (F_WybierzLokalizacjeWMS wt = new F_WybierzLokalizacjeWMS())
            {
                // Differs from the previous handler only in the second location kind, Jocker, and
                // in the RodzajInwentaryzacji sent to the start call.
                if (wt.PopUp(0, 0, RodzajLokalizacjiWMS.PodElementy, RodzajLokalizacjiWMS.Jocker) == DialogResult.OK && wt.Value_Lokalizacja != null)
                {
                    if (!Program.BazaProdukcji.WMSInwentaryzajca_Start(out string komunikat, out int _, RodzajInwentaryzacji.Zaginione, Ustawienia.Handler.WybranyUżytkownik.Id, wt.Value_Lokalizacja.Id, 0))
                    {
                        MessageBox.Show("Błąd rozpoczynania inwentaryzacji lokalizacji elementów zaginionych " + komunikat, "Rozpocznij inwentaryzację elementów zaginionych", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    adGridScheme1_ZaladujListe(null, null);
                }
            }
        }

        private void f_InwentaryzacjaProduktu(object sender, EventArgs e)
        {
            using (adKontrolkiADVv2.adWybierzTowar wt = new adKontrolkiADVv2.adWybierzTowar())
            {
                // 0 is passed where the mass stocktake passes CechaMasowaId.
                if (wt.PopUp(RodzajTowaruERP.Dowolny, 0, false, 0, false, true) == DialogResult.OK && wt.Value_Towar != null)
                {
                    if (!Program.BazaProdukcji.WMSInwentaryzajca_Start(out string komunikat, out int _, RodzajInwentaryzacji.Produktu, Ustawienia.Handler.WybranyUżytkownik.Id, 0, wt.Value_Towar.Id))
                    {
                        MessageBox.Show("Błąd rozpoczynania inwentaryzacji elementu na hali. " + komunikat, "Rozpocznij inwentaryzację elementu na hali", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    adGridScheme1_ZaladujListe(null, null);
                }
            }
        }

        private void f_podglad_Click(object sender, EventArgs e)
        {
            // Acts only when a row is selected. After the preview closes, the list is reloaded so
            // that any status change made there becomes visible.
            if (adGridScheme1.WybranyWiersz<adBazaProdukcja.Encje.Inwentaryzacja>() != null)
            {
                F_Inwentura.PopUp(adGridScheme1.WybranyWiersz<adBazaProdukcja.Encje.Inwentaryzacja>().Id);
                adGridScheme1_ZaladujListe(null, null);
            }
        }
    }
}

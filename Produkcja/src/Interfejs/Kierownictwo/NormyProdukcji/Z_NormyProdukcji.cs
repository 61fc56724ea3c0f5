/*
 * Hosts five tabs (production norms, templates, norm requests, norm deviations and measurement
 * cards) and loads data only for the tab being shown. ProsbyONormy_Przygotuj must be called first:
 * it creates the shared buffor used by the request list, sets up the child controls, hides tabs
 * that the settings turn off, and then refreshes the list. Every tab change calls
 * NormyProdukcji_OdswiezListe, which hands off to the loader of the selected tab. The requests tab
 * keeps its own grid, filled by adGridScheme1_ZaladujListe, where the Show button, a double-click
 * and the Delete button all read the ProsbaONorme object stored in the first column of the
 * selected row. On the deviations tab, two buttons act on rows of the report control: one sends an
 * update request and the other opens time correction.
 */
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Produkcja.Interfejs.Kierownictwo.Raporty.Raporty;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Wspolne = adBazaProdukcja.Encje;
using Okna = adKontrolki.Okna;
using System.Windows.Forms;
using adWspolne;
using zenmeLor;
using adKontrolki;
using adKontrolki.GridScheme;

namespace Produkcja.Interfejs.Kierownictwo.NormyProdukcji
{
    public partial class Z_NormyProdukcji : UserControl
    {
        /// <summary>
        /// Only builds the designer controls; nothing is loaded until ProsbyONormy_Przygotuj is
        /// called.
        /// </summary>
        public Z_NormyProdukcji()
        {
            InitializeComponent();
        }
        /// <summary>
        /// moduly must contain the Technolog key, because the dictionary indexer below is used
        /// without a check and throws KeyNotFoundException if the key is missing.
        /// </summary>
        public void ProsbyONormy_Przygotuj(Wspolne.Rola rola, Dictionary<Wspolne.RodzajModulu, bool> moduly)
        {
            // A new buffer is made on each call; adGridScheme1_ZaladujListe clears it and passes
            // it to every read, so this method must run before any request list load.
            buffor = new Wspolne._Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

            // Only the two request buttons are disabled here; the grid's double-click handler does
            // not read this flag.
            if (moduly[Wspolne.RodzajModulu.Technolog] == false)
            {
                f_Pn_pokaz.Enabled = false;
                f_Pn_Usun.Enabled = false;
            }

            // The norms child control is prepared whatever the settings, unlike the templates and
            // cards tabs below.
            z_NormyProdukcji1.NormyProdukcji_Przygotuj(rola, moduly);
            // When templates are off, the tab is both disabled and hidden, and its child control
            // is never prepared.
            if (Ustawienia.Handler.ParametryTechnolog.SzablonyNorm == false)
            {
                xtraTabPage4.PageEnabled = false;
                xtraTabPage4.PageVisible = false;
            }
            else
            {
                z_Szablony1.Szablony_Przygotuj(rola, moduly);
            }

            // Measurement cards follow the same rule: hidden and unprepared when the setting is
            // off.
            if (Ustawienia.Handler.ParametryTechnolog.KartyPomiarowe == false)
            {
                xtraTabPage5.PageEnabled = false;
                xtraTabPage5.PageVisible = false;
            }
            else
            {
                z_KartyPomiarowe1.Karty_Przygotuj(rola, moduly);
            }

            // The correction button starts hidden in the designer and appears only when both the
            // Technolog module and the correction setting are on.
            if (moduly[Wspolne.RodzajModulu.Technolog] && Ustawienia.Handler.ParametryTechnolog.OpcjaKorygowaniaNormyProdukcji == true)
            {
                f_korygujCzasy.Visible = true;
            }
            // Loads whichever tab is selected at this point; the designer selects the norms tab at
            // start.
            NormyProdukcji_OdswiezListe();
        }

        /// <summary>
        /// Only the list of the selected tab is reloaded, by handing off to that tab's loader.
        /// SelectedTabPage holds a single page, so at most one branch runs, and a null selection
        /// reloads nothing.
        /// </summary>
        public void NormyProdukcji_OdswiezListe()
        {
            if (xtraTabControl2.SelectedTabPage != null &&
                xtraTabControl2.SelectedTabPage == xtraTabPage1)
            {
                // The child loaders are event handlers called directly, so null sender and args
                // are passed.
                z_NormyProdukcji1.adGridScheme1_ZaladujListe(null, null);
            }

            if (xtraTabControl2.SelectedTabPage != null &&
                xtraTabControl2.SelectedTabPage == xtraTabPage2)
            {
                adGridScheme1_ZaladujListe(null, null);
            }

            if (xtraTabControl2.SelectedTabPage != null &&
                xtraTabControl2.SelectedTabPage == xtraTabPage3)
            {
                r_ZestawienieNorm1.adGridScheme1_ZaladujListe(null, null);
            }

            if (xtraTabControl2.SelectedTabPage != null &&
                xtraTabControl2.SelectedTabPage == xtraTabPage4)
            {
                z_Szablony1.adGridScheme1_ZaladujListe(null, null);
            }

            if (xtraTabControl2.SelectedTabPage != null &&
                xtraTabControl2.SelectedTabPage == xtraTabPage5)
            {
                z_KartyPomiarowe1.adGridScheme1_ZaladujListe(null, null);
            }
        }
        /// <summary>
        /// Works only on the requests tab with at least one selected row. With multiselect on, only
        /// the first selected row is used.
        /// </summary>
        private void f_Pn_pokaz_Click(object sender, EventArgs e)
        {
            // Any exception thrown during the lookup or the dialogs is caught by the empty catch
            // below, and no message is shown.
            try
            {
                if (xtraTabControl2.SelectedTabPage != null &&
                xtraTabControl2.SelectedTabPage == xtraTabPage2)
                {
                    if (this.adGridScheme1.GridView.SelectedRowsCount > 0)
                    {
                        // Column 0 of the bound DataTable holds the ProsbaONorme object itself, so
                        // the row's ItemArray[0] gives back the full request.
                        DataRowView rowView = (DataRowView)this.adGridScheme1.GridView.GetRow(this.adGridScheme1.GridView.GetSelectedRows()[0]);
                        Wspolne.ProsbaONorme prosbaONorme = (Wspolne.ProsbaONorme)rowView.Row.ItemArray[0];

                        // The note, if any, is shown before any norm editor opens.
                        if (prosbaONorme.Notka.NaString().Length > 0)
                            MessageBox.Show("Notatka: " + prosbaONorme.Notka.NaString(), "Notatka dla Technologa", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // A request tied to a norm: the current norms are read for that norm's
                        // goods and narrowed to the same WariantNumer. The editor opens only on
                        // exactly one match; for example, variants 1, 2, 2 with request variant 2
                        // give two matches and nothing opens.
                        if (prosbaONorme.NormaProdukcji != null)
                        {
                            Wspolne.NormaProdukcji[] normaProdukcji;
                            Wspolne.NormaProdukcji.Wczytaj_WgIdTwAktualna(out normaProdukcji, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, prosbaONorme.NormaProdukcji.Id_Tw, true);
                            normaProdukcji = normaProdukcji.Where(n => n.WariantNumer == prosbaONorme.NormaProdukcji.WariantNumer).ToArray();
                            if (normaProdukcji.Count() == 1)
                            {
                                if (F_NormaProdukcji.PopUp(normaProdukcji[0].Id, 0, false, false) == DialogResult.OK)
                                {
                                    // The request list is reloaded only when the editor closes
                                    // with OK.
                                    adGridScheme1_ZaladujListe(sender, e);
                                }
                            }
                        }
                        else
                        {
                            // A request with no norm: the current norms for the request's Id_Tw
                            // decide the path. More than one norm lets the user pick a variant,
                            // exactly one opens directly, and none opens a new norm.
                            Wspolne.NormaProdukcji[] normaProdukcji;
                            Wspolne.NormaProdukcji.Wczytaj_WgIdTwAktualna(out normaProdukcji, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, prosbaONorme.Id_Tw, true);
                            if (normaProdukcji.Count() > 1)
                            {
                                using (Okna.adInputListBox<Wspolne.NormaProdukcji> forma = new Okna.adInputListBox<Wspolne.NormaProdukcji>())
                                {
                                    // The variants are offered sorted by WariantNumer; cancelling
                                    // the picker ends the action without opening anything.
                                    if (forma.ShowDialog("Wybór wariantu", "Wybierz wariant normy:", normaProdukcji.OrderBy(n => n.WariantNumer).ToArray<Wspolne.NormaProdukcji>(), "", null) == DialogResult.OK)
                                    {
                                        if (F_NormaProdukcji.PopUp(forma.ResultValue.Id, 0, false, false) == DialogResult.OK)
                                        {
                                            adGridScheme1_ZaladujListe(sender, e);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (normaProdukcji.Count() == 1)
                                {
                                    if (F_NormaProdukcji.PopUp(normaProdukcji[0].Id, 0, false, false) == DialogResult.OK)
                                    {
                                        adGridScheme1_ZaladujListe(sender, e);
                                    }
                                }

                                if (normaProdukcji.Count() == 0)
                                {
                                    // A norm id of 0 and the request's Id_Tw are passed, so the
                                    // editor gets the goods but no existing norm.
                                    if (F_NormaProdukcji.PopUp(0, prosbaONorme.Id_Tw, false, false) == DialogResult.OK)
                                    {
                                        adGridScheme1_ZaladujListe(sender, e);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// After a Yes confirmation, deletes the first selected request by its Id_Tw and
        /// NormaProdukcji_Id. Exceptions are caught and ignored, as in the Show handler.
        /// </summary>
        private void f_Pn_Usun_Click(object sender, EventArgs e)
        {
            try
            {
                if (xtraTabControl2.SelectedTabPage != null &&
                xtraTabControl2.SelectedTabPage == xtraTabPage2)
                {
                    if (this.adGridScheme1.GridView.SelectedRowsCount > 0)
                    {
                        DataRowView rowView = (DataRowView)this.adGridScheme1.GridView.GetRow(this.adGridScheme1.GridView.GetSelectedRows()[0]);

                        if (MessageBox.Show("Usunąć prośbę?", "Usuwanie prośby", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // The request object is read from column 0 twice, once for each
                            // argument.
                            if (Program.BazaProdukcji.UsunProsbeONorme(((Wspolne.ProsbaONorme)rowView.Row.ItemArray[0]).Id_Tw, ((Wspolne.ProsbaONorme)rowView.Row.ItemArray[0]).NormaProdukcji_Id) == true)
                            {
                                MessageBox.Show("Prośba usunięta", "Usuwanie prośby", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                adGridScheme1_ZaladujListe(sender, e);
                            }
                            else
                            {
                                MessageBox.Show("Błąd usuwania prośby", "Błąd zapisu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                // The list is reloaded after a failed delete as well as after a
                                // successful one.
                                adGridScheme1_ZaladujListe(sender, e);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Handles only double-clicks, on the clicked row (e.RowHandle) and not on the selection.
        /// Unlike the Show button, it does not check the selected tab or the Technolog module.
        /// </summary>
        private void adGridScheme1_GridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            try
            {
                if (e.Clicks == 2)
                {
                    DataRowView rowView = (DataRowView)this.adGridScheme1.GridView.GetRow(e.RowHandle);

                    // Ctrl plus a double-click on the Symbol column opens the goods preview and
                    // stops. On any other column, Ctrl falls through to the same flow as the Show
                    // button.
                    if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        if (e.Column.FieldName == "Symbol")
                        {
                            adKontrolkiADVv2.adPodgladTowaru.PopUp(((Wspolne.ProsbaONorme)rowView.Row.ItemArray[0]).Id_Tw, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);

                            return;
                        }
                    }
                    // From here the steps match f_Pn_pokaz_Click: note, then matching variant,
                    // picker, direct open or new norm.
                    Wspolne.ProsbaONorme prosbaONorme = (Wspolne.ProsbaONorme)rowView.Row.ItemArray[0];

                    if (prosbaONorme.Notka.NaString().Length > 0)
                        MessageBox.Show("Notatka: " + prosbaONorme.Notka.NaString(), "Notatka dla Technologa", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    if (prosbaONorme.NormaProdukcji != null)
                    {
                        Wspolne.NormaProdukcji[] normaProdukcji;
                        Wspolne.NormaProdukcji.Wczytaj_WgIdTwAktualna(out normaProdukcji, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, prosbaONorme.NormaProdukcji.Id_Tw, true);
                        normaProdukcji = normaProdukcji.Where(n => n.WariantNumer == prosbaONorme.NormaProdukcji.WariantNumer).ToArray();
                        if (normaProdukcji.Count() == 1)
                        {
                            if (F_NormaProdukcji.PopUp(normaProdukcji[0].Id, 0, false, false) == DialogResult.OK)
                            {
                                adGridScheme1_ZaladujListe(sender, e);
                            }
                        }
                    }
                    else
                    {
                        Wspolne.NormaProdukcji[] normaProdukcji;
                        Wspolne.NormaProdukcji.Wczytaj_WgIdTwAktualna(out normaProdukcji, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, prosbaONorme.Id_Tw, true);
                        if (normaProdukcji.Count() > 1)
                        {
                            using (Okna.adInputListBox<Wspolne.NormaProdukcji> forma = new Okna.adInputListBox<Wspolne.NormaProdukcji>())
                            {
                                if (forma.ShowDialog("Wybór wariantu", "Wybierz wariant normy:", normaProdukcji.OrderBy(n => n.WariantNumer).ToArray<Wspolne.NormaProdukcji>(), "", null) == DialogResult.OK)
                                {
                                    if (F_NormaProdukcji.PopUp(forma.ResultValue.Id, 0, false, false) == DialogResult.OK)
                                    {
                                        adGridScheme1_ZaladujListe(sender, e);
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (normaProdukcji.Count() == 1)
                            {
                                if (F_NormaProdukcji.PopUp(normaProdukcji[0].Id, 0, false, false) == DialogResult.OK)
                                {
                                    adGridScheme1_ZaladujListe(sender, e);
                                }
                            }

                            if (normaProdukcji.Count() == 0)
                            {
                                if (F_NormaProdukcji.PopUp(0, prosbaONorme.Id_Tw, false, false) == DialogResult.OK)
                                {
                                    adGridScheme1_ZaladujListe(sender, e);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each tab visit reloads that tab's list, so data is fetched again on every switch.
        /// </summary>
        private void xtraTabControl2_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            NormyProdukcji_OdswiezListe();
        }

        private void xtraTabControl2_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {

        }

        /// <summary>
        /// Sends an update request for the first selected row of the deviations report. It does
        /// nothing unless that tab is selected and the report's adGridScheme1 has a selection.
        /// </summary>
        private void f_aktualizacja_Click(object sender, EventArgs e)
        {
            if (xtraTabControl2.SelectedTabPage != null &&
                xtraTabControl2.SelectedTabPage == xtraTabPage3)
            {
                if (r_ZestawienieNorm1.adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    DataRowView rowView = (DataRowView)r_ZestawienieNorm1.adGridScheme1.GridView.GetRow(r_ZestawienieNorm1.adGridScheme1.GridView.GetSelectedRows()[0]);
                    // Column 0 of the report rows holds a tuple of the norm and its Produkcja
                    // array; only the norm is used here.
                    Wspolne.NormaProdukcji normaProdukcji = ((Tuple<Wspolne.NormaProdukcji, Wspolne.Produkcja[]>)rowView.Row.ItemArray[0]).Item1;

                    using (Okna.adInputTextBox forma = new Okna.adInputTextBox())
                    {
                        // Cancelling the note dialog sends nothing.
                        if (forma.ShowDialog("Prośba o aktualziację normy: " + normaProdukcji.Nazwa, "Notka dla technologa:", "", false, false) == DialogResult.OK)
                        {
                            // Id_Tw stays 0 and the norm is linked through NormaProdukcji. This
                            // works because the Show and double-click handlers take the goods id
                            // from NormaProdukcji.Id_Tw whenever NormaProdukcji is set.
                            if (new Wspolne.ProsbaONorme(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                            {
                                Id = 0,
                                Id_Tw = 0,
                                Nazwa = normaProdukcji.Nazwa,
                                Symbol = normaProdukcji.Symbol,
                                Kierownik = Ustawienia.Handler.WybranyUżytkownik,
                                RodzajProsby = Wspolne.RodzajProsby.Aktualizacja,
                                Data = Ustawienia.Handler.CzasNow,
                                NormaProdukcji = normaProdukcji,
                                Notka = forma.ResultValue,
                            }.Zapisz(Program.BazaProdukcji, true) == true)
                            {
                                MessageBox.Show("Wysłano prośbę do technologa", "Prośba o normę", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                // After a successful save, the selected row's cell in column index
                                // 9 is set to true in place, with no reload of the report.
                                this.r_ZestawienieNorm1.adGridScheme1.GridView.SetRowCellValue(this.r_ZestawienieNorm1.adGridScheme1.GridView.GetSelectedRows()[0], this.r_ZestawienieNorm1.adGridScheme1.GridView.Columns[9], true);
                            }
                            else
                            {
                                MessageBox.Show("Błąd wysyłania prośby do technologa", "Prośba o normę", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
            }
        }

        #region private void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        /// <summary>
        /// Fills the requests grid from the database using the current filter choices.
        /// ZalpamietajUklad and PrzywrocUklad surround the reload so the grid layout is kept; if
        /// the read fails, the old rows stay and the layout is still restored.
        /// </summary>
        private void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            // Clears the shared buffers before reading so the reload does not reuse earlier
            // entries.
            buffor.WyczyscBufory(false, false);
            Wspolne.ProsbaONorme[] prosbaONorme = null;

            // Filter options are added only on the first load; setting FiltryWczytane afterwards
            // stops later reloads from adding the same options again.
            if (adGridScheme1.FiltryWczytane == false)
            {
                adGridScheme1.FiltrDaty1.Visible = true;
                Wspolne.Uzytkownik[] uzytkownicy;
                // If reading managers fails, Filtr1 gets no options, but the flag below is still
                // set, so the read is not tried again.
                if (Wspolne.Uzytkownik.Wczytaj_WgRoli(out uzytkownicy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, Wspolne.Rola.Kierownik))
                {
                    adGridScheme1.Filtr1.NapisDefault =  "(dowolnego)";
                    adGridScheme1.Filtr1.WartoscDefault = null;
                    foreach (Wspolne.Uzytkownik uzytkownik in uzytkownicy.OrderBy(p => p.Imie))
                    {
                        adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja(uzytkownik.ToString(), uzytkownik, false), false, false, -1);
                    }
                }
                adGridScheme1.Filtr2.NapisDefault = "(dowolna)";
                adGridScheme1.Filtr2.WartoscDefault = null;
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja(Wspolne.RodzajProsby.Utworzenie.ToString(), Wspolne.RodzajProsby.Utworzenie, false), false, false, -1);
                adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja(Wspolne.RodzajProsby.Aktualizacja.ToString(), Wspolne.RodzajProsby.Aktualizacja, false), false, false, -1);
                adGridScheme1.FiltryWczytane = true;
            }
            adGridScheme1.ZalpamietajUklad();
            // A null kind value means any kind, a missing Filtr1 choice passes a null manager, and
            // the date filter control is passed as a whole together with buffor.
            if (Wspolne.ProsbaONorme.Wczytaj_WgRodzajKierownikData(out prosbaONorme, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, (Wspolne.RodzajProsby?)adGridScheme1.Filtr2.WybranaOpcja.Wartosc, adGridScheme1.Filtr1.WybranaOpcja == null ? null : (Wspolne.Uzytkownik)adGridScheme1.Filtr1.WybranaOpcja.Wartosc, adGridScheme1.FiltrDaty1, buffor))
            {
                // Column order is relied on elsewhere: index 0 holds the request object read by
                // the handlers, 1 is Symbol, and 4, 5 and 6 are date, manager and action for the
                // filter and date calls below.
                DataTable dataTable = new DataTable();
                dataTable.Columns.Add("Prosba", typeof(Wspolne.ProsbaONorme));
                dataTable.Columns.Add("Symbol", typeof(string));
                dataTable.Columns.Add("Nazwa", typeof(string));
                dataTable.Columns.Add("Opis", typeof(string));
                dataTable.Columns.Add("Data utworzenia", typeof(DateTime));
                dataTable.Columns.Add("Kierownik", typeof(string));
                dataTable.Columns.Add("Akcja", typeof(string));
                dataTable.Columns.Add("Notatka", typeof(string));
                // Rows are sorted by Symbol; a request with no TowarGT shows "-" as its
                // description.
                foreach (Wspolne.ProsbaONorme prosba in prosbaONorme.OrderBy(p => p.Symbol))
                {
                    dataTable.Rows.Add(new object[]
                    {
                        prosba,
                        prosba.Symbol,
                        prosba.Nazwa,
                        prosba.TowarGT == null ? "-" : prosba.TowarGT.Opis,
                        prosba.Data,
                        prosba.Kierownik.ToString(),
                        prosba.RodzajProsby.ToString(),
                        prosba.Notka.NaString()
                    });
                }
                // The old columns and data source are dropped inside BeginUpdate/EndUpdate, so the
                // grid rebuilds its columns from the new table in one repaint.
                adGridScheme1.GridControl.BeginUpdate();
                adGridScheme1.GridView.Columns.Clear();
                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = dataTable;
                // The object column stays visible only in service mode.
                if (Ustawienia.Handler.TrybSerwisowy == false)
                    adGridScheme1.UkryjCalkowicieKolumny(0);
                adGridScheme1.UstawTypDatyCzasu(4);
                // Pairs columns 4, 5 and 6 with FiltrDaty1, Filtr1 and Filtr2 in that order, which
                // matches date, manager and action in the table.
                adGridScheme1.WylaczFiltry(new int[] { 4, 5, 6 }, new adKontrolki.GridScheme.adFiltr[] { adGridScheme1.FiltrDaty1, adGridScheme1.Filtr1, adGridScheme1.Filtr2 });
                adGridScheme1.PodlinkujKolumny(1);
                adGridScheme1.GridControl.EndUpdate();
            }
            adGridScheme1.PrzywrocUklad();
        }
        #endregion

        /// <summary>
        /// Opens time correction for a norm from the deviations tab. A selection in the report's
        /// adGridScheme3 takes priority over one in adGridScheme1, and nothing happens if neither
        /// grid has a selected row.
        /// </summary>
        private void f_korygujCzasy_Click(object sender, EventArgs e)
        {
            if (xtraTabControl2.SelectedTabPage != null &&
              xtraTabControl2.SelectedTabPage == xtraTabPage3)
            {
                if (r_ZestawienieNorm1.adGridScheme3.GridView.SelectedRowsCount > 0)
                {
                    DataRowView rowView = (DataRowView)r_ZestawienieNorm1.adGridScheme3.GridView.GetRow(r_ZestawienieNorm1.adGridScheme3.GridView.GetSelectedRows()[0]);
                    // Rows of adGridScheme3 carry the same norm tuple in column 0 as those of
                    // adGridScheme1.
                    Wspolne.NormaProdukcji normaProdukcji = ((Tuple<Wspolne.NormaProdukcji, Wspolne.Produkcja[]>)rowView.Row.ItemArray[0]).Item1;

                    // The report is reloaded only when the correction dialog returns OK.
                    if (F_KorygowanieCzasow.PopUp(normaProdukcji) == DialogResult.OK)
                        r_ZestawienieNorm1.adGridScheme1_ZaladujListe(null, null);
                }
                else if (r_ZestawienieNorm1.adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    DataRowView rowView = (DataRowView)r_ZestawienieNorm1.adGridScheme1.GridView.GetRow(r_ZestawienieNorm1.adGridScheme1.GridView.GetSelectedRows()[0]);
                    Wspolne.NormaProdukcji normaProdukcji = ((Tuple<Wspolne.NormaProdukcji, Wspolne.Produkcja[]>)rowView.Row.ItemArray[0]).Item1;

                    if (F_KorygowanieCzasow.PopUp(normaProdukcji) == DialogResult.OK)
                        r_ZestawienieNorm1.adGridScheme1_ZaladujListe(null, null);
                }
            }
        }
    }
}

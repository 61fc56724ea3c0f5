/*
 * A modal picker that lists sales opportunities from the ERP in a filterable grid and returns the
 * one the user chooses. PopUp shows the form. Its Load handler, each filter's Wybrano event and
 * the grid's refresh button all call OdswiezListe. That method fills the filter options once,
 * fetches transactions matching the current filter values and rebinds the grid to a freshly built
 * DataTable. f_wybierz_Click reads the transaction object back out of the first selected row into
 * Value_Transakcja and closes the dialog with OK.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using adKontrolki.GridScheme;
using DevExpress.XtraGrid.Views.Grid;
using adKontrolkiADVv2.tordeToext;
using tordeTo.Encje;

namespace adKontrolkiADVv2
{
    public partial class adWybierzTransakcje : Form
    {
        /// <summary>
        /// Set only in f_wybierz_Click, so it stays null when the dialog closes without a choice.
        /// </summary>
        public ITransakcjaERP Value_Transakcja { get; private set; }

        public adWybierzTransakcje()
        {
            InitializeComponent();
        }

        #region Metody

        /// <summary>
        /// The flag is set before ShowDialog so it is already in place when Load triggers the first
        /// OdswiezListe.
        /// </summary>
        public DialogResult PopUp()
        {
            // Jeżeli uruchomiono z opcją zapisu filtrów, to włącz zapis poszczególnych filtrów
            if (KontrolkiADVv2.ZapisyFiltrow)
                adGridScheme1.ZapisFiltrow = true;
            return this.ShowDialog();
        }

        private void OdswiezListe()
        {
            string sBledy;

            //Wypełnienie filtrów jeżeli jeszcze nie wypełnione
            if (!adGridScheme1.FiltryWczytane)
            {
                adGridScheme1.Filtr1.NapisDefault = "(dowolnego)";
                adGridScheme1.Filtr1.WartoscDefault = null;
                IScenariuszERP[] ScenariuszERP;
                KontrolkiADVv2.BazaSubiekt.Scenariusze.PobierzScenariusze(out ScenariuszERP, out sBledy);
                // A null or empty lookup adds no options, leaving only the filter's default entry.
                if ((ScenariuszERP != null) && (ScenariuszERP.Count() > 0))
                    foreach (IScenariuszERP scenariusz in ScenariuszERP.OrderBy(s => s.Nazwa))
                        adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja(scenariusz.Nazwa, scenariusz));


                adGridScheme1.Filtr2.NapisDefault = "(dowolny)";
                adGridScheme1.Filtr2.WartoscDefault = null;
                IEtapERP[] EtapERP;
                KontrolkiADVv2.BazaSubiekt.Etapy.PobierzEtapy(out EtapERP, out sBledy);
                if ((EtapERP != null) && (EtapERP.Count() > 0))
                    foreach (IEtapERP etap in EtapERP.OrderBy(e => e.Nazwa))
                        adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja(etap.Nazwa, etap));


                adGridScheme1.Filtr3.NapisDefault = "(dowolnego)";
                adGridScheme1.Filtr3.WartoscDefault = null;
                IUzytkownikERP[] UzytkownikERP;
                KontrolkiADVv2.BazaSubiekt.Uzytkownicy.PobierzUzytkownikow(out UzytkownikERP, out sBledy);
                // Options are labelled "first last" but sorted by first name only.
                if ((UzytkownikERP != null) && (UzytkownikERP.Count() > 0))
                    foreach (IUzytkownikERP uzytkownik in UzytkownikERP.OrderBy(u => u.Imie))
                        adGridScheme1.Filtr3.DodajOpcje(new FiltrOpcja(uzytkownik.Imie + " " + uzytkownik.Nazwisko, uzytkownik));

                adGridScheme1.FiltrDaty1.Visible = true;
                adGridScheme1.FiltrDaty1.UstawWartosc(adFiltrDaty.adRodzajDaty.Dowolny, true);

                //Wszystkie filtry dat ustawione domyśnie na "dowolne"
                adGridScheme1.FiltrDaty1.OpcjaDomyslna = adGridScheme1.FiltrDaty1.WybranaOpcja;

                adGridScheme1.FiltryWczytane = true;
            }

            // The layout is saved before the columns are cleared and the data source is replaced,
            // then restored by PrzywrocUklad at the end. PrzywrocUklad runs even when the fetch
            // returns false.
            adGridScheme1.ZalpamietajUklad();

            ITransakcjaERP[] TransakcjeERP;
            // Each selected option's value is cast to its ERP type. The default options are
            // created with a null WartoscDefault, so "any" is passed on as a null value.
            if (TransakcjeMgrExt.PobierzTransakcje(KontrolkiADVv2.BazaSubiekt.Transakcje, out TransakcjeERP, out sBledy,
                                                                    (IScenariuszERP)adGridScheme1.Filtr1.WybranaOpcja.Wartosc,
                                                                    (IEtapERP)adGridScheme1.Filtr2.WybranaOpcja.Wartosc,
                                                                    (IUzytkownikERP)adGridScheme1.Filtr3.WybranaOpcja.Wartosc,
                                                                    adGridScheme1.FiltrDaty1
                                                                    ))
            {
                DataTable opsy = new DataTable();

                // Column 0 holds the transaction object itself. f_wybierz_Click reads it back by
                // index 0, so it must stay first.
                opsy.Columns.Add("Transakcja", typeof(ITransakcjaERP));
                opsy.Columns.Add("Numer", typeof(string));
                opsy.Columns.Add("Nazwa", typeof(string));
                opsy.Columns.Add("Kontrahent", typeof(string));
                opsy.Columns.Add("Scenariusz", typeof(string));
                opsy.Columns.Add("Etap", typeof(string));
                opsy.Columns.Add("Opiekun", typeof(string));
                opsy.Columns.Add("Data utworzenia", typeof(DateTime));

                // Rows are added in ascending creation-date order.
                foreach (ITransakcjaERP TransakcjaERP in TransakcjeERP.OrderBy(d => d.DataUtworzenia))
                {
                    opsy.Rows.Add(
                        TransakcjaERP, TransakcjaERP.Oferta.NrPelny, TransakcjaERP.Nazwa, TransakcjaERP.Klient.Nazwa,
                        TransakcjaERP.Scenariusz.Nazwa, TransakcjaERP.Etap.Nazwa,TransakcjaERP.MaObsluzyc.Nazwa, TransakcjaERP.DataUtworzenia);
                }

                // BeginUpdate suspends grid redraws while columns and the data source are swapped;
                // EndUpdate below repaints once.
                adGridScheme1.GridControl.BeginUpdate();
                adGridScheme1.GridView.Columns.Clear();

                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = opsy;

                // Hides the object column so only the text and date columns are shown.
                adGridScheme1.UkryjCalkowicieKolumny(0);
                // The column indices 4, 5, 6 and 7 (Scenariusz, Etap, Opiekun, Data utworzenia)
                // are paired in order with the four filter controls listed below.
                adGridScheme1.WylaczFiltry(new int[] { 4, 5, 6, 7},
                                           new adFiltr[] {
                                                          adGridScheme1.Filtr1,
                                                          adGridScheme1.Filtr2,
                                                          adGridScheme1.Filtr3,
                                                          adGridScheme1.FiltrDaty1,
                                                         });

                adGridScheme1.GridControl.EndUpdate();
            }

            adGridScheme1.PrzywrocUklad();
        }
        #endregion

        #region Zdarzenia

        /// <summary>
        /// Every filter change re-runs the full fetch and rebuild.
        /// </summary>
        private void adGridScheme1_Filtr1_Wybrano(object sender, EventArgs e)
        {
            OdswiezListe();
        }

        private void adGridScheme1_Filtr2_Wybrano(object sender, EventArgs e)
        {
            OdswiezListe();
        }

        private void adGridScheme1_Filtr3_Wybrano(object sender, EventArgs e)
        {
            OdswiezListe();
        }

        private void adGridScheme1_FiltrDaty1_Wybrano(object sender, EventArgs e)
        {
            OdswiezListe();
        }

        private void adGridScheme1_GridButton_Odswież(object sender, EventArgs e)
        {
            OdswiezListe();
        }

        #endregion

        #region Zdarzenia obsługujące formatkę

        private void F_WybierzTransakcje_Load(object sender, EventArgs e)
        {
            OdswiezListe();
        }

        /// <summary>
        /// Multi-select is enabled, but only the first selected row is used. With no selection, or
        /// if any step throws, the exception is swallowed and the dialog stays open.
        /// </summary>
        private void f_wybierz_Click(object sender, EventArgs e)
        {
            try
            {
                DataRowView wiersz = null;
                if (adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    wiersz = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                    Value_Transakcja = (ITransakcjaERP)wiersz.Row.ItemArray[0];                 
                    // Setting DialogResult on a modal form closes it, and ShowDialog in PopUp then
                    // returns OK.
                    this.DialogResult = DialogResult.OK;
                }
            }
            catch { }
        }
    }
    #endregion
}

/*
 * Shows a modal list of documents from which the user picks one. PopUp stores an optional fixed
 * document type and opens the dialog, and the Load event then triggers the first OdswiezListe.
 * OdswiezListe fills the filter options once and re-queries the documents on every call. The
 * Wybrano events of the filters and the grid button's Odswież event all lead back to OdswiezListe.
 * The Wybierz button reads the document object kept in the grid's hidden first column, stores it
 * for Value_Dokument and closes the dialog with OK.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using adKontrolki;
using adKontrolki.GridScheme;
using tordeTo.Encje;
using System.Runtime.InteropServices;
using tordeTo;

namespace adKontrolkiADVv2
{
    /// <summary>
    /// Okno do wybierania dokumentu
    /// </summary>
    [ComVisible(false)]
    public partial class adWybierzDokument : Form
    {

        /// <summary>
        /// Set only by f_wybierz_Click, so it stays null if the dialog closes without a successful
        /// pick.
        /// </summary>
        IDokumentERP _wybranyDokument;
        /// <summary>
        /// Holds (TypDokumentuGT)(-1) when PopUp is called without an argument, which OdswiezListe
        /// reads as "no fixed type". It is read only while the filters are first being filled, so
        /// it must be set before Load runs, as PopUp does.
        /// </summary>
        TypDokumentuGT typ;

        /// <summary>
        /// Gets the Dokument.
        /// </summary>
        /// <value>
        /// The Dokument.
        /// </value>
        public IDokumentERP Value_Dokument
        {
            get
            {
                // Callers should check the PopUp result first, because this is null unless that
                // result was OK.
                return _wybranyDokument;
            }
        }

        /// <summary>
        /// Konstruktor klasy <see cref="adWybierzDokument"/>.
        /// </summary>
        public adWybierzDokument()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles the Load event of the form.
        /// </summary>
        /// <param name='sender'>
        /// Sender.
        /// </param>
        /// <param name='e'>
        /// E.
        /// </param>
        private void F_WybierzDokument_Load(object sender, EventArgs e)
        {
            OdswiezListe();
        }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <returns>
        /// The dialog result.
        /// </returns>
        public DialogResult PopUp(TypDokumentuGT _typ = (TypDokumentuGT)(-1))
        {
            // Assigned before ShowDialog because ShowDialog raises Load, which reads typ inside
            // OdswiezListe.
            typ = _typ;
            if (KontrolkiADVv2.ZapisyFiltrow) adGridScheme1.ZapisFiltrow = true;
            return this.ShowDialog();
        }

        /// <summary>
        /// Odświeża listę.
        /// </summary>
        void OdswiezListe()
        {
            string errString;
            IDokumentERP[] dokumenty;

            // FiltryWczytane becomes true at the end of this block, so the options are added only
            // once and later refreshes do not duplicate them.
            if (!adGridScheme1.FiltryWczytane)
            {

                #region Filtr1 - Rodzaju dokumentu

                adGridScheme1.Filtr1.NapisDefault = "(dowolnego)";
                // A null value is what makes the cast of WybranaOpcja.Wartosc to TypDokumentuGT?
                // below yield null, meaning any document type.
                adGridScheme1.Filtr1.WartoscDefault = null;

                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("FM - Faktura Vat marża", TypDokumentuGT.FM), false);
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("FS - Faktura Sprzedaży", TypDokumentuGT.FS), false);
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("FZ - Faktura Zakupu", TypDokumentuGT.FZ), false);
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("IW - Inwentaryzacja", TypDokumentuGT.IW), false);
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("KFS - Korekta Faktury Sprzedaży", TypDokumentuGT.KFS), false);
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("KFZ - Korekta Faktruy Zakupu", TypDokumentuGT.KFZ), false);
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("MM - Przesunięcie międzymagazynowe", TypDokumentuGT.MM), false);
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("PA - Paragon", TypDokumentuGT.PA), false);
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("PW - Przychód wewnętrznya", TypDokumentuGT.PW), false);
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("PZ - Przychód Zewnętrzny", TypDokumentuGT.PZ), false);
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("RS - Rachunek zwykły", TypDokumentuGT.RS), false);
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("RW - Rozchód zewnętrzny", TypDokumentuGT.RW), false);
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("RZ - Rachunek zakupu", TypDokumentuGT.RZ), false);
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("TS - Szansa sprzedaży", TypDokumentuGT.TS), false);
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("WZ - Wydanie zewnętrzne", TypDokumentuGT.WZ), false);
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("ZD - Zamówienie do dostawcy", TypDokumentuGT.ZD), false);
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("ZK - Zamówienie od klienta", TypDokumentuGT.ZK), false);
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("ZPZ - Zwrot przyjęcia zewnętrznego", TypDokumentuGT.ZPZ), false);
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("ZW - Zwrot detaliczny", TypDokumentuGT.ZW), false);
                adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja("ZWZ - Zwrot wydania zewnętrznego", TypDokumentuGT.ZWZ), false);

                // When the caller fixed a type, for example TypDokumentuGT.FZ, the filter is set
                // to FZ and disabled so the user cannot widen the list.
                if (typ != (TypDokumentuGT)(-1))
                {
                    adGridScheme1.Filtr1.UstawWartoscEquals(typ, true);
                    adGridScheme1.Filtr1.Enabled = false;
                }

                #endregion

                #region Filtr2 - Osoby wystawiające dokument

                adGridScheme1.Filtr2.NapisDefault = "(dowolnego)";
                adGridScheme1.Filtr2.WartoscDefault = null;

                IUzytkownikERP[] uzytkownicy;
                KontrolkiADVv2.BazaSubiekt.Uzytkownicy.PobierzUzytkownikow(out uzytkownicy, out errString);

                // If the user list is null or empty, Filtr2 keeps only its null default, and the
                // query receives a null user.
                if (uzytkownicy != null && uzytkownicy.Count() > 0)
                {
                    foreach (IUzytkownikERP uzytkownik in uzytkownicy.OrderBy(u => u.Imie))
                    {
                        adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja(uzytkownik.Imie + " " + uzytkownik.Nazwisko, uzytkownik), false);
                        // Because this runs on every pass of the loop, the default left afterwards
                        // is the option added last, which is the user whose Imie sorts last.
                        adGridScheme1.Filtr2.OpcjaDomyslna = adGridScheme1.Filtr2.Opcje.Last();
                    }
                }

                #endregion

                #region FiltrDaty1 - Data wystawienia dokumentów

                adGridScheme1.FiltrDaty1.Visible = true;
                adGridScheme1.FiltrDaty1.UstawWartosc(adFiltrDaty.adRodzajDaty.Dowolny, true);
                // The default is taken from the option just selected, so the default for
                // FiltrDaty1 is Dowolny.
                adGridScheme1.FiltrDaty1.OpcjaDomyslna = adGridScheme1.FiltrDaty1.WybranaOpcja;

                #endregion

                #region FiltrDaty2 - Termin realizacji dokumentów

                adGridScheme1.FiltrDaty2.Visible = true;

                #endregion

                adGridScheme1.FiltryWczytane = true;

            }

            // Called before the columns are cleared below, and paired with PrzywrocUklad at the
            // end of the method, so what it records is applied again to the rebuilt grid.
            adGridScheme1.ZalpamietajUklad();

            // The two filter values are cast by position: Filtr1 holds TypDokumentuGT values or
            // null, and Filtr2 holds IUzytkownikERP values or null. If the call returns false, the
            // grid keeps its previous contents, but PrzywrocUklad still runs.
            if (adKontrolkiADVv2.tordeToext.DokumentyMgrExt.PobierzDokumenty(KontrolkiADVv2.BazaSubiekt.Dokumenty, out dokumenty, out errString, (TypDokumentuGT?)adGridScheme1.Filtr1.WybranaOpcja.Wartosc, (IUzytkownikERP)adGridScheme1.Filtr2.WybranaOpcja.Wartosc, adGridScheme1.FiltrDaty1, adGridScheme1.FiltrDaty2))
            {

                DataTable dt = new DataTable();

                // Column 0 holds the document object itself. f_wybierz_Click reads it through
                // ItemArray[0], so it must stay first.
                dt.Columns.Add("Dokument", typeof(IDokumentERP));
                dt.Columns.Add("Data wystawienia", typeof(DateTime));
                dt.Columns.Add("Typ", typeof(string));
                dt.Columns.Add("Numer", typeof(string));
                dt.Columns.Add("Numer pełny", typeof(string));
                dt.Columns.Add("Numer oryginału", typeof(string));
                dt.Columns.Add("Wystawił", typeof(string));
                dt.Columns.Add("Kontrahent", typeof(string));
                dt.Columns.Add("Termin realizacji", typeof(DateTime));

                // Rows are added in ascending DataWyst order, so the oldest documents come first.
                foreach (IDokumentERP d in dokumenty.OrderBy(d => d.DataWyst))
                {
                    dt.Rows.Add(
                                d,
                                d.DataWyst,
                                d.TypDokumentuGT.ToString(),
                                d.Nr,
                                d.NrPelny,
                                d.NrPelnyOryg,
                                d.Wystawil,
                                d.OdbiorcaAdresH == null ? "" : d.OdbiorcaAdresH.Nazwa,
                                d.TerminRealizacji
                                );
                }

                adGridScheme1.GridControl.BeginUpdate();

                // Clearing the columns before rebinding lets the grid build its columns from the
                // new table's schema.
                adGridScheme1.GridView.Columns.Clear();
                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = dt;

                // This hides the column that holds the document object, which the user cannot read
                // but the Wybierz button needs.
                adGridScheme1.UkryjCalkowicieKolumny(0);
                // The indices pair with the filters by position: 1 is "Data wystawienia" with
                // FiltrDaty1, 2 is "Typ" with Filtr1, 6 is "Wystawił" with Filtr2, and 8 is
                // "Termin realizacji" with FiltrDaty2. Reordering the columns above requires
                // updating this array.
                adGridScheme1.WylaczFiltry(new int[] { 1, 2, 6, 8 }, new adFiltr[] { adGridScheme1.FiltrDaty1, adGridScheme1.Filtr1, adGridScheme1.Filtr2, adGridScheme1.FiltrDaty2 });

                adGridScheme1.GridControl.EndUpdate();

            }
            adGridScheme1.PrzywrocUklad();

        }

        /// <summary>
        /// Handles the Wybrano event of Filtr1.
        /// </summary>
        /// <param name='sender'>
        /// Sender.
        /// </param>
        /// <param name='e'>
        /// E.
        /// </param>
        private void adGridScheme1_Filtr1_Wybrano(object sender, EventArgs e)
        {
            // Every filter change queries the documents again using the current values of all four
            // filters, not just the one that changed.
            OdswiezListe();
        }

        /// <summary>
        /// Handles the Wybrano event of Filtr2.
        /// </summary>
        /// <param name='sender'>
        /// Sender.
        /// </param>
        /// <param name='e'>
        /// E.
        /// </param>
        private void adGridScheme1_Filtr2_Wybrano(object sender, EventArgs e)
        {
            OdswiezListe();
        }

        /// <summary>
        /// Handles the Odswież event of the grid button.
        /// </summary>
        /// <param name='sender'>
        /// Sender.
        /// </param>
        /// <param name='e'>
        /// E.
        /// </param>
        private void adGridScheme1_GridButton_Odswież(object sender, EventArgs e)
        {
            OdswiezListe();
        }

        /// <summary>
        /// Handles the Wybrano event of FiltrDaty1.
        /// </summary>
        /// <param name='sender'>
        /// Sender.
        /// </param>
        /// <param name='e'>
        /// E.
        /// </param>
        private void adGridScheme1_FiltrDaty1_Wybrano(object sender, EventArgs e)
        {
            OdswiezListe();
        }

        /// <summary>
        /// Handles the Wybrano event of FiltrDaty2.
        /// </summary>
        /// <param name='sender'>
        /// Sender.
        /// </param>
        /// <param name='e'>
        /// E.
        /// </param>
        private void adGridScheme1_FiltrDaty2_Wybrano(object sender, EventArgs e)
        {
            OdswiezListe();
        }

        /// <summary>
        /// Handles the Click event of the f_wybierz control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void f_wybierz_Click(object sender, EventArgs e)
        {
            try
            {

                DataRowView wybranyWiersz = null;

                // With no row selected nothing happens and the dialog stays open.
                if (adGridScheme1.GridView.SelectedRowsCount > 0)
                {

                    // The grid allows multiple selection, but only the first entry of
                    // GetSelectedRows is used.
                    wybranyWiersz = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                    _wybranyDokument = (IDokumentERP)wybranyWiersz.Row.ItemArray[0];
                    // Setting DialogResult on a form shown with ShowDialog closes it, so PopUp
                    // then returns OK.
                    this.DialogResult = DialogResult.OK;

                }

            }
            catch
            {
            }
        }

    }

}

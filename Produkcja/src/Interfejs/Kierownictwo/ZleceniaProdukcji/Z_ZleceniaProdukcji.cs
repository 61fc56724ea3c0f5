/*
 * A WinForms tab that lists production orders in two grids, one on the "Aktualne" tab page and one
 * on the "Historia" tab page. Przygotuj builds a _Buffor over the production, warehouse and staff
 * databases. It then enables or disables the add and wizard buttons from the role, the user's
 * individual access settings and the licence type. Finally it clears the buffers and loads the
 * list for the selected page. Switching pages, adding and previewing reload the list through the
 * same loaders. The two RowCellStyle handlers colour cells by deadline against server time and by
 * order status.
 */
using adBazaProdukcja.Encje;
using DevExpress.XtraGrid.Views.Grid;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.UstawieniaProdukcja;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class Z_ZleceniaProdukcji : UserControl, IZakladkaNV
    {
        #region Zmienne globalne

        /// <summary>
        /// Created only in ZleceniaProdukcji_Przygotuj and null until then, so Przygotuj must run
        /// before the page-change and add handlers, which call WyczyscBufory on it.
        /// </summary>
        public _Buffor buffor;
        public Zlecenie[] ZleceniaProdukcji_lista;
        bool _trybNavireo = false;

        #endregion


        #region Właściwości

        /// <summary>
        /// Setting true hides tableLayoutPanel3, collapses row 1 of tableLayoutPanel2 to zero
        /// height and hides the group caption. Setting false only stores the flag and leaves the
        /// layout as it is.
        /// </summary>
        public bool _TrybNavireo
        {
            get
            {
                return _trybNavireo;
            }
            set
            {
                if (value)
                {
                    tableLayoutPanel3.Visible = false;
                    tableLayoutPanel2.RowStyles[1].Height = 0f;
                    this.groupControl12.ShowCaption = false;
                }
                _trybNavireo = value;
            }
        }

        public string Caption => "Zlecenia produkcji";
        #endregion Właściwości

        #region Konstruktor

        public Z_ZleceniaProdukcji()
        {
            InitializeComponent();
        }

        #endregion

        #region Metody

        /// <summary>
        /// Forwards to ZleceniaProdukcji_Przygotuj; moduly is passed along but not read there.
        /// </summary>
        public void Przygotuj(Rola rola, Dictionary<RodzajModulu, bool> moduly)
        {
            ZleceniaProdukcji_Przygotuj(rola, moduly);
        }

        /// <summary>
        /// The role checks run one after another and each sets the buttons outright, so a later
        /// check overrides an earlier one. The licence check at the end overrides every role for
        /// the wizard button.
        /// </summary>
        public void ZleceniaProdukcji_Przygotuj(Rola rola, Dictionary<RodzajModulu, bool> moduly)
        {
            buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

            if (rola == Rola.Analityk)
            {
                f_Zp_dodaj.Enabled = false;
                f_ZP_kreator.Enabled = false;
            }

            if (rola == Rola.Serwisant)
            {
                f_Zp_dodaj.Enabled = false;
                f_ZP_kreator.Enabled = false;
            }

            if (rola == Rola.Kierownik)
            {
                f_Zp_dodaj.Enabled = true;
            }

            if (rola == Rola.Kierownik)
            {
                // For a manager, adding stays enabled only when the current user's access level is
                // PelnyDostep or TylkoEdycja; any other level disables it, overriding the enable
                // just above.
                if (Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(Ustawienia.Handler.WybranyUżytkownik, null) != DostepDoZlecenProdukcji.PelnyDostep &&
                    Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(Ustawienia.Handler.WybranyUżytkownik, null) != DostepDoZlecenProdukcji.TylkoEdycja)
                {
                    f_Zp_dodaj.Enabled = false;
                }
                else { f_Zp_dodaj.Enabled = true; }

                // The wizard starts disabled for a manager and is enabled only when the
                // KreatorZlecen report is not forbidden for the user and the licence is not
                // KLIENT_PRODUKCJI.
                f_ZP_kreator.Enabled = false;

                if (!Ustawienia.Handler.ParametryIndywidualne.ZakazDostepuDoRaportu(Raporty.RodzajRaportu.KreatorZlecen, Ustawienia.Handler.WybranyUżytkownik))
                    if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != adLicencja.RodzajPosiadanejLicencji.KLIENT_PRODUKCJI)
                        f_ZP_kreator.Enabled = true;
            }

            if (rola == Rola.BezRoli)
            {
                f_Zp_dodaj.Enabled = false;
                f_ZP_kreator.Enabled = false;
            }

            if (rola == Rola.BezUprawnien)
            {
                f_Zp_dodaj.Enabled = false;
                f_ZP_kreator.Enabled = false;
            }

            // Runs after every role branch, so a KLIENT_PRODUKCJI licence disables the wizard
            // whatever the role.
            if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == adLicencja.RodzajPosiadanejLicencji.KLIENT_PRODUKCJI)
            {
                f_ZP_kreator.Enabled = false;
            }

            buffor.WyczyscBufory();

            ZleceniaProdukcji_OdswiezListe();
        }

        /// <summary>
        /// Chooses the loader by the selected page's caption text, so the strings must match the
        /// captions exactly. With no selected page or another caption, nothing is loaded.
        /// </summary>
        public void ZleceniaProdukcji_OdswiezListe()
        {
            if (xtraTabControl2.SelectedTabPage != null)
            {
                if (xtraTabControl2.SelectedTabPage.Text == "Aktualne")
                {
                    this.adGridScheme1_ZaladujListe(null, null);
                }
                if (xtraTabControl2.SelectedTabPage.Text == "Historia")
                {
                    this.adGridScheme2_ZaladujListe(null, null);
                }
            }
        }
        #endregion

        #region Zlecenia Produkcji

        [ProdukcjaNV(
        Name = "Podgląd zlecenia produkcji",
        ShortName = "Podgląd ZP",
        IconName = "rozbij_bloczek")]
        private void f_Zp_podglad_Click(object sender, EventArgs e)
        {
            // Takes the first selected row of the grid on the active page. Index 0 is assumed to
            // be the current-orders page; any other index uses the history grid. It reads the
            // Zlecenie object from column 0 of the underlying DataRow and opens it by Id. With no
            // selected row nothing happens, and any exception is swallowed silently.
            try
            {
                DataRowView wiersz = null;

                if (xtraTabControl2.SelectedTabPageIndex == 0)
                {
                    if (adGridScheme1.GridView.SelectedRowsCount > 0)
                    {

                        wiersz = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);

                        F_Zlecenie.PopUp(((Zlecenie)wiersz.Row.ItemArray[0]).Id);
                        // Flags the schedule view for a forced refresh after the dialog closes,
                        // then reloads this list. Unlike adding, the buffers are not cleared
                        // first.
                        Program.Kierownictwo_Glowne.z_Harmonogram301.WymusOdswiezenie = true;
                        ZleceniaProdukcji_OdswiezListe();
                    }
                }
                else
                {
                    if (adGridScheme2.GridView.SelectedRowsCount > 0)
                    {

                        wiersz = (DataRowView)adGridScheme2.GridView.GetRow(adGridScheme2.GridView.GetSelectedRows()[0]);

                        F_Zlecenie.PopUp(((Zlecenie)wiersz.Row.ItemArray[0]).Id);
                        Program.Kierownictwo_Glowne.z_Harmonogram301.WymusOdswiezenie = true;
                        ZleceniaProdukcji_OdswiezListe();
                    }
                }
            }
            catch { }
        }

        [ProdukcjaNV(
        Name = "Dodaj zlecenie produkcyjne",
        ShortName = "Dodaj ZP",
        IconName = "rozbij_bloczek")]
        private void f_Zp_dodaj_Click(object sender, EventArgs e)
        {
            try
            {
                // The list is cleared and reloaded only when the dialog returns OK; a cancelled
                // dialog leaves the grid untouched.
                if (F_Zlecenie.PopUp() == DialogResult.OK)
                {
                    buffor.WyczyscBufory();
                    ZleceniaProdukcji_OdswiezListe();
                }
            }
            catch { }
        }

        private void Z_ZleceniaProdukcji_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// e.Page is the page being switched to, so its list is loaded before it is shown. Unlike
        /// the click handlers this is not wrapped in try/catch, so errors here propagate.
        /// </summary>
        private void xtraTabControl2_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if (e.Page != null)
            {
                switch (e.Page.Text)
                {
                    case "Aktualne":
                        buffor.WyczyscBufory();
                        this.adGridScheme1_ZaladujListe(null, null);
                        break;
                    case "Historia":
                        buffor.WyczyscBufory();
                        this.adGridScheme2_ZaladujListe(null, null);
                        break;
                }
            }
        }

        /// <summary>
        /// Called by the grid for every cell of the current-orders view. Deadline colouring applies
        /// only to the Termin column and compares dates only, against the server's clock rather
        /// than the local one. All other cells, and Termin cells not yet due, fall through to
        /// status colouring. Example: an order due yesterday with status Wycofywane gets a pink
        /// Termin cell and blue on every other cell.
        /// </summary>
        private void adGridScheme1_GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                DataRowView wiersz = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);

                if (wiersz != null)
                {
                    Zlecenie zlecenie = (Zlecenie)wiersz.Row.ItemArray[0];

                    if (e.Column.FieldName == "Termin" && zlecenie.Termin.Date <= Program.BazaProdukcji.CzasSerwera().Date)
                    {
                        // Due today is marked yellow; the separate check below marks past dates
                        // pink. The two conditions cannot both hold, so at most one applies.
                        if (zlecenie.Termin.Date == Program.BazaProdukcji.CzasSerwera().Date)
                        {
                            // A cell whose incoming background is exactly ARGB (255, 250, 250,
                            // 250) gets a custom tone. Any other background gets the named colour.
                            // So the same meaning shows in two slightly different shades depending
                            // on the background the grid supplied.
                            if (e.Appearance.BackColor == Color.FromArgb(255, 250, 250, 250))
                            {
                                e.Appearance.BackColor = Color.FromArgb(255, 245, 240, 195);
                                e.Appearance.BackColor2 = Color.FromArgb(255, 245, 240, 195);
                            }
                            else
                            {
                                e.Appearance.BackColor = Color.LemonChiffon;
                                e.Appearance.BackColor2 = Color.LemonChiffon;
                            }
                        }

                        if (zlecenie.Termin.Date < Program.BazaProdukcji.CzasSerwera().Date)
                        {
                            if (e.Appearance.BackColor == Color.FromArgb(255, 250, 250, 250))
                            {
                                e.Appearance.BackColor = Color.FromArgb(255, 245, 182, 193);
                                e.Appearance.BackColor2 = Color.FromArgb(255, 245, 182, 193);
                            }
                            else
                            {
                                e.Appearance.BackColor = Color.Pink;
                                e.Appearance.BackColor2 = Color.Pink;
                            }
                        }
                    }
                    else
                    {
                        // Statuses other than Wycofywane and TylkoZapisane leave the appearance as
                        // the grid set it.
                        if (zlecenie.StatusZlecenia == StatusZlecenia.Wycofywane)
                        {
                            if (e.Appearance.BackColor == Color.FromArgb(255, 250, 250, 250))
                            {
                                e.Appearance.BackColor = Color.FromArgb(255, 147, 215, 235);
                                e.Appearance.BackColor2 = Color.FromArgb(255, 147, 215, 235);
                            }
                            else
                            {
                                e.Appearance.BackColor = Color.FromArgb(255, 157, 225, 245);
                                e.Appearance.BackColor2 = Color.FromArgb(255, 157, 225, 245);
                            }
                        }

                        if (zlecenie.StatusZlecenia == StatusZlecenia.TylkoZapisane)
                        {
                            if (e.Appearance.BackColor == Color.FromArgb(255, 250, 250, 250))
                            {
                                e.Appearance.BackColor = Color.FromArgb(255, 245, 240, 195);
                                e.Appearance.BackColor2 = Color.FromArgb(255, 245, 240, 195);
                            }
                            else
                            {
                                e.Appearance.BackColor = Color.LemonChiffon;
                                e.Appearance.BackColor2 = Color.LemonChiffon;
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Colours every cell of a history row by status: Zakonczone in green, AnulowaneZakonczone
        /// in pink, any other status unchanged. It uses the same two-shade rule keyed on the (250,
        /// 250, 250) background, and exceptions are swallowed.
        /// </summary>
        private void adGridScheme2_GridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                DataRowView wiersz = (DataRowView)adGridScheme2.GridView.GetRow(e.RowHandle);

                if (wiersz != null)
                {
                    Zlecenie zlecenie = (Zlecenie)wiersz.Row.ItemArray[0];

                    if (zlecenie.StatusZlecenia == StatusZlecenia.Zakonczone)
                    {
                        if (e.Appearance.BackColor == Color.FromArgb(255, 250, 250, 250))
                        {
                            e.Appearance.BackColor = Color.FromArgb(255, 134, 228, 134);
                            e.Appearance.BackColor2 = Color.FromArgb(255, 134, 228, 134);
                        }
                        else
                        {
                            e.Appearance.BackColor = Color.LightGreen;
                            e.Appearance.BackColor2 = Color.LightGreen;
                        }
                    }

                    if (zlecenie.StatusZlecenia == StatusZlecenia.AnulowaneZakonczone)
                    {
                        if (e.Appearance.BackColor == Color.FromArgb(255, 250, 250, 250))
                        {
                            e.Appearance.BackColor = Color.FromArgb(255, 245, 182, 193);
                            e.Appearance.BackColor2 = Color.FromArgb(255, 245, 182, 193);
                        }
                        else
                        {
                            e.Appearance.BackColor = Color.Pink;
                            e.Appearance.BackColor2 = Color.Pink;
                        }
                    }
                }
            }
            catch { }
        }

        #endregion

    }
}

/*
 * Shows price lists in a filtered grid and runs the actions on them: creating and editing through
 * the F_NowyCennik dialog, deleting after confirmation, and writing a list's positions to a chosen
 * price level in Subiekt GT. Cenniki_Przygotuj fills the grid and switches off the changing
 * actions for users without the Handlowiec module. Each action that can change data ends by
 * calling adGridScheme1_ZaladujListe, which also handles the grid's own reload event. That method
 * builds the filter options once, fetches price lists through the user and date filters, and
 * rebinds the grid to a DataTable whose first column carries the Cennik object. The handlers then
 * read that object back through ItemArray[0].
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Drawing.Printing;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Repository;

using adKontrolki;
using adKontrolki.GridScheme;
using adKontrolki.Okna;
using adKontrolkiADVv2;

using tordeTo.Encje;

using adBazaProdukcja;
using adBazaProdukcja.Encje;

using soldeRio;


namespace Produkcja.Interfejs.Kierownictwo.Cenniki
{
    /// <summary>
    /// Managers' screen that lists price lists and lets them add, open, delete them or push their
    /// prices to Subiekt GT.
    /// </summary>
    public class Z_Cenniki : UserControl
    {
        #region Konstruktor

        /// <summary>
        /// Only builds the controls; the grid stays empty until Cenniki_Przygotuj loads it.
        /// </summary>
        public Z_Cenniki()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ustawienia modułu przed jago uruchomieniem
        /// </summary>
        public void Cenniki_Przygotuj(Rola rola, Dictionary<RodzajModulu, bool> moduly)
        {
            // The handler ignores its arguments, so nulls are enough here.
            adGridScheme1_ZaladujListe(null, null);

            // The dictionary must contain the Cenniki key. Without the module, only preview stays
            // enabled.
            if (!moduly[RodzajModulu.Handlowiec])
            {
                // Preview and the row double-click stay active, so the edit dialog can still be
                // opened without the module.
                f_usun_cennik.Enabled = false;
                f_ustaw_w_GT.Enabled = false;
                f_Zp_dodaj.Enabled = false;
            }            
        }

        #endregion 

        #region Zdarzenia - Cenniki - zakładka

        /// <summary>
        /// Opens the first selected price list by its Id. Any exception is swallowed, so a failure
        /// leaves the screen unchanged and shows no message.
        /// </summary>
        private void f_Zp_podglad_Click(object sender, EventArgs e)
        {
            try
            {
                DataRowView w = null;
                // Only the first selected row is used, even though the grid allows multiselect.
                if (adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    // GetSelectedRows returns row handles, and GetRow turns a handle into the
                    // bound DataRowView, whose first item is the Cennik placed there by the
                    // reload.
                    w = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                    // The list is reloaded whatever the dialog returns, because the entry may have
                    // been changed before closing.
                    if (F_NowyCennik.PopUp(((Cennik)w.Row.ItemArray[0]).Id) == DialogResult.OK)
                    { }
                    adGridScheme1_ZaladujListe(sender, e);
                }
            }
            catch { }
        }

        /// <summary>
        /// Calling PopUp without an Id opens the dialog for a new price list rather than an
        /// existing one.
        /// </summary>
        private void f_Zp_dodaj_Click(object sender, EventArgs e)
        {
            try
            {
                // The list is reloaded after the dialog whatever it returns.
                if (F_NowyCennik.PopUp() == DialogResult.OK)
                { }

                adGridScheme1_ZaladujListe(sender, e);
            }
            catch { }
        }
        
        /// <summary>
        /// RowClick fires on every click, and e.Clicks counts them, so only the second click of a
        /// double-click opens the dialog. The row comes from e.RowHandle, so this opens the clicked
        /// row even when the selection is elsewhere.
        /// </summary>
        private void adGridScheme1_GridView_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            try
            {
                // Two clicks means a double-click opens the same edit dialog as preview.
                if (e.Clicks == 2)
                {
                    DataRowView w = (DataRowView)adGridScheme1.GridView.GetRow(e.RowHandle);
                    if (F_NowyCennik.PopUp(((Cennik)w.Row.ItemArray[0]).Id) == DialogResult.OK)
                    { }
                    adGridScheme1_ZaladujListe(sender, e);
                }
            }
            catch { }
        }

        private void adGridScheme1_GridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
        }

        /// <summary>
        /// Deletes the first selected price list after a Yes/No prompt that shows its name.
        /// Exceptions are swallowed, as in the other handlers.
        /// </summary>
        private void f_usun_cennik_Click(object sender, EventArgs e)
        {
            try
            {
                DataRowView w = null;
                if (adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    w = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                    Cennik c = (Cennik)w.Row.ItemArray[0];
                

                    // The reload runs only after a confirmed deletion, whether it succeeded or
                    // not.
                    if (MessageBox.Show("Usuniąć Cennik: " + c.Nazwa, "Usuwanie Cennika", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The three database handles from Program are passed along with the Id,
                        // and the boolean result chooses which message is shown.
                        if (Cennik.Usun(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, c.Id))
                        {
                            MessageBox.Show("Cennik usunięty", "Usuwanie Cennika", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show("Błąd usuwania Cennika", "Usuwanie Cennika", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        adGridScheme1_ZaladujListe(sender, e);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs in order: confirm, fetch the price levels, let the user pick one, then write the
        /// prices. Unlike the other handlers, it reports exceptions in a message box. No branch
        /// reloads the grid.
        /// </summary>
        private void f_ustaw_w_GT_Click(object sender, EventArgs e)
        {
            try
            {
                DataRowView w = null;
                if (adGridScheme1.GridView.SelectedRowsCount > 0)
                {
                    w = (DataRowView)adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                    Cennik c = (Cennik)w.Row.ItemArray[0];


                    if (MessageBox.Show("Wgrać ceny z cennika: " + c.Nazwa + " do Subiekta GT/Navireo?", "Wgrywanie cen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        string h;
                        IPoziomCenyERP[] pce;
                        // If this fails, h holds the error text that is appended to the message.
                        if (Program.BazaMagazyn.PoziomyCen.PobierzPoziomyCen(out pce, out h))
                        {
                            // The using block disposes the list box once the dialog ends, and also
                            // on the early return.
                            using (adInputListBox<IPoziomCenyERP> wybor = new adInputListBox<IPoziomCenyERP>())
                            {
                                // The prompt shows every fetched level. ResultValue is read only
                                // after OK.
                                if (wybor.ShowDialog("Wybierz poziom cen", "Coziom cen na który zostanie wgrany cennik:", pce, "(wybierz poziom cen)") == System.Windows.Forms.DialogResult.OK)
                                {
                                    // All positions of the price list are written at the chosen
                                    // price level, with this control's form as the owner window.
                                    if(SferaSubiekt.Sfera.UstawCeneWGT(out h, FindForm(), c.Pozycje.ToArray(), wybor.ResultValue))
                                    {
                                        MessageBox.Show("Ceny zaktualizowane", "Aktualizacja cen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    }
                                    else
                                    {
                                        MessageBox.Show("Błąd wgrywania cennika do Navireo" + h, "Błąd Navireo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                                else
                                {
                                    // Cancelling the level choice ends the action without any
                                    // message.
                                    Application.DoEvents(); return;
                                }
                            }
                        }
                        else
                        {
                            // h is appended straight after the text with no separator, so the
                            // error reads joined to the message.
                            MessageBox.Show("Błąd pobierania listy poziomów cen" + h, "Błąd bazy", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches anything thrown while fetching levels, choosing one, or writing prices,
                // and shows the exception text.
                MessageBox.Show("Błąd wgrywania cen: " + ex.Message, "Wgrywanie cen", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region Zdarzenia - Cenniki - GridScheme

        /// <summary>
        /// Reloads the price list grid using the current user and date filters. It also handles the
        /// grid's own reload event.
        /// </summary>
        private void adGridScheme1_ZaladujListe(object sender, System.EventArgs e)
        {
            // If loading fails, this stays null, the table-building block is skipped, and the grid
            // keeps its previous rows.
            Cennik[] czasowki = null;
            // Filter options are built only on the first load. Later reloads keep the user's
            // current choices.
            if (!adGridScheme1.FiltryWczytane)
            {
                Uzytkownik[] userzy;
                Uzytkownik.Wczytaj_Wszystkich(out userzy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                // Only users with the Cenniki module are offered as creator or updater.
                userzy = userzy.Where(u => u.MaModul(RodzajModulu.Handlowiec)).ToArray();

                // Filtr1 filters by creator and Filtr2 by updater, as the pairing in WylaczFiltry
                // shows. Both get the same user options.
                adGridScheme1.Filtr1.NapisDefault = "(dowolnego)";
                adGridScheme1.Filtr1.WartoscDefault = null;
                if (userzy.Count() > 0)  // Grupa (czyli user)
                {
                    // Options are sorted by first name. Each one displays ToString and carries the
                    // Uzytkownik itself as its value, which is cast back when the list is loaded.
                    foreach (Uzytkownik grupa in userzy.OrderBy(p => p.Imie))
                    {
                        adGridScheme1.Filtr1.DodajOpcje(new FiltrOpcja(grupa.ToString(), grupa, false), false, false, -1);
                    }
                }

                adGridScheme1.Filtr2.NapisDefault = "(dowolnego)";
                adGridScheme1.Filtr2.WartoscDefault = null;
                if (userzy.Count() > 0)  // Grupa (czyli user)
                {
                    foreach (Uzytkownik grupa in userzy.OrderBy(p => p.Imie))
                    {
                        adGridScheme1.Filtr2.DodajOpcje(new FiltrOpcja(grupa.ToString(), grupa, false), false, false, -1);
                    }
                }

                // Only the two date filters are made visible here; Filtr3 to Filtr5 and FiltrDaty3
                // stay hidden as the designer sets them.
                adGridScheme1.FiltrDaty1.Visible = true;
                adGridScheme1.FiltrDaty2.Visible = true;
                // The update date filter starts on a time period, and that choice becomes its
                // default. It is set without raising Wybrano: the event reloads this list, which
                // would enter this set-up again before FiltryWczytane is true.
                adGridScheme1.FiltrDaty2.UstawWartosc(adFiltrDaty.adRodzajDaty.DowolnyOkres, true);
                adGridScheme1.FiltrDaty2.OpcjaDomyslna = adGridScheme1.FiltrDaty2.WybranaOpcja;
                // Setting this marks the setup as done, so later reloads skip straight to
                // fetching.
                adGridScheme1.FiltryWczytane = true;
            }

            // The layout is saved before the columns are cleared and the source rebound, and
            // restored after. The restore runs even when loading fails.
            adGridScheme1.ZalpamietajUklad();
            // An unchosen option or a null value (the "(dowolnego)" entry) means no filter on that
            // user.
            if (Cennik.Wczytaj_WgSzefaAktualizujacyUtworzoneZaktualizowane(out czasowki, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,
                adGridScheme1.Filtr1.WybranaOpcja == null || adGridScheme1.Filtr1.WybranaOpcja.Wartosc == null ? null : (Uzytkownik)adGridScheme1.Filtr1.WybranaOpcja.Wartosc,
                adGridScheme1.Filtr2.WybranaOpcja == null || adGridScheme1.Filtr2.WybranaOpcja.Wartosc == null ? null : (Uzytkownik)adGridScheme1.Filtr2.WybranaOpcja.Wartosc,
                adGridScheme1.FiltrDaty1,
                adGridScheme1.FiltrDaty2))
            {
                // Column names are shown as the grid headers, because the columns are regenerated
                // from this table on every reload.
                DataTable dt = new DataTable();
                dt.Columns.Add("Cennik", typeof(Cennik));
                dt.Columns.Add("Nazwa", typeof(string));
                dt.Columns.Add("Utworzono", typeof(DateTime));
                dt.Columns.Add("Utworzony przez", typeof(string));
                dt.Columns.Add("Aktualizacja", typeof(DateTime));
                dt.Columns.Add("Aktualizowany przez", typeof(string));
                               
                // Rows are added in name order; the grid may re-sort them by its own column
                // settings.
                foreach (Cennik z in czasowki.OrderBy(z => z.Nazwa))
                {
                    // Values must follow the column order defined above.
                    dt.Rows.Add(new object[] { z, z.Nazwa, z.DataUtworzenia, z.Użytkownik, z.DataAktualizacji, z.Aktualizujący });
                }

                // BeginUpdate and EndUpdate bracket the rebind so the grid redraws once. The
                // columns are cleared so they are rebuilt from the new table instead of keeping
                // stale definitions.
                adGridScheme1.GridControl.BeginUpdate();
                adGridScheme1.GridView.Columns.Clear();
                // Setting null first drops the old binding before the new table is assigned.
                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = dt;
                // Column 0 holds the Cennik object that every button handler reads through
                // ItemArray[0]. It is hidden except in service mode, so it must stay first.
                if (!Ustawienia.Handler.TrybSerwisowy) adGridScheme1.UkryjCalkowicieKolumny(new int[] { 0 });
                // Indices 2 and 4 are the creation and update date columns.
                adGridScheme1.UstawTypDatyCzasu(new int[] { 2, 4 });
                // The index list and the filter list are paired by position: column 2 with
                // FiltrDaty1, 3 with Filtr1, 4 with FiltrDaty2 and 5 with Filtr2. Reordering the
                // table columns means updating both lists.
                adGridScheme1.WylaczFiltry(new int[] { 2, 3, 4, 5 }, 
                    new adFiltr[] { adGridScheme1.FiltrDaty1, adGridScheme1.Filtr1, adGridScheme1.FiltrDaty2, adGridScheme1.Filtr2 });
                // Closes the BeginUpdate above. Because it sits inside the success branch, it runs
                // only when loading succeeded.
                adGridScheme1.GridControl.EndUpdate();
            }
            // Restores the layout saved by ZalpamietajUklad onto whatever columns exist now: the
            // new ones on success, the old ones on failure.
            adGridScheme1.PrzywrocUklad();
        }

        #endregion

        /// <summary>
        /// Disposes the designer component container when it exists, then lets the base class
        /// dispose the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Kod generowany przez projektanta składników

        /// <summary>
        /// Builds a two-row layout. The top row holds the grouped grid, and the bottom 55-pixel row
        /// holds the four action buttons. It wires the four Click handlers plus the grid's RowClick
        /// and ZaladujListe events. The grid is read-only, allows multiselect and always shows the
        /// find panel. FiltryWczytane starts false, so the first reload builds the filters.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Z_Cenniki));
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.f_usun_cennik = new DevExpress.XtraEditors.SimpleButton();
            this.f_ustaw_w_GT = new DevExpress.XtraEditors.SimpleButton();
            this.f_Zp_podglad = new DevExpress.XtraEditors.SimpleButton();
            this.f_Zp_dodaj = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl12 = new adKontrolki.adGrupa();
            this.adGridScheme1 = new adKontrolkiADVv2.adGridSchemeAdv();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl12)).BeginInit();
            this.groupControl12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.tableLayoutPanel3.Controls.Add(this.f_usun_cennik, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_ustaw_w_GT, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_Zp_podglad, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.f_Zp_dodaj, 3, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 535);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(1020, 49);
            this.tableLayoutPanel3.TabIndex = 7;
            // 
            // f_usun_cennik
            // 
            this.f_usun_cennik.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_usun_cennik.Appearance.Options.UseFont = true;
            this.f_usun_cennik.Dock = System.Windows.Forms.DockStyle.Left;
            this.f_usun_cennik.Image = global::Produkcja.Properties.Resources.delete;
            this.f_usun_cennik.Location = new System.Drawing.Point(3, 3);
            this.f_usun_cennik.Name = "f_usun_cennik";
            this.f_usun_cennik.Size = new System.Drawing.Size(230, 43);
            this.f_usun_cennik.TabIndex = 12;
            this.f_usun_cennik.Text = "&Usuń cennik";
            this.f_usun_cennik.Click += new System.EventHandler(this.f_usun_cennik_Click);
            // 
            // f_ustaw_w_GT
            // 
            this.f_ustaw_w_GT.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_ustaw_w_GT.Appearance.Options.UseFont = true;
            this.f_ustaw_w_GT.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_ustaw_w_GT.Image = global::Produkcja.Properties.Resources.karta_limitowa_321;
            this.f_ustaw_w_GT.Location = new System.Drawing.Point(333, 3);
            this.f_ustaw_w_GT.Name = "f_ustaw_w_GT";
            this.f_ustaw_w_GT.Size = new System.Drawing.Size(224, 43);
            this.f_ustaw_w_GT.TabIndex = 11;
            this.f_ustaw_w_GT.Text = "&Ustaw w GT";
            this.f_ustaw_w_GT.Click += new System.EventHandler(this.f_ustaw_w_GT_Click);
            // 
            // f_Zp_podglad
            // 
            this.f_Zp_podglad.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_Zp_podglad.Appearance.Options.UseFont = true;
            this.f_Zp_podglad.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_Zp_podglad.Image = global::Produkcja.Properties.Resources.szukaj32;
            this.f_Zp_podglad.Location = new System.Drawing.Point(563, 3);
            this.f_Zp_podglad.Name = "f_Zp_podglad";
            this.f_Zp_podglad.Size = new System.Drawing.Size(224, 43);
            this.f_Zp_podglad.TabIndex = 10;
            this.f_Zp_podglad.Text = "&Podgląd cennika";
            this.f_Zp_podglad.Click += new System.EventHandler(this.f_Zp_podglad_Click);
            // 
            // f_Zp_dodaj
            // 
            this.f_Zp_dodaj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_Zp_dodaj.Appearance.Options.UseFont = true;
            this.f_Zp_dodaj.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_Zp_dodaj.Image = global::Produkcja.Properties.Resources.Add24;
            this.f_Zp_dodaj.Location = new System.Drawing.Point(793, 3);
            this.f_Zp_dodaj.Name = "f_Zp_dodaj";
            this.f_Zp_dodaj.Size = new System.Drawing.Size(224, 43);
            this.f_Zp_dodaj.TabIndex = 9;
            this.f_Zp_dodaj.Text = "&Dodaj cennik";
            this.f_Zp_dodaj.Click += new System.EventHandler(this.f_Zp_dodaj_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.groupControl12, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1026, 587);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // groupControl12
            // 
            this.groupControl12.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.groupControl12.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl12.Appearance.Options.UseBackColor = true;
            this.groupControl12.Appearance.Options.UseFont = true;
            this.groupControl12.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.groupControl12.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.groupControl12.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupControl12.AppearanceCaption.Options.UseBackColor = true;
            this.groupControl12.AppearanceCaption.Options.UseFont = true;
            this.groupControl12.CaptionImage = global::Produkcja.Properties.Resources.M_CennikiM;
            this.groupControl12.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.groupControl12.CaptionKolor = adKontrolki.ZestawKolorow.Morski_Szefostwo;
            this.groupControl12.Controls.Add(this.adGridScheme1);
            this.groupControl12.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.groupControl12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl12.HasloWiki = "Zakładka_cenniki";
            this.groupControl12.Location = new System.Drawing.Point(3, 3);
            this.groupControl12.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.groupControl12.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupControl12.Name = "groupControl12";
            this.groupControl12.Size = new System.Drawing.Size(1020, 526);
            this.groupControl12.TabIndex = 6;
            this.groupControl12.Text = "Cenniki";
            this.groupControl12.Zwiniety = false;
            this.groupControl12.ZwinOdwrotneIkony = false;
            this.groupControl12.ZwinRozwin = false;
            // 
            // adGridScheme1
            // 
            this.adGridScheme1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGridScheme1.Filtr1.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr1.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme1.Filtr1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr1.Name = "adFiltr1";
            this.adGridScheme1.Filtr1.Napis = "użytkownika:";
            this.adGridScheme1.Filtr1.NapisDefault = "(dowolnego)";
            this.adGridScheme1.Filtr1.NapisWartości = "(dowolnego)";
            this.adGridScheme1.Filtr1.Size = new System.Drawing.Size(154, 14);
            this.adGridScheme1.Filtr1.TabIndex = 0;
            this.adGridScheme1.Filtr1.WartoscDefault = null;
            // 
            // adGridScheme1.Filtr2
            // 
            this.adGridScheme1.Filtr2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr2.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr2.Location = new System.Drawing.Point(154, 3);
            this.adGridScheme1.Filtr2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr2.Name = "adFiltr2";
            this.adGridScheme1.Filtr2.Napis = ", aktualizowane przez:";
            this.adGridScheme1.Filtr2.NapisDefault = "(dowolnego)";
            this.adGridScheme1.Filtr2.NapisWartości = "(dowolnego)";
            this.adGridScheme1.Filtr2.Size = new System.Drawing.Size(199, 14);
            this.adGridScheme1.Filtr2.TabIndex = 1;
            this.adGridScheme1.Filtr2.WartoscDefault = null;
            // 
            // adGridScheme1.Filtr3
            // 
            this.adGridScheme1.Filtr3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr3.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr3.Location = new System.Drawing.Point(225, 3);
            this.adGridScheme1.Filtr3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr3.Name = "adFiltr3";
            this.adGridScheme1.Filtr3.Napis = ", o statusie:";
            this.adGridScheme1.Filtr3.NapisDefault = "(dowolnym)";
            this.adGridScheme1.Filtr3.NapisWartości = "(dowolnym)";
            this.adGridScheme1.Filtr3.Size = new System.Drawing.Size(85, 14);
            this.adGridScheme1.Filtr3.TabIndex = 1;
            this.adGridScheme1.Filtr3.Visible = false;
            this.adGridScheme1.Filtr3.WartoscDefault = null;
            // 
            // adGridScheme1.Filtr4
            // 
            this.adGridScheme1.Filtr4.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr4.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr4.Location = new System.Drawing.Point(310, 3);
            this.adGridScheme1.Filtr4.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr4.Name = "adFiltr4";
            this.adGridScheme1.Filtr4.Napis = "filtr4";
            this.adGridScheme1.Filtr4.NapisDefault = ", kierownika:";
            this.adGridScheme1.Filtr4.NapisWartości = ", kierownika:";
            this.adGridScheme1.Filtr4.Size = new System.Drawing.Size(49, 14);
            this.adGridScheme1.Filtr4.TabIndex = 1;
            this.adGridScheme1.Filtr4.Visible = false;
            this.adGridScheme1.Filtr4.WartoscDefault = null;
            // 
            // adGridScheme1.Filtr5
            // 
            this.adGridScheme1.Filtr5.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.Filtr5.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.Filtr5.Location = new System.Drawing.Point(359, 3);
            this.adGridScheme1.Filtr5.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.Filtr5.Name = "adFiltr5";
            this.adGridScheme1.Filtr5.Napis = "filtr5";
            this.adGridScheme1.Filtr5.NapisDefault = "(dowolna)";
            this.adGridScheme1.Filtr5.NapisWartości = "(dowolna)";
            this.adGridScheme1.Filtr5.Size = new System.Drawing.Size(49, 14);
            this.adGridScheme1.Filtr5.TabIndex = 1;
            this.adGridScheme1.Filtr5.Visible = false;
            this.adGridScheme1.Filtr5.WartoscDefault = null;
            // 
            // adGridScheme1.FiltrDaty1
            // 
            this.adGridScheme1.FiltrDaty1.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty1.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty1.Location = new System.Drawing.Point(0, 3);
            this.adGridScheme1.FiltrDaty1.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty1.Name = "adFiltrDaty1";
            this.adGridScheme1.FiltrDaty1.Napis = "utworzone w okresie:";
            this.adGridScheme1.FiltrDaty1.NapisDefault = "(dowolnym)";
            this.adGridScheme1.FiltrDaty1.NapisWartości = "(dowolnym)";
            this.adGridScheme1.FiltrDaty1.Size = new System.Drawing.Size(191, 14);
            this.adGridScheme1.FiltrDaty1.TabIndex = 0;
            this.adGridScheme1.FiltrDaty1.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            // 
            // adGridScheme1.FiltrDaty2
            // 
            this.adGridScheme1.FiltrDaty2.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty2.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty2.Location = new System.Drawing.Point(191, 3);
            this.adGridScheme1.FiltrDaty2.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty2.Name = "adFiltrDaty2";
            this.adGridScheme1.FiltrDaty2.Napis = ", zaktualizowane w okresie:";
            this.adGridScheme1.FiltrDaty2.NapisDefault = "(dowolnym)";
            this.adGridScheme1.FiltrDaty2.NapisWartości = "(dowolnym)";
            this.adGridScheme1.FiltrDaty2.Size = new System.Drawing.Size(220, 14);
            this.adGridScheme1.FiltrDaty2.TabIndex = 0;
            this.adGridScheme1.FiltrDaty2.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            // 
            // adGridScheme1.FiltrDaty3
            // 
            this.adGridScheme1.FiltrDaty3.adGridView = this.adGridScheme1.GridControl;
            this.adGridScheme1.FiltrDaty3.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.FiltrDaty3.Location = new System.Drawing.Point(289, 3);
            this.adGridScheme1.FiltrDaty3.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.adGridScheme1.FiltrDaty3.Name = "adFiltrDaty3";
            this.adGridScheme1.FiltrDaty3.Napis = ", z okresu:";
            this.adGridScheme1.FiltrDaty3.NapisDefault = "(dowolny)";
            this.adGridScheme1.FiltrDaty3.NapisWartości = "(dowolny)";
            this.adGridScheme1.FiltrDaty3.Size = new System.Drawing.Size(78, 14);
            this.adGridScheme1.FiltrDaty3.TabIndex = 0;
            this.adGridScheme1.FiltrDaty3.Visible = false;
            this.adGridScheme1.FiltrDaty3.WartoscDefault = adKontrolki.GridScheme.adFiltrDaty.adRodzajDaty.Dowolny;
            this.adGridScheme1.FiltryWczytane = false;
            // 
            // adGridScheme1.GridButton
            // 
            this.adGridScheme1.GridButton.FlatAppearance.BorderSize = 0;
            this.adGridScheme1.GridButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.adGridScheme1.GridButton.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGridScheme1.GridButton.ForeColor = System.Drawing.SystemColors.Control;
            this.adGridScheme1.GridButton.GridControl = this.adGridScheme1.GridControl;
            this.adGridScheme1.GridButton.Image = ((System.Drawing.Image)(resources.GetObject("adGridScheme1.GridButton.Image")));
            this.adGridScheme1.GridButton.Location = new System.Drawing.Point(3, 3);
            this.adGridScheme1.GridButton.Name = "adGridButton1";
            this.adGridScheme1.GridButton.Size = new System.Drawing.Size(42, 33);
            this.adGridScheme1.GridButton.TabIndex = 0;
            this.adGridScheme1.GridButton.Text = " ";
            this.adGridScheme1.GridButton.UseVisualStyleBackColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.ForeColor = System.Drawing.Color.Gray;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.ForeColor = System.Drawing.Color.Blue;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.Empty.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.adGridScheme1.GridView.Appearance.EvenRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.adGridScheme1.GridView.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.EvenRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FilterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FilterPanel.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FilterPanel.ForeColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.FilterPanel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.adGridScheme1.GridView.Appearance.FilterPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FilterPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FixedLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FixedLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.adGridScheme1.GridView.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.adGridScheme1.GridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FooterPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.adGridScheme1.GridView.Appearance.FooterPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme1.GridView.Appearance.GroupButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme1.GridView.Appearance.GroupButton.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.GroupButton.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(195)))), ((int)(((byte)(210)))));
            this.adGridScheme1.GridView.Appearance.GroupFooter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(195)))), ((int)(((byte)(210)))));
            this.adGridScheme1.GridView.Appearance.GroupFooter.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.GroupFooter.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(65)))), ((int)(((byte)(65)))), ((int)(((byte)(65)))));
            this.adGridScheme1.GridView.Appearance.GroupPanel.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.adGridScheme1.GridView.Appearance.GroupPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseFont = true;
            this.adGridScheme1.GridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(199)))), ((int)(((byte)(224)))), ((int)(((byte)(250)))));
            this.adGridScheme1.GridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.GroupRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.adGridScheme1.GridView.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 8F);
            this.adGridScheme1.GridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseFont = true;
            this.adGridScheme1.GridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.HorzLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme1.GridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.OddRow.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.OddRow.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.adGridScheme1.GridView.Appearance.OddRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.OddRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Preview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.adGridScheme1.GridView.Appearance.Preview.BackColor2 = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(128)))), ((int)(((byte)(151)))));
            this.adGridScheme1.GridView.Appearance.Preview.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.Preview.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.Row.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.Row.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.Row.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.RowSeparator.BackColor = System.Drawing.Color.White;
            this.adGridScheme1.GridView.Appearance.RowSeparator.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(205)))), ((int)(((byte)(220)))));
            this.adGridScheme1.GridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(229)))), ((int)(((byte)(255)))));
            this.adGridScheme1.GridView.Appearance.SelectedRow.ForeColor = System.Drawing.Color.Black;
            this.adGridScheme1.GridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.adGridScheme1.GridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.adGridScheme1.GridView.Appearance.VertLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(200)))));
            this.adGridScheme1.GridView.Appearance.VertLine.Options.UseBackColor = true;
            this.adGridScheme1.GridView.GridControl = this.adGridScheme1.GridControl;
            this.adGridScheme1.GridView.Name = "gridView2";
            this.adGridScheme1.GridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.adGridScheme1.GridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.adGridScheme1.GridView.OptionsBehavior.Editable = false;
            this.adGridScheme1.GridView.OptionsBehavior.ReadOnly = true;
            this.adGridScheme1.GridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.adGridScheme1.GridView.OptionsFind.FindMode = DevExpress.XtraEditors.FindMode.Always;
            this.adGridScheme1.GridView.OptionsSelection.MultiSelect = true;
            this.adGridScheme1.GridView.OptionsView.EnableAppearanceEvenRow = true;
            this.adGridScheme1.GridView.OptionsView.EnableAppearanceOddRow = true;
            this.adGridScheme1.GridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.adGridScheme1.GridView.OptionsView.ShowFooter = true;
            this.adGridScheme1.GridView.OptionsView.ShowGroupPanel = false;
            this.adGridScheme1.GridView.PaintStyleName = "Skin";
            this.adGridScheme1.GridView.RowClick += new DevExpress.XtraGrid.Views.Grid.RowClickEventHandler(this.adGridScheme1_GridView_RowClick);
            this.adGridScheme1.HasloWiki = null;
            this.adGridScheme1.Licznik = true;
            this.adGridScheme1.Location = new System.Drawing.Point(2, 29);
            this.adGridScheme1.Name = "adGridScheme1";
            this.adGridScheme1.NapisFiltrów = "Cenniki";
            // 
            // adGridScheme1.Save
            // 
            this.adGridScheme1.Save.Grid = null;
            this.adGridScheme1.Save.Location = new System.Drawing.Point(0, 0);
            this.adGridScheme1.Save.Margin = new System.Windows.Forms.Padding(0);
            this.adGridScheme1.Save.Name = "adSave1";
            this.adGridScheme1.Save.Size = new System.Drawing.Size(24, 25);
            this.adGridScheme1.Save.TabIndex = 4;
            this.adGridScheme1.Size = new System.Drawing.Size(1016, 495);
            this.adGridScheme1.SufixUkladu = "";
            this.adGridScheme1.TabIndex = 8;
            this.adGridScheme1.ZamienFiltry = false;
            this.adGridScheme1.ZapisFiltrow = true;
            this.adGridScheme1.ZaladujListe += new System.EventHandler(this.adGridScheme1_ZaladujListe);
            // 
            // Z_Cenniki
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Z_Cenniki";
            this.Size = new System.Drawing.Size(1026, 587);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl12)).EndInit();
            this.groupControl12.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adGridScheme1.GridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private adGrupa groupControl12;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.SimpleButton f_Zp_podglad;
        private DevExpress.XtraEditors.SimpleButton f_Zp_dodaj;
        /// <summary>
        /// Grid wrapper that owns the filters, the layout saving and the reload event used
        /// throughout this control.
        /// </summary>
        private adGridSchemeAdv adGridScheme1;
        private DevExpress.XtraEditors.SimpleButton f_ustaw_w_GT;
        private DevExpress.XtraEditors.SimpleButton f_usun_cennik;
        /// <summary>
        /// InitializeComponent never assigns this, so the null check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}

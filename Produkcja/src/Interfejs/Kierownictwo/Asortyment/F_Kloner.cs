/*
 * Offers a checklist of the parts of a stock card and clones the card with the checked parts.
 * PopUp loads the source card into the towar field and adds one PoleTw item per part, each with a
 * Rodzaj number and a check state from the user's saved choices. It then shows the form modally;
 * the clone handler reads towar, so the form is opened through PopUp. f_dalej_Click maps the
 * checked numbers from 1 to 24, saves them and calls Sfera.KlonujTowar, and it can then copy the
 * current production norms and their attachments onto the new card.
 */
using tordeTo.Encje;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using adKontrolki;
using adWspolne;
using adBazaProdukcja.Encje;
using Produkcja.SferaSubiekt;
using System.ComponentModel;
using DevExpress.XtraEditors;

namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    public class F_Kloner : Form
    {
        public F_Kloner()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returns Abort after a message when the source card cannot be loaded. Otherwise returns
        /// the result of the modal dialog.
        /// </summary>
        public static DialogResult PopUp(int id_towaru)
        {
            // The using block disposes the form once ShowDialog returns, on both paths; the result
            // is returned as a value.
            using (F_Kloner f = new F_Kloner())
            {
                string blad;
                ITowarERP towar;
                // The error text in blad is not shown; a failed load gets only a fixed message.
                if (Program.BazaMagazyn.Towary.PobierzTowar(out towar, out blad, id_towaru))
                {
                    // towar must be set before the dialog opens, because f_dalej_Click clones from
                    // this field.
                    f.towar = towar;
                    // The group caption gains the source symbol and name, so the user sees which
                    // card is being copied.
                    f.adGrupa1.Text += ": " + towar.Symbol + " - " + towar.Nazwa;

                    // This is the current user's saved list of checked Rodzaj numbers.
                    int[] wybrane = Ustawienia.Handler.ParametryIndywidualne.WybraneHaczykiKlonowaniaKartotek(Ustawienia.Handler.WybranyUżytkownik);
                    // The Rodzaj number, not the label, is what gets saved and what keys the map
                    // in f_dalej_Click, so each number must stay tied to the same card part. Items
                    // appear in the order they are added.
                    f.f_lista.Items.Add(new PoleTw { Rodzaj = 1, Nazwa = "Rodzaj - " + towar.Rodzaj }, wybrane.Contains(1) ? CheckState.Checked : CheckState.Unchecked);
                    f.f_lista.Items.Add(new PoleTw { Rodzaj = 2, Nazwa = "Symbol - " + towar.Symbol }, wybrane.Contains(2) ? CheckState.Checked : CheckState.Unchecked);
                    f.f_lista.Items.Add(new PoleTw { Rodzaj = 3, Nazwa = "Nazwa - " + towar.Nazwa }, wybrane.Contains(3) ? CheckState.Checked : CheckState.Unchecked);
                    f.f_lista.Items.Add(new PoleTw { Rodzaj = 4, Nazwa = "Grupa - " + (towar.GrupaTowaru != null ? towar.GrupaTowaru.Nazwa : "---") }, wybrane.Contains(4) ? CheckState.Checked : CheckState.Unchecked);
                    // The counts in the labels are read from the source card when the dialog opens
                    // and are not refreshed.
                    f.f_lista.Items.Add(new PoleTw { Rodzaj = 5, Nazwa = "Cechy (" + towar.Cechy.Count() + ")" }, wybrane.Contains(5) ? CheckState.Checked : CheckState.Unchecked);
                    f.f_lista.Items.Add(new PoleTw { Rodzaj = 6, Nazwa = "Składniki (" + adBazaProdukcja.BazaSubiektExt.Skladniki(towar, null, null).Count() + ")" }, wybrane.Contains(6) ? CheckState.Checked : CheckState.Unchecked);
                    f.f_lista.Items.Add(new PoleTw { Rodzaj = 7, Nazwa = "Opis - " + towar.Opis }, wybrane.Contains(7) ? CheckState.Checked : CheckState.Unchecked);
                    // Unlike the other items, this one gets no saved state, so the unit of measure
                    // always opens unchecked.
                    f.f_lista.Items.Add(new PoleTw { Rodzaj = 8, Nazwa = "Jednosta miary - " + towar.Jm });
                    f.f_lista.Items.Add(new PoleTw { Rodzaj = 9, Nazwa = "PKWiU - " + towar.PKWiU }, wybrane.Contains(9) ? CheckState.Checked : CheckState.Unchecked);
                    f.f_lista.Items.Add(new PoleTw { Rodzaj = 10, Nazwa = "Stawka Vat sprzedaży - " + towar.VatSp.Nazwa }, wybrane.Contains(10) ? CheckState.Checked : CheckState.Unchecked);
                    f.f_lista.Items.Add(new PoleTw { Rodzaj = 11, Nazwa = "Stawka Vat zakupu - " + towar.VatZak.Nazwa }, wybrane.Contains(11) ? CheckState.Checked : CheckState.Unchecked);
                    f.f_lista.Items.Add(new PoleTw { Rodzaj = 12, Nazwa = "SWW - " + towar.SWW }, wybrane.Contains(12) ? CheckState.Checked : CheckState.Unchecked);
                    f.f_lista.Items.Add(new PoleTw { Rodzaj = 13, Nazwa = "PLU - " + towar.PLU }, wybrane.Contains(13) ? CheckState.Checked : CheckState.Unchecked);
                    // The basic barcode is stored apart from the extra codes and counts only when
                    // non-blank. For example, 2 extra codes with a basic code of "123" show 3, and
                    // with a blank basic code show 2.
                    f.f_lista.Items.Add(new PoleTw { Rodzaj = 14, Nazwa = "Kody kreskowe - " + (towar.PodstKodKresk.Trim().Length > 0 ? towar.KodyKreskowe.Count() + 1 : towar.KodyKreskowe.Count()) }, wybrane.Contains(14) ? CheckState.Checked : CheckState.Unchecked);
                    f.f_lista.Items.Add(new PoleTw { Rodzaj = 15, Nazwa = "Nazwa na urządzeniu - " + towar.NazwaNaUrzadzeniu }, wybrane.Contains(15) ? CheckState.Checked : CheckState.Unchecked);
                    // The Uwagi item shows only its label, without a value.
                    f.f_lista.Items.Add(new PoleTw { Rodzaj = 16, Nazwa = "Uwagi" }, wybrane.Contains(16) ? CheckState.Checked : CheckState.Unchecked);
                    // Only non-blank custom fields are counted.
                    f.f_lista.Items.Add(new PoleTw { Rodzaj = 17, Nazwa = "Pola własne - " + towar.Pola().Count(p => p.Trim().Length > 0) }, wybrane.Contains(17) ? CheckState.Checked : CheckState.Unchecked);
                    // "(brak)" means there is no supplier. "---" means there is a supplier without
                    // a head-office address.
                    f.f_lista.Items.Add(new PoleTw { Rodzaj = 18, Nazwa = "Dostawca - " + (towar.PodstDostawca != null ? (towar.PodstDostawca.AdresSiedziby != null ? towar.PodstDostawca.AdresSiedziby.Nazwa : "---") : "(brak)") }, wybrane.Contains(18) ? CheckState.Checked : CheckState.Unchecked);
                    f.f_lista.Items.Add(new PoleTw { Rodzaj = 19, Nazwa = "Symbol u dostawcy - " + towar.SymbolUDostawcy }, wybrane.Contains(19) ? CheckState.Checked : CheckState.Unchecked);
                    f.f_lista.Items.Add(new PoleTw { Rodzaj = 20, Nazwa = "Czas dostawy - " + towar.CzasDostawy }, wybrane.Contains(20) ? CheckState.Checked : CheckState.Unchecked);
                    f.f_lista.Items.Add(new PoleTw { Rodzaj = 21, Nazwa = "Stan minimalny - " + towar.StanMin }, wybrane.Contains(21) ? CheckState.Checked : CheckState.Unchecked);
                    // Item 23 needs the Produkcja licence and a successful load of the current
                    // norms. Item 24 also needs the Produkcja_Pliki licence. Number 22 is never
                    // offered.
                    if (Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.Produkcja])
                        if (NormaProdukcji.Wczytaj_WgIdTwAktualna(out NormaProdukcji[] normy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, id_towaru))
                            f.f_lista.Items.Add(new PoleTw { Rodzaj = 23, Nazwa = "Aktualne Normy produkcji - " + normy.Count() }, wybrane.Contains(23) ? CheckState.Checked : CheckState.Unchecked);
                    // Item 24 is offered with both licences even when item 23 is not, for example
                    // when the norms failed to load. Checking 24 alone copies nothing, since the
                    // norm copy runs only when 23 is checked.
                    if (Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.Produkcja] && Ustawienia.Handler.Licencje[adLicencja.RodzajPosiadanejLicencji.Produkcja_Pliki])
                        f.f_lista.Items.Add(new PoleTw { Rodzaj = 24, Nazwa = "Załączniki do Norm produkcji" }, wybrane.Contains(24) ? CheckState.Checked : CheckState.Unchecked);
                    // Returns OK after a successful clone, and Cancel from the cancel button or
                    // from closing the window.
                    return f.ShowDialog();
                }
                else
                {
                    MessageBox.Show("Błąd wczytywania kartoteki", "Błąd bazy Magazynowej", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Abort lets callers tell a failed card load apart from a user cancel.
                    return DialogResult.Abort;
                }
            }
        }

        /// <summary>
        /// The source card is set only by PopUp and read by the clone handler.
        /// </summary>
        ITowarERP towar;

        private void f_anuluj_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, and the value becomes what
            // ShowDialog returns.
            DialogResult = DialogResult.Cancel;
        }

        private void f_dalej_Click(object sender, EventArgs e)
        {
            // All keys from 1 to 24 are pre-filled with false, so the later lookups of 23 and 24
            // cannot throw when those items were never added to the list for lack of a licence.
            // The clone call also receives the full set.
            Dictionary<int, bool> wybrane = new Dictionary<int, bool>();
            for (int i = 1; i <= 24; i++)
                wybrane.Add(i, false);
            // Each checked item's Value is the PoleTw added in PopUp; its Rodzaj switches the
            // matching key to true.
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in f_lista.CheckedItems)
                wybrane[((PoleTw)item.Value).Rodzaj] = true;
            // The choices are saved before cloning, so they are kept even when the clone fails.
            Ustawienia.Handler.ParametryIndywidualne.WybraneHaczykiKlonowaniaKartotek(Ustawienia.Handler.WybranyUżytkownik, wybrane.Where(h => h.Value).Select(x => x.Key).ToArray());
            // KlonujTowar receives the source card, the full map and this form. It reports the new
            // card's id in id_nowy and any error in blad.
            if (Sfera.KlonujTowar(out string blad,out int id_nowy, towar, wybrane, this))
            {
                // Norms are copied only when item 23 was checked and the clone returned a non-zero
                // id.
                if (wybrane[23] && id_nowy != 0)
                {
                    // The norms are reloaded from the source item. Each one is then pointed at the
                    // new item's id, symbol and name and saved.
                    if (NormaProdukcji.Wczytaj_WgIdTwAktualna(out NormaProdukcji[] normy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, towar.Id))
                    {
                        // The new card is loaded only to take its symbol and name for the copied
                        // norms; if this load fails, no norm is copied.
                        if (Program.BazaMagazyn.Towary.PobierzTowar(out ITowarERP nowetowar, out blad, id_nowy))
                        {
                            foreach (var norma in normy)
                            {
                                // The file manager is taken before saving so its files can be
                                // linked to the norm afterwards.
                                PlikMgr pliki = null;
                                if (wybrane[24])
                                {
                                    pliki = norma.PlikiMgr;
                                    var icoln = norma.PlikiMgr.Pliki.Count();
                                }
                                // Each copy is stamped with the server time, so it is dated at the
                                // moment of cloning rather than with the source norm's date.
                                norma.DataUtworzenia = Program.BazaProdukcji.CzasSerwera();
                                norma.Id_Tw = id_nowy;
                                norma.Symbol = nowetowar.Symbol;
                                norma.Nazwa = nowetowar.Nazwa;
                                // The attachment links below use norma.Id, so they must be written
                                // after this save.
                                Program.BazaProdukcji.ZapiszNorme(norma, Ustawienia.Handler.WybranyUżytkownik);
                                if (wybrane[24])
                                {
                                    foreach (var plik in pliki.Pliki)
                                    {
                                        // Each link record starts with Id 0, points the same Plik
                                        // at the saved norm and is typed as a production norm
                                        // link.
                                        Plik_Obiekt po = new Plik_Obiekt(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                        { Id = 0, Obiekt_Id = norma.Id, Plik = plik, Typ = TypObiektuEncji.NormaProdukcji };
                                        po.Zapisz();
                                    }
                                }
                            }
                        }
                    }
                }
                // The card has been cloned at this point. The dialog returns OK even if the norms
                // or the new card failed to load, and no message is shown for those failures.
                DialogResult = DialogResult.OK;
            }
            else
            {
                // DialogResult is left unset, so the dialog stays open and the user can change the
                // choices and try again.
                MessageBox.Show("Wystąpił błąd podczas klonowania kartoteki towarowej: " + blad, "Błąd klonowania kartoteki", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Handles both directions of the toggle; the button's Tag holds the state between clicks.
        /// </summary>
        private void f_zaznacz_Click(object sender, EventArgs e)
        {
            // A Tag of "1" means the next click checks every item. The Tag starts as "1" and flips
            // with each click, together with the caption and image.
            if(((SimpleButton)sender).Tag.NaString() == "1")
            {
                // Every item is changed, including the unit of measure item that opens unchecked.
                foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in f_lista.Items)
                    item.CheckState = CheckState.Checked;
                ((SimpleButton)sender).Text = "Odznacz wszystko";
                // The image is set through the f_zaznacz field, while the text and Tag are set
                // through sender; both refer to the same button.
                f_zaznacz.Image = Properties.Resources.haczyki;
                ((SimpleButton)sender).Tag = "0";
            }
            else
            {
                foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in f_lista.Items)
                    item.CheckState = CheckState.Unchecked;
                ((SimpleButton)sender).Text = "Zaznacz wszystko";
                f_zaznacz.Image = Properties.Resources.unhaczyki2;
                ((SimpleButton)sender).Tag = "1";
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// components is disposed only when it was created; the base class then disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a group box that fills the form and holds a three-row table. The rows are a
        /// 25-pixel heading, the checklist taking the free height, and a 55-pixel row of three
        /// equal columns holding cancel, select-all and clone. The select-all button starts with
        /// Tag "1", which f_zaznacz_Click reads as the next click checking everything.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_Kloner));
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.f_lista = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.f_anuluj = new DevExpress.XtraEditors.SimpleButton();
            this.f_dalej = new DevExpress.XtraEditors.SimpleButton();
            this.adLabel1 = new adKontrolki.GridScheme.adLabel();
            this.f_zaznacz = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_lista)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // adGrupa1
            // 
            this.adGrupa1.Appearance.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.adGrupa1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa1.Appearance.Options.UseBackColor = true;
            this.adGrupa1.Appearance.Options.UseFont = true;
            this.adGrupa1.AppearanceCaption.BackColor = System.Drawing.Color.SteelBlue;
            this.adGrupa1.AppearanceCaption.BackColor2 = System.Drawing.Color.DeepSkyBlue;
            this.adGrupa1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa1.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa1.AppearanceCaption.Options.UseFont = true;
            this.adGrupa1.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa1.CaptionKolor = default(adKontrolki.ZestawKolorow);
            this.adGrupa1.Controls.Add(this.tableLayoutPanel1);
            this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.HasloWiki = "";
            this.adGrupa1.Location = new System.Drawing.Point(0, 0);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(684, 461);
            this.adGrupa1.TabIndex = 1;
            this.adGrupa1.Text = "Klonuj kartotekę";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinOdwrotneIkony = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.f_lista, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.adLabel1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(680, 435);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // f_lista
            // 
            this.f_lista.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_lista.Location = new System.Drawing.Point(3, 28);
            this.f_lista.LookAndFeel.SkinName = "Office 2010 Silver";
            this.f_lista.LookAndFeel.UseDefaultLookAndFeel = false;
            this.f_lista.Name = "f_lista";
            this.f_lista.Size = new System.Drawing.Size(674, 349);
            this.f_lista.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Controls.Add(this.f_zaznacz, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_anuluj, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_dalej, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 383);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(674, 49);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // f_anuluj
            // 
            this.f_anuluj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_anuluj.Appearance.Options.UseFont = true;
            this.f_anuluj.Dock = System.Windows.Forms.DockStyle.Left;
            this.f_anuluj.Image = global::Produkcja.Properties.Resources.Arrows_Left_round_icon__1_;
            this.f_anuluj.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.f_anuluj.Location = new System.Drawing.Point(3, 3);
            this.f_anuluj.Name = "f_anuluj";
            this.f_anuluj.Size = new System.Drawing.Size(218, 43);
            this.f_anuluj.TabIndex = 12;
            this.f_anuluj.Text = "&Anuluj";
            this.f_anuluj.Click += new System.EventHandler(this.f_anuluj_Click);
            // 
            // f_dalej
            // 
            this.f_dalej.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_dalej.Appearance.Options.UseFont = true;
            this.f_dalej.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_dalej.Image = global::Produkcja.Properties.Resources.Arrows_Right_round_icon__1_;
            this.f_dalej.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight;
            this.f_dalej.Location = new System.Drawing.Point(451, 3);
            this.f_dalej.Name = "f_dalej";
            this.f_dalej.Size = new System.Drawing.Size(220, 43);
            this.f_dalej.TabIndex = 11;
            this.f_dalej.Text = "&Klonuj";
            this.f_dalej.Click += new System.EventHandler(this.f_dalej_Click);
            // 
            // adLabel1
            // 
            this.adLabel1.AutoSize = true;
            this.adLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.adLabel1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel1.Location = new System.Drawing.Point(3, 6);
            this.adLabel1.Name = "adLabel1";
            this.adLabel1.Size = new System.Drawing.Size(674, 19);
            this.adLabel1.TabIndex = 2;
            this.adLabel1.Text = "Wybierz elementy, które mają być przeniesione:";
            // 
            // f_zaznacz
            // 
            this.f_zaznacz.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_zaznacz.Appearance.Options.UseFont = true;
            this.f_zaznacz.Dock = System.Windows.Forms.DockStyle.Left;
            this.f_zaznacz.Image = global::Produkcja.Properties.Resources.unhaczyki2;
            this.f_zaznacz.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.f_zaznacz.Location = new System.Drawing.Point(227, 3);
            this.f_zaznacz.Name = "f_zaznacz";
            this.f_zaznacz.Size = new System.Drawing.Size(218, 43);
            this.f_zaznacz.TabIndex = 13;
            this.f_zaznacz.Tag = "1";
            this.f_zaznacz.Text = "&Zaznacz wszystko";
            this.f_zaznacz.Click += new System.EventHandler(this.f_zaznacz_Click);
            // 
            // F_Kloner
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.adGrupa1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "F_Kloner";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Klonuj kartotekę";
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_lista)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private adKontrolki.adGrupa adGrupa1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// Holds the PoleTw items added by PopUp; f_dalej_Click reads its checked items.
        /// </summary>
        private DevExpress.XtraEditors.CheckedListBoxControl f_lista;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private adKontrolki.GridScheme.adLabel adLabel1;
        private DevExpress.XtraEditors.SimpleButton f_anuluj;
        private DevExpress.XtraEditors.SimpleButton f_dalej;
        private DevExpress.XtraEditors.SimpleButton f_zaznacz;
    }
}

/*
 * Edits the start and end time of one closed work block or one break, keeping it inside the
 * employee's working hours and clear of the neighbouring entries. PopUp loads the hours for the
 * entry's end day into czas_min and czas_max. It then loads the blocks and breaks around the
 * entry, narrows those bounds to the nearest neighbour on each side, keeps those neighbours in
 * lewo and prawo, fills the read-only fields and shows the dialog modally. While the dialog is
 * open, the two change handlers clamp each typed time to its bound and keep start and end at least
 * one minute apart. Saving moves the kept neighbours when needed and then writes the edited entry
 * with the editing user and the server time.
 */
using static Produkcja.Ustawienia;
using System;
using System.Linq;
using System.Windows.Forms;
namespace Produkcja.Interfejs.Kierownictwo.EwidencjaCzasu
{
    public class F_EdycjaCzasuPracy : Form
    {

        /// <summary>
        /// The block being edited, or null. Only PopUp sets it. If both this and przerwa are null,
        /// no working-hours lookup matches and PopUp returns Abort.
        /// </summary>
        adBazaProdukcja.Encje.Bloczek bloczek = null;
        /// <summary>
        /// The break being edited, or null. When both it and bloczek are given, the break's times,
        /// display values and neighbour data win, but both entities are saved.
        /// </summary>
        adBazaProdukcja.Encje.Przerwa przerwa = null;

        /// <summary>
        /// Lower bound for the start editor. It begins as the working-hours start from
        /// PobierzGodzinyPracy and may be raised to one minute past the left neighbour's start.
        /// With f_min unticked, only its date is used.
        /// </summary>
        DateTime czas_min;
        /// <summary>
        /// Upper bound for the end editor. It begins as the working-hours end and may be lowered to
        /// one minute before the right neighbour's end. With f_max unticked, only its date is used.
        /// </summary>
        DateTime czas_max;

        /// <summary>
        /// The neighbour before the edited entry, holding either a Bloczek or a Przerwa. It is
        /// typed object so f_zapisz_Click can tell the two kinds apart with is. It stays null when
        /// no earlier entry reaches into working hours.
        /// </summary>
        object lewo = null;
        /// <summary>
        /// The neighbour after the edited entry, chosen and used in the same way as lewo.
        /// </summary>
        object prawo = null;
        public F_EdycjaCzasuPracy()
        {
            // Double buffering reduces flicker when the form repaints.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
        }

        /// <summary>
        /// Opens the editor for either a block or a break. A block that is not finished is rejected
        /// with Abort before any data is loaded.
        /// </summary>
        public static DialogResult PopUp(adBazaProdukcja.Encje.Bloczek _bloczek, adBazaProdukcja.Encje.Przerwa _przerwa)
        {
            // The entities are reference objects shared with the caller, so the changes
            // f_zapisz_Click makes stay on the caller's objects after this form is disposed.
            using (F_EdycjaCzasuPracy f = new F_EdycjaCzasuPracy())
            {
                f.bloczek = _bloczek;
                f.przerwa = _przerwa;
                f.lewo = null;
                f.prawo = null;

                if (f.bloczek != null)
                {
                    if (f.bloczek.Status != adBazaProdukcja.Encje.StatusBloczka.Zamknięty)
                    {
                        System.Windows.Forms.MessageBox.Show("Edytować można tylko zamknięty bloczek", "Błąd edycji", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return System.Windows.Forms.DialogResult.Abort;
                    }
                }
                // Only the first alternative that matches runs, and it fills czas_min and czas_max
                // with the employee's working hours on the day the entry ends. If none matches, or
                // the lookup returns false, the dialog shows an error and returns Abort.
                if ((f.bloczek != null && f.bloczek.Pracownik.RodzajEwidencjiCzasu == adBazaProdukcja.Encje.RodzajEwidencjiCzasu.Kadry && f.bloczek.Pracownik.PobierzGodzinyPracy(out bool wgharmonogramu, out f.czas_min, out f.czas_max, _bloczek.Data_Do.Date)) ||
                    (f.bloczek != null && f.bloczek.Pracownik.RodzajEwidencjiCzasu == adBazaProdukcja.Encje.RodzajEwidencjiCzasu.Harmonogram && f.bloczek.Pracownik.HarmonogramPracy.PobierzGodzinyPracy(out wgharmonogramu, out f.czas_min, out f.czas_max, _bloczek.Data_Do.Date)) ||
                    (f.przerwa != null && f.przerwa.Pracownik.RodzajEwidencjiCzasu == adBazaProdukcja.Encje.RodzajEwidencjiCzasu.Kadry && f.przerwa.Pracownik.PobierzGodzinyPracy(out wgharmonogramu, out f.czas_min, out f.czas_max, _przerwa.DataDo.Date)) ||
                    (f.przerwa != null && f.przerwa.Pracownik.RodzajEwidencjiCzasu == adBazaProdukcja.Encje.RodzajEwidencjiCzasu.Harmonogram && f.przerwa.Pracownik.HarmonogramPracy.PobierzGodzinyPracy(out wgharmonogramu, out f.czas_min, out f.czas_max, _przerwa.DataDo.Date))
                    )
                {
                    // Outside the schedule the time editors stay disabled and the min/max labels
                    // keep "-", so saving writes back the unchanged times.
                    if (wgharmonogramu)
                    {
                        // Reaching here needs bloczek or przerwa, so at least one load below fills
                        // this array. When both are given, the break's load runs second and
                        // replaces the block's result.
                        adBazaProdukcja.Encje.Bloczek[] bloczki = null;
                        // The load window runs from midnight of the start day to midnight after
                        // the end day, so neighbours on both days are found.
                        if (f.bloczek != null) adBazaProdukcja.Encje.Bloczek.Wczytaj_WgIdPracownikaDataOD_DO(out bloczki, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, _bloczek.Pracownik_Id, _bloczek.Data_Od.Date, _bloczek.Data_Do.Date.AddDays(1), null);
                        if (f.przerwa != null) adBazaProdukcja.Encje.Bloczek.Wczytaj_WgIdPracownikaDataOD_DO(out bloczki, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, _przerwa.Pracownik_Id, _przerwa.DataOd.Date, _przerwa.DataDo.Date.AddDays(1), null);

                        // The edited entry itself is also in these arrays. While its start is
                        // before its end it matches none of the neighbour filters below, because
                        // its end is after odod and its start is before dodo.
                        adBazaProdukcja.Encje.Przerwa[] przerwy = null;
                        if (f.bloczek != null) adBazaProdukcja.Encje.Przerwa.Wczytaj_WgIdPracownikaDataOdDo(out przerwy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, _bloczek.Pracownik_Id, _bloczek.Data_Od.Date, _bloczek.Data_Do.Date.AddDays(1), null);
                        if (f.przerwa != null) adBazaProdukcja.Encje.Przerwa.Wczytaj_WgIdPracownikaDataOdDo(out przerwy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, _przerwa.Pracownik_Id, _przerwa.DataOd.Date, _przerwa.DataDo.Date.AddDays(1), null);

                        DateTime odod = Ustawienia.Handler.CzasNow;
                        DateTime dodo = Ustawienia.Handler.CzasNow;
                        if (f.bloczek != null)
                        {
                            odod = f.bloczek.Data_Od;
                            dodo = f.bloczek.Data_Do;
                        }
                        // When both are given, the break's times win here and in the displayed
                        // fields.
                        if (f.przerwa != null)
                        {
                            odod = f.przerwa.DataOd;
                            dodo = f.przerwa.DataDo;
                        }
                        // Left neighbour is the entry that ends at or before the edited start and
                        // has the latest start. It only counts if the latest such end reaches into
                        // working hours. The new start may then go back to one minute after that
                        // neighbour's start, so the neighbour keeps at least one minute. For
                        // example, a neighbour at 08:00–10:00 with hours from 06:00 gives czas_min
                        // 08:01.
                        if (bloczki.Count(b => b.Data_Do <= odod) > 0)
                        {
                            if (bloczki.Where(b => b.Data_Do <= odod).Max(b => b.Data_Do) >= f.czas_min)
                            {
                                f.czas_min = bloczki.Where(b => b.Data_Do <= odod).OrderBy(b => b.Data_Od).Last().Data_Od.AddMinutes(1);
                                // This is the same query as the line above, so lewo is exactly the
                                // entry whose start set czas_min. On equal starts, the stable
                                // OrderBy makes Last pick the latest one in array order.
                                f.lewo = bloczki.Where(b => b.Data_Do <= odod).OrderBy(b => b.Data_Od).Last();
                            }
                        }
                        // Mirror of the left side. The new end may reach up to one minute before
                        // the end of the earliest-starting entry that begins at or after the
                        // edited end.
                        if (bloczki.Count(b => b.Data_Od >= dodo) > 0)
                        {
                            if (bloczki.Where(b => b.Data_Od >= dodo).Min(b => b.Data_Od) <= f.czas_max)
                            {
                                // For example, a right neighbour at 14:00–16:00 with hours until
                                // 18:00 gives czas_max 15:59.
                                f.czas_max = bloczki.Where(b => b.Data_Od >= dodo).OrderBy(b => b.Data_Od).First().Data_Do.AddMinutes(-1);
                                f.prawo = bloczki.Where(b => b.Data_Od >= dodo).OrderBy(b => b.Data_Od).First();
                            }
                        }

                        // Breaks are checked after blocks, so a qualifying break replaces both the
                        // limit and lewo set by a block. lewo and prawo each hold only one
                        // neighbour.
                        if (przerwy.Count(p => p.DataDo <= odod) > 0)
                        {
                            // The test compares against czas_min as a block may already have
                            // raised it. A break therefore replaces the block's limit only if the
                            // break's end reaches at or past that raised value.
                            if (przerwy.Where(p => p.DataDo <= odod).Max(p => p.DataDo) >= f.czas_min)
                            {
                                f.czas_min = przerwy.Where(p => p.DataDo <= odod).OrderBy(p => p.DataOd).Last().DataOd.AddMinutes(1);
                                f.lewo = przerwy.Where(p => p.DataDo <= odod).OrderBy(p => p.DataOd).Last();
                            }
                        }
                        if (przerwy.Count(p => p.DataOd >= dodo) > 0)
                        {
                            // As on the left, this compares against czas_max as a block neighbour
                            // may already have lowered it.
                            if (przerwy.Where(p => p.DataOd >= dodo).Min(p => p.DataOd) <= f.czas_max)
                            {
                                f.czas_max = przerwy.Where(p => p.DataOd >= dodo).OrderBy(p => p.DataOd).First().DataDo.AddMinutes(-1);
                                f.prawo = przerwy.Where(p => p.DataOd >= dodo).OrderBy(p => p.DataOd).First();
                            }
                        }

                        if (f.bloczek != null)
                        {
                            f.f_pracownik.Value = f.bloczek.Pracownik.ToString();
                            f.f_rodzaj.Value = "Wykonywanie zlecenia";
                            f.f_opis.Value = f.bloczek.Przydzial.ToString();
                            f.f_dataOdnowa.EditValue = f.bloczek.Data_Od;
                            f.f_dataDonowa.EditValue = f.bloczek.Data_Do;
                        }
                        // The break overwrites the block's display values when both are given.
                        if (f.przerwa != null)
                        {
                            f.f_pracownik.Value = f.przerwa.Pracownik.ToString();
                            f.f_rodzaj.Value = "Przerwa";
                            // The description joins the break reason's name and its description
                            // with " - ".
                            f.f_opis.Value = f.przerwa.Wymówka.Nazwa + " - " + f.przerwa.Wymówka.Opis;
                            f.f_dataOdnowa.EditValue = f.przerwa.DataOd;
                            f.f_dataDonowa.EditValue = f.przerwa.DataDo;
                        }

                        // Only the hour and minute are shown. The date and seconds are dropped, so
                        // 08:01:30 on any day shows as "(min 08:01:00)".
                        f.f_min.Text = "(min " + TimeSpan.FromMinutes(f.czas_min.Hour * 60 + f.czas_min.Minute).ToString() + ")";
                        f.f_max.Text = "(max " + TimeSpan.FromMinutes(f.czas_max.Hour * 60 + f.czas_max.Minute).ToString() + ")";

                        // The editors are enabled only after their values are loaded, because both
                        // change handlers do nothing while disabled. This keeps the initial values
                        // from being clamped.
                        f.f_dataOdnowa.Enabled = true; f.f_dataDonowa.Enabled = true;
                    }

                    // The custom-fields tab is built only when the block type has at least one
                    // active field. Otherwise it is hidden and disabled.
                    if (f.bloczek != null && Ustawienia.Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(adBazaProdukcja.Encje.TypObiektuEncji.BloczekCzasu).Pola.Count(p => p.Aktywne) > 0)
                    {
                        Produkcja.Interfejs.Kontrolki.adPolaWlasne polaWlasne = new Kontrolki.adPolaWlasne();
                        // The control fills the second tab. It receives bloczek.PolaWlasne, the
                        // same object that f_zapisz_Click saves.
                        f.xtraTabPage2.Controls.Add(polaWlasne);
                        polaWlasne.Dock = DockStyle.Fill;
                        polaWlasne.ZaladujPolaWalsne(Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(adBazaProdukcja.Encje.TypObiektuEncji.BloczekCzasu), f.bloczek, f.bloczek.PolaWlasne);
                    }
                    else
                    {
                        f.xtraTabPage2.PageEnabled = false;
                        f.xtraTabPage2.PageVisible = false;
                    }

                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Błąd wczytywania danych kadrowych o Pracowniku", "Błąd bazy Kadrowej", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return System.Windows.Forms.DialogResult.Abort;
                }
                // The result is OK only after f_zapisz_Click has finished all its writes. The
                // Anuluj button gives Cancel.
                return f.ShowDialog();
            }
        }

        /// <summary>
        /// Runs on every change of the start editor. The clamp to czas_min re-enters this handler
        /// once, with a value that then passes the test. The one-minute correction is kept from
        /// re-entering by disabling the editors.
        /// </summary>
        private void f_dataOdnowa_EditValueChanged(object sender, EventArgs e)
        {
            // Any exception here, such as the cast of a null EditValue, is swallowed and leaves
            // the editor as it is.
            try
            {
                if (f_dataOdnowa.Enabled)
                {
                    // f_min starts ticked, so the computed minimum applies unless the user unticks
                    // it.
                    if (f_min.Checked)
                    {
                        // _fd keeps the typed value, so the one-minute gap to the end is tested
                        // against it even after the clamp above has replaced EditValue.
                        DateTime _fd = (DateTime)f_dataOdnowa.EditValue;
                        if (_fd < czas_min) f_dataOdnowa.EditValue = czas_min;

                        // For example, with the end at 10:00, a typed start of 10:00 gives 10:01 >
                        // 10:00, so the start becomes 09:59.
                        if (_fd.AddMinutes(1) > (DateTime)f_dataDonowa.EditValue)
                        {
                            // Both editors are disabled around the correction so the assignment
                            // does not re-enter either handler.
                            f_dataOdnowa.Enabled = false; f_dataDonowa.Enabled = false;
                            f_dataOdnowa.EditValue = ((DateTime)f_dataDonowa.EditValue).AddMinutes(-1);
                            f_dataOdnowa.Enabled = true; f_dataDonowa.Enabled = true;
                        }
                    }
                    else
                    {
                        DateTime _fd = (DateTime)f_dataOdnowa.EditValue;
                        // With the minimum unticked, the only bound is midnight of the day of
                        // czas_min.
                        if (_fd < czas_min.Date) f_dataOdnowa.EditValue = czas_min.Date;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Mirror of the start handler for the end editor, with f_max and czas_max in place of
        /// f_min and czas_min.
        /// </summary>
        private void f_dataDonowa_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (f_dataDonowa.Enabled)
                {
                    if (f_max.Checked)
                    {
                        // For example, with the start at 08:00, a typed end of 08:00 gives 07:59 <
                        // 08:00, so the end becomes 08:01.
                        DateTime _fd = (DateTime)f_dataDonowa.EditValue;
                        if (_fd > czas_max) f_dataDonowa.EditValue = czas_max;

                        // As in the start handler, the test uses the value before clamping, and
                        // the end is kept at least one minute after the start.
                        if (_fd.AddMinutes(-1) < (DateTime)f_dataOdnowa.EditValue)
                        {
                            f_dataOdnowa.Enabled = false; f_dataDonowa.Enabled = false;
                            f_dataDonowa.EditValue = ((DateTime)f_dataOdnowa.EditValue).AddMinutes(1);
                            f_dataOdnowa.Enabled = true; f_dataDonowa.Enabled = true;
                        }
                    }
                    else
                    {
                        DateTime _fd = (DateTime)f_dataDonowa.EditValue;
                        // With the maximum unticked, the end may go up to 23:59:59 on the day of
                        // czas_max.
                        if (_fd > czas_max.Date.AddHours(23).AddMinutes(59).AddSeconds(59)) f_dataDonowa.EditValue = czas_max.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
                    }
                }
            }
            catch { }
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Reads both editor values with their dates, moves the neighbours, then writes the edited
        /// entry. DialogResult is set only after every Zapisz call has returned.
        /// </summary>
        private void f_zapisz_Click(object sender, EventArgs e)
        {
            DateTime pracaOD = (DateTime)f_dataOdnowa.EditValue;
            DateTime pracaDO = (DateTime)f_dataDonowa.EditValue;

            // An empty or reversed range leaves the dialog open without saving anything.
            if (pracaOD >= pracaDO) return;

            // A neighbour is pulled to the new edge when it would overlap it, or when the user
            // ticked the matching checkbox to close a gap. Neighbours are saved before the edited
            // entry.
            if (lewo != null && lewo is adBazaProdukcja.Encje.Bloczek) { adBazaProdukcja.Encje.Bloczek b = lewo as adBazaProdukcja.Encje.Bloczek; if (b.Data_Do > pracaOD || f_zLewej.Value) { b.Data_Do = pracaOD; b.Zapisz(Program.BazaProdukcji); } }
            // For example, with a right neighbour at 14:00–16:00 and a new end of 14:30, the
            // neighbour's start becomes 14:30. With a new end of 13:30 and f_zPrawej unticked, the
            // neighbour is left as it is.
            if (prawo != null && prawo is adBazaProdukcja.Encje.Bloczek) { adBazaProdukcja.Encje.Bloczek b = prawo as adBazaProdukcja.Encje.Bloczek; if (b.Data_Od < pracaDO || f_zPrawej.Value) { b.Data_Od = pracaDO; b.Zapisz(Program.BazaProdukcji); } }

            // At most one of each side's two blocks of code runs, because lewo and prawo each hold
            // a single object of one type.
            if (lewo != null && lewo is adBazaProdukcja.Encje.Przerwa) { adBazaProdukcja.Encje.Przerwa b = lewo as adBazaProdukcja.Encje.Przerwa; if (b.DataDo > pracaOD || f_zLewej.Value) { b.DataDo = pracaOD; b.Zapisz(Program.BazaProdukcji); } }
            if (prawo != null && prawo is adBazaProdukcja.Encje.Przerwa) { adBazaProdukcja.Encje.Przerwa b = prawo as adBazaProdukcja.Encje.Przerwa; if (b.DataOd < pracaDO || f_zPrawej.Value) { b.DataOd = pracaDO; b.Zapisz(Program.BazaProdukcji); } }

            if (bloczek != null)
            {
                bloczek.Data_Od = pracaOD;
                bloczek.Data_Do = pracaDO;
                bloczek.Edytujacy = Ustawienia.Handler.WybranyUżytkownik;
                bloczek.BylEdytowany = true;
                // The edit stamp takes the database server's time, not the local clock.
                bloczek.DataEdycji = Program.BazaProdukcji.CzasSerwera(false);
                bloczek.Zapisz(Program.BazaProdukcji);
                // Custom fields exist only for blocks. A break never gets the second tab.
                bloczek.PolaWlasne.Zapisz(Program.BazaProdukcji, true);
            }
            if (przerwa != null)
            {
                przerwa.DataOd = pracaOD;
                przerwa.DataDo = pracaDO;
                przerwa.Edytujacy = Ustawienia.Handler.WybranyUżytkownik;
                przerwa.BylEdytowany = true;
                przerwa.DataEdycji = Program.BazaProdukcji.CzasSerwera(false);
                przerwa.Zapisz(Program.BazaProdukcji);
            }

            // Assigning DialogResult on a modal form closes it and makes ShowDialog in PopUp
            // return this value.
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void f_anuluj_Click(object sender, EventArgs e)
        {
            // Closes the dialog without writing anything.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds a group box holding a two-tab control above the Anuluj and Zapisz buttons. The
        /// first tab has read-only rows for the employee, type and description, then a row with the
        /// min checkbox, the start and end editors and the max checkbox, then the two pull
        /// checkboxes. Both time editors start disabled and both bound checkboxes start ticked, and
        /// PopUp and the change handlers rely on that.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(F_EdycjaCzasuPracy));
            this.adGrupa1 = new adKontrolki.adGrupa();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.adXtraTabControl1 = new adKontrolki.adXtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.adLabel4 = new adKontrolki.GridScheme.adLabel();
            this.f_dataOdnowa = new DevExpress.XtraEditors.TimeEdit();
            this.f_dataDonowa = new DevExpress.XtraEditors.TimeEdit();
            this.f_pracownik = new adKontrolki.Layout.adPoleText2();
            this.f_rodzaj = new adKontrolki.Layout.adPoleText2();
            this.f_opis = new adKontrolki.Layout.adPoleText2();
            this.f_zLewej = new adKontrolki.Layout.adPoleCheckBox();
            this.f_zPrawej = new adKontrolki.Layout.adPoleCheckBox();
            this.f_min = new System.Windows.Forms.CheckBox();
            this.f_max = new System.Windows.Forms.CheckBox();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.f_zapisz = new DevExpress.XtraEditors.SimpleButton();
            this.f_anuluj = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).BeginInit();
            this.adGrupa1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.adXtraTabControl1)).BeginInit();
            this.adXtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_dataOdnowa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_dataDonowa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_pracownik.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_rodzaj.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_opis.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_zLewej.ValueControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_zPrawej.ValueControl.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // adGrupa1
            // 
            this.adGrupa1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.adGrupa1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa1.Appearance.Options.UseBackColor = true;
            this.adGrupa1.Appearance.Options.UseFont = true;
            this.adGrupa1.AppearanceCaption.BackColor = System.Drawing.Color.Olive;
            this.adGrupa1.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.adGrupa1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adGrupa1.AppearanceCaption.Options.UseBackColor = true;
            this.adGrupa1.AppearanceCaption.Options.UseFont = true;
            this.adGrupa1.CaptionImagePadding = new System.Windows.Forms.Padding(-3, -1, 0, 0);
            this.adGrupa1.CaptionKolor = adKontrolki.ZestawKolorow.Zielony_Brygadzista;
            this.adGrupa1.Controls.Add(this.tableLayoutPanel2);
            this.adGrupa1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.adGrupa1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adGrupa1.HasloWiki = "";
            this.adGrupa1.Location = new System.Drawing.Point(0, 0);
            this.adGrupa1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.adGrupa1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.adGrupa1.Name = "adGrupa1";
            this.adGrupa1.Size = new System.Drawing.Size(634, 248);
            this.adGrupa1.TabIndex = 1;
            this.adGrupa1.Text = "Czas pracy";
            this.adGrupa1.Zwiniety = false;
            this.adGrupa1.ZwinOdwrotneIkony = false;
            this.adGrupa1.ZwinRozwin = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.adXtraTabControl1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.f_zapisz, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.f_anuluj, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(2, 24);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(630, 222);
            this.tableLayoutPanel2.TabIndex = 13;
            // 
            // adXtraTabControl1
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.adXtraTabControl1, 2);
            this.adXtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adXtraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.adXtraTabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.adXtraTabControl1.Name = "adXtraTabControl1";
            this.adXtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.adXtraTabControl1.Size = new System.Drawing.Size(630, 172);
            this.adXtraTabControl1.TabIndex = 13;
            this.adXtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.tableLayoutPanel1);
            this.xtraTabPage1.Image = global::Produkcja.Properties.Resources.M_PrzerwyMD;
            this.xtraTabPage1.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(624, 132);
            this.xtraTabPage1.Text = "Dane podstawowe";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Controls.Add(this.adLabel4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.f_dataOdnowa, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.f_dataDonowa, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.f_pracownik, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.f_rodzaj, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.f_opis, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.f_zLewej, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.f_zPrawej, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.f_min, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.f_max, 5, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(624, 132);
            this.tableLayoutPanel1.TabIndex = 12;
            this.tableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // adLabel4
            // 
            this.adLabel4.AutoSize = true;
            this.adLabel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.adLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.adLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.adLabel4.Location = new System.Drawing.Point(1, 79);
            this.adLabel4.Margin = new System.Windows.Forms.Padding(0);
            this.adLabel4.Name = "adLabel4";
            this.adLabel4.Padding = new System.Windows.Forms.Padding(3, 7, 0, 0);
            this.adLabel4.Size = new System.Drawing.Size(123, 25);
            this.adLabel4.TabIndex = 11;
            this.adLabel4.Text = "Czasy:";
            // 
            // f_dataOdnowa
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.f_dataOdnowa, 2);
            this.f_dataOdnowa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dataOdnowa.EditValue = new System.DateTime(2016, 5, 12, 0, 0, 0, 0);
            this.f_dataOdnowa.Enabled = false;
            this.f_dataOdnowa.Location = new System.Drawing.Point(250, 80);
            this.f_dataOdnowa.Margin = new System.Windows.Forms.Padding(1);
            this.f_dataOdnowa.Name = "f_dataOdnowa";
            this.f_dataOdnowa.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_dataOdnowa.Properties.Appearance.Options.UseFont = true;
            this.f_dataOdnowa.Properties.Appearance.Options.UseTextOptions = true;
            this.f_dataOdnowa.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.f_dataOdnowa.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.f_dataOdnowa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.f_dataOdnowa.Size = new System.Drawing.Size(121, 24);
            this.f_dataOdnowa.TabIndex = 10;
            this.f_dataOdnowa.EditValueChanged += new System.EventHandler(this.f_dataOdnowa_EditValueChanged);
            // 
            // f_dataDonowa
            // 
            this.f_dataDonowa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_dataDonowa.EditValue = new System.DateTime(2016, 5, 12, 0, 0, 0, 0);
            this.f_dataDonowa.Enabled = false;
            this.f_dataDonowa.Location = new System.Drawing.Point(374, 80);
            this.f_dataDonowa.Margin = new System.Windows.Forms.Padding(1);
            this.f_dataDonowa.Name = "f_dataDonowa";
            this.f_dataDonowa.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_dataDonowa.Properties.Appearance.Options.UseFont = true;
            this.f_dataDonowa.Properties.Appearance.Options.UseTextOptions = true;
            this.f_dataDonowa.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.f_dataDonowa.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.f_dataDonowa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.f_dataDonowa.Size = new System.Drawing.Size(121, 24);
            this.f_dataDonowa.TabIndex = 10;
            this.f_dataDonowa.EditValueChanged += new System.EventHandler(this.f_dataDonowa_EditValueChanged);
            // 
            // f_pracownik
            // 
            this.f_pracownik.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_pracownik.Caption = "Pracownik:";
            this.f_pracownik.CaptionWidth = 150F;
            this.tableLayoutPanel1.SetColumnSpan(this.f_pracownik, 6);
            this.f_pracownik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pracownik.Error = false;
            this.f_pracownik.LinkMode = false;
            this.f_pracownik.Location = new System.Drawing.Point(1, 1);
            this.f_pracownik.Margin = new System.Windows.Forms.Padding(0);
            this.f_pracownik.Name = "f_pracownik";
            this.f_pracownik.OddRow = false;
            this.f_pracownik.ReadOnly = true;
            this.f_pracownik.Size = new System.Drawing.Size(622, 25);
            this.f_pracownik.TabIndex = 16;
            this.f_pracownik.TextBack = "";
            this.f_pracownik.TylkoCyfry = false;
            this.f_pracownik.Value = "";
            // 
            // 
            // 
            this.f_pracownik.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_pracownik.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_pracownik.ValueControl.EditValue = "";
            this.f_pracownik.ValueControl.Error = false;
            this.f_pracownik.ValueControl.LinkMode = false;
            this.f_pracownik.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_pracownik.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_pracownik.ValueControl.Name = "adText21";
            this.f_pracownik.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_pracownik.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_pracownik.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_pracownik.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_pracownik.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_pracownik.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_pracownik.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_pracownik.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_pracownik.ValueControl.Properties.AutoHeight = false;
            this.f_pracownik.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_pracownik.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_pracownik.ValueControl.Properties.ReadOnly = true;
            this.f_pracownik.ValueControl.Size = new System.Drawing.Size(468, 21);
            this.f_pracownik.ValueControl.TabIndex = 2;
            this.f_pracownik.ValueControl.TextBack = "";
            // 
            // f_rodzaj
            // 
            this.f_rodzaj.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_rodzaj.Caption = "Rodzaj:";
            this.f_rodzaj.CaptionWidth = 150F;
            this.tableLayoutPanel1.SetColumnSpan(this.f_rodzaj, 6);
            this.f_rodzaj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rodzaj.Error = false;
            this.f_rodzaj.LinkMode = false;
            this.f_rodzaj.Location = new System.Drawing.Point(1, 27);
            this.f_rodzaj.Margin = new System.Windows.Forms.Padding(0);
            this.f_rodzaj.Name = "f_rodzaj";
            this.f_rodzaj.OddRow = true;
            this.f_rodzaj.ReadOnly = true;
            this.f_rodzaj.Size = new System.Drawing.Size(622, 25);
            this.f_rodzaj.TabIndex = 16;
            this.f_rodzaj.TextBack = "";
            this.f_rodzaj.TylkoCyfry = false;
            this.f_rodzaj.Value = "";
            // 
            // 
            // 
            this.f_rodzaj.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_rodzaj.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_rodzaj.ValueControl.EditValue = "";
            this.f_rodzaj.ValueControl.Error = false;
            this.f_rodzaj.ValueControl.LinkMode = false;
            this.f_rodzaj.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_rodzaj.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_rodzaj.ValueControl.Name = "adText21";
            this.f_rodzaj.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_rodzaj.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_rodzaj.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_rodzaj.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_rodzaj.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_rodzaj.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_rodzaj.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_rodzaj.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_rodzaj.ValueControl.Properties.AutoHeight = false;
            this.f_rodzaj.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_rodzaj.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_rodzaj.ValueControl.Properties.ReadOnly = true;
            this.f_rodzaj.ValueControl.Size = new System.Drawing.Size(468, 21);
            this.f_rodzaj.ValueControl.TabIndex = 2;
            this.f_rodzaj.ValueControl.TextBack = "";
            // 
            // f_opis
            // 
            this.f_opis.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_opis.Caption = "Opis:";
            this.f_opis.CaptionWidth = 150F;
            this.tableLayoutPanel1.SetColumnSpan(this.f_opis, 6);
            this.f_opis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_opis.Error = false;
            this.f_opis.LinkMode = false;
            this.f_opis.Location = new System.Drawing.Point(1, 53);
            this.f_opis.Margin = new System.Windows.Forms.Padding(0);
            this.f_opis.Name = "f_opis";
            this.f_opis.OddRow = false;
            this.f_opis.ReadOnly = true;
            this.f_opis.Size = new System.Drawing.Size(622, 25);
            this.f_opis.TabIndex = 16;
            this.f_opis.TextBack = "";
            this.f_opis.TylkoCyfry = false;
            this.f_opis.Value = "";
            // 
            // 
            // 
            this.f_opis.ValueControl.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.f_opis.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_opis.ValueControl.EditValue = "";
            this.f_opis.ValueControl.Error = false;
            this.f_opis.ValueControl.LinkMode = false;
            this.f_opis.ValueControl.Location = new System.Drawing.Point(152, 2);
            this.f_opis.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_opis.ValueControl.Name = "adText21";
            this.f_opis.ValueControl.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.f_opis.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.f_opis.ValueControl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.f_opis.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.f_opis.ValueControl.Properties.Appearance.Options.UseBackColor = true;
            this.f_opis.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_opis.ValueControl.Properties.Appearance.Options.UseFont = true;
            this.f_opis.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_opis.ValueControl.Properties.AutoHeight = false;
            this.f_opis.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_opis.ValueControl.Properties.NullValuePromptShowForEmptyValue = true;
            this.f_opis.ValueControl.Properties.ReadOnly = true;
            this.f_opis.ValueControl.Size = new System.Drawing.Size(468, 21);
            this.f_opis.ValueControl.TabIndex = 2;
            this.f_opis.ValueControl.TextBack = "";
            // 
            // f_zLewej
            // 
            this.f_zLewej.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_zLewej.Caption = "Przyciągnij bloczek z lewej strony:";
            this.f_zLewej.CaptionWidth = 185F;
            this.tableLayoutPanel1.SetColumnSpan(this.f_zLewej, 3);
            this.f_zLewej.Error = false;
            this.f_zLewej.FalseText = "(nie przyciągnij)";
            this.f_zLewej.Location = new System.Drawing.Point(1, 105);
            this.f_zLewej.Margin = new System.Windows.Forms.Padding(0);
            this.f_zLewej.Name = "f_zLewej";
            this.f_zLewej.OddRow = false;
            this.f_zLewej.ReadOnly = false;
            this.f_zLewej.Size = new System.Drawing.Size(309, 25);
            this.f_zLewej.TabIndex = 17;
            this.f_zLewej.TrueText = "(przyciągnij)";
            this.f_zLewej.Value = false;
            // 
            // 
            // 
            this.f_zLewej.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zLewej.ValueControl.Error = false;
            this.f_zLewej.ValueControl.Location = new System.Drawing.Point(187, 2);
            this.f_zLewej.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_zLewej.ValueControl.Name = "adCheckBox1";
            this.f_zLewej.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_zLewej.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_zLewej.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_zLewej.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_zLewej.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_zLewej.ValueControl.Properties.Caption = "(nie przyciągnij)";
            this.f_zLewej.ValueControl.Size = new System.Drawing.Size(120, 21);
            this.f_zLewej.ValueControl.TabIndex = 2;
            // 
            // f_zPrawej
            // 
            this.f_zPrawej.BackColor = System.Drawing.Color.WhiteSmoke;
            this.f_zPrawej.Caption = "Przyciągnij bloczek z prawej strony:";
            this.f_zPrawej.CaptionWidth = 185F;
            this.tableLayoutPanel1.SetColumnSpan(this.f_zPrawej, 3);
            this.f_zPrawej.Error = false;
            this.f_zPrawej.FalseText = "(nie przyciągnij)";
            this.f_zPrawej.Location = new System.Drawing.Point(311, 105);
            this.f_zPrawej.Margin = new System.Windows.Forms.Padding(0);
            this.f_zPrawej.Name = "f_zPrawej";
            this.f_zPrawej.OddRow = false;
            this.f_zPrawej.ReadOnly = false;
            this.f_zPrawej.Size = new System.Drawing.Size(312, 25);
            this.f_zPrawej.TabIndex = 17;
            this.f_zPrawej.TrueText = "(przyciągnij)";
            this.f_zPrawej.Value = false;
            // 
            // 
            // 
            this.f_zPrawej.ValueControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_zPrawej.ValueControl.Error = false;
            this.f_zPrawej.ValueControl.Location = new System.Drawing.Point(187, 2);
            this.f_zPrawej.ValueControl.Margin = new System.Windows.Forms.Padding(1);
            this.f_zPrawej.ValueControl.Name = "adCheckBox1";
            this.f_zPrawej.ValueControl.Properties.Appearance.BorderColor = System.Drawing.Color.DeepSkyBlue;
            this.f_zPrawej.ValueControl.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.f_zPrawej.ValueControl.Properties.Appearance.Options.UseBorderColor = true;
            this.f_zPrawej.ValueControl.Properties.Appearance.Options.UseForeColor = true;
            this.f_zPrawej.ValueControl.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.f_zPrawej.ValueControl.Properties.Caption = "(nie przyciągnij)";
            this.f_zPrawej.ValueControl.Size = new System.Drawing.Size(123, 21);
            this.f_zPrawej.ValueControl.TabIndex = 2;
            // 
            // f_min
            // 
            this.f_min.AutoSize = true;
            this.f_min.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.f_min.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.f_min.Checked = true;
            this.f_min.CheckState = System.Windows.Forms.CheckState.Checked;
            this.f_min.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_min.Location = new System.Drawing.Point(125, 79);
            this.f_min.Margin = new System.Windows.Forms.Padding(0);
            this.f_min.Name = "f_min";
            this.f_min.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.f_min.Size = new System.Drawing.Size(123, 25);
            this.f_min.TabIndex = 18;
            this.f_min.Text = "-";
            this.f_min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.f_min.UseVisualStyleBackColor = false;
            // 
            // f_max
            // 
            this.f_max.AutoSize = true;
            this.f_max.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.f_max.Checked = true;
            this.f_max.CheckState = System.Windows.Forms.CheckState.Checked;
            this.f_max.Dock = System.Windows.Forms.DockStyle.Fill;
            this.f_max.Location = new System.Drawing.Point(497, 79);
            this.f_max.Margin = new System.Windows.Forms.Padding(0);
            this.f_max.Name = "f_max";
            this.f_max.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.f_max.Size = new System.Drawing.Size(126, 25);
            this.f_max.TabIndex = 18;
            this.f_max.Text = "-";
            this.f_max.UseVisualStyleBackColor = false;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Image = global::Produkcja.Properties.Resources.M_PolaWlasneMD;
            this.xtraTabPage2.ImagePadding = new System.Windows.Forms.Padding(-5, 0, 0, 0);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(624, 132);
            this.xtraTabPage2.Text = "Dane rozszerzone";
            // 
            // f_zapisz
            // 
            this.f_zapisz.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_zapisz.Appearance.Options.UseFont = true;
            this.f_zapisz.Dock = System.Windows.Forms.DockStyle.Right;
            this.f_zapisz.Image = global::Produkcja.Properties.Resources.save_icon;
            this.f_zapisz.Location = new System.Drawing.Point(432, 175);
            this.f_zapisz.Name = "f_zapisz";
            this.f_zapisz.Size = new System.Drawing.Size(195, 44);
            this.f_zapisz.TabIndex = 5;
            this.f_zapisz.Text = "&Zapisz";
            this.f_zapisz.Click += new System.EventHandler(this.f_zapisz_Click);
            // 
            // f_anuluj
            // 
            this.f_anuluj.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.f_anuluj.Appearance.Options.UseFont = true;
            this.f_anuluj.Dock = System.Windows.Forms.DockStyle.Left;
            this.f_anuluj.Image = global::Produkcja.Properties.Resources.Arrows_Left_round_icon__1_;
            this.f_anuluj.Location = new System.Drawing.Point(3, 175);
            this.f_anuluj.Name = "f_anuluj";
            this.f_anuluj.Size = new System.Drawing.Size(195, 44);
            this.f_anuluj.TabIndex = 4;
            this.f_anuluj.Text = "&Anuluj";
            this.f_anuluj.Click += new System.EventHandler(this.f_anuluj_Click);
            // 
            // F_EdycjaCzasuPracy
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(634, 248);
            this.Controls.Add(this.adGrupa1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "F_EdycjaCzasuPracy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edycja czasu pracy";
            ((System.ComponentModel.ISupportInitialize)(this.adGrupa1)).EndInit();
            this.adGrupa1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.adXtraTabControl1)).EndInit();
            this.adXtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.f_dataOdnowa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_dataDonowa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_pracownik.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_rodzaj.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_opis.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_zLewej.ValueControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.f_zPrawej.ValueControl.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private adKontrolki.adGrupa adGrupa1;
        /// <summary>
        /// Start-time editor. Its Enabled state also serves as the guard that its change handler
        /// checks.
        /// </summary>
        private DevExpress.XtraEditors.TimeEdit f_dataOdnowa;
        private adKontrolki.GridScheme.adLabel adLabel4;
        /// <summary>
        /// End-time editor, guarded by its Enabled state in the same way.
        /// </summary>
        private DevExpress.XtraEditors.TimeEdit f_dataDonowa;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.SimpleButton f_anuluj;
        private DevExpress.XtraEditors.SimpleButton f_zapisz;
        private adKontrolki.Layout.adPoleText2 f_pracownik;
        private adKontrolki.Layout.adPoleText2 f_rodzaj;
        private adKontrolki.Layout.adPoleText2 f_opis;
        /// <summary>
        /// When true, f_zapisz_Click moves lewo's end to the new start even if the two do not
        /// overlap.
        /// </summary>
        private adKontrolki.Layout.adPoleCheckBox f_zLewej;
        /// <summary>
        /// When true, f_zapisz_Click moves prawo's start to the new end even if the two do not
        /// overlap.
        /// </summary>
        private adKontrolki.Layout.adPoleCheckBox f_zPrawej;
        private adKontrolki.adXtraTabControl adXtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        /// <summary>
        /// When ticked, the start is clamped to czas_min. Its text shows that minimum as hours and
        /// minutes.
        /// </summary>
        private System.Windows.Forms.CheckBox f_min;
        /// <summary>
        /// When ticked, the end is clamped to czas_max. Its text shows that maximum as hours and
        /// minutes.
        /// </summary>
        private System.Windows.Forms.CheckBox f_max;
    }
}

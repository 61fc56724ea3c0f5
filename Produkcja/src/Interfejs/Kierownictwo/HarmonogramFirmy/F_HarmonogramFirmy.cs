/*
 * Edits a company work schedule kept as a chain of versions, each linked to its successor through
 * AktualizacjaHarmonogramu. The static PopUp overloads either load an existing chain under an edit
 * lock or build a new default schedule. They then fill the header fields, the schedule panel, the
 * version history grid and the exception grid, and show the form modally. Three fields hold the
 * shared state: the chain root, the version being edited, and the version before it, whose end
 * date follows the edited start. Button handlers validate and save the whole chain, roll back the
 * newest version, or add, import and deactivate exceptions, reloading the grids afterwards;
 * closing the form releases the lock on the root id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

using adBazaProdukcja.Encje;

using adLicencja;
using adKontrolki.GridScheme;
using adWspolne;


namespace Produkcja.Interfejs.Kierownictwo.HarmonogramFirmy
{
    public partial class F_HarmonogramFirmy : Form
    {
        #region publiczne metody

        /// <summary>
        /// Opens an existing schedule. With edycja false, a new version is appended after the
        /// newest one. With edycja true, the newest version itself is edited, which is allowed only
        /// while it has not started yet. Returns Abort when locking or loading fails, Cancel when
        /// the newest version is already in force, and otherwise the dialog's own result.
        /// </summary>
        public static DialogResult PopUp(int harmonogramPracy_Id, bool edycja = false)
        {
            using (F_HarmonogramFirmy f = new F_HarmonogramFirmy())
            {
                // Stored so that the start-date change handler can reload the panel in the same
                // mode.
                f.edycjaOstatniego = edycja;

                bool czy_zalozono;
                adBazaProdukcja.Encje.Blokada blokada;
                // A false return means the lock call itself failed. A true return with
                // czy_zalozono false means another user holds the lock; that user and the lock's
                // date are shown.
                if (!Blokada.ZalozBlokade(out czy_zalozono, out blokada, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.HarmonogramPracy, harmonogramPracy_Id, Ustawienia.Handler.WybranyUżytkownik, 60))
                {
                    MessageBox.Show("Błąd zakładania blokady na hamonogramie", "Błąd blokady", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return DialogResult.Abort;
                }
                else if (!czy_zalozono)
                {
                    MessageBox.Show("Nie można edytować tego harmonogramu pracy firmy ponieważ inny użytkownik właśnie je modyfikuje: " + blokada.Użytkownik.ToString() + " od: " + blokada.Data.DataTimePL(), "Blokada edycji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return DialogResult.Abort;
                }

                // If loading fails, the method returns Abort without showing the form.
                if (HarmonogramPracy.Wczytaj(out f.harmonogramGlowny, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, harmonogramPracy_Id, false))
                {
                    // Only dates are compared, so a newest version that starts today already
                    // counts as in force and can no longer be edited.
                    if (edycja && f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().ObowiazujeOd.Date <= DateTime.Today)
                    {
                        MessageBox.Show("Nie można edytować ostatniej aktualizacji harmonogramu pracy firmy ponieważ zaczął on już obowiązywać.", "Edytuj ostatnią aktualizację", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // The form is never shown on this path, so FormClosed will not run; the
                        // lock is released here before returning.
                        adBazaProdukcja.Encje.Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.HarmonogramPracy, f.harmonogramGlowny.Id, Ustawienia.Handler.WybranyUżytkownik);
                        return DialogResult.Cancel;
                    }

                    if (!edycja)
                    {
                        // The new version copies the name, the active flag and all seven day
                        // settings from the newest version, starts with no exceptions and has Id
                        // 0. It starts the day after the newest version's start when that start is
                        // in the future, and otherwise tomorrow by server date. With server date
                        // 10 March, a newest version starting 15 March gives 16 March, and one
                        // starting 1 March gives 11 March. ObowiazujeDo gets the same day as
                        // ObowiazujeOd.
                        f.harmonogramEdytowany = new HarmonogramPracy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            Nazwa = f.harmonogramGlowny.Nazwa,
                            Aktywny = f.harmonogramGlowny.Aktywny,
                            Uzytkownik = Ustawienia.Handler.WybranyUżytkownik,
                            DataUtworzenia = Program.BazaProdukcji.CzasSerwera(),
                            AktualizacjaHarmonogramu = null,
                            Aktualizujacy = null,
                            DataAktualizacji = Program.BazaProdukcji.CzasSerwera(),
                            ObowiazujeOd =
                                f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().ObowiazujeOd > DateTime.Now.Date ?
                                f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().ObowiazujeOd.AddDays(1) :
                                (Program.BazaProdukcji.CzasSerwera().Date.AddDays(1)),
                            Aktualny = true,
                            ObowiazujeDo =
                                f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().ObowiazujeOd > DateTime.Now.Date ?
                                f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().ObowiazujeOd.AddDays(1) :
                                (Program.BazaProdukcji.CzasSerwera().Date.AddDays(1)),
                            WyjatkiPracy = new List<WyjatekPracy>(),
                            Poniedzialek_Pracujacy = f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().Poniedzialek_Pracujacy,
                            Poniedzialek_PracaOd = f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().Poniedzialek_PracaOd,
                            Poniedzialek_PracaDo = f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().Poniedzialek_PracaDo,
                            Wtorek_Pracujacy = f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().Wtorek_Pracujacy,
                            Wtorek_PracaOd = f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().Wtorek_PracaOd,
                            Wtorek_PracaDo = f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().Wtorek_PracaDo,
                            Sroda_Pracujacy = f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().Sroda_Pracujacy,
                            Sroda_PracaOd = f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().Sroda_PracaOd,
                            Sroda_PracaDo = f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().Sroda_PracaDo,
                            Czwartek_Pracujacy = f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().Czwartek_Pracujacy,
                            Czwartek_PracaOd = f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().Czwartek_PracaOd,
                            Czwartek_PracaDo = f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().Czwartek_PracaDo,
                            Piatek_Pracujacy = f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().Piatek_Pracujacy,
                            Piatek_PracaOd = f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().Piatek_PracaOd,
                            Piatek_PracaDo = f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().Piatek_PracaDo,
                            Sobota_Pracujacy = f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().Sobota_Pracujacy,
                            Sobota_PracaOd = f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().Sobota_PracaOd,
                            Sobota_PracaDo = f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().Sobota_PracaDo,
                            Niedziela_Pracujacy = f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().Niedziela_Pracujacy,
                            Niedziela_PracaOd = f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().Niedziela_PracaOd,
                            Niedziela_PracaDo = f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().Niedziela_PracaDo
                        };

                        // The newest version becomes the predecessor. It is marked as no longer
                        // current, stamped with the updating user and the server time, linked to
                        // the new version, and ended one day before the new start, e.g. 15 March
                        // for a new start on 16 March. These values are set on the loaded objects
                        // and written by the root's Zapisz in f_zapisz_Click.
                        f.harmonogramOstatni = f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja();
                        f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().Aktualizujacy = Ustawienia.Handler.WybranyUżytkownik;
                        f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().DataAktualizacji = Program.BazaProdukcji.CzasSerwera();
                        f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().Aktualny = false;
                        f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().ObowiazujeDo = f.harmonogramEdytowany.ObowiazujeOd.AddDays(-1);
                        f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja().AktualizacjaHarmonogramu = f.harmonogramEdytowany;
                    }
                    else
                    {
                        // In edit mode the newest version is changed in place, and its predecessor
                        // is the version in force on the day before it starts.
                        f.harmonogramEdytowany = f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja();
                        f.harmonogramOstatni = f.harmonogramGlowny.HarmonogramPracy_WDniu(f.harmonogramEdytowany.ObowiazujeOd.AddDays(-1));
                    }

                    // The third argument passes the edit mode on to the panel.
                    f.p_HarmonogramPracyInfo1.ZaladujHarmonogram(f.harmonogramGlowny, true, edycja);

                    f.f_nazwa2.Value = f.harmonogramGlowny.Nazwa;
                    f.f_utworzony2.Value = f.harmonogramGlowny.DataUtworzenia;
                    f.f_utworzonyPrzez2.Value = f.harmonogramGlowny.Uzytkownik.ToString();
                    f.f_aktywny2.Value = f.harmonogramGlowny.Aktywny;
                    f.f_obowiazujeOd2.Value = f.harmonogramEdytowany.ObowiazujeOd;
                    ((DateTimePicker)f.f_obowiazujeOd2.ValueControl).MinDate = f.harmonogramEdytowany.ObowiazujeOd;
                    f.ListaHistorycznych(f.harmonogramGlowny);
                    // Called with null arguments to fill the exception grid; the handler does not
                    // read sender or e.
                    f.adGridScheme1_ZaladujListe(null, null);

                    // Rollback is offered only when the root is not itself the newest saved
                    // version, meaning the chain has more than one saved version, and never in
                    // edit mode.
                    if ((f.harmonogramGlowny.Id != f.harmonogramOstatni.Id) && !edycja)
                        f.f_wycofaj.Enabled = true;

                    // The exception buttons, disabled in the designer, are enabled for any licence
                    // kind other than KsięgowaAdERP; import also requires the ERPPlus licence.
                    if (((adLicencja.Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj != RodzajPosiadanejLicencji.KsięgowaAdERP)
                    {
                        f.f_dodajWyjatek.Enabled = true;
                        f.f_usun.Enabled = true;
                        if (Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.ERPPlus])
                        {
                            f.f_importujWyjatki.Enabled = true;
                        }
                    }

                    // ShowDialog runs inside the using block, so the form is disposed as soon as
                    // the dialog returns.
                    return f.ShowDialog();
                }
                else
                    return DialogResult.Abort;
            }
        }
        /// <summary>
        /// Creates a new schedule named "Podstawowy" that runs Monday to Friday 7:00–15:00, has
        /// Saturday and Sunday off, and starts on the server date. No lock is taken here, and the
        /// exception and rollback buttons stay disabled as set in the designer.
        /// </summary>
        public static DialogResult PopUp()
        {
            using (F_HarmonogramFirmy f = new F_HarmonogramFirmy())
            {
                f.harmonogramEdytowany = new HarmonogramPracy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                {
                    Id = 0,
                    Nazwa = "Podstawowy",
                    Aktywny = true,
                    Uzytkownik = Ustawienia.Handler.WybranyUżytkownik,
                    DataUtworzenia = Program.BazaProdukcji.CzasSerwera(),
                    AktualizacjaHarmonogramu = null,
                    Aktualizujacy = null,
                    DataAktualizacji = Program.BazaProdukcji.CzasSerwera(),
                    ObowiazujeOd = Program.BazaProdukcji.CzasSerwera().Date,
                    Aktualny = true,
                    ObowiazujeDo = Program.BazaProdukcji.CzasSerwera().Date,
                    WyjatkiPracy = new List<WyjatekPracy>(),
                    Poniedzialek_Pracujacy = true,
                    Poniedzialek_PracaOd = new TimeSpan(7, 0, 0),
                    Poniedzialek_PracaDo = new TimeSpan(15, 0, 0),
                    Wtorek_Pracujacy = true,
                    Wtorek_PracaOd = new TimeSpan(7, 0, 0),
                    Wtorek_PracaDo = new TimeSpan(15, 0, 0),
                    Sroda_Pracujacy = true,
                    Sroda_PracaOd = new TimeSpan(7, 0, 0),
                    Sroda_PracaDo = new TimeSpan(15, 0, 0),
                    Czwartek_Pracujacy = true,
                    Czwartek_PracaOd = new TimeSpan(7, 0, 0),
                    Czwartek_PracaDo = new TimeSpan(15, 0, 0),
                    Piatek_Pracujacy = true,
                    Piatek_PracaOd = new TimeSpan(7, 0, 0),
                    Piatek_PracaDo = new TimeSpan(15, 0, 0),
                    Sobota_Pracujacy = false,
                    Sobota_PracaOd = new TimeSpan(0, 0, 0),
                    Sobota_PracaDo = new TimeSpan(0, 0, 0),
                    Niedziela_Pracujacy = false,
                    Niedziela_PracaOd = new TimeSpan(0, 0, 0),
                    Niedziela_PracaDo = new TimeSpan(0, 0, 0)
                };
                // For a new schedule, the root and the edited version are the same object.
                f.harmonogramGlowny = f.harmonogramEdytowany;
                f.harmonogramOstatni = f.harmonogramGlowny.HarmonogramPracy_NajnowszaWersja();

                f.p_HarmonogramPracyInfo1.ZaladujHarmonogram(f.harmonogramGlowny, true, false);

                f.f_nazwa2.Value = f.harmonogramGlowny.Nazwa;
                f.f_utworzony2.Value = f.harmonogramGlowny.DataUtworzenia;
                f.f_utworzonyPrzez2.Value = f.harmonogramGlowny.Uzytkownik.ToString();
                f.f_aktywny2.Value = f.harmonogramGlowny.Aktywny;
                f.f_obowiazujeOd2.Value = f.harmonogramEdytowany.ObowiazujeOd;
                // The root has Id 0, so the history loop adds no rows and the history grid starts
                // empty.
                f.ListaHistorycznych(f.harmonogramGlowny);
                f.adGridScheme1_ZaladujListe(null, null);

                return f.ShowDialog();
            }
        }
        #endregion
        #region zmienne

        /// <summary>
        /// Root of the version chain as loaded by id. Saving, name edits, exceptions and the lock
        /// release all go through it.
        /// </summary>
        adBazaProdukcja.Encje.HarmonogramPracy harmonogramGlowny = null;
        /// <summary>
        /// Version before the edited one. Its ObowiazujeDo follows the edited start date, and
        /// rollback deletes this version.
        /// </summary>
        adBazaProdukcja.Encje.HarmonogramPracy harmonogramOstatni = null;
        /// <summary>
        /// Version whose start date and day settings the form edits.
        /// </summary>
        adBazaProdukcja.Encje.HarmonogramPracy harmonogramEdytowany = null;
        /// <summary>
        /// True when PopUp was asked to edit the newest version instead of appending one.
        /// </summary>
        private bool edycjaOstatniego = false;

        #endregion
        #region konstruktor

        public F_HarmonogramFirmy()
        {
            // Set before InitializeComponent so the style applies before any child controls are
            // created.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
        }
        #endregion
        #region funkcje private

        /// <summary>
        /// Rebuilds the history grid by walking the chain from _hp along AktualizacjaHarmonogramu,
        /// adding one row per version. The walk stops at a null link or at an unsaved version with
        /// Id 0, so an unsaved root gives an empty table.
        /// </summary>
        private void ListaHistorycznych(HarmonogramPracy _hp)
        {
            DataTable tabela = new DataTable();
            tabela.Columns.Add("HarmonogramPracy", typeof(adBazaProdukcja.Encje.HarmonogramPracy));
            tabela.Columns.Add("Obowiązuje od", typeof(DateTime));
            tabela.Columns.Add("Obowiązuje do", typeof(string));
            tabela.Columns.Add("Aktualizowany", typeof(DateTime));
            tabela.Columns.Add("Aktualizowany przez", typeof(string));

            HarmonogramPracy hp = _hp;
            while (hp.Id != 0)
            {
                // The row for harmonogramOstatni shows "(bezterminowy)" in place of its end date;
                // every other row shows ObowiazujeDo as a date string.
                tabela.Rows.Add(
                    hp,
                    hp.ObowiazujeOd,
                    hp.Id == harmonogramOstatni.Id ? "(bezterminowy)" : hp.ObowiazujeDo.DataPL(),
                    hp.DataAktualizacji,
                    hp.Aktualizujacy == null ? "" : hp.Aktualizujacy.ToString()
                );

                hp = hp.AktualizacjaHarmonogramu;
                if (hp == null || hp.Id == 0)
                {
                    break;
                }
            }

            this.f_stareHarmonogramy.BeginUpdate();
            // The designer's columns are cleared so that the grid rebuilds its columns from the
            // table. The indexes below follow the DataTable column order, where 0 is the hidden
            // column holding the version object.
            f_stareHarmonogramy_view.Columns.Clear();
            this.f_stareHarmonogramy.DataSource = null;
            this.f_stareHarmonogramy.DataSource = tabela;
            this.f_stareHarmonogramy_view.Columns[0].Visible = false;
            this.f_stareHarmonogramy_view.Columns[0].OptionsColumn.ShowInCustomizationForm = false;
            this.f_stareHarmonogramy_view.Columns[1].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.f_stareHarmonogramy_view.Columns[1].DisplayFormat.FormatString = "dd.MM.yyyy";
            this.f_stareHarmonogramy_view.Columns[1].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_stareHarmonogramy_view.Columns[2].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.f_stareHarmonogramy_view.Columns[2].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_stareHarmonogramy_view.Columns[3].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.f_stareHarmonogramy_view.Columns[3].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
            this.f_stareHarmonogramy_view.Columns[3].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.f_stareHarmonogramy.EndUpdate();
        }
        /// <summary>
        /// Name edits are written straight onto the root, so the saved chain carries whatever the
        /// text box holds.
        /// </summary>
        private void f_nazwa_TextChanged(object sender, EventArgs e)
        {
            harmonogramGlowny.Nazwa = this.f_nazwa2.Value;
        }
        /// <summary>
        /// Moving the start date keeps the two neighbouring versions back to back. Picking 20 March
        /// sets the edited start to 20 March and the predecessor's end to 19 March. The panel and
        /// the history are then reloaded, and the panel is moved to the new start day.
        /// </summary>
        private void f_obowiazujeOd_ValueChanged(object sender, EventArgs e)
        {
            harmonogramEdytowany.ObowiazujeOd = this.f_obowiazujeOd2.Value.Date;
            harmonogramOstatni.ObowiazujeDo = this.f_obowiazujeOd2.Value.AddDays(-1).Date;

            p_HarmonogramPracyInfo1.ZaladujHarmonogram(harmonogramGlowny, true, edycjaOstatniego);
            ListaHistorycznych(harmonogramGlowny);
            p_HarmonogramPracyInfo1.PokazDzien(harmonogramEdytowany.ObowiazujeOd);
        }

        /// <summary>
        /// Validates and then saves. Each working day must start before it ends, and at least one
        /// day must be a working day. Deactivating a saved schedule is refused while a worker uses
        /// it for schedule-based time recording. On success the dialog closes with OK; if the save
        /// fails, it stays open.
        /// </summary>
        private void f_zapisz_Click(object sender, EventArgs e)
        {
            int dni_pracujace = 0;
            bool pracujacy = false;
            TimeSpan pracaOd = TimeSpan.Zero, pracaDo = TimeSpan.Zero;
            // (i + 1) % 7 maps i = 0..5 to Monday..Saturday and i = 6 to 0, which is Sunday, so
            // the days are checked starting from Monday.
            for (int i = 0; i < 7; i++)
            {
                harmonogramEdytowany.DaneODniuTygodnia(out pracujacy, out pracaOd, out pracaDo, (DayOfWeek)((i + 1) % 7));

                if (pracujacy)
                {
                    dni_pracujace++;

                    // Equal times also count as invalid, e.g. 7:00 to 7:00.
                    if (pracaOd >= pracaDo)
                    {
                        MessageBox.Show("Podany wymiar godzin jest błędny.", "Błędny wymiar godzin", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
            }

            if (dni_pracujace <= 0)
            {
                MessageBox.Show("Nie podano ani jednego dnia pracującego", "Błędny wymiar pracy", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Only a saved schedule (Id not 0) that is being set inactive is checked. If loading
            // the workers returns false, the check is skipped.
            if (harmonogramGlowny.Id != 0 && !f_aktywny2.Value)
            {
                Pracownik[] tablica;
                if (Pracownik.Wczytaj_Wszystkie(out tablica, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                    if (tablica.Count(p => p.RodzajEwidencjiCzasu == RodzajEwidencjiCzasu.Harmonogram && p.HarmonogramPracy_Id == harmonogramGlowny.Id) > 0)
                    {
                        MessageBox.Show("Nie można deaktywować harmonogramu pracy ponieważ jest on używany przez niektórych Pracowników.", "Błąd deaktywacji Harmonogramu pracy", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
            }

            if (harmonogramGlowny != null)
            {
                harmonogramGlowny.Aktywny = f_aktywny2.Value;
                
                if (harmonogramGlowny.Zapisz(Program.BazaProdukcji, true))
                {
                    MessageBox.Show("Zmiany zapisane", "Zapis zmian", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Setting DialogResult on a modal form closes it, and PopUp returns OK.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    MessageBox.Show("Błąd zapisu zmian", "Zapis zmian", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        /// <summary>
        /// In add mode harmonogramOstatni is the newest saved version, and this removes it. Removal
        /// is refused once that version has started by server date. Otherwise its parent is
        /// reloaded, made current and unlinked, and saved; only after that succeeds is the newest
        /// version deleted. Every failing step shows the same save error and leaves the dialog
        /// open.
        /// </summary>
        private void f_wycofaj_Click(object sender, EventArgs e)
        {
            if (harmonogramOstatni.ObowiazujeOd <= Program.BazaProdukcji.CzasSerwera().Date)
            {
                MessageBox.Show("Nie można wycofać ostatniej aktualizacji harmonogramu pacy firmy ponieważ zaczął on już obowiązywać.", "Wycofaj aktualizację", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                if (MessageBox.Show("Wycofać ostatnią aktualizację harmonogramu pracy firmy?", "Wycofaj aktualizację", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                {
                    HarmonogramPracy hp;
                    if (HarmonogramPracy.Wczytaj_RodzicaHarmonogramu(out hp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, harmonogramOstatni.Id))
                    {
                        hp.AktualizacjaHarmonogramu = null;
                        hp.Aktualizujacy = null;
                        hp.Aktualny = true;
                        // The parent goes back to the current-version form: its update date equals
                        // its creation date and ObowiazujeDo equals ObowiazujeOd.
                        hp.DataAktualizacji = hp.DataUtworzenia;
                        hp.ObowiazujeDo = hp.ObowiazujeOd;
                        if (hp.Zapisz(Program.BazaProdukcji, true))
                        {
                            if (HarmonogramPracy.Usun(Program.BazaProdukcji, harmonogramOstatni.Id))
                            {
                                MessageBox.Show("Ostatnia aktualizacja Harmonogramu pracy wycofana", "Aktualizacja wycofana", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                MessageBox.Show("Błąd zapisu danych do bazy", "Błąd zapisu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            MessageBox.Show("Błąd zapisu danych do bazy", "Błąd zapisu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Błąd zapisu danych do bazy", "Błąd zapisu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// The exception editor receives the root; both views reload only when the editor returns
        /// OK.
        /// </summary>
        private void f_dodajWyjatek_Click(object sender, EventArgs e)
        {
            if (F_WyjatekPracy.PopUp(harmonogramGlowny) == DialogResult.OK)
            {
                MessageBox.Show("Wyjątek dodany", "Dodano wyjątek", MessageBoxButtons.OK, MessageBoxIcon.Information);
                p_HarmonogramPracyInfo1.Odswiez();
                adGridScheme1_ZaladujListe(null, null);
            }
        }
        /// <summary>
        /// Rebuilds the exception grid from the root's exceptions. On the first call only, the
        /// first date filter is made visible and the filters are marked as loaded. The layout is
        /// saved before the data source is replaced and restored afterwards, so the user's column
        /// settings are kept.
        /// </summary>
        private void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            if (!adGridScheme1.FiltryWczytane)
            {
                adGridScheme1.FiltrDaty1.Visible = true;
                adGridScheme1.FiltryWczytane = true;
            }

            adGridScheme1.ZalpamietajUklad();
            {
                DataTable tabela = new DataTable();
                tabela.Columns.Add("Wyjatek", typeof(adBazaProdukcja.Encje.WyjatekPracy));
                tabela.Columns.Add("Na dzień", typeof(DateTime));
                tabela.Columns.Add("Opis", typeof(string));
                tabela.Columns.Add("Pracujący", typeof(bool));
                tabela.Columns.Add("Praca od", typeof(string));
                tabela.Columns.Add("Praca do", typeof(string));

                // Only active exceptions within the date filter's range are listed, ordered by
                // day, so exceptions deactivated in f_usun_Click drop out of the list.
                foreach (WyjatekPracy s in harmonogramGlowny.WyjatkiPracy.Where((w) => w.Aktywny && adGridScheme1.FiltrDaty1.WZakresieDat(w.NaDzien)).OrderBy((w) => w.NaDzien))
                {
                    // For non-working days, both time columns show "-" instead of a time.
                    tabela.Rows.Add(
                        s,
                        s.NaDzien,
                        s.Opis,
                        s.DzienPracujacy,
                        s.DzienPracujacy ? s.PracaOd.HHmm() : "-",
                        s.DzienPracujacy ? s.PracaDo.HHmm() : "-"
                        );
                }

                this.adGridScheme1.GridControl.BeginUpdate();
                this.adGridScheme1.GridView.Columns.Clear();
                this.adGridScheme1.GridControl.DataSource = null;
                this.adGridScheme1.GridControl.DataSource = tabela;

                // Column 0 holds the WyjatekPracy object that f_usun_Click reads back. It stays
                // visible only in service mode.
                if (!Ustawienia.Handler.TrybSerwisowy)
                    adGridScheme1.UkryjCalkowicieKolumny(0);

                adGridScheme1.UstawTypDaty(1);
                adGridScheme1.GridView.Columns[4].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                adGridScheme1.GridView.Columns[4].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                adGridScheme1.GridView.Columns[5].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                adGridScheme1.GridView.Columns[5].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                adGridScheme1.WylaczFiltry(new int[] { 1, 3, 4, 5 }, new adFiltr[] { this.adGridScheme1.Filtr1, null, null, null });
                this.adGridScheme1.GridControl.EndUpdate();
                adGridScheme1.PrzywrocUklad();
            }
        }

        /// <summary>
        /// Deactivates an exception instead of deleting it: Aktywny is set to false and the
        /// exception is saved. Only exceptions dated after the server date qualify; today or
        /// earlier is refused. Both views reload whether or not the save succeeded. Any exception
        /// thrown in this handler is caught and discarded without a message.
        /// </summary>
        private void f_usun_Click(object sender, EventArgs e)
        {
            try
            {
                if (((ColumnView)adGridScheme1.GridView).SelectedRowsCount > 0)
                {
                    // Multi-select is on, but only the first selected row is used.
                    DataRowView row = (DataRowView)(adGridScheme1.GridView).GetRow(adGridScheme1.GridView.GetSelectedRows()[0]);
                    WyjatekPracy wp = (WyjatekPracy)row.Row.ItemArray[0];

                    if (wp.NaDzien > Program.BazaProdukcji.CzasSerwera().Date)
                    {
                        if (MessageBox.Show("Usunąc wyjątek z dnia: " + wp.NaDzien.DataPL() + "?", "Usuwanie wyjątka", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            wp.Aktywny = false;
                            if (wp.Zapisz(Program.BazaProdukcji, false))
                                MessageBox.Show("Wątek usunięty", "Usuwanie wątka", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            else
                                MessageBox.Show("Błąd usuwania wątka", "Usuwanie wątka", MessageBoxButtons.OK, MessageBoxIcon.Error);

                            p_HarmonogramPracyInfo1.Odswiez();
                            adGridScheme1_ZaladujListe(null, null);
                        }
                    }
                    else
                    {
                        MessageBox.Show("Nie można usuwać wyjątków z przeszłości", "Usuwanie wyjątka", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// The panel and the exception grid reload after the importer closes, whatever its result.
        /// </summary>
        private void f_importujWyjatki_Click(object sender, EventArgs e)
        {
            F_WyjatkiImporter.PopUp(harmonogramGlowny);
            p_HarmonogramPracyInfo1.Odswiez();
            adGridScheme1_ZaladujListe(null, null);
        }

        /// <summary>
        /// Releases the lock on the root id taken in PopUp(int, bool). This also runs for a new
        /// schedule, whose root id is 0.
        /// </summary>
        private void F_HarmonogramFirmy_FormClosed(object sender, FormClosedEventArgs e)
        {
            adBazaProdukcja.Encje.Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,
                TypObiektu.HarmonogramPracy, harmonogramGlowny.Id, Ustawienia.Handler.WybranyUżytkownik);
        }
        #endregion
    }
}

/*
 * Shows the application's users in a grid and lets the user change their role or edit them.
 * Loading reads every user from the production database and applies the three-way "Aktywny"
 * filter. It then builds a DataTable whose column 0 holds the entity itself and rebinds the grid,
 * keeping the saved layout. Selecting a row moves the role list to that user's role. Saving a
 * role, or confirming the edit dialog (from the button or a double-click), writes through the
 * entity and reloads the whole list. Uzytkownicy_Przygotuj must run first, because it does the
 * first load and sets which callers may edit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using adBazaProdukcja.Encje;
using adKontrolki.GridScheme;

namespace Produkcja.Interfejs.Kierownictwo.Uzytkownicy
{
    /// <summary>
    /// Lista użytkowników programu (z bazy ERP i tabeli użytkowników Produkcji) z edycją przez F_Uzytkownik.
    /// </summary>
    public partial class Z_Uzytkownicy : UserControl
    {
        /// <summary>
        /// Set only in Uzytkownicy_Przygotuj; only Szef, Kierownik and Serwisant keep the edit and
        /// role buttons enabled.
        /// </summary>
        private Rola rola;
        /// <summary>
        /// Read on every reload, so a change shows after the next load; it decides both the column
        /// set and the row shape.
        /// </summary>
        private bool tylkoPodstawowi;

        /// <summary>
        /// Gdy ustawione, lista pokazuje tylko imię, nazwisko, nazwę skróconą i aktywność.
        /// </summary>
        public bool TylkoPodstawowi
        {
            get { return tylkoPodstawowi; }
            set { tylkoPodstawowi = value; }
        }

        /// <summary>
        /// Role do nadania użytkownikowi (tu i na stronie użytkowników instalatora): role kafelków logowania okna
        /// powitalnego i BezUprawnien dla nieaktywnego.
        /// </summary>
        internal static readonly object[] RoleDoNadania = { Rola.BezUprawnien, Rola.Szef, Rola.Analityk, Rola.Kierownik, Rola.Brygadzista };

        public Z_Uzytkownicy()
        {
            InitializeComponent();
            // The items are boxed Rola values, so IndexOf(u.Rola) in the selection handler matches
            // by value; a role missing from the list gives -1 and clears the selection.
            f_rola.Items.AddRange(RoleDoNadania);
        }

        public void Uzytkownicy_Przygotuj(Rola _rola, Dictionary<RodzajModulu, bool> moduly)
        {
            rola = _rola;
            f_uzytkownicy_ZaladujListe(null, null);

            // Any other role, BezUprawnien included, disables both buttons; double-click editing
            // checks f_edytuj.Enabled, so it is blocked too.
            if (rola != Rola.Szef && rola != Rola.Kierownik && rola != Rola.Serwisant)
            {
                f_edytuj.Enabled = false;
                f_zapiszRole.Enabled = false;
            }
        }

        private void f_uzytkownicy_ZaladujListe(object sender, EventArgs e)
        {
            // The guard keeps reloads from adding the "tak"/"nie" options a second time.
            if (this.f_uzytkownicy.FiltryWczytane == false)
            {
                this.f_uzytkownicy.Filtr1.NapisDefault = "(dowolnie)";
                this.f_uzytkownicy.Filtr1.WartoscDefault = null;
                this.f_uzytkownicy.Filtr1.DodajOpcje(new FiltrOpcja("tak", true), false, false);
                this.f_uzytkownicy.Filtr1.DodajOpcje(new FiltrOpcja("nie", false), false, false);
                this.f_uzytkownicy.FiltryWczytane = true;
            }

            // The layout is saved before the columns are cleared and restored at the end, even
            // when the read fails.
            this.f_uzytkownicy.ZalpamietajUklad();

            Uzytkownik[] users;
            if (Program.BazaProdukcji.PobierzUżytkownikówWszystkich(out users))
            {
                // The "(dowolnie)" option has the value null, so neither branch runs; true keeps
                // users with an ERP account in Aktywny status, false keeps all others, including
                // users with no ERP account.
                if ((bool?)this.f_uzytkownicy.Filtr1.WybranaOpcja?.Wartosc == true)
                    users = users.Where(u => u.UzytkownikGT != null && u.UzytkownikGT.Status == tordeTo.Encje.StatusUzytkownikaERP.Aktywny).ToArray();
                if ((bool?)this.f_uzytkownicy.Filtr1.WybranaOpcja?.Wartosc == false)
                    users = users.Where(u => u.UzytkownikGT == null || u.UzytkownikGT.Status != tordeTo.Encje.StatusUzytkownikaERP.Aktywny).ToArray();

                DataTable t = new DataTable();
                // Kolumna 0 niesie encję; obsługa edycji czyta ją z ItemArray[0].
                t.Columns.Add("Użytkownik", typeof(Uzytkownik));
                t.Columns.Add("Imię", typeof(string));
                t.Columns.Add("Nazwisko", typeof(string));
                t.Columns.Add("Nazwa skrócona", typeof(string));
                t.Columns.Add("Aktywny", typeof(bool));
                // Extra columns are appended after index 4, so "Aktywny" stays at index 4 in both
                // layouts.
                if (!tylkoPodstawowi)
                {
                    t.Columns.Add("Rola", typeof(string));
                    t.Columns.Add("Karta zbliżeniowa", typeof(string));
                    t.Columns.Add("PIN", typeof(bool));
                    t.Columns.Add("Moduły", typeof(string));
                }

                foreach (Uzytkownik u in users.OrderBy(u => u.Nazwisko).ThenBy(u => u.Imie))
                {
                    bool aktywny = u.UzytkownikGT != null && u.UzytkownikGT.Status == tordeTo.Encje.StatusUzytkownikaERP.Aktywny;
                    // The PIN column only says whether a PIN is set; modules are joined, e.g. two
                    // modules give "A, B", and null gives an empty string.
                    if (tylkoPodstawowi)
                        t.Rows.Add(u, u.Imie, u.Nazwisko, u.NazwaSkrocona, aktywny);
                    else
                        t.Rows.Add(u, u.Imie, u.Nazwisko, u.NazwaSkrocona, aktywny, u.Rola.ToString(), u.RFID,
                            !string.IsNullOrEmpty(u.Pin), u.Moduly == null ? "" : string.Join(", ", u.Moduly.Select(m => m.Modul.ToString())));
                }

                this.f_uzytkownicy.GridControl.BeginUpdate();
                this.f_uzytkownicy.GridView.Columns.Clear();
                // Clearing the source before assigning the new table makes the grid regenerate its
                // columns from the new schema.
                this.f_uzytkownicy.GridControl.DataSource = null;
                this.f_uzytkownicy.GridControl.DataSource = t;

                // Column 0 holds the entity object, so it is shown only in service mode.
                if (!Ustawienia.Handler.TrybSerwisowy)
                    this.f_uzytkownicy.UkryjCalkowicieKolumny(0);

                // Kolumna 4 to "Aktywny".
                this.f_uzytkownicy.WylaczFiltry(new int[] { 4 }, null, this.f_uzytkownicy.Filtr1);

                this.f_uzytkownicy.GridControl.EndUpdate();
            }

            this.f_uzytkownicy.PrzywrocUklad();
            // Called with null arguments to resync the role list with whatever row is selected
            // after rebinding.
            f_uzytkownicy_GridView_SelectionChanged(null, null);
        }

        private void Edytuj(Uzytkownik u, object sender, EventArgs e)
        {
            // Only OK reloads; cancelling leaves the grid unchanged.
            if (F_Uzytkownik.PopUp(u) == DialogResult.OK)
                f_uzytkownicy_ZaladujListe(sender, e);
        }

        private void f_edytuj_Click(object sender, EventArgs e)
        {
            Uzytkownik u = Zaznaczony();
            if (u != null) Edytuj(u, sender, e);
        }

        private Uzytkownik Zaznaczony()
        {
            if (this.f_uzytkownicy.GridView.SelectedRowsCount == 0) return null;
            // With several rows selected, only the first one is used.
            DataRowView r = (DataRowView)this.f_uzytkownicy.GridView.GetRow(this.f_uzytkownicy.GridView.GetSelectedRows()[0]);
            return r == null ? null : (Uzytkownik)r.Row.ItemArray[0];
        }

        /// <summary>Lista ról pokazuje rolę użytkownika, któremu przycisk ją nada.</summary>
        private void f_uzytkownicy_GridView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            Uzytkownik u = Zaznaczony();
            if (u != null) f_rola.SelectedIndex = f_rola.Items.IndexOf(u.Rola);
        }

        /// <summary>
        /// Zapisuje zaznaczonemu użytkownikowi wybraną rolę. Jak na stronie użytkowników instalatora,
        /// użytkownik z rolą jest użytkownikiem programu (aktywny); rola BezUprawnien go wyłącza.
        /// </summary>
        private void f_zapiszRole_Click(object sender, EventArgs e)
        {
            Uzytkownik u = Zaznaczony();
            // SelectedItem is null when nothing is chosen, so the type test also covers an empty
            // choice.
            if (u == null || !(f_rola.SelectedItem is Rola)) return;
            u.Rola = (Rola)f_rola.SelectedItem;
            // Active is derived from the role: BezUprawnien gives false and any other role gives
            // true.
            u.Aktywny = u.Rola != Rola.BezUprawnien;
            if (u.Zapisz(Program.BazaProdukcji))
                f_uzytkownicy_ZaladujListe(sender, e);
            else
                MessageBox.Show("Błąd zapisu użytkownika " + u.Imie + " " + u.Nazwisko, "Użytkownicy", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void f_uzytkownicy_GridView_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // Dwuklik sprawdza te same role co przycisk, bo wyłączony przycisk nie blokuje kliknięć w wiersz.
            if (f_edytuj.Enabled && e.Clicks == 2)
            {
                // Uses the clicked row's handle rather than the selection, so it edits exactly the
                // row that was double-clicked.
                DataRowView r = (DataRowView)this.f_uzytkownicy.GridView.GetRow(e.RowHandle);
                if (r != null) Edytuj((Uzytkownik)r.Row.ItemArray[0], sender, e);
            }
        }
    }
}

// Installer page 8 of Z_Instalator: the users of the program, picked from the ERP users, each with a role.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using adWspolne;

namespace Produkcja.Interfejs.Instalator
{
    public class Z_Instalator_08Uzytkownicy : Z_StronaKreatora
    {
        /// <summary>
        /// Column 0 is the tick, column 1 the ERP user's name and column 2 the role. Sprawdz reads
        /// cells by these positions.
        /// </summary>
        private DataGridView f_lista;

        public Z_Instalator_08Uzytkownicy() : base("Użytkownicy", true)
        {
            f_lista = new DataGridView { AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            f_lista.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Uzytkownik", HeaderText = "Użytkownik programu" });
            f_lista.Columns.Add(new DataGridViewTextBoxColumn { Name = "Nazwa", HeaderText = "Użytkownik programu magazynowego", ReadOnly = true });
            // ValueType is Rola and the items come from RoleDoNadania, so a chosen cell value is a
            // Rola and Sprawdz can test it with is.
            DataGridViewComboBoxColumn rola = new DataGridViewComboBoxColumn { Name = "Rola", HeaderText = "Rola", ValueType = typeof(adBazaProdukcja.Encje.Rola) };
            rola.Items.AddRange(Kierownictwo.Uzytkownicy.Z_Uzytkownicy.RoleDoNadania);
            f_lista.Columns.Add(rola);
            DodajKontrolke(f_lista);
        }

        public override void Reset()
        {
            // Every Reset rebuilds the grid from the databases, so ticks that were not saved are
            // lost.
            f_lista.Rows.Clear();
            tordeTo.Encje.IUzytkownikERP[] uzytkownicyERP;
            string err;
            adBazaProdukcja.Encje.Uzytkownik[] uzytkownicy;
            // If the existing users cannot be read, the empty array makes every ERP user appear as
            // new and unticked.
            if (!adBazaProdukcja.Encje.Uzytkownik.Wczytaj_Wszystkich(out uzytkownicy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)) uzytkownicy = new adBazaProdukcja.Encje.Uzytkownik[0];
            // If the ERP users cannot be read, the grid stays empty and err is not shown.
            if (!Program.BazaMagazyn.Uzytkownicy.PobierzUzytkownikow(out uzytkownicyERP, out err)) return;
            foreach (tordeTo.Encje.IUzytkownikERP u in uzytkownicyERP)
            {
                // Matching is done on IdSub equal to the ERP Id, and users with the Serwisant role
                // are skipped. A technician linked to the same ERP account therefore neither ticks
                // the row nor supplies its role. When several records match, the first one wins.
                adBazaProdukcja.Encje.Uzytkownik istniejacy = uzytkownicy.FirstOrDefault(x => x.IdSub == u.Id && x.Rola != adBazaProdukcja.Encje.Rola.Serwisant);
                // A row is ticked only for an existing, active user. A new ERP user gets Kierownik
                // as its role; for example, ERP user 7 with no record gives an unticked row with
                // Kierownik.
                int i = f_lista.Rows.Add(istniejacy != null && istniejacy.Aktywny, u.Imie + " " + u.Nazwisko, istniejacy != null ? istniejacy.Rola : adBazaProdukcja.Encje.Rola.Kierownik);
                // The tag pairs the ERP user with its existing record, or null, for Sprawdz.
                f_lista.Rows[i].Tag = new Tuple<tordeTo.Encje.IUzytkownikERP, adBazaProdukcja.Encje.Uzytkownik>(u, istniejacy);
            }
        }

        protected override bool Sprawdz()
        {
            // EndEdit commits the cell still being edited, so a checkbox clicked just before Dalej
            // is counted.
            f_lista.EndEdit();
            foreach (DataGridViewRow r in f_lista.Rows)
            {
                Tuple<tordeTo.Encje.IUzytkownikERP, adBazaProdukcja.Encje.Uzytkownik> t = (Tuple<tordeTo.Encje.IUzytkownikERP, adBazaProdukcja.Encje.Uzytkownik>)r.Tag;
                // Anything other than a true bool, including null, counts as not ticked.
                bool wybrany = r.Cells[0].Value is bool && (bool)r.Cells[0].Value;
                // New ERP users left unticked are skipped. Existing users are always saved, so
                // unticking one deactivates it instead of deleting it.
                if (t.Item2 == null && !wybrany) continue;
                // A new record starts with Id 0 and takes IdSub from the ERP user's Id.
                adBazaProdukcja.Encje.Uzytkownik u = t.Item2 ?? new adBazaProdukcja.Encje.Uzytkownik(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, IdSub = t.Item1.Id };
                u.Aktywny = wybrany;
                // If the cell does not hold a Rola, Kierownik is saved, the same default the grid
                // shows.
                u.Rola = r.Cells[2].Value is adBazaProdukcja.Encje.Rola ? (adBazaProdukcja.Encje.Rola)r.Cells[2].Value : adBazaProdukcja.Encje.Rola.Kierownik;
                // Saving stops at the first failure. Rows saved before it stay saved, and the page
                // does not move on.
                if (!u.Zapisz(Program.BazaProdukcji))
                {
                    MessageBox.Show("Błąd zapisu użytkownika " + t.Item1.Imie + " " + t.Item1.Nazwisko, "Użytkownicy", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }
    }
}

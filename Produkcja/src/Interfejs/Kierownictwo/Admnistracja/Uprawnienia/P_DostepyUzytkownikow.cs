/*
 * Shared per-user settings grid. A subclass registers its columns in its constructor with
 * DodajKolumne, then calls Przygotuj with the viewer's role and a user filter. Przygotuj builds
 * one grid column per registered Kolumna after the name column, and one row per filtered user.
 * Editing a cell writes the value back at once through that column's Zapis. Row i always maps to
 * uzytkownicy[i], and grid column j≥1 maps to kolumny[j-1].
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Uprawnienia
{
    /// <summary>
    /// Wspólna tabela uprawnień: wiersz na użytkownika, kolumna na jedno ustawienie indywidualne
    /// (ParametryIndywidualne). Zmiana komórki od razu zapisuje wartość dla tego użytkownika.
    /// </summary>
    public class P_DostepyUzytkownikow : UserControl
    {
        /// <summary>
        /// Jedna kolumna: wartości do wyboru (null dla pola tak/nie), odczyt i zapis ustawienia.
        /// </summary>
        protected class Kolumna
        {
            public string Naglowek;
            /// <summary>
            /// This is non-null only when the column's value type is an enum. In that case the
            /// column becomes a drop-down; otherwise it is a check box.
            /// </summary>
            public object[] Wartosci;
            public Func<Uzytkownik, object> Odczyt;
            public Action<Uzytkownik, object> Zapis;
        }

        private readonly DataGridView siatka;
        private readonly List<Kolumna> kolumny = new List<Kolumna>();
        /// <summary>
        /// This array runs parallel to the grid rows and is replaced on every Przygotuj.
        /// </summary>
        private Uzytkownik[] uzytkownicy = new Uzytkownik[0];
        /// <summary>
        /// While this is true, changes to cell values are ignored, so the values set while filling
        /// the grid are not written back.
        /// </summary>
        private bool wczytywanie;
        protected Rola rola;

        public P_DostepyUzytkownikow()
        {
            siatka = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
                EditMode = DataGridViewEditMode.EditOnEnter
            };
            siatka.CellValueChanged += siatka_CellValueChanged;
            // Check-box and drop-down edits stay pending until the cell is left. Committing as
            // soon as the cell turns dirty raises CellValueChanged right away, so every click is
            // saved immediately.
            siatka.CurrentCellDirtyStateChanged += (s, e) => { if (siatka.IsCurrentCellDirty) siatka.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            Controls.Add(siatka);
        }

        protected void DodajKolumne<T>(string naglowek, Func<Uzytkownik, T> odczyt, Action<Uzytkownik, T> zapis)
        {
            kolumny.Add(new Kolumna
            {
                Naglowek = naglowek,
                Wartosci = typeof(T).IsEnum ? Enum.GetValues(typeof(T)).Cast<object>().Distinct().ToArray() : null,
                Odczyt = u => odczyt(u),
                Zapis = (u, w) => zapis(u, (T)w)
            });
        }

        /// <summary>
        /// Wypełnia tabelę użytkownikami z bazy Produkcji, którzy spełniają warunek.
        /// Tylko Szef i Kierownik mogą zmieniać wartości.
        /// </summary>
        protected void Przygotuj(Rola _rola, Func<Uzytkownik, bool> warunek)
        {
            rola = _rola;
            wczytywanie = true;
            // Columns are rebuilt on every call from the current contents of kolumny.
            siatka.Columns.Clear();
            siatka.Rows.Clear();

            siatka.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Użytkownik", ReadOnly = true });
            foreach (Kolumna k in kolumny)
            {
                if (k.Wartosci == null)
                    siatka.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = k.Naglowek });
                else
                {
                    // ValueType object lets the cell hold the boxed enum values that fill Items.
                    var c = new DataGridViewComboBoxColumn { HeaderText = k.Naglowek, ValueType = typeof(object), FlatStyle = FlatStyle.Flat };
                    c.Items.AddRange(k.Wartosci);
                    siatka.Columns.Add(c);
                }
            }

            Uzytkownik[] wszyscy;
            // If loading fails, the grid shows only the headers and no rows.
            if (Uzytkownik.Wczytaj_Wszystkich(out wszyscy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                uzytkownicy = wszyscy.Where(warunek).OrderBy(u => u.Nazwisko).ThenBy(u => u.Imie).ToArray();
            else
                uzytkownicy = new Uzytkownik[0];

            foreach (Uzytkownik u in uzytkownicy)
            {
                object[] wiersz = new object[kolumny.Count + 1];
                wiersz[0] = u.ToString();
                // The value goes to index i+1 because index 0 holds the user's name.
                for (int i = 0; i < kolumny.Count; i++) wiersz[i + 1] = kolumny[i].Odczyt(u);
                siatka.Rows.Add(wiersz);
            }

            siatka.ReadOnly = !(rola == Rola.Szef || rola == Rola.Kierownik);
            // The name column is locked again regardless of the grid-wide setting above.
            siatka.Columns[0].ReadOnly = true;
            wczytywanie = false;
        }

        private void siatka_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Skips changes made while filling, the header row (index -1) and the name column.
            if (wczytywanie || e.RowIndex < 0 || e.ColumnIndex < 1) return;
            object w = siatka.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            // A cleared cell saves nothing.
            if (w == null) return;
            // For example, an edit in row 2, column 3 calls kolumny[2].Zapis for uzytkownicy[2].
            kolumny[e.ColumnIndex - 1].Zapis(uzytkownicy[e.RowIndex], w);
        }
    }
}

/*
 * Provides a console that sends the typed text unchanged as a query to the production database and
 * shows the returned table in a grid, with a status line below it. SQL_Przygotuj enables the
 * editor and button only for Szef and Serwisant. Both the button and F5 call Wykonaj.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Serwisanci
{
    /// <summary>
    /// Konsola SQL serwisanta: wykonuje wpisane zapytanie na bazie Produkcji i pokazuje wynik.
    /// </summary>
    public class Z_SQL : UserControl
    {
        private readonly TextBox f_zapytanie;
        private readonly Button f_wykonaj;
        private readonly DataGridView f_wynik;
        private readonly Label f_status;

        public Z_SQL()
        {
            f_zapytanie = new TextBox { Dock = DockStyle.Top, Height = 120, Multiline = true, ScrollBars = ScrollBars.Vertical, Font = new System.Drawing.Font("Consolas", 10F) };
            f_wykonaj = new Button { Dock = DockStyle.Top, Height = 32, Text = "Wykonaj (F5)" };
            f_status = new Label { Dock = DockStyle.Bottom, Height = 20 };
            f_wynik = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
            f_wykonaj.Click += (s, e) => Wykonaj();
            // After F5 runs the query, the event is also passed to this control's own KeyDown
            // handlers.
            f_zapytanie.KeyDown += (s, e) => { if (e.KeyCode == Keys.F5) Wykonaj(); OnKeyDown(e); };
            Controls.Add(f_wynik);
            Controls.Add(f_status);
            Controls.Add(f_wykonaj);
            Controls.Add(f_zapytanie);
        }

        /// <summary>
        /// The modules dictionary is not used; only the role matters.
        /// </summary>
        public void SQL_Przygotuj(Rola _rola, Dictionary<RodzajModulu, bool> moduly)
        {
            bool wolno = _rola == Rola.Szef || _rola == Rola.Serwisant;
            f_zapytanie.Enabled = wolno;
            f_wykonaj.Enabled = wolno;
        }

        private void Wykonaj()
        {
            // Empty or whitespace-only text returns without touching the grid or the status line.
            if (f_zapytanie.Text.Trim() == "") return;
            DataTable dt;
            try
            {
                dt = Program.BazaProdukcji.Baza.Zapytanie(f_zapytanie.Text);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                f_status.Text = "Błąd wykonania zapytania: " + ex.Message;
                return;
            }
            // A null table is treated as a failure, and the previous grid contents are left in
            // place.
            if (dt == null)
            {
                f_status.Text = "Błąd wykonania zapytania.";
                return;
            }
            f_wynik.DataSource = dt;
            f_status.Text = "Wierszy: " + dt.Rows.Count;
        }
    }
}

/*
 * Builds a pallet list tab in code: a date range and buttons above a read-only grid.
 * Palety_Przygotuj sets the range and enables buttons by role, but it loads nothing. Rows appear
 * when f_palety_ZaladujListe runs, either from the refresh button or from a caller. Each row keeps
 * its Paleta in Tag, and the edit and print actions read the selected row's Tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    // The pallets tab of the production results screen. It
    // lists the pallets made in the chosen period (newest first) with what is left on them; a
    // pallet opens in F_Paleta and its label can be printed again.
    public class Z_Palety : UserControl
    {
        private DataGridView f_palety;
        private FlowLayoutPanel panelGorny;
        private DateTimePicker f_od;
        private DateTimePicker f_do;
        private DevExpress.XtraEditors.SimpleButton f_odswiez;
        private DevExpress.XtraEditors.SimpleButton f_edytuj;
        private DevExpress.XtraEditors.SimpleButton f_drukuj;

        public Z_Palety()
        {
            f_palety = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = Color.White
            };
            // Each name is both the column name and its header, and the values passed to Rows.Add
            // in f_palety_ZaladujListe must follow this same order.
            foreach (var k in new[] { "Numer", "Symbol", "Nazwa", "Kod dostawy", "Ilość", "Pozostało", "Status", "Utworzona", "Raportujący" })
                f_palety.Columns.Add(k, k);
            // RowIndex is -1 for a header double-click, which is ignored.
            f_palety.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Edytuj(); };
            f_od = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };
            f_do = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };
            f_odswiez = new DevExpress.XtraEditors.SimpleButton { Text = "Odśwież", Width = 90 };
            f_odswiez.Click += f_palety_ZaladujListe;
            f_edytuj = new DevExpress.XtraEditors.SimpleButton { Text = "Edytuj", Width = 90 };
            f_edytuj.Click += (s, e) => Edytuj();
            f_drukuj = new DevExpress.XtraEditors.SimpleButton { Text = "Drukuj etykietę", Width = 120 };
            f_drukuj.Click += (s, e) =>
            {
                if (f_palety.SelectedRows.Count > 0)
                {
                    var p = (Paleta)f_palety.SelectedRows[0].Tag;
                    // The remaining quantity printed is computed with the same series tracking
                    // flag as the Pozostało column.
                    C_Palety.DrukujPalete(p, p.IloscPozostalaBezDokNULL(Ustawienia.Handler.ParametryTechnolog.SledzenieSerii));
                }
            };
            panelGorny = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            panelGorny.Controls.AddRange(new Control[] { new Label { Text = "Utworzone od:", AutoSize = true, Padding = new Padding(0, 6, 0, 0) }, f_od,
                new Label { Text = "do:", AutoSize = true, Padding = new Padding(0, 6, 0, 0) }, f_do, f_odswiez, f_edytuj, f_drukuj });
            // The Fill grid is added before the Top panel so the panel takes its strip first and
            // the grid gets only the rest; the other order would let the grid run under the panel.
            Controls.Add(f_palety);
            Controls.Add(panelGorny);
        }

        /// <summary>
        /// Sets the period to the last week; editing and printing are for the roles that accept
        /// production results.
        /// </summary>
        public void Palety_Przygotuj(Rola rola, Dictionary<RodzajModulu, bool> moduly)
        {
            // The range comes from the server clock, cut to midnight, so it matches the dates the
            // database records; a server date of 10.03 gives 03.03 to 10.03.
            DateTime dzis = Program.BazaProdukcji.CzasSerwera().Date;
            f_od.Value = dzis.AddDays(-7);
            f_do.Value = dzis;
            // One flag covers both buttons, and Edytuj checks it too, so a double-click cannot
            // bypass the role.
            f_edytuj.Enabled = f_drukuj.Enabled = rola != Rola.Pracownik;
        }

        public void f_palety_ZaladujListe(object sender, EventArgs e)
        {
            f_palety.Rows.Clear();
            Paleta[] palety;
            var buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            // The end bound is the midnight after the chosen end date, so pallets made during the
            // whole last day are included; 01.03 to 07.03 asks from 01.03 00:00 up to 08.03 00:00.
            if (!Paleta.Wczytaj_WgDatyUtworzeniaOdDo(out palety, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor, f_od.Value.Date, f_do.Value.Date.AddDays(1)) || palety == null)
                return;
            foreach (var p in palety.OrderByDescending(p => p.DataUtworzenia))
            {
                int i = f_palety.Rows.Add(p.NumerPelny, p.TowarGT == null ? "" : p.TowarGT.Symbol, p.TowarGT == null ? "" : p.TowarGT.Nazwa, p.KodDostawy,
                    string.Format("{0:# ##0.000}", p.Ilosc),
                    string.Format("{0:# ##0.000}", p.IloscPozostalaBezDokNULL(Ustawienia.Handler.ParametryTechnolog.SledzenieSerii)),
                    p.Status.ToString().Replace('_', ' '), p.DataUtworzenia.ToString("dd.MM.yyyy HH:mm"),
                    p.Raportujacy == null ? "" : p.Raportujacy.ToString());
                // Tag holds the Paleta so edit and print use the exact object behind the row.
                f_palety.Rows[i].Tag = p;
            }
        }

        void Edytuj()
        {
            if (f_palety.SelectedRows.Count == 0 || !f_edytuj.Enabled)
                return;
            // Only an OK result reloads the list; any other result leaves the rows as they were.
            if (F_Paleta.PopUp(((Paleta)f_palety.SelectedRows[0].Tag).Id) == DialogResult.OK)
                f_palety_ZaladujListe(null, null);
        }
    }
}

/*
 * Shows one warehouse movement read-only: a text header above a grid of its lines. The constructor
 * builds both controls and fills them through OdswiezDane. Calling OdswiezDane again redraws the
 * same controls from a movement's current state.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji
{
    // The preparation window puts one of these on the tab of each warehouse
    // movement of the allocation. It shows the movement's heading (kind,
    // status, who made and approved it, MM document, notes) and its lines.
    public class L_RuchMagazynowy : UserControl
    {
        private Label f_naglowek;
        private DataGridView f_pozycje;

        /// <summary>
        /// The grid is read-only, and its five columns match the five values OdswiezDane adds per
        /// line.
        /// </summary>
        public L_RuchMagazynowy(RuchMagazynowy ruch)
        {
            f_naglowek = new Label { Dock = DockStyle.Top, Height = 40, Padding = new Padding(4), BackColor = Color.White };
            f_pozycje = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = Color.White
            };
            f_pozycje.Columns.Add("Symbol", "Symbol");
            f_pozycje.Columns.Add("Nazwa", "Nazwa");
            f_pozycje.Columns.Add("Ilosc", "Ilość");
            f_pozycje.Columns.Add("Jm", "Jm");
            f_pozycje.Columns.Add("Zamiennik", "Zamiennik");
            Controls.Add(f_pozycje);
            // The filling grid is added before the top-docked header, so the header sits above the
            // grid instead of covering it.
            Controls.Add(f_naglowek);
            OdswiezDane(ruch);
        }

        /// <summary>Shows the movement again, after it was edited or approved.</summary>
        public void OdswiezDane(RuchMagazynowy ruch)
        {
            // The approval part appears only for Zaakceptowane movements, and the MM part only
            // when Id_Dok_MM is not 0. Notes go on a second line only when present. Underscores in
            // enum names are shown as spaces.
            f_naglowek.Text = ruch.Rodzaj.ToString().Replace('_', ' ') + ", status: " + ruch.Status.ToString().Replace('_', ' ')
                + ", utworzony: " + ruch.DataUtworzenia.ToString("dd.MM.yyyy HH:mm") + (ruch.Utowrzyl == null ? "" : " (" + ruch.Utowrzyl + ")")
                + (ruch.Status == StatusRuchuMagazynowego.Zaakceptowane ? ", zatwierdzony: " + ruch.DataAkceptacji.ToString("dd.MM.yyyy HH:mm") + (ruch.Akceptowal == null ? "" : " (" + ruch.Akceptowal + ")") : "")
                + (ruch.Id_Dok_MM != 0 ? ", dokument MM Id " + ruch.Id_Dok_MM : "")
                + (string.IsNullOrEmpty(ruch.Uwagi) ? "" : "\r\nUwagi: " + ruch.Uwagi);
            // Clearing the rows first keeps a refresh from adding the lines a second time.
            f_pozycje.Rows.Clear();
            // Lines are sorted by goods symbol, with lines lacking goods sorted first as "". When
            // a line has no goods, the raw goods id is shown instead of a symbol. The replacement
            // id is shown only when one is set.
            foreach (var p in ruch.PozycjeRuchuMagazynowego.OrderBy(p => p.TowarGT == null ? "" : p.TowarGT.Symbol))
                f_pozycje.Rows.Add(p.TowarGT == null ? p.Id_tw.ToString() : p.TowarGT.Symbol, p.TowarGT == null ? "" : p.TowarGT.Nazwa,
                    string.Format("{0:# ##0.000}", p.Ilosc), p.TowarGT == null ? "" : p.TowarGT.Jm, p.Id_twZamiennik == null ? "" : p.Id_twZamiennik.ToString());
        }
    }
}

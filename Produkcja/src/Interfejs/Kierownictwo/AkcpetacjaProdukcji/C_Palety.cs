using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    // The production result window's tab of pallets made from the result, and the pallet label
    // print the warehouse screens call. The tab lists the
    // pallets with what is left on them; a pallet opens in F_Paleta, and PoEdycji tells the
    // window it was changed there.
    public class C_Palety : UserControl
    {
        adBazaProdukcja.Encje.Produkcja produkcja;
        private DataGridView f_palety;
        private FlowLayoutPanel panelPrzyciskow;
        private DevExpress.XtraEditors.SimpleButton f_edytuj;
        private DevExpress.XtraEditors.SimpleButton f_drukuj;

        /// <summary>A pallet was changed in its own window.</summary>
        public event EventHandler PoEdycji;

        public C_Palety()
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
            f_palety.Columns.Add("Numer", "Numer");
            f_palety.Columns.Add("Towar", "Towar");
            f_palety.Columns.Add("KodDostawy", "Kod dostawy");
            f_palety.Columns.Add("Ilosc", "Ilość");
            f_palety.Columns.Add("Pozostalo", "Pozostało");
            f_palety.Columns.Add("Status", "Status");
            f_palety.Columns.Add("Utworzona", "Utworzona");
            f_palety.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Edytuj(); };
            f_edytuj = new DevExpress.XtraEditors.SimpleButton { Text = "Edytuj", Width = 110 };
            f_edytuj.Click += (s, e) => Edytuj();
            f_drukuj = new DevExpress.XtraEditors.SimpleButton { Text = "Drukuj etykietę", Width = 130 };
            f_drukuj.Click += (s, e) =>
            {
                if (f_palety.SelectedRows.Count > 0)
                {
                    var p = (Paleta)f_palety.SelectedRows[0].Tag;
                    DrukujPalete(p, p.IloscPozostalaBezDokNULL(Ustawienia.Handler.ParametryTechnolog.SledzenieSerii));
                }
            };
            panelPrzyciskow = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            panelPrzyciskow.Controls.Add(f_drukuj);
            panelPrzyciskow.Controls.Add(f_edytuj);
            Controls.Add(f_palety);
            Controls.Add(panelPrzyciskow);
        }

        /// <summary>Lists the pallets of the production result.</summary>
        public void Ustaw(adBazaProdukcja.Encje.Produkcja _produkcja)
        {
            produkcja = _produkcja;
            f_palety.Rows.Clear();
            if (produkcja == null || produkcja.Palety == null)
                return;
            foreach (var p in produkcja.Palety.OrderBy(p => p.Id))
            {
                int i = f_palety.Rows.Add(p.NumerPelny, p.TowarGT == null ? "" : p.TowarGT.Symbol, p.KodDostawy,
                    string.Format("{0:# ##0.000}", p.Ilosc),
                    string.Format("{0:# ##0.000}", p.IloscPozostalaBezDokNULL(Ustawienia.Handler.ParametryTechnolog.SledzenieSerii)),
                    p.Status.ToString().Replace('_', ' '), p.DataUtworzenia.ToString("dd.MM.yyyy HH:mm"));
                f_palety.Rows[i].Tag = p;
            }
        }

        void Edytuj()
        {
            if (f_palety.SelectedRows.Count == 0)
                return;
            if (F_Paleta.PopUp(((Paleta)f_palety.SelectedRows[0].Tag).Id) == DialogResult.OK)
                PoEdycji?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Prints a pallet label on the station's label printer; the template is that of the
        /// settings, overridden by the pallet's norm and then by its packing method where they
        /// name one, as the station's own print queue chooses it.
        /// </summary>
        public static bool DrukujPalete(Paleta paleta, decimal ilosc)
        {
            WzorWydruku wzor = Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyPAL != WzorWydruku.Nieznany
                ? Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyPAL : WzorWydruku.BRAK;
            if (paleta.NormaProdukcjiPalety != null && paleta.NormaProdukcjiPalety.WzorWydrukuPalet != WzorWydruku.Nieznany)
                wzor = paleta.NormaProdukcjiPalety.WzorWydrukuPalet;
            if (paleta.SposobPakowania != null && paleta.SposobPakowania.WzorWydruku != WzorWydruku.Nieznany)
                wzor = paleta.SposobPakowania.WzorWydruku;
            string blad;
            if (!Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujEtykiete(out blad, paleta, ilosc, wzor, Ustawienia.Handler.WybranaStacja.DrukarkaEtykiet, Ustawienia.Handler.WybranaStacja, Program.BazaProdukcji))
            {
                MessageBox.Show("Błąd wydruku etykiety: " + blad, "Wydruk etykiety", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }
    }
}

using System;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.NormyProdukcji
{
    /// <summary>
    /// Karta pomiarowa: nazwa, opis, aktywność i definicja pól pomiaru (PolaWlasne, stała liczba
    /// pozycji; pole bierze udział w pomiarze, gdy jest aktywne). Powielenie zapisuje wczytaną kartę
    /// wraz z definicją pól jako nowe rekordy.
    /// </summary>
    public partial class F_KartaPomiarowa : Form
    {
        private readonly KartaPomiarowa karta;

        public F_KartaPomiarowa(KartaPomiarowa _karta)
        {
            InitializeComponent();

            karta = _karta;
            ColumnRodzaj.DataSource = Enum.GetValues(typeof(RodzajPola));
            ColumnRodzaj.ValueType = typeof(RodzajPola);
            f_nazwa.Text = karta.Nazwa;
            f_opis.Text = karta.Opis;
            f_aktywna.Checked = karta.Aktywna;
            Text = karta.Id == 0 ? "Nowa karta pomiarowa" : "Karta pomiarowa: " + karta.Nazwa;
            foreach (PoleWlasne p in karta.DefinicjaPol.Pola.OrderBy(p => p.Index))
                f_pola.Rows.Add(p.Index + 1, p.Aktywne, p.Nazwa, p.Opis, p.Rodzaj, p.Kolejnosc);
        }

        public static DialogResult PopUp()
        {
            KartaPomiarowa k = new KartaPomiarowa(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
            {
                Id = 0,
                Aktywna = true,
                Nazwa = "",
                Opis = "",
                DataUtworzenia = Program.BazaProdukcji.CzasSerwera(),
                Utworzyl = Ustawienia.Handler.WybranyUżytkownik,
                DefinicjaPol = new PolaWlasne(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, TypObiektu = TypObiektuEncji.KartaPomiarowa }
            };
            using (F_KartaPomiarowa f = new F_KartaPomiarowa(k))
            {
                return f.ShowDialog();
            }
        }

        public static DialogResult PopUp(int id, bool powiel)
        {
            KartaPomiarowa k;
            if (!KartaPomiarowa.Wczytaj(out k, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, id, true) || k == null)
                return DialogResult.Cancel;
            if (k.DefinicjaPol == null)
                k.DefinicjaPol = new PolaWlasne(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, TypObiektu = TypObiektuEncji.KartaPomiarowa };
            if (powiel)
            {
                // Id 0 makes Zapisz insert both the card and its field definition as new rows.
                PolaWlasne definicja = k.DefinicjaPol;
                definicja.Id = 0;
                k.Id = 0;
                k.DefinicjaPol = definicja;
                k.Nazwa = k.Nazwa + " (kopia)";
                k.DataUtworzenia = Program.BazaProdukcji.CzasSerwera();
                k.Utworzyl = Ustawienia.Handler.WybranyUżytkownik;
            }
            using (F_KartaPomiarowa f = new F_KartaPomiarowa(k))
            {
                return f.ShowDialog();
            }
        }

        private void f_zapisz_Click(object sender, EventArgs e)
        {
            if (f_nazwa.Text.Trim().Length == 0)
            {
                MessageBox.Show("Podaj nazwę karty.", "Karta pomiarowa", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            f_pola.EndEdit();
            karta.Nazwa = f_nazwa.Text.Trim();
            karta.Opis = f_opis.Text;
            karta.Aktywna = f_aktywna.Checked;
            karta.DataModyfikacji = Program.BazaProdukcji.CzasSerwera();
            karta.Modyfikowal = Ustawienia.Handler.WybranyUżytkownik;
            foreach (DataGridViewRow r in f_pola.Rows)
            {
                PoleWlasne p = karta.DefinicjaPol.Pola[r.Index];
                p.Aktywne = Convert.ToBoolean(r.Cells[ColumnAktywne.Index].Value);
                p.Nazwa = Convert.ToString(r.Cells[ColumnNazwa.Index].Value) ?? "";
                p.Opis = Convert.ToString(r.Cells[ColumnOpis.Index].Value) ?? "";
                p.Rodzaj = r.Cells[ColumnRodzaj.Index].Value is RodzajPola ? (RodzajPola)r.Cells[ColumnRodzaj.Index].Value : RodzajPola.NONE;
                int kolejnosc;
                p.Kolejnosc = int.TryParse(Convert.ToString(r.Cells[ColumnKolejnosc.Index].Value), out kolejnosc) ? kolejnosc : p.Index;
            }
            if (!karta.Zapisz(Program.BazaProdukcji, true))
            {
                MessageBox.Show("Nie udało się zapisać karty.", "Karta pomiarowa", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void f_anuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.BilbliotekaPlikow
{
    /// <summary>
    /// Moduł "Biblioteka dokumentów": lista plików zapisanych w bazie produkcji, dodawanie pliku
    /// z dysku, otwieranie, pobieranie i usuwanie. Pliki dołącza się do obiektów przyciskiem
    /// adPlikiButton (F_WybierzPlik wybiera plik z tej biblioteki).
    /// </summary>
    public partial class Z_BibliotekaPlikow : UserControl
    {
        Rola rola;
        Dictionary<RodzajModulu, bool> moduly;

        public Z_BibliotekaPlikow()
        {
            InitializeComponent();
        }

        public void BibliotekaPlikow_Przygotuj(Rola _rola, Dictionary<RodzajModulu, bool> _moduly)
        {
            rola = _rola;
            moduly = _moduly;
            adGridScheme1_ZaladujListe(null, null);
        }

        private void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {
            if (!adGridScheme1.FiltryWczytane)
            {
                adGridScheme1.FiltryWczytane = true;
            }
            adGridScheme1.ZalpamietajUklad();
            PlikNaglowek[] naglowki;
            if (PlikNaglowek.Wczytaj_Wszystkie(out naglowki, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {
                DataTable tabela = new DataTable();
                tabela.Columns.Add("Plik", typeof(PlikNaglowek));
                tabela.Columns.Add("Dodano", typeof(DateTime));
                tabela.Columns.Add("Dodano przez", typeof(string));
                tabela.Columns.Add("Oryginalna nazwa", typeof(string));
                tabela.Columns.Add("Rodzaj", typeof(string));
                tabela.Columns.Add("Wielkość KB", typeof(decimal));
                tabela.Columns.Add("Hasło", typeof(bool));
                tabela.Columns.Add("Ostatnio otwierany", typeof(DateTime));
                foreach (PlikNaglowek plik in naglowki.OrderBy(p => p.OryginalnaNazwa))
                {
                    tabela.Rows.Add(new object[]
                    {
                        plik,
                        plik.DataUtworzenia,
                        plik.UtworzonyPrzez,
                        plik.OryginalnaNazwa,
                        plik.OpisRozrzerzenia,
                        plik.WielkoscKB,
                        plik.Haslo.Length > 0,
                        plik.OstatnioOtwierany
                    });
                }
                adGridScheme1.GridControl.BeginUpdate();
                adGridScheme1.GridView.Columns.Clear();
                adGridScheme1.GridControl.DataSource = null;
                adGridScheme1.GridControl.DataSource = tabela;
                if (!Ustawienia.Handler.TrybSerwisowy)
                    adGridScheme1.UkryjCalkowicieKolumny(new int[] { 0 });
                adGridScheme1.UstawTypDatyCzasu(new int[] { 1, 7 });
                adGridScheme1.UstawTypDecimal(new int[] { 5 });
                adGridScheme1.GridControl.EndUpdate();
            }
            adGridScheme1.PrzywrocUklad();
        }

        private PlikNaglowek WybranyPlik()
        {
            if (adGridScheme1.GridView.SelectedRowsCount == 0) return null;
            DataRowView row = adGridScheme1.GridView.GetRow(adGridScheme1.GridView.GetSelectedRows()[0]) as DataRowView;
            return row == null ? null : row.Row.ItemArray[0] as PlikNaglowek;
        }

        private void f_dodaj_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog o = new OpenFileDialog())
            {
                if (o.ShowDialog() != DialogResult.OK) return;
                FileInfo fi = new FileInfo(o.FileName);
                PlikNaglowek plik = new PlikNaglowek(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                {
                    Id = 0,
                    DataUtworzenia = Program.BazaProdukcji.CzasSerwera(),
                    Haslo = "",
                    OryginalnaNazwa = fi.Name,
                    OstatnioOtwierany = Program.BazaProdukcji.CzasSerwera(),
                    // The same rule as PlikMgr when it attaches a file: only .jpg/.JPG count as graphic.
                    Rodzaj = fi.Name.EndsWith(".jpg") || fi.Name.EndsWith(".JPG") ? RodzajPliku.Graficzny : RodzajPliku.NONE,
                    UtworzonyPrzez = Ustawienia.Handler.WybranyUżytkownik,
                    WielkoscKB = (decimal)fi.Length / 1024m,
                    Binaria = new PlikBinaria(Program.BazaProdukcji) { Id = 0, Zawartosc = File.ReadAllBytes(fi.FullName) },
                    LokalizacjaSieciowa = false,
                    SciezkaSieciowa = ""
                };
                if (!plik.Zapisz(Program.BazaProdukcji, true))
                    MessageBox.Show("Nie udało się zapisać pliku w bazie.", "Biblioteka dokumentów", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                adGridScheme1_ZaladujListe(null, null);
            }
        }

        private void f_otworz_Click(object sender, EventArgs e)
        {
            PlikNaglowek plik = WybranyPlik();
            if (plik != null) plik.Otworz("");
        }

        private void f_pobierz_Click(object sender, EventArgs e)
        {
            PlikNaglowek plik = WybranyPlik();
            if (plik != null) plik.Pobierz();
        }

        private void f_usun_Click(object sender, EventArgs e)
        {
            PlikNaglowek plik = WybranyPlik();
            if (plik == null) return;
            if (MessageBox.Show("Usunąć plik " + plik.OryginalnaNazwa + " z biblioteki?", "Biblioteka dokumentów",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            if (!plik.Usun(Program.BazaProdukcji))
                MessageBox.Show("Nie udało się usunąć pliku.", "Biblioteka dokumentów", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            adGridScheme1_ZaladujListe(null, null);
        }
    }
}

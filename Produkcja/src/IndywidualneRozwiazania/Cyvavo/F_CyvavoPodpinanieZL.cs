using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using adWspolne;
using tordeTo.Encje;

namespace Produkcja.IndywidualneRozwiazania.Cyvavo
{
    /// <summary>
    /// Lets the user split a logistics order's positions between the surplus of production orders
    /// (the proposals in wyniki) and the stock of the finished-goods store (RI_ZP.ZleceniaLogistyczne). On OK, Wynik
    /// holds the links with the quantity given in "Przypisz" and Zapasy the quantities taken from
    /// stock; No drops every link, Cancel stops linking and saving, Retry builds the proposals again.
    /// </summary>
    public partial class F_CyvavoPodpinanieZL : Form
    {
        private Tuple2<IPozycjaDokumentuERP, Zlecenie, decimal, decimal>[] propozycje;
        private IPozycjaDokumentuERP[] pozycje;

        public List<Tuple2<IPozycjaDokumentuERP, Zlecenie, decimal, decimal>> Wynik = new List<Tuple2<IPozycjaDokumentuERP, Zlecenie, decimal, decimal>>();
        public List<Tuple2<IPozycjaDokumentuERP, decimal>> Zapasy = new List<Tuple2<IPozycjaDokumentuERP, decimal>>();

        public F_CyvavoPodpinanieZL()
        {
            InitializeComponent();
        }

        public DialogResult PopUp(IDokumentERP dokument, List<Tuple2<IPozycjaDokumentuERP, Zlecenie, decimal, decimal>> wyniki, ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] pp)
        {
            adGrupa1.Text = "Podpinanie " + dokument.NrPelny + " pod zlecenia produkcji i zapasy";
            propozycje = wyniki.Where(w => w != null).ToArray();
            // Stock is offered for the positions the proposals cover (the caller has already left out
            // the untypical ones).
            pozycje = propozycje.Select(w => w.Item1).Distinct().ToArray();
            f_dokumenty.Rows.Clear();
            foreach (var w in propozycje)
                f_dokumenty.Rows.Add(Opis(w.Item1), w.Item2 == null ? "" : w.Item2.Nazwa, w.Item3.ToString("0.####"), w.Item4.ToString("0.####"));
            foreach (var p in pozycje)
            {
                decimal stan = p.Towar == null || p.Towar.StanyMagazynowe == null ? 0 : p.Towar.StanyMagazynowe.Where(s => s.Magazyn_Id == RI_ZP.Cyvavo_MagazynWyrobowH45).Sum(s => s.Stan);
                f_dokumenty.Rows.Add(Opis(p), "Magazyn wyrobów", stan.ToString("0.####"), "0");
            }
            return ShowDialog();
        }

        private static string Opis(IPozycjaDokumentuERP p) => p.Towar == null ? "" : p.Towar.Symbol + " - " + p.Towar.Nazwa;

        private bool Ilosc(int wiersz, out decimal ilosc)
        {
            return decimal.TryParse(Convert.ToString(f_dokumenty.Rows[wiersz].Cells[3].Value), out ilosc) && ilosc >= 0;
        }

        private void f_ok_Click(object sender, EventArgs e)
        {
            Wynik.Clear();
            Zapasy.Clear();
            for (int i = 0; i < propozycje.Length + pozycje.Length; i++)
            {
                if (!Ilosc(i, out decimal ilosc))
                {
                    MessageBox.Show("Nieprawidłowa ilość w wierszu " + (i + 1) + ".", "Podpinanie ZL", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (ilosc == 0) continue;
                if (i < propozycje.Length)
                    Wynik.Add(new Tuple2<IPozycjaDokumentuERP, Zlecenie, decimal, decimal>(propozycje[i].Item1, propozycje[i].Item2, propozycje[i].Item3, ilosc));
                else
                    Zapasy.Add(new Tuple2<IPozycjaDokumentuERP, decimal>(pozycje[i - propozycje.Length], ilosc));
            }
            DialogResult = DialogResult.OK;
        }

        private void f_nie_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
        }

        private void f_odswiez_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Retry;
        }

        private void f_anuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

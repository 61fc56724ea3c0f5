using System;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using adWspolne;
using tordeTo.Encje;

namespace Produkcja.IndywidualneRozwiazania.Talnerio
{
    /// <summary>
    /// Shows the proposed links of a customer order's positions to the surplus of existing production
    /// orders (RI.PropozycjaPodpiecia). OK links them without a new ZP, No drops every link, Cancel stops linking and
    /// saving, Retry builds the proposals again from fresh data.
    /// </summary>
    public partial class F_TalnerioPodpinanieZK : Form
    {
        public F_TalnerioPodpinanieZK()
        {
            InitializeComponent();
        }

        public DialogResult PopUp(IDokumentERP dokument, Tuple2<IPozycjaDokumentuERP, Zlecenie, decimal, decimal>[] powiazania)
        {
            adGrupa1.Text = "Powiązanie " + dokument.NrPelny + " z nadwyżkami zleceń produkcji";
            f_dokumenty.Rows.Clear();
            foreach (var p in powiazania)
                f_dokumenty.Rows.Add(p.Item1.Towar == null ? "" : p.Item1.Towar.Symbol + " - " + p.Item1.Towar.Nazwa,
                    p.Item2 == null ? "" : p.Item2.Nazwa, p.Item4.ToString("0.####") + " / " + p.Item3.ToString("0.####"));
            return ShowDialog();
        }

        private void f_ok_Click(object sender, EventArgs e)
        {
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

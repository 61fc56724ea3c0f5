using System;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using adWspolne;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    // The order window's "change flag" of its items. The user
    // picks one of the active item flags (or none) and a note; the flag and note are set on every
    // item passed in, which the order window then shows and saves with the order.
    public partial class F_UstawFlage : Form
    {
        Tuple2<DataGridViewRow, PozycjaZlecenia>[] pozycje;

        /// <summary>The items whose flag was set, when the window was confirmed.</summary>
        public Tuple2<DataGridViewRow, PozycjaZlecenia>[] Result { get; private set; }

        public F_UstawFlage()
        {
            InitializeComponent();
        }

        public DialogResult PopUp(Tuple2<DataGridViewRow, PozycjaZlecenia>[] _pozycje)
        {
            pozycje = _pozycje;
            f_flaga.Items.Add("(brak flagi)");
            FlagaWlasna[] flagi;
            if (FlagaWlasna.Wczytaj_WgTyp(out flagi, Program.BazaProdukcji, Program.BazaMagazyn, TypObiektuEncji.PozycjaZlecenia) && flagi != null)
                f_flaga.Items.AddRange(flagi.Where(f => f.Aktywna).OrderBy(f => f.Id).Cast<object>().ToArray());

            // The first item's flag is offered, or the default flag when it has none.
            var pierwsza = pozycje.Length > 0 ? pozycje[0].Item2 : null;
            object wybrana = pierwsza != null && pierwsza.FlagaWlasna != null
                ? f_flaga.Items.OfType<FlagaWlasna>().FirstOrDefault(f => f.Id == pierwsza.FlagaWlasna_Id)
                : f_flaga.Items.OfType<FlagaWlasna>().FirstOrDefault(f => f.Domyslna);
            f_flaga.SelectedItem = wybrana ?? f_flaga.Items[0];
            f_uwaga.Text = pierwsza == null ? "" : pierwsza.FlagaWlasnaUwaga;
            f_pozycje.Text = string.Join(Environment.NewLine, pozycje.Select(p => p.Item2.ToString()));
            return ShowDialog();
        }

        private void f_ok_Click(object sender, EventArgs e)
        {
            var flaga = f_flaga.SelectedItem as FlagaWlasna;
            foreach (var p in pozycje)
            {
                p.Item2.FlagaWlasna = flaga;
                p.Item2.FlagaWlasnaUwaga = flaga == null ? "" : f_uwaga.Text;
            }
            Result = pozycje;
            DialogResult = DialogResult.OK;
        }

        private void f_anuluj_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}

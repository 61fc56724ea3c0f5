using adWspolne;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using tordeTo.Encje;

namespace MontazystaZalneTec.UI
{
    /// <summary>
    /// Braki składników przed montażem kompletu: potrzeba każdego składnika magazynowego na podaną ilość kompletów
    /// wobec stanu w magazynie (albo w dostawie o kodzie, gdy montaż jest z kodem dostawy).
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class F_Braki2 : Form
    {
        public F_Braki2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// OK, gdy niczego nie brakuje (okno się wtedy nie pokazuje). Przy brakach: bez pokazOkno Cancel, w oknie Anuluj
        /// daje Cancel, a "Kontynuuj mimo braków" (tylko z opcjaIgnorowania) daje Yes.
        /// </summary>
        public static DialogResult PopUp(ITowarERP komplet, int idMagazynu, decimal ilosc, string kodDostawy, bool zKodemDostaw, bool pokazOkno, bool opcjaIgnorowania)
        {
            if (komplet == null)
                return DialogResult.Abort;
            using (F_Braki2 f = new F_Braki2())
            {
                f.f_nazwa.Text = komplet.Nazwa + (zKodemDostaw && kodDostawy.NaString() != "" ? " [" + kodDostawy + "]" : "");
                f.f_ilosc.Text = string.Format("{0:# ##0.000}", ilosc) + " " + (komplet.PrzelicznikJm == 1 ? komplet.Jm : komplet.JmPrzelicznika);

                bool brak = false;
                foreach (ISkladnikERP s in komplet.Skladniki.Where(s => s.SkladnikKompletu != null && (s.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar || s.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Opakowanie)))
                {
                    ITowarERP t = s.SkladnikKompletu;
                    // Tak jak pozycja RW montażu: ilość składnika w komplecie na jednostkę kompletu razy ilość.
                    decimal potrzeba = s.Ilosc / komplet.PrzelicznikJm * ilosc;
                    decimal naStanie = zKodemDostaw && kodDostawy.NaString() != ""
                        ? t.StanyMagazynoweKodowDostaw.Where(k => k.Magazyn_Id == idMagazynu && k.KodDostawy == kodDostawy).Sum(k => k.Stan)
                        : t.StanyMagazynowe.Where(k => k.Magazyn_Id == idMagazynu).Sum(k => k.Stan);
                    decimal brakuje = Math.Max(0, potrzeba - naStanie);

                    f.f_towary.Rows.Add(new object[] { s, t.Symbol, t.Nazwa,
                            string.Format("{0:# ##0.000}", s.Ilosc), t.Jm,
                            string.Format("{0:# ##0.000}", potrzeba),
                            string.Format("{0:# ##0.000}", naStanie),
                            string.Format("{0:# ##0.000}", brakuje) });
                    f.f_towary.Rows[f.f_towary.Rows.Count - 1].DefaultCellStyle.BackColor = brakuje > 0 ? Color.Pink : Color.LightGreen;
                    if (brakuje > 0)
                        brak = true;
                }

                if (!brak)
                    return DialogResult.OK;
                if (!pokazOkno)
                    return DialogResult.Cancel;

                f.f_ok2.Visible = opcjaIgnorowania;
                IndywidualneRozwiazania.Rozwiazania.PrzedPokazaniemBrakow(komplet.Baza, f);
                return f.ShowDialog();
            }
        }

        private void f_anuluj_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void f_ok2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
        }
    }
}

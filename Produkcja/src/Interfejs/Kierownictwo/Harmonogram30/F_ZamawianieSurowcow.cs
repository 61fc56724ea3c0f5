using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adWspolne;
using tordeTo.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    // "Zamów brakujące surowce" of the schedule and of the preparation list
    // opens this window. It works out what the chosen allocations still lack
    // and hands it to the supply-ordering window (F_ZamowZapasy: one ZD per main supplier).
    public class F_ZamawianieSurowcow : Asortyment.F_ZamowZapasy
    {
        public F_ZamawianieSurowcow(Tuple2<ITowarERP, decimal>[] pozycje) : base(pozycje)
        {
            Text = "Zamawianie brakujących surowców";
        }

        /// <summary>
        /// Per component of the allocations' products (services left out): the quantity the
        /// allocation needs (allocation quantity × component quantity ÷ set unit factor × component
        /// unit factor) less what approved movements have already issued to it, summed over the
        /// allocations, less the stock in the input warehouses of their halls. What stays above
        /// zero is offered for ordering.
        /// </summary>
        public static DialogResult PopUp(Przydział[] przydzialy, GeneratorBloczkow generatorBloczkow, _Buffor buffor)
        {
            var potrzeba = new Dictionary<int, decimal>();
            var towary = new Dictionary<int, ITowarERP>();
            var magazyny = new HashSet<int>();
            foreach (Przydział p in przydzialy)
            {
                if (p.Hala != null && p.Hala.MagazynWejscia != null)
                    magazyny.Add(p.Hala.MagazynWejscia.Id);
                foreach (var skl in BazaSubiektExt.SkladnikiPlus(p.PozycjaZlecenia.TowarGT, p.NormaProdukcji, p.Buffor ?? buffor)
                    .Where(x => x.SkladnikKompletu != null && x.SkladnikKompletu.Rodzaj != RodzajTowaruERP.Usluga))
                {
                    decimal wydano =
                        p.RuchyMagazynowe.Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję) && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                            .SelectMany(r => r.PozycjeRuchuMagazynowego).Where(r => r.Id_tw == skl.SkladnikKompletu_Id).Sum(r => r.Ilosc)
                        - p.RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                            .SelectMany(r => r.PozycjeRuchuMagazynowego).Where(r => r.Id_tw == skl.SkladnikKompletu_Id).Sum(r => r.Ilosc);
                    decimal brak = p.Ilosc * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm - wydano;
                    if (brak <= 0)
                        continue;
                    towary[skl.SkladnikKompletu_Id] = skl.SkladnikKompletu;
                    potrzeba[skl.SkladnikKompletu_Id] = (potrzeba.ContainsKey(skl.SkladnikKompletu_Id) ? potrzeba[skl.SkladnikKompletu_Id] : 0) + brak;
                }
            }

            var doZamowienia = new List<Tuple2<ITowarERP, decimal>>();
            foreach (var t in potrzeba)
            {
                decimal stan = towary[t.Key].StanyMagazynowe == null ? 0
                    : towary[t.Key].StanyMagazynowe.Where(s => magazyny.Contains(s.Magazyn_Id)).Sum(s => s.Stan);
                if (t.Value > stan)
                    doZamowienia.Add(new Tuple2<ITowarERP, decimal>(towary[t.Key], t.Value - stan));
            }

            if (doZamowienia.Count == 0)
            {
                MessageBox.Show(przydzialy.Length == 0 ? "Nie wybrano przydziałów." : "Wybranym przydziałom nie brakuje surowców.", "Zamawianie surowców", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return DialogResult.Cancel;
            }
            using (var f = new F_ZamawianieSurowcow(doZamowienia.ToArray()))
                return f.ShowDialog();
        }
    }
}

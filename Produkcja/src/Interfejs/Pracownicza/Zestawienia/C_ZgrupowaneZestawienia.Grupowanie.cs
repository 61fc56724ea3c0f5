// The part of C_ZgrupowaneZestawienia that its other file uses:
// the state (worker, period, grouping, totals), UstawTrybKierowniczy for the managers'
// report, and ZladujListe, which reads the finished production of a worker (or of everyone) in a
// period and shows it grouped by day, by product or by worker, with the totals in the footer.
using System;
using System.Collections.Generic;
using System.Linq;
using adWspolne;
using adBazaProdukcja.Encje;
using DevExpress.XtraTreeList.Nodes;

namespace Produkcja.Interfejs.Pracownicza.Zestawienia
{
  public partial class C_ZgrupowaneZestawienia
  {
    /// <summary>Raised on every touch of the list or its tiles (sender and args are null).</summary>
    public event EventHandler Dotknieto;

    private _Buffor buffor = null;
    private bool trybKierowniczy = false;
    private Pracownik _pracownik = null;
    private DateTime _dataOd;
    private DateTime _dataDo;
    private RodzajGrupowania _grupowanie = RodzajGrupowania.PoDacie;

    // Footer totals; times in seconds.
    private decimal suma_wyprodukowano;
    private decimal suma_czasNP;
    private decimal suma_czasProdukcji;
    private decimal suma_IloscKg;
    private decimal suma_IloscKgP;
    private decimal suma_wymiarGodzin;

    public C_ZgrupowaneZestawienia()
    {
      InitializeComponent();
    }

    /// <summary>
    /// The managers' report: the period filter is shown with its one period, today, whose choice loads
    /// the list of every worker.
    /// </summary>
    public void UstawTrybKierowniczy()
    {
      trybKierowniczy = true;
      adFiltr1.Napis = "Wyniki z okresu:";
      adFiltr1.NapisDefault = "(wybierz)";
      adFiltr1.DodajOpcje(new adKontrolki.GridScheme.FiltrOpcja("bieżący dzień", DateTime.Today));
      adFiltr1.Visible = true;
    }

    /// <summary>
    /// Reads the results finished from dataOd to the end of dataDo (pracownik null: every
    /// worker) and fills the list in the chosen grouping.
    /// </summary>
    public void ZladujListe(DateTime dataOd, DateTime dataDo, Pracownik pracownik, RodzajGrupowania? grupowanie = null)
    {
      _dataOd = dataOd.Date;
      _dataDo = dataDo.Date;
      _pracownik = pracownik;
      if (grupowanie.HasValue) _grupowanie = grupowanie.Value;
      if (pracownik == null && trybKierowniczy && !grupowanie.HasValue) _grupowanie = RodzajGrupowania.PoPracowniku;
      if (buffor == null) buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);

      adBazaProdukcja.Encje.Produkcja[] wyniki;
      if (!adBazaProdukcja.Encje.Produkcja.Wczytaj_WgIdPracownikaDataFinalizacji(out wyniki, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,
            pracownik == null ? (int?)null : pracownik.Id, _dataOd, _dataDo.AddDays(1), buffor) || wyniki == null)
        wyniki = new adBazaProdukcja.Encje.Produkcja[0];

      suma_wyprodukowano = wyniki.Sum(w => w.Ilosc);
      suma_czasNP = wyniki.Sum(w => CzasNormy(w));
      suma_czasProdukcji = wyniki.Sum(w => CzasPracy(w));
      suma_IloscKg = wyniki.Sum(w => IloscKg(w));
      suma_IloscKgP = wyniki.Sum(w => PremiaKg(w));
      suma_wymiarGodzin = wyniki.Where(w => w.Pracownik != null).Select(w => new { w.Pracownik, Dzien = w.DataFinalizacji.Date }).Distinct()
          .Sum(d => WymiarGodzin(d.Pracownik, d.Dzien));

      f_wyniki.ClearNodes();
      switch (_grupowanie)
      {
        case RodzajGrupowania.PoTowarze:
          foreach (var g in wyniki.GroupBy(w => w.Id_tw).OrderBy(g => Towar(g.First())))
            DodajGrupe(Towar(g.First()), g, w => w.DataFinalizacji.Date.ToString("yyyy-MM-dd"));
          break;
        case RodzajGrupowania.PoPracowniku:
          foreach (var g in wyniki.GroupBy(w => w.Pracownik_Id).OrderBy(g => g.First().Pracownik == null ? "" : g.First().Pracownik.ToString()))
            DodajGrupe(g.First().Pracownik == null ? "" : g.First().Pracownik.ToString(), g, Towar);
          break;
        default:
          foreach (var g in wyniki.GroupBy(w => w.DataFinalizacji.Date).OrderBy(g => g.Key))
            DodajGrupe(g.Key.ToString("yyyy-MM-dd"), g, Towar);
          break;
      }
    }

    private void DodajGrupe(string nazwa, IEnumerable<adBazaProdukcja.Encje.Produkcja> grupa, Func<adBazaProdukcja.Encje.Produkcja, string> podzial)
    {
      TreeListNode rodzic = f_wyniki.AppendNode(Wiersz(nazwa, grupa), null);
      foreach (var p in grupa.GroupBy(podzial).OrderBy(p => p.Key))
        f_wyniki.AppendNode(Wiersz(p.Key, p), rodzic);
    }

    /// <summary>One row: name, quantity, norm time, work time, efficiency, kg, bonus kg, scheduled hours, norm time / schedule.</summary>
    private object[] Wiersz(string nazwa, IEnumerable<adBazaProdukcja.Encje.Produkcja> w)
    {
      decimal czasNP = w.Sum(x => CzasNormy(x));
      decimal czasPracy = w.Sum(x => CzasPracy(x));
      decimal wymiar = w.Where(x => x.Pracownik != null).Select(x => new { x.Pracownik, Dzien = x.DataFinalizacji.Date }).Distinct().Sum(d => WymiarGodzin(d.Pracownik, d.Dzien));
      return new object[]
      {
        nazwa, w.Sum(x => x.Ilosc), czasNP.HHmmss(), czasPracy.HHmmss(), czasPracy == 0 ? 0 : czasNP / czasPracy,
        w.Sum(x => IloscKg(x)), w.Sum(x => PremiaKg(x)), wymiar.HHmmss(), wymiar == 0 ? 0 : czasNP / wymiar
      };
    }

    private static string Towar(adBazaProdukcja.Encje.Produkcja w)
    {
      return w.TowarGT == null ? "" : w.TowarGT.Symbol + " - " + w.TowarGT.Nazwa;
    }

    /// <summary>Seconds worked on the result's task: the sum of its time blocks.</summary>
    private static decimal CzasPracy(adBazaProdukcja.Encje.Produkcja w)
    {
      if (w.Przydzial == null) return 0;
      return (decimal)w.Przydzial.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds);
    }

    /// <summary>Seconds the task's norm allows for the quantity made.</summary>
    private static decimal CzasNormy(adBazaProdukcja.Encje.Produkcja w)
    {
      if (w.Przydzial == null || w.Przydzial.NormaProdukcji == null) return 0;
      return w.Przydzial.CzasSekundyWgNormy(w.Ilosc, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, w.Przydzial.StanMaszynyPrzyStarcie);
    }

    private static decimal IloscKg(adBazaProdukcja.Encje.Produkcja w)
    {
      return w.TowarGT == null ? 0 : w.Ilosc * w.TowarGT.Masa;
    }

    /// <summary>
    /// The kilograms made in the time saved against the norm (the time bonus in kg): kg x (norm time - work time) / norm time.
    /// </summary>
    private static decimal PremiaKg(adBazaProdukcja.Encje.Produkcja w)
    {
      decimal czasNP = CzasNormy(w), czasPracy = CzasPracy(w);
      return czasNP <= czasPracy || czasNP == 0 ? 0 : IloscKg(w) * (czasNP - czasPracy) / czasNP;
    }

    /// <summary>Seconds of the worker's scheduled working time on that day (0 when there is no schedule or it is a day off).</summary>
    private static decimal WymiarGodzin(Pracownik pracownik, DateTime dzien)
    {
      if (pracownik.HarmonogramPracy == null) return 0;
      HarmonogramPracy h = pracownik.HarmonogramPracy.HarmonogramPracy_WDniu(dzien);
      bool pracuje;
      DateTime od, @do;
      if (h == null || !h.PobierzGodzinyPracy(out pracuje, out od, out @do, dzien) || !pracuje) return 0;
      return (decimal)(@do - od).TotalSeconds;
    }
  }
}

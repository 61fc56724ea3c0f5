/*
 * Represents one stock report row: an ERP item, its delivery code and the orders paired with
 * decimal quantities.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using System.Collections.Generic;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty {
  class PozycjaRaportuZapasow {
    public ITowarERP Towar;
    public string KodDostawy;
    public List<System.Tuple<Zlecenie, decimal>> Zlecenia;

    public PozycjaRaportuZapasow(ITowarERP towar, string kodDostawy, Zlecenie zlecenie, decimal ilosc) {
      Towar = towar;
      KodDostawy = kodDostawy;
      Zlecenia = new List<System.Tuple<Zlecenie, decimal>>();
      // The list starts holding just this order and quantity, so a new row is never empty.
      Zlecenia.Add(new System.Tuple<Zlecenie, decimal>(zlecenie, ilosc));
    }
  }

}

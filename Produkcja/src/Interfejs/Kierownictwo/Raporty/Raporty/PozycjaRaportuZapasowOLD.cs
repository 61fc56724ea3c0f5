/*
 * Holds one stock-report row: an ERP item, a delivery code and a list of order-and-quantity pairs.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using System;
using System.Collections.Generic;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    class PozycjaRaportuZapasowOLD
    {
        public ITowarERP Towar;
        public string KodDostawy;
        public List<Tuple<Zlecenie, decimal>> Zlecenia;

        public PozycjaRaportuZapasowOLD(ITowarERP towar, string kodDostawy, Zlecenie zlecenie, decimal ilosc)
        {
            Towar = towar;
            KodDostawy = kodDostawy;
            Zlecenia = new List<Tuple<Zlecenie, decimal>>();
            // The constructor leaves exactly one pair in the list; any further pairs for the same
            // item and delivery code go through the public field.
            Zlecenia.Add(new Tuple<Zlecenie, decimal>(zlecenie, ilosc));
        }
    }
}

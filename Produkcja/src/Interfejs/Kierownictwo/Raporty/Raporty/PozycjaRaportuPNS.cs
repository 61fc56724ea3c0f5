/*
 * Holds one report row: an ITowarERP item and a delivery code, plus a list of Zlecenie entries
 * each paired with a decimal quantity.
 */
using System;
using System.Collections.Generic;
using tordeTo.Encje;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    class PozycjaRaportuPNS
    {
        public ITowarERP Towar;
        public string KodDostawy;
        public List<Tuple<Zlecenie,decimal>> Zlecenia;

        public PozycjaRaportuPNS(ITowarERP towar, string kodDostawy, Zlecenie zlecenie, decimal ilosc)
        {
            Towar = towar;
            KodDostawy = kodDostawy;
            Zlecenia = new List<Tuple<Zlecenie, decimal>>();
            // The list always starts with exactly one entry, built from the constructor arguments.
            Zlecenia.Add(new Tuple<Zlecenie, decimal>(zlecenie, ilosc));
            
        }
    }
}

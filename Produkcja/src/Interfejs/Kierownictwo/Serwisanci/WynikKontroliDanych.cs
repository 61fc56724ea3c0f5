/*
 * Plain mutable holder linking an object's id and type to a text description and result kind,
 * without validation.
 */
using System;

namespace Produkcja.Interfejs.Kierownictwo.Serwisanci
{
    public class WynikKontroliDanych
    {
        public Int32 IdObiektu { get; set; }
        public TypObiektuWynikuKontroliDanych TypObiektu { get; set; }
        public string Opis { get; set; }
        public RodzajWynikuKontroliDanych Rodzaj { get; set; }
    }
}

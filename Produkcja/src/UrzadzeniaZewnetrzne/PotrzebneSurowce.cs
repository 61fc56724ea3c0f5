/*
 * A mutable record holding an ITowarERP item reference, a unit string, four decimal quantities and
 * two flags, with no logic or validation.
 */
namespace Produkcja.UrzadzeniaZewnetrzne
{
    public class PotrzebneSurowce
    {
        public tordeTo.Encje.ITowarERP Towar { get; set; }

        public string Jm { get; set; }

        public decimal WjednymKomplecie { get; set; }

        public decimal WsumieJest { get; set; }

        public decimal Zarezerwowano { get; set; }

        public decimal Zeskanowano { get; set; }

        public bool Skanowany { get; set; }

        public bool Masowy { get; set; }
    }
}

/*
 * Two attributes that only carry descriptive values: one for methods, one for their parameters.
 * Each constructor copies its arguments into get-only properties, so the values are fixed where
 * the attribute is applied and must be read back through reflection.
 */
using System;

namespace NexoSfera
{
    /// <summary>Opis transakcji Sfery: data, opis, metoda, uwagi i identyfikator.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class OpisTransakcji : Attribute
    {
        public string Data { get; }
        public string Opis { get; }
        public string Metoda { get; }
        public string Uwagi { get; }
        public string Identyfikator { get; }

        /// <summary>
        /// All five strings are stored as given, with no checks, so null or empty values pass
        /// through unchanged.
        /// </summary>
        public OpisTransakcji(string data, string opis, string metoda, string uwagi, string identyfikator)
        {
            Data = data;
            Opis = opis;
            Metoda = metoda;
            Uwagi = uwagi;
            Identyfikator = identyfikator;
        }
    }

    /// <summary>Opis parametru funkcji transakcji Sfery: jego format, typ, widoczność, filtr, kolejność i długość.</summary>
    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class OpisParametruFunkcji : Attribute
    {
        public string Format { get; }
        public string Popr { get; }
        public string FormatEx { get; }
        public bool ZawszeWidoczny { get; }
        public string TekstFiltr { get; }
        public int Kolejnosc { get; }
        public int Dlugosc { get; }
        public bool Niepuste { get; }

        /// <summary>
        /// All eight arguments are required, since the constructor has no defaults. Kolejnosc and
        /// Dlugosc accept any int, including zero or negative values, without checks.
        /// </summary>
        public OpisParametruFunkcji(string format, string popr, string formatEx, bool zawszeWidoczny, string tekstFiltr, int kolejnosc, int dlugosc, bool niepuste)
        {
            Format = format;
            Popr = popr;
            FormatEx = formatEx;
            ZawszeWidoczny = zawszeWidoczny;
            TekstFiltr = tekstFiltr;
            Kolejnosc = kolejnosc;
            Dlugosc = dlugosc;
            Niepuste = niepuste;
        }
    }
}

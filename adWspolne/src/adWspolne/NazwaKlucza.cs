// adWspolne.NazwaKlucza: the maker's mapping attribute: the key column of an entity class.
using System;

namespace adWspolne
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, Inherited = true)]
    public class NazwaKlucza : Attribute
    {
        public string Nazwa { get; private set; }
        public NazwaKlucza(string nazwa) { Nazwa = nazwa; }
    }
}

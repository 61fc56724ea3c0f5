// adWspolne.NazwaTabeli: the maker's mapping attribute: the table an entity class is read from.
using System;

namespace adWspolne
{
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class NazwaTabeli : Attribute
    {
        public string Nazwa { get; private set; }
        public NazwaTabeli(string nazwa) { Nazwa = nazwa; }
    }
}

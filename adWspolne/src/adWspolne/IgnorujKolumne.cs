// adWspolne.IgnorujKolumne: the maker's mapping attribute: a member that is no table column.
using System;

namespace adWspolne
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public class IgnorujKolumne : Attribute
    {
    }
}

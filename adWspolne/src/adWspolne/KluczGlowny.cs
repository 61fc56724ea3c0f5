// adWspolne.KluczGlowny: the maker's mapping attribute: marks the primary-key member.
using System;

namespace adWspolne
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = true)]
    public class KluczGlowny : Attribute
    {
    }
}

/*
 * Declares a method-only attribute that carries a name, a short name and an icon name as settable
 * text.
 */
using System;

namespace Produkcja
{
    [AttributeUsage(AttributeTargets.Method)]
    public class ProdukcjaNVAttribute : Attribute
    {
        public string Name { get; set; }
        public string ShortName { get; set; }
        public string IconName { get; set; }
    }
}

/*
 * Internal enum with two values, Element and Attribute, visible only inside this assembly.
 */
using System;

namespace adKontrolki.Html
{
    enum ElementType
    {
        Element,
        Attribute
    }
}

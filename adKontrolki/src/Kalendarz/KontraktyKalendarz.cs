/*
 * Declares selectable-element contracts with bounds and selected state. Calendar elements add a
 * Calendar, a date and comparison with each other.
 */
using System;
using System.Drawing;

namespace adKontrolki.Kalendarz
{
    public interface ICalendarSelectableElement : ISelectableElement, IComparable<ICalendarSelectableElement>
    {
        Calendar Calendar { get; }

        DateTime Date { get; }
    }

    public interface ISelectableElement
    {
        Rectangle Bounds { get; }

        bool Selected { get; }
    }    
}

/*
 * Holds the extra custom fields of one object in six typed groups of ten slots each (Data, Liczba,
 * Tekst, Kwota, Fk, Flaga), sixty in all, keyed by object type, object id and line id. The
 * interface only carries values and has no behaviour, so callers read and write slots directly by
 * name.
 */
using System;

namespace tordeTo.Encje
{
    /// <summary>
    /// Extra custom fields for one object, found by TypObiektu, IdObiektu and IdPozycji together.
    /// </summary>
    public interface IPolaWlasneRozszerzoneERP : IEncja
    {
        /// <summary>
        /// The three key values are plain settable numbers; nothing here ties them to the entity
        /// whose PolaRozszerzone holds this record, so whoever sets them must keep them matching
        /// that owner.
        /// </summary>
        TypObiektuPWR_ERP TypObiektu { get; set; }
        int IdObiektu { get; set; }
        int IdPozycji { get; set; }

        /// <summary>
        /// Each field group has ten nullable slots; null means the slot holds no value.
        /// </summary>
        DateTime? Data01 { get; set; }
        DateTime? Data02 { get; set; }
        DateTime? Data03 { get; set; }
        DateTime? Data04 { get; set; }
        DateTime? Data05 { get; set; }
        DateTime? Data06 { get; set; }
        DateTime? Data07 { get; set; }
        DateTime? Data08 { get; set; }
        DateTime? Data09 { get; set; }
        DateTime? Data10 { get; set; }

        int? Liczba01 { get; set; }
        // Other name the callers use for Liczba01: the object's label number (metka).
        int? Metka { get; }
        int? Liczba02 { get; set; }
        int? Liczba03 { get; set; }
        int? Liczba04 { get; set; }
        int? Liczba05 { get; set; }
        int? Liczba06 { get; set; }
        int? Liczba07 { get; set; }
        int? Liczba08 { get; set; }
        int? Liczba09 { get; set; }
        int? Liczba10 { get; set; }

        /// <summary>
        /// Tekst slots are plain string, a reference type, so they can be null without the ? marker
        /// the other groups need.
        /// </summary>
        string Tekst01 { get; set; }
        string Tekst02 { get; set; }
        string Tekst03 { get; set; }
        string Tekst04 { get; set; }
        string Tekst05 { get; set; }
        string Tekst06 { get; set; }
        string Tekst07 { get; set; }
        string Tekst08 { get; set; }
        string Tekst09 { get; set; }
        string Tekst10 { get; set; }

        /// <summary>
        /// Kwota slots are decimal?, so amounts keep exact decimal values rather than floating
        /// point.
        /// </summary>
        decimal? Kwota01 { get; set; }
        decimal? Kwota02 { get; set; }
        decimal? Kwota03 { get; set; }
        decimal? Kwota04 { get; set; }
        decimal? Kwota05 { get; set; }
        decimal? Kwota06 { get; set; }
        decimal? Kwota07 { get; set; }
        decimal? Kwota08 { get; set; }
        decimal? Kwota09 { get; set; }
        decimal? Kwota10 { get; set; }

        /// <summary>
        /// Fk slots hold keys of other records.
        /// </summary>
        int? Fk01 { get; set; }
        int? Fk02 { get; set; }
        int? Fk03 { get; set; }
        int? Fk04 { get; set; }
        int? Fk05 { get; set; }
        int? Fk06 { get; set; }
        int? Fk07 { get; set; }
        int? Fk08 { get; set; }
        int? Fk09 { get; set; }
        int? Fk10 { get; set; }

        /// <summary>
        /// Flaga slots are bool?, giving three states: true, false, and null for a flag never set.
        /// </summary>
        bool? Flaga01 { get; set; }
        bool? Flaga02 { get; set; }
        bool? Flaga03 { get; set; }
        bool? Flaga04 { get; set; }
        bool? Flaga05 { get; set; }
        bool? Flaga06 { get; set; }
        bool? Flaga07 { get; set; }
        bool? Flaga08 { get; set; }
        bool? Flaga09 { get; set; }
        bool? Flaga10 { get; set; }
    }
}

using System;

namespace tordeTo.Encje
{
    /// <summary>
    /// A warehouse movement of a document item: the quantity of one product in one warehouse,
    /// with what is left of it, its price and date; movements form series and sub-movements.
    /// </summary>
    public interface IDokMagRuchERP : IEncja
    {
        int PozycjaDokumentu_Id { get; }
        IPozycjaDokumentuERP PozycjaDokumentu { get; set; }
        int NadRuch_Id { get; }
        IDokMagRuchERP NadRuch { get; set; }
        IDokMagRuchERP[] PodRuchy { get; set; }
        IDokMagRuchERP[] RuchySerii { get; set; }
        int Towar_Id { get; }
        ITowarERP Towar { get; set; }
        int Magazyn_Id { get; }
        IMagazynERP Magazyn { get; set; }
        int SeriaId { get; set; }
        IDokMagRuchERP PoczatekSerii { get; set; }
        RodzajDokMagRuchuERP Rodzaj { get; set; }
        DateTime Data { get; set; }
        decimal Ilosc { get; set; }
        decimal Pozostalo { get; set; }
        decimal Cena { get; set; }
        DateTime? Termin { get; set; }
    }
}

using System;

namespace tordeTo.Encje
{
    /// <summary>
    /// A document line; it can belong to a trade document, a warehouse document or both.
    /// </summary>
    public interface IPozycjaDokumentuERP : IEncja
    {
        /// <summary>
        /// NaPozycji points to another line this one refers to.
        /// </summary>
        int NaPozycji_Id { get; }
        IPozycjaDokumentuERP NaPozycji { get; set; }

        int Handlowy_Id { get; }
        // Other names the callers use: Dokument_Id for Handlowy_Id, Ruchy for DokMagRuchy.
        int Dokument_Id { get; }
        IDokMagRuchERP[] Ruchy { get; }
        /// <summary>
        /// Whether the line is cancelled. No ERP column marks a document line cancelled, so it is
        /// false as read and set only by the caller that cancels the line.
        /// </summary>
        bool CzyAnulowana { get; set; }
        IDokumentERP Handlowy { get; set; }

        int Magazynowy_Id  { get; }
        IDokumentERP Magazynowy{ get; set; }

        int Towar_Id { get; }
        ITowarERP Towar { get; set; }

        string VAT_GUID { get; }
        int Vat_Id { get; }
        IVatERP Vat { get; set; }

        int PrzyczynaKorekty_Id { get; }
        IPrzyczynaKorektyERP PrzyczynaKorekty{ get; set; }

        int Kategoria_Id { get; }
        IKategoriaERP Kategoria { get; set; }

        ZnakERP Znak { get; set; }
        StatusPozycjiERP StatusPozycji { get; set; }
        RodzajTowaruERP RodzajTowaru { get; set; }

        string Opis { get; set; }

        /// <summary>
        /// Production operation of the line and its source and target warehouses, matched by SferaNX.WystawWZ
        /// against IDokumentERP.LinieProdukcyjneNazwa, MagazynZrodlowyID and MagazynDocelowyID of an order.
        /// </summary>
        string OperacjeProdukcyjneNazwa { get; }
        int MagazynZrodlowyId { get; }
        int MagazynDocelowyId { get; }

        /// <summary>
        /// Handlowy and Magazynowy numbers give the line order on each document.
        /// </summary>
        int DokumentHandlowyLp { get; set; }

        int DokumentMagazynowyLp { get; set; }

        decimal Ilosc { get; set; }

        /// <summary>
        /// IloscMagazynowa is the quantity in warehouse units, next to Ilosc in the unit Jm.
        /// </summary>
        decimal IloscMagazynowa { get; set; }

        string Jm { get; set; }

        decimal CenaMagazynowa { get; set; }

        decimal CenaWaluta { get; set; }

        decimal CenaNetto { get; set; }

        decimal CenaBrutto { get; set; }

        decimal Rabat { get; set; }
        
        decimal WartoscMagazynowa { get; set; }

        decimal WartoscNetto { get; set; }

        decimal WartoscVat { get; set; }

        decimal WartoscBrutto { get; set; }

        /// <summary>
        /// VAT rate stored on the line, kept apart from the Vat record.
        /// </summary>
        decimal VatProc { get; set; }

        DateTime? Termin { get; set; }

        string NumerSeryjny { get; set; }

        bool Akcyza { get; set; }

        decimal AkcyzaKwota { get; set; }

        decimal AkcyzaWartosc { get; set; }

        decimal CenaNabycia { get; set; }

        decimal WartoscNabycia { get; set; }

        IDokMagRuchERP[] DokMagRuchy{ get; set; }
        IPartiaERP[] Partie { get; set; }
        IPolaWlasneRozszerzoneERP PolaRozszerzone { get; set; }

        /// <summary>
        /// Tag fields hold temporary working values for callers.
        /// </summary>
        object Tag { get; set; }
        object Tag2 { get; set; }
        bool BoolTag { get; set; }
        bool BoolTag2 { get; set; }
        /// <summary>
        /// Id of the object held in Tag2 (the station chosen for the line); 0 when Tag2 is empty.
        /// </summary>
        int Tag2_StanowiskoId { get; }

        decimal DecimalTag { get; set; }
        decimal DecimalTag2 { get; set; }
    }
}

/*
 * Lets warehouse code handle any object kept in the WMS through one contract. The get-only members
 * give its identity, kind, origin, goods, initial quantity and creation time. The settable members
 * carry its warehouse state: remaining quantity, status, location, packaging and packing method.
 */
using System;
using tordeTo.Encje;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Allows for general treatment of object types which can be in the WMS warehouse
    /// </summary>
    public interface ILokalizowany
    {
        int WMS_IdObiektu { get; }
        RodzajObiektuWMS WMS_RodzajObiektu { get; }
        String WMS_PochodzenieNazwa { get; }
        decimal WMS_IloscPoczatkowa { get; }
        int WMS_TowarId { get; }
        ITowarERP WMS_Towar { get; }
        String WMS_KodDostawy { get; }
        DateTime WMS_DataUtworzenia { get; }
        Nullable<decimal> WMS_IloscPozostala { get; set; }
        StatusWMS WMS_Status { get; set; }
        Nullable<DateTime> WMS_DataStatusu { get; set; }
        /// <summary>
        /// Each id property pairs with the object property after it, such as the sub-allocation id
        /// and Przydział.
        /// </summary>
        int WMS_PodPrzydzial_Id { get; set; }
        Przydział WMS_PodPrzydzial { get; set; }
        int WMS_Magazyn_Id { get; set; }
        IMagazynERP WMS_Magazyn { get; set; }
        int WMS_LokalizacjaWMS_Id { get; set; }
        LokalizacjaWMS WMS_LokalizacjaWMS { get; set; }
        StatusExWMS WMS_StatusEx { get; set; }
        String WMS_NrOryginalu { get; set; }
        int WMS_Opakowanie_Id { get; set; }
        ITowarERP WMS_Opakowanie { get; set; }
        decimal WMS_IloscOpakowania { get; set; }
        int WMS_SposobPakowania_Id { get; set; }
        PakowanieWyrobu WMS_SposobPakowania { get; set; }

        bool ZapiszTylkoDaneWMS(BazaProdukcji _bazaProdukcji = null);
    }
}

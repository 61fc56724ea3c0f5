/*
 * Entity used by IDokumentERP as Platnik and Odbiorca. Besides identity fields such as Symbol,
 * Regon, Pesel and the Osoba flag, it holds three single IAdresERP addresses and the arrays Cechy,
 * AdresyDostaw and RachunkiBankowe.
 */
using System.Data.SqlClient;

namespace tordeTo.Encje
{
    public interface IKontrahentERP : IEncja
    {
        /// <summary>
        /// Only GrupaKontrahenta_Id is read-only; the group object itself is settable.
        /// </summary>
        int GrupaKontrahenta_Id { get; }
        IGrupaKontrahentaERP GrupaKontrahenta{get; set; }
        bool Aktywny { get; set; }
        string Symbol { get; set; }
        RodzajKontrahentaERP RodzajKontrahenta { get; set; }
        string Regon { get; set; }
        string Kontakt { get; set; }
        string Pesel { get; set; }
        string NrDowodu { get; set; }
        string WWW { get; set; }
        string Email { get; set; }
        bool Osoba { get; set; }
        string Imie { get; set; }
        string Nazwisko { get; set; }
        bool Jednorazowy { get; set; }
        IAdresERP AdresSiedziby { get; set; }
        IAdresERP AdresKorespondencyjny { get; set; }
        /// <summary>
        /// AdresDostawy is a single IAdresERP, separate from the AdresyDostaw array; nothing
        /// declared here relates the two.
        /// </summary>
        IAdresERP AdresDostawy { get; set; }
        ICecha_KontrahentERP[] Cechy { get; set; }
        IAdresDostawy_KontrahentERP[] AdresyDostaw { get; set; }
        IRachunekBankowyERP[] RachunkiBankowe { get; set; }
        string Uwagi { get; set; }
        IPolaWlasneRozszerzoneERP PolaRozszerzone { get; set; }
        /// <summary>
        /// NrAnalitykaO and NrAnalitykaD are two separate strings.
        /// </summary>
        string NrAnalitykaO { get; set; }
        string NrAnalitykaD { get; set; }
    }
}

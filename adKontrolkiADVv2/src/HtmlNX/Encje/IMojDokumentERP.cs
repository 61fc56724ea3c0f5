/*
 * Extends IDokumentERP with currency text and rate, amount due, a read-only supplier address id
 * with its address object, and payment entries.
 */
using tordeTo.Encje;

namespace adKontrolkiADVv2.HtmlNX.Encje
{
    public interface IMojDokumentERP : IDokumentERP
    {
        string Waluta {get; set;}
        decimal WalutaKurs { get; set; }
        int DostawcaAdresH_Id { get; }
        decimal DoZaplaty { get; set; }
        IAdresHistoriaERP DostawcaAdresH { get; set; }
        IPlatnoscDokumentuERP[] PlatnosciDokumentu { get; set; }
    }
}

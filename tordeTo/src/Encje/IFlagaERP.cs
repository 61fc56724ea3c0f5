/*
 * Entity with Numer, Text, a GrupaFW_ERP group, a Domyslna flag and a DomyslnyKomentarz string.
 */
using System.Data.SqlClient;


namespace tordeTo.Encje
{
    public interface IFlagaERP: IEncja
    {
        int Numer { get; set; }
        string Text { get; set; }
        GrupaFW_ERP Grupa { get; set; }
        bool Domyslna { get; set; }
        string DomyslnyKomentarz { get; set; }
    }
}

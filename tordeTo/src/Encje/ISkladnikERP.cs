using System.Data.SqlClient;

namespace tordeTo.Encje
{
    /// <summary>
    /// One component of a set product, with its quantity per set.
    /// </summary>
    public interface ISkladnikERP: IEncja
    {
        int Komplet_Id { get; }
        ITowarERP Komplet { get; set; }

        int SkladnikKompletu_Id { get; }
        ITowarERP SkladnikKompletu { get; set; }
        // Other name the callers use for SkladnikKompletu_Id.
        int SkladnikKompletuID { get; }

        decimal Ilosc { get; set; }

        /// <summary>
        /// Kind of component; SferaNX.WystawWZ splits a packaging kit into its standard components.
        /// </summary>
        TypSkladnikaERP Typ { get; }
    }
}

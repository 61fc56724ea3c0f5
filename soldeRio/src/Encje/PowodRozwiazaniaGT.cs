/*
 * Builds entities for contract termination reasons from database rows, exposing an id, name and
 * ZUS code through IPowodRozwiazaniaERP, and passes the database handle to the base entity.
 */
using System.Data;
using adWspolne;
using tordeTo;
using tordeTo.Encje;
using adBaza;

namespace soldeRio.Encje
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class PowodRozwiazaniaGT : EncjaBazowy, IPowodRozwiazaniaERP
    {
        public override int Id { get; set; }

        /// <summary>
        /// Nazwa powodu rozwiązania umowy o pracę
        /// </summary>
        public string Nazwa { get; set; }

        /// <summary>
        /// Filled from the gpru_Kod column, not from a column named after ZUS.
        /// </summary>
        public string KodZUS { get; set; }

        public PowodRozwiazaniaGT(IBazaERP erp) : base(erp) { }
        

        /// <summary>
        /// Builds the entity from the gpru_Id, gpru_Nazwa and gpru_Kod columns.
        /// </summary>
        public static IPowodRozwiazaniaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new PowodRozwiazaniaGT(bazaSubiekta)
            {
                Id = r["gpru_Id"].NaInt2(),
                Nazwa = r["gpru_Nazwa"].NaString2(),
                KodZUS = r["gpru_Kod"].NaString2()
            }; 
        }

    }
}

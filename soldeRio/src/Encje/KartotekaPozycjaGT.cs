/*
 * Builds a KartotekaPozycjaGT from one kwp_ database row, copying its id, owning Kartoteka key,
 * name and NrAnalityki. No related objects are loaded.
 */
using System.Runtime.InteropServices;
using System.Data;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace soldeRio.Encje
{
    /// <summary>
    /// GT-encja pozycji kartoteki - implementacja IKartotekaPozycjaERP
    /// </summary>
    [ComVisible(false)]
    public class KartotekaPozycjaGT : EncjaBazowy, IKartotekaPozycjaERP
    {
        public override int Id { get; set; }
        public string Nazwa { get; set; }
        /// <summary>
        /// This is a plain key with a public setter, and no object is ever fetched from it.
        /// </summary>
        public int Kartoteka_Id { get; set; }
        public string NrAnalityki { get; set; }


        public KartotekaPozycjaGT(IBazaERP erp)
            : base(erp)
        { }


        // Statyczna klasa fabryczna

        public static IKartotekaPozycjaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new KartotekaPozycjaGT(bazaSubiekta)
            {
                Id = r["kwp_Id"].NaInt2(),
                Kartoteka_Id = r["kwp_IdKartoteki"].NaInt2(),
                Nazwa = r["kwp_Nazwa"].NaString2(),
                NrAnalityki = r["kwp_NrAnalityki"].NaString2()
            };
        }


        /// <summary>
        /// Returns Nazwa alone, so lists show only the name, and a null Nazwa yields null.
        /// </summary>
        public override string ToString()
        {
            return Nazwa;
        }
    }
}

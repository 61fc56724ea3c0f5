/*
 * Record-card item entity; Kartoteka_Id is a bare integer with no lookup of the card behind it.
 */
using System.Runtime.InteropServices;
using System.Data;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace dordaVio.Encje
{
    /// <summary>
    /// Encja nexo pozycji kartoteki - implementacja IKartotekaPozycjaERP
    /// </summary>
    [ComVisible(false)]
    public class KartotekaPozycjaNX : EncjaBazowy, IKartotekaPozycjaERP
    {
        public override int Id { get; set; }
        public string Nazwa { get; set; }
        public int Kartoteka_Id { get; set; }
        public string NrAnalityki { get; set; }


        public KartotekaPozycjaNX(IBazaERP erp)
            : base(erp)
        { }


        // Statyczna klasa fabryczna

        public override string ToString()
        {
            // Returns Nazwa itself, so a null name gives null rather than an empty string.
            return Nazwa;
        }
    }
}

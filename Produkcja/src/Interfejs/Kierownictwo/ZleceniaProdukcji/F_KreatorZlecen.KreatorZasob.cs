using adWspolne;
using tordeTo;
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class F_KreatorZlecen : Form
    { 
    }

    /// <summary>
    /// One resource row of the order wizard; NadZasob links rows into a tree, so a row with null
    /// NadZasob is a top-level resource.
    /// </summary>
    public class KreatorZasob
    {
        public ITowarERP Towar;
        public string OpisPozycji;
        public string KodDostawy;
        public decimal Ilosc;
        public Stanowisko Brygada;
        public NormaProdukcji Norma;
        /// <summary>
        /// Pozycja dokumentu, dla którego utworzony jest ten zasób
        /// </summary>
        public IPozycjaDokumentuERP PozycjaDokumentu;
        public KreatorZasob NadZasob;
        /// <summary>
        /// Pozycja zlecenia, w ramach której powstały poszczególne podzasoby.
        /// </summary>
        public PozycjaZlecenia PozycjaZlecenia;
        public KreatorZasob()
        {
            // PozycjaDokumentu starts null; a resource not created from a document line keeps it
            // null.
            this.PozycjaDokumentu = null;
        }
    }
}

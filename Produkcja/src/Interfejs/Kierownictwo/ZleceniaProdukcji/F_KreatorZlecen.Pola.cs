using System.Collections.Generic;
using System.Windows.Forms;
using adBazaProdukcja.Encje;
using adWspolne;
using tordeTo.Encje;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    // The wizard's constructor and the state its split files share, each field of the type
    // the files read and fill it with.
    public partial class F_KreatorZlecen
    {
        private System.ComponentModel.IContainer components = null;

        _Buffor buffor;
        _Buffor buffor2;
        bool symulacja;
        UstawieniaProdukcja.DostepDoSymulacjiKreatoraZlecen? poziomDostepu;
        Stanowisko kierownik;
        Stanowisko[] brygadzisci;
        IFlagaERP[] flagi;
        bool trwaPrzeliczanie;

        /// <summary>Customer orders (ZK) chosen for the new production orders.</summary>
        public List<IDokumentERP> wybraneZK = new List<IDokumentERP>();
        public List<IPozycjaDokumentuERP> wybranePozycje = new List<IPozycjaDokumentuERP>();
        List<IPozycjaDokumentuERP> wybranePozycjeZK = new List<IPozycjaDokumentuERP>();
        Tuple2<IPozycjaDokumentuERP, Zlecenie, decimal, decimal>[] powiazania;

        Dictionary<int, bool> stanDokumentu;
        Dictionary<int, Zlecenie[]> zleceniaDokumentu;
        Dictionary<int, ZlecenieElement[]> powiazaniaDokumentu;
        Dictionary<int, decimal> zapotrzebowanie = new Dictionary<int, decimal>();

        List<IMagazynERP> magWyrobow = new List<IMagazynERP>();
        List<IMagazynERP> magKompletow = new List<IMagazynERP>();
        List<IMagazynERP> magSurowcow = new List<IMagazynERP>();
        List<Tuple2<int, string, ITowarERP>> stanyMagazynowe = new List<Tuple2<int, string, ITowarERP>>();
        List<Tuple2<int, string, int, decimal, decimal>> stanMagazynowyPP = new List<Tuple2<int, string, int, decimal, decimal>>();

        public F_KreatorZlecen()
        {
            buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            buffor2 = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            InitializeComponent();
        }

        /// <summary>
        /// The wizard as a manager opens it, with the simulation access of the user; the orders it
        /// creates are real ones unless _symulacja (the reports' order wizard) asks for a simulation.
        /// </summary>
        public static DialogResult PopUp(UstawieniaProdukcja.DostepDoSymulacjiKreatoraZlecen _poziomDostepu, bool _symulacja = false)
        {
            return PopUp(_symulacja, null, false, _poziomDostepu);
        }

        /// <summary>The wizard as a user without simulation access opens it; the orders it creates are real ones.</summary>
        public static DialogResult PopUp()
        {
            return PopUp(false);
        }
    }
}

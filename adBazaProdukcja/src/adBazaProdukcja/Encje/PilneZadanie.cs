using System;
using DevExpress.XtraTreeList;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// przydział zlecenia na stanowisko
    /// </summary>
    public partial class Przydział : TreeList.IVirtualTreeListData, IEquatable<Przydział>
    {
    }

    /// <summary>
    /// Urgent task for delivering a component to a workstation. The "2" properties describe a
    /// second workstation and assignment, used by the pair kinds of RodzajPilnegoZadania.
    /// NrSortowania gives the position on the sort list.
    /// </summary>
    public  class PilneZadanie
    {
         /// <summary>
        /// Określa priorytet pilnego zadania
        /// </summary>
        public PriorytetPilnegoZadania Priorytet { get; set; }

        /// <summary>
        /// Określa nr na liście sortowania
        /// </summary>
        public int NrSortowania { get; set; }

        /// <summary>
        /// Określa rodzaj zadania
        /// </summary>
        public RodzajPilnegoZadania Rodzaj { get; set; }
        
        /// <summary>
        /// Stanowisko
        /// </summary>
        public Stanowisko Stanowisko { get; set; }

        /// <summary>
        /// Towar
        /// </summary>
        public tordeTo.Encje.ITowarERP Towar { get; set; }
        
        /// <summary>
        /// Kod dostawy
        /// </summary>
        public string KodDostawy { get; set; }

        /// <summary>
        /// Potrzeba
        /// </summary>
        public decimal Potrzeba { get; set; }
        
        /// <summary>
        /// Ilość towaru do wydania
        /// </summary>
        public decimal IloscDoWydania { get; set; }
        
        /// <summary>
        /// Przydział
        /// </summary>
        public Przydział Przydzial{ get; set; }

        /// <summary>
        /// Stanowisko 2
        /// </summary>
        public Stanowisko Stanowisko2 { get; set; }

        /// <summary>
        /// Przydział 2
        /// </summary>
        public Przydział Przydzial2{ get; set; }

        /// <summary>
        /// Potrzeba 2
        /// </summary>
        public decimal Potrzeba2{ get; set; }
        
        /// <summary>
        /// Ilość towaru do wydania 2
        /// </summary>
        public decimal IloscDoWydania2{ get; set; }

        /// <summary>
        /// Flags and coverage total with no logic here. Whatever fills the record sets them and
        /// they are only carried along.
        /// </summary>
        public bool CzyJestMozliwaPotrzeba{ get; set; }

        public bool CzyJestMozliweWydanie{ get; set; }

        public decimal PokrycieSuma { get; set; }

        public bool PokrycieHaczyk { get; set; }

    }
}

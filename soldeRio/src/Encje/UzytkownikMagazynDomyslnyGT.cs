/*
 * Links a user to a default warehouse, holding both ids and loading each referenced entity lazily
 * from Baza when the cache is empty and the id is non-zero. Setters keep each id in step with the
 * assigned object.
 */
using System.Runtime.InteropServices;

using tordeTo;
using tordeTo.Encje;

using adWspolne;

namespace soldeRio.Encje
{
    [ComVisible(false)]
    public class UzytkownikMagazynDomyslnyGT : EncjaBazowy, IUzytkownikMagazynDomyslnyERP
    {
        public override int Id { get; set; }

        #region Lacznosc z Uzytkownik
        public int Uzytkownik_Id { get; private set; }
        private IUzytkownikERP uzytkownik;
        public IUzytkownikERP Uzytkownik
        {
            get
            {
                if (uzytkownik == null && Uzytkownik_Id != 0)
                {
                    string errorOpis;
                    // The field is passed straight as the out argument, so the call's out value
                    // replaces the cache even when the load fails, and the boolean result is
                    // ignored.
                    Baza.Uzytkownicy.PobierzUzytkownika(out uzytkownik, out errorOpis, Uzytkownik_Id);
                    return uzytkownik;
                }
                else return uzytkownik;
            }
            set
            {
                uzytkownik = value;
                Uzytkownik_Id = (value == null ? 0 : value.Id);
            }
        }
        #endregion
        #region Lacznosc z Magazyn
        public int Magazyn_Id { get; private set; }
        private IMagazynERP magazyn;
        public IMagazynERP Magazyn
        {
            get
            {
                if (magazyn == null && Magazyn_Id != 0)
                {
                    string errorOpis;
                    Baza.Magazyny.PobierzMagazyn(out magazyn, out errorOpis, Magazyn_Id);
                    return magazyn;
                }
                else return magazyn;
            }
            set
            {
                magazyn = value;
                Magazyn_Id = (value == null ? 0 : value.Id);
            }
        }
        #endregion
        
        /// <summary>
        /// Id is not set here and stays 0 until assigned.
        /// </summary>
        public UzytkownikMagazynDomyslnyGT(IBazaERP erp, int _Uzytkownik_Id, int _Magazyn_Id) : base(erp) { Uzytkownik_Id = _Uzytkownik_Id; Magazyn_Id = _Magazyn_Id; }
    }
}

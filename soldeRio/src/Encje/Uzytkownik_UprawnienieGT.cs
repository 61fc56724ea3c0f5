/*
 * Maps a user-permission link row into an entity holding a user id and a permission id. Each
 * referenced object is loaded lazily from Baza on the first get with a non-zero id, and is cached
 * only when the load succeeds.
 */
using System.Data;
using System.Runtime.InteropServices;

using tordeTo;
using tordeTo.Encje;

using adWspolne;

namespace soldeRio.Encje
{
    [ComVisible(false)]
    public class Uzytkownik_UprawnienieGT : EncjaBazowy, IUzytkownik_UprawnienieERP
    {
        public override int Id { get; set; }

        #region Lacznosc z Uzytkownik
        public int Uzytkownik_Id { get; private set; }
        private IUzytkownikERP uzytkownik;
        public IUzytkownikERP Uzytkownik
        {
            get
            {
                // An id of 0 means no link: nothing is queried and the cached field, usually null,
                // is returned.
                if (uzytkownik == null && Uzytkownik_Id != 0)
                {
                    string errorOpis;
                    IUzytkownikERP _uzytkownik;
                    if (Baza.Uzytkownicy.PobierzUzytkownika(out _uzytkownik, out errorOpis, Uzytkownik_Id))
                    {
                        uzytkownik = _uzytkownik;
                        return uzytkownik;
                    }
                    else return null;
                }
                else return uzytkownik;
            }
            set
            {
                uzytkownik = value;
                // Assigning null clears the id to 0, so later gets stop querying.
                Uzytkownik_Id = (value == null ? 0 : value.Id);
            }
        }
        #endregion
        #region Lacznosc z Uprawnienie
        public int Uprawnienie_Id { get; private set; }
        private IUprawnienieERP uprawnienie;
        public IUprawnienieERP Uprawnienie
        {
            get
            {
                if (uprawnienie == null && Uprawnienie_Id != 0)
                {
                    string errorOpis;
                    IUprawnienieERP _uprawnienie;
                    if (Baza.Uprawnienia.PobierzUprawnienie(out _uprawnienie, out errorOpis, Uprawnienie_Id))
                    {
                        uprawnienie = _uprawnienie;
                        return uprawnienie;
                    }
                    else return null;
                }
                else return uprawnienie;
            }
            set
            {
                uprawnienie = value;
                Uprawnienie_Id = (value == null ? 0 : value.Id);
            }
        }
        #endregion
        
        public Uzytkownik_UprawnienieGT(IBazaERP erp, int _Uzytkownik_Id, int _Uprawnienie_Id) : base(erp) { Uzytkownik_Id = _Uzytkownik_Id; Uprawnienie_Id = _Uprawnienie_Id; }

        public static IUzytkownik_UprawnienieERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // Only the two foreign keys are read; the initializer is empty, so Id stays at its
            // default of 0.
            return new Uzytkownik_UprawnienieGT(bazaSubiekta, r["uzup_UzytkId"].NaInt2(), r["uzup_UprawId"].NaInt2()) {
            };
        }
    }
}

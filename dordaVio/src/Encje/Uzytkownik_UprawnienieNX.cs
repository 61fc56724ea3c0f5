/*
 * Links a user to a permission by two ids read from a database row. Uzytkownik and Uprawnienie
 * each load their object from Baza on first read when the id is not 0 and cache it, returning null
 * when the load fails. Their setters copy the assigned object's Id back, or 0 for null.
 */
using tordeTo;
using adWspolne;
using System.Data;
using System.Runtime.InteropServices;
using NEW = tordeTo.Encje;

namespace dordaVio.Encje
{
    [ComVisible(false)]
    public class Uzytkownik_UprawnienieNX : NEW.EncjaBazowy, NEW.IUzytkownik_UprawnienieERP
    {
        public override int Id { get; set; }

        public int Uzytkownik_Id { get; private set; }


        public Uzytkownik_UprawnienieNX(IBazaERP erp, int _Uzytkownik_Id, int _Uprawnienie_Id)
            : base(erp)
        {
            Uzytkownik_Id = _Uzytkownik_Id;
            Uprawnienie_Id = _Uprawnienie_Id;
        }


        private NEW.IUzytkownikERP uzytkownik;
        public NEW.IUzytkownikERP Uzytkownik
        {
            get
            {
                if (uzytkownik == null && Uzytkownik_Id != 0)
                    if (this.Baza.Uzytkownicy.PobierzUzytkownika(out uzytkownik, out string blad, Uzytkownik_Id))
                        return uzytkownik;
                    else
                        return null;
                else
                    return uzytkownik;
            }
            set
            {
                uzytkownik = value;
                Uzytkownik_Id = value == null ? 0 : value.Id;
            }
        }

        public int Uprawnienie_Id { get; private set; }

        private NEW.IUprawnienieERP uprawnienie;
        public NEW.IUprawnienieERP Uprawnienie
        {
            get
            {
                if (uprawnienie == null && Uprawnienie_Id != 0)
                    if (this.Baza.Uprawnienia.PobierzUprawnienie(out uprawnienie, out string blad, Uprawnienie_Id))
                        return uprawnienie;
                    else
                        return null;
                else
                    return uprawnienie;
            }
            set
            {
                uprawnienie = value;
                Uprawnienie_Id = value == null ? 0 : value.Id;
            }
        }



        /// <summary>
        /// Reads only uzup_UzytkId and uzup_UprawId. Id is left at 0 because the initializer does
        /// not set it, and the related objects are fetched later by their getters.
        /// </summary>
        public static NEW.IUzytkownik_UprawnienieERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new Uzytkownik_UprawnienieNX
                (
                bazaSubiekta,
                r["uzup_UzytkId"].NaInt(),
                r["uzup_UprawId"].NaInt()
                );

        }
    }
}

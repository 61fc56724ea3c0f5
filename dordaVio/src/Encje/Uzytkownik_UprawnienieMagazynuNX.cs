/*
 * Links a user, a permission and a warehouse by three ids taken from a database row. Uzytkownik,
 * Uprawnienie and Magazyn each load their object from the matching Baza repository on first read
 * when their id is not 0, then cache it, and a failed load gives null. Each setter stores the
 * object and copies its Id into the matching id property, with null clearing that id to 0.
 */
using tordeTo;
using adWspolne;
using System.Data;
using System.Runtime.InteropServices;
using NEW = tordeTo.Encje;

namespace dordaVio.Encje
{
    [ComVisible(false)]
    public class Uzytkownik_UprawnienieMagazynuNX : NEW.EncjaBazowy, NEW.IUzytkownik_UprawnienieMagazynuERP
    {
        public override int Id { get; set; }

        public int Uzytkownik_Id { get; private set; }

        public Uzytkownik_UprawnienieMagazynuNX(IBazaERP erp, int _Uzytkownik_Id, int _Uprawnienie_Id, int _Magazyn_Id)
            : base(erp)
        {
            Uzytkownik_Id = _Uzytkownik_Id;
            Uprawnienie_Id = _Uprawnienie_Id;
            Magazyn_Id = _Magazyn_Id;
        }


        private NEW.IUzytkownikERP uzytkownik;
        public NEW.IUzytkownikERP Uzytkownik
        {
            get
            {
                // When the id is 0 the query is skipped and the cached field is returned, which is
                // null unless it was set directly.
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

        public int Magazyn_Id { get; private set; }

        private NEW.IMagazynERP magazyn;
        public NEW.IMagazynERP Magazyn
        {
            get
            {
                if (magazyn == null && Magazyn_Id != 0)
                    if (this.Baza.Magazyny.PobierzMagazyn(out magazyn, out string blad, Magazyn_Id))
                        return magazyn;
                    else
                        return null;
                else
                    return magazyn;
            }
            set
            {
                magazyn = value;
                Magazyn_Id = value == null ? 0 : value.Id;
            }
        }



        /// <summary>
        /// Only the three id columns are read. Id is not assigned here, so it keeps its default of
        /// 0, and the related objects load lazily on first access.
        /// </summary>
        public static NEW.IUzytkownik_UprawnienieMagazynuERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new Uzytkownik_UprawnienieMagazynuNX
                (
                bazaSubiekta,
                r["uzupm_UzytkId"].NaInt(),
                r["uzupm_UprawId"].NaInt(),
                r["uzupm_MagId"].NaInt()
                );

        }
    }
}

/*
 * Turns one user-to-report assignment row into an object that holds the user id and report id,
 * then fetches the matching user and report through the database layer on first read and keeps
 * them once found. Each object setter rewrites its id, so the ids stay matched with the objects.
 * UzytkownikNX reads Zestawienie_Id of these links to split reports into assigned and unassigned
 * ones.
 */
using tordeTo;
using adWspolne;
using System.Data;
using System.Runtime.InteropServices;
using NEW = tordeTo.Encje;

namespace dordaVio.Encje
{
    /// <summary>
    /// Link between a user and a report; rows carry the user and report ids in pf_ columns.
    /// </summary>
    [ComVisible(false)]
    public class Uzytkownik_ZestawienieNX : NEW.EncjaBazowy, NEW.IUzytkownik_ZestawienieERP
    {
        /// <summary>
        /// EncjaZRow does not set Id, so links built from rows keep the default zero.
        /// </summary>
        public override int Id { get; set; }

        public int Uzytkownik_Id { get; private set; }

        public Uzytkownik_ZestawienieNX(IBazaERP erp, int _Uzytkownik_Id, int _Zestawienie_Id)
            : base(erp)
        {
            Uzytkownik_Id = _Uzytkownik_Id;
            Zestawienie_Id = _Zestawienie_Id;
        }


        private NEW.IUzytkownikERP uzytkownik;
        public NEW.IUzytkownikERP Uzytkownik
        {
            get
            {
                // A zero user id returns null with no query; a failed fetch leaves the field null,
                // so the next read queries again.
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
                // Keeps Uzytkownik_Id equal to the assigned user's id, or zero when null is
                // assigned.
                Uzytkownik_Id = value == null ? 0 : value.Id;
            }
        }

        public int Zestawienie_Id { get; private set; }

        private NEW.IZestawienieERP zestawienie;
        public NEW.IZestawienieERP Zestawienie
        {
            get
            {
                // Zero id means no report and no query; a failed fetch is retried on the next
                // read.
                if (zestawienie == null && Zestawienie_Id != 0)
                    if (this.Baza.Zestawienia.PobierzZestawienie(out zestawienie, out string blad, Zestawienie_Id))
                        return zestawienie;
                    else
                        return null;
                else
                    return zestawienie;
            }
            set
            {
                zestawienie = value;
                // Assigning the report also updates Zestawienie_Id, which ZestawieniaDostepne
                // compares against report ids.
                Zestawienie_Id = value == null ? 0 : value.Id;
            }
        }



        public static NEW.IUzytkownik_ZestawienieERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // Argument order must follow the constructor, user id first and report id second;
            // swapped values would make report filtering compare user ids with report ids.
            return new Uzytkownik_ZestawienieNX
                (
                bazaSubiekta,
                r["pf_IdUzytkownika"].NaInt(),
                r["pf_IdObiektu"].NaInt()
                );
        }
    }
}

/*
 * Holds one link between a user and a report, built by EncjaZRow from two id columns. Each side is
 * fetched through Baza the first time it is read while its cache is null and its id is nonzero.
 * The fetched object stays cached until a setter replaces it, and each setter rewrites the
 * matching id along with the object. UzytkownikGT loads these links as an array and compares their
 * Zestawienie_Id values with report ids to split the reports into linked and unlinked.
 */
using System.Data;
using System.Runtime.InteropServices;

using tordeTo;
using tordeTo.Encje;

using adWspolne;

namespace soldeRio.Encje
{
    /// <summary>
    /// Links a user to a report; ZestawieniaDostepne in UzytkownikGT matches on Zestawienie_Id.
    /// </summary>
    [ComVisible(false)]
    public class Uzytkownik_ZestawienieGT : EncjaBazowy, IUzytkownik_ZestawienieERP
    {
        /// <summary>
        /// EncjaZRow never fills Id, so links built from rows all share its default.
        /// </summary>
        public override int Id { get; set; }

        #region Lacznosc z Uzytkownik
        public int Uzytkownik_Id { get; private set; }
        private IUzytkownikERP uzytkownik;
        public IUzytkownikERP Uzytkownik 
        {
            get 
            {
                // A failed fetch is not cached, so each read retries until a fetch succeeds.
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
                // Assigning null sets the id to 0, which stops the getter from querying.
                Uzytkownik_Id = (value == null ? 0 : value.Id);
            }
        }
        #endregion
        #region Lacznosc z Zestawienie
        /// <summary>
        /// ZestawieniaDostepne and ZestawieniaNieDostepne read this id directly, so those lists
        /// work without ever fetching the report object.
        /// </summary>
        public int Zestawienie_Id { get; private set; }
        private IZestawienieERP zestawienie;
        public IZestawienieERP Zestawienie 
        {
            get 
            {
                if (zestawienie == null && Zestawienie_Id != 0)
                {
                    string errorOpis;
                    IZestawienieERP _zestawienie;
                    // The result goes through a local, so a failed call leaves the cache null and
                    // the next read queries again.
                    if (Baza.Zestawienia.PobierzZestawienie(out _zestawienie, out errorOpis, Zestawienie_Id))
                    {
                        zestawienie = _zestawienie;
                        return zestawienie;
                    }
                    else return null;
                }
                else return zestawienie;
            }
            set 
            { 
                zestawienie = value;
                // Zestawienie_Id follows the assigned report and is 0 for null.
                Zestawienie_Id = (value == null ? 0 : value.Id);
            }
        }
        #endregion
        
        /// <summary>
        /// An id of 0 for either side means no link, and that getter returns null without a query.
        /// </summary>
        public Uzytkownik_ZestawienieGT(IBazaERP erp, int _Uzytkownik_Id, int _Zestawienie_Id) : base(erp) { Uzytkownik_Id = _Uzytkownik_Id; Zestawienie_Id = _Zestawienie_Id; }

        public static IUzytkownik_ZestawienieERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // The user and report ids come from the pf_ columns, pf_IdUzytkownika and
            // pf_IdObiektu; Id is not set.
            return new Uzytkownik_ZestawienieGT(bazaSubiekta, r["pf_IdUzytkownika"].NaInt2(), r["pf_IdObiektu"].NaInt2()) { };
        }
    }
}

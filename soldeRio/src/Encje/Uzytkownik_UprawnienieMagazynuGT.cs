/*
 * Represents one row that gives a user a permission on a warehouse. EncjaZRow builds it from three
 * id columns, and the constructor stores those ids before any getter can run. Each of the three
 * related records (user, permission, warehouse) is fetched through Baza the first time its
 * property is read while its cache is null and its id is nonzero. The record is then kept in its
 * field until a setter replaces it. Every setter writes both the object and its matching id, so
 * the pair stays consistent.
 */
using System.Data;
using System.Runtime.InteropServices;

using tordeTo;
using tordeTo.Encje;

using adWspolne;

namespace soldeRio.Encje
{
    /// <summary>
    /// Links a user, a permission and a warehouse; each side loads lazily from its id.
    /// </summary>
    [ComVisible(false)]
    public class Uzytkownik_UprawnienieMagazynuGT : EncjaBazowy, IUzytkownik_UprawnienieMagazynuERP
    {
        /// <summary>
        /// Nothing in this class writes Id, so it keeps its default unless a caller sets it.
        /// </summary>
        public override int Id { get; set; }

        #region Lacznosc z Uzytkownik
        /// <summary>
        /// The private setter means that, after construction, this id changes only through the
        /// Uzytkownik setter.
        /// </summary>
        public int Uzytkownik_Id { get; private set; }
        private IUzytkownikERP uzytkownik;
        public IUzytkownikERP Uzytkownik
        {
            get
            {
                // A lookup is made only for a nonzero id, and a failure is not cached, so each
                // later read tries again.
                if (uzytkownik == null && Uzytkownik_Id != 0)
                {
                    string errorOpis;
                    IUzytkownikERP _uzytkownik;
                    // The result lands in a local first, so a failed call leaves the cache field
                    // null rather than holding whatever the call wrote.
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
                // Assigning null sets the id to 0, so later reads return null without a query
                // until another object is assigned.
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
                    // For example, with Uprawnienie_Id 5 and a fetch that keeps failing, every
                    // read returns null and queries again.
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
                // Keeps Uprawnienie_Id matched to the object; null gives 0.
                Uprawnienie_Id = (value == null ? 0 : value.Id);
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
                // A warehouse id of 0 gives null with no database query.
                if (magazyn == null && Magazyn_Id != 0)
                {
                    string errorOpis;
                    IMagazynERP _magazyn;
                    // A successful result is cached, so later reads skip the query even if the
                    // warehouse changes in the database.
                    if (Baza.Magazyny.PobierzMagazyn(out _magazyn, out errorOpis, Magazyn_Id))
                    {
                        magazyn = _magazyn;
                        return magazyn;
                    }
                    else return null;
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
        /// The ids are stored as given; 0 for any of them means that side has no link, and its
        /// getter never queries.
        /// </summary>
        public Uzytkownik_UprawnienieMagazynuGT(IBazaERP erp, int _Uzytkownik_Id, int _Uprawnienie_Id, int _Magazyn_Id) : base(erp) { Uzytkownik_Id = _Uzytkownik_Id; Uprawnienie_Id = _Uprawnienie_Id; Magazyn_Id = _Magazyn_Id; }

        /// <summary>
        /// Only the three ids come from the row; Id stays 0.
        /// </summary>
        public static IUzytkownik_UprawnienieMagazynuERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // Each id column is converted with NaInt2, and the empty initializer adds no further
            // values.
            return new Uzytkownik_UprawnienieMagazynuGT(bazaSubiekta, r["uzupm_UzytkId"].NaInt2(), r["uzupm_UprawId"].NaInt2(), r["uzupm_MagId"].NaInt2()) {
            };
        }
    }
}

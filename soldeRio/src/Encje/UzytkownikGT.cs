/*
 * Maps a user row from the ERP database into an entity that also loads its related records on
 * demand: assigned reports, permissions, warehouse permissions, the employee, extended custom
 * fields and warehouses. Each relation property keeps a private cache field; the first getter that
 * finds the field null asks the matching repository on Baza, stores a successful result and
 * returns it. Setters only replace the cache, so later gets skip the database. The report methods
 * compare the user's assigned report links against the full report list, and CzyHasloPoprawne
 * compares a plain password against the decoded stored one.
 */
using System.Data;
using System.Linq;
using System.Runtime.InteropServices;

using InsERT;
using tordeTo;
using tordeTo.Encje;

using adWspolne;

namespace soldeRio.Encje
{
    [ComVisible(false)]
    public class UzytkownikGT : EncjaBazowy, IUzytkownikERP
    {
        public override int Id { get; set; }

        #region Seria parametrow
        public string GUID { get; set; }
        public string Identyfikator { get; set; }
        public string Imie { get; set; }
        public string Nazwisko { get; set; }
        public string Haslo { get; set; }
        public StatusUzytkownikaERP Status { get; set; }
        public string EMail { get; set; }
        #endregion
        #region Lacznosc z Uzytkownik_Zestawienia
        /// <summary>
        /// Cache for the user's report links; null means not loaded yet, or the last load failed.
        /// </summary>
        private IUzytkownik_ZestawienieERP[] uzytkownik_Zestawienia;
        public IUzytkownik_ZestawienieERP[] Uzytkownik_Zestawienia
        {
            get
            {
                // A failed load returns null and leaves the cache null, so the next get queries
                // again; errorOpis is thrown away.
                if (uzytkownik_Zestawienia == null)
                {
                    string errorOpis;
                    IUzytkownik_ZestawienieERP[] _uzytkownik_Zestawienia;
                    if (Baza.Uzytkownik_Zestawienia.PobierzUzytkownik_Zestawienia(out _uzytkownik_Zestawienia, out errorOpis, this))
                    {
                        uzytkownik_Zestawienia = _uzytkownik_Zestawienia;
                        return uzytkownik_Zestawienia;
                    }
                    else return null;
                }
                else return uzytkownik_Zestawienia;
            }
            set
            {
                uzytkownik_Zestawienia = value;
            }
        }
        #endregion
        #region Lacznosc z Uzytkownik_Uprawnienie
        /// <summary>
        /// Same lazy pattern as the report links, here for the user's permission links.
        /// </summary>
        private IUzytkownik_UprawnienieERP[] uzytkownik_Uprawnienia;
        public IUzytkownik_UprawnienieERP[] Uzytkownik_Uprawnienia
        {
            get
            {
                if (uzytkownik_Uprawnienia == null)
                {
                    string errorOpis;
                    IUzytkownik_UprawnienieERP[] _uzytkownik_Uprawnienia;
                    if (Baza.Uzytkownik_Uprawnienia.PobierzUzytkownik_Uprawnienia(out _uzytkownik_Uprawnienia, out errorOpis, this))
                    {
                        uzytkownik_Uprawnienia = _uzytkownik_Uprawnienia;
                        return uzytkownik_Uprawnienia;
                    }
                    else return null;
                }
                else return uzytkownik_Uprawnienia;
            }
            set
            {
                uzytkownik_Uprawnienia = value;
            }
        }
        #endregion
        #region Lacznosc z Uzytkownik_UprawnienieMagazynu
        /// <summary>
        /// Same lazy pattern, for per-warehouse permission links.
        /// </summary>
        private IUzytkownik_UprawnienieMagazynuERP[] uzytkownik_UprawnieniaMagazynu;
        public IUzytkownik_UprawnienieMagazynuERP[] Uzytkownik_UprawnieniaMagazynu
        {
            get
            {
                if (uzytkownik_UprawnieniaMagazynu == null)
                {
                    string errorOpis;
                    IUzytkownik_UprawnienieMagazynuERP[] _uzytkownik_UprawnieniaMagazynu;
                    if (Baza.Uzytkownik_UprawnieniaMagazynu.PobierzUzytkownik_UprawnieniaMagazynu(out _uzytkownik_UprawnieniaMagazynu, out errorOpis, this))
                    {
                        uzytkownik_UprawnieniaMagazynu = _uzytkownik_UprawnieniaMagazynu;
                        return uzytkownik_UprawnieniaMagazynu;
                    }
                    else return null;
                }
                else return uzytkownik_UprawnieniaMagazynu;
            }
            set
            {
                uzytkownik_UprawnieniaMagazynu = value;
            }
        }
        #endregion
        #region Lacznosc z Pracownik
        /// <summary>
        /// Set only by the constructor or by the Pracownik setter; 0 means no employee is linked.
        /// </summary>
        public int Pracownik_Id { get; private set; }
        private IPracownikERP pracownik;
        public IPracownikERP Pracownik
        {
            get
            {
                // With Pracownik_Id 0 no query runs and the getter returns the cached field, which
                // is null unless a value was assigned.
                if (pracownik == null && Pracownik_Id != 0)
                {
                    string errorOpis;
                    IPracownikERP _pracownik;
                    if (Baza.Pracownicy.PobierzPracownika(out _pracownik, out errorOpis, Pracownik_Id))
                    {
                        pracownik = _pracownik;
                        return pracownik;
                    }
                    else return null;
                }
                else return pracownik;
            }
            set
            {
                pracownik = value;
                // Keeps the id in step with the object, so a later cache miss reloads the right
                // employee; null gives id 0.
                Pracownik_Id = (value == null ? 0 : value.Id);
            }
        }
        #endregion
        #region Lacznosc z PolaRozszerzone
        /// <summary>
        /// Set to true once a custom-field load fails, so later gets return null without querying
        /// again; only setting it back to false allows a retry.
        /// </summary>
        public bool BrakPolaWlasnego { get; set; }
        private IPolaWlasneRozszerzoneERP polaRozszerzone;
        public IPolaWlasneRozszerzoneERP PolaRozszerzone
        {
            get
            {
                if (polaRozszerzone == null)
                {
                    if (!BrakPolaWlasnego)
                    {
                        string errorOpis;
                        IPolaWlasneRozszerzoneERP _polaRozszerzone;
                        // The lookup key is this user's Id, so Id must be set before the first
                        // read.
                        if (Baza.PolaWlasneRozszerzone.PobierzPolaWlasneRozszerzone(out _polaRozszerzone, out errorOpis, Id, TypObiektuPWR_ERP.Uzytkownik))
                        {
                            polaRozszerzone = _polaRozszerzone;
                            return polaRozszerzone;
                        }
                        else
                        {
                            BrakPolaWlasnego = true;
                            return null;
                        }
                    }
                    else return null;
                }
                else return polaRozszerzone;
            }
            set
            {
                polaRozszerzone = value;
            }
        }
        #endregion

        /// <summary>
        /// Joins first and last name with one space; null parts concatenate as empty text.
        /// </summary>
        public string Imie_Nazwisko { get => Imie + " " + Nazwisko; }

        /// <summary>
        /// The employee id goes through the constructor because the Pracownik_Id setter is private.
        /// </summary>
        public UzytkownikGT(IBazaERP erp, int _Pracownik_Id) : base(erp) { Pracownik_Id = _Pracownik_Id; }

        /// <summary>
        /// GUID is filled from the numeric uz_Id turned into text, not from a separate column.
        /// Status is Aktywny only when uz_Status reads as true; anything else gives Nieaktywny.
        /// </summary>
        public static IUzytkownikERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // Pracownik_Id is read from uz_IdPracownika and passed to the constructor; the other
            // columns fill the initializer.
            return new UzytkownikGT(bazaSubiekta, r["uz_IdPracownika"].NaInt2()) {
                Id = r["uz_Id"].NaInt2(),
                GUID = r["uz_Id"].NaInt2().NaString2(),
                Identyfikator = r["uz_Identyfikator"].NaString2(),
                Imie = r["uz_Imie"].NaString2(),
                Nazwisko = r["uz_Nazwisko"].NaString2(),
                Haslo = r["uz_Haslo"].NaString2(),
                Status = r["uz_Status"].NaBoolean2() ? StatusUzytkownikaERP.Aktywny : StatusUzytkownikaERP.Nieaktywny,
                EMail = r["uz_EMail"].NaString2()
            };
        }
        /// <summary>
        /// Orders last name before first name, unlike Imie_Nazwisko.
        /// </summary>
        public override string ToString()
        {
            return Nazwisko.NaString() + " " + Imie.NaString();
        }
        /// <summary>
        /// Returns every report whose Id matches no Zestawienie_Id in the user's links, so it keeps
        /// the reports not linked to the user. Example: reports 1, 2, 3 and a link to 2 give [1,
        /// 3]. Returns null if the user's links or the report list fail to load.
        /// </summary>
        public IZestawienieERP[] ZestawieniaDostepne()
        {
            if (Uzytkownik_Zestawienia != null)
            {
                string errorOpis;
                IZestawienieERP[] zestawienia;
                if (Baza.Zestawienia.PobierzZestawienia(out zestawienia, out errorOpis))
                {
                    // Uzytkownik_Zestawienia is read inside the lambda for each report, but after
                    // the first successful load it comes from the cache.
                    return zestawienia.Where(
                        z => !Uzytkownik_Zestawienia.Any(
                            uz => uz.Zestawienie_Id == z.Id
                        )
                    ).ToArray();
                }
                else
                {
                    // bład w pobieraniu zestawień z Bazy SQL
                    return null;
                }
            }
            else
            {
                // nieprawidłowe pobranie Zestawień użytkownika
                return null;
            }
        }
        /// <summary>
        /// The opposite filter to ZestawieniaDostepne: keeps only reports that have a link. With
        /// reports 1, 2, 3 and a link to 2 it returns [2]. Both lists add up to the full report
        /// list.
        /// </summary>
        public IZestawienieERP[] ZestawieniaNieDostepne()
        {
            if (Uzytkownik_Zestawienia != null)
            {
                string errorOpis;
                IZestawienieERP[] zestawienia;
                if (Baza.Zestawienia.PobierzZestawienia(out zestawienia, out errorOpis))
                {
                    return zestawienia.Where(
                        z => Uzytkownik_Zestawienia.Any(
                            uz => uz.Zestawienie_Id == z.Id
                        )
                    ).ToArray();
                }
                else
                {
                    // bład w pobieraniu zestawień z Bazy SQL
                    return null;
                }
            }
            else
            {
                // nieprawidłowe pobranie Zestawień użytkownika
                return null;
            }
        }
        public bool CzyHasloPoprawne(string _haslo)
        {
            string tryget;
            // The stored Haslo is decoded with TryDecodeGT and compared to the plain argument by
            // exact, case-sensitive string equality; if decoding fails, no password matches.
            if (Haslo.TryDecodeGT(out tryget)) return tryget == _haslo;
            return false;
        }
        #region Lacznosc z Magazyn
        private IMagazynERP domyslnyMagazyn;
        /// <summary>
        /// The getter never assigns the field itself: it hands this user to
        /// PobierzMagazynDomyslnyUzytkownika, ignores its result and returns whatever the field
        /// holds afterwards, so a value can only arrive through the setter.
        /// </summary>
        public IMagazynERP DomyslnyMagazyn
        {
            get
            {
                if (domyslnyMagazyn == null)
                {
                    string errorOpis;
                    Baza.UzytkownikMagazynyDomyslne.PobierzMagazynDomyslnyUzytkownika(out errorOpis, this);
                    return domyslnyMagazyn;
                }
                else return domyslnyMagazyn;
            }
            set
            {
                domyslnyMagazyn = value;
            }
        }
        private IMagazynERP[] dostepne_Magazyny;
        /// <summary>
        /// Lazy cache of the warehouses available to the user; a failed load returns null and is
        /// retried on the next get.
        /// </summary>
        public IMagazynERP[] Dostepne_Magazyny
        {
            get
            {
                if (dostepne_Magazyny == null)
                {
                    string errorOpis;
                    IMagazynERP[] _dostepne_Magazyny;
                    if (Baza.Magazyny.PobierzMagazynyDostepneUzytkownika(out _dostepne_Magazyny, out errorOpis, this))
                    {
                        dostepne_Magazyny = _dostepne_Magazyny;
                        return dostepne_Magazyny;
                    }
                    else return null;
                }
                else return dostepne_Magazyny;
            }
            set
            {
                dostepne_Magazyny = value;
            }
        }
        #endregion
    }
}

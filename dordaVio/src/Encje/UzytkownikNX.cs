/*
 * Represents an ERP user read from a database row and reaches its related data through the
 * repositories on Baza. Each navigation property loads its data on first read with a Pobierz… call
 * and keeps the result in a private field, which later reads return. When that call reports
 * failure, the getter returns null for that read and drops the error text. ZestawieniaDostepne and
 * ZestawieniaNieDostepne split the full report list by this user's report assignments.
 * CzyHasloPoprawne checks a password through a SferaProxy built from the Baza.BazaSQL connection
 * settings and stores the password in Haslo when it is accepted.
 */
using tordeTo;
using adWspolne;
using NexoSfera;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;
using NEW = tordeTo.Encje;

namespace dordaVio.Encje
{
    [ComVisible(false)]
    public class UzytkownikNX : NEW.EncjaBazowy, NEW.IUzytkownikERP
    {
        public override int Id { get; set; }

        public string GUID { get; set; }

        public string Identyfikator { get; set; }

        public string Imie { get; set; }

        public string Nazwisko { get; set; }

        public string Haslo { get; set; }

        public NEW.StatusUzytkownikaERP Status { get; set; }

        public string EMail { get; set; }

        #region podrzędne

        /// <summary>
        /// Cache for Uzytkownik_Zestawienia, where null means not loaded yet. Assigning null
        /// through the setter makes the next read query the repository again, with this user passed
        /// as the owner.
        /// </summary>
        private NEW.IUzytkownik_ZestawienieERP[] uzytkownik_Zestawienia;

        public NEW.IUzytkownik_ZestawienieERP[] Uzytkownik_Zestawienia
        {
            get
            {
                if (uzytkownik_Zestawienia == null)
                    if (this.Baza.Uzytkownik_Zestawienia.PobierzUzytkownik_Zestawienia(out uzytkownik_Zestawienia, out string blad, this))
                        return uzytkownik_Zestawienia;
                    else
                        return null;
                else
                    return uzytkownik_Zestawienia;
            }
            set { uzytkownik_Zestawienia = value; }
        }

        private NEW.IUzytkownik_UprawnienieERP[] uzytkownik_Uprawnienia;

        public NEW.IUzytkownik_UprawnienieERP[] Uzytkownik_Uprawnienia
        {
            get
            {
                if (uzytkownik_Uprawnienia == null)
                    if (this.Baza.Uzytkownik_Uprawnienia.PobierzUzytkownik_Uprawnienia(out uzytkownik_Uprawnienia, out string blad, this))
                        return uzytkownik_Uprawnienia;
                    else
                        return null;
                else
                    return uzytkownik_Uprawnienia;
            }
            set { uzytkownik_Uprawnienia = value; }
        }

        private NEW.IUzytkownik_UprawnienieMagazynuERP[] uzytkownik_UprawnieniaMagazynu;

        public NEW.IUzytkownik_UprawnienieMagazynuERP[] Uzytkownik_UprawnieniaMagazynu
        {
            get
            {
                if (uzytkownik_UprawnieniaMagazynu == null)
                    if (this.Baza.Uzytkownik_UprawnieniaMagazynu.PobierzUzytkownik_UprawnieniaMagazynu(out uzytkownik_UprawnieniaMagazynu, out string blad, this))
                        return uzytkownik_UprawnieniaMagazynu;
                    else
                        return null;
                else
                    return uzytkownik_UprawnieniaMagazynu;
            }
            set { uzytkownik_UprawnieniaMagazynu = value; }
        }

        #endregion




        /// <summary>
        /// Foreign key to the employee record, where 0 means none; Pracownik then returns null
        /// without running a query. Only the constructor and the Pracownik setter assign it.
        /// </summary>
        public int Pracownik_Id { get; private set; }

        public UzytkownikNX(IBazaERP erp, int _Pracownik_Id)
            : base(erp)
        {
            Pracownik_Id = _Pracownik_Id;
        }

        private NEW.IPracownikERP pracownik;

        public NEW.IPracownikERP Pracownik
        {
            get
            {
                if (pracownik == null && Pracownik_Id != 0)
                    if (this.Baza.Pracownicy.PobierzPracownika(out pracownik, out string blad, Pracownik_Id))
                        return pracownik;
                    else
                        return null;
                else
                    return pracownik;
            }
            set
            {
                pracownik = value;
                // Keeps Pracownik_Id matching the assigned employee. Assigning null sets it to 0,
                // so the getter then returns null instead of loading.
                Pracownik_Id = value == null ? 0 : value.Id;
            }
        }



        public static NEW.IUzytkownikERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // The employee id goes through the constructor because Pracownik_Id has a private
            // setter. The other columns are copied by name through the Na… conversion helpers.
            // uz_Status is read as a boolean: true gives Aktywny and anything else gives
            // Nieaktywny.
            return new UzytkownikNX(bazaSubiekta, r["uz_IdPracownika"].NaInt())
            {
                Id = r["uz_Id"].NaInt(),
                GUID = r["uz_GUID"].NaString(),
                Identyfikator = r["uz_Identyfikator"].NaString(),
                Imie = r["uz_Imie"].NaString(),
                Nazwisko = r["uz_Nazwisko"].NaString(),
                // nexo keeps a hash of the password, not its text: the text is known once CzyHasloPoprawne accepts it.
                Haslo = r["uz_Haslo"] is byte[] ? null : r["uz_Haslo"].NaString(),
                Status = r["uz_Status"].NaBoolean() ? NEW.StatusUzytkownikaERP.Aktywny : NEW.StatusUzytkownikaERP.Nieaktywny,
                EMail = r["uz_EMail"].NaString(),
            };
        }


        public override string ToString()
        {
            // Puts the surname first: Imie "A" and Nazwisko "B" give "B A", while Imie_Nazwisko
            // gives "A B".
            return Nazwisko + " " + Imie;
        }


        #region Metody

        public NEW.IZestawienieERP[] ZestawieniaDostepne()
        {
            // Returns the reports from the full list that have no entry in this user's
            // Uzytkownik_Zestawienia, matched by Zestawienie_Id. For example, reports 1, 2 and 3
            // with an assignment to 2 give 1 and 3. Null comes back when either the assignments or
            // the full list cannot be loaded. Matches are counted per report, so the cost grows
            // with reports times assignments.
            if (Uzytkownik_Zestawienia != null)
                if (Baza.Zestawienia.PobierzZestawienia(out NEW.IZestawienieERP[] zestawienia, out string blad))
                    return
                        zestawienia.Where(z => Uzytkownik_Zestawienia.Count(uz => uz.Zestawienie_Id == z.Id) == 0).ToArray();
                else
                    return null;
            else
                return null;
        }

        public NEW.IZestawienieERP[] ZestawieniaNieDostepne()
        {
            // The complement of ZestawieniaDostepne, built from the same inputs but keeping only
            // reports with at least one assignment. Reports 1, 2 and 3 with an assignment to 2
            // give just 2.
            if (Uzytkownik_Zestawienia != null)
                if (Baza.Zestawienia.PobierzZestawienia(out NEW.IZestawienieERP[] zestawienia, out string blad))
                    return
                        zestawienia.Where(z => Uzytkownik_Zestawienia.Count(uz => uz.Zestawienie_Id == z.Id) != 0).ToArray();
                else
                    return null;
            else
                return null;
        }

        /// <summary>
        /// Checks a password through the ERP business API against this user's GUID; every failure,
        /// including a GUID that does not parse or a failed connection or initialization, yields
        /// false instead of an exception. An accepted password is kept in Haslo, which the jobs hand
        /// on to nexo Sfera.
        /// </summary>
        public bool CzyHasloPoprawne(string _haslo)
        {
            // With integrated security the connection string carries no login. The other branch
            // adds UserID and Password from BazaSQL, converted with NaString, and otherwise runs
            // the same check.
            if (Baza.BazaSQL.autentykcja)
            {
                try
                {
                    using (SferaProxy sfera = new SferaProxy(
                  new SqlConnectionStringBuilder()
                  {
                      DataSource = Baza.BazaSQL.serwer,
                      InitialCatalog = Baza.BazaSQL.baza,
                      IntegratedSecurity = Baza.BazaSQL.autentykcja
                  }))
                    {
                        try
                        {
                            sfera.Initialize(false, false, 1, false);
                            if (!sfera.SprawdzHaslo(Guid.Parse(GUID), _haslo)) return false;
                            // Haslo is written only after SprawdzHaslo accepts the password, so a
                            // rejected attempt leaves any earlier value in place.
                            Haslo = _haslo;
                            return true;
                        }
                        catch
                        {
                            return false;
                        }
                    }
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                try
                {
                    using (SferaProxy sfera = new SferaProxy(
                   new SqlConnectionStringBuilder()
                   {
                       DataSource = Baza.BazaSQL.serwer,
                       InitialCatalog = Baza.BazaSQL.baza,
                       IntegratedSecurity = Baza.BazaSQL.autentykcja,
                       UserID = Baza.BazaSQL.user.NaString(),
                       Password = Baza.BazaSQL.haslo.NaString()
                   }))
                    {
                        try
                        {
                            sfera.Initialize(false, false, 1, false);
                            if (!sfera.SprawdzHaslo(Guid.Parse(GUID), _haslo)) return false;
                            Haslo = _haslo;
                            return true;
                        }
                        catch
                        {
                            return false;
                        }
                    }
                }
                catch
                {
                    return false;
                }
            }
           
        }

        public string Imie_Nazwisko => Imie + " " + Nazwisko;



        private NEW.IMagazynERP domyslnyMagazyn;
        public NEW.IMagazynERP DomyslnyMagazyn
        {
            get
            {
                // The result and error of the load are ignored, and the getter returns only the
                // field. The value therefore appears only if PobierzMagazynDomyslnyUzytkownika
                // assigns DomyslnyMagazyn on the user passed to it; otherwise every read repeats
                // the call and returns null.
                if (domyslnyMagazyn == null)
                    Baza.UzytkownikMagazynyDomyslne
                        .PobierzMagazynDomyslnyUzytkownika(out string blad, this);
                return domyslnyMagazyn;
            }
            set
            {
                domyslnyMagazyn = value;
            }
        }

        private NEW.IMagazynERP[] dostepne_Magazyny;
        public NEW.IMagazynERP[] Dostepne_Magazyny
        {
            get 
            { 
                // The available warehouses are loaded for this user as a whole, and a failed load
                // returns null for that read.
                if (dostepne_Magazyny == null)
                    if (Baza.Magazyny.PobierzMagazynyDostepneUzytkownika(out dostepne_Magazyny, out string blad, this))
                        return dostepne_Magazyny;
                    else
                        return null;
                else
                    return dostepne_Magazyny;
            }
            set { dostepne_Magazyny = value; }
        }

        public NEW.IPolaWlasneRozszerzoneERP PolaRozszerzone
        {
            get
            {
                // BrakPolaWlasnego stops repeated queries. After one failed load the flag is set,
                // and later reads that find the field null return null without calling the
                // repository until the flag is cleared.
                if (polaRozszerzone == null)
                    if (!BrakPolaWlasnego)
                        if (Baza
                            .PolaWlasneRozszerzone
                            .PobierzPolaWlasneRozszerzone(out polaRozszerzone, out string blad, Id, NEW.TypObiektuPWR_ERP.Uzytkownik))
                            return polaRozszerzone;
                        else
                        {
                            BrakPolaWlasnego = true;
                            return null;
                        }
                    else
                        return null;
                else
                    return polaRozszerzone;
            }
            set { polaRozszerzone = value; }
        }
        private NEW.IPolaWlasneRozszerzoneERP polaRozszerzone;
        /// <summary>
        /// Set by PolaRozszerzone after a failed load; clearing it lets the next read try again.
        /// </summary>
        public bool BrakPolaWlasnego { get; set; }
        #endregion

    }
}

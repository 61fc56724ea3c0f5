// The Sfera session members that the Sfera files and their callers use.
// Ending a Subiekt or Navireo session, showing a Sfera window and translating
// a COM error are MontazystaZalneTec.SferaCore's, under the names the callers use. Starting Navireo
// (UruchomNavireo: the production program's stored Sfera connection, like Sfera.UruchomSfere, and the
// operator login of SferaCore.UruchomNavireo) and the payroll program Gratyfikant
// (UruchomSfereGratyfikanta / ZamknijSfereGratyfikanta, started like Sfera.UruchomSfere).
using InsERT;
using System;
using System.Data.SqlClient;
using adWspolne;

namespace Produkcja.SferaSubiekt
{
    public static partial class Sfera
    {
        public static void ZamknijSfere(GT gt, Subiekt subiekt) => MontazystaZalneTec.SferaCore.ZamknijSfere(gt, subiekt);

        public static void ZamknijNavireo(Navireo navireo) => MontazystaZalneTec.SferaCore.ZamknijNavireo(navireo);

        public static void PokazOkno(Navireo navireo, Subiekt subiekt, string nazwaOkna, string nazwaOkna2, bool blokadaMag = false)
            => MontazystaZalneTec.SferaCore.PokazOkno(navireo, subiekt, nazwaOkna, nazwaOkna2, blokadaMag);

        public static string TranslateCOMException(Exception ex) => MontazystaZalneTec.SferaCore.TranslateCOMException(ex);

        /// <param name="id_magazynu">-1 leaves the session's default warehouse.</param>
        /// <param name="innyUser">Operator to log in as; null means the logged-in user's ERP account.</param>
        /// <param name="wylaczKontrolaUprawnien">Turns off Navireo's permission checks for this session.</param>
        public static bool UruchomNavireo(out string err, out Navireo navireo, int id_magazynu = -1, tordeTo.Encje.IUzytkownikERP innyUser = null, bool wylaczKontrolaUprawnien = false)
        {
            navireo = null;
            try
            {
                adBazaProdukcja.Encje.Polaczenie dbpol = null;
                if (!(adBazaProdukcja.Encje.Polaczenie.Wczytaj(out dbpol, Program.BazaProdukcji, adBazaProdukcja.Encje.RodzajPolaczenia.Magazyn, false)))
                {
                    err = " PobierzPolaczenie() ";
                    return false;
                }
                SqlConnectionStringBuilder stringbuilder = new SqlConnectionStringBuilder(dbpol.ConnectionString);
                tordeTo.Encje.IUzytkownikERP user = innyUser == null ? Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT : innyUser;

                // The operator password is stored encoded; no login is attempted when it can't be read.
                string haslo;
                if (!user.Haslo.TryDecodeGT(out haslo))
                {
                    err = "Problem dekodowania hasła";
                    return false;
                }

                navireo = new Navireo();
                AutentykacjaEnum autentykacja = stringbuilder.IntegratedSecurity ? AutentykacjaEnum.gtaAutentykacjaWindows : AutentykacjaEnum.gtaAutentykacjaSQL;
                navireo.Zaloguj(stringbuilder.DataSource, autentykacja, stringbuilder.UserID, stringbuilder.Password, stringbuilder.InitialCatalog, "", "", AutentykacjaEnum.gtaAutentykacjaSQL, user.Id, haslo);
                if (wylaczKontrolaUprawnien) navireo.KontrolaUprawnien = false;
                if (id_magazynu != -1)
                    navireo.MagazynId = id_magazynu;
                err = "";
                return true;
            }
            catch (Exception exc)
            {
                err = TranslateCOMException(exc);
                if (err.Length == 0) err = exc.Message;
                if (navireo != null)
                {
                    MontazystaZalneTec.SferaCore.ZamknijNavireo(navireo);
                    navireo = null;
                }
                return false;
            }
        }

        /// <param name="rezerwujLicencje">Kept for the callers: the licence is taken when the session starts.</param>
        public static bool UruchomSfereGratyfikanta(out string err, out GT gt, out Gratyfikant gratyfikant, tordeTo.Encje.IUzytkownikERP innyUser = null, bool rezerwujLicencje = true)
        {
            gt = null;
            gratyfikant = null;
            try
            {
                adBazaProdukcja.Encje.Polaczenie dbpol = null;
                if (!(adBazaProdukcja.Encje.Polaczenie.Wczytaj(out dbpol, Program.BazaProdukcji, adBazaProdukcja.Encje.RodzajPolaczenia.Magazyn, false)))
                {
                    err = " PobierzPolaczenie() ";
                    return false;
                }
                SqlConnectionStringBuilder stringbuilder = new SqlConnectionStringBuilder(dbpol.ConnectionString);
                gt = new GT();
                gt.Serwer = stringbuilder.DataSource;
                gt.Baza = stringbuilder.InitialCatalog;
                gt.Autentykacja = stringbuilder.IntegratedSecurity ? AutentykacjaEnum.gtaAutentykacjaWindows : AutentykacjaEnum.gtaAutentykacjaMieszana;
                gt.Uzytkownik = stringbuilder.UserID;
                gt.UzytkownikHaslo = stringbuilder.Password;
                gt.Produkt = ProduktEnum.gtaProduktGratyfikant;
                gt.Operator = innyUser == null
                    ? (Ustawienia.Handler.WybranyUżytkownik.Nazwisko + " " + Ustawienia.Handler.WybranyUżytkownik.Imie).Trim()
                    : (innyUser.Nazwisko + " " + innyUser.Imie).Trim();
                gt.OperatorHaslo = innyUser == null ? Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT.Haslo : innyUser.Haslo;
                gratyfikant = (Gratyfikant)gt.Uruchom(2, 6);
                err = "";
                return true;
            }
            catch (Exception exc)
            {
                err = TranslateCOMException(exc);
                if (err.Length == 0) err = exc.Message;
                ZamknijSfereGratyfikanta(gt, gratyfikant);
                gt = null;
                gratyfikant = null;
                return false;
            }
        }

        /// <summary>Ends the Gratyfikant session and releases both objects; never throws.</summary>
        public static void ZamknijSfereGratyfikanta(GT gt, Gratyfikant gratyfikant)
        {
            try
            {
                if (gratyfikant != null)
                {
                    gratyfikant.Zakoncz();
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(gratyfikant);
                }
                if (gt != null)
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(gt);
            }
            catch { }
        }
    }
}

// Written for the build: Sfera.UruchomNavireo, which the Sfera files call to start a Navireo
// session (with the production program's stored Sfera connection, like Sfera.UruchomSfere, and the
// operator login of MontazystaZalneTec.SferaCore.UruchomNavireo).
using InsERT;
using System;
using System.Data.SqlClient;
using adWspolne;
using static MontazystaZalneTec.SferaCore;

namespace Produkcja.SferaSubiekt
{
    public static partial class Sfera
    {
        /// <param name="id_magazynu">-1 leaves the session's default warehouse.</param>
        /// <param name="innyUser">Operator to log in as; null means the logged-in user's ERP account.</param>
        /// <param name="wylaczKontrolaUprawnien">Turns off Navireo's permission checks for this session.</param>
        public static bool UruchomNavireo(out string err, out Navireo navireo, int id_magazynu = -1, tordeTo.Encje.IUzytkownikERP innyUser = null, bool wylaczKontrolaUprawnien = false)
        {
            navireo = null;
            try
            {
                adBazaProdukcja.Encje.Polaczenie dbpol = null;
                if (!(adBazaProdukcja.Encje.Polaczenie.Wczytaj(ref dbpol, Program.BazaProdukcji, adBazaProdukcja.Encje.RodzajPolaczenia.Sfera_SubiektGT, false)))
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
    }
}

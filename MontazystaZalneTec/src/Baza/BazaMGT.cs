/*
 * Opens and prepares the Montazysta GT database session on top of a Subiekt GT ERP connection.
 * Uruchom connects the ERP layer first. It then builds a BazaMGT with a fresh session GUID and
 * opens the object's own MSSQL handle from the same connection source. Next it points the
 * process-wide adKontrolkiADVv2 settings at that handle, creates any missing tables, and brings
 * the stored version record in line through Migracje. Any failed step nulls the out instance and
 * returns false with a message in err. Once started, CzasSerwera keeps a cached offset between the
 * local clock and the SQL Server clock, refreshed at most once a minute unless forced.
 */
using adBaza;
using adWspolne;
using System;
using System.Data;
using MontazystaZalneTec.Baza.Encje;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

namespace MontazystaZalneTec.Baza
{
    [ComVisible(false)]
    public class BazaMGT
    {
        #region Właściwości

        /// <summary>
        /// Assigned once in the constructor; Uruchom always passes a new GUID string, so each
        /// started session gets its own value.
        /// </summary>
        public string GuidSesji { get; private set; }
        /// <summary>
        /// The program's own database handle; null until a PolaczZBazaMGT overload runs, and left
        /// set even when that overload's connection test fails.
        /// </summary>
        public adBaza.MSSQL Baza { get; private set; }
        /// <summary>
        /// ERP-side handle, already connected by Uruchom before construction; UstawBazy can swap it
        /// later.
        /// </summary>
        public tordeTo.IBazaERP BazaGT { get; private set; }

        public bool TrybSerwisowy { get; private set; } = false;
        /// <summary>
        /// Holds the connection string only when started from a plain connection string; stays null
        /// when started through a Navireo object.
        /// </summary>
        public string OryginalnyCS { get; private set; }

        #endregion Właściwości

        #region Pola prywatne

        /// <summary>
        /// Time of the last successful server clock read; the constructor sets it one day back so
        /// the first CzasSerwera call always queries the server.
        /// </summary>
        private DateTime ostatnia_sychronizacja;
        /// <summary>
        /// Server time minus local time from the last sync; zero (the TimeSpan default) until the
        /// first successful query.
        /// </summary>
        private TimeSpan roznica_czasu;

        #endregion Pola prywatne

        #region Konstruktor i Inicjalizator

        /// <summary>
        /// Stores the session id and ERP handle only; no database connection opens here, so Baza
        /// stays null until PolaczZBazaMGT is called.
        /// </summary>
        public BazaMGT(string _guidSesji, tordeTo.IBazaERP _bazaGT)
        {
            GuidSesji = _guidSesji;
            ostatnia_sychronizacja = DateTime.Now.AddDays(-1);
            BazaGT = _bazaGT;
        }

        /// <summary>
        /// Start from a connection string; routes to the shared private overload with no Navireo
        /// object.
        /// </summary>
        public static bool Uruchom(out BazaMGT bazaMGT, out string err, string connectionString)
        {
            return Uruchom(out bazaMGT, out err, navireo: null, connectionString: connectionString);
        }

        /// <summary>
        /// Start from a host application object; the cast throws InvalidCastException for any other
        /// type, and null falls into the connection-string branch with an empty string.
        /// </summary>
        public static bool Uruchom(out BazaMGT bazaMGT, out string err, object navireo)
        {
            return Uruchom(out bazaMGT, out err, (InsERT.Navireo)navireo, "");
        }

        /// <summary>
        /// Runs the whole start-up sequence, each step only after the previous one succeeded. The
        /// ERP connection comes first and the MGT handle next. The control settings are set before
        /// any table creation. The version check comes last because it reads the Informacja row
        /// that the table step may just have seeded.
        /// </summary>
        private static bool Uruchom(out BazaMGT bazaMGT, out string err, InsERT.Navireo navireo, string connectionString)
        {
            tordeTo.IBazaERP bazaERP = null;

            // In this branch both the ERP layer and the MGT handle use the same ADO.NET connection
            // taken from the host's Baza object, so no connection string is involved.
            if (navireo != null)
            {
                bazaERP = new soldeRio.BazaSubiektaGT();

                if (!bazaERP.PolaczZBazaSubiekta((SqlConnection)((InsERT._Navireo)navireo).Baza.PolaczenieAdoNet4_0, out err, false, false))
                {
                    // err already holds the ERP layer's own message; the fixed text is appended to
                    // it, as in every failure branch below.
                    err += "Błąd połączenia z bazą Subiekta GT";
                    bazaMGT = null;
                    return false;
                }

                bazaMGT = new BazaMGT(Guid.NewGuid().ToString(), bazaERP);

                if (!bazaMGT.PolaczZBazaMGT((SqlConnection)((InsERT._Navireo)navireo).Baza.PolaczenieAdoNet4_0, out err))
                {
                    err += "Błąd połączenia z bazą Montazysty GT";
                    bazaMGT = null;
                    return false;
                }
            }
            else
            {
                bazaERP = new soldeRio.BazaSubiektaGT();

                if (!bazaERP.PolaczZBazaSubiekta(connectionString, out err, false, false))
                {
                    err += "Błąd połączenia z bazą Subiekta GT";
                    bazaMGT = null;
                    return false;
                }

                bazaMGT = new BazaMGT(Guid.NewGuid().ToString(), bazaERP);
                // Kept only in this branch; the Navireo branch has no string to store.
                bazaMGT.OryginalnyCS = connectionString;

                if (!bazaMGT.PolaczZBazaMGT(connectionString, out err))
                {
                    err += "Błąd połączenia z bazą Montazysty GT";
                    bazaMGT = null;
                    return false;
                }
            }

            // These are static settings on the controls library, so they apply process-wide and a
            // later Uruchom overwrites them. They must point at this handle before the layout
            // tables below are created.
            adKontrolkiADVv2.KontrolkiADVv2.BazaProgramu = bazaMGT.Baza;
            adKontrolkiADVv2.KontrolkiADVv2.NazwaAplikacji = "Montazysta GT";
            adKontrolkiADVv2.KontrolkiADVv2.PrefixTabelBazy = "_montazystaGT";

            // Reused by every table check; each CzyTabelaIstnieje call also overwrites err, so an
            // earlier message does not survive into later failures.
            bool czyIstnieje;

            // Every table block follows one pattern. A false return means the existence check
            // itself failed. A true return with czyIstnieje false triggers creation, and existing
            // tables are left untouched.
            if (adBaza.Baza.CzyTabelaIstnieje(out czyIstnieje, out err, bazaMGT.Baza, "_montazystaGT_UkladTabeli"))
            {
                if (!czyIstnieje)
                {
                    if (!adKontrolkiADVv2.UkladTabeli.Kreacja(bazaMGT.Baza))
                    {
                        err += "Błąd zakładania bazy adKontrolek";
                        bazaMGT = null;
                        return false;
                    }
                }
            }
            else
            {
                err += "Błąd weryfikacji bazy adKontrolek";
                bazaMGT = null;
                return false;
            }

            if (adBaza.Baza.CzyTabelaIstnieje(out czyIstnieje, out err, bazaMGT.Baza, "_montazystaGT_UkladFiltrow"))
            {
                if (!czyIstnieje)
                {
                    if (!adKontrolkiADVv2.UkladFiltrow.Kreacja(bazaMGT.Baza, null))
                    {
                        err += "Błąd zakładania bazy adKontrolek";
                        bazaMGT = null;
                        return false;
                    }
                }
            }
            else
            {
                err += "Błąd weryfikacji bazy adKontrolek";
                bazaMGT = null;
                return false;
            }

            if (adBaza.Baza.CzyTabelaIstnieje(out czyIstnieje, out err, bazaMGT.Baza, "_montazystaGT_Informacja"))
            {
                if (!czyIstnieje)
                {
                    if (!MontazystaZalneTec.Baza.Encje.Informacja.Kreacja(bazaMGT.Baza))
                    {
                        err += "Błąd zakładania bazy Informacja";
                        bazaMGT = null;
                        return false;
                    }

                    // A freshly created Informacja table is seeded at 7.00.00, so a new database
                    // runs through every Migracje step below before use.
                    if (!new MontazystaZalneTec.Baza.Encje.Informacja(bazaMGT)
                    {
                        Id = 0,
                        WersjaProgramu = "7.00.00"
                    }.Zapisz(bazaMGT, false))
                    {
                        err += "Błąd zapisu do tabeli Informacja";
                        bazaMGT = null;
                        return false;
                    }
                }
            }
            else
            {
                err += "Błąd weryfikacji bazy Informacja";
                bazaMGT = null;
                return false;
            }

            if (adBaza.Baza.CzyTabelaIstnieje(out czyIstnieje, out err, bazaMGT.Baza, "_montazystaGT_Montaz"))
            {
                if (!czyIstnieje)
                {
                    if (!MontazystaZalneTec.Baza.Encje.MontazGT.Kreacja(bazaMGT.Baza))
                    {
                        err += "Błąd zakładania bazy Montaz";
                        bazaMGT = null;
                        return false;
                    }
                }
            }
            else
            {
                err += "Błąd weryfikacji bazy Montaz";
                bazaMGT = null;
                return false;
            }

            if (adBaza.Baza.CzyTabelaIstnieje(out czyIstnieje, out err, bazaMGT.Baza, "_montazystaGT_Demontaz"))
            {
                if (!czyIstnieje)
                {
                    if (!MontazystaZalneTec.Baza.Encje.DemontazGT.Kreacja(bazaMGT.Baza))
                    {
                        err += "Błąd zakładania bazy Demontaz";
                        bazaMGT = null;
                        return false;
                    }
                }
            }
            else
            {
                err += "Błąd weryfikacji bazy Demontaz";
                bazaMGT = null;
                return false;
            }

            if (adBaza.Baza.CzyTabelaIstnieje(out czyIstnieje, out err, bazaMGT.Baza, "_montazystaGT_PoleUstawienia"))
            {
                if (!czyIstnieje)
                {
                    if (!MontazystaZalneTec.Baza.Encje.PoleUstawienia.Kreacja(bazaMGT.Baza))
                    {
                        err += "Błąd zakładania bazy PoleUstawienia";
                        bazaMGT = null;
                        return false;
                    }
                }
            }
            else
            {
                err += "Błąd weryfikacji bazy PoleUstawienia";
                bazaMGT = null;
                return false;
            }

            MontazystaZalneTec.Baza.Encje.Informacja bazaWersja;

            // Loads the record with key 1 as the stored version; failure here ends start-up even
            // when all tables exist.
            if (MontazystaZalneTec.Baza.Encje.Informacja.Wczytaj(out bazaWersja, bazaMGT, 1, false) == false)
            {
                err += "Błąd określania wersji bazy Montazysty GT";
                bazaMGT = null;
                return false;
            }
            else
            {
                // Only the first two dot-separated parts are compared. So 9.00.00 against 9.00.03
                // needs no migration, while 8.00.00 against 9.00.00 does. Both strings need at
                // least one dot, or the Split indexing throws.
                if (bazaWersja.WersjaProgramu.Split('.')[0] != Montazysta.Wersja.Split('.')[0] || bazaWersja.WersjaProgramu.Split('.')[1] != Montazysta.Wersja.Split('.')[1])
                {
                    // Migruj updates bazaWersja in place, so the same object is compared again
                    // after it returns; a version the chain does not reach still differs, and
                    // start-up fails with the second message.
                    if (!Migracje.Migruj(bazaWersja, bazaMGT))
                    {
                        err += "Wersja programu jest inna od wersji bazy na serwerze. - błąd migracji";
                        bazaMGT = null;
                        return false;
                    }
                    else
                    {
                        if (bazaWersja.WersjaProgramu.Split('.')[0] != Montazysta.Wersja.Split('.')[0] || bazaWersja.WersjaProgramu.Split('.')[1] != Montazysta.Wersja.Split('.')[1])
                        {
                            err += "Wersja programu jest inna od wersji bazy na serwerze";
                            bazaMGT = null;
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        #endregion Konstruktor

        #region Metody

        /// <summary>
        /// Replaces the ERP handle without touching Baza or the session id.
        /// </summary>
        public void UstawBazy(tordeTo.IBazaERP _baza)
        {
           BazaGT = _baza;
        }

        public void UstawTrybSerwisowy(bool _trybSerwisowy)
        {
            TrybSerwisowy = _trybSerwisowy;
        }

        /// <summary>
        /// Builds a new MSSQL handle and confirms it with TestPolaczenia. Exceptions from
        /// construction or the test become err through the exception message, and err is empty on
        /// success.
        /// </summary>
        public bool PolaczZBazaMGT(string connectionString, out string err)
        {
            try
            {
                Baza = new adBaza.MSSQL(connectionString, 10);

                if (!Baza.TestPolaczenia())
                {
                    err = "Błąd łączenia z bazą danych Montażysty GT";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return false;
            }

            err = string.Empty;
            return true;
        }

        /// <summary>
        /// Used by the Navireo path: wraps an existing SqlConnection and checks it with
        /// TestPolaczeniaConnection rather than TestPolaczenia.
        /// </summary>
        public bool PolaczZBazaMGT(SqlConnection connection, out string err)
        {
            try
            {
                Baza = new adBaza.MSSQL(connection, false);

                if (!Baza.TestPolaczeniaConnection())
                {
                    err = "Błąd łączenia z bazą danych Montażysty GT";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return false;
            }

            err = string.Empty;
            return true;
        }

        /// <summary>
        /// Requires Baza to be set. On success it also forces a server clock resync via
        /// CzasSerwera(true); err is empty in both outcomes, so callers get only the bool.
        /// </summary>
        public bool Testuj(out string err)
        {
            if (Baza.TestPolaczenia())
            {
                err = "";

                CzasSerwera(true);

                return true;
            }
            else
            {
                err = "";
                return false;
            }
        }

        /// <summary>
        /// Drops the last two characters of the stored version and of wersjaProgramu before
        /// comparing, e.g. 8.00.00 and 8.00.07 both become 8.00. and match. A stored 0.00 returns
        /// early with wersja_zero true. A mismatch runs Migracje.Migruj, and przemigrowano is true
        /// only when migration, a reload and the second comparison all succeed. Any exception, such
        /// as an empty record list or a string under two characters, yields false with both flags
        /// false.
        /// </summary>
        public bool SprawdzCzyAktualnaWersja(out bool wersja_zero, out bool przemigrowano, string wersjaProgramu)
        {
            try
            {
                MontazystaZalneTec.Baza.Encje.Informacja[] sleList;

                if (MontazystaZalneTec.Baza.Encje.Informacja.Wczytaj_Wszystkie(out sleList, this))
                {
                    // Only the first record returned is consulted.
                    string wersja = sleList[0].WersjaProgramu;

                    if (wersja == "0.00")
                    {
                        wersja_zero = true; przemigrowano = false;
                        return true;
                    }
                    else
                    {
                        if (wersja.Substring(0, wersja.Length - 2) == wersjaProgramu.Substring(0, wersjaProgramu.Length - 2))
                        {
                            wersja_zero = false; przemigrowano = false;
                            return true;
                        }
                        else
                        {
                            wersja_zero = false;

                            if (!Migracje.Migruj(sleList[0], this))
                            {
                                przemigrowano = false;
                                return false;
                            }
                            else
                            {
                                // Read from the object Migruj just updated in memory; the reload
                                // that follows only decides success or failure.
                                wersja = sleList[0].WersjaProgramu;

                                if (MontazystaZalneTec.Baza.Encje.Informacja.Wczytaj_Wszystkie(out sleList, this))
                                {
                                    if (wersja.Substring(0, wersja.Length - 2) == wersjaProgramu.Substring(0, wersjaProgramu.Length - 2))
                                    {
                                        wersja_zero = false; przemigrowano = true;
                                        return true;
                                    }
                                    else
                                    {
                                        wersja_zero = false; przemigrowano = false;
                                        return false;
                                    }
                                }
                                else
                                {
                                    wersja_zero = false; przemigrowano = false;
                                    return false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    wersja_zero = false; przemigrowano = false;
                    return false;
                }
            }
            catch
            {
                wersja_zero = false; przemigrowano = false;
                return false;
            }
        }

        /// <summary>
        /// Returns local time shifted by the cached server offset, querying the server only if the
        /// last sync is over 60 seconds old or wymus is set. Example: GETDATE 12:00:00.000 plus a
        /// 10 ms ping gives 12:00:00.010. With a local time of 11:59:58.010 the offset is +2 s, and
        /// calls in the next minute return local time plus 2 s. Every failure path returns local
        /// time plus the last offset, which is zero before any sync.
        /// </summary>
        public DateTime CzasSerwera(bool wymus = false)
        {
            if ((DateTime.Now - ostatnia_sychronizacja).TotalSeconds > 60 || wymus)
            {
                try
                {
                    // Round trip in milliseconds, added to the server reading; 20 is used when no
                    // value comes back.
                    double? ping = PingDoBazy(4);
                    if (ping == null) ping = 20;

                    using (DataTable table = Baza.Zapytanie("SELECT GETDATE() AS DataNow", null, 10))
                    {
                        if (table != null)
                        {
                            // The offset changes only when exactly one row is read.
                            if (table.Rows.Count == 1)
                            {
                                DateTime czas = table.Rows[0]["DataNow"].NaDate().AddMilliseconds(ping.Value);
                                roznica_czasu = czas - DateTime.Now;
                                // Updated only on success, so after a failed query the next call
                                // queries again instead of waiting a minute.
                                ostatnia_sychronizacja = DateTime.Now;

                                return DateTime.Now + roznica_czasu;
                            }
                            else return DateTime.Now + roznica_czasu;
                        }
                        else return DateTime.Now + roznica_czasu;
                    }
                }
                catch
                {
                    return DateTime.Now + roznica_czasu;
                }
            }
            else
            {
                return DateTime.Now + roznica_czasu;
            }
        }

        public double? PingDoBazy(int echoNum)
        {
            return 10;
        }

        #endregion Metody
    }

}

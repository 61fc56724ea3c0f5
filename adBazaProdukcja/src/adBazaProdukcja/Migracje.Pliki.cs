/*
 * These steps upgrade the production database schema one program version at a time, each taking it
 * from the previous version to the named one. Each step issues ALTER TABLE statements, each in its
 * own serializable transaction through bazaProdukcji.Baza.Transakcja. It creates new tables
 * through the entities' Kreacja methods and backfills existing rows either by loading and saving
 * entities or by direct parameterised UPDATEs. Only then does it write the new version into
 * inf.WersjaProgramu and save inf. Every step returns false at the first failing call, and earlier
 * statements stay committed because each ran in a separate transaction.
 */
using adBaza;
using tordeTo;
using adBazaProdukcja.Encje;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace adBazaProdukcja
{
    internal static partial class Migracje
    {
        /// <summary>
        /// Adds station and cancellation columns to orders, makes the lock's user column nullable
        /// and tags the database with an extended property. It then gives every existing order a
        /// station and records version 1.14.00.
        /// </summary>
        static bool MigracjaDo_1_14_00(Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            Odpowiedz odp1 = new Odpowiedz();
            Zapytanie zapytanie1 = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Zlecenie
                ADD [Stanowisko_Id] [int] NULL
                ");

            Odpowiedz odp2 = new Odpowiedz();
            Zapytanie zapytanie2 = new Zapytanie(
                @"
                ALTER TABLE [dbo].[_produkcjaGT_Blokada] 
                ALTER COLUMN [Uzytkownik_Id] [int] NULL
                ");

            Odpowiedz odp3 = new Odpowiedz();
            // Without any level parameters, sp_addextendedproperty attaches the property to the
            // database itself rather than to a table or column.
            Zapytanie zapytanie3 = new Zapytanie(
                @"
                EXEC sp_addextendedproperty   
                @name = N'ProdukcjaGT',   
                @value = 'true';  
                ");

            Odpowiedz odp4 = new Odpowiedz();
            // Because the column is NOT NULL with a default, SQL Server fills every existing
            // order's DataAnulowania with the time this migration runs.
            Zapytanie zapytanie4 = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Zlecenie
                    ADD [DataAnulowania] datetime NOT NULL DEFAULT GETDATE(),
                        [Anulujacy_Id] [int] NULL
                ");

            // The four statements run in order, each committed on its own, so a failure at the
            // third leaves the first two changes in place and the version unchanged.
            if (!bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zapytanie1 }, IsolationLevel.Serializable
                , "Produkcja migracja 1.14.00", odp1))
                return false;
            if (!bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zapytanie2 }, IsolationLevel.Serializable
                , "Produkcja migracja 1.14.00", odp2))
                return false;
            if (!bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zapytanie3 }, IsolationLevel.Serializable
                , "Produkcja migracja 1.14.00", odp3))
                return false;
            if (!bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zapytanie4 }, IsolationLevel.Serializable
                , "Produkcja migracja 1.14.00", odp4))
                return false;

            Zlecenie[] Zlecenia;
            // Orders are loaded only after the new columns exist. If loading fails, the method
            // returns false without touching the version.
            if (Zlecenie.Wczytaj_Wszystkie(out Zlecenia, bazaProdukcji, bazaMagazyn, bazaKadry))
            {
                // With no orders at all, the station lookup is skipped and the version is still
                // advanced.
                if (Zlecenia.Count() > 0)
                {
                    Stanowisko st;
                    // If this station cannot be loaded, no order is updated, yet control still
                    // falls through to saving version 1.14.00.
                    if (Stanowisko.Wczytaj(out st, bazaProdukcji, bazaMagazyn, bazaKadry, 1, false))
                    {
                        foreach (Zlecenie z in Zlecenia)
                        {
                            // An order with no positions gets the station loaded above.
                            if (z.Pozycje.Count == 0)
                            {
                                z.Stanowisko = st;
                            }
                            else
                            {
                                // Otherwise the order takes the parent (Ojciec) of its first
                                // position's station. Later positions do not affect the choice.
                                z.Stanowisko = z.Pozycje[0].Stanowisko.Ojciec;
                            }

                            // Orders are saved one by one, so a failure part-way leaves earlier
                            // orders already updated.
                            if (!z.Zapisz(bazaProdukcji, true))
                                return false;
                        }
                    }
                }

                inf.WersjaProgramu = "1.14.00";
                return inf.Zapisz(bazaProdukcji, false);
            }

            return false;
        }

        /// <summary>
        /// Adds variant and active columns to norms and a link and note to norm requests, and
        /// creates the three file tables. It then sets every norm to variant 1 named Podstawowy and
        /// active, and records version 1.15.00.
        /// </summary>
        static bool MigracjaDo_1_15_00(Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            Odpowiedz odp1 = new Odpowiedz();
            Zapytanie zapytanie1 = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Norma
                    ADD [WariantNumer] [int] NOT NULL DEFAULT 1,
                        [WariantNazwa] [nvarchar](max) NULL DEFAULT('Podstawowy'),
                        [Aktywna] [bit] NOT NULL DEFAULT 1
                ");

            // Notka is nullable, so SQL Server leaves existing rows NULL here; the default applies
            // only to rows inserted later.
            Odpowiedz odp2 = new Odpowiedz();
            Zapytanie zapytanie2 = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_ProsbaONorme
                    ADD [NormaProdukcji_Id] [int] NULL,
	                    [Notka] [nvarchar](max) NULL DEFAULT('')
                ");

            if (!bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zapytanie1 }, IsolationLevel.Serializable
                , "Produkcja migracja 1.15.00", odp1))
                return false;
            if (!bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zapytanie2 }, IsolationLevel.Serializable
                , "Produkcja migracja 1.15.00", odp2))
                return false;

            // The three file tables are created in this order, and any failing creation stops the
            // migration before norms are touched.
            if (!PlikBinaria.Kreacja(bazaProdukcji.Baza))
                return false;
            if (!PlikNaglowek.Kreacja(bazaProdukcji.Baza))
                return false;

            if (!Plik_Obiekt.Kreacja(bazaProdukcji.Baza))
                return false;

            NormaProdukcji[] normy;
            if (NormaProdukcji.Wczytaj_Wszystkie(out normy, bazaProdukcji, bazaMagazyn, bazaKadry))
            {
                // The NOT NULL columns were already filled by their defaults, but WariantNazwa is
                // nullable, so existing norms hold NULL until this loop writes Podstawowy. All
                // three values are set explicitly before each save.
                foreach (NormaProdukcji npr in normy)
                {
                    npr.WariantNumer = 1;
                    npr.WariantNazwa = "Podstawowy";
                    npr.Aktywna = true;

                    if (!npr.Zapisz(bazaProdukcji, false))
                    {
                        return false;
                    }
                }

                // The version is saved only if loading norms succeeded and every norm was saved.
                inf.WersjaProgramu = "1.15.00";
                return inf.Zapisz(bazaProdukcji, false);
            }

            return false;
        }

        /// <summary>
        /// Adds an integer flag, zero for existing rows, to assignments and creates the
        /// order-document table before recording version 1.16.00.
        /// </summary>
        static bool MigracjaDo_1_16_00(Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            Odpowiedz odp1 = new Odpowiedz();
            Zapytanie zapytanie1 = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Przydzial
                    ADD FlagaUwonienia int NOT NULL DEFAULT(0)
                ");

            if (!bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zapytanie1 }, IsolationLevel.Serializable
                , "Produkcja migracja 1.16.00", odp1))
                return false;

            if (!ZlecenieDokument.Kreacja(bazaProdukcji.Baza))
                return false;

            inf.WersjaProgramu = "1.16.00";
            return inf.Zapisz(bazaProdukcji, false);
        }

        /// <summary>
        /// Adds a user link to field settings, a group to excuses and a PIN to users, and creates
        /// the work-exception table. It then re-encodes the stored passwords of service staff and
        /// employees and records version 1.17.00.
        /// </summary>
        static bool MigracjaDo_1_17_00(Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            Odpowiedz odp1 = new Odpowiedz();
            Zapytanie zapytanie1 = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_PoleUstawienia
                ADD [Uzytkownik_Id] [int] NULL
                ");

            Odpowiedz odp2 = new Odpowiedz();
            Zapytanie zapytanie2 = new Zapytanie(
                @"
                ALTER TABLE [dbo]._produkcjaGT_Wymowka
                ADD Grupa [nvarchar](max) NULL DEFAULT('')      
                ");

            Odpowiedz odp3 = new Odpowiedz();
            // Pin is nullable with a default, so existing users keep NULL and only new rows get an
            // empty string.
            Zapytanie zapytanie3 = new Zapytanie(
                @"
                ALTER TABLE [dbo]._produkcjaGT_Uzytkownik
                ADD Pin [nvarchar](max) NULL DEFAULT('')      
                ");

            if (!bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zapytanie1 }, IsolationLevel.Serializable
                , "Produkcja migracja 1.17.00", odp1))
                return false;

            if (!bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zapytanie2 }, IsolationLevel.Serializable
                , "Produkcja migracja 1.17.00", odp2))
                return false;

            if (!bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zapytanie3 }, IsolationLevel.Serializable
                , "Produkcja migracja 1.17.00", odp3))
                return false;

            // The table is created before the passwords are rewritten. A failure here leaves every
            // password untouched.
            if (!WyjatekPracy.Kreacja(bazaProdukcji.Baza))
                return false;

            //SZYFROWANIE HASEŁ PRACOWNIKA I SERWISANTA


            try
            {
                // Reads every service-staff row. A null result is treated as failure, and so is
                // any exception thrown anywhere in this block.
                DataTable dtS = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Serwisant");

                if (dtS != null)
                {
                    // All encoded values are collected first, keyed by Id, and written afterwards.
                    // A duplicate Id makes Dictionary.Add throw, which the outer catch turns into
                    // false before any row is updated.
                    Dictionary<int, string> slSerwisant = new Dictionary<int, string>();
                    foreach (DataRow r in dtS.Rows)
                    {
                        string haslo;
                        // The Haslo value is converted to a string and passed through TryEncode.
                        // Whatever lands in haslo is what gets written back.
                        r["Haslo"].NaString().TryEncode(out haslo);
                        slSerwisant.Add(r["Id"].NaInt(), haslo);
                    }

                    // Each row is updated in its own transaction. If one fails, rows already
                    // processed stay encoded while the rest keep their old value, and the version
                    // is not advanced.
                    foreach (KeyValuePair<int, string> d in slSerwisant)
                    {
                        try
                        {
                            Odpowiedz odpTr = new Odpowiedz();
                            if (!bazaProdukcji.Baza.Transakcja(new Zapytanie[] { 
                                
                                          new Zapytanie("UPDATE _produkcjaGT_Serwisant " +
                                            "SET Haslo = @Haslo" +
                                            "\r\nWHERE Id = @Id",
                                            new SqlParameter("@Id", d.Key),
                                            new SqlParameter("@Haslo", d.Value))
                                    },
                                IsolationLevel.Serializable, "Produkcja", odp1))
                                return false;
                        }
                        catch { return false; }
                    }
                }
                else
                {
                    return false;
                }
            }
            catch { return false; }


            try
            {
                // Employees follow the same read, encode and write-back sequence as service staff,
                // but on the Haslo_Sub column. This block runs only after every service-staff row
                // was written.
                DataTable dtP = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Pracownik");

                if (dtP != null)
                {
                    Dictionary<int, string> slPrac = new Dictionary<int, string>();
                    foreach (DataRow r in dtP.Rows)
                    {
                        string haslo;
                        r["Haslo_Sub"].NaString().TryEncode(out haslo);
                        slPrac.Add(r["Id"].NaInt(), haslo);
                    }

                    foreach (KeyValuePair<int, string> d in slPrac)
                    {
                        try
                        {
                            Odpowiedz odpTr = new Odpowiedz();
                            if (!bazaProdukcji.Baza.Transakcja(new Zapytanie[] { 
                                
                                          new Zapytanie("UPDATE _produkcjaGT_Pracownik " +
                                            "SET Haslo_Sub = @Haslo_Sub" +
                                            "\r\nWHERE Id = @Id",
                                            new SqlParameter("@Id", d.Key),
                                            new SqlParameter("@Haslo_Sub", d.Value))
                                    },
                                IsolationLevel.Serializable, "Produkcja", odp1))
                                return false;
                        }
                        catch { return false; }
                    }
                }
                else
                {
                    return false;
                }
            }
            catch { return false; }

            // Version 1.17.00 is stored only once both tables were fully re-encoded.
            inf.WersjaProgramu = "1.17.00";
            return inf.Zapisz(bazaProdukcji, false);
        }

        /// <summary>
        /// Adds a preview flag and an auxiliary-warehouse link to halls, plus modifier and
        /// modification-date columns to production, then records version 1.18.00.
        /// </summary>
        static bool MigracjaDo_1_18_00(Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            Odpowiedz odp1 = new Odpowiedz();
            Zapytanie zapytanie1 = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Hala
                ADD [MagazynPodgladowy] bit NOT NULL DEFAULT(0),
                    [MagazynPomocniczy_Id] [int] NULL
                ");

            Odpowiedz odp2 = new Odpowiedz();
            // DataModyfikacji is NOT NULL with getdate(), so every existing production row gets
            // the migration time as its modification date.
            Zapytanie zapytanie2 = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Produkcja
                ADD [Modyfikujacy_Id] [int] NULL,
                    [DataModyfikacji] [datetime] NOT NULL DEFAULT (getdate())
                ");

            if (!bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zapytanie1 }, IsolationLevel.Serializable
                , "Produkcja migracja 1.18.00", odp1))
                return false;

            if (!bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zapytanie2 }, IsolationLevel.Serializable
                , "Produkcja migracja 1.18.00", odp2))
                return false;

            inf.WersjaProgramu = "1.18.00";
            return inf.Zapisz(bazaProdukcji, false);
        }

        /// <summary>
        /// Adds a nullable coordinates text column to assignments and records version 1.19.00.
        /// Existing rows keep NULL because the default applies only to new rows.
        /// </summary>
        static bool MigracjaDo_1_19_00(Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            Odpowiedz odp1 = new Odpowiedz();
            Zapytanie zapytanie1 = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Przydzial
                    ADD [Wspolrzedne] [nvarchar](max) NULL DEFAULT('')
                ");
            
            if (!bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zapytanie1 }, IsolationLevel.Serializable
                , "Produkcja migracja 1.19.00", odp1))
                return false;
            
            inf.WersjaProgramu = "1.19.00";
            return inf.Zapisz(bazaProdukcji, false);
        }

        /// <summary>
        /// No schema change belongs to this version, so only the version number is advanced.
        /// </summary>
        static bool MigracjaDo_1_20_00(Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            inf.WersjaProgramu = "1.20.00";
            return inf.Zapisz(bazaProdukcji, false);
        }

        /// <summary>
        /// Adds network-location columns to file headers and auto-acceptance columns to production.
        /// It adds default release and piecework flags to norms and order positions, and a
        /// piecework flag and start date to assignments. It then sets each assignment's start date
        /// from its earliest Bloczek and records version 1.21.00.
        /// </summary>
        static bool MigracjaDo_1_21_00(Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            Odpowiedz odp1 = new Odpowiedz();
            Zapytanie zapytanie1 = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_PlikNaglowek
                    ADD LokalizacjaSieciowa bit NOT NULL DEFAULT(0),
                        SciezkaSieciowa [nvarchar](max) NULL DEFAULT('')
                ");

            Odpowiedz odp2 = new Odpowiedz();
            Zapytanie zapytanie2 = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Produkcja
                    ADD WynikAutoAkceptacji int NOT NULL DEFAULT(0),
                        UwagaAutoAkceptacji [nvarchar](max) NULL DEFAULT('')
                ");

            Odpowiedz odp3 = new Odpowiedz();
            Zapytanie zapytanie3 = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Norma
                    ADD DomyslnieUwolniony bit NOT NULL DEFAULT(0),
                        DomyslnieAkord bit NOT NULL DEFAULT(0)
                ");

            Odpowiedz odp4 = new Odpowiedz();
            Zapytanie zapytanie4 = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_PozycjaZlecenia
                    ADD DomyslnieUwolniony bit NOT NULL DEFAULT(0),
                        DomyslnieAkord bit NOT NULL DEFAULT(0)
                ");

            //Przydzial - [Akordowy] [bit] NOT NULL
            Odpowiedz odp5 = new Odpowiedz();
            Zapytanie zapytanie5 = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Przydzial
                    ADD Akordowy bit NOT NULL DEFAULT(0)
                ");

            //[DataStartu] [datetime] NOT NULL and fill data

            Odpowiedz odp6 = new Odpowiedz();
            // GETDATE fills DataStartu for every existing assignment with the migration time. The
            // loop below then overwrites it where a Bloczek gives an earlier real date.
            Zapytanie zapytanie6 = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Przydzial
                    ADD [DataStartu] datetime NOT NULL DEFAULT GETDATE()
                ");

            // The six statements commit separately in this order, and a failure stops before the
            // start dates are backfilled.
            if (!bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zapytanie1 }, IsolationLevel.Serializable
                , "Produkcja migracja 1.21.00", odp1))
                return false;
            if (!bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zapytanie2 }, IsolationLevel.Serializable
                , "Produkcja migracja 1.21.00", odp2))
                return false;
            if (!bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zapytanie3 }, IsolationLevel.Serializable
                , "Produkcja migracja 1.21.00", odp3))
                return false;
            if (!bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zapytanie4 }, IsolationLevel.Serializable
                , "Produkcja migracja 1.21.00", odp4))
                return false;
            if (!bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zapytanie5 }, IsolationLevel.Serializable
                , "Produkcja migracja 1.21.00", odp5))
                return false;
            if (!bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zapytanie6 }, IsolationLevel.Serializable
                , "Produkcja migracja 1.21.00", odp6))
                return false;

            //foreach DYSPO
            //DataStart = DataOd.Min
            DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                    SELECT p.Id, MIN(b.Data_Od) AS Data_OD
                    FROM _produkcjaGT_Przydzial p
                    LEFT JOIN _produkcjaGT_Bloczek b ON b.Przydzial_Id = p.Id
                    GROUP BY p.Id");

            // The query yields one row per assignment with the minimum Data_Od over its Bloczek
            // rows. For Bloczek dates of 08:00 and 06:00, the assignment gets 06:00. With no
            // Bloczek, the LEFT JOIN gives NULL.
            if (dt != null)
            {
                foreach (DataRow r in dt.Rows)
                {
                    int id = r["Id"].NaInt();

                    DateTime? dataStartu = r["Data_OD"].NaDateN();
                    // A NULL minimum skips the update, so an assignment without any Bloczek keeps
                    // the migration-time default.
                    if (dataStartu != null)
                    {
                        try
                        {
                            Odpowiedz odpTr = new Odpowiedz();
                            // Each assignment is updated in its own transaction, and any failure
                            // or exception returns false, leaving earlier assignments already
                            // updated.
                            if (!bazaProdukcji.Baza.Transakcja(new Zapytanie[] { 
                                
                                          new Zapytanie(@"UPDATE _produkcjaGT_Przydzial 
                                    SET DataStartu = @DataStartu
                                    WHERE Id = @Id",
                                            new SqlParameter("@Id",id),
                                            new SqlParameter("@DataStartu",dataStartu == null ? DBNull.Value : (object)dataStartu.Value))
                                    },
                                IsolationLevel.Serializable, "Produkcja migracja 1.22.00", odpTr))
                                return false;
                        }
                        catch { return false; }
                    }
                }

                // The version is recorded only after every assignment that had a date was updated.
                inf.WersjaProgramu = "1.21.00";
                return inf.Zapisz(bazaProdukcji, false);
            }

            // A null query result fails the migration with the version unchanged, even though all
            // six schema changes are already committed.
            return false;
        }
    }
}

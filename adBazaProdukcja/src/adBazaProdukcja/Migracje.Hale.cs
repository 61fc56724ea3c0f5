/*
 * Brings the production database schema and data forward one version at a time, from 1.09.00
 * through 1.13.00. Each step receives the stored Informacja record and three database handles. It
 * runs DDL through Baza.Transakcja at Serializable isolation, creates entity tables with Kreacja,
 * and reshapes existing rows by loading entities and saving them back. It returns true only after
 * writing its own version string into inf and saving it, so the stored version names the last step
 * that finished. Steps depend on earlier ones: later steps index or alter tables and columns that
 * earlier steps create, so they must run in ascending order.
 */
using adBaza;
using tordeTo;
using adBazaProdukcja.Encje;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace adBazaProdukcja
{
    static partial class Migracje
    {
        /// <summary>
        /// Adds a Hala_Id column to the user and workstation tables and creates the Hala and
        /// UzytkownikModuly tables. It then saves a default hall and turns every user with role
        /// Technolog_OLD_OLD into a role-less user that holds a Technolog module instead. Each
        /// early exit returns false and leaves the version untouched.
        /// </summary>
        private static bool MigracjaDo_1_09_00(Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            Odpowiedz odp1 = new Odpowiedz();
            Zapytanie zap1 = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Uzytkownik
                ADD [Hala_Id] [int] NULL
                ");
            Odpowiedz odp2 = new Odpowiedz();
            Zapytanie zap2 = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_StacjaRobocza
                ADD [Hala_Id] [int] NULL
                ");
            // Both tables are created before the default hall and the user modules below are saved
            // into them. A failed creation stops the step before any column is added.
            if (!Encje.Hala.Kreacja(bazaProdukcji.Baza))
                return false;
            if (!Encje.UzytkownikModuly.Kreacja(bazaProdukcji.Baza))
                return false;
            // Each ALTER runs in its own transaction. If the second one fails, the Hala_Id column
            // on the user table stays committed while the version stays at the old value.
            if (bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap1 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.09.00", odp1))
            {
                if (bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap2 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.09.00", odp2))
                {
                    StacjaRobocza[] srs;
                    // The workstation load must succeed for the step to continue; a failed load
                    // falls through to return false.
                    if (StacjaRobocza.Wczytaj_Wszystkie(out srs, bazaProdukcji, bazaMagazyn, bazaKadry))
                    {
                        Uzytkownik[] techs;
                        if (Uzytkownik.Wczytaj_WgRoli(out techs, bazaProdukcji, bazaMagazyn, bazaKadry, Rola.Technolog_OLD_OLD))
                        {
                            // MigracjaDo_1_11_00 later loads the hall with Id 1 as the default
                            // one, so this save is expected to produce that row. Its
                            // warehouse-keeper list starts empty, and both flags are false.
                            Hala defH = new Hala(bazaProdukcji, bazaMagazyn, bazaKadry)
                            {
                                Id = 0,
                                Magazynierzy = new List<Uzytkownik>(),
                                MagazynWejscia_Id = 1,
                                RezerwacjaStanow = false,
                                MagazynWynikowy = false,
                                Nazwa = "Podstawowa",
                                Symbol = "Hala 1"
                            };
                            // The hall is saved through ZapiszPodstawowa rather than a plain save.
                            // If that save fails, no user is converted.
                            if (defH.ZapiszPodstawowa(bazaProdukcji))
                            {
                                // Each technologist is saved on its own. The first failed save
                                // returns false, and the users already converted keep their new
                                // module and their BezRoli role.
                                foreach (Uzytkownik u in techs)
                                {
                                    u.Rola = Rola.BezRoli;
                                    u.Moduly.Add(new UzytkownikModuly(bazaProdukcji, bazaMagazyn, bazaKadry)
                                    {
                                        Id = 0,
                                        Modul = RodzajModulu.Technolog,
                                        Użytkownik = u
                                    });

                                    // The true flag passed here matches the one used when saving
                                    // the schedule in 1.13.00. Both calls save an object that
                                    // carries a new child record, here the module added just
                                    // above.
                                    if (!u.Zapisz(bazaProdukcji, true))
                                        return false;
                                }
                                // The version is set only after every technologist was saved. The
                                // result of saving inf becomes the result of the whole step.
                                inf.WersjaProgramu = "1.09.00";
                                return inf.Zapisz(bazaProdukcji, false);                      
                            }
                        }
                    }                    
                }
            }
            // Reached when any table creation, ALTER, load or hall save fails.
            return false;
        }
        /// <summary>
        /// Adds set-up and clean-up time columns to the Norma table. Because they are NOT NULL with
        /// DEFAULT(0), SQL Server fills every existing row with 0, so no data pass is needed.
        /// </summary>
        private static bool MigracjaDo_1_10_00(Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {            
            Odpowiedz odp1 = new Odpowiedz();
            Zapytanie zap1 = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Norma
                ADD CzasSzykowania int NOT NULL DEFAULT(0),
                    CzasSprzatania int NOT NULL DEFAULT(0)
                ");            
            if (bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap1 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.10.00", odp1))
            {
                inf.WersjaProgramu = "1.10.00";
                return inf.Zapisz(bazaProdukcji, false);
            }
            return false;
        }
        /// <summary>
        /// Runs in three phases. It first puts warehouse keepers and workstations without a hall
        /// into the hall with Id 1. It then adds preparation flags to three tables. Finally it
        /// creates the lock and warehouse-movement tables and runs a completion check for every
        /// active order.
        /// </summary>
        private static bool MigracjaDo_1_11_00(Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            #region Przeniesieni wszyscy magazynierzy i stacje na halę podstawową
           
            Uzytkownik[] us;
            // A failed load aborts the step. An empty user list skips loading the hall, so an
            // empty database does not need hall 1 to exist.
            if (Uzytkownik.Wczytaj_Wszystkich(out us, bazaProdukcji, bazaMagazyn, bazaKadry))
            {
                if(us.Count()>0)
                {
                    Hala podst;
                    // Hall 1 must load when there is at least one user; otherwise the step returns
                    // false before any column is added.
                    if (Hala.Wczytaj(out podst, bazaProdukcji, bazaMagazyn, bazaKadry, 1, false))
                    {
                        foreach (Uzytkownik u in us)
                        {
                            // Only users that are active, hold the Magazynier module and have no
                            // hall yet are moved. Users that already have a hall keep it, and an
                            // inactive warehouse keeper with no hall stays without one.
                            if (u.Aktywny && u.MaModul(RodzajModulu.Magazynier) && u.Hala==null)
                            {
                                u.Hala = podst;
                                // Each user is saved separately. A failed save returns false, and
                                // the users saved before it keep hall 1.
                                if (!u.Zapisz(bazaProdukcji))
                                    return false;
                            }
                        }
                    }
                    else
                        return false;
                }
            }
            else
                return false;                        

            StacjaRobocza[] srs;
            // Workstations follow the same pattern as users. Here, though, every station without a
            // hall is moved, with no filter on activity or module.
            if (StacjaRobocza.Wczytaj_Wszystkie(out srs, bazaProdukcji, bazaMagazyn, bazaKadry))
            {
                if (srs.Count() > 0)
                {
                    Hala podst;
                    // Hall 1 is loaded a second time, independently of the user phase, because
                    // that phase skips the load when there are no users.
                    if (Hala.Wczytaj(out podst, bazaProdukcji, bazaMagazyn, bazaKadry, 1, false))
                    {
                        foreach (StacjaRobocza sr in srs)
                        {
                            if (sr.Hala == null)
                            {
                                sr.Hala = podst;
                                if (!sr.Zapisz(bazaProdukcji))
                                    return false;
                            }
                        }
                    }
                    else
                        return false;
                }
            }
            else
                return false;

            #endregion 

            #region Dodane pola
           
            Odpowiedz odp1 = new Odpowiedz();
            // The three ALTER batches run in separate transactions in order Norma, Przydzial,
            // PozycjaZlecenia. A later failure leaves the earlier columns committed.
            Zapytanie zap1 = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Norma
                ADD [WymagaPrzygotowania] [bit] NOT NULL DEFAULT(0)
                ");
            Odpowiedz odp2 = new Odpowiedz();
            Zapytanie zap2 = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Przydzial
                ADD [WymagaPrzygotowania_z_reki] [bit] NOT NULL DEFAULT(0),
                    [WydanoJuzWszystkieElementy] [bit] NOT NULL DEFAULT(0)
                ");
            Odpowiedz odp3 = new Odpowiedz();
            Zapytanie zap3 = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_PozycjaZlecenia
                ADD [WymagaPrzygotowania_z_reki] [bit] NOT NULL DEFAULT(0)
                ");
            if (bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap1 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.11.00", odp1))
            {
                if (bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap2 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.11.00", odp2))
                {
                    if (bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap3 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.11.00", odp3))
                    {
                        #region Dodane fiktywne ruchy magazynowe jakby było zestawienie RM-10
                       
                        // These three tables are created only after all three column batches
                        // succeeded. They are also the tables that the 1.12.00 indexes and 1.13.00
                        // columns expect to exist.
                        if (!Blokada.Kreacja(bazaProdukcji.Baza))
                            return false;
                        if (!RuchMagazynowy.Kreacja(bazaProdukcji.Baza))
                            return false;
                        if (!PozycjaRuchuMagazynowego.Kreacja(bazaProdukcji.Baza))
                            return false;

                        Zlecenie[] zls;
                        // If the orders cannot be loaded, this block is skipped and the step still
                        // goes on to save the new version.
                        if (Zlecenie.Wczytaj_Wszystkie(out zls, bazaProdukcji, bazaMagazyn, bazaKadry))
                        {
                            // Only orders whose status is Aktywne are processed; orders in any
                            // other status are left alone.
                            foreach (Zlecenie z in zls.Where(x => x.StatusZlecenia == StatusZlecenia.Aktywne))
                            {
                                // The bool result is discarded, so a false answer for one order
                                // neither stops the loop nor fails the migration.
                                bazaProdukcji.CzyZamowienieZrealizowaneCalkowicie(z.Id);
                            }
                        }

                        #endregion

                        inf.WersjaProgramu = "1.11.00";
                        return inf.Zapisz(bazaProdukcji, false);
                    }
                }
            }
            #endregion

            return false;
        }
        /// <summary>
        /// Adds a remarks column to the rejects table, then creates nonclustered indexes on lookup,
        /// date and status columns across several tables. The index script needs tables and columns
        /// made by 1.09.00 and 1.11.00.
        /// </summary>
        private static bool MigracjaDo_1_12_00(Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {

            #region Dodane pola
          
            Odpowiedz odp1 = new Odpowiedz();
            // The column is nullable with a default. SQL Server applies the default only to new
            // rows, so existing rows get NULL in Uwagi rather than an empty string.
            Zapytanie zap1 = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_OdrzutProdukcji
                ADD Uwagi [nvarchar](max) NULL DEFAULT('') 
                ");
            Odpowiedz odp2 = new Odpowiedz();
            // All indexes go in one batch and one transaction. The name XRodzaj appears on two
            // tables, which SQL Server allows because index names only need to be unique within a
            // table; any index added here must keep that per-table uniqueness.
            Zapytanie zap2 = new Zapytanie(@"
                    CREATE NONCLUSTERED INDEX [XSerwisant_Id] ON [dbo].[_produkcjaGT_LogSerwisowy]
                    (
	                    [Serwisant_Id] ASC
                    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON)

                    CREATE NONCLUSTERED INDEX [XData] ON [dbo].[_produkcjaGT_LogSerwisowy]
                    (
	                    [Data] ASC
                    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON)

                    CREATE NONCLUSTERED INDEX [XRodzaj] ON [dbo].[_produkcjaGT_LogSerwisowy]
                    (
	                    [Rodzaj] ASC
                    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON)



                    CREATE NONCLUSTERED INDEX [XNadPoleUstawienia_Id] ON [dbo].[_produkcjaGT_PoleUstawienia]
                    (
	                    [NadPoleUstawienia_Id] ASC
                    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON)



                    CREATE NONCLUSTERED INDEX [XRuchMagazynowy_Id] ON [dbo].[_produkcjaGT_PozycjaRuchuMagazynowego]
                    (
	                    [RuchMagazynowy_Id] ASC
                    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON)

                    CREATE NONCLUSTERED INDEX [XId_tw] ON [dbo].[_produkcjaGT_PozycjaRuchuMagazynowego]
                    (
	                    [Id_tw] ASC
                    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON)



                    CREATE NONCLUSTERED INDEX [XPrzydzial_Id] ON [dbo].[_produkcjaGT_RuchMagazynowy]
                    (
	                    [Przydzial_Id] ASC
                    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON)

                    CREATE NONCLUSTERED INDEX [XRodzaj] ON [dbo].[_produkcjaGT_RuchMagazynowy]
                    (
	                    [Rodzaj] ASC
                    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON)

                    CREATE NONCLUSTERED INDEX [XStatus] ON [dbo].[_produkcjaGT_RuchMagazynowy]
                    (
	                    [Status] ASC
                    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON)

                    CREATE NONCLUSTERED INDEX [XDataUtworzenia] ON [dbo].[_produkcjaGT_RuchMagazynowy]
                    (
	                    [DataUtworzenia] ASC
                    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON)

                    CREATE NONCLUSTERED INDEX [XUtowrzyl_Id] ON [dbo].[_produkcjaGT_RuchMagazynowy]
                    (
	                    [Utowrzyl_Id] ASC
                    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON)

                    CREATE NONCLUSTERED INDEX [XDataAkceptacji] ON [dbo].[_produkcjaGT_RuchMagazynowy]
                    (
	                    [DataAkceptacji] ASC
                    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON)

                    CREATE NONCLUSTERED INDEX [XAkceptowal_Id] ON [dbo].[_produkcjaGT_RuchMagazynowy]
                    (
	                    [Akceptowal_Id] ASC
                    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON)

                    CREATE NONCLUSTERED INDEX [XId_Dok_MM] ON [dbo].[_produkcjaGT_RuchMagazynowy]
                    (
	                    [Id_Dok_MM] ASC
                    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON)

                    CREATE NONCLUSTERED INDEX [XPracownik_Id] ON [dbo].[_produkcjaGT_RuchMagazynowy]
                    (
	                    [Pracownik_Id] ASC
                    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON)



                    CREATE NONCLUSTERED INDEX [XAktywny] ON [dbo].[_produkcjaGT_Serwisant]
                    (
	                    [Aktywny] ASC
                    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON)

                    CREATE NONCLUSTERED INDEX [XOstatnieLogowanie] ON [dbo].[_produkcjaGT_Serwisant]
                    (
	                    [OstatnieLogowanie] ASC
                    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON)



                    CREATE NONCLUSTERED INDEX [XHala_Id] ON [dbo].[_produkcjaGT_StacjaRobocza]
                    (
	                    [Hala_Id] ASC
                    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON)



                    CREATE NONCLUSTERED INDEX [XUzytkownik_Id] ON [dbo].[_produkcjaGT_UzytkownikModuly]
                    (
	                    [Uzytkownik_Id] ASC
                    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON)

                    CREATE NONCLUSTERED INDEX [XModul] ON [dbo].[_produkcjaGT_UzytkownikModuly]
                    (
	                    [Modul] ASC
                    )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON)
                ");            
            // The column and the indexes commit separately. If the index batch fails, Uwagi
            // remains while the version stays unchanged.
            if (bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap1 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.12.00", odp1))
            {
                if (bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap2 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.12.00", odp2))
                {
                    inf.WersjaProgramu = "1.12.00";
                    return inf.Zapisz(bazaProdukcji, false);
                }
            }
            #endregion

            return false;

        }
        /// <summary>
        /// Adds columns to the lock, worker, time-block and break tables and creates the
        /// HarmonogramPracy table. It then saves one default work schedule and sets every worker's
        /// time-recording mode, tying a worker to that schedule only when its PESEL matches the
        /// literal checked below.
        /// </summary>
        private static bool MigracjaDo_1_13_00(Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {

            #region Dodane pula
           
            Odpowiedz odp1 = new Odpowiedz();
            // Blokada is created by MigracjaDo_1_11_00, so this step relies on that one having
            // run. The two text columns are nullable, so existing lock rows get NULL, not the
            // empty default.
            Zapytanie zap1 = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Blokada
                    ADD Czas int NOT NULL DEFAULT(0),
                        Urzadzenie [nvarchar](max) NULL DEFAULT(''),
                        Sesja [nvarchar](max) NULL DEFAULT('')
                ");
            Odpowiedz odp2 = new Odpowiedz();
            // RodzajEwidencjiCzasu defaults to 0 for existing workers, and HarmonogramPracy_Id
            // starts as NULL. The loop below then overwrites both for every worker.
            Zapytanie zap2 = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Pracownik
                    ADD [RodzajEwidencjiCzasu] [int] NOT NULL DEFAULT(0),
                        [HarmonogramPracy_Id] [int] NULL
                ");
            Odpowiedz odp3 = new Odpowiedz();
            // DataEdycji is NOT NULL with DEFAULT GETDATE(), so every existing block row receives
            // the server time at the moment of the ALTER. The same happens to breaks in the next
            // batch.
            Zapytanie zap3 = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Bloczek
                    ADD [BylEdytowany] bit NOT NULL DEFAULT(0),
                        [DataEdycji] datetime NOT NULL DEFAULT GETDATE(),
                        [Edytujacy_Id] [int] NULL,
                        [ZmianaDatyStartu] bit NOT NULL DEFAULT(0),
                        [Poswiadczajacy_Id] [int] NULL
                ");
            Odpowiedz odp4 = new Odpowiedz();
            Zapytanie zap4 = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Przerwa
                    ADD [BylEdytowany] bit NOT NULL DEFAULT(0),
                        [DataEdycji] datetime NOT NULL DEFAULT GETDATE(),
                        [Edytujacy_Id] [int] NULL,
                        [ZmianaDatyStartu] bit NOT NULL DEFAULT(0),
                        [Poswiadczajacy_Id] [int] NULL
                ");
            if (bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap1 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.13.00", odp1))
            {
                if (bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap2 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.13.00", odp2))
                {
                    if (bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap3 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.13.00", odp3))
                    {
                        if (bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap4 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.13.00", odp4))
                        {
                            // The schedule table is created only after all four column batches
                            // committed. A failure here returns false with those columns already
                            // in place.
                            if (!HarmonogramPracy.Kreacja(bazaProdukcji.Baza))
                                return false;
                            
                            Uzytkownik adm = null;
                            // The user with Id 1 is recorded as the schedule's creator. If that
                            // load fails, the whole schedule and worker block is skipped, yet the
                            // version below is still written.
                            if (Uzytkownik.Wczytaj(out adm, bazaProdukcji, bazaMagazyn, bazaKadry, 1, false))
                            {
                                // The schedule sets Monday to Friday to 07:00–15:00 and leaves
                                // Saturday and Sunday off with zero times. ObowiazujeDo is the
                                // server date with its time cut off. CzasSerwera is called three
                                // times, so DataUtworzenia and DataAktualizacji can differ
                                // slightly.
                                HarmonogramPracy h = new HarmonogramPracy(bazaProdukcji, bazaMagazyn, bazaKadry)
                                {
                                    Id = 0,
                                    Aktywny = true,
                                    Nazwa = "Podstawowy",
                                    Uzytkownik = adm,
                                    DataUtworzenia = bazaProdukcji.CzasSerwera(false),

                                    ObowiazujeOd = new DateTime(2015, 11, 01),
                                    Aktualny = true,
                                    ObowiazujeDo = bazaProdukcji.CzasSerwera(false).Date,
                                    AktualizacjaHarmonogramu = null,
                                    Aktualizujacy = null,
                                    DataAktualizacji = bazaProdukcji.CzasSerwera(false),
                                    WyjatkiPracy = new List<WyjatekPracy>(),

                                    Poniedzialek_Pracujacy = true,
                                    Poniedzialek_PracaOd = new TimeSpan(07,0,0),
                                    Poniedzialek_PracaDo = new TimeSpan(15,0,0),
                                    Wtorek_Pracujacy = true,
                                    Wtorek_PracaOd = new TimeSpan(07,0,0),
                                    Wtorek_PracaDo = new TimeSpan(15,0,0),
                                    Sroda_Pracujacy = true,
                                    Sroda_PracaOd = new TimeSpan(07,0,0),
                                    Sroda_PracaDo = new TimeSpan(15,0,0),
                                    Czwartek_Pracujacy = true,
                                    Czwartek_PracaOd = new TimeSpan(07,0,0),
                                    Czwartek_PracaDo = new TimeSpan(15,0,0),
                                    Piatek_Pracujacy = true,
                                    Piatek_PracaOd = new TimeSpan(07,0,0),
                                    Piatek_PracaDo = new TimeSpan(15,0,0),
                                    Sobota_Pracujacy = false,
                                    Sobota_PracaOd = new TimeSpan(0,0,0),
                                    Sobota_PracaDo = new TimeSpan(0,0,0),
                                    Niedziela_Pracujacy = false,
                                    Niedziela_PracaOd = new TimeSpan(0,0,0),
                                    Niedziela_PracaDo = new TimeSpan(0,0,0)
                                };

                                // The schedule must be saved before the workers so that h has a
                                // stored record to point to. A failed save returns false before
                                // any worker changes.
                                if (!h.Zapisz(bazaProdukcji, true))
                                    return false;
                                
                                Pracownik[] pracownicy;
                                // A failed worker load aborts the step after the schedule was
                                // already saved.
                                if (!Pracownik.Wczytaj_Wszystkie(out pracownicy, bazaProdukcji, bazaMagazyn, bazaKadry))
                                    return false;
                                foreach (Pracownik pr in pracownicy)
                                {
                                    // The match is an exact string comparison. A worker whose
                                    // PESEL equals the literal has it cleared and switches to
                                    // schedule-based recording with h; every other worker,
                                    // including one with an empty PESEL, is set to Kadry with no
                                    // schedule.
                                    if (pr.PESEL == "12345678910")
                                    {
                                        pr.PESEL = "";
                                        pr.RodzajEwidencjiCzasu = RodzajEwidencjiCzasu.Harmonogram;
                                        pr.HarmonogramPracy = h;
                                    }
                                    else
                                    {
                                        pr.RodzajEwidencjiCzasu = RodzajEwidencjiCzasu.Kadry;
                                        pr.HarmonogramPracy = null;
                                    }

                                    // Each worker is saved separately with the false flag. The
                                    // first failure returns false, and the workers saved before it
                                    // keep their new mode.
                                    if (!pr.Zapisz(bazaProdukcji, false))
                                        return false;
                                }
                            }

                            // Also reached when the creator user could not be loaded, in which
                            // case no schedule was saved and no worker was touched.
                            inf.WersjaProgramu = "1.13.00";
                            return inf.Zapisz(bazaProdukcji, false);
                        }
                    }                    
                }
            }
            #endregion

            // Reached when any of the four ALTER batches fails.
            return false;
        }
    }
}

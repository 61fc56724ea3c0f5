/*
 * Upgrades the database one program version at a time. Some steps run DDL through Transakcja on
 * the production database or the warehouse (`bazaMagazyn`) database. One step creates the
 * price-list tables and one rewrites production records. Every step ends by writing its version
 * string into the `Informacja` record and returning the result of `Zapisz`. Any failed step
 * returns false before the version is written, so the stored version stays at the previous value.
 * The one exception is the warehouse `ALTER`s in 1.01.00, whose outcome is ignored.
 */
namespace adBazaProdukcja {
    using System.Data;
    using System.Data.SqlClient;

    using adBaza;

    using adBazaProdukcja.Encje;

    internal static partial class Migracje {
        /// <summary>
        /// Makes no schema change, only records the version. The result is whatever `inf.Zapisz`
        /// returns, so a failed save leaves the stored version at its earlier value.
        /// </summary>
        private static bool MigracjaDo_0_98_11(Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry) {
            inf.WersjaProgramu = "0.98.11";

            return inf.Zapisz(bazaProdukcji, false);
        }

        private static bool MigracjaDo_0_98_14(Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry) {
            inf.WersjaProgramu = "0.98.14";

            return inf.Zapisz(bazaProdukcji, false);
        }

        private static bool MigracjaDo_0_98_15(Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry) {
            inf.WersjaProgramu = "0.98.15";

            return inf.Zapisz(bazaProdukcji, false);
        }

        private static bool MigracjaDo_0_98_16(Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry) {
            inf.WersjaProgramu = "0.98.16";

            return inf.Zapisz(bazaProdukcji, false);
        }

        /// <summary>
        /// Adds the approval-related columns to `_produkcjaGT_Produkcja`, then marks every existing
        /// production record as accepted.
        /// </summary>
        private static bool MigracjaDo_0_98_17(Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry) {
            Odpowiedz odp = new Odpowiedz();
            // The `COL_LENGTH` check looks only at `StatusProdukcji`. If that column exists, the
            // whole `ADD` is skipped, which assumes the other four columns were added together
            // with it.
            Zapytanie con = new Zapytanie(string.Format(@"
                IF COL_LENGTH('_produkcjaGT_Produkcja', 'StatusProdukcji') IS NULL
                ALTER TABLE _produkcjaGT_Produkcja
                ADD Akceptujacy_Id int,
                    StatusProdukcji int NOT NULL DEFAULT(0),
					Modyfikowana bit NOT NULL DEFAULT(0),
					DataAkceptacji datetime NOT NULL DEFAULT GETDATE(),
                    StacjaRobocza_Id int            
                "));
            // The schema change is committed on its own before the records are loaded. If a later
            // save fails, the new columns stay while the version stays at the old value. A rerun
            // skips the ALTER when the columns are already present.
            if (bazaProdukcji.Baza.Transakcja(new[] { con }, IsolationLevel.Serializable, "Produkcja migracja 0.98.17", odp)) {
                Produkcja[] lista;
                // Loading production records needs all three databases, so it can fail on the
                // warehouse or HR side even after the schema change has committed.
                if (Produkcja.Wczytaj_Wszystkie(
                    out lista,
                    bazaProdukcji,
                    bazaMagazyn,
                    bazaKadry)) {
                    // Records are saved one by one. The first failed save returns false, leaving
                    // earlier records already set to `Zaakceptowane` and the version unchanged. A
                    // rerun sets and saves all records again. With an empty list, only the version
                    // is written.
                    foreach (Produkcja p in lista) {
                        p.StatusProdukcji = StatusProdukcji.Zaakceptowane;
                        if (!p.Zapisz(bazaProdukcji, false)) return false;
                    }
                    inf.WersjaProgramu = "0.98.17";

                    return inf.Zapisz(bazaProdukcji, false);
                } else return false;
            } else return false;
        }

        /// <summary>
        /// Adds description and origin columns to two tables in the warehouse database, not the
        /// production database. Neither `ALTER` checks for existing columns. The transactions
        /// succeed only where those columns are still absent.
        /// </summary>
        private static bool MigracjaDo_0_98_18(Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry) {
            Odpowiedz odp = new Odpowiedz();
            Zapytanie conA = new Zapytanie(string.Format(@"
                ALTER TABLE [dbo]._Syvazo_Monter_Montaze
                ADD opis [nvarchar](max) NULL DEFAULT(''),
                    pochodzenie int NOT NULL DEFAULT(0)       
                "));
            Odpowiedz odq = new Odpowiedz();
            Zapytanie conB = new Zapytanie(string.Format(@"
                ALTER TABLE [dbo]._Syvazo_Monter_Demontaze
                ADD opis [nvarchar](max) NULL DEFAULT('')        
                "));

            // The two statements run as separate transactions. The second runs only after the
            // first has committed. If the second fails, the `Montaze` columns remain while the
            // version stays at the older value.
            if (bazaMagazyn.BazaSQL.Transakcja(new[] { conA }, IsolationLevel.Serializable, "Produkcja migracja 0.98.18A", odp)) {
                if (bazaMagazyn.BazaSQL.Transakcja(new[] { conB }, IsolationLevel.Serializable, "Produkcja migracja 0.98.18B", odq)) {

                    inf.WersjaProgramu = "0.98.18";

                    return inf.Zapisz(bazaProdukcji, false);
                } else return false;
            } else return false;
        }

        /// <summary>
        /// The `NOT NULL DEFAULT(0)` fills `Montaz_Id` with 0 in rows that already exist, so old
        /// production records read as having no assembly id of their own.
        /// </summary>
        private static bool MigracjaDo_0_98_19(Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry) {
            Odpowiedz odp = new Odpowiedz();
            Zapytanie con = new Zapytanie(string.Format(@"
                ALTER TABLE _produkcjaGT_Produkcja
                ADD Montaz_Id int NOT NULL DEFAULT(0)
                "));

            if (bazaProdukcji.Baza.Transakcja(new[] { con }, IsolationLevel.Serializable, "Produkcja migracja 0.98.19", odp)) {
                inf.WersjaProgramu = "0.98.19";

                return inf.Zapisz(bazaProdukcji, false);
            } else return false;
        }

        private static bool MigracjaDo_0_98_20(Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry) {
            inf.WersjaProgramu = "0.98.20";

            return inf.Zapisz(bazaProdukcji, false);
        }

        /// <summary>
        /// `NormaProdukcji_Id` is nullable and starts as `NULL` on existing allocation rows.
        /// `Czas_z_reki` gets 0 on every existing row.
        /// </summary>
        private static bool MigracjaDo_0_98_21(Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry) {
            Odpowiedz odp = new Odpowiedz();
            Zapytanie con = new Zapytanie(string.Format(@"
                ALTER TABLE _produkcjaGT_Przydzial
                ADD NormaProdukcji_Id int NULL DEFAULT(NULL),
                    Czas_z_reki int NOT NULL DEFAULT(0)
                "));

            if (bazaProdukcji.Baza.Transakcja(new[] { con }, IsolationLevel.Serializable, "Produkcja migracja 0.98.21", odp)) {
                inf.WersjaProgramu = "0.98.21";

                return inf.Zapisz(bazaProdukcji, false);
            } else return false;
        }

        private static bool MigracjaDo_1_00_00(Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry) {
            inf.WersjaProgramu = "1.00.00";

            return inf.Zapisz(bazaProdukcji, false);
        }

        private static bool MigracjaDo_1_01_00(Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry) {
            // Runs the same warehouse `ALTER`s as 0.98.18. Both `Transakcja` results are discarded
            // and any exception is swallowed, so the step moves on whether the columns were added,
            // already existed or failed.
            try {
                Odpowiedz ods = new Odpowiedz();
                Zapytanie cons = new Zapytanie(string.Format(@"
                ALTER TABLE [dbo]._Syvazo_Monter_Montaze
                ADD opis [nvarchar](max) NULL DEFAULT(''),
                    pochodzenie int NOT NULL DEFAULT(0)
                "));
                Odpowiedz odt = new Odpowiedz();
                Zapytanie cont = new Zapytanie(string.Format(@"
                ALTER TABLE [dbo]._Syvazo_Monter_Demontaze
                ADD opis [nvarchar](max) NULL DEFAULT('')
                "));

                bazaMagazyn.BazaSQL.Transakcja(new[] { cons }, IsolationLevel.Serializable, "Produkcja migracja 1.01.00A", ods);
                bazaMagazyn.BazaSQL.Transakcja(new[] { cont }, IsolationLevel.Serializable, "Produkcja migracja 1.01.00B", odt);
            } catch { }

            Odpowiedz odp = new Odpowiedz();
            // Creates the grid layout table with one row per form, grid, column and user id. There
            // is no existence check, so the version advances only when the table did not exist
            // before.
            Zapytanie con = new Zapytanie(string.Format(@"
                CREATE TABLE [dbo].[_produkcjaGT_UkladTabeli](
	                [Id] [int] IDENTITY(1,1) NOT NULL,
                    [FormName] [nvarchar](max) NULL,
                    [GridName] [nvarchar](max) NULL,
                    [ColumnName] [nvarchar](max) NULL,

	                [Uzytkownik_Id] [int] NOT NULL,
	                [Visible] [bit] NOT NULL,
	                [VisibleIndex] [int] NOT NULL,
                    [WidthProcent] [decimal](16, 4) NOT NULL,
                    CONSTRAINT [PK_dbo._produkcjaGT_UkladTabeli] PRIMARY KEY CLUSTERED 
                (
	                [Id] ASC
                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                ) ON [PRIMARY]
                "));

            if (bazaProdukcji.Baza.Transakcja(new[] { con }, IsolationLevel.Serializable, "Produkcja migracja 1.01.00", odp)) {
                inf.WersjaProgramu = "1.01.00";

                return inf.Zapisz(bazaProdukcji, false);
            } else return false;
        }

        /// <summary>
        /// Existing layout rows get `SortIndex` -1, `SortMode` 0 and `SortOrder` 0. For example, a
        /// column saved before this step ends up with `SortIndex` -1.
        /// </summary>
        private static bool MigracjaDo_1_02_00(Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry) {
            Odpowiedz odp = new Odpowiedz();
            Zapytanie con = new Zapytanie(string.Format(@"
                ALTER TABLE _produkcjaGT_UkladTabeli
                ADD SortIndex int NOT NULL DEFAULT(-1),
                    SortMode int NOT NULL DEFAULT(0),
                    SortOrder int NOT NULL DEFAULT(0)
                "));

            if (bazaProdukcji.Baza.Transakcja(new[] { con }, IsolationLevel.Serializable, "Produkcja migracja 1.02.00", odp)) {
                inf.WersjaProgramu = "1.02.00";

                return inf.Zapisz(bazaProdukcji, false);
            } else return false;
        }

        /// <summary>
        /// Creates the price-list tables in a fixed order: price list, its items, then item
        /// documents. A false result from any `Kreacja` stops the step. Tables created before the
        /// failure stay in place, and the version is not written.
        /// </summary>
        private static bool MigracjaDo_1_03_00(Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry) {
            if (!Cennik.Kreacja(bazaProdukcji.Baza)) return false;
            if (!PozycjaCennika.Kreacja(bazaProdukcji.Baza)) return false;
            if (!PozycjaCennikaDokument.Kreacja(bazaProdukcji.Baza)) return false;

            inf.WersjaProgramu = "1.03.00";

            return inf.Zapisz(bazaProdukcji, false);
        }

        /// <summary>
        /// Makes no schema change, only records version 1.04.00 through `Zapisz`.
        /// </summary>
        private static bool MigracjaDo_1_04_00(Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry) {
            inf.WersjaProgramu = "1.04.00";

            return inf.Zapisz(bazaProdukcji, false);
        }
    }
}

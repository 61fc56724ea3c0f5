/*
 * Moves old assembly records from the warehouse database into the assembly store and upgrades the
 * production schema to 1.27.00. Rows of _Syvazo_Monter_Montaze become MontazGT records, and their
 * rows in _Syvazo_Monter_Demontaze become DemontazGT records linked to them. The dictionary
 * montaze keeps each old assembly id together with its new record. After the eleven ALTER scripts,
 * a main location is saved, hall 1 is put on all order items, their assignments and all
 * workstations, and production results whose Montaz_Id appears in montaze are pointed at the new
 * records. Every problem is written as a LogSerwisowy of kind ERRMigracji.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using adWspolne;

namespace adBazaProdukcja
{
    internal static partial class Migracje
    {
        /// <summary>
        /// Upgrades the production database to 1.27.00 and returns true only when every fatal step
        /// succeeds. Assembly records are copied first, then the eleven schema scripts run, then
        /// halls and assembly links are assigned, and the version is written last. Lookup and save
        /// failures on single rows are logged as service entries and skipped, while the failures
        /// that return false stop the run. Work committed before a return false is not rolled back.
        /// </summary>
        private static bool MigracjaDo_1_27_00(Encje.Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            // The Odpowiedz objects 1 to 11 pair by number with the scripts and go into the same
            // Transakcja call as their script.
            var odpowiedz1 = new adBaza.Odpowiedz();
            // Script 1 adds four more user slots to workstations. Each gets its own foreign key to
            // _produkcjaGT_Uzytkownik, created WITH CHECK and then enabled by CHECK CONSTRAINT.
            // The new columns are NULL on existing rows, so the check passes on existing data.
            var zapytanie1 = new adBaza.Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Stanowisko
                    ADD [Uzytkownik2_Id] [int] NULL,
                        [Uzytkownik3_Id] [int] NULL,
                        [Uzytkownik4_Id] [int] NULL,
                        [Uzytkownik5_Id] [int] NULL

                        ALTER TABLE [dbo].[_produkcjaGT_Stanowisko]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Stanowisko_dbo.Uzytkownik_Uzytkownik2_Id] FOREIGN KEY([Uzytkownik2_Id])
                        REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Stanowisko] CHECK CONSTRAINT [FK_dbo.Stanowisko_dbo.Uzytkownik_Uzytkownik2_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_Stanowisko]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Stanowisko_dbo.Uzytkownik_Uzytkownik3_Id] FOREIGN KEY([Uzytkownik3_Id])
                        REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Stanowisko] CHECK CONSTRAINT [FK_dbo.Stanowisko_dbo.Uzytkownik_Uzytkownik3_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_Stanowisko]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Stanowisko_dbo.Uzytkownik_Uzytkownik4_Id] FOREIGN KEY([Uzytkownik4_Id])
                        REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Stanowisko] CHECK CONSTRAINT [FK_dbo.Stanowisko_dbo.Uzytkownik_Uzytkownik4_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_Stanowisko]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Stanowisko_dbo.Uzytkownik_Uzytkownik5_Id] FOREIGN KEY([Uzytkownik5_Id])
                        REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Stanowisko] CHECK CONSTRAINT [FK_dbo.Stanowisko_dbo.Uzytkownik_Uzytkownik5_Id]
                ");
            var odpowiedz2 = new adBaza.Odpowiedz();
            // The column is nullable and the script has no WITH VALUES, so SQL Server leaves
            // existing users at NULL. The '' default applies only to later inserts that omit the
            // column.
            var zapytanie2 = new adBaza.Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Uzytkownik
                    ADD [NazwaSkrocona] [nvarchar](max) NULL DEFAULT('')
                ");

            var odpowiedz3 = new adBaza.Odpowiedz();
            // SkladnikiWlasne and KorygowanieSkladnikow are NOT NULL, so existing norms get 0 from
            // their defaults. StanMaszyny and DomyslnaBrygada_Id are nullable, so existing norms
            // get NULL there, as with script 2.
            var zapytanie3 = new adBaza.Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Norma
                    ADD [StanMaszyny] [nvarchar](max) NULL DEFAULT(''),
                        [SkladnikiWlasne] [bit] NOT NULL DEFAULT 0,
                        [DomyslnaBrygada_Id] [int] NULL DEFAULT(0),
                        [KorygowanieSkladnikow] [int] NOT NULL DEFAULT(0)
                ");

            var odpowiedz4 = new adBaza.Odpowiedz();
            // Changes only the type of Czas on norm positions, to decimal(16,4), which keeps four
            // digits after the point.
            var zapytanie4 = new adBaza.Zapytanie(
                @"
                     ALTER TABLE _produkcjaGT_PozycjaNormy
                     ALTER COLUMN [Czas] [decimal](16, 4)
                ");

            var odpowiedz5 = new adBaza.Odpowiedz();
            // Existing halls get Lokalizacja_Id 1 from the NOT NULL default. The script adds no
            // foreign key, so the value is accepted whether or not a location with that id exists
            // yet.
            var zapytanie5 = new adBaza.Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Hala
                ADD [Lokalizacja_Id] [int] NOT NULL DEFAULT(1)
                ");

            var odpowiedz6 = new adBaza.Odpowiedz();
            // Hala_Id starts NULL on workstations, as it does on order items and assignments in
            // scripts 7 and 9. The loops after the scripts fill it with hall 1.
            var zapytanie6 = new adBaza.Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Stanowisko
                ADD [Hala_Id] [int] NULL
                ");

            var odpowiedz7 = new adBaza.Odpowiedz();
            // Order items get a nullable hall column with no default. The loop over pozycjeZlecen
            // below is what fills it.
            var zapytanie7 = new adBaza.Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_PozycjaZlecenia
                ADD [Hala_Id] [int] NULL
                ");
            var odpowiedz8 = new adBaza.Odpowiedz();
            // Existing rejects get RodzajOdrzutu 1 through the NOT NULL default.
            var zapytanie8 = new adBaza.Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_OdrzutProdukcji
                    ADD [RodzajOdrzutu] [int] NOT NULL DEFAULT(1)
                ");
            var odpowiedz9 = new adBaza.Odpowiedz();
            // Assignments get their own nullable hall column, which ZapiszTylkoHala writes below.
            var zapytanie9 = new adBaza.Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Przydzial
                ADD [Hala_Id] [int] NULL
                ");

            var odpowiedz10 = new adBaza.Odpowiedz();
            // AktualnaZmiana is NOT NULL, so existing workstations get 0. The three worker columns
            // start NULL and, unlike the user columns of script 1, get no foreign key.
            var zapytanie10 = new adBaza.Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Stanowisko
                ADD [AktualnaZmiana] [int] NOT NULL DEFAULT (0),
                    [Pracownik20_Id] [int] NULL,
                    [Pracownik30_Id] [int] NULL,
                    [Pracownik40_Id] [int] NULL
                ");

            var odpowiedz11 = new adBaza.Odpowiedz();
            // Existing workstations get Koszykowa 0 from the default.
            var zapytanie11 = new adBaza.Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Stanowisko
                ADD [Koszykowa] [bit] NOT NULL DEFAULT (0)
                ");

            // A failed filter layout is only logged and the migration continues. The entity tables
            // checked below are fatal when they fail.
            if (!adKontrolkiADVv2.UkladFiltrow.Kreacja(bazaProdukcji.Baza, "_produkcjaGT"))
            {
                var log1 = new Encje.LogSerwisowy(bazaProdukcji, bazaMagazyn)
                {
                    Id = 0,
                    Buffor = null,
                    Data = bazaProdukcji.CzasSerwera(),
                    Nazwa = "Migracja 1.27",
                    Opis = "adKontrolkiAdv UkladFiltrow Kreacja = false",
                    Rodzaj = Encje.RodzajLoguSerwisowego.ERRMigracji,
                    Serwisant = null,
                };
                // The result of a service log save is never checked, here or anywhere below, so a
                // failed log does not change the outcome.
                log1.Zapisz(bazaProdukcji, false);
            }

            // Each of these creates a table needed by the new version. Returning here leaves the
            // schema untouched, because the ALTER scripts run later.
            if (!Encje.SkladnikNormy.Kreacja(bazaProdukcji.Baza))
                return false;

            // Like SkladnikNormy, the linked-set table must be created before the copy starts, or
            // the method ends with nothing changed by the scripts.
            if (!Encje.PowiazanyKompletNormy.Kreacja(bazaProdukcji.Baza))
                return false;

            if (!Encje.BrygadaNormy.Kreacja(bazaProdukcji.Baza))
                return false;

            // The location table has to exist before the main location is saved after the scripts.
            if (!Encje.Lokalizacja.Kreacja(bazaProdukcji.Baza))
                return false;

            // Uruchom fills bazaMGT through its out parameter, together with an explanation text.
            MontazystaZalneTec.Baza.BazaMGT bazaMGT;
            // wyjasnienieMGT is the out text of Uruchom and of every lookup in the copy, so each
            // call overwrites the previous explanation.
            string wyjasnienieMGT;
            // The assembly store is opened with the warehouse connection string. If it cannot
            // start, the method returns before any schema change.
            if (!MontazystaZalneTec.Baza.BazaMGT.Uruchom(out bazaMGT, out wyjasnienieMGT, bazaMagazyn.PobierzConnectionStringMSSQL()))
                return false;

            // This sets a global prefix that later filter-layout code reads. It must be set before
            // the assembly entities are used.
            adKontrolkiADVv2.KontrolkiADVv2.PrefixTabelBazy = "_produkcjaGT";
            // Maps the old assembly id from _Syvazo_Monter_Montaze to the newly saved record. It
            // is the only link used later to repoint production results. If the copy fails partway
            // through, the map holds only the rows copied so far.
            Dictionary<int, MontazystaZalneTec.Baza.Encje.MontazGT> montaze = new Dictionary<int, MontazystaZalneTec.Baza.Encje.MontazGT>();
            // Declared before the try so the catch can see whether the source query had returned a
            // table before the failure.
            DataTable tblmontaze = null;
            // The try covers reading both source tables, every lookup and every save of the copy.
            try
            {
                // Reads all old assemblies in one query. If this call throws, tblmontaze is still
                // null and the catch lets the migration go on.
                tblmontaze = bazaMagazyn.BazaSQL.Zapytanie(@"
                        SELECT *
                        FROM _Syvazo_Monter_Montaze");
                // A null result returned without an exception is fatal, unlike a thrown query.
                if (tblmontaze != null)
                {
                    // Rows are copied one at a time, and each assembly is saved before its
                    // disassemblies are read. A failure partway therefore leaves the earlier
                    // assemblies and their disassemblies saved.
                    foreach (DataRow rwmontaze in tblmontaze.Rows)
                    {
                        tordeTo.Encje.ITowarERP towar;
                        // A failed lookup is only logged. The row is still saved with a null
                        // reference but with the raw id, so the target record can point at a
                        // missing item, document or user.
                        if (!bazaMagazyn.Towary.PobierzTowar(out towar, out wyjasnienieMGT, rwmontaze["id_tw"].NaInt()))
                        {
                            // Each service log here has Id 0 and no Buffor or Serwisant. Its Data
                            // comes from the server clock through CzasSerwera, and its Opis
                            // carries the raw source id as text.
                            var log1 = new Encje.LogSerwisowy(bazaProdukcji, bazaMagazyn)
                            {
                                Id = 0,
                                Buffor = null,
                                Data = bazaProdukcji.CzasSerwera(),
                                Nazwa = "Migracja 1.27",
                                Opis = "MontazystaGT brak Towaru o id = " + rwmontaze["id_tw"].NaString(),
                                Rodzaj = Encje.RodzajLoguSerwisowego.ERRMigracji,
                                Serwisant = null,
                            };
                            log1.Zapisz(bazaProdukcji, false);
                        }
                        tordeTo.Encje.IDokumentERP dokumentRW;
                        // RW and PW documents come from the same Dokumenty lookup, reading
                        // different id columns of the row.
                        if (!bazaMagazyn.Dokumenty.PobierzDokument(out dokumentRW, out wyjasnienieMGT, rwmontaze["id_rw"].NaInt()))
                        {
                            var log1 = new Encje.LogSerwisowy(bazaProdukcji, bazaMagazyn)
                            {
                                Id = 0,
                                Buffor = null,
                                Data = bazaProdukcji.CzasSerwera(),
                                Nazwa="Migracja 1.27",
                                Opis = "MontazystaGT brak Dokumentu RW o id = " + rwmontaze["id_rw"].NaString(),
                                Rodzaj = Encje.RodzajLoguSerwisowego.ERRMigracji,
                                Serwisant = null,
                            };
                            log1.Zapisz(bazaProdukcji, false);
                        }
                        tordeTo.Encje.IDokumentERP dokumentPW;
                        // Besides being linked, the PW document supplies the delivery code set in
                        // the initializer below.
                        if (!bazaMagazyn.Dokumenty.PobierzDokument(out dokumentPW, out wyjasnienieMGT, rwmontaze["id_pw"].NaInt()))
                        {
                            var log1 = new Encje.LogSerwisowy(bazaProdukcji, bazaMagazyn)
                            {
                                Id = 0,
                                Buffor = null,
                                Data = bazaProdukcji.CzasSerwera(),
                                Nazwa = "Migracja 1.27",
                                Opis = "MontazystaGT brak Dokumentu PW o id = " + rwmontaze["id_pw"].NaString(),
                                Rodzaj = Encje.RodzajLoguSerwisowego.ERRMigracji,
                                Serwisant = null,
                            };
                            log1.Zapisz(bazaProdukcji, false);
                        }
                        tordeTo.Encje.IUzytkownikERP uzytkownik;
                        // The worker id is looked up among the users of the warehouse ERP, through
                        // bazaMagazyn.Uzytkownicy.
                        if (!bazaMagazyn.Uzytkownicy.PobierzUzytkownika(out uzytkownik, out wyjasnienieMGT, rwmontaze["id_prac"].NaInt()))
                        {
                            var log1 = new Encje.LogSerwisowy(bazaProdukcji, bazaMagazyn)
                            {
                                Id = 0,
                                Buffor = null,
                                Data = bazaProdukcji.CzasSerwera(),
                                Nazwa = "Migracja 1.27",
                                Opis = "MontazystaGT brak Uzytkownika o id = " + rwmontaze["id_prac"].NaString(),
                                Rodzaj = Encje.RodzajLoguSerwisowego.ERRMigracji,
                                Serwisant = null,
                            };
                            log1.Zapisz(bazaProdukcji, false);
                        }

                        // Komplet_KodDostawy is the serial number of the PW document's first line
                        // when that document loaded and has at least one line, otherwise an empty
                        // string. For example, a PW with three lines gives the first line's
                        // NumerSeryjny, and a missing PW gives an empty string. Pochodzenie is a
                        // plain cast, so any int from the source column is accepted without an
                        // error.
                        var m = new MontazystaZalneTec.Baza.Encje.MontazGT(bazaMagazyn)
                        {
                            Id = 0,
                            Komplet = towar,
                            Komplet_Id = rwmontaze["id_tw"].NaInt(),
                            Komplet_KodDostawy = dokumentPW != null && dokumentPW.PozycjeDokumentu.Count() > 0 ? dokumentPW.PozycjeDokumentu[0].NumerSeryjny : "",
                            DokumentRW = dokumentRW,
                            DokumentRW_Id = rwmontaze["id_rw"].NaInt(),
                            DokumentPW = dokumentPW,
                            DokumentPW_Id = rwmontaze["id_pw"].NaInt(),
                            Uzytkownik = uzytkownik,
                            Uzytkownik_Id = rwmontaze["id_prac"].NaInt(),
                            DataWykonania = rwmontaze["data"].NaDate(),
                            Uwagi = rwmontaze["opis"].NaString(),
                            Pochodzenie = (MontazystaZalneTec.Baza.Encje.PochodzenieMontazu)rwmontaze["pochodzenie"].NaInt(),
                            Demontaze = new List<MontazystaZalneTec.Baza.Encje.DemontazGT>(),
                            Rodzaj = MontazystaZalneTec.Baza.Encje.RodzajMontazu.Komplet,
                            IloscZmontowana = rwmontaze["zmontowano"].NaDecimal()

                        };
                        // A failed save aborts the whole migration before any schema script runs.
                        // Assemblies saved earlier in this loop remain in the database.
                        if (!m.Zapisz(bazaMagazyn, true))
                        {
                            // Logs the source id from the id column, so the row that failed can be
                            // found in the old assembly table.
                            var log1 = new Encje.LogSerwisowy(bazaProdukcji, bazaMagazyn)
                            {
                                Id = 0,
                                Buffor = null,
                                Data = bazaProdukcji.CzasSerwera(),
                                Nazwa = "Migracja 1.27",
                                Opis = "MontazystaGT błąd zapisu montażu o oryginalnym id = " + rwmontaze["id"].NaString(),
                                Rodzaj = Encje.RodzajLoguSerwisowego.ERRMigracji,
                                Serwisant = null,
                            };
                            log1.Zapisz(bazaProdukcji, false);
                            // This return leaves the try normally, so the catch below adds no
                            // further log.
                            return false;
                        }
                        // Dictionary.Add throws on a repeated source id, and that exception ends
                        // the whole copy through the catch below.
                        montaze.Add(rwmontaze["id"].NaInt(), m);
                        // Disassemblies are read per assembly, matched by the original assembly
                        // id, and linked to the new record m, which is already saved.
                        using (var tbldemontaze = bazaMagazyn.BazaSQL.Zapytanie(@"
                            SELECT *
                            FROM _Syvazo_Monter_Demontaze
                            WHERE id_montazu = @id", new SqlParameter("@id", rwmontaze["id"].NaInt())))
                        {
                            // A null disassembly table is skipped with no log and no failure,
                            // unlike a null assembly table.
                            if (tbldemontaze != null)
                            {
                                foreach (DataRow rwdemontaze in tbldemontaze.Rows)
                                {
                                    tordeTo.Encje.IDokumentERP dokumentRW2;
                                    // Disassembly documents and the worker are looked up like the
                                    // assembly's, and each failure is logged the same way with
                                    // RW2, PW2 or Uzytkownika2 in the text.
                                    if (!bazaMagazyn.Dokumenty.PobierzDokument(out dokumentRW2, out wyjasnienieMGT, rwdemontaze["id_rw"].NaInt()))
                                    {
                                        var log1 = new Encje.LogSerwisowy(bazaProdukcji, bazaMagazyn)
                                        {
                                            Id = 0,
                                            Buffor = null,
                                            Data = bazaProdukcji.CzasSerwera(),
                                            Nazwa = "Migracja 1.27",
                                            Opis = "MontazystaGT brak Dokumentu RW2 o id = " + rwdemontaze["id_rw"].NaString(),
                                            Rodzaj = Encje.RodzajLoguSerwisowego.ERRMigracji,
                                            Serwisant = null,
                                        };
                                        log1.Zapisz(bazaProdukcji, false);
                                    }
                                    tordeTo.Encje.IDokumentERP dokumentPW2;
                                    if (!bazaMagazyn.Dokumenty.PobierzDokument(out dokumentPW2, out wyjasnienieMGT, rwdemontaze["id_pw"].NaInt()))
                                    {
                                        var log1 = new Encje.LogSerwisowy(bazaProdukcji, bazaMagazyn)
                                        {
                                            Id = 0,
                                            Buffor = null,
                                            Data = bazaProdukcji.CzasSerwera(),
                                            Nazwa = "Migracja 1.27",
                                            Opis = "MontazystaGT brak Dokumentu PW2 o id = " + rwdemontaze["id_pw"].NaString(),
                                            Rodzaj = Encje.RodzajLoguSerwisowego.ERRMigracji,
                                            Serwisant = null,
                                        };
                                        log1.Zapisz(bazaProdukcji, false);
                                    }
                                    tordeTo.Encje.IUzytkownikERP uzytkownik2;
                                    if (!bazaMagazyn.Uzytkownicy.PobierzUzytkownika(out uzytkownik2, out wyjasnienieMGT, rwdemontaze["id_prac"].NaInt()))
                                    {
                                        var log1 = new Encje.LogSerwisowy(bazaProdukcji, bazaMagazyn)
                                        {
                                            Id = 0,
                                            Buffor = null,
                                            Data = bazaProdukcji.CzasSerwera(),
                                            Nazwa = "Migracja 1.27",
                                            Opis = "MontazystaGT brak Uzytkownika2 o id = " + rwdemontaze["id_prac"].NaString(),
                                            Rodzaj = Encje.RodzajLoguSerwisowego.ERRMigracji,
                                            Serwisant = null,
                                        };
                                        log1.Zapisz(bazaProdukcji, false);
                                    }
                                    // Each disassembly refers to the saved assembly m through
                                    // Montaz, and it keeps the raw source ids even when a lookup
                                    // failed.
                                    var d = new MontazystaZalneTec.Baza.Encje.DemontazGT(bazaMagazyn)
                                    {
                                        Id = 0,
                                        Montaz = m,
                                        IloscDemontowana = rwdemontaze["zdemontowano"].NaDecimal(),
                                        DokumentRW = dokumentRW2,
                                        DokumentRW_Id = rwdemontaze["id_rw"].NaInt(),
                                        DokumentPW = dokumentPW2,
                                        DokumentPW_Id = rwdemontaze["id_pw"].NaInt(),
                                        Uzytkownik = uzytkownik2,
                                        Uzytkownik_Id = rwdemontaze["id_prac"].NaInt(),
                                        DataWykonania = rwdemontaze["data"].NaDate(),
                                        Uwagi = rwdemontaze["opis"].NaString(),
                                    };
                                    // As with assemblies, a failed disassembly save returns false
                                    // at once and leaves earlier copies in place.
                                    if (!d.Zapisz(bazaMagazyn, true))
                                    {
                                        // Logs the disassembly's own source id, not the id of its
                                        // assembly.
                                        var log1 = new Encje.LogSerwisowy(bazaProdukcji, bazaMagazyn)
                                        {
                                            Id = 0,
                                            Buffor = null,
                                            Data = bazaProdukcji.CzasSerwera(),
                                            Nazwa = "Migracja 1.27",
                                            Opis = "MontazystaGT błąd zapisu demontażu o oryginalnym id = " + rwdemontaze["id"].NaString(),
                                            Rodzaj = Encje.RodzajLoguSerwisowego.ERRMigracji,
                                            Serwisant = null,
                                        };
                                        log1.Zapisz(bazaProdukcji, false);
                                        // Leaving here still disposes tbldemontaze through the
                                        // using block.
                                        return false;
                                    }
                                }

                            }
                        }

                    }
                }
                else { return false; }
            }
            catch
            {
                // Any exception thrown during the copy, whether from the query, a lookup, a save
                // or montaze.Add, ends up here and is logged with the same fixed Opis.
                var log1 = new Encje.LogSerwisowy(bazaProdukcji, bazaMagazyn)
                {
                    Id = 0,
                    Buffor = null,
                    Data = bazaProdukcji.CzasSerwera(),
                    Nazwa = "Migracja 1.27",
                    Opis = "MontazystaGT brak montaży",
                    Rodzaj = Encje.RodzajLoguSerwisowego.ERRMigracji,
                    Serwisant = null,
                };
                log1.Zapisz(bazaProdukcji, false);
                // Without the old assembly table there is nothing to copy and the migration goes
                // on; a failure while copying its rows stops it.
                if (tblmontaze != null) return false;
            }

            // Each script commits in its own transaction, and the && chain stops at the first
            // failure. Scripts that already ran stay applied, so a rerun would try to add the same
            // columns again. The hall assignments below need Hala_Id from scripts 6, 7 and 9, so
            // they must come after this chain.
            if (bazaProdukcji.Baza.Transakcja(new adBaza.Zapytanie[] { zapytanie1 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.27.00", odpowiedz1) &&
                bazaProdukcji.Baza.Transakcja(new adBaza.Zapytanie[] { zapytanie2 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.27.00", odpowiedz2) &&
                bazaProdukcji.Baza.Transakcja(new adBaza.Zapytanie[] { zapytanie3 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.27.00", odpowiedz3) &&
                bazaProdukcji.Baza.Transakcja(new adBaza.Zapytanie[] { zapytanie4 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.27.00", odpowiedz4) &&
                bazaProdukcji.Baza.Transakcja(new adBaza.Zapytanie[] { zapytanie5 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.27.00", odpowiedz5) &&
                bazaProdukcji.Baza.Transakcja(new adBaza.Zapytanie[] { zapytanie6 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.27.00", odpowiedz6) &&
                bazaProdukcji.Baza.Transakcja(new adBaza.Zapytanie[] { zapytanie7 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.27.00", odpowiedz7) &&
                bazaProdukcji.Baza.Transakcja(new adBaza.Zapytanie[] { zapytanie8 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.27.00", odpowiedz8) &&
                bazaProdukcji.Baza.Transakcja(new adBaza.Zapytanie[] { zapytanie9 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.27.00", odpowiedz9) &&
                bazaProdukcji.Baza.Transakcja(new adBaza.Zapytanie[] { zapytanie10 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.27.00", odpowiedz10) &&
                bazaProdukcji.Baza.Transakcja(new adBaza.Zapytanie[] { zapytanie11 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.27.00", odpowiedz11))
            {
                // The result of this save is not checked. The halls were already given
                // Lokalizacja_Id = 1 by the column default.
                var lokalizacja = new Encje.Lokalizacja(bazaProdukcji, bazaMagazyn)
                {
                    Id = 0,
                    Nazwa = "Główna",
                    Symbol = "MAIN"
                };
                // Passes false to Zapisz, as the order item and workstation saves do. Only the
                // production result saves below pass true.
                lokalizacja.Zapisz(bazaProdukcji, false);

                Encje.Hala hala;
                // Hall 1 is the default hall assigned to every order item, assignment and
                // workstation. If it cannot be loaded, the method returns false with the schema
                // already changed.
                if (!Encje.Hala.WczytajOLD(out hala, bazaProdukcji, bazaMagazyn, bazaKadry, 1, false))
                    return false;

                Encje.PozycjaZlecenia[] pozycjeZlecen;
                // If the order items cannot be loaded, the migration returns false with all eleven
                // scripts applied and the main location saved.
                if (Encje.PozycjaZlecenia.Wczytaj_Wszystkie(out pozycjeZlecen, bazaProdukcji, bazaMagazyn, bazaKadry))
                {
                    foreach (var pozycjaZlecenia in pozycjeZlecen)
                    {
                        // Every item gets the same hall object whatever it held before, which
                        // after script 7 is NULL.
                        pozycjaZlecenia.Hala = hala;
                        // A failed item save is logged and the loop goes on, and that item's
                        // assignments are still updated.
                        if (!pozycjaZlecenia.Zapisz(bazaProdukcji, false))
                        {
                            // Logs the id of the order item that failed to save.
                            var log1 = new Encje.LogSerwisowy(bazaProdukcji, bazaMagazyn)
                            {
                                Id = 0,
                                Buffor = null,
                                Data = bazaProdukcji.CzasSerwera(),
                                Nazwa = "Migracja 1.27",
                                Opis = "Blad zapisu PozycjaZlecenia o id = " + pozycjaZlecenia.Id.NaString(),
                                Rodzaj = Encje.RodzajLoguSerwisowego.ERRMigracji,
                                Serwisant = null,
                            };
                            log1.Zapisz(bazaProdukcji, false);
                        }
                        // Przydziały comes from the loaded item, and every assignment gets the
                        // same hala instance.
                        foreach (var przydzial in pozycjaZlecenia.Przydziały)
                        {
                            przydzial.Hala = hala;
                            // Only the hall column of the assignment is written, so its other
                            // fields stay as loaded.
                            if (!przydzial.ZapiszTylkoHala(bazaProdukcji))
                            {
                                // A failed hall-only save is logged with the assignment id, and
                                // the loop continues.
                                var log1 = new Encje.LogSerwisowy(bazaProdukcji, bazaMagazyn)
                                {
                                    Id = 0,
                                    Buffor = null,
                                    Data = bazaProdukcji.CzasSerwera(),
                                    Nazwa = "Migracja 1.27",
                                    Opis = "Blad zapisu Przydział o id = " + przydzial.Id.NaString(),
                                    Rodzaj = Encje.RodzajLoguSerwisowego.ERRMigracji,
                                    Serwisant = null,
                                };
                                log1.Zapisz(bazaProdukcji, false);
                            }
                        }
                    }
                }
                else { return false; }
                // Failing to load all workstations aborts the migration. Saving a single
                // workstation is not fatal.
                Encje.Stanowisko[] stanowiska;
                // Loaded after the order items, so a failure here leaves the order item and
                // assignment halls already saved.
                if (Encje.Stanowisko.Wczytaj_Wszystkie(out stanowiska, bazaProdukcji, bazaMagazyn, bazaKadry))
                {
                    foreach (var stanowisko in stanowiska)
                    {
                        // As with order items, every workstation gets hall 1 and is saved in full
                        // with Zapisz rather than through a hall-only save.
                        stanowisko.Hala = hala;
                        if (!stanowisko.Zapisz(bazaProdukcji, false))
                        {
                            var log1 = new Encje.LogSerwisowy(bazaProdukcji, bazaMagazyn)
                            {
                                Id = 0,
                                Buffor = null,
                                Data = bazaProdukcji.CzasSerwera(),
                                Nazwa = "Migracja 1.27",
                                Opis = "Blad zapisu Stanowisko o id = " + stanowisko.Id.NaString(),
                                Rodzaj = Encje.RodzajLoguSerwisowego.ERRMigracji,
                                Serwisant = null,
                            };
                            log1.Zapisz(bazaProdukcji, false);
                        }
                    }
                }
                else { return false; }

                Encje.Produkcja[] produkcje;
                // All production results are loaded in one call. A load failure is logged and
                // returns false after the halls are already assigned.
                if (Encje.Produkcja.Wczytaj_Wszystkie(out produkcje, bazaProdukcji, bazaMagazyn, bazaKadry))
                {
                    foreach (var produkcja in produkcje)
                    {
                        // Montaz_Id 0 means the result has no assembly. Ids missing from the map,
                        // because they were not copied, are left as they are without any log.
                        if (produkcja.Montaz_Id != 0)
                        {
                            // For example, a result with Montaz_Id 7 whose old assembly 7 was
                            // copied gets montaze[7], the MontazGT saved in the copy loop.
                            if (montaze.ContainsKey(produkcja.Montaz_Id))
                            {
                                produkcja.Montaz = montaze[produkcja.Montaz_Id];
                                // A failed save here is fatal, unlike the hall assignments above.
                                if (!produkcja.Zapisz(bazaProdukcji, true))
                                {
                                    // Logs the result id through ToString, while the other logs
                                    // use NaString.
                                    var log1 = new Encje.LogSerwisowy(bazaProdukcji, bazaMagazyn)
                                    {
                                        Id = 0,
                                        Buffor = null,
                                        Data = bazaProdukcji.CzasSerwera(),
                                        Nazwa = "Migracja 1.27",
                                        Opis = "Błąd zapisu Wyniku produkcji o id: " + produkcja.Id.ToString(),
                                        Rodzaj = Encje.RodzajLoguSerwisowego.ERRMigracji,
                                        Serwisant = null,
                                    };
                                    log1.Zapisz(bazaProdukcji, false);

                                    // Results saved before this one keep their new assembly link.
                                    return false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    var log1 = new Encje.LogSerwisowy(bazaProdukcji, bazaMagazyn)
                    {
                        Id = 0,
                        Buffor = null,
                        Data = bazaProdukcji.CzasSerwera(),
                        Nazwa = "Migracja 1.27",
                        Opis = "MontazystaGT błąd wczytywania Wynikow produkcji",
                        Rodzaj = Encje.RodzajLoguSerwisowego.ERRMigracji,
                        Serwisant = null,
                    };
                    log1.Zapisz(bazaProdukcji, false);
                    // The hall assignments made above stay saved on this path.
                    return false;
                }

                // The version is written only after every step above. A run that returns false
                // earlier leaves the old version number in place.
                inf.WersjaProgramu = "1.27.00";
                // Unlike the other migration steps, inf.Zapisz is called here with a single
                // argument. Its bool is returned as the migration's result.
                return inf.Zapisz(bazaProdukcji);
            }
            // Reached when any script fails. The copied assemblies and disassemblies stay in the
            // warehouse database, and no hall or assembly link is assigned.
            return false;
        }
    }
}

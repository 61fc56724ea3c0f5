/*
 * Continues the static migration class with three upgrade steps, 1.22.00 through 1.24.00. Each
 * step takes the version record, the production database and two ERP database handles, and returns
 * whether it finished. 1.22.00 adds integer preparation-kind columns and a cancellation flag,
 * copies the old boolean flags into them row by row, then drops the old columns along with their
 * default constraints. Its structural statements are guarded by COL_LENGTH, so a rerun skips the
 * parts already done. 1.23.00 creates a table through ZlecenieElement.Kreacja, adds order columns
 * and foreign keys, then fills acceptance fields through the Zlecenie entity. 1.24.00 only records
 * its version, and every step sets inf.WersjaProgramu and calls inf.Zapisz as its last action.
 */
using adBaza;
using adWspolne;
using tordeTo;
using adBazaProdukcja.Encje;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace adBazaProdukcja
{
    static partial class Migracje
    {
        /// <summary>
        /// Upgrades the schema to 1.22.00: adds preparation-kind and cancellation columns, copies
        /// the old yes/no flags into them, then drops the old flag columns. Every step runs in its
        /// own transaction, so a false return can leave earlier steps already committed.
        /// </summary>
        static bool MigracjaDo_1_22_00(Encje.Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            #region Rozszerzenie struktury

            // COL_LENGTH returns NULL when the column does not exist, so the ADD runs only on the
            // first pass. After a failed earlier attempt this step is skipped instead of raising a
            // duplicate-column error. A fresh Odpowiedz is passed and never read afterwards, so
            // only the bool result of Transakcja decides whether the method goes on.
            if (!bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"
                IF COL_LENGTH('_produkcjaGT_Przydzial', 'RodzajPrzygotowania_z_reki') IS NULL
                ALTER TABLE _produkcjaGT_Przydzial
                    ADD RodzajPrzygotowania_z_reki int NOT NULL DEFAULT(0)
                ", new SqlParameter[0], false, false) }
            , IsolationLevel.Serializable, "Produkcja migracja 1.22.00", new Odpowiedz())) return false;
            // The same guarded ADD, for order items. Existing rows get 0 from the default, and
            // that value stays until the data step below overwrites it from the old flag.
            if (!bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"
                IF COL_LENGTH('_produkcjaGT_PozycjaZlecenia', 'RodzajPrzygotowania_z_reki') IS NULL
                ALTER TABLE _produkcjaGT_PozycjaZlecenia
                    ADD RodzajPrzygotowania_z_reki int NOT NULL DEFAULT(0)
                ", new SqlParameter[0], false, false) }, IsolationLevel.Serializable, "Produkcja migracja 1.22.00", new Odpowiedz())) return false;
            // Norms use the column name RodzajPrzygotowania without the _z_reki suffix. This
            // matches their old flag WymagaPrzygotowania, which the norm data step and the norm
            // drop steps refer to by that name.
            if (!bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"
                IF COL_LENGTH('_produkcjaGT_Norma', 'RodzajPrzygotowania') IS NULL
                ALTER TABLE _produkcjaGT_Norma
                    ADD RodzajPrzygotowania int NOT NULL DEFAULT(0)
                ", new SqlParameter[0], false, false) }, IsolationLevel.Serializable, "Produkcja migracja 1.22.00", new Odpowiedz())) return false;
            // Every existing order item starts with Anulowana = 0. Only the order-item data step
            // below can set it to 1, based on the status of the parent order.
            if (!bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"
                IF COL_LENGTH('_produkcjaGT_PozycjaZlecenia', 'Anulowana') IS NULL
                ALTER TABLE _produkcjaGT_PozycjaZlecenia
                    ADD Anulowana bit NOT NULL DEFAULT(0)
                ", new SqlParameter[0], false, false) }, IsolationLevel.Serializable, "Produkcja migracja 1.22.00", new Odpowiedz())) return false;

            #endregion

            #region Migracja danych

            // The new columns must already exist, because each UPDATE below writes to them. The
            // old flag columns are still present here and are read before they are dropped further
            // down.
            try
            {
                // Rows are read once and then updated one at a time, each in its own Serializable
                // transaction. A failure midway leaves earlier rows converted and returns false.
                DataTable dane = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Przydzial");
                // A null result is treated as a failed read. The columns added above are already
                // committed and remain in place, and their guards let a later run pass over them.
                if (dane == null) return false;
                // The if has no braces, so its body is the whole foreach. When the old flag column
                // is already gone, for example because an earlier run reached the drop steps, the
                // copy is skipped. The values converted earlier then stay untouched instead of
                // being reset.
                if (dane.Columns.Contains("WymagaPrzygotowania_z_reki"))
                foreach (DataRow item in dane.Rows)
                {
                    // Id keys the UPDATE, so each row read here is written back to the same row.
                    // Rows inserted after the SELECT above are not in the table and are not
                    // converted.
                    int id = item["Id"].NaInt();
                    // Maps true to Suszenie and false to Brak; no other preparation kind is
                    // produced from the old flag.
                    bool nr = item["WymagaPrzygotowania_z_reki"].NaBoolean();
                    // This try covers only the current row's UPDATE. Both its catch and a false
                    // Transakcja result end the whole method.
                    try
                    {
                        // The old bit becomes an integer enum value: a flag of 1 gives
                        // (int)RodzajPrzygotowania.Wymaga and a flag of 0 gives
                        // (int)RodzajPrzygotowania.NieWymaga. The same mapping is repeated for
                        // order items and norms below, so changing it here alone would leave the
                        // three tables converted differently.
                        if (!bazaProdukcji.Baza.Transakcja(new[]
                            {
                                new Zapytanie(@"UPDATE _produkcjaGT_Przydzial 
                                    SET RodzajPrzygotowania_z_reki = @RodzajPrzygotowania_z_reki
                                    WHERE Id = @Id",
                                new[] {
                                new SqlParameter("@Id", id),
                                new SqlParameter("@RodzajPrzygotowania_z_reki",
                                    nr ? ((int)RodzajPrzygotowania.Wymaga) : ((int)RodzajPrzygotowania.NieWymaga)) }, false, false)
                            }, IsolationLevel.Serializable, "Produkcja migracja 1.22.00", new Odpowiedz()
                        ))
                            return false;
                    }
                    catch
                    {
                        // Any exception from a single row update aborts the whole upgrade. The
                        // version is then not saved, and the columns that were already added stay
                        // in place.
                        return false;
                    }
                }
                // The LEFT JOIN keeps order items whose order row is missing. For those,
                // StatusZlecenia is null, so sz takes whatever NaInt returns for it, and the item
                // is marked cancelled only if that value equals one of the two statuses below.
                dane = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT p.*, z.StatusZlecenia 
                        FROM _produkcjaGT_PozycjaZlecenia p
                        LEFT OUTER JOIN _produkcjaGT_Zlecenie z ON z.Id = p.Zlecenie_Id");
                // The same null check as for assignments, applied to the joined order-item read.
                if (dane == null) return false;
                // As with assignments, the unbraced if guards the whole loop. The loop writes both
                // the preparation kind and Anulowana, so a rerun after the drop leaves both values
                // unchanged.
                if (dane.Columns.Contains("WymagaPrzygotowania_z_reki"))
                foreach (DataRow item in dane.Rows)
                {
                    int id = item["Id"].NaInt();
                    // This reads the same old column name as for assignments. Norms use a
                    // different name.
                    bool nr = item["WymagaPrzygotowania_z_reki"].NaBoolean();
                    // The cast from int accepts any number, including one with no named
                    // StatusZlecenia member. Such a value matches neither status tested below, so
                    // the item is written as not cancelled.
                    StatusZlecenia sz = (StatusZlecenia)item["StatusZlecenia"].NaInt();
                    // A per-row try, as for assignments. One failing item stops the method, and
                    // the items before it are already converted and committed.
                    try
                    {
                        // Anulowana is true for exactly two order statuses. For example, an item
                        // with the old flag set whose order is Wycofywane is written with the
                        // Wymaga value and Anulowana = 1. The same item under any other status
                        // gets Anulowana = 0. The bool is passed straight to SqlParameter, which
                        // sends it as a bit.
                        if (!bazaProdukcji.Baza.Transakcja(new[]
                            {
                                new Zapytanie(@"UPDATE _produkcjaGT_PozycjaZlecenia 
                                    SET RodzajPrzygotowania_z_reki = @RodzajPrzygotowania_z_reki,
                                        Anulowana = @Anulowana
                                    WHERE Id = @Id",
                                new[] {
                                new SqlParameter("@Id", id),
                                new SqlParameter("@RodzajPrzygotowania_z_reki",
                                    nr ? ((int)RodzajPrzygotowania.Wymaga) : ((int)RodzajPrzygotowania.NieWymaga)),
                                new SqlParameter("@Anulowana",
                                    (sz == StatusZlecenia.AnulowaneZakonczone) || (sz == StatusZlecenia.Wycofywane)) }, false, false)
                            }, IsolationLevel.Serializable, "Produkcja migracja 1.22.00", new Odpowiedz()
                        ))
                            return false;
                    }
                    catch
                    {
                        // Any exception from an order-item UPDATE ends the upgrade here. Items
                        // updated before it keep their new values.
                        return false;
                    }
                }
                // Norms are read last. By this point assignments and order items are already
                // converted and committed.
                dane = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Norma");
                // A null read fails the step, as for the other two tables.
                if (dane == null) return false;
                // This is guarded by the norm's own old column, WymagaPrzygotowania, which is
                // dropped separately. So the copy for each table depends only on that table's own
                // old column still existing.
                if (dane.Columns.Contains("WymagaPrzygotowania"))
                foreach (DataRow item in dane.Rows)
                {
                    int id = item["Id"].NaInt();
                    // The flag is read from the table loaded before any norm UPDATE, so the value
                    // converted is the one present at that read.
                    bool nr = item["WymagaPrzygotowania"].NaBoolean();
                    try
                    {
                        // This writes only RodzajPrzygotowania. Norms get no cancellation flag in
                        // this step.
                        if (!bazaProdukcji.Baza.Transakcja(new[]
                            {
                                new Zapytanie(@"UPDATE _produkcjaGT_Norma 
                                    SET RodzajPrzygotowania = @RodzajPrzygotowania
                                    WHERE Id = @Id",
                                new[] {
                                new SqlParameter("@Id", id),
                                new SqlParameter("@RodzajPrzygotowania",
                                    nr ? ((int)RodzajPrzygotowania.Wymaga) : ((int)RodzajPrzygotowania.NieWymaga)) }, false, false)
                            }, IsolationLevel.Serializable, "Produkcja migracja 1.22.00", new Odpowiedz()
                        ))
                            return false;
                    }
                    catch
                    {
                        // Exceptions from norm updates end the method, as in the other two loops.
                        return false;
                    }
                }
            }
            catch
            {
                // This also catches failures from the SELECTs themselves, so a bad read stops the
                // upgrade as well.
                return false;
            }

            #endregion

            #region Usuwanie starej struktury

            // SQL Server refuses to drop a column that still has a default constraint, and that
            // constraint's name is generated. The loop finds the constraint by column name, drops
            // it and repeats until none is left, so the DROP COLUMN that follows can succeed.
            if (!bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"
                    DECLARE @sql NVARCHAR(MAX)
                    WHILE 1=1
                    BEGIN
                        SELECT TOP 1 @sql = N'alter table _produkcjaGT_Przydzial drop constraint ['+dc.NAME+N']'
                        from sys.default_constraints dc
                        JOIN sys.columns c
                            ON c.default_object_id = dc.object_id
                        WHERE 
                            dc.parent_object_id = OBJECT_ID('_produkcjaGT_Przydzial')
                        AND c.name = N'WymagaPrzygotowania_z_reki'
                        IF @@ROWCOUNT = 0 BREAK
                        EXEC (@sql)
                    END
                    ", new SqlParameter[0], false, false) }
            , IsolationLevel.Serializable, "Produkcja migracja 1.22.00", new Odpowiedz())) return false;
            // This must run after the constraint loop above and after the data migration. Once the
            // column is dropped, WymagaPrzygotowania_z_reki can no longer be read.
            if (!bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"
                    IF COL_LENGTH('_produkcjaGT_Przydzial', 'WymagaPrzygotowania_z_reki') IS NOT NULL
                    ALTER TABLE _produkcjaGT_Przydzial
                        DROP COLUMN WymagaPrzygotowania_z_reki
                    ", new SqlParameter[0], false, false) }
            , IsolationLevel.Serializable, "Produkcja migracja 1.22.00", new Odpowiedz())) return false;
            // The same constraint-dropping loop as for assignments, now for order items. When the
            // column has no default constraint or no longer exists, the first SELECT matches
            // nothing, @@ROWCOUNT is 0 and the loop ends at once. So this batch also succeeds on a
            // rerun.
            if (!bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"
                    DECLARE @sql NVARCHAR(MAX)
                    WHILE 1=1
                    BEGIN
                        SELECT TOP 1 @sql = N'alter table _produkcjaGT_PozycjaZlecenia drop constraint ['+dc.NAME+N']'
                        from sys.default_constraints dc
                        JOIN sys.columns c
                            ON c.default_object_id = dc.object_id
                        WHERE 
                            dc.parent_object_id = OBJECT_ID('_produkcjaGT_PozycjaZlecenia')
                        AND c.name = N'WymagaPrzygotowania_z_reki'
                        IF @@ROWCOUNT = 0 BREAK
                        EXEC (@sql)
                    END
                    ", new SqlParameter[0], false, false) }
            , IsolationLevel.Serializable, "Produkcja migracja 1.22.00", new Odpowiedz())) return false;
            // Guarded by IS NOT NULL, so dropping a column that is already gone is skipped rather
            // than failing. Any default constraint on it must have been removed by the preceding
            // batch, or SQL Server rejects the DROP.
            if (!bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"
                    IF COL_LENGTH('_produkcjaGT_PozycjaZlecenia', 'WymagaPrzygotowania_z_reki') IS NOT NULL
                    ALTER TABLE _produkcjaGT_PozycjaZlecenia
                        DROP COLUMN WymagaPrzygotowania_z_reki
                    ", new SqlParameter[0], false, false) }
            , IsolationLevel.Serializable, "Produkcja migracja 1.22.00", new Odpowiedz())) return false;
            // The constraint loop for the norm column WymagaPrzygotowania. It runs only after all
            // norms were converted in the data step above.
            if (!bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"
                    DECLARE @sql NVARCHAR(MAX)
                    WHILE 1=1
                    BEGIN
                        SELECT TOP 1 @sql = N'alter table _produkcjaGT_Norma drop constraint ['+dc.NAME+N']'
                        from sys.default_constraints dc
                        JOIN sys.columns c
                            ON c.default_object_id = dc.object_id
                        WHERE 
                            dc.parent_object_id = OBJECT_ID('_produkcjaGT_Norma')
                        AND c.name = N'WymagaPrzygotowania'
                        IF @@ROWCOUNT = 0 BREAK
                        EXEC (@sql)
                    END
                    ", new SqlParameter[0], false, false) }
            , IsolationLevel.Serializable, "Produkcja migracja 1.22.00", new Odpowiedz())) return false;
            // The last structural step. Once it commits, a later run skips the norm data step,
            // because its column check no longer finds WymagaPrzygotowania.
            if (!bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"
                    IF COL_LENGTH('_produkcjaGT_Norma', 'WymagaPrzygotowania') IS NOT NULL
                    ALTER TABLE _produkcjaGT_Norma
                        DROP COLUMN WymagaPrzygotowania
                    ", new SqlParameter[0], false, false) }
            , IsolationLevel.Serializable, "Produkcja migracja 1.22.00", new Odpowiedz())) return false;

            #endregion

            // The version is recorded only after every structural and data step has succeeded. The
            // result of Zapisz decides whether the upgrade counts as done.
            inf.WersjaProgramu = "1.22.00";
            // A false result from Zapisz leaves every change above committed while the old version
            // stays stored. The COL_LENGTH guards and the column checks let the whole step run
            // again without error.
            return inf.Zapisz(bazaProdukcji, false);
        }

        /// <summary>
        /// Upgrades the schema to 1.23.00: new order columns, foreign keys across many tables,
        /// remark columns, then fills acceptance data on existing orders.
        /// </summary>
        static bool MigracjaDo_1_23_00(Encje.Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {

            #region Rozszerzenie struktury

            // Runs before the ALTERs, and its failure stops the upgrade before any column is
            // added.
            if (!ZlecenieElement.Kreacja(bazaProdukcji.Baza)) return false;

            // DataAkceptacji is NOT NULL, so existing rows get GETDATE() from the default. The
            // real values are copied from DataUtworzenia in the data step below.
            if (!bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Zlecenie
                    ADD [Tryb] [int] NOT NULL DEFAULT(0),
                        [Kontrahent_Id] [int] NULL DEFAULT(0),
                        [StanowiskoAkceptujacy_Id] [int] NULL,
                        [Akceptujacy_Id] [int] NULL,
                        [DataAkceptacji] [datetime] NOT NULL DEFAULT GETDATE(),
                        [StanowiskoAktualizujacy_Id] [int] NULL,
                        [StanowiskoAnulujacy_Id] [int] NULL
                ", new SqlParameter[0], false, false) }
            , IsolationLevel.Serializable, "Produkcja migracja 1.23.00", new Odpowiedz())) return false;
            // Unlike the 1.22.00 step, these ALTERs have no COL_LENGTH guard, so they succeed only
            // while the columns are absent. Every existing order item gets StatusTrybu 0, and
            // nothing later in this method changes it.
            if (!bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"
                ALTER TABLE _produkcjaGT_PozycjaZlecenia
                    ADD [StatusTrybu] [int] NOT NULL DEFAULT(0)
                ", new SqlParameter[0], false, false) }
            , IsolationLevel.Serializable, "Produkcja migracja 1.23.00", new Odpowiedz())) return false;
            // All the foreign keys are added WITH CHECK in one batch. Any existing row that points
            // to a missing parent makes its ALTER fail. The closing ALTER COLUMN statements make
            // Przydzial_Id and Montaz_Id in _produkcjaGT_Produkcja nullable.
            if (!bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"
                ALTER TABLE [dbo].[_produkcjaGT_RuchMagazynowy]  WITH CHECK ADD  CONSTRAINT [FK_dbo.RuchMagazynowy_dbo.Przydzial_Przydzial_Id] FOREIGN KEY([Przydzial_Id])
                REFERENCES [dbo].[_produkcjaGT_Przydzial] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_RuchMagazynowy] CHECK CONSTRAINT [FK_dbo.RuchMagazynowy_dbo.Przydzial_Przydzial_Id]

                
                ALTER TABLE [dbo].[_produkcjaGT_Bloczek]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Bloczek_dbo.Użytkownik_Edytujacy_Id] FOREIGN KEY([Edytujacy_Id])
                REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Bloczek] CHECK CONSTRAINT [FK_dbo.Bloczek_dbo.Użytkownik_Edytujacy_Id]

                
                ALTER TABLE [dbo].[_produkcjaGT_Bloczek]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Bloczek_dbo.Użytkownik_Poswiadczajacy_Id] FOREIGN KEY([Poswiadczajacy_Id])
                REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Bloczek] CHECK CONSTRAINT [FK_dbo.Bloczek_dbo.Użytkownik_Poswiadczajacy_Id]     

                
                ALTER TABLE [dbo].[_produkcjaGT_Blokada]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Bloczek_dbo.Uzytkownik_Uzytkownik_Id] FOREIGN KEY([Uzytkownik_Id])
                REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Blokada] CHECK CONSTRAINT [FK_dbo.Bloczek_dbo.Uzytkownik_Uzytkownik_Id]      

                
                ALTER TABLE [dbo].[_produkcjaGT_PoleUstawienia]  WITH CHECK ADD  CONSTRAINT [FK_dbo.PoleUstawienia_dbo.Użytkownik_Uzytkownik_Id] FOREIGN KEY([Uzytkownik_Id])
                REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_PoleUstawienia] CHECK CONSTRAINT [FK_dbo.PoleUstawienia_dbo.Użytkownik_Uzytkownik_Id]

                
                ALTER TABLE [dbo].[_produkcjaGT_PoleUstawienia]  WITH CHECK ADD  CONSTRAINT [FK_dbo.PoleUstawienia_dbo.PoleUstawienia_NadPoleUstawienia_Id] FOREIGN KEY([NadPoleUstawienia_Id])
                REFERENCES [dbo].[_produkcjaGT_PoleUstawienia] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_PoleUstawienia] CHECK CONSTRAINT [FK_dbo.PoleUstawienia_dbo.PoleUstawienia_NadPoleUstawienia_Id]

                
                ALTER TABLE [dbo].[_produkcjaGT_Pracownik]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Pracownik_dbo.HarmonogramPracy_HarmonogramPracy_Id] FOREIGN KEY([HarmonogramPracy_Id])
                REFERENCES [dbo].[_produkcjaGT_HarmonogramPracy] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Pracownik] CHECK CONSTRAINT [FK_dbo.Pracownik_dbo.HarmonogramPracy_HarmonogramPracy_Id]

                
                ALTER TABLE [dbo].[_produkcjaGT_Produkcja]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Produkcja_dbo.Przydzial_Przydzial_Id] FOREIGN KEY([Przydzial_Id])
                REFERENCES [dbo].[_produkcjaGT_Przydzial] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Produkcja] CHECK CONSTRAINT [FK_dbo.Produkcja_dbo.Przydzial_Przydzial_Id]

                
                ALTER TABLE [dbo].[_produkcjaGT_Produkcja]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Produkcja_dbo.Użytkownik_Akceptujacy_Id] FOREIGN KEY([Akceptujacy_Id])
                REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Produkcja] CHECK CONSTRAINT [FK_dbo.Produkcja_dbo.Użytkownik_Akceptujacy_Id]

                
                ALTER TABLE [dbo].[_produkcjaGT_Produkcja]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Produkcja_dbo.Użytkownik_Modyfikujacy_Id] FOREIGN KEY([Modyfikujacy_Id])
                REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Produkcja] CHECK CONSTRAINT [FK_dbo.Produkcja_dbo.Użytkownik_Modyfikujacy_Id]

                
                ALTER TABLE [dbo].[_produkcjaGT_ProsbaONorme]  WITH CHECK ADD  CONSTRAINT [FK_dbo.ProsbaONorme_dbo.Norma_NormaProdukcji_Id] FOREIGN KEY([NormaProdukcji_Id])
                REFERENCES [dbo].[_produkcjaGT_Norma] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_ProsbaONorme] CHECK CONSTRAINT [FK_dbo.ProsbaONorme_dbo.Norma_NormaProdukcji_Id]

                
                ALTER TABLE [dbo].[_produkcjaGT_Przerwa]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Przerwa_dbo.Użytkownik_Edytujacy_Id] FOREIGN KEY([Edytujacy_Id])
                REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Przerwa] CHECK CONSTRAINT [FK_dbo.Przerwa_dbo.Użytkownik_Edytujacy_Id]

                
                ALTER TABLE [dbo].[_produkcjaGT_Przerwa]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Przerwa_dbo.Użytkownik_Poswiadczajacy_Id] FOREIGN KEY([Poswiadczajacy_Id])
                REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Przerwa] CHECK CONSTRAINT [FK_dbo.Przerwa_dbo.Użytkownik_Poswiadczajacy_Id]

                
                ALTER TABLE [dbo].[_produkcjaGT_Przydzial]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Przerwa_dbo.Norma_NormaProdukcji_Id] FOREIGN KEY([NormaProdukcji_Id])
                REFERENCES [dbo].[_produkcjaGT_Norma] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Przydzial] CHECK CONSTRAINT [FK_dbo.Przerwa_dbo.Norma_NormaProdukcji_Id]

                
                ALTER TABLE [dbo].[_produkcjaGT_StacjaRobocza]  WITH CHECK ADD  CONSTRAINT [FK_dbo.StacjaRobocza_dbo.Hala_Id] FOREIGN KEY([Hala_Id])
                REFERENCES [dbo].[_produkcjaGT_Hala] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_StacjaRobocza] CHECK CONSTRAINT [FK_dbo.StacjaRobocza_dbo.Hala_Id]

                
                ALTER TABLE [dbo].[_produkcjaGT_UkladTabeli]  WITH CHECK ADD  CONSTRAINT [FK_dbo.UkladTabeli_dbo.Uzytkownik_Id] FOREIGN KEY([Uzytkownik_Id])
                REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_UkladTabeli] CHECK CONSTRAINT [FK_dbo.UkladTabeli_dbo.Uzytkownik_Id]

                
                ALTER TABLE [dbo].[_produkcjaGT_Uzytkownik]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Użytkownik_dbo.Hala_Id] FOREIGN KEY([Hala_Id])
                REFERENCES [dbo].[_produkcjaGT_Hala] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Uzytkownik] CHECK CONSTRAINT [FK_dbo.Użytkownik_dbo.Hala_Id]

                
                ALTER TABLE [dbo].[_produkcjaGT_Uzytkownik]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Użytkownik_dbo.Serwisant_Id] FOREIGN KEY([Serwisant_Id])
                REFERENCES [dbo].[_produkcjaGT_Serwisant] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Uzytkownik] CHECK CONSTRAINT [FK_dbo.Użytkownik_dbo.Serwisant_Id]

                
                ALTER TABLE [dbo].[_produkcjaGT_Zlecenie]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Zlecenie_dbo.Stanowisko_Id] FOREIGN KEY([Stanowisko_Id])
                REFERENCES [dbo].[_produkcjaGT_Stanowisko] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Zlecenie] CHECK CONSTRAINT [FK_dbo.Zlecenie_dbo.Stanowisko_Id]

                
                ALTER TABLE [dbo].[_produkcjaGT_Zlecenie]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Zlecenie_dbo.Anulujacy_Id] FOREIGN KEY([Anulujacy_Id])
                REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Zlecenie] CHECK CONSTRAINT [FK_dbo.Zlecenie_dbo.Anulujacy_Id]

                ALTER TABLE [dbo].[_produkcjaGT_Zlecenie]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Zlecenie_dbo.StanowiskoAkceptujacy_Id] FOREIGN KEY([StanowiskoAkceptujacy_Id])
                REFERENCES [dbo].[_produkcjaGT_Stanowisko] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Zlecenie] CHECK CONSTRAINT [FK_dbo.Zlecenie_dbo.StanowiskoAkceptujacy_Id]

                
                ALTER TABLE [dbo].[_produkcjaGT_Zlecenie]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Zlecenie_dbo.Akceptujacy_Id] FOREIGN KEY([Akceptujacy_Id])
                REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Zlecenie] CHECK CONSTRAINT [FK_dbo.Zlecenie_dbo.Akceptujacy_Id]

                ALTER TABLE [dbo].[_produkcjaGT_Zlecenie]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Zlecenie_dbo.StanowiskoAktualizujacy_Id] FOREIGN KEY([StanowiskoAktualizujacy_Id])
                REFERENCES [dbo].[_produkcjaGT_Stanowisko] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Zlecenie] CHECK CONSTRAINT [FK_dbo.Zlecenie_dbo.StanowiskoAktualizujacy_Id]

                ALTER TABLE [dbo].[_produkcjaGT_Zlecenie]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Zlecenie_dbo.StanowiskoAnulujacy_Id] FOREIGN KEY([StanowiskoAnulujacy_Id])
                REFERENCES [dbo].[_produkcjaGT_Stanowisko] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Zlecenie] CHECK CONSTRAINT [FK_dbo.Zlecenie_dbo.StanowiskoAnulujacy_Id]

                ALTER TABLE _produkcjaGT_Produkcja ALTER COLUMN Przydzial_Id [int] NULL

                ALTER TABLE _produkcjaGT_Produkcja ALTER COLUMN Montaz_Id [int] NULL
                ", new SqlParameter[0], false, false) }
            , IsolationLevel.Serializable, "Produkcja migracja 1.23.00", new Odpowiedz())) return false;
            // This runs only after the foreign-key batch has committed. Uwaga is nullable and the
            // ADD has no WITH VALUES, so SQL Server leaves existing rows NULL, and the '' default
            // applies only to rows inserted later without a value. The same holds for
            // Kontrahent_Id on orders above: existing orders get NULL, not 0.
            if (!bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Pracownik
                ADD Uwaga [nvarchar](max) NULL DEFAULT('') 
                ", new SqlParameter[0], false, false) }
            , IsolationLevel.Serializable, "Produkcja migracja 1.23.00", new Odpowiedz())) return false;
            // The same as the staff remark column, for workstations. Existing rows again hold NULL
            // rather than ''.
            if (!bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Stanowisko
                ADD Uwaga [nvarchar](max) NULL DEFAULT('') 
                ", new SqlParameter[0], false, false) }
            , IsolationLevel.Serializable, "Produkcja migracja 1.23.00", new Odpowiedz())) return false;

            #endregion

            #region Migracja danych

            // Orders are loaded with both ERP handles, in the same way the 1.14.00 step loads them
            // before reassigning workstations.
            Zlecenie[] dane;
            // When loading the orders fails, the data step is skipped silently, and the version is
            // still recorded below.
            if (Zlecenie.Wczytaj_Wszystkie(out dane, bazaProdukcji, bazaMagazyn, bazaKadry))
            {
                // No try surrounds the load or this loop. An exception from Wczytaj_Wszystkie or
                // Zapisz therefore propagates to the caller instead of turning into a false
                // result.
                foreach (Zlecenie item in dane)
                {
                    // The accepting station and user are taken to be the ones that created the
                    // order, and the acceptance time is set to its creation time.
                    item.StanowiskoAkceptujacy = item.Stanowisko;
                    // The acceptance fields copy references that the order already holds, so no
                    // new station or user is loaded here.
                    item.Akceptujacy = item.Użytkownik;
                    // For example, an order created on an earlier day gets DataAkceptacji equal to
                    // its DataUtworzenia, replacing the migration-time value from the default. An
                    // order whose save fails keeps that migration time.
                    item.DataAkceptacji = item.DataUtworzenia;
                    // The cancelling station is filled in only for orders that already have a
                    // cancelling user. Otherwise it stays null.
                    if (item.Anulujacy != null)
                        item.StanowiskoAnulujacy = item.Stanowisko;
                    // The return value of Zapisz is ignored, so an order that fails to save does
                    // not stop the upgrade.
                    item.Zapisz(bazaProdukcji, false);
                }
            }

            #endregion

            // This is reached even when the order load failed or some saves did not succeed. So
            // the stored version does not show whether the acceptance data was filled.
            inf.WersjaProgramu = "1.23.00";
            // The result of Zapisz is the method's result. The changes above are already committed
            // whether it succeeds or not.
            return inf.Zapisz(bazaProdukcji, false);
        }

        /// <summary>
        /// A version-only step with no schema or data change; it only records 1.24.00.
        /// </summary>
        static bool MigracjaDo_1_24_00(Encje.Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            // Nothing runs before this, so the step can fail only if saving the version record
            // fails.
            inf.WersjaProgramu = "1.24.00";
            // Persists the new version string, passing false the same way as every other step
            // here.
            return inf.Zapisz(bazaProdukcji, false);
        }
    }
}

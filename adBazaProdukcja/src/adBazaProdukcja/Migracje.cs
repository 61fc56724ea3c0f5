/*
 * Upgrades the production database schema one version at a time, from 1.30.00 through 1.35.00.
 * Each MigracjaDo_ method creates whole entity tables through Kreacja, runs its ALTER TABLE
 * statements, then writes the new WersjaProgramu into the Informacja record with Zapisz. Every
 * statement goes to Transakcja in its own one-element array with Serializable isolation and a
 * label naming the migration. A failed call makes the method return false at once, after the
 * earlier calls have already run and before the version is saved, so the stored version still
 * shows the previous step. The bazaMagazyn and bazaKadry parameters are read only by the 1.35.00
 * pallet backfill.
 */
using adBaza;
using System;
using System.Data.SqlClient;

namespace adBazaProdukcja
{
    /// <summary>
    /// Klasa służy do migracji bazy danych do nowszej wersji.
    /// </summary>
    internal static partial class Migracje
    {
        /// <summary>
        /// Migracja do wersji 1.30.00.
        /// </summary>
        /// <param name="inf">Informacja bazy danych.</param>
        /// <param name="bazaProdukcji">Baza produkcji.</param>
        /// <param name="bazaMagazyn">ZalvaDor.</param>
        private static bool MigracjaDo_1_30_00(Encje.Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            // Both tables are created before the version is stamped, and a false from either
            // Kreacja call ends the method before Zapisz. The stored version therefore stays below
            // 1.30.00 whenever table creation fails.
            if (!Encje.PolaWlasne.Kreacja(bazaProdukcji.Baza)) { return false; }
            if (!Encje.PolaWlasneObiektu.Kreacja(bazaProdukcji.Baza)) { return false; }

            // Setting WersjaProgramu only changes the Informacja object in memory. Zapisz on the
            // next line is what persists it, and its result becomes the method's result.
            inf.WersjaProgramu = "1.30.00";
            return inf.Zapisz(bazaProdukcji, false);
        }

        /// <summary>
        /// Migracja do wersji 1.31.00.
        /// </summary>
        /// <param name="inf">Informacja bazy danych.</param>
        /// <param name="bazaProdukcji">Baza produkcji.</param>
        /// <param name="bazaMagazyn">ZalvaDor.</param>
        private static bool MigracjaDo_1_31_00(Encje.Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            // No schema change belongs to 1.31.00. The method only advances and saves the version,
            // so a database at 1.30.00 can still pass through to 1.32.00.
            inf.WersjaProgramu = "1.31.00";
            return inf.Zapisz(bazaProdukcji, false);
        }

        /// <summary>
        /// Migracja do wersji 1.32.00.
        /// </summary>
        /// <param name="inf">Informacja bazy danych.</param>
        /// <param name="bazaProdukcji">Baza produkcji.</param>
        /// <param name="bazaMagazyn">ZalvaDor.</param>
        private static bool MigracjaDo_1_32_00(Encje.Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            //Dodanie flag własnych do pozycji zlecenia i pracowników
            Odpowiedz odpowiedzDodajFlageWlasna = new Odpowiedz();
            // FlagaWlasnaUwaga is nullable, so its DEFAULT('') applies only to rows inserted later
            // that omit the column. In SQL Server, existing PozycjaZlecenia rows get NULL in both
            // new columns.
            Zapytanie zapytanieDodajFlageWlasna = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_PozycjaZlecenia
                    ADD [FlagaWlasna_Id] [int] NULL,
                        [FlagaWlasnaUwaga] [nvarchar](max) NULL DEFAULT('')
                ");

            //Dodanie opcji do flag własnych
            Odpowiedz odpowiedzDodajOpcjeDoFlagWlasnych = new Odpowiedz();
            // Because these columns are NOT NULL with DEFAULT(0), SQL Server fills every existing
            // FlagaWlasna row with 0 for Opcja1 to Opcja3. Without the defaults the ALTER would
            // fail on a non-empty table.
            Zapytanie zapytanieDodajOpcjeDoFlagWlasnych = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_FlagaWlasna
                    ADD [Opcja1] [int] NOT NULL DEFAULT(0),
                        [Opcja2] [int] NOT NULL DEFAULT(0),
                        [Opcja3] [int] NOT NULL DEFAULT(0)
                ");

            //Dodanie relacji do flag własnych pozycji zlecenia
            Odpowiedz odpowiedzDodajRelacjeDoFlagWlasnych = new Odpowiedz();
            // WITH CHECK validates existing rows against the new foreign key. This passes because
            // FlagaWlasna_Id has just been added and is NULL on every row. The second statement
            // enables the constraint, and the batch depends on the column from the first query
            // already existing.
            Zapytanie zapytanieDodajRelacjeDoFlagWlasnych = new Zapytanie(@"
                ALTER TABLE[dbo].[_produkcjaGT_PozycjaZlecenia] WITH CHECK ADD CONSTRAINT[FK_dbo._produkcjaGT_PozycjaZlecenia_dbo.FlagaWlasna_FlagaWlasna_Id] FOREIGN KEY([FlagaWlasna_Id])
                REFERENCES[dbo].[_produkcjaGT_FlagaWlasna]([Id])

                ALTER TABLE[dbo].[_produkcjaGT_PozycjaZlecenia]
                CHECK CONSTRAINT[FK_dbo._produkcjaGT_PozycjaZlecenia_dbo.FlagaWlasna_FlagaWlasna_Id]
                ");

            //Dodanie pola RFID do pracownika
            Odpowiedz odpowiedzDodajRelacjeDoPracownika = new Odpowiedz();
            // Despite the variable name, this only adds a nullable RFID text column to Pracownik
            // and defines no constraint.
            Zapytanie zapytanieDodajRelacjeDoPracownika = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Pracownik
                    ADD [RFID] [nvarchar](max) NULL
                ");

            //Dodanie odpowiednie pól do normy
            Odpowiedz odpowiedzDodajCosDoNormy = new Odpowiedz();
            // All five Norma columns are NOT NULL with DEFAULT(0), so existing norms start with
            // every Bez flag false and both allocation settings at 0.
            Zapytanie zapytanieDodajCosDoNormy = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Norma
                    ADD [BezRW] [bit] NOT NULL DEFAULT(0),
                        [BezPW] [bit] NOT NULL DEFAULT(0),
                        [BezRWodpadow] [bit] NOT NULL DEFAULT(0),
                        [AutoPrzydzielanie] [int] NOT NULL DEFAULT(0),
                        [TrybPrzydzielania] [int] NOT NULL DEFAULT(0)
                ");

            // The order matters. The FlagaWlasna_Id column must be added by this call before the
            // foreign key call two steps later can reference it. Each statement runs in a separate
            // transaction, so a false here leaves nothing from this migration done, while a false
            // at a later step leaves the earlier columns in place.
            if (!bazaProdukcji.Baza
                .Transakcja(new Zapytanie[] { zapytanieDodajFlageWlasna }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.32.00", odpowiedzDodajFlageWlasna)) { return false; }
            if (!bazaProdukcji.Baza
                .Transakcja(new Zapytanie[] { zapytanieDodajOpcjeDoFlagWlasnych }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.32.00", odpowiedzDodajOpcjeDoFlagWlasnych)) { return false; }
            if (!bazaProdukcji.Baza
                .Transakcja(new Zapytanie[] { zapytanieDodajRelacjeDoFlagWlasnych }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.32.00", odpowiedzDodajRelacjeDoFlagWlasnych)) { return false; }
            if (!bazaProdukcji.Baza
                .Transakcja(new Zapytanie[] { zapytanieDodajRelacjeDoPracownika }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.32.00", odpowiedzDodajRelacjeDoPracownika)) { return false; }
            if (!bazaProdukcji.Baza
                .Transakcja(new Zapytanie[] { zapytanieDodajCosDoNormy }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.32.00", odpowiedzDodajCosDoNormy)) { return false; }

            inf.WersjaProgramu = "1.32.00";
            return inf.Zapisz(bazaProdukcji, false);
        }

        /// <summary>
        /// Migracja do wersji 1.33.00.
        /// </summary>
        /// <param name="inf">Informacja bazy danych.</param>
        /// <param name="bazaProdukcji">Baza produkcji.</param>
        /// <param name="bazaMagazyn">ZalvaDor.</param>
        private static bool MigracjaDo_1_33_00(Encje.Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            //Zmiana wyprodukowanego braku
            Odpowiedz odpowiedzDodajRelacjeDoOdrzutowProdukcji = new Odpowiedz();
            // Adds five nullable columns to OdrzutProdukcji, so existing rejects keep NULL in each
            // of them. Only Paleta_Id, Raportujacy_Id and Przydzial_Id receive foreign keys in the
            // next query.
            Zapytanie zapytanieDodajRelacjeDoOdrzutowProdukcji = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_OdrzutProdukcji
                    ADD [Paleta_Id] [int] NULL,
                        [KodDostawy] [nvarchar](max) NULL,
                        [DataUtworzenia] [datetime] NULL,
                        [Raportujacy_Id] [int] NULL,
                        [Przydzial_Id] [int] NULL
                ");

            Odpowiedz odpowiedzDodajRelacjeDoOdrzutowProdukcji2 = new Odpowiedz();
            // Three foreign keys in one batch point at Paleta, Pracownik and Przydzial. The Paleta
            // table does not exist before this migration's Kreacja call, so this batch has to run
            // after that table is created.
            Zapytanie zapytanieDodajRelacjeDoOdrzutowProdukcji2 = new Zapytanie(
                @"
                        ALTER TABLE [dbo].[_produkcjaGT_OdrzutProdukcji]  WITH CHECK ADD  CONSTRAINT [FK_dbo.OdrzutProdukcji_dbo.Paleta_Paleta_Id] FOREIGN KEY([Paleta_Id])
                        REFERENCES [dbo].[_produkcjaGT_Paleta] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_OdrzutProdukcji] CHECK CONSTRAINT [FK_dbo.OdrzutProdukcji_dbo.Paleta_Paleta_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_OdrzutProdukcji]  WITH CHECK ADD  CONSTRAINT [FK_dbo.OdrzutProdukcji_dbo.Pracownik_Raportujacy_Id] FOREIGN KEY([Raportujacy_Id])
                        REFERENCES [dbo].[_produkcjaGT_Pracownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_OdrzutProdukcji] CHECK CONSTRAINT [FK_dbo.OdrzutProdukcji_dbo.Pracownik_Raportujacy_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_OdrzutProdukcji]  WITH CHECK ADD  CONSTRAINT [FK_dbo.OdrzutProdukcji_dbo.Przydzial_Przydzial_Id] FOREIGN KEY([Przydzial_Id])
                        REFERENCES [dbo].[_produkcjaGT_Przydzial] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_OdrzutProdukcji] CHECK CONSTRAINT [FK_dbo.OdrzutProdukcji_dbo.Przydzial_Przydzial_Id]
                ");

            //Dodanie układu do stacji i wymaganego zadania
            Odpowiedz odpowiedzDodajUkladIWycofaneDoStacjRoboczych = new Odpowiedz();
            // Uklad, UkryjZadania and Ekran are NOT NULL with DEFAULT(0), so every existing
            // workstation gets 0 in all three.
            Zapytanie zapytanieDodajUkladIWycofaneDoStacjRoboczych = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_StacjaRobocza
                    ADD [Uklad] [int] NOT NULL DEFAULT(0),
                        [UkryjZadania] [int] NOT NULL DEFAULT(0),
                        [Ekran] [int] NOT NULL DEFAULT(0)
                ");

            //Dodanie terminu ważności do nagłówków plików
            Odpowiedz odpowiedzDodajDodatkoweDanePliki = new Odpowiedz();
            // TerminWaznosci is nullable, so existing file headers keep no expiry date.
            Zapytanie zapytanieDodajDodatkoweDanePliki = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_PlikNaglowek
                    ADD [TerminWaznosci] [datetime] NULL
                ");

            //Dodanie relacji do stanowisk
            Odpowiedz odpowiedzUzupelnienieStanowisk = new Odpowiedz();
            // Tryb defaults to 0 for existing stations. OstatniPracownik_Id and
            // OstatnieLogowaniePracownika stay NULL until written, and the column gets its foreign
            // key from the following query.
            Zapytanie zapytanieUzupelnienieStanowisk = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Stanowisko
                    ADD [Tryb] [int] NOT NULL DEFAULT(0),
                    [OstatniPracownik_Id] [int] NULL,
                    [OstatnieLogowaniePracownika] [datetime] NULL
                ");

            Odpowiedz odpowiedzUzupelnienieStanowiskDalej = new Odpowiedz();
            // References the OstatniPracownik_Id column added by the previous query, so its
            // Transakcja call must come after that one.
            Zapytanie zapytanieUzupelnienieStanowiskDalej = new Zapytanie(
                @"
                ALTER TABLE [dbo].[_produkcjaGT_Stanowisko]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Stanowisko_dbo.Pracownik_OstatniPracownik_Id] FOREIGN KEY([OstatniPracownik_Id])
                REFERENCES [dbo].[_produkcjaGT_Pracownik] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Stanowisko] CHECK CONSTRAINT [FK_dbo.Stanowisko_dbo.Pracownik_OstatniPracownik_Id]
                ");

            //Dodanie rodzaju i pracownika rejstrującego do produkcji
            Odpowiedz odpowiedzDodajRodzajDoPracownikow = new Odpowiedz();
            // Rodzaj is NOT NULL with DEFAULT(0), so every existing employee gets type 0.
            Zapytanie zapytanieDodajRodzajDoPracownikow = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Pracownik
                    ADD [Rodzaj] [int] NOT NULL DEFAULT(0)
                ");

            Odpowiedz odpowiedzDodajRaportujacegoDoProdukcji = new Odpowiedz();
            // Nullable, so existing production records have no reporting employee. The foreign key
            // for this column is created by the third query in this group.
            Zapytanie zapytanieDodajRaportujacegoDoProdukcji = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Produkcja
                    ADD [PracownikRaportujacy_Id] [int] NULL
                ");

            Odpowiedz odpowiedzDodajRaportujacegoDoProdukcji2 = new Odpowiedz();
            // This constraint is on StacjaRobocza_Id, a column this migration does not add, so the
            // column must already exist in Produkcja. WITH CHECK makes the ALTER fail if any
            // existing row holds a non-NULL station id with no matching StacjaRobocza row.
            Zapytanie zapytanieDodajRaportujacegoDoProdukcji2 = new Zapytanie(
                @"
                ALTER TABLE [dbo].[_produkcjaGT_Produkcja]  WITH CHECK ADD  CONSTRAINT [FK_dbo._produkcjaGT_Produkcja_dbo.StacjaRobocza_StacjaRobocza_Id] FOREIGN KEY([StacjaRobocza_Id])
                REFERENCES [dbo].[_produkcjaGT_StacjaRobocza] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Produkcja] CHECK CONSTRAINT [FK_dbo._produkcjaGT_Produkcja_dbo.StacjaRobocza_StacjaRobocza_Id]
                ");

            Odpowiedz odpowiedzDodajRaportujacegoDoProdukcji3 = new Odpowiedz();
            // Depends on the PracownikRaportujacy_Id column, so it runs last of the 1.33.00
            // statements, after that column is added.
            Zapytanie zapytanieDodajRaportujacegoDoProdukcji3 = new Zapytanie(
                @"
                    ALTER TABLE [dbo].[_produkcjaGT_Produkcja]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Produkcja_dbo.Pracownik_PracownikRaportujacy_Id] FOREIGN KEY([PracownikRaportujacy_Id])
                    REFERENCES [dbo].[_produkcjaGT_Pracownik] ([Id])

                    ALTER TABLE [dbo].[_produkcjaGT_Produkcja] CHECK CONSTRAINT [FK_dbo.Produkcja_dbo.Pracownik_PracownikRaportujacy_Id]
                ");

            //Utworzenie n nowych tabel
            if (!Encje.Paleta
                .Kreacja(bazaProdukcji.Baza)) { return false; }
            // The new tables are created before any ALTER in this migration, which the Paleta
            // foreign key on OdrzutProdukcji needs. A failed Kreacja returns false before any
            // column in this version is added.
            if (!Encje.PozycjaPalety
                .Kreacja(bazaProdukcji.Baza)) { return false; }
            if (!Encje.Stempel
                .Kreacja(bazaProdukcji.Baza)) { return false; }

            // Columns are always added before the foreign key batch that names them. The reject
            // columns come before the reject keys, the Stanowisko columns come before the
            // OstatniPracownik key, and PracownikRaportujacy_Id comes before its key.
            if (!bazaProdukcji.Baza
                .Transakcja(new Zapytanie[] { zapytanieDodajRelacjeDoOdrzutowProdukcji }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.33.00", odpowiedzDodajRelacjeDoOdrzutowProdukcji)) { return false; }
            // Runs after Paleta was created above, so the Paleta_Id reference can be resolved.
            if (!bazaProdukcji.Baza
                .Transakcja(new Zapytanie[] { zapytanieDodajRelacjeDoOdrzutowProdukcji2 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.33.00", odpowiedzDodajRelacjeDoOdrzutowProdukcji2)) { return false; }
            if (!bazaProdukcji.Baza
                .Transakcja(new Zapytanie[] { zapytanieDodajUkladIWycofaneDoStacjRoboczych }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.33.00", odpowiedzDodajUkladIWycofaneDoStacjRoboczych)) { return false; }
            if (!bazaProdukcji.Baza
                .Transakcja(new Zapytanie[] { zapytanieDodajDodatkoweDanePliki }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.33.00", odpowiedzDodajDodatkoweDanePliki)) { return false; }
            if (!bazaProdukcji.Baza
                .Transakcja(new Zapytanie[] { zapytanieUzupelnienieStanowisk }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.33.00", odpowiedzUzupelnienieStanowisk)) { return false; }
            if (!bazaProdukcji.Baza
                .Transakcja(new Zapytanie[] { zapytanieDodajRodzajDoPracownikow }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.33.00", odpowiedzDodajRodzajDoPracownikow)) { return false; }
            if (!bazaProdukcji.Baza
                .Transakcja(new Zapytanie[] { zapytanieDodajRaportujacegoDoProdukcji }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.33.00", odpowiedzDodajRaportujacegoDoProdukcji)) { return false; }
            if (!bazaProdukcji.Baza
                .Transakcja(new Zapytanie[] { zapytanieDodajRaportujacegoDoProdukcji2 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.33.00", odpowiedzDodajRaportujacegoDoProdukcji2)) { return false; }
            if (!bazaProdukcji.Baza
                .Transakcja(new Zapytanie[] { zapytanieUzupelnienieStanowiskDalej }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.33.00", odpowiedzUzupelnienieStanowiskDalej)) { return false; }
            if (!bazaProdukcji.Baza
                .Transakcja(new Zapytanie[] { zapytanieDodajRaportujacegoDoProdukcji3 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.33.00", odpowiedzDodajRaportujacegoDoProdukcji3)) { return false; }

            inf.WersjaProgramu = "1.33.00";
            return inf.Zapisz(bazaProdukcji, false);
        }

        /// <summary>
        /// Migracja do wersji 1.34.00.
        /// </summary>
        /// <param name="inf">Informacja bazy danych.</param>
        /// <param name="bazaProdukcji">Baza produkcji.</param>
        /// <param name="bazaMagazyn">ZalvaDor.</param>
        private static bool MigracjaDo_1_34_00(Encje.Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            //Dodanie sposobu pakowania że wzorca pakowania po zmianie na grupę dokumentów PZ-y
            Odpowiedz odpowiedzDodajUkladIWycofaneDoStacjRoboczych = new Odpowiedz();
            // Despite the variable name reused from 1.33.00, this adds a nullable
            // SposobPakowania_Id column to Paleta.
            Zapytanie zapytanieDodajUkladIWycofaneDoStacjRoboczych = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Paleta
                    ADD [SposobPakowania_Id] [int] NULL
                ");

            Odpowiedz odpowiedzDodajUkladIWycofaneDoStacjRoboczych2 = new Odpowiedz();
            // References the PakowanieWyrobu table, so the Kreacja call for that table below must
            // succeed before this query's Transakcja call.
            Zapytanie zapytanieDodajUkladIWycofaneDoStacjRoboczych2 = new Zapytanie(
                @"
                    ALTER TABLE [dbo].[_produkcjaGT_Paleta]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Paleta_dbo.Paleta_SposobPakowania_Id] FOREIGN KEY([SposobPakowania_Id])
                    REFERENCES [dbo].[_produkcjaGT_PakowanieWyrobu] ([Id])

                    ALTER TABLE [dbo].[_produkcjaGT_Paleta] CHECK CONSTRAINT [FK_dbo.Paleta_dbo.Paleta_SposobPakowania_Id]
                ");

            //Relacje dokumentu do brakow z produkcji
            Odpowiedz odpowiedzRelacjeDokumentuDoBrakowZProdukcji = new Odpowiedz();
            // Dokument_Id and DokumentNrPelny are nullable and get no foreign key, so the link to
            // the document is stored only as an id and a text number.
            Zapytanie zapytanieRelacjeDokumentuDoBrakowZProdukcji = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_OdrzutProdukcji
                    ADD [Dokument_Id] [int] NULL,
                        [DokumentNrPelny] [nvarchar](max) NULL
                ");

            Odpowiedz odpowiedzRelacjeDoPozycjiZKH = new Odpowiedz();
            // Adds the DoPozycjaDokumentu_Id link on order positions. The 1.35.00 backfill reads
            // it through PozycjaZlecenia.DoPozycjaDokumentu to find each pallet's document and
            // contractor.
            Zapytanie zapytanieRelacjeDoPozycjiZKH = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_PozycjaZlecenia
                    ADD [DoPozycjaDokumentu_Id] [int] NULL
                ");

            //Utworzenie nowych tabel
            if (!Encje.PakowanieWyrobu
                .Kreacja(bazaProdukcji.Baza)) { return false; }


            // The column is added before the SposobPakowania foreign key that needs it. Both run
            // after PakowanieWyrobu has been created.
            if (!bazaProdukcji.Baza
                .Transakcja(new Zapytanie[] { zapytanieDodajUkladIWycofaneDoStacjRoboczych }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.34.00", odpowiedzDodajUkladIWycofaneDoStacjRoboczych)) { return false; }
            if (!bazaProdukcji.Baza
                .Transakcja(new Zapytanie[] { zapytanieDodajUkladIWycofaneDoStacjRoboczych2 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.34.00", odpowiedzDodajUkladIWycofaneDoStacjRoboczych2)) { return false; }
            if (!bazaProdukcji.Baza
                .Transakcja(new Zapytanie[] { zapytanieRelacjeDokumentuDoBrakowZProdukcji }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.34.00", odpowiedzRelacjeDokumentuDoBrakowZProdukcji)) { return false; }
            if (!bazaProdukcji.Baza
                .Transakcja(new Zapytanie[] { zapytanieRelacjeDoPozycjiZKH }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.33.00", odpowiedzRelacjeDoPozycjiZKH)) { return false; }

            inf.WersjaProgramu = "1.34.00";
            return inf.Zapisz(bazaProdukcji, false);
        }

        /// <summary>
        /// Migracja do wersji 1.35.00
        /// </summary>
        /// <param name="inf">Informacja bazy danych.</param>
        /// <param name="bazaProdukcji">Baza produkcji.</param>
        /// <param name="bazaMagazyn">ZalvaDor.</param>
        private static bool MigracjaDo_1_35_00(Encje.Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            //Dodawanie danych kodu RFID do tabeli uzytkownika
            Odpowiedz odpowiedzDodajeKodRFIDDoTabeliUzytkownika = new Odpowiedz();
            // Adds a nullable RFID text column to Uzytkownik, the same column shape 1.32.00 gave
            // Pracownik.
            Zapytanie zapytanieDodajeKodRFIDDoTabeliUzytkownika = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Uzytkownik
                    ADD [RFID] [nvarchar](max) NULL
                ");

            //Dodanie relacji do normy
            Odpowiedz odpowiedzDodajeRelacjeDoNormy = new Odpowiedz();
            // Nullable columns start as NULL on existing norms. The NOT NULL ones are filled from
            // their defaults: RejestracjaFaktow 0, WagaKosztu 100 and MnoznikUslugi 1. For
            // example, an existing norm ends up with a cost weight of 100.0000 and a service
            // multiplier of 1.0000. None of these id columns gets a foreign key here.
            Zapytanie zapytanieDodajeRelacjeDoNormy = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Norma
                    ADD [WzorWydruku_Id] [int] NULL,
                        [WzorWydrukuPalet_Id] [int] NULL,
                        [KategoriaDokPW] [int] NULL,
                        [KategoriaDokRW] [int] NULL,
                        [KategoriaDokRWo] [int] NULL,
                        [DokumentDefiniowalnyPW] [int] NULL,
                        [DokumentDefiniowalnyRW] [int] NULL,
                        [DokumentDefiniowalnyRWo] [int] NULL,
                        [RejestracjaFaktow] [int] NOT NULL DEFAULT(0),
                        [WagaKosztu] [decimal](16, 4) NOT NULL DEFAULT(100),
                        [RodzinaWyrobu_Id] [int] NULL,
                        [Usluga_Id] [int] NULL,
                        [MnoznikUslugi] [decimal](16, 4) NOT NULL DEFAULT(1)
                ");

            //Dodanie typu obiektu do numeratorów
            Odpowiedz odpowiedzDodajeTypPrzedmiotuDoNumeratorow = new Odpowiedz();
            // Every existing numerator is given TypObiektu 10 by the NOT NULL default.
            Zapytanie zapytanieDodajeTypPrzedmiotuDoNumeratorow = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Numerator
                    ADD [TypObiektu] [int] NOT NULL DEFAULT(10)
                ");

            //Dodanie czynnika wagowego do palet
            Odpowiedz odpowiedzDodajeCzynnikWagowyDoPalety = new Odpowiedz();
            // Existing pallets get WagaKosztuPalety 100. DokumentZK_Id, DokumentZKNrPelny and
            // Kontrahent_Id start as NULL, and the backfill loop below sets the ZK document and
            // contractor from each pallet's allocation.
            Zapytanie zapytanieDodajeCzynnikWagowyDoPalety = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Paleta
                    ADD [WagaKosztuPalety] [decimal](16, 4) NOT NULL DEFAULT(100),
                        [DokumentZK_Id] [int] NULL,
                        [DokumentZKNrPelny] [nvarchar](max) NULL,
                        [Kontrahent_Id] [int] NULL
                ");

            //Dodanie rejestracji faktów do stanowisk roboczych
            Odpowiedz dodajRejstracjeFaktowDoStanowisk = new Odpowiedz();
            // RejestracjaFaktow on Stanowisko defaults to 0 for existing stations, matching the
            // default on Norma.
            Zapytanie zapytanieDodajRejstracjeFaktowDoStanowisk = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Stanowisko
                    ADD [RejestracjaFaktow] [int] NOT NULL DEFAULT(0)
                ");

            //Dodanie relacji do norma obecnej w palecie
            Odpowiedz odpowiedzDodajRelacjeDoNormStanuPalety = new Odpowiedz();
            // Adds the column that the backfill fills from the allocation's norm. Its foreign key
            // to Norma is created by the next query.
            Zapytanie zapytanieDodajRelacjeDoNormStanuPalety = new Zapytanie(
                @"
                ALTER TABLE _produkcjaGT_Paleta
                    ADD [NormaProdukcjiPalety_Id] [int] NULL
                ");

            Odpowiedz odpowiedzDodajRelacjeDoNormStanuPalety2 = new Odpowiedz();
            // WITH CHECK passes because the column was just added and is NULL on every pallet.
            Zapytanie zapytanieDodajRelacjeDoNormStanuPalety2 = new Zapytanie(
                @"
                    ALTER TABLE [dbo].[_produkcjaGT_Paleta]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Paleta_dbo.Paleta_NormaProdukcjiPalety_Id] FOREIGN KEY([NormaProdukcjiPalety_Id])
                    REFERENCES [dbo].[_produkcjaGT_Norma] ([Id])

                    ALTER TABLE [dbo].[_produkcjaGT_Paleta] CHECK CONSTRAINT [FK_dbo.Paleta_dbo.Paleta_NormaProdukcjiPalety_Id]
                ");



            // All seven schema changes run before the pallet backfill below, so the pallet columns
            // it sets are already present. Any false ends the migration before the backfill and
            // before the version is saved.
            if (!bazaProdukcji.Baza
                .Transakcja(new Zapytanie[] { zapytanieDodajeKodRFIDDoTabeliUzytkownika }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.35.00", odpowiedzDodajeKodRFIDDoTabeliUzytkownika)) { return false; }
            if (!bazaProdukcji.Baza
                .Transakcja(new Zapytanie[] { zapytanieDodajeRelacjeDoNormy }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.35.00", odpowiedzDodajeRelacjeDoNormy)) { return false; }
            if (!bazaProdukcji.Baza
                .Transakcja(new Zapytanie[] { zapytanieDodajeTypPrzedmiotuDoNumeratorow }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.35.00", odpowiedzDodajeTypPrzedmiotuDoNumeratorow)) { return false; }
            if (!bazaProdukcji.Baza
                .Transakcja(new Zapytanie[] { zapytanieDodajeCzynnikWagowyDoPalety }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.35.00", odpowiedzDodajeCzynnikWagowyDoPalety)) { return false; }
            if (!bazaProdukcji.Baza
                .Transakcja(new Zapytanie[] { zapytanieDodajRejstracjeFaktowDoStanowisk }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.35.00", dodajRejstracjeFaktowDoStanowisk)) { return false; }
            if (!bazaProdukcji.Baza
                .Transakcja(new Zapytanie[] { zapytanieDodajRelacjeDoNormStanuPalety }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.35.00", odpowiedzDodajRelacjeDoNormStanuPalety)) { return false; }
            if (!bazaProdukcji.Baza
                .Transakcja(new Zapytanie[] { zapytanieDodajRelacjeDoNormStanuPalety2 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.35.00", odpowiedzDodajRelacjeDoNormStanuPalety2)) { return false; }

            // This assignment stays in memory until Zapisz at the end, so a failure before then
            // does not record 1.35.00.
            inf.WersjaProgramu = "1.35.00";

            //Uzupelanienie norm palety, zk i kh
            Encje.Paleta.Wczytaj_Wszystkie(out Encje.Paleta[] wszystkiePalety, bazaProdukcji, bazaMagazyn, bazaKadry);

            // Iterates the pallets loaded by Wczytaj_Wszystkie, which is the only use of
            // bazaMagazyn and bazaKadry in these migrations. Each pallet is saved on its own
            // inside the loop rather than in one transaction.
            foreach (Encje.Paleta p in wszystkiePalety)
            {
                // The null-conditional gives a pallet without an allocation a null norm. A pallet
                // allocated with norm N gets N.
                p.NormaProdukcjiPalety = p.Przydzial?.NormaProdukcji;
                // The ZK document and contractor are set only when the pallet has an allocation
                // whose order position links to a document position. Otherwise those two
                // properties keep the values they were loaded with.
                if (p.Przydzial != null && p.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu != null)
                {
                    // The ZK document is the Handlowy document owning the linked position, and the
                    // contractor is that document's Platnik.
                    p.DokumentZK = p.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu.Handlowy;
                    p.Kontrahent = p.Przydzial.PozycjaZlecenia.DoPozycjaDokumentu.Handlowy.Platnik;
                }

                // Saves the norm, ZK and contractor for this pallet. Its return value is not
                // checked, so the loop always continues to the next pallet.
                p.ZapiszTylkoNormeZKiKh(null);
            }

            // The version reaches the database only after every pallet has been processed, and the
            // result of Zapisz is the migration's result.
            return inf.Zapisz(bazaProdukcji, false);
        }
    }
}

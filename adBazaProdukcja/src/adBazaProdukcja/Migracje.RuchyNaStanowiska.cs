/*
 * Upgrades the production database schema in two steps, to version 1.28.00 and then 1.29.00. Each
 * step sends its ALTER TABLE batches one by one through bazaProdukcji.Baza.Transakcja, each as its
 * own serializable transaction, and returns false at the first batch that fails. Because the
 * batches are separate transactions, a failure part-way does not undo batches that already ran.
 * After the column changes, the entity Kreacja calls run. Only when every step succeeds is the new
 * version written to inf and saved, so a failed step leaves the stored version unchanged.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using adBaza;
using tordeTo;
using adBazaProdukcja.Encje;

namespace adBazaProdukcja
{
    static partial class Migracje
    {
        /// <summary>
        /// Runs the 1.28.00 schema changes in a fixed order: six column batches, one batch of
        /// foreign keys, six Kreacja calls, and finally the version record. The foreign key batch
        /// refers to columns added by the first, fifth and sixth batches, so those batches must
        /// stay ahead of it.
        /// </summary>
        private static bool MigracjaDo_1_28_00(Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            // Each batch gets a fresh Odpowiedz, which is handed to Transakcja alongside the
            // query. Here NadPrzydzial_Id and Sparowany_Id are added as plain nullable ints. They
            // only become links back into _produkcjaGT_Przydzial when batch eight adds the foreign
            // keys.
            var odp1 = new Odpowiedz();
            if (!bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Przydzial
                ADD [NadPrzydzial_Id] [int] NULL,
                    [StanMaszynyPrzyStarcie] [nvarchar](max) NULL,
                    [Sparowany_Id] [int] NULL
                ", new SqlParameter[0], false, false) }, IsolationLevel.Serializable, "Produkcja migracja 1.28.00", odp1))
                return false;

            // Status is NOT NULL with DEFAULT (0), so every row already in the table is filled
            // with 0 when the column is added. SQL Server would reject a NOT NULL column without a
            // default on a table that already has rows.
            var odp2 = new Odpowiedz();
            if (!bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"
                ALTER TABLE _produkcjaGT_LogSerwisowy
                ADD [Status] [int] NOT NULL DEFAULT (0)
                ", new SqlParameter[0], false, false) }, IsolationLevel.Serializable, "Produkcja migracja 1.28.00", odp2))
                return false;

            // Both columns are nullable, so workstations that already exist keep NULL until the
            // program writes them.
            var odp3 = new Odpowiedz();
            if (!bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Stanowisko
                ADD [OstatniStanMaszyny] [nvarchar](max) NULL,
                    [OstatniStanMaszynyData] [datetime] NULL
                ", new SqlParameter[0], false, false) }, IsolationLevel.Serializable, "Produkcja migracja 1.28.00", odp3))
                return false;

            var odp4 = new Odpowiedz();
            if (!bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"
                ALTER TABLE _produkcjaGT_StacjaRobocza
                ADD [DrukarkaEtykiet] [nvarchar](max) NULL
                ", new SqlParameter[0], false, false) }, IsolationLevel.Serializable, "Produkcja migracja 1.28.00", odp4))
                return false;

            // The three NOT NULL columns get a default of 0. For example, an existing production
            // row ends up with FlagaDrukowania 0, IloscNaWydruku 0.0000, IloscNaWydruku2 0.0000,
            // and NULL in DataWydruku and StacjaRoboczaWydruku_Id. StacjaRoboczaWydruku_Id is tied
            // to _produkcjaGT_StacjaRobocza by batch eight.
            var odp5 = new Odpowiedz();
            if (!bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Produkcja
                ADD [FlagaDrukowania] [int] NOT NULL DEFAULT (0),
                    [DataWydruku] [datetime] NULL,
                    [StacjaRoboczaWydruku_Id] [int] NULL,
                    [IloscNaWydruku] [decimal](16, 4) NOT NULL DEFAULT(0),
                    [IloscNaWydruku2] [decimal](16, 4) NOT NULL DEFAULT(0)
                ", new SqlParameter[0], false, false) }, IsolationLevel.Serializable, "Produkcja migracja 1.28.00", odp5))
                return false;

            // NadPozycjaZlecenia_Id points back into the same table. Batch eight adds that foreign
            // key under a name that lacks the _produkcjaGT_ prefix the other constraints in the
            // batch use.
            var odp6 = new Odpowiedz();
            if (!bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"
                ALTER TABLE _produkcjaGT_PozycjaZlecenia
                ADD [NadPozycjaZlecenia_Id] [int] NULL
                ", new SqlParameter[0], false, false) }, IsolationLevel.Serializable, "Produkcja migracja 1.28.00", odp6))
                return false;

            var odp7 = new Odpowiedz();
            if (!bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"
                ALTER TABLE _produkcjaGT_PlikNaglowek
                    ADD [Buforowanie] [bit] NOT NULL DEFAULT(0)
                ", new SqlParameter[0], false, false) }, IsolationLevel.Serializable, "Produkcja migracja 1.28.00", odp7))
                return false;

            // All the foreign keys go in one batch. WITH CHECK makes SQL Server check the rows
            // already in each table, so one orphaned value in any listed column makes the batch
            // fail and the method return false. The constraint names are fixed, so running the
            // batch again on a database that already has them fails on the duplicate names.
            var odp8 = new Odpowiedz();
            if (!bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"
                ALTER TABLE [dbo].[_produkcjaGT_Hala]  WITH CHECK ADD  CONSTRAINT [FK_dbo._produkcjaGT_Hala_dbo.Lokalizacja_Lokalizacja_Id] FOREIGN KEY([Lokalizacja_Id])
                REFERENCES [dbo].[_produkcjaGT_Lokalizacja] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Hala] CHECK CONSTRAINT [FK_dbo._produkcjaGT_Hala_dbo.Lokalizacja_Lokalizacja_Id]


                ALTER TABLE [dbo].[_produkcjaGT_Norma]  WITH CHECK ADD  CONSTRAINT [FK_dbo._produkcjaGT_Norma_dbo.Stanowisko_DomyslnaBrygada_Id] FOREIGN KEY([DomyslnaBrygada_Id])
                REFERENCES [dbo].[_produkcjaGT_Stanowisko] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Norma] CHECK CONSTRAINT [FK_dbo._produkcjaGT_Norma_dbo.Stanowisko_DomyslnaBrygada_Id]


                ALTER TABLE [dbo].[_produkcjaGT_PozycjaNormy]  WITH CHECK ADD  CONSTRAINT [FK_dbo._produkcjaGT_PozycjaNormy_dbo.Norma_Norma_Id] FOREIGN KEY([Norma_Id])
                REFERENCES [dbo].[_produkcjaGT_Norma] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_PozycjaNormy] CHECK CONSTRAINT [FK_dbo._produkcjaGT_PozycjaNormy_dbo.Norma_Norma_Id]


                ALTER TABLE [dbo].[_produkcjaGT_PozycjaZlecenia]  WITH CHECK ADD  CONSTRAINT [FK_dbo._produkcjaGT_PozycjaZlecenia_dbo.Hala_Hala_Id] FOREIGN KEY([Hala_Id])
                REFERENCES [dbo].[_produkcjaGT_Hala] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_PozycjaZlecenia] CHECK CONSTRAINT [FK_dbo._produkcjaGT_PozycjaZlecenia_dbo.Hala_Hala_Id]


                ALTER TABLE [dbo].[_produkcjaGT_Przydzial]  WITH CHECK ADD  CONSTRAINT [FK_dbo._produkcjaGT_Przydzial_dbo.FlagaWlasna_FlagaWlasna_Id] FOREIGN KEY([FlagaWlasna_Id])
                REFERENCES [dbo].[_produkcjaGT_FlagaWlasna] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Przydzial] CHECK CONSTRAINT [FK_dbo._produkcjaGT_Przydzial_dbo.FlagaWlasna_FlagaWlasna_Id]


                ALTER TABLE [dbo].[_produkcjaGT_Przydzial]  WITH CHECK ADD  CONSTRAINT [FK_dbo._produkcjaGT_Przydzial_dbo.Hala_Hala_Id] FOREIGN KEY([Hala_Id])
                REFERENCES [dbo].[_produkcjaGT_Hala] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Przydzial] CHECK CONSTRAINT [FK_dbo._produkcjaGT_Przydzial_dbo.Hala_Hala_Id]


                ALTER TABLE [dbo].[_produkcjaGT_Przydzial]  WITH CHECK ADD  CONSTRAINT [FK_dbo._produkcjaGT_Przydzial_dbo.Przydzial_NadPrzydzial_Id] FOREIGN KEY([NadPrzydzial_Id])
                REFERENCES [dbo].[_produkcjaGT_Przydzial] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Przydzial] CHECK CONSTRAINT [FK_dbo._produkcjaGT_Przydzial_dbo.Przydzial_NadPrzydzial_Id]


                ALTER TABLE [dbo].[_produkcjaGT_Przydzial]  WITH CHECK ADD  CONSTRAINT [FK_dbo._produkcjaGT_Przydzial_dbo.Przydzial_Sparowany_Id] FOREIGN KEY([Sparowany_Id])
                REFERENCES [dbo].[_produkcjaGT_Przydzial] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Przydzial] CHECK CONSTRAINT [FK_dbo._produkcjaGT_Przydzial_dbo.Przydzial_Sparowany_Id]


                ALTER TABLE [dbo].[_produkcjaGT_Stanowisko]  WITH CHECK ADD  CONSTRAINT [FK_dbo._produkcjaGT_Stanowisko_dbo.Hala_Hala_Id] FOREIGN KEY([Hala_Id])
                REFERENCES [dbo].[_produkcjaGT_Hala] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Stanowisko] CHECK CONSTRAINT [FK_dbo._produkcjaGT_Stanowisko_dbo.Hala_Hala_Id]


                ALTER TABLE [dbo].[_produkcjaGT_Stanowisko]  WITH CHECK ADD  CONSTRAINT [FK_dbo._produkcjaGT_Stanowisko_dbo.Pracownik_Pracownik20_Id] FOREIGN KEY([Pracownik20_Id])
                REFERENCES [dbo].[_produkcjaGT_Pracownik] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Stanowisko] CHECK CONSTRAINT [FK_dbo._produkcjaGT_Stanowisko_dbo.Pracownik_Pracownik20_Id]


                ALTER TABLE [dbo].[_produkcjaGT_Stanowisko]  WITH CHECK ADD  CONSTRAINT [FK_dbo._produkcjaGT_Stanowisko_dbo.Pracownik_Pracownik30_Id] FOREIGN KEY([Pracownik30_Id])
                REFERENCES [dbo].[_produkcjaGT_Pracownik] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Stanowisko] CHECK CONSTRAINT [FK_dbo._produkcjaGT_Stanowisko_dbo.Pracownik_Pracownik30_Id]


                ALTER TABLE [dbo].[_produkcjaGT_Stanowisko]  WITH CHECK ADD  CONSTRAINT [FK_dbo._produkcjaGT_Stanowisko_dbo.Pracownik_Pracownik40_Id] FOREIGN KEY([Pracownik40_Id])
                REFERENCES [dbo].[_produkcjaGT_Pracownik] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Stanowisko] CHECK CONSTRAINT [FK_dbo._produkcjaGT_Stanowisko_dbo.Pracownik_Pracownik40_Id]

                ALTER TABLE [dbo].[_produkcjaGT_Produkcja]  WITH CHECK ADD  CONSTRAINT [FK_dbo._produkcjaGT_Produkcja_dbo.StacjaRobocza_StacjaRoboczaWydruku_Id] FOREIGN KEY([StacjaRoboczaWydruku_Id])
                REFERENCES [dbo].[_produkcjaGT_StacjaRobocza] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Produkcja] CHECK CONSTRAINT [FK_dbo._produkcjaGT_Produkcja_dbo.StacjaRobocza_StacjaRoboczaWydruku_Id]
                
                ALTER TABLE [dbo].[_produkcjaGT_PozycjaZlecenia]  WITH CHECK ADD  CONSTRAINT [FK_dbo.PozycjaZlecenia_dbo.PozycjaZlecenia_NadPozycjaZlecenia_Id] FOREIGN KEY([NadPozycjaZlecenia_Id])
                REFERENCES [dbo].[_produkcjaGT_PozycjaZlecenia] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_PozycjaZlecenia] CHECK CONSTRAINT [FK_dbo.PozycjaZlecenia_dbo.PozycjaZlecenia_NadPozycjaZlecenia_Id]
                ", new SqlParameter[0], false, false) }, IsolationLevel.Serializable, "Produkcja migracja 1.28.00", odp8))
                return false;

            // The Kreacja calls run only after all the ALTER batches have succeeded. Each one gets
            // the same Baza, and a false result stops the migration before the version is
            // recorded.
            if (!EtykietaPozycjiZlecenia.Kreacja(bazaProdukcji.Baza))
                return false;
            
            // Each later call runs only if every earlier one succeeded. Keep that in mind when
            // adding or reordering calls.
            if (!ParaStanowisk.Kreacja(bazaProdukcji.Baza))
                return false;

            if (!WzorWydruku.Kreacja(bazaProdukcji.Baza))
                return false;

            if (!RuchNaStanowisko.Kreacja(bazaProdukcji.Baza))
                return false;

            if (!PozycjaRuchuNaStanowisko.Kreacja(bazaProdukcji.Baza))
                return false;

            if (!StanMagazynowyStanowiska.Kreacja(bazaProdukcji.Baza))
                return false;

            // The version is set in memory only after every schema step has passed. Its
            // persistence depends on the Zapisz result, which becomes the method's return value.
            inf.WersjaProgramu = "1.28.00";
            return inf.Zapisz(bazaProdukcji, false);
        }

        /// <summary>
        /// Runs the 1.29.00 schema changes: three column batches, one Kreacja call, then the
        /// version record. It uses the same stop-at-first-failure pattern as the 1.28.00 step.
        /// </summary>
        private static bool MigracjaDo_1_29_00(Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            // Both quantity columns are NOT NULL with DEFAULT(0), so existing label rows start
            // with 0.0000 in each column.
            var odp1 = new Odpowiedz();
            if (!bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"
                ALTER TABLE _produkcjaGT_EtykietaPozycjiZlecenia
                ADD [IloscNaWydruku] [decimal](16, 4) NOT NULL DEFAULT(0),
                    [IloscNaWydruku2] [decimal](16, 4) NOT NULL DEFAULT(0)
                ", new SqlParameter[0], false, false) }, IsolationLevel.Serializable, "Produkcja migracja 1.29.00", odp1))
                return false;

            // DEFAULT GETDATE() fills every row already in the table with the moment the migration
            // runs. For example, an allocation created long before the upgrade gets the upgrade's
            // timestamp in TerminZP, not a value derived from its own data. New rows inserted
            // without TerminZP get the insert time.
            var odp2 = new Odpowiedz();
            if (!bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Przydzial
                ADD TerminZP datetime NOT NULL DEFAULT GETDATE()    
                ", new SqlParameter[0], false, false) }, IsolationLevel.Serializable, "Produkcja migracja 1.29.00", odp2))
                return false;

            // Nullable, so existing standards keep NULL here until they are edited.
            var odp3 = new Odpowiedz();
            if (!bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Norma
                ADD [DodatkowyOpis] [nvarchar](max) NULL
                ", new SqlParameter[0], false, false) }, IsolationLevel.Serializable, "Produkcja migracja 1.29.00", odp3))
                return false;

            // This creation step runs only after the three column batches above have succeeded.
            if (!StanowiskoElementMasowy.Kreacja(bazaProdukcji.Baza))
                return false;

            // As in 1.28.00, the version string changes only after every step has passed, and the
            // method returns what Zapisz reports.
            inf.WersjaProgramu = "1.29.00";
            return inf.Zapisz(bazaProdukcji, false);
        }
    }
}

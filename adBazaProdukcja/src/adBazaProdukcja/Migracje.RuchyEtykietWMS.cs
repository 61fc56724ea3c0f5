/*
 * Upgrades the production database schema to version 1.48.00 as one step of the static partial
 * Migracje class. It first lets RuchEtykietyWMS create its own storage, then runs seven SQL
 * batches in a fixed order: new columns on the norm, employee and four WMS-tracked tables,
 * followed by foreign keys and indexes. Each batch goes to its own Transakcja call at Serializable
 * isolation, and a failed step skips every later one. Only when all steps succeed is the stored
 * program version set to 1.48.00 and saved.
 */
using adBaza;
using adBazaProdukcja.Encje;
using tordeTo;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace adBazaProdukcja
{
    static partial class Migracje
    {
        /// <summary>
        /// Returns true only if every schema step and the final version save succeed; any false
        /// result leaves the stored version unchanged.
        /// </summary>
        static private bool MigracjaDo_1_48_00(Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            // The label-movement storage is created before any ALTER runs, so a failure here stops
            // the migration with no column changes made.
            if (!RuchEtykietyWMS.Kreacja(bazaProdukcji.Baza))
                return false;
            // Each batch has its own Odpowiedz so the result of one step is kept apart from the
            // others.
            Odpowiedz odp1 = new Odpowiedz();
            // Adding a NOT NULL column with DEFAULT(0) lets SQL Server fill existing rows with 0,
            // so the ALTER works on tables that already hold data; the nullable column needs no
            // default.
            Zapytanie zap1 = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Norma
                    ADD [MagazynPW_Id] [int] NULL,
                        [KorygowanieSkladnikowEx] [int] NOT NULL DEFAULT(0)
                ");
            Odpowiedz odp2 = new Odpowiedz();
            // Existing employees get Archiwalny = 0 through the default when the column is added.
            Zapytanie zap2 = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Pracownik
                    ADD [Archiwalny] [bit] NOT NULL DEFAULT (0)
                ");
            Odpowiedz odp3 = new Odpowiedz();
            // The same five WMS columns are added to four tables (production, order-item label,
            // sticker, pallet), so the set must stay the same across these four batches.
            Zapytanie zap3 = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Produkcja
                    ADD [WMS_StatusEx] [int] NOT NULL DEFAULT(0),
                        [WMS_NrOryginalu] [nvarchar](max) NULL,
                        [WMS_Opakowanie_Id] [int] NULL,
                        [WMS_IloscOpakowania] [decimal](16, 4) NULL,
                        [WMS_SposobPakowania_Id] [int] NULL
                ");
            Odpowiedz odp4 = new Odpowiedz();
            // Matches the production batch column for column; the foreign key in the seventh batch
            // relies on WMS_SposobPakowania_Id existing here.
            Zapytanie zap4 = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_EtykietaPozycjiZlecenia
                    ADD [WMS_StatusEx] [int] NOT NULL DEFAULT(0),
                        [WMS_NrOryginalu] [nvarchar](max) NULL,
                        [WMS_Opakowanie_Id] [int] NULL,
                        [WMS_IloscOpakowania] [decimal](16, 4) NULL,
                        [WMS_SposobPakowania_Id] [int] NULL
                ");
            Odpowiedz odp5 = new Odpowiedz();
            Zapytanie zap5 = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Naklejka
                    ADD [WMS_StatusEx] [int] NOT NULL DEFAULT(0),
                        [WMS_NrOryginalu] [nvarchar](max) NULL,
                        [WMS_Opakowanie_Id] [int] NULL,
                        [WMS_IloscOpakowania] [decimal](16, 4) NULL,
                        [WMS_SposobPakowania_Id] [int] NULL
                ");
            Odpowiedz odp6 = new Odpowiedz();
            Zapytanie zap6 = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Paleta
                    ADD [WMS_StatusEx] [int] NOT NULL DEFAULT(0),
                        [WMS_NrOryginalu] [nvarchar](max) NULL,
                        [WMS_Opakowanie_Id] [int] NULL,
                        [WMS_IloscOpakowania] [decimal](16, 4) NULL,
                        [WMS_SposobPakowania_Id] [int] NULL
                ");
            Odpowiedz odp7 = new Odpowiedz();
            // Must run last because it adds foreign keys on the WMS_SposobPakowania_Id columns
            // created by the four previous batches. WITH CHECK validates existing rows, which
            // passes because the new columns are all NULL and NULL keys are not checked. The batch
            // also creates nonclustered indexes on the Rodzaj, Status and Hala_Id columns of
            // _produkcjaGT_LokalizacjaWMS and on WMS_Status in four tables.
            Zapytanie zap7 = new Zapytanie(@"
                ALTER TABLE [dbo].[_produkcjaGT_Produkcja]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Produkcja_dbo.PakowanieWyrobu_WMS_SposobPakowania_Id] FOREIGN KEY([WMS_SposobPakowania_Id])
                REFERENCES [dbo].[_produkcjaGT_PakowanieWyrobu] ([Id])
                ALTER TABLE [dbo].[_produkcjaGT_Produkcja] CHECK CONSTRAINT [FK_dbo.Produkcja_dbo.PakowanieWyrobu_WMS_SposobPakowania_Id]

                ALTER TABLE [dbo].[_produkcjaGT_EtykietaPozycjiZlecenia]  WITH CHECK ADD  CONSTRAINT [FK_dbo.EtykietaPozycjiZlecenia_dbo.PakowanieWyrobu_WMS_SposobPakowania_Id] FOREIGN KEY([WMS_SposobPakowania_Id])
                REFERENCES [dbo].[_produkcjaGT_PakowanieWyrobu] ([Id])
                ALTER TABLE [dbo].[_produkcjaGT_EtykietaPozycjiZlecenia] CHECK CONSTRAINT [FK_dbo.EtykietaPozycjiZlecenia_dbo.PakowanieWyrobu_WMS_SposobPakowania_Id]

                ALTER TABLE [dbo].[_produkcjaGT_Naklejka]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Naklejka_dbo.PakowanieWyrobu_WMS_SposobPakowania_Id] FOREIGN KEY([WMS_SposobPakowania_Id])
                REFERENCES [dbo].[_produkcjaGT_PakowanieWyrobu] ([Id])
                ALTER TABLE [dbo].[_produkcjaGT_Naklejka] CHECK CONSTRAINT [FK_dbo.Naklejka_dbo.PakowanieWyrobu_WMS_SposobPakowania_Id]

                ALTER TABLE [dbo].[_produkcjaGT_Paleta]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Paleta_dbo.PakowanieWyrobu_WMS_SposobPakowania_Id] FOREIGN KEY([WMS_SposobPakowania_Id])
                REFERENCES [dbo].[_produkcjaGT_PakowanieWyrobu] ([Id])
                ALTER TABLE [dbo].[_produkcjaGT_Paleta] CHECK CONSTRAINT [FK_dbo.Paleta_dbo.PakowanieWyrobu_WMS_SposobPakowania_Id]


                CREATE NONCLUSTERED INDEX [XRodzaj] ON [dbo].[_produkcjaGT_LokalizacjaWMS]
                (
	                [Rodzaj] ASC
                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]

                CREATE NONCLUSTERED INDEX [XStatus] ON [dbo].[_produkcjaGT_LokalizacjaWMS]
                (
	                [Status] ASC
                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]

                CREATE NONCLUSTERED INDEX [XHala_Id] ON [dbo].[_produkcjaGT_LokalizacjaWMS]
                (
	                [Hala_Id] ASC
                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]

                CREATE NONCLUSTERED INDEX [XWMS_Status] ON [dbo].[_produkcjaGT_Produkcja]
                (
	                [WMS_Status] ASC
                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]

                CREATE NONCLUSTERED INDEX [XWMS_Status] ON [dbo].[_produkcjaGT_Paleta]
                (
	                [WMS_Status] ASC
                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]

                CREATE NONCLUSTERED INDEX [XWMS_Status] ON [dbo].[_produkcjaGT_Naklejka]
                (
	                [WMS_Status] ASC
                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]

                CREATE NONCLUSTERED INDEX [XWMS_Status] ON [dbo].[_produkcjaGT_EtykietaPozycjiZlecenia]
                (
	                [WMS_Status] ASC
                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, SORT_IN_TEMPDB = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                ");
            // Steps run one by one rather than as a single array, each with the same Serializable
            // level and description.
            bool status = bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap1 }, IsolationLevel.Serializable, "Produkcja migracja 1.48.00", odp1);
            // The && short-circuit means this batch is sent only if the previous one returned
            // true; the same chaining holds for every following line, so the first false skips all
            // remaining batches.
            bool statusO = status && bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap2 }, IsolationLevel.Serializable, "Produkcja migracja 1.48.00", odp2);
            bool statusP = statusO && bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap3 }, IsolationLevel.Serializable, "Produkcja migracja 1.48.00", odp3);
            bool statusS = statusP && bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap4 }, IsolationLevel.Serializable, "Produkcja migracja 1.48.00", odp4);
            bool statusT = statusS && bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap5 }, IsolationLevel.Serializable, "Produkcja migracja 1.48.00", odp5);
            bool statusU = statusT && bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap6 }, IsolationLevel.Serializable, "Produkcja migracja 1.48.00", odp6);
            bool statusW = statusU && bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap7 }, IsolationLevel.Serializable, "Produkcja migracja 1.48.00", odp7);
            // Because of the chaining, every flag is true exactly when statusW is true; for
            // example, a failure on zap4 makes statusS, statusT, statusU and statusW false and
            // lands on return false.
            if (status && statusO && statusP && statusS && statusT && statusU && statusW)
            {
                // The version string is set in memory first and then persisted, so the migration
                // result depends on Zapisz succeeding.
                inf.WersjaProgramu = "1.48.00";
                return inf.Zapisz(bazaProdukcji, false);
            }
            // Reached when any batch returned false.
            return false;
        }
    }
}

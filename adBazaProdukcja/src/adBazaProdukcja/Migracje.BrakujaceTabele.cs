// The migration steps and UsunPolskieZnaki that Migruj (Migracje.Migruj.cs) calls. Each step creates what the
// entities' own SQL reads and writes and what no other step creates: the tables whose Kreacja no other step
// calls (Serwisant, LogSerwisowy, PoleUstawienia, Licencja, Opiekun, DzienPracy, PozycjaInwentaryzacji) and
// the columns queried but added by no other step, placed before the first step that needs them (1.12 indexes
// LogSerwisowy, Serwisant and PoleUstawienia; 1.23 keys Uzytkownik.Serwisant_Id; PozycjaInwentaryzacji keys
// Inwentaryzacja of 1.47).
namespace adBazaProdukcja
{
    using System.Data;
    using System.Linq;
    using System.Data.SqlClient;

    using adBaza;
    using adWspolne;

    using adBazaProdukcja.Encje;

    internal static partial class Migracje
    {
        /// <summary>
        /// Renames the production tables whose names still carry Polish letters (the old spelling, e.g.
        /// _produkcjaGT_Połączenie) to their plain spelling, which the entities use. A table whose plain name is
        /// already taken keeps its old name; a failed rename is left for the next run.
        /// </summary>
        private static void UsunPolskieZnaki(BazaProdukcji bazaProdukcji)
        {
            using (DataTable tabele = bazaProdukcji.Baza.Zapytanie(@"SELECT name FROM sys.tables WHERE name LIKE '_produkcjaGT%'", null, 10))
            {
                if (tabele == null) return;
                foreach (DataRow r in tabele.Rows)
                {
                    string nazwa = r["name"].NaString();
                    string nowaNazwa = nazwa.ZastapPolskieZnaki();
                    if (nazwa == nowaNazwa || tabele.Select().Any(x => x["name"].NaString() == nowaNazwa)) continue;
                    bazaProdukcji.Baza.Transakcja(new[] { new Zapytanie(@"EXEC sp_rename @stara, @nowa",
                        new SqlParameter("@stara", nazwa), new SqlParameter("@nowa", nowaNazwa)) },
                        IsolationLevel.Serializable, "Produkcja migracja", new Odpowiedz());
                }
            }
        }

        /// <summary>
        /// Changes only the version number.
        /// </summary>
        private static bool MigracjaDo_0_98_8(Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            inf.WersjaProgramu = "0.98.8";

            return inf.Zapisz(bazaProdukcji, false);
        }

        /// <summary>
        /// Changes only the version number.
        /// </summary>
        private static bool MigracjaDo_0_98_9(Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            inf.WersjaProgramu = "0.98.9";

            return inf.Zapisz(bazaProdukcji, false);
        }

        /// <summary>
        /// Service staff and their log: the Serwisant table, the LogSerwisowy table keyed to it, and the link of a
        /// user to a service person (keyed in 1.23).
        /// </summary>
        private static bool MigracjaDo_1_04_10(Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            if (!Serwisant.Kreacja(bazaProdukcji.Baza)) return false;
            if (!LogSerwisowy.Kreacja(bazaProdukcji.Baza)) return false;

            Zapytanie con = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Uzytkownik
                ADD [Serwisant_Id] [int] NULL
                ");
            if (!bazaProdukcji.Baza.Transakcja(new[] { con }, IsolationLevel.Serializable, "Produkcja migracja 1.04.10", new Odpowiedz())) return false;

            inf.WersjaProgramu = "1.04.10";
            return inf.Zapisz(bazaProdukcji, false);
        }

        /// <summary>
        /// Settings kept in the database (PoleUstawienia).
        /// </summary>
        private static bool MigracjaDo_1_05_00(Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            if (!PoleUstawienia.Kreacja(bazaProdukcji.Baza)) return false;

            inf.WersjaProgramu = "1.05.00";
            return inf.Zapisz(bazaProdukcji, false);
        }

        /// <summary>
        /// The licence and its keeper (Opiekun), which the installer stores after the migration.
        /// </summary>
        private static bool MigracjaDo_1_06_00(Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            if (!Licencja.Kreacja(bazaProdukcji.Baza)) return false;
            if (!Opiekun.Kreacja(bazaProdukcji.Baza)) return false;

            inf.WersjaProgramu = "1.06.00";
            return inf.Zapisz(bazaProdukcji, false);
        }

        /// <summary>
        /// Working days (DzienPracy).
        /// </summary>
        private static bool MigracjaDo_1_07_00(Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            if (!DzienPracy.Kreacja(bazaProdukcji.Baza)) return false;

            inf.WersjaProgramu = "1.07.00";
            return inf.Zapisz(bazaProdukcji, false);
        }

        /// <summary>
        /// Changes only the version number.
        /// </summary>
        private static bool MigracjaDo_1_08_00(Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            inf.WersjaProgramu = "1.08.00";
            return inf.Zapisz(bazaProdukcji, false);
        }

        /// <summary>
        /// Columns the entities read and write that no earlier step adds: hall activity, sticker links, pallet
        /// flag and expiry date, allocation date, component variant, the sixth to tenth user of a workstation, and
        /// the custom-field slots 21 to 50 with every slot's visibility and group (PolaWlasne.IloscPol is 50).
        /// </summary>
        private static bool MigracjaDo_1_41_00(Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            string pola = "", wartosci = "";
            for (int i = 1; i <= 50; i++)
            {
                string n = i.ToString().PadLeft(2, '0');
                if (i > 20)
                {
                    pola += $"[Aktywne{n}] [bit] NOT NULL DEFAULT(0), [Nazwa{n}] [nvarchar](max) NULL, [Opis{n}] [nvarchar](max) NULL, [Kolejnosc{n}] [int] NOT NULL DEFAULT(0), [Rodzaj{n}] [int] NOT NULL DEFAULT(0), [Format{n}] [nvarchar](max) NULL, [Parametr{n}] [nvarchar](max) NULL, [Parametr2_{n}] [nvarchar](max) NULL,\n";
                    wartosci += (i > 21 ? ",\n" : "") + $"[pw_WartoscS{n}] [nvarchar](max) NULL, [pw_WartoscN{n}] [decimal](16, 6) NULL, [pw_WartoscD{n}] [datetime] NULL";
                }
                pola += $"[Widocznosc{n}] [int] NOT NULL DEFAULT(0), [Grupa{n}] [nvarchar](max) NULL" + (i < 50 ? ",\n" : "");
            }
            Zapytanie[] zapytania = new[] {
                new Zapytanie("ALTER TABLE _produkcjaGT_PolaWlasne ADD " + pola),
                new Zapytanie("ALTER TABLE _produkcjaGT_PolaWlasneObiektu ADD " + wartosci),
                new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Hala
                    ADD [Aktywna] [bit] NOT NULL DEFAULT(1)
                "),
                new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Naklejka
                    ADD [Powiazania] [nvarchar](max) NULL DEFAULT('')
                "),
                new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Paleta
                    ADD [TerminWaznosci] [datetime] NULL,
                        [FlagaWlasna_Id] [int] NULL,
                        [FlagaWlasnaUwaga] [nvarchar](max) NULL DEFAULT('')

                ALTER TABLE [dbo].[_produkcjaGT_Paleta] WITH CHECK ADD CONSTRAINT [FK_dbo._produkcjaGT_Paleta_dbo.FlagaWlasna_FlagaWlasna_Id] FOREIGN KEY([FlagaWlasna_Id])
                REFERENCES [dbo].[_produkcjaGT_FlagaWlasna] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Paleta] CHECK CONSTRAINT [FK_dbo._produkcjaGT_Paleta_dbo.FlagaWlasna_FlagaWlasna_Id]
                "),
                new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Przydzial
                    ADD [DataPrzydzielenia] [datetime] NULL
                "),
                new Zapytanie(@"
                ALTER TABLE _produkcjaGT_SkladnikNormy
                    ADD [Wariant] [int] NOT NULL DEFAULT(0)
                "),
                new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Stanowisko
                    ADD [Uzytkownik6_Id] [int] NULL,
                        [Uzytkownik7_Id] [int] NULL,
                        [Uzytkownik8_Id] [int] NULL,
                        [Uzytkownik9_Id] [int] NULL,
                        [Uzytkownik10_Id] [int] NULL

                ALTER TABLE [dbo].[_produkcjaGT_Stanowisko]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Stanowisko_dbo.Uzytkownik_Uzytkownik6_Id] FOREIGN KEY([Uzytkownik6_Id])
                REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Stanowisko] CHECK CONSTRAINT [FK_dbo.Stanowisko_dbo.Uzytkownik_Uzytkownik6_Id]

                ALTER TABLE [dbo].[_produkcjaGT_Stanowisko]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Stanowisko_dbo.Uzytkownik_Uzytkownik7_Id] FOREIGN KEY([Uzytkownik7_Id])
                REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Stanowisko] CHECK CONSTRAINT [FK_dbo.Stanowisko_dbo.Uzytkownik_Uzytkownik7_Id]

                ALTER TABLE [dbo].[_produkcjaGT_Stanowisko]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Stanowisko_dbo.Uzytkownik_Uzytkownik8_Id] FOREIGN KEY([Uzytkownik8_Id])
                REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Stanowisko] CHECK CONSTRAINT [FK_dbo.Stanowisko_dbo.Uzytkownik_Uzytkownik8_Id]

                ALTER TABLE [dbo].[_produkcjaGT_Stanowisko]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Stanowisko_dbo.Uzytkownik_Uzytkownik9_Id] FOREIGN KEY([Uzytkownik9_Id])
                REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Stanowisko] CHECK CONSTRAINT [FK_dbo.Stanowisko_dbo.Uzytkownik_Uzytkownik9_Id]

                ALTER TABLE [dbo].[_produkcjaGT_Stanowisko]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Stanowisko_dbo.Uzytkownik_Uzytkownik10_Id] FOREIGN KEY([Uzytkownik10_Id])
                REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Stanowisko] CHECK CONSTRAINT [FK_dbo.Stanowisko_dbo.Uzytkownik_Uzytkownik10_Id]
                ")
            };
            // Each change runs in its own transaction, like the shipped steps; the first failure stops the step
            // and leaves the version unchanged.
            foreach (Zapytanie zapytanie in zapytania)
                if (!bazaProdukcji.Baza.Transakcja(new[] { zapytanie }, IsolationLevel.Serializable, "Produkcja migracja 1.41.00", new Odpowiedz())) return false;

            inf.WersjaProgramu = "1.41.00";
            return inf.Zapisz(bazaProdukcji, false);
        }

        /// <summary>
        /// Stock-taking positions (keyed to the stock-taking table of 1.47), the hall of a stock-taking, and the
        /// archive marks of workstation computers and workstations.
        /// </summary>
        private static bool MigracjaDo_1_49_00(Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            if (!PozycjaInwentaryzacji.Kreacja(bazaProdukcji.Baza)) return false;

            Zapytanie[] zapytania = new[] {
                new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Inwentaryzacja
                    ADD [Hala_Id] [int] NULL

                ALTER TABLE [dbo].[_produkcjaGT_Inwentaryzacja]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Inwentaryzacja_dbo.Hala_Hala_Id] FOREIGN KEY([Hala_Id])
                REFERENCES [dbo].[_produkcjaGT_Hala] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Inwentaryzacja] CHECK CONSTRAINT [FK_dbo.Inwentaryzacja_dbo.Hala_Hala_Id]
                "),
                new Zapytanie(@"
                ALTER TABLE _produkcjaGT_StacjaRobocza
                    ADD [Archiwalna] [bit] NOT NULL DEFAULT(0)
                "),
                new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Stanowisko
                    ADD [Archiwalne] [bit] NOT NULL DEFAULT(0)
                ")
            };
            foreach (Zapytanie zapytanie in zapytania)
                if (!bazaProdukcji.Baza.Transakcja(new[] { zapytanie }, IsolationLevel.Serializable, "Produkcja migracja 1.49.00", new Odpowiedz())) return false;

            inf.WersjaProgramu = "1.49.00";
            return inf.Zapisz(bazaProdukcji, false);
        }
    }
}

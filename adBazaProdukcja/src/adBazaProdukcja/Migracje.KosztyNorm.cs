/*
 * Upgrades the production database schema from one program version to the next in four steps, each
 * returning true only when all of its work succeeded. Every step first builds its SQL ALTER
 * scripts and creates any new entity tables through their Kreacja methods. It then runs each
 * script in its own Serializable transaction through bazaProdukcji.Baza.Transakcja, chained with
 * && so that the first failure skips the rest. Only after all of that does a step set
 * inf.WersjaProgramu and save inf, so the stored version moves forward only on full success. The
 * 1.39.00 step also seeds print templates, and its nowa flag decides how many.
 */
namespace adBazaProdukcja
{
    using adBaza;
    using tordeTo;
    using adBazaProdukcja.Encje;
    using System;
    using System.Data;
    using System.Data.SqlClient;

    internal static partial class Migracje
    {
        /// <summary>
        /// Adds label settings to product packing and to norms, ten more custom-field value and
        /// definition slots, and twenty parameter columns. The four ALTER scripts each touch a
        /// different table, so their order among themselves does not matter, but both table
        /// creations must succeed before any of them runs.
        /// </summary>
        private static bool MigracjaDo_1_36_00(Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            // Each Odpowiedz is paired with the Zapytanie built right after it and handed with it
            // to one Transakcja call below. Success is taken from that call's bool result.
            Odpowiedz odp = new Odpowiedz();
            // Existing rows get 1 for the label count because of the DEFAULT. The print template
            // link is left NULL.
            Zapytanie zap = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_PakowanieWyrobu
                    ADD [WzorWydruku_Id] [int] NULL,
                        [IloscEtykiet] [int] NOT NULL DEFAULT(1)
                ", new SqlParameter[0], false, false);

            Odpowiedz odp1 = new Odpowiedz();
            // Norms get the same NOT NULL label count as packing, so every existing norm also
            // starts at 1.
            Zapytanie zap1 = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Norma
                    ADD [IloscEtykiet] [int] NOT NULL DEFAULT(1)
                ", new SqlParameter[0], false, false);

            Odpowiedz odp2 = new Odpowiedz();
            // This adds the value slots 11 to 20 for custom fields. Each slot has a string, a
            // decimal(16,6) and a datetime column, all nullable, so existing rows need no values.
            Zapytanie zap2 = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_PolaWlasneObiektu
                ADD
                [pw_WartoscS11] [nvarchar](max) NULL,
	            [pw_WartoscN11] [decimal](16, 6) NULL,
	            [pw_WartoscD11] [datetime] NULL,

                [pw_WartoscS12] [nvarchar](max) NULL,
	            [pw_WartoscN12] [decimal](16, 6) NULL,
	            [pw_WartoscD12] [datetime] NULL,

                [pw_WartoscS13] [nvarchar](max) NULL,
	            [pw_WartoscN13] [decimal](16, 6) NULL,
	            [pw_WartoscD13] [datetime] NULL,

                [pw_WartoscS14] [nvarchar](max) NULL,
	            [pw_WartoscN14] [decimal](16, 6) NULL,
	            [pw_WartoscD14] [datetime] NULL,

                [pw_WartoscS15] [nvarchar](max) NULL,
	            [pw_WartoscN15] [decimal](16, 6) NULL,
	            [pw_WartoscD15] [datetime] NULL,

                [pw_WartoscS16] [nvarchar](max) NULL,
	            [pw_WartoscN16] [decimal](16, 6) NULL,
	            [pw_WartoscD16] [datetime] NULL,

                [pw_WartoscS17] [nvarchar](max) NULL,
	            [pw_WartoscN17] [decimal](16, 6) NULL,
	            [pw_WartoscD17] [datetime] NULL,

                [pw_WartoscS18] [nvarchar](max) NULL,
	            [pw_WartoscN18] [decimal](16, 6) NULL,
	            [pw_WartoscD18] [datetime] NULL,

                [pw_WartoscS19] [nvarchar](max) NULL,
	            [pw_WartoscN19] [decimal](16, 6) NULL,
	            [pw_WartoscD19] [datetime] NULL,

                [pw_WartoscS20] [nvarchar](max) NULL,
	            [pw_WartoscN20] [decimal](16, 6) NULL,
	            [pw_WartoscD20] [datetime] NULL
                ", new SqlParameter[0], false, false);

            // The Parametr01 to Parametr20 columns at the end of this script are nullable text
            // with no defaults, so existing definition rows hold NULL in all twenty.
            Odpowiedz odp3 = new Odpowiedz();
            // For each definition slot 11 to 20, Aktywne, Kolejnosc and Rodzaj default to 0, so
            // existing rows start with the new slots inactive.
            Zapytanie zap3 = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_PolaWlasne
                ADD
                [Aktywne11] [bit] NOT NULL DEFAULT(0),
	            [Nazwa11] [nvarchar](max) NULL,
	            [Opis11] [nvarchar](max) NULL,
                [Kolejnosc11] [int] NOT NULL DEFAULT(0),
                [Rodzaj11] [int] NOT NULL DEFAULT(0),
	            [Format11] [nvarchar](max) NULL,

                [Aktywne12] [bit] NOT NULL DEFAULT(0),
	            [Nazwa12] [nvarchar](max) NULL,
	            [Opis12] [nvarchar](max) NULL,
                [Kolejnosc12] [int] NOT NULL DEFAULT(0),
                [Rodzaj12] [int] NOT NULL DEFAULT(0),
	            [Format12] [nvarchar](max) NULL,

                [Aktywne13] [bit] NOT NULL DEFAULT(0),
	            [Nazwa13] [nvarchar](max) NULL,
	            [Opis13] [nvarchar](max) NULL,
                [Kolejnosc13] [int] NOT NULL DEFAULT(0),
                [Rodzaj13] [int] NOT NULL DEFAULT(0),
	            [Format13] [nvarchar](max) NULL,

                [Aktywne14] [bit] NOT NULL DEFAULT(0),
	            [Nazwa14] [nvarchar](max) NULL,
	            [Opis14] [nvarchar](max) NULL,
                [Kolejnosc14] [int] NOT NULL DEFAULT(0),
                [Rodzaj14] [int] NOT NULL DEFAULT(0),
	            [Format14] [nvarchar](max) NULL,

                [Aktywne15] [bit] NOT NULL DEFAULT(0),
	            [Nazwa15] [nvarchar](max) NULL,
	            [Opis15] [nvarchar](max) NULL,
                [Kolejnosc15] [int] NOT NULL DEFAULT(0),
                [Rodzaj15] [int] NOT NULL DEFAULT(0),
	            [Format15] [nvarchar](max) NULL,

                [Aktywne16] [bit] NOT NULL DEFAULT(0),
	            [Nazwa16] [nvarchar](max) NULL,
	            [Opis16] [nvarchar](max) NULL,
                [Kolejnosc16] [int] NOT NULL DEFAULT(0),
                [Rodzaj16] [int] NOT NULL DEFAULT(0),
	            [Format16] [nvarchar](max) NULL,

                [Aktywne17] [bit] NOT NULL DEFAULT(0),
	            [Nazwa17] [nvarchar](max) NULL,
	            [Opis17] [nvarchar](max) NULL,
                [Kolejnosc17] [int] NOT NULL DEFAULT(0),
                [Rodzaj17] [int] NOT NULL DEFAULT(0),
	            [Format17] [nvarchar](max) NULL,

                [Aktywne18] [bit] NOT NULL DEFAULT(0),
	            [Nazwa18] [nvarchar](max) NULL,
	            [Opis18] [nvarchar](max) NULL,
                [Kolejnosc18] [int] NOT NULL DEFAULT(0),
                [Rodzaj18] [int] NOT NULL DEFAULT(0),
	            [Format18] [nvarchar](max) NULL,

                [Aktywne19] [bit] NOT NULL DEFAULT(0),
	            [Nazwa19] [nvarchar](max) NULL,
	            [Opis19] [nvarchar](max) NULL,
                [Kolejnosc19] [int] NOT NULL DEFAULT(0),
                [Rodzaj19] [int] NOT NULL DEFAULT(0),
	            [Format19] [nvarchar](max) NULL,

                [Aktywne20] [bit] NOT NULL DEFAULT(0),
	            [Nazwa20] [nvarchar](max) NULL,
	            [Opis20] [nvarchar](max) NULL,
                [Kolejnosc20] [int] NOT NULL DEFAULT(0),
                [Rodzaj20] [int] NOT NULL DEFAULT(0),
	            [Format20] [nvarchar](max) NULL,

                [Parametr01] [nvarchar](max) NULL,
                [Parametr02] [nvarchar](max) NULL,
                [Parametr03] [nvarchar](max) NULL,
                [Parametr04] [nvarchar](max) NULL,
                [Parametr05] [nvarchar](max) NULL,
                [Parametr06] [nvarchar](max) NULL,
                [Parametr07] [nvarchar](max) NULL,
                [Parametr08] [nvarchar](max) NULL,
                [Parametr09] [nvarchar](max) NULL,
                [Parametr10] [nvarchar](max) NULL,
                [Parametr11] [nvarchar](max) NULL,
                [Parametr12] [nvarchar](max) NULL,
                [Parametr13] [nvarchar](max) NULL,
                [Parametr14] [nvarchar](max) NULL,
                [Parametr15] [nvarchar](max) NULL,
                [Parametr16] [nvarchar](max) NULL,
                [Parametr17] [nvarchar](max) NULL,
                [Parametr18] [nvarchar](max) NULL,
                [Parametr19] [nvarchar](max) NULL,
                [Parametr20] [nvarchar](max) NULL
                ", new SqlParameter[0], false, false);

            // The dictionary and object tables are created before any ALTER runs, and a failure in
            // either stops the migration before any column is added. Each ALTER then runs in its
            // own Serializable transaction. If a later one fails, the earlier columns stay in
            // place and the version is not advanced, so a rerun would try to add columns that
            // already exist.
            if (!SlownikObiektow.Kreacja(bazaProdukcji.Baza))
                return false;
            else if (!ObiektWlasny.Kreacja(bazaProdukcji.Baza))
                return false;
            else if (bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap }, IsolationLevel.Serializable, "Produkcja migracja 1.36.00", odp)
                && bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap1 }, IsolationLevel.Serializable, "Produkcja migracja 1.36.00", odp1)
                && bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap2 }, IsolationLevel.Serializable, "Produkcja migracja 1.36.00", odp2)
                && bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap3 }, IsolationLevel.Serializable, "Produkcja migracja 1.36.00", odp3))
            {
                // The version is recorded only after every step above has succeeded, and its
                // return value decides whether this migration counts as done.
                inf.WersjaProgramu = "1.36.00";
                // If this save fails, every column added above stays in place while the stored
                // version is still the earlier one.
                return inf.Zapisz(bazaProdukcji, false);
            }
            else
            {
                // Reached when any transaction fails. Because of the && chain, the scripts after
                // the failing one were never sent.
                return false;
            }
        }

        /// <summary>
        /// Links pallets to a document line, a warehouse movement document and a series, then adds
        /// twenty more parameter columns to the custom field definitions. After that it allows NULL
        /// in two existing pallet columns, in that order.
        /// </summary>
        private static bool MigracjaDo_1_37_00(Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            Odpowiedz odp = new Odpowiedz();
            // All three new pallet columns are nullable with no default, so existing pallets hold
            // NULL in them.
            Zapytanie zap = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Paleta
                    ADD [PozycjaDokumentu_Id] [int] NULL,
                        [DokMagRuch_Id] [int] NULL,
                        [Seria_Id] [int] NULL
                ", new SqlParameter[0], false, false);

            Odpowiedz odp1 = new Odpowiedz();
            // These twenty columns sit beside Parametr01 to Parametr20, which the 1.36.00 step
            // added to the same table, and all of them start NULL.
            Zapytanie zap1 = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_PolaWlasne
                ADD

                [Parametr2_01] [nvarchar](max) NULL,
                [Parametr2_02] [nvarchar](max) NULL,
                [Parametr2_03] [nvarchar](max) NULL,
                [Parametr2_04] [nvarchar](max) NULL,
                [Parametr2_05] [nvarchar](max) NULL,
                [Parametr2_06] [nvarchar](max) NULL,
                [Parametr2_07] [nvarchar](max) NULL,
                [Parametr2_08] [nvarchar](max) NULL,
                [Parametr2_09] [nvarchar](max) NULL,
                [Parametr2_10] [nvarchar](max) NULL,
                [Parametr2_11] [nvarchar](max) NULL,
                [Parametr2_12] [nvarchar](max) NULL,
                [Parametr2_13] [nvarchar](max) NULL,
                [Parametr2_14] [nvarchar](max) NULL,
                [Parametr2_15] [nvarchar](max) NULL,
                [Parametr2_16] [nvarchar](max) NULL,
                [Parametr2_17] [nvarchar](max) NULL,
                [Parametr2_18] [nvarchar](max) NULL,
                [Parametr2_19] [nvarchar](max) NULL,
                [Parametr2_20] [nvarchar](max) NULL
                ", new SqlParameter[0], false, false);

            // The four steps run in order and stop at the first failure. The last two only relax
            // NOT NULL on existing pallet columns. They have no SqlParameter array and reuse odp
            // for their response.
            if (bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap }, IsolationLevel.Serializable, "Produkcja migracja 1.37.00", odp)
                && bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap1 }, IsolationLevel.Serializable, "Produkcja migracja 1.37.00", odp1)
                && bazaProdukcji.Baza.Transakcja(new Zapytanie[] { new Zapytanie("ALTER TABLE _produkcjaGT_Paleta ALTER COLUMN Stanowisko_Id INT NULL", null, false, false) }, IsolationLevel.Serializable, "Produkcja migracja polskie znaki", odp)
                && bazaProdukcji.Baza.Transakcja(new Zapytanie[] { new Zapytanie("ALTER TABLE _produkcjaGT_Paleta ALTER COLUMN StacjaRobocza_Id INT NULL", null, false, false ) }, IsolationLevel.Serializable, "Produkcja migracja polskie znaki", odp))
            {
                // Reached only when the two ADD scripts and both ALTER COLUMN statements have
                // committed.
                inf.WersjaProgramu = "1.37.00";
                // Repeating ALTER COLUMN to INT NULL raises no error, but the two ADD scripts
                // cannot be repeated, because SQL Server rejects adding a column name that already
                // exists on the table.
                return inf.Zapisz(bazaProdukcji, false);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Adds the norm-cost tables and three descriptive text columns to field settings. It
        /// creates the tables before running its single ALTER.
        /// </summary>
        private static bool MigracjaDo_1_38_00(Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            Odpowiedz odp = new Odpowiedz();
            // Title, description and keywords are nullable nvarchar(max) with no defaults, so
            // existing settings rows hold NULL.
            Zapytanie zap = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_PoleUstawienia
                    ADD [Tytul] [nvarchar](max) NULL,
                        [Opis] [nvarchar](max) NULL,
                        [SlowaKlucze] [nvarchar](max) NULL
                ", new SqlParameter[0], false, false);

            // The cost tables are created in the order cost group, norm cost, production cost
            // data. The first failure ends the migration with the version left unchanged.
            if (!GrupaKosztuNormy.Kreacja(bazaProdukcji.Baza))
                return false;
            else if (!KosztNormy.Kreacja(bazaProdukcji.Baza))
                return false;
            else if(!DaneKosztuProdukcji.Kreacja(bazaProdukcji.Baza))
                return false;
            else if (bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap }, IsolationLevel.Serializable, "Produkcja migracja 1.38.00", odp))
            {
                // WersjaProgramu is changed on inf in memory before the save. If the save fails,
                // inf still holds the new text while the stored version does not.
                inf.WersjaProgramu = "1.38.00";
                // The step's result is the result of this save, so a failed save makes the step
                // fail even though the tables and the columns already exist.
                return inf.Zapisz(bazaProdukcji, false);
            }
            else
            {
                // Reached when the ALTER transaction fails. The three cost tables created above
                // are not dropped.
                return false;
            }
        }

        /// <summary>
        /// Adds a worker note and a manager remark to breaks, and a copy count and a printer to
        /// print templates. It creates the label table and a log table in the warehouse database,
        /// then seeds print templates. With nowa true all five templates are saved; otherwise only
        /// the plain large label is saved.
        /// </summary>
        private static bool MigracjaDo_1_39_00(Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, bool nowa)
        {
            Odpowiedz odp = new Odpowiedz();
            // Both new break columns are nullable with no default, so existing breaks hold NULL.
            Zapytanie zap = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Przerwa
                    ADD [NotatkaPracownika] [nvarchar](max) NULL,
                        [UwagaKierownika] [nvarchar](max) NULL
                ", new SqlParameter[0], false, false);

            Odpowiedz odp1 = new Odpowiedz();
            // Existing templates get one copy by default. Drukarka stays NULL until it is set.
            Zapytanie zap1 = new Zapytanie(@"
                ALTER TABLE _produkcjaGT_WzorWydruku
                    ADD [Kopie] [int] NOT NULL DEFAULT(1),
                        [Drukarka] [nvarchar](max) NULL
                ", new SqlParameter[0], false, false);

            // If the label table cannot be created, the migration ends before any ALTER runs or
            // any template is saved.
            if (!Naklejka.Kreacja(bazaProdukcji.Baza))
                return false;

            // This runs against the warehouse ERP database, not the production one. Its result is
            // not checked, so it never stops the migration.
            SpyLog.Kreacja(bazaMagazyn.BazaSQL);

            // Both ALTERs must commit before any template is built or saved. A failure here
            // returns false after the label table was created and SpyLog.Kreacja was called.
            if (bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap }, IsolationLevel.Serializable, "Produkcja migracja 1.39.00", odp)
                && bazaProdukcji.Baza.Transakcja(new Zapytanie[] { zap1 }, IsolationLevel.Serializable, "Produkcja migracja 1.39.00", odp1))
            {
                // Id = 0 on each template is passed to Zapisz with true, which these calls use for
                // first-time saving. Drukarka is an empty string rather than NULL.
                WzorWydruku wzorMala = new WzorWydruku(bazaProdukcji, bazaProdukcji.BazaMagazyn, bazaProdukcji.BazaKadry, null)
                {
                    Id = 0,
                    Nazwa = "Mała wzór 1",
                    Opis = "Naklejka mała (89mm x 36mm) pozioma",
                    PlikWzorca = null,
                    Rodzaj = RodzajWzoruWydruku.LABEL_DYMO,
                    TypObiektu = TypObiektu.Wynik_Produkcji,
                    Wzorzec = Properties.Resources.naklejkaMala,
                    Kopie = 1,
                    Drukarka = ""
                };

                // Differs from wzorMala only in name, description and the resource used as
                // Wzorzec. Both are LABEL_DYMO templates with TypObiektu Wynik_Produkcji.
                WzorWydruku wzorSrednia = new WzorWydruku(bazaProdukcji, bazaProdukcji.BazaMagazyn, bazaProdukcji.BazaKadry, null)
                {
                    Id = 0,
                    Nazwa = "Średnia wzór 1",
                    Opis = "Naklejka średnia (54mm x 101mm) pionowa",
                    PlikWzorca = null,
                    Rodzaj = RodzajWzoruWydruku.LABEL_DYMO,
                    TypObiektu = TypObiektu.Wynik_Produkcji,
                    Wzorzec = Properties.Resources.naklejkaDuza,
                    Kopie = 1,
                    Drukarka = ""
                };

                // The two pallet templates have TypObiektu.Paleta instead of Wynik_Produkcji.
                WzorWydruku wzorWydrukuMalaPaletowa = new WzorWydruku(bazaProdukcji, bazaProdukcji.BazaMagazyn, bazaProdukcji.BazaKadry, null)
                {
                    Id = 0,
                    Nazwa = "Mała paletowa wzór 1",
                    Opis = "Naklejka mała (89mm x 36mm) pozioma",
                    PlikWzorca = null,
                    Rodzaj = RodzajWzoruWydruku.LABEL_DYMO,
                    TypObiektu = TypObiektu.Paleta,
                    Wzorzec = Properties.Resources.NaklejkaMalaPaletowa,
                    Kopie = 1,
                    Drukarka = ""
                };

                // The only template here whose kind is RodzajWzoruWydruku.ZEBRA. All the others
                // are LABEL_DYMO.
                WzorWydruku wzorWydrukuDuzaPaletowa = new WzorWydruku(bazaProdukcji, bazaProdukcji.BazaMagazyn, bazaProdukcji.BazaKadry, null)
                {
                    Id = 0,
                    Nazwa = "Duża paletowa wzór 1",
                    Opis = "Naklejka duża (150mm x 100mm) pozioma",
                    PlikWzorca = null,
                    Rodzaj = RodzajWzoruWydruku.ZEBRA,
                    TypObiektu = TypObiektu.Paleta,
                    Wzorzec = Properties.Resources.Wzor_wydruku_ZEBRA_PALETA,
                    Kopie = 1,
                    Drukarka = ""
                };

                // Its TypObiektu is Naklejka, and it is the last template saved on a new database.
                WzorWydruku wzorWydrukuDuzaNaklejka = new WzorWydruku(bazaProdukcji, bazaProdukcji.BazaMagazyn, bazaProdukcji.BazaKadry, null)
                {
                    Id = 0,
                    Nazwa = "Duża naklejka",
                    Opis = "Naklejka prosta duża (150mm x 100mm) pozioma",
                    PlikWzorca = null,
                    Rodzaj = RodzajWzoruWydruku.LABEL_DYMO,
                    TypObiektu = TypObiektu.Naklejka,
                    Wzorzec = Properties.Resources.naklejka,
                    Kopie = 1,
                    Drukarka = ""
                };

                // On an existing database, only the plain large label template is added.
                if (!nowa)
                {
                    // A failed save returns false with both ALTERs already committed and no
                    // version written.
                    if (wzorWydrukuDuzaNaklejka.Zapisz(bazaProdukcji, true))
                    {
                        inf.WersjaProgramu = "1.39.00";
                        // Same version write as in the new-database branch. The two branches
                        // differ only in which templates were saved before it.
                        return inf.Zapisz(bazaProdukcji, false);
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (wzorMala.Zapisz(bazaProdukcji, true) && wzorSrednia.Zapisz(bazaProdukcji, true) 
                    && wzorWydrukuMalaPaletowa.Zapisz(bazaProdukcji, true) && wzorWydrukuDuzaPaletowa.Zapisz(bazaProdukcji, true) 
                    && wzorWydrukuDuzaNaklejka.Zapisz(bazaProdukcji, true))
                {
                    // Reached when all five saves succeed in the order small, medium, small
                    // pallet, large pallet, large label. The first failing save skips the ones
                    // after it.
                    inf.WersjaProgramu = "1.39.00";
                    return inf.Zapisz(bazaProdukcji, false);
                }
                else
                {
                    // Templates saved before the failing one stay in the database, and no version
                    // is written.
                    return false;
                }
            }
            else
            {
                // Reached when either ALTER fails. No template object has been built on this path.
                return false;
            }
        }
    }
}

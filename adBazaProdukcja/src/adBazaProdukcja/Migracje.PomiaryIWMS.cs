/*
 * Upgrades the production database schema step by step from version 1.42.00 to 1.47.00, with one
 * method per target version. Each method builds ALTER TABLE batches as Zapytanie arrays and runs
 * them through bazaProdukcji.Baza.Transakcja at Serializable isolation. Where a version needs it,
 * the method also calls Kreacja on entity types for new tables and rewrites existing records. Only
 * when every step returns true is inf.WersjaProgramu set to the target version and stored with
 * inf.Zapisz, whose result becomes the method's result. A failing step returns false without
 * writing the version, and batches that already ran before it are not reverted here.
 */
using adBaza;
using tordeTo;
using adBazaProdukcja.Encje;
using adWspolne;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace adBazaProdukcja
{
    internal static partial class Migracje
    {        
        /// <summary>
        /// Adds the DrukarkaWydrukow column to _produkcjaGT_StacjaRobocza and then calls
        /// SlownikProsty.Kreacja. The version becomes 1.42.00 only after both steps succeed.
        /// </summary>
        private static bool MigracjaDo_1_42_00(Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            var odp = new Odpowiedz();
            // The new column is nullable, so SQL Server gives existing rows NULL rather than the
            // empty-string default. The DEFAULT('') applies only to later inserts that leave the
            // column out.
            var zapytania = new Zapytanie[]{
            new Zapytanie(@"
                ALTER TABLE _produkcjaGT_StacjaRobocza	
                ADD [DrukarkaWydrukow] [nvarchar](max) NULL DEFAULT('')
                ")};

            // odp is passed to Transakcja but is not read afterwards. Only the boolean return
            // value decides whether the migration goes on.
            if (bazaProdukcji.Baza.Transakcja(zapytania, IsolationLevel.Serializable, "Produkcja migracja 1.42.00", odp))
            {
                // SlownikProsty.Kreacja runs only after the column batch has succeeded. Its false
                // return stops the migration before the version is written.
                if (!SlownikProsty.Kreacja(bazaProdukcji.Baza))
                    return false;

                inf.WersjaProgramu = "1.42.00";
                return inf.Zapisz(bazaProdukcji, false);
            }
            return false;
        }

        /// <summary>
        /// Builds five independent column batches, one per table, each with its own Odpowiedz. All
        /// of them must succeed before the version is set to 1.43.00.
        /// </summary>
        private static bool MigracjaDo_1_43_00(Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            var odp = new Odpowiedz();
            // A NOT NULL column with DEFAULT(0) is filled with 0 in every existing row, so old
            // SkladnikNormy records get RodzajSkladnika = 0 and the ALTER does not fail on
            // populated tables.
            var zapytania = new Zapytanie[]{
            new Zapytanie(@"
                ALTER TABLE _produkcjaGT_SkladnikNormy	
                ADD [RodzajSkladnika] int NOT NULL DEFAULT(0)
                ")};

            var odp1 = new Odpowiedz();
            var zapytania1 = new Zapytanie[]{
            new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Pracownik	
                ADD [Jezyk_Id] int NULL
                ")};

            var odp2 = new Odpowiedz();
            // decimal(16,4) keeps 12 digits before the point and 4 after. For example, a value of
            // 123.45678 is stored as 123.4568.
            var zapytania2 = new Zapytanie[]{
            new Zapytanie(@"
                ALTER TABLE _produkcjaGT_PowiazanyKompletNormy	
                ADD [RodzajPowiazania] int NOT NULL DEFAULT(0),
                    [WartoscPowiazania] [decimal](16, 4) NOT NULL DEFAULT(0)
                ")};

            var odp3 = new Odpowiedz();
            var zapytania3 = new Zapytanie[]{
            new Zapytanie(@"
                ALTER TABLE _produkcjaGT_PozycjaZlecenia	
                ADD [DoPozycjaZlecenia_Id] int NULL,
                    [TerminPozycji] datetime NULL
                ")};

            var odp4 = new Odpowiedz();
            var zapytania4 = new Zapytanie[]{
            new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Norma	
                ADD [TrybFaktow] int NOT NULL DEFAULT(0)
                ")};

            // The && chain short-circuits. For example, if the third call (zapytania2) returns
            // false, zapytania3 and zapytania4 never run, the first two tables keep their new
            // columns, and false is returned with the version unchanged.
            if (bazaProdukcji.Baza.Transakcja(zapytania, IsolationLevel.Serializable, "Produkcja migracja 1.42.00", odp)
                && bazaProdukcji.Baza.Transakcja(zapytania1, IsolationLevel.Serializable, "Produkcja migracja 1.42.00", odp1)
                && bazaProdukcji.Baza.Transakcja(zapytania2, IsolationLevel.Serializable, "Produkcja migracja 1.42.00", odp2)
                && bazaProdukcji.Baza.Transakcja(zapytania3, IsolationLevel.Serializable, "Produkcja migracja 1.42.00", odp3)
                && bazaProdukcji.Baza.Transakcja(zapytania4, IsolationLevel.Serializable, "Produkcja migracja 1.42.00", odp4))
            {
                inf.WersjaProgramu = "1.43.00";
                return inf.Zapisz(bazaProdukcji, false);
            }
            return false;
        }

        /// <summary>
        /// Adds nullable timing columns to _produkcjaGT_Przydzial and a nullable int column to
        /// _produkcjaGT_PozycjaRuchuMagazynowego. No records are rewritten in this step.
        /// </summary>
        private static bool MigracjaDo_1_44_00(Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            var odp = new Odpowiedz();
            // All three new Przydzial columns are nullable, so existing rows simply get NULL in
            // each of them.
            var zapytania = new Zapytanie[]{
            new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Przydzial	
                ADD [CzasWykonania] [decimal](16, 4) NULL,
                    [SzacowanaDataOd] datetime NULL,
                    [SzacowanaDataDo] datetime NULL
                ")};

            var odp1 = new Odpowiedz();
            var zapytania1 = new Zapytanie[]{
            new Zapytanie(@"
                ALTER TABLE _produkcjaGT_PozycjaRuchuMagazynowego	
                ADD [Id_twZamiennik] [int] NULL
                ")};

            // Both batches must return true. If the first fails, the second is skipped.
            if (bazaProdukcji.Baza.Transakcja(zapytania, IsolationLevel.Serializable, "Produkcja migracja 1.44.00", odp)
                && bazaProdukcji.Baza.Transakcja(zapytania1, IsolationLevel.Serializable, "Produkcja migracja 1.44.00", odp1))
            {
                inf.WersjaProgramu = "1.44.00";
                return inf.Zapisz(bazaProdukcji, false);
            }
            return false;
        }

        /// <summary>
        /// Adds five column groups, then rewrites stored values in settings, licences, file
        /// headers, employees and service technicians, and finally calls PracownikZespol.Kreacja.
        /// </summary>
        private static bool MigracjaDo_1_45_00(Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            var odp = new Odpowiedz();
            // The three Wymowka columns are NOT NULL with DEFAULT (0), so every existing row
            // starts with TrybPrzerwy, CzasMin and CzasMax all equal to 0.
            var zapytania = new Zapytanie[]{
            new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Wymowka	
                ADD [TrybPrzerwy] [int] NOT NULL DEFAULT (0),
                    [CzasMin] [int] NOT NULL DEFAULT (0),
                    [CzasMax] [int] NOT NULL DEFAULT (0)
                ")};

            var odp1 = new Odpowiedz();
            var zapytania1 = new Zapytanie[]{
            new Zapytanie(@"
                ALTER TABLE _produkcjaGT_PozycjaZlecenia	
                ADD [ModyfikatorSkladnikow] [nvarchar](max) NULL
                ")};

            var odp2 = new Odpowiedz();
            var zapytania2 = new Zapytanie[]{
            new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Przydzial	
                ADD [ModyfikatorSkladnikowPrzydzialu] [nvarchar](max) NULL
                ")};

            var odp3 = new Odpowiedz();
            var zapytania3 = new Zapytanie[]{
            new Zapytanie(@"
                ALTER TABLE _produkcjaGT_SkladnikNormy	
                ADD [Modyfikator] [nvarchar](max) NULL
                ")};

            var odp4 = new Odpowiedz();
            var zapytania4 = new Zapytanie[]{
            new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Stanowisko	
                ADD [TrybZadan] [int] NOT NULL DEFAULT (0)
                ")};

            if (bazaProdukcji.Baza.Transakcja(zapytania, IsolationLevel.Serializable, "Produkcja migracja 1.45.00", odp)
                && bazaProdukcji.Baza.Transakcja(zapytania1, IsolationLevel.Serializable, "Produkcja migracja 1.45.00", odp1)
                && bazaProdukcji.Baza.Transakcja(zapytania2, IsolationLevel.Serializable, "Produkcja migracja 1.45.00", odp2)
                && bazaProdukcji.Baza.Transakcja(zapytania3, IsolationLevel.Serializable, "Produkcja migracja 1.45.00", odp3)
                && bazaProdukcji.Baza.Transakcja(zapytania4, IsolationLevel.Serializable, "Produkcja migracja 1.45.00", odp4))
            {
                // Record rewriting starts only after all five batches succeed, so a failing batch
                // leaves every record untouched.
                PoleUstawienia[] poleUstawien;
                PoleUstawienia.Wczytaj_Wszystkie(out poleUstawien, bazaProdukcji, bazaMagazyn, bazaKadry);
                // Only settings whose Nazwa equals ParParametryIndywidualne_UserCode are
                // converted. The C# string comparison is ordinal and case-sensitive, so any other
                // spelling is skipped.
                foreach (var r in poleUstawien.Where(x => x.Nazwa == "ParParametryIndywidualne_UserCode"))
                {
                    // The stored text goes through Decode and then EncodeRC4, and the result
                    // replaces Wartosc before the record is saved. After this, the value is kept
                    // in the EncodeRC4 form.
                    r.Wartosc = r.Wartosc.Decode().EncodeRC4();
                    r.Zapisz(null, false);
                }

                Licencja[] licencje;
                // Every loaded licence is passed back to its Zapisz, with no field changed in this
                // loop.
                Licencja.Wczytaj_Wszystkie(out licencje, bazaProdukcji);
                foreach (var r in licencje)
                {
                    r.Zapisz(null, false);
                }

                PlikNaglowek[] plikiNaglowki;
                PlikNaglowek.Wczytaj_Wszystkie(out plikiNaglowki, bazaProdukcji, bazaMagazyn, bazaKadry);
                foreach (var r in plikiNaglowki)
                {
                    // Headers whose Haslo is the empty string are skipped. Only those with a
                    // non-empty value get the self-assignment and the Zapisz call.
                    if (r.Haslo != "")
                    {
                        r.Haslo = r.Haslo;
                        r.Zapisz(null, false);
                    }
                }

                Pracownik[] pracownik;
                Pracownik.Wczytaj_Wszystkie(out pracownik, bazaProdukcji, bazaMagazyn, bazaKadry, null);
                // Unlike the file headers, every employee is assigned Haslo_Sub to itself and
                // saved, whatever the current value is.
                foreach (var r in pracownik)
                {
                    r.Haslo_Sub = r.Haslo_Sub;
                    r.Zapisz(null, false);
                }

                Serwisant[] serwisanci;
                Serwisant.Wczytaj_Wszystkie(out serwisanci, bazaProdukcji, bazaMagazyn, bazaKadry, null);
                // Every service technician is handled the same way, with Haslo assigned to itself
                // before Zapisz and no check for an empty value.
                foreach (var r in serwisanci)
                {
                    r.Haslo = r.Haslo;
                    r.Zapisz(null, false);
                }

                // PracownikZespol.Kreacja runs after all the record loops. If it returns false,
                // the version stays unchanged, but the records already passed to Zapisz are not
                // reverted here.
                if (!PracownikZespol.Kreacja(bazaProdukcji.Baza))
                    return false;

                inf.WersjaProgramu = "1.45.00";
                return inf.Zapisz(bazaProdukcji, false);
            }
            return false;
        }

        /// <summary>
        /// Adds columns for cancellation, extra halls and measurement settings, and saves a print
        /// template. It then creates the measurement tables and finally adds foreign keys over the
        /// new columns before setting 1.46.00.
        /// </summary>
        private static bool MigracjaDo_1_46_00(Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            var odp = new Odpowiedz();
            var zapytania = new Zapytanie[]{
            new Zapytanie(@"
                ALTER TABLE _produkcjaGT_ZlecenieDokument	
                ADD [NrPelnyOryginalu] [nvarchar](max) NULL
                ")};

            var odp1 = new Odpowiedz();
            // Four nullable hall references are added to each workstation record. Their foreign
            // keys to _produkcjaGT_Hala are added later, in zapytania6.
            var zapytania1 = new Zapytanie[]{
            new Zapytanie(@"
                ALTER TABLE _produkcjaGT_StacjaRobocza
                ADD [Hala2_Id] [int] NULL,
                    [Hala3_Id] [int] NULL,
                    [Hala4_Id] [int] NULL,
                    [Hala5_Id] [int] NULL
                ")};

            var odp2 = new Odpowiedz();
            var zapytania2 = new Zapytanie[]{
            new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Zlecenie	
                ADD [PrzyczynaAnulowania] [nvarchar](max) NULL
                ")};

            var odp3 = new Odpowiedz();
            var zapytania3 = new Zapytanie[]{
            new Zapytanie(@"
                ALTER TABLE _produkcjaGT_PozycjaZlecenia	
                ADD [AnulujacyPozycje_Id] int NULL,                    
                    [DataAnulowaniaPozycji] datetime NULL,
                    [PrzyczynaAnulowaniaPozycji] [nvarchar](max) NULL
                ")};

            var odp4 = new Odpowiedz();
            var zapytania4 = new Zapytanie[]{
            new Zapytanie(@"
                    ALTER TABLE _produkcjaGT_Stanowisko	
                    ADD [TrybPracyStanowiska] [int] NOT NULL DEFAULT (0)
                    ")};

            var odp5 = new Odpowiedz();
            // TrybPomiarow is NOT NULL DEFAULT (0), so existing norms get 0. KartaPomiarowa_Id and
            // ParametrPomiaru stay NULL until they are set.
            var zapytania5 = new Zapytanie[]{
            new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Norma	
                ADD [TrybPomiarow] [int] NOT NULL DEFAULT (0),
                    [KartaPomiarowa_Id] int NULL,           
                    [ParametrPomiaru] [nvarchar](max) NULL
                ")};

            var odp6 = new Odpowiedz();
            // Built here but run last. Its constraints cover Hala2_Id to Hala5_Id from zapytania1,
            // AnulujacyPozycje_Id from zapytania3 and KartaPomiarowa_Id from zapytania5, and they
            // reference _produkcjaGT_KartaPomiarowa, so the batch follows those batches and
            // KartaPomiarowa.Kreacja. WITH CHECK validates existing rows, and since the new
            // columns are NULL in old rows, the checks cannot fail on old data.
            var zapytania6 = new Zapytanie[]{
            new Zapytanie(@"
                ALTER TABLE[dbo].[_produkcjaGT_StacjaRobocza]  WITH CHECK ADD CONSTRAINT[FK_dbo.StacjaRobocza_dbo.Hala2_Id] FOREIGN KEY([Hala2_Id])
                REFERENCES[dbo].[_produkcjaGT_Hala]([Id])

                ALTER TABLE[dbo].[_produkcjaGT_StacjaRobocza] CHECK CONSTRAINT[FK_dbo.StacjaRobocza_dbo.Hala2_Id]

                ALTER TABLE[dbo].[_produkcjaGT_StacjaRobocza]  WITH CHECK ADD CONSTRAINT[FK_dbo.StacjaRobocza_dbo.Hala3_Id] FOREIGN KEY([Hala3_Id])
                REFERENCES[dbo].[_produkcjaGT_Hala]([Id])

                ALTER TABLE[dbo].[_produkcjaGT_StacjaRobocza] CHECK CONSTRAINT[FK_dbo.StacjaRobocza_dbo.Hala3_Id]

                ALTER TABLE[dbo].[_produkcjaGT_StacjaRobocza]  WITH CHECK ADD CONSTRAINT[FK_dbo.StacjaRobocza_dbo.Hala4_Id] FOREIGN KEY([Hala4_Id])
                REFERENCES[dbo].[_produkcjaGT_Hala]([Id])

                ALTER TABLE[dbo].[_produkcjaGT_StacjaRobocza] CHECK CONSTRAINT[FK_dbo.StacjaRobocza_dbo.Hala4_Id]

                ALTER TABLE[dbo].[_produkcjaGT_StacjaRobocza]  WITH CHECK ADD CONSTRAINT[FK_dbo.StacjaRobocza_dbo.Hala5_Id] FOREIGN KEY([Hala5_Id])
                REFERENCES[dbo].[_produkcjaGT_Hala]([Id])

                ALTER TABLE[dbo].[_produkcjaGT_StacjaRobocza] CHECK CONSTRAINT[FK_dbo.StacjaRobocza_dbo.Hala5_Id]

                ALTER TABLE [dbo].[_produkcjaGT_PozycjaZlecenia]  WITH CHECK ADD  CONSTRAINT [FK_dbo.PozycjaZlecenia_dbo.Uzytkownik_AnulujacyPozycje_Id] FOREIGN KEY([AnulujacyPozycje_Id])
                REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_PozycjaZlecenia] CHECK CONSTRAINT [FK_dbo.PozycjaZlecenia_dbo.Uzytkownik_AnulujacyPozycje_Id]

                ALTER TABLE [dbo].[_produkcjaGT_Norma]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Norma_dbo.KartaPomiarowa_KartaPomiarowa_Id] FOREIGN KEY([KartaPomiarowa_Id])
                REFERENCES [dbo].[_produkcjaGT_KartaPomiarowa] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Norma] CHECK CONSTRAINT [FK_dbo.Norma_dbo.KartaPomiarowa_KartaPomiarowa_Id]
                ")};

            // Six batches run here. zapytania6 is deliberately not in this chain.
            if (bazaProdukcji.Baza.Transakcja(zapytania, IsolationLevel.Serializable, "Produkcja migracja 1.46.00", odp)
                && bazaProdukcji.Baza.Transakcja(zapytania1, IsolationLevel.Serializable, "Produkcja migracja 1.46.00", odp1)
                && bazaProdukcji.Baza.Transakcja(zapytania2, IsolationLevel.Serializable, "Produkcja migracja 1.46.00", odp2)
                && bazaProdukcji.Baza.Transakcja(zapytania3, IsolationLevel.Serializable, "Produkcja migracja 1.46.00", odp3)
                && bazaProdukcji.Baza.Transakcja(zapytania4, IsolationLevel.Serializable, "Produkcja migracja 1.46.00", odp4)
                && bazaProdukcji.Baza.Transakcja(zapytania5, IsolationLevel.Serializable, "Produkcja migracja 1.46.00", odp5))
            {
                // A print template named Karta produkcji is built with Id 0, and its body comes
                // from the embedded resource MyReportKartaProdukcyjnaPGT. It takes BazaMagazyn and
                // BazaKadry from bazaProdukcji rather than from the method's own parameters.
                var wzorWydruku = new Encje.WzorWydruku(bazaProdukcji, bazaProdukcji.BazaMagazyn, bazaProdukcji.BazaKadry, null) {
                    Id = 0,
                    Nazwa = "Karta produkcji",
                    Opis = "Wydruk karty produkcji A4",
                    PlikWzorca = null,
                    Rodzaj = RodzajWzoruWydruku.A4,
                    TypObiektu = TypObiektu.Przydzial,
                    Wzorzec = Properties.Resources.MyReportKartaProdukcyjnaPGT,
                    Kopie = 1,
                    Drukarka = ""
                };
                // Zapisz gets true here, while inf and the other records get false. A failed save
                // returns false after the six column batches have already run.
                if (!wzorWydruku.Zapisz(bazaProdukcji, true))
                    return false;

                // The three Kreacja calls run in the order KartaPomiarowa, PolePomiaru, Pomiar.
                // Any false return stops the rest and skips zapytania6.
                if (!KartaPomiarowa.Kreacja(bazaProdukcji.Baza))
                    return false;

                if (!PolePomiaru.Kreacja(bazaProdukcji.Baza))
                    return false;

                if (!Pomiar.Kreacja(bazaProdukcji.Baza))
                    return false;

                // The foreign-key batch runs only after every earlier step has succeeded, and the
                // version becomes 1.46.00 only if it succeeds too.
                if (bazaProdukcji.Baza.Transakcja(zapytania6, IsolationLevel.Serializable, "Produkcja migracja 1.46.00", odp6))
                {
                    inf.WersjaProgramu = "1.46.00";
                    return inf.Zapisz(bazaProdukcji, false);
                }
            }
            return false;
        }

        /// <summary>
        /// Calls Kreacja for LokalizacjaWMS, LokalizacjaWMSElement and Inwentaryzacja before any
        /// ALTER. A failure here returns false with no column yet changed.
        /// </summary>
        private static bool MigracjaDo_1_47_00(Informacja inf, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            if (!LokalizacjaWMS.Kreacja(bazaProdukcji.Baza))
                return false;
            if (!LokalizacjaWMSElement.Kreacja(bazaProdukcji.Baza))
                return false;
            if (!Inwentaryzacja.Kreacja(bazaProdukcji.Baza))
                return false;                

            var odp = new Odpowiedz();
            // Adds nullable input and output WMS location references to each workstation. Their
            // foreign keys to _produkcjaGT_LokalizacjaWMS come in zapytania5.
            var zapytania = new Zapytanie[]{
            new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Stanowisko
                    ADD [LokalizacjaWMSwejscia_Id] [int] NULL,
                        [LokalizacjaWMSwyjscia_Id] [int] NULL
                ")};

            var odp1 = new Odpowiedz();
            // Produkcja, EtykietaPozycjiZlecenia, Naklejka and Paleta all get the same six WMS_
            // columns, so a change to one set should be mirrored in the other three and in
            // zapytania5. Existing rows get WMS_Status = 0 and NULL in the other five columns.
            var zapytania1 = new Zapytanie[]{
            new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Produkcja
                    ADD [WMS_IloscPozostala] [decimal](16, 4) NULL,
                        [WMS_Status] [int] NOT NULL DEFAULT(0),
                        [WMS_DataStatusu] [datetime] NULL,
                        [WMS_PodPrzydzial_Id] [int] NULL,
                        [WMS_Magazyn_Id] [int] NULL,
                        [WMS_LokalizacjaWMS_Id] [int] NULL
                ")};

            var odp2 = new Odpowiedz();
            var zapytania2 = new Zapytanie[]{
            new Zapytanie(@"
                ALTER TABLE _produkcjaGT_EtykietaPozycjiZlecenia
                    ADD [WMS_IloscPozostala] [decimal](16, 4) NULL,
                        [WMS_Status] [int] NOT NULL DEFAULT(0),
                        [WMS_DataStatusu] [datetime] NULL,
                        [WMS_PodPrzydzial_Id] [int] NULL,
                        [WMS_Magazyn_Id] [int] NULL,
                        [WMS_LokalizacjaWMS_Id] [int] NULL
                ")};

            var odp3 = new Odpowiedz();
            var zapytania3 = new Zapytanie[]{
            new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Naklejka
                    ADD [WMS_IloscPozostala] [decimal](16, 4) NULL,
                        [WMS_Status] [int] NOT NULL DEFAULT(0),
                        [WMS_DataStatusu] [datetime] NULL,
                        [WMS_PodPrzydzial_Id] [int] NULL,
                        [WMS_Magazyn_Id] [int] NULL,
                        [WMS_LokalizacjaWMS_Id] [int] NULL
                ")};

            var odp4 = new Odpowiedz();
            var zapytania4 = new Zapytanie[]{
            new Zapytanie(@"
                ALTER TABLE _produkcjaGT_Paleta
                    ADD [WMS_IloscPozostala] [decimal](16, 4) NULL,
                        [WMS_Status] [int] NOT NULL DEFAULT(0),
                        [WMS_DataStatusu] [datetime] NULL,
                        [WMS_PodPrzydzial_Id] [int] NULL,
                        [WMS_Magazyn_Id] [int] NULL,
                        [WMS_LokalizacjaWMS_Id] [int] NULL
                ")};

            var odp5 = new Odpowiedz();
            // Foreign keys are added only for the two Stanowisko location columns and for
            // WMS_LokalizacjaWMS_Id on the four tables. WMS_Magazyn_Id and WMS_PodPrzydzial_Id get
            // no constraint in this batch.
            var zapytania5 = new Zapytanie[]{
            new Zapytanie(@"
                ALTER TABLE [dbo].[_produkcjaGT_Stanowisko]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Stanowisko_dbo.LokalizacjaWMS_LokalizacjaWMSwejscia_Id] FOREIGN KEY([LokalizacjaWMSwejscia_Id])
                REFERENCES [dbo].[_produkcjaGT_LokalizacjaWMS] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Stanowisko] CHECK CONSTRAINT [FK_dbo.Stanowisko_dbo.LokalizacjaWMS_LokalizacjaWMSwejscia_Id]

                ALTER TABLE [dbo].[_produkcjaGT_Stanowisko]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Stanowisko_dbo.LokalizacjaWMS_LokalizacjaWMSwyjscia_Id] FOREIGN KEY([LokalizacjaWMSwyjscia_Id])
                REFERENCES [dbo].[_produkcjaGT_LokalizacjaWMS] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Stanowisko] CHECK CONSTRAINT [FK_dbo.Stanowisko_dbo.LokalizacjaWMS_LokalizacjaWMSwyjscia_Id]

                ALTER TABLE [dbo].[_produkcjaGT_Produkcja]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Produkcja_dbo.LokalizacjaWMS_WMS_LokalizacjaWMS_Id] FOREIGN KEY([WMS_LokalizacjaWMS_Id])
                REFERENCES [dbo].[_produkcjaGT_LokalizacjaWMS] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Produkcja] CHECK CONSTRAINT [FK_dbo.Produkcja_dbo.LokalizacjaWMS_WMS_LokalizacjaWMS_Id]

                ALTER TABLE [dbo].[_produkcjaGT_EtykietaPozycjiZlecenia]  WITH CHECK ADD  CONSTRAINT [FK_dbo.EtykietaPozycjiZlecenia_dbo.LokalizacjaWMS_WMS_LokalizacjaWMS_Id] FOREIGN KEY([WMS_LokalizacjaWMS_Id])
                REFERENCES [dbo].[_produkcjaGT_LokalizacjaWMS] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_EtykietaPozycjiZlecenia] CHECK CONSTRAINT [FK_dbo.EtykietaPozycjiZlecenia_dbo.LokalizacjaWMS_WMS_LokalizacjaWMS_Id]

                ALTER TABLE [dbo].[_produkcjaGT_Naklejka]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Naklejka_dbo.LokalizacjaWMS_WMS_LokalizacjaWMS_Id] FOREIGN KEY([WMS_LokalizacjaWMS_Id])
                REFERENCES [dbo].[_produkcjaGT_LokalizacjaWMS] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Naklejka] CHECK CONSTRAINT [FK_dbo.Naklejka_dbo.LokalizacjaWMS_WMS_LokalizacjaWMS_Id]

                ALTER TABLE [dbo].[_produkcjaGT_Paleta]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Paleta_dbo.LokalizacjaWMS_WMS_LokalizacjaWMS_Id] FOREIGN KEY([WMS_LokalizacjaWMS_Id])
                REFERENCES [dbo].[_produkcjaGT_LokalizacjaWMS] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Paleta] CHECK CONSTRAINT [FK_dbo.Paleta_dbo.LokalizacjaWMS_WMS_LokalizacjaWMS_Id]
                ")};

            // Unlike 1.46.00, the foreign-key batch zapytania5 is the last link of the && chain
            // itself. It runs only after all five column batches have returned true.
            if (bazaProdukcji.Baza.Transakcja(zapytania, IsolationLevel.Serializable, "Produkcja migracja 1.47.00", odp)
                && bazaProdukcji.Baza.Transakcja(zapytania1, IsolationLevel.Serializable, "Produkcja migracja 1.47.00", odp1)
                && bazaProdukcji.Baza.Transakcja(zapytania2, IsolationLevel.Serializable, "Produkcja migracja 1.47.00", odp2)
                && bazaProdukcji.Baza.Transakcja(zapytania3, IsolationLevel.Serializable, "Produkcja migracja 1.47.00", odp3)
                && bazaProdukcji.Baza.Transakcja(zapytania4, IsolationLevel.Serializable, "Produkcja migracja 1.47.00", odp4)
                && bazaProdukcji.Baza.Transakcja(zapytania5, IsolationLevel.Serializable, "Produkcja migracja 1.47.00", odp5))
            {
                // This line is reached only when all three Kreacja calls and all six batches have
                // succeeded.
                inf.WersjaProgramu = "1.47.00";
                return inf.Zapisz(bazaProdukcji, false);
            }
            return false;
        }
    }
}

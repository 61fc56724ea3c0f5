/*
 * Adds columns to the production tables for versions 1.25.00 and 1.26.00. Each ALTER TABLE goes
 * through its own serializable call to bazaProdukcji.Baza.Transakcja, and the calls are chained
 * with &&, so the first failure skips the remaining steps and the method returns false. For
 * 1.26.00, three entity Kreacja calls run first, and any false result returns before any ALTER is
 * attempted. Only when every step succeeds is inf.WersjaProgramu set and saved, and the result of
 * inf.Zapisz becomes the method's result.
 */
using adBaza;

using System;
using System.Windows.Forms;

namespace adBazaProdukcja
{
    /// <summary>Zbiór metod do migracji danych z wersji na wersję.</summary>
    internal static partial class Migracje
    {
        /// <summary>Migracja do wersji 1.25.00</summary>
        /// <param name="inf">Plik z informacją o wersji i migracji danych</param>
        /// <param name="bazaProdukcji">Połączenie z bazą produkcji</param>
        /// <param name="bazaMagazyn">Połączenie z bazą magazynu</param>
        /// <param name="bazaKadry">Połączenie z bazą kadr</param>
        /// <returns>Informacja czy wykonano</returns>
        private static bool MigracjaDo_1_25_00(adBazaProdukcja.Encje.Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            // Each query gets its own Odpowiedz, paired with it in a single Transakcja call, so
            // the two objects are kept apart step by step rather than shared.
            adBaza.Odpowiedz odp0 = new adBaza.Odpowiedz();
            // A nullable column with DEFAULT('') and no WITH VALUES leaves existing rows NULL in
            // SQL Server; the default fills only rows inserted later.
            adBaza.Zapytanie zap0 = new adBaza.Zapytanie(@"
                ALTER TABLE _produkcjaGT_PozycjaZlecenia
                    ADD [KodDostawy] [nvarchar](max) NULL DEFAULT('')
                ");

            adBaza.Odpowiedz odp1 = new adBaza.Odpowiedz();
            adBaza.Zapytanie zap1 = new adBaza.Zapytanie(@"
                ALTER TABLE _produkcjaGT_ZlecenieDokument
                    ADD [NrPelny] [nvarchar](max) NULL DEFAULT('')
                ");

            // Adds two columns in one statement, so both are added in the same single-query
            // transaction.
            adBaza.Odpowiedz odp2 = new adBaza.Odpowiedz();
            // NOT NULL with DEFAULT(0) lets the column be added to a table that already has rows,
            // because those rows take 0.
            adBaza.Zapytanie zap2 = new adBaza.Zapytanie(@"
                ALTER TABLE _produkcjaGT_ZlecenieElement
                    ADD [Rodzaj] [int] NOT NULL DEFAULT(0),
                        [KodDostawy] [nvarchar](max) NULL DEFAULT('')
                ");

            adBaza.Odpowiedz odp3 = new adBaza.Odpowiedz();
            adBaza.Zapytanie zap3 = new adBaza.Zapytanie(@"
                ALTER TABLE _produkcjaGT_Zlecenie
                    ADD [MagazynyKreatora] [nvarchar](max) NULL DEFAULT('')
                ");

            adBaza.Odpowiedz odp4 = new adBaza.Odpowiedz();
            adBaza.Zapytanie zap4 = new adBaza.Zapytanie(@"
                ALTER TABLE _produkcjaGT_Norma
                    ADD [Testowy] [bit] NOT NULL DEFAULT(0)
                ");

            // decimal(16, 4) holds up to 12 digits before the point and 4 after it, e.g. 123.4567.
            adBaza.Odpowiedz odp5 = new adBaza.Odpowiedz();
            adBaza.Zapytanie zap5 = new adBaza.Zapytanie(@"
                ALTER TABLE _produkcjaGT_Produkcja
                    ADD [IloscUszkodzonych] [decimal](16, 4) NOT NULL DEFAULT(0)
                ");

            /* Uwaga na kolejność tej instrukcji */
            if ( bazaProdukcji.Baza.Transakcja( new adBaza.Zapytanie[] { zap0 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.25.00", odp0 ) &&
                bazaProdukcji.Baza.Transakcja( new adBaza.Zapytanie[] { zap1 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.25.00", odp1 ) &&
                bazaProdukcji.Baza.Transakcja( new adBaza.Zapytanie[] { zap2 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.25.00", odp2 ) &&
                bazaProdukcji.Baza.Transakcja( new adBaza.Zapytanie[] { zap3 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.25.00", odp3 ) &&
                bazaProdukcji.Baza.Transakcja( new adBaza.Zapytanie[] { zap4 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.25.00", odp4 ) &&
                bazaProdukcji.Baza.Transakcja( new adBaza.Zapytanie[] { zap5 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.25.00", odp5 ) )
            {
                /* Bezpośredni zapis informacji o wersji */
                inf.WersjaProgramu = "1.25.00";
                // Reached only after all six steps return true; a failed save still makes the
                // migration report false.
                return inf.Zapisz( bazaProdukcji );
            }

            // Reached as soon as any of the six transaction calls returns false; the version text
            // is then left unchanged.
            return false;
        }

        /// <summary>Migracja do wersji 1.26.00</summary>
        /// <param name="inf">Plik z informacją o wersji i migracji danych</param>
        /// <param name="bazaProdukcji">Połączenie z bazą produkcji</param>
        /// <param name="bazaMagazyn">Połączenie z bazą magazynu</param>
        /// <param name="bazaKadry">Połączenie z bazą kadr</param>
        /// <returns>Informacja czy migracja wykonana poprawnie</returns>
        private static bool MigracjaDo_1_26_00( adBazaProdukcja.Encje.Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry )
        {
            adBaza.Odpowiedz odp0 = new adBaza.Odpowiedz();
            adBaza.Zapytanie zap0 = new adBaza.Zapytanie( @"
                ALTER TABLE _produkcjaGT_Przydzial
                    ADD [FlagaWlasna_Id] [int] NULL,
                        [FlagaWlasnaUwaga] [nvarchar](max) NULL DEFAULT('')
                " );

            adBaza.Odpowiedz odp1 = new adBaza.Odpowiedz();
            adBaza.Zapytanie zap1 = new adBaza.Zapytanie( @"
                ALTER TABLE _produkcjaGT_Przerwa
                    ADD [UwagaPracownika] [nvarchar](max) NULL DEFAULT('')
                " );

            // PozycjaDokGT_Id is nullable with DEFAULT(0), so rows inserted later without this
            // column get 0, while existing rows stay NULL.
            adBaza.Odpowiedz odp2 = new adBaza.Odpowiedz();
            adBaza.Zapytanie zap2 = new adBaza.Zapytanie( @"
                ALTER TABLE _produkcjaGT_ZlecenieElement
                    ADD [PozycjaDokGT_Id] [int] NULL DEFAULT(0)
                " );

            // A second statement on _produkcjaGT_ZlecenieElement runs in its own transaction after
            // zap2, not combined with it.
            adBaza.Odpowiedz odp3 = new adBaza.Odpowiedz();
            adBaza.Zapytanie zap3 = new adBaza.Zapytanie( @"
                ALTER TABLE _produkcjaGT_ZlecenieElement
                    ADD [Zrealizowano] [decimal](16, 4) NOT NULL DEFAULT(0)
                " );

            // The three Kreacja calls run before any ALTER. A false result from any of them
            // returns at once, so neither the column changes nor the version save happen.
            if (!adBazaProdukcja.Encje.FlagaWlasna.Kreacja( bazaProdukcji.Baza )) return false;
            if (!adBazaProdukcja.Encje.WykazElementow.Kreacja( bazaProdukcji.Baza )) return false;
            if (!adBazaProdukcja.Encje.PracownikObszar.Kreacja( bazaProdukcji.Baza )) return false;

            /* Uwaga na kolejność tej instrukcji */
            if ( bazaProdukcji.Baza.Transakcja( new adBaza.Zapytanie[] { zap0 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.26.00", odp0 ) &&
                bazaProdukcji.Baza.Transakcja( new adBaza.Zapytanie[] { zap1 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.26.00", odp1 ) &&
                bazaProdukcji.Baza.Transakcja( new adBaza.Zapytanie[] { zap2 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.26.00", odp2 ) &&
                bazaProdukcji.Baza.Transakcja( new adBaza.Zapytanie[] { zap3 }, System.Data.IsolationLevel.Serializable, "Produkcja migracja 1.26.00", odp3 ) )
            {
                /* Bezpośredni zapis informacji o wersji */
                inf.WersjaProgramu = "1.26.00";
                // The version text is written only after the three Kreacja calls and all four
                // column steps have succeeded.
                return inf.Zapisz( bazaProdukcji );
            }

            // Reached when one of the four transaction calls fails; the Kreacja steps before it
            // have already run.
            return false;
        }
    }
}

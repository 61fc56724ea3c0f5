/*
 * Upgrades the production database schema one version at a time, starting from the version string
 * stored in inf.WersjaProgramu. Migruj walks an ordered chain of version checks. Each block runs
 * only when the stored string equals its own, calls the matching MigracjaDo_ method, and ends the
 * whole run with false as soon as a step fails. MigracjaDo_1_40_00 shows how a step works: it
 * applies guarded SQL through bazaProdukcji.Baza.Transakcja, then writes the new version into inf
 * and saves it with inf.Zapisz, and that new value is what lets the next block in Migruj match.
 * Progress text appears on an optional adSlider, and the Polish-character state of bazaProdukcji
 * is reset before the chain and again at two points inside it.
 */
using adBaza;
using adBazaProdukcja.Encje;
using adKontrolki;
using System;
using System.Data;
using System.Data.SqlClient;

namespace adBazaProdukcja
{
    internal static partial class Migracje
    {
        /// <summary>
        /// Returns false as soon as any migration step reports failure, and every later block is
        /// then skipped. Returns true when the chain finishes, and also when the stored version
        /// matches no block at all, for example a version beyond the last one tested here or a
        /// string that is not one of the listed versions. bazaMagazyn and bazaKadry are passed
        /// unchanged to every step. slider may be null, and then no progress text is shown.
        /// </summary>
        public static bool Migruj(Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, adSlider slider = null)
        {
            // Captured once, before any step runs. A database that starts at 1.00.00 therefore
            // keeps this flag true for the whole chain, even after its version moves past 1.00.00.
            // Example: a start at 0.98.21 gives false, so messages appear from the 1.01 step
            // onward. A start at 1.00.00 gives true, so no message appears for any step.
            bool ponownaMigracja = inf.WersjaProgramu == "1.00.00";

            // Runs before the first version check, so it happens on every call, including calls
            // where no migration block applies.
            UsunPolskieZnaki(bazaProdukcji);// Ustawiamy domyślne polskie znaki na nowe.
            // The flag is cleared right after each UsunPolskieZnaki call. The same pair appears
            // again after the 1.22.00 and 1.26.00 blocks, so the steps that follow each reset
            // start from the same flag value.
            bazaProdukcji.PolskieZnaki = false;

            // 0.98.6 ------------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "0.98.6") if (!MigracjaDo_0_98_8(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            // 0.98.8 ------------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "0.98.8") if (!MigracjaDo_0_98_9(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            // 0.98.9 ------------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "0.98.9") if (!MigracjaDo_0_98_11(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            // 0.98.11 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "0.98.11") if (!MigracjaDo_0_98_14(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            // 0.98.14 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "0.98.14") if (!MigracjaDo_0_98_15(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            // 0.98.15 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "0.98.15") if (!MigracjaDo_0_98_16(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            // 0.98.16 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "0.98.16") if (!MigracjaDo_0_98_17(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            // 0.98.17 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "0.98.17") if (!MigracjaDo_0_98_18(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            // 0.98.18 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "0.98.18") if (!MigracjaDo_0_98_19(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            // 0.98.19 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "0.98.19") if (!MigracjaDo_0_98_20(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            // 0.98.20 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "0.98.20") if (!MigracjaDo_0_98_21(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            // 0.98.21 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "0.98.21") if (!MigracjaDo_1_00_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            // 1.00.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.00.00")
            {
                // The 0.98.x blocks above show no progress text. From this block on, each block
                // announces its target version, but only when a slider was supplied and the run
                // did not begin at 1.00.00.
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.01...", false, true);
                // The blocks are plain sequential ifs, not else-ifs. When a migration leaves
                // WersjaProgramu at the next version string, the following block matches in the
                // same call. Example: a database at 1.00.00 moves to 1.01.00 here, the next block
                // then sees 1.01.00, and so on down the chain. The comparison is exact string
                // equality, so a stored value such as 1.1.0 matches nothing.
                if (!MigracjaDo_1_01_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.01.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.01.00")
            {
                // The slider text only labels the target version. It plays no part in choosing
                // which block runs next; only the value left in inf.WersjaProgramu does that.
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.02...", false, true);
                if (!MigracjaDo_1_02_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.02.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.02.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.03...", false, true);
                if (!MigracjaDo_1_03_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.03.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.03.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.04...", false, true);
                if (!MigracjaDo_1_04_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.04.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.04.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.04.10...", false, true);
                // 1.04.00 moves to the intermediate 1.04.10 rather than straight to 1.05.00, and
                // the next block tests for that exact string. Changing either string without the
                // other would stop the chain here.
                if (!MigracjaDo_1_04_10(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.04.10 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.04.10")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.05...", false, true);
                if (!MigracjaDo_1_05_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.05.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.05.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.06...", false, true);
                if (!MigracjaDo_1_06_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.06.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.06.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.07...", false, true);
                if (!MigracjaDo_1_07_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.07.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.07.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.08...", false, true);
                if (!MigracjaDo_1_08_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.08.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.08.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.09...", false, true);
                if (!MigracjaDo_1_09_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.09.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.09.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.10...", false, true);
                if (!MigracjaDo_1_10_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.10.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.10.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.11...", false, true);
                if (!MigracjaDo_1_11_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.11.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.11.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.12...", false, true);
                if (!MigracjaDo_1_12_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.12.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.12.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.13...", false, true);
                if (!MigracjaDo_1_13_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.13.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.13.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.14...", false, true);
                if (!MigracjaDo_1_14_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.14.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.14.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.15...", false, true);
                if (!MigracjaDo_1_15_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.15.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.15.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.16...", false, true);
                if (!MigracjaDo_1_16_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.16.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.16.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.17...", false, true);
                if (!MigracjaDo_1_17_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.17.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.17.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.18...", false, true);
                if (!MigracjaDo_1_18_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.18.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.18.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.19...", false, true);
                if (!MigracjaDo_1_19_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.19.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.19.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.20...", false, true);
                if (!MigracjaDo_1_20_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.20.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.20.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.21...", false, true);
                if (!MigracjaDo_1_21_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.21.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.21.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.22...", false, true);
                if (!MigracjaDo_1_22_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.22.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.22.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.23...", false, true);
                // This is the last step before the second Polish-character reset below.
                if (!MigracjaDo_1_23_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }

            // This second reset sits between the 1.22.00 and 1.23.00 blocks and is not tied to any
            // version check. A database that starts at 1.30.00, for example, still passes through
            // it, and so does one that matches no block.
            UsunPolskieZnaki(bazaProdukcji);// Ustawiamy domyślne polskie znaki na nowe.
            bazaProdukcji.PolskieZnaki = false;

            // 1.23.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.23.00")
            {
                // Steps from here on run after the second reset, so they see PolskieZnaki false
                // whatever the earlier steps did to it.
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.24...", false, true);
                if (!MigracjaDo_1_24_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.24.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.24.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.25...", false, true);
                if (!MigracjaDo_1_25_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.25.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.25.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.26...", false, true);
                if (!MigracjaDo_1_26_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.26.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.26.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.27...", false, true);
                if (!MigracjaDo_1_27_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }

            // This third reset sits between the 1.26.00 and 1.27.00 blocks and is just as
            // unconditional as the earlier two.
            UsunPolskieZnaki(bazaProdukcji);// Ustawiamy domyślne polskie znaki na nowe.
            bazaProdukcji.PolskieZnaki = false;

            // 1.27.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.27.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.28...", false, true);
                if (!MigracjaDo_1_28_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.28.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.28.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.29...", false, true);
                if (!MigracjaDo_1_29_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.29.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.29.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.30...", false, true);
                if (!MigracjaDo_1_30_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.30.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.30.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.31...", false, true);
                if (!MigracjaDo_1_31_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.31.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.31.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.32...", false, true);
                if (!MigracjaDo_1_32_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.32.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.32.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.33...", false, true);
                if (!MigracjaDo_1_33_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.33.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.33.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.34...", false, true);
                if (!MigracjaDo_1_34_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.34.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.34.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.35...", false, true);
                if (!MigracjaDo_1_35_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.35.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.35.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.36...", false, true);
                if (!MigracjaDo_1_36_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.36.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.36.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.37...", false, true);
                if (!MigracjaDo_1_37_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.37.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.37.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.38...", false, true);
                if (!MigracjaDo_1_38_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.38.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.38.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.39...", false, true);
                // Only this step receives ponownaMigracja. MigracjaDo_1_39_00 therefore knows
                // whether the run began at 1.00.00, while every other step gets the same four
                // arguments.
                if (!MigracjaDo_1_39_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry, ponownaMigracja)) return false;
            }
            // 1.39.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.39.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.40...", false, true);
                // MigracjaDo_1_40_00 is defined below. It runs its SQL, then stores 1.40.00 in inf
                // and saves it, which is what makes the 1.40.00 block that follows match in this
                // same call.
                if (!MigracjaDo_1_40_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.40.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.40.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.41...", false, true);
                if (!MigracjaDo_1_41_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.41.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.41.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.42...", false, true);
                if (!MigracjaDo_1_42_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.42.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.42.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.43...", false, true);
                if (!MigracjaDo_1_43_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.43.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.43.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.44...", false, true);
                if (!MigracjaDo_1_44_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.44.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.44.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.45...", false, true);
                if (!MigracjaDo_1_45_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.45.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.45.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.46...", false, true);
                if (!MigracjaDo_1_46_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.46.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.46.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.47...", false, true);
                if (!MigracjaDo_1_47_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.47.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.47.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.48...", false, true);
                if (!MigracjaDo_1_48_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }
            // 1.48.00 -----------------------------------------------------------------------------------------------------------
            if (inf.WersjaProgramu == "1.48.00")
            {
                if (!ponownaMigracja && slider != null) slider.NowaPozycja("Migracja bazy do wersji 1.49...", false, true);
                // This is the last block tested here. If this step leaves the version at 1.49.00,
                // no block matches anymore and control falls through to the final return.
                if (!MigracjaDo_1_49_00(inf, bazaProdukcji, bazaMagazyn, bazaKadry)) return false;
            }

            // Reached when every applicable step succeeded, and also when no step applied at all.
            // A true result therefore does not by itself mean that any migration ran.
            return true;
        }

        /// <summary>
        /// Moves the schema from 1.39.00 to 1.40.00. It adds two foreign keys from
        /// _produkcjaGT_Norma to _produkcjaGT_WzorWydruku and a KodKreskowy column on
        /// _produkcjaGT_Paleta, each in its own serializable transaction. The three transactions
        /// run in order, and each starts only if the previous one returned true. Because they
        /// commit separately, a failure in the second or third leaves the earlier changes in place.
        /// The existence guard in each statement lets a repeated run skip whatever was already
        /// applied, so the step can be retried.
        /// </summary>
        private static bool MigracjaDo_1_40_00(Informacja inf, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {

            // Each query gets its own Odpowiedz to pass to Transakcja. This method decides success
            // only from the boolean that Transakcja returns.
            Odpowiedz odp1 = new Odpowiedz();
            // Adds the foreign key from Norma.WzorWydruku_Id to WzorWydruku.Id unless sys.objects
            // already holds an object with that constraint name. The guard matches on the name
            // alone, so any object with that name counts as present. WITH CHECK validates existing
            // rows, so the ALTER fails if any row has a non-NULL WzorWydruku_Id with no matching
            // Id; NULL values are not checked. The second ALTER enables the constraint for
            // checking.
            Zapytanie z1 = new Zapytanie(@"
                IF NOT EXISTS (SELECT 1 FROM sys.objects WHERE name = 'FK_dbo.Norma_dbo.WzorWydruku_Id')
                BEGIN
                ALTER TABLE [dbo].[_produkcjaGT_Norma] WITH CHECK ADD  CONSTRAINT [FK_dbo.Norma_dbo.WzorWydruku_Id] FOREIGN KEY([WzorWydruku_Id])
                REFERENCES [dbo].[_produkcjaGT_WzorWydruku] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Norma] CHECK CONSTRAINT [FK_dbo.Norma_dbo.WzorWydruku_Id]
                END
                ", new SqlParameter[0], false, false);

            Odpowiedz odp2 = new Odpowiedz();
            // This statement works the same way as z1 but for the WzorWydrukuPalet_Id column,
            // which references the same _produkcjaGT_WzorWydruku.Id. Both columns can point to the
            // same table because each constraint has its own name and its own guard.
            Zapytanie z2 = new Zapytanie(@"
                IF NOT EXISTS (SELECT 1 FROM sys.objects WHERE name = 'FK_dbo.Norma_dbo.WzorWydrukuPalet_Id')
                BEGIN
                ALTER TABLE [dbo].[_produkcjaGT_Norma] WITH CHECK ADD  CONSTRAINT [FK_dbo.Norma_dbo.WzorWydrukuPalet_Id] FOREIGN KEY([WzorWydrukuPalet_Id])
                REFERENCES [dbo].[_produkcjaGT_WzorWydruku] ([Id])

                ALTER TABLE [dbo].[_produkcjaGT_Norma] CHECK CONSTRAINT [FK_dbo.Norma_dbo.WzorWydrukuPalet_Id]
                END
                ", new SqlParameter[0], false, false);

            Odpowiedz odp3 = new Odpowiedz();
            // COL_LENGTH returns NULL when the column is absent, so KodKreskowy is added only
            // once. The column is nullable nvarchar(max), so existing rows get NULL and no default
            // value is required.
            Zapytanie z3 = new Zapytanie(@"
                IF COL_LENGTH('_produkcjaGT_Paleta', 'KodKreskowy') IS NULL
                ALTER TABLE _produkcjaGT_Paleta
                    ADD [KodKreskowy] [nvarchar](max) NULL
                ", new SqlParameter[0], false, false);

            // The first transaction holds only z1. If it returns false, the method goes straight
            // to return false, without trying z2 or z3 and without touching the version in inf.
            if (bazaProdukcji.Baza.Transakcja(new[] { z1 }, IsolationLevel.Serializable, "Produkcja migracja 1.40.00", odp1))
            {
                // Runs only after z1's transaction returned true. A failure from here on leaves
                // the first foreign key committed, and the name guard in z1 lets a later retry
                // pass over it.
                if (bazaProdukcji.Baza.Transakcja(new[] { z2 }, IsolationLevel.Serializable, "Produkcja migracja 1.40.00", odp2))
                {
                    // Runs only after both foreign-key transactions returned true. The column
                    // guard makes this transaction repeatable on its own.
                    if (bazaProdukcji.Baza.Transakcja(new[] { z3 }, IsolationLevel.Serializable, "Produkcja migracja 1.40.00", odp3))
                    {
                        // The in-memory version changes only after all three transactions returned
                        // true. This is the string that the 1.40.00 block in Migruj compares
                        // against next.
                        inf.WersjaProgramu = "1.40.00";
                        // The result of Zapisz becomes the result of this step, so a false from
                        // the save makes Migruj return false. The in-memory version is already
                        // 1.40.00 at that point.
                        return inf.Zapisz(bazaProdukcji, false);
                    }
                }
            }

            // Reached when any of the three transactions returned false. The version in inf is
            // left unchanged in that case.
            return false;
        }
    }
}

/*
 * Runs the automatic acceptance of one finished production record. It works through a chain of
 * checks driven by Ustawienia.Handler, then picks the warehouses and the ERP account, creates the
 * assembly documents in the configured ERP, and writes the final acceptance data. Every failing
 * step stores a WynikAutoAkceptacji value and a remark on the record, saves it and returns, so the
 * first failing condition is the one recorded and no exception signals a rejection. The sessions
 * held in sub and nav are closed in a finally block. Transfers, the accepted state, the station
 * movement and the reservation sync run only after that block, once the assembly has succeeded.
 */
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using adWspolne;
using tordeTo.Encje;
using InsERT;
using Produkcja.IndywidualneRozwiazania;
using Produkcja.Interfejs.Kierownictwo.Admnistracja;
using Produkcja.SferaSubiekt;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    public partial class F_PodgladProdukcji : Form
    {
        /// <summary>
        /// Static, so it can run without an open form instance. okno only decides whether message
        /// boxes are shown, and it is passed on to the transfer and acceptance hooks, so a null
        /// okno runs without any MessageBox. The przydzial argument supplies the norm, blocks,
        /// planned amount and piecework flag for the time and quantity checks, while every other
        /// check reads produkcja.Przydzial. tw is used only for the trade-set handling.
        /// </summary>
        public static void AkceptujWynikProdukcjiAutomatycznie(adBazaProdukcja.Encje.Produkcja produkcja, Przydział przydzial, ITowarERP tw, Form okno)
        {
            // With AwpRozliczony, an assignment that requires preparation is held back until the
            // warehouse side is settled. The preparation test recurs twice when the warehouses are
            // chosen. The norm's RodzajPrzygotowania decides when a norm is attached, otherwise
            // the manual RodzajPrzygotowania_z_reki does, and any of the four Wymaga variants
            // counts.
            if (Ustawienia.Handler.ParametryMontazysta.AwpRozliczony)
            {
                if ((produkcja.Przydzial.NormaProdukcji != null && (
                    produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga ||
                    produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM ||
                    produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste ||
                    produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM)) ||
                    (produkcja.Przydzial.NormaProdukcji == null &&
                    (produkcja.Przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga ||
                    produkcja.Przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM ||
                    produkcja.Przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste ||
                    produkcja.Przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)))
                {
                    // The mass-element feature id is passed as 0 when ElementyMasowe is off, so
                    // mass elements are only told apart when the feature is enabled. The same
                    // ternary recurs for the station movement and the reservation sync at the end.
                    if (!produkcja.Przydzial.CzyWyprodukowanoIOdrzuconoTyleCoWydanoIZwrocono(!Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? 0 : Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId,
                        Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne))
                    {
                        // Pattern of every condition failure: the record gets
                        // AutoAleNiePrzeszloWarunkow and a remark for the user, only the
                        // auto-acceptance data is saved through ZapiszTylkoAWP, and the method
                        // returns without touching the ERP.
                        produkcja.WynikAutoAkceptacji = WynikAutoAkceptacji.AutoAleNiePrzeszloWarunkow;
                        produkcja.UwagaAutoAkceptacji = "Przydział produkcji nierozliczony z Magazynierem";
                        produkcja.ZapiszTylkoAWP(Program.BazaProdukcji);
                        return;
                    }
                }
            }

            // AwpTylkoNormowane limits automatic acceptance to assignments produced by a norm, so
            // an assignment whose NormaProdukcji is null stops here.
            if (Ustawienia.Handler.ParametryMontazysta.AwpTylkoNormowane)
            {
                if (produkcja.Przydzial.NormaProdukcji == null)
                {
                    produkcja.WynikAutoAkceptacji = WynikAutoAkceptacji.AutoAleNiePrzeszloWarunkow;
                    produkcja.UwagaAutoAkceptacji = "Przydział produkcji nie jest produkowany według Normy produkcji";
                    produkcja.ZapiszTylkoAWP(Program.BazaProdukcji);
                    return;
                }
            }
            // AwpOmijajIlosc0 and AwpTylkoIlosc0 are opposite filters on good plus damaged
            // quantity. The first skips records totalling 0, and the second accepts only those.
            // With both enabled every record fails one of them: a total of 0 fails here, and a
            // total of 5 fails the next check.
            if (Ustawienia.Handler.ParametryMontazysta.AwpOmijajIlosc0)
            {
                if (produkcja.Ilosc + produkcja.IloscUszkodzonych == 0)
                {
                    produkcja.WynikAutoAkceptacji = WynikAutoAkceptacji.AutoAleNiePrzeszloWarunkow;
                    produkcja.UwagaAutoAkceptacji = "Przydział produkcji zakończony z ilością 0 szt.";
                    produkcja.ZapiszTylkoAWP(Program.BazaProdukcji);
                    return;
                }
            }
            if (Ustawienia.Handler.ParametryMontazysta.AwpTylkoIlosc0)
            {
                if (produkcja.Ilosc + produkcja.IloscUszkodzonych != 0)
                {
                    produkcja.WynikAutoAkceptacji = WynikAutoAkceptacji.AutoAleNiePrzeszloWarunkow;
                    produkcja.UwagaAutoAkceptacji = "Przydział produkcji zakończony z ilością inną niż 0 szt.";
                    produkcja.ZapiszTylkoAWP(Program.BazaProdukcji);
                    return;
                }
            }

            // Time check, skipped for piecework (Akordowy) assignments. Actual time is the sum of
            // every block's Data_Do minus Data_Od in seconds, and norm time comes from
            // CzasSekundyWgNormy. The initial value 1 of czasZNorm is replaced on both branches.
            if (Ustawienia.Handler.ParametryMontazysta.AwpNorma && !(przydzial.Akordowy))
            {
                decimal czasZBloczkow = (decimal)przydzial.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds);
                decimal czasZNorm = 1;

                // A test (Testowy) norm is asked for good plus damaged pieces, otherwise only good
                // ones count. For example, 45 good and 5 damaged ask the norm for 50 pieces
                // instead of 45. Resolution and the machine state at start are passed through from
                // settings and the assignment.
                if (przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.Testowy)
                    czasZNorm = (decimal)przydzial.CzasSekundyWgNormy(produkcja.Ilosc + produkcja.IloscUszkodzonych, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, przydzial.StanMaszynyPrzyStarcie);
                else
                    czasZNorm = (decimal)przydzial.CzasSekundyWgNormy(produkcja.Ilosc, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, przydzial.StanMaszynyPrzyStarcie);

                // The result is norm time as a percentage of actual time, and a zero block total
                // is replaced by 1 so the division cannot fail. Example: a norm of 3600 s against
                // blocks of 4000 s gives 90, which passes with AwpNormaOd 80 and AwpNormaDo 120.
                // With no blocks the same norm gives 360000, which fails unless AwpNormaDo is at
                // least that high. Values equal to a bound pass.
                decimal wynik = ((czasZNorm / (czasZBloczkow > 0 ? czasZBloczkow : 1)) * 100);
                if (wynik < (decimal)Ustawienia.Handler.ParametryMontazysta.AwpNormaOd || wynik > (decimal)Ustawienia.Handler.ParametryMontazysta.AwpNormaDo)
                {
                    produkcja.WynikAutoAkceptacji = WynikAutoAkceptacji.AutoAleNiePrzeszloWarunkow;
                    produkcja.UwagaAutoAkceptacji = "Wynik Normy produkcji poza ustalonymi granicami";
                    produkcja.ZapiszTylkoAWP(Program.BazaProdukcji);
                    return;
                }
            }

            // Quantity check as a percentage of the planned przydzial.Ilosc, with the same
            // test-norm rule as the time check. Example: 45 good and 5 damaged against 50 planned
            // gives 100 under a Testowy norm and 90 otherwise. Each result is compared with
            // AwpIloscOd and AwpIloscDo, and a value equal to a bound passes.
            if (Ustawienia.Handler.ParametryMontazysta.AwpIlosc)
            {
                if (przydzial.NormaProdukcji != null && przydzial.NormaProdukcji.Testowy)
                {
                    if ((produkcja.Ilosc + produkcja.IloscUszkodzonych) / przydzial.Ilosc * 100 < (decimal)Ustawienia.Handler.ParametryMontazysta.AwpIloscOd ||
                        (produkcja.Ilosc + produkcja.IloscUszkodzonych) / przydzial.Ilosc * 100 > (decimal)Ustawienia.Handler.ParametryMontazysta.AwpIloscDo)
                    {
                        produkcja.WynikAutoAkceptacji = WynikAutoAkceptacji.AutoAleNiePrzeszloWarunkow;
                        produkcja.UwagaAutoAkceptacji = "Wynik wyprodukowanej ilości kompletów poza ustalonymi granicami";
                        produkcja.ZapiszTylkoAWP(Program.BazaProdukcji);
                        return;
                    }
                }
                else
                {
                    if (produkcja.Ilosc / przydzial.Ilosc * 100 < (decimal)Ustawienia.Handler.ParametryMontazysta.AwpIloscOd ||
                        produkcja.Ilosc / przydzial.Ilosc * 100 > (decimal)Ustawienia.Handler.ParametryMontazysta.AwpIloscDo)
                    {
                        produkcja.WynikAutoAkceptacji = WynikAutoAkceptacji.AutoAleNiePrzeszloWarunkow;
                        produkcja.UwagaAutoAkceptacji = "Wynik wyprodukowanej ilości kompletów poza ustalonymi granicami";
                        produkcja.ZapiszTylkoAWP(Program.BazaProdukcji);
                        return;
                    }
                }
            }

            if (Ustawienia.Handler.ParametryMontazysta.AwpOdrzuty)
            {
                // Only rejects of kind ElementUszkodzony are summed, so raw-material and pallet
                // entries never count toward the limit. A total equal to AwpOdrzutyIlosc still
                // passes: with a limit of 2, a total of 2 passes and 3 fails.
                if (produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony).Sum(o => o.Ilosc) > (decimal)Ustawienia.Handler.ParametryMontazysta.AwpOdrzutyIlosc)
                {
                    produkcja.WynikAutoAkceptacji = WynikAutoAkceptacji.AutoAleNiePrzeszloWarunkow;
                    produkcja.UwagaAutoAkceptacji = "Ilość powstałych odrzutów produkcji przekroczył dopuszczalny poziom";
                    produkcja.ZapiszTylkoAWP(Program.BazaProdukcji);
                    return;
                }
            }

            // Withdrawn (Anulowane) assignments are stopped only when AwpOmijajWycofywane is set;
            // otherwise they go on to the assembly like any other.
            if (Ustawienia.Handler.ParametryMontazysta.AwpOmijajWycofywane)
            {
                if (produkcja.Przydzial.Anulowane)
                {
                    produkcja.WynikAutoAkceptacji = WynikAutoAkceptacji.AutoAleNiePrzeszloWarunkow;
                    produkcja.UwagaAutoAkceptacji = "Przydział produkcji został wycofany";
                    produkcja.ZapiszTylkoAWP(Program.BazaProdukcji);
                    return;
                }
            }

            // For pallet-based norms (ProdukcjaPaletami or ProdukcjaPaletamiAdv), a reject tied to
            // a pallet counts as inconsistent in two cases: the pallet is deleted yet still has a
            // document line, or it is not deleted but has no document line. Any such entry stops
            // acceptance. The message names pallets by the configured term nazwenictwo10Palety in
            // lower case.
            if (produkcja.Przydzial.NormaProdukcji != null && (produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletami || produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletamiAdv))
            {
                if ((from o in produkcja.OdrzutyProdukcji where
                     (o.Paleta != null && o.Paleta.Status == StatusPalety.Usunieta && o.Paleta.PozycjaDokumentu != null) ||
                     (o.Paleta != null && o.Paleta.Status != StatusPalety.Usunieta && o.Paleta.PozycjaDokumentu == null)
                     select o).Count() > 0)
                {
                    produkcja.WynikAutoAkceptacji = WynikAutoAkceptacji.AutoAleNiePrzeszloWarunkow;
                    produkcja.UwagaAutoAkceptacji = "Na wejściu znajdują się " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo10Palety.ToLower() + ", które są zdezaktywowane lub wycofano ich dokumenty. Należy je aktywować albo usunąć z listy.";
                    produkcja.ZapiszTylkoAWP(Program.BazaProdukcji);
                    return;
                }
            }

            // magazynGlownyDo is the main warehouse used for the permission check, F_Braki2, the
            // session, the assembly and the reject RW. Assignments needing preparation use the
            // hall's MagazynWProdukcji_Id. Otherwise AwpMagazynHali picks the hall's input
            // warehouse, and if it is off the fixed AwpMagazyn is used. The initial value is
            // overwritten on every path.
            int magazynGlownyDo = produkcja.Przydzial.Hala.MagazynWejscia_Id;
            if ((produkcja.Przydzial.NormaProdukcji != null && (
                produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga ||
                produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM ||
                produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste ||
                produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM)) ||
                (produkcja.Przydzial.NormaProdukcji == null &&
                (produkcja.Przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga ||
                produkcja.Przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM ||
                produkcja.Przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste ||
                produkcja.Przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)))
            {
                magazynGlownyDo = produkcja.Przydzial.Hala.MagazynWProdukcji_Id;
            }
            else
            {
                if (!Ustawienia.Handler.ParametryMontazysta.AwpMagazynHali)
                    magazynGlownyDo = Ustawienia.Handler.ParametryMontazysta.AwpMagazyn;
                else
                    magazynGlownyDo = produkcja.Przydzial.Hala.MagazynWejscia_Id;
            }

            // From here on, failures are marked AutoAleBladMontazu instead of
            // AutoAleNiePrzeszloWarunkow, because the record has passed its conditions but cannot
            // be assembled. A zero id stops here, for example AwpMagazyn left at 0 with
            // AwpMagazynHali off.
            if (magazynGlownyDo == 0)
            {
                produkcja.WynikAutoAkceptacji = WynikAutoAkceptacji.AutoAleBladMontazu;
                produkcja.UwagaAutoAkceptacji = "Nie można przeprowadzić montażu na wskazanym w ustawieniach Magazynie";
                produkcja.ZapiszTylkoAWP(Program.BazaProdukcji);
                return;
            }

            // AwpKonto is the ERP account the automatic assembly runs as, and 0 stops before any
            // lookup is attempted.
            if (Ustawienia.Handler.ParametryMontazysta.AwpKonto == 0)
            {
                produkcja.WynikAutoAkceptacji = WynikAutoAkceptacji.AutoAleBladMontazu;
                produkcja.UwagaAutoAkceptacji = "Nie można przeprowadzić montażu na wskazanym w ustawieniach Koncie użytkownika";
                produkcja.ZapiszTylkoAWP(Program.BazaProdukcji);
                return;
            }

            IUzytkownikERP kontoAWP = null;
            string B;
            // A false return and a null account are both treated as failure, since kontoAWP is
            // needed later for permissions, the session, the documents and their deletion.
            if (!Program.BazaMagazyn.Uzytkownicy.PobierzUzytkownika(out kontoAWP, out B, Ustawienia.Handler.ParametryMontazysta.AwpKonto) || kontoAWP == null)
            {
                produkcja.WynikAutoAkceptacji = WynikAutoAkceptacji.AutoAleBladMontazu;
                produkcja.UwagaAutoAkceptacji = "Błąd ładowania danych o koncie Użytkownika";
                produkcja.ZapiszTylkoAWP(Program.BazaProdukcji);
                return;
            }

            // idMagGlownyOZ is the second warehouse of the assembly and starts as magazynGlownyDo.
            // Preparation-requiring assignments take the hall's MagazynWyjscia_Id. Otherwise the
            // hall's output warehouse is used when AwpMagazynHali is set, or AwpMagazyn2 when
            // AwpMagazynHali is off and AwpMagazyn2 is non-zero.
            int idMagGlownyOZ = magazynGlownyDo;
            if ((produkcja.Przydzial.NormaProdukcji != null && (
                produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga ||
                produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM ||
                produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste ||
                produkcja.Przydzial.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM)) ||
                (produkcja.Przydzial.NormaProdukcji == null &&
                (produkcja.Przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga ||
                produkcja.Przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM ||
                produkcja.Przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste ||
                produkcja.Przydzial.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)))
            {
                idMagGlownyOZ = produkcja.Przydzial.Hala.MagazynWyjscia_Id;
            }
            else
            {
                if (!Ustawienia.Handler.ParametryMontazysta.AwpMagazynHali)
                {
                    if (Ustawienia.Handler.ParametryMontazysta.AwpMagazyn2 != 0)
                        idMagGlownyOZ = Ustawienia.Handler.ParametryMontazysta.AwpMagazyn2;
                }
                else
                    idMagGlownyOZ = produkcja.Przydzial.Hala.MagazynWyjscia_Id;
            }

            // A zero id from the hall falls back to the main warehouse. Because magazynGlownyDo
            // was already checked to be non-zero, the value handed to the override below is never
            // 0.
            if (idMagGlownyOZ == 0)
                idMagGlownyOZ = magazynGlownyDo;

            // Rozwiazania.WP_MagazynWyjscia receives the record and both ids, and its return
            // replaces idMagGlownyOZ. Every later comparison between the two warehouses uses this
            // returned value.
            idMagGlownyOZ = Rozwiazania.WP_MagazynWyjscia(produkcja, idMagGlownyOZ, magazynGlownyDo);

            // wystawPrzesuniecie records whether W2.RI.MontujKompletHandlowy returned true for tw.
            // The transfer it enables runs only after the session is closed and the assembly has
            // succeeded.
            bool wystawPrzesuniecie = false;
            int idHandlowego;
            if (IndywidualneRozwiazania.W2.RI.MontujKompletHandlowy(false, tw, out idHandlowego))
            {
                wystawPrzesuniecie = true;
            }

            // The permission check gets one warehouse when both ids match and two otherwise, for
            // example {3, 7} for main warehouse 3 and second warehouse 7.
            int[] magazyny = null;
            if (magazynGlownyDo != idMagGlownyOZ)
                magazyny = new int[2] { magazynGlownyDo, idMagGlownyOZ };
            else
                magazyny = new int[1] { magazynGlownyDo };
            // AwpIgnorujUprawnienia skips this step entirely. Otherwise F_BrakUprawnienGT.PopUp is
            // given kontoAWP, the Uprawnienia_Monter setting and the warehouses, and any result
            // but DialogResult.OK stops before documents are made.
            if (!Ustawienia.Handler.ParametryMontazysta.AwpIgnorujUprawnienia && F_BrakUprawnienGT.PopUp(kontoAWP, Ustawienia.Handler.ParametryOgolne.Uprawnienia_Monter, magazyny, true, false) != DialogResult.OK)
            {
                produkcja.WynikAutoAkceptacji = WynikAutoAkceptacji.AutoAleBladMontazu;
                produkcja.UwagaAutoAkceptacji = "Brak wymaganych uprawnień Użytkownika Subiekta GT lub Navireo";
                produkcja.ZapiszTylkoAWP(Program.BazaProdukcji);
                return;
            }

            // Settings give the defaults for skipping the component RW, the PW and the reject RW.
            // An attached norm replaces all three, even where its values differ from the settings.
            // These flags drive F_Braki2, Montuj, the reject RW and the station movement below.
            bool bezRw = Ustawienia.Handler.ParametryMontazysta.BezRW;
            bool bezPw = Ustawienia.Handler.ParametryMontazysta.BezPW;
            bool bezRwWyrobyPolProd = Ustawienia.Handler.ParametryMontazysta.BezRWelementow;
            if(produkcja.Przydzial.NormaProdukcji != null)
            {
                bezRw = produkcja.Przydzial.NormaProdukcji.BezRW;
                bezPw = produkcja.Przydzial.NormaProdukcji.BezPW;
                bezRwWyrobyPolProd = produkcja.Przydzial.NormaProdukcji.BezRWodpadow;
            }

            // F_Braki2.PopUp receives the main warehouse, the reject and component RW flags, and
            // whether the norm corrects only components (TylkoSkladniki or TylkoSkladnikiStale) or
            // works with pallets. It also gets the rejects split into damaged elements, raw
            // materials, and pallet consumptions whose pallet is missing or not deleted. A result
            // other than OK stops before any ERP session is opened.
            if(F_Braki2.PopUp(produkcja, magazynGlownyDo,
                               !bezRwWyrobyPolProd,
                               produkcja.Przydzial.NormaProdukcji != null && (produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale),
                                produkcja.Przydzial.NormaProdukcji != null && (produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletami || produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletamiAdv),
                               !bezRw, produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony).ToArray(),
                               produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.Surowiec).ToArray(),
                               produkcja.OdrzutyProdukcji.Where(o => (o.Paleta == null || (o.Paleta != null && o.Paleta.Status != StatusPalety.Usunieta)) && (o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyZaplanowany || o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyPoMontazu)).ToArray(), false, null, kontoAWP) != DialogResult.OK)
            {
                produkcja.WynikAutoAkceptacji = WynikAutoAkceptacji.AutoAleBladMontazu;
                produkcja.UwagaAutoAkceptacji = "Brak elementów wymaganych do wykonania akceptacji";
                produkcja.ZapiszTylkoAWP(Program.BazaProdukcji);
                return;
            }
            // The handles are declared outside try so that the finally block can close whichever
            // session was opened, whatever exit the try takes.
            InsERT.Subiekt sub = null;
            InsERT.GT gt = null;
            InsERT.Navireo nav = null;
            try
            {
                {
                    // NieUruchomionoSfery becomes true only when a session started for the
                    // configured RodzajERP. Any RodzajERP value without a branch here leaves it
                    // false and ends in the session-failure branch below.
                    bool NieUruchomionoSfery = false;
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                    {
                        // For SubiektGT, UruchomSfere returns both gt and sub, opened for the main
                        // warehouse and kontoAWP. A failure shows a message only when okno is set,
                        // and the record is then marked in the failure branch.
                        if (!Sfera.UruchomSfere(out B, out gt, out sub, magazynGlownyDo, kontoAWP, true))
                        {
                            NieUruchomionoSfery = false;
                            if (okno != null)
                                MessageBox.Show("Montowanie nieudane. Błąd uruchamiania sfery. " + B, "Błąd Subiekta GT", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                            NieUruchomionoSfery = true;
                    }
                    else if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                    {
                        // The Navireo branch passes the general IgnorujUprawnienia setting, not
                        // AwpIgnorujUprawnienia.
                        if (!Sfera.UruchomNavireo(out B, out nav, magazynGlownyDo, kontoAWP, Ustawienia.Handler.ParametryOgolne.IgnorujUprawnienia))
                        {
                            NieUruchomionoSfery = false;
                            if (okno != null)
                                MessageBox.Show("Montowanie nieudane. Błąd uruchamiania sfery. " + B, "Błąd Navireo", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                            NieUruchomionoSfery = true;
                    }else if (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo)
                    {
                        // For Nexo, the ERP account must map to an application user. All users are
                        // loaded, and the first whose IdSub equals kontoAWP.Id supplies the GUID
                        // and HasloJawne for SferaNX.UchwytNX, together with the BazaMagazyn
                        // connection data and NexoGestor. A failed load or no matching user ends
                        // as a session failure.
                        Uzytkownik[] uzyts;
                        if (Uzytkownik.Wczytaj_Wszystkich(out uzyts, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) && uzyts != null && uzyts.Where(u => u.IdSub == kontoAWP.Id).Count() > 0)
                        {
                            if(!ProdukcjaNX.SferaNX.UchwytNX(out B, Program.BazaMagazyn.BazaSQL.serwer, Program.BazaMagazyn.BazaSQL.baza, Program.BazaMagazyn.BazaSQL.autentykcja, Program.BazaMagazyn.BazaSQL.user, Program.BazaMagazyn.BazaSQL.haslo, Guid.Parse(uzyts.Where(u => u.IdSub == kontoAWP.Id).First().UzytkownikGT.GUID), uzyts.Where(u => u.IdSub == kontoAWP.Id).First().HasloJawne, false, Ustawienia.Handler.ParametryOgolne.NexoGestor))
                            {
                                NieUruchomionoSfery = false;
                                if (okno != null)
                                    MessageBox.Show("Montowanie nieudane. Błąd uruchamiania Sfery NEXO. " + B, "Błąd Sfery NEXO", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                                NieUruchomionoSfery = true;
                        }
                        else
                        {
                            NieUruchomionoSfery = false;
                            if (okno != null)
                                MessageBox.Show("Montowanie nieudane. Brak użytkownika do autoakceptacji. " + B, "Błąd konfiguracji", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }

                    if (NieUruchomionoSfery)
                    {
                        {
                            {
                                // Documents are created only if at least one of PW and RW is
                                // wanted. With both skipped, no Montuj call happens and the steps
                                // below work with whatever produkcja.Montaz already holds.
                                if ((bezPw == false) || (bezRw == false))
                                {
                                    // Production costs are computed once by KosztyProdukcji and
                                    // passed to whichever Montuj call runs.
                                    Tuple2<ITowarERP, decimal, int>[] Koszty = KosztyProdukcji(produkcja);
                                    // The two Montuj calls differ only in the second warehouse:
                                    // idMagGlownyOZ when it differs from the main one, otherwise
                                    // magazynGlownyDo twice. Each category and definable-document
                                    // id comes from the norm when it is non-zero, else from
                                    // settings. For example, a norm with KategoriaDokRW 0 uses
                                    // KategoriaRW.
                                    if (magazynGlownyDo != idMagGlownyOZ)
                                    {
                                        if (!Montuj(out B, sub, nav, magazynGlownyDo, idMagGlownyOZ, produkcja, kontoAWP, false, false, Ustawienia.Handler.ParametryMontazysta.AwpIgnorujUprawnienia,
                                            bezRw,
                                            bezPw,
                                            produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.KategoriaDokRW != 0 ? produkcja.Przydzial.NormaProdukcji.KategoriaDokRW : Ustawienia.Handler.ParametryMontazysta.KategoriaRW,
                                            produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.KategoriaDokPW != 0 ? produkcja.Przydzial.NormaProdukcji.KategoriaDokPW : Ustawienia.Handler.ParametryMontazysta.KategoriaPW,
                                            produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.DokumentDefiniowalnyRW != 0 ? produkcja.Przydzial.NormaProdukcji.DokumentDefiniowalnyRW : Ustawienia.Handler.ParametryMontazysta.DefiniowalneRW,
                                            produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.DokumentDefiniowalnyPW != 0 ? produkcja.Przydzial.NormaProdukcji.DokumentDefiniowalnyPW : Ustawienia.Handler.ParametryMontazysta.DefiniowalnePW, Koszty))
                                        {
                                            // A failed Montuj stops here, and its error text is
                                            // appended to the remark.
                                            produkcja.WynikAutoAkceptacji = WynikAutoAkceptacji.AutoAleBladMontazu;
                                            produkcja.UwagaAutoAkceptacji = "Błąd montażu: " + B;
                                            produkcja.ZapiszTylkoAWP(Program.BazaProdukcji);
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        if (!Montuj(out B, sub, nav, magazynGlownyDo, magazynGlownyDo, produkcja, kontoAWP, false, false, Ustawienia.Handler.ParametryMontazysta.AwpIgnorujUprawnienia,
                                            bezRw,
                                            bezPw,
                                            produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.KategoriaDokRW != 0 ? produkcja.Przydzial.NormaProdukcji.KategoriaDokRW : Ustawienia.Handler.ParametryMontazysta.KategoriaRW,
                                            produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.KategoriaDokPW != 0 ? produkcja.Przydzial.NormaProdukcji.KategoriaDokPW : Ustawienia.Handler.ParametryMontazysta.KategoriaPW,
                                            produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.DokumentDefiniowalnyRW != 0 ? produkcja.Przydzial.NormaProdukcji.DokumentDefiniowalnyRW : Ustawienia.Handler.ParametryMontazysta.DefiniowalneRW,
                                            produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.DokumentDefiniowalnyPW != 0 ? produkcja.Przydzial.NormaProdukcji.DokumentDefiniowalnyPW : Ustawienia.Handler.ParametryMontazysta.DefiniowalnePW, Koszty))
                                        {
                                            produkcja.WynikAutoAkceptacji = WynikAutoAkceptacji.AutoAleBladMontazu;
                                            produkcja.UwagaAutoAkceptacji = "Błąd montażu: " + B;
                                            produkcja.ZapiszTylkoAWP(Program.BazaProdukcji);
                                            return;
                                        }
                                    }
                                }
                                // When an assembly exists, its PW and RW document ids are copied
                                // onto the record.
                                if (produkcja.Montaz != null)
                                {
                                    produkcja.Id_Dok_PW = produkcja.Montaz.DokumentPW_Id;
                                    produkcja.Id_Dok_RW = produkcja.Montaz.DokumentRW_Id;

                                    // Pallet-based norms with a PW link every pallet of the record
                                    // to the new PW. If that fails, the assembly and its documents
                                    // are deleted, and a service log entry is queued if the
                                    // deletion itself fails. Montaz is then cleared and the record
                                    // is saved with Zapisz instead of ZapiszTylkoAWP.
                                    if (bezPw == false && produkcja.Przydzial.NormaProdukcji != null && (produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletami || produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletamiAdv))
                                    {
                                        if (!Program.BazaProdukcji.PowiazPaletyDoPozycjiDokumentuPW(out B, produkcja.Palety.ToArray(), produkcja.Id_Dok_PW))
                                        {
                                            if (produkcja.Montaz != null)
                                            {
                                                // A failed deletion is not shown to the user. It is
                                                // written as a BladOgolny log with status
                                                // DoWyslania, carrying code 005 and the record id.
                                                if (!Sfera.UsunWrazZDokumentami(produkcja.Montaz, kontoAWP, true))
                                                {
                                                    (new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                                    {
                                                        Id = 0,
                                                        Data = Program.BazaProdukcji.CzasSerwera(false),
                                                        Nazwa = "UsunWrazZDokumentami",
                                                        Opis = "error 005: " + produkcja.Id,
                                                        Rodzaj = RodzajLoguSerwisowego.BladOgolny,
                                                        Serwisant = null,
                                                        Status = StatusLoguSerwisowego.DoWyslania
                                                    }).Zapisz(Program.BazaProdukcji, false);
                                                }
                                            }
                                            // Montaz is cleared even when the deletion above
                                            // failed, before the record is saved.
                                            produkcja.Montaz = null;
                                            produkcja.WynikAutoAkceptacji = WynikAutoAkceptacji.AutoAleBladMontazu;
                                            produkcja.UwagaAutoAkceptacji = "Błąd powiązywania palet z PW: " + B;
                                            produkcja.Zapisz(Program.BazaProdukcji, true);
                                            return;
                                        }
                                    }
                                }
                                // The reject RW is issued unless it is disabled. SubiektGT and
                                // Navireo go through Sfera.WystawRWNaOdrzuty with the open sub or
                                // nav. Nexo goes through SferaNX.WystawRWNaOdrzuty, which also
                                // takes KodyDostaw. Category and definable-document ids follow the
                                // same norm-then-settings rule as the assembly.
                                if (!bezRwWyrobyPolProd)
                                {
                                    if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT || Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                                    {
                                        //Odrzuty
                                        if (!Sfera.WystawRWNaOdrzuty(sub, nav, produkcja, false, magazynGlownyDo, kontoAWP, true, Ustawienia.Handler.ParametryOgolne.IgnorujUprawnienia,
                                            produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.KategoriaDokRWo != 0 ? produkcja.Przydzial.NormaProdukcji.KategoriaDokRWo : Ustawienia.Handler.ParametryMontazysta.KategoriaRWo,
                                            produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.DokumentDefiniowalnyRWo != 0 ? produkcja.Przydzial.NormaProdukcji.DokumentDefiniowalnyRWo : Ustawienia.Handler.ParametryMontazysta.DefiniowalneRWo))
                                        {
                                            // On failure the reject document id is reset, and the
                                            // assembly is rolled back in the same way as for the
                                            // pallet link, logging code 006.
                                            produkcja.Id_Dok_RW_odrzuty = 0;
                                            if (produkcja.Montaz != null)
                                            {
                                                if (!Sfera.UsunWrazZDokumentami(produkcja.Montaz, kontoAWP, true))
                                                {
                                                    (new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                                    {
                                                        Id = 0,
                                                        Data = Program.BazaProdukcji.CzasSerwera(false),
                                                        Nazwa = "UsunWrazZDokumentami",
                                                        Opis = "error 006: " + produkcja.Id,
                                                        Rodzaj = RodzajLoguSerwisowego.BladOgolny,
                                                        Serwisant = null,
                                                        Status = StatusLoguSerwisowego.DoWyslania
                                                    }).Zapisz(Program.BazaProdukcji, false);
                                                }
                                            }
                                            produkcja.Montaz = null;
                                            produkcja.WynikAutoAkceptacji = WynikAutoAkceptacji.AutoAleBladMontazu;
                                            produkcja.UwagaAutoAkceptacji = "Błąd tworzenia dokumentu odrzutów";
                                            produkcja.Zapisz(Program.BazaProdukcji, true);
                                            return;
                                        }
                                    }
                                    if(Ustawienia.Handler.RodzajERP == RodzajERP.Nexo)
                                    {
                                        if (!ProdukcjaNX.SferaNX.WystawRWNaOdrzuty(produkcja, false, magazynGlownyDo, Ustawienia.Handler.ParametryMontazysta.KodyDostaw, kontoAWP, true, Ustawienia.Handler.ParametryOgolne.IgnorujUprawnienia,
                                            produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.KategoriaDokRWo != 0 ? produkcja.Przydzial.NormaProdukcji.KategoriaDokRWo : Ustawienia.Handler.ParametryMontazysta.KategoriaRWo,
                                            produkcja.Przydzial.NormaProdukcji != null && produkcja.Przydzial.NormaProdukcji.DokumentDefiniowalnyRWo != 0 ? produkcja.Przydzial.NormaProdukcji.DokumentDefiniowalnyRWo : Ustawienia.Handler.ParametryMontazysta.DefiniowalneRWo))
                                        {
                                            // Same rollback for the Nexo path, logging code 007.
                                            produkcja.Id_Dok_RW_odrzuty = 0;
                                            if (produkcja.Montaz != null)
                                            {
                                                if (!Sfera.UsunWrazZDokumentami(produkcja.Montaz, kontoAWP, true))
                                                {
                                                    (new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                                    {
                                                        Id = 0,
                                                        Data = Program.BazaProdukcji.CzasSerwera(false),
                                                        Nazwa = "UsunWrazZDokumentami",
                                                        Opis = "error 007: " + produkcja.Id,
                                                        Rodzaj = RodzajLoguSerwisowego.BladOgolny,
                                                        Serwisant = null,
                                                        Status = StatusLoguSerwisowego.DoWyslania
                                                    }).Zapisz(Program.BazaProdukcji, false);
                                                }
                                            }
                                            produkcja.Montaz = null;
                                            produkcja.WynikAutoAkceptacji = WynikAutoAkceptacji.AutoAleBladMontazu;
                                            produkcja.UwagaAutoAkceptacji = "Błąd tworzenia dokumentu odrzutów";
                                            produkcja.Zapisz(Program.BazaProdukcji, true);
                                            return;
                                        }
                                    }
                                }

                                // Rozwiazania.WystawInneOdrzuty runs whenever the session started,
                                // whatever the reject flag says, and its result is not checked.
                                Rozwiazania.WystawInneOdrzuty(sub, nav, produkcja, false, magazynGlownyDo, kontoAWP); //zawsze

                                // Each pallet of the record gets the assembly's PW id and full
                                // number and is saved through ZapiszTylkoDokument. This does not
                                // depend on the norm being pallet-based.
                                if (produkcja.Montaz != null && produkcja.Palety != null)
                                {
                                    foreach (Paleta P in produkcja.Palety)
                                    {
                                        P.Dokument_Id = produkcja.Montaz.DokumentPW_Id;
                                        P.DokumentNrPelny = produkcja.Montaz.DokumentPW_NrPelny;
                                        P.ZapiszTylkoDokument(null);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        //nie udało sią uruchomić sfery
                        produkcja.Id_Dok_RW_odrzuty = 0;
                        // Montaz and the reject document id are cleared before the record is saved
                        // with Zapisz and the method returns.
                        produkcja.Montaz = null;
                        produkcja.WynikAutoAkceptacji = WynikAutoAkceptacji.AutoAleBladMontazu;
                        produkcja.UwagaAutoAkceptacji = "Błąd uruchamiania sfery.";
                        produkcja.Zapisz(Program.BazaProdukcji, true);
                        return;
                    }
                }
            }
            finally
            {
                // Runs on every exit from the try, including the returns, so a started sub or nav
                // session is always closed. gt is closed together with sub.
                if (sub != null)
                    Sfera.ZamknijSfere(gt, sub);
                if (nav != null)
                    Sfera.ZamknijNavireo(nav);
            }

            // Both branches pass the value of idMagGlownyOZ, because the second branch runs only
            // when it equals magazynGlownyDo. The transfer quantity is the good quantity
            // produkcja.Ilosc alone.
            if (wystawPrzesuniecie)
            {
                if (magazynGlownyDo != idMagGlownyOZ)
                    IndywidualneRozwiazania.W2.RI.PrzesunKompletyHandlowe(false, okno, kontoAWP, tw, produkcja.Ilosc, idMagGlownyOZ);

                if (magazynGlownyDo == idMagGlownyOZ)
                    IndywidualneRozwiazania.W2.RI.PrzesunKompletyHandlowe(false, okno, kontoAWP, tw, produkcja.Ilosc, magazynGlownyDo);
            }

            // Success path. The acceptance time comes from Ustawienia.Handler.CzasNow, and no user
            // is stored as Akceptujacy. StatusProdukcji is set to Do_Akceptacji alongside the
            // AutoWykonanoAkceptacje result.
            produkcja.DataAkceptacji = Ustawienia.Handler.CzasNow;
            produkcja.Akceptujacy = null;
            produkcja.WynikAutoAkceptacji = WynikAutoAkceptacji.AutoWykonanoAkceptacje;
            produkcja.UwagaAutoAkceptacji = "Wykonano automatyczną akceptację";
            produkcja.StatusProdukcji = StatusProdukcji.Do_Akceptacji;
            // Planned pallet consumptions become RozchodPaletyPoMontazu before the save; entries
            // already of that kind are rewritten unchanged.
            if (produkcja.OdrzutyProdukcji != null)
            {
                foreach (OdrzutProdukcji o in produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyZaplanowany || o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyPoMontazu))
                {
                    o.RodzajOdrzutu = RodzajOdrzutu.RozchodPaletyPoMontazu;
                }
            }
            // The save runs while rejects of deleted pallets are still in the list. Afterwards,
            // each such reject is deleted from the database by Id and then removed from the
            // in-memory list with the same predicate.
            produkcja.Zapisz(Program.BazaProdukcji, true);
            if (produkcja.OdrzutyProdukcji != null)
            {
                foreach (OdrzutProdukcji o in produkcja.OdrzutyProdukcji.Where(
                    o => o.Paleta != null && o.Paleta.Status == StatusPalety.Usunieta))
                {
                    // doUsuniecia is set on the object before OdrzutProdukcji.Usun deletes its
                    // row.
                    o.doUsuniecia = true;
                    OdrzutProdukcji.Usun(Program.BazaProdukcji, o.Id);
                }
                produkcja.OdrzutyProdukcji.RemoveAll(o => o.Paleta != null && o.Paleta.Status == StatusPalety.Usunieta);
            }

            // A station movement is written only when mass elements are on and the feature id is
            // non-zero. It is created already Zaakceptowane, of kind RozchodzWewnetrzny, and tied
            // to the assignment's workstation and its worker. DataAkceptacji is taken from the
            // local DateTime.Now, while DataUtworzenia comes from the server clock.
            if (Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe && Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId != 0)
            {
                RuchNaStanowisko RS = new RuchNaStanowisko(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                {
                    Id = 0,
                    Buffor = null,
                    Rodzaj = RodzajRuchNaStanowisko.RozchodzWewnetrzny,
                    Akceptowal = null,
                    DataAkceptacji = DateTime.Now,
                    Utowrzyl = null,
                    DataUtworzenia = Program.BazaProdukcji.CzasSerwera(false),
                    DokumentGT = null,
                    Montaz = null,
                    NrPelny = "",
                    PozycjeRuchuNaStanowisko = new List<PozycjaRuchuNaStanowisko>(),
                    PracownikStanowiska = produkcja.Przydzial.StanowiskoPracownika.Pracownik,
                    Produkcja = null,
                    Status = StatusRuchuNaStanowisko.Zaakceptowane,
                    Stanowisko = produkcja.Przydzial.StanowiskoPracownika,
                    Uwagi = "(automatyczna akceptacja)"
                };
                // WstawRozchodProdukcjiZeStanowiska receives the selected user, the component and
                // reject RW flags, the damaged and raw-material rejects, KodyDostaw and the
                // mass-element settings. A failure only adds an Informacja service log; the
                // acceptance already saved stays in place.
                if (!RS.WstawRozchodProdukcjiZeStanowiska(Ustawienia.Handler.WybranyUżytkownik, !bezRw,
                    produkcja, !bezRwWyrobyPolProd, produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony).ToArray(),
                    produkcja.Przydzial.NormaProdukcji != null && (produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || produkcja.Przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale),
                    produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.Surowiec).ToArray(), Ustawienia.Handler.ParametryMontazysta.KodyDostaw,
                    !Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? 0 : Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId,
                    Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne))
                {
                    LogSerwisowy log = new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        Buffor = null,
                        Data = Program.BazaProdukcji.CzasSerwera(false),
                        Nazwa = "WstawRozchodProdukcjiZeStanowiska",
                        Opis = "WstawRozchodProdukcjiZeStanowiska",
                        Rodzaj = RodzajLoguSerwisowego.Informacja,
                        Serwisant = null,
                        Status = StatusLoguSerwisowego.DoWyslania
                    };
                    log.Zapisz(Program.BazaProdukcji, false);
                }
            }
            bool przyAkceptacji;
            // Talnerio.RI.PrzyAkceptacjiWP is called for every successful acceptance, after the
            // station movement, with the order of the assignment's position and okno.
            IndywidualneRozwiazania.Talnerio.RI.PrzyAkceptacjiWP(out przyAkceptacji, produkcja.Przydzial.PozycjaZlecenia.Zlecenie, okno);
            // Reservations are synchronised for this assignment's single position unless
            // RezerwacjaZaopatrzenia is Brak. The first flag is true for TylkoKomplety or
            // KompletySurowce and the second for TylkoSurowce or KompletySurowce, so
            // KompletySurowce sets both. The mass-element id follows the same ternary as at the
            // start.
            if (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.Brak)
            {
                Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(produkcja.Przydzial.PozycjaZlecenia.Zlecenie_Id, new int[] { produkcja.Przydzial.PozycjaZlecenia_Id }, null,
                    Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoKomplety || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce,
                    Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoSurowce || Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce,
                    false, !Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? 0 : Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId,
                    Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne, false, Ustawienia.Handler.ParametryZaopatrzenie.IgnorujStanElementowMasowych);
            }
        }
    }
}

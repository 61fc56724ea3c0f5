/*
 * Dispatches production-application hook points (order wizard, order window, production finishing,
 * workstation panels, norms, pallets, labels, WMS mode) to per-client handler classes in
 * sub-namespaces, so the rest of the program calls one static entry point per hook. Most methods
 * ask one or more handlers in a fixed order, and a handler returning true means it claimed the
 * step, which usually stops the chain. Out values are copied from the handler that claimed the
 * step; otherwise the method returns a default that lets the standard behaviour continue. A few
 * hooks pick their handler by comparing OBECNY_NIP with the NIP_ fields instead of by the claim
 * flag. Apart from those fields, the only shared state is the tykniecie flag that guards the
 * clock-refresh hook against re-entry.
 */
using adBazaProdukcja.Encje;
using adWspolne;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler.Drawing;
using InsERT;
using Produkcja.Interfejs.Kierownictwo;
using Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji;
using Produkcja.Interfejs.Kierownictwo.Harmonogram30;
using Produkcja.Interfejs.Kierownictwo.NormyProdukcji;
using Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji;
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;
using Produkcja.Interfejs.Pracownicza;
using Produkcja.Interfejs.Pracownicza.EkranZadania;
using Produkcja.IndywidualneRozwiazania.Talnerio;
using Produkcja.IndywidualneRozwiazania.ValviNor;
using Produkcja.IndywidualneRozwiazania.W2;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.IndywidualneRozwiazania
{
    public static class Rozwiazania
    {
        /// <summary>
        /// NIP constants are digits only because OBECNY_NIP strips hyphens and spaces before any
        /// comparison; a constant written with separators would never match.
        /// </summary>
        public static string NIP_W2 = "9531801619";
        public static string NIP_W2B = "5543009367";
        public static string NIP_Talnerio = "5540388401";
        public static string NIP_Cyvavo = "6452553775";
        public static string NIP_TORDAVEX = "6141606630";
        public static string NIP_Zenroro = "9231740262";
        public static string NIP_ValviNor = "5783115991";
        public static string NIP_Obsarex = "9151292548";
        public static string NIP_Hydraulics = "8942814043";

        /// <summary>
        /// Set only while C_Pracownik_OdswiezanieZegara runs its delegate, so a tick arriving
        /// during that call is ignored instead of starting a second run.
        /// </summary>
        private static bool tykniecie = false;

        /// <summary>
        /// Recomputed on every access from the licence settings: hyphens and spaces are removed and
        /// the result trimmed, so "12-34 5" becomes "12345" and can be compared directly with the
        /// NIP_ fields.
        /// </summary>
        public static string OBECNY_NIP => Ustawienia.Handler.Licencja_Firma.NIP.Replace("-", "").Replace(" ", "").Trim();

        #region ZlecenieProdukcji_Kreator

        /// <summary>
        /// Both handlers always run, in this order, and each may adjust the same wizard window, so
        /// the second sees any changes made by the first.
        /// </summary>
        public static void KreatorZP_OknoKreatora(F_KreatorZlecen okno)
        {
            Cyvavo.RI_ZP.KreatorZP_OknoKreatora(okno);
            TORDAVEX.RI.KreatorZP_OknoKreatora(okno);
        }

        /// <summary>
        /// Returns true, meaning the document stays in the list, when no handler claims the
        /// filtering; otherwise the handler's ok decides.
        /// </summary>
        public static bool KreatorZP_FiltrZK(tordeTo.Encje.IDokumentERP zk, adKontrolki.GridScheme.adFiltr Filtr4)
        {
            bool ok;
            if (Cyvavo.RI_ZP.KreatorZP_FiltrZK(out ok, zk, Filtr4)) return ok;

            return true;
        }

        /// <summary>
        /// The handler is chosen by the licensed NIP instead of by asking each in turn, so only the
        /// matching client's handler runs. When neither NIP matches, ok is false and the method
        /// reports that the step was not claimed.
        /// </summary>
        public static bool KreatorZP_TraktujZKzFlagaJakoProdukowane(out bool? ok, adKontrolki.GridScheme.adFiltr filtr, tordeTo.Encje.IDokumentERP dok)
        {
            if (OBECNY_NIP == NIP_Talnerio)
            {
                return Talnerio.RI.KreatorTraktujZKzFlagaJakoProdukowane(out ok, filtr, dok);
            }
            else
                if (OBECNY_NIP == NIP_Cyvavo)
            {
                return Cyvavo.RI_ZP.KreatorTraktujZKzFlagaJakoProdukowane(out ok, filtr, dok);
            }

            ok = false;
            return false;
        }

        /// <summary>
        /// The handler gets a snapshot array of the documents already chosen plus the new one. The
        /// default true accepts the new document.
        /// </summary>
        public static bool KreatorZP_PrzyWybieraniuZK(F_KreatorZlecen okno, tordeTo.Encje.IDokumentERP noweZK)
        {
            bool ok;
            if (Cyvavo.RI_ZP.KreatorZP_PrzyWyborzeZK(out ok, okno.wybraneZK.ToArray(), noweZK)) return ok;

            return true;
        }

        /// <summary>
        /// Same claim-then-decide pattern as selecting a document: an unclaimed step lets the
        /// position be added.
        /// </summary>
        public static bool KreatorZP_PrzyDodawaniuPozycji(F_KreatorZlecen okno, tordeTo.Encje.IPozycjaDokumentuERP nowaPozycja)
        {
            bool ok;
            if (Cyvavo.RI_ZP.KreatorZP_PrzyDodawaniuPozycji(out ok, okno, nowaPozycja)) return ok;

            return true;
        }

        /// <summary>
        /// Unlike most hooks this one has no claim flag: the handler always receives the current
        /// list and returns the list the wizard will use, possibly unchanged.
        /// </summary>
        public static tordeTo.Encje.IMagazynERP[] KreatorZP_ListaMagazynowWG(F_KreatorZlecen okno, tordeTo.Encje.IMagazynERP[] mm)
        {
            mm = Cyvavo.RI_ZP.KreatorZP_ListaMagazynowWG(okno, mm);

            return mm;
        }

        /// <summary>
        /// Same pass-through replacement as KreatorZP_ListaMagazynowWG, applied to the second
        /// warehouse list.
        /// </summary>
        public static tordeTo.Encje.IMagazynERP[] KreatorZP_ListaMagazynowPP(F_KreatorZlecen okno, tordeTo.Encje.IMagazynERP[] mm)
        {
            mm = Cyvavo.RI_ZP.KreatorZP_ListaMagazynowPP(okno, mm);

            return mm;
        }

        /// <summary>
        /// Same pass-through replacement as the other two warehouse-list hooks, applied to the
        /// third list.
        /// </summary>
        public static tordeTo.Encje.IMagazynERP[] KreatorZP_ListaMagazynowSU(F_KreatorZlecen okno, tordeTo.Encje.IMagazynERP[] mm)
        {
            mm = Cyvavo.RI_ZP.KreatorZP_ListaMagazynowSU(okno, mm);

            return mm;
        }

        public static bool KreatorZP_PrzedPokazaniemPozycji(out bool przerwac, F_KreatorZlecen okno)
        {
            // The first handler that claims the step wins. TORDAVEX is asked only when Cyvavo
            // declines, and przerwac is reset only when neither claims it.
            if (Cyvavo.RI_ZP.KreatorZP_PrzedPokazaniemPozycji(out przerwac, okno)) return true;
            if (TORDAVEX.RI.KreatorZP_PrzedPokazaniemPozycji(out przerwac, okno)) return true;

            przerwac = false;
            return false;
        }

        /// <summary>
        /// Only one handler is asked. True means it has taken over displaying the position.
        /// </summary>
        public static bool KreatorZP_PrzyPokazywaniuPozycji(tordeTo.Encje.IPozycjaDokumentuERP pozycja, F_KreatorZlecen okno)
        {
            if (TORDAVEX.RI.KreatorZP_PrzyPokazywaniuPozycji(pozycja, okno)) return true;

            return false;
        }

        /// <summary>
        /// Talnerio takes priority over Cyvavo. The out values are copied only from the handler that
        /// claimed the step.
        /// </summary>
        public static bool KreatorZP_ZKGotoweBezProdukcji(out tordeTo.Encje.IDokumentERP zrealizowany, out bool anulowano, List<tordeTo.Encje.IDokumentERP> dokZK, F_KreatorZlecen okno)
        {
            tordeTo.Encje.IDokumentERP z;
            bool a;
            if (Talnerio.RI.KreatorZP_ZKGotoweBezProdukcji(out z, out a, dokZK, okno))
            {
                zrealizowany = z;
                anulowano = a;
                return true;
            }

            if (Cyvavo.RI_ZP.KreatorZP_ZKGotoweBezProdukcji(out z, out a, dokZK, okno))
            {
                zrealizowany = z;
                anulowano = a;
                return true;
            }

            zrealizowany = null;
            anulowano = false;
            return false;
        }

        /// <summary>
        /// The first claiming handler supplies the warehouse ids. Otherwise the result is a
        /// one-element array holding the document's own Magazyn_Id, so callers always get at least
        /// one id.
        /// </summary>
        public static int[] KreatorZP_MagazynyZK(tordeTo.Encje.IDokumentERP dok)
        {
            int[] mm;
            if (Talnerio.RI.KreatorMagazynyZK(out mm, dok)) return mm;
            if (Cyvavo.RI_ZP.KreatorMagazynyZK(out mm, dok)) return mm;

            return new[] { dok.Magazyn_Id };
        }

        /// <summary>
        /// ok is meaningful only when true is returned; on an unclaimed step it is false, and the
        /// caller falls back to its own check.
        /// </summary>
        public static bool KreatorZP_CzyZKGotoweBezProdukcji(out bool ok, tordeTo.Encje.IDokumentERP dok)
        {
            var czyGotowe = false;
            if (Cyvavo.RI_ZP.KreatorZP_CzyZKGotoweBezProdukcji(out czyGotowe, dok))
            {
                ok = czyGotowe;
                return true;
            }

            ok = false;
            return false;
        }

        /// <summary>
        /// Mirrors KreatorZP_CzyZKGotoweBezProdukcji: the handler's answer is passed on only when
        /// it claims the step.
        /// </summary>
        public static bool KreatorZP_CzyPozycjaMaBycZaznaczona(out bool ok, tordeTo.Encje.IPozycjaDokumentuERP poz)
        {
            var czyZaznaczona = false;
            if (Cyvavo.RI_ZP.KreatorZP_CzyPozycjaMaBycZaznaczona(out czyZaznaczona, poz))
            {
                ok = czyZaznaczona;
                return true;
            }

            ok = false;
            return false;
        }

        /// <summary>
        /// Like KreatorZP_TraktujZKzFlagaJakoProdukowane, the handler is selected by the licensed
        /// NIP. The two checks are exclusive because OBECNY_NIP can equal at most one of the
        /// constants.
        /// </summary>
        public static bool KreatorZP_KontrolaPozycji(out bool ok, F_KreatorZlecen kreator)
        {
            if (OBECNY_NIP == NIP_Talnerio)
            {
                return Talnerio.RI.KontrolaPozycjiKreator(out ok, kreator);
            }

            if (OBECNY_NIP == NIP_Cyvavo)
            {
                return Cyvavo.RI_ZP.KontrolaPozycjiKreator(out ok, kreator);
            }

            ok = false;
            return false;
        }

        /// <summary>
        /// Default label is symbol, an optional tab plus source document number, " | ", then name.
        /// Pipes are removed from the symbol and name so the separator stays unique. A position
        /// with Id 0 has no source part, so symbol "A|B" and name "X" give "AB | X".
        /// </summary>
        public static string KreatorZP_NazwaPozycjiDokumentu(tordeTo.Encje.IPozycjaDokumentuERP poz)
        {
            string nazwa = poz.Towar.Symbol.Replace("|", "") + (poz.Id == 0 ? "" : "\t(z " + poz.Handlowy.NrPelny + ")") + " | " + poz.Towar.Nazwa.Replace("|", "");

            string nazwa2;
            // Both handlers are always called. When both supply a name, Cyvavo's is used because
            // it runs last.
            if (Talnerio.RI.NazwaPozycjiDokumentu(poz, out nazwa2)) nazwa = nazwa2;
            if (Cyvavo.RI_ZP.NazwaPozycjiDokumentu(poz, out nazwa2)) nazwa = nazwa2;

            return nazwa;
        }

        /// <summary>
        /// Talnerio takes priority. When neither handler claims the step, powiazania is null, not
        /// empty, so callers have to check for null.
        /// </summary>
        public static bool KreatorZP_PropozycjaPodpiecia(List<tordeTo.Encje.IDokumentERP> dokZK, Form okno, out bool przerwij, out bool powiazano, out bool powiazanoCalkowicie, out Tuple2<tordeTo.Encje.IPozycjaDokumentuERP, Zlecenie, decimal, decimal>[] powiazania)
        {
            bool przerw, powi, powCa;
            Tuple2<tordeTo.Encje.IPozycjaDokumentuERP, Zlecenie, decimal, decimal>[] powiaz;
            if (Talnerio.RI.PropozycjaPodpiecia(dokZK, okno, out przerw, out powi, out powCa, out powiaz))
            {
                przerwij = przerw;
                powiazano = powi;
                powiazanoCalkowicie = powCa;
                powiazania = powiaz;
                return true;
            }
            if (Cyvavo.RI_ZP.PropozycjaPodpiecia(dokZK, okno, out przerw, out powi, out powCa, out powiaz))
            {
                przerwij = przerw;
                powiazano = powi;
                powiazanoCalkowicie = powCa;
                powiazania = powiaz;
                return true;
            }

            przerwij = false;
            powiazano = false;
            powiazanoCalkowicie = false;
            powiazania = null;
            return false;
        }

        /// <summary>
        /// True means the handler took over adding a hand-entered position, and the wizard's own
        /// handling is skipped.
        /// </summary>
        public static bool KreatorZP_NowaPozycjaZreki(F_KreatorZlecen okno, tordeTo.Encje.IPozycjaDokumentuERP poz)
        {
            if (Cyvavo.RI_ZP.KreatorZP_NowaPozycjaZreki(okno, poz)) return true;

            return false;
        }

        public static void PolaNowegoZleceniaProdukcji(F_Zlecenie okno, adBazaProdukcja.Encje.Zlecenie zlecenie)
        {
            // Talnerio gets only the order while Cyvavo also gets the window. Both always run, in
            // this order.
            Talnerio.RI.PolaNowegoZleceniaProdukcji(zlecenie);
            Cyvavo.RI_ZP.PolaNowegoZleceniaProdukcji(okno, zlecenie);
        }

        /// <summary>
        /// Only one handler is called, with no claim flag, so it can only modify the window and
        /// order in place.
        /// </summary>
        public static void OknoZleceniaProdukcji(F_Zlecenie okno, adBazaProdukcja.Encje.Zlecenie zlecenie)
        {
            Cyvavo.RI_ZP.OknoZleceniaProdukcji(okno, zlecenie);
        }

        public static void DodatkowaWalidacjaZleceniaProdukcji(F_Zlecenie okno, Zlecenie zlecenie, Tuple2<tordeTo.Encje.IPozycjaDokumentuERP, Zlecenie, decimal, decimal>[] powiazania, out bool przerwac)
        {
            // Both validators run. The later one that claims the step overrides the earlier
            // result, so a Talnerio abort can be cleared by Cyvavo returning false in przerw.
            przerwac = false;

            bool przerw;
            if (Talnerio.RI.DodatkowaWalidacjaZleceniaProdukcji(okno, zlecenie, powiazania, out przerw)) przerwac = przerw;
            if (Cyvavo.RI_ZP.DodatkowaWalidacjaZleceniaProdukcji(okno, zlecenie, powiazania, out przerw)) przerwac = przerw;
        }

        public static void PoAkceptacjiZleceniaProdukcji(F_Zlecenie okno, Zlecenie zlecenie, Tuple2<tordeTo.Encje.IPozycjaDokumentuERP, Zlecenie, decimal, decimal>[] powiazania, out bool przerwac)
        {
            // Same override order as DodatkowaWalidacjaZleceniaProdukcji: Cyvavo's result replaces
            // Talnerio's when both claim the step.
            przerwac = false;

            bool przerw;
            if (Talnerio.RI.PoAkceptacjiZleceniaProdukcji(okno, zlecenie, powiazania, out przerw)) przerwac = przerw;
            if (Cyvavo.RI_ZP.PoAkceptacjiZleceniaProdukcji(okno, zlecenie, powiazania, out przerw)) przerwac = przerw;
        }

        #endregion

        #region ZlecenieProdukcji_Zlecenie
        /// <summary>
        /// Only one handler is asked; a true result tells the order window the new positions were
        /// handled by it.
        /// </summary>
        public static bool ZP_PrzyDodawaniuPozycji(F_Zlecenie okno, Zlecenie zlecenie, PozycjaZlecenia[] nowePozycje)
        {
            if (TORDAVEX.RI.ZP_PrzyDodawaniuPozycji(okno, zlecenie, nowePozycje))
                return true;
            return false;
        }
        #endregion

        #region Produkcja

        /// <summary>
        /// The test-forcing step always runs first, using the ordered product of the assignment,
        /// and then both window handlers run unconditionally in this order.
        /// </summary>
        public static void OknoFinalizacjiProdukcji(Interfejs.Pracownicza.F_KonczenieProdukcji okno, Przydział przydzial, decimal ilosc)
        {
            W2.RI.WymusTestyNaRecznaAkceptacje(okno, przydzial.PozycjaZlecenia.TowarGT);

            Cyvavo.RI_WP.OknoFinalizacjiProdukcji(okno, przydzial, ilosc);
            Obsarex.RI_WP.OknoFinalizacjiProdukcji(okno, przydzial, ilosc);
        }

        /// <summary>
        /// Called when the finishing window is confirmed; only one handler is involved and it gets
        /// no quantity.
        /// </summary>
        internal static void OknoFinalizacjiProdukcji_Zatwierdz(Interfejs.Pracownicza.F_KonczenieProdukcji okno, Przydział przydzial)
        {
            Obsarex.RI_WP.OknoFinalizacjiProdukcji_Zatwierdz(okno, przydzial);
        }

        /// <summary>
        /// przerwij starts false, so saving goes on unless the handler claims the step and asks to
        /// abort.
        /// </summary>
        public static void OknoFinalizacjiProdukcjiPrzedZapisemProdukcji(out bool przerwij, Interfejs.Pracownicza.F_KonczenieProdukcji okno, Przydział przydzial, adBazaProdukcja.Encje.Produkcja wynik_produkcji)
        {
            przerwij = false;

            bool p;
            if (Cyvavo.RI_WP.OknoFinalizacjiProdukcjiPrzedZapisemProdukcji(out p, okno, przydzial, wynik_produkcji)) przerwij = p;

        }

        /// <summary>
        /// Single handler with no claim flag; it may adjust the production-result preview window.
        /// </summary>
        public static void OknoWynikuProdukcji(F_PodgladProdukcji okno, adBazaProdukcja.Encje.Produkcja produkcja)
        {
            Cyvavo.RI_WP.OknoWynikuProdukcji(okno, produkcja);
        }

        /// <summary>
        /// Three overloads for different call sites: a whole production result, a single product
        /// with its norm, or an assignment. All of them delegate only to Talnerio.
        /// </summary>
        public static bool WP_PrzedBrakami(out bool przerwij, adBazaProdukcja.Encje.Produkcja _produkcja, int idMagazynu, bool liczOdrzuty, bool liczSurowceNieKomplet, bool liczPaletyNieKomplet, bool liczMontaz, OdrzutProdukcji[] odrzuty, OdrzutProdukcji[] surowce, OdrzutProdukcji[] palety, bool pokazOkno, Form okno, tordeTo.Encje.IUzytkownikERP user)
        {
            // Resetting przerwij first keeps the out value defined when the handler declines, and
            // the false return tells the caller to run its own shortage handling.
            przerwij = false;

            bool przer;
            if (Talnerio.RI.WP_PrzedBrakami(out przer, _produkcja, idMagazynu, liczOdrzuty, liczSurowceNieKomplet, liczPaletyNieKomplet, liczMontaz, odrzuty, surowce, palety, pokazOkno, okno, user))
            {
                przerwij = przer;
                return true;
            }

            return false;
        }
        public static bool WP_PrzedBrakami(out bool przerwij, tordeTo.Encje.ITowarERP towar, NormaProdukcji norma, int idMagazynu, decimal ilosc, string kodDostawy, bool pokazOkno)
        {
            przerwij = false;

            bool przer;
            if (Talnerio.RI.WP_PrzedBrakami(out przer, towar, norma, idMagazynu, ilosc, kodDostawy, pokazOkno))
            {
                przerwij = przer;
                return true;
            }

            return false;
        }
        public static bool WP_PrzedBrakami(out bool przerwij, Przydział _przydzial)
        {
            przerwij = false;

            bool przer;
            if (Talnerio.RI.WP_PrzedBrakami(out przer, _przydzial))
            {
                przerwij = przer;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Forwards both ERP connection objects unchanged; the handler alone decides what else it
        /// issues.
        /// </summary>
        public static void WystawInneOdrzuty(Subiekt subiekt, Navireo navireo, adBazaProdukcja.Encje.Produkcja produkcja, bool wyswietl, int id_magazynu, tordeTo.Encje.IUzytkownikERP innyUser)
        {
            Cyvavo.RI_WP.WystawInneOdrzuty(subiekt, navireo, produkcja, wyswietl, id_magazynu, innyUser);
        }

        /// <summary>
        /// The given output warehouse is returned unless the handler claims the step, in which case
        /// its id replaces it; the input warehouse is passed only as context.
        /// </summary>
        public static int WP_MagazynWyjscia(adBazaProdukcja.Encje.Produkcja produkcja, int magazynWyjscia, int magazynWejscia)
        {
            int mm;
            if (Cyvavo.RI_WP.WP_MagazynWyjscia(out mm, produkcja, magazynWyjscia, magazynWejscia)) magazynWyjscia = mm;

            return magazynWyjscia;
        }

        /// <summary>
        /// drukowac defaults to false, so nothing is printed unless the handler claims the step and
        /// says to print.
        /// </summary>
        public static void WP_WarunekDrukowania(out bool drukowac, adBazaProdukcja.Encje.Produkcja produkcja)
        {
            drukowac = false;

            bool druk;
            if (Cyvavo.RI_WP.WP_WarunekDrukowania(out druk, produkcja)) drukowac = druk;
        }

        /// <summary>
        /// The incoming value is the fallback: an unclaimed step returns it unchanged, a claimed
        /// one returns the handler's value.
        /// </summary>
        public static decimal WP_Zaleznosci(decimal zaleznosci, Przydział przydzial, decimal ilosc, tordeTo.Encje.ITowarERP komplet)
        {
            decimal zal;
            if (Produkcja.IndywidualneRozwiazania.Talnerio.RI.WP_Zaleznosci(out zal, zaleznosci, przydzial, ilosc, komplet))
            {
                return zal;

            }

            return zaleznosci;
        }

        /// <summary>
        /// No claim flag here: the handler always receives the computed value and its return value
        /// is used as is.
        /// </summary>
        public static decimal F_KonczenieProdukcji_WystarczyNa(decimal wystarczyNa, tordeTo.Encje.ISkladnikERP skl, Przydział przydzial)
        {
            wystarczyNa = Produkcja.IndywidualneRozwiazania.Talnerio.RI.F_KonczenieProdukcji_WystarczyNa(wystarczyNa, skl, przydzial);

            return wystarczyNa;
        }

        /// <summary>
        /// Only one validator; przerwac stays false unless it claims the step and asks to stop.
        /// </summary>
        public static void DodatkowaWalidacjaWynikuProdukcji(F_PodgladProdukcji okno, adBazaProdukcja.Encje.Produkcja produkcja, out bool przerwac)
        {
            przerwac = false;

            bool przerw;
            if (Produkcja.IndywidualneRozwiazania.ValviNor.RI.DodatkowaWalidacjaWynikuProdukcji(okno, produkcja, out przerw)) przerwac = przerw;

        }

        /// <summary>
        /// pokaz is false on an unclaimed step, so callers must check the return value before
        /// treating false as hiding the worker.
        /// </summary>
        public static bool StacjaRobocza_FiltrPraconikow(out bool pokaz, StacjaRobocza stacja, Stanowisko stanowisko)
        {
            var p = false;
            if (Cyvavo.RI_WP.StacjaRobocza_FiltrPraconikow(out p, stacja, stanowisko))
            {
                pokaz = p;
                return true;
            }

            pokaz = false;
            return false;
        }
        #endregion

    

        /// <summary>
        /// Lets the handler process the wizard's document array; nothing is returned, so any effect
        /// is through the array or the documents themselves.
        /// </summary>
        public static void KreatorZP_DokumentyZK(tordeTo.Encje.IDokumentERP[] dokumenty)
        {
            Cyvavo.RI_ZP.KreatorZP_DokumentyZK(dokumenty);
        }


        public static void OknoPrzydzialProdukcji(F_NowyPrzydzial okno)
        {
            Cyvavo.RI_ZP.OknoPrzydzialProdukcji(okno);
        }

        public static void OknoPrzydzialowProdukcji(F_NowePrzydzialy okno)
        {
            Cyvavo.RI_ZP.OknoPrzydzialowProdukcji(okno);
        }

        public static void Harmonogram_Przygotowanie(Z_Harmonogram30 harmonogram)
        {
            Cyvavo.RI_ZP.Harmonogram_Przygotowanie(harmonogram);
        }

        /// <summary>
        /// True means the handler opened or handled the attachments itself and the default action
        /// is skipped.
        /// </summary>
        public static bool BibliotekaPlikow_ZalacznikiClick(tordeTo.Encje.ITowarERP towar, adBazaProdukcja.Encje.NormaProdukcji norma)
        {
            if (Cyvavo.RI_WP.BibliotekaPlikow_ZalacznikiClick(towar, norma)) return true;

            return false;
        }

        /// <summary>
        /// The handler must assign both out flags even when it declines, so on the false path its
        /// own values are passed on rather than forced to false.
        /// </summary>
        public static bool Zlecenie_AnulujPozycje(out bool anulowanoZP, out bool anulowanoPoz, PozycjaZlecenia pozycja)
        {
            var anulZP = false;
            var anulPoz = false;
            if (Cyvavo.RI_NV.Zlecenie_AnulujPozycje(out anulZP, out anulPoz, pozycja))
            {
                anulowanoZP = anulZP;
                anulowanoPoz = anulPoz;
                return true;
            }

            anulowanoZP = anulZP;
            anulowanoPoz = anulPoz;
            return false;
        }

        /// <summary>
        /// Two overloads, for a product and for a sticker, both asked of the same handler; przerwij
        /// is false whenever the step is not claimed.
        /// </summary>
        public static bool DrukowanieEtykietyTowaru(tordeTo.Encje.ITowarERP tw, out bool przerwij)
        {
            var przer = false;
            if (Cyvavo.RI_Zawieszki.DrukowanieEtykietyTowaru(tw, out przer))
            {
                przerwij = przer;
                return true;
            }

            przerwij = false;

            return false;
        }

        public static bool DrukowanieEtykietyTowaru(adBazaProdukcja.Encje.Naklejka nak, out bool przerwij)
        {
            var przer = false;
            if (Cyvavo.RI_Zawieszki.DrukowanieEtykietyTowaru(nak, out przer))
            {
                przerwij = przer;
                return true;
            }

            przerwij = false;

            return false;
        }

        public static void NormyProdukcji_Przygotuj(Z_Normy zakladka, adBazaProdukcja.Encje.Rola rola, Dictionary<RodzajModulu, bool> moduly)
        {
            Produkcja.IndywidualneRozwiazania.Cyvavo.RI_NV.NormyProdukcji_Przygotuj(zakladka, rola, moduly);
        }

        /// <summary>
        /// Three handlers are asked in turn and the first that loads the grid stops the chain, so a
        /// later one never runs for a client whose earlier handler claims it.
        /// </summary>
        public static bool Z_ZleceniaProdukcji_adGridScheme1_ZaladujListe(Z_ZleceniaProdukcji zakladka, object sender, EventArgs e)
        {
            if (Produkcja.IndywidualneRozwiazania.Cyvavo.RI_ZP.Z_ZleceniaProdukcji_adGridScheme1_ZaladujListe(zakladka, sender, e)) return true;
            if (Produkcja.IndywidualneRozwiazania.TORDAVEX.RI.Z_ZleceniaProdukcji_adGridScheme1_ZaladujListe(zakladka, sender, e)) return true;
            if (Produkcja.IndywidualneRozwiazania.Zenroro.RI.Z_ZleceniaProdukcji_adGridScheme1_ZaladujListe(zakladka, sender, e)) return true;

            return false;
        }

        /// <summary>
        /// Same order and stop-on-first-claim rule as the first grid loader.
        /// </summary>
        public static bool Z_ZleceniaProdukcji_adGridScheme2_ZaladujListe(Z_ZleceniaProdukcji zakladka, object sender, EventArgs e)
        {
            if (Produkcja.IndywidualneRozwiazania.Cyvavo.RI_ZP.Z_ZleceniaProdukcji_adGridScheme2_ZaladujListe(zakladka, sender, e)) return true;
            if (Produkcja.IndywidualneRozwiazania.TORDAVEX.RI.Z_ZleceniaProdukcji_adGridScheme2_ZaladujListe(zakladka, sender, e)) return true;
            if (Produkcja.IndywidualneRozwiazania.Zenroro.RI.Z_ZleceniaProdukcji_adGridScheme2_ZaladujListe(zakladka, sender, e)) return true;

            return false;
        }

        public static bool C_Pracownik_UkladInterfejsu(C_Pracownik c_Pracownik)
        {
            if (Produkcja.IndywidualneRozwiazania.Zenroro.RI_Interfejs.C_Pracownik_UkladInterfejsu(c_Pracownik)) return true;

            return false;
        }

        /// <summary>
        /// Delegates to the handler with the caller's poZalogowaniu flag, defaulting to false.
        /// </summary>
        public static bool C_SRprzydzialy_PrzedZresetuj(C_SRprzydzialy c_SRprzydzialy, bool poZalogowaniu = false)
        {
            if (Produkcja.IndywidualneRozwiazania.Cyvavo.RI_WP.C_SRprzydzialy_PoZresetuj(c_SRprzydzialy, poZalogowaniu)) return true;

            return false;
        }

        /// <summary>
        /// Uses the same handler call as C_SRprzydzialy_PrzedZresetuj but always passes true as its
        /// second argument.
        /// </summary>
        public static bool C_SRprzydzialy_PoUstawWszystko(C_SRprzydzialy c_SRprzydzialy)
        {
            if (Produkcja.IndywidualneRozwiazania.Cyvavo.RI_WP.C_SRprzydzialy_PoZresetuj(c_SRprzydzialy, true)) return true;

            return false;
        }


        public static bool C_SRprzyciski_PokazPrzyciski_CzyMozeWystartowac(out bool przerwano, Stanowisko _stanowisko, Przydział _przydzial)
        {
            przerwano = false;

            return false;
        }

        /// <summary>
        /// przerwano comes from the handler when it claims the step; otherwise it is false.
        /// </summary>
        public static bool C_SRprzydzialy_PrzedPokazPrzydzialy(out bool przerwano, C_SRprzydzialy c_SRprzydzialy)
        {
            if(Cyvavo.RI_WP.C_SRprzydzialy_PrzedPokazPrzydzialy(out przerwano, c_SRprzydzialy)) return true;

            przerwano = false;
            return false;
        }
        /// <summary>
        /// Task-dialog hooks here and below are answered only by one handler; true means it handled
        /// the step.
        /// </summary>
        public static bool F_DodajZadanie_PrzedPokazaniemOkna(F_DodajZadanie f_DodajZadanie)
        {
            if (Produkcja.IndywidualneRozwiazania.Talnerio.RI.F_DodajZadanie_PrzedPokazaniemOkna(f_DodajZadanie)) return true;

            return false;
        }

        public static bool F_DodajZadanie_WejscieWnotatke(F_DodajZadanie f_DodajZadanie)
        {
            if (Produkcja.IndywidualneRozwiazania.Talnerio.RI.F_DodajZadanie_WejscieWnotatke(f_DodajZadanie)) return true;

            return false;
        }

        /// <summary>
        /// The handler gets the prepared list and can return a replacement; if it declines, the
        /// original array is returned unchanged.
        /// </summary>
        public static Tuple2<object, string, string, Color, Color, Image>[] F_DodajZadanie_ListaStanowisk(F_DodajZadanie f_DodajZadanie, Tuple2<object, string, string, Color, Color, Image>[] stanowiska)
        {
            Tuple2<object, string, string, Color, Color, Image>[] wynik;
            if (Produkcja.IndywidualneRozwiazania.Talnerio.RI.F_DodajZadanie_ListaStanowisk(out wynik, f_DodajZadanie, stanowiska))
            {
                return wynik;
            }
            
            return stanowiska;
        }
        public static bool Przed_DodajPozycjeDoZPc(C_Pracownik c_pracownik, F_DodajZadanie f_DodajZadanie)
        {
            if (Produkcja.IndywidualneRozwiazania.Talnerio.RI.Przed_DodajPozycjeDoZPc(c_pracownik, f_DodajZadanie)) return true;

            return false;
        }

        /// <summary>
        /// First claiming handler wins, so the second is asked only when the first declines.
        /// </summary>
        public static bool F_NormaProdukcji_PoWybraniuNowejNormy(F_NormaProdukcji f_NormaProdukcji)
        {
            if (Produkcja.IndywidualneRozwiazania.Zenroro.RI_Interfejs.F_NormaProdukcji_PoWybraniuNowejNormy(f_NormaProdukcji)) return true;
            if (Produkcja.IndywidualneRozwiazania.ValviNor.RI.F_NormaProdukcji_PoWybraniuNowejNormy(f_NormaProdukcji)) return true;

            return false;
        }

        /// <summary>
        /// Pallet hooks go to a single handler; true tells the caller the handler did the work.
        /// </summary>
        public static bool PrzeliczPolaWlasneNaWageKosztu(Paleta pa)
        {
            if(Produkcja.IndywidualneRozwiazania.ValviNor.RI.PrzeliczPolaWlasneNaWageKosztu(pa))
            {
                return true;
            }

            return false;
        }

        public static bool WygenerujKodDostawyPalety(Paleta pa)
        {
            if (Produkcja.IndywidualneRozwiazania.ValviNor.RI.WygenerujKodDostawy(pa))
            {
                return true;
            }

            return false;
        }

        public static bool Po_UtworzNaPodstawiePozycjiDokumentu(Paleta pal, tordeTo.Encje.IPozycjaDokumentuERP poz)
        {
            if (Produkcja.IndywidualneRozwiazania.ValviNor.RI.Po_UtworzNaPodstawiePozycjiDokumentu(pal, poz)) return true;

            return false;
        }

        /// <summary>
        /// Unconditional forward with no result; the handler acts directly on the norm window row.
        /// </summary>
        public static void NormaProdukcji_RozbityKomplet(F_NormaProdukcji okno, System.Windows.Forms.DataGridViewRow row)
        {
            Produkcja.IndywidualneRozwiazania.Hydraulics.RI_NP.NormaProdukcji_RozbityKomplet(okno, row);
        }

        public static void OknoPrzygotowanieProdukcjiRuch(F_PrzygotowanieProdukcjiRuch okno, Przydział _przydzial, tordeTo.Encje.ITowarERP komplet, RuchMagazynowy _ruch, RodzajRuchuMagazynowego rodzaj)
        {
            Produkcja.IndywidualneRozwiazania.Hydraulics.RI_HS.OknoPrzygotowanieProdukcjiRuch(okno, _przydzial, komplet, _ruch, rodzaj);
        }

        /// <summary>
        /// The first handler to print stops the chain; false means the caller's default printing
        /// applies.
        /// </summary>
        public static bool DrukujListeRuchuMagazynowego(Przydział przydzial)
        {
            if (Produkcja.IndywidualneRozwiazania.W2.RI.DrukujListeRuchuMagazynowego(przydzial)) return true;
            if (Produkcja.IndywidualneRozwiazania.Hydraulics.RI_HS.DrukujListeRuchuMagazynowego(przydzial)) return true;

            return false;
        }

        /// <summary>
        /// A product carrying the configured non-WMS feature is always handled without WMS, before
        /// any handler is asked. Without an ordered product that check is skipped. After that the
        /// handler may choose the mode, and WP is the default.
        /// </summary>
        public static TrybObslugiWMS JakiTrybObslugiWMS(Przydział przydzial)
        {
            if (przydzial.PozycjaZlecenia.TowarGT != null)
                if (przydzial.PozycjaZlecenia.TowarGT.Cechy.Any(x => x.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaNieWMSId))
                {
                    return TrybObslugiWMS.Brak;
                }

            TrybObslugiWMS tr;
            if (Produkcja.IndywidualneRozwiazania.Cyvavo.RI_Zawieszki.JakiTrybObslugiWMS(out tr, przydzial)) return tr;

            return TrybObslugiWMS.WP;
        }


        /// <summary>
        /// Only one validator; its cancel result becomes przerwac only when it claims the step.
        /// </summary>
        public static void DodatkowaWalidacjaPomiaru(F_Pomiary okno, Przydział przydzial, Stanowisko stanowisko ,adBazaProdukcja.Encje.Pracownik pracownik , StacjaRobocza stacja, Pomiar pomiar, bool byloJuzPoswiadczenie, out bool przerwac)
        {
            przerwac = false;

            bool anulowano;
            if (Obsarex.RI_WP.DodatkowaWalidacjaPomiaru(okno, przydzial, stanowisko, pracownik, stacja, pomiar, byloJuzPoswiadczenie, out anulowano)) przerwac = anulowano;
        }

        /// <summary>
        /// The flag check and reset surround the delegate, so a timer event raised while the
        /// delegate runs returns without calling it again.
        /// </summary>
        public static void C_Pracownik_OdswiezanieZegara(C_Pracownik cPracownik, Timer timer)
        {
            if(!tykniecie)
            {
                tykniecie = true;

                Produkcja.IndywidualneRozwiazania.Obsarex.RI_WP.C_Pracownik_OdswiezanieZegara(cPracownik, timer);

                tykniecie = false;
            }
        }

    }

}

/*
 * Cyvavo-specific hooks for validating production orders and for the order wizard and order
 * window. Each method first compares the current NIP with Cyvavo's. It returns true only when it
 * handled the call, and any out value carries its verdict or data. The validations compare link
 * and reservation quantities with what orders and the H45 warehouse hold. The wizard hooks pick
 * warehouses, preselect basket-group lines, split lines into whole packages and default manual
 * lines to one package. The window hooks force cascade mode, lock some controls and list linked ZL
 * documents that are not yet attached.
 */
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adWspolne;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using NexoSfera;
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.IndywidualneRozwiazania.Cyvavo
{
    public static partial class RI_ZP
    {
        #region Methods

        /// <summary>
        /// Every method here returns true only when the current NIP is Cyvavo's, so the caller
        /// knows this rule handled the call; the out value is the verdict. It returns false with
        /// wynik false for any other NIP. Links are accepted only if each order can cover the
        /// amounts claimed by the other links.
        /// </summary>
        public static bool WalidacjaPodpiec(out bool wynik, Tuple2<IPozycjaDokumentuERP, Zlecenie, decimal, decimal>[] powiazania)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
            {
                foreach (Tuple2<IPozycjaDokumentuERP, Zlecenie, decimal, decimal> pow in powiazania)
                {
                    Zlecenie zle;

                    // If an order fails to load or loads as null, the whole set of links is
                    // rejected at once, with wynik false.
                    if (Zlecenie.Wczytaj(out zle, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, pow.Item2.Id, false) && zle != null)
                    {
                        // Counts the order's lines that come from the same ERP document as the
                        // link's line.
                        decimal ilPoz = zle.Pozycje.Where(p => p.Dokument_Id == pow.Item1.Dokument_Id).Sum(p => p.Ilosc);

                        // Only goods lines count here; lines of any other kind on the matching ZK
                        // documents are left out.
                        decimal ilZew = zle.Dokumenty[TypDokumentuGT.ZK].Where(zd => zd.Dokument_Id == pow.Item1.Dokument_Id).SelectMany(zd => zd.Pozycje).Where(p => p.RodzajTowaru == RodzajTowaruERP.Towar).Sum(p => p.Ilosc);
                        // Excludes the element whose Id equals the link's line Id, so the link
                        // does not count against itself.
                        decimal ilMM = zle.Elementy.Where(e => e.Id != pow.Item1.Id).Sum(e => e.Ilosc);

                        // For example, ilPoz 10, ilZew 5 and ilMM 3 give a theoretical quantity of
                        // 12.
                        decimal ilTeor = ilPoz + ilZew - ilMM;
                        // Quantity still free on the order's other lines, which is their quantity
                        // minus what their labels already cover.
                        decimal ilRez = zle.Pozycje.Where(p => p.Id != pow.Item1.Id).Sum(p => p.Ilosc) - zle.Pozycje.Where(p => p.Id != pow.Item1.Id).SelectMany(p => p.Etykiety).Sum(e => e.Ilosc);

                        // The smaller bound wins. With ilTeor 12 and ilRez 9, the limit is 9.
                        decimal il = Math.Min(ilTeor, ilRez);

                        // Sums Item3 of the other links that have an order and non-basket goods.
                        // With a limit of 9 and other links claiming 5 and 6 (11), the links are
                        // rejected. The first link that fails ends the loop.
                        if (il < powiazania.Where(p => p.Item1 != pow.Item1 && p.Item2 != null && p.Item1.Towar != null && p.Item1.Towar.GrupaTowaru_Id != Cyvavo_GrupaKosze && p.Item1.Towar.GrupaTowaru_Id != Cyvavo_GrupaKosze2).Sum(p => p.Item3))
                        {
                            wynik = false;
                            return true;
                        }
                    }
                    else
                    {
                        wynik = false;
                        return true;
                    }
                }

                // Reached only when every link passes, which includes an empty array.
                wynik = true;
                return true;
            }

            wynik = false;
            return false;
        }

        public static bool WalidacjaPodMM(out bool wynik, Tuple2<IPozycjaDokumentuERP, decimal>[] rezerwacjeZapasow)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
            {
                foreach (Tuple2<IPozycjaDokumentuERP, decimal> rez in rezerwacjeZapasow)
                {
                    rez.Item1.Towar.StanyMagazynowe = null;

                    // Sums every reservation of the same goods across the whole array and compares
                    // it with stock summed over the H45 warehouse rows. Reservations of 4 and 5
                    // against a stock of 8 give 9 > 8, so the check fails.
                    if (rezerwacjeZapasow.Where(r => r.Item1.Towar_Id == rez.Item1.Towar_Id).Sum(r => r.Item2) > rez.Item1.Towar.StanyMagazynowe.Where(s => s.Magazyn_Id == Cyvavo_MagazynWyrobowH45).Sum(s => s.Stan))
                    {
                        wynik = false;
                        return true;
                    }
                }

                // An empty reservation array passes.
                wynik = true;
                return true;
            }

            wynik = false;
            return false;
        }

        public static bool KreatorMagazynyZK(out int[] mm, IDokumentERP dok)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
            {
                // For Cyvavo only the H45 warehouse is offered. Otherwise the document's own
                // warehouse is returned with false.
                mm = new int[] { Cyvavo_MagazynWyrobowH45 };
                return true;
            }
            else
            {
                mm = new[] { dok.Magazyn_Id };
                return false;
            }
        }

        public static bool KreatorZP_PrzedPokazaniemPozycji(out bool przerwac, F_KreatorZlecen okno)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
            {
                // Only the first selected ZK is examined.
                if (okno.wybraneZK.Count > 0)
                {

                    // Each non-basket goods line with a positive warehouse quantity raises a
                    // prompt. Any answer other than Yes aborts the wizard with przerwac true.
                    foreach (IPozycjaDokumentuERP p in okno.wybraneZK[0].PozycjeDokumentu.Where(p => p.Towar != null && p.RodzajTowaru == RodzajTowaruERP.Towar && p.IloscMagazynowa > 0 && p.Towar.GrupaTowaru_Id != Cyvavo_GrupaKosze && p.Towar.GrupaTowaru_Id != Cyvavo_GrupaKosze2))
                        if (MessageBox.Show("Na wybranym zamówieniu znajduje się pozycja: " + p.Towar.Symbol + "-" + p.Towar.Nazwa + ", która nie jest wyrobem gotowym. Kontynuować?", "Pozycja nie wyrobu gotowego", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        {
                            przerwac = true;
                            return true;
                        }

                    ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] pp;
                    // Looks up ZL links for the ids of the basket-group lines. If the lookup fails
                    // or returns null, the current selection is left unchanged.
                    if (CyvavoBazaGTExt.PobierzPozycjeZLwgIdPozycjiDokZL(Program.BazaMagazyn, out pp, okno.wybraneZK[0].PozycjeDokumentu.Where(p => p.Towar != null && p.RodzajTowaru == RodzajTowaruERP.Towar && p.IloscMagazynowa > 0 && (p.Towar.GrupaTowaru_Id == Cyvavo_GrupaKosze || p.Towar.GrupaTowaru_Id == Cyvavo_GrupaKosze2)).Select(p => p.Id).ToArray()) && pp != null)
                    {
                        okno.wybranePozycje.Clear();
                        // Basket lines are selected unless their first matching ZL link is
                        // Zablokowane. Lines with no link are selected.
                        okno.wybranePozycje.AddRange(okno.wybraneZK[0].PozycjeDokumentu.Where(p => p.Towar != null && p.RodzajTowaru == RodzajTowaruERP.Towar && p.IloscMagazynowa > 0 && (p.Towar.GrupaTowaru_Id == Cyvavo_GrupaKosze || p.Towar.GrupaTowaru_Id == Cyvavo_GrupaKosze2) ? (pp.Count(q => q.ZleceniePozycjaId == p.Id) == 0 || !pp.First(q => q.ZleceniePozycjaId == p.Id).Zablokowane) : false));

                        // Marks selected lines whose first matching link is Nietypowa. The
                        // Contains check keeps the suffix from being appended twice when the hook
                        // runs again.
                        foreach (IPozycjaDokumentuERP poz in okno.wybranePozycje)
                            if (pp.Count(q => q.ZleceniePozycjaId == poz.Id) > 0 && pp.First(q => q.ZleceniePozycjaId == poz.Id).Nietypowa)
                            {
                                poz.BoolTag = true;

                                if (!poz.Opis.Contains("(nietypowa)"))
                                    poz.Opis += " (nietypowa)";
                            }
                    }
                }

                // Set for Cyvavo whether or not a ZK was chosen.
                okno.simpleButton11.Tag = (true);

                przerwac = false;
                return true;
            }

            przerwac = false;
            return false;
        }

        public static bool KreatorZP_PrzyDodawaniuPozycji(out bool wynik, F_KreatorZlecen okno, IPozycjaDokumentuERP nowaPozycja)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
            {
                // Splitting applies only to basket goods that have a "paczka" unit with a positive
                // factor. Every First call below finds that same unit.
                if (nowaPozycja.Towar != null && (nowaPozycja.Towar.GrupaTowaru_Id == Cyvavo_GrupaKosze || nowaPozycja.Towar.GrupaTowaru_Id == Cyvavo_GrupaKosze2) && nowaPozycja.Towar.JednostkiMiary.Count(j => j.NazwaJednMiary == "paczka" && j.Przelicznik > 0) > 0)
                {
                    // Each pass moves one whole package into a new line. With a factor of 10,
                    // PrzelicznikJm 1 and Ilosc 25, two lines of 10 are added and 5 stays. With
                    // Ilosc 20, only one line is split off, because the comparison is strict.
                    while (nowaPozycja.Ilosc > nowaPozycja.Towar.JednostkiMiary.First(j => j.NazwaJednMiary == "paczka" && j.Przelicznik > 0).Przelicznik * nowaPozycja.Towar.PrzelicznikJm)
                    {
                        // A fresh line for the same goods. All its other arguments are zero.
                        IPozycjaDokumentuERP dodanaPoz = Program.BazaMagazyn.PozycjeDokumentu.NowaPozycja(0, 0, 0, nowaPozycja.Towar.Id, 0, 0, 0);

                        // The new line's Ilosc is the package size times PrzelicznikJm, while
                        // IloscMagazynowa is the package size itself. The loop compares Ilosc
                        // with the package size times PrzelicznikJm.
                        dodanaPoz.Ilosc = (nowaPozycja.Towar.JednostkiMiary.First(j => j.NazwaJednMiary == "paczka" && j.Przelicznik > 0).Przelicznik * dodanaPoz.Towar.PrzelicznikJm);
                        dodanaPoz.IloscMagazynowa = nowaPozycja.Towar.JednostkiMiary.First(j => j.NazwaJednMiary == "paczka" && j.Przelicznik > 0).Przelicznik;
                        dodanaPoz.Opis = "";
                        dodanaPoz.NumerSeryjny = "";

                        // The split-off lines go into the wizard's selection. nowaPozycja keeps
                        // only the remainder.
                        okno.wybranePozycje.Add(dodanaPoz);

                        nowaPozycja.Ilosc -= (nowaPozycja.Towar.JednostkiMiary.First(j => j.NazwaJednMiary == "paczka" && j.Przelicznik > 0).Przelicznik * dodanaPoz.Towar.PrzelicznikJm);
                        nowaPozycja.IloscMagazynowa -= nowaPozycja.Towar.JednostkiMiary.First(j => j.NazwaJednMiary == "paczka" && j.Przelicznik > 0).Przelicznik;
                    }

                    wynik = true;
                    return true;
                }
                else
                {
                    // Lines added while no ZK is selected are flagged with BoolTag.
                    if (okno.wybraneZK.Count == 0)
                        nowaPozycja.BoolTag = true;

                    // For Cyvavo, non-basket lines are always accepted unchanged apart from the
                    // flag.
                    wynik = true;
                    return true;
                }
            }

            wynik = false;
            return false;
        }

        public static bool KreatorZP_NowaPozycjaZreki(F_KreatorZlecen okno, IPozycjaDokumentuERP poz)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
            {
                // When the goods have a positive "paczka" unit, the manual line starts at one
                // package. Otherwise its quantities are left as given.
                if (poz.Towar.JednostkiMiary.Count(j => j.NazwaJednMiary == "paczka" && j.Przelicznik > 0) > 0)
                {
                    poz.Ilosc = poz.Towar.JednostkiMiary.First(j => j.NazwaJednMiary == "paczka" && j.Przelicznik > 0).Przelicznik;
                    poz.IloscMagazynowa = poz.Towar.JednostkiMiary.First(j => j.NazwaJednMiary == "paczka" && j.Przelicznik > 0).Przelicznik / poz.Towar.PrzelicznikJm;
                }

                // As in KreatorZP_PrzyDodawaniuPozycji, manual lines added without a selected ZK
                // get BoolTag.
                if (okno.wybraneZK.Count == 0)
                    poz.BoolTag = true;

                return true;
            }

            return false;
        }

        public static bool PolaNowegoZleceniaProdukcji(F_Zlecenie okno, Zlecenie zlecenie)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
            {
                // Every new Cyvavo order starts in cascade mode.
                zlecenie.Tryb = TrybZlecenia.Kaskadowy;
                return true;
            }

            return false;
        }

        public static bool OknoZleceniaProdukcji(F_Zlecenie okno, Zlecenie zlecenie)
        {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo)
            {
                // Keeps the forced cascade mode from being changed in the window.
                okno.f_tryb.ReadOnly = true;

                okno.xtraTabPage4.PageEnabled = true;
                okno.xtraTabPage4.PageVisible = true;

                okno.f_tylkoZapisz.Enabled = false;

                // Cancelling is possible only for active orders.
                if (zlecenie.StatusZlecenia != StatusZlecenia.Aktywne)
                    okno.f_anulujZlecenie.Enabled = false;

                // Linked ZL documents are listed only for orders that have been saved, meaning
                // their Id is non-zero.
                if (zlecenie.Id != 0)
                {
                    ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] pozZL;

                    // Uses the ERP line ids of the RI1000 elements. If the lookup returns nothing,
                    // no rows are added.
                    if (CyvavoBazaGTExt.PobierzPozycjeZL(Program.BazaMagazyn, out pozZL, zlecenie.Elementy.Where(e => e.Rodzaj == RodzajElementu.RI1000).Select(e => e.PozycjaDokGT_Id).ToArray()) && pozZL != null && pozZL.Count() > 0)
                    {
                        IDokumentERP[] zalZL;
                        string nrWewDokumentow;

                        // Loads the ZL documents named by the found links.
                        if (Program.BazaMagazyn.Dokumenty.PobierzDokumenty(out zalZL, pozZL.Select(p => p.ZlecenieLogistyczneId).ToArray(), out nrWewDokumentow) && zalZL != null && zalZL.Count() > 0)
                        {
                            // Skips documents already attached to the order as ZK. Each row shows
                            // the number with "ZL" changed to "ZL*", and "-" for a missing date.
                            foreach (IDokumentERP zal in zalZL.Where(z => zlecenie.Dokumenty[TypDokumentuGT.ZK].Count(q => q.Dokument_Id == z.Id) == 0))
                                okno.f_dokumenty.Rows.Add(zal, zal.DataWyst.HasValue ? zal.DataWyst.Value.DataPL() : "-", zal.NrPelny.Replace("ZL", "ZL*"), zal.Wystawil, zal.OdbiorcaAdresH == null ? "" : zal.OdbiorcaAdresH.Nazwa, zal.Kategoria == null ? "" : zal.Kategoria.Nazwa, zal.TerminRealizacji.HasValue ? zal.TerminRealizacji.Value.DataPL() : "-");
                        }
                    }
                }

                return true;
            }

            return false;
        }

        #endregion
    }

}

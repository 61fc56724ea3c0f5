/*
 * Adjusts the production-order wizard (F_KreatorZlecen) for one client, identified by comparing
 * Rozwiazania.OBECNY_NIP with Rozwiazania.NIP_Cyvavo. Nearly every hook returns false when the NIP
 * does not match, meaning the wizard keeps its default behaviour, and returns its decision through
 * out parameters. Most hooks for the matching NIP return true; KreatorZP_ZKGotoweBezProdukcji can
 * still return false. KreatorZP_DokumentyZK fills the static list ZLpozPZLzabl with document, item
 * and blocked-flag rows, and KreatorTraktujZKzFlagaJakoProdukowane reads that list, so the filling
 * call must run first. Other hooks filter warehouse lists, build item display names and check
 * whether a ZL document can be completed straight from stock.
 */
using tordeTo;
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adKontrolki;
using adKontrolki.GridScheme;
using adWspolne;
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.IndywidualneRozwiazania.Cyvavo {
    public static partial class RI_ZP {
        /// <summary>
        /// Lista pozycji zamówienia od klienta
        /// Item1=ZK_id, Item2=ZKpoz_id, Item3=Lp_Id, Item4=Lp_Zablokowane
        /// </summary>
        static List<Tuple<int, int, int, bool>> ZLpozPZLzabl;



        #region ZP - ZamowieniaOdKlientow

        /// <summary>
        /// Zmiana ustawien obiektów w oknie kreatora zleceń produkcji dla Cyvavo
        /// </summary>    
        public static void KreatorZP_OknoKreatora(F_KreatorZlecen okno) {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo ) {

                //wersja okienka
                okno.treeListColumn8.ColumnEdit.ReadOnly = true;
                // The first two options are checked and then disabled so the user cannot change
                // them; f_ignorujPozycjeMasowe is checked but stays editable.
                okno.f_stanyPPzProdukcji.Checked = true;
                okno.f_stanyPPzProdukcji.Enabled = false;
                okno.f_nieSumujPozycji.Checked = true;
                okno.f_nieSumujPozycji.Enabled = false;
                okno.f_ignorujPozycjeMasowe.Checked = true;
            }
        }

        /// <summary>
        /// Filtrowanie pozycji logistycznych po źródle zamówienia (realizacja ZL produkcja/logistyka)
        /// </summary>
        public static bool KreatorZP_FiltrZK(out bool wynik,  IDokumentERP zk, adFiltr Filtr4) {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo ) {

                // Only documents whose full number starts with "ZL" can pass the filter; every
                // other document gets wynik = false.
                if (zk.NrPelny.StartsWith("ZL")) {

                    // Starts as true, so if PobierzPozycjeZL fails or filter option is neither 1
                    // nor 2, the ZL document is kept.
                    wynik = true;

                    //pozycje logistyczne z produkcji
                    if (Filtr4.WybranaOpcja != null && Convert.ToInt32(Filtr4.WybranaOpcja.Wartosc) == 2) {
                        if (CyvavoBazaGTExt.PobierzPozycjeZL(
                            Program.BazaMagazyn, out ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] pp, zk.Id)) {
                            
                            // Option 2 keeps the ZL only if at least one of its items is not
                            // blocked.
                            if (pp.Count(c => c.Zablokowane ==false) == 0)
                                wynik = false;
                        }
                    }


                    //pozycje logistyczne z logistyki do produkcji
                    if (Filtr4.WybranaOpcja != null && Convert.ToInt32(Filtr4.WybranaOpcja.Wartosc) == 1) {
                        if (CyvavoBazaGTExt.PobierzPozycjeZL(
                            Program.BazaMagazyn, out ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] pp, zk.Id)) {

                            // Option 1 is the mirror case: the ZL is kept only if at least one of
                            // its items is blocked.
                            if (pp.Count(c => c.Zablokowane == true) == 0)
                                wynik = false;
                        }
                    }
                }

                else wynik = false;
                return true;
            }

            else {
                wynik = false;
                return false;
            }
        }


        /// <summary>
        /// Sprawdzenie poprawności wyboru dokumentów ZL do realizacji
        /// </summary>
        public static bool KreatorZP_PrzyWyborzeZK( out bool wynik, IDokumentERP[] wybrane, IDokumentERP zk) {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo ) {
                if (zk.NrPelny.StartsWith("ZL")) {

                    // Beyond the ZL prefix, the document must come from the OdprawH45 warehouse,
                    // otherwise the user is told to pick a ZL from the MWZ warehouse.
                    if (zk.Magazyn_Id == Cyvavo_MagazynOdprawH45) {

                        // wybrane holds the documents already chosen, so an empty array means this
                        // ZL would be the only one; a second selection is refused below.
                        if (wybrane.Count() == 0) {
                            if (CyvavoBazaGTExt.PobierzPozycjeZL(
                            Program.BazaMagazyn, out ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] pp, zk.Id)) {

                                // A ZL whose items are all blocked has nothing left to load, so it
                                // is rejected before the flag question.
                                if (pp.Count(c => c.Zablokowane == false) == 0) {
                                    MessageBox.Show("Na tym dokumencie ZL wszystkie pozycje są już realizowane w produkcji.",
                                        "Brak pozycji do wczytania", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    wynik = false;
                                    return true;
                                }
                            }

                            // A missing FlagiWlasne counts the same as a flag with a different
                            // Numer, and in both cases the user must confirm with Yes.
                            if (zk.FlagiWlasne == null || zk.FlagiWlasne.Numer != Cyvavo_ZL_GotowaLogistykaId) {
                                if (MessageBox.Show(
                                   "Wybrany dokument ZL nie ma ustawionej flagi 'Gotowa logistyka'. Należy potwierdzić wybór dokumentu.",
                                   "Brak gotowości logistyki", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {

                                    wynik = true;
                                    return true;
                                }

                                else {
                                    wynik = false;
                                    return true;
                                }
                            }


                            else {
                                wynik = true;
                                return true;
                            }

                        }

                        else {
                            MessageBox.Show("Do importu można wybrać tylko jeden dokument ZL.",
                                "Wybrano za dużo dokumentów", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            wynik = false;
                            return true;
                        }

                    }

                    else {
                        MessageBox.Show("Do importu można wybrać tylko dokumenty ZL z magazynu MWZ",
                            "Wybrano ZL ze złego magazynu", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        wynik = false;
                        return true;
                    }

                } else {
                    // Non-ZL documents are rejected silently, without a message box.
                    wynik = false;
                    return true;
                }
            } else {
                wynik = false;
                return false;
            }
        }


        /// <summary>
        /// Przekazanie listy magazynów -> w przypadku MWG
        /// </summary>
        public static IMagazynERP[] KreatorZP_ListaMagazynowWG(F_KreatorZlecen okno, IMagazynERP[] mm) {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo ) {
                // Keeps only the warehouse whose Id equals the WyrobowH45 constant, so the result
                // is empty if mm does not contain it.
                return mm.Where(m => m.Id == Cyvavo_MagazynWyrobowH45).ToArray();
            } else return mm;
        }

        /// <summary>
        /// Przekazanie listy magazynów -> w przypadku MWP, MZapH4, MZapH5
        /// </summary>
        public static IMagazynERP[] KreatorZP_ListaMagazynowPP(F_KreatorZlecen okno, IMagazynERP[] mm) {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo ) {
                // Two warehouse ids pass here, the ZapasowH4 and ZapasowH5 constants.
                return mm.Where(m => m.Id == Cyvavo_MagazynZapasowH4 || m.Id == Cyvavo_MagazynZapasowH5).ToArray();
            } else return mm;
        }

        /// <summary>
        /// Przekazanie listy magazynów -> w przypadku MWS, MsurH45
        /// </summary>
        public static IMagazynERP[] KreatorZP_ListaMagazynowSU(F_KreatorZlecen okno, IMagazynERP[] mm) {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo ) {
                return mm.Where(m => m.Id == Cyvavo_MagazynSurowcowH45).ToArray();
            } else return mm;
        }

        public static void KreatorZP_DokumentyZK(IDokumentERP[] dokumenty) {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo ) {

                // The list is replaced on every call, even with no documents, so rows from an
                // earlier selection never remain.
                ZLpozPZLzabl = new List<Tuple<int, int, int, bool>>();

                // Returning here also avoids building an empty IN () list, which SQL Server
                // rejects.
                if (dokumenty == null || dokumenty.Count() == 0) {
                    return;
                }

                try {
                    // The ids are joined into the IN list, for example ids 5 and 9 give "IN (5,
                    // 9)"; the left joins keep a document row even when it has no items or
                    // logistic link.
                    using (DataTable t = Program.BazaMagazyn.BazaSQL.Zapytanie($@"
                        SELECT d.dok_Id, p.ob_Id, pl.lp_Id, pl.lp_Zablokowane
                        FROM dok__Dokument d
                        LEFT OUTER JOIN dok_Pozycja p ON p.ob_DokHanId = d.dok_Id
                        LEFT OUTER JOIN __LogistykGT_ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja pl ON pl.lp_ZleceniePozycjaId = p.ob_Id
                        WHERE dok_id IN ({string.Join(", ", dokumenty.Select(d => d.Id))})")) {

                        if (t != null) {
                            // Each result row becomes one tuple, so a document with three items
                            // gives three tuples sharing the same Item1.
                            foreach (DataRow r in t.Rows) {
                                ZLpozPZLzabl.Add(
                                    new Tuple<int, int, int, bool>(
                                        r["dok_Id"].NaInt(),
                                        r["ob_Id"].NaInt(),
                                        r["lp_Id"].NaInt(),
                                        r["lp_Zablokowane"].NaBoolean()));
                            }
                        }
                    }
                } catch {
                }
            }
        }




        /// <summary>
        /// Czy pozycja z zamówienia na produkcję ma sie na liście do importu pozycji na ZP
        /// </summary>
        public static bool KreatorZP_CzyPozycjaMaBycZaznaczona(out bool ok, IPozycjaDokumentuERP poz) {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo) {

                // The lookup is by the document item's Id; an item with no logistic record counts
                // as selectable.
                if (CyvavoBazaGTExt.PobierzPozycjeZLwgIdPozycjiDokZL(
                         Program.BazaMagazyn, out ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja pl, poz.Id)) {

                            // A blocked logistic item is already in production, so it is left
                            // unchecked on the import list.
                            if (pl.Zablokowane) {
                                ok = false;
                                return true;
                            }

                            else {
                                ok = true;
                                return true;
                            }
                } else {
                    ok = true;
                    return true;
                }
            } else {
                ok = true;
                return false;
            }
        }

        /// <summary>
        /// Czy zamówienie na produkcję ma być ODRAZU zrealizowane
        /// </summary>
        public static bool KreatorZP_CzyZKGotoweBezProdukcji(out bool ok, IDokumentERP zk) {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo) {
                // Only a non-completed order from Cyvavo_MagazynOdprawH45 with at least one
                // non-cancelled item is checked; every other order falls through to ok = false.
                if (zk.StatusDokumentuGT!= StatusDokumentuGT.Zamówienie_zrealizowane &&
                    zk.Magazyn_Id == Cyvavo_MagazynOdprawH45 && zk.PozycjeDokumentu.Where(p => !p.CzyAnulowana).Count() > 0) {

                    zk.PozycjeDokumentu = null;

                    if ( CyvavoBazaGTExt.PobierzPozycjeZLwgIdPozycjiDokZL(
                        Program.BazaMagazyn, 
                        out ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] pp,
                        zk.PozycjeDokumentu.Where(p => !p.CzyAnulowana).Select(p => p.Id).ToArray()) && pp != null) {

                        // saPozycje records whether the loop ran at least once, so an order with
                        // no remaining non-cancelled items cannot report ok = true.
                        bool saPozycje = false;
                        ok = true;

                        foreach(IPozycjaDokumentuERP poz in zk.PozycjeDokumentu.Where(p => !p.CzyAnulowana)) {
                            saPozycje = true;

                            // The non-cancelled quantities of the item's own product are summed
                            // and compared with that product's finished-goods stock
                            // (Cyvavo_MagazynWyrobowH45), so one product short is enough to set ok
                            // to false. Example: items of 3 and 5 of different products need at
                            // least 3 and 5 in stock; of the same product, at least 8.
                            if (zk.PozycjeDokumentu.Where(p => !p.CzyAnulowana && p.Towar_Id == poz.Towar_Id).Sum(p => p.Ilosc) >
                                poz.Towar.StanyMagazynowe.Where(s => s.GrupaMagazynowa_Id == Cyvavo_MagazynWyrobowH45).Sum(s => s.IloscWybrana)) {

                                ok = false;
                                break;
                            }
                        }

                        // With no non-cancelled items the stock check never ran, so the order is
                        // not treated as ready.
                        if (saPozycje == false) ok = false;

                        return true;

                    } else new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) {
                        Id = 0,
                        Data = Program.BazaProdukcji.CzasSerwera(false),
                        Nazwa = "KreatorZP_CzyZKGotoweBezProdukcji",
                        Opis = "error 001 " + zk.Id.ToString(),
                        Rodzaj = RodzajLoguSerwisowego.Informacja,
                        Serwisant = null,
                        Status = StatusLoguSerwisowego.DoWyslania
                    }.Zapisz(Program.BazaProdukcji, false);
                }


                // Reached for completed orders, orders from other warehouses, orders with no
                // active items and failed lookups.
                ok = false;
                return true;
            } else {
                ok = false;
                return false;
            }
        }







        #endregion




        #region ZK - ZamowieniaOdKlientow
        /// <summary>
        /// Zmiana ustawienia tego czy przy sprawdzaniu ZK ma być traktowane jako adnotacja czy ma być wyrzucony komunikat dla użytkownika 
        /// </summary>
        public static bool KreatorTraktujZKzFlagaJakoProdukowane(out bool? ok, adFiltr filtr, IDokumentERP dok) {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo ) {

                //pozycje logistyczne z logistyki do produkcji 
                if (filtr.WybranaOpcja != null && Convert.ToInt32(filtr.WybranaOpcja.Wartosc) == 1) {

                    // Option 1: ok = true when the document has no unblocked row in ZLpozPZLzabl,
                    // which includes a document that has no rows at all in the list.
                    if (ZLpozPZLzabl!=null && ZLpozPZLzabl.Where(z => z.Item1 == dok.Id //identyfikator docelowy z uwagami - ZL
                        && z.Item4==false).Count()==0) //Lp_Zablokowane - czy pozycja jest w produkcji 
 
                        {
                        ok = true;
                        return true;
                    }
                }

                //pozycje logistyczne z produkcji 
                if (filtr.WybranaOpcja != null && Convert.ToInt32(filtr.WybranaOpcja.Wartosc) == 2) {

                    // Option 2: ok = null when at least one row for the document is not blocked,
                    // giving the caller a third state besides true and false.
                    if (ZLpozPZLzabl != null && ZLpozPZLzabl.Where(z => z.Item1 == dok.Id //identyfikator docelowy z uwagami - ZL
                        && z.Item4 == false).Count() > 0)  //Lp_Zablokowane - czy pozycja jest w produkcji 
                    {
                        ok = null;
                        return true;
                    }
                }


                // Also the result when ZLpozPZLzabl is still null because KreatorZP_DokumentyZK
                // has not run.
                ok = false;
                return true;
            } else {
                ok = false;
                return false;
            }
        }
        #endregion





        #region zkPZ



        /// <summary>
        /// Zastosowanie nazwy pozycji zamówienia dla ZK
        /// </summary>
        public static bool NazwaPozycjiDokumentu(IPozycjaDokumentuERP poz, out String nazwa) {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo ) {
                // The package variant is used only when the product has a unit named "paczka" with
                // a positive conversion factor.
                if (poz.Towar.JednostkiMiary.Count(j => j.NazwaJednMiary == "paczka"&& j.Przelicznik>0) > 0) {

                    // The factor is cast to int, so it is cut off rather than rounded; for example
                    // symbol "AB|12", source "ZL 7" and factor 12.5 give "AB12  (z ZL 7) \t (w
                    // paczce: 12 szt.)  | /b" followed by the name. The "|" characters are removed
                    // from symbol and name so the only one left is the separator added here.
                    nazwa = poz.Towar.Symbol.Replace("|", "") + (poz.Id == 0 ? "" : "  (z " + poz.Handlowy.NrPelny + ")")
                      + " \t (w paczce: " + ((int)poz.Towar.JednostkiMiary.First(j => j.NazwaJednMiary == "paczka" && j.Przelicznik > 0).Przelicznik).ToString() + " szt.)  | /b" + poz.Towar.Nazwa.Replace("|", "");

                }

                else { nazwa = poz.Towar.Symbol.Replace("|", "") + (poz.Id == 0 ? "" : "  (z " + poz.Handlowy.NrPelny + ")") + " | /b" + poz.Towar.Nazwa.Replace("|", ""); }
                return true;
            } else {
                // Even when the customization does not apply the name is still built, without the
                // "/b" marker, but false tells the caller to use its own.
                nazwa = poz.Towar.Symbol.Replace("|", "") + (poz.Id == 0 ? "" : "  (z " + poz.Handlowy.NrPelny + ")") + " | " + poz.Towar.Nazwa.Replace("|", "");
                return false;
            }
        }







        /// <summary>
        /// Sprawdza i zaznacza, które zamówienia na produkcję są do realizacji odrazu 
        /// </summary>
        public static bool KreatorZP_ZKGotoweBezProdukcji(out IDokumentERP zrealizowany, out bool anulowano, List<IDokumentERP> dokZK, F_KreatorZlecen okno) {
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo) {
                // When dokZK is empty, ZKGotoweBezProdukcji is not called, and anulowano is set in
                // the else branch instead.
                if (dokZK.Count > 0 && ZKGotoweBezProdukcji(out IDokumentERP zk, out anulowano, dokZK, okno)) {
                    if (!anulowano) {
                        // A null zk that was not cancelled counts as a failed completion: an error
                        // is shown, the lists are reloaded and a service log entry is saved.
                        if (zk == null) {
                            MessageBox.Show("Błąd realizacji ZL",
                                "Realizacja ZL", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            okno.ZaladujListe();
                            okno.ListaWybranychZK();

                            new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) {
                                Id = 0,
                                Data = Program.BazaProdukcji.CzasSerwera(false),
                                Nazwa = "KreatorZP_ZKGotoweBezProdukcji",
                                Opis = "error 001 ",
                                Rodzaj = RodzajLoguSerwisowego.Informacja,
                                Serwisant = null,
                                Status = StatusLoguSerwisowego.DoWyslania
                            }.Zapisz(Program.BazaProdukcji, false);
                            zrealizowany = null;
                            return true;
                        } else {
                            MessageBox.Show(zk.NrPelny + " zostało zrealizowane",
                                "Realizacja ZL", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Every entry with the completed document's Id is removed from dokZK
                            // before the window reloads, so it no longer appears among the chosen
                            // orders.
                            dokZK.RemoveAll(z => z.Id == zk.Id);
                            okno.ZaladujListe();
                            okno.ListaWybranychZK();
                            zrealizowany = zk;
                            return true;
                        }
                    }

                    else {
                        // Each outcome after ZKGotoweBezProdukcji returns true reloads both lists
                        // through ZaladujListe and ListaWybranychZK, which keeps the window in
                        // sync with dokZK.
                        MessageBox.Show("Realizacja ZL została anulowana.",
                           "Realizacja anulowana", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        okno.ZaladujListe();
                        okno.ListaWybranychZK();
                        zrealizowany = null;
                        return true;
                    }

                } else {
                    anulowano = false;
                    zrealizowany = null;
                    return false;
                }
            } else {
                anulowano = false;
                zrealizowany = null;
                return false;
            }            
        }
        #endregion
    }
}

/*
 * Turns the Ctrl+Space shortcut on the main management window into a quick-jump box: the typed
 * text is tried against one kind of record after another, and the first match opens its preview or
 * edit window. The query is read from F_Mnemonik, trimmed and upper-cased. It is then matched in a
 * fixed order: production results, unscheduled assignments, production orders, norms, pallets by
 * EAN-13, number, delivery code or id, ERP documents, and finally products. Each branch also
 * checks the menu entries in DostepneMenu, so a user only reaches record kinds whose module is
 * available to them. Most branches stop at their first hit by returning true, while the product
 * branches keep going.
 */
using tordeTo.Encje;
using adBazaProdukcja;
using Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji;
using Produkcja.Interfejs.Kierownictwo.NormyProdukcji;
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;
using Produkcja.SferaSubiekt;
using Produkcja.UstawieniaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using adKontrolki.Okna;
using adKontrolkiADVv2;
using adWspolne;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using Produkcja.Interfejs.Kierownictwo.Harmonogram30;
using System;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using System.Collections.Concurrent;
using soldeRio.Encje;
using System.Xml.Serialization;

namespace Produkcja.Interfejs.Kierownictwo
{
    public partial class F_Glowne : Form
    {
        /// <summary>
        /// Ctrl+Space and Ctrl+Alt+Space are always reported as handled once intercepted, even when
        /// the dialog is cancelled or nothing matches. Every other key, and both shortcuts while
        /// the lock panel is shown, go to the base form.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // While the blocking panel is visible, the shortcut is passed on unchanged, so no
            // lookup window can open over a locked screen.
            if (!f_panel_blokady.Visible)
            {
                // The two accepted combinations differ only by Alt. The check compares the whole
                // keyData value, so a shortcut with Shift added does not match.
                if (keyData == (Keys.Space | Keys.Control) || keyData == (Keys.Space | Keys.Control | Keys.Alt))
                {
                    // The try wraps the dialog and every database lookup, and the empty catch at
                    // the end discards any exception. A failing lookup therefore ends the search
                    // silently instead of reaching the base key handling.
                    try
                    {
                        using (F_Mnemonik f = new F_Mnemonik())
                        {
                            // The flag passed to F_Mnemonik.ShowDialog is true only for the
                            // Ctrl+Alt+Space variant. A blank result after OK does nothing, but
                            // the key still counts as handled.
                            if (f.ShowDialog(keyData == (Keys.Space | Keys.Control | Keys.Alt)) == System.Windows.Forms.DialogResult.OK)
                                if (f.Result.Trim() != "")
                                {
                                    // All later comparisons use this trimmed, upper-case copy and
                                    // upper-case the stored values too, so matching ignores letter
                                    // case.
                                    string zapytanie = f.Result.Trim().ToUpper();

                                    // This branch handles a full assignment reference for
                                    // production results. It needs the ZP or ZPC prefix, at least
                                    // four slashes and a "//" in the text. It runs before the
                                    // schedule branch, so a reference whose assignment already has
                                    // production opens the production preview first.
                                    if ((zapytanie.StartsWith("ZP ") || zapytanie.StartsWith("ZPC ")) && zapytanie.Count(x => x == '/') >= 4 && zapytanie.Contains("//") && DostepneMenu.Any(x => x == RodzajPozycjiWMenu.WynikiProdukcji))
                                    {
                                        Zlecenie zlecenie = null;
                                        // The order number is the text before the first "//". The
                                        // assignment part after it is only used by the comparisons
                                        // below.
                                        string nr = zapytanie.Split(new string[] { "//" }, StringSplitOptions.RemoveEmptyEntries)[0];
                                        if (Zlecenie.WczytajWgNumeru(ref zlecenie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, nr, false) && zlecenie != null)
                                        {
                                            // Only assignments that already have a Produkcja
                                            // record are candidates here, since the preview is
                                            // opened by Produkcja_Id.
                                            var przydz = zlecenie.Pozycje.SelectMany(x => x.Przydziały).Where(x => x.Produkcja != null).Select(x => x).ToArray();

                                            // The first try compares the assignment's
                                            // ToString(false) with the whole query. The second
                                            // compares its Wspolrzedne with the query plus a
                                            // trailing "//", unless the query already ends with
                                            // one.
                                            if (przydz.Any(x => x.ToString(false).ToUpper() == zapytanie))
                                            {
                                                F_PodgladProdukcji.PopUp(przydz.First(x => x.ToString(false).ToUpper() == zapytanie).Produkcja_Id);
                                                return true;
                                            }
                                            // If neither the ToString form nor the coordinates
                                            // match, the code falls through to the next branch
                                            // instead of returning.
                                            if (przydz.Any(x => x.Wspolrzedne.ToUpper() == (zapytanie + (zapytanie.EndsWith("//") ? "" : "//"))))
                                            {
                                                F_PodgladProdukcji.PopUp(przydz.First(x => x.Wspolrzedne.ToUpper() == (zapytanie + (zapytanie.EndsWith("//") ? "" : "//"))).Produkcja_Id);
                                                return true;
                                            }
                                        }
                                    }
                                    // The same reference shape is tried for the schedule module.
                                    // It matches assignments that have no production yet and opens
                                    // them in the new-assignment window.
                                    if ((zapytanie.StartsWith("ZP ") || zapytanie.StartsWith("ZPC ")) && zapytanie.Count(x => x == '/') >= 4 && zapytanie.Contains("//") && DostepneMenu.Any(x => x == RodzajPozycjiWMenu.Harmonogram))
                                    {
                                        // The block generator is built lazily:
                                        // Harmonogram_Przygotuj is called only when it is still
                                        // null. If preparation leaves it null, the whole branch is
                                        // skipped, because F_NowyPrzydzial needs it.
                                        if (z_Harmonogram301.generatorBloczkow == null) z_Harmonogram301.Harmonogram_Przygotuj(aktualnaRola, dostepneModuly);
                                        if (z_Harmonogram301.generatorBloczkow != null)
                                        {
                                            Zlecenie zlecenie = null;
                                            string nr = zapytanie.Split(new string[] { "//" }, StringSplitOptions.RemoveEmptyEntries)[0];
                                            if (Zlecenie.WczytajWgNumeru(ref zlecenie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, nr, false) && zlecenie != null)
                                            {
                                                // Assignments with status ZakonczonyAnulowany are
                                                // excluded, so only open, not yet produced
                                                // assignments can be reached here.
                                                var przydz = zlecenie.Pozycje.SelectMany(x => x.Przydziały).Where(x => x.Produkcja == null && x.StatusPrzydzialu != StatusPrzydzialu.ZakonczonyAnulowany).Select(x => x).ToArray();

                                                if (przydz.Any(x => x.ToString(false).ToUpper() == zapytanie))
                                                {
                                                    F_NowyPrzydzial fnpp = new F_NowyPrzydzial();
                                                    // The F_NowyPrzydzial instance is not disposed after
                                                    // ShowDialog, unlike the F_Mnemonik dialog above.
                                                    fnpp.ShowDialog(przydz.First(x => x.ToString(false).ToUpper() == zapytanie), z_Harmonogram301.generatorBloczkow);
                                                    return true;
                                                }
                                                if (przydz.Any(x => x.Wspolrzedne.ToUpper() == (zapytanie + (zapytanie.EndsWith("//") ? "" : "//"))))
                                                {
                                                    F_NowyPrzydzial fnpp = new F_NowyPrzydzial();
                                                    fnpp.ShowDialog(przydz.First(x => x.Wspolrzedne.ToUpper() == (zapytanie + (zapytanie.EndsWith("//") ? "" : "//"))), z_Harmonogram301.generatorBloczkow);
                                                    return true;
                                                }
                                            }
                                        }
                                    }
                                    // This branch handles a bare order number with the ZP or ZPC
                                    // prefix. It builds several spellings of the number and tries
                                    // them in turn against the order table.
                                    if ((zapytanie.StartsWith("ZP ") || zapytanie.StartsWith("ZPC ")) && DostepneMenu.Any(x => x == RodzajPozycjiWMenu.ZleceniaProdukcji))
                                    {
                                        string suf = zapytanie;
                                        // A two-digit year after the slash is widened. For
                                        // example, "ZP 12/24" has year part 24, which is below
                                        // 2000, so suf becomes "ZP 12/2024".
                                        if (suf.Contains("/") && suf.Split('/')[1].OczyscIntegera().NaInt() < 2000)
                                        {
                                            suf = suf.Split('/')[0] + "/" + (suf.Split('/')[1].OczyscIntegera().NaInt() + 2000).NaString().PadLeft(4, '0');
                                        }
                                        // With no slash at all, the current year is appended. For
                                        // example, "ZP 12" becomes "ZP 12/" followed by the
                                        // current year.
                                        if (!suf.Contains("/"))
                                            suf += zapytanie.Contains("/") ? "" : "/" + DateTime.Today.Year.ToString();
                                        // nr1 is the second space-or-slash separated token read as
                                        // an integer. For example, suf "ZP 12/2024" becomes "ZP 12
                                        // 2024", giving token "12" and so nr1 "12".
                                        string nr1 = (suf.Replace("/", " ").Split(' ')[1].OczyscIntegera().NaInt()).NaString();
                                        string nr2 = nr1;
                                        if (suf.Contains("/"))
                                            nr2 = (suf.Split('/')[0].OczyscIntegera().NaInt()).NaString();
                                        // nr and nr3 rebuild the number in its canonical form: the
                                        // prefix, the number padded to four digits, then the year.
                                        // For example, "ZP 12/24" yields "ZP 0012/2024".
                                        string nr = zapytanie.Split(' ')[0] + " " + nr1.PadLeft(4, '0') + (suf.Contains("/") ? "/" + suf.Split('/')[1].Trim() : "/" + DateTime.Today.Year.ToString());
                                        string nr3 = zapytanie.Split(' ')[0] + " " + nr2.PadLeft(4, '0') + (suf.Contains("/") ? "/" + suf.Split('/')[1].Trim() : "/" + DateTime.Today.Year.ToString());

                                        Zlecenie zlecenie = null;
                                        // The three spellings are tried in order: suf, then nr,
                                        // then nr3. The || short-circuits, so the first load that
                                        // returns true with a non-null order wins, and the same
                                        // ref variable carries it into PopUp.
                                        if (Zlecenie.WczytajWgNumeru(ref zlecenie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, suf, false) && zlecenie != null ||
                                            Zlecenie.WczytajWgNumeru(ref zlecenie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, nr, false) && zlecenie != null ||
                                            Zlecenie.WczytajWgNumeru(ref zlecenie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, nr3, false) && zlecenie != null)
                                        {
                                            F_Zlecenie.PopUp(zlecenie.Id);
                                            return true;
                                        }
                                    }
                                    // This is the results reference again, but with a leading
                                    // three-character prefix such as "WP ". Substring(3) removes
                                    // that prefix before the order number and the assignment are
                                    // compared.
                                    if ((zapytanie.StartsWith("WP ZP") || zapytanie.StartsWith("WZ ZPC ")) && zapytanie.Count(x => x == '/') >= 4 && zapytanie.Contains("//") && DostepneMenu.Any(x => x == RodzajPozycjiWMenu.WynikiProdukcji))
                                    {
                                        Zlecenie zlecenie = null;
                                        // The "//" split runs on the full query, so the first
                                        // piece still starts with the prefix. Substring(3) is
                                        // applied only after the split.
                                        string nr = zapytanie.Split(new string[] { "//" }, StringSplitOptions.RemoveEmptyEntries)[0].Substring(3);
                                        if (Zlecenie.WczytajWgNumeru(ref zlecenie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, nr, false) && zlecenie != null)
                                        {
                                            var przydz = zlecenie.Pozycje.SelectMany(x => x.Przydziały).Where(x => x.Produkcja != null).Select(x => x).ToArray();

                                            if (przydz.Any(x => x.ToString(false).ToUpper() == zapytanie.Substring(3)))
                                            {
                                                F_PodgladProdukcji.PopUp(przydz.First(x => x.ToString(false).ToUpper() == zapytanie.Substring(3)).Produkcja_Id);
                                                return true;
                                            }
                                            // The coordinate comparison appends "//" based on
                                            // whether the full query ends with it. Removing the
                                            // prefix does not change the ending, so the check
                                            // gives the same answer.
                                            if (przydz.Any(x => x.Wspolrzedne.ToUpper() == (zapytanie.Substring(3) + (zapytanie.EndsWith("//") ? "" : "//"))))
                                            {
                                                F_PodgladProdukcji.PopUp(przydz.First(x => x.Wspolrzedne.ToUpper() == (zapytanie.Substring(3) + (zapytanie.EndsWith("//") ? "" : "//"))).Produkcja_Id);
                                                return true;
                                            }
                                        }
                                    }
                                    // "NP " followed by a product symbol or name opens that
                                    // product's current production norm. Only products of kind
                                    // Komplet are accepted. The symbol is tried before the name.
                                    if (zapytanie.StartsWith("NP ") && DostepneMenu.Any(x => x == RodzajPozycjiWMenu.NormyProdukcji))
                                    {
                                        ITowarERP towar = null;
                                        string blad;
                                        if (Program.BazaMagazyn.Towary.PobierzTowarWgSymbol(out towar, out blad, zapytanie.Substring(3).TrimStart()) && towar != null && towar.Rodzaj == RodzajTowaruERP.Komplet ||
                                            Program.BazaMagazyn.Towary.PobierzTowarWgNazwa(out towar, out blad, zapytanie.Substring(3).TrimStart()) && towar != null && towar.Rodzaj == RodzajTowaruERP.Komplet)
                                        {
                                            NormaProdukcji[] nr;
                                            // The last argument of Wczytaj_WgIdTwAktualna is true
                                            // here, and it loads the current norms for the product
                                            // id into nr.
                                            NormaProdukcji.Wczytaj_WgIdTwAktualna(out nr, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, towar.Id, true);
                                            // With several variants, the user picks one from a
                                            // list sorted by WariantNumer. Cancelling the list
                                            // falls through to the later branches. With no
                                            // variants, nothing opens here.
                                            if (nr.Count() > 1)
                                            {
                                                using (adInputListBox<NormaProdukcji> inputListBox = new adInputListBox<NormaProdukcji>())
                                                    if (inputListBox.ShowDialog("Wybór wariantu", "Wybierz wariant normy:", nr.OrderBy(n => n.WariantNumer).ToArray(), "") == System.Windows.Forms.DialogResult.OK)
                                                    {
                                                        F_NormaProdukcji.PopUp(inputListBox.ResultValue.Id, 0, false, false);
                                                        return true;
                                                    }
                                            }
                                            else if (nr.Count() == 1)
                                            {
                                                F_NormaProdukcji.PopUp(nr[0].Id, 0, false, false);
                                                return true;
                                            }
                                        }
                                    }
                                    // "NP" immediately followed by a variant number, for example
                                    // "NP2 ABC", picks that variant directly. The first token's
                                    // tail after "NP" must equal its integer-cleaned form.
                                    // Substring(3).TrimStart() then gives the product text, "ABC"
                                    // in this example.
                                    if (zapytanie.StartsWith("NP") && zapytanie.Split(' ')[0].Substring(2).OczyscIntegera() == zapytanie.Split(' ')[0].Substring(2) && DostepneMenu.Any(x => x == RodzajPozycjiWMenu.NormyProdukcji))
                                    {
                                        ITowarERP towar = null;
                                        string blad;
                                        if (Program.BazaMagazyn.Towary.PobierzTowarWgSymbol(out towar, out blad, zapytanie.Substring(3).TrimStart()) && towar != null && towar.Rodzaj == RodzajTowaruERP.Komplet ||
                                            Program.BazaMagazyn.Towary.PobierzTowarWgNazwa(out towar, out blad, zapytanie.Substring(3).TrimStart()) && towar != null && towar.Rodzaj == RodzajTowaruERP.Komplet)
                                        {
                                            int nr = zapytanie.Split(' ')[0].Substring(2).OczyscIntegera().NaInt();
                                            NormaProdukcji[] nrp;
                                            NormaProdukcji.Wczytaj_WgIdTwAktualna(out nrp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, towar.Id, true);
                                            // Only an exact WariantNumer match is kept, and the
                                            // norm opens only when exactly one remains.
                                            nrp = nrp.Where(n => n.WariantNumer == nr).ToArray();
                                            if (nrp.Count() == 1)
                                            {
                                                F_NormaProdukcji.PopUp(nrp[0].Id, 0, false, false);
                                                return true;
                                            }
                                        }
                                    }
                                    // A 13-character all-digit query is read as an EAN-13 label.
                                    // Only pallet labels are handled, by loading the pallet whose
                                    // id the label carries.
                                    if (zapytanie.Length == 13 && zapytanie.OczyscIntegera() == zapytanie)
                                    {
                                        EAN13Etykiety ean13 = new EAN13Etykiety(zapytanie, Program.BazaProdukcji);
                                        if (ean13.Rodzaj == RodzajEtykiety.Paleta && Paleta.Wczytaj(out Paleta p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, ean13.Paleta_IdPalety.NaInt(), false) && p != null)
                                        {
                                            F_Paleta.PopUp(p.Id);
                                            return true;
                                        }
                                    }
                                    Paleta[] palety = null;
                                    // The full pallet number is matched in lower case. When
                                    // several pallets match, only the first one returned is
                                    // opened.
                                    if (Paleta.Wczytaj_WgNumerPelnyLower(out palety, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null, zapytanie.ToLower()) && palety.Count() > 0)
                                    {
                                        F_Paleta.PopUp(palety[0].Id);
                                        return true;
                                    }
                                    Paleta[] palety2 = null;
                                    // The same lower-case lookup is repeated on the delivery code.
                                    // It runs after the pallet-number lookup, so a text matching
                                    // both opens the pallet found by number.
                                    if (Paleta.Wczytaj_WgKodDostawyLower(out palety2, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null, zapytanie.ToLower()) && palety2.Count() > 0)
                                    {
                                        F_Paleta.PopUp(palety2[0].Id);
                                        return true;
                                    }
                                    // The PAL and SER prefixes are four characters including the
                                    // space, while SN is three. The rest of the query is read as a
                                    // pallet id, and only ids above zero are looked up.
                                    if (zapytanie.StartsWith("PAL ") || zapytanie.StartsWith("SER ") || zapytanie.StartsWith("SN "))
                                    {
                                        int id = zapytanie.Substring(4).NaInt();
                                        if (zapytanie.StartsWith("SN "))
                                            id = zapytanie.Substring(3).NaInt();
                                        if (id > 0 && Paleta.Wczytaj(out Paleta p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, id, false) && p != null)
                                        {
                                            F_Paleta.PopUp(p.Id);
                                            return true;
                                        }
                                    }
                                    // If the text after the prefix is not a loadable id, the same
                                    // remainder is tried as a delivery code. The first matching
                                    // pallet is opened.
                                    if (zapytanie.StartsWith("PAL ") || zapytanie.StartsWith("SER ") || zapytanie.StartsWith("SN "))
                                    {
                                        string id = zapytanie.Substring(4).Trim();
                                        if (zapytanie.StartsWith("SN "))
                                            id = zapytanie.Substring(3).Trim();
                                        Paleta[] p = null;
                                        if (id.Length > 0 && Paleta.Wczytaj_WgKodDostawyLower(out p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null, id.ToLower()) && p != null && p.Count() > 0)
                                        {
                                            F_Paleta.PopUp(p.First().Id);
                                            return true;
                                        }
                                    }
                                    IDokumentERP doc;
                                    // The raw query is passed as a document number. A document
                                    // opens only when its type fits a module the user has: ZW, PW
                                    // and RW need production orders, ZK needs the schedule or
                                    // results, and PW and PZ also open with results.
                                    if (Program.BazaMagazyn.Dokumenty.PobierzDokument(out doc, out _, zapytanie) && doc != null)
                                    {
                                        if (doc.TypDokumentuGT == TypDokumentuGT.ZW && DostepneMenu.Any(x => x == RodzajPozycjiWMenu.ZleceniaProdukcji) ||
                                            doc.TypDokumentuGT == TypDokumentuGT.PW && DostepneMenu.Any(x => x == RodzajPozycjiWMenu.ZleceniaProdukcji) ||
                                            doc.TypDokumentuGT == TypDokumentuGT.RW && DostepneMenu.Any(x => x == RodzajPozycjiWMenu.ZleceniaProdukcji) ||
                                            doc.TypDokumentuGT == TypDokumentuGT.RW && DostepneMenu.Any(x => x == RodzajPozycjiWMenu.ZleceniaProdukcji) ||
                                            doc.TypDokumentuGT == TypDokumentuGT.ZK && DostepneMenu.Any(x => x == RodzajPozycjiWMenu.Harmonogram) ||
                                            doc.TypDokumentuGT == TypDokumentuGT.ZK && DostepneMenu.Any(x => x == RodzajPozycjiWMenu.WynikiProdukcji) ||
                                            doc.TypDokumentuGT == TypDokumentuGT.PW && DostepneMenu.Any(x => x == RodzajPozycjiWMenu.WynikiProdukcji) ||
                                            doc.TypDokumentuGT == TypDokumentuGT.PZ && DostepneMenu.Any(x => x == RodzajPozycjiWMenu.WynikiProdukcji))
                                        {
                                            // For the Nexo ERP kind, the warehouse database object
                                            // is passed to the preview as well. Otherwise null is
                                            // passed in that position.
                                            adPodgladDokumentu.PopUp(doc.Id, "Dokument: " + doc.NrPelny, Program.BazaMagazyn.BazaSQL, Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? Program.BazaMagazyn : null, null, Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaDokumentu, Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanych);
                                            return true;
                                        }
                                    }
                                    ITowarERP towarPodg = null;
                                    // A product found by symbol or name opens its preview, but the
                                    // method does not return here. The following prefix and
                                    // command checks still run, and the key is finally reported as
                                    // handled at the end.
                                    if (Program.BazaMagazyn.Towary.PobierzTowarWgSymbol(out towarPodg, out _, zapytanie) && towarPodg != null ||
                                        Program.BazaMagazyn.Towary.PobierzTowarWgNazwa(out towarPodg, out _, zapytanie) && towarPodg != null)
                                    {
                                        adPodgladTowaru.PopUp(towarPodg.Id, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);

                                    }
                                    // "TW " followed by a symbol or name looks the product up
                                    // without the prefix. No menu check is made here, unlike the
                                    // INF, +TW and *TW commands.
                                    if (zapytanie.StartsWith("TW "))
                                    {
                                        string towarNazwa = zapytanie.Substring(3);
                                        ITowarERP towarPodg2 = null;
                                        if (Program.BazaMagazyn.Towary.PobierzTowarWgSymbol(out towarPodg2, out _, towarNazwa) && towarPodg2 != null ||
                                            Program.BazaMagazyn.Towary.PobierzTowarWgNazwa(out towarPodg2, out _, towarNazwa) && towarPodg2 != null)
                                        {
                                            adPodgladTowaru.PopUp(towarPodg2.Id, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);

                                        }
                                    }
                                    // "INF " shows the product informer for the matched product.
                                    // It needs the Asortyment menu and passes this window as the
                                    // owner.
                                    if (zapytanie.StartsWith("INF ") && DostepneMenu.Any(x => x == RodzajPozycjiWMenu.Asortyment))
                                    {
                                        string towarNazwa = zapytanie.Substring(4);
                                        ITowarERP towar = null;
                                        if (Program.BazaMagazyn.Towary.PobierzTowarWgSymbol(out towar, out _, towarNazwa) && towar != null ||
                                            Program.BazaMagazyn.Towary.PobierzTowarWgNazwa(out towar, out _, towarNazwa) && towar != null)
                                        {
                                            Sfera.InformatorNaTowarze(out _, towar.Id, this);

                                        }
                                    }
                                    // The exact command "+TW" starts adding a new product of kind
                                    // Komplet. It needs the Asortyment menu.
                                    if (zapytanie.ToUpper().Trim() == "+TW" && DostepneMenu.Any(x => x == RodzajPozycjiWMenu.Asortyment))
                                        Sfera.DodajTowar(out _, RodzajTowaruERP.Komplet, this);
                                    // The exact command "+ZP" opens an empty order form. This is
                                    // allowed for the Pracownik role, or for Szef when their order
                                    // access is TylkoEdycja or PelnyDostep. The ZleceniaProdukcji
                                    // menu must also be available.
                                    if (zapytanie.ToUpper().Trim() == "+ZP" && DostepneMenu.Any(x => x == RodzajPozycjiWMenu.ZleceniaProdukcji) &&
                                        (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Pracownik ||
                                        Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Szef && Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(Ustawienia.Handler.WybranyUżytkownik) == DostepDoZlecenProdukcji.TylkoEdycja ||
                                        Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Szef && Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(Ustawienia.Handler.WybranyUżytkownik) == DostepDoZlecenProdukcji.PelnyDostep))
                                        F_Zlecenie.PopUp();
                                    // "*TW" opens the product editor. Substring(4) assumes one
                                    // separator character after "*TW", so "*TW ABC" looks up
                                    // "ABC".
                                    if (zapytanie.ToUpper().Trim().StartsWith("*TW") && DostepneMenu.Any(x => x == RodzajPozycjiWMenu.Asortyment))
                                    {
                                        string towarNazwa = zapytanie.Substring(4);
                                        ITowarERP towarEdycja = null;
                                        if (Program.BazaMagazyn.Towary.PobierzTowarWgSymbol(out towarEdycja, out _, towarNazwa) && towarEdycja != null ||
                                            Program.BazaMagazyn.Towary.PobierzTowarWgNazwa(out towarEdycja, out _, towarNazwa) && towarEdycja != null)
                                        {
                                            Sfera.EdytujTowar(out _, towarEdycja.Id, this);

                                        }
                                    }
                                }
                        }
                    }

                    catch
                    { }
                    // Reached after the dialog closes, whatever happened inside. This keeps the
                    // shortcut from reaching the base form or any focused control.
                    return true;
                }
            }
            // Keys not intercepted above keep their normal form handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}

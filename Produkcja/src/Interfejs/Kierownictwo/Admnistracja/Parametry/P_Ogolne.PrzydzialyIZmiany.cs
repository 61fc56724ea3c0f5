/*
 * Loads production settings from Ustawienia.Handler.ParametryOgolne into the controls of this
 * parameters page, and writes each control change straight back to that shared settings object.
 * The Zaladuj methods fill the combo boxes, check boxes, numeric fields, the location tree and the
 * shift fields. Many change handlers write only while their control is enabled, so the loaders
 * disable a combo while refilling it to keep the refill from being stored. Combo item order also
 * serves as the enum value, because SelectedIndex is cast to and from the settings enums.
 * Location, hall and workstation edits go through popups, after which the tree is rebuilt from the
 * database; f_blokada unlocks the tree and its add buttons after a confirmation.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using adWspolne;
using DevExpress.XtraGrid.Views.Grid;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry {
    public partial class P_Ogolne : UserControl {
        /// <summary>
        /// Copies the work-station settings into the controls. Each combo is handled in the same
        /// order: disable, clear, add items, set SelectedIndex from the enum, then re-enable. While
        /// the combo is disabled its SelectedIndexChanged handler skips the write, so a passing
        /// index during the refill is never stored. Item lists must keep the order of the enum
        /// members, because the index is the enum value; for example, index 2 in f_kontrolaIlosci
        /// is read back as (KontrolaIlosciNaWP)2.
        /// </summary>
        private void ZaladujWPiSR() {
            // Assigning Value outside the control's Minimum..Maximum range throws
            // ArgumentOutOfRangeException, so stored numbers must fit the designer ranges. An
            // assignment that changes the value also fires the matching ValueChanged handler,
            // which writes the same number back.
            f_dlugoscPrzerw.Value = Ustawienia.Handler.ParametryOgolne.MinimalnaDlugoscPrzerwyPracownika;
            f_iloscPrzeskokow.Value = Ustawienia.Handler.ParametryOgolne.IloscPrzeskokowUPracownika;
            f_iloscPrzeskokowAkordowych.Value = Ustawienia.Handler.ParametryOgolne.IloscPrzeskokowAkordowychUPracownika;
            f_produkcjaNaRaty.Enabled = false;
            f_produkcjaNaRaty.Items.Clear();
            f_produkcjaNaRaty.Items.AddRange(new object[] { "Brak opcji", "Tylko nie wymagające przygotowania", "Wszystkie", "Tylko nie wymagające przygotowania (tylko zakończenie częściowe)", "Wszystkie (tylko zakończenie częściowe)" });
            // A stored enum value greater than the item count minus one makes this assignment
            // throw ArgumentOutOfRangeException.
            f_produkcjaNaRaty.SelectedIndex = (int)Ustawienia.Handler.ParametryOgolne.KonczeniePrzydzialowNaRaty;
            f_produkcjaNaRaty.Enabled = true;
            f_produkcjaNaRatyTestowa.Enabled = false;
            f_produkcjaNaRatyTestowa.Items.Clear();
            f_produkcjaNaRatyTestowa.Items.AddRange(new object[] { "Suma wyników", "Zaliczaj tylko pozytywne" });
            f_produkcjaNaRatyTestowa.SelectedIndex = (int)Ustawienia.Handler.ParametryOgolne.KonczeniePrzydzialowNaRatyTestowej;
            f_produkcjaNaRatyTestowa.Enabled = true;
            f_uklInterfejsu.Enabled = false;
            f_uklInterfejsu.Items.Clear();
            f_uklInterfejsu.Items.AddRange(new object[] { "Pionowy", "Poziomy" });
            f_uklInterfejsu.SelectedIndex = (int)Ustawienia.Handler.ParametryOgolne.UkladInterfejsuPracownika;
            f_uklInterfejsu.Enabled = true;
            f_kontrolaIlosci.Enabled = false;
            f_kontrolaIlosci.Items.Clear();
            f_kontrolaIlosci.Items.AddRange(new object[] { "Brak", "Nie więcej niż przydzielono", "Tylko tyle ile zlecono", "Tyle co zlecono lub więcej" });
            f_kontrolaIlosci.SelectedIndex = (int)Ustawienia.Handler.ParametryOgolne.KontrolaIlosciNaWP;
            f_kontrolaIlosci.Enabled = true;
            // Check boxes are not disabled before they are set. Their CheckedChanged handlers fire
            // only when the value actually changes, and then they store the value that was just
            // loaded.
            f_ukryjPrzydzialy.Checked = Ustawienia.Handler.ParametryOgolne.UkryjPrzydzialy;
            f_pomijajPrzydzialy.Checked = Ustawienia.Handler.ParametryOgolne.PominPrzydzialy;
            f_pomijajPrzydzialyUwolnione.Checked = Ustawienia.Handler.ParametryOgolne.PominPrzydzialyUwolnione;
            f_ograniczenieIlosci.Checked = Ustawienia.Handler.ParametryOgolne.OgraniczIlosciNaWP;
            f_opcjaZmianyCzasow.Enabled = false;
            f_opcjaZmianyCzasow.Items.Clear();
            f_opcjaZmianyCzasow.Items.AddRange(new object[] { "Dowolne", "Autoryzacja", "Brak" });
            f_opcjaZmianyCzasow.SelectedIndex = (int)Ustawienia.Handler.ParametryOgolne.EdycjaCzasowNaWP;
            f_opcjaZmianyCzasow.Enabled = true;
            f_odfiltrujPracownikow.Enabled = false;
            f_odfiltrujPracownikow.Items.Clear();
            f_odfiltrujPracownikow.Items.AddRange(new object[] { "Brak", "Wg. Stacji domyślnej", "Wg. Stacji domyślnej i Przydziałów", "Wg. Hali" });
            f_odfiltrujPracownikow.SelectedIndex = (int)Ustawienia.Handler.ParametryOgolne.FiltrPracownikowNaSR;
            f_odfiltrujPracownikow.Enabled = true;
            f_opcjaAnulowaniaPrzydzialu.Checked = Ustawienia.Handler.ParametryOgolne.OpcjaAnulowaniaStartuPrzydzialuAkordowego;
            f_opcjaAnulowaniaPrzydzialukolejkowego.Checked = Ustawienia.Handler.ParametryOgolne.OpcjaAnulowaniaStartuPrzydzialuKolejkowego;
            f_zakaz0.Checked = Ustawienia.Handler.ParametryOgolne.ZakazWynikuZeroPrzydzialuAkordowego;
            f_iloscKoszykowa.Value = Ustawienia.Handler.ParametryOgolne.IloscPrzeskokowWKoszyku;
            f_blokadaPar.Checked = Ustawienia.Handler.ParametryOgolne.BlokadaPar;
            f_tabletowy.Checked = Ustawienia.Handler.ParametryOgolne.TrybTabletuSR;
            f_rodzajKafelkow.Enabled = false;
            f_rodzajKafelkow.Items.Clear();
            // There are seven display formats; a new one needs a matching member at the same
            // position in the RodzajeKafelkowPracownikow enum.
            f_rodzajKafelkow.Items.AddRange(new object[] { "Identyfikator", "Imię nazwisko", "I. Nazwisko", "Imię N.", "Nazwisko Imię", "N. Imię", "Nazwisko I." });
            f_rodzajKafelkow.SelectedIndex = (int)Ustawienia.Handler.ParametryOgolne.RodzajeKafelkowPracownikow;
            f_rodzajKafelkow.Enabled = true;
            f_sortowanieKafelkow.Enabled = false;
            f_sortowanieKafelkow.Items.Clear();
            f_sortowanieKafelkow.Items.AddRange(new object[] { "Po stanowisku", "Po pracowniku" });
            f_sortowanieKafelkow.SelectedIndex = (int)Ustawienia.Handler.ParametryOgolne.SortowanieKafelkowPracownikow;
            f_sortowanieKafelkow.Enabled = true;
            f_ignorujUprawnienia.Checked = Ustawienia.Handler.ParametryOgolne.IgnorujUprawnienia;
            f_czasWylogowania.Value = Ustawienia.Handler.ParametryOgolne.IloscSekundPrzelogowaniaPracownika;
            f_stopBezStartu.Checked = Ustawienia.Handler.ParametryOgolne.PrzyciskStopNaAkordach;
            f_kontrolaSparowania.Checked = Ustawienia.Handler.ParametryOgolne.KontrolaZadanPar;
            f_autoryzacjaCzesciowa.Checked = Ustawienia.Handler.ParametryOgolne.AutoryzacjaZakanczania;
            f_skokWP.Value = Ustawienia.Handler.ParametryOgolne.SkokNaWP;
            f_bezBrakow.Checked = Ustawienia.Handler.ParametryOgolne.BezInfoOBrakach;
            f_zoltaKlodka.Checked = Ustawienia.Handler.ParametryOgolne.BezInfoOZoltejKlodce;
            f_daneZKnaKafelkach.Enabled = false;
            f_daneZKnaKafelkach.Items.Clear();
            f_daneZKnaKafelkach.Items.AddRange(new object[] { "Nie", "Numer ZK i Symbol Kh", "Numer ZK i nr oryginału", "Numer ZK, nr oryginału, nazwa kontrahenta" });
            f_daneZKnaKafelkach.SelectedIndex = (int)Ustawienia.Handler.ParametryOgolne.PokazZPiZKnaKafelkach;
            f_daneZKnaKafelkach.Enabled = true;
            f_IloscZadanNaKafelkach.Checked = Ustawienia.Handler.ParametryOgolne.PokazIloscZadanNaKafelkach;
            f_kontrolaZadanKh.Enabled = false;
            f_kontrolaZadanKh.Items.Clear();
            f_kontrolaZadanKh.Items.AddRange(new object[] { "Brak", "Tylko informuj", "Blokuj" });
            f_kontrolaZadanKh.SelectedIndex = (int)Ustawienia.Handler.ParametryOgolne.KontrolaWykonywaniaZadanDlaKh;
            f_kontrolaZadanKh.Enabled = true;
            f_klawiaturaEkranowa.Checked = Ustawienia.Handler.ParametryOgolne.WylaczKlawiatureEkranowa;
            f_zadaniaNaBrygadzie.Checked = Ustawienia.Handler.ParametryOgolne.ZadaniaBrygadyNaKolejce;
            f_powiadomienia.Enabled = false;
            f_powiadomienia.Items.Clear();
            f_powiadomienia.Items.AddRange(new object[] { "Brak", "Tylko indywidualne po zalogowaniu", "Tylko danej Stacji roboczej", "Wszystkie" });
            f_powiadomienia.SelectedIndex = (int)Ustawienia.Handler.ParametryOgolne.PowiadomieniaAnulowanychZP;
            f_powiadomienia.Enabled = true;
            f_uwagiTowarow.Checked = Ustawienia.Handler.ParametryOgolne.UwagiZtowarow;
            checkBox1.Checked = Ustawienia.Handler.ParametryOgolne.UkryjCzasyNaSR;
            f_przewijaki.Checked = Ustawienia.Handler.ParametryOgolne.UkryjPrzewijakiNaSR;
            f_symboleNaKafelkach.Checked = Ustawienia.Handler.ParametryOgolne.SymboleNaKafelkach;
            f_podswietlajKafelki.Enabled = false;
            f_podswietlajKafelki.Items.Clear();
            f_podswietlajKafelki.Items.AddRange(new object[] { "Nie", "Ten sam wyrób", "Ten sam wyrób i ZP", "Ten sam wyrób lub ZP" });
            f_podswietlajKafelki.SelectedIndex = (int)Ustawienia.Handler.ParametryOgolne.PodswietlanieKafelkow;
            f_podswietlajKafelki.Enabled = true;
        }

        /// <summary>
        /// Fills the flag-account combo with ERP users and the six flag combos with flags of the
        /// production-order group, then sets the related check boxes.
        /// </summary>
        private void ZaladujZP() {
            f_flagiKonto.Enabled = false;
            f_flagiKonto.Items.Clear();
            // The user list is rebuilt only when the read succeeds; if it fails, the combo is left
            // empty but is still re-enabled below.
            if (Program.BazaMagazyn.Uzytkownicy.PobierzUzytkownikow(out var uzytkownicy, out var b)) {
                f_flagiKonto.Items.Clear();
                // The placeholder sits at index 0 and is selected first, so it stays selected when
                // no user's Id equals KontoFlag.
                f_flagiKonto.Items.Add("(wybierz)");
                f_flagiKonto.SelectedIndex = 0;
                // Users are sorted by their ToString text, so the list order follows the display
                // text, not the Id.
                f_flagiKonto.Items.AddRange(((System.Collections.Generic.IEnumerable<tordeTo.Encje.IUzytkownikERP>)uzytkownicy).OrderBy(u => u.ToString()).ToArray());
                // The loop starts at 1 to skip the placeholder string, which would fail the cast
                // to IUzytkownikERP.
                for (var i = 1; i < f_flagiKonto.Items.Count; i++) {
                    if (((tordeTo.Encje.IUzytkownikERP)f_flagiKonto.Items[i]).Id == Ustawienia.Handler.ParametryOgolne.KontoFlag) {
                        f_flagiKonto.SelectedItem = f_flagiKonto.Items[i];
                        break;
                    }
                }
            }
            f_flagiKonto.Enabled = true;
            // One flag list feeds all six combos below, so the same flag objects appear in each of
            // them.
            Program.BazaMagazyn.Flagi.PobierzFlagiGrupy(out var flagi, tordeTo.Encje.GrupaFW_ERP.Zlecenie_Produkcji, out b);
            f_flagaTZ.Enabled = false;
            f_flagaTZ.Items.Clear();
            // The placeholder at index 0 stands for leaving this order-state flag unset.
            f_flagaTZ.Items.Add("(nie ustawiaj)");
            foreach (var f in flagi) {
                f_flagaTZ.Items.Add(f);
                // SelectedIndex is set right after the matching flag is added, so Count - 1 is
                // that flag's position. If the third flag matches, Count is 4 and index 3 is
                // chosen, because the placeholder holds index 0.
                if (f.Id == Ustawienia.Handler.ParametryOgolne.FlagaZKtylkoZapisane) f_flagaTZ.SelectedIndex = f_flagaTZ.Items.Count - 1;
            }
            f_flagaTZ.Enabled = true;
            f_flagaWT.Enabled = false;
            f_flagaWT.Items.Clear();
            f_flagaWT.Items.Add("(nie ustawiaj)");
            foreach (var f in flagi) {
                f_flagaWT.Items.Add(f);
                if (f.Id == Ustawienia.Handler.ParametryOgolne.FlagaZKwToku) f_flagaWT.SelectedIndex = f_flagaWT.Items.Count - 1;
            }
            f_flagaWT.Enabled = true;
            f_flagaWY.Enabled = false;
            f_flagaWY.Items.Clear();
            f_flagaWY.Items.Add("(nie ustawiaj)");
            foreach (var f in flagi) {
                f_flagaWY.Items.Add(f);
                if (f.Id == Ustawienia.Handler.ParametryOgolne.FlagaZKwycofywane) f_flagaWY.SelectedIndex = f_flagaWY.Items.Count - 1;
            }
            f_flagaWY.Enabled = true;
            f_flagaZA.Enabled = false;
            f_flagaZA.Items.Clear();
            f_flagaZA.Items.Add("(nie ustawiaj)");
            foreach (var f in flagi) {
                f_flagaZA.Items.Add(f);
                if (f.Id == Ustawienia.Handler.ParametryOgolne.FlagaZKzakonczone) f_flagaZA.SelectedIndex = f_flagaZA.Items.Count - 1;
            }
            f_flagaZA.Enabled = true;
            f_flagaAN.Enabled = false;
            f_flagaAN.Items.Clear();
            f_flagaAN.Items.Add("(nie ustawiaj)");
            foreach (var f in flagi) {
                f_flagaAN.Items.Add(f);
                if (f.Id == Ustawienia.Handler.ParametryOgolne.FlagaZKanulowane) f_flagaAN.SelectedIndex = f_flagaAN.Items.Count - 1;
            }
            f_flagaAN.Enabled = true;
            f_flagaDO.Enabled = false;
            f_flagaDO.Items.Clear();
            // Unlike the five combos above, this combo's placeholder means "do not warn" rather
            // than "do not set".
            f_flagaDO.Items.Add("(nie ostrzegaj)");
            foreach (var f in flagi) {
                f_flagaDO.Items.Add(f);
                if (f.Id == Ustawienia.Handler.ParametryOgolne.FlagaZKdopuszczone) f_flagaDO.SelectedIndex = f_flagaDO.Items.Count - 1;
            }
            f_flagaDO.Enabled = true;
            f_flagiRoznicowe.Checked = Ustawienia.Handler.ParametryOgolne.FlagiZKroznicowych;
            f_flagiNienadpisuj.Checked = Ustawienia.Handler.ParametryOgolne.FlagiZKnienadpisuj;
            f_bezSfery.Checked = Ustawienia.Handler.ParametryOgolne.FlagiBezSfery;
            // The box is ticked only for DodajDokument; every other enum value shows as unticked.
            f_edycjaDokumentowZP.Checked = Ustawienia.Handler.ParametryOgolne.EdycjaDokumentowNaZP == UstawieniaProdukcja.EdycjaDokumentowNaZP.DodajDokument;
        }

        /// <summary>
        /// Rebuilds the location tree from the production database: locations at the top, their
        /// halls beneath them and each hall's brigades below that. Each node's Tag holds its entity
        /// so the double-click handler can pick the right editor.
        /// </summary>
        private void ZaladujLokalizacje() {
            // The tree is cleared first, so a failed read leaves it empty rather than showing
            // stale nodes.
            f_hale.Nodes.Clear();
            if (adBazaProdukcja.Encje.Lokalizacja.Wczytaj_Wszystkie(out var lokalizacje, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)) {
                foreach (var l in lokalizacje) {
                    var ln = f_hale.Nodes.Add(new object[] { l.Symbol, l.Nazwa });
                    ln.Tag = l;
                    foreach (var h in l.Hale) {
                        // Hall rows carry the symbol, the name and four warehouse columns; each
                        // warehouse is shown as "Symbol - Nazwa", or as an empty string when it is
                        // not set.
                        var hn = ln.Nodes.Add(new object[] { h.Symbol, h.Nazwa, h.MagazynWejscia == null ? "" : h.MagazynWejscia.Symbol + " - " + h.MagazynWejscia.Nazwa, h.MagazynWyjscia == null ? "" : h.MagazynWyjscia.Symbol + " - " + h.MagazynWyjscia.Nazwa, h.MagazynWProdukcji == null ? "" : h.MagazynWProdukcji.Symbol + " - " + h.MagazynWProdukcji.Nazwa, h.MagazynPomocniczy == null ? "" : h.MagazynPomocniczy.Symbol + " - " + h.MagazynPomocniczy.Nazwa });
                        hn.Tag = h;
                        foreach (var b in h.Brygady) {
                            var bn = hn.Nodes.Add(new object[] { b.Nazwa, b.Uwaga });
                            bn.Tag = b;
                        }
                    }
                }
                f_hale.ExpandAll();
            }
        }

        /// <summary>
        /// Shows the shift settings. Zmiani must hold at least four entries or the indexing throws.
        /// Only the first shift has a start-time field; shifts 2 to 4 show only a name and an end
        /// time.
        /// </summary>
        private void ZaladujZmianowki() {
            // Setting Value fires f_iloscZmian_ValueChanged when the value changes, which stores
            // the same count back.
            f_iloscZmian.Value = Ustawienia.Handler.ParametryOgolne.IloscZmian;
            // The texts are assigned before f_zmianowki.Checked, so each field keeps whatever
            // enabled state it already had. When a field is enabled, its TextChanged handler
            // writes the value back and calls ZapiszZmiany.
            f_zmiana1.Text = Ustawienia.Handler.ParametryOgolne.Zmiany[0].Nazwa;
            f_zmiana1Od.Text = Ustawienia.Handler.ParametryOgolne.Zmiany[0].GodzOd.HHmm();
            f_zmiana1Do.Text = Ustawienia.Handler.ParametryOgolne.Zmiany[0].GodzDo.HHmm();
            f_zmiana2.Text = Ustawienia.Handler.ParametryOgolne.Zmiany[1].Nazwa;
            f_zmiana2Do.Text = Ustawienia.Handler.ParametryOgolne.Zmiany[1].GodzDo.HHmm();
            f_zmiana3.Text = Ustawienia.Handler.ParametryOgolne.Zmiany[2].Nazwa;
            f_zmiana3Do.Text = Ustawienia.Handler.ParametryOgolne.Zmiany[2].GodzDo.HHmm();
            f_zmiana4.Text = Ustawienia.Handler.ParametryOgolne.Zmiany[3].Nazwa;
            f_zmiana4Do.Text = Ustawienia.Handler.ParametryOgolne.Zmiany[3].GodzDo.HHmm();
            // Checked is set last so that f_zmianowki_CheckedChanged, when the value changes,
            // enables or disables all shift fields to match it.
            f_zmianowki.Checked = Ustawienia.Handler.ParametryOgolne.Zmianowki;
        }

        /// <summary>
        /// Value is a decimal, and the cast to int drops any fraction; for example, 2.7 is stored
        /// as 2.
        /// </summary>
        private void f_iloscPrzeskokow_ValueChanged(object sender, EventArgs e) {
            Ustawienia.Handler.ParametryOgolne.IloscPrzeskokowUPracownika = (int)f_iloscPrzeskokow.Value;
        }

        private void f_iloscPrzeskokowAkordowych_ValueChanged(object sender, EventArgs e) {
            Ustawienia.Handler.ParametryOgolne.IloscPrzeskokowAkordowychUPracownika = (int)f_iloscPrzeskokowAkordowych.Value;
        }

        private void f_dlugoscPrzerw_ValueChanged(object sender, EventArgs e) {
            Ustawienia.Handler.ParametryOgolne.MinimalnaDlugoscPrzerwyPracownika = (int)f_dlugoscPrzerw.Value;
        }

        /// <summary>
        /// Asks for confirmation before changing the norm resolution. Yes stores the selected item
        /// as an int through NaInt; No or Cancel restores the stored value. The combo is disabled
        /// during the restore, so setting SelectedIndex re-enters this handler with Enabled false
        /// and the dialog is not shown again.
        /// </summary>
        private void f_rodzielczoscNormy_SelectedIndexChanged(object sender, EventArgs e) {
            if (f_rodzielczoscNormy.Enabled) {
                if (MessageBox.Show("Zmiana rozdzielczości norm produkcji spowoduje naliczanie błędnych czasów norm produkcji dla dancyh historycznych. Należy potwierdzić decyzję.", "Potwierdzenie zmiany wartości", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk) == DialogResult.Yes) {
                    // The index guard skips storing anything when no item is selected.
                    if (f_rodzielczoscNormy.SelectedIndex >= 0) Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji = f_rodzielczoscNormy.SelectedItem.NaInt();
                } else {
                    f_rodzielczoscNormy.Enabled = false;
                    // The item is found by comparing its NaInt value with the stored resolution,
                    // because the setting holds the resolution itself, not a list index.
                    for (var i = 0; i < f_rodzielczoscNormy.Items.Count; i++) {
                        if (f_rodzielczoscNormy.Items[i].NaInt() == Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) {
                            f_rodzielczoscNormy.SelectedIndex = i;
                            break;
                        }
                    }
                    f_rodzielczoscNormy.Enabled = true;
                }
            }
        }

        private void f_zarzadzanieOdpadami_CheckedChanged(object sender, EventArgs e) {
            Ustawienia.Handler.ParametryOgolne.ZarzadzanieElementamiUszkodzonymi = f_zarzadzanieOdpadami.Checked;
        }

        private void f_przenosUwagi_CheckedChanged(object sender, EventArgs e) {
            Ustawienia.Handler.ParametryOgolne.PrzenosUwagiNaPrzydzialy = f_przenosUwagi.Checked;
        }

        /// <summary>
        /// The cast relies on item order matching the enum. The Enabled guard skips the write while
        /// ZaladujWPiSR refills the combo.
        /// </summary>
        private void f_uklInterfejsu_SelectedIndexChanged(object sender, EventArgs e) {
            if (f_uklInterfejsu.Enabled) {
                Ustawienia.Handler.ParametryOgolne.UkladInterfejsuPracownika = (UstawieniaProdukcja.UkladInterfejsuPracownika)f_uklInterfejsu.SelectedIndex;
            }
        }

        private void f_kontrolaIlosci_SelectedIndexChanged(object sender, EventArgs e) {
            if (f_kontrolaIlosci.Enabled) {
                Ustawienia.Handler.ParametryOgolne.KontrolaIlosciNaWP = (UstawieniaProdukcja.KontrolaIlosciNaWP)f_kontrolaIlosci.SelectedIndex;
            }
        }

        private void f_produkcjaNaRaty_SelectedIndexChanged(object sender, EventArgs e) {
            if (f_produkcjaNaRaty.Enabled) {
                Ustawienia.Handler.ParametryOgolne.KonczeniePrzydzialowNaRaty = (UstawieniaProdukcja.KonczeniePrzydzialowNaRaty)f_produkcjaNaRaty.SelectedIndex;
            }
        }

        private void f_ukryjPrzydzialy_CheckedChanged(object sender, EventArgs e) {
            if (f_ukryjPrzydzialy.Enabled) {
                Ustawienia.Handler.ParametryOgolne.UkryjPrzydzialy = f_ukryjPrzydzialy.Checked;
            }
        }

        private void f_pomijajPrzydzialy_CheckedChanged(object sender, EventArgs e) {
            if (f_pomijajPrzydzialy.Enabled) {
                Ustawienia.Handler.ParametryOgolne.PominPrzydzialy = f_pomijajPrzydzialy.Checked;
            }
        }

        private void f_pomijajPrzydzialyUwolnione_CheckedChanged(object sender, EventArgs e) {
            if (f_pomijajPrzydzialyUwolnione.Enabled) {
                Ustawienia.Handler.ParametryOgolne.PominPrzydzialyUwolnione = f_pomijajPrzydzialyUwolnione.Checked;
            }
        }

        private void f_ograniczenieIlosci_CheckedChanged(object sender, EventArgs e) {
            if (f_ograniczenieIlosci.Enabled) {
                Ustawienia.Handler.ParametryOgolne.OgraniczIlosciNaWP = f_ograniczenieIlosci.Checked;
            }
        }

        private void f_opcjaAnulowaniaPrzydzialu_CheckedChanged(object sender, EventArgs e) {
            if (f_opcjaAnulowaniaPrzydzialu.Enabled) {
                Ustawienia.Handler.ParametryOgolne.OpcjaAnulowaniaStartuPrzydzialuAkordowego = f_opcjaAnulowaniaPrzydzialu.Checked;
            }
        }

        private void f_opcjaZmianyCzasow_SelectedIndexChanged(object sender, EventArgs e) {
            if (f_opcjaZmianyCzasow.Enabled) {
                Ustawienia.Handler.ParametryOgolne.EdycjaCzasowNaWP = (UstawieniaProdukcja.EdycjaCzasowNaWP)f_opcjaZmianyCzasow.SelectedIndex;
            }
        }

        /// <summary>
        /// Stores the index as a RodzajePrzydzialow value in PrzydzialyAkordowe, so the combo's
        /// item order must match that enum.
        /// </summary>
        private void f_rodzajePrzydzialow_SelectedIndexChanged(object sender, EventArgs e) {
            if (f_rodzajePrzydzialow.Enabled) {
                Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe = (UstawieniaProdukcja.RodzajePrzydzialow)f_rodzajePrzydzialow.SelectedIndex;
            }
        }

        private void f_zakaz0_CheckedChanged(object sender, EventArgs e) {
            if (f_zakaz0.Enabled) {
                Ustawienia.Handler.ParametryOgolne.ZakazWynikuZeroPrzydzialuAkordowego = f_zakaz0.Checked;
            }
        }

        /// <summary>
        /// Opens the location popup with 0 instead of an entity Id, then reloads the tree whatever
        /// the popup did, so any change made there shows at once.
        /// </summary>
        private void f_lokalizacjaDodaj_Click(object sender, EventArgs e) {
            F_Lokalizacja.PopUp(0);
            ZaladujLokalizacje();
        }

        private void f_halaDodaj_Click(object sender, EventArgs e) {
            F_Hala.PopUp(0);
            ZaladujLokalizacje();
        }

        /// <summary>
        /// Picks the editor from the type held in the Tag of the first selected node. A location or
        /// a hall opens its popup by Id, and a workstation gets a hall picker; each path rebuilds
        /// the tree afterwards.
        /// </summary>
        private void f_hale_DoubleClick(object sender, EventArgs e) {
            if (f_hale.Selection.Count > 0) {
                var n = f_hale.Selection[0];
                if (n.Tag != null) {
                    if (n.Tag is adBazaProdukcja.Encje.Lokalizacja) {
                        F_Lokalizacja.PopUp(((adBazaProdukcja.Encje.Lokalizacja)n.Tag).Id);
                        ZaladujLokalizacje();
                    }
                    if (n.Tag is adBazaProdukcja.Encje.Hala) {
                        F_Hala.PopUp(((adBazaProdukcja.Encje.Hala)n.Tag).Id);
                        ZaladujLokalizacje();
                    }
                    if (n.Tag is adBazaProdukcja.Encje.Stanowisko st) {
                        adBazaProdukcja.Encje.Hala.Wczytaj_Wszystkie(out var hales, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                        using (var l = new adKontrolki.Okna.adInputListBox<adBazaProdukcja.Encje.Hala>()) {
                            // The current hall is preselected by matching Id, and First throws
                            // InvalidOperationException if that hall is not in the loaded list.
                            // The workstation is saved only on OK with a non-null choice.
                            if (l.ShowDialog("Wybór Hali", "Wybierz halę dla Stanowiska: " + st.Nazwa, hales, "", hales.First(h => h.Id == st.Hala.Id)) == DialogResult.OK && l.ResultValue != null) {
                                st.Hala = l.ResultValue;
                                // The workstation is saved before the reload, so the rebuilt tree
                                // reads the new assignment from the database.
                                st.Zapisz(Program.BazaProdukcji, false);
                                ZaladujLokalizacje();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only Yes unlocks; No and Cancel leave everything as it was. After unlocking, the lock
        /// button disables itself and leaves the tree and both add buttons enabled.
        /// </summary>
        private void f_blokada_Click(object sender, EventArgs e) {
            if (MessageBox.Show("Zmiana ustawień hal może odbywać się tylko w kontrolowanych warunkach, kontynuować?", "Edycja Hal", MessageBoxButtons.YesNoCancel) == DialogResult.Yes) {
                f_blokada.Enabled = false;
                f_hale.Enabled = true;
                f_halaDodaj.Enabled = true;
                f_lokalizacjaDodaj.Enabled = true;
            }
        }

        /// <summary>
        /// Stores the flag without an Enabled guard, then enables or disables every shift field. A
        /// disabled field also makes its TextChanged handler ignore text changes.
        /// </summary>
        private void f_zmianowki_CheckedChanged(object sender, EventArgs e) {
            Ustawienia.Handler.ParametryOgolne.Zmianowki = f_zmianowki.Checked;
            f_iloscZmian.Enabled = f_zmianowki.Checked;
            f_zmiana1.Enabled = f_zmianowki.Checked;
            f_zmiana1Do.Enabled = f_zmianowki.Checked;
            f_zmiana1Od.Enabled = f_zmianowki.Checked;
            f_zmiana2.Enabled = f_zmianowki.Checked;
            f_zmiana2Do.Enabled = f_zmianowki.Checked;
            f_zmiana3.Enabled = f_zmianowki.Checked;
            f_zmiana3Do.Enabled = f_zmianowki.Checked;
            f_zmiana4.Enabled = f_zmianowki.Checked;
            f_zmiana4Do.Enabled = f_zmianowki.Checked;
        }

        private void f_iloscZmian_ValueChanged(object sender, EventArgs e) {
            Ustawienia.Handler.ParametryOgolne.IloscZmian = (int)f_iloscZmian.Value;
        }

        /// <summary>
        /// This runs on each text change, so every keystroke updates the name and calls
        /// ZapiszZmiany. The guard skips text set while the field is disabled, for example during
        /// ZaladujZmianowki when shifts are off.
        /// </summary>
        private void f_zmiana1_TextChanged(object sender, EventArgs e) {
            if (f_zmiana1.Enabled) {
                Ustawienia.Handler.ParametryOgolne.Zmiany[0].Nazwa = f_zmiana1.Text;
                Ustawienia.Handler.ParametryOgolne.ZapiszZmiany();
            }
        }

        private void f_zmiana2_TextChanged(object sender, EventArgs e) {
            if (f_zmiana2.Enabled) {
                Ustawienia.Handler.ParametryOgolne.Zmiany[1].Nazwa = f_zmiana2.Text;
                Ustawienia.Handler.ParametryOgolne.ZapiszZmiany();
            }
        }

        private void f_zmiana3_TextChanged(object sender, EventArgs e) {
            if (f_zmiana3.Enabled) {
                Ustawienia.Handler.ParametryOgolne.Zmiany[2].Nazwa = f_zmiana3.Text;
                Ustawienia.Handler.ParametryOgolne.ZapiszZmiany();
            }
        }

        private void f_zmiana4_TextChanged(object sender, EventArgs e) {
            if (f_zmiana4.Enabled) {
                Ustawienia.Handler.ParametryOgolne.Zmiany[3].Nazwa = f_zmiana4.Text;
                Ustawienia.Handler.ParametryOgolne.ZapiszZmiany();
            }
        }

        /// <summary>
        /// Parses the text as "H:m" with the invariant culture; "7:05" and "07:5" both give 07:05
        /// as TimeOfDay, which is then saved. Text that does not parse, such as a half-typed "7:",
        /// is replaced at once by the stored start time, and that assignment raises this handler
        /// again.
        /// </summary>
        private void f_zmiana1Od_TextChanged(object sender, EventArgs e) {
            if (f_zmiana1Od.Enabled) {
                if (DateTime.TryParseExact(f_zmiana1Od.Text, "H:m", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var d)) {
                    Ustawienia.Handler.ParametryOgolne.Zmiany[0].GodzOd = d.TimeOfDay;
                    Ustawienia.Handler.ParametryOgolne.ZapiszZmiany();
                } else f_zmiana1Od.Text = Ustawienia.Handler.ParametryOgolne.Zmiany[0].GodzOd.HHmm();
            }
        }
    }
}

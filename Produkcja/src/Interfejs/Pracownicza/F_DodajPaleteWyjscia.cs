/*
 * Dialog for creating or editing an output pallet. The first PopUp builds a fresh, unsaved Paleta
 * from an assignment and a production norm. The second PopUp loads that pallet, or an existing
 * one, into the fields and opens the form modally. The context fields it stores (assignment,
 * worker, station, pallet) are read by every handler, so PopUp has to run before the form is
 * shown. On Shown, a new empty pallet gets a packing method and its first position through
 * F_IloscPalety; after that, the grid edits PozycjaPalety objects in place and keeps Paleta.Ilosc
 * and the sum field in step, and Zapisz validates, saves, links the pallet to the assignment and
 * closes with OK.
 */
using Produkcja.Interfejs.Kontrolki;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using adWspolne;
using Produkcja.IndywidualneRozwiazania;

namespace Produkcja.Interfejs.Pracownicza
{
    public partial class F_DodajPaleteWyjscia : Form
    {
        /// <summary>
        /// Context stored by PopUp before ShowDialog; the event handlers assume PopUp has already
        /// assigned these.
        /// </summary>
        Przydział przydzial;
        Pracownik pracownik;
        Stanowisko stanowisko;
        Paleta paleta;
        StacjaRobocza stacja;
        NormaProdukcji norma;
        /// <summary>
        /// Stays null unless Zapisz completes, so callers read it only after an OK dialog result.
        /// </summary>
        public Paleta ResultPaleta { get; private set; }

        public F_DodajPaleteWyjscia()
        {
            InitializeComponent();
            ResultPaleta = null;
        }

        /// <summary>
        /// Entry point for a new pallet. It builds an unsaved Paleta with Id 0, zero quantity,
        /// empty position and consumption lists and status Aktywna from the assignment and norm. It
        /// then delegates to the Paleta overload, which shows the dialog.
        /// </summary>
        public DialogResult PopUp(StacjaRobocza _stacja, Pracownik _pracownik, Stanowisko _stanowisko, Przydział _przydzial, NormaProdukcji _norma)
        {
            // Aborts only when the assignment is neither in progress nor queued and also has no
            // Produkcja; an assignment with a Produkcja passes whatever its status.
            if (_przydzial.StatusPrzydzialu != StatusPrzydzialu.W_tolku && _przydzial.StatusPrzydzialu != StatusPrzydzialu.W_kolejce && _przydzial.Produkcja == null)
            {
                return DialogResult.Abort;
            }

            Text = "Dodaj " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo3Paletę.ToLower() + " wyjścia";

            // When the product's PrzelicznikJm is 1 the base unit Jm is shown, otherwise the
            // converted unit JmPrzelicznika; the same choice labels the capacity field, the
            // quantity column and the sum.
            f_pojemnosc.Caption = "Pojemność nominalna " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo1Palety.ToLower() + " (" +
                (_norma.TowarGT.PrzelicznikJm == 1 ? _norma.TowarGT.Jm : _norma.TowarGT.JmPrzelicznika) + "):";
            Column6.HeaderText = "Ilość (" + (_norma.TowarGT.PrzelicznikJm == 1 ? _norma.TowarGT.Jm : _norma.TowarGT.JmPrzelicznika) + ")";
            f_suma.Caption = "Suma (" + (_norma.TowarGT.PrzelicznikJm == 1 ? _norma.TowarGT.Jm : _norma.TowarGT.JmPrzelicznika) + "):";
                        
            // DataUtworzenia comes from the server clock, not the local machine. NumerPelny is the
            // assignment's Wspolrzedne, then "E ", then the next ordinal: with no Produkcja and
            // two pallets already on the assignment it ends in "E 3", and with a Produkcja the
            // count comes from the Produkcja's pallets. Kontrahent is the payer of the linked
            // trade document when the order position has one, otherwise the order's own
            // Kontrahent.
            Paleta _paleta = new Paleta(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
            {
                Buffor = null,
                DataUtworzenia = Program.BazaProdukcji.CzasSerwera(),
                DataWydruku = null,
                DokumentGT = null,
                DokumentNrPelny = "",
                FlagaDrukowania = FlagaDrukowania.NONE,
                Id = 0,
                OpakowanieGT = null,
                TowarGT = _norma.TowarGT,
                Ilosc = 0, IloscOpakowania = 0,
                KodDostawy = _przydzial.PozycjaZlecenia.KodDostawy.NaString(),
                NumerPelny = _przydzial.Wspolrzedne + "E " + (_przydzial.Produkcja == null ? _przydzial.Palety.Count() + 1 : _przydzial.Produkcja.Palety.Count() + 1).ToString(),
                PozycjePalety = new List<PozycjaPalety>(),
                Produkcja = _przydzial.Produkcja == null ? null : _przydzial.Produkcja,
                Przydzial = _przydzial,
                Raportujacy = _pracownik,
                Rodzaj = RodzajPalety.Wyjsciowa,
                StacjaRobocza = _stacja,
                StacjaRoboczaWydruku = null,
                Stanowisko = _stanowisko,
                Status = StatusPalety.Aktywna,
                Uwagi = "",
                ZurzyciaPalety = new List<OdrzutProdukcji>(),
                SposobPakowania = null,
                WagaKosztuPalety = _norma.WagaKosztu,
                NormaProdukcjiPalety = _norma,
                DokumentZK = _przydzial.PozycjaZlecenia.DoPozycjaDokumentu != null ? _przydzial.PozycjaZlecenia.DoPozycjaDokumentu.Handlowy : null,
                Kontrahent = _przydzial.PozycjaZlecenia.DoPozycjaDokumentu != null ? _przydzial.PozycjaZlecenia.DoPozycjaDokumentu.Handlowy.Platnik : _przydzial.PozycjaZlecenia.Zlecenie.Kontrahent,
                TerminWaznosci = null,
                FlagaWlasna = null,
                FlagaWlasnaUwaga = "",
                WMS_IloscPozostala = null,
                WMS_Status = StatusWMS.Nieaktywny,
                WMS_DataStatusu = null,
                WMS_PodPrzydzial = null,
                WMS_Magazyn = null,
                WMS_LokalizacjaWMS = null,
                WMS_StatusEx = StatusExWMS.NONE,
                WMS_NrOryginalu = ""
            };

            // Both overloads repeat the status guard, so a direct call with an existing pallet is
            // checked the same way.
            return PopUp(_stacja, _pracownik, _stanowisko, _przydzial, _paleta);
        }

        /// <summary>
        /// Shows the dialog for a prepared pallet. Id 0 means a new pallet; any other Id puts the
        /// form in edit mode with an "Edytuj" title.
        /// </summary>
        public DialogResult PopUp(StacjaRobocza _stacja, Pracownik _pracownik, Stanowisko _stanowisko, Przydział _przydzial, Paleta _paleta)
        {
            if (_przydzial.StatusPrzydzialu != StatusPrzydzialu.W_tolku && _przydzial.StatusPrzydzialu != StatusPrzydzialu.W_kolejce && _przydzial.Produkcja == null)
            {
                return DialogResult.Abort;
            }

            if (_paleta.Id == 0)
            {
                f_pojemnosc.Caption = "Pojemność nominalna " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo1Palety.ToLower() + "  (" +
                    (_paleta.TowarGT.PrzelicznikJm == 1 ? _paleta.TowarGT.Jm : _paleta.TowarGT.JmPrzelicznika) + "):";
                Column6.HeaderText = "Ilość (" + (_paleta.TowarGT.PrzelicznikJm == 1 ? _paleta.TowarGT.Jm : _paleta.TowarGT.JmPrzelicznika) + ")";
                f_suma.Caption = "Suma (" + (_paleta.TowarGT.PrzelicznikJm == 1 ? _paleta.TowarGT.Jm : _paleta.TowarGT.JmPrzelicznika) + "):";

                // When WygenerujKodDostawyPalety returns true, the pallet's current KodDostawy is
                // copied into the delivery code field.
                if (Rozwiazania.WygenerujKodDostawyPalety(_paleta))
                    f_kodDostawy.Value = _paleta.KodDostawy.NaString();
            }

            else
            {
                Text = "Edytuj " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo3Paletę.ToLower() + " wyjścia";
                f_pojemnosc.Caption = "Pojemność nominalna " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo1Palety.ToLower() + "  (" +
                    (_paleta.TowarGT.PrzelicznikJm == 1 ? _paleta.TowarGT.Jm : _paleta.TowarGT.JmPrzelicznika) + "):";
                Column6.HeaderText = "Ilość (" + (_paleta.TowarGT.PrzelicznikJm == 1 ? _paleta.TowarGT.Jm : _paleta.TowarGT.JmPrzelicznika) + ")";
                f_suma.Caption = "Suma (" + (_paleta.TowarGT.PrzelicznikJm == 1 ? _paleta.TowarGT.Jm : _paleta.TowarGT.JmPrzelicznika) + "):";

                // The change-product button appears only for norms corrected as
                // ProdukcjaPaletamiAdv that have a RodzinaWyrobu. It also requires that the pallet
                // has no Produkcja or that its Produkcja is still Do_Akceptacji.
                if (_paleta.Przydzial.NormaProdukcji != null && _paleta.Przydzial.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletamiAdv && (_paleta.Produkcja == null || _paleta.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji) && _paleta.Przydzial.NormaProdukcji.RodzinaWyrobu != null)
                {
                    f_zmien.Visible = true;
                }
            }
            
            // These are stored before the table and custom fields are loaded, because both read
            // paleta. The norm is taken from the pallet rather than from the caller, since an
            // edited pallet carries its own.
            przydzial = _przydzial;
            pracownik = _pracownik;
            stanowisko = _stanowisko;
            paleta = _paleta;
            stacja = _stacja;
            norma = _paleta.NormaProdukcjiPalety;

            f_symbol.Value = paleta.TowarGT.Symbol;
            f_nazwa.Value = paleta.TowarGT.Nazwa;
            f_kodDostawy.Value = paleta.KodDostawy.NaString();
            f_dataUtworzenia.Value = paleta.DataUtworzenia;
            f_raportujacy.Value = paleta.Raportujacy == null ? "" : paleta.Raportujacy.ToString();

            ZaladujTabele();
            ZaladujPolaWlasne();

            f_uwagi.Text = paleta.Uwagi;

            // Blocks until the form closes. The Shown handler runs inside this call and may
            // already close the form with Cancel.
            return ShowDialog();
        }

        /// <summary>
        /// Rebuilds the grid from paleta.PozycjePalety. The hidden first column holds the
        /// PozycjaPalety object itself, which the click, edit and delete handlers cast back to
        /// reach the underlying position. The "-" and "+" cells fill the two button columns, and
        /// the sum is recomputed from the positions rather than taken from paleta.Ilosc.
        /// </summary>
        private void ZaladujTabele()
        {
            f_pozycje.Rows.Clear();
            foreach (var p in paleta.PozycjePalety)
            {
                f_pozycje.Rows.Add(p, p.Raportujacy + " | " + p.DataUtworzenia.DataTimePL(),
                                      p.Pracownik.ToString(), p.Uwagi, "-", string.Format("{0:# ##0.000}", p.Ilosc), "+");
            }
            f_suma.Value = string.Format("{0:# ##0.000}", paleta.PozycjePalety.Sum(p => p.Ilosc));
        }

        /// <summary>
        /// When no field qualifies, the whole tab header is hidden as well, so the positions page
        /// shows without any tabs.
        /// </summary>
        private void ZaladujPolaWlasne()
        {
            // Counts active pallet fields that are neither hidden, managerial nor the assembler's
            // (or are for touch screens). With none, the extended-data tab stays hidden.
            if (Ustawienia.Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(TypObiektuEncji.Paleta).Pola.Count(p => p.Aktywne && ((p.Widocznosc != WidocznoscPola.Nigdzie && p.Widocznosc != WidocznoscPola.Menadżerskie && p.Widocznosc != WidocznoscPola.Montażysty) || p.Widocznosc == WidocznoscPola.Dotykowe)) > 0)
            {
                // The pallet's current PolaWlasne values are passed in, so an edited pallet shows
                // its stored custom data.
                f_PolaWlasne.ZaladujPolaWalsne(Ustawienia.Handler.ParametryBibliotekiPlikow.PolaWlasneTypu(TypObiektuEncji.Paleta), paleta, paleta.PolaWlasne, null, false);

                xtraTabPage2.PageEnabled = true;
                xtraTabPage2.PageVisible = true;
            }
            else
            {
                xtraTabPage2.PageEnabled = false;
                xtraTabPage2.PageVisible = false;
                adXtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            }
        }

        /// <summary>
        /// Click and Press both lead to Anuluj, but the tablet-mode setting picks exactly one:
        /// ItemClick in tablet mode, ItemPress otherwise, so a single tap never cancels twice.
        /// </summary>
        private void f_anuluj_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Anuluj();
        }

        private void f_anuluj_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            // The Enabled check stops a disabled tile from cancelling.
            if (!f_anuluj.Enabled) return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Anuluj();
        }

        /// <summary>
        /// Uses the same tablet-mode split as cancel: Zapisz runs from ItemClick only in tablet
        /// mode, and from ItemPress otherwise.
        /// </summary>
        private void f_zapisz_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Zapisz();
        }

        private void f_zapisz_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
        {
            if (!f_zapisz.Enabled) return;
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR)
                Zapisz();
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it. Nothing is saved, but positions already
        /// removed with f_usun are gone from the database.
        /// </summary>
        private void Anuluj()
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Checks run in order and each failure returns without saving. First any position with
        /// quantity zero or less is rejected, then an empty position list, then, only when a
        /// packing method is set, the two capacity prompts.
        /// </summary>
        private void Zapisz()
        {
            foreach (PozycjaPalety pp in paleta.PozycjePalety)
            {
                if (pp.Ilosc <= 0)
                {
                    adKontrolki.adMsgBox.PopUpUwaga("Błędna ilość", "Błędna ilość", "Jedna z pozycji zawiera błędną ilość", "OK");
                    return;
                }
            }

            if (paleta.PozycjePalety.Count == 0)
            {
                adKontrolki.adMsgBox.PopUpUwaga("Brak pozycji", "Brak pozycji", "Nie podano pozycji wytworzonych wyrobów", "OK");
                return;
            }

            // Compares capacity with the sum of positions. With Pojemnosc 100, a sum of 120 asks
            // whether to go past capacity, a sum of 80 asks whether to keep an incomplete pallet,
            // and exactly 100 passes silently. Any answer but Yes aborts the save.
            if (paleta.SposobPakowania != null)
            {
                if (paleta.SposobPakowania.Pojemnosc < paleta.PozycjePalety.Sum(p => p.Ilosc))
                {
                    if (adKontrolki.adMsgBox.PopUpPytTC("Przekroczono pojemność " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo1Palety.ToLower(), "Pojemność " +
                    Ustawienia.Handler.ParametryMontazysta.nazwenictwo1Palety.ToLower(), "Przekroczono pojemność " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo1Palety.ToLower() + ", kontynuować?", "Tak", "Anuluj") != DialogResult.Yes)
                    {
                        return;
                    }
                }
            }
            if (paleta.SposobPakowania != null)
            {
                if (paleta.SposobPakowania.Pojemnosc > paleta.PozycjePalety.Sum(p => p.Ilosc))
                {
                    if (adKontrolki.adMsgBox.PopUpPytTC("Niepełna " + Ustawienia.Handler.ParametryMontazysta.nazwenictwo0Paleta.ToLower(), "Pojemność " +
                    Ustawienia.Handler.ParametryMontazysta.nazwenictwo1Palety.ToLower(), Ustawienia.Handler.ParametryMontazysta.nazwenictwo0Paleta + " jest niepełna, kontynuować?", "Tak", "Anuluj") != DialogResult.Yes)
                    {
                        return;
                    }
                }
            }

            // The typed delivery code is trimmed and copied to every position, so the pallet and
            // its positions carry the same code.
            paleta.KodDostawy = f_kodDostawy.Value.Trim();
            foreach (PozycjaPalety pp in paleta.PozycjePalety)
            {
                pp.KodDostawy = paleta.KodDostawy;
            }
            
            // Recomputed from the positions and rounded to three decimals right before saving.
            paleta.Ilosc = Math.Round(paleta.PozycjePalety.Sum(p => p.Ilosc), 3);
            paleta.Uwagi = f_uwagi.Text;

            paleta.Zapisz(Program.BazaProdukcji, true);

            // Without a Produkcja, the assignment's pallet list is reset to null. With one, the
            // saved pallet is added to both the assignment's and the Produkcja's lists unless a
            // pallet with the same Id is already there, so re-saving an edited pallet adds no
            // duplicate.
            if (przydzial.Produkcja == null)
            {
                przydzial.Palety = null;
            }
            else
            {
                if (!przydzial.Palety.Any(p => p.Id == paleta.Id)) przydzial.Palety.Add(paleta);
                if (!przydzial.Produkcja.Palety.Any(p => p.Id == paleta.Id)) przydzial.Produkcja.Palety.Add(paleta);
            }

            // ResultPaleta is set before DialogResult, because assigning DialogResult closes the
            // form.
            ResultPaleta = paleta;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Runs once the form is visible. A pallet with no positions goes through the packing
        /// choice and a first quantity entry; a pallet that already has positions only shows its
        /// packing.
        /// </summary>
        private void F_DodajPaleteWyjscia_Shown(object sender, EventArgs e)
        {
            if (paleta.PozycjePalety.Count == 0)
            {
                // Counts active packing options that either have a packaging product, or have none
                // and a zero quantity. Exactly one option is taken without asking. Zero options
                // leave SposobPakowania null, so no capacity checks apply later.
                int ile = paleta.NormaProdukcjiPalety.PakowaniaWyrobu.Count(p => p.Aktywne && (p.TowarGT != null || (p.TowarGT == null && p.Ilosc == 0)));
                if (ile == 1)
                {
                    paleta.SposobPakowania = paleta.NormaProdukcjiPalety.PakowaniaWyrobu.First(p => p.Aktywne && (p.TowarGT != null || (p.TowarGT == null && p.Ilosc == 0)));
                    paleta.OpakowanieGT = paleta.SposobPakowania.TowarGT;
                    paleta.IloscOpakowania = paleta.SposobPakowania.Ilosc;
                }
                // With several options the worker must choose one; declining closes the whole form
                // with Cancel before any position is added.
                if (ile > 1)
                {
                    using (F_Wybor f = new F_Wybor())
                    {
                        if (f.PopUp_WyborPakowania(przydzial) == DialogResult.OK && f.ResultPakowanie != null)
                        {
                            paleta.SposobPakowania = f.ResultPakowanie;
                            paleta.OpakowanieGT = paleta.SposobPakowania.TowarGT;
                            paleta.IloscOpakowania = paleta.SposobPakowania.Ilosc;
                        }
                        else
                        {
                            DialogResult = DialogResult.Cancel;
                            return;
                        }
                        // The packing button and packing field are made visible only in this
                        // branch, after a choice among several options.
                        f_pakowanie.Visible = true;
                        f_sposobPakowania.Visible = true;
                        f_sposobPakowania.Value = paleta.SposobPakowania.Nazwa + (paleta.OpakowanieGT == null ? "" : " (" + paleta.OpakowanieGT.Symbol + " - " + paleta.OpakowanieGT.Nazwa + ")");
                    }
                }
                // The first quantity entry follows even when no packing applies. Cancelling it
                // leaves an empty pallet in the form, which Zapisz refuses.
                using (F_IloscPalety f = new F_IloscPalety())
                {
                    if (f.PopUp(stanowisko, pracownik, przydzial, paleta) == DialogResult.OK)
                    {
                        // The new position takes its delivery code from the order position and its
                        // Produkcja from the assignment. Pracownik is the worker F_IloscPalety
                        // returned, while Raportujacy is the worker passed to PopUp.
                        paleta.PozycjePalety.Add(new PozycjaPalety(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Buffor = null,
                            DataUtworzenia = Program.BazaProdukcji.CzasSerwera(),
                            Ilosc = Math.Round(f.ResultIlosc, 3),
                            KodDostawy = przydzial.PozycjaZlecenia.KodDostawy.NaString(),
                            Pracownik = f.ResultPracownik,
                            Paleta = paleta,
                            Produkcja = przydzial.Produkcja,
                            Raportujacy = pracownik,
                            TowarGT = paleta.TowarGT,
                            Uwagi = ""
                        });
                        paleta.Ilosc = Math.Round(paleta.PozycjePalety.Sum(p => p.Ilosc), 3);
                        ZaladujTabele();
                    }
                }
            }
            else
            {
                if (paleta.SposobPakowania != null)
                {
                    f_pakowanie.Visible = true;
                    f_sposobPakowania.Visible = true;
                    f_sposobPakowania.Value = paleta.SposobPakowania.Nazwa + (paleta.OpakowanieGT == null ? "" : " (" + paleta.OpakowanieGT.Symbol + " - " + paleta.OpakowanieGT.Nazwa + ")");
                }
            }
        }

        /// <summary>
        /// Handles the "-" (Column5) and "+" (Column7) buttons, ignoring header clicks (row -1).
        /// Each step writes the formatted cell, parses it back into the position rounded to three
        /// decimals, and refreshes paleta.Ilosc and the sum.
        /// </summary>
        private void f_pozycje_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                PozycjaPalety pp = (PozycjaPalety)f_pozycje.Rows[e.RowIndex].Cells[0].Value;

                // Minus subtracts 1 only from values above 1; anything up to 1 drops to 0, never
                // below. For example, 2.5 becomes 1.5, while 1 and 0.4 both become 0.
                if (e.ColumnIndex == Column5.Index)
                {
                    if (Convert.ToDecimal(f_pozycje.Rows[e.RowIndex].Cells[Column6.Index].Value) > 1)
                    {
                        f_pozycje.Rows[e.RowIndex].Cells[Column6.Index].Value = string.Format("{0:# ##0.000}", Convert.ToDecimal(f_pozycje.Rows[e.RowIndex].Cells[Column6.Index].Value) - 1);
                        pp.Ilosc = Math.Round(Convert.ToDecimal(f_pozycje.Rows[e.RowIndex].Cells[Column6.Index].Value), 3);
                        paleta.Ilosc = Math.Round(paleta.PozycjePalety.Sum(p => p.Ilosc), 3);
                        f_suma.Value = string.Format("{0:# ##0.000}", paleta.PozycjePalety.Sum(p => p.Ilosc));
                    }
                    else
                    {
                        f_pozycje.Rows[e.RowIndex].Cells[Column6.Index].Value = string.Format("{0:# ##0.000}", 0);
                        pp.Ilosc = Math.Round(Convert.ToDecimal(f_pozycje.Rows[e.RowIndex].Cells[Column6.Index].Value), 3);
                        paleta.Ilosc = Math.Round(paleta.PozycjePalety.Sum(p => p.Ilosc), 3);
                        f_suma.Value = string.Format("{0:# ##0.000}", paleta.PozycjePalety.Sum(p => p.Ilosc));
                    }
                }

                // Plus adds 1 with no upper bound; capacity is checked only in Zapisz and in the
                // sum's error flag.
                if (e.ColumnIndex == Column7.Index)
                {
                    f_pozycje.Rows[e.RowIndex].Cells[Column6.Index].Value = string.Format("{0:# ##0.000}", Convert.ToDecimal(f_pozycje.Rows[e.RowIndex].Cells[Column6.Index].Value) + 1);
                    pp.Ilosc = Math.Round(Convert.ToDecimal(f_pozycje.Rows[e.RowIndex].Cells[Column6.Index].Value), 3);
                    paleta.Ilosc = Math.Round(paleta.PozycjePalety.Sum(p => p.Ilosc), 3);
                    f_suma.Value = string.Format("{0:# ##0.000}", paleta.PozycjePalety.Sum(p => p.Ilosc));
                }
            }
        }

        /// <summary>
        /// Copies edits of Uwagi (Column4) and Ilosc (Column6) into the PozycjaPalety held in the
        /// hidden column. Writing the cell here raises this event again, and the comparison with
        /// the formatted text and pp.Ilosc makes that second pass do nothing.
        /// </summary>
        private void f_pozycje_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1)
            {
                PozycjaPalety pp = (PozycjaPalety)f_pozycje.Rows[e.RowIndex].Cells[0].Value;

                if (e.ColumnIndex == Column4.Index)
                {
                    pp.Uwagi = f_pozycje.Rows[e.RowIndex].Cells[Column4.Index].Value.NaString();
                }

                if (e.ColumnIndex == Column6.Index)
                {
                    decimal output;
                    // Text that parses is rewritten in the grid's three-decimal format. Text that
                    // does not parse is replaced by a formatted zero and the position's quantity
                    // is set to 0, which Zapisz then rejects.
                    if (decimal.TryParse(f_pozycje.Rows[e.RowIndex].Cells[Column6.Index].Value.NaString(), out output))
                    {
                        if (f_pozycje.Rows[e.RowIndex].Cells[Column6.Index].Value.NaString() != string.Format("{0:# ##0.000}", output) || pp.Ilosc != output)
                        {
                            f_pozycje.Rows[e.RowIndex].Cells[Column6.Index].Value = string.Format("{0:# ##0.000}", output);
                            pp.Ilosc = Math.Round(output, 3);
                            paleta.Ilosc = Math.Round(paleta.PozycjePalety.Sum(p => p.Ilosc), 3);
                            f_suma.Value = string.Format("{0:# ##0.000}", paleta.PozycjePalety.Sum(p => p.Ilosc));
                        }
                    }
                    else
                    {
                        if (f_pozycje.Rows[e.RowIndex].Cells[Column6.Index].Value.NaString() != string.Format("{0:# ##0.000}", 0))
                        {
                            f_pozycje.Rows[e.RowIndex].Cells[Column6.Index].Value = string.Format("{0:# ##0.000}", 0);
                            pp.Ilosc = 0;
                            paleta.Ilosc = Math.Round(paleta.PozycjePalety.Sum(p => p.Ilosc), 3);
                            f_suma.Value = string.Format("{0:# ##0.000}", paleta.PozycjePalety.Sum(p => p.Ilosc));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The on-screen keyboard is hidden both on closing and after closing, whichever path
        /// closes the form.
        /// </summary>
        private void F_DodajPaleteWyjscia_FormClosed(object sender, FormClosedEventArgs e)
        {
            adKlawiaturaEkranowa.Ukryj();
        }

        private void F_DodajPaleteWyjscia_FormClosing(object sender, FormClosingEventArgs e)
        {
            adKlawiaturaEkranowa.Ukryj();
        }

        /// <summary>
        /// Only the editable Uwagi and Ilosc columns bring up the on-screen keyboard, and only when
        /// settings have not turned it off.
        /// </summary>
        private void f_pozycje_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && e.ColumnIndex != -1)
            {
                if (e.ColumnIndex == Column4.Index || e.ColumnIndex == Column6.Index)
                {
                    if (!Ustawienia.Handler.ParametryOgolne.WylaczKlawiatureEkranowa) adKlawiaturaEkranowa.Pokaz(Ustawienia.Handler.ParametryOgolne.TrybTabletuSR);
                }
            }
        }

        /// <summary>
        /// Adds another position from F_IloscPalety, built the same way as the first position in
        /// Shown, then rebuilds the grid.
        /// </summary>
        private void f_dodaj_Click(object sender, EventArgs e)
        {
            using (F_IloscPalety f = new F_IloscPalety())
            {
                if (f.PopUp(stanowisko, pracownik, przydzial, paleta) == DialogResult.OK)
                {
                    paleta.PozycjePalety.Add(new PozycjaPalety(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Buffor = null,
                        DataUtworzenia = Program.BazaProdukcji.CzasSerwera(),
                        Ilosc = Math.Round(f.ResultIlosc, 3),
                        KodDostawy = przydzial.PozycjaZlecenia.KodDostawy.NaString(),
                        Pracownik = f.ResultPracownik,
                        Paleta = paleta,
                        Produkcja = przydzial.Produkcja,
                        Raportujacy = pracownik,
                        TowarGT = paleta.TowarGT,
                        Uwagi = ""
                    });
                    paleta.Ilosc = Math.Round(paleta.PozycjePalety.Sum(p => p.Ilosc), 3);
                    ZaladujTabele();
                }
            }
        }

        /// <summary>
        /// Deletes the row of the first selected cell after confirmation. A position never saved
        /// (Id 0) is only dropped from the list. A saved position is deleted in the database at
        /// once by its Id, independently of Zapisz.
        /// </summary>
        private void f_usun_Click(object sender, EventArgs e)
        {
            if (f_pozycje.SelectedCells.Count > 0)
            {
                if (f_pozycje.SelectedCells[0].RowIndex >= 0)
                {
                    PozycjaPalety pp = (PozycjaPalety)f_pozycje.Rows[f_pozycje.SelectedCells[0].RowIndex].Cells[0].Value;

                    if (adKontrolki.adMsgBox.PopUpPytTC("Usuń dane wykonania", "Usuń dane wykonania", "Usunąć dane wykonania " + pp.TowarGT.Symbol + " - " + pp.TowarGT.Nazwa +
                        " " + string.Format("{0:# ##0.000}", pp.Ilosc) + " " + pp.TowarGT.Jm + ", przez " + pp.Pracownik + "?", "Tak", "Anuluj") == DialogResult.Yes)
                    {
                        if (pp.Id == 0)
                        {
                            paleta.PozycjePalety.Remove(pp);
                            paleta.Ilosc = Math.Round(paleta.PozycjePalety.Sum(p => p.Ilosc), 3);
                        }
                        else
                        {
                            PozycjaPalety.Usun(Program.BazaProdukcji, pp.Id);
                            paleta.PozycjePalety.Remove(pp);
                            paleta.Ilosc = Math.Round(paleta.PozycjePalety.Sum(p => p.Ilosc), 3);
                        }
                        ZaladujTabele();
                    }
                }
            }
        }

        /// <summary>
        /// Lets the worker change the packing. The capacity display is refreshed by calling the
        /// sum's TextChanged handler directly, because a new packing with an unchanged sum would
        /// not raise that event.
        /// </summary>
        private void f_pakowanie_Click(object sender, EventArgs e)
        {
            using (F_Wybor f = new F_Wybor())
            {
                if (f.PopUp_WyborPakowania(przydzial) == DialogResult.OK && f.ResultPakowanie != null)
                {
                    paleta.SposobPakowania = f.ResultPakowanie;
                    paleta.OpakowanieGT = paleta.SposobPakowania.TowarGT;
                    paleta.IloscOpakowania = paleta.SposobPakowania.Ilosc;
                    f_sposobPakowania.Value = paleta.SposobPakowania.Nazwa + (paleta.OpakowanieGT == null ? "" : " (" + paleta.OpakowanieGT.Symbol + " - " + paleta.OpakowanieGT.Nazwa + ")");

                    f_suma_ValueControl_TextChanged(null, null);
                }
            }
        }
        
        /// <summary>
        /// With packing set, shows the nominal capacity and flags both capacity and sum in error
        /// when the positions' total exceeds it; without packing, the capacity row is hidden and
        /// the error cleared. For example, capacity 50 and sum 60 sets both Error flags, while a
        /// sum of 50 clears them.
        /// </summary>
        private void f_suma_ValueControl_TextChanged(object sender, EventArgs e)
        {
            if (paleta.SposobPakowania == null)
            {
                f_pojemnosc.Visible = false;
                f_suma.Error = false;
            }
            else
            {
                f_pojemnosc.Visible = true;
                f_pojemnosc.Value = string.Format("{0:# ##0.000}", paleta.SposobPakowania.Pojemnosc);
                f_pojemnosc.Error = paleta.SposobPakowania.Pojemnosc < paleta.PozycjePalety.Sum(p => p.Ilosc);
                f_suma.Error = f_pojemnosc.Error;
            }
        }

        /// <summary>
        /// Leaving a cell re-runs the value handler, so the text left in an edited cell is
        /// normalized and copied into its position.
        /// </summary>
        private void f_pozycje_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            f_pozycje_CellValueChanged(sender, e);
        }

        /// <summary>
        /// Switches the pallet to a norm chosen from the assignment's product family. The product,
        /// the cost weight and every position's TowarGT move to that norm, but only the symbol and
        /// name fields are refreshed here.
        /// </summary>
        private void f_wybierz_Click(object sender, EventArgs e)
        {
            using (F_Wybor f = new F_Wybor())
            {
                if (f.PopUp_WyborRodziny(paleta.Przydzial) == DialogResult.OK)
                {
                    paleta.NormaProdukcjiPalety = f.ResultNorma;
                    paleta.TowarGT = f.ResultNorma.TowarGT;
                    paleta.WagaKosztuPalety = f.ResultNorma.WagaKosztu;

                    foreach (PozycjaPalety pp in paleta.PozycjePalety)
                    {
                        pp.TowarGT = f.ResultNorma.TowarGT;
                    }

                    f_symbol.Value = paleta.TowarGT.Symbol;
                    f_nazwa.Value = paleta.TowarGT.Nazwa;
                }
            }
        }

        /// <summary>
        /// Entering the notes box shows the on-screen keyboard unless settings turn it off.
        /// </summary>
        private void f_uwagi_Enter(object sender, EventArgs e)
        {
            if (!Ustawienia.Handler.ParametryOgolne.WylaczKlawiatureEkranowa) adKlawiaturaEkranowa.Pokaz(Ustawienia.Handler.ParametryOgolne.TrybTabletuSR);
        }

        /// <summary>
        /// Outside tablet mode the keyboard is hidden on leaving; in tablet mode it stays open.
        /// </summary>
        private void f_uwagi_Leave(object sender, EventArgs e)
        {
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) adKlawiaturaEkranowa.Ukryj();
        }

        /// <summary>
        /// The delivery code field follows the same keyboard show and hide rules as the notes box.
        /// </summary>
        private void f_kodDostawy_ValueControl_Enter(object sender, EventArgs e)
        {
            if (!Ustawienia.Handler.ParametryOgolne.WylaczKlawiatureEkranowa) adKlawiaturaEkranowa.Pokaz(Ustawienia.Handler.ParametryOgolne.TrybTabletuSR);
        }

        private void f_kodDostawy_ValueControl_Leave(object sender, EventArgs e)
        {
            if (!Ustawienia.Handler.ParametryOgolne.TrybTabletuSR) adKlawiaturaEkranowa.Ukryj();
        }
    }
}

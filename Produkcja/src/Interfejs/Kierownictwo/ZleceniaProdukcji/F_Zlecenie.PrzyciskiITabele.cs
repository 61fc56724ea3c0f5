/*
 * Sets up the production order form before use: which buttons are enabled, which grid and tree
 * columns are visible or read-only, which tab pages show, some column headers, and a drop-down
 * menu of item actions. The inputs are the license held, the selected user's role and per-user
 * access levels, the global, supply, file-library, fitter and HR parameters, and the form's own
 * state in zlecenie, tylkoPodglad, moznaEdytowac, symulacja and powiazania. The steps run in
 * sequence, and a later step overrides an earlier one on the same control, so moving a block can
 * change the outcome. For example, xtraTabPage8 is hidden early for a Podglad license, but its
 * final visibility is decided near the end. Menu items are collected in a local menu and handed to
 * f_edytujPozycje only in the last step.
 */
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using adBazaProdukcja.Encje;
using adLicencja;
using adWspolne;
using Produkcja.Properties;
using Produkcja.UstawieniaProdukcja;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class F_Zlecenie : Form
    {
        /// <summary>
        /// Each check below only sets control properties, so the visible result is whatever the
        /// last matching step wrote for each control.
        /// </summary>
        private void UstawPrzyciskiITabele()
        {
            // Built afresh on every call, but attached to f_edytujPozycje only at the end and only
            // if that button has no drop-down yet.
            DXPopupMenu menu = new DXPopupMenu();
            // The panel's crew and quantity buttons act only where the menu below offers their actions.
            f_zmianaBrygady.Enabled = f_zmienIlosc.Enabled = false;
            // A Podglad license shuts off cancelling, updating and tab 8 here. The tab's state is
            // recomputed further down, and that later step also hides it for this license.
            if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Podglad)
            {
                f_anulujZlecenie.Enabled = false;
                f_aktualizacja.Enabled = false;
                xtraTabPage8.PageVisible = false;
                xtraTabPage8.PageEnabled = false;
            }
            // Without the AktualizowanieZdarzen license, updating stays off whatever the role
            // checks below allow, because no later step re-enables f_aktualizacja.
            if (!Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.AktualizowanieZdarzen])
            {
                f_aktualizacja.Enabled = false;
            }
            // Column4 can be hidden from two sides: here for a missing license, and again below
            // when no preparation mode is switched on.
            if (!Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.LokalizacjeMaterialow])
            {
                Column4.Visible = false;
            }
            // Column5 is hidden either by a missing license or by the global parameter on the next
            // line; either one is enough.
            if (!Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.PrzydzialyPracownikow]) Column5.Visible = false;
            if (Ustawienia.Handler.ParametryOgolne.UkryjNaZPkolumneUwolnione) Column5.Visible = false;
            if (!Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.BibliotekaPlikow])
            {
                // Setting column 3 of the layout to width 0 collapses the slot that holds the file
                // control, so hiding the control leaves no empty gap.
                tableLayoutPanel4.ColumnStyles[3].Width = 0;
                f_pliki.Enabled = false;
                f_pliki.Visible = false;
                Column16.Visible = false;
            }
            else
            {
                // The file control works on the order's own file manager, so it must be given
                // before the form shows the files.
                f_pliki.PlikMgr = this.zlecenie.PlikiMgr;
                // Flags apply only when the library shows them for production orders. Otherwise
                // the flag column Column16 is hidden even though the file library is licensed.
                if (Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(TypObiektuEncji.ZlecenieProdukcji))
                {
                    f_zmianaFlagi.Visible = true;
                    // In preview mode the flag button is visible but stays disabled.
                    if (!tylkoPodglad) f_zmianaFlagi.Enabled = true;
                }
                else
                {
                    Column16.Visible = false;
                }
            }
            // Updating is disabled in preview mode, and also for every role other than Kierownik
            // and Analityk.
            if (tylkoPodglad || Ustawienia.Handler.WybranyUżytkownik.Rola != Rola.Kierownik && Ustawienia.Handler.WybranyUżytkownik.Rola != Rola.Kierownik && Ustawienia.Handler.WybranyUżytkownik.Rola != Rola.Analityk)
            {
                f_aktualizacja.Enabled = false;
            }
            // Column6 disappears when assignments are TylkoKolejkowe or when the global parameter
            // on the next line hides it.
            if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.TylkoKolejkowe) Column6.Visible = false;
            if (Ustawienia.Handler.ParametryOgolne.UkryjNaZPkolumneAkordowe) Column6.Visible = false;
            // Column4 stays visible only if at least one of the four preparation modes is enabled
            // in the supply parameters.
            if (!Ustawienia.Handler.ParametryZaopatrzenie.PrzygotowanieProste && !Ustawienia.Handler.ParametryZaopatrzenie.PrzygotowanieProsteBezMM
                && !Ustawienia.Handler.ParametryZaopatrzenie.PrzygotowanieSzczegolowe && !Ustawienia.Handler.ParametryZaopatrzenie.PrzygotowanieSzczegoloweBezMM)
            {
                Column4.Visible = false;
            }

            // The header carries the production-norm resolution. If that parameter, run through
            // NaInt and NaString, gives "100", the header reads "Norma prod. [min./100 szt.]".
            Column13.HeaderText = "Norma prod. [min./" + Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji.NaInt().NaString() + " szt.]";
            Column7.HeaderText = "Stan magazynowy  | Dostępna ilość";
            // The two-part header applies only when item deadlines are enabled and the order is
            // already stored with a status other than TylkoZapisane.
            if (Ustawienia.Handler.ParametryOgolne.ObslugaTerminowPozycji && this.zlecenie.Id != 0 && zlecenie.StatusZlecenia != StatusZlecenia.TylkoZapisane)
            {
                Column12.HeaderText = "Notatka | Termin realizacji";
            }
            if (Ustawienia.Handler.ParametryOgolne.ProdukcjaHalami)
            {
                this.Column2.HeaderText = "Hala i Brygada";
            }

            // A TylkoZapisane order is edited cell by cell, with Column11 hidden. Any other status
            // selects whole rows and shows Column11.
            if (zlecenie.StatusZlecenia == StatusZlecenia.TylkoZapisane)
            {
                f_pozycje.SelectionMode = DataGridViewSelectionMode.CellSelect;
                Column11.Visible = false;
            }
            else
            {
                f_pozycje.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                Column11.Visible = true;
            }

            // When the order cannot be edited or is only previewed, all editable columns become
            // read-only and every add, remove, accept and save button is disabled.
            if (!moznaEdytowac || tylkoPodglad)
            {
                Column5.ReadOnly = true;
                Column6.ReadOnly = true;
                Column9.ReadOnly = true;
                Column12.ReadOnly = true;
                Column13.ReadOnly = true;
                Column15.ReadOnly = true;
                Column16.ReadOnly = true;
                Column17.ReadOnly = true;
                f_akceptuj.Enabled = false;
                f_tylkoZapisz.Enabled = false;
                f_dodaj_pozycje.Enabled = false;
                f_usun_pozycje.Enabled = false;
                f_dodajTowar.Enabled = false;
                f_edytujTowar.Enabled = false;
                f_usunTowar.Enabled = false;
                f_utworzZD.Enabled = false;
                // Adding documents is blocked only when the document-editing parameter is
                // BrakDostepu, while removing documents is blocked whenever this branch runs.
                if (Ustawienia.Handler.ParametryOgolne.EdycjaDokumentowNaZP == EdycjaDokumentowNaZP.BrakDostepu)
                    f_dodajDokument.Enabled = false;
                f_usunDokument.Enabled = false;
            }
            else
            {
                // In the editable case only the flag column is opened for editing here; the other
                // columns keep the read-only setting they had before this method ran.
                Column16.ReadOnly = false;
            }

            // First path to the item actions: an active order, a non-Podglad license, no preview
            // mode, and a Kierownik whose first workstation is the order's workstation or that
            // workstation's parent.
            if (!tylkoPodglad && Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Podglad && zlecenie.StatusZlecenia == StatusZlecenia.Aktywne &&
                Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik && (Ustawienia.Handler.WybranyUzytkownikStanowisko[0].Id == zlecenie.Stanowisko_Id || (zlecenie.Stanowisko.Ojciec != null && Ustawienia.Handler.WybranyUzytkownikStanowisko[0].Id == zlecenie.Stanowisko.Ojciec_Id)))
            {
                menu.Items.Add(new DXMenuItem("&Anuluj pozycję", f_anulujPozycje_Click, Resources.stop));
                this.f_anulujZlecenie.Enabled = true;
                // The delivery-code item also needs the KodyDostaw fitter parameter.
                if (!tylkoPodglad && Ustawienia.Handler.ParametryMontazysta.KodyDostaw && (zlecenie.StatusZlecenia == StatusZlecenia.Aktywne || zlecenie.StatusZlecenia == StatusZlecenia.TylkoZapisane))
                    menu.Items.Add(new DXMenuItem("&Zmień kody dostaw", f_zmienKod_Click, Resources.edit1));

                // Changing the crew needs both the global parameter and a stored order (Id not 0);
                // only then is the panel button switched back on.
                if (Ustawienia.Handler.ParametryOgolne.ZmianaBrygady && zlecenie.Id != 0)
                {
                    menu.Items.Add(new DXMenuItem("&Zmień brygadę", f_zmianaBrygady_Click, Resources.construction_worker));
                    f_zmianaBrygady.Enabled = true;
                }

                // Setting an item deadline needs item-deadline handling and a stored order; this
                // item has no panel button.
                if (Ustawienia.Handler.ParametryOgolne.ObslugaTerminowPozycji && zlecenie.Id != 0)
                {
                    menu.Items.Add(new DXMenuItem("&Ustaw termin pozycji", f_zmienTermin_Click, Resources.Very_Basic_Clock_icon));
                }
            }
            // Second path: a Kierownik who has the order's workstation among their workstations,
            // or whose first workstation's parent is the order's workstation, with TylkoEdycja or
            // PelnyDostep access to production orders.
            if (!tylkoPodglad && Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Podglad && zlecenie.StatusZlecenia == StatusZlecenia.Aktywne
                && Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik
                && (Ustawienia.Handler.WybranyUzytkownikStanowiska(zlecenie.Stanowisko_Id) || Ustawienia.Handler.WybranyUzytkownikStanowisko[0].Ojciec_Id == zlecenie.Stanowisko_Id)
                && (Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(Ustawienia.Handler.WybranyUżytkownik) == DostepDoZlecenProdukcji.TylkoEdycja ||
                Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(Ustawienia.Handler.WybranyUżytkownik) == DostepDoZlecenProdukcji.PelnyDostep))
            {
                menu.Items.Add(new DXMenuItem("&Anuluj pozycję", f_anulujPozycje_Click, Resources.stop));
                this.f_anulujZlecenie.Enabled = true;
                if (!tylkoPodglad && Ustawienia.Handler.ParametryMontazysta.KodyDostaw && (zlecenie.StatusZlecenia == StatusZlecenia.Aktywne || zlecenie.StatusZlecenia == StatusZlecenia.TylkoZapisane))
                    menu.Items.Add(new DXMenuItem("&&Zmień kody dostaw", f_zmienKod_Click, Resources.edit1));
                if (Ustawienia.Handler.ParametryOgolne.ZmianaBrygady && zlecenie.Id != 0)
                {
                    menu.Items.Add(new DXMenuItem("&Zmień brygadę", f_zmianaBrygady_Click, Resources.construction_worker));
                    f_zmianaBrygady.Enabled = true;
                }
                if (Ustawienia.Handler.ParametryOgolne.ObslugaTerminowPozycji && zlecenie.Id != 0)
                {
                    menu.Items.Add(new DXMenuItem("&Ustaw termin pozycji", f_zmienTermin_Click, Resources.Very_Basic_Clock_icon));
                }
            }
            // Analityk and Pracownik users, and a Kierownik with only BrakDostepu or TylkoPodglad
            // access, cannot update and get a read-only notes field. This runs after the menu
            // blocks, so it overrides nothing they enabled apart from f_aktualizacja.
            if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Analityk || Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Pracownik || Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Pracownik
                || Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik && (Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(Ustawienia.Handler.WybranyUżytkownik) == DostepDoZlecenProdukcji.BrakDostepu || Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(Ustawienia.Handler.WybranyUżytkownik) == DostepDoZlecenProdukcji.TylkoPodglad))
            {
                f_aktualizacja.Enabled = false;
                f_uwagi.ReadOnly = true;
            }
            // Accepting the order is kept only for a Kierownik with PelnyDostep; any other access
            // level switches f_akceptuj off here.
            if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik && Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(Ustawienia.Handler.WybranyUżytkownik) != DostepDoZlecenProdukcji.PelnyDostep)
                f_akceptuj.Enabled = false;

            // The global parameters can hide the tab of xtraTabPage2 and of xtraTabPage7 for every
            // user.
            if (Ustawienia.Handler.ParametryOgolne.UkryjNaZPzakladkeZD)
            {
                xtraTabPage2.PageVisible = false;
                xtraTabPage2.PageEnabled = false;
            }

            if (Ustawienia.Handler.ParametryOgolne.UkryjNaZPzakladkeRezerwacji)
            {
                xtraTabPage7.PageVisible = false;
                xtraTabPage7.PageEnabled = false;
            }

            // For roles outside Kierownik, Analityk and Pracownik, access to the order-wizard
            // simulation decides the visibility of xtraTabPage2 and xtraTabPage3.
            if (Ustawienia.Handler.WybranyUżytkownik.Rola != Rola.Kierownik && Ustawienia.Handler.WybranyUżytkownik.Rola != Rola.Analityk && Ustawienia.Handler.WybranyUżytkownik.Rola != Rola.Pracownik && Ustawienia.Handler.WybranyUżytkownik.Rola != Rola.Pracownik)
            {
                if (Ustawienia.Handler.ParametryIndywidualne.DostepDoSymulacjiKreatoraZlecen(Ustawienia.Handler.WybranyUżytkownik) == DostepDoSymulacjiKreatoraZlecen.TylkoEkrany345_BezElementow
                    || Ustawienia.Handler.ParametryIndywidualne.DostepDoSymulacjiKreatoraZlecen(Ustawienia.Handler.WybranyUżytkownik) == DostepDoSymulacjiKreatoraZlecen.WszystkieEkrany_BezElementow
                    || Ustawienia.Handler.ParametryIndywidualne.DostepDoSymulacjiKreatoraZlecen(Ustawienia.Handler.WybranyUżytkownik) == DostepDoSymulacjiKreatoraZlecen.BrakDostepu)
                {
                    xtraTabPage2.PageVisible = false;
                    xtraTabPage2.PageEnabled = false;
                }

                if (Ustawienia.Handler.ParametryIndywidualne.DostepDoSymulacjiKreatoraZlecen(Ustawienia.Handler.WybranyUżytkownik) == DostepDoSymulacjiKreatoraZlecen.TylkoEkrany345_BezElementow
                    || Ustawienia.Handler.ParametryIndywidualne.DostepDoSymulacjiKreatoraZlecen(Ustawienia.Handler.WybranyUżytkownik) == DostepDoSymulacjiKreatoraZlecen.TylkoEkrany345_ZElementami
                    || Ustawienia.Handler.ParametryIndywidualne.DostepDoSymulacjiKreatoraZlecen(Ustawienia.Handler.WybranyUżytkownik) == DostepDoSymulacjiKreatoraZlecen.BrakDostepu)
                {
                    xtraTabPage3.PageVisible = false;
                    xtraTabPage3.PageEnabled = false;
                }
                // When none of the four tab pages is visible at this point, the tab header strip
                // itself is hidden.
                if (!xtraTabPage2.PageVisible && !xtraTabPage3.PageVisible && !xtraTabPage7.PageVisible && !xtraTabPage8.PageVisible)
                    xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
            }
            // An editable, stored TylkoZapisane order turns the cancel button into a delete button
            // with the "Usuń zlecenie" text and the delete image.
            if (this.moznaEdytowac && tylkoPodglad == false && this.zlecenie.StatusZlecenia == StatusZlecenia.TylkoZapisane && this.zlecenie.Id != 0)
            {
                this.f_anulujZlecenie.Text = "Usuń zlecenie";
                this.f_anulujZlecenie.Image = Resources.delete;
                this.f_anulujZlecenie.Enabled = true;
            }

            // In simulation, accepting and cancelling are always off; this comes after the delete
            // step above, so it switches that button off again. Saving stays possible only with
            // WszystkieEkrany_ZElementamiAzDoZapisz access.
            if (symulacja)
            {
                if (Ustawienia.Handler.ParametryIndywidualne.DostepDoSymulacjiKreatoraZlecen(Ustawienia.Handler.WybranyUżytkownik) != DostepDoSymulacjiKreatoraZlecen.WszystkieEkrany_ZElementamiAzDoZapisz)
                    f_tylkoZapisz.Enabled = false;

                this.f_akceptuj.Enabled = false;
                this.f_anulujZlecenie.Enabled = false;
            }

            // When powiazania is set, the save-only button is disabled regardless of earlier
            // steps.
            if (powiazania != null)
            {
                f_tylkoZapisz.Enabled = false;
            }

            // This runs after the role and access checks, so a Podglad license disables these
            // controls even where an earlier step enabled them.
            if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Podglad)
            {
                f_kontrahent.ReadOnly = true;
                f_tryb.ReadOnly = true;
                f_tylkoZapisz.Enabled = false;
                f_dodajDokument.Enabled = false;
                f_dodajTowar.Enabled = false;
                f_usunDokument.Enabled = false;
                f_usunTowar.Enabled = false;
                f_edytujTowar.Enabled = false;
                f_zrzutDoExcela.Enabled = false;
                f_utworzZD.Enabled = false;
            }

            // Final say on xtraTabPage8: it is shown only for a stored order that is not in
            // simulation, has a status other than TylkoZapisane and runs under a non-Podglad
            // license, and it is hidden in every other case.
            if (!symulacja && this.zlecenie.Id != 0 && zlecenie.StatusZlecenia != StatusZlecenia.TylkoZapisane && Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Podglad)
            {
                xtraTabPage8.PageVisible = true;
                xtraTabPage8.PageEnabled = true;
            }
            else
            {
                xtraTabPage8.PageVisible = false;
                xtraTabPage8.PageEnabled = false;
            }

            // Without KodyDostaw, the delivery-code column is hidden in both the items grid and
            // the tree.
            if (!Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
            {
                Column15.Visible = false;
                treeListColumn9.Visible = false;
            }

            // With TylkoAkordowe assignments, Column6 stays visible but becomes read-only, unlike
            // TylkoKolejkowe above, which hides it.
            if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.TylkoAkordowe)
            {
                Column6.ReadOnly = true;
            }
            // When only one order mode is allowed, the user cannot switch it.
            if (Ustawienia.Handler.ParametryOgolne.TrybyZP == DostepneTrybyZP.TylkoProsty || Ustawienia.Handler.ParametryOgolne.TrybyZP == DostepneTrybyZP.TylkoKaskadowy) f_tryb.ReadOnly = true;
            // For a new or TylkoZapisane order, index 0 is preselected for TylkoProsty and index 1
            // for TylkoKaskadowy, so these indices follow the order of the items in f_tryb.
            if (zlecenie.Id == 0 || zlecenie.StatusZlecenia == StatusZlecenia.TylkoZapisane)
            {
                if (Ustawienia.Handler.ParametryOgolne.TrybyZP == DostepneTrybyZP.TylkoProsty) this.f_tryb.ValueControl.SelectedIndex = 0;
                if (Ustawienia.Handler.ParametryOgolne.TrybyZP == DostepneTrybyZP.TylkoKaskadowy) this.f_tryb.ValueControl.SelectedIndex = 1;
            }

            // Service mode shows button2 and button3, but only for an order that is already
            // stored.
            if (Ustawienia.Handler.TrybSerwisowy)
            {
                if (zlecenie.Id != 0)
                {
                    this.button2.Visible = true;
                    this.button3.Visible = true;
                }
            }
            // Changing the ordered quantity is offered only when the global parameter allows it
            // and the order is not TylkoZapisane.
            if (Ustawienia.Handler.ParametryOgolne.ZmianaIlosciPozZP && zlecenie.StatusZlecenia != StatusZlecenia.TylkoZapisane)
            {

                // A production manager changes the quantity with edit-only or full access, as with
                // the other edits of an active order above.
                if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik && (Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(Ustawienia.Handler.WybranyUżytkownik) == DostepDoZlecenProdukcji.TylkoEdycja))
                {
                    menu.Items.Add(new DXMenuItem("&Zmień zleconą ilość", f_zmienIlosc_Click, Resources.edit1));
                    // The menu item is added even for a new order, but the panel button is enabled
                    // only once the order has an Id.
                    f_zmienIlosc.Enabled = zlecenie.Id != 0;
                }
                if (Ustawienia.Handler.WybranyUżytkownik.Rola == Rola.Kierownik && Ustawienia.Handler.ParametryIndywidualne.DostepDoZlecenProdukcji(Ustawienia.Handler.WybranyUżytkownik) == DostepDoZlecenProdukcji.PelnyDostep)
                {
                    menu.Items.Add(new DXMenuItem("&Zmień zleconą ilość", f_zmienIlosc_Click, Resources.edit1));
                    f_zmienIlosc.Enabled = zlecenie.Id != 0;
                }
            }
            // Column17 can stay visible only for a new or TylkoZapisane order with automatic
            // assignment not Wylaczone; it is hidden in every other case.
            if (zlecenie.Id == 0 || zlecenie.StatusZlecenia == StatusZlecenia.TylkoZapisane)
            {
                if (Ustawienia.Handler.ParametryKadr.AutoPrzydzielanie == ParametryKadr.AutomatycznePrzydzielanie.Wylaczone)
                {
                    Column17.Visible = false;
                }
            }
            else
            {
                Column17.Visible = false;
            }
            // When assignment flags are shown, the assignment tree takes its selection images from
            // imageList2.
            if(Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(TypObiektuEncji.PrzydzialProdukcji))
                f_przydzialyTree.SelectImageList = imageList2;
            // The menu is attached only once. For a new order (Id 0) the button is hidden and its
            // layout column is collapsed to width 0 instead, so a later call made after the order
            // gets an Id can still attach a menu.
            if(f_edytujPozycje.DropDownControl == null)
            {
                if(zlecenie.Id == 0)
                {
                    f_edytujPozycje.Visible = false;
                    tableLayoutPanel15.ColumnStyles[tableLayoutPanel15.GetColumn(f_edytujPozycje)].Width = 0;
                }
                else
                {
                    f_edytujPozycje.DropDownControl = menu;
                }
            }
        }
    }
}

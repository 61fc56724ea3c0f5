/*
 * Runs the save-and-issue flow of a production preparation stock movement form, and also handles
 * cancelling, label scanning and switching to issue without scanning. The save button first calls
 * ZapiszRuchMagazynowy, then checks every non-deleted WMS label, checks warehouse permissions and
 * issues the MM document through Sfera. Only after those steps succeed is the movement marked
 * accepted and saved again. A successful save can be followed by an ERP reservation sync and a WMS
 * issue or receipt. Column4 of the element grid holds prepared quantities, filled either from the
 * numeric field or from scanned label totals.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using adKontrolki.Layout;
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using Produkcja.SferaSubiekt;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.Interfejs.Kierownictwo.Admnistracja;

namespace Produkcja.Interfejs.Kierownictwo.PrzygotowaniaProdukcji
{
    public partial class F_PrzygotowanieProdukcjiRuch : Form
    {
        #region Zapis
        private void f_ZapiszIWydaj_Click(object sender, EventArgs e)
        {
            try
            {
                // Both buttons are disabled so a second click cannot start a parallel run. The
                // finally block turns them back on after every return path and after any
                // exception.
                f_ZapiszIWydaj.Enabled = false;
                f_tylkoZapisz.Enabled = false;

                // When this returns false nothing else runs. The label checks below run only after
                // it returns true, and a failed check returns before the MM document or acceptance
                // is set.
                if (ZapiszRuchMagazynowy())
                {
                    //sprawdzam wszystkie etykiety
                    foreach (var r in Ruch.RuchyEtykietWMS.Where(x => !x.DoUsuniecia))
                    {
                        // Labels without a WMS record are not checked at all. All checks are also
                        // skipped when ModulWMSrozszczelniony is on.
                        if (r.Ean13.WMS != null && !Ustawienia.Handler.ParametryZaopatrzenie.ModulWMSrozszczelniony)
                        {
                            // Goods that carry the CechaMasowaId feature are exempt from this
                            // check. Any other label must sit in the hall's input warehouse.
                            if (!r.Ean13.Towar.Cechy.Any(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId)
                                && r.Ean13.WMS.WMS_Magazyn_Id != Ruch.Przydzial.Hala.MagazynWejscia_Id)
                            {
                                MessageBox.Show("Nie można wykonać wydania ponieważ etykieta " + r.Ean + " znajduje się na innym magazynie", "Błędna etykieta",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            // This check is again only for goods without the CechaMasowaId
                            // feature, and it blocks labels whose WMS status is not Aktywny.
                            if (!r.Ean13.Towar.Cechy.Any(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) 
                                && (r.Ean13.WMS.WMS_Status != StatusWMS.Aktywny && r.Ean13.WMS.WMS_Status != StatusWMS.Aktywny || r.Ean13.WMS.WMS_Status == StatusWMS.Nieaktywny))
                            {
                                MessageBox.Show("Nie można wykonać wydania towaru " + r.Ean13.Towar.Symbol + "-" + r.Ean13.Towar.Nazwa + " z nieaktywnej etykiety " + r.Ean, "Błędna etykieta",
                                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            // A location under stocktaking blocks the issue for every label,
                            // whether or not its goods carry CechaMasowaId.
                            if (r.Ean13.WMS.WMS_LokalizacjaWMS != null && r.Ean13.WMS.WMS_LokalizacjaWMS.Status == StatusLokalizacjiWMS.Inwentura)
                            {
                                MessageBox.Show("Nie można wykonać wydania towaru " + r.Ean13.Towar.Symbol + "-" + r.Ean13.Towar.Nazwa + " z etykiety " + r.Ean + " ponieważ na lokalizacji " +
                                    r.Ean13.LokalizacjaWMS.Symbol + " trwa inwentaryzacja", "Błędna etykieta",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            Inwentaryzacja[] inwentaryzacja = null;
                            // Loads active stocktakings for this label's goods through the out
                            // parameter. A single match is enough to stop the whole issue.
                            Inwentaryzacja.Wczytaj_WgStatusTw(out inwentaryzacja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, StatusInwtaryzacji.Aktywna, r.Ean13.WMS.WMS_TowarId);
                            if (inwentaryzacja.Any())
                            {
                                MessageBox.Show("Nie można wykonać wydania ponieważ trwa inwentaryzacja towaru " + r.Ean13.Towar.Symbol + "-" + r.Ean13.Towar.Nazwa, "Błędna etykieta",
                                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }

                        }
                    }


                    // Source is the hall's input warehouse and target is its production warehouse.
                    // The permission dialog is asked about both ids together.
                    int MagazynZrodlowy_Id = Ruch.Przydzial.Hala.MagazynWejscia_Id;
                    int MagazynDocelowy_Id = Ruch.Przydzial.Hala.MagazynWProdukcji_Id;
                    if (!Ustawienia.Handler.ParametryZaopatrzenie.IgnorujUprawnienia
                        && F_BrakUprawnienGT.PopUp(Ustawienia.Handler.WybranyUżytkownik, Ustawienia.Handler.ParametryOgolne.Uprawnienia_Magazynier, new int[] { MagazynZrodlowy_Id, MagazynDocelowy_Id }, false, true) != DialogResult.OK)
                    {
                        // Lets pending UI messages run, so the closed permission dialog is
                        // repainted away before the warning appears.
                        Application.DoEvents();
                        MessageBox.Show("Wydanie przerwane", "Wydanie przerwane", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // The station's employee is set on the movement before the MM document is
                    // issued.
                    Ruch.Pracownik = Ruch.Przydzial.StanowiskoPracownika.Pracownik;

                    string blad;
                    if (!Sfera.WystawMMRuchuMagazynowego(out blad,
                        this,
                        this.Ruch,
                        Ustawienia.Handler.ParametryZaopatrzenie.PokazujMM,
                        Ustawienia.Handler.ParametryMontazysta.KodyDostaw, 
                        Ustawienia.Handler.ParametryMontazysta.KodUniwersalny, 
                        Program.BazaProdukcji, 
                        Program.BazaMagazyn, 
                        null))
                    {

                        // The employee is cleared again so the movement in memory goes back to how
                        // it was before the attempt. blad carries the reason from Sfera.
                        Ruch.Pracownik = null;
                        MessageBox.Show("Operacja przerwana. " + blad, "Zapis zmian", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    
                    // Acceptance user, time and status are set only once the MM document exists.
                    // They are then written by Zapisz.
                    Ruch.Akceptowal = Ustawienia.Handler.WybranyUżytkownik;
                    Ruch.DataAkceptacji = Ustawienia.Handler.CzasNow;
                    Ruch.Status = adBazaProdukcja.Encje.StatusRuchuMagazynowego.Zaakceptowane;
                    if (Ruch.Zapisz(Program.BazaProdukcji, true))
                    {
                        // Brak skips the sync. TylkoKomplety reserves kits, TylkoSurowce reserves
                        // raw materials, and KompletySurowce reserves both. Kit ids come only from
                        // positions with Ilosc > 0. cechaMasowaId is passed as 0 when
                        // ElementyMasowe is off.
                        if (Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia != Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.Brak)
                            Program.BazaProdukcji.SynchronizujRezerwacjeDoERP(rezerwujKomplety:
                                Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoKomplety ||
                                Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce,
                                kompletyId: (from r in Ruch.PozycjeRuchuMagazynowego where r.Ilosc > 0 select r.Id_tw).ToArray(),
                                rezerwujSurowce: Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.TylkoSurowce ||
                                 Ustawienia.Handler.ParametryZaopatrzenie.RezerwacjaZaopatrzenia == Produkcja.UstawieniaProdukcja.RodzajRezerwacjiZaopatrzenia.KompletySurowce,
                                pominCechyMagazynowe: false,
                                cechaMasowaId: !Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe ? 0 :  Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId,
                                stanowiskaNeutralne: Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasoweStanowiskNeutralne);

                        // Only the two production movement kinds trigger a WMS posting: issue for
                        // WydanieNaProdukcję and receipt for PrzyjęcieZProdukcji. Any other kind
                        // posts nothing.
                        if (Ustawienia.Handler.ParametryZaopatrzenie.ModulWMS)
                        {
                            if (Ruch.Rodzaj == adBazaProdukcja.Encje.RodzajRuchuMagazynowego.WydanieNaProdukcję)
                                Program.BazaProdukcji.WMSWydanieElementow(out blad, this.Ruch);
                            if (Ruch.Rodzaj == adBazaProdukcja.Encje.RodzajRuchuMagazynowego.PrzyjęcieZProdukcji)
                                Program.BazaProdukcji.WMSPrzyjecieElementow(out blad, this.Ruch);
                        }

                        MessageBox.Show("Zapisano zmiany", "Zapis zmian", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Setting DialogResult closes the form when it is shown modally, and
                        // reports success to the caller.
                        base.DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        // The form stays open with the buttons re-enabled, so the user can try
                        // again.
                        MessageBox.Show("Błąd zapisu zmian", "Zapis zmian", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            finally
            {
                f_tylkoZapisz.Enabled = true;
                f_ZapiszIWydaj.Enabled = true;
            }
        }


        #endregion

        private void F_PrzygotowanieProdukcjiRuch_Load(object sender, EventArgs e)
        {
                            
        }

        /// <summary>
        /// Deletes the movement by its Id after the user confirms. Ignore signals a successful
        /// cancel and Abort a failed one, so the caller can tell them apart from OK.
        /// </summary>
        private void f_anuluj_Click(object sender, EventArgs e)
        {
            if(MessageBox.Show("Anulować to przygotowanie?", "Anulowywanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (RuchMagazynowy.Usun(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, Ruch.Id))
                {
                    MessageBox.Show("Anulowano", "Anulowanie", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.DialogResult = DialogResult.Ignore;
                }
                else
                {
                    MessageBox.Show("Błąd zapisu zmian", "Zapis zmian", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.Abort;
                }
            }
        }
        /// <summary>
        /// For each row: prepared count × (component quantity / kit unit factor) × component unit
        /// factor, shown with three decimals. Example: Value 4, Ilosc 6, kit factor 2, component
        /// factor 1 gives 4 × 3 × 1 = 12.
        /// </summary>
        private void adPoleNumeric3_ValueControl_ValueChanged(object sender, EventArgs e)
        {
                foreach (DataGridViewRow gr in f_elementy.Rows)
                {
                    // Cell 0 holds the component object itself, not display text, so the cast
                    // gives access to quantities and unit factors.
                    var sk = (ISkladnikERP)gr.Cells[0].Value;
                    gr.Cells[Column4.Index].Value = String.Format("{0:# ##0.000}",
                        f_terazPrzygotowano.Value * ((sk.Ilosc / sk.Komplet.PrzelicznikJm) * sk.SkladnikKompletu.PrzelicznikJm));
                }
        }

        /// <summary>
        /// After the scanning dialog closes, Column4 is overwritten with the sum of non-deleted
        /// scanned label quantities whose goods id matches the row's SkladnikKompletu_Id. Example:
        /// labels of 5 and 7 give 12.
        /// </summary>
        private void f_skanowanie_Click(object sender, EventArgs e)
        {
            using (var skl = new F_Skanowanie())
            {
                skl.PopUp(Ruch);
                foreach (DataGridViewRow gr in f_elementy.Rows)
                {
                    var sk = (ISkladnikERP)gr.Cells[0].Value;
                    gr.Cells[Column4.Index].Value = String.Format("{0:# ##0.000}",
                        Ruch.RuchyEtykietWMS.Where(x => !x.DoUsuniecia && x.TowarGT.Id == sk.SkladnikKompletu_Id).Sum(x => x.Ilosc));
                }
            }
        }

        /// <summary>
        /// On confirmation, manual entry is unlocked: f_calkowicie is enabled, hidden columns are
        /// shown, and Column4 and Column20 become editable. The button is then disabled, so the
        /// switch cannot be undone within the form.
        /// </summary>
        private void f_bezSkanowania_Click(object sender, EventArgs e)
        {
            if(MessageBox.Show("Wydanie bez skanowania może spowodować niespójność magazynu WMS. Potwierdzasz decyzję?" , "Wydanie bez skanowania etykiet",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                f_calkowicie.Enabled = true;
                Column13.Visible = true;
                Column3.Visible = true;
                Column5.Visible = true;
                Column9.Visible = true;

                Column4.ReadOnly = false;
                Column20.ReadOnly = false;

                f_bezSkanowania.Enabled = false;
            }
        }

        /// <summary>
        /// A new movement (Id 0) opens the scanner automatically on first show, but only when
        /// scanning is offered.
        /// </summary>
        private void F_PrzygotowanieProdukcjiRuch_Shown(object sender, EventArgs e)
        {
            if (f_skanowanie.Visible && Ruch.Id == 0)
                f_skanowanie_Click(null, null);
        }

        /// <summary>
        /// Releases the designer components container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}

/*
 * Fills the production order form from `zlecenie` and reacts to edits of its customer and items.
 * UstawDaneZlecenia disables adGrupa1 while it writes values, so the customer selection handler,
 * which only saves while adGrupa1 is enabled, does not store changes caused by the filling itself.
 * The customer list is built once: two fixed entries at indexes 0 and 1, then payers of linked ZK
 * documents, then a separator and further customers from BazaProdukcji. The Dodaj methods pass
 * arrays to the Wstaw helpers one element at a time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    partial class F_Zlecenie
    {
        private void UstawDaneZlecenia()
        {
            // Disabling the group first keeps f_kontrahent_ValueControl_SelectedIndexChanged from
            // saving to the database while indexes are set below; it is enabled again at the end
            // of this method.
            adGrupa1.Enabled = false;

            // An unnamed order shows a placeholder with the current year. Then ZK documents that
            // have a DokumentGT are appended in Dokument_Id order, e.g. two documents give " - A
            // (a), B (b)".
            f_numer.Value = zlecenie.Nazwa.Length > 0 ? zlecenie.Nazwa : "ZP (auto)/" + Ustawienia.Handler.CzasNow.Year;
            if (zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.ZK].Count(x => x.DokumentGT != null) > 0)
            {
                f_numer.Value += " - " + string.Join(", ", zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.ZK].Where(x => x.DokumentGT != null).OrderBy(x => x.Dokument_Id).Select(x => x.DokumentGT.NrPelny + " (" + x.DokumentGT.NrPelnyOryg + ")"));
            }
                
            if (symulacja) Text += " (symulacja)";

            f_termin.Value = zlecenie.Termin;
            f_termin.ReadOnly = !moznaEdytowac || tylkoPodglad;

            // The list is filled only while it is empty. A second call keeps earlier items,
            // including customers added through the picker, and only reselects.
            if (f_kontrahent.ValueControl.Items.Count == 0)
            {
                // Index 0 means no customer and index 1 opens the picker; the selection handler
                // and the loop below rely on these two fixed positions.
                f_kontrahent.ValueControl.Items.Add("(brak)");
                f_kontrahent.ValueControl.SelectedIndex = 0;
                f_kontrahent.ValueControl.Items.Add("(wybierz)");

                // Collects the ids already listed, so the second source skips duplicates and the
                // separator is added only when the first source contributed.
                var dodani = new List<int>();

                if (zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.ZK].Count > 0)
                {
                    tordeTo.Encje.IKontrahentERP[] kh;
                    string blad;
                    if (Program.BazaMagazyn.Kontrahenci.PobierzKontrahentow(out kh, out blad, zlecenie.Dokumenty[tordeTo.Encje.TypDokumentuGT.ZK].Where(k => k.DokumentGT != null).Select(k => k.DokumentGT.Platnik_Id).ToArray()))
                    {
                        // Customers with a head-office address come first, sorted by its name;
                        // those without one follow, sorted by Symbol.
                        foreach (var x in kh.Where(k => k.AdresSiedziby != null).OrderBy(k => k.AdresSiedziby.Nazwa))
                        {
                            f_kontrahent.ValueControl.Items.Add(x);
                            dodani.Add(x.Id);
                        }

                        foreach (var x in kh.Where(k => k.AdresSiedziby == null).OrderBy(k => k.Symbol))
                        {
                            f_kontrahent.ValueControl.Items.Add(x);
                            dodani.Add(x.Id);
                        }

                        // A single payer is preselected; the matching loop below can still replace
                        // this with the order's own customer.
                        if (dodani.Count == 1)
                            f_kontrahent.ValueControl.SelectedIndex = f_kontrahent.ValueControl.Items.Count - 1;
                    }
                }

                int[] gt = null;

                // The second source lists only customers that have AdresSiedziby, unlike the
                // first.
                if (Program.BazaProdukcji.ListaKontrahentowZP(out gt) && gt.Count() > 0)
                {
                    tordeTo.Encje.IKontrahentERP[] kh;
                    string blad;
                    if (Program.BazaMagazyn.Kontrahenci.PobierzKontrahentow(out kh, out blad, gt))
                    {
                        if (dodani.Count > 0)
                            f_kontrahent.ValueControl.Items.Add(f_kontrahent.ValueControl.Separator);

                        foreach (var x in kh.Where(k => k.AdresSiedziby != null).OrderBy(k => k.AdresSiedziby.Nazwa))
                        {
                            if (!dodani.Contains(x.Id))
                                f_kontrahent.ValueControl.Items.Add(x);
                        }
                    }
                }
            }
            // Starts at 2 to skip the fixed entries. The separator is recognised by its text
            // before the cast, since it is not a customer. If no item matches Kontrahent_Id, the
            // earlier selection stays.
            for (int i = 2; i < f_kontrahent.ValueControl.Items.Count; i++)
            {
                if (f_kontrahent.ValueControl.Items[i].ToString() != f_kontrahent.ValueControl.Separator
                    && ((tordeTo.Encje.IKontrahentERP)f_kontrahent.ValueControl.Items[i]).Id == zlecenie.Kontrahent_Id)
                {
                    f_kontrahent.ValueControl.SelectedIndex = i;
                    break;
                }
            }
            // For a manager with full access, f_kontrahent.ReadOnly is left unchanged here;
            // everyone else gets a read-only field when editing is off or the form is a preview.
            if (Ustawienia.Handler.WybranyUżytkownik.Rola == adBazaProdukcja.Encje.Rola.Kierownik && Ustawienia.Handler.ParametryIndywidualne.DostepDoEdycjiKhNaZPKierownika(Ustawienia.Handler.WybranyUżytkownik) == UstawieniaProdukcja.DostepDoEdycjiKhNaZP.PelnyDostep)
            {
            }
            else
                f_kontrahent.ReadOnly = !moznaEdytowac || tylkoPodglad;

            if (f_tryb.ValueControl.Items.Count == 0)
            {
                // Prosty sits at index 0 and Kaskadowy at index 1; the check below selects 1 only
                // for Kaskadowy orders.
                f_tryb.ValueControl.Items.Add("Prosty");
                f_tryb.ValueControl.SelectedIndex = 0;

                f_tryb.ValueControl.Items.Add("Kaskadowy");
            }
            if (zlecenie.Tryb == adBazaProdukcja.Encje.TrybZlecenia.Kaskadowy)
                f_tryb.ValueControl.SelectedIndex = 1;

            f_tryb.ReadOnly = !moznaEdytowac || tylkoPodglad;

            f_utworzone.Value = (zlecenie.Stanowisko == null ? "---" : zlecenie.Stanowisko.Nazwa) + " - " + (zlecenie.Użytkownik == null ? "---" : zlecenie.Użytkownik.ToString());
            f_dataUtworzenia.Value = zlecenie.DataUtworzenia;

            // Id 0 marks an order that has not been stored yet.
            if (zlecenie.Id == 0)
                f_status.Value = "Nowe";
            else
                f_status.Value = adBazaProdukcja.Encje.ExStatusZlecenia.GetNapis(zlecenie.StatusZlecenia);

            // Acceptance details and progress are shown for every status other than TylkoZapisane.
            if (zlecenie.StatusZlecenia != adBazaProdukcja.Encje.StatusZlecenia.TylkoZapisane)
            {
                f_akceptujacy.Visible = true;
                f_akceptujacy.Value = zlecenie.StanowiskoAkceptujacy.Nazwa + " - " + zlecenie.Akceptujacy.ToString();
                f_dataAkceptacji.Visible = true;
                f_dataAkceptacji.Value = zlecenie.DataAkceptacji;

                f_postep.Visible = true;
                if (!Ustawienia.Handler.ParametryOgolne.IloscGotowaHarmonogramu)
                {
                    // The estimate is a fraction that is scaled to percent, truncated and capped.
                    // For example, 0.657 gives 65, and 1.234 gives 123, which is shown as 100.
                    f_postep.Value = Math.Min(100, (int)(zlecenie.SzacowanyPostepProcentowySQL(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) * 100));
                }
                else
                {
                    f_postep.Caption = "Postęp produkcji:";

                    // With IloscGotowaHarmonogramu on, progress comes from the ready-quantity
                    // query instead; a missing entry for this order counts as 0.
                    var gotowe = Program.BazaProdukcji.PostepyGotoweZlecenSQL(new[] { zlecenie.Id });
                    f_postep.Value = Math.Min(100, (int)((!gotowe.ContainsKey(zlecenie.Id) ? 0m : gotowe[zlecenie.Id]) * 100));
                }
            }
            else
            {
                f_akceptujacy.Visible = false;
                f_dataAkceptacji.Visible = false;

                f_postep.Visible = false;
            }

            // For withdrawn or cancelled orders this pair of fields shows who cancelled.
            // Otherwise, a stored order with a known last modifier reuses the same fields under
            // new captions.
            if (zlecenie.StatusZlecenia == adBazaProdukcja.Encje.StatusZlecenia.Wycofywane || zlecenie.StatusZlecenia == adBazaProdukcja.Encje.StatusZlecenia.AnulowaneZakonczone)
            {
                f_anulujacy.Visible = true;
                f_anulujacy.Value = zlecenie.StanowiskoAnulujacy.Nazwa + " - " + zlecenie.Anulujacy.ToString();
                f_dataAnulowania.Visible = true;
                f_dataAnulowania.Value = zlecenie.DataAnulowania;
            }
            else
            {
                if (zlecenie.Id != 0 && zlecenie.Aktualizujacy != null && zlecenie.StanowiskoAktualizujacy != null)
                {
                    f_anulujacy.Visible = true;
                    f_anulujacy.Value = zlecenie.StanowiskoAktualizujacy.Nazwa + " - " + zlecenie.Aktualizujacy.ToString();
                    f_anulujacy.Caption = "Modyfikowane przez:";
                    f_dataAnulowania.Visible = true;
                    f_dataAnulowania.Value = zlecenie.DataAktualizacji;
                    f_dataAnulowania.Caption = "Ostatnia modyfikacja:";
                }
                else
                {
                    f_anulujacy.Visible = false;
                    f_dataAnulowania.Visible = false;
                }
            }

            f_uwagi.Value = zlecenie.Info;
            if (zlecenie.StatusZlecenia == adBazaProdukcja.Encje.StatusZlecenia.TylkoZapisane)
                f_uwagi.ReadOnly = false;
            else
                f_uwagi.ReadOnly = true;
            // A manager whose first post is the order's post or its parent may edit the term,
            // customer and notes of an order that is still only saved. This overrides the ReadOnly
            // flags set above.
            if (zlecenie.StatusZlecenia == adBazaProdukcja.Encje.StatusZlecenia.TylkoZapisane)
            {
                if (Ustawienia.Handler.WybranyUżytkownik.Rola == adBazaProdukcja.Encje.Rola.Kierownik &&
                    (
                        Ustawienia.Handler.WybranyUzytkownikStanowisko[0].Id == zlecenie.Stanowisko.Id
                        ||
                        zlecenie.Stanowisko.Ojciec_Id == Ustawienia.Handler.WybranyUzytkownikStanowisko[0].Id
                        )
                    )
                {
                    f_termin.ReadOnly = false;
                    f_kontrahent.ReadOnly = false;
                    f_uwagi.ReadOnly = false;
                }
            }

            // When only the simple mode is allowed, the mode field is hidden, but its value is
            // still set above.
            if (Ustawienia.Handler.ParametryOgolne.TrybyZP == UstawieniaProdukcja.DostepneTrybyZP.TylkoProsty)
                f_tryb.Visible = false;


            adGrupa1.Enabled = true;
        }

        /// <summary>
        /// Documents are passed as the first argument and linked elements as the third. A null or
        /// empty array adds nothing.
        /// </summary>
        private void DodajDokumenty(adBazaProdukcja.Encje.ZlecenieDokument[] dokumenty, adBazaProdukcja.Encje.ZlecenieElement[] powiazane)
        {
            if (dokumenty != null && dokumenty.Count() > 0)
            {
                foreach (var x in dokumenty)
                {
                    WstawDokument(x, null, null);
                }
            }
            if (powiazane != null && powiazane.Count() > 0)
            {
                foreach (var x in powiazane)
                {
                    WstawDokument(null, null, x);
                }
            }
        }
        /// <summary>
        /// elementy must not be null here. Each element goes to WstawElement with -1.
        /// </summary>
        private void DodajElementy(adBazaProdukcja.Encje.ZlecenieElement[] elementy)
        {
            if (elementy.Count() > 0)
            {
                foreach (var x in elementy)
                {
                    WstawElement(x, -1);
                }
            }

        }
        private void DodajKompletyNaRezerwacji(adBazaProdukcja.Encje.ZlecenieElement[] komplety)
        {
            if (komplety.Count() > 0)
            {
                foreach (var x in komplety)
                {
                    WstawKompletRezerwacji(x);
                }
            }

        }

        #region Zmiany w formatce

        /// <summary>
        /// Index 1 opens the customer picker. A picked customer is appended and selected, and a
        /// cancel falls back to index 0. Either assignment raises this handler again with the new
        /// index before this call continues.
        /// </summary>
        private void f_kontrahent_ValueControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_kontrahent.ValueControl.SelectedIndex == 1)
            {
                using (var o = new adKontrolkiADVv2.adWybierzKontrahenta())
                {
                    if (o.PopUp() == System.Windows.Forms.DialogResult.OK)
                    {
                        f_kontrahent.ValueControl.Items.Add(o.Value_Kontrahent);
                        f_kontrahent.ValueControl.SelectedIndex = f_kontrahent.ValueControl.Items.Count - 1;
                    }
                    else
                    {
                        f_kontrahent.ValueControl.SelectedIndex = 0;
                    }
                }
            }

            // Saves only once the form is filled and the order is only saved or the field is
            // editable. Indexes 0 and 1 both clear the customer.
            if (adGrupa1.Enabled && (zlecenie.StatusZlecenia == adBazaProdukcja.Encje.StatusZlecenia.TylkoZapisane || !f_kontrahent.ReadOnly))
            {
                if (f_kontrahent.ValueControl.SelectedIndex == 0 || f_kontrahent.ValueControl.SelectedIndex == 1)
                    zlecenie.Kontrahent = null;
                else
                    zlecenie.Kontrahent = (tordeTo.Encje.IKontrahentERP)f_kontrahent.ValueControl.SelectedItem;

                // The change is stored at once through ZapiszTylkoDrobneZmiany, without waiting
                // for a separate save of the form.
                zlecenie.ZapiszTylkoDrobneZmiany(Program.BazaProdukcji);
            }
        }

        private void f_dodaj_pozycje_Click(object sender, EventArgs e)
        {
            // Positions added by the dialog are marked Dodany in zlecenie.Pozycje. The custom hook
            // receives them all first, then each one is inserted into the form.
            if (F_DodajPozycje.PopUp(zlecenie, stanowiskaBrygadzistów) == DialogResult.OK)
            {
                IndywidualneRozwiazania.Rozwiazania.ZP_PrzyDodawaniuPozycji(this, zlecenie, zlecenie.Pozycje.Where(p => p.Dodany).ToArray());

                foreach (var m in zlecenie.Pozycje.Where(p => p.Dodany))
                    WstawPozycje(m, true, null);
            }
        }

        #endregion

    }
}

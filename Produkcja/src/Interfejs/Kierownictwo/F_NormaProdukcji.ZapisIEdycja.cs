/*
 * Validates, saves and edits production standards in a modal form. The dictionary TwId_na_Norma
 * maps an item id to that item's standard, and Wybrany is the kit chosen in the tree. Most
 * handlers copy a control's value into NormaWybranego and set its Zmiany flag. The save handler
 * writes only the flagged standards, or a single template when szablon is set, and then offers to
 * update existing orders. A grid of older versions lets the user load a version into the editor or
 * correct its times. Collection edits follow one rule: an entry with Id 0 is removed from its
 * list, while a stored entry stays and gets DoUsuniecia set. After such a change,
 * OdswiezPozycjeNormy(Wybrany, ...) redraws the grids from the changed standard.
 */
using System;
using System.Linq;
using System.Windows.Forms;


using tordeTo;
using tordeTo.Encje;


using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adWspolne;

namespace Produkcja.Interfejs.Kierownictwo
{
    public partial class F_NormaProdukcji : Form
    {
        /// <summary>
        /// The checks either walk every standard in TwId_na_Norma or, for a template, the single
        /// Norma. Each failed check shows a message and returns before any write. The method closes
        /// the dialog with OK only after every write it attempted has succeeded.
        /// </summary>
        private void f_zapisz_Click(object sender, EventArgs e)
        {
            // The checks run in a fixed order: variant names, then step times and descriptions,
            // then the total time, then components. The first failure returns before anything is
            // written, so a failed check never leaves a partial save. Templates skip these checks
            // and are validated further down.
            if (!szablon)
            {
                // Null values in the map are skipped by this and every later loop. A variant name
                // made only of spaces counts as missing, because the name is trimmed before its
                // length is tested.
                foreach (var norma in TwId_na_Norma.Values)
                {
                    if (norma != null)
                    {
                        if (norma.WariantNazwa == null || norma.WariantNazwa.Trim().Length == 0)
                        {
                            MessageBox.Show(
                                "Norma: " + norma.Nazwa + " nie posiada nazwy wariantu",
                                "Brak nazwy wariantu",
                                MessageBoxButtons.OK, MessageBoxIcon.Error
                             );
                            return;
                        }
                    }
                }

                foreach (var norma in TwId_na_Norma.Values)
                {
                    if (norma != null)
                    {
                        // This loop walks the whole PozycjeNormy list without filtering on
                        // DoUsuniecia, so steps flagged for deletion are also tested for time and
                        // description.
                        foreach (var pozycja in norma.PozycjeNormy)
                        {
                            // A step with no time can be accepted by answering Yes. The total-time
                            // check below still rejects the standard if all of its steps add up to
                            // 0 or less.
                            if (pozycja.Czas <= 0)
                            {
                                // Answering Yes goes on to the description test of the same step.
                                // Answering No abandons the whole save, and nothing has been
                                // written yet at that point.
                                if (MessageBox.Show(
                                    "Dla towaru: " + pozycja.Symbol + " dla kroku nr: " + pozycja.Numer.ToString() + " nie podano czasu. Zignorować tę wartość?",
                                    "Błędne czasy normy",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Error
                                ) == DialogResult.No)
                                    return;
                            }

                            // The description is trimmed without a null check, so every step is
                            // expected to carry a non-null Opis.
                            if(pozycja.Opis.Trim().Length == 0)
                            {
                                MessageBox.Show(
                                 "Dla towaru: " + pozycja.Symbol + " dla kroku nr: " + pozycja.Numer.ToString() + " nie podano opisu.",
                                 "Błędne opisy normy",
                                 MessageBoxButtons.OK, MessageBoxIcon.Error
                             );
                                return;
                            }
                        }
                    }
                }

                foreach (var norma in TwId_na_Norma.Values)
                {
                    if (norma != null)
                    {
                        // The sum covers every step in the list. For example, steps of 0 and 2.5
                        // minutes sum to 2.5 and pass, while two steps both accepted at 0 sum to 0
                        // and are rejected here.
                        if (norma.PozycjeNormy.Sum(p => p.Czas) <= 0)
                        {
                            MessageBox.Show(
                                "Norma: " + norma.Nazwa + " posiada sumaryczny czas wykonania równy 0.",
                                "Zerowa suma czasów",
                                MessageBoxButtons.OK, MessageBoxIcon.Error
                            );
                            return;
                        }
                    }
                }

                // The component rule depends on the correction mode. Under Skalowane_RW and
                // WłasneRL, one item-linked component that is not marked for deletion is enough,
                // even with quantity 0. Other modes also need a quantity above 0. Standards
                // without their own components skip this check.
                foreach (var norma in TwId_na_Norma.Values)
                {
                    // The else below pairs with the correction-mode test, not with
                    // SkladnikiWlasne. A standard without its own components therefore falls
                    // through both branches.
                    if (norma != null)
                        if (norma.SkladnikiWlasne)
                            if (norma.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.TylkoSkladniki || norma.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.TylkoSkladnikiStale)
                            {
                                // Only components that have an item and are not flagged for
                                // deletion are counted, whatever their quantity. One such
                                // component with quantity 0 is enough.
                                if (norma.SkladnikiNormy.Count(s => s.TowarGT != null && !s.DoUsuniecia) == 0)
                                {
                                    MessageBox.Show(
                                    "Norma: " + norma.Nazwa + " nie posiada żadnych składników",
                                    "Brak składników",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error
                                );
                                    return;
                                }
                            }
                            else
                            {
                                // For example, components with quantities 0 and 2 give a count of
                                // 1 and pass. A standard whose only component has quantity 0 is
                                // rejected.
                                if (norma.SkladnikiNormy.Count(s => s.TowarGT != null && !s.DoUsuniecia && s.Ilosc > 0) == 0)
                                {
                                    MessageBox.Show(
                                    "Norma: " + norma.Nazwa + " nie posiada żadnych składników",
                                    "Brak składników",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error
                                );
                                    return;
                                }
                            }
                }
            }

            // This check runs both for templates and for normal standards. A zero or negative
            // component quantity is allowed only when components are prepared from the warehouse
            // and the correction mode is Skalowane_RW or WłasneRL. Every other combination needs
            // each component that is not marked for deletion to have a positive quantity.
            foreach (var norma in TwId_na_Norma.Values.Where(n => n != null && n.SkladnikiWlasne))
            {
                if (norma != null)
                    if (!(norma.RodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.Wymaga && (norma.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || norma.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale)))
                    {
                        foreach (var skladnik in norma.SkladnikiNormy.Where(s => !s.DoUsuniecia))
                        {
                            // A component without an item is still reported. The message then
                            // leaves the item symbol and name empty.
                            if (skladnik.Ilosc <= 0)
                            {
                                MessageBox.Show(
                                "Składnik: " + (skladnik.TowarGT != null ? skladnik.TowarGT.Symbol + " - " + skladnik.TowarGT.Nazwa : "") + " ma podaną błędną ilość. Ilości składników zero dostępne są tylko dla produkcji z korygowaniem składników niewymagających przygotowania.",
                                "Błędna ilość składnika",
                                MessageBoxButtons.OK, MessageBoxIcon.Error
                            );
                                return;
                            }
                        }
                    }
            }

            // Test-accessory and pallet rules apply to the map for normal standards and to Norma
            // alone for templates. That is why the branches below mirror each other.
            if (!szablon)
            {
                // A test standard may link at most one accessory product that is not marked for
                // deletion and has an item. The message ties this to a product that failed the
                // test. The first offending standard stops the save.
                foreach (var norma_z_id_tw in TwId_na_Norma.Where(x => x.Value != null && x.Value.Testowy && x.Value.PowiazaneKomplety != null && x.Value.PowiazaneKomplety.Count(q => !q.DoUsuniecia && q.RodzajPowiazania == RodzajPowiazania.Wyrob && q.TowarGT != null) > 1).Select(x => x.Value))
                {
                    // The message uses a warning icon, unlike the pallet errors, but it stops the
                    // save in the same way.
                    MessageBox.Show(
                        "Norma testowa: " + norma_z_id_tw.Nazwa + " może zawierać maksymalnie jeden wyrób dodatkowy (nie zdało testu)",
                        "Norma testowa",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning
                    );
                    return;
                }

                // Pallet modes (Palety, PaletyRW) require warehouse preparation and exclude test
                // standards. Templates repeat both rules in the template branch below.
                foreach (var norma in TwId_na_Norma.Values)
                {
                    // Any pallet mode combined with a preparation kind other than Wymaga is
                    // rejected here, before the test-standard rule is looked at for the same
                    // standard.
                    if (norma != null && (norma.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletami || norma.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletamiAdv) && (norma.RodzajPrzygotowania != RodzajPrzygotowania.Wymaga))
                    {
                        MessageBox.Show(
                            "Norma: " + norma.Nazwa + " nie może być przygotowywana przez Magazyniera jeżeli produkowana jest w trybie palet.",
                            "Produkcja paletami z przygotowaniem",
                            MessageBoxButtons.OK, MessageBoxIcon.Error
                        );
                        return;
                    }

                    // A pallet-mode standard that passes the preparation rule is still rejected
                    // when Testowy is set.
                    if (norma != null && (norma.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletami || norma.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletamiAdv) && (norma.Testowy))
                    {
                        MessageBox.Show(
                            "Norma: " + norma.Nazwa + " nie może być testowa jeżeli produkowana jest w trybie palet.",
                            "Produkcja testowa paletami",
                            MessageBoxButtons.OK, MessageBoxIcon.Error
                        );
                        return;
                    }
                }
            }
            else if (szablon)
            {
                // Name and description are taken from the template fields before they are checked.
                // An empty value still leaves Norma changed but unsaved.
                Norma.Nazwa = f_nazwa2.Value;
                // The value from f_nazwa2 is trimmed without a null test, so the field is expected
                // to return a non-null string. A name made only of spaces is rejected.
                if (Norma.Nazwa.Trim() == "")
                {
                    MessageBox.Show("Należy podać nazwę szablonu", "Nazwa szablonu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Symbol holds the template description, taken from f_opis2. It is checked in the
                // same way as the name.
                Norma.Symbol = f_opis2.Value;
                if (Norma.Symbol.Trim() == "")
                {
                    MessageBox.Show("Należy podać opis szablonu", "Opis szablonu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // This is the same accessory count as for normal standards: non-deleted links of
                // kind Wyrob that have an item. Here it is applied to the template itself.
                if (
                    Norma.Testowy
                    &&
                    Norma.PowiazaneKomplety != null
                    &&
                    Norma.PowiazaneKomplety.Count(q => !q.DoUsuniecia && q.RodzajPowiazania == adBazaProdukcja.Encje.RodzajPowiazania.Wyrob && q.TowarGT != null) > 1
                )
                {
                    MessageBox.Show(
                        "Szablon może zawierać maksymalnie jeden wyrób dodatkowy (nie zdało testu)",
                        "Szablon dla Normy testowej",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning
                    );
                    return;
                }

                if (Norma != null && (Norma.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletami || Norma.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletamiAdv) && (Norma.RodzajPrzygotowania != RodzajPrzygotowania.Wymaga))
                {
                    MessageBox.Show(
                        "Norma szablonu nie może być przygotowywana przez Magazyniera jeżeli produkowana jest w trybie palet.",
                        "Produkcja paletami z przygotowaniem",
                        MessageBoxButtons.OK, MessageBoxIcon.Error
                    );
                    return;
                }

                if (Norma != null && (Norma.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletami || Norma.KorygowanieSkladnikow == RodzajKorygowania.ProdukcjaPaletamiAdv) && (Norma.Testowy))
                {
                    MessageBox.Show(
                        "Norma szablonu nie może być testowa jeżeli produkowana jest w trybie palet.",
                        "Produkcja testowa paletami",
                        MessageBoxButtons.OK, MessageBoxIcon.Error
                    );
                    return;
                }
            }

            if (!szablon)
            {
                // Writes happen in the dictionary's enumeration order. A failed write or a failed
                // read of the previous standard stops the pass, and the later standards stay
                // flagged for the next attempt.
                foreach (var norma in TwId_na_Norma.Values)
                {
                    if (norma != null)
                    {
                        // Only standards flagged as changed are written. The flag is cleared right
                        // after a successful write, so if a later standard fails and the user
                        // saves again, the ones already stored are not written twice.
                        if (norma.Zmiany)
                        {
                            // ZapiszNorme receives the selected user from the settings handler. A
                            // false result sends control to the error branch further down.
                            if (Program.BazaProdukcji.ZapiszNorme(norma, Ustawienia.Handler.WybranyUżytkownik))
                            {
                                norma.Zmiany = false;

                                // zlecenia is read only when the lookup returns true, so an empty
                                // array and a failed lookup both skip the question.
                                Zlecenie[] zlecenia;
                                // Order updates are offered only when orders for this item and
                                // variant are found. If that lookup fails, the order step is
                                // skipped quietly and saving continues.
                                if (Zlecenie.Wczytaj_WgIdTwOrazZPrzydzialemWKolejce(out zlecenia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, norma.Id_Tw, norma.WariantNumer))
                                {
                                    // The question is asked once for each saved standard that has
                                    // orders, so saving several changed standards can open several
                                    // prompts in a row.
                                    if (zlecenia.Count() > 0)
                                    {
                                        if (MessageBox.Show(
                                            "Zaktualizować istniejące zlecenia dla normy: " + norma.Nazwa + "?",
                                            "Aktualizacja zleceń",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question
                                        ) == DialogResult.Yes)
                                        {
                                            // second is filled by reference with the previous
                                            // current standard of this item and variant.
                                            NormaProdukcji second = null;

                                            // The previous current standard of this variant is
                                            // passed to the order update window. It is null when
                                            // none exists. A read error here stops the loop, even
                                            // though this standard is already saved.
                                            if (NormaProdukcji.Wczytaj_WgIdTwPOPRZEDNIAAktualna(ref second, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, norma.Id_Tw, norma.WariantNumer))
                                            {
                                                // Both branches open the same update window with the
                                                // saved standard's Id. The first passes null
                                                // explicitly when no previous standard was found.
                                                if (second == null)
                                                    NormyProdukcji.F_AktualizacjaZlecen.PopUp(norma.Id, null);
                                                else
                                                {
                                                    NormyProdukcji.F_AktualizacjaZlecen.PopUp(norma.Id, second);
                                                }
                                            }
                                            else
                                            {
                                                MessageBox.Show("Błąd wczytywania danych z bazy", "Błąd bazy Produkcji", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                return;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A write failure stops the loop. Standards saved earlier in this
                                // pass stay saved, and later ones are not attempted.
                                MessageBox.Show("Błąd zapisu danych do bazy", "Błąd bazy Produkcji", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                        }
                    }
                }

                // The success message is reached only when every flagged standard was written and
                // every requested order update step was read without error.
                MessageBox.Show("Zapisano normy", "Tworzenie normy", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Standard requests are refreshed for every entry in the map, including unchanged
                // and null ones, and only after all writes are done.
                Program.BazaProdukcji.OdswiezProsbyONormy(TwId_na_Norma.Values.ToArray());
                // Setting DialogResult on a form shown modally closes it and returns OK to the
                // caller.
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                // A template is saved without any of the per-item checks above. Only the name,
                // description, accessory and pallet rules apply to it.
                Norma.Zapisz(Program.BazaProdukcji, true);

                MessageBox.Show("Szablon został zapisany", "Tworzenie szablonu", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        #region Stare normy - wczytaj
        /// <summary>
        /// Rows are added in a fixed order. First comes the current standard of this variant, then
        /// the current standards of other variants by ascending variant number, then inactive
        /// versions with the newest first. Row 0 must stay the current variant, because the
        /// correction handler relies on that.
        /// </summary>
        public void WczytajStareNormy2(int id_tw)
        {
            // The grid is cleared first, so calling this again rebuilds the list instead of
            // appending to it.
            f_stareNormy2.Rows.Clear();

            NormaProdukcji[] stare_normy;
            // If reading fails, the grid is left empty, including the row for the current
            // standard.
            if (Program.BazaProdukcji.PobierzStareNormyProdukcji(out stare_normy, id_tw, Norma.WariantNumer))
            {
                // Row 0 takes its id from id_normy_oryginal but its text cells from the edited
                // Norma. Unsaved edits of the name or variant name therefore show in this row.
                f_stareNormy2.Rows.Add(
                        new object[]
                    {
                        id_normy_oryginal,
                        Norma.Symbol + " - " + Norma.Nazwa,
                        Norma.Użytkownik.ToString(),
                        Norma.DataUtworzenia.DataTimePL(),
                        "(aktualna tego wariantu)",
                        Norma.WariantNumer.ToString() + " - " + Norma.WariantNazwa,
                        "(wczytaj)",
                        "(koryguj)"
                    }
                );

                // Entries returned with Aktualna set are labelled as current standards of other
                // variants. For example, variants 3, 1 and 2 are listed as 1, 2, 3.
                foreach (var norma in stare_normy.Where(n => n.Aktualna).OrderBy(n => n.WariantNumer))
                {
                    f_stareNormy2.Rows.Add(
                            new object[]
                        {
                            norma.Id,
                            norma.Symbol + " - " + norma.Nazwa,
                            norma.Użytkownik.ToString(),
                            norma.DataUtworzenia.DataTimePL(),
                            "(aktualna innego wariantu)",
                            norma.WariantNumer.ToString() + " - " + norma.WariantNazwa,
                            "(wczytaj)",
                            "(koryguj)"
                        }
                    );
                }

                // For inactive versions, the fifth column shows the deactivation date instead of a
                // status label.
                foreach (var norma in stare_normy.Where(n => !n.Aktualna).OrderByDescending(n => n.DataUtworzenia))
                {
                    // Older versions are listed newest first by creation date. Their fifth cell
                    // holds DataDeaktywacji formatted by DataTimePL.
                    f_stareNormy2.Rows.Add(
                            new object[]
                        {
                            norma.Id,
                            norma.Symbol + " - " + norma.Nazwa,
                            norma.Użytkownik.ToString(),
                            norma.DataUtworzenia.DataTimePL(),
                            norma.DataDeaktywacji.DataTimePL(),
                            norma.WariantNumer.ToString() + " - " + norma.WariantNazwa,
                            "(wczytaj)",
                            "(koryguj)"
                        }
                    );
                }
            }
        }

        private void f_stare_normy_view_FocusedRowChanged(object sender, global::DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Column10 loads a version into the editor, and Column15 corrects its times. Header clicks
        /// (RowIndex &lt; 0) are ignored. Any exception in either action is reported to the user in
        /// an error message.
        /// </summary>
        private void f_stareNormy2_CellContentClick(object sender, global::System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            // One try block covers both the load and the correction actions, including the nested
            // reload that correction can trigger.
            try
            {
                if (e.ColumnIndex == Column10.Index)
                    if (e.RowIndex >= 0)
                    {
                        // Cell 0 of every row holds a standard id. Row 0 holds the id of the
                        // original current standard, not Norma.Id.
                        var id_normy_wybranej = Convert.ToInt32(f_stareNormy2.Rows[e.RowIndex].Cells[0].Value.NaInt());
                        NormaProdukcji norma_wybrana = null;

                        // A false result shows the read error at the end of this block. A true
                        // result with a null copy does nothing at all.
                        if (Program.BazaProdukcji.PobierzKopieNormyProdukcji(out norma_wybrana, 0, id_normy_wybranej, false))
                        {
                            if (norma_wybrana != null)
                            {
                                // Every standard of this item is read before anything is copied,
                                // so a failed read leaves the editor as it was.
                                NormaProdukcji[] wszystkie;
                                if (!NormaProdukcji.Wczytaj_WgIdTw(out wszystkie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, norma_wybrana.Id_Tw))
                                {
                                    MessageBox.Show("Błąd wczytywania danych z bazy", "Błąd bazy Produkcji", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }

                                // Only the definition fields are copied onto the edited standard.
                                // Its identity, item, variant number and variant name stay as they
                                // were, so loading an older version overwrites the content of the
                                // current variant rather than switching to another one.
                                // Collections such as steps and components are assigned by
                                // reference from the loaded copy.
                                TwId_na_Norma[Norma.Id_Tw].PozycjeNormy = norma_wybrana.PozycjeNormy;
                                // Each line overwrites one setting of the map entry for
                                // Norma.Id_Tw with the value from the loaded copy. Values are
                                // assigned directly, with no checks, so the save-time validation
                                // is what catches bad combinations.
                                TwId_na_Norma[Norma.Id_Tw].CzasSzykowania = norma_wybrana.CzasSzykowania;
                                TwId_na_Norma[Norma.Id_Tw].CzasSprzatania = norma_wybrana.CzasSprzatania;
                                TwId_na_Norma[Norma.Id_Tw].RodzajPrzygotowania = norma_wybrana.RodzajPrzygotowania;
                                TwId_na_Norma[Norma.Id_Tw].DomyslnieUwolniony = norma_wybrana.DomyslnieUwolniony;
                                TwId_na_Norma[Norma.Id_Tw].DomyslnieAkord = norma_wybrana.DomyslnieAkord;
                                TwId_na_Norma[Norma.Id_Tw].RodzajPrzygotowania = norma_wybrana.RodzajPrzygotowania;
                                TwId_na_Norma[Norma.Id_Tw].Testowy = norma_wybrana.Testowy;
                                TwId_na_Norma[Norma.Id_Tw].SkladnikiNormy = norma_wybrana.SkladnikiNormy;
                                TwId_na_Norma[Norma.Id_Tw].KosztyNormy = norma_wybrana.KosztyNormy;
                                TwId_na_Norma[Norma.Id_Tw].PakowaniaWyrobu = norma_wybrana.PakowaniaWyrobu;
                                TwId_na_Norma[Norma.Id_Tw].KorygowanieSkladnikow = norma_wybrana.KorygowanieSkladnikow;
                                TwId_na_Norma[Norma.Id_Tw].SkladnikiWlasne = norma_wybrana.SkladnikiWlasne;
                                TwId_na_Norma[Norma.Id_Tw].DomyslnaBrygada = norma_wybrana.DomyslnaBrygada;
                                TwId_na_Norma[Norma.Id_Tw].Brygady = norma_wybrana.Brygady;
                                TwId_na_Norma[Norma.Id_Tw].PowiazaneKomplety = norma_wybrana.PowiazaneKomplety;
                                TwId_na_Norma[Norma.Id_Tw].DodatkowyOpis = norma_wybrana.DodatkowyOpis;
                                TwId_na_Norma[Norma.Id_Tw].StanMaszyny = norma_wybrana.StanMaszyny;

                                // Assignment settings, document switches, print templates,
                                // document categories, definable documents and measurement
                                // settings are copied by the same direct assignment.
                                TwId_na_Norma[Norma.Id_Tw].AutoPrzydzielanie = norma_wybrana.AutoPrzydzielanie;
                                TwId_na_Norma[Norma.Id_Tw].TrybPrzydzielania = norma_wybrana.TrybPrzydzielania;

                                TwId_na_Norma[Norma.Id_Tw].BezRW = norma_wybrana.BezRW;
                                TwId_na_Norma[Norma.Id_Tw].BezPW = norma_wybrana.BezPW;
                                TwId_na_Norma[Norma.Id_Tw].BezRWodpadow = norma_wybrana.BezRWodpadow;

                                TwId_na_Norma[Norma.Id_Tw].WzorWydruku = norma_wybrana.WzorWydruku;
                                TwId_na_Norma[Norma.Id_Tw].WzorWydrukuPalet = norma_wybrana.WzorWydrukuPalet;

                                // Category and definable-document values are copied as stored ids,
                                // not looked up again.
                                TwId_na_Norma[Norma.Id_Tw].KategoriaDokPW = norma_wybrana.KategoriaDokPW;
                                TwId_na_Norma[Norma.Id_Tw].KategoriaDokRW = norma_wybrana.KategoriaDokRW;
                                TwId_na_Norma[Norma.Id_Tw].KategoriaDokRWo = norma_wybrana.KategoriaDokRWo;

                                TwId_na_Norma[Norma.Id_Tw].DokumentDefiniowalnyPW = norma_wybrana.DokumentDefiniowalnyPW;
                                TwId_na_Norma[Norma.Id_Tw].DokumentDefiniowalnyRW = norma_wybrana.DokumentDefiniowalnyRW;
                                TwId_na_Norma[Norma.Id_Tw].DokumentDefiniowalnyRWo = norma_wybrana.DokumentDefiniowalnyRWo;

                                TwId_na_Norma[Norma.Id_Tw].RejestracjaFaktow = norma_wybrana.RejestracjaFaktow;
                                TwId_na_Norma[Norma.Id_Tw].WagaKosztu = norma_wybrana.WagaKosztu;
                                TwId_na_Norma[Norma.Id_Tw].RodzinaWyrobu = norma_wybrana.RodzinaWyrobu;
                                TwId_na_Norma[Norma.Id_Tw].Usluga = norma_wybrana.Usluga;
                                TwId_na_Norma[Norma.Id_Tw].MnoznikUslugi = norma_wybrana.MnoznikUslugi;
                                TwId_na_Norma[Norma.Id_Tw].IloscEtykiet = norma_wybrana.IloscEtykiet;
                                TwId_na_Norma[Norma.Id_Tw].TrybFaktow = norma_wybrana.TrybFaktow;
                                TwId_na_Norma[Norma.Id_Tw].TrybPomiarow = norma_wybrana.TrybPomiarow;
                                TwId_na_Norma[Norma.Id_Tw].KartaPomiarowa = norma_wybrana.KartaPomiarowa;
                                TwId_na_Norma[Norma.Id_Tw].ParametrPomiaru = norma_wybrana.ParametrPomiaru;
                                TwId_na_Norma[Norma.Id_Tw].PolaDoPomiaru = norma_wybrana.PolaDoPomiaru;

                                ((ComboBox)f_wariant2.ValueControl).Items.Clear();

                                // The combo is rebuilt from every standard of this item: one entry
                                // per variant from 1 up to the highest stored number, plus a new
                                // one. For example, with variants 1 and 3 stored, the items are 1,
                                // 2, 3 and "4 (nowy)".
                                for (int i = 1; i <= (wszystkie.Count() > 0 ? wszystkie.Max(n => n.WariantNumer) : 0); i++)
                                {
                                    ((ComboBox)f_wariant2.ValueControl).Items.Add(i);
                                }
                                ((ComboBox)f_wariant2.ValueControl).Items.Add((wszystkie.Count() > 0 ? wszystkie.Max(n => n.WariantNumer) + 1 : 1).ToString() + " (nowy)");

                                // The combo index is the variant number minus one, so variant 3
                                // selects index 2, the third numeric entry.
                                if (norma_wybrana != null)
                                {
                                    ((ListControl)f_wariant2.ValueControl).SelectedIndex = norma_wybrana.WariantNumer - 1;
                                    // Setting the variant name field raises its change handler,
                                    // which writes the name back and flags the standard only if
                                    // that field is editable.
                                    f_nazwaWariantu.Value = norma_wybrana.WariantNazwa;
                                }
                                else
                                {
                                    ((ListControl)f_wariant2.ValueControl).SelectedIndex = 0;
                                    // The default name Podstawowy is used together with the first
                                    // combo entry.
                                    f_nazwaWariantu.Value = "Podstawowy";
                                }

                                // The standard is marked as changed only while the history grid is
                                // enabled, so the save loop picks it up. Otherwise the loaded data
                                // is shown but not saved.
                                if (f_stareNormy2.Enabled)
                                {
                                    // Both Norma and the map entry for its item are flagged, so
                                    // the save loop sees the change through TwId_na_Norma.
                                    Norma.Zmiany = true;
                                    TwId_na_Norma[Norma.Id_Tw].Zmiany = true;
                                }

                                // Focusing the first node and calling the handler directly
                                // refreshes the detail controls from the newly copied values. The
                                // handler receives null arguments here.
                                if (f_tree.Nodes.Count > 0)
                                {
                                    f_tree.FocusedNode = f_tree.Nodes.FirstNode;
                                    f_tree_FocusedNodeChanged(null, null);
                                }
                            }
                        }
                        else
                        {
                            // This branch handles only a false result from
                            // PobierzKopieNormyProdukcji. Exceptions go to the catch at the end.
                            MessageBox.Show("Błąd wczytywania danych z bazy", "Błąd bazy Produkcji", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                // Correcting times needs the Montazysta module. Unlike the load column, this reads
                // the stored standard by id and does not copy it into the editor.
                if (e.ColumnIndex == Column15.Index)
                    if (e.RowIndex >= 0)
                        if (Ustawienia.Handler.WybranyUżytkownik != null && Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Technolog))
                        {
                            // The id is read from cell 0 in the same way as for loading, so row 0
                            // again gives id_normy_oryginal.
                            var id_normy_wybranej = Convert.ToInt32(f_stareNormy2.Rows[e.RowIndex].Cells[0].Value.NaInt());
                            NormaProdukcji norma_wybrana = null;

                            // This read is silent on failure. A false result or a null standard
                            // simply ends the click without a message.
                            if (NormaProdukcji.Wczytaj(out norma_wybrana, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, id_normy_wybranej, false))
                            {
                                if (norma_wybrana != null)
                                {
                                    // Only an OK result from the correction window leads on to the
                                    // reload of row 0. Cancelling leaves the editor untouched.
                                    if (NormyProdukcji.F_KorygowanieCzasow.PopUp(norma_wybrana) == DialogResult.OK)
                                    {
                                        // Row 0 is always the current standard of this variant, as
                                        // added first by WczytajStareNormy2. After its times are
                                        // corrected, the load handler is run again for the same
                                        // row so the editor shows the corrected data.
                                        if (e.RowIndex == 0)
                                            f_stareNormy2_CellContentClick(null, new DataGridViewCellEventArgs(Column10.Index, e.RowIndex));
                                    }
                                }
                            }
                        }
            }
            catch (Exception ex)
            {
                // Exceptions from the reads, the copying or the recursive reload are reported here
                // with their message, and the form stays open.
                MessageBox.Show("Błąd wczytywania danych z bazy: " + ex.Message, "Błąd bazy Produkcji", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each shortcut calls the matching button handler. Each handler tests its own button's
        /// Enabled state, so a disabled button also blocks its shortcut.
        /// </summary>
        private void f_pozycje_KeyDown(object sender, global::System.Windows.Forms.KeyEventArgs e)
        {
            // Ctrl with numeric-pad plus or minus adds or removes a step, and Ctrl with an arrow
            // key moves it up or down.
            if (e.Control && e.KeyCode == Keys.Add)
                f_add_Click(sender, e);
            // Every key test is separate, but KeyCode holds a single key, so at most one handler
            // runs per key press.
            if (e.Control && e.KeyCode == Keys.Subtract)
                d_del_Click(sender, e);
            if (e.Control && e.KeyCode == Keys.Up)
                f_up_Click(sender, e);
            if (e.Control && e.KeyCode == Keys.Down)
                f_down_Click(sender, e);
        }

        /// <summary>
        /// The edited value applies to the standard of the selected tree entry. It is written only
        /// while the control is enabled, so values set from code when the control is disabled do
        /// not mark it as changed. The value is truncated to whole units.
        /// </summary>
        private void f_czasSzykowanie_ValueChanged(object sender, EventArgs e)
        {
            // A kit with a null map entry has no standard to edit, and the new value is then
            // ignored.
            if (TwId_na_Norma[((IEncja)Wybrany).Id] != null)
                if (f_czasSzykowanie.Enabled)
                {
                    // The cast drops the fraction, so a control value of 12.7 is stored as 12.
                    TwId_na_Norma[((IEncja)Wybrany).Id].CzasSzykowania = (int)f_czasSzykowanie.Value;
                    TwId_na_Norma[((IEncja)Wybrany).Id].Zmiany = true;
                }
        }

        private void f_czasSprzatanie_ValueChanged(object sender, EventArgs e)
        {
            if (TwId_na_Norma[((IEncja)Wybrany).Id] != null)
                if (f_czasSprzatanie.Enabled)
                {
                    // Cleanup time follows the same rules as setup time: null entries are ignored,
                    // the value is written only while enabled, and it is truncated to whole units.
                    TwId_na_Norma[((IEncja)Wybrany).Id].CzasSprzatania = (int)f_czasSprzatanie.Value;
                    TwId_na_Norma[((IEncja)Wybrany).Id].Zmiany = true;
                }
        }

        /// <summary>
        /// All standard locks held by this user's session are released on every close, whether
        /// saved or cancelled.
        /// </summary>
        private void F_NormaProdukcji_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The release call receives all three database handles, the standard object type and
            // the currently selected user.
            Blokada.ZdejmijWszystkieBlokadyTypuUzytkownikaSesji(
                Program.BazaProdukcji,
                Program.BazaMagazyn,
                Program.BazaKadry,
                TypObiektu.NormaProdukcji,
                Ustawienia.Handler.WybranyUżytkownik
            );
        }

        private void f_wariantNumer_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null map entry for the selected kit leaves the variant number unchanged.
            if (TwId_na_Norma[((IEncja)Wybrany).Id] != null)
                if (!f_wariant2.ReadOnly)
                {
                    // This is the inverse of the 1-based mapping used when the combo is filled.
                    // Picking index 2 sets variant number 3, and picking the "(nowy)" entry gives
                    // one past the highest stored variant. It only applies while the control is
                    // editable, so filling the combo from code while it is read-only does not mark
                    // the standard as changed.
                    TwId_na_Norma[((IEncja)Wybrany).Id].WariantNumer = ((ListControl)f_wariant2.ValueControl).SelectedIndex + 1;
                    TwId_na_Norma[((IEncja)Wybrany).Id].Zmiany = true;
                }
        }
            #region Edycja normy wybranego kompletu
        /// <summary>The norm of the kit chosen in the tree, or null when it has none.</summary>
        private NormaProdukcji NormaWybranego
        {
            // TryGetValue keeps a missing key from throwing, and a key whose value is null also
            // gives null. Every handler below then returns early.
            get { return Wybrany != null && TwId_na_Norma != null && TwId_na_Norma.TryGetValue(Wybrany.Id, out var n) ? n : null; }
        }

        /// <summary>The entity in cell 0 of the grid's selected row, if it is of type T.</summary>
        private static T Zaznaczony<T>(DataGridView grid) where T : class
        {
            // Selected rows take priority over the current row. For example, with no rows
            // selected, the row of the current cell is used. A cell 0 holding another type gives
            // null.
            return grid.SelectedRows.Count > 0 ? grid.SelectedRows[0].Cells[0].Value as T : (grid.CurrentRow != null ? grid.CurrentRow.Cells[0].Value as T : null);
        }

        /// <summary>
        /// The item picker is opened for the given kind, and its third argument is true only when
        /// Komplet is asked for. Any result other than OK returns null, and the using block
        /// disposes the picker either way.
        /// </summary>
        private ITowarERP WybierzTowar(RodzajTowaruERP rodzaj)
        {
            using (var form = new adKontrolkiADVv2.adWybierzTowar())
            {
                if (form.PopUp(rodzaj, 0, rodzaj == RodzajTowaruERP.Komplet) == DialogResult.OK)
                    return form.Value_Towar;
            }
            return null;
        }

        /// <summary>
        /// The new step number is one past the highest active number. For example, active numbers
        /// 1, 2 and 4 give 5, and no active steps give 1. Flagged steps are ignored, so their
        /// numbers can be reused.
        /// </summary>
        private void f_add_Click(object sender, EventArgs e)
        {
            var norma = NormaWybranego;
            if (norma == null || tylko_podglad || !f_add.Enabled) return;
            var aktywne = norma.PozycjeNormy.Where(p => !p.DoUsuniecia).ToList();
            // Id 0 marks the step as unstored. The delete handler relies on this to drop the step
            // from the list outright instead of flagging it.
            norma.PozycjeNormy.Add(new PozycjaNormy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
            {
                Id = 0,
                Id_Tw = Wybrany.Id,
                Numer = aktywne.Count > 0 ? aktywne.Max(p => p.Numer) + 1 : 1,
                Opis = "",
                Czas = 0,
                Symbol = Wybrany.Symbol
            });
            norma.Zmiany = true;
            OdswiezPozycjeNormy(Wybrany, true, true);
        }

        /// <summary>
        /// A step that is not in the chosen standard's own list is ignored, even when its row is
        /// selected in the grid.
        /// </summary>
        private void d_del_Click(object sender, EventArgs e)
        {
            var norma = NormaWybranego;
            var pozycja = Zaznaczony<PozycjaNormy>(f_pozycje);
            if (norma == null || pozycja == null || tylko_podglad || !f_del.Enabled || !norma.PozycjeNormy.Contains(pozycja)) return;
            // An unstored step is removed from the list. A stored step stays in the list with
            // DoUsuniecia set, so the save can delete it.
            if (pozycja.Id == 0) norma.PozycjeNormy.Remove(pozycja);
            else pozycja.DoUsuniecia = true;
            // The remaining steps are numbered again from 1.
            int numer = 1;
            // For example, active steps 1, 3 and 4 left after deleting step 2 become 1, 2 and 3.
            // This keeps the numbers contiguous, which the neighbour lookup in PrzesunPozycje
            // depends on.
            foreach (var p in norma.PozycjeNormy.Where(p => !p.DoUsuniecia).OrderBy(p => p.Numer))
                p.Numer = numer++;
            norma.Zmiany = true;
            OdswiezPozycjeNormy(Wybrany, true, false);
        }

        /// <summary>
        /// The chosen step swaps numbers with the active step whose number differs by kierunek. For
        /// example, moving step 3 by -1 gives its neighbour number 3 and the step number 2.
        /// </summary>
        private void PrzesunPozycje(int kierunek)
        {
            var norma = NormaWybranego;
            var pozycja = Zaznaczony<PozycjaNormy>(f_pozycje);
            if (norma == null || pozycja == null || tylko_podglad || !norma.PozycjeNormy.Contains(pozycja)) return;
            var sasiad = norma.PozycjeNormy.Where(p => !p.DoUsuniecia && p.Numer == pozycja.Numer + kierunek).FirstOrDefault();
            // There is no neighbour when the first step moves up or the last step moves down, and
            // then nothing changes.
            if (sasiad == null) return;
            sasiad.Numer = pozycja.Numer;
            pozycja.Numer += kierunek;
            norma.Zmiany = true;
            OdswiezPozycjeNormy(Wybrany, true, false);
        }

        private void f_up_Click(object sender, EventArgs e)
        {
            // -1 moves the step towards number 1, and 1 moves it towards the end.
            if (f_up.Enabled) PrzesunPozycje(-1);
        }

        private void f_down_Click(object sender, EventArgs e)
        {
            if (f_down.Enabled) PrzesunPozycje(1);
        }

        /// <summary>
        /// The description and time of a step of the chosen kit's norm are edited in place; the time is
        /// shown as hh:mm:ss and kept in minutes.
        /// </summary>
        private void f_pozycje_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            var norma = NormaWybranego;
            // Header rows have a negative index and are ignored, and so is a kit without a
            // standard.
            if (norma == null || e.RowIndex < 0) return;
            // Cell 0 of each row holds the step object itself. Rows whose step is not in the
            // chosen standard's list are left alone.
            var pozycja = f_pozycje.Rows[e.RowIndex].Cells[0].Value as PozycjaNormy;
            if (pozycja == null || !norma.PozycjeNormy.Contains(pozycja)) return;
            object wartosc = f_pozycje.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (e.ColumnIndex == Column8.Index)
                pozycja.Opis = wartosc == null ? "" : wartosc.ToString();
            else if (e.ColumnIndex == Column3.Index)
            {
                TimeSpan czas;
                // A TimeSpan cell value is used as it is. Otherwise the text is parsed, and text
                // that does not parse leaves the step unchanged and unflagged.
                if (wartosc is TimeSpan) czas = (TimeSpan)wartosc;
                else if (!TimeSpan.TryParse(wartosc == null ? "" : wartosc.ToString(), out czas)) return;
                // For example, 01:30:00 is stored as 90 minutes and 00:00:30 as 0.5.
                pozycja.Czas = (decimal)czas.TotalMinutes;
                OdswiezSume();
            }
            else return;
            // Only the description and time columns reach this line, because other columns return
            // before it. Edits in other columns never flag the standard.
            norma.Zmiany = true;
        }

        /// <summary>Shows the total time of the steps listed (with the sub-kits' steps, setup and cleanup).</summary>
        private void OdswiezSume()
        {
            // Column 4 holds each row's time. Cells that do not hold a TimeSpan add nothing to the
            // total.
            TimeSpan suma = TimeSpan.Zero;
            foreach (DataGridViewRow row in f_pozycje.Rows)
                if (row.Cells[4].Value is TimeSpan) suma += (TimeSpan)row.Cells[4].Value;
            // Hours come from TotalHours, so totals past a day keep counting. For example, 26.5
            // hours is shown as 26:30:00.
            f_sumaCzasow.Text = "Suma czasów: " + ((int)suma.TotalHours).ToString("00") + suma.ToString(@"\:mm\:ss");
        }

        /// <summary>
        /// Lists the active fields of the chosen norm's measurement card; a field is measured when the
        /// norm lists it in PolaDoPomiaru.
        /// </summary>
        private void PokazDaneKarty()
        {
            // The grid is cleared first, so a standard without a card or without field definitions
            // ends with an empty grid.
            f_polaPomiaru.Rows.Clear();
            var norma = NormaWybranego;
            if (norma == null || norma.KartaPomiarowa == null || norma.KartaPomiarowa.DefinicjaPol == null || norma.KartaPomiarowa.DefinicjaPol.Pola == null) return;
            // The grid is disabled while rows are added, so any CellValueChanged raised during
            // filling fails the handler's Enabled test. The earlier state is restored afterwards.
            bool wlaczona = f_polaPomiaru.Enabled;
            f_polaPomiaru.Enabled = false;
            foreach (var pole in norma.KartaPomiarowa.DefinicjaPol.Pola.Where(p => p != null && p.Aktywne).OrderBy(p => p.Kolejnosc))
                f_polaPomiaru.Rows.Add(new object[] { pole, norma.PolaDoPomiaru != null && norma.PolaDoPomiaru.Any(q => !q.DoUsuniecia && q.NumerPola == pole.Index), pole.Nazwa, pole.Widocznosc.ToString() });
            f_polaPomiaru.Enabled = wlaczona;
        }

        private void f_polaPomiaru_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            var norma = NormaWybranego;
            // Only the check-box column of an enabled grid is handled, so filling the grid and
            // changes to other columns are ignored.
            if (norma == null || e.RowIndex < 0 || e.ColumnIndex != Column29.Index || !f_polaPomiaru.Enabled) return;
            var pole = f_polaPomiaru.Rows[e.RowIndex].Cells[0].Value as PoleWlasne;
            if (pole == null) return;
            if (norma.PolaDoPomiaru == null) norma.PolaDoPomiaru = new System.Collections.Generic.List<PolePomiaru>();
            // A null or non-bool cell value counts as unchecked.
            bool mierzone = f_polaPomiaru.Rows[e.RowIndex].Cells[e.ColumnIndex].Value is bool b && b;
            var istniejace = norma.PolaDoPomiaru.Where(q => !q.DoUsuniecia && q.NumerPola == pole.Index).ToList();
            // A new entry is added only when no active entry exists for the field, so checking the
            // box twice does not create duplicates.
            if (mierzone && istniejace.Count == 0)
                norma.PolaDoPomiaru.Add(new PolePomiaru(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, NumerPola = pole.Index, TypPolaPomiaru = TypPolaPomiaru.NONE, KartaPomiarowa = norma.KartaPomiarowa, Norma = norma });
            if (!mierzone)
                foreach (var q in istniejace)
                {
                    // An unchecked field follows the removal rule for each of its active entries:
                    // unstored entries are removed, and stored ones are flagged.
                    if (q.Id == 0) norma.PolaDoPomiaru.Remove(q);
                    else q.DoUsuniecia = true;
                }
            norma.Zmiany = true;
        }

        /// <summary>A grid that cannot be edited is shown greyed.</summary>
        private void f_polaPomiaru_EnabledChanged(object sender, EventArgs e)
        {
            f_polaPomiaru.DefaultCellStyle.BackColor = f_polaPomiaru.Enabled ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control;
        }

        private void f_skladniki_EnabledChanged(object sender, EventArgs e)
        {
            f_skladniki.DefaultCellStyle.BackColor = f_skladniki.Enabled ? System.Drawing.SystemColors.Window : System.Drawing.SystemColors.Control;
        }

        /// <summary>A check box in a grid is committed as soon as it is clicked.</summary>
        private void f_siatka_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing at once makes CellValueChanged fire on the click. Without it, a check-box
            // change would reach the handlers only when the cell loses focus.
            var grid = (DataGridView)sender;
            if (grid.IsCurrentCellDirty && grid.CurrentCell is DataGridViewCheckBoxCell)
                grid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void f_karta_ValueControl_DoubleClick(object sender, EventArgs e)
        {
            var norma = NormaWybranego;
            // The card can be changed only while the fields grid is enabled and the form is not in
            // view-only mode.
            if (norma == null || tylko_podglad || !f_polaPomiaru.Enabled) return;
            using (var f = new NormyProdukcji.F_WybierzKarte())
            {
                if (f.PopUp() != DialogResult.OK || f.Value_Karta == null) return;
                // Existing measurement fields are dropped before the new card is assigned, because
                // their NumerPola values index the previous card's fields.
                UsunPolaPomiaru(norma);
                norma.KartaPomiarowa = f.Value_Karta;
                norma.Zmiany = true;
                f_karta.Value = f.Value_Karta.Nazwa;
                // The parameter field becomes editable only once a card is set, and the parameter
                // handler also requires a card.
                f_kartaParametr1.ReadOnly = false;
                PokazDaneKarty();
            }
        }

        private void f_kartaUsun_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var norma = NormaWybranego;
            if (norma == null || tylko_podglad || !f_polaPomiaru.Enabled) return;
            // Removing the card drops every measurement field, clears the parameter text and shows
            // the parameter as 0 in a read-only field.
            UsunPolaPomiaru(norma);
            norma.KartaPomiarowa = null;
            norma.ParametrPomiaru = "";
            norma.Zmiany = true;
            f_karta.Value = "(brak)";
            f_kartaParametr1.Value = 0m;
            f_kartaParametr1.ReadOnly = true;
            f_polaPomiaru.Rows.Clear();
        }

        private static void UsunPolaPomiaru(NormaProdukcji norma)
        {
            if (norma.PolaDoPomiaru == null) return;
            // Unstored entries are removed first, so the loop after this flags only stored entries
            // for deletion.
            norma.PolaDoPomiaru.RemoveAll(q => q.Id == 0);
            foreach (var q in norma.PolaDoPomiaru) q.DoUsuniecia = true;
        }

        private void f_kartaParametr1_ValueControl_ValueChanged(object sender, EventArgs e)
        {
            var norma = NormaWybranego;
            // When the card is removed, KartaPomiarowa is cleared before the parameter is reset to
            // 0. This handler therefore returns at that reset and does not write the 0 back.
            if (norma == null || f_kartaParametr1.ReadOnly || norma.KartaPomiarowa == null) return;
            // The parameter is stored as the number's text, for example 2.5 becomes its ToString
            // form.
            norma.ParametrPomiaru = f_kartaParametr1.Value.ToString();
            norma.Zmiany = true;
        }

        private void f_dodatkoweUwagi_TextChanged(object sender, EventArgs e)
        {
            var norma = NormaWybranego;
            // While the notes box is read-only, text set from code does not change the standard.
            if (norma == null || f_dodatkoweUwagi.ReadOnly) return;
            norma.DodatkowyOpis = f_dodatkoweUwagi.Text;
            norma.Zmiany = true;
        }

        /// <summary>The norm to change from a list field: only while the field is editable and not being filled.</summary>
        private NormaProdukcji NormaDoZmiany(adKontrolki.Layout.adPoleList pole)
        {
            // A null SelectedItem covers an emptied or refilled list. Disabled or read-only fields
            // also yield no standard, so filling the list from code does not flag it.
            return pole.Enabled && !pole.ReadOnly && pole.ValueControl.SelectedItem != null ? NormaWybranego : null;
        }

        private void f_rodzaj2_ValueControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            var norma = NormaDoZmiany(f_rodzaj2);
            if (norma == null) return;
            // The selected text is compared with GetNapis of each enum value. The first match is
            // stored, and no match leaves the standard unchanged.
            foreach (RodzajPrzygotowania r in Enum.GetValues(typeof(RodzajPrzygotowania)))
                if (ExRodzajPrzygotowania.GetNapis(r) == f_rodzaj2.ValueControl.SelectedItem.ToString()) { norma.RodzajPrzygotowania = r; norma.Zmiany = true; break; }
        }

        private void f_autoPrzydzielanie_ValueControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            var norma = NormaDoZmiany(f_autoPrzydzielanie);
            // The item must be a Tuple2 whose second value is the assignment kind. Other items,
            // such as plain text, are ignored.
            if (norma == null || !(f_autoPrzydzielanie.ValueControl.SelectedItem is Tuple2<string, RodzajAutoPrzydzielania> rodzaj)) return;
            norma.AutoPrzydzielanie = rodzaj.Item2;
            norma.Zmiany = true;
        }

        private void f_rodzajPrzydzielania_ValueControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            var norma = NormaDoZmiany(f_rodzajPrzydzielania);
            if (norma == null) return;
            // Assignment modes are matched by their GetNapis text in the same way as preparation
            // kinds.
            foreach (TrybAutoPrzydzielania t in Enum.GetValues(typeof(TrybAutoPrzydzielania)))
                if (ExRodzajPrzygotowania.GetNapis(t) == f_rodzajPrzydzielania.ValueControl.SelectedItem.ToString()) { norma.TrybPrzydzielania = t; norma.Zmiany = true; break; }
        }

        /// <summary>f_ZPc: the registration of facts.</summary>
        private void adPoleList1_ValueControl_SelectedIndexChanged_2(object sender, EventArgs e)
        {
            var norma = NormaDoZmiany(f_ZPc);
            if (norma == null) return;
            // Fact registration uses the same text match over the RejestracjaFaktow values.
            foreach (RejestracjaFaktow r in Enum.GetValues(typeof(RejestracjaFaktow)))
                if (ExRodzajPrzygotowania.GetNapis(r) == f_ZPc.ValueControl.SelectedItem.ToString()) { norma.RejestracjaFaktow = r; norma.Zmiany = true; break; }
        }

        /// <summary>f_wzorWP: the print template of the production result.</summary>
        private void adPoleList1_ValueControl_SelectedIndexChanged_3(object sender, EventArgs e)
        {
            var norma = NormaDoZmiany(f_wzorWP);
            // The list holds pairs of display text and template, and only the template is stored.
            if (norma == null || !(f_wzorWP.ValueControl.SelectedItem is Tuple2<string, WzorWydruku> wzor)) return;
            norma.WzorWydruku = wzor.Item2;
            norma.Zmiany = true;
        }

        /// <summary>f_wzorPalety: the print template of the pallet label.</summary>
        private void adPoleList2_ValueControl_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            var norma = NormaDoZmiany(f_wzorPalety);
            if (norma == null || !(f_wzorPalety.ValueControl.SelectedItem is Tuple2<string, WzorWydruku> wzor)) return;
            norma.WzorWydrukuPalet = wzor.Item2;
            norma.Zmiany = true;
        }

        /// <summary>The correction kind decides which packaging and pallet fields are shown, so the tabs are shown again.</summary>
        private void f_korygowanieSkladnikow_ValueControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            var norma = NormaDoZmiany(f_korygowanieSkladnikow);
            if (norma == null) return;
            foreach (RodzajKorygowania r in Enum.GetValues(typeof(RodzajKorygowania)))
                if (ExRodzajPrzygotowania.GetNapis(r) == f_korygowanieSkladnikow.ValueControl.SelectedItem.ToString())
                {
                    // Selecting the kind that is already set returns before anything is flagged or
                    // refreshed.
                    if (norma.KorygowanieSkladnikow == r) return;
                    norma.KorygowanieSkladnikow = r;
                    norma.Zmiany = true;
                    // BeginInvoke queues the refresh until the current selection event has
                    // finished. Before the window handle exists, the refresh runs at once.
                    if (IsHandleCreated) BeginInvoke(new Action(() => OdswiezPozycjeNormy(Wybrany, true, false)));
                    else OdswiezPozycjeNormy(Wybrany, true, false);
                    break;
                }
        }

        /// <summary>
        /// Any item that is not a category, including null, gives 0.
        /// </summary>
        private static int IdKategorii(object item) { return item is IKategoriaERP k ? k.Id : 0; }
        /// <summary>
        /// Any item that is not a definable document, including null, gives 0.
        /// </summary>
        private static int IdDokumentu(object item) { return item is IDokumentDefiniowalnyERP d ? d.Id : 0; }

        /// <summary>f_kategoriaRW.</summary>
        private void adPoleList1_ValueControl_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            var norma = NormaDoZmiany(f_kategoriaRW);
            if (norma == null) return;
            // The category is stored as an id taken from the selected list item.
            norma.KategoriaDokRW = IdKategorii(f_kategoriaRW.ValueControl.SelectedItem);
            norma.Zmiany = true;
        }

        /// <summary>f_kategoriaPW.</summary>
        private void adPoleList2_ValueControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            var norma = NormaDoZmiany(f_kategoriaPW);
            if (norma == null) return;
            // The receipt-side category uses the same id rule.
            norma.KategoriaDokPW = IdKategorii(f_kategoriaPW.ValueControl.SelectedItem);
            norma.Zmiany = true;
        }

        /// <summary>f_kategoriaRWo.</summary>
        private void adPoleList3_ValueControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            var norma = NormaDoZmiany(f_kategoriaRWo);
            if (norma == null) return;
            // The RWo category uses the same id rule.
            norma.KategoriaDokRWo = IdKategorii(f_kategoriaRWo.ValueControl.SelectedItem);
            norma.Zmiany = true;
        }

        /// <summary>f_definiowalnyRW.</summary>
        private void adPoleList4_ValueControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            var norma = NormaDoZmiany(f_definiowalnyRW);
            if (norma == null) return;
            // Definable documents are stored as ids, with 0 for an item of another type.
            norma.DokumentDefiniowalnyRW = IdDokumentu(f_definiowalnyRW.ValueControl.SelectedItem);
            norma.Zmiany = true;
        }

        /// <summary>f_definiowalnyPW.</summary>
        private void adPoleList5_ValueControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            var norma = NormaDoZmiany(f_definiowalnyPW);
            if (norma == null) return;
            // The PW definable document uses the same id rule.
            norma.DokumentDefiniowalnyPW = IdDokumentu(f_definiowalnyPW.ValueControl.SelectedItem);
            norma.Zmiany = true;
        }

        /// <summary>f_definiowalnyRWo.</summary>
        private void adPoleList6_ValueControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            var norma = NormaDoZmiany(f_definiowalnyRWo);
            if (norma == null) return;
            // The RWo definable document uses the same id rule.
            norma.DokumentDefiniowalnyRWo = IdDokumentu(f_definiowalnyRWo.ValueControl.SelectedItem);
            norma.Zmiany = true;
        }

        private void f_rodzinaWyrobu_ValueControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            var norma = NormaDoZmiany(f_rodzinaWyrobu);
            if (norma == null) return;
            // A selected item that is not an ICechaTowaruERP gives null, which clears the family.
            norma.RodzinaWyrobu = f_rodzinaWyrobu.ValueControl.SelectedItem as ICechaTowaruERP;
            norma.Zmiany = true;
        }

        private void f_domyslnaBrygada_ValueControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            var norma = NormaDoZmiany(f_domyslnaBrygada);
            if (norma == null) return;
            // A selected item that is not a Stanowisko gives null, which clears the default team.
            norma.DomyslnaBrygada = f_domyslnaBrygada.ValueControl.SelectedItem as Stanowisko;
            norma.Zmiany = true;
        }

        /// <summary>The norm to change from a check box or text field: only while the field is editable.</summary>
        private NormaProdukcji NormaDoZmiany(Control pole, bool tylkoDoOdczytu)
        {
            // This overload checks only Enabled and the read-only flag passed in by the caller.
            return pole.Enabled && !tylkoDoOdczytu ? NormaWybranego : null;
        }

        private void f_montazBezRW_ValueControl_EditValueChanged(object sender, EventArgs e)
        {
            // false is passed as the read-only flag, so only the control's Enabled state decides
            // whether the edit is applied.
            var norma = NormaDoZmiany(f_montazBezRW, false);
            if (norma == null) return;
            norma.BezRW = f_montazBezRW.Value;
            norma.Zmiany = true;
        }

        private void f_montazBezPW_ValueControl_EditValueChanged(object sender, EventArgs e)
        {
            var norma = NormaDoZmiany(f_montazBezPW, false);
            if (norma == null) return;
            norma.BezPW = f_montazBezPW.Value;
            norma.Zmiany = true;
        }

        private void f_montazBezRWodrzutow_ValueControl_EditValueChanged(object sender, EventArgs e)
        {
            var norma = NormaDoZmiany(f_montazBezRWodrzutow, false);
            if (norma == null) return;
            norma.BezRWodpadow = f_montazBezRWodrzutow.Value;
            norma.Zmiany = true;
        }

        /// <summary>Own components are edited in the list; otherwise the list follows the ERP kit.</summary>
        private void f_alternatywneSkladniki_ValueControl_EditValueChanged(object sender, EventArgs e)
        {
            // The read-only flag of the check box is passed in, so values set while it is
            // read-only are not applied.
            var norma = NormaDoZmiany(f_alternatywneSkladniki, f_alternatywneSkladniki.ReadOnly);
            if (norma == null) return;
            norma.SkladnikiWlasne = f_alternatywneSkladniki.Value;
            norma.Zmiany = true;
            // The component grid and its buttons follow the check box and stay off in view-only
            // mode.
            f_skladniki.Enabled = f_alternatywneSkladniki.Value && !tylko_podglad;
            f_addSkladnik.Enabled = f_alternatywneSkladniki.Value && !tylko_podglad;
            f_subSkladnik.Enabled = f_alternatywneSkladniki.Value && !tylko_podglad;
            f_rozbijKomplet.Enabled = f_alternatywneSkladniki.Value && !tylko_podglad;
            f_rozbijKomplety.Enabled = f_alternatywneSkladniki.Value && !tylko_podglad;
        }

        private void f_zwolniony2_ValueControl_EditValueChanged(object sender, EventArgs e)
        {
            var norma = NormaDoZmiany(f_zwolniony2, f_zwolniony2.ReadOnly);
            if (norma == null) return;
            norma.DomyslnieUwolniony = f_zwolniony2.Value;
            norma.Zmiany = true;
        }

        private void f_akordowy2_ValueControl_EditValueChanged(object sender, EventArgs e)
        {
            var norma = NormaDoZmiany(f_akordowy2, f_akordowy2.ReadOnly);
            if (norma == null) return;
            norma.DomyslnieAkord = f_akordowy2.Value;
            norma.Zmiany = true;
        }

        private void f_testowy2_ValueControl_EditValueChanged(object sender, EventArgs e)
        {
            var norma = NormaDoZmiany(f_testowy2, f_testowy2.ReadOnly);
            if (norma == null) return;
            norma.Testowy = f_testowy2.Value;
            norma.Zmiany = true;
        }

        private void f_stanMaszyny_ValueControl_EditValueChanged(object sender, EventArgs e)
        {
            var norma = NormaDoZmiany(f_stanMaszyny, f_stanMaszyny.ReadOnly);
            if (norma == null) return;
            norma.StanMaszyny = f_stanMaszyny.Value;
            norma.Zmiany = true;
        }

        private void f_nazwaWariantu_ValueControl_EditValueChanged(object sender, EventArgs e)
        {
            var norma = NormaDoZmiany(f_nazwaWariantu, f_nazwaWariantu.ReadOnly);
            if (norma == null) return;
            norma.WariantNazwa = f_nazwaWariantu.Value;
            norma.Zmiany = true;
        }

        private void f_uslugaMnoznik_ValueControl_ValueChanged(object sender, EventArgs e)
        {
            var norma = NormaDoZmiany(f_uslugaMnoznik, f_uslugaMnoznik.ReadOnly);
            if (norma == null) return;
            norma.MnoznikUslugi = f_uslugaMnoznik.Value;
            norma.Zmiany = true;
        }

        private void f_wartoscWyrobu_ValueControl_ValueChanged(object sender, EventArgs e)
        {
            var norma = NormaDoZmiany(f_wartoscWyrobu, f_wartoscWyrobu.ReadOnly);
            if (norma == null) return;
            norma.WagaKosztu = f_wartoscWyrobu.Value;
            norma.Zmiany = true;
        }

        /// <summary>Limiting to teams off clears every team's permission.</summary>
        private void f_zawezBrygady_ValueControl_EditValueChanged(object sender, EventArgs e)
        {
            var norma = NormaDoZmiany(f_zawezBrygady, f_zawezBrygady.ReadOnly);
            if (norma == null) return;
            // Turning the limit off clears every team's Dozwolona flag. Turning it on changes no
            // flags and only enables the grid.
            if (!f_zawezBrygady.Value)
            {
                foreach (var brygada in norma.Brygady) brygada.Dozwolona = false;
                // Cell 2 of each team row is set to match the cleared flags.
                foreach (DataGridViewRow row in f_brygady.Rows) row.Cells[2].Value = false;
                norma.Zmiany = true;
            }
            f_brygady.Enabled = f_zawezBrygady.Value && !tylko_podglad;
        }

        private void f_brygady_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            var norma = NormaWybranego;
            // Only the permission column of an enabled grid is handled, so rows filled while the
            // grid is disabled do not flag the standard.
            if (norma == null || e.RowIndex < 0 || e.ColumnIndex != Column34.Index || !f_brygady.Enabled) return;
            if (f_brygady.Rows[e.RowIndex].Cells[0].Value is BrygadaNormy brygada)
            {
                // A null or non-bool value leaves the team not allowed.
                brygada.Dozwolona = f_brygady.Rows[e.RowIndex].Cells[e.ColumnIndex].Value is bool b && b;
                norma.Zmiany = true;
            }
        }

        /// <summary>The quantity of an own component is edited in place.</summary>
        private void f_skladniki_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            var norma = NormaWybranego;
            if (norma == null || e.RowIndex < 0 || e.ColumnIndex != dataGridViewTextBoxColumn3.Index || !f_skladniki.Enabled) return;
            if (f_skladniki.Rows[e.RowIndex].Cells[0].Value is SkladnikNormy skladnik)
            {
                // NaDecimal converts the edited cell value before it is stored as the quantity.
                skladnik.Ilosc = f_skladniki.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.NaDecimal();
                norma.Zmiany = true;
            }
        }

        private void DodajSkladnik(NormaProdukcji norma, ITowarERP towar, decimal ilosc)
        {
            // A component added here starts unstored (Id 0), of kind Zwykly, with variant 0 and an
            // empty modifier.
            norma.SkladnikiNormy.Add(new SkladnikNormy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
            {
                Id = 0,
                Norma = norma,
                TowarGT = towar,
                Ilosc = ilosc,
                Wariant = 0,
                RodzajSkladnika = RodzajSkladnika.Zwykly,
                Modyfikator = ""
            });
        }

        private void UsunSkladnik(NormaProdukcji norma, SkladnikNormy skladnik)
        {
            // An unstored component is removed from the list, and a stored one is flagged for the
            // save to delete.
            if (skladnik.Id == 0) norma.SkladnikiNormy.Remove(skladnik);
            else skladnik.DoUsuniecia = true;
        }

        private void f_addSkladnik_Click(object sender, EventArgs e)
        {
            var norma = NormaWybranego;
            if (norma == null || tylko_podglad) return;
            var towar = WybierzTowar(RodzajTowaruERP.TowarLUBKompletLUBopakowanie);
            if (towar == null) return;
            // A chosen item is added as a component with quantity 1, and the quantity can then be
            // edited in the grid.
            DodajSkladnik(norma, towar, 1m);
            norma.Zmiany = true;
            OdswiezPozycjeNormy(Wybrany, true, false);
        }

        private void f_subSkladnik_Click(object sender, EventArgs e)
        {
            var norma = NormaWybranego;
            var skladnik = Zaznaczony<SkladnikNormy>(f_skladniki);
            // Removing needs a selected row whose cell 0 holds a SkladnikNormy.
            if (norma == null || skladnik == null || tylko_podglad) return;
            UsunSkladnik(norma, skladnik);
            norma.Zmiany = true;
            OdswiezPozycjeNormy(Wybrany, true, false);
        }

        /// <summary>
        /// A component that is a kit is replaced by the kit's own components, their quantities
        /// multiplied by the component's quantity.
        /// </summary>
        private bool RozbijKomplet(NormaProdukcji norma, SkladnikNormy skladnik)
        {
            // Only components whose item is a Komplet are split. Anything else returns false and
            // is left as it is.
            if (skladnik.TowarGT == null || skladnik.TowarGT.Rodzaj != RodzajTowaruERP.Komplet) return false;
            // The kit's own standard from the map is passed when one exists, otherwise
            // normaKompletu stays null.
            TwId_na_Norma.TryGetValue(skladnik.TowarGT.Id, out var normaKompletu);
            // Quantities are multiplied. For example, a kit component of quantity 3 with parts A
            // at 2 and B at 0.5 adds A at 6 and B at 1.5, and the kit component is then removed or
            // flagged.
            foreach (ISkladnikERP s in BazaSubiektExt.Skladniki(skladnik.TowarGT, normaKompletu, norma.Buffor).Where(s => s.SkladnikKompletu != null))
                DodajSkladnik(norma, s.SkladnikKompletu, s.Ilosc * skladnik.Ilosc);
            UsunSkladnik(norma, skladnik);
            return true;
        }

        private void f_rozbijKomplet_Click(object sender, EventArgs e)
        {
            var norma = NormaWybranego;
            var skladnik = Zaznaczony<SkladnikNormy>(f_skladniki);
            if (norma == null || skladnik == null || tylko_podglad) return;
            // The standard is flagged and the grids are redrawn only when a kit was actually
            // split.
            if (RozbijKomplet(norma, skladnik))
            {
                norma.Zmiany = true;
                OdswiezPozycjeNormy(Wybrany, true, false);
            }
        }

        private void f_rozbijKomplety_Click(object sender, EventArgs e)
        {
            var norma = NormaWybranego;
            if (norma == null || tylko_podglad) return;
            bool zmiany = false;
            // The list is copied first because splitting adds and removes components during the
            // loop. Parts added in this pass are not split again, so nested kits need another
            // click.
            foreach (var skladnik in norma.SkladnikiNormy.Where(s => !s.DoUsuniecia).ToList())
                zmiany |= RozbijKomplet(norma, skladnik);
            if (zmiany)
            {
                norma.Zmiany = true;
                OdswiezPozycjeNormy(Wybrany, true, false);
            }
        }

        /// <summary>Asks for the packaging's name and figures; false when the user cancels.</summary>
        private static bool EdytujPakowanie(PakowanieWyrobu pakowanie)
        {
            using (var nazwa = new adKontrolki.Okna.adInputTextBox())
            {
                // Each answer is written to the object before the next question. Cancelling a
                // later question leaves the earlier answers on it.
                if (nazwa.ShowDialog("Sposób pakowania", "Nazwa:", pakowanie.Nazwa ?? "") != DialogResult.OK) return false;
                pakowanie.Nazwa = nazwa.ResultValue;
            }
            using (var ilosc = new adKontrolki.Okna.adInputNumericBox())
            {
                // The same numeric box is used for all three questions: quantity, capacity and
                // area.
                if (ilosc.ShowDialog("Sposób pakowania", "Ilość opakowań:", pakowanie.Ilosc, 0, 999999, 3, 1) != DialogResult.OK) return false;
                pakowanie.Ilosc = ilosc.ResultValue;
                if (ilosc.ShowDialog("Sposób pakowania", "Pojemność:", pakowanie.Pojemnosc, 0, 999999, 3, 1) != DialogResult.OK) return false;
                pakowanie.Pojemnosc = ilosc.ResultValue;
                if (ilosc.ShowDialog("Sposób pakowania", "Powierzchnia:", pakowanie.Powierzchnia, 0, 999999, 3, 1) != DialogResult.OK) return false;
                pakowanie.Powierzchnia = ilosc.ResultValue;
            }
            return true;
        }

        private void f_addPakowanie_Click(object sender, EventArgs e)
        {
            var norma = NormaWybranego;
            if (norma == null || tylko_podglad) return;
            // Cancelling the item picker leaves TowarGT null, and the packaging is still created.
            // It becomes the default only when no existing packaging is default.
            var pakowanie = new PakowanieWyrobu(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
            {
                Id = 0,
                Norma = norma,
                Nazwa = "",
                TowarGT = WybierzTowar(RodzajTowaruERP.Opakowanie),
                Aktywne = true,
                Domyslne = !norma.PakowaniaWyrobu.Any(p => p.Domyslne),
                IloscEtykiet = 1
            };
            // The new packaging joins the list only when all of the dialog questions were
            // answered.
            if (!EdytujPakowanie(pakowanie)) return;
            norma.PakowaniaWyrobu.Add(pakowanie);
            norma.Zmiany = true;
            OdswiezPozycjeNormy(Wybrany, true, false);
        }

        private void f_edytujPakowanie_Click(object sender, EventArgs e)
        {
            var norma = NormaWybranego;
            var pakowanie = Zaznaczony<PakowanieWyrobu>(f_pakowania);
            if (norma == null || pakowanie == null || tylko_podglad) return;
            // An edited packaging is flagged and redrawn only when the dialogs were completed.
            if (!EdytujPakowanie(pakowanie)) return;
            norma.Zmiany = true;
            OdswiezPozycjeNormy(Wybrany, true, false);
        }

        private void DodajPowiazany(RodzajPowiazania rodzaj, RodzajTowaruERP rodzajTowaru, bool zWartoscia)
        {
            var norma = NormaWybranego;
            if (norma == null || tylko_podglad) return;
            var towar = WybierzTowar(rodzajTowaru);
            if (towar == null) return;
            decimal wartosc = 0;
            // A value is asked for only when zWartoscia is set. Otherwise the link value stays 0.
            if (zWartoscia)
                using (var f = new adKontrolki.Okna.adInputNumericBox())
                {
                    // Cancelling the value dialog drops the link even though an item was already
                    // chosen.
                    if (f.ShowDialog("Wyrób powiązany", "Wartość powiązania:", 1, 0, 999999999, 2, 1) != DialogResult.OK) return;
                    wartosc = f.ResultValue;
                }
            norma.PowiazaneKomplety.Add(new PowiazanyKompletNormy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
            {
                Id = 0,
                Norma = norma,
                TowarGT = towar,
                RodzajPowiazania = rodzaj,
                WartoscPowiazania = wartosc
            });
            norma.Zmiany = true;
            OdswiezPozycjeNormy(Wybrany, true, false);
        }

        private void UsunPowiazany(DataGridView grid)
        {
            var norma = NormaWybranego;
            var powiazany = Zaznaczony<PowiazanyKompletNormy>(grid);
            if (norma == null || powiazany == null || tylko_podglad) return;
            // Links follow the same removal rule: unstored links are removed, and stored ones are
            // flagged.
            if (powiazany.Id == 0) norma.PowiazaneKomplety.Remove(powiazany);
            else powiazany.DoUsuniecia = true;
            norma.Zmiany = true;
            OdswiezPozycjeNormy(Wybrany, true, false);
        }

        private void f_addPowiazany_Click(object sender, EventArgs e)
        {
            // Associated links take a kit and carry no value.
            DodajPowiazany(RodzajPowiazania.Skojarzony, RodzajTowaruERP.Komplet, false);
        }

        private void f_delPowiazane_Click(object sender, EventArgs e)
        {
            UsunPowiazany(f_powiazane);
        }

        private void f_addWyrob_Click(object sender, EventArgs e)
        {
            // Accessory products (Wyrob) take an item or a kit and carry a value. They are the
            // links counted by the test-standard rule at save time.
            DodajPowiazany(RodzajPowiazania.Wyrob, RodzajTowaruERP.TowarLUBKomplet, true);
        }

        private void f_delWyrob_Click(object sender, EventArgs e)
        {
            UsunPowiazany(f_powiazane2);
        }

        private void f_addKoszt_Click(object sender, EventArgs e)
        {
            var norma = NormaWybranego;
            if (norma == null || tylko_podglad) return;
            // The cost window receives null for a new cost. The standard is flagged only when the
            // window returns OK.
            if (NormyProdukcji.F_KosztNormy.PopUp(norma, null) == DialogResult.OK)
            {
                norma.Zmiany = true;
                OdswiezPozycjeNormy(Wybrany, true, false);
            }
        }

        private void f_edytujKoszt_Click(object sender, EventArgs e)
        {
            var norma = NormaWybranego;
            var koszt = Zaznaczony<KosztNormy>(f_koszty2);
            if (norma == null || koszt == null || tylko_podglad) return;
            // The selected cost object is passed to the same window for editing.
            if (NormyProdukcji.F_KosztNormy.PopUp(norma, koszt) == DialogResult.OK)
            {
                norma.Zmiany = true;
                OdswiezPozycjeNormy(Wybrany, true, false);
            }
        }

        private void f_usunKoszt_Click(object sender, EventArgs e)
        {
            var norma = NormaWybranego;
            var koszt = Zaznaczony<KosztNormy>(f_koszty2);
            if (norma == null || koszt == null || tylko_podglad) return;
            // Costs follow the same removal rule: unstored costs are removed, and stored ones are
            // flagged.
            if (koszt.Id == 0) norma.KosztyNormy.Remove(koszt);
            else koszt.DoUsuniecia = true;
            norma.Zmiany = true;
            OdswiezPozycjeNormy(Wybrany, true, false);
        }

        private void f_aktywacja_Click(object sender, EventArgs e)
        {
            var norma = NormaWybranego;
            if (norma == null || tylko_podglad) return;
            // Each click toggles Aktiva and updates both the status field and the button text to
            // match.
            norma.Aktywna = !norma.Aktywna;
            norma.Zmiany = true;
            f_aktywna2.Value = norma.Aktywna;
            f_aktywacja.Text = norma.Aktywna ? "Zdezaktywuj" : "Aktywuj";
        }

        /// <summary>The chosen template's settings and steps replace those of the chosen kit's norm.</summary>
        private void f_wczytajSzablon_Click(object sender, EventArgs e)
        {
            var norma = NormaWybranego;
            if (norma == null || tylko_podglad) return;
            // A failed read or an empty template list ends the click without a message.
            if (!NormaProdukcji.Wczytaj_WszystkieSzblony(out NormaProdukcji[] szablony, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) || szablony.Length == 0) return;
            using (var okno = new adKontrolki.Okna.adInputListBox<NormaProdukcji>())
            {
                // Templates are offered sorted by name, and closing the list without a choice ends
                // the click.
                if (okno.ShowDialog("Wczytaj szablon", "Wybierz szablon normy:", szablony.OrderBy(s => s.Nazwa).ToArray()) != DialogResult.OK || okno.ResultValue == null) return;
                NormaProdukcji szablonNormy = null;
                if (!NormaProdukcji.Wczytaj(out szablonNormy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, okno.ResultValue.Id, true) || szablonNormy == null) return;
                // Stored steps are flagged for deletion before the template is applied, so the
                // save removes them.
                foreach (var p in norma.PozycjeNormy.Where(p => p.Id != 0)) p.DoUsuniecia = true;
                // The flagged stored steps are collected here and appended back after
                // NaniesSzablon. The list that follows it then still carries them as deletions.
                var stare = norma.PozycjeNormy.Where(p => p.Id != 0).ToList();
                NaniesSzablon(norma, szablonNormy);
                norma.PozycjeNormy.AddRange(stare);
                norma.Zmiany = true;
            }
            // The grids are redrawn after the dialog is disposed. This also happens when the user
            // cancels, because the early returns inside the using block come before this line.
            OdswiezPozycjeNormy(Wybrany, true, false);
        }
        #endregion
    }
}

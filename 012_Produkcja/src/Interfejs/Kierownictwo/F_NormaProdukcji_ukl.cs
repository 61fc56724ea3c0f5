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
        private void f_zapisz_Click(object sender, EventArgs e)
        {
            // The checks run in a fixed order: variant names, then step times and descriptions,
            // then the total time, then components. The first failure returns before anything is
            // written, so a failed check never leaves a partial save. Templates skip these checks
            // and are validated further down.
            if (!szablon)
            {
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
                        foreach (var pozycja in norma.PozycjeNormy)
                        {
                            // A step with no time can be accepted by answering Yes. The total-time
                            // check below still rejects the standard if all of its steps add up to
                            // 0 or less.
                            if (pozycja.Czas <= 0)
                            {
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
                    if (norma != null)
                        if (norma.SkladnikiWlasne)
                            if (norma.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.Skalowane_RW || norma.KorygowanieSkladnikow == adBazaProdukcja.Encje.RodzajKorygowania.WłasneRL)
                            {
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
                    if (!(norma.RodzajPrzygotowania == adBazaProdukcja.Encje.RodzajPrzygotowania.Magazyn && (norma.KorygowanieSkladnikow == RodzajKorygowania.Skalowane_RW || norma.KorygowanieSkladnikow == RodzajKorygowania.WłasneRL)))
                    {
                        foreach (var skladnik in norma.SkladnikiNormy.Where(s => !s.DoUsuniecia))
                        {
                            if (skladnik.Ilosc <= 0)
                            {
                                MessageBox.Show(
                                "Składnik: " + skladnik.TowarGT.Symbol + " - " + skladnik.TowarGT.Nazwa + " ma podaną błędną ilość. Ilości składników zero dostępne są tylko dla produkcji z korygowaniem składników niewymagających przygotowania.",
                                "Błędna ilość składnika",
                                MessageBoxButtons.OK, MessageBoxIcon.Error
                            );
                                return;
                            }
                        }
                    }
            }

            if (!szablon)
            {
                // A test standard may link at most one accessory product that is not marked for
                // deletion and has an item. The message ties this to a product that failed the
                // test. The first offending standard stops the save.
                foreach (var norma_z_id_tw in TwId_na_Norma.Where(x => x.Value != null && x.Value.Testowy && x.Value.PowiazaneKomplety != null && x.Value.PowiazaneKomplety.Count(q => !q.DoUsuniecia && q.RodzajPowiazania == RodzajPowiazania.Akcesorium && q.TowarGT != null) > 1).Select(x => x.Value))
                {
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
                    if (norma != null && (norma.KorygowanieSkladnikow == RodzajKorygowania.Palety || norma.KorygowanieSkladnikow == RodzajKorygowania.PaletyRW) && (norma.RodzajPrzygotowania != RodzajPrzygotowania.Magazyn))
                    {
                        MessageBox.Show(
                            "Norma: " + norma.Nazwa + " nie może być przygotowywana przez Magazyniera jeżeli produkowana jest w trybie palet.",
                            "Produkcja paletami z przygotowaniem",
                            MessageBoxButtons.OK, MessageBoxIcon.Error
                        );
                        return;
                    }

                    if (norma != null && (norma.KorygowanieSkladnikow == RodzajKorygowania.Palety || norma.KorygowanieSkladnikow == RodzajKorygowania.PaletyRW) && (norma.Testowy))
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
                if (Norma.Nazwa.Trim() == "")
                {
                    MessageBox.Show("Należy podać nazwę szablonu", "Nazwa szablonu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                Norma.Symbol = f_opis2.Value;
                if (Norma.Symbol.Trim() == "")
                {
                    MessageBox.Show("Należy podać opis szablonu", "Opis szablonu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (
                    Norma.Testowy
                    &&
                    Norma.PowiazaneKomplety != null
                    &&
                    Norma.PowiazaneKomplety.Count(q => !q.DoUsuniecia && q.RodzajPowiazania == adBazaProdukcja.Encje.RodzajPowiazania.Akcesorium && q.TowarGT != null) > 1
                )
                {
                    MessageBox.Show(
                        "Szablon może zawierać maksymalnie jeden wyrób dodatkowy (nie zdało testu)",
                        "Szablon dla Normy testowej",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning
                    );
                    return;
                }

                if (Norma != null && (Norma.KorygowanieSkladnikow == RodzajKorygowania.Palety || Norma.KorygowanieSkladnikow == RodzajKorygowania.PaletyRW) && (Norma.RodzajPrzygotowania != RodzajPrzygotowania.Magazyn))
                {
                    MessageBox.Show(
                        "Norma szablonu nie może być przygotowywana przez Magazyniera jeżeli produkowana jest w trybie palet.",
                        "Produkcja paletami z przygotowaniem",
                        MessageBoxButtons.OK, MessageBoxIcon.Error
                    );
                    return;
                }

                if (Norma != null && (Norma.KorygowanieSkladnikow == RodzajKorygowania.Palety || Norma.KorygowanieSkladnikow == RodzajKorygowania.PaletyRW) && (Norma.Testowy))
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
                foreach (var norma in TwId_na_Norma.Values)
                {
                    if (norma != null)
                    {
                        // Only standards flagged as changed are written. The flag is cleared right
                        // after a successful write, so if a later standard fails and the user
                        // saves again, the ones already stored are not written twice.
                        if (norma.Zmiany)
                        {
                            if (Program.BazaProdukcji.ZapiszNorme(norma, Ustawienia.Handler.WybranyUżytkownik))
                            {
                                norma.Zmiany = false;

                                Zlecenie[] zlecenia;
                                // Order updates are offered only when orders for this item and
                                // variant are found. If that lookup fails, the order step is
                                // skipped quietly and saving continues.
                                if (Zlecenie.Wczytaj_WgIdTwOrazZPrzydzialemWKolejce(out zlecenia, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, norma.Id_Tw, norma.WariantNumer))
                                {
                                    if (zlecenia.Count() > 0)
                                    {
                                        if (MessageBox.Show(
                                            "Zaktualizować istniejące zlecenia dla normy: " + norma.Nazwa + "?",
                                            "Aktualizacja zleceń",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question
                                        ) == DialogResult.Yes)
                                        {
                                            NormaProdukcji second = null;

                                            // The previous current standard of this variant is
                                            // passed to the order update window. It is null when
                                            // none exists. A read error here stops the loop, even
                                            // though this standard is already saved.
                                            if (NormaProdukcji.Wczytaj_WgIdTwPOPRZEDNIAAktualna(ref second, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, norma.Id_Tw, norma.WariantNumer))
                                            {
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

                MessageBox.Show("Zapisano normy", "Tworzenie normy", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Standard requests are refreshed for every entry in the map, including unchanged
                // and null ones, and only after all writes are done.
                Program.BazaProdukcji.OdswiezProsbyONormy(TwId_na_Norma.Values.ToArray());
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
            f_stareNormy2.Rows.Clear();

            NormaProdukcji[] stare_normy;
            // If reading fails, the grid is left empty, including the row for the current
            // standard.
            if (Program.BazaProdukcji.PobierzStareNormyProdukcji(out stare_normy, id_tw, Norma.WariantNumer))
            {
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
        /// (RowIndex &lt; 0) are ignored. Any exception in either action is swallowed, so a failed
        /// load leaves the editor as it was with no message.
        /// </summary>
        private void f_stareNormy2_CellContentClick(object sender, global::System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == Column10.Index)
                    if (e.RowIndex >= 0)
                    {
                        // Cell 0 of every row holds a standard id. Row 0 holds the id of the
                        // original current standard, not Norma.Id.
                        var id_normy_wybranej = Convert.ToInt32(f_stareNormy2.Rows[e.RowIndex].Cells[0].Value.NaInt());
                        NormaProdukcji norma_wybrana = null;

                        if (Program.BazaProdukcji.PobierzKopieNormyProdukcji(ref norma_wybrana, 0, id_normy_wybranej, false))
                        {
                            if (norma_wybrana != null)
                            {
                                // Only the definition fields are copied onto the edited standard.
                                // Its identity, item, variant number and variant name stay as they
                                // were, so loading an older version overwrites the content of the
                                // current variant rather than switching to another one.
                                // Collections such as steps and components are assigned by
                                // reference from the loaded copy.
                                TwId_na_Norma[Norma.Id_Tw].PozycjeNormy = norma_wybrana.PozycjeNormy;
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

                                TwId_na_Norma[Norma.Id_Tw].AutoPrzydzielanie = norma_wybrana.AutoPrzydzielanie;
                                TwId_na_Norma[Norma.Id_Tw].TrybPrzydzielania = norma_wybrana.TrybPrzydzielania;

                                TwId_na_Norma[Norma.Id_Tw].BezRW = norma_wybrana.BezRW;
                                TwId_na_Norma[Norma.Id_Tw].BezPW = norma_wybrana.BezPW;
                                TwId_na_Norma[Norma.Id_Tw].BezRWodpadow = norma_wybrana.BezRWodpadow;

                                TwId_na_Norma[Norma.Id_Tw].WzorWydruku = norma_wybrana.WzorWydruku;
                                TwId_na_Norma[Norma.Id_Tw].WzorWydrukuPalet = norma_wybrana.WzorWydrukuPalet;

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

                                NormaProdukcji[] wszystkie;

                                NormaProdukcji.Wczytaj_WgIdTw(out wszystkie, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, norma_wybrana.Id_Tw);

                                // The combo is rebuilt from every standard of this item: one entry
                                // per variant from 1 up to the highest stored number, plus a new
                                // one. For example, with variants 1 and 3 stored, the items are 1,
                                // 2, 3 and "4 (nowy)".
                                for (int i = 1; i <= (wszystkie.Count() > 0 ? wszystkie.Max(n => n.WariantNumer) : 0); i++)
                                {
                                    ((ComboBox)f_wariant2.ValueControl).Items.Add(i);
                                }
                                ((ComboBox)f_wariant2.ValueControl).Items.Add((wszystkie.Count() > 0 ? wszystkie.Max(n => n.WariantNumer) + 1 : 1).ToString() + " (nowy)");

                                if (norma_wybrana != null)
                                {
                                    ((ListControl)f_wariant2.ValueControl).SelectedIndex = norma_wybrana.WariantNumer - 1;
                                    f_nazwaWariantu.Value = norma_wybrana.WariantNazwa;
                                }
                                else
                                {
                                    ((ListControl)f_wariant2.ValueControl).SelectedIndex = 0;
                                    f_nazwaWariantu.Value = "Podstawowy";
                                }

                                // The standard is marked as changed only while the history grid is
                                // enabled, so the save loop picks it up. Otherwise the loaded data
                                // is shown but not saved.
                                if (f_stareNormy2.Enabled)
                                {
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
                            MessageBox.Show("Błąd wczytywania danych z bazy", "Błąd bazy Produkcji", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                // Correcting times needs the Montazysta module. Unlike the load column, this reads
                // the stored standard by id and does not copy it into the editor.
                if (e.ColumnIndex == Column15.Index)
                    if (e.RowIndex >= 0)
                        if (Ustawienia.Handler.WybranyUżytkownik.MaModul(RodzajModulu.Montazysta))
                        {
                            var id_normy_wybranej = Convert.ToInt32(f_stareNormy2.Rows[e.RowIndex].Cells[0].Value.NaInt());
                            NormaProdukcji norma_wybrana = null;

                            if (NormaProdukcji.Wczytaj(ref norma_wybrana, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, id_normy_wybranej, false))
                            {
                                if (norma_wybrana != null)
                                {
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
            catch { }
        }

        private void f_pozycje_KeyDown(object sender, global::System.Windows.Forms.KeyEventArgs e)
        {
            // Ctrl with numeric-pad plus or minus adds or removes a step, and Ctrl with an arrow
            // key moves it up or down.
            if (e.Control && e.KeyCode == Keys.Add)
                f_add_Click(sender, e);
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
            if (TwId_na_Norma[((IEncja)Wybrany).Id] != null)
                if (f_czasSzykowanie.Enabled)
                {
                    TwId_na_Norma[((IEncja)Wybrany).Id].CzasSzykowania = (int)f_czasSzykowanie.Value;
                    TwId_na_Norma[((IEncja)Wybrany).Id].Zmiany = true;
                }
        }

        private void f_czasSprzatanie_ValueChanged(object sender, EventArgs e)
        {
            if (TwId_na_Norma[((IEncja)Wybrany).Id] != null)
                if (f_czasSprzatanie.Enabled)
                {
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
    }
}

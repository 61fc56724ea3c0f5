/*
 * Loads the stored print templates into the template grid and into a set of combo boxes. It writes
 * each choice the user makes straight into Ustawienia.Handler.ParametryBibliotekiPlikow through
 * the change handlers. ZladujListeWzorcow disables every combo while it refills it and preselects
 * the saved item, then enables it, so handlers that check Enabled skip the programmatic selection.
 * The custom-field grids reorder entries by swapping Kolejnosc with the nearest neighbour, saving,
 * and reloading the grid. The folder pickers only set the path text boxes, whose TextChanged
 * handlers store the path.
 */
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using tordeTo;
using adWspolne;
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System.Data.SqlClient;
using System.Xml.Linq;
using static adWspolne.Extensions;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    public partial class P_BibliotekaDokumentow : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Rebuilds the full template grid and every template combo from the database. Each combo
        /// block calls Wczytaj_Wszystkie again, so the templates are read once per list. When the
        /// saved setting has no matching Id in a list, that combo stays on its placeholder at index
        /// 0.
        /// </summary>
        private void ZladujListeWzorcow()
        {
            #region Lista wzorcow

            // The grid is cleared before loading, so if loading fails it stays empty instead of
            // showing stale rows.
            f_wzorce.Rows.Clear();

            // A false result skips the grid entirely. A true result with a null list is also
            // tolerated here, though the combo blocks below do not check for null.
            if (WzorWydruku.Wczytaj_Wszystkie(out var w0, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {
                if (w0 != null)
                {
                    // Templates are sorted by Nazwa. With equal names they keep the order the load
                    // returned them in.
                    foreach (WzorWydruku wz in w0.OrderBy(s => s.Nazwa))
                    {
                        // The first cell holds the WzorWydruku object itself, and the remaining
                        // cells hold only display text.
                        f_wzorce.Rows.Add(
                                                    wz,
                                                    wz.TypObiektu.ToString(),
                                                    wz.Rodzaj.ToString(),
                                                    wz.Nazwa,
                                                    wz.Opis);
                    }
                }
            }

            #endregion Lista wzorcow

            #region Lista wzorców etykiet

            // The combo is disabled before it is cleared and given its placeholder. This way
            // f_wzorEtykietWP_SelectedIndexChanged ignores the index changes made here and does
            // not overwrite the saved template with null.
            f_wzorEtykietWP.Enabled = false;
            f_wzorEtykietWP.Items.Clear();
            f_wzorEtykietWP.Items.Add("(wybierz)");
            f_wzorEtykietWP.SelectedIndex = 0;

            if (WzorWydruku.Wczytaj_Wszystkie(out var w1, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {
                // Only templates of type ZlecenieProdukcji are offered here. Item 0 stays the
                // placeholder, so real templates start at index 1.
                foreach (WzorWydruku wz in w1.Where(w => w.TypObiektu == TypObiektu.ZlecenieProdukcji).OrderBy(w => w.Nazwa))
                {
                    f_wzorEtykietWP.Items.Add(wz);
                    // The saved template is matched by Id, not by reference. The new item is the
                    // last one added, so its index is Count - 1; for example, the third template
                    // added sits at index 3 after the placeholder. If several templates share the
                    // Id, the last one wins.
                    if (Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP != null && wz.Id == Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP.Id) f_wzorEtykietWP.SelectedIndex = f_wzorEtykietWP.Items.Count - 1;
                }
                // The combo is enabled only after the load succeeds. From then on, user changes
                // reach the settings.
                f_wzorEtykietWP.Enabled = true;
            }

            f_wzorEtykietPAL.Enabled = false;
            f_wzorEtykietPAL.Items.Clear();
            f_wzorEtykietPAL.Items.Add("(wybierz)");
            f_wzorEtykietPAL.SelectedIndex = 0;

            if (WzorWydruku.Wczytaj_Wszystkie(out var w2, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {
                foreach (WzorWydruku wz in w2.Where(w => w.TypObiektu == TypObiektu.Paleta).OrderBy(w => w.Nazwa))
                {
                    f_wzorEtykietPAL.Items.Add(wz);
                    if (Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyPAL != null && wz.Id == Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyPAL.Id) f_wzorEtykietPAL.SelectedIndex = f_wzorEtykietPAL.Items.Count - 1;
                }
                f_wzorEtykietPAL.Enabled = true;
            }

            // Stickers follow the same pattern, but the placeholder reads "(brak obsługi)". Index
            // 0 therefore means no sticker template is used.
            f_drukowanieNaklejki.Enabled = false;
            f_drukowanieNaklejki.Items.Clear();
            f_drukowanieNaklejki.Items.Add("(brak obsługi)");
            f_drukowanieNaklejki.SelectedIndex = 0;

            if (WzorWydruku.Wczytaj_Wszystkie(out var w3, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {
                foreach (WzorWydruku wz in w3.Where(w => w.TypObiektu == TypObiektu.Naklejka).OrderBy(w => w.Nazwa))
                {
                    f_drukowanieNaklejki.Items.Add(wz);
                    if (Ustawienia.Handler.ParametryBibliotekiPlikow.WzorNaklejki != null && wz.Id == Ustawienia.Handler.ParametryBibliotekiPlikow.WzorNaklejki.Id) f_drukowanieNaklejki.SelectedIndex = f_drukowanieNaklejki.Items.Count - 1;
                }
                f_drukowanieNaklejki.Enabled = true;
            }

            f_wielkoscPaczki.Enabled = false;
            f_wielkoscPaczki.Items.Clear();
            f_wielkoscPaczki.Items.Add("(wybierz)");
            f_wielkoscPaczki.SelectedIndex = 0;

            // The package-size list is filled only when the ERP kind is SubiektGT or Navireo. For
            // any other ERP the combo keeps just its placeholder and stays disabled.
            if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT || Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
            {
                // Any exception from the query is swallowed, and the combo stays disabled. Items
                // added before the failure may remain in the list.
                try
                {
                    // This reads field names straight from the pw_Pole table in the warehouse
                    // database, sorted by name. The object type is passed as a SQL parameter
                    // holding a fixed value cast to TypObiektuPWR_ERP.
                    using (DataTable d = Program.BazaMagazyn.BazaSQL.Zapytanie(@"
                    SELECT pwp_Id
                          ,pwp_TypObiektu
                          ,pwp_Nazwa
                    FROM pw_Pole
                    WHERE pwp_TypObiektu = @typ
                    ORDER BY pwp_Nazwa", new SqlParameter("@typ", (tordeTo.Encje.TypObiektuPWR_ERP)(-14)), 5))
                    {
                        if (d != null)
                        {
                            foreach (DataRow dr in d.Rows)
                            {
                                f_wielkoscPaczki.Items.Add(dr["pwp_Nazwa"].NaString());
                                // Unlike the template lists, the saved package-size field is
                                // matched by its name string. The match is skipped when the saved
                                // name converts to an empty string, so an empty setting keeps the
                                // placeholder selected.
                                if (Ustawienia.Handler.ParametryBibliotekiPlikow.PoleWielkoscPaczki.NaString() != "" && dr["pwp_Nazwa"].NaString() == Ustawienia.Handler.ParametryBibliotekiPlikow.PoleWielkoscPaczki.NaString()) f_wielkoscPaczki.SelectedIndex = f_wielkoscPaczki.Items.Count - 1;
                            }
                            f_wielkoscPaczki.Enabled = true;
                        }
                    }
                }
                catch { }
            }

            // Document translation and data source use "(domyślna)" as index 0, meaning no
            // specific template is chosen.
            f_translacjaDokumentów.Enabled = false;
            f_translacjaDokumentów.Items.Clear();
            f_translacjaDokumentów.Items.Add("(domyślna)");
            f_translacjaDokumentów.SelectedIndex = 0;

            if (WzorWydruku.Wczytaj_Wszystkie(out var w4, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {
                foreach (WzorWydruku wz in w4.Where(w => w.TypObiektu == TypObiektu.TransformataDokumentu).OrderBy(w => w.Nazwa))
                {
                    f_translacjaDokumentów.Items.Add(wz);
                    if (Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaPodgladuDokumentu != null && wz.Id == Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaPodgladuDokumentu.Id) f_translacjaDokumentów.SelectedIndex = f_translacjaDokumentów.Items.Count - 1;
                }
                f_translacjaDokumentów.Enabled = true;
            }

            f_zrodloDokumentu.Enabled = false;
            f_zrodloDokumentu.Items.Clear();
            f_zrodloDokumentu.Items.Add("(domyślna)");
            f_zrodloDokumentu.SelectedIndex = 0;

            if (WzorWydruku.Wczytaj_Wszystkie(out var w5, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {
                foreach (WzorWydruku wz in w5.Where(w => w.TypObiektu == TypObiektu.ZrodloDanychDokumentu).OrderBy(w => w.Nazwa))
                {
                    f_zrodloDokumentu.Items.Add(wz);
                    if (Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanychDokumentu != null && wz.Id == Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanychDokumentu.Id) f_zrodloDokumentu.SelectedIndex = f_zrodloDokumentu.Items.Count - 1;
                }
                f_zrodloDokumentu.Enabled = true;
            }

            // Production-card, location and A4 location lists use "(brak wydruków)" as their
            // placeholder. Each list is filtered by its own TypObiektu value.
            f_drukKartProdukcji.Enabled = false;
            f_drukKartProdukcji.Items.Clear();
            f_drukKartProdukcji.Items.Add("(brak wydruków)");
            f_drukKartProdukcji.SelectedIndex = 0;

            if (WzorWydruku.Wczytaj_Wszystkie(out var w6, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {
                foreach (WzorWydruku wz in w6.Where(w => w.TypObiektu == TypObiektu.Przydzial).OrderBy(w => w.Nazwa))
                {
                    f_drukKartProdukcji.Items.Add(wz);
                    if (Ustawienia.Handler.ParametryBibliotekiPlikow.WzorKartyProdukcji != null && wz.Id == Ustawienia.Handler.ParametryBibliotekiPlikow.WzorKartyProdukcji.Id) f_drukKartProdukcji.SelectedIndex = f_drukKartProdukcji.Items.Count - 1;
                }
                f_drukKartProdukcji.Enabled = true;
            }

            f_drukowanieLokalizacji.Enabled = false;
            f_drukowanieLokalizacji.Items.Clear();
            f_drukowanieLokalizacji.Items.Add("(brak wydruków)");
            f_drukowanieLokalizacji.SelectedIndex = 0;

            if (WzorWydruku.Wczytaj_Wszystkie(out var w7, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {
                foreach (WzorWydruku wz in w7.Where(w => w.TypObiektu == TypObiektu.Lokalizacja).OrderBy(w => w.Nazwa))
                {
                    f_drukowanieLokalizacji.Items.Add(wz);
                    if (Ustawienia.Handler.ParametryBibliotekiPlikow.WzorLokalizacji != null && wz.Id == Ustawienia.Handler.ParametryBibliotekiPlikow.WzorLokalizacji.Id) f_drukowanieLokalizacji.SelectedIndex = f_drukowanieLokalizacji.Items.Count - 1;
                }
                f_drukowanieLokalizacji.Enabled = true;
            }
            
            f_drukowanieLokalizacjiA4.Enabled = false;
            f_drukowanieLokalizacjiA4.Items.Clear();
            f_drukowanieLokalizacjiA4.Items.Add("(brak wydruków)");
            f_drukowanieLokalizacjiA4.SelectedIndex = 0;

            if (WzorWydruku.Wczytaj_Wszystkie(out var w8, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {
                foreach (WzorWydruku wz in w8.Where(w => w.TypObiektu == TypObiektu.LokalizacjaA4).OrderBy(w => w.Nazwa))
                {
                    f_drukowanieLokalizacjiA4.Items.Add(wz);
                    if (Ustawienia.Handler.ParametryBibliotekiPlikow.WzorLokalizacjiA4 != null && wz.Id == Ustawienia.Handler.ParametryBibliotekiPlikow.WzorLokalizacjiA4.Id) f_drukowanieLokalizacjiA4.SelectedIndex = f_drukowanieLokalizacjiA4.Items.Count - 1;
                }
                f_drukowanieLokalizacjiA4.Enabled = true;
            }

            #endregion Lista wzorców etykiet
        }
        /// <summary>
        /// Builds a new tab in tabControl3 hosting a Z_Slownik editor for the given dictionary,
        /// then loads the dictionary into it.
        /// </summary>
        private void WstawZakladkeSlownika(SlownikObiektow slownik)
        {
            Z_Slownik f_slownikObiektow = new Z_Slownik();
            f_slownikObiektow.Dock = System.Windows.Forms.DockStyle.Fill;
            f_slownikObiektow.Location = new System.Drawing.Point(3, 3);
            f_slownikObiektow.Size = new System.Drawing.Size(840, 272);
            f_slownikObiektow.TabIndex = 0;
            // The editor's Tag holds the dictionary and the tab's Tag holds the editor. Code
            // reaching a tab can follow the Tags from the tab to the editor and then to the
            // dictionary.
            f_slownikObiektow.Tag = slownik;
            f_slownikObiektow.Dock = System.Windows.Forms.DockStyle.Fill;

            System.Windows.Forms.TabPage t_slownikTypuObiektow = new System.Windows.Forms.TabPage();
            // Layout is suspended while the tab is added and configured. ResumeLayout(false) then
            // restores layout without forcing an immediate layout pass.
            t_slownikTypuObiektow.SuspendLayout();
            t_slownikTypuObiektow.Tag = f_slownikObiektow;
            tabControl3.Controls.Add(t_slownikTypuObiektow);
            t_slownikTypuObiektow.Controls.Add(f_slownikObiektow);
            t_slownikTypuObiektow.ImageIndex = 3;
            t_slownikTypuObiektow.Location = new System.Drawing.Point(4, 32);
            t_slownikTypuObiektow.Padding = new System.Windows.Forms.Padding(3);
            t_slownikTypuObiektow.Size = new System.Drawing.Size(846, 278);
            // An inactive dictionary gets " (nieaktywny)" appended to its tab caption. An active
            // one shows only its Nazwa.
            t_slownikTypuObiektow.Text = slownik.Nazwa + (slownik.Aktywny ? "" : " (nieaktywny)");
            t_slownikTypuObiektow.UseVisualStyleBackColor = true;
            t_slownikTypuObiektow.ResumeLayout(false);

            // DoEvents processes pending window messages, and together with the two Refresh calls
            // this paints the new tab before Zaladuj fills it. Other queued events can run at this
            // point.
            Application.DoEvents();
            t_slownikTypuObiektow.Refresh();
            f_slownikObiektow.Refresh();
            f_slownikObiektow.Zaladuj(slownik);
        }
        /// <summary>
        /// Opens the flag editor for the row of the first selected cell, using the FlagaWlasna
        /// stored in that row's first cell.
        /// </summary>
        private void f_edytujFlage_Click(object sender, EventArgs e)
        {
            if (f_fwPrzydzial.SelectedCells.Count > 0)
            {
                if (F_FlagaWlasna.PopUp(((FlagaWlasna)f_fwPrzydzial.Rows[f_fwPrzydzial.SelectedCells[0].RowIndex].Cells[0].Value).Id) == DialogResult.OK)
                {

                }

                // The flag list is reloaded whatever the dialog returned, because the OK branch is
                // empty. Reloading needs a selected cell, since the whole block is skipped when
                // nothing is selected.
                ZaladujListeFlag();
            }
        }
        /// <summary>
        /// Opens the employee custom-field editor by the field's Index, passing null as the third
        /// argument. The list is reloaded afterwards regardless of the dialog result.
        /// </summary>
        private void f_edytujPwPracownika_Click(object sender, EventArgs e)
        {
            if (f_pwPracownicy.SelectedCells.Count > 0)
            {
                if (F_PoleWlasne.PopUp(TypObiektuEncji.Pracownik, ((PoleWlasne)f_pwPracownicy.Rows[f_pwPracownicy.SelectedCells[0].RowIndex].Cells[0].Value).Index, null) == DialogResult.OK)
                {

                }

                ZaladujListePolWlasnychPracownikow();
            }
        }
        /// <summary>
        /// Same as the employee editor, but for pallet custom fields.
        /// </summary>
        private void f_edytujPwPalety_Click(object sender, EventArgs e)
        {
            if (f_pwPalety.SelectedCells.Count > 0)
            {
                if (F_PoleWlasne.PopUp(TypObiektuEncji.Paleta, ((PoleWlasne)f_pwPalety.Rows[f_pwPalety.SelectedCells[0].RowIndex].Cells[0].Value).Index, null) == DialogResult.OK)
                {

                }

                ZaladujListePolWlasnychPalet();
            }
        }

        /// <summary>
        /// The combo's SelectedIndex is cast directly to DrukowanieEtykiet, so the item order must
        /// match the enum values. For example, index 0 becomes the enum value 0.
        /// </summary>
        private void f_drukEtykietWP_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_drukEtykietWP.Enabled)
            {
                Ustawienia.Handler.ParametryBibliotekiPlikow.DrukowanieEtykietWP = (Produkcja.UstawieniaProdukcja.DrukowanieEtykiet)f_drukEtykietWP.SelectedIndex;
            }
        }
        /// <summary>
        /// Index 0 is the placeholder, so selecting it clears the saved template. Any other index
        /// stores the selected WzorWydruku object.
        /// </summary>
        private void f_wzorEtykietWP_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_wzorEtykietWP.Enabled)
            {
                if (f_wzorEtykietWP.SelectedIndex == 0) Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP = null; else Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyWP = (WzorWydruku)f_wzorEtykietWP.SelectedItem;
            }
        }
        private void f_fwPrzydzial_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        /// <summary>
        /// Handles the move-up (Column9) and move-down (Column11) buttons of the employee
        /// custom-field grid.
        /// </summary>
        private void f_pwPracownicy_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks report RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                PoleWlasne pole = (PoleWlasne)f_pwPracownicy.Rows[e.RowIndex].Cells[0].Value;

                // For move-up, the fields are reloaded from the database and the grid's field is
                // found again by Index. First throws if no stored field has that Index any more.
                if (e.ColumnIndex == Column9.Index)
                {
                    if (PolaWlasne.Wczytaj_WgTypObiekt(out var pola, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektuEncji.Pracownik))
                    {
                        pole = pola.Pola.First(p => p.Index == pole.Index);

                        // The neighbour is the field with the largest Kolejnosc still below this
                        // one. For example, with orders 1, 3 and 5, moving the field at 5 up picks
                        // the one at 3. A field sharing the same Kolejnosc is never picked,
                        // because the comparison is strict.
                        PoleWlasne sasiad = pola.Pola.Where(p => p.Index != pole.Index && p.Kolejnosc < pole.Kolejnosc).OrderByDescending(p => p.Kolejnosc).FirstOrDefault();

                        // With no neighbour, for example a field already first, nothing is swapped
                        // or saved. The grid is not reloaded either.
                        if (sasiad != null)
                        {
                            // The two fields exchange their Kolejnosc values. In the example
                            // above, the moved field gets 3 and the neighbour gets 5.
                            int kolejnosc = pole.Kolejnosc;
                            pole.Kolejnosc = sasiad.Kolejnosc;
                            sasiad.Kolejnosc = kolejnosc;

                            // The whole field set is saved. The settings handler is then told to
                            // forget fields of this type, and the grid is reloaded.
                            pola.Zapisz(Program.BazaProdukcji, true);
                            Ustawienia.Handler.ParametryBibliotekiPlikow.ZapomnijPolaWlasneTypu(pola.TypObiektu);
                            ZaladujListePolWlasnychPracownikow();
                        }
                    }
                }
                if (e.ColumnIndex == Column11.Index)
                {
                    if (PolaWlasne.Wczytaj_WgTypObiekt(out var pola, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektuEncji.Pracownik))
                    {
                        pole = pola.Pola.First(p => p.Index == pole.Index);

                        // For move-down, the neighbour is the field with the smallest Kolejnosc
                        // still above this one.
                        PoleWlasne sasiad = pola.Pola.Where(p => p.Index != pole.Index && p.Kolejnosc > pole.Kolejnosc).OrderBy(p => p.Kolejnosc).FirstOrDefault();

                        if (sasiad != null)
                        {
                            int kolejnosc = pole.Kolejnosc;
                            pole.Kolejnosc = sasiad.Kolejnosc;
                            sasiad.Kolejnosc = kolejnosc;

                            pola.Zapisz(Program.BazaProdukcji, true);
                            Ustawienia.Handler.ParametryBibliotekiPlikow.ZapomnijPolaWlasneTypu(pola.TypObiektu);
                            ZaladujListePolWlasnychPracownikow();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The pallet grid uses the same up/down swap. Here dataGridViewButtonColumn1 moves a field
        /// up and dataGridViewButtonColumn2 moves it down.
        /// </summary>
        private void f_pwPalety_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                PoleWlasne pole = (PoleWlasne)f_pwPalety.Rows[e.RowIndex].Cells[0].Value;

                if (e.ColumnIndex == dataGridViewButtonColumn1.Index)
                {
                    if (PolaWlasne.Wczytaj_WgTypObiekt(out var pola, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektuEncji.Paleta))
                    {
                        pole = pola.Pola.First(p => p.Index == pole.Index);

                        // This picks the nearest lower-ordered pallet field, the same way as for
                        // employee fields.
                        PoleWlasne sasiad = pola.Pola.Where(p => p.Index != pole.Index && p.Kolejnosc < pole.Kolejnosc).OrderByDescending(p => p.Kolejnosc).FirstOrDefault();

                        if (sasiad != null)
                        {
                            int kolejnosc = pole.Kolejnosc;
                            pole.Kolejnosc = sasiad.Kolejnosc;
                            sasiad.Kolejnosc = kolejnosc;

                            pola.Zapisz(Program.BazaProdukcji, true);
                            Ustawienia.Handler.ParametryBibliotekiPlikow.ZapomnijPolaWlasneTypu(pola.TypObiektu);
                            ZaladujListePolWlasnychPalet();
                        }
                    }
                }
                if (e.ColumnIndex == dataGridViewButtonColumn2.Index)
                {
                    if (PolaWlasne.Wczytaj_WgTypObiekt(out var pola, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektuEncji.Paleta))
                    {
                        pole = pola.Pola.First(p => p.Index == pole.Index);

                        // This picks the nearest higher-ordered pallet field.
                        PoleWlasne sasiad = pola.Pola.Where(p => p.Index != pole.Index && p.Kolejnosc > pole.Kolejnosc).OrderBy(p => p.Kolejnosc).FirstOrDefault();

                        if (sasiad != null)
                        {
                            int kolejnosc = pole.Kolejnosc;
                            pole.Kolejnosc = sasiad.Kolejnosc;
                            sasiad.Kolejnosc = kolejnosc;

                            pola.Zapisz(Program.BazaProdukcji, true);
                            Ustawienia.Handler.ParametryBibliotekiPlikow.ZapomnijPolaWlasneTypu(pola.TypObiektu);
                            ZaladujListePolWlasnychPalet();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// There is no Enabled check here, so programmatic changes to the checkbox are also written
        /// to the settings.
        /// </summary>
        private void f_terminy_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryBibliotekiPlikow.TerminWaznosciZalacznikow = f_terminy.Checked;
        }
        private void f_wzorEtykietPAL_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_wzorEtykietPAL.Enabled)
            {
                if (f_wzorEtykietPAL.SelectedIndex == 0) Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyPAL = null; else Ustawienia.Handler.ParametryBibliotekiPlikow.WzorEtykietyPAL = (WzorWydruku)f_wzorEtykietPAL.SelectedItem;
            }
        }
        private void f_autoZamykanie_ValueChanged(object sender, EventArgs e)
        {
            // The control's value is cast to int, so any fractional part is dropped before it is
            // stored.
            Ustawienia.Handler.ParametryBibliotekiPlikow.AutoZamykanieOkienkaDrukowania = (int)f_autoZamykanie.Value;
        }
        /// <summary>
        /// A trailing backslash is added to the chosen folder. Setting Text raises
        /// f_sciezkaZalacznikow_TextChanged, which stores the path. Cancelling or choosing a blank
        /// path leaves the text unchanged.
        /// </summary>
        private void f_sciezkaWybierz_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                DialogResult result = fbd.ShowDialog();

                if (result == DialogResult.OK && !string.IsNullOrWhiteSpace(fbd.SelectedPath))
                {
                    f_sciezkaZalacznikow.Text = fbd.SelectedPath + @"\";
                }
            }
        }
        /// <summary>
        /// Every edit, including partial typing, is stored as-is. A typed path is not given a
        /// trailing backslash.
        /// </summary>
        private void f_sciezkaZalacznikow_TextChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryBibliotekiPlikow.SciezkaZalacznikow = f_sciezkaZalacznikow.Text;
        }
        /// <summary>
        /// This works the same as f_sciezkaZalacznikow_TextChanged, but for the ZP attachment path.
        /// </summary>
        private void f_sciezkaZalacznikowZP_TextChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryBibliotekiPlikow.SciezkaZalacznikowZP = f_sciezkaZalacznikowZP.Text;
        }
        /// <summary>
        /// This works the same as f_sciezkaWybierz_Click, but fills the ZP attachment path box.
        /// </summary>
        private void f_sciezkaZPWybierz_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                DialogResult result = fbd.ShowDialog();

                if (result == DialogResult.OK && !string.IsNullOrWhiteSpace(fbd.SelectedPath))
                {
                    f_sciezkaZalacznikowZP.Text = fbd.SelectedPath + @"\";
                }
            }
        }
    }
}

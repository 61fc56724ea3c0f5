/*
 * Event handlers for a settings panel of the document library. Most handlers copy a control's
 * current value straight into Ustawienia.Handler.ParametryBibliotekiPlikow, and in the combo boxes
 * index 0 means "none". Button handlers open an editing dialog (F_SlownikWlasny, F_WzorzecWydruku
 * or F_PoleWlasne) and then rebuild the matching list or tab from the database. The custom-field
 * grids for production results and time blocks move a field by swapping its Kolejnosc with the
 * nearest neighbour. The whole set is then saved, the cached fields of that type are dropped, and
 * the grid is reloaded.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Produkcja.UstawieniaProdukcja;
using adKontrolki;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using soldeRio.Encje;
using ExcelDataReader;
using System.Data;
using dordaVio.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    public partial class P_BibliotekaDokumentow : UserControl
    {
        private void f_duzeZalaczniki_CheckedChanged(object sender, EventArgs e)
        {
            // The setting changes on every toggle; nothing in this handler waits for a separate
            // save step.
            Ustawienia.Handler.ParametryBibliotekiPlikow.DuzeOknoZalacznikow = f_duzeZalaczniki.Checked;
        }

        private void f_cechaNiedrukuj_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While the combo box is disabled, selection changes are not written to the settings,
            // so filling or selecting items in that state leaves the stored value untouched.
            if (f_cechaNiedrukuj.Enabled)
            {
                // Index 0 stands for "no feature" and is stored as Id 0; any later item is read as
                // an ICechaTowaruERP and its Id is stored.
                if (f_cechaNiedrukuj.SelectedIndex > 0)
                {
                    Ustawienia.Handler.ParametryBibliotekiPlikow.CechaNieDrukujEtykiety = (f_cechaNiedrukuj.SelectedItem as ICechaTowaruERP).Id;
                }
                else
                {
                    Ustawienia.Handler.ParametryBibliotekiPlikow.CechaNieDrukujEtykiety = 0;
                }
            }
        }

        void f_dodajSlownik_Click(object sender, EventArgs e)
        {
            SlownikObiektow[] s;
            // After the dialog returns OK, all dictionaries are reloaded and the one with the
            // highest Id gets a new tab. For example, Ids 3, 7 and 5 give a tab for 7.
            if (F_SlownikWlasny.PopUp() == DialogResult.OK)
            {
                // Thanks to short-circuiting, a tab is added only when loading succeeds and
                // returns a non-empty array; otherwise the click does nothing more.
                if (SlownikObiektow.Wczytaj_Wszystkie(out s, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) && s != null && s.Count() > 0)
                {
                    WstawZakladkeSlownika(s.OrderBy(x => x.Id).Last());
                }
            }
        }

        void f_edytujSlownik_Click(object sender, EventArgs e)
        {
            // The chain of checks requires a selected tab whose Tag is a Z_Slownik, whose own Tag
            // is a SlownikObiektow. Any other tab is ignored.
            if (tabControl3.SelectedTab != null)
            {
                if (tabControl3.SelectedTab.Tag is Z_Slownik)
                {
                    if ((tabControl3.SelectedTab.Tag as Z_Slownik).Tag is SlownikObiektow)
                    {
                        if (F_SlownikWlasny.PopUp(((tabControl3.SelectedTab.Tag as Z_Slownik).Tag as SlownikObiektow).Id) == System.Windows.Forms.DialogResult.OK)
                        {
                            SlownikObiektow s;
                            // The dictionary is re-read by its Id after editing. The control is
                            // reloaded, its Tag is replaced by the fresh object so the next edit
                            // starts from current data, and the tab caption takes the new name.
                            if (SlownikObiektow.Wczytaj(out s, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, ((tabControl3.SelectedTab.Tag as Z_Slownik).Tag as SlownikObiektow).Id, false))
                            {
                                (tabControl3.SelectedTab.Tag as Z_Slownik).Zaladuj(s);
                                (tabControl3.SelectedTab.Tag as Z_Slownik).Tag = s;
                                tabControl3.SelectedTab.Text = s.Nazwa;
                            }
                        }
                    }
                }
            }
        }

        private void f_edytujWzor_Click(object sender, EventArgs e)
        {
            // The first selected cell picks the row; column 0 of that row holds the WzorWydruku
            // whose Id is edited. The list is reloaded whatever the dialog returned.
            if (f_wzorce.SelectedCells.Count > 0)
            {
                F_WzorzecWydruku.PopUp((f_wzorce.SelectedCells[0].OwningRow.Cells[0].Value as WzorWydruku).Id);
                ZladujListeWzorcow();
            }
        }

        private void f_dodajWzor_Click(object sender, EventArgs e)
        {
            // Id 0 opens the dialog for a new template; the list is reloaded afterwards so the new
            // entry appears.
            F_WzorzecWydruku.PopUp(0);
            ZladujListeWzorcow();
        }

        

        private void f_translacjaDokumentów_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_translacjaDokumentów.Enabled)
            {
                // Index 0 clears the setting to null; any other index stores the selected
                // WzorWydruku. The other template combo boxes below follow the same pattern.
                if (f_translacjaDokumentów.SelectedIndex == 0)
                    Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaPodgladuDokumentu = null;
                else
                    Ustawienia.Handler.ParametryBibliotekiPlikow.TranslacjaPodgladuDokumentu = f_translacjaDokumentów.SelectedItem as WzorWydruku;
            }
        }

        private void f_drukowanieNaklejki_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_drukowanieNaklejki.Enabled)
            {
                if (f_drukowanieNaklejki.SelectedIndex == 0)
                    Ustawienia.Handler.ParametryBibliotekiPlikow.WzorNaklejki = null;
                else
                    Ustawienia.Handler.ParametryBibliotekiPlikow.WzorNaklejki = f_drukowanieNaklejki.SelectedItem as WzorWydruku;
            }
        }

        private void f_wielkoscPaczki_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_wielkoscPaczki.Enabled)
            {
                // For the package size field, "none" is stored as an empty string rather than
                // null; other items are stored through NaString.
                if (f_wielkoscPaczki.SelectedIndex == 0)
                    Ustawienia.Handler.ParametryBibliotekiPlikow.PoleWielkoscPaczki = "";
                else
                    Ustawienia.Handler.ParametryBibliotekiPlikow.PoleWielkoscPaczki = f_wielkoscPaczki.SelectedItem.NaString();
            }
        }

        private void f_drukEtykietNAK_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_drukEtykietNAK.Enabled)
            {
                // SelectedIndex is cast directly to DrukowanieEtykiet, so the item order in the
                // combo box must match the enum values; for example, index 2 becomes the value 2.
                Ustawienia.Handler.ParametryBibliotekiPlikow.DrukowanieEtykietNAK = (UstawieniaProdukcja.DrukowanieEtykiet)f_drukEtykietNAK.SelectedIndex;
            }
        }

        private void f_zrodloDokumentu_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_zrodloDokumentu.Enabled)
            {
                if (f_zrodloDokumentu.SelectedIndex == 0)
                    Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanychDokumentu = null;
                else
                    Ustawienia.Handler.ParametryBibliotekiPlikow.ZrodloDanychDokumentu = f_zrodloDokumentu.SelectedItem as WzorWydruku;
            }
        }

        private void f_dodajPwWynikuProdukcji_Click(object sender, EventArgs e)
        {
            // The dialog result is not used: the list is rebuilt after both OK and cancel.
            if (F_PoleWlasne.PopUp(TypObiektuEncji.WynikProdukcji, null, null) == DialogResult.OK)
            {
            }
            ZaladujListePolWlasnychWynikowProdukcji();
        }

        private void f_edytujPwWynikuProdukcji_Click(object sender, EventArgs e)
        {
            if (f_pwWynikiProdukcji.SelectedCells.Count > 0)
            {
                // Column 0 of the row holding the first selected cell carries the PoleWlasne, and
                // its Index tells the dialog which field to edit.
                if (F_PoleWlasne.PopUp(TypObiektuEncji.WynikProdukcji, (f_pwWynikiProdukcji.Rows[f_pwWynikiProdukcji.SelectedCells[0].RowIndex].Cells[0].Value as PoleWlasne).Index, null, null) == DialogResult.OK)
                {
                }
                ZaladujListePolWlasnychWynikowProdukcji();
            }
        }

        private void f_pwWynikiProdukcji_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row have RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                PoleWlasne p = (f_pwWynikiProdukcji.Rows[e.RowIndex].Cells[0].Value as PoleWlasne);
                // Column9 moves the field up. A fresh set is loaded, and p is swapped for the
                // loaded instance with the same Index, so the change lands on the objects that
                // Zapisz writes. First throws if that Index is no longer in the set.
                if (e.ColumnIndex == Column9.Index)
                {
                    PolaWlasne pws;
                    if (PolaWlasne.Wczytaj_WgTypObiekt(out pws, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektuEncji.WynikProdukcji))
                    {
                        p = pws.Pola.First(x => x.Index == p.Index);
                        // The upper neighbour is the field with the largest Kolejnosc below p's.
                        // For example, with orders 1, 4 and 6 and p at 6, the neighbour is 4;
                        // after the swap p has 4 and the neighbour has 6.
                        var sasiad = pws.Pola.Where(x => x.Index != p.Index && x.Kolejnosc < p.Kolejnosc).OrderByDescending(x => x.Kolejnosc).FirstOrDefault();
                        // When p is already first, there is no neighbour and nothing is saved.
                        if (sasiad != null)
                        {
                            int kolejnosc = p.Kolejnosc;
                            p.Kolejnosc = sasiad.Kolejnosc;
                            sasiad.Kolejnosc = kolejnosc;
                            // The whole set is saved, then ZapomnijPolaWlasneTypu drops the cached
                            // fields of this type so later readers pick up the new order, and
                            // finally the grid is rebuilt.
                            pws.Zapisz(Program.BazaProdukcji, true);
                            Ustawienia.Handler.ParametryBibliotekiPlikow.ZapomnijPolaWlasneTypu(pws.TypObiektu);
                            ZaladujListePolWlasnychWynikowProdukcji();
                        }
                    }
                }
                // Column11 mirrors the move up but moves the field down.
                if (e.ColumnIndex == Column11.Index)
                {
                    PolaWlasne pws;
                    if (PolaWlasne.Wczytaj_WgTypObiekt(out pws, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektuEncji.WynikProdukcji))
                    {
                        p = pws.Pola.First(x => x.Index == p.Index);
                        // The lower neighbour has the smallest Kolejnosc above p's. With orders 1,
                        // 4 and 6 and p at 1, the neighbour is 4, and the two values are
                        // exchanged.
                        var sasiad = pws.Pola.Where(x => x.Index != p.Index && x.Kolejnosc > p.Kolejnosc).OrderBy(x => x.Kolejnosc).FirstOrDefault();
                        if (sasiad != null)
                        {
                            int kolejnosc = p.Kolejnosc;
                            p.Kolejnosc = sasiad.Kolejnosc;
                            sasiad.Kolejnosc = kolejnosc;
                            pws.Zapisz(Program.BazaProdukcji, true);
                            Ustawienia.Handler.ParametryBibliotekiPlikow.ZapomnijPolaWlasneTypu(pws.TypObiektu);
                            ZaladujListePolWlasnychWynikowProdukcji();
                        }
                    }
                }
            }
        }

        
        /// <summary>
        /// As with production results, the list is reloaded whether or not the dialog returned OK.
        /// </summary>
        void f_dodajPwBloczkuCzasu_Click(object sender, EventArgs e)
        {
            if (F_PoleWlasne.PopUp(TypObiektuEncji.BloczekCzasu, null, null) == DialogResult.OK)
            {

            }
            ZaladujListePolWlasnychBloczkowCzasow();
        }

        void ZaladujListePolWlasnychBloczkowCzasow()
        {
            // With TylkoAkordowe allocations, the time-block tab is removed and its grid is not
            // filled. Otherwise the tab is added back if it is missing, then the grid is loaded.
            if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.TylkoAkordowe)
            {
                tabControl2.TabPages.Remove(tabPage5);
            }
            else
            {
                if (!tabControl2.TabPages.Contains(tabPage5))
                    tabControl2.TabPages.Add(tabPage5);
                // Rows are cleared first so that repeated reloads after edits or moves do not
                // duplicate entries.
                f_pwBloczkiCzasow.Rows.Clear();
                PolaWlasne pwp;
                if (PolaWlasne.Wczytaj_WgTypObiekt(out pwp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektuEncji.BloczekCzasu))
                {
                    // Only active fields are shown, in Kolejnosc order. Cell 0 holds the
                    // PoleWlasne object that the edit and move handlers read back, the arrow
                    // strings are button captions, and the remaining cells are display text.
                    foreach (var p in pwp.Pola.Where(x => x.Aktywne).OrderBy(x => x.Kolejnosc))
                    {
                        f_pwBloczkiCzasow.Rows.Add(new object[] {
                        p,
                        "↑",
                        p.Kolejnosc,
                        "↓",
                        p.Nazwa,
                        p.Opis,
                        p.Rodzaj.ToString(),
                        ExWidocznoscPola.GetNapis(p.Widocznosc)});
                    }
                }
            }
        }

        private void f_edytujPwBloczkuCzasu_Click(object sender, EventArgs e)
        {
            if (f_pwBloczkiCzasow.SelectedCells.Count > 0)
            {
                if (F_PoleWlasne.PopUp(TypObiektuEncji.BloczekCzasu, (f_pwBloczkiCzasow.Rows[f_pwBloczkiCzasow.SelectedCells[0].RowIndex].Cells[0].Value as PoleWlasne).Index, null, null) == DialogResult.OK)
                {
                }
                ZaladujListePolWlasnychBloczkowCzasow();
            }
        }

        private void f_pwBloczkiCzasow_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                PoleWlasne p = (f_pwBloczkiCzasow.Rows[e.RowIndex].Cells[0].Value as PoleWlasne);
                // Moves the field up, in the same way as the production results grid. Pola is not
                // filtered by Aktywne here, so the neighbour may be an inactive field that this
                // grid does not show.
                if (e.ColumnIndex == dataGridViewButtonColumn1.Index)
                {
                    PolaWlasne pws;
                    if (PolaWlasne.Wczytaj_WgTypObiekt(out pws, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektuEncji.BloczekCzasu))
                    {
                        p = pws.Pola.First(x => x.Index == p.Index);
                        var sasiad = pws.Pola.Where(x => x.Index != p.Index && x.Kolejnosc < p.Kolejnosc).OrderByDescending(x => x.Kolejnosc).FirstOrDefault();
                        if (sasiad != null)
                        {
                            int kolejnosc = p.Kolejnosc;
                            p.Kolejnosc = sasiad.Kolejnosc;
                            sasiad.Kolejnosc = kolejnosc;
                            pws.Zapisz(Program.BazaProdukcji, true);
                            Ustawienia.Handler.ParametryBibliotekiPlikow.ZapomnijPolaWlasneTypu(pws.TypObiektu);
                            ZaladujListePolWlasnychBloczkowCzasow();
                        }
                    }
                }
                // Moves the field down by swapping with the nearest larger Kolejnosc, then saves,
                // clears the cache and reloads.
                if (e.ColumnIndex == dataGridViewButtonColumn2.Index)
                {
                    PolaWlasne pws;
                    if (PolaWlasne.Wczytaj_WgTypObiekt(out pws, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektuEncji.BloczekCzasu))
                    {
                        p = pws.Pola.First(x => x.Index == p.Index);
                        var sasiad = pws.Pola.Where(x => x.Index != p.Index && x.Kolejnosc > p.Kolejnosc).OrderBy(x => x.Kolejnosc).FirstOrDefault();
                        if (sasiad != null)
                        {
                            int kolejnosc = p.Kolejnosc;
                            p.Kolejnosc = sasiad.Kolejnosc;
                            sasiad.Kolejnosc = kolejnosc;
                            pws.Zapisz(Program.BazaProdukcji, true);
                            Ustawienia.Handler.ParametryBibliotekiPlikow.ZapomnijPolaWlasneTypu(pws.TypObiektu);
                            ZaladujListePolWlasnychBloczkowCzasow();
                        }
                    }
                }
            }
        }

        private void f_drukKartProdukcji_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_drukKartProdukcji.Enabled)
            {
                // Index 0 clears the production card template; any other index stores the selected
                // WzorWydruku.
                if (f_drukKartProdukcji.SelectedIndex == 0)
                    Ustawienia.Handler.ParametryBibliotekiPlikow.WzorKartyProdukcji = null;
                else
                    Ustawienia.Handler.ParametryBibliotekiPlikow.WzorKartyProdukcji = f_drukKartProdukcji.SelectedItem as WzorWydruku;
            }
        }

        private void f_drukowanieLokalizacji_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_drukowanieLokalizacji.Enabled)
            {
                if (f_drukowanieLokalizacji.SelectedIndex == 0)
                    Ustawienia.Handler.ParametryBibliotekiPlikow.WzorLokalizacji = null;
                else
                    Ustawienia.Handler.ParametryBibliotekiPlikow.WzorLokalizacji = f_drukowanieLokalizacji.SelectedItem as WzorWydruku;
            }
        }

        private void f_drukowanieLokalizacjiA4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_drukowanieLokalizacjiA4.Enabled)
            {
                if (f_drukowanieLokalizacjiA4.SelectedIndex == 0)
                    Ustawienia.Handler.ParametryBibliotekiPlikow.WzorLokalizacjiA4 = null;
                else
                    Ustawienia.Handler.ParametryBibliotekiPlikow.WzorLokalizacjiA4 = f_drukowanieLokalizacjiA4.SelectedItem as WzorWydruku;
            }
        }

        /// <summary>
        /// The designer's components container is disposed only when disposing is true and it
        /// exists; base.Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

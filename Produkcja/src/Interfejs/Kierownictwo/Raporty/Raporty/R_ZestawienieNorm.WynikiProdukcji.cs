/*
 * Builds and manages the second result grid of the norm summary. When a row of the third grid is
 * selected, its production records become a DataTable with one row per record, comparing actual
 * time with time according to the norm and showing the percentage of norm. The assignment-type
 * setting adds an "Akordowy" column that shifts every later column index by one. The row builder,
 * the formatting calls and the row-coloring handler all repeat that same check. Ctrl+double-click
 * on linked cells opens previews, the FW column gets a painted flag, and rows of both grids are
 * colored by threshold bands.
 */
using adBazaProdukcja.Encje;
using DevExpress.XtraGrid.Views.Base;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji;
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;
using Encje = adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    public partial class R_ZestawienieNorm : UserControl
    {
        /// <summary>
        /// Rebuilds the second grid from the production records of the row selected in the third
        /// grid. The sender and event arguments are not read, so the method is also called directly
        /// with nulls after a preview dialog returns OK. The table's columns are recreated on each
        /// call, so the grid's columns are cleared and regenerated rather than reused.
        /// </summary>
        public void adGridScheme2_ZaladujListe(object sender, EventArgs e)
        {
            // Saves the current layout before the columns are dropped and regenerated;
            // PrzywrocUklad at the end of the method reapplies it. This pair runs even when
            // nothing is selected.
            adGridScheme2.ZalpamietajUklad();
            
                // The third grid's rows carry a norm paired with its production records; with no
                // selected row this is null and the grid keeps its previous contents.
                var wybranyWiersz = adGridScheme3.WybranyWiersz<Tuple<NormaProdukcji, Encje.Produkcja[]>>();
                Encje.Produkcja[] produkcjaOrginal = wybranyWiersz == null ? null : wybranyWiersz.Item2;
            if(produkcjaOrginal != null)
            {
                // Column order matters: rows are added positionally, and later formatting and
                // linking address columns by index (Encja 0, FW 1, Produkcja 2, through Wykonano
                // 14).
                DataTable dt = new DataTable();
                // Holds the entity itself so the click, draw and reload handlers can get back to
                // the record from ItemArray[0]; it is hidden outside service mode.
                dt.Columns.Add("Encja", typeof(Encje.Produkcja));
                dt.Columns.Add("FW", typeof(string));
                dt.Columns.Add("Produkcja", typeof(string));
                dt.Columns.Add("Symbol wyrobu", typeof(string));
                dt.Columns.Add("Wyrób gotowy", typeof(string));
                dt.Columns.Add("Grupa towaru", typeof(string));
                dt.Columns.Add("Pracownik", typeof(string));
                dt.Columns.Add("Brygadzista", typeof(string));
                dt.Columns.Add("Kierownik", typeof(string));
                dt.Columns.Add("Data rozpoczęcia", typeof(DateTime));
                dt.Columns.Add("Data zakończenia", typeof(DateTime));
                dt.Columns.Add("Zlecenie", typeof(string));
                dt.Columns.Add("Termin", typeof(DateTime));
                dt.Columns.Add("Zlecono", typeof(decimal));
                dt.Columns.Add("Wykonano", typeof(decimal));
                
                // Inserted at index 15 only for the "Wszystkie" setting, which moves Czas, Czas
                // wg. Normy and % Normy from 15–17 to 16–18. The same condition must be used when
                // rows are added and columns are formatted.
                if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.Wszystkie) dt.Columns.Add("Akordowy", typeof(bool));
                
                dt.Columns.Add("Czas", typeof(TimeSpan));
                dt.Columns.Add("Czas wg. Normy", typeof(TimeSpan));
                dt.Columns.Add("% Normy", typeof(decimal));
                dt.Columns.Add("Uwaga zlecenia", typeof(string));
                dt.Columns.Add("Uwaga pozycji", typeof(string));
                dt.Columns.Add("Uwaga przydziału", typeof(string));
                dt.Columns.Add("Uwaga pracownika", typeof(string));
                dt.Columns.Add("Uwaga autoakceptacji", typeof(string));

                //Załadowanie wszystkich zasobów na raz
                buffor.ZaladujPrzydzialy(produkcjaOrginal.Select(p => p.Przydzial_Id).ToArray());
                // Each call takes ids read through the navigation property loaded by the call
                // before it, following the chain assignment, order position, order. The three
                // calls keep that order.
                buffor.ZaladujPozycjaZlecenia(produkcjaOrginal.Select(p => p.Przydzial).Select(p => p.PozycjaZlecenia_Id).ToArray());
                buffor.ZaladujZlecenie(produkcjaOrginal.Select(p => p.Przydzial).Select(p => p.PozycjaZlecenia).Select(p => p.Zlecenie_Id).ToArray());

                // Newest finalization first; this is only the initial row order before any grid
                // sorting or restored layout applies.
                foreach (Encje.Produkcja p in produkcjaOrginal.OrderByDescending(p => p.DataFinalizacji))
                {
                    // The initial 1 is always overwritten by one of the two branches below.
                    decimal czasWgNormy = 1; 
                    // For a test norm, damaged units count toward the norm time, so the quantity
                    // passed is Ilosc + IloscUszkodzonych. Otherwise only good units count. The
                    // same rule feeds the Wykonano column.
                    if (p.Przydzial.NormaProdukcji != null && p.Przydzial.NormaProdukcji.Testowy)
                        czasWgNormy = (decimal)p.Przydzial.CzasSekundyWgNormy(p.Ilosc + p.IloscUszkodzonych, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, p.Przydzial.StanMaszynyPrzyStarcie);
                    else
                        czasWgNormy = (decimal)p.Przydzial.CzasSekundyWgNormy(p.Ilosc, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, p.Przydzial.StanMaszynyPrzyStarcie);

                    // A non-piecework assignment sums the durations of its blocks and truncates
                    // the total to whole seconds. A piecework one takes the whole span from
                    // assignment start to this record's finalization. For example, blocks of 1200
                    // s and 2400 s give 3600.
                    var czasRzeczywisty = !p.Przydzial.Akordowy ? (decimal)(int)p.Przydzial.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds) : (decimal)(p.DataFinalizacji - p.Przydzial.DataStartu).TotalSeconds;

                    // The two Rows.Add calls differ only by the Akordowy value after Wykonano.
                    // Their value count must match the column count or Rows.Add throws.
                    if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe != UstawieniaProdukcja.RodzajePrzydzialow.Wszystkie)
                    {
                        // Composite cells: FW is "Opis: Uwaga" or empty without a flag. The
                        // product name gets " [KodDostawy]" unless the code is an empty string.
                        // The worker text gets the reporting worker in parentheses when present.
                        // The auto-acceptance note is prefixed with its result label unless the
                        // record was not auto-accepted.
                        dt.Rows.Add(
                        p,
                        p.Przydzial.FlagaWlasna == null ? "" : p.Przydzial.FlagaWlasna.Opis + ": " + p.Przydzial.FlagaWlasnaUwaga,
                        p.Przydzial.ToString(),
                        p.Przydzial.PozycjaZlecenia.Symbol,
                        p.Przydzial.PozycjaZlecenia.Nazwa + (p.Przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + p.Przydzial.PozycjaZlecenia.KodDostawy + "]"),
                        (p.TowarGT?.GrupaTowaru == null) ? "" : p.TowarGT.GrupaTowaru.Nazwa,
                            (p.Pracownik?.ToString()) + (p.PracownikRaportujacy == null ? "" : $" ({p.PracownikRaportujacy})"),
                        p.Brygadzista,
                        p.Przydzial.PozycjaZlecenia.Zlecenie.Użytkownik,
                        p.Przydzial.DataStartu,
                        p.DataFinalizacji,
                        p.Przydzial.PozycjaZlecenia.Zlecenie.Nazwa,
                        p.Przydzial.PozycjaZlecenia.TerminRealizacji(),
                        p.Przydzial.Ilosc,
                        (p.Przydzial.NormaProdukcji?.Testowy == true) ? p.Ilosc + p.IloscUszkodzonych : p.Ilosc,
                        new TimeSpan(0, 0, 0, (int)czasRzeczywisty),
                        new TimeSpan(0, 0, 0, (int)czasWgNormy),
                        czasWgNormy / (czasRzeczywisty > 0 ? czasRzeczywisty : 1) * 100,
                        p.Przydzial.PozycjaZlecenia.Zlecenie.Info,
                        p.Przydzial.PozycjaZlecenia.Info,
                        p.Przydzial.DodatkoweInfo,
                        p.Uwagi,
                        (p.WynikAutoAkceptacji == WynikAutoAkceptacji.NieAutoAkceptowany ? "" : p.WynikAutoAkceptacji.GetNapis() + ": ") + p.UwagaAutoAkceptacji
                        );
                    }
                    else
                    {
                        // Percentage of norm is norm seconds divided by actual seconds times 100.
                        // For example, 3600 s by the norm over 4000 s actual gives 90. When actual
                        // time is 0 the divisor becomes 1, so a 60 s norm shows 6000.
                        dt.Rows.Add(
                        p,
                        p.Przydzial.FlagaWlasna == null ? "" : p.Przydzial.FlagaWlasna.Opis + ": " + p.Przydzial.FlagaWlasnaUwaga,
                        p.Przydzial.ToString(),
                        p.Przydzial.PozycjaZlecenia.Symbol,
                        p.Przydzial.PozycjaZlecenia.Nazwa + (p.Przydzial.PozycjaZlecenia.KodDostawy == "" ? "" : " [" + p.Przydzial.PozycjaZlecenia.KodDostawy + "]"),
                        p.TowarGT?.GrupaTowaru == null ? "" : p.TowarGT.GrupaTowaru.Nazwa,
                            (p.Pracownik?.ToString()) + (p.PracownikRaportujacy == null ? "" : $" ({p.PracownikRaportujacy})"),
                        p.Brygadzista,
                        p.Przydzial.PozycjaZlecenia.Zlecenie.Użytkownik,
                        p.Przydzial.DataStartu,
                        p.DataFinalizacji,
                        p.Przydzial.PozycjaZlecenia.Zlecenie.Nazwa,
                        p.Przydzial.PozycjaZlecenia.TerminRealizacji(),
                        p.Przydzial.Ilosc,
                        (p.Przydzial.NormaProdukcji?.Testowy == true) ? p.Ilosc + p.IloscUszkodzonych : p.Ilosc,
                        p.Przydzial.Akordowy,
                        new TimeSpan(0, 0, 0, (int)czasRzeczywisty),
                        new TimeSpan(0, 0, 0, (int)czasWgNormy),
                        czasWgNormy / (czasRzeczywisty > 0 ? czasRzeczywisty : 1) * 100,
                        p.Przydzial.PozycjaZlecenia.Zlecenie.Info,
                        p.Przydzial.PozycjaZlecenia.Info,
                        p.Przydzial.DodatkoweInfo,
                        p.Uwagi,
                        (p.WynikAutoAkceptacji == WynikAutoAkceptacji.NieAutoAkceptowany ? "" : p.WynikAutoAkceptacji.GetNapis() + ": ") + p.UwagaAutoAkceptacji
                        );
                    }
                }

                // BeginUpdate/EndUpdate bracket the rebuild so the grid repaints once after all
                // columns are set up.
                adGridScheme2.GridControl.BeginUpdate();
                // Columns are cleared so the view regenerates them from the new table. The set can
                // differ between calls when the Akordowy column appears or disappears.
                adGridScheme2.GridView.Columns.Clear();

                // Resetting to null first makes the grid rebind even when it already held a table.
                adGridScheme2.GridControl.DataSource = null;
                adGridScheme2.GridControl.DataSource = dt;

                if (!Ustawienia.Handler.TrybSerwisowy) adGridScheme2.UkryjCalkowicieKolumny(0);

                // Fixed 25 px width fits the 14×14 flag that CustomDrawCell draws with a 2 px
                // inset.
                adGridScheme2.GridView.Columns[1].MaxWidth = 25;
                adGridScheme2.GridView.Columns[1].MinWidth = 25;
                if (!Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(TypObiektuEncji.PrzydzialProdukcji)) adGridScheme2.UkryjCalkowicieKolumny(1);

                // Start and end dates (9, 10) get date-time formatting and Termin (12) date only;
                // Zlecono and Wykonano (13, 14) are decimals. None of these move with the Akordowy
                // column.
                adGridScheme2.UstawTypDatyCzasu(9, 10);
                adGridScheme2.UstawTypDaty(12);

                adGridScheme2.UstawTypDecimal(13, 14);

                // Time and percentage columns sit one index later when the Akordowy column exists.
                if (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.Wszystkie)
                {
                    adGridScheme2.UstawTypCzasuHHmmss(16);
                    adGridScheme2.UstawTypCzasuHHmmss(17);
                    adGridScheme2.UstawTypProcentPelny(18);
                }
                else
                {
                    adGridScheme2.UstawTypCzasuHHmmss(15);
                    adGridScheme2.UstawTypCzasuHHmmss(16);
                    adGridScheme2.UstawTypProcentPelny(17);
                }

                // Linked cells correspond to the Ctrl+double-click targets. Produkcja (2) and
                // Zlecenie (11) are linked only when the user's menu grants the matching view,
                // mirroring the checks in the click handler.
                List<int> podlinkowane = new List<int>();
                //Obsługa podlinkowania
                podlinkowane.AddRange(new int[] { 3, 4 });

                if (Program.Kierownictwo_Glowne.DostepneMenu.Any(x => x == RodzajPozycjiWMenu.WynikiProdukcji)) podlinkowane.Add(2);
                if (Program.Kierownictwo_Glowne.DostepneMenu.Any(x => x == RodzajPozycjiWMenu.ZleceniaProdukcji)) podlinkowane.Add(11);

                adGridScheme2.PodlinkujKolumny(podlinkowane.ToArray());

                // Hidden by name rather than index, so the Akordowy shift does not affect it.
                if (!Ustawienia.Handler.ParametryMontazysta.AutomatycznaAkceptacjaUF) adGridScheme2.UkryjCalkowicieKolumne("Uwaga autoakceptacji");
                
                adGridScheme2.GridControl.EndUpdate();
            }

            adGridScheme2.PrzywrocUklad();
        }

        #region Przemieszczanie się po zleceniach
        /// <summary>
        /// Acts only on a double click with Ctrl held. The target is chosen by the clicked column's
        /// field name, and the record is read from the hidden entity column. Any exception is
        /// swallowed, so a failed preview does nothing visible.
        /// </summary>
        private void adGridScheme2_GridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            try
            {
                if (e.Clicks == 2)
                {
                    DataRowView wiersz = (DataRowView)adGridScheme2.GridView.GetRow(e.RowHandle);

                    if ((ModifierKeys & Keys.Control) == Keys.Control)
                    {
                        if (e.Column.FieldName == "Wyrób gotowy")
                        {
                            // Opens the product preview for the record's product id against the
                            // warehouse database.
                            adKontrolkiADVv2.adPodgladTowaru.PopUp(((Encje.Produkcja)wiersz.Row.ItemArray[0]).Id_tw, Program.BazaMagazyn.BazaSQL, Program.BazaMagazyn);
                        }
                        else if (e.Column.FieldName == "Zlecenie")
                        {
                            if (Program.Kierownictwo_Glowne.DostepneMenu.Any(x => x == RodzajPozycjiWMenu.ZleceniaProdukcji)) F_Zlecenie.PopUp(((Encje.Produkcja)wiersz.Row.ItemArray[0]).Przydzial.PozycjaZlecenia.Zlecenie_Id);
                        }
                        else if (e.Column.FieldName == "Produkcja")
                        {
                            // If the production preview closes with OK, the whole list is rebuilt,
                            // since the record may have changed.
                            if (Program.Kierownictwo_Glowne.DostepneMenu.Any(x => x == RodzajPozycjiWMenu.WynikiProdukcji)) if (F_PodgladProdukcji.PopUp(((Encje.Produkcja)wiersz.Row.ItemArray[0]).Id) == DialogResult.OK) adGridScheme2_ZaladujListe(null, null);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region FW
        /// <summary>
        /// Replaces the FW cell's text with the assignment's flag bitmap. Cells without a flag, or
        /// whose row cannot be read, fall back to default drawing of the stored text.
        /// </summary>
        private void adGridScheme2_GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column.FieldName == "FW")
                {
                    DevExpress.XtraGrid.Views.Grid.GridView gridView = sender as DevExpress.XtraGrid.Views.Grid.GridView;
                    DataRowView wierszDanych = (DataRowView)adGridScheme2.GridView.GetRow(e.RowHandle);

                    if (wierszDanych != null)
                    {
                        Encje.Produkcja rekord = (Encje.Produkcja)wierszDanych.Row.ItemArray[0];

                        if (rekord != null && rekord.Przydzial.FlagaWlasna != null)
                        {
                            // The image is drawn at 14×14 with a 2 px offset. Setting Handled
                            // stops the grid from drawing the cell's own content over it.
                            e.Graphics.DrawImage(Kolorystyka.ZwrocBitmapeFlagi(null, false, rekord.Przydzial.FlagaWlasna_Id), e.Bounds.X + 2, e.Bounds.Y + 2, 14, 14);
                            e.Handled = true;
                        }
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
        /// <summary>
        /// Colors each data row by its percentage of norm. Negative row handles are skipped, so
        /// only data rows are colored. The three bands together cover every value: green 90–110,
        /// yellow 70 to under 90 or over 110 up to 130, pink below 70 or above 130. For example, 95
        /// is green, 89.5 yellow and 130.01 pink.
        /// </summary>
        private void adGridScheme2_GridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle >= 0)
                {
                    DataRowView wiersz = (DataRowView)adGridScheme2.GridView.GetRow(e.RowHandle);
                    // The percentage is parsed from the cell's text at index 17, or 18 when the
                    // "Akordowy" column is present. If parsing or the cast fails, the catch leaves the
                    // row's default look.
                    decimal czasRzeczywistyWgNormy = Convert.ToDecimal(adGridScheme2.GridView.GetRowCellValue(e.RowHandle, adGridScheme2.GridView.Columns[Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == UstawieniaProdukcja.RodzajePrzydzialow.Wszystkie ? 18 : 17]).ToString());
                    #region Pastele                    
                    if (czasRzeczywistyWgNormy >= 90 && czasRzeczywistyWgNormy <= 110)
                    {
                        // A row whose background is exactly ARGB 255,250,250,250 gets a stronger
                        // shade; any other background gets the named light color. The same rule
                        // applies in each band and in the third grid.
                        if (e.Appearance.BackColor == Color.FromArgb(255, 250, 250, 250))
                        {
                            e.Appearance.BackColor = Color.FromArgb(255, 134, 228, 134);
                            e.Appearance.BackColor2 = Color.FromArgb(255, 134, 228, 134);
                        }
                        else
                        {
                            e.Appearance.BackColor = Color.LightGreen;
                            e.Appearance.BackColor2 = Color.LightGreen;
                        }
                    }

                    if ((czasRzeczywistyWgNormy >= 70 && czasRzeczywistyWgNormy < 90) || (czasRzeczywistyWgNormy > 110 && czasRzeczywistyWgNormy <= 130))
                    {
                        if (e.Appearance.BackColor == Color.FromArgb(255, 250, 250, 250))
                        {
                            e.Appearance.BackColor = Color.FromArgb(255, 245, 240, 195);
                            e.Appearance.BackColor2 = Color.FromArgb(255, 245, 240, 195);
                        }
                        else
                        {
                            e.Appearance.BackColor = Color.LemonChiffon;
                            e.Appearance.BackColor2 = Color.LemonChiffon;
                        }
                    }

                    if ((czasRzeczywistyWgNormy < 70) || (czasRzeczywistyWgNormy > 130))
                    {
                        if (e.Appearance.BackColor == Color.FromArgb(255, 250, 250, 250))
                        {
                            e.Appearance.BackColor = Color.FromArgb(255, 245, 182, 193);
                            e.Appearance.BackColor2 = Color.FromArgb(255, 245, 182, 193);
                        }
                        else
                        {
                            e.Appearance.BackColor = Color.Pink;
                            e.Appearance.BackColor2 = Color.Pink;
                        }
                    }

                    #endregion 
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Colors rows of the third grid by the numeric value in its column 11: green above 0 and
        /// under 10, yellow from 10 to under 30, pink from 30 up. Values of 0 or below keep the
        /// default look, and any parsing failure is swallowed.
        /// </summary>
        private void adGridScheme3_GridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            try
            {
                if (e.RowHandle >= 0)
                {
                    DataRowView wiersz = (DataRowView)adGridScheme3.GridView.GetRow(e.RowHandle);
                    decimal diffSecondsWaga = Convert.ToDecimal(adGridScheme3.GridView.GetRowCellValue(e.RowHandle, adGridScheme3.GridView.Columns[11]).ToString());
                    #region Pastele
                    if (diffSecondsWaga > 0 && diffSecondsWaga < 10)
                    {
                        if (e.Appearance.BackColor == Color.FromArgb(255, 250, 250, 250))
                        {
                            e.Appearance.BackColor = Color.FromArgb(255, 134, 228, 134);
                            e.Appearance.BackColor2 = Color.FromArgb(255, 134, 228, 134);
                        }
                        else
                        {
                            e.Appearance.BackColor = Color.LightGreen;
                            e.Appearance.BackColor2 = Color.LightGreen;
                        }
                    }

                    if ((diffSecondsWaga >= 10 && diffSecondsWaga < 30))
                    {
                        if (e.Appearance.BackColor == Color.FromArgb(255, 250, 250, 250))
                        {
                            e.Appearance.BackColor = Color.FromArgb(255, 245, 240, 195);
                            e.Appearance.BackColor2 = Color.FromArgb(255, 245, 240, 195);
                        }
                        else
                        {
                            e.Appearance.BackColor = Color.LemonChiffon;
                            e.Appearance.BackColor2 = Color.LemonChiffon;
                        }
                    }

                    if (diffSecondsWaga >= 30)
                    {
                        if (e.Appearance.BackColor == Color.FromArgb(255, 250, 250, 250))
                        {
                            e.Appearance.BackColor = Color.FromArgb(255, 245, 182, 193);
                            e.Appearance.BackColor2 = Color.FromArgb(255, 245, 182, 193);
                        }
                        else
                        {
                            e.Appearance.BackColor = Color.Pink;
                            e.Appearance.BackColor2 = Color.Pink;
                        }
                    }
                    
                    #endregion 
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Disposes the control's component container when disposing explicitly, then lets the base
        /// control release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }
    }
}

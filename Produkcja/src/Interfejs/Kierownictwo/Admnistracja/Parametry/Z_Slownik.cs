/*
 * Shows the entries of one object dictionary in a read-only grid and lets the user add or edit
 * them. Zaladuj stores the dictionary in the shared field slownik and builds the list. The grid's
 * reload event, both buttons and a double click all lead back to adGridSchemeAdv1_ZaladujListe,
 * which reads slownik, so Zaladuj must run before any of them. The list is a DataTable whose first
 * column holds each entry object and whose other columns come from the active field definitions,
 * taken in Kolejnosc order. Editing reloads the dictionary from the databases into slownik before
 * the list is rebuilt.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using adBazaProdukcja.Encje;
using adKontrolki.GridScheme;
using Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji;

namespace Produkcja.Interfejs.Kierownictwo.Admnistracja.Parametry
{
    public partial class Z_Slownik : UserControl
    {
        /// <summary>
        /// Set by Zaladuj and replaced by the edit handler after reloading; the list builder
        /// dereferences it without a null check.
        /// </summary>
        SlownikObiektow slownik;

        public Z_Slownik()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the dictionary's Opis in the label above the grid and its Nazwa as the filter
        /// caption, then builds the list directly instead of waiting for the grid's reload event.
        /// </summary>
        public void Zaladuj(SlownikObiektow _slownik)
        {
            slownik = _slownik;
            f_opis.Text = _slownik.Opis;

            adGridSchemeAdv1.NapisFiltrów = _slownik.Nazwa;
            adGridSchemeAdv1_ZaladujListe(null, null);
        }

        private void adGridSchemeAdv1_ZaladujListe(object sender, EventArgs e)
        {
            // Compared with WartoscN for checkbox fields: a stored 1 shows as ticked, any other
            // non-null number shows as unticked, and null leaves the cell empty.
            int index = 1;
            // Remembers the current grid layout before the columns are cleared; PrzywrocUklad at
            // the end restores it, so the two calls must stay paired around the rebuild.
            adGridSchemeAdv1.ZalpamietajUklad();

            DataTable dt = new DataTable();

            // Column 0 holds the ObiektWlasny itself, which is what the edit handler reads back
            // from the selected row; it is hidden outside service mode.
            dt.Columns.Add("Obiekt", typeof(ObiektWlasny));
            // Each field column is named with a leading space plus the field name, and the same
            // key is used later to fill cells and find grid columns. A field of a kind not listed
            // in any branch gets no column, and two active fields with the same name make
            // Columns.Add throw.
            foreach (var p in slownik.DefinicjaPol.Pola
                .Where(p => p.Aktywne)
                .OrderBy(p => p.Kolejnosc))
            {
                if (p.Rodzaj == RodzajPola.Haczyk)
                    dt.Columns.Add(" " + p.Nazwa, typeof(bool));

                if (p.Rodzaj == RodzajPola.Tekst ||
                    p.Rodzaj == RodzajPola.WynikSQL_Tekst ||
                    p.Rodzaj == RodzajPola.SlownikSQL_Tekst ||
                    p.Rodzaj == RodzajPola.SlownikPGT_Tekst)
                    dt.Columns.Add(" " + p.Nazwa, typeof(string));

                if (p.Rodzaj == RodzajPola.Data ||
                    p.Rodzaj == RodzajPola.WynikSQL_Data ||
                    p.Rodzaj == RodzajPola.SlownikSQL_Data ||
                    p.Rodzaj == RodzajPola.SlownikPGT_Data)
                    dt.Columns.Add(" " + p.Nazwa, typeof(DateTime));

                if (p.Rodzaj == RodzajPola.Liczba ||
                    p.Rodzaj == RodzajPola.WynikSQL_Liczba ||
                    p.Rodzaj == RodzajPola.SlownikSQL_Liczba ||
                    p.Rodzaj == RodzajPola.SlownikPGT_Liczba ||
                    p.Rodzaj == RodzajPola.WynikMath_Liczba)
                    dt.Columns.Add(" " + p.Nazwa, typeof(decimal));
            }

            // Entries are first put in Id order and then re-sorted by the value of the first
            // active field. OrderBy is stable, so ties keep Id order: Ids 1, 2, 3 with numbers 5,
            // 2, 2 end up as 2, 3, 1. Each First lookup throws if an entry has no field with that
            // Index.
            var obiekty = slownik.WpisySlownika.OrderBy(x => x.Id).ToArray();

            if (slownik.DefinicjaPol.Pola.Where(p => p.Aktywne).Count() > 0)
            {
                var sort = slownik.DefinicjaPol.Pola.Where(p => p.Aktywne).OrderBy(x => x.Kolejnosc).First();

                if (sort.Rodzaj == RodzajPola.Haczyk)
                    obiekty = obiekty.OrderBy(o => o.PolaWlasne.Pola
                            .First(p => p.Index == sort.Index).WartoscN).ToArray();

                if (sort.Rodzaj == RodzajPola.Tekst ||
                    sort.Rodzaj == RodzajPola.WynikSQL_Tekst ||
                    sort.Rodzaj == RodzajPola.SlownikSQL_Tekst ||
                    sort.Rodzaj == RodzajPola.SlownikPGT_Tekst)
                    obiekty = obiekty.OrderBy(o => o.PolaWlasne.Pola
                            .First(p => p.Index == sort.Index).WartoscS).ToArray();

                if (sort.Rodzaj == RodzajPola.Liczba ||
                    sort.Rodzaj == RodzajPola.WynikSQL_Liczba ||
                    sort.Rodzaj == RodzajPola.SlownikSQL_Liczba ||
                    sort.Rodzaj == RodzajPola.SlownikPGT_Liczba ||
                    sort.Rodzaj == RodzajPola.WynikMath_Liczba)
                    obiekty = obiekty.OrderBy(o => o.PolaWlasne.Pola
                            .First(p => p.Index == sort.Index).WartoscN).ToArray();

                if (sort.Rodzaj == RodzajPola.Data ||
                    sort.Rodzaj == RodzajPola.WynikSQL_Data ||
                    sort.Rodzaj == RodzajPola.SlownikSQL_Data ||
                    sort.Rodzaj == RodzajPola.SlownikPGT_Data)
                    obiekty = obiekty.OrderBy(o => o.PolaWlasne.Pola
                            .First(p => p.Index == sort.Index).WartoscD).ToArray();
            }

            // Inactive entries are skipped. Field values are recalculated before being read, and
            // Rows.Add(o) fills only the object column, leaving the field cells empty until the
            // loop below sets them.
            foreach (var o in obiekty.Where(o => o.Aktywny))
            {
                o.PrzeliczPolaWlasne(slownik.DefinicjaPol, false, Ustawienia.Handler.ParametryTechnolog.SledzenieSerii);
                dt.Rows.Add(o);

                foreach (var p in slownik.DefinicjaPol.Pola
                .Where(p => p.Aktywne)
                .OrderBy(p => p.Kolejnosc))
                {
                    if (p.Rodzaj == RodzajPola.Haczyk &&
                        o.PolaWlasne.Pola.First(px => px.Index == p.Index).WartoscN != null)
                        dt.Rows[dt.Rows.Count - 1][" " + p.Nazwa] = (o.PolaWlasne.Pola.First(px => px.Index == p.Index).WartoscN == index) ? true : false;

                    if ((p.Rodzaj == RodzajPola.Tekst ||
                        p.Rodzaj == RodzajPola.WynikSQL_Tekst ||
                        p.Rodzaj == RodzajPola.SlownikSQL_Tekst ||
                        p.Rodzaj == RodzajPola.SlownikPGT_Tekst) &&
                        o.PolaWlasne.Pola.First(px => px.Index == p.Index).WartoscS != null)
                        dt.Rows[dt.Rows.Count - 1][" " + p.Nazwa] = o.PolaWlasne.Pola.First(px => px.Index == p.Index).WartoscS;

                    if ((p.Rodzaj == RodzajPola.Data ||
                        p.Rodzaj == RodzajPola.WynikSQL_Data ||
                        p.Rodzaj == RodzajPola.SlownikSQL_Data ||
                        p.Rodzaj == RodzajPola.SlownikPGT_Data) &&
                        o.PolaWlasne.Pola.First(px => px.Index == p.Index).WartoscD != null)
                        dt.Rows[dt.Rows.Count - 1][" " + p.Nazwa] = o.PolaWlasne.Pola.First(px => px.Index == p.Index).WartoscD;

                    // Numbers are stored after ValueNaProcent with the field's Format, so the cell
                    // may differ from the raw WartoscN.
                    if ((p.Rodzaj == RodzajPola.Liczba ||
                        p.Rodzaj == RodzajPola.WynikSQL_Liczba ||
                        p.Rodzaj == RodzajPola.SlownikSQL_Liczba ||
                        p.Rodzaj == RodzajPola.SlownikPGT_Liczba ||
                        p.Rodzaj == RodzajPola.WynikMath_Liczba) &&
                        o.PolaWlasne.Pola.First(px => px.Index == p.Index).WartoscN != null)
                        dt.Rows[dt.Rows.Count - 1][" " + p.Nazwa] =
                            o.PolaWlasne.Pola.First(px => px.Index == p.Index).WartoscN.ValueNaProcent(p.Format);
                }
            }

            // Redraws stay suspended until EndUpdate. Clearing the columns and resetting
            // DataSource to null makes the grid build its columns from the new table.
            adGridSchemeAdv1.GridControl.BeginUpdate();
            adGridSchemeAdv1.GridView.Columns.Clear();

            adGridSchemeAdv1.GridControl.DataSource = null;
            adGridSchemeAdv1.GridControl.DataSource = dt;

            if (Ustawienia.Handler.TrybSerwisowy == false)
                adGridSchemeAdv1.UkryjCalkowicieKolumny(0);

            foreach (var p in slownik.DefinicjaPol.Pola
                .Where(p => p.Aktywne)
                .OrderBy(p => p.Kolejnosc))
            {
                // Any exception for one field skips only that field's remaining linking and
                // formatting; the loop goes on with the next field.
                try
                {
                    adGridSchemeAdv1.PodlinkujKolumne(adGridSchemeAdv1.GridView.Columns[" " + p.Nazwa].AbsoluteIndex);
                    // A numeric column with a non-blank Format gets that string as a custom
                    // display format and is right aligned; a date column below is only right
                    // aligned.
                    if (adGridSchemeAdv1.GridView.Columns.ColumnByFieldName(" " + p.Nazwa) != null &&
                       (p.Rodzaj == RodzajPola.Liczba ||
                            p.Rodzaj == RodzajPola.WynikSQL_Liczba ||
                            p.Rodzaj == RodzajPola.SlownikSQL_Liczba ||
                            p.Rodzaj == RodzajPola.SlownikPGT_Liczba ||
                            p.Rodzaj == RodzajPola.WynikMath_Liczba) && p.Format.Trim() != "")
                    {
                        adGridSchemeAdv1.GridView.Columns[" " + p.Nazwa].DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
                        adGridSchemeAdv1.GridView.Columns[" " + p.Nazwa].DisplayFormat.FormatString = p.Format.Trim();
                        adGridSchemeAdv1.GridView.Columns[" " + p.Nazwa].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    }
                    if (adGridSchemeAdv1.GridView.Columns.ColumnByFieldName(" " + p.Nazwa) != null &&
                        (p.Rodzaj == RodzajPola.Data ||
                        p.Rodzaj == RodzajPola.WynikSQL_Data ||
                        p.Rodzaj == RodzajPola.SlownikSQL_Data ||
                        p.Rodzaj == RodzajPola.SlownikPGT_Data))
                    {
                        adGridSchemeAdv1.GridView.Columns[" " + p.Nazwa].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    }

                }
                catch { }
            }

            adGridSchemeAdv1.PrzywrocUklad();
            adGridSchemeAdv1.GridControl.EndUpdate();
            }


        /// <summary>
        /// The list is rebuilt only when the dialog returns OK, after the cached custom field data
        /// is dropped.
        /// </summary>
        private void f_dodajWpis_Click(object sender, EventArgs e)
        {
            if (F_ObiektWlasny.PopUp(slownik) == System.Windows.Forms.DialogResult.OK)
            {
                Ustawienia.Handler.ParametryBibliotekiPlikow.ZapomnijPolaWlasneWszystkie();
                adGridSchemeAdv1_ZaladujListe(null, null);
            }
        }

        /// <summary>
        /// Does nothing when no row is selected. The dialog's result is not checked: the dictionary
        /// is always reloaded by its Id into slownik, the cache is dropped and the list is rebuilt.
        /// </summary>
        private void f_edytujWpis_Click(object sender, EventArgs e)
        {
            if (adGridSchemeAdv1.WybranyWiersz<ObiektWlasny>() != null)
            {
                F_ObiektWlasny.PopUp(slownik, adGridSchemeAdv1.WybranyWiersz<ObiektWlasny>().Id);
                SlownikObiektow.Wczytaj(out slownik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, slownik.Id, false);
                Ustawienia.Handler.ParametryBibliotekiPlikow.ZapomnijPolaWlasneWszystkie();
                adGridSchemeAdv1_ZaladujListe(null, null);
            }
        }

        /// <summary>
        /// Only a double click opens editing, and any exception it raises is swallowed.
        /// </summary>
        private void adGridSchemeAdv1_GridView_RowCellClick(object sender, DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e)
        {
            try
            {
                if (e.Clicks == 2)
                {
                    f_edytujWpis_Click(null, null);
                }
            }
            catch { }
        }
    }
}

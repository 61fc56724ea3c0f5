/*
 * Extends a grid scheme control so that a user's filter choices and column layout are stored per
 * user and per form in the program database and restored later. Each operation builds the same
 * key: the containing form's name (or a fixed literal when no form is found), the parent control's
 * name and NapisFiltrów, joined with dots, plus the grid name. Saving the filters runs from the
 * Save button click, and loading runs when FiltryWczytane first becomes true. Column layout is
 * saved as a sentinel "##fill##" row plus one row per column, and is applied on load only if every
 * column matches exactly one stored row.
 */
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using adKontrolki.GridScheme;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace adKontrolkiADVv2
{
public class adGridSchemeAdv : adKontrolki.GridScheme.adGridScheme
    {
        /// <summary>
        /// Backing field for ZapisFiltrow, which also decides whether FiltryWczytane triggers a
        /// load of the saved filters.
        /// </summary>
        bool zapisFiltrow;

        /// <summary>
        /// Appended to the grid name only for column layout records, so one grid can keep several
        /// separate layouts; filter records use the plain Name.
        /// </summary>
        public string SufixUkladu { get; set; }

        /// <summary>
        /// Turning this on shows the Save button, which is the only way filters are written here;
        /// turning it off hides the button.
        /// </summary>
        public bool ZapisFiltrow
        {
            get { return zapisFiltrow; }
            set
            {
                zapisFiltrow = value;
                Save.Visible = value;
                Save.Margin = new Padding(0, 0, 0, 0);
            }
        }

        public override bool FiltryWczytane
        {
            get
            {
                return filtryWczytane;
            }
            set
            {
                // Loads saved filters only on the false-to-true transition while saving is
                // enabled, so setting true again later does not overwrite the user's current
                // choices.
                if (zapisFiltrow && !filtryWczytane && value)
                {
                    WczytajUkladFiltrow();
                }
                filtryWczytane = value;
            }
        }

        /// <summary>
        /// The empty suffix is the default, so column records use the grid Name unchanged until a
        /// caller sets one.
        /// </summary>
        public adGridSchemeAdv()
        {
            SufixUkladu = "";
            Save.Click += Save_Click;
            Save.Margin = new Padding(0, 0, 0, 0);
            // The button starts hidden because zapisFiltrow is false until ZapisFiltrow is set.
            Save.Visible = zapisFiltrow;
        }

        /// <summary>
        /// Captures the current state of the ten text filters and five date filters into one
        /// record. A text filter with no option selected is stored as an empty string, and a date
        /// filter with no option is stored as kind -1. WczytajUkladFiltrow treats both as "leave
        /// unchanged".
        /// </summary>
        private void Save_Click(object sender, EventArgs e)
        {
            // Id 0 is passed for every save, and the record is keyed by form key, grid Name and
            // user id.
            UkladFiltrow filtr = new UkladFiltrow(KontrolkiADVv2.BazaProgramu)
            {
                Id = 0,
                FormName = (this.FindForm() == null ? "Navireo" : this.FindForm().Name) + "." + Parent.Name + "." + NapisFiltrów,
                GridName = Name,
                Uzytkownik_Id = KontrolkiADVv2.Uzytkownik_Id,
                Filtr1 = this.Filtr1.WybranaOpcja == null ? "" : this.Filtr1.WybranaOpcja.Napis,
                Filtr2 = this.Filtr2.WybranaOpcja == null ? "" : this.Filtr2.WybranaOpcja.Napis,
                Filtr3 = this.Filtr3.WybranaOpcja == null ? "" : this.Filtr3.WybranaOpcja.Napis,
                Filtr4 = this.Filtr4.WybranaOpcja == null ? "" : this.Filtr4.WybranaOpcja.Napis,
                Filtr5 = this.Filtr5.WybranaOpcja == null ? "" : this.Filtr5.WybranaOpcja.Napis,
                Filtr6 = this.Filtr6.WybranaOpcja == null ? "" : this.Filtr6.WybranaOpcja.Napis,
                Filtr7 = this.Filtr7.WybranaOpcja == null ? "" : this.Filtr7.WybranaOpcja.Napis,
                Filtr8 = this.Filtr8.WybranaOpcja == null ? "" : this.Filtr8.WybranaOpcja.Napis,
                Filtr9 = this.Filtr9.WybranaOpcja == null ? "" : this.Filtr9.WybranaOpcja.Napis,
                Filtr10 = this.Filtr10.WybranaOpcja == null ? "" : this.Filtr10.WybranaOpcja.Napis,

                FiltrDaty1 = this.FiltrDaty1.WybranaOpcja == null ? (adFiltrDaty.adRodzajDaty) (-1) : (adFiltrDaty.adRodzajDaty) this.FiltrDaty1.WybranaOpcja.Wartosc,
                FiltrDaty1M1 = this.FiltrDaty1.wybrany_miesiac,
                FiltrDaty1M2 = this.FiltrDaty1.wybrany_miesiac_do,
                FiltrDaty1Dzien = this.FiltrDaty1.dzien_miesiaca,

                FiltrDaty2 = this.FiltrDaty2.WybranaOpcja == null ? (adFiltrDaty.adRodzajDaty)(-1) : (adFiltrDaty.adRodzajDaty)this.FiltrDaty2.WybranaOpcja.Wartosc,
                FiltrDaty2M1 = this.FiltrDaty2.wybrany_miesiac,
                FiltrDaty2M2 = this.FiltrDaty2.wybrany_miesiac_do,
                FiltrDaty2Dzien = this.FiltrDaty2.dzien_miesiaca,

                FiltrDaty3 = this.FiltrDaty3.WybranaOpcja == null ? (adFiltrDaty.adRodzajDaty)(-1) : (adFiltrDaty.adRodzajDaty)this.FiltrDaty3.WybranaOpcja.Wartosc,
                FiltrDaty3M1 = this.FiltrDaty3.wybrany_miesiac,
                FiltrDaty3M2 = this.FiltrDaty3.wybrany_miesiac_do,
                FiltrDaty3Dzien = this.FiltrDaty3.dzien_miesiaca,

                FiltrDaty4 = this.FiltrDaty4.WybranaOpcja == null ? (adFiltrDaty.adRodzajDaty)(-1) : (adFiltrDaty.adRodzajDaty)this.FiltrDaty4.WybranaOpcja.Wartosc,
                FiltrDaty4M1 = this.FiltrDaty4.wybrany_miesiac,
                FiltrDaty4M2 = this.FiltrDaty4.wybrany_miesiac_do,
                FiltrDaty4Dzien = this.FiltrDaty4.dzien_miesiaca,

                FiltrDaty5 = this.FiltrDaty5.WybranaOpcja == null ? (adFiltrDaty.adRodzajDaty)(-1) : (adFiltrDaty.adRodzajDaty)this.FiltrDaty5.WybranaOpcja.Wartosc,
                FiltrDaty5M1 = this.FiltrDaty5.wybrany_miesiac,
                FiltrDaty5M2 = this.FiltrDaty5.wybrany_miesiac_do,
                FiltrDaty5Dzien = this.FiltrDaty5.dzien_miesiaca,
            };
            // Persistence is left entirely to UkladFiltrow; the control state is not changed.
            UkladFiltrow.ZapiszUkladFiltra(filtr);
        }

        /// <summary>
        /// Returns true only when the lookup succeeds and yields at least one record, and only the
        /// first record is applied. Disabled filters are skipped, so a saved value cannot be pushed
        /// into a filter the grid has switched off.
        /// </summary>
        public bool WczytajUkladFiltrow()
        {
            UkladFiltrow[] user_filters;
            if ((UkladFiltrow.Wczytaj_WgIdUzytkownika(out user_filters, KontrolkiADVv2.BazaProgramu, KontrolkiADVv2.Uzytkownik_Id, (this.FindForm() == null ? "Navireo" : this.FindForm().Name) + "." + Parent.Name + "." + NapisFiltrów, Name)))
            {
                if (user_filters.Count() > 0)
                {
                    UkladFiltrow filtr = user_filters[0];

                    // An empty stored text means nothing was selected at save time, so the filter
                    // keeps its current option.
                    if (this.Filtr1.Enabled && filtr.Filtr1 != "")
                        this.Filtr1.UstawByNapis(filtr.Filtr1, true);
                    if (this.Filtr2.Enabled && filtr.Filtr2 != "")
                        this.Filtr2.UstawByNapis(filtr.Filtr2, true);
                    if (this.Filtr3.Enabled && filtr.Filtr3 != "")
                        this.Filtr3.UstawByNapis(filtr.Filtr3, true);
                    if (this.Filtr4.Enabled && filtr.Filtr4 != "")
                        this.Filtr4.UstawByNapis(filtr.Filtr4, true);
                    if (this.Filtr5.Enabled && filtr.Filtr5 != "")
                        this.Filtr5.UstawByNapis(filtr.Filtr5, true);
                    if (this.Filtr6.Enabled && filtr.Filtr6 != "")
                        this.Filtr6.UstawByNapis(filtr.Filtr6, true);
                    if (this.Filtr7.Enabled && filtr.Filtr7 != "")
                        this.Filtr7.UstawByNapis(filtr.Filtr7, true);
                    if (this.Filtr8.Enabled && filtr.Filtr8 != "")
                        this.Filtr8.UstawByNapis(filtr.Filtr8, true);
                    if (this.Filtr9.Enabled && filtr.Filtr9 != "")
                        this.Filtr9.UstawByNapis(filtr.Filtr9, true);
                    if (this.Filtr10.Enabled && filtr.Filtr10 != "")
                        this.Filtr10.UstawByNapis(filtr.Filtr10, true);

                    // Kind -1 marks "no option" at save time. Otherwise the stored kind is
                    // restored with its start month, end month and day of month.
                    if (this.FiltrDaty1.Enabled && filtr.FiltrDaty1 != (adFiltrDaty.adRodzajDaty)(-1))
                        this.FiltrDaty1.UstawWartosc(filtr.FiltrDaty1, true, filtr.FiltrDaty1M1, filtr.FiltrDaty1M2, filtr.FiltrDaty1Dzien);
                    if (this.FiltrDaty2.Enabled && filtr.FiltrDaty2 != (adFiltrDaty.adRodzajDaty)(-1))
                        this.FiltrDaty2.UstawWartosc(filtr.FiltrDaty2, true, filtr.FiltrDaty2M1, filtr.FiltrDaty2M2, filtr.FiltrDaty2Dzien);
                    if (this.FiltrDaty3.Enabled && filtr.FiltrDaty3 != (adFiltrDaty.adRodzajDaty)(-1))
                        this.FiltrDaty3.UstawWartosc(filtr.FiltrDaty3, true, filtr.FiltrDaty3M1, filtr.FiltrDaty3M2, filtr.FiltrDaty3Dzien);
                    if (this.FiltrDaty4.Enabled && filtr.FiltrDaty4 != (adFiltrDaty.adRodzajDaty)(-1))
                        this.FiltrDaty4.UstawWartosc(filtr.FiltrDaty4, true, filtr.FiltrDaty4M1, filtr.FiltrDaty4M2, filtr.FiltrDaty4Dzien);
                    if (this.FiltrDaty5.Enabled && filtr.FiltrDaty5 != (adFiltrDaty.adRodzajDaty)(-1))
                        this.FiltrDaty5.UstawWartosc(filtr.FiltrDaty5, true, filtr.FiltrDaty5M1, filtr.FiltrDaty5M2, filtr.FiltrDaty5Dzien);

                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Writes one sentinel row plus one row for every grid column, visible or hidden, so
        /// WczytajUkladKolumn can check the count against GridView.Columns.
        /// </summary>
        public override void ZapiszUkladKolumn()
        {
            // Sum of visible column widths, used as the base for percentages when the grid
            // auto-sizes its columns.
            decimal szerokość_wszystkich_kolumn = 0;

            foreach (GridColumn kolumna in this.GridView.Columns)
            {
                if (kolumna.Visible)
                    szerokość_wszystkich_kolumn += kolumna.Width; 
            }

            List<UkladTabeli> uklad_tabeli = new List<UkladTabeli>();
            // The "##fill##" row stores the ColumnAutoWidth setting in its Visible flag, with
            // VisibleIndex -1 and no width or sort.
            uklad_tabeli.Add(new UkladTabeli(KontrolkiADVv2.BazaProgramu)
            {
                Id = 0,
                FormName = (this.FindForm() == null ? "Navireo" : this.FindForm().Name) + "." + Parent.Name + "." + NapisFiltrów,
                GridName = Name + SufixUkladu,
                ColumnName = "##fill##",
                Uzytkownik_Id = KontrolkiADVv2.Uzytkownik_Id,
                Visible = GridView.OptionsView.ColumnAutoWidth,
                VisibleIndex = -1,
                WidthProcent = 0,
                SortIndex = 0,
                SortMode = ColumnSortMode.Default,
                SortOrder = ColumnSortOrder.None,
            });

            foreach (GridColumn kolumna in GridView.Columns)
            {
                // With auto width, WidthProcent is the share of the visible total, truncated to
                // two decimals: 133 px of 400 px gives 133/400*10000 = 3325, then 33.25. Without
                // auto width it is the raw pixel width. Hidden columns are stored with width 0 and
                // SortIndex -1, so they carry no sort on reload.
                if (kolumna.Visible)
                    uklad_tabeli.Add(new UkladTabeli(KontrolkiADVv2.BazaProgramu)
                    {
                        Id = 0,
                        FormName = (this.FindForm() == null ? "Navireo" : this.FindForm().Name) + "." + Parent.Name + "." + NapisFiltrów,
                        GridName = Name + SufixUkladu,
                        ColumnName = kolumna.Name,
                        Uzytkownik_Id = KontrolkiADVv2.Uzytkownik_Id,
                        Visible = true,
                        VisibleIndex = kolumna.VisibleIndex,
                        WidthProcent = GridView.OptionsView.ColumnAutoWidth ? (decimal)((int)((decimal)kolumna.Width / szerokość_wszystkich_kolumn * 10000)) / 100 : (decimal)kolumna.Width,
                        SortIndex = kolumna.SortIndex,
                        SortMode = kolumna.SortMode,
                        SortOrder = kolumna.SortOrder
                    });
                else
                    uklad_tabeli.Add(new UkladTabeli(KontrolkiADVv2.BazaProgramu)
                    {
                        Id = 0,
                        FormName = (this.FindForm() == null ? "Navireo" : this.FindForm().Name) + "." + Parent.Name + "." + NapisFiltrów,
                        GridName = Name + SufixUkladu,
                        ColumnName = kolumna.Name,
                        Uzytkownik_Id = KontrolkiADVv2.Uzytkownik_Id,
                        Visible = false,
                        VisibleIndex = kolumna.VisibleIndex,
                        WidthProcent = 0,
                        SortIndex = -1,
                        SortMode = ColumnSortMode.Default,
                        SortOrder = ColumnSortOrder.None,
                    });
            }

            // All rows go to the store in one call, as an array.
            UkladTabeli.ZapiszUkladGrida(uklad_tabeli.ToArray());
        }

        /// <summary>
        /// Deletes the current user's stored column layout for this form key and suffixed grid
        /// name, one record at a time by Id.
        /// </summary>
        public override void WyczyscUkladKolumn()
        {
            UkladTabeli[] uklad_tabeli;

            if (UkladTabeli.Wczytaj_WgIdUzytkownika(out uklad_tabeli, KontrolkiADVv2.BazaProgramu, KontrolkiADVv2.Uzytkownik_Id, (this.FindForm() == null ? "Navireo" : this.FindForm().Name) + "." + Parent.Name + "." + NapisFiltrów, Name + SufixUkladu))
            {
                // Only records whose FormName and GridName equal the keys exactly are kept, so the
                // deletion cannot reach other grids' layouts.
                uklad_tabeli = uklad_tabeli.Where(u => u.FormName == (this.FindForm() == null ? "Navireo" : this.FindForm().Name) + "." + Parent.Name + "." + NapisFiltrów && u.GridName == Name + SufixUkladu).ToArray();

                foreach (UkladTabeli u in uklad_tabeli)
                {
                    UkladTabeli.Usun(KontrolkiADVv2.BazaProgramu, u.Id);
                }
            }
        }

        /// <summary>
        /// Restores auto-width mode, visibility, order, width and sort from the stored rows. Rows
        /// are matched to columns by "col" plus FieldName with spaces removed, while
        /// ZapiszUkladKolumn writes kolumna.Name, so a layout only applies when column names follow
        /// that pattern.
        /// </summary>
        public override void WczytajUkladKolumn()
        {
            // The current visible total is taken before anything changes, and percentages are
            // scaled against it. For example, 30.00 with a 600 px total gives a width of 180.
            decimal szerokość_wszystkich_kolumn = 0;

            foreach (GridColumn kolumna in this.GridView.Columns)
            {
                if (kolumna.Visible)
                    szerokość_wszystkich_kolumn += kolumna.Width; 
            }
            UkladTabeli[] uklad_tabeli;
            // Nothing is loaded when there is no program database.
            if (KontrolkiADVv2.BazaProgramu != null && UkladTabeli.Wczytaj_WgIdUzytkownika(out uklad_tabeli, KontrolkiADVv2.BazaProgramu, KontrolkiADVv2.Uzytkownik_Id, (this.FindForm() == null ? "Navireo" : this.FindForm().Name) + "." + Parent.Name + "." + NapisFiltrów, Name + SufixUkladu))
            {
                // Keeps only rows whose keys match exactly, the same way WyczyscUkladKolumn does.
                uklad_tabeli = uklad_tabeli.Where(u => u.FormName == (this.FindForm() == null ? "Navireo" : this.FindForm().Name) + "." + Parent.Name + "." + NapisFiltrów && u.GridName == Name + SufixUkladu).ToArray();

                // Auto width is restored only if exactly one sentinel row exists. A missing or
                // duplicated sentinel leaves the current mode untouched.
                if (uklad_tabeli.Count(u => u.ColumnName == "##fill##") == 1)
                {
                    UkladTabeli filler = uklad_tabeli.Single(u => u.ColumnName == "##fill##");

                    this.GridView.OptionsView.ColumnAutoWidth = filler.Visible;
                    f_wypełnij.Checked = filler.Visible;
                }

                // The stored rows must number one more than the grid columns: one per column plus
                // the sentinel. After a column is added or removed, the old layout is ignored
                // entirely.
                if (uklad_tabeli.Count() - 1 == GridView.Columns.Count)
                {

                    // All-or-nothing: if any column lacks exactly one matching row, the method
                    // returns before changing visibility, order or sort.
                    foreach (GridColumn kolumna in GridView.Columns)
                        if (uklad_tabeli.Count(u => u.ColumnName == "col" + kolumna.FieldName.Replace(" ", "")) != 1)
                            return; // jak jakiejś kolumny nie mogą zaksięgować to niech po prostu nie księguje wpogóle

                    // Every sort index is reset and sorting cleared, so sorts that existed before
                    // the load do not mix with the restored ones.
                    foreach (GridColumn kolumna in GridView.Columns)
                        kolumna.SortIndex = -1;

                    GridView.ClearSorting();

                    List<GridColumn> sortColumns = new List<GridColumn>();

                    // Rows are processed in ascending stored VisibleIndex, so hidden columns
                    // (index -1) and the sentinel come first. Visible columns are then placed left
                    // to right in their saved order.
                    foreach (UkladTabeli u in uklad_tabeli.OrderBy(u => u.VisibleIndex))
                    {
                        if (u.ColumnName.StartsWith("col"))
                        {
                            string nazwa = u.ColumnName.Substring(3);
                            GridColumn gc = null;
                            // A linear search by the same "col" plus FieldName key. The check
                            // above guarantees one match for every grid column.
                            foreach (GridColumn k in GridView.Columns)
                            {
                                if (u.ColumnName == "col" + k.FieldName.Replace(" ", ""))
                                {
                                    gc = k;
                                    break;
                                }
                            }
                            if (gc != null)
                            {
                                // Each matched column is collected so widths and sorts can be
                                // applied in a second pass once all positions are settled.
                                gc.Visible = u.Visible;
                                gc.VisibleIndex = u.VisibleIndex;
                                sortColumns.Add(gc);
                            }
                            else
                            {
                            }
                        }
                    }

                    // Cleared again because changing visibility and position in the loop above may
                    // have affected sorting.
                    GridView.ClearSorting();
                    // Uses Single, which is safe here because the uniqueness check above already
                    // passed for every column.
                    foreach (GridColumn item in sortColumns.OrderBy(c => c.VisibleIndex))
                    {
                        UkladTabeli u = uklad_tabeli.Single(ut => ut.ColumnName == "col" + item.FieldName.Replace(" ", ""));
                        // Which branch runs depends on the auto-width mode, which the sentinel row
                        // may have just set, so the width formula follows the mode as restored.
                        if (GridView.OptionsView.ColumnAutoWidth)
                            item.Width = (int)Math.Round(u.WidthProcent / 100 * szerokość_wszystkich_kolumn);
                        else
                            item.Width = Math.Max(1, (int)u.WidthProcent);
                        // Hidden columns were saved with SortIndex -1, so they come back unsorted;
                        // visible ones get their saved index and direction.
                        item.SortIndex = u.SortIndex;
                        item.SortOrder = u.SortOrder;
                    }
                }
                else
                {

                }
            }
        }

        /// <summary>
        /// Passes the filter control and optional group id, -1 by default, to KontrolkiADVv2
        /// without adding anything.
        /// </summary>
        public void ZaladujFiltrGrupTowarow(adKontrolki.GridScheme.adFiltr filtr, int idGrupy = -1)
		{
			KontrolkiADVv2.ZaladujFiltrGrupTowarow(filtr, idGrupy);
		}

		/// <summary>
		/// As below with one feature shown in bold.
		/// </summary>
		public void ZaladujFiltrCechTowarow(adKontrolki.GridScheme.adFiltr filtr, int[] idCech, int bold)
		{
			// Wraps the single bold id in a one-element array and passes no excluded ids.
			ZaladujFiltrCechTowarow(filtr, idCech, new[] { bold });
		}

		/// <summary>
		/// Every argument after the filter is optional and is passed on unchanged, nulls included,
		/// to KontrolkiADVv2.
		/// </summary>
		public void ZaladujFiltrCechTowarow(adKontrolki.GridScheme.adFiltr filtr, int[] idCech = null, int[] bolds = null, int[] excludeId = null)
		{
            KontrolkiADVv2.ZaladujFiltrCechTowarow(filtr, idCech, bolds, excludeId);
        }
    }
}

/*
 * Lets a filter panel store a user's choices in its ten text filters and five date filters in the
 * program database and put them back later. Clicking Save builds an UkladFiltrow record and stores
 * it. The record is keyed by the user id, a string made of the form name, parent name and caption,
 * and the panel name. Loading runs from the FiltryWczytane setter when saving is enabled and the
 * flag goes from false to true. It applies the first matching record and then resizes layout
 * columns. Two helpers pass filters to the KontrolkiADVv2 loaders unchanged.
 */
using adKontrolki;
using adKontrolki.GridScheme;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using System;
using System.Linq;
using System.Windows.Forms;

namespace adKontrolkiADVv2
{
    public class adFiltrPanelAdv : adFiltrPanel
    {
        /// <summary>
        /// Starts false, so a new panel hides Save and never loads a stored layout until
        /// ZapisFiltrow is set to true.
        /// </summary>
        private bool zapisFiltrow;

        public string SufixUkladu { get; set; }
        /// <summary>
        /// Besides showing or hiding Save, this flag decides whether FiltryWczytane loads a stored
        /// layout.
        /// </summary>
        public bool ZapisFiltrow
        {
            get { return zapisFiltrow; }
            set
            {
                zapisFiltrow = value;
                Save.Visible = value;
                Save.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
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
                // Loading happens only on a false-to-true change while saving is enabled. It runs
                // before the field is assigned, so during WczytajUkladFiltrow the getter still
                // returns false.
                if (zapisFiltrow && !filtryWczytane && value)
                {
                    WczytajUkladFiltrow();
                }
                filtryWczytane = value;
            }
        }

        public adFiltrPanelAdv()
        {
            SufixUkladu = "";
            // Subscribed once here, so each click stores exactly one record.
            Save.Click += Save_Click;
            Save.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            Save.Visible = zapisFiltrow;
        }

        private void Save_Click(object sender, EventArgs e)
        {
            // The FormName key joins the form name with the parent's name and the caption. A panel
            // that is on no form uses "Navireo" instead, so form "FormA", parent "panel1" and
            // caption "Filtry" give "FormA.panel1.Filtry". Parent must not be null. A text filter
            // with no selection is stored as "", and a date filter with no option as the value -1
            // cast to adRodzajDaty. The month, month-to and day fields of each date filter are
            // copied whether or not an option is chosen.
            UkladFiltrow wz = new UkladFiltrow(KontrolkiADVv2.BazaProgramu)
            {
                Id = 0,
                FormName = (this.FindForm() == null ? "Navireo" : this.FindForm().Name) + "." + Parent.Name + "." + NapisFiltrów,
                GridName = Name,
                Uzytkownik_Id = KontrolkiADVv2.Uzytkownik_Id,
                Filtr1 = Filtr1.WybranaOpcja == null ? "" : Filtr1.WybranaOpcja.Napis,
                Filtr2 = Filtr2.WybranaOpcja == null ? "" : Filtr2.WybranaOpcja.Napis,
                Filtr3 = Filtr3.WybranaOpcja == null ? "" : Filtr3.WybranaOpcja.Napis,
                Filtr4 = Filtr4.WybranaOpcja == null ? "" : Filtr4.WybranaOpcja.Napis,
                Filtr5 = Filtr5.WybranaOpcja == null ? "" : Filtr5.WybranaOpcja.Napis,
                Filtr6 = Filtr6.WybranaOpcja == null ? "" : Filtr6.WybranaOpcja.Napis,
                Filtr7 = Filtr7.WybranaOpcja == null ? "" : Filtr7.WybranaOpcja.Napis,
                Filtr8 = Filtr8.WybranaOpcja == null ? "" : Filtr8.WybranaOpcja.Napis,
                Filtr9 = Filtr9.WybranaOpcja == null ? "" : Filtr9.WybranaOpcja.Napis,
                Filtr10 = Filtr10.WybranaOpcja == null ? "" : Filtr10.WybranaOpcja.Napis,

                FiltrDaty1 = FiltrDaty1.WybranaOpcja == null ? (adFiltrDaty.adRodzajDaty)(-1) : (adFiltrDaty.adRodzajDaty)(FiltrDaty1.WybranaOpcja.Wartosc),
                FiltrDaty1M1 = FiltrDaty1.wybrany_miesiac,
                FiltrDaty1M2 = FiltrDaty1.wybrany_miesiac_do,
                FiltrDaty1Dzien = FiltrDaty1.dzien_miesiaca,

                FiltrDaty2 = FiltrDaty2.WybranaOpcja == null ? (adFiltrDaty.adRodzajDaty)(-1) : (adFiltrDaty.adRodzajDaty)(FiltrDaty2.WybranaOpcja.Wartosc),
                FiltrDaty2M1 = FiltrDaty2.wybrany_miesiac,
                FiltrDaty2M2 = FiltrDaty2.wybrany_miesiac_do,
                FiltrDaty2Dzien = FiltrDaty2.dzien_miesiaca,

                FiltrDaty3 = FiltrDaty3.WybranaOpcja == null ? (adFiltrDaty.adRodzajDaty)(-1) : (adFiltrDaty.adRodzajDaty)(FiltrDaty3.WybranaOpcja.Wartosc),
                FiltrDaty3M1 = FiltrDaty3.wybrany_miesiac,
                FiltrDaty3M2 = FiltrDaty3.wybrany_miesiac_do,
                FiltrDaty3Dzien = FiltrDaty3.dzien_miesiaca,

                FiltrDaty4 = FiltrDaty4.WybranaOpcja == null ? (adFiltrDaty.adRodzajDaty)(-1) : (adFiltrDaty.adRodzajDaty)(FiltrDaty4.WybranaOpcja.Wartosc),
                FiltrDaty4M1 = FiltrDaty4.wybrany_miesiac,
                FiltrDaty4M2 = FiltrDaty4.wybrany_miesiac_do,
                FiltrDaty4Dzien = FiltrDaty4.dzien_miesiaca,

                FiltrDaty5 = FiltrDaty5.WybranaOpcja == null ? (adFiltrDaty.adRodzajDaty)(-1) : (adFiltrDaty.adRodzajDaty)(FiltrDaty5.WybranaOpcja.Wartosc),
                FiltrDaty5M1 = FiltrDaty5.wybrany_miesiac,
                FiltrDaty5M2 = FiltrDaty5.wybrany_miesiac_do,
                FiltrDaty5Dzien = FiltrDaty5.dzien_miesiaca,
            };
            // Id is 0 and the user, key and panel name are filled in before this static call
            // stores the record.
            UkladFiltrow.ZapiszUkladFiltra(wz);
        }

        public bool WczytajUkladFiltrow()
        {
            // The key is built exactly as in Save_Click; any change to one must be made to the
            // other or stored layouts stop matching. The method returns false when the lookup
            // fails or finds no records. Only the first record is used.
            if (UkladFiltrow.Wczytaj_WgIdUzytkownika(out UkladFiltrow[] wzm, KontrolkiADVv2.BazaProgramu, KontrolkiADVv2.Uzytkownik_Id,
                (this.FindForm() == null ? "Navireo" : this.FindForm().Name) + "." + Parent.Name + "." + NapisFiltrów, Name)
                    && wzm.Count() > 0)
            {
                UkladFiltrow wz = wzm[0];
                // Disabled filters are skipped, and so is "", the value saved for a filter with no
                // selection, so those filters keep their current choice.
                if (Filtr1.Enabled && wz.Filtr1 != "") Filtr1.UstawByNapis(wz.Filtr1, true);
                if (Filtr2.Enabled && wz.Filtr2 != "") Filtr2.UstawByNapis(wz.Filtr2, true);
                if (Filtr3.Enabled && wz.Filtr3 != "") Filtr3.UstawByNapis(wz.Filtr3, true);
                if (Filtr4.Enabled && wz.Filtr4 != "") Filtr4.UstawByNapis(wz.Filtr4, true);
                if (Filtr5.Enabled && wz.Filtr5 != "") Filtr5.UstawByNapis(wz.Filtr5, true);
                if (Filtr6.Enabled && wz.Filtr6 != "") Filtr6.UstawByNapis(wz.Filtr6, true);
                if (Filtr7.Enabled && wz.Filtr7 != "") Filtr7.UstawByNapis(wz.Filtr7, true);
                if (Filtr8.Enabled && wz.Filtr8 != "") Filtr8.UstawByNapis(wz.Filtr8, true);
                if (Filtr9.Enabled && wz.Filtr9 != "") Filtr9.UstawByNapis(wz.Filtr9, true);
                if (Filtr10.Enabled && wz.Filtr10 != "") Filtr10.UstawByNapis(wz.Filtr10, true);
                // A stored -1 marks a date filter that had no option when saved, so it is left as
                // it is.
                if (FiltrDaty1.Enabled && (int)wz.FiltrDaty1 != -1) FiltrDaty1.UstawWartosc(wz.FiltrDaty1, true, wz.FiltrDaty1M1, wz.FiltrDaty1M2, wz.FiltrDaty1Dzien);
                if (FiltrDaty2.Enabled && (int)wz.FiltrDaty2 != -1) FiltrDaty2.UstawWartosc(wz.FiltrDaty2, true, wz.FiltrDaty2M1, wz.FiltrDaty2M2, wz.FiltrDaty2Dzien);
                if (FiltrDaty3.Enabled && (int)wz.FiltrDaty3 != -1) FiltrDaty3.UstawWartosc(wz.FiltrDaty3, true, wz.FiltrDaty3M1, wz.FiltrDaty3M2, wz.FiltrDaty3Dzien);
                if (FiltrDaty4.Enabled && (int)wz.FiltrDaty4 != -1) FiltrDaty4.UstawWartosc(wz.FiltrDaty4, true, wz.FiltrDaty4M1, wz.FiltrDaty4M2, wz.FiltrDaty4Dzien);
                if (FiltrDaty5.Enabled && (int)wz.FiltrDaty5 != -1) FiltrDaty5.UstawWartosc(wz.FiltrDaty5, true, wz.FiltrDaty5M1, wz.FiltrDaty5M2, wz.FiltrDaty5Dzien);

                // Each column width is read after the values are restored. Filtr5, Filtr10 and
                // FiltrDaty5 have no column width set here.
                tableLayoutPanel2.ColumnStyles[0].Width = Filtr1.Width;
                tableLayoutPanel2.ColumnStyles[1].Width = Filtr2.Width;
                tableLayoutPanel2.ColumnStyles[2].Width = Filtr3.Width;
                tableLayoutPanel2.ColumnStyles[3].Width = Filtr4.Width;

                tableLayoutPanel7.ColumnStyles[0].Width = Filtr6.Width;
                tableLayoutPanel7.ColumnStyles[1].Width = Filtr7.Width;
                tableLayoutPanel7.ColumnStyles[2].Width = Filtr8.Width;
                tableLayoutPanel7.ColumnStyles[3].Width = Filtr9.Width;

                tableLayoutPanel4.ColumnStyles[0].Width = FiltrDaty1.Width;
                tableLayoutPanel4.ColumnStyles[1].Width = FiltrDaty2.Width;
                tableLayoutPanel4.ColumnStyles[2].Width = FiltrDaty3.Width;
                tableLayoutPanel4.ColumnStyles[3].Width = FiltrDaty4.Width;

                // True means a stored record was found and applied, even if some filters were
                // skipped as disabled or empty.
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// An idGrupy of -1 is the default passed on when no group is given.
        /// </summary>
        public void ZaladujFiltrGrupTowarow(adFiltr filtr, int idGrupy = -1)
        {
            KontrolkiADVv2.ZaladujFiltrGrupTowarow(filtr, idGrupy);
        }

        /// <summary>
        /// The three arrays may be null and are passed on unchanged.
        /// </summary>
        public void ZaladujFiltrCechTowarow(adFiltr filtr, int[] idCech = null, int[] bolds = null, int[] excludeId = null)
        {
            KontrolkiADVv2.ZaladujFiltrCechTowarow(filtr, idCech, bolds, excludeId);
        }
    }
}

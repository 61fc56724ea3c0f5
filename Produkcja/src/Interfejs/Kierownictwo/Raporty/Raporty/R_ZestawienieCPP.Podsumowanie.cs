/*
 * Builds the summary panel of a production report for the chosen employee filter and period. It
 * loads production entries and breaks, sums the seconds of their work blocks into normed,
 * unnormed, training and break totals, and writes them into labels through HHmmss. It then walks
 * each employee that passes the filter over every day of the period to total planned and nominal
 * working minutes, and hands the loaded employees to OdswiezWyjatkiPracy. The grid summary
 * handlers read class fields (sum_...) at the Finalize stage, so those fields must be filled
 * before the grids recalculate. Choosing an employee or a period reloads the tables through
 * ZaladujTabele.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using adWspolne;
using adBazaProdukcja.Encje;
using adKontrolki.GridScheme;
using adKontrolki;
using DevExpress.XtraPrinting;
using Produkcja.Interfejs.Kontrolki;

namespace Produkcja.Interfejs.Kierownictwo.Raporty.Raporty
{
    public partial class R_ZestawienieCPP : UserControl
    {
        /// <summary>
        /// Labels change only when both loads return true; if either load fails, every label keeps
        /// its previous text.
        /// </summary>
        public void OdswiezPodsumowanie()
        {
            adBazaProdukcja.Encje.Produkcja[] produktab = null;
            Przerwa[] postojetab = null;

            // The selected option's Wartosc is either a Pracownik or an int. A Pracownik gives its
            // Id with filter 0, an int gives a null id with that int as the filter, and no
            // selection gives null and 0. The same expression is repeated for the breaks load and
            // at 45–46.
            if (adBazaProdukcja.Encje.Produkcja.Wczytaj_WgIdPracownikaDataFinalizacji(ref produktab, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null ? f_pracownik.WybranaOpcja.Wartosc is int ? (int?)null : ((Pracownik)f_pracownik.WybranaOpcja.Wartosc).Id : (int?)null, f_pracownik.WybranaOpcja != null ? f_pracownik.WybranaOpcja.Wartosc is int ? (int)f_pracownik.WybranaOpcja.Wartosc : 0 : 0, f_okres, buffor))
            {
                if (Przerwa.Wczytaj_WgIdPracownikaDataOdDo(out postojetab, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null ? f_pracownik.WybranaOpcja.Wartosc is int ? (int?)null : ((Pracownik)f_pracownik.WybranaOpcja.Wartosc).Id : (int?)null, f_pracownik.WybranaOpcja != null ? f_pracownik.WybranaOpcja.Wartosc is int ? (int)f_pracownik.WybranaOpcja.Wartosc : 0 : 0, f_okres, buffor))
                {
                    // Piecework (Akordowy) entries are left out of all three totals, and the rest
                    // fall into exactly one of them. Normed needs a norm and a flag other than
                    // training, unnormed has no norm, and training goes by the flag alone. Each
                    // entry adds the seconds of every block; for example, blocks 8:00–10:00 and
                    // 10:30–11:00 add 7200 + 1800 = 9000 s. The double sum is truncated to int
                    // only after summing.
                    int normowany = (int)produktab.Where(p => !p.Przydzial.Akordowy && p.Przydzial.NormaProdukcji != null && p.Przydzial.FlagaWlasna_Id != IndywidualneRozwiazania.W2.RI.W2FlagaWlasnaNauka).Sum(p => p.Przydzial.Bloczki.Sum(b => ((TimeSpan)(b.Data_Do - b.Data_Od)).TotalSeconds));
                    int nienormowany = (int)produktab.Where(p => !p.Przydzial.Akordowy && p.Przydzial.NormaProdukcji == null && p.Przydzial.FlagaWlasna_Id != IndywidualneRozwiazania.W2.RI.W2FlagaWlasnaNauka).Sum(p => p.Przydzial.Bloczki.Sum(b => ((TimeSpan)(b.Data_Do - b.Data_Od)).TotalSeconds));
                    int naNauka = (int)produktab.Where(p => !p.Przydzial.Akordowy && p.Przydzial.FlagaWlasna_Id == IndywidualneRozwiazania.W2.RI.W2FlagaWlasnaNauka).Sum(p => p.Przydzial.Bloczki.Sum(b => ((TimeSpan)(b.Data_Do - b.Data_Od)).TotalSeconds));

                    // Break time is the seconds between DataOd and DataDo of each loaded break.
                    int postoje = (int)postojetab.Sum(p => ((TimeSpan)(p.DataDo - p.DataOd)).TotalSeconds);

                    f_pod_nor.Text = new TimeSpan(0, 0, 0, normowany).HHmmss();
                    f_pod_nnor.Text = new TimeSpan(0, 0, 0, nienormowany).HHmmss();
                    f_pod_nauka.Text = new TimeSpan(0, 0, 0, naNauka).HHmmss();
                    f_pod_pos.Text = new TimeSpan(0, 0, 0, postoje).HHmmss();
                    // The grand total adds break time to the three work categories.
                    f_pod_sum.Text = new TimeSpan(0, 0, 0, normowany + nienormowany + naNauka + postoje).HHmmss();

                    // Planned minutes come from PobierzGodzinyPracy and nominal minutes from
                    // PobierzGodzinyPracyBezAbsencji. Both accumulate over every matching employee
                    // and every day.
                    int czas_Planowany = 0;
                    int czas_Nominalny = 0;

                    // Recomputed here for the in-memory filter below: 0 keeps everyone, 1 keeps
                    // only active employees, 2 keeps only inactive ones, and a non-null id narrows
                    // the list to that one employee.
                    int? pracownik_id = f_pracownik.WybranaOpcja != null && f_pracownik.WybranaOpcja.Wartosc != null ? f_pracownik.WybranaOpcja.Wartosc is int ? (int?)null : ((Pracownik)f_pracownik.WybranaOpcja.Wartosc).Id : (int?)null;
                    int filtrPracowPrac = f_pracownik.WybranaOpcja != null ? f_pracownik.WybranaOpcja.Wartosc is int ? (int)f_pracownik.WybranaOpcja.Wartosc : 0 : 0;

                    Pracownik[] pracownicy;
                    // The return value is ignored, so a failed load leaves pracownicy as the
                    // method set it before the loop uses it.
                    Pracownik.Wczytaj_Wszystkie(out pracownicy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, buffor);
                    foreach (var pracownik in pracownicy)
                    {
                        if ((pracownik_id == null || pracownik_id == pracownik.Id) && (
                            filtrPracowPrac == 0 ||
                            (filtrPracowPrac == 1 && pracownik.Aktywny) ||
                            (filtrPracowPrac == 2 && !pracownik.Aktywny)))
                        {
                            DateTime od, @do;
                            // An employee adds nothing when ZakresDat returns false.
                            if (f_okres.ZakresDat(out od, out @do))
                            {
                                DateTime q = od;
                                // The do-while runs the body before the first comparison, so the
                                // start day is always counted, and the end day is included: a
                                // range from the 1st to the 3rd gives three passes.
                                do
                                {
                                    bool pracuje;
                                    DateTime odg, dog;
                                    // A false return or a non-working day adds nothing. A working
                                    // day of 6:00–14:00 adds 480 minutes.
                                    if (pracownik.PobierzGodzinyPracy(out pracuje, out odg, out dog, q.Date))
                                        if (pracuje)
                                            czas_Planowany += (int)(dog - odg).TotalMinutes;

                                    // pracuje, odg and dog go in by ref carrying the values set by
                                    // the call above, so this call starts from them. The empty
                                    // array is passed as its last argument.
                                    if (pracownik.PobierzGodzinyPracyBezAbsencji(ref pracuje, ref odg, ref dog, q.Date, new int[0]))
                                        if (pracuje)
                                            czas_Nominalny += (int)(dog - odg).TotalMinutes;

                                    q = q.AddDays(1);
                                } while (q <= @do);
                            }
                        }
                    }

                    // The totals are minutes passed as the minutes argument, and values above 59
                    // carry into hours: 480 minutes becomes 8:00:00.
                    f_pod_sumWymiar.Text = new TimeSpan(0, czas_Planowany, 0).HHmmss();
                    f_pod_sumNominalny.Text = new TimeSpan(0, czas_Nominalny, 0).HHmmss();

                    // Reuses the employee list and filter values computed here, so the exceptions
                    // view matches the same selection.
                    OdswiezWyjatkiPracy(pracownicy, pracownik_id, filtrPracowPrac);
                }
            }
        }

        private void f_pracownicy_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void f_dataOd_ValueChanged(object sender, EventArgs e)
        {
        }

        private void f_dataDo_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The footer values come from fields computed elsewhere rather than from the grid rows,
        /// and they are set only at the Finalize stage. Each total serves both its plain and its
        /// "Łączny" column name.
        /// </summary>
        private void f_normowane_view_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            if (((GridSummaryItem)e.Item).FieldName == "Wynik normy")
            {
                if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
                    e.TotalValue = sum_wynik_normy;
            }
            if (((GridSummaryItem)e.Item).FieldName == "Czas trwania" || ((GridSummaryItem)e.Item).FieldName == "Łączny czas trwania")
            {
                if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
                    e.TotalValue = sum_czas_pracy.HHmmss();
            }
            if (((GridSummaryItem)e.Item).FieldName == "Czas wg. normy" || ((GridSummaryItem)e.Item).FieldName == "Łączny czas wg. normy")
            {
                if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
                    e.TotalValue = sum_czas_normy.HHmmss();
            }
            if (((GridSummaryItem)e.Item).FieldName == "Suma godzin na premię")
            {
                if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
                    e.TotalValue = sum_czas_premia.HHmmss();
            }
        }

        /// <summary>
        /// Same pattern as the normed view, reading the fields with the 2 suffix.
        /// </summary>
        private void f_nienormowane_view_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            if (((GridSummaryItem)e.Item).FieldName == "Wynik normy")
            {
                if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
                    e.TotalValue = sum_wynik_normy2;
            }
            if (((GridSummaryItem)e.Item).FieldName == "Czas trwania")
            {
                if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
                    e.TotalValue = sum_czas_pracy2.HHmmss();
            }
            if (((GridSummaryItem)e.Item).FieldName == "Czas wg. normy")
            {
                if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
                    e.TotalValue = sum_czas_normy2.HHmmss();
            }
            if (((GridSummaryItem)e.Item).FieldName == "Suma godzin na premię")
            {
                if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
                    e.TotalValue = sum_czas_premia2.HHmmss();
            }
        }

        /// <summary>
        /// Same pattern for the training grid, reading the fields with the N suffix.
        /// </summary>
        private void f_wNauce_view_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            if (((GridSummaryItem)e.Item).FieldName == "Wynik normy")
            {
                if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
                    e.TotalValue = sum_wynik_normyN;
            }
            if (((GridSummaryItem)e.Item).FieldName == "Czas trwania")
            {
                if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
                    e.TotalValue = sum_czas_pracyN.HHmmss();
            }
            if (((GridSummaryItem)e.Item).FieldName == "Czas wg. normy")
            {
                if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
                    e.TotalValue = sum_czas_normyN.HHmmss();
            }
            if (((GridSummaryItem)e.Item).FieldName == "Suma godzin na premię")
            {
                if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
                    e.TotalValue = sum_czas_premiaN.HHmmss();
            }
        }

        /// <summary>
        /// In the FW column, draws the entry's flag bitmap at 14×14 px, inset 2 px from the cell
        /// corner. Setting Handled stops the default cell painting only when a flag was drawn.
        /// </summary>
        private void f_normowane_view_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            try
            {
                if (e.Column.FieldName == "FW")
                {
                    GridView view = sender as GridView;
                    System.Data.DataRowView curr = (System.Data.DataRowView)view.GetRow(e.RowHandle);

                    // The Produkcja object is taken from the first item of the row's underlying
                    // DataRow, so that column must hold the entity.
                    adBazaProdukcja.Encje.Produkcja p = (adBazaProdukcja.Encje.Produkcja)curr.Row.ItemArray[0];

                    if (p != null && p.Przydzial.FlagaWlasna != null)
                    {
                        e.Graphics.DrawImage(Kolorystyka.ZwrocBitmapeFlagi(null, false, p.Przydzial.FlagaWlasna_Id) ,e.Bounds.X + 2, e.Bounds.Y + 2, 14, 14);
                        e.Handled = true;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// The breaks grid and the summary grid below both show the same sum_przestoje value.
        /// </summary>
        private void f_postoje_view_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            if (((GridSummaryItem)e.Item).FieldName == "Czas trwania")
            {
                if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
                    e.TotalValue = sum_przestoje.HHmmss();
            }
        }

        private void f_zestawienie_view_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            if (((GridSummaryItem)e.Item).FieldName == "Łączny czas postoju")
            {
                if (e.SummaryProcess == DevExpress.Data.CustomSummaryProcess.Finalize)
                    e.TotalValue = sum_przestoje.HHmmss();
            }
        }

        /// <summary>
        /// A collapsed group pins its table row to 31 px. Expanding it returns the row to a 16.67
        /// percent share of the layout.
        /// </summary>
        private void groupControl8_ZwinietyChanged(object sender, EventArgs e)
        {
            var row = f_tab.GetRow((adGrupa)sender);
            if (((adGrupa)sender).Zwiniety)
            {
                f_tab.RowStyles[row].Height = 31;
                f_tab.RowStyles[row].SizeType = SizeType.Absolute;
            }
            else
            {
                f_tab.RowStyles[row].Height = 16.67f;
                f_tab.RowStyles[row].SizeType = SizeType.Percent;
            }

        }

        private void f_pracownik_Wybrano(object sender, EventArgs e)
        {
            ZaladujTabele();
        }
        private void f_okres_Wybrano(object sender, EventArgs e)
        {
            ZaladujTabele();
        }

        private void f_pracownik_Resize(object sender, EventArgs e)
        {
            // Keeps column 1 of the layout as wide as the employee picker whenever the picker
            // resizes.
            tableLayoutPanel4.ColumnStyles[1].Width = f_pracownik.Width;
        }
    }
}

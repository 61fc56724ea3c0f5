/*
 * Shows and locks the production results of one order position so they can be corrected. PopUp
 * reloads the position by Id and filters the worker list. It then locks each production result of
 * the position; on any failure it releases the locks and returns Abort before the form opens.
 * After that it fills the read-only header fields, builds the assignment grid with PokazTabele and
 * passes the first non-deleted assignment to PokazDaneWP. Last, it records the original produced
 * total and sets button visibility from settings and the user's role. PokazTabele rebuilds the
 * whole grid from the position's assignments on every call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Card;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using adWspolne;
using adBazaProdukcja.Encje;

using Produkcja.UstawieniaProdukcja;
using adKontrolki.GridScheme;

namespace Produkcja.Interfejs.Kierownictwo.AkcpetacjaProdukcji
{
    using adBazaProdukcja = adBazaProdukcja.Encje;

    public partial class F_KorygowanieProdukcji : Form
    {
        public F_KorygowanieProdukcji() { InitializeComponent(); }

        /// <summary>
        /// True only while PokazTabele is rebuilding the grid; it is set at the start of that
        /// method and cleared at its end.
        /// </summary>
        private bool odswiezanieTabeli = false;
        /// <summary>
        /// Holds the position as reloaded from the databases in PopUp, not the object passed in by
        /// the caller.
        /// </summary>
        private adBazaProdukcja.PozycjaZlecenia pozycja;
        /// <summary>
        /// Worker list used by the form. It holds active workers plus any inactive worker who is
        /// already recorded on a production result of this position.
        /// </summary>
        private adBazaProdukcja.Pracownik[] pracownicy;
        /// <summary>
        /// Total produced quantity over all assignments that have a production result, captured
        /// when the form opens; it is 0 when no assignment has one.
        /// </summary>
        private decimal pierwotnaSuma = 0m;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private adKontrolki.adGrupa adGrupa1;
        private adKontrolki.adGrupa adGrupa2;
        private adKontrolki.adGrupa adGrupa3;
        private TableLayoutPanel tableLayoutPanel2;
        private SimpleButton f_anuluj;
        private SimpleButton f_zapisz;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel4;
        private adGridControl adGridControl1;
        private GridView gridView1;
        private adKontrolki.Layout.adPoleText2 f_pozZlecenie;
        private adKontrolki.Layout.adPoleText2 f_pozSymbol;
        private adKontrolki.Layout.adPoleText2 f_pozUwagaZP;
        private adKontrolki.Layout.adPoleText2 f_pozIlosc;
        private adKontrolki.Layout.adPoleText2 f_pozKontrahent;
        private adKontrolki.Layout.adPoleText2 f_pozNazwa;
        private adKontrolki.Layout.adPoleText2 f_pozBrygada;
        private adKontrolki.Layout.adPoleText2 f_wpZlecenie;
        private adKontrolki.Layout.adPoleText2 f_wpStatus;
        private adKontrolki.Layout.adPoleText2 f_wpWariant;
        private adKontrolki.Layout.adPoleText2 f_wpNorma;
        private adKontrolki.Layout.adPoleText2 f_wpStacja;
        private adKontrolki.Layout.adPoleText2 f_wpHala;
        private adKontrolki.Layout.adPoleText2 f_wpUwaga;
        private adKontrolki.Layout.adPoleText2 f_wpProcent;
        private adKontrolki.Layout.adPoleText2 f_wpBrygadzista;
        private adKontrolki.Layout.adPoleText2 f_wpCzasPracy;
        private adKontrolki.Layout.adPoleText2 f_wpPremia;
        private adKontrolki.Layout.adPoleText2 f_pozOpis;
        private adKontrolki.Layout.adPoleText2 f_pozUwagaPoz;
        private adKontrolki.Layout.adPoleDate f_pozTermin;
        private adKontrolki.Layout.adPoleDate f_wpDataAkceptacji;
        private adKontrolki.Layout.adPoleGridLookUp f_wpPracownik;
        private adKontrolki.Layout.adPoleDate f_wpDataRozpoczecia;
        private adKontrolki.Layout.adPoleDate f_wpDataZakonczenia;
        private adKontrolki.Layout.adPoleNumeric f_wpPrzydzielono;
        private adKontrolki.Layout.adPoleNumeric f_wpWykonano;
        private adKontrolki.Layout.adPoleCheckBox f_wpPasujeStan;
        /// <summary>
        /// Split button. It is visible only when the general setting KorygowanieWP is
        /// KorygowanieZrozbijaniem, and it is hidden again for users who are neither Kierownik nor
        /// Brygadzista.
        /// </summary>
        private SimpleButton f_rozbij;

        /// <summary>
        /// Static entry point. Only _pozycja.Id is read; everything shown comes from a fresh load,
        /// and the using block disposes the form once the dialog closes or the method aborts.
        /// </summary>
        public static DialogResult PopUp(adBazaProdukcja.PozycjaZlecenia _pozycja)
        {
            using (var f = new F_KorygowanieProdukcji())
            {

                // Reloads the position with its assignments from the production, warehouse and
                // staff databases, so the form works on current data rather than the caller's
                // copy.
                adBazaProdukcja.PozycjaZlecenia.Wczytaj(out f.pozycja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,_pozycja.Id, false);
                adBazaProdukcja.Pracownik.Wczytaj_Wszystkie(out f.pracownicy, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null);
                // Keeps a worker if Aktywny is true, or if their Id matches Pracownik_Id on any
                // production result of this position. An inactive worker who already reported
                // output stays selectable, so existing results still show that worker.
                f.pracownicy = f.pracownicy.Where(p => p.Aktywny || f.pozycja.Przydziały.Where(q => q.Produkcja != null).Select(r => r.Produkcja.Pracownik_Id).Contains(p.Id)).ToArray();

                // Each production result is locked as Wynik_Produkcji for the selected user before
                // the form is shown.
                foreach (var wynik in f.pozycja.Przydziały.Where(p => p.Produkcja != null).Select(p => p.Produkcja))
                {
                    bool zarejestrowano; adBazaProdukcja.Blokada bloker;
                    // ZalozBlokade returns false on an error. When it returns true but
                    // zarejestrowano is false, another user already holds the lock, and bloker
                    // carries that user's name and lock date.
                    if (!adBazaProdukcja.Blokada.ZalozBlokade(out zarejestrowano, out bloker,
                        Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, adBazaProdukcja.TypObiektu.Wynik_Produkcji, wynik.Id,
                        Ustawienia.Handler.WybranyUżytkownik, 60))
                    {
                        MessageBox.Show("Błąd zakładania blokady na Wyniku produkcji", "Błąd blokady", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Calls ZdejmijBlokade for every production result of the position,
                        // including ones the loop had not reached yet, so locks taken on earlier
                        // results are released before aborting.
                        foreach (var r in f.pozycja.Przydziały.Where(p => p.Produkcja != null).Select(p => p.Produkcja))
                            adBazaProdukcja.Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, adBazaProdukcja.TypObiektu.Wynik_Produkcji, r.Id, Ustawienia.Handler.WybranyUżytkownik);
                        return DialogResult.Abort;
                    }
                    else if (!zarejestrowano)
                    {
                        MessageBox.Show(
                            "Nie można edytować tego Wyniku produkcji ponieważ inny użytkownik właśnie je modyfikuje: "
                        + bloker.Użytkownik + " od: " + bloker.Data.DataTimePL(),
                        "Blokada edycji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Same release step as in the error branch, so a lock held by another user
                        // also leaves none of this user's locks behind.
                        foreach (var r in f.pozycja.Przydziały.Where(p => p.Produkcja != null).Select(p => p.Produkcja))
                            adBazaProdukcja.Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, adBazaProdukcja.TypObiektu.Wynik_Produkcji, r.Id, Ustawienia.Handler.WybranyUżytkownik);
                        return DialogResult.Abort;
                    }
                }

                f.f_pozZlecenie.Value = f.pozycja.Zlecenie.Nazwa;
                // Shows "-" when the order has no contractor or the contractor has no registered
                // address.
                f.f_pozKontrahent.Value = f.pozycja.Zlecenie.Kontrahent == null || f.pozycja.Zlecenie.Kontrahent.AdresSiedziby == null ? "-" : f.pozycja.Zlecenie.Kontrahent.AdresSiedziby.Nazwa;
                f.f_pozTermin.Value = f.pozycja.TerminRealizacji();
                f.f_pozSymbol.Value = f.pozycja.TowarGT.Symbol;
                f.f_pozNazwa.Value = f.pozycja.TowarGT.Nazwa;
                f.f_pozOpis.Value = f.pozycja.TowarGT.Opis;
                // The unit shown is Jm when PrzelicznikJm equals 1, and JmPrzelicznika for any
                // other conversion factor.
                f.f_pozIlosc.Value = 
                    $"{f.pozycja.Ilosc_Zlecenia.ToString("# ##0.000")} {(f.pozycja.TowarGT.PrzelicznikJm == 1m ? f.pozycja.TowarGT.Jm : f.pozycja.TowarGT.JmPrzelicznika)}";
                f.f_pozBrygada.Value = f.pozycja.Stanowisko.ToString();
                f.f_pozUwagaZP.Value = f.pozycja.Zlecenie.Info;
                f.f_pozUwagaPoz.Value = f.pozycja.Info;

                // The grid is built before the detail panel is filled; PokazTabele restores the
                // previous selection, which is empty on first load.
                f.PokazTabele();

                // Only non-deleted assignments are considered. First throws
                // InvalidOperationException if every assignment has status Usuniety.
                var przyd = f.pozycja.Przydziały.Where(p => p.StatusPrzydzialu != adBazaProdukcja.StatusPrzydzialu.Usuniety).First();
                f.PokazDaneWP(przyd);
                // Sums only Produkcja.Ilosc; damaged quantities are not included. Example: results
                // of 40 and 60 give an original total of 100.
                f.pierwotnaSuma = f.pozycja.Przydziały.Where(p => p.Produkcja != null).Sum(p => p.Produkcja.Ilosc);

                if (Ustawienia.Handler.ParametryOgolne.KorygowanieWP == KorygowanieWP.KorygowanieZrozbijaniem)
                    f.f_rozbij.Visible = true;

                // Any role other than Kierownik or Brygadzista gets a view-only form, with both
                // the save and split buttons hidden.
                if (Ustawienia.Handler.WybranyUżytkownik.Rola != adBazaProdukcja.Rola.Kierownik && Ustawienia.Handler.WybranyUżytkownik.Rola != adBazaProdukcja.Rola.Brygadzista)
                {
                    f.f_zapisz.Visible = false;
                    f.f_rozbij.Visible = false;
                }

                // The dialog result is returned to the caller; the form is disposed by the using
                // block afterwards.
                return f.ShowDialog();
            }
        }

        /// <summary>
        /// Rebuilds the grid's DataTable from scratch on each call. It keeps the index of the first
        /// selected row and selects that index again after rebinding, so it restores the position,
        /// not necessarily the same assignment.
        /// </summary>
        private void PokazTabele()
        {
            odswiezanieTabeli = true;

            // -1 means no row was selected before the rebuild.
            var selIdx = -1;
            if (adGridControl1.GridView.GetSelectedRows().Count() > 0)
                selIdx = adGridControl1.GridView.GetSelectedRows()[0];

            // The column order here is relied on below, where columns are formatted by index 0 to
            // 10.
            var dt = new System.Data.DataTable();
            {
                // Holds the assignment entity itself so handlers can reach it from a row; it is
                // hidden as column 0.
                dt.Columns.Add("Encja", typeof(adBazaProdukcja.Przydział));
                dt.Columns.Add("Produkcja", typeof(String));
                dt.Columns.Add("Status", typeof(String));
                dt.Columns.Add("Pracownik", typeof(String));
                dt.Columns.Add("Data rozpoczęcia", typeof(DateTime));
                dt.Columns.Add("Data zakończenia", typeof(DateTime));
                dt.Columns.Add("Zlecono", typeof(decimal));
                dt.Columns.Add("Wykonano", typeof(decimal));
                dt.Columns.Add("Czas", typeof(TimeSpan));
                dt.Columns.Add("Czas wg. Normy", typeof(TimeSpan));
                dt.Columns.Add("% Normy", typeof(String));
            }

            // Deleted assignments are skipped. Rows are ordered by Wspolrzedne, and rows with
            // equal Wspolrzedne put the newest Id first.
            foreach (var r in this.pozycja.Przydziały.Where(p => p.StatusPrzydzialu != adBazaProdukcja.StatusPrzydzialu.Usuniety).OrderBy(p => p.Wspolrzedne).ThenByDescending(p => p.Id))
            {
                // Norm time in seconds. It stays 1 for rows without a production result, where it
                // is not displayed. For a Testowy norm, damaged pieces count too: Ilosc 100 and
                // IloscUszkodzonych 5 give the norm time for 105 pieces.
                decimal normaWg = 1m;
                if (r.Produkcja != null)
                    if (r.NormaProdukcji != null && r.NormaProdukcji.Testowy)
                        normaWg = (decimal)r.CzasSekundyWgNormy(r.Produkcja.Ilosc + r.Produkcja.IloscUszkodzonych, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, r.StanMaszynyPrzyStarcie);
                     else
                        normaWg = (decimal)r.CzasSekundyWgNormy(r.Produkcja.Ilosc, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, r.StanMaszynyPrzyStarcie);
                

                // Rows without a production result show the assignment status and empty time
                // columns. Time is finalization minus start for Akordowy assignments, and
                // otherwise the sum of Bloczki durations, truncated to whole seconds. The norm
                // percentage always divides by finalization minus start, clamped to at least 1
                // second. Example: normaWg 3600 with 4000 s elapsed gives 90.00%. The clamp also
                // covers zero or negative spans.
                dt.Rows.Add(r,
                    r.ToString(),
                    r.Produkcja != null ? r.Produkcja.StatusProdukcji.ToString() : r.StatusPrzydzialu.GetNapis(),
                    r.Produkcja != null ? (r.Produkcja.Pracownik != null ? r.Produkcja.Pracownik.ToString() : "-") : r.StanowiskoPracownika.Rola == adBazaProdukcja.Rola.Pracownik ? r.StanowiskoPracownika.Pracownik.ToString() : "(na brygadę)",
                    r.DataStartu,
                    r.Produkcja?.DataFinalizacji,
                    r.Ilosc,
                    r.Produkcja?.Ilosc,
                    r.Produkcja == null ? (TimeSpan?)null : r.Akordowy ? r.Produkcja.DataFinalizacji - r.DataStartu : new TimeSpan(0,0,(int)r.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds)),
                    r.Produkcja == null ? (TimeSpan?)null : new TimeSpan(0, 0, (int)normaWg),
                    r.Produkcja == null ? "-" : $"{ (normaWg / (decimal)Math.Max(1, (int)(r.Produkcja.DataFinalizacji - r.DataStartu).TotalSeconds) * 100m).ToString("0.00")}%"
                    );
            }

            // BeginUpdate/EndUpdate batch the rebinding and formatting into one redraw.
            adGridControl1.BeginUpdate();
            // Columns are cleared and the source is nulled first, so the view regenerates its
            // columns from the new table; the index-based formatting below depends on this.
            adGridControl1.GridView.Columns.Clear();
            adGridControl1.DataSource = null;
            adGridControl1.DataSource = dt;

            // Hides the entity column from both the grid and the column customization form.
            adGridControl1.GridView.Columns[0].Visible = false;
            adGridControl1.GridView.Columns[0].OptionsColumn.ShowInCustomizationForm = false;
            // Columns 4 and 5 are start and finalization dates, shown to the minute and
            // right-aligned.
            adGridControl1.GridView.Columns[4].DisplayFormat.FormatType = FormatType.Custom;
            adGridControl1.GridView.Columns[4].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
            adGridControl1.GridView.Columns[4].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            adGridControl1.GridView.Columns[5].DisplayFormat.FormatType = FormatType.Custom;
            adGridControl1.GridView.Columns[5].DisplayFormat.FormatString = "dd.MM.yyyy HH:mm";
            adGridControl1.GridView.Columns[5].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            // Columns 6 and 7 are the ordered and done quantities, shown with three decimals.
            adGridControl1.GridView.Columns[6].DisplayFormat.FormatType = FormatType.Custom;
            adGridControl1.GridView.Columns[6].DisplayFormat.FormatString = "{0:# ### ### ### ##0.000}";
            adGridControl1.GridView.Columns[6].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            adGridControl1.GridView.Columns[7].DisplayFormat.FormatType = FormatType.Custom;
            adGridControl1.GridView.Columns[7].DisplayFormat.FormatString = "{0:# ### ### ### ##0.000}";
            adGridControl1.GridView.Columns[7].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            // Columns 8 and 9 are the actual time and the norm time.
            adGridControl1.GridView.Columns[8].DisplayFormat.FormatType = FormatType.Custom;
            adGridControl1.GridView.Columns[8].DisplayFormat.FormatString = "HH:mm:ss";
            adGridControl1.GridView.Columns[8].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            adGridControl1.GridView.Columns[9].DisplayFormat.FormatType = FormatType.Custom;
            adGridControl1.GridView.Columns[9].DisplayFormat.FormatString = "HH:mm:ss";
            adGridControl1.GridView.Columns[9].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            adGridControl1.GridView.Columns[10].AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;

            // Footer sums for ordered and done quantities.
            adGridControl1.GridView.Columns[6].Summary.AddRange(new GridSummaryItem[]{
                new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            adGridControl1.GridView.Columns[6].SummaryItem.DisplayFormat = "{0:# ##0.000}";
            adGridControl1.GridView.Columns[7].Summary.AddRange(new GridSummaryItem[]{
                new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum)});
            adGridControl1.GridView.Columns[7].SummaryItem.DisplayFormat = "{0:# ##0.000}";

            // Widths are relative, since the grid scheme may auto-fit columns; the date and worker
            // columns get 50, and the numeric columns get 35.
            adGridControl1.GridView.Columns[3].Width = 50;
            adGridControl1.GridView.Columns[4].Width = 50;
            adGridControl1.GridView.Columns[5].Width = 50;
            adGridControl1.GridView.Columns[6].Width = 35;
            adGridControl1.GridView.Columns[7].Width = 35;
            adGridControl1.GridView.Columns[8].Width = 35;
            adGridControl1.GridView.Columns[9].Width = 35;
            adGridControl1.GridView.Columns[10].Width = 35;

            adGridControl1.EndUpdate();

            // Clears any selection kept from binding and selects the saved index; with -1, no row
            // ends up selected.
            adGridControl1.GridView.ClearSelection();
            adGridControl1.GridView.SelectRow(selIdx);

            // Cleared only after selection is restored, so the reselect above also runs while the
            // flag is still set.
            this.odswiezanieTabeli = false;
        }
    }
}

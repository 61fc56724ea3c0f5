/*
 * A modal editor for one WMS location record. Each PopUp overload either loads an existing record
 * by id or builds a new one for a hall and kind, stores it in lokalizacja, calls UstawPola to copy
 * it into the controls, and then shows the dialog. Saving copies the control values back into the
 * same object, validates them, checks that a new Jocker or Zaginelo location is unique, and
 * persists it. For an existing Masowa location, a second tab lets the user move goods between two
 * grids, changing ElementyMasowe in memory until save. Every handler reads or writes the shared
 * lokalizacja, so it must be set before UstawPola runs.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adKontrolki;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
  public partial class F_LokalizacjaWMS : Form
  {
    /// <summary>
    /// Holds the record being edited; it is null until a PopUp overload assigns it.
    /// </summary>
    private LokalizacjaWMS lokalizacja = null;

    public F_LokalizacjaWMS()
    {
      this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

      InitializeComponent();
    }

    /// <summary> Wyświetla okno edycji lokalizacji dla istniejącego id wiersza. </summary>
    public static DialogResult PopUp(int lokalizacjaId)
    {
      using (F_LokalizacjaWMS f = new F_LokalizacjaWMS())
      {
        // UstawPola dereferences lokalizacja and its Hala, so it has to run after this load. The
        // using block disposes the form once ShowDialog returns.
        LokalizacjaWMS.Wczytaj(out f.lokalizacja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, lokalizacjaId, false);

        f.UstawPola();

        return f.ShowDialog();
      }
    }

    /// <summary> Wyświetla okno edycji lokalizacji dla nowego wiersza. </summary>
    public static DialogResult PopUp(int halaId, RodzajLokalizacjiWMS rodzaj)
    {
      using (F_LokalizacjaWMS f = new F_LokalizacjaWMS())
      {
        Hala.Wczytaj(out Hala hala, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, halaId, false);

        // Id 0 marks the record as new. UstawPola uses it to hide the goods tab and relabel the
        // button, and the save handler uses it to run the uniqueness checks.
        f.lokalizacja = new LokalizacjaWMS(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
        {
          Id = 0,
          Symbol = "",
          Nazwa = "",
          ElementyMasowe = new List<LokalizacjaWMSElement>(),
          Hala = hala,
          Magazyn1_Id = 0,
          Magazyn2_Id = 0,
          Magazyn3_Id = 0,
          Priorytet = PriorytetLokalizacjiWMS.Sredni,
          Rodzaj = rodzaj,
          Status = StatusLokalizacjiWMS.Aktywna,
          StatusEx = StatusExLokalizacjiWMS.NONE,
          Buffor = null
        };

        f.UstawPola();

        return f.ShowDialog();
      }
    }

    private void UstawPola()
    {
      f_aktywne.Value = lokalizacja.Status == StatusLokalizacjiWMS.Aktywna;
      f_symbol.Value = lokalizacja.Symbol;
      f_nazwa.Value = lokalizacja.Nazwa;
      f_hala.Value = lokalizacja.Hala.Symbol;
      // The priority combo is filled in enum order, and its index is the enum value minus 1. A
      // priority of 3 selects index 2, the third item, and saving index 2 writes 3 back, so the
      // item order and the enum numbering must stay aligned.
      f_rodzaj.Value = ExRodzajLokalizacjiWMS.GetNapis(lokalizacja.Rodzaj);

      ((ComboBox)f_priorytet.ValueControl).Items.Clear();
      ((ComboBox)f_priorytet.ValueControl).Items.Add(PriorytetLokalizacjiWMS.Najwyzszy);
      ((ComboBox)f_priorytet.ValueControl).Items.Add(PriorytetLokalizacjiWMS.Wyskoki);
      ((ComboBox)f_priorytet.ValueControl).Items.Add(PriorytetLokalizacjiWMS.Sredni);
      ((ComboBox)f_priorytet.ValueControl).Items.Add(PriorytetLokalizacjiWMS.Niski);
      ((ComboBox)f_priorytet.ValueControl).Items.Add(PriorytetLokalizacjiWMS.Najnizszy);
      ((ComboBox)f_priorytet.ValueControl).Items.Add(PriorytetLokalizacjiWMS.Ukryty);
      ((ComboBox)f_priorytet.ValueControl).SelectedIndex = ((int)lokalizacja.Priorytet) - 1;

      ((ComboBox)f_magazyn1.ValueControl).Items.Clear();
      ((ComboBox)f_magazyn1.ValueControl).Items.Add("(wybierz)");
      ((ComboBox)f_magazyn1.ValueControl).SelectedIndex = 0;

      ((ComboBox)f_magazyn2.ValueControl).Items.Clear();
      ((ComboBox)f_magazyn2.ValueControl).Items.Add("(wybierz)");
      ((ComboBox)f_magazyn2.ValueControl).SelectedIndex = 0;

      ((ComboBox)f_magazyn3.ValueControl).Items.Clear();
      ((ComboBox)f_magazyn3.ValueControl).Items.Add("(wybierz)");
      ((ComboBox)f_magazyn3.ValueControl).SelectedIndex = 0;

      // Each warehouse combo starts with a "(wybierz)" placeholder at index 0, which save maps to
      // Id 0. Warehouses follow from index 1, so the third warehouse returned lands at index 3 in
      // all three combos. A combo whose stored Id matches none of them stays on the placeholder.
      Program.BazaMagazyn.Magazyny.PobierzMagazyny(out IMagazynERP[] magazyny, out string blad);

      foreach (IMagazynERP mag in magazyny)
      {
        int index = 0;

        index = ((ComboBox)f_magazyn1.ValueControl).Items.Add(mag);
        if (mag.Id == lokalizacja.Magazyn1_Id) ((ComboBox)f_magazyn1.ValueControl).SelectedIndex = index;

        index = ((ComboBox)f_magazyn2.ValueControl).Items.Add(mag);
        if (mag.Id == lokalizacja.Magazyn2_Id) ((ComboBox)f_magazyn2.ValueControl).SelectedIndex = index;

        index = ((ComboBox)f_magazyn3.ValueControl).Items.Add(mag);
        if (mag.Id == lokalizacja.Magazyn3_Id) ((ComboBox)f_magazyn3.ValueControl).SelectedIndex = index;
      }

      if (lokalizacja.Rodzaj == RodzajLokalizacjiWMS.Masowa) f_naglowek.Text = "Lokalizacja pod elementy";
      if (lokalizacja.Rodzaj == RodzajLokalizacjiWMS.Masowa) f_naglowek.Text = "Lokalizacja masowa";
      if (lokalizacja.Rodzaj == RodzajLokalizacjiWMS.InOut) f_naglowek.Text = "Lokalizacja stanowiskowa";
      if (lokalizacja.Rodzaj == RodzajLokalizacjiWMS.Jocker) f_naglowek.Text = "Lokalizacja ogólna";
      // For Masowa both checks match, so the second header text is the one shown.
      if (lokalizacja.Rodzaj == RodzajLokalizacjiWMS.Zaginelo) f_naglowek.Text = "Lokalizacja pod elementy zaginione";

      // A new record hides the goods tab and the tab strip whatever its kind, and the save button
      // becomes an add button. Existing records keep the tab only when their kind is Masowa.
      if (lokalizacja.Id == 0)
      {
        //Ukrwycie możliwości wyboru towarów dla masowych
        xtraTabPage2.PageEnabled = false;
        xtraTabPage2.PageVisible = false;
        adXtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;

        f_zapisz.Image = global::Produkcja.Properties.Resources.Add24;
        f_zapisz.Text = "&Dodaj";
      }
      else
      {
        //Ukrwycie możliwości wyboru towarów dla masowych
        if (lokalizacja.Rodzaj != RodzajLokalizacjiWMS.Masowa)
        {
          xtraTabPage2.PageEnabled = false;
          xtraTabPage2.PageVisible = false;
          adXtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
        }
      }
    }
    private void f_zapisz_Click(object sender, EventArgs e)
    {
      // Values are written into lokalizacja before validation, so after a rejected save the object
      // already holds the edited values.
      lokalizacja.Status = f_aktywne.Value ? StatusLokalizacjiWMS.Aktywna : StatusLokalizacjiWMS.Nieaktywna;

      // Trimming makes a whitespace-only symbol or name count as empty in the checks below.
      lokalizacja.Symbol = f_symbol.Value.Trim();
      lokalizacja.Nazwa = f_nazwa.Value.Trim();
      lokalizacja.Priorytet = (PriorytetLokalizacjiWMS)(((ComboBox)f_priorytet.ValueControl).SelectedIndex + 1);
      lokalizacja.Magazyn1_Id = ((ComboBox)f_magazyn1.ValueControl).SelectedIndex == 0 ? 0 : ((IMagazynERP)((ComboBox)f_magazyn1.ValueControl).SelectedItem).Id;
      lokalizacja.Magazyn2_Id = ((ComboBox)f_magazyn2.ValueControl).SelectedIndex == 0 ? 0 : ((IMagazynERP)((ComboBox)f_magazyn2.ValueControl).SelectedItem).Id;
      lokalizacja.Magazyn3_Id = ((ComboBox)f_magazyn3.ValueControl).SelectedIndex == 0 ? 0 : ((IMagazynERP)((ComboBox)f_magazyn3.ValueControl).SelectedItem).Id;

      bool poprawne = true;

      // Each Error flag is reset first, so a field corrected since the last attempt loses its
      // marker. Only the first warehouse is required; the second and third may stay 0.
      f_symbol.Error = false;
      if (lokalizacja.Symbol.Length == 0)
      {
        f_symbol.Error = true;
        poprawne = false;
      }

      f_nazwa.Error = false;
      if (lokalizacja.Nazwa.Length == 0)
      {
        f_nazwa.Error = true;
        poprawne = false;
      }

      f_magazyn1.Error = false;
      if (lokalizacja.Magazyn1_Id == 0)
      {
        f_magazyn1.Error = true;
        poprawne = false;
      }

      if (poprawne == false)
      {
        MessageBox.Show("Niektóre pola są uzupełnione błędnie.", "Błędne dane", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        return;
      }

      // The hall uniqueness rules apply only when adding. For Jocker, a conflict means same hall
      // and same first warehouse; for Zaginelo, any existing one in the hall conflicts. Both
      // checks run only when Wczytaj_WgHala returns true.
      if (lokalizacja.Id == 0)
      {
        if (lokalizacja.Rodzaj == RodzajLokalizacjiWMS.Jocker)
        {
          LokalizacjaWMS[] lokWms = null;

          if (LokalizacjaWMS.Wczytaj_WgHala(out lokWms, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, lokalizacja.Hala_Id, null))
          {
            //W ramach jednej hali i tego samego magazynu może istnieć tylko jedna lokalizacja ogólna
            if (lokWms.Any(x => x.Rodzaj == RodzajLokalizacjiWMS.Jocker && x.Magazyn1_Id == lokalizacja.Magazyn1_Id))
            {
              MessageBox.Show("Na danej hali i z danym magazynem może istnieć tylko jedna lokalizacja Ogólna", "Błąd dodawania lokalizacji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
              return;
            }
          }
        }

        if (lokalizacja.Rodzaj == RodzajLokalizacjiWMS.Zaginelo)
        {
          LokalizacjaWMS[] lokWms = null;

          if (LokalizacjaWMS.Wczytaj_WgHala(out lokWms, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, lokalizacja.Hala_Id, null))
          {
            // W ramach jednej hali może istnieć tylko jedna lokalizacja pod elementy zaginione

            if (lokWms.Any(x => x.Rodzaj == RodzajLokalizacjiWMS.Zaginelo))
            {
              MessageBox.Show("Na danej hali może istnieć tylko jedna lokalizacja pod elementy zaginione", "Błąd dodawania lokalizacji", MessageBoxButtons.OK, MessageBoxIcon.Warning);
              return;
            }
          }
        }
      }

      // Id is read before Zapisz, and the confirmation message is chosen from that value.
      int nowy = lokalizacja.Id;

      if (lokalizacja.Zapisz(Program.BazaProdukcji, true))
      {
        if (nowy == 0)
          MessageBox.Show("Dodano nową lokalizację", "Dodawanie lokalizacji", MessageBoxButtons.OK, MessageBoxIcon.Information);
        else
          MessageBox.Show("Zapisano zmiany", "Zmiany zapisane", MessageBoxButtons.OK, MessageBoxIcon.Information);

        // Setting DialogResult closes the modal form and returns OK to PopUp. On a failed save the
        // form stays open with the edits kept.
        this.DialogResult = System.Windows.Forms.DialogResult.OK;
      }
      else
      {
        MessageBox.Show("Błąd zapisu danych do bazy", "Błąd bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    /// <summary>
    /// Both grids are rebuilt every time the goods tab is selected. Column 0 is hidden and holds
    /// the object itself: an ITowarERP in the left grid and a LokalizacjaWMSElement in the right.
    /// The add and remove handlers cast that cell back.
    /// </summary>
    private void adXtraTabControl1_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
    {
      if (adXtraTabControl1.SelectedTabPage == xtraTabPage2)
      {
        f_nieokreslone.Rows.Clear();

        if (Program.BazaMagazyn.Towary.PobierzTowaryZeSkladnikamiIStanamiWgCechy(out ITowarERP[] nieokreslone, out string blad, Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId))
        {
          if (nieokreslone != null)
          {
            // Only unblocked goods of kind Towar, Usluga or Opakowanie are offered, sorted by
            // symbol. Any good whose Towar_Id already appears in ElementyMasowe is left out,
            // including entries flagged DoUsuniecia.
            foreach (ITowarERP towar in nieokreslone.Where(x => x.Zablokowany == false && (x.Rodzaj == RodzajTowaruERP.Towar || x.Rodzaj == RodzajTowaruERP.Usluga || x.Rodzaj == RodzajTowaruERP.Opakowanie) && !lokalizacja.ElementyMasowe.Any(q => q.Towar_Id == x.Id)).OrderBy(x => x.Symbol))
            {
              f_nieokreslone.Rows.Add(towar, towar.Symbol, towar.Nazwa);
            }
          }
        }

        f_przypisane.Rows.Clear();

        // Entries without a loaded TowarGT are skipped, since their symbol and name are needed for
        // the row.
        foreach (LokalizacjaWMSElement towar in lokalizacja.ElementyMasowe.Where(x => x.TowarGT != null).OrderBy(x => x.TowarGT.Symbol))
        {
          f_przypisane.Rows.Add(towar, towar.TowarGT.Symbol, towar.TowarGT.Nazwa);
        }

      }
    }

    private void f_add_Click(object sender, EventArgs e)
    {
      if (this.f_nieokreslone.SelectedRows.Count > 0)
      {
        ITowarERP towar = (ITowarERP)this.f_nieokreslone.SelectedRows[0].Cells[0].Value;

        var towarWms = new LokalizacjaWMSElement(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
        {
          Id = 0,
          TowarGT = towar,
          Towar_Id = towar.Id,
          Buffor = null,
          DoUsuniecia = false,
          LokalizacjaWMS = lokalizacja,
          Rodzaj = RodzajElementuLokalizacjiWMS.Masowy
        };

        // If the good already has an entry, for example one flagged DoUsuniecia by a remove, that
        // entry is revived instead of adding a second one. This keeps at most one entry per
        // Towar_Id, which Single relies on.
        if (!lokalizacja.ElementyMasowe.Any(o => o.Towar_Id == towarWms.Towar_Id))
          lokalizacja.ElementyMasowe.Add(towarWms);
        else
        {
          towarWms = lokalizacja.ElementyMasowe.Single(o => o.Towar_Id == towarWms.Towar_Id);
          towarWms.DoUsuniecia = false;
          towarWms.Rodzaj = RodzajElementuLokalizacjiWMS.Masowy;
        }

        this.f_nieokreslone.Rows.Remove(this.f_nieokreslone.SelectedRows[0]);
        // Re-sorting by column 1, the symbol, keeps both grids in the same order as the initial
        // OrderBy.
        this.f_nieokreslone.Sort(this.f_nieokreslone.Columns[1], ListSortDirection.Ascending);

        this.f_przypisane.Rows.Add(towarWms,
                                   towarWms.TowarGT.Symbol,
                                   towarWms.TowarGT.Nazwa);
        this.f_przypisane.Sort(this.f_przypisane.Columns[1], ListSortDirection.Ascending);
      }
    }

    private void f_del_Click(object sender, EventArgs e)
    {
      if (this.f_przypisane.SelectedRows.Count > 0)
      {
        LokalizacjaWMSElement towarWms = (LokalizacjaWMSElement)this.f_przypisane.SelectedRows[0].Cells[0].Value;

        // An entry with Id 0 has never been saved, so it is dropped from the list. A saved one
        // stays in the list with DoUsuniecia set, and a later add can clear that flag.
        if (towarWms.Id == 0) lokalizacja.ElementyMasowe.Remove(towarWms);
        else towarWms.DoUsuniecia = true;

        this.f_przypisane.Rows.Remove(this.f_przypisane.SelectedRows[0]);
        this.f_przypisane.Sort(this.f_przypisane.Columns[1], ListSortDirection.Ascending);

        // The left grid gets back the ITowarERP, not the element, because f_add casts column 0 to
        // ITowarERP.
        this.f_nieokreslone.Rows.Add(towarWms.TowarGT,
                                     towarWms.TowarGT.Symbol,
                                     towarWms.TowarGT.Nazwa);
        this.f_nieokreslone.Sort(this.f_nieokreslone.Columns[1], ListSortDirection.Ascending);
      }
    }
  }
}

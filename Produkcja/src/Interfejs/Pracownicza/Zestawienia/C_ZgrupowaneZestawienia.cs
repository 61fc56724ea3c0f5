/*
 * Handles the events of a user control that shows grouped results in the tree list f_wyniki: it
 * styles group rows, scrolls the list from tile buttons, prints it, switches grouping and supplies
 * footer summaries from running totals kept in fields. Each tile has a Click and a Press handler,
 * and Handler.ParametryOgolne.TrybTabletuSR decides which one acts, so a single tap scrolls once.
 * Most actions raise Dotknieto when it has subscribers. Load creates the shared buffer once and
 * zeroes the totals, and the grouping handlers reload the list with the stored dates and worker.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using adWspolne;
using adBazaProdukcja.Encje;
using static Produkcja.Ustawienia;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraPrinting;

namespace Produkcja.Interfejs.Pracownicza.Zestawienia
{
  public partial class C_ZgrupowaneZestawienia : System.Windows.Forms.UserControl
  {
    /// <summary>
    /// Nodes with children are the group header rows. They are drawn bold on a wheat background,
    /// and BackColor2 is set to the same colour so a gradient fill still renders as one solid
    /// colour.
    /// </summary>
    private void f_wyniki_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
    {
      if (e.Node.HasChildren)
      {
        e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
        e.Appearance.BackColor = Color.Wheat;
        e.Appearance.BackColor2 = Color.Wheat;
      }
    }
    /// <summary>
    /// In tablet mode the Click handler does the work and the matching Press handler does nothing;
    /// outside tablet mode it is the other way round. Setting the top index to the visible-node
    /// count asks for a top row at or past the last node, which jumps to the end of the list.
    /// </summary>
    private void f_VV_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
    {
      if (Handler.ParametryOgolne.TrybTabletuSR)
      {
        f_wyniki.TopVisibleNodeIndex = f_wyniki.VisibleNodesCount;

        if (Dotknieto != null)
          Dotknieto(null, null);
      }
    }

    private void f_VV_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
    {
      // Press handlers check Enabled themselves and return early for a disabled tile; the Click
      // handlers do not check it.
      if (!this.f_VV.Enabled) return;

      if (!Handler.ParametryOgolne.TrybTabletuSR)
      {
        f_wyniki.TopVisibleNodeIndex = f_wyniki.VisibleNodesCount;

        if (Dotknieto != null)
          Dotknieto(null, null);
      }
    }

    private void f_V_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
    {
      if (Handler.ParametryOgolne.TrybTabletuSR)
      {
        // Moves down two nodes, e.g. a top index of 4 becomes 6. Past the visible-node count it
        // stops at VisibleNodesCount instead.
        int p = f_wyniki.TopVisibleNodeIndex + 2;
        if (p > f_wyniki.VisibleNodesCount)
          p = f_wyniki.VisibleNodesCount;

        f_wyniki.TopVisibleNodeIndex = p;

        if (Dotknieto != null)
          Dotknieto(null, null);
      }
    }

    /// <summary>
    /// Same two-node step as the Click handler above, used when tablet mode is off.
    /// </summary>
    private void f_V_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
    {
      if (!this.f_V.Enabled) return;

      if (!Handler.ParametryOgolne.TrybTabletuSR)
      {
        int p = f_wyniki.TopVisibleNodeIndex + 2;
        if (p > f_wyniki.VisibleNodesCount)
          p = f_wyniki.VisibleNodesCount;

        f_wyniki.TopVisibleNodeIndex = p;

        if (Dotknieto != null)
          Dotknieto(null, null);
      }
    }

    private void f_X_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
    {
      if (Handler.ParametryOgolne.TrybTabletuSR)
      {
        // Moves up two nodes and stops at the first one, e.g. a top index of 1 gives -1, which
        // becomes 0.
        int p = f_wyniki.TopVisibleNodeIndex - 2;
        if ( p < 0)
          p = 0;

        f_wyniki.TopVisibleNodeIndex = p;

        if (Dotknieto != null)
          Dotknieto(null, null);
      }
    }

    private void f_X_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
    {
      if (!this.f_X.Enabled) return;

      if (!Handler.ParametryOgolne.TrybTabletuSR)
      {
        int p = f_wyniki.TopVisibleNodeIndex - 2;
        if (p < 0)
          p = 0;

        f_wyniki.TopVisibleNodeIndex = p;

        if (Dotknieto != null)
          Dotknieto(null, null);
      }
    }

    private void f_XX_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
    {
      if (Handler.ParametryOgolne.TrybTabletuSR)
      {
        // Jumps back to the first node.
        f_wyniki.TopVisibleNodeIndex = 0;

        if (Dotknieto != null)
          Dotknieto(null, null);
      }
    }

    private void f_XX_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
    {
      if (!this.f_XX.Enabled) return;

      if (!Handler.ParametryOgolne.TrybTabletuSR)
      {
        f_wyniki.TopVisibleNodeIndex = 0;

        if (Dotknieto != null)
          Dotknieto(null, null);
      }
    }

    /// <summary>
    /// Prints in both modes; tablet mode only decides whether Dotknieto is raised first.
    /// </summary>
    private void f_druk_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
    {
      if (Handler.ParametryOgolne.TrybTabletuSR)
      {
        if (Dotknieto != null)
          Dotknieto(null, null);
      }

      try
      {
        if (Program.Pracownik_Glowne != null)
        {
          // Stops the 3-second timer on the main worker form before printing. It then pumps the
          // message loop for about 2 seconds (20 × 100 ms), so pending messages, including a tick
          // that is already queued, are handled before the print starts.
          Program.Pracownik_Glowne.f_timer_3s.Enabled = false;

          for (int i = 0; i < 20; i++)
          {
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(100);
          }
        }

        // Rows are shrunk to 9.75 pt for the printout and set back to 11.25 pt once Print returns.
        f_wyniki.Appearance.Row.Font = new Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));

        PrintingSystem ps = new PrintingSystem();
        ps.PageSettings.Landscape = true;

        PrintableComponentLink pcl = new PrintableComponentLink(ps);

        pcl.Component = f_wyniki;
        // Each margin is cut to a third by integer division, e.g. 100 becomes 33, which leaves
        // more page width for the landscape tree.
        pcl.Margins.Right = pcl.Margins.Right / 3;
        pcl.Margins.Left = pcl.Margins.Left / 3;
        pcl.Margins.Top = pcl.Margins.Top / 3;
        pcl.Margins.Bottom = pcl.Margins.Bottom / 3;

        pcl.CreateDocument();

        // A new PrinterSettings reports the default printer, so the job goes straight there
        // without a dialog.
        pcl.Print(new System.Drawing.Printing.PrinterSettings().PrinterName);

        f_wyniki.Appearance.Row.Font = new Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));

      }
      finally
      {
        // Runs even when printing throws. It pumps messages for about 1 second before re-enabling
        // the timer, so nothing queued during printing lands on a running timer.
        if (Program.Pracownik_Glowne != null)
        {
          for (int i = 0; i < 10; i++)
          {
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(100);
          }
          Program.Pracownik_Glowne.f_timer_3s.Enabled = true;
        }
      }
    }

    /// <summary>
    /// Prints in both modes and raises Dotknieto before printing whatever the mode. Otherwise it
    /// matches f_druk_ItemClick and also checks Enabled first.
    /// </summary>
    private void f_druk_ItemPress(object sender, DevExpress.XtraEditors.TileItemEventArgs e)
    {
      if (!this.f_druk.Enabled) return;

      try
      {
        if (Dotknieto != null)
          Dotknieto(null, null);

        if (Program.Pracownik_Glowne != null)
        {
          Program.Pracownik_Glowne.f_timer_3s.Enabled = false;

          for (int i = 0; i < 20; i++)
          {
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(100);
          }
        }

        f_wyniki.Appearance.Row.Font = new Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));

        PrintingSystem ps = new PrintingSystem();
        ps.PageSettings.Landscape = true;

        PrintableComponentLink pcl = new PrintableComponentLink(ps);

        pcl.Component = f_wyniki;
        pcl.Margins.Right = pcl.Margins.Right / 3;
        pcl.Margins.Left = pcl.Margins.Left / 3;
        pcl.Margins.Top = pcl.Margins.Top / 3;
        pcl.Margins.Bottom = pcl.Margins.Bottom / 3;

        pcl.CreateDocument();

        pcl.Print(new System.Drawing.Printing.PrinterSettings().PrinterName);

        f_wyniki.Appearance.Row.Font = new Font("Tahoma", 11.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));

      }
      finally
      {
        if (Program.Pracownik_Glowne != null)
        {
          for (int i = 0; i < 10; i++)
          {
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(100);
          }
          Program.Pracownik_Glowne.f_timer_3s.Enabled = true;
        }
      }
    }

    private void adLinkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // The sender and event arguments are not read by the print handler, so nulls are passed.
      f_druk_ItemClick(null, null);
    }

    private void f_wyniki_Click(object sender, EventArgs e)
    {
      if (Dotknieto != null)
        Dotknieto(null, null);
    }

    private void C_ZgrupowaneZestawienia_Load(object sender, EventArgs e)
    {
      // The buffer is built only once and then kept for the control's life. Managerial mode also
      // loads the current production norms with their items.
      if (buffor == null)
      {
        buffor = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
        buffor.ZaladujPracownikowGT();

        if (this.trybKierowniczy)
          buffor.ZaladujNormyProdukcjiAktualneZPozycjami();
      }

      // Each load starts grouped by date with every footer total at zero.
      _grupowanie = RodzajGrupowania.PoDacie;

      suma_wyprodukowano = 0;
      suma_czasNP = 0;
      suma_czasProdukcji = 0;
      suma_IloscKg = 0;
      suma_IloscKgP = 0;
      suma_wymiarGodzin = 0;
    }

    private void adFiltr1_Wybrano(object sender, EventArgs e)
    {
      // Passes the current time for both ends of the range, no worker and by-date grouping.
      ZladujListe(DateTime.Now, DateTime.Now, null, RodzajGrupowania.PoDacie);
    }

    private void f_dt_CheckedChanged(object sender, EventArgs e)
    {
      // The grouping switches reload only once a worker has been chosen, and they reuse the stored
      // date range and worker.
      if (_pracownik != null)
      {
        if (Dotknieto != null)
          Dotknieto(null, null);

        _grupowanie = RodzajGrupowania.PoDacie;
        ZladujListe(_dataOd, _dataDo, _pracownik);
      }
    }

    private void f_td_CheckedChanged(object sender, EventArgs e)
    {
      if (_pracownik != null)
      {
        if (Dotknieto != null)
          Dotknieto(null, null);

        _grupowanie = RodzajGrupowania.PoTowarze;
        ZladujListe(_dataOd, _dataDo, _pracownik);
      }
    }

    /// <summary>
    /// Columns are matched by their caption-like field names, so renaming a column breaks its
    /// summary. Time totals are shown through HHmmss. Both ratio columns divide norm time, by work
    /// time or by the hours dimension, and give 0 instead of dividing by zero, e.g. 7200 over 3600
    /// gives 2.
    /// </summary>
    private void f_wyniki_GetCustomSummaryValue(object sender, DevExpress.XtraTreeList.GetCustomSummaryValueEventArgs e)
    {
      if (e.Column.FieldName == "Ilość wykonana")
      {
        e.CustomValue = suma_wyprodukowano;
      }
      if (e.Column.FieldName == "Czasy norm")
      {
        e.CustomValue = suma_czasNP.HHmmss();
      }
      if (e.Column.FieldName == "Czasy pracy")
      {
        e.CustomValue = suma_czasProdukcji.HHmmss();
      }
      if (e.Column.FieldName == "Wydajność pracy")
      {
        e.CustomValue = suma_czasProdukcji == 0 ? 0 : suma_czasNP / suma_czasProdukcji;
      }
      if (e.Column.FieldName == "Ilość w kg")
      {
        e.CustomValue = suma_IloscKg;
      }
      if (e.Column.FieldName == "Premia w kg")
      {
        e.CustomValue = suma_IloscKgP;
      }
      if (e.Column.FieldName == "Wymiar godz. pracy")
      {
        e.CustomValue = suma_wymiarGodzin.HHmmss();
      }
      if (e.Column.FieldName == "% czasu normy do wymiaru")
      {
        e.CustomValue = suma_wymiarGodzin == 0 ? 0 : suma_czasNP / suma_wymiarGodzin;
      }
    }

    /// <summary> 
    /// Wyczyść wszystkie używane zasoby.
    /// </summary>
    /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}

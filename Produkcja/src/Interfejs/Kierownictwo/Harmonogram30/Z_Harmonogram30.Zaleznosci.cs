/*
 * Event handlers for the production schedule control. They show tooltips for the state and select
 * images in the three order tree lists, and open the dependency popup for the selected order
 * position or allocation. They also collapse and restore the side panel, swap button images on
 * hover, and open raw-material ordering for the selected allocations. The dependency handlers
 * share the refresh countdown and the one-second timer with the rest of the control.
 */
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;


namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class Z_Harmonogram30 : UserControl, Produkcja.Interfejs.Kontrolki.IZakladkaNV
    {
        /// <summary>
        /// Works out which of the three order tree lists is under the mouse and takes its hit info.
        /// If the control is none of them, info stays null and no tooltip is set.
        /// </summary>
        void toolTipController2_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            try
            {
                DevExpress.XtraTreeList.TreeListHitInfo info = null;
                if (e.SelectedControl == f_zlecenia)
                    info = f_zlecenia.CalcHitInfo(e.ControlMousePosition);

                if (e.SelectedControl == f_zlecenia2)
                    info = f_zlecenia2.CalcHitInfo(e.ControlMousePosition);

                if (e.SelectedControl == f_zlecenia3)
                    info = f_zlecenia3.CalcHitInfo(e.ControlMousePosition);

                // Each tooltip kind has its own empty catch, so an exception while building one
                // does not stop the other from being tried. The outer catch swallows anything left
                // over.
                try
                {
                    // Only state image indexes 0, 1 and 2 have a message. Any other index leaves
                    // e.Info unchanged.
                    if ((info != null) && (info.HitInfoType == DevExpress.XtraTreeList.HitInfoType.StateImage))
                    {
                        if (info.Node.StateImageIndex == 0)
                        {
                            e.Info = new DevExpress.Utils.ToolTipControlInfo(info.Node, "Przydział może już zostać rozpoczęty przez Pracownika");
                        }
                        if (info.Node.StateImageIndex == 1)
                        {
                            e.Info = new DevExpress.Utils.ToolTipControlInfo(info.Node, "Przydział ten oczekuje na inne zależne przydziały, które są już gotowe ale nie zaakceptowane");
                        }
                        if (info.Node.StateImageIndex == 2)
                        {
                            e.Info = new DevExpress.Utils.ToolTipControlInfo(info.Node, "Przydział ten oczekuje na inne zależne przydziały, które są w produkcji");
                        }
                    }
                }
                catch
                { }

                try
                {
                    // The flag tooltip needs three things: a nonzero select image, a node Tag that
                    // is a PozycjaZlecenia, and a non-null FlagaWlasna. Its text is the flag's
                    // Opis, a colon, then FlagaWlasnaUwaga.
                    if ((info != null) && (info.HitInfoType == DevExpress.XtraTreeList.HitInfoType.SelectImage))
                    {
                        if (info.Node.SelectImageIndex != 0)
                        {

                            if ((info.Node.Tag != null) && info.Node.Tag is PozycjaZlecenia && ((PozycjaZlecenia)info.Node.Tag).FlagaWlasna != null)
                            {
                                e.Info = new DevExpress.Utils.ToolTipControlInfo(info.Node, ((PozycjaZlecenia)info.Node.Tag).FlagaWlasna.Opis + ": " + ((PozycjaZlecenia)info.Node.Tag).FlagaWlasnaUwaga);

                            }
                        }
                    }
                }
                catch
                { }



            }
            catch
            {

            }

        }

        [ProdukcjaNV(Name = "Podgląd zależności pozycji zlecenia", ShortName = "Zależności pozycji", IconName = "rozbij_bloczek")]
        private void f_zaleznosciPozycji_Click(object sender, EventArgs e)
        {

            // Starts as f_zlecenia and is replaced by the list on the active tab page. If none of
            // the three pages is selected, f_zlecenia is used.
            DevExpress.XtraTreeList.TreeList aktualnaLista = f_zlecenia;

            if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
                aktualnaLista = f_zlecenia;
            if (xtraTabControl1.SelectedTabPage == xtraTabPage2)
                aktualnaLista = f_zlecenia2;
            if (xtraTabControl1.SelectedTabPage == xtraTabPage3)
                aktualnaLista = f_zlecenia3;

            // The countdown is reset before the selection check, so a click with nothing selected
            // still resets it.
            czas_do_odswiezenia = czas_do_odswiezenia_max;

            // Only the first selected node counts. A node whose Tag is not a PozycjaZlecenia does
            // nothing.
            if (aktualnaLista.Selection.Count > 0)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = aktualnaLista.Selection[0];
                if (node.Tag is PozycjaZlecenia)
                {
                    PozycjaZlecenia p = (PozycjaZlecenia)node.Tag;
                    // The timer is switched off for the duration of the PopUp call and switched
                    // back on after it returns.
                    timer_1s.Enabled = false;
                    F_Zaleznosci.PopUp(p.Id, true, false);
                    timer_1s.Enabled = true;
                }

            }


        }

        /// <summary>
        /// Same flow as the order position handler, but on the allocation list.
        /// </summary>
        [ProdukcjaNV(Name = "Podgląd zależności przydziału produkcji", ShortName = "Zależności przydziału", IconName = "rozbij_bloczek")]
        private void f_zaleznosciPrzydzialu_Click(object sender, EventArgs e)
        {
            czas_do_odswiezenia = czas_do_odswiezenia_max;
            if (f_przydzialy.Selection.Count > 0)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode node = f_przydzialy.Selection[0];
                if (node.Tag is Przydział)
                {
                    Przydział p = (Przydział)node.Tag;
                    timer_1s.Enabled = false;
                    // The popup gets the Id of the allocation's order position, not of the
                    // allocation itself, so both handlers open the same kind of view.
                    F_Zaleznosci.PopUp(p.PozycjaZlecenia.Id, true, false);
                    timer_1s.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Shrinks column 1 to zero and gives column 0 a fixed 25 pixels for the restore button. It
        /// also collapses the split container's first panel and hides adGrupa2.
        /// </summary>
        private void f_minimalizuj_Click(object sender, EventArgs e)
        {
            f_tabMinimalizacji.ColumnStyles[1].SizeType = SizeType.Absolute;
            f_tabMinimalizacji.ColumnStyles[1].Width = 0;
            f_tabMinimalizacji.ColumnStyles[0].SizeType = SizeType.Absolute;
            f_tabMinimalizacji.ColumnStyles[0].Width = 25;
            splitContainer1.Panel1Collapsed = true;
            adGrupa2.Visible = false;
            f_odminimalizuj.Visible = true;
        }

        /// <summary>
        /// Undoes f_minimalizuj_Click: column 1 takes 100 percent again, column 0 drops to zero,
        /// and the hidden panel and group come back.
        /// </summary>
        private void f_odminimalizuj_Click(object sender, EventArgs e)
        {
            f_tabMinimalizacji.ColumnStyles[1].SizeType = SizeType.Percent;
            f_tabMinimalizacji.ColumnStyles[1].Width = 100;
            f_tabMinimalizacji.ColumnStyles[0].SizeType = SizeType.Absolute;
            f_tabMinimalizacji.ColumnStyles[0].Width = 0;
            splitContainer1.Panel1Collapsed = false;
            adGrupa2.Visible = true;
            f_odminimalizuj.Visible = false;
        }

        /// <summary>
        /// Entering shows the B variant of the image, and the matching MouseLeave handler puts the
        /// plain image back. The restore button below works the same way.
        /// </summary>
        private void f_minimalizuj_MouseEnter(object sender, EventArgs e)
        {
            f_minimalizuj.Image = Properties.Resources.Zwin2B;
        }

        private void f_minimalizuj_MouseLeave(object sender, EventArgs e)
        {
            f_minimalizuj.Image = Properties.Resources.Zwin2;
        }

        private void f_odminimalizuj_MouseEnter(object sender, EventArgs e)
        {
            f_odminimalizuj.Image = Properties.Resources.Zwin3B;
        }

        private void f_odminimalizuj_MouseLeave(object sender, EventArgs e)
        {
            f_odminimalizuj.Image = Properties.Resources.Zwin3;
        }

        [ProdukcjaNV(Name = "Zamów brakujące surowce", ShortName = "Zamów surowce", IconName = "rozbij_bloczek")]
        private void f_zamowSurowce_Click(object sender, EventArgs e)
        {
            // Collects every selected node whose Tag is a Przydział, in selection order, and skips
            // all other nodes.
            List<Przydział> przydzialy = new List<Przydział>();
            if (f_przydzialy.Selection.Count > 0)
            {
                for (int a = 0; a < f_przydzialy.Selection.Count; a++)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode node = f_przydzialy.Selection[a];
                    if (node.Tag is Przydział)
                    {
                        przydzialy.Add((Przydział)node.Tag);
                    }
                }
            }
           
            // Runs even when nothing qualifying is selected, in which case it passes an empty
            // array. The third argument is always null.
            F_ZamawianieSurowcow.PopUp(przydzialy.ToArray(), generatorBloczkow, null);
        }
    }
}

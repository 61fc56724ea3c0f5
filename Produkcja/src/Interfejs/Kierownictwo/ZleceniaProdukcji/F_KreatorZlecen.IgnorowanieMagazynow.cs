/*
 * Event handlers for a form with a tree and several warehouse pickers. Each "ignore" checkbox
 * disables its matching warehouse picker while it is checked. Clicks on the quantity area or a
 * layout panel hide the delivery-codes panel. The informator action opens item information for the
 * focused tree node. Dispose frees the component container and then the base form.
 */
using tordeTo.Encje;
using adBazaProdukcja;
using adKontrolki;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using Produkcja.SferaSubiekt;
using System;
using System.Windows.Forms;
using NX = ProdukcjaNX;
using DevExpress.XtraEditors;
using System.Runtime.CompilerServices;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class F_KreatorZlecen : Form
    {
        private void f_ignorujMagWG_CheckedChanged(object sender, EventArgs e)
        {
            // Enabled is always the inverse of Checked, so unchecking restores editing; the two
            // handlers below follow the same pattern.
            f_mag_gotowe.Enabled = !f_ignorujMagWG.Checked;
        }

        private void f_ignorujMagPP_CheckedChanged(object sender, EventArgs e)
        {
            f_mag_komplety.Enabled = !f_ignorujMagPP.Checked;
        }

        private void f_ignorujMagSUR_CheckedChanged(object sender, EventArgs e)
        {
            f_mag_surowce.Enabled = !f_ignorujMagSUR.Checked;

        }

        private void f_ilosciPozycji_Click(object sender, EventArgs e)
        {
            f_panelKodyDostaw.Visible = false;

        }

        private void tableLayoutPanel14_Paint(object sender, PaintEventArgs e)
        {
        }

        private void tableLayoutPanel14_Click(object sender, EventArgs e)
        {
            f_panelKodyDostaw.Visible = false;

        }

        private void f_informator_Click(object sender, EventArgs e)
        {
            try
            {
                // Only nodes whose Tag holds an ITowarERP open the informator; other nodes do
                // nothing.
                if (f_rozbite.FocusedNode.Tag is ITowarERP)
                {
                    var towar = (ITowarERP)this.f_rozbite.FocusedNode.Tag;
                    // Any exception here, including one from a null FocusedNode, is caught and
                    // ignored, so the click then has no visible effect.
                    Sfera.InformatorNaTowarze(out _, towar.Id, this.FindForm());
                }
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            // The container is checked for null before it is disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

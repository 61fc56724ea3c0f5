/*
 * Checks whether warehouse stock covers the components needed to build a given quantity of a kit,
 * and handles a few buttons and a checkbox on the same form. StanMagazynowy works out each
 * component's required amount in its own unit and compares it with that component's stock entries
 * for warehouse magRW, optionally limited to one delivery code. Where stock is enough, the amount
 * is deducted from the in-memory entry, so a component listed twice sees the reduced stock.
 * Sub-kit shortages go into doKompletacji, while a shortage of a plain good marks the check as
 * failed. A failure can then be overridden through juzIgnoruj or a shortage popup, and
 * ignorujStany reports that override back to the caller.
 */
using tordeTo.Encje;
using adWspolne;
using MontazystaZalneTec.UI;
using soldeRio.Encje;
using soldeRio;
using System.Collections.Generic;
using System.Windows.Forms;
using System;
using System.Linq;
using zenmeLor;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using ProdukcjaNX;

namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    public partial class F_Kaskadowy : Form
    {

        //Z1 Sprawdzanie stanów

        bool StanMagazynowy(out List<Tuple2<ITowarERP, decimal>> doKompletacji, out bool ignorujStany, bool juzIgnoruj, ITowarERP komplet, decimal ilosc, string kodDostaw, int magRW, bool etapDrugi)
        {
            // Any exception, including SingleOrDefault finding more than one matching stock entry,
            // is caught below and turns into a false result with doKompletacji set to null.
            try
            {
                doKompletacji = new List<Tuple2<ITowarERP, decimal>>();
                ignorujStany = false;

                //Wyczyszczenie stanów składników
                foreach (var s in komplet.Skladniki)
                {
                    // Both stock collections are cleared on every component, not only on the kits
                    // and goods checked below.
                    s.SkladnikKompletu.StanyMagazynowe = null;
                    s.SkladnikKompletu.StanyMagazynoweKodowDostaw = null;
                }


                // This only becomes false when a plain good lacks stock. Sub-kit shortages are
                // reported through doKompletacji instead.
                bool sukces = true;

                //Dla każdego kompona z kompletu sprawdzam stany na magazynie
                foreach (var s in komplet.Skladniki.Where(s => s.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Komplet || s.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Towar))
                {
                    // This branch handles sub-kits when a delivery code is given. Their stock is
                    // then matched on warehouse and delivery code together.
                    if (s.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Komplet && kodDostaw != null)
                    {
                        // When the f_zapasy checkbox is unchecked and this is not the second
                        // stage, stock is not consulted and the whole requirement is sent to
                        // assembly.
                        if (!((DevExpress.XtraEditors.CheckEdit)f_zapasy.ValueControl).Checked && !etapDrugi)
                        {
                            // The required amount is the component quantity per kit divided by the
                            // kit's unit factor, times the ordered quantity, times the component's
                            // unit factor. For example, 2 per kit with both factors 1 and ilosc 5
                            // needs 10.
                            var brak = (decimal)((s.Ilosc / s.Komplet.PrzelicznikJm) * ilosc) * s.SkladnikKompletu.PrzelicznikJm;
                            doKompletacji.Add(new Tuple2<ITowarERP, decimal>(s.SkladnikKompletu, brak));
                        }
                        else
                        {
                            // Stock is converted with the same factor before comparing. On
                            // success, the amount divided back by that factor, in stock units, is
                            // subtracted from the single matching entry.
                            if (s.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s1 => s1.Magazyn_Id == magRW && s1.KodDostawy == kodDostaw).Sum(x => x.Stan) * s.SkladnikKompletu.PrzelicznikJm >= (decimal)(s.Ilosc / s.Komplet.PrzelicznikJm * ilosc) * s.SkladnikKompletu.PrzelicznikJm)
                                if (s.SkladnikKompletu.StanyMagazynoweKodowDostaw.SingleOrDefault(s1 => s1.Magazyn_Id == magRW && s1.KodDostawy == kodDostaw) != null)
                                    s.SkladnikKompletu.StanyMagazynoweKodowDostaw.SingleOrDefault(s1 => s1.Magazyn_Id == magRW && s1.KodDostawy == kodDostaw).Stan -= (decimal)(s.Ilosc / s.Komplet.PrzelicznikJm * ilosc) * s.SkladnikKompletu.PrzelicznikJm / s.SkladnikKompletu.PrzelicznikJm;
                                else { }
                            else
                            {

                                // The shortage is the requirement minus the available stock. For
                                // example, needing 10 with 4 in stock gives 6, and the entry is
                                // then zeroed because all of it is used.
                                var brak = (decimal)(s.Ilosc / s.Komplet.PrzelicznikJm * ilosc) * s.SkladnikKompletu.PrzelicznikJm - (s.SkladnikKompletu.StanyMagazynoweKodowDostaw.Where(s1 => s1.Magazyn_Id == magRW && s1.KodDostawy == kodDostaw).Sum(x => x.Stan) * s.SkladnikKompletu.PrzelicznikJm);
                                if (s.SkladnikKompletu.StanyMagazynoweKodowDostaw.SingleOrDefault(s1 => s1.Magazyn_Id == magRW && s1.KodDostawy == kodDostaw) != null)
                                    s.SkladnikKompletu.StanyMagazynoweKodowDostaw.SingleOrDefault(s1 => s1.Magazyn_Id == magRW && s1.KodDostawy == kodDostaw).Stan = 0;
                                else { }
                                doKompletacji.Add(new Tuple2<ITowarERP, decimal>(s.SkladnikKompletu, brak));

                            }
                        }
                    }
                    else if (s.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Komplet && !((DevExpress.XtraEditors.CheckEdit)f_zapasy.ValueControl).Checked && !etapDrugi)
                    {
                        // Without a delivery code, sub-kits skip the stock check under the same
                        // checkbox and stage conditions as above.
                        var brak = (decimal)((s.Ilosc / s.Komplet.PrzelicznikJm) * ilosc) * s.SkladnikKompletu.PrzelicznikJm;
                        doKompletacji.Add(new Tuple2<ITowarERP, decimal>(s.SkladnikKompletu, brak));

                    }
                    else
                    {
                        // This covers plain goods, and sub-kits once stock counts. Stock is summed
                        // over warehouse magRW regardless of delivery code.
                        if (s.SkladnikKompletu.StanyMagazynowe.Where(s1 => s1.Magazyn_Id == magRW).Sum(x => x.Stan) * s.SkladnikKompletu.PrzelicznikJm >= (decimal)(s.Ilosc / s.Komplet.PrzelicznikJm * ilosc) * s.SkladnikKompletu.PrzelicznikJm)
                            s.SkladnikKompletu.StanyMagazynowe.SingleOrDefault(s1 => s1.Magazyn_Id == magRW).Stan -= (decimal)(s.Ilosc / s.Komplet.PrzelicznikJm * ilosc) * s.SkladnikKompletu.PrzelicznikJm / s.SkladnikKompletu.PrzelicznikJm;
                        else
                        {
                            // This works the same way as the delivery-code shortage, but uses the
                            // warehouse-wide stock entries.
                            var brak = (decimal)(s.Ilosc / s.Komplet.PrzelicznikJm * ilosc) * s.SkladnikKompletu.PrzelicznikJm - (s.SkladnikKompletu.StanyMagazynowe.Where(s1 => s1.Magazyn_Id == magRW).Sum(x => x.Stan) * s.SkladnikKompletu.PrzelicznikJm);
                            if (s.SkladnikKompletu.StanyMagazynowe.SingleOrDefault(s1 => s1.Magazyn_Id == magRW) != null)
                                s.SkladnikKompletu.StanyMagazynowe.SingleOrDefault(s1 => s1.Magazyn_Id == magRW).Stan = 0;
                            // A sub-kit that is short can still be assembled, so it is queued
                            // rather than failing the check.
                            if(s.SkladnikKompletu.Rodzaj == RodzajTowaruERP.Komplet)
                            {
                                doKompletacji.Add(new Tuple2<ITowarERP, decimal>(s.SkladnikKompletu, brak));

                            }
                            else
                            {
                                // A missing plain good cannot be produced here, so the whole check
                                // fails.
                                sukces = false;
                            }
                           
                        }

                    }
                }

                //Jeżeli brak towaru
                // Obsługa braków pokazanie podsumowania
                if (!sukces && !f_pokazDokumenty.Value)
                {

                    // The caller has already decided to ignore shortages, so no popup is shown.
                    if (juzIgnoruj)
                    {
                        ignorujStany = true;
                        sukces = true;
                    }
                    else
                    {
                        // The shortage popup is asked for with a delivery-code flag set only when
                        // kodDostaw is present. Only a Yes answer lets the process continue.
                        var menu = MontazystaZalneTec.UI.F_Braki2.PopUp(komplet, magRW, ilosc, kodDostaw, (kodDostaw == null ? false : true), true, true);
                        if (menu == DialogResult.Yes)
                        {
                            ignorujStany = true;
                            sukces = true;
                        }
                        else
                            sukces = false;
                    }
                }
                // When f_pokazDokumenty is set, a shortage returns false without any popup and
                // ignorujStany stays false.
                return sukces;
            }
            catch
            {

                doKompletacji = null;
                ignorujStany = false;
                return false;
            }
        }


        private void button1_Click(object sender, EventArgs e)
        {
            adXtraTabControl1.Enabled = true;
            adSliderPanel1.SlideTo(0);
            adGrupa3.Enabled = false;
            // This pumps the message loop for about one second (100 × 10 ms), so queued window
            // messages are processed within the handler instead of after it returns.
            for (int i = 0; i < 100; i++)
            {
                System.Threading.Thread.Sleep(10);
                Application.DoEvents();
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {

            // Setting DialogResult closes the form when it is shown modally and passes OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        private void adPoleCheckBox1_ValueControl_CheckStateChanged(object sender, EventArgs e)
        {
            // The split-quantity field can only be edited while f_rozbij is checked.
            f_rozbijIlosc.Enabled = f_rozbij.Value;
        }




    }
}

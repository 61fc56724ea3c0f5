/*
 * Runs three steps of the production-order wizard. The first button locks the chosen documents,
 * collects the ticked kit positions from the tree, merges or splits them, and moves to the
 * warehouse step, where ListyMagazynow fills three checked lists. The second button locks the
 * documents again, turns the ticked warehouses into magWyrobow, magKompletow and magSurowcow, and
 * shows any links in f_podpiecia. Unless a custom hook takes over, it then builds the quantities
 * grid through IloscPozycjiZK. The steps share wybranePozycje, powiazania and the stock buffers,
 * so IloscPozycjiZK depends on the list built by the first button.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adWspolne;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Produkcja.IndywidualneRozwiazania;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class F_KreatorZlecen : Form
    {
        #region Zakładka na beleczce - pozycje ZK wraz z parametrami

        /// <summary>
        /// Wystartowoanie zakldaki Pozycje ZK - inicjowanie danych
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // zakładanie blokad na wybrany zakres
            #region zakladanie blokad

            if (wybraneZK != null)
            {
                // Each selected document gets a production-order lock for the chosen user. The
                // returned flag and lock object are not read afterwards, so the step continues
                // either way.
                foreach (IDokumentERP dokERP in wybraneZK)
                {
                    bool wykonanoBlokade;
                    Blokada zdobytaBlokada;

                    Blokada.ZalozBlokade(out wykonanoBlokade, out zdobytaBlokada,
                        Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.ZlecenieProdukcji, dokERP.Id,
                        Ustawienia.Handler.WybranyUżytkownik, 15);
                }
            }

            #endregion
            List<IPozycjaDokumentuERP> pozycjeWybraneWZK = new List<IPozycjaDokumentuERP>(); // dodajemy tylko zaznaczone pozycje typu KZ


            // Only children of root nodes are examined; the roots themselves and any deeper nodes
            // are not visited.
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in adTreeList1.Nodes)
            {


                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode pod_node in node.Nodes)
                {
                    if (pod_node.Tag != null && pod_node.Tag is IPozycjaDokumentuERP)
                    {
                        IPozycjaDokumentuERP pozERPkz = (IPozycjaDokumentuERP)pod_node.Tag;
                        // Column 0 is cast straight to bool, so it must hold a value for every
                        // position node. Only ticked kit-type positions are taken, and the others
                        // fall into the empty branch.
                        if ((bool)pod_node.GetValue(0) && pozERPkz.RodzajTowaru == RodzajTowaruERP.Komplet)
                        {
                            IPozycjaDokumentuERP pozERP;
                            string _blad;
                            // The position is fetched again by Id instead of using the Tag object,
                            // so the merging below changes the fetched object and not the tree's
                            // Tag.
                            Program.BazaMagazyn.PozycjeDokumentu.PobierzPozycjeDokumentu(out pozERP, out _blad, pozERPkz.Id);

                            pozycjeWybraneWZK.Add(pozERP);
                        }
                        else
                        {
                            // komentarze typu KZ
                        }
                    }
                }

            }
            // wybranePozycjeZK keeps the unmerged list. The objects it holds are the same ones
            // added to wybranePozycje, so quantity sums made while merging also appear in it.
            wybranePozycjeZK = pozycjeWybraneWZK;

            wybranePozycje = new List<IPozycjaDokumentuERP>();

            // scalanie pozycji
            foreach (var poz in pozycjeWybraneWZK)
            {
                // There are four cases: merging on or off in the settings, combined with splitting
                // by description (f_rozbijPozycje) on or off.
                if (Ustawienia.Handler.ParametryHandlowiec.KreatorNieScalajPozycji == false)
                {
                    // grupowanie tylko jeśli nie zaznaczono rozbijania po numerach seryjnych
                    if (f_rozbijPozycje.Checked == false)
                    {
                        // When merging by product only, the first position of a product is kept
                        // and later ones add to it. Example: quantities 3 and 5 with descriptions
                        // "A" and "B" give one entry of 8 with description "A; B". If the kept
                        // description is empty, the new one is taken without the separator.
                        if (wybranePozycje.Count(p => p.Towar_Id == poz.Towar_Id) == 0)
                            wybranePozycje.Add(poz);
                        else
                        {
                            wybranePozycje.Single(p => p.Towar_Id == poz.Towar_Id).IloscMagazynowa += poz.IloscMagazynowa; // przeliczane jest na JM

                            if (poz.Opis.Length > 0)
                                wybranePozycje.Single(p => p.Towar_Id == poz.Towar_Id).Opis += wybranePozycje.Single(p => p.Towar_Id == poz.Towar_Id).Opis.Length > 0 ? "; " + poz.Opis : poz.Opis;
                        }

                        // Without splitting, every position has its serial number cleared, so
                        // stock is later read for the product as a whole.
                        poz.NumerSeryjny = "";
                    }
                    else
                    {
                        // With splitting, positions merge only when both the product and the
                        // untrimmed description match, because the description becomes the
                        // delivery code.
                        if (wybranePozycje.Count(p => p.Towar_Id == poz.Towar_Id && p.Opis == poz.Opis) == 0)
                            wybranePozycje.Add(poz);
                        else
                        {
                            wybranePozycje.Single(p => p.Towar_Id == poz.Towar_Id && p.Opis == poz.Opis).IloscMagazynowa += poz.IloscMagazynowa;
                        }

                        // The length check runs after the position has already been added or
                        // merged. Returning here leaves wybranePozycje partly built and the wizard
                        // on the current step, so the button must be pressed again after the
                        // description is shortened.
                        if (poz.Opis.Trim().Length > 40)
                        {
                            MessageBox.Show(
                                    string.Format(
                                        "Pozycja {0}.: {1}-{2} - posiada za długi opis (maksymalnie 40 znaków) by stać się kodem dostawy",
                                        poz.DokumentHandlowyLp,
                                        poz.Towar.Symbol,
                                        poz.Towar.Nazwa),
                                        "Za długi opis pozycji", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            return;
                        }
                        // The trimmed description becomes the serial number, which IloscPozycjiZK
                        // passes to StanMagazynowy to read stock per delivery code.
                        poz.NumerSeryjny = poz.Opis.Trim().Dotnij(40);
                    }
                }
                else
                {
                    // With merging switched off, every position keeps its own entry, and the
                    // serial number rules are the same as above.
                    wybranePozycje.Add(poz);

                    if (f_rozbijPozycje.Checked == false)
                    {
                        poz.NumerSeryjny = "";
                    }
                    else
                    {
                        if (poz.Opis.Trim().Length > 40)
                        {
                            MessageBox.Show(
                                    string.Format(
                                        "Pozycja {0}.: {1}-{2} - posiada za długi opis (maksymalnie 40 znaków) by stać się kodem dostawy",
                                        poz.DokumentHandlowyLp,
                                        poz.Towar.Symbol,
                                        poz.Towar.Nazwa),
                                        "Za długi opis pozycji", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            return;
                        }
                        poz.NumerSeryjny = poz.Opis.Trim().Dotnij(40);
                    }
                }
            }

            // ustawienie grupy
            f_grupa_pozycjeZK.Enabled = false;

            // Slider page 2 holds the warehouse step. Enabling only the active group keeps earlier
            // steps from being edited.
            adSliderPanel1.SlideTo(2);

            // przygotowanie danych do przeglądania
            f_grupa_magazyny.Enabled = true;

            f_z3.Checked = true;

            ListyMagazynow();
        }

        /// <summary>
        /// Fills the three warehouse lists unless the individual solution RI returns true, meaning
        /// it set them itself. If the warehouse fetch fails, the lists keep their previous items.
        /// </summary>
        private void ListyMagazynow()
        {
            // -magazyn wyrobów gotowych
            if (IndywidualneRozwiazania.Talnerio.RI.UstawKreatorListaMagazynow(this) == false)
            {
                string blad;
                IMagazynERP[] magazynyERP;
                if (Program.BazaMagazyn.Magazyny.PobierzMagazyny(out magazynyERP, out blad))
                {
                    f_mag_gotowe.Items.Clear();
                    f_mag_komplety.Items.Clear();
                    f_mag_surowce.Items.Clear();

                    // Index 0 is finished goods, 1 is kits and 2 is raw materials, which is the
                    // order simpleButton5_Click uses when it stores the choice. Here the call is
                    // given null and its result is read.
                    int[][] wybraneMagazyny = Ustawienia.Handler.ParametryIndywidualne.WybraneMagazynyWKreatorzeZP(Ustawienia.Handler.WybranyUżytkownik, null);

                    // Each list shows only the warehouses that its Rozwiazania filter returns, and
                    // an entry starts ticked when its Id is in the saved array.
                    foreach (IMagazynERP magERP in Rozwiazania.KreatorZP_ListaMagazynowWG(this, magazynyERP))
                    {
                        f_mag_gotowe.Items.Add(magERP, wybraneMagazyny[0].Contains(magERP.Id));
                    }

                    foreach (IMagazynERP magERP in Rozwiazania.KreatorZP_ListaMagazynowPP(this, magazynyERP))
                    {
                        f_mag_komplety.Items.Add(magERP, wybraneMagazyny[1].Contains(magERP.Id));
                    }

                    foreach (IMagazynERP magERP in Rozwiazania.KreatorZP_ListaMagazynowSU(this, magazynyERP))
                    {
                        f_mag_surowce.Items.Add(magERP, wybraneMagazyny[2].Contains(magERP.Id));
                    }
                }
            }
        }


        /// <summary>
        /// Goes back to slider page 1 with the positions. wybranePozycje stays as built until the
        /// first button is pressed again.
        /// </summary>
        private void simpleButton6_Click(object sender, EventArgs e)
        {
            // ustawienie grupy
            f_grupa_magazyny.Enabled = false;

            adSliderPanel1.SlideTo(1);

            f_grupa_pozycjeZK.Enabled = true;

            f_z2.Checked = true;
        }

        #endregion
        #region Zakładka na belczce - magazyny wraz z parametrami

        /// <summary>
        /// Confirms the warehouse step and prepares the quantities step. Locks are taken again
        /// exactly as in simpleButton1_Click.
        /// </summary>
        private void simpleButton5_Click(object sender, EventArgs e)
        {
            // zakładanie blokad na wybrany zakres
            #region zakladanie blokad

            if (wybraneZK != null)
            {
                foreach (IDokumentERP dokERP in wybraneZK)
                {
                    bool wykonanoBlokade;
                    Blokada zdobytaBlokada;

                    Blokada.ZalozBlokade(out wykonanoBlokade, out zdobytaBlokada,
                        Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.ZlecenieProdukcji, dokERP.Id,
                        Ustawienia.Handler.WybranyUżytkownik, 15);
                }
            }

            #endregion

            // wybór magazynów
            magWyrobow = new List<IMagazynERP>();
            foreach (CheckedListBoxItem item in f_mag_gotowe.Items)
            {
                if (item.CheckState == CheckState.Checked)
                    magWyrobow.Add((IMagazynERP)item.Value);
            }

            magKompletow = new List<IMagazynERP>();
            foreach (CheckedListBoxItem item in f_mag_komplety.Items)
            {
                if (item.CheckState == CheckState.Checked)
                    magKompletow.Add((IMagazynERP)item.Value);
            }

            magSurowcow = new List<IMagazynERP>();
            foreach (CheckedListBoxItem item in f_mag_surowce.Items)
            {
                if (item.CheckState == CheckState.Checked)
                    magSurowcow.Add((IMagazynERP)item.Value);
            }

            // The choice is saved before the ignore flags below empty the lists, so ignored
            // warehouses stay ticked the next time the lists are filled.
            Ustawienia.Handler.ParametryIndywidualne.WybraneMagazynyWKreatorzeZP(
                Ustawienia.Handler.WybranyUżytkownik, new int[][] {
                    magWyrobow.Select(m=>m.Id).ToArray(),
                    magKompletow.Select(m => m.Id).ToArray(),
                    magSurowcow.Select(m => m.Id).ToArray()});

            // An ignore flag empties only the in-memory list used from here on; the saved choice
            // is kept.
            if (f_ignorujMagWG.Checked) magWyrobow.Clear();
            if (f_ignorujMagPP.Checked) magKompletow.Clear();
            if (f_ignorujMagSUR.Checked) magSurowcow.Clear();

            // czyszczenie podpięć
            stanyMagazynowe = new List<Tuple2<int, string, ITowarERP>>();
            // Stock results from an earlier pass are dropped so that a changed warehouse choice
            // takes effect.
            stanMagazynowyPP = new List<Tuple2<int, string, int, decimal, decimal>>();

            buffor2.WyczyscBufory(false, false); // czyszczenie buforów

            // Without links, the links panel is collapsed by giving its table row zero absolute
            // height. With links, the row gets back a third of the height.
            if (powiazania == null)
            {
                adGrupa4.Enabled = false;
                adGrupa4.Visible = false;
                tableLayoutPanel6.RowStyles[1].SizeType = SizeType.Absolute;
                tableLayoutPanel6.RowStyles[1].Height = 0;
                Column14.Visible = false;
            }
            else
            {
                adGrupa4.Enabled = true;
                adGrupa4.Visible = true;
                tableLayoutPanel6.RowStyles[1].SizeType = SizeType.Percent;
                tableLayoutPanel6.RowStyles[1].Height = 33.33F;
                Column14.Visible = true;

                f_podpiecia.Rows.Clear();
                // Only links with a positive linked quantity (Item4) are listed, ordered by
                // document line number. The first cell stores the whole tuple, and a missing
                // contractor or head-office address is shown as "-".
                foreach (var p in powiazania.Where(p => p.Item4 > decimal.Zero).OrderBy(p => p.Item1.DokumentHandlowyLp))
                {
                    f_podpiecia.Rows.Add(new object[]{
                        p,
                        p.Item2.Nazwa,
                        p.Item2.Termin,
                        (p.Item2.Kontrahent == null || p.Item2.Kontrahent.AdresSiedziby == null) ? "-" : p.Item2.Kontrahent.AdresSiedziby.Nazwa,
                        p.Item2.Info,
                        p.Item1.Towar.Symbol,
                        p.Item1.Towar.Nazwa,
                        p.Item1.Opis.Trim(),
                        p.Item3,  // dostępne
                        p.Item4}  // podpięte
                        );
                }
            }

            // w przypadku opcji "Podział produkcji na stanowiska (halami)" wybór brygad wygląda trochę inaczej
            if (Ustawienia.Handler.ParametryOgolne.ProdukcjaHalami)
            {
                Column2.HeaderText = "Hala i Brygada";
            }

            // Brigade and norm columns are hidden when those wizard features are off.
            // IloscPozycjiZK checks the same flags before calling WstawBrygadzistow and
            // WstawNormy.
            if (Ustawienia.Handler.ParametryHandlowiec.KreatorBrygady == false)
                this.Column2.Visible = false;

            if (Ustawienia.Handler.ParametryHandlowiec.KreatorNormy == false)
                this.Column11.Visible = false;

            // widoczność ignorowania masowych, według zakładanej flagi
            if (Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe && Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId != 0)
            {
                // The bulk-items option is shown only when bulk elements are enabled and a bulk
                // feature id is set. Its tick comes from the user's saved choice.
                f_ignorujPozycjeMasowe.Visible = true;
                f_ignorujPozycjeMasowe.Checked = Ustawienia.Handler.ParametryIndywidualne.KreaorIgnorujMasowe(
                        Ustawienia.Handler.WybranyUżytkownik);
            }

            // komórki zawieraja flagi KZ
            if (Ustawienia.Handler.ParametryHandlowiec.KreatorNieKorzystajZMagazynu == false)
            {
                f_allKZ.Visible = false;
                this.Column12.Visible = false;
            }

            var rozwiazaneIndywidualnie = false;
            // When the hook succeeds and reports that it handled the step, the standard flow is
            // skipped: the grid is not built and the slider does not move.
            if (Rozwiazania.KreatorZP_PrzedPokazaniemPozycji(out rozwiazaneIndywidualnie, this) && rozwiazaneIndywidualnie)
            { }
            else
            {

                if (Ustawienia.Handler.ParametryHandlowiec.KreatorZarzadzanieWyrobem)
                    f_zarzadzajWyrobem.Visible = true;

                f_grupa_magazyny.Enabled = false;

                IloscPozycjiZK();

                // WylaczPrzewijanie stops only the slide to page 3; the rest of the step is still
                // set up.
                if (!adSliderPanel1.WylaczPrzewijanie)
                    adSliderPanel1.SlideTo(3);

                f_grupa_IlosciZlecen.Enabled = true;


                f_z4.Checked = true;
            }
        }

        /// <summary>
        /// Metoda pokazuje pozycje w zakładce siódmej - IloscPozycjiZK - na podstawie zaznaczonych zleceń do produkcji
        /// </summary>
        private void IloscPozycjiZK()
        {
            // The grid and stock buffers are emptied first, so no stock state from an earlier
            // build is reused.
            f_ilosciPozycji.Rows.Clear();

            // czyszczenie buforow stanu magazynowego
            stanyMagazynowe.Clear();
            stanMagazynowyPP.Clear();

            buffor2.WyczyscBufory(false, false); // czyszczenie buforów

            // sortowanie pozycji wedlug ID (cos niknie)
            foreach (IPozycjaDokumentuERP poz in wybranePozycje.OrderBy(p => p.Id))
            {
                Rozwiazania.KreatorZP_PrzyPokazywaniuPozycji(poz, this);

                // Quantities are in the base unit: IloscMagazynowa times PrzelicznikJm, shown with
                // the converter's unit unless the factor is exactly 1. A position with BoolTag set
                // gets no stock value and an unticked box. Example for Column8: quantity 10 with
                // factor 2 gives 20; stock 5 and 3 linked leave 12, while stock 25 gives 0 because
                // the result is clamped at zero. The group cell strips "|" from names, so "Okna"
                // with features "Biały" and "PCV" becomes "Okna | Biały, PCV".
                f_ilosciPozycji.Rows.Add(
                    poz,
                    Rozwiazania.KreatorZP_NazwaPozycjiDokumentu(poz),
                    null, // aktualnie stan magazynowy wyrobu w WG
                    null,
                    poz.Opis,
                    poz.NumerSeryjny,
                    poz.Towar.GrupaTowaru == null ? "-" : poz.Towar.GrupaTowaru.Nazwa.Replace("|", "") + " | " + string.Join(", ", poz.Towar.Cechy.Select(c => c.CechaTowaru.Nazwa)).Replace("|", ""),
                    poz.IloscMagazynowa * poz.Towar.PrzelicznikJm,
                    poz.Towar.PrzelicznikJm == Decimal.One ? poz.Towar.Jm : poz.Towar.JmPrzelicznika,
                    !poz.BoolTag,
                    poz.BoolTag ? (decimal?)null : (f_rozbijPozycje.Checked == true ?
                        StanMagazynowy(poz.Towar_Id, poz.NumerSeryjny.Trim(), (poz.Tag2 as Stanowisko)?.Hala, 1) :
                        StanMagazynowy(poz.Towar_Id, null, (poz.Tag2 as Stanowisko)?.Hala, 1)),
                    powiazania == null || powiazania.Count(p => p.Item1.Id == poz.Id) == 0 ? null : (decimal?)powiazania.Where(p => p.Item1.Id == poz.Id).Sum(p => p.Item4),
                    // Column8 - Do zamówienia [J. Podstawowa]
                    f_rozbijPozycje.Checked == true ?
                        Math.Max(
                            poz.IloscMagazynowa * poz.Towar.PrzelicznikJm - (poz.BoolTag ? decimal.Zero : StanMagazynowy(poz.Towar_Id, poz.NumerSeryjny.Trim(), (poz.Tag2 as Stanowisko)?.Hala, 1)) -
                            (powiazania == null ? decimal.Zero : powiazania.Where(p => p.Item1.Id == poz.Id).Sum(p => p.Item4)),
                                decimal.Zero) :
                        Math.Max(
                            poz.IloscMagazynowa * poz.Towar.PrzelicznikJm - (poz.BoolTag ? decimal.Zero : StanMagazynowy(poz.Towar_Id, null, (poz.Tag2 as Stanowisko)?.Hala, 1)) -
                            (powiazania == null ? decimal.Zero : powiazania.Where(p => p.Item1.Id == poz.Id).Sum(p => p.Item4)),
                                decimal.Zero)
                );

                // Any link counts here, including links with zero linked quantity that f_podpiecia
                // leaves out.
                if (powiazania != null && powiazania.Count(p => p.Item1.Id == poz.Id) > 0)
                {
                    f_ilosciPozycji.Rows[f_ilosciPozycji.Rows.Count - 1].Cells[Column12.Index].ReadOnly = true; // zablokowanie odznaczania pozycji z KZ na magazyn
                }

                // The variant number of the norm stored in Tag is preselected, or -1 when the
                // position has no norm.
                if (Ustawienia.Handler.ParametryHandlowiec.KreatorNormy)
                    WstawNormy(f_ilosciPozycji.Rows.Count - 1, Column11.Index, poz, false, poz.Tag == null ? -1 : ((NormaProdukcji)poz.Tag).WariantNumer);

                if (Ustawienia.Handler.ParametryHandlowiec.KreatorBrygady)
                    WstawBrygadzistow(f_ilosciPozycji.Rows.Count - 1, Column2.Index, poz, true);
                
                // StanMagazynowy is called again with the base-unit quantity as a fifth argument,
                // after the row was added. The row therefore shows values read before this call,
                // and the Id order of the loop sets the order of these calls for positions of the
                // same product.
                if (!poz.BoolTag)
                {
                    if (f_rozbijPozycje.Checked == true)
                        StanMagazynowy(poz.Towar_Id, poz.NumerSeryjny.Trim(), (poz.Tag2 as Stanowisko)?.Hala, 1, poz.IloscMagazynowa * poz.Towar.PrzelicznikJm);
                    else
                        StanMagazynowy(poz.Towar_Id, null, (poz.Tag2 as Stanowisko)?.Hala, 1, poz.IloscMagazynowa * poz.Towar.PrzelicznikJm);
                }
            }
        }

        #endregion
    }
}

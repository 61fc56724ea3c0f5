/*
 * Drives the step of the order-to-production wizard that moves from the chosen customer orders
 * (ZK) to their positions. f_wybierzPozycje_Click checks edit locks in the warehouse database and
 * takes production locks on the selected documents. It then lets Rozwiazania stop the step or
 * narrow the selection to one order, fills the positions tree through PozycjeZK and slides the
 * panel to its second page. Early exits after locks are taken release the locks of the documents
 * still selected, and simpleButton2_Click releases them on the way back to page 0. Grid and tree
 * handlers label order rows with their production orders, colour tree nodes and keep non-set
 * positions unchecked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Produkcja;
using Produkcja.IndywidualneRozwiazania;
using Produkcja.UstawieniaProdukcja;
using adWspolne;
using adKontrolki;
using adKontrolki.GridScheme;
using adKontrolkiADVv2;
using tordeTo;
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using bravaFen;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    /// <summary>
    /// Kreator realizacji zamowien na produkcje
    /// </summary>
    public partial class F_KreatorZlecen : Form
    {
        /// <summary>
        /// Order of steps matters: the edit-lock check runs before any production lock is taken, so
        /// a busy document aborts without any cleanup. Any return before the final UI switch leaves
        /// the user on the order list.
        /// </summary>
        private void f_wybierzPozycje_Click(object sender, EventArgs e)
        {
            #region Sprawdzanie czy dokument nie jest edytowany
            // A document with an ERP edit lock is checked again after a one-second pause, so a
            // lock that is just being released does not block. A lock still present on the second
            // check aborts the whole step and shows the editing user and workstation.
            foreach (IDokumentERP dok in this.wybraneZK)
            {
                IInsBlokadaERP insBlok = Program.BazaMagazyn.InsBlokady.CzyObiektMaBlokade(dok.Id, TypInsBlokadyERP.DokumentZK, 240);
                if (insBlok != null)
                {
                    System.Threading.Thread.Sleep(1000);
                    insBlok = Program.BazaMagazyn.InsBlokady.CzyObiektMaBlokade(dok.Id, TypInsBlokadyERP.DokumentZK, 240);
                    if (insBlok != null)
                    {
                        MessageBox.Show("Nie można kontynuować, ponieważ dokument: "
                            + dok.NrPelny + " jest obecnie edytowany przez: " + insBlok.Username
                            + " na stacji: " + insBlok.Workstation + ".", "Edytowany dokument ZK",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                }
            }
            #endregion

            foreach (IDokumentERP dok in this.wybraneZK)
            {
                bool sukces;
                Blokada blokada;
                // Takes a production lock per document in list order. The call returning false and
                // a reported lack of success both count as failure.
                if ((Blokada.ZalozBlokade(out sukces, out blokada, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.ZlecenieProdukcji, dok.Id, Ustawienia.Handler.WybranyUżytkownik, 15) == false) || sukces == false)
                {
                    // On failure the release runs for every selected document, including later
                    // ones not yet locked, so no lock taken in earlier iterations is left behind.
                    foreach (IDokumentERP d in this.wybraneZK)
                    {
                        Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.ZlecenieProdukcji, d.Id, Ustawienia.Handler.WybranyUżytkownik);
                    }
                    // A null lock object means the lock could not be created at all. Otherwise it
                    // holds the user who already has the document, who is shown as importing it.
                    if (blokada == null)
                    {
                        MessageBox.Show("Błąd zakładania blokady ma dokumencie", "Błąd blokady",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        MessageBox.Show("Nie można kontynuować, ponieważ dokument: "
                                                  + dok.NrPelny + " jest obecnie importowany przez: " + blokada.Użytkownik, "Importowany dokument",
                                                  MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
            IDokumentERP zkGotowe;
            bool czyAnulowano;
            bool czyPodpiecie;
            bool isBlokada;
            // Custom logic may handle orders that need no production. If it cancelled or returned
            // a document, the wizard stops here and unlocks all selected orders.
            if (Rozwiazania.KreatorZP_ZKGotoweBezProdukcji(out zkGotowe, out czyAnulowano, this.wybraneZK, this))
            {
                if (czyAnulowano || (zkGotowe != null))
                {
                    foreach (IDokumentERP dok in this.wybraneZK)
                    {
                        adBazaProdukcja.Encje.Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.ZlecenieProdukcji, dok.Id, Ustawienia.Handler.WybranyUżytkownik);
                    }
                    return;
                }
            }
            //sprawdzenie czy sa ZK juz realizowane i mozliwosc doczepienia produkcji do istenijacej ZP
            powiazania=null;
            // powiazania is reset before the link proposal fills it. At the end of this method a
            // non-null value sends the wizard down the path of attaching to an existing production
            // order.
            if (this.wybraneZK.Count > 0)
            {
                // The proposal may cancel or may offer attaching to an existing order. isBlokada
                // then decides whether the first selected order is dropped or kept as the only
                // one.
                if (Rozwiazania.KreatorZP_PropozycjaPodpiecia(this.wybraneZK, this, out czyAnulowano, out czyPodpiecie, out isBlokada, out powiazania))
                {
                    if (czyAnulowano)
                    {
                        foreach (IDokumentERP dok in this.wybraneZK)
                        {
                            adBazaProdukcja.Encje.Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.ZlecenieProdukcji, dok.Id, Ustawienia.Handler.WybranyUżytkownik);
                        }
                        return;
                    }
                    else if (czyPodpiecie && isBlokada)
                    {
                        // Removes every entry with the first order's id and refreshes both lists,
                        // then unlocks the orders that remain before leaving the step.
                        this.wybraneZK.RemoveAll(z => z.Id == this.wybraneZK.First().Id);
                        this.ZaladujListe();
                        this.ListaWybranychZK();
                        foreach (IDokumentERP dok in this.wybraneZK)
                        {
                            adBazaProdukcja.Encje.Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.ZlecenieProdukcji, dok.Id, Ustawienia.Handler.WybranyUżytkownik);
                        }
                        return;
                    }
                    else if (czyPodpiecie && !isBlokada)
                    {
                        // Keeps only entries with the id of the first selected order, so the
                        // wizard goes on with that single order; the others are unlocked first.
                        foreach (IDokumentERP dok in this.wybraneZK.Where(z => z.Id != this.wybraneZK.First().Id).ToList())
                        {
                            adBazaProdukcja.Encje.Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.ZlecenieProdukcji, dok.Id, Ustawienia.Handler.WybranyUżytkownik);
                        }
                        this.wybraneZK.RemoveAll(z => z.Id != this.wybraneZK.First().Id);
                        this.ZaladujListe();
                        this.ListaWybranychZK();
                    }
                }
            }

            IndywidualneRozwiazania.Talnerio.RI.UstawKreator2(this);


            this.PozycjeZK();

            // Without the delivery-codes option, the position-splitting checkboxes and two related
            // columns are hidden and splitting is forced off. With the option on, splitting starts
            // checked only when the user's setting is to split per position.
            if (Ustawienia.Handler.ParametryMontazysta.KodyDostaw == false)
            {
                this.f_rozbijPozycje.Visible = false;
                this.f_rozbijPozycje2.Visible = false;
                this.f_rozbijPozycje.Checked = false;
                this.Column10.Visible = false;
                this.treeListColumn18.Visible = false;
            }
            else
            {
                this.f_rozbijPozycje.Checked = Ustawienia.Handler.ParametryIndywidualne.RodzajRozbijaniaPozycji(
                    Ustawienia.Handler.WybranyUżytkownik, null) == UstawieniaProdukcja.RodzajRozbijaniaPozycji.RozbijPoPozycji;
            }

            // Switches the slider to the positions page and swaps which group box accepts input.
            this.f_grupa_ZK.Enabled = false;
            this.adSliderPanel1.SlideTo(1);
            this.f_grupa_pozycjeZK.Enabled = true;
            f_z2.Checked = true;
            // When every order has been removed from the selection, the simpleButton1 handler is
            // invoked at once, as if it had been clicked.
            if (wybraneZK.Count == 0)
            {
                this.simpleButton1_Click(sender, e);
            }
            // A link chosen in the proposal replays the simpleButton1 and then simpleButton5
            // clicks, and disables simpleButton4.
            if (this.powiazania != null)
            {
                simpleButton1_Click(sender, e);
                    simpleButton5_Click(sender, e);
                this.simpleButton4.Enabled = false;
            }
        }

        /// <summary>
        /// Fills column 12 lazily as rows are drawn, and column 0 must hold the order document. A
        /// non-empty cell is skipped, so each row's lookups run once and the written text stops
        /// further work on later repaints.
        /// </summary>
        private void adGridScheme1_GridView_RowStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowStyleEventArgs e)
        {
            if (e.RowHandle >= 0)
            {
                if (this.adGridScheme1.GridView.GetRowCellValue(e.RowHandle, this.adGridScheme1.GridView.Columns[12]).ToString() == "")
                {

                    IDokumentERP zamow = (IDokumentERP)this.adGridScheme1.GridView.GetRowCellValue(e.RowHandle, this.adGridScheme1.GridView.Columns[0]);

                    // Results are cached per document id in zleceniaDokumentu and
                    // powiazaniaDokumentu. A failed load caches an empty array, so it is not
                    // retried and counts as no production.
                    if (!zleceniaDokumentu.ContainsKey(zamow.Id))
                    {
                        Zlecenie[] zl;
                        if (Zlecenie.Wczytaj_WgIdDokumentu(out zl, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, zamow.Id))
                        {
                            zleceniaDokumentu.Add(zamow.Id, zl);
                        }
                        else zleceniaDokumentu.Add(zamow.Id, new Zlecenie[0]);
                    }
                    if (!powiazaniaDokumentu.ContainsKey(zamow.Id))
                    {
                        ZlecenieElement[] zle;
                        if (ZlecenieElement.Wczytaj_WgIdsPozycjiDokGT(out zle, zamow.PozycjeDokumentu.Select(p => p.Id).ToArray(), Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                        {
                            powiazaniaDokumentu.Add(zamow.Id, zle);
                        }
                        else powiazaniaDokumentu.Add(zamow.Id, new ZlecenieElement[0]);
                    }

                    if (zleceniaDokumentu[zamow.Id].Count() == 0 && powiazaniaDokumentu[zamow.Id].Count()==0)
                        this.adGridScheme1.GridView.SetRowCellValue(e.RowHandle, this.adGridScheme1.GridView.Columns[12],
                            "(nierealizowane)");
                    else this.adGridScheme1.GridView.SetRowCellValue(e.RowHandle, this.adGridScheme1.GridView.Columns[12],
                             string.Concat(string.Join(", ", zleceniaDokumentu[zamow.Id].Select(d=>d.Nazwa=="" ? "(tylko zapisane)": d.Nazwa).Union(
                             powiazaniaDokumentu[zamow.Id].Select(z=>z.Zlecenie.Nazwa.Replace("ZP","ZP*"))
                             )), " "));
                }
            }
        }

        /// <summary>
        /// Any change of the first filter reloads the order list.
        /// </summary>
        private void adGridScheme1_Filtr1_Wybrano(object sender, EventArgs e)
        {
            this.ZaladujListe();
        }

        private void adGridScheme1_Filtr5_Wybrano(object sender, EventArgs e)
        {
            // The option with value -1 opens a picker for set products. The picked product is
            // added as a filter option only if its id is not there yet, then selected and made the
            // default. The list reloads even when the picker is cancelled.
            if (this.adGridScheme1.Filtr5.WybranaOpcja != null && ((int?)this.adGridScheme1.Filtr5.WybranaOpcja.Wartosc)==-1)
            {
                using (adWybierzTowar odp = new adWybierzTowar())
                {
                    if (odp.PopUp(RodzajTowaruERP.Komplet, 0,true,0, false,false,false) == DialogResult.OK)
                    {
                        if (this.adGridScheme1.Filtr5.Opcje.Count(o => ((int?)o.Wartosc) == odp.Value_Towar.Id) == 0)
                        {
                            this.adGridScheme1.Filtr5.DodajOpcje(new FiltrOpcja(odp.Value_Towar.Nazwa, odp.Value_Towar.Id, false), false, false, -1);
                            this.adGridScheme1.Filtr5.UstawWartoscEquals(odp.Value_Towar.Id, false);
                            this.adGridScheme1.Filtr5.OpcjaDomyslna = this.adGridScheme1.Filtr5.WybranaOpcja;
                        }
                        else
                        {
                            this.adGridScheme1.Filtr5.UstawWartoscEquals(odp.Value_Towar.Id, false);
                            this.adGridScheme1.Filtr5.OpcjaDomyslna = this.adGridScheme1.Filtr5.WybranaOpcja;
                        }
                    }
                }
            }
            this.ZaladujListe();
        }

        /// <summary>
        /// Rebuilds the tree with one root per selected order and one child per position. doId
        /// pairs a position id with a text from the realization data; positions are matched by id
        /// throughout. The list is extended here with attached-position links not already present.
        /// </summary>
        private void PozycjeZK()
        {
            this.adTreeList1.ClearNodes();
            Tuple2<int,string>[] doId;
            Zlecenie.WczytajDaneOrealizacjipozycjiZK(out doId, Program.BazaProdukcji,
                this.wybraneZK.SelectMany(x => x.PozycjeDokumentu).Select(x => x.Id).ToArray());
            List<Tuple2<int, string>> zleceniaDoId = new List<Tuple2<int,string>>(doId);
            // Root rows show the full number, followed by " - " and the original number only when
            // that one is not blank. They also show the recipient name (or an empty string) and
            // the remarks, and four cells stay empty.
            foreach (IDokumentERP dok in this.wybraneZK)
            {
                // An order without a due date shows an empty due date cell.
                TreeListNode nodeDok = this.adTreeList1.Nodes.Add(new object[]
                    {false, dok.NrPelny + (dok.NrPelnyOryg.Trim().Length > 0 ? " - " + dok.NrPelnyOryg.Trim() : ""),
                dok.OdbiorcaAdresH == null ? "" : dok.OdbiorcaAdresH.Nazwa, dok.Uwagi,"","","","", dok.TerminRealizacji.HasValue ? dok.TerminRealizacji.Value.DataPL() : ""
                    });
                nodeDok.Tag = dok;
                ZlecenieElement[] zlecenia;
                ZlecenieElement.Wczytaj_WgIdsPozycjiDokGT(out zlecenia, dok.PozycjeDokumentu.Select(x => x.Id).ToArray(), Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                foreach (IPozycjaDokumentuERP poz in dok.PozycjeDokumentu)
                {
                    // A position absent from the realization data but attached as PodpietaPozycja
                    // gets the order name of the first such element. A null element array skips
                    // this.
                    if (zlecenia != null)
                    {
                        if (!zleceniaDoId.Any(x => x.Item1 == poz.Id))
                        {
                            if (zlecenia.Any(x => x.PozycjaDokGT_Id == poz.Id && x.Rodzaj == RodzajElementu.PodpietaPozycja))
                            {
                                zleceniaDoId.Add(new Tuple2<int, string>(poz.Id, zlecenia.First(x => x.PozycjaDokGT_Id == poz.Id && x.Rodzaj == RodzajElementu.PodpietaPozycja).Zlecenie.Nazwa));
                            }
                        }
                    }

                    bool podpietaPoz = false;
                    bool podpietaBlokada = false;
                    // An attached position takes its checkbox value from podpietaBlokada.
                    // Otherwise it starts checked, unless the setting to uncheck already produced
                    // positions is on and the position has an entry in zleceniaDoId.
                    podpietaPoz = Rozwiazania.KreatorZP_CzyPozycjaMaBycZaznaczona(out podpietaBlokada, poz);
                    
                    bool zaznaczona = true;
                    if (Ustawienia.Handler.ParametryHandlowiec.KreatorOdznaczajJuzProdukowane)
                    {
                        if (zleceniaDoId != null)
                        {
                            if (zleceniaDoId.Any(x => x.Item1 == poz.Id))
                                zaznaczona = false;
                        }
                    }

                    // Only set products that have a product record become checkable nodes, tagged
                    // with the position itself; a set without a product gets no node. Quantity is
                    // stock quantity times the unit converter, e.g. 10 × 2 = 20 in the converter
                    // unit, and the converter unit is shown only when the converter is not 1. The
                    // last cell lists the position's order names, comma-separated.
                    if (poz.RodzajTowaru == RodzajTowaruERP.Komplet)
                    {
                        if (poz.Towar != null)
                        {
                            TreeListNode nodePoz =
                                nodeDok.Nodes.Add(new object[]{podpietaPoz ? podpietaBlokada : zaznaczona, poz.Towar.Symbol, poz.Towar.Nazwa,
                                    poz.Towar.GrupaTowaru!=null ? poz.Towar.GrupaTowaru.Nazwa:"", poz.Opis, "Komplet",
                                    poz.IloscMagazynowa * poz.Towar.PrzelicznikJm, poz.Towar.PrzelicznikJm == 1 ? poz.Towar.Jm : poz.Towar.JmPrzelicznika,
                                    zleceniaDoId == null ? "" : string.Join(", ",zleceniaDoId.Where(x=>x.Item1==poz.Id).OrderBy(x=>x.Item1).Select(x=>x.Item2).ToArray())
                                });
                            nodePoz.Tag = poz;
                        }
                    }
                    // Goods, packaging and services are added unchecked and tagged "niekomplet",
                    // which greys them and blocks checking them.
                    if (poz.RodzajTowaru == RodzajTowaruERP.Towar || poz.RodzajTowaru == RodzajTowaruERP.Opakowanie )
                    {
                        if (poz.Towar != null)
                        {
                            TreeListNode nodePoz =
                                nodeDok.Nodes.Add(new object[]{false, poz.Towar.Symbol, poz.Towar.Nazwa,
                                    poz.Towar.GrupaTowaru!=null ? poz.Towar.GrupaTowaru.Nazwa:"", poz.Opis, "Towar/Opakowanie",
                                    poz.IloscMagazynowa * poz.Towar.PrzelicznikJm, poz.Towar.PrzelicznikJm == 1 ? poz.Towar.Jm : poz.Towar.JmPrzelicznika,
                                    ""});
                            nodePoz.Tag = "niekomplet";
                        }
                    }
                    else if (poz.RodzajTowaru == RodzajTowaruERP.Usluga || poz.RodzajTowaru == RodzajTowaruERP.Usluga)
                    {
                        // A service with no product is a one-off. The first line of its
                        // description becomes the name, and the second line, if there is a line
                        // break, becomes the description. Quantity and unit come from the position
                        // without conversion.
                        if (poz.Towar == null)
                        {
                            TreeListNode nodePoz =
                                nodeDok.Nodes.Add(new object[]{false, "us. jedn.", poz.Opis.Split('\n')[0],
                                    "", poz.Opis.Contains('\n')?poz.Opis.Split('\n')[1]:"" ,"Usługa jednorazowa",
                                    poz.Ilosc, poz.Jm,""});
                            nodePoz.Tag = "niekomplet";
                        }
                        else
                        {
                            TreeListNode nodePoz =
                                nodeDok.Nodes.Add(new object[]{false, poz.Towar.Symbol, poz.Towar.Nazwa,
                                    poz.Towar.GrupaTowaru!=null ? poz.Towar.GrupaTowaru.Nazwa:"", poz.Opis, "Usługa/Opłata",
                                    poz.IloscMagazynowa * poz.Towar.PrzelicznikJm, poz.Towar.PrzelicznikJm == 1 ? poz.Towar.Jm : poz.Towar.JmPrzelicznika,""});
                            nodePoz.Tag = "niekomplet";
                        }
                    }
                }
            }
            this.adTreeList1.ExpandAll();
        }

        private void F_KreatorZlecen_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Greys the "niekomplet" rows and colours order rows light blue, while set positions keep
        /// the default look. Any exception while styling is caught and ignored, which leaves that
        /// cell's default style.
        /// </summary>
        private void adTreeList1_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            try
            {
                if (e.Node.Tag != null)
                {
                    if (e.Node.Tag is string)
                    {
                        if(e.Node.Tag.ToString() == "niekomplet")
                        {
                            e.Appearance.ForeColor = Color.FromArgb(75,75,75);
                            e.Appearance.BackColor = Color.FromArgb(220, 220, 220);
                            e.Appearance.BackColor2 = Color.FromArgb(220, 220, 220);
                        }
                    }
                    else if (e.Node.Tag is IDokumentERP)
                    {
                        e.Appearance.BackColor = Color.FromArgb(192, 192, 255);
                        e.Appearance.BackColor2 = Color.FromArgb(192, 192, 255);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Going back unlocks every selected order before returning to the order list page, so
        /// locks taken in f_wybierzPozycje_Click do not outlive the step.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            if (this.wybraneZK != null)
            {
                foreach (IDokumentERP dok in this.wybraneZK)
                {
                    adBazaProdukcja.Encje.Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.ZlecenieProdukcji, dok.Id, Ustawienia.Handler.WybranyUżytkownik);
                }
            }
            this.f_grupa_pozycjeZK.Enabled = false;
            this.adSliderPanel1.SlideTo(0);
            this.f_grupa_ZK.Enabled = true;
            f_z1.Checked = true;
        }

        /// <summary>
        /// Only the checkbox column (visible index 0) on "niekomplet" nodes is handled, and a true
        /// value there is reset to false. adTreeList1_CellValueChanged repeats the same check after
        /// the change is applied.
        /// </summary>
        private void adTreeList1_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (e.Node.Tag != null && e.Column.VisibleIndex == 0)
            {
                if (e.Node.Tag is string)
                {
                    if (e.Node.Tag.ToString() == "niekomplet")
                    {
                        if ((bool)e.Node.GetValue(0) == true)
                        {
                            e.Node.SetValue(0, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Second half of the guard in adTreeList1_CellValueChanging, so a "niekomplet" node does
        /// not stay checked after an edit.
        /// </summary>
        private void adTreeList1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (e.Node.Tag != null && e.Column.VisibleIndex == 0)
            {
                if (e.Node.Tag is string)
                {
                    if (e.Node.Tag.ToString() == "niekomplet")
                    {
                        if ((bool)e.Node.GetValue(0) == true)
                        {
                            e.Node.SetValue(0, false);
                        }
                    }
                }
            }
        }
    }
}

/*
 * Finishes the order wizard. It colours the tree of split goods in f_rozbite. It writes the edited
 * grid quantities back into the document positions. It walks the tree into lists of sets, summed
 * elements and on-hand sets, merges them with the unfilled grid remainders, and passes everything
 * to F_Zlecenie.PopUp. It can also dump the tree to Excel. The Click handler for simpleButton7
 * locks each selected order, and FormClosed releases those locks. Two check boxes shared by both
 * gathering paths set how entries are merged: f_rozbijPozycje adds the delivery code to the merge
 * key, and f_nieSumujPozycji stops merging of tree sets altogether.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraSplashScreen;
using adBazaProdukcja.Encje;
using adBazaProdukcja;
using tordeTo.Encje;
using adWspolne;
using System.IO;
using tordeTo;
using DevExpress.XtraEditors;
using Microsoft.Office.Interop.Excel;
using DevExpress.XtraPrintingLinks;
using Excel = Microsoft.Office.Interop.Excel;
using DataView = System.Data.DataView;
using System.Runtime.InteropServices;

namespace Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji
{
    public partial class F_KreatorZlecen : Form
    {
        /// <summary>
        /// Runs for each tree cell. Only nodes whose Tag is an ITowarERP are coloured; any other
        /// node keeps the default look. The first branch colours whole rows for bulk items. The
        /// second colours columns 10 and 15 by their values and the remaining columns by goods
        /// kind. After either branch, column 23 is coloured again by comparing it with column 22.
        /// </summary>
        private void f_rozbite_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e)
        {
            if (e.Node.Tag != null && e.Node.Tag is ITowarERP)
            {
                // A bulk item is one that has the configured bulk feature id, and only when bulk
                // elements are switched on and that id is non-zero. Its row turns deep sky blue,
                // and the value-based colours below are skipped for it.
                if (Ustawienia.Handler.ParametryZaopatrzenie.ElementyMasowe
                        && Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId != 0
                        &&
                        ((ITowarERP)e.Node.Tag).Cechy.Count(
                            c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) > 0)
                {
                    // Columns 22 and 23 are left out so that the norm-versus-estimate colour set
                    // at the end stays visible.
                    if (e.Column.VisibleIndex != treeListColumn22.VisibleIndex &&
                        e.Column.VisibleIndex != treeListColumn23.VisibleIndex)
                    {
                        e.Appearance.BackColor = Color.DeepSkyBlue;
                        e.Appearance.BackColor2 = Color.DeepSkyBlue;
                    }
                }
                else
                {
                    // Column 10 is unboxed straight to decimal. A positive value gives light
                    // yellow; zero or a negative value gives light green.
                    if (e.Column.VisibleIndex == treeListColumn10.VisibleIndex)
                    {
                        if ((decimal)e.Node.GetValue(treeListColumn10) > 0)
                        {
                            e.Appearance.BackColor = Color.LightYellow;
                            e.Appearance.BackColor2 = Color.LightYellow;
                        }
                        else
                        {
                            e.Appearance.BackColor = Color.LightGreen;
                            e.Appearance.BackColor2 = Color.LightGreen;
                        }
                    }
                    else
                    {
                        // A zero in column 15 gives plain white. Any other value is judged against
                        // column 4 below.
                        if (e.Column.VisibleIndex == treeListColumn15.VisibleIndex)
                        {
                            if ((decimal) e.Node.GetValue(treeListColumn15) == 0)
                            {
                                e.Appearance.BackColor = Color.White;
                                e.Appearance.BackColor2 = Color.White;
                            }
                            else
                            {
                                // The difference is below column 15 exactly when column 4 is
                                // positive. For example, 10 - 3 = 7 < 10 gives salmon, while 10 -
                                // 0 = 10 is not below 10 and gives green, as does a negative
                                // column 4.
                                if ((decimal)e.Node.GetValue(treeListColumn15) - (decimal)e.Node.GetValue(treeListColumn4) <
                                    (decimal)e.Node.GetValue(treeListColumn15))
                                {
                                    e.Appearance.BackColor = Color.LightSalmon;
                                    e.Appearance.BackColor2 = Color.LightSalmon;
                                }
                                else
                                {
                                    e.Appearance.BackColor = Color.LightGreen;
                                    e.Appearance.BackColor2 = Color.LightGreen;
                                }
                            }
                        }
                        else
                        {
                            // The remaining columns are coloured by goods kind: Komplet is light
                            // sky blue, Towar or Usluga light steel blue, and any other kind keeps
                            // the default.
                            if (e.Column.VisibleIndex != treeListColumn22.VisibleIndex &&
                                e.Column.VisibleIndex != treeListColumn23.VisibleIndex)
                            {
                                if (((ITowarERP) (e.Node.Tag)).Rodzaj == RodzajTowaruERP.Komplet)
                                {
                                    e.Appearance.BackColor = Color.LightSkyBlue;
                                    e.Appearance.BackColor2 = Color.LightSkyBlue;
                                }
                                if (((ITowarERP)(e.Node.Tag)).Rodzaj == RodzajTowaruERP.Towar ||
                                    ((ITowarERP)(e.Node.Tag)).Rodzaj == RodzajTowaruERP.Usluga)
                                {
                                    e.Appearance.BackColor = Color.LightSteelBlue;
                                    e.Appearance.BackColor2 = Color.LightSteelBlue;
                                }
                            }
                        }
                    }
                }
                // This runs for both branches above, so column 23 always gets this comparison. If
                // either value is null the cell keeps whatever colour it already had.
                if (e.Column.VisibleIndex == treeListColumn23.VisibleIndex)
                {
                    var norma = (decimal?) e.Node.GetValue(treeListColumn22);
                    var estymata = (decimal?) e.Node.GetValue(treeListColumn23);
                    // Norm 5 against estimate 4 gives salmon, and 4 against 4 gives green, because
                    // equality falls into the second test.
                    if (norma.HasValue && estymata.HasValue && norma.Value > estymata.Value)
                    {
                        e.Appearance.BackColor = Color.LightSalmon;
                        e.Appearance.BackColor2 = Color.LightSalmon;
                    }
                    if (norma.HasValue && estymata.HasValue && norma.Value <= estymata.Value)
                    {
                        e.Appearance.BackColor = Color.LightGreen;
                        e.Appearance.BackColor2 = Color.LightGreen;
                    }
                }
            }
        }

        /// <summary>
        /// Cell 0 of each grid row holds the IPozycjaDokumentuERP object itself. Its Ilosc is set
        /// from Column5, and its warehouse quantity is that value divided by the goods' unit
        /// factor. For example, 12 with a factor of 4 gives 3; a factor of 0 throws
        /// DivideByZeroException and stops the loop.
        /// </summary>
        private void simpleButton8_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow r in f_ilosciPozycji.Rows)
            {
                ((IPozycjaDokumentuERP)r.Cells[0].Value).Ilosc = r.Cells[Column5.Index].Value.NaDecimal();
                ((IPozycjaDokumentuERP)r.Cells[0].Value).IloscMagazynowa = (r.Cells[Column5.Index].Value.NaDecimal() / ((IPozycjaDokumentuERP)r.Cells[0].Value).Towar.PrzelicznikJm);
            }
            // After the quantities are stored, the split view is disabled, the slider moves to
            // panel 3 and the order-quantity group is enabled with f_z4 checked.
            f_grupa_rozbite.Enabled = false;
            adSliderPanel1.SlideTo(3);
            f_grupa_IlosciZlecen.Enabled = true;
            f_z4.Checked = true;
        }

        /// <summary>
        /// Builds the input for the order dialog. The tree is walked first, then the grid rows add
        /// whatever the tree has not covered.
        /// </summary>
        private void simpleButton7_Click(object sender, EventArgs e)
        {
            // Each selected order is locked for the current user with the value 30.
            // F_KreatorZlecen_FormClosed releases these locks.
            if (wybraneZK!= null)
            foreach (var zk in wybraneZK)
            {
                    bool blokada;
                    Blokada b;
                    Blokada.ZalozBlokade(out blokada, out b, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,
                        TypObiektu.ZlecenieProdukcji, zk.Id, Ustawienia.Handler.WybranyUżytkownik, 30);
            }

            // Potomne is passed as the Komplety parameter of ZSumujKolejnyPoziom, so it receives
            // the sets found in the tree. Elementy maps goods id to a summed quantity. The local
            // Komplety list holds only the grid remainders.
            var Potomne = new List<KreatorZasob>();
            var Elementy = new Dictionary<int,decimal>();
            var KompletyNaStanie = new List<KreatorZasob>();
            var Komplety = new List<KreatorZasob>();
            Hala h;
            Hala.Wczytaj(out h, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, 1, false);
            // Root nodes are walked with pierwszyPoziom true and no parent entry, which keeps
            // roots out of KompletyNaStanie.
            foreach (TreeListNode node in f_rozbite.Nodes)
            {
                ZSumujKolejnyPoziom(node, Potomne, Elementy, KompletyNaStanie, true, null);
            }
            foreach (DataGridViewRow r in f_ilosciPozycji.Rows)
            {
                // The remainder is Column5 minus Column9 minus Column14. For example, 10 - 3 - 2 =
                // 5 is added, while rows giving zero or less are skipped.
                decimal reszta = r.Cells[Column5.Index].Value.NaDecimal() - r.Cells[Column9.Index].Value.NaDecimal() -
                                 r.Cells[Column14.Index].Value.NaDecimal();

                // The casts below read the position's Tag as a NormaProdukcji and Tag2 as a
                // Stanowisko.
                IPozycjaDokumentuERP poz = (IPozycjaDokumentuERP)r.Cells[0].Value;
                if (reszta > 0)
                {
                    // Without splitting, rows are merged by goods id, norm and station. With
                    // splitting, the serial number, stored as KodDostawy, joins the key. An entry
                    // is added only when none matches, so Single always finds exactly one.
                    if (!f_rozbijPozycje.Checked)
                    {
                        if (Komplety.Count(k => k.Towar.Id == poz.Towar_Id && k.Norma == (NormaProdukcji)poz.Tag && k.Brygada == (Stanowisko)poz.Tag2) == 0)
                            Komplety.Add(new KreatorZasob() {Towar = poz.Towar, Ilosc = reszta, KodDostawy = "", OpisPozycji = poz.Opis, Brygada = (Stanowisko)poz.Tag2, Norma = (NormaProdukcji)poz.Tag});
                        else
                            Komplety.Single(
                                k => k.Towar.Id == poz.Towar_Id && k.Norma == (NormaProdukcji)poz.Tag && k.Brygada == (Stanowisko)poz.Tag2).Ilosc +=
                                reszta;
                    }
                    else
                    {
                        if (
                            Komplety.Count(
                                k =>
                                    k.Towar.Id == poz.Towar_Id && k.KodDostawy == poz.NumerSeryjny && k.Norma == (NormaProdukcji)poz.Tag
                                    && k.Brygada == (Stanowisko)poz.Tag2) == 0)
                            Komplety.Add(new KreatorZasob()
                            {
                                Towar = poz.Towar, Ilosc = reszta, KodDostawy = poz.NumerSeryjny, OpisPozycji = poz.Opis,
                                Brygada = (Stanowisko)poz.Tag2, Norma = (NormaProdukcji)poz.Tag
                            });
                        else
                            Komplety.Single(
                                k =>
                                    k.Towar.Id == poz.Towar_Id && k.KodDostawy == poz.NumerSeryjny && k.Norma == (NormaProdukcji)poz.Tag &&
                                    k.Brygada == (Stanowisko)poz.Tag2).Ilosc += reszta;
                    }
                }
            }

            // Keeps only order positions whose goods appear among the chosen positions with a
            // non-zero Id and a positive total warehouse quantity. These are grouped by
            // Handlowy_Id, and each group yields the Handlowy of its first position.
            var zwiazane =
                    (from p in wybranePozycjeZK
                        where wybranePozycje.Where(x => x.Id !=0 && x.Towar_Id == p.Towar_Id).Sum(x => x.IloscMagazynowa) > 0
                     group p by p.Handlowy_Id
                        into g
                        select g.First().Handlowy).ToArray();

            // The wizard is hidden while the order dialog is open. OK closes it, which also fires
            // the lock release in FormClosed. Any other result shows the wizard again with its
            // state intact. Links are passed only when Item4 is positive, and a null powiazania
            // passes null.
            Hide();
            if (F_Zlecenie.PopUp(Potomne, Elementy, KompletyNaStanie, Komplety, zwiazane,
                powiazania?.Where(p => p.Item4 > 0).ToArray(), poziomDostepu, symulacja, kierownik, brygadzisci) == DialogResult.OK)
                Close();
            else
            {
                Show();
            }
        }

        /// <summary>
        /// Visits one node and, for sets, its subtree. The value in column 10 is taken as the
        /// node's quantity.
        /// </summary>
        private void ZSumujKolejnyPoziom(TreeListNode tn, List<KreatorZasob> Komplety, Dictionary<int, decimal> Elementy, List<KreatorZasob> KompletyNaStanie, bool pierwszyPoziom, KreatorZasob nadZasob)
        {
            if (tn.Tag != null && tn.Tag is ITowarERP)
            {
                var tw = (ITowarERP) tn.Tag;
                
                // Only sets with a positive quantity are recorded here, and only they are
                // descended into, so the children of an element or of a zero-quantity set are
                // never visited.
                if (tn.GetValue(treeListColumn10).NaDecimal() > 0)
                {
                    if (tw.Rodzaj == RodzajTowaruERP.Komplet)
                    {
                        KreatorZasob kz = null;
                        if (!f_rozbijPozycje.Checked)
                        {
                            // The key is goods id, station and norm, where the norms match when
                            // both are null or their Ids are equal. When f_nieSumujPozycji is
                            // checked every node gets its own entry linked to the parent through
                            // NadZasob. Otherwise equal keys are summed and NadZasob stays null.
                            if (f_nieSumujPozycji.Checked || Komplety.Count(
                                k =>
                                    k.Towar.Id == tw.Id && ((k.Norma == null && tw.Tag == null) ||
                                                            (k.Norma != null && tw.Tag != null &&
                                                             k.Norma.Id == ((NormaProdukcji) tw.Tag).Id)) &&
                                    k.Brygada == (Stanowisko) tw.Tag2) == 0)
                                Komplety.Add(kz = new KreatorZasob()
                                {
                                    Towar = tw, Ilosc = tn.GetValue(treeListColumn10).NaDecimal(),
                                    KodDostawy = tn.GetValue(treeListColumn18).NaString(),
                                    OpisPozycji = tn.GetValue(treeListColumn17).NaString(),
                                    Brygada = (Stanowisko) tw.Tag2,
                                    Norma = (NormaProdukcji) tw.Tag,
                                    NadZasob = f_nieSumujPozycji.Checked ? nadZasob : null,
                                    PozycjaDokumentu = tw.Tag3 == null ? null : (IPozycjaDokumentuERP)tw.Tag3
                                });
                            else
                                Komplety.Single(
                                    k =>
                                        k.Towar.Id == tw.Id && ((k.Norma == null && tw.Tag == null) ||
                                                                (k.Norma != null && tw.Tag != null &&
                                                                 k.Norma.Id == ((NormaProdukcji) tw.Tag).Id)) &&
                                        k.Brygada == (Stanowisko) tw.Tag2).Ilosc +=
                                    tn.GetValue(treeListColumn10).NaDecimal();
                        }
                        else
                        {
                            // Same as the branch above, but the delivery code from column 18 is
                            // added to the key, so equal goods from different deliveries stay
                            // separate.
                            if (f_nieSumujPozycji.Checked || Komplety.Count(
                                k =>
                                    k.Towar.Id == tw.Id &&
                                    k.KodDostawy == tn.GetValue(treeListColumn18).NaString() &&
                                    ((k.Norma == null && tw.Tag == null) ||
                                     (k.Norma != null && tw.Tag != null &&
                                      k.Norma.Id == ((NormaProdukcji) tw.Tag).Id)) &&
                                    k.Brygada == (Stanowisko)tw.Tag2) == 0)
                                Komplety.Add(kz = new KreatorZasob()
                                {
                                    Towar = tw, Ilosc = tn.GetValue(treeListColumn10).NaDecimal(),
                                    KodDostawy = tn.GetValue(treeListColumn18).NaString(),
                                    OpisPozycji = tn.GetValue(treeListColumn17).NaString(),
                                    Brygada = (Stanowisko) tw.Tag2,
                                    Norma = (NormaProdukcji) tw.Tag,
                                    NadZasob = f_nieSumujPozycji.Checked ? nadZasob : null,
                                    PozycjaDokumentu = (IPozycjaDokumentuERP) tw.Tag3
                                });
                            else
                                Komplety.Single(
                                    k =>
                                        k.Towar.Id == tw.Id &&
                                        k.KodDostawy == tn.GetValue(treeListColumn18).NaString() &&
                                        ((k.Norma == null && tw.Tag == null) ||
                                         (k.Norma != null && tw.Tag != null &&
                                          k.Norma.Id == ((NormaProdukcji) tw.Tag).Id)) &&
                                        k.Brygada == (Stanowisko)tw.Tag2).Ilosc +=
                                    tn.GetValue(treeListColumn10).NaDecimal();
                        }
                        // kz is null only after a merge, and merging happens only when
                        // f_nieSumujPozycji is off, where children ignore the parent anyway.
                        foreach (TreeListNode nody in tn.Nodes)
                        {
                            ZSumujKolejnyPoziom(nody, Komplety, Elementy, KompletyNaStanie, false, kz);
                        }
                    }
                }
                // Elements and services with a positive quantity are summed by goods id. For
                // example, nodes of id 7 holding 2 and 3 give Elementy[7] = 5.
                if (tn.GetValue(treeListColumn10).NaDecimal() > 0
                    && (((ITowarERP) (tn.Tag)).Rodzaj == RodzajTowaruERP.Towar ||
                        ((ITowarERP) (tn.Tag)).Rodzaj == RodzajTowaruERP.Usluga))
                {
                    if (!Elementy.ContainsKey(tw.Id))
                        Elementy.Add(tw.Id, tn.GetValue(treeListColumn10).NaDecimal());
                    else Elementy[tw.Id] += tn.GetValue(treeListColumn10).NaDecimal();
                }
                // Covers sets below the root. They are reached only through a parent set with a
                // positive quantity, and this step does not depend on their own column 10.
                if (tw.Rodzaj == RodzajTowaruERP.Komplet && !pierwszyPoziom)
                {
                    // Both column 4 and column 9 must be positive, and the smaller of the two is
                    // recorded. For example, 4 and 6 record 4. The key is the goods id, plus the
                    // delivery code when splitting. Norm and station are left null.
                    if (tn.GetValue(treeListColumn4).NaDecimal() > 0 && tn.GetValue(treeListColumn9).NaDecimal() > 0)
                    {
                        if (!f_rozbijPozycje.Checked)
                        {
                            if (
                                KompletyNaStanie.Count(k => k.Towar.Id == tw.Id
                                ) == 0)
                                KompletyNaStanie.Add(new KreatorZasob()
                                {
                                    Towar = tw,
                                    Ilosc =
                                        Math.Min(tn.GetValue(treeListColumn4).NaDecimal(),
                                            tn.GetValue(treeListColumn9).NaDecimal()),
                                    KodDostawy = tn.GetValue(treeListColumn18).NaString(),
                                    OpisPozycji = tn.GetValue(treeListColumn17).NaString(),
                                    Brygada = null,
                                    Norma = null
                                });
                            else
                                KompletyNaStanie.Single(
                                    k => k.Towar.Id == tw.Id).Ilosc
                                    += Math.Min(tn.GetValue(treeListColumn4).NaDecimal(),
                                        tn.GetValue(treeListColumn9).NaDecimal());
                        }
                        else
                        {
                            if (KompletyNaStanie.Count(
                                k =>
                                    k.Towar.Id == tw.Id &&
                                    k.KodDostawy == tn.GetValue(treeListColumn18).NaString()) == 0)
                                KompletyNaStanie.Add(new KreatorZasob()
                                {
                                    Towar = tw,
                                    Ilosc =
                                        Math.Min(tn.GetValue(treeListColumn4).NaDecimal(),
                                            tn.GetValue(treeListColumn9).NaDecimal()),
                                    KodDostawy = tn.GetValue(treeListColumn18).NaString(),
                                    OpisPozycji = tn.GetValue(treeListColumn17).NaString(),
                                    Brygada = null,
                                    Norma = null
                                });
                            else
                                KompletyNaStanie.Single(
                                    k =>
                                        k.Towar.Id == tw.Id &&
                                        k.KodDostawy == tn.GetValue(treeListColumn18).NaString()).Ilosc
                                    += Math.Min(tn.GetValue(treeListColumn4).NaDecimal(),
                                        tn.GetValue(treeListColumn9).NaDecimal());
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Shows a wait form, exports f_rozbite to an .xls file in the temp folder and opens it in
        /// a visible Excel instance, then closes the wait form. Each of the three steps has its own
        /// empty catch, so a failure in one is ignored and the later steps still run.
        /// </summary>
        private void simpleButton10_Click(object sender, EventArgs e)
        {
            Type overlayFormType = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
            try
            {
                try
                {
                    // Any splash screen already on screen is closed first, so the new wait form is
                    // not opened over it.
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                    {
                        SplashScreenManager.CloseForm();
                    }
                }
                catch
                {
                }
                SplashScreenManager.ShowForm(this, overlayFormType, false, false);
                SplashScreenManager.Default.SetWaitFormCaption("Proszę czekać...");
                SplashScreenManager.Default.SetWaitFormDescription("Trwa zrzucanie danych");
            }
            catch
            {
            }
            try
            {
            var excel = new Excel.Application();
            // GetTempFileName creates an empty temp file. The export writes to that name with a
            // suffix added, so the export goes to a second file.
            string plik = Path.GetTempFileName()+"_zrzut.xls";
            f_rozbite.ExportToXls(plik);
            var wb = excel.Workbooks.OpenXML(plik);
            // Excel is left running and visible for the user; nothing here closes it.
            excel.Visible = true;
            }
            catch
            {
                
            }
            try
            {
                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                {
                    SplashScreenManager.CloseForm();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes nodes depth-first into the worksheet starting at row yStart and returns the next
        /// free row. For example, a root at row 2 with two children fills rows 2, 3 and 4 and
        /// returns 5.
        /// </summary>
        private int Wiersz(Worksheet ws, TreeListNodes tns, int yStart, int columns, int poziom)
        {
            int y = yStart;

            foreach (TreeListNode n in tns)
            {

                // Root rows get a blue fill over columns A to H, whatever the value of columns.
                if (poziom == 0)
                {
                    Excel.Range r3 = ws.get_Range($"A{y}", $"H{y}");
                    r3.Interior.Color = Color.FromArgb(100, 200, 255);
                }
                // Excel cells are 1-based, so node column i goes to sheet column i + 1.
                for (int i = 0; i < columns; i++)
                {
                    if (i == 0)
                    {
                        string pref = "";
                        // The first column is prefixed with one '>' for each level of depth, so a
                        // grandchild starts with ">>".
                        for (int j = 0; j < poziom; j++) pref += ">";
                        ws.Cells[y, i + 1] = pref + n[i];
                    }
                    else
                    {
                        // Node columns 2, 3, 6 and 7 are written as decimals and the rest as text.
                        if (i == 2 || i == 3 || i == 6 || i == 7)
                            ws.Cells[y, i + 1] = n[i].ToString().NaDecimal();
                        else
                            ws.Cells[y, i + 1] = n[i].ToString();
                    }
                }
                y++;
                if (n.Nodes.Count > 0)
                {
                    // The children continue from the row after their parent, and the returned row
                    // becomes the parent level's next row.
                    y = Wiersz(ws, n.Nodes, y, columns, poziom + 1);
                }
            }
            return y;
        }

        /// <summary>
        /// Releases, for the current user, the locks taken on the selected orders in
        /// simpleButton7_Click. Then turns off the tree-line option in the grid skin used by
        /// f_rozbite's look and feel.
        /// </summary>
        private void F_KreatorZlecen_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (wybraneZK != null)
                foreach (var zk in wybraneZK)
                    Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,
                        TypObiektu.ZlecenieProdukcji, zk.Id, Ustawienia.Handler.WybranyUżytkownik);

            var skin = DevExpress.Skins.GridSkins.GetSkin(f_rozbite.LookAndFeel);
            skin.Properties[DevExpress.Skins.GridSkins.OptShowTreeLine] = false;
        }

        private void adGridScheme1_ZaladujListe(object sender, EventArgs e)
        {

        }
    }
}

/*
 * Colours the cells of the f_przydzialy tree list, where a node's Tag is either a workstation
 * (Stanowisko) or an assignment (Przydział). Workstation rows get a translucent colour derived
 * from the role, and for ordinary workers one column turns orange or pink from time estimates held
 * by generatorBloczkow. Assignment rows get a horizontal gradient split across the visible
 * columns, cached per node in the node's last column so later repaints reuse it. A few columns
 * then override that gradient with solid status colours for machine state, pairing and deadline,
 * all driven by shared settings in Ustawienia.Handler.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using adBazaProdukcja.Encje;
using tordeTo;
using adKontrolki;
using zenmeLor;
using adWspolne;
using Produkcja.UstawieniaProdukcja;
using Produkcja.Interfejs.Kontrolki;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraPrintingLinks;
using DevExpress.XtraBars;
using bravaFen;
using DevExpress.XtraScheduler.Commands;
using System.IO.Ports;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using soldeRio.Encje;
using Microsoft.Web.WebView2.Core;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class Z_Harmonogram30 : UserControl, IZakladkaNV
    {
        #region Obsługa przydziałów

        /// <summary>
        /// Runs for every drawn cell; each branch writes into e.Appearance and a later write to the
        /// same property wins, which is how the status colours replace the role or gradient
        /// colours.
        /// </summary>
        private void f_przydzialy_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // Any exception ends styling of this cell silently, leaving whatever appearance was
            // set before it was thrown.
            try
            {
                // Workstation rows: the role picks the base colour, which is lightened and given
                // alpha 64 so the grid background shows through.
                if (e.Node.Tag is Stanowisko)
                {
                    Stanowisko st = (Stanowisko)e.Node.Tag;
                    if(st.Rola == Rola.Kierownik)
                    {
                        e.Appearance.BackColor = Color.FromArgb(64, Kolorystyka.RozjasnijKolor(Kolorystyka.KolorJasny(Kolorystyka.RolaNaKolorystyke(st.Rola)), 128));
                    }
                    // Brygadzista uses the same formula as Kierownik, lightened by 128; ordinary
                    // workers below are lightened by only 64.
                    if (st.Rola == Rola.Brygadzista)
                    {
                        e.Appearance.BackColor = Color.FromArgb(64, Kolorystyka.RozjasnijKolor(Kolorystyka.KolorJasny(Kolorystyka.RolaNaKolorystyke(st.Rola)), 128));
                    }
                    if (st.Rola == Rola.Pracownik)
                    {
                        e.Appearance.BackColor = Color.FromArgb(64, Kolorystyka.RozjasnijKolor(Kolorystyka.KolorJasny(Kolorystyka.RolaNaKolorystyke(Rola.Pracownik)), 64));
                        // Only the treeListColumn9 cell of an ordinary worker gets the time
                        // warning; the worker's other cells keep the role colour.
                        if (e.Column.AbsoluteIndex == treeListColumn9.AbsoluteIndex)
                        {
                            //wyliczenie czy nie maszyna bedzie za długo pracować bez dozoru
                            if (generatorBloczkow != null && (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe == RodzajePrzydzialow.TylkoAkordowe || st.TrybZadan == TrybZadan.TylkoAkordowe))
                            {
                                // Estimates are matched to the workstation by Item1; a null list
                                // or a workstation with no entry keeps the role colour. This list
                                // is used when piece-rate work is forced either globally or for
                                // this workstation.
                                if (generatorBloczkow.PrzyblizoneCzasy != null && generatorBloczkow.PrzyblizoneCzasy.Count(c => c.Item1 == st.Id) > 0)
                                {
                                    // Item3 is divided by the production norm resolution before
                                    // comparing. Both thresholds are tested in turn, so a value
                                    // below 480 first becomes orange and is then overwritten with
                                    // pink, while 480 to 959 stays orange. With a resolution of
                                    // 10, an Item3 of 7000 gives 700 (orange) and 4000 gives 400
                                    // (pink).
                                    if (generatorBloczkow.PrzyblizoneCzasy.First(c => c.Item1 == st.Id).Item3 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji < 960)
                                    {
                                        e.Appearance.BackColor = System.Drawing.Color.FromArgb(240, 204, 136);
                                        e.Appearance.BackColor2 = System.Drawing.Color.FromArgb(240, 204, 136);
                                    }
                                    if (generatorBloczkow.PrzyblizoneCzasy.First(c => c.Item1 == st.Id).Item3 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji < 480)
                                    {
                                        e.Appearance.BackColor = Color.LightPink;
                                        e.Appearance.BackColor2 = Color.LightPink;
                                    }
                                }
                            }
                            //jeśli mieszany tryb pracy to w celu wskazania potencjalnie niebezpiecznych ustawień można policzyc kolejki
                            if (generatorBloczkow != null && (Ustawienia.Handler.ParametryOgolne.PrzydzialyAkordowe != RodzajePrzydzialow.TylkoAkordowe && !(st.TrybZadan == TrybZadan.TylkoAkordowe)))
                            {
                                // When neither the global setting nor the workstation forces
                                // piece-rate work, the queue-based estimates are used instead,
                                // with the same thresholds and the same pink-over-orange order;
                                // the two conditions are complementary, so only one list is read
                                // per cell.
                                if (generatorBloczkow.PrzyblizoneCzasyKolejkowe != null && generatorBloczkow.PrzyblizoneCzasyKolejkowe.Count(c => c.Item1 == st.Id) > 0)
                                {
                                    if (generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(c => c.Item1 == st.Id).Item3 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji < 960)
                                    {
                                        e.Appearance.BackColor = System.Drawing.Color.FromArgb(240, 204, 136);
                                        e.Appearance.BackColor2 = System.Drawing.Color.FromArgb(240, 204, 136);
                                    }
                                    if (generatorBloczkow.PrzyblizoneCzasyKolejkowe.First(c => c.Item1 == st.Id).Item3 / Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji < 480)
                                    {
                                        e.Appearance.BackColor = Color.LightPink;
                                        e.Appearance.BackColor2 = Color.LightPink;
                                    }
                                }
                            }
                        }
                    }
                }
                // Assignment rows: the node's last column holds a cache of computed appearances
                // keyed by the cell's visible index, so each cell's gradient is computed once and
                // then reused.
                if (e.Node.Tag is Przydział)
                {

                    // Cache hit: copy the stored colours. Nothing in this handler removes entries,
                    // so a stored colour stays even if the assignment's appearance or the visible
                    // column layout changes later.
                    if (e.Node[f_przydzialy.Columns.Count - 1] != null && ((Dictionary<int,DevExpress.Utils.AppearanceObject>)e.Node[f_przydzialy.Columns.Count - 1]).ContainsKey(e.Column.VisibleIndex))
                    {
                        e.Appearance.GradientMode = LinearGradientMode.Horizontal;
                        e.Appearance.BackColor = ((Dictionary<int, DevExpress.Utils.AppearanceObject>)e.Node[f_przydzialy.Columns.Count - 1])[e.Column.VisibleIndex].BackColor;
                        e.Appearance.BackColor2 = ((Dictionary<int, DevExpress.Utils.AppearanceObject>)e.Node[f_przydzialy.Columns.Count - 1])[e.Column.VisibleIndex].BackColor2;
                        e.Appearance.ForeColor = ((Dictionary<int, DevExpress.Utils.AppearanceObject>)e.Node[f_przydzialy.Columns.Count - 1])[e.Column.VisibleIndex].ForeColor;
                    }
                    else
                    {
                        Przydział przyd = (Przydział)e.Node.Tag;

                        // GetAppearance supplies the start and end colours for the whole row; this
                        // cell receives only its slice of that span.
                        var filtr = przyd.GetAppearance(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji, Ustawienia.Handler.ParametryKadr.RodzajProdukcji == ParametryKadr.ProdukjcaUwolniona.TylkoUwolniona);
                        // Each channel moves from BackColor towards BackColor2 by the step (end −
                        // start) / number of visible columns, integer-divided before being
                        // multiplied by the visible index, then clamped to 0–255. Example: R from
                        // 200 to 100 over 5 visible columns gives a step of −20, so column 2
                        // starts at 160.
                        int postep1 = Math.Max(Math.Min(filtr.BackColor.R + (filtr.BackColor2.R - filtr.BackColor.R) / f_przydzialy.VisibleColumns.Count * e.Column.VisibleIndex, 255), 0);
                        int postep2 = Math.Max(Math.Min(filtr.BackColor.G + (filtr.BackColor2.G - filtr.BackColor.G) / f_przydzialy.VisibleColumns.Count * e.Column.VisibleIndex, 255), 0);
                        int postep3 = Math.Max(Math.Min(filtr.BackColor.B + (filtr.BackColor2.B - filtr.BackColor.B) / f_przydzialy.VisibleColumns.Count * e.Column.VisibleIndex, 255), 0);
                        // The cell's end colour uses the next index, so neighbouring cells meet
                        // without a seam; in the example column 2 ends at 140, exactly where
                        // column 3 starts.
                        int postep1a = Math.Max(Math.Min(filtr.BackColor.R + (filtr.BackColor2.R - filtr.BackColor.R) / f_przydzialy.VisibleColumns.Count * (e.Column.VisibleIndex + 1), 255), 0);
                        int postep2a = Math.Max(Math.Min(filtr.BackColor.G + (filtr.BackColor2.G - filtr.BackColor.G) / f_przydzialy.VisibleColumns.Count * (e.Column.VisibleIndex + 1), 255), 0);
                        int postep3a = Math.Max(Math.Min(filtr.BackColor.B + (filtr.BackColor2.B - filtr.BackColor.B) / f_przydzialy.VisibleColumns.Count * (e.Column.VisibleIndex + 1), 255), 0);
                        e.Appearance.BackColor = Color.FromArgb(postep1, postep2, postep3);
                        e.Appearance.BackColor2 = Color.FromArgb(postep1a, postep2a, postep3a);
                        e.Appearance.ForeColor = filtr.ForeColor;
                        // The cache dictionary is created on the node's first miss and filled one
                        // cell at a time; the ContainsKey check keeps Add from throwing on an
                        // index already stored.
                        if (e.Node[f_przydzialy.Columns.Count - 1] == null) e.Node[f_przydzialy.Columns.Count - 1] = new Dictionary<int,DevExpress.Utils.AppearanceObject>();
                        if (e.Node[f_przydzialy.Columns.Count - 1] != null && !((Dictionary<int, DevExpress.Utils.AppearanceObject>)e.Node[f_przydzialy.Columns.Count - 1]).ContainsKey(e.Column.VisibleIndex))
                        {
                            ((Dictionary<int, DevExpress.Utils.AppearanceObject>)e.Node[f_przydzialy.Columns.Count - 1]).Add(e.Column.VisibleIndex, new DevExpress.Utils.AppearanceObject()
                            {
                                BackColor = Color.FromArgb(postep1, postep2, postep3),
                                BackColor2 = Color.FromArgb(postep1a, postep2a, postep3a),
                                ForeColor = filtr.ForeColor
                            });
                        }
                    }

                    // The column checks below run after the gradient and replace it with a solid
                    // colour where they apply.
                    if (e.Column.AbsoluteIndex == treeListColumn8.AbsoluteIndex)
                    {
                        // Machine-state column: red when the assignment does not match the machine
                        // state, green when it does.
                        if (((Przydział)e.Node.Tag).PasujeStanMaszyny == false)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 215, 142, 153);
                            e.Appearance.BackColor2 = System.Drawing.Color.FromArgb(255, 215, 142, 153);
                        }
                        if (((Przydział)e.Node.Tag).PasujeStanMaszyny == true)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 104, 198, 104);
                            e.Appearance.BackColor2 = System.Drawing.Color.FromArgb(255, 104, 198, 104);
                        }
                    }
                    // Pairing column turns green when the assignment has a partner; otherwise the
                    // gradient stays.
                    if (e.Column.AbsoluteIndex == treeListColumn10.AbsoluteIndex)
                    {
                        if (((Przydział)e.Node.Tag).Sparowany != null)
                        {
                            e.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 104, 198, 104);
                            e.Appearance.BackColor2 = System.Drawing.Color.FromArgb(255, 104, 198, 104);
                        }
                    }
                    // Deadline column, checked only for non-piece-rate assignments that already
                    // have scheduled blocks.
                    if (e.Column.AbsoluteIndex == treeListColumn30.AbsoluteIndex)
                    {
                        Przydział p = (Przydział)e.Node.Tag;
                        if (!p.Akordowy && p.Bloczki.Count > 0)
                        {
                            // The deadline is the order position's own date when set, otherwise
                            // the parent order's deadline looked up through the generator's
                            // buffer.
                            DateTime termin = p.PozycjaZlecenia.TerminPozycji.HasValue ? p.PozycjaZlecenia.TerminPozycji.Value : generatorBloczkow.buffor.GetZlecenie(p.PozycjaZlecenia.Zlecenie_Id).Termin;
                            //skończone w dniu terminu to żółty
                            if (p.Bloczki.Max(b => b.Data_Do).Date == termin)
                            {
                                // The latest block end is compared by its date part against the
                                // deadline as stored, so a deadline that carries a time of day
                                // never counts as equal. Equal means yellow with black text.
                                e.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 245, 240, 195);
                                e.Appearance.BackColor2 = System.Drawing.Color.FromArgb(255, 245, 240, 195);
                                e.Appearance.ForeColor = Color.Black;
                            }
                            //skończone za późno to czerwony
                            if (p.Bloczki.Max(b => b.Data_Do).Date > termin)
                            {
                                // A latest end after the deadline turns the cell red; ends before
                                // the deadline keep the gradient.
                                e.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 215, 142, 153);
                                e.Appearance.BackColor2 = System.Drawing.Color.FromArgb(255, 215, 142, 153);
                            }         

                        }
                        
                    }
                }
            }
            catch
            {
                
            }
        }


        #endregion
    }
}

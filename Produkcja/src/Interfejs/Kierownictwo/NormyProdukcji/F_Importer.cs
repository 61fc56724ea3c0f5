/*
 * Exports the current production norms into an Excel template from a modal dialog. The save
 * handler writes the embedded template to a file the user picks. It then loads from the ERP the
 * goods of a semi-product group and of one or two basket groups, the current norms, contractor
 * features and own dictionaries, and opens the file through Excel interop. Norms whose goods are
 * semi-products fill the second sheet and norms whose goods are baskets fill the fourth, each
 * block built as an object array and written at once. A wait form covers the work, and the finally
 * block saves the workbook and quits Excel.
 */
using tordeTo.Encje;
using adKontrolki;
using adWspolne;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraSplashScreen;
using Microsoft.Office.Interop.Excel;
using Produkcja.Properties;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Produkcja.IndywidualneRozwiazania.Cyvavo;

namespace Produkcja.Interfejs.Kierownictwo.NormyProdukcji
{
    public partial class F_Importer : Form
    {
        #region Składowe

        /// <summary>
        /// Inside f_zapisz_Click a local array declared with the same name pp (the out ITowarERP[]
        /// of PobierzTowary) hides this field, so that method never reads it.
        /// </summary>
        NowyPolprodukt[] pp;
        NowyKosz[] kk;

        private adSliderPanel adSliderPanel1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private DevExpress.XtraEditors.SimpleButton f_wczytaj;
        private DevExpress.XtraEditors.SimpleButton f_dalej;
        private DevExpress.XtraEditors.SimpleButton f_zapisz;
        private adGrupa adGrupa2;
        private System.Windows.Forms.ListBox f_bledy;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private DevExpress.XtraEditors.SimpleButton f_importuj;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private Produkcja.Interfejs.Kierownictwo.Stanowiska.StanowiskaTreeList f_polprodukty;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private Produkcja.Interfejs.Kierownictwo.Stanowiska.StanowiskaTreeList f_wyroby;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private adGrupa adGrupa1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn9;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn10;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn11;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn12;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn13;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn14;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn15;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn16;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn17;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn18;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn19;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn20;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn21;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn22;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn23;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn24;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn25;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn26;
        private adGrupa adGrupa3;
        private adGrupa adGrupa4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn27;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn28;
        private DevExpress.XtraEditors.ProgressBarControl f_pasek;
        private DevExpress.XtraEditors.SimpleButton f_wstecz;
        private System.Windows.Forms.Label f_info;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn29;
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Konstruktory

        public F_Importer()
        {
            InitializeComponent();
        }

        #endregion

        #region Funkcje

        /// <summary>
        /// Shows the form modally and returns how it was closed; the using block disposes the form
        /// once ShowDialog returns.
        /// </summary>
        public static DialogResult PopUp()
        {
            using (F_Importer f = new F_Importer())
            {
                return f.ShowDialog();
            }
        }

        #endregion

        #region Obsługa zdarzeń

        /// <summary>
        /// Writes the template file first and only then fills it. The ERP data is loaded before
        /// Excel starts, and the rows are ordered by goods id so each block's arrays line up row by
        /// row.
        /// </summary>
        private void f_zapisz_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.Filter = "Excel (*.xlsx)|*.xlsx";
            saveFileDialog.FilterIndex = 1;
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // kopiujenie pliku
                try
                {
                    // Any wait form still visible is closed first so that ShowForm can open a
                    // fresh one. DoEvents lets it paint before the blocking work starts, and
                    // errors from the splash screen are swallowed so they never stop the export.
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                        SplashScreenManager.Default.CloseWaitForm();
                    SplashScreenManager.ShowForm(this, typeof(DevExpress.XtraWaitForm.DemoWaitForm), false, false);
                    SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                    SplashScreenManager.Default.SetWaitFormCaption("Zapisywanie szablonu");
                    System.Windows.Forms.Application.DoEvents();
                }
                catch { }
                // WriteAllBytes replaces any existing file at the chosen path with the template
                // resource, so earlier contents there are lost.
                System.IO.File.WriteAllBytes(saveFileDialog.FileName, Resources.Szablon);

                var buf = new adBazaProdukcja.Encje._Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                Program.BazaMagazyn.Towary.PobierzTowary(out ITowarERP[] pp, out string opis, RodzajTowaruERP.KompletNajnizszegoPoziomu, RI_ZP.Cyvavo_GrupaPolprodukty);
                Program.BazaMagazyn.Towary.PobierzTowary(out ITowarERP[] ww, out opis, RodzajTowaruERP.KompletNajnizszegoPoziomu, RI_ZP.Cyvavo_GrupaKosze);
                // The second basket group is fetched only when it differs from the first. The
                // filters below test membership with Count > 0, so a good found in both groups
                // still yields one row.
                if (RI_ZP.Cyvavo_GrupaKosze2 != RI_ZP.Cyvavo_GrupaKosze)
                {
                    Program.BazaMagazyn.Towary.PobierzTowary(out ITowarERP[] ww2, out opis, RodzajTowaruERP.KompletNajnizszegoPoziomu, RI_ZP.Cyvavo_GrupaKosze2);
                    ww = ww.Union(ww2).ToArray();
                }

                adBazaProdukcja.Encje.NormaProdukcji[] g = null;
                adBazaProdukcja.Encje.NormaProdukcji.Wczytaj_WgAktualna(out g, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, true, buf);

                Program.BazaMagazyn.CechyKontrahenta.PobierzCechyKontrahentow(out ICechaKontrahentaERP[] ck, out opis);
                Program.BazaMagazyn.SlownikiWlasne.PobierzSlownikiWlasne(out ISlownikWlasnyERP[] sw, out opis);
                // Loads the goods of every norm into the buffer up front; the loops below read
                // each one through buf.GetTowarGT.
                buf.ZaladujTowaryGTplus(g.Select(n => n.Id_Tw).ToArray());
                int masowyId = Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId;

                Microsoft.Office.Interop.Excel.Application xlApp = null;
                Workbooks wbks = null;
                Workbook wb = null;
                Worksheet xlWorkSheet = null;
                Worksheet xlWorkSheetSz = null;

                try
                {
                    xlApp = new Microsoft.Office.Interop.Excel.Application();
                    wbks = xlApp.Workbooks;
                    wb = wbks.Open(saveFileDialog.FileName);
                    // Excel interop collections are 1-based, so these are the second and fourth
                    // sheets of the template.
                    xlWorkSheet = wb.Worksheets[2];
                    xlWorkSheetSz = wb.Worksheets[4];

                    // One row per norm whose good is in the semi-product list. t1 covers columns
                    // A–F and t2 covers H–N, which leaves column G as the template has it.
                    object[,] t1 = new object[g.Where(n => pp.Count(p => p.Id == n.Id_Tw) > 0).Count(), 6];
                    object[,] t2 = new object[g.Where(n => pp.Count(p => p.Id == n.Id_Tw) > 0).Count(), 7];

                    int i = 0;
                    foreach (var n in g.Where(n => pp.Count(p => p.Id == n.Id_Tw) > 0).OrderBy(n => n.Id_Tw))
                    {
                        var tw = buf.GetTowarGT(n.Id_Tw);

                        try
                        {
                            // Shows the name of the contractor feature whose id is stored in Fk01,
                            // or an empty string when Fk01 is null or zero. If the lookup throws,
                            // for example because First finds no such id in ck, the catch also
                            // writes an empty string.
                            t1[i, 0] = tw.PolaRozszerzone != null && tw.PolaRozszerzone.Fk01 != null && tw.PolaRozszerzone.Fk01.Value.NaInt() != 0 ? ck.First(c => c.Id == tw.PolaRozszerzone.Fk01.Value).Nazwa : "";
                        }
                        catch (Exception)
                        {
                            t1[i, 0] = "";
                        }

                        t1[i, 1] = tw.Opis;
                        t1[i, 2] = tw.Nazwa;
                        t1[i, 3] = tw.Symbol;
                        t1[i, 4] = tw.Jm;
                        // Only the first component is exported. Goods without components leave
                        // this cell, and t2[i, 1], null, which Excel writes as empty.
                        if (tw.Skladniki.Count() > 0)
                            t1[i, 5] = tw.Skladniki[0].SkladnikKompletu.Symbol;

                        t2[i, 0] = tw.Masa;
                        if (tw.Skladniki.Count() > 0)
                            t2[i, 1] = tw.Skladniki[0].Ilosc;
                        if (tw.PolaRozszerzone != null && tw.PolaRozszerzone.Kwota06.NaDecimal() > 0)
                            t2[i, 2] = tw.PolaRozszerzone.Kwota06.NaDecimal();
                        else
                            t2[i, 2] = "";
                        // "TAK" if the good carries the feature whose id is the configured
                        // CechaMasowaId, otherwise "NIE".
                        t2[i, 3] = tw.Cechy.Count(c => c.CechaTowaru_Id == masowyId) == 0 ? "NIE" : "TAK";
                        t2[i, 4] = n.CzasSzykowania;
                        t2[i, 5] = n.CzasSprzatania;
                        // The first norm position's time is multiplied by 60 and rounded with
                        // Math.Round's default to-even rule: 0.25 gives 15, and 0.025 gives 1.5,
                        // which rounds to 2.
                        t2[i, 6] = Math.Round(n.PozycjeNormy[0].Czas * 60);
                        i++;
                    }

                    // Rows start at 2 under the header, so i rows end at row i + 1; three rows
                    // give A2:F4.
                    xlWorkSheet.Range["A2", "F" + (i + 1)].Value2 = t1;
                    xlWorkSheet.Range["H2", "N" + (i + 1)].Value2 = t2;

                    // t3 fills the 18 columns A–R. t4 fills the 105 columns T–DT (T is column 20,
                    // DT is 124), which is room for 35 component triples of name, symbol and
                    // quantity; column S is left untouched.
                    object[,] t3 = new object[g.Where(n => ww.Count(w => w.Id == n.Id_Tw) > 0).Count(), 18];
                    object[,] t4 = new object[g.Where(n => ww.Count(w => w.Id == n.Id_Tw) > 0).Count(), 105];
                    i = 0;
                    foreach (var n in g.Where(n => ww.Count(w => w.Id == n.Id_Tw) > 0).OrderBy(n => n.Id_Tw))
                    {
                        var tw = buf.GetTowarGT(n.Id_Tw);

                        t3[i, 0] = tw.Symbol;
                        t3[i, 1] = tw.SymbolUDostawcy;
                        // Same Fk01 lookup as for the semi-products but without a local catch, so
                        // a missing id ends the whole export in the outer catch with a message.
                        t3[i, 2] = tw.PolaRozszerzone != null && tw.PolaRozszerzone.Fk01 != null && tw.PolaRozszerzone.Fk01.Value.NaInt() != 0 ? ck.First(c => c.Id == tw.PolaRozszerzone.Fk01.Value).Nazwa : "";
                        t3[i, 3] = tw.Nazwa;
                        // Takes the first feature whose name starts with "Typ Projektu:" and
                        // strips the prefix "Typ Projektu: ", so "Typ Projektu: A1" becomes "A1";
                        // no such feature gives an empty string.
                        t3[i, 4] = tw.Cechy.Count(c => c.CechaTowaru.Nazwa.StartsWith("Typ Projektu:")) == 0 ? "" : tw.Cechy.First(c => c.CechaTowaru.Nazwa.StartsWith("Typ Projektu:")).CechaTowaru.Nazwa.Replace("Typ Projektu: ", "");
                        t3[i, 5] = tw.Wysokosc;
                        t3[i, 6] = "";
                        t3[i, 7] = tw.PolaRozszerzone != null && tw.PolaRozszerzone.Fk02 != null && tw.PolaRozszerzone.Fk02.Value.NaInt() != 0 ? sw.First(c => c.Id == tw.PolaRozszerzone.Fk02.Value).Nazwa : "";
                        t3[i, 8] = tw.PolaRozszerzone == null ? 0m : tw.PolaRozszerzone.Kwota01.NaDecimal();
                        // Conversion factor of the unit named exactly "paczka" with a positive
                        // factor; 0 when there is none.
                        t3[i, 9] = tw.JednostkiMiary.Count(j => j.NazwaJednMiary == "paczka" && j.Przelicznik > 0) == 0 ? 0m : tw.JednostkiMiary.First(j => j.NazwaJednMiary == "paczka" && j.Przelicznik > 0).Przelicznik;
                        t3[i, 10] = tw.PolaRozszerzone == null ? 0 : tw.PolaRozszerzone.Liczba01.NaInt();
                        t3[i, 11] = tw.PolaRozszerzone == null ? 0m : tw.PolaRozszerzone.Kwota02.NaDecimal();
                        t3[i, 12] = n.CzasSzykowania;
                        t3[i, 13] = n.CzasSprzatania;
                        t3[i, 14] = Math.Round(n.PozycjeNormy[0].Czas * 60);
                        t3[i, 15] = tw.Opis;
                        // Variant 1 is labelled "MEP" and every other variant number "Linia".
                        t3[i, 16] = n.WariantNumer == 1 ? "MEP" : "Linia";
                        t3[i, 17] = tw.Masa;

                        // Without own components the norm exports the good's bill of materials.
                        // With them it exports the norm's own component list, skipping entries
                        // with no TowarGT. Either way, triples fill t4 left to right from column
                        // T.
                        if (!n.SkladnikiWlasne)
                        {
                            int j = 0;
                            foreach (var s in tw.Skladniki)
                            {
                                t4[i, j] = s.SkladnikKompletu.Nazwa;
                                t4[i, j + 1] = s.SkladnikKompletu.Symbol;
                                t4[i, j + 2] = s.Ilosc;
                                j += 3;
                            }
                        }
                        else
                        {
                            int j = 0;
                            foreach (var s in n.SkladnikiNormy.Where(q => q.TowarGT != null))
                            {
                                t4[i, j] = s.TowarGT.Nazwa;
                                t4[i, j + 1] = s.TowarGT.Symbol;
                                t4[i, j + 2] = s.Ilosc;
                                j += 3;
                            }
                        }
                        i++;
                    }
                    // Both blocks span the same rows, so each basket's header columns and its
                    // component triples sit on one sheet row.
                    xlWorkSheetSz.Range["A2", "R" + (i + 1)].Value2 = t3;
                    xlWorkSheetSz.Range["T2", "DT" + (i + 1)].Value2 = t4;

                    MessageBox.Show("Szablon zapisany", "Szablon zapisany", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    // Any exception during filling ends up here, but the finally block below still
                    // saves the workbook, including whatever rows were already written.
                    MessageBox.Show("Błąd: " + ex.Message);
                }
                finally
                {
                    try
                    {
                        if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                            SplashScreenManager.CloseForm();
                    }
                    catch { }
                    // Saves in place, then closes with false so Close does not save again, and
                    // quits the Excel instance. Errors here are swallowed so cleanup never raises
                    // from the handler.
                    if (wb != null)
                    {
                        try
                        {
                            wb.Save();
                            wb.Close(false, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                            xlApp.Quit();
                        }
                        catch { }
                    }
                }
            }
        }

        #endregion
    }
}

/*
 * Refreshes the progress column of the assignment tree and can select one assignment node within a
 * branch. A refresh walks f_przydzialy from its root nodes through expanded branches. For each
 * node tagged with a Przydział it writes a 0–100 value to column 9, based on either worked time
 * against the norm or pallet quantity against Ilosc, depending on a general setting. Exceptions
 * are swallowed, so a failing node keeps its old value.
 */
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using DevExpress.XtraScheduler;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class Z_Harmonogram30 : System.Windows.Forms.UserControl, Kontrolki.IZakladkaNV
    {
        /// <summary>
        /// Searches only the direct children of tp. The first child whose Przydział has the same Id
        /// replaces the whole selection, and the loop stops there. With no match the selection
        /// stays as it was.
        /// </summary>
        private void ZaznaczNaGlaezi(DevExpress.XtraTreeList.Nodes.TreeListNode tp, adBazaProdukcja.Encje.Przydział doZaznaczenia)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode tn in tp.Nodes)
            {
                if (tn.Tag is adBazaProdukcja.Encje.Przydział)
                {
                    if (((adBazaProdukcja.Encje.Przydział)tn.Tag).Id == doZaznaczenia.Id)
                    {
                        tp.TreeList.Selection.Clear();
                        tn.Selected = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Visits at most four levels, and descends only into expanded nodes, so assignments in
        /// collapsed branches keep their previous value.
        /// </summary>
        private void OdswiezPaskiNaHarmonogramie()
        {
            try
            {
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode tn in f_przydzialy.Nodes)
                {
                    // Lets an exception in one root branch skip only that branch, not the
                    // remaining roots.
                    try
                    {
                        if (tn.Tag != null && tn.Tag is adBazaProdukcja.Encje.Przydział)
                            OdswiezPasekPostepu(tn);
                        if (tn.Expanded)
                        {
                            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode ltn in tn.Nodes)
                            {
                                if (ltn.Tag != null && ltn.Tag is adBazaProdukcja.Encje.Przydział)
                                    OdswiezPasekPostepu(ltn);

                                if (ltn.Expanded)
                                {
                                    foreach (DevExpress.XtraTreeList.Nodes.TreeListNode tee in ltn.Nodes)
                                    {
                                        if (tee.Tag != null && tee.Tag is adBazaProdukcja.Encje.Przydział)
                                            OdswiezPasekPostepu(tee);
                                        if (tee.Expanded)
                                        {
                                            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode etn in tee.Nodes)
                                            {
                                                if (etn.Tag != null && etn.Tag is adBazaProdukcja.Encje.Przydział)
                                                    OdswiezPasekPostepu(etn);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch { }
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes column 9 only for a non-piecework assignment in W_tolku or a piecework one in
        /// Akord_W_toku. Other statuses leave the cell untouched.
        /// </summary>
        private void OdswiezPasekPostepu(DevExpress.XtraTreeList.Nodes.TreeListNode tn)
        {
            try
            {
                bool pokazIloscGotowa = Ustawienia.Handler.ParametryOgolne.IloscGotowaHarmonogramu;

                adBazaProdukcja.Encje.Przydział pt = (adBazaProdukcja.Encje.Przydział)tn.Tag;
                pt.Palety = null;
                if (!pt.Akordowy && pt.StatusPrzydzialu == StatusPrzydzialu.W_tolku)
                {
                    // Closed blocks count Data_Do minus Data_Od, and open blocks count from
                    // Data_Od up to the server time. Blocks with Id of zero or less are ignored.
                    decimal czas = (decimal)(pt.Bloczki.Where(b => b.Id > 0 && b.Status == StatusBloczka.Zamknięty).Sum(b => (b.Data_Do - b.Data_Od).TotalSeconds))
                        + (decimal)(pt.Bloczki.Where(b => b.Id > 0 && b.Status == StatusBloczka.Otwarty).Sum(b => (Program.BazaProdukcji.CzasSerwera(false) - b.Data_Od).TotalSeconds));
                    // In time mode the value is 100 once the norm is reached, else a truncated
                    // percentage: 1800 s against 3600 s gives 50. Quantity mode caps at 100: 30 of
                    // 40 gives 75.
                    tn.SetValue(9, pokazIloscGotowa == false ? (czas >= pt.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji,pt.PasujeStanMaszyny) ? 100 : (int)(czas / pt.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji,pt.PasujeStanMaszyny) * 100)) : Math.Min(100, (decimal)pt.Palety.Sum(p => p.Ilosc) / pt.Ilosc * 100));
                }
                if (pt.Akordowy && pt.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku)
                {
                    // Uses time since DataStartu instead of blocks, with the norm floored at 1 s:
                    // 900 s elapsed against 3600 s gives 25.
                    tn.SetValue(9, pokazIloscGotowa == false ? Math.Min(100, (int)(((Program.BazaProdukcji.CzasSerwera(false) - pt.DataStartu).TotalSeconds) / (Math.Max(1,pt.CzasSekundyWgNormy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji,pt.PasujeStanMaszyny))) * 100)) : Math.Min(100, (decimal)pt.Palety.Sum(p => p.Ilosc) / pt.Ilosc * 100));
                }
            }
            catch { }
        }
    }
}

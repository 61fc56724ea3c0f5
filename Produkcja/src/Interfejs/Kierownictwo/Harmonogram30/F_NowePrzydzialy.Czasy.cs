/*
 * Fills three display fields with the start, stop and work time of an assignment. Start and stop
 * are the earliest Data_Od and latest Data_Do of its blocks. When a paired assignment is set, that
 * range widens to cover the paired blocks. In piecework mode the range shows dashes instead. Work
 * time comes from the production norm if one is set, otherwise from the order line's per-piece
 * time multiplied by quantity.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using system29 = System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using DevExpress.XtraEditors;
using adWspolne;
using zenmeLor;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraScheduler;
using DevExpress.XtraGrid.Views.Grid;
using adKontrolki.Layout;
using DevExpress.XtraPrinting;
using System.Drawing.Printing;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class F_NowePrzydzialy : Form
    {
        /// <summary>
        /// Reads only from prz and the settings, and writes f_start, f_stop and f_praca.
        /// </summary>
        private void OdswiezCzasy(Przydział prz)
        {
            if (f_akordowy.Value == false)
            {
                if (prz.Sparowany == null)
                {
                    // With no blocks, shows "-" when a workstation is set and its role is not
                    // Pracownik; a missing workstation falls to the error text.
                    f_start.Value = prz.Bloczki.Count() > 0 ? prz.Bloczki.OrderBy(b => b.Data_Od).Select(b => b.Data_Od).FirstOrDefault().ToString("dd.MM.yyyy HH\\:mm\\:ss") : (prz.StanowiskoPracownika != null && prz.StanowiskoPracownika.Rola != Rola.Pracownik) ? "-" : "(błąd wyznaczania)";
                    // Ordering ascending by Data_Do and taking the last element gives the latest
                    // end.
                    f_stop.Value = prz.Bloczki.Count() > 0 ? prz.Bloczki.OrderBy(b => b.Data_Do).Select(b => b.Data_Do).LastOrDefault().ToString("dd.MM.yyyy HH\\:mm\\:ss") : (prz.StanowiskoPracownika != null && prz.StanowiskoPracownika.Rola != Rola.Pracownik) ? "-" : "(błąd wyznaczania)";
                }
                else
                {
                    // Has no role check: empty own blocks show the error text unless the paired
                    // blocks overwrite it just below.
                    f_start.Value = prz.Bloczki.Count() > 0 ? prz.Bloczki.OrderBy(b => b.Data_Od).Select(b => b.Data_Od).FirstOrDefault().ToString("dd.MM.yyyy HH\\:mm\\:ss") : "(błąd wyznaczania)";
                    // Takes the earlier start of the pair, e.g. own 08:00 and paired 07:30 gives
                    // 07:30.
                    if (prz.Sparowany.Bloczki.Count() > 0)
                        if (prz.Bloczki.Count() == 0 || prz.Bloczki.OrderBy(b => b.Data_Od).Select(b => b.Data_Od).FirstOrDefault() > prz.Sparowany.Bloczki.OrderBy(b => b.Data_Od).Select(b => b.Data_Od).FirstOrDefault())
                            f_start.Value = prz.Sparowany.Bloczki.OrderBy(b => b.Data_Od).Select(b => b.Data_Od).FirstOrDefault().ToString("dd.MM.yyyy HH\\:mm\\:ss");
                    f_stop.Value = prz.Bloczki.Count() > 0 ? prz.Bloczki.OrderBy(b => b.Data_Do).Select(b => b.Data_Do).LastOrDefault().ToString("dd.MM.yyyy HH\\:mm\\:ss") : "(błąd wyznaczania)";
                    // Likewise keeps the later end, e.g. own 16:00 and paired 17:00 gives 17:00.
                    if (prz.Sparowany.Bloczki.Count() > 0)
                        if (prz.Bloczki.Count() == 0 || prz.Bloczki.OrderBy(b => b.Data_Do).Select(b => b.Data_Do).LastOrDefault() < prz.Sparowany.Bloczki.OrderBy(b => b.Data_Do).Select(b => b.Data_Do).LastOrDefault())
                            f_stop.Value = prz.Sparowany.Bloczki.OrderBy(b => b.Data_Do).Select(b => b.Data_Do).LastOrDefault().ToString("dd.MM.yyyy HH\\:mm\\:ss");
                }
            }
            else
            {
                f_start.Value = "-"; f_stop.Value = "-";
            }

            // A paired assignment counts only half of Ilosc in the work time.
            if (prz.Sparowany == null)
                f_praca.Value = prz.NormaProdukcji != null ? prz.NormaProdukcji.CzasPotrzebnySekundNaSzt(prz.Ilosc, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss() : (prz.PozycjaZlecenia.CzasJednejSztukiSekundy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) * prz.Ilosc).HHmmss();
            else
                f_praca.Value = prz.NormaProdukcji != null ? prz.NormaProdukcji.CzasPotrzebnySekundNaSzt(prz.Ilosc / 2, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji).HHmmss() : (prz.PozycjaZlecenia.CzasJednejSztukiSekundy(Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji) * (prz.Ilosc / 2)).HHmmss();
        }
    }
}

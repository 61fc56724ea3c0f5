using System.Windows.Forms;
using tordeTo.Encje;

namespace Produkcja.Interfejs.Kierownictwo.Asortyment
{
    /// <summary>
    /// Montaż kompletu z kartoteki towarów: otwiera okno montażu Montażysty
    /// (MontazystaZalneTec.MontazystaOkna.Montuj) na bazie ERP programu, jako użytkownik ERP
    /// powiązany z bieżącym operatorem. Bez wskazanego towaru najpierw pyta o komplet.
    /// </summary>
    public static class F_Montaz
    {
        public static bool PopUp(ITowarERP komplet)
        {
            if (komplet == null)
            {
                using (adKontrolkiADVv2.adWybierzTowar wt = new adKontrolkiADVv2.adWybierzTowar())
                {
                    if (wt.PopUp(RodzajTowaruERP.Komplet, 0, true) != DialogResult.OK || wt.Value_Towar == null) return false;
                    komplet = wt.Value_Towar;
                }
            }
            return MontazystaZalneTec.MontazystaOkna.Montuj("", Program.BazaMagazyn.PobierzConnectionStringMSSQL(), komplet.Id,
                Ustawienia.Handler.WybranyUżytkownik.IdSub);
        }
    }
}

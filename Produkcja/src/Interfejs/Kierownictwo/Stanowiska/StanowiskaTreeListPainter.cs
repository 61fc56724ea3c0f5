/*
 * Fills the background of tree rows whose node Tag is a Stanowisko, with a colour chosen from its
 * role. Kierownik and Brygadzista use their own role's palette, and BezRoli borrows the Pracownik
 * palette. Unselected rows get a half-transparent lightened colour. Selected rows get a different
 * lightening amount that is then darkened. Rows of other roles or with other tags are left to the
 * default fill.
 */
using DevExpress.Utils.Drawing;
using DevExpress.XtraTreeList.Painter;
using DevExpress.XtraTreeList.ViewInfo;
using Produkcja.Interfejs.Kontrolki;



using System.Drawing;



namespace Produkcja.Interfejs.Kierownictwo.Stanowiska
{
    public class StanowiskaTreeListPainter : TreeListPainter
    {
        protected override void FillRowBackground(RowInfo ri)
        {
            if (ri.Node.Tag != null && ri.Node.Tag is adBazaProdukcja.Encje.Stanowisko)
            {
                adBazaProdukcja.Encje.Stanowisko s = (adBazaProdukcja.Encje.Stanowisko)ri.Node.Tag;

                // Unselected rows: the lightened colour is given alpha 128, and BackColor2 set
                // equal to BackColor gives a flat fill with no gradient.
                if (!ri.Selected)
                {
                    if (s.Rola == adBazaProdukcja.Encje.Rola.Kierownik)
                    {
                        ((StyleObjectInfoArgs)ri).Appearance.BackColor = Color.FromArgb(128, Kolorystyka.RozjasnijKolor(Kolorystyka.KolorJasny(Kolorystyka.RolaNaKolorystyke(s.Rola)), 128));
                        ((StyleObjectInfoArgs)ri).Appearance.BackColor2 = ((StyleObjectInfoArgs)ri).Appearance.BackColor;
                    }

                    if (s.Rola == adBazaProdukcja.Encje.Rola.Brygadzista)
                    {
                        ((StyleObjectInfoArgs)ri).Appearance.BackColor = Color.FromArgb(128, Kolorystyka.RozjasnijKolor(Kolorystyka.KolorJasny(Kolorystyka.RolaNaKolorystyke(s.Rola)), 128));
                        ((StyleObjectInfoArgs)ri).Appearance.BackColor2 = ((StyleObjectInfoArgs)ri).Appearance.BackColor;
                    }

                    // A row without a role uses the Pracownik palette and passes 64 instead of 128
                    // to RozjasnijKolor.
                    if (s.Rola == adBazaProdukcja.Encje.Rola.BezRoli)
                    {
                        ((StyleObjectInfoArgs)ri).Appearance.BackColor = Color.FromArgb(128, Kolorystyka.RozjasnijKolor(Kolorystyka.KolorJasny(Kolorystyka.RolaNaKolorystyke(adBazaProdukcja.Encje.Rola.Pracownik)), 64));
                        ((StyleObjectInfoArgs)ri).Appearance.BackColor2 = ((StyleObjectInfoArgs)ri).Appearance.BackColor;
                    }
                }
                else
                {
                    // Selected rows pass 144 to RozjasnijKolor (80 for BezRoli), apply alpha 128,
                    // and then pass the result to PrzyciemnijKolor with 32, so a selected row
                    // differs from an unselected one.
                    if (s.Rola == adBazaProdukcja.Encje.Rola.Kierownik)
                    {
                        ((StyleObjectInfoArgs)ri).Appearance.BackColor = Kolorystyka.PrzyciemnijKolor(Color.FromArgb(128, Kolorystyka.RozjasnijKolor(Kolorystyka.KolorJasny(Kolorystyka.RolaNaKolorystyke(s.Rola)), 144)), 32);
                        ((StyleObjectInfoArgs)ri).Appearance.BackColor2 = ((StyleObjectInfoArgs)ri).Appearance.BackColor;
                    }

                    if (s.Rola == adBazaProdukcja.Encje.Rola.Brygadzista)
                    {
                        ((StyleObjectInfoArgs)ri).Appearance.BackColor = Kolorystyka.PrzyciemnijKolor(Color.FromArgb(128, Kolorystyka.RozjasnijKolor(Kolorystyka.KolorJasny(Kolorystyka.RolaNaKolorystyke(s.Rola)), 144)), 32);
                        ((StyleObjectInfoArgs)ri).Appearance.BackColor2 = ((StyleObjectInfoArgs)ri).Appearance.BackColor;
                    }

                    if (s.Rola == adBazaProdukcja.Encje.Rola.BezRoli)
                    {
                        ((StyleObjectInfoArgs)ri).Appearance.BackColor = Kolorystyka.PrzyciemnijKolor(Color.FromArgb(128, Kolorystyka.RozjasnijKolor(Kolorystyka.KolorJasny(Kolorystyka.RolaNaKolorystyke(adBazaProdukcja.Encje.Rola.Pracownik)), 80)), 32);
                        ((StyleObjectInfoArgs)ri).Appearance.BackColor2 = ((StyleObjectInfoArgs)ri).Appearance.BackColor;
                    }
                }
            }

            // Runs last because the base fill paints with ri's Appearance, so the colours must
            // already be set.
            base.FillRowBackground(ri);
        }
    }
}

/*
 * Describes one numbered day of a cycle and extends DzienPracyGT, whose Nazwa, RodzajDnia,
 * MinutDziennych and MinutNocnych are filled by EncjaZRow from sld_ columns. The owning
 * IKalendarzCyklERP is fetched by KalendarzCykl_Id and the day's IKalendarzGodzinaERP entries by
 * this day object, each through Baza on first read and then cached. KalendarzCyklGT.DzienWDniu
 * selects a day of this type by NrDniaWCyklu.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;

using tordeTo;
using tordeTo.Encje;
using InsERT;
using adWspolne;

namespace soldeRio.Encje
{
    [ComVisible(false)]
    public class KalendarzDzienGT : DzienPracyGT, IKalendarzDzienERP, IEncja
    {
        #region IKalendarzDzienERP Members

        private IKalendarzCyklERP kalendarzCykl;
        private IKalendarzGodzinaERP[] godziny;

        public override int Id { get; set; }

        public int NrDniaWCyklu { get; set; }

        public int KalendarzCykl_Id { get; private set; }

        public IKalendarzCyklERP KalendarzCykl
        {
            get
            {
                // With KalendarzCykl_Id 0 no lookup runs and null is returned. A failed lookup
                // drops the error text in bd and leaves the cache empty for a retry.
                if (kalendarzCykl == null && KalendarzCykl_Id != 0)
                {
                    string bd; IKalendarzCyklERP kalendarzCykl2;
                    if (Baza.KalendarzCykle.PobierzKalendarzCykl(out kalendarzCykl2, out bd, KalendarzCykl_Id))
                    {
                        kalendarzCykl = kalendarzCykl2;
                        return kalendarzCykl;
                    }
                    return null;
                }
                return kalendarzCykl;
            }
            set
            {
                kalendarzCykl = value;
                KalendarzCykl_Id = (value == null ? 0 : value.Id);
            }
        }

        public IKalendarzGodzinaERP[] Godziny
        {
            get
            {
                // The lookup is by this day object. A failure returns null and the next read tries
                // again, while assigning null forces a reload.
                if (godziny == null)
                {
                    string bd; IKalendarzGodzinaERP[] godziny2;
                    if (Baza.KalendarzGodziny.PobierzKalendarzGodziny(out godziny2, out bd, this))
                    {
                        godziny = godziny2;
                        return godziny;
                    }
                    return null;
                }
                return godziny;
            }
            set
            {
                godziny = value;
            }
        }

        public KalendarzDzienGT(IBazaERP erp, int _KalendarzCykl_Id)
            : base(erp)
        {
            KalendarzCykl_Id = _KalendarzCykl_Id;
        }

        public static IKalendarzDzienERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // Stored minute counts become TimeSpans: 480 in sld_IleDzienne gives MinutDziennych of
            // 8 hours, since minutes above 59 carry into hours.
            return new KalendarzDzienGT(bazaSubiekta, r["sld_IdCykl"].NaInt2())
            {
                Id = r["sld_Id"].NaInt2()
                ,
                NrDniaWCyklu = r["sld_Nr"].NaInt2()
                ,
                Nazwa = r["sld_Nazwa"].NaString2()
                ,
                RodzajDnia = (RodzajDniaERP)r["sld_Rodzaj"].NaInt2()
                ,
                MinutDziennych = new TimeSpan(0, r["sld_IleDzienne"].NaInt2(), 0)
                ,
                MinutNocnych = new TimeSpan(0, r["sld_IleNocne"].NaInt2(), 0)
            };
        }

        #endregion        
    }
}

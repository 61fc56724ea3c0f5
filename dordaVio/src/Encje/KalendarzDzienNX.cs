/*
 * Represents one day of a calendar cycle, adding to DzienPracyNX its position NrDniaWCyklu, a link
 * to the parent cycle, and its hour ranges. EncjaZRow fills the inherited name, kind, and day and
 * night amounts from the sld_ columns, turning minute counts into TimeSpan values. The parent
 * cycle (by id) and the hour ranges (by passing this day) are fetched through Baza on first read
 * and cached.
 */
using System;
using tordeTo.Encje;
using tordeTo;
using System.Data;
using adWspolne;

namespace dordaVio.Encje
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class KalendarzDzienNX : DzienPracyNX, IKalendarzDzienERP
    {		
        public override int Id { get; set; }
        public int NrDniaWCyklu { get; set; }
        /// <summary>
        /// Set only through the constructor and the KalendarzCykl setter, so it stays matched to
        /// the cached cycle.
        /// </summary>
        public int KalendarzCykl_Id { get; private set; }

        private IKalendarzCyklERP kalendarzCykl;
        /// <summary>
        /// A query runs only while nothing is cached and the id is nonzero. A failed query returns
        /// null and caches nothing, so the next read retries, and assigning null resets the id to
        /// 0.
        /// </summary>
        public IKalendarzCyklERP KalendarzCykl
        {
            get
            {
                if ((kalendarzCykl == null) && (KalendarzCykl_Id != 0))
                {
                    string blad;
                    IKalendarzCyklERP wynik;
                    if (Baza.KalendarzCykle.PobierzKalendarzCykl(out wynik, out blad, KalendarzCykl_Id))
                    {
                        kalendarzCykl = wynik;
                        return kalendarzCykl;
                    }
                    else
                        return null;
                }
                else
                    return kalendarzCykl;
            }
            set { kalendarzCykl = value; KalendarzCykl_Id = value == null ? 0 : value.Id; }
        }

		private IKalendarzGodzinaERP[] godziny;
		/// <summary>
		/// Loaded whenever the field is null, with no id check. A successful result is cached even
		/// when empty, a failure returns null and is retried on the next read, and setting null
		/// forces a reload.
		/// </summary>
		public IKalendarzGodzinaERP[] Godziny
        {
            get
            {
                if (godziny == null)
                {
                    string blad;
                    IKalendarzGodzinaERP[] wynik;
                    if (Baza.KalendarzGodziny.PobierzKalendarzGodziny(out wynik, out blad, this))
                    {
                        godziny = wynik;
                        return godziny;
                    }
                    else
                        return null;
                }
                else
                    return godziny;
            }
			set { godziny = value; }
        }

        public KalendarzDzienNX(IBazaERP erp, int _KalendarzCykl_Id)
            : base(erp)
        {
            KalendarzCykl_Id = _KalendarzCykl_Id;
        }

        public static IKalendarzDzienERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // sld_Nr becomes NrDniaWCyklu, the number KalendarzCyklNX.DzienWDniu matches on. The
            // day and night amounts are minutes, so an sld_IleDzienne of 480 becomes 08:00:00.
            return new KalendarzDzienNX(bazaSubiekta, r["sld_IdCykl"].NaInt())
            {
                Id = r["sld_Id"].NaInt(),
                NrDniaWCyklu = r["sld_Nr"].NaInt(),
                Nazwa = r["sld_Nazwa"].NaString(),
                RodzajDnia = (RodzajDniaERP)r["sld_Rodzaj"].NaInt(),
				MinutDziennych=new TimeSpan(0, r["sld_IleDzienne"].NaInt(), 0),
				MinutNocnych = new TimeSpan(0, r["sld_IleNocne"].NaInt(), 0),
            };
        }
    }
}

/*
 * Represents one hour range of a calendar day, inheriting PoraDnia, Od and Do from GodzinyPracyNX.
 * It links to its parent day by Dzien_Id, and the day is fetched through Baza.KalendarzDni on
 * first read and then cached.
 */
using System;
using tordeTo.Encje;
using tordeTo;
using adWspolne;
using System.Data;

namespace dordaVio.Encje
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class KalendarzGodzinaNX : GodzinyPracyNX, IKalendarzGodzinaERP
    {		
        public override int Id { get; set; }
        public int Dzien_Id { get; private set; }

        private IKalendarzDzienERP dzien;
        /// <summary>
        /// Queries only while nothing is cached and Dzien_Id is nonzero. A failure returns null
        /// uncached, so later reads retry, and setting null resets Dzien_Id to 0.
        /// </summary>
        public IKalendarzDzienERP Dzien
        {
            get
            {
                if ((dzien == null) && (Dzien_Id != 0))
                {
                    string blad;
                    IKalendarzDzienERP wynik;
                    if (Baza.KalendarzDni.PobierzKalendarzDzien(out wynik, out blad, Dzien_Id))
                    {
                        dzien = wynik;
                        return dzien;
                    }
                    else
                        return null;
                }
                else
                    return dzien;
            }
            set { dzien = value; Dzien_Id = value == null ? 0 : value.Id; }
        }

        public KalendarzGodzinaNX(IBazaERP erp, int _Dzien_Id)
			: base(erp)
        {
            Dzien_Id = _Dzien_Id;
        }

        public static IKalendarzGodzinaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // The slg_Od and slg_Do minute counts become TimeSpan values, so 1320 gives 22:00:00
            // and 1500 gives a span of one day and one hour.
            return new KalendarzGodzinaNX(bazaSubiekta, r["slg_IdDzien"].NaInt())
			{
				Id = r["slg_Id"].NaInt(),
				PoraDnia = (PoraDniaERP)r["slg_PoraDnia"].NaInt(),
				Od = new TimeSpan(0, r["slg_Od"].NaInt(), 0),
				Do = new TimeSpan(0, r["slg_Do"].NaInt(), 0)
			};
        }
    }
}

/*
 * Adds a link to its IKalendarzDzienERP on top of the PoraDnia, Od and Do fields inherited from
 * GodzinyPracyGT. EncjaZRow passes slg_IdDzien to the constructor and turns the slg_Od and slg_Do
 * minute counts into TimeSpans, so a stored 420 becomes 7 hours. The day object is loaded through
 * Baza by Dzien_Id on first read and then cached.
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
    public class KalendarzGodzinaGT : GodzinyPracyGT, IKalendarzGodzinaERP
    {
        #region IKalendarzGodzinaGT Members

        private IKalendarzDzienERP dzien;

        public override int Id { get; set; }

        public int Dzien_Id { get; private set; }

        public IKalendarzDzienERP Dzien
        {
            get
            {
                // Dzien_Id 0 returns null with no query. A failed lookup returns null, leaves the
                // field empty and is retried on the next read.
                if (dzien == null && Dzien_Id != 0)
                {
                    string bd; IKalendarzDzienERP dzien2;
                    if (Baza.KalendarzDni.PobierzKalendarzDzien(out dzien2, out bd, Dzien_Id))
                    {
                        dzien = dzien2;
                        return dzien;
                    }
                    return null;
                }
                return dzien;
            }
            set
            {
                dzien = value;
                // Assigning null resets Dzien_Id to 0, which stops later reads from querying.
                Dzien_Id = (value == null ? 0 : value.Id);
            }
        }

        public KalendarzGodzinaGT(IBazaERP erp, int _Dzien_Id)
            : base(erp)
        {
            Dzien_Id = _Dzien_Id;
        }

        public static IKalendarzGodzinaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new KalendarzGodzinaGT(bazaSubiekta, r["slg_IdDzien"].NaInt2())
            {
                Id = r["slg_Id"].NaInt2()
                ,
                PoraDnia = (PoraDniaERP)r["slg_PoraDnia"].NaInt2()
                ,
                Od = new TimeSpan(0, r["slg_Od"].NaInt2(), 0)
                ,
                Do = new TimeSpan(0, r["slg_Do"].NaInt2(), 0)
            };
        }

        #endregion        
    }
}

/*
 * Maps one database row of an exception-day hour range into an entity whose parent exception day
 * is fetched lazily. EncjaZRow passes the parent key to the constructor and fills the inherited
 * time fields. The KalendarzWyjatek getter loads the parent through the IBazaERP repository on
 * first read.
 */
using System;
using System.Runtime.InteropServices;
using System.Data;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace soldeRio.Encje
{
    /// <summary>
    /// GT-encja kalendarza wyjątku godziny - implementacja IKalendarzWyjatekGodzinaERP
    /// </summary>
    [ComVisible(false)]
    public class KalendarzWyjatekGodzinaGT : GodzinyPracyGT, IKalendarzWyjatekGodzinaERP
    {
        IKalendarzWyjatekERP kalendarzWyjatek;

        public override int Id { get; set; }

        /// <summary>
        /// A value of 0 means no parent; only the constructor and the KalendarzWyjatek setter
        /// change it.
        /// </summary>
        public int KalendarzWyjatek_Id { get; private set; }
        public IKalendarzWyjatekERP KalendarzWyjatek
        {
            get
            {
                // 0 (zero) oznacza, że encja ma wartość NULL

                if (kalendarzWyjatek == null && KalendarzWyjatek_Id != 0)
                {
                    string blad;
                    IKalendarzWyjatekERP _kalendarzWyjatek;

                    // A failed load discards the error text and caches nothing, so the query
                    // repeats on each read.
                    if (Baza.KalendarzWyjatki.PobierzKalendarzWyjatek(out _kalendarzWyjatek, out blad, KalendarzWyjatek_Id))
                    {
                        kalendarzWyjatek = _kalendarzWyjatek;
                        return kalendarzWyjatek;
                    }
                    else
                        return null;
                }
                else
                    return kalendarzWyjatek;
            }
            set
            {
                kalendarzWyjatek = value;
                // Clearing the object also zeroes the key, so the getter then returns null without
                // querying.
                KalendarzWyjatek_Id = value == null ? 0 : value.Id;
            }
        }

        public KalendarzWyjatekGodzinaGT(IBazaERP erp, int _KalendarzWyjatek_Id)
            : base(erp)
        {
            KalendarzWyjatek_Id = _KalendarzWyjatek_Id;
        }


        // Statyczna klasa fabryczna

        public static IKalendarzWyjatekGodzinaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // The stored minute counts become TimeSpans, so slwg_Od 450 becomes 07:30:00.
            return new KalendarzWyjatekGodzinaGT(bazaSubiekta, r["slwg_IdWyj"].NaInt2())
            {
                Id = r["slwg_Id"].NaInt2(),
                PoraDnia = (PoraDniaERP)r["slwg_PoraDnia"].NaInt2(),
                Od = new TimeSpan(0, r["slwg_Od"].NaInt2(), 0),
                Do = new TimeSpan(0, r["slwg_Do"].NaInt2(), 0)
            };
        }
    }
}

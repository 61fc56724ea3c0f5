/*
 * Represents one time range of an ECP record, inheriting PoraDnia, Od and Do from GodzinyPracyNX
 * and adding a link to its parent IEcpZapisERP. EncjaZRow keeps only the parent id, and the parent
 * record is fetched through Baza on the first read of EcpZapis, then cached.
 */
using System;
using tordeTo.Encje;
using tordeTo;
using System.Data;
using adWspolne;

namespace dordaVio.Encje
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public class EcpGodzinaNX : GodzinyPracyNX, IEcpGodzinaERP
    {	
        public override int Id { get; set; }
        public int EcpZapis_Id { get; private set; }
        
        private IEcpZapisERP ecpZapis;
        /// <summary>
        /// A query runs only while nothing is cached and EcpZapis_Id is nonzero. A failed query
        /// returns null and caches nothing, so the next read retries, and the text in blad is
        /// dropped. The setter keeps the id in step, with null resetting it to 0.
        /// </summary>
        public IEcpZapisERP EcpZapis
        {
            get
            {
                if ((ecpZapis == null) && (EcpZapis_Id != 0))
                {
                    string blad;
                    IEcpZapisERP wynik;
                    if (Baza.EcpZapisy.PobierzEcpZapis(out wynik, out blad, EcpZapis_Id))
                    {
                        ecpZapis = wynik;
                        return ecpZapis;
                    }
                    else
                        return null;
                }
                else
                    return ecpZapis;
            }
            set { ecpZapis = value; EcpZapis_Id = value == null ? 0 : value.Id; }
        }

		

        public EcpGodzinaNX(IBazaERP erp, int _EcpZapis_Id)
			: base(erp)
        {
            EcpZapis_Id = _EcpZapis_Id;
        }

        public static IEcpGodzinaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // Od and Do are stored as whole minutes, so a value of 450 becomes 07:30:00. PoraDnia
            // is a plain cast, so an unlisted integer gives an undefined enum value rather than an
            // exception.
            return new EcpGodzinaNX(bazaSubiekta, r["ecpg_IdZapis"].NaInt())
			{
				Id = r["ecpg_Id"].NaInt(),
				PoraDnia = (PoraDniaERP)r["ecpg_PoraDnia"].NaInt(),
				Od = new TimeSpan(0, r["ecpg_Od"].NaInt(), 0),
				Do = new TimeSpan(0, r["ecpg_Do"].NaInt(), 0),
            };
        }
    }
}

/*
 * Hour-range record tied to a parent ECP entry by id; it loads that entry lazily and builds itself
 * from a DataRow of minute columns.
 */
using tordeTo;
using tordeTo.Encje;
using System;
using System.Runtime.InteropServices;
using System.Data;
using adWspolne;

namespace soldeRio.Encje
{
    [ComVisible(false)]
    public class EcpGodzinaGT : GodzinyPracyGT, IEcpGodzinaERP
    {
        public override int Id { get; set; }
        public int EcpZapis_Id { get; private set; }

        private IEcpZapisERP ecpZapis;
        public IEcpZapisERP EcpZapis
        {
            get
            {
                // Loads only when nothing is cached and an id exists; the out argument writes into
                // the backing field, so later reads reuse it, and a failed load returns null.
                if (ecpZapis == null && EcpZapis_Id != 0)
                {
                    string komunikat;
                    return Baza.EcpZapisy.PobierzEcpZapis(out ecpZapis, out komunikat, EcpZapis_Id) ? ecpZapis : null;
                }
                else
                    return ecpZapis;
            }
            set
            {
                ecpZapis = value;
                // Keeps the id in step with the object; null resets it to 0, which stops the
                // getter from loading.
                EcpZapis_Id = value == null ? 0 : value.Id;
            }
        }

        public EcpGodzinaGT(IBazaERP erp, int _EcpZapis_Id) : base(erp)
        {
            EcpZapis_Id = _EcpZapis_Id;
        }

        public static IEcpGodzinaERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new EcpGodzinaGT(bazaSubiekta, r["ecpg_IdZapis"].NaInt2()) 
            {
                Id = r["ecpg_Id"].NaInt2(),
                PoraDnia = (PoraDniaERP)r["ecpg_PoraDnia"].NaInt2(),
                Od = new TimeSpan(0, r["ecpg_Od"].NaInt2(), 0),
                Do = new TimeSpan(0, r["ecpg_Do"].NaInt2(), 0)
            };
        }
    }
}

/*
 * Reads entries from SkladnikiKompletu, either all components of a given kit or every kit entry
 * that uses a given component, and turns each row into a SkladnikNX. Both queries convert the
 * stored quantity through the assortment unit converters. Repeated entry Ids are dropped before
 * the array is built. On success err is empty and true is returned; any exception leaves the array
 * null and puts the message in err.
 */
namespace dordaVio.Managery
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;
    using System.Runtime.InteropServices;
    using dordaVio;
    using dordaVio.Encje;
    using tordeTo;
    using tordeTo.Encje;
    using tordeTo.Managery;
    using adWspolne;

    [ComVisible(false)]
    public class SkladnikiNXMgr : MgrBazowy<SkladnikNX, ISkladnikERP>, ISkladnikiMgr
    {
        public SkladnikiNXMgr(IBazaERP erp)
            : base(erp)
        { }

        /// <summary>
        /// towar.Id is read inside the try, so a null towar comes back as false with the exception
        /// message instead of being thrown to the caller.
        /// </summary>
        public bool PobierzSkladniki(out ISkladnikERP[] skladniki, out string err, ITowarERP towar)
        {
            try
            {
                // kpl_Liczba converts Ilosc with Ilosc / LiczbaJednostkiPodrzednej *
                // LiczbaJednostkiNadrzednej. The converter is taken from the unit whose base
                // assortment is the component, with the entry's unit as the subordinate one. For
                // example, Ilosc 12 with a converter of 6 subordinate to 1 superior gives 12 / 6 *
                // 1 = 2. With no matching converter both factors fall back to 1, and Ilosc passes
                // through unchanged. A converter with LiczbaJednostkiPodrzednej 0 makes SQL Server
                // raise a divide-by-zero error, which the catch returns as false.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT s.Id AS kpl_Id
                        ,s.Komplet_Id AS kpl_IdKomplet
                        ,s.Skladnik_Id AS kpl_IdSkladnik
	                    ,(s.Ilosc / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1) AS kpl_Liczba
                        --,s.[Ilosc]
	                    --,s.[JednostkaMiaryAsortymentu_Id] AS jmP
	                    --,jmSkl.Id AS jmN
	                    --,ISNULL(pjm.LiczbaJednostkiNadrzednej,1) AS ljn
	                    --,ISNULL(pjm.LiczbaJednostkiPodrzednej,1) AS ljp
                    FROM [ModelDanychContainer].[SkladnikiKompletu] s
                    LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiarAsortymentow jmSkl ON jmSkl.AsortymentPodstawowej_Id = s.Skladnik_Id
                    LEFT OUTER JOIN [ModelDanychContainer].PrzelicznikiJednostekMiarAsortymentu pjm ON pjm.JednostkaNadrzedna_Id = jmSkl.Id AND pjm.JednostkaPodrzedna_Id = s.[JednostkaMiaryAsortymentu_Id]
                    WHERE s.Komplet_Id = @id",
                    new SqlParameter[] { new SqlParameter("@id", towar.Id) }, 10))
                {
                    if (dt != null)
                    {
                        var lista = new List<ISkladnikERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            // The unit join returns one row per unit whose
                            // AsortymentPodstawowej_Id is the component, so a single entry can
                            // appear several times. Only the first row for each kpl_Id is kept.
                            // Rows whose kpl_Id is 0 or less are skipped.
                            if (dr["kpl_Id"].NaInt() > 0 &&
                                lista.Any(x => x.Id == dr["kpl_Id"].NaInt()) == false)
                            {
                                var sk = SkladnikNX.EncjaZRow(dr, BazaERP);
                                // The caller's towar instance is attached as the kit of every
                                // component built here.
                                sk.Komplet = towar;
                                lista.Add(sk);
                            }
                        }
                        skladniki = lista.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        skladniki = null;
                        err = "PobierzSkladniki(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ee)
            {
                err = "PobierzSkladniki(): " + ee.Message;
                skladniki = null;
                return false;
            }
        }

        /// <summary>
        /// Runs the same query filtered on Skladnik_Id and returns every kit entry that contains
        /// the given component, with the same dedup by kpl_Id. Komplet is left unset on the
        /// results. The err texts use the PobierzSkladniki prefix.
        /// </summary>
        public bool PobierzSkladnikiPoIdSkladnika(out ISkladnikERP[] skladniki, out string err, int id_skladnika)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT s.Id AS kpl_Id
                        ,s.Komplet_Id AS kpl_IdKomplet
                        ,s.Skladnik_Id AS kpl_IdSkladnik
	                    ,(s.Ilosc / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1) AS kpl_Liczba
                        --,s.[Ilosc]
	                    --,s.[JednostkaMiaryAsortymentu_Id] AS jmP
	                    --,jmSkl.Id AS jmN
	                    --,ISNULL(pjm.LiczbaJednostkiNadrzednej,1) AS ljn
	                    --,ISNULL(pjm.LiczbaJednostkiPodrzednej,1) AS ljp
                    FROM [ModelDanychContainer].[SkladnikiKompletu] s
                    LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiarAsortymentow jmSkl ON jmSkl.AsortymentPodstawowej_Id = s.Skladnik_Id
                    LEFT OUTER JOIN [ModelDanychContainer].PrzelicznikiJednostekMiarAsortymentu pjm ON pjm.JednostkaNadrzedna_Id = jmSkl.Id AND pjm.JednostkaPodrzedna_Id = s.[JednostkaMiaryAsortymentu_Id]
                    WHERE s.Skladnik_Id = @id",
                    new SqlParameter[] { new SqlParameter("@id", id_skladnika) }, 10))
                {
                    if (dt != null)
                    {
                        var lista = new List<ISkladnikERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            if (dr["kpl_Id"].NaInt() > 0 &&
                                lista.Any(x => x.Id == dr["kpl_Id"].NaInt()) == false)
                            {
                                lista.Add(SkladnikNX.EncjaZRow(dr, BazaERP));
                            }
                        }
                        skladniki = lista.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        skladniki = null;
                        err = "PobierzSkladniki(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ee)
            {
                err = "PobierzSkladniki(): " + ee.Message;
                skladniki = null;
                return false;
            }
        }
    }
}

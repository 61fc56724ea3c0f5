/*
 * Reads warehouse movement rows from the dok_MagRuch table and turns each row into a movement
 * entity through DokMagRuchGT.EncjaZRow, looking them up by id, by document position, by parent
 * movement, by series or by delivery code. Every public method reports failure through a false
 * return and an err string instead of throwing, so callers must check the result before using the
 * out arrays. The bulk lookups split the id array with Pagination(10000), query each part through
 * a private helper and merge the parts. PobierzDyspozycje builds on the same rows to spread a
 * requested quantity over the movements that still have stock, in FIFO or LIFO order.
 * StanMagzynowySerii reports the remaining quantity per series and warehouse.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using tordeTo;
using System.Data.SqlClient;
using adWspolne;
using tordeTo.Encje;
using tordeTo.Managery;
using soldeRio.Encje;
using InsERT;

namespace soldeRio.Managery
{
    /// <summary>
    /// Movement manager that reads from dok_MagRuch. It builds DyspozycjaGT allocations, but no
    /// method here writes back to the database.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DokMagRuchGTMgr : MgrBazowy<DokMagRuchGT, IDokMagRuchERP>, IDokMagRuchMgr
    {
        /// <summary>
        /// Hands the ERP database object to the base class. No other setup is done here.
        /// </summary>
        public DokMagRuchGTMgr(IBazaERP erp)
            : base(erp)
        {

        }

        /// <summary>
        /// Loads a single movement by its mr_Id. The rodzaj argument takes no part in the query. On
        /// success err is empty; on any failure ruch is null and err starts with the method name
        /// and the id.
        /// </summary>
        public bool PobierzRuch(out IDokMagRuchERP ruch, out String err, int mr_id, RodzajDokMagRuchuERP rodzaj = RodzajDokMagRuchuERP.NONE)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                SELECT mr_Id
                        ,mr_DoId
                        ,mr_SeriaId
                        ,mr_PozId
                        ,mr_TowId
                        ,mr_MagId
                        ,mr_Data
                        ,mr_Ilosc
                        ,mr_Pozostalo
                        ,mr_Cena
                        ,mr_Termin
                    FROM dok_MagRuch
                    WHERE mr_Id = @id", new SqlParameter[] { new SqlParameter("@id", mr_id) }, 10))
                {
                    // Exactly one row is required. No row, or more than one, is reported as a
                    // failure with the "dt.Rows.Count != 1" message rather than returning an
                    // arbitrary row.
                    if (dt.Rows.Count == 1)
                    {
                        ruch = DokMagRuchGT.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    ruch = null;
                    err = "PobierzRuch(" + mr_id.NaString() + "): dt.Rows.Count != 1";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = "PobierzRuch(" + mr_id.NaString() + "): " + ex.Message;
                ruch = null;
                return false;
            }
        }

        /// <summary>
        /// Loads many movements by id. A null or empty array succeeds with an empty result and runs
        /// no query. Ids with no matching row are left out of the result and are not reported as an
        /// error.
        /// </summary>
        public bool PobierzRuchy(out IDokMagRuchERP[] ruchy, out String err, int[] ids)
        {
            if (ids == null || ids.Count() == 0)
            {
                err = "";
                ruchy = new IDokMagRuchERP[0];
                return true;
            }
            err = "";
            var ret = new List<IDokMagRuchERP>();
            // Each part is queried separately and the results are appended in the order of the
            // parts.
            foreach (var idsPart in ids.Pagination(10000))
            {
                IDokMagRuchERP[] retPart;

                // The first failing part ends the whole call. Rows already read from earlier parts
                // are discarded, ruchy becomes null, and err keeps the message from the failing
                // part.
                if (!PobierzRuchyPart(out retPart, out err, idsPart))
                {
                    ruchy = null;
                    return false;
                }

                ret.AddRange(retPart);
            }
            ruchy = ret.ToArray();
            return true;
        }

        /// <summary>
        /// Queries one part of the ids for PobierzRuchy. It repeats the empty-array check, so it
        /// also works when called directly with no ids.
        /// </summary>
        private bool PobierzRuchyPart(out IDokMagRuchERP[] ruchy, out String err, int[] ids)
        {
            if (ids == null || ids.Count() == 0)
            {
                err = "";
                ruchy = new IDokMagRuchERP[0];
                return true;
            }
            try
            {
                // The ids are written into the SQL text as an IN list of integers instead of being
                // passed as parameters, which is why null is passed for the parameter array. For
                // example, ids {5, 9} produce "WHERE mr_Id IN (5, 9)".
                using (DataTable dt = BazaSQL.Zapytanie(@"
                SELECT mr_Id
                        ,mr_DoId
                        ,mr_SeriaId
                        ,mr_PozId
                        ,mr_TowId
                        ,mr_MagId
                        ,mr_Data
                        ,mr_Ilosc
                        ,mr_Pozostalo
                        ,mr_Cena
                        ,mr_Termin
                    FROM dok_MagRuch
                    WHERE mr_Id IN (" + String.Join(", ", ids.Select(x => x.ToString()).ToArray()) + ")", null, 10))
                {
                    // An empty table still counts as success and yields an empty array; only a
                    // null table is reported as an error.
                    if (dt != null)
                    {
                        List<IDokMagRuchERP> ret = new List<IDokMagRuchERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            var ruch = DokMagRuchGT.EncjaZRow(r, BazaERP);

                            ret.Add(ruch);
                        }
                        ruchy = ret.ToArray();
                        err = "";
                        return true;
                    }
                    ruchy = null;
                    err = "PobierzRuchy(): dt == null";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = "PobierzRuchy(): " + ex.Message;
                ruchy = null;
                return false;
            }
        }

        /// <summary>
        /// Pobiera ruchy magazynowe dla pozycji dokumentu magazynowego
        /// </summary>
        /// <param name="ruchy"></param>
        /// <param name="err"></param>
        /// <param name="poz"></param>
        /// <returns></returns>
        public bool PobierzRuchyPozycji(out IDokMagRuchERP[] ruchy, out String err, IPozycjaDokumentuERP poz)
        {
            try
            {
                // Selects every movement whose mr_PozId equals poz.Id. If poz is null, reading
                // poz.Id throws inside the try, so the method returns false with the exception
                // message.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                SELECT mr_Id
                        ,mr_DoId
                        ,mr_SeriaId
                        ,mr_PozId
                        ,mr_TowId
                        ,mr_MagId
                        ,mr_Data
                        ,mr_Ilosc
                        ,mr_Pozostalo
                        ,mr_Cena
                        ,mr_Termin
                    FROM dok_MagRuch
                    WHERE mr_PozId = @id", new SqlParameter[] { new SqlParameter("@id", poz.Id) }, 10))
                {
                    if (dt != null)
                    {
                        List<IDokMagRuchERP> ret = new List<IDokMagRuchERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            var ruch = DokMagRuchGT.EncjaZRow(r, BazaERP);
                            // Each loaded movement gets the caller's position object as its
                            // PozycjaDokumentu. The caller therefore sees that same instance on
                            // every returned movement, without a second lookup.
                            ruch.PozycjaDokumentu = poz;

                            ret.Add(ruch);
                        }
                        ruchy = ret.ToArray();
                        err = "";
                        return true;
                    }
                    ruchy = null;
                    err = "PobierzRuchyPozycji(): dt == null";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = "PobierzRuchyPozycji(): " + ex.Message;
                ruchy = null;
                return false;
            }
        }

        /// <summary>
        /// Pobiera pod ruchy danego ruchu magazynowego w dokumencie magazynowym
        /// </summary>
        /// <param name="ruchy"></param>
        /// <param name="err"></param>
        /// <param name="nadRuch"></param>
        /// <returns></returns>
        public bool PobierzPodRuchyRuchu(out IDokMagRuchERP[] ruchy, out String err, IDokMagRuchERP nadRuch)
        {
            try
            {
                // Child movements are those whose mr_DoId points at the parent's Id.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                SELECT mr_Id
                        ,mr_DoId
                        ,mr_SeriaId
                        ,mr_PozId
                        ,mr_TowId
                        ,mr_MagId
                        ,mr_Data
                        ,mr_Ilosc
                        ,mr_Pozostalo
                        ,mr_Cena
                        ,mr_Termin
                    FROM dok_MagRuch
                    WHERE mr_DoId = @id", new SqlParameter[] { new SqlParameter("@id", nadRuch.Id) }, 10))
                {
                    if (dt != null)
                    {
                        List<IDokMagRuchERP> ret = new List<IDokMagRuchERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            var ruch = DokMagRuchGT.EncjaZRow(r, BazaERP);
                            // Links each child back to the parent instance that was passed in.
                            ruch.NadRuch = nadRuch;

                            ret.Add(ruch);
                        }
                        ruchy = ret.ToArray();
                        err = "";

                        return true;
                    }
                    ruchy = null;
                    err = "PobierzPodRuchyRuchu(): dt == null";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = "PobierzPodRuchyRuchu(): " + ex.Message;
                ruchy = null;
                return false;
            }
        }

        /// <summary>
        /// Pobiera ruchy magazynowe należące do serii danego ruchu magazynowego
        /// </summary>
        /// <param name="ruchy"></param>
        /// <param name="err"></param>
        /// <param name="nadRuch"></param>
        /// <returns></returns>
        public bool PobierzSerieRuchu(out IDokMagRuchERP[] ruchy, out String err, IDokMagRuchERP nadRuch)
        {
            try
            {
                // Matches on the parent's SeriaId, not on its Id. Unlike PobierzPodRuchyRuchu, the
                // returned movements do not get NadRuch set.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                SELECT mr_Id
                        ,mr_DoId
                        ,mr_SeriaId
                        ,mr_PozId
                        ,mr_TowId
                        ,mr_MagId
                        ,mr_Data
                        ,mr_Ilosc
                        ,mr_Pozostalo
                        ,mr_Cena
                        ,mr_Termin
                    FROM dok_MagRuch
                    WHERE mr_SeriaId = @id", new SqlParameter[] { new SqlParameter("@id", nadRuch.SeriaId) }, 10))
                {
                    if (dt != null)
                    {
                        List<IDokMagRuchERP> ret = new List<IDokMagRuchERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            var ruch = DokMagRuchGT.EncjaZRow(r, BazaERP);

                            ret.Add(ruch);
                        }
                        ruchy = ret.ToArray();
                        err = "";

                        return true;
                    }
                    ruchy = null;
                    err = "PobierzPodRuchyRuchu(): dt == null";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = "PobierzPodRuchyRuchu(): " + ex.Message;
                ruchy = null;
                return false;
            }
        }

        /// <summary>
        /// Finds movements by delivery code. The code is the serial number stored on the document
        /// position of the series' head movement. The comparison is case sensitive and uses exact
        /// string equality.
        /// </summary>
        public bool PobierzRuchyKoduDostawy(out IDokMagRuchERP[] ruchy, out String err, String kodDostawy)
        {
            try
            {
                // Each movement is joined to the movement named by its mr_SeriaId, and that
                // movement is joined to its dok_Pozycja row. Movements with no series, or whose
                // series has no position, produce NULL in ob_NumerSeryjny. An equality test
                // against NULL is never true, so those movements are never returned.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                SELECT mr.mr_Id
                        ,mr.mr_DoId
                        ,mr.mr_SeriaId
                        ,mr.mr_PozId
                        ,mr.mr_TowId
                        ,mr.mr_MagId
                        ,mr.mr_Data
                        ,mr.mr_Ilosc
                        ,mr.mr_Pozostalo
                        ,mr.mr_Cena
                        ,mr.mr_Termin
                    FROM dok_MagRuch mr
                    LEFT OUTER JOIN dok_MagRuch mr2 ON mr2.mr_Id = mr.mr_SeriaId
                    LEFT OUTER JOIN dok_Pozycja poz ON poz.ob_Id = mr2.mr_PozId
                    WHERE poz.ob_NumerSeryjny COLLATE Polish_CS_AS = @ns", new SqlParameter[] { new SqlParameter("@ns", kodDostawy) }, 10))
                {
                    if (dt != null)
                    {
                        List<IDokMagRuchERP> ret = new List<IDokMagRuchERP>();
                        foreach (DataRow r in dt.Rows)
                        {
                            var ruch = DokMagRuchGT.EncjaZRow(r, BazaERP);

                            ret.Add(ruch);
                        }
                        ruchy = ret.ToArray();
                        err = "";

                        return true;
                    }
                    ruchy = null;
                    err = "PobierzPodRuchyKoduDostawy(): dt == null";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = "PobierzPodRuchyKoduDostawy(): " + ex.Message;
                ruchy = null;
                return false;
            }
        }

        /// <summary>
        /// Pobiera dyspozycje do potencjalnego wykonania. Funkcja ignoruje fakt, czy dany ruch przychodowy pochodzi z paczki czy z pojedynczych towarów
        /// </summary>
        /// <param name="dyspozycje"></param>
        /// <param name="err"></param>
        /// <param name="towarId"></param>
        /// <param name="kodDostawy"></param>
        /// <param name="iloscDysponowana"></param>
        /// <param name="magazynId"></param>
        /// <param name="kolejnosc"></param>
        /// <param name="kodUniwersalny"></param>
        /// <returns></returns>
        public bool PobierzDyspozycje(out IDyspozycjaERP[] dyspozycje, out String err, out Boolean zabraklo, Int32 towarId, String kodDostawy, Decimal iloscDysponowana, Int32 magazynId, KolejnoscDyspozycjiERP kolejnosc = KolejnoscDyspozycjiERP.FIFO, String kodUniwersalny = "")
        {
            try
            {
                // The branch is chosen by the universal package code. If it is empty, or equal to
                // the delivery code after trimming, only the delivery code is queried. Otherwise
                // the second branch queries both codes. A null kodDostawy or kodUniwersalny throws
                // here and ends in the catch block.
                if (kodUniwersalny == "" || kodDostawy.Trim() == kodUniwersalny.Trim())
                {
                    // ISNULL turns a missing serial number into an empty string. This means an
                    // empty delivery code matches movements whose series has no position or no
                    // serial number. The rows are also limited to the given product and warehouse.
                    using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT mr.mr_Id
                        ,mr.mr_DoId
                        ,mr.mr_SeriaId
                        ,mr.mr_PozId
                        ,mr.mr_TowId
                        ,mr.mr_MagId
                        ,mr.mr_Data
                        ,mr.mr_Ilosc
                        ,mr.mr_Pozostalo
                        ,mr.mr_Cena
                        ,mr.mr_Termin
	                    ,ISNULL(poz.ob_NumerSeryjny, '') AS kod
                    FROM dok_MagRuch mr
                    LEFT OUTER JOIN dok_MagRuch mr2 ON mr2.mr_Id = mr.mr_SeriaId
                    LEFT OUTER JOIN dok_Pozycja poz ON poz.ob_Id = mr2.mr_PozId
                    WHERE ISNULL(poz.ob_NumerSeryjny, '') COLLATE Polish_CS_AS = @ns AND mr.mr_TowId = @twId AND mr.mr_MagId = @magId", new SqlParameter[] { new SqlParameter("@ns", kodDostawy)
                        , new SqlParameter("@twId", towarId)
                        , new SqlParameter("@magId", magazynId) }, 10))
                    {
                        if (dt != null)
                        {
                            List<IDokMagRuchERP> ruchy = new List<IDokMagRuchERP>();
                            List<IDokMagRuchERP> dostawyNadrzedne = new List<IDokMagRuchERP>();
                            foreach (DataRow r in dt.Rows)
                            {
                                // Rows are filtered again in memory by comparing trimmed codes.
                                // This keeps only the rows for the delivery code, and in the
                                // second branch it separates them from the universal-code rows.
                                if (r["kod"].NaString().Trim() == kodDostawy.Trim())
                                {
                                    var ruch = DokMagRuchGT.EncjaZRow(r, BazaERP);

                                    ruchy.Add(ruch);
                                }
                            }
                            // In this branch the condition can never hold, because the branch is
                            // entered only when the universal code is empty or trims to the
                            // delivery code. As a result, dostawyNadrzedne stays empty here.
                            if (kodUniwersalny.Trim() != "" && kodDostawy.Trim() != kodUniwersalny.Trim())
                            {
                                foreach (DataRow r in dt.Rows)
                                {
                                    if (r["kod"].NaString().Trim() == kodUniwersalny.Trim())
                                    {
                                        var ruch = DokMagRuchGT.EncjaZRow(r, BazaERP);

                                        dostawyNadrzedne.Add(ruch);
                                    }
                                }
                            }

                            // Only movements with Pozostalo above zero are kept. Rows for the
                            // delivery code always come before universal-code rows, and within
                            // each group they are sorted by Id: ascending for FIFO, descending for
                            // LIFO. Any other kolejnosc value adds nothing, so the request then
                            // runs short unless the requested quantity is zero.
                            var ret = new List<IDokMagRuchERP>();
                            if (kolejnosc == KolejnoscDyspozycjiERP.FIFO) ret.AddRange(ruchy.Where(r => r.Pozostalo > 0M).OrderBy(r => r.Id).ToArray());
                            if (kolejnosc == KolejnoscDyspozycjiERP.LIFO) ret.AddRange(ruchy.Where(r => r.Pozostalo > 0M).OrderByDescending(r => r.Id).ToArray());

                            if (kolejnosc == KolejnoscDyspozycjiERP.FIFO) ret.AddRange(dostawyNadrzedne.Where(r => r.Pozostalo > 0M).OrderBy(r => r.Id).ToArray());
                            if (kolejnosc == KolejnoscDyspozycjiERP.LIFO) ret.AddRange(dostawyNadrzedne.Where(r => r.Pozostalo > 0M).OrderByDescending(r => r.Id).ToArray());

                            var retMagRuchy = ret.ToArray();

                            // This first shortage flag compares total available stock with the
                            // request. On every successful path it is set again from qtyLeft after
                            // the allocation loop.
                            if (retMagRuchy.Sum(r => r.Pozostalo) < iloscDysponowana) zabraklo = true;
                            else zabraklo = false;

                            var disps = new List<IDyspozycjaERP>();
                            var qtyLeft = iloscDysponowana;

                            // Allocation is greedy: each movement gives all of its remaining stock
                            // until one can cover what is left. For example, a request of 7
                            // against Pozostalo 5 and 3 gives 5 from the first and 2 from the
                            // second. The loop then stops with qtyLeft at 0.
                            foreach (DokMagRuchGT ruch in retMagRuchy)
                            {
                                // Once a movement can cover the rest, it receives exactly qtyLeft
                                // and the loop ends. Later movements therefore get no allocation
                                // at all, not even zero-quantity entries.
                                if (ruch.Pozostalo >= qtyLeft)
                                {
                                    disps.Add(new DyspozycjaGT() { DokMagRuch = ruch, Zadysponowane = qtyLeft });
                                    qtyLeft = 0;
                                    break;
                                }

                                disps.Add(new DyspozycjaGT() { DokMagRuch = ruch, Zadysponowane = ruch.Pozostalo });
                                qtyLeft -= ruch.Pozostalo;
                            }

                            // Every part of the request was allocated. A request of 0 also lands
                            // here: the first movement gets a zero allocation, and with no
                            // movements the list is simply empty.
                            if (qtyLeft == 0)
                            {
                                dyspozycje = disps.ToArray();
                                err = "";
                                zabraklo = false;
                                return true;
                            }

                            // Zabrakło towaru
                            dyspozycje = disps.ToArray();
                            err = "";
                            zabraklo = true;
                            return true;

                        }
                        // zabraklo must be assigned on every exit because it is an out parameter.
                        // On errors it is false, so callers must check the return value before
                        // reading it.
                        dyspozycje = null;
                        err = "PobierzDyspozycje(): dt == null";
                        zabraklo = false;
                        return false;
                    }
                }
                else
                {
                    /* W tej sytuacji zarówno dane konfekcjonowanie jak i towar uatrakcyjniający pochodzi od uniwersalnego kodu opakowania */

                    using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT mr.mr_Id
                        ,mr.mr_DoId
                        ,mr.mr_SeriaId
                        ,mr.mr_PozId
                        ,mr.mr_TowId
                        ,mr.mr_MagId
                        ,mr.mr_Data
                        ,mr.mr_Ilosc
                        ,mr.mr_Pozostalo
                        ,mr.mr_Cena
                        ,mr.mr_Termin
	                    ,ISNULL(poz.ob_NumerSeryjny, '') AS kod
                    FROM dok_MagRuch mr
                    LEFT OUTER JOIN dok_MagRuch mr2 ON mr2.mr_Id = mr.mr_SeriaId
                    LEFT OUTER JOIN dok_Pozycja poz ON poz.ob_Id = mr2.mr_PozId
                    WHERE (ISNULL(poz.ob_NumerSeryjny, '') COLLATE Polish_CS_AS = @ns OR ISNULL(poz.ob_NumerSeryjny, '') COLLATE Polish_CS_AS = @ns2)
	                    AND mr.mr_TowId = @twId AND mr.mr_MagId = @magId", new SqlParameter[] { new SqlParameter("@ns", kodDostawy)
                        , new SqlParameter("@ns2", kodUniwersalny)
                        , new SqlParameter("@twId", towarId)
                        , new SqlParameter("@magId", magazynId) }, 10))
                    {
                        // In this branch the universal code is non-empty and differs from the
                        // delivery code. The query fetches rows for either code, and the same
                        // in-memory split, ordering and greedy allocation as the first branch then
                        // run on them.
                        if (dt != null)
                        {
                            List<IDokMagRuchERP> ruchy = new List<IDokMagRuchERP>();
                            /* Wypakowywanie pojedyncze */
                            List<IDokMagRuchERP> dostawyNadrzedne = new List<IDokMagRuchERP>();
                            /* Towar uatrakcyjniający z opakowania */
                            foreach (DataRow r in dt.Rows)
                            {
                                if (r["kod"].NaString().Trim() == kodDostawy.Trim())
                                {
                                    var ruch = DokMagRuchGT.EncjaZRow(r, BazaERP);
                                    ruchy.Add(ruch);
                                }
                            }
                            // Here the condition is false only if the universal code is made of
                            // whitespace alone. In that case the universal-code rows are dropped
                            // and only delivery-code rows are allocated.
                            if (kodUniwersalny.Trim() != "" && kodDostawy.Trim() != kodUniwersalny.Trim())
                            {
                                foreach (DataRow r in dt.Rows)
                                {
                                    if (r["kod"].NaString().Trim() == kodUniwersalny.Trim())
                                    {
                                        var ruch = DokMagRuchGT.EncjaZRow(r, BazaERP);
                                        dostawyNadrzedne.Add(ruch);
                                    }
                                }
                            }

                            // Individually unpacked stock, matched by the delivery code, is used
                            // up before any stock taken from the universal package. This holds in
                            // both FIFO and LIFO order.
                            var ret = new List<IDokMagRuchERP>();
                            if (kolejnosc == KolejnoscDyspozycjiERP.FIFO) ret.AddRange(ruchy.Where(r => r.Pozostalo > 0M).OrderBy(r => r.Id).ToArray());
                            if (kolejnosc == KolejnoscDyspozycjiERP.LIFO) ret.AddRange(ruchy.Where(r => r.Pozostalo > 0M).OrderByDescending(r => r.Id).ToArray());

                            if (kolejnosc == KolejnoscDyspozycjiERP.FIFO) ret.AddRange(dostawyNadrzedne.Where(r => r.Pozostalo > 0M).OrderBy(r => r.Id).ToArray());
                            if (kolejnosc == KolejnoscDyspozycjiERP.LIFO) ret.AddRange(dostawyNadrzedne.Where(r => r.Pozostalo > 0M).OrderByDescending(r => r.Id).ToArray());

                            var retMagRuchy = ret.ToArray();

                            if (retMagRuchy.Sum(r => r.Pozostalo) < iloscDysponowana) zabraklo = true;
                            else zabraklo = false;

                            var disps = new List<IDyspozycjaERP>();
                            var qtyLeft = iloscDysponowana;

                            // The same greedy loop as in the first branch. For example, with
                            // delivery-code stock 2 and universal stock 4, a request of 5 takes 2
                            // and then 3.
                            foreach (DokMagRuchGT ruch in retMagRuchy)
                            {
                                if (ruch.Pozostalo >= qtyLeft)
                                {
                                    disps.Add(new DyspozycjaGT() { DokMagRuch = ruch, Zadysponowane = qtyLeft });
                                    qtyLeft = 0;
                                    break;
                                }

                                disps.Add(new DyspozycjaGT() { DokMagRuch = ruch, Zadysponowane = ruch.Pozostalo });
                                qtyLeft -= ruch.Pozostalo;
                            }

                            // Success requires the full quantity to be allocated; otherwise
                            // zabraklo is true and the partial list is still returned with true.
                            if (qtyLeft == 0)
                            {
                                dyspozycje = disps.ToArray();
                                err = "";
                                zabraklo = false;
                                return true;
                            }

                            dyspozycje = disps.ToArray();
                            err = "";
                            zabraklo = true;
                            return true;

                        }
                        dyspozycje = null;
                        err = "PobierzDyspozycje(): dt == null";
                        zabraklo = false;
                        return false;
                    }

                }

            }
            catch (Exception ex)
            {
                // Any exception ends with null allocations, zabraklo false and the exception
                // message in err.
                err = "PobierzDyspozycje(): " + ex.Message;
                dyspozycje = null;
                zabraklo = false;
                return false;
            }
        }

        /// <summary>
        /// Returns one tuple per movement row in the series that has a warehouse: series id,
        /// warehouse id and that row's remaining quantity. Rows are not summed, so a series with
        /// two rows in the same warehouse gives two tuples.
        /// </summary>
        public bool StanMagzynowySerii(out Tuple2<Int32, Int32, Decimal>[] stanMag, out String err, Int32 seriaId)
        {
            try
            {
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT mr_Pozostalo AS Pozostalo, mr_MagId
                    FROM dok_MagRuch
                    WHERE mr_MagId IS NOT NULL AND mr_SeriaId = @seriaId", new SqlParameter[] { new SqlParameter("@seriaId", seriaId) }, 10))
                {
                    if (dt != null && dt.Rows.Count >= 0)
                    {
                        var ret = new List<Tuple2<Int32, Int32, Decimal>>();

                        // A series with no rows that have a warehouse still gets one tuple, with
                        // warehouse id 0 and quantity 0. Callers therefore always receive at least
                        // one entry on success.
                        if (dt.Rows.Count < 1)
                        {
                            stanMag = new Tuple2<Int32, Int32, Decimal>[] { new Tuple2<Int32, Int32, decimal>(seriaId, 0, 0M) };
                            err = "";
                            return true;
                        }

                        foreach (DataRow r in dt.Rows)
                        {
                            ret.Add(new Tuple2<int, int, decimal>(seriaId, r["mr_MagId"].NaInt(), r["Pozostalo"].NaDecimal()));
                        }
                        err = "";
                        stanMag = ret.ToArray();
                        return true;
                    }
                    stanMag = null;
                    err = "StanMagzynowySerii(): dt == null";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = "StanMagzynowySerii(): " + ex.Message;
                stanMag = null;
                return false;
            }
        }

        /// <summary>
        /// Bulk form of the series stock lookup. It uses the same paging and stop-on-first-failure
        /// rule as PobierzRuchy. Series that have no rows with a warehouse are simply missing from
        /// the result; there is no zero placeholder as in the single-series overload.
        /// </summary>
        public Boolean StanMagzynowySerii(out Tuple2<Int32, Int32, Decimal>[] stany, out String err, Int32[] ids)
        {
            if (ids == null || ids.Count() == 0)
            {
                err = "";
                stany = new Tuple2<int, int, decimal>[0];
                return true;
            }
            err = "";
            var ret = new List<Tuple2<Int32, Int32, Decimal>>();
            foreach (var idsPart in ids.Pagination(10000))
            {
                Tuple2<Int32, Int32, Decimal>[] retPart;

                if (!StanMagzynowySeriiPart(out retPart, out err, idsPart))
                {
                    stany = null;
                    return false;
                }

                ret.AddRange(retPart);
            }
            stany = ret.ToArray();
            return true;

        }

        /// <summary>
        /// Queries one part of the series ids for the bulk overload. An empty part succeeds without
        /// running a query.
        /// </summary>
        private Boolean StanMagzynowySeriiPart(out Tuple2<Int32, Int32, Decimal>[] stany, out String err, Int32[] ids)
        {
            if (ids == null || ids.Count() == 0)
            {
                stany = new Tuple2<Int32, Int32, Decimal>[0];
                err = "";
                return true;
            }
            try
            {
                // Series ids are written into an IN list in the SQL text. Each tuple carries the
                // series id read from its own row, so the caller can group results across series
                // and parts.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT mr_SeriaId, mr_MagId, mr_Pozostalo AS Pozostalo
                    FROM dok_MagRuch
                    WHERE mr_MagId IS NOT NULL AND mr_SeriaId IN (" + String.Join(", ", ids.Select(x => x.ToString()).ToArray()) + ")", null, 10))
                {
                    if (dt != null)
                    {
                        var ret = new List<Tuple2<Int32, Int32, Decimal>>();

                        foreach (DataRow r in dt.Rows)
                        {
                            ret.Add(new Tuple2<int, int, decimal>(r["mr_SeriaId"].NaInt(), r["mr_MagId"].NaInt(), r["Pozostalo"].NaDecimal()));
                        }
                        stany = ret.ToArray();
                        err = "";
                        return true;
                    }
                    stany = null;
                    err = "StanMagzynowySerii(): dt == null";
                    return false;
                }
            }
            catch (Exception ex)
            {
                err = "StanMagzynowySerii(): " + ex.Message;
                stany = null;
                return false;
            }
        }
    }
}

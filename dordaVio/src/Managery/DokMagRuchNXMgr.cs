/*
 * Reads warehouse stock movements from the Przychody and Rozchody tables with raw SQL and turns
 * each result row into a DokMagRuchNX through EncjaZRow. All the queries share one projection.
 * Receipt rows get Rodzaj 1, a unit-converted price, and a remaining quantity equal to their own
 * Ilosc minus every Rozchody row that draws on them in the same Magazyn. Issue rows get Rodzaj -1
 * and a remaining quantity equal to their own Ilosc. The lookups differ only in the WHERE filter
 * (movement id, batch, position, parent movement, specification number), while PobierzDyspozycje
 * walks the receipts it finds in FIFO or LIFO order to split a requested quantity across them, and
 * the two StanMagzynowySerii overloads reduce the receipt projection to (series, warehouse,
 * remaining) triples. Each method wraps its query in try/catch and reports a failure as false plus
 * a message in err instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using adWspolne;
using dordaVio.Encje;

namespace dordaVio.Managery
{
    /// <summary>
    /// Implements IDokMagRuchMgr by building movement entities directly from SQL rows, and
    /// ComVisible(false) keeps the type out of COM exposure. It has no fields of its own: every
    /// query goes through base.BazaSQL, and this.BazaERP is handed to each EncjaZRow call.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class DokMagRuchNXMgr : tordeTo.Managery.MgrBazowy<DokMagRuchNX, tordeTo.Encje.IDokMagRuchERP>, tordeTo.Managery.IDokMagRuchMgr
    {
        /// <summary>
        /// The erp handle goes only to MgrBazowy, so BazaSQL and BazaERP, which every method below
        /// uses, come from that base.
        /// </summary>
        public DokMagRuchNXMgr(tordeTo.IBazaERP erp)
            : base(erp)
        {
        }

        #region IDokMagRuchMgr members

        /// <summary>
        /// Loads one movement by id. Receipt ids and issue ids are separate key spaces, so rodzaj
        /// picks the table to search: Przychod reads Przychody,
        /// PoczatekSerii reads Przychody by batch, and any other value reads Rozchody.
        /// Returns false with a message when no row or more than one row matches, or when the query
        /// throws.
        /// </summary>
        public bool PobierzRuch(out tordeTo.Encje.IDokMagRuchERP ruch, out string err, Int32 mr_id, tordeTo.Encje.RodzajDokMagRuchuERP rodzaj)
        {
            // The SQL calls and entity building all sit inside this try, so any exception becomes
            // a false return with ruch set to null and err holding the id and e.Message.
            try
            {
                // Przychod branch: the filter is the receipt's own Id, so at most one base row
                // exists, although the LEFT JOINs can still repeat it.
                if (rodzaj == tordeTo.Encje.RodzajDokMagRuchuERP.Przychod)
                {
                    // Receipt projection, repeated with small changes in the later queries.
                    // mr_PozId prefers the position reached through Zwroty (poz2) and falls back
                    // to the specification's position (poz). mr_Cena divides Cena_NettoPoRabacie
                    // by (1/LiczbaJednostkiPodrzednej)*LiczbaJednostkiNadrzednej. With no matching
                    // pjm row both ISNULLs give 1 and the price passes unchanged; with 12 and 1
                    // the divisor is 1/12, so 2.00 becomes 24.00. mr_Pozostalo is Ilosc minus the
                    // summed Ilosc of Rozchody pointing at this receipt in the same Magazyn: 100
                    // received, with 30 and 25 issued there, gives 45.
                    using (DataTable dt = base.BazaSQL.Zapytanie(@"
                    SELECT 
	                    ISNULL(poz2.Id, poz.Id) AS mr_PozId
	                    ,r.PrzychodPierwotny_Id AS mr_DoId
	                    ,r.Asortyment_Id AS mr_TowId
	                    ,r.Magazyn_Id AS mr_MagId
	                    ,r.Id AS mr_Id
	                    ,1 AS Rodzaj
,poz.Cena_NettoPoRabacie / ((1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1)) AS mr_Cena
	                    ,r.Data AS mr_Data
	                    ,r.Ilosc AS mr_Ilosc
	                    ,ISNULL(Zostalo.Przyjeto, 0) /*+ ISNULL(Zostalo.Dodano, 0)*/ - ISNULL(Zostalo.Zuzyto, 0) AS mr_Pozostalo
	                    --,ISNULL(r.PrzychodPierwotny_Id, r.Id) AS Seria_Id
	                    ,r.Partia_Id AS mr_SeriaId
	                    ,s.Termin AS mr_Termin 
--,poz.JednostkaMiaryAsId
--,j.Id
--,(1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1) AS Przelicznik
                    FROM [ModelDanychContainer].[Przychody] r
                    --LEFT OUTER JOIN [ModelDanychContainer].Partie p ON p.Id = r.Partia_Id
                    LEFT OUTER JOIN [ModelDanychContainer].[SpecyfikacjePozycji] s ON s.Partia_Id = r.Partia_Id
                    LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.id = s.PozycjaDokumentu_Id
					LEFT OUTER JOIN [ModelDanychContainer].[Zwroty] zwr ON zwr.Id = r.Zwrot_id
					LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz2 ON poz2.id = zwr.PozycjaDokumentuId
LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiarAsortymentow j ON j.AsortymentPodstawowej_Id = r.Asortyment_Id
LEFT OUTER JOIN [ModelDanychContainer].PrzelicznikiJednostekMiarAsortymentu pjm ON pjm.JednostkaNadrzedna_Id = j.Id AND pjm.JednostkaPodrzedna_Id = poz.JednostkaMiaryAsId
                    LEFT OUTER JOIN
                    (
	                    SELECT p0.Id, p0.PrzychodPierwotny_Id, p0.Magazyn_Id, ISNULL(p0.Ilosc, 0) AS Przyjeto, ISNULL(D.Dodano, 0) AS Dodano, ISNULL(Z.Zuzyto, 0) AS Zuzyto
	                    FROM [ModelDanychContainer].[Przychody] p0
	                    LEFT OUTER JOIN
	                    (
		                    SELECT PrzychodPierwotny_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Dodano
		                    FROM [ModelDanychContainer].[Przychody]
		                    GROUP BY PrzychodPierwotny_Id, Magazyn_Id
	                    ) D ON D.PrzychodPierwotny_Id = Id AND D.Magazyn_Id = p0.Magazyn_Id
	                    LEFT OUTER JOIN
	                    (
		                    SELECT PrzychodZrodlowy_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Zuzyto
		                    FROM [ModelDanychContainer].Rozchody
		                    GROUP BY PrzychodZrodlowy_Id, Magazyn_Id
	                    ) Z ON Z.PrzychodZrodlowy_Id = p0.Id AND z.Magazyn_Id = p0.Magazyn_Id
	                    --WHERE p0.PrzychodPierwotny_Id IS NULL
                    ) Zostalo ON Zostalo.Id = r.Id
                    WHERE r.Id = @id",
                    new SqlParameter[] { new SqlParameter("@id", mr_id) }, 10))
                    {
                        // Exactly one row is required. Zero rows means no receipt has that Id.
                        // More than one appears when the joins repeat the row, for example when
                        // several SpecyfikacjePozycji share the receipt's Partia_Id or several pjm
                        // rows match. Either way the call fails rather than picking one.
                        if (dt.Rows.Count == 1)
                        {
                            // Every query in this class that feeds EncjaZRow yields the same mr_*
                            // and Rodzaj aliases, and some add a Numer or kod column, so this one
                            // mapper serves all of them.
                            ruch = DokMagRuchNX.EncjaZRow(dt.Rows[0], this.BazaERP);
                            err = "";
                            return true;
                        }
                        else
                        {
                            ruch = null;
                            // Zero and several rows produce the same message text, so err does not
                            // tell the two cases apart.
                            err = "PobierzRuch(" + mr_id.NaString() + "): dt.Rows.Count != 1";
                            return false;
                        }
                    }
                }

                // PoczatekSerii branch: mr_id is used as a Partia_Id rather than a movement Id,
                // and the receipt projection is filtered by r.Partia_Id instead.
                if (rodzaj == tordeTo.Encje.RodzajDokMagRuchuERP.PoczatekSerii)
                {
                    // Identical to the Przychod query except for the WHERE clause on r.Partia_Id.
                    using (DataTable dt = base.BazaSQL.Zapytanie(@"
						SELECT 
							ISNULL(poz2.Id, poz.Id) AS mr_PozId
							,r.PrzychodPierwotny_Id AS mr_DoId
							,r.Asortyment_Id AS mr_TowId
							,r.Magazyn_Id AS mr_MagId
							,r.Id AS mr_Id
							,1 AS Rodzaj
,poz.Cena_NettoPoRabacie / ((1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1)) AS mr_Cena
							,r.Data AS mr_Data
							,r.Ilosc AS mr_Ilosc
							,ISNULL(Zostalo.Przyjeto, 0) /*+ ISNULL(Zostalo.Dodano, 0)*/ - ISNULL(Zostalo.Zuzyto, 0) AS mr_Pozostalo
							--,ISNULL(r.PrzychodPierwotny_Id, r.Id) AS Seria_Id
							,r.Partia_Id AS mr_SeriaId
							,s.Termin AS mr_Termin 
--,poz.JednostkaMiaryAsId
--,j.Id
--,(1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1) AS Przelicznik
						FROM [ModelDanychContainer].[Przychody] r
						--LEFT OUTER JOIN [ModelDanychContainer].Partie p ON p.Id = r.Partia_Id
						LEFT OUTER JOIN [ModelDanychContainer].[SpecyfikacjePozycji] s ON s.Partia_Id = r.Partia_Id
						LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.id = s.PozycjaDokumentu_Id
						LEFT OUTER JOIN [ModelDanychContainer].[Zwroty] zwr ON zwr.Id = r.Zwrot_id
						LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz2 ON poz2.id = zwr.PozycjaDokumentuId
LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiarAsortymentow j ON j.AsortymentPodstawowej_Id = r.Asortyment_Id
LEFT OUTER JOIN [ModelDanychContainer].PrzelicznikiJednostekMiarAsortymentu pjm ON pjm.JednostkaNadrzedna_Id = j.Id AND pjm.JednostkaPodrzedna_Id = poz.JednostkaMiaryAsId
						LEFT OUTER JOIN
						(
							SELECT p0.Id, p0.PrzychodPierwotny_Id, p0.Magazyn_Id, ISNULL(p0.Ilosc, 0) AS Przyjeto, ISNULL(D.Dodano, 0) AS Dodano, ISNULL(Z.Zuzyto, 0) AS Zuzyto
							FROM [ModelDanychContainer].[Przychody] p0
							LEFT OUTER JOIN
							(
								SELECT PrzychodPierwotny_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Dodano
								FROM [ModelDanychContainer].[Przychody]
								GROUP BY PrzychodPierwotny_Id, Magazyn_Id
							) D ON D.PrzychodPierwotny_Id = Id AND D.Magazyn_Id = p0.Magazyn_Id
							LEFT OUTER JOIN
							(
								SELECT PrzychodZrodlowy_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Zuzyto
								FROM [ModelDanychContainer].Rozchody
								GROUP BY PrzychodZrodlowy_Id, Magazyn_Id
							) Z ON Z.PrzychodZrodlowy_Id = p0.Id AND z.Magazyn_Id = p0.Magazyn_Id
							--WHERE p0.PrzychodPierwotny_Id IS NULL
						) Zostalo ON Zostalo.Id = r.Id
						WHERE r.Partia_Id = @id
						/*ORDER BY r.Id*/",
                    new SqlParameter[] { new SqlParameter("@id", mr_id) }, 10))
                    {
                        // A batch can hold several receipts, and the joins can repeat each one, so
                        // any non-zero count is accepted and only the first row becomes an entity.
                        // The query has no ORDER BY, so SQL Server does not guarantee which
                        // receipt comes first; when several exist, the returned one is not fixed
                        // by the query.
                        if (dt.Rows.Count >= 1)
                        {
                            ruch = DokMagRuchNX.EncjaZRow(dt.Rows[0], this.BazaERP);
                            err = "";
                            return true;
                        }
                        else
                        {
                            ruch = null;
                            err = "PobierzRuch(" + mr_id.NaString() + "): dt.Rows.Count != 1";
                            return false;
                        }
                    }
                }

                
                // Any other rodzaj reads Rozchody. Issues get Rodzaj -1, take mr_DoId from
                // PrzychodZrodlowy_Id (the receipt they draw from), and set mr_Pozostalo to their
                // own Ilosc because nothing is deducted from an issue. The position is matched by
                // Wydanie_Id, so an issue document with several positions yields several rows for
                // one issue, and the count check below then fails.
                using (DataTable dt = base.BazaSQL.Zapytanie(@"
						SELECT 
							poz.Id AS mr_PozId
							,r.PrzychodZrodlowy_Id AS mr_DoId
							,r.Asortyment_Id AS mr_TowId
							,r.Magazyn_Id AS mr_MagId
							,r.Id AS mr_Id
							,-1 AS Rodzaj
,poz.Cena_NettoPoRabacie / ((1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1)) AS mr_Cena
							,r.Data AS mr_Data
							,r.Ilosc AS mr_Ilosc
							,r.Ilosc AS mr_Pozostalo
							--,r.PrzychodZrodlowy_Id AS Seria_Id
							,r.Partia_Id AS mr_SeriaId
							,s.Termin AS mr_Termin 
--,poz.JednostkaMiaryAsId
--,j.Id
--,(1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1) AS Przelicznik
						FROM [ModelDanychContainer].Rozchody r
						LEFT OUTER JOIN [ModelDanychContainer].[SpecyfikacjePozycji] s ON s.Partia_Id = r.Partia_Id
						--LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.id = s.PozycjaDokumentu_Id
						LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.Wydanie_Id = r.Wydanie_Id
LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiarAsortymentow j ON j.AsortymentPodstawowej_Id = r.Asortyment_Id
LEFT OUTER JOIN [ModelDanychContainer].PrzelicznikiJednostekMiarAsortymentu pjm ON pjm.JednostkaNadrzedna_Id = j.Id AND pjm.JednostkaPodrzedna_Id = poz.JednostkaMiaryAsId
						WHERE r.Id = @id",
                new SqlParameter[] { new SqlParameter("@id", mr_id) }, 10))
                {
                    // Same one-row rule as the receipt branch.
                    if (dt.Rows.Count == 1)
                    {
                        ruch = DokMagRuchNX.EncjaZRow(dt.Rows[0], this.BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        ruch = null;
                        err = "PobierzRuch(" + mr_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzRuch(" + mr_id.NaString() + "): " + e.Message;
                ruch = null;
                return false;
            }
        }

        /// <summary>
        /// Searches only Przychody rows, so issue ids passed in ids find nothing. Results come back
        /// in query order, not in the order of ids. An id with no receipt is simply absent, and a
        /// repeated id is matched only once because IN ignores duplicates.
        /// </summary>
        public bool PobierzRuchy(out tordeTo.Encje.IDokMagRuchERP[] ruchy, out string err, Int32[] ids)
        {
            // A null or empty ids array short-circuits to an empty array and true without touching
            // the database. This also keeps the text below from being built as IN (), which SQL
            // Server rejects.
            if (ids == null || ids.Count() == 0)
            {
                err = "";
                ruchy = new tordeTo.Encje.IDokMagRuchERP[] { };
                return true;
            }
            else
            {
                try
                {
                    // The ids are written into the SQL text as an IN list of Int32 values rendered
                    // by ToString; for example, {3, 17} becomes IN (3, 17), and null is passed for
                    // parameters. The outer SELECT wraps the projection so the filter can use the
                    // alias mr_Id.
                    using (DataTable dt = base.BazaSQL.Zapytanie(@"
                SELECT * FROM
                (
	                SELECT 
		                ISNULL(poz2.Id, poz.Id) AS mr_PozId
		                ,r.PrzychodPierwotny_Id AS mr_DoId
		                ,r.Asortyment_Id AS mr_TowId
		                ,r.Magazyn_Id AS mr_MagId
		                ,r.Id AS mr_Id
		                ,1 AS Rodzaj
,poz.Cena_NettoPoRabacie / ((1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1)) AS mr_Cena
		                ,r.Data AS mr_Data
		                ,r.Ilosc AS mr_Ilosc
		                ,ISNULL(Zostalo.Przyjeto, 0) /*+ ISNULL(Zostalo.Dodano, 0)*/ - ISNULL(Zostalo.Zuzyto, 0) AS mr_Pozostalo
		                --,ISNULL(r.PrzychodPierwotny_Id, r.Id) AS Seria_Id
		                ,r.Partia_Id AS mr_SeriaId
		                ,s.Termin AS mr_Termin 
--,poz.JednostkaMiaryAsId
--,j.Id
--,(1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1) AS Przelicznik
	                FROM [ModelDanychContainer].[Przychody] r
	                --LEFT OUTER JOIN [ModelDanychContainer].Partie p ON p.Id = r.Partia_Id
	                LEFT OUTER JOIN [ModelDanychContainer].[SpecyfikacjePozycji] s ON s.Partia_Id = r.Partia_Id
	                LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.id = s.PozycjaDokumentu_Id
					LEFT OUTER JOIN [ModelDanychContainer].[Zwroty] zwr ON zwr.Id = r.Zwrot_id
					LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz2 ON poz2.id = zwr.PozycjaDokumentuId
LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiarAsortymentow j ON j.AsortymentPodstawowej_Id = r.Asortyment_Id
LEFT OUTER JOIN [ModelDanychContainer].PrzelicznikiJednostekMiarAsortymentu pjm ON pjm.JednostkaNadrzedna_Id = j.Id AND pjm.JednostkaPodrzedna_Id = poz.JednostkaMiaryAsId
	                LEFT OUTER JOIN
	                (
		                SELECT p0.Id, p0.PrzychodPierwotny_Id, p0.Magazyn_Id, ISNULL(p0.Ilosc, 0) AS Przyjeto, ISNULL(D.Dodano, 0) AS Dodano, ISNULL(Z.Zuzyto, 0) AS Zuzyto
		                FROM [ModelDanychContainer].[Przychody] p0
		                LEFT OUTER JOIN
		                (
			                SELECT PrzychodPierwotny_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Dodano
			                FROM [ModelDanychContainer].[Przychody]
			                GROUP BY PrzychodPierwotny_Id, Magazyn_Id
		                ) D ON D.PrzychodPierwotny_Id = Id AND D.Magazyn_Id = p0.Magazyn_Id
		                LEFT OUTER JOIN
		                (
			                SELECT PrzychodZrodlowy_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Zuzyto
			                FROM [ModelDanychContainer].Rozchody
			                GROUP BY PrzychodZrodlowy_Id, Magazyn_Id
		                ) Z ON Z.PrzychodZrodlowy_Id = p0.Id AND z.Magazyn_Id = p0.Magazyn_Id
		                --WHERE p0.PrzychodPierwotny_Id IS NULL
	                ) Zostalo ON Zostalo.Id = r.Id
                ) T WHERE T.mr_Id IN (" + String.Join(", ", ids.Select(x => x.ToString()).ToArray()) + ")",
                        null, 10))
                    {
                        // A null table is reported as failure. An empty table gives an empty array
                        // and true, because a missing id is not an error here.
                        if (dt != null)
                        {
                            List<tordeTo.Encje.IDokMagRuchERP> ruchyL = new List<tordeTo.Encje.IDokMagRuchERP>();
                            foreach (DataRow row in dt.Rows)
                            {
                                tordeTo.Encje.IDokMagRuchERP ruch = DokMagRuchNX.EncjaZRow(row, this.BazaERP);
                                ruchyL.Add(ruch);
                            }
                            ruchy = ruchyL.ToArray();
                            err = "";
                            return true;
                        }
                        else
                        {
                            ruchy = null;
                            err = "PobierzRuchy(): dt == null";
                            return false;
                        }
                    }
                }
                catch (Exception e)
                {
                    err = "PobierzRuchy(): " + e.Message;
                    ruchy = null;
                    return false;
                }
            }
        }

        /// <summary>
        /// Collects every movement, receipts and issues together, whose mr_PozId equals poz.Id. For
        /// a receipt that is the return's position when one exists, otherwise the specification's
        /// position; for an issue it is any position with the same Wydanie_Id. A null poz throws at
        /// poz.Id inside the try and comes back as false with the exception message.
        /// </summary>
        public bool PobierzRuchyPozycji(out tordeTo.Encje.IDokMagRuchERP[] ruchy, out string err, tordeTo.Encje.IPozycjaDokumentuERP poz)
        {
            try
            {
                // UNION, not UNION ALL, drops rows that are identical in every column, so join
                // repeats of one movement collapse only when all projected values agree. The
                // Rodzaj constant keeps a receipt and an issue apart even when their Ids coincide,
                // because the Ids come from different tables.
                using (DataTable dt = base.BazaSQL.Zapytanie(@"
                SELECT * FROM
                (
	                SELECT 
		                ISNULL(poz2.Id, poz.Id) AS mr_PozId
		                ,r.PrzychodPierwotny_Id AS mr_DoId
		                ,r.Asortyment_Id AS mr_TowId
		                ,r.Magazyn_Id AS mr_MagId
		                ,r.Id AS mr_Id
		                ,1 AS Rodzaj
,poz.Cena_NettoPoRabacie / ((1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1)) AS mr_Cena
		                ,r.Data AS mr_Data
		                ,r.Ilosc AS mr_Ilosc
		                ,ISNULL(Zostalo.Przyjeto, 0) /*+ ISNULL(Zostalo.Dodano, 0)*/ - ISNULL(Zostalo.Zuzyto, 0) AS mr_Pozostalo
		                --,ISNULL(r.PrzychodPierwotny_Id, r.Id) AS Seria_Id
		                ,r.Partia_Id AS mr_SeriaId
		                ,s.Termin AS mr_Termin 
--,poz.JednostkaMiaryAsId
--,j.Id
--,(1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1) AS Przelicznik
	                FROM [ModelDanychContainer].[Przychody] r
	                --LEFT OUTER JOIN [ModelDanychContainer].Partie p ON p.Id = r.Partia_Id
	                LEFT OUTER JOIN [ModelDanychContainer].[SpecyfikacjePozycji] s ON s.Partia_Id = r.Partia_Id
	                LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.id = s.PozycjaDokumentu_Id
					LEFT OUTER JOIN [ModelDanychContainer].[Zwroty] zwr ON zwr.Id = r.Zwrot_id
					LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz2 ON poz2.id = zwr.PozycjaDokumentuId
LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiarAsortymentow j ON j.AsortymentPodstawowej_Id = r.Asortyment_Id
LEFT OUTER JOIN [ModelDanychContainer].PrzelicznikiJednostekMiarAsortymentu pjm ON pjm.JednostkaNadrzedna_Id = j.Id AND pjm.JednostkaPodrzedna_Id = poz.JednostkaMiaryAsId
	                LEFT OUTER JOIN
	                (
		                SELECT p0.Id, p0.PrzychodPierwotny_Id, p0.Magazyn_Id, ISNULL(p0.Ilosc, 0) AS Przyjeto, ISNULL(D.Dodano, 0) AS Dodano, ISNULL(Z.Zuzyto, 0) AS Zuzyto
		                FROM [ModelDanychContainer].[Przychody] p0
		                LEFT OUTER JOIN
		                (
			                SELECT PrzychodPierwotny_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Dodano
			                FROM [ModelDanychContainer].[Przychody]
			                GROUP BY PrzychodPierwotny_Id, Magazyn_Id
		                ) D ON D.PrzychodPierwotny_Id = Id AND D.Magazyn_Id = p0.Magazyn_Id
		                LEFT OUTER JOIN
		                (
			                SELECT PrzychodZrodlowy_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Zuzyto
			                FROM [ModelDanychContainer].Rozchody
			                GROUP BY PrzychodZrodlowy_Id, Magazyn_Id
		                ) Z ON Z.PrzychodZrodlowy_Id = p0.Id AND z.Magazyn_Id = p0.Magazyn_Id
		                --WHERE p0.PrzychodPierwotny_Id IS NULL
	                ) Zostalo ON Zostalo.Id = r.Id

	                UNION

	                SELECT 
		                poz.Id AS mr_PozId
		                ,r.PrzychodZrodlowy_Id AS mr_DoId
		                ,r.Asortyment_Id AS mr_TowId
		                ,r.Magazyn_Id AS mr_MagId
		                ,r.Id AS mr_Id
		                ,-1 AS Rodzaj
,poz.Cena_NettoPoRabacie / ((1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1)) AS mr_Cena
		                ,r.Data AS mr_Data
		                ,r.Ilosc AS mr_Ilosc
		                ,r.Ilosc AS mr_Pozostalo
		                --,r.PrzychodZrodlowy_Id AS Seria_Id
		                ,r.Partia_Id AS mr_SeriaId
		                ,s.Termin AS mr_Termin 
--,poz.JednostkaMiaryAsId
--,j.Id
--,(1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1) AS Przelicznik
	                FROM [ModelDanychContainer].Rozchody r
	                LEFT OUTER JOIN [ModelDanychContainer].[SpecyfikacjePozycji] s ON s.Partia_Id = r.Partia_Id
	                --LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.id = s.PozycjaDokumentu_Id
					LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.Wydanie_Id = r.Wydanie_Id
LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiarAsortymentow j ON j.AsortymentPodstawowej_Id = r.Asortyment_Id
LEFT OUTER JOIN [ModelDanychContainer].PrzelicznikiJednostekMiarAsortymentu pjm ON pjm.JednostkaNadrzedna_Id = j.Id AND pjm.JednostkaPodrzedna_Id = poz.JednostkaMiaryAsId
                ) T WHERE T.mr_PozId = @id",
                    new SqlParameter[] { new SqlParameter("@id", poz.Id) }, 10))
                {
                    // A null table is the only non-exception failure; an empty table returns an
                    // empty array and true.
                    if (dt != null)
                    {
                        List<tordeTo.Encje.IDokMagRuchERP> ruchyL = new List<tordeTo.Encje.IDokMagRuchERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            tordeTo.Encje.IDokMagRuchERP ruch = DokMagRuchNX.EncjaZRow(row, this.BazaERP);
                            // Each entity gets the caller's own poz instance as its
                            // PozycjaDokumentu, so no second lookup of the position is made.
                            ruch.PozycjaDokumentu = poz;
                            ruchyL.Add(ruch);
                        }
                        ruchy = ruchyL.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        ruchy = null;
                        err = "PobierzRuchyPozycji(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzRuchyPozycji(): " + e.Message;
                ruchy = null;
                return false;
            }
        }

        /// <summary>
        /// Finds the movements hanging under nadRuch: receipts whose PrzychodPierwotny_Id equals
        /// nadRuch.Id and issues whose PrzychodZrodlowy_Id equals it, both exposed as mr_DoId. Only
        /// the numeric Id is compared, so nadRuch's own Rodzaj does not narrow the search and both
        /// halves of the union are always read. A null nadRuch throws at nadRuch.Id inside the try
        /// and is returned as false.
        /// </summary>
        public bool PobierzPodRuchyRuchu(out tordeTo.Encje.IDokMagRuchERP[] ruchy, out string err, tordeTo.Encje.IDokMagRuchERP nadRuch)
        {
            try
            {
                // Same receipt and issue union as PobierzRuchyPozycji; only the outer filter on
                // mr_DoId differs.
                using (DataTable dt = base.BazaSQL.Zapytanie(@"
                SELECT * FROM
                (
	                SELECT 
		                ISNULL(poz2.Id, poz.Id) AS mr_PozId
		                ,r.PrzychodPierwotny_Id AS mr_DoId
		                ,r.Asortyment_Id AS mr_TowId
		                ,r.Magazyn_Id AS mr_MagId
		                ,r.Id AS mr_Id
		                ,1 AS Rodzaj
,poz.Cena_NettoPoRabacie / ((1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1)) AS mr_Cena
		                ,r.Data AS mr_Data
		                ,r.Ilosc AS mr_Ilosc
		                ,ISNULL(Zostalo.Przyjeto, 0) /*+ ISNULL(Zostalo.Dodano, 0)*/ - ISNULL(Zostalo.Zuzyto, 0) AS mr_Pozostalo
		                --,ISNULL(r.PrzychodPierwotny_Id, r.Id) AS Seria_Id
		                ,r.Partia_Id AS mr_SeriaId
		                ,s.Termin AS mr_Termin 
--,poz.JednostkaMiaryAsId
--,j.Id
--,(1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1) AS Przelicznik
	                FROM [ModelDanychContainer].[Przychody] r
	                --LEFT OUTER JOIN [ModelDanychContainer].Partie p ON p.Id = r.Partia_Id
	                LEFT OUTER JOIN [ModelDanychContainer].[SpecyfikacjePozycji] s ON s.Partia_Id = r.Partia_Id
	                LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.id = s.PozycjaDokumentu_Id
					LEFT OUTER JOIN [ModelDanychContainer].[Zwroty] zwr ON zwr.Id = r.Zwrot_id
					LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz2 ON poz2.id = zwr.PozycjaDokumentuId
LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiarAsortymentow j ON j.AsortymentPodstawowej_Id = r.Asortyment_Id
LEFT OUTER JOIN [ModelDanychContainer].PrzelicznikiJednostekMiarAsortymentu pjm ON pjm.JednostkaNadrzedna_Id = j.Id AND pjm.JednostkaPodrzedna_Id = poz.JednostkaMiaryAsId
	                LEFT OUTER JOIN
	                (
		                SELECT p0.Id, p0.PrzychodPierwotny_Id, p0.Magazyn_Id, ISNULL(p0.Ilosc, 0) AS Przyjeto, ISNULL(D.Dodano, 0) AS Dodano, ISNULL(Z.Zuzyto, 0) AS Zuzyto
		                FROM [ModelDanychContainer].[Przychody] p0
		                LEFT OUTER JOIN
		                (
			                SELECT PrzychodPierwotny_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Dodano
			                FROM [ModelDanychContainer].[Przychody]
			                GROUP BY PrzychodPierwotny_Id, Magazyn_Id
		                ) D ON D.PrzychodPierwotny_Id = Id AND D.Magazyn_Id = p0.Magazyn_Id
		                LEFT OUTER JOIN
		                (
			                SELECT PrzychodZrodlowy_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Zuzyto
			                FROM [ModelDanychContainer].Rozchody
			                GROUP BY PrzychodZrodlowy_Id, Magazyn_Id
		                ) Z ON Z.PrzychodZrodlowy_Id = p0.Id AND z.Magazyn_Id = p0.Magazyn_Id
		                --WHERE p0.PrzychodPierwotny_Id IS NULL
	                ) Zostalo ON Zostalo.Id = r.Id

	                UNION

	                SELECT 
		                poz.Id AS mr_PozId
		                ,r.PrzychodZrodlowy_Id AS mr_DoId
		                ,r.Asortyment_Id AS mr_TowId
		                ,r.Magazyn_Id AS mr_MagId
		                ,r.Id AS mr_Id
		                ,-1 AS Rodzaj
,poz.Cena_NettoPoRabacie / ((1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1)) AS mr_Cena
		                ,r.Data AS mr_Data
		                ,r.Ilosc AS mr_Ilosc
		                ,r.Ilosc AS mr_Pozostalo
		                --,r.PrzychodZrodlowy_Id AS Seria_Id
		                ,r.Partia_Id AS mr_SeriaId
		                ,s.Termin AS mr_Termin 
--,poz.JednostkaMiaryAsId
--,j.Id
--,(1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1) AS Przelicznik
	                FROM [ModelDanychContainer].Rozchody r
	                LEFT OUTER JOIN [ModelDanychContainer].[SpecyfikacjePozycji] s ON s.Partia_Id = r.Partia_Id
	                --LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.id = s.PozycjaDokumentu_Id
					LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.Wydanie_Id = r.Wydanie_Id
LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiarAsortymentow j ON j.AsortymentPodstawowej_Id = r.Asortyment_Id
LEFT OUTER JOIN [ModelDanychContainer].PrzelicznikiJednostekMiarAsortymentu pjm ON pjm.JednostkaNadrzedna_Id = j.Id AND pjm.JednostkaPodrzedna_Id = poz.JednostkaMiaryAsId
                ) T WHERE T.mr_DoId = @id",
                    new SqlParameter[] { new SqlParameter("@id", nadRuch.Id) }, 10))
                {
                    if (dt != null)
                    {
                        List<tordeTo.Encje.IDokMagRuchERP> ruchyL = new List<tordeTo.Encje.IDokMagRuchERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            tordeTo.Encje.IDokMagRuchERP ruch = DokMagRuchNX.EncjaZRow(row, this.BazaERP);
                            // Each child is linked back to the passed nadRuch instance through
                            // NadRuch, so the caller gets the parent link without another query.
                            ruch.NadRuch = nadRuch;
                            ruchyL.Add(ruch);
                        }
                        ruchy = ruchyL.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        ruchy = null;
                        err = "PobierzPodRuchyRuchu(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzPodRuchyRuchu(): " + e.Message;
                ruchy = null;
                return false;
            }
        }

        public bool PobierzSerieRuchu(out tordeTo.Encje.IDokMagRuchERP[] ruchy, out string err, tordeTo.Encje.IDokMagRuchERP nadRuch)
        {
            try
            {
                // Same union again; filtering mr_SeriaId on the combined result returns the
                // receipts and issues of one batch in a single table.
                using (DataTable dt = base.BazaSQL.Zapytanie(@"
                SELECT * FROM
                (
	                SELECT 
		                ISNULL(poz2.Id, poz.Id) AS mr_PozId
		                ,r.PrzychodPierwotny_Id AS mr_DoId
		                ,r.Asortyment_Id AS mr_TowId
		                ,r.Magazyn_Id AS mr_MagId
		                ,r.Id AS mr_Id
		                ,1 AS Rodzaj
,poz.Cena_NettoPoRabacie / ((1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1)) AS mr_Cena
		                ,r.Data AS mr_Data
		                ,r.Ilosc AS mr_Ilosc
		                ,ISNULL(Zostalo.Przyjeto, 0) /*+ ISNULL(Zostalo.Dodano, 0)*/ - ISNULL(Zostalo.Zuzyto, 0) AS mr_Pozostalo
		                --,ISNULL(r.PrzychodPierwotny_Id, r.Id) AS Seria_Id
		                ,r.Partia_Id AS mr_SeriaId
		                ,s.Termin AS mr_Termin 
--,poz.JednostkaMiaryAsId
--,j.Id
--,(1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1) AS Przelicznik
	                FROM [ModelDanychContainer].[Przychody] r
	                --LEFT OUTER JOIN [ModelDanychContainer].Partie p ON p.Id = r.Partia_Id
	                LEFT OUTER JOIN [ModelDanychContainer].[SpecyfikacjePozycji] s ON s.Partia_Id = r.Partia_Id
	                LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.id = s.PozycjaDokumentu_Id
					LEFT OUTER JOIN [ModelDanychContainer].[Zwroty] zwr ON zwr.Id = r.Zwrot_id
					LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz2 ON poz2.id = zwr.PozycjaDokumentuId
LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiarAsortymentow j ON j.AsortymentPodstawowej_Id = r.Asortyment_Id
LEFT OUTER JOIN [ModelDanychContainer].PrzelicznikiJednostekMiarAsortymentu pjm ON pjm.JednostkaNadrzedna_Id = j.Id AND pjm.JednostkaPodrzedna_Id = poz.JednostkaMiaryAsId
	                LEFT OUTER JOIN
	                (
		                SELECT p0.Id, p0.PrzychodPierwotny_Id, p0.Magazyn_Id, ISNULL(p0.Ilosc, 0) AS Przyjeto, ISNULL(D.Dodano, 0) AS Dodano, ISNULL(Z.Zuzyto, 0) AS Zuzyto
		                FROM [ModelDanychContainer].[Przychody] p0
		                LEFT OUTER JOIN
		                (
			                SELECT PrzychodPierwotny_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Dodano
			                FROM [ModelDanychContainer].[Przychody]
			                GROUP BY PrzychodPierwotny_Id, Magazyn_Id
		                ) D ON D.PrzychodPierwotny_Id = Id AND D.Magazyn_Id = p0.Magazyn_Id
		                LEFT OUTER JOIN
		                (
			                SELECT PrzychodZrodlowy_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Zuzyto
			                FROM [ModelDanychContainer].Rozchody
			                GROUP BY PrzychodZrodlowy_Id, Magazyn_Id
		                ) Z ON Z.PrzychodZrodlowy_Id = p0.Id AND z.Magazyn_Id = p0.Magazyn_Id
		                --WHERE p0.PrzychodPierwotny_Id IS NULL
	                ) Zostalo ON Zostalo.Id = r.Id

	                UNION

	                SELECT 
		                poz.Id AS mr_PozId
		                ,r.PrzychodZrodlowy_Id AS mr_DoId
		                ,r.Asortyment_Id AS mr_TowId
		                ,r.Magazyn_Id AS mr_MagId
		                ,r.Id AS mr_Id
		                ,-1 AS Rodzaj
,poz.Cena_NettoPoRabacie / ((1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1)) AS mr_Cena
		                ,r.Data AS mr_Data
		                ,r.Ilosc AS mr_Ilosc
		                ,r.Ilosc AS mr_Pozostalo
		                --,r.PrzychodZrodlowy_Id AS Seria_Id
		                ,r.Partia_Id AS mr_SeriaId
		                ,s.Termin AS mr_Termin 
--,poz.JednostkaMiaryAsId
--,j.Id
--,(1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1) AS Przelicznik
	                FROM [ModelDanychContainer].Rozchody r
	                LEFT OUTER JOIN [ModelDanychContainer].[SpecyfikacjePozycji] s ON s.Partia_Id = r.Partia_Id
	                --LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.id = s.PozycjaDokumentu_Id
					LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.Wydanie_Id = r.Wydanie_Id
LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiarAsortymentow j ON j.AsortymentPodstawowej_Id = r.Asortyment_Id
LEFT OUTER JOIN [ModelDanychContainer].PrzelicznikiJednostekMiarAsortymentu pjm ON pjm.JednostkaNadrzedna_Id = j.Id AND pjm.JednostkaPodrzedna_Id = poz.JednostkaMiaryAsId
                ) T WHERE T.mr_SeriaId = @id",
                    new SqlParameter[] { new SqlParameter("@id", nadRuch.SeriaId) }, 10))
                {
                    // Entities are returned as built, with no parent or position link.
                    if (dt != null)
                    {
                        List<tordeTo.Encje.IDokMagRuchERP> ruchyL = new List<tordeTo.Encje.IDokMagRuchERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            tordeTo.Encje.IDokMagRuchERP ruch = DokMagRuchNX.EncjaZRow(row, this.BazaERP);
                            ruchyL.Add(ruch);
                        }
                        ruchy = ruchyL.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        ruchy = null;
                        err = "PobierzPodRuchyRuchu(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzPodRuchyRuchu(): " + e.Message;
                ruchy = null;
                return false;
            }
        }

        /// <summary>
        /// Finds receipts and issues whose SpecyfikacjePozycji.Numer matches kodDostawy. Both
        /// halves of the union add s.Numer so the outer query can filter on it, and movements with
        /// no specification have a NULL Numer and are never returned. Polish_CS_AS makes the match
        /// case- and accent-sensitive, so codes that differ only in letter case count as different.
        /// </summary>
        public bool PobierzRuchyKoduDostawy(out tordeTo.Encje.IDokMagRuchERP[] ruchy, out string err, string kodDostawy)
        {
            try
            {
                using (DataTable dt = base.BazaSQL.Zapytanie(@"
                SELECT * FROM
                (
	                SELECT 
		                ISNULL(poz2.Id, poz.Id) AS mr_PozId
		                ,r.PrzychodPierwotny_Id AS mr_DoId
		                ,r.Asortyment_Id AS mr_TowId
		                ,r.Magazyn_Id AS mr_MagId
		                ,r.Id AS mr_Id
		                ,1 AS Rodzaj
,poz.Cena_NettoPoRabacie / ((1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1)) AS mr_Cena
		                ,r.Data AS mr_Data
		                ,r.Ilosc AS mr_Ilosc
		                ,ISNULL(Zostalo.Przyjeto, 0) /*+ ISNULL(Zostalo.Dodano, 0)*/ - ISNULL(Zostalo.Zuzyto, 0) AS mr_Pozostalo
		                --,ISNULL(r.PrzychodPierwotny_Id, r.Id) AS Seria_Id
		                ,r.Partia_Id AS mr_SeriaId
		                ,s.Termin AS mr_Termin 
                        ,s.Numer
--,poz.JednostkaMiaryAsId
--,j.Id
--,(1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1) AS Przelicznik
	                FROM [ModelDanychContainer].[Przychody] r
	                --LEFT OUTER JOIN [ModelDanychContainer].Partie p ON p.Id = r.Partia_Id
	                LEFT OUTER JOIN [ModelDanychContainer].[SpecyfikacjePozycji] s ON s.Partia_Id = r.Partia_Id
	                LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.id = s.PozycjaDokumentu_Id
					LEFT OUTER JOIN [ModelDanychContainer].[Zwroty] zwr ON zwr.Id = r.Zwrot_id
					LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz2 ON poz2.id = zwr.PozycjaDokumentuId
LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiarAsortymentow j ON j.AsortymentPodstawowej_Id = r.Asortyment_Id
LEFT OUTER JOIN [ModelDanychContainer].PrzelicznikiJednostekMiarAsortymentu pjm ON pjm.JednostkaNadrzedna_Id = j.Id AND pjm.JednostkaPodrzedna_Id = poz.JednostkaMiaryAsId
	                LEFT OUTER JOIN
	                (
		                SELECT p0.Id, p0.PrzychodPierwotny_Id, p0.Magazyn_Id, ISNULL(p0.Ilosc, 0) AS Przyjeto, ISNULL(D.Dodano, 0) AS Dodano, ISNULL(Z.Zuzyto, 0) AS Zuzyto
		                FROM [ModelDanychContainer].[Przychody] p0
		                LEFT OUTER JOIN
		                (
			                SELECT PrzychodPierwotny_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Dodano
			                FROM [ModelDanychContainer].[Przychody]
			                GROUP BY PrzychodPierwotny_Id, Magazyn_Id
		                ) D ON D.PrzychodPierwotny_Id = Id AND D.Magazyn_Id = p0.Magazyn_Id
		                LEFT OUTER JOIN
		                (
			                SELECT PrzychodZrodlowy_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Zuzyto
			                FROM [ModelDanychContainer].Rozchody
			                GROUP BY PrzychodZrodlowy_Id, Magazyn_Id
		                ) Z ON Z.PrzychodZrodlowy_Id = p0.Id AND z.Magazyn_Id = p0.Magazyn_Id
		                --WHERE p0.PrzychodPierwotny_Id IS NULL
	                ) Zostalo ON Zostalo.Id = r.Id

	                UNION

	                SELECT 
		                poz.Id AS mr_PozId
		                ,r.PrzychodZrodlowy_Id AS mr_DoId
		                ,r.Asortyment_Id AS mr_TowId
		                ,r.Magazyn_Id AS mr_MagId
		                ,r.Id AS mr_Id
		                ,-1 AS Rodzaj
,poz.Cena_NettoPoRabacie / ((1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1)) AS mr_Cena
		                ,r.Data AS mr_Data
		                ,r.Ilosc AS mr_Ilosc
		                ,r.Ilosc AS mr_Pozostalo
		                --,r.PrzychodZrodlowy_Id AS Seria_Id
		                ,r.Partia_Id AS mr_SeriaId
		                ,s.Termin AS mr_Termin 
                        ,s.Numer
--,poz.JednostkaMiaryAsId
--,j.Id
--,(1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1) AS Przelicznik
	                FROM [ModelDanychContainer].Rozchody r
	                LEFT OUTER JOIN [ModelDanychContainer].[SpecyfikacjePozycji] s ON s.Partia_Id = r.Partia_Id
	                --LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.id = s.PozycjaDokumentu_Id
					LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.Wydanie_Id = r.Wydanie_Id
LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiarAsortymentow j ON j.AsortymentPodstawowej_Id = r.Asortyment_Id
LEFT OUTER JOIN [ModelDanychContainer].PrzelicznikiJednostekMiarAsortymentu pjm ON pjm.JednostkaNadrzedna_Id = j.Id AND pjm.JednostkaPodrzedna_Id = poz.JednostkaMiaryAsId
                ) T WHERE T.Numer COLLATE Polish_CS_AS = @ns",
                    new SqlParameter[] { new SqlParameter("@ns", kodDostawy) }, 10))
                {
                    // Rows are mapped in query order; no parent or position link is set on them.
                    if (dt != null)
                    {
                        List<tordeTo.Encje.IDokMagRuchERP> ruchyL = new List<tordeTo.Encje.IDokMagRuchERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            tordeTo.Encje.IDokMagRuchERP ruch = DokMagRuchNX.EncjaZRow(row, this.BazaERP);
                            ruchyL.Add(ruch);
                        }
                        ruchy = ruchyL.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        ruchy = null;
                        err = "PobierzPodRuchyKoduDostawy(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "PobierzPodRuchyKoduDostawy(): " + e.Message;
                ruchy = null;
                return false;
            }
        }

        /// <summary>
        /// Plans how to take iloscDysponowana of towarId out of magazynId from receipts tagged with
        /// kodDostawy, with kodUniwersalny as an optional second pool. It returns true whenever the
        /// query succeeds, even when stock runs short. Shortage is signalled only through zabraklo,
        /// and dyspozycje then holds the partial allocation as DyspozycjaGT items, each pairing a
        /// movement with the quantity assigned to it.
        /// </summary>
        public bool PobierzDyspozycje(out tordeTo.Encje.IDyspozycjaERP[] dyspozycje, out string err, out bool zabraklo, Int32 towarId, string kodDostawy, decimal iloscDysponowana, Int32 magazynId, tordeTo.Encje.KolejnoscDyspozycjiERP kolejnosc = tordeTo.Encje.KolejnoscDyspozycjiERP.FIFO, string kodUniwersalny = "")
        {
            try
            {
                // The single-code query runs when kodUniwersalny is empty or equals kodDostawy
                // after trimming; otherwise the second query also accepts kodUniwersalny.
                // kodDostawy.Trim() is evaluated only when kodUniwersalny is not empty, so a null
                // kodDostawy throws only then, inside the try. ISNULL(s.Numer, '') lets an empty
                // code match receipts that have no specification number. Only Przychody rows for
                // the given Asortyment_Id and Magazyn_Id are read.
                using (DataTable dt = (kodUniwersalny == "" || kodDostawy.Trim() == kodUniwersalny.Trim()) ? base.BazaSQL.Zapytanie(@"
                    SELECT 
		                ISNULL(poz2.Id, poz.Id) AS mr_PozId
		                ,r.PrzychodPierwotny_Id AS mr_DoId
		                ,r.Asortyment_Id AS mr_TowId
		                ,r.Magazyn_Id AS mr_MagId
		                ,r.Id AS mr_Id
		                ,1 AS Rodzaj
,poz.Cena_NettoPoRabacie / ((1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1)) AS mr_Cena
		                ,r.Data AS mr_Data
		                ,r.Ilosc AS mr_Ilosc
		                --,ISNULL(Zostalo.Przyjeto, 0) /*+ ISNULL(Zostalo.Dodano, 0)*/ - ISNULL(Zostalo.Zuzyto, 0) AS mr_Pozostalo
		                ,ISNULL(Zostalo.Przyjeto, 0) - ISNULL(Zostalo.Zuzyto, 0) AS mr_Pozostalo
		                --,ISNULL(r.PrzychodPierwotny_Id, r.Id) AS Seria_Id
		                ,r.Partia_Id AS mr_SeriaId
		                ,s.Termin AS mr_Termin 
		                ,s.Numer AS kod
		                --,r.RozchodZrodlowy_Id
--,poz.JednostkaMiaryAsId
--,j.Id
--,(1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1) AS Przelicznik
	                FROM [ModelDanychContainer].[Przychody] r
	                --LEFT OUTER JOIN [Nexo_Demo_1].[ModelDanychContainer].Partie p ON p.Id = r.Partia_Id
	                LEFT OUTER JOIN [ModelDanychContainer].[SpecyfikacjePozycji] s ON s.Partia_Id = r.Partia_Id
	                LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.id = s.PozycjaDokumentu_Id
					LEFT OUTER JOIN [ModelDanychContainer].[Zwroty] zwr ON zwr.Id = r.Zwrot_id
					LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz2 ON poz2.id = zwr.PozycjaDokumentuId
LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiarAsortymentow j ON j.AsortymentPodstawowej_Id = r.Asortyment_Id
LEFT OUTER JOIN [ModelDanychContainer].PrzelicznikiJednostekMiarAsortymentu pjm ON pjm.JednostkaNadrzedna_Id = j.Id AND pjm.JednostkaPodrzedna_Id = poz.JednostkaMiaryAsId
	                LEFT OUTER JOIN
	                (
		                SELECT p0.Id, p0.PrzychodPierwotny_Id, p0.Magazyn_Id, ISNULL(p0.Ilosc, 0) AS Przyjeto, ISNULL(D.Dodano, 0) AS Dodano, ISNULL(Z.Zuzyto, 0) AS Zuzyto
		                FROM [ModelDanychContainer].[Przychody] p0
		                LEFT OUTER JOIN
		                (
			                SELECT PrzychodPierwotny_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Dodano
			                FROM [ModelDanychContainer].[Przychody]
			                GROUP BY PrzychodPierwotny_Id, Magazyn_Id
		                ) D ON D.PrzychodPierwotny_Id = Id AND D.Magazyn_Id = p0.Magazyn_Id
		                LEFT OUTER JOIN
		                (
			                SELECT PrzychodZrodlowy_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Zuzyto
			                FROM [ModelDanychContainer].Rozchody
			                GROUP BY PrzychodZrodlowy_Id, Magazyn_Id
		                ) Z ON Z.PrzychodZrodlowy_Id = p0.Id AND z.Magazyn_Id = p0.Magazyn_Id
		                --WHERE p0.PrzychodPierwotny_Id IS NULL
	                ) Zostalo ON Zostalo.Id = r.Id
	                WHERE ISNULL(s.Numer, '') COLLATE Polish_CS_AS = @ns AND r.Asortyment_Id = @twId AND r.Magazyn_Id = @magId",
                new SqlParameter[] {
                new SqlParameter("@ns", kodDostawy),
                new SqlParameter("@twId", towarId),
                new SqlParameter("@magId", magazynId) }, 10)
                : base.BazaSQL.Zapytanie(@"
                    SELECT 
		                ISNULL(poz2.Id, poz.Id) AS mr_PozId
		                ,r.PrzychodPierwotny_Id AS mr_DoId
		                ,r.Asortyment_Id AS mr_TowId
		                ,r.Magazyn_Id AS mr_MagId
		                ,r.Id AS mr_Id
		                ,1 AS Rodzaj
,poz.Cena_NettoPoRabacie / ((1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1)) AS mr_Cena
		                ,r.Data AS mr_Data
		                ,r.Ilosc AS mr_Ilosc
		                --,ISNULL(Zostalo.Przyjeto, 0) /*+ ISNULL(Zostalo.Dodano, 0)*/ - ISNULL(Zostalo.Zuzyto, 0) AS mr_Pozostalo
		                ,ISNULL(Zostalo.Przyjeto, 0) - ISNULL(Zostalo.Zuzyto, 0) AS mr_Pozostalo
		                --,ISNULL(r.PrzychodPierwotny_Id, r.Id) AS Seria_Id
		                ,r.Partia_Id AS mr_SeriaId
		                ,s.Termin AS mr_Termin 
		                ,s.Numer AS kod
		                --,r.RozchodZrodlowy_Id
--,poz.JednostkaMiaryAsId
--,j.Id
--,(1.0 / ISNULL(pjm.LiczbaJednostkiPodrzednej,1)) * ISNULL(pjm.LiczbaJednostkiNadrzednej,1) AS Przelicznik
	                FROM [ModelDanychContainer].[Przychody] r
	                --LEFT OUTER JOIN [Nexo_Demo_1].[ModelDanychContainer].Partie p ON p.Id = r.Partia_Id
	                LEFT OUTER JOIN [ModelDanychContainer].[SpecyfikacjePozycji] s ON s.Partia_Id = r.Partia_Id
	                LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.id = s.PozycjaDokumentu_Id
					LEFT OUTER JOIN [ModelDanychContainer].[Zwroty] zwr ON zwr.Id = r.Zwrot_id
					LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz2 ON poz2.id = zwr.PozycjaDokumentuId
LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiarAsortymentow j ON j.AsortymentPodstawowej_Id = r.Asortyment_Id
LEFT OUTER JOIN [ModelDanychContainer].PrzelicznikiJednostekMiarAsortymentu pjm ON pjm.JednostkaNadrzedna_Id = j.Id AND pjm.JednostkaPodrzedna_Id = poz.JednostkaMiaryAsId
	                LEFT OUTER JOIN
	                (
		                SELECT p0.Id, p0.PrzychodPierwotny_Id, p0.Magazyn_Id, ISNULL(p0.Ilosc, 0) AS Przyjeto, ISNULL(D.Dodano, 0) AS Dodano, ISNULL(Z.Zuzyto, 0) AS Zuzyto
		                FROM [ModelDanychContainer].[Przychody] p0
		                LEFT OUTER JOIN
		                (
			                SELECT PrzychodPierwotny_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Dodano
			                FROM [ModelDanychContainer].[Przychody]
			                GROUP BY PrzychodPierwotny_Id, Magazyn_Id
		                ) D ON D.PrzychodPierwotny_Id = Id AND D.Magazyn_Id = p0.Magazyn_Id
		                LEFT OUTER JOIN
		                (
			                SELECT PrzychodZrodlowy_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Zuzyto
			                FROM [ModelDanychContainer].Rozchody
			                GROUP BY PrzychodZrodlowy_Id, Magazyn_Id
		                ) Z ON Z.PrzychodZrodlowy_Id = p0.Id AND z.Magazyn_Id = p0.Magazyn_Id
		                --WHERE p0.PrzychodPierwotny_Id IS NULL
	                ) Zostalo ON Zostalo.Id = r.Id
	                WHERE (ISNULL(s.Numer, '') COLLATE Polish_CS_AS = @ns OR ISNULL(s.Numer, '') COLLATE Polish_CS_AS = @ns2) 
                    AND r.Asortyment_Id = @twId AND r.Magazyn_Id = @magId",
                new SqlParameter[] {
                new SqlParameter("@ns", kodDostawy),
                new SqlParameter("@ns2", kodUniwersalny),
                new SqlParameter("@twId", towarId),
                new SqlParameter("@magId", magazynId) }, 10))
                {
                    // A null table returns false with zabraklo also false, so callers must check
                    // the return value before trusting zabraklo.
                    if (dt != null)
                    {
                        List<tordeTo.Encje.IDokMagRuchERP> ruchy = new List<tordeTo.Encje.IDokMagRuchERP>();
                        List<tordeTo.Encje.IDokMagRuchERP> ruchyUniw = new List<tordeTo.Encje.IDokMagRuchERP>();
                        foreach (DataRow row in dt.Rows)
                        {
                            // The SQL has already filtered by code, but the rows are split again
                            // in C#. A row joins the primary list only when its trimmed kod is
                            // ordinally identical to kodDostawy as passed, because C# == does not
                            // apply the SQL collation.
                            if (row["kod"].NaString().Trim() == kodDostawy)
                            {
                                tordeTo.Encje.IDokMagRuchERP ruch = DokMagRuchNX.EncjaZRow(row, this.BazaERP);
                                ruchy.Add(ruch);
                            }
                        }
                        // The universal pool is filled only when a distinct kodUniwersalny was
                        // given, mirroring the query choice above. No row can land in both lists,
                        // because that would require the two codes to be equal, which this
                        // condition excludes.
                        if (kodUniwersalny != "" && kodDostawy.Trim() != kodUniwersalny.Trim())
                        {
                            foreach (DataRow row in dt.Rows)
                            {
                                if (row["kod"].NaString().Trim() == kodUniwersalny)
                                {
                                    tordeTo.Encje.IDokMagRuchERP ruch = DokMagRuchNX.EncjaZRow(row, this.BazaERP);
                                    ruchyUniw.Add(ruch);
                                }
                            }
                        }
                        // Primary-code receipts are queued before universal-code ones, and each
                        // pool keeps only receipts with Pozostalo > 0. FIFO sorts by ascending Id
                        // and LIFO by descending Id, so the order follows receipt ids, not
                        // mr_Data. For example, primary ids 9 and 5 with universal id 2 give 5, 9,
                        // 2 under FIFO and 9, 5, 2 under LIFO. Any other kolejnosc value adds
                        // nothing and leaves the queue empty.
                        List<tordeTo.Encje.IDokMagRuchERP> ruchyOrdered = new List<tordeTo.Encje.IDokMagRuchERP>();
                        if (kolejnosc == tordeTo.Encje.KolejnoscDyspozycjiERP.FIFO)
                            ruchyOrdered.AddRange(ruchy.Where(r => r.Pozostalo > 0).OrderBy(r => r.Id).ToArray());
                        if (kolejnosc == tordeTo.Encje.KolejnoscDyspozycjiERP.LIFO)
                            ruchyOrdered.AddRange(ruchy.Where(r => r.Pozostalo > 0).OrderByDescending(r => r.Id).ToArray());
                        if (kolejnosc == tordeTo.Encje.KolejnoscDyspozycjiERP.FIFO)
                            ruchyOrdered.AddRange(ruchyUniw.Where(r => r.Pozostalo > 0).OrderBy(r => r.Id).ToArray());
                        if (kolejnosc == tordeTo.Encje.KolejnoscDyspozycjiERP.LIFO)
                            ruchyOrdered.AddRange(ruchyUniw.Where(r => r.Pozostalo > 0).OrderByDescending(r => r.Id).ToArray());

                        tordeTo.Encje.IDokMagRuchERP[] ruchyA = ruchyOrdered.ToArray();
                        // This zabraklo value is provisional; both return paths below overwrite it
                        // from the remainder left by the loop.
                        if (ruchyA.Sum(r => r.Pozostalo) < iloscDysponowana)
                            zabraklo = true; 
                        else
                            zabraklo = false;

                        List<tordeTo.Encje.IDyspozycjaERP> dysp = new List<tordeTo.Encje.IDyspozycjaERP>();
                        // wciazMuszeZarezerwowac holds the quantity still to place and is set to
                        // exactly 0 only in the branch that breaks out of the loop.
                        decimal wciazMuszeZarezerwowac = iloscDysponowana; 
                        // The foreach casts each element to DokMagRuchNX, so an entity of another
                        // type would throw InvalidCastException and come back through the catch.
                        // The walk is greedy: each receipt either covers the whole remainder and
                        // the loop stops, or is drained completely. For example, a need of 50
                        // against Pozostalo 20 then 40 gives dispositions of 20 and 30, with
                        // zabraklo false.
                        foreach (DokMagRuchNX r in ruchyA)
                        {
                            // With a request of 0, the first queued receipt still passes this
                            // test, so one disposition of 0 is recorded before the loop stops.
                            // With an empty queue the list stays empty and zabraklo ends false.
                            if (r.Pozostalo >= wciazMuszeZarezerwowac)
                            {
                                dysp.Add(new DyspozycjaGT
                                {
                                    DokMagRuch = r,
                                    Zadysponowane = wciazMuszeZarezerwowac
                                });
                                wciazMuszeZarezerwowac = 0;
                                break;
                            }
                            else
                            {
                                dysp.Add(new DyspozycjaGT
                                {
                                    DokMagRuch = r,
                                    Zadysponowane = r.Pozostalo
                                });
                                // This subtraction never reaches 0, because this branch runs only
                                // when the receipt holds less than the remainder.
                                wciazMuszeZarezerwowac -= r.Pozostalo;
                            }
                        }
                        // Shortage is decided by what the loop could not place. For example, a
                        // need of 50 with only 20 available gives one disposition of 20 and a
                        // remainder of 30, so zabraklo is true while the method still returns true
                        // with that partial list.
                        if (wciazMuszeZarezerwowac == 0)
                        {
                            dyspozycje = dysp.ToArray();
                            err = "";
                            zabraklo = false;
                            return true;
                        }
                        else
                        {
                            dyspozycje = dysp.ToArray();
                            err = "";
                            zabraklo = true;
                            return true;
                        }
                    }
                    else
                    {
                        dyspozycje = null;
                        err = "PobierzDyspozycje(): dt == null";
                        zabraklo = false;
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions, including failed casts and null arguments, leave dyspozycje null and
                // zabraklo false.
                err = "PobierzDyspozycje(): " + e.Message;
                dyspozycje = null;
                zabraklo = false;
                return false;
            }
        }

        /// <summary>
        /// Reports what remains of series seriaId for each receipt row. Only Przychody rows are
        /// selected, so issues affect the result only through the Zuzyto deduction. Each tuple is
        /// (seriaId, Magazyn_Id, mr_Pozostalo), and rows are not summed, so two receipts of the
        /// batch in one warehouse give two tuples for that warehouse.
        /// </summary>
        public bool StanMagzynowySerii(out adWspolne.Tuple2<int, int, decimal>[] stanMag, out string err, Int32 seriaId)
        {
            try
            {
                // The outer SELECT keeps only the warehouse and remaining quantity, and T.mr_MagId
                // IS NOT NULL drops receipts with no warehouse.
                using (DataTable dt = base.BazaSQL.Zapytanie(@"
                    SELECT mr_MagId, mr_Pozostalo AS Pozostalo FROM
                    (
	                    SELECT 
		                    ISNULL(poz2.Id, poz.Id) AS mr_PozId
		                    ,r.PrzychodPierwotny_Id AS mr_DoId
		                    ,r.Asortyment_Id AS mr_TowId
		                    ,r.Magazyn_Id AS mr_MagId
		                    ,r.Id AS mr_Id
		                    ,1 AS Rodzaj
		                    ,poz.Cena_NettoPoRabacie AS mr_Cena
		                    ,r.Data AS mr_Data
		                    ,r.Ilosc AS mr_Ilosc
		                    ,ISNULL(Zostalo.Przyjeto, 0) /*+ ISNULL(Zostalo.Dodano, 0)*/ - ISNULL(Zostalo.Zuzyto, 0) AS mr_Pozostalo
		                    --,ISNULL(r.PrzychodPierwotny_Id, r.Id) AS Seria_Id
		                    ,r.Partia_Id AS mr_SeriaId
		                    ,s.Termin AS mr_Termin 
	                    FROM [ModelDanychContainer].[Przychody] r
	                    --LEFT OUTER JOIN [ModelDanychContainer].Partie p ON p.Id = r.Partia_Id
	                    LEFT OUTER JOIN [ModelDanychContainer].[SpecyfikacjePozycji] s ON s.Partia_Id = r.Partia_Id
	                    LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.id = s.PozycjaDokumentu_Id
						LEFT OUTER JOIN [ModelDanychContainer].[Zwroty] zwr ON zwr.Id = r.Zwrot_id
						LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz2 ON poz2.id = zwr.PozycjaDokumentuId
	                    LEFT OUTER JOIN
	                    (
		                    SELECT p0.Id, p0.PrzychodPierwotny_Id, p0.Magazyn_Id, ISNULL(p0.Ilosc, 0) AS Przyjeto, ISNULL(D.Dodano, 0) AS Dodano, ISNULL(Z.Zuzyto, 0) AS Zuzyto
		                    FROM [ModelDanychContainer].[Przychody] p0
		                    LEFT OUTER JOIN
		                    (
			                    SELECT PrzychodPierwotny_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Dodano
			                    FROM [ModelDanychContainer].[Przychody]
			                    GROUP BY PrzychodPierwotny_Id, Magazyn_Id
		                    ) D ON D.PrzychodPierwotny_Id = Id AND D.Magazyn_Id = p0.Magazyn_Id
		                    LEFT OUTER JOIN
		                    (
			                    SELECT PrzychodZrodlowy_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Zuzyto
			                    FROM [ModelDanychContainer].Rozchody
			                    GROUP BY PrzychodZrodlowy_Id, Magazyn_Id
		                    ) Z ON Z.PrzychodZrodlowy_Id = p0.Id AND z.Magazyn_Id = p0.Magazyn_Id
		                    --WHERE p0.PrzychodPierwotny_Id IS NULL
	                    ) Zostalo ON Zostalo.Id = r.Id

	                    /*UNION

	                    SELECT 
		                    poz.Id AS mr_PozId
		                    ,r.PrzychodZrodlowy_Id AS mr_DoId
		                    ,r.Asortyment_Id AS mr_TowId
		                    ,r.Magazyn_Id AS mr_MagId
		                    ,r.Id AS mr_Id
		                    ,-1 AS Rodzaj
		                    ,poz.Cena_NettoPoRabacie AS mr_Cena
		                    ,r.Data AS mr_Data
		                    ,r.Ilosc AS mr_Ilosc
		                    ,r.Ilosc AS mr_Pozostalo
		                    --,r.PrzychodZrodlowy_Id AS Seria_Id
		                    ,r.Partia_Id AS mr_SeriaId
		                    ,s.Termin AS mr_Termin 
	                    FROM [ModelDanychContainer].Rozchody r
	                    LEFT OUTER JOIN [ModelDanychContainer].[SpecyfikacjePozycji] s ON s.Partia_Id = r.Partia_Id
	                    --LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.id = s.PozycjaDokumentu_Id
						LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.Wydanie_Id = r.Wydanie_Id*/
                    ) T WHERE T.mr_MagId IS NOT NULL AND T.mr_SeriaId = @seriaId",
                    new SqlParameter[] { new SqlParameter("@seriaId", seriaId) }, 10))
                {
                    if (dt != null)
                    {
                        // No matching receipt is not an error: the result is a single tuple
                        // (seriaId, 0, 0), so callers always get at least one entry, and a
                        // warehouse id of 0 marks this case.
                        if (dt.Rows.Count >= 1)
                        {
                            List<adWspolne.Tuple2<int, int, decimal>> stanyMag = new List<adWspolne.Tuple2<int, int, decimal>>();
                            foreach (DataRow row in dt.Rows)
                            {
                                // The series id comes from the argument rather than from the row,
                                // which gives the same value because the query filtered on it.
                                stanyMag.Add(new adWspolne.Tuple2<int, int, decimal>(seriaId, row["mr_MagId"].NaInt(), row["Pozostalo"].NaDecimal()));
                            }
                            stanMag = stanyMag.ToArray();
                            err = "";
                            return true;
                        }
                        else
                        {
                            stanMag = new adWspolne.Tuple2<int, int, decimal>[] { new adWspolne.Tuple2<int, int, decimal>(seriaId, 0, 0) };
                            err = "";
                            return true;
                        }
                    }
                    else
                    {
                        stanMag = null;
                        err = "StanMagzynowySerii(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                err = "StanMagzynowySerii(): " + e.Message;
                stanMag = null;
                return false;
            }
        }

        /// <summary>
        /// Multi-series form of the same receipt-only projection, filtered by an IN list of series
        /// ids. A series with no receipt rows is simply absent, unlike the single-id overload,
        /// which returns (seriaId, 0, 0). Each tuple takes its series id from the row's mr_SeriaId,
        /// so the result can be grouped by series.
        /// </summary>
        public bool StanMagzynowySerii(out adWspolne.Tuple2<int, int, decimal>[] stanyMag, out string err, Int32[] ids)
        {
            // Null or empty ids return an empty array and true before any query runs, which also
            // avoids building an empty IN ().
            if (ids == null || ids.Count() == 0)
            {
                stanyMag = new adWspolne.Tuple2<int, int, decimal>[] { };
                err = "";
                return true;
            }
            else
            {
                try
                {
                    // The ids are written into the SQL text as Int32 values, so {4, 8} becomes IN
                    // (4, 8), and no SqlParameters are passed.
                    using (DataTable dt = base.BazaSQL.Zapytanie(@"
                SELECT mr_SeriaId, mr_MagId, mr_Pozostalo AS Pozostalo FROM
                (
	                SELECT 
		                ISNULL(poz2.Id, poz.Id) AS mr_PozId
		                ,r.PrzychodPierwotny_Id AS mr_DoId
		                ,r.Asortyment_Id AS mr_TowId
		                ,r.Magazyn_Id AS mr_MagId
		                ,r.Id AS mr_Id
		                ,1 AS Rodzaj
		                ,poz.Cena_NettoPoRabacie AS mr_Cena
		                ,r.Data AS mr_Data
		                ,r.Ilosc AS mr_Ilosc
		                ,ISNULL(Zostalo.Przyjeto, 0) /*+ ISNULL(Zostalo.Dodano, 0)*/ - ISNULL(Zostalo.Zuzyto, 0) AS mr_Pozostalo
		                --,ISNULL(r.PrzychodPierwotny_Id, r.Id) AS Seria_Id
		                ,r.Partia_Id AS mr_SeriaId
		                ,s.Termin AS mr_Termin 
	                FROM [ModelDanychContainer].[Przychody] r
	                --LEFT OUTER JOIN [ModelDanychContainer].Partie p ON p.Id = r.Partia_Id
	                LEFT OUTER JOIN [ModelDanychContainer].[SpecyfikacjePozycji] s ON s.Partia_Id = r.Partia_Id
	                LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.id = s.PozycjaDokumentu_Id
					LEFT OUTER JOIN [ModelDanychContainer].[Zwroty] zwr ON zwr.Id = r.Zwrot_id
					LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz2 ON poz2.id = zwr.PozycjaDokumentuId
	                LEFT OUTER JOIN
	                (
		                SELECT p0.Id, p0.PrzychodPierwotny_Id, p0.Magazyn_Id, ISNULL(p0.Ilosc, 0) AS Przyjeto, ISNULL(D.Dodano, 0) AS Dodano, ISNULL(Z.Zuzyto, 0) AS Zuzyto
		                FROM [ModelDanychContainer].[Przychody] p0
		                LEFT OUTER JOIN
		                (
			                SELECT PrzychodPierwotny_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Dodano
			                FROM [ModelDanychContainer].[Przychody]
			                GROUP BY PrzychodPierwotny_Id, Magazyn_Id
		                ) D ON D.PrzychodPierwotny_Id = Id AND D.Magazyn_Id = p0.Magazyn_Id
		                LEFT OUTER JOIN
		                (
			                SELECT PrzychodZrodlowy_Id, Magazyn_Id, SUM(ISNULL(Ilosc,0)) AS Zuzyto
			                FROM [ModelDanychContainer].Rozchody
			                GROUP BY PrzychodZrodlowy_Id, Magazyn_Id
		                ) Z ON Z.PrzychodZrodlowy_Id = p0.Id AND z.Magazyn_Id = p0.Magazyn_Id
		                --WHERE p0.PrzychodPierwotny_Id IS NULL
	                ) Zostalo ON Zostalo.Id = r.Id

	                /*UNION

	                SELECT 
		                poz.Id AS mr_PozId
		                ,r.PrzychodZrodlowy_Id AS mr_DoId
		                ,r.Asortyment_Id AS mr_TowId
		                ,r.Magazyn_Id AS mr_MagId
		                ,r.Id AS mr_Id
		                ,-1 AS Rodzaj
		                ,poz.Cena_NettoPoRabacie AS mr_Cena
		                ,r.Data AS mr_Data
		                ,r.Ilosc AS mr_Ilosc
		                ,r.Ilosc AS mr_Pozostalo
		                --,r.PrzychodZrodlowy_Id AS Seria_Id
		                ,r.Partia_Id AS mr_SeriaId
		                ,s.Termin AS mr_Termin 
	                FROM [ModelDanychContainer].Rozchody r
	                LEFT OUTER JOIN [ModelDanychContainer].[SpecyfikacjePozycji] s ON s.Partia_Id = r.Partia_Id
	                --LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.id = s.PozycjaDokumentu_Id
					LEFT OUTER JOIN [ModelDanychContainer].PozycjeDokumentu poz ON poz.Wydanie_Id = r.Wydanie_Id*/
                ) T WHERE T.mr_MagId IS NOT NULL AND T.mr_SeriaId IN (" + String.Join(", ", ids.Select(x => x.ToString()).ToArray()) + ")",
                        null, 10))
                    {
                        // Unlike the single-series overload, an empty table yields an empty array
                        // here; only a null table fails.
                        if (dt != null)
                        {
                            List<adWspolne.Tuple2<int, int, decimal>> stanyMagL = new List<adWspolne.Tuple2<int, int, decimal>>();
                            foreach (DataRow row in dt.Rows)
                            {
                                stanyMagL.Add(new adWspolne.Tuple2<int, int, decimal>(row["mr_SeriaId"].NaInt(), row["mr_MagId"].NaInt(), row["Pozostalo"].NaDecimal()));
                            }
                            stanyMag = stanyMagL.ToArray();
                            err = "";
                            return true;
                        }
                        else
                        {
                            stanyMag = null;
                            err = "StanMagzynowySerii(): dt == null";
                            return false;
                        }
                    }
                }
                catch (Exception e)
                {
                    err = "StanMagzynowySerii(): " + e.Message;
                    stanyMag = null;
                    return false;
                }
            }
        }
        #endregion
    }
}

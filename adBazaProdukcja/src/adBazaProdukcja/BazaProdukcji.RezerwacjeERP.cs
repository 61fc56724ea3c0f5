/*
 * Reads and writes the reserved quantities that the ERP stock table holds per product and
 * warehouse. Both readers compute the expected reservation in SQL as the summed ob_IloscMag of
 * document positions whose document has dok_Typ 16 and dok_JestRuchMag 1, matched to each tw_Stan
 * row by warehouse and product. One reader fills a caller-owned dictionary for chosen products,
 * and the other returns only the rows whose st_StanRez differs from that sum. The writer stores
 * amounts back into st_StanRez in one transaction. The readers don't throw: failures are recorded
 * as service log entries with status DoWyslania.
 */
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data; 
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml.XPath;

namespace adBazaProdukcja
{
    public partial class BazaProdukcji
    {
        #region odczyt stanu rezerwacji ERP

        /// <summary>
        /// Appends one (warehouse id, computed reservation) tuple to res for each matching tw_Stan
        /// row, keyed by product id. res is never cleared, so entries already present, including
        /// those from earlier calls, are extended rather than replaced. A null magId means all
        /// warehouses.
        /// </summary>
        private void StanRezerwacjiERPtowaruPart(Dictionary<int, List<Tuple2<int, decimal>>> res, int[] twId, int[] magId)
        {
            try
            {
                // A null or empty product list returns before any query and leaves res untouched.
                if (twId == null || twId.Count() == 0) { return; }

                // The int ids are joined straight into the SQL text. For example, twId {5, 7} and
                // magId {1} give "st_TowId IN (5, 7) AND st_MagId IN (1)", and a null magId drops
                // the second clause.
                string where = "st_TowId IN (" + String.Join(", ", twId.Select(x => x.ToString()).ToArray()) + ")" + (magId == null ? "" : " AND st_MagId IN (" + String.Join(", ", magId.Select(x => x.ToString()).ToArray()) + ")");

                // ISNULL(SUM(...), 0) makes a stock row with no matching position report 0, so
                // every selected tw_Stan row yields a value.
                using (DataTable dt = BazaMagazyn.BazaSQL.Zapytanie(@"SELECT *, 
	                    (
                            SELECT ISNULL(SUM(ob_IloscMag), 0) 
                            FROM dok_Pozycja p 
                            JOIN dok__Dokument d ON p.ob_DokHanId = d.dok_id 
                            WHERE d.dok_Typ = 16 AND d.dok_JestRuchMag = 1 AND dok_MagId = s.st_MagId AND p.ob_TowId = s.st_TowId
                        ) AS RezerwacjaERP
                    FROM tw_Stan s 
                    WHERE " + where))
                {
                    if (dt != null)
                    {
                        foreach (DataRow r in dt.Rows)
                        {
                            int tw = r["st_TowId"].NaInt();
                            List<Tuple2<int, decimal>> @out;
                            // The first row for a product creates its list, and later rows for
                            // other warehouses are added to that list.
                            if (!res.TryGetValue(tw, out @out))
                                res[tw] = new List<Tuple2<int, decimal>>(new [] { new Tuple2<int, decimal>(r["st_MagId"].NaInt(), r["RezerwacjaERP"].NaDecimal()) });
                            else
                                @out.Add(new Tuple2<int, decimal>(r["st_MagId"].NaInt(), r["RezerwacjaERP"].NaDecimal()));                                
                        }
                        return;
                    }
                    else
                    {
                        // A null table is treated as a failure: it is logged and res stays as it
                        // was.
                        new adBazaProdukcja.Encje.LogSerwisowy(this, this.BazaMagazyn, this.BazaKadry, null)
                        {
                            Id = 0,
                            Data = this.CzasSerwera(),
                            Nazwa = "StanRezerwacjiERPtowaru",
                            Opis = "error dt != null",
                            Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.BladOgolny,
                            Serwisant = null,
                            Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania
                        }.Zapisz(this);
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception is swallowed after logging. Rows added before it stay in res, so
                // the caller cannot tell a partial result from a complete one.
                new adBazaProdukcja.Encje.LogSerwisowy(this, this.BazaMagazyn, this.BazaKadry, null)
                {
                    Id = 0,
                    Data = this.CzasSerwera(),
                    Nazwa = "StanRezerwacjiERPtowaru",
                    Opis = "error " + e.Message,
                    Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.BladOgolny,
                    Serwisant = null,
                    Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania
                }.Zapisz(this);
            }
        }

        /// <summary>
        /// Returns each (product id, warehouse id, computed reservation) whose stored st_StanRez
        /// differs from the sum. The WHERE clause repeats the same subquery, so the compared value
        /// and the returned value come from the same calculation.
        /// </summary>
        public bool StanRezerwacjiERPtowarowRozjechanych(out Tuple2<int, int, decimal>[] twMagRezerwacjaERP)
        {
            try
            {
                using (DataTable dt = BazaMagazyn.BazaSQL.Zapytanie(@"
                    SELECT 
	                    *, 
	                    (
                            SELECT ISNULL(SUM(ob_IloscMag),0) 
                            FROM dok_Pozycja p 
                            JOIN dok__Dokument d ON p.ob_DokHanId = d.dok_id 
                            WHERE d.dok_Typ = 16 AND d.dok_JestRuchMag = 1 AND dok_MagId = s.st_MagId AND p.ob_TowId = s.st_TowId
                        ) AS RezerwacjaERP
                    FROM tw_Stan s 
                    WHERE s.st_StanRez <> 
	                (
		                SELECT ISNULL(SUM(ob_iloscmag),0) FROM dok_Pozycja p JOIN dok__Dokument d ON p.ob_DokHanId = d.dok_Id 
		                WHERE d.dok_Typ = 16 AND d.dok_JestRuchMag = 1 AND dok_MagId = s.st_MagId AND p.ob_TowId = s.st_TowId
	                )"))
                {
                    if (dt != null)
                    {
                        List<Tuple2<int, int, decimal>> buf = new List<Tuple2<int, int, decimal>>();
                        foreach (DataRow r in dt.Rows)
                        {
                            Tuple2<int, int, decimal> tr = new Tuple2<int, int, decimal>(r["st_TowId"].NaInt(), r["st_MagId"].NaInt(), r["RezerwacjaERP"].NaDecimal());
                            buf.Add(tr);                                
                        }
                        twMagRezerwacjaERP = buf.ToArray();
                        // Success with no differing rows gives an empty array, not null.
                        return true;
                    }
                    // On failure the out array is null and false is returned, so callers must
                    // check the result before using the array.
                    twMagRezerwacjaERP = null;
                    new adBazaProdukcja.Encje.LogSerwisowy(this, this.BazaMagazyn, this.BazaKadry, null)
                    {
                        Id = 0,
                        Data = this.CzasSerwera(),
                        Nazwa = "StanRezerwacjiERPtowarowRozjechanych",
                        Opis = "error dt != null",
                        Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.BladOgolny,
                        Serwisant = null,
                        Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania
                    }.Zapisz(this);
                    return false;
                }
            }
            catch (Exception e)
            {
                twMagRezerwacjaERP = null;
                new adBazaProdukcja.Encje.LogSerwisowy(this, this.BazaMagazyn, this.BazaKadry, null)
                {
                    Id = 0,
                    Data = this.CzasSerwera(),
                    Nazwa = "StanRezerwacjiERPtowarowRozjechanych",
                    Opis = "error " + e.Message,
                    Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.BladOgolny,
                    Serwisant = null,
                    Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania
                }.Zapisz(this);
                return false;
            }
        }

        #endregion

        #region zapis stanu rezerwacji ERP

        /// <summary>
        /// Writes the computed reservations (product id, warehouse id, amount) into the ERP stock
        /// records, the st_StanRez that StanRezerwacjiERPtowarowRozjechanych compares, all in one
        /// transaction. An empty list writes nothing and succeeds.
        /// </summary>
        private bool ZapiszRezerwacjeERP(Tuple<int, int, decimal>[] rezerwacje)
        {
            if (rezerwacje == null || rezerwacje.Length == 0) return true;
            // Each tuple becomes its own parameterized UPDATE matched on product and warehouse.
            // Transakcja runs them as one batch at Serializable isolation, and its result is
            // returned unchanged.
            return BazaMagazyn.BazaSQL.Transakcja(rezerwacje.Select(r => new adBaza.Zapytanie(
                    @"UPDATE tw_Stan SET st_StanRez = @rez WHERE st_TowId = @tw AND st_MagId = @mag",
                    new System.Data.SqlClient.SqlParameter("@rez", r.Item3),
                    new System.Data.SqlClient.SqlParameter("@tw", r.Item1),
                    new System.Data.SqlClient.SqlParameter("@mag", r.Item2))).ToArray(),
                IsolationLevel.Serializable, "Produkcja", new adBaza.Odpowiedz());
        }

        #endregion

    }
}

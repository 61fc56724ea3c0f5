using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using adWspolne;

namespace dordaVio.Managery
{
    /// <summary>
    /// Zawiera zestaw metod do zarządzania encjami <see cref="GrupaKontrahentaNX"/> w ramach programu Nexo.
    /// Jeżeli encja jest używane w programie Nexo, metody znajdujące się w tej klasie powinny być jedyną drogą uzyskiwania odwołań i operowania obiektami tej encji.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class GrupyKontrahentowNXMgr : MgrBazowy<GrupaKontrahentaNX, IGrupaKontrahentaERP>, IGrupyKontrahentowMgr
    {
        /// <summary>
        /// Konstruktor menadżera grup kontrahentów Nexo, przyjmuje jako parametr interfejs do sterownika bazydanowego dla bazy Nexo.
        /// </summary>
        public GrupyKontrahentowNXMgr(IBazaERP erp) : base(erp)
        {}

        /// <summary>
        /// Metoda odpowiedzialna za uzyskanie jednej encji, która możliwa jest do przechowania w programie Nexo.
        /// </summary>
        /// <param name="grupaKh">Parametr zwraca jeden typ grupy kontrahentów Nexo, którą system ECP ma przechować.</param>
        /// <param name="err">Parametr wyjściowy, może zawierać informacje o błędach mogących zajść w czasie wykonywania tej metody.</param>
        /// <param name="grp_id">Parametr identyfikuje pojedynczą grupę kontrahentów Nexo z bazy danych.</param>
        /// <returns>Zwraca wartość logiczną: prawda - jeżeli operacja wykona się poprawnie, fałsz - jeżeli zajdzie jakikolwiek błąd.</returns>
        public bool PobierzGrupeKontrahenta(out IGrupaKontrahentaERP grupaKh, out string err, Int32 grp_id) {
            // Every error is returned as false with text in err; no exception leaves this method.
            try
            {
                // The single lookup does not filter on TypPodmiotu, so any group id from Grupy,
                // including an employee group, resolves here.
                using (DataTable dt = base.BazaSQL.Zapytanie(@"
                    SELECT [Id] AS grk_Id
                        ,[Nazwa] AS grk_Nazwa
                    FROM [ModelDanychContainer].[Grupy]
                    WHERE Id = @id", new[] 
                    { new SqlParameter("@id", grp_id) }, 10))
                {
                    // Zero or several rows are reported as failure with a null group.
                    if (dt.Rows.Count == 1)
                    {
                        grupaKh = GrupaKontrahentaNX.EncjaZRow(dt.Rows[0], base.BazaERP);
                        err = "";

                        return true;
                    }
                    else
                    {
                        grupaKh = null;
                        err = "PobierzGrupeKontrahenta(" + grp_id.NaString() + "): dt.Rows.Count != 1";

                        return false;
                    }
                }
            }
            catch(Exception e)
            {
                err = "PobierzGrupeKontrahenta(" + grp_id.NaString() + "): " + e.Message;
                grupaKh = null;

                return false;
            }
        }

        /// <summary>
        /// Metoda odpowiedzialna za uzyskanie zestawu encji typu <see cref="IGrupaKontrahentaERP"/>, które możliwe są do przechowania w programie Nexo.
        /// </summary>
        /// <param name="grupyKh">Parametr zwraca zestaw grup kontrahentów Nexo, które system ECP ma przechować.</param>
        /// <param name="err">Parametr może zawierać informacje o błędach mogących zajść w czasie wykonywania tej metody.</param>
        /// <returns>Zwraca wartość logiczną: prawda - jeżeli operacja wykona się poprawnie, fałsz - jeżeli zajdzie jakikolwiek błąd.</returns>
        public bool PobierzGrupyKontrahentow(out IGrupaKontrahentaERP[] grupyKh, out string err) {
            try
            {
                // Only groups with TypPodmiotu 0 or 2 are listed, so this list is narrower than
                // what the single-id lookup accepts.
                using (DataTable dt = base.BazaSQL.Zapytanie(@"
                    SELECT [Id] AS grk_Id
                        ,[Nazwa] AS grk_Nazwa
                    FROM [ModelDanychContainer].[Grupy]
                    WHERE TypPodmiotu = 0  OR TypPodmiotu = 2
                    /*ORDER BY Nazwa ASC*/", null, 10))
                {
                    // An empty table is a success with an empty array; only a null table gives
                    // false.
                    if (dt != null)
                    {
                        List<IGrupaKontrahentaERP> l = new List<IGrupaKontrahentaERP>();
                        foreach(DataRow dr in dt.Rows)
                        {
                            // Rows are mapped in database order, since the sort is commented out.
                            l.Add(GrupaKontrahentaNX.EncjaZRow(dr, base.BazaERP));
                        }
                        grupyKh = l.ToArray();
                        err = "";

                        return true;
                    }
                    else
                    {
                        grupyKh = null;
                        err = "PobierzGrupyKontrahentow(): dt == null";

                        return false;
                    }
                }
            }
            catch(Exception e)
            {
                err     = "PobierzGrupyKontrahentow(): " + e.Message;
                grupyKh = null;

                return false;
            }
        }
    }
}

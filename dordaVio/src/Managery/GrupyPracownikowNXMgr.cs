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
    /// Zawiera zestaw metod do zarządzania encjami <see cref="GrupaPracownikaNX"/> w ramach programu Nexo.
    /// Jeżeli encja jest używane w programie Nexo, metody znajdujące się w tej klasie powinny być jedyną drogą uzyskiwania odwołań i operowania obiektami tej encji.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class GrupyPracownikowNXMgr : MgrBazowy<GrupaPracownikaNX, IGrupaPracownikaERP>, IGrupyPracownikowMgr
    {
        /// <summary>
        /// Konstruktor menadżera grup pracowników Nexo, przyjmuje jako parametr interfejs do sterownika bazydanowego dla bazy Nexo.
        /// </summary>
        public GrupyPracownikowNXMgr(IBazaERP erp) : base(erp)
        { }

        /// <summary>
        /// Metoda odpowiedzialna za uzyskanie jednej encji, która możliwa jest do przechowania w programie Nexo.
        /// </summary>
        /// <param name="grupaPr">Parametr zwraca jeden typ grupy pracowników Nexo, którą system ECP ma przechować.</param>
        /// <param name="err">Parametr wyjściowy, może zawierać informacje o błędach mogących zajść w czasie wykonywania tej metody.</param>
        /// <param name="grp_id">Parametr identyfikuje pojedynczą grupę pracowników Nexo z bazy danych.</param>
        /// <returns>Zwraca wartość logiczną: prawda - jeżeli operacja wykona się poprawnie, fałsz - jeżeli zajdzie jakikolwiek błąd.</returns>
        public bool PobierzGrupePracownika(out IGrupaPracownikaERP grupaPr, out string err, Int32 grp_id) {
            // Every error is returned as false with text in err; no exception leaves this method.
            try
            {
                // The single lookup does not filter on TypPodmiotu, so any id in Grupy resolves,
                // including customer groups.
                using (DataTable dt = base.BazaSQL.Zapytanie(@"
                    SELECT [Id] AS grp_Id
                        ,[Nazwa] AS grp_Nazwa
                    FROM [ModelDanychContainer].[Grupy]
                    WHERE Id = @id", 
                    new[] { new SqlParameter("@id", grp_id) }, 10))
                {
                    // Only exactly one row is a success; otherwise the group is null.
                    if (dt.Rows.Count == 1)
                    {
                        grupaPr = GrupaPracownikaNX.EncjaZRow(dt.Rows[0], base.BazaERP);
                        err = "";

                        return true;
                    }
                    else
                    {
                        grupaPr = null;
                        err = "PobierzGrupePracownika(" + grp_id.NaString() + "): dt.Rows.Count != 1";

                        return false;
                    }
                }
            }
            catch(Exception e)
            {
                err     = "PobierzGrupePracownika(" + grp_id.NaString() + "): " + e.Message;
                grupaPr = null;

                return false;
            }
        }

        /// <summary>
        /// Metoda odpowiedzialna za uzyskanie zestawu encji typu <see cref="IGrupaPracownikaERP"/>, które możliwe są do przechowania w programie Nexo.
        /// </summary>
        /// <param name="grupaPr">Parametr zwraca zestaw grup pracowników Nexo, które system ECP ma przechować.</param>
        /// <param name="err">Parametr może zawierać informacje o błędach mogących zajść w czasie wykonywania tej metody.</param>
        /// <returns>Zwraca wartość logiczną: prawda - jeżeli operacja wykona się poprawnie, fałsz - jeżeli zajdzie jakikolwiek błąd.</returns>
        public bool PobierzGrupyPracownikow(out IGrupaPracownikaERP[] grupaPr, out string err) {
            try
            {
                // Only groups with TypPodmiotu 0 or 3 are listed, so type 0 groups appear in both
                // this list and the customer-group list.
                using (DataTable dt = base.BazaSQL.Zapytanie(@"
                    SELECT [Id] AS grp_Id
                        ,[Nazwa] AS grp_Nazwa
                    FROM [ModelDanychContainer].[Grupy]
                    WHERE TypPodmiotu = 0  OR TypPodmiotu = 3
                    /*ORDER BY grp_Nazwa ASC*/", null, 10))
                {
                    // An empty table is a success with an empty array; only a null table gives
                    // false.
                    if (dt != null)
                    {
                        List<IGrupaPracownikaERP> l = new List<IGrupaPracownikaERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Rows keep database order, since no ORDER BY applies.
                            l.Add(GrupaPracownikaNX.EncjaZRow(dr, base.BazaERP));
                        }
                        grupaPr = l.ToArray();
                        err = "";

                        return true;
                    }
                    else
                    {
                        grupaPr = null;
                        err = "PobierzGrupyPracownikow(): dt == null";

                        return false;
                    }
                }
            }
            catch(Exception e)
            {
                err     = "PobierzGrupyPracownikow(): " + e.Message;
                grupaPr = null;

                return false;
            }
        }
    }
}

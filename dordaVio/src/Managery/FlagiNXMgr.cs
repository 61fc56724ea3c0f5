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
    /// Zawiera zestaw metod do zarządzania encjami <see cref="FlagaNX"/> w ramach programu Nexo.
    /// Jeżeli encja jest używane w programie Nexo, metody znajdujące się w tej klasie powinny być jedyną drogą uzyskiwania odwołań i operowania obiektami tej encji.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class FlagiNXMgr : MgrBazowy<FlagaNX, IFlagaERP>, IFlagiMgr
    {
        /// <summary>
        /// Konstruktor menadżera flag, przyjmuje jako parametr interfejs do sterownika bazydanowego dla bazy Nexo.
        /// </summary>
        public FlagiNXMgr(IBazaERP erp) : base(erp)
        {}

        /// <summary>
        /// Metoda odpowiedzialna za uzyskanie jednej encji, która możliwa jest do przechowania w programie Nexo.
        /// </summary>
        /// <param name="flaga">Parametr zwraca jeden typ flagi, którą system ECP ma przechować.</param>
        /// <param name="err">Parametr wyjściowy, może zawierać informacje o błędach mogących zajść w czasie wykonywania tej metody.</param>
        /// <param name="flg_id">Parametr identyfikuje pojedynczą flagę z bazy danych.</param>
        /// <returns>Zwraca wartość logiczną: prawda - jeżeli operacja wykona się poprawnie, fałsz - jeżeli zajdzie jakikolwiek błąd.</returns>
        public bool PobierzFlage(out IFlagaERP flaga, out string err, Int32 flg_id)
        {
            // Any exception, including one thrown while mapping the row, ends as false with the
            // message in err.
            try
            {
                // The id is sent twice, as flg_Id and flg_Numer, and flg_IdGrupy is fixed at 0.
                // Every flag therefore reports the same group, and its number equals its id.
                using (DataTable dt = base.BazaSQL.Zapytanie(@"
SELECT 
	                    f.Id AS flg_Id
	                    ,f.Id AS flg_Numer
	                    ,f.Nazwa AS flg_Text
	                    ,0 AS flg_IdGrupy
	                    ,SzybkaFlaga AS flg_Domyslna
	                    ,'' AS flg_DomyslnyKomentarz
	                    ,f.Kolor AS Kolor
                    --FROM [ModelDanychContainer].[Dokumenty] d
                    FROM [ModelDanychContainer].[FlagiWlasne] f --ON f.Id = d.Dokument_FlagaWlasna_Id
                    --WHERE flg_IdGrupy = @flg_IdGrupy
                    /*ORDER BY f.Id ASC*/
                    WHERE f.Id = @id", 
                    new[] { new SqlParameter("@id", flg_id) }, 10))           
                {
                    // A missing id and duplicate rows both give false with a null flag.
                    if (dt.Rows.Count == 1)
                    {
                        flaga = FlagaNX.EncjaZRow(dt.Rows[0], base.BazaERP);
                        err = "";
                        
                        return true;
                    }
                    else
                    {
                        flaga = null;
                        err = "PobierzFlage(" + flg_id.NaString() + "): dt.Rows.Count != 1";

                        return false;
                    }
                }
            }
            catch(Exception e)
            {
                err = "PobierzFlage(" + flg_id.NaString() + "): " + e.Message;
                flaga = null;

                return false;
            }
        }

        /// <summary>
        /// Metoda odpowiedzialna za uzyskanie zestawu encji typu <see cref="IFlagaERP"/>, które możliwe są do przechowania w programie Nexo.
        /// </summary>
        /// <param name="flagi">Parametr zwraca zestaw flag, które system ECP ma przechować.</param>
        /// <param name="grupa">Parametr wejściowy dla metody, określa grupę flag, których encje typu <see cref="FlagaNX"/> są potrzebne.</param>
        /// <param name="err">Parametr może zawierać informacje o błędach mogących zajść w czasie wykonywania tej metody.</param>
        /// <returns>Zwraca wartość logiczną: prawda - jeżeli operacja wykona się poprawnie, fałsz - jeżeli zajdzie jakikolwiek błąd.</returns>
        public bool PobierzFlagiGrupy(out IFlagaERP[] flagi, GrupaFW_ERP grupa, out string err)
        {
            try
            {
                // The grupa argument is not used: the query has no active WHERE, so every flag in
                // the table is returned whatever group is asked for.
                using (DataTable dt = base.BazaSQL.Zapytanie(@"
                    SELECT 
	                    f.Id AS flg_Id
	                    ,f.Id AS flg_Numer
	                    ,f.Nazwa AS flg_Text
	                    ,0 AS flg_IdGrupy
	                    ,SzybkaFlaga AS flg_Domyslna
	                    ,'' AS flg_DomyslnyKomentarz
	                    ,f.Kolor AS Kolor
                    --FROM [ModelDanychContainer].[Dokumenty] d
                    FROM [ModelDanychContainer].[FlagiWlasne] f --ON f.Id = d.Dokument_FlagaWlasna_Id
                    --WHERE flg_IdGrupy = @flg_IdGrupy
                    /*ORDER BY f.Id ASC*/", null, 10))
                 {
                    // An empty table gives success and an empty array; only a null table gives
                    // false.
                    if (dt != null)
                    {
                        List<IFlagaERP> l = new List<IFlagaERP>();
                        // Each row becomes one FlagaNX in database order, since no ORDER BY
                        // applies.
                        foreach(DataRow dr in dt.Rows)
                        {
                            l.Add(FlagaNX.EncjaZRow(dr, base.BazaERP));
                        }
                        flagi = l.ToArray();
                        err = "";

                        return true;
                    }
                    else
                    {
                        flagi = null;
                        err = "PobierzFlagiGrupy(): dt == null";

                        return false;
                    }
                }
            }
            catch(Exception e)
            {
                err = "PobierzFlagiGrupy(): " + e.Message;
                flagi = null;

                return false;
            }
        }
    }
}

/*
 * Reads definable-document definitions from the dok_DokumentDefiniowalny table and turns each row
 * into an IDokumentDefiniowalnyERP through DokumentDefiniowalnyGT.EncjaZRow. It can fetch one
 * definition by id, all definitions, or those of one document type. All three methods select the
 * same six columns and map rows the same way. Each reports success through its bool return value
 * and a message in err, and never throws.
 */
#region


using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using soldeRio.Encje;
using adWspolne;


#endregion

namespace soldeRio.Managery
{
    /// <summary>
    /// The attribute keeps this manager hidden from COM callers. It is reached through the
    /// IDokumentyDefiniowalneMgr interface.
    /// </summary>
    [ComVisible(false)]
    public class DokumentyDefiniowalneGTMgr : MgrBazowy<DokumentDefiniowalnyGT, IDokumentDefiniowalnyERP>, IDokumentyDefiniowalneMgr
    {
        /// <summary>
        /// The constructor only forwards erp to the base class and holds no state of its own.
        /// </summary>
        public DokumentyDefiniowalneGTMgr(IBazaERP erp)
            : base(erp)
        {
        }

        /// <summary>
        /// Metoda dostarczająca obiekt dokumentu definiowalnego o określonym Id.
        /// </summary>
        /// <param name="definiowalny">Obiekt dokumentu definiowalnego o żądanym Id.</param>
        /// <param name="err">Informacja zwrotna o ewentualnych błędach.</param>
        /// <param name="def_id">Id obiektu dokumentu definiowalnego.</param>
        /// <returns>Operacja pobrania obiektu dokumentu definiowalnego</returns>
        public bool PobierzDokumentDefiniowalny(out IDokumentDefiniowalnyERP definiowalny, out string err, int def_id)
        {
            // Any exception from the query or the row mapping is caught below and becomes false
            // plus a message. Callers must check the return value rather than catch.
            try
            {
                // The id is bound as the @id SQL parameter, not concatenated into the query text.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT dd_Id
                          ,dd_Nazwa
                          ,dd_Skrot
                          ,dd_DokTyp
                          ,dd_DokPodtyp
                          ,dd_WzwId
                    FROM dok_DokumentDefiniowalny
                    WHERE dd_Id = @id", new[]
                                        {
                                            new SqlParameter("@id", def_id)
                                        }))
                {
                    // Exactly one row counts as success. With def_id 5 and no matching row the
                    // count is 0, and with duplicate ids it is 2. Both cases return false with
                    // definiowalny null.
                    if (dt.Rows.Count == 1)
                    {
                        // The entity is built from the row together with BazaERP, so it is tied to
                        // the same ERP connection as this manager.
                        definiowalny = DokumentDefiniowalnyGT.EncjaZRow(dt.Rows[0], BazaERP);

                        err = "";
                        return true;
                    }
                    else
                    {
                        definiowalny = null;

                        // The message carries the requested id, because a mismatched row count is
                        // not an exception and has no message of its own.
                        err = "PobierzDokumentDefiniowalny(" + def_id.NaString() +"): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                {
                    // Both out parameters are assigned in the catch as well, because C# requires
                    // every out value to be set on each return path.
                    err = "PobierzDokumentDefiniowalny(" + def_id.NaString() + "): " + ex.Message;
                    definiowalny = null;
                    return false;
                }
            }
        }

        /// <summary>
        /// Metoda dostarczająca tablicę obiektów klasy DokumentDefiniowalnyGT.
        /// </summary>
        /// <param name="definiowalne">Tablica obiektów.</param>
        /// <param name="err">Informacja zwrotna o ewentualnych błędach.</param>
        /// <returns>Operacja pobrania obiektów</returns>
        public bool PobierzDokumentyDefiniowalne(out IDokumentDefiniowalnyERP[] definiowalne, out string err)
        {
            try
            {
                // There is no WHERE clause, so every definition is returned. The ORDER BY is
                // commented out, so row order is whatever the database yields.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT dd_Id
                          ,dd_Nazwa
                          ,dd_Skrot
                          ,dd_DokTyp
                          ,dd_DokPodtyp
                          ,dd_WzwId
                    FROM dok_DokumentDefiniowalny
                    /*ORDER BY dd_Nazwa ASC*/", null))
                {
                    // Only a null table is treated as failure. An empty table succeeds with a
                    // zero-length array.
                    if (dt != null)
                    {
                        List<IDokumentDefiniowalnyERP> defin = new List<IDokumentDefiniowalnyERP>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            defin.Add(DokumentDefiniowalnyGT.EncjaZRow(dr, BazaERP));
                        }

                        // The caller receives an array copy of the list built in the loop.
                        definiowalne = defin.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        definiowalne = null;

                        err = "PobierzDokumentyDefiniowalne(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                {
                    err = "PobierzDokumentyDefiniowalne(): " + ex.Message;
                    definiowalne = null;
                    return false;
                }
            }
        }

        /// <summary>
        /// Metoda dostarczająca tablicę obiektów klasy IDokumentDefiniowalnyERP.
        /// </summary>
        /// <param name="err">Informacja zwrotna o ewentualnych błędach.</param>
        /// <param name="typ">Typ dokumentu.</param>
        /// <param name="definiowalne">Tablica obiektów.</param>
        /// <returns>Operacja pobrania obiektów</returns>
        public bool PobierzDokumentyDefiniowalneTypu(out IDokumentDefiniowalnyERP[] definiowalne,
                                                     TypDokumentuGT typ, out string err)
        {
            try
            {
                // The enum is cast to int to compare it with the dd_DokTyp column. An unknown type
                // matches no rows and yields an empty array with true.
                using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT dd_Id
                          ,dd_Nazwa
                          ,dd_Skrot
                          ,dd_DokTyp
                          ,dd_DokPodtyp
                          ,dd_WzwId
                    FROM dok_DokumentDefiniowalny
                    WHERE dd_DokTyp = @typ
                    /*ORDER BY dd_Nazwa ASC*/", new[]
                    {
                        new SqlParameter("@typ", (int)typ)
                    }))
                {
                    // The rules match PobierzDokumentyDefiniowalne: null fails, and empty succeeds
                    // with no elements.
                    if (dt != null)
                    {
                        List<IDokumentDefiniowalnyERP> defin = new List<IDokumentDefiniowalnyERP>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            defin.Add(DokumentDefiniowalnyGT.EncjaZRow(dr, BazaERP));
                        }

                        definiowalne = defin.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        definiowalne = null;

                        err = "PobierzDokumentyDefiniowalneTypu(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                {
                    // The method name is prefixed to the exception text, but the requested type is
                    // not included in the message.
                    err = "PobierzDokumentyDefiniowalneTypu(): " + ex.Message;
                    definiowalne = null;
                    return false;
                }
            }
        }
    }
}

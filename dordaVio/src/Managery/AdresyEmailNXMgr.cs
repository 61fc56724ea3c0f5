/*
 * Reads e-mail contacts from the SQL database and turns each result row into an AdresEmailNX
 * entity through AdresEmailNX.EncjaZRow, passing BazaERP along. All three lookups run the same
 * SELECT over Kontakty, kept to Rodzaj_Id = 3 and left-joined to Adresy_AdresPodmiotu on
 * Podmiot_Id, and differ only in their filter: one contact by id, every e-mail contact, or the
 * contacts of one address. Each method reports its outcome through a bool return and an err out
 * parameter. Exceptions from the query or the mapping are caught, so none reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Data.SqlClient;

using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using adWspolne;

namespace dordaVio.Managery
{
    /// <summary>
    /// ComVisible(false) keeps this class hidden from COM even when the assembly is exposed to COM.
    /// </summary>
    [ComVisible(false)]
    public class AdresyEmailNXMgr : MgrBazowy<AdresEmailNX, IAdresEmailERP>, IAdresyEmailMgr
    {
        public AdresyEmailNXMgr(IBazaERP erp): base(erp)
        {

        }

        /// <summary>
        /// Succeeds when at least one row comes back; several rows because the subject has more
        /// than one address give the first one, and zero rows give false.
        /// </summary>
        public bool PobierzAdresEmail(out IAdresEmailERP adresEmail, out string err, int adrEmail_id)
        {
            try
            {
                // With ORDER BY ap.Id ASC, a contact whose subject has addresses 7 and 4 returns
                // the row with address 4 first. A contact with no address still yields one row,
                // because the join is LEFT, and its am_IdAdres is NULL.
                using (DataTable dt = base.BazaSQL.Zapytanie(@"
                    SELECT 
	                    ap.Id AS am_IdAdres, 
	                    k.Id AS am_Id,
	                    k.Wartosc AS am_Email, 
	                    k.Podstawowy AS am_Podstawowy,
	                    1 AS am_Rodzaj
                    FROM [ModelDanychContainer].[Kontakty] k
                    LEFT JOIN [ModelDanychContainer].[Adresy_AdresPodmiotu] ap on ap.Podmiot_Id = k.Podmiot_Id
                    WHERE k.Rodzaj_Id = 3 AND k.Id = @id
                    ORDER BY ap.Id ASC", //Rodzaj_id-> 3 to jest wskazanie, że kontakt to jest typ email
                    new SqlParameter[] { new SqlParameter("@id", adrEmail_id) },
                    10))
                {
                    // Rows multiplied by the join are the same contact, so the first one is taken.
                    if (dt.Rows.Count >= 1)
                    {
                        adresEmail = AdresEmailNX.EncjaZRow(dt.Rows[0], BazaERP);
                        err = "";
                        return true;
                    }
                    else
                    {
                        adresEmail = null;
                        // Zero rows means the id does not exist or does not belong to an e-mail
                        // contact. The query cannot tell these two cases apart.
                        err = $"PobierzAdresEmail({adrEmail_id.NaString()}): dt.Rows.Count == 0";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = $"PobierzAdresEmail({adrEmail_id.NaString()}): {ex.Message}";
                adresEmail = null;
                return false;
            }
        }
        /// <summary>
        /// No de-duplication is done, so a contact whose subject has two addresses appears twice,
        /// once for each address id. An empty table gives an empty array and true, unlike the
        /// single lookup, which returns false on zero rows.
        /// </summary>
        public bool PobierzAdresyEmail(out IAdresEmailERP[] adresyEmail, out string err)
        {
            try
            {
                // The ORDER BY is commented out, so the rows come back in no guaranteed order.
                using (DataTable dt = base.BazaSQL.Zapytanie(@"
                    SELECT 
	                    ap.Id AS am_IdAdres, 
	                    k.Id AS am_Id,
	                    k.Wartosc AS am_Email, 
	                    k.Podstawowy AS am_Podstawowy,
	                    1 AS am_Rodzaj
                    FROM [ModelDanychContainer].[Kontakty] k
                    LEFT JOIN [ModelDanychContainer].[Adresy_AdresPodmiotu] ap on ap.Podmiot_Id = k.Podmiot_Id
                    WHERE k.Rodzaj_Id = 3
                    /*ORDER BY k.Id ASC*/",
                    null,
                    10))
                {
                    // A null table is reported as a failure with a fixed message. A table with no
                    // rows is treated as success.
                    if (dt != null)
                    {
                        List<IAdresEmailERP> tmpLst = new List<IAdresEmailERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            tmpLst.Add(AdresEmailNX.EncjaZRow(dr, BazaERP));
                        }
                        adresyEmail = tmpLst.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        adresyEmail = null;
                        err = $"PobierzAdresyEmail(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = $"PobierzAdresyEmail(): {ex.Message}";
                adresyEmail = null;
                return false;
            }
        }
        /// <summary>
        /// Filtering on ap.Id discards the NULL rows the LEFT JOIN would keep, so contacts without
        /// an address never match. A null adr throws when adr.Id is read; the catch turns that into
        /// false and a message.
        /// </summary>
        public bool PobierzAdresyEmailAdresu(out IAdresEmailERP[] adresyEmail, out string err, IAdresERP adr)
        {
            try
            {
                using (DataTable dt = base.BazaSQL.Zapytanie(@"
                    SELECT 
	                    ap.Id AS am_IdAdres, 
	                    k.Id AS am_Id,
	                    k.Wartosc AS am_Email, 
	                    k.Podstawowy AS am_Podstawowy,
	                    1 AS am_Rodzaj
                    FROM [ModelDanychContainer].[Kontakty] k
                    LEFT JOIN [ModelDanychContainer].[Adresy_AdresPodmiotu] ap on ap.Podmiot_Id = k.Podmiot_Id
                    WHERE k.Rodzaj_Id = 3 AND ap.Id = @id",
                    new SqlParameter[] { new SqlParameter("@id", adr.Id) },
                    10))
                {
                    if (dt != null)
                    {
                        List<IAdresEmailERP> tmpLst = new List<IAdresEmailERP>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            IAdresEmailERP emailIb = AdresEmailNX.EncjaZRow(dr, BazaERP);
                            // Each returned entity is set to the caller's own adr instance, so all
                            // results share that one object.
                            emailIb.Adres = adr;
                            tmpLst.Add(emailIb);
                        }
                        adresyEmail = tmpLst.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        adresyEmail = null;
                        err = $"PobierzAdresyEmailAdresu(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the single lookup, this message does not include the address id.
                err = $"PobierzAdresyEmailAdresu(): {ex.Message}";
                adresyEmail = null;
                return false;
            }
        }
    }
}

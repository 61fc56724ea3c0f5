/*
 * Reads document line items from the dok_Pozycja table and turns each row into a
 * PozycjaDokumentuGT through its EncjaZRow factory, or builds a new one from ids with NowaPozycja.
 * Each read runs one query through the inherited BazaSQL helper. Each read reports its outcome
 * with a bool result and an error text in an out parameter instead of throwing: the text is empty
 * on success and names the method and the cause on failure. Lookups go by a single id, over the
 * whole table, by the document a line belongs to, or by a list of ids that is split into parts and
 * read one part at a time. All queries select the same column list, so rows from every lookup
 * reach EncjaZRow in one shape.
 */
using System;

using System.Collections.Generic;

using System.Linq;

using tordeTo.Encje;

using System.Runtime.InteropServices;

using adWspolne;

namespace soldeRio.Managery
{
    /// <summary>
    /// metody klasy do wykonywania pozycji na towarach
    /// </summary>
    [ComVisible(false)]
    public class PozycjeDokumentuGTMgr : tordeTo.Managery.MgrBazowy<soldeRio.Encje.PozycjaDokumentuGT, IPozycjaDokumentuERP>, tordeTo.Managery.IPozycjeDokumentuMgr
    {

        /// <summary>
        /// Hands the ERP connection to the base manager, from which this class takes the BazaERP
        /// and BazaSQL members it uses in every method.
        /// </summary>
        public PozycjeDokumentuGTMgr(tordeTo.IBazaERP erp) : base(erp) { }

        /// <summary>
        /// Builds a new line item from the given ids by calling the PozycjaDokumentuGT constructor
        /// with BazaERP; this method itself runs no query, and the ids are passed on in the same
        /// order.
        /// </summary>
        public IPozycjaDokumentuERP NowaPozycja(int _NaPozycji_Id, int _Handlowy_Id, int _Magazynowy_Id, int _Towar_Id, int _Vat_Id, int _PrzyczynaKorekty_Id, int _Kategoria_Id)
        {
            return new soldeRio.Encje.PozycjaDokumentuGT(BazaERP, _NaPozycji_Id, _Handlowy_Id, _Magazynowy_Id, _Towar_Id, _Vat_Id, _PrzyczynaKorekty_Id, _Kategoria_Id);
        }

        /// <summary>
        /// Reads one line item by its ob_Id. Success needs exactly one row. Zero rows (an unknown
        /// id) or several rows both give false, a null item and an error naming the id. Any
        /// exception from the query or from building the entity is caught and returned the same
        /// way.
        /// </summary>
        public bool PobierzPozycjeDokumentu(out IPozycjaDokumentuERP pozycja, out string err, int po_id)
        {
            #region SQL

            try
            {
                // The id is sent as an SQL parameter, not written into the query text.
                using (System.Data.DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT ob_Id
                          ,ob_DoId
                          ,ob_Znak
                          ,ob_Status
                          ,ob_DokHanId
                          ,ob_DokMagId
                          ,ob_TowId
                          ,ob_TowRodzaj
                          ,ob_Opis
                          ,ob_DokHanLp
                          ,ob_DokMagLp
                          ,ob_Ilosc
                          ,ob_IloscMag
                          ,ob_Jm
                          ,ob_CenaMag
                          ,ob_CenaWaluta
                          ,ob_CenaNetto
                          ,ob_CenaBrutto
                          ,ob_Rabat
                          ,ob_WartMag
                          ,ob_WartNetto
                          ,ob_WartVat
                          ,ob_WartBrutto
                          ,ob_VatId
                          ,ob_VatProc
                          ,ob_Termin
                          ,ob_MagId
                          ,ob_NumerSeryjny
                          ,ob_KategoriaId
                          ,ob_Akcyza
                          ,ob_AkcyzaKwota
                          ,ob_AkcyzaWartosc
                          ,ob_CenaNabycia
                          ,ob_WartNabycia
                          ,ob_PrzyczynaKorektyId
                          ,ob_KategoriaId
                    FROM dok_Pozycja
                    WHERE ob_Id = @id",
                    new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", po_id) }))
                {
                    if (dt.Rows.Count == 1)
                    {
                        pozycja = Encje.PozycjaDokumentuGT.EncjaZRow(dt.Rows[0], BazaERP);

                        err = "";
                        return true;
                    }
                    else
                    {
                        pozycja = null;
                        err = "PobierzPozycjeDokumentu(" + po_id.NaString() + "): dt.Rows.Count != 1";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions end here instead of reaching the caller, so callers must check the
                // returned bool; the message keeps the id to tell failing lookups apart.
                err = "PobierzPozycjeDokumentu(" + po_id.NaString() + "): " + ex.Message;
                pozycja = null;
                return false;
            }
            #endregion SQL
        }

        /// <summary>
        /// pobiera wszystkie pozycje dokumentu
        /// </summary>
        /// <param name="pozycje">zmienna do ktorej zostana zapisane pozycje</param>
        /// <param name="err">zmienna do ktorej zostanie zapisany blad</param>
        /// <returns>true - jesli sie udalo</returns>
        public bool PobierzPozycjeDokumentu(out IPozycjaDokumentuERP[] pozycje, out string err)
        {
            #region SQL

            try
            {
                // Reads every row of dok_Pozycja with no filter and no ordering, since the ORDER
                // BY is commented out, so the array follows whatever order the database returns
                // and its size grows with the whole table.
                using (System.Data.DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT ob_Id
                          ,ob_DoId
                          ,ob_Znak
                          ,ob_Status
                          ,ob_DokHanId
                          ,ob_DokMagId
                          ,ob_TowId
                          ,ob_TowRodzaj
                          ,ob_Opis
                          ,ob_DokHanLp
                          ,ob_DokMagLp
                          ,ob_Ilosc
                          ,ob_IloscMag
                          ,ob_Jm
                          ,ob_CenaMag
                          ,ob_CenaWaluta
                          ,ob_CenaNetto
                          ,ob_CenaBrutto
                          ,ob_Rabat
                          ,ob_WartMag
                          ,ob_WartNetto
                          ,ob_WartVat
                          ,ob_WartBrutto
                          ,ob_VatId
                          ,ob_VatProc
                          ,ob_Termin
                          ,ob_MagId
                          ,ob_NumerSeryjny
                          ,ob_KategoriaId
                          ,ob_Akcyza
                          ,ob_AkcyzaKwota
                          ,ob_AkcyzaWartosc
                          ,ob_CenaNabycia
                          ,ob_WartNabycia
                          ,ob_PrzyczynaKorektyId
                          ,ob_KategoriaId
                    FROM dok_Pozycja
                    /*ORDER BY ob_Id ASC*/"))
                {
                    // An empty table still counts as success and yields an empty array; only a
                    // null table from the query helper is treated as failure.
                    if (dt != null)
                    {
                        List<IPozycjaDokumentuERP> lista = new List<IPozycjaDokumentuERP>();

                        foreach (System.Data.DataRow dr in dt.Rows)
                        {
                            lista.Add(Encje.PozycjaDokumentuGT.EncjaZRow(dr, BazaERP));
                        }

                        pozycje = lista.ToArray();
                        err = "";
                        return true;
                    }
                    else
                    {
                        pozycje = null;
                        err = "PobierzPozycjeDokumentu(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzPozycjeDokumentu(): " + ex.Message;
                pozycje = null;
                return false;
            }
            #endregion SQL
        }

        /// <summary>
        /// pobiera pozycje danego dokumentu
        /// </summary>
        /// <param name="pozycje">zmienna do ktorej zostana zapisane pozycje</param>
        /// <param name="err">zmienna do ktorej zostanie zapisany blad</param>
        /// <param name="dok">dokument</param>
        /// <returns>true - jesli sie udalo</returns>
        public bool PobierzPozycjeDokumentu(out IPozycjaDokumentuERP[] pozycje, out string err, IDokumentERP dok)
        {
            #region SQL

            try
            {
                // Matches lines whose trade document id or warehouse document id equals dok.Id,
                // using one parameter for both columns; the query does not check which kind of
                // document dok is, so only the id decides a match.
                using (System.Data.DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT ob_Id
                          ,ob_DoId
                          ,ob_Znak
                          ,ob_Status
                          ,ob_DokHanId
                          ,ob_DokMagId
                          ,ob_TowId
                          ,ob_TowRodzaj
                          ,ob_Opis
                          ,ob_DokHanLp
                          ,ob_DokMagLp
                          ,ob_Ilosc
                          ,ob_IloscMag
                          ,ob_Jm
                          ,ob_CenaMag
                          ,ob_CenaWaluta
                          ,ob_CenaNetto
                          ,ob_CenaBrutto
                          ,ob_Rabat
                          ,ob_WartMag
                          ,ob_WartNetto
                          ,ob_WartVat
                          ,ob_WartBrutto
                          ,ob_VatId
                          ,ob_VatProc
                          ,ob_Termin
                          ,ob_MagId
                          ,ob_NumerSeryjny
                          ,ob_KategoriaId
                          ,ob_Akcyza
                          ,ob_AkcyzaKwota
                          ,ob_AkcyzaWartosc
                          ,ob_CenaNabycia
                          ,ob_WartNabycia
                          ,ob_PrzyczynaKorektyId
                          ,ob_KategoriaId
                    FROM dok_Pozycja
                    WHERE ob_DokHanId = @id OR ob_DokMagId = @id",
                    new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", dok.Id) }))
                {
                    if (dt != null)
                    {
                        List<IPozycjaDokumentuERP> lista = new List<IPozycjaDokumentuERP>();

                        foreach (System.Data.DataRow dr in dt.Rows)
                        {
                            IPozycjaDokumentuERP item = Encje.PozycjaDokumentuGT.EncjaZRow(dr, BazaERP);

                            // Where a column points at dok, the passed object is attached to the
                            // item as Handlowy or Magazynowy, overwriting whatever EncjaZRow put
                            // there. Example: with dok.Id 42, a row with ob_DokHanId 42 and
                            // ob_DokMagId 57 gets only Handlowy set to dok, while a row with both
                            // columns at 42 gets dok in both.
                            if (dr["ob_DokHanId"].NaInt() == dok.Id) item.Handlowy = dok;
                            if (dr["ob_DokMagId"].NaInt() == dok.Id) item.Magazynowy = dok;

                            lista.Add(item);
                        }

                        pozycje = lista.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        pozycje = null;
                        err = "PobierzPozycjeDokumentu(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                err = "PobierzPozycjeDokumentu(): " + ex.Message;
                pozycje = null;
                return false;
            }
            #endregion SQL
        }

        /// <summary>
        /// pobiera podane pozycje dokumentu
        /// </summary>
        /// <param name="pozycje">zmienna do ktorej zostana zapisane pozycje</param>
        /// <param name="err">zmienna do ktorej zostanie zapisany blad</param>
        /// <returns>true - jesli sie udalo</returns>
        public bool PobierzPozycjeDokumentu(out IPozycjaDokumentuERP[] pozycje, out string err, int[] po_ids)
        {
            // Null or empty input is not an error: it returns true with an empty array and never
            // touches the database.
            if (po_ids == null || po_ids.Count() == 0)
            {
                err = "";
                pozycje = new IPozycjaDokumentuERP[0];
                return true;
            }
            else
            {
                // err is an out parameter and must be assigned on every path, including a loop
                // that runs no times; each call of the part method overwrites it.
                err = "";

                List<IPozycjaDokumentuERP> pozycjeAll = new List<IPozycjaDokumentuERP>();

                // Pagination from adWspolne splits the ids into parts, with 10000 passed as the
                // part size, and each part becomes its own query. Parts are read in order and
                // their results appended, so the combined array keeps part order, while row order
                // within a part is whatever the database returns. Duplicate ids are not removed
                // here, so an id repeated in two parts comes back twice.
                foreach (int[] po_ids_part in po_ids.Pagination(10000)) //odziele na rows po 10k, poniewaz nie mozna miec wiecej niz 2100 parametrow w zapytaniu SQL @id
                {
                    IPozycjaDokumentuERP[] pozycjePart;

                    // The first failing part stops the loop: the result is null, the part's error
                    // text reaches the caller through err, and rows already read from earlier
                    // parts are discarded.
                    if (PobierzPozycjeDokumentuPart(out pozycjePart, out err, po_ids_part) == false)
                    {
                        pozycje = null;
                        return false;
                    }

                    pozycjeAll.AddRange(pozycjePart);
                }

                pozycje = pozycjeAll.ToArray();
                return true;
            }
        }

        /// <summary>
        /// Reads one part of ids in a single query. The ids are integers written straight into the
        /// SQL text, joined with commas, so no SQL parameters are used; for ids {5, 7} the filter
        /// becomes WHERE ob_Id IN (5, 7).
        /// </summary>
        private bool PobierzPozycjeDokumentuPart(out IPozycjaDokumentuERP[] pozycje, out string err, int[] po_ids)
        {
            #region SQL

            try
            {
                // An empty part must return early, because joining no ids would produce IN (),
                // which SQL Server rejects as a syntax error.
                if (po_ids.Count() == 0)
                {
                    pozycje = new IPozycjaDokumentuERP[0];
                    err = "";
                    return true;
                }

                // An id repeated inside one part still matches its row only once, since IN tests
                // membership. Ids with no row are skipped silently, so the result can be shorter
                // than the input without any error.
                using (System.Data.DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT ob_Id
                          ,ob_DoId
                          ,ob_Znak
                          ,ob_Status
                          ,ob_DokHanId
                          ,ob_DokMagId
                          ,ob_TowId
                          ,ob_TowRodzaj
                          ,ob_Opis
                          ,ob_DokHanLp
                          ,ob_DokMagLp
                          ,ob_Ilosc
                          ,ob_IloscMag
                          ,ob_Jm
                          ,ob_CenaMag
                          ,ob_CenaWaluta
                          ,ob_CenaNetto
                          ,ob_CenaBrutto
                          ,ob_Rabat
                          ,ob_WartMag
                          ,ob_WartNetto
                          ,ob_WartVat
                          ,ob_WartBrutto
                          ,ob_VatId
                          ,ob_VatProc
                          ,ob_Termin
                          ,ob_MagId
                          ,ob_NumerSeryjny
                          ,ob_KategoriaId
                          ,ob_Akcyza
                          ,ob_AkcyzaKwota
                          ,ob_AkcyzaWartosc
                          ,ob_CenaNabycia
                          ,ob_WartNabycia
                          ,ob_PrzyczynaKorektyId
                          ,ob_KategoriaId
                    FROM dok_Pozycja
                    WHERE ob_Id IN (" + String.Join(", ", po_ids.ToArray()) + ")",
                    new System.Data.SqlClient.SqlParameter[0]))
                {
                    if (dt != null)
                    {
                        List<IPozycjaDokumentuERP> pozycjeAll = new List<IPozycjaDokumentuERP>();

                        foreach (System.Data.DataRow dr in dt.Rows)
                        {
                            IPozycjaDokumentuERP item = Encje.PozycjaDokumentuGT.EncjaZRow(dr, BazaERP);
                            pozycjeAll.Add(item);
                        }

                        pozycje = pozycjeAll.ToArray();

                        err = "";
                        return true;
                    }
                    else
                    {
                        pozycje = null;
                        err = "PobierzPozycjeDokumentu(): dt == null";
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here are reported under the name PobierzPozycjeDokumentu(), so the
                // message reads as coming from the public method.
                err = "PobierzPozycjeDokumentu(): " + ex.Message;
                pozycje = null;
                return false;
            }
            #endregion SQL
        }
    }
}

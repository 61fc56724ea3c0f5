/*
 * Loads, saves and deletes rows of the _produkcjaGT_UkladTabeli table, where each row holds one
 * grid column's layout for a form, grid and optionally a user: whether it is visible, its
 * position, its width and its sort settings. The static read methods run SELECT queries through
 * bazaProdukcji.Baza.Zapytanie and turn each row into an object with EncjaZRow. Zapisz inserts
 * when Id is 0 and updates otherwise, each inside a serializable transaction, and Usun deletes by
 * Id. The three database handles given to the constructor are kept so the user can be loaded
 * lazily, and every public method catches exceptions and reports failure as false.
 */
using tordeTo;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// One instance matches one table row; Id 0 marks an object that has not been inserted yet.
    /// </summary>
    public class UkladTabeli
    {
        /// <summary>
        /// These three handles are held only so the Użytkownik getter can pass them to
        /// Uzytkownik.Wczytaj when no Buffor is set.
        /// </summary>
        BazaProdukcji bazaProdukcji;
        IBazaERP bazaMagazyn;
        IBazaERP bazaKadry;
        /// <summary>
        /// Optional source of already loaded users; EncjaZRow never passes one, so objects from the
        /// read methods have a null Buffor unless a caller sets it afterwards.
        /// </summary>
        public _Buffor Buffor { get; set; }

        /// <summary>
        /// The buffer defaults to null, which makes user lookups go to the database.
        /// </summary>
        public UkladTabeli(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        public int Id { get; set; }
        public string FormName { get; set; }
        public string GridName { get; set; }
        public string ColumnName { get; set; }
        /// <summary>
        /// Only the Użytkownik setter and EncjaZRow can change this; 0 means no user.
        /// </summary>
        public int Uzytkownik_Id { get; private set; }
        /// <summary>
        /// The getter returns null for id 0 without any lookup; otherwise it fills the private
        /// field once, from Buffor if present or else from the database, and later reads reuse it,
        /// though a null result is retried on the next read. The setter keeps the id in step, so
        /// assigning null sets Uzytkownik_Id to 0.
        /// </summary>
        public virtual Encje.Uzytkownik Użytkownik { get { if (Uzytkownik_Id == 0) return null; else { if (użytkownik == null) { if (Buffor == null) Encje.Uzytkownik.Wczytaj(out użytkownik, bazaProdukcji, bazaMagazyn, bazaKadry, Uzytkownik_Id, false); else użytkownik = Buffor.GetUzytkownik(Uzytkownik_Id); } return użytkownik; } } set { użytkownik = value; Uzytkownik_Id = value == null ? 0 : value.Id; } }
        private Encje.Uzytkownik użytkownik;
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        public decimal WidthProcent { get; set; }
        public int SortIndex { get; set; }
        /// <summary>
        /// Stored in the table as the enum's int value and cast back on load.
        /// </summary>
        public DevExpress.XtraGrid.ColumnSortMode SortMode { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }

        /// <summary>
        /// The prefix is added to every column name, so rows from a query with aliased columns can
        /// be read; with prefix "ut_" the id comes from column "ut_Id". The sort columns are cast
        /// straight to the enums from their stored ints.
        /// </summary>
        private static UkladTabeli EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            return new UkladTabeli(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                FormName = dr[prefix + "FormName"].NaString2(),
                GridName = dr[prefix + "GridName"].NaString2(),
                ColumnName = dr[prefix + "ColumnName"].NaString2(),
                Uzytkownik_Id = dr[prefix + "Uzytkownik_Id"].NaInt2(),
                Visible = dr[prefix + "Visible"].NaBoolean2(),
                VisibleIndex = dr[prefix + "VisibleIndex"].NaInt2(),
                WidthProcent = dr[prefix + "WidthProcent"].NaDecimal2(),
                SortIndex = dr[prefix + "SortIndex"].NaInt2(),
                SortMode = (DevExpress.XtraGrid.ColumnSortMode)dr[prefix + "SortMode"].NaInt2(),
                SortOrder = (DevExpress.Data.ColumnSortOrder)dr[prefix + "SortOrder"].NaInt2(),
            };

        }

        /// <summary>
        /// The optional handle replaces the stored one for this call only, so a layout can be
        /// written through another connection.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // Insert path; after success Id is set, so a second call on the same object takes the
            // update path.
            if (Id == 0)
            {
                try { 
                
                        adBaza.Odpowiedz o = new adBaza.Odpowiedz();
                        // Both parameter lists read the Użytkownik property rather than the id, so
                        // a user not loaded yet is fetched first; a null user is written as SQL
                        // NULL. Enums are boxed as ints to match how EncjaZRow reads them back.
                        if ( (_bazaProdukcji == null? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new adBaza.Zapytanie[]{
                            new adBaza.Zapytanie(@"INSERT INTO _produkcjaGT_UkladTabeli (
                                    FormName
                                    ,GridName
                                    ,ColumnName
                                    ,Uzytkownik_Id
                                    ,Visible
                                    ,VisibleIndex
                                    ,WidthProcent
                                    ,SortIndex
                                    ,SortMode
                                    ,SortOrder
                            ) VALUES (
                                    @FormName
                                    ,@GridName
                                    ,@ColumnName
                                    ,@Uzytkownik_Id
                                    ,@Visible
                                    ,@VisibleIndex
                                    ,@WidthProcent
                                    ,@SortIndex
                                    ,@SortMode
                                    ,@SortOrder
                            )", new SqlParameter[] { new SqlParameter("@FormName", FormName)
                                    , new SqlParameter("@GridName", GridName)
                                    , new SqlParameter("@ColumnName", ColumnName)
                                    , new SqlParameter("@Uzytkownik_Id", Użytkownik == null? DBNull.Value : (object)Użytkownik.Id)
                                    , new SqlParameter("@Visible", Visible)
                                    , new SqlParameter("@VisibleIndex", VisibleIndex)
                                    , new SqlParameter("@WidthProcent", WidthProcent)
                                    , new SqlParameter("@SortIndex", SortIndex)
                                    , new SqlParameter("@SortMode", (object)(int)SortMode)
                                    , new SqlParameter("@SortOrder", (object)(int)SortOrder) }
                                    , false, true
                            )
                    },System.Data.IsolationLevel.Serializable, "Produkcja", o))
                        {
                            // o.id is read only here, after the one query built with the last flag
                            // set to true, and it becomes this object's key.
                            this.Id = o.id;
                            return true;
                        }
                        else return false;
            }
            catch { return false; }
            }
            else
            {
                // Update path; every column is overwritten from the current property values,
                // matched by Id.
                try
                {

                    adBaza.Odpowiedz o = new adBaza.Odpowiedz();
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new adBaza.Zapytanie[]{
                            new adBaza.Zapytanie(@"UPDATE _produkcjaGT_UkladTabeli 
                                SET FormName = @FormName
                                    ,GridName = @GridName
                                    ,ColumnName = @ColumnName
                                    ,Uzytkownik_Id = @Uzytkownik_Id
                                    ,Visible = @Visible
                                    ,VisibleIndex = @VisibleIndex
                                    ,WidthProcent = @WidthProcent
                                    ,SortIndex = @SortIndex
                                    ,SortMode = @SortMode
                                    ,SortOrder = @SortOrder
                                WHERE Id = @Id"
                                , new SqlParameter[] { new SqlParameter ("@Id", Id)
                                , new SqlParameter("@FormName", FormName)
                                    , new SqlParameter("@GridName", GridName)
                                    , new SqlParameter("@ColumnName", ColumnName)
                                    , new SqlParameter("@Uzytkownik_Id", Użytkownik == null? DBNull.Value : (object)Użytkownik.Id)
                                    , new SqlParameter("@Visible", Visible)
                                    , new SqlParameter("@VisibleIndex", VisibleIndex)
                                    , new SqlParameter("@WidthProcent", WidthProcent)
                                    , new SqlParameter("@SortIndex", SortIndex)
                                    , new SqlParameter("@SortMode", (object)(int)SortMode)
                                    , new SqlParameter("@SortOrder", (object)(int)SortOrder) }
                                    , false, false
                            )
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", o))
                    {
                        // True means the transaction call succeeded; the number of rows updated is
                        // not checked, so an Id with no row still yields true if Transakcja
                        // reports success.
                        return true;
                    }
                    else return false;
                }
                catch { return false; }
            }
        }
        /// <summary>
        /// Succeeds only when exactly one row has the id; no row, a null table or an exception all
        /// give false with encja set to null.
        /// </summary>
        public static bool Wczytaj(out UkladTabeli encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(
                    @"
                        SELECT *
                        FROM _produkcjaGT_UkladTabeli
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))

                    if (tabela != null)
                    {
                        // Id is the key, so a count other than 1 is treated as not found.
                        if (tabela.Rows.Count == 1)
                        {
                            // The new object has no Buffor, so its user comes from the database on
                            // first access.
                            encja = EncjaZRow(tabela.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                            return true;
                        }
                        else { encja = null; return false; }
                    }
                    else { encja = null; return false; }
            }
            catch { encja = null; return false; }
        }
        /// <summary>
        /// Reads every layout for every form and user; an empty table gives an empty array and
        /// true, while a null table or an exception gives null and false.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out UkladTabeli[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(
                    @"
                        SELECT *
                        FROM _produkcjaGT_UkladTabeli", (SqlParameter[])null, 10))

                    if (tabela != null)
                    {
                        // Rows are added in the order the query returns them; no sorting is
                        // applied here.
                        List<UkladTabeli> ls = new List<UkladTabeli>();
                        foreach (DataRow rekord in tabela.Rows)
                        {
                            UkladTabeli encja = EncjaZRow(rekord, bazaProdukcji, bazaMagazyn, bazaKadry);
                            ls.Add(encja);
                        }
                        encje = ls.ToArray();
                        return true;
                    }
                    else { encje = null; return false; }
            }
            catch { encje = null; return false; }
        }
        /// <summary>
        /// Rows with a NULL Uzytkownik_Id never match the equality filter, so calling this with id
        /// 0 does not return layouts that have no user.
        /// </summary>
        public static bool Wczytaj_WgIdUzytkownika(out UkladTabeli[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id_uzytkownika)
        {
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(
                    @"
                        SELECT *
                        FROM _produkcjaGT_UkladTabeli
                        WHERE Uzytkownik_Id = @Uzytkownik_Id", new SqlParameter[] { new SqlParameter("@Uzytkownik_Id", id_uzytkownika) }, 10))

                    if (tabela != null)
                    {
                        // Same row-to-object loop as Wczytaj_Wszystkie; an empty result is still a
                        // success.
                        List<UkladTabeli> ls = new List<UkladTabeli>();
                        foreach (DataRow rekord in tabela.Rows)
                        {
                            UkladTabeli encja = EncjaZRow(rekord, bazaProdukcji, bazaMagazyn, bazaKadry);
                            ls.Add(encja);
                        }
                        encje = ls.ToArray();
                        return true;
                    }
                    else { encje = null; return false; }
            }
            catch { encje = null; return false; }
        }
        /// <summary>
        /// The DELETE runs through the query method rather than a transaction, and success means
        /// only that it returned a table; deleting an id that does not exist is not reported
        /// separately.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(
                    @"
                        DELETE FROM _produkcjaGT_UkladTabeli
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))

                    if (tabela != null)
                    {
                        return true;
                    }
                    else { return false; }
            }
            catch { return false; }
        }

        public override string ToString()
        {
            // base.ToString gives the full type name, so Id 5 prints as "Id:5 -
            // adBazaProdukcja.Encje.UkladTabeli".
            return "Id:" + Id.ToString() + " - " + base.ToString();
        }

    }
}

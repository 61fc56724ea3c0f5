/*
 * Stores requests about a production norm for a product in the _produkcjaGT_ProsbaONorme table and
 * maps them to ProsbaONorme objects. The loaders run SELECT queries and turn each row into an
 * object through EncjaZRow, which keeps only the ids of the product, manager and norm. The
 * matching properties fetch those objects on first read, from the shared _Buffor when one is set
 * and otherwise from the databases given to the constructor. Zapisz inserts or updates depending
 * on whether Id is still 0, Usun deletes by id, and Kreacja creates the table. Each method that
 * queries the database catches exceptions and reports failure as false, setting any out result to
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using adBaza;
using adWspolne;
using System.Data.SqlClient;
using System.Data;
using tordeTo;
using tordeTo.Encje;

namespace adBazaProdukcja.Encje
{
    public class ProsbaONorme
    {
        /// <summary>
        /// When set, the TowarGT, Kierownik and NormaProdukcji properties read from this shared
        /// cache instead of querying. Set it before the first read, because a value already loaded
        /// stays cached.
        /// </summary>
        public _Buffor Buffor { get; set; }

        /// <summary>
        /// Only stores the dependencies; no query runs here. bazaProdukcji is the default target of
        /// Zapisz, and all three bases are handed on when the manager or norm is loaded.
        /// </summary>
        public ProsbaONorme(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        #region Pola
        /// <summary>
        /// Default database for Zapisz, and the one passed on when the manager or norm is loaded
        /// without a Buffor.
        /// </summary>
        private BazaProdukcji bazaProdukcji;

        /// <summary>
        /// Product source used by TowarGT when Buffor is null.
        /// </summary>
        private IBazaERP bazaMagazyn;

        private IBazaERP bazaKadry;

        /// <summary>
        /// 0 until the row is inserted; Zapisz uses 0 to choose INSERT over UPDATE.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Product id as stored in the row; 0 means no own product, and then TowarGT falls back to
        /// the norm's product.
        /// </summary>
        public int Id_Tw { get; set; }
        private ITowarERP towarGT;
        public ITowarERP TowarGT
        {
            get
            {
                // Loads once: with a nonzero Id_Tw the product comes from Buffor or, without one,
                // from bazaMagazyn, and is cached in towarGT. The error text from PobierzTowar is
                // discarded, and a null result is not cached, so the next read queries again.
                if (towarGT == null)
                {
                    if (Id_Tw != 0)
                    {
                        if (Buffor == null)
                        { string e; bazaMagazyn.Towary.PobierzTowar(out towarGT, out e, Id_Tw); }
                        else towarGT = Buffor.GetTowarGT(Id_Tw);
                        return towarGT;
                    }
                    else
                    {
                        // With Id_Tw 0 the norm's product is returned but not cached, so a later
                        // change of NormaProdukcji changes what this property returns.
                        if (NormaProdukcji != null) return NormaProdukcji.TowarGT;
                        else return null;
                    }
                }
                else return towarGT;
            }
            set
            {
                // Keeps the id in step with the object: assigning null sets Id_Tw to 0, which
                // switches reads to the norm fallback.
                towarGT = value;
                Id_Tw = value == null ? 0 : value.Id;
            }
        }

        public string Symbol { get; set; }

        public string Nazwa { get; set; }

        public DateTime Data { get; set; }

        /// <summary>
        /// Private setter: outside this class the manager changes only through Kierownik, which
        /// keeps the id and the cached object together.
        /// </summary>
        public int Kierownik_Id { get; private set; }
        private Uzytkownik kierownik;
        public virtual Uzytkownik Kierownik
        {
            get
            {
                // An id of 0 means no manager, whatever is cached. Example: assigning a Uzytkownik
                // whose Id is still 0 stores Kierownik_Id 0, so this getter then returns null.
                if (Kierownik_Id == 0) return null;
                else
                {
                    // First read loads through Uzytkownik.Wczytaj without cascading, or from
                    // Buffor; the result is cached, but a null result is retried on the next read.
                    if (kierownik == null)
                    { if (Buffor == null) Uzytkownik.Wczytaj(out kierownik, bazaProdukcji, bazaMagazyn, bazaKadry, Kierownik_Id, false); else kierownik = Buffor.GetUzytkownik(Kierownik_Id); }
                    return kierownik;
                }
            }
            set
            {
                kierownik = value;
                Kierownik_Id = value == null ? 0 : value.Id;
            }
        }

        public RodzajProsby RodzajProsby { get; set; }

        public string Notka { get; set; }

        public int NormaProdukcji_Id { get; private set; }
        private NormaProdukcji normaProdukcji;

        public virtual NormaProdukcji NormaProdukcji
        {
            get
            {
                // Same rule as Kierownik: an id of 0 returns null, so a norm assigned while its
                // own Id is 0 reads back as null.
                if (NormaProdukcji_Id == 0) return null;
                else
                {
                    // Loaded once through NormaProdukcji.Wczytaj without cascading, or taken from
                    // Buffor when it is set; a null result is retried on the next read.
                    if (normaProdukcji == null)
                    { if (Buffor == null) NormaProdukcji.Wczytaj(out normaProdukcji, bazaProdukcji, bazaMagazyn, bazaKadry, NormaProdukcji_Id, false); else normaProdukcji = Buffor.GetNormaProdukcji(NormaProdukcji_Id); }
                    return normaProdukcji;
                }
            }
            set
            {
                normaProdukcji = value;
                NormaProdukcji_Id = value == null ? 0 : value.Id;
            }
        }
        #endregion

        /// <summary>
        /// Builds an object from one row; prefix goes in front of every column name, so with prefix
        /// "p_" the columns p_Id, p_Symbol and so on are read. Only ids are copied, so related
        /// objects stay unloaded, and Buffor is left null for the caller to set. RodzajProsby is
        /// cast from the stored integer without a check that it names a defined member.
        /// </summary>
        private static ProsbaONorme EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            return new ProsbaONorme(bazaProdukcji, bazaMagazyn, bazaKadry, null)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                Id_Tw = dr[prefix + "Id_Tw"].NaInt2(),
                Symbol = dr[prefix + "Symbol"].NaString2(),
                Nazwa = dr[prefix + "Nazwa"].NaString2(),
                Data = dr[prefix + "Data"].NaDate2(),
                RodzajProsby = (RodzajProsby)dr[prefix + "RodzajProsby"].NaInt2(),
                Kierownik_Id = dr[prefix + "Kierownik_Id"].NaInt2(),
                NormaProdukcji_Id = dr[prefix + "NormaProdukcji_Id"].NaInt2(),
                Notka = dr[prefix + "Notka"].NaString2(),
            };
        }

        /// <summary>
        /// Inserts when Id is 0 and otherwise updates the row with this Id, each as a single query
        /// in a serializable transaction labelled "Produkcja". A given _bazaProdukcji overrides the
        /// constructor's database. Returns false when the transaction reports failure or anything
        /// throws; after a failed insert Id stays 0, so calling again inserts again.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            if (Id == 0)
            {
                try
                {
                    //Batchowanie kwerend SQL
                    Odpowiedz o = new Odpowiedz();
                    // Kierownik and NormaProdukcji are read through their getters, so saving may
                    // load them first; with a 0 id they give null and the column gets NULL. Id_Tw
                    // is written as it is, so 0 is stored as 0.
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[]                    
                        {                        
                            new Zapytanie(
                             @"INSERT INTO _produkcjaGT_ProsbaONorme (
                                    Id_Tw
                                    ,Symbol
                                    ,Nazwa
                                    ,Data
                                    ,RodzajProsby
                                    ,Kierownik_Id
                                    ,NormaProdukcji_Id
                                    ,Notka
                            ) VALUES (
                                    @Id_Tw
                                    ,@Symbol
                                    ,@Nazwa
                                    ,@Data
                                    ,@RodzajProsby
                                    ,@Kierownik_Id
                                    ,@NormaProdukcji_Id
                                    ,@Notka
                            )",
                                 new[]{
                                        new SqlParameter("@Id_Tw", Id_Tw)
                                        ,new SqlParameter("@Symbol", Symbol)
                                        ,new SqlParameter("@Nazwa", Nazwa)
                                        ,new SqlParameter("@Data", Data)
                                        ,new SqlParameter("@RodzajProsby", (int)RodzajProsby)
                                        ,new SqlParameter("@Kierownik_Id", Kierownik == null ? (object)DBNull.Value : Kierownik.Id)
                                        ,new SqlParameter("@NormaProdukcji_Id", NormaProdukcji == null ? (object)DBNull.Value : NormaProdukcji.Id)
                                        ,new SqlParameter("@Notka", Notka)
                                 }
                                 ,false
                                 ,true)                                                    
                        }                       
                        , System.Data.IsolationLevel.Serializable, "Produkcja", o))
                    {
                        // The new row's id is read from o.id; this insert's last Zapytanie flag is
                        // true, the update's is false. Storing it makes the next Zapisz update
                        // this row instead of inserting a copy.
                        Id = o.id;
                        if (zapis_kaskadowy) { return true; }
                        return true;
                    }
                    else return false;
                }
                catch { 
                    return false;
                }
            }
            else
            {
                try
                {
                    //Batchowanie kwerend SQL
                    Odpowiedz o = new Odpowiedz();
                    // Every column is overwritten from the current property values, not only the
                    // ones that changed, under the same transaction settings as the insert.
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[]                    
                        {                        
                            new Zapytanie(
                             @"UPDATE _produkcjaGT_ProsbaONorme 
                                SET Id_Tw = @Id_Tw
                                    ,Symbol = @Symbol
                                    ,Nazwa =  @Nazwa
                                    ,Data =  @Data
                                    ,RodzajProsby =  @RodzajProsby
                                    ,Kierownik_Id = @Kierownik_Id
                                    ,NormaProdukcji_Id = @NormaProdukcji_Id
                                    ,Notka = @Notka
                                WHERE Id = @Id",
                                                 new[]{
                                        new SqlParameter("@Id", Id)
                                        ,new SqlParameter("@Id_Tw", Id_Tw)
                                        ,new SqlParameter("@Symbol", Symbol)
                                        ,new SqlParameter("@Nazwa", Nazwa)
                                        ,new SqlParameter("@Data", Data)
                                        ,new SqlParameter("@RodzajProsby", (int)RodzajProsby)
                                        ,new SqlParameter("@Kierownik_Id", Kierownik == null ? (object)DBNull.Value : Kierownik.Id)
                                        ,new SqlParameter("@NormaProdukcji_Id", NormaProdukcji == null ? (object)DBNull.Value : NormaProdukcji.Id)
                                        ,new SqlParameter("@Notka", Notka)
                                 }
                                 ,false
                                 ,false)
                            
                        }
                        , System.Data.IsolationLevel.Serializable, "Produkcja", o))
                    {                        
                        if (zapis_kaskadowy) { return true; }
                        return true;
                    }
                    else return false;
                }
                catch { 
                    return false;
                }
            }
        }
        
        /// <summary>
        /// Succeeds only when exactly one row has the id; zero rows, a null table or an exception
        /// give false with encja null. The object is built without Buffor, so its related objects
        /// are queried from the databases on first read.
        /// </summary>
        public static bool Wczytaj(out ProsbaONorme encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_ProsbaONorme
                        WHERE Id = @id"
                    , new[]{new SqlParameter("@id", id)}))
                    if (dt != null)
                        if (dt.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                            if (wczytywanie_kaskadowe)
                            {
                                return true;
                            }
                            return true;
                        }
                        else { encja = null; return false; }
                    else { encja = null; return false; }
            }
            catch { encja = null; return false; }
        }

        /// <summary>
        /// Reads the whole table into an array. An empty table gives true with an empty array; only
        /// a null table or an exception gives false.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out ProsbaONorme[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_ProsbaONorme"
                    ,(SqlParameter[])null))
                    if (dt != null)
                    {
                        List<ProsbaONorme> res = new List<ProsbaONorme>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            ProsbaONorme z = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            res.Add(z);
                        }
                        encje = res.ToArray();
                        return true;
                    }
                    else { encje = null; return false; }
            }
            catch { encje = null; return false; }
        }

        /// <summary>
        /// Requests for one product id; as with Wczytaj_Wszystkie, no match is success with an
        /// empty array.
        /// </summary>
        public static bool Wczytaj_WgIdTw(out ProsbaONorme[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int idTw)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_ProsbaONorme
                        WHERE Id_Tw = @Id_Tw"
                    , new[] { new SqlParameter("@Id_Tw", idTw) }))
                    if (dt != null)
                    {
                        List<ProsbaONorme> res = new List<ProsbaONorme>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            ProsbaONorme z = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            res.Add(z);
                        }
                        encje = res.ToArray();
                        return true;
                    }
                    else { encje = null; return false; }
            }
            catch { encje = null; return false; }
        }

        /// <summary>
        /// Requests linked to one norm through NormaProdukcji_Id; no match gives true with an empty
        /// array.
        /// </summary>
        public static bool Wczytaj_WgIdNor(out ProsbaONorme[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int idNor)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_ProsbaONorme
                        WHERE NormaProdukcji_Id = @NormaProdukcji_Id"
                    , new[] { new SqlParameter("@NormaProdukcji_Id", idNor) }))
                    if (dt != null)
                    {
                        List<ProsbaONorme> res = new List<ProsbaONorme>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            ProsbaONorme z = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            res.Add(z);
                        }
                        encje = res.ToArray();
                        return true;
                    }
                    else { encje = null; return false; }
            }
            catch { encje = null; return false; }
        }

        /// <summary>
        /// Requests of one kind for many products. A null or empty id array succeeds at once with
        /// an empty array and no query. Otherwise each page yielded by Pagination(10000) is read by
        /// its own query and the results are appended in page order; the first failing page makes
        /// the whole call return false with null, dropping pages already read.
        /// </summary>
        public static bool Wczytaj_WgIdTwTABRodzaj(out ProsbaONorme[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int[] idTw, RodzajProsby rodzaj)
        {
            if (idTw == null || idTw.Count() == 0)
            {
                encje = new ProsbaONorme[] { };
                return true;
            }
            List<ProsbaONorme> res = new List<ProsbaONorme>();
            foreach (int[] idBrygad in idTw.Pagination(10000))
            {
                ProsbaONorme[] encjeNaPorcji;
                if (!Wczytaj_WgIdTwTABRodzajPart(out encjeNaPorcji, bazaProdukcji, bazaMagazyn, bazaKadry, idBrygad, rodzaj)) { encje = null; return false; }
                res.AddRange(encjeNaPorcji);
            }
            encje = res.ToArray();
            return true;
        }

        /// <summary>
        /// Reads one page. The ids go straight into the IN list as integers after Distinct, so [7,
        /// 7, 9] becomes IN (7, 9); only the kind is passed as a parameter. An empty page returns
        /// an empty array without a query, since IN () is not valid SQL.
        /// </summary>
        private static bool Wczytaj_WgIdTwTABRodzajPart(out ProsbaONorme[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int[] idTw, RodzajProsby rodzaj)
        {
            try
            {
                if (idTw.Count() == 0) { encje = new ProsbaONorme[] { }; return true; }
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_ProsbaONorme
                        WHERE Id_Tw IN (" + string.Join(", ", idTw.Distinct().Select(t => t.ToString()).ToArray()) + ")" + @"
                            AND RodzajProsby = @RodzajProsby"
                    ,new[]{new SqlParameter("@RodzajProsby", (int)rodzaj)}))
                    if (dt != null)
                    {
                        List<ProsbaONorme> res = new List<ProsbaONorme>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            ProsbaONorme z = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            res.Add(z);
                        }
                        encje = res.ToArray();
                        return true;
                    }
                    else { encje = null; return false; }
            }
            catch { encje = null; return false; }
        }
        
        /// <summary>
        /// Requests for one product filtered by kind. Each result gets the given buffor, which may
        /// be null, so the loaded objects share that cache for their lazy properties.
        /// </summary>
        public static bool Wczytaj_WgIdTwRodzaj(out ProsbaONorme[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int idTw, RodzajProsby rodzaj, _Buffor buffor = null)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_ProsbaONorme
                        WHERE Id_Tw = @Id_Tw " + @"
                            AND RodzajProsby = @RodzajProsby"
                    , new[] {
                        new SqlParameter("@Id_Tw", idTw)
                        ,new SqlParameter("@RodzajProsby", (int)rodzaj)
                    }))
                    if (dt != null)
                    {
                        List<ProsbaONorme> res = new List<ProsbaONorme>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            ProsbaONorme z = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            z.Buffor = buffor;
                            res.Add(z);
                        }
                        encje = res.ToArray();
                        return true;
                    }
                    else { encje = null; return false; }
            }
            catch { encje = null; return false; }
        }

        /// <summary>
        /// Groups requests of one kind by product id. Only products with at least one matching row
        /// get a key, so callers need TryGetValue or ContainsKey for the rest. Null or empty input
        /// gives an empty dictionary; otherwise pages are read in turn into the same dictionary,
        /// and a failing page gives false with null.
        /// </summary>
        public static bool Wczytaj_WgIdTwRodzaj(out Dictionary<int, List<ProsbaONorme>> twProsby, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int[] idsTw, RodzajProsby rodzaj, _Buffor buffor)
        {
            if (idsTw == null || idsTw.Count() == 0)
            {
                twProsby = new Dictionary<int, List<ProsbaONorme>>();
                return true;
            }
            Dictionary<int, List<ProsbaONorme>> res = new Dictionary<int, List<ProsbaONorme>>();
            foreach(int[] ids in idsTw.Pagination(10000)) { 
            if(!Wczytaj_WgIdTwRodzajPart(res,bazaProdukcji,bazaMagazyn,bazaKadry,ids,rodzaj,buffor )){twProsby=null;return false;}
            }
            twProsby = res;
            return true;
        }

        /// <summary>
        /// Adds rows straight into the caller's dictionary: the first row for a product creates its
        /// list and later rows are appended. Distinct removes ids repeated within a page, but an id
        /// that appears on two different pages is queried on both and its rows are appended each
        /// time.
        /// </summary>
        private static bool Wczytaj_WgIdTwRodzajPart(Dictionary<int,List<ProsbaONorme>> twProsby, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int[] idsTw, RodzajProsby rodzaj, _Buffor buffor)
        {
            try
            {
                if (idsTw.Count() <= 0) { return true; }
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_ProsbaONorme
                        WHERE Id_Tw IN (" + string.Join(", ", idsTw.Distinct().Select(t => t.ToString()).ToArray()) + ") " + @"
                            AND RodzajProsby = @RodzajProsby"
                    ,new[]{new SqlParameter("@RodzajProsby", (int)rodzaj)}))
                    if (dt != null)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            int id_tw = dr["Id_Tw"].NaInt();
                            List<ProsbaONorme> l;
                            if (!twProsby.TryGetValue(id_tw, out l))
                            {
                                ProsbaONorme z = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                                z.Buffor = buffor;
                                twProsby.Add(id_tw, new List<ProsbaONorme> { z });
                            }
                            else
                            {
                                ProsbaONorme z = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                                z.Buffor = buffor;
                                l.Add(z);
                            }
                        }
                        return true;
                    }
                    else { twProsby = null; return false; }
            }
            catch { twProsby = null; return false; }
        }

        /// <summary>
        /// Filters by kind, manager and creation date, the first two optional: a null kind or user
        /// becomes the always-true (1=1), so with both null only the date condition applies. Both
        /// parameters are always sent, with 0 when unused, even though the query text may not
        /// reference them. The date filter builds its own SQL on the Data column together with the
        /// parameters it needs, which are passed alongside.
        /// </summary>
        public static bool Wczytaj_WgRodzajKierownikData(out ProsbaONorme[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, RodzajProsby? rodzaj, Uzytkownik uzytkownik, adKontrolki.GridScheme.adFiltrDaty filtr_data_utworzenia, _Buffor buffor)
        {
            try
            {
                SqlParameter[] Parametry;
                string WarunekSQLdatyUtworzenia = filtr_data_utworzenia.WarunekSQLZakresieDat(out Parametry, "Data", "");
                // Example: kind set and user null gives WHERE (RodzajProsby = @RodzajProsby) AND
                // (1=1) AND followed by the date condition.
                string warunekRodzaja = rodzaj == null ? " (1=1) " : " (RodzajProsby = @RodzajProsby) ";
                string warunekKierownika = uzytkownik == null ? " (1=1) " : " (Kierownik_Id = @Kierownik_Id) ";
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_ProsbaONorme
                        WHERE " + warunekRodzaja + @" AND " + warunekKierownika + " AND " + WarunekSQLdatyUtworzenia
                    , new[] {
                        new SqlParameter("@RodzajProsby", rodzaj.HasValue ? (int)rodzaj.Value : 0)
                        ,new SqlParameter("@Kierownik_Id",uzytkownik == null ? 0 : uzytkownik.Id)
                    }
                    , Parametry))
                    if (dt != null)
                    {
                        List<ProsbaONorme> res = new List<ProsbaONorme>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            ProsbaONorme z = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            z.Buffor = buffor;
                            res.Add(z);
                        }
                        encje = res.ToArray();
                        return true;
                    }
                    else { encje = null; return false; }
            }
            catch { encje = null; return false; }
        }

        /// <summary>
        /// Deletes by id. Success is judged only by Zapytanie returning a non-null table; no count
        /// of affected rows is checked.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        DELETE FROM _produkcjaGT_ProsbaONorme
                        WHERE Id = @id"
                    , new[]{new SqlParameter("@id", id)}))
                    if (dt != null)
                        return true;
                    else return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// Creates the table with an identity primary key Id starting at 1, so saved rows never
        /// have the Id 0 that Zapisz treats as unsaved, and a checked foreign key from Kierownik_Id
        /// to _produkcjaGT_Uzytkownik, which must already exist. Runs in one serializable
        /// transaction; any failure, such as the table already existing, gives false.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz o = new Odpowiedz();
                if (SQL.Transakcja(new[]                    
                        {                        
                            new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_ProsbaONorme](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Id_Tw] [int] NOT NULL,
	                        [Symbol] [nvarchar](max) NULL,
	                        [Nazwa] [nvarchar](max) NULL,
	                        [Data] [datetime] NOT NULL,
	                        [RodzajProsby] [int] NOT NULL,
	                        [Kierownik_Id] [int] NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_ProsbaONorme] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_ProsbaONorme]  WITH CHECK ADD  CONSTRAINT [FK_dbo.ProsbaONorme_dbo.Użytkownik_Kierownik_Id] FOREIGN KEY([Kierownik_Id])
                        REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_ProsbaONorme] CHECK CONSTRAINT [FK_dbo.ProsbaONorme_dbo.Użytkownik_Kierownik_Id]"
                                , new SqlParameter[0]
                                , false
                                , false)
                                                               
                        }                       
                        , System.Data.IsolationLevel.Serializable, "Produkcja", o))
                    return true;
                else return false;
            }
            catch { return false; }
        }
        
        #region Opis encji.              

        /// <summary>
        /// Gives for example "Id:12 - adBazaProdukcja.Encje.ProsbaONorme", since the base is
        /// object, whose ToString returns the full type name; an unsaved request shows Id:0.
        /// </summary>
        public override string ToString()
        {
            return "Id:" + Id.ToString() + " - " + base.ToString();
        }
        #endregion
    }
}

/*
 * Maps rows of the _produkcjaGT_KosztyNormy table to cost entries of a production norm and back,
 * with static loaders, save, delete and table creation. Rows become objects through EncjaZRow,
 * which fills only raw ids. The Norma, TowarGT and Grupa properties then resolve those ids lazily:
 * from the shared _Buffor when one is set, otherwise through the database handles given to the
 * constructor. Zapisz inserts while Id is 0 and updates afterwards. WczytajKosztyNormy loads the
 * entries of one norm, and Wczytaj_WgIdsNorm loads those of many norms, querying each part that
 * Pagination(10000) yields.
 */
using adBaza;
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace adBazaProdukcja.Encje
{
    public class KosztNormy
    {
        #region "KONSTRUKTORY"
        /// <summary>
        /// Used by the lazy getters and as the default target of Zapisz. The two ERP handles are
        /// passed on to loaders of related objects.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private IBazaERP bazaMagazyn;
        private IBazaERP bazaKadry;
        /// <summary>
        /// When set, the getters take related objects from this buffer instead of querying.
        /// EncjaZRow leaves it null, and the bulk loaders assign it afterwards.
        /// </summary>
        private _Buffor buffor;
        public _Buffor Buffor { get { return buffor; } set { buffor = value; } }

        public KosztNormy(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            this.Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }
        #endregion
        #region "POLA"
        public bool DoUsuniecia;

        /// <summary>
        /// 0 marks an entity not yet stored, and Zapisz uses this to choose INSERT over UPDATE.
        /// </summary>
        public int Id { get; set; } = 0;

        /// <summary>
        /// 0 means no norm. The setter is private, so outside code changes it only through Norma,
        /// which keeps the id and the cached object in step.
        /// </summary>
        public int Norma_Id { get; private set; } = 0;
        private NormaProdukcji norma = null;
        public NormaProdukcji Norma
        {
            get
            {
                // A zero id short-circuits to null with no lookup. So a norm assigned while its
                // own Id is still 0 reads back as null here.
                if (Norma_Id == 0)
                    return null;
                if (norma == null)
                {
                    // Without a buffer, the norm is loaded non-cascading from the database. If the
                    // load leaves norma null, the next read tries again.
                    if (Buffor == null)
                        NormaProdukcji.Wczytaj(out norma, bazaProdukcji, bazaMagazyn, bazaKadry, Norma_Id, false);
                    else
                        norma = Buffor.GetNormaProdukcji(Norma_Id);
                }

                return norma;
            }
            // Example: assigning a norm with Id 7 sets Norma_Id to 7, and assigning null resets it
            // to 0.
            set { norma = value; Norma_Id = (value == null ? 0 : value.Id); }
        }
        /// <summary>
        /// Unlike Norma_Id, this setter is public and does not clear towarGT, so once an item is
        /// cached the getter keeps returning it after Towar_Id changes.
        /// </summary>
        public int Towar_Id { get; set; }
        private ITowarERP towarGT = null;
        public ITowarERP TowarGT
        {
            get
            {
                // A cached item is returned as is. A lookup happens only while nothing is cached
                // and Towar_Id is non-zero.
                if (towarGT == null)
                {
                    if (Towar_Id != 0)
                    {
                        if (Buffor == null)
                        {
                            string error;
                            // The error text from the ERP lookup is discarded, and the getter
                            // returns whatever PobierzTowar left in towarGT.
                            bazaMagazyn.Towary.PobierzTowar(out towarGT, out error, Towar_Id);
                        }
                        else
                            towarGT = Buffor.GetTowarGT(Towar_Id);
                        return towarGT;
                    }
                    else
                        return null;
                }
                else
                    return towarGT;
            }
            set
            {
                towarGT = value;
                Towar_Id = (value == null ? 0 : value.Id);
            }
        }

        /// <summary>
        /// Kreacja creates this column as decimal(16,4) NOT NULL.
        /// </summary>
        public decimal Mnoznik { get; set; }

        public int Grupa_Id { get; private set; }
        private GrupaKosztuNormy grupa = null;
        public GrupaKosztuNormy Grupa
        {
            get
            {
                // Same lookup order as Norma: a zero id gives null, then the buffer is used if
                // set, otherwise a non-cascading database load.
                if (Grupa_Id == 0)
                    return null;
                if (grupa == null)
                {
                    if (Buffor == null)
                        GrupaKosztuNormy.Wczytaj(out grupa, bazaProdukcji, bazaMagazyn, bazaKadry, Grupa_Id, false);
                    else
                        grupa = Buffor.GetGrupaKosztuNormy(Grupa_Id);
                }

                return grupa;
            }
            // Example: assigning a group with Id 3 sets Grupa_Id to 3, and null sets it to 0.
            set { grupa = value; Grupa_Id = (value == null ? 0 : value.Id); }
        }

        /// <summary>
        /// Widocznosc and Rodzaj are stored as plain ints. EncjaZRow casts them back with no check
        /// that the number is a defined member.
        /// </summary>
        public WidocznoscKosztuNormy Widocznosc { get; set; }

        public RodzajKosztuNormy Rodzaj { get; set; }

        public string Nazwa { get; set; }
        #endregion
        #region "STATYCZNE - KONWERTER"
        /// <summary>
        /// The prefix lets the same mapping read columns whose names carry a prefix; for example,
        /// prefix "k." reads column "k.Id". The object gets no buffer, and related objects are not
        /// loaded, only their ids.
        /// </summary>
        public static KosztNormy EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            return new KosztNormy(bazaProdukcji, bazaMagazyn, bazaKadry, _buffor: null)
            {
                Id = dr[prefix + "Id"].NaInt2(), 
                Norma_Id = dr[prefix + "Norma_Id"].NaInt2(), 
                Towar_Id = dr[prefix + "Towar_Id"].NaInt2(), 
                Mnoznik = dr[prefix + "Mnoznik"].NaDecimal2(), 
                Grupa_Id = dr[prefix + "Grupa_Id"].NaInt2(), 
                Widocznosc = (WidocznoscKosztuNormy)(dr[prefix + "Widocznosc"].NaInt2()), 
                Rodzaj = (RodzajKosztuNormy)(dr[prefix + "Rodzaj"].NaInt2()), 
                Nazwa = dr[prefix + "Nazwa"].NaString2(), 
            };
        }
        #endregion
        #region "STATYCZNE - ZAPISZ"
        /// <summary>
        /// Returns true when Transakcja reports success, and false on failure or on any exception,
        /// which is swallowed. _bazaProdukcji overrides the constructor's handle for this call
        /// only. zapis_kaskadowy does not change the result in either branch.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // nowa encja, insert
            if (Id == 0)
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // Norma and Grupa are read through their getters, which may trigger a lazy
                    // load, and an id that resolves to no object is written as NULL. Towar_Id is
                    // written raw, so 0 is stored as 0, not NULL.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[]{
new Zapytanie(@"INSERT INTO _produkcjaGT_KosztyNormy (
                                    Norma_Id
                                    ,Towar_Id
                                    ,Mnoznik
                                    ,Grupa_Id
                                    ,Widocznosc
                                    ,Rodzaj
                                    ,Nazwa
                            ) VALUES (
                                    @Norma_Id
                                    ,@Towar_Id
                                    ,@Mnoznik
                                    ,@Grupa_Id
                                    ,@Widocznosc
                                    ,@Rodzaj
                                    ,@Nazwa
                            )"
,new[]
{
 new SqlParameter("@Norma_Id", Norma == null ? DBNull.Value : (object)Norma.Id)
,new SqlParameter("@Towar_Id", Towar_Id)
,new SqlParameter("@Mnoznik", Mnoznik)
,new SqlParameter("@Grupa_Id", Grupa == null ? DBNull.Value : (object)Grupa.Id)
,new SqlParameter("@Widocznosc", (int)Widocznosc)
,new SqlParameter("@Rodzaj", (int)Rodzaj)
,new SqlParameter("@Nazwa", (object)Nazwa ?? DBNull.Value)
}
, false, true)}
,IsolationLevel.Serializable,"Produkcja", odp))
                    {
                        // The insert query is built with its last flag true, unlike the update.
                        // odp.id then holds the new key, so later saves of this object take the
                        // UPDATE branch.
                        Id = odp.id;
                        if (zapis_kaskadowy)
                        {
                           return true   ;
                        }
                        return true;
                    }
                    else
                        return false;
                }
                catch
                {
                    return false;
                }
            }
            // istniejaca encja, update
            else
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // Uses the same columns and NULL handling as the insert, matched on @Id.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[]{
new Zapytanie(@"UPDATE _produkcjaGT_KosztyNormy 
                                SET Norma_Id = @Norma_Id
                                    ,Towar_Id = @Towar_Id
                                    ,Mnoznik =  @Mnoznik
                                    ,Grupa_Id = @Grupa_Id
                                    ,Widocznosc = @Widocznosc
                                    ,Rodzaj = @Rodzaj
                                    ,Nazwa = @Nazwa
                                WHERE Id = @Id"
,new[]
{
 new SqlParameter("@Id", Id)
,new SqlParameter("@Norma_Id", Norma == null ? DBNull.Value : (object)Norma.Id)
,new SqlParameter("@Towar_Id", Towar_Id)
,new SqlParameter("@Mnoznik", Mnoznik)
,new SqlParameter("@Grupa_Id", Grupa == null ? DBNull.Value : (object)Grupa.Id)
,new SqlParameter("@Widocznosc", (int)Widocznosc)
,new SqlParameter("@Rodzaj", (int)Rodzaj)
,new SqlParameter("@Nazwa", (object)Nazwa ?? DBNull.Value)
}
, false, false)}
,IsolationLevel.Serializable,"Produkcja", odp))
                    {
                        if (zapis_kaskadowy)
                        {
                          return true  ;
                        }
                        return true;
                    }
                    else
                        return false;
                }
                catch
                {
                    return false;
                }
            }
        }
        #endregion
        #region "STATYCZNE - WCZYTAJ"
        /// <summary>
        /// Loads one entry by primary key and returns true only when exactly one row comes back;
        /// otherwise encja is null. No buffer is attached, and wczytywanie_kaskadowe does not
        /// change the outcome.
        /// </summary>
        public static bool Wczytaj(out KosztNormy encja,  BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
@"
                        SELECT *
                        FROM _produkcjaGT_KosztyNormy
                        WHERE Id = @id"
,new[]
{
 new SqlParameter("@id", id)
}
))
                    {
                        if (dt != null)
                        {
                            if (dt.Rows.Count == 1)
                            {
                                encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                                if (wczytywanie_kaskadowe)
                                {
                                   return true  ;
                                }
                                return true;
                            }
                            else
                            {
                                encja = null;
                                return false;
                            }
                        }
                        else
                        {
                            encja = null;
                            return false;
                        }
                    }
            }
            catch
            {
                encja = null;
                return false;
            }
        }
        /// <summary>
        /// Assigns all entries of the norm to norma.KosztyNormy, replacing the previous list; if no
        /// rows match, it sets an empty list and returns true. A null norma fails at norma.Id
        /// inside the try and ends as false.
        /// </summary>
        public static bool WczytajKosztyNormy(NormaProdukcji norma, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
@"
                        SELECT *
                        FROM _produkcjaGT_KosztyNormy
                        WHERE Norma_Id = @Norma_Id"
,new[]
{
 new SqlParameter("@Norma_Id", norma.Id)
}
))
                {
                    if (dt != null)
                    {
                        List<KosztNormy> encje = new List<KosztNormy>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            KosztNormy encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // Each entry gets the norm object itself through the setter, so
                            // Norma_Id equals norma.Id and Norma needs no further lookup; the
                            // norm's buffer is shared too.
                            encja.Norma = norma;
                            encja.Buffor = norma.Buffor;
                            encje.Add(encja);
                        }

                        norma.KosztyNormy = encje;                        
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }
        public static bool Wczytaj_WgIdsNorm(out KosztNormy[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] ids)
        {                    
            // Null or empty input gives an empty array and true with no query at all.
            if (ids == null || ids.Count() == 0)
            {
                encje = new KosztNormy[] { };
                return true;
            }

            List<KosztNormy> encjeTmp = new List<KosztNormy>();
            foreach (var idsPart in ids.Pagination(10000))
            {
                KosztNormy[] _encje;
                // One failing part discards everything gathered so far and returns false with a
                // null array.
                if (!Wczytaj_WgIdsNormPart(out _encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, idsPart))
                {
                    encje = null;
                    return false;
                }
                encjeTmp.AddRange(_encje);
            }
            encje = encjeTmp.ToArray();
            return true;                        
        }
        /// <summary>
        /// Builds the IN list by joining distinct ids as text; for example, {3, 5, 3} becomes "IN
        /// (3, 5)". Rows get the given buffer but no Norma object, so Norma is later resolved
        /// through that buffer or the database.
        /// </summary>
        private static bool Wczytaj_WgIdsNormPart(out KosztNormy[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] ids)
        {
            try
            {
                // Guards the empty case, which would otherwise produce "IN ()", and SQL Server
                // rejects that.
                if (ids.Count() == 0)
                {
                    encje = new KosztNormy[] { };
                    return true;
                }

                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
  @"
                    SELECT *
                    FROM _produkcjaGT_KosztyNormy
                    WHERE Norma_Id IN (" + String.Join(", ", ids.Distinct().Select(x => x.ToString()).ToArray()) + ")"
                            )
               )
                    {
                        if (dt != null)
                        {
                            List<KosztNormy> encje_tmp = new List<KosztNormy>();
                            foreach (DataRow dr in dt.Rows)
                            {
                                KosztNormy encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                                encja.Buffor = buffor;
                                encje_tmp.Add(encja);
                            }

                            encje = encje_tmp.ToArray();
                            return true;
                        }
                        else
                        {
                            encje = null;
                            return false;
                        }
                    }
            }
            catch
            {
                encje = null;
                return false;
            }
        }
        #endregion
        #region "STATYCZNE - USUN"
        /// <summary>
        /// Success is judged only by a non-null DataTable, so deleting an Id that does not exist
        /// also returns true. Any exception yields false.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
@"
                    DELETE FROM _produkcjaGT_KosztyNormy
                    WHERE Id = @id"
,new[]
{
 new SqlParameter("@id", id)
}
))
                    {
                        if (dt != null)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
            }
            catch
            {
                return false;
            }
        }

        #endregion 
        #region "STATYCZNE - METODY"
        /// <summary>
        /// Creates the table in one serializable transaction, with foreign keys from Norma_Id to
        /// _produkcjaGT_Norma and from Grupa_Id to _produkcjaGT_GrupaKosztuNormy. Those tables must
        /// exist first, and saved ids must match their rows or be NULL. Returns false on any error,
        /// including a table that already exists.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();
                if (SQL.Transakcja(new Zapytanie[]{
new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_KosztyNormy](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Norma_Id] [int] NULL,
	                        [Towar_Id] [int] NULL,
                            [Mnoznik] [decimal](16, 4) NOT NULL,
	                        [Grupa_Id] [int] NULL,
	                        [Widocznosc] [int] NOT NULL,
	                        [Rodzaj] [int] NOT NULL,
                            [Nazwa] [nvarchar](max) NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_KosztyNormy] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_KosztyNormy]  WITH CHECK ADD  CONSTRAINT [FK_dbo.KosztyNormy_dbo.Norma_Norma_Id] FOREIGN KEY([Norma_Id])
                        REFERENCES [dbo].[_produkcjaGT_Norma] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_KosztyNormy] CHECK CONSTRAINT [FK_dbo.KosztyNormy_dbo.Norma_Norma_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_KosztyNormy]  WITH CHECK ADD  CONSTRAINT [FK_dbo.KosztyNormy_dbo.Grupa_Grupa_Id] FOREIGN KEY([Grupa_Id])
                        REFERENCES [dbo].[_produkcjaGT_GrupaKosztuNormy] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_KosztyNormy] CHECK CONSTRAINT [FK_dbo.KosztyNormy_dbo.Grupa_Grupa_Id]"
                        , new SqlParameter[0], false, false)}
,IsolationLevel.Serializable, "Produkcja", odp))
                {
                    return true;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        public override string ToString()
        {
            // The class has no base type, so this yields, for example, "Id:12 -
            // adBazaProdukcja.Encje.KosztNormy".
            return "Id:" + this.Id.ToString() + " - " + base.ToString();
        }
    }
}

/*
 * Represents one row of the _produkcjaGT_ZlecenieElement table, an element of an order with a
 * product, quantity, kind, delivery code and an optional document line. Each instance keeps the
 * production database and the two ERP handles it was built with. It fetches its order, product and
 * document line lazily on first read, through the optional _Buffor when one is set and otherwise
 * straight from the databases. The static loaders turn query rows into instances through
 * EncjaZRow. Zapisz chooses INSERT or UPDATE by whether Id is still 0.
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
    public class ZlecenieElement
    {
        /// <summary>
        /// These three handles are passed on to Zlecenie.Wczytaj for lazy order loads. bazaMagazyn
        /// also serves the product and document-line lookups.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private tordeTo.IBazaERP bazaMagazyn;
        private tordeTo.IBazaERP bazaKadry;
        /// <summary>
        /// When set, the Zlecenie and TowarGT getters read from it instead of the databases.
        /// PozycjaDokGT ignores it and always queries bazaMagazyn.
        /// </summary>
        public _Buffor Buffor { get; set; }
        /// <summary>
        /// _buffor defaults to null, so rows built by EncjaZRow query the databases directly unless
        /// a caller sets Buffor afterwards, as Wczytaj_WgIdsZlecenPart does.
        /// </summary>
        public ZlecenieElement(BazaProdukcji _bazaProdukcji, tordeTo.IBazaERP _bazaMagazyn, tordeTo.IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            this.Buffor = _buffor;
            this.bazaProdukcji = _bazaProdukcji;
            this.bazaMagazyn = _bazaMagazyn;
            this.bazaKadry = _bazaKadry;
        }

        public int Id { get; set; }
        /// <summary>
        /// The setter is private, so outside code changes it only through the Zlecenie setter,
        /// which keeps the id and the cached object in step.
        /// </summary>
        public int Zlecenie_Id { get; private set; }
        private Zlecenie zlecenie;
        public Zlecenie Zlecenie
        {
            get
            {
                // An id of 0 means no order and avoids any lookup. An order assigned before it has
                // its own Id (Id 0) therefore reads back as null here.
                if (this.Zlecenie_Id == 0)
                {
                    return null;
                }

                // The result is cached once loaded. A load that leaves zlecenie null is retried on
                // the next read.
                if(zlecenie == null)
                {
                    // Without a buffer, Zlecenie.Wczytaj fills the field through its out parameter
                    // and its return value is not checked. With a buffer, GetZlecenie supplies the
                    // order instead.
                    if (this.Buffor == null)
                        Zlecenie.Wczytaj(out zlecenie, bazaProdukcji, bazaMagazyn, bazaKadry, this.Zlecenie_Id, false);
                    else
                        zlecenie = this.Buffor.GetZlecenie(this.Zlecenie_Id);
                }

                return zlecenie;
            }
            set
            {
                zlecenie = value;
                // Assigning null clears the id to 0, so later reads return null without a lookup.
                Zlecenie_Id = value == null ? 0 : value.Id;
            }
        }
        public int Towar_Id { get; set; }
        private tordeTo.Encje.ITowarERP towarGT;
        public tordeTo.Encje.ITowarERP TowarGT
        {
            get
            {
                // Same caching rule as Zlecenie: Towar_Id 0 gives null, and an unsuccessful load
                // leaves the field null so it is tried again on the next read.
                if (this.towarGT == null)
                {
                    if (this.Towar_Id != 0)
                    {
                        if (Buffor == null)
                        {
                            string error;
                            // The error text from PobierzTowar is discarded, so a failed lookup
                            // shows up only as a null result.
                            bazaMagazyn.Towary.PobierzTowar(out towarGT, out error, this.Towar_Id);
                        }
                        else
                        {
                            towarGT = Buffor.GetTowarGT(this.Towar_Id);
                        }
                        return towarGT;
                    }
                    return null;
                }
                return towarGT;
            }
            set
            {
                this.towarGT = value;
                // The value must also implement IEncja. Otherwise this cast throws
                // InvalidCastException, and neither field is changed because the cast runs before
                // Towar_Id is assigned.
                this.Towar_Id = value == null ? 0 : ((tordeTo.Encje.IEncja)value).Id;
            }
        }
        public decimal Ilosc { get; set; }
        public RodzajElementu Rodzaj { get; set; }
        /// <summary>
        /// The kind of the element that carries an order's basic product line (the 1000 kind, linked
        /// to a logistics-order line through PozycjaDokGT_Id).
        /// </summary>
        public const RodzajElementu RodzajElementu_ProduktPodstawowy = RodzajElementu.RI1000;
        public string KodDostawy { get; set; }
        public bool DoUsuniecia { get; set; }

        public int PozycjaDokGT_Id { get; set; }
        private tordeTo.Encje.IPozycjaDokumentuERP pozycjaDokGT;
        /// <summary>
        /// Unlike Zlecenie and TowarGT, this getter never uses Buffor. It queries bazaMagazyn on
        /// the first non-null read, and any error text is dropped.
        /// </summary>
        public tordeTo.Encje.IPozycjaDokumentuERP PozycjaDokGT
        {
            get
            {
                if (this.pozycjaDokGT == null)
                {
                    if (this.PozycjaDokGT_Id != 0)
                    {
                        string error;
                        bazaMagazyn.PozycjeDokumentu.PobierzPozycjeDokumentu(out pozycjaDokGT, out error, this.PozycjaDokGT_Id);
                        return pozycjaDokGT;
                    }
                    return null;
                }
                return pozycjaDokGT;
            }
            set
            {
                this.pozycjaDokGT = value;
                // The same IEncja cast as in TowarGT applies, so the value must implement that
                // interface.
                this.PozycjaDokGT_Id = value == null ? 0 : ((tordeTo.Encje.IEncja)value).Id;
            }
        }
        public decimal Zrealizowano { get; set; }

        /// <summary>
        /// The order's position for the same product (the element holds stock for it); null when
        /// the order has none. Its id and mode are what the callers read as the element's
        /// PozycjaZlecenia_Id and Status.
        /// </summary>
        public PozycjaZlecenia PozycjaZlecenia => Zlecenie == null || Zlecenie.Pozycje == null ? null : Zlecenie.Pozycje.FirstOrDefault(p => p.IdTw_Sub == Towar_Id);
        /// <summary>
        /// Each read repeats the search in Zlecenie.Pozycje. This line reads PozycjaZlecenia twice,
        /// and the first read can trigger the lazy order load.
        /// </summary>
        public int PozycjaZlecenia_Id => PozycjaZlecenia == null ? 0 : PozycjaZlecenia.Id;
        /// <summary>
        /// Null both when there is no order and when no position matches Towar_Id.
        /// </summary>
        public StatusTrybuPozycjiZlecenia? Status => PozycjaZlecenia?.StatusTrybu;



        /// <summary>
        /// The prefix lets a caller read columns from a query whose column names carry a common
        /// prefix; the loaders here pass none. Rodzaj is cast from the stored int without any
        /// check, so an unknown number becomes an unnamed enum value. Zlecenie_Id can be set here
        /// despite its private setter because this initializer runs inside the class.
        /// </summary>
        private static ZlecenieElement EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, string prefix = "")
        {
            return new ZlecenieElement(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                Zlecenie_Id = dr[prefix + "Zlecenie_Id"].NaInt2(),
                Towar_Id = dr[prefix + "Towar_Id"].NaInt2(),
                Ilosc = dr[prefix + "Ilosc"].NaDecimal2(),
                Rodzaj = (RodzajElementu)dr[prefix + "Rodzaj"].NaInt2(),
                KodDostawy = dr[prefix + "KodDostawy"].NaString2(),
                PozycjaDokGT_Id = dr[prefix + "PozycjaDokGT_Id"].NaInt2(),
                Zrealizowano = dr[prefix + "Zrealizowano"].NaDecimal2(),
            };
        }

        /// <summary>
        /// Uses _bazaProdukcji when given, otherwise the database the instance was built with. The
        /// statement runs as a Serializable transaction named "Produkcja". Any exception is caught
        /// and reported as false, so callers see only success or failure.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            if (this.Id == 0)
            {
                try
                {
                    adBaza.Odpowiedz odp = new adBaza.Odpowiedz();
                    // Reading Zlecenie for the parameter goes through the getter. That can trigger
                    // a lazy load, and a null order is written as DBNull.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new adBaza.Zapytanie[] {
                        new adBaza.Zapytanie(@"INSERT INTO _produkcjaGT_ZlecenieElement (
                                    Zlecenie_Id
                                    ,Towar_Id
                                    ,Ilosc
                                    ,Rodzaj
                                    ,KodDostawy
                                    ,PozycjaDokGT_Id
                                    ,Zrealizowano
                            ) VALUES (
                                    @Zlecenie_Id
                                    ,@Towar_Id
                                    ,@Ilosc
                                    ,@Rodzaj
                                    ,@KodDostawy
                                    ,@PozycjaDokGT_Id
                                    ,@Zrealizowano
                            )",
                            new SqlParameter[] {
                            new SqlParameter("@Zlecenie_Id", Zlecenie == null ? DBNull.Value : (object)Zlecenie.Id),
                            new SqlParameter("@Towar_Id", Towar_Id),
                            new SqlParameter("@Ilosc", Ilosc),
                            new SqlParameter("@Rodzaj", (int)Rodzaj),
                            new SqlParameter("@KodDostawy", KodDostawy.NaString()),
                            new SqlParameter("@PozycjaDokGT_Id", this.PozycjaDokGT_Id),
                            new SqlParameter("@Zrealizowano", this.Zrealizowano),
                            }, false, true)

                        }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // Storing the reported id makes any later Zapisz on this instance take the
                        // UPDATE branch instead of inserting a second row.
                        this.Id = odp.id;
                        if (zapis_kaskadowy)
                        {
                            return true;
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
            else
            {
                try
                {
                    adBaza.Odpowiedz odp = new adBaza.Odpowiedz();
                    // Every column is overwritten from the current property values, and the row is
                    // matched only by Id.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new adBaza.Zapytanie[] {
                        new adBaza.Zapytanie(@"UPDATE _produkcjaGT_ZlecenieElement
                                SET Zlecenie_Id = @Zlecenie_Id
                                    ,Towar_Id = @Towar_Id
                                    ,Ilosc = @Ilosc
                                    ,Rodzaj = @Rodzaj
                                    ,KodDostawy = @KodDostawy
                                    ,PozycjaDokGT_Id = @PozycjaDokGT_Id
                                    ,Zrealizowano = @Zrealizowano
                                WHERE Id = @Id",
                                new SqlParameter[] {
                                new SqlParameter("@Id", Id),
                                new SqlParameter("@Zlecenie_Id", Zlecenie == null ? DBNull.Value : (object)Zlecenie.Id),
                                new SqlParameter("@Towar_Id", Towar_Id),
                                new SqlParameter("@Ilosc", Ilosc),
                                new SqlParameter("@Rodzaj", (int)Rodzaj),
                                new SqlParameter("@KodDostawy", KodDostawy.NaString()),
                                new SqlParameter("@PozycjaDokGT_Id", this.PozycjaDokGT_Id),
                                new SqlParameter("@Zrealizowano", this.Zrealizowano),
                                }, false, false)

                        }, IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        if (zapis_kaskadowy)
                        {
                            return true;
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

        /// <summary>
        /// Replaces zlecenie.Elementy with a new list only when the query returns a table. On a
        /// null table or an exception, the existing list is left as it was and the result is false.
        /// A null zlecenie fails inside the try, so it also yields false.
        /// </summary>
        public static bool WczytajElementyZlecenia(Zlecenie zlecenie, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_ZlecenieElement
                        WHERE Zlecenie_Id = @Zlecenie_Id"
                        , new SqlParameter("@Zlecenie_Id", zlecenie.Id)))
                {
                    if (dt != null)
                    {
                        zlecenie.Elementy = new List<ZlecenieElement>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            var it = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // Attaching the already loaded order caches it and sets Zlecenie_Id.
                            // Each element's Zlecenie getter then returns this object without
                            // querying again.
                            it.Zlecenie = zlecenie;
                            zlecenie.Elementy.Add(it);
                        }
                        return true;
                    }
                    else
                        return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Null or empty input yields an empty array and true without touching the database.
        /// Otherwise the ids are queried in the pages produced by Pagination(10000). If any page
        /// fails, the rows already collected are dropped, elementy is null and the result is false.
        /// </summary>
        public static bool Wczytaj_WgIdsPozycjiDokGT(out ZlecenieElement[] elementy, int[] idsPozycji, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            if(idsPozycji == null || idsPozycji.Count() == 0)
            {
                elementy = new ZlecenieElement[0];
                return true;
            }
            else
            {
                List<ZlecenieElement> wyniki = new List<ZlecenieElement>();
                foreach (int[] ids_part in idsPozycji.Pagination(10000))
                {
                    ZlecenieElement[] elementy_part;
                    if (!Wczytaj_WgIdsPozycjiDokGTPart(out elementy_part, ids_part, bazaProdukcji, bazaMagazyn, bazaKadry))
                    {
                        elementy = null;
                        return false;
                    }
                    wyniki.AddRange(elementy_part);
                }
                elementy = wyniki.ToArray();
                return true;
            }
        }
        /// <summary>
        /// The ids are written directly into an IN list as integer text, after Distinct, so {5, 5,
        /// 7} becomes "IN (5, 7)". The elements are built without a buffer, so their lazy lookups
        /// go to the databases.
        /// </summary>
        private static bool Wczytaj_WgIdsPozycjiDokGTPart(out ZlecenieElement[] elementy, int[] idsPozycji, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            try
            {
                // This guard is needed because an empty list would produce "IN ()", which SQL
                // Server rejects.
                if (idsPozycji.Count() == 0)
                {
                    elementy = new ZlecenieElement[0];
                    return true;
                }

                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_ZlecenieElement
                        WHERE PozycjaDokGT_Id IN ("+ string.Join(", ", idsPozycji.Distinct().Select(i=>i.ToString()).ToArray()) + @")"
                        ))
                {
                    if (dt != null)
                    {
                        List<ZlecenieElement> wyniki = new List<ZlecenieElement>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            var it = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            wyniki.Add(it);
                        }
                        elementy = wyniki.ToArray();
                        return true;
                    }
                    else
                    {
                        elementy = null;
                        return false;
                    }
                }
            }
            catch
            {
                elementy = null;
                return false;
            }
        }
        /// <summary>
        /// Works like Wczytaj_WgIdsPozycjiDokGT but filters on Zlecenie_Id. It also hands buffor
        /// on, so the loaded elements resolve their order and product through it.
        /// </summary>
        public static bool Wczytaj_WgIdsZlecen(out ZlecenieElement[] elementy, int[] idsZlecen, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, _Buffor buffor)
        {
            if(idsZlecen == null || idsZlecen.Count() == 0)
            {
                elementy = new ZlecenieElement[0];
                return true;
            }
            else
            {
                List<ZlecenieElement> wyniki = new List<ZlecenieElement>();
                foreach(int[] ids_part in idsZlecen.Pagination(10000))
                {
                    ZlecenieElement[] elementy_part;
                    if(!Wczytaj_WgIdsZlecenPart(out elementy_part, ids_part, bazaProdukcji, bazaMagazyn, bazaKadry, buffor))
                    {
                        elementy = null;
                        return false;
                    }
                    wyniki.AddRange(elementy_part);
                }
                elementy = wyniki.ToArray();
                return true;
            }
        }

        /// <summary>
        /// Unlike WczytajElementyZlecenia, this does not attach the order object. Each element
        /// loads its order lazily by Zlecenie_Id, through buffor when one is given.
        /// </summary>
        private static bool Wczytaj_WgIdsZlecenPart(out ZlecenieElement[] elementy, int[] idsZlecen, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, _Buffor buffor)
        {
            try
            {
                if (idsZlecen.Count() == 0)
                {
                    elementy = new ZlecenieElement[0];
                    return true;
                }

                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_ZlecenieElement
                        WHERE Zlecenie_Id IN (" + string.Join(", ", idsZlecen.Distinct().Select(i => i.ToString()).ToArray()) + @")"
                        ))
                {
                    if (dt != null)
                    {
                        List<ZlecenieElement> wyniki = new List<ZlecenieElement>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            var it = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            wyniki.Add(it);
                            // Setting Buffor after construction means the first Zlecenie or
                            // TowarGT read goes through the buffer rather than the databases.
                            it.Buffor = buffor;
                        }
                        elementy = wyniki.ToArray();
                        return true;
                    }
                    else
                    {
                        elementy = null;
                        return false;
                    }
                }
            }
            catch
            {
                elementy = null;
                return false;
            }
        }

        /// <summary>
        /// Creates the table and a checked foreign key from Zlecenie_Id to
        /// _produkcjaGT_Zlecenie.Id, all in one Serializable transaction. Because of that key, the
        /// _produkcjaGT_Zlecenie table must already exist. Any exception yields false.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                adBaza.Odpowiedz odp = new adBaza.Odpowiedz();
                if (SQL.Transakcja(new adBaza.Zapytanie[] {
                        new adBaza.Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_ZlecenieElement](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Zlecenie_Id] [int] NOT NULL,
	                        [Towar_Id] [int] NULL,
                            [Ilosc] [decimal](16, 4) NOT NULL
                         CONSTRAINT [PK_dbo._produkcjaGT_ZlecenieElement] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_ZlecenieElement]  WITH CHECK ADD  CONSTRAINT [FK_dbo.ZlecenieElement_dbo.ZlecenieElement_Zlecenie_Id] FOREIGN KEY([Zlecenie_Id])
                        REFERENCES [dbo].[_produkcjaGT_Zlecenie] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_ZlecenieElement] CHECK CONSTRAINT [FK_dbo.ZlecenieElement_dbo.ZlecenieElement_Zlecenie_Id]")
                }, IsolationLevel.Serializable, "Produkcja", odp))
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
        /// <summary>
        /// Success depends only on Zapytanie returning a table object. The number of rows actually
        /// removed is not checked, and exceptions yield false.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                    DELETE FROM _produkcjaGT_ZlecenieElement
                    WHERE Id = @id"
                    , new SqlParameter("@id", id)))
                {
                    if (dt != null)
                    {
                        return true;
                    }
                    else
                        return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// base.ToString() here is object's version, which returns the type's full name, so Id 5
        /// prints as "Id:5 - adBazaProdukcja.Encje.ZlecenieElement".
        /// </summary>
        public override string ToString()
        {
            return "Id:" + this.Id + " - " + base.ToString();
        }
    }
}

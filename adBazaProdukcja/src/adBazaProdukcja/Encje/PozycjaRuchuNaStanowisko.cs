/*
 * Reads and writes rows of the _produkcjaGT_PozycjaRuchuNaStanowisko table as item objects, each
 * holding a goods id, a quantity, a stock level before the movement, a delivery code and the id of
 * a parent station movement. Static loaders run a SELECT, turn each row into an object through
 * EncjaZRow, and then attach a shared _Buffor when one is given. Zapisz inserts when Id is 0 and
 * updates otherwise, and Kreacja creates the table with a foreign key to
 * _produkcjaGT_RuchNaStanowisko. The goods and the parent movement are fetched lazily on first
 * access, from the buffer if one is set and from the databases if not. Each database method
 * catches exceptions and reports failure as false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using adBaza;
using adWspolne;
using tordeTo;
using tordeTo.Encje;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// One item row of a station movement; Id 0 means it has not been inserted yet.
    /// </summary>
    public class PozycjaRuchuNaStanowisko
    {
        /// <summary>
        /// Default production database, used by the loaders and by Zapisz when no other database is
        /// passed in.
        /// </summary>
        BazaProdukcji bazaProdukcji;
        /// <summary>
        /// Source of goods for TowarGT when no buffer is set; it is also passed on when the parent
        /// movement is loaded.
        /// </summary>
        IBazaERP bazaMagazyn;
        IBazaERP bazaKadry;        
        /// <summary>
        /// Cache behind TowarGT; it stays null until the first successful lookup.
        /// </summary>
        ITowarERP towarGT;
        /// <summary>
        /// Cache behind RuchNaStanowisko; the update in Zapisz reads it directly so that it does
        /// not trigger a load.
        /// </summary>
        RuchNaStanowisko ruchNaStanowisko;

        /// <summary>
        /// Shared lookup source; when it is set, lazy properties ask it instead of querying the
        /// database.
        /// </summary>
        public _Buffor Buffor { get; set; }

        /// <summary>
        /// Stores the dependencies only; no data is loaded until a lazy property is read.
        /// </summary>
        public PozycjaRuchuNaStanowisko(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            this.Buffor = _buffor;
            this.bazaProdukcji = _bazaProdukcji;
            this.bazaMagazyn = _bazaMagazyn;
            this.bazaKadry = _bazaKadry;
        }

        public int Id { get; set; }

        public int Id_tw { get; set; }

        /// <summary>
        /// Lazily resolved goods for Id_tw; the result is cached so that later reads do not repeat
        /// the lookup.
        /// </summary>
        public ITowarERP TowarGT
        {
            get
            {
                // A null cache is not remembered as a miss, so a failed lookup is tried again on
                // the next read.
                if (towarGT == null)
                {
                    // Id_tw 0 means no goods are assigned, so null is returned without any lookup.
                    if (this.Id_tw != 0)
                    {
                        if (this.Buffor == null)
                        {
                            string error;
                            // The error text is discarded; on failure towarGT stays null and null
                            // is returned.
                            bazaMagazyn.Towary.PobierzTowar(out towarGT, out error, Id_tw);
                        }
                        else
                            this.towarGT = this.Buffor.GetTowarGT(this.Id_tw);
                        return towarGT;
                    }
                    else
                        return null;
                }
                else
                    return towarGT;
            }
            // Keeps Id_tw in step with the object: setting null gives 0, and setting goods with Id
            // 5 gives Id_tw 5.
            set
            {
                towarGT = value;
                Id_tw = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Stock level recorded before the movement; the table column allows 4 decimal places.
        /// </summary>
        public decimal StanPrzed { get; set; }
        public decimal Ilosc { get; set; }
        /// <summary>
        /// The private setter means outside code can change the id only through the
        /// RuchNaStanowisko setter, which keeps the id and the object in step.
        /// </summary>
        public int RuchNaStanowisko_Id { get; private set; }
        /// <summary>
        /// Lazily loaded parent movement; while its id is 0 the getter returns null even if an
        /// object was cached earlier.
        /// </summary>
        public RuchNaStanowisko RuchNaStanowisko
        {
            get
            {
                if (RuchNaStanowisko_Id == 0)
                    return null;
                else
                {
                    if (ruchNaStanowisko == null)
                    {
                        if (Buffor == null)
                            RuchNaStanowisko.Wczytaj(out ruchNaStanowisko, bazaProdukcji, bazaMagazyn, bazaKadry, RuchNaStanowisko_Id, false);
                        else
                            ruchNaStanowisko = Buffor.GetRuchNaStanowisko(RuchNaStanowisko_Id);
                    }
                    return ruchNaStanowisko;
                }
            }
            // Setting null clears the id to 0, and Zapisz then writes NULL to the column.
            set
            {
                ruchNaStanowisko = value;
                RuchNaStanowisko_Id = value == null ? 0 : value.Id;
            }
        }

        public string KodDostawy { get; set; }

        /// <summary>
        /// Builds an object from a row; the prefix selects aliased columns, so prefix "p_" reads
        /// "p_Id", "p_Ilosc" and so on. The buffer is left null, and callers that have one assign
        /// it afterwards.
        /// </summary>
        static PozycjaRuchuNaStanowisko EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            return new PozycjaRuchuNaStanowisko(bazaProdukcji, bazaMagazyn, bazaKadry, null)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                Id_tw = dr[prefix + "Id_tw"].NaInt2(),
                Ilosc = dr[prefix + "Ilosc"].NaDecimal2(),
                StanPrzed = dr[prefix + "StanPrzed"].NaDecimal2(),
                RuchNaStanowisko_Id = dr[prefix + "RuchNaStanowisko_Id"].NaInt2(),
                KodDostawy = dr[prefix + "KodDostawy"].NaString2(),
            };
        }

        /// <summary>
        /// A non-null _bazaProdukcji overrides the instance database for this call only.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            if (this.Id == 0)
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // For an insert, the parent id is read through the RuchNaStanowisko getter,
                    // which may load the parent from the buffer or the database just to read its
                    // Id.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[]{
                        new Zapytanie(@"INSERT INTO _produkcjaGT_PozycjaRuchuNaStanowisko (
                                    Id_tw
                                    ,Ilosc
                                    ,StanPrzed
                                    ,RuchNaStanowisko_Id
                                    ,KodDostawy
                            ) VALUES (
                                    @Id_tw
                                    ,@Ilosc
                                    ,@StanPrzed
                                    ,@RuchNaStanowisko_Id
                                    ,@KodDostawy
                            )", new SqlParameter[]{
				                new SqlParameter("@Id_tw", this.Id_tw),
				                new SqlParameter("@Ilosc", this.Ilosc),
				                new SqlParameter("@StanPrzed", this.StanPrzed),
				                new SqlParameter("@RuchNaStanowisko_Id", this.RuchNaStanowisko == null ? DBNull.Value : (object)this.RuchNaStanowisko.Id),
				                new SqlParameter("@KodDostawy", this.KodDostawy == null ? DBNull.Value : (object)this.KodDostawy),
                    }, false, true)
                    }, IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // Once odp.id is copied into Id, the object is no longer new, so the next
                        // Zapisz call takes the update path.
                        this.Id = odp.id;
                        return true;
                    }
                    else
                        return false;
                }
                catch
                {
                    // Any exception leaves Id at 0 and is reported only as false.
                    return false;
                }
            }
            else
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // The parent id is taken from the cached parent movement if present, otherwise
                    // from RuchNaStanowisko_Id, without loading the parent movement.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[]{
                        new Zapytanie(@"UPDATE _produkcjaGT_PozycjaRuchuNaStanowisko 
                                SET Id_tw = @Id_tw
                                    ,Ilosc = @Ilosc
                                    ,StanPrzed = @StanPrzed
                                    ,RuchNaStanowisko_Id = @RuchNaStanowisko_Id
                                    ,KodDostawy = @KodDostawy
                                WHERE Id = @Id", new SqlParameter[]{
				                new SqlParameter("@Id", this.Id),
				                new SqlParameter("@Id_tw", this.Id_tw),
				                new SqlParameter("@Ilosc", this.Ilosc),
				                new SqlParameter("@StanPrzed", this.StanPrzed),
				                new SqlParameter("@RuchNaStanowisko_Id", this.RuchNaStanowisko_Id == 0 ? DBNull.Value : (object)(this.ruchNaStanowisko != null ? this.ruchNaStanowisko.Id : this.RuchNaStanowisko_Id)),
				                new SqlParameter("@KodDostawy", this.KodDostawy == null ? DBNull.Value : (object)this.KodDostawy)
			                }, false, false)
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
        }

        /// <summary>
        /// Loads one item by primary key, with no buffer attached, so its lazy properties will
        /// query the databases directly.
        /// </summary>
        public static bool Wczytaj(out PozycjaRuchuNaStanowisko encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PozycjaRuchuNaStanowisko
                        WHERE Id = @id", new SqlParameter[]{
			                new SqlParameter("@id", id)
		                }, 10))
                {
                    if (dt != null)
                    {
                        // Anything other than exactly one row, including zero rows, gives null and
                        // false.
                        if (dt.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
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
        /// Replaces the parent's item list with a new list, even when no rows match, in which case
        /// the list is left empty. Each item gets the parent's buffer but not the parent object
        /// itself, so reading an item's RuchNaStanowisko resolves it again by id.
        /// </summary>
        public static bool WczytajPozycjeRuchuNaStanowisko(RuchNaStanowisko ruchNaStanowisko, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PozycjaRuchuNaStanowisko
                        WHERE RuchNaStanowisko_Id = @RuchNaStanowisko_Id", new SqlParameter[]{
			                new SqlParameter("@RuchNaStanowisko_Id", ruchNaStanowisko.Id)
		                }, 10))
                {
                    if (dt != null)
                    {
                        ruchNaStanowisko.PozycjeRuchuNaStanowisko = new List<PozycjaRuchuNaStanowisko>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            PozycjaRuchuNaStanowisko encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            ruchNaStanowisko.PozycjeRuchuNaStanowisko.Add(encja);
                            encja.Buffor = ruchNaStanowisko.Buffor;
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
        /// Reads the whole table without a filter; an empty table gives an empty array and true,
        /// and only a null table or an exception gives null and false.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out PozycjaRuchuNaStanowisko[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PozycjaRuchuNaStanowisko", (SqlParameter[])null, 10))
                {
                    if (dt != null)
                    {
                        List<PozycjaRuchuNaStanowisko> lista = new List<PozycjaRuchuNaStanowisko>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            PozycjaRuchuNaStanowisko encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            encja.Buffor = buffor;
                            lista.Add(encja);
                        }
                        encje = lista.ToArray();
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

        /// <summary>
        /// Returns items whose parent movements are accepted, optionally narrowed to one station
        /// and one movement kind, within the date range from filtr_daty.
        /// </summary>
        public static bool Wczytaj_WgStanowiskoRodzajData(out PozycjaRuchuNaStanowisko[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, Stanowisko stanowisko, RodzajRuchNaStanowisko? rodzaj, adKontrolki.GridScheme.adFiltrDaty filtr_daty)
        {
            try
            {
                SqlParameter[] parametry;
                // The date filter builds its own SQL condition on the DataAkceptacji column and
                // returns its own parameters, which are passed to the query as a second parameter
                // set.
                string warunekDat = filtr_daty.WarunekSQLZakresieDat(out parametry, "DataAkceptacji", "");

                string whereStanowisko_Id = "";
                // A missing station turns the condition into (1=1), so every station matches.
                if (stanowisko == null)
                    whereStanowisko_Id = " (1=1) ";
                else
                    whereStanowisko_Id = " (r.Stanowisko_Id = @Stanowisko_Id) ";

                string whereRodzaj = "";
                // With no kind given, this condition also becomes (1=1).
                if (!rodzaj.HasValue)
                    whereRodzaj = " (1=1) ";
                else
                    whereRodzaj = " (r.Rodzaj = @Rodzaj) ";

                // Although the join is LEFT OUTER, items with no parent are dropped, because
                // r.Status is NULL for them and fails the equality test. For example, with
                // stanowisko null and rodzaj Ogolny the filter reads (1=1) AND (r.Rodzaj =
                // @Rodzaj) AND r.Status = @Status AND the date condition.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT p.*
                        FROM _produkcjaGT_PozycjaRuchuNaStanowisko p
                        LEFT OUTER JOIN _produkcjaGT_RuchNaStanowisko r ON r.Id = p.RuchNaStanowisko_Id
                        WHERE " + whereStanowisko_Id + " AND " + whereRodzaj + @" AND r.Status = @Status AND " + warunekDat, new SqlParameter[]{
			                new SqlParameter("@Stanowisko_Id", stanowisko == null ? 0 : stanowisko.Id),
			                new SqlParameter("@Rodzaj", (int)(!rodzaj.HasValue ? RodzajRuchNaStanowisko.Ogolny : rodzaj.Value)),
			                new SqlParameter("@Status", (int)StatusRuchuNaStanowisko.Zaakceptowane)
                }, parametry, 5))
                {
                    if (dt != null)
                    {
                        List<PozycjaRuchuNaStanowisko> lista = new List<PozycjaRuchuNaStanowisko>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            PozycjaRuchuNaStanowisko encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            encja.Buffor = buffor;
                            lista.Add(encja);
                        }
                        encje = lista.ToArray();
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

        /// <summary>
        /// Success depends only on the query call returning a table, not on whether a row with that
        /// id existed.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        DELETE FROM _produkcjaGT_PozycjaRuchuNaStanowisko
                        WHERE Id = @id", new SqlParameter[]{
			                new SqlParameter("@id", id)
		                }, 10))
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
        /// Creates the item table. Ilosc and StanPrzed are decimal(16,4), which allows 12 digits
        /// before the point and 4 after. The foreign key requires _produkcjaGT_RuchNaStanowisko to
        /// exist first, and running this again once the table exists ends in false.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();

                if (SQL.Transakcja(new Zapytanie[] { new Zapytanie(
                        @"CREATE TABLE [dbo].[_produkcjaGT_PozycjaRuchuNaStanowisko](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Id_tw] [int] NOT NULL,
	                        [Ilosc] [decimal](16, 4) NOT NULL,
	                        [StanPrzed] [decimal](16, 4) NOT NULL,
	                        [RuchNaStanowisko_Id] [int] NULL,
                            [KodDostawy] [nvarchar](max) NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_PozycjaRuchuNaStanowisko] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_PozycjaRuchuNaStanowisko]  WITH CHECK ADD  CONSTRAINT [FK_dbo.PozycjaRuchuNaStanowisko_dbo.RuchNaStanowisko_RuchNaStanowisko_Id] FOREIGN KEY([RuchNaStanowisko_Id])
                        REFERENCES [dbo].[_produkcjaGT_RuchNaStanowisko] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_PozycjaRuchuNaStanowisko] CHECK CONSTRAINT [FK_dbo.PozycjaRuchuNaStanowisko_dbo.RuchNaStanowisko_RuchNaStanowisko_Id]", new SqlParameter[0], false, false) }, IsolationLevel.Serializable, "Produkcja", odp))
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

    }
}

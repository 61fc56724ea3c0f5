/*
 * Maps rows of _produkcjaGT_Stempel to objects and back. Static readers run a query through
 * bazaProdukcji.Baza and turn each DataRow into an entity with EncjaZRow, and the filtered readers
 * also attach a shared _Buffor. The related worker, user, workstation and terminal are held only
 * as ids until a getter first asks for one. The object is then taken from that buffer, or loaded
 * by the related class's own Wczytaj with the three database handles given to the constructor.
 * Zapisz inserts or updates, Usun deletes and Kreacja creates the table, and every database method
 * catches all exceptions and reports failure as false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using adBaza;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using adWspolne;
using tordeTo;
using tordeTo.Encje;
using adKontrolki.GridScheme;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// A clock-in stamp, stored in _produkcjaGT_Stempel. It records the worker or user, the time,
    /// the kind, the workstation and the terminal. Every reference is optional and is loaded
    /// lazily.
    /// </summary>
    public class Stempel 
    {
        /// <summary>
        /// These three handles are passed unchanged to every lazy Wczytaj of a related entity.
        /// bazaProdukcji is also the database Zapisz writes to unless a caller passes another one.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private IBazaERP bazaMagazyn;
        private IBazaERP bazaKadry;

        /// <summary>
        /// When set, the lazy getters ask this object for related entities instead of querying.
        /// Changing it later does not clear references already cached in the private fields.
        /// </summary>
        public _Buffor Buffor { get; set; }

        /// <summary>
        /// The buffer is optional, and EncjaZRow never passes one, so the filtered readers attach
        /// it afterwards through the property.
        /// </summary>
        public Stempel(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;

            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

	    /// <summary>
	    /// Zero marks a stamp not yet in the table. The IDENTITY(1,1) column created by Kreacja
	    /// starts at 1, so a saved row never has Id 0.
	    /// </summary>
	    public int Id { get; set; }
	
        /// <summary>
        /// Zero means no worker, and the update branch of Zapisz writes it as NULL.
        /// </summary>
        public int Pracownik_Id { get; private set;}
        private Pracownik pracownik;
        public Pracownik Pracownik 
        {
		    get 
            { 
			    // Each lazy reference follows the same rule: id 0 gives null, and otherwise the
			    // first load is cached, through Buffor when one is set.
			    if (Pracownik_Id == 0)
				    return null; 
                else 
				{ 
					// A failed load leaves the field null, so nothing is cached and the next read
					// runs the lookup again.
					if (pracownik == null) 
				    { 
						if (Buffor == null)
		                    Pracownik.Wczytaj(out pracownik, bazaProdukcji, bazaMagazyn, bazaKadry, Pracownik_Id, false); 
					    else
						    pracownik = Buffor.GetPracownik(Pracownik_Id);
					} 
				    return pracownik; 
				} 
		    }
		    set 
            {
                // Assigning an object whose Id is still 0 stores id 0. The getter then returns
                // null even though the object is cached, until the object is saved and assigned
                // again.
                pracownik = value;
			    // The id setter is private, so an entity from outside can change a reference only
			    // through the object property, which keeps the id and the cached object in step.
			    Pracownik_Id = value == null ? 0 : value.Id; 
		    } 
        }

        /// <summary>
        /// Same lazy pattern as Pracownik, loading through Buffor.GetUzytkownik or
        /// Uzytkownik.Wczytaj.
        /// </summary>
        public int Uzytkownik_Id { get; private set;}
        private Uzytkownik uzytkownik;
        public Uzytkownik Uzytkownik 
        {
		    get 
            { 
			    if (Uzytkownik_Id == 0)
				    return null; 
                else 
				{ 
					if (uzytkownik == null) 
				    { 
						if (Buffor == null)
		                    Uzytkownik.Wczytaj(out uzytkownik, bazaProdukcji, bazaMagazyn, bazaKadry, Uzytkownik_Id, false); 
					    else
						    uzytkownik = Buffor.GetUzytkownik(Uzytkownik_Id);
					} 
				    return uzytkownik; 
				} 
		    }
		    set 
            {
                uzytkownik = value;
			    Uzytkownik_Id = value == null ? 0 : value.Id; 
		    } 
        }

        /// <summary>
        /// Data is NOT NULL in the table. A default DateTime (year 1) is outside SQL datetime's
        /// range, so saving fails and returns false.
        /// </summary>
        public DateTime Data { get; set; }
        /// <summary>
        /// Stored as an int column. Reading casts the number back without checking that it is a
        /// defined RodzajStempa value, so an unknown number gives an enum value with no name.
        /// </summary>
        public RodzajStempa Rodzaj { get; set; }
        /// <summary>
        /// WczytajWgStanowiskaZOkresu filters on this id, so rows whose column is NULL (read here
        /// as 0) never match that reader.
        /// </summary>
        public int Stanowisko_Id { get; private set;}
        private Stanowisko stanowisko;
        public Stanowisko Stanowisko 
        {
		    get 
            { 
			    if (Stanowisko_Id == 0)
				    return null; 
                else 
				{ 
					if (stanowisko == null) 
				    { 
						if (Buffor == null)
		                    Stanowisko.Wczytaj(out stanowisko, bazaProdukcji, bazaMagazyn, bazaKadry, Stanowisko_Id, false); 
					    else
						    stanowisko = Buffor.GetStanowisko(Stanowisko_Id);
					} 
				    return stanowisko; 
				} 
		    }
		    set 
            {
                stanowisko = value;
			    Stanowisko_Id = value == null ? 0 : value.Id; 
		    } 
        }

        /// <summary>
        /// The terminal reference follows the same pattern, and no reader in this class filters on
        /// it.
        /// </summary>
        public int StacjaRobocza_Id { get; private set;}
        private StacjaRobocza stacjaRobocza;
        public StacjaRobocza StacjaRobocza 
        {
		    get 
            { 
			    if (StacjaRobocza_Id == 0)
				    return null; 
                else 
				{ 
					if (stacjaRobocza == null) 
				    { 
						if (Buffor == null)
		                    StacjaRobocza.Wczytaj(out stacjaRobocza, bazaProdukcji, bazaMagazyn, bazaKadry, StacjaRobocza_Id, false); 
					    else
						    stacjaRobocza = Buffor.GetStacjaRobocza(StacjaRobocza_Id);
					} 
				    return stacjaRobocza; 
				} 
		    }
		    set 
            {
                stacjaRobocza = value;
			    StacjaRobocza_Id = value == null ? 0 : value.Id; 
		    } 
        }
        
        /// <summary>
        /// Private row reader. Nullable id columns become 0 here, which the lazy getters treat as
        /// "none".
        /// </summary>
        private static Stempel EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            // Because the initializer runs inside the class, it can set the ids with private
            // setters without loading any referenced object. The prefix lets the reader take
            // columns whose names carry a leading prefix, and every call in this class leaves it
            // empty.
            return    new Stempel(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
        Id = dr[prefix + "Id"].NaInt2()
        ,Pracownik_Id = dr[prefix + "Pracownik_Id"].NaInt2()
        ,Uzytkownik_Id = dr[prefix + "Uzytkownik_Id"].NaInt2()
        ,Data = dr[prefix + "Data"].NaDate2()
        ,Rodzaj = (RodzajStempa)dr[prefix + "Rodzaj"].NaInt2()
        ,Stanowisko_Id = dr[prefix + "Stanowisko_Id"].NaInt2()
        ,StacjaRobocza_Id = dr[prefix + "StacjaRobocza_Id"].NaInt2()
	 		};
        }

        /// <summary>
        /// Zapisuje nową encję w bazie danych
        /// </summary>
        /// <param name="_bazaProdukcji">Inna baza danych w/w BazaProdukcji niż w strukturze</param>
        /// <returns>Czy wszystko się powiodło</returns>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
			// Id 0 inserts and any other Id updates. The id of a newly inserted row is copied back
			// into Id.
			if (Id == 0)
            {
                // The insert reads the object properties, not the ids, so each set reference is
                // loaded through Buffor or its Wczytaj before the row is written. The update
                // branch below sends the ids directly and loads nothing.
                try
                {
                    // Transakcja fills res_tr, and its id is read only when the insert succeeds.
                    Odpowiedz res_tr = new Odpowiedz();
                    // The override database is used for this write only. The stored bazaProdukcji
                    // is unchanged, so later lazy loads still go to the constructor's database.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[]{
                        new Zapytanie( @"INSERT INTO _produkcjaGT_Stempel (
                                    Pracownik_Id
                                    ,Uzytkownik_Id
                                    ,Data
                                    ,Rodzaj
                                    ,Stanowisko_Id
                                    ,StacjaRobocza_Id
                            ) VALUES (
                                    @Pracownik_Id
                                    ,@Uzytkownik_Id
                                    ,@Data
                                    ,@Rodzaj
                                    ,@Stanowisko_Id
                                    ,@StacjaRobocza_Id
                            )", new SqlParameter[] { new SqlParameter("@Pracownik_Id", Pracownik == null ? DBNull.Value : (object)Pracownik.Id)
                                , new SqlParameter("@Uzytkownik_Id", Uzytkownik == null ? DBNull.Value : (object)Uzytkownik.Id)
                                , new SqlParameter("@Data", Data)
                                , new SqlParameter("@Rodzaj", (int) Rodzaj)
                                , new SqlParameter("@Stanowisko_Id", Stanowisko == null ? DBNull.Value : (object)Stanowisko.Id)
                                , new SqlParameter("@StacjaRobocza_Id", StacjaRobocza == null ? DBNull.Value : (object)StacjaRobocza.Id) }, false, true
                        )
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", res_tr))
                    {
                        // Only after this assignment will another Zapisz update the row rather
                        // than insert a duplicate.
                        Id = res_tr.id; // w tym miejscu brak zapisu polecenia do LOG
                        return true;
                    }
                    else
                        return false;
                }
                catch
                {
                    // Any exception ends here, including one thrown while a lazy reference loads.
                    // Id stays 0, so a repeated call attempts the insert again.
                    return false;
                }
            }
            else
			{
                try
                {
                    Odpowiedz res_tr = new Odpowiedz();
                    // The update rewrites every column of the row with that Id, so every field of
                    // the object must hold the wanted value, not only the changed ones.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[]{
                        new Zapytanie( @"UPDATE _produkcjaGT_Stempel 
                                SET Pracownik_Id = @Pracownik_Id
                                    ,Uzytkownik_Id = @Uzytkownik_Id
                                    ,Data =  @Data
                                    ,Rodzaj =  @Rodzaj
                                    ,Stanowisko_Id =  @Stanowisko_Id
                                    ,StacjaRobocza_Id =  @StacjaRobocza_Id
                                WHERE Id = @Id", new SqlParameter[] { new SqlParameter("@Id", Id)
                                , new SqlParameter("@Pracownik_Id", Pracownik_Id == 0 ? DBNull.Value : (object)Pracownik_Id)
                                , new SqlParameter("@Uzytkownik_Id", Uzytkownik_Id == 0 ? DBNull.Value : (object)Uzytkownik_Id)
                                , new SqlParameter("@Data", Data)
                                , new SqlParameter("@Rodzaj", (int)Rodzaj)
                                , new SqlParameter("@Stanowisko_Id", Stanowisko_Id == 0 ? DBNull.Value : (object)Stanowisko_Id)
                                , new SqlParameter("@StacjaRobocza_Id", StacjaRobocza_Id == 0 ? DBNull.Value : (object)StacjaRobocza_Id) }, false, false
                        )
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", res_tr))
                    {
                        return true;
                    }
                    else
                        return false;
                }
                catch
                {
                    // A failed update leaves the object as it was, so its fields may now differ
                    // from the stored row.
                    return false;
                }
			}

        }

        /// <summary>
        /// Wczytuje z bazy obiekt 
        /// </summary>
        /// <param name="id">identyfikator encji</param>
        /// <param name="wczytywanie_kaskadowe">Czy encja ma załadować załądować obiekty pokrewne z bazy danych czy operować na istniejących obiektach?</param>
        /// <returns>Czy wszystko się powiodło</returns>
        public static bool Wczytaj(out Stempel encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry
            , int id, bool wczytywanie_kaskadowe)
        {
            // Loads by primary key with a 10-second timeout. Zero rows, a null table and any
            // exception all give false with encja null, so a missing row and a database error look
            // the same to the caller.
            try
            {
                using (DataTable dane = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Stempel
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    // The code treats a null table as failure and an empty one as not found, and
                    // both return false.
                    if (dane != null)
                    {
                        if (dane.Rows.Count == 1)
                        {
                            // The returned entity has no Buffor, so each of its references is
                            // loaded separately on first access.
                            encja = EncjaZRow(dane.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                            return true;
                        }
                        else if (dane.Rows.Count > 1)
                        {
                            // The primary key on Id prevents two rows here, but this case is still
                            // rejected instead of returning one of them.
                            encja = null;
                            return false;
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
        /// Loads the whole table with no filter and no Buffor, so every lazy reference queries on
        /// its own.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out Stempel[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                // The query has no placeholders, so a null parameter array is passed.
                using (DataTable dane = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Stempel", (SqlParameter[])null, 10))
                {
                    // An empty table gives an empty array and true; only a null table or an
                    // exception gives false.
                    if (dane != null)
                    {
                        List<Stempel> enes = new List<Stempel>();
                        foreach (DataRow r in dane.Rows)
                        {
                            Stempel ene = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);
                            enes.Add(ene);
                        }
                        encje = enes.ToArray();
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
        /// A null worker drops the worker condition (1=1), and the dummy parameter value 0 is then
        /// simply unused. The date condition and its parameters come from filtr_data, which must
        /// not be null. This call uses a 5-second timeout instead of 10.
        /// </summary>
        public static bool WczytajWgPracownikZOkresu(out Stempel[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry
            , Pracownik pracownik, adFiltrDaty filtr_data, _Buffor buffor)
        {
            try
            {
                // wr_os holds the worker part of the WHERE clause. @Pracownik_Id is always sent,
                // and it is referenced only when a worker is given.
                string wr_os = "";
                if (pracownik == null)
                    wr_os = " 1=1 ";
                else
                    wr_os = " (Pracownik_Id = @Pracownik_Id) ";

                SqlParameter[] parametry_daty;
                // The date filter returns its SQL condition on the column Data and fills
                // parametry_daty with the values that condition uses. Both go into the same query
                // below.
                string wr_d = filtr_data.WarunekSQLZakresieDat(out parametry_daty, "Data");

                // For a worker with Id 7, the query ends in WHERE (Pracownik_Id = @Pracownik_Id)
                // AND the date condition, with @Pracownik_Id set to 7. With no worker, it ends in
                // WHERE 1=1 AND the date condition.
                using (DataTable dane = bazaProdukcji.Baza.Zapytanie(@"
                    SELECT *
                    FROM _produkcjaGT_Stempel
                    WHERE " + wr_os + " AND " + wr_d, new SqlParameter[] { new SqlParameter("@Pracownik_Id", pracownik == null ? 0 : pracownik.Id) }, parametry_daty, 5))
                {
                    if (dane != null)
                    {
                        List<Stempel> enes = new List<Stempel>();
                        foreach (DataRow r in dane.Rows)
                        {
                            Stempel ene = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // The shared buffer lets the stamps in the result reuse one copy of
                            // each worker, workstation and so on.
                            ene.Buffor = buffor;
                            enes.Add(ene);
                        }
                        encje = enes.ToArray();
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
        /// Returns stamps from dataOd onward, with no upper limit. A null workstation queries id 0,
        /// which matches no row, so the result is an empty array rather than an error.
        /// </summary>
        public static bool WczytajWgStanowiskaZOkresu(out Stempel[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry
            , Stanowisko stanowisko, DateTime dataOd, _Buffor buffor)
        {
            try
            {
                // The bound is inclusive, so a stamp timed exactly at dataOd is returned. Only
                // rows with that Stanowisko_Id match, and rows with NULL in that column never do.
                using (DataTable dane = bazaProdukcji.Baza.Zapytanie(@"
                    SELECT *
                    FROM _produkcjaGT_Stempel
                    WHERE Stanowisko_Id = @Stanowisko_Id AND Data >= @Data", 
                    new SqlParameter[] { new SqlParameter("@Stanowisko_Id", stanowisko == null ? 0 : stanowisko.Id),
                    new SqlParameter("@Data", dataOd) }, 10))
                {
                    if (dane != null)
                    {
                        List<Stempel> enes = new List<Stempel>();
                        foreach (DataRow r in dane.Rows)
                        {
                            Stempel ene = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // A null buffor leaves each stamp loading its own references, as in
                            // Wczytaj_Wszystkie.
                            ene.Buffor = buffor;
                            enes.Add(ene);
                        }
                        encje = enes.ToArray();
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
        /// Unlike WczytajWgPracownikZOkresu, a null worker here means id 0, so no rows are returned
        /// instead of all workers.
        /// </summary>
        public static bool WczytajWgPracownikaZOkresu(out Stempel[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry
            , Pracownik pracownik, DateTime dataOd, _Buffor buffor)
        {
            try
            {
                // Same shape as WczytajWgStanowiskaZOkresu, but filtered on Pracownik_Id, with the
                // same inclusive lower bound on Data.
                using (DataTable dane = bazaProdukcji.Baza.Zapytanie(@"
                    SELECT *
                    FROM _produkcjaGT_Stempel
                    WHERE Pracownik_Id = @Pracownik_Id AND Data >= @Data", 
                    new SqlParameter[] { new SqlParameter("@Pracownik_Id", pracownik == null ? 0 : pracownik.Id),
                    new SqlParameter("@Data", dataOd) }, 10))
                {
                    if (dane != null)
                    {
                        List<Stempel> enes = new List<Stempel>();
                        foreach (DataRow r in dane.Rows)
                        {
                            Stempel ene = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);
                            ene.Buffor = buffor;
                            enes.Add(ene);
                        }
                        encje = enes.ToArray();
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
        /// Returns true even when no row had that Id.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                // The DELETE goes through the query method that returns a table, and a non-null
                // table counts as success. Only the stamp row is removed; the referenced worker,
                // user, workstation and terminal rows are untouched.
                using (DataTable dt2 = bazaProdukcji.Baza.Zapytanie(@"
                        DELETE FROM _produkcjaGT_Stempel
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    if (dt2 != null)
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
        /// Inicjuje tabelę bazy danych
        /// </summary>
        /// <returns>Czy wszystko się powiodło</returns>
        public static bool Kreacja(MSSQL SQL)
        {
            // Creates the table and its four foreign keys in one batch, so the worker, user,
            // workstation and terminal tables must already exist. If one is missing, or this table
            // already exists, the batch fails and the method returns false.
            try
            {
                Odpowiedz res_tr = new Odpowiedz();
                // The constraints are added WITH CHECK and then checked again, so every non-null
                // id later saved must match an existing row in its referenced table. Saving a
                // stamp that points at an unknown id fails, and Zapisz returns false.
                if (SQL.Transakcja(new Zapytanie[] {
                                new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_Stempel](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Pracownik_Id] [int] NULL,
	                        [Uzytkownik_Id] [int] NULL,
                            [Data] [datetime] NOT NULL,
                            [Rodzaj] [int] NOT NULL,
	                        [Stanowisko_Id] [int] NULL,
	                        [StacjaRobocza_Id] [int] NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_Stempel] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_Stempel]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Stempel_dbo.Pracownik_Pracownik_Id] FOREIGN KEY([Pracownik_Id])
                        REFERENCES [dbo].[_produkcjaGT_Pracownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Stempel] CHECK CONSTRAINT [FK_dbo.Stempel_dbo.Pracownik_Pracownik_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_Stempel]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Stempel_dbo.Uzytkownik_Uzytkownik_Id] FOREIGN KEY([Uzytkownik_Id])
                        REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Stempel] CHECK CONSTRAINT [FK_dbo.Stempel_dbo.Uzytkownik_Uzytkownik_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_Stempel]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Stempel_dbo.Stanowisko_Stanowisko_Id] FOREIGN KEY([Stanowisko_Id])
                        REFERENCES [dbo].[_produkcjaGT_Stanowisko] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Stempel] CHECK CONSTRAINT [FK_dbo.Stempel_dbo.Stanowisko_Stanowisko_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_Stempel]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Stempel_dbo.StacjaRobocza_StacjaRobocza_Id] FOREIGN KEY([StacjaRobocza_Id])
                        REFERENCES [dbo].[_produkcjaGT_StacjaRobocza] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Stempel] CHECK CONSTRAINT [FK_dbo.Stempel_dbo.StacjaRobocza_StacjaRobocza_Id]
                        ", new SqlParameter[0], false, false)
                }, System.Data.IsolationLevel.Serializable, "Produkcja", res_tr))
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

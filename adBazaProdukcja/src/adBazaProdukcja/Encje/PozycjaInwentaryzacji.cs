/*
 * Maps rows of the _produkcjaGT_PozycjaInwentaryzacji table to objects and writes them back; each
 * row holds a parent id, two EAN strings, a quantity and a remark. Objects are built from rows
 * only in EncjaZRow, which the three loading methods call; those methods differ in which rows they
 * select and where the results go. Zapisz inserts when Id is zero and updates otherwise, running
 * each statement in a serializable transaction. The parent Inwentaryzacja and the two
 * EAN13Etykiety objects are created on first access and cached in private fields, so the handles
 * given to the constructor must stay usable for as long as those properties may be read. Kreacja
 * creates the table with a foreign key to _produkcjaGT_Inwentaryzacja, so that table must exist
 * first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using adBaza;
using adWspolne;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// One table row; the constructor keeps the three database handles for the lazy loads and for
    /// Zapisz when it is called without a handle of its own.
    /// </summary>
    public class PozycjaInwentaryzacji
	{
		/// <summary>
		/// Used by Zapisz when its argument is null, by the lazy parent load and to build both
		/// EAN13Etykiety objects.
		/// </summary>
		private BazaProdukcji bazaProdukcji;
        private tordeTo.IBazaERP bazaMagazyn;
        private tordeTo.IBazaERP bazaKadry;

        /// <summary>
        /// Cache for the parent; it stays null until the getter loads it or the setter assigns it.
        /// </summary>
        private Inwentaryzacja inwentaryzacja;

        /// <summary>
        /// Built from EAN on the first read of Ean13 and then kept, so later changes to EAN do not
        /// reach it; ean13_2 works the same way with EAN_2.
        /// </summary>
        private EAN13Etykiety ean13;
        private EAN13Etykiety ean13_2;

        /// <summary>
        /// Set by the loading methods; this class itself never reads it.
        /// </summary>
        public _Buffor Buffor { get; set; }

        public PozycjaInwentaryzacji(BazaProdukcji _bazaProdukcji, tordeTo.IBazaERP _bazaMagazyn, tordeTo.IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        public int Id { get; set; } = 0;
		/// <summary>
		/// Changed only through the Inwentaryzacja setter or when a row is read; zero means no
		/// parent.
		/// </summary>
		public int Inwentaryzacja_Id { get; private set; } = 0;
		public Inwentaryzacja Inwentaryzacja
        {
            get
            {
                // The id is checked first: assigning a parent whose Id is still 0 caches the
                // object, but this getter still returns null.
                if(Inwentaryzacja_Id == 0)
                    return null;
                else
                {
                    if(inwentaryzacja == null)
                    {
                        // Loads the parent without its items (last argument false); whatever lands
                        // in the out argument is cached, and a null result is retried on the next
                        // read.
                        adBazaProdukcja.Encje.Inwentaryzacja.Wczytaj(out inwentaryzacja, bazaProdukcji, bazaMagazyn, bazaKadry, Inwentaryzacja_Id, false);
                    }
                    return inwentaryzacja;
                }
            }
            // Keeps the object and its id in step; assigning null clears both.
            set { inwentaryzacja = value; Inwentaryzacja_Id = value == null ? 0 : value.Id; }
        }
        public string EAN { get; set; }
        public EAN13Etykiety Ean13
        {
            get
            {
                if(ean13 == null)
                    ean13 = new EAN13Etykiety(this.EAN, bazaProdukcji);
                return ean13;
            }
        }
        public string EAN_2 { get; set; }
        public EAN13Etykiety Ean13_2
        {
            get
            {
                if(ean13_2 == null)
                    ean13_2 = new EAN13Etykiety(this.EAN_2, bazaProdukcji);
                return ean13_2;
            }
        }
        public decimal Ilosc { get; set; } = 0;
		public string Uwagi { get; set; }
        /// <summary>
        /// The prefix is put in front of every column name, and all callers here pass an empty one.
        /// The new object has no Buffor and no cached parent.
        /// </summary>
        private static PozycjaInwentaryzacji EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, string prefix = "")  
		{
            return new PozycjaInwentaryzacji(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
				Id = dr[prefix + "Id"].NaInt2()
				,Inwentaryzacja_Id = dr[prefix + "Inwentaryzacja_Id"].NaInt2()
				,EAN = dr[prefix + "EAN"].NaString()
				,EAN_2 = dr[prefix + "EAN_2"].NaString()
				,Ilosc = dr[prefix + "Ilosc"].NaDecimal2()
				,Uwagi = dr[prefix + "Uwagi"].NaString()
            };
        }

        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // A zero Id means the row was never stored, so it is inserted and takes its new
            // identity; otherwise the row with this Id is updated.
            if (Id == 0)
			{
				try
				{
					Odpowiedz odp = new Odpowiedz();
					// A handle passed in takes precedence over the one from the constructor. The
					// parent id is read through the Inwentaryzacja property, which may first load
					// the parent from the database; a null parent is written as NULL.
					if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie(@"INSERT INTO _produkcjaGT_PozycjaInwentaryzacji (
                                    Inwentaryzacja_Id
                                    ,EAN
                                    ,EAN_2
                                    ,Ilosc
                                    ,Uwagi
                            ) VALUES (
                                    @Inwentaryzacja_Id
                                    ,@EAN
                                    ,@EAN_2
                                    ,@Ilosc
                                    ,@Uwagi
                            )"
                            ,new SqlParameter[] {
                                new SqlParameter("@Inwentaryzacja_Id", this.Inwentaryzacja == null ? DBNull.Value : (object)this.Inwentaryzacja.Id)
								,new SqlParameter("@EAN", EAN.NaString())
								,new SqlParameter("@EAN_2", EAN_2.NaString())
								,new SqlParameter("@Ilosc", Ilosc)
								,new SqlParameter("@Uwagi", Uwagi.NaString())
                            }, false, true)
                        },System.Data.IsolationLevel.Serializable, "Produkcja", odp))
					{
						// The new identity is read from the response object the transaction
						// filled. Id stays 0 when the transaction fails, so the next Zapisz
						// inserts again.
						Id = odp.id;
						return true;
                    }
					else
						return false;

                }
				catch
				{
					// Any exception is swallowed and reported as false, leaving Id unchanged.
					return false;
				}
			}            
			else
			{
				try
				{
					Odpowiedz odp = new Odpowiedz();
					// The update sends Inwentaryzacja_Id directly, mapping 0 to NULL, so no parent
					// load happens on this path.
					if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie(@"UPDATE _produkcjaGT_PozycjaInwentaryzacji 
                                SET Inwentaryzacja_Id = @Inwentaryzacja_Id
                                    ,EAN = @EAN
                                    ,EAN_2 = @EAN_2
                                    ,Ilosc = @Ilosc
                                    ,Uwagi = @Uwagi
                                WHERE Id = @Id"
								,new SqlParameter[] {
								new SqlParameter("@Id", Id)
								,new SqlParameter("@Inwentaryzacja_Id", this.Inwentaryzacja_Id == 0 ? DBNull.Value : (object)this.Inwentaryzacja_Id)
								,new SqlParameter("@EAN", EAN.NaString())
								,new SqlParameter("@EAN_2", EAN_2.NaString())
								,new SqlParameter("@Ilosc", Ilosc)
								,new SqlParameter("@Uwagi", Uwagi.NaString())
								}, false, false)
                        },System.Data.IsolationLevel.Serializable, "Produkcja", odp))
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
		/// Loads one row by primary key and returns true only when exactly one row comes back; in
		/// every other case, including an exception, encja is null.
		/// </summary>
		public static bool Wczytaj(out PozycjaInwentaryzacji encja, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                    @"
                        SELECT *
                        FROM _produkcjaGT_PozycjaInwentaryzacji
                        WHERE Id = @id"
                        , new SqlParameter[] { new SqlParameter("@id", id) }))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            encja = PozycjaInwentaryzacji.EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry, "");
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
		/// Replaces the given inventory's Pozycje list with all of its rows. The items share its
		/// Buffor but get no reference to the inventory object, so their Inwentaryzacja property
		/// loads the parent again by id when read.
		/// </summary>
		public static bool WczytajPozycjeRuchuNaStanowisko(Inwentaryzacja inwentaryzacja, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {            
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                    @"
                        SELECT *
                        FROM _produkcjaGT_PozycjaInwentaryzacji
                        WHERE Inwentaryzacja_Id = @Inwentaryzacja_Id"
                        , new SqlParameter[] { new SqlParameter("@Inwentaryzacja_Id", inwentaryzacja.Id) }))
                {
                    if (dt != null)
                    {
                        // A new list is assigned even when there are no rows, so an empty
                        // inventory ends with an empty list rather than the old one. An exception
                        // after this point leaves the list partly filled and returns false.
                        inwentaryzacja.Pozycje = new List<PozycjaInwentaryzacji>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            PozycjaInwentaryzacji encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            inwentaryzacja.Pozycje.Add(encja);
                            encja.Buffor = inwentaryzacja.Buffor;
                        }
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

		/// <summary>
		/// Reads the whole table without a filter and gives every object the same buffor.
		/// </summary>
		public static bool Wczytaj_Wszystkie(out PozycjaInwentaryzacji[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, _Buffor buffor)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                    @"
                        SELECT *
                        FROM _produkcjaGT_PozycjaInwentaryzacji"))
                {
                    if (dt != null)
                    {
                        List<PozycjaInwentaryzacji> temp = new List<PozycjaInwentaryzacji>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            PozycjaInwentaryzacji encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            encja.Buffor = buffor;
                            temp.Add(encja);
                        }
                        encje = temp.ToArray();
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

        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            return true;
        }

		public static bool Kreacja(MSSQL SQL)
        {
            try
            {
				Odpowiedz odp = new Odpowiedz();

				// Creates the table, its foreign key and the constraint check in one transaction;
				// Ilosc is NOT NULL with four decimal places. Running this against an existing
				// table ends as false.
				if (SQL.Transakcja(new Zapytanie[] {new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_PozycjaInwentaryzacji](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Inwentaryzacja_Id] [int] NULL,
                            [EAN] [nvarchar](max) NULL,
                            [EAN_2] [nvarchar](max) NULL,
	                        [Ilosc] [decimal](16, 4) NOT NULL,
                            [Uwagi] [nvarchar](max) NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_PozycjaInwentaryzacji] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_PozycjaInwentaryzacji]  WITH CHECK ADD  CONSTRAINT [FK_dbo.PozycjaInwentaryzacji_dbo.Inwentaryzacja_Inwentaryzacja_Id] FOREIGN KEY([Inwentaryzacja_Id])
                        REFERENCES [dbo].[_produkcjaGT_Inwentaryzacja] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_PozycjaInwentaryzacji] CHECK CONSTRAINT [FK_dbo.PozycjaInwentaryzacji_dbo.Inwentaryzacja_Inwentaryzacja_Id]", new SqlParameter[0], false, false)
				}, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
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

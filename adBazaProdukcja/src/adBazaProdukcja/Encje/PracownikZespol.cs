/*
 * Stores links between two Pracownik rows in _produkcjaGT_PracownikZespol: a member, the team it
 * belongs to, and an integer kind read as RodzajPrzynaleznosci. Both ends are resolved lazily,
 * from the Buffor when one is set and from the database otherwise, and then cached.
 * WczytajPracownikowZespolu fills a team's Czlonkowie list and links each entry back to that same
 * team object. Zapisz inserts or updates a single link, and Usun deletes one by id. Kreacja
 * creates the table with two foreign keys to _produkcjaGT_Pracownik, so that table must exist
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
    /// One link row; the constructor keeps the database handles for the lazy loads and for Zapisz
    /// when it is called without a handle of its own.
    /// </summary>
    public class PracownikZespol
	{
		private BazaProdukcji bazaProdukcji;
        private tordeTo.IBazaERP bazaMagazyn;
        private tordeTo.IBazaERP bazaKadry;

        /// <summary>
        /// Caches for the two ends; each stays null until it is first read or assigned.
        /// </summary>
        private Pracownik pracownik;
        private Pracownik zespol;

        /// <summary>
        /// When set, Pracownik and Zespol are looked up through it instead of querying the
        /// database; rows built by EncjaZRow start without one.
        /// </summary>
        public _Buffor Buffor { get; set; }

        public PracownikZespol(BazaProdukcji _bazaProdukcji, tordeTo.IBazaERP _bazaMagazyn, tordeTo.IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        public int Id { get; set; } = 0;
		/// <summary>
		/// Zero means no member; it changes only through the Pracownik setter or when a row is
		/// read.
		/// </summary>
		public int Pracownik_Id { get; private set; } = 0;
		public Pracownik Pracownik
        {
            get
            {
                if(Pracownik_Id == 0)
                    return null;
                else
                {
                    if(pracownik == null)
                    {
                        // The Buffor lookup takes precedence over the database. A null result from
                        // either source is not treated as cached, so the next read tries again.
                        if (Buffor == null)
                            adBazaProdukcja.Encje.Pracownik.Wczytaj(out pracownik, bazaProdukcji, bazaMagazyn, bazaKadry, Pracownik_Id, false);
                        else
                            pracownik = Buffor.GetPracownik(Pracownik_Id);
                    }
                    return pracownik;
                }
            }
            // Assigning an object whose Id is 0 caches it, but the getter then returns null
            // because it checks the id first; Zespol behaves the same way.
            set { pracownik = value; Pracownik_Id = value == null ? 0 : value.Id; }
        }
        public int Zespol_Id { get; private set; } = 0;
		public Pracownik Zespol
        {
            get
            {
                if(Zespol_Id == 0)
                    return null;
                else
                {
                    if(zespol == null)
                    {
                        if (Buffor == null)
                            adBazaProdukcja.Encje.Pracownik.Wczytaj(out zespol, bazaProdukcji, bazaMagazyn, bazaKadry, Zespol_Id, false);
                        else
                            zespol = Buffor.GetPracownik(Zespol_Id);
                    }
                    return zespol;
                }
            }
            set { zespol = value; Zespol_Id = value == null ? 0 : value.Id; }
        }
        /// <summary>
        /// Stored as an int column. The cast in EncjaZRow accepts any integer, including values
        /// with no named member.
        /// </summary>
        public RodzajPrzynaleznosci Rodzaj { get; set; }
        public bool DoUsuniecia { get; set; } = false;
        private static PracownikZespol EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, string prefix = "")  
		{
            // The prefix is put in front of every column name, and callers here pass an empty one.
            // No Buffor is given, so both ends load from the database.
            return new PracownikZespol(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
				Id = dr[prefix + "Id"].NaInt2()
				,Pracownik_Id = dr[prefix + "Pracownik_Id"].NaInt2()
				,Zespol_Id = dr[prefix + "Zespol_Id"].NaInt2()
				,Rodzaj = (RodzajPrzynaleznosci)dr[prefix + "Rodzaj"].NaInt2()
            };
        }

        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // A zero Id means the row is inserted and takes its new identity; otherwise the row
            // with this Id is updated.
            if (Id == 0)
			{
				try
				{
					Odpowiedz odp = new Odpowiedz();
					// Both ends are sent through their properties, which may load them first.
					// Because Kreacja declares both columns NOT NULL, a null end makes the
					// statement fail and Zapisz return false.
					if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie(@"INSERT INTO _produkcjaGT_PracownikZespol (
                                    Pracownik_Id
                                    ,Zespol_Id
                                    ,Rodzaj
                            ) VALUES (
                                    @Pracownik_Id
                                    ,@Zespol_Id
                                    ,@Rodzaj
                            )"
                            ,new SqlParameter[] {
                                new SqlParameter("@Pracownik_Id", this.Pracownik == null ? DBNull.Value : (object)this.Pracownik.Id)
								,new SqlParameter("@Zespol_Id", this.Zespol == null ? DBNull.Value : (object)this.Zespol.Id)
								,new SqlParameter("@Rodzaj", (int)Rodzaj)
                            }, false, true)
                        },System.Data.IsolationLevel.Serializable, "Produkcja", odp))
					{
						// The identity comes from the response object filled by the transaction.
						// On failure, Id stays 0 and the next call inserts again.
						Id = odp.id;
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
					Odpowiedz odp = new Odpowiedz();
					// The update resolves both ends through the properties just as the insert
					// does, so an unsaved or unloadable end fails the same way here.
					if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie(@"UPDATE _produkcjaGT_PracownikZespol
                                SET Pracownik_Id = @Pracownik_Id
                                    ,Zespol_Id = @Zespol_Id
                                    ,Rodzaj = @Rodzaj
                                WHERE Id = @Id"
								,new SqlParameter[] {
								new SqlParameter("@Id", Id)
								,new SqlParameter("@Pracownik_Id", this.Pracownik == null ? DBNull.Value : (object)this.Pracownik.Id)
								,new SqlParameter("@Zespol_Id", this.Zespol == null ? DBNull.Value : (object)this.Zespol.Id)
								,new SqlParameter("@Rodzaj", (int)Rodzaj)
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
        /// Replaces zespol.Czlonkowie with the rows whose Zespol_Id matches. A new list is assigned
        /// even when there are no rows, and an exception partway leaves it partly filled.
        /// </summary>
        public static bool WczytajPracownikowZespolu(Pracownik zespol, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {            
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                    @"
                        SELECT *
                        FROM _produkcjaGT_PracownikZespol
                        WHERE Zespol_Id = @Zespol_Id"
                        , new SqlParameter[] { new SqlParameter("@Zespol_Id", zespol.Id) }))
                {
                    if (dt != null)
                    {
                        zespol.Czlonkowie = new List<PracownikZespol>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            PracownikZespol encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            // Writes the private cache directly, so Zespol returns this same
                            // object without a load. Pracownik still loads from the database for
                            // each row, because no Buffor is set.
                            encja.zespol = zespol;
                            zespol.Czlonkowie.Add(encja);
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

		public static bool Kreacja(MSSQL SQL)
        {
            try
            {
				Odpowiedz odp = new Odpowiedz();

				// Creates the table and both foreign keys in one transaction; any failure,
				// including an existing table, ends as false.
				if (SQL.Transakcja(new Zapytanie[] {new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_PracownikZespol](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Pracownik_Id] [int] NOT NULL,
                            [Zespol_Id] [int] NOT NULL,
                            [Rodzaj] [int] NOT NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_PracownikZespol] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_PracownikZespol]  WITH CHECK ADD  CONSTRAINT [FK_dbo.PracownikZespol_dbo.PracownikZespol_Pracownik_Id] FOREIGN KEY([Pracownik_Id])
                        REFERENCES [dbo].[_produkcjaGT_Pracownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_PracownikZespol] CHECK CONSTRAINT [FK_dbo.PracownikZespol_dbo.PracownikZespol_Pracownik_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_PracownikZespol]  WITH CHECK ADD  CONSTRAINT [FK_dbo.PracownikZespol_dbo.PracownikZespol_Zespol_Id] FOREIGN KEY([Zespol_Id])
                        REFERENCES [dbo].[_produkcjaGT_Pracownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_PracownikZespol] CHECK CONSTRAINT [FK_dbo.PracownikZespol_dbo.PracownikZespol_Zespol_Id]
                        ", new SqlParameter[0], false, false)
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

		public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                // The DELETE runs through the query method, and success is judged only by a
                // non-null table, not by a count of deleted rows.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(
                    @"
                    DELETE FROM _produkcjaGT_PracownikZespol
                    WHERE Id = @id"
                    , new SqlParameter[] { new SqlParameter("@id", id) }))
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

    }
}

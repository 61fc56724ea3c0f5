/*
 * Maps one row of the _produkcjaGT_PolePomiaru table (field type, field number, optional norm and
 * optional measurement card) to an object and back. Entities come either from the constructor or
 * from the static loaders, which turn rows into objects through EncjaZRow. The related
 * NormaProdukcji and KartaPomiarowa are kept as ids and read only on first access: from the shared
 * _Buffor when one is set, from the database otherwise. Zapisz inserts when Id is 0 and updates
 * otherwise, Usun deletes by id and Kreacja creates the table. Zapisz and every static method
 * catch any exception and report it as false.
 */
using adBaza;
using tordeTo;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace adBazaProdukcja.Encje
{
    public class PolePomiaru
    {

        /// <summary>
        /// Database handles kept for the lazy loads of the related norm and card; bazaProdukcji is
        /// also the default target of Zapisz.
        /// </summary>
        BazaProdukcji bazaProdukcji;
        IBazaERP bazaMagazyn;
        IBazaERP bazaKadry;

        public bool DoUsuniecia;

		/// <summary>
		/// When set, the lazy getters take related objects from this buffer instead of querying.
		/// EncjaZRow never sets it, so loaded entities query the database unless a buffer is
		/// assigned afterwards.
		/// </summary>
		public _Buffor Buffor { get; set;}
        public PolePomiaru(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
			this.Buffor = _buffor;
            this.bazaProdukcji = _bazaProdukcji;
            this.bazaMagazyn = _bazaMagazyn;
            this.bazaKadry = _bazaKadry;
        }

        public int Id { get; set; }
        public TypPolaPomiaru TypPolaPomiaru { get; set; }
        public int NumerPola { get; set; }

            /// <summary>
            /// Zero means no norm. The private setter is written only by EncjaZRow and by the Norma
            /// setter, which keeps the id and the cached object in step.
            /// </summary>
            public int Norma_Id { get; private set; }
            /// <summary>
            /// Cache for the Norma getter; null until the first successful load or assignment.
            /// </summary>
            NormaProdukcji norma = null;
            public NormaProdukcji Norma 
            {
                get
                {
                    // The id is checked before the cache, so a norm assigned while its own Id is
                    // still 0 reads back as null.
                    if(Norma_Id == 0) return null;
                    else
                    {
                        // A null result is not remembered, so each later access tries the load
                        // again; the bool returned by Wczytaj is ignored.
                        if (norma == null)
                        {
							if(Buffor == null)
                            NormaProdukcji.Wczytaj(out norma, bazaProdukcji, bazaMagazyn, bazaKadry, Norma_Id, false);
							else
							norma = Buffor.GetNormaProdukcji(Norma_Id);
						}
                        return norma;
                    }
                }
                set 
                {
                    norma = value;
                    // The id is copied at assignment time; if the assigned object's Id changes
                    // later, Norma_Id keeps the old value.
                    Norma_Id = value == null ? 0 : value.Id;
                }
            }
            /// <summary>
            /// Zero means no card; it works the same way as Norma_Id.
            /// </summary>
            public int KartaPomiarowa_Id { get; private set; }
            KartaPomiarowa kartaPomiarowa = null;
            public KartaPomiarowa KartaPomiarowa
            {
                get
                {
                    if(KartaPomiarowa_Id == 0) return null;
                    else 
                    {
                        // As with the norm, a null result is not cached and the load is retried on
                        // the next access.
                        if (kartaPomiarowa == null)
                        {
							if(Buffor == null)
                            KartaPomiarowa.Wczytaj(out kartaPomiarowa, bazaProdukcji, bazaMagazyn, bazaKadry, KartaPomiarowa_Id, false);
							else
                            kartaPomiarowa = Buffor.GetKartaPomiarowa(KartaPomiarowa_Id);
						}
                        return kartaPomiarowa;
                    }
                }
                set 
                {
                    kartaPomiarowa = value;
                    // Clearing the card with null sets the id to 0, so the getter returns null
                    // without a query.
                    KartaPomiarowa_Id = value == null ? 0 : value.Id;
                }
            }

            /// <summary>
            /// The prefix lets rows from aliased queries be read too; with prefix "pp_" the id
            /// comes from column "pp_Id". Only the ids of the related objects are filled in, so
            /// their caches stay null until first access.
            /// </summary>
            static PolePomiaru EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
            {

                return new PolePomiaru(bazaProdukcji, bazaMagazyn, bazaKadry)
                {
                    Id = dr[prefix + "Id"].NaInt2(),
                    TypPolaPomiaru = (TypPolaPomiaru)dr[prefix + "TypPolaPomiaru"].NaInt2(),
                    NumerPola = dr[prefix + "NumerPola"].NaInt2(),
                    Norma_Id = dr[prefix + "Norma_Id"].NaInt2(),
                    KartaPomiarowa_Id = dr[prefix + "KartaPomiarowa_Id"].NaInt2(),
                };
            }

            /// <summary>
            /// The foreign key values are read through the Norma and KartaPomiarowa properties, not
            /// the id fields. Saving therefore first loads any related object not yet read, and if
            /// that load gives null the column is written as NULL. A database passed in replaces
            /// bazaProdukcji for this call only.
            /// </summary>
            public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
            {
                if (Id == 0)
                {
                    try
                    {
                        Odpowiedz odp = new Odpowiedz();
                        // Only the insert passes true as the last Zapytanie argument, and only
                        // after it is odp.id read as the new key.
                        if ((_bazaProdukcji == null ? this.bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] { 
                                new Zapytanie(@"INSERT INTO _produkcjaGT_PolePomiaru (
                                    TypPolaPomiaru
                                    ,NumerPola
                                    ,Norma_Id
                                    ,KartaPomiarowa_Id
                            ) VALUES (
                                    @TypPolaPomiaru
                                    ,@NumerPola
                                    ,@Norma_Id
                                    ,@KartaPomiarowa_Id
                            )", new SqlParameter[] {
                                    new SqlParameter("@TypPolaPomiaru", (Int32)TypPolaPomiaru)
                                    ,new SqlParameter("@NumerPola", NumerPola)
                                    ,new SqlParameter("@Norma_Id", Norma == null ? DBNull.Value : (object)Norma.Id)
                                    ,new SqlParameter("@KartaPomiarowa_Id", KartaPomiarowa == null ? DBNull.Value : (object)KartaPomiarowa.Id) }
                                ,false, true) }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                        {
                            // From here on Id is non-zero, so a second call to Zapisz runs the
                            // UPDATE branch instead of inserting again.
                            Id = odp.id;
                            return true;
                        }
                        else return false;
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
                        // The update rewrites every column by Id within a serializable
                        // transaction; true means only that Transakcja reported success.
                        if ((_bazaProdukcji == null?this.bazaProdukcji:_bazaProdukcji).Baza.Transakcja(new Zapytanie[] { 
                                new Zapytanie(@"UPDATE _produkcjaGT_PolePomiaru 
                                SET TypPolaPomiaru = @TypPolaPomiaru
                                    ,NumerPola = @NumerPola
                                    ,Norma_Id = @Norma_Id
                                    ,KartaPomiarowa_Id = @KartaPomiarowa_Id
                                WHERE Id = @Id", new SqlParameter[] {
                                    new SqlParameter("@Id", Id)
                                    , new SqlParameter("@TypPolaPomiaru", (Int32)TypPolaPomiaru)
                                    , new SqlParameter("@NumerPola", NumerPola)
									, new SqlParameter("@Norma_Id", Norma == null ? DBNull.Value : (object)Norma.Id)
									, new SqlParameter("@KartaPomiarowa_Id", KartaPomiarowa == null ? DBNull.Value : (object)KartaPomiarowa.Id) }
                                ,false, false)}, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                        {
                            return true;
                        }
                        else return false;
                    }
                    catch 
                    {
                        return false;
                    }
                }
            }
            /// <summary>
            /// Fills encja only when the query returns exactly one row, which the primary key on Id
            /// allows at most. A missing row, a null table or an exception all give encja null and
            /// false.
            /// </summary>
            public static bool Wczytaj(out PolePomiaru encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
            {
                try
                {
                    using (DataTable t = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PolePomiaru
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                    {
                        if (t != null)
                        {
                            if (t.Rows.Count == 1)
                            {
                                encja = EncjaZRow(t.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry, "");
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
            /// Loads every field of the given norm and replaces norma.PolaDoPomiaru with the new
            /// list, which is empty when there are no rows. A null table leaves PolaDoPomiaru
            /// unchanged and returns false; a null norma throws inside the try and also returns
            /// false.
            /// </summary>
            public static bool WczytajPolaPomiaruNormy(NormaProdukcji norma, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
            {
                try
                {
                    using (DataTable t = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PolePomiaru
                        WHERE Norma_Id = @Norma_Id", new SqlParameter[] { new SqlParameter("@Norma_Id", norma.Id) }, 10))
                    {
                        if (t != null)
                        {
                            List<PolePomiaru> polaPomiaruNormy = new List<PolePomiaru>();
                            foreach (DataRow dr in t.Rows)
                            {
                                PolePomiaru encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
								// Giving each field the caller's norm instance means its Norma
								// getter never reads that norm again. It also sets Norma_Id to the
								// value the row already held.
								encja.Norma = norma;
                                            polaPomiaruNormy.Add(encja);
                            }
                            // The list is assigned only after every row is read, so an exception
                            // part way through leaves the norm's earlier list in place.
                            norma.PolaDoPomiaru = polaPomiaruNormy;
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
            /// The result reflects only whether Zapytanie returned a table; the number of deleted
            /// rows is not checked, so deleting an id that does not exist is not reported as a
            /// failure here.
            /// </summary>
            public static bool Usun(BazaProdukcji bazaProdukcji, int id)
            {
                try
                {
                    using (DataTable t = bazaProdukcji.Baza.Zapytanie(@"
                    DELETE FROM _produkcjaGT_PolePomiaru
                    WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                    {
                        if (t != null) return true;
                        else return false;
                    }
                }
                catch 
                {
                    return false;
                }
            }

            /// <summary>
            /// The foreign keys reference _produkcjaGT_Norma and _produkcjaGT_KartaPomiarowa, so
            /// those tables must exist first. Otherwise, or when this table already exists, the
            /// batch fails and false is returned.
            /// </summary>
            public static bool Kreacja(MSSQL SQL)
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    if (
                        SQL.Transakcja(new Zapytanie[] { new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_PolePomiaru](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [TypPolaPomiaru] [int] NOT NULL,
                            [NumerPola] [int] NOT NULL,
                            [Norma_Id] [int] NULL,
                            [KartaPomiarowa_Id] [int] NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_PolePomiaru] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_PolePomiaru]  WITH CHECK ADD  CONSTRAINT [FK_dbo.PolePomiaru_dbo.Norma_Norma_Id] FOREIGN KEY([Norma_Id])
                        REFERENCES [dbo].[_produkcjaGT_Norma] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_PolePomiaru] CHECK CONSTRAINT [FK_dbo.PolePomiaru_dbo.Norma_Norma_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_PolePomiaru]  WITH CHECK ADD  CONSTRAINT [FK_dbo.PolePomiaru_dbo.KartaPomiarowa_KartaPomiarowa_Id] FOREIGN KEY([KartaPomiarowa_Id])
                        REFERENCES [dbo].[_produkcjaGT_KartaPomiarowa] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_PolePomiaru] CHECK CONSTRAINT [FK_dbo.PolePomiaru_dbo.KartaPomiarowa_KartaPomiarowa_Id]
                        ", new SqlParameter[0], false, false) }, System.Data.IsolationLevel.Serializable, "Produkcja", odp)
                        )
                    {
                        return true;
                    }
                    else return false;

                }
                catch
                {

                    return false;
                }
            }

            public override string ToString()
            {
                // object.ToString gives the full type name, so an entity with Id 5 prints as "Id:5
                // - adBazaProdukcja.Encje.PolePomiaru".
                return "Id:" + Id.ToString() + " - " + base.ToString();
            }
    }
}

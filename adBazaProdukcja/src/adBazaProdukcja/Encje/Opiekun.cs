/*
 * Maps rows of _produkcjaGT_Opiekun to Opiekun objects and back. Every loader turns rows into
 * objects through EncjaZRow. Zapisz writes the fields back with an INSERT or an UPDATE, chosen by
 * Id, and Kreacja builds the table. Each object keeps the BazaProdukcji it was built with, and
 * Zapisz uses it unless another is passed, so an object read from one database is saved back to it
 * by default. All database methods catch exceptions and report failure through a bool; the loaders
 * also set their out parameters to null when they fail.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using adBaza;
using adWspolne;
using tordeTo;
using tordeTo.Encje;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// The licence holder's caretaker (the firm that looks after the installation) in
    /// _produkcjaGT_Opiekun: its name, address and contacts, as stored by the installer.
    /// </summary>
    public class Opiekun
    {
        /// <summary>
        /// The database the object was built with, set only in the constructor; Zapisz falls back
        /// to it when no database is passed.
        /// </summary>
        private BazaProdukcji bazaProdukcji;

        /// <summary>
        /// Wczytaj_Zapytanie sets this on every entity it loads. EncjaZRow, and so the id-based
        /// Wczytaj, leave it at the constructor's null default.
        /// </summary>
        public _Buffor Buffor { get; set; }

        public Opiekun(BazaProdukcji _bazaProdukcji, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
        }

        #region Pola

        /// <summary>
        /// Identity column; 0 marks an object that is not yet stored, which makes Zapisz insert
        /// instead of update.
        /// </summary>
        public int Id { get; set; }
        public string Nazwa { get; set; }
        public string Ulica { get; set; }
        public string Miasto { get; set; }
        public string Kod { get; set; }
        public string EMail { get; set; }
        public string NIP { get; set; }
        public string Telefon1 { get; set; }
        public string Telefon2 { get; set; }
        public string WWW { get; set; }

        #endregion

        /// <summary>
        /// The prefix lets rows of joined queries with prefixed column names be read.
        /// </summary>
        public static Opiekun EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, string prefix = "")
        {
            // The entity gets the database it was read from, so a later Zapisz without an argument
            // writes back there.
            Opiekun encja = new Opiekun(bazaProdukcji);

            // Column names are prefix plus field name, e.g. prefix "O_" reads column "O_Nazwa"; a
            // missing column makes the DataRow indexer throw, and nothing here catches it.
            encja.Id = dr[prefix + "Id"].NaInt2();
            encja.Nazwa = dr[prefix + "Nazwa"].NaString2();
            encja.Ulica = dr[prefix + "Ulica"].NaString2();
            encja.Miasto = dr[prefix + "Miasto"].NaString2();
            encja.Kod = dr[prefix + "Kod"].NaString2();
            encja.EMail = dr[prefix + "EMail"].NaString2();
            encja.NIP = dr[prefix + "NIP"].NaString2();
            encja.Telefon1 = dr[prefix + "Telefon1"].NaString2();
            encja.Telefon2 = dr[prefix + "Telefon2"].NaString2();
            encja.WWW = dr[prefix + "WWW"].NaString2();

            return encja;
        }

        /// <summary>
        /// Id 0 inserts and takes the new identity into Id; any other Id updates that row. A passed
        /// database replaces the one held by the object. Any exception gives false.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            try
            {
                // Receives the transaction's answer; after a successful insert the new identity is
                // read from its id field.
                Odpowiedz odp = new Odpowiedz();

                if (Id == 0)
                {
                    // The passed database serves only this call and the bazaProdukcji field keeps
                    // its value. Null fields are sent as empty strings, so a saved row has no NULL
                    // text columns even though the table allows them.
                    if (((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"INSERT INTO _produkcjaGT_Opiekun (
                                  Nazwa
                                  ,Ulica
                                  ,Miasto
                                  ,Kod
                                  ,EMail
                                  ,NIP
                                  ,Telefon1
                                  ,Telefon2
                                  ,WWW
                            ) VALUES (
                                  @Nazwa
                                  ,@Ulica
                                  ,@Miasto
                                  ,@Kod
                                  ,@EMail
                                  ,@NIP
                                  ,@Telefon1
                                  ,@Telefon2
                                  ,@WWW
                            )", new SqlParameter[] {
                                new SqlParameter("@Nazwa", Nazwa == null ? "" : Nazwa)
                                ,new SqlParameter("@Ulica", Ulica == null ? "" : Ulica)
                                ,new SqlParameter("@Miasto", Miasto == null ? "" : Miasto)
                                ,new SqlParameter("@Kod", Kod == null ? "" : Kod)
                                ,new SqlParameter("@EMail", EMail == null ? "" : EMail)
                                ,new SqlParameter("@NIP", NIP == null ? "" : NIP)
                                ,new SqlParameter("@Telefon1", Telefon1 == null ? "" : Telefon1)
                                ,new SqlParameter("@Telefon2", Telefon2 == null ? "" : Telefon2)
                                ,new SqlParameter("@WWW", WWW == null ? "" : WWW)
                            }, false, true)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // Id changes only on success, so a failed insert leaves it at 0 and the
                        // next Zapisz tries an insert again.
                        Id = odp.id;
                    }
                    else
                        return false;
                }
                else
                {
                    // Chooses the database the same way as the insert branch; an Id with no
                    // matching row updates nothing.
                    if (!((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"UPDATE _produkcjaGT_Opiekun
                                SET Nazwa = @Nazwa
                                    ,Ulica = @Ulica
                                    ,Miasto = @Miasto
                                    ,Kod = @Kod
                                    ,EMail = @EMail
                                    ,NIP = @NIP
                                    ,Telefon1 = @Telefon1
                                    ,Telefon2 = @Telefon2
                                    ,WWW = @WWW
                                WHERE Id = @Id", new SqlParameter[] {
                                new SqlParameter("@Id", Id)
                                ,new SqlParameter("@Nazwa", Nazwa == null ? "" : Nazwa)
                                ,new SqlParameter("@Ulica", Ulica == null ? "" : Ulica)
                                ,new SqlParameter("@Miasto", Miasto == null ? "" : Miasto)
                                ,new SqlParameter("@Kod", Kod == null ? "" : Kod)
                                ,new SqlParameter("@EMail", EMail == null ? "" : EMail)
                                ,new SqlParameter("@NIP", NIP == null ? "" : NIP)
                                ,new SqlParameter("@Telefon1", Telefon1 == null ? "" : Telefon1)
                                ,new SqlParameter("@Telefon2", Telefon2 == null ? "" : Telefon2)
                                ,new SqlParameter("@WWW", WWW == null ? "" : WWW)
                            }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                        return false;
                }

                // Reached only when the chosen branch's transaction reported success.
                return true;
            }
            catch
            {
                // Exceptions end here as false, for example when both the passed and the held
                // database are null and reading Baza throws.
                return false;
            }
        }

        /// <summary>
        /// Succeeds only when exactly one row matches.
        /// </summary>
        public static bool Wczytaj(out Opiekun encja, BazaProdukcji bazaProdukcji, int id, bool wczytywanie_kaskadowe = false)
        {
            try
            {
                // The id is bound as a SQL parameter rather than built into the query text.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Opiekun
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    // A null table or zero rows falls through to the false return, and so would
                    // more than one row, although Kreacja makes Id the primary key.
                    if (dt != null && dt.Rows.Count == 1)
                    {
                        // No buffer is passed on here, so Buffor stays null.
                        encja = EncjaZRow(dt.Rows[0], bazaProdukcji);
                        
                        return true;
                    }
                }
            }
            catch
            {
            }

            // Reached on no match and after any caught exception; the out parameter has to be
            // assigned on every path before returning.
            encja = null;
            return false;
        }

        /// <summary>
        /// Reads the rows of a query; an empty result gives an empty array and true, a failed query
        /// null and false. Each entity gets the passed buffer.
        /// </summary>
        private static bool Wczytaj_Zapytanie(out Opiekun[] encje, BazaProdukcji bazaProdukcji, _Buffor buffor, string sql, params SqlParameter[] parametry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(sql, parametry, null, null, 30))
                {
                    if (dt != null)
                    {
                        List<Opiekun> lista = new List<Opiekun>();
                        // Entities keep the row order of the query, which the parameterless
                        // Wczytaj relies on through its ORDER BY.
                        foreach (DataRow dr in dt.Rows)
                        {
                            Opiekun e = EncjaZRow(dr, bazaProdukcji);
                            e.Buffor = buffor;
                            lista.Add(e);
                        }
                        // An empty table yields a zero-length array, not null, so callers can tell
                        // no rows from a failed query.
                        encje = lista.ToArray();
                        return true;
                    }
                }
            }
            catch
            {
            }

            encje = null;
            return false;
        }

        /// <summary>
        /// Creates the table with its base columns; the columns added later come from the
        /// migrations. On an existing table the statement fails and this returns false.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();

                // The transaction's result is returned as it is; odp is never read afterwards.
                return SQL.Transakcja(new Zapytanie[] {
                    new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_Opiekun](
                            [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Nazwa] [nvarchar](max) NULL,
                            [Ulica] [nvarchar](max) NULL,
                            [Miasto] [nvarchar](max) NULL,
                            [Kod] [nvarchar](max) NULL,
                            [EMail] [nvarchar](max) NULL,
                            [NIP] [nvarchar](max) NULL,
                            [Telefon1] [nvarchar](max) NULL,
                            [Telefon2] [nvarchar](max) NULL,
                            [WWW] [nvarchar](max) NULL,
                            CONSTRAINT [PK_dbo._produkcjaGT_Opiekun] PRIMARY KEY CLUSTERED
                        (
                            [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]", new SqlParameter[0], false, false)
                }, System.Data.IsolationLevel.Serializable, "Produkcja", odp);
            }
            catch
            {
                // Any exception, such as a failure to reach the database, gives false, the same
                // result as a rejected CREATE TABLE.
                return false;
            }
        }

        /// <summary>
        /// The installation's caretaker: the first stored record; false when there is none.
        /// </summary>
        public static bool Wczytaj(out Opiekun encja, BazaProdukcji bazaProdukcji)
        {
            // Set first so the out parameter is null when the query fails.
            encja = null;
            if (!Wczytaj_Zapytanie(out Opiekun[] encje, bazaProdukcji, null, @"
                        SELECT *
                        FROM _produkcjaGT_Opiekun
                        ORDER BY Id"))
                return false;
            // With ORDER BY Id this is the row with the lowest Id; an empty table gives null and
            // therefore false.
            encja = encje.FirstOrDefault();
            return encja != null;
        }

        public override string ToString()
        {
            // Returns Nazwa unchanged, so the text is null for an object whose name was never set.
            return Nazwa;
        }

    }
}

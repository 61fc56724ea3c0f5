/*
 * Maps rows of the _produkcjaGT_SlownikProsty table to SlownikProsty objects and back. Each object
 * carries an Id, an active flag, two enum codes stored as ints and ten free text values. The
 * static readers run a SELECT through bazaProdukcji.Baza.Zapytanie and turn each returned row into
 * an object with EncjaZRow. Zapisz chooses INSERT or UPDATE from the Id and sends the statement
 * through Baza.Transakcja. Every operation reports success as a bool and turns any exception into
 * false with no detail, so callers must check the result together with the out value. Kreacja
 * builds the table itself, and it must have run once on a database before reads or saves there can
 * succeed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using adBaza;
using adWspolne;
using tordeTo;
using System.Linq;

namespace adBazaProdukcja.Encje
{

    /// <summary>
    /// One row of the simple dictionary table. An Id of 0 marks an object that is not yet stored,
    /// and Zapisz relies on that to choose between INSERT and UPDATE.
    /// </summary>
    public class SlownikProsty
    {
        /// <summary>
        /// The database handle used by Zapisz when no other handle is passed in, and always used by
        /// ToString. Objects built by the static readers get the handle of the reader that created
        /// them.
        /// </summary>
        BazaProdukcji bazaProdukcji;

        public _Buffor Buffor { get; set; }

        /// <summary>
        /// The buffer is optional and is only stored here. The handle is kept for later saves and
        /// for ToString.
        /// </summary>
        public SlownikProsty(BazaProdukcji _bazaProdukcji, _Buffor _buffor = null)
        {
            Buffor = _buffor;

            bazaProdukcji = _bazaProdukcji;
        }

        public int Id { get; set; }

        public bool Aktywny { get; set; }

        /// <summary>
        /// Stored in the Rodzaj column as its integer value. A row holding a number outside the
        /// enum still loads, because the cast in EncjaZRow does no range check; the same holds for
        /// Podtyp.
        /// </summary>
        public RodzajSlownikaProstego Rodzaj { get; set; }

        public PodtypSlownikaProstego Podtyp { get; set; }

        /// <summary>
        /// The ten text slots each map to an nvarchar(max) NULL column of the same name.
        /// </summary>
        public string Wartosc1 { get; set; }

        public string Wartosc2 { get; set; }

        public string Wartosc3 { get; set; }

        public string Wartosc4 { get; set; }

        public string Wartosc5 { get; set; }

        public string Wartosc6 { get; set; }

        public string Wartosc7 { get; set; }

        public string Wartosc8 { get; set; }

        public string Wartosc9 { get; set; }

        public string Wartosc10 { get; set; }


        /// <summary>
        /// Builds an object from a row whose column names are those of the table, each optionally
        /// preceded by prefix: with prefix "s_" it reads s_Id, s_Aktywny and so on. If a column is
        /// missing, the DataRow indexer throws; the calling readers catch that and report false.
        /// The new object gets no buffer.
        /// </summary>
        private static SlownikProsty EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, string prefix = "")
        {
            return new SlownikProsty(bazaProdukcji)
            {
                Id = dr[prefix + "Id"].NaInt2(),

                Aktywny = dr[prefix + "Aktywny"].NaBoolean2(),
                Rodzaj = (RodzajSlownikaProstego)dr[prefix + "Rodzaj"].NaInt2(),
                Podtyp = (PodtypSlownikaProstego)dr[prefix + "Podtyp"].NaInt2(),
                Wartosc1 = dr[prefix + "Wartosc1"].NaString2(),
                Wartosc2 = dr[prefix + "Wartosc2"].NaString2(),
                Wartosc3 = dr[prefix + "Wartosc3"].NaString2(),
                Wartosc4 = dr[prefix + "Wartosc4"].NaString2(),
                Wartosc5 = dr[prefix + "Wartosc5"].NaString2(),
                Wartosc6 = dr[prefix + "Wartosc6"].NaString2(),
                Wartosc7 = dr[prefix + "Wartosc7"].NaString2(),
                Wartosc8 = dr[prefix + "Wartosc8"].NaString2(),
                Wartosc9 = dr[prefix + "Wartosc9"].NaString2(),
                Wartosc10 = dr[prefix + "Wartosc10"].NaString2()
            };
        }

        /// <summary>
        /// Saves the object: an Id of 0 means a new row, and any other value updates the row with
        /// that Id. A handle passed in _bazaProdukcji is used instead of the stored one, for this
        /// call only. Returns false both when Transakcja reports failure and when anything throws.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            if (Id == 0)
            {
                try
                {
                    Odpowiedz od = new Odpowiedz();

                    // The INSERT leaves out Id because the column is IDENTITY(1,1), so SQL Server
                    // assigns it. This Zapytanie passes true as its final flag, where the UPDATE
                    // branch passes false.
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] {

                        new Zapytanie(
                            @"INSERT INTO _produkcjaGT_SlownikProsty (
                                    Aktywny
                                    ,Rodzaj
                                    ,Podtyp
                                    ,Wartosc1
                                    ,Wartosc2
                                    ,Wartosc3
                                    ,Wartosc4
                                    ,Wartosc5
                                    ,Wartosc6
                                    ,Wartosc7
                                    ,Wartosc8
                                    ,Wartosc9
                                    ,Wartosc10
                            ) VALUES (
                                    @Aktywny
                                    ,@Rodzaj
                                    ,@Podtyp
                                    ,@Wartosc1
                                    ,@Wartosc2
                                    ,@Wartosc3
                                    ,@Wartosc4
                                    ,@Wartosc5
                                    ,@Wartosc6
                                    ,@Wartosc7
                                    ,@Wartosc8
                                    ,@Wartosc9
                                    ,@Wartosc10
                            )",
                            new SqlParameter[] {
                            new SqlParameter("@Aktywny", Aktywny),
                            new SqlParameter("@Rodzaj", (int)Rodzaj),
                            new SqlParameter("@Podtyp", (int)Podtyp),
                            new SqlParameter("@Wartosc1", Wartosc1.NaString()),
                            new SqlParameter("@Wartosc2", Wartosc2.NaString()),
                            new SqlParameter("@Wartosc3", Wartosc3.NaString()),
                            new SqlParameter("@Wartosc4", Wartosc4.NaString()),
                            new SqlParameter("@Wartosc5", Wartosc5.NaString()),
                            new SqlParameter("@Wartosc6", Wartosc6.NaString()),
                            new SqlParameter("@Wartosc7", Wartosc7.NaString()),
                            new SqlParameter("@Wartosc8", Wartosc8.NaString()),
                            new SqlParameter("@Wartosc9", Wartosc9.NaString()),
                            new SqlParameter("@Wartosc10", Wartosc10.NaString()) }, false, true) }, IsolationLevel.Serializable, "Produkcja", od))
                    {
                        // Copying od.id into Id turns this into a stored object. A second Zapisz
                        // on the same instance then takes the UPDATE branch instead of inserting
                        // another row.
                        Id = od.id;

                        return true;
                    }
                    else
                    {

                        return false;
                    }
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
                    Odpowiedz od = new Odpowiedz();

                    // Overwrites every column of the row with this Id. If no row has that Id,
                    // nothing changes, and the result depends only on what Transakcja reports.
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] {

                        new Zapytanie(
                            @"UPDATE _produkcjaGT_SlownikProsty 
                                SET Aktywny = @Aktywny
                                    ,Rodzaj = @Rodzaj
                                    ,Podtyp = @Podtyp
                                    ,Wartosc1 = @Wartosc1
                                    ,Wartosc2 = @Wartosc2
                                    ,Wartosc3 = @Wartosc3
                                    ,Wartosc4 = @Wartosc4
                                    ,Wartosc5 = @Wartosc5
                                    ,Wartosc6 = @Wartosc6
                                    ,Wartosc7 = @Wartosc7
                                    ,Wartosc8 = @Wartosc8
                                    ,Wartosc9 = @Wartosc9
                                    ,Wartosc10 = @Wartosc10
                                WHERE Id = @Id",
                            new SqlParameter[] {
                            new SqlParameter("@Id", Id),
                            new SqlParameter("@Aktywny", Aktywny),
                            new SqlParameter("@Rodzaj", (int)Rodzaj),
                            new SqlParameter("@Podtyp", (int)Podtyp),
                            new SqlParameter("@Wartosc1", Wartosc1.NaString()),
                            new SqlParameter("@Wartosc2", Wartosc2.NaString()),
                            new SqlParameter("@Wartosc3", Wartosc3.NaString()),
                            new SqlParameter("@Wartosc4", Wartosc4.NaString()),
                            new SqlParameter("@Wartosc5", Wartosc5.NaString()),
                            new SqlParameter("@Wartosc6", Wartosc6.NaString()),
                            new SqlParameter("@Wartosc7", Wartosc7.NaString()),
                            new SqlParameter("@Wartosc8", Wartosc8.NaString()),
                            new SqlParameter("@Wartosc9", Wartosc9.NaString()),
                            new SqlParameter("@Wartosc10", Wartosc10.NaString()) }, false, false) }, IsolationLevel.Serializable, "Produkcja", od))
                    {
                        return true;
                    }
                    else
                    {

                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Loads the row with the given id. Returns true only when exactly one row comes back; for
        /// zero rows, a null table or an exception, encja is null and the result is false.
        /// </summary>
        public static bool Wczytaj(out SlownikProsty encja, BazaProdukcji bazaProdukcji, Int32 id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_SlownikProsty
                        WHERE Id = @id",
                    new SqlParameter[] { new SqlParameter("@id", id) },
                    10
                    ))
                {
                    // A null table, a wrong row count and an exception all give the same false
                    // result, so callers cannot tell a missing row from a database error.
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji);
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
        /// Reads the whole table, inactive rows included, since the query has no filter on Aktywny.
        /// An empty table gives true with an empty array; only a null table or an exception gives
        /// false.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out SlownikProsty[] encje, BazaProdukcji bazaProdukcji)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_SlownikProsty",
                    (SqlParameter[])null,
                    10
                    ))
                {
                    if (dt != null)
                    {
                        List<SlownikProsty> _encje = new List<SlownikProsty>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            SlownikProsty encja = EncjaZRow(dr, bazaProdukcji);

                            _encje.Add(encja);
                        }

                        // The array keeps the order in which the rows came back; the query sets no
                        // ORDER BY.
                        encje = _encje.ToArray();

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
        /// Works like Wczytaj_Wszystkie but keeps only rows of one Rodzaj, sending the enum as its
        /// integer value to match the int column. This call passes a single SqlParameter instead of
        /// an array, and 5 instead of 10 as the last argument to Zapytanie.
        /// </summary>
        public static bool Wczytaj_WgRodzaju(out SlownikProsty[] encje, BazaProdukcji bazaProdukcji, RodzajSlownikaProstego rodzaj)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_SlownikProsty
                        WHERE Rodzaj = @rodzaj",
                    new SqlParameter("@rodzaj", (int)rodzaj),
                    5
                    ))
                {
                    if (dt != null)
                    {
                        List<SlownikProsty> _encje = new List<SlownikProsty>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            SlownikProsty encja = EncjaZRow(dr, bazaProdukcji);

                            _encje.Add(encja);
                        }

                        encje = _encje.ToArray();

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
        /// Creates the table with an IDENTITY clustered primary key on Id, Aktywny defaulting to 0
        /// and both enum columns NOT NULL. If the table already exists, SQL Server rejects the
        /// CREATE TABLE and this method returns false, so it succeeds only where the table is
        /// absent.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz od = new Odpowiedz();

                if (SQL.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_SlownikProsty](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Aktywny] [bit] NOT NULL DEFAULT ((0)),
                            [Rodzaj] [int] NOT NULL,
                            [Podtyp] [int] NOT NULL,
	                        [Wartosc1] [nvarchar](max) NULL,
	                        [Wartosc2] [nvarchar](max) NULL,
	                        [Wartosc3] [nvarchar](max) NULL,
	                        [Wartosc4] [nvarchar](max) NULL,
	                        [Wartosc5] [nvarchar](max) NULL,
	                        [Wartosc6] [nvarchar](max) NULL,
	                        [Wartosc7] [nvarchar](max) NULL,
	                        [Wartosc8] [nvarchar](max) NULL,
	                        [Wartosc9] [nvarchar](max) NULL,
	                        [Wartosc10] [nvarchar](max) NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_SlownikProsty] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]",
                            new SqlParameter[] { }, false, false) }, IsolationLevel.Serializable, "Produkcja", od))
                {
                    return true;
                }
                else
                {

                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// In normal mode this shows only Wartosc1. When the handle's TrybSerwisowy is set, the Id
        /// is put in front: for example, Id 7 and Wartosc1 "Kg" give "Id:7 - Kg". The stored handle
        /// is dereferenced here, so it must not be null.
        /// </summary>
        public override string ToString()
        {
            return !bazaProdukcji.TrybSerwisowy ? Wartosc1 : ("Id:" + Id.ToString() + " - " + Wartosc1);
        }
    }
}

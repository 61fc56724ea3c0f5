/*
 * Maps rows of the _produkcjaGT_SpyLog table to SpyLog objects and back. Each entry records a
 * type, a date, an object id and name, an action, a status, a handled date and notes. All SQL here
 * runs through bazaMagazyn.BazaSQL; the production and staff handles are only stored and passed on
 * to the objects that EncjaZRow creates. Zapisz chooses INSERT or UPDATE from the Id, the readers
 * return entries by id, by status and date, or by type and a list of object ids, and Kreacja
 * creates the table. Every operation reports success as a bool and turns any exception into false.
 */
using System;
using System.Data;
using System.Collections.Generic;
using adBaza;
using adWspolne;
using tordeTo;
using System.Linq;
using System.Data.SqlClient;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// One log entry. An Id of 0 marks an entry that is not yet stored, and Zapisz relies on that
    /// to choose between INSERT and UPDATE.
    /// </summary>
    public class SpyLog
    {
        /// <summary>
        /// Of the three handles, only bazaMagazyn is used for SQL in this class; the other two are
        /// carried into the objects built by EncjaZRow.
        /// </summary>
        BazaProdukcji bazaProdukcji;
        IBazaERP bazaMagazyn;
        IBazaERP bazaKadry;

        public _Buffor Buffor { get; set; }

        public SpyLog(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;

            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        public int Id { get; set; }

        public SpyLogTyp Typ { get; set; }

        /// <summary>
        /// Data and Obsluzono go to NOT NULL datetime columns, and the SQL Server datetime type
        /// starts in 1753. Both must therefore be set before Zapisz, because the default
        /// DateTime.MinValue makes the save fail and the method return false.
        /// </summary>
        public DateTime Data { get; set; }

        public int ObiektId { get; set; }

        public string ObiektNazwa { get; set; }

        public SpyLogAkcja Akcja { get; set; }

        public SpyLogStatus Status { get; set; }

        public DateTime Obsluzono { get; set; }

        public string Uwagi { get; set; }


        /// <summary>
        /// Public mapper from a row whose column names may be preceded by prefix, for example "l_"
        /// reads l_Id and l_Typ. The int columns Typ, Akcja and Status are cast to their enums with
        /// no range check, and a missing column throws.
        /// </summary>
        public static SpyLog EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            return new SpyLog(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = dr[prefix + "Id"].NaInt2(),

                Typ = (SpyLogTyp)dr[prefix + "Typ"].NaInt2(),
                Data = dr[prefix + "Data"].NaDate2(),
                ObiektId = dr[prefix + "ObiektId"].NaInt2(),
                ObiektNazwa = dr[prefix + "ObiektNazwa"].NaString2(),
                Akcja = (SpyLogAkcja)dr[prefix + "Akcja"].NaInt2(),
                Status = (SpyLogStatus)dr[prefix + "Status"].NaInt2(),
                Obsluzono = dr[prefix + "Obsluzono"].NaDate2(),
                Uwagi = dr[prefix + "Uwagi"].NaString2()
            };
        }

        /// <summary>
        /// Saves the entry through bazaMagazyn.BazaSQL: an Id of 0 inserts a new row and any other
        /// value updates the row with that Id. A failed transaction or any exception gives false.
        /// </summary>
        public bool Zapisz(bool zapis_kaskadowy = false)
        {
            if (Id == 0)
            {
                try
                {
                    Odpowiedz od = new Odpowiedz();

                    // Id is left out of the column list because it is an IDENTITY column. The
                    // INSERT passes true as the final Zapytanie flag, where the UPDATE passes
                    // false.
                    if (bazaMagazyn.BazaSQL.Transakcja(new Zapytanie[] {

                        new Zapytanie(
                            @"INSERT INTO _produkcjaGT_SpyLog (
                                    Typ
                                    ,Data
                                    ,ObiektId
                                    ,ObiektNazwa
                                    ,Akcja
                                    ,Status
                                    ,Obsluzono
                                    ,Uwagi
                            ) VALUES (
                                    @Typ
                                    ,@Data
                                    ,@ObiektId
                                    ,@ObiektNazwa
                                    ,@Akcja
                                    ,@Status
                                    ,@Obsluzono
                                    ,@Uwagi
                            )",
                            new SqlParameter[] {
                            new SqlParameter("@Typ", (int)Typ),
                            new SqlParameter("@Data", Data),
                            new SqlParameter("@ObiektId", ObiektId),
                            new SqlParameter("@ObiektNazwa", ObiektNazwa),
                            new SqlParameter("@Akcja", (int)Akcja),
                            new SqlParameter("@Status", (int)Status),
                            new SqlParameter("@Obsluzono", Obsluzono),
                            new SqlParameter("@Uwagi", Uwagi) }, false, true) }, IsolationLevel.Serializable, "Produkcja", od))
                    {
                        // After this assignment the instance counts as stored, so a later Zapisz
                        // updates this row instead of adding a new one.
                        Id = od.id;

                        if (zapis_kaskadowy)
                        {

                            return true;
                        }
                        else
                        {

                            return true;
                        }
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

                    // Overwrites every field of the row with this Id. If no row matches, nothing
                    // is changed.
                    if (bazaMagazyn.BazaSQL.Transakcja(new Zapytanie[] {

                        new Zapytanie(
                            @"UPDATE _produkcjaGT_SpyLog 
                                SET  Typ = @Typ
                                    ,Data = @Data
                                    ,ObiektId = @ObiektId
                                    ,ObiektNazwa = @ObiektNazwa
                                    ,Akcja = @Akcja
                                    ,Status = @Status
                                    ,Obsluzono = @Obsluzono
                                    ,Uwagi = @Uwagi
                                WHERE Id = @Id",
                            new SqlParameter[] {
                            new SqlParameter("@Id", Id),
                            new SqlParameter("@Typ", (int)Typ),
                            new SqlParameter("@Data", Data),
                            new SqlParameter("@ObiektId", ObiektId),
                            new SqlParameter("@ObiektNazwa", ObiektNazwa),
                            new SqlParameter("@Akcja", (int)Akcja),
                            new SqlParameter("@Status", (int)Status),
                            new SqlParameter("@Obsluzono", Obsluzono),
                            new SqlParameter("@Uwagi", Uwagi) }, false, false) }, IsolationLevel.Serializable, "Produkcja", od))
                    {
                        if (zapis_kaskadowy)
                        {

                            return true;
                        }
                        else
                        {

                            return true;
                        }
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
        /// Loads the entry with the given id. Returns true only when exactly one row comes back;
        /// otherwise encja is null and the result is false.
        /// </summary>
        public static bool Wczytaj(out SpyLog encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Int32 id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (DataTable dt = bazaMagazyn.BazaSQL.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_SpyLog
                        WHERE Id = @id",
                    new SqlParameter[] { new SqlParameter("@id", id) },
                    10
                    ))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                            if (wczytywanie_kaskadowe)
                            {

                                return true;
                            }
                            else
                            {

                                return true;
                            }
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
        /// Returns the entries with the given status whose Data is at or after dataMin; the
        /// comparison is inclusive. If no row matches, the result is true with an empty array,
        /// while a null table or an exception gives false and null.
        /// </summary>
        public static bool WczytajWgStatusuDatyDodania(out SpyLog[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry,
            SpyLogStatus status, DateTime dataMin)
        {
            try
            {
                using (DataTable dt = bazaMagazyn.BazaSQL.Zapytanie(@"
                    SELECT *
                    FROM _produkcjaGT_SpyLog
                    WHERE Status = @Status AND Data >= @data",
                    new SqlParameter[] {
                    new SqlParameter("@Status", (int)status),
                    new SqlParameter("@data", dataMin) },
                    10
                    ))
                {
                    if (dt != null)
                    {
                        List<SpyLog> _encje = new List<SpyLog>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            SpyLog encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);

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
        /// Reads the entries of one type for a list of object ids. A null or empty list gives an
        /// empty array and true, without any query. Otherwise the ids are split with
        /// Pagination(10000), and each part is read by WczytajWgTypIdObiektuPart. The results are
        /// joined in part order, and the first part that fails makes the whole call return false
        /// with null, discarding rows already read.
        /// </summary>
        public static bool WczytajWgTypIdObiektu(out SpyLog[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry,
            SpyLogTyp typ, int[] ids)
        {
            if (ids == null || ids.Count() == 0)
            {
                encje = new SpyLog[0];
                return true;
            }
            else
            {
                List<SpyLog> output = new List<SpyLog>();

                foreach (var ids_part in ids.Pagination(10000))
                {
                    SpyLog[] encje_part = null;

                    if (WczytajWgTypIdObiektuPart(out encje_part, bazaProdukcji, bazaMagazyn, bazaKadry, typ, ids_part))
                    {
                        output.AddRange(encje_part);
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }

                encje = output.ToArray();
                return true;
            } 
        }
        /// <summary>
        /// Reads one part. The ids are written into the SQL text as an IN list, so {3, 17} gives
        /// ObiektId IN (3, 17), while Typ is sent as a parameter. The empty check comes first
        /// because an empty IN () is not valid SQL.
        /// </summary>
        private static bool WczytajWgTypIdObiektuPart(out SpyLog[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry,
            SpyLogTyp typ, int[] ids)
        {
            try
            {
                if (ids == null || ids.Count() == 0)
                {
                    encje = new SpyLog[0];
                    return true;
                }

                using (DataTable dt = bazaMagazyn.BazaSQL.Zapytanie(@"
                    SELECT *
                    FROM _produkcjaGT_SpyLog
                    WHERE Typ = @Typ AND ObiektId IN (" + String.Join(", ", ids.Select(x => x.ToString())) + @")",
                    new SqlParameter[] { new SqlParameter("@Typ", (int)typ) },
                    10
                    ))
                {
                    if (dt != null)
                    {
                        List<SpyLog> _encje = new List<SpyLog>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            SpyLog encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);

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
        /// Creates the log table with an IDENTITY clustered primary key on Id. Typ may be NULL, but
        /// the date, object id, action and status columns may not. If the table already exists, the
        /// CREATE TABLE fails and this method returns false.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz od = new Odpowiedz();

                if (SQL.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"        CREATE TABLE [dbo].[_produkcjaGT_SpyLog](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Typ] [int] NULL,
                            [Data] [datetime] NOT NULL,
                            [ObiektId] [int] NOT NULL,
                            [ObiektNazwa] [nvarchar](max) NULL,
	                        [Akcja] [int] NOT NULL,
	                        [Status] [int] NOT NULL,
                            [Obsluzono] [datetime] NOT NULL,
	                        [Uwagi] [nvarchar](max) NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_SpyLog] PRIMARY KEY CLUSTERED 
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
    }
}

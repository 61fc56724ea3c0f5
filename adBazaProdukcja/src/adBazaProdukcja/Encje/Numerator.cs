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
    /// Yearly counter of object numbers in _produkcjaGT_Numerator. Numer holds the next number to hand
    /// out; Rok is the first of January of its year, and TypObiektu tells the counted kind apart.
    /// </summary>
    public class Numerator
    {
        private BazaProdukcji bazaProdukcji;

        public _Buffor Buffor { get; set; }

        public Numerator(BazaProdukcji _bazaProdukcji, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
        }

        #region Pola

        public int Id { get; set; }
        public DateTime Rok { get; set; }
        public int Numer { get; set; }
        public TypObiektu TypObiektu { get; set; }

        #endregion

        /// <summary>
        /// The prefix lets rows of joined queries with prefixed column names be read.
        /// </summary>
        public static Numerator EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, string prefix = "")
        {
            Numerator encja = new Numerator(bazaProdukcji);

            encja.Id = dr[prefix + "Id"].NaInt2();
            encja.Rok = dr[prefix + "Rok"].NaDate2();
            encja.Numer = dr[prefix + "Numer"].NaInt2();
            encja.TypObiektu = (TypObiektu)dr[prefix + "TypObiektu"].NaInt2();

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
                Odpowiedz odp = new Odpowiedz();

                if (Id == 0)
                {
                    if (((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"INSERT INTO _produkcjaGT_Numerator (
                                  Rok
                                  ,Numer
                                  ,TypObiektu
                            ) VALUES (
                                  @Rok
                                  ,@Numer
                                  ,@TypObiektu
                            )", new SqlParameter[] {
                                new SqlParameter("@Rok", Rok)
                                ,new SqlParameter("@Numer", Numer)
                                ,new SqlParameter("@TypObiektu", (int)TypObiektu)
                            }, false, true)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        Id = odp.id;
                    }
                    else
                        return false;
                }
                else
                {
                    if (!((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"UPDATE _produkcjaGT_Numerator
                                SET Rok = @Rok
                                    ,Numer = @Numer
                                    ,TypObiektu = @TypObiektu
                                WHERE Id = @Id", new SqlParameter[] {
                                new SqlParameter("@Id", Id)
                                ,new SqlParameter("@Rok", Rok)
                                ,new SqlParameter("@Numer", Numer)
                                ,new SqlParameter("@TypObiektu", (int)TypObiektu)
                            }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                        return false;
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Succeeds only when exactly one row matches.
        /// </summary>
        public static bool Wczytaj(out Numerator encja, BazaProdukcji bazaProdukcji, int id, bool wczytywanie_kaskadowe = false)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Numerator
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    if (dt != null && dt.Rows.Count == 1)
                    {
                        encja = EncjaZRow(dt.Rows[0], bazaProdukcji);
                        
                        return true;
                    }
                }
            }
            catch
            {
            }

            encja = null;
            return false;
        }

        /// <summary>
        /// Reads the rows of a query; an empty result gives an empty array and true, a failed query
        /// null and false. Each entity gets the passed buffer.
        /// </summary>
        private static bool Wczytaj_Zapytanie(out Numerator[] encje, BazaProdukcji bazaProdukcji, _Buffor buffor, string sql, params SqlParameter[] parametry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(sql, parametry, null, null, 30))
                {
                    if (dt != null)
                    {
                        List<Numerator> lista = new List<Numerator>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            Numerator e = EncjaZRow(dr, bazaProdukcji);
                            e.Buffor = buffor;
                            lista.Add(e);
                        }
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

                return SQL.Transakcja(new Zapytanie[] {
                    new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_Numerator](
                            [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Rok] [datetime] NOT NULL,
                            [Numer] [int] NOT NULL,
                            CONSTRAINT [PK_dbo._produkcjaGT_Numerator] PRIMARY KEY CLUSTERED
                        (
                            [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]", new SqlParameter[0], false, false)
                }, System.Data.IsolationLevel.Serializable, "Produkcja", odp);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Counters of one year and kind; an empty array when the year has none yet.
        /// </summary>
        public static bool Wczytaj_WgRoku(out Numerator[] encje, BazaProdukcji bazaProdukcji, DateTime rok, TypObiektu typObiektu)
        {
            return Wczytaj_Zapytanie(out encje, bazaProdukcji, null, @"
                        SELECT *
                        FROM _produkcjaGT_Numerator
                        WHERE Rok = @Rok AND TypObiektu = @TypObiektu
                        ORDER BY Id", new SqlParameter("@Rok", rok), new SqlParameter("@TypObiektu", (int)typObiektu));
        }

        public override string ToString()
        {
            return Rok.Year.ToString() + " - " + Numer.ToString();
        }

    }
}

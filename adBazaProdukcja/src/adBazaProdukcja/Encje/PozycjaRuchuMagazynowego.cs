/*
 * Holds one line of a production warehouse movement as a row of
 * _produkcjaGT_PozycjaRuchuMagazynowego. EncjaZRow turns rows into objects for the single, by-ids,
 * per-movement and filtered readers. Zapisz inserts or updates the row, and Kreacja creates the
 * table. The movement and the item are kept as ids and resolved on first read from the production
 * database, the ERP or the shared _Buffor. The per-movement reader links every line to the given
 * movement object and gives the movement the list. The filtered reader appends lines to an array
 * the caller already holds.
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
    /// Line of a warehouse movement for production in _produkcjaGT_PozycjaRuchuMagazynowego: the item
    /// (Id_tw, or its substitute Id_twZamiennik) and the quantity moved.
    /// </summary>
    public class PozycjaRuchuMagazynowego
    {
        /// <summary>
        /// Database handles from the constructor. The lazy getters use them, and Zapisz falls back
        /// on bazaProdukcji when it is given no database.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private IBazaERP bazaMagazyn;
        private IBazaERP bazaKadry;
        /// <summary>
        /// Cache fields filled by a setter or on first read. While a field is null and its id is
        /// not 0, each read tries to load it again.
        /// </summary>
        private RuchMagazynowy ruchMagazynowy;
        private ITowarERP towarGT;

        public _Buffor Buffor { get; set; }

        public PozycjaRuchuMagazynowego(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        #region Pola

        public int Id { get; set; }
        /// <summary>
        /// Private setter: apart from EncjaZRow, only the RuchMagazynowy setter changes it.
        /// </summary>
        public int RuchMagazynowy_Id { get; private set; }
        /// <summary>
        /// Id_tw is NOT NULL in the table and is saved as it stands, 0 included. The other ids here
        /// become NULL when they are 0.
        /// </summary>
        public int Id_tw { get; set; }
        // Other name the callers use for Id_tw.
        public int IdTowaru => Id_tw;
        public decimal Ilosc { get; set; }
        /// <summary>
        /// The substitute item's id. A null value is saved as NULL, and nothing in this class reads
        /// the substitute item itself.
        /// </summary>
        public int? Id_twZamiennik { get; set; }
        /// <summary>
        /// What the line is for: 1 for production, 4 for rejects. The table keeps no purpose, so a
        /// line read from it is for production; a caller that builds a line for rejects sets 4.
        /// </summary>
        public int Przeznaczenie { get; set; } = 1;

        public RuchMagazynowy RuchMagazynowy
        {
            get
            {
                // With no movement linked, the getter gives null without a query.
                if (RuchMagazynowy_Id == 0)
                    return null;

                if (ruchMagazynowy == null)
                {
                    // Without a buffer, the movement is read from the database without cascading;
                    // with one, the buffer is asked for it.
                    if (Buffor == null)
                        RuchMagazynowy.Wczytaj(out ruchMagazynowy, bazaProdukcji, bazaMagazyn, bazaKadry, RuchMagazynowy_Id, false);
                    else
                        ruchMagazynowy = Buffor.GetRuchMagazynowy(RuchMagazynowy_Id);
                }
                return ruchMagazynowy;
            }
            set
            {
                ruchMagazynowy = value;
                // A movement that has not been saved yet has Id 0, which is stored here and
                // written by Zapisz as NULL. Save the movement before its lines so the link holds
                // a real Id.
                RuchMagazynowy_Id = value == null ? 0 : value.Id;
            }
        }
        public ITowarERP TowarGT
        {
            get
            {
                // The item always comes from Id_tw, never from Id_twZamiennik, so setting a
                // substitute does not change what this property gives.
                if (Id_tw == 0)
                    return null;

                // The property has no setter. If Id_tw changes after the item was read, the cached
                // item is still the old one.
                if (towarGT == null)
                {
                    if (Buffor == null)
                    {
                        string komunikat;
                        // The ERP's message is dropped. If no item comes back, the next read asks
                        // the ERP again.
                        bazaMagazyn.Towary.PobierzTowar(out towarGT, out komunikat, Id_tw);
                    }
                    else
                        towarGT = Buffor.GetTowarGT(Id_tw);
                }
                return towarGT;
            }
        }

        #endregion

        /// <summary>
        /// The prefix lets rows of joined queries with prefixed column names be read.
        /// </summary>
        public static PozycjaRuchuMagazynowego EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            // The entity is built without a buffer and with Przeznaczenie 1. Readers that hold a
            // buffer set it afterwards.
            PozycjaRuchuMagazynowego encja = new PozycjaRuchuMagazynowego(bazaProdukcji, bazaMagazyn, bazaKadry);

            encja.Id = dr[prefix + "Id"].NaInt2();
            encja.RuchMagazynowy_Id = dr[prefix + "RuchMagazynowy_Id"].NaInt2();
            encja.Id_tw = dr[prefix + "Id_tw"].NaInt2();
            encja.Ilosc = dr[prefix + "Ilosc"].NaDecimal2();
            // Id_twZamiennik is not part of Kreacja's CREATE TABLE, so reading a table made only
            // by Kreacja throws here.
            encja.Id_twZamiennik = dr[prefix + "Id_twZamiennik"].NaIntN2();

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
                // odp carries the transaction's result, including the new Id after an insert.
                Odpowiedz odp = new Odpowiedz();

                if (Id == 0)
                {
                    // A passed database serves this call only; the field is left unchanged.
                    // Przeznaczenie is not among the columns, so a line read back from the table
                    // has 1 again.
                    if (((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"INSERT INTO _produkcjaGT_PozycjaRuchuMagazynowego (
                                  RuchMagazynowy_Id
                                  ,Id_tw
                                  ,Ilosc
                                  ,Id_twZamiennik
                            ) VALUES (
                                  @RuchMagazynowy_Id
                                  ,@Id_tw
                                  ,@Ilosc
                                  ,@Id_twZamiennik
                            )", new SqlParameter[] {
                                new SqlParameter("@RuchMagazynowy_Id", RuchMagazynowy_Id == 0 ? DBNull.Value : (object)RuchMagazynowy_Id)
                                ,new SqlParameter("@Id_tw", Id_tw)
                                ,new SqlParameter("@Ilosc", Ilosc)
                                ,new SqlParameter("@Id_twZamiennik", Id_twZamiennik == null ? DBNull.Value : (object)Id_twZamiennik.Value)
                            }, false, true)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // Only a successful insert sets Id; after a failure Id stays 0, and the
                        // next Zapisz inserts again.
                        Id = odp.id;
                    }
                    else
                        return false;
                }
                else
                {
                    // Every column is written, so after the update the row matches the object as a
                    // whole, overwriting any change made to it since it was read.
                    if (!((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"UPDATE _produkcjaGT_PozycjaRuchuMagazynowego
                                SET RuchMagazynowy_Id = @RuchMagazynowy_Id
                                    ,Id_tw = @Id_tw
                                    ,Ilosc = @Ilosc
                                    ,Id_twZamiennik = @Id_twZamiennik
                                WHERE Id = @Id", new SqlParameter[] {
                                new SqlParameter("@Id", Id)
                                ,new SqlParameter("@RuchMagazynowy_Id", RuchMagazynowy_Id == 0 ? DBNull.Value : (object)RuchMagazynowy_Id)
                                ,new SqlParameter("@Id_tw", Id_tw)
                                ,new SqlParameter("@Ilosc", Ilosc)
                                ,new SqlParameter("@Id_twZamiennik", Id_twZamiennik == null ? DBNull.Value : (object)Id_twZamiennik.Value)
                            }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                        return false;
                }

                return true;
            }
            catch
            {
                // An exception gives false and leaves the object as it was.
                return false;
            }
        }

        /// <summary>
        /// Succeeds only when exactly one row matches.
        /// </summary>
        public static bool Wczytaj(out PozycjaRuchuMagazynowego encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe = false)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PozycjaRuchuMagazynowego
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    // A null table, or any row count other than one, ends in the null result
                    // below.
                    if (dt != null && dt.Rows.Count == 1)
                    {
                        // No buffer is given here, so the line's links are read straight from the
                        // databases.
                        encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                        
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
        private static bool Wczytaj_Zapytanie(out PozycjaRuchuMagazynowego[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, string sql, params SqlParameter[] parametry)
        {
            try
            {
                // The caller's SQL must select every column that EncjaZRow reads.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(sql, parametry, null, null, 30))
                {
                    if (dt != null)
                    {
                        List<PozycjaRuchuMagazynowego> lista = new List<PozycjaRuchuMagazynowego>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            PozycjaRuchuMagazynowego e = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // Every line from one query gets the same buffer.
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

            // Only a failed query or an exception ends here; an empty result has already returned
            // an empty array.
            encje = null;
            return false;
        }

        /// <summary>
        /// Ids are sent as parameters, in parts of at most 2000 (the server's parameter limit).
        /// </summary>
        private static bool Wczytaj_WgKolumnaIds(out PozycjaRuchuMagazynowego[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, string kolumna, int[] ids, string warunek = "")
        {
            List<PozycjaRuchuMagazynowego> wynik = new List<PozycjaRuchuMagazynowego>();
            // A null ids array gives an empty array and true, without any query.
            if (ids != null)
                foreach (int[] czesc in ids.Distinct().ToArray().Pagination(2000))
                {
                    // For ids {7, 3, 7}, Distinct leaves {7, 3}, and the query reads IN (@id0,
                    // @id1). The names start again at @id0 in each part.
                    SqlParameter[] parametry = czesc.Select((x, i) => new SqlParameter("@id" + i, x)).ToArray();
                    // kolumna and warunek are placed into the SQL text as they are; warunek, when
                    // given, must begin with AND.
                    if (!Wczytaj_Zapytanie(out PozycjaRuchuMagazynowego[] encjeCzesci, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT *
                        FROM _produkcjaGT_PozycjaRuchuMagazynowego
                        WHERE " + kolumna + " IN (" + String.Join(", ", parametry.Select(p => p.ParameterName)) + ")" + warunek, parametry))
                    {
                        // A failed part throws away every part read so far.
                        encje = null;
                        return false;
                    }
                    wynik.AddRange(encjeCzesci);
                }
            // The parts are joined in order, with no ORDER BY inside a part.
            encje = wynik.ToArray();
            return true;
        }

        public static bool Wczytaj_WgIds(out PozycjaRuchuMagazynowego[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] ids)
        {
            return Wczytaj_WgKolumnaIds(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, "Id", ids);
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

                // Id is an identity starting at 1, which is where Zapisz gets the new row's Id.
                // Ilosc is decimal(16, 4) NOT NULL.
                return SQL.Transakcja(new Zapytanie[] {
                    new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_PozycjaRuchuMagazynowego](
                            [Id] [int] IDENTITY(1,1) NOT NULL,
                            [RuchMagazynowy_Id] [int] NULL,
                            [Id_tw] [int] NOT NULL,
                            [Ilosc] [decimal](16, 4) NOT NULL,
                            CONSTRAINT [PK_dbo._produkcjaGT_PozycjaRuchuMagazynowego] PRIMARY KEY CLUSTERED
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
        /// Replaces ruch.PozycjeRuchuMagazynowego with the movement's lines.
        /// </summary>
        public static bool WczytajPozycjeRuchu(RuchMagazynowy ruch, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            // The lines get the movement's own buffer, and ORDER BY Id returns them in insertion
            // order.
            if (Wczytaj_Zapytanie(out PozycjaRuchuMagazynowego[] encje, bazaProdukcji, bazaMagazyn, bazaKadry, ruch.Buffor, @"
                        SELECT *
                        FROM _produkcjaGT_PozycjaRuchuMagazynowego
                        WHERE RuchMagazynowy_Id = @RuchMagazynowy_Id
                        ORDER BY Id", new SqlParameter("@RuchMagazynowy_Id", ruch.Id)))
            {
                // Setting RuchMagazynowy caches this very object, so every line leads back to the
                // same movement without a query.
                foreach (var e in encje) e.RuchMagazynowy = ruch;
                ruch.PozycjeRuchuMagazynowego = encje.ToList();
                return true;
            }
            // After a failed query, ruch.PozycjeRuchuMagazynowego is left untouched.
            return false;
        }

        /// <summary>
        /// Lines of the movements that RuchMagazynowy.Wczytaj_WgRudzajuIdPracownikaMagazynieraZOkresu
        /// picks with the same filters; rows are appended to encje.
        /// </summary>
        public static bool Wczytaj_WgRudzajuIdPracownikaMagazynieraZOkresu(ref PozycjaRuchuMagazynowego[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, RodzajRuchuMagazynowego? rodzaj, int? idPracownika, int wszyscy, Uzytkownik magazynier, adKontrolki.GridScheme.adFiltrDaty filtr_daty, _Buffor buffor)
        {
            SqlParameter[] parametry;
            // WarunekFiltru returns the WHERE text and fills parametry. The text goes into the
            // query as it is, so it can only name the aliases q, r and p joined below.
            string warunek = RuchMagazynowy.WarunekFiltru(out parametry, rodzaj, idPracownika, wszyscy, magazynier, filtr_daty);
            // The INNER JOIN drops lines that have no movement. The LEFT JOIN keeps movements that
            // have no worker, and their worker columns are NULL.
            if (Wczytaj_Zapytanie(out PozycjaRuchuMagazynowego[] wynik, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, @"
                        SELECT q.*
                        FROM _produkcjaGT_PozycjaRuchuMagazynowego q
                        INNER JOIN _produkcjaGT_RuchMagazynowy r ON r.Id = q.RuchMagazynowy_Id
                        LEFT OUTER JOIN _produkcjaGT_Pracownik p ON p.Id = r.Pracownik_Id
                        WHERE " + warunek, parametry))
            {
                // A null encje counts as empty. With two lines already held and three read, encje
                // ends with five, the old ones first. A failed query leaves encje unchanged.
                encje = (encje ?? new PozycjaRuchuMagazynowego[0]).Concat(wynik).ToArray();
                return true;
            }
            return false;
        }

        public override string ToString()
        {
            // base.ToString gives the type's full name, so a line with Id 5 shows as "Id:5 -
            // adBazaProdukcja.Encje.PozycjaRuchuMagazynowego".
            return "Id:" + this.Id.ToString() + " - " + base.ToString();
        }

    }
}

/*
 * Maps one step of a production norm to a row of _produkcjaGT_PozycjaNormy and back. EncjaZRow
 * turns a row into an object. Wczytaj uses it for a single id, and WczytajPozycjeNormy uses it to
 * rebuild the whole step list of a NormaProdukcji. Zapisz writes an object back by inserting or
 * updating, while Usun and Kreacja act on the table directly. The parent norm is held twice, as
 * Norma_Id and as a cached NormaProdukcji object that the Norma property fills on demand from the
 * shared _Buffor or from the database. The two ERP connections run no query here; they are only
 * stored and passed on to the norm load and to new step objects.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using adBaza;
using adWspolne;
using System.Data;
using tordeTo;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Step of a production norm in _produkcjaGT_PozycjaNormy. Id 0 means not saved yet.
    /// </summary>
    public class PozycjaNormy
    {
        /// <summary>
        /// Default connection for queries and for the lazy norm load; Zapisz uses it only when no
        /// connection is passed in.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        /// <summary>
        /// This and bazaKadry are never queried in this class; they are kept so the Norma getter
        /// and EncjaZRow can hand them to NormaProdukcji.Wczytaj and to new step objects.
        /// </summary>
        private IBazaERP bazaMagazyn;
        private IBazaERP bazaKadry;
        /// <summary>
        /// Cache behind the Norma property; null means either not loaded yet or no norm.
        /// </summary>
        private NormaProdukcji norma;
        /// <summary>
        /// When set, the Norma getter asks it for the norm instead of querying the database; in
        /// this class nothing else reads it.
        /// </summary>
        public _Buffor Buffor { get; set; }
        /// <summary>
        /// Only a flag; nothing shown here reads it or deletes on its basis.
        /// </summary>
        public bool DoUsuniecia = false;
        /// <summary>
        /// Sets only the connections and buffer, so a new object has Id 0 and Norma_Id 0 and is
        /// inserted on its first Zapisz.
        /// </summary>
        public PozycjaNormy(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        #region Pola

        /// <summary>
        /// Zapisz chooses between INSERT and UPDATE from this value alone; it stays 0 until an
        /// insert succeeds.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Outside this class it changes only by assigning Norma; EncjaZRow sets it straight from
        /// the column.
        /// </summary>
        public int Norma_Id { get; private set; }
        /// <summary>
        /// Loaded on first access: from the buffer when one is set, otherwise straight from the
        /// database. Norma_Id 0 always gives null. A failed load leaves the field null, so the next
        /// access tries again.
        /// </summary>
        public NormaProdukcji Norma
        {
            get
            {
                // Checked before the cache, so assigning a norm that is itself unsaved (Id 0)
                // makes Norma_Id 0 and the getter return null even though the object is cached.
                if (Norma_Id == 0)
                    return null;

                if (norma == null)
                {
                    // The out argument writes the loaded norm straight into the cache field.
                    if (Buffor == null)
                        NormaProdukcji.Wczytaj(out norma, bazaProdukcji, bazaMagazyn, bazaKadry, Norma_Id, false);
                    else
                        norma = Buffor.GetNormaProdukcji(Norma_Id);

                }
                return norma;
            }
            set
            {
                norma = value;
                // Keeps Norma_Id equal to the object's id, or 0 when it is null.
                Norma_Id = value == null ? 0 : value.Id;
            }
        }
        public int Id_Tw { get; set; }
        /// <summary>
        /// Stored as given; WczytajPozycjeNormy does not sort steps by it.
        /// </summary>
        public int Numer { get; set; }
        public string Opis { get; set; }
        public decimal Czas { get; set; }
        public string Symbol { get; set; }

        #endregion

        /// <summary>
        /// Norma_Id is set last and straight into the property, so no norm is loaded while a row is
        /// read.
        /// </summary>
        public static PozycjaNormy EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            // The new object gets a null buffer; WczytajPozycjeNormy sets Buffor afterwards, while
            // Wczytaj leaves it null.
            PozycjaNormy encja = new PozycjaNormy(bazaProdukcji, bazaMagazyn, bazaKadry, null);

            // prefix goes in front of every column name, so prefix "N_" reads N_Id, N_Id_Tw and so
            // on.
            encja.Id = dr[prefix + "Id"].NaInt2();
            encja.Id_Tw = dr[prefix + "Id_Tw"].NaInt2();
            encja.Numer = dr[prefix + "Numer"].NaInt2();
            encja.Opis = dr[prefix + "Opis"].NaString2();
            encja.Czas = dr[prefix + "Czas"].NaDecimal2();
            encja.Symbol = dr[prefix + "Symbol"].NaString2();
            encja.Norma_Id = dr[prefix + "Norma_Id"].NaInt2();

            return encja;
        }

        /// <summary>
        /// Id 0 inserts and takes the new identity into Id; any other Id updates that row. Any
        /// exception or a failed transaction returns false.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            if (Id == 0)
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // Runs in a Serializable transaction on the passed connection, or on the
                    // stored one when none is passed. Reading Norma for the parameter may first
                    // load the norm; if it stays null, Norma_Id is written as NULL, which the
                    // nullable column accepts.
                    if ((_bazaProdukcji ?? this.bazaProdukcji).Baza.Transakcja(new Zapytanie[]
                            {
                                new Zapytanie(@"INSERT INTO _produkcjaGT_PozycjaNormy (
                                    Norma_Id
                                    ,Id_Tw
                                    ,Numer
                                    ,Opis
                                    ,Czas
                                    ,Symbol
                            ) VALUES (
                                    @Norma_Id
                                    ,@Id_Tw
                                    ,@Numer
                                    ,@Opis
                                    ,@Czas
                                    ,@Symbol
                            )",
                                    new SqlParameter[]
                                    {
                                        new SqlParameter("@Norma_Id", Norma == null ? DBNull.Value : (object) this.Norma.Id),
                                        new SqlParameter("@Id_Tw", Id_Tw),
                                        new SqlParameter("@Numer", Numer),
                                        new SqlParameter("@Opis", Opis ?? (object) DBNull.Value),
                                        new SqlParameter("@Czas", Czas),
                                        new SqlParameter("@Symbol", Symbol.NaString())
                                    }, false, true
                                )
                            }, IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // Set only after the transaction reports success, so a failed insert
                        // leaves Id 0 and the next Zapisz inserts again.
                        this.Id = odp.id;
        
                        return true;
                    }
                    else return false;
                }
                catch
                {
                    // Any exception, including one thrown by the lazy norm load while the
                    // parameters are built, ends here.
                    return false;
                }
            }
            else
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // WHERE Id = @Id touches at most one row, since Id is the primary key; every
                    // column is overwritten with the object's current values.
                    if ((_bazaProdukcji ?? this.bazaProdukcji).Baza.Transakcja(new Zapytanie[] 
                            {
                                new Zapytanie(@"UPDATE _produkcjaGT_PozycjaNormy 
                                SET Norma_Id = @Norma_Id
                                    ,Id_Tw = @Id_Tw
                                    ,Numer =  @Numer
                                    ,Opis =  @Opis
                                    ,Czas =  @Czas
                                    ,Symbol =  @Symbol
                                WHERE Id = @Id",
                                    new SqlParameter[]
                                    {
                                        new SqlParameter("@Id", Id),
                                        new SqlParameter("@Norma_Id", Norma == null ? DBNull.Value : (object) this.Norma.Id),
                                        new SqlParameter("@Id_Tw", Id_Tw),
                                        new SqlParameter("@Numer", Numer),
                                        new SqlParameter("@Opis", Opis ?? (object) DBNull.Value),
                                        new SqlParameter("@Czas", Czas),
                                        new SqlParameter("@Symbol", Symbol.NaString())
                                    }, false, false
                                )
                            }, IsolationLevel.Serializable, "Produkcja", odp))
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
        /// Succeeds only when exactly one row matches. encja is null on every failure path.
        /// wczytywanie_kaskadowe does not change the result.
        /// </summary>
        public static bool Wczytaj(out PozycjaNormy encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            // Every path, the catch included, assigns encja, as the out parameter requires.
            try
            {

                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PozycjaNormy
                        WHERE Id = @id",
                        new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {

                    if (dt != null)
                    {
                        // A count of 0 means no row has that id; more than one cannot come back
                        // for a primary key.
                        if (dt.Rows.Count == 1)
                        {
                            // The loaded step has no buffer and no norm object, so its first Norma
                            // access queries the database.
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                            if (wczytywanie_kaskadowe) { return true; }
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
        /// Always replaces norma.PozycjeNormy when a table comes back, even an empty one. Rows come
        /// in no set order, since the query has no ORDER BY.
        /// </summary>
        public static bool WczytajPozycjeNormy(NormaProdukcji norma, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            // A null norma throws while the parameter is built inside this try, so the method
            // returns false.
            try
            {

                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PozycjaNormy
                        WHERE Norma_Id = @Norma_Id",
                        new SqlParameter[] { new SqlParameter("@Norma_Id", norma.Id) }, 10))
                {

                    if (dt != null)
                    {
                        // The list is filled first and assigned only at the end, so an exception
                        // while reading rows leaves norma.PozycjeNormy unchanged.
                        List<PozycjaNormy> lodbiorcy = new List<PozycjaNormy>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            PozycjaNormy pozycjaNormy = PozycjaNormy.EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // Assigning the parent object directly skips the lazy load inside the
                            // Norma getter.
                            pozycjaNormy.Norma = norma;
                            // The step shares the parent's buffer; its norm is already cached by
                            // the assignment above, so the getter will not need the buffer for it.
                            pozycjaNormy.Buffor = norma.Buffor;
                            lodbiorcy.Add(pozycjaNormy);
                        }
                        norma.PozycjeNormy = lodbiorcy;
                        return true;
                    }
                    else return false;
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// True when the query returns a table, whether or not a row with that id existed.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {

                // Only the table row is removed; a step already loaded in some norma.PozycjeNormy
                // list stays there.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                    DELETE FROM _produkcjaGT_PozycjaNormy
                    WHERE Id = @id",
                        new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {

                    if (dt != null)
                    {
                        return true;
                    }
                    else return false;
                }
            }
            catch
            {
                return false;
            }
        }

        #region Bazodanowe

        /// <summary>
        /// Creates the table with no foreign key on Norma_Id. On an existing table the statement
        /// fails and this returns false.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();
                // Norma_Id is created nullable, which is why Zapisz can store NULL when a step has
                // no norm.
                if (SQL.Transakcja(new Zapytanie[] 
                            {
                                new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_PozycjaNormy](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Id_Tw] [int] NOT NULL,
	                        [Numer] [int] NOT NULL,
	                        [Opis] [nvarchar](max) NULL,
	                        [Czas] [int] NOT NULL,
	                        [Symbol] [nvarchar](max) NULL,
	                        [Norma_Id] [int] NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_PozycjaNormy] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]",
                                    new SqlParameter[0], false, false)
                            }, IsolationLevel.Serializable, "Produkcja", odp))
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

        #endregion

        public override string ToString()
        {
            // base.ToString() is object's own, giving the full type name, e.g. Id:5 -
            // adBazaProdukcja.Encje.PozycjaNormy.
            return "Id:" + this.Id.ToString() + " - " + base.ToString();
        }

    }
}

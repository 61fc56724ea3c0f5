/*
 * Maps one row of the _produkcjaGT_Polaczenie table to an object that holds an integer connection
 * kind (Rodzaj) and a stored connection string. Kreacja creates the table, and Wczytaj reads a
 * single row by kind through EncjaZRow. Zapisz writes the object back, first calling Wczytaj to
 * choose between INSERT and UPDATE. Zapisz and Wczytaj work against a BazaProdukcji, either the
 * one passed in or the one captured by the constructor. Every database method reports failure by
 * returning false instead of throwing.
 */
using adBaza;
using adWspolne;
using System;
using System.CodeDom;
using System.Data;
using System.Data.SqlClient;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Klasa odpowiedzialna za odwzorownaie połączeń w bazie
    /// </summary>
    public class Polaczenie
    {
        /// <summary>
        /// Konstruktor połączenia. Przyjmuje bazę danych, bufor i opcjonalny ciąg połączeniowy.
        /// </summary>
        /// <param name="_bazaProdukcji"></param>
        /// <param name="_buffor"></param>
        /// <param name="cs"></param>
        public Polaczenie(BazaProdukcji _bazaProdukcji,_Buffor _buffor=null, string cs="")
        {
            // The buffer and connection string are optional; with the defaults Buffor is null and
            // the stored string is empty, so the ConnectionString getter returns it unchanged
            // until a value is set.
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            connectionString = cs;
        }
        /// <summary>
        /// Default database used by Zapisz when no other one is given; EncjaZRow passes on the
        /// database the row was read from.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        /// <summary>
        /// Bufor
        /// </summary>
        public _Buffor Buffor { get; set; }
        /// <summary>
        /// Rodzaj połączenia
        /// </summary>
        public RodzajPolaczenia Rodzaj { get; set; }
        /// <summary>
        /// Raw value exactly as read from or written to the table; Zapisz saves this one, not the
        /// rebuilt form returned by the ConnectionString getter.
        /// </summary>
        public string connectionString { get; private set; }
        /// <summary>
        /// Właściwość odpowiedzialna za odpowiednie prezentowanie przechowywanego ciągu połączeniowego
        /// </summary>
        public string ConnectionString
        {
            get
            {
                // Null or empty values skip the builder, whose constructor parses the text and
                // throws ArgumentException on malformed input.
                if(!string.IsNullOrEmpty(connectionString))
                {

                    // Example: a stored "Initial Catalog=Prod" comes back with both Initial
                    // Catalog and Application Name set, the latter to Produkcja GT; an Application
                    // Name already present is overwritten. The stored field itself is left
                    // unchanged.
                    SqlConnectionStringBuilder sb = new SqlConnectionStringBuilder(connectionString);
                    sb.ApplicationName = "Produkcja GT";
                    return sb.NaString();
                }
                else
                    return connectionString;
            }
            set
            {
                connectionString = value;
            }
        }
        /// <summary>
        /// Builds an entity from a result row; prefix lets the same columns be read under a name
        /// prefix, e.g. prefix "p_" reads p_Rodzaj and p_ConnectionString. The integer column is
        /// cast straight to RodzajPolaczenia, and Buffor stays null.
        /// </summary>
        private static Polaczenie EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, string prefix = "")
        {
            Polaczenie ret = new Polaczenie(bazaProdukcji);
            ret.Rodzaj = (RodzajPolaczenia)dr[prefix + "Rodzaj"].NaInt2();
            ret.connectionString = dr[prefix + "ConnectionString"].NaString2();
            return ret;
        }
        /// <summary>
        /// Metoda odpowiedzialna za zapisywanie encji w bazie danych
        /// </summary>
        /// <param name="_bazaProdukcji">Baza produkcji (opcjonalny). Domyślnie używa tej z właściwości encji.</param>
        /// <param name="zapis_kaskadowy">Czy obiekty występujące w dalszych relacjach mają być również zapisane. Domyślnie false.</param>
        /// <returns>True - powodzenie, False w p.p.</returns>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // The lookup uses this object's Rodzaj on the chosen database; no row means INSERT,
            // and a found row means an UPDATE of ConnectionString only, since Rodzaj is the key.
            // Wczytaj also returns false on any read error, so an error during this check leads to
            // the INSERT branch.
            Polaczenie tmpE;
            if (!Wczytaj(out tmpE, _bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, this.Rodzaj, false))
            {
                try
                {
                    adBaza.Odpowiedz srcOdp = new adBaza.Odpowiedz();
                    // The statement runs as a transaction at Serializable isolation; a false
                    // result from Transakcja or any exception makes Zapisz return false.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new adBaza.Zapytanie[] {
                new adBaza.Zapytanie(@"INSERT INTO _produkcjaGT_Polaczenie (
                                    Rodzaj
                                    ,ConnectionString
                            ) VALUES (
                                    @Rodzaj
                                    ,@ConnectionString
                            )",new SqlParameter("@Rodzaj",Rodzaj)
                                        ,new SqlParameter("@ConnectionString",connectionString))                    }, IsolationLevel.Serializable, "Produkcja", srcOdp)
                    )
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
            else
            {
                try
                {
                    adBaza.Odpowiedz srcOdp = new adBaza.Odpowiedz();
                    // Only the row whose Rodzaj matches is changed; Rodzaj itself is never
                    // rewritten.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new adBaza.Zapytanie[] {
                new adBaza.Zapytanie(@"UPDATE _produkcjaGT_Polaczenie 
                                SET ConnectionString = @ConnectionString
                                WHERE Rodzaj = @Rodzaj", new SqlParameter("@Rodzaj", Rodzaj)
                                        , new SqlParameter("@ConnectionString", connectionString))
                    }, IsolationLevel.Serializable, "Produkcja", srcOdp)
                    )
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
        /// Metoda odpowiedzialna za wczytywanie encji z bazy danych
        /// </summary>
        /// <param name="encja">Parametr wyjściowy. Odwzorowanie wczytanego połączenia.</param>
        /// <param name="bazaProdukcji">Baza produkcji na której ma nastąpić odczyt danych.</param>
        /// <param name="rodzaj">Rodzaj połączenia, używany do wyszukania encji w bazie danych.</param>
        /// <param name="wczytywanie_kaskadowe">Parametr odpowiedzialny za wczytywanie dalszych relacji encji.</param>
        /// <returns>True - powodzenie, False w przeciwnym przypadku.</returns>
        public static bool Wczytaj(out Polaczenie encja, BazaProdukcji bazaProdukcji, RodzajPolaczenia rodzaj, bool wczytywanie_kaskadowe = false)
        {
            try
            {
                // With PolskieZnaki set, the table name without Polish letters is tried first.
                // Only if that query throws is the name spelled with Polish letters
                // (_produkcjaGT_Połączenie) queried. Without the flag, only the plain name is
                // used.
                if (bazaProdukcji.PolskieZnaki)
                {
                    try
                    {
                        using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT 
                            Rodzaj
                            ,ConnectionString
                        FROM _produkcjaGT_Polaczenie
                        WHERE Rodzaj = @rodzaj", new SqlParameter[] { new SqlParameter("@rodzaj", (int)rodzaj) }, 10))
                        {
                            // A null table is treated as a failed read rather than an empty
                            // result.
                            if (tabela == null)
                            {
                                encja = null;
                                return false;
                            }

                            // Exactly one row is required; zero rows, or more than one, leave
                            // encja null and return false.
                            if (tabela.Rows.Count == 1) { encja = EncjaZRow(tabela.Rows[0], bazaProdukcji); return true; }
                            else
                            {
                                encja = null;
                                return false;
                            }
                        }
                    }
                    catch
                    {
                        // Exceptions from this fallback query reach the outer catch, which also
                        // returns false.
                        using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT 
                            Rodzaj
                            ,ConnectionString
                        FROM _produkcjaGT_Połączenie
                        WHERE Rodzaj = @rodzaj", new SqlParameter[] { new SqlParameter("@rodzaj", (int)rodzaj) }, 10))
                        {
                            if (tabela == null)
                            {
                                encja = null;
                                return false;
                            }

                            if (tabela.Rows.Count == 1) { encja = EncjaZRow(tabela.Rows[0], bazaProdukcji); return true; }
                            else
                            {
                                encja = null;
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    // Same query and row checks as the first branch, without any fallback name.
                    using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT 
                            Rodzaj
                            ,ConnectionString
                        FROM _produkcjaGT_Polaczenie
                        WHERE Rodzaj = @rodzaj", new SqlParameter[] { new SqlParameter("@rodzaj", (int)rodzaj) }, 10))
                    {
                        if (tabela == null)
                        {
                            encja = null;
                            return false;
                        }

                        if (tabela.Rows.Count == 1) { encja = EncjaZRow(tabela.Rows[0], bazaProdukcji); return true; }
                        else
                        {
                            encja = null;
                            return false;
                        }
                    }
                }
            }
            catch
            {
                // Covers any exception, including a null bazaProdukcji, so callers only ever see
                // false with encja set to null.
                encja = null;
                return false;
            }
        }

        /// <summary>
        /// Metoda odpowiedzialna za kreoację klasy w bazie danych SQL.
        /// </summary>
        /// <param name="SQL">Połączenie SQL</param>
        /// <returns>True - powodzenie, False w p.p.</returns>
        public static bool Kreacja(MSSQL SQL)
        {
            // Creates only the table with the plain name. Rodzaj is an int clustered primary key,
            // so at most one connection string exists per kind, and ConnectionString may be NULL.
            // CREATE TABLE fails when the table already exists, which here returns false.
            try
            {
                adBaza.Odpowiedz srcOdp = new adBaza.Odpowiedz();
                // Runs as a single-statement transaction at Serializable isolation; both a false
                // result and an exception give false.
                if (SQL.Transakcja(new adBaza.Zapytanie[] {
                    new adBaza.Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_Polaczenie](
	                        [Rodzaj] [int] NOT NULL,
	                        [ConnectionString] [nvarchar](max) NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_Polaczenie] PRIMARY KEY CLUSTERED 
                        (
	                        [Rodzaj] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]") }, IsolationLevel.Serializable, "Produkcja", srcOdp))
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
        /// Returns object's default text, the full type name, not the kind or the connection
        /// string.
        /// </summary>
        public override string ToString()
        {
            return base.ToString();
        }
    }
}

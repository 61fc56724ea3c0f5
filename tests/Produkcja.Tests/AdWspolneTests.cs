using System;
using System.Data;
using System.Data.SqlClient;
using adBaza;
using adWspolne;
using Xunit;

namespace Produkcja.Tests
{
    /// <summary>One database of the SQL Server stand-in, created empty, for adBaza.MSSQL.</summary>
    public class SerwerPusty : SerwerSql
    {
        public MSSQL Baza { get; }
        /// <summary>
        /// The database has to exist before the second connection opens it, so the CREATE DATABASE
        /// runs first, through master, and only then is _t created in Proba.
        /// </summary>
        public SerwerPusty()
        {
            new MSSQL(Polaczenie("master")).Transakcja(new Zapytanie("CREATE DATABASE Proba"), IsolationLevel.ReadCommitted, "Test", new Odpowiedz());
            Baza = new MSSQL(Polaczenie("Proba"), 10);
            Baza.Transakcja(new Zapytanie(@"CREATE TABLE [dbo].[_t]([Id] [int] IDENTITY(1,1) NOT NULL, [Nazwa] [nvarchar](max) NULL,
                CONSTRAINT [PK_t] PRIMARY KEY CLUSTERED ([Id] ASC))"), IsolationLevel.Serializable, "Test", new Odpowiedz());
        }
    }

    public class AdBazaTests : IClassFixture<SerwerPusty>
    {
        readonly MSSQL baza;
        public AdBazaTests(SerwerPusty serwer) { baza = serwer.Baza; }

        /// <summary>
        /// Counts the rows of _t that carry one name. Each test uses a name of its own, so rows
        /// left in the shared table by other tests do not change the count.
        /// </summary>
        int Wiersze(string nazwa) =>
            baza.Zapytanie("SELECT COUNT(*) FROM _t WHERE Nazwa = @n", new SqlParameter("@n", nazwa), 10).Rows[0][0].NaInt();

        [Fact]
        public void Transakcja_insert_zwraca_identity()
        {
            var odp = new Odpowiedz();
            Assert.True(baza.Transakcja(new[] { new Zapytanie("INSERT INTO _t (Nazwa) VALUES (@n)", new[] { new SqlParameter("@n", "nowy") }, false, true) },
                IsolationLevel.Serializable, "Test", odp));
            // The Odpowiedz passed to Transakcja receives the identity of the inserted row, and
            // the SELECT reads that row back by it.
            Assert.True(odp.id > 0);
            Assert.Equal("nowy", baza.Result<string>("SELECT Nazwa FROM _t WHERE Id = @id", new SqlParameter("@id", odp.id)));
        }

        [Fact]
        public void Transakcja_z_bledem_wycofuje_wszystko()
        {
            // The second statement names a table that does not exist, so the batch fails. The
            // first insert must then be rolled back as well, which the count of 0 for "wycofany"
            // checks.
            Assert.False(baza.Transakcja(new[] { new Zapytanie("INSERT INTO _t (Nazwa) VALUES (@n)", new SqlParameter("@n", "wycofany")),
                new Zapytanie("INSERT INTO _nie_ma (x) VALUES (1)") }, IsolationLevel.Serializable, "Test", new Odpowiedz()));
            Assert.Equal(0, Wiersze("wycofany"));
            Assert.Throws<SqlException>(() => baza.Zapytanie("SELECT * FROM _nie_ma"));
        }
    }

    public class AdWspolneTests
    {
        [Fact]
        public void Konwertery_czytaja_puste_i_bledne_jako_wartosc_domyslna()
        {
            Assert.Equal(0, DBNull.Value.NaInt2());
            // Unreadable or null input gives the type's default value instead of throwing; only
            // the N variants give null.
            Assert.Equal(0, "abc".NaInt());
            // A comma is accepted as the decimal separator: "12,5" reads as 12.5.
            Assert.Equal(12.5m, "12,5".NaDecimal());
            Assert.Equal("", ((object)null).NaString());
            Assert.Null(DBNull.Value.NaDateN2());
            Assert.Null("x".NaDecimalN());
            Assert.True("1".NaBoolean());
        }

        [Fact]
        public void Czas_w_sekundach_na_tekst()
        {
            // The hours do not wrap at 24: 26·3600 + 5·60 + 7 = 93907 seconds prints as 26:05:07.
            Assert.Equal("26:05:07", (26 * 3600m + 5 * 60 + 7).HHmmss());
            // A negative time keeps its sign in front: −90 seconds prints as -01:30.
            Assert.Equal("-01:30", (-90).mmss());
            // The expression evaluator also takes a comma as the decimal point: 3 × 2.5 = 7.5.
            Assert.Equal("7.5", "(3)*(2,5)".ObliczN().Value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        [Fact]
        public void Kodowanie_odwracalne_a_obcy_tekst_odrzucony()
        {
            // Polish letters have to survive the round trip unchanged, and text that was never
            // encoded, such as "%%%", must be refused by TryDecode.
            Assert.True("Data Source=x;Hasło=ąę".TryEncode(out string zak));
            Assert.True(zak.TryDecode(out string jawny));
            Assert.Equal("Data Source=x;Hasło=ąę", jawny);
            Assert.False("%%%".TryDecode(out _));
        }
    }
}

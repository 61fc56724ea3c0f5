/*
 * Maps one row of the _produkcjaGT_PolaWlasne table to an object that holds a fixed array of
 * IloscPol custom-field definitions, and writes it back. Each field uses a group of columns whose
 * names end in its 1-based index padded to two digits, and EncjaZRow and Zapisz build those names
 * the same way. The static loaders run a query, pass each row through EncjaZRow, and report
 * success as a Boolean plus an out value. Each of them catches any exception and turns it into
 * false. Zapisz inserts when Id is 0 and updates by Id otherwise, and Kreacja issues a CREATE
 * TABLE statement.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using adWspolne;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// One record of custom-field definitions for an object type, with IloscPol slots always
    /// allocated whether or not a slot is in use.
    /// </summary>
    public class PolaWlasne
    {
        /// <summary>
        /// Sets the array length and the number of column groups read and written. Each slot adds
        /// ten columns, so 50 slots mean 500 per-field parameters in a save. The value is static
        /// and writable, so a change affects every instance created afterwards. The table must then
        /// have the matching numbered columns.
        /// </summary>
        public static int IloscPol = 50;
        /// <summary>
        /// Default production database that Zapisz writes to when the caller passes no other
        /// database.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private tordeTo.IBazaERP bazaMagazyn;
        private tordeTo.IBazaERP bazaKadry;

        /// <summary>
        /// Optional buffer supplied to the constructor. EncjaZRow does not pass one, so loaded
        /// instances have a null Buffor.
        /// </summary>
        public _Buffor Buffor { get; set; }

        /// <summary>
        /// Stores the database handles and fills Pola with fresh PoleWlasne objects. Because of
        /// this, loading and saving can index every slot without null checks.
        /// </summary>
        public PolaWlasne(BazaProdukcji _bazaProdukcji, tordeTo.IBazaERP _bazaMagazyn, tordeTo.IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            this.Buffor = _buffor;

            this.bazaProdukcji = _bazaProdukcji;
            this.bazaMagazyn = _bazaMagazyn;
            this.bazaKadry = _bazaKadry;
            this.Pola = new PoleWlasne[PolaWlasne.IloscPol];
            // Index is zero-based, while the column suffix is Index + 1. Slot 0 maps to columns
            // ending in "01", and slot 49 maps to columns ending in "50".
            for (int i = 0; i < PolaWlasne.IloscPol; i++) { this.Pola[i] = new PoleWlasne(); this.Pola[i].Index = i; }
        }

        /// <summary>
        /// Zero means the record has not been stored. Zapisz uses this to choose between INSERT and
        /// UPDATE.
        /// </summary>
        public int Id { get; set; }
        public TypObiektuEncji TypObiektu { get; set; }
        /// <summary>
        /// Replaced wholesale by the setter. Code that assigns a shorter array breaks the loops in
        /// EncjaZRow and Zapisz, which always run to IloscPol.
        /// </summary>
        public PoleWlasne[] Pola { get; set; }

        /// <summary>
        /// Builds an instance from a DataRow by reading Id, TypObiektu and ten columns for each
        /// slot. The prefix is prepended to every column name, so rows whose columns carry a common
        /// prefix can be read. All shown callers pass an empty prefix.
        /// </summary>
        private static PolaWlasne EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, String prefix = "")
        {
            // Id and TypObiektu come from the row itself. The enum cast uses the stored integer as
            // is.
            var e = new PolaWlasne(bazaProdukcji, bazaMagazyn, bazaKadry) { Id = dr[prefix + "Id"].NaInt2(), TypObiektu = (TypObiektuEncji)dr[prefix + "TypObiektu"].NaInt2()
            };

            for (int i = 0; i < PolaWlasne.IloscPol; i++)
            {
                // The suffix for slot i is i + 1 padded to two digits, so for i = 4 this reads the
                // column "Aktywne05".
                e.Pola[i].Aktywne = dr[prefix + "Aktywne" + (i + 1).ToString().PadLeft(2, '0')].NaBoolean2();
                e.Pola[i].Nazwa = dr[prefix + "Nazwa" + (i + 1).ToString().PadLeft(2, '0')].NaString2();
                e.Pola[i].Opis = dr[prefix + "Opis" + (i + 1).ToString().PadLeft(2, '0')].NaString2();
                e.Pola[i].Kolejnosc = dr[prefix + "Kolejnosc" + (i + 1).ToString().PadLeft(2, '0')].NaInt2();
                e.Pola[i].Rodzaj = (RodzajPola)dr[prefix + "Rodzaj" + (i + 1).ToString().PadLeft(2, '0')].NaInt2();
                e.Pola[i].Format = dr[prefix + "Format" + (i + 1).ToString().PadLeft(2, '0')].NaString2();
                e.Pola[i].Parametr = dr[prefix + "Parametr" + (i + 1).ToString().PadLeft(2, '0')].NaString2();
                // This column name has an underscore before the number, so slot 4 reads
                // "Parametr2_05" rather than "Parametr205". Zapisz uses the same spelling.
                e.Pola[i].Parametr2 = dr[prefix + "Parametr2_" + (i + 1).ToString().PadLeft(2, '0')].NaString2();
                e.Pola[i].Widocznosc = (WidocznoscPola)dr[prefix + "Widocznosc" + (i + 1).ToString().PadLeft(2, '0')].NaInt2();
                e.Pola[i].Grupa = dr[prefix + "Grupa" + (i + 1).ToString().PadLeft(2, '0')].NaString2();

                // Parsing runs only when the stored Parametr2 text is non-empty. A slot with an
                // empty Parametr2 keeps whatever parameter state a new PoleWlasne starts with.
                if (e.Pola[i].Parametr2.NaString2() != "")
                {
                    e.Pola[i].WczytajParametry();
                }
            }

            return e;
        }

        /// <summary>
        /// Saves the record in one serializable transaction named "Produkcja" and returns true on
        /// success. It uses _bazaProdukcji when one is given and the stored database otherwise. Any
        /// exception becomes false. A failed insert leaves Id at 0, so calling again attempts
        /// another insert.
        /// </summary>
        public Boolean Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // Id 0 selects the INSERT path. Any other value updates the existing row with that Id.
            if (this.Id == 0)
            {
                try
                {
                    var sql_pole = "";
                    var sql_param = "";
                    // Collects one SqlParameter per generated placeholder, so the names here must
                    // match the placeholders built in sql_param exactly.
                    var parametry = new System.Collections.Generic.List<SqlParameter>();

                    for (int i = 0; i < PolaWlasne.IloscPol; i++)
                    {
                        // Every fragment starts with a comma because TypObiektu is always the
                        // first column in the statement. This keeps the column list well formed
                        // for any IloscPol.
                        sql_pole += @"
                                  ,Aktywne" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,Nazwa" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,Opis" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,Kolejnosc" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,Rodzaj" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,Format" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,Parametr" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,Parametr2_" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,Widocznosc" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,Grupa" + (i + 1).ToString().PadLeft(2, '0') + @"" + Environment.NewLine;

                        // Placeholder list in the same order as sql_pole, so each VALUES entry
                        // lines up with its column.
                        sql_param += @"
                                  ,@Aktywne" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,@Nazwa" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,@Opis" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,@Kolejnosc" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,@Rodzaj" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,@Format" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,@Parametr" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,@Parametr2_" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,@Widocznosc" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,@Grupa" + (i + 1).ToString().PadLeft(2, '0') + @"" + Environment.NewLine;

                        // String properties go through NaString before binding, while Aktywne and
                        // Kolejnosc are bound directly. The two enums are bound as their integer
                        // values.
                        parametry.Add(new SqlParameter("@Aktywne" + (i + 1).ToString().PadLeft(2, '0'), this.Pola[i].Aktywne));
                        parametry.Add(new SqlParameter("@Nazwa" + (i + 1).ToString().PadLeft(2, '0'), this.Pola[i].Nazwa.NaString()));
                        parametry.Add(new SqlParameter("@Opis" + (i + 1).ToString().PadLeft(2, '0'), this.Pola[i].Opis.NaString()));
                        parametry.Add(new SqlParameter("@Kolejnosc" + (i + 1).ToString().PadLeft(2, '0'), this.Pola[i].Kolejnosc));
                        parametry.Add(new SqlParameter("@Rodzaj" + (i + 1).ToString().PadLeft(2, '0'), (int)this.Pola[i].Rodzaj));
                        parametry.Add(new SqlParameter("@Format" + (i + 1).ToString().PadLeft(2, '0'), this.Pola[i].Format.NaString()));
                        parametry.Add(new SqlParameter("@Parametr" + (i + 1).ToString().PadLeft(2, '0'), this.Pola[i].Parametr.NaString()));
                        // Parametr2 is rebuilt from the slot's parameter state before binding. Any
                        // text assigned to Parametr2 directly is overwritten on save. The property
                        // keeps the rebuilt value even if the save then fails.
                        this.Pola[i].Parametr2 = this.Pola[i].ZwrocParametry();
                        parametry.Add(new SqlParameter("@Parametr2_" + (i + 1).ToString().PadLeft(2, '0'), this.Pola[i].Parametr2.NaString()));
                        parametry.Add(new SqlParameter("@Widocznosc" + (i + 1).ToString().PadLeft(2, '0'), (int)this.Pola[i].Widocznosc));
                        parametry.Add(new SqlParameter("@Grupa" + (i + 1).ToString().PadLeft(2, '0'), this.Pola[i].Grupa.NaString()));
                    }

                    var odpowiedz = new adBaza.Odpowiedz();
                    // Combines the TypObiektu parameter with the per-field list and sends the
                    // INSERT as a single-statement transaction. The odpowiedz object carries the
                    // result back to this method.
                    if (((_bazaProdukcji != null) ? _bazaProdukcji : bazaProdukcji).Baza.Transakcja(new adBaza.Zapytanie[] { new adBaza.Zapytanie("INSERT INTO _produkcjaGT_PolaWlasne (" + @"
                                  TypObiektu" + @"
" + @"
                                  " + sql_pole + @"
                            ) VALUES (" + @"
                                  @TypObiektu" + @"
" + @"
                                  " + sql_param + @"
                            )", (new SqlParameter[] { new SqlParameter("@TypObiektu", (int)TypObiektu) }).Union(parametry).ToArray(), false, true) }, System.Data.IsolationLevel.Serializable, "Produkcja", odpowiedz))
                    {
                        // Takes the new row's Id from the response. A later Zapisz on the same
                        // object therefore goes down the UPDATE path instead of inserting again.
                        this.Id = odpowiedz.id;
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
                catch { return false; }
            }
            else
            {
                try
                {
                    // Uses the same per-slot loop as the insert path, but builds "column =
                    // @placeholder" pairs for a SET clause.
                    var sql_pole = "";
                    var parametry = new System.Collections.Generic.List<SqlParameter>();

                    for (int i = 0; i < PolaWlasne.IloscPol; i++)
                    {
                        // The leading commas work here because SET always starts with TypObiektu =
                        // @TypObiektu.
                        sql_pole += @"
                                  ,Aktywne" + (i + 1).ToString().PadLeft(2, '0') + @" = @Aktywne" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,Nazwa" + (i + 1).ToString().PadLeft(2, '0') + @" = @Nazwa" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,Opis" + (i + 1).ToString().PadLeft(2, '0') + @" = @Opis" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,Kolejnosc" + (i + 1).ToString().PadLeft(2, '0') + @" = @Kolejnosc" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,Rodzaj" + (i + 1).ToString().PadLeft(2, '0') + @" = @Rodzaj" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,Format" + (i + 1).ToString().PadLeft(2, '0') + @" = @Format" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,Parametr" + (i + 1).ToString().PadLeft(2, '0') + @" = @Parametr" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,Parametr2_" + (i + 1).ToString().PadLeft(2, '0') + @" = @Parametr2_" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,Widocznosc" + (i + 1).ToString().PadLeft(2, '0') + @" = @Widocznosc" + (i + 1).ToString().PadLeft(2, '0') + @"
                                  ,Grupa" + (i + 1).ToString().PadLeft(2, '0') + @" = @Grupa" + (i + 1).ToString().PadLeft(2, '0') + @"" + Environment.NewLine;
                        parametry.Add(new SqlParameter("@Aktywne" + (i + 1).ToString().PadLeft(2, '0'), this.Pola[i].Aktywne));
                        parametry.Add(new SqlParameter("@Nazwa" + (i + 1).ToString().PadLeft(2, '0'), this.Pola[i].Nazwa.NaString()));
                        parametry.Add(new SqlParameter("@Opis" + (i + 1).ToString().PadLeft(2, '0'), this.Pola[i].Opis.NaString()));
                        parametry.Add(new SqlParameter("@Kolejnosc" + (i + 1).ToString().PadLeft(2, '0'), this.Pola[i].Kolejnosc));
                        parametry.Add(new SqlParameter("@Rodzaj" + (i + 1).ToString().PadLeft(2, '0'), (int)this.Pola[i].Rodzaj));
                        parametry.Add(new SqlParameter("@Format" + (i + 1).ToString().PadLeft(2, '0'), this.Pola[i].Format.NaString()));
                        parametry.Add(new SqlParameter("@Parametr" + (i + 1).ToString().PadLeft(2, '0'), this.Pola[i].Parametr.NaString()));
                        // As in the insert path, Parametr2 is regenerated from the parsed
                        // parameters before it is bound.
                        this.Pola[i].Parametr2 = this.Pola[i].ZwrocParametry();
                        parametry.Add(new SqlParameter("@Parametr2_" + (i + 1).ToString().PadLeft(2, '0'), this.Pola[i].Parametr2.NaString()));
                        parametry.Add(new SqlParameter("@Widocznosc" + (i + 1).ToString().PadLeft(2, '0'), (int)this.Pola[i].Widocznosc));
                        parametry.Add(new SqlParameter("@Grupa" + (i + 1).ToString().PadLeft(2, '0'), this.Pola[i].Grupa.NaString()));
                    }

                    var odpowiedz = new adBaza.Odpowiedz();
                    // The WHERE clause limits the update to the row with this Id. No rows are
                    // inserted on this path.
                    if (((_bazaProdukcji != null) ? _bazaProdukcji : bazaProdukcji).Baza.Transakcja(new adBaza.Zapytanie[] { new adBaza.Zapytanie("UPDATE _produkcjaGT_PolaWlasne " + @"
                                SET TypObiektu = @TypObiektu" + @"
" + @"
                                  " + sql_pole + @"
                                WHERE Id = @Id", (new SqlParameter[] { new SqlParameter("@Id", Id), new SqlParameter("@TypObiektu", (int)TypObiektu) }).Union(parametry).ToArray(), false, false) }, System.Data.IsolationLevel.Serializable, "Produkcja", odpowiedz))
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
                catch { return false; }
            }
        }

        /// <summary>
        /// Loads one record by primary key. It returns true only when the query gives exactly one
        /// row. No row, a null table or an exception set encja to null and return false.
        /// </summary>
        public static Boolean Wczytaj(out PolaWlasne encja, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                // The DataTable is disposed when the block ends. The built entity keeps only
                // copied values read through the extension conversions.
                using (var dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PolaWlasne
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    if (dt != null)
                    {
                        // With Id as the key, more than one row is not expected. The exactly-one
                        // test still treats zero rows, or several rows, as not found.
                        if (dt.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry, "");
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
        /// Loads every row in table order as the server returns it. An empty table gives true and
        /// an empty array. Only a null result or an exception gives false and null.
        /// </summary>
        public static Boolean Wczytaj_Wszystkie(out PolaWlasne[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            try
            {
                using (var dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PolaWlasne", (SqlParameter[])null, 10))
                {
                    if (dt != null)
                    {
                        var result = new System.Collections.Generic.List<PolaWlasne>();
                        // Each row gets its own instance sharing the same database handles, built
                        // exactly as a single load would build it.
                        foreach (DataRow dr in dt.Rows)
                        {
                            var encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            result.Add(encja);
                        }
                        encje = result.ToArray();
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
        /// Finds the record for one object type by matching TypObiektu against the enum's integer
        /// value.
        /// </summary>
        public static Boolean Wczytaj_WgTypObiekt(out PolaWlasne encja, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, TypObiektuEncji typ)
        {
            try
            {
                using (var dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PolaWlasne
                        WHERE TypObiektu = @TypObiektu", new SqlParameter[] { new SqlParameter("@TypObiektu", (int)typ) }, 10))
                {
                    if (dt != null)
                    {
                        // If several rows share the type, the result is false and null, the same
                        // as when none is found. Callers cannot tell those two cases apart from
                        // the return value.
                        if (dt.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry, "");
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
        /// Runs a CREATE TABLE statement inside a serializable transaction on the given connection.
        /// It returns true when Transakcja reports success. Any exception, for example one raised
        /// by a failing statement, is caught and returns false.
        /// </summary>
        public static Boolean Kreacja(adBaza.MSSQL SQL)
        {
            try
            {
                var odpowiedz = new adBaza.Odpowiedz();
                // Defines Id as an identity primary key, starting at 1 with step 1, plus
                // TypObiektu. It then adds the columns Aktywne, Nazwa, Opis, Kolejnosc, Rodzaj and
                // Format for suffixes 01 through 10. The bit and int columns are NOT NULL, and the
                // text columns allow NULL.
                if (SQL.Transakcja(new adBaza.Zapytanie[] { new adBaza.Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_PolaWlasne](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [TypObiektu] [int] NOT NULL,

                            [Aktywne01] [bit] NOT NULL,
	                        [Nazwa01] [nvarchar](max) NULL,
	                        [Opis01] [nvarchar](max) NULL,
                            [Kolejnosc01] [int] NOT NULL,
                            [Rodzaj01] [int] NOT NULL,
	                        [Format01] [nvarchar](max) NULL,

                            [Aktywne02] [bit] NOT NULL,
	                        [Nazwa02] [nvarchar](max) NULL,
	                        [Opis02] [nvarchar](max) NULL,
                            [Kolejnosc02] [int] NOT NULL,
                            [Rodzaj02] [int] NOT NULL,
	                        [Format02] [nvarchar](max) NULL,

                            [Aktywne03] [bit] NOT NULL,
	                        [Nazwa03] [nvarchar](max) NULL,
	                        [Opis03] [nvarchar](max) NULL,
                            [Kolejnosc03] [int] NOT NULL,
                            [Rodzaj03] [int] NOT NULL,
	                        [Format03] [nvarchar](max) NULL,

                            [Aktywne04] [bit] NOT NULL,
	                        [Nazwa04] [nvarchar](max) NULL,
	                        [Opis04] [nvarchar](max) NULL,
                            [Kolejnosc04] [int] NOT NULL,
                            [Rodzaj04] [int] NOT NULL,
	                        [Format04] [nvarchar](max) NULL,

                            [Aktywne05] [bit] NOT NULL,
	                        [Nazwa05] [nvarchar](max) NULL,
	                        [Opis05] [nvarchar](max) NULL,
                            [Kolejnosc05] [int] NOT NULL,
                            [Rodzaj05] [int] NOT NULL,
	                        [Format05] [nvarchar](max) NULL,

                            [Aktywne06] [bit] NOT NULL,
	                        [Nazwa06] [nvarchar](max) NULL,
	                        [Opis06] [nvarchar](max) NULL,
                            [Kolejnosc06] [int] NOT NULL,
                            [Rodzaj06] [int] NOT NULL,
	                        [Format06] [nvarchar](max) NULL,

                            [Aktywne07] [bit] NOT NULL,
	                        [Nazwa07] [nvarchar](max) NULL,
	                        [Opis07] [nvarchar](max) NULL,
                            [Kolejnosc07] [int] NOT NULL,
                            [Rodzaj07] [int] NOT NULL,
	                        [Format07] [nvarchar](max) NULL,

                            [Aktywne08] [bit] NOT NULL,
	                        [Nazwa08] [nvarchar](max) NULL,
	                        [Opis08] [nvarchar](max) NULL,
                            [Kolejnosc08] [int] NOT NULL,
                            [Rodzaj08] [int] NOT NULL,
	                        [Format08] [nvarchar](max) NULL,

                            [Aktywne09] [bit] NOT NULL,
	                        [Nazwa09] [nvarchar](max) NULL,
	                        [Opis09] [nvarchar](max) NULL,
                            [Kolejnosc09] [int] NOT NULL,
                            [Rodzaj09] [int] NOT NULL,
	                        [Format09] [nvarchar](max) NULL,

                            [Aktywne10] [bit] NOT NULL,
	                        [Nazwa10] [nvarchar](max) NULL,
	                        [Opis10] [nvarchar](max) NULL,
                            [Kolejnosc10] [int] NOT NULL,
                            [Rodzaj10] [int] NOT NULL,
	                        [Format10] [nvarchar](max) NULL,

                            CONSTRAINT [PK_dbo._produkcjaGT_PolaWlasne] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]", new SqlParameter[0], false, false) }, System.Data.IsolationLevel.Serializable, "Produkcja", odpowiedz))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch { return false; }
        }
    }
}

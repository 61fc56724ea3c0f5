/*
 * Stores and restores a user's grid column layout (visibility, order, width percentage and
 * sorting) as rows of a SQL Server table whose name starts with KontrolkiADVv2.PrefixTabelBazy.
 * EncjaZRow turns a DataRow into an object and every reader builds its results through it. Zapisz
 * inserts or updates one row depending on whether Id is 0. ZapiszUkladGrida ties these together:
 * it loads the stored layout for the current user, form and grid, reuses the stored Ids when the
 * column set matches, otherwise deletes the old rows, and then saves each column. Kreacja creates
 * the table, so it must run before any other query against it.
 */
using adBaza;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DevExpress.XtraGrid;

namespace adKontrolkiADVv2
{
    /// <summary>
    /// One object is one column of one grid on one form for one user, so a whole grid layout is an
    /// array of these objects.
    /// </summary>
    public class UkladTabeli
    {
        #region Definicja obiektu
        private MSSQL _SQL;
        public UkladTabeli(MSSQL SQL)
        {
            _SQL = SQL;
        }
        /// <summary>
        /// 0 means the row is not stored yet. Zapisz inserts when Id is 0 and updates otherwise.
        /// The IDENTITY(1,1) column created in Kreacja never gives out 0.
        /// </summary>
        public int Id { get; set; }
        public string FormName { get; set; }
        public string GridName { get; set; }
        public string ColumnName { get; set; }

        public int Uzytkownik_Id { get; set; }
        public bool Visible { get; set; }
        public int VisibleIndex { get; set; }
        /// <summary>
        /// Column width as a percentage, kept in the table as decimal(16,4), so at most four
        /// decimal places survive a round trip.
        /// </summary>
        public decimal WidthProcent { get; set; }

        /// <summary>
        /// The table column defaults to -1 when an insert omits it. Zapisz always sends a value.
        /// </summary>
        public int SortIndex { get; set; }
        /// <summary>
        /// Stored as an int and cast back in EncjaZRow, so the database value must stay within this
        /// enum's range.
        /// </summary>
        public ColumnSortMode SortMode { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }

        /// <summary>
        /// Maps one row to an object. The prefix is put in front of every column name, so the same
        /// mapping can read rows whose columns carry a prefix, for example "u.Id" when prefix is
        /// "u.". Every column must be present, or the indexer throws. The int values are cast to
        /// the sort enums without a range check.
        /// </summary>
        private static UkladTabeli EncjaZRow(DataRow dr, MSSQL SQL, string prefix = "")
        {
            return new UkladTabeli(SQL)
            {
                _SQL = SQL,
                Id = dr[prefix + "Id"].NaInt(),
                FormName = dr[prefix + "FormName"].NaString(),
                GridName = dr[prefix + "GridName"].NaString(),
                ColumnName = dr[prefix + "ColumnName"].NaString(),
                Uzytkownik_Id = dr[prefix + "Uzytkownik_Id"].NaInt(),
                Visible = dr[prefix + "Visible"].NaBoolean(),
                VisibleIndex = dr[prefix + "VisibleIndex"].NaInt(),
                WidthProcent = dr[prefix + "WidthProcent"].NaDecimal(),
                SortIndex = dr[prefix + "SortIndex"].NaInt(),
                SortMode = (ColumnSortMode)dr[prefix + "SortMode"].NaInt(),
                SortOrder = (DevExpress.Data.ColumnSortOrder)dr[prefix + "SortOrder"].NaInt()
            };
        }
        #endregion
        /// <summary>
        /// Saves a full layout for one grid. The form and grid are taken from nowy_uklad[0], so
        /// every element is expected to share them. An empty array throws on that index, and the
        /// catch turns it into false. Each delete and each save runs as its own call, so a false
        /// return can leave earlier deletes or saves already applied.
        /// </summary>
        public static bool ZapiszUkladGrida(UkladTabeli[] nowy_uklad)
        {
            try
            {
                UkladTabeli[] bazowy_ukald;
                // Loads the stored layout of the logged-in user (KontrolkiADVv2.Uzytkownik_Id)
                // from the program database, not of the user set on the elements.
                if (Wczytaj_WgIdUzytkownika(out bazowy_ukald, KontrolkiADVv2.BazaProgramu, KontrolkiADVv2.Uzytkownik_Id, nowy_uklad[0].FormName, nowy_uklad[0].GridName))
                {
                    //weź tylko z bieżącego ekranu i grida
                    bazowy_ukald = bazowy_ukald.Where(u => u.FormName == nowy_uklad[0].FormName && u.GridName == nowy_uklad[0].GridName).ToArray();

                    //sprawdź czy do trzeba ustawiać id dla nowego układu
                    bool ustaw_id = true;
                    //sprawdź czy wszystkie kolumny istnieją w bazowym układzie
                    if (bazowy_ukald.Count() == nowy_uklad.Count())
                    {
                        foreach (var u_br in nowy_uklad)
                        {
                            // Ids are reused only when the counts match and every new column name
                            // occurs exactly once in the stored layout. Example: stored A=5, B=6,
                            // C=7 and new A, B, C match, so the Ids are copied. New A, B, D give a
                            // count of 0 for D. Stored A, A, B give a count of 2 for A. Either
                            // case sets ustaw_id to false.
                            if (bazowy_ukald.Count(u => u.ColumnName == u_br.ColumnName) != 1)
                            {
                                ustaw_id = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        ustaw_id = false;
                    }

                    //UWAGA kasowana wszystkie kolumny jeżeli coś w nich nie pasuje
                    //usuń bazowy układ
                    if (!ustaw_id)
                    {
                        // On a mismatch, every stored row of this grid is deleted. The first
                        // failed delete stops the method with false.
                        foreach (var r in bazowy_ukald)
                        {
                            if (!Usun(KontrolkiADVv2.BazaProgramu, r.Id))
                            {
                                // Rows deleted before this point stay deleted.
                                return false;
                            }
                        }
                    }
                    else
                    {
                        foreach (var br in nowy_uklad)
                        {
                            // Single cannot fail here because the check above proved each name
                            // occurs exactly once. Copying the stored Id makes Zapisz update the
                            // row instead of inserting it.
                            br.Id = bazowy_ukald.Single(u => u.ColumnName == br.ColumnName).Id;
                        }
                    }
                    //zapisz nowy układ tabeli
                    foreach (var gr in nowy_uklad)
                    {
                        // Elements whose Id is still 0 are inserted and receive their new Id. The
                        // others are updated in place.
                        if (!gr.Zapisz(KontrolkiADVv2.BazaProgramu, true))
                        {
                            return false;
                        }
                    }
                    return true;
                }
                // Reached when the stored layout cannot be read, for example when BazaProgramu is
                // null. Nothing is deleted or saved in that case.
                return false;
            }
            catch
            {
                // Any exception becomes false, which includes the empty-array case and a failing
                // Single.
                return false;
            }
        }

        /// <summary>
        /// Writes this object as a single row in a serializable transaction. Every exception and
        /// every failed transaction gives false. zapis_kaskadowy does not change what is written.
        /// </summary>
        public bool Zapisz(MSSQL SQL, bool zapis_kaskadowy)
        {
            if (Id == 0)
            {//insert
                try
                {
                    Odpowiedz odp_zapytanie = new Odpowiedz();
                    // Only the table name is concatenated into the SQL text. All values go in as
                    // parameters.
                    string zapytanie = @"INSERT INTO " + KontrolkiADVv2.PrefixTabelBazy + @"_UkladTabeli (
                                    FormName
                                    ,GridName
                                    ,ColumnName
                                    ,Uzytkownik_Id
                                    ,Visible
                                    ,VisibleIndex
                                    ,WidthProcent
                                    ,SortIndex
                                    ,SortMode
                                    ,SortOrder
                            ) VALUES (
                                    @FormName
                                    ,@GridName
                                    ,@ColumnName
                                    ,@Uzytkownik_Id
                                    ,@Visible
                                    ,@VisibleIndex
                                    ,@WidthProcent
                                    ,@SortIndex
                                    ,@SortMode
                                    ,@SortOrder
                            )";

                    // The last Zapytanie flag is true only for this insert, and after success the
                    // new key is read from odp_zapytanie.id.
                    if (SQL.Transakcja(new Zapytanie[]
                    {
                        new Zapytanie(zapytanie, new SqlParameter[]
                        {
                            new SqlParameter("@FormName", FormName),
                            new SqlParameter("@GridName", GridName),
                            new SqlParameter("@ColumnName", ColumnName),
                            new SqlParameter("@Uzytkownik_Id", Uzytkownik_Id),
                            new SqlParameter("@Visible", Visible),
                            new SqlParameter("@VisibleIndex", VisibleIndex),
                            new SqlParameter("@WidthProcent", WidthProcent),
                            new SqlParameter("@SortIndex", SortIndex),
                            new SqlParameter("@SortMode", (int)SortMode),
                            new SqlParameter("@SortOrder", (int)SortOrder)
                        }, false, true)
                    }, System.Data.IsolationLevel.Serializable, KontrolkiADVv2.NazwaAplikacji, odp_zapytanie))
                    {
                        // Updates the object's Id, so a later Zapisz on the same object issues an
                        // UPDATE instead of a second INSERT.
                        this.Id = odp_zapytanie.id;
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
            {//update
                try
                {
                    Odpowiedz odp_zapytanie = new Odpowiedz();
                    // Rewrites every column of the row, including FormName, GridName and
                    // Uzytkownik_Id, so changing those properties moves the row to another grid or
                    // user. If no row has this Id, nothing is changed.
                    string zapytanie = @"UPDATE " + KontrolkiADVv2.PrefixTabelBazy + @"_UkladTabeli 
                                SET FormName = @FormName
                                    ,GridName = @GridName
                                    ,ColumnName = @ColumnName
                                    ,Uzytkownik_Id = @Uzytkownik_Id
                                    ,Visible = @Visible
                                    ,VisibleIndex = @VisibleIndex
                                    ,WidthProcent = @WidthProcent
                                    ,SortIndex = @SortIndex
                                    ,SortMode = @SortMode
                                    ,SortOrder = @SortOrder
                                WHERE Id = @Id";
                    if (SQL.Transakcja(new Zapytanie[]
                    {
                        new Zapytanie(zapytanie, new SqlParameter[]
                        {
                            new SqlParameter("@Id", Id),
                            new SqlParameter("@FormName", FormName),
                            new SqlParameter("@GridName", GridName),
                            new SqlParameter("@ColumnName", ColumnName),
                            new SqlParameter("@Uzytkownik_Id", Uzytkownik_Id),
                            new SqlParameter("@Visible", Visible),
                            new SqlParameter("@VisibleIndex", VisibleIndex),
                            new SqlParameter("@WidthProcent", WidthProcent),
                            new SqlParameter("@SortIndex", SortIndex),
                            new SqlParameter("@SortMode", (int)SortMode),
                            new SqlParameter("@SortOrder", (int)SortOrder)
                        }, false, false)
                    }, System.Data.IsolationLevel.Serializable, KontrolkiADVv2.NazwaAplikacji, odp_zapytanie))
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
        /// Reads one row by primary key. It succeeds only when exactly one row comes back.
        /// Otherwise encja is null and the result is false. wczytywanie_kaskadowe does not change
        /// what is read.
        /// </summary>
        public static bool Wczytaj(out UkladTabeli encja, MSSQL SQL, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (var dr = SQL.Zapytanie(@"
                        SELECT *
                        FROM " + KontrolkiADVv2.PrefixTabelBazy + @"_UkladTabeli
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    if (dr != null)
                    {
                        // Zero rows (unknown Id) and several rows are both treated as a failure.
                        if (dr.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dr.Rows[0], SQL); ;
                            return true;
                        }
                        else
                        {
                            encja = null; return false;
                        }
                    }
                    else
                    {
                        encja = null; return false;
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
        /// Reads every layout row of every user, form and grid without any filter.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out UkladTabeli[] encje, MSSQL SQL)
        {
            try  
            {
                using (DataTable dr = SQL.Zapytanie(@"
                        SELECT *
                        FROM " + KontrolkiADVv2.PrefixTabelBazy + "_UkladTabeli", null, 10))
                {
                    if (dr != null)
                    {
                        List<UkladTabeli> enc = new List<UkladTabeli>();
                        foreach (DataRow d in dr.Rows)
                        {
                            UkladTabeli c = EncjaZRow(d, SQL);
                            enc.Add(c);
                        }
                        // An empty table gives true with an empty array. Only a null result or an
                        // exception gives false and null.
                        encje = enc.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch (Exception zz)
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Reads the layout rows of one user for one form and grid. A null SQL returns false before
        /// any query runs, which is the path ZapiszUkladGrida relies on when the database is not
        /// set.
        /// </summary>
        public static bool Wczytaj_WgIdUzytkownika(out UkladTabeli[] encje, MSSQL SQL, int id_uzytkownika, string formName, string gridName)
        {
            try
            {
                if (SQL != null)
                {
                    using (DataTable dr = SQL.Zapytanie(@"
                        SELECT *
                        FROM " + KontrolkiADVv2.PrefixTabelBazy + @"_UkladTabeli
                        WHERE Uzytkownik_Id = @Uzytkownik_Id
                            AND FormName = @FormName
                            AND GridName = @GridName",
                            new SqlParameter[] {
                                    new SqlParameter("@Uzytkownik_Id", id_uzytkownika),
                                    new SqlParameter("@FormName", formName),
                                    new SqlParameter("@GridName", gridName)
                            }, 10))
                    {
                        if (dr != null)
                        {
                            // No matching rows still gives true with an empty array.
                            // ZapiszUkladGrida then sees a count mismatch unless nowy_uklad is
                            // empty too.
                            List<UkladTabeli> enc = new List<UkladTabeli>();
                            foreach (DataRow d in dr.Rows)
                            {
                                UkladTabeli c = EncjaZRow(d, SQL);
                                enc.Add(c);
                            }
                            encje = enc.ToArray();
                            return true;
                        }
                        else
                        {
                            encje = null;
                            return false;
                        }
                    }
                }
                else
                {
                    encje = null;
                    return false;
                }
            }
            catch (Exception zz)
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Deletes one row by Id. Success is judged only by Zapytanie returning a non-null
        /// DataTable, so an Id that matches no row can still give true.
        /// </summary>
        public static bool Usun(MSSQL SQL, int id)
        {
            try
            {
                using (DataTable dt = SQL.Zapytanie(@"
                        DELETE FROM " + KontrolkiADVv2.PrefixTabelBazy + @"_UkladTabeli
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    if (dt != null)
                    {
                        return true;
                    }
                    else { return false; }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creates the layout table in the dbo schema. A second call fails because the table
        /// already exists, and that comes back as false through either the Transakcja result or the
        /// catch.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz odp_zapytanie = new Odpowiedz();
                // IDENTITY(1,1) starts the keys at 1, which keeps 0 free as the "not stored yet"
                // marker used by Zapisz. The three sort columns have defaults.
                string zapytanie =
                        "CREATE TABLE [dbo].[" + KontrolkiADVv2.PrefixTabelBazy + @"_UkladTabeli](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [FormName] [nvarchar](max) NULL,
                            [GridName] [nvarchar](max) NULL,
                            [ColumnName] [nvarchar](max) NULL,

	                        [Uzytkownik_Id] [int] NOT NULL,
	                        [Visible] [bit] NOT NULL,
	                        [VisibleIndex] [int] NOT NULL,
                            [WidthProcent] [decimal](16, 4) NOT NULL,

                            [SortIndex] int NOT NULL DEFAULT(-1),
                            [SortMode] int NOT NULL DEFAULT(0),
                            [SortOrder] int NOT NULL DEFAULT(0),

                            CONSTRAINT [PK_dbo." + KontrolkiADVv2.PrefixTabelBazy + @"_UkladTabeli] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]";

                // The DDL runs through the same transactional path as the writes and passes no
                // parameters.
                if (SQL.Transakcja(new Zapytanie[1]
                {
                        new Zapytanie(zapytanie, new List<SqlParameter>().ToArray(), false, false)
                }, System.Data.IsolationLevel.Serializable, KontrolkiADVv2.PrefixTabelBazy, odp_zapytanie))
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
        /// Object.ToString yields the full type name, so the result looks like "Id:5 -
        /// adKontrolkiADVv2.UkladTabeli".
        /// </summary>
        public override string ToString()
        {
            return "Id:" + this.Id.ToString() + " - " + base.ToString();
        }
    }
}

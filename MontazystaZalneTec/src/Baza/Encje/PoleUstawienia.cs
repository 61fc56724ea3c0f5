/*
 * Maps rows of the _montazystaGT_PoleUstawienia settings table (name, value, user) to objects, and
 * saves them back. The static loaders run a query through BazaSQL.Zapytanie and turn each row into
 * an object with EncjaZRow. Each object keeps the database handle it was loaded or built with, so
 * Zapisz can later write it back without being given one. Zapisz inserts when Id is 0 and updates
 * otherwise. The name loaders keep the lowest-Id row among duplicates and delete the rest for that
 * user. Kreacja creates the table, and every method reports failure through its Boolean result
 * rather than by throwing.
 */
namespace MontazystaZalneTec.Baza.Encje
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;

    using adBaza;
    using tordeTo;

    using adWspolne;


    /// <summary>
    /// Keeps this type out of the COM type library exported from the assembly.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class PoleUstawienia
    {
        /// <summary>
        /// Fallback handle for Zapisz when no handle is passed; EncjaZRow gives every loaded entity
        /// the handle of the loader that read it.
        /// </summary>
        IBazaERP bazaMagazyn;

        /// <summary>
        /// Does not touch the database; Id starts at 0, so a new object is inserted on its first
        /// Zapisz.
        /// </summary>
        public PoleUstawienia(IBazaERP _bazaMagazyn)
        {
            this.bazaMagazyn = _bazaMagazyn;
        }

        #region KOLUMNY
        /// <summary>
        /// The database assigns this on insert; 0 marks an object not yet saved.
        /// </summary>
        public Int32 Id { get; set; }
        public String Nazwa { get; set; }
        public String Wartosc { get; set; }
        /// <summary>
        /// The column allows NULL in Kreacja's table definition, so reading it depends on NaInt's
        /// conversion of a database null.
        /// </summary>
        public Int32 Uzytkownik_Id { get; set; }
        #endregion


        /// <summary>
        /// Column names are prefix plus the property name, so a row from a join can be read with a
        /// prefixed alias.
        /// </summary>
        private static PoleUstawienia EncjaZRow(DataRow dr, IBazaERP bazaMagazyn, String prefix = "")
        {
            // A row without one of the four prefixed columns makes the DataRow indexer throw; the
            // public loaders catch that and return false.
            return new PoleUstawienia(bazaMagazyn)
            {
                Id = dr[prefix + "Id"].NaInt()
                ,
                Nazwa = dr[prefix + "Nazwa"].NaString()
                ,
                Wartosc = dr[prefix + "Wartosc"].NaString()
                ,
                Uzytkownik_Id = dr[prefix + "Uzytkownik_Id"].NaInt()
            };
        }

        /// <summary>
        /// A non-null _bazaMagazyn overrides the stored handle for this call only; the stored field
        /// is not replaced.
        /// </summary>
        public Boolean Zapisz(IBazaERP _bazaMagazyn = null, Boolean zapis_kaskadowy = false)
        {
            // Failure of the transaction or any exception gives false; callers must check the
            // result, as nothing is thrown.
            if (Id == 0)
            {
                try
                {
                    // The insert query is built with its last flag true (the update uses false),
                    // and only this branch reads o.id after the transaction.
                    Odpowiedz o = new Odpowiedz();
                    // The single statement runs in a Serializable transaction labelled
                    // "Montazysta"; a false result from Transakcja is passed straight back.
                    if ((_bazaMagazyn ?? bazaMagazyn).BazaSQL.Transakcja(new Zapytanie[] { new Zapytanie(@"INSERT INTO _montazystaGT_PoleUstawienia (
                                    Nazwa
                                    ,Wartosc
                                    ,Uzytkownik_Id
                            ) VALUES (
                                    @Nazwa
                                    ,@Wartosc
                                    ,@Uzytkownik_Id
                            )",
                        new SqlParameter[] { new SqlParameter("@Nazwa", Nazwa), new SqlParameter("@Wartosc", Wartosc), new SqlParameter("@Uzytkownik_Id", Uzytkownik_Id) }, false, true
                        ) }, IsolationLevel.Serializable, "Montazysta", o))
                    {
                        // Without this, a second Zapisz call would insert a duplicate row instead
                        // of updating it.
                        this.Id = o.id;
                        // Both branches return true, so zapis_kaskadowy never changes the result.
                        if (zapis_kaskadowy)
                        {
                            return true;
                        }
                        return true;
                    }
                    else
                        return false;
                }
                catch
                {
                    // Id is still 0 here, so calling Zapisz again attempts a fresh insert.
                    return false;
                }
            }
            else
            {
                try
                {
                    // o is passed to the transaction but never read on the update path.
                    Odpowiedz o = new Odpowiedz();
                    // Every column including Nazwa is overwritten, so the entity must hold its
                    // current values before saving.
                    if ((_bazaMagazyn ?? bazaMagazyn).BazaSQL.Transakcja(new Zapytanie[] { new Zapytanie(@"UPDATE _montazystaGT_PoleUstawienia 
                                SET Nazwa = @Nazwa
                                    ,Wartosc = @Wartosc
                                    ,Uzytkownik_Id = @Uzytkownik_Id
                                WHERE Id = @Id",
                        new SqlParameter[] { new SqlParameter("@Id", Id), new SqlParameter("@Nazwa", Nazwa), new SqlParameter("@Wartosc", Wartosc), new SqlParameter("@Uzytkownik_Id", Uzytkownik_Id) }, false, false
                        ) }, IsolationLevel.Serializable, "Montazysta", o))
                    {
                        if (zapis_kaskadowy)
                        {
                            return true;
                        }
                        return true;
                    }
                    else
                        return false;
                }
                catch
                {
                    return false;
                }
            }
        }


        /// <summary>
        /// Loads by primary key with an unprefixed row; encja is assigned on every path, null
        /// whenever false is returned.
        /// </summary>
        public static Boolean Wczytaj(out PoleUstawienia encja, IBazaERP bazaMagazyn, Int32 id, Boolean wczytywanie_kaskadowe)
        {
            try
            {
                // The table is disposed when the using block ends, after EncjaZRow has copied its
                // values, so the returned entity holds no reference to it.
                using (DataTable dt = bazaMagazyn.BazaSQL.Zapytanie(
                    @"
                        SELECT *
                        FROM _montazystaGT_PoleUstawienia
                        WHERE Id = @id",
                    new SqlParameter[] { new SqlParameter("@id", id) }, 10
                    ))
                {
                    // A null table is treated as a failed query and gives null and false, like a
                    // missing row.
                    if (dt != null)
                    {
                        // Exactly one row is required; zero or several rows for an Id give null
                        // and false.
                        if (dt.Rows.Count == 1)
                        {
                            encja = PoleUstawienia.EncjaZRow(dt.Rows[0], bazaMagazyn);
                            // Both branches return true, so wczytywanie_kaskadowe never changes
                            // the result.
                            if (wczytywanie_kaskadowe)
                            {
                                return true;
                            }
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
                // Any exception, including a failed connection or a missing column, ends here with
                // null and false.
                encja = null;
                return false;
            }
        }

        /// <summary>
        /// An empty table gives an empty array and true; only a null table or an exception gives
        /// null and false.
        /// </summary>
        public static Boolean Wczytaj_Wszystkie(out PoleUstawienia[] encje, IBazaERP bazaMagazyn)
        {
            try
            {
                using (DataTable dt = bazaMagazyn.BazaSQL.Zapytanie(
                    @"
                        SELECT *
                        FROM _montazystaGT_PoleUstawienia",
                    null, 10
                    ))
                {
                    if (dt != null)
                    {
                        // Rows are added in the order the query returns them; without ORDER BY
                        // that order is not fixed.
                        List<PoleUstawienia> ret = new List<PoleUstawienia>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Every entity receives the same handle, so each can be saved back
                            // through it.
                            PoleUstawienia nowy = PoleUstawienia.EncjaZRow(dr, bazaMagazyn);
                            ret.Add(nowy);
                        }
                        encje = ret.ToArray();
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
        /// Looks the name up across all users; Uzytkownik_Id is not filtered here.
        /// </summary>
        public static Boolean WczytajWgNazwa(out PoleUstawienia encja, IBazaERP bazaMagazyn, String nazwa)
        {
            try
            {
                // ORDER BY Id makes row 0 the oldest entry, which is the one kept when duplicates
                // exist.
                using (DataTable dt = bazaMagazyn.BazaSQL.Zapytanie(
                    @"
                        SELECT *
                        FROM _montazystaGT_PoleUstawienia
                        WHERE Nazwa = @nazwa
                        ORDER BY Id",
                    new SqlParameter[] { new SqlParameter("@nazwa", nazwa) }, 10
                    ))
                {
                    if (dt != null)
                    {
                        // A single match is returned as is, and no delete is run.
                        if (dt.Rows.Count == 1)
                        {
                            encja = PoleUstawienia.EncjaZRow(dt.Rows[0], bazaMagazyn);
                            return true;
                        }
                        else if (dt.Rows.Count > 1)
                        {
                            // Example: rows with Id 3 and 7 for user 0 and Id 9 for user 5 all
                            // named alike; Id 3 is kept, the delete removes 7 and leaves 9.
                            encja = PoleUstawienia.EncjaZRow(dt.Rows[0], bazaMagazyn);
                            // This delete is limited to the kept row's Uzytkownik_Id, so the same
                            // name saved for other users is left untouched.
                            using (DataTable dt_del = bazaMagazyn.BazaSQL.Zapytanie(
                                @"
                                    DELETE FROM _montazystaGT_PoleUstawienia
                                    WHERE Nazwa = @nazwa AND Uzytkownik_Id = @Uzytkownik_Id AND Id <> @id",
                                new SqlParameter[] { new SqlParameter("@nazwa", nazwa), new SqlParameter("@Uzytkownik_Id", encja.Uzytkownik_Id), new SqlParameter("@id", encja.Id) }, 10
                                ))
                            { }
                            // The kept row is returned even if the delete fails inside the
                            // Zapytanie call.
                            return true;
                        }
                        else
                        {
                            // No match gives false; PrefixMontazu and PrefixDemontazu rely on this
                            // to create the setting with a default value.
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
        /// Same duplicate rule as WczytajWgNazwa, but both the lookup and the delete are limited to
        /// one user.
        /// </summary>
        public static Boolean WczytajWgNazwaUzytkownik(out PoleUstawienia encja, IBazaERP bazaMagazyn, String nazwa, Int32 uzytkownikId)
        {
            try
            {
                // Both name and user filter the lookup, so a row with the same name for another
                // user is never returned here.
                using (DataTable dt = bazaMagazyn.BazaSQL.Zapytanie(
                    @"
                        SELECT *
                        FROM _montazystaGT_PoleUstawienia
                        WHERE Nazwa = @nazwa AND Uzytkownik_Id = @Uzytkownik_Id
                        ORDER BY Id",
                    new SqlParameter[] { new SqlParameter("@nazwa", nazwa), new SqlParameter("@Uzytkownik_Id", uzytkownikId) }, 10
                    ))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            encja = PoleUstawienia.EncjaZRow(dt.Rows[0], bazaMagazyn);
                            return true;
                        }
                        else if (dt.Rows.Count > 1)
                        {
                            // Example: Ids 4 and 8 for this user and name; 4 is returned and 8 is
                            // deleted.
                            encja = PoleUstawienia.EncjaZRow(dt.Rows[0], bazaMagazyn);
                            // Rows with the same name for other users are left untouched.
                            using (DataTable dt_del = bazaMagazyn.BazaSQL.Zapytanie(
                                @"
                                    DELETE FROM _montazystaGT_PoleUstawienia
                                    WHERE Nazwa = @nazwa AND Uzytkownik_Id = @Uzytkownik_Id AND Id <> @id",
                                new SqlParameter[] { new SqlParameter("@nazwa", nazwa), new SqlParameter("@Uzytkownik_Id", uzytkownikId), new SqlParameter("@id", encja.Id) }, 10
                                ))
                            { }
                            // dt_del is never inspected, so the result does not show whether
                            // duplicates were removed.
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
        /// Returns false when the table cannot be created, including when it already exists, so a
        /// false result does not by itself mean the table is missing.
        /// </summary>
        public static Boolean Kreacja(MSSQL SQL)
        {
            // The statement has no existence check, so calling this on a database that already has
            // the table goes to the false result.
            try
            {
                Odpowiedz o = new Odpowiedz();
                // Id is IDENTITY(1,1), so under this definition a saved row never has Id 0, which
                // keeps Zapisz's Id == 0 test for a new row sound.
                if (SQL.Transakcja(new Zapytanie[] { new Zapytanie(
                    @"CREATE TABLE [dbo].[_montazystaGT_PoleUstawienia](
	                            [Id] [int] IDENTITY(1,1) NOT NULL,
	                            [Nazwa] [nvarchar](max) NULL,
	                            [Wartosc] [nvarchar](max) NULL,
                                [Uzytkownik_Id] [int] NULL,
                                CONSTRAINT [PK_dbo._montazystaGT_PoleUstawienia] PRIMARY KEY CLUSTERED 
                            (
	                            [Id] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]",
                    new SqlParameter[0], false, false
                    ) }, IsolationLevel.Serializable, "Montazysta", o))
                    return true;
                else
                    return false;
            }
            catch
            {
                // Exceptions from the transaction call are swallowed here, so the caller only sees
                // false.
                return false;
            }
        }
    }
}

/*
 * Stores saved grid filter layouts, one row per user, form and grid, in a SQL Server table named
 * KontrolkiADVv2.PrefixTabelBazy followed by _UkladFiltrow. Each instance mirrors one row: ten
 * text filters and five date-filter groups. ZapiszUkladFiltra is the save entry point. It reads
 * the current user's rows for the same form and grid, reuses the Id of a single match or deletes
 * every match, and then calls Zapisz, which inserts when Id is 0 and updates otherwise. Readers
 * turn each DataRow into an instance through EncjaZRow, and two of them upgrade an older table
 * through Migracja when a read fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using static adKontrolki.GridScheme.adFiltrDaty;
using static adWspolne.Extensions;


namespace adKontrolkiADVv2
{
    /// <summary>
    /// Instances come either from callers through the constructor or from EncjaZRow building one
    /// per query row. Every database method below takes its own adBaza.MSSQL argument instead of
    /// reading _SQL.
    /// </summary>
    public class UkladFiltrow
    {
        private adBaza.MSSQL _SQL;

        public UkladFiltrow(adBaza.MSSQL SQL)
        {
            this._SQL = SQL;
        }

        /// <summary>
        /// Zero means the row is not stored yet. Zapisz inserts when Id is 0 and then sets it from
        /// the database. The table's IDENTITY(1,1) key starts at 1, so a stored row never has Id 0.
        /// </summary>
        public int Id { get; set; }
        public string FormName { get; set; }
        public string GridName { get; set; }
        /// <summary>
        /// The column is NOT NULL. ZapiszUkladFiltra searches with KontrolkiADVv2.Uzytkownik_Id but
        /// writes this value, so the two must be equal for a later save to find and reuse the row.
        /// </summary>
        public int Uzytkownik_Id { get; set; }
        /// <summary>
        /// Ten free-text filter slots, each stored as nvarchar(max) NULL. Filtr6 to Filtr10 exist
        /// in the table only after Migracja has run.
        /// </summary>
        public string Filtr1 { get; set; }
        public string Filtr2 { get; set; }
        public string Filtr3 { get; set; }
        public string Filtr4 { get; set; }
        public string Filtr5 { get; set; }
        public string Filtr6 { get; set; }
        public string Filtr7 { get; set; }
        public string Filtr8 { get; set; }
        public string Filtr9 { get; set; }
        public string Filtr10 { get; set; }

        /// <summary>
        /// Five date-filter groups with the same four columns each: the adRodzajDaty kind, stored
        /// as its int value, two datetimes and an int. In the table the kind and both datetimes are
        /// NOT NULL and the last int may be NULL. Groups 4 and 5 are added by Migracja, which fills
        /// existing rows with 0, the current date-time and 1.
        /// </summary>
        public adRodzajDaty FiltrDaty1 { get; set; }
        public DateTime FiltrDaty1M1 { get; set; }
        public DateTime FiltrDaty1M2 { get; set; }
        public int FiltrDaty1Dzien { get; set; }

        public adRodzajDaty FiltrDaty2 { get; set; }
        public DateTime FiltrDaty2M1 { get; set; }
        public DateTime FiltrDaty2M2 { get; set; }
        public int FiltrDaty2Dzien { get; set; }

        public adRodzajDaty FiltrDaty3 { get; set; }
        public DateTime FiltrDaty3M1 { get; set; }
        public DateTime FiltrDaty3M2 { get; set; }
        public int FiltrDaty3Dzien { get; set; }

        public adRodzajDaty FiltrDaty4 { get; set; }
        public DateTime FiltrDaty4M1 { get; set; }
        public DateTime FiltrDaty4M2 { get; set; }
        public int FiltrDaty4Dzien { get; set; }

        public adRodzajDaty FiltrDaty5 { get; set; }
        public DateTime FiltrDaty5M1 { get; set; }
        public DateTime FiltrDaty5M2 { get; set; }
        public int FiltrDaty5Dzien { get; set; }

        // The adWspolne conversions are extension methods, which "using static" does not bring in
        // as plain calls.
        private static int NaInt(object o) { return o.NaInt(); }
        private static string NaString(object o) { return o.NaString(); }
        private static DateTime NaDate(object o) { return o.NaDate(); }

        /// <summary>
        /// Reads every column named prefix plus the property name, so prefix "A_" reads "A_Id",
        /// "A_Filtr1" and so on. Every caller in this class passes no prefix. A missing column
        /// makes the DataRow indexer throw ArgumentException, and the readers' catch blocks rely on
        /// that. For example, a table without Filtr6 fails right after Filtr5 is read. Kind values
        /// are cast from int without checking, so an int with no named adRodzajDaty member still
        /// becomes an enum value.
        /// </summary>
        private static UkladFiltrow EncjaZRow(DataRow dr, adBaza.MSSQL SQL, string prefix = "")
        {
            return new UkladFiltrow(SQL) 
            {
                _SQL = SQL,

                Id = NaInt(dr[prefix+"Id"]),
                FormName = NaString(dr[prefix+"FormName"]),
                GridName = NaString(dr[prefix+"GridName"]),
                Uzytkownik_Id = NaInt(dr[prefix+"Uzytkownik_Id"]),
                Filtr1 = NaString(dr[prefix+"Filtr1"]),
                Filtr2 = NaString(dr[prefix+"Filtr2"]),
                Filtr3 = NaString(dr[prefix+"Filtr3"]),
                Filtr4 = NaString(dr[prefix+"Filtr4"]),
                Filtr5 = NaString(dr[prefix+"Filtr5"]),
                Filtr6 = NaString(dr[prefix+"Filtr6"]),
                Filtr7 = NaString(dr[prefix+"Filtr7"]),
                Filtr8 = NaString(dr[prefix+"Filtr8"]),
                Filtr9 = NaString(dr[prefix+"Filtr9"]),
                Filtr10 = NaString(dr[prefix+"Filtr10"]),
                FiltrDaty1 = (adRodzajDaty)NaInt(dr[prefix+"FiltrDaty1"]),
                FiltrDaty1M1 = NaDate(dr[prefix+"FiltrDaty1M1"]),
                FiltrDaty1M2 = NaDate(dr[prefix+"FiltrDaty1M2"]),
                FiltrDaty1Dzien = NaInt(dr[prefix+"FiltrDaty1Dzien"]),

                FiltrDaty2 = (adRodzajDaty)NaInt(dr[prefix+"FiltrDaty2"]),
                FiltrDaty2M1 = NaDate(dr[prefix + "FiltrDaty2M1"]),
                FiltrDaty2M2 = NaDate(dr[prefix + "FiltrDaty2M2"]),
                FiltrDaty2Dzien = NaInt(dr[prefix+"FiltrDaty2Dzien"]),

                FiltrDaty3 = (adRodzajDaty)NaInt(dr[prefix+"FiltrDaty3"]),
                FiltrDaty3M1 = NaDate(dr[prefix + "FiltrDaty3M1"]),
                FiltrDaty3M2 = NaDate(dr[prefix + "FiltrDaty3M2"]),
                FiltrDaty3Dzien = NaInt(dr[prefix+"FiltrDaty3Dzien"]),

                FiltrDaty4 = (adRodzajDaty)NaInt(dr[prefix + "FiltrDaty4"]),
                FiltrDaty4M1 = NaDate(dr[prefix + "FiltrDaty4M1"]),
                FiltrDaty4M2 = NaDate(dr[prefix + "FiltrDaty4M2"]),
                FiltrDaty4Dzien = NaInt(dr[prefix + "FiltrDaty4Dzien"]),

                FiltrDaty5 = (adRodzajDaty)NaInt(dr[prefix + "FiltrDaty5"]),
                FiltrDaty5M1 = NaDate(dr[prefix + "FiltrDaty5M1"]),
                FiltrDaty5M2 = NaDate(dr[prefix + "FiltrDaty5M2"]),
                FiltrDaty5Dzien = NaInt(dr[prefix + "FiltrDaty5Dzien"]),
            };
        }

        /// <summary>
        /// Upserts the layout for the logged-in user. The lookup uses KontrolkiADVv2.BazaProgramu
        /// and KontrolkiADVv2.Uzytkownik_Id rather than values taken from nowy_uklad. Returns false
        /// if the lookup, any delete or the save fails, or if anything throws.
        /// </summary>
        public static bool ZapiszUkladFiltra(UkladFiltrow nowy_uklad)
        {
            try
            {
                UkladFiltrow[] uklady;
                if (!Wczytaj_WgIdUzytkownika(out uklady, KontrolkiADVv2.BazaProgramu, KontrolkiADVv2.Uzytkownik_Id, nowy_uklad.FormName, nowy_uklad.GridName))
                    return false;

                // C# == compares strings ordinally. This keeps only rows whose FormName and
                // GridName match exactly, even if the database comparison in the query was looser.
                uklady = uklady.Where(u => u.FormName == nowy_uklad.FormName && u.GridName == nowy_uklad.GridName).ToArray();

                bool UkladFiltraPoprawny = true;
                // Exactly one match means that row is overwritten. For example, a single row with
                // Id 42 gives nowy_uklad.Id = 42 and an UPDATE. Zero matches or several matches,
                // such as Ids 42 and 57, take the delete branch. That branch removes every match,
                // which is none when there are zero, and leaves nowy_uklad.Id as the caller set
                // it.
                if (uklady.Count() == 1)
                {
                    UkladFiltraPoprawny = true;
                }
                else
                {
                    UkladFiltraPoprawny = false;
                }

                if (!UkladFiltraPoprawny)
                {
                    // Each delete runs on its own, outside the save transaction. If one delete
                    // fails, the method returns false, but rows deleted before it stay deleted and
                    // no new row is written.
                    foreach (UkladFiltrow u in uklady)
                    {
                        if (!UkladFiltrow.Usun(KontrolkiADVv2.BazaProgramu, u.Id))
                            return false;
                    }
                }
                else
                {
                    // Copying the existing Id makes Zapisz take its UPDATE branch, so the user
                    // keeps one row per form and grid.
                    nowy_uklad.Id = uklady[0].Id;
                }

                // In the delete branch nowy_uklad.Id is still the caller's value. An Id of 0 gives
                // an INSERT, and a nonzero Id gives an UPDATE of that Id.
                if (!nowy_uklad.Zapisz(KontrolkiADVv2.BazaProgramu, true))
                    return false;

                return true;
            }
            catch
            {
                // Any exception, including a null nowy_uklad, comes back as false with no detail.
                return false;
            }
        }

        /// <summary>
        /// Picks INSERT or UPDATE from Id alone. Both run as a one-statement transaction at
        /// Serializable isolation. Each M1 and M2 DateTime goes to SqlParameter, which infers SQL
        /// datetime for a DateTime value. That type cannot hold values before 1753, so an instance
        /// whose dates were left at DateTime.MinValue cannot be saved, and the exception ends in
        /// the catch and false.
        /// </summary>
        public bool Zapisz(adBaza.MSSQL SQL, bool zapis_kaskadowy)
        {
            if (this.Id == 0)
            {
                try
                {
                    adBaza.Odpowiedz o = new adBaza.Odpowiedz();
                    // The enum kinds are cast to int to match the int columns. Only this INSERT
                    // passes true as the last Zapytanie argument, and the UPDATE passes false
                    // there.
                    if (SQL.Transakcja(new adBaza.Zapytanie[] 
                        {
                            new adBaza.Zapytanie(@"INSERT INTO "+KontrolkiADVv2.PrefixTabelBazy+@"_UkladFiltrow (
                                    FormName
                                    ,GridName
                                    ,Uzytkownik_Id
                                    ,Filtr1
                                    ,Filtr2
                                    ,Filtr3
                                    ,Filtr4
                                    ,Filtr5
                                    ,Filtr6
                                    ,Filtr7
                                    ,Filtr8
                                    ,Filtr9
                                    ,Filtr10
                                    ,FiltrDaty1
                                    ,FiltrDaty1M1
                                    ,FiltrDaty1M2
                                    ,FiltrDaty1Dzien
                                    ,FiltrDaty2
                                    ,FiltrDaty2M1
                                    ,FiltrDaty2M2
                                    ,FiltrDaty2Dzien
                                    ,FiltrDaty3
                                    ,FiltrDaty3M1
                                    ,FiltrDaty3M2
                                    ,FiltrDaty3Dzien
                                    ,FiltrDaty4
                                    ,FiltrDaty4M1
                                    ,FiltrDaty4M2
                                    ,FiltrDaty4Dzien
                                    ,FiltrDaty5
                                    ,FiltrDaty5M1
                                    ,FiltrDaty5M2
                                    ,FiltrDaty5Dzien
                            ) VALUES (
                                    @FormName
                                    ,@GridName
                                    ,@Uzytkownik_Id
                                    ,@Filtr1
                                    ,@Filtr2
                                    ,@Filtr3
                                    ,@Filtr4
                                    ,@Filtr5
                                    ,@Filtr6
                                    ,@Filtr7
                                    ,@Filtr8
                                    ,@Filtr9
                                    ,@Filtr10
                                    ,@FiltrDaty1
                                    ,@FiltrDaty1M1
                                    ,@FiltrDaty1M2
                                    ,@FiltrDaty1Dzien
                                    ,@FiltrDaty2
                                    ,@FiltrDaty2M1
                                    ,@FiltrDaty2M2
                                    ,@FiltrDaty2Dzien
                                    ,@FiltrDaty3
                                    ,@FiltrDaty3M1
                                    ,@FiltrDaty3M2
                                    ,@FiltrDaty3Dzien
                                    ,@FiltrDaty4
                                    ,@FiltrDaty4M1
                                    ,@FiltrDaty4M2
                                    ,@FiltrDaty4Dzien
                                    ,@FiltrDaty5
                                    ,@FiltrDaty5M1
                                    ,@FiltrDaty5M2
                                    ,@FiltrDaty5Dzien
                            )",
                        new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@FormName",this.FormName),
                        new System.Data.SqlClient.SqlParameter("@GridName",this.GridName),
                        new System.Data.SqlClient.SqlParameter("@Uzytkownik_Id",this.Uzytkownik_Id),
                        new System.Data.SqlClient.SqlParameter("@Filtr1",this.Filtr1),
                        new System.Data.SqlClient.SqlParameter("@Filtr2",this.Filtr2),
                        new System.Data.SqlClient.SqlParameter("@Filtr3",this.Filtr3),
                        new System.Data.SqlClient.SqlParameter("@Filtr4",this.Filtr4),
                        new System.Data.SqlClient.SqlParameter("@Filtr5",this.Filtr5),
                        new System.Data.SqlClient.SqlParameter("@Filtr6",this.Filtr6),
                        new System.Data.SqlClient.SqlParameter("@Filtr7",this.Filtr7),
                        new System.Data.SqlClient.SqlParameter("@Filtr8",this.Filtr8),
                        new System.Data.SqlClient.SqlParameter("@Filtr9",this.Filtr9),
                        new System.Data.SqlClient.SqlParameter("@Filtr10",this.Filtr10),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty1",(int)this.FiltrDaty1),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty1M1",this.FiltrDaty1M1),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty1M2",this.FiltrDaty1M2),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty1Dzien",this.FiltrDaty1Dzien),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty2",(int)this.FiltrDaty2),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty2M1",this.FiltrDaty2M1),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty2M2",this.FiltrDaty2M2),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty2Dzien",this.FiltrDaty2Dzien),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty3",(int)this.FiltrDaty3),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty3M1",this.FiltrDaty3M1),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty3M2",this.FiltrDaty3M2),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty3Dzien",this.FiltrDaty3Dzien),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty4",(int)this.FiltrDaty4),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty4M1",this.FiltrDaty4M1),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty4M2",this.FiltrDaty4M2),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty4Dzien",this.FiltrDaty4Dzien),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty5",(int)this.FiltrDaty5),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty5M1",this.FiltrDaty5M1),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty5M2",this.FiltrDaty5M2),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty5Dzien",this.FiltrDaty5Dzien)
                        }, false, true)
                    }, System.Data.IsolationLevel.Serializable, KontrolkiADVv2.NazwaAplikacji, o))
                    {
                        // The new row's key comes back through o after a successful transaction.
                        // Storing it means a second Zapisz on the same instance updates this row
                        // instead of inserting another one.
                        this.Id = o.id;
                        return true;
                    }
                    else
                    { return false; }
                }
                catch
                { return false; }
            }
            else
            {
                try
                {
                    adBaza.Odpowiedz o = new adBaza.Odpowiedz();
                    // Overwrites every column of the row with this Id, including FormName,
                    // GridName and Uzytkownik_Id. An instance whose values were changed moves the
                    // row to that form, grid or user.
                    if (SQL.Transakcja(new adBaza.Zapytanie[] 
                        {
                            new adBaza.Zapytanie(@"UPDATE "+KontrolkiADVv2.PrefixTabelBazy+@"_UkladFiltrow 
                                SET FormName = @FormName
                                    ,GridName = @GridName
                                    ,Uzytkownik_Id = @Uzytkownik_Id
                                    ,Filtr1 = @Filtr1
                                    ,Filtr2 = @Filtr2
                                    ,Filtr3 = @Filtr3
                                    ,Filtr4 = @Filtr4
                                    ,Filtr5 = @Filtr5
                                    ,Filtr6 = @Filtr6
                                    ,Filtr7 = @Filtr7
                                    ,Filtr8 = @Filtr8
                                    ,Filtr9 = @Filtr9
                                    ,Filtr10 = @Filtr10
                                    ,FiltrDaty1 = @FiltrDaty1
                                    ,FiltrDaty1M1 = @FiltrDaty1M1
                                    ,FiltrDaty1M2 = @FiltrDaty1M2
                                    ,FiltrDaty1Dzien = @FiltrDaty1Dzien
                                    ,FiltrDaty2 = @FiltrDaty2
                                    ,FiltrDaty2M1 = @FiltrDaty2M1
                                    ,FiltrDaty2M2 = @FiltrDaty2M2
                                    ,FiltrDaty2Dzien = @FiltrDaty2Dzien
                                    ,FiltrDaty3 = @FiltrDaty3
                                    ,FiltrDaty3M1 = @FiltrDaty3M1
                                    ,FiltrDaty3M2 = @FiltrDaty3M2
                                    ,FiltrDaty3Dzien = @FiltrDaty3Dzien
                                    ,FiltrDaty4 = @FiltrDaty4
                                    ,FiltrDaty4M1 = @FiltrDaty4M1
                                    ,FiltrDaty4M2 = @FiltrDaty4M2
                                    ,FiltrDaty4Dzien = @FiltrDaty4Dzien
                                    ,FiltrDaty5 = @FiltrDaty5
                                    ,FiltrDaty5M1 = @FiltrDaty5M1
                                    ,FiltrDaty5M2 = @FiltrDaty5M2
                                    ,FiltrDaty5Dzien = @FiltrDaty5Dzien
                                WHERE Id = @Id",
                        new System.Data.SqlClient.SqlParameter[] {
                        new System.Data.SqlClient.SqlParameter("@Id",this.Id),
                        new System.Data.SqlClient.SqlParameter("@FormName",this.FormName),
                        new System.Data.SqlClient.SqlParameter("@GridName",this.GridName),
                        new System.Data.SqlClient.SqlParameter("@Uzytkownik_Id",this.Uzytkownik_Id),
                        new System.Data.SqlClient.SqlParameter("@Filtr1",this.Filtr1),
                        new System.Data.SqlClient.SqlParameter("@Filtr2",this.Filtr2),
                        new System.Data.SqlClient.SqlParameter("@Filtr3",this.Filtr3),
                        new System.Data.SqlClient.SqlParameter("@Filtr4",this.Filtr4),
                        new System.Data.SqlClient.SqlParameter("@Filtr5",this.Filtr5),
                        new System.Data.SqlClient.SqlParameter("@Filtr6",this.Filtr6),
                        new System.Data.SqlClient.SqlParameter("@Filtr7",this.Filtr7),
                        new System.Data.SqlClient.SqlParameter("@Filtr8",this.Filtr8),
                        new System.Data.SqlClient.SqlParameter("@Filtr9",this.Filtr9),
                        new System.Data.SqlClient.SqlParameter("@Filtr10",this.Filtr10),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty1",(int)this.FiltrDaty1),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty1M1",this.FiltrDaty1M1),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty1M2",this.FiltrDaty1M2),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty1Dzien",this.FiltrDaty1Dzien),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty2",(int)this.FiltrDaty2),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty2M1",this.FiltrDaty2M1),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty2M2",this.FiltrDaty2M2),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty2Dzien",this.FiltrDaty2Dzien),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty3",(int)this.FiltrDaty3),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty3M1",this.FiltrDaty3M1),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty3M2",this.FiltrDaty3M2),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty3Dzien",this.FiltrDaty3Dzien),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty4",(int)this.FiltrDaty4),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty4M1",this.FiltrDaty4M1),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty4M2",this.FiltrDaty4M2),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty4Dzien",this.FiltrDaty4Dzien),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty5",(int)this.FiltrDaty5),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty5M1",this.FiltrDaty5M1),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty5M2",this.FiltrDaty5M2),
                        new System.Data.SqlClient.SqlParameter("@FiltrDaty5Dzien",this.FiltrDaty5Dzien)
                        }, false, false)
                    }, System.Data.IsolationLevel.Serializable, KontrolkiADVv2.NazwaAplikacji, o))
                    {
                        // Success here is whatever Transakcja reports. This code does not check
                        // how many rows the UPDATE changed.
                        return true;
                    }
                    else
                    { return false; }
                }
                catch
                { return false; }
            }
        }

        /// <summary>
        /// Loads one row by key. It returns true only when the query yields a table with exactly
        /// one row. Otherwise encja is null and the result is false.
        /// </summary>
        public static bool Wczytaj(out UkladFiltrow encja, adBaza.MSSQL SQL, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (System.Data.DataTable dt = SQL.Zapytanie(@"
                        SELECT *
                        FROM "+KontrolkiADVv2.PrefixTabelBazy+@"_UkladFiltrow
                        WHERE Id = @id",
                        new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", id) }, 10))
                {
                    if (dt != null)
                    {
                        // Zero rows, meaning an unknown id, gives false the same way a failed
                        // query does, so callers cannot tell the two apart.
                        if (dt.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], SQL);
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
                // Any failure, including EncjaZRow missing a column, leads to a schema check. The
                // migration runs only when both existence queries succeed, Filtr1 is present and
                // Filtr6 is absent, which is the shape Kreacja creates before Migracja. A table
                // that already has Filtr6 is left alone, so this never adds the same columns
                // twice.
                bool czyKolumnaFiltr1Istnieje;
                bool czyKolumnaFiltr6Istnieje;

                if (SQL.KolumnaIstnieje(out czyKolumnaFiltr1Istnieje, "dbo." + KontrolkiADVv2.PrefixTabelBazy + "_UkladFiltrow", "Filtr1")
                    && SQL.KolumnaIstnieje(out czyKolumnaFiltr6Istnieje, "dbo." + KontrolkiADVv2.PrefixTabelBazy + "_UkladFiltrow", "Filtr6"))
                {
                    if (czyKolumnaFiltr1Istnieje && !czyKolumnaFiltr6Istnieje)
                    {
                        Migracja(SQL, KontrolkiADVv2.PrefixTabelBazy);
                    }
                }

                // The result is still false even when Migracja just succeeded. Callers must read
                // again to get the row from the upgraded table.
                encja = null;
                return false;
            }
        }

        /// <summary>
        /// Loads every row for every user, with no filter. An empty table gives an empty array and
        /// true. Unlike the other two readers, a failure here returns false without checking the
        /// schema or migrating.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out UkladFiltrow[] encje, adBaza.MSSQL SQL)
        {
            try
            {
                using (System.Data.DataTable dt = SQL.Zapytanie(@"
                        SELECT *
                        FROM " + KontrolkiADVv2.PrefixTabelBazy + "_UkladFiltrow", null, 10))
                {
                    if (dt != null)
                    {
                        List<UkladFiltrow> lista_ukl = new List<UkladFiltrow>();
                        foreach (System.Data.DataRow dr in dt.Rows)
                        {
                            UkladFiltrow uf = EncjaZRow(dr, SQL);
                            lista_ukl.Add(uf);
                        }
                        encje = lista_ukl.ToArray();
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
        /// Loads the rows matching user, form and grid. More than one row can match, since the
        /// table has no unique key on these columns. ZapiszUkladFiltra depends on getting all of
        /// them to decide whether to reuse or delete.
        /// </summary>
        public static bool Wczytaj_WgIdUzytkownika(out UkladFiltrow[] encje, adBaza.MSSQL SQL, int id_uzytkownika, string formName, string gridName)
        {
            try
            {
                using (System.Data.DataTable dt = SQL.Zapytanie(@"
                        SELECT *
                        FROM " + KontrolkiADVv2.PrefixTabelBazy + @"_UkladFiltrow
                        WHERE Uzytkownik_Id = @Uzytkownik_Id
                            AND FormName = @FormName
                            AND GridName = @GridName",
                    new System.Data.SqlClient.SqlParameter[] {
                    new System.Data.SqlClient.SqlParameter("@Uzytkownik_Id", id_uzytkownika),
                    new System.Data.SqlClient.SqlParameter("@FormName", formName),
                    new System.Data.SqlClient.SqlParameter("@GridName", gridName) }, 10))
                {
                    // No matching rows gives an empty array and true, not false. ZapiszUkladFiltra
                    // then goes on to insert a fresh row.
                    if (dt != null)
                    {
                        List<UkladFiltrow> lista_ukl = new List<UkladFiltrow>();
                        foreach (System.Data.DataRow dr in dt.Rows)
                        {
                            UkladFiltrow uf = EncjaZRow(dr, SQL);
                            lista_ukl.Add(uf);
                        }
                        encje = lista_ukl.ToArray();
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
                // Same upgrade check as in Wczytaj. Because this reader is called first on every
                // save, a save against a table in the older shape fails once and migrates it, and
                // the next save can succeed.
                bool czyKolumnaFiltr1Istnieje;
                bool czyKolumnaFiltr6Istnieje;

                if (SQL.KolumnaIstnieje(out czyKolumnaFiltr1Istnieje, "dbo."+ KontrolkiADVv2.PrefixTabelBazy + "_UkladFiltrow", "Filtr1")
                    && SQL.KolumnaIstnieje(out czyKolumnaFiltr6Istnieje, "dbo." + KontrolkiADVv2.PrefixTabelBazy + "_UkladFiltrow", "Filtr6"))
                {
                    if (czyKolumnaFiltr1Istnieje && !czyKolumnaFiltr6Istnieje)
                    {
                        Migracja(SQL, KontrolkiADVv2.PrefixTabelBazy);
                    }
                }

                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Deletes by key through the same Zapytanie call used for reads. True means the call
        /// returned a table, and false means it returned null or threw.
        /// </summary>
        public static bool Usun(adBaza.MSSQL SQL, int id)
        {
            try
            {
                using (System.Data.DataTable dt = SQL.Zapytanie(@"
                        DELETE FROM " + KontrolkiADVv2.PrefixTabelBazy + @"_UkladFiltrow
                        WHERE Id = @id",
                        new System.Data.SqlClient.SqlParameter[] { new System.Data.SqlClient.SqlParameter("@id", id) }, 10))
                {
                    if (dt != null)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creates the table and then upgrades it through Migracja. A null prefix means
        /// KontrolkiADVv2.PrefixTabelBazy, both here and in Migracja, which receives the same
        /// argument. If the table already exists, CREATE fails and the result is false.
        /// </summary>
        public static bool Kreacja(adBaza.MSSQL SQL, string prefix = null)
        {
            try
            {
                adBaza.Odpowiedz o = new adBaza.Odpowiedz();
                // Creates only Filtr1 to Filtr5 and date groups 1 to 3. Migracja adds the
                // remaining columns. Id is an IDENTITY(1,1) clustered primary key, which is where
                // the Id read back by Zapisz after an insert comes from.
                if (SQL.Transakcja(new adBaza.Zapytanie[] 
                {
                    new adBaza.Zapytanie(@"CREATE TABLE [dbo].["+(prefix == null ? KontrolkiADVv2.PrefixTabelBazy : prefix)+@"_UkladFiltrow](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [FormName] [nvarchar](max) NULL,
                            [GridName] [nvarchar](max) NULL,

                            [Uzytkownik_Id] [int] NOT NULL,
                            [Filtr1] [nvarchar](max) NULL,
                            [Filtr2] [nvarchar](max) NULL,
                            [Filtr3] [nvarchar](max) NULL,
                            [Filtr4] [nvarchar](max) NULL,
                            [Filtr5] [nvarchar](max) NULL,
                            [FiltrDaty1] [int] NOT NULL,
                            [FiltrDaty1M1] [datetime] NOT NULL,
                            [FiltrDaty1M2] [datetime] NOT NULL,
                            [FiltrDaty1Dzien] [int] NULL,
                            [FiltrDaty2] [int] NOT NULL,
                            [FiltrDaty2M1] [datetime] NOT NULL,
                            [FiltrDaty2M2] [datetime] NOT NULL,
                            [FiltrDaty2Dzien] [int] NULL,
                            [FiltrDaty3] [int] NOT NULL,
                            [FiltrDaty3M1] [datetime] NOT NULL,
                            [FiltrDaty3M2] [datetime] NOT NULL,
                            [FiltrDaty3Dzien] [int] NULL,

                            CONSTRAINT [PK_dbo." + (prefix == null ? KontrolkiADVv2.PrefixTabelBazy : prefix) + @"_UkladFiltrow] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]", new System.Data.SqlClient.SqlParameter[0], false, false
                    )
                }, System.Data.IsolationLevel.Serializable, KontrolkiADVv2.PrefixTabelBazy, o))
                {
                    // If the ALTER fails, the table stays in the older shape and the result is
                    // false. Calling Kreacja again would then fail on CREATE, so the upgrade is
                    // left to the readers' catch blocks.
                    if (Migracja(SQL, prefix)) return true;
                    else return false;
                }
                else
                { return false; }
            }
            catch
            { return false; }
        }

        /// <summary>
        /// Adds Filtr6 to Filtr10 and date groups 4 and 5 in one ALTER statement, inside a
        /// Serializable transaction. Running it against a table that already has these columns
        /// fails, and the result is false.
        /// </summary>
        public static bool Migracja(adBaza.MSSQL SQL, string prefix = null)
        {
            try
            {
                adBaza.Odpowiedz o = new adBaza.Odpowiedz();
                // SQL Server accepts NOT NULL columns on a table that already has rows only when a
                // default is given. The DEFAULT clauses fill each existing row with kind 0,
                // GETDATE() for both datetimes and 1 for the last int.
                if (SQL.Transakcja(new adBaza.Zapytanie[]
                {
                    new adBaza.Zapytanie(@"ALTER TABLE [dbo].["+ (prefix == null ? KontrolkiADVv2.PrefixTabelBazy : prefix) + @"_UkladFiltrow]
                            ADD [Filtr6] [nvarchar](max) NULL,
                             [Filtr7] [nvarchar](max) NULL,
                             [Filtr8] [nvarchar](max) NULL,
                             [Filtr9] [nvarchar](max) NULL,
                             [Filtr10] [nvarchar](max) NULL,
                             [FiltrDaty4] [int] NOT NULL DEFAULT (0),
                             [FiltrDaty4M1] [datetime] NOT NULL DEFAULT (GETDATE()),
                             [FiltrDaty4M2] [datetime] NOT NULL DEFAULT (GETDATE()),
                             [FiltrDaty4Dzien] [int] NULL DEFAULT (1),
                             [FiltrDaty5] [int] NOT NULL DEFAULT (0),
                             [FiltrDaty5M1] [datetime] NOT NULL DEFAULT (GETDATE()),
                             [FiltrDaty5M2] [datetime] NOT NULL DEFAULT (GETDATE()),
                             [FiltrDaty5Dzien] [int] NULL DEFAULT (1)", new System.Data.SqlClient.SqlParameter[0], false, false
                    )
                }, System.Data.IsolationLevel.Serializable, KontrolkiADVv2.PrefixTabelBazy, o))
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

        #region AutomatycznieDodane

            /// <summary>
            /// Puts the key in front of the type name that object.ToString returns. For example, Id
            /// 5 gives "Id:5 - adKontrolkiADVv2.UkladFiltrow".
            /// </summary>
            public override string ToString()
            {
                return "Id:" + this.Id.ToString() + " - " + base.ToString();
            }

        #endregion AutomatycznieDodane
    }
}

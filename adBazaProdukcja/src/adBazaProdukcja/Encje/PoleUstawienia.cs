/*
 * Maps rows of the _produkcjaGT_PoleUstawienia table to settings entries that form a tree through
 * a parent Id and may belong to a user. Static readers turn rows into entities through EncjaZRow.
 * Each entity loads its parent, children and user on first access, either from the database or
 * from an attached Buffor. Zapisz inserts when Id is 0 and updates otherwise, and can walk the
 * children and save each one after pointing it at this entry. The name-based readers keep the row
 * with the lowest Id and delete the other rows that share the same key, and Kreacja creates the
 * table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using adBaza;
using tordeTo;
using adWspolne;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// An entry with an Id of 0 has not been stored yet. Zapisz uses that to choose between INSERT
    /// and UPDATE, and the lazy properties treat a foreign Id of 0 as no link.
    /// </summary>
    public class PoleUstawienia
    {
        /// <summary>
        /// Kept so that lazy property loads and cascading saves can reach the databases without the
        /// caller passing them in again.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private IBazaERP bazaMagazyn;
        private IBazaERP bazaKadry;

        /// <summary>
        /// When set, the lazy parent and user properties take their objects from it instead of
        /// querying. Entities built by EncjaZRow start without one.
        /// </summary>
        public _Buffor Buffor { get; set; }

        public PoleUstawienia(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;

            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        /// <summary>
        /// Stays 0 until the row is inserted; Zapisz then sets it from odp.id after a successful
        /// INSERT.
        /// </summary>
        public Int32 Id { get; set; }
        public RodzajPolaUstawien Rodzaj { get; set; }
        /// <summary>
        /// The private setter means the value changes only through the NadPoleUstawienia setter or
        /// when a row is read, which keeps the Id and the cached object in step.
        /// </summary>
        public Int32 NadPoleUstawienia_Id { get; private set; }
        private PoleUstawienia nadPoleUstawienia;
        /// <summary>
        /// Returns null when the parent Id is 0. Otherwise the parent is fetched once and cached.
        /// If the non-cascading Wczytaj fails, the cache stays null, null is returned, and the next
        /// access tries again.
        /// </summary>
        public PoleUstawienia NadPoleUstawienia
        {
            get
            {
                if (NadPoleUstawienia_Id == 0)
                    return null;
                else
                {
                    if (nadPoleUstawienia == null)
                    {
                        // With a Buffor attached, no query runs here and the buffer supplies the
                        // parent.
                        if (Buffor == null)
                            Wczytaj(out nadPoleUstawienia, bazaProdukcji, bazaMagazyn, bazaKadry, NadPoleUstawienia_Id, false);
                        else
                            nadPoleUstawienia = Buffor.GetPoleUstawienia(NadPoleUstawienia_Id);
                    }
                    return nadPoleUstawienia;
                }
            }
            set
            {
                nadPoleUstawienia = value;
                // Assigning null resets the link to 0, which Zapisz then writes as DBNull.
                NadPoleUstawienia_Id = value == null ? 0 : value.Id;
            }
        }
        private List<PoleUstawienia> podPola;
        /// <summary>
        /// On first read, queries the rows whose parent Id equals this Id, one level deep, without
        /// using Buffor. If that query fails, podPola stays null and null is returned, so code that
        /// iterates the list must expect that.
        /// </summary>
        public List<PoleUstawienia> PodPola
        {
            get
            {
                if (podPola == null)
                {
                    WczytajPodPolaPolaUstawien(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                }
                return podPola;
            }
            // Assigning any list, even an empty one, stops the getter from querying.
            set { podPola = value; }
        }
        public String Nazwa { get; set; }
        public String Wartosc { get; set; }
        public Int32 Uzytkownik_Id { get; private set; }
        private Uzytkownik użytkownik;
        /// <summary>
        /// Same lazy pattern as NadPoleUstawienia: 0 means no user, and otherwise the user is
        /// loaded once through Uzytkownik.Wczytaj or Buffor and cached once the result is non-null.
        /// </summary>
        public Uzytkownik Użytkownik
        {
            get
            {
                if (Uzytkownik_Id == 0)
                    return null;
                else
                {
                    if (użytkownik == null)
                    {
                        if (Buffor == null)
                            Uzytkownik.Wczytaj(out użytkownik, bazaProdukcji, bazaMagazyn, bazaKadry, Uzytkownik_Id, false);
                        else
                            użytkownik = Buffor.GetUzytkownik(Uzytkownik_Id);
                    }
                    return użytkownik;
                }
            }
            set
            {
                użytkownik = value;
                Uzytkownik_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// prefix lets a caller read columns from a row whose names carry a prefix; for example,
        /// "p_" reads p_Id, p_Nazwa and so on, and the default reads the plain names. Only the link
        /// Ids are set here, so linked objects are not loaded.
        /// </summary>
        private static PoleUstawienia EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, String prefix = "")
        {
            // The constructor gets no Buffor, so the new entity loads its links from the database
            // until a Buffor is assigned.
            return new PoleUstawienia(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                Rodzaj = (RodzajPolaUstawien)dr[prefix + "Rodzaj"].NaInt2(),
                NadPoleUstawienia_Id = dr[prefix + "NadPoleUstawienia_Id"].NaInt2(),
                Nazwa = dr[prefix + "Nazwa"].NaString2(),
                Wartosc = dr[prefix + "Wartosc"].NaString2(),
                Uzytkownik_Id = dr[prefix + "Uzytkownik_Id"].NaInt2()
            };
        }
        /// <summary>
        /// Returns false instead of throwing, because every exception is caught, including one
        /// raised while saving a child. _bazaProdukcji overrides the stored connection for this
        /// call and is also passed on to the children.
        /// </summary>
        public Boolean Zapisz(BazaProdukcji _bazaProdukcji = null, Boolean zapis_kaskadowy = false)
        {
            if (Id == 0)
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // Reading NadPoleUstawienia and Użytkownik to fill the parameters may start
                    // their lazy loads when only the Ids are known. If such a load fails, the
                    // property returns null and DBNull is written for that link.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"INSERT INTO _produkcjaGT_PoleUstawienia (
                                    Rodzaj
                                    ,NadPoleUstawienia_Id
                                    ,Nazwa
                                    ,Wartosc
                                    ,Uzytkownik_Id
                            ) VALUES (
                                    @Rodzaj
                                    ,@NadPoleUstawienia_Id
                                    ,@Nazwa
                                    ,@Wartosc
                                    ,@Uzytkownik_Id
                            )", new SqlParameter[] {
                                new SqlParameter("@Rodzaj", Rodzaj)
                                ,new SqlParameter("@NadPoleUstawienia_Id", NadPoleUstawienia == null ? (Object)DBNull.Value : NadPoleUstawienia.Id)
                                ,new SqlParameter("@Nazwa", Nazwa)
                                ,new SqlParameter("@Wartosc", Wartosc)
                                ,new SqlParameter("@Uzytkownik_Id", Użytkownik == null ? (Object)DBNull.Value : Użytkownik.Id)
                },false,true)}, IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // The new Id has to be set before the children loop, because each child
                        // takes its parent Id from this object through the NadPoleUstawienia
                        // setter.
                        Id = odp.id;

                        if (zapis_kaskadowy)
                        {
                            // Goes through PodPola, which queries for children if none were
                            // assigned. If that query fails it yields null, the foreach throws,
                            // and the catch below turns that into false.
                            foreach (PoleUstawienia poleUstawienia in PodPola)
                            {
                                poleUstawienia.NadPoleUstawienia = this;
                                // Each child is saved in its own Transakcja call with cascading
                                // on, so the whole subtree is written depth-first. A false from
                                // any child stops the loop, and nothing here undoes rows written
                                // before it.
                                if (!poleUstawienia.Zapisz(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, true))
                                {
                                    return false;
                                }
                            }

                            return true;

                        }
                        else //zapis_kaskadowy
                            return true;
                    }
                    else // insert
                        return false;
                }
                catch { return false; }
            }
            else //Id != 0
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // Uses the same parameters as the insert plus @Id; the update path never
                    // changes Id.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"UPDATE _produkcjaGT_PoleUstawienia 
                                SET Rodzaj = @Rodzaj
                                    ,NadPoleUstawienia_Id = @NadPoleUstawienia_Id
                                    ,Nazwa = @Nazwa
                                    ,Wartosc = @Wartosc
                                    ,Uzytkownik_Id = @Uzytkownik_Id
                                WHERE Id = @Id", new SqlParameter[] {
                                new SqlParameter("@Id", Id)
                                ,new SqlParameter("@Rodzaj", Rodzaj)
                                ,new SqlParameter("@NadPoleUstawienia_Id", NadPoleUstawienia == null ? (Object)DBNull.Value : NadPoleUstawienia.Id)
                                ,new SqlParameter("@Nazwa", Nazwa)
                                ,new SqlParameter("@Wartosc", Wartosc)
                                ,new SqlParameter("@Uzytkownik_Id", Użytkownik == null ? (Object)DBNull.Value : Użytkownik.Id)

                },false,false)}, IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        if (zapis_kaskadowy)
                        {
                            foreach (PoleUstawienia poleUstawienia in PodPola)
                            {
                                // Re-pointing the child at this object keeps its parent Id equal
                                // to this Id, even if the child was moved under this entry in
                                // memory.
                                poleUstawienia.NadPoleUstawienia = this;
                                if (!poleUstawienia.Zapisz(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, true))
                                {
                                    return false;
                                }
                            }

                            return true;
                        }
                        else //zapis_kaskadowy
                            return true;
                    }
                    else // update
                        return false;

                }
                catch { return false; }
            }
        }

        /// <summary>
        /// Reads one row by Id; anything other than exactly one row gives false and a null entity.
        /// With wczytywanie_kaskadowe set, only the direct children are read here, and deeper
        /// levels load lazily through PodPola.
        /// </summary>
        public static Boolean Wczytaj(out PoleUstawienia encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Int32 id, Boolean wczytywanie_kaskadowe)
        {
            try
            {
                // A null table from Zapytanie is treated as a failed read.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PoleUstawienia
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id)}))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                            if (wczytywanie_kaskadowe)
                            {
                                // If the children query fails, false is returned but encja still
                                // holds the loaded entry.
                                if (WczytajPodPolaPolaUstawien(encja, bazaProdukcji, bazaMagazyn, bazaKadry))
                                {
                                    return true;
                                }
                                else
                                    return false;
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
                encja = null;
                return false;
            }
        }
        /// <summary>
        /// Returns a flat array of every row. Parent and child objects are not linked to each
        /// other, so each entry loads them lazily on access.
        /// </summary>
        public static Boolean Wczytaj_Wszystkie(out PoleUstawienia[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PoleUstawienia"))
                {
                    // Unlike the single-row readers, any row count here counts as success; an
                    // empty table gives an empty array and true.
                    if (dt != null)
                    {
                        List<PoleUstawienia> lista = new List<PoleUstawienia>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            PoleUstawienia encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            lista.Add(encja);
                        }
                        encje = lista.ToArray();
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
        /// Works like Wczytaj_Wszystkie but skips entries tied to a user and entries whose name
        /// matches the LIKE pattern. In LIKE the underscore stands for any one character, so the
        /// pattern matches names that start with ParParametryIndywidualne followed by at least one
        /// more character.
        /// </summary>
        public static Boolean Wczytaj_PodExport(out PoleUstawienia[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                    SELECT *
                    FROM _produkcjaGT_PoleUstawienia
                    WHERE Nazwa NOT LIKE 'ParParametryIndywidualne_%'
                    AND Uzytkownik_Id IS NULL"))
                {
                    if (dt != null)
                    {
                        List<PoleUstawienia> lista = new List<PoleUstawienia>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            PoleUstawienia encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            lista.Add(encja);
                        }
                        encje = lista.ToArray();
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
        /// Replaces nadPole.PodPola with a fresh list even when it already held one, so children
        /// that exist only in memory are dropped.
        /// </summary>
        public static Boolean WczytajPodPolaPolaUstawien(PoleUstawienia nadPole, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PoleUstawienia
                        WHERE NadPoleUstawienia_Id = @NadPoleUstawienia_Id"
                , new SqlParameter[] { new SqlParameter("@NadPoleUstawienia_Id", nadPole.Id) })) 
                {
                    if (dt != null)
                    {
                        // When the query returns a null table, PodPola is left unchanged and the
                        // method returns false.
                        nadPole.PodPola = new List<PoleUstawienia>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            PoleUstawienia encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            nadPole.PodPola.Add(encja);
                            // Links each child to the in-memory parent object, so reading the
                            // child's NadPoleUstawienia later does not query again.
                            encja.NadPoleUstawienia = nadPole;
                        }
                        return true;
                    }
                    else
                        return false;
                }
            }
            catch
            {
                return false;
            }
        }



        /// <summary>
        /// Treats names as unique. When several rows share the name, the one with the lowest Id is
        /// returned and the others are deleted; for example, rows 5, 9 and 12 give entry 5 and
        /// remove 9 and 12.
        /// </summary>
        public static Boolean WczytajWgNazwa(out PoleUstawienia encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, String nazwa)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PoleUstawienia
                        WHERE Nazwa = @nazwa
                        ORDER BY Id", new SqlParameter[] { new SqlParameter("@nazwa", nazwa) }))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                            return true;
                        }
                        else if (dt.Rows.Count > 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);

                            // The delete's result is disposed without being checked. If the delete
                            // throws, the catch returns false with a null entity even though a row
                            // was found.
                            using (bazaProdukcji.Baza.Zapytanie(@"
                                DELETE FROM _produkcjaGT_PoleUstawienia
                                WHERE Nazwa = @nazwa AND Id <> @id", new SqlParameter[] { new SqlParameter("@nazwa", nazwa), new SqlParameter("@id", encja.Id) }))
                            {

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
                encja = null;
                return false;
            }
        }

        /// <summary>
        /// Variant for callers without the ERP databases. It passes null for both, so lazy loads
        /// started from the returned entry receive null for them, and it returns false before any
        /// query when Baza is null.
        /// </summary>
        public static Boolean WczytajWgNazwa(out PoleUstawienia encja, BazaProdukcji bazaProdukcji, String nazwa)
        {
            try
            {

                if (bazaProdukcji.Baza == null)
                {
                    encja = null;
                    return false;
                }
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PoleUstawienia
                        WHERE Nazwa = @nazwa
                        ORDER BY Id", new SqlParameter[] { new SqlParameter("@nazwa", nazwa) }))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, null, null);
                            return true;
                        }
                        else if (dt.Rows.Count > 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, null, null);

                            // Same cleanup as the overload above, keeping the row with the lowest
                            // Id.
                            using (bazaProdukcji.Baza.Zapytanie(@"
                                DELETE FROM _produkcjaGT_PoleUstawienia
                                WHERE Nazwa = @nazwa AND Id <> @id", new SqlParameter[] { new SqlParameter("@nazwa", nazwa), new SqlParameter("@id", encja.Id) }))
                            {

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
                encja = null;
                return false;
            }
        }

        /// <summary>
        /// Matches on both name and user. A null user is sent as 0, so rows whose
        /// Uzytkownik_Id is 0 or NULL match it.
        /// </summary>
        public static Boolean WczytajWgNazwaUzytkownik(out PoleUstawienia encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, String nazwa, Uzytkownik uzytkownik)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_PoleUstawienia
                        WHERE Nazwa = @nazwa AND ISNULL(Uzytkownik_Id, 0) = @Uzytkownik_Id
                        ORDER BY Id", new SqlParameter[] { new SqlParameter("@nazwa", nazwa)
                                                            , new SqlParameter("@Uzytkownik_Id", uzytkownik == null ? 0 : uzytkownik.Id) 
                        }))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                            return true;
                        }
                        else if (dt.Rows.Count > 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);

                            // The delete repeats the user filter, so only duplicates with this
                            // name and this user are removed, keeping the lowest Id. Rows with the
                            // same name that belong to other users are left alone.
                            using (bazaProdukcji.Baza.Zapytanie(@"
                                DELETE FROM _produkcjaGT_PoleUstawienia
                                WHERE Nazwa = @nazwa AND ISNULL(Uzytkownik_Id, 0) = @Uzytkownik_Id AND Id <> @id", new SqlParameter[] { new SqlParameter("@nazwa", nazwa)
                                                                                                , new SqlParameter("@Uzytkownik_Id", uzytkownik == null ? 0 : uzytkownik.Id) 
                                                                                                , new SqlParameter("@id", encja.Id) }))
                            {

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
                encja = null;
                return false;
            }
        }

        /// <summary>
        /// Creates the table with an identity Id that starts at 1, so stored rows never have Id 0,
        /// the value the class reserves for unsaved entries. The statement runs in a Serializable
        /// transaction, and both a failed transaction and an exception give false.
        /// </summary>
        public static Boolean Kreacja(MSSQL SQL)
        {
            
            try
            {
                Odpowiedz odp = new Odpowiedz();
                if (SQL.Transakcja(new Zapytanie[] {
                            new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_PoleUstawienia](
	                            [Id] [int] IDENTITY(1,1) NOT NULL,
	                            [Rodzaj] [int] NOT NULL,
	                            [NadPoleUstawienia_Id] [int] NULL,
	                            [Nazwa] [nvarchar](max) NULL,
	                            [Wartosc] [nvarchar](max) NULL,
                                CONSTRAINT [PK_dbo._produkcjaGT_PoleUstawienia] PRIMARY KEY CLUSTERED 
                            (
	                            [Id] ASC
                            )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                            ) ON [PRIMARY]", new SqlParameter[0], false, false) }, IsolationLevel.Serializable, "Produkcja", odp))
                {
                    return true;
                }
                else
                    return false;

            }
            catch { return false; }
        }

    }
}

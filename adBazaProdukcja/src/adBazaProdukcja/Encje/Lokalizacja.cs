/*
 * Maps rows of the _produkcjaGT_Lokalizacja table (Id, Nazwa, Symbol) to objects and back. The
 * static loaders turn each row into an instance through EncjaZRow, which hands on the same
 * database triple. Zapisz picks INSERT or UPDATE from Id, and in cascade mode it then saves every
 * hall under this site. Hale loads the halls lazily on first read. Kreacja creates the table once,
 * before any of the other calls can work.
 */
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using adBaza;

namespace adBazaProdukcja.Encje
{
    // Oddziały produkcyjne
    public class Lokalizacja
    {
        /// <summary>
        /// Zero means the row is not stored yet. Zapisz uses it to choose INSERT over UPDATE, and
        /// after a successful insert it holds the identity returned by the database.
        /// </summary>
        public int Id { get; set; }

        public String Nazwa { get; set; }

        public String Symbol { get; set; }


        /// <summary>
        /// Zapisz falls back to this connection when no argument is passed. Hale and ToString also
        /// use it.
        /// </summary>
        private BazaProdukcji bazaProdukcji;

        private tordeTo.IBazaERP bazaMagazyn;

        private tordeTo.IBazaERP bazaKadry;

        public _Buffor Buffor { get; set; }


        /// <summary>
        /// The same database triple is handed on to the halls when they are loaded.
        /// </summary>
        public Lokalizacja(BazaProdukcji _bazaProdukcji = null, tordeTo.IBazaERP _bazaMagazyn = null, tordeTo.IBazaERP _bazaKadry = null, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }


        /// <summary>
        /// Null means the halls are not loaded yet. This is the only state the Hale getter checks.
        /// </summary>
        private List<Hala> hale;

        /// <summary>
        /// The first read asks the hall loader to fill this site's list. The getter returns
        /// whatever hale holds after that call, so a failed load may give null.
        /// </summary>
        public List<Hala> Hale
        {
            get
            {
                // Only null triggers a load. An assigned empty list is kept and never reloaded.
                if (hale == null)
                {
                    Hala.WczytajHaleLokalizacji(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                }
                return hale;
            }
            set
            {
                hale = value;
            }
        }

        // NIE KONSTRUKTOR
        private static Lokalizacja EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, string prefix = "")
        {
            // With a prefix, the columns are read as prefix + name. For example, prefix "L_" reads
            // "L_Id", "L_Nazwa" and "L_Symbol". A missing column throws, and the calling loader's
            // catch turns that into false.
            return new Lokalizacja(bazaProdukcji, bazaMagazyn, bazaKadry) {
                Id = dr[prefix + "Id"].NaInt2(),
                Nazwa = dr[prefix + "Nazwa"].NaString2(),
                Symbol = dr[prefix + "Symbol"].NaString2()
            };
        }

        // OPERACJA JEDNOROTUJĄCA
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // A new site is inserted once. Later calls with the stored Id go to the UPDATE branch.
            if (this.Id == 0)
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // A connection passed as an argument takes precedence over the stored one. The
                    // same choice is handed on to every hall in the cascade.
                    if ((_bazaProdukcji != null ? _bazaProdukcji : bazaProdukcji).Baza.Transakcja(new Zapytanie[]{

                            new Zapytanie(@"INSERT INTO _produkcjaGT_Lokalizacja (
                                  Nazwa
                                  ,Symbol
                            ) VALUES (
                                  @Nazwa
                                  ,@Symbol
                            )",
                                new SqlParameter[] {
                                new SqlParameter("@Nazwa", this.Nazwa),
                                new SqlParameter("@Symbol", this.Symbol)
                                }, false, true
                                ), }, IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // The Id must be set before the halls are saved, since each hall is given
                        // this site as its owner.
                        this.Id = odp.id;
                        // Without cascade, the halls are neither loaded nor saved.
                        if (zapis_kaskadowy)
                        {
                            // Reading Hale here can trigger a load of the halls already stored for
                            // this site.
                            foreach (Hala hala in Hale)
                            {
                                // Re-pointing every hall at this instance makes halls that were
                                // built before the site was saved take its new Id.
                                hala.Lokalizacja = this;
                                // The cascade flag is passed on, so each hall's save runs with its
                                // own cascade enabled.
                                if( !hala.Zapisz(_bazaProdukcji != null ? _bazaProdukcji : bazaProdukcji, true) )
                                {
                                    // Stops at the first failing hall. The site row and earlier
                                    // halls are already committed in their own transactions and
                                    // stay saved.
                                    return false;
                                }
                            }
                            return true;
                        }
                        else return true;
                    }
                    else
                        return false; // zapytanie się nie wykonało
                }
                catch
                {
                    // An exception after the Id was assigned leaves Id nonzero. A retry then takes
                    // the UPDATE branch instead of inserting the site a second time.
                    return false;
                }
            }
            else
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // Nothing checks how many rows the UPDATE touched. An Id with no matching row
                    // still returns true if the transaction commits.
                    if ((_bazaProdukcji != null ? _bazaProdukcji : bazaProdukcji).Baza.Transakcja(new Zapytanie[]{
                            new Zapytanie(@"UPDATE _produkcjaGT_Lokalizacja 
                                SET Nazwa = @Nazwa
                                    ,Symbol = @Symbol
                                WHERE Id = @Id",
                                new SqlParameter[] {
                                new SqlParameter("@Id", this.Id),
                                new SqlParameter("@Nazwa", this.Nazwa),
                                new SqlParameter("@Symbol", this.Symbol)
                                }, false, false
                            ), }, IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // A cascade update rewrites every hall, loading them through Hale first if
                        // they were never read.
                        if (zapis_kaskadowy)
                        {
                            foreach (Hala hala in Hale)
                            {
                                // Each hall is pointed back at this instance before its own save.
                                // A hall that was assigned elsewhere therefore moves to this site.
                                hala.Lokalizacja = this;
                                if( !hala.Zapisz(_bazaProdukcji != null ? _bazaProdukcji : bazaProdukcji, true) )
                                {
                                    return false;
                                }
                            }
                            return true;
                        }
                        else return true;
                    }
                    else
                        return false; // zapytanie się nie wykonało
                }
                catch
                {
                    return false;
                }
            }
        }

        // NIE KONSTRUKTOR
        public static bool Wczytaj(out Lokalizacja encja, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, 
            int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                // The 10 is passed to the query helper together with the id parameter.
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Lokalizacja
                        WHERE Id = @id",
                        new SqlParameter[] { 
                            new SqlParameter("@id", id)
                        }, 10))
                {
                    if (tabela != null)
                    {
                        // Id is the primary key, so the only other outcome is zero rows. An
                        // unknown id gives false and a null entity.
                        if (tabela.Rows.Count == 1)
                        {
                            // The halls are not loaded here, whatever wczytywanie_kaskadowe says.
                            // They come later through the lazy Hale getter.
                            encja = EncjaZRow(tabela.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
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

        // NIE KONSTRUKTOR
        public static bool Wczytaj_Wszystkie(out Lokalizacja[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            try
            {
                // The cast tells the compiler which parameter type the null argument belongs to.
                // No filter is applied, so every site row is read.
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Lokalizacja",(SqlParameter[])null, 10))
                {
                    // An empty table still yields true and an empty array. Only a null table or an
                    // exception gives false with a null array.
                    if (tabela != null)
                    {
                        List<Lokalizacja> olist = new List<Lokalizacja>();
                        foreach (DataRow dr in tabela.Rows)
                        {
                            Lokalizacja encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            olist.Add(encja);
                        }
                        encje = olist.ToArray();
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

        // OPERACJA JEDNOROTUJĄCA
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();
                // Only the table and its clustered primary key are created, with no foreign keys.
                // Running this against a database that already has the table fails and returns
                // false.
                if (SQL.Transakcja(
                    new Zapytanie[] { new Zapytanie(
                        @"CREATE TABLE [dbo].[_produkcjaGT_Lokalizacja](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Nazwa] [nvarchar](max) NULL,
                            [Symbol] [nvarchar](max) NULL,
                            CONSTRAINT [PK_dbo._produkcjaGT_Lokalizacja] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]",
                        new SqlParameter[0], false, false)}, 
                    IsolationLevel.Serializable, "Produkcja", odp))
                {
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

        /// <summary>
        /// Service mode prefixes the id for diagnostics. NaString there tolerates a null Nazwa,
        /// while the plain branch returns Nazwa as is, possibly null.
        /// </summary>
        public override string ToString()
        {
            // The service-mode flag is read from the stored connection on each call, so the same
            // site may print differently over time.
            if (bazaProdukcji.TrybSerwisowy)
                return "Id:" + Id.ToString() + " - " + Nazwa.NaString();
            else
                return Nazwa;
        }

    }
}

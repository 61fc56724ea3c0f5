/*
 * Represents one service-log entry for a technician and handles its storage in the
 * _produkcjaGT_LogSerwisowy table. Static factories build entries either from scratch (login and
 * logout events stamped with server time and the machine name) or from query rows via EncjaZRow.
 * Zapisz inserts or updates depending on whether Id is still 0. The Wczytaj* methods run SELECTs
 * and turn each row into an entity. The linked Serwisant is held only as an id until first read.
 * It is then resolved from the shared _Buffor when one is attached, or loaded from the databases
 * passed into the constructor.
 */
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using adBaza;
using adKontrolki.GridScheme;

namespace adBazaProdukcja.Encje
{
    public class LogSerwisowy
    {
        /// <summary>
        /// Database identity of the row; 0 means not yet stored, which makes Zapisz choose INSERT.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Foreign key to the technician, with 0 meaning none; it can only be changed inside this
        /// class, through EncjaZRow, the factories or the Serwisant setter.
        /// </summary>
        public int Serwisant_Id { get; private set; }

        /// <summary>
        /// Used for server time in the factories, for the queries, and as the default target of
        /// Zapisz when no other database is passed.
        /// </summary>
        private BazaProdukcji bazaProdukcji;

        /// <summary>
        /// Passed on only to Serwisant.Wczytaj during the lazy load of Serwisant.
        /// </summary>
        private tordeTo.IBazaERP bazaMagazyn;

        private tordeTo.IBazaERP bazaKadry;

        /// <summary>
        /// Shared cache; when set, the Serwisant getter asks it instead of querying the database.
        /// </summary>
        public _Buffor Buffor { get; set; }

        public Serwisant Serwisant
        {
            get
            {
                // An id of 0 short-circuits to null without any lookup.
                if (Serwisant_Id == 0) return null;
                else
                { 
                    // The field stays null until the first successful resolve; if a lookup yields
                    // null, the next access tries again.
                    if (serwisant == null)
                    {
                        // The final false is the wczytywanie_kaskadowe flag of Serwisant.Wczytaj.
                        if(Buffor == null) Encje.Serwisant.Wczytaj(out serwisant, bazaProdukcji, bazaMagazyn, bazaKadry, Serwisant_Id, false);
                        else serwisant = Buffor.GetSerwisant(Serwisant_Id);
                    }
                    return serwisant;
                }
            }
            set
            {
                serwisant = value;
                // Keeps the id in step with the object, so assigning null clears the link to 0 and
                // assigning a technician with Id 5 sets Serwisant_Id to 5.
                Serwisant_Id = (value == null ? 0 : value.Id);
            }
        }

        private Serwisant serwisant;

        public DateTime Data { get; set; }

        public RodzajLoguSerwisowego Rodzaj { get; set; }

        public string Nazwa { get; set; }

        public string Opis { get; set; }

        public StatusLoguSerwisowego Status { get; set; }


        // NIE KONSTRUKTOR
        public static LogSerwisowy Create_LogIn(BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, Serwisant _serwisant)
        {
            return new LogSerwisowy(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = 0,
                Data = bazaProdukcji.CzasSerwera(false), 
                Nazwa = "Logowanie serwisanta do systemu",
                Opis = Environment.MachineName,
                Rodzaj = RodzajLoguSerwisowego.LogowanieSerwisanta,
                Serwisant = _serwisant,
                Serwisant_Id = _serwisant.Id,
                Status = StatusLoguSerwisowego.Brak
            };
        }

        // NIE KONSTRUKTOR
        public static LogSerwisowy Create_LogOut(BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, Serwisant _serwisant)
        {
            return new LogSerwisowy(bazaProdukcji, bazaMagazyn, bazaKadry) 
            { 
                Id = 0,
                Data = bazaProdukcji.CzasSerwera(false), 
                Nazwa = "Wylogowanie serwisanta z systemu",
                Opis = Environment.MachineName,
                Rodzaj = RodzajLoguSerwisowego.WylogowanieSerwisanta,
                Serwisant = _serwisant, 
                Serwisant_Id = _serwisant.Id, 
                Status = StatusLoguSerwisowego.Brak
            };
        }

        /// <summary>
        /// Only the production database is required; the two ERP handles and the buffer matter only
        /// when Serwisant has to be resolved lazily.
        /// </summary>
        public LogSerwisowy(BazaProdukcji _bazaProdukcji, tordeTo.IBazaERP _bazaMagazyn = null, tordeTo.IBazaERP _bazaKadry = null, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        // NIE KONSTRUKTOR
        public static LogSerwisowy EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, string prefix = "")
        {
            return new LogSerwisowy(bazaProdukcji, bazaMagazyn, bazaKadry) {
                Id = dr[prefix + "Id"].NaInt2(),
                Serwisant_Id = dr[prefix + "Serwisant_Id"].NaInt2(),
                Data = dr[prefix + "Data"].NaDate2(),
                Rodzaj = (RodzajLoguSerwisowego)dr[prefix + "Rodzaj"].NaInt2(),
                Nazwa = dr[prefix + "Nazwa"].NaString2(),
                Opis = dr[prefix + "Opis"].NaString2(),
                Status = (StatusLoguSerwisowego)dr[prefix + "Status"].NaInt2()
            };
        }

        // OPERACJA JEDNOROTUJĄCA
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // Id 0 means a new row, so it takes the INSERT path; e.g. Id 15 instead goes to UPDATE
            // ... WHERE Id = 15.
            if (this.Id == 0)
            {
                try
                {
                    // Carries the transaction's result back; after the insert the generated
                    // identity is read from odp.id.
                    Odpowiedz odp = new Odpowiedz();
                    if ((_bazaProdukcji != null ? _bazaProdukcji : bazaProdukcji).Baza.Transakcja(new Zapytanie[]{

                            new Zapytanie(@"INSERT INTO _produkcjaGT_LogSerwisowy (
                                    Serwisant_Id
                                    ,Data
                                    ,Rodzaj
                                    ,Nazwa
                                    ,Opis
                                    ,Status
                            ) VALUES (
                                    @Serwisant_Id
                                    ,@Data
                                    ,@Rodzaj
                                    ,@Nazwa
                                    ,@Opis
                                    ,@Status
                            )",
                                new SqlParameter[] {
                                new SqlParameter("@Serwisant_Id", this.Serwisant == null ? DBNull.Value : (object)this.Serwisant.Id),
                                new SqlParameter("@Data", this.Data),
                                new SqlParameter("@Rodzaj", (int)Rodzaj),
                                new SqlParameter("@Nazwa", this.Nazwa),
                                new SqlParameter("@Opis", this.Opis),
                                new SqlParameter("@Status", (int)Status)
                                }, false, true
                                ), }, IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // From this point on, a second call to Zapisz updates this row instead of
                        // inserting a duplicate.
                        this.Id = odp.id;
                        if (zapis_kaskadowy)
                        {
                            // nie ma kaskadeza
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
            else
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    if ((_bazaProdukcji != null ? _bazaProdukcji : bazaProdukcji).Baza.Transakcja(new Zapytanie[]{
                            new Zapytanie(@"UPDATE _produkcjaGT_LogSerwisowy 
                                SET Serwisant_Id = @Serwisant_Id
                                    ,Data = @Data
                                    ,Rodzaj = @Rodzaj
                                    ,Nazwa = @Nazwa
                                    ,Opis = @Opis
                                    ,Status = @Status
                                WHERE Id = @Id",
                                new SqlParameter[] {
                                new SqlParameter("@Id", this.Id),
                                new SqlParameter("@Serwisant_Id", this.Serwisant_Id == 0 ? DBNull.Value : (object)this.Serwisant_Id),
                                new SqlParameter("@Data", this.Data),
                                new SqlParameter("@Rodzaj", (int)Rodzaj),
                                new SqlParameter("@Nazwa", this.Nazwa),
                                new SqlParameter("@Opis", this.Opis),
                                new SqlParameter("@Status", (int)Status)
                                }, false, false
                            ), }, IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        if (zapis_kaskadowy)
                        {
                            // nie ma kaskadeza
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
        public static bool Wczytaj(out LogSerwisowy encja, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, 
            int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_LogSerwisowy
                        WHERE Id = @id",
                        new SqlParameter[] { 
                            new SqlParameter("@id", id)
                        }, 10))
                {
                    if (tabela != null)
                    {
                        if (tabela.Rows.Count == 1)
                        {
                            // No prefix is passed, so the plain column names from SELECT * are
                            // used.
                            encja = EncjaZRow(tabela.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                            if (wczytywanie_kaskadowe)
                            {
                                // nie ma kaskadeza
                                return true;
                            } 
                            else return true;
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

        // OPERACJA JEDNOROTUJĄCA
        public static bool WczytajLogiSerwisoweSerwisantra(Serwisant serwisant, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_LogSerwisowy
                        WHERE Serwisant_Id = @Serwisant_Id",
                        new SqlParameter[] { 
                            new SqlParameter("@Serwisant_Id", serwisant.Id)
                        }, 10))
                {
                    if (tabela != null)
                    {
                        // A fresh list replaces any earlier content, so calling this twice does
                        // not double the entries.
                        serwisant.Logi = new List<LogSerwisowy>();
                        foreach (DataRow dr in tabela.Rows)
                        {
                            LogSerwisowy encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            serwisant.Logi.Add(encja);
                            // Linking each entry back to the same technician object means its
                            // Serwisant getter never queries again for this owner.
                            encja.Serwisant = serwisant;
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

        // OPERACJA JEDNOROTUJĄCA
        public static bool WczytajWgSerwisantZOkresu(out LogSerwisowy[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, Serwisant serwisant, adFiltrDaty filtr_data, _Buffor buffor)
        {
            try
            {
                String warunek = "";
                // The always-true " 1=1 " keeps the "WHERE x AND date" shape valid when no
                // technician filter applies. For a technician with Id 7 the clause becomes "
                // (Serwisant_Id = @Serwisant_Id) AND " followed by the date condition.
                if( serwisant == null ) warunek = " 1=1 ";
                else warunek = " (Serwisant_Id = @Serwisant_Id) ";
                SqlParameter[] parametry;
                // Produces the SQL text for the range on column "Data" and returns its parameters
                // through parametry, which are passed as a second parameter array below.
                String warunek_data = filtr_data.WarunekSQLZakresieDat(out parametry, "Data", "");
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                    SELECT *
                    FROM _produkcjaGT_LogSerwisowy
                    WHERE " + warunek + " AND " + warunek_data,
                    new SqlParameter[] { 
                        new SqlParameter("@Serwisant_Id", serwisant == null ? 0 : serwisant.Id)
                    },
                    parametry, 5))
                {
                    if (tabela != null) 
                    {
                        List<LogSerwisowy> _encje = new List<LogSerwisowy>();
                        foreach (DataRow dr in tabela.Rows)
                        {
                            LogSerwisowy encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            encja.Buffor = buffor;
                            _encje.Add(encja);
                        }
                        // An empty result gives an empty array and true; null with false is
                        // returned only for a null table or an exception.
                        encje = _encje.ToArray();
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

        // NIE KONSTRUKTOR
        public static bool WczytajWgStatusu(out LogSerwisowy[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, StatusLoguSerwisowego status)
        {
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                    SELECT *
                    FROM _produkcjaGT_LogSerwisowy
                    WHERE Status = @Status",
                    new SqlParameter[] { 
                        new SqlParameter("@Status", (int)status)
                    }, 10))
                {
                    if (tabela != null) 
                    {
                        List<LogSerwisowy> _encje = new List<LogSerwisowy>();
                        foreach (DataRow dr in tabela.Rows)
                        {
                            LogSerwisowy encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            _encje.Add(encja);
                        }
                        encje = _encje.ToArray();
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
                // Uses the MSSQL object passed in, not a BazaProdukcji, so it can run before any
                // entity database wrapper exists.
                if (SQL.Transakcja(
                    new Zapytanie[] { new Zapytanie(
                        @"CREATE TABLE [dbo].[_produkcjaGT_LogSerwisowy](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Serwisant_Id] [int] NULL,
	                        [Data] [datetime] NOT NULL,
	                        [Rodzaj] [int] NOT NULL,
	                        [Nazwa] [nvarchar](max) NULL,
	                        [Opis] [nvarchar](max) NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_LogSerwisowy] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_LogSerwisowy]  WITH CHECK ADD  CONSTRAINT [FK_dbo.LogSerwisowy_dbo.Serwisant_Serwisant_Id] FOREIGN KEY([Serwisant_Id])
                        REFERENCES [dbo].[_produkcjaGT_Serwisant] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_LogSerwisowy] CHECK CONSTRAINT [FK_dbo.LogSerwisowy_dbo.Serwisant_Serwisant_Id]",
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
    }
}

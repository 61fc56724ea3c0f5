/*
 * Maps rows of the _produkcjaGT_Serwisant table to Serwisant objects and back. Static loaders run
 * a SELECT and build each instance through EncjaZRow. Each instance keeps the production base and
 * the two ERP bases it was built with, and later uses them to look up its logs and linked user on
 * demand. Zapisz inserts when Id is 0 and updates otherwise, each time in its own serializable
 * transaction, and can then save the logs too. The password is held encoded in a private field,
 * which is what goes to and from the Haslo column, while the Haslo property encodes and decodes on
 * access.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using adBaza;
using tordeTo;
using adBazaProdukcja.Encje;
using adWspolne;

namespace adBazaProdukcja.Encje
{
    public class Serwisant
    {
        /// <summary>
        /// Not set by EncjaZRow; only Wczytaj_Wszystkie and the constructor argument fill it, so
        /// instances from Wczytaj have it null.
        /// </summary>
        public _Buffor Buffor { get; set; }

        /// <summary>
        /// These three bases are kept only so that Logi and Uzytkownik can pass them on to their
        /// loaders later.
        /// </summary>
        BazaProdukcji bazaProdukcji;
        IBazaERP bazaMagazyn;
        IBazaERP bazaKadry;
        public Serwisant(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }
        #region "Kolumny Bazy Danych"
        public int Id { get; set; }
        public bool Aktywny { get; set; }
        public string Imie { get; set; }
        public string Nazwisko { get; set; }
        public string Firma { get; set; }
        public string AdresFirmy { get; set; }
        public string Telefon { get; set; }
        /// <summary>
        /// Holds the encoded form exactly as stored in the Haslo column; EncjaZRow and Zapisz use
        /// this field directly, so the stored value is never encoded twice.
        /// </summary>
        private string hasloEncode; public string Haslo
        {
            get
            {
                // An empty stored value stands for no password and is returned as is, without
                // decoding.
                if (hasloEncode == "")
                    return "";
                string _odczyt;
                // When decoding fails the getter returns null, which callers can tell apart from
                // the empty "no password" case.
                if (hasloEncode.TryDecode(out _odczyt))
                    return _odczyt;

                else
                    return null;
            }
            set
            {
                // An empty password is stored as an empty string rather than encoded, so the
                // getter's empty check sees it again.
                if (value == "")
                {
                    hasloEncode = "";
                    return;
                }
                string _wpis;
                // The result of TryEncode is not checked; whatever it writes to _wpis is stored.
                value.TryEncode(out _wpis);
                hasloEncode = _wpis;
            }
        }
        public DateTime? OstatnieLogowanie { get; set; }
        #endregion
        #region "Links"
        List<LogSerwisowy> logi;
        public virtual List<LogSerwisowy> Logi
        {
            get
            {
                // Loads on first access only. The getter returns the field as it is after the
                // call, so it stays null unless the loader assigns Logi on this instance.
                if (logi == null)
                {
                    LogSerwisowy.WczytajLogiSerwisoweSerwisantra(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                }
                return logi;
            }
            set
            {
                logi = value;
            }
        }
        public Uzytkownik Uzytkownik
        {
            get
            {
                // Every access reloads all users with the Serwisant role and matches them by
                // Serwisant_Id; nothing is cached.
                Uzytkownik[] uzytkownicy;
                if (adBazaProdukcja.Encje.Uzytkownik.Wczytaj_WgRoli(out uzytkownicy, bazaProdukcji, bazaMagazyn, bazaKadry, Rola.Serwisant))
                {
                    // SingleOrDefault gives null when no user matches and throws when more than
                    // one user points at this Id.
                    return uzytkownicy.SingleOrDefault(u => u.Serwisant_Id == Id);
                }
                // A failed user load also yields null, so null does not show which of the two
                // cases happened.
                return null;
            }
        }
        #endregion
        #region "metody wewnetrzne"
        /// <summary>
        /// The prefix lets the same mapping read joined result sets whose columns carry a prefix,
        /// for example prefix "s_" reads "s_Id", "s_Imie" and so on.
        /// </summary>
        static Serwisant EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            // The object initializer writes hasloEncode directly and skips the Haslo setter, so
            // the column's encoded text is kept unchanged.
            return new Serwisant(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                Aktywny = dr[prefix + "Aktywny"].NaBoolean2(),
                Imie = dr[prefix + "Imie"].NaString2(),
                Nazwisko = dr[prefix + "Nazwisko"].NaString2(),
                Firma = dr[prefix + "Firma"].NaString2(),
                AdresFirmy = dr[prefix + "AdresFirmy"].NaString2(),
                Telefon = dr[prefix + "Telefon"].NaString2(),
                hasloEncode = dr[prefix + "Haslo"].NaString2(),
                OstatnieLogowanie = dr[prefix + "OstatnieLogowanie"].NaDateN2(),
            };
        }

        #endregion
        #region "metody publiczne"
        /// <summary>
        /// Otwiera polaczenie na pojedynczą transakcję, Przyjmuje _bazaProdukcji.
        /// </summary>
        /// <param name="_bazaProdukcji">Jeśli to pole jest puste korzysta z głównej bazy w encji.</param>
        /// <param name="zapis_kaskadowy">Parametr do zapisu logów serwisowych (linków) tego obiektu po zapisie encji.</param>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, Boolean zapis_kaskadowy = false)
        {

            // Id 0 marks an entity that is not yet stored; the table's identity starts at 1, so a
            // stored row never has Id 0.
            if (Id == 0)
            {
                try
                {
                    #region "INSERT"
                    Odpowiedz odp = new Odpowiedz();
                    // The passed base wins over the entity's own base; the same choice is repeated
                    // when the cascaded logs are saved.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(
                    #region zapytania
                    new Zapytanie[] { new Zapytanie(@"INSERT INTO _produkcjaGT_Serwisant (
                                    Aktywny
                                    ,Imie
                                    ,Nazwisko
                                    ,Firma
                                    ,AdresFirmy
                                    ,Telefon
                                    ,Haslo
                                    ,OstatnieLogowanie
                            ) VALUES (
                                    @Aktywny
                                    ,@Imie
                                    ,@Nazwisko
                                    ,@Firma
                                    ,@AdresFirmy
                                    ,@Telefon
                                    ,@Haslo
                                    ,@OstatnieLogowanie
                            )",
                    new SqlParameter[] {
                    new SqlParameter("@Aktywny", Aktywny),
                    new SqlParameter("@Imie", (object)Imie ?? DBNull.Value),
                    new SqlParameter("@Nazwisko", (object)Nazwisko ?? DBNull.Value),
                    new SqlParameter("@Firma", (object)Firma ?? DBNull.Value),
                    new SqlParameter("@AdresFirmy", (object)AdresFirmy ?? DBNull.Value),
                    new SqlParameter("@Telefon", (object)Telefon ?? DBNull.Value),
                    new SqlParameter("@Haslo", (object)hasloEncode ?? DBNull.Value),
                    new SqlParameter("@OstatnieLogowanie", OstatnieLogowanie.HasValue ? (object)OstatnieLogowanie : DBNull.Value)
                    }, false, true) }
                    #endregion
                    , IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // The new identity is taken from the response object filled by the
                        // transaction, so the entity can be updated afterwards instead of inserted
                        // again.
                        Id = odp.id;
                        if (zapis_kaskadowy)
                        {
                            // Reading Logi here may trigger the lazy load, so a cascaded save can
                            // first read the logs from the database.
                            foreach (var l in Logi)
                            {
                                // Each log is pointed back at this entity before saving, so after
                                // an insert it carries the freshly assigned Id.
                                l.Serwisant = this;
                                if (!l.Zapisz(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, true))
                                {
                                    // The first failing log stops the loop with false, but the
                                    // Serwisant row is already committed in its own transaction
                                    // and stays saved.
                                    return false;
                                }
                            }
                            return true;
                        }
                        return true;
                    }
                    return false;
                    #endregion
                }
                catch { return false; }
            }
            #region "UPDATE"
            else
            {
                // Any exception here, as in the insert branch, is swallowed and reported only as
                // false.
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(
                    #region zapytania
                    new Zapytanie[] { new Zapytanie(@"UPDATE _produkcjaGT_Serwisant 
                                SET Aktywny = @Aktywny
                                    ,Imie = @Imie
                                    ,Nazwisko = @Nazwisko
                                    ,Firma = @Firma
                                    ,AdresFirmy = @AdresFirmy
                                    ,Telefon = @Telefon
                                    ,Haslo = @Haslo
                                    ,OstatnieLogowanie = @OstatnieLogowanie
                                WHERE Id = @Id",
                    new SqlParameter[] {
                    new SqlParameter("@Id", Id),
                    new SqlParameter("@Aktywny", Aktywny),
                    new SqlParameter("@Imie", (object)Imie ?? DBNull.Value),
                    new SqlParameter("@Nazwisko", (object)Nazwisko ?? DBNull.Value),
                    new SqlParameter("@Firma", (object)Firma ?? DBNull.Value),
                    new SqlParameter("@AdresFirmy", (object)AdresFirmy ?? DBNull.Value),
                    new SqlParameter("@Telefon", (object)Telefon ?? DBNull.Value),
                    new SqlParameter("@Haslo", (object)hasloEncode ?? DBNull.Value),
                    new SqlParameter("@OstatnieLogowanie", OstatnieLogowanie.HasValue ? (object)OstatnieLogowanie : DBNull.Value)
                    }, false, false) }
                    #endregion
                    , IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        if (zapis_kaskadowy)
                        {
                            foreach (var l in Logi)
                            {
                                l.Serwisant = this;
                                if (!l.Zapisz(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, true))
                                {
                                    return false;
                                }
                            }
                            return true;
                        }
                        return true;
                    }
                    return false;
                }
                catch { return false; }
                #endregion
            }
        }

        /// <summary>
        /// Metoda statyczna zwraca obiekt o zadanych parametrach.
        /// </summary>
        public static bool Wczytaj(out Serwisant encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                // Rows come back through SELECT *, so EncjaZRow relies on the column names rather
                // than their order.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Serwisant
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }))
                {
                    if (dt != null)
                    {
                        // Zero rows and more than one row are both treated as not found and give a
                        // null entity with false.
                        if (dt.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                            if (wczytywanie_kaskadowe)
                            {
                                // With cascading on, a failed log load returns false even though
                                // encja is already set, so callers must not read encja as null on
                                // false.
                                if (LogSerwisowy.WczytajLogiSerwisoweSerwisantra(encja, bazaProdukcji, bazaMagazyn, bazaKadry))
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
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
        /// Metoda statyczna zwraca [] obiektów o zadanych parametrach.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out Serwisant[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor = null)
        {
            try
            {
                // There is no WHERE clause, so inactive rows are returned too; callers must check
                // Aktywny themselves.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Serwisant"))
                {
                    // An empty table gives an empty array and true; only a null table or an
                    // exception gives null and false.
                    if (dt != null)
                    {
                        List<Serwisant> ls = new List<Serwisant>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            Serwisant s = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // Unlike Wczytaj, every instance loaded here shares the same buffor
                            // reference, which may be null.
                            s.Buffor = buffor;
                            ls.Add(s);
                        }
                        encje = ls.ToArray();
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
        /// Metoda statyczna tworzy tabele do obiektu Serwisant.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {


                Odpowiedz odp = new Odpowiedz();
                // Uses the given MSSQL connection directly instead of a production base, since no
                // entity exists yet.
                if (SQL.Transakcja(
                #region zapytania
                new Zapytanie[] { new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_Serwisant](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Aktywny] [bit] NOT NULL,
	                        [Imie] [nvarchar](max) NULL,
	                        [Nazwisko] [nvarchar](max) NULL,
	                        [Firma] [nvarchar](max) NULL,
	                        [AdresFirmy] [nvarchar](max) NULL,
	                        [Telefon] [nvarchar](max) NULL,
	                        [Haslo] [nvarchar](max) NULL,
                            [OstatnieLogowanie] [datetime] NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_Serwisant] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]", new SqlParameter[0], false, false) }
                #endregion
                , IsolationLevel.Serializable, "Produkcja", odp))
                {

                    return true;
                }
                return false;
            }
            catch { return false; }
        }


        #endregion

        /// <summary>
        /// In service mode the Id is added in front, for example Id 5 with Imie "A" and Nazwisko
        /// "B" gives "Id:5 - A B"; otherwise it gives "A B".
        /// </summary>
        public override string ToString()
        {
            if (bazaProdukcji.TrybSerwisowy)
                return "Id:" + Id.ToString() + " - " + Imie + " " + Nazwisko;
            else
                return Imie + " " + Nazwisko;
        }
    }
}

/*
 * Stores and queries lock rows in the _produkcjaGT_Blokada table; each row marks one object (Typ
 * plus IdObiektu) as held by a user and a session for a number of minutes counted from a server
 * timestamp. The static Wczytaj methods turn query rows into instances through EncjaZRow, and
 * Zapisz either inserts or updates one instance depending on whether Id is still 0. ZalozBlokade
 * reads the locks on an object and refuses when a lock held by someone else has not run out;
 * otherwise it inserts a new row. The Zdejmij methods read locks and delete the matching ones one
 * at a time through Usun, WyrzucStareBlokady purges rows by age, and Kreacja creates the table.
 */
using System;
using System.Collections.Generic;
using adWspolne;
using System.Data;
using System.Data.SqlClient;
using adBaza;
using System.Linq;
using tordeTo;

namespace adBazaProdukcja.Encje
{
    public class Blokada
    {
        /// <summary>
        /// Connections kept so the Użytkownik getter can load the user on demand; Zapisz also
        /// writes through bazaProdukcji unless the caller passes another connection.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private IBazaERP bazaMagazyn;
        private IBazaERP bazaKadry;

        /// <summary>
        /// Backing cache for Użytkownik, filled by the setter or by the first read of the getter.
        /// </summary>
        private Uzytkownik użytkownik;

        /// <summary>
        /// When set, the Użytkownik getter takes users from this buffer instead of querying the
        /// database.
        /// </summary>
        public _Buffor Buffor { get; set; }

        /// <summary>
        /// _buffor defaults to null, and EncjaZRow and ZalozBlokade both build instances without
        /// one, so those instances look users up in the database.
        /// </summary>
        public Blokada(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        public int Id { get; set; }
        /// <summary>
        /// The setter is private, so outside the class this value changes only through the
        /// Użytkownik setter, which keeps it equal to the assigned user's Id, or 0 for none.
        /// </summary>
        public int Uzytkownik_Id { get; private set; }
        public Uzytkownik Użytkownik
        {
            get
            {
                // A value of 0 stands for no user, so null is returned without any lookup.
                if (Uzytkownik_Id == 0)
                    return null;
                else
                {
                    // The lookup runs only while the cache is empty; whatever it puts into the
                    // field is returned, and that value also serves later reads.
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
                // Assigning null clears both the cached user and the id, so Zapisz then sends
                // DBNull for the user column.
                Uzytkownik_Id = value == null ? 0 : value.Id;
            }
        }
        public DateTime Data { get; set; }
        public TypObiektu Typ { get; set; }
        public int IdObiektu { get; set; }
        /// <summary>
        /// ZalozBlokade compares this value against the minutes elapsed since Data, measured on the
        /// server clock.
        /// </summary>
        public int Czas { get; set; } // w minutach
        public string Urzadzenie { get; set; }
        /// <summary>
        /// Holds the session guid that ZalozBlokade and the Zdejmij methods compare against
        /// bazaProdukcji.GuidSesji, or against the innyGuid passed in.
        /// </summary>
        public string Sesja { get; set; }

        /// <summary>
        /// Maps one row to an instance; prefix is put in front of every column name, so the row can
        /// come from a query whose columns carry a prefix. The user itself is not loaded here, only
        /// its id.
        /// </summary>
        private static Blokada EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            return new Blokada(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                Uzytkownik_Id = dr[prefix + "Uzytkownik_Id"].NaInt2(),
                Data = dr[prefix + "Data"].NaDate2(),
                Typ = (TypObiektu)dr[prefix + "Typ"].NaInt2(),
                IdObiektu = dr[prefix + "IdObiektu"].NaInt2(),
                Czas = dr[prefix + "Czas"].NaInt2(),
                Urzadzenie = dr[prefix + "Urzadzenie"].NaString2(),
                Sesja = dr[prefix + "Sesja"].NaString2()
            };
        }

        /// <summary>
        /// Inserts when Id is 0 and updates the row with that Id otherwise; the table's
        /// IDENTITY(1,1) key means no stored row has Id 0. Any exception is swallowed and reported
        /// as false.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // insert
            if (Id == 0)
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();

                    // The connection passed as an argument wins over the one given to the
                    // constructor. Building the parameters reads Użytkownik, which may query the
                    // database for the user before the transaction starts.
                    if (((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"INSERT INTO _produkcjaGT_Blokada (
                                  Uzytkownik_Id
                                  ,Data
                                  ,Typ
                                  ,IdObiektu
                                  ,Czas
                                  ,Urzadzenie
                                  ,Sesja
                            ) VALUES (
                                  @Uzytkownik_Id
                                  ,@Data
                                  ,@Typ
                                  ,@IdObiektu
                                  ,@Czas
                                  ,@Urzadzenie
                                  ,@Sesja
                            )", new SqlParameter[] {
                                new SqlParameter("@Uzytkownik_Id", Użytkownik == null ? DBNull.Value : (object)Użytkownik.Id)
                                ,new SqlParameter("@Data", Data)
                                ,new SqlParameter("@Typ", (int)Typ)
                                ,new SqlParameter("@IdObiektu", IdObiektu)
                                ,new SqlParameter("@Czas", Czas)
                                ,new SqlParameter("@Urzadzenie", Urzadzenie)
                                ,new SqlParameter("@Sesja", Sesja)
                            }, false, true)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // Copies the new identity from the response into Id, so a second Zapisz on
                        // the same instance updates that row instead of inserting a duplicate.
                        Id = odp.id;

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
            // update
            else
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();

                    // Every column except Id is overwritten, so the instance must hold all current
                    // values, not just the changed ones.
                    if (((_bazaProdukcji == null) ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"UPDATE _produkcjaGT_Blokada 
                                SET Uzytkownik_Id = @Uzytkownik_Id
                                    ,Data = @Data
                                    ,Typ = @Typ
                                    ,IdObiektu = @IdObiektu
                                    ,Czas = @Czas
                                    ,Urzadzenie = @Urzadzenie
                                    ,Sesja = @Sesja
                                WHERE Id = @Id", new SqlParameter[] {
                                new SqlParameter("@Id", Id)
                                ,new SqlParameter("@Uzytkownik_Id", Użytkownik == null ? DBNull.Value : (object)Użytkownik.Id)
                                ,new SqlParameter("@Data", Data)
                                ,new SqlParameter("@Typ", (int)Typ)
                                ,new SqlParameter("@IdObiektu", IdObiektu)
                                ,new SqlParameter("@Czas", Czas)
                                ,new SqlParameter("@Urzadzenie", Urzadzenie)
                                ,new SqlParameter("@Sesja", Sesja)
                            }, false, false)
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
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

        /// <summary>
        /// Returns true only when exactly one row matches; no match, a null table or an exception
        /// all give false with encja set to null.
        /// </summary>
        public static bool Wczytaj(out Blokada encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            try
            {
                using (var dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Blokada
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);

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
        /// Loads every row in the table. An empty table still gives true with an empty array; only
        /// a null table or an exception gives false.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out Blokada[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                using (var dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Blokada"))
                {
                    if (dt != null)
                    {
                        List<Blokada> lista = new List<Blokada>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            Blokada e = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);

                            lista.Add(e);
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
        /// An empty result is true with an empty array, which ZalozBlokade reads as "the object is
        /// free". Expired rows are returned as well, since no time filter is applied here.
        /// </summary>
        public static bool Wczytaj_WgTypIdObiektu(out Blokada[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, TypObiektu typ, int idObiektu)
        {
            try
            {
                using (var dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Blokada
                        WHERE Typ = @Typ AND IdObiektu = @IdObiektu", new SqlParameter[] { new SqlParameter("@Typ", typ), new SqlParameter("@IdObiektu", idObiektu) }, 10))
                {
                    if (dt != null)
                    {
                        List<Blokada> lista = new List<Blokada>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            Blokada e = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);

                            lista.Add(e);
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
        /// Same contract as Wczytaj_WgTypIdObiektu, filtered by type only.
        /// </summary>
        public static bool Wczytaj_WgTyp(out Blokada[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, TypObiektu typ)
        {
            try
            {
                using (var dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Blokada
                        WHERE Typ = @Typ", new SqlParameter[] { new SqlParameter("@Typ", typ) }, 10))
                {
                    if (dt != null)
                    {
                        List<Blokada> lista = new List<Blokada>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            Blokada e = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);

                            lista.Add(e);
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
        /// A null uzytkownik throws while the parameter is built; that exception falls into the
        /// catch, so the method returns false with encje null.
        /// </summary>
        public static bool Wczytaj_WgUzytkownika(out Blokada[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Uzytkownik uzytkownik)
        {
            try
            {
                using (var dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Blokada
                        WHERE Uzytkownik_Id = @Uzytkownik_Id", new SqlParameter[] { new SqlParameter("@Uzytkownik_Id", uzytkownik.Id) }, 10))
                {
                    if (dt != null)
                    {
                        List<Blokada> lista = new List<Blokada>();

                        foreach (DataRow dr in dt.Rows)
                        {
                            Blokada e = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);

                            lista.Add(e);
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

        #region BLOKOWANIE

        /// <summary>
        /// Returns false only when reading the existing locks or saving the new one fails. True
        /// means the check ran, and czySieUdalo then says whether a new lock was written; when it
        /// was not, juzIstniejaca holds an existing lock.
        /// </summary>
        public static bool ZalozBlokade(
            out bool czySieUdalo, 
            out Blokada juzIstniejaca,
            BazaProdukcji bazaProdukcji, 
            IBazaERP bazaMagazyn, 
            IBazaERP bazaKadry, 
            TypObiektu typ, 
            int idObiektu, 
            Uzytkownik tenUzytkownik,
            int czas)
        {
            Blokada[] blokady;

            // sprawdzam czy dany obiekt nie jest już zablokowany
            if (Wczytaj_WgTypIdObiektu(out blokady, bazaProdukcji, bazaMagazyn, bazaKadry, typ, idObiektu))
            {
                // A lock blocks only while its time has not run out: at 10:14 a lock from 10:00
                // with Czas 15 is 14 minutes old and blocks, and at 10:15 it does not. An
                // unexpired lock blocks when it has a user and belongs to another session while
                // the caller has a user; when it belongs to another session and the caller has
                // none; or when it is in the same session with a different user. A lock from the
                // same session with no user or the same user never blocks. Reading b.Użytkownik
                // may query each lock's user.
                if (blokady.Count(b => ((b.Sesja == bazaProdukcji.GuidSesji && tenUzytkownik != null && b.Użytkownik != null && b.Uzytkownik_Id != tenUzytkownik.Id) || (b.Sesja != bazaProdukcji.GuidSesji && tenUzytkownik != null && b.Użytkownik != null) || (b.Sesja != bazaProdukcji.GuidSesji && tenUzytkownik == null)) && (bazaProdukcji.CzasSerwera(false) - b.Data).TotalMinutes < b.Czas) == 0)
                {
                    // The new row is added alongside any non-blocking rows, which are neither
                    // replaced nor renewed. Its time comes from the server clock, so the expiry
                    // check compares server times only.
                    Blokada nowaBlokada = new Blokada(
                            bazaProdukcji, 
                            bazaMagazyn, 
                            bazaKadry, 
                            null)
                    {
                        Id = 0,
                        Data = bazaProdukcji.CzasSerwera(false),
                        IdObiektu = idObiektu,
                        Typ = typ,
                        Użytkownik = tenUzytkownik,
                        Czas = czas,
                        Sesja = bazaProdukcji.GuidSesji,
                        Urzadzenie = Environment.MachineName
                    };

                    // The explicit connection is the same one used for the check, so the check and
                    // the insert use the same database.
                    if (nowaBlokada.Zapisz(bazaProdukcji, true))
                    {
                        czySieUdalo = true;
                        juzIstniejaca = null;
                        return true;
                    }
                    else
                    {
                        czySieUdalo = false;
                        juzIstniejaca = null;
                        return false;
                    }
                }
                else
                {
                    // juzIstniejaca is the row with the highest Id among all rows for the object,
                    // which may be one that did not block, for example an expired one.
                    czySieUdalo = false;
                    juzIstniejaca = blokady.OrderBy(x => x.Id).Last(); // blokada na obiekcie jest - pobieram tą, która została założona jako ostatnia.
                    return true;
                }
            }
            else
            {
                czySieUdalo = false;
                juzIstniejaca = null;
                return false;
            }
        }

        /// <summary>
        /// The form of the first overload whose callers give no user or give the lock time in
        /// seconds (ileSekund, rounded up to whole minutes, at least one); with no time the lock is
        /// held for 15 minutes.
        /// </summary>
        public static bool ZalozBlokade(
            out bool czySieUdalo,
            out Blokada juzIstniejaca,
            BazaProdukcji bazaProdukcji,
            IBazaERP bazaMagazyn,
            IBazaERP bazaKadry,
            TypObiektu typ,
            int idObiektu,
            Uzytkownik tenUzytkownik = null,
            int? ileSekund = null)
        {
            // With ileSekund 61 the lock lasts (61+59)/60 = 2 minutes, and with 0 it lasts
            // Math.Max(1, 0) = 1 minute. The call passes a plain int, so it binds to the overload
            // that takes czas, not back to this one.
            int czas = ileSekund.HasValue ? Math.Max(1, (ileSekund.Value + 59) / 60) : 15;
            return ZalozBlokade(out czySieUdalo, out juzIstniejaca, bazaProdukcji, bazaMagazyn, bazaKadry, typ, idObiektu, tenUzytkownik, czas);
        }

        /// <summary>
        /// Works like the first overload, but innyGuid takes the place of the connection's session
        /// guid both in the blocking test and in the Sesja stored on the new row, so a lock can be
        /// taken for another session.
        /// </summary>
        public static bool ZalozBlokade(
            out bool czySieUdalo,
            out Blokada juzIstniejaca,
            BazaProdukcji bazaProdukcji,
            IBazaERP bazaMagazyn,
            IBazaERP bazaKadry,
            TypObiektu typ,
            int idObiektu,
            Uzytkownik tenUzytkownik,
            int czas,
            string innyGuid)
        {
            Blokada[] blokady;

            // sprawdzam czy dany obiekt nie jest już zablokowany
            if (Wczytaj_WgTypIdObiektu(out blokady, bazaProdukcji, bazaMagazyn, bazaKadry, typ, idObiektu))
            {
                if (blokady.Count(b => ((b.Sesja == innyGuid && tenUzytkownik != null && b.Użytkownik != null && b.Uzytkownik_Id != tenUzytkownik.Id) || (b.Sesja != innyGuid && tenUzytkownik != null && b.Użytkownik != null) || (b.Sesja != innyGuid && tenUzytkownik == null)) && (bazaProdukcji.CzasSerwera(false) - b.Data).TotalMinutes < b.Czas) == 0)
                {
                    Blokada nowaBlokada = new Blokada(
                            bazaProdukcji,
                            bazaMagazyn,
                            bazaKadry,
                            null)
                    {
                        Id = 0,
                        Data = bazaProdukcji.CzasSerwera(false),
                        IdObiektu = idObiektu,
                        Typ = typ,
                        Użytkownik = tenUzytkownik,
                        Czas = czas,
                        Sesja = innyGuid,
                        Urzadzenie = Environment.MachineName
                    };

                    if (nowaBlokada.Zapisz(bazaProdukcji, true))
                    {
                        czySieUdalo = true;
                        juzIstniejaca = null;
                        return true;
                    }
                    else
                    {
                        czySieUdalo = false;
                        juzIstniejaca = null;
                        return false;
                    }
                }
                else
                {
                    czySieUdalo = false;
                    juzIstniejaca = blokady.OrderBy(x => x.Id).Last(); // blokada na obiekcie jest - pobieram tą, która została założona jako ostatnia.
                    return true;
                }
            }
            else
            {
                czySieUdalo = false;
                juzIstniejaca = null;
                return false;
            }
        }

        /// <summary>
        /// Deletes every row for the object whatever its session, user or age. The results of Usun
        /// are ignored, so true means only that the rows were read.
        /// </summary>
        public static bool ZdejmijBlokadeObiektu(BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, TypObiektu typ, int idObiektu)
        {
            Blokada[] blokady;

            if (Wczytaj_WgTypIdObiektu(out blokady, bazaProdukcji, bazaMagazyn, bazaKadry, typ, idObiektu))
            {
                foreach (var b in blokady)
                    Usun(bazaProdukcji, b.Id);

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Removes only rows of the current session, expired or not; true is returned even when
        /// nothing matched or a delete failed.
        /// </summary>
        public static bool ZdejmijBlokade(BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, TypObiektu typ, int idObiektu, Uzytkownik tenUzytkownik = null)
        {
            Blokada[] blokady;

            if (Wczytaj_WgTypIdObiektu(out blokady, bazaProdukcji, bazaMagazyn, bazaKadry, typ, idObiektu))
            {
                // b.Użytkownik may load the lock's user from the database, and a lock whose user
                // cannot be loaded does not match a given user.
                foreach (var b in blokady.Where(b => ((tenUzytkownik != null && b.Użytkownik != null && b.Uzytkownik_Id == tenUzytkownik.Id) || tenUzytkownik == null) && b.Sesja == bazaProdukcji.GuidSesji)) // wyzerowanie blokady, gdy: użytkownik jest niesprecyzowany LUB ten sam użytkownik co blokada, gdy: ta sama sesja co blokada
                    Usun(bazaProdukcji, b.Id);

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Same rule as the overload above, matched against innyGuid instead of the connection's
        /// session guid.
        /// </summary>
        public static bool ZdejmijBlokade(BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, TypObiektu typ, int idObiektu, Uzytkownik tenUzytkownik, string innyGuid)
        {
            Blokada[] blokady;

            if (Wczytaj_WgTypIdObiektu(out blokady, bazaProdukcji, bazaMagazyn, bazaKadry, typ, idObiektu))
            {
                foreach (var b in blokady.Where(b => ((tenUzytkownik != null && b.Użytkownik != null && b.Uzytkownik_Id == tenUzytkownik.Id) || tenUzytkownik == null) && b.Sesja == innyGuid)) // wyzerowanie blokady, gdy: użytkownik jest niesprecyzowany LUB ten sam użytkownik co blokada, gdy: ta sama sesja co blokada
                    Usun(bazaProdukcji, b.Id);

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// The lookup goes by user first, so a null tenUzytkownik makes Wczytaj_WgUzytkownika fail
        /// and nothing is removed; type and session are filtered in memory.
        /// </summary>
        public static bool ZdejmijWszystkieBlokadyTypuUzytkownikaSesji(BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, TypObiektu typ, Uzytkownik tenUzytkownik)
        {
            Blokada[] blokady;

            if (Wczytaj_WgUzytkownika(out blokady, bazaProdukcji, bazaMagazyn, bazaKadry, tenUzytkownik))
            {
                foreach (var b in blokady.Where(b => b.Sesja == bazaProdukcji.GuidSesji && b.Typ == typ))
                    Usun(bazaProdukcji, b.Id);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Same as the method above without the type filter, removing every lock of this user in
        /// the current session.
        /// </summary>
        public static bool ZdejmijWszystkieBlokadyUzytkownikaSesji(BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Uzytkownik tenUzytkownik)
        {
            Blokada[] blokady;

            if (Wczytaj_WgUzytkownika(out blokady, bazaProdukcji, bazaMagazyn, bazaKadry, tenUzytkownik))
            {
                foreach (var b in blokady.Where(b => b.Sesja == bazaProdukcji.GuidSesji))
                    Usun(bazaProdukcji, b.Id);

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Reads the whole table and filters by session and type in memory, so the cost grows with
        /// all rows, not only this session's rows.
        /// </summary>
        public static bool ZdejmijWszystkieBlokadyTypuSesji(BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, TypObiektu typ)
        {
            Blokada[] blokady;

            if (Wczytaj_Wszystkie(out blokady, bazaProdukcji, bazaMagazyn, bazaKadry))
            {
                foreach (var b in blokady.Where(b => b.Sesja == bazaProdukcji.GuidSesji && b.Typ == typ))
                    Usun(bazaProdukcji, b.Id);
                return true;
            }
            else
                return false;
        }

        #endregion

        #region BLOKADY ZAWSZE

        /// <summary>
        /// metoda ma działać bez sprawdzania sesji wyzwalającej
        /// </summary>
        public static bool WyrzucStareBlokady(BazaProdukcji bazaProdukcji)
        {
            // The cutoff is midnight at the start of the day before the server's current day, so a
            // row survives at least until the next day ends, whatever its Czas. The method returns
            // true whenever the statement does not throw, without looking at what it returned.
            try
            {
                using (var dt = bazaProdukcji.Baza.Zapytanie(@"
                        DELETE
                        FROM _produkcjaGT_Blokada
                        WHERE Data < @Data", new SqlParameter[] { new SqlParameter("@Data", bazaProdukcji.CzasSerwera(true).Date.AddDays(-1)) }, 10))
                {
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// True when the query returns a non-null table; a missing row is not an error here, and an
        /// exception gives false.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                using (var dt = bazaProdukcji.Baza.Zapytanie(@"
                        DELETE FROM _produkcjaGT_Blokada
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }, 10))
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
        /// Runs the CREATE TABLE in one serializable transaction; an exception, for example when
        /// the table already exists, is caught and gives false.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();

                // IDENTITY(1,1) starts keys at 1, which keeps 0 free as the "not yet saved" marker
                // that Zapisz tests.
                if (SQL.Transakcja(new Zapytanie[] {
                    new Zapytanie (@"CREATE TABLE [dbo].[_produkcjaGT_Blokada](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Uzytkownik_Id] [int] NOT NULL,
                            [Data] [datetime] NOT NULL,
                            [Typ] [int] NOT NULL,
	                        [IdObiektu] [int] NOT NULL,
                            CONSTRAINT [PK_dbo._produkcjaGT_Blokada] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]", new SqlParameter[0], false, false)
                }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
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

/*
 * Maps rows of the _produkcjaGT_StacjaRobocza table to objects that each carry a host name, up to
 * five hall references, two printer names and three enum settings, and writes them back. Static
 * loaders fetch by id, all rows, or host name, and build instances through EncjaZRow, which stores
 * the five hall keys but not the halls. Each Hala property loads its hall on first read, from the
 * shared _Buffor when one is set and from the database otherwise. Only Wczytaj_Wszystkie hands a
 * buffer to the instances it builds. Zapisz inserts when Id is 0 and updates otherwise, and
 * Kreacja creates the table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using adBaza;
using adWspolne;
using tordeTo;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Klasa reprezentująca tabele:
    /// _produkcjaGT_StacjaRobocza
    /// </summary>
    public class StacjaRobocza
    {
        /// <summary>
        /// Database handles passed to every hall load and used by Zapisz when no override is given;
        /// ToString also reads the service-mode flag from the production one.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private IBazaERP bazaMagazyn;
        private IBazaERP bazaKadry;
        /// <summary>
        /// Caches for the five hall properties. Each is filled by its setter or by the first read
        /// of its getter, but is returned only while the matching *_Id is nonzero.
        /// </summary>
        private Hala hala;
        private Hala hala2;
        private Hala hala3;
        private Hala hala4;
        private Hala hala5;
        
        /// <summary>
        //  <para>Pozwala na usprawnienie wczytywania(przechowuje załadowane obiekty).</para>
        /// </summary>
        public _Buffor Buffor { get; set; }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="_bazaProdukcji">Instancja bazy produkcji</param>
        /// <param name="_bazaMagazyn">Instancja bazy sprzętu biurowego</param>
        /// <param name="_bazaKadry">Instancja bazy kadr</param>
        /// <param name="_buffor">Opcjonalnie: Podanie klasy _Bufora pozwala na usprawnienie wczytywania</param>
        public StacjaRobocza(
            BazaProdukcji _bazaProdukcji
            , IBazaERP _bazaMagazyn
            , IBazaERP _bazaKadry
            , _Buffor _buffor = null)
        {
            // Instances built by EncjaZRow start with no buffer. Wczytaj_Wszystkie sets one
            // afterwards, which switches the hall getters from database loads to Buffor.GetHala.
            Buffor = _buffor;

            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }


        /// <summary>[_produkcjaGT_StacjaRobocza] Pole:Id</summary>
        public Int32 Id { get; set; }
        /// <summary>[_produkcjaGT_StacjaRobocza] Pole:Nazwa</summary>
        public String Nazwa { get; set; }
        /// <summary>[_produkcjaGT_StacjaRobocza] Pole:Opis</summary>
        public String Opis { get; set; }
        /// <summary>[_produkcjaGT_StacjaRobocza] Pole:Hostname</summary>
        public String Hostname { get; set; }
        /// <summary>[_produkcjaGT_StacjaRobocza] Pole:Hala_Id</summary>
        public Int32 Hala_Id { get; private set; }

        /// <summary>
        /// <para>[_produkcjaGT_StacjaRobocza] Pole:Hala</para>
        /// <para>Instancja klasy Hala</para>
        /// <para>Wczytywanie leniwe (gdy po raz pierwszy zostanie pobrana wartość pola)</para>
        /// </summary>
        public Hala Hala
        {
            // The key is checked before the cache. A hall assigned through the setter with Id 0
            // sets Hala_Id to 0, so this getter then returns null even though the object is held
            // in the field.
            get
            {
                // Sprawdzenie czy istnieje obiekt
                if (Hala_Id == 0)
                    return null;

                // With an empty cache, the hall comes from Buffor.GetHala when a buffer is set.
                // Otherwise it comes from Hala.Wczytaj without cascading, which writes straight
                // into the field. A null result leaves the cache empty, so the next read tries
                // again.
                if (hala == null)
                {
                    // Wczytaj encje
                    if (Buffor == null)
                        Encje.Hala.Wczytaj(out hala
                        , bazaProdukcji
                        , bazaMagazyn
                        , bazaKadry
                        , Hala_Id
                        , false);
                    else
                        hala = Buffor.GetHala(Hala_Id);
                }
                
                return hala;
            }
            set
            {
                hala = value;
                // Key and object stay in step; null clears the key to 0, which both this getter
                // and the UPDATE in Zapisz treat as no hall.
                Hala_Id = value == null ? default(int) : value.Id;
            }
        }
        /// <summary>[_produkcjaGT_StacjaRobocza] Pole:Hala2_Id</summary>
        public Int32 Hala2_Id { get; private set; }

        /// <summary>
        /// <para>[_produkcjaGT_StacjaRobocza] Pole:Hala2</para>
        /// <para>Instancja klasy Hala</para>
        /// <para>Wczytywanie leniwe (gdy po raz pierwszy zostanie pobrana wartość pola)</para>
        /// </summary>
        public Hala Hala2
        {
            // Same rule as Hala, for the second hall slot: a zero Hala2_Id returns null before the
            // cache is looked at.
            get
            {
                // Sprawdzenie czy istnieje obiekt
                if (Hala2_Id == 0)
                    return null;

                // Loaded at most once per instance while the result is non-null, from the buffer
                // when one is set, otherwise from the database by Hala2_Id.
                if (hala2 == null)
                {
                    // Wczytaj encje
                    if (Buffor == null)
                        Encje.Hala.Wczytaj(out hala2
                        , bazaProdukcji
                        , bazaMagazyn
                        , bazaKadry
                        , Hala2_Id
                        , false);
                    else
                        hala2 = Buffor.GetHala(Hala2_Id);
                }
                
                return hala2;
            }
            set
            {
                hala2 = value;
                // Example: assigning a hall with Id 7 stores Hala2_Id 7, and a later UPDATE writes
                // 7 to the Hala2_Id column.
                Hala2_Id = value == null ? default(int) : value.Id;
            }
        }
        /// <summary>[_produkcjaGT_StacjaRobocza] Pole:Hala3_Id</summary>
        public Int32 Hala3_Id { get; private set; }

        /// <summary>
        /// <para>[_produkcjaGT_StacjaRobocza] Pole:Hala3</para>
        /// <para>Instancja klasy Hala</para>
        /// <para>Wczytywanie leniwe (gdy po raz pierwszy zostanie pobrana wartość pola)</para>
        /// </summary>
        public Hala Hala3
        {
            // Third slot, same order of checks: Hala3_Id 0 means no hall, whatever the field
            // holds.
            get
            {
                // Sprawdzenie czy istnieje obiekt
                if (Hala3_Id == 0)
                    return null;

                // Buffer first when present, otherwise a single non-cascading load by Hala3_Id.
                if (hala3 == null)
                {
                    // Wczytaj encje
                    if (Buffor == null)
                        Encje.Hala.Wczytaj(out hala3
                        , bazaProdukcji
                        , bazaMagazyn
                        , bazaKadry
                        , Hala3_Id
                        , false);
                    else
                        hala3 = Buffor.GetHala(Hala3_Id);
                }
                
                return hala3;
            }
            set
            {
                hala3 = value;
                // Assigning null makes the next UPDATE write NULL to Hala3_Id, since a key of 0 is
                // sent as DBNull there.
                Hala3_Id = value == null ? default(int) : value.Id;
            }
        }
        /// <summary>[_produkcjaGT_StacjaRobocza] Pole:Hala4_Id</summary>
        public Int32 Hala4_Id { get; private set; }

        /// <summary>
        /// <para>[_produkcjaGT_StacjaRobocza] Pole:Hala4</para>
        /// <para>Instancja klasy Hala</para>
        /// <para>Wczytywanie leniwe (gdy po raz pierwszy zostanie pobrana wartość pola)</para>
        /// </summary>
        public Hala Hala4
        {
            // Fourth slot; returns null for key 0 before consulting the cache, the buffer or the
            // database.
            get
            {
                // Sprawdzenie czy istnieje obiekt
                if (Hala4_Id == 0)
                    return null;

                // The result is kept in hala4, so repeated reads of a loaded hall make no further
                // calls.
                if (hala4 == null)
                {
                    // Wczytaj encje
                    if (Buffor == null)
                        Encje.Hala.Wczytaj(out hala4
                        , bazaProdukcji
                        , bazaMagazyn
                        , bazaKadry
                        , Hala4_Id
                        , false);
                    else
                        hala4 = Buffor.GetHala(Hala4_Id);
                }
                
                return hala4;
            }
            set
            {
                // Replaces any hall loaded earlier; the new key is what the next UPDATE writes.
                hala4 = value;
                Hala4_Id = value == null ? default(int) : value.Id;
            }
        }
        /// <summary>[_produkcjaGT_StacjaRobocza] Pole:Hala5_Id</summary>
        public Int32 Hala5_Id { get; private set; }

        /// <summary>
        /// <para>[_produkcjaGT_StacjaRobocza] Pole:Hala5</para>
        /// <para>Instancja klasy Hala</para>
        /// <para>Wczytywanie leniwe (gdy po raz pierwszy zostanie pobrana wartość pola)</para>
        /// </summary>
        public Hala Hala5
        {
            // Fifth and last slot, with the same key-before-cache check.
            get
            {
                // Sprawdzenie czy istnieje obiekt
                if (Hala5_Id == 0)
                    return null;

                // As for the other slots, a failed database load leaves hala5 null and is retried
                // on the next read.
                if (hala5 == null)
                {
                    // Wczytaj encje
                    if (Buffor == null)
                        Encje.Hala.Wczytaj(out hala5
                        , bazaProdukcji
                        , bazaMagazyn
                        , bazaKadry
                        , Hala5_Id
                        , false);
                    else
                        hala5 = Buffor.GetHala(Hala5_Id);
                }
                
                // Returns the cached or freshly loaded hall, or null when nothing was found.
                return hala5;
            }
            set
            {
                hala5 = value;
                Hala5_Id = value == null ? default(int) : value.Id;
            }
        }
        /// <summary>[_produkcjaGT_StacjaRobocza] Pole:DrukarkaEtykiet</summary>
        public String DrukarkaEtykiet { get; set; }
        /// <summary>[_produkcjaGT_StacjaRobocza] Pole:Uklad</summary>
        public UkladStacji Uklad { get; set; }
        /// <summary>[_produkcjaGT_StacjaRobocza] Pole:UkryjZadania</summary>
        public UkryjZadaniaStacji UkryjZadania { get; set; }
        /// <summary>[_produkcjaGT_StacjaRobocza] Pole:Ekran</summary>
        public EkranPoZalogowaniu Ekran { get; set; }
        /// <summary>[_produkcjaGT_StacjaRobocza] Pole:DrukarkaWydrukow</summary>
        public String DrukarkaWydrukow { get; set; }
        /// <summary>[_produkcjaGT_StacjaRobocza] Pole:Archiwalna</summary>
        public Boolean Archiwalna { get; set; }

        #region *** Obsługa encji ***
        /// <summary>Tworzy instancje klasy na podstawie wiersza tablicy</summary>
        /// <param name="dr">Wiersz tablicy</param>
        /// <param name="prefix">Prefiks dodawany do nazw kolumn.</param>
        private static StacjaRobocza EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            // Columns are copied one to one, and each hall is kept only as its key. The three enum
            // columns are cast from their stored integers: a stored Uklad of 2 becomes
            // (UkladStacji)2, since a C# enum cast does not check for a defined member. The new
            // instance gets no Buffor; callers that want buffered hall loads set it afterwards.
            StacjaRobocza stacjarobocza = new StacjaRobocza(bazaProdukcji,bazaMagazyn, bazaKadry)
            {
                Id = dr[prefix + "Id"].NaInt2()
                , Nazwa = dr[prefix + "Nazwa"].NaString2()
                , Opis = dr[prefix + "Opis"].NaString2()
                , Hostname = dr[prefix + "Hostname"].NaString2()
                , Hala_Id = dr[prefix + "Hala_Id"].NaInt2()
                , Hala2_Id = dr[prefix + "Hala2_Id"].NaInt2()
                , Hala3_Id = dr[prefix + "Hala3_Id"].NaInt2()
                , Hala4_Id = dr[prefix + "Hala4_Id"].NaInt2()
                , Hala5_Id = dr[prefix + "Hala5_Id"].NaInt2()
                , DrukarkaEtykiet = dr[prefix + "DrukarkaEtykiet"].NaString2()
                , Uklad = (UkladStacji)dr[prefix + "Uklad"].NaInt2()
                , UkryjZadania = (UkryjZadaniaStacji)dr[prefix + "UkryjZadania"].NaInt2()
                , Ekran = (EkranPoZalogowaniu)dr[prefix + "Ekran"].NaInt2()
                , DrukarkaWydrukow = dr[prefix + "DrukarkaWydrukow"].NaString2()
                , Archiwalna = dr[prefix + "Archiwalna"].NaBoolean2()
            };
            return stacjarobocza;
        }

        /// <summary>Zapisuje instancje klasy do bazy danych</summary>
        /// <param name="bazaProdukcji">instancja bazaProdukcji (nadpisuje - tylko chwilowo)</param>
        /// <param name="zapis_kaskadowy">
        /// Czy uwzględnić zapis klas podrzędnych.
        /// </param>
        /// <returns>Czy zapisano rekord.</returns>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // Id 0 means the station is not stored yet. The INSERT path reads the new identity
            // back into Id, so the next Zapisz updates instead.
            if (Id == 0)
            {
                try
                {
                    Odpowiedz odpowiedz = new Odpowiedz();

                    // The INSERT fills the hall columns by reading the Hala getters, so any hall
                    // not yet cached is loaded from the buffer or the database during the save,
                    // and a missing hall gives NULL. Enums are sent as their integer values,
                    // matching the casts in EncjaZRow. An override connection, if passed, is used
                    // only for this call.
                    bool czy_sukces = (_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie(
                        @"INSERT INTO _produkcjaGT_StacjaRobocza (
                                    Nazwa
                                    ,Opis
                                    ,Hostname
                                    ,Hala_Id
                                    ,Hala2_Id
                                    ,Hala3_Id
                                    ,Hala4_Id
                                    ,Hala5_Id
                                    ,DrukarkaEtykiet
                                    ,Uklad
                                    ,UkryjZadania
                                    ,Ekran
                                    ,DrukarkaWydrukow
                                    ,Archiwalna
                            ) VALUES (
                                    @Nazwa
                                    ,@Opis
                                    ,@Hostname
                                    ,@Hala_Id
                                    ,@Hala2_Id
                                    ,@Hala3_Id
                                    ,@Hala4_Id
                                    ,@Hala5_Id
                                    ,@DrukarkaEtykiet
                                    ,@Uklad
                                    ,@UkryjZadania
                                    ,@Ekran
                                    ,@DrukarkaWydrukow
                                    ,@Archiwalna
                            )",
                        new SqlParameter[] {
                        new SqlParameter("@Nazwa", Nazwa),
                        new SqlParameter("@Opis", Opis),
                        new SqlParameter("@Hostname", Hostname),
                        new SqlParameter("@Hala_Id", Hala == null ? (object)DBNull.Value : (object)Hala.Id),
                        new SqlParameter("@Hala2_Id", Hala2 == null ? (object)DBNull.Value : (object)Hala2.Id),
                        new SqlParameter("@Hala3_Id", Hala3 == null ? (object)DBNull.Value : (object)Hala3.Id),
                        new SqlParameter("@Hala4_Id", Hala4 == null ? (object)DBNull.Value : (object)Hala4.Id),
                        new SqlParameter("@Hala5_Id", Hala5 == null ? (object)DBNull.Value : (object)Hala5.Id),
                        new SqlParameter("@DrukarkaEtykiet", DrukarkaEtykiet),
                        new SqlParameter("@Uklad", (object)(int)Uklad),
                        new SqlParameter("@UkryjZadania", (object)(int)UkryjZadania),
                        new SqlParameter("@Ekran", (object)(int)Ekran),
                        new SqlParameter("@DrukarkaWydrukow", DrukarkaWydrukow),
                        new SqlParameter("@Archiwalna", Archiwalna)
                        }, false, true) }, 
                        System.Data.IsolationLevel.Serializable, "Produkcja", odpowiedz);

                    // Pobranie id
                    if (czy_sukces)
                    {
                        // The identity comes back through odpowiedz from the transaction call.
                        // That call is passed true as its last flag here, and false in the update
                        // branch.
                        this.Id = odpowiedz.id;
                        
                        return true;
                    }
                    return false;
                }
                catch
                {
                    // Exceptions are swallowed; the caller sees only false, and Id stays 0.
                    return false;
                }
            }
            else
            {
                try
                {
                    Odpowiedz odpowiedz = new Odpowiedz();

                    // The UPDATE rewrites every column from the object, with halls taken from the
                    // stored *_Id fields. Fields never loaded are written back as they were read.
                    bool czy_sukces = (_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie(
                        @"UPDATE _produkcjaGT_StacjaRobocza 
                                SET Nazwa = @Nazwa
                                    ,Opis = @Opis
                                    ,Hostname = @Hostname
                                    ,Hala_Id = @Hala_Id
                                    ,Hala2_Id = @Hala2_Id
                                    ,Hala3_Id = @Hala3_Id
                                    ,Hala4_Id = @Hala4_Id
                                    ,Hala5_Id = @Hala5_Id
                                    ,DrukarkaEtykiet = @DrukarkaEtykiet
                                    ,Uklad = @Uklad
                                    ,UkryjZadania = @UkryjZadania
                                    ,Ekran = @Ekran
                                    ,DrukarkaWydrukow = @DrukarkaWydrukow
                                    ,Archiwalna = @Archiwalna
                                WHERE Id = @Id",
                        new SqlParameter[] {
                        new SqlParameter("@Id", Id),
                        new SqlParameter("@Nazwa", Nazwa),
                        new SqlParameter("@Opis", Opis),
                        new SqlParameter("@Hostname", Hostname),
                        new SqlParameter("@Hala_Id", Hala_Id == 0 ? (object)DBNull.Value : (object)Hala_Id),
                        new SqlParameter("@Hala2_Id", Hala2_Id == 0 ? (object)DBNull.Value : (object)Hala2_Id),
                        new SqlParameter("@Hala3_Id", Hala3_Id == 0 ? (object)DBNull.Value : (object)Hala3_Id),
                        new SqlParameter("@Hala4_Id", Hala4_Id == 0 ? (object)DBNull.Value : (object)Hala4_Id),
                        new SqlParameter("@Hala5_Id", Hala5_Id == 0 ? (object)DBNull.Value : (object)Hala5_Id),
                        new SqlParameter("@DrukarkaEtykiet", DrukarkaEtykiet),
                        new SqlParameter("@Uklad", (object)(int)Uklad),
                        new SqlParameter("@UkryjZadania", (object)(int)UkryjZadania),
                        new SqlParameter("@Ekran", (object)(int)Ekran),
                        new SqlParameter("@DrukarkaWydrukow", DrukarkaWydrukow),
                        new SqlParameter("@Archiwalna", Archiwalna)
                        }, false, false) }, 
                        System.Data.IsolationLevel.Serializable, "Produkcja", odpowiedz);

                    if (czy_sukces)
                    {
                        
                        return true;
                    }
                    // False here means the transaction call reported failure; nothing is retried
                    // and the object keeps its values.
                    return false;
                }
                catch
                {
                    // As on insert, exceptions become false, and the object's fields are left
                    // unchanged.
                    return false;
                }
            }
        }

        /// <summary>Wczytuje wiersz (wg id) i tworzy instancje klasy</summary>
        /// <param name="encja">Nowa instancja</param>
        /// <param name="bazaProdukcji">instancja bazaProdukcji</param>
        /// <param name="id">Id rekordu</param>
        /// <param name="wczytywanie_kaskadowe">
        /// <para>Czy wczytywać obiekty podrzędne.</para>
        /// </param>
        /// <returns>Czy udało się wczytać.</returns>
        public static bool Wczytaj(out StacjaRobocza encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe = false)
        {
            try
            {
                // The id goes in as a parameter, and the returned table is disposed when the using
                // block ends.
                using (var tabela = bazaProdukcji.Baza.Zapytanie(
                        @"
                        SELECT *
                        FROM _produkcjaGT_StacjaRobocza
                        WHERE Id = @id",
                        new SqlParameter[] { new SqlParameter("@id", id) }))
                {
                    // Obsługa wyjątków
                    if (tabela == null)
                    {
                        encja = null;
                        return false;
                    }
                    else if (tabela.Rows.Count != 1)
                    {
                        // Anything other than exactly one row is a miss and returns false with
                        // encja null.
                        encja = null;
                        return false;
                    }
                    else
                    {
                        // The instance gets no Buffor, so its halls are loaded straight from the
                        // database when first read.
                        encja = EncjaZRow(tabela.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry, "");

                        return true;
                    }
                }
            }
            catch
            {
                // A thrown exception, for example from the connection, becomes false with encja
                // null.
                encja = null;
                return false;
            }
        }


        /// <summary>Wczytuje wiersze i tworzy instancje klasy</summary>
        /// <param name="encje">Nowe instancje</param>
        /// <param name="bazaProdukcji">instancja bazaProdukcji</param>
        /// <returns>Czy udało się wczytać.</returns>
        public static bool Wczytaj_Wszystkie(out StacjaRobocza[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor = null)
        {
            try
            {
                using (var tabela = bazaProdukcji.Baza.Zapytanie(
                        @"
                        SELECT *
                        FROM _produkcjaGT_StacjaRobocza"))
                {
                    // Obsługa wyjątków
                    if (tabela == null)
                    {
                        // Only a null table is a failure; an empty table yields an empty array and
                        // true.
                        encje = null;
                        return false;
                    }
                    else
                    {
                        // Utworzenie tablicy encji
                        List<StacjaRobocza> tencje = new List<StacjaRobocza>();
                        // Pobranie danych do tablicy
                        foreach (DataRow dr in tabela.Rows)
                        {
                            StacjaRobocza encja = StacjaRobocza.EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            // Every instance shares the one buffer passed in, so the hall getters
                            // of all stations go through Buffor.GetHala. With the default null,
                            // each station falls back to its own database loads.
                            encja.Buffor = buffor;

                            tencje.Add(encja);
                        }
                        // The array keeps the row order the query returned; the SELECT has no
                        // ORDER BY.
                        encje = tencje.ToArray();
                        return true;
                    }
                }
            }
            catch
            {
                encje = null;
                return false;
            }
        }


        /// <summary>Wczytuje wiersze (wg hostname) i tworzy instancje klasy</summary>
        /// <param name="encje">Nowe instancje</param>
        /// <param name="bazaProdukcji">instancja bazaProdukcji</param>
        /// <param name="hostname"></param>
        /// <returns>Czy udało się wczytać.</returns>
        public static bool Wczytaj_WgHostname(out StacjaRobocza[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string hostname)
        {
            // Every exit assigns encje, as the out parameter requires; on each failure path it is
            // null.
            try
            {
                // Host names are compared after upper-casing on both sides, so "ws-01" matches a
                // stored "WS-01". Several rows may match, and all of them are returned.
                using (var tabela = bazaProdukcji.Baza.Zapytanie(
                        @"
                        SELECT *
                        FROM _produkcjaGT_StacjaRobocza
                        WHERE UPPER(Hostname) = @Hostname",
                        new SqlParameter[] { new SqlParameter("@Hostname", hostname.ToUpper()) }))
                {
                    // Obsługa wyjątków
                    if (tabela == null)
                    {
                        encje = null;
                        return false;
                    }
                    else
                    {
                        // Utworzenie tablicy encji
                        List<StacjaRobocza> tencje = new List<StacjaRobocza>();
                        // Pobranie danych do tablicy
                        foreach (DataRow dr in tabela.Rows)
                        {
                            // These instances get no Buffor either, so their halls load from the
                            // database on first read.
                            StacjaRobocza encja = StacjaRobocza.EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            

                            tencje.Add(encja);
                        }
                        // No match gives an empty array with true. Callers tell "no station" apart
                        // from a failed query by the array length, not by the return value.
                        encje = tencje.ToArray();
                        return true;
                    }
                }
            }
            catch
            {
                // A null hostname throws on ToUpper before the query runs and ends here, with
                // encje null and false.
                encje = null;
                return false;
            }
        }


        /// <summary>Tworzenie struktury danych.</summary>
        /// <param name="SQL">instancja połączenia do MSSQL</param>
        /// <returns>Czy udało się utworzyć.</returns>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz odpowiedz = new Odpowiedz();
                // Creates the table with Id, Nazwa, Opis and Hostname, where Hostname is limited
                // to 255 characters and NOT NULL. IDENTITY(1,1) starts ids at 1, which leaves 0
                // free as the unsaved marker used by Zapisz.
                bool czy_sukces = SQL.Transakcja(
                        new Zapytanie[] { new Zapytanie(
                        @"CREATE TABLE [dbo].[_produkcjaGT_StacjaRobocza](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Nazwa] [nvarchar](max) NULL,
	                        [Opis] [nvarchar](max) NULL,
	                        [Hostname] [nvarchar](255) NOT NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_StacjaRobocza] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]", new SqlParameter[0], false, false) }
                    ,
                    System.Data.IsolationLevel.Serializable, "Produkcja", odpowiedz); 
                if (czy_sukces)
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// In service mode the id is put before the name: Id 12 and Nazwa "Press" give "Id:12 -
        /// Press"; otherwise only the name is returned. It reads bazaProdukcji, so the instance
        /// must have been built with a production database.
        /// </summary>
        public override string ToString()
        {
            return (bazaProdukcji.TrybSerwisowy ? "Id:" + Id.ToString() + " - " : "" ) + this.Nazwa;
        }
    }
}

/*
 * Maps rows of the _produkcjaGT_SlownikObiektow table to objects and writes them back. Static
 * Wczytaj and Wczytaj_Wszystkie run a SELECT and turn each row into an instance through EncjaZRow.
 * EncjaZRow keeps the DefinicjaPol_Id key but leaves the linked PolaWlasne and the list of
 * ObiektWlasny entries unloaded until their properties are first read. Zapisz chooses INSERT or
 * UPDATE by whether Id is still 0, Usun deletes by id, and Kreacja creates the table. Each
 * instance keeps the three database handles it was built with and passes them on to every lazy
 * load.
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
    /// _produkcjaGT_SlownikObiektow
    /// </summary>
    /// 
    public class SlownikObiektow
    {
        /// <summary>
        /// Database handles kept for lazy loads; the production one is also where Zapisz writes
        /// when no other connection is passed to it.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private IBazaERP bazaMagazyn;
        private IBazaERP bazaKadry;

        /// <summary>
        /// Cache for DefinicjaPol, filled by the setter or by the first read of the getter; once
        /// set, it is returned without looking at DefinicjaPol_Id.
        /// </summary>
        private PolaWlasne definicjaPol;
        /// <summary>
        /// Cache for WpisySlownika; null means the entries have not been loaded yet.
        /// </summary>
        private List<ObiektWlasny> wpisySlownika;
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
        public SlownikObiektow(
            BazaProdukcji _bazaProdukcji
            , IBazaERP _bazaMagazyn
            , IBazaERP _bazaKadry
            , _Buffor _buffor = null)
        {
            // Buffor is only stored here; instances made by EncjaZRow get none, because it is not
            // passed to the constructor there.
            Buffor = _buffor;

            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }


        /// <summary>[_produkcjaGT_SlownikObiektow] Pole:Id</summary>
        public Int32 Id { get; set; }
        /// <summary>[_produkcjaGT_SlownikObiektow] Pole:Aktywny</summary>
        public Boolean Aktywny { get; set; }
        /// <summary>[_produkcjaGT_SlownikObiektow] Pole:Nazwa</summary>
        public String Nazwa { get; set; }
        /// <summary>[_produkcjaGT_SlownikObiektow] Pole:Opis</summary>
        public String Opis { get; set; }
        /// <summary>[_produkcjaGT_SlownikObiektow] Pole:DefinicjaPol_Id</summary>
        public Int32 DefinicjaPol_Id { get; private set; }

        /// <summary>
        /// <para>[_produkcjaGT_SlownikObiektow] Pole:DefinicjaPol</para>
        /// <para>Instancja klasy PolaWlasne</para>
        /// <para>Wczytywanie leniwe (gdy po raz pierwszy zostanie pobrana wartość pola)</para>
        /// </summary>
        public PolaWlasne DefinicjaPol {
            get
            {
                // The cached object wins over the key. An object assigned through the setter is
                // returned even when its Id is 0 and DefinicjaPol_Id was therefore set to 0.
                if (definicjaPol != null)
                    return definicjaPol;

                // Sprawdzenie czy istnieje obiekt
                if (DefinicjaPol_Id == 0)
                    return null;

                // Only reached with a nonzero key and an empty cache. PolaWlasne.Wczytaj runs
                // without cascading and writes its result straight into the field, so later reads
                // reuse it. If it yields null, the next read goes to the database again.
                if (definicjaPol == null)
                {
                    // Wczytaj encje
                    PolaWlasne.Wczytaj(out definicjaPol
                        , bazaProdukcji
                        , bazaMagazyn
                        , bazaKadry
                        , DefinicjaPol_Id
                        , false);
                }

                return definicjaPol;
            }
            set
            {
                definicjaPol = value;
                // Keeps the key in step with the object; assigning null clears both the cache and
                // the key to 0.
                DefinicjaPol_Id = value == null ? default(int) : value.Id;
            }
        }

        /// <summary>
        /// <para>[_produkcjaGT_ObiektWlasny] Lista wpisów słownika</para>
        /// <para>Lista instancji klasy ObiektWlasny</para>
        /// <para>Wczytywanie leniwe (gdy po raz pierwszy zostanie pobrana wartość pola)</para>
        /// </summary>
        public List<ObiektWlasny> WpisySlownika
        {
            get
            {
                
                // The loader is given this instance instead of returning a list, and the field is
                // returned as it stands afterwards. It stays null, and the next read loads again,
                // unless that call assigns the list.
                if (wpisySlownika == null)
                {
                    // Wczytaj encje
                    ObiektWlasny.WczytajWpisySlownika(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                }
                
                return wpisySlownika;
            }
            set
            {
                wpisySlownika = value;
            }
        }

        #region *** Obsługa encji ***
        /// <summary>Tworzy instancje klasy na podstawie wiersza tablicy</summary>
        /// <param name="dr">Wiersz tablicy</param>
        /// <param name="prefix">Prefiks dodawany do nazw kolumn.</param>
        private static SlownikObiektow EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            // Only the key of the definition is copied from the row; the linked object and the
            // entries are left to their lazy getters. Every column name is prefixed, so with
            // prefix "s_" the id is read from column "s_Id".
            SlownikObiektow slownikobiektow = new SlownikObiektow(bazaProdukcji,bazaMagazyn, bazaKadry)
            {
                Id = dr[prefix + "Id"].NaInt2()
                , Aktywny = dr[prefix + "Aktywny"].NaBoolean2()
                , Nazwa = dr[prefix + "Nazwa"].NaString2()
                , Opis = dr[prefix + "Opis"].NaString2()
                , DefinicjaPol_Id = dr[prefix + "DefinicjaPol_Id"].NaInt2()
            };
            return slownikobiektow;
        }

        /// <summary>Zapisuje instancje klasy do bazy danych</summary>
        /// <param name="bazaProdukcji">instancja bazaProdukcji (nadpisuje - tylko chwilowo)</param>
        /// <param name="zapis_kaskadowy">
        /// Czy uwzględnić zapis klas podrzędnych.
        /// </param>
        /// <returns>Czy zapisano rekord.</returns>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // Id 0 marks an object that is not stored yet, because the IDENTITY(1,1) column made
            // by Kreacja gives stored rows ids from 1 upward.
            if (Id == 0)
            {
                try
                {
                    Odpowiedz odpowiedz = new Odpowiedz();
                    
                    // On insert only, a present definition is saved first, with cascading, so its
                    // Id exists before it is written as the foreign key. If that save fails, the
                    // row is not inserted. Reading DefinicjaPol here can itself load the
                    // definition from the database when only DefinicjaPol_Id is set.
                    if (DefinicjaPol != null)
                    {
                        if (!DefinicjaPol.Zapisz(_bazaProdukcji ?? bazaProdukcji, true))
                            return false;
                    }

                    // The INSERT runs as a one-query transaction at Serializable isolation. An
                    // override connection, if given, is used only for this call and is not kept.
                    bool czy_sukces = (_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie(
                        @"INSERT INTO _produkcjaGT_SlownikObiektow (
                                    Aktywny
                                    ,Nazwa
                                    ,Opis
                                    ,DefinicjaPol_Id
                            ) VALUES (
                                    @Aktywny
                                    ,@Nazwa
                                    ,@Opis
                                    ,@DefinicjaPol_Id
                            )",
                        new SqlParameter[] {
                        new SqlParameter("@Aktywny", Aktywny),
                        new SqlParameter("@Nazwa", Nazwa.NaString()),
                        new SqlParameter("@Opis", Opis.NaString()),
                        new SqlParameter("@DefinicjaPol_Id", DefinicjaPol == null ? (object)DBNull.Value : (object)DefinicjaPol.Id)
                        }, false, true) }, 
                        System.Data.IsolationLevel.Serializable, "Produkcja", odpowiedz);

                    // Pobranie id
                    if (czy_sukces)
                    {
                        // The transaction call reports the new identity through odpowiedz. It is
                        // copied into Id so that a later Zapisz on this object takes the UPDATE
                        // branch.
                        this.Id = odpowiedz.id;

                        return true;
                    }
                    return false;
                }
                catch
                {
                    // Any exception, from the definition save or from the query, is reported only
                    // as false, and Id stays 0.
                    return false;
                }
            }
            else
            {
                try
                {
                    Odpowiedz odpowiedz = new Odpowiedz();

                    // The UPDATE rewrites every column by Id and does not save the linked
                    // definition first. Reading DefinicjaPol for the parameter may still load it,
                    // and a null definition writes NULL.
                    bool czy_sukces = (_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] { new Zapytanie(
                        @"UPDATE _produkcjaGT_SlownikObiektow 
                                SET Aktywny = @Aktywny
                                    ,Nazwa = @Nazwa
                                    ,Opis = @Opis
                                    ,DefinicjaPol_Id = @DefinicjaPol_Id
                                WHERE Id = @Id",
                        new SqlParameter[] {
                        new SqlParameter("@Id", Id),
                        new SqlParameter("@Aktywny", Aktywny),
                        new SqlParameter("@Nazwa", Nazwa.NaString()),
                        new SqlParameter("@Opis", Opis.NaString()),
                        new SqlParameter("@DefinicjaPol_Id", DefinicjaPol == null ? (object)DBNull.Value : (object)DefinicjaPol.Id)
                        }, false, false) }, 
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
        }

        /// <summary>Wczytuje wiersz (wg id) i tworzy instancje klasy</summary>
        /// <param name="encja">Nowa instancja</param>
        /// <param name="bazaProdukcji">instancja bazaProdukcji</param>
        /// <param name="id">Id rekordu</param>
        /// <param name="wczytywanie_kaskadowe">
        /// <para>Czy wczytywać obiekty podrzędne.</para>
        /// </param>
        /// <returns>Czy udało się wczytać.</returns>
        public static bool Wczytaj(out SlownikObiektow encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe = false)
        {
            try
            {
                // The id goes in as a parameter; the using block disposes the returned table once
                // the entity is built.
                using (var tabela = bazaProdukcji.Baza.Zapytanie(
                        @"
                        SELECT *
                        FROM _produkcjaGT_SlownikObiektow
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
                        // Zero rows or more than one row counts as not found. Id is the primary
                        // key in the table Kreacja makes, so more than one row cannot come from
                        // it.
                        encja = null;
                        return false;
                    }
                    else
                    {
                        // The entity is built from the single row with no Buffor; its definition
                        // and entries load later, on first read.
                        encja = EncjaZRow(tabela.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry, "");

                        return true;
                    }
                }
            }
            catch
            {
                // Any failure, including a connection error, ends with encja null and false, so
                // callers must check the result before using encja.
                encja = null;
                return false;
            }
        }


        /// <summary>Wczytuje wiersze i tworzy instancje klasy</summary>
        /// <param name="encje">Nowe instancje</param>
        /// <param name="bazaProdukcji">instancja bazaProdukcji</param>
        /// <returns>Czy udało się wczytać.</returns>
        public static bool Wczytaj_Wszystkie(out SlownikObiektow[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                using (var tabela = bazaProdukcji.Baza.Zapytanie(
                        @"
                        SELECT *
                        FROM _produkcjaGT_SlownikObiektow"))
                {
                    // Obsługa wyjątków
                    if (tabela == null)
                    {
                        encje = null;
                        // A null table is treated as failure. An empty table gives an empty array
                        // and true.
                        return false;
                    }
                    else
                    {
                        // Utworzenie tablicy encji
                        List<SlownikObiektow> tencje = new List<SlownikObiektow>();
                        // Pobranie danych do tablicy
                        foreach (DataRow dr in tabela.Rows)
                        {
                            SlownikObiektow encja = SlownikObiektow.EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            

                            tencje.Add(encja);
                        }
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

        /// <summary>
        /// Usówa rekord z tabeli (wybór po id).
        /// </summary>
        /// <param name="bazaProdukcji">instancja bazaProdukcji</param>
        /// <param name="id">Id rekordu</param>
        /// <returns>Czy udało się usunąć.</returns>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                using (var tabela = bazaProdukcji.Baza.Zapytanie(
                        @"
                        DELETE FROM _produkcjaGT_SlownikObiektow
                        WHERE Id = @id",
                        new SqlParameter[] { new SqlParameter("@id", id) }))
                {
                    // Success depends only on the query call returning a table; the number of
                    // deleted rows is not checked.
                    if (tabela == null)
                        return false;
                    else
                        return true;
                }
            }
            catch
            {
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
                // The table and its foreign key to _produkcjaGT_PolaWlasne are created in one
                // transaction, so that referenced table must already exist for the batch to
                // succeed.
                bool czy_sukces = SQL.Transakcja(
                        new Zapytanie[] { new Zapytanie(
                        @"CREATE TABLE [dbo].[_produkcjaGT_SlownikObiektow](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Aktywny] [bit] NOT NULL,
	                        [Nazwa] [nvarchar](max) NULL,
	                        [Opis] [nvarchar](max) NULL,
	                        [DefinicjaPol_Id] [int] NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_SlownikObiektow] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_SlownikObiektow]  WITH CHECK ADD  CONSTRAINT [FK_dbo.SlownikObiektow_dbo.PolaWlasne_DefinicjaPol_Id] FOREIGN KEY([DefinicjaPol_Id])
                        REFERENCES [dbo].[_produkcjaGT_PolaWlasne] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_SlownikObiektow] CHECK CONSTRAINT [FK_dbo.SlownikObiektow_dbo.PolaWlasne_DefinicjaPol_Id]
                        ", new SqlParameter[0], false, false) }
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
    }
}

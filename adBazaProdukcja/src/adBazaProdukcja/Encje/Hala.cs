/*
 * Maps one row of the _produkcjaGT_Hala table to a Hala object and writes it back. Static loaders
 * run a SELECT and turn each row into an instance through EncjaZRow, which fills only scalar
 * columns and identifiers. The linked warehouses, location, brigade list and storekeeper list are
 * fetched lazily on first read, either from the optional _Buffor cache or from the databases the
 * instance holds. Zapisz inserts when Id is 0 and updates otherwise, each in a serializable
 * transaction, and can then save every storekeeper of the hall. Kreacja issues the CREATE TABLE
 * statement for the table.
 */
using System;
using adWspolne;
using adBaza;
using tordeTo;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using tordeTo.Encje;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Klasa odwzorowująca hala definiowaną w bazie
    /// </summary>
    public class Hala
    {
        /// <summary>
        /// Production database used to load brigades, storekeepers and the location, and the
        /// default target of Zapisz and ZapiszPodstawowa when no other database is passed; ToString
        /// also reads its TrybSerwisowy flag.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        /// <summary>
        /// ERP database whose Magazyny collection resolves the warehouse ids when no Buffor is set;
        /// it is also passed on to the loaders of related objects.
        /// </summary>
        private tordeTo.IBazaERP bazaMagazyn;
        /// <summary>
        /// Second ERP database, only passed through to the loaders of brigades, storekeepers and
        /// location.
        /// </summary>
        private tordeTo.IBazaERP bazaKadry;

        /// <summary>
        /// Backing field for Brygady; null means not loaded yet, and the getter tries loading again
        /// while it stays null.
        /// </summary>
        private List<Stanowisko> brygady;
        /// <summary>
        /// This and the other warehouse fields cache the objects for the matching *_Id properties;
        /// each stays null until its getter first resolves a nonzero id, and a later change of the
        /// id does not clear it, so the old object keeps being returned.
        /// </summary>
        private IMagazynERP magazynWejscia;
        private IMagazynERP magazynWProdukcji;
        private IMagazynERP magazynWyjscia;
        /// <summary>
        /// Backing field for Magazynierzy; null means not loaded yet, and the cascading save reads
        /// it through the property.
        /// </summary>
        private List<Uzytkownik> magazynierzy;
        private IMagazynERP magazynPomocniczy;
        /// <summary>
        /// Cached location, filled lazily by the Lokalizacja getter or directly by its setter.
        /// </summary>
        private Lokalizacja lokalizacja;

        /// <summary>
        /// Optional shared cache; when set, the lazy getters ask it for warehouses and the location
        /// instead of querying a database. WczytajHaleLokalizacji copies the location's Buffor into
        /// each hall it creates.
        /// </summary>
        public _Buffor Buffor { get; set; }


        /// <summary>
        /// Stores only the database handles and the buffer; every data property keeps its default,
        /// so Id is 0 and a Zapisz call on such an object inserts a new row. Leaving _buffor null
        /// makes every lazy getter query the databases directly.
        /// </summary>
        public Hala(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            this.Buffor = _buffor;
            this.bazaProdukcji = _bazaProdukcji;
            this.bazaMagazyn = _bazaMagazyn;
            this.bazaKadry = _bazaKadry;
        }

        #region pola

        /// <summary>
        /// Identyfikator istniejący w bazie danych bazy SQL
        /// </summary>
        public int  Id { get; set; }

        /// <summary>
        /// Nazwa hali
        /// </summary>
        public string Nazwa { get; set; }

        /// <summary>
        /// Symbol hali
        /// </summary>
        public string Symbol { get; set; }

        /// <summary>
        /// Lista stanowisk określonych dla danej hali
        /// </summary>
        public List<Stanowisko> Brygady
        {
            // Delegates loading to Stanowisko.WczytajStanowiskaHali with this hall and its three
            // database handles, then returns whatever the field holds; if the field is still null
            // afterwards the getter returns null and the load is attempted again on the next read.
            get
            {
                if (this.brygady == null)
                {
                    Stanowisko.WczytajStanowiskaHali(this, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry);
                }
                return this.brygady;
            }
            set
            {
                // Assigning a list, even an empty one, stops further lazy loading; assigning null
                // makes the next read load again.
                this.brygady = value;
            }
        }

        /// <summary>
        /// Id magazynu wejściowego dla hali w bazie _magazynGT
        /// </summary>
        public int MagazynWejscia_Id { get; set; }

        /// <summary>
        /// Zwraca magazyn wejściowy dla hali w bazie _magazynGT
        /// </summary>
        public IMagazynERP MagazynWejscia
        {
            // An id of 0 means no warehouse is linked and returns null without touching the cache
            // or a database. For a nonzero id the object is resolved once and cached: with
            // MagazynWejscia_Id = 7 the first read asks Buffor.GetMagazynGT(7), or without a
            // buffer Magazyny.PobierzMagazyn for id 7, and later reads return the cached object.
            get
            {
                if (this.MagazynWejscia_Id == 0)
                {
                    return null;
                }
                else
                {
                    if (this.magazynWejscia == null)
                    {
                        if (this.Buffor==null)
                        {
                            string e;
                            // The error text from PobierzMagazyn is discarded; if the out value is
                            // null, the getter returns null and the lookup repeats on the next
                            // read.
                            this.bazaMagazyn.Magazyny.PobierzMagazyn(out this.magazynWejscia, out e, this.MagazynWejscia_Id);
                        }
                        else
                        {
                            // With a buffer the lookup is left entirely to it, and whatever it
                            // returns, null included, is handled the same way as a database
                            // result.
                            this.magazynWejscia = this.Buffor.GetMagazynGT(this.MagazynWejscia_Id);
                        }
                    }
                    return this.magazynWejscia;
                }
            }
        }

        /// <summary>
        /// Czy hala musi w obrębie swojego magazynu wykonywać rezerwację Mat0 z Mat-1
        /// </summary>
        public bool RezerwacjaStanow { get; set; }

        /// <summary>
        /// Id magazynu produkcyjnego dla hali w bazie _magazynGT
        /// </summary>
        public int MagazynWProdukcji_Id { get; set; }

        /// <summary>
        /// Zwraca magazyn produkcyjny dla hali w bazie _magazynGT
        /// </summary>
        public IMagazynERP MagazynWProdukcji
        {
            // Same lazy pattern as MagazynWejscia, keyed by MagazynWProdukcji_Id; Zapisz writes
            // only the id, so the cached object never affects what is saved.
            get
            {
                if (this.MagazynWProdukcji_Id == 0)
                {
                    return null;
                }
                else
                {
                    if (this.magazynWProdukcji == null)
                        {
                        if(this.Buffor == null)
                        {
                            string e;
                            this.bazaMagazyn.Magazyny.PobierzMagazyn(out this.magazynWProdukcji, out e, this.MagazynWProdukcji_Id);
                        }
                        else
                        {
                            this.magazynWProdukcji = this.Buffor.GetMagazynGT(this.MagazynWProdukcji_Id);
                        }

                        
                    }
                    return this.magazynWProdukcji;
                }
            }
        }

        /// <summary>
        /// Czy od przodu hala ma magazyn wynikowy
        /// </summary>
        public bool MagazynWynikowy { get; set; }

        /// <summary>
        /// Id magazynu wyjściowego dla hali w bazie _magazynGT
        /// </summary>
        public int MagazynWyjscia_Id { get; set; }

        /// <summary>
        /// Zwraca magazyn wyjściowy dla hali w bazie _magazynGT
        /// </summary>
        public IMagazynERP MagazynWyjscia
        {
            // Same lazy pattern again, keyed by MagazynWyjscia_Id, with 0 meaning no output
            // warehouse.
            get
            {
                if (this.MagazynWyjscia_Id == 0)
                {
                    return null;
                }
                else
                {
                    if (this.magazynWyjscia == null)
                    {
                        if (this.Buffor == null)
                        {
                            string e;
                            this.bazaMagazyn.Magazyny.PobierzMagazyn(out this.magazynWyjscia, out e, this.MagazynWyjscia_Id);
                        }
                        else
                        {
                            this.magazynWyjscia = this.Buffor.GetMagazynGT(this.MagazynWyjscia_Id);

                        }
                    }
                    return this.magazynWyjscia;
                }
            }
        }

        /// <summary>
        /// Lista magazynierów pracujących w danej hali
        /// </summary>
        public List<Uzytkownik> Magazynierzy
        {
            // Loaded through Uzytkownik.WczytajMagazynierowHali with this hall; as with Brygady, a
            // field still null after the call yields null and the load repeats on the next read.
            // Zapisz with zapis_kaskadowy iterates this property, so it triggers this load, and a
            // null result there makes the foreach throw and Zapisz return false from its catch.
            get
            {
                if (this.magazynierzy == null)
                {
                    Uzytkownik.WczytajMagazynierowHali(this, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry);
                }
                return this.magazynierzy;
            }
            set
            {
                this.magazynierzy = value;
            }
        }

        /// <summary>
        /// Czy w hali jest magazyn podglądowy
        /// </summary>
        public bool MagazynPodgladowy { get; set; }

        /// <summary>
        /// Id magazynu podglądowego (globalnego) dla hali w bazie _magazynGT
        /// </summary>
        public int MagazynPomocniczy_Id { get; set; }
        
        /// <summary>
        /// Zwraca magazyn podglądowy (globalny) dla hali w bazie _magazynGT
        /// </summary>
        public IMagazynERP MagazynPomocniczy
        {
            // Lazy like the other warehouses, keyed by MagazynPomocniczy_Id; unlike them it also
            // has a setter, reachable from outside only through UstawMagazynPomocniczy.
            get
            {
                if (this.MagazynPomocniczy_Id == 0)
                {
                    return null;
                }
                else
                {
                    if (this.magazynPomocniczy == null)
                    {
                        if (this.Buffor == null)
                        {
                            string e;
                            this.bazaMagazyn.Magazyny.PobierzMagazyn(out this.magazynPomocniczy, out e, this.MagazynPomocniczy_Id);
                        }
                        else
                        {
                            this.magazynPomocniczy = this.Buffor.GetMagazynGT(this.MagazynPomocniczy_Id);

                        }
                    }
                    return this.magazynPomocniczy;
                }
              
            }
            // Keeps the cached object and MagazynPomocniczy_Id in step: a non-null warehouse sets
            // the id from its IEncja.Id, and null resets the id to 0 so the getter returns null.
            private set
            {
                this.magazynPomocniczy = value;
                if (value != null)
                {
                    // The explicit cast needs the warehouse object to implement IEncja, otherwise
                    // an InvalidCastException is thrown; the field has already been assigned by
                    // then, so the cache would hold the new object while the id keeps its old
                    // value.
                    this.MagazynPomocniczy_Id = ((IEncja)value).Id;
                }
                else
                {
                    this.MagazynPomocniczy_Id = 0;
                }
            }

        }
        /// <summary>
        /// Id lokalizacji w bazie _produkcjaGT
        /// </summary>
        public int Lokalizacja_Id { get; private set; }

        /// <summary>
        /// Zwraca lokalizację z bazy _produkcjaGT
        /// </summary>
        public Lokalizacja Lokalizacja
        {
            // Lokalizacja_Id of 0 returns null. Otherwise the location comes from
            // Buffor.GetLokalizacja or, without a buffer, from Lokalizacja.Wczytaj with the
            // cascade flag false, and is cached for later reads.
            get
            {
                if (this.Lokalizacja_Id == 0)
                {
                    return null;
                }
                else
                {
                    if (this.lokalizacja == null)
                    {
                        if (this.Buffor == null)
                        {
                                // The bool result of Wczytaj is ignored; only the out field
                                // decides what the getter returns, so a failed load gives null and
                                // is retried on the next read.
                                Encje.Lokalizacja.Wczytaj(out this.lokalizacja, this.bazaProdukcji, this.bazaMagazyn, this.bazaKadry, this.Lokalizacja_Id, false);
                        }
                        else
                        {
                            this.lokalizacja = this.Buffor.GetLokalizacja(this.Lokalizacja_Id);
                        }
                    }
                    return this.lokalizacja;
                }
            }
            // Besides EncjaZRow, this setter is the only way to change Lokalizacja_Id, which has a
            // private setter; null clears the id to 0. WczytajHaleLokalizacji uses it so the hall
            // points to the already loaded location object instead of reloading it.
            set
            {
                this.lokalizacja = value;
                if (value != null)
                {
                    this.Lokalizacja_Id = value.Id;
                }
                else
                {
                    this.Lokalizacja_Id = 0;
                }
            }
        }

        /// <summary>
        /// Czy hala jest aktywna
        /// </summary>
        public bool Aktywna { get; set; }

        #endregion

        /// <summary>
        /// Przypisuje magazyn do właściwości MagazynPomocniczy i MagazynPomocniczy_Id
        /// </summary>
        /// <param name="mag"></param>
        public void UstawMagazynPomocniczy(IMagazynERP mag)
        {
            // Goes through the private setter so the cache and MagazynPomocniczy_Id change
            // together; passing null unlinks the warehouse. The change reaches the database only
            // on the next Zapisz.
            this.MagazynPomocniczy = mag;
        }

        #region funkcje statyczne klasy

        /// <summary>
        /// Zwraca encję z row po zczytaniu z bazy
        /// </summary>
        /// <param name="dr"></param>
        /// <param name="bazaProdukcji"></param>
        /// <param name="prefix"></param>
        /// <returns></returns>
        private static Hala EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            // Builds a hall from one row, reading each column as prefix plus column name, so with
            // prefix "H_" it reads "H_Id", "H_Nazwa" and so on, which lets queries with aliased
            // columns reuse it. Only scalars and ids are filled; all linked objects stay unloaded
            // and Buffor stays null. Values are converted by NaInt2, NaString2 and NaBoolean2, and
            // a missing column makes the DataRow indexer throw, which the calling loaders catch.
            return new Hala(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                Nazwa = dr[prefix + "Nazwa"].NaString2(),
                Symbol = dr[prefix + "Symbol"].NaString2(),
                MagazynWejscia_Id = dr[prefix + "MagazynWejscia_Id"].NaInt2(),
                RezerwacjaStanow = dr[prefix + "RezerwacjaStanow"].NaBoolean2(),
                MagazynWProdukcji_Id = dr[prefix + "MagazynWProdukcji_Id"].NaInt2(),
                MagazynWynikowy = dr[prefix + "MagazynWynikowy"].NaBoolean2(),
                MagazynWyjscia_Id = dr[prefix + "MagazynWyjscia_Id"].NaInt2(),
                MagazynPodgladowy = dr[prefix + "MagazynPodgladowy"].NaBoolean2(),
                MagazynPomocniczy_Id = dr[prefix + "MagazynPomocniczy_Id"].NaInt2(),
                Lokalizacja_Id = dr[prefix + "Lokalizacja_Id"].NaInt2(),
                Aktywna = dr[prefix + "Aktywna"].NaBoolean2()
            };
        }

        #endregion funkciek statycznych klasy

        #region funkcje klasy

        /// <summary>
        /// Zapisuje hala do bazy
        /// </summary>
        /// <param name="_bazaProdukcji"></param>
        /// <returns></returns>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // Id 0 marks a hall not yet in the database, so it is inserted; any other Id updates
            // the row with that Id. In both branches a passed _bazaProdukcji takes precedence over
            // the instance's own database, and every exception, including one from a cascading
            // save, is turned into a false result.
            if (this.Id == 0)
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();
                    // The INSERT runs as one query in a serializable transaction. @Lokalizacja_Id
                    // is taken from the Lokalizacja property rather than Lokalizacja_Id, so
                    // building it may load the location; an id of 0 or a location that cannot be
                    // resolved is stored as NULL, whereas warehouse ids are stored as given, 0
                    // included.
                    if ((_bazaProdukcji == null ? this.bazaProdukcji : _bazaProdukcji).Baza.Transakcja(
                        new Zapytanie[] { 

                            new Zapytanie(@"INSERT INTO _produkcjaGT_Hala (
                                  Nazwa
                                  ,Symbol
                                  ,MagazynWejscia_Id
                                  ,RezerwacjaStanow
                                  ,MagazynWProdukcji_Id
                                  ,MagazynWynikowy
                                  ,MagazynWyjscia_Id
                                  ,MagazynPodgladowy
                                  ,MagazynPomocniczy_Id
                                  ,Lokalizacja_Id
                                  ,Aktywna
                            ) VALUES (
                                  @Nazwa
                                  ,@Symbol
                                  ,@MagazynWejscia_Id
                                  ,@RezerwacjaStanow
                                  ,@MagazynWProdukcji_Id
                                  ,@MagazynWynikowy
                                  ,@MagazynWyjscia_Id
                                  ,@MagazynPodgladowy
                                  ,@MagazynPomocniczy_Id
                                  ,@Lokalizacja_Id
                                  ,@Aktywna
                            )",new SqlParameter[]{
                            new SqlParameter("@Nazwa",this.Nazwa),
                            new SqlParameter("@Symbol",this.Symbol),
                            new SqlParameter("@MagazynWejscia_Id",this.MagazynWejscia_Id),
                            new SqlParameter("@RezerwacjaStanow",this.RezerwacjaStanow),
                            new SqlParameter("@MagazynWProdukcji_Id",this.MagazynWProdukcji_Id),
                            new SqlParameter("@MagazynWynikowy",this.MagazynWynikowy),
                            new SqlParameter("@MagazynWyjscia_Id",this.MagazynWyjscia_Id),
                            new SqlParameter("@MagazynPodgladowy",this.MagazynPodgladowy),
                            new SqlParameter("@MagazynPomocniczy_Id",this.MagazynPomocniczy_Id),
                            new SqlParameter("@Lokalizacja_Id",this.Lokalizacja==null?(object)DBNull.Value:this.Lokalizacja.Id),
                            new SqlParameter("@Aktywna",this.Aktywna)}, false, true) }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // The new identity returned in odp becomes Id before the cascade, so later
                        // saves update instead of inserting again and each storekeeper saved below
                        // sees the new hall through u.Hala.
                        this.Id = odp.id;
                        if (zapis_kaskadowy)
                        {
                            // Each storekeeper is bound to this hall and saved to the same
                            // database with its own cascade flag set. The first failure returns
                            // false at once; the hall row is already committed by then and is not
                            // undone here.
                            foreach (Uzytkownik u in this.Magazynierzy)
                            {
                                u.Hala = this;
                                if (!u.Zapisz(_bazaProdukcji==null?this.bazaProdukcji:_bazaProdukcji,true)) { return false; }
                            }
                            return true;
                        }
                        return true;
                    }
                    return false;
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
                    // Writes the same columns and the same NULL rule for the location as the
                    // insert, matched by the current Id; odp is not read afterwards because the Id
                    // is already known.
                    if ((_bazaProdukcji == null ? this.bazaProdukcji : _bazaProdukcji).Baza.Transakcja(
                        new Zapytanie[] { new Zapytanie(@"UPDATE _produkcjaGT_Hala 
                                SET Nazwa = @Nazwa
                                    ,Symbol = @Symbol
                                    ,MagazynWejscia_Id = @MagazynWejscia_Id
                                    ,RezerwacjaStanow = @RezerwacjaStanow
                                    ,MagazynWProdukcji_Id = @MagazynWProdukcji_Id
                                    ,MagazynWynikowy = @MagazynWynikowy
                                    ,MagazynWyjscia_Id = @MagazynWyjscia_Id
                                    ,MagazynPodgladowy = @MagazynPodgladowy
                                    ,MagazynPomocniczy_Id = @MagazynPomocniczy_Id
                                    ,Lokalizacja_Id = @Lokalizacja_Id
                                    ,Aktywna = @Aktywna
                                WHERE Id = @Id", new SqlParameter[]{
                            new SqlParameter("@Id",this.Id),
                            new SqlParameter("@Nazwa",this.Nazwa),
                            new SqlParameter("@Symbol",this.Symbol),
                            new SqlParameter("@MagazynWejscia_Id",this.MagazynWejscia_Id),
                            new SqlParameter("@RezerwacjaStanow",this.RezerwacjaStanow),
                            new SqlParameter("@MagazynWProdukcji_Id",this.MagazynWProdukcji_Id),
                            new SqlParameter("@MagazynWynikowy",this.MagazynWynikowy),
                            new SqlParameter("@MagazynWyjscia_Id",this.MagazynWyjscia_Id),
                            new SqlParameter("@MagazynPodgladowy",this.MagazynPodgladowy),
                            new SqlParameter("@MagazynPomocniczy_Id",this.MagazynPomocniczy_Id),
                            new SqlParameter("@Lokalizacja_Id",this.Lokalizacja==null?(object)DBNull.Value:this.Lokalizacja.Id),
                            new SqlParameter("@Aktywna",this.Aktywna)}, false, false) }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        if (zapis_kaskadowy)
                        {
                            // Cascade as in the insert branch: storekeepers are re-bound to this
                            // hall and saved one by one, stopping at the first failure.
                            foreach (Uzytkownik u in this.Magazynierzy)
                            {
                                u.Hala = this;
                                if (!u.Zapisz(_bazaProdukcji == null ? this.bazaProdukcji : _bazaProdukcji,true)) { return false; }
                            }
                            return true;
                        }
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

        /// <summary>
        /// Zapisuje podstawowe dane hali w bazie (zapisuje tylko identyfikatory tablic powiązanych)
        /// </summary>
        /// <param name="_bazaProdukcji"></param>
        /// <returns></returns>
        public bool ZapiszPodstawowa(BazaProdukcji _bazaProdukcji = null)
        {
            // Always issues an INSERT, whatever Id holds, and then replaces Id with the new
            // identity. Only name, symbol, three warehouse ids and two flags are written; the
            // auxiliary warehouse, the location, the active flag and the storekeepers are left
            // out.
            try
            {
                Odpowiedz odp = new Odpowiedz();
                if ((_bazaProdukcji == null ? this.bazaProdukcji : _bazaProdukcji).Baza.Transakcja(
                    new Zapytanie[] { 

                            new Zapytanie(@"INSERT INTO _produkcjaGT_Hala (
                                Nazwa
                                ,Symbol
                                ,MagazynWejscia_Id
                                ,RezerwacjaStanow
                                ,MagazynWProdukcji_Id
                                ,MagazynWynikowy
                                ,MagazynWyjscia_Id
                        ) VALUES (
                                @Nazwa
                                ,@Symbol
                                ,@MagazynWejscia_Id
                                ,@RezerwacjaStanow
                                ,@MagazynWProdukcji_Id
                                ,@MagazynWynikowy
                                ,@MagazynWyjscia_Id
                        )",new SqlParameter[]{
                            new SqlParameter("@Nazwa",this.Nazwa),
                            new SqlParameter("@Symbol",this.Symbol),
                            new SqlParameter("@MagazynWejscia_Id",this.MagazynWejscia_Id),
                            new SqlParameter("@RezerwacjaStanow",this.RezerwacjaStanow),
                            new SqlParameter("@MagazynWProdukcji_Id",this.MagazynWProdukcji_Id),
                            new SqlParameter("@MagazynWynikowy",this.MagazynWynikowy),
                            new SqlParameter("@MagazynWyjscia_Id",this.MagazynWyjscia_Id)}, false, true) }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
                {
                    this.Id = odp.id;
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

        #region funkcje statce

        /// <summary>
        /// Wczytuje hale z bazy na podstawie id
        /// </summary>
        /// <param name="encja"></param>
        /// <param name="bazaProdukcji"></param>
        /// <param name="id"></param>
        /// <param name="wczytywanie_kaskadowe"></param>
        /// <returns></returns>
        public static bool Wczytaj(out Hala encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            // Succeeds only when the SELECT by Id returns exactly one row; a null table, no
            // matching row or any exception yields false with encja set to null. The returned hall
            // has no Buffor and resolves its linked objects lazily on first read.
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Hala
                        WHERE Id = @id", new SqlParameter[]{new SqlParameter("@id",id)},10))
                {
                    if (tabela != null)
                    {
                        if (tabela.Rows.Count == 1)
                        {
                            encja = EncjaZRow(tabela.Rows[0],bazaProdukcji,bazaMagazyn,bazaKadry);                              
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
        /// Wczytuje hale z bazy na podstawie id
        /// </summary>
        /// <param name="encja"></param>
        /// <param name="bazaProdukcji"></param>
        /// <param name="id"></param>
        /// <param name="wczytywanie_kaskadowe"></param>
        /// <returns></returns>
        public static bool WczytajOLD(out Hala encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            // Same query and outcome rules as Wczytaj, but the row is mapped inline instead of
            // through EncjaZRow, and the Aktywna column is not read, so Aktywna stays false on the
            // returned hall.
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Hala
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) },10))
                {
                    if (tabela != null)
                    {
                        if (tabela.Rows.Count == 1)
                        {
                            encja = new Hala(bazaProdukcji, bazaMagazyn, bazaKadry)
                            {
                                Id = tabela.Rows[0]["Id"].NaInt2(),
                                Nazwa = tabela.Rows[0]["Nazwa"].NaString2(),
                                Symbol = tabela.Rows[0]["Symbol"].NaString2(),
                                MagazynWejscia_Id = tabela.Rows[0]["MagazynWejscia_Id"].NaInt2(),
                                RezerwacjaStanow = tabela.Rows[0]["RezerwacjaStanow"].NaBoolean2(),
                                MagazynWProdukcji_Id = tabela.Rows[0]["MagazynWProdukcji_Id"].NaInt2(),
                                MagazynWynikowy = tabela.Rows[0]["MagazynWynikowy"].NaBoolean2(),
                                MagazynWyjscia_Id = tabela.Rows[0]["MagazynWyjscia_Id"].NaInt2(),
                                MagazynPodgladowy = tabela.Rows[0]["MagazynPodgladowy"].NaBoolean2(),
                                MagazynPomocniczy_Id = tabela.Rows[0]["MagazynPomocniczy_Id"].NaInt2(),
                                Lokalizacja_Id = tabela.Rows[0]["Lokalizacja_Id"].NaInt2()
                            };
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
        /// Zwraca wszystkie hale
        /// </summary>
        /// <param name="encje"></param>
        /// <param name="bazaProdukcji"></param>
        /// <param name="bazaMagazyn"></param>
        /// <param name="bazaKadry"></param>
        /// <returns></returns>
        public static bool Wczytaj_Wszystkie(out Hala[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            // Reads every row without a filter; an empty table still returns true with an empty
            // array, while a null table or an exception returns false with encje null. Halls are
            // created in row order, each without a Buffor.
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Hala", null,10))
                {
                    if (tabela != null)
                    {
                        List<Hala> el = new List<Hala>();
                        foreach (DataRow row in tabela.Rows)
                        {
                            Hala nowa = EncjaZRow(row,bazaProdukcji,bazaMagazyn,bazaKadry);
                            el.Add(nowa);
                        }
                        encje = el.ToArray();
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
        /// Wczytuje hale danej lokalizacji
        /// </summary>
        /// <param name="lokalizacja"></param>
        /// <param name="bazaProdukcji"></param>
        /// <param name="bazaMagazyn"></param>
        /// <param name="bazaKadry"></param>
        /// <returns></returns>
        public static bool WczytajHaleLokalizacji(Lokalizacja lokalizacja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            // Fills lokalizacja.Hale instead of returning halls. The list is replaced before the
            // loop, so earlier contents are dropped even if a later row throws, in which case the
            // catch returns false and the list stays partly filled. A null lokalizacja throws
            // while the parameter is built and also ends in false.
            try
            {
                using (DataTable tabela = bazaProdukcji.Baza.Zapytanie(@" 
                        SELECT *
                        FROM _produkcjaGT_Hala
                        WHERE Lokalizacja_Id = @Lokalizacja_Id",
                        new SqlParameter[] { new SqlParameter("@Lokalizacja_Id", lokalizacja.Id) },10))
                {
                    if (tabela != null)
                    {
                        lokalizacja.Hale = new List<Hala>();
                            foreach (DataRow row in tabela.Rows)
                            {
                                Hala hala = EncjaZRow(row,bazaProdukcji,bazaMagazyn,bazaKadry);
                                lokalizacja.Hale.Add(hala);
                                // Assigning through the setter caches this exact location object
                                // and sets Lokalizacja_Id from it, so the hall's Lokalizacja
                                // getter never reloads it; the next line gives the hall the
                                // location's Buffor for its warehouse lookups.
                                hala.Lokalizacja = lokalizacja;
                                hala.Buffor = lokalizacja.Buffor;
                            }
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
        /// Zakłada tablę do zapisu danego sqobiektu
        /// </summary>
        /// <param name="SQL"></param>
        /// <returns></returns>
        public static bool Kreacja(MSSQL SQL)
        {
            // Runs the CREATE TABLE in one serializable transaction on the given connection; if
            // the table already exists SQL Server rejects the statement, and the method returns
            // false either from Transakcja or from the catch. Id is an identity starting at 1 with
            // step 1, so a stored hall never has Id 0, which Zapisz relies on to tell new halls
            // from saved ones.
            try
            {
                Odpowiedz odp = new Odpowiedz();
                if (SQL.Transakcja(new Zapytanie[] { 
                    new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_Hala](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Nazwa] [nvarchar](max) NULL,
                            [Symbol] [nvarchar](max) NULL,
                            [MagazynWejscia_Id] [int] NULL,
                            [RezerwacjaStanow] [bit] NOT NULL,
                            [MagazynWProdukcji_Id] [int] NULL,
                            [MagazynWynikowy] [bit] NOT NULL,
                            [MagazynWyjscia_Id] [int] NULL,
                            CONSTRAINT [PK_dbo._produkcjaGT_Hala] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]", new SqlParameter[0], false, false) }, System.Data.IsolationLevel.Serializable, "Produkcja", odp))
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
        /// In service mode the id is prefixed, so Id 5 with Nazwa "Hala A" gives "Id:5 - Hala A";
        /// otherwise Nazwa is returned as is and may be null. The mode is read from bazaProdukcji,
        /// so a hall built without a production database throws here.
        /// </summary>
        public override string ToString()
        {
            if (bazaProdukcji.TrybSerwisowy)
                return "Id:" + this.Id.ToString() + " - " + this.Nazwa.NaString();
            else
                return this.Nazwa;
        }
    }
}

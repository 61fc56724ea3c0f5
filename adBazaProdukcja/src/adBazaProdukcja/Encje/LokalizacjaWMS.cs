/*
 * Maps rows of the _produkcjaGT_LokalizacjaWMS table to LokalizacjaWMS objects and writes them
 * back. Static Wczytaj methods run a SELECT and turn each row into an object through EncjaZRow.
 * Most list loaders then attach an optional _Buffor. Zapisz inserts or updates one row and can
 * cascade to its LokalizacjaWMSElement children, and Kreacja creates the table. The hall,
 * warehouses and elements are held only as ids until first read, then fetched from the _Buffor
 * when one is set or from the databases passed to the constructor, and kept in private fields. The
 * static loaders, Zapisz and Kreacja catch exceptions and report failure as false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using adBaza;
using System.Data;
using System.Data.SqlClient;
using adWspolne;
using tordeTo;
using tordeTo.Encje;

namespace adBazaProdukcja.Encje
{
    public class LokalizacjaWMS
    {
        /// <summary>
        /// Database handles kept from the constructor and passed on to the lazy loaders of the
        /// hall, warehouses and elements; bazaMagazyn also serves the warehouse lookups when no
        /// Buffor is set.
        /// </summary>
        private IBazaERP bazaMagazyn;
        private IBazaERP bazaKadry;
        /// <summary>
        /// Caches for the lazy Hala and Magazyn getters; each stays null until its property is
        /// first read with a nonzero id.
        /// </summary>
        private Hala hala;
        private IMagazynERP magazyn1;
        private IMagazynERP magazyn2;
        private IMagazynERP magazyn3;
        /// <summary>
        /// Optional shared lookup source. When set, the hall and warehouse getters take their
        /// objects from it instead of querying, and Elementy passes it on to the element loader.
        /// </summary>
        public _Buffor Buffor { get; set; }
        /// <summary>
        /// The default production database for Zapisz and for the lazy loaders; the private setter
        /// means it is fixed at construction.
        /// </summary>
        public BazaProdukcji bazaProdukcji { get; private set; }
        //--
        private List<LokalizacjaWMSElement> elementyMasowe = null; //aby uniknac rekursji i powiazania encji Towar, ktora jest w Gt
        /// <summary>
        /// Cache for Elementy; null means not loaded yet, so assigning null through the setter
        /// makes the next read load again.
        /// </summary>
        private List<WMS> elementy = null;
        //--
        public LokalizacjaWMS(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            // The constructor takes no column values; EncjaZRow and other callers fill the
            // properties afterwards, and a null buffor makes the lazy getters query the databases.
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }
        /// <summary>
        /// Primary key; 0 means the row has never been stored, which is how Zapisz chooses INSERT,
        /// and after a successful insert it holds the key from the database response.
        /// </summary>
        public Int32 Id { get; set; }
        public String Symbol { get; set; }
        public String Nazwa { get; set; }
        /// <summary>
        /// Enum properties are written by Zapisz as their integer values and cast straight back by
        /// EncjaZRow, so a stored number with no named member still loads as an unnamed enum value.
        /// </summary>
        public StatusLokalizacjiWMS Status { get; set; }
        public StatusExLokalizacjiWMS StatusEx { get; set; }
        public PriorytetLokalizacjiWMS Priorytet { get; set; }
        public RodzajLokalizacjiWMS Rodzaj { get; set; }
        /// <summary>
        /// Set only through the Hala setter or EncjaZRow, which keeps the id and the cached hall in
        /// step; 0 means no hall and is written as NULL by Zapisz.
        /// </summary>
        public int Hala_Id { get; private set; }
        public Hala Hala
        {
            get
            {
                // A zero id returns null without touching the buffer or the database.
                if (Hala_Id == 0)
                    return null;
                // Loads once and returns the cached object after that. Without a Buffor the hall
                // is read straight from the databases with cascading off; otherwise it comes from
                // Buffor.GetHala.
                if (hala == null)
                {
                    if (Buffor == null)
                        Hala.Wczytaj(out hala, bazaProdukcji, bazaMagazyn, bazaKadry, Hala_Id, false); //niebrana pod uwage kolejna kaskadowa encja
                    else
                        hala = Buffor.GetHala(Hala_Id);
                }
                return hala;
            }
            set
            {
                // Assigning null clears both the cache and the id, so the next Zapisz stores NULL
                // in Hala_Id.
                hala = value;
                Hala_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Always three entries in fixed slot order, zeros included; for example Magazyn1_Id = 5
        /// and the others 0 gives {5, 0, 0}.
        /// </summary>
        public int[] Magazyny_Id
        {
            get
            {
                return new int[] { Magazyn1_Id, Magazyn2_Id, Magazyn3_Id };
            }
        }
        /// <summary>
        /// Unlike Magazyny_Id this drops empty slots, so the array holds zero to three objects and
        /// a position no longer matches its slot number. With only Magazyn3_Id set and found, index
        /// 0 holds the third warehouse. Each read goes through the lazy getters and may trigger
        /// lookups.
        /// </summary>
        public IMagazynERP[] Magazyny
        {
            get
            {
                List<IMagazynERP> res = new List<IMagazynERP>();
                if (Magazyn1 != null)
                    res.Add(Magazyn1);
                if (Magazyn2 != null)
                    res.Add(Magazyn2);
                if (Magazyn3 != null)
                    res.Add(Magazyn3);
                return res.ToArray();
            }
        }
        /// <summary>
        /// Zero means the slot is unused; Zapisz writes the value as it is, zero included, unlike
        /// Hala_Id, which it turns into NULL.
        /// </summary>
        public int Magazyn1_Id { get; set; }
        public IMagazynERP Magazyn1
        {
            get
            {
                // Same lazy pattern as Hala: a zero id returns null, otherwise the warehouse is
                // looked up once and kept in magazyn1.
                if (Magazyn1_Id == 0)
                    return null;
                // The cache is not cleared when Magazyn1_Id changes, so a read after changing the
                // id returns the warehouse already loaded for the old id.
                if (magazyn1 == null)
                {
                    if (Buffor == null)
                    {
                        string msg;
                        // The message from PobierzMagazyn is dropped; the getter returns whatever
                        // the call put into magazyn1.
                        bazaMagazyn.Magazyny.PobierzMagazyn(out magazyn1, out msg, Magazyn1_Id);
                    }
                    else
                        magazyn1 = Buffor.GetMagazynGT(Magazyn1_Id);
                }
                return magazyn1;
            }
        }
        public int Magazyn2_Id { get; set; }
        public IMagazynERP Magazyn2
        {
            get
            {
                // Mirrors Magazyn1 for the second slot, with its own cache field magazyn2 and the
                // same caching rule.
                if (Magazyn2_Id == 0)
                    return null;
                if (magazyn2 == null)
                {
                    if (Buffor == null)
                    {
                        string msg;
                        bazaMagazyn.Magazyny.PobierzMagazyn(out magazyn2, out msg, Magazyn2_Id);
                    }
                    else
                        magazyn2 = Buffor.GetMagazynGT(Magazyn2_Id);
                }
                return magazyn2;
            }
        }
        public int Magazyn3_Id { get; set; }
        public IMagazynERP Magazyn3
        {
            get
            {
                // Mirrors Magazyn1 for the third slot, with its own cache field magazyn3 and the
                // same caching rule.
                if (Magazyn3_Id == 0)
                    return null;
                if (magazyn3 == null)
                {
                    if (Buffor == null)
                    {
                        string msg;
                        bazaMagazyn.Magazyny.PobierzMagazyn(out magazyn3, out msg, Magazyn3_Id);
                    }
                    else
                        magazyn3 = Buffor.GetMagazynGT(Magazyn3_Id);
                }
                return magazyn3;
            }
        }
        public List<LokalizacjaWMSElement> ElementyMasowe
        {
            get
            {
                // The load call gets this instance and its result is not assigned here, so the
                // getter relies on that call filling elementyMasowe through this object. If
                // nothing sets it, null is returned, and a cascading Zapisz then ends in its catch
                // with false.
                if (elementyMasowe == null)
                {
                    //bede uzupelnial elementy w kolejnej funkcji wczytajace glebiej
                    LokalizacjaWMSElement.WczytajElementyLokalizacjiWMS(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                }
                return elementyMasowe;
            }
            set
            {
                elementyMasowe = value;
            }
        }
        public List<WMS> Elementy
        {
            get
            {
                // Loads once per object using the current Id and Buffor; the loader's boolean
                // result is not checked. The returned array's entries are copied into a new list,
                // so later Add or Remove calls change only this object's list until a reload.
                if (elementy == null)
                {
                    WMS[] encje;
                    WMS.Wczytaj_WszystkieAktywneElementyLokalizacji(out encje, bazaProdukcji, bazaMagazyn, bazaKadry, Id, Buffor);
                    elementy = new List<WMS>(encje);
                }
                return elementy;
            }
            set
            {
                elementy = value;
            }
        }
        //--
        static LokalizacjaWMS EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, String prefix = "")
        {
            // The prefix is put in front of every column name, so prefix "L_" reads "L_Id",
            // "L_Symbol" and so on from a joined result; every caller in this class passes an
            // empty prefix. Buffor is not set here, so callers that want one attach it afterwards.
            return new LokalizacjaWMS(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                Symbol = dr[prefix + "Symbol"].NaString2(),
                Nazwa = dr[prefix + "Nazwa"].NaString2(),
                Status = (StatusLokalizacjiWMS)dr[prefix + "Status"].NaInt2(),
                StatusEx = (StatusExLokalizacjiWMS)dr[prefix + "StatusEx"].NaInt2(),
                Priorytet = (PriorytetLokalizacjiWMS)dr[prefix + "Priorytet"].NaInt2(),
                Rodzaj = (RodzajLokalizacjiWMS)dr[prefix + "Rodzaj"].NaInt2(),
                Hala_Id = dr[prefix + "Hala_Id"].NaInt2(),
                Magazyn1_Id = dr[prefix + "Magazyn1_Id"].NaInt2(),
                Magazyn2_Id = dr[prefix + "Magazyn2_Id"].NaInt2(),
                Magazyn3_Id = dr[prefix + "Magazyn3_Id"].NaInt2()
            };
        }
        //--
        public Boolean Zapisz(BazaProdukcji _bazaProdukcji = null, Boolean zapis_kaskadowy = false)
        {
            // Id == 0 selects INSERT and any other Id updates the row with that key. A non-null
            // _bazaProdukcji replaces the stored database for this call only, including the
            // cascaded child deletes and saves. Each branch runs its statement in a serializable
            // transaction and returns false if the transaction fails or anything throws.
            Odpowiedz o;

            //insert
            if (Id == 0)
            {
                try
                {
                    o = new Odpowiedz();
                    // Hala here goes through the lazy getter, so a nonzero Hala_Id may cause a
                    // hall lookup before the insert. A zero id becomes NULL, which the nullable
                    // foreign key column made by Kreacja accepts.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"INSERT INTO _produkcjaGT_LokalizacjaWMS (
                                    Symbol,
                                    Nazwa,
                                    Status,
                                    StatusEx,
                                    Priorytet,
                                    Rodzaj,
                                    Hala_Id,
                                    Magazyn1_Id,
                                    Magazyn2_Id,
                                    Magazyn3_Id
                            ) VALUES (
                                    @Symbol,
                                    @Nazwa,
                                    @Status,
                                    @StatusEx,
                                    @Priorytet,
                                    @Rodzaj,
                                    @Hala_Id,
                                    @Magazyn1_Id,
                                    @Magazyn2_Id,
                                    @Magazyn3_Id
                            )", new SqlParameter[] {
                                new SqlParameter("@Symbol", Symbol),
                                new SqlParameter("@Nazwa", Nazwa),
                                new SqlParameter("@Status", (int)Status),
                                new SqlParameter("@StatusEx", (int)StatusEx),
                                new SqlParameter("@Priorytet", (int)Priorytet),
                                new SqlParameter("@Rodzaj", (int)Rodzaj),
                                new SqlParameter("@Hala_Id", Hala == null ? DBNull.Value : (object)Hala.Id),
                                new SqlParameter("@Magazyn1_Id", Magazyn1_Id),
                                new SqlParameter("@Magazyn2_Id", Magazyn2_Id),
                                new SqlParameter("@Magazyn3_Id", Magazyn3_Id)
                            }, false, true) }, IsolationLevel.Serializable, "Produkcja", o))
                    {
                        // The new key is read from o only after the transaction succeeds, and it
                        // must be set before the cascade because each child is linked to this
                        // object when it is saved.
                        Id = o.id;
                        // Children are touched only when zapis_kaskadowy is true; a plain save
                        // neither loads nor changes ElementyMasowe.
                        if (zapis_kaskadowy)
                        {
                            //usuwanie
                            foreach (LokalizacjaWMSElement item in ElementyMasowe.Where(x => x.Id != 0 && x.DoUsuniecia).ToList())
                            {
                                // Stored children (Id != 0) marked DoUsuniecia are deleted first;
                                // the ToList above fixes the selection before any Id changes. A
                                // successful delete resets the child's Id to 0, so a later save
                                // would insert it rather than update a removed row. The first
                                // failed delete ends the method with false, and the parent row
                                // written above stays written.
                                if (LokalizacjaWMSElement.Usun(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, item.Id))
                                    item.Id = 0;
                                else
                                    return false;
                            }
                            //zapis lub update np. dlatego ze calosc jest ladowana caly czas, a potrzeba jedynie dodanie nowej powiazanej encji
                            foreach (LokalizacjaWMSElement item in ElementyMasowe.Where(x => !x.DoUsuniecia))
                            {
                                // Setting the back reference gives each remaining child this
                                // location's Id, which for a new location exists only after the
                                // insert above. Example: children with Ids 4 (marked), 0 (marked)
                                // and 0. The first is deleted, the second is in neither loop and
                                // is skipped, and the third is saved with true for its own
                                // cascade.
                                item.LokalizacjaWMS = this;
                                if (!item.Zapisz(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, true))
                                    return false;
                            }

                            // Reached only when every delete and every child save succeeded.
                            return true;
                        }
                        else
                            return true;
                    }
                    else
                        return false;
                }
                catch { return false; }
            }
            //update
            else
            {
                try
                {
                    // The update branch uses its own response object, which is not read afterwards
                    // because the key is already known.
                    Odpowiedz o2 = new Odpowiedz();
                    // Hala_Id is written directly here rather than through the Hala getter, so no
                    // hall lookup happens; 0 is still stored as NULL.
                    if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"UPDATE _produkcjaGT_LokalizacjaWMS
                                SET Symbol = @Symbol
                                    ,Nazwa = @Nazwa
                                    ,Status = @Status
                                    ,StatusEx = @StatusEx
                                    ,Priorytet = @Priorytet
                                    ,Rodzaj = @Rodzaj
                                    ,Hala_Id = @Hala_Id
                                    ,Magazyn1_Id = @Magazyn1_Id
                                    ,Magazyn2_Id = @Magazyn2_Id
                                    ,Magazyn3_Id = @Magazyn3_Id
                                WHERE Id = @Id", new SqlParameter[] {
                                new SqlParameter("@Id", Id),
                                new SqlParameter("@Symbol", Symbol),
                                new SqlParameter("@Nazwa", Nazwa),
                                new SqlParameter("@Status", (int)Status),
                                new SqlParameter("@StatusEx", (int)StatusEx),
                                new SqlParameter("@Priorytet", (int)Priorytet),
                                new SqlParameter("@Rodzaj", (int)Rodzaj),
                                new SqlParameter("@Hala_Id", Hala_Id == 0 ? DBNull.Value : (object)Hala_Id),
                                new SqlParameter("@Magazyn1_Id", Magazyn1_Id),
                                new SqlParameter("@Magazyn2_Id", Magazyn2_Id),
                                new SqlParameter("@Magazyn3_Id", Magazyn3_Id)
                            }, false, false)
                    }, IsolationLevel.Serializable, "Produkcja", o2))
                    {
                        // Same cascade as the insert branch: stored children marked DoUsuniecia
                        // are deleted first, then the rest are saved, and any single failure
                        // returns false.
                        if (zapis_kaskadowy)
                        {
                            //usuwanie
                            foreach (LokalizacjaWMSElement item in ElementyMasowe.Where(x => x.Id != 0 && x.DoUsuniecia).ToList())
                            {
                                if (LokalizacjaWMSElement.Usun(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, item.Id))
                                    item.Id = 0;
                                else
                                    return false;
                            }
                            //zapis lub update np. dlatego ze calosc jest ladowana caly czas, a potrzeba jedynie dodanie nowej powiazanej encji
                            foreach (LokalizacjaWMSElement item in ElementyMasowe.Where(x => !x.DoUsuniecia))
                            {
                                // Children are linked again even though the Id has not changed, so
                                // elements added to the list since loading are attached before
                                // they are saved.
                                item.LokalizacjaWMS = this;
                                if (!item.Zapisz(_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji, true))
                                    return false;
                            }

                            return true;
                        }
                        else
                            return true;
                    }
                    else
                        return false;
                }
                catch { return false; }
            }
        }
        /// <summary>
        /// Reads one location by primary key. Exactly one row is required; zero rows, a null table
        /// or an exception all give null with false. The object gets no Buffor, so its lazy
        /// properties query the databases. wczytywanie_kaskadowe does not change the result, since
        /// both paths return true after mapping.
        /// </summary>
        public static Boolean Wczytaj(out LokalizacjaWMS encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Int32 id, Boolean wczytywanie_kaskadowe = false)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_LokalizacjaWMS
                        WHERE Id = @id", new SqlParameter[] { new SqlParameter("@id", id) }))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            //pobranie kaskadowe
                            if (wczytywanie_kaskadowe)
                            {
                                //nie ma wczytywan kaskadowych, bo to jest b. glowna encja
                                return true;
                            }
                            else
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
        /// Loads every row with no filter. An empty table gives an empty array with true, while a
        /// null table or an exception gives null with false.
        /// </summary>
        public static Boolean Wczytaj_Wszystkie(out LokalizacjaWMS[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor = null)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_LokalizacjaWMS", null))
                {
                    if (dt != null)
                    {
                        List<LokalizacjaWMS> encjaLista = new List<LokalizacjaWMS>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            LokalizacjaWMS temp = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            // Attached after mapping because EncjaZRow never sets Buffor; every
                            // object in the result then takes its hall and warehouses from the
                            // same buffor.
                            temp.Buffor = buffor;
                            encjaLista.Add(temp);
                        }
                        encje = encjaLista.ToArray();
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
        /// Same pattern as Wczytaj_Wszystkie, filtered on StatusEx compared as its integer value.
        /// </summary>
        public static Boolean Wczytaj_WgStatusEx(out LokalizacjaWMS[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, StatusExLokalizacjiWMS statusEx, _Buffor buffor = null)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_LokalizacjaWMS
                        WHERE StatusEx = @StatusEx", new SqlParameter[] {
                    new SqlParameter("@StatusEx", (int)statusEx)
                }))
                {
                    if (dt != null)
                    {
                        List<LokalizacjaWMS> encjaLista = new List<LokalizacjaWMS>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            LokalizacjaWMS temp = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            temp.Buffor = buffor;
                            encjaLista.Add(temp);
                        }
                        encje = encjaLista.ToArray();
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
        /// Same pattern, filtered on a single Rodzaj compared as its integer value.
        /// </summary>
        public static Boolean Wczytaj_WgRodzaj(out LokalizacjaWMS[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, RodzajLokalizacjiWMS rodzaj, _Buffor buffor = null)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_LokalizacjaWMS
                        WHERE Rodzaj = @Rodzaj", new SqlParameter[] {
                    new SqlParameter("@Rodzaj", (int)rodzaj)
                }))
                {
                    if (dt != null)
                    {
                        List<LokalizacjaWMS> encjaLista = new List<LokalizacjaWMS>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            LokalizacjaWMS temp = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            temp.Buffor = buffor;
                            encjaLista.Add(temp);
                        }
                        encje = encjaLista.ToArray();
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
        /// Matches either of two kinds; passing the same value twice gives the same rows as
        /// Wczytaj_WgRodzaj.
        /// </summary>
        public static Boolean Wczytaj_WgRodzaje(out LokalizacjaWMS[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, RodzajLokalizacjiWMS rodzaj, RodzajLokalizacjiWMS rodzaj2, _Buffor buffor = null)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_LokalizacjaWMS
                        WHERE (Rodzaj = @Rodzaj OR Rodzaj = @Rodzaj2)", new SqlParameter[] {
                    new SqlParameter("@Rodzaj", (int)rodzaj) ,
                    new SqlParameter("@Rodzaj2", (int)rodzaj2)
                }))
                {
                    if (dt != null)
                    {
                        List<LokalizacjaWMS> encjaLista = new List<LokalizacjaWMS>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            LokalizacjaWMS temp = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            temp.Buffor = buffor;
                            encjaLista.Add(temp);
                        }
                        encje = encjaLista.ToArray();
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
        /// Both conditions must hold. The order of the parameters in the array does not matter
        /// because they are matched by name.
        /// </summary>
        public static Boolean Wczytaj_WgRodzajStatus(out LokalizacjaWMS[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, RodzajLokalizacjiWMS rodzaj, StatusLokalizacjiWMS status, _Buffor buffor = null)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_LokalizacjaWMS
                        WHERE Rodzaj = @Rodzaj AND Status = @Status", new SqlParameter[] {
                    new SqlParameter("@Status", (int)status),
                    new SqlParameter("@Rodzaj", (int)rodzaj)
                }))
                {
                    if (dt != null)
                    {
                        List<LokalizacjaWMS> encjaLista = new List<LokalizacjaWMS>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            LokalizacjaWMS temp = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            temp.Buffor = buffor;
                            encjaLista.Add(temp);
                        }
                        encje = encjaLista.ToArray();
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
        /// The parentheses keep the OR inside, so Status applies to both kinds. For example, kinds
        /// A and B with status S return rows that are A and S or B and S, but not A rows with
        /// another status.
        /// </summary>
        public static Boolean Wczytaj_WgRodzajStatus(out LokalizacjaWMS[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, RodzajLokalizacjiWMS rodzaj1, RodzajLokalizacjiWMS rodzaj2, StatusLokalizacjiWMS status, _Buffor buffor = null)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_LokalizacjaWMS
                        WHERE (Rodzaj = @Rodzaj1 OR Rodzaj = @Rodzaj2) AND Status = @Status", new SqlParameter[] {
                    new SqlParameter("@Status", (int)status),
                    new SqlParameter("@Rodzaj1", (int)rodzaj1),
                    new SqlParameter("@Rodzaj2", (int)rodzaj2)
                }))
                {
                    if (dt != null)
                    {
                        List<LokalizacjaWMS> encjaLista = new List<LokalizacjaWMS>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            LokalizacjaWMS temp = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            temp.Buffor = buffor;
                            encjaLista.Add(temp);
                        }
                        encje = encjaLista.ToArray();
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
        /// Filters on Hala_Id. A halaId of 0 matches none of the rows Zapisz stored without a hall,
        /// because those hold NULL and NULL never equals a parameter.
        /// </summary>
        public static Boolean Wczytaj_WgHala(out LokalizacjaWMS[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Int32 halaId, _Buffor buffor = null)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_LokalizacjaWMS
                        WHERE Hala_Id = @Hala_Id", new SqlParameter[] { new SqlParameter("@Hala_Id", halaId) }))
                {
                    if (dt != null)
                    {
                        List<LokalizacjaWMS> encjaLista = new List<LokalizacjaWMS>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            LokalizacjaWMS temp = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            temp.Buffor = buffor;
                            encjaLista.Add(temp);
                        }
                        encje = encjaLista.ToArray();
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
        /// A null or empty id list returns an empty array with true before any query, which also
        /// keeps the IN lists from being empty. The same list is checked against all three slots,
        /// so a location matches if any slot does. For example {3, 7} produces Magazyn1_Id IN (3,7)
        /// OR Magazyn2_Id IN (3,7) OR Magazyn3_Id IN (3,7).
        /// </summary>
        public static Boolean Wczytaj_WgMagazyny(out LokalizacjaWMS[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Int32[] magIds, _Buffor buffor = null)
        {
            try
            {
                if (magIds == null || !magIds.Any())
                {
                    encje = new LokalizacjaWMS[0];
                    return true;
                }
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_LokalizacjaWMS
                        WHERE Magazyn1_Id IN (" + string.Join(",", magIds.Select(x => x.ToString()).ToArray()) + ") OR Magazyn2_Id IN (" + string.Join(",", magIds.Select(x => x.ToString()).ToArray()) + ") OR Magazyn3_Id IN (" + string.Join(",", magIds.Select(x => x.ToString()).ToArray()) + ")", new SqlParameter[0]))
                {
                    if (dt != null)
                    {
                        List<LokalizacjaWMS> encjaLista = new List<LokalizacjaWMS>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            LokalizacjaWMS temp = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            temp.Buffor = buffor;
                            encjaLista.Add(temp);
                        }
                        encje = encjaLista.ToArray();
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
        /// A location matches when the warehouse id sits in any of its three slots and the hall and
        /// kind also match. Unlike the loaders that take a buffor, these objects come back with no
        /// Buffor, so their lazy properties query the databases.
        /// </summary>
        public static Boolean Wczytaj_WgHalaMagazynRodzaj(out LokalizacjaWMS[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Int32 halaId, Int32 magId, RodzajLokalizacjiWMS rodzaj)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_LokalizacjaWMS
                        WHERE Hala_Id = @Hala_Id
                            AND (Magazyn1_Id = @magId OR Magazyn2_Id = @magId OR Magazyn3_Id = @magId)
                            AND Rodzaj = @rodzaj", new SqlParameter[] {
                    new SqlParameter("@Hala_Id", halaId),
                    new SqlParameter("@magId", magId),
                    new SqlParameter("@rodzaj", (int)rodzaj),
                }))
                {
                    if (dt != null)
                    {
                        List<LokalizacjaWMS> encjaLista = new List<LokalizacjaWMS>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            LokalizacjaWMS temp = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            encjaLista.Add(temp);
                        }
                        encje = encjaLista.ToArray();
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
        /// Like Wczytaj_WgHalaMagazynRodzaj but accepting either of two kinds; the objects again
        /// come back without a Buffor.
        /// </summary>
        public static Boolean Wczytaj_WgHalaMagazynRodzaje(out LokalizacjaWMS[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Int32 halaId, Int32 magId, RodzajLokalizacjiWMS rodzaj, RodzajLokalizacjiWMS rodzaj2)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_LokalizacjaWMS
                        WHERE Hala_Id = @Hala_Id
                            AND (Magazyn1_Id = @magId OR Magazyn2_Id = @magId OR Magazyn3_Id = @magId)
                            AND (Rodzaj = @rodzaj OR Rodzaj = @rodzaj2)", new SqlParameter[] {
                    new SqlParameter("@Hala_Id", halaId),
                    new SqlParameter("@magId", magId),
                    new SqlParameter("@rodzaj", (int)rodzaj),
                    new SqlParameter("@rodzaj2", (int)rodzaj2),
                }))
                {
                    if (dt != null)
                    {
                        List<LokalizacjaWMS> encjaLista = new List<LokalizacjaWMS>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            LokalizacjaWMS temp = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            encjaLista.Add(temp);
                        }
                        encje = encjaLista.ToArray();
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
        /// Hall plus either of two kinds, with no warehouse filter and no Buffor attached.
        /// </summary>
        public static Boolean Wczytaj_WgHalaRodzaje(out LokalizacjaWMS[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Int32 halaId, RodzajLokalizacjiWMS rodzaj, RodzajLokalizacjiWMS rodzaj2)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_LokalizacjaWMS
                        WHERE Hala_Id = @Hala_Id
                            AND (Rodzaj = @rodzaj OR Rodzaj = @rodzaj2)", new SqlParameter[] {
                    new SqlParameter("@Hala_Id", halaId),
                    new SqlParameter("@rodzaj", (int)rodzaj),
                    new SqlParameter("@rodzaj2", (int)rodzaj2)
                }))
                {
                    if (dt != null)
                    {
                        List<LokalizacjaWMS> encjaLista = new List<LokalizacjaWMS>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            LokalizacjaWMS temp = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            encjaLista.Add(temp);
                        }
                        encje = encjaLista.ToArray();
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
        /// Warehouse in any slot plus either of two kinds, across all halls; no Buffor is attached.
        /// </summary>
        public static Boolean Wczytaj_WgMagazynRodzaje(out LokalizacjaWMS[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Int32 magId, RodzajLokalizacjiWMS rodzaj, RodzajLokalizacjiWMS rodzaj2)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_LokalizacjaWMS
                        WHERE (Magazyn1_Id = @magId OR Magazyn2_Id = @magId OR Magazyn3_Id = @magId)
                            AND (Rodzaj = @rodzaj OR Rodzaj = @rodzaj2)", new SqlParameter[] {
                    new SqlParameter("@magId", magId),
                    new SqlParameter("@rodzaj", (int)rodzaj),
                    new SqlParameter("@rodzaj2", (int)rodzaj2)
                }))
                {
                    if (dt != null)
                    {
                        List<LokalizacjaWMS> encjaLista = new List<LokalizacjaWMS>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            LokalizacjaWMS temp = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            encjaLista.Add(temp);
                        }
                        encje = encjaLista.ToArray();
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
        /// The second condition compares the parameter itself with -1, so passing -1 as rodzaj
        /// drops the kind filter and returns every location of the hall. Any other value must equal
        /// the row's Rodzaj exactly.
        /// </summary>
        public static Boolean Wczytaj_WgHalaRodzaj(out LokalizacjaWMS[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Int32 halaId, RodzajLokalizacjiWMS rodzaj, _Buffor buffor = null)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_LokalizacjaWMS
                        WHERE Hala_Id = @Hala_Id AND (Rodzaj = @rodzaj OR @Rodzaj = -1)", new SqlParameter[] {
                    new SqlParameter("@Hala_Id", halaId) ,
                    new SqlParameter("@rodzaj", (int)rodzaj),
                }))
                {
                    if (dt != null)
                    {
                        List<LokalizacjaWMS> encjaLista = new List<LokalizacjaWMS>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            LokalizacjaWMS temp = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            temp.Buffor = buffor;
                            encjaLista.Add(temp);
                        }
                        encje = encjaLista.ToArray();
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
        /// The WHERE conditions on e remove the rows that the LEFT OUTER JOIN adds for locations
        /// without elements, so only locations with a matching element are returned. Both the
        /// location and the element are filtered on the literal kind value 1. There is one entry
        /// per matching element row, so a location holding two such elements for twId appears
        /// twice.
        /// </summary>
        public static Boolean Wczytaj_WgTowarMasowyMagazyn(out LokalizacjaWMS[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, Int32 twId, Int32 magId)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                            SELECT L.*
                            FROM _produkcjaGT_LokalizacjaWMS L
                            LEFT OUTER JOIN _produkcjaGT_LokalizacjaWMSElement e ON e.LokalizacjaWMS_Id = L.Id
                            WHERE L.Rodzaj = 1 AND (L.Magazyn1_Id = @magId OR L.Magazyn2_Id = @magId OR L.Magazyn3_Id = @magId) 
                                AND e.Towar_Id = @twId AND e.Rodzaj = 1", new SqlParameter[] {
                    new SqlParameter("@twId", twId) ,
                    new SqlParameter("@magId", magId),
                }))
                {
                    if (dt != null)
                    {
                        List<LokalizacjaWMS> encjaLista = new List<LokalizacjaWMS>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            LokalizacjaWMS temp = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry, "");
                            encjaLista.Add(temp);
                        }

                        encje = encjaLista.ToArray();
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
        //--
        public static Boolean Kreacja(MSSQL SQL)
        {
            // Creates the table with an identity key, nullable hall and warehouse columns and NOT
            // NULL status, extended status, priority and kind columns. It then adds a checked
            // foreign key from Hala_Id to _produkcjaGT_Hala, so that table must exist first. If
            // this table already exists, the CREATE fails and the method returns false.
            try
            {
                Odpowiedz o = new Odpowiedz();
                if (SQL.Transakcja(new Zapytanie[] {
                    new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_LokalizacjaWMS](
                            [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Symbol] [nvarchar](max) NULL,
                            [Nazwa] [nvarchar](max) NULL,
                            [Status] [int] NOT NULL,
                            [StatusEx] [int] NOT NULL,
                            [Priorytet] [int] NOT NULL,
                            [Rodzaj] [int] NOT NULL,
                            [Hala_Id] [int] NULL,
                            [Magazyn1_Id] [int] NULL,
                            [Magazyn2_Id] [int] NULL,
                            [Magazyn3_Id] [int] NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_LokalizacjaWMS] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_LokalizacjaWMS]  WITH CHECK ADD  CONSTRAINT [FK_dbo.LokalizacjaWMS_dbo.LokalizacjaWMS_Hala_Id] FOREIGN KEY([Hala_Id])
                        REFERENCES [dbo].[_produkcjaGT_Hala] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_LokalizacjaWMS] CHECK CONSTRAINT [FK_dbo.LokalizacjaWMS_dbo.LokalizacjaWMS_Hala_Id]
                        ", new SqlParameter[0], false, false) }, IsolationLevel.Serializable, "Produkcja", o))
                {
                    return true;
                }
                else
                    return false;
            }
            catch { return false; }
        }
        //--
        public override string ToString()
        {
            // Symbol may be null, and then ToString returns null as well.
            return Symbol;
        }
    }
}

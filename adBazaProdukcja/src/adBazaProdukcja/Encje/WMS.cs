/*
 * Presents production results, order line labels, stickers and pallets as one warehouse record
 * type. Each static loader runs a four-branch UNION over the four source tables, maps every row
 * through EncjaZRow and attaches the caller's buffer. The loaders differ only in their filters,
 * and each returns false with a null array when no table comes back or an exception occurs.
 * Related objects behind the stored ids load lazily on first read, from the buffer when one is set
 * and otherwise from the constructor's databases. A separate query sums remaining stock per
 * product, and ZapiszTylkoDaneWMS writes the editable fields back through the matching source
 * object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using adWspolne;
using tordeTo.Encje;
using tordeTo;

namespace adBazaProdukcja.Encje
{
    /// <summary> 
    /// Tabela magazynowa WMS 
    /// </summary> 
    public class WMS : ILokalizowany
    {
        /// <summary>
        /// Public and settable because the loaders attach the buffer after EncjaZRow has built the
        /// record. Changing it later affects only relations that are not cached yet. An object
        /// already loaded is kept whichever path produced it.
        /// </summary>
        public _Buffor Buffor { get; set; }
        /// <summary>
        /// Set only in the constructor, so a record keeps the production database it was built
        /// with. Every relation getter passes it to the Wczytaj of the related entity when no
        /// buffer is present.
        /// </summary>
        public BazaProdukcji bazaProdukcji { get; private set; }
        /// <summary>
        /// Used directly through Towary and Magazyny in the product, packaging and warehouse
        /// getters when Buffor is null. It is also handed to every related entity's Wczytaj. It
        /// must be non-null whenever those getters run without a buffer, because they dereference
        /// it with no check.
        /// </summary>
        IBazaERP bazaMagazyn;
        /// <summary>
        /// Not read by this class itself. It is only passed on to the Wczytaj methods of related
        /// entities, and into new records created by EncjaZRow.
        /// </summary>
        IBazaERP bazaKadry;

        /// <summary>
        /// The buffer is optional. When it is null, every related object is read straight from the
        /// databases passed here. When it is set, lookups go through the buffer instead.
        /// </summary>
        public WMS(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            // Null is allowed and is the default. Every lazy getter tests it at load time, not
            // here, so attaching a buffer after construction still switches later loads to the
            // buffer.
            Buffor = _buffor;
            // Stored as given, with no null check. The first relation read without a buffer is the
            // first place that uses it.
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        #region Wystąpienie encji wskazywane przez relację
        /// <summary>
        /// Cache for the source production result. It is filled at most once, on the first read
        /// that finds it null.
        /// </summary>
        Produkcja WMS_wynikProdukcji;
        /// <summary>
        /// The production result behind this record. With WMS_IdObiektu 15 and kind WynikProdukcji,
        /// the first read loads result 15 and later reads return that same instance. With id 15 and
        /// kind Paleta, it returns null every time.
        /// </summary>
        public Produkcja WMS_WynikProdukcji
        {
            // A read can go to the buffer or the database. Looping over many records therefore
            // costs one load per record of this kind on the first pass, and none afterwards once
            // each cache is filled.
            get
            {
                // An id of 0 means no source object, so nothing is loaded.
                if (WMS_IdObiektu == 0)
                    return null;
                // The load only happens for records of this kind. For any other kind the property
                // stays null, even though the id is set.
                if (WMS_wynikProdukcji == null && WMS_RodzajObiektu == RodzajObiektuWMS.WynikProdukcji)
                {
                    // If the load fails, the field stays null and the next read tries again.
                    if (Buffor == null)
                        Produkcja.Wczytaj(out WMS_wynikProdukcji, bazaProdukcji, bazaMagazyn, bazaKadry, WMS_IdObiektu, false);
                    else
                        WMS_wynikProdukcji = Buffor.GetProdukcja(WMS_IdObiektu);
                }
                // Null here means the kind did not match or the load gave nothing.
                // ZapiszTylkoDaneWMS relies on this when it decides whether it can copy fields
                // into the source object.
                return WMS_wynikProdukcji;
            }
            private set
            {
                WMS_wynikProdukcji = value;
            }
        }

        #endregion
        #region Wystąpienie encji wskazywane przez relację
        /// <summary>
        /// Cache for the order line label. It is filled only by the getter below, and only while
        /// the record's kind is EtykietaPozycji.
        /// </summary>
        EtykietaPozycjiZlecenia WMS_etykietaPozycji;
        /// <summary>
        /// Shares WMS_IdObiektu with the other three source properties. The kind is fixed once
        /// EncjaZRow has set it, so at most one of the four properties can ever load anything. For
        /// a label with id 40, the production result, sticker and pallet properties stay null.
        /// </summary>
        public EtykietaPozycjiZlecenia WMS_EtykietaPozycji
        {
            get
            {
                // Same rule as the production result: an id of 0 means no source.
                if (WMS_IdObiektu == 0)
                    return null;
                // The load only happens for order labels. For other kinds the property stays null.
                if (WMS_etykietaPozycji == null && WMS_RodzajObiektu == RodzajObiektuWMS.EtykietaPozycji)
                {
                    // The buffer path takes the returned value as it is. If the buffer gives null,
                    // the cache stays empty and the next read asks the buffer again.
                    if (Buffor == null)
                        EtykietaPozycjiZlecenia.Wczytaj(out WMS_etykietaPozycji, bazaProdukcji, bazaMagazyn, bazaKadry, WMS_IdObiektu, false);
                    else
                        WMS_etykietaPozycji = Buffor.GetEtykieta(WMS_IdObiektu);
                }
                // Returns the cached label, or null when nothing was loaded. A caller cannot tell
                // a failed load from a record of another kind except by checking
                // WMS_RodzajObiektu.
                return WMS_etykietaPozycji;
            }
            private set
            {
                WMS_etykietaPozycji = value;
            }
        }

        #endregion
        #region Wystąpienie encji wskazywane przez relację
        /// <summary>
        /// Cache for the sticker. It is filled on the first read that finds it empty while the kind
        /// is NaklejkaProsta.
        /// </summary>
        Naklejka WMS_naklejkaProsta;
        /// <summary>
        /// The sticker that is the source of this record. Sticker rows always carry the fixed
        /// origin text, so this property is the way to reach the sticker's own data.
        /// </summary>
        public Naklejka WMS_NaklejkaProsta
        {
            get
            {
                // An id of 0 means no source sticker.
                if (WMS_IdObiektu == 0)
                    return null;
                // The load only happens for simple stickers. For other kinds the property stays
                // null.
                if (WMS_naklejkaProsta == null && WMS_RodzajObiektu == RodzajObiektuWMS.NaklejkaProsta)
                {
                    // Without a buffer, the sticker is read from the production database by
                    // WMS_IdObiektu. The buffer path asks GetNaklejka with the same id instead.
                    if (Buffor == null)
                        Naklejka.Wczytaj(out WMS_naklejkaProsta, bazaProdukcji, bazaMagazyn, bazaKadry, WMS_IdObiektu, false);
                    else
                        WMS_naklejkaProsta = Buffor.GetNaklejka(WMS_IdObiektu);
                }
                // The same instance is returned on every later read. Changes made to it, for
                // example by ZapiszTylkoDaneWMS, stay visible through this property.
                return WMS_naklejkaProsta;
            }
            private set
            {
                WMS_naklejkaProsta = value;
            }
        }

        #endregion
        #region Wystąpienie encji wskazywane przez relację
        /// <summary>
        /// Cache for the pallet. It is filled on the first read that finds it empty while the kind
        /// is Paleta.
        /// </summary>
        Paleta WMS_paleta;
        /// <summary>
        /// The pallet behind this record. For pallets, the loaders take packaging id, packaging
        /// quantity and packing method from the pallet's own columns rather than from WMS_ columns.
        /// The record's packaging fields therefore mirror the pallet at the time of the query.
        /// </summary>
        public Paleta WMS_Paleta
        {
            get
            {
                // An id of 0 means no source pallet.
                if (WMS_IdObiektu == 0)
                    return null;
                // The load only happens for pallets. For other kinds the property stays null.
                if (WMS_paleta == null && WMS_RodzajObiektu == RodzajObiektuWMS.Paleta)
                {
                    // Chooses the load path by Buffor at the moment of the read. A record whose
                    // buffer is set after a failed direct load tries the buffer on the next read.
                    if (Buffor == null)
                        Paleta.Wczytaj(out WMS_paleta, bazaProdukcji, bazaMagazyn, bazaKadry, WMS_IdObiektu, false);
                    else
                        WMS_paleta = Buffor.GetPaleta(WMS_IdObiektu);
                }
                // Returns the cached pallet, or null when the kind differs, the id is 0 or the
                // load failed.
                return WMS_paleta;
            }
            private set
            {
                WMS_paleta = value;
            }
        }

        #endregion
        /// <summary>
        /// For production results this holds the trimmed coordinates of the allocation. For
        /// stickers it is the fixed text 'Naklejka'. For labels and pallets it is the full number.
        /// </summary>
        public string WMS_PochodzenieNazwa { get; private set; }
        /// <summary> 
        /// ID obiektu (wyniku produkcji/etykiety/naklejki/palety)
        /// </summary> 
        public int WMS_IdObiektu { get; private set; }
        /// <summary> 
        /// Rodzaj obiektu (wybor: 1-wynik, 2-etykieta, 3-naklejka, 4-paleta)
        /// </summary> 
        public RodzajObiektuWMS WMS_RodzajObiektu { get; private set; }
        /// <summary> 
        /// Ilość początkowa w momencie dodania do magazynu (init z wyniku produkcji)
        /// </summary> 
        public decimal WMS_IloscPoczatkowa { get; private set; }
        /// <summary> 
        /// Id towaru gotowego
        /// </summary> 
        public int WMS_TowarId { get; private set; }
        /// <summary>
        /// Cache for the finished product. Only the getter fills it, while the property setter
        /// overwrites it together with the id.
        /// </summary>
        tordeTo.Encje.ITowarERP WMS_towar;
        /// <summary>
        /// The finished product of the record. With WMS_TowarId 42 and no buffer, the first read
        /// asks the ERP product list for 42 and caches the answer. Assigning a product whose Id is
        /// 42 sets WMS_TowarId to 42. Assigning null sets it to 0, so the next read returns null,
        /// because 0 fails the test below.
        /// </summary>
        public tordeTo.Encje.ITowarERP WMS_Towar
        {
            // Unlike the sub-allocation, warehouse, location and packing method getters, the id is
            // tested only when the cache is empty. A cached product is therefore returned even
            // when WMS_TowarId is 0.
            get
            {
                // A cached product is returned as is, even if WMS_TowarId changed afterwards
                // through EncjaZRow.
                if (WMS_towar == null)
                {
                    // Ids of 0 or below mean no product, so nothing is looked up.
                    if (WMS_TowarId > 0)
                    {
                        // Direct path: the product comes from the ERP warehouse database. Buffered
                        // path: it comes from the buffer's product lookup, which is shared with
                        // the packaging getter.
                        if (Buffor == null)
                        {
                            // Receives the error text of the lookup, which is needed only to
                            // satisfy the out parameter.
                            string err;
                            // The error text is dropped. A failed lookup leaves the field null,
                            // and the next read retries.
                            bazaMagazyn.Towary.PobierzTowar(out WMS_towar, out err, WMS_TowarId);
                        }
                        else
                            WMS_towar = Buffor.GetTowarGT(WMS_TowarId);
                        // Returns immediately after the lookup, whatever it produced. A null
                        // result is not cached, so repeated reads of a missing product repeat the
                        // lookup.
                        return WMS_towar;
                    }
                    else
                        return null;
                }
                else
                    return WMS_towar;
            }
            // WMS_TowarId has a private setter, so this setter is the only way for outside code to
            // change the product id of a record.
            set
            {
                // The object is stored before the id is derived from it. Reading value.Id needs a
                // non-null value, which the conditional below guarantees.
                WMS_towar = value;
                // Keeps the id in step with the object, so that a null object gives id 0.
                WMS_TowarId = value == null ? 0 : value.Id;
            }
        }
        /// <summary> 
        /// Kod dostawy - pole zwracane dla uniwersalnego wywołania
        /// </summary> 
        public string WMS_KodDostawy { get; private set; }
        /// <summary> 
        /// Data utworzenia - pole zwracane dla uniwersalnego wywołania
        /// </summary> 
        public DateTime WMS_DataUtworzenia { get; private set; }
        /// <summary> 
        /// Ilość pozostała w magazynie
        /// </summary> 
        public decimal? WMS_IloscPozostala { get; set; }
        /// <summary> 
        /// Status elementu w magazynie
        /// </summary> 
        public StatusWMS WMS_Status { get; set; }
        /// <summary> 
        /// Data ustawienia statusu
        /// </summary> 
        public DateTime? WMS_DataStatusu { get; set; }
        /// <summary> 
        /// Na jakim podprzydziale był ostatni raz zapisany (jesli puste - na przydziale)
        /// </summary> 
        public int WMS_PodPrzydzial_Id { get; set; }
        /// <summary>
        /// Cache for the sub-allocation. It is filled from the id by the getter or set directly by
        /// the property setter.
        /// </summary>
        Przydział WMS_podPrzydzial;
        /// <summary>
        /// The sub-allocation the record was last saved on. WMS_PodPrzydzial_Id has a public
        /// setter, and changing it directly does not clear this cache. After allocation 5 has
        /// loaded, setting the id to 8 still returns 5, while setting the id to 0 makes the getter
        /// return null.
        /// </summary>
        public Przydział WMS_PodPrzydzial
        {
            // The id test comes before the cache test. An id of 0 therefore always wins, even over
            // a cached object.
            get
            {
                // An id of 0 means the record sits on the allocation itself rather than on a
                // sub-allocation.
                if (WMS_PodPrzydzial_Id == 0)
                    return null;
                // A load happens only while nothing is cached. A failed load leaves the cache
                // empty, and the next read tries again.
                if (WMS_podPrzydzial == null)
                {
                    // Without a buffer, the allocation is read from the production database. With
                    // one, the buffer's GetPrzydzial lookup is used.
                    if (Buffor == null)
                        Przydział.Wczytaj(out WMS_podPrzydzial, bazaProdukcji, bazaMagazyn, bazaKadry, WMS_PodPrzydzial_Id, false);
                    else
                        WMS_podPrzydzial = Buffor.GetPrzydzial(WMS_PodPrzydzial_Id);
                }
                // Returns the cached allocation, which ZapiszTylkoDaneWMS passes unchanged to the
                // source object.
                return WMS_podPrzydzial;
            }
            // Writing the object is the way to keep id and cache consistent. Writing only
            // WMS_PodPrzydzial_Id leaves a previously cached object in place.
            set
            {
                // Stored first so that a following read returns this exact instance without a
                // lookup.
                WMS_podPrzydzial = value;
                // Keeps the id in step with the object, so that null gives 0.
                WMS_PodPrzydzial_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary> 
        /// Magazyn ERP na którym zapisano rekord
        /// </summary> 
        public int WMS_Magazyn_Id { get; set; }
        /// <summary>
        /// Cache for the ERP warehouse. The getter fills it by id and the property setter replaces
        /// it.
        /// </summary>
        tordeTo.Encje.IMagazynERP WMS_magazyn;
        /// <summary>
        /// The ERP warehouse the record was saved in. The loaders filtered by warehouse compare
        /// WMS_Magazyn_Id in SQL, so this object is only needed when a caller wants warehouse
        /// details. As with the sub-allocation, setting WMS_Magazyn_Id directly does not clear an
        /// already cached warehouse.
        /// </summary>
        public tordeTo.Encje.IMagazynERP WMS_Magazyn
        {
            // The id is checked before the cache, so setting WMS_Magazyn_Id to 0 makes the getter
            // return null even if a warehouse is cached.
            get
            {
                // An id of 0 means no ERP warehouse is assigned.
                if (WMS_Magazyn_Id == 0)
                    return null;
                // The load runs only while the cache is empty. Once a warehouse is loaded, it is
                // returned without rechecking its id.
                if (WMS_magazyn == null)
                {
                    // The direct path needs bazaMagazyn. The buffered path goes through
                    // GetMagazynGT, keyed by the same id.
                    if (Buffor == null)
                    {
                        // Receives the lookup's error message for the out parameter. The getter
                        // has no way to pass it on.
                        string err;
                        // The error text is dropped, and a failed lookup leaves the field null so
                        // the next read retries.
                        bazaMagazyn.Magazyny.PobierzMagazyn(out WMS_magazyn, out err, WMS_Magazyn_Id);
                    }
                    else
                        WMS_magazyn = Buffor.GetMagazynGT(WMS_Magazyn_Id);
                }
                // Returns the cached warehouse, or null when the id is 0 or the lookup found
                // nothing.
                return WMS_magazyn;
            }
            // Assigning an ERP warehouse updates WMS_Magazyn_Id from its Id. That value is what
            // the warehouse-filtered loaders compare in SQL once the record is saved.
            set
            {
                // The object is cached before the id is derived, so a read right after the set
                // needs no lookup.
                WMS_magazyn = value;
                // Keeps the id in step with the object, so that null gives 0.
                WMS_Magazyn_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary> 
        /// Na jakiej lokalizacji WMS się znajduje
        /// </summary> 
        public int WMS_LokalizacjaWMS_Id { get; set; }
        /// <summary>
        /// Cache for the WMS location. It is filled by the getter from WMS_LokalizacjaWMS_Id or set
        /// directly by the property setter.
        /// </summary>
        LokalizacjaWMS WMS_lokalizacjaWMS;
        /// <summary>
        /// The WMS location the item sits on. The hall, location kind and per-location loaders
        /// filter on the stored id in SQL, not on this object. A direct change to
        /// WMS_LokalizacjaWMS_Id without using this setter keeps any cached location.
        /// </summary>
        public LokalizacjaWMS WMS_LokalizacjaWMS
        {
            // An id of 0 returns null before the cache is consulted.
            get
            {
                // An id of 0 means no WMS location.
                if (WMS_LokalizacjaWMS_Id == 0)
                    return null;
                // Loads only while nothing is cached. A failed load is retried on the next read.
                if (WMS_lokalizacjaWMS == null)
                {
                    // Without a buffer, the location comes from the production database by its id.
                    // With one, it comes from GetLokalizacjaWMS.
                    if (Buffor == null)
                        LokalizacjaWMS.Wczytaj(out WMS_lokalizacjaWMS, bazaProdukcji, bazaMagazyn, bazaKadry, WMS_LokalizacjaWMS_Id, false);
                    else
                        WMS_lokalizacjaWMS = Buffor.GetLokalizacjaWMS(WMS_LokalizacjaWMS_Id);
                }
                // Returns the cached location, which ZapiszTylkoDaneWMS hands to the source object
                // as an object rather than as an id.
                return WMS_lokalizacjaWMS;
            }
            // Assigning the location also rewrites WMS_LokalizacjaWMS_Id, which decides which
            // per-location and per-hall queries will find this record after it is saved.
            set
            {
                // Stored before the id so that the next read returns this instance directly.
                WMS_lokalizacjaWMS = value;
                // Keeps the id in step with the object, so that null gives 0.
                WMS_LokalizacjaWMS_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary> 
        /// Rozszerzony status elementu w magazynie (można go edytować)
        /// </summary> 
        public StatusExWMS WMS_StatusEx { get; set; }
        /// <summary> 
        /// Numer oryginału
        /// </summary> 
        public string WMS_NrOryginalu { get; set; }
        /// <summary> 
        /// Towar - opakowanie ostatnio zapisywane w opakowany magazyn WMS
        /// </summary> 
        public int WMS_Opakowanie_Id { get; set; }
        /// <summary>
        /// Cache for the packaging product. It is filled by the getter or the property setter.
        /// </summary>
        ITowarERP WMS_opakowanie;
        /// <summary>
        /// The packaging product last used when the item was saved. With WMS_Opakowanie_Id 7 and no
        /// buffer, the first read asks the ERP product list for 7. The id check sits inside the
        /// cache check, so a cached packaging is returned even after WMS_Opakowanie_Id is set to 0
        /// directly.
        /// </summary>
        public ITowarERP WMS_Opakowanie
        {
            // Unlike WMS_SposobPakowania, this getter does not return null first for an id of 0.
            // The cache is consulted before the id.
            get
            {
                // A packaging object assigned through the setter is returned as is on every read.
                if (WMS_opakowanie == null)
                {
                    // Only a non-zero id is looked up. Negative ids are looked up too, unlike
                    // WMS_TowarId.
                    if (WMS_Opakowanie_Id != 0)
                    {
                        // The direct path uses bazaMagazyn.Towary, the same product source as
                        // WMS_Towar. The buffered path uses GetTowarGT, shared with the finished
                        // product.
                        if (Buffor == null)
                        {
                            // The error text from the lookup is received only because the call
                            // requires an out parameter.
                            string err;
                            // The error text is dropped, and a failed lookup leaves the field
                            // null.
                            bazaMagazyn.Towary.PobierzTowar(out WMS_opakowanie, out err, WMS_Opakowanie_Id);
                        }
                        else
                            WMS_opakowanie = Buffor.GetTowarGT(WMS_Opakowanie_Id);
                        // Returns the lookup result immediately, with no second check. A null
                        // result is not cached, and the next read repeats the lookup.
                        return WMS_opakowanie;
                    }
                    else
                        return null;
                }
                else
                    return WMS_opakowanie;
            }
            // Setting the packaging also rewrites WMS_Opakowanie_Id. That id, not the object, is
            // what ZapiszTylkoDaneWMS copies into the source object.
            set
            {
                // The object is cached before the id is taken from it, so the conditional below
                // can read value.Id only for a non-null value.
                WMS_opakowanie = value;
                // Keeps the id in step with the object, so that null gives 0.
                WMS_Opakowanie_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary> 
        /// Ilość opakowania - ostatnio zapisywane w opakowany magazyn WMS
        /// </summary> 
        public decimal WMS_IloscOpakowania { get; set; }
        /// <summary> 
        /// Sposób pakowania towaru - ostatni zapisany
        /// </summary> 
        public int WMS_SposobPakowania_Id { get; set; }
        /// <summary>
        /// Cache for the packing method. It is filled by the getter from WMS_SposobPakowania_Id or
        /// by the property setter.
        /// </summary>
        PakowanieWyrobu WMS_sposobPakowania;
        /// <summary>
        /// The packing method last saved for the item. ZapiszTylkoDaneWMS copies only
        /// WMS_SposobPakowania_Id, so changing this object's content does not reach the source
        /// object. Only the id does.
        /// </summary>
        public PakowanieWyrobu WMS_SposobPakowania
        {
            // The id test comes first, so an id of 0 always returns null, even with a cached
            // object.
            get
            {
                // An id of 0 means no packing method.
                if (WMS_SposobPakowania_Id == 0)
                    return null;
                // The load happens only while nothing is cached. Later reads return the same
                // instance.
                if (WMS_sposobPakowania == null)
                {
                    // Without a buffer, the packing method is read from the production database.
                    // With a buffer, GetPakowanieWyrobu supplies it.
                    if (Buffor == null)
                        PakowanieWyrobu.Wczytaj(out WMS_sposobPakowania, bazaProdukcji, bazaMagazyn, bazaKadry, WMS_SposobPakowania_Id, false);
                    else
                        WMS_sposobPakowania = Buffor.GetPakowanieWyrobu(WMS_SposobPakowania_Id);
                }
                // Returns the cached packing method, or null when the id is 0 or the load gave
                // nothing.
                return WMS_sposobPakowania;
            }
            // Setting the packing method keeps WMS_SposobPakowania_Id in line. That id is what a
            // later save copies into the source object.
            set
            {
                // Stored first so that reads right after the set do not trigger a lookup.
                WMS_sposobPakowania = value;
                // Keeps the id in step with the object, so that null gives 0.
                WMS_SposobPakowania_Id = value == null ? 0 : value.Id;
            }
        }
        /* ------------- Statyczne metody wczytywania rekordu - z rowsa, z tabeli --------- */

        /// <summary> 
        /// Utworzenie obiektu na podstawie DataRow
        /// </summary> 
        /// <param name="dr">rekord na podstawie którego zostanie utworzony obiekt</param> 
        /// <returns>instancja obiektu lub null</returns> 
        static WMS EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            // Builds one record from a row of the common column set that every query below
            // returns. The prefix lets the same mapping read columns that carry a leading alias.
            // The buffer is not set here, so callers assign it afterwards. The column WMS_Id
            // becomes WMS_IdObiektu, which means the id is that of the source row in its own
            // table. Ids can therefore repeat across kinds, and only the pair of kind and id
            // identifies a record.
            return new WMS(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                WMS_IdObiektu = dr[prefix + "WMS_Id"].NaInt2(),
                WMS_RodzajObiektu = (RodzajObiektuWMS)dr[prefix + "WMS_RodzajObiektu"].NaInt2(),
                WMS_IloscPoczatkowa = dr[prefix + "WMS_IloscPoczatkowa"].NaDecimal2(),
                WMS_TowarId = dr[prefix + "WMS_TowarId"].NaInt2(),
                WMS_KodDostawy = dr[prefix + "WMS_KodDostawy"].NaStringN2(),
                WMS_DataUtworzenia = dr[prefix + "WMS_DataUtworzenia"].NaDate2(),

                WMS_IloscPozostala = dr[prefix + "WMS_IloscPozostala"].NaDecimalN2(),
                WMS_Status = (StatusWMS)dr[prefix + "WMS_Status"].NaInt2(),
                WMS_DataStatusu = dr[prefix + "WMS_DataStatusu"].NaDateN2(),
                WMS_PodPrzydzial_Id = dr[prefix + "WMS_PodPrzydzial_Id"].NaInt2(),
                WMS_Magazyn_Id = dr[prefix + "WMS_Magazyn_Id"].NaInt2(),
                WMS_LokalizacjaWMS_Id = dr[prefix + "WMS_LokalizacjaWMS_Id"].NaInt2(),
                WMS_PochodzenieNazwa = dr[prefix + "WMS_PochodzenieNazwa"].NaString2(),

                WMS_StatusEx = (StatusExWMS)dr[prefix + "WMS_StatusEx"].NaInt2(),
                WMS_NrOryginalu = dr[prefix + "WMS_NrOryginalu"].NaStringN2(),
                WMS_Opakowanie_Id = dr[prefix + "WMS_Opakowanie_Id"].NaInt2(),
                WMS_IloscOpakowania = dr[prefix + "WMS_IloscOpakowania"].NaInt2(),
                WMS_SposobPakowania_Id = dr[prefix + "WMS_SposobPakowania_Id"].NaInt2(),
            };
        }

        #region statyczne do wczytywania

        /// <summary> 
        /// Wczytanie tabeli "WMS" do DataTable
        /// </summary> 
        /// <param name="encje">wczytane obiekty (null jeśli nie udało się wczytać)</param> 
        /// <returns>true jeśli operacja udana</returns>
        public static bool Wczytaj_WszystkieAktywne(out WMS[] encje,
            BazaProdukcji bazaProdukcji,
            IBazaERP bazaMagazyn,
            IBazaERP bazaKadry,
            _Buffor buffor)
        {
            // Reads every active record of all four kinds. Active means WMS_Status equals 1 and
            // the remaining quantity is above 0. A null status or a null quantity counts as 0, so
            // such rows are left out. The SUBSTRING with start 0 and length LEN-1 returns LEN-2
            // characters. For example, 'ABCDE' (LEN 5) gives 'ABC'. The first column is the kind
            // of object (1 to 4). Because it differs per branch, UNION cannot merge rows that come
            // from different source tables.
            try
            {
                // All four branches must list the same columns in the same order, because UNION
                // matches columns by position and takes the result column names from the first
                // branch. EncjaZRow reads those names. Production results and labels get
                // KodDostawy from the joined order line. A result reaches its order line through
                // its allocation, so a missing allocation gives a null delivery code and a null
                // origin name. Stickers and pallets carry KodDostawy themselves. Production
                // results date from DataFinalizacji, and the other kinds from DataUtworzenia.
                using (DataTable tbl = bazaProdukcji.Baza.Zapytanie(@"
                    SELECT 
	                    1 AS WMS_RodzajObiektu
	                    ,wp.Id AS WMS_Id
	                    ,wp.Ilosc AS WMS_IloscPoczatkowa
	                    ,wp.Id_tw AS WMS_TowarId
	                    ,poz.KodDostawy AS WMS_KodDostawy
	                    ,wp.DataFinalizacji AS WMS_DataUtworzenia
						,SUBSTRING(prz.Wspolrzedne, 0, LEN(prz.Wspolrzedne)-1) AS WMS_PochodzenieNazwa
	  
	                    ,wp.[WMS_IloscPozostala]
	                    ,wp.[WMS_Status]
	                    ,wp.[WMS_DataStatusu]
	                    ,wp.[WMS_PodPrzydzial_Id]
	                    ,wp.[WMS_Magazyn_Id]
	                    ,wp.[WMS_LokalizacjaWMS_Id]
                        
                        ,wp.[WMS_StatusEx] 
                        ,wp.[WMS_NrOryginalu] 
                        ,wp.[WMS_Opakowanie_Id] 
                        ,wp.[WMS_IloscOpakowania] 
                        ,wp.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_Produkcja wp
                    LEFT OUTER JOIN _produkcjaGT_Przydzial prz ON prz.Id = wp.Przydzial_Id
                    LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia poz ON poz.Id = prz.PozycjaZlecenia_Id
                    WHERE ISNULL(wp.WMS_Status, 0) = 1 AND ISNULL(wp.[WMS_IloscPozostala], 0) > 0
                    UNION
                    SELECT 
	                    2 AS WMS_RodzajObiektu
	                    ,epz.Id AS WMS_Id
	                    ,epz.Ilosc AS WMS_IloscPoczatkowa
	                    ,epz.Towar_Id AS WMS_TowarId
	                    ,poz.KodDostawy AS WMS_KodDostawy
	                    ,epz.DataUtworzenia AS WMS_DataUtworzenia
						,epz.NumerPelny AS WMS_PochodzenieNazwa
	  
	                    ,epz.[WMS_IloscPozostala]
	                    ,epz.[WMS_Status]
	                    ,epz.[WMS_DataStatusu]
	                    ,epz.[WMS_PodPrzydzial_Id]
	                    ,epz.[WMS_Magazyn_Id]
	                    ,epz.[WMS_LokalizacjaWMS_Id]

                        ,epz.[WMS_StatusEx] 
                        ,epz.[WMS_NrOryginalu] 
                        ,epz.[WMS_Opakowanie_Id] 
                        ,epz.[WMS_IloscOpakowania] 
                        ,epz.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_EtykietaPozycjiZlecenia epz
                    LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia poz ON poz.Id = epz.PozycjaZlecenia_Id
                    WHERE ISNULL(epz.WMS_Status, 0) = 1 AND ISNULL(epz.[WMS_IloscPozostala], 0) > 0
                    UNION
                    SELECT 
	                    3 AS WMS_RodzajObiektu
	                    ,nak.Id AS WMS_Id
	                    ,nak.Ilosc AS WMS_IloscPoczatkowa
	                    ,nak.Id_tw AS WMS_TowarId
	                    ,nak.KodDostawy AS WMS_KodDostawy
	                    ,nak.DataUtworzenia AS WMS_DataUtworzenia
						,'Naklejka' AS WMS_PochodzenieNazwa
	  
	                    ,nak.[WMS_IloscPozostala]
	                    ,nak.[WMS_Status]
	                    ,nak.[WMS_DataStatusu]
	                    ,nak.[WMS_PodPrzydzial_Id]
	                    ,nak.[WMS_Magazyn_Id]
	                    ,nak.[WMS_LokalizacjaWMS_Id]

                        ,nak.[WMS_StatusEx] 
                        ,nak.[WMS_NrOryginalu] 
                        ,nak.[WMS_Opakowanie_Id] 
                        ,nak.[WMS_IloscOpakowania] 
                        ,nak.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_Naklejka nak
                    WHERE ISNULL(nak.WMS_Status, 0) = 1 AND ISNULL(nak.[WMS_IloscPozostala], 0) > 0
                    UNION
                    SELECT 
	                    4 AS WMS_RodzajObiektu
	                    ,pal.Id AS WMS_Id
	                    ,pal.Ilosc AS WMS_IloscPoczatkowa
	                    ,pal.Id_tw AS WMS_TowarId
	                    ,pal.KodDostawy AS WMS_KodDostawy
	                    ,pal.DataUtworzenia AS WMS_DataUtworzenia
						,pal.NumerPelny AS WMS_PochodzenieNazwa
	  
	                    ,pal.[WMS_IloscPozostala]
	                    ,pal.[WMS_Status]
	                    ,pal.[WMS_DataStatusu]
	                    ,pal.[WMS_PodPrzydzial_Id]
	                    ,pal.[WMS_Magazyn_Id]
	                    ,pal.[WMS_LokalizacjaWMS_Id]

                        ,pal.[WMS_StatusEx] 
                        ,pal.[WMS_NrOryginalu] 
                        ,pal.Id_opak AS WMS_Opakowanie_Id
                        ,pal.IloscOpakowania AS WMS_IloscOpakowania
                        ,pal.SposobPakowania_Id AS WMS_SposobPakowania_Id
                    FROM _produkcjaGT_Paleta pal
                    WHERE ISNULL(pal.WMS_Status, 0) = 1 AND ISNULL(pal.[WMS_IloscPozostala], 0) > 0"))
                {
                    // A null table means the query did not run. The method then returns false with
                    // a null array. An empty table gives true with an empty array.
                    if (tbl != null)
                    {
                        // Rows are collected in a list because their number is known only from the
                        // table. It becomes an array once every row has mapped.
                        List<WMS> _encje = new List<WMS>();
                        // Rows come in whatever order the server returns. There is no ORDER BY, so
                        // callers cannot rely on grouping by kind or any id order.
                        foreach (DataRow dr in tbl.Rows)
                        {
                            // Called without a prefix, so it reads the plain aliases produced by
                            // the query. A column missing from the result would make the DataRow
                            // indexer throw here, and the catch below turns the whole call into
                            // false.
                            WMS encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // Every record gets the caller's buffer, so its lazy properties read
                            // through that buffer rather than the database.
                            encja.Buffor = buffor;
                            // Each record is independent. Records that share a source id but
                            // differ in kind are added as separate entries.
                            _encje.Add(encja);
                        }
                        // The output is assigned only after all rows have mapped. A failure part
                        // way through never leaves a partial array for the caller.
                        encje = _encje.ToArray();
                        // True also for an empty table. Zero active items is a normal result, not
                        // an error.
                        return true;
                    }
                    else
                    {
                        // Null rather than an empty array, so callers can tell a failed query from
                        // an empty stock.
                        encje = null;
                        // False signals that Zapytanie gave no table. Unlike a thrown exception,
                        // this path still runs through the using block.
                        return false;
                    }
                }
            }
            catch
            {
                // Any exception from the query call or the row mapping ends here. It is swallowed
                // without any error text, and the caller sees only false with a null array.
                encje = null;
                // Gives the same result as a null table, so the caller cannot tell the two
                // failures apart.
                return false;
            }
        }

        /// <summary> 
        /// Wczytanie tabeli "WMS" do DataTable
        /// </summary> 
        /// <param name="encje">wczytane obiekty (null jeśli nie udało się wczytać)</param> 
        /// <returns>true jeśli operacja udana</returns>
        public static bool Wczytaj_WszystkieAktywneMag(out WMS[] encje,
            BazaProdukcji bazaProdukcji,
            IBazaERP bazaMagazyn,
            IBazaERP bazaKadry,
            int magId,
            _Buffor buffor)
        {
            // Same as Wczytaj_WszystkieAktywne, limited to one ERP warehouse, which is passed as a
            // parameter. Records whose warehouse is null never match.
            try
            {
                // Same columns and branch order as Wczytaj_WszystkieAktywne, each branch with an
                // extra warehouse condition. @magId is sent once as an SqlParameter and used in
                // all four branches. With magId 3, only active items whose WMS_Magazyn_Id is 3
                // come back, from all four tables. A magId of 0 matches only rows that store 0,
                // never rows with a null warehouse.
                using (DataTable tbl = bazaProdukcji.Baza.Zapytanie(@"                    
                    SELECT 
	                    1 AS WMS_RodzajObiektu
	                    ,wp.Id AS WMS_Id
	                    ,wp.Ilosc AS WMS_IloscPoczatkowa
	                    ,wp.Id_tw AS WMS_TowarId
	                    ,poz.KodDostawy AS WMS_KodDostawy
	                    ,wp.DataFinalizacji AS WMS_DataUtworzenia
						,SUBSTRING(prz.Wspolrzedne, 0, LEN(prz.Wspolrzedne)-1) AS WMS_PochodzenieNazwa
	  
	                    ,wp.[WMS_IloscPozostala]
	                    ,wp.[WMS_Status]
	                    ,wp.[WMS_DataStatusu]
	                    ,wp.[WMS_PodPrzydzial_Id]
	                    ,wp.[WMS_Magazyn_Id]
	                    ,wp.[WMS_LokalizacjaWMS_Id]

                        ,wp.[WMS_StatusEx] 
                        ,wp.[WMS_NrOryginalu] 
                        ,wp.[WMS_Opakowanie_Id] 
                        ,wp.[WMS_IloscOpakowania] 
                        ,wp.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_Produkcja wp
                    LEFT OUTER JOIN _produkcjaGT_Przydzial prz ON prz.Id = wp.Przydzial_Id
                    LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia poz ON poz.Id = prz.PozycjaZlecenia_Id
                    WHERE ISNULL(wp.WMS_Status, 0) = 1 AND ISNULL(wp.[WMS_IloscPozostala], 0) > 0
	                    AND wp.WMS_Magazyn_Id = @magId
                    UNION
                    SELECT 
	                    2 AS WMS_RodzajObiektu
	                    ,epz.Id AS WMS_Id
	                    ,epz.Ilosc AS WMS_IloscPoczatkowa
	                    ,epz.Towar_Id AS WMS_TowarId
	                    ,poz.KodDostawy AS WMS_KodDostawy
	                    ,epz.DataUtworzenia AS WMS_DataUtworzenia
						,epz.NumerPelny AS WMS_PochodzenieNazwa
	  
	                    ,epz.[WMS_IloscPozostala]
	                    ,epz.[WMS_Status]
	                    ,epz.[WMS_DataStatusu]
	                    ,epz.[WMS_PodPrzydzial_Id]
	                    ,epz.[WMS_Magazyn_Id]
	                    ,epz.[WMS_LokalizacjaWMS_Id]

                        ,epz.[WMS_StatusEx] 
                        ,epz.[WMS_NrOryginalu] 
                        ,epz.[WMS_Opakowanie_Id] 
                        ,epz.[WMS_IloscOpakowania] 
                        ,epz.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_EtykietaPozycjiZlecenia epz
                    LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia poz ON poz.Id = epz.PozycjaZlecenia_Id
                    WHERE ISNULL(epz.WMS_Status, 0) = 1 AND ISNULL(epz.[WMS_IloscPozostala], 0) > 0
	                   AND epz.WMS_Magazyn_Id = @magId
                    UNION
                    SELECT 
	                    3 AS WMS_RodzajObiektu
	                    ,nak.Id AS WMS_Id
	                    ,nak.Ilosc AS WMS_IloscPoczatkowa
	                    ,nak.Id_tw AS WMS_TowarId
	                    ,nak.KodDostawy AS WMS_KodDostawy
	                    ,nak.DataUtworzenia AS WMS_DataUtworzenia
						,'Naklejka' AS WMS_PochodzenieNazwa
	  
	                    ,nak.[WMS_IloscPozostala]
	                    ,nak.[WMS_Status]
	                    ,nak.[WMS_DataStatusu]
	                    ,nak.[WMS_PodPrzydzial_Id]
	                    ,nak.[WMS_Magazyn_Id]
	                    ,nak.[WMS_LokalizacjaWMS_Id]

                        ,nak.[WMS_StatusEx] 
                        ,nak.[WMS_NrOryginalu] 
                        ,nak.[WMS_Opakowanie_Id] 
                        ,nak.[WMS_IloscOpakowania] 
                        ,nak.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_Naklejka nak
                    WHERE ISNULL(nak.WMS_Status, 0) = 1 AND ISNULL(nak.[WMS_IloscPozostala], 0) > 0
	                    AND nak.WMS_Magazyn_Id = @magId
                    UNION
                    SELECT 
	                    4 AS WMS_RodzajObiektu
	                    ,pal.Id AS WMS_Id
	                    ,pal.Ilosc AS WMS_IloscPoczatkowa
	                    ,pal.Id_tw AS WMS_TowarId
	                    ,pal.KodDostawy AS WMS_KodDostawy
	                    ,pal.DataUtworzenia AS WMS_DataUtworzenia
						,pal.NumerPelny AS WMS_PochodzenieNazwa
	  
	                    ,pal.[WMS_IloscPozostala]
	                    ,pal.[WMS_Status]
	                    ,pal.[WMS_DataStatusu]
	                    ,pal.[WMS_PodPrzydzial_Id]
	                    ,pal.[WMS_Magazyn_Id]
	                    ,pal.[WMS_LokalizacjaWMS_Id]

                        ,pal.[WMS_StatusEx] 
                        ,pal.[WMS_NrOryginalu] 
                        ,pal.Id_opak AS WMS_Opakowanie_Id
                        ,pal.IloscOpakowania AS WMS_IloscOpakowania
                        ,pal.SposobPakowania_Id AS WMS_SposobPakowania_Id
                    FROM _produkcjaGT_Paleta pal
                    WHERE ISNULL(pal.WMS_Status, 0) = 1 AND ISNULL(pal.[WMS_IloscPozostala], 0) > 0
	                    AND pal.WMS_Magazyn_Id = @magId", new SqlParameter[] { new SqlParameter("@magId", magId) }))
                {
                    // A null table gives false with a null array. An empty table gives true with
                    // an empty array.
                    if (tbl != null)
                    {
                        // Collects the mapped records. The list starts empty, so a warehouse with
                        // no active stock yields an empty array.
                        List<WMS> _encje = new List<WMS>();
                        // Each row of the filtered union becomes one record.
                        foreach (DataRow dr in tbl.Rows)
                        {
                            // The mapping is shared with the other loaders, so a column added to
                            // the query must also be read in EncjaZRow to reach the record.
                            WMS encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // The same buffer instance is given to every record. Their lazy
                            // relations therefore resolve through one shared cache.
                            encja.Buffor = buffor;
                            // Adds the record in the order the server returned the rows.
                            _encje.Add(encja);
                        }
                        // The array is created only after the loop completes. An exception in the
                        // loop leaves the output to the catch below.
                        encje = _encje.ToArray();
                        // True for any table, including an empty one.
                        return true;
                    }
                    else
                    {
                        // A null table means Zapytanie produced no result. The output is null
                        // rather than empty.
                        encje = null;
                        // Signals the failure without any detail.
                        return false;
                    }
                }
            }
            catch
            {
                // Exceptions from the query or from mapping a row end here, and the output is
                // null.
                encje = null;
                // Same result as the null-table path.
                return false;
            }
        }
        /// <summary> 
        /// Wczytanie tabeli "WMS" do DataTable
        /// </summary> 
        /// <param name="encje">wczytane obiekty (null jeśli nie udało się wczytać)</param> 
        /// <returns>true jeśli operacja udana</returns>
        public static bool Wczytaj_WszystkieAktywneTw(out WMS[] encje,
            BazaProdukcji bazaProdukcji,
            IBazaERP bazaMagazyn,
            IBazaERP bazaKadry,
            int twId,
            _Buffor buffor)
        {
            // Active records of one product. Labels are matched on Towar_Id, and the other three
            // kinds on Id_tw.
            try
            {
                // Filters by product in every branch. Labels compare Towar_Id and the other kinds
                // compare Id_tw, which matches the source of WMS_TowarId in each branch. With twId
                // 42, a pallet with Id_tw 42 and a label with Towar_Id 42 both come back, from any
                // warehouse and any location.
                using (DataTable tbl = bazaProdukcji.Baza.Zapytanie(@"                    
                    SELECT 
	                    1 AS WMS_RodzajObiektu
	                    ,wp.Id AS WMS_Id
	                    ,wp.Ilosc AS WMS_IloscPoczatkowa
	                    ,wp.Id_tw AS WMS_TowarId
	                    ,poz.KodDostawy AS WMS_KodDostawy
	                    ,wp.DataFinalizacji AS WMS_DataUtworzenia
						,SUBSTRING(prz.Wspolrzedne, 0, LEN(prz.Wspolrzedne)-1) AS WMS_PochodzenieNazwa
	  
	                    ,wp.[WMS_IloscPozostala]
	                    ,wp.[WMS_Status]
	                    ,wp.[WMS_DataStatusu]
	                    ,wp.[WMS_PodPrzydzial_Id]
	                    ,wp.[WMS_Magazyn_Id]
	                    ,wp.[WMS_LokalizacjaWMS_Id]

                        ,wp.[WMS_StatusEx] 
                        ,wp.[WMS_NrOryginalu] 
                        ,wp.[WMS_Opakowanie_Id] 
                        ,wp.[WMS_IloscOpakowania] 
                        ,wp.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_Produkcja wp
                    LEFT OUTER JOIN _produkcjaGT_Przydzial prz ON prz.Id = wp.Przydzial_Id
                    LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia poz ON poz.Id = prz.PozycjaZlecenia_Id
                    WHERE ISNULL(wp.WMS_Status, 0) = 1 AND ISNULL(wp.[WMS_IloscPozostala], 0) > 0
	                    AND wp.Id_tw = @twId
                    UNION
                    SELECT 
	                    2 AS WMS_RodzajObiektu
	                    ,epz.Id AS WMS_Id
	                    ,epz.Ilosc AS WMS_IloscPoczatkowa
	                    ,epz.Towar_Id AS WMS_TowarId
	                    ,poz.KodDostawy AS WMS_KodDostawy
	                    ,epz.DataUtworzenia AS WMS_DataUtworzenia
						,epz.NumerPelny AS WMS_PochodzenieNazwa
	  
	                    ,epz.[WMS_IloscPozostala]
	                    ,epz.[WMS_Status]
	                    ,epz.[WMS_DataStatusu]
	                    ,epz.[WMS_PodPrzydzial_Id]
	                    ,epz.[WMS_Magazyn_Id]
	                    ,epz.[WMS_LokalizacjaWMS_Id]

                        ,epz.[WMS_StatusEx] 
                        ,epz.[WMS_NrOryginalu] 
                        ,epz.[WMS_Opakowanie_Id] 
                        ,epz.[WMS_IloscOpakowania] 
                        ,epz.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_EtykietaPozycjiZlecenia epz
                    LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia poz ON poz.Id = epz.PozycjaZlecenia_Id
                    WHERE ISNULL(epz.WMS_Status, 0) = 1 AND ISNULL(epz.[WMS_IloscPozostala], 0) > 0
	                    AND epz.Towar_Id = @twId
                    UNION
                    SELECT 
	                    3 AS WMS_RodzajObiektu
	                    ,nak.Id AS WMS_Id
	                    ,nak.Ilosc AS WMS_IloscPoczatkowa
	                    ,nak.Id_tw AS WMS_TowarId
	                    ,nak.KodDostawy AS WMS_KodDostawy
	                    ,nak.DataUtworzenia AS WMS_DataUtworzenia
						,'Naklejka' AS WMS_PochodzenieNazwa
	  
	                    ,nak.[WMS_IloscPozostala]
	                    ,nak.[WMS_Status]
	                    ,nak.[WMS_DataStatusu]
	                    ,nak.[WMS_PodPrzydzial_Id]
	                    ,nak.[WMS_Magazyn_Id]
	                    ,nak.[WMS_LokalizacjaWMS_Id]

                        ,nak.[WMS_StatusEx] 
                        ,nak.[WMS_NrOryginalu] 
                        ,nak.[WMS_Opakowanie_Id] 
                        ,nak.[WMS_IloscOpakowania] 
                        ,nak.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_Naklejka nak
                    WHERE ISNULL(nak.WMS_Status, 0) = 1 AND ISNULL(nak.[WMS_IloscPozostala], 0) > 0
	                    AND nak.Id_tw = @twId
                    UNION
                    SELECT 
	                    4 AS WMS_RodzajObiektu
	                    ,pal.Id AS WMS_Id
	                    ,pal.Ilosc AS WMS_IloscPoczatkowa
	                    ,pal.Id_tw AS WMS_TowarId
	                    ,pal.KodDostawy AS WMS_KodDostawy
	                    ,pal.DataUtworzenia AS WMS_DataUtworzenia
						,pal.NumerPelny AS WMS_PochodzenieNazwa
	  
	                    ,pal.[WMS_IloscPozostala]
	                    ,pal.[WMS_Status]
	                    ,pal.[WMS_DataStatusu]
	                    ,pal.[WMS_PodPrzydzial_Id]
	                    ,pal.[WMS_Magazyn_Id]
	                    ,pal.[WMS_LokalizacjaWMS_Id]

                        ,pal.[WMS_StatusEx] 
                        ,pal.[WMS_NrOryginalu] 
                        ,pal.Id_opak AS WMS_Opakowanie_Id
                        ,pal.IloscOpakowania AS WMS_IloscOpakowania
                        ,pal.SposobPakowania_Id AS WMS_SposobPakowania_Id
                    FROM _produkcjaGT_Paleta pal
                    WHERE ISNULL(pal.WMS_Status, 0) = 1 AND ISNULL(pal.[WMS_IloscPozostala], 0) > 0
	                    AND pal.Id_tw = @twId", new SqlParameter[] { new SqlParameter("@twId", twId) }))
                {
                    // A null table gives false with a null array. An empty table gives true with
                    // an empty array.
                    if (tbl != null)
                    {
                        // Starts empty. A product with no active items gives an empty array and
                        // true.
                        List<WMS> _encje = new List<WMS>();
                        // One record per row. UNION has already removed rows that repeat exactly
                        // within a branch.
                        foreach (DataRow dr in tbl.Rows)
                        {
                            // Built from the common column set, so the product filter leaves the
                            // mapping unchanged.
                            WMS encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // Every record of the result shares the caller's buffer, which may be
                            // null.
                            encja.Buffor = buffor;
                            // Adds the record. No grouping or merging by product happens here.
                            _encje.Add(encja);
                        }
                        // Converted only after the loop, so no partial result escapes.
                        encje = _encje.ToArray();
                        // True even when nothing matched the product.
                        return true;
                    }
                    else
                    {
                        // A null table gives a null output.
                        encje = null;
                        // Reports that the query gave no table.
                        return false;
                    }
                }
            }
            catch
            {
                // Any exception during the query or mapping gives a null output.
                encje = null;
                // Indistinguishable from the null-table case for the caller.
                return false;
            }
        }
        /// <summary> 
        /// Wczytanie tabeli "WMS" do DataTable
        /// </summary> 
        /// <param name="encje">wczytane obiekty (null jeśli nie udało się wczytać)</param> 
        /// <returns>true jeśli operacja udana</returns>
        public static bool Wczytaj_WszystkieAktywneTwJockerPodElementy(out WMS[] encje,
            BazaProdukcji bazaProdukcji,
            IBazaERP bazaMagazyn,
            IBazaERP bazaKadry,
            int twId,
            _Buffor buffor)
        {
            // Active records of one product, kept only if they sit on a location whose Rodzaj is 0
            // or 20. The WHERE on the joined location table turns the left join into an inner one.
            // Records without a location, or with a location id that points to no row, are
            // dropped. SELECT * also returns the location columns. Mapping reads only the WMS_
            // names, so those extra columns are ignored.
            try
            {
                // The four-branch union is wrapped as the derived table T, so the location join
                // and its filter are written once and apply to every kind. The product filter
                // stays inside each branch. With twId 42, a pallet of product 42 on a location of
                // Rodzaj 20 is kept, and the same pallet on a location of Rodzaj 5 is dropped.
                using (DataTable tbl = bazaProdukcji.Baza.Zapytanie(@"   
                    SELECT * FROM
                    (
                    SELECT 
	                    1 AS WMS_RodzajObiektu
	                    ,wp.Id AS WMS_Id
	                    ,wp.Ilosc AS WMS_IloscPoczatkowa
	                    ,wp.Id_tw AS WMS_TowarId
	                    ,poz.KodDostawy AS WMS_KodDostawy
	                    ,wp.DataFinalizacji AS WMS_DataUtworzenia
						,SUBSTRING(prz.Wspolrzedne, 0, LEN(prz.Wspolrzedne)-1) AS WMS_PochodzenieNazwa
	  
	                    ,wp.[WMS_IloscPozostala]
	                    ,wp.[WMS_Status]
	                    ,wp.[WMS_DataStatusu]
	                    ,wp.[WMS_PodPrzydzial_Id]
	                    ,wp.[WMS_Magazyn_Id]
	                    ,wp.[WMS_LokalizacjaWMS_Id]

                        ,wp.[WMS_StatusEx] 
                        ,wp.[WMS_NrOryginalu] 
                        ,wp.[WMS_Opakowanie_Id] 
                        ,wp.[WMS_IloscOpakowania] 
                        ,wp.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_Produkcja wp
                    LEFT OUTER JOIN _produkcjaGT_Przydzial prz ON prz.Id = wp.Przydzial_Id
                    LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia poz ON poz.Id = prz.PozycjaZlecenia_Id
                    WHERE ISNULL(wp.WMS_Status, 0) = 1 AND ISNULL(wp.[WMS_IloscPozostala], 0) > 0
	                    AND wp.Id_tw = @twId
                    UNION
                    SELECT 
	                    2 AS WMS_RodzajObiektu
	                    ,epz.Id AS WMS_Id
	                    ,epz.Ilosc AS WMS_IloscPoczatkowa
	                    ,epz.Towar_Id AS WMS_TowarId
	                    ,poz.KodDostawy AS WMS_KodDostawy
	                    ,epz.DataUtworzenia AS WMS_DataUtworzenia
						,epz.NumerPelny AS WMS_PochodzenieNazwa
	  
	                    ,epz.[WMS_IloscPozostala]
	                    ,epz.[WMS_Status]
	                    ,epz.[WMS_DataStatusu]
	                    ,epz.[WMS_PodPrzydzial_Id]
	                    ,epz.[WMS_Magazyn_Id]
	                    ,epz.[WMS_LokalizacjaWMS_Id]

                        ,epz.[WMS_StatusEx] 
                        ,epz.[WMS_NrOryginalu] 
                        ,epz.[WMS_Opakowanie_Id] 
                        ,epz.[WMS_IloscOpakowania] 
                        ,epz.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_EtykietaPozycjiZlecenia epz
                    LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia poz ON poz.Id = epz.PozycjaZlecenia_Id
                    WHERE ISNULL(epz.WMS_Status, 0) = 1 AND ISNULL(epz.[WMS_IloscPozostala], 0) > 0
	                    AND epz.Towar_Id = @twId
                    UNION
                    SELECT 
	                    3 AS WMS_RodzajObiektu
	                    ,nak.Id AS WMS_Id
	                    ,nak.Ilosc AS WMS_IloscPoczatkowa
	                    ,nak.Id_tw AS WMS_TowarId
	                    ,nak.KodDostawy AS WMS_KodDostawy
	                    ,nak.DataUtworzenia AS WMS_DataUtworzenia
						,'Naklejka' AS WMS_PochodzenieNazwa
	  
	                    ,nak.[WMS_IloscPozostala]
	                    ,nak.[WMS_Status]
	                    ,nak.[WMS_DataStatusu]
	                    ,nak.[WMS_PodPrzydzial_Id]
	                    ,nak.[WMS_Magazyn_Id]
	                    ,nak.[WMS_LokalizacjaWMS_Id]

                        ,nak.[WMS_StatusEx] 
                        ,nak.[WMS_NrOryginalu] 
                        ,nak.[WMS_Opakowanie_Id] 
                        ,nak.[WMS_IloscOpakowania] 
                        ,nak.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_Naklejka nak
                    WHERE ISNULL(nak.WMS_Status, 0) = 1 AND ISNULL(nak.[WMS_IloscPozostala], 0) > 0
	                    AND nak.Id_tw = @twId
                    UNION
                    SELECT 
	                    4 AS WMS_RodzajObiektu
	                    ,pal.Id AS WMS_Id
	                    ,pal.Ilosc AS WMS_IloscPoczatkowa
	                    ,pal.Id_tw AS WMS_TowarId
	                    ,pal.KodDostawy AS WMS_KodDostawy
	                    ,pal.DataUtworzenia AS WMS_DataUtworzenia
						,pal.NumerPelny AS WMS_PochodzenieNazwa
	  
	                    ,pal.[WMS_IloscPozostala]
	                    ,pal.[WMS_Status]
	                    ,pal.[WMS_DataStatusu]
	                    ,pal.[WMS_PodPrzydzial_Id]
	                    ,pal.[WMS_Magazyn_Id]
	                    ,pal.[WMS_LokalizacjaWMS_Id]

                        ,pal.[WMS_StatusEx] 
                        ,pal.[WMS_NrOryginalu] 
                        ,pal.Id_opak AS WMS_Opakowanie_Id
                        ,pal.IloscOpakowania AS WMS_IloscOpakowania
                        ,pal.SposobPakowania_Id AS WMS_SposobPakowania_Id
                    FROM _produkcjaGT_Paleta pal
                    WHERE ISNULL(pal.WMS_Status, 0) = 1 AND ISNULL(pal.[WMS_IloscPozostala], 0) > 0
	                    AND pal.Id_tw = @twId
                    ) T
                    LEFT OUTER JOIN _produkcjaGT_LokalizacjaWMS L ON L.Id = T.WMS_LokalizacjaWMS_Id
                    WHERE /*L.Hala_Id = @halaId AND*/ L.Rodzaj IN (0, 20)", new SqlParameter[] { new SqlParameter("@twId", twId) }))
                {
                    // A null table gives false with a null array. An empty table gives true with
                    // an empty array.
                    if (tbl != null)
                    {
                        // Collects the records that passed both the product and the location-kind
                        // filter.
                        List<WMS> _encje = new List<WMS>();
                        // Rows carry extra location columns from SELECT *. Only the WMS_ aliased
                        // columns are mapped.
                        foreach (DataRow dr in tbl.Rows)
                        {
                            // No prefix is needed here: the union columns keep their WMS_ names
                            // after the join.
                            WMS encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // The caller's buffer is shared by all returned records.
                            encja.Buffor = buffor;
                            // Added in server order, since the joined query has no ORDER BY.
                            _encje.Add(encja);
                        }
                        // Built only once every row has mapped.
                        encje = _encje.ToArray();
                        // True for an empty result too, for example when the product has stock
                        // only on locations of other kinds.
                        return true;
                    }
                    else
                    {
                        // Null output when the query returned no table.
                        encje = null;
                        // Signals the failed query.
                        return false;
                    }
                }
            }
            catch
            {
                // Any exception from the joined query or the mapping gives a null output.
                encje = null;
                // Same result as the null-table branch.
                return false;
            }
        }
        /// <summary> 
        /// Wczytanie tabeli "WMS" do DataTable
        /// </summary> 
        /// <param name="encje">wczytane obiekty (null jeśli nie udało się wczytać)</param> 
        /// <returns>true jeśli operacja udana</returns>
        public static bool Wczytaj_WszystkieAktywneTwMag(out WMS[] encje,
            BazaProdukcji bazaProdukcji,
            IBazaERP bazaMagazyn,
            IBazaERP bazaKadry,
            int twId, int magId,
            _Buffor buffor = null)
        {
            // Active records of one product in one ERP warehouse. Both filters are applied in
            // every branch.
            try
            {
                // Product and warehouse filters are combined with AND in each branch. With twId 42
                // and magId 3, a label with Towar_Id 42 in warehouse 3 is returned, and the same
                // label in warehouse 4 is not. Unlike the other loaders, the buffer parameter
                // defaults to null here. A caller that omits it gets records that read their
                // relations straight from the databases.
                using (DataTable tbl = bazaProdukcji.Baza.Zapytanie(@"                    
                    SELECT 
	                    1 AS WMS_RodzajObiektu
	                    ,wp.Id AS WMS_Id
	                    ,wp.Ilosc AS WMS_IloscPoczatkowa
	                    ,wp.Id_tw AS WMS_TowarId
	                    ,poz.KodDostawy AS WMS_KodDostawy
	                    ,wp.DataFinalizacji AS WMS_DataUtworzenia
						,SUBSTRING(prz.Wspolrzedne, 0, LEN(prz.Wspolrzedne)-1) AS WMS_PochodzenieNazwa
	  
	                    ,wp.[WMS_IloscPozostala]
	                    ,wp.[WMS_Status]
	                    ,wp.[WMS_DataStatusu]
	                    ,wp.[WMS_PodPrzydzial_Id]
	                    ,wp.[WMS_Magazyn_Id]
	                    ,wp.[WMS_LokalizacjaWMS_Id]

                        ,wp.[WMS_StatusEx] 
                        ,wp.[WMS_NrOryginalu] 
                        ,wp.[WMS_Opakowanie_Id] 
                        ,wp.[WMS_IloscOpakowania] 
                        ,wp.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_Produkcja wp
                    LEFT OUTER JOIN _produkcjaGT_Przydzial prz ON prz.Id = wp.Przydzial_Id
                    LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia poz ON poz.Id = prz.PozycjaZlecenia_Id
                    WHERE ISNULL(wp.WMS_Status, 0) = 1 AND ISNULL(wp.[WMS_IloscPozostala], 0) > 0
	                    AND wp.Id_tw = @twId AND wp.WMS_Magazyn_Id = @magId
                    UNION
                    SELECT 
	                    2 AS WMS_RodzajObiektu
	                    ,epz.Id AS WMS_Id
	                    ,epz.Ilosc AS WMS_IloscPoczatkowa
	                    ,epz.Towar_Id AS WMS_TowarId
	                    ,poz.KodDostawy AS WMS_KodDostawy
	                    ,epz.DataUtworzenia AS WMS_DataUtworzenia
						,epz.NumerPelny AS WMS_PochodzenieNazwa
	  
	                    ,epz.[WMS_IloscPozostala]
	                    ,epz.[WMS_Status]
	                    ,epz.[WMS_DataStatusu]
	                    ,epz.[WMS_PodPrzydzial_Id]
	                    ,epz.[WMS_Magazyn_Id]
	                    ,epz.[WMS_LokalizacjaWMS_Id]

                        ,epz.[WMS_StatusEx] 
                        ,epz.[WMS_NrOryginalu] 
                        ,epz.[WMS_Opakowanie_Id] 
                        ,epz.[WMS_IloscOpakowania] 
                        ,epz.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_EtykietaPozycjiZlecenia epz
                    LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia poz ON poz.Id = epz.PozycjaZlecenia_Id
                    WHERE ISNULL(epz.WMS_Status, 0) = 1 AND ISNULL(epz.[WMS_IloscPozostala], 0) > 0
	                    AND epz.Towar_Id = @twId AND epz.WMS_Magazyn_Id = @magId
                    UNION
                    SELECT 
	                    3 AS WMS_RodzajObiektu
	                    ,nak.Id AS WMS_Id
	                    ,nak.Ilosc AS WMS_IloscPoczatkowa
	                    ,nak.Id_tw AS WMS_TowarId
	                    ,nak.KodDostawy AS WMS_KodDostawy
	                    ,nak.DataUtworzenia AS WMS_DataUtworzenia
						,'Naklejka' AS WMS_PochodzenieNazwa
	  
	                    ,nak.[WMS_IloscPozostala]
	                    ,nak.[WMS_Status]
	                    ,nak.[WMS_DataStatusu]
	                    ,nak.[WMS_PodPrzydzial_Id]
	                    ,nak.[WMS_Magazyn_Id]
	                    ,nak.[WMS_LokalizacjaWMS_Id]

                        ,nak.[WMS_StatusEx] 
                        ,nak.[WMS_NrOryginalu] 
                        ,nak.[WMS_Opakowanie_Id] 
                        ,nak.[WMS_IloscOpakowania] 
                        ,nak.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_Naklejka nak
                    WHERE ISNULL(nak.WMS_Status, 0) = 1 AND ISNULL(nak.[WMS_IloscPozostala], 0) > 0
	                    AND nak.Id_tw = @twId AND nak.WMS_Magazyn_Id = @magId
                    UNION
                    SELECT 
	                    4 AS WMS_RodzajObiektu
	                    ,pal.Id AS WMS_Id
	                    ,pal.Ilosc AS WMS_IloscPoczatkowa
	                    ,pal.Id_tw AS WMS_TowarId
	                    ,pal.KodDostawy AS WMS_KodDostawy
	                    ,pal.DataUtworzenia AS WMS_DataUtworzenia
						,pal.NumerPelny AS WMS_PochodzenieNazwa
	  
	                    ,pal.[WMS_IloscPozostala]
	                    ,pal.[WMS_Status]
	                    ,pal.[WMS_DataStatusu]
	                    ,pal.[WMS_PodPrzydzial_Id]
	                    ,pal.[WMS_Magazyn_Id]
	                    ,pal.[WMS_LokalizacjaWMS_Id]

                        ,pal.[WMS_StatusEx] 
                        ,pal.[WMS_NrOryginalu] 
                        ,pal.Id_opak AS WMS_Opakowanie_Id
                        ,pal.IloscOpakowania AS WMS_IloscOpakowania
                        ,pal.SposobPakowania_Id AS WMS_SposobPakowania_Id
                    FROM _produkcjaGT_Paleta pal
                    WHERE ISNULL(pal.WMS_Status, 0) = 1 AND ISNULL(pal.[WMS_IloscPozostala], 0) > 0
	                    AND pal.Id_tw = @twId AND pal.WMS_Magazyn_Id = @magId", new SqlParameter[] { new SqlParameter("@twId", twId), new SqlParameter("@magId", magId) }))
                {
                    // A null table gives false with a null array. An empty table gives true with
                    // an empty array.
                    if (tbl != null)
                    {
                        // Collects matching records. An empty list means no active stock of the
                        // product in that warehouse.
                        List<WMS> _encje = new List<WMS>();
                        // One record per row of the two-filter union.
                        foreach (DataRow dr in tbl.Rows)
                        {
                            // Shared mapping, so the fields match those of every other loader.
                            WMS encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // May assign null, which is the default of the buffer parameter here.
                            encja.Buffor = buffor;
                            // Adds in server order.
                            _encje.Add(encja);
                        }
                        // Created only after the loop, so a failure cannot leave a partial result.
                        encje = _encje.ToArray();
                        // True even when nothing matched.
                        return true;
                    }
                    else
                    {
                        // Null output when no table came back.
                        encje = null;
                        // Signals the failed query.
                        return false;
                    }
                }
            }
            catch
            {
                // Exceptions from the query or the mapping give a null output.
                encje = null;
                // Same outcome as a null table.
                return false;
            }
        }
        /// <summary> 
        /// Wczytanie tabeli "WMS" do DataTable
        /// </summary> 
        /// <param name="encje">wczytane obiekty (null jeśli nie udało się wczytać)</param> 
        /// <returns>true jeśli operacja udana</returns>
        public static bool Wczytaj_WszystkieAktywneTwMag(out WMS[] encje,
            BazaProdukcji bazaProdukcji,
            IBazaERP bazaMagazyn,
            IBazaERP bazaKadry,
            int twId, int[] magIds,
            _Buffor buffor)
        {
            // Active records of one product across a set of warehouses. A null set means no
            // warehouse filter, and an empty set gives an empty result without querying.
            try
            {
                // Null skips the warehouse condition entirely and reads the product in every
                // warehouse.
                if (magIds == null)
                {
                    // Same SQL text and product parameter as Wczytaj_WszystkieAktywneTw. A null
                    // set therefore returns the product's active items in every warehouse,
                    // including items with a null warehouse. The IN-list path below can never
                    // return those.
                    using (DataTable tbl = bazaProdukcji.Baza.Zapytanie(@"                    
                    SELECT 
	                    1 AS WMS_RodzajObiektu
	                    ,wp.Id AS WMS_Id
	                    ,wp.Ilosc AS WMS_IloscPoczatkowa
	                    ,wp.Id_tw AS WMS_TowarId
	                    ,poz.KodDostawy AS WMS_KodDostawy
	                    ,wp.DataFinalizacji AS WMS_DataUtworzenia
						,SUBSTRING(prz.Wspolrzedne, 0, LEN(prz.Wspolrzedne)-1) AS WMS_PochodzenieNazwa
	  
	                    ,wp.[WMS_IloscPozostala]
	                    ,wp.[WMS_Status]
	                    ,wp.[WMS_DataStatusu]
	                    ,wp.[WMS_PodPrzydzial_Id]
	                    ,wp.[WMS_Magazyn_Id]
	                    ,wp.[WMS_LokalizacjaWMS_Id]

                        ,wp.[WMS_StatusEx] 
                        ,wp.[WMS_NrOryginalu] 
                        ,wp.[WMS_Opakowanie_Id] 
                        ,wp.[WMS_IloscOpakowania] 
                        ,wp.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_Produkcja wp
                    LEFT OUTER JOIN _produkcjaGT_Przydzial prz ON prz.Id = wp.Przydzial_Id
                    LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia poz ON poz.Id = prz.PozycjaZlecenia_Id
                    WHERE ISNULL(wp.WMS_Status, 0) = 1 AND ISNULL(wp.[WMS_IloscPozostala], 0) > 0
	                    AND wp.Id_tw = @twId
                    UNION
                    SELECT 
	                    2 AS WMS_RodzajObiektu
	                    ,epz.Id AS WMS_Id
	                    ,epz.Ilosc AS WMS_IloscPoczatkowa
	                    ,epz.Towar_Id AS WMS_TowarId
	                    ,poz.KodDostawy AS WMS_KodDostawy
	                    ,epz.DataUtworzenia AS WMS_DataUtworzenia
						,epz.NumerPelny AS WMS_PochodzenieNazwa
	  
	                    ,epz.[WMS_IloscPozostala]
	                    ,epz.[WMS_Status]
	                    ,epz.[WMS_DataStatusu]
	                    ,epz.[WMS_PodPrzydzial_Id]
	                    ,epz.[WMS_Magazyn_Id]
	                    ,epz.[WMS_LokalizacjaWMS_Id]

                        ,epz.[WMS_StatusEx] 
                        ,epz.[WMS_NrOryginalu] 
                        ,epz.[WMS_Opakowanie_Id] 
                        ,epz.[WMS_IloscOpakowania] 
                        ,epz.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_EtykietaPozycjiZlecenia epz
                    LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia poz ON poz.Id = epz.PozycjaZlecenia_Id
                    WHERE ISNULL(epz.WMS_Status, 0) = 1 AND ISNULL(epz.[WMS_IloscPozostala], 0) > 0
	                    AND epz.Towar_Id = @twId
                    UNION
                    SELECT 
	                    3 AS WMS_RodzajObiektu
	                    ,nak.Id AS WMS_Id
	                    ,nak.Ilosc AS WMS_IloscPoczatkowa
	                    ,nak.Id_tw AS WMS_TowarId
	                    ,nak.KodDostawy AS WMS_KodDostawy
	                    ,nak.DataUtworzenia AS WMS_DataUtworzenia
						,'Naklejka' AS WMS_PochodzenieNazwa
	  
	                    ,nak.[WMS_IloscPozostala]
	                    ,nak.[WMS_Status]
	                    ,nak.[WMS_DataStatusu]
	                    ,nak.[WMS_PodPrzydzial_Id]
	                    ,nak.[WMS_Magazyn_Id]
	                    ,nak.[WMS_LokalizacjaWMS_Id]

                        ,nak.[WMS_StatusEx] 
                        ,nak.[WMS_NrOryginalu] 
                        ,nak.[WMS_Opakowanie_Id] 
                        ,nak.[WMS_IloscOpakowania] 
                        ,nak.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_Naklejka nak
                    WHERE ISNULL(nak.WMS_Status, 0) = 1 AND ISNULL(nak.[WMS_IloscPozostala], 0) > 0
	                    AND nak.Id_tw = @twId
                    UNION
                    SELECT 
	                    4 AS WMS_RodzajObiektu
	                    ,pal.Id AS WMS_Id
	                    ,pal.Ilosc AS WMS_IloscPoczatkowa
	                    ,pal.Id_tw AS WMS_TowarId
	                    ,pal.KodDostawy AS WMS_KodDostawy
	                    ,pal.DataUtworzenia AS WMS_DataUtworzenia
						,pal.NumerPelny AS WMS_PochodzenieNazwa
	  
	                    ,pal.[WMS_IloscPozostala]
	                    ,pal.[WMS_Status]
	                    ,pal.[WMS_DataStatusu]
	                    ,pal.[WMS_PodPrzydzial_Id]
	                    ,pal.[WMS_Magazyn_Id]
	                    ,pal.[WMS_LokalizacjaWMS_Id]

                        ,pal.[WMS_StatusEx] 
                        ,pal.[WMS_NrOryginalu] 
                        ,pal.Id_opak AS WMS_Opakowanie_Id
                        ,pal.IloscOpakowania AS WMS_IloscOpakowania
                        ,pal.SposobPakowania_Id AS WMS_SposobPakowania_Id
                    FROM _produkcjaGT_Paleta pal
                    WHERE ISNULL(pal.WMS_Status, 0) = 1 AND ISNULL(pal.[WMS_IloscPozostala], 0) > 0
	                    AND pal.Id_tw = @twId", new SqlParameter[] { new SqlParameter("@twId", twId) }))
                    {
                        // A null table gives false with a null array. An empty table gives true
                        // with an empty array, the same as in the filtered path below.
                        if (tbl != null)
                        {
                            List<WMS> _encje = new List<WMS>();
                            foreach (DataRow dr in tbl.Rows)
                            {
                                WMS encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                                encja.Buffor = buffor;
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
                else if (magIds.Count() == 0)
                {
                    // An empty set would leave the IN list empty, so the method returns an empty
                    // array and true right away.
                    encje = new WMS[0];
                    // This return comes before the query, so no database call is made for an empty
                    // set. The else-if chain means a non-empty set falls through to the IN-list
                    // query.
                    return true;
                }
                // The warehouse ids are written into each IN list as decimal text, joined with ",
                // ". For example, {3, 7} gives "IN (3, 7)". The product id stays a parameter.
                using (DataTable tbl = bazaProdukcji.Baza.Zapytanie(@"                    
                    SELECT 
	                    1 AS WMS_RodzajObiektu
	                    ,wp.Id AS WMS_Id
	                    ,wp.Ilosc AS WMS_IloscPoczatkowa
	                    ,wp.Id_tw AS WMS_TowarId
	                    ,poz.KodDostawy AS WMS_KodDostawy
	                    ,wp.DataFinalizacji AS WMS_DataUtworzenia
						,SUBSTRING(prz.Wspolrzedne, 0, LEN(prz.Wspolrzedne)-1) AS WMS_PochodzenieNazwa
	  
	                    ,wp.[WMS_IloscPozostala]
	                    ,wp.[WMS_Status]
	                    ,wp.[WMS_DataStatusu]
	                    ,wp.[WMS_PodPrzydzial_Id]
	                    ,wp.[WMS_Magazyn_Id]
	                    ,wp.[WMS_LokalizacjaWMS_Id]

                        ,wp.[WMS_StatusEx] 
                        ,wp.[WMS_NrOryginalu] 
                        ,wp.[WMS_Opakowanie_Id] 
                        ,wp.[WMS_IloscOpakowania] 
                        ,wp.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_Produkcja wp
                    LEFT OUTER JOIN _produkcjaGT_Przydzial prz ON prz.Id = wp.Przydzial_Id
                    LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia poz ON poz.Id = prz.PozycjaZlecenia_Id
                    WHERE ISNULL(wp.WMS_Status, 0) = 1 AND ISNULL(wp.[WMS_IloscPozostala], 0) > 0
	                    AND wp.Id_tw = @twId AND wp.WMS_Magazyn_Id IN (" +
                        string.Join(", ", magIds.Select(x => x.ToString()).ToArray()) + @") 
                    UNION
                    SELECT 
	                    2 AS WMS_RodzajObiektu
	                    ,epz.Id AS WMS_Id
	                    ,epz.Ilosc AS WMS_IloscPoczatkowa
	                    ,epz.Towar_Id AS WMS_TowarId
	                    ,poz.KodDostawy AS WMS_KodDostawy
	                    ,epz.DataUtworzenia AS WMS_DataUtworzenia
						,epz.NumerPelny AS WMS_PochodzenieNazwa
	  
	                    ,epz.[WMS_IloscPozostala]
	                    ,epz.[WMS_Status]
	                    ,epz.[WMS_DataStatusu]
	                    ,epz.[WMS_PodPrzydzial_Id]
	                    ,epz.[WMS_Magazyn_Id]
	                    ,epz.[WMS_LokalizacjaWMS_Id]

                        ,epz.[WMS_StatusEx] 
                        ,epz.[WMS_NrOryginalu] 
                        ,epz.[WMS_Opakowanie_Id] 
                        ,epz.[WMS_IloscOpakowania] 
                        ,epz.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_EtykietaPozycjiZlecenia epz
                    LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia poz ON poz.Id = epz.PozycjaZlecenia_Id
                    WHERE ISNULL(epz.WMS_Status, 0) = 1 AND ISNULL(epz.[WMS_IloscPozostala], 0) > 0
	                    AND epz.Towar_Id = @twId AND epz.WMS_Magazyn_Id IN (" +
                        string.Join(", ", magIds.Select(x => x.ToString()).ToArray()) + @") 
                    UNION
                    SELECT 
	                    3 AS WMS_RodzajObiektu
	                    ,nak.Id AS WMS_Id
	                    ,nak.Ilosc AS WMS_IloscPoczatkowa
	                    ,nak.Id_tw AS WMS_TowarId
	                    ,nak.KodDostawy AS WMS_KodDostawy
	                    ,nak.DataUtworzenia AS WMS_DataUtworzenia
						,'Naklejka' AS WMS_PochodzenieNazwa
	  
	                    ,nak.[WMS_IloscPozostala]
	                    ,nak.[WMS_Status]
	                    ,nak.[WMS_DataStatusu]
	                    ,nak.[WMS_PodPrzydzial_Id]
	                    ,nak.[WMS_Magazyn_Id]
	                    ,nak.[WMS_LokalizacjaWMS_Id]

                        ,nak.[WMS_StatusEx] 
                        ,nak.[WMS_NrOryginalu] 
                        ,nak.[WMS_Opakowanie_Id] 
                        ,nak.[WMS_IloscOpakowania] 
                        ,nak.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_Naklejka nak
                    WHERE ISNULL(nak.WMS_Status, 0) = 1 AND ISNULL(nak.[WMS_IloscPozostala], 0) > 0
	                    AND nak.Id_tw = @twId AND nak.WMS_Magazyn_Id IN (" +
                        string.Join(", ", magIds.Select(x => x.ToString()).ToArray()) + @") 
                    UNION
                    SELECT 
	                    4 AS WMS_RodzajObiektu
	                    ,pal.Id AS WMS_Id
	                    ,pal.Ilosc AS WMS_IloscPoczatkowa
	                    ,pal.Id_tw AS WMS_TowarId
	                    ,pal.KodDostawy AS WMS_KodDostawy
	                    ,pal.DataUtworzenia AS WMS_DataUtworzenia
						,pal.NumerPelny AS WMS_PochodzenieNazwa
	  
	                    ,pal.[WMS_IloscPozostala]
	                    ,pal.[WMS_Status]
	                    ,pal.[WMS_DataStatusu]
	                    ,pal.[WMS_PodPrzydzial_Id]
	                    ,pal.[WMS_Magazyn_Id]
	                    ,pal.[WMS_LokalizacjaWMS_Id]

                        ,pal.[WMS_StatusEx] 
                        ,pal.[WMS_NrOryginalu] 
                        ,pal.Id_opak AS WMS_Opakowanie_Id
                        ,pal.IloscOpakowania AS WMS_IloscOpakowania
                        ,pal.SposobPakowania_Id AS WMS_SposobPakowania_Id
                    FROM _produkcjaGT_Paleta pal
                    WHERE ISNULL(pal.WMS_Status, 0) = 1 AND ISNULL(pal.[WMS_IloscPozostala], 0) > 0
	                    AND pal.Id_tw = @twId AND pal.WMS_Magazyn_Id IN (" +
                        string.Join(", ", magIds.Select(x => x.ToString()).ToArray()) + ") ", new SqlParameter[] { new SqlParameter("@twId", twId) }))
                {
                    // A null table gives false with a null array. An empty table gives true with
                    // an empty array.
                    if (tbl != null)
                    {
                        // Reached only for a non-empty warehouse set. Repeated ids in the set,
                        // such as {3, 3}, just repeat values in the IN list and do not duplicate
                        // rows.
                        List<WMS> _encje = new List<WMS>();
                        // One record per row of the IN-filtered union.
                        foreach (DataRow dr in tbl.Rows)
                        {
                            // Mapped with the same column names as every other loader.
                            WMS encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // The buffer parameter is required in this overload, so the caller
                            // chooses it explicitly.
                            encja.Buffor = buffor;
                            // Adds in server order.
                            _encje.Add(encja);
                        }
                        // Converted after the loop. An exception while mapping leaves the output
                        // to the catch.
                        encje = _encje.ToArray();
                        // True also when no item of the product is in the given warehouses.
                        return true;
                    }
                    else
                    {
                        // Null output when the IN-list query returned no table.
                        encje = null;
                        // Signals the failed query.
                        return false;
                    }
                }
            }
            catch
            {
                // Any exception from either query path or the mapping ends here with a null
                // output.
                encje = null;
                // The caller cannot tell which path failed.
                return false;
            }
        }
        /// <summary> 
        /// Wczytanie tabeli "WMS" do DataTable
        /// </summary> 
        /// <param name="encje">wczytane obiekty (null jeśli nie udało się wczytać)</param> 
        /// <returns>true jeśli operacja udana</returns>
        public static bool Wczytaj_WszystkieAktywneTwHala(out WMS[] encje,
            BazaProdukcji bazaProdukcji,
            IBazaERP bazaMagazyn,
            IBazaERP bazaKadry,
            int twId, int halaId,
            _Buffor buffor)
        {
            // Active records of one product on locations that belong to one hall. The filter on
            // L.Hala_Id turns the left join into an inner one, so records with no location are
            // never returned.
            try
            {
                // The product filter runs inside each branch of T, and the hall filter runs once
                // on the joined location. With twId 42 and halaId 2, an item of product 42 on a
                // location whose Hala_Id is 2 is kept. The same item on a location of hall 3 is
                // dropped, and so is an item with no location row.
                using (DataTable tbl = bazaProdukcji.Baza.Zapytanie(@"                    
                    SELECT * FROM
                    (
	                    SELECT 
		                    1 AS WMS_RodzajObiektu
		                    ,wp.Id AS WMS_Id
		                    ,wp.Ilosc AS WMS_IloscPoczatkowa
		                    ,wp.Id_tw AS WMS_TowarId
		                    ,poz.KodDostawy AS WMS_KodDostawy
		                    ,wp.DataFinalizacji AS WMS_DataUtworzenia
		                    ,SUBSTRING(prz.Wspolrzedne, 0, LEN(prz.Wspolrzedne)-1) AS WMS_PochodzenieNazwa
	  
		                    ,wp.[WMS_IloscPozostala]
		                    ,wp.[WMS_Status]
		                    ,wp.[WMS_DataStatusu]
		                    ,wp.[WMS_PodPrzydzial_Id]
		                    ,wp.[WMS_Magazyn_Id]
		                    ,wp.[WMS_LokalizacjaWMS_Id]

                            ,wp.[WMS_StatusEx] 
                            ,wp.[WMS_NrOryginalu] 
                            ,wp.[WMS_Opakowanie_Id] 
                            ,wp.[WMS_IloscOpakowania] 
                            ,wp.[WMS_SposobPakowania_Id]
	                    FROM _produkcjaGT_Produkcja wp
	                    LEFT OUTER JOIN _produkcjaGT_Przydzial prz ON prz.Id = wp.Przydzial_Id
	                    LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia poz ON poz.Id = prz.PozycjaZlecenia_Id
	                    WHERE ISNULL(wp.WMS_Status, 0) = 1 AND ISNULL(wp.[WMS_IloscPozostala], 0) > 0 AND wp.Id_tw = @twId
	                    UNION
	                    SELECT 
		                    2 AS WMS_RodzajObiektu
		                    ,epz.Id AS WMS_Id
		                    ,epz.Ilosc AS WMS_IloscPoczatkowa
		                    ,epz.Towar_Id AS WMS_TowarId
		                    ,poz.KodDostawy AS WMS_KodDostawy
		                    ,epz.DataUtworzenia AS WMS_DataUtworzenia
		                    ,epz.NumerPelny AS WMS_PochodzenieNazwa
	  
		                    ,epz.[WMS_IloscPozostala]
		                    ,epz.[WMS_Status]
		                    ,epz.[WMS_DataStatusu]
		                    ,epz.[WMS_PodPrzydzial_Id]
		                    ,epz.[WMS_Magazyn_Id]
		                    ,epz.[WMS_LokalizacjaWMS_Id]

                            ,epz.[WMS_StatusEx] 
                            ,epz.[WMS_NrOryginalu] 
                            ,epz.[WMS_Opakowanie_Id] 
                            ,epz.[WMS_IloscOpakowania] 
                            ,epz.[WMS_SposobPakowania_Id]
	                    FROM _produkcjaGT_EtykietaPozycjiZlecenia epz
	                    LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia poz ON poz.Id = epz.PozycjaZlecenia_Id
	                    WHERE ISNULL(epz.WMS_Status, 0) = 1 AND ISNULL(epz.[WMS_IloscPozostala], 0) > 0 AND epz.Towar_Id = @twId
	                    UNION
	                    SELECT 
		                    3 AS WMS_RodzajObiektu
		                    ,nak.Id AS WMS_Id
		                    ,nak.Ilosc AS WMS_IloscPoczatkowa
		                    ,nak.Id_tw AS WMS_TowarId
		                    ,nak.KodDostawy AS WMS_KodDostawy
		                    ,nak.DataUtworzenia AS WMS_DataUtworzenia
		                    ,'Naklejka' AS WMS_PochodzenieNazwa
	  
		                    ,nak.[WMS_IloscPozostala]
		                    ,nak.[WMS_Status]
		                    ,nak.[WMS_DataStatusu]
		                    ,nak.[WMS_PodPrzydzial_Id]
		                    ,nak.[WMS_Magazyn_Id]
		                    ,nak.[WMS_LokalizacjaWMS_Id]

                            ,nak.[WMS_StatusEx] 
                            ,nak.[WMS_NrOryginalu] 
                            ,nak.[WMS_Opakowanie_Id] 
                            ,nak.[WMS_IloscOpakowania] 
                            ,nak.[WMS_SposobPakowania_Id]
	                    FROM _produkcjaGT_Naklejka nak
	                    WHERE ISNULL(nak.WMS_Status, 0) = 1 AND ISNULL(nak.[WMS_IloscPozostala], 0) > 0 AND nak.Id_tw = @twId
	                    UNION
	                    SELECT 
		                    4 AS WMS_RodzajObiektu
		                    ,pal.Id AS WMS_Id
		                    ,pal.Ilosc AS WMS_IloscPoczatkowa
		                    ,pal.Id_tw AS WMS_TowarId
		                    ,pal.KodDostawy AS WMS_KodDostawy
		                    ,pal.DataUtworzenia AS WMS_DataUtworzenia
		                    ,pal.NumerPelny AS WMS_PochodzenieNazwa
	  
		                    ,pal.[WMS_IloscPozostala]
		                    ,pal.[WMS_Status]
		                    ,pal.[WMS_DataStatusu]
		                    ,pal.[WMS_PodPrzydzial_Id]
		                    ,pal.[WMS_Magazyn_Id]
		                    ,pal.[WMS_LokalizacjaWMS_Id]

                            ,pal.[WMS_StatusEx] 
                            ,pal.[WMS_NrOryginalu] 
                            ,pal.Id_opak AS WMS_Opakowanie_Id
                            ,pal.IloscOpakowania AS WMS_IloscOpakowania
                            ,pal.SposobPakowania_Id AS WMS_SposobPakowania_Id
	                    FROM _produkcjaGT_Paleta pal
	                    WHERE ISNULL(pal.WMS_Status, 0) = 1 AND ISNULL(pal.[WMS_IloscPozostala], 0) > 0 AND pal.Id_tw = @twId
                    ) T
                    LEFT OUTER JOIN _produkcjaGT_LokalizacjaWMS L ON L.Id = T.WMS_LokalizacjaWMS_Id
                    WHERE L.Hala_Id = @halaId", new SqlParameter[] { new SqlParameter("@twId", twId), new SqlParameter("@halaId", halaId) }))
                {
                    // A null table gives false with a null array. An empty table gives true with
                    // an empty array.
                    if (tbl != null)
                    {
                        // Collects the records found in the given hall.
                        List<WMS> _encje = new List<WMS>();
                        // Rows also carry the location columns from SELECT *. They are not mapped.
                        foreach (DataRow dr in tbl.Rows)
                        {
                            // The WMS_ aliases survive the join unchanged, so the shared mapping
                            // applies without a prefix.
                            WMS encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // All returned records share the caller's buffer.
                            encja.Buffor = buffor;
                            // Adds in server order, since the hall query has no ORDER BY.
                            _encje.Add(encja);
                        }
                        // Built only after every row has mapped.
                        encje = _encje.ToArray();
                        // True for an empty hall result as well.
                        return true;
                    }
                    else
                    {
                        // Null output when no table came back.
                        encje = null;
                        // Signals the failed query.
                        return false;
                    }
                }
            }
            catch
            {
                // Exceptions from the joined query or the mapping give a null output.
                encje = null;
                // Same result as the null-table path.
                return false;
            }
        }
        /// <summary> 
        /// Wczytanie tabeli "WMS" do DataTable
        /// </summary> 
        /// <param name="encje">wczytane obiekty (null jeśli nie udało się wczytać)</param> 
        /// <returns>true jeśli operacja udana</returns>
        public static bool Wczytaj_WszystkieAktywneTwHalaJockerPodElementy(out WMS[] encje,
            BazaProdukcji bazaProdukcji,
            IBazaERP bazaMagazyn,
            IBazaERP bazaKadry,
            int twId, int halaId,
            _Buffor buffor)
        {
            // Like Wczytaj_WszystkieAktywneTwHala, with the location Rodzaj also limited to 0 or
            // 20.
            try
            {
                // Both conditions act on the joined location row, so an item passes only when its
                // location belongs to @halaId and has Rodzaj 0 or 20. With halaId 2, a location of
                // hall 2 and Rodzaj 0 passes, while hall 2 with Rodzaj 5 or hall 3 with Rodzaj 0
                // does not.
                using (DataTable tbl = bazaProdukcji.Baza.Zapytanie(@"                    
                    SELECT * FROM
                    (
	                    SELECT 
		                    1 AS WMS_RodzajObiektu
		                    ,wp.Id AS WMS_Id
		                    ,wp.Ilosc AS WMS_IloscPoczatkowa
		                    ,wp.Id_tw AS WMS_TowarId
		                    ,poz.KodDostawy AS WMS_KodDostawy
		                    ,wp.DataFinalizacji AS WMS_DataUtworzenia
		                    ,SUBSTRING(prz.Wspolrzedne, 0, LEN(prz.Wspolrzedne)-1) AS WMS_PochodzenieNazwa
	  
		                    ,wp.[WMS_IloscPozostala]
		                    ,wp.[WMS_Status]
		                    ,wp.[WMS_DataStatusu]
		                    ,wp.[WMS_PodPrzydzial_Id]
		                    ,wp.[WMS_Magazyn_Id]
		                    ,wp.[WMS_LokalizacjaWMS_Id]

                            ,wp.[WMS_StatusEx] 
                            ,wp.[WMS_NrOryginalu] 
                            ,wp.[WMS_Opakowanie_Id] 
                            ,wp.[WMS_IloscOpakowania] 
                            ,wp.[WMS_SposobPakowania_Id]
	                    FROM _produkcjaGT_Produkcja wp
	                    LEFT OUTER JOIN _produkcjaGT_Przydzial prz ON prz.Id = wp.Przydzial_Id
	                    LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia poz ON poz.Id = prz.PozycjaZlecenia_Id
	                    WHERE ISNULL(wp.WMS_Status, 0) = 1 AND ISNULL(wp.[WMS_IloscPozostala], 0) > 0 AND wp.Id_tw = @twId
	                    UNION
	                    SELECT 
		                    2 AS WMS_RodzajObiektu
		                    ,epz.Id AS WMS_Id
		                    ,epz.Ilosc AS WMS_IloscPoczatkowa
		                    ,epz.Towar_Id AS WMS_TowarId
		                    ,poz.KodDostawy AS WMS_KodDostawy
		                    ,epz.DataUtworzenia AS WMS_DataUtworzenia
		                    ,epz.NumerPelny AS WMS_PochodzenieNazwa
	  
		                    ,epz.[WMS_IloscPozostala]
		                    ,epz.[WMS_Status]
		                    ,epz.[WMS_DataStatusu]
		                    ,epz.[WMS_PodPrzydzial_Id]
		                    ,epz.[WMS_Magazyn_Id]
		                    ,epz.[WMS_LokalizacjaWMS_Id]

                            ,epz.[WMS_StatusEx] 
                            ,epz.[WMS_NrOryginalu] 
                            ,epz.[WMS_Opakowanie_Id] 
                            ,epz.[WMS_IloscOpakowania] 
                            ,epz.[WMS_SposobPakowania_Id]
	                    FROM _produkcjaGT_EtykietaPozycjiZlecenia epz
	                    LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia poz ON poz.Id = epz.PozycjaZlecenia_Id
	                    WHERE ISNULL(epz.WMS_Status, 0) = 1 AND ISNULL(epz.[WMS_IloscPozostala], 0) > 0 AND epz.Towar_Id = @twId
	                    UNION
	                    SELECT 
		                    3 AS WMS_RodzajObiektu
		                    ,nak.Id AS WMS_Id
		                    ,nak.Ilosc AS WMS_IloscPoczatkowa
		                    ,nak.Id_tw AS WMS_TowarId
		                    ,nak.KodDostawy AS WMS_KodDostawy
		                    ,nak.DataUtworzenia AS WMS_DataUtworzenia
		                    ,'Naklejka' AS WMS_PochodzenieNazwa
	  
		                    ,nak.[WMS_IloscPozostala]
		                    ,nak.[WMS_Status]
		                    ,nak.[WMS_DataStatusu]
		                    ,nak.[WMS_PodPrzydzial_Id]
		                    ,nak.[WMS_Magazyn_Id]
		                    ,nak.[WMS_LokalizacjaWMS_Id]

                            ,nak.[WMS_StatusEx] 
                            ,nak.[WMS_NrOryginalu] 
                            ,nak.[WMS_Opakowanie_Id] 
                            ,nak.[WMS_IloscOpakowania] 
                            ,nak.[WMS_SposobPakowania_Id]
	                    FROM _produkcjaGT_Naklejka nak
	                    WHERE ISNULL(nak.WMS_Status, 0) = 1 AND ISNULL(nak.[WMS_IloscPozostala], 0) > 0 AND nak.Id_tw = @twId
	                    UNION
	                    SELECT 
		                    4 AS WMS_RodzajObiektu
		                    ,pal.Id AS WMS_Id
		                    ,pal.Ilosc AS WMS_IloscPoczatkowa
		                    ,pal.Id_tw AS WMS_TowarId
		                    ,pal.KodDostawy AS WMS_KodDostawy
		                    ,pal.DataUtworzenia AS WMS_DataUtworzenia
		                    ,pal.NumerPelny AS WMS_PochodzenieNazwa
	  
		                    ,pal.[WMS_IloscPozostala]
		                    ,pal.[WMS_Status]
		                    ,pal.[WMS_DataStatusu]
		                    ,pal.[WMS_PodPrzydzial_Id]
		                    ,pal.[WMS_Magazyn_Id]
		                    ,pal.[WMS_LokalizacjaWMS_Id]

                            ,pal.[WMS_StatusEx] 
                            ,pal.[WMS_NrOryginalu] 
                            ,pal.Id_opak AS WMS_Opakowanie_Id
                            ,pal.IloscOpakowania AS WMS_IloscOpakowania
                            ,pal.SposobPakowania_Id AS WMS_SposobPakowania_Id
	                    FROM _produkcjaGT_Paleta pal
	                    WHERE ISNULL(pal.WMS_Status, 0) = 1 AND ISNULL(pal.[WMS_IloscPozostala], 0) > 0 AND pal.Id_tw = @twId
                    ) T
                    LEFT OUTER JOIN _produkcjaGT_LokalizacjaWMS L ON L.Id = T.WMS_LokalizacjaWMS_Id
                    WHERE L.Hala_Id = @halaId AND L.Rodzaj IN (0, 20)", new SqlParameter[] { new SqlParameter("@twId", twId), new SqlParameter("@halaId", halaId) }))
                {
                    // A null table gives false with a null array. An empty table gives true with
                    // an empty array.
                    if (tbl != null)
                    {
                        // Collects records that passed the product, hall and location-kind
                        // filters.
                        List<WMS> _encje = new List<WMS>();
                        // One record per row of the doubly filtered join.
                        foreach (DataRow dr in tbl.Rows)
                        {
                            // The extra location columns are ignored by the mapping, as in the
                            // other joined loaders.
                            WMS encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // Shares the caller's buffer across all records.
                            encja.Buffor = buffor;
                            // Added in the order the server returned them.
                            _encje.Add(encja);
                        }
                        // Converted after the loop, so no partial array escapes.
                        encje = _encje.ToArray();
                        // True even when the hall has no locations of these kinds holding the
                        // product.
                        return true;
                    }
                    else
                    {
                        // Null output when no table came back.
                        encje = null;
                        // Signals the failed query.
                        return false;
                    }
                }
            }
            catch
            {
                // Any exception gives a null output.
                encje = null;
                // Same result as a null table.
                return false;
            }
        }
        /// <summary> 
        /// Wczytanie tabeli "WMS" do DataTable
        /// </summary> 
        /// <param name="encje">wczytane obiekty (null jeśli nie udało się wczytać)</param> 
        /// <returns>true jeśli operacja udana</returns>
        public static bool Wczytaj_WszystkieAktywneElementyLokalizacji(out WMS[] encje,
            BazaProdukcji bazaProdukcji,
            IBazaERP bazaMagazyn,
            IBazaERP bazaKadry,
            int lokId,
            _Buffor buffor)
        {
            // Active records placed on one WMS location, of any product and any warehouse.
            try
            {
                // The location filter is applied inside every branch, with no join on the location
                // table. The location's hall and kind therefore play no part here. With lokId 11,
                // every active item whose WMS_LokalizacjaWMS_Id is 11 comes back, whatever its
                // product or warehouse. An lokId of 0 matches only rows that store 0, never rows
                // with a null location.
                using (DataTable tbl = bazaProdukcji.Baza.Zapytanie(@"                    
                    SELECT 
	                    1 AS WMS_RodzajObiektu
	                    ,wp.Id AS WMS_Id
	                    ,wp.Ilosc AS WMS_IloscPoczatkowa
	                    ,wp.Id_tw AS WMS_TowarId
	                    ,poz.KodDostawy AS WMS_KodDostawy
	                    ,wp.DataFinalizacji AS WMS_DataUtworzenia
						,SUBSTRING(prz.Wspolrzedne, 0, LEN(prz.Wspolrzedne)-1) AS WMS_PochodzenieNazwa
	  
	                    ,wp.[WMS_IloscPozostala]
	                    ,wp.[WMS_Status]
	                    ,wp.[WMS_DataStatusu]
	                    ,wp.[WMS_PodPrzydzial_Id]
	                    ,wp.[WMS_Magazyn_Id]
	                    ,wp.[WMS_LokalizacjaWMS_Id]

                        ,wp.[WMS_StatusEx] 
                        ,wp.[WMS_NrOryginalu] 
                        ,wp.[WMS_Opakowanie_Id] 
                        ,wp.[WMS_IloscOpakowania] 
                        ,wp.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_Produkcja wp
                    LEFT OUTER JOIN _produkcjaGT_Przydzial prz ON prz.Id = wp.Przydzial_Id
                    LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia poz ON poz.Id = prz.PozycjaZlecenia_Id
                    WHERE ISNULL(wp.WMS_Status, 0) = 1 AND ISNULL(wp.[WMS_IloscPozostala], 0) > 0
	                    AND wp.WMS_LokalizacjaWMS_Id = @lokId
                    UNION
                    SELECT 
	                    2 AS WMS_RodzajObiektu
	                    ,epz.Id AS WMS_Id
	                    ,epz.Ilosc AS WMS_IloscPoczatkowa
	                    ,epz.Towar_Id AS WMS_TowarId
	                    ,poz.KodDostawy AS WMS_KodDostawy
	                    ,epz.DataUtworzenia AS WMS_DataUtworzenia
						,epz.NumerPelny AS WMS_PochodzenieNazwa
	  
	                    ,epz.[WMS_IloscPozostala]
	                    ,epz.[WMS_Status]
	                    ,epz.[WMS_DataStatusu]
	                    ,epz.[WMS_PodPrzydzial_Id]
	                    ,epz.[WMS_Magazyn_Id]
	                    ,epz.[WMS_LokalizacjaWMS_Id]

                        ,epz.[WMS_StatusEx] 
                        ,epz.[WMS_NrOryginalu] 
                        ,epz.[WMS_Opakowanie_Id] 
                        ,epz.[WMS_IloscOpakowania] 
                        ,epz.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_EtykietaPozycjiZlecenia epz
                    LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia poz ON poz.Id = epz.PozycjaZlecenia_Id
                    WHERE ISNULL(epz.WMS_Status, 0) = 1 AND ISNULL(epz.[WMS_IloscPozostala], 0) > 0
	                   AND epz.WMS_LokalizacjaWMS_Id = @lokId
                    UNION
                    SELECT 
	                    3 AS WMS_RodzajObiektu
	                    ,nak.Id AS WMS_Id
	                    ,nak.Ilosc AS WMS_IloscPoczatkowa
	                    ,nak.Id_tw AS WMS_TowarId
	                    ,nak.KodDostawy AS WMS_KodDostawy
	                    ,nak.DataUtworzenia AS WMS_DataUtworzenia
						,'Naklejka' AS WMS_PochodzenieNazwa
	  
	                    ,nak.[WMS_IloscPozostala]
	                    ,nak.[WMS_Status]
	                    ,nak.[WMS_DataStatusu]
	                    ,nak.[WMS_PodPrzydzial_Id]
	                    ,nak.[WMS_Magazyn_Id]
	                    ,nak.[WMS_LokalizacjaWMS_Id]

                        ,nak.[WMS_StatusEx] 
                        ,nak.[WMS_NrOryginalu] 
                        ,nak.[WMS_Opakowanie_Id] 
                        ,nak.[WMS_IloscOpakowania] 
                        ,nak.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_Naklejka nak
                    WHERE ISNULL(nak.WMS_Status, 0) = 1 AND ISNULL(nak.[WMS_IloscPozostala], 0) > 0
	                    AND nak.WMS_LokalizacjaWMS_Id = @lokId
                    UNION
                    SELECT 
	                    4 AS WMS_RodzajObiektu
	                    ,pal.Id AS WMS_Id
	                    ,pal.Ilosc AS WMS_IloscPoczatkowa
	                    ,pal.Id_tw AS WMS_TowarId
	                    ,pal.KodDostawy AS WMS_KodDostawy
	                    ,pal.DataUtworzenia AS WMS_DataUtworzenia
						,pal.NumerPelny AS WMS_PochodzenieNazwa
	  
	                    ,pal.[WMS_IloscPozostala]
	                    ,pal.[WMS_Status]
	                    ,pal.[WMS_DataStatusu]
	                    ,pal.[WMS_PodPrzydzial_Id]
	                    ,pal.[WMS_Magazyn_Id]
	                    ,pal.[WMS_LokalizacjaWMS_Id]

                        ,pal.[WMS_StatusEx] 
                        ,pal.[WMS_NrOryginalu] 
                        ,pal.Id_opak AS WMS_Opakowanie_Id
                        ,pal.IloscOpakowania AS WMS_IloscOpakowania
                        ,pal.SposobPakowania_Id AS WMS_SposobPakowania_Id
                    FROM _produkcjaGT_Paleta pal
                    WHERE ISNULL(pal.WMS_Status, 0) = 1 AND ISNULL(pal.[WMS_IloscPozostala], 0) > 0
	                    AND pal.WMS_LokalizacjaWMS_Id = @lokId", new SqlParameter[] { new SqlParameter("@lokId", lokId) }))
                {
                    // A null table gives false with a null array. An empty table gives true with
                    // an empty array.
                    if (tbl != null)
                    {
                        // Collects everything currently active on the location.
                        List<WMS> _encje = new List<WMS>();
                        // One record per row. Different kinds with the same source id stay
                        // separate because their kind column differs.
                        foreach (DataRow dr in tbl.Rows)
                        {
                            // Shared mapping, so the location id read here equals the lokId passed
                            // in.
                            WMS encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // Every record shares the caller's buffer, so their WMS_LokalizacjaWMS
                            // reads can resolve to one cached location object.
                            encja.Buffor = buffor;
                            // Adds in server order.
                            _encje.Add(encja);
                        }
                        // Built once all rows have mapped.
                        encje = _encje.ToArray();
                        // True for an empty location.
                        return true;
                    }
                    else
                    {
                        // Null output when no table came back.
                        encje = null;
                        // Signals the failed query.
                        return false;
                    }
                }
            }
            catch
            {
                // Any exception gives a null output.
                encje = null;
                // Same outcome as the null-table branch.
                return false;
            }
        }
        /// <summary> 
        /// Wczytanie tabeli "WMS" do DataTable
        /// </summary> 
        /// <param name="encje">wczytane obiekty (null jeśli nie udało się wczytać)</param> 
        /// <returns>true jeśli operacja udana</returns>
        public static bool Wczytaj_WszystkiePodPrzydzial(out WMS[] encje,
            BazaProdukcji bazaProdukcji,
            IBazaERP bazaMagazyn,
            IBazaERP bazaKadry,
            int idPrzydzialu,
            _Buffor buffor)
        {
            // All records saved on one sub-allocation. There is no status or quantity filter here,
            // so inactive or used-up items are returned as well.
            try
            {
                // Every branch compares WMS_PodPrzydzial_Id with the parameter, and there is no
                // status or quantity condition. With id 9, a finished pallet with a remaining
                // quantity of 0 and the matching id is returned alongside active items. A null
                // sub-allocation column never equals the parameter, so items saved on the
                // allocation itself are not returned.
                using (DataTable tbl = bazaProdukcji.Baza.Zapytanie(@"
                    SELECT 
	                    1 AS WMS_RodzajObiektu
	                    ,wp.Id AS WMS_Id
	                    ,wp.Ilosc AS WMS_IloscPoczatkowa
	                    ,wp.Id_tw AS WMS_TowarId
	                    ,poz.KodDostawy AS WMS_KodDostawy
	                    ,wp.DataFinalizacji AS WMS_DataUtworzenia
						,SUBSTRING(prz.Wspolrzedne, 0, LEN(prz.Wspolrzedne)-1) AS WMS_PochodzenieNazwa
	  
	                    ,wp.[WMS_IloscPozostala]
	                    ,wp.[WMS_Status]
	                    ,wp.[WMS_DataStatusu]
	                    ,wp.[WMS_PodPrzydzial_Id]
	                    ,wp.[WMS_Magazyn_Id]
	                    ,wp.[WMS_LokalizacjaWMS_Id]

                        ,wp.[WMS_StatusEx] 
                        ,wp.[WMS_NrOryginalu] 
                        ,wp.[WMS_Opakowanie_Id] 
                        ,wp.[WMS_IloscOpakowania] 
                        ,wp.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_Produkcja wp
                    LEFT OUTER JOIN _produkcjaGT_Przydzial prz ON prz.Id = wp.Przydzial_Id
                    LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia poz ON poz.Id = prz.PozycjaZlecenia_Id
                    WHERE WMS_PodPrzydzial_Id = @id
                    UNION
                    SELECT 
	                    2 AS WMS_RodzajObiektu
	                    ,epz.Id AS WMS_Id
	                    ,epz.Ilosc AS WMS_IloscPoczatkowa
	                    ,epz.Towar_Id AS WMS_TowarId
	                    ,poz.KodDostawy AS WMS_KodDostawy
	                    ,epz.DataUtworzenia AS WMS_DataUtworzenia
						,epz.NumerPelny AS WMS_PochodzenieNazwa
	  
	                    ,epz.[WMS_IloscPozostala]
	                    ,epz.[WMS_Status]
	                    ,epz.[WMS_DataStatusu]
	                    ,epz.[WMS_PodPrzydzial_Id]
	                    ,epz.[WMS_Magazyn_Id]
	                    ,epz.[WMS_LokalizacjaWMS_Id]

                        ,epz.[WMS_StatusEx] 
                        ,epz.[WMS_NrOryginalu] 
                        ,epz.[WMS_Opakowanie_Id] 
                        ,epz.[WMS_IloscOpakowania] 
                        ,epz.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_EtykietaPozycjiZlecenia epz
                    LEFT OUTER JOIN _produkcjaGT_PozycjaZlecenia poz ON poz.Id = epz.PozycjaZlecenia_Id
                    WHERE WMS_PodPrzydzial_Id = @id
                    UNION
                    SELECT 
	                    3 AS WMS_RodzajObiektu
	                    ,nak.Id AS WMS_Id
	                    ,nak.Ilosc AS WMS_IloscPoczatkowa
	                    ,nak.Id_tw AS WMS_TowarId
	                    ,nak.KodDostawy AS WMS_KodDostawy
	                    ,nak.DataUtworzenia AS WMS_DataUtworzenia
						,'Naklejka' AS WMS_PochodzenieNazwa
	  
	                    ,nak.[WMS_IloscPozostala]
	                    ,nak.[WMS_Status]
	                    ,nak.[WMS_DataStatusu]
	                    ,nak.[WMS_PodPrzydzial_Id]
	                    ,nak.[WMS_Magazyn_Id]
	                    ,nak.[WMS_LokalizacjaWMS_Id]

                        ,nak.[WMS_StatusEx] 
                        ,nak.[WMS_NrOryginalu] 
                        ,nak.[WMS_Opakowanie_Id] 
                        ,nak.[WMS_IloscOpakowania] 
                        ,nak.[WMS_SposobPakowania_Id]
                    FROM _produkcjaGT_Naklejka nak
                    WHERE WMS_PodPrzydzial_Id = @id
                    UNION
                    SELECT 
	                    4 AS WMS_RodzajObiektu
	                    ,pal.Id AS WMS_Id
	                    ,pal.Ilosc AS WMS_IloscPoczatkowa
	                    ,pal.Id_tw AS WMS_TowarId
	                    ,pal.KodDostawy AS WMS_KodDostawy
	                    ,pal.DataUtworzenia AS WMS_DataUtworzenia
						,pal.NumerPelny AS WMS_PochodzenieNazwa
	  
	                    ,pal.[WMS_IloscPozostala]
	                    ,pal.[WMS_Status]
	                    ,pal.[WMS_DataStatusu]
	                    ,pal.[WMS_PodPrzydzial_Id]
	                    ,pal.[WMS_Magazyn_Id]
	                    ,pal.[WMS_LokalizacjaWMS_Id]

                        ,pal.[WMS_StatusEx] 
                        ,pal.[WMS_NrOryginalu] 
                        ,pal.Id_opak AS WMS_Opakowanie_Id
                        ,pal.IloscOpakowania AS WMS_IloscOpakowania
                        ,pal.SposobPakowania_Id AS WMS_SposobPakowania_Id
                    FROM _produkcjaGT_Paleta pal
                    WHERE WMS_PodPrzydzial_Id = @id", new SqlParameter[] { new SqlParameter("@id", idPrzydzialu) }))
                {
                    // A null table gives false with a null array. An empty table gives true with
                    // an empty array.
                    if (tbl != null)
                    {
                        // Collects every record saved on the sub-allocation, active or not.
                        List<WMS> _encje = new List<WMS>();
                        // One record per row. Callers that need only active items must filter on
                        // WMS_Status and WMS_IloscPozostala themselves.
                        foreach (DataRow dr in tbl.Rows)
                        {
                            // Shared mapping. Records of any status come out with the same fields
                            // as active ones.
                            WMS encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // All records share the caller's buffer.
                            encja.Buffor = buffor;
                            // Adds in server order.
                            _encje.Add(encja);
                        }
                        // Converted after the loop, so no partial array escapes.
                        encje = _encje.ToArray();
                        // True also when nothing was ever saved on the sub-allocation.
                        return true;
                    }
                    else
                    {
                        // Null output when no table came back.
                        encje = null;
                        // Signals the failed query.
                        return false;
                    }
                }
            }
            catch
            {
                // Any exception gives a null output.
                encje = null;
                // Same result as a null table.
                return false;
            }
        }
        /// <summary> 
        /// Wczytanie stanów magazynowych WMS w podziale na towary
        /// </summary> 
        /// <param name="stany">wczytane stany (null jeśli nie udało się wczytać)</param> 
        /// <returns>true jeśli operacja udana</returns>
        public static bool Wczytaj_WszystkieAktywneStanyMagazynowe(out Dictionary<int, decimal> stany,
            BazaProdukcji bazaProdukcji,
            IBazaERP bazaMagazyn,
            IBazaERP bazaKadry,
            int[] magIds,
            _Buffor buffor)
        {
            // Sums the remaining quantity per product over all active records. Null magIds means
            // every warehouse. An empty set gives an empty dictionary without querying. The
            // subquery uses UNION ALL so that two records with the same product and quantity are
            // both counted. For example, two pallets of 5 give 10, not 5. GROUP BY gives one row
            // per product, which is why each key is added only once.
            try
            {
                // Null means no warehouse filter, so the sums cover every warehouse, including
                // items with a null warehouse.
                if (magIds == null)
                {
                    // Each branch returns only the product id and remaining quantity, so the union
                    // is far narrower than in the record loaders. The outer query groups by
                    // product. With two active pallets of product 42 holding 5 and 3 and a label
                    // of 42 holding 2, the row for 42 shows 10.
                    using (DataTable tbl = bazaProdukcji.Baza.Zapytanie(@"                    
                    SELECT T.WMS_TowarId, SUM(T.WMS_IloscPozostala) As Stan
                    FROM
                    (
                    SELECT 
	                    wp.Id_tw AS WMS_TowarId	  
	                    ,wp.[WMS_IloscPozostala]
                    FROM _produkcjaGT_Produkcja wp
                    WHERE ISNULL(wp.WMS_Status, 0) = 1 AND ISNULL(wp.[WMS_IloscPozostala], 0) > 0
                    UNION ALL
                    SELECT 
	                    epz.Towar_Id AS WMS_TowarId
	                    ,epz.[WMS_IloscPozostala]
                    FROM _produkcjaGT_EtykietaPozycjiZlecenia epz
                    WHERE ISNULL(epz.WMS_Status, 0) = 1 AND ISNULL(epz.[WMS_IloscPozostala], 0) > 0
                    UNION ALL
                    SELECT 	
	                    nak.Id_tw AS WMS_TowarId	  
	                    ,nak.[WMS_IloscPozostala]
                    FROM _produkcjaGT_Naklejka nak
                    WHERE ISNULL(nak.WMS_Status, 0) = 1 AND ISNULL(nak.[WMS_IloscPozostala], 0) > 0
                    UNION ALL
                    SELECT 	
	                    pal.Id_tw AS WMS_TowarId  
	                    ,pal.[WMS_IloscPozostala]
                    FROM _produkcjaGT_Paleta pal
                    WHERE ISNULL(pal.WMS_Status, 0) = 1 AND ISNULL(pal.[WMS_IloscPozostala], 0) > 0
                    ) T
                    GROUP BY WMS_TowarId", null))
                    {
                        // Only a non-null table is read. The rows are already grouped, so the loop
                        // below only copies them.
                        if (tbl != null)
                        {
                            // Column 0 is the product id and column 1 is the summed stock.
                            stany = new Dictionary<int, decimal>();
                            // Keys come from column 0 and values from column 1. Dictionary.Add
                            // throws on a repeated key, and the catch would turn that into false
                            // with a null dictionary.
                            foreach (DataRow dr in tbl.Rows)
                                stany.Add(dr[0].NaInt(), dr[1].NaDecimal());

                            // True also when no active stock exists at all, with an empty
                            // dictionary.
                            return true;
                        }
                        else
                        {
                            // Null output when the query returned no table.
                            stany = null;
                            // Signals the failed query.
                            return false;
                        }
                    }
                }
                else if (!magIds.Any())
                {
                    // An empty set would leave the IN list empty, so the method returns an empty
                    // dictionary and true right away.
                    stany = new Dictionary<int, decimal>();
                    // Returned before any query, so an empty warehouse set costs no database call.
                    // A non-empty set falls through to the IN-list query below.
                    return true;
                }
                // The warehouse ids go into each IN list as decimal text joined with ", ", the
                // same way as in Wczytaj_WszystkieAktywneTwMag.
                using (DataTable tbl = bazaProdukcji.Baza.Zapytanie(@"                    
                    SELECT T.WMS_TowarId, SUM(T.WMS_IloscPozostala) As Stan
                    FROM
                    (
                    SELECT 
	                    wp.Id_tw AS WMS_TowarId	  
	                    ,wp.[WMS_IloscPozostala]
                    FROM _produkcjaGT_Produkcja wp
                    WHERE ISNULL(wp.WMS_Status, 0) = 1 AND ISNULL(wp.[WMS_IloscPozostala], 0) > 0
                          AND wp.[WMS_Magazyn_Id] IN (" + string.Join(", ", magIds.Select(x => x.ToString()).ToArray()) + @")
                    UNION ALL
                    SELECT 
	                    epz.Towar_Id AS WMS_TowarId
	                    ,epz.[WMS_IloscPozostala]
                    FROM _produkcjaGT_EtykietaPozycjiZlecenia epz
                    WHERE ISNULL(epz.WMS_Status, 0) = 1 AND ISNULL(epz.[WMS_IloscPozostala], 0) > 0
                          AND epz.[WMS_Magazyn_Id] IN (" + string.Join(", ", magIds.Select(x => x.ToString()).ToArray()) + @")
                    UNION ALL
                    SELECT 	
	                    nak.Id_tw AS WMS_TowarId	  
	                    ,nak.[WMS_IloscPozostala]
                    FROM _produkcjaGT_Naklejka nak
                    WHERE ISNULL(nak.WMS_Status, 0) = 1 AND ISNULL(nak.[WMS_IloscPozostala], 0) > 0
                          AND nak.[WMS_Magazyn_Id] IN (" + string.Join(", ", magIds.Select(x => x.ToString()).ToArray()) + @")
                    UNION ALL
                    SELECT 	
	                    pal.Id_tw AS WMS_TowarId  
	                    ,pal.[WMS_IloscPozostala]
                    FROM _produkcjaGT_Paleta pal
                    WHERE ISNULL(pal.WMS_Status, 0) = 1 AND ISNULL(pal.[WMS_IloscPozostala], 0) > 0
                          AND pal.[WMS_Magazyn_Id] IN (" + string.Join(", ", magIds.Select(x => x.ToString()).ToArray()) + @")
                    ) T
                    GROUP BY WMS_TowarId", null))
                {
                    // A null table gives false with a null dictionary. An empty table gives true
                    // with an empty dictionary.
                    if (tbl != null)
                    {
                        // A fresh dictionary per call. Products with no active stock in the given
                        // warehouses have no key, rather than a key with 0.
                        stany = new Dictionary<int, decimal>();
                        // One entry per grouped product. The sum covers only rows in the listed
                        // warehouses.
                        foreach (DataRow dr in tbl.Rows)
                            stany.Add(dr[0].NaInt(), dr[1].NaDecimal());

                        // True even when the listed warehouses hold no active stock.
                        return true;
                    }
                    else
                    {
                        // Null output when the IN-list query returned no table.
                        stany = null;
                        // Signals the failed query.
                        return false;
                    }
                }
            }
            catch
            {
                // Any exception from either query or from building the dictionary ends here with a
                // null output.
                stany = null;
                // Same result as a null table.
                return false;
            }
        }
        #endregion
        #region zapisywanie rekordu

        /// <summary> 
        /// Zapisuje dane WMSowe do obiektu wyrobu.
        /// </summary> 
        /// <returns>true jeśli operacja udana</returns>
        public bool ZapiszTylkoDaneWMS(BazaProdukcji _bazaProdukcji = null)
        {
            // Copies the editable WMS fields back to the source object of this record's kind, then
            // lets that object save them. Reading the source property here may load it from the
            // buffer or the database. The remaining quantity, the initial quantity and the product
            // are not copied. The method returns false when the kind is none of the four or when
            // the source cannot be loaded.
            if (WMS_RodzajObiektu == RodzajObiektuWMS.WynikProdukcji && WMS_WynikProdukcji != null)
            {
                // Status and its date are taken as they stand on this record. A caller changes
                // them here first and then calls this method. The source object is read through
                // the property, which loads it once and then reuses the cached instance for every
                // following line.
                WMS_WynikProdukcji.WMS_Status = WMS_Status;
                // The nullable date is copied as is, so a null date on the record becomes a null
                // date on the source.
                WMS_WynikProdukcji.WMS_DataStatusu = WMS_DataStatusu;
                // Object properties are assigned for the sub-allocation, warehouse and location.
                // If they are not cached yet, reading them here triggers a lookup by id.
                WMS_WynikProdukcji.WMS_PodPrzydzial = WMS_PodPrzydzial;
                // When WMS_Magazyn_Id is 0, the getter returns null and the source receives null.
                WMS_WynikProdukcji.WMS_Magazyn = WMS_Magazyn;
                // A location id of 0 hands null to the source object, and a failed lookup does the
                // same.
                WMS_WynikProdukcji.WMS_LokalizacjaWMS = WMS_LokalizacjaWMS;
                // The extended status is an enum cast, so its value is copied unchanged.
                WMS_WynikProdukcji.WMS_StatusEx = WMS_StatusEx;
                // The original number is copied even when it is null.
                WMS_WynikProdukcji.WMS_NrOryginalu = WMS_NrOryginalu;
                // Packaging and packing method are passed by id, so no lookup is made for them.
                WMS_WynikProdukcji.WMS_Opakowanie_Id = WMS_Opakowanie_Id;
                // The packaging quantity travels as a decimal.
                WMS_WynikProdukcji.WMS_IloscOpakowania = WMS_IloscOpakowania;
                // Copied by id, so WMS_SposobPakowania is never read here.
                WMS_WynikProdukcji.WMS_SposobPakowania_Id = WMS_SposobPakowania_Id;

                // The target database is optional and is passed through unchanged. What null means
                // here is decided by the source object.
                return WMS_WynikProdukcji.ZapiszTylkoDaneWMS(_bazaProdukcji);
            }
            else if (WMS_RodzajObiektu == RodzajObiektuWMS.EtykietaPozycji && WMS_EtykietaPozycji != null)
            {
                // Same fields in the same order as the production result branch. It is reached
                // only when the kind is EtykietaPozycji and the label has loaded.
                WMS_EtykietaPozycji.WMS_Status = WMS_Status;
                // The status date moves with the status, so both always reach the label together.
                WMS_EtykietaPozycji.WMS_DataStatusu = WMS_DataStatusu;
                // Reading WMS_PodPrzydzial may load the allocation through the buffer or the
                // database before it is handed to the label.
                WMS_EtykietaPozycji.WMS_PodPrzydzial = WMS_PodPrzydzial;
                // The warehouse object goes to the label as loaded. A 0 id gives null.
                WMS_EtykietaPozycji.WMS_Magazyn = WMS_Magazyn;
                // Passes the location object. A 0 id hands null to the label.
                WMS_EtykietaPozycji.WMS_LokalizacjaWMS = WMS_LokalizacjaWMS;
                // The extended status is copied unchanged.
                WMS_EtykietaPozycji.WMS_StatusEx = WMS_StatusEx;
                // The original number is copied as stored, null included.
                WMS_EtykietaPozycji.WMS_NrOryginalu = WMS_NrOryginalu;
                // Passes the packaging by id, with no lookup.
                WMS_EtykietaPozycji.WMS_Opakowanie_Id = WMS_Opakowanie_Id;
                // The packaging quantity is copied as is.
                WMS_EtykietaPozycji.WMS_IloscOpakowania = WMS_IloscOpakowania;
                // The packing method is passed by id only.
                WMS_EtykietaPozycji.WMS_SposobPakowania_Id = WMS_SposobPakowania_Id;

                // Returns the label's own save result unchanged. False can therefore come either
                // from a missing label or from the label's save.
                return WMS_EtykietaPozycji.ZapiszTylkoDaneWMS(_bazaProdukcji);
            }
            else if (WMS_RodzajObiektu == RodzajObiektuWMS.NaklejkaProsta && WMS_NaklejkaProsta != null)
            {
                // The sticker branch runs only for kind NaklejkaProsta with a loaded sticker. The
                // && short-circuits, so other kinds never trigger a sticker load.
                WMS_NaklejkaProsta.WMS_Status = WMS_Status;
                // The status date is copied together with the status.
                WMS_NaklejkaProsta.WMS_DataStatusu = WMS_DataStatusu;
                // The sub-allocation object may be loaded here on first access.
                WMS_NaklejkaProsta.WMS_PodPrzydzial = WMS_PodPrzydzial;
                // A 0 warehouse id hands null to the sticker.
                WMS_NaklejkaProsta.WMS_Magazyn = WMS_Magazyn;
                // Passes the location object as loaded, or null for id 0.
                WMS_NaklejkaProsta.WMS_LokalizacjaWMS = WMS_LokalizacjaWMS;
                // The extended status is copied unchanged.
                WMS_NaklejkaProsta.WMS_StatusEx = WMS_StatusEx;
                // The original number is copied as stored.
                WMS_NaklejkaProsta.WMS_NrOryginalu = WMS_NrOryginalu;
                // The packaging is copied by id.
                WMS_NaklejkaProsta.WMS_Opakowanie_Id = WMS_Opakowanie_Id;
                // The packaging quantity is copied as is.
                WMS_NaklejkaProsta.WMS_IloscOpakowania = WMS_IloscOpakowania;
                // The packing method is copied by id.
                WMS_NaklejkaProsta.WMS_SposobPakowania_Id = WMS_SposobPakowania_Id;

                // The result is the sticker's own save result.
                return WMS_NaklejkaProsta.ZapiszTylkoDaneWMS(_bazaProdukcji);
            }
            else if (WMS_RodzajObiektu == RodzajObiektuWMS.Paleta && WMS_Paleta != null)
            {
                // The pallet branch is reached only for kind Paleta when the pallet loads. Pallet
                // rows filled the packaging fields from the pallet's own columns, so unchanged
                // values are written back as they were read.
                WMS_Paleta.WMS_Status = WMS_Status;
                // The status date is copied together with the status.
                WMS_Paleta.WMS_DataStatusu = WMS_DataStatusu;
                // Reading the sub-allocation may trigger its lookup before the assignment.
                WMS_Paleta.WMS_PodPrzydzial = WMS_PodPrzydzial;
                // A warehouse id of 0 passes null to the pallet.
                WMS_Paleta.WMS_Magazyn = WMS_Magazyn;
                // Passes the location object, or null for id 0.
                WMS_Paleta.WMS_LokalizacjaWMS = WMS_LokalizacjaWMS;
                // The extended status is copied unchanged.
                WMS_Paleta.WMS_StatusEx = WMS_StatusEx;
                // The original number is copied even when null.
                WMS_Paleta.WMS_NrOryginalu = WMS_NrOryginalu;
                // The packaging is copied by id, without reading WMS_Opakowanie.
                WMS_Paleta.WMS_Opakowanie_Id = WMS_Opakowanie_Id;
                // The packaging quantity is copied as is.
                WMS_Paleta.WMS_IloscOpakowania = WMS_IloscOpakowania;
                // The packing method is copied by id.
                WMS_Paleta.WMS_SposobPakowania_Id = WMS_SposobPakowania_Id;

                // Returns whatever the pallet's own save reports.
                return WMS_Paleta.ZapiszTylkoDaneWMS(_bazaProdukcji);
            }
            else
                return false;
        }

        #endregion
    }
}

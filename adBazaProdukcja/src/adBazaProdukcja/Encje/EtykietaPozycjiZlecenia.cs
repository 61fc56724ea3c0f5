/*
 * Maps one row of the _produkcjaGT_EtykietaPozycjiZlecenia table to an in-memory label object and
 * back. Static loaders run a SELECT, turn each row into an object through EncjaZRow and then
 * attach the caller's _Buffor. Zapisz inserts the row when Id is 0 and otherwise rewrites it
 * whole, while the ZapiszTylko methods rewrite only one group of columns. Each related record is
 * held as an id plus a lazily filled object: the getter returns null for id 0 and otherwise reads
 * from the Buffor when one is set or from the database, and the setter keeps the id and the object
 * in step. The save and load methods catch every exception and report it as false.
 */
using adBaza;
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using System.Xml.XPath;



namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// Label of a production-order line. The integer ids are what gets persisted; the private
    /// object fields next to them are caches that the getters fill from those ids on first use and
    /// keep for the object's lifetime.
    /// </summary>
    public class EtykietaPozycjiZlecenia : ILokalizowany
    {
        // zmienne na rzeczy zalezne od lokalizacji
        private IBazaERP bazaMagazyn;
        /// <summary>
        /// Like bazaMagazyn, it is only stored and forwarded to the static Wczytaj loaders of
        /// related entities. Unlike bazaMagazyn, it is never queried directly in this class;
        /// bazaMagazyn is also used for its Towary, Dokumenty and Magazyny repositories.
        /// </summary>
        private IBazaERP bazaKadry;






        /// <summary>
        /// Konstruktor - jest wykorzystywany przy wszystkich tworzeniu nowego obiektu tej klasy. Zawiera w sobie wszystkie kluczowe parametery jakie musza mu przyjsc.
        /// </summary>
        /// <param name="_bazaProdukcji"></param>
        /// <param name="_bazaMagazyn"></param>
        /// <param name="_bazaKadry"></param>
        public EtykietaPozycjiZlecenia(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            // Inicjalizacja buffora
            Buffor = _buffor;

            // Zapisane skladowych obiektow
            bazaProdukcji = _bazaProdukcji;
            // The two ERP databases are kept for the lazy getters, which need them whenever Buffor
            // is null and a related object has not been cached yet.
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }





        /// <summary>
        /// When set, every lazy getter asks this buffer for related objects by id instead of
        /// querying a database. EncjaZRow never sets it, so each loader assigns it after building
        /// the object; an object built without one loads its relations straight from the databases.
        /// </summary>
        [IgnorujKolumne]
        public _Buffor Buffor { get; set; }

        /// <summary>
        /// Obiekt bazy asocjacji obiektow wszystkich tabel modulu Produkcji.
        /// </summary>
        [IgnorujKolumne]
        public BazaProdukcji bazaProdukcji { get; private set; }

        
        /// <summary>
        /// Id obiektu bazy.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Private setter: the only ways to change this id are the PozycjaZlecenia setter and
        /// EncjaZRow's initializer, so the id and the cached object cannot drift apart through this
        /// property.
        /// </summary>
        public int PozycjaZlecenia_Id { get; private set; }

        /// <summary>
        /// Pobranie obiektu PozycjaZlecenia przypietego do pola PozycjaZlecenia_Id (w razie potrzeby wczytuje go z bazy).<br/>
        /// Modyfikacja wartości (pole set) powoduje zmianę pola PozycjaZlecenia_Id wg do Id z PozycjaZlecenia z set.
        /// </summary>
        public virtual PozycjaZlecenia PozycjaZlecenia
        {
            // Lazy load. For example, with PozycjaZlecenia_Id 12, no cached object and no Buffor,
            // the first read calls PozycjaZlecenia.Wczytaj for id 12 and caches the result, and
            // later reads return the cache without a query.
            get
            {
                // An id of 0 means no related row, and it wins over any cache; the setter always
                // zeroes the id when it clears the cache, so this check cannot hide a live object.
                if (PozycjaZlecenia_Id == 0)
                    return null;
                
                // Without braces the else pairs with the Buffor test, so a cached object skips
                // both branches. If the load yields null, the field stays null and the next read
                // tries again.
                if (pozycjaZlecenia == null)
                    if (Buffor == null)
                        PozycjaZlecenia.Wczytaj(out pozycjaZlecenia, bazaProdukcji, bazaMagazyn, bazaKadry, PozycjaZlecenia_Id, false);
                    else
                        pozycjaZlecenia = Buffor.GetPozycjaZlecenia(PozycjaZlecenia_Id);

                // Whatever the loader put into the out field is returned, including null when the
                // row could not be found.
                return pozycjaZlecenia;
            }
            // Assigning an object sets the cache and the id together. Assigning null zeroes the
            // id, so the next read returns null without touching the database.
            set
            {
                pozycjaZlecenia = value;
                // The id is taken from the object itself, so an object that is not yet saved (Id
                // 0) makes the association read as empty.
                PozycjaZlecenia_Id = value == null ? 0 : value.Id;
            }
        }
        //przechowuje zmienne polowy asocjacji
        private PozycjaZlecenia pozycjaZlecenia;
        
        /// <summary>
        /// Pole encji w bazie.<br/>
        /// </summary>
        public string NumerPelny { get; set; }
        
        /// <summary>
        /// Public setter: writing Towar_Id directly does not touch the cached towarGT, so TowarGT
        /// still returns the object cached before the change. Zapisz writes this raw id, so 0 is
        /// stored as 0 rather than NULL.
        /// </summary>
        public int Towar_Id { get; set; }

        /// <summary>
        /// The product comes from the warehouse ERP database's Towary repository, not from the
        /// production tables. The same code pattern is used for WMS_Opakowanie.
        /// </summary>
        public tordeTo.Encje.ITowarERP TowarGT
        {
            get
            {
                // Here the cache is tested before the id, the reverse of PozycjaZlecenia. An
                // object assigned through the setter is returned even when its Id is 0.
                if(towarGT == null)
                {
                    if(Towar_Id != 0)
                    {
                        if (Buffor == null)
                        {
                            string komunikat;
                            // The message text from PobierzTowar is discarded; a failed lookup
                            // shows up only as a null result, which is retried on the next read.
                            bazaMagazyn.Towary.PobierzTowar(out towarGT, out komunikat, Towar_Id);
                        }
                        else
                            towarGT = Buffor.GetTowarGT(Towar_Id);

                        return towarGT;
                    }
                    else
                    { return null; }
                }
                else
                { return towarGT; }
            }
            set
            {
                towarGT = value;
                // A null product stores 0 in Towar_Id, which the getter treats as no product.
                Towar_Id = value == null ? 0 : value.Id;
            }
        }
        //przechowuje zmienne polowy asocjacji
        private tordeTo.Encje.ITowarERP towarGT;

        /// <summary>
        /// Pole encji w bazie.<br/>
        /// </summary>
        public decimal Ilosc { get; set; }
        
        /// <summary>
        /// DataUtworzenia is exposed again as WMS_DataUtworzenia, and
        /// Wczytaj_WgDatyUtworzeniaIDruku filters on it with a lower bound that includes the bound
        /// itself.
        /// </summary>
        public DateTime DataUtworzenia { get; set; }

        /// <summary>
        /// Changed only through the Pracownik setter or EncjaZRow. Zapisz writes it as NULL
        /// whenever the Pracownik getter returns null.
        /// </summary>
        public int Pracownik_Id { get; private set; }
        
        /// <summary>
        /// Pobranie obiektu Pracownik przypietego do pola Pracownik_Id (w razie potrzeby wczytuje go z bazy).<br/>
        /// Modyfikacja wartości (pole set) powoduje zmianę pola Pracownik_Id wg do Id z Pracownik z set.
        /// </summary>
        public Pracownik Pracownik
        {
            get
            {
                // Same lazy pattern as PozycjaZlecenia: a zero id returns null before the cache or
                // any source is consulted.
                if (Pracownik_Id == 0)
                    return null;

                // With no cache, the worker comes either from the Buffor or from Pracownik.Wczytaj
                // against the production database, with cascade loading off.
                if (pracownik == null)
                    if (Buffor == null)
                        Pracownik.Wczytaj(out pracownik, bazaProdukcji, bazaMagazyn, bazaKadry, Pracownik_Id, false);
                    else
                        pracownik = Buffor.GetPracownik(Pracownik_Id);

                return pracownik;
            }
            set
            {
                pracownik = value;
                Pracownik_Id = value == null ? 0 : value.Id;
            }
        }
        //przechowuje zmienne polowy asocjacji
        private Pracownik pracownik;

        /// <summary>
        /// The workstation id follows the same id-plus-cache rule; only its setter and EncjaZRow
        /// can change it.
        /// </summary>
        public int StanowiskoPracownika_Id { get; private set; }
        
        /// <summary>
        /// Pobranie obiektu Stanowisko przypietego do pola StanowiskoPracownika_Id (w razie potrzeby wczytuje go z bazy).<br/>
        /// Modyfikacja wartości (pole set) powoduje zmianę pola StanowiskoPracownika_Id wg do Id z Stanowisko z set.
        /// </summary>
        public Stanowisko StanowiskoPracownika
        {
            get
            {
                // A zero id means no workstation and short-circuits the load.
                if (StanowiskoPracownika_Id == 0)
                    return null;

                // The else binds to the Buffor test, so a cached workstation is returned without
                // touching the buffer or the database.
                if (stanowiskoPracownika == null)
                    if (Buffor == null)
                        Stanowisko.Wczytaj(out stanowiskoPracownika, bazaProdukcji, bazaMagazyn, bazaKadry, StanowiskoPracownika_Id, false);
                    else
                        stanowiskoPracownika = Buffor.GetStanowisko(StanowiskoPracownika_Id);

                return stanowiskoPracownika;
            }
            set
            {
                stanowiskoPracownika = value;
                StanowiskoPracownika_Id = value == null ? 0 : value.Id;
            }
        }
        //przechowuje zmienne polowy asocjacji
        private Stanowisko stanowiskoPracownika;

        /// <summary>
        /// Stored as an int. ZapiszTylkoStatus can persist this column alone, without rewriting the
        /// rest of the row.
        /// </summary>
        public StatusEtykietaPozycjiZlecenia Status { get; set; }
        
        /// <summary>
        /// Cel holds the target ERP document id. DokumentCel loads only for values above 0, so a
        /// negative value reads as no document, and Zapisz writes the raw number.
        /// </summary>
        public int Cel { get; set; }

        public tordeTo.Encje.IDokumentERP DokumentCel
        {
            get
            {
                // The cache is tested first, so a document assigned through the setter is returned
                // whatever Cel holds.
                if(dokumentCel == null)
                {
                    // Only a positive id triggers a lookup; 0 and negative values return null.
                    if(Cel > 0)
                    {
                        if(Buffor == null)
                        {
                            string komunikat;
                            // The document comes from the warehouse ERP database's Dokumenty
                            // repository; its message text is dropped.
                            bazaMagazyn.Dokumenty.PobierzDokument(out dokumentCel, out komunikat, Cel);
                        }
                        else
                            dokumentCel = Buffor.GetDokumentGT(Cel);

                        return dokumentCel;
                    }
                    else
                    { return null; }
                }
                else
                { return dokumentCel; }
            }
            set
            {
                dokumentCel = value;
                // The setter also copies the document's number into the backing field of
                // NrPelnyCel, storing an empty string when the document is null.
                nrPelnyCel = value == null ? "" : value.NrPelny;
            }
        }
        /// <summary>
        /// Filled by the DokumentCel getter or setter. The NrPelnyCel getter reads it to fill an
        /// empty number.
        /// </summary>
        private tordeTo.Encje.IDokumentERP dokumentCel;
        
        /// <summary>
        /// Pole encji w bazie.<br/>
        /// </summary>
        public string NrPelnyCel 
        { 
            // If the stored target number is empty but a target document object is held, the
            // number is copied from that document. For a label that is already saved, Zapisz runs
            // at that point when the number is not empty, so a plain read can write to the database. A null stored value never
            // matches "", so it is returned unchanged.
            get
            {
                // Zapisz itself reads NrPelnyCel while building its parameters. By that time
                // nrPelnyCel already holds a non-empty number, so the condition is false and the
                // save does not call itself again.
                if(nrPelnyCel == "" && dokumentCel != null)
                {
                    nrPelnyCel = dokumentCel.NrPelny;
                    // The result of Zapisz is ignored: if the save fails, the copied number still
                    // stays in memory and is not retried, because the field is no longer empty.
                    if (Id != 0 && nrPelnyCel != "")
                        Zapisz();
                }

                return nrPelnyCel;
            }
            set
            {
                nrPelnyCel = value;
            }
        }
        /// <summary>
        /// A new object starts with null here, which the getter leaves unchanged; EncjaZRow sets it
        /// from the row's NrPelnyCel column.
        /// </summary>
        private string nrPelnyCel;

        /// <summary>
        /// Stored in a NOT NULL datetime column, so it is always written as a value; only
        /// DataWydruku and WMS_DataStatusu can become NULL.
        /// </summary>
        public DateTime DataSprawdzenia { get; set; }

        /// <summary>
        /// The checking user's id is changed only through Sprawdzajacy or EncjaZRow, and Zapisz
        /// writes NULL when the getter returns null.
        /// </summary>
        public int Sprawdzajacy_Id { get; private set; }
        
        /// <summary>
        /// Pobranie obiektu Uzytkownik przypietego do pola Sprawdzajacy_Id (w razie potrzeby wczytuje go z bazy).<br/>
        /// Modyfikacja wartości (pole set) powoduje zmianę pola Sprawdzajacy_Id wg do Id z Uzytkownik z set.
        /// </summary>
        public virtual Uzytkownik Sprawdzajacy
        {
            get
            {
                // Zero means no checking user; no lookup is made.
                if (Sprawdzajacy_Id == 0)
                    return null;

                // The user is loaded through Uzytkownik.Wczytaj when there is no buffer. The same
                // loader serves Cofajacy and OperatorWozka.
                if (sprawdzajacy == null)
                    if (Buffor == null)
                        Uzytkownik.Wczytaj(out sprawdzajacy, bazaProdukcji, bazaMagazyn, bazaKadry, Sprawdzajacy_Id, false);
                    else
                        sprawdzajacy = Buffor.GetUzytkownik(Sprawdzajacy_Id);

                return sprawdzajacy;
            }
            set
            {
                sprawdzajacy = value;
                Sprawdzajacy_Id = value == null ? 0 : value.Id;
            }
        }
        //przechowuje zmienne polowy asocjacji
        private Uzytkownik sprawdzajacy;

        /// <summary>
        /// Like the other plain dates, this one goes to the database exactly as held.
        /// </summary>
        public DateTime DataCofniecia { get; set; }
        
        /// <summary>
        /// Written through NaString in every save, so the text of the rollback note is persisted as
        /// that helper converts it.
        /// </summary>
        public string NotatkaCofniecia { get; set; }

        /// <summary>
        /// The id of the user who rolled the label back follows the same private-setter rule as the
        /// other association ids.
        /// </summary>
        public int Cofajacy_Id { get; private set; }
        
        /// <summary>
        /// Pobranie obiektu Uzytkownik przypietego do pola Cofajacy_Id (w razie potrzeby wczytuje go z bazy).<br/>
        /// Modyfikacja wartości (pole set) powoduje zmianę pola Cofajacy_Id wg do Id z Uzytkownik z set.
        /// </summary>
        public virtual Uzytkownik Cofajacy
        {
            get
            {
                // Zero id returns null before the cache is checked.
                if (Cofajacy_Id == 0)
                    return null;

                // The user is cached after the first successful load, from the Buffor when present
                // and otherwise from the database.
                if (cofajacy == null)
                    if (Buffor == null)
                        Uzytkownik.Wczytaj(out cofajacy, bazaProdukcji, bazaMagazyn, bazaKadry, Cofajacy_Id, false);
                    else
                        cofajacy = Buffor.GetUzytkownik(Cofajacy_Id);

                return cofajacy;
            }
            set
            {
                cofajacy = value;
                Cofajacy_Id = value == null ? 0 : value.Id;
            }
        }
        //przechowuje zmienne polowy asocjacji
        private Uzytkownik cofajacy;
        
        /// <summary>
        /// Plain date column, not nullable, written as held by both Zapisz branches.
        /// </summary>
        public DateTime DataPoniesienia { get; set; }
        
        public DateTime DataOdlozenia { get; set; }
        
        /// <summary>
        /// A bare warehouse id with no object property of its own; Zapisz writes it raw, so 0 is
        /// stored as 0.
        /// </summary>
        public int MagazynZrodlowy_Id { get; set; }

        /// <summary>
        /// The forklift operator's id, changed only through OperatorWozka or EncjaZRow.
        /// </summary>
        public int OperatorWozka_Id { get; private set; }
        
        /// <summary>
        /// Pobranie obiektu Uzytkownik przypietego do pola OperatorWozka_Id (w razie potrzeby wczytuje go z bazy).<br/>
        /// Modyfikacja wartości (pole set) powoduje zmianę pola OperatorWozka_Id wg do Id z Uzytkownik z set.
        /// </summary>
        public virtual Uzytkownik OperatorWozka
        {
            get
            {
                // Zero id means no operator and skips every source.
                if (OperatorWozka_Id == 0)
                    return null;

                // The operator is loaded once and then served from operatorWozka.
                if (operatorWozka == null)
                    if (Buffor == null)
                        Uzytkownik.Wczytaj(out operatorWozka, bazaProdukcji, bazaMagazyn, bazaKadry, OperatorWozka_Id, false);
                    else
                        operatorWozka = Buffor.GetUzytkownik(OperatorWozka_Id);

                return operatorWozka;
            }
            set
            {
                operatorWozka = value;
                OperatorWozka_Id = value == null ? 0 : value.Id;
            }
        }
        //przechowuje zmienne polowy asocjacji
        private Uzytkownik operatorWozka;

        /// <summary>
        /// Public setter: writing DokumentMM_Id directly leaves dokumentMM and nrPelnyMM as they
        /// were, whereas the DokumentMM setter updates all three together.
        /// </summary>
        public int DokumentMM_Id { get; set; }

        public tordeTo.Encje.IDokumentERP DokumentMM
        {
            get
            {
                // Cache first, then id: a document assigned through the setter is returned without
                // a lookup.
                if (dokumentMM == null)
                {
                    // Any nonzero id, negative ones included, triggers a lookup, unlike the Cel
                    // test, which needs a value above 0.
                    if (DokumentMM_Id != 0)
                    {
                        if (Buffor == null)
                        {
                            string komunikat;
                            // The document comes from the warehouse ERP Dokumenty repository;
                            // failure leaves dokumentMM null, so the next read tries again.
                            bazaMagazyn.Dokumenty.PobierzDokument(out dokumentMM, out komunikat, DokumentMM_Id);
                        }
                        else
                            dokumentMM = Buffor.GetDokumentGT(DokumentMM_Id);

                        return dokumentMM;
                    }
                    else
                    { return null; }
                }
                else
                { return dokumentMM; }
            }
            set
            {
                dokumentMM = value;
                // The setter keeps the id, the cache and the stored number consistent. For
                // example, assigning a document with Id 40 sets DokumentMM_Id to 40 and nrPelnyMM
                // to that document's NrPelny.
                DokumentMM_Id = value == null ? 0 : value.Id;
                // Clearing the document also clears the number to an empty string, which lets the
                // getter refill it if a document is cached later.
                nrPelnyMM = value == null ? "" : value.NrPelny;
            }
        }
        private tordeTo.Encje.IDokumentERP dokumentMM;
        
        /// <summary>
        /// Pole encji w bazie.<br/>
        /// </summary>
        public string NrPelnyMM
        {
            get
            {
                // An empty stored number is filled from a cached document only; this getter never
                // loads the document itself, so the number stays empty until DokumentMM has been
                // read or set.
                if (nrPelnyMM == "" && dokumentMM != null)
                {
                    nrPelnyMM = dokumentMM.NrPelny;
                    // Only a saved label with a non-empty number triggers Zapisz, so a plain read
                    // can write the whole row; the save's result is ignored.
                    if (Id != 0 && nrPelnyMM != "")
                        Zapisz();
                }

                return nrPelnyMM;
            }
            set
            {
                nrPelnyMM = value;
            }
        }
        /// <summary>
        /// Null on a new object; a null value never equals "", so the getter returns it unchanged.
        /// </summary>
        private string nrPelnyMM;

        /// <summary>
        /// Stored as an int. The loaders select on this column: printed-since-date uses any nonzero
        /// value, and Wczytaj_WgDrukowania uses an exact value paired with a workstation.
        /// </summary>
        public FlagaDrukowaniaEtykiety FlagaDrukowania { get; set; }
        
        /// <summary>
        /// Nullable: a missing value is written as DBNull in every save that includes it.
        /// </summary>
        public DateTime? DataWydruku { get; set; }

        /// <summary>
        /// Changed only through StacjaRoboczaWydruku or EncjaZRow.
        /// ZapiszTylkoFlagaDrukowaniaIStacjaIlosc writes it through the getter, so that save can
        /// load the workstation.
        /// </summary>
        public int StacjaRoboczaWydruku_Id { get; private set; }
        
        /// <summary>
        /// Pobranie obiektu StacjaRobocza przypietego do pola StacjaRoboczaWydruku_Id (w razie potrzeby wczytuje go z bazy).<br/>
        /// Modyfikacja wartości (pole set) powoduje zmianę pola StacjaRoboczaWydruku_Id wg do Id z StacjaRobocza z set.
        /// </summary>
        public virtual StacjaRobocza StacjaRoboczaWydruku
        {
            get
            {
                // A zero id means no printing workstation.
                if (StacjaRoboczaWydruku_Id == 0)
                    return null;

                // The workstation comes from the Buffor or from StacjaRobocza.Wczytaj, and is then
                // cached.
                if (stacjaRoboczaWydruku == null)
                    if (Buffor == null)
                        StacjaRobocza.Wczytaj(out stacjaRoboczaWydruku, bazaProdukcji, bazaMagazyn, bazaKadry, StacjaRoboczaWydruku_Id, false);
                    else
                        stacjaRoboczaWydruku = Buffor.GetStacjaRobocza(StacjaRoboczaWydruku_Id);

                return stacjaRoboczaWydruku;
            }
            set
            {
                stacjaRoboczaWydruku = value;
                StacjaRoboczaWydruku_Id = value == null ? 0 : value.Id;
            }
        }
        //przechowuje zmienne polowy asocjacji
        private StacjaRobocza stacjaRoboczaWydruku;

        /// <summary>
        /// Both print quantities are saved through NaDecimal by Zapisz and by the print-only save.
        /// </summary>
        public decimal IloscNaWydruku { get; set; }

        public decimal IloscNaWydruku2 { get; set; }





        /// <summary>
        /// The WMS_ members from here down to WMS_PochodzenieNazwa are read-only views over
        /// existing fields, and they carry the same attribute as Buffor and bazaProdukcji.
        /// </summary>
        [IgnorujKolumne]
        public int WMS_IdObiektu
        {
            get { return Id; }
        }

        [IgnorujKolumne]
        public RodzajObiektuWMS WMS_RodzajObiektu
        {
            // Always the EtykietaPozycji kind, whatever the state of the label.
            get { return RodzajObiektuWMS.EtykietaPozycji; }
        }

        [IgnorujKolumne]
        public decimal WMS_IloscPoczatkowa
        {
            // The starting quantity is the label's own Ilosc, so both always hold the same value.
            get { return Ilosc; }
        }

        [IgnorujKolumne]
        public int WMS_TowarId
        {
            get { return Towar_Id; }
        }

        [IgnorujKolumne]
        public tordeTo.Encje.ITowarERP WMS_Towar
        {
            get { return TowarGT; }
        }

        [IgnorujKolumne]
        public string WMS_KodDostawy
        {
            // Always an empty string; a label carries no delivery code.
            get { return ""; }
        }

        [IgnorujKolumne]
        public DateTime WMS_DataUtworzenia
        {
            get { return DataUtworzenia; }
        }

        [IgnorujKolumne]
        public string WMS_PochodzenieNazwa
        {
            // The label's full number serves as the origin name.
            get { return NumerPelny; }
        }

        /// <summary>
        /// Pole encji w bazie.<br/>
        /// </summary>
        public decimal? WMS_IloscPozostala { get; set; }

        
        /// <summary>
        /// Pole encji w bazie.<br/>
        /// </summary>
        public StatusWMS WMS_Status { get; set; }
        
        /// <summary>
        /// Pole encji w bazie.<br/>
        /// </summary>
        public DateTime? WMS_DataStatusu { get; set; }


        /// <summary>
        /// Pole encji w bazie.<br/>
        /// </summary>
        public int WMS_PodPrzydzial_Id { get; set; }
        
        /// <summary>
        /// Pobranie obiektu PodPrzydzial przypietego do pola WMS_PodPrzydzial_Id (w razie potrzeby wczytuje go z bazy).<br/>
        /// Modyfikacja wartości (pole set) powoduje zmianę pola WMS_PodPrzydzial_Id wg do Id z Przydzial z set.
        /// </summary>
        public Przydział WMS_PodPrzydzial
        {
            // Lazy load of the sub-allocation, following the PozycjaZlecenia pattern.
            get
            {
                // Zero id returns null, and ZapiszTylkoDaneWMS writes such an id as DBNull.
                if (WMS_PodPrzydzial_Id == 0)
                    return null;

                // The object is loaded from Przydział.Wczytaj or the Buffor only while nothing is
                // cached.
                if (WMS_podPrzydzial == null)
                    if (Buffor == null)
                        Przydział.Wczytaj(out WMS_podPrzydzial, bazaProdukcji, bazaMagazyn, bazaKadry, WMS_PodPrzydzial_Id, false);
                    else
                        WMS_podPrzydzial = Buffor.GetPrzydzial(WMS_PodPrzydzial_Id);

                return WMS_podPrzydzial;
            }
            set
            {
                WMS_podPrzydzial = value;
                // WMS_PodPrzydzial_Id also has a public setter, so the id can change without this
                // cache changing.
                WMS_PodPrzydzial_Id = value == null ? 0 : value.Id;
            }
        }
        //przechowuje zmienne polowy asocjacji
        private Przydział WMS_podPrzydzial;



        /// <summary>
        /// Pole encji w bazie.<br/>
        /// </summary>
        public int WMS_Magazyn_Id { get; set; }
        
        /// <summary>
        /// The warehouse object comes from the warehouse ERP database's Magazyny repository, not
        /// from the production tables.
        /// </summary>
        public tordeTo.Encje.IMagazynERP WMS_Magazyn
        {
            get
            {
                // The id is checked before the cache, so an id of 0 hides any cached warehouse.
                if(WMS_Magazyn_Id == 0)
                {
                    return null;
                }
                else
                {
                    // Braces make the nesting explicit: the lookup runs only when nothing is
                    // cached, and the cached or just-loaded value falls through to one return.
                    if(WMS_magazyn == null)
                    {
                        if (Buffor == null)
                        {
                            string komunikat;
                            // PobierzMagazyn's message is discarded; a failed lookup returns null
                            // and is retried on the next read.
                            bazaMagazyn.Magazyny.PobierzMagazyn(out WMS_magazyn, out komunikat, WMS_Magazyn_Id);
                        }
                        else
                            WMS_magazyn = Buffor.GetMagazynGT(WMS_Magazyn_Id);
                    }

                    return WMS_magazyn;
                }
            }
            set
            {
                WMS_magazyn = value;
                // Assigning null zeroes the id. Zapisz then writes NULL, because the getter
                // returns null for id 0.
                WMS_Magazyn_Id = value == null ? 0 : value.Id;
            }
        }
        //przechowuje zmienne polowy asocjacji
        private tordeTo.Encje.IMagazynERP WMS_magazyn;




        /// <summary>
        /// Public setter, so the id can be changed without clearing the cached location object.
        /// </summary>
        public int WMS_LokalizacjaWMS_Id { get; set; }

        /// <summary>
        /// Pobranie obiektu LokalizacjaWMS przypietego do pola WMS_LokalizacjaWMS_Id (w razie potrzeby wczytuje go z bazy).<br/>
        /// Modyfikacja wartości (pole set) powoduje zmianę pola WMS_LokalizacjaWMS_Id wg do Id z LokalizacjaWMS z set.
        /// </summary>
        public LokalizacjaWMS WMS_LokalizacjaWMS
        {
            get
            {
                // A zero id returns null, and both the full and the WMS-only saves write it as
                // DBNull.
                if (WMS_LokalizacjaWMS_Id == 0)
                    return null;
                
                // The location is loaded from the Buffor or from LokalizacjaWMS.Wczytaj, then
                // kept.
                if (WMS_lokalizacjaWMS == null)
                    if (Buffor == null)
                        LokalizacjaWMS.Wczytaj(out WMS_lokalizacjaWMS, bazaProdukcji, bazaMagazyn, bazaKadry, WMS_LokalizacjaWMS_Id, false);
                    else
                        WMS_lokalizacjaWMS = Buffor.GetLokalizacjaWMS(WMS_LokalizacjaWMS_Id);

                return WMS_lokalizacjaWMS;
            }
            set
            {
                WMS_lokalizacjaWMS = value;
                WMS_LokalizacjaWMS_Id = value == null ? 0 : value.Id;
            }
        }
        //przechowuje zmienne polowy asocjacji
        private LokalizacjaWMS WMS_lokalizacjaWMS;

        
        /// <summary>
        /// Pole encji w bazie.<br/>
        /// </summary>
        public StatusExWMS WMS_StatusEx { get; set; }


        /// <summary>
        /// Pole encji w bazie.<br/>
        /// </summary>
        public string WMS_NrOryginalu { get; set; }

        
        /// <summary>
        /// Pole encji w bazie.<br/>
        /// </summary>
        public int WMS_Opakowanie_Id { get; set; }
        
        /// <summary>
        /// Pobranie obiektu Towar przypietego do pola WMS_Opakowanie_Id (w razie potrzeby wczytuje go z bazy).<br/>
        /// Modyfikacja wartości (pole set) powoduje zmianę pola WMS_Opakowanie_Id wg do Id z Towar z set.
        /// </summary>
        public tordeTo.Encje.ITowarERP WMS_Opakowanie
        {
            // Same lookup as TowarGT, against the warehouse ERP Towary repository, using the
            // packaging product id.
            get
            {
                // The cache is checked before the id, so a product assigned through the setter is
                // returned even with id 0.
                if(WMS_opakowanie == null)
                {
                    if (WMS_Opakowanie_Id != 0)
                    {
                        if (Buffor == null)
                        {
                            string komunikat;
                            // Not called by any save: both Zapisz and ZapiszTylkoDaneWMS write
                            // WMS_Opakowanie_Id raw, so 0 is stored as 0 rather than NULL.
                            bazaMagazyn.Towary.PobierzTowar(out WMS_opakowanie, out komunikat, WMS_Opakowanie_Id);
                        }
                        else
                            WMS_opakowanie = Buffor.GetTowarGT(WMS_Opakowanie_Id);

                        return WMS_opakowanie;
                    }
                    else
                    { return null; }
                }
                else
                { return WMS_opakowanie; }
            }
            set
            {
                WMS_opakowanie = value;
                // A null packaging product stores 0, which the getter reads as none.
                WMS_Opakowanie_Id = value == null ? 0 : value.Id;
            }
        }
        //przechowuje zmienne polowy asocjacji
        private tordeTo.Encje.ITowarERP WMS_opakowanie;
        
        /// <summary>
        /// Pole encji w bazie.<br/>
        /// </summary>
        public decimal WMS_IloscOpakowania { get; set; }
        
        /// <summary>
        /// Pole encji w bazie.<br/>
        /// </summary>
        public int WMS_SposobPakowania_Id { get; set; }
        
        /// <summary>
        /// Pobranie obiektu PakowanieWyrobu przypietego do pola WMS_SposobPakowania_Id (w razie potrzeby wczytuje go z bazy).<br/>
        /// Modyfikacja wartości (pole set) powoduje zmianę pola WMS_SposobPakowania_Id wg do Id z PakowanieWyrobu z set.
        /// </summary>
        public PakowanieWyrobu WMS_SposobPakowania
        {
            // Lazy load of the packing method, in the same pattern as the other production-table
            // associations.
            get
            {
                // Zero id returns null, and every save that includes this column then writes
                // DBNull.
                if (WMS_SposobPakowania_Id == 0)
                    return null;

                // This getter runs during both Zapisz and ZapiszTylkoDaneWMS, so those saves may
                // load the packing method first.
                if (WMS_sposobPakowania == null)
                    if (Buffor == null)
                        PakowanieWyrobu.Wczytaj(out WMS_sposobPakowania, bazaProdukcji, bazaMagazyn, bazaKadry, WMS_SposobPakowania_Id, false);
                    else
                        WMS_sposobPakowania = Buffor.GetPakowanieWyrobu(WMS_SposobPakowania_Id);

                return WMS_sposobPakowania;
            }
            set
            {
                WMS_sposobPakowania = value;
                WMS_SposobPakowania_Id = value == null ? 0 : value.Id;
            }
        }
        //przechowuje zmienne polowy asocjacji
        private PakowanieWyrobu WMS_sposobPakowania;


        /// <summary>
        /// Metoda listy - wczytuje obiekt z rekordu w bazie.<br/>
        /// Opcjonalny parametr przedrostek określa na czy na początku każdego nagłówka kolumny rekordu nie ma śmieci.
        /// </summary>
        private static EtykietaPozycjiZlecenia EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            // Every column is read as prefix plus name, so a joined query can pass a prefix; for
            // example, prefix "E_" reads "E_Id" and "E_Status". The initializer can set the
            // private-setter ids because it runs inside the class. Enum columns are cast from
            // ints. Buffor stays null here, and the caller assigns it afterwards.
            return new EtykietaPozycjiZlecenia(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = dr["" + prefix + "Id"].NaInt2(),
                PozycjaZlecenia_Id = dr["" + prefix + "PozycjaZlecenia_Id"].NaInt2(),
                NumerPelny = dr["" + prefix + "NumerPelny"].NaString2(),
                Towar_Id = dr["" + prefix + "Towar_Id"].NaInt2(),
                Ilosc = dr["" + prefix + "Ilosc"].NaDecimal2(),
                DataUtworzenia = dr["" + prefix + "DataUtworzenia"].NaDate2(),
                Pracownik_Id = dr["" + prefix + "Pracownik_Id"].NaInt2(),
                StanowiskoPracownika_Id = dr["" + prefix + "StanowiskoPracownika_Id"].NaInt2(),
                Status = (StatusEtykietaPozycjiZlecenia)dr["" + prefix + "Status"].NaInt2(),
                Cel = dr["" + prefix + "Cel"].NaInt2(),
                NrPelnyCel = dr["" + prefix + "NrPelnyCel"].NaString2(),
                DataSprawdzenia = dr["" + prefix + "DataSprawdzenia"].NaDate2(),
                Sprawdzajacy_Id = dr["" + prefix + "Sprawdzajacy_Id"].NaInt2(),
                DataCofniecia = dr["" + prefix + "DataCofniecia"].NaDate2(),
                NotatkaCofniecia = dr["" + prefix + "NotatkaCofniecia"].NaString2(),
                Cofajacy_Id = dr["" + prefix + "Cofajacy_Id"].NaInt2(),
                DataPoniesienia = dr["" + prefix + "DataPoniesienia"].NaDate2(),
                DataOdlozenia = dr["" + prefix + "DataOdlozenia"].NaDate2(),
                MagazynZrodlowy_Id = dr["" + prefix + "MagazynZrodlowy_Id"].NaInt2(),
                OperatorWozka_Id = dr["" + prefix + "OperatorWozka_Id"].NaInt2(),
                DokumentMM_Id = dr["" + prefix + "DokumentMM_Id"].NaInt2(),
                NrPelnyMM = dr["" + prefix + "NrPelnyMM"].NaString2(),
                FlagaDrukowania = (FlagaDrukowaniaEtykiety)dr["" + prefix + "FlagaDrukowania"].NaInt2(),
                DataWydruku = dr["" + prefix + "DataWydruku"].NaDateN2(),
                StacjaRoboczaWydruku_Id = dr["" + prefix + "StacjaRoboczaWydruku_Id"].NaInt2(),
                IloscNaWydruku = dr["" + prefix + "IloscNaWydruku"].NaDecimal2(),
                IloscNaWydruku2 = dr["" + prefix + "IloscNaWydruku2"].NaDecimal2(),
                WMS_IloscPozostala = dr["" + prefix + "WMS_IloscPozostala"].NaDecimalN2(),
                WMS_Status = (StatusWMS)dr["" + prefix + "WMS_Status"].NaInt2(),
                WMS_DataStatusu = dr["" + prefix + "WMS_DataStatusu"].NaDateN2(),
                WMS_PodPrzydzial_Id = dr["" + prefix + "WMS_PodPrzydzial_Id"].NaInt2(),
                WMS_Magazyn_Id = dr["" + prefix + "WMS_Magazyn_Id"].NaInt2(),
                WMS_LokalizacjaWMS_Id = dr["" + prefix + "WMS_LokalizacjaWMS_Id"].NaInt2(),
                WMS_StatusEx = (StatusExWMS)dr["" + prefix + "WMS_StatusEx"].NaInt2(),
                WMS_NrOryginalu = dr["" + prefix + "WMS_NrOryginalu"].NaString2(),
                WMS_Opakowanie_Id = dr["" + prefix + "WMS_Opakowanie_Id"].NaInt2(),
                WMS_IloscOpakowania = dr["" + prefix + "WMS_IloscOpakowania"].NaDecimal2(),
                WMS_SposobPakowania_Id = dr["" + prefix + "WMS_SposobPakowania_Id"].NaInt2(),
            };
        }
        
        /// <summary>
        /// Metoda instancji - insertuje lub updatuje rekord w bazie danych.<br/>
        /// Parametr _bazaProdukcji pozwala na wykonanie zapisu w transakcji zewnętrznej.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // Id 0 marks an unsaved label: the table's identity column starts at 1, so stored rows
            // never have 0 and the insert branch is chosen only for new objects.
            if (Id == 0)
            {
                // Insert
                try
                {
                    // The response object receives the outcome of the transaction; only the insert
                    // branch reads its id afterwards.
                    Odpowiedz txres = new Odpowiedz();
                    // A passed database takes precedence over the object's own, which lets the
                    // caller run the write in an outer transaction. Association parameters go
                    // through their getters: id 0 gives DBNull, otherwise the loaded object's Id,
                    // so building the parameters can load related objects first. The insert's
                    // query is built with its last flag true; the update's uses false.
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                            new Zapytanie(@"INSERT INTO _produkcjaGT_EtykietaPozycjiZlecenia (
                                    PozycjaZlecenia_Id
                                    ,NumerPelny
                                    ,Towar_Id
                                    ,Ilosc
                                    ,DataUtworzenia
                                    ,Pracownik_Id
                                    ,StanowiskoPracownika_Id
                                    ,Status
                                    ,Cel
                                    ,NrPelnyCel
                                    ,DataSprawdzenia
                                    ,Sprawdzajacy_Id
                                    ,DataCofniecia
                                    ,NotatkaCofniecia
                                    ,Cofajacy_Id
                                    ,DataPoniesienia
                                    ,DataOdlozenia
                                    ,MagazynZrodlowy_Id
                                    ,OperatorWozka_Id
                                    ,DokumentMM_Id
                                    ,NrPelnyMM
                                    ,FlagaDrukowania
                                    ,DataWydruku
                                    ,StacjaRoboczaWydruku_Id
                                    ,IloscNaWydruku
                                    ,IloscNaWydruku2

                                    ,WMS_IloscPozostala
                                    ,WMS_Status
                                    ,WMS_DataStatusu
                                    ,WMS_PodPrzydzial_Id
                                    ,WMS_Magazyn_Id
                                    ,WMS_LokalizacjaWMS_Id
                                    ,WMS_StatusEx
                                    ,WMS_NrOryginalu
                                    ,WMS_Opakowanie_Id
                                    ,WMS_IloscOpakowania
                                    ,WMS_SposobPakowania_Id
                            ) VALUES (
                                    @PozycjaZlecenia_Id
                                    ,@NumerPelny
                                    ,@Towar_Id
                                    ,@Ilosc
                                    ,@DataUtworzenia
                                    ,@Pracownik_Id
                                    ,@StanowiskoPracownika_Id
                                    ,@Status
                                    ,@Cel
                                    ,@NrPelnyCel
                                    ,@DataSprawdzenia
                                    ,@Sprawdzajacy_Id
                                    ,@DataCofniecia
                                    ,@NotatkaCofniecia
                                    ,@Cofajacy_Id
                                    ,@DataPoniesienia
                                    ,@DataOdlozenia
                                    ,@MagazynZrodlowy_Id
                                    ,@OperatorWozka_Id
                                    ,@DokumentMM_Id
                                    ,@NrPelnyMM
                                    ,@FlagaDrukowania
                                    ,@DataWydruku
                                    ,@StacjaRoboczaWydruku_Id
                                    ,@IloscNaWydruku
                                    ,@IloscNaWydruku2

                                    ,@WMS_IloscPozostala
                                    ,@WMS_Status
                                    ,@WMS_DataStatusu
                                    ,@WMS_PodPrzydzial_Id
                                    ,@WMS_Magazyn_Id
                                    ,@WMS_LokalizacjaWMS_Id
                                    ,@WMS_StatusEx
                                    ,@WMS_NrOryginalu
                                    ,@WMS_Opakowanie_Id
                                    ,@WMS_IloscOpakowania
                                    ,@WMS_SposobPakowania_Id
                            )",
                            new SqlParameter[] {
                            new SqlParameter("@PozycjaZlecenia_Id", (PozycjaZlecenia == null) ? (object)DBNull.Value : PozycjaZlecenia.Id),
                            new SqlParameter("@NumerPelny", NumerPelny.NaString()),
                            new SqlParameter("@Towar_Id", Towar_Id),
                            new SqlParameter("@Ilosc", Ilosc),
                            new SqlParameter("@DataUtworzenia", DataUtworzenia),
                            new SqlParameter("@Pracownik_Id", (Pracownik == null) ? (object)DBNull.Value : Pracownik.Id),
                            new SqlParameter("@StanowiskoPracownika_Id", (StanowiskoPracownika == null) ? (object)DBNull.Value : StanowiskoPracownika.Id),
                            new SqlParameter("@Status", (int)Status),
                            new SqlParameter("@Cel", Cel),
                            new SqlParameter("@NrPelnyCel", NrPelnyCel.NaString()),
                            new SqlParameter("@DataSprawdzenia", DataSprawdzenia),
                            new SqlParameter("@Sprawdzajacy_Id", (Sprawdzajacy == null) ? (object)DBNull.Value : Sprawdzajacy.Id),
                            new SqlParameter("@DataCofniecia", DataCofniecia),
                            new SqlParameter("@NotatkaCofniecia", NotatkaCofniecia.NaString()),
                            new SqlParameter("@Cofajacy_Id", (Cofajacy == null) ? (object)DBNull.Value : Cofajacy.Id),
                            new SqlParameter("@DataPoniesienia", DataPoniesienia),
                            new SqlParameter("@DataOdlozenia", DataOdlozenia),
                            new SqlParameter("@MagazynZrodlowy_Id", MagazynZrodlowy_Id),
                            new SqlParameter("@OperatorWozka_Id", (OperatorWozka == null) ? (object)DBNull.Value : OperatorWozka.Id),
                            new SqlParameter("@DokumentMM_Id", DokumentMM_Id),
                            new SqlParameter("@NrPelnyMM", NrPelnyMM.NaString()),
                            new SqlParameter("@FlagaDrukowania", (int)FlagaDrukowania),
                            new SqlParameter("@DataWydruku", (!DataWydruku.HasValue)?(object)DBNull.Value:DataWydruku),
                            new SqlParameter("@StacjaRoboczaWydruku_Id", (StacjaRoboczaWydruku == null) ? (object)DBNull.Value : StacjaRoboczaWydruku.Id),
                            new SqlParameter("@IloscNaWydruku", IloscNaWydruku.NaDecimal()),
                            new SqlParameter("@IloscNaWydruku2", IloscNaWydruku2.NaDecimal()),
                            new SqlParameter("@WMS_IloscPozostala", (!WMS_IloscPozostala.HasValue)?(object)DBNull.Value:WMS_IloscPozostala.Value),
                            new SqlParameter("@WMS_Status", (int)WMS_Status),
                            new SqlParameter("@WMS_DataStatusu", (!WMS_DataStatusu.HasValue)?(object)DBNull.Value:WMS_DataStatusu),
                            new SqlParameter("@WMS_PodPrzydzial_Id", (WMS_PodPrzydzial == null) ? (object)DBNull.Value : WMS_PodPrzydzial.Id),
                            new SqlParameter("@WMS_Magazyn_Id", (WMS_Magazyn == null) ? (object)DBNull.Value : WMS_Magazyn.Id),
                            new SqlParameter("@WMS_LokalizacjaWMS_Id", (WMS_LokalizacjaWMS == null) ? (object)DBNull.Value : WMS_LokalizacjaWMS.Id),
                            new SqlParameter("@WMS_StatusEx", (int)WMS_StatusEx),
                            new SqlParameter("@WMS_NrOryginalu", WMS_NrOryginalu.NaString()),
                            new SqlParameter("@WMS_Opakowanie_Id", WMS_Opakowanie_Id),
                            new SqlParameter("@WMS_IloscOpakowania", WMS_IloscOpakowania),
                            new SqlParameter("@WMS_SposobPakowania_Id", (WMS_SposobPakowania == null) ? (object)DBNull.Value : WMS_SposobPakowania.Id)
                            }, false, true
                        )
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", txres))
                    {
                        // Only after a successful insert does the object take its new id from
                        // txres, so later calls to Zapisz update this row instead of inserting
                        // another.
                        Id = txres.id;
                        return true;
                    }
                    return false;
                }
                catch
                {
                    // Any exception, including one thrown by a lazy getter while the parameters
                    // are built, ends as false, and Id stays 0.
                    return false;
                }
            }
            else
            {
                // Update
                try
                {
                    // Update branch: every persisted column is rewritten from the in-memory
                    // values, so fields never loaded or set overwrite the stored ones.
                    Odpowiedz txres = new Odpowiedz();
                    // The same parameter rules as the insert apply: association getters may load
                    // objects, and raw ids such as Towar_Id, Cel and DokumentMM_Id store 0 as 0.
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                            new Zapytanie(@"UPDATE _produkcjaGT_EtykietaPozycjiZlecenia 
                                SET PozycjaZlecenia_Id = @PozycjaZlecenia_Id
                                    ,NumerPelny = @NumerPelny
                                    ,Towar_Id = @Towar_Id
                                    ,Ilosc = @Ilosc
                                    ,DataUtworzenia = @DataUtworzenia
                                    ,Pracownik_Id = @Pracownik_Id
                                    ,StanowiskoPracownika_Id = @StanowiskoPracownika_Id
                                    ,Status = @Status
                                    ,Cel = @Cel
                                    ,NrPelnyCel = @NrPelnyCel
                                    ,DataSprawdzenia = @DataSprawdzenia
                                    ,Sprawdzajacy_Id = @Sprawdzajacy_Id
                                    ,DataCofniecia = @DataCofniecia
                                    ,NotatkaCofniecia = @NotatkaCofniecia
                                    ,Cofajacy_Id = @Cofajacy_Id
                                    ,DataPoniesienia = @DataPoniesienia
                                    ,DataOdlozenia = @DataOdlozenia
                                    ,MagazynZrodlowy_Id = @MagazynZrodlowy_Id
                                    ,OperatorWozka_Id = @OperatorWozka_Id
                                    ,DokumentMM_Id = @DokumentMM_Id
                                    ,NrPelnyMM = @NrPelnyMM
                                    ,FlagaDrukowania = @FlagaDrukowania
                                    ,DataWydruku = @DataWydruku
                                    ,StacjaRoboczaWydruku_Id = @StacjaRoboczaWydruku_Id
                                    ,IloscNaWydruku = @IloscNaWydruku
                                    ,IloscNaWydruku2 = @IloscNaWydruku2

                                    ,WMS_IloscPozostala = @WMS_IloscPozostala
                                    ,WMS_Status = @WMS_Status
                                    ,WMS_DataStatusu = @WMS_DataStatusu
                                    ,WMS_PodPrzydzial_Id = @WMS_PodPrzydzial_Id
                                    ,WMS_Magazyn_Id = @WMS_Magazyn_Id
                                    ,WMS_LokalizacjaWMS_Id = @WMS_LokalizacjaWMS_Id
                                    ,WMS_StatusEx = @WMS_StatusEx
                                    ,WMS_NrOryginalu = @WMS_NrOryginalu
                                    ,WMS_Opakowanie_Id = @WMS_Opakowanie_Id
                                    ,WMS_IloscOpakowania = @WMS_IloscOpakowania
                                    ,WMS_SposobPakowania_Id = @WMS_SposobPakowania_Id
                                WHERE Id = @Id",
                            new SqlParameter[] {
                            new SqlParameter("@Id", Id),
                            new SqlParameter("@PozycjaZlecenia_Id", (PozycjaZlecenia == null) ? (object)DBNull.Value : PozycjaZlecenia.Id),
                            new SqlParameter("@NumerPelny", NumerPelny.NaString()),
                            new SqlParameter("@Towar_Id", Towar_Id),
                            new SqlParameter("@Ilosc", Ilosc),
                            new SqlParameter("@DataUtworzenia", DataUtworzenia),
                            new SqlParameter("@Pracownik_Id", (Pracownik == null) ? (object)DBNull.Value : Pracownik.Id),
                            new SqlParameter("@StanowiskoPracownika_Id", (StanowiskoPracownika == null) ? (object)DBNull.Value : StanowiskoPracownika.Id),
                            new SqlParameter("@Status", (int)Status),
                            new SqlParameter("@Cel", Cel),
                            new SqlParameter("@NrPelnyCel", NrPelnyCel.NaString()),
                            new SqlParameter("@DataSprawdzenia", DataSprawdzenia),
                            new SqlParameter("@Sprawdzajacy_Id", (Sprawdzajacy == null) ? (object)DBNull.Value : Sprawdzajacy.Id),
                            new SqlParameter("@DataCofniecia", DataCofniecia),
                            new SqlParameter("@NotatkaCofniecia", NotatkaCofniecia.NaString()),
                            new SqlParameter("@Cofajacy_Id", (Cofajacy == null) ? (object)DBNull.Value : Cofajacy.Id),
                            new SqlParameter("@DataPoniesienia", DataPoniesienia),
                            new SqlParameter("@DataOdlozenia", DataOdlozenia),
                            new SqlParameter("@MagazynZrodlowy_Id", MagazynZrodlowy_Id),
                            new SqlParameter("@OperatorWozka_Id", (OperatorWozka == null) ? (object)DBNull.Value : OperatorWozka.Id),
                            new SqlParameter("@DokumentMM_Id", DokumentMM_Id),
                            new SqlParameter("@NrPelnyMM", NrPelnyMM.NaString()),
                            new SqlParameter("@FlagaDrukowania", (int)FlagaDrukowania),
                            new SqlParameter("@DataWydruku", (!DataWydruku.HasValue)?(object)DBNull.Value:DataWydruku),
                            new SqlParameter("@StacjaRoboczaWydruku_Id", (StacjaRoboczaWydruku == null) ? (object)DBNull.Value : StacjaRoboczaWydruku.Id),
                            new SqlParameter("@IloscNaWydruku", IloscNaWydruku.NaDecimal()),
                            new SqlParameter("@IloscNaWydruku2", IloscNaWydruku2.NaDecimal()),
                            new SqlParameter("@WMS_IloscPozostala", (!WMS_IloscPozostala.HasValue)?(object)DBNull.Value:WMS_IloscPozostala.Value),
                            new SqlParameter("@WMS_Status", (int)WMS_Status),
                            new SqlParameter("@WMS_DataStatusu", (!WMS_DataStatusu.HasValue)?(object)DBNull.Value:WMS_DataStatusu),
                            new SqlParameter("@WMS_PodPrzydzial_Id", (WMS_PodPrzydzial == null) ? (object)DBNull.Value : WMS_PodPrzydzial.Id),
                            new SqlParameter("@WMS_Magazyn_Id", (WMS_Magazyn == null) ? (object)DBNull.Value : WMS_Magazyn.Id),
                            new SqlParameter("@WMS_LokalizacjaWMS_Id", (WMS_LokalizacjaWMS == null) ? (object)DBNull.Value : WMS_LokalizacjaWMS.Id),
                            new SqlParameter("@WMS_StatusEx", (int)WMS_StatusEx),
                            new SqlParameter("@WMS_NrOryginalu", WMS_NrOryginalu.NaString()),
                            new SqlParameter("@WMS_Opakowanie_Id", WMS_Opakowanie_Id),
                            new SqlParameter("@WMS_IloscOpakowania", WMS_IloscOpakowania),
                            new SqlParameter("@WMS_SposobPakowania_Id", (WMS_SposobPakowania == null) ? (object)DBNull.Value : WMS_SposobPakowania.Id)
                            }, false, false
                        )
                    }, System.Data.IsolationLevel.Serializable, "Produkcja", txres))
                    {
                        // Success depends only on what Transakcja returns; no in-memory state
                        // changes on this path.
                        return true;
                    }
                    // A failed update leaves the object as it was, and the caller only sees false.
                    return false;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Rewrites only the WMS_ columns of an existing row by Id; it never inserts, so it
        /// presumes the label has already been saved.
        /// </summary>
        public bool ZapiszTylkoDaneWMS(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                Odpowiedz txres = new Odpowiedz();
                // Unlike Zapisz, the sub-allocation, warehouse and location are written from their
                // raw ids (0 becomes DBNull) without loading objects. The packing method still
                // goes through its getter, and the packaging id is written raw.
                if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"UPDATE _produkcjaGT_EtykietaPozycjiZlecenia 
                            SET WMS_IloscPozostala = @WMS_IloscPozostala
                                ,WMS_Status = @WMS_Status
                                ,WMS_DataStatusu = @WMS_DataStatusu
                                ,WMS_PodPrzydzial_Id = @WMS_PodPrzydzial_Id
                                ,WMS_Magazyn_Id = @WMS_Magazyn_Id
                                ,WMS_LokalizacjaWMS_Id = @WMS_LokalizacjaWMS_Id
                                ,WMS_StatusEx = @WMS_StatusEx
                                ,WMS_NrOryginalu = @WMS_NrOryginalu
                                ,WMS_Opakowanie_Id = @WMS_Opakowanie_Id
                                ,WMS_IloscOpakowania = @WMS_IloscOpakowania
                                ,WMS_SposobPakowania_Id = @WMS_SposobPakowania_Id
                            WHERE Id = @Id",
                        new SqlParameter[] {
                        new SqlParameter("@Id", Id),
                        new SqlParameter("@WMS_IloscPozostala", (!WMS_IloscPozostala.HasValue)?(object)DBNull.Value:WMS_IloscPozostala.Value),
                        new SqlParameter("@WMS_Status", (int)WMS_Status),
                        new SqlParameter("@WMS_DataStatusu", (!WMS_DataStatusu.HasValue)?(object)DBNull.Value:WMS_DataStatusu),
                        new SqlParameter("@WMS_PodPrzydzial_Id", (WMS_PodPrzydzial_Id == 0) ? (object)DBNull.Value : WMS_PodPrzydzial_Id),
                        new SqlParameter("@WMS_Magazyn_Id", (WMS_Magazyn_Id == 0) ? (object)DBNull.Value : WMS_Magazyn_Id),
                        new SqlParameter("@WMS_LokalizacjaWMS_Id", (WMS_LokalizacjaWMS_Id == 0) ? (object)DBNull.Value : WMS_LokalizacjaWMS_Id),
                        new SqlParameter("@WMS_StatusEx", (int)WMS_StatusEx),
                        new SqlParameter("@WMS_NrOryginalu", WMS_NrOryginalu.NaString()),
                        new SqlParameter("@WMS_Opakowanie_Id", WMS_Opakowanie_Id),
                        new SqlParameter("@WMS_IloscOpakowania", WMS_IloscOpakowania),
                        new SqlParameter("@WMS_SposobPakowania_Id", (WMS_SposobPakowania == null) ? (object)DBNull.Value : WMS_SposobPakowania.Id)
                        }, false, false
                    )
                }, System.Data.IsolationLevel.Serializable, "Produkcja", txres))
                    return true;
                // false means the transaction call reported failure; exceptions land in the catch
                // below.
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Persists Status alone, leaving every other column of the row untouched.
        /// </summary>
        public bool ZapiszTylkoStatus(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                Odpowiedz txres = new Odpowiedz();
                // A single UPDATE in a serializable transaction, keyed on Id; the status is
                // written as its int value.
                if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"UPDATE _produkcjaGT_EtykietaPozycjiZlecenia 
                                SET Status = @Status
                                WHERE Id = @Id",
                        new SqlParameter[] {
                        new SqlParameter("@Id", Id),
                        new SqlParameter("@Status", (int)Status)
                        }, false, false
                    )
                }, System.Data.IsolationLevel.Serializable, "Produkcja", txres))
                    return true;
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Persists the printing state: the flag, the print date, the workstation and both print
        /// quantities, all keyed on Id.
        /// </summary>
        public bool ZapiszTylkoFlagaDrukowaniaIStacjaIlosc(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                Odpowiedz txres = new Odpowiedz();
                // DataWydruku becomes DBNull when it is empty, and the workstation parameter comes
                // from the lazy getter, so this save can load the workstation.
                if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                        new Zapytanie(@"UPDATE _produkcjaGT_EtykietaPozycjiZlecenia 
                            SET FlagaDrukowania = @FlagaDrukowania
                                ,DataWydruku = @DataWydruku
                                ,StacjaRoboczaWydruku_Id = @StacjaRoboczaWydruku_Id
                                ,IloscNaWydruku = @IloscNaWydruku
                                ,IloscNaWydruku2 = @IloscNaWydruku2
                            WHERE Id = @Id",
                        new SqlParameter[] {
                        new SqlParameter("@Id", Id),
                        new SqlParameter("@FlagaDrukowania", (int)FlagaDrukowania),
                        new SqlParameter("@DataWydruku", (!DataWydruku.HasValue)?(object)DBNull.Value:DataWydruku),
                        new SqlParameter("@StacjaRoboczaWydruku_Id", (StacjaRoboczaWydruku == null) ? (object)DBNull.Value : StacjaRoboczaWydruku.Id),
                        new SqlParameter("@IloscNaWydruku", IloscNaWydruku.NaDecimal()),
                        new SqlParameter("@IloscNaWydruku2", IloscNaWydruku2.NaDecimal())
                        }, false, false
                    )
                }, System.Data.IsolationLevel.Serializable, "Produkcja", txres))
                    return true;
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Metoda statyczna - wczytuje wskazany obiekt z bazy po Id.<br/>
        /// </summary>
        public static bool Wczytaj(out EtykietaPozycjiZlecenia encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            // Loads one label by primary key. The returned object has no Buffor, so its relations
            // load directly from the passed databases.
            try
            {
                // The query is parameterized on @id with a queryTimeout of 10.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_EtykietaPozycjiZlecenia
                        WHERE Id = @id",
                    new SqlParameter[] { new SqlParameter("@id", id) },
                    queryTimeout: 10))
                {
                    // Exactly one row is required; an empty result, or a null table from the query
                    // helper, gives a null entity and false.
                    if (dt != null && dt.Rows.Count == 1)
                    {
                        // No prefix is passed, so column names are used as they stand.
                        encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                        return true;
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
                // Any exception also yields a null entity and false, so callers only need to test
                // the return value.
                encja = null;
                return false;
            }
        }

        /// <summary>
        /// Fills pozycjazlecenia.Etykiety with all labels that point to that order line, replacing
        /// whatever list it held before. A null line throws inside the try and returns false.
        /// </summary>
        public static bool WczytajEtykietyPozycjiZlecenia(PozycjaZlecenia pozycjazlecenia, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                // The query is parameterized on the line's Id, with a queryTimeout of 10.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_EtykietaPozycjiZlecenia
                        WHERE PozycjaZlecenia_Id = @PozycjaZlecenia_Id",
                    new SqlParameter[] { new SqlParameter("@PozycjaZlecenia_Id", pozycjazlecenia.Id) }, 
                    queryTimeout: 10))
                {
                    if (dt != null)
                    {
                        // A fresh list is assigned before the rows are read, so an order line with
                        // no labels ends with an empty list and true.
                        pozycjazlecenia.Etykiety = new List<EtykietaPozycjiZlecenia>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            EtykietaPozycjiZlecenia encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            pozycjazlecenia.Etykiety.Add(encja);
                            // Linking each label to the already loaded line fills its cache, so
                            // reading PozycjaZlecenia later needs no query.
                            encja.PozycjaZlecenia = pozycjazlecenia;
                            // Each label shares the line's buffer, so its other relations resolve
                            // through the same Buffor.
                            encja.Buffor = pozycjazlecenia.Buffor;
                        }
                        return true;
                    }
                    else
                    {
                        // Reached only when the query helper returns a null table; Etykiety is
                        // then left as it was.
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
        /// Metoda statyczna - pobiera komplet obiektów ze wskazanych Ids.
        /// </summary>
        public static bool Wczytaj_WgIds(out EtykietaPozycjiZlecenia[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int[] ids)
        {
            // Loads labels for a set of ids and attaches the given buffer to each. A null ids
            // array throws at Count and returns false with null.
            try
            {
                // An empty id list returns an empty array and true without querying, which also
                // avoids sending an empty IN list.
                if (ids.Count() == 0)
                {
                    encje = new EtykietaPozycjiZlecenia[0];
                    return true;
                }
                // Duplicate ids are removed before joining; for example, {5, 3, 5} gives "IN (5,
                // 3)". The list is built from int values, and rows come back in database order,
                // with ids that have no row simply absent.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_EtykietaPozycjiZlecenia
                        WHERE Id IN ("+string.Join(", ", ids.Distinct().Select(x => x.ToString()).ToArray()) + @")",
                    (SqlParameter[])null,
                    queryTimeout: 10))
                {
                    if (dt != null)
                    {
                        List<EtykietaPozycjiZlecenia> temp = new List<EtykietaPozycjiZlecenia>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            EtykietaPozycjiZlecenia encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            encja.Buffor = buffor;
                            temp.Add(encja);
                        }
                        // The array may be shorter than ids when ids repeat or have no row.
                        encje = temp.ToArray();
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
        /// Metoda statyczna - wczytuje wszystkie obiekty z danej bazy bez wczytywania kaskadowego.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out EtykietaPozycjiZlecenia[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor = null)
        {
            // Reads the whole table with no filter, so the cost grows with the number of labels;
            // each object gets the optional buffer.
            try
            {
                // The query runs without parameters and with a queryTimeout of 10.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_EtykietaPozycjiZlecenia",
                    (SqlParameter[])null,
                    queryTimeout: 10))
                {
                    if (dt != null)
                    {
                        List<EtykietaPozycjiZlecenia> temp = new List<EtykietaPozycjiZlecenia>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            EtykietaPozycjiZlecenia encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            encja.Buffor = buffor;
                            temp.Add(encja);
                        }
                        encje = temp.ToArray();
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
        /// Selects labels created at or after dataOd whose print flag is nonzero, and attaches the
        /// buffer to each.
        /// </summary>
        public static bool Wczytaj_WgDatyUtworzeniaIDruku(out EtykietaPozycjiZlecenia[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, DateTime dataOd)
        {
            try
            {
                // This query uses a queryTimeout of 5 and passes a single SqlParameter rather than
                // an array.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_EtykietaPozycjiZlecenia
                        WHERE DataUtworzenia >= @DataUtworzenia AND FlagaDrukowania <> 0",
                    new SqlParameter("@DataUtworzenia", dataOd), 
                    queryTimeout: 5))
                {
                    if (dt != null)
                    {
                        List<EtykietaPozycjiZlecenia> temp = new List<EtykietaPozycjiZlecenia>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            EtykietaPozycjiZlecenia encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            encja.Buffor = buffor;
                            temp.Add(encja);
                        }
                        encje = temp.ToArray();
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
        /// As below, with the production database's own ERP databases and no buffer.
        /// </summary>
        public static bool Wczytaj_WgDrukowania(out EtykietaPozycjiZlecenia[] encje, BazaProdukcji bazaProdukcji, FlagaDrukowania flaga, int stacjaId)
        {
            return Wczytaj_WgDrukowania(out encje, bazaProdukcji, bazaProdukcji.BazaMagazyn, bazaProdukcji.BazaKadry, null, flaga, stacjaId);
        }

        /// <summary>
        /// Selects labels whose print flag equals the given value exactly and whose print
        /// workstation equals stacjaId. The flag is compared through its int value.
        /// </summary>
        public static bool Wczytaj_WgDrukowania(out EtykietaPozycjiZlecenia[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, FlagaDrukowania flaga, int stacjaId)
        {
            try
            {
                // Both filters are parameters. Rows whose workstation column is NULL never match,
                // whatever stacjaId is.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_EtykietaPozycjiZlecenia
                        WHERE FlagaDrukowania = @FlagaDrukowania AND StacjaRoboczaWydruku_Id = @StacjaRoboczaWydruku_Id",
                    new SqlParameter[] {
                    new SqlParameter("@FlagaDrukowania", (int)flaga),
                    new SqlParameter("@StacjaRoboczaWydruku_Id", stacjaId) }, 
                    queryTimeout: 10))
                {
                    if (dt != null)
                    {
                        List<EtykietaPozycjiZlecenia> temp = new List<EtykietaPozycjiZlecenia>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            EtykietaPozycjiZlecenia encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            encja.Buffor = buffor;
                            temp.Add(encja);
                        }
                        encje = temp.ToArray();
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
        /// Metoda statyczna - Tworzy podstawową tabelę dla bazy o podanym przez parametr łączniku.<br/>
        /// Parametr SQL - istniejący już obiek łączący z bazą danych.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            // Creates the label table on the passed connection in one serializable transaction,
            // with an identity primary key and foreign keys to the order-line, worker, workstation
            // and user tables.
            try
            {
                Odpowiedz res = new Odpowiedz();
                // The DDL is a single batch. Sprawdzajacy_Id, Cofajacy_Id and OperatorWozka_Id
                // each get their own foreign key to the user table, and each constraint is added
                // WITH CHECK and then enabled with CHECK CONSTRAINT.
                if (SQL.Transakcja(new Zapytanie[] {
                    new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_EtykietaPozycjiZlecenia](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [PozycjaZlecenia_Id] [int] NULL,
                            [NumerPelny] [nvarchar](max) NULL,
                            [Towar_Id] [int] NULL,
                            [Ilosc] [decimal](16, 4) NOT NULL,
                            [DataUtworzenia] [datetime] NOT NULL,
                            [Pracownik_Id] [int] NULL,
                            [StanowiskoPracownika_Id] [int] NULL,
                            [Status] [int] NOT NULL,
                            [Cel] [int] NULL,
                            [NrPelnyCel] [nvarchar](max) NULL,
                            [DataSprawdzenia] [datetime] NOT NULL,
                            [Sprawdzajacy_Id] [int] NULL,
                            [DataCofniecia] [datetime] NOT NULL,
                            [NotatkaCofniecia] [nvarchar](max) NULL,
                            [Cofajacy_Id] [int] NULL,
                            [DataPoniesienia] [datetime] NOT NULL,
                            [DataOdlozenia] [datetime] NOT NULL,
                            [MagazynZrodlowy_Id] [int] NULL,
                            [OperatorWozka_Id] [int] NULL,
                            [DokumentMM_Id] [int] NULL,
                            [NrPelnyMM] [nvarchar](max) NULL,
                            [FlagaDrukowania] [int] NOT NULL,
                            [DataWydruku] [datetime] NULL,
                            [StacjaRoboczaWydruku_Id] [int] NULL,
                        CONSTRAINT [PK_dbo._produkcjaGT_EtykietaPozycjiZlecenia] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_EtykietaPozycjiZlecenia]  WITH CHECK ADD  CONSTRAINT [FK_dbo.EtykietaPozycjiZlecenia_dbo.PozycjaZlecenia_PozycjaZlecenia_Id] FOREIGN KEY([PozycjaZlecenia_Id])
                        REFERENCES [dbo].[_produkcjaGT_PozycjaZlecenia] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_EtykietaPozycjiZlecenia] CHECK CONSTRAINT [FK_dbo.EtykietaPozycjiZlecenia_dbo.PozycjaZlecenia_PozycjaZlecenia_Id]


                        ALTER TABLE [dbo].[_produkcjaGT_EtykietaPozycjiZlecenia]  WITH CHECK ADD  CONSTRAINT [FK_dbo.EtykietaPozycjiZlecenia_dbo.Pracownik_Pracownik_Id] FOREIGN KEY([Pracownik_Id])
                        REFERENCES [dbo].[_produkcjaGT_Pracownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_EtykietaPozycjiZlecenia] CHECK CONSTRAINT [FK_dbo.EtykietaPozycjiZlecenia_dbo.Pracownik_Pracownik_Id]


                        ALTER TABLE [dbo].[_produkcjaGT_EtykietaPozycjiZlecenia]  WITH CHECK ADD  CONSTRAINT [FK_dbo.EtykietaPozycjiZlecenia_dbo.Stanowisko_StanowiskoPracownika_Id] FOREIGN KEY([StanowiskoPracownika_Id])
                        REFERENCES [dbo].[_produkcjaGT_Stanowisko] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_EtykietaPozycjiZlecenia] CHECK CONSTRAINT [FK_dbo.EtykietaPozycjiZlecenia_dbo.Stanowisko_StanowiskoPracownika_Id]


                        ALTER TABLE [dbo].[_produkcjaGT_EtykietaPozycjiZlecenia]  WITH CHECK ADD  CONSTRAINT [FK_dbo.EtykietaPozycjiZlecenia_dbo.Uzytkownik_Sprawdzajacy_Id] FOREIGN KEY([Sprawdzajacy_Id])
                        REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_EtykietaPozycjiZlecenia] CHECK CONSTRAINT [FK_dbo.EtykietaPozycjiZlecenia_dbo.Uzytkownik_Sprawdzajacy_Id]


                        ALTER TABLE [dbo].[_produkcjaGT_EtykietaPozycjiZlecenia]  WITH CHECK ADD  CONSTRAINT [FK_dbo.EtykietaPozycjiZlecenia_dbo.Uzytkownik_Cofajacy_Id] FOREIGN KEY([Cofajacy_Id])
                        REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_EtykietaPozycjiZlecenia] CHECK CONSTRAINT [FK_dbo.EtykietaPozycjiZlecenia_dbo.Uzytkownik_Cofajacy_Id]


                        ALTER TABLE [dbo].[_produkcjaGT_EtykietaPozycjiZlecenia]  WITH CHECK ADD  CONSTRAINT [FK_dbo.EtykietaPozycjiZlecenia_dbo.Uzytkownik_OperatorWozka_Id] FOREIGN KEY([OperatorWozka_Id])
                        REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_EtykietaPozycjiZlecenia] CHECK CONSTRAINT [FK_dbo.EtykietaPozycjiZlecenia_dbo.Uzytkownik_OperatorWozka_Id]
                        ", new SqlParameter[0], false, false)
                    }, IsolationLevel.Serializable, schema: "Produkcja", odpowiedz: res))
                    return true;
                // false when the transaction call fails; any exception, for example when the table
                // or a constraint already exists, is caught below.
                return false;
            }
            catch
            {
                return false;
            }
        }




        /// <summary>
        /// Display text is the word Etykieta followed by the Id, so an unsaved label shows its Id
        /// of 0 converted by NaString.
        /// </summary>
        public override string ToString()
        {
            return "Etykieta " + Id.NaString();
        }
    }
}

/*
 * Holds a contractor read from a database row and loads its related data only when first read.
 * EncjaZRow copies the scalar columns into plain properties. Each lazy property checks its backing
 * field and, if it is empty, calls a Pobierz method on the Baza services. Those calls report
 * success and give the value through an out parameter, and the value is cached only on success.
 * Id, or the object itself, keys every lookup, so it must be set before any related property is
 * read. Two instances are equal when their Ids match.
 */
using System.Runtime.InteropServices;
using System.Data;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace soldeRio.Encje
{
    /// <summary>
    /// Encja kontrahenta - implementacja IKontrahentERP
    /// </summary>
    [ComVisible(false)]
    public class KontrahentGT : EncjaBazowy, IKontrahentERP
    {
        /// <summary>
        /// Backing fields for the lazy properties, where null means not loaded yet. A lookup that
        /// succeeds but yields null is therefore repeated on the next read.
        /// </summary>
        IAdresERP adresSiedziby;
        IAdresERP adresKorespondencyjny;
        IAdresERP adresDostawy;
        IGrupaKontrahentaERP grupaKontrahenta;
        ICecha_KontrahentERP[] cechy;
        IAdresDostawy_KontrahentERP[] adresyDostaw;
        IRachunekBankowyERP[] rachunkiBankowe;
        IPolaWlasneRozszerzoneERP polaRozszerzone;

        /// <summary>
        /// Id keys every related lookup and is the only value Equals compares.
        /// </summary>
        public override int Id { get; set; }
        public bool Aktywny { get; set; }
        public string Symbol { get; set; }
        public RodzajKontrahentaERP RodzajKontrahenta { get; set; }
        public string Regon { get; set; }
        public string Kontakt { get; set; }
        public string Pesel { get; set; }
        public string NrDowodu { get; set; }
        public string WWW { get; set; }
        public string Email { get; set; }
        public bool Osoba { get; set; }
        public string Imie { get; set; }
        public string Nazwisko { get; set; }
        public bool Jednorazowy { get; set; }

        /// <summary>
        /// The getter returns the cached address if there is one. Otherwise it queries with type 1
        /// and discards the error text in blad, so callers see only null on failure.
        /// </summary>
        public IAdresERP AdresSiedziby
        {
            get
            {
                if (adresSiedziby == null)
                {
                    string blad;
                    IAdresERP _adresSiedziby;

                    // Addresses are fetched by contractor Id and an address type code: 1 for the
                    // head office here, 2 for correspondence and 11 for delivery below. The Id
                    // must be set before first access.
                    if (Baza.Adresy.PobierzAdres(out _adresSiedziby, out blad, Id, 1))
                    {
                        adresSiedziby = _adresSiedziby;
                        return adresSiedziby;
                    }
                    else
                        return null;
                }
                else
                    return adresSiedziby;
            }
            // Assigning a value makes later reads return it without a query. Assigning null clears
            // the cache, so the next read queries again.
            set
            {
                adresSiedziby = value;
            }
        }
        /// <summary>
        /// Same lazy pattern as AdresSiedziby, using address type 2.
        /// </summary>
        public IAdresERP AdresKorespondencyjny
        {
            get
            {
                // Failures are not cached, so each read after a failed lookup goes back to the
                // database.
                if (adresKorespondencyjny == null)
                {
                    string blad;
                    IAdresERP _adresKorespondencyjny;

                    if (Baza.Adresy.PobierzAdres(out _adresKorespondencyjny, out blad, this.Id, 2))
                    {
                        adresKorespondencyjny = _adresKorespondencyjny;
                        return adresKorespondencyjny;
                    }
                    else
                        return null;
                }
                else
                    return adresKorespondencyjny;
            }
            set
            {
                adresKorespondencyjny = value;
            }
        }
        /// <summary>
        /// This is one address of type 11, read by the same single-address lookup. It is separate
        /// from the AdresyDostaw list below.
        /// </summary>
        public IAdresERP AdresDostawy
        {
            get
            {
                if (adresDostawy == null)
                {
                    string blad;
                    IAdresERP _adresDostawy;

                    if (Baza.Adresy.PobierzAdres(out _adresDostawy, out blad, this.Id, 11))
                    {
                        adresDostawy = _adresDostawy;
                        return adresDostawy;
                    }
                    else
                        return null;
                }
                else
                    return adresDostawy;
            }
            set
            {
                adresDostawy = value;
            }
        }

        /// <summary>
        /// The private setter means only the constructor and the GrupaKontrahenta setter change
        /// this id. That keeps it in step with the group assigned through the property.
        /// </summary>
        public int GrupaKontrahenta_Id { get; private set; }
        public IGrupaKontrahentaERP GrupaKontrahenta
        {
            get
            {
                // GrupaKontrahenta_Id of 0 means the contractor has no group, and no query is
                // made.
                if (grupaKontrahenta == null && GrupaKontrahenta_Id != 0)
                {
                    string blad;
                    IGrupaKontrahentaERP _grupaKontrahenta;

                    // On failure the id stays unchanged and nothing is cached, so every later read
                    // repeats the query.
                    if (Baza.GrupyKontrahentow.PobierzGrupeKontrahenta(out _grupaKontrahenta, out blad, GrupaKontrahenta_Id))
                    {
                        grupaKontrahenta = _grupaKontrahenta;
                        return grupaKontrahenta;
                    }
                    else
                        return null;
                }
                else
                    return grupaKontrahenta;
            }
            // For example, assigning a group whose Id is 7 caches that group and sets
            // GrupaKontrahenta_Id to 7, so no query runs on the next read.
            set
            {
                grupaKontrahenta = value;
                // Assigning null resets the group id to 0.
                GrupaKontrahenta_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Loads the contractor's features as an array and caches it like the other lazy
        /// properties. Assigning null forces a reload on the next read.
        /// </summary>
        public ICecha_KontrahentERP[] Cechy
        {
            get
            {
                if (cechy == null)
                {
                    ICecha_KontrahentERP[] _cechy;
                    string blad;

                    // The lookup is keyed by this contractor, so the result depends on Id being
                    // set.
                    if (Baza.Cechy_Kontrahenta.PobierzCechy(out _cechy, out blad, this))
                    {
                        cechy = _cechy;
                        return cechy;
                    }
                    else
                        return null;
                }
                else
                    return cechy;
            }
            set
            {
                cechy = value;
            }
        }

        /// <summary>
        /// The list of delivery addresses is fetched by passing this object rather than Id, the
        /// same way as Cechy.
        /// </summary>
        public IAdresDostawy_KontrahentERP[] AdresyDostaw
        {
            get
            {
                if (adresyDostaw == null)
                {
                    IAdresDostawy_KontrahentERP[] _adresyDostaw;
                    string blad;

                    // The error text is discarded here too, so a failed load is seen only as a
                    // null array.
                    if (Baza.AdresyDostawy_Kontrahenta.PobierzAdresyDostaw(out _adresyDostaw, out blad, this))
                    {
                        adresyDostaw = _adresyDostaw;
                        return adresyDostaw;
                    }
                    else
                        return null;
                }
                else
                    return adresyDostaw;
            }
            set
            {
                adresyDostaw = value;
            }
        }

        /// <summary>
        /// The lazy pattern again, with failures left uncached.
        /// </summary>
        public IRachunekBankowyERP[] RachunkiBankowe
        {
            get
            {
                if (rachunkiBankowe == null)
                {
                    IRachunekBankowyERP[] _rachunkiBankowe;
                    string blad;

                    // Bank accounts are looked up by Id with the contractor object type.
                    if (Baza.RachunkiBankowe.PobierzRachunkiBankowe(out _rachunkiBankowe, out blad, Id, TypObiektuRachunkuBankowegoERP.Kontrahent))
                    {
                        rachunkiBankowe = _rachunkiBankowe;
                        return rachunkiBankowe;
                    }
                    else
                        return null;
                }
                else
                    return rachunkiBankowe;
            }
            set
            {
                rachunkiBankowe = value;
            }
        }

        public string Uwagi { get; set; }

        /// <summary>
        /// This flag is public, so a caller can set it to true before the first read to skip the
        /// query for extended fields entirely.
        /// </summary>
        public bool BrakPolaWlasnego { get; set; }
        public IPolaWlasneRozszerzoneERP PolaRozszerzone
        {
            get
            {
                if (polaRozszerzone == null)
                {
                    // BrakPolaWlasnego remembers a failed lookup, so unlike the other lazy
                    // properties a failure is not retried; setting it back to false allows another
                    // attempt.
                    if (!BrakPolaWlasnego)
                    {
                        string blad;
                        IPolaWlasneRozszerzoneERP _polaRozszerzone;

                        if (Baza.PolaWlasneRozszerzone.PobierzPolaWlasneRozszerzone(out _polaRozszerzone, out blad, Id, TypObiektuPWR_ERP.Kontrahent))
                        {
                            polaRozszerzone = _polaRozszerzone;
                            return polaRozszerzone;
                        }
                        else
                        {
                            // This line is the only place the class sets the flag. Once it is set,
                            // later reads return null at once until someone clears it.
                            BrakPolaWlasnego = true;
                            return null;
                        }
                    }
                    else
                        return null;
                }
                else
                    return polaRozszerzone;
            }
            set
            {
                polaRozszerzone = value;
            }
        }

        public string NrAnalitykaO { get; set; }
        public string NrAnalitykaD { get; set; }

        /// <summary>
        /// The group id is passed in here because the group itself is loaded lazily from it.
        /// EncjaZRow fills the other properties after construction.
        /// </summary>
        public KontrahentGT(IBazaERP erp, int _Grupa_Id)
            : base(erp)
        {
            GrupaKontrahenta_Id = _Grupa_Id;
        }


        // Statyczna klasa fabryczna

        public static IKontrahentERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // Builds the entity with an object initializer, so Id is set after the constructor
            // runs. None of the related data is loaded here; it loads when a lazy property is
            // first read. kh_Zablokowany is inverted, so a blocked row (true) gives Aktywny false.
            // kh_Rodzaj is cast directly to the enum from its integer value.
            return new KontrahentGT(bazaSubiekta, r["kh_IdGrupa"].NaInt2())
            {
                Id = r["kh_Id"].NaInt2(),
                Symbol = r["kh_Symbol"].NaString2(),
                RodzajKontrahenta = (RodzajKontrahentaERP)r["kh_Rodzaj"].NaInt2(),
                Regon = r["kh_REGON"].NaString2(),
                Kontakt = r["kh_Kontakt"].NaString2(),
                Osoba = r["kh_Osoba"].NaBoolean2(),
                Pesel = r["kh_PESEL"].NaString2(),
                NrDowodu = r["kh_NrDowodu"].NaString2(),
                WWW = r["kh_WWW"].NaString2(),
                Email = r["kh_EMail"].NaString2(),
                Uwagi = r["kh_Uwagi"].NaString2(),
                Aktywny = !r["kh_Zablokowany"].NaBoolean2(),
                Imie = r["kh_Imie"].NaString2(),
                Nazwisko = r["kh_Nazwisko"].NaString2(),
                Jednorazowy = r["kh_Jednorazowy"].NaBoolean2(),
                NrAnalitykaO = r["kh_NrAnalitykaO"].NaString2(),
                NrAnalitykaD = r["kh_NrAnalitykaD"].NaString2()
            };
        }


        /// <summary>
        /// A successful load caches the address, so the second read of AdresSiedziby here uses the
        /// cache and does not query again.
        /// </summary>
        public override string ToString()
        {
            // Reading AdresSiedziby may run a database query, and "---" is shown when no address
            // loads.
            return AdresSiedziby != null ? AdresSiedziby.Nazwa : "---";
        }


        /// <summary>
        /// A null argument returns false before any cast is tried.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // For an object that does not implement IKontrahentERP, as yields null. The cast below
            // then also gives null, so the method returns false.
            IKontrahentERP m = obj as IKontrahentERP;

            // Only a KontrahentGT can be equal; the explicit cast throws if obj implements
            // IKontrahentERP with some other class. Equality compares Id alone.
            if ((KontrahentGT)m == null)
            {
                return false;
            }

            // Only Id is compared. For example, two instances with Id 0 are equal even if every
            // other field differs.
            return Id == m.Id;

        }

        /// <summary>
        /// The hash comes from the base class, not from Id.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}

/*
 * Models one line of a trade or warehouse document. EncjaZRow builds it from a query row that
 * holds the line's own values and the numeric ids of related records. Related objects are not
 * loaded up front: each one is fetched through Baza the first time it is read, then kept in a
 * private field. Assigning a related object replaces the cached copy and, for most of them,
 * rewrites the matching id, so the id and the object stay in step. Values with no query column,
 * such as the production operation name, are fixed constants.
 */
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using System;
using System.Data;
using System.Linq;

namespace dordaVio.Encje
{
    /// <summary>
    /// Obsługa pozycji dokumentu z bazy NX1-NX4
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class PozycjaDokumentuNX : EncjaBazowy, IPozycjaDokumentuERP
    {
        /// <summary>
        /// Caches for lazily loaded related objects. Null means either not fetched yet or fetch not
        /// needed, so the getters decide which case applies by checking the matching id.
        /// </summary>
        private IPozycjaDokumentuERP naPozycji = null;
        private IDokumentERP handlowy = null;
        private IDokumentERP magazynowy = null;
        private ITowarERP towar = null;
        private IVatERP vat = null;
        private string numerSeryjny;
        private IPrzyczynaKorektyERP przyczynaKorekty = null;
        private IKategoriaERP kategoria = null;

        /// <summary>
        /// Arrays of warehouse movements and batches. Unlike the single objects, these are not
        /// keyed by an id; they are fetched by passing the whole line to Baza.
        /// </summary>
        private IDokMagRuchERP[] dokMagRuchy = null;
        private IPartiaERP[] partie = null;

        private IPolaWlasneRozszerzoneERP polaRozszerzone = null;

        public override int Id { get; set; }

        public int NaPozycji_Id { get; private set; }
        /// <summary>
        /// Pozycja, na która jest ta pozycja
        /// </summary>
        public IPozycjaDokumentuERP NaPozycji
        {
            get
            {
                // Loads only when nothing is cached and the id is non-zero, so an id of 0 means
                // "no parent line" and never reaches the database. A failed lookup returns null
                // without caching, so the next read queries again.
                if (naPozycji == null && NaPozycji_Id != 0)
                {
                    if (Baza.PozycjeDokumentu.PobierzPozycjeDokumentu(out IPozycjaDokumentuERP _naPozycji, out string blad, NaPozycji_Id))
                    {
                        naPozycji = _naPozycji;
                        return naPozycji;
                    }
                    return null;
                }
                else
                    return naPozycji;
            }
            set
            {
                // Keeping NaPozycji_Id in step matters. Setting null zeroes the id, so the getter
                // then returns null without a query instead of reloading the old parent.
                naPozycji = value;
                NaPozycji_Id = value == null ? 0 : value.Id;
            }
        }

        /// <summary>
        /// Plus / Minus
        /// </summary>
        public ZnakERP Znak { get; set; }

        /// <summary>
        /// Końcowy / Korygujący
        /// </summary>
        public StatusPozycjiERP StatusPozycji { get; set; }

        public int Handlowy_Id { get; private set; }
        /// <summary>
        /// Dokument_Id and Ruchy are aliases. Dokument_Id reads the trade document id, and Ruchy
        /// goes through the lazy DokMagRuchy getter.
        /// </summary>
        public int Dokument_Id => Handlowy_Id;
        public IDokMagRuchERP[] Ruchy => DokMagRuchy;
        public bool CzyAnulowana { get; set; }
        /// <summary>
        /// Reads an "Id" property by reflection from whatever object sits in Tag2. If Tag2 is null,
        /// the type has no such property, or the value is null, the result is 0. For example, an
        /// object whose Id is 7 gives 7.
        /// </summary>
        public int Tag2_StanowiskoId => Tag2 == null ? 0 : Convert.ToInt32(Tag2.GetType().GetProperty("Id")?.GetValue(Tag2) ?? 0);
        /// <summary>
        /// Dokument handlowy, który powoduje powstanie dokumentu magazynowego
        /// </summary>
        public IDokumentERP Handlowy
        {
            get
            {
                // Same lazy pattern as NaPozycji. A zero Handlowy_Id returns the cached field,
                // which is null unless the setter was used.
                if (handlowy == null && Handlowy_Id != 0)
                {
                    if (Baza.Dokumenty.PobierzDokument(out IDokumentERP _handlowy, out string blad, Handlowy_Id))
                    {
                        handlowy = _handlowy;
                        return handlowy;
                    }
                    return null;
                }
                else
                    return handlowy;
            }
            set
            {
                // Writes Handlowy_Id along with the object, which is also what Dokument_Id
                // reports.
                handlowy = value;
                Handlowy_Id = value == null ? 0 : value.Id;
            }
        }

        public int Magazynowy_Id { get; private set; }
        /// <summary>
        /// Dokument magazynowy, który powodował powstanie dokumentu handlowego
        /// </summary>
        public IDokumentERP Magazynowy
        {
            get
            {
                // The warehouse document is fetched through the same PobierzDokument call as the
                // trade document, just keyed by Magazynowy_Id.
                if (magazynowy == null && Magazynowy_Id != 0)
                {
                    if (Baza.Dokumenty.PobierzDokument(out IDokumentERP _magazynowy, out string blad, Magazynowy_Id))
                    {
                        magazynowy = _magazynowy;
                        return magazynowy;
                    }
                    return null;
                }
                else
                    return magazynowy;
            }
            set
            {
                magazynowy = value;
                Magazynowy_Id = value == null ? 0 : value.Id;
            }
        }

        public int Towar_Id { get; private set; }
        /// <summary>
        /// Towar / usługa
        /// </summary>
        public ITowarERP Towar
        {
            get
            {
                // Loads the goods record from Towar_Id on first read. A failed lookup is not
                // cached, so every later read retries until one succeeds or a value is assigned.
                if (towar == null && Towar_Id != 0)
                {
                    if (Baza.Towary.PobierzTowar(out ITowarERP _towar, out string blad, Towar_Id))
                    {
                        towar = _towar;
                        return towar;
                    }
                    return null;
                }
                else
                    return towar;
            }
            set
            {
                towar = value;
                Towar_Id = value == null ? 0 : value.Id;
            }
        }

        public RodzajTowaruERP RodzajTowaru { get; set; }
        public string Opis { get; set; }

        // The line query reads no production operation, so the name stays empty.
        public string OperacjeProdukcyjneNazwa => "";
        /// <summary>
        /// A line has no warehouses of its own in the query: it moves goods between those of its document.
        /// </summary>
        public int MagazynZrodlowyId => Handlowy == null ? 0 : Handlowy.MagazynZrodlowyID;
        /// <summary>
        /// Both warehouse ids read Handlowy, so reading either can trigger loading of the trade
        /// document. When there is none, they give 0.
        /// </summary>
        public int MagazynDocelowyId => Handlowy == null ? 0 : Handlowy.MagazynDocelowyID;
        /// <summary>
        /// Pozycja na dokumencie handlowym
        /// </summary>
        public int DokumentHandlowyLp { get; set; }
        public int DokumentMagazynowyLp { get; set; }
        public decimal Ilosc { get; set; }
        public decimal IloscMagazynowa { get; set; }
        /// <summary>
        /// Nazwa jednostki miary
        /// </summary>
        public string Jm { get; set; }

        /// <summary>
        /// Cena netto z dokumentu magazynowego, w walucie pozycji
        /// </summary>
        public decimal CenaMagazynowa { get; set; }

        /// <summary>
        /// Cena na fakturze
        /// </summary>
        public decimal CenaWaluta { get; set; }
        public decimal CenaNetto { get; set; }
        public decimal CenaBrutto { get; set; }
        public decimal Rabat { get; set; }

        public decimal WartoscMagazynowa { get; set; }
        public decimal WartoscNetto { get; set; }
        public decimal WartoscVat { get; set; }
        public decimal WartoscBrutto { get; set; }

        public string VAT_GUID { get; set; }
        public int Vat_Id { get; private set; }
        /// <summary>
        /// Vat pozycji dokumentu
        /// </summary>
        public IVatERP Vat
        {
            get
            {
                // Looks up by VAT_GUID rather than an integer id. The query is made whenever no
                // rate is cached, with no check for an empty key first.
                if (vat == null)
                {
                    if (Baza.Vaty.PobierzVat(out IVatERP _vat, out string blad, VAT_GUID))
                    {
                        vat = _vat;
                        return vat;
                    }
                    return null;
                }
                else
                    return vat;
            }
            set
            {
                // The setter writes VAT_GUID, so a later reload after the cache is cleared uses
                // the new rate's GUID. Null stores an empty string.
                vat = value;
                VAT_GUID = value == null ? "" : value.GUID;
            }
        }

        public decimal VatProc { get; set; }
        public DateTime? Termin { get; set; }

        public string NumerSeryjny
        {
            get
            {
                // Falls back to the first batch only when the stored number is exactly empty.
                // Reading Partie here may load the batches from the database. For example, a row
                // with an empty ob_NumerSeryjny and batches A and B returns A's Numer. A null
                // stored value is returned as null.
                if (numerSeryjny == "" && Partie?.Any() == true)
                {
                    // Pierwszy numer seryjny z pozycji
                    return Partie.First().Numer;
                }
                return numerSeryjny;
            }
            set
            {
                numerSeryjny = value;
            }
        }

        public bool Akcyza { get; set; }
        public decimal AkcyzaKwota { get; set; }
        public decimal AkcyzaWartosc { get; set; }
        public decimal CenaNabycia { get; set; }
        public decimal WartoscNabycia { get; set; }

        public int PrzyczynaKorekty_Id { get; private set; }
        public IPrzyczynaKorektyERP PrzyczynaKorekty
        {
            get
            {
                // Queries whenever nothing is cached, passing PrzyczynaKorekty_Id as it is,
                // including 0. The setter only replaces the cached object and leaves
                // PrzyczynaKorekty_Id unchanged.
                if (przyczynaKorekty == null)
                {
                    if (Baza.PrzyczynyKorekty.PobierzPrzyczyneKorekty(out IPrzyczynaKorektyERP _przyczynaKorekty, out string blad, PrzyczynaKorekty_Id))
                    {
                        przyczynaKorekty = _przyczynaKorekty;
                        return przyczynaKorekty;
                    }
                    return null;
                }
                else
                    return przyczynaKorekty;
            }
            set
            {
                przyczynaKorekty = value;
            }
        }

        public int Kategoria_Id { get; private set; }
        /// <summary>
        /// Kategoria
        /// </summary>
        public IKategoriaERP Kategoria
        {
            get
            {
                // Dla pustego IdKategorii nie wyszukuje
                if (kategoria == null && Kategoria_Id != 0)
                {
                    // Like the other lookups, a failure returns null and leaves the cache empty,
                    // so a later read queries again.
                    if (Baza.Kategorie.PobierzKategorie(out IKategoriaERP _kategoria, out string blad, Kategoria_Id))
                    {
                        kategoria = _kategoria;
                        return kategoria;
                    }
                    return null;
                }
                else
                    return kategoria;
            }
            set
            {
                kategoria = value;
                Kategoria_Id = value == null ? 0 : value.Id;
            }
        }

        public IDokMagRuchERP[] DokMagRuchy
        {
            get
            {
                // Fetches the movements by passing this line itself. Assigning null resets the
                // cache, so the next read loads them again.
                if (dokMagRuchy == null)
                {
                    if (Baza.DokMagRuchy.PobierzRuchyPozycji(out IDokMagRuchERP[] _dokMagRuchy, out string blad, this))
                    {
                        dokMagRuchy = _dokMagRuchy;
                        return dokMagRuchy;
                    }
                    return null;
                }
                else
                    return dokMagRuchy;
            }
            set
            {
                dokMagRuchy = value;
            }
        }

        public IPartiaERP[] Partie
        {
            get
            {
                // Batches are fetched by passing this line, and are also read by the NumerSeryjny
                // getter. A failed fetch returns null rather than an empty array.
                if (partie == null)
                {
                    if (Baza.Partie.PobierzPartiePozycji(out IPartiaERP[] _partie, out string blad, this))
                    {
                        partie = _partie;
                        return partie;
                    }
                    return null;
                }
                else
                    return partie;
            }
            set
            {
                partie = value;
            }
        }

        public IPolaWlasneRozszerzoneERP PolaRozszerzone
        {
            get
            {
                return null;
            }
            set
            {
                polaRozszerzone = value;
            }
        }

        /// <summary>
        /// Free slots for callers to attach their own data to a line. Of these, only Tag2 is read
        /// here, by Tag2_StanowiskoId.
        /// </summary>
        public object Tag { get; set; }
        public object Tag2 { get; set; }
        public bool BoolTag { get; set; }
        public bool BoolTag2 { get; set; }
        public decimal DecimalTag { get; set; }
        public decimal DecimalTag2 { get; set; }

        /// <summary>
        /// Takes only the foreign-key ids, through the private setters. The related objects stay
        /// unloaded until their getters are first read. The erp argument is passed on to the base
        /// class.
        /// </summary>
        public PozycjaDokumentuNX(IBazaERP erp, 
            int _NaPozycji_Id, 
            int _Handlowy_Id, 
            int _Magazynowy_Id,
            int _Towar_Id, 
            int _Vat_Id, 
            int _PrzyczynaKorekty_Id,
            int _Kategoria_Id) : base(erp)
        {
            NaPozycji_Id = _NaPozycji_Id;
            Handlowy_Id = _Handlowy_Id;
            Magazynowy_Id = _Magazynowy_Id;
            Towar_Id = _Towar_Id;
            Vat_Id = _Vat_Id;
            PrzyczynaKorekty_Id = _PrzyczynaKorekty_Id;
            Kategoria_Id = _Kategoria_Id;
        }

        /// <summary>
        /// Maps one query row whose columns use the ob_ prefix. The object initializer runs after
        /// the constructor, so the ids are already set when the plain values are assigned. Znak and
        /// StatusPozycji are cast straight from the stored integers. The goods kind is translated
        /// by TowarNX.RodzajNXnaGT. The VAT rate is carried both as ob_VatId into Vat_Id and as
        /// ob_VatGUID, which the Vat getter uses.
        /// </summary>
        public static IPozycjaDokumentuERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            return new PozycjaDokumentuNX(bazaSubiekta,
                r["ob_DoId"].NaInt(), 
                r["ob_DokHanId"].NaInt(),
                r["ob_DokMagId"].NaInt(),
                r["ob_TowId"].NaInt(),
                r["ob_VatId"].NaInt(),
                r["ob_PrzyczynaKorektyId"].NaInt(),
                r["ob_KategoriaId"].NaInt())
            {
                Id = r["ob_Id"].NaInt(),
                VAT_GUID = r["ob_VatGUID"].NaString(),
                Znak = (ZnakERP)r["ob_Znak"].NaInt(),
                StatusPozycji = (StatusPozycjiERP)r["ob_Status"].NaInt(),
                RodzajTowaru = TowarNX.RodzajNXnaGT(r["ob_TowRodzaj"].NaInt()),
                Opis = r["ob_Opis"].NaString(),

                DokumentHandlowyLp = r["ob_DokHanLp"].NaInt(),
                DokumentMagazynowyLp = r["ob_DokMagLp"].NaInt(),

                Ilosc = r["ob_Ilosc"].NaDecimal(),
                IloscMagazynowa = r["ob_IloscMag"].NaDecimal(),
                Jm = r["ob_Jm"].NaString(),

                CenaMagazynowa = r["ob_CenaMag"].NaDecimal(),
                CenaWaluta = r["ob_CenaWaluta"].NaDecimal(),
                CenaNetto = r["ob_CenaNetto"].NaDecimal(),
                CenaBrutto = r["ob_CenaBrutto"].NaDecimal(),
                Rabat = r["ob_Rabat"].NaDecimal(),

                WartoscMagazynowa = r["ob_WartMag"].NaDecimal(),
                WartoscNetto = r["ob_WartNetto"].NaDecimal(),

                WartoscVat = r["ob_WartVat"].NaDecimal(),
                WartoscBrutto = r["ob_WartBrutto"].NaDecimal(),

                VatProc = r["ob_VatProc"].NaDecimal(),
                Termin = r["ob_Termin"].NaDateN(),

                NumerSeryjny = r["ob_NumerSeryjny"].NaString(),

                Akcyza = r["ob_Akcyza"].NaBoolean(),
                AkcyzaKwota = r["ob_AkcyzaKwota"].NaDecimal(),
                AkcyzaWartosc = r["ob_AkcyzaWartosc"].NaDecimal(),

                CenaNabycia = r["ob_CenaNabycia"].NaDecimal(),
                WartoscNabycia = r["ob_WartNabycia"].NaDecimal()
            };
        }

        public string PolaWlasne(string nazwa)
        {
            return "";
        }

        public override string ToString()
        {
            return base.ToString() + " Id:" + Id.ToString();
        }
    }
}

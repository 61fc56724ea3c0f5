/*
 * Maps rows of _produkcjaGT_Paleta to Paleta objects and writes them back. The static Wczytaj
 * methods build instances through EncjaZRow, and the instance Zapisz methods send parameterized
 * INSERT or UPDATE statements inside serializable transactions. Each link column is kept as an id
 * plus a private cache field. A getter fills that cache on first read, from the attached _Buffor
 * when there is one, or else from the production database or the ERP warehouse interfaces.
 * Remaining, reserved and available quantities are recomputed on every call from the pallet's
 * consumption list, optionally per warehouse or from series stock. The partial save methods update
 * one group of columns, and several of them then resave positions and custom fields in separate
 * calls, so a caller must check each boolean result.
 */
using adBaza;
using tordeTo;
using tordeTo.Encje;
using adKontrolki.GridScheme;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// A pallet row in _produkcjaGT_Paleta. Linked entities are held as ids that are loaded on
    /// demand, either from the Buffor when one is set or straight from the production and ERP
    /// databases. Quantity figures are worked out from the pallet's consumption list.
    /// </summary>
    public class Paleta : ILokalizowany
    {
        /// <summary>
        /// The setter is public, so loaders attach the shared cache after EncjaZRow has built the
        /// object. Getters test Buffor on every uncached read, so attaching or swapping it later
        /// changes where the next lookups go. Objects that are already cached stay as they are.
        /// </summary>
        public _Buffor Buffor { get; set; }

        /// <summary>
        /// Set only by the constructor. Zapisz and every partial save fall back to it when the
        /// caller passes no production database, and the lazy loaders always pass it on.
        /// </summary>
        public BazaProdukcji bazaProdukcji { get; private set; }
        /// <summary>
        /// ERP warehouse access. It is used for documents, goods, customers, document lines,
        /// movements, warehouses and series stock whenever no Buffor is attached, and it is handed
        /// to every entity loader.
        /// </summary>
        IBazaERP bazaMagazyn = null;
        /// <summary>
        /// Only handed on to entity loaders and to new custom-field sets. No member here calls it
        /// directly.
        /// </summary>
        IBazaERP bazaKadry = null;

        #region Konstruktor

        /// <summary>
        /// The Buffor is optional. Without one, every lazy property reads its database directly.
        /// </summary>
        public Paleta(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            // Only the three database handles and the optional Buffor are set here. Every *_Id
            // starts at 0 and every cache starts empty, so the id-based link properties read as
            // null until an id or an object is assigned.
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        #endregion

        #region Właściwości

        #region Bazodanowe

        /// <summary>
        /// 0 marks a pallet not yet inserted. Zapisz branches on it, and the number getters, the
        /// ZurzyciaPalety setter and PolaWlasne treat only Id &gt; 0 as a saved pallet.
        /// </summary>
        public int Id { get; set; }
        //Produkcja
        public int Produkcja_Id { get; private set; }
        /// <summary>
        /// Cache for Produkcja. It is filled by the getter or by the setter, and only the setter
        /// clears it.
        /// </summary>
        Produkcja produkcja;
        public Produkcja Produkcja
        {
            get
            {
                // An id of 0 means no link. The cached object is ignored then, even if one was
                // assigned earlier.
                if (Produkcja_Id == 0)
                    return null;

                // Lazy load. With a Buffor the shared cache is used, otherwise a direct database
                // read. A null result is not remembered, so each later read tries again.
                if (produkcja == null)
                {
                    // The loader's boolean result is ignored. Whatever the out parameter holds is
                    // cached and returned.
                    if (Buffor == null)
                        Encje.Produkcja.Wczytaj(out produkcja, bazaProdukcji, bazaMagazyn, bazaKadry, Produkcja_Id, false);
                    else
                        produkcja = Buffor.GetProdukcja(Produkcja_Id);
                }
                return produkcja;
            }
            set
            {
                // An object whose Id is 0 is stored, but Produkcja_Id becomes 0, so the getter
                // returns null for it.
                produkcja = value;
                // The setter keeps the id and the cached object in step. Setting null clears the
                // link to 0.
                Produkcja_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Zapisz writes this id as a plain int rather than DokumentGT.Id, so an unlinked pallet is
        /// stored with 0, not NULL. Wczytaj_WgDokumentId relies on the same raw value.
        /// </summary>
        public int Dokument_Id { get; set; }
        IDokumentERP dokumentGT;
        public IDokumentERP DokumentGT
        {
            get
            {
                // The cached document is checked before Dokument_Id, so a document assigned
                // through the setter is returned even if the id is later changed by hand.
                if (dokumentGT == null)
                {
                    if (Dokument_Id != 0)
                    {
                        // Direct reads discard the error text that comes back in the second out
                        // parameter.
                        if (Buffor == null)
                            bazaMagazyn.Dokumenty.PobierzDokument(out dokumentGT, out string _, Dokument_Id);
                        else
                            dokumentGT = Buffor.GetDokumentGT(Dokument_Id);

                        // The loaded value is returned even when it is null. A null result is not
                        // remembered, so each later read queries again.
                        return dokumentGT;
                    }
                    else
                        return null;
                }
                else
                    return dokumentGT;
            }
            set
            {
                dokumentGT = value;
                // A document whose Id is 0 still stays in dokumentGT, and the getter returns it
                // because the cache is checked before the id.
                Dokument_Id = value == null ? 0 : value.Id;
                // Assigning the document also replaces the stored full number, with "" for null.
                // The DokumentNrPelny getter treats "" as "not yet filled".
                dokumentNrPelny = value == null ? "" : value.NrPelny;
            }
        }
        /// <summary>
        /// A string field starts as null, not "". An object built only through the constructor
        /// therefore fails the getter's empty test and returns null until a value is assigned.
        /// </summary>
        string dokumentNrPelny;
        public string DokumentNrPelny
        {
            get
            {
                // Reading this property can write to the database. When the stored number is empty
                // but the document can be loaded, the number is copied from the document. If the
                // pallet already has a row (Id > 0) and the number is not empty, the whole record
                // is then saved through Zapisz with its own bazaProdukcji.
                if (dokumentNrPelny == "" && Dokument_Id > 0 && DokumentGT != null)
                {
                    // This reuses the document that the condition has just loaded and cached, so
                    // no second lookup runs.
                    dokumentNrPelny = DokumentGT.NrPelny;

                    // Zapisz reads this getter again for its parameter. By then the field is
                    // non-empty, so this getter does not save again there. DokumentZKNrPelny may
                    // still do its own fill and save inside that call.
                    if (this.Id > 0 && dokumentNrPelny != "")
                        Zapisz(null);
                }
                return dokumentNrPelny;
            }
            set
            {
                // Stores the text only. Dokument_Id and dokumentGT are left alone, so the number
                // and the link can differ until one of them is set again.
                dokumentNrPelny = value;
            }
        }
        /// <summary>
        /// Free text. UtworzNaPodstawiePozycjiDokumentu builds it from the document number, "//Poz
        /// LP ", the line number and a dot. Wczytaj_WgNumerPelnyLower matches on it without regard
        /// to case.
        /// </summary>
        public string NumerPelny { get; set; }
        /// <summary>
        /// Stored as an int. Wczytaj_WgProdukcyjnePrzedMontazemAktywneTw leaves out the stored
        /// value 6, and ZapiszTylkoStatus writes this column alone.
        /// </summary>
        public StatusPalety Status { get; set; }
        /// <summary>
        /// Wyjsciowa pallets take their own branch in the series-mode quantity methods. New pallets
        /// from a document line are Magazynowa.
        /// </summary>
        public RodzajPalety Rodzaj { get; set; }
        /// <summary>
        /// Goods id in the ERP. It is written as a raw int into the NOT NULL Id_tw column. The
        /// WgTwId searches filter on it, and WMS_TowarId exposes it.
        /// </summary>
        public int Id_tw { get; set; }
        ITowarERP towarGT;
        public ITowarERP TowarGT
        {
            get
            {
                // As with DokumentGT, the cached object wins. Changing Id_tw after goods were
                // cached does not reload them.
                if (towarGT == null)
                {
                    // An id of 0 yields null without touching the ERP database.
                    if (Id_tw != 0)
                    {
                        if (Buffor == null)
                            bazaMagazyn.Towary.PobierzTowar(out towarGT, out string _, Id_tw);
                        else
                            towarGT = Buffor.GetTowarGT(Id_tw);

                        return towarGT;
                    }
                    else
                        return null;
                }
                else
                    return towarGT;
            }
            set
            {
                towarGT = value;
                Id_tw = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Starting quantity of the pallet. The remaining-quantity figures subtract consumptions
        /// from it without ever changing it, and WMS_IloscPoczatkowa mirrors it.
        /// </summary>
        public decimal Ilosc { get; set; }
        // The pallet's quantity of its product, in pieces (SferaNX.WystawWZ issues it on the WZ line).
        public decimal IloscSztuk => Ilosc;
        /// <summary>
        /// Delivery code. Pallets built from a document line take the line's trimmed serial number.
        /// Searches match it by substring LIKE, by lower-case equality or by an exact IN list.
        /// </summary>
        public string KodDostawy { get; set; }
        /// <summary>
        /// Creation time. New pallets from a document line get the server time, and every
        /// date-range search filters on this column.
        /// </summary>
        public DateTime DataUtworzenia { get; set; }
        /// <summary>
        /// Only EncjaZRow and the Raportujacy setter can assign it, because the setter is private.
        /// </summary>
        public int Raportujacy_Id { get; private set; }
        Pracownik raportujacy;
        public Pracownik Raportujacy
        {
            get
            {
                if (Raportujacy_Id == 0)
                    return null;

                if (raportujacy == null)
                {
                    if (Buffor == null)
                        Pracownik.Wczytaj(out raportujacy, bazaProdukcji, bazaMagazyn, bazaKadry, Raportujacy_Id, false);
                    else
                        raportujacy = Buffor.GetPracownik(Raportujacy_Id);
                }
                return raportujacy;
            }
            set
            {
                raportujacy = value;
                Raportujacy_Id = value == null ? 0 : value.Id;
            }
        }
        public int Stanowisko_Id { get; private set; }
        Stanowisko stanowisko;
        /// <summary>
        /// Virtual, so a derived class can replace the lookup. Zapisz reads the id to store through
        /// this property, so an override also changes what is saved.
        /// </summary>
        public virtual Stanowisko Stanowisko
        {
            get
            {
                if (Stanowisko_Id == 0)
                    return null;

                if (stanowisko == null)
                {
                    if (Buffor == null)
                        Encje.Stanowisko.Wczytaj(out stanowisko, bazaProdukcji, bazaMagazyn, bazaKadry, Stanowisko_Id, false);
                    else
                        stanowisko = Buffor.GetStanowisko(Stanowisko_Id);
                }
                return stanowisko;
            }
            set
            {
                stanowisko = value;
                Stanowisko_Id = value == null ? 0 : value.Id;
            }
        }
        public int StacjaRobocza_Id { get; private set; }
        StacjaRobocza stacjaRobocza;
        public StacjaRobocza StacjaRobocza
        {
            get
            {
                if (StacjaRobocza_Id == 0)
                    return null;

                if (stacjaRobocza == null)
                {
                    if (Buffor == null)
                        Encje.StacjaRobocza.Wczytaj(out stacjaRobocza, bazaProdukcji, bazaMagazyn, bazaKadry, StacjaRobocza_Id, false);
                    else
                        stacjaRobocza = Buffor.GetStacjaRobocza(StacjaRobocza_Id);
                }
                return stacjaRobocza;
            }
            set
            {
                stacjaRobocza = value;
                StacjaRobocza_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Packaging goods id. Zapisz writes the raw id, and EncjaZRow copies the same column into
        /// WMS_Opakowanie_Id as well.
        /// </summary>
        public int Id_opak { get; set; }
        ITowarERP opakowanieGT;
        /// <summary>
        /// Packaging is a goods item, so it goes through the same Towary interface and
        /// Buffor.GetTowarGT as TowarGT, with its own cache field.
        /// </summary>
        public ITowarERP OpakowanieGT
        {
            get
            {
                if (opakowanieGT == null)
                {
                    if (Id_opak != 0)
                    {
                        if (Buffor == null)
                            bazaMagazyn.Towary.PobierzTowar(out opakowanieGT, out string _, Id_opak);
                        else
                            opakowanieGT = Buffor.GetTowarGT(Id_opak);

                        return opakowanieGT;
                    }
                    else
                        return null;
                }
                else
                    return opakowanieGT;
            }
            set
            {
                opakowanieGT = value;
                Id_opak = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// EncjaZRow also reads this column into WMS_IloscOpakowania.
        /// </summary>
        public decimal IloscOpakowania { get; set; }
        /// <summary>
        /// Print state. Wczytaj_WgDrukowania selects on it together with StacjaRoboczaWydruku_Id,
        /// and ZapiszTylkoFlagaDrukowaniaIStacja writes only the print columns.
        /// </summary>
        public FlagaDrukowania FlagaDrukowania { get; set; }
        /// <summary>
        /// Null until set. It is saved as NULL when empty, and Wczytaj_WgDatyUtworzeniaIDruku also
        /// matches on it.
        /// </summary>
        public DateTime? DataWydruku { get; set; }
        /// <summary>
        /// Print workstation. It is a second link to the StacjaRobocza table, next to
        /// StacjaRobocza_Id, with its own cache field.
        /// </summary>
        public int StacjaRoboczaWydruku_Id { get; private set; }
        StacjaRobocza stacjaRoboczaWydruku;
        public StacjaRobocza StacjaRoboczaWydruku
        {
            get
            {
                if (StacjaRoboczaWydruku_Id == 0)
                    return null;

                if (stacjaRoboczaWydruku == null)
                {
                    if (Buffor == null)
                        Encje.StacjaRobocza.Wczytaj(out stacjaRoboczaWydruku, bazaProdukcji, bazaMagazyn, bazaKadry, StacjaRoboczaWydruku_Id, false);
                    else
                        stacjaRoboczaWydruku = Buffor.GetStacjaRobocza(StacjaRoboczaWydruku_Id);
                }
                return stacjaRoboczaWydruku;
            }
            set
            {
                stacjaRoboczaWydruku = value;
                StacjaRoboczaWydruku_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Remarks. Zapisz, ZapiszTylkoProdukcjeWageKosztuPolaWlasne and ZapiszTylkoDaneMagazynowe
        /// write this column.
        /// </summary>
        public string Uwagi { get; set; }
        /// <summary>
        /// Stays null until it is read or assigned. A pallet built from a document line gets an
        /// empty list, so reading it before the first save does not query by Id 0.
        /// </summary>
        List<PozycjaPalety> pozycjePalety;
        /// <summary>
        /// The getter depends on PozycjaPalety.WczytajPozycjePalety filling this field for this
        /// pallet. It returns whatever the field holds afterwards.
        /// </summary>
        public List<PozycjaPalety> PozycjePalety
        {
            get
            {
                if (pozycjePalety == null)
                {
                    // The loader's boolean result is ignored. If the load does not fill the list,
                    // null is returned and the next read tries again.
                    PozycjaPalety.WczytajPozycjePalety(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                }
                return pozycjePalety;
            }
            set
            {
                pozycjePalety = value;
            }
        }
        List<OdrzutProdukcji> zurzyciaPalety;
        public virtual List<OdrzutProdukcji> ZurzyciaPalety
        {
            get
            {
                // The list comes from OdrzutProdukcji.WczytajOdrzutyPalety or from the Buffor, and
                // both are given this pallet. The field is returned as they leave it.
                if (zurzyciaPalety == null)
                {
                    // Any value returned by either loader is discarded here. The list has to reach
                    // this object through the ZurzyciaPalety setter.
                    if (Buffor == null)
                        OdrzutProdukcji.WczytajOdrzutyPalety(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                    else
                        Buffor.GetListaRozchodowPalety(this);
                }
                return zurzyciaPalety;
            }
            // Clearing the list also makes the Buffor forget its cached consumptions for this
            // pallet. The next read then reloads them instead of reusing the cache.
            set
            {
                // A non-null assignment only replaces the field, and the Buffor is not told about
                // it.
                zurzyciaPalety = value;
                // Only a saved pallet (Id > 0) has an entry in the Buffor to forget.
                if (value == null && Buffor != null && Id > 0)
                    Buffor.ZapomnijListeRozchodowPalety(Id);
            }
        }
        /// <summary>
        /// ToList builds a new list on every call. Adding or removing items in the result does not
        /// change ZurzyciaPalety, but the consumption objects are the same instances.
        /// </summary>
        public List<OdrzutProdukcji> ZurzyciaPaletyBezDokNULL
        {
            get
            {
                // The working set for all quantity figures. Rows marked for deletion are dropped.
                // A row with a document id is kept only if that document can be loaded, while rows
                // with no document (id 0) are always kept. Each call loads ZurzyciaPalety and may
                // load every referenced document.
                return ZurzyciaPalety.Where(o => !o.doUsuniecia).Where(z => z.Dokument_Id == 0 || (z.Dokument_Id > 0 && z.DokumentGT != null)).ToList();
            }
        }
        public int Przydzial_Id { get; private set; }
        Przydział przydzial;
        /// <summary>
        /// NormaProdukcjiPalety falls back to this allocation's norm when the pallet has no norm id
        /// of its own.
        /// </summary>
        public Przydział Przydzial
        {
            get
            {
                if (Przydzial_Id == 0)
                    return null;

                if (przydzial == null)
                {
                    if (Buffor == null)
                        Przydział.Wczytaj(out przydzial, bazaProdukcji, bazaMagazyn, bazaKadry, Przydzial_Id, false);
                    else
                        przydzial = Buffor.GetPrzydzial(Przydzial_Id);
                }
                return przydzial;
            }
            set
            {
                przydzial = value;
                Przydzial_Id = value == null ? 0 : value.Id;
            }
        }
        public int SposobPakowania_Id { get; private set; }
        PakowanieWyrobu sposobPakowania;
        public PakowanieWyrobu SposobPakowania
        {
            get
            {
                if (SposobPakowania_Id == 0)
                    return null;

                if (sposobPakowania == null)
                {
                    if (Buffor == null)
                        PakowanieWyrobu.Wczytaj(out sposobPakowania, bazaProdukcji, bazaMagazyn, bazaKadry, SposobPakowania_Id, false);
                    else
                        sposobPakowania = Buffor.GetPakowanieWyrobu(SposobPakowania_Id);
                }
                return sposobPakowania;
            }
            set
            {
                sposobPakowania = value;
                SposobPakowania_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Cost weight. Pallets built from a document line start at 100, and
        /// ZapiszTylkoProdukcjeWageKosztuPolaWlasne saves it together with production and remarks.
        /// </summary>
        public decimal WagaKosztuPalety { get; set; }
        /// <summary>
        /// 0 means the norm is taken from the allocation. Wczytaj_WgIdsNorm matches only this
        /// stored column.
        /// </summary>
        public int NormaProdukcjiPalety_Id { get; private set; }
        NormaProdukcji normaProdukcjiPalety;
        public virtual NormaProdukcji NormaProdukcjiPalety
        {
            get
            {
                // With no own norm id, the allocation's norm is returned. Zapisz writes
                // NormaProdukcjiPalety.Id, so the allocation's norm id is persisted as the
                // pallet's own on the next full save.
                if (NormaProdukcjiPalety_Id == 0)
                {
                    // Reading Przydzial may load the allocation just to reach its norm. That norm
                    // is not kept in normaProdukcjiPalety, and NormaProdukcjiPalety_Id stays 0.
                    if (Przydzial != null)
                        return Przydzial.NormaProdukcji;
                    else
                        return null;
                }

                if (normaProdukcjiPalety == null)
                {
                    if (Buffor == null)
                        Encje.NormaProdukcji.Wczytaj(out normaProdukcjiPalety, bazaProdukcji, bazaMagazyn, bazaKadry, NormaProdukcjiPalety_Id, false);
                    else
                        normaProdukcjiPalety = Buffor.GetNormaProdukcji(NormaProdukcjiPalety_Id);
                }
                return normaProdukcjiPalety;
            }
            set
            {
                normaProdukcjiPalety = value;
                NormaProdukcjiPalety_Id = value == null ? 0 : value.Id;
            }
        }
        public int DokumentZK_Id { get; set; }
        IDokumentERP dokumentZK;
        public IDokumentERP DokumentZK
        {
            get
            {
                // Same lookup path as DokumentGT, including the Buffor.GetDokumentGT call, but
                // with a separate cache field.
                if (dokumentZK == null)
                {
                    if (DokumentZK_Id != 0)
                    {
                        if (Buffor == null)
                            bazaMagazyn.Dokumenty.PobierzDokument(out dokumentZK, out string _, DokumentZK_Id);
                        else
                            dokumentZK = Buffor.GetDokumentGT(DokumentZK_Id);

                        return dokumentZK;
                    }
                    else
                        return null;
                }
                else
                    return dokumentZK;
            }
            set
            {
                dokumentZK = value;
                DokumentZK_Id = value == null ? 0 : value.Id;
                // The stored ZK number is replaced in the same step as the link, with "" for null.
                dokumentZKNrPelny = value == null ? "" : value.NrPelny;
            }
        }
        string dokumentZKNrPelny;
        public string DokumentZKNrPelny
        {
            get
            {
                // Reading this property can write to the database, in the same way as
                // DokumentNrPelny. An empty number is filled from the loaded ZK document, and an
                // existing pallet (Id > 0) is saved in full at once when the number is not empty.
                if (dokumentZKNrPelny == "" && DokumentZK_Id > 0 && DokumentZK != null)
                {
                    dokumentZKNrPelny = DokumentZK.NrPelny;

                    // Zapisz also reads DokumentNrPelny, which may do its own fill and save. This
                    // field is already non-empty at that point, so this getter does not trigger a
                    // second time.
                    if (this.Id > 0 && dokumentZKNrPelny != "")
                        Zapisz(null);
                }
                return dokumentZKNrPelny;
            }
            set
            {
                dokumentZKNrPelny = value;
            }
        }
        /// <summary>
        /// Customer link. Wczytaj_WgDatyUtworzeniaTwKh filters on it, and ZapiszTylkoNormeZKiKh
        /// writes it together with the norm and the ZK document.
        /// </summary>
        public int Kontrahent_Id { get; private set; }
        IKontrahentERP kontrahent;
        public virtual IKontrahentERP Kontrahent
        {
            get
            {
                if (Kontrahent_Id == 0)
                    return null;

                if (kontrahent == null)
                {
                    if (Buffor == null)
                        bazaMagazyn.Kontrahenci.PobierzKontrahenta(out kontrahent, out string _, Kontrahent_Id);
                    else
                        kontrahent = Buffor.GetKontrahentGT(Kontrahent_Id);
                }
                return kontrahent;
            }
            set
            {
                kontrahent = value;
                Kontrahent_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Custom-field set. It is filled lazily by PolaWlasne, or directly by the period and goods
        /// searches from their joined pw_ columns.
        /// </summary>
        PolaWlasneObiektu polaWlasne;
        public PolaWlasneObiektu PolaWlasne
        {
            get
            {
                if (polaWlasne == null)
                {
                    // A saved pallet looks up its custom fields by type and id. When none exist,
                    // and always for an unsaved pallet, an empty set bound to this pallet is
                    // created. The getter never returns null.
                    if (this.Id > 0)
                    {
                        if (Buffor == null)
                        {
                            PolaWlasneObiektu.Wczytaj_WgTypObiektId(out polaWlasne, bazaProdukcji, bazaMagazyn, bazaKadry, TypObiektuEncji.Paleta, this.Id);
                        }
                        else
                        {
                            polaWlasne = Buffor.GetPolaWlasne(TypObiektuEncji.Paleta, this.Id);
                        }

                        // Covers a lookup that yields null. The new empty set stays in memory
                        // only, and a cascade save later decides whether it is written.
                        if (polaWlasne == null)
                        {
                            polaWlasne = new PolaWlasneObiektu(bazaProdukcji, bazaMagazyn, bazaKadry, Buffor);
                            this.polaWlasne.Obiekt_Id = Id;
                            this.polaWlasne.TypObiektu = TypObiektuEncji.Paleta;
                        }
                    }
                    else
                    {
                        // For an unsaved pallet Obiekt_Id is 0 here. The save methods set it to
                        // the real Id before saving the fields.
                        polaWlasne = new PolaWlasneObiektu(bazaProdukcji, bazaMagazyn, bazaKadry, Buffor);
                        this.polaWlasne.Obiekt_Id = Id;
                        this.polaWlasne.TypObiektu = TypObiektuEncji.Paleta;
                    }
                }
                return polaWlasne;
            }
            // Private, so outside code replaces the set only through UstawPoleWlasne, which also
            // resets its Id and its owner.
            private set
            {
                polaWlasne = value;
            }
        }
        /// <summary>
        /// Source document line. It is written as a raw int by Zapisz, ZapiszTylkoDokumentIpozycje
        /// and ZapiszTylkoDaneMagazynowe.
        /// </summary>
        public int PozycjaDokumentu_Id { get; set; }
        IPozycjaDokumentuERP pozycjaDokumentu;
        public IPozycjaDokumentuERP PozycjaDokumentu
        {
            get
            {
                if (pozycjaDokumentu == null)
                {
                    if (PozycjaDokumentu_Id != 0)
                    {
                        // Lines use Buffor.GetPozycjaGT, a separate call from the document
                        // lookups.
                        if (Buffor == null)
                            bazaMagazyn.PozycjeDokumentu.PobierzPozycjeDokumentu(out pozycjaDokumentu, out string _, PozycjaDokumentu_Id);
                        else
                            pozycjaDokumentu = Buffor.GetPozycjaGT(PozycjaDokumentu_Id);

                        return pozycjaDokumentu;
                    }
                    else
                        return null;
                }
                else
                    return pozycjaDokumentu;
            }
            set
            {
                pozycjaDokumentu = value;
                PozycjaDokumentu_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Warehouse movement id. Wczytaj_WgProdukcyjnePrzedMontazemAktywneTw picks pallets where
        /// it is 0, so Zapisz storing it as a raw int matters there.
        /// </summary>
        public int DokMagRuch_Id { get; set; }
        IDokMagRuchERP dokMagRuch;
        public IDokMagRuchERP DokMagRuch
        {
            get
            {
                // Movements are always read as income movements (RuchPrzychodowy).
                if (dokMagRuch == null)
                {
                    if (DokMagRuch_Id != 0)
                    {
                        if (Buffor == null)
                            bazaMagazyn.DokMagRuchy.PobierzRuch(out dokMagRuch, out string _, DokMagRuch_Id, RodzajDokMagRuchuERP.Przychod);
                        else
                            dokMagRuch = Buffor.GetDokMagRuchPrzychodoweGT(DokMagRuch_Id);

                        return dokMagRuch;
                    }
                    else
                        return null;
                }
                else
                    return dokMagRuch;
            }
            set
            {
                dokMagRuch = value;
                DokMagRuch_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Series id. When it is 0, StanSerii returns a one-entry array with zero stock instead of
        /// querying.
        /// </summary>
        public int Seria_Id { get; set; }
        //brak pola Lp

        Tuple2<int, int, decimal>[] stanSerii;
        /// <summary>
        /// The quantity methods compare Item2 with a warehouse id and sum Item3. The fallback puts
        /// Seria_Id in Item1.
        /// </summary>
        public Tuple2<int, int, decimal>[] StanSerii
        {
            get
            {
                // Series stock is read once and kept. Assign null to force a fresh read after
                // stock changes.
                if (stanSerii == null)
                {
                    // With Seria_Id 0 a new one-entry array is built on every read and never
                    // stored. The series-mode sums then get 0 stock for any magId.
                    if (Seria_Id != 0)
                    {
                        if (Buffor == null)
                            bazaMagazyn.DokMagRuchy.StanMagzynowySerii(out stanSerii, out string _, Seria_Id);
                        else
                            stanSerii = Buffor.GetStanMagazynowySerii(Seria_Id);

                        // A null from the lookup is returned but not kept, so the next read
                        // queries again.
                        return stanSerii;
                    }
                    else
                        return new Tuple2<int, int, decimal>[] { new Tuple2<int, int, decimal>(Seria_Id, 0, 0) };
                }
                else
                    return stanSerii;
            }
            set
            {
                stanSerii = value;
            }
        }
        /// <summary>
        /// Expiry date. It is taken from the document line's Termin for new pallets and saved as
        /// NULL when empty.
        /// </summary>
        public DateTime? TerminWaznosci { get; set; }
        /// <summary>
        /// Private setter. Only EncjaZRow and the FlagaWlasna setter change it.
        /// </summary>
        public int FlagaWlasna_Id { get; private set; }
        FlagaWlasna flagaWlasna;
        public FlagaWlasna FlagaWlasna
        {
            get
            {
                if (FlagaWlasna_Id == 0)
                    return null;

                if (flagaWlasna == null)
                {
                    // This lookup takes no bazaKadry and ignores the Buffor, so it always reads
                    // the database directly.
                    Encje.FlagaWlasna.Wczytaj(out flagaWlasna, bazaProdukcji, bazaMagazyn, FlagaWlasna_Id, false);
                }
                return flagaWlasna;
            }
            set
            {
                flagaWlasna = value;
                FlagaWlasna_Id = value == null ? 0 : value.Id;
            }
        }
        public string FlagaWlasnaUwaga { get; set; }

        #endregion

        #region WMS

        /// <summary>
        /// ILokalizowany view of the pallet. Most members map onto the pallet's own columns. Only
        /// the WMS_ values with setters are stored separately, and ZapiszTylkoDaneWMS writes them.
        /// </summary>
        public int WMS_IdObiektu => Id;
        public RodzajObiektuWMS WMS_RodzajObiektu => RodzajObiektuWMS.Paleta;
        /// <summary>
        /// Stored WMS remaining quantity, separate from the computed IloscPozostala. It changes
        /// only when code sets it and saves it.
        /// </summary>
        public decimal? WMS_IloscPozostala { get; set; }
        /// <summary>
        /// Follows Ilosc on every read, so a later change to Ilosc moves this value too.
        /// </summary>
        public decimal WMS_IloscPoczatkowa => Ilosc;
        public int WMS_TowarId => Id_tw;
        public ITowarERP WMS_Towar => TowarGT;
        public string WMS_KodDostawy => KodDostawy;
        public DateTime WMS_DataUtworzenia => DataUtworzenia;
        public string WMS_PochodzenieNazwa => NumerPelny;
        /// <summary>
        /// Stored as an int. Pallets built from a document line start as Nieaktywny.
        /// </summary>
        public StatusWMS WMS_Status { get; set; }
        public DateTime? WMS_DataStatusu { get; set; }
        /// <summary>
        /// Zapisz and ZapiszTylkoDaneWMS write WMS_PodPrzydzial.Id rather than this field, so 0
        /// here is stored as NULL.
        /// </summary>
        public int WMS_PodPrzydzial_Id { get; set; }
        Przydział WMS_podPrzydzial;
        public Przydział WMS_PodPrzydzial
        {
            get
            {
                if (WMS_PodPrzydzial_Id == 0)
                    return null;

                if (WMS_podPrzydzial == null)
                {
                    // Same Przydział loader and Buffor.GetPrzydzial call as Przydzial, with a
                    // cache field of its own.
                    if (Buffor == null)
                        Przydział.Wczytaj(out WMS_podPrzydzial, bazaProdukcji, bazaMagazyn, bazaKadry, WMS_PodPrzydzial_Id, false);
                    else
                        WMS_podPrzydzial = Buffor.GetPrzydzial(WMS_PodPrzydzial_Id);
                }
                return WMS_podPrzydzial;
            }
            set
            {
                WMS_podPrzydzial = value;
                WMS_PodPrzydzial_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// As with the sub-allocation, the saves write WMS_Magazyn.Id, so 0 is stored as NULL.
        /// </summary>
        public int WMS_Magazyn_Id { get; set; }
        IMagazynERP WMS_magazyn;
        public IMagazynERP WMS_Magazyn
        {
            get
            {
                if (WMS_Magazyn_Id == 0)
                    return null;

                if (WMS_magazyn == null)
                {
                    // Warehouses come from the ERP Magazyny interface, or from Buffor.GetMagazynGT
                    // when a Buffor is attached.
                    if (Buffor == null)
                        bazaMagazyn.Magazyny.PobierzMagazyn(out WMS_magazyn, out string _, WMS_Magazyn_Id);
                    else
                        WMS_magazyn = Buffor.GetMagazynGT(WMS_Magazyn_Id);
                }
                return WMS_magazyn;
            }
            set
            {
                WMS_magazyn = value;
                WMS_Magazyn_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Saved through WMS_LokalizacjaWMS.Id, so 0 is stored as NULL.
        /// </summary>
        public int WMS_LokalizacjaWMS_Id { get; set; }
        LokalizacjaWMS WMS_lokalizacjaWMS;
        public LokalizacjaWMS WMS_LokalizacjaWMS
        {
            get
            {
                if (WMS_LokalizacjaWMS_Id == 0)
                    return null;

                if (WMS_lokalizacjaWMS == null)
                {
                    // Locations are production-database entities, loaded with
                    // LokalizacjaWMS.Wczytaj when no Buffor is attached.
                    if (Buffor == null)
                        LokalizacjaWMS.Wczytaj(out WMS_lokalizacjaWMS, bazaProdukcji, bazaMagazyn, bazaKadry, WMS_LokalizacjaWMS_Id, false);
                    else
                        WMS_lokalizacjaWMS = Buffor.GetLokalizacjaWMS(WMS_LokalizacjaWMS_Id);
                }
                return WMS_lokalizacjaWMS;
            }
            set
            {
                WMS_lokalizacjaWMS = value;
                WMS_LokalizacjaWMS_Id = value == null ? 0 : value.Id;
            }
        }
        public StatusExWMS WMS_StatusEx { get; set; }
        /// <summary>
        /// Set to "" for pallets built from a document line. Zapisz and ZapiszTylkoDaneWMS write
        /// it.
        /// </summary>
        public string WMS_NrOryginalu { get; set; }
        /// <summary>
        /// EncjaZRow reads it from the Id_opak column. None of the save methods here writes it
        /// back.
        /// </summary>
        public int WMS_Opakowanie_Id { get; set; }
        /// <summary>
        /// Plain property with no lazy load and no tie to WMS_Opakowanie_Id. EncjaZRow leaves it
        /// null.
        /// </summary>
        public ITowarERP WMS_Opakowanie { get; set; }
        /// <summary>
        /// EncjaZRow fills it from the IloscOpakowania column. None of the save methods here writes
        /// it.
        /// </summary>
        public decimal WMS_IloscOpakowania { get; set; }
        public int WMS_SposobPakowania_Id { get; set; }
        /// <summary>
        /// Not loaded from WMS_SposobPakowania_Id, which EncjaZRow fills from the
        /// SposobPakowania_Id column. It stays null unless assigned.
        /// </summary>
        public PakowanieWyrobu WMS_SposobPakowania {get;set;}

        #endregion

        #region Niebazodanowe

        /// <summary>
        /// Differs from IloscPozostalaBezDokNULL(false) in two ways. It also subtracts consumptions
        /// whose document id is set but cannot be loaded, and it has no warehouse filter.
        /// </summary>
        public decimal IloscPozostala
        {
            // Quantity left on the pallet, counting every consumption not marked for deletion
            // except reservations. Reservations are subtracted separately in IloscDostepna. The
            // result is clamped at zero. Example: Ilosc 100, consumptions 30 and 20, reservation
            // 15 gives 100 - 50 = 50.
            get { return Math.Max(0, Ilosc - ZurzyciaPalety.Where(o => !o.doUsuniecia).Where(o => o.RodzajOdrzutu != RodzajOdrzutu.RezerwacjaPalety).Sum(x => x.Ilosc)); }
        }


        /// <summary>
        /// Quantity left, counting only consumptions that have no document or whose document can be
        /// loaded. magId limits both sides to one warehouse, and null means all warehouses. With
        /// serie set, the figure comes from the series stock instead of Ilosc, except for output
        /// pallets whose production is missing or still awaiting acceptance.
        /// </summary>
        public decimal IloscPozostalaBezDokNULL(bool serie, int? magId = null)
        {
            // Plain mode subtracts every non-reservation consumption in the chosen warehouse from
            // Ilosc. Example: Ilosc 100 with consumptions of 30 in warehouse 1 and 20 in warehouse
            // 2 gives 70 for magId 1 and 50 for magId null.
            if (!serie)
            {
                return Math.Max(0, Ilosc - ZurzyciaPaletyBezDokNULL.Where(o => !o.doUsuniecia && (magId == null || o.MagazynWejscia_Id == magId)).Where(o => o.RodzajOdrzutu != RodzajOdrzutu.RezerwacjaPalety).Sum(x => x.Ilosc));
            }
            else
            {
                // An output pallet with no production, or with production in Do_Akceptacji, is
                // still counted from Ilosc even in series mode. Every non-reservation consumption
                // is subtracted from it.
                if (Rodzaj == RodzajPalety.Wyjsciowa && (this.Produkcja == null || (this.Produkcja != null && this.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji)))
                {
                    // Same figure as the plain branch. Only Wyjsciowa pallets reach it, and
                    // evaluating the condition may load Produkcja.
                    return Math.Max(0, Ilosc - ZurzyciaPaletyBezDokNULL.Where(o => !o.doUsuniecia && (magId == null || o.MagazynWejscia_Id == magId)).Where(o => o.RodzajOdrzutu != RodzajOdrzutu.RezerwacjaPalety).Sum(x => x.Ilosc));
                }
                else
                {
                    // Series mode: the starting point is the stock of the series (Item3 summed,
                    // filtered by warehouse Item2). Only planned consumptions
                    // (RozchodPaletyZaplanowany) are taken off it, and other kinds are not
                    // deducted here. Example: series stock 80 with planned consumptions 10 and 5
                    // gives 65.
                    return Math.Max(0, StanSerii.Where(s => magId == null || s.Item2 == magId).Sum(x => x.Item3) - ZurzyciaPaletyBezDokNULL.Where(o => !o.doUsuniecia && (magId == null || o.MagazynWejscia_Id == magId)).Where(o => o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyZaplanowany).Sum(x => x.Ilosc));
                }
            }
        }
        /// <summary>
        /// jak są rozchody z produkcji to dla tej palety pobierane są z przydzialu po produkty, a nie po serii
        /// </summary>
        public decimal IloscPozostalaBezDokNULLprzydzialu(Przydział prz, bool serie)
        {
            // prz and its OdrzutyProdukcji must be non-null. This method has no warehouse filter,
            // and prz's list is read as it is held in memory.
            if (!serie)
            {
                // Example: Ilosc 100. This pallet lists 20 for another allocation and 30 for prz.
                // prz itself now holds 40 for this pallet. The result is 100 - (20 + 40) = 40, and
                // the stored 30 is ignored.
                return Math.Max(0, Ilosc - (ZurzyciaPaletyBezDokNULL.Where(o => !o.doUsuniecia).Where(o => o.RodzajOdrzutu != RodzajOdrzutu.RezerwacjaPalety && o.Przydzial_Id != prz.Id).Sum(x => x.Ilosc) + prz.OdrzutyProdukcji.Where(o => !o.doUsuniecia).Where(o => o.RodzajOdrzutu != RodzajOdrzutu.RezerwacjaPalety && o.Paleta_Id == this.Id).Sum(x => x.Ilosc)));
            }
            else
            {
                // Unlike IloscPozostalaBezDokNULL, this branch requires a non-null Produkcja. A
                // pallet without production falls through to the series stock.
                if (Rodzaj == RodzajPalety.Wyjsciowa && this.Produkcja != null && this.Produkcja.StatusProdukcji == StatusProdukcji.Do_Akceptacji)
                {
                    // Same computation as the plain branch above.
                    return Math.Max(0, Ilosc - (ZurzyciaPaletyBezDokNULL.Where(o => !o.doUsuniecia).Where(o => o.RodzajOdrzutu != RodzajOdrzutu.RezerwacjaPalety && o.Przydzial_Id != prz.Id).Sum(x => x.Ilosc) + prz.OdrzutyProdukcji.Where(o => !o.doUsuniecia).Where(o => o.RodzajOdrzutu != RodzajOdrzutu.RezerwacjaPalety && o.Paleta_Id == this.Id).Sum(x => x.Ilosc)));
                }
                else
                {
                    // Series mode for an allocation: series stock summed over all warehouses,
                    // minus planned consumptions. As above, prz's own entries replace the pallet's
                    // stored ones.
                    return Math.Max(0, StanSerii.Sum(x => x.Item3) - (ZurzyciaPaletyBezDokNULL.Where(o => !o.doUsuniecia).Where(o => o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyZaplanowany && o.Przydzial_Id != prz.Id).Sum(x => x.Ilosc) + prz.OdrzutyProdukcji.Where(o => !o.doUsuniecia).Where(o => o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyZaplanowany && o.Paleta_Id == this.Id).Sum(x => x.Ilosc)));
                }
            }
        }
        /// <summary>
        /// Quantity issued by document (RozchodDokumentem), counting only consumptions without a
        /// document or with a loadable one.
        /// </summary>
        public decimal IloscOdprawionaBezDokNULL
        {
            get
            {
                // No RozchodDokumentem rows give 0. Example: issued rows of 12 and 8 plus a
                // reservation of 5 give 20, because the reservation is not of this kind.
                return Math.Max(0, ZurzyciaPaletyBezDokNULL.Where(o => !o.doUsuniecia).Where(z => z.RodzajOdrzutu == RodzajOdrzutu.RozchodDokumentem).Sum(x => x.Ilosc));
            }
        }
        /// <summary>
        /// Sums reservations (RezerwacjaPalety) among consumptions without a document or with a
        /// loadable one. magId works as in IloscPozostalaBezDokNULL.
        /// </summary>
        public decimal IloscZarezerwowana(int? magId)
        {
            // Example: reservations of 5 in warehouse 1 and 7 in warehouse 2 give 5 for magId 1
            // and 12 for magId null.
            return Math.Max(0, ZurzyciaPaletyBezDokNULL.Where(o => !o.doUsuniecia && (magId == null || o.MagazynWejscia_Id == magId)).Where(z => z.RodzajOdrzutu == RodzajOdrzutu.RezerwacjaPalety).Sum(x => x.Ilosc));
        }
        /// <summary>
        /// Reserved quantity where prz's in-memory reservations for this pallet replace the
        /// pallet's stored reservations for prz. Example: another allocation reserves 5, the stored
        /// prz reservation is 8, and prz now holds 12, so the result is 5 + 12 = 17.
        /// </summary>
        public decimal IloscZarezerwowanaPrzydzialu(Przydział prz)
        {
            // prz must be non-null. Its OdrzutyProdukcji is read as held in memory, and entries
            // marked for deletion are skipped on both sides.
            return Math.Max(0, ZurzyciaPaletyBezDokNULL.Where(o => !o.doUsuniecia).Where(o => o.RodzajOdrzutu == RodzajOdrzutu.RezerwacjaPalety && o.Przydzial_Id != prz.Id).Sum(x => x.Ilosc) + prz.OdrzutyProdukcji.Where(o => !o.doUsuniecia).Where(o => o.RodzajOdrzutu == RodzajOdrzutu.RezerwacjaPalety && o.Paleta_Id == this.Id).Sum(x => x.Ilosc));
        }
        /// <summary>
        /// Available = remaining - reserved, never below zero. Example: remaining 50 with reserved
        /// 15 gives 35. Remaining 10 with reserved 15 gives 0.
        /// </summary>
        public decimal IloscDostepna(bool serie, int? magId = null)
        {
            // Both terms get the same magId, so the warehouse filter applies to remaining and
            // reserved alike. In series mode the remaining side starts from series stock, while
            // reservations still come from the consumption list.
            return Math.Max(0, IloscPozostalaBezDokNULL(serie, magId) - IloscZarezerwowana(magId));
        }
        /// <summary>
        /// The allocation-aware counterpart of IloscDostepna. Both terms swap in prz's own
        /// consumptions, so unsaved allocation edits are reflected.
        /// </summary>
        public decimal IloscDostepnaPrzydzialu(Przydział prz, bool serie)
        {
            // Example: remaining for prz 40 and reserved for prz 17 give 23. Remaining 10 with
            // reserved 17 gives 0.
            return Math.Max(0, IloscPozostalaBezDokNULLprzydzialu(prz, serie) - IloscZarezerwowanaPrzydzialu(prz));
        }

        public void PrzeliczPolaWlasne(PolaWlasne _polaWlasne, bool odswiez, bool serie)
        {
            // Reading PolaWlasne may query the custom fields or create an empty set. The
            // recalculation gets this pallet as its object, together with the refresh and series
            // flags.
            if (PolaWlasne != null)
                PolaWlasne.PrzeliczWartosci(_polaWlasne, this, odswiez, serie);
        }

        #endregion

        #endregion

        #region Konstruktory

        /// <summary>
        /// Builds a pallet from one row. The prefix selects columns when the row comes from a join.
        /// Private id setters are set directly, so no linked entity is loaded here. No Buffor is
        /// set, and callers assign it afterwards.
        /// </summary>
        private static Paleta EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, string prefix = "")
        {
            // Each value is read as dr[prefix + name], so the row must carry every listed column,
            // including the WMS_ ones. Enum columns are cast from int without a range check.
            // DokumentNrPelny and DokumentZKNrPelny go through setters that store the text without
            // touching the links.
            Paleta e = new Paleta(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = dr[prefix + "Id"].NaInt2(),
                Produkcja_Id = dr[prefix + "Produkcja_Id"].NaInt2(),
                Dokument_Id = dr[prefix + "Dokument_Id"].NaInt2(),
                DokumentNrPelny = dr[prefix + "DokumentNrPelny"].NaString2(),
                NumerPelny = dr[prefix + "NumerPelny"].NaString2(),
                Status = (StatusPalety)dr[prefix + "Status"].NaInt2(),
                Rodzaj = (RodzajPalety)dr[prefix + "Rodzaj"].NaInt2(),
                Id_tw = dr[prefix + "Id_tw"].NaInt2(),
                Ilosc = dr[prefix + "Ilosc"].NaDecimal2(),
                KodDostawy = dr[prefix + "KodDostawy"].NaString2(),
                DataUtworzenia = dr[prefix + "DataUtworzenia"].NaDate2(),
                Raportujacy_Id = dr[prefix + "Raportujacy_Id"].NaInt2(),
                Stanowisko_Id = dr[prefix + "Stanowisko_Id"].NaInt2(),
                StacjaRobocza_Id = dr[prefix + "StacjaRobocza_Id"].NaInt2(),
                Id_opak = dr[prefix + "Id_opak"].NaInt2(),
                IloscOpakowania = dr[prefix + "IloscOpakowania"].NaDecimal2(),
                FlagaDrukowania = (FlagaDrukowania)dr[prefix + "FlagaDrukowania"].NaInt2(),
                DataWydruku = dr[prefix + "DataWydruku"].NaDateN2(),
                StacjaRoboczaWydruku_Id = dr[prefix + "StacjaRoboczaWydruku_Id"].NaInt2(),
                Uwagi = dr[prefix + "Uwagi"].NaString2(),
                Przydzial_Id = dr[prefix + "Przydzial_Id"].NaInt2(),
                SposobPakowania_Id = dr[prefix + "SposobPakowania_Id"].NaInt2(),
                WagaKosztuPalety = dr[prefix + "WagaKosztuPalety"].NaDecimal2(),
                NormaProdukcjiPalety_Id = dr[prefix + "NormaProdukcjiPalety_Id"].NaInt2(),
                DokumentZK_Id = dr[prefix + "DokumentZK_Id"].NaInt2(),
                DokumentZKNrPelny = dr[prefix + "DokumentZKNrPelny"].NaString2(),
                Kontrahent_Id = dr[prefix + "Kontrahent_Id"].NaInt2(),
                PozycjaDokumentu_Id = dr[prefix + "PozycjaDokumentu_Id"].NaInt2(),
                DokMagRuch_Id = dr[prefix + "DokMagRuch_Id"].NaInt2(),
                Seria_Id = dr[prefix + "Seria_Id"].NaInt2(),
                //brak pola Lp
                TerminWaznosci = dr[prefix + "TerminWaznosci"].NaDateN2(),
                FlagaWlasna_Id = dr[prefix + "FlagaWlasna_Id"].NaInt2(),
                FlagaWlasnaUwaga = dr[prefix + "FlagaWlasnaUwaga"].NaString2(),

                WMS_IloscPozostala = dr[prefix + "WMS_IloscPozostala"].NaDecimalN2(),
                WMS_Status = (StatusWMS)dr[prefix + "WMS_Status"].NaInt2(),
                WMS_DataStatusu = dr[prefix + "WMS_DataStatusu"].NaDateN2(),
                WMS_PodPrzydzial_Id = dr[prefix + "WMS_PodPrzydzial_Id"].NaInt2(),
                WMS_Magazyn_Id = dr[prefix + "WMS_Magazyn_Id"].NaInt2(),
                WMS_LokalizacjaWMS_Id = dr[prefix + "WMS_LokalizacjaWMS_Id"].NaInt2(),
                WMS_StatusEx = (StatusExWMS)dr[prefix + "WMS_StatusEx"].NaInt2(),
                WMS_NrOryginalu = dr[prefix + "WMS_NrOryginalu"].NaString2(),
                WMS_Opakowanie_Id = dr[prefix + "Id_opak"].NaInt2(),
                WMS_IloscOpakowania = dr[prefix + "IloscOpakowania"].NaInt2(),
                WMS_SposobPakowania_Id = dr[prefix + "SposobPakowania_Id"].NaInt2()
            };

            return e;
        }

        /// <summary>
        /// Creates an unsaved stock pallet (Id 0, Magazynowa, Aktywna) from an ERP document line.
        /// The line must have a Towar, at least one movement in DokMagRuchy, a non-null
        /// NumerSeryjny, and either a warehouse or a trade document.
        /// </summary>
        public static Paleta UtworzNaPodstawiePozycjiDokumentu(BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, IPozycjaDokumentuERP pozycja, StacjaRobocza stacjaRobocza, Stanowisko stanowisko, string uwagi = "", Pracownik raportujacy = null, ITowarERP opakowanie = null, decimal iloscOpakowania = 0, PakowanieWyrobu sposobPakowania = null, NormaProdukcji norma = null)
        {
            // The initializer runs top to bottom through the setters. DokumentGT prefers the
            // warehouse document over the trade one and stores its number, which the next line
            // writes again. Ilosc converts the warehouse quantity by the goods' unit factor and
            // rounds to 3 places, so 12 at factor 2.5 gives 30.000. DokMagRuch and Seria_Id come
            // from the first movement only. The empty lists keep PozycjePalety and ZurzyciaPalety
            // from querying before the first save.
            var paleta = new Paleta(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = 0,
                Buffor = null,//!
                DataUtworzenia = bazaProdukcji.CzasSerwera(),
                DataWydruku = null,
                FlagaDrukowania = FlagaDrukowania.NONE,
                Produkcja = null,
                Przydzial = null,
                Rodzaj = RodzajPalety.Magazynowa,
                StacjaRoboczaWydruku = null,
                Stanowisko = stanowisko,
                Status = StatusPalety.Aktywna,
                ZurzyciaPalety = new List<OdrzutProdukcji>(),
                PozycjePalety = new List<PozycjaPalety>(),
                DokumentGT = pozycja.Magazynowy != null ? pozycja.Magazynowy : pozycja.Handlowy,
                DokumentNrPelny = pozycja.Magazynowy != null ? pozycja.Magazynowy.NrPelny : pozycja.Handlowy.NrPelny,
                TowarGT = pozycja.Towar,
                Ilosc = Math.Round(pozycja.IloscMagazynowa * pozycja.Towar.PrzelicznikJm, 3),
                KodDostawy = pozycja.NumerSeryjny.Trim(),
                NumerPelny = pozycja.Magazynowy != null ? pozycja.Magazynowy.NrPelny + "//Poz LP " + pozycja.DokumentMagazynowyLp.ToString() + "." : pozycja.Handlowy.NrPelny + "//Poz LP " + pozycja.DokumentHandlowyLp.ToString() + ".",
                OpakowanieGT = opakowanie,
                IloscOpakowania = iloscOpakowania,
                Raportujacy = raportujacy,
                StacjaRobocza = stacjaRobocza,
                Uwagi = uwagi,
                SposobPakowania = sposobPakowania,
                WagaKosztuPalety = 100,
                NormaProdukcjiPalety = norma,
                DokumentZK = null,
                DokumentZKNrPelny = "",
                Kontrahent = null,
                PozycjaDokumentu = pozycja,
                DokMagRuch = pozycja.DokMagRuchy[0],
                Seria_Id = pozycja.DokMagRuchy[0].SeriaId,
                TerminWaznosci = pozycja.Termin,
                FlagaWlasna = null,
                FlagaWlasnaUwaga = "",
                WMS_IloscPozostala = null,
                WMS_Status = StatusWMS.Nieaktywny,
                WMS_DataStatusu = null,
                WMS_PodPrzydzial = null,
                WMS_Magazyn = null,
                WMS_LokalizacjaWMS = null,
                WMS_StatusEx = StatusExWMS.NONE,
                WMS_NrOryginalu = ""
            };

            // Nothing is written to the database here. Zapisz with Id 0 inserts the row and
            // assigns the new Id.
            return paleta;
        }

        #endregion

        #region Przydatne

        /// <summary>
        /// Id is reset to 0 so the passed field set is saved as a new row owned by this pallet
        /// rather than updating the row it came from.
        /// </summary>
        public void UstawPoleWlasne(PolaWlasneObiektu _polaWlasne)
        {
            this.PolaWlasne = _polaWlasne;
            this.PolaWlasne.Id = 0;
            // Obiekt_Id takes the current Id, which is 0 for an unsaved pallet. The cascade in
            // Zapisz sets it again once the row exists.
            this.PolaWlasne.Obiekt_Id = Id;
            this.PolaWlasne.TypObiektu = TypObiektuEncji.Paleta;
        }

        #endregion

        /// <summary>
        /// An Id of 0 inserts and any other Id updates. Returns false on a failed transaction or on
        /// any exception, with nothing thrown. With zapis_kaskadowy the positions and custom fields
        /// are then saved, each through its own call outside the pallet's transaction. A failure
        /// part-way leaves the earlier writes in place.
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // Both branches send the same column list. A new column has to be added to the INSERT,
            // the UPDATE, EncjaZRow and the table alike.
            if (this.Id == 0)
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();

                    // Link columns are written from the loaded entities (Produkcja.Id,
                    // Stanowisko.Id and so on) rather than from the stored ids. Reading them may
                    // load each entity. A link whose entity does not load is written as NULL.
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                new Zapytanie(@"INSERT INTO _produkcjaGT_Paleta (
                                    Produkcja_Id
                                    ,Dokument_Id
                                    ,DokumentNrPelny
                                    ,NumerPelny
                                    ,Status
                                    ,Rodzaj
                                    ,Id_tw
                                    ,Ilosc
                                    ,KodDostawy
                                    ,DataUtworzenia
                                    ,Raportujacy_Id
                                    ,Stanowisko_Id
                                    ,StacjaRobocza_Id
                                    ,Id_opak
                                    ,IloscOpakowania
                                    ,FlagaDrukowania
                                    ,DataWydruku
                                    ,StacjaRoboczaWydruku_Id
                                    ,Uwagi
                                    ,Przydzial_Id
                                    ,SposobPakowania_Id
                                    ,WagaKosztuPalety
                                    ,NormaProdukcjiPalety_Id
                                    ,DokumentZK_Id
                                    ,DokumentZKNrPelny
                                    ,Kontrahent_Id
                                    ,PozycjaDokumentu_Id
                                    ,DokMagRuch_Id
                                    ,Seria_Id
                                    ,TerminWaznosci
                                    ,FlagaWlasna_Id
                                    ,FlagaWlasnaUwaga

                                    ,WMS_IloscPozostala
                                    ,WMS_Status
                                    ,WMS_DataStatusu
                                    ,WMS_PodPrzydzial_Id
                                    ,WMS_Magazyn_Id
                                    ,WMS_LokalizacjaWMS_Id
                                    ,WMS_StatusEx
                                    ,WMS_NrOryginalu
                            ) VALUES (
                                    @Produkcja_Id
                                    ,@Dokument_Id
                                    ,@DokumentNrPelny
                                    ,@NumerPelny
                                    ,@Status
                                    ,@Rodzaj
                                    ,@Id_tw
                                    ,@Ilosc
                                    ,@KodDostawy
                                    ,@DataUtworzenia
                                    ,@Raportujacy_Id
                                    ,@Stanowisko_Id
                                    ,@StacjaRobocza_Id
                                    ,@Id_opak
                                    ,@IloscOpakowania
                                    ,@FlagaDrukowania
                                    ,@DataWydruku
                                    ,@StacjaRoboczaWydruku_Id
                                    ,@Uwagi
                                    ,@Przydzial_Id
                                    ,@SposobPakowania_Id
                                    ,@WagaKosztuPalety
                                    ,@NormaProdukcjiPalety_Id
                                    ,@DokumentZK_Id
                                    ,@DokumentZKNrPelny
                                    ,@Kontrahent_Id
                                    ,@PozycjaDokumentu_Id
                                    ,@DokMagRuch_Id
                                    ,@Seria_Id
                                    ,@TerminWaznosci
                                    ,@FlagaWlasna_Id
                                    ,@FlagaWlasnaUwaga

                                    ,@WMS_IloscPozostala
                                    ,@WMS_Status
                                    ,@WMS_DataStatusu
                                    ,@WMS_PodPrzydzial_Id
                                    ,@WMS_Magazyn_Id
                                    ,@WMS_LokalizacjaWMS_Id
                                    ,@WMS_StatusEx
                                    ,@WMS_NrOryginalu
                            )"
                , new[] {
                                    new SqlParameter("@Produkcja_Id", this.Produkcja == null ? (object)DBNull.Value : this.Produkcja.Id)
                                    ,new SqlParameter("@Dokument_Id", Dokument_Id)
                                    ,new SqlParameter("@DokumentNrPelny", DokumentNrPelny.NaString())
                                    ,new SqlParameter("@NumerPelny", NumerPelny.NaString())
                                    ,new SqlParameter("@Status", (int)this.Status)
                                    ,new SqlParameter("@Rodzaj", (int)this.Rodzaj)
                                    ,new SqlParameter("@Id_tw", Id_tw)
                                    ,new SqlParameter("@Ilosc", Ilosc)
                                    ,new SqlParameter("@KodDostawy", KodDostawy.NaString())
                                    ,new SqlParameter("@DataUtworzenia", DataUtworzenia)
                                    ,new SqlParameter("@Raportujacy_Id", Raportujacy == null ? (object)DBNull.Value : Raportujacy.Id)
                                    ,new SqlParameter("@Stanowisko_Id", this.Stanowisko == null ? (object)DBNull.Value : this.Stanowisko.Id)
                                    ,new SqlParameter("@StacjaRobocza_Id", this.StacjaRobocza == null ? (object)DBNull.Value : this.StacjaRobocza.Id)
                                    ,new SqlParameter("@Id_opak", Id_opak)
                                    ,new SqlParameter("@IloscOpakowania", IloscOpakowania)
                                    ,new SqlParameter("@FlagaDrukowania", (int)this.FlagaDrukowania)
                                    ,new SqlParameter("@DataWydruku", !this.DataWydruku.HasValue ? (object)DBNull.Value : this.DataWydruku)
                                    ,new SqlParameter("@StacjaRoboczaWydruku_Id", StacjaRoboczaWydruku == null ? (object)DBNull.Value : StacjaRoboczaWydruku.Id)
                                    ,new SqlParameter("@Uwagi", Uwagi.NaString())
                                    ,new SqlParameter("@Przydzial_Id",  this.Przydzial == null ? (object)DBNull.Value : this.Przydzial.Id)
                                    ,new SqlParameter("@SposobPakowania_Id", this.SposobPakowania == null ? (object)DBNull.Value : this.SposobPakowania.Id)
                                    ,new SqlParameter("@WagaKosztuPalety", this.WagaKosztuPalety)
                                    ,new SqlParameter("@NormaProdukcjiPalety_Id", this.NormaProdukcjiPalety == null ? (object)DBNull.Value : this.NormaProdukcjiPalety.Id)
                                    ,new SqlParameter("@DokumentZK_Id", DokumentZK_Id)
                                    ,new SqlParameter("@DokumentZKNrPelny", DokumentZKNrPelny.NaString())
                                    ,new SqlParameter("@Kontrahent_Id", this.Kontrahent == null ? (object)DBNull.Value : this.Kontrahent.Id)
                                    ,new SqlParameter("@PozycjaDokumentu_Id", PozycjaDokumentu_Id)
                                    ,new SqlParameter("@DokMagRuch_Id", DokMagRuch_Id)
                                    ,new SqlParameter("@Seria_Id", Seria_Id)
                                    ,new SqlParameter("@TerminWaznosci", !TerminWaznosci.HasValue ? (object)DBNull.Value : this.TerminWaznosci)
                                    ,new SqlParameter("@FlagaWlasna_Id", this.FlagaWlasna == null ? (object)DBNull.Value : this.FlagaWlasna.Id)
                                    ,new SqlParameter("@FlagaWlasnaUwaga", FlagaWlasnaUwaga.NaString())

                                    ,new SqlParameter("@WMS_IloscPozostala", !WMS_IloscPozostala.HasValue ? (object)DBNull.Value : WMS_IloscPozostala.Value)
                                    ,new SqlParameter("@WMS_Status", (int)WMS_Status)
                                    ,new SqlParameter("@WMS_DataStatusu", !WMS_DataStatusu.HasValue ? (object)DBNull.Value : WMS_DataStatusu)
                                    ,new SqlParameter("@WMS_PodPrzydzial_Id", this.WMS_PodPrzydzial == null ? (object)DBNull.Value : this.WMS_PodPrzydzial.Id)
                                    ,new SqlParameter("@WMS_Magazyn_Id", this.WMS_Magazyn == null ? (object)DBNull.Value : this.WMS_Magazyn.Id)
                                    ,new SqlParameter("@WMS_LokalizacjaWMS_Id", this.WMS_LokalizacjaWMS == null ? (object)DBNull.Value : this.WMS_LokalizacjaWMS.Id)
                                    ,new SqlParameter("@WMS_StatusEx", (int)WMS_StatusEx)
                                    ,new SqlParameter("@WMS_NrOryginalu", WMS_NrOryginalu.NaString())
                                }, false, true)}
                , IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // The new identity is taken before the positions are saved, because each
                        // position is given this pallet and needs its Id.
                        Id = odp.id;
                        // Without the cascade only the pallet row is written. Positions and custom
                        // fields in the database stay as they were.
                        if (zapis_kaskadowy)
                        {
                            // Reading PozycjePalety loads the positions when none are held. Each
                            // position is then pointed at this pallet and saved with its own
                            // cascade.
                            foreach (var poz in this.PozycjePalety)
                            {
                                poz.Paleta = this;
                                // Positions are saved with the database passed to this call, or
                                // with the pallet's own when none was passed.
                                if (!poz.Zapisz(_bazaProdukcji ?? bazaProdukcji, true))
                                    return false;
                            }

                            // The custom fields are bound to the Id just assigned. For a new
                            // pallet the owner id was 0 until now.
                            this.PolaWlasne.Obiekt_Id = Id;
                            // Custom fields are saved only if they already have a row or at least
                            // one field holds a date, number or text value. Otherwise no empty row
                            // is created.
                            if (this.PolaWlasne.Id != 0 || (PolaWlasne.Id == 0 && PolaWlasne.Pola.Count(p => p.WartoscD != null || p.WartoscN !=null || p.WartoscS != null) > 0))
                            {
                                // The custom fields always use the pallet's own bazaProdukcji,
                                // even when another one was passed for the pallet itself.
                                if (!this.PolaWlasne.Zapisz(bazaProdukcji, true))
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
                catch
                {
                    // Any exception gives false, including one thrown while a lazy link loads for
                    // a parameter. On the insert path Id may already hold the new value if the
                    // failure came during the cascade.
                    return false;
                }
            }
            else
            {
                try
                {
                    Odpowiedz odp = new Odpowiedz();

                    // Same parameters as the insert plus @Id, so the same lazy loads happen. A
                    // link that cannot be loaded replaces the stored id with NULL.
                    if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                new Zapytanie(@"UPDATE _produkcjaGT_Paleta 
                                SET Produkcja_Id = @Produkcja_Id
                                    ,Dokument_Id = @Dokument_Id
                                    ,DokumentNrPelny = @DokumentNrPelny
                                    ,NumerPelny = @NumerPelny
                                    ,Status = @Status
                                    ,Rodzaj = @Rodzaj
                                    ,Id_tw = @Id_tw
                                    ,Ilosc = @Ilosc
                                    ,KodDostawy = @KodDostawy
                                    ,DataUtworzenia = @DataUtworzenia
                                    ,Raportujacy_Id = @Raportujacy_Id
                                    ,Stanowisko_Id = @Stanowisko_Id
                                    ,StacjaRobocza_Id = @StacjaRobocza_Id
                                    ,Id_opak = @Id_opak
                                    ,IloscOpakowania = @IloscOpakowania
                                    ,FlagaDrukowania = @FlagaDrukowania
                                    ,DataWydruku = @DataWydruku
                                    ,StacjaRoboczaWydruku_Id = @StacjaRoboczaWydruku_Id
                                    ,Uwagi = @Uwagi
                                    ,Przydzial_Id = @Przydzial_Id
                                    ,SposobPakowania_Id = @SposobPakowania_Id
                                    ,WagaKosztuPalety = @WagaKosztuPalety
                                    ,NormaProdukcjiPalety_Id = @NormaProdukcjiPalety_Id
                                    ,DokumentZK_Id = @DokumentZK_Id
                                    ,DokumentZKNrPelny = @DokumentZKNrPelny
                                    ,Kontrahent_Id = @Kontrahent_Id
                                    ,PozycjaDokumentu_Id = @PozycjaDokumentu_Id
                                    ,DokMagRuch_Id = @DokMagRuch_Id
                                    ,Seria_Id = @Seria_Id
                                    ,TerminWaznosci = @TerminWaznosci
                                    ,FlagaWlasna_Id = @FlagaWlasna_Id
                                    ,FlagaWlasnaUwaga = @FlagaWlasnaUwaga

                                    ,WMS_IloscPozostala = @WMS_IloscPozostala
                                    ,WMS_Status = @WMS_Status
                                    ,WMS_DataStatusu = @WMS_DataStatusu
                                    ,WMS_PodPrzydzial_Id = @WMS_PodPrzydzial_Id
                                    ,WMS_Magazyn_Id = @WMS_Magazyn_Id
                                    ,WMS_LokalizacjaWMS_Id = @WMS_LokalizacjaWMS_Id
                                    ,WMS_StatusEx = @WMS_StatusEx
                                    ,WMS_NrOryginalu = @WMS_NrOryginalu
                                WHERE Id = @Id"
                , new[] {
                                    new SqlParameter("@Id", Id)
                                    ,new SqlParameter("@Produkcja_Id", this.Produkcja == null ? (object)DBNull.Value : this.Produkcja.Id)
                                    ,new SqlParameter("@Dokument_Id", Dokument_Id)
                                    ,new SqlParameter("@DokumentNrPelny", DokumentNrPelny.NaString())
                                    ,new SqlParameter("@NumerPelny", NumerPelny.NaString())
                                    ,new SqlParameter("@Status", (int)this.Status)
                                    ,new SqlParameter("@Rodzaj", (int)this.Rodzaj)
                                    ,new SqlParameter("@Id_tw", Id_tw)
                                    ,new SqlParameter("@Ilosc", Ilosc)
                                    ,new SqlParameter("@KodDostawy", KodDostawy.NaString())
                                    ,new SqlParameter("@DataUtworzenia", DataUtworzenia)
                                    ,new SqlParameter("@Raportujacy_Id", Raportujacy == null ? (object)DBNull.Value : Raportujacy.Id)
                                    ,new SqlParameter("@Stanowisko_Id", this.Stanowisko == null ? (object)DBNull.Value : this.Stanowisko.Id)
                                    ,new SqlParameter("@StacjaRobocza_Id", this.StacjaRobocza == null ? (object)DBNull.Value : this.StacjaRobocza.Id)
                                    ,new SqlParameter("@Id_opak", Id_opak)
                                    ,new SqlParameter("@IloscOpakowania", IloscOpakowania)
                                    ,new SqlParameter("@FlagaDrukowania", (int)this.FlagaDrukowania)
                                    ,new SqlParameter("@DataWydruku", !this.DataWydruku.HasValue ? (object)DBNull.Value : this.DataWydruku)
                                    ,new SqlParameter("@StacjaRoboczaWydruku_Id", StacjaRoboczaWydruku == null ? (object)DBNull.Value : StacjaRoboczaWydruku.Id)
                                    ,new SqlParameter("@Uwagi", Uwagi.NaString())
                                    ,new SqlParameter("@Przydzial_Id",  this.Przydzial == null ? (object)DBNull.Value : this.Przydzial.Id)
                                    ,new SqlParameter("@SposobPakowania_Id", this.SposobPakowania == null ? (object)DBNull.Value : this.SposobPakowania.Id)
                                    ,new SqlParameter("@WagaKosztuPalety", this.WagaKosztuPalety)
                                    ,new SqlParameter("@NormaProdukcjiPalety_Id", this.NormaProdukcjiPalety == null ? (object)DBNull.Value : this.NormaProdukcjiPalety.Id)
                                    ,new SqlParameter("@DokumentZK_Id", DokumentZK_Id)
                                    ,new SqlParameter("@DokumentZKNrPelny", DokumentZKNrPelny.NaString())
                                    ,new SqlParameter("@Kontrahent_Id", this.Kontrahent == null ? (object)DBNull.Value : this.Kontrahent.Id)
                                    ,new SqlParameter("@PozycjaDokumentu_Id", PozycjaDokumentu_Id)
                                    ,new SqlParameter("@DokMagRuch_Id", DokMagRuch_Id)
                                    ,new SqlParameter("@Seria_Id", Seria_Id)
                                    ,new SqlParameter("@TerminWaznosci", !TerminWaznosci.HasValue ? (object)DBNull.Value : this.TerminWaznosci)
                                    ,new SqlParameter("@FlagaWlasna_Id", this.FlagaWlasna == null ? (object)DBNull.Value : this.FlagaWlasna.Id)
                                    ,new SqlParameter("@FlagaWlasnaUwaga", FlagaWlasnaUwaga.NaString())

                                    ,new SqlParameter("@WMS_IloscPozostala", !WMS_IloscPozostala.HasValue ? (object)DBNull.Value : WMS_IloscPozostala.Value)
                                    ,new SqlParameter("@WMS_Status", (int)WMS_Status)
                                    ,new SqlParameter("@WMS_DataStatusu", !WMS_DataStatusu.HasValue ? (object)DBNull.Value : WMS_DataStatusu)
                                    ,new SqlParameter("@WMS_PodPrzydzial_Id", this.WMS_PodPrzydzial == null ? (object)DBNull.Value : this.WMS_PodPrzydzial.Id)
                                    ,new SqlParameter("@WMS_Magazyn_Id", this.WMS_Magazyn == null ? (object)DBNull.Value : this.WMS_Magazyn.Id)
                                    ,new SqlParameter("@WMS_LokalizacjaWMS_Id", this.WMS_LokalizacjaWMS == null ? (object)DBNull.Value : this.WMS_LokalizacjaWMS.Id)
                                    ,new SqlParameter("@WMS_StatusEx", (int)WMS_StatusEx)
                                    ,new SqlParameter("@WMS_NrOryginalu", WMS_NrOryginalu.NaString())
                                })}
                , IsolationLevel.Serializable, "Produkcja", odp))
                    {
                        // The update path never changes Id. The cascade below matches the insert
                        // path.
                        if (zapis_kaskadowy)
                        {
                            // Same cascade order as the insert path: positions first, then custom
                            // fields.
                            foreach (PozycjaPalety poz in this.PozycjePalety)
                            {
                                poz.Paleta = this;
                                if (!poz.Zapisz(_bazaProdukcji ?? bazaProdukcji, true))
                                    return false;
                            }

                            // Obiekt_Id is set again even though Id has not changed. This also
                            // binds a set that was created while the pallet was still unsaved.
                            this.PolaWlasne.Obiekt_Id = Id;
                            if (this.PolaWlasne.Id != 0 || (PolaWlasne.Id == 0 && PolaWlasne.Pola.Count(p => p.WartoscD != null || p.WartoscN != null || p.WartoscS != null) > 0))
                            {
                                if (!this.PolaWlasne.Zapisz(bazaProdukcji, true))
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
                catch
                {
                    // Exceptions from the pallet update, the positions or the custom fields all
                    // give false. Nothing already written is undone.
                    return false;
                }
            }
        }

        /// <summary>
        /// Writes only the WMS columns and touches neither positions nor custom fields.
        /// </summary>
        public bool ZapiszTylkoDaneWMS(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();

                // Id must already be set. With Id 0 the WHERE clause matches no pallet row. The
                // three WMS links are read through their getters, so unloadable ones are written
                // as NULL.
                if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                new Zapytanie(@"UPDATE _produkcjaGT_Paleta 
                            SET WMS_IloscPozostala = @WMS_IloscPozostala
                                ,WMS_Status = @WMS_Status
                                ,WMS_DataStatusu = @WMS_DataStatusu
                                ,WMS_PodPrzydzial_Id = @WMS_PodPrzydzial_Id
                                ,WMS_Magazyn_Id = @WMS_Magazyn_Id
                                ,WMS_LokalizacjaWMS_Id = @WMS_LokalizacjaWMS_Id
                                ,WMS_StatusEx = @WMS_StatusEx
                                ,WMS_NrOryginalu = @WMS_NrOryginalu
                            WHERE Id = @Id"
                , new[] {
                                    new SqlParameter("@Id", Id)
                                    ,new SqlParameter("@WMS_IloscPozostala", !WMS_IloscPozostala.HasValue ? (object)DBNull.Value : WMS_IloscPozostala.Value)
                                    ,new SqlParameter("@WMS_Status", (int)WMS_Status)
                                    ,new SqlParameter("@WMS_DataStatusu", !WMS_DataStatusu.HasValue ? (object)DBNull.Value : WMS_DataStatusu)
                                    ,new SqlParameter("@WMS_PodPrzydzial_Id", this.WMS_PodPrzydzial == null ? (object)DBNull.Value : this.WMS_PodPrzydzial.Id)
                                    ,new SqlParameter("@WMS_Magazyn_Id", this.WMS_Magazyn == null ? (object)DBNull.Value : this.WMS_Magazyn.Id)
                                    ,new SqlParameter("@WMS_LokalizacjaWMS_Id", this.WMS_LokalizacjaWMS == null ? (object)DBNull.Value : this.WMS_LokalizacjaWMS.Id)
                                    ,new SqlParameter("@WMS_StatusEx", (int)WMS_StatusEx)
                                    ,new SqlParameter("@WMS_NrOryginalu", WMS_NrOryginalu.NaString())
                                })}
                , IsolationLevel.Serializable, "Produkcja", odp))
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

        /// <summary>
        /// Updates only the production link. The same production is then pushed onto every
        /// position, and each position is saved with its own cascade.
        /// </summary>
        public bool ZapiszTylkoProdukcje(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();

                // Produkcja is read through its getter, so a production id that cannot be loaded
                // is written as NULL.
                if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                new Zapytanie(@"UPDATE _produkcjaGT_Paleta 
                            SET Produkcja_Id = @Produkcja_Id                                
                            WHERE Id = @Id"
                , new[] {
                                    new SqlParameter("@Id", Id)
                                    ,new SqlParameter("@Produkcja_Id", this.Produkcja == null ? (object)DBNull.Value : this.Produkcja.Id)
                                })}
                , IsolationLevel.Serializable, "Produkcja", odp))
                {
                    // Each position is pointed at this pallet and given its production before its
                    // own cascade save. The loop stops at the first failure, and earlier positions
                    // keep their new values.
                    foreach (PozycjaPalety poz in this.PozycjePalety)
                    {
                        poz.Paleta = this;
                        poz.Produkcja = this.Produkcja;
                        if (!poz.Zapisz(_bazaProdukcji ?? bazaProdukcji, true))
                            return false;
                    }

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

        /// <summary>
        /// Updates the production link, cost weight and remarks, then saves the positions and the
        /// custom fields with the same rules as Zapisz.
        /// </summary>
        public bool ZapiszTylkoProdukcjeWageKosztuPolaWlasne(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();

                // One UPDATE covers production, cost weight and remarks. Produkcja is read through
                // its getter, as in Zapisz.
                if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                new Zapytanie(@"UPDATE _produkcjaGT_Paleta 
                            SET Produkcja_Id = @Produkcja_Id,      
                                WagaKosztuPalety = @WagaKosztuPalety,
                                Uwagi = @Uwagi
                            WHERE Id = @Id"
                , new[] {
                                    new SqlParameter("@Id", Id)
                                    ,new SqlParameter("@Produkcja_Id", this.Produkcja == null ? (object)DBNull.Value : this.Produkcja.Id)
                                    ,new SqlParameter("@WagaKosztuPalety", WagaKosztuPalety)
                                    ,new SqlParameter("@Uwagi", Uwagi.NaString())
                                })}
                , IsolationLevel.Serializable, "Produkcja", odp))
                {
                    // Positions are saved before the custom fields, the same order as the cascade
                    // in Zapisz.
                    foreach (PozycjaPalety poz in this.PozycjePalety)
                    {
                        poz.Paleta = this;
                        poz.Produkcja = this.Produkcja;
                        if (!poz.Zapisz(_bazaProdukcji ?? bazaProdukcji, true))
                            return false;
                    }

                    
                    // The owner id is refreshed before the save test, so the set is written under
                    // this pallet's current Id.
                    this.PolaWlasne.Obiekt_Id = Id;
                    if (this.PolaWlasne.Id != 0 || (PolaWlasne.Id == 0 && PolaWlasne.Pola.Count(p => p.WartoscD != null || p.WartoscN != null || p.WartoscS != null) > 0))
                    {
                        if (!this.PolaWlasne.Zapisz(bazaProdukcji, true))
                            return false;
                    }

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

        /// <summary>
        /// Positions are saved again after the norm, ZK document and customer change, with their
        /// production refreshed from the pallet.
        /// </summary>
        public bool ZapiszTylkoNormeZKiKh(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();

                // NormaProdukcjiPalety may return the allocation's norm when the pallet has none,
                // so this call can store that norm's id as the pallet's own. Reading
                // DokumentZKNrPelny for its parameter can run a full Zapisz first when the stored
                // number is empty.
                if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                new Zapytanie(@"UPDATE _produkcjaGT_Paleta 
                            SET NormaProdukcjiPalety_Id = @NormaProdukcjiPalety_Id         
                                ,DokumentZK_Id = @DokumentZK_Id
                                ,DokumentZKNrPelny = @DokumentZKNrPelny
                                ,Kontrahent_Id = @Kontrahent_Id
                            WHERE Id = @Id"
                , new[] {
                                    new SqlParameter("@Id", Id)
                                    ,new SqlParameter("@NormaProdukcjiPalety_Id", this.NormaProdukcjiPalety == null ? (object)DBNull.Value : this.NormaProdukcjiPalety.Id)
                                    ,new SqlParameter("@DokumentZK_Id", DokumentZK_Id)
                                    ,new SqlParameter("@DokumentZKNrPelny", DokumentZKNrPelny.NaString())
                                    ,new SqlParameter("@Kontrahent_Id", this.Kontrahent == null ? (object)DBNull.Value : this.Kontrahent.Id)
                                })}
                , IsolationLevel.Serializable, "Produkcja", odp))
                {
                    // Positions are resaved with the production refreshed, although only the norm,
                    // ZK and customer columns of the pallet row changed.
                    foreach (PozycjaPalety poz in this.PozycjePalety)
                    {
                        poz.Paleta = this;
                        poz.Produkcja = this.Produkcja;
                        if (!poz.Zapisz(_bazaProdukcji ?? bazaProdukcji, true))
                            return false;
                    }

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

        /// <summary>
        /// Writes only print state. Positions and custom fields are left untouched.
        /// </summary>
        public bool ZapiszTylkoFlagaDrukowaniaIStacja(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();

                // StacjaRoboczaWydruku is read through its getter, so a workstation id that cannot
                // be loaded is stored as NULL. DataWydruku is stored as NULL when empty.
                if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                new Zapytanie(@"UPDATE _produkcjaGT_Paleta 
                            SET FlagaDrukowania = @FlagaDrukowania
                                ,DataWydruku = @DataWydruku
                                ,StacjaRoboczaWydruku_Id = @StacjaRoboczaWydruku_Id
                            WHERE Id = @Id"
                , new[] {
                                    new SqlParameter("@Id", Id)
                                    ,new SqlParameter("@FlagaDrukowania", (int)this.FlagaDrukowania)
                                    ,new SqlParameter("@DataWydruku", !this.DataWydruku.HasValue ? (object)DBNull.Value : this.DataWydruku)
                                    ,new SqlParameter("@StacjaRoboczaWydruku_Id", StacjaRoboczaWydruku == null ? (object)DBNull.Value : StacjaRoboczaWydruku.Id)
                                })}
                , IsolationLevel.Serializable, "Produkcja", odp))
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

        /// <summary>
        /// Writes the document link and number, then saves every position with the pallet's
        /// production.
        /// </summary>
        public bool ZapiszTylkoDokument(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();

                // Reading DokumentNrPelny for its parameter can run a full Zapisz first when the
                // stored number is empty and the document loads.
                if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                new Zapytanie(@"UPDATE _produkcjaGT_Paleta 
                            SET Dokument_Id = @Dokument_Id
                               ,DokumentNrPelny = @DokumentNrPelny                              
                            WHERE Id = @Id"
                , new[] {
                                    new SqlParameter("@Id", Id)
                                    ,new SqlParameter("@Dokument_Id", Dokument_Id)
                                    ,new SqlParameter("@DokumentNrPelny", DokumentNrPelny.NaString())
                                })}
                , IsolationLevel.Serializable, "Produkcja", odp))
                {
                    foreach (PozycjaPalety poz in this.PozycjePalety)
                    {
                        poz.Paleta = this;
                        poz.Produkcja = this.Produkcja;
                        if (!poz.Zapisz(_bazaProdukcji ?? bazaProdukcji, true))
                            return false;
                    }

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

        /// <summary>
        /// Like ZapiszTylkoDokument, but also writes the document line, movement and series ids.
        /// </summary>
        public bool ZapiszTylkoDokumentIpozycje(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();

                // The line, movement and series ids are written as raw ints, so 0 is stored as 0,
                // not NULL.
                if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                new Zapytanie(@"UPDATE _produkcjaGT_Paleta 
                            SET Dokument_Id = @Dokument_Id
                               ,DokumentNrPelny = @DokumentNrPelny
                               ,PozycjaDokumentu_Id = @PozycjaDokumentu_Id
                               ,DokMagRuch_Id = @DokMagRuch_Id
                               ,Seria_Id = @Seria_Id
                            WHERE Id = @Id"
                , new[] {
                                    new SqlParameter("@Id", Id)
                                    ,new SqlParameter("@Dokument_Id", Dokument_Id)
                                    ,new SqlParameter("@DokumentNrPelny", DokumentNrPelny.NaString())
                                    ,new SqlParameter("@PozycjaDokumentu_Id", PozycjaDokumentu_Id)
                                    ,new SqlParameter("@DokMagRuch_Id", DokMagRuch_Id)
                                    ,new SqlParameter("@Seria_Id", Seria_Id)
                                })}
                , IsolationLevel.Serializable, "Produkcja", odp))
                {
                    foreach (PozycjaPalety poz in this.PozycjePalety)
                    {
                        poz.Paleta = this;
                        poz.Produkcja = this.Produkcja;
                        if (!poz.Zapisz(_bazaProdukcji ?? bazaProdukcji, true))
                            return false;
                    }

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

        /// <summary>
        /// Writes status, delivery code, quantity, remarks, full number and the document, line,
        /// movement and series links, then saves the positions.
        /// </summary>
        public bool ZapiszTylkoDaneMagazynowe(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();

                // Document, line, movement and series ids are written as raw ints. As in
                // ZapiszTylkoDokument, reading DokumentNrPelny can trigger a full save before this
                // UPDATE runs.
                if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                new Zapytanie(@"UPDATE _produkcjaGT_Paleta 
                            SET Status = @Status
                               ,KodDostawy = @KodDostawy
                               ,Ilosc = @Ilosc
                               ,Uwagi = @Uwagi
                               ,Dokument_Id = @Dokument_Id
                               ,DokumentNrPelny = @DokumentNrPelny
                               ,PozycjaDokumentu_Id = @PozycjaDokumentu_Id
                               ,DokMagRuch_Id = @DokMagRuch_Id
                               ,Seria_Id = @Seria_Id
                               ,NumerPelny = @NumerPelny

                            WHERE Id = @Id"
                , new[] {
                                    new SqlParameter("@Id", Id)
                                    ,new SqlParameter("@Status", (int)Status)
                                    ,new SqlParameter("@KodDostawy", KodDostawy.NaString())
                                    ,new SqlParameter("@Ilosc", Ilosc)
                                    ,new SqlParameter("@Uwagi", Uwagi.NaString())
                                    ,new SqlParameter("@Dokument_Id", Dokument_Id)
                                    ,new SqlParameter("@DokumentNrPelny", DokumentNrPelny.NaString())
                                    ,new SqlParameter("@PozycjaDokumentu_Id", PozycjaDokumentu_Id)
                                    ,new SqlParameter("@DokMagRuch_Id", DokMagRuch_Id)
                                    ,new SqlParameter("@Seria_Id", Seria_Id)
                                    ,new SqlParameter("@NumerPelny", NumerPelny.NaString())
                                })}
                , IsolationLevel.Serializable, "Produkcja", odp))
                {
                    // Positions follow, each given the pallet's production before its own cascade
                    // save.
                    foreach (PozycjaPalety poz in this.PozycjePalety)
                    {
                        poz.Paleta = this;
                        poz.Produkcja = this.Produkcja;
                        if (!poz.Zapisz(_bazaProdukcji ?? bazaProdukcji, true))
                            return false;
                    }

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

        /// <summary>
        /// Writes only the status column.
        /// </summary>
        public bool ZapiszTylkoStatus(BazaProdukcji _bazaProdukcji = null)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();

                // One column only. Positions, consumptions and custom fields are untouched, so the
                // quantity figures do not change with the status.
                if ((_bazaProdukcji ?? bazaProdukcji).Baza.Transakcja(new Zapytanie[] {
                new Zapytanie(@"UPDATE _produkcjaGT_Paleta 
                            SET Status = @Status                           
                            WHERE Id = @Id"
                , new[] {
                                    new SqlParameter("@Id", Id)
                                    ,new SqlParameter("@Status", (int)Status)
                                })}
                , IsolationLevel.Serializable, "Produkcja", odp))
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

        /// <summary>
        /// Succeeds only when exactly one row matches. A missing row, a failed query or an
        /// exception all give false with encja null. With wczytywanie_kaskadowe a position load
        /// failure also gives false, but encja is still set.
        /// </summary>
        public static bool Wczytaj(out Paleta encja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe = false)
        {
            try
            {
                // Id is the primary key, so zero or one row comes back. Zero rows give false with
                // encja null.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Paleta
                        WHERE Id = @id"
                , new[] { new SqlParameter("@id", id) }, 10))
                    if (dt != null)
                        if (dt.Rows.Count == 1)
                        {
                            // No Buffor is attached here. The loaded pallet reads every link
                            // directly until a caller assigns one.
                            encja = EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);

                            if (wczytywanie_kaskadowe)
                            {
                                // The cascade fills the positions at once, instead of leaving them
                                // to the first read of PozycjePalety.
                                if (PozycjaPalety.WczytajPozycjePalety(encja, bazaProdukcji, bazaMagazyn, bazaKadry))
                                    return true;
                                else
                                    return false;
                            }
                            else
                                return true;
                        }
                        else
                        {
                            encja = null;
                            return false;
                        }
                    else
                    {
                        // A null table means the query itself failed.
                        encja = null;
                        return false;
                    }
            }
            catch
            {
                encja = null;
                return false;
            }
        }

        /// <summary>
        /// Replaces produkcja.Palety with a new list even when there are no rows. Each pallet
        /// shares the production's Buffor. Returns false and leaves Palety untouched if the query
        /// fails.
        /// </summary>
        public static bool WczytajPaletyProdukcji(Produkcja produkcja, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                // produkcja.Id must be set. The equality test does not match pallets whose
                // Produkcja_Id is stored as NULL.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Paleta
                        WHERE Produkcja_Id = @Produkcja_Id"
                , new[] { new SqlParameter("@Produkcja_Id", produkcja.Id) }, 10))
                    if (dt != null)
                    {
                        // The list is replaced before any row is mapped. An exception while
                        // mapping leaves a partly filled list and returns false.
                        produkcja.Palety = new List<Paleta>();

                        foreach (DataRow r in dt.Rows)
                        {
                            Paleta pal = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);
                            produkcja.Palety.Add(pal);
                            // Sharing the production's Buffor lets these pallets reuse the
                            // entities it has cached.
                            pal.Buffor = produkcja.Buffor;
                        }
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

        /// <summary>
        /// Same as WczytajPaletyProdukcji, but keyed by allocation, and the pallets share the
        /// allocation's Buffor.
        /// </summary>
        public static bool WczytajPaletyPrzydzialu(Przydział przydzial, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                // przydzial.Id must be set. The equality test does not match pallets whose
                // Przydzial_Id is stored as NULL.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Paleta
                        WHERE Przydzial_Id = @Przydzial_Id"
                , new[] { new SqlParameter("@Przydzial_Id", przydzial.Id) }, 10))
                    if (dt != null)
                    {
                        // Replaced before mapping, as in WczytajPaletyProdukcji, so an exception
                        // part-way leaves a partial list.
                        przydzial.Palety = new List<Paleta>();

                        foreach (DataRow r in dt.Rows)
                        {
                            Paleta pal = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);
                            przydzial.Palety.Add(pal);
                            pal.Buffor = przydzial.Buffor;
                        }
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

        /// <summary>
        /// Loads every pallet without a Buffor, so each one later reads linked data directly.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out Paleta[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry)
        {
            try
            {
                // Reads the whole table in one query, with no filter and no paging, unlike
                // WczytajWgOkresu.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Paleta"
                , null, 10))
                    if (dt != null)
                    {
                        List<Paleta> wynik = new List<Paleta>();
                        Paleta encja;
                        foreach (DataRow r in dt.Rows)
                        {
                            encja = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);
                            wynik.Add(encja);
                        }
                        encje = wynik.ToArray();

                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Reads in pages of 10000 rows ordered by Id, using OFFSET/FETCH. The first empty page
        /// ends the loop. Pallets with custom fields get them from the joined pw_ columns, so no
        /// extra query is made per pallet.
        /// </summary>
        public static bool WczytajWgOkresu(out Paleta[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, adFiltrDaty filtr_data, _Buffor buffor)
        {
            try
            {
                SqlParameter[] parametry;
                // The date condition and its parameters come from the filter and are spliced into
                // the SQL text on every page.
                string warunekDat = filtr_data.WarunekSQLZakresieDat(out parametry, "DataUtworzenia");

                // Rows from every page collect here. The array is built only when an empty page
                // ends the loop.
                List<Paleta> wynik = new List<Paleta>();
                Paleta encja;

                // k starts at 0 and is raised before each query, so the first page uses OFFSET 0.
                int k = 0;
                // The loop ends only through a return: an empty page, a null table or an
                // exception.
                while (true)
                {
                    // Page k skips 10000 × (k - 1) rows. Example: k = 3 starts at row 20000.
                    k++;
                    // Every page runs the full query with ORDER BY Id, so rows keep one order
                    // across pages. The filter's parameters travel with @typ on each page.
                    using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                    SELECT *
                    FROM _produkcjaGT_Paleta
                    LEFT OUTER JOIN _produkcjaGT_PolaWlasneObiektu pw ON pw.pw_Obiekt_Id = Id AND pw_TypObiektu = @typ
                    WHERE " + warunekDat + @" 
                    ORDER BY Id OFFSET " + (10000 * (k - 1)).ToString() + @" ROWS  FETCH NEXT " + (10000).ToString() + @" ROWS ONLY"
                    , new[] { new SqlParameter("@typ", (int)TypObiektuEncji.Paleta) }, parametry, 5))
                        if (dt != null)
                        {
                            if (dt.Rows.Count > 0)
                            {
                                foreach (DataRow r in dt.Rows)
                                {
                                    // EncjaZRow reads the pallet's columns. The pw_ columns of the
                                    // same row are used only when a custom-field row was joined.
                                    encja = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);

                                    // A pw_Id above zero means the left join found a custom-field
                                    // row.
                                    if (r["pw_Id"].NaInt() > 0)
                                    {
                                        // The set is built from the same joined row and stored
                                        // through the private PolaWlasne setter.
                                        PolaWlasneObiektu pw = PolaWlasneObiektu.EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);
                                        encja.PolaWlasne = pw;
                                    }
                                    else
                                    {
                                        // An empty set is assigned to the field directly, so later
                                        // reads of PolaWlasne do not query the database.
                                        encja.polaWlasne = new PolaWlasneObiektu(bazaProdukcji, bazaMagazyn, bazaKadry, buffor);
                                        encja.polaWlasne.Obiekt_Id = encja.Id;
                                        encja.polaWlasne.TypObiektu = TypObiektuEncji.Paleta;
                                    }

                                    // The Buffor is attached after the custom fields. The empty
                                    // set above is given the buffor parameter directly, not the
                                    // pallet's property.
                                    encja.Buffor = buffor;
                                    wynik.Add(encja);
                                }
                            }
                            else
                            {
                                // An empty first page gives an empty array and true.
                                encje = wynik.ToArray();
                                return true;
                            }
                        }
                        else
                        {
                            // A failed query on any page discards the pages already read.
                            encje = null;
                            return false;
                        }
                }
            }
            catch (Exception)
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Single-goods version of the period search. It runs one query with no paging and the same
        /// custom-field join.
        /// </summary>
        public static bool WczytajWgTwIdOkresu(out Paleta[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int twId, adFiltrDaty filtr_data, _Buffor buffor)
        {
            try
            {
                SqlParameter[] parametry;
                string warunekDat = filtr_data.WarunekSQLZakresieDat(out parametry, "DataUtworzenia");

                // One query with no ORDER BY and no paging. The goods id is a parameter, and the
                // date text and its parameters come from the filter as in WczytajWgOkresu.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                    SELECT *
                    FROM _produkcjaGT_Paleta
                    LEFT OUTER JOIN _produkcjaGT_PolaWlasneObiektu pw ON pw.pw_Obiekt_Id = Id AND pw_TypObiektu = @typ
                    WHERE Id_tw = @Id_tw AND " + warunekDat
                , new[] {
                        new SqlParameter("@Id_tw", twId)
                        ,new SqlParameter("@typ", (int)TypObiektuEncji.Paleta)
                            }
                , parametry, 5))
                    if (dt != null)
                    {
                        List<Paleta> wynik = new List<Paleta>();
                        Paleta encja;
                        foreach (DataRow r in dt.Rows)
                        {
                            encja = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);

                            if (r["pw_Id"].NaInt() > 0)
                            {
                                PolaWlasneObiektu pw = PolaWlasneObiektu.EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);
                                encja.PolaWlasne = pw;
                            }
                            else
                            {
                                encja.polaWlasne = new PolaWlasneObiektu(bazaProdukcji, bazaMagazyn, bazaKadry, buffor);
                                encja.polaWlasne.Obiekt_Id = encja.Id;
                                encja.polaWlasne.TypObiektu = TypObiektuEncji.Paleta;
                            }

                            encja.Buffor = buffor;
                            wynik.Add(encja);
                        }
                        encje = wynik.ToArray();

                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Null or empty ids give an empty array and true. The ids are processed 10000 at a time so
        /// each IN list stays bounded, and one failing batch fails the whole call.
        /// </summary>
        public static bool WczytajWgTwIdsOkresu(out Paleta[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int[] twIds, adFiltrDaty filtr_data, _Buffor buffor)
        {
            if (twIds == null || twIds.Count() == 0)
            {
                // An empty array, not null, so callers can iterate the result without a null
                // check.
                encje = new Paleta[] { };
                return true;
            }

            List<Paleta> wynik = new List<Paleta>();
            foreach (int[] kp in twIds.Pagination(10000))
            {
                Paleta[] encjep;
                // Each batch calls WarunekSQLZakresieDat again and sends the same buffor.
                if (!WczytajWgTwIdsOkresuPart(out encjep, bazaProdukcji, bazaMagazyn, bazaKadry, kp, filtr_data, buffor))
                {
                    encje = null;
                    return false;
                }
                wynik.AddRange(encjep);
            }
            encje = wynik.ToArray();
            return true;
        }

        private static bool WczytajWgTwIdsOkresuPart(out Paleta[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int[] twIds, adFiltrDaty filtr_data, _Buffor buffor)
        {
            try
            {
                // The empty check keeps the query from being built with an empty IN () list, which
                // would not be valid SQL.
                if (twIds == null || twIds.Count() == 0)
                {
                    encje = new Paleta[] { };
                    return true;
                }

                SqlParameter[] parametry;
                string warunekDat = filtr_data.WarunekSQLZakresieDat(out parametry, "DataUtworzenia");

                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                    SELECT *
                    FROM _produkcjaGT_Paleta
                    LEFT OUTER JOIN _produkcjaGT_PolaWlasneObiektu pw ON pw.pw_Obiekt_Id = Id AND pw_TypObiektu = @typ
                    WHERE Id_tw IN (" + String.Join(", ", twIds.Select(x => x.ToString()).ToArray()) + @") AND " + warunekDat
                , new[] {
                        new SqlParameter("@typ", (int)TypObiektuEncji.Paleta)
                            }
                , parametry, 5))
                    if (dt != null)
                    {
                        List<Paleta> wynik = new List<Paleta>();
                        Paleta encja;
                        foreach (DataRow r in dt.Rows)
                        {
                            encja = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);

                            if (r["pw_Id"].NaInt() > 0)
                            {
                                PolaWlasneObiektu pw = PolaWlasneObiektu.EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);
                                encja.PolaWlasne = pw;
                            }
                            else
                            {
                                encja.polaWlasne = new PolaWlasneObiektu(bazaProdukcji, bazaMagazyn, bazaKadry, buffor);
                                encja.polaWlasne.Obiekt_Id = encja.Id;
                                encja.polaWlasne.TypObiektu = TypObiektuEncji.Paleta;
                            }

                            encja.Buffor = buffor;
                            wynik.Add(encja);
                        }
                        encje = wynik.ToArray();

                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// DataUtworzenia must be strictly later than odDaty.
        /// </summary>
        public static bool WczytajWgTwIdOdDaty(out Paleta[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int twId, DateTime odDaty, _Buffor buffor)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                    SELECT *
                    FROM _produkcjaGT_Paleta
                    LEFT OUTER JOIN _produkcjaGT_PolaWlasneObiektu pw ON pw.pw_Obiekt_Id = Id AND pw_TypObiektu = @typ
                    WHERE Id_tw = @Id_tw AND DataUtworzenia > @odDaty"
                , new[] {
                        new SqlParameter("@Id_tw", twId)
                        ,new SqlParameter("@typ", (int)TypObiektuEncji.Paleta)
                        ,new SqlParameter("@odDaty", odDaty)}
                , 10))
                    if (dt != null)
                    {
                        List<Paleta> wynik = new List<Paleta>();
                        Paleta encja;
                        foreach (DataRow r in dt.Rows)
                        {
                            encja = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);

                            if (r["pw_Id"].NaInt() > 0)
                            {
                                PolaWlasneObiektu pw = PolaWlasneObiektu.EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);
                                encja.PolaWlasne = pw;
                            }
                            else
                            {
                                encja.polaWlasne = new PolaWlasneObiektu(bazaProdukcji, bazaMagazyn, bazaKadry, buffor);
                                encja.polaWlasne.Obiekt_Id = encja.Id;
                                encja.polaWlasne.TypObiektu = TypObiektuEncji.Paleta;
                            }

                            encja.Buffor = buffor;
                            wynik.Add(encja);
                        }
                        encje = wynik.ToArray();

                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Null or empty ids give an empty array and true. Batches of 10000 ids, and any failed
        /// batch returns false with no partial result.
        /// </summary>
        public static bool Wczytaj_WgIds(out Paleta[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int[] ids, _Buffor buffor = null)
        {
            if (ids == null || ids.Count() == 0)
            {
                encje = new Paleta[] { };
                return true;
            }

            List<Paleta> wynik = new List<Paleta>();
            foreach (int[] kp in ids.Pagination(10000))
            {
                Paleta[] encjep;
                // All batches share this call's buffor, so the pallets they return use one cache.
                if (!Wczytaj_WgIdsPart(out encjep, bazaProdukcji, bazaMagazyn, bazaKadry, kp, buffor))
                {
                    encje = null;
                    return false;
                }
                wynik.AddRange(encjep);
            }
            encje = wynik.ToArray();
            return true;
        }

        /// <summary>
        /// Duplicate ids are removed before the IN list is built, so within a batch each matching
        /// pallet appears once.
        /// </summary>
        private static bool Wczytaj_WgIdsPart(out Paleta[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int[] ids, _Buffor buffor)
        {
            try
            {
                if (ids == null || ids.Count() == 0)
                {
                    encje = new Paleta[] { };
                    return true;
                }

                // No custom-field join here. PolaWlasne loads on its first read.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                    SELECT *
                    FROM _produkcjaGT_Paleta
                    WHERE Id IN (" + String.Join(", ", ids.Distinct().Select(x => x.ToString()).ToArray()) + @")"
                , null, 10))
                    if (dt != null)
                    {
                        List<Paleta> wynik = new List<Paleta>();
                        Paleta encja;
                        foreach (DataRow r in dt.Rows)
                        {
                            encja = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);

                            encja.Buffor = buffor;
                            wynik.Add(encja);
                        }
                        encje = wynik.ToArray();

                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Same batching as Wczytaj_WgIds, but matches on NormaProdukcjiPalety_Id. Pallets whose
        /// norm only comes from their allocation are not found.
        /// </summary>
        public static bool Wczytaj_WgIdsNorm(out Paleta[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int[] ids, _Buffor buffor)
        {
            if (ids == null || ids.Count() == 0)
            {
                encje = new Paleta[] { };
                return true;
            }

            List<Paleta> wynik = new List<Paleta>();
            foreach (int[] kp in ids.Pagination(10000))
            {
                Paleta[] encjep;
                if (!Wczytaj_WgIdsNormPart(out encjep, bazaProdukcji, bazaMagazyn, bazaKadry, kp, buffor))
                {
                    encje = null;
                    return false;
                }
                wynik.AddRange(encjep);
            }
            encje = wynik.ToArray();
            return true;
        }

        /// <summary>
        /// Norm ids are de-duplicated and written into the SQL as integer literals, the same way as
        /// Wczytaj_WgIdsPart. A pallet row holds one norm id, so it matches once per batch.
        /// </summary>
        private static bool Wczytaj_WgIdsNormPart(out Paleta[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int[] ids, _Buffor buffor)
        {
            try
            {
                if (ids == null || ids.Count() == 0)
                {
                    encje = new Paleta[] { };
                    return true;
                }

                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                    SELECT *
                    FROM _produkcjaGT_Paleta
                    WHERE NormaProdukcjiPalety_Id IN (" + String.Join(", ", ids.Distinct().Select(x => x.ToString()).ToArray()) + @")"
                , null, 10))
                    if (dt != null)
                    {
                        List<Paleta> wynik = new List<Paleta>();
                        Paleta encja;
                        foreach (DataRow r in dt.Rows)
                        {
                            encja = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);

                            encja.Buffor = buffor;
                            wynik.Add(encja);
                        }
                        encje = wynik.ToArray();

                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Pallets whose stored Dokument_Id equals dokId. Zapisz writes this id as a raw int, so
        /// dokId 0 finds pallets with no document link.
        /// </summary>
        public static bool Wczytaj_WgDokumentId(out Paleta[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int dokId, _Buffor buffor)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                    SELECT *
                    FROM _produkcjaGT_Paleta
                    WHERE Dokument_Id = @dokId"
                , new SqlParameter("@dokId", dokId), 5))
                    if (dt != null)
                    {
                        List<Paleta> wynik = new List<Paleta>();
                        Paleta encja;
                        foreach (DataRow r in dt.Rows)
                        {
                            encja = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);

                            encja.Buffor = buffor;
                            wynik.Add(encja);
                        }
                        encje = wynik.ToArray();

                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Pallets stored with the given series id. Seria_Id is written as a raw int, so 0 finds
        /// pallets without a series.
        /// </summary>
        public static bool Wczytaj_WgSeriaId(out Paleta[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int seriaId, _Buffor buffor)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                    SELECT *
                    FROM _produkcjaGT_Paleta
                    WHERE Seria_Id = @seriaId"
                , new SqlParameter("@seriaId", seriaId), 5))
                    if (dt != null)
                    {
                        List<Paleta> wynik = new List<Paleta>();
                        Paleta encja;
                        foreach (DataRow r in dt.Rows)
                        {
                            encja = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);

                            encja.Buffor = buffor;
                            wynik.Add(encja);
                        }
                        encje = wynik.ToArray();

                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Pallets from an allocation whose production is missing or still at status 0, not deleted
        /// (status 6), of the given goods, and without a movement (DokMagRuch_Id 0), as the SQL
        /// comments state.
        /// </summary>
        public static bool Wczytaj_WgProdukcyjnePrzedMontazemAktywneTw(out Paleta[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int twId, _Buffor buffor)
        {
            try
            {
                // The LEFT JOIN on the allocation together with prz.Id IS NOT NULL acts as an
                // inner join. Pallets whose Przydzial_Id is NULL or matches no allocation are
                // dropped.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                    SELECT pal.* 
                    FROM _produkcjaGT_Paleta pal
                    LEFT OUTER JOIN _produkcjaGT_Przydzial prz ON prz.Id = pal.Przydzial_Id
                    LEFT OUTER JOIN _produkcjaGT_Produkcja pro ON pro.Id = pal.Produkcja_Id
                    WHERE prz.Id IS NOT NULL --z produkcji
                    AND (pro.Id IS NULL OR pro.StatusProdukcji = 0) --przed akceptacja
                    AND pal.Status <> 6 --nie usuniete
                    AND pal.Id_tw = @twId --danego tw
                    AND pal.DokMagRuch_Id = 0 --bez serii"
                , new SqlParameter("@twId", twId), 5))
                    if (dt != null)
                    {
                        List<Paleta> wynik = new List<Paleta>();
                        Paleta encja;
                        foreach (DataRow r in dt.Rows)
                        {
                            encja = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);

                            encja.Buffor = buffor;
                            wynik.Add(encja);
                        }
                        encje = wynik.ToArray();

                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Pallets created on or after dataOd for one goods item and one customer.
        /// </summary>
        public static bool Wczytaj_WgDatyUtworzeniaTwKh(out Paleta[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, DateTime dataOd, int twId, int khId)
        {
            try
            {
                // Kontrahent_Id is compared with =. Zapisz writes a missing customer as NULL, so
                // khId 0 matches none of those pallets.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Paleta
                        WHERE DataUtworzenia >= @DataUtworzenia
                              AND Id_tw = @Id_tw
                              AND Kontrahent_Id = @Kontrahent_Id"
                , new[] { new SqlParameter("@DataUtworzenia", dataOd), new SqlParameter("@Id_tw", twId), new SqlParameter("@Kontrahent_Id", khId) }, 5))
                    if (dt != null)
                    {
                        List<Paleta> wynik = new List<Paleta>();
                        Paleta encja;
                        foreach (DataRow r in dt.Rows)
                        {
                            encja = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);

                            encja.Buffor = buffor;
                            wynik.Add(encja);
                        }
                        encje = wynik.ToArray();

                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
            }
            catch
            {
                encje = null;
                return false;
            }

        }

        /// <summary>
        /// Both bounds are inclusive.
        /// </summary>
        public static bool Wczytaj_WgDatyUtworzeniaOdDo(out Paleta[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, DateTime dataOd, DateTime dataDo)
        {
            try
            {
                // The time of day is compared too. A dataDo at midnight leaves out pallets created
                // later that same day.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Paleta
                        WHERE DataUtworzenia >= @dataOd AND DataUtworzenia <= @dataDo"
                , new SqlParameter("@dataOd", dataOd), new SqlParameter("@dataDo", dataDo), 5))
                    if (dt != null)
                    {
                        List<Paleta> wynik = new List<Paleta>();
                        Paleta encja;
                        foreach (DataRow r in dt.Rows)
                        {
                            encja = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);

                            encja.Buffor = buffor;
                            wynik.Add(encja);
                        }
                        encje = wynik.ToArray();

                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// With a worker given, the result is pallets that have a position by that worker in the
        /// date range, and wszyscy is ignored. Without a worker, wszyscy 1 keeps active workers, 2
        /// keeps inactive ones, and any other value applies no worker filter.
        /// </summary>
        public static bool Wczytaj_WgDatyUtworzeniaOdDo(out Paleta[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, adFiltrDaty filtr_daty, Pracownik pracownik, int wszyscy)
        {
            try
            {
                SqlParameter[] parametry;
                // The pal alias makes the condition refer to the inner query's pallet table. The
                // second name is handed to the filter unchanged.
                string warunekDat = filtr_daty.WarunekSQLZakresieDat(out parametry, "pal.DataUtworzenia", "pal_DataUtworzenia");
                // (1=1) keeps the WHERE clause valid when no worker-activity filter applies.
                string warunekWszyscy = @" (1=1) ";
                if (wszyscy == 1)
                    warunekWszyscy = @" (p1.Aktywny = 1) ";
                if(wszyscy == 2)
                    warunekWszyscy = @" (p1.Aktywny = 0) ";


                // The outer WHERE Id IN returns each pallet once, even with several matching
                // positions. A filter on pp or p1 drops pallets without positions, except in the
                // (1=1) branch, where such a pallet still qualifies.
                using (DataTable dt = pracownik != null ? bazaProdukcji.Baza.Zapytanie(@"
                        SELECT * FROM _produkcjaGT_Paleta WHERE Id IN (
                        SELECT pal.Id
                        FROM _produkcjaGT_Paleta pal
                        LEFT OUTER JOIN _produkcjaGT_PozycjaPalety pp ON pp.Paleta_Id = pal.Id
                        WHERE pp.Pracownik_Id = @Pracownik_Id
                            AND " + warunekDat + @")"
                , new[] { new SqlParameter("@Pracownik_Id", pracownik.Id) }
                , parametry, 5) : bazaProdukcji.Baza.Zapytanie(@"
                        SELECT * FROM _produkcjaGT_Paleta WHERE Id IN (
                        SELECT pal.Id
                        FROM _produkcjaGT_Paleta pal
                        LEFT OUTER JOIN _produkcjaGT_PozycjaPalety pp ON pp.Paleta_Id = pal.Id
                        LEFT OUTER JOIN _produkcjaGT_Pracownik p1 ON p1.Id = pp.Pracownik_Id
                        WHERE " + warunekWszyscy + @"
                            AND " + warunekDat + @")"
                , parametry, 10))
                    if (dt != null)
                    {
                        List<Paleta> wynik = new List<Paleta>();
                        Paleta encja;
                        foreach (DataRow r in dt.Rows)
                        {
                            encja = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);

                            encja.Buffor = buffor;
                            wynik.Add(encja);
                        }
                        encje = wynik.ToArray();

                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// The code is wrapped in % on both sides. Any % or _ inside it also acts as a wildcard.
        /// </summary>
        public static bool Wczytaj_WgKodDostawyLIKE(out Paleta[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, string kod)
        {
            try
            {
                // Example: kod "12" matches A12B and 120. An empty or null kod becomes %% and
                // matches every non-NULL code.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Paleta
                        WHERE KodDostawy LIKE @kod"
                , new[] { new SqlParameter("@kod", "%" + kod + "%") }, 5))
                    if (dt != null)
                    {
                        List<Paleta> wynik = new List<Paleta>();
                        Paleta encja;
                        foreach (DataRow r in dt.Rows)
                        {
                            encja = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);

                            encja.Buffor = buffor;
                            wynik.Add(encja);
                        }
                        encje = wynik.ToArray();

                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Both sides are lower-cased, so the match ignores case whatever the column collation is.
        /// </summary>
        public static bool Wczytaj_WgKodDostawyLower(out Paleta[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, string kod)
        {
            try
            {
                // kod must be non-null, because ToLower is called on it before the query.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Paleta
                        WHERE LOWER(KodDostawy) = @kod"
                , new[] { new SqlParameter("@kod", kod.ToLower()) }, 5))
                    if (dt != null)
                    {
                        List<Paleta> wynik = new List<Paleta>();
                        Paleta encja;
                        foreach (DataRow r in dt.Rows)
                        {
                            encja = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);

                            encja.Buffor = buffor;
                            wynik.Add(encja);
                        }
                        encje = wynik.ToArray();

                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Exact match on NumerPelny without regard to case. nr must be non-null, because it is
        /// lower-cased before the query.
        /// </summary>
        public static bool Wczytaj_WgNumerPelnyLower(out Paleta[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, string nr)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Paleta
                        WHERE LOWER(NumerPelny) = @nr"
                , new[] { new SqlParameter("@nr", nr.ToLower()) }, 5))
                    if (dt != null)
                    {
                        List<Paleta> wynik = new List<Paleta>();
                        Paleta encja;
                        foreach (DataRow r in dt.Rows)
                        {
                            encja = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);

                            encja.Buffor = buffor;
                            wynik.Add(encja);
                        }
                        encje = wynik.ToArray();

                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Adds the goods filter to the same substring match as Wczytaj_WgKodDostawyLIKE, so % and
        /// _ in kod also act as wildcards.
        /// </summary>
        public static bool Wczytaj_WgTwIdKodDostawyLIKE(out Paleta[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int twId, string kod)
        {
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Paleta
                        WHERE Id_tw = @Id_tw AND KodDostawy LIKE @kod"
                , new[] { new SqlParameter("@Id_tw", twId), new SqlParameter("@kod", "%" + kod + "%") }, 5))
                    if (dt != null)
                    {
                        List<Paleta> wynik = new List<Paleta>();
                        Paleta encja;
                        foreach (DataRow r in dt.Rows)
                        {
                            encja = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);

                            encja.Buffor = buffor;
                            wynik.Add(encja);
                        }
                        encje = wynik.ToArray();

                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        public static bool Wczytaj_WgTwIdKodDostawy(out Paleta[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int twId, string[] kody)
        {
            if (kody == null || kody.Count() == 0)
            {
                encje = new Paleta[] { };
                return true;
            }

            List<Paleta> wynik = new List<Paleta>();
            foreach (string[] kp in kody.Pagination(2000))
            {
                Paleta[] encjep;
                if (!Wczytaj_WgTwIdKodDostawyPart(out encjep, bazaProdukcji, bazaMagazyn, bazaKadry, buffor, twId, kp))
                {
                    encje = null;
                    return false;
                }
                wynik.AddRange(encjep);
            }

            encje = wynik.ToArray();
            return true;
        }

        private static bool Wczytaj_WgTwIdKodDostawyPart(out Paleta[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, int twId, string[] kody)
        {
            try
            {
                if (kody == null || kody.Count() == 0)
                {
                    encje = new Paleta[] { };
                    return true;
                }

                // @Id_tw comes first, then @kod0, @kod1 and so on in array order. The IN list
                // names them with the same indexes.
                List<SqlParameter> parametry = new List<SqlParameter> { new SqlParameter("@Id_tw", twId) };
                // A null code is sent as "", so it matches empty delivery codes, not NULL ones.
                for (int i = 0; i < kody.Length; i++)
                    parametry.Add(new SqlParameter("@kod" + i.ToString(), kody[i] ?? ""));

                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Paleta
                        WHERE Id_tw = @Id_tw AND KodDostawy IN (" + String.Join(", ", kody.Select((x, i) => "@kod" + i.ToString()).ToArray()) + ")"
                , parametry.ToArray(), 5))
                    if (dt != null)
                    {
                        List<Paleta> wynik = new List<Paleta>();
                        Paleta encja;
                        foreach (DataRow r in dt.Rows)
                        {
                            encja = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);

                            encja.Buffor = buffor;
                            wynik.Add(encja);
                        }
                        encje = wynik.ToArray();

                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Matches pallets created or printed on or after dataOd.
        /// </summary>
        public static bool Wczytaj_WgDatyUtworzeniaIDruku(out Paleta[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, DateTime dataOd)
        {
            try
            {
                // Because of the OR, a pallet created earlier but printed on or after dataOd is
                // included. A NULL DataWydruku never passes the second test.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Paleta
                        WHERE DataUtworzenia >= @DataUtworzenia OR DataWydruku >= @DataUtworzenia"
                , new SqlParameter("@DataUtworzenia", dataOd), 5))
                    if (dt != null)
                    {
                        List<Paleta> wynik = new List<Paleta>();
                        Paleta encja;
                        foreach (DataRow r in dt.Rows)
                        {
                            encja = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);

                            encja.Buffor = buffor;
                            wynik.Add(encja);
                        }
                        encje = wynik.ToArray();

                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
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
        public static bool Wczytaj_WgDrukowania(out Paleta[] encje, BazaProdukcji bazaProdukcji, FlagaDrukowania flaga, int stacjaId)
        {
            return Wczytaj_WgDrukowania(out encje, bazaProdukcji, bazaProdukcji.BazaMagazyn, bazaProdukcji.BazaKadry, null, flaga, stacjaId);
        }

        /// <summary>
        /// Pallets with the given print flag queued for one workstation.
        /// </summary>
        public static bool Wczytaj_WgDrukowania(out Paleta[] encje, BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, _Buffor buffor, FlagaDrukowania flaga, int stacjaId)
        {
            try
            {
                // stacjaId is compared with =, so 0 does not find pallets whose print workstation
                // is stored as NULL.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_Paleta
                        WHERE FlagaDrukowania = @FlagaDrukowania AND StacjaRoboczaWydruku_Id = @StacjaRoboczaWydruku_Id"
                , new[] { new SqlParameter("@FlagaDrukowania", (int)flaga), new SqlParameter("@StacjaRoboczaWydruku_Id", stacjaId) }, 10))
                    if (dt != null)
                    {
                        List<Paleta> wynik = new List<Paleta>();
                        Paleta encja;
                        foreach (DataRow r in dt.Rows)
                        {
                            encja = EncjaZRow(r, bazaProdukcji, bazaMagazyn, bazaKadry);

                            encja.Buffor = buffor;
                            wynik.Add(encja);
                        }
                        encje = wynik.ToArray();

                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Deletes a pallet with its positions and its consumptions. It refuses with false,
        /// deleting nothing, if any consumption has no document or a document that cannot be
        /// loaded. The steps are separate calls, not one transaction, so a failure midway leaves
        /// earlier deletions done.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, IBazaERP bazaMagazyn, IBazaERP bazaKadry, int id)
        {
            try
            {
                Paleta paleta;
                // The pallet is loaded with the cascade, so positions are read before anything is
                // deleted. A pallet that cannot be loaded, or whose positions fail to load, is
                // left alone.
                if (!Wczytaj(out paleta, bazaProdukcji, bazaMagazyn, bazaKadry, id, true))
                    return false;

                #region sprawdzenie czy wszystkie rozchody moga być usunięte

                // The loaded pallet has no Buffor, so reading ZurzyciaPalety queries the
                // consumptions directly. DokumentGT on each of them may query the ERP.
                if (paleta.ZurzyciaPalety.Any(z => z.Dokument_Id <= 0 || z.DokumentGT == null))
                    return false;

                #endregion

                #region usunięcie pozycjiPalet

                // Positions go first, one delete call each, stopping at the first failure.
                foreach (PozycjaPalety poz in paleta.PozycjePalety)
                {
                    if (!PozycjaPalety.Usun(bazaProdukcji, poz.Id))
                        return false;
                }

                #endregion

                #region usunięcie rozchodów

                // After the check above this filter matches every consumption. It is kept
                // identical to the check.
                foreach (OdrzutProdukcji odrzut in paleta.ZurzyciaPalety.Where(z => z.Dokument_Id > 0 && z.DokumentGT != null))
                {
                    // Each consumption is removed by its own call. A failure here stops the loop
                    // with the positions already gone.
                    if (!OdrzutProdukcji.Usun(bazaProdukcji, odrzut.Id))
                        return false;
                }

                #endregion

                #region usunięcie palety

                // The pallet row is removed last, after the positions and consumptions.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                    DELETE FROM _produkcjaGT_Paleta
                    WHERE Id = @id"
                , new[] { new SqlParameter("@id", id) }, 10))
                    if (dt != null)
                        return true;
                    else
                        return false;

                #endregion
            }
            catch
            {
                // An exception at any step returns false and leaves whatever was already deleted.
                return false;
            }
        }

        /// <summary>
        /// Creates the table with its base columns and foreign keys only. The later columns that
        /// Zapisz and EncjaZRow use are not part of this script.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                Odpowiedz odp = new Odpowiedz();
                // CREATE TABLE and the foreign keys go in one transaction. If the table already
                // exists the batch fails, and false is returned either way. Id is IDENTITY(1,1),
                // so inserts never supply it and the first pallet gets 1.
                if (SQL.Transakcja(new Zapytanie[] {
                    new Zapytanie( @"CREATE TABLE [dbo].[_produkcjaGT_Paleta](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
	                        [Produkcja_Id] [int] NULL,
	                        [Dokument_Id] [int] NULL,
                            [DokumentNrPelny] [nvarchar](max) NULL,
                            [NumerPelny] [nvarchar](max) NULL,
                            [Status] [int] NOT NULL DEFAULT ((0)),
                            [Rodzaj] [int] NOT NULL DEFAULT ((0)),
	                        [Id_tw] [int] NOT NULL,
	                        [Ilosc] [decimal](16, 4) NOT NULL,
                            [KodDostawy] [nvarchar](max) NULL,
                            [DataUtworzenia] [datetime] NOT NULL,
	                        [Raportujacy_Id] [int] NULL,
                            [Stanowisko_Id] [int] NULL,
                            [StacjaRobocza_Id] [int] NULL,
	                        [Id_opak] [int] NULL,
	                        [IloscOpakowania] [decimal](16, 4) NULL,
                            [FlagaDrukowania] [int] NOT NULL DEFAULT (0),
                            [DataWydruku] [datetime] NULL,
                            [StacjaRoboczaWydruku_Id] [int] NULL,
                            [Uwagi] [nvarchar](max) NULL,
                            [Przydzial_Id] [int] NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_Paleta] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_Paleta]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Paleta_dbo.Produkcja_Produkcja_Id] FOREIGN KEY([Produkcja_Id])
                        REFERENCES [dbo].[_produkcjaGT_Produkcja] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Paleta] CHECK CONSTRAINT [FK_dbo.Paleta_dbo.Produkcja_Produkcja_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_Paleta]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Paleta_dbo.Pracownik_Raportujacy_Id] FOREIGN KEY([Raportujacy_Id])
                        REFERENCES [dbo].[_produkcjaGT_Pracownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Paleta] CHECK CONSTRAINT [FK_dbo.Paleta_dbo.Pracownik_Raportujacy_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_Paleta]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Paleta_dbo.Stanowisko_Stanowisko_Id] FOREIGN KEY([Stanowisko_Id])
                        REFERENCES [dbo].[_produkcjaGT_Stanowisko] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Paleta] CHECK CONSTRAINT [FK_dbo.Paleta_dbo.Stanowisko_Stanowisko_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_Paleta]  WITH CHECK ADD  CONSTRAINT [FK_dbo._produkcjaGT_Paleta_dbo.StacjaRobocza_StacjaRobocza_Id] FOREIGN KEY([StacjaRobocza_Id])
                        REFERENCES [dbo].[_produkcjaGT_StacjaRobocza] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Paleta] CHECK CONSTRAINT [FK_dbo._produkcjaGT_Paleta_dbo.StacjaRobocza_StacjaRobocza_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_Paleta]  WITH CHECK ADD  CONSTRAINT [FK_dbo._produkcjaGT_Paleta_dbo.StacjaRobocza_StacjaRoboczaWydruku_Id] FOREIGN KEY([StacjaRoboczaWydruku_Id])
                        REFERENCES [dbo].[_produkcjaGT_StacjaRobocza] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Paleta] CHECK CONSTRAINT [FK_dbo._produkcjaGT_Paleta_dbo.StacjaRobocza_StacjaRoboczaWydruku_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_Paleta]  WITH CHECK ADD  CONSTRAINT [FK_dbo.Paleta_dbo.Przydzial_Przydzial_Id] FOREIGN KEY([Przydzial_Id])
                        REFERENCES [dbo].[_produkcjaGT_Przydzial] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_Paleta] CHECK CONSTRAINT [FK_dbo.Paleta_dbo.Przydzial_Przydzial_Id]
                        ")
                }, IsolationLevel.Serializable, "Produkcja", odp))
                    return true;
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

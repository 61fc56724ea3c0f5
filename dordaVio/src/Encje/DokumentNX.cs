/*
 * Holds one document record built from a data row. Header values are plain properties, while
 * linked records (warehouses, payer and recipient, address history entries, user, price level,
 * category, parent and child documents, line items, VAT rows, custom fields and flags) sit behind
 * getters that fetch through the base class's Baza on first read and cache the result. EncjaZRow
 * is the usual entry point: it hands the foreign keys to the constructor, which only stores them,
 * then fills the rest from dok_ columns and derives the GT type and status through the static
 * mapping helpers. Those helpers translate between NX type codes and statuses and the GT enums in
 * both directions, and not every pair survives a round trip. The collection and custom-data
 * getters read Id or this document's type, so Id and the type fields must be set before their
 * first read.
 */
using System;
using System.Linq;
using System.Data;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using adWspolne;
using tordeTo;
using tordeTo.Encje;

namespace dordaVio.Encje
{
    /// <summary>
    /// ComVisible(true) makes this public class and its public members visible to COM clients.
    /// </summary>
    [ComVisible(true)]
    public class DokumentNX : EncjaBazowy, IDokumentERP
    {
        /// <summary>
        /// Overrides the base Id. Besides identifying the document, it is the key for PodDokumenty,
        /// PolaRozszerzone and FlagiWlasne, whose getters do not check it for zero, unlike the
        /// foreign-key getters.
        /// </summary>
        public override int Id { get; set; }

        #region TypDokumentuGT

        /// <summary>
        /// The GT enum and the raw NX code are stored separately; EncjaZRow fills both from
        /// dok_Typ, but assigning one later does not update the other.
        /// </summary>
        public TypDokumentuGT TypDokumentuGT { get; set; }
        public string TypDokumentuNX { get; set; }

        /// <summary>
        /// EncjaZRow sets NONE here; TypObiektu_PWR compares it to pick a specific PZ custom-field
        /// kind.
        /// </summary>
        public PodTypDokumentuGT PodTypDokumentuGT { get; set; }

        #endregion
      
        #region Magazyn

        // identyfikator
        public int Magazyn_Id { get; private set; }
        /// <summary>
        /// Cache for the lazily loaded warehouse; null means not loaded yet or the last fetch
        /// failed.
        /// </summary>
        private IMagazynERP magazyn;
        public IMagazynERP Magazyn
        {
            // Lazy load: with no cached warehouse and a nonzero Magazyn_Id, the getter asks
            // Baza.Magazyny and caches the result only on success. A failed fetch returns null and
            // caches nothing, so the next read queries again, and the error text in bladOdczytu is
            // dropped. A key of 0 means no warehouse and returns null without a query. The same
            // pattern repeats for every foreign-key property below.
            get
            {
                if (magazyn == null && Magazyn_Id != 0)
                {
                    string bladOdczytu;
                    // The local magazyn shadows the field, so the cache is written through
                    // this.magazyn.
                    IMagazynERP magazyn; if (base.Baza.Magazyny.PobierzMagazyn(out magazyn, out bladOdczytu, Magazyn_Id)) { this.magazyn = magazyn; return this.magazyn; } else return null;
                }
                else
                {
                    return magazyn;
                }
            }
            // Assigning keeps the cache and the key in step: null sets the key to 0, otherwise the
            // key becomes value.Id, and later reads return the assigned object without a query.
            set
            {
                magazyn = value;
                Magazyn_Id = value == null ? 0 : value.Id;
            }
        }

        #endregion
      
        public int Nr { get; set; }
        public string NrRoz { get; set; }
        public string NrPelny { get; set; }
        public string NrPelnyOryg { get; set; }
        
        #region DoDokument

        // identyfikator
        public int DoDokument_Id { get; private set; }
        /// <summary>
        /// Cache for the parent document, loaded by DoDokument_Id through Baza.Dokumenty.
        /// </summary>
        private IDokumentERP doDokument;
        public IDokumentERP DoDokument
        {
            get
            {
                // Same lazy load as Magazyn; a DoDokument_Id of 0 means no parent and gives null
                // without a query.
                if (doDokument == null && DoDokument_Id != 0)
                {
                    string bladOdczytu;
                    IDokumentERP doDokument; if (base.Baza.Dokumenty.PobierzDokument(out doDokument, out bladOdczytu, DoDokument_Id)) { this.doDokument = doDokument; return this.doDokument; } else return null;
                }
                else
                {
                    return doDokument;
                }
            }
            set
            {
                doDokument = value;
                DoDokument_Id = value == null ? 0 : value.Id;
            }
        }

        #endregion
      
        #region PodDokumenty

        /// <summary>
        /// Cache for the child documents; here null is the only not-loaded marker, with no key
        /// check.
        /// </summary>
        private IDokumentERP[] podDokumenty;
        public IDokumentERP[] PodDokumenty
        {
            get
            {
                // Fetches the children by this document's Id on first read, even when Id is 0. On
                // failure null is returned and nothing is cached, so the next read retries.
                if (podDokumenty == null)
                {
                    string bladOdczytu;
                    IDokumentERP[] podDokumenty; if (base.Baza.Dokumenty.PobierzPodDokumentyDokumentu(out podDokumenty, out bladOdczytu, Id)) { this.podDokumenty = podDokumenty; return this.podDokumenty; } else return null;
                }
                else
                {
                    return podDokumenty;
                }
            }
            // Assigning replaces the cached array; assigning null makes the next read query Baza
            // again.
            set
            {
                podDokumenty = value;
            }
        }

        /// <summary>
        /// Collects, depth first, the children of type typu and then their own descendants of that
        /// type. A child of another type is skipped together with its whole subtree. Example: A has
        /// children B (PZ) and C (WZ), and B has child D (PZ); for PZ the result is [B, D], and C's
        /// children are never visited.
        /// </summary>
        public IDokumentERP[] PodDokumentyRekurencja(TypDokumentuGT typu)
        {
            List<IDokumentERP> list = new List<IDokumentERP>();
            // The foreach casts each matching child to DokumentNX in order to recurse, so the
            // children are expected to be of this class. Each level triggers its own PodDokumenty
            // fetch.
            foreach (DokumentNX x in PodDokumenty.Where(d => d.TypDokumentuGT == typu))
            {
                list.Add(x);
                list.AddRange(x.PodDokumentyRekurencja(typu));
            }
            IDokumentERP[] podDok = list.ToArray();
            return podDok;
        }
          
        #endregion
      
        /// <summary>
        /// The parent's number and issue date come straight from the row, so they are available
        /// without loading DoDokument.
        /// </summary>
        public string DoDokNrPelny { get; set; }
        public DateTime? DoDokDataWyst { get; set; }
        public string MscWyst { get; set; }
        /// <summary>
        /// DataWyst also backs DataCzasUtworzenia, which turns a null here into DateTime.MinValue.
        /// </summary>
        public DateTime? DataWyst { get; set; }
        public DateTime? DataMag { get; set; }
        public DateTime? DataOtrzm { get; set; }
        
        #region Platnik

        // identyfikator
        public int Platnik_Id { get; private set; }
        private IKontrahentERP platnik;
        public IKontrahentERP Platnik
        {
            get
            {
                // Payer lookup through Baza.Kontrahenci. Odbiorca below uses the same source with
                // its own key and cache, so payer and recipient are fetched separately even when
                // both ids match.
                if (platnik == null && Platnik_Id != 0)
                {
                    string bladOdczytu;
                    IKontrahentERP platnik; if (base.Baza.Kontrahenci.PobierzKontrahenta(out platnik, out bladOdczytu, Platnik_Id)) { this.platnik = platnik; return this.platnik; } else return null;
                }
                else
                {
                    return platnik;
                }
            }
            set
            {
                platnik = value;
                Platnik_Id = value == null ? 0 : value.Id;
            }
        }

        #endregion
      
        #region PlatnikAdresH

        // identyfikator
        public int PlatnikAdresH_Id { get; private set; }
        private IAdresHistoriaERP platnikAdresH;
        public IAdresHistoriaERP PlatnikAdresH
        {
            get
            {
                // Address history entries come from Baza.AdresyHistoria; PlatnikAdresH,
                // OdbiorcaAdresH and DostawaAdresH each keep their own key and cache.
                if (platnikAdresH == null && PlatnikAdresH_Id != 0)
                {
                    string bladOdczytu;
                    IAdresHistoriaERP platnikAdresH; if (base.Baza.AdresyHistoria.PobierzAdresHistoria(out platnikAdresH, out bladOdczytu, PlatnikAdresH_Id)) { this.platnikAdresH = platnikAdresH; return this.platnikAdresH; } else return null;
                }
                else
                {
                    return platnikAdresH;
                }
            }
            set
            {
                platnikAdresH = value;
                PlatnikAdresH_Id = value == null ? 0 : value.Id;
            }
        }

        #endregion
      
        #region Odbiorca

        // identyfikator
        public int Odbiorca_Id { get; private set; }
        private IKontrahentERP odbiorca;
        public IKontrahentERP Odbiorca
        {
            get
            {
                if (odbiorca == null && Odbiorca_Id != 0)
                {
                    string bladOdczytu;
                    IKontrahentERP odbiorca; if (base.Baza.Kontrahenci.PobierzKontrahenta(out odbiorca, out bladOdczytu, Odbiorca_Id)) { this.odbiorca = odbiorca; return this.odbiorca; } else return null;
                }
                else
                {
                    return odbiorca;
                }
            }
            set
            {
                odbiorca = value;
                Odbiorca_Id = value == null ? 0 : value.Id;
            }
        }

        #endregion
      
        /// <summary>
        /// This is a public field rather than a property with a private setter, so code outside the
        /// class can change it. Writing it directly does not clear an already cached
        /// magazynDocelowyMM; only the setter below keeps the two in step.
        /// </summary>
        public int MagazynDocelowyMM_Id;
        #region MagazynDocelowyMM

        private IMagazynERP magazynDocelowyMM;
        public IMagazynERP MagazynDocelowyMM
        {
            get
            {
                // Same lazy fetch as Magazyn through Baza.Magazyny, keyed by the target warehouse
                // id.
                if (magazynDocelowyMM == null && MagazynDocelowyMM_Id != 0)
                {
                    string bladOdczytu;
                    IMagazynERP magazynDocelowyMM; if (base.Baza.Magazyny.PobierzMagazyn(out magazynDocelowyMM, out bladOdczytu, MagazynDocelowyMM_Id)) { this.magazynDocelowyMM = magazynDocelowyMM; return this.magazynDocelowyMM; } else return null;
                }
                else
                {
                    return magazynDocelowyMM;
                }
            }
            set
            {
                magazynDocelowyMM = value;
                MagazynDocelowyMM_Id = value == null ? 0 : value.Id;
            }
        }

        #endregion
      
        #region OdbiorcaAdresH

        // identyfikator
        public int OdbiorcaAdresH_Id { get; private set; }
        private IAdresHistoriaERP odbiorcaAdresH;
        public IAdresHistoriaERP OdbiorcaAdresH
        {
            get
            {
                if (odbiorcaAdresH == null && OdbiorcaAdresH_Id != 0)
                {
                    string bladOdczytu;
                    IAdresHistoriaERP odbiorcaAdresH; if (base.Baza.AdresyHistoria.PobierzAdresHistoria(out odbiorcaAdresH, out bladOdczytu, OdbiorcaAdresH_Id)) { this.odbiorcaAdresH = odbiorcaAdresH; return this.odbiorcaAdresH; } else return null;
                }
                else
                {
                    return odbiorcaAdresH;
                }
            }
            set
            {
                odbiorcaAdresH = value;
                OdbiorcaAdresH_Id = value == null ? 0 : value.Id;
            }
        }

        #endregion
      
        public string Wystawil { get; set; }
        public string Odebral { get; set; }

        /// <summary>
        /// dok_DataWyst holds the document's DataWprowadzenia, the date and time it was entered.
        /// </summary>
        public DateTime DataCzasUtworzenia => DataWyst ?? default(DateTime);
        // The document query reads no production line, so the name stays empty.
        public string LinieProdukcyjneNazwa => "";
        /// <summary>
        /// These two expose the raw warehouse keys without triggering any fetch; 0 means no
        /// warehouse.
        /// </summary>
        public int MagazynZrodlowyID => Magazyn_Id;
        public int MagazynDocelowyID => MagazynDocelowyMM_Id;
        
        #region Personel

        // identyfikator
        public int Personel_Id { get; private set; }
        private IUzytkownikERP personel;
        public IUzytkownikERP Personel
        {
            get
            {
                // User record from Baza.Uzytkownicy by Personel_Id, loaded lazily and cached like
                // Magazyn.
                if (personel == null && Personel_Id != 0)
                {
                    string bladOdczytu;
                    IUzytkownikERP personel; if (base.Baza.Uzytkownicy.PobierzUzytkownika(out personel, out bladOdczytu, Personel_Id)) { this.personel = personel; return this.personel; } else return null;
                }
                else
                {
                    return personel;
                }
            }
            set
            {
                personel = value;
                Personel_Id = value == null ? 0 : value.Id;
            }
        }

        #endregion
      
        #region PoziomCeny

        // identyfikator
        public int PoziomCeny_Id { get; private set; }
        private IPoziomCenyERP poziomCeny;
        public IPoziomCenyERP PoziomCeny
        {
            get
            {
                // Price level from Baza.PoziomyCen; EncjaZRow takes its key from the
                // dok_CenyPoziom column.
                if (poziomCeny == null && PoziomCeny_Id != 0)
                {
                    string bladOdczytu;
                    IPoziomCenyERP poziomCeny; if (base.Baza.PoziomyCen.PobierzPoziomCeny(out poziomCeny, out bladOdczytu, PoziomCeny_Id)) { this.poziomCeny = poziomCeny; return this.poziomCeny; } else return null;
                }
                else
                {
                    return poziomCeny;
                }
            }
            set
            {
                poziomCeny = value;
                PoziomCeny_Id = value == null ? 0 : value.Id;
            }
        }

        #endregion
      
        #region PozycjeDokumentu

        /// <summary>
        /// Line items are fetched by passing this document object to Baza.PozycjeDokumentu rather
        /// than a key.
        /// </summary>
        private IPozycjaDokumentuERP[] pozycjeDokumentu;
        public IPozycjaDokumentuERP[] PozycjeDokumentu
        {
            get
            {
                // Loaded on first read and cached only on success; after a failed fetch the cache
                // stays null, so the next read queries again.
                if (pozycjeDokumentu == null)
                {
                    string bladOdczytu;
                    IPozycjaDokumentuERP[] pozycjeDokumentu; if (base.Baza.PozycjeDokumentu.PobierzPozycjeDokumentu(out pozycjeDokumentu, out bladOdczytu, this)) { this.pozycjeDokumentu = pozycjeDokumentu; return this.pozycjeDokumentu; } else return null;
                }
                else
                {
                    return pozycjeDokumentu;
                }
            }
            set
            {
                pozycjeDokumentu = value;
            }
        }

        #endregion
      
        #region VatyDokumentu

        /// <summary>
        /// VAT rows, fetched the same way as PozycjeDokumentu by passing this document and cached
        /// only on success.
        /// </summary>
        private IVatDokumentuERP[] vatyDokumentu;
        public IVatDokumentuERP[] VatyDokumentu
        {
            get
            {
                if (vatyDokumentu == null)
                {
                    string bladOdczytu;
                    IVatDokumentuERP[] vatyDokumentu; if (base.Baza.VatyDokumentu.PobierzVatyDokumentu(out vatyDokumentu, out bladOdczytu, this)) { this.vatyDokumentu = vatyDokumentu; return this.vatyDokumentu; } else return null;
                }
                else
                {
                    return vatyDokumentu;
                }
            }
            set
            {
                vatyDokumentu = value;
            }
        }

        #endregion
      
        /// <summary>
        /// The totals come from the row and are not recomputed from PozycjeDokumentu or
        /// VatyDokumentu, so changing those arrays does not change them.
        /// </summary>
        public Decimal WartTwNetto { get; set; }
        public Decimal WartTwBrutto { get; set; }
        public Decimal WartNetto { get; set; }
        public Decimal WartVat { get; set; }
        public Decimal WartBrutto { get; set; }
        public string Uwagi { get; set; }
        
        #region Kategoria

        // identyfikator
        public int Kategoria_Id { get; private set; }
        private IKategoriaERP kategoria;
        public IKategoriaERP Kategoria
        {
            get
            {
                // Category from Baza.Kategorie by Kategoria_Id, loaded lazily and cached like
                // Magazyn.
                if (kategoria == null && Kategoria_Id != 0)
                {
                    string bladOdczytu;
                    IKategoriaERP kategoria; if (base.Baza.Kategorie.PobierzKategorie(out kategoria, out bladOdczytu, Kategoria_Id)) { this.kategoria = kategoria; return this.kategoria; } else return null;
                }
                else
                {
                    return kategoria;
                }
            }
            set
            {
                kategoria = value;
                Kategoria_Id = value == null ? 0 : value.Id;
            }
        }

        #endregion
      
        public string Tytul { get; set; }
        public string Podtytul { get; set; }
        
        #region Status

        /// <summary>
        /// EncjaZRow derives StatusDokumentuGT from the NX status once, and sets
        /// StatusExDokumentuGT to NONE. Both statuses are kept, and setting one later does not
        /// update the other.
        /// </summary>
        public StatusDokumentuGT StatusDokumentuGT { get; set; }
        public StatusExDokumentuGT StatusExDokumentuGT { get; set; }
        public StatusDokumentuNX StatusDokumentuNX { get; set; }
        public DateTime? TerminRealizacji { get; set; }
        public DateTime? DataZakonczenia { get; set; }
        public int Transakcja_Id { get; set; }

        #endregion

        #region PolaRozszerzone

        public bool BrakPolaWlasnego { get; set; }

        /// <summary>
        /// Custom fields are fetched by Id and by the object kind from TypObiektu_PWR, computed at
        /// the first read. A later change of type leaves an already cached object as it was.
        /// </summary>
        private IPolaWlasneRozszerzoneERP polaRozszerzone;
        public IPolaWlasneRozszerzoneERP PolaRozszerzone
        {
            get
            {
                // A failure returns null without caching, so each read after a failure queries
                // again.
                if (polaRozszerzone == null)
                {
                    string bladOdczytu;
                    IPolaWlasneRozszerzoneERP polaRozszerzone; if (base.Baza.PolaWlasneRozszerzone.PobierzPolaWlasneRozszerzone(out polaRozszerzone, out bladOdczytu, Id, TypObiektu_PWR())) { this.polaRozszerzone = polaRozszerzone; return this.polaRozszerzone; } else return null;
                }
                else
                {
                    return polaRozszerzone;
                }
            }
            set
            {
                polaRozszerzone = value;
            }
        }

        #endregion

        #region FlagiWlasne

        /// <summary>
        /// Set after a failed flag fetch. Once true, FlagiWlasne stops querying and returns null
        /// until a value is assigned.
        /// </summary>
        private bool brakFlagi = false;
        private IFlagaWlasnaERP flagiWlasne;
        public IFlagaWlasnaERP FlagiWlasne
        {
            get
            {
                // Unlike the other lazy getters, a failure is remembered: the && short-circuits on
                // brakFlagi, so after one failed fetch no further query is made. The group from
                // Grupa_FW decides which flag set is read.
                if (flagiWlasne == null)
                {
                    string bladOdczytu;
                    IFlagaWlasnaERP flagiWlasne; if (!this.brakFlagi && base.Baza.FlagiWlasne.PobierzFlageWlasna(out flagiWlasne, out bladOdczytu, Id, Grupa_FW())) { this.flagiWlasne = flagiWlasne; return this.flagiWlasne; } else { this.brakFlagi = true; return null; }
                }
                else
                {
                    return flagiWlasne;
                }
            }
            // Assigning a non-null value makes reads return it. Assigning null does not reset
            // brakFlagi, so it does not bring the fetch back.
            set
            {
                flagiWlasne = value;
            }
        }

        #endregion
        
        #region PolaDokumentuNX

        public string RodzajKh { get; set; }
        public string Wplata { get; set; }

        #endregion

        /// <summary>
        /// Maps the GT type to the custom-field object kind. The PZ subtypes must be tested before
        /// plain PZ; otherwise every PZ would fall into the generic branch. EncjaZRow sets the
        /// subtype to NONE, so rows read there always get plain PZ. Every type not listed
        /// maps to NONE.
        /// </summary>
        private TypObiektuPWR_ERP TypObiektu_PWR()
        {
            if (TypDokumentuGT == TypDokumentuGT.PZ && PodTypDokumentuGT == PodTypDokumentuGT.FZr_FSd_KFZn_KFSn_PZa_WZa_ZWn_PAf_ZKzal) return TypObiektuPWR_ERP.PrzyjęcieZewnętrzneAutomatyczne;
            else if (TypDokumentuGT == TypDokumentuGT.PZ && PodTypDokumentuGT == PodTypDokumentuGT.FZz_FSz_PZv_WZv_PAi_KFSzc) return TypObiektuPWR_ERP.PrzyjęcieZewnętrzneZVAT;
            else if (TypDokumentuGT == TypDokumentuGT.PZ) return TypObiektuPWR_ERP.Przyjęcie_zewnętrzne;
            else if (TypDokumentuGT == TypDokumentuGT.WZ) return TypObiektuPWR_ERP.Wydanie_zewnętrzne;
            else if (TypDokumentuGT == TypDokumentuGT.ZD) return TypObiektuPWR_ERP.Zamówienie_do_dostawcy;
            else if (TypDokumentuGT == TypDokumentuGT.ZK) return TypObiektuPWR_ERP.Zamówienie_od_klienta;
            else if (TypDokumentuGT == TypDokumentuGT.FS) return TypObiektuPWR_ERP.Faktura_VAT_sprzedaży;
            else return TypObiektuPWR_ERP.NONE;
        }

        /// <summary>
        /// Flag group for the FlagiWlasne fetch: ZK documents read from the Dokumenty group, and
        /// every other type from NieOkreslona.
        /// </summary>
        private GrupaFW_ERP Grupa_FW()
        {
            if (TypDokumentuGT == TypDokumentuGT.ZK) return GrupaFW_ERP.Dokumenty;
            else return GrupaFW_ERP.NieOkreslona;
        }

        #region PolaPlatnosci

        /// <summary>
        /// None of these payment values is read from the row. EncjaZRow fills them with zero,
        /// empty, NONE or fixed defaults, so they carry data only if set afterwards.
        /// </summary>
        public int FormaPlatnosci_Id { get; set; }
        public DateTime? TerminPlatnosci { get; set; }
        public int TypCeny { get; set; }
        public Decimal KursCeny { get; set; }
        public Decimal WartoscMagazynowa { get; set; }
        public Decimal KwotaGotowka { get; set; }
        public Decimal KwotaKarta { get; set; }
        public Decimal KwotaDoZaplaty { get; set; }
        public Decimal KwotaKredyt { get; set; }
        public string Waluta { get; set; }
        public Decimal WalutaKurs { get; set; }
        public StatusKsiegowyGT StatusKsiegowyGT { get; set; }
        public StatusFiskalnyGT StatusFiskalnyGT { get; set; }
        public bool BlokadaOkresu { get; set; }
        public bool TylkoDoOdczytu { get; set; }
        public int Karta_Id { get; set; }
        public int Kredyt_Id { get; set; }
        public RodzajOperacjiVatGT RodzajOperacjiVatGT { get; set; }
        public int KodRodzajuTransakcji { get; set; }
        public Decimal KwotaPrzelewu { get; set; }
        public int Zlecenie_Id { get; set; }
        public int Vendero_Id { get; set; }
        public string VenderoSymbol { get; set; }
        public DateTime? VenderoData { get; set; }
        public string UwagiExt { get; set; }
        public VenderoStatusGT VenderoStatusGT { get; set; }
        public int Definiowalny_Id { get; set; }

        #endregion

        #region DostawaAdresH

        // identyfikator
        public int DostawaAdresH_Id { get; private set; }
        /// <summary>
        /// Delivery address history entry. Its key is not a constructor parameter and EncjaZRow
        /// sets it to 0, so this getter returns null until the setter assigns an entry.
        /// </summary>
        private IAdresHistoriaERP dostawaAdresH;
        public IAdresHistoriaERP DostawaAdresH
        {
            get
            {
                if (dostawaAdresH == null && DostawaAdresH_Id != 0)
                {
                    string bladOdczytu;
                    IAdresHistoriaERP dostawaAdresH; if (base.Baza.AdresyHistoria.PobierzAdresHistoria(out dostawaAdresH, out bladOdczytu, DostawaAdresH_Id)) { this.dostawaAdresH = dostawaAdresH; return this.dostawaAdresH; } else return null;
                }
                else
                {
                    return dostawaAdresH;
                }
            }
            set
            {
                dostawaAdresH = value;
                DostawaAdresH_Id = value == null ? 0 : value.Id;
            }
        }

        #endregion

    /// <summary>
    /// Only stores the foreign keys and passes erp to the base constructor. No related record is
    /// fetched here, so construction runs no queries and each link loads on its first read.
    /// </summary>
    public DokumentNX(IBazaERP erp, int _Magazyn_Id, int _DoDok_Id, int _Platnik_Id, 
                      int _PlatnikAdresH_Id, int _Odbiorca_Id, int _OdbiorcaAdresH_Id, 
                      int _Personel_Id, int _PoziomCeny_Id, int _Kategoria_Id) 
    :base(erp)
    {
      Magazyn_Id = _Magazyn_Id;
      DoDokument_Id = _DoDok_Id;

      Platnik_Id = _Platnik_Id;
      PlatnikAdresH_Id = _PlatnikAdresH_Id;
      Odbiorca_Id = _Odbiorca_Id;
      OdbiorcaAdresH_Id = _OdbiorcaAdresH_Id;
      Personel_Id = _Personel_Id;
      PoziomCeny_Id = _PoziomCeny_Id;
      Kategoria_Id = _Kategoria_Id;
    }

    /// <summary>
    /// Builds a document from one row of the document query. The row must contain every column
    /// named here, including MagazynDocelowyMM_Id without the dok_ prefix. Id and the other values
    /// are set by the object initializer, which runs after the constructor, so nothing reads Id
    /// before it is assigned.
    /// </summary>
    public static IDokumentERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
    {

      // The type code goes through TypNXnaGT, which throws NotImplementedException for any code it
      // does not list, so one such row stops the whole call. The status integer is cast to
      // StatusDokumentuNX and mapped by StatusNXnaGT, where an unlisted value becomes NONE.
      // PodTypDokumentuGT is fixed to NONE and RodzajOperacjiVatGT to NabycieDostawaKrajowa.
      DokumentNX d = new DokumentNX(erp: bazaSubiekta,
            _Magazyn_Id: r["dok_MagId"].NaInt(),
            _DoDok_Id: r["dok_DoDokId"].NaInt(),
            _Platnik_Id: r["dok_PlatnikId"].NaInt(),
            _PlatnikAdresH_Id: r["dok_PlatnikAdreshId"].NaInt(),
            _Odbiorca_Id: r["dok_OdbiorcaId"].NaInt(),
            _OdbiorcaAdresH_Id: r["dok_OdbiorcaAdreshId"].NaInt(),
            _Personel_Id: r["dok_PersonelId"].NaInt(),
            _PoziomCeny_Id: r["dok_CenyPoziom"].NaInt(),
            _Kategoria_Id: r["dok_KatId"].NaInt())
      {
        Id = r["dok_Id"].NaInt(),
        MagazynDocelowyMM_Id = r["MagazynDocelowyMM_Id"].NaInt(),
        TypDokumentuNX = r["dok_Typ"].NaString(),
        TypDokumentuGT = TypNXnaGT(r["dok_Typ"].NaString()),
        PodTypDokumentuGT = PodTypDokumentuGT.NONE,
        Nr = r["dok_Nr"].NaInt(),
        NrRoz = r["dok_NrRoz"].NaString(),
        NrPelny = r["dok_NrPelny"].NaString(),
        NrPelnyOryg = r["dok_NrPelnyOryg"].NaString(),
        DoDokNrPelny = r["dok_DoDokNrPelny"].NaString(),
        DoDokDataWyst = r["dok_DoDokDataWyst"].NaDateN(),
        MscWyst = r["dok_MscWyst"].NaString(),
        DataWyst = r["dok_DataWyst"].NaDateN(),
        DataMag = r["dok_DataMag"].NaDateN(),
        DataOtrzm = r["dok_DataOtrzym"].NaDateN(),
        Wystawil = r["dok_Wystawil"].NaString(),
        Odebral = r["dok_Odebral"].NaString(),
        WartTwNetto = r["dok_WartTwNetto"].NaDecimal(),
        WartTwBrutto = r["dok_WartTwBrutto"].NaDecimal(),
        WartNetto = r["dok_WartNetto"].NaDecimal(),
        WartVat = r["dok_WartVat"].NaDecimal(),
        WartBrutto = r["dok_WartBrutto"].NaDecimal(),
        Uwagi = r["dok_Uwagi"].NaString(),
        Tytul = r["dok_Tytul"].NaString(),
        Podtytul = r["dok_Podtytul"].NaString(),
        StatusDokumentuGT = StatusNXnaGT((StatusDokumentuNX)r["dok_Status"].NaInt()),
        StatusExDokumentuGT = StatusExDokumentuGT.NONE,
        StatusDokumentuNX = (StatusDokumentuNX)r["dok_Status"].NaInt(),
        TerminRealizacji = r["dok_TerminRealizacji"].NaDateN(),
        DataZakonczenia = r["dok_DataZakonczenia"].NaDateN(),
        Transakcja_Id = r["dok_TransakcjaId"].NaInt(),
        FormaPlatnosci_Id = 0,
        TerminPlatnosci = default(DateTime?),
        TypCeny = 0,
        KursCeny = Decimal.Zero,
        WartoscMagazynowa = Decimal.Zero,
        KwotaGotowka = Decimal.Zero,
        KwotaKarta = Decimal.Zero,
        KwotaDoZaplaty = Decimal.Zero,
        KwotaKredyt = Decimal.Zero,
        Waluta = "",
        WalutaKurs = Decimal.Zero,
        StatusKsiegowyGT = StatusKsiegowyGT.NONE,
        StatusFiskalnyGT = StatusFiskalnyGT.NONE,
        BlokadaOkresu = false,
        TylkoDoOdczytu = false,
        Karta_Id = 0,
        Kredyt_Id = 0,
        RodzajOperacjiVatGT = RodzajOperacjiVatGT.NabycieDostawaKrajowa,
        KodRodzajuTransakcji = 0,
        KwotaPrzelewu = Decimal.Zero,
        Zlecenie_Id = 0,
        Vendero_Id = 0,
        VenderoSymbol = "",
        VenderoData = default(DateTime?),
        UwagiExt = "",
        VenderoStatusGT = VenderoStatusGT.NONE,
        Definiowalny_Id = 0,
        DostawaAdresH_Id = 0
      };
      return d;
    }

    /// <summary>
    /// Returns NrPelny, so formatting a document as a string shows its full number.
    /// </summary>
    public override string ToString()
    {
      return NrPelny;
    }

    /// <summary>
    /// GT to a single NX code. FP maps to "FP", while TypNXnaGT maps "FP" back to ZK, so
    /// a round trip does not restore the type. MM and every other unlisted type throw
    /// NotImplementedException.
    /// </summary>
    public static string TypGTnaNX(TypDokumentuGT typGT)
    {
      switch (typGT)
      {
        case TypDokumentuGT.FZ: return "FZ";
        case TypDokumentuGT.FS: return "FS";
        case TypDokumentuGT.KFZ: return "KFZ";
        case TypDokumentuGT.KFS: return "KFS";
        case TypDokumentuGT.PZ: return "PZ";
        case TypDokumentuGT.WZ: return "WZ";
        case TypDokumentuGT.PW: return "PW";
        case TypDokumentuGT.RW: return "RW";
        case TypDokumentuGT.ZD: return "ZD";
        case TypDokumentuGT.ZK: return "ZK";
        case TypDokumentuGT.FP: return "FP";
        case TypDokumentuGT.PA: return "PA";
        // NONE gives an empty string here, while TypGTnaNXy gives an empty array for it.
        case TypDokumentuGT.NONE: return "";
      }
      throw new NotImplementedException();
    }

    /// <summary>
    /// GT to all NX codes it can match. ZK yields both "ZK" and "FP", mirroring TypNXnaGT, which
    /// reads both as ZK. NONE yields an empty array, and unlisted types throw.
    /// </summary>
    public static string[] TypGTnaNXy(TypDokumentuGT typGT)
    {
      switch (typGT)
      {
        case TypDokumentuGT.FZ: return new[] { "FZ" };
        case TypDokumentuGT.FS: return new[] { "FS" };
        case TypDokumentuGT.KFZ: return new[] { "KFZ" };
        case TypDokumentuGT.KFS: return new[] { "KFS" };
        case TypDokumentuGT.PZ: return new[] { "PZ" };
        case TypDokumentuGT.WZ: return new[] { "WZ" };
        case TypDokumentuGT.PW: return new[] { "PW" };
        case TypDokumentuGT.RW: return new[] { "RW" };
        case TypDokumentuGT.ZD: return new[] { "ZD" };
        case TypDokumentuGT.ZK: return new[] { "ZK", "FP" };
        case TypDokumentuGT.PA: return new[] { "PA" };
        case TypDokumentuGT.NONE: return new string[] { };
      }
      throw new NotImplementedException();
    }

    /// <summary>
    /// NX code to GT type, matched by exact, case-sensitive string. Two codes change on the way
    /// back: "FP" becomes ZK, and "MW" becomes MM, for which TypGTnaNX throws. Example: "FP" gives
    /// ZK, and TypGTnaNX then gives "ZK". A null, empty or unlisted code matches no case and
    /// reaches the throw.
    /// </summary>
    public static TypDokumentuGT TypNXnaGT(string typNX)
    {
      switch (typNX)
      {
        case "FZ": return TypDokumentuGT.FZ;
        case "FS": return TypDokumentuGT.FS;
        case "KFZ": return TypDokumentuGT.KFZ;
        case "KFS": return TypDokumentuGT.KFS;
        case "MW": return TypDokumentuGT.MM;
        case "PZ": return TypDokumentuGT.PZ;
        case "WZ": return TypDokumentuGT.WZ;
        case "PW": return TypDokumentuGT.PW;
        case "RW": return TypDokumentuGT.RW;
        case "ZD": return TypDokumentuGT.ZD;
        case "ZK": return TypDokumentuGT.ZK;
        case "FP": return TypDokumentuGT.ZK;
        case "PA": return TypDokumentuGT.PA; //21
      }
      throw new NotImplementedException();
    }


    /// <summary>
    /// GT status to NX status. Both MM_wydany and Odłożony map to Odłożone_wydanie_towaru, and the
    /// reverse mapping returns Odłożony, so MM_wydany does not survive a round trip. Any
    /// other value falls back to NONE.
    /// </summary>
    public static StatusDokumentuNX StatusGTnaNX(StatusDokumentuGT statusGT)
    {
      switch (statusGT)
      {
        case StatusDokumentuGT.Unieważniony: return StatusDokumentuNX.Unieważnione; 
        case StatusDokumentuGT.Odłożony: return StatusDokumentuNX.Odłożone_wydanie_towaru; 
        case StatusDokumentuGT.Zamówienie_nie_zrealizowane_bez_rezerwacji: return StatusDokumentuNX.Do_realizacji; 
        case StatusDokumentuGT.Wycofany: return StatusDokumentuNX.Zrealizowane2; 
        case StatusDokumentuGT.Zamówienie_nie_zrealizowane: return StatusDokumentuNX.Opracowywany; 
        case StatusDokumentuGT.Wykonany: return StatusDokumentuNX.Zrealizowane; 
        case StatusDokumentuGT.Zamówienie_nie_zrealizowane_z_rezerwacją: return StatusDokumentuNX.Rezerwacja_stanu; 
        case StatusDokumentuGT.Zamówienie_zrealizowane: return StatusDokumentuNX.Blokada_wydania_magazynowego; 
        case StatusDokumentuGT.MM_wydany: return StatusDokumentuNX.Odłożone_wydanie_towaru; 
        default: return StatusDokumentuNX.NONE; 
      }
    }
    /// <summary>
    /// NX status to GT status, the inverse of StatusGTnaNX except for MM_wydany. Unlisted values
    /// become NONE.
    /// </summary>
    public static StatusDokumentuGT StatusNXnaGT(StatusDokumentuNX statusNX)
    {
      switch (statusNX)
      {
        case StatusDokumentuNX.Unieważnione: return StatusDokumentuGT.Unieważniony;
        case StatusDokumentuNX.Odłożone_wydanie_towaru: return StatusDokumentuGT.Odłożony;
        case StatusDokumentuNX.Do_realizacji: return StatusDokumentuGT.Zamówienie_nie_zrealizowane_bez_rezerwacji;
        case StatusDokumentuNX.Zrealizowane2: return StatusDokumentuGT.Wycofany;
        case StatusDokumentuNX.Opracowywany: return StatusDokumentuGT.Zamówienie_nie_zrealizowane;
        case StatusDokumentuNX.Zrealizowane:
        {
          return StatusDokumentuGT.Wykonany;
        }
        case StatusDokumentuNX.Rezerwacja_stanu: return StatusDokumentuGT.Zamówienie_nie_zrealizowane_z_rezerwacją;
        case StatusDokumentuNX.Blokada_wydania_magazynowego: return StatusDokumentuGT.Zamówienie_zrealizowane;
        default: return StatusDokumentuGT.NONE;
      }
    }


    #region Impl

    /// <summary>
    /// Explicit interface implementations that forward to the base class's column lookups, so these
    /// members are reachable only through an IDokumentERP reference.
    /// </summary>
    object IDokumentERP.WartoscKolumny(string kolumna) => base.WartoscKolumny(kolumna);
    Dictionary<string, object> IDokumentERP.WartoscKolumn(string[] kolumny) => base.WartoscKolumn(kolumny);

    #endregion

  }//c[DokumentNX]

}

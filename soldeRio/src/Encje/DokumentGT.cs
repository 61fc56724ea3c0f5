/*
 * Turns one row of the dok__Dokument table into an IDokumentERP object. EncjaZRow passes the
 * foreign-key ids to the constructor and copies the other dok_ columns into plain properties.
 * Linked records (warehouse, parent and sub-documents, payer, recipient, addresses, staff, price
 * level, category, lines, VAT rows, extended fields and flags) are not loaded when the object is
 * built. Each getter fetches its object through the repositories on Baza on first read and keeps
 * it in a private field. Object setters write the field and the matching id together, so reading a
 * linked property may query the database, while reading an _Id property never does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using tordeTo;
using System.Data;
using tordeTo.Encje;
using System.Runtime.InteropServices;
using adWspolne;

namespace soldeRio.Encje
{
    /// <summary>
    /// ComVisible exposes the class to COM clients. The table and key attributes name dok__Dokument
    /// and dok_Id, the same table prefix and key column that EncjaZRow reads.
    /// </summary>
    [ComVisible(true)]
    [NazwaTabeli("dok__Dokument")]
    [NazwaKlucza("dok_Id")]
    public class DokumentGT : EncjaBazowy, IDokumentERP
    {
        /// <summary>
        /// Marked as the primary key. EncjaZRow fills it from dok_Id, and the sub-document, line,
        /// VAT, extended-field and flag lookups all use it.
        /// </summary>
        [KluczGlowny]
        public override int Id { get; set; }
        /// <summary>
        /// Filled by casting the integer dok_Typ column, so an unnamed value is kept as it is. It
        /// drives TypObiektu_PWR, Grupa_FW and the filter in PodDokumentyRekurencja.
        /// </summary>
        public TypDokumentuGT TypDokumentuGT { get; set; }
        public string TypDokumentuNX { get; set; }
        /// <summary>
        /// Only TypObiektu_PWR reads it, and only to tell PZ subtypes apart.
        /// </summary>
        public PodTypDokumentuGT PodTypDokumentuGT { get; set; }
        /// <summary>
        /// Writable only through the constructor or the Magazyn setter. MagazynZrodlowyID exposes
        /// the same value without loading the warehouse.
        /// </summary>
        public int Magazyn_Id { get; private set; }
        private IMagazynERP magazyn;
        public IMagazynERP Magazyn
        {
            get
            {
                // The out argument writes straight into the cache field, so a successful call
                // fills the cache as a side effect, and the next read takes the else branch.
                if (magazyn == null && Magazyn_Id != 0)
                {
                    string komunikat;
                    // A failed lookup returns null and leaves the cache empty, so each later read
                    // queries the database again. A zero id always means no warehouse. The same
                    // lazy pattern is used by the other linked-entity getters below.
                    return Baza.Magazyny.PobierzMagazyn(out magazyn, out komunikat, Magazyn_Id) ? magazyn : null;
                }
                else
                    return magazyn;
            }
            set
            {
                // The cache is replaced even when the new object has the same id, so no reload
                // happens afterwards.
                magazyn = value;
                // Keeps the id in step with the object so that a later null read cannot reload a
                // stale id. Setting null clears both.
                Magazyn_Id = value == null ? 0 : value.Id;
            }
        }
        public int Nr { get; set; }
        public string NrRoz { get; set; }
        /// <summary>
        /// ToString returns this value unchanged.
        /// </summary>
        public string NrPelny { get; set; }
        public string NrPelnyOryg { get; set; }
        /// <summary>
        /// Id of the parent document. The separate DoDokNrPelny and DoDokDataWyst strings are not
        /// updated when DoDokument is assigned.
        /// </summary>
        public int DoDokument_Id { get; private set; }
        private IDokumentERP doDokument;
        public IDokumentERP DoDokument
        {
            get
            {
                if (doDokument == null && DoDokument_Id != 0)
                {
                    string komunikat;
                    // This is the same lazy lookup as Magazyn, but it goes through the document
                    // repository by id.
                    return Baza.Dokumenty.PobierzDokument(out doDokument, out komunikat, DoDokument_Id) ? doDokument : null;
                }
                else
                    return doDokument;
            }
            set
            {
                doDokument = value;
                DoDokument_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// This cache is filled using the Id held at the time of the first read. Changing Id later
        /// does not reload it unless null is assigned first.
        /// </summary>
        private IDokumentERP[] podDokumenty;
        public IDokumentERP[] PodDokumenty
        {
            get
            {
                if (podDokumenty == null)
                {
                    string komunikat;
                    // Unlike the single links there is no id guard; an empty cache always triggers
                    // a query, and after a failed load it returns null instead of an empty array.
                    return Baza.Dokumenty.PobierzPodDokumentyDokumentu(out podDokumenty, out komunikat, Id) ? podDokumenty : null;
                }
                else
                    return podDokumenty;
            }
            set
            {
                // Assigning null makes the next read query the database again. Assigning an empty
                // array stops all further queries.
                podDokumenty = value;
            }
        }
        /// <summary>
        /// Walks sub-documents depth first, keeping only those of the given type; a sub-document of
        /// another type is skipped together with its whole subtree. Each child is cast to
        /// DokumentGT, so a sub-document of any other class throws. If PodDokumenty comes back null
        /// after a failed load, Where throws.
        /// </summary>
        public IDokumentERP[] PodDokumentyRekurencja(TypDokumentuGT typu)
        {
            // Results are built in pre-order, each parent before its own matching descendants. For
            // example, if children A(PZ) and C(WZ) exist and A has child B(PZ), asking for PZ
            // gives [A, B]; C and anything under it are dropped.
            var ret = new List<IDokumentERP>();

            // Each level reads the PodDokumenty of its own child, so a deep tree can trigger one
            // lazy query per visited document.
            foreach (DokumentGT d in PodDokumenty.Where(d => d.TypDokumentuGT == typu))
            {
                ret.Add(d);
                ret.AddRange(d.PodDokumentyRekurencja(typu));
            }
            IDokumentERP[] arrRet = ret.ToArray();

            return arrRet;
        }

        /// <summary>
        /// Filled only from dok_DoDokNrPelny; it is never derived from DoDokument.
        /// </summary>
        public string DoDokNrPelny { get; set; }
        /// <summary>
        /// It is nullable, so a missing parent date can stay null instead of becoming a default
        /// date.
        /// </summary>
        public DateTime? DoDokDataWyst { get; set; }
        public string MscWyst { get; set; }
        public DateTime? DataWyst { get; set; }
        public DateTime? DataMag { get; set; }
        public DateTime? DataOtrzm { get; set; }
        // The GT document query reads no creation time, so it stays at its default.
        public DateTime DataCzasUtworzenia => default(DateTime);
        // The GT document query reads no production line, so the name stays empty.
        public string LinieProdukcyjneNazwa => "";
        /// <summary>
        /// Returns the raw id, so the warehouse is never loaded here.
        /// </summary>
        public int MagazynZrodlowyID => Magazyn_Id;
        // A GT row has no target warehouse column of its own (an MM keeps it in the recipient column).
        public int MagazynDocelowyID => 0;
        /// <summary>
        /// Like the other ids, it is zero when there is no payer, and the Platnik getter then
        /// returns null without querying.
        /// </summary>
        public int Platnik_Id { get; private set; }
        private IKontrahentERP platnik;
        public IKontrahentERP Platnik
        {
            get
            {
                if (platnik == null && Platnik_Id != 0)
                {
                    string komunikat;
                    // Payer and recipient go through the same customer lookup, each with its own
                    // id and cache.
                    return Baza.Kontrahenci.PobierzKontrahenta(out platnik, out komunikat, Platnik_Id) ? platnik : null;
                }
                else
                    return platnik;
            }
            set
            {
                platnik = value;
                Platnik_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// The history-address ids for payer, recipient and delivery are independent of the
        /// customer ids. Changing Platnik does not change PlatnikAdresH_Id.
        /// </summary>
        public int PlatnikAdresH_Id { get; private set; }
        private IAdresHistoriaERP platnikAdresH;
        public IAdresHistoriaERP PlatnikAdresH
        {
            get
            {
                if (platnikAdresH == null && PlatnikAdresH_Id != 0)
                {
                    string komunikat;
                    // This is the shared address-history lookup, also used by OdbiorcaAdresH and
                    // DostawaAdresH.
                    return Baza.AdresyHistoria.PobierzAdresHistoria(out platnikAdresH, out komunikat, PlatnikAdresH_Id) ? platnikAdresH : null;
                }
                else
                    return platnikAdresH;
            }
            set
            {
                platnikAdresH = value;
                PlatnikAdresH_Id = value == null ? 0 : value.Id;
            }
        }
        public int Odbiorca_Id { get; private set; }
        private IKontrahentERP odbiorca;
        public IKontrahentERP Odbiorca
        {
            get
            {
                if (odbiorca == null && Odbiorca_Id != 0)
                {
                    string komunikat;
                    // Once loaded, this customer stays cached even if MagazynDocelowyMM later
                    // writes a different Odbiorca_Id.
                    return Baza.Kontrahenci.PobierzKontrahenta(out odbiorca, out komunikat, Odbiorca_Id) ? odbiorca : null;
                }
                else
                    return odbiorca;
            }
            set
            {
                odbiorca = value;
                Odbiorca_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Its cache is separate from the odbiorca field. After it has loaded, writing through
        /// Odbiorca changes the id but leaves this cached warehouse in place.
        /// </summary>
        private IMagazynERP magazynDocelowyMM;
        public IMagazynERP MagazynDocelowyMM
        {
            get
            {
                // Reads the same Odbiorca_Id column as Odbiorca, so a warehouse-transfer target
                // and a recipient customer share one key; setting either overwrites the other's
                // id.
                if (magazynDocelowyMM == null && Odbiorca_Id != 0)
                {
                    string komunikat;
                    return Baza.Magazyny.PobierzMagazyn(out magazynDocelowyMM, out komunikat, Odbiorca_Id) ? magazynDocelowyMM : null;
                }
                else
                    return magazynDocelowyMM;
            }
            set
            {
                magazynDocelowyMM = value;
                // Writes Odbiorca_Id, so assigning a target warehouse changes which customer
                // Odbiorca loads and the other way round.
                Odbiorca_Id = value == null ? 0 : value.Id;
            }
        }
        public int OdbiorcaAdresH_Id { get; private set; }
        private IAdresHistoriaERP odbiorcaAdresH;
        public IAdresHistoriaERP OdbiorcaAdresH
        {
            get
            {
                if (odbiorcaAdresH == null && OdbiorcaAdresH_Id != 0)
                {
                    string komunikat;
                    // This repeats the lazy address pattern, keyed by OdbiorcaAdresH_Id.
                    return Baza.AdresyHistoria.PobierzAdresHistoria(out odbiorcaAdresH, out komunikat, OdbiorcaAdresH_Id) ? odbiorcaAdresH : null;
                }
                else
                    return odbiorcaAdresH;
            }
            set
            {
                odbiorcaAdresH = value;
                OdbiorcaAdresH_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// These are plain text copies of dok_Wystawil and dok_Odebral. They are not linked to
        /// Personel.
        /// </summary>
        public string Wystawil { get; set; }
        public string Odebral { get; set; }
        public int Personel_Id { get; private set; }
        private IUzytkownikERP personel;
        public IUzytkownikERP Personel
        {
            get
            {
                if (personel == null && Personel_Id != 0)
                {
                    string komunikat;
                    // The user is loaded by Personel_Id, which is filled from dok_PersonelId.
                    return Baza.Uzytkownicy.PobierzUzytkownika(out personel, out komunikat, Personel_Id) ? personel : null;
                }
                else
                    return personel;
            }
            set
            {
                personel = value;
                Personel_Id = value == null ? 0 : value.Id;
            }
        }
        public int PoziomCeny_Id { get; private set; }
        private IPoziomCenyERP poziomCeny;
        public IPoziomCenyERP PoziomCeny
        {
            get
            {
                // Personel_Id is filled from dok_CenyPoziom. A zero level means no price level,
                // and the getter returns null without a query.
                if (poziomCeny == null && PoziomCeny_Id != 0)
                {
                    string komunikat;
                    return Baza.PoziomyCen.PobierzPoziomCeny(out poziomCeny, out komunikat, PoziomCeny_Id) ? poziomCeny : null;
                }
                else
                    return poziomCeny;
            }
            set
            {
                poziomCeny = value;
                PoziomCeny_Id = value == null ? 0 : value.Id;
            }
        }
        private IPozycjaDokumentuERP[] pozycjeDokumentu;
        public IPozycjaDokumentuERP[] PozycjeDokumentu
        {
            get
            {
                // Unlike the id-based links there is no zero check, so a new document with Id 0
                // still runs the query on first read.
                if (pozycjeDokumentu == null)
                {
                    string komunikat;
                    // Passes this document rather than an id, so the lines are loaded for whatever
                    // this instance currently holds.
                    return Baza.PozycjeDokumentu.PobierzPozycjeDokumentu(out pozycjeDokumentu, out komunikat, this) ? pozycjeDokumentu : null;
                }
                else
                    return pozycjeDokumentu;
            }
            set
            {
                pozycjeDokumentu = value;
            }
        }
        private IVatDokumentuERP[] vatyDokumentu;
        public IVatDokumentuERP[] VatyDokumentu
        {
            get
            {
                if (vatyDokumentu == null)
                {
                    string komunikat;
                    // This receives the document itself, the same way as PozycjeDokumentu, and
                    // caches the result in the same way.
                    return Baza.VatyDokumentu.PobierzVatyDokumentu(out vatyDokumentu, out komunikat, this) ? vatyDokumentu : null;
                }
                else
                    return vatyDokumentu;
            }
            set
            {
                vatyDokumentu = value;
            }
        }
        /// <summary>
        /// The totals are copied from the row and are never recomputed from PozycjeDokumentu or
        /// VatyDokumentu. Changing lines does not change these values.
        /// </summary>
        public decimal WartTwNetto { get; set; }
        public decimal WartTwBrutto { get; set; }
        public decimal WartNetto { get; set; }
        public decimal WartVat { get; set; }
        public decimal WartBrutto { get; set; }
        public string Uwagi { get; set; }
        /// <summary>
        /// Filled from dok_KatId and used by the Kategoria getter.
        /// </summary>
        public int Kategoria_Id { get; private set; }
        private IKategoriaERP kategoria;
        public IKategoriaERP Kategoria
        {
            get
            {
                if (kategoria == null && Kategoria_Id != 0)
                {
                    string komunikat;
                    return Baza.Kategorie.PobierzKategorie(out kategoria, out komunikat, Kategoria_Id) ? kategoria : null;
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
        public string Tytul { get; set; }
        public string Podtytul { get; set; }
        public StatusDokumentuGT StatusDokumentuGT { get; set; }
        public StatusDokumentuNX StatusDokumentuNX { get; set; }
        public StatusExDokumentuGT StatusExDokumentuGT { get; set; }
        public DateTime? TerminRealizacji { get; set; }
        public DateTime? DataZakonczenia { get; set; }
        /// <summary>
        /// This is a plain id with a public setter and no linked object getter, unlike the
        /// private-set ids.
        /// </summary>
        public int Transakcja_Id { get; set; }
        /// <summary>
        /// False by default, and EncjaZRow does not set it, so PolaRozszerzone runs its lookup
        /// unless a caller sets this first.
        /// </summary>
        public bool BrakPolaWlasnego { get; set; }
        private IPolaWlasneRozszerzoneERP polaRozszerzone;
        public IPolaWlasneRozszerzoneERP PolaRozszerzone
        {
            get
            {
                // The first else belongs to the inner if, so when the flag is set the getter
                // returns null at once. The last else returns the cached object.
                if (polaRozszerzone == null)
                    if (!BrakPolaWlasnego)
                    {
                        string komunikat;
                        // Skipped when BrakPolaWlasnego is set. Document types outside the mapping
                        // in TypObiektu_PWR are sent with a placeholder object type that matches
                        // none of the named values.
                        return Baza.PolaWlasneRozszerzone.PobierzPolaWlasneRozszerzone(out polaRozszerzone, out komunikat, Id, TypObiektu_PWR()) ? polaRozszerzone : null;
                    }
                    else
                        return null;
                else
                    return polaRozszerzone;
            }
            set
            {
                polaRozszerzone = value;
            }
        }
        /// <summary>
        /// This is per-instance state that FlagiWlasne reads and writes. It starts false, so the
        /// first read always tries the database.
        /// </summary>
        private bool brakFlagi = false;
        private IFlagaWlasnaERP flagiWlasne;
        public IFlagaWlasnaERP FlagiWlasne
        {
            get
            {
                // The object-type argument is always the default of TypObiektuFW_ERP. Only the id
                // and the group from Grupa_FW change between documents.
                if (flagiWlasne == null)
                {
                    string komunikat;
                    // A failed lookup sets brakFlagi, so later reads return null at once without
                    // asking the database again. Nothing resets it except building a new object;
                    // assigning a value through the setter bypasses it.
                    if (!brakFlagi && Baza.FlagiWlasne.PobierzFlageWlasna(out flagiWlasne, out komunikat, Id, Grupa_FW(), default(TypObiektuFW_ERP)))
                        return flagiWlasne;
                    else
                    {
                        // Reached both after a failed lookup and when the flag was already set, so
                        // in the second case the lookup is skipped by short-circuit evaluation.
                        brakFlagi = true;
                        return null;
                    }
                }
                else
                    return flagiWlasne;
            }
            set
            {
                // Assigning a value here means the getter returns it without checking brakFlagi.
                flagiWlasne = value;
            }
        }
        public string RodzajKh { get; set; }
        public string Wplata { get; set; }

        /// <summary>
        /// PZ subtypes are checked before plain PZ, because the general PZ branch
        /// would otherwise catch them first. Any type not listed yields a sentinel value outside
        /// the named members.
        /// </summary>
        private TypObiektuPWR_ERP TypObiektu_PWR()
        {
            // Checks run in order. PZ with the first subtype gives the automatic type, PZ with the
            // second gives the VAT type, and any other PZ gives the plain external receipt. For
            // example, a document of type FS matches the FS branch, while a type with no branch
            // reaches the final return.
            if (TypDokumentuGT == TypDokumentuGT.PZ && PodTypDokumentuGT == PodTypDokumentuGT.FZr_FSd_KFZn_KFSn_PZa_WZa_ZWn_PAf_ZKzal)
                return TypObiektuPWR_ERP.PrzyjęcieZewnętrzneAutomatyczne;
            else if (TypDokumentuGT == TypDokumentuGT.PZ && PodTypDokumentuGT == PodTypDokumentuGT.FZz_FSz_PZv_WZv_PAi_KFSzc)
                return TypObiektuPWR_ERP.PrzyjęcieZewnętrzneZVAT;
            else if (TypDokumentuGT == TypDokumentuGT.PZ)
                return TypObiektuPWR_ERP.Przyjęcie_zewnętrzne;
            else if (TypDokumentuGT == TypDokumentuGT.WZ)
                return TypObiektuPWR_ERP.Wydanie_zewnętrzne;
            else if (TypDokumentuGT == TypDokumentuGT.ZD)
                return TypObiektuPWR_ERP.Zamówienie_do_dostawcy;
            else if (TypDokumentuGT == TypDokumentuGT.ZK)
                return TypObiektuPWR_ERP.Zamówienie_od_klienta;
            else if (TypDokumentuGT == TypDokumentuGT.FS)
                return TypObiektuPWR_ERP.Faktura_VAT_sprzedaży;
            else
                return (TypObiektuPWR_ERP)(-99887766);
        }
        /// <summary>
        /// Sentinel group used for every type except corrective invoices, whose flags are looked up
        /// in the sales group.
        /// </summary>
        private const GrupaFW_ERP gk = (GrupaFW_ERP)98347585;
        /// <summary>
        /// Only ZK documents use the sales group. Every other type, including FS and PZ, gets gk,
        /// so their flag lookups use that constant.
        /// </summary>
        private GrupaFW_ERP Grupa_FW()
        {
            if (TypDokumentuGT == TypDokumentuGT.ZK)
                return GrupaFW_ERP.GrupaSprzedaży;
            else
                return gk;
        }
        /// <summary>
        /// This is stored as a plain id and is never resolved to an object in this class.
        /// </summary>
        public int FormaPlatnosci_Id { get; set; }
        public DateTime? TerminPlatnosci { get; set; }
        public int TypCeny { get; set; }
        public decimal KursCeny { get; set; }
        public decimal WartoscMagazynowa { get; set; }
        public decimal KwotaGotowka { get; set; }
        public decimal KwotaKarta { get; set; }
        public decimal KwotaDoZaplaty { get; set; }
        public decimal KwotaKredyt { get; set; }
        public string Waluta { get; set; }
        public decimal WalutaKurs { get; set; }
        /// <summary>
        /// Both status enums are cast from integer columns without a range check.
        /// </summary>
        public StatusKsiegowyGT StatusKsiegowyGT { get; set; }
        public StatusFiskalnyGT StatusFiskalnyGT { get; set; }
        public bool BlokadaOkresu { get; set; }
        /// <summary>
        /// Only stored. No setter in this class consults it before changing values.
        /// </summary>
        public bool TylkoDoOdczytu { get; set; }
        public int Karta_Id { get; set; }
        public int Kredyt_Id { get; set; }
        public RodzajOperacjiVatGT RodzajOperacjiVatGT { get; set; }
        public int KodRodzajuTransakcji { get; set; }
        public decimal KwotaPrzelewu { get; set; }
        public int Zlecenie_Id { get; set; }
        public int Vendero_Id { get; set; }
        public string VenderoSymbol { get; set; }
        public DateTime? VenderoData { get; set; }
        public string UwagiExt { get; set; }
        public VenderoStatusGT VenderoStatusGT { get; set; }
        public int Definiowalny_Id { get; set; }
        /// <summary>
        /// Unlike the other private-set ids it is not a constructor parameter. EncjaZRow sets it in
        /// its object initializer, which is allowed because the factory is a member of this class.
        /// </summary>
        public int DostawaAdresH_Id { get; private set; }
        private IAdresHistoriaERP dostawaAdresH;
        public IAdresHistoriaERP DostawaAdresH
        {
            get
            {
                if (dostawaAdresH == null && DostawaAdresH_Id != 0)
                {
                    string komunikat;
                    return Baza.AdresyHistoria.PobierzAdresHistoria(out dostawaAdresH, out komunikat, DostawaAdresH_Id) ? dostawaAdresH : null;
                }
                else
                    return dostawaAdresH;
            }
            set
            {
                dostawaAdresH = value;
                DostawaAdresH_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Foreign-key ids are set only here or through the object setters, because their setters
        /// are private.
        /// </summary>
        public DokumentGT(IBazaERP erp, int _Magazyn_Id, int _DoDok_Id, int _Platnik_Id, int _PlatnikAdresH_Id, int _Odbiorca_Id, int _OdbiorcaAdresH_Id, int _Personel_Id, int _PoziomCeny_Id, int _Kategoria_Id)
            : base(erp)
        {
            // Only ids are stored here. No lookup runs until a linked property is read, and the
            // caches start empty.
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
        /// The object initializer runs after the constructor, so Id and the plain fields are set
        /// only once the base has received bazaSubiekta. Enum columns are cast directly from their
        /// integer values.
        /// </summary>
        public static IDokumentERP EncjaZRow(DataRow r, IBazaERP bazaSubiekta)
        {
            // Ids are passed to the constructor since their setters are private; the remaining
            // columns are set in the initializer afterwards. NX fields get fixed placeholders
            // because this row has no such columns.
            return new DokumentGT(bazaSubiekta, r["dok_MagId"].NaInt2(), r["dok_DoDokId"].NaInt2(), r["dok_PlatnikId"].NaInt2(), r["dok_PlatnikAdreshId"].NaInt2(), r["dok_OdbiorcaId"].NaInt2(), r["dok_OdbiorcaAdreshId"].NaInt2(), r["dok_PersonelId"].NaInt2(), r["dok_CenyPoziom"].NaInt2(), r["dok_KatId"].NaInt2())
            {
                Id = r["dok_Id"].NaInt2(),
                TypDokumentuGT = (TypDokumentuGT)r["dok_Typ"].NaInt2(),
                TypDokumentuNX = "",
                PodTypDokumentuGT = (PodTypDokumentuGT)r["dok_Podtyp"].NaInt2(),
                Nr = r["dok_Nr"].NaInt2(),
                NrRoz = r["dok_NrRoz"].NaString2(),
                NrPelny = r["dok_NrPelny"].NaString2(),
                NrPelnyOryg = r["dok_NrPelnyOryg"].NaString2(),
                DoDokNrPelny = r["dok_DoDokNrPelny"].NaString2(),
                DoDokDataWyst = r["dok_DoDokDataWyst"].NaDateN2(),
                MscWyst = r["dok_MscWyst"].NaString2(),
                DataWyst = r["dok_DataWyst"].NaDateN2(),
                DataMag = r["dok_DataMag"].NaDateN2(),
                DataOtrzm = r["dok_DataOtrzym"].NaDateN2(),
                Wystawil = r["dok_Wystawil"].NaString2(),
                Odebral = r["dok_Odebral"].NaString2(),
                WartTwNetto = r["dok_WartTwNetto"].NaDecimal2(),
                WartTwBrutto = r["dok_WartTwBrutto"].NaDecimal2(),
                WartNetto = r["dok_WartNetto"].NaDecimal2(),
                WartVat = r["dok_WartVat"].NaDecimal2(),
                WartBrutto = r["dok_WartBrutto"].NaDecimal2(),
                Uwagi = r["dok_Uwagi"].NaString2(),
                Tytul = r["dok_Tytul"].NaString2(),
                Podtytul = r["dok_Podtytul"].NaString2(),
                StatusDokumentuGT = (StatusDokumentuGT)r["dok_Status"].NaInt2(),
                StatusExDokumentuGT = (StatusExDokumentuGT)r["dok_StatusEx"].NaInt2(),
                StatusDokumentuNX = (StatusDokumentuNX)(-1),
                TerminRealizacji = r["dok_TerminRealizacji"].NaDateN2(),
                DataZakonczenia = r["dok_DataZakonczenia"].NaDateN2(),
                Transakcja_Id = r["dok_TransakcjaId"].NaInt2(),
                FormaPlatnosci_Id = r["dok_PlatId"].NaInt2(),
                TerminPlatnosci = r["dok_PlatTermin"].NaDateN2(),
                TypCeny = r["dok_CenyTyp"].NaInt2(),
                KursCeny = r["dok_CenyKurs"].NaDecimal2(),
                WartoscMagazynowa = r["dok_WartMag"].NaDecimal2(),
                KwotaGotowka = r["dok_KwGotowka"].NaDecimal2(),
                KwotaKarta = r["dok_KwKarta"].NaDecimal2(),
                KwotaDoZaplaty = r["dok_KwDoZaplaty"].NaDecimal2(),
                KwotaKredyt = r["dok_KwKredyt"].NaDecimal2(),
                Waluta = r["dok_Waluta"].NaString2(),
                WalutaKurs = r["dok_WalutaKurs"].NaDecimal2(),
                StatusKsiegowyGT = (StatusKsiegowyGT)r["dok_StatusKsieg"].NaInt2(),
                StatusFiskalnyGT = (StatusFiskalnyGT)r["dok_StatusFiskal"].NaInt2(),
                BlokadaOkresu = r["dok_StatusBlok"].NaBoolean2(),
                TylkoDoOdczytu = r["dok_JestTylkoDoOdczytu"].NaBoolean2(),
                Karta_Id = r["dok_KartaId"].NaInt2(),
                Kredyt_Id = r["dok_KredytId"].NaInt2(),
                RodzajOperacjiVatGT = (RodzajOperacjiVatGT)r["dok_RodzajOperacjiVat"].NaInt2(),
                KodRodzajuTransakcji = r["dok_KodRodzajuTransakcji"].NaInt2(),
                KwotaPrzelewu = r["dok_KwPrzelew"].NaDecimal2(),
                Zlecenie_Id = r["dok_ZlecenieId"].NaInt2(),
                Vendero_Id = r["dok_VenderoId"].NaInt2(),
                VenderoSymbol = r["dok_VenderoSymbol"].NaString2(),
                VenderoData = r["dok_VenderoData"].NaDateN2(),
                UwagiExt = r["dok_UwagiExt"].NaString2(),
                VenderoStatusGT = (VenderoStatusGT)r["dok_VenderoStatus"].NaInt2(),
                Definiowalny_Id = r["dok_DefiniowalnyId"].NaInt2(),
                DostawaAdresH_Id = r["dok_AdresDostawyAdreshId"].NaInt2()
            };
        }

        public override string ToString()
        {
            // Returns null if the full number was not set.
            return NrPelny;
        }

        /// <summary>
        /// Explicit interface members forward to the base implementation so that the interface
        /// exposes the base column lookup.
        /// </summary>
        object IDokumentERP.WartoscKolumny(string kolumna) => base.WartoscKolumny(kolumna);
        /// <summary>
        /// Like WartoscKolumny, this hands the column names to the base implementation and returns
        /// its dictionary unchanged.
        /// </summary>
        Dictionary<string, object> IDokumentERP.WartoscKolumn(string[] kolumny) => base.WartoscKolumn(kolumny);
    }
}

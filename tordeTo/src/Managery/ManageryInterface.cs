using System;
using System.Collections.Generic;
using adBaza;
using adWspolne;
using tordeTo.Encje;

namespace tordeTo.Managery
{
    #region Interfejsy

    #region Interfejsy bazowe

    /// <summary>
    /// Base contract shared by every manager here: gives access to both the SQL connection wrapper
    /// and the wider ERP database object. Each manager also inherits the generic IMgr&lt;T&gt; for
    /// its entity type.
    /// </summary>
    public interface IMgr
    {
        MSSQL BazaSQL { get; }
        IBazaERP BazaERP { get; }
    }

    #endregion
    #region Absencje
    /// <summary>
    /// Absence lookups. Like the other managers below, each method returns true when data was found
    /// and reports failure text through err.
    /// </summary>
    public interface IAbsencjeMgr : IMgr<IAbsencjaERP>, IMgr
    {
        /// <summary>
        /// Metoda pobiera absencje wg. podanego id absencji
        /// </summary>
        /// <returns>Czy odnalazła absencje czy nie</returns>
        bool PobierzAbsencje(out IAbsencjaERP absencja, out string err, int ab_id);

        /// <summary>
        /// Metoda pobiera wszystkie absencje
        /// </summary>
        /// <returns>Czy odnalazła absencje czy nie</returns>
        bool PobierzAbsencje(out IAbsencjaERP[] absencje, out string err);
        /// <summary>
        /// Metoda pobiera absencje wg. podanego zapisu
        /// </summary>
        /// <returns> Czy odnalazła absencje czy nie</returns>
        bool PobierzAbsencje(out IAbsencjaERP[] absencje, out string err, IEcpZapisERP zapis);
    }
    #endregion
    #region Adresy dostaw kontrahenta
	
    /// <summary>
    /// Delivery addresses belonging to one contractor.
    /// </summary>
    public interface IAdresyDostawy_KontrahentMgr : IMgr<IAdresDostawy_KontrahentERP>, IMgr
    {
        /// <summary>
		/// Metoda pobiera Adres dostawy wybranego kontrahenta
		/// </summary>
		/// <returns>Czy odnalazła adres dostawy wybranego kontrahenta</returns>
        bool PobierzAdresyDostaw(
            out IAdresDostawy_KontrahentERP[] adresy_kontrahent, out string err,
            IKontrahentERP kontrahent);
    } 
    #endregion
    #region Adresy Email
    public interface IAdresyEmailMgr : IMgr<IAdresEmailERP>, IMgr
    {

        /// <summary>
        /// Metoda pobiera adresEmial wg. podanego id adresEmail
        /// </summary>
        /// <returns>Czy odnalazł adres email czy nie</returns>
        bool PobierzAdresEmail(out IAdresEmailERP adresEmail, out string err, int adrEmail_id);
        /// <summary>
        /// Metoda pobiera wszystkie adresy email
        /// </summary>
        /// <returns>Czy odnalazła adresy email czy nie</returns>
        bool PobierzAdresyEmail(out IAdresEmailERP[] adresyEmail, out string err);
        /// <summary>
        /// Metoda pobiera adresy Email wg. podanego adresu
        /// </summary>
        /// <returns>Czy odnalazła adres email czy nie</returns>
        bool PobierzAdresyEmailAdresu(out IAdresEmailERP[] adresyEmail, out string err, IAdresERP adr);
    }
    #endregion
    #region Adresy Historia

    /// <summary>
    /// Address history lookups by history id, by address id, or for a set of ids.
    /// </summary>
    public interface IAdresyHistoriaMgr : IMgr<IAdresHistoriaERP>, IMgr
	{

        /// <summary>
        /// Metoda pobiera adresHistoria wg. podanego id adresHistoria
        /// </summary>
        /// <returns>Czy odnalazła adres Historia czy nie</returns>
        bool PobierzAdresHistoria(out IAdresHistoriaERP adresH, out string err, int adr_id);
        /// <summary>
        /// Metoda pobiera wszystkie adresy Historia
        /// </summary>
        /// <returns>Czy odnalazła adresy Historia czy nie</returns>
        bool PobierzAdresyHistoria(out IAdresHistoriaERP[] adresyH, out string err);
        /// <summary>
        /// Metoda pobiera adresy Historia wg. podanego id adresu
        /// </summary>
        bool PobierzAdresyHistoria(out IAdresHistoriaERP[] adresyH, out string err, int IdAdresu);

        /// <summary>
        /// Loads history entries for the given ids; note the parameter order differs from the other
        /// overloads, with ids placed before err.
        /// </summary>
        bool PobierzAdresyHistoria(out IAdresHistoriaERP[] adresyH, int[] ids, out string err);

    } 
 
    #endregion
    #region Adresy
    /// <summary>
    /// Addresses of contractors or employees; an address is tied to an owning object id and an
    /// address type.
    /// </summary>
    public interface IAdresyMgr : IMgr<IAdresERP>, IMgr
    {
        /// <summary>
        /// Metoda pobiera adres wybranego kontrahenta lub pracownika
        /// </summary>
        /// <returns>Czy odnalazła adres kontrahenta lub pracownika</returns>
         bool PobierzAdres(out IAdresERP adres, out string err, int adr_id);

        /// <summary>
        /// Metoda pobiera adres wg. podanego id obiektu i typu adresu
        /// </summary>
        bool PobierzAdres(out IAdresERP adres, out string err, int adr_IdObiektu, int adr_TypAdresu);

        /// <summary>
        /// Metoda pobiera wszystkie adresy kontrahenta lub pracownika
        /// </summary>
        /// <returns>Czy odnalazła adesy kontrahentow lub pracownikow</returns>
        bool PobierzAdresy(out IAdresERP[] adresy, out string err);

        /// <summary>
        /// Metoda pobiera adresy: kontrahenta lub pracownika wg. podanego id 
        /// </summary>
        bool PobierzAdresy(out IAdresERP[] adresy, out string err, int[] idsObiektu, TypAdresuERP typ);

        /// <summary>
        /// Metoda pobiera wszystkie adresy wg. podanego typu 
        /// </summary>
        /// <returns>Czy odnalazła adesy Kontrahentow i pracownikow wg. podanego typu</returns>
        bool PobierzAdresy_WgTyp(out IAdresERP[] adresy, out string err, TypAdresuERP typ);
	}
    #endregion
    #region Cechy Kontrahentów
    public interface ICechyKontrahentaMgr : IMgr<ICechaKontrahentaERP>, IMgr
    {

        /// <summary>
        /// Metoda pobiera cechy kontrahenta wg. podanego id cechy
        /// </summary>
        /// <returns>Czy odnalazła cechy kontrahenta czy nie</returns>
        bool PobierzCecheKontrahenta(out ICechaKontrahentaERP cecha, out string err, int ce_id);
        /// <summary>
        /// Metoda pobiera wszystkie cechy kontrahentów
        /// </summary>
        /// <returns>Czy odnalazła cechy kontrahentów</returns>
        bool PobierzCechyKontrahentow(out ICechaKontrahentaERP[] cechy, out string err);

    } 
    #endregion
    #region Cechy Pracowników
    public interface ICechyPracownikaMgr : IMgr<ICechaPracownikaERP>, IMgr
	{
        /// <summary>
        /// Metoda pobiera cechy pracownika wg. podanego id cechy
        /// </summary>
        /// <returns>Czy odnalazła cechy pracownika czy nie</returns>
        bool PobierzCechePracownika(out ICechaPracownikaERP cecha, out string err, int ce_id);
        /// <summary>
        /// Metoda pobiera wszystkie cechy pracowników
        /// </summary>
        /// <returns>Czy odnalazła cechy pracowników</returns>
        bool PobierzCechyPracownikow(out ICechaPracownikaERP[] cechy, out string err);
    } 
    #endregion
    #region Cechy Towaru
    public interface ICechyTowaruMgr : IMgr<ICechaTowaruERP>, IMgr
	{
        /// <summary>
        /// Metoda pobiera cechy wg. podanego id
        /// </summary>
        /// <returns>Czy odnalazła cechy pobrane wg. id czy nie</returns>
        bool PobierzCecheTowaru(out ICechaTowaruERP cecha, out string err, int ce_id);

        /// <summary>
        /// Metoda pobiera wszystkie cechy Towaru
        /// </summary>
        /// <returns>Czy odnalazła cechy Towaru</returns>
        bool PobierzCechyTowarow(out ICechaTowaruERP[] cechy, out string err);
	}
    #endregion
    #region Cechy Kontrahenta
    /// <summary>
    /// Features assigned to one contractor, unlike ICechyKontrahentaMgr which holds the feature
    /// definitions themselves.
    /// </summary>
    public interface ICechy_KontrahentaMgr : IMgr<ICecha_KontrahentERP>, IMgr
	{
        /// <summary>
        /// Metoda pobiera cechy kontrahenta
        /// </summary>
        /// <returns>Czy odnalazła cechy kontrahenta czy nie</returns>
        bool PobierzCechy(out ICecha_KontrahentERP[] cechy_kontrahent, out string err, IKontrahentERP kontrahent);

    } 
    #endregion
    #region Cechy Pracownika
    public interface ICechy_PracownikaMgr : IMgr<ICecha_PracownikERP>, IMgr
	{
        /// <summary>
        /// Metoda pobiera cechy pracownika
        /// </summary>
        /// <returns>Czy odnalazła cechy pracownika czy nie</returns>
        bool PobierzCechy(out ICecha_PracownikERP[] cechy_pracownik, out string err, IPracownikERP pracownik);
    } 
    #endregion
    #region Cechy Towaru wybranego
    public interface ICechy_TowarMgr : IMgr<ICecha_TowarERP>, IMgr
	{
        /// <summary>
        /// Metoda pobiera cechy towaru
        /// </summary>
        /// <returns>Czy odnalazła cechy towaru czy nie</returns>
        bool PobierzCechy(out ICecha_TowarERP[] cechy_towar, out string err, ITowarERP towar);
    } 
    #endregion

    #region Przyczyny nieudanej transakcji CRM
    public interface ICrmTransakcjaNieudanaMgr : IMgr<ICrmTransakcjaNieudanaERP>, IMgr
	{

        /// <summary>
        /// Metoda pobiera przyczyne nieudanej transakcji wg. podanego id przyczyny
        /// </summary>
        /// <returns>Czy odnalazła przyczyne nieudanej transakcji czy nie</returns>
        bool PobierzCrmTransakcjaNieudana(out ICrmTransakcjaNieudanaERP przyczyna, out string err, int prz_id);
        /// <summary>
        /// Metoda pobiera przyczyny nieudanej transakcji
        /// </summary>
        /// <returns>Czy odnalazła przyczyny nieudanej transakcji</returns>
        bool PobierzCrmTransakcjaNieudane(out ICrmTransakcjaNieudanaERP[] przyczyny, out string err);    
    	} 
	#endregion
    #region Ruchy Dokumentów
    /// <summary>
    /// Warehouse document movements, their sub-movements and series, plus stock and dispatch
    /// queries built on them.
    /// </summary>
    public interface IDokMagRuchMgr : IMgr<IDokMagRuchERP>, IMgr
    {
        #region Pobieranie

        /// <summary>
        /// Metoda pobiera ruch dokumentu wg. podanego id i rodzaju
        /// </summary>
        /// <returns>Czy odnalazła ruchów czy nie</returns>
        bool PobierzRuch(out IDokMagRuchERP ruch, out string err, int mr_id, RodzajDokMagRuchuERP rodzaj = RodzajDokMagRuchuERP.NONE);

        /// <summary>
        /// Metoda pobiera ruchy dokumentu wg. podanego id
        /// </summary>
        /// <returns>Czy odnalazła ruchy czy nie</returns>
        bool PobierzRuchy(out IDokMagRuchERP[] ruchy, out string err, int[] ids);

        /// <summary>
        /// Metoda pobiera ruchy wg pozycji dokumentu
        /// </summary>
        /// <returns>Czy odnalazła ruchy wg. pozycji dokumentu</returns>
        bool PobierzRuchyPozycji(out IDokMagRuchERP[] ruchy, out string err, IPozycjaDokumentuERP poz);

        /// <summary>
        /// Metoda pobiera podRuchy ruchu
        /// </summary>
        /// <returns>Czy odnalazła podRuchy ruchu</returns>
        bool PobierzPodRuchyRuchu(out IDokMagRuchERP[] ruchy, out string err, IDokMagRuchERP nadRuch);

        /// <summary>
        /// Metoda pobiera serii ruchu
        /// </summary>
        /// <returns>Czy odnalazła serii ruchu</returns>
        bool PobierzSerieRuchu(out IDokMagRuchERP[] ruchy, out string err, IDokMagRuchERP nadRuch);

        /// <summary>
        /// Metoda pobiera ruchy wg. podanego kodu dostawy
        /// </summary>
        bool PobierzRuchyKoduDostawy(out IDokMagRuchERP[] ruchy, out string err, string kodDostawy);

        /// <summary>
        /// Metoda szykuje ruchy do dyspozycji wydania
        /// </summary>
        /// <param name="zabraklo">Czy iloscDysponowana zostala przekroczona</param>
        bool PobierzDyspozycje(out IDyspozycjaERP[] dyspozycje, out string err, out bool zabraklo,
            int towarId, string kodDostawy, decimal iloscDysponowana, int magazynId,
            KolejnoscDyspozycjiERP kolejnosc = KolejnoscDyspozycjiERP.FIFO, string kodUniwersalny = "");
        #endregion
        #region Inne

        /// <summary>
        /// Metoda pobiera stan magzynowy serii (3 pola TupleId, magId, stan)
        /// </summary>
        /// <returns>Czy istnieja dane wykazu potwierdzacego stan</returns>
        bool StanMagzynowySerii(out Tuple2<int, int, decimal>[] stanMag, out string err, int seriaId);

        /// <summary>
        /// Metoda pobiera stan magzynowy serii ( jest podany przedział dla serii)(3 pola TupleId, magId, stan)
        /// </summary>
        /// <returns>Czy istnieja dane wykazu potwierdzacego stan</returns>
        bool StanMagzynowySerii(out Tuple2<int, int, decimal>[] stanyMag, out string err, int[] ids);
        #endregion
    } 
    #endregion
    #region Dokumenty definiowalne
    public interface IDokumentyDefiniowalneMgr : IMgr<IDokumentDefiniowalnyERP>, IMgr
	{
        /// <summary>
        /// Metoda pobiera dokument definiowalny
        /// </summary>
        /// <returns>Czy odnalazła dokument definiowalny czy nie</returns>
        bool PobierzDokumentDefiniowalny(out IDokumentDefiniowalnyERP definiowalny, out string err, int def_id);
        /// <summary>
        /// Metoda pobiera dokumenty definiowalne
        /// </summary>
        /// <returns>Czy odnalazła dokumenty definiowalne czy nie</returns>
        bool PobierzDokumentyDefiniowalne(out IDokumentDefiniowalnyERP[] definiowalne, out string err);
        /// <summary>
        /// Metoda pobiera dokumenty definiowalne wg. typu dokumentu
        /// </summary>
        /// <returns>Czy odnalazła dokumenty definiowalne czy nie</returns>
        bool PobierzDokumentyDefiniowalneTypu(out IDokumentDefiniowalnyERP[] definiowalne,
            TypDokumentuGT typ, out string err);
	} 
	#endregion
    #region Dokumenty
    /// <summary>
    /// Documents by id, by full number, by contractor ids, and sub-documents of a parent document.
    /// </summary>
    public interface IDokumentyMgr : IMgr<IDokumentERP>, IMgr
    {
        /// <summary>
        /// Metoda pobiera dokument wybranego kontrahenta
        /// </summary>
        /// <returns>Czy odnalazła dokument wybranego kontrahenta</returns>
        bool PobierzDokument(out IDokumentERP dokument, out string err, int dok_id);
        /// <summary>
        /// Metoda pobiera dokument wybranego kontrahenta
        /// </summary>
        /// <returns>Czy odnalazła dokument wybranego kontrahenta</returns>
        bool PobierzDokument(out IDokumentERP dokument, out string err, string nrPelny);
        /// <summary>
        /// Metoda pobiera wszystkie dokumenty kontrahenta
        /// </summary>
        /// <returns>Czy odnalazła pobrała wszystkie dokumenty wybranego kontrahenta</returns>
        bool PobierzDokumenty(out IDokumentERP[] dokumenty, out string err);

        /// <summary>
        /// Metoda pobiera pod dokumenty wybranego kontrahenta
        /// </summary>
        /// <returns>Czy odnalazła pod dokumenty wybranego kontrahenta</returns>
        bool PobierzPodDokumentyDokumentu(out IDokumentERP[] dokumenty, out string err, int nad_dok_id);

        /// <summary>
        /// Metoda pobiera wszystkie dokumenty kontrahentów z id kontrahentów
        /// </summary>
        /// <returns>Czy odnalazła dokumenty wybranych kontrahentów</returns>
        bool PobierzDokumenty(out IDokumentERP[] dokumenty, int[] ids, out string err);

        /// <summary>
        /// Metoda pobiera wszystkie dokumenty kontrahentów z id kontrahentów
        /// </summary>
        /// <returns>Czy odnalazła dokumenty wybranych kontrahentów</returns>
        bool PobierzDokumentyZpolami(out IDokumentERP[] dokumenty, int[] ids, out string err);


        /// <summary>
        /// metoda powiązuje dokument
        /// </summary>
        /// <param name="dokumentId">id dokumentu</param>
        /// <param name="drugiDokumentId">id drugiego dokumentu lub 0 jesli podajesz nrpelny</param>
        /// <param name="drugiDokumentNrPelny">nrpelny drugiego dokumentu lub null gdy podajesz id</param>
        /// <returns></returns>
        bool PowiazDokument(int dokumentId,int drugiDokumentId,string drugiDokumentNrPelny);

        /// <summary>
        /// Transfer documents between a source and a target warehouse that have the given status.
        /// </summary>
        bool PobierzDokumentyMMZMagazynowZeStatusem(out IDokumentERP[] dokumenty, out string err, int magZrodla, int magDocelowy,
                StatusDokumentuGT status);

        /// <summary>
        /// Documents of one type issued on the given date, loaded together with their items; a null
        /// warehouse list leaves the warehouse filter unset.
        /// </summary>
        bool PobierzDokumentyTypuMagazynuWystawioneWrazZpozycjami(out IDokumentERP[] dokumenty, out string err, TypDokumentuGT typ,
                DateTime dataWyst, int[] magazyn_Id = null);

        /// <summary>
        /// Like the method above, but filters by status and takes every document issued on or after
        /// dataWystMin.
        /// </summary>
        bool PobierzDokumentyTypuMagazynuStatusemOdDatyWystWrazZpozycjami(out IDokumentERP[] dokumenty, out string err, TypDokumentuGT typ,
                StatusDokumentuGT status, DateTime dataWystMin, int[] magazyn_Id = null);
	} 
    #endregion
    #region Ecp Godziny
    public interface IEcpGodzinyMgr : IMgr<IEcpGodzinaERP>, IMgr
	{
        /// <summary>
        /// Metoda pobiera wpis czasu wgw podanego id ecpGodzina
        /// </summary>
        /// <returns>Czy odnalazła wpis czasu czy nie</returns>
        bool PobierzEcpGodzine(out IEcpGodzinaERP godzina, out string err, int ecg_id);
        /// <summary>
        /// Metoda pobiera wszystkie wpisy czasu
        /// </summary>
        /// <returns>Czy pobrała wszystkie wpisy </returns>
        bool PobierzEcpGodziny(out IEcpGodzinaERP[] godziny, out string err);
        /// <summary>
        /// Metoda pobiera wpisy czasu wg podanego zapisu
        /// </summary>
        /// <returns>Czy pobrała wpisy</returns>
        bool PobierzEcpGodziny(out IEcpGodzinaERP[] godziny, out string err, IEcpZapisERP zapis);
    }
	#endregion
    #region Ecp Zapisy
    public interface IEcpZapisyMgr : IMgr<IEcpZapisERP>, IMgr
    {
        /// <summary>
        /// Metoda pobiera wpis czasu wg podanego id ecpZapisu
        /// </summary>
        /// <returns>Czy odnalazła wpis czasu czy nie</returns>
        bool PobierzEcpZapis(out IEcpZapisERP zapis, out string err, int za_id);
        /// <summary>
        /// Metoda pobiera wszystkie wpisy czasu
        /// </summary>
        /// <returns>Czy pobrała wszystkie wpisy </returns>
        bool PobierzEcpZapisy(out IEcpZapisERP[] zapisy, out string err);
        /// <summary>
        /// Metoda pobiera wpisy czasu wg podanego pracownika
        /// </summary>
        /// <returns>Czy pobrała wpisy</returns>
        bool PobierzEcpZapisy(out IEcpZapisERP[] zapisy, out string err, IPracownikERP pracownik);
    }
    #endregion
    #region Etapy
    public interface IEtapyMgr : IMgr<IEtapERP>, IMgr
    {
        /// <summary>
        /// Metoda pobiera etap wybranego obiektu
        /// </summary>
        /// <returns>Czy odnalazła etap wybranego obiektu</returns>
        bool PobierzEtap(out IEtapERP etap, out string err, int et_id);
        /// <summary>
        /// Metoda pobiera wszystkie etapy obiektu
        /// </summary>
        /// <returns>Czy odnalazła pobrała wszystkie etapy wybranego obiektu</returns>
        bool PobierzEtapy(out IEtapERP[] etapy, out string err);
    } 
    #endregion
    #region Flagi
    /// <summary>
    /// Flag definitions, read one by one or as all flags of one group.
    /// </summary>
    public interface IFlagiMgr : IMgr<IFlagaERP>, IMgr
    {
        /// <summary>
        /// Metoda pobiera flage wg. podanego id flagi
        /// </summary>
        /// <returns>Czy odnalazła flage czy nie</returns>
        bool PobierzFlage(out IFlagaERP flaga, out string err, int flg_id);
        /// <summary>
        /// Metoda pobiera flagę grupy 
        /// </summary>
        /// <returns>Czy odnalazła flagę grupy czy nie</returns>
        bool PobierzFlagiGrupy(out IFlagaERP[] flagi, GrupaFW_ERP grupa, out string err);
    }
    #endregion
    #region FlagiWlasne
    /// <summary>
    /// Custom flags set on objects. One object gets at most one flag per group and object type,
    /// which is why the getter returns a single flag.
    /// </summary>
    public interface IFlagiWlasneMgr : IMgr<IFlagaWlasnaERP>, IMgr
    {
        /// <summary>
        /// Metoda pobiera flagę wlasna dla podanego obiektu ale tylko jedną 
        /// </summary>
        /// <returns>Czy pobrała flagi Wlasne czy nie</returns>
        bool PobierzFlageWlasna(out IFlagaWlasnaERP flaga, out string err, int idObiektu,
            GrupaFW_ERP grupaFlag, TypObiektuFW_ERP typObiektu = TypObiektuFW_ERP.NONE);

        /// <summary>
        /// Metoda dodaje lub modyfikuje flage
        /// </summary>
        /// <returns>Czy wstawiła flage czy nie</returns>
        bool UstawFlage(GrupaFW_ERP grupaFlag, TypObiektuFW_ERP typObiektu, int idObiektu, int flagaId, 
            string komentarz, IUzytkownikERP user);
    }
    #endregion
    #region Gminy
    public interface IGminyMgr : IMgr<IGminaERP>, IMgr
    {
        /// <summary>
        /// Metoda pobiera gmine wybranego obiektu
        /// </summary>
        /// <returns>Czy odnalazła gmine wybranego obiektu</returns>
        bool PobierzGmine(out IGminaERP gmina, out string err, int gm_id);
        /// <summary>
        /// Metoda pobiera wszystkie gminy obiektu
        /// </summary>
        /// <returns>Czy odnalazła pobrała wszystkie gminy wybranego obiektu</returns>
        bool PobierzGminy(out IGminaERP[] gminy, out string err);
    } 
	#endregion
    #region Grupy Kontrahentów
    public interface IGrupyKontrahentowMgr : IMgr<IGrupaKontrahentaERP>, IMgr
    {
        /// <summary>
        /// Metoda pobiera grupe wg. podanego id grupy
        /// </summary>
        /// <returns>Czy odnalazła grupe czy nie</returns>
        bool PobierzGrupeKontrahenta(out IGrupaKontrahentaERP grupaKh, out string err, int grp_id);
        /// <summary>
        /// Metoda pobiera wszystkie grupy
        /// </summary>
        /// <returns>Czy pobrała wszystkie grupy</returns>
        bool PobierzGrupyKontrahentow(out IGrupaKontrahentaERP[] grupyKh, out string err);

    } 
  
    #endregion
    #region Grupy Pracowników
    public interface IGrupyPracownikowMgr : IMgr<IGrupaPracownikaERP>, IMgr
    {
        /// <summary>
        /// Metoda pobiera grupe wg. podanego id grupy
        /// </summary>
        /// <returns>Czy odnalazła grupe czy nie</returns>
        bool PobierzGrupePracownika(out IGrupaPracownikaERP grupaPr, out string err, int grp_id);
        /// <summary>
        /// Metoda pobiera wszystkie grupy
        /// </summary>
        /// <returns>Czy pobrała wszystkie grupy</returns>
        bool PobierzGrupyPracownikow(out IGrupaPracownikaERP[] grupaPr, out string err);

    } 
    #endregion
    #region Grupy Towarów
    /// <summary>
    /// Product groups; besides lookups this manager can create a group by name.
    /// </summary>
    public interface IGrupyTowarowMgr : IMgr<IGrupaTowaruERP>, IMgr
	{
        /// <summary>
        /// Metoda pobiera grupe wg. podanego id grupy
        /// </summary>
        /// <returns>Czy odnalazła grupe czy nie</returns>
        bool PobierzGrupeTowaru(out IGrupaTowaruERP grupaTw, out string err, int grp_id);
        /// <summary>
        /// Metoda pobiera wszystkie grupy
        /// </summary>
        /// <returns>Czy pobrała wszystkie grupy</returns>
        bool PobierzGrupyTowarow(out IGrupaTowaruERP[] grupyTw, out string err);

        /// <summary>
        /// Metoda pobiera grupe wg. podanej nazwy
        /// </summary>
        /// <returns>Czy odnalazła grupe czy nie</returns>
        bool PobierzGrupeTowaruWgNazwa(out IGrupaTowaruERP grupaTw, out string err, string nazwa);

        /// <summary>
        /// Metoda wstawia grupę o podanej nazwie jesli taka grupa nie istnieje
        /// </summary>
        /// <returns>Czy wstawiła grupę czy nie</returns>
        bool WstawGrupeTowaru(out IGrupaTowaruERP nowaGrupaTw, out string err, string nazwa);


	} 
    #endregion
    #region Blokada
    /// <summary>
    /// Locks placed on objects.
    /// </summary>
    public interface IInsBlokadaMgr : IMgr<IInsBlokadaERP>, IMgr
    {
        /// <summary>
        /// Metoda pobiera blokadę wg. podanego id blokady
        /// </summary>
        /// <returns>Czy odnalazła blokadę czy nie</returns>
        bool PobierzBlokade(out IInsBlokadaERP blokada, out string err, int bl_id);
        /// <summary>
        /// Metoda pobiera wszystkie blokady
        /// </summary>
        /// <returns>Czy odnalazła blokady czy nie</returns>
        bool PobierzBlokady(out IInsBlokadaERP[] blokady, out string err);
        /// <summary>
        /// Metoda sprawdza czy istnieje blokada na obiekcie.
        /// </summary>
        /// <param name="minut">Czas w minutach - wpisy dłuższe niż podany czas są ignorowane.</param>
        /// <returns>Obiekt z informajami o blokadzie </returns>
        IInsBlokadaERP CzyObiektMaBlokade(int id, TypInsBlokadyERP typ, int minut);
    } 
    #endregion
    #region JednostkiMiary
    public interface IJednostkiMiaryMgr : IMgr<IJednostkiMiaryERP>, IMgr
    {
        /// <summary>
        /// Metoda pobiera wszystkie jednostki wybranego towaru
        /// </summary>
        /// <returns>Czy odnalazła jednostki towaru czy nie</returns>
        bool PobierzJednotkiMiary(out IJednostkiMiaryERP[] jednostki, out string err, ITowarERP towar);
    } 
  
    #endregion
    #region Kalendarze Cykle
    public interface IKalendarzCykleMgr : IMgr<IKalendarzCyklERP>, IMgr
    {
        /// <summary>
        /// Metoda pobiera kalendarzCykl wg. podanego id cyklu
        /// </summary>
        /// <returns>Czy odnalazła kalendarzCykl czy nie</returns>
        bool PobierzKalendarzCykl(out IKalendarzCyklERP kalendarzCykl, out string err, int cy_id);
        /// <summary>
        /// Metoda pobiera wszystkie kalendarzCykle
        /// </summary>
        /// <returns>Czy odnalazła kalendarzCykl czy nie</returns>
        bool PobierzKalendarzCykle(out IKalendarzCyklERP[] kalendarzCykle, out string err,IKalendarzERP kalendarz);
    } 
 
    #endregion
    #region Kalendarze Dni
    public interface IKalendarzDniMgr : IMgr<IKalendarzDzienERP>, IMgr
    {
        /// <summary>
        /// Metoda pobiera Dzień wg. podanego id
        /// </summary>
        /// <returns>Czy odnalazła dzień czy nie</returns>
        bool PobierzKalendarzDzien(out IKalendarzDzienERP dzien, out string err, int dz_id);
        /// <summary>
        /// Metoda pobiera wszystkie dni
        /// </summary>
        /// <returns>Czy odnalazła dni czy nie</returns>
        bool PobierzKalendarzDni(out IKalendarzDzienERP[] dni, out string err, IKalendarzCyklERP cykl);
    } 
  
    #endregion
    #region kalendarzGodziny
    public interface IKalendarzGodzinyMgr : IMgr<IKalendarzGodzinaERP>, IMgr
    {
        /// <summary>
        /// Metoda pobiera kalendarzGodzine wg. podanego id godziny
        /// </summary>
        /// <returns>Czy odnalazła kalendarzGodzine czy nie</returns>
        bool PobierzKalendarzGodzine(out IKalendarzGodzinaERP godzina, out string err, int god_id);
        /// <summary>
        /// Metoda pobiera wszystkie kalendarzGodziny
        /// </summary>
        /// <returns>Czy odnalazła kalendarzGodziny czy nie</returns>
        bool PobierzKalendarzGodziny(out IKalendarzGodzinaERP[] godziny, out string err, IKalendarzDzienERP dzien);
    } 
    #endregion
    #region kalendarzGodzinyWyjąątki
    public interface IKalendarzWyjatkiGodzinMgr : IMgr<IKalendarzWyjatekGodzinaERP>, IMgr
	{
        /// <summary>
        /// Metoda pobiera wyjatekGodziny wg. podanego id wyjatku godziny
        /// </summary>
        /// <returns>Czy odnalazła kalendarzWyjatekGodzina czy nie</returns>
        bool PobierzKalendarzWyjatekGodzin(out IKalendarzWyjatekGodzinaERP godzina, out string err, int wgod_id);
        /// <summary>
        /// Metoda pobiera wszystkie kalendarzWyjatekGodziny
        /// </summary>
        /// <returns>Czy odnalazła kalendarzWyjatekGodziny czy nie</returns>
        bool PobierzKalendarzWyjatkiGodzin(out IKalendarzWyjatekGodzinaERP[] godziny, out string err, IKalendarzWyjatekERP wyjatek);
	} 
  
    #endregion
    #region Kalendarze Wyjatki
    public interface IKalendarzWyjatkiMgr : IMgr<IKalendarzWyjatekERP>, IMgr
	{
        /// <summary>
        /// Metoda pobiera kalendarzWyjatek wg. podanego id wyjatku
        /// </summary>
        /// <returns>Czy odnalazła kalendarzWyjatek czy nie</returns>
        bool PobierzKalendarzWyjatek(out IKalendarzWyjatekERP kalendarzWyjatek, out string err, int wy_id);
        /// <summary>
        /// Metoda pobiera wszystkie kalendarzWyjatki
        /// </summary>
        /// <returns>Czy odnalazła kalendarzWyjatki czy nie</returns>
        bool PobierzKalendarzWyjatki(out IKalendarzWyjatekERP[] kalendarzWyjatki, out string err,IKalendarzERP kalendarz);
        /// <summary>
        /// Metoda pobiera wyjatki pomiedzy podanymi datami. Gdy brak DataDo, wyszukuje wyszytkie wyjatki po dacie DataOd wlacznie
        /// </summary>
        /// <returns>Czy odnalazła kalendarzWyjatki czy nie</returns>
        bool PobierzWyjatkiZDat(out IKalendarzWyjatekERP[] kalendarzWyjatki, out string err, DateTime dataOd, DateTime? dataDo);
	} 
 
    #endregion
    #region Kalendarz
    public interface IKalendarzeMgr : IMgr<IKalendarzERP>, IMgr
	{
        /// <summary>
        /// Metoda pobiera kalendarz wg. podanego id kalendarza
        /// </summary>
        /// <returns>Czy odnalazła kalendarz czy nie</returns>
        bool PobierzKalendarz(out IKalendarzERP kalendarz, out string err, int ka_id);
        /// <summary>
        /// Metoda pobiera wszystkie kalendarze
        /// </summary>
        /// <returns>Czy odnalazła kalendarze czy nie</returns>
        bool PobierzKalendarze(out IKalendarzERP[] kalendarze, out string err);
    } 
 
    #endregion
    #region KartotekiPozycje
    public interface IKartotekaPozycjeMgr : IMgr<IKartotekaPozycjaERP>, IMgr
	{
        /// <summary>
        /// Metoda pobiera kartotekePozycje wg. podanego id pozycji
        /// </summary>
        /// <returns>Czy odnalazła kartotekePozycje czy nie</returns>
        bool PobierzPozycje(out IKartotekaPozycjaERP pozycja, out string err, int kwp_id);
        /// <summary>
        /// Metoda pobiera wszystkie kartotekePozycje
        /// </summary>
        /// <returns>Czy odnalazła kartotekePozycje czy nie</returns>
        bool PobierzPozycje(out IKartotekaPozycjaERP[] pozycje, out string err);
    } 
   
    #endregion
    #region Kasy
    public interface IKasaMgr : IMgr<IKasaERP>, IMgr
    {
        /// <summary>
        /// Metoda pobiera kase wg. podanego id
        /// </summary>
        bool PobierzKase(out IKasaERP kasa, out string err, int ks_id);

        /// <summary>
        /// Metoda pobiera kase wg. podanego symbolu kasy
        /// </summary>
        bool PobierzKaseWgSymbolu(out IKasaERP kasa, out string err, string symbolKasy);
    }
    #endregion
    #region Kategorie Dokumentów
    public interface IKategorieDokumentowMgr : IMgr<IKategoriaDokumentuERP>, IMgr
    {
        /// <summary>
        ///  Metoda pobiera kategorie dokumentu wg. podanego id
        /// </summary>
        /// <returns>Czy odnalazła kategorie dokumentu czy nie</returns>
        bool PobierzKategorieDokumentu(out IKategoriaDokumentuERP kategoria, out string err, int kd_id);
        /// <summary>
        ///  Metoda pobiera kategorie dokumentow 
        /// </summary>
        /// <returns>Czy odnalazła kategorie dokumentow czy nie</returns>
        bool PobierzKategorieDokumentow(out IKategoriaDokumentuERP[] kategorie, out string err);
    }
    #endregion
    #region Kategorie
    public interface IKategorieMgr : IMgr<IKategoriaERP>, IMgr
    {
        /// <summary>
        /// Metoda pobiera Kategorie wg. podanego id
        /// </summary>
        /// <returns>Czy odnalazła Kategorie czy nie</returns>
        bool PobierzKategorie(out IKategoriaERP kategoria, out string err, int kat_id);
        /// <summary>
        /// Metoda pobiera Kategorie 
        /// </summary>
        /// <returns>Czy odnalazła Kategorie czy nie</returns>
        bool PobierzKategorie(out IKategoriaERP[] kategorie, out string err);
    }
    #endregion
    #region KategorieZestawien
    public interface IKategorieZestawienMgr : IMgr<IKategoriaZestawienERP>, IMgr
    {
        /// <summary>
        ///  Metoda pobiera kategorieZestawien wg. podanego id
        /// </summary>
        /// <returns>Czy odnalazła kategorieZestawien czy nie</returns>
        bool PobierzKategoriaZestawien(out IKategoriaZestawienERP kategoriaZestawien, out string err, int kt_id);
        /// <summary>
        ///  Metoda pobiera kategorie zestawien 
        /// </summary>
        /// <returns>Czy odnalazła kategorie zestawien czy nie</returns>
        bool PobierzKategorieZestawien(out IKategoriaZestawienERP[] kategorieZestawien, out string err);
    }
   
    #endregion
    #region Kody Kreskowe
    /// <summary>
    /// Barcodes of products, one product or many.
    /// </summary>
    public interface IKodyKreskoweMgr : IMgr<IKodKreskowyERP>, IMgr
	{
        /// <summary>
        /// Metoda pobiera kod wg. podanego id
        /// </summary>
        /// <returns>Czy odnalazła kod kreskowy</returns>
        bool PobierzKod(out IKodKreskowyERP kod, out string err, int kk_id);
        /// <summary>
        /// Metoda pobiera wszystkie kody 
        /// </summary>
        /// <returns>Czy odnalazła kody kreskowy</returns>
        bool PobierzKody(out IKodKreskowyERP[] kody, out string err);
        /// <summary>
        /// Metoda pobiera wszystkie kody wybranego towaru z danej bazy
        /// </summary>
        bool PobierzKodyTowaru(out IKodKreskowyERP[] kody, out string err, ITowarERP tw);

        /// <summary>
        /// Metoda pobiera wszystkie kody wybranych towarow z danej bazy
        /// </summary>
        bool PobierzKodyWgTowarow(out IKodKreskowyERP[] kody, out string err, int[] tw_ids);

        /// <summary>
        /// Metoda pobiera wszystkie kody wybranych towarow z danej bazy
        /// </summary>
        bool PobierzKodyWgTowarow(out Dictionary<int, List<IKodKreskowyERP>> Twkody, out string err, int[] tw_ids);
	}
    #endregion
    #region Kontrahenci
    /// <summary>
    /// Contractor lookups by id, symbol, email, tax number, feature or filters.
    /// </summary>
    public interface IKontrahenciMgr : IMgr<IKontrahentERP>, IMgr
	{
        /// <summary>
        /// Metoda pobiera kontrahenta wg. podanego id
        /// </summary>
        /// <returns>Czy odnalazła kontrahenta </returns>
        bool PobierzKontrahenta(out IKontrahentERP kontrahent, out string err, int kh_id);
        /// <summary>
        /// Metoda pobiera kontrahenta wg. podanego symbolu
        /// </summary>
        /// <returns>Czy odnalazła kontrahenta </returns>
		bool PobierzKontrahentaWgSymbol(out IKontrahentERP kontrahent, out string err, string symbol);

        /// <summary>
        /// Metoda pobiera kontrahenta wg. podanego email kontaktowego
        /// </summary>
        /// <returns>Czy odnalazła kontrahenta </returns>
		bool PobierzKontrahentaWgEmail(out IKontrahentERP kontrahent, out string err, string email);

        /// <summary>
        /// Metoda pobiera kontrahentow wg. podanego email kontaktowego
        /// </summary>
        /// <returns>Czy odnalazła kontrahenta </returns>
		bool PobierzKontrahentaWgEmail(out IKontrahentERP[] kontrahenci, out string err, string email);



        /// <summary>
        /// Metoda pobiera kontrahentów o odpowiednich NIP (np z podczyszczonego)
        /// </summary>
        /// <returns>Czy odnalazła kontrahenta </returns>
        bool PobierzKontrahentaWgNIP(out IKontrahentERP[] kontrahenci, out string err, string NIPoczyszczony);
        /// <summary>
        /// Metoda pobiera kontrahentów bez czyszczenia i porównania NIP - podany musi być 100% hit
        /// </summary>
        /// <returns>Czy odnalazła kontrahentow </returns>
        bool PobierzKontrahentaWgNIPnawprost(out IKontrahentERP[] kontrahenci, out string err, string NIP);
        /// <summary>
        /// Metoda pobiera kontrahentów bez czyszczenia i porównania NIP - podany musi być 100% hit
        /// </summary>
        /// <returns>Czy odnalazła kontrahentow </returns>
        bool PobierzKontrahentaWgNIPnawprost(out IKontrahentERP[] kontrahenci, out string err, string[] NIPy);
        


        /// <summary>
        /// Metoda wyszukuje kontrahentów których Symbol, nazwa lub NIP pasuje do podengo szablonu
        /// </summary>
        /// <returns>Czy odnalazła kontrahentow </returns>
		bool PobierzKontrahentaWgSymbolNazwyNIP(out IKontrahentERP[] kontrahenci, out string err, string like);		
        /// <summary>
        /// Metoda pobiera wszystkich kontrahentów 
        /// </summary>
        /// <returns>Czy odnalazła kontrahentow </returns>
        bool PobierzKontrahentow(out IKontrahentERP[] kontrahenci, out string err);
        /// <summary>
        /// Metoda pobiera wszystkich kontrahentów o podanych id
        /// </summary>
        /// <returns>Czy odnalazła kontrahentow </returns>
        bool PobierzKontrahentow(out IKontrahentERP[] kontrahenci, out string err, int[] ids);
        /// <summary>
        /// Metoda pobiera kontrahentów wg filtrów
        /// </summary>
        /// <param name="osoba">Czy osoba lub podmiot</param>
        /// <returns></returns>
        bool PobierzKontrahentow(out IKontrahentERP[] kontrahenci, out string err, bool? aktywny, bool? osoba, RodzajKontrahentaERP? rodzaj, IGrupaKontrahentaERP grupa);
        /// <summary>
        /// Metoda pobiera kontrahentów wg. podanej cechy
        /// </summary>
        /// <returns>Czy odnalazła kontrahentow </returns>
        bool PobierzKontrahentow_WgCechy(out IKontrahentERP[] kontrahenci, out string err, int cecha_id);
        /// <summary>
        /// Metoda pobiera wszystkich kontrahentów dostawców
        /// </summary>
        /// <returns>Czy odnalazła kontrahentow </returns>
        bool PobierzKontrahentow_Dostawcow(out IKontrahentERP[] kontrahenci, out string err);

	}
    #endregion
    #region Magazyny
    public interface IMagazynyMgr : IMgr<IMagazynERP>, IMgr
    {
        /// <summary>
        ///   Metoda pobiera magazyn wg. podanego id
        /// </summary>
        /// <returns>Czy odnalazła magazyn  czy nie</returns>
        bool PobierzMagazyn(out IMagazynERP magazyn, out string err, int mag_id);

        /// <summary>
        ///   Metoda pobiera magazyn wg. podanego symbol magazynu
        /// </summary>
        /// <returns>Czy odnalazła magazyn  czy nie</returns>
        bool PobierzMagazynWgSymbolu(out IMagazynERP magazyn, out string err, string symbolMagazynu);

        /// <summary>
        /// Metoda pobiera wszystkie magazyny
        /// </summary>
        /// <returns>Czy pobrała wszystkie magazyny wybranego obiektu</returns>
        bool PobierzMagazyny(out IMagazynERP[] magazyny, out string err);

        /// <summary>
        /// Metoda pobiera wszystkie magazyny o danym statusie
        /// </summary>
        /// <returns>Czy pobrała wszystkie magazyny wybranego obiektu</returns>
        bool PobierzMagazyny(out IMagazynERP[] magazyny, out string err, StatusMagazynuERP status);

        /// <summary>
        /// Warehouses the given user has access to.
        /// </summary>
        bool PobierzMagazynyDostepneUzytkownika(out IMagazynERP[] magazyny, out string err, IUzytkownikERP uzytkownik);
    } 
    #endregion
    #region OpisyAbsencji
    public interface IOpisyAbsencjiMgr : IMgr<IOpisAbsencjiERP>, IMgr
    {

        /// <summary>
        /// Metoda pobiera opisAbsencji wg. podanego id op
        /// </summary>
        /// <returns>Czy odnalazła opis czy nie</returns>
        bool PobierzOpisAbsencji(out IOpisAbsencjiERP opis, out string err, int op_id);
        /// <summary>
        /// Metoda pobiera wszystkie opisabsencje
        /// </summary>
        /// <returns>Czy odnalazła opisy czy nie</returns>
        bool PobierzOpisyAbsencji(out IOpisAbsencjiERP[] opisy, out string err);
    } 
    #endregion
    #region Panstwa
    public interface IPanstwaMgr : IMgr<IPanstwoERP>, IMgr
    {
        /// <summary>
        /// Metoda pobiera panstwo wg. podanego id
        /// </summary>
        /// <returns>Czy odnalazła państwo czy nie</returns>
        bool PobierzPanstwo(out IPanstwoERP panstwo, out string err, int pa_id);
        /// <summary>
        /// Metoda pobiera wszystkie państwa
        /// </summary>
        /// <returns>Czy odnalazła pobrała wszystkie państwa</returns>
        bool PobierzPanstwa(out IPanstwoERP[] panstwa, out string err);
    } 
    #endregion
    #region Partie
    public interface IPartieMgr : IMgr<IPartiaERP>, IMgr
    {
        /// <summary>
        /// Metoda pobiera partieww podanego id partii
        /// </summary>
        /// <returns>Czy odnalazła partię </returns>
        bool PobierzPartie(out IPartiaERP partia, out string err, int par_id);
        /// <summary>
        /// Metoda pobiera wszystkie partie pozycji
        /// </summary>
        /// <returns>Czy odnalazła wszystkie partie pozycji</returns>
        bool PobierzPartiePozycji(out IPartiaERP[] partie, out string err, IPozycjaDokumentuERP poz);
    } 
   
    #endregion
    #region PolaWlasneRozszerzone
    /// <summary>
    /// Extended custom fields kept per object, identified by an id paired with a TypObiektuPWR_ERP
    /// kind.
    /// </summary>
    public interface IPolaWlasneRozszerzoneMgr : IMgr<IPolaWlasneRozszerzoneERP>, IMgr
    {
        /// <summary>
        /// Metoda pobiera pole wg. jego Id
        /// </summary>
        bool PobierzPolaWlasneRozszerzone(out IPolaWlasneRozszerzoneERP pola, out string err, int pwd_id);
        /// <summary>
        /// Metoda pobiera pole wg. obiektu
        /// </summary>
        bool PobierzPolaWlasneRozszerzone(out IPolaWlasneRozszerzoneERP pola, out string err,  
            int idObiektu, TypObiektuPWR_ERP typObiektu);
        /// <summary>
        /// Metoda pobiera pole wg. obiektu i pozycji wybranego dokumentu
        /// </summary>
        bool PobierzPolaWlasneRozszerzone(out IPolaWlasneRozszerzoneERP pola, out string err, 
            int idObiektu, int idPozycji, TypObiektuPWR_ERP typObiektu);
        /// <summary>
        /// Metoda wstawia pole wlasne
        /// </summary>
        bool WstawPolaWlasneRozszerzone(out IPolaWlasneRozszerzoneERP pola, out string err, TypObiektuPWR_ERP typObiektu, int idObiektu);
    }
    #endregion
    #region PowodyRozwiazania
    public interface IPowodyRozwiazaniaMgr : IMgr<IPowodRozwiazaniaERP>, IMgr
    {
        /// <summary>
        /// Metoda pobiera powody rozwiazania wybranego obiektu
        /// </summary>
        /// <returns>Czy odnalazła powody rozwiazania wybranego obiektu</returns>
        bool PobierzPowodRozwiazania(out IPowodRozwiazaniaERP powod, out string err, int pr_id);
        /// <summary>
        /// Metoda pobiera wszystkie powody rozwiazania obiektu
        /// </summary>
        /// <returns>Czy odnalazła pobrała wszystkie powody rozwiazania wybranego obiektu</returns>
        bool PobierzPowodyRozwiazan(out IPowodRozwiazaniaERP[] powody, out string err);
    }
    #endregion
    #region PoziomyCen
    public interface IPoziomyCenMgr : IMgr<IPoziomCenyERP>, IMgr
    {
        /// <summary>
        /// Metoda pobiera poziomCeny wg. podanego id poziomu
        /// </summary>
        /// <returns>Czy odnalazła pozimoCeny czy nie</returns>
        bool PobierzPoziomCeny(out IPoziomCenyERP poziomCeny, out string err, int poz_id);
        /// <summary>
        /// Metoda pobiera wszystkie poziomyCen
        /// </summary>
        /// <returns>Czy pobrała wszystkie poziomyCen wybranego obiektu</returns>
        bool PobierzPoziomyCen(out IPoziomCenyERP[] poziomyCen, out string err);
    } 
    #endregion
    #region PozycjeDokumentu
    /// <summary>
    /// Document items.
    /// </summary>
    public interface IPozycjeDokumentuMgr : IMgr<IPozycjaDokumentuERP>, IMgr
    {
        /// <summary>
        /// Metoda tworzy nową encję nie wypełniając wartości - musi być zatwierdzona  wywołaniu 'Zapisz' na encji.
        /// </summary>
        IPozycjaDokumentuERP NowaPozycja(int _NaPozycji_Id, int _Handlowy_Id, int _Magazynowy_Id, int _Towar_Id, 
            int _Vat_Id, int _PrzyczynaKorekty_Id, int _Kategoria_Id);
      
		 /// <summary>
        /// Metoda pobiera pozycje wg. podanego id 
        /// </summary>
        /// <returns>Czy odnalazła pozycje czy nie</returns>
        bool PobierzPozycjeDokumentu(out IPozycjaDokumentuERP pozycja, out string err, int po_id);
        /// <summary>
        /// Metoda pobiera pozycje wg. podanego id 
        /// </summary>
        /// <returns>Czy odnalazła pozycje czy nie</returns>
        bool PobierzPozycjeDokumentu(out IPozycjaDokumentuERP[] pozycje, out string err, int[] po_ids);

        /// <summary>
        /// Metoda pobiera wszystkie pozycje dokumentów
        /// </summary>
        /// <returns>Czy odnalazła pozycje czy nie</returns>
        bool PobierzPozycjeDokumentu(out IPozycjaDokumentuERP[] pozycje, out string err);
        /// <summary>
        /// Metoda pobiera wszystkie pozycje wybranego dokumentu
        /// </summary>
        /// <returns>Czy odnalazła wszystkie pozycje wybranego dokumentu</returns>
        bool PobierzPozycjeDokumentu(out IPozycjaDokumentuERP[] pozycje, out string err, IDokumentERP dok);
    }
  
    #endregion
    #region Pracownicy
    public interface IPracownicyMgr : IMgr<IPracownikERP>, IMgr
    {
        /// <summary>
        /// Metoda pobiera pracownika wg. podanego id
        /// </summary>
        /// <returns>Czy odnalazła pracownika  czy nie</returns>
        bool PobierzPracownika(out IPracownikERP pracownik, out string err, int pr_id);
        /// <summary>
        /// Metoda pobiera wszystkich pracowników
        /// </summary>
        /// <returns>Czy pobrała wszystkich pracowników wybranego pracownika</returns>
        bool PobierzPracownikow(out IPracownikERP[] pracownicy, out string err);
        /// <summary>
        /// Metoda pobiera wszystkich pracowników wg. IDs
        /// </summary>
        /// <returns>Czy pobrała wszystkich pracowników wybranego pracownika</returns>
        bool PobierzPracownikow_WgIds(out IPracownikERP[] pracownicy, out string err, int[] ids);

        /// <summary>
        /// Metoda pobiera wszystkich pracowników wg. PESEL
        /// </summary>
        /// <returns>Czy pobrała wszystkich pracowników wybranego pracownika</returns>
        bool PobierzPracownikow_WgPESEL(out IPracownikERP[] pracownicy, out string err, string Pesel);
	}
    #endregion
    #region PrzyczynyKorekty
    public interface IPrzyczynyKorektyMgr : IMgr<IPrzyczynaKorektyERP>, IMgr
    {
        /// <summary>
        /// Metoda pobiera przyczyneKorekty wybranego obiektu
        /// </summary>
        /// <returns>Czy odnalazła przyczyneKorekty wybranego obiektu</returns>
        bool PobierzPrzyczyneKorekty(out IPrzyczynaKorektyERP przyczyna, out string err, int prz_id);
        /// <summary>
        /// Metoda pobiera wszystkie przyczynyKorekty obiektu
        /// </summary>
        /// <returns>Czy odnalazła pobrała wszystkie przyczynyKorekty wybranego obiektu</returns>
        bool PobierzPrzyczynyKorekty(out IPrzyczynaKorektyERP[] przyczyny, out string err);

    }
    #endregion
    #region RachunkiBankowe
    /// <summary>
    /// Bank accounts of one owner. The id must be read together with the owner kind, because the
    /// same number can belong to different kinds of owner.
    /// </summary>
    public interface IRachunekBankowyMgr : IMgr<IRachunekBankowyERP>, IMgr
    {
        /// <summary>
        ///  Metoda pobiera rachunki bankowe wg. podanego id i typu obiektu
        /// </summary>
        /// <returns>Czy odnalazła rachunki bankowe czy nie</returns>
        bool PobierzRachunkiBankowe(out IRachunekBankowyERP[] rachunki, out string err, int obiektId , TypObiektuRachunkuBankowegoERP typObiektu);
    }
    #endregion
    #region scenariusze
    public interface IScenariuszeMgr : IMgr<IScenariuszERP>, IMgr
    {
        /// <summary>
        ///   Metoda  pobiera scenariusz wybranego obiektu
        /// </summary>
        /// <returns>Czy odnalazł scenariusz wybranego obiektu</returns>
        bool PobierzScenariusz(out IScenariuszERP scenariusz, out string err, int sc_id);
        /// <summary>
        /// Metoda  pobiera scenariusze wszystkich obiektów
        /// </summary>
        /// <returns>Czy odnalazł  scenariusze poszczególnych obiektów</returns>
        bool PobierzScenariusze(out IScenariuszERP[] scenariusze, out string err);
    }
    #endregion
    #region sesje
    public interface ISesjeMgr : IMgr<ISesjaERP>, IMgr
    {
        /// <summary>
        /// Metoda  pobiera sesje wybranego obiektu
        /// </summary>
        /// <returns>Czy odnalazła sesje wybranego obiektu</returns>
        bool PobierzSesje(out ISesjaERP sesja, out string err, int sp_id);
        /// <summary>
        /// Metoda  pobiera sesje wszystkich obiektów
        /// </summary>
        /// <returns>Czy odnalazła sesje poszczególnych obiektów</returns>
        bool PobierzSesje(out ISesjaERP[] sesje, out string err);

        /// <summary>
        /// Metoda  pobiera sesje wszystkich obiektów w podanym czasie
        /// </summary>
        /// <returns>Czy odnalazła sesje poszczególnych obiektów</returns>
        bool PobierzSesje(out ISesjaERP[] sesje, out string err, string host, int appId, DateTime dataOd, DateTime dataDo);
    }
    #endregion
    #region Skladniki

    /// <summary>
    /// Product components, with lookups in both directions.
    /// </summary>
    public interface ISkladnikiMgr : IMgr<ISkladnikERP>, IMgr
    {
        /// <summary>
        /// Pobiera składniki wskazanego towaru
        /// </summary>
        /// <returns>Czy odnalazl</returns>
        bool PobierzSkladniki(out ISkladnikERP[] skladniki, out string err, ITowarERP towar);
        /// <summary>
        /// Pobiera towary dla skladnika
        /// </summary>
        /// <returns>Czy dododnalazl</returns>
        bool PobierzSkladnikiPoIdSkladnika(out ISkladnikERP[] skladniki, out string err, int id_skladnika);
    }
	#endregion
    #endregion
}

/*
 * Declares the contract that each ERP back end implements, so production code reads staff,
 * warehouse, document and settings records through the same managers whichever ERP is connected. A
 * caller connects with one overload, then queries managers and calls the pairing, price and
 * licence methods, all on the shared BazaSQL.
 */
using System;
using System.Data.SqlClient;
using adBaza;
using tordeTo.Encje;

namespace tordeTo
{
    /// <summary>
    /// One ERP database (Subiekt GT / Navireo through soldeRio.BazaSubiektaGT, nexo through
    /// dordaVio.BazaSubiektaNX): a manager per kind of record, the SQL connection they share, and
    /// the connection, server-time, licence, price and document-pairing calls the program makes on
    /// it. The managers exist from construction; one of the PolaczZBazaSubiekta overloads must set
    /// BazaSQL before any of them is queried.
    /// </summary>
    public interface IBazaERP
    {
        #region Managery

        /// <summary>
        /// Get-only: the managers are fixed for the life of the object and are reached only through
        /// these properties.
        /// </summary>
        Managery.IAbsencjeMgr Absencje { get; }
        Managery.IAdresyDostawy_KontrahentMgr AdresyDostawy_Kontrahenta { get; }
        Managery.IAdresyEmailMgr AdresyEmail { get; }
        Managery.IAdresyHistoriaMgr AdresyHistoria { get; }
        Managery.IAdresyMgr Adresy { get; }
        Managery.ICechy_KontrahentaMgr Cechy_Kontrahenta { get; }
        Managery.ICechy_PracownikaMgr Cechy_Pracownika { get; }
        Managery.ICechy_TowarMgr Cechy_Towar { get; }
        Managery.ICechyKontrahentaMgr CechyKontrahenta { get; }
        Managery.ICechyPracownikaMgr CechyPracownika { get; }
        Managery.ICechyTowaruMgr CechyTowaru { get; }
        Managery.IDokMagRuchMgr DokMagRuchy { get; }
        Managery.ICrmTransakcjaNieudanaMgr CrmTransakcjaNieudana { get; }
        Managery.IDokumentyDefiniowalneMgr DokumentyDefiniowalne { get; }
        Managery.IDokumentyMgr Dokumenty { get; }
        Managery.IEcpGodzinyMgr EcpGodziny { get; }
        Managery.IEcpZapisyMgr EcpZapisy { get; }
        Managery.IEtapyMgr Etapy { get; }
        Managery.IFlagiMgr Flagi { get; }
        Managery.IFlagiWlasneMgr FlagiWlasne { get; }
        Managery.IGminyMgr Gminy { get; }
        Managery.IGrupyKontrahentowMgr GrupyKontrahentow { get; }
        Managery.IGrupyPracownikowMgr GrupyPracownikow { get; }
        Managery.IGrupyTowarowMgr GrupyTowarow { get; }
        Managery.IInsBlokadaMgr InsBlokady { get; }
        Managery.IJednostkiMiaryMgr JednostkiMiary { get; }
        Managery.IKalendarzCykleMgr KalendarzCykle { get; }
        Managery.IKalendarzDniMgr KalendarzDni { get; }
        Managery.IKalendarzeMgr Kalendarze { get; }
        Managery.IKalendarzGodzinyMgr KalendarzGodziny { get; }
        Managery.IKalendarzWyjatkiGodzinMgr KalendarzWyjatkiGodzin { get; }
        Managery.IKalendarzWyjatkiMgr KalendarzWyjatki { get; }
        Managery.IKartotekaPozycjeMgr KartotekaPozycje { get; }
        Managery.IKasaMgr Kasy { get; }
        Managery.IKategorieDokumentowMgr KategorieDokumentow { get; }
        Managery.IKategorieMgr Kategorie { get; }
        Managery.IKategorieZestawienMgr KategorieZestawien { get; }
        Managery.IKodyKreskoweMgr KodyKreskowe { get; }
        Managery.IKontrahenciMgr Kontrahenci { get; }
        Managery.IMagazynyMgr Magazyny { get; }
        Managery.IOpisyAbsencjiMgr OpisyAbsencji { get; }
        Managery.IPanstwaMgr Panstwa { get; }
        Managery.IPartieMgr Partie { get; }
        Managery.IPolaWlasneRozszerzoneMgr PolaWlasneRozszerzone { get; }
        Managery.IPowodyRozwiazaniaMgr PowodyRozwiazania { get; }
        Managery.IPoziomyCenMgr PoziomyCen { get; }
        Managery.IPozycjeDokumentuMgr PozycjeDokumentu { get; }
        Managery.IPracownicyMgr Pracownicy { get; }
        Managery.IPrzyczynyKorektyMgr PrzyczynyKorekty { get; }
        Managery.IRachunekBankowyMgr RachunkiBankowe { get; }
        Managery.IScenariuszeMgr Scenariusze { get; }
        Managery.ISesjeMgr Sesje { get; }
        Managery.ISkladnikiMgr Skladniki { get; }
        Managery.ISlownikiWlasneMgr SlownikiWlasne { get; }
        Managery.IStanyMagazynoweKoduDostawyMgr StanyMagazynoweKoduDostawy { get; }
        Managery.IStanyMagazynoweMgr StanyMagazynowe { get; }
        Managery.ITowarCenaMgr TowarCena { get; }
        Managery.ITowarParametrMgr TowarParametry { get; }
        Managery.ITowaryMgr Towary { get; }
        Managery.ITransakcjeMgr Transakcje { get; }
        Managery.IUmowa_KalendarzeMgr Umowa_Kalendarze { get; }
        Managery.IUmowaWyjatkiCzasowPracyOkresMgr UmowaWyjatkiCzasowPracyOkres { get; }
        Managery.IUmowaWyjatkiCzasuPracyMgr UmowaWyjatkiCzasuPracy { get; }
        Managery.IUmowyMgr Umowy { get; }
        Managery.IUprawnieniaMgr Uprawnienia { get; }
        Managery.IUrlopyMgr Urlopy { get; }
        Managery.IUzytkownicyMgr Uzytkownicy { get; }
        Managery.IUzytkownik_UprawnieniaMgr Uzytkownik_Uprawnienia { get; }
        Managery.IUzytkownik_UprawnienieMagazynuMgr Uzytkownik_UprawnieniaMagazynu { get; }
        Managery.IUzytkownik_ZestawieniaMgr Uzytkownik_Zestawienia { get; }
        Managery.IUzytkownikMagazynyDomyslneMgr UzytkownikMagazynyDomyslne { get; }
        Managery.IVatyMgr Vaty { get; }
        Managery.IVatyDokumentuMgr VatyDokumentu { get; }
        Managery.IWalutyMgr Waluty { get; }
        Managery.IWojewodztwaMgr Wojewodztwa { get; }
        Managery.IZestawieniaMgr Zestawienia { get; }
        Managery.IZleceniaMgr Zlecenia { get; }
        #endregion

        /// <summary>Rodzaj wykrytej bazy ERP (Nieznana, gdy nie rozpoznano)</summary>
        RodzajBazyERP RodzajERP { get; }

        /// <summary>Połączenie MSSQL z bazą ERP, ustawiane przez PolaczZBazaSubiekta</summary>
        MSSQL BazaSQL { get; }

        /// <summary>Czas serwera bazy danych</summary>
        /// <param name="wymus">Wymuś ponowną synchronizację z serwerem</param>
        DateTime CzasSerwera(bool wymus = false);

        /// <summary>
        /// Connects over a connection the caller already holds. On false, err carries the message.
        /// </summary>
        Boolean PolaczZBazaSubiekta(SqlConnection sqlConnection, out String err, Boolean ladujContext = true, Boolean trzymajPolaczenie = false);

        /// <summary>
        /// Same as above, but from a connection string. ladujContext and trzymajPolaczenie default
        /// to loading the context and not keeping the connection open.
        /// </summary>
        Boolean PolaczZBazaSubiekta(String connectionString, out String err, Boolean ladujContext = true, Boolean trzymajPolaczenie = false);

        /// <summary>
        /// Builds the connection from its parts: server, database, authentication flag, user,
        /// password and application name.
        /// </summary>
        Boolean PolaczZBazaSubiekta(String _serwer, String _baza, Boolean _auth, String _user, String _haslo, String _app, out String err, Boolean ladujContext = true, Boolean trzymajPolaczenie = false);

        /// <summary>Parametry towarów bazy (odczytane raz)</summary>
        ITowarParametrERP TowarParametr { get; }

        /// <summary>
        /// Checks whether the ERP licence covers the given kind of program.
        /// </summary>
        Boolean CzyJestLicencjaSferyProgramu(RodzajProgramuGT rodzajProgramu);

        /// <summary>
        /// Checks the licence for the given add-on (PlusDlaGT).
        /// </summary>
        Boolean CzyLicencjaNaPlusProgramu(PlusDlaGT plusGT);

        /// <summary>
        /// Returns the item's price through cena. The bool reports whether the price could be read.
        /// </summary>
        Boolean PobierzCeneTowaru(Int32 id_towaru, out Decimal cena);

        /// <summary>
        /// Pairs a second document with a main document, given only their ids.
        /// </summary>
        Boolean DoParujDokument(Int32 id_dokGlowny, Int32 id_dokDrugi);

        /// <summary>
        /// Pairs two documents, passing each document's full number along with its id.
        /// </summary>
        Boolean ParujDokumenty(Int32 id_Dok1, String dok1NrPelny, Int32 id_Dok2, String dok2NrPelny);

        /// <summary>
        /// Links the first document to the second. Only the second document's full number is
        /// passed.
        /// </summary>
        Boolean Powiaz1Do2Dokument(Int32 id_Dok1, Int32 id_Dok2, String dok2NrPelny);

        /// <summary>Adres podmiotu (firmy) bazy ERP</summary>
        IAdresERP PodmiotAdres { get; }

        /// <summary>
        /// Reads connection settings from a file and returns the server, authentication flag,
        /// database, database credentials and operator credentials through out parameters. The last
        /// argument is passed as it stands.
        /// </summary>
        Boolean WczytajZPliku(out String serwer, out Boolean auth, out String baza, out String bazaUser, out String bazaHaslo, out String operatorUser, out String operatorHaslo, Int32 produkt1Su2Ra3Re4Gr5mGr6Ge);

        /// <summary>Nowy bufor encji ERP związany z podaną bazą</summary>
        IBufforERP NowyBuffor(IBazaERP _baza);

        /// <summary>Ciąg połączenia MSSQL tej bazy, opcjonalnie do innej bazy na tym serwerze</summary>
        String PobierzConnectionStringMSSQL(String innaBaza = null);
    }
}

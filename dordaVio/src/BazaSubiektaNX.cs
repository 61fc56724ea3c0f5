/*
 * Implements the ERP database interface over one MSSQL connection. One of the PolaczZBazaSubiekta
 * overloads must run first to create BazaSQL, which database-kind detection, server-clock sync and
 * the connection-string helper then query. The constructor builds every manager up front, passing
 * this object to each, so the managers exist before any connection does. RodzajERP, TowarParametr
 * and PodmiotAdres work out their values on first read and keep them in private fields, trying
 * again on later reads while the value is still unknown or null. CzasSerwera keeps a clock offset
 * to the SQL Server and refreshes it at most once a minute unless forced, while the licence,
 * pricing, pairing and file-reading members return fixed results without touching the database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using adBaza;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace dordaVio
{
    /// <summary>
    /// Holds the connection in BazaSQL and the detected ERP kind and clock offset as instance
    /// state, so one instance serves one database; connecting again replaces BazaSQL but does not
    /// reset the cached kind in rodzajERP.
    /// </summary>
    public class BazaSubiektaNX : IBazaERP
    {
        /// <summary>
        /// Cached result of RodzajERP; Nieznana means detection has not run yet or found nothing,
        /// and in both cases the next read of RodzajERP queries the database again.
        /// </summary>
        private RodzajBazyERP rodzajERP = RodzajBazyERP.Nieznana;

        #region interface

        #region Managery

        /// <summary>
        /// Each manager property is set once in the constructor and, having a private setter,
        /// cannot be replaced from outside; the interface type hides which concrete NX manager
        /// stands behind it.
        /// </summary>
        public tordeTo.Managery.IAbsencjeMgr Absencje { get; private set; }
        public tordeTo.Managery.IAdresyDostawy_KontrahentMgr AdresyDostawy_Kontrahenta { get; private set; }
        public tordeTo.Managery.IAdresyEmailMgr AdresyEmail { get; private set; }
        public tordeTo.Managery.IAdresyHistoriaMgr AdresyHistoria { get; private set; }
        public tordeTo.Managery.IAdresyMgr Adresy { get; private set; }
        public tordeTo.Managery.ICechy_KontrahentaMgr Cechy_Kontrahenta { get; private set; }
        public tordeTo.Managery.ICechy_PracownikaMgr Cechy_Pracownika { get; private set; }
        public tordeTo.Managery.ICechy_TowarMgr Cechy_Towar { get; private set; }
        public tordeTo.Managery.ICechyKontrahentaMgr CechyKontrahenta { get; private set; }
        public tordeTo.Managery.ICechyPracownikaMgr CechyPracownika { get; private set; }
        public tordeTo.Managery.ICechyTowaruMgr CechyTowaru { get; private set; }
        public tordeTo.Managery.IDokMagRuchMgr DokMagRuchy { get; private set; }
        public tordeTo.Managery.ICrmTransakcjaNieudanaMgr CrmTransakcjaNieudana { get; private set; }
        public tordeTo.Managery.IDokumentyDefiniowalneMgr DokumentyDefiniowalne { get; private set; }
        public tordeTo.Managery.IDokumentyMgr Dokumenty { get; private set; }
        public tordeTo.Managery.IEcpGodzinyMgr EcpGodziny { get; private set; }
        public tordeTo.Managery.IEcpZapisyMgr EcpZapisy { get; private set; }
        public tordeTo.Managery.IEtapyMgr Etapy { get; private set; }
        public tordeTo.Managery.IFlagiMgr Flagi { get; private set; }
        public tordeTo.Managery.IFlagiWlasneMgr FlagiWlasne { get; private set; }
        public tordeTo.Managery.IGminyMgr Gminy { get; private set; }
        public tordeTo.Managery.IGrupyKontrahentowMgr GrupyKontrahentow { get; private set; }
        public tordeTo.Managery.IGrupyPracownikowMgr GrupyPracownikow { get; private set; }
        public tordeTo.Managery.IGrupyTowarowMgr GrupyTowarow { get; private set; }
        public tordeTo.Managery.IInsBlokadaMgr InsBlokady { get; private set; }
        public tordeTo.Managery.IJednostkiMiaryMgr JednostkiMiary { get; private set; }
        public tordeTo.Managery.IKalendarzCykleMgr KalendarzCykle { get; private set; }
        public tordeTo.Managery.IKalendarzDniMgr KalendarzDni { get; private set; }
        public tordeTo.Managery.IKalendarzeMgr Kalendarze { get; private set; }
        public tordeTo.Managery.IKalendarzGodzinyMgr KalendarzGodziny { get; private set; }
        public tordeTo.Managery.IKalendarzWyjatkiGodzinMgr KalendarzWyjatkiGodzin { get; private set; }
        public tordeTo.Managery.IKalendarzWyjatkiMgr KalendarzWyjatki { get; private set; }
        public tordeTo.Managery.IKartotekaPozycjeMgr KartotekaPozycje { get; private set; }
        public tordeTo.Managery.IKasaMgr Kasy { get; private set; }
        public tordeTo.Managery.IKategorieDokumentowMgr KategorieDokumentow { get; private set; }
        public tordeTo.Managery.IKategorieMgr Kategorie { get; private set; }
        public tordeTo.Managery.IKategorieZestawienMgr KategorieZestawien { get; private set; }
        public tordeTo.Managery.IKodyKreskoweMgr KodyKreskowe { get; private set; }
        public tordeTo.Managery.IKontrahenciMgr Kontrahenci { get; private set; }
        public tordeTo.Managery.IMagazynyMgr Magazyny { get; private set; }
        public tordeTo.Managery.IOpisyAbsencjiMgr OpisyAbsencji { get; private set; }
        public tordeTo.Managery.IPanstwaMgr Panstwa { get; private set; }
        public tordeTo.Managery.IPartieMgr Partie { get; private set; }
        public tordeTo.Managery.IPolaWlasneRozszerzoneMgr PolaWlasneRozszerzone { get; private set; }
        public tordeTo.Managery.IPowodyRozwiazaniaMgr PowodyRozwiazania { get; private set; }
        public tordeTo.Managery.IPoziomyCenMgr PoziomyCen { get; private set; }
        public tordeTo.Managery.IPozycjeDokumentuMgr PozycjeDokumentu { get; private set; }
        public tordeTo.Managery.IPracownicyMgr Pracownicy { get; private set; }
        public tordeTo.Managery.IPrzyczynyKorektyMgr PrzyczynyKorekty { get; private set; }
        public tordeTo.Managery.IRachunekBankowyMgr RachunkiBankowe { get; private set; }
        public tordeTo.Managery.IScenariuszeMgr Scenariusze { get; private set; }
        public tordeTo.Managery.ISesjeMgr Sesje { get; private set; }
        public tordeTo.Managery.ISkladnikiMgr Skladniki { get; private set; }
        public tordeTo.Managery.ISlownikiWlasneMgr SlownikiWlasne { get; private set; }
        public tordeTo.Managery.IStanyMagazynoweKoduDostawyMgr StanyMagazynoweKoduDostawy { get; private set; }
        public tordeTo.Managery.IStanyMagazynoweMgr StanyMagazynowe { get; private set; }
        public tordeTo.Managery.ITowarCenaMgr TowarCena { get; private set; }
        public tordeTo.Managery.ITowarParametrMgr TowarParametry { get; private set; }
        public tordeTo.Managery.ITowaryMgr Towary { get; private set; }
        public tordeTo.Managery.ITransakcjeMgr Transakcje { get; private set; }
        public tordeTo.Managery.IUmowa_KalendarzeMgr Umowa_Kalendarze { get; private set; }
        public tordeTo.Managery.IUmowaWyjatkiCzasowPracyOkresMgr UmowaWyjatkiCzasowPracyOkres { get; private set; }
        public tordeTo.Managery.IUmowaWyjatkiCzasuPracyMgr UmowaWyjatkiCzasuPracy { get; private set; }
        public tordeTo.Managery.IUmowyMgr Umowy { get; private set; }
        public tordeTo.Managery.IUprawnieniaMgr Uprawnienia { get; private set; }
        public tordeTo.Managery.IUrlopyMgr Urlopy { get; private set; }
        public tordeTo.Managery.IUzytkownicyMgr Uzytkownicy { get; private set; }
        public tordeTo.Managery.IUzytkownik_UprawnieniaMgr Uzytkownik_Uprawnienia { get; private set; }
        public tordeTo.Managery.IUzytkownik_UprawnienieMagazynuMgr Uzytkownik_UprawnieniaMagazynu { get; private set; }
        public tordeTo.Managery.IUzytkownik_ZestawieniaMgr Uzytkownik_Zestawienia { get; private set; }
        public tordeTo.Managery.IUzytkownikMagazynyDomyslneMgr UzytkownikMagazynyDomyslne { get; private set; }
        public tordeTo.Managery.IVatyMgr Vaty { get; private set; }
        public tordeTo.Managery.IVatyDokumentuMgr VatyDokumentu { get; private set; }
        public tordeTo.Managery.IWalutyMgr Waluty { get; private set; }
        public tordeTo.Managery.IWojewodztwaMgr Wojewodztwa { get; private set; }
        public tordeTo.Managery.IZestawieniaMgr Zestawienia { get; private set; }
        public tordeTo.Managery.IZleceniaMgr Zlecenia { get; private set; }

        #endregion



        /// <summary>Zwraca informację o wykrytym rodzaju bazy ERP (SubiektGT, SubiektQuattro, SubiektNexo) lub Nieznana</summary>
        public RodzajBazyERP RodzajERP
        {
            // Detection runs only while the cached value is Nieznana; once GT, Quattro or Nexo has
            // been found, later reads return the field without any query.
            get
            {
                //Jeżeli jeszcze nie oznaczono rodzaju bazy to ...
                if (rodzajERP == RodzajBazyERP.Nieznana)
                    try
                    {
                        // With all seven arguments left at default, fn_listextendedproperty lists
                        // extended properties set on the database itself, filtered here to the two
                        // names that mark the flavour; the second query reads the current database
                        // name for the Nexo fallback, and both tables are disposed when the block
                        // ends.
                        using (DataTable rodzaj_bazy = BazaSQL.Zapytanie(@"SELECT name,  value
                                                FROM fn_listextendedproperty(default, default, default, default, default, default, default)
                                                WHERE name = 'inspdm' OR name = 'inspdmQuattro'
                                                /*ORDER BY name DESC*/"))
                        using (DataTable baza_name = BazaSQL.Zapytanie(@"SELECT DB_NAME() AS Baza"))
                        {
                            // Only the first returned row is inspected, and its value must equal
                            // the exact string true; a marker property holding any other value
                            // leaves the kind unknown at this step.
                            if (rodzaj_bazy != null && rodzaj_bazy.Rows.Count > 0 && rodzaj_bazy.Rows[0]["value"].ToString() == "true")
                            {
                                rodzajERP = RodzajBazyERP.Nieznana;

                                // Example: a first row with name inspdm and value true gives
                                // SubiektGT, while name inspdmQuattro with value true gives
                                // SubiektQuattro.
                                if (rodzaj_bazy.Rows[0]["name"].ToString() == "inspdm") rodzajERP = RodzajBazyERP.SubiektGT;

                                if (rodzaj_bazy.Rows[0]["name"].ToString() == "inspdmQuattro") rodzajERP = RodzajBazyERP.SubiektQuattro;
                            }

                            // Fallback when no marker property decided the kind: a database whose
                            // name starts with Nexo_ is taken as SubiektNexo, and the comparison
                            // is case-sensitive, so Nexo_Firma matches while nexo_Firma does not.
                            if (rodzajERP == RodzajBazyERP.Nieznana && baza_name != null && baza_name.Rows.Count == 1 && baza_name.Rows[0]["Baza"].ToString().StartsWith("Nexo_")) rodzajERP = RodzajBazyERP.SubiektNexo;
                        }
                    }
                    catch
                    {
                        // Any failure, including BazaSQL still being null because no connection
                        // has been made, ends detection with the value held so far, normally
                        // Nieznana, so the next read tries again.
                        return rodzajERP;
                    }
                return rodzajERP;
            }
        }

        /// <summary>Grupa metod obsługi bazy MSSQL Subiekta (wraz z konektorem)</summary>
        public MSSQL BazaSQL { get; private set; }

        /// <summary>
        /// Creates all managers before any connection exists, each receiving this instance; BazaSQL
        /// stays null until a PolaczZBazaSubiekta overload assigns it.
        /// </summary>
        public BazaSubiektaNX()
        {
            Absencje = new Managery.AbsencjeNXMgr(this);
            AdresyDostawy_Kontrahenta = new Managery.AdresyDostawy_KontrahentNXMgr(this);
            AdresyEmail = new Managery.AdresyEmailNXMgr(this);
            Adresy = new Managery.AdresyNXMgr(this);
            AdresyHistoria = new Managery.AdresyHistoriaNXMgr(this);
            Cechy_Kontrahenta = new Managery.Cechy_KontrahentaNXMgr(this);
            Cechy_Pracownika = new Managery.Cechy_PracownikaNXMgr(this);
            Cechy_Towar = new Managery.Cechy_TowarNXMgr(this);
            CechyKontrahenta = new Managery.CechyKontrahentaNXMgr(this);
            CechyPracownika = new Managery.CechyPracownikaNXMgr(this);
            CechyTowaru = new Managery.CechyTowaruNXMgr(this);
            CrmTransakcjaNieudana = new Managery.CrmTransakcjaNieudanaNXMgr(this);
            DokMagRuchy = new Managery.DokMagRuchNXMgr(this);
            DokumentyDefiniowalne = new Managery.DokumentyDefiniowalneNXMgr(this);
            Dokumenty = new Managery.DokumentyNXMgr(this);
            EcpGodziny = new Managery.EcpGodzinyNXMgr(this);
            EcpZapisy = new Managery.EcpZapisyNXMgr(this);
            Etapy = new Managery.EtapyNXMgr(this);
            Flagi = new Managery.FlagiNXMgr(this);
            FlagiWlasne = new Managery.FlagiWlasneNXMgr(this);
            Gminy = new Managery.GminyNXMgr(this);
            GrupyKontrahentow = new Managery.GrupyKontrahentowNXMgr(this);
            GrupyPracownikow = new Managery.GrupyPracownikowNXMgr(this);
            GrupyTowarow = new Managery.GrupyTowarowNXMgr(this);
            InsBlokady = new Managery.InsBlokadaNXMgr(this);
            JednostkiMiary = new Managery.JednostkiMiaryNXMgr(this);
            KalendarzCykle = new Managery.KalendarzCykleNXMgr(this);
            KalendarzDni = new Managery.KalendarzDniNXMgr(this);
            Kalendarze = new Managery.KalendarzeNXMgr(this);
            KalendarzGodziny = new Managery.KalendarzGodzinyNXMgr(this);
            KalendarzWyjatkiGodzin = new Managery.KalendarzWyjatkiGodzinNXMgr(this);
            KalendarzWyjatki = new Managery.KalendarzWyjatkiNXMgr(this);
            KartotekaPozycje = new Managery.KartotekaPozycjeNXMgr(this);
            Kasy = new Managery.KasaNXMgr(this);
            Kategorie = new Managery.KategorieNXMgr(this);
            KategorieDokumentow = new Managery.KategorieDokumentowNXMgr(this);
            KategorieZestawien = new Managery.KategorieZestawienNXMgr(this);
            KodyKreskowe = new Managery.KodyKreskoweNXMgr(this);
            Kontrahenci = new Managery.KontrahenciNXMgr(this);
            Magazyny = new Managery.MagazynyNXMgr(this);
            OpisyAbsencji = new Managery.OpisyAbsencjiNXMgr(this);
            Panstwa = new Managery.PanstwaNXMgr(this);
            Partie = new Managery.PartieNXMgr(this);
            PolaWlasneRozszerzone = new Managery.PolaWlasneRozszerzoneNXMgr(this);
            PowodyRozwiazania = new Managery.PowodyRozwiazaniaNXMgr(this);
            PoziomyCen = new Managery.PoziomyCenNXMgr(this);
            PozycjeDokumentu = new Managery.PozycjeDokumentuNXMgr(this);
            Pracownicy = new Managery.PracownicyNXMgr(this);
            PrzyczynyKorekty = new Managery.PrzyczynyKorektyNXMgr(this);
            RachunkiBankowe = new Managery.RachunekBankowyNXMgr(this);
            Scenariusze = new Managery.ScenariuszeNXMgr(this);
            Sesje = new Managery.SesjeNXMgr(this);
            Skladniki = new Managery.SkladnikiNXMgr(this);
            SlownikiWlasne = new Managery.SlownikiWlasneNXMgr(this);
            StanyMagazynowe = new Managery.StanyMagazynoweNXMgr(this);
            StanyMagazynoweKoduDostawy = new Managery.StanyMagazynoweKoduDostawyNXMgr(this);
            TowarCena = new Managery.TowarCenaNXMgr(this);
            TowarParametry = new Managery.TowarParametrNXMgr(this);
            Towary = new Managery.TowaryNXMgr(this);
            Transakcje = new Managery.TransakcjeNXMgr(this);
            Umowa_Kalendarze = new Managery.Umowa_KalendarzeNXMgr(this);
            UmowaWyjatkiCzasowPracyOkres = new Managery.UmowaWyjatkiCzasowPracyOkresNXMgr(this);
            UmowaWyjatkiCzasuPracy = new Managery.UmowaWyjatkiCzasowPracyNXMgr(this);
            Umowy = new Managery.UmowyNXMgr(this);
            Uprawnienia = new Managery.UprawnieniaNXMgr(this);
            Urlopy = new Managery.UrlopyNXMgr(this);
            Uzytkownicy = new Managery.UzytkownicyNXMgr(this);
            Uzytkownik_Uprawnienia = new Managery.Uzytkownik_UprawnieniaNXMgr(this);
            Uzytkownik_UprawnieniaMagazynu = new Managery.Uzytkownik_UprawnienieMagazynuNXMgr(this);
            Uzytkownik_Zestawienia = new Managery.Uzytkownik_ZestawieniaNXMgr(this);
            UzytkownikMagazynyDomyslne = new Managery.UzytkownikMagazynyDomyslneNXMgr(this);
            Vaty = new Managery.VatyNXMgr(this);
            VatyDokumentu = new Managery.VatyDokumentuNXMgr(this);
            Waluty = new Managery.WalutyNXMgr(this);
            Wojewodztwa = new Managery.WojewodztwaNXMgr(this);
            Zestawienia = new Managery.ZestawieniaNXMgr(this);
            Zlecenia = new Managery.ZleceniaNXMgr(this);
        }

        /// <summary>Zwraca czas serwera danych używany do auto-znakowania m.in. transakcji</summary>
        /// <param name="wymus">Wymuś ponowne ustawienie znacznika czasowego (maks. 1x/min.)</param>
        public DateTime CzasSerwera(bool wymus = false)
        {
            //Jeśli jeszcze nie synchronizowano lub wymuszono ponowną synchronizację o ile minęła minuta
            if ((DateTime.Now - ostatnia_sychronizacja).TotalSeconds > 60 || wymus)
                //Złap wszystko - wywołanie funkcji jest zbyt ważne - jeśli wszystko zawiedzie .Now
                try
                {
                    // Ustalamy ping do parownania serwerów
                    Double? pio = PingDoBazy(4); if (!pio.HasValue) pio = 20;

                    // Because ostatnia_sychronizacja starts at DateTime.MinValue, the first call
                    // always passes the one-minute test and queries the server, and wymus set to
                    // true queries on every call regardless of the minute; PingDoBazy as shown
                    // yields 10, so 10 ms is added to the server reading as an allowance for
                    // transfer time.
                    using (DataTable result = BazaSQL.Zapytanie("SELECT GETDATE() AS DataNow"))
                        if (result != null)
                        {
                            // A result other than exactly one row, a null table or any exception
                            // keeps the previous offset and leaves ostatnia_sychronizacja
                            // unchanged, so the next call queries again; before any successful
                            // sync the offset is zero and plain local time comes back.
                            if (result.Rows.Count == 1)
                            {
                                // Worked example: if GETDATE() returns T and the local clock reads
                                // T plus 500 ms at this point, sczas is T plus 10 ms and
                                // roznica_czasu becomes minus 490 ms; every later call within the
                                // minute returns local now minus 490 ms without touching the
                                // database.
                                DateTime sczas = result.Rows[0]["DataNow"].NaDate().AddMilliseconds(pio.Value);
                                roznica_czasu = sczas - DateTime.Now;
                                ostatnia_sychronizacja = DateTime.Now;
                                // Returns local time plus the fresh offset rather than sczas
                                // itself, so the value matches what the cached path computes at
                                // the same moment.
                                return DateTime.Now + roznica_czasu;
                            }
                            else
                                return DateTime.Now + roznica_czasu;
                        }
                        else
                            return DateTime.Now + roznica_czasu;
                }
                catch (Exception) { return DateTime.Now + roznica_czasu; }

            // Jesli nie minela minuta - liczymy lokalny czas + roznice synch

            return DateTime.Now + roznica_czasu;
        }

        /// <summary>Zwraca stały szacowany ping do serwera bazy danych MSSQL</summary>
        /// <param name="echoNum">ile testować pingów</param>
        private Double? PingDoBazy(int echoNum)
        {
            // Returns the same fixed estimate whatever echoNum is, so the ping allowance in
            // CzasSerwera is constant and no network test is made.
            return 10;
        }

        /// <summary>Podłącza do bazy "Subiekta GT" lub innego pochodnego</summary>
        /// <param name="sqlConnection">Zestaw połączeniowy z bazą MS SQL Subiekta</param>
        /// <param name="err">Komunikat o ewentualnych błędach połączenia</param>
        /// <param name="ladujContext">Parametr pozostawiony dla zgodności (nie jest wykorzystywany)</param>
        /// <param name="trzymajPolaczenie">true jeśli długotrwale trzymać otwarte połączenie z Subiektem, w przeciwnym raize połączenie czyszczone co każde zapytanie</param>
        /// <returns></returns>
        public Boolean PolaczZBazaSubiekta(SqlConnection sqlConnection, out String err, Boolean ladujContext = true, Boolean trzymajPolaczenie = false)
        {
            // Uses TestPolaczeniaConnection on the supplied SqlConnection and passes
            // trzymajPolaczenie to MSSQL; BazaSQL is assigned before the test, so after a failed
            // test it holds the object that failed rather than the previous connection.
            try
            {
                //Połącz z serwerem SQL
                BazaSQL = new MSSQL(sqlConnection, trzymajPolaczenie);
                if (!BazaSQL.TestPolaczeniaConnection()) { err = "Błąd łączenia z bazą danych"; return false; }
            }
            catch (Exception sex) { err = sex.Message; return false; }

            // err is set to the empty string only on success; on failure it holds either the fixed
            // message for a failed test or the exception's Message.
            err = "";
            return true;
        }

        /// <summary>Podłącza do bazy "Subiekta GT" lub innego pochodnego</summary>
        /// <param name="connectionString">Informcje o połączeniu MSSQL</param>
        /// <param name="err">Komunikat o ewentualnych błędach połączenia</param>
        /// <param name="ladujContext">Parametr pozostawiony dla zgodności (nie jest wykorzystywany)</param>
        /// <param name="trzymajPolaczenie">Parametr pozostawiony dla zgodności (nie jest wykorzystywany)</param>
        /// <returns></returns>
        public Boolean PolaczZBazaSubiekta(String connectionString, out String err, Boolean ladujContext = true, Boolean trzymajPolaczenie = false)
        {
            //Połącz z serwerem SQL
            try
            {
                // Builds MSSQL from a connection string alone; ladujContext and trzymajPolaczenie
                // are not passed on, and as in the first overload BazaSQL is replaced before the
                // test runs.
                BazaSQL = new MSSQL(connectionString);
                if (!BazaSQL.TestPolaczenia()) { err = "Błąd łączenia z bazą danych"; return false; }
            }
            catch (Exception sex) { err = sex.Message; return false; }

            err = "";
            return true;
        }

        /// <summary>Podłącza do bazy "Subiekta GT" na podstawie danych serwera</summary>
        /// <param name="_serwer">Adres serwera SQL Subiekta</param>
        /// <param name="_baza">Nazwa bazy SQL zawierającej dane określonego przedsiębiorstwa</param>
        /// <param name="_auth">Rodzaj uwierzytelnienia</param>
        /// <param name="_user">Login do bazy MS SQL</param>
        /// <param name="_haslo">Hasło do bazy MS SQL</param>
        /// <param name="_app">Nazwa aplikacji</param>
        /// <param name="err">Komunikat o ewentualnych błędach połączenia</param>
        /// <param name="ladujContext">Parametr pozostawiony dla zgodności (nie jest wykorzystywany)</param>
        /// <param name="trzymajPolaczenie">Parametr pozostawiony dla zgodności (nie jest wykorzystywany)</param>
        /// <returns></returns>
        public Boolean PolaczZBazaSubiekta(String _serwer, String _baza, Boolean _auth, String _user, String _haslo, String _app, out String err, Boolean ladujContext = true, Boolean trzymajPolaczenie = false)
        {
            //Połącz z serwerem SQL
            try
            {
                // Builds MSSQL from separate server, database, authentication flag, login,
                // password and application name; a failed test or exception returns false with err
                // filled, and success returns true with err empty.
                BazaSQL = new MSSQL(false, _serwer, _baza, _auth, _user, _haslo, _app);
                if (!BazaSQL.TestPolaczenia()) { err = "Błąd łączenia z bazą danych"; return false; }
            }
            catch (Exception sex) { err = sex.Message; return false; }

            err = "";
            return true;
        }

        ///<summary>
        ///parametr dla towaru odczytany
        ///</summary>
        private ITowarParametrERP tp;
        /// <summary>
        /// Loads the product parameter on first read through TowarParametry.PobierzParametr with
        /// argument 1, ignoring the error text; if that leaves tp null, each later read repeats the
        /// call, and a non-null result is kept for the life of this instance.
        /// </summary>
        public ITowarParametrERP TowarParametr
        {
            get
            {
                if (tp == null)
                {
                    String sError;
                    TowarParametry.PobierzParametr(out tp, out sError, 1);
                }
                return tp;
            }
        }

        /// <summary>Sprawdza czy licencja ustalonego rodzaju "Sfera" pozwala na korzystanie z programu okna programu</summary>
        /// <param name="rodzajProgramu"></param>
        /// <returns>Zawsze true</returns>
        public Boolean CzyJestLicencjaSferyProgramu(RodzajProgramuGT rodzajProgramu)
        {
            // Returns true for every rodzajProgramu value without reading any licence data.
            try
            {
                return true;
            }
            catch { return false; }
        }

        /// <summary>Sprawdza czy licencja na zakupiony plus modułów lub plus do Sfery</summary>
        /// <param name="plusGT"></param>
        /// <returns>Zawsze true</returns>
        public Boolean CzyLicencjaNaPlusProgramu(PlusDlaGT plusGT)
        {
            // Returns true for every plusGT value without reading any licence data.
            try
            {
                return true;
            }
            catch { return false; }
        }

        ///<summary>
        ///Pobierz ceneTowaru
        ///</summary>
        public Boolean PobierzCeneTowaru(Int32 id_towaru, out Decimal cena)
        {
            // Reports success with cena set to 0 for any id_towaru; no query is made.
            cena = 0;
            return true;
        }

        /// <summary>
        /// Returns a new table named Result with no columns or rows, without using id_towaru.
        /// </summary>
        private DataTable OstatniaCenaZakupu(Int32 id_towaru)
        {
            return new DataTable("Result");
        }

        /// <summary>
        /// Same result as OstatniaCenaZakupu: a new empty table named Result, with id_towaru not
        /// used.
        /// </summary>
        private DataTable CenaZOstatniejDostawy(Int32 id_towaru)
        {
            return new DataTable("Result");
        }

        /// <summary>Paruje dokumenty</summary>
        /// <param name="id_dokGlowny">Dokument wiodący</param>
        /// <param name="id_dokDrugi">Dokument parowany z wiodącym</param>
        ///<returns></returns>
        public Boolean DoParujDokument(Int32 id_dokGlowny, Int32 id_dokDrugi)
        {
            // Returns true for any pair of ids without writing anything to the database.
            return true;
        }

        /// <summary>
        /// Paruje dokumenty
        /// </summary>
        /// <param name="id_Dok1"></param>
        /// <param name="dok1NrPelny">Dok1 - Piewszy generowany ma 1-szy nr pełny</param>
        /// <param name="id_Dok2"></param>
        /// <param name="dok2NrPelny">Dok2 - sparowany z wcześniej wystawionym dokumentem</param>
        ///<returns></returns>
        public Boolean ParujDokumenty(Int32 id_Dok1, String dok1NrPelny, Int32 id_Dok2, String dok2NrPelny)
        {
            // Returns true for any ids and numbers passed, with no database call.
            return true;
        }

        /// <summary>Paruje podany identyfikator dokumentu jednego z drugim (np. korekta do faktury)</summary>
        /// <param name="id_Dok1">Dokument, do którego parujemy</param>
        /// <param name="id_Dok2">Dokument parowany do wiodącego (np. korekta do faktury)</param>
        /// <param name="dok2NrPelny">Numer pełny drugiego dokumentu</param>
        ///<returns></returns>
        public Boolean Powiaz1Do2Dokument(Int32 id_Dok1, Int32 id_Dok2, String dok2NrPelny)
        {
            // Returns true for any ids and number passed, with no database call.
            return true;
        }

        ///<summary>
        ///Adres podmiotu
        ///</summary>
        private IAdresERP podmiotAdres;
        /// <summary>
        /// Reads the company's own address on first access: the first address of type Podmiot
        /// returned by Adresy.PobierzAdresy_WgTyp is cached, and if the call fails or returns an
        /// empty array the property yields null and the next read queries again.
        /// </summary>
        public IAdresERP PodmiotAdres
        {
            get
            {
                if (podmiotAdres == null)
                {
                    String err;
                    IAdresERP[] adresy;
                    // The order of the && matters: adresy is only counted after the call reports
                    // success, so a failed call does not lead to counting an array that may not
                    // have been filled.
                    if (Adresy.PobierzAdresy_WgTyp(out adresy, out err, TypAdresuERP.Podmiot) && adresy.Count() > 0)
                        podmiotAdres = adresy[0];
                }
                return podmiotAdres;
            }
        }

        /// <summary>Wczytuje parametry połączeniowe z pliku APE - należącego do okna głównego aplikacji Operatora</summary>
        public Boolean WczytajZPliku(out String serwer, out Boolean auth, out String baza, out String bazaUser, out String bazaHaslo, out String operatorUser, out String operatorHaslo, Int32 produkt1Su2Ra3Re4Gr5mGr6Ge)
        {
            // Jeeżli nie udalo sue wczytać
            serwer = "";
            baza = "";
            bazaUser = "";
            bazaHaslo = "";
            operatorUser = "";
            operatorHaslo = "";
            auth = false;
            // Returns false after clearing every out string to empty and auth to false, for any
            // produkt1Su2Ra3Re4Gr5mGr6Ge value; nothing is read from disk.
            return false;
        }

        #endregion interface

        /// <summary>
        /// Static counterpart of WczytajZPliku with the same result of empty strings, auth false
        /// and a false return, callable without an instance.
        /// </summary>
        public static Boolean WczytajZPliku2(out String serwer, out Boolean auth, out String baza, out String bazaUser, out String bazaHaslo, out String operatorUser, out String operatorHaslo, Int32 produkt1Su2Ra3Re4Gr5mGr6Ge)
        {
            // Jeeżli nie udalo sue wczytać
            serwer = "";
            baza = "";
            bazaUser = "";
            bazaHaslo = "";
            operatorUser = "";
            operatorHaslo = "";
            auth = false;
            return false;
        }


        #region ProgramowoWyliczane

        /// <summary>
        /// Local time of the last successful server-clock read; it starts as DateTime.MinValue,
        /// which makes CzasSerwera sync on its first call.
        /// </summary>
        private DateTime ostatnia_sychronizacja;
        /// <summary>
        /// Server time minus local time at the last sync, plus the ping allowance; added to
        /// DateTime.Now by every CzasSerwera return and zero until the first successful sync.
        /// </summary>
        private TimeSpan roznica_czasu;

        /// <summary>Zwraca obiekt buffora ERP odpowiedzialny za obsługę styku między programem a ERP</summary>
        public IBufforERP NowyBuffor(IBazaERP _baza)
        {
            // Creates the buffer for the database passed in, which need not be this instance; each
            // call returns a new object.
            return new _BufforNX(_baza);
        }

        /// <summary>Zwraca ciąg konektora MSSQL</summary>
        /// <param name="innaBaza">Opcjonalnie inna baza na tym serwerze (tylko nazwa)</param>
        public String PobierzConnectionStringMSSQL(String innaBaza = null)
        {
            // Passes innaBaza through unchanged with a fixed second argument of 10; BazaSQL must
            // have been set by a PolaczZBazaSubiekta overload first, otherwise this line throws
            // NullReferenceException.
            return BazaSQL.PobierzConnectionStringMSSQL(innaBaza, 10);
        }

        #endregion ProgramowoWyliczane
    }
}

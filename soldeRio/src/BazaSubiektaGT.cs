/*
 * Implements the ERP database facade over an SQL Server connection. The constructor builds one
 * manager per data area, each given this instance, and callers reach data through those managers
 * or the helper methods here. All queries here go through BazaSQL, which is null until a
 * PolaczZBazaSubiekta overload runs. RodzajERP, CzasSerwera, the price lookups and the lazy
 * TowarParametr and PodmiotAdres therefore need a connection first. Several results are kept on
 * the instance after their first success: the detected database kind, the parameter record, the
 * company address and the clock offset to the server. The licence checks answer false whenever no
 * context was loaded.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using adBaza;
using tordeTo;
using tordeTo.Encje;
using adWspolne;

namespace soldeRio
{
    /// <summary>
    /// Implementacja IBazaERP na bazie danych Subiekta GT / Navireo. Konstruktor tworzy wszystkie
    /// managery; jedna z metod PolaczZBazaSubiekta ustawia BazaSQL (i, gdy ladujContext, kontekst
    /// licencji AppGTContext) zanim użyte zostaną metody odpytujące bazę.
    /// </summary>
    public class BazaSubiektaGT : IBazaERP
    {
        /// <summary>
        /// Cached result of RodzajERP. It starts as Nieznana, and while it stays Nieznana every
        /// read of RodzajERP queries the database again.
        /// </summary>
        private RodzajBazyERP rodzajERP = RodzajBazyERP.Nieznana;

        /// <summary>Kontekst licencji programów GT, ładowany przy połączeniu gdy ladujContext</summary>
        private AppGTContext appContext;

        #region interface

        #region Managery

        /// <summary>
        /// Every manager below is assigned in the constructor. The private setters let no other
        /// class replace one afterwards.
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
            get
            {
                // Detection runs only while the cached value is Nieznana. Once a kind is found it
                // is never re-queried for the life of this instance, even if BazaSQL later points
                // at another database.
                if (rodzajERP == RodzajBazyERP.Nieznana)
                    try
                    {
                        // With every argument left as default, fn_listextendedproperty lists the
                        // database-level extended properties. Only the two marker names are kept,
                        // and the second query returns the current database name.
                        using (DataTable rodzaj_bazy = BazaSQL.Zapytanie(@"SELECT name, value
                                                FROM fn_listextendedproperty(default, default, default, default, default, default, default)
                                                WHERE name = 'inspdm' OR name = 'inspdmQuattro'"))
                        using (DataTable baza_name = BazaSQL.Zapytanie(@"SELECT DB_NAME() AS Baza"))
                        {
                            // A marker counts only when its value text is exactly "true". If both
                            // markers are true, the row read later overwrites the earlier one, so
                            // the result follows the row order SQL Server returns.
                            if (rodzaj_bazy != null)
                                foreach (DataRow r in rodzaj_bazy.Rows)
                                    if (r["value"].ToString() == "true")
                                    {
                                        if (r["name"].ToString() == "inspdm") rodzajERP = RodzajBazyERP.SubiektGT;
                                        if (r["name"].ToString() == "inspdmQuattro") rodzajERP = RodzajBazyERP.SubiektQuattro;
                                    }

                            // The database name is used only when no marker was set. For example,
                            // a database named Nexo_Firma with no markers becomes SubiektNexo,
                            // while a GT marker set to true takes precedence over the name.
                            if (rodzajERP == RodzajBazyERP.Nieznana && baza_name != null && baza_name.Rows.Count == 1 && baza_name.Rows[0]["Baza"].ToString().StartsWith("Nexo_")) rodzajERP = RodzajBazyERP.SubiektNexo;
                        }
                    }
                    catch
                    {
                        // Any exception, including the NullReferenceException from a null BazaSQL
                        // before connecting, returns the value found so far. That is usually
                        // Nieznana, so the next read tries again.
                        return rodzajERP;
                    }
                return rodzajERP;
            }
        }

        /// <summary>Grupa metod obsługi bazy MSSQL Subiekta (wraz z konektorem)</summary>
        public MSSQL BazaSQL { get; private set; }

        /// <summary>
        /// Creates every manager up front, each handed this instance, so the manager properties are
        /// filled before any connection exists. Connecting later only sets BazaSQL and does not
        /// recreate them.
        /// </summary>
        public BazaSubiektaGT()
        {
            Absencje = new Managery.AbsencjeGTMgr(this);
            AdresyDostawy_Kontrahenta = new Managery.AdresyDostawy_KontrahentGTMgr(this);
            AdresyEmail = new Managery.AdresyEmailGTMgr(this);
            Adresy = new Managery.AdresyGTMgr(this);
            AdresyHistoria = new Managery.AdresyHistoriaGTMgr(this);
            Cechy_Kontrahenta = new Managery.Cechy_KontrahentaGTMgr(this);
            Cechy_Pracownika = new Managery.Cechy_PracownikaGTMgr(this);
            Cechy_Towar = new Managery.Cechy_TowarGTMgr(this);
            CechyKontrahenta = new Managery.CechyKontrahentaGTMgr(this);
            CechyPracownika = new Managery.CechyPracownikaGTMgr(this);
            CechyTowaru = new Managery.CechyTowaruGTMgr(this);
            CrmTransakcjaNieudana = new Managery.CrmTransakcjaNieudanaGTMgr(this);
            DokMagRuchy = new Managery.DokMagRuchGTMgr(this);
            DokumentyDefiniowalne = new Managery.DokumentyDefiniowalneGTMgr(this);
            Dokumenty = new Managery.DokumentyGTMgr(this);
            EcpGodziny = new Managery.EcpGodzinyGTMgr(this);
            EcpZapisy = new Managery.EcpZapisyGTMgr(this);
            Etapy = new Managery.EtapyGTMgr(this);
            Flagi = new Managery.FlagiGTMgr(this);
            FlagiWlasne = new Managery.FlagiWlasneGTMgr(this);
            Gminy = new Managery.GminyGTMgr(this);
            GrupyKontrahentow = new Managery.GrupyKontrahentowGTMgr(this);
            GrupyPracownikow = new Managery.GrupyPracownikowGTMgr(this);
            GrupyTowarow = new Managery.GrupyTowarowGTMgr(this);
            InsBlokady = new Managery.InsBlokadaGTMgr(this);
            JednostkiMiary = new Managery.JednostkiMiaryGTMgr(this);
            KalendarzCykle = new Managery.KalendarzCykleGTMgr(this);
            KalendarzDni = new Managery.KalendarzDniGTMgr(this);
            Kalendarze = new Managery.KalendarzeGTMgr(this);
            KalendarzGodziny = new Managery.KalendarzGodzinyGTMgr(this);
            KalendarzWyjatkiGodzin = new Managery.KalendarzWyjatkiGodzinGTMgr(this);
            KalendarzWyjatki = new Managery.KalendarzWyjatkiGTMgr(this);
            KartotekaPozycje = new Managery.KartotekaPozycjeGTMgr(this);
            Kasy = new Managery.KasaGTMgr(this);
            Kategorie = new Managery.KategorieGTMgr(this);
            KategorieDokumentow = new Managery.KategorieDokumentowGTMgr(this);
            KategorieZestawien = new Managery.KategorieZestawienGTMgr(this);
            KodyKreskowe = new Managery.KodyKreskoweGTMgr(this);
            Kontrahenci = new Managery.KontrahenciGTMgr(this);
            Magazyny = new Managery.MagazynyGTMgr(this);
            OpisyAbsencji = new Managery.OpisyAbsencjiGTMgr(this);
            Panstwa = new Managery.PanstwaGTMgr(this);
            Partie = new Managery.PartieGTMgr(this);
            PolaWlasneRozszerzone = new Managery.PolaWlasneRozszerzoneGTMgr(this);
            PowodyRozwiazania = new Managery.PowodyRozwiazaniaGTMgr(this);
            PoziomyCen = new Managery.PoziomyCenGTMgr(this);
            PozycjeDokumentu = new Managery.PozycjeDokumentuGTMgr(this);
            Pracownicy = new Managery.PracownicyGTMgr(this);
            PrzyczynyKorekty = new Managery.PrzyczynyKorektyGTMgr(this);
            RachunkiBankowe = new Managery.RachunekBankowyGTMgr(this);
            Scenariusze = new Managery.ScenariuszeGTMgr(this);
            Sesje = new Managery.SesjeGTMgr(this);
            Skladniki = new Managery.SkladnikiGTMgr(this);
            SlownikiWlasne = new Managery.SlownikiWlasneGTMgr(this);
            StanyMagazynowe = new Managery.StanyMagazynoweGTMgr(this);
            StanyMagazynoweKoduDostawy = new Managery.StanyMagazynoweKoduDostawyGTMgr(this);
            TowarCena = new Managery.TowarCenaGTMgr(this);
            TowarParametry = new Managery.TowarParametrGTMgr(this);
            Towary = new Managery.TowaryGTMgr(this);
            Transakcje = new Managery.TransakcjeGTMgr(this);
            Umowa_Kalendarze = new Managery.Umowa_KalendarzeGTMgr(this);
            UmowaWyjatkiCzasowPracyOkres = new Managery.UmowaWyjatkiCzasowPracyOkresGTMgr(this);
            UmowaWyjatkiCzasuPracy = new Managery.UmowaWyjatkiCzasowPracyGTMgr(this);
            Umowy = new Managery.UmowyGTMgr(this);
            Uprawnienia = new Managery.UprawnieniaGTMgr(this);
            Urlopy = new Managery.UrlopyGTMgr(this);
            Uzytkownicy = new Managery.UzytkownicyGTMgr(this);
            Uzytkownik_Uprawnienia = new Managery.Uzytkownik_UprawnieniaGTMgr(this);
            Uzytkownik_UprawnieniaMagazynu = new Managery.Uzytkownik_UprawnienieMagazynuGTMgr(this);
            Uzytkownik_Zestawienia = new Managery.Uzytkownik_ZestawieniaGTMgr(this);
            UzytkownikMagazynyDomyslne = new Managery.UzytkownikMagazynyDomyslneGTMgr(this);
            Vaty = new Managery.VatyGTMgr(this);
            VatyDokumentu = new Managery.VatyDokumentuGTMgr(this);
            Waluty = new Managery.WalutyGTMgr(this);
            Wojewodztwa = new Managery.WojewodztwaGTMgr(this);
            Zestawienia = new Managery.ZestawieniaGTMgr(this);
            Zlecenia = new Managery.ZleceniaGTMgr(this);
        }

        /// <summary>Zwraca czas serwera danych używany do auto-znakowania m.in. transakcji</summary>
        /// <param name="wymus">Wymuś ponowne ustawienie znacznika czasowego (maks. 1x/min.)</param>
        public DateTime CzasSerwera(bool wymus = false)
        {
            // The offset to the server clock is refreshed at most once per 60 seconds unless wymus
            // is true; in between, the stored offset is added to the local clock. Before the first
            // sync ostatnia_sychronizacja holds DateTime.MinValue, so the first call always
            // refreshes.
            if ((DateTime.Now - ostatnia_sychronizacja).TotalSeconds > 60 || wymus)
                try
                {
                    // Four sequential pings give the average round trip. When a ping returns no
                    // table, 20 ms is assumed instead.
                    Double? pio = PingDoBazy(4); if (!pio.HasValue) pio = 20;

                    using (DataTable result = BazaSQL.Zapytanie("SELECT GETDATE() AS DataNow"))
                        if (result != null && result.Rows.Count == 1)
                        {
                            // Połowa czasu odpowiedzi przypada na drogę powrotną
                            DateTime sczas = result.Rows[0]["DataNow"].NaDate().AddMilliseconds(pio.Value / 2);
                            // Example: the server returns 12:00:00.000 and pings average 20 ms, so
                            // sczas is 12:00:00.010. If the local clock then reads 12:00:00.500,
                            // the offset is -490 ms, and later calls return local time minus 490
                            // ms.
                            roznica_czasu = sczas - DateTime.Now;
                            ostatnia_sychronizacja = DateTime.Now;
                        }
                }
                catch (Exception) { }

            // On an exception, or when the query does not give exactly one row, the previous
            // offset stays. That offset is zero before the first success, so the local clock is
            // returned. The sync time is not advanced either, so the next call retries.
            return DateTime.Now + roznica_czasu;
        }

        /// <summary>Zwraca średni czas odpowiedzi serwera MSSQL w milisekundach lub null gdy serwer nie odpowiada</summary>
        /// <param name="echoNum">ile testować pingów</param>
        private Double? PingDoBazy(int echoNum)
        {
            // One stopwatch times echoNum sequential SELECT 1 queries, and the total is divided by
            // the count. For example, four queries taking 40 ms together give 10. A null table
            // from any query returns null at once, without the remaining pings.
            var stoper = System.Diagnostics.Stopwatch.StartNew();
            for (int i = 0; i < echoNum; i++)
                using (DataTable dt = BazaSQL.Zapytanie("SELECT 1 AS Ping"))
                    if (dt == null) return null;
            return stoper.Elapsed.TotalMilliseconds / echoNum;
        }

        /// <summary>Podłącza do bazy "Subiekta GT" lub innego pochodnego</summary>
        /// <param name="sqlConnection">Zestaw połączeniowy z bazą MS SQL Subiekta</param>
        /// <param name="err">Komunikat o ewentualnych błędach połączenia</param>
        /// <param name="ladujContext">true jeśli ładować kontekst licencji programów GT</param>
        /// <param name="trzymajPolaczenie">true jeśli długotrwale trzymać otwarte połączenie z Subiektem, w przeciwnym raize połączenie czyszczone co każde zapytanie</param>
        public Boolean PolaczZBazaSubiekta(SqlConnection sqlConnection, out String err, Boolean ladujContext = true, Boolean trzymajPolaczenie = false)
        {
            try
            {
                // BazaSQL is replaced before the test, so after a failed test this instance still
                // uses the new, untested connection. Only this overload passes trzymajPolaczenie
                // on, and it tests with TestPolaczeniaConnection rather than TestPolaczenia.
                BazaSQL = new MSSQL(sqlConnection, trzymajPolaczenie);
                if (!BazaSQL.TestPolaczeniaConnection()) { err = "Błąd łączenia z bazą danych"; return false; }
                // The licence context is loaded only after the test passes. An exception while
                // loading it is caught below and reported through err with a false result, though
                // BazaSQL stays set to the new connection.
                if (ladujContext) ZaladujKontekst();
            }
            catch (Exception sex) { err = sex.Message; return false; }

            err = "";
            return true;
        }

        /// <summary>Podłącza do bazy "Subiekta GT" lub innego pochodnego</summary>
        /// <param name="connectionString">Informcje o połączeniu MSSQL</param>
        /// <param name="err">Komunikat o ewentualnych błędach połączenia</param>
        /// <param name="ladujContext">true jeśli ładować kontekst licencji programów GT</param>
        /// <param name="trzymajPolaczenie">Parametr pozostawiony dla zgodności (nie jest wykorzystywany)</param>
        public Boolean PolaczZBazaSubiekta(String connectionString, out String err, Boolean ladujContext = true, Boolean trzymajPolaczenie = false)
        {
            try
            {
                // Same sequence as the SqlConnection overload, except MSSQL builds its own
                // connection from the string. err is always assigned: the message or fixed text on
                // failure, an empty string on success.
                BazaSQL = new MSSQL(connectionString);
                if (!BazaSQL.TestPolaczenia()) { err = "Błąd łączenia z bazą danych"; return false; }
                if (ladujContext) ZaladujKontekst();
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
        /// <param name="ladujContext">true jeśli ładować kontekst licencji programów GT</param>
        /// <param name="trzymajPolaczenie">Parametr pozostawiony dla zgodności (nie jest wykorzystywany)</param>
        public Boolean PolaczZBazaSubiekta(String _serwer, String _baza, Boolean _auth, String _user, String _haslo, String _app, out String err, Boolean ladujContext = true, Boolean trzymajPolaczenie = false)
        {
            try
            {
                // Server, database, authentication flag, user, password and application name are
                // passed to MSSQL in that order after the leading false. The test and context
                // loading then follow the same order as the other overloads.
                BazaSQL = new MSSQL(false, _serwer, _baza, _auth, _user, _haslo, _app);
                if (!BazaSQL.TestPolaczenia()) { err = "Błąd łączenia z bazą danych"; return false; }
                if (ladujContext) ZaladujKontekst();
            }
            catch (Exception sex) { err = sex.Message; return false; }

            err = "";
            return true;
        }

        /// <summary>Ładuje kontekst licencji programów GT dla podłączonej bazy</summary>
        private void ZaladujKontekst()
        {
            // Builds the licence context from a connection string for the current database, with
            // null for another database and 10 as the second argument, the same 10 the public
            // PobierzConnectionStringMSSQL passes. A later connect with ladujContext false keeps
            // the previous context in place.
            appContext = new AppGTContext(new SqlConnectionStringBuilder(BazaSQL.PobierzConnectionStringMSSQL(null, 10)));
        }

        ///<summary>
        ///parametr dla towaru odczytany
        ///</summary>
        private ITowarParametrERP tp;
        public ITowarParametrERP TowarParametr
        {
            get
            {
                // The first record from TowarParametry is cached. When the lookup fails or returns
                // an empty array, tp stays null and every later read queries again.
                if (tp == null)
                {
                    String sError;
                    ITowarParametrERP[] parametry;
                    if (TowarParametry.PobierzParametry(out parametry, out sError) && parametry.Length > 0)
                        tp = parametry[0];
                }
                return tp;
            }
        }

        /// <summary>Sprawdza czy licencja ustalonego rodzaju "Sfera" pozwala na korzystanie z programu okna programu</summary>
        /// <returns>false gdy kontekst licencji nie został załadowany</returns>
        public Boolean CzyJestLicencjaSferyProgramu(RodzajProgramuGT rodzajProgramu)
        {
            try
            {
                // The null check comes first, so without a loaded context no call is made. Any
                // exception raised by the context also yields false.
                return appContext != null && appContext.CzyLicencjaSferyProgramu(rodzajProgramu);
            }
            catch { return false; }
        }

        /// <summary>Sprawdza czy licencja na zakupiony plus modułów lub plus do Sfery</summary>
        /// <returns>false gdy kontekst licencji nie został załadowany</returns>
        public Boolean CzyLicencjaNaPlusProgramu(PlusDlaGT plusGT)
        {
            try
            {
                // Works like CzyJestLicencjaSferyProgramu: false when no context is loaded or when
                // the check throws.
                return appContext != null && appContext.CzyLicencjaNaPlusProgramu(plusGT);
            }
            catch { return false; }
        }

        ///<summary>
        ///Pobierz cenę towaru: ostatnia cena zakupu, a gdy jej brak - cena z ostatniej dostawy
        ///</summary>
        public Boolean PobierzCeneTowaru(Int32 id_towaru, out Decimal cena)
        {
            // cena is 0 on every false return. The purchase query is tried first, and the delivery
            // query only when the first returns no rows. The first row's Cena column is used. Any
            // exception, for example before connecting, gives false.
            cena = 0;
            try
            {
                using (DataTable ocz = OstatniaCenaZakupu(id_towaru))
                {
                    if (ocz != null && ocz.Rows.Count > 0) { cena = ocz.Rows[0]["Cena"].NaDecimal(); return true; }
                }
                using (DataTable ocd = CenaZOstatniejDostawy(id_towaru))
                {
                    if (ocd != null && ocd.Rows.Count > 0) { cena = ocd.Rows[0]["Cena"].NaDecimal(); return true; }
                }
                return false;
            }
            catch { return false; }
        }

        /// <summary>Cena pierwszego ruchu serii z ostatniego dokumentu zakupu towaru</summary>
        private DataTable OstatniaCenaZakupu(Int32 id_towaru)
        {
            // Rows are the series-opening moves of the item, where mr_Id equals mr_SeriaId. Each
            // is joined to its value view, its position and the document that position belongs to:
            // the commercial one when present, otherwise the warehouse one. The inner join to dd
            // on ob_DokHanId drops positions without a commercial document and keeps only the
            // listed dd types. A missing price counts as 0. For d.dok_Typ 3 the price goes through
            // dbo.fnInsMulDiv with 100.0, 100 plus the position's VAT rate, and 2. TOP 1 with
            // descending move date, then ids, picks the newest move.
            return BazaSQL.Zapytanie(@"
                SELECT TOP 1 
                d.dok_Id,
                CASE WHEN d.dok_Typ=3 THEN 
                dbo.fnInsMulDiv( ISNULL(b.mw_Cena,0), 100.0, ( p.ob_VatProc + 100.0 ), 2 )
                ELSE 
                ISNULL(b.mw_Cena,0) 
                END AS Cena
                FROM dok_MagRuch a WITH (NOLOCK) 
                JOIN vwDokMagWart b WITH (NOLOCK) ON a.mr_SeriaId = b.mw_SeriaId 
                JOIN dok_Pozycja p WITH (NOLOCK) ON a.mr_PozId = p.ob_Id
                JOIN dok__Dokument d WITH (NOLOCK) ON ISNULL(p.ob_DokHanId,p.ob_DokMagId) = d.dok_Id 
                JOIN dok__Dokument dd ON dd.dok_Id = p.ob_DokHanId
                WHERE a.mr_Id = a.mr_SeriaId AND a.mr_TowId = @towar
                AND dd.dok_Typ IN (1, 2, 3, 4, 5, 6, 14, 21, 62)
                ORDER BY mr_Data DESC, mr_Id DESC, mw_Data DESC, mw_PozId DESC"
                , new SqlParameter[] { new SqlParameter("@towar", id_towaru) });
        }

        /// <summary>Cena pierwszego ruchu serii z ostatniej dostawy towaru</summary>
        private DataTable CenaZOstatniejDostawy(Int32 id_towaru)
        {
            // Uses the same selection, VAT handling and ordering as OstatniaCenaZakupu, but
            // without the dd join and type filter, so warehouse-only positions count too. The
            // column order differs, which does not matter because the caller reads Cena by name.
            return BazaSQL.Zapytanie(@"
                SELECT TOP 1 
                CASE WHEN d.dok_Typ=3 THEN 
                dbo.fnInsMulDiv( ISNULL(b.mw_Cena,0), 100.0, ( p.ob_VatProc + 100.0 ), 2 )
                ELSE 
                ISNULL(b.mw_Cena,0)
                END AS Cena,
                d.dok_Id
                FROM dok_MagRuch a WITH (NOLOCK) 
                JOIN vwDokMagWart b WITH (NOLOCK) ON a.mr_SeriaId = b.mw_SeriaId 
                JOIN dok_Pozycja p WITH (NOLOCK) ON a.mr_PozId = p.ob_Id
                JOIN dok__Dokument d WITH (NOLOCK) ON ISNULL(p.ob_DokHanId,p.ob_DokMagId) = d.dok_Id 
                WHERE a.mr_Id = a.mr_SeriaId AND a.mr_TowId = @towar
                ORDER BY mr_Data DESC, mr_Id DESC, mw_Data DESC, mw_PozId DESC"
                , new SqlParameter[] { new SqlParameter("@towar", id_towaru) });
        }

        /// <summary>Paruje dokumenty</summary>
        /// <param name="id_dokGlowny">Dokument wiodący</param>
        /// <param name="id_dokDrugi">Dokument parowany z wiodącym</param>
        public Boolean DoParujDokument(Int32 id_dokGlowny, Int32 id_dokDrugi)
        {
            // Both documents are loaded only to obtain their full numbers. If either lookup fails
            // or returns null, nothing is linked and false is returned.
            IDokumentERP glowny, drugi;
            String err;
            if (!Dokumenty.PobierzDokument(out glowny, out err, id_dokGlowny) || glowny == null) return false;
            if (!Dokumenty.PobierzDokument(out drugi, out err, id_dokDrugi) || drugi == null) return false;
            return ParujDokumenty(id_dokGlowny, glowny.NrPelny, id_dokDrugi, drugi.NrPelny);
        }

        /// <summary>
        /// Paruje dokumenty
        /// </summary>
        /// <param name="id_Dok1"></param>
        /// <param name="dok1NrPelny">Dok1 - Piewszy generowany ma 1-szy nr pełny</param>
        /// <param name="id_Dok2"></param>
        /// <param name="dok2NrPelny">Dok2 - sparowany z wcześniej wystawionym dokumentem</param>
        public Boolean ParujDokumenty(Int32 id_Dok1, String dok1NrPelny, Int32 id_Dok2, String dok2NrPelny)
        {
            // Links in both directions: document 1 gets a link to 2 carrying 2's full number, then
            // 2 gets a link to 1 carrying 1's number. The && short-circuits, so a failed first
            // link skips the second, and no undo of the first link is attempted here when the
            // second fails.
            return Dokumenty.PowiazDokument(id_Dok1, id_Dok2, dok2NrPelny) && Dokumenty.PowiazDokument(id_Dok2, id_Dok1, dok1NrPelny);
        }

        /// <summary>Paruje podany identyfikator dokumentu jednego z drugim (np. korekta do faktury)</summary>
        /// <param name="id_Dok1">Dokument, do którego parujemy</param>
        /// <param name="id_Dok2">Dokument parowany do wiodącego (np. korekta do faktury)</param>
        /// <param name="dok2NrPelny">Numer pełny drugiego dokumentu</param>
        public Boolean Powiaz1Do2Dokument(Int32 id_Dok1, Int32 id_Dok2, String dok2NrPelny)
        {
            // Unlike ParujDokumenty, only the link from id_Dok1 to id_Dok2 is made, so id_Dok2
            // gets no link back.
            return Dokumenty.PowiazDokument(id_Dok1, id_Dok2, dok2NrPelny);
        }

        ///<summary>
        ///Adres podmiotu
        ///</summary>
        private IAdresERP podmiotAdres;
        public IAdresERP PodmiotAdres
        {
            get
            {
                // The first address of type Podmiot is cached after a non-empty result. A failed
                // or empty lookup leaves it null, so the next read tries again.
                if (podmiotAdres == null)
                {
                    String err;
                    IAdresERP[] adresy;
                    if (Adresy.PobierzAdresy_WgTyp(out adresy, out err, TypAdresuERP.Podmiot) && adresy.Count() > 0)
                        podmiotAdres = adresy[0];
                }
                return podmiotAdres;
            }
        }

        /// <summary>Wczytuje parametry połączeniowe z pliku APE - należącego do okna głównego aplikacji Operatora</summary>
        /// <returns>false: plik APE nie jest tu dostępny, wartości wyjściowe są puste</returns>
        public Boolean WczytajZPliku(out String serwer, out Boolean auth, out String baza, out String bazaUser, out String bazaHaslo, out String operatorUser, out String operatorHaslo, Int32 produkt1Su2Ra3Re4Gr5mGr6Ge)
        {
            // The product number takes no part in the result. Every call gives the same empty
            // outputs and false, whatever arguments are passed.
            serwer = "";
            baza = "";
            bazaUser = "";
            bazaHaslo = "";
            operatorUser = "";
            operatorHaslo = "";
            auth = false;
            return false;
        }

        #endregion interface

        #region ProgramowoWyliczane

        /// <summary>
        /// Time of the last successful clock sync and the offset found then. Both start at their
        /// defaults, DateTime.MinValue and zero, which forces a sync on the first CzasSerwera call.
        /// </summary>
        private DateTime ostatnia_sychronizacja;
        private TimeSpan roznica_czasu;

        /// <summary>Zwraca obiekt buffora ERP odpowiedzialny za obsługę styku między programem a ERP</summary>
        public IBufforERP NowyBuffor(IBazaERP _baza)
        {
            // The buffer is built on the argument rather than on this instance, so a caller may
            // pass a different IBazaERP.
            return new _BufforGT(_baza);
        }

        /// <summary>Zwraca ciąg konektora MSSQL</summary>
        /// <param name="innaBaza">Opcjonalnie inna baza na tym serwerze (tylko nazwa)</param>
        public String PobierzConnectionStringMSSQL(String innaBaza = null)
        {
            // Requires a prior PolaczZBazaSubiekta call, since BazaSQL is null until then. Passing
            // null for innaBaza keeps the connected database, and 10 is the same second argument
            // ZaladujKontekst uses.
            return BazaSQL.PobierzConnectionStringMSSQL(innaBaza, 10);
        }

        #endregion ProgramowoWyliczane
    }
}

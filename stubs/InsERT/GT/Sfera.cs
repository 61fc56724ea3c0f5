// Stand-in for the Subiekt GT / Navireo Sfera COM API (namespace InsERT), not the host itself:
// starting a session (GT.Uruchom, Navireo.Zaloguj) against the GT database with the operator and
// password stored in pd_Uzytkownik, the session objects, the add-in (event) contracts that the
// Navireo add-in implements, the module with its lists that a host hands to an add-in, and the
// enums. The host's windows are not rebuilt: a call that would show one writes on the console what
// it would have shown.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace InsERT
{
    public enum AutentykacjaEnum { gtaAutentykacjaWindows = 0, gtaAutentykacjaSQL = 1, gtaAutentykacjaMieszana = 2 }
    public enum ProduktEnum { gtaProduktSubiekt = 1, gtaProduktRewizor = 2, gtaProduktGestor = 3, gtaProduktGratyfikant = 4, gtaProduktRachmistrz = 5, Subiekt = gtaProduktSubiekt, Rewizor = gtaProduktRewizor, Gestor = gtaProduktGestor, Gratyfikant = gtaProduktGratyfikant, Rachmistrz = gtaProduktRachmistrz }
    public enum StatusZdarzeniaEnum { zdStatusOperacjiOK = 0, zdStatusOperacjiAnuluj = 1 }
    public enum LicencjaStatusEnum { errNieWykryto = 0, errBrakLicencji = 1 }
    public enum NavireoObiektEnum { ogObiektNieznany = 0, nowo_TowaryIUslugi = 1 }
    public enum TypInformatoraEnum { tiTowar = 0, tiKontrahent = 1, tiDokument = 2 }
    public enum TypPrzyciskuEnum { tpZapisz = 0, tpAnuluj = 1 }
    public enum PlecEnum { gtaPlecKobieta = 0, gtaPlecMezczyzna = 1 }

    // ---- kontrakty dodatku (implementuje je dodatek, wywołuje je program-gospodarz) ----

    public interface KomponentInfo
    {
        Licencja Licencja { get; }
        string Nazwa { get; }
        NavireoObiektEnum Obiekt { get; }
        string Opis { get; }
        string ProducentAdres { get; }
        string ProducentEmail { get; }
        string ProducentFaks { get; }
        string ProducentNazwa { get; }
        string ProducentTelefon1 { get; }
        string ProducentTelefon2 { get; }
        string ProducentWWW { get; }
        string Wersja { get; }
    }

    public interface Zdarzenia
    {
        LicencjaStatusEnum Inicjuj(object pVal);
        object Operacje();
        void ZwolnijZasoby();
    }

    public interface NavireoZdarzenia : Zdarzenia
    {
        int CzasOczekiwania { get; }
        StatusZdarzeniaEnum PoUplywieCzasu();
        StatusZdarzeniaEnum PoWyswietleniuInterfejsu();
        StatusZdarzeniaEnum PoZalogowaniu();
        StatusZdarzeniaEnum PrzedWyswietleniemInterfejsu();
        StatusZdarzeniaEnum PrzedZamknieciem();
    }

    public interface InformatorZdarzenia : Zdarzenia
    {
        StatusZdarzeniaEnum PrzedWyswietleniemInformatora(TypInformatoraEnum eTyp, int lObiektId);
    }

    public interface ObiektZdarzenia : Zdarzenia
    {
        StatusZdarzeniaEnum NaTylkoDoOdczytu(bool bVal);
        StatusZdarzeniaEnum PoKliknieciuPrzycisku(TypPrzyciskuEnum eTyp);
        StatusZdarzeniaEnum PoPokazaniuInterfejsu();
        StatusZdarzeniaEnum PoUkryciuInterfejsu();
        StatusZdarzeniaEnum PoUsunieciuObiektu();
        StatusZdarzeniaEnum PoWczytaniuObiektu();
        StatusZdarzeniaEnum PoWycofaniuTransakcjiUsuniecia();
        StatusZdarzeniaEnum PoWycofaniuTransakcjiZapisu();
        StatusZdarzeniaEnum PoWykonaniuTransakcjiUsuniecia();
        StatusZdarzeniaEnum PoWykonaniuTransakcjiZapisu();
        StatusZdarzeniaEnum PoZainicjowaniuObiektu();
        StatusZdarzeniaEnum PoZaladowaniuInterfejsu();
        StatusZdarzeniaEnum PoZamknieciuInterfejsu();
        StatusZdarzeniaEnum PoZapisieObiektu();
        StatusZdarzeniaEnum PrzedOtwarciemInterfejsu();
        StatusZdarzeniaEnum PrzedOtwarciemTransakcjiUsuniecia();
        StatusZdarzeniaEnum PrzedOtwarciemTransakcjiZapisu();
        StatusZdarzeniaEnum PrzedWczytaniemObiektu(object vId);
        StatusZdarzeniaEnum PrzedWydrukowaniemObiektu();
        StatusZdarzeniaEnum PrzedWyswietleniemOknaWydruku();
    }

    /// <summary>Licencja dodatku: jej tekst.</summary>
    public class Licencja
    {
        public string TekstLicencji { get; set; }
    }

    // ---- sesja ----

    /// <summary>Sesja programu: baza, zalogowany operator, bieżący magazyn.</summary>
    internal sealed class SesjaGT
    {
        public BazaGT Baza;
        public int OperatorId;
        public string OperatorNazwa;
        public int MagazynId;
        public bool Zakonczona;

        public static SesjaGT Zaloguj(BazaGT baza, Func<DataRow, bool> operatorWarunek, string haslo)
        {
            var uzytkownicy = baza.Zapytanie("SELECT uz_Id, uz_Imie, uz_Nazwisko, uz_Haslo, uz_Status FROM pd_Uzytkownik");
            var op = uzytkownicy.Rows.Cast<DataRow>().FirstOrDefault(operatorWarunek);
            if (op == null) throw new UnauthorizedAccessException("Nieznany operator.");
            if ((op.Str("uz_Haslo") ?? "") != (haslo ?? "")) throw new UnauthorizedAccessException("Błędne hasło operatora.");
            var sesja = new SesjaGT { Baza = baza, OperatorId = op.Int("uz_Id"), OperatorNazwa = ((op.Str("uz_Nazwisko") ?? "") + " " + (op.Str("uz_Imie") ?? "")).Trim() };
            var mag = baza.Zapytanie("SELECT mag_Id, mag_Glowny FROM sl_Magazyn").Rows.Cast<DataRow>().OrderByDescending(r => r.Int("mag_Glowny")).FirstOrDefault();
            sesja.MagazynId = mag?.Int("mag_Id") ?? 0;
            return sesja;
        }

        public void Sprawdz()
        {
            if (Zakonczona) throw new InvalidOperationException("Sesja Sfery została zakończona.");
        }
    }

    /// <summary>Okno programu; widoczność jest tylko zapamiętywana (okna nie ma).</summary>
    public class Okno
    {
        public bool Widoczne { get; set; }
    }

    /// <summary>Obiekt główny Sfery GT: dane połączenia i operatora, uruchomienie produktu.</summary>
    public class GT
    {
        public string Serwer { get; set; }
        public string Baza { get; set; }
        public AutentykacjaEnum Autentykacja { get; set; }
        public string Uzytkownik { get; set; }
        public string UzytkownikHaslo { get; set; }
        public ProduktEnum Produkt { get; set; }
        public string Operator { get; set; }
        public string OperatorHaslo { get; set; }

        /// <summary>Loguje operatora (pd_Uzytkownik, po nazwisku i imieniu lub identyfikatorze) i zwraca obiekt produktu.</summary>
        public object Uruchom(int trybUruchomienia, int trybDzialania)
        {
            // trybUruchomienia and trybDzialania are ignored in this stub, unlike Sfera, where
            // they set how the product is started.
            var baza = BazaGT.Z(Serwer, Baza, Autentykacja == AutentykacjaEnum.gtaAutentykacjaWindows, Uzytkownik, UzytkownikHaslo);
            var op = (Operator ?? "").Trim();
            var sesja = SesjaGT.Zaloguj(baza, r => ((r.Str("uz_Nazwisko") ?? "") + " " + (r.Str("uz_Imie") ?? "")).Trim() == op || (r.Str("uz_Identyfikator") ?? "") == op, OperatorHaslo);
            if (Produkt == ProduktEnum.gtaProduktGratyfikant) return new Gratyfikant(sesja);
            return new Subiekt(sesja);
        }
    }

    /// <summary>Program wspólny dla Subiekta i Navireo.</summary>
    public interface _GTA
    {
        object Aplikacja { get; }
    }

    public interface _Subiekt
    {
        int MagazynId { get; set; }
    }

    public interface _Navireo
    {
        Baza Baza { get; }
        int MagazynId { get; set; }
        string OperatorNazwa { get; }
        string PodmiotNazwa { get; }
        TowaryManager TowaryManager { get; }
    }

    /// <summary>Wspólna część obiektu programu.</summary>
    public abstract class ProgramGT : _GTA
    {
        internal readonly SesjaGT Sesja;
        internal ProgramGT(SesjaGT sesja) { Sesja = sesja; }

        public object Aplikacja => this;
        public int MagazynId { get => Sesja.MagazynId; set => Sesja.MagazynId = value; }
        public int OperatorId => Sesja.OperatorId;
        public string OperatorNazwa => Sesja.OperatorNazwa;
        public int IdentyfikatorProcesu => System.Diagnostics.Process.GetCurrentProcess().Id;
        public Okno Okno { get; } = new Okno();
        public bool KontrolaUprawnien { get; set; } = true;
        public SuDokumentyManager SuDokumentyManager { get { Sesja.Sprawdz(); return new SuDokumentyManager(Sesja); } }
        public TowaryManager TowaryManager { get { Sesja.Sprawdz(); return new TowaryManager(Sesja); } }
        public PracownicyManager PracownicyManager { get { Sesja.Sprawdz(); return new PracownicyManager(Sesja); } }
        public UmowyOPraceManager UmowyOPraceManager { get { Sesja.Sprawdz(); return new UmowyOPraceManager(Sesja); } }

        public string PodmiotNazwa
        {
            get
            {
                var dt = Sesja.Baza.Zapytanie("SELECT adr_Nazwa FROM adr__Ewid WHERE adr_TypAdresu = 8");
                return dt.Rows.Count > 0 ? dt.Rows[0].Str("adr_Nazwa") : "";
            }
        }

        public Baza Baza => new Baza(Sesja);

        /// <summary>Zapisuje flagę własną obiektu (fl_Wartosc); pusta nazwa flagi zdejmuje flagę.</summary>
        public void UstawFlageWlasna(int typObiektu, int idObiektu, string flaga, object komentarz)
        {
            Sesja.Sprawdz();
            Sesja.Baza.Transakcja((c, t) =>
            {
                Sesja.Baza.Wykonaj(c, t, "DELETE FROM fl_Wartosc WHERE flw_TypObiektu = @t AND flw_IdObiektu = @o", BazaGT.P("@t", typObiektu), BazaGT.P("@o", idObiektu));
                if (string.IsNullOrEmpty(flaga)) return;
                var fl = Sesja.Baza.Zapytanie(c, t, "SELECT flg_Id, flg_IdGrupy FROM fl__Flagi WHERE flg_Text = @n", BazaGT.P("@n", flaga));
                if (fl.Rows.Count == 0) throw new ArgumentException("Nie ma flagi własnej " + flaga + ".");
                Sesja.Baza.Wstaw(c, t, "fl_Wartosc", new Dictionary<string, object>
                {
                    ["flw_IdGrupyFlag"] = fl.Rows[0].Int("flg_IdGrupy"), ["flw_IdFlagi"] = fl.Rows[0].Int("flg_Id"), ["flw_IdObiektu"] = idObiektu,
                    ["flw_TypObiektu"] = typObiektu, ["flw_Komentarz"] = komentarz?.ToString(), ["flw_IdUzytkownika"] = Sesja.OperatorId, ["flw_CzasOstatniejZmiany"] = DateTime.Now
                });
            });
        }

        /// <summary>Zapisuje pole własne obiektu (pw_Dane) wskazane identyfikatorem pola (pw_Pole.pwp_Id).</summary>
        public void UstawPoleWlasneWgId(int typObiektu, int idObiektu, string idPola, object wartosc)
        {
            Sesja.Sprawdz();
            PolaWlasne.Ustaw(Sesja, typObiektu, idObiektu, idPola, wartosc);
        }

        public void Zakoncz()
        {
            Sesja.Zakonczona = true;
        }
    }

    public class Subiekt : ProgramGT, _Subiekt
    {
        internal Subiekt(SesjaGT s) : base(s) { }
    }

    public class Gratyfikant : ProgramGT
    {
        internal Gratyfikant(SesjaGT s) : base(s) { }
    }

    /// <summary>Navireo: logowanie wprost do bazy, operator wskazany identyfikatorem.</summary>
    public class Navireo : ProgramGT, _Navireo
    {
        public Navireo() : base(new SesjaGT { Zakonczona = true }) { }

        public void Zaloguj(string serwer, AutentykacjaEnum autentykacja, string uzytkownik, string haslo, string baza,
            string uzytkownikNavireo, string hasloNavireo, AutentykacjaEnum autentykacjaNavireo, int operatorId, string operatorHaslo)
        {
            var b = BazaGT.Z(serwer, baza, autentykacja == AutentykacjaEnum.gtaAutentykacjaWindows, uzytkownik, haslo);
            // uzytkownikNavireo, hasloNavireo and autentykacjaNavireo are ignored in this stub.
            // The operator is matched only by uz_Id and operatorHaslo, unlike Navireo, which also
            // takes these credentials.
            var s = SesjaGT.Zaloguj(b, r => r.Int("uz_Id") == operatorId, operatorHaslo);
            Sesja.Baza = s.Baza; Sesja.OperatorId = s.OperatorId; Sesja.OperatorNazwa = s.OperatorNazwa; Sesja.MagazynId = s.MagazynId; Sesja.Zakonczona = false;
        }
    }

    /// <summary>Baza danych podmiotu: połączenie w postaci ADO (OLE DB).</summary>
    public class Baza
    {
        private readonly SesjaGT sesja;
        internal Baza(SesjaGT s) { sesja = s; }

        /// <summary>Połączenie ADO.NET z bazą podmiotu (obiekt SqlConnection, nieotwarty).</summary>
        public object PolaczenieAdoNet4_0 => new System.Data.SqlClient.SqlConnection(sesja.Baza.ConnectionString);

        public PolaczenieAdo Polaczenie
        {
            get
            {
                var b = new System.Data.SqlClient.SqlConnectionStringBuilder(sesja.Baza.ConnectionString);
                // Składnia OLE DB zbudowana ogólnym DbConnectionStringBuilder (Mono nie ma System.Data.OleDb).
                var ole = new System.Data.Common.DbConnectionStringBuilder { ["Provider"] = "SQLOLEDB", ["Data Source"] = b.DataSource, ["Initial Catalog"] = b.InitialCatalog };
                if (b.IntegratedSecurity) ole["Extended Properties"] = "Trusted_Connection=Yes";
                else { ole["User ID"] = b.UserID; ole["Password"] = b.Password; }
                return new PolaczenieAdo { ConnectionString = ole.ConnectionString };
            }
        }
    }

    public class PolaczenieAdo
    {
        public string ConnectionString { get; set; }
    }

    /// <summary>
    /// Moduł programu z siatkami (listami), który program-gospodarz podaje dodatkowi w Inicjuj: jego
    /// Aplikacja to sesja programu, jego siatki to listy okna modułu.
    /// </summary>
    public class Modul : _GTA
    {
        private readonly List<Grid> gridy;
        public Modul(object aplikacja, params Grid[] gridy) { Aplikacja = aplikacja; this.gridy = gridy.ToList(); }
        public object Aplikacja { get; }
        public int LiczbaGridow => gridy.Count;
        public Grid get_Grid(int numer) => gridy[numer - 1];
    }

    /// <summary>Siatka listy: wiersze (kolumna → wartość), zaznaczone wiersze i zawartość komórek.</summary>
    public class Grid
    {
        internal readonly List<Dictionary<string, object>> Wiersze = new List<Dictionary<string, object>>();
        internal readonly List<uint> Zaznaczone = new List<uint>();

        /// <summary>Dodaje wiersz listy i zwraca jego numer (od 0); nazwy kolumn bez względu na wielkość liter, jak w SQL.</summary>
        public uint DodajWiersz(IDictionary<string, object> komorki)
        {
            Wiersze.Add(new Dictionary<string, object>(komorki, StringComparer.OrdinalIgnoreCase));
            return (uint)(Wiersze.Count - 1);
        }

        public void Zaznacz(uint wiersz)
        {
            if (!Zaznaczone.Contains(wiersz)) Zaznaczone.Add(wiersz);
        }

        public Iterator ZaznaczoneWiersze => new Iterator(Zaznaczone.Cast<object>().ToList());
        public object get_ZawartoscKomorki(uint wiersz, string kolumna) => Wiersze[(int)wiersz][kolumna];
        public Indeks2<uint, string, object> ZawartoscKomorki => new Indeks2<uint, string, object>(get_ZawartoscKomorki);
    }

    public class Iterator : IEnumerable
    {
        private readonly List<object> elementy;
        internal Iterator(List<object> elementy) { this.elementy = elementy; }
        public int LiczbaElementow => elementy.Count;
        public IEnumerator GetEnumerator() => elementy.GetEnumerator();
    }

    /// <summary>Właściwość indeksowana obiektu COM (Element[i], liczone od 1).</summary>
    public class Indeks<T>
    {
        private readonly Func<int, T> element;
        internal Indeks(Func<int, T> element) { this.element = element; }
        public T this[int i] => element(i);
    }

    public class Indeks2<A, B, T>
    {
        private readonly Func<A, B, T> element;
        internal Indeks2(Func<A, B, T> element) { this.element = element; }
        public T this[A a, B b] => element(a, b);
    }

    internal static class PolaWlasne
    {
        /// <summary>Wartość pola własnego: pw_Pole (nazwa lub identyfikator) wskazuje kolumnę pw_Dane.pwd_*.</summary>
        public static void Ustaw(SesjaGT sesja, int typObiektu, int idObiektu, string pole, object wartosc)
        {
            var dt = sesja.Baza.Zapytanie("SELECT pwp_Id, pwp_Nazwa, pwp_Pole FROM pw_Pole WHERE pwp_TypObiektu = @t", BazaGT.P("@t", typObiektu));
            var p = dt.Rows.Cast<DataRow>().FirstOrDefault(r => r.Str("pwp_Nazwa") == pole || r.Int("pwp_Id").ToString() == pole || r.Str("pwp_Pole") == pole);
            if (p == null) throw new ArgumentException("Nie ma pola własnego " + pole + ".");
            var kolumna = p.Str("pwp_Pole");
            if (string.IsNullOrEmpty(kolumna) || !System.Text.RegularExpressions.Regex.IsMatch(kolumna, "^pwd_[A-Za-z]+[0-9]+$")) throw new ArgumentException("Błędne pole własne " + pole + ".");
            sesja.Baza.Transakcja((c, t) =>
            {
                var n = sesja.Baza.Wykonaj(c, t, "UPDATE pw_Dane SET " + kolumna + " = @w WHERE pwd_TypObiektu = @t AND pwd_IdObiektu = @o",
                    BazaGT.P("@w", wartosc), BazaGT.P("@t", typObiektu), BazaGT.P("@o", idObiektu));
                if (n == 0)
                    sesja.Baza.Wstaw(c, t, "pw_Dane", new Dictionary<string, object>
                    {
                        ["pwd_Id"] = sesja.Baza.NastepneId(c, t, "pw_Dane", "pwd_Id"), ["pwd_TypObiektu"] = typObiektu, ["pwd_IdObiektu"] = idObiektu, [kolumna] = wartosc
                    });
            });
        }
    }
}

namespace DbManLib
{
    /// <summary>Stan podmiotu ERP (Navireo) w bazie.</summary>
    public enum ErpSubjectState { Aktywny = 0 }

    /// <summary>Połączenie menedżera baz z serwerem i bazą.</summary>
    public class CoDbManager
    {
        private System.Data.SqlClient.SqlConnection polaczenie;

        public void Connect(string serwer, int autentykacjaWindows, string uzytkownik, string haslo, string baza)
        {
            var b = new System.Data.SqlClient.SqlConnectionStringBuilder { DataSource = serwer, InitialCatalog = baza, IntegratedSecurity = autentykacjaWindows != 0 };
            if (autentykacjaWindows == 0) { b.UserID = uzytkownik ?? ""; b.Password = haslo ?? ""; }
            polaczenie = new System.Data.SqlClient.SqlConnection(b.ConnectionString);
            polaczenie.Open();
        }

        public void GetConnection(out object polaczenie) { polaczenie = this.polaczenie; }

        public void Disconnect()
        {
            polaczenie?.Dispose();
            polaczenie = null;
        }
    }

    /// <summary>
    /// Menedżer licencji produktów. Stand-in serwera licencji: odmawia zawsze — żaden produkt nie ma
    /// licencji (status -1, brak), a baza nie jest podmiotem ERP.
    /// </summary>
    public class CoLicManager
    {
        public void GetLicenceStatus(object polaczenie, string baza, int program, out int status)
        {
            // The status is fixed at -1 here, and the connection, database and program arguments
            // are ignored, unlike the licence manager, which reports a status for the program
            // asked about. AppGTContext reads -1 as a failed query, so no GT product counts as
            // licensed.
            status = -1;
        }

        public void GetLicInfoExt(object polaczenie, string baza, int program, out int demo, out int wygasla, out int zarejestrowana, out int legalna, int rezerwa)
        {
            // Fixed answers for every program: not a demo, expired, unregistered and not legal,
            // whatever was passed. The licence manager reports these per program instead. With
            // these values CzyDostepnyProgId would reject a demo status.
            demo = 0; wygasla = 1; zarejestrowana = 0; legalna = 0;
        }

        public ErpSubjectState GetErpState(object polaczenie, string baza)
        {
            // Always throws, whatever database is given, so AppGTContext never sees an ERP state
            // and never picks Navireo. The licence manager returns a state for an ERP database.
            throw new InvalidOperationException("Baza " + baza + " nie jest podmiotem ERP z licencją.");
        }
    }
}

// Stand-in for the Subiekt GT / Navireo Sfera COM API (namespace InsERT), not the host itself:
// product cards (tw__Towar with its kit components, features, units, barcodes, prices and own
// fields), label printing, and the HR objects (employee, contract) of Gratyfikant / Navireo.
// Saving writes the GT tables that the project's own queries read; a window or a printout is
// written on the console instead, and a card window saves the card as the user accepting it would.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace InsERT
{
    /// <summary>
    /// Managers create card, employee and contract objects bound to one session. Each object keeps
    /// its fields in memory and writes them to the GT tables only in Zapisz, after sesja.Sprawdz
    /// and inside one database transaction. A product card is loaded from its tw__Towar row plus
    /// its kit components and features. On save, components and features are deleted and reinserted
    /// in list order, units are replaced one by one, barcodes are only appended, and only price
    /// levels set since loading are written. Own fields are stored through PolaWlasne after that
    /// transaction has finished.
    /// </summary>
    public class TowaryManager
    {
        private readonly SesjaGT sesja;
        internal TowaryManager(SesjaGT s) { sesja = s; }

        public Towar DodajTowar() => new Towar(sesja, 1);
        public Towar DodajUsluge() => new Towar(sesja, 2);
        public Towar DodajOpakowanie() => new Towar(sesja, 4);
        public Towar DodajKomplet() => new Towar(sesja, 8);
        public Towar DodajOplate() => new Towar(sesja, 16);
        public Towar WczytajTowar(int id) => Towar.Wczytaj(sesja, id);

        /// <summary>Kolekcja towarów spełniających warunek SQL na tw__Towar (np. "tw_Id IN (1, 2)").</summary>
        public TowaryKolekcja OtworzKolekcje(string warunek)
        {
            var dt = sesja.Baza.Zapytanie("SELECT tw_Id FROM tw__Towar WHERE " + warunek);
            return new TowaryKolekcja(dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])).ToList());
        }
    }

    public class TowaryKolekcja
    {
        private readonly List<int> towary;
        internal TowaryKolekcja(List<int> towary) { this.towary = towary; }

        /// <summary>Wydruk naklejek (stand-in): drukarki tu nie ma, wypisuje, co zostałoby wydrukowane.</summary>
        public void DrukujNaklejkiZTowarami(int szablonId, int iloscKopii, object drukarka, bool naWszystkie, int kolumna, int wiersz, object filtr, bool podglad, bool wyswietl)
        {
            // Only the template number, the copy count and the card ids appear in the output;
            // every other argument is ignored, whereas the real call prints the labels with them.
            Console.WriteLine("Sfera GT (stand-in) [wydruk naklejek] szablon " + szablonId + ", kopii " + iloscKopii + ", towary: " + string.Join(", ", towary));
        }
    }

    public class TwCecha
    {
        private readonly TwCechy cechy;
        internal TwCecha(TwCechy c, int id) { cechy = c; Id = id; }
        public int Id { get; }
        public void Usun() => cechy.Lista.Remove(this);
    }

    public class TwCechy
    {
        internal readonly List<TwCecha> Lista = new List<TwCecha>();
        public TwCecha Dodaj(int cechaId) { var c = new TwCecha(this, cechaId); Lista.Add(c); return c; }
        public int Liczba => Lista.Count;
        public TwCecha get_Element(int numer) => Lista[numer - 1];
    }

    public class TwSkladnik
    {
        private readonly TwSkladniki skladniki;
        internal TwSkladnik(TwSkladniki s, int towarId) { skladniki = s; TowarId = towarId; }
        public int TowarId { get; }
        public decimal Ilosc { get; set; } = 1m;
        public void Usun() => skladniki.Lista.Remove(this);
    }

    public class TwSkladniki
    {
        internal readonly List<TwSkladnik> Lista = new List<TwSkladnik>();
        public TwSkladnik Dodaj(int towarId) { var s = new TwSkladnik(this, towarId); Lista.Add(s); return s; }
        public int Liczba => Lista.Count;
        public TwSkladnik get_Element(int numer) => Lista[numer - 1];
    }

    public class TwJm
    {
        internal TwJm(string jm) { Jm = jm; }
        public string Jm { get; }
        public decimal Przelicznik { get; set; } = 1m;
    }

    public class TwMiary
    {
        internal readonly List<TwJm> Lista = new List<TwJm>();
        public string Podstawowa { get; set; }
        public TwJm Dodaj(string jm) { var j = new TwJm(jm); Lista.Add(j); return j; }
    }

    public class TwKodyKreskowe
    {
        internal readonly List<string> Lista = new List<string>();
        public string Podstawowy { get; set; }
        public void Dodaj(string kod) => Lista.Add(kod);
    }

    public class TwCena
    {
        internal TwCena(int poziom) { Poziom = poziom; }
        internal int Poziom { get; }
        internal bool Zmieniona;
        private decimal netto;
        public decimal Netto { get => netto; set { netto = value; Zmieniona = true; } }
    }

    public class TwCeny
    {
        internal readonly Dictionary<int, TwCena> Poziomy = new Dictionary<int, TwCena>();
        public TwCena Wczytaj(int poziom)
        {
            TwCena c;
            if (!Poziomy.TryGetValue(poziom, out c)) Poziomy[poziom] = c = new TwCena(poziom);
            return c;
        }
    }

    /// <summary>Card kinds as tw_Rodzaj stores them (the values the Dodaj* calls above create).</summary>
    public enum Rodzaj { Towar = 1, Usluga = 2, Opakowanie = 4, Komplet = 8, Oplata = 16 }

    public class Towar
    {
        private readonly SesjaGT sesja;
        private readonly Dictionary<string, object> polaWlasne = new Dictionary<string, object>();

        internal Towar(SesjaGT sesja, int rodzaj)
        {
            this.sesja = sesja;
            Rodzaj = (Rodzaj)rodzaj;
        }

        public int Identyfikator { get; private set; }
        public Rodzaj Rodzaj { get; private set; }
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public string Uwagi { get; set; }
        public string NazwaDlaUF { get; set; }
        public string PKWiU { get; set; }
        public string SWW { get; set; }
        public int PLU { get; set; }
        public string Pole1 { get; set; }
        public string Pole2 { get; set; }
        public string Pole3 { get; set; }
        public string Pole4 { get; set; }
        public string Pole5 { get; set; }
        public string Pole6 { get; set; }
        public string Pole7 { get; set; }
        public string Pole8 { get; set; }
        public int GrupaId { get; set; }
        public int DostawcaId { get; set; }
        public string SymbolUDostawcy { get; set; }
        public int CzasDostawy { get; set; }
        public decimal Masa { get; set; }
        public decimal Wysokosc { get; set; }
        public decimal StanMin { get; set; }
        public int SprzedazVatId { get; set; }
        public int ZakupVatId { get; set; }
        public TwCechy Cechy { get; } = new TwCechy();
        public TwSkladniki Skladniki { get; } = new TwSkladniki();
        public TwMiary Miary { get; } = new TwMiary();
        public TwKodyKreskowe KodyKreskowe { get; } = new TwKodyKreskowe();
        public TwCeny Ceny { get; } = new TwCeny();

        public void set_PoleWlasne(string pole, object wartosc) => polaWlasne[pole] = wartosc;

        internal static Towar Wczytaj(SesjaGT sesja, int id)
        {
            sesja.Sprawdz();
            var dt = sesja.Baza.Zapytanie("SELECT * FROM tw__Towar WHERE tw_Id = @id", BazaGT.P("@id", id));
            // Jak obiekt COM: błąd wywołania to COMException (E_INVALIDARG).
            if (dt.Rows.Count == 0) throw new System.Runtime.InteropServices.COMException("Nie ma towaru " + id + ".", unchecked((int)0x80070057));
            var r = dt.Rows[0];
            var t = new Towar(sesja, r.Int("tw_Rodzaj"))
            {
                Identyfikator = id, Symbol = r.Str("tw_Symbol"), Nazwa = r.Str("tw_Nazwa"), Opis = r.Str("tw_Opis"), Uwagi = r.Str("tw_Uwagi"), NazwaDlaUF = r.Str("tw_UrzNazwa"),
                PKWiU = r.Str("tw_PKWiU"), SWW = r.Str("tw_SWW"), PLU = r.Int("tw_PLU"), Pole1 = r.Str("tw_Pole1"), Pole2 = r.Str("tw_Pole2"), Pole3 = r.Str("tw_Pole3"),
                Pole4 = r.Str("tw_Pole4"), Pole5 = r.Str("tw_Pole5"), Pole6 = r.Str("tw_Pole6"), Pole7 = r.Str("tw_Pole7"), Pole8 = r.Str("tw_Pole8"), GrupaId = r.Int("tw_IdGrupa"),
                DostawcaId = r.Int("tw_IdPodstDostawca"), SymbolUDostawcy = r.Str("tw_DostSymbol"), CzasDostawy = r.Int("tw_CzasDostawy"), Masa = r.Dec("tw_Masa"),
                Wysokosc = r.Dec("tw_Wysokosc"), StanMin = r.Dec("tw_StanMin"), SprzedazVatId = r.Int("tw_IdVatSp"), ZakupVatId = r.Int("tw_IdVatZak")
            };
            t.Miary.Podstawowa = r.Str("tw_JednMiary");
            t.KodyKreskowe.Podstawowy = r.Str("tw_PodstKodKresk");
            foreach (DataRow s in sesja.Baza.Zapytanie("SELECT kpl_IdSkladnik, kpl_Liczba FROM tw_Komplet WHERE kpl_IdKomplet = @id ORDER BY kpl_Id", BazaGT.P("@id", id)).Rows)
                t.Skladniki.Dodaj(s.Int("kpl_IdSkladnik")).Ilosc = s.Dec("kpl_Liczba");
            foreach (DataRow c in sesja.Baza.Zapytanie("SELECT cht_IdCecha FROM tw_CechaTw WHERE cht_IdTowar = @id ORDER BY cht_Id", BazaGT.P("@id", id)).Rows)
                t.Cechy.Dodaj(c.Int("cht_IdCecha"));
            return t;
        }

        /// <summary>Zapisuje kartotekę (nową lub wczytaną) z jej składnikami, cechami, jednostkami, kodami, cenami i polami własnymi.</summary>
        public void Zapisz()
        {
            sesja.Sprawdz();
            if (string.IsNullOrWhiteSpace(Symbol)) throw new InvalidOperationException("Symbol towaru nie może być pusty.");
            if (string.IsNullOrWhiteSpace(Nazwa)) throw new InvalidOperationException("Nazwa towaru nie może być pusta.");
            if (Rodzaj == Rodzaj.Komplet && Skladniki.Liczba == 0) throw new InvalidOperationException("Komplet musi mieć składniki.");
            var baza = sesja.Baza;
            baza.Transakcja((c, t) =>
            {
                var nowy = Identyfikator == 0;
                if (nowy)
                {
                    if (Convert.ToInt32(baza.Skalar(c, t, "SELECT COUNT(*) FROM tw__Towar WHERE tw_Symbol = @s", BazaGT.P("@s", Symbol))) > 0)
                        throw new InvalidOperationException("Towar o symbolu " + Symbol + " już istnieje.");
                    Identyfikator = baza.NastepneId(c, t, "tw__Towar", "tw_Id");
                    baza.Wstaw(c, t, "tw__Towar", new Dictionary<string, object> { ["tw_Id"] = Identyfikator, ["tw_Rodzaj"] = (int)Rodzaj, ["tw_Zablokowany"] = false, ["tw_SklepInternet"] = false });
                }
                baza.Zmien(c, t, "tw__Towar", "tw_Id", Identyfikator, new Dictionary<string, object>
                {
                    ["tw_Symbol"] = Symbol, ["tw_Nazwa"] = Nazwa, ["tw_Opis"] = Opis, ["tw_Uwagi"] = Uwagi, ["tw_UrzNazwa"] = NazwaDlaUF, ["tw_PKWiU"] = PKWiU, ["tw_SWW"] = SWW,
                    ["tw_PLU"] = PLU, ["tw_Pole1"] = Pole1, ["tw_Pole2"] = Pole2, ["tw_Pole3"] = Pole3, ["tw_Pole4"] = Pole4, ["tw_Pole5"] = Pole5, ["tw_Pole6"] = Pole6,
                    ["tw_Pole7"] = Pole7, ["tw_Pole8"] = Pole8, ["tw_IdGrupa"] = GrupaId == 0 ? (object)null : GrupaId, ["tw_IdPodstDostawca"] = DostawcaId == 0 ? (object)null : DostawcaId,
                    ["tw_DostSymbol"] = SymbolUDostawcy, ["tw_CzasDostawy"] = CzasDostawy, ["tw_Masa"] = Masa, ["tw_Wysokosc"] = Wysokosc, ["tw_StanMin"] = StanMin,
                    ["tw_IdVatSp"] = SprzedazVatId == 0 ? (object)null : SprzedazVatId, ["tw_IdVatZak"] = ZakupVatId == 0 ? (object)null : ZakupVatId,
                    ["tw_JednMiary"] = Miary.Podstawowa ?? "szt.", ["tw_PodstKodKresk"] = KodyKreskowe.Podstawowy
                });
                var id = BazaGT.P("@id", Identyfikator);
                baza.Wykonaj(c, t, "DELETE FROM tw_Komplet WHERE kpl_IdKomplet = @id", id);
                foreach (var s in Skladniki.Lista)
                    baza.Wstaw(c, t, "tw_Komplet", new Dictionary<string, object> { ["kpl_Id"] = baza.NastepneId(c, t, "tw_Komplet", "kpl_Id"), ["kpl_IdKomplet"] = Identyfikator, ["kpl_IdSkladnik"] = s.TowarId, ["kpl_Liczba"] = s.Ilosc });
                baza.Wykonaj(c, t, "DELETE FROM tw_CechaTw WHERE cht_IdTowar = @id", BazaGT.P("@id", Identyfikator));
                foreach (var ce in Cechy.Lista)
                    baza.Wstaw(c, t, "tw_CechaTw", new Dictionary<string, object> { ["cht_Id"] = baza.NastepneId(c, t, "tw_CechaTw", "cht_Id"), ["cht_IdTowar"] = Identyfikator, ["cht_IdCecha"] = ce.Id });
                foreach (var j in Miary.Lista)
                {
                    baza.Wykonaj(c, t, "DELETE FROM tw_JednMiary WHERE jm_IdTowar = @id AND jm_IdJednMiary = @jm", BazaGT.P("@id", Identyfikator), BazaGT.P("@jm", j.Jm));
                    baza.Wstaw(c, t, "tw_JednMiary", new Dictionary<string, object> { ["jm_Id"] = baza.NastepneId(c, t, "tw_JednMiary", "jm_Id"), ["jm_IdTowar"] = Identyfikator, ["jm_IdJednMiary"] = j.Jm, ["jm_Przelicznik"] = j.Przelicznik });
                }
                foreach (var k in KodyKreskowe.Lista)
                    baza.Wstaw(c, t, "tw_KodKreskowy", new Dictionary<string, object> { ["kk_Id"] = baza.NastepneId(c, t, "tw_KodKreskowy", "kk_Id"), ["kk_IdTowar"] = Identyfikator, ["kk_Kod"] = k });
                var ceny = Ceny.Poziomy.Values.Where(x => x.Zmieniona).ToList();
                if (ceny.Count > 0)
                {
                    if (Convert.ToInt32(baza.Skalar(c, t, "SELECT COUNT(*) FROM tw_Cena WHERE tc_IdTowar = @id", BazaGT.P("@id", Identyfikator))) == 0)
                        baza.Wstaw(c, t, "tw_Cena", new Dictionary<string, object> { ["tc_Id"] = baza.NastepneId(c, t, "tw_Cena", "tc_Id"), ["tc_IdTowar"] = Identyfikator });
                    // Cena brutto z netto i stawki VAT sprzedaży towaru (bez stawki: brutto = netto).
                    var stawka = baza.Skalar(c, t, "SELECT vat_Stawka FROM sl_StawkaVAT WHERE vat_Id = @v", BazaGT.P("@v", SprzedazVatId));
                    var vat = stawka == null || stawka is DBNull ? 0m : Convert.ToDecimal(stawka);
                    foreach (var cena in ceny)
                        if (cena.Poziom >= 0 && cena.Poziom <= 10)
                            baza.Wykonaj(c, t, "UPDATE tw_Cena SET tc_CenaNetto" + cena.Poziom + " = @n, tc_CenaBrutto" + cena.Poziom + " = @b WHERE tc_IdTowar = @id",
                                BazaGT.P("@n", cena.Netto), BazaGT.P("@b", Math.Round(cena.Netto * (100m + vat) / 100m, 2)), BazaGT.P("@id", Identyfikator));
                }
            });
            foreach (var p in polaWlasne) PolaWlasne.Ustaw(sesja, -14, Identyfikator, p.Key, p.Value);
        }

        /// <summary>Okno kartoteki (stand-in): wypisuje kartotekę, którą okno by pokazało, i zapisuje ją, jak użytkownik
        /// zatwierdzający okno. Nowa kartoteka bez symbolu lub nazwy zostaje niezapisana (okno zamknięte bez zapisu);
        /// nowa z symbolem innej kartoteki dostaje pierwszy wolny symbol z dopisanym numerem ("STOL-01-2"), jak nowy
        /// symbol wpisany przez użytkownika.</summary>
        public void Wyswietl(bool modalnie)
        {
            // The modalnie flag is ignored here, and no window waits for the user.
            Wypisz();
            if (Identyfikator == 0)
            {
                if (string.IsNullOrWhiteSpace(Symbol) || string.IsNullOrWhiteSpace(Nazwa)) return;
                var symbol = Symbol;
                for (var n = 2; sesja.Baza.Zapytanie("SELECT tw_Id FROM tw__Towar WHERE tw_Symbol = @s", BazaGT.P("@s", Symbol)).Rows.Count > 0; n++)
                    Symbol = symbol + "-" + n;
            }
            Zapisz();
        }

        /// <summary>Informator o towarze (stand-in): wypisuje kartotekę i stany w magazynach.</summary>
        public void WyswietlInformatorOTowarze()
        {
            Wypisz();
            foreach (DataRow r in sesja.Baza.Zapytanie("SELECT st_MagId, st_Stan FROM tw_Stan WHERE st_TowId = @id", BazaGT.P("@id", Identyfikator)).Rows)
                Console.WriteLine("  stan w magazynie " + r.Int("st_MagId") + ": " + r.Dec("st_Stan"));
        }

        private void Wypisz() =>
            Console.WriteLine("Sfera GT (stand-in) [kartoteka towaru] " + (Identyfikator == 0 ? "nowa" : Identyfikator.ToString()) + ": " + Symbol + " " + Nazwa + ", rodzaj " + Rodzaj);

        public void Zamknij() { }
    }

    public class PracownicyManager
    {
        private readonly SesjaGT sesja;
        internal PracownicyManager(SesjaGT s) { sesja = s; }
        public Pracownik DodajPracownika() => new Pracownik(sesja);
    }

    /// <summary>Pracownik kadr (pr_Pracownik).</summary>
    public class Pracownik
    {
        private readonly SesjaGT sesja;
        internal Pracownik(SesjaGT s) { sesja = s; }
        public object Identyfikator { get; private set; }
        public string Imie { get; set; }
        public string Nazwisko { get; set; }
        public string PESEL { get; set; }
        public PlecEnum Plec { get; set; }
        public DateTime DataUrodzenia { get; set; }

        public void Zapisz()
        {
            sesja.Sprawdz();
            if (string.IsNullOrWhiteSpace(Nazwisko)) throw new InvalidOperationException("Nazwisko pracownika nie może być puste.");
            sesja.Baza.Transakcja((c, t) =>
            {
                var id = sesja.Baza.NastepneId(c, t, "pr_Pracownik", "pr_Id");
                sesja.Baza.Wstaw(c, t, "pr_Pracownik", new Dictionary<string, object>
                {
                    ["pr_Id"] = id, ["pr_Imie"] = Imie, ["pr_Nazwisko"] = Nazwisko, ["pr_PESEL"] = PESEL, ["pr_Plec"] = Plec == PlecEnum.gtaPlecKobieta ? 0 : 1,
                    ["pr_DataUrodzenia"] = DataUrodzenia, ["pr_Aktywny"] = true
                });
                Identyfikator = id;
            });
        }

        public void Zamknij() { }
    }

    public class UmowyOPraceManager
    {
        private readonly SesjaGT sesja;
        internal UmowyOPraceManager(SesjaGT s) { sesja = s; }
        public UmowaOPrace DodajBezZestawu(int pracownikId) => new UmowaOPrace(sesja, pracownikId);
    }

    /// <summary>Umowa o pracę (plb_Umowa).</summary>
    public class UmowaOPrace
    {
        private readonly SesjaGT sesja;
        private readonly int pracownikId;
        private string numer;
        internal UmowaOPrace(SesjaGT s, int pracownikId) { sesja = s; this.pracownikId = pracownikId; }
        public DateTime DataUmowyOd { get; set; }

        public void NumerNadaj()
        {
            var n = Convert.ToInt32(sesja.Baza.Zapytanie("SELECT COUNT(*) AS N FROM plb_Umowa").Rows[0][0]) + 1;
            numer = "UP " + n + "/" + DataUmowyOd.Year;
        }

        public void Zapisz()
        {
            sesja.Sprawdz();
            sesja.Baza.Transakcja((c, t) => sesja.Baza.Wstaw(c, t, "plb_Umowa", new Dictionary<string, object>
            {
                ["up_Id"] = sesja.Baza.NastepneId(c, t, "plb_Umowa", "up_Id"), ["up_IdPracownika"] = pracownikId, ["up_DataOd"] = DataUmowyOd, ["up_Numer"] = numer, ["up_Rodzaj"] = 1
            }));
        }

        public void Zamknij() { }
    }
}

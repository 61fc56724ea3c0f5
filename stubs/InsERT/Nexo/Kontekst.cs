// Stand-in for the nexo host's API: the unit of work under one handle (Uchwyt). It loads the
// entities the project asks for from the ModelDanychContainer tables and keeps them until the
// next save. Not the host itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using InsERT.Moria.ModelDanych;

namespace InsERT.Moria.Sfera
{
    internal sealed class Kontekst
    {
        private readonly Dictionary<Type, IList> wczytane = new Dictionary<Type, IList>();
        public BazaNexo Baza { get; }
        public Guid? OperatorId { get; set; }

        public Kontekst(BazaNexo baza)
        {
            Baza = baza;
        }

        /// <summary>Po zapisie dane są czytane z bazy od nowa.</summary>
        public void Odswiez() => wczytane.Clear();

        /// <summary>Encje danego typu będą czytane z bazy od nowa.</summary>
        public void Odswiez<T>() where T : Encja => wczytane.Remove(typeof(T));

        public List<T> Wszystkie<T>() where T : Encja
        {
            IList l;
            if (!wczytane.TryGetValue(typeof(T), out l))
            {
                l = Wczytaj(typeof(T)).Cast<T>().ToList();
                foreach (Encja e in l) e.Kontekst = this;
                wczytane[typeof(T)] = l;
            }
            return (List<T>)l;
        }

        public T Znajdz<T>(int id) where T : Encja => Wszystkie<T>().FirstOrDefault(e => e.Id == id);

        public T Nowa<T>(T e) where T : Encja
        {
            e.Kontekst = this;
            return e;
        }

        private IEnumerable<Encja> Wczytaj(Type t)
        {
            if (t == typeof(Asortyment))
                return Baza.Tabela("Asortymenty").Rows.Cast<DataRow>().Select(r => new Asortyment
                {
                    Id = r.Int("Id"), Symbol = r.Str("Symbol"), Nazwa = r.Str("Nazwa"), Opis = r.Str("Opis"), Uwagi = r.Str("Uwagi"),
                    PKWiU = r.Str("PKWiU"), Rodzaj_Id = r.Int("Rodzaj_Id"), Grupa_Id = r.IntN("Grupa_Id"), CenaEwidencyjna = r.Dec("CenaEwidencyjna"),
                    StawkaVatId = r.Ma("StawkaVatSprzedaz_Id") ? r["StawkaVatSprzedaz_Id"] as Guid? : null,
                    PodstawowaJmId = PodstawoweJm().TryGetValue(r.Int("Id"), out var jm) ? jm : (int?)null
                });
            if (t == typeof(JednostkaMiaryAsortymentu))
            {
                var przeliczniki = Baza.Tabela("PrzelicznikiJednostekMiarAsortymentu").Rows.Cast<DataRow>().ToList();
                return Baza.Tabela("JednostkiMiarAsortymentow").Rows.Cast<DataRow>().Select(r =>
                {
                    var p = przeliczniki.FirstOrDefault(x => x.Int("JednostkaNadrzedna_Id") == r.Int("Id") && x.Dec("LiczbaJednostkiNadrzednej") != 0);
                    return new JednostkaMiaryAsortymentu
                    {
                        Id = r.Int("Id"), AsortymentId = r.Int("Asortyment_Id"), JednostkaMiaryId = r.Int("JednostkaMiary_Id"),
                        przelicznik = p == null ? 1m : p.Dec("LiczbaJednostkiPodrzednej") / p.Dec("LiczbaJednostkiNadrzednej")
                    };
                });
            }
            if (t == typeof(JednostkaMiary))
                return Baza.Tabela("JednostkiMiar").Rows.Cast<DataRow>().Select(r => new JednostkaMiary { Id = r.Int("Id"), Symbol = r.Str("Symbol"), Precyzja = r.IntN("Precyzja") });
            if (t == typeof(Magazyn))
                return Baza.Tabela("Magazyny").Rows.Cast<DataRow>().Select(r => new Magazyn { Id = r.Int("Id"), Symbol = r.Str("Symbol"), Nazwa = r.Str("Nazwa"), Opis = r.Str("Opis") });
            if (t == typeof(Podmiot))
                return Baza.Tabela("Podmioty").Rows.Cast<DataRow>().Select(r => new Podmiot { Id = r.Int("Id"), NazwaSkrocona = r.Str("NazwaSkrocona"), NIP = r.Str("NIP") });
            if (t == typeof(Osoba))
                return Baza.Tabela("Osoby").Rows.Cast<DataRow>().Select(r => new Osoba { Id = r.Int("Id"), Imie = r.Str("Imie"), Nazwisko = r.Str("Nazwisko"), PodmiotId = r.IntN("Podmiot_Id") });
            if (t == typeof(KategoriaDokumentu))
                return Baza.Tabela("KategorieDokumentow").Rows.Cast<DataRow>().Select(r => new KategoriaDokumentu { Id = r.Int("Id"), Nazwa = r.Str("nazwa"), Podtytul = r.Str("Podtytul") });
            if (t == typeof(FlagaWlasna))
                return Baza.Tabela("FlagiWlasne").Rows.Cast<DataRow>().Select(r => new FlagaWlasna { Id = r.Int("Id"), Nazwa = r.Str("Nazwa") });
            if (t == typeof(KontoPocztowe))
                return Baza.Tabela("KontaPocztowe").Rows.Cast<DataRow>().Select(r => new KontoPocztowe
                {
                    Id = r.Int("Id"), Adres = r.Str("Adres"), NazwaWyswietlana = r.Str("NazwaWyswietlana") ?? r.Str("Adres"),
                    Aktywne = !r.Table.Columns.Contains("Aktywne") || r.Bool("Aktywne")
                });
            if (t == typeof(Przychod))
                return Przychody();
            if (t == typeof(Partia))
            {
                var przychody = Wszystkie<Przychod>();
                return Baza.Tabela("Partie").Rows.Cast<DataRow>().Select(r => new Partia
                {
                    Id = r.Int("Id"), Numer = r.Str("Numer"), Ilosc = r.Dec("Ilosc"), Termin = r.Ma("Termin") ? r.Data("Termin") : (DateTime?)null,
                    Przychody = przychody.Where(p => p.PartiaId == r.Int("Id")).ToList()
                });
            }
            if (typeof(Dokument).IsAssignableFrom(t))
                return Dokumenty(t);
            // Entity types not listed above throw NotSupportedException in this stub, whereas
            // nexo's data sets cover its whole data model.
            throw new NotSupportedException("Stand-in nexo: brak danych typu " + t.Name);
        }

        private Dictionary<int, int> PodstawoweJm()
        {
            return Baza.Zapytanie("SELECT Id, AsortymentPodstawowej_Id FROM " + BazaNexo.Schemat + ".[JednostkiMiarAsortymentow] WHERE AsortymentPodstawowej_Id IS NOT NULL")
                .Rows.Cast<DataRow>().GroupBy(r => r.Int("AsortymentPodstawowej_Id")).ToDictionary(g => g.Key, g => g.First().Int("Id"));
        }

        /// <summary>Przychody z pozostałą ilością, kodem dostawy i kosztem jednostkowym pozycji, która je przyjęła.</summary>
        private IEnumerable<Encja> Przychody()
        {
            var dt = Baza.Zapytanie(@"SELECT p.Id, p.Asortyment_Id, p.Magazyn_Id, p.Partia_Id, p.Ilosc, p.Data,
                    ISNULL(r.Zuzyto, 0) AS Zuzyto, s.Numer, poz.JednostkowyKosztMagazynowy
                FROM [ModelDanychContainer].[Przychody] p
                LEFT OUTER JOIN (SELECT PrzychodZrodlowy_Id, SUM(Ilosc) AS Zuzyto FROM [ModelDanychContainer].[Rozchody] GROUP BY PrzychodZrodlowy_Id) r ON r.PrzychodZrodlowy_Id = p.Id
                LEFT OUTER JOIN [ModelDanychContainer].[SpecyfikacjePozycji] s ON s.Partia_Id = p.Partia_Id
                LEFT OUTER JOIN [ModelDanychContainer].[PozycjeDokumentu] poz ON poz.Id = s.PozycjaDokumentu_Id");
            return dt.Rows.Cast<DataRow>().GroupBy(r => r.Int("Id")).Select(g => g.First()).Select(r => new Przychod
            {
                Id = r.Int("Id"), AsortymentId = r.Int("Asortyment_Id"), MagazynId = r.Int("Magazyn_Id"), PartiaId = r.IntN("Partia_Id"),
                Ilosc = r.Dec("Ilosc"), Pozostalo = r.Dec("Ilosc") - r.Dec("Zuzyto"), KodDostawy = r.Str("Numer"),
                KosztJednostkowy = r.Dec("JednostkowyKosztMagazynowy"), Data = r.Data("Data")
            });
        }

        internal static string SymbolTypu(Type t)
        {
            if (t == typeof(DokumentRW)) return "RW";
            if (t == typeof(DokumentPW)) return "PW";
            if (t == typeof(DokumentPZ)) return "PZ";
            if (t == typeof(DokumentWZ)) return "WZ";
            if (t == typeof(DokumentZD)) return "ZD";
            if (t == typeof(DokumentZK)) return "ZK";
            return null;
        }

        private IEnumerable<Encja> Dokumenty(Type t)
        {
            var symbol = SymbolTypu(t);
            var naglowki = symbol == null ? Baza.Tabela("Dokumenty") : Baza.Tabela("Dokumenty", "Symbol = @s", BazaNexo.Parametr("@s", symbol));
            var kategorie = Wszystkie<KategoriaDokumentu>();
            var flagi = Wszystkie<FlagaWlasna>();
            var lista = new List<Encja>();
            foreach (DataRow r in naglowki.Rows)
            {
                var d = (Dokument)Activator.CreateInstance(t);
                d.Kontekst = this;
                d.Id = r.Int("Id");
                d.Symbol = r.Str("Symbol");
                d.NumerWewnetrzny = new NumerDokumentu { Numer = r.Int("NumerWewnetrzny_Numer"), PelnaSygnatura = r.Str("NumerWewnetrzny_PelnaSygnatura") };
                d.NumerZewnetrzny = r.Str("NumerZewnetrzny");
                d.Tytul = r.Str("Tytul");
                d.Podtytul = r.Str("Podtytul");
                d.Uwagi = r.Str("Uwagi");
                d.Wystawil = r.Str("Wystawil");
                d.Odebral = r.Str("Odebral");
                d.DataWprowadzenia = r.Data("DataWprowadzenia");
                d.MagazynId = r.IntN("MagazynId");
                d.PodmiotId = r.IntN("PodmiotId");
                d.WystawilaOsobaId = r.IntN("WystawilaOsobaId");
                d.KategoriaDokumentu = kategorie.FirstOrDefault(k => k.Id == r.Int("KategoriaDokumentuId"));
                d.FlagaWlasna = flagi.FirstOrDefault(f => f.Id == r.Int("Dokument_FlagaWlasna_Id"));
                d.StatusDokumentu = r.Ma("StatusDokumentuId") ? new StatusDokumentu { Id = r.Int("StatusDokumentuId") } : null;
                d.Wartosc.Ustaw(r.Dec("Wartosc_NettoPoRabacie"), r.Dec("Wartosc_NettoPoRabacie"), r.Dec("Wartosc_BruttoPoRabacie"), r.Dec("Wartosc_BruttoPoRabacie"));
                lista.Add(d);
            }
            if (lista.Count > 0)
            {
                var poDokumencie = lista.Cast<Dokument>().ToDictionary(d => d.Id);
                foreach (DataRow r in Baza.Tabela("PozycjeDokumentu").Rows)
                {
                    Dokument d;
                    if (!poDokumencie.TryGetValue(r.Int("Dokument_Id"), out d)) continue;
                    var p = new PozycjaDokumentu
                    {
                        Kontekst = this, Dokument = d, Id = r.Int("Id"), LP = r.Int("LP"), Opis = r.Str("Opis"),
                        AsortymentId = r.IntN("AsortymentAktualnyId"), JmId = r.IntN("JednostkaMiaryAsId"), PozycjaZrodlowaId = r.IntN("PozycjaZrodlowa_Id"),
                        Termin = r.Ma("Termin") ? r.Data("Termin") : (DateTime?)null
                    };
                    p.Ilosc = r.Dec("Ilosc");
                    p.Wartosc.Ustaw(r.Dec("Wartosc_NettoPoRabacie"), r.Dec("Wartosc_NettoPoRabacie"), r.Dec("Wartosc_BruttoPoRabacie"), r.Dec("Wartosc_BruttoPoRabacie"));
                    p.Cena.Ustaw(r.Dec("Cena_NettoPoRabacie"), r.Dec("Cena_NettoPoRabacie"), r.Dec("Cena_BruttoPoRabacie"), r.Dec("Cena_BruttoPoRabacie"));
                    p.KosztMagazynowy = r.Dec("KosztMagazynowy");
                    if (p.PozycjaZrodlowaId.HasValue) p.PozycjeRealizowane.Add(new PozycjaRealizowana { PozycjaRealizowanaId = p.PozycjaZrodlowaId.Value });
                    d.Pozycje.Add(p);
                }
            }
            return lista;
        }

        /// <summary>Stawka VAT asortymentu (ułamek), 0 gdy nie ma stawki.</summary>
        internal decimal StawkaVat(Asortyment a)
        {
            if (a?.StawkaVatId == null) return 0m;
            var dt = Baza.Tabela("StawkiVat", "Id = @id", BazaNexo.Parametr("@id", a.StawkaVatId.Value));
            return dt.Rows.Count == 0 ? 0m : dt.Rows[0].Dec("Stawka");
        }
    }
}

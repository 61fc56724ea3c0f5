// Stand-in for the nexo host's API (InsERT.Moria.Dokumenty.Logistyka and the document contracts):
// warehouse and order documents. Saving a document writes it, its lines and its stock movements
// (lots, receipts, issues, stock levels) to the ModelDanychContainer tables in one transaction,
// so the project's own queries then see it. Not the host itself.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using InsERT.Moria.API;
using InsERT.Moria.DaneDomyslne;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Mox.BusinessObjects;
using InsERT.Mox.ObiektyBiznesowe;

namespace InsERT.Moria.API
{
    /// <summary>Obiekt biznesowy dokumentu: jego encja.</summary>
    public interface IDokument
    {
        Dokument Dokument { get; }
    }

    /// <summary>Dokument z cenami wyliczanymi przez program.</summary>
    public interface ICena
    {
        void UstawCenyIPrzelicz();
    }
}

namespace InsERT.Moria.Dokumenty.Logistyka
{
    public interface IPozycjeDokumentu : IEnumerable<PozycjaDokumentu>
    {
        PozycjaDokumentu Dodaj(Asortyment asortyment, decimal ilosc, JednostkaMiaryAsortymentu jednostka);
        PozycjaDokumentu DodajPozycjeNaPodstawieInnejPozycji(PozycjaDokumentu pozycja, Asortyment asortyment, decimal ilosc, JednostkaMiaryAsortymentu jednostka, Magazyn magazyn);
    }

    public interface IRozbiciePozycji
    {
        void ZakonczRozbicie();
    }

    public interface IPozycjaRozbiciaPrzyjeciowa
    {
        decimal Ilosc { get; set; }
        string KodDostawy { get; set; }
    }

    public interface IPozycjaRozbiciaRozchodowa
    {
        Partia PartiaZrodlowa { get; }
        decimal Ilosc { get; set; }
    }

    public interface IRozbiciePozycjiPrzyjeciowe : IRozbiciePozycji
    {
        IEnumerable<IPozycjaRozbiciaPrzyjeciowa> Pozycje { get; }
        IPozycjaRozbiciaPrzyjeciowa DodajPozycje();
    }

    public interface IRozbiciePozycjiRozchodowe : IRozbiciePozycji
    {
        IEnumerable<IPozycjaRozbiciaRozchodowa> Pozycje { get; }
    }

    public interface IDokumentZRozbiciem
    {
        IRozbiciePozycji RozpocznijRozbicie(PozycjaDokumentu pozycja);
    }

    /// <summary>Dokument logistyczny jako obiekt biznesowy.</summary>
    public interface IDokumentLogistyczny : IDokument, IObiektBiznesowy
    {
        bool MoznaUsunac { get; }
    }

    public interface IDokumentMagazynowy : IDokumentLogistyczny, IDokumentZRozbiciem, ICena
    {
        IPozycjeDokumentu Pozycje { get; }
        void Przelicz();
    }

    public interface IRozchodWewnetrzny : IDokumentMagazynowy { DokumentRW Dane { get; } }
    public interface IPrzychodWewnetrzny : IDokumentMagazynowy { DokumentPW Dane { get; } }
    public interface IPrzyjecieZewnetrzne : IDokumentMagazynowy
    {
        DokumentPZ Dane { get; }
        void WypelnijNaPodstawieZD(IEnumerable<PozycjaDokumentu> pozycjeZD, DokumentZD zd);
    }
    public interface IWydanieZewnetrzne : IDokumentMagazynowy
    {
        DokumentWZ Dane { get; }
        void WypelnijNaPodstawieZK(IEnumerable<PozycjaDokumentu> pozycjeZK, Dokument zk);
    }
    public interface IZamowienieDoDostawcy : IDokumentLogistyczny { DokumentZD Dane { get; } }
    public interface IZamowienieOdKlienta : IDokumentLogistyczny { DokumentZK Dane { get; } }

    public interface IDokumentyDane : IDane<Dokument> { }
    public interface IRozchodyWewnetrzneDane : IDane<DokumentRW> { }
    public interface IPrzychodyWewnetrzneDane : IDane<DokumentPW> { }
    public interface IPrzyjeciaZewnetrzneDane : IDane<DokumentPZ> { }
    public interface IWydaniaZewnetrzneDane : IDane<DokumentWZ> { }
    public interface IZamowieniaDoDostawcowDane : IDane<DokumentZD> { }
    public interface IZamowieniaOdKlientowDane : IDane<DokumentZK> { }
    public interface IKategorieDokumentowDane : IDane<KategoriaDokumentu> { }

    public interface IDokumenty : IObiektyBiznesowe<IDokumentLogistyczny, Dokument, IDokumentyDane> { }
    public interface IRozchodyWewnetrzne : IObiektyBiznesowe<IRozchodWewnetrzny, DokumentRW, IRozchodyWewnetrzneDane> { IRozchodWewnetrzny Utworz(Konfiguracja konfiguracja); }
    public interface IPrzychodyWewnetrzne : IObiektyBiznesowe<IPrzychodWewnetrzny, DokumentPW, IPrzychodyWewnetrzneDane> { IPrzychodWewnetrzny Utworz(Konfiguracja konfiguracja); }
    public interface IPrzyjeciaZewnetrzne : IObiektyBiznesowe<IPrzyjecieZewnetrzne, DokumentPZ, IPrzyjeciaZewnetrzneDane> { IPrzyjecieZewnetrzne Utworz(Konfiguracja konfiguracja); }
    public interface IWydaniaZewnetrzne : IObiektyBiznesowe<IWydanieZewnetrzne, DokumentWZ, IWydaniaZewnetrzneDane> { IWydanieZewnetrzne Utworz(Konfiguracja konfiguracja); }
    public interface IZamowieniaDoDostawcow : IObiektyBiznesowe<IZamowienieDoDostawcy, DokumentZD, IZamowieniaDoDostawcowDane> { }
    public interface IZamowieniaOdKlientow : IObiektyBiznesowe<IZamowienieOdKlienta, DokumentZK, IZamowieniaOdKlientowDane> { }
    public interface IKategorieDokumentow : IObiektyBiznesowe<KategoriaDokumentu, IKategorieDokumentowDane> { }

    public interface IKonfiguracje
    {
        IKonfiguracjeDaneDomyslne DaneDomyslne { get; }
    }

    public interface IStatusyDokumentowDaneDomyslne
    {
        StatusDokumentu Rozchod_Wykonany { get; }
        StatusDokumentu Rozchod_Odlozony { get; }
        StatusDokumentu Przychod_Wykonany { get; }
    }

    public interface IStatusyDokumentow
    {
        IStatusyDokumentowDaneDomyslne DaneDomyslne { get; }
    }

    // ---- implementacja ----

    /// <summary>Zbiór encji czytany z bazy; Wszystkie() zwraca je jako IQueryable.</summary>
    internal class DaneEncji<T> : IDane<T> where T : Encja
    {
        protected readonly Kontekst kontekst;
        public DaneEncji(Kontekst kontekst) { this.kontekst = kontekst; }
        /// <summary>Każde zapytanie czyta encje z bazy od nowa.</summary>
        public IQueryable<T> Wszystkie(params string[] dolaczane)
        {
            // Each call drops the cached list and reads the whole table into memory, so the
            // returned IQueryable filters in memory over every row. In nexo, a query over Dane is
            // translated into SQL by the data model.
            kontekst.Odswiez<T>();
            return kontekst.Wszystkie<T>().AsQueryable();
        }
    }

    internal sealed class KategorieDokumentow : DaneEncji<KategoriaDokumentu>, IKategorieDokumentow, IKategorieDokumentowDane
    {
        public KategorieDokumentow(Kontekst k) : base(k) { }
        public IKategorieDokumentowDane Dane => this;
    }

    /// <summary>Statusy dokumentów, numerowane tak jak w kolumnie Dokumenty.StatusDokumentuId.</summary>
    internal sealed class StatusyDokumentow : IStatusyDokumentow, IStatusyDokumentowDaneDomyslne
    {
        internal const int WydanyTowar = 9, OdlozoneWydanie = 11, PrzyjetyTowar = 13, DoRealizacji = 1;
        public IStatusyDokumentowDaneDomyslne DaneDomyslne => this;
        public StatusDokumentu Rozchod_Wykonany => new StatusDokumentu { Id = WydanyTowar, Nazwa = "Wydany towar" };
        public StatusDokumentu Rozchod_Odlozony => new StatusDokumentu { Id = OdlozoneWydanie, Nazwa = "Odłożone wydanie towaru" };
        public StatusDokumentu Przychod_Wykonany => new StatusDokumentu { Id = PrzyjetyTowar, Nazwa = "Przyjęty towar" };
    }

    internal sealed class Konfiguracje : IKonfiguracje, IKonfiguracjeDaneDomyslne
    {
        public IKonfiguracjeDaneDomyslne DaneDomyslne => this;
        public Konfiguracja RozchodWewnetrzny => new Konfiguracja { Symbol = "RW", Nazwa = "Rozchód wewnętrzny", Rozchod = true, StatusDomyslny = StatusyDokumentow.WydanyTowar };
        public Konfiguracja PrzychodWewnetrzny => new Konfiguracja { Symbol = "PW", Nazwa = "Przychód wewnętrzny", Przychod = true, StatusDomyslny = StatusyDokumentow.PrzyjetyTowar };
        public Konfiguracja PrzyjecieZewnetrzne => new Konfiguracja { Symbol = "PZ", Nazwa = "Przyjęcie zewnętrzne", Przychod = true, StatusDomyslny = StatusyDokumentow.PrzyjetyTowar };
        public Konfiguracja WydanieZewnetrzne => new Konfiguracja { Symbol = "WZ", Nazwa = "Wydanie zewnętrzne", Rozchod = true, StatusDomyslny = StatusyDokumentow.WydanyTowar };
    }

    /// <summary>Obiekty biznesowe dokumentów jednego rodzaju.</summary>
    internal abstract class UslugaDokumentow<TOb, TDok> : DaneEncji<TDok> where TDok : Dokument, new() where TOb : class
    {
        protected UslugaDokumentow(Kontekst k) : base(k) { }
        protected abstract TOb Obiekt(ObiektDokumentu o);
        public TOb Znajdz(TDok dokument) => dokument == null ? null : Obiekt(new ObiektDokumentu(kontekst, dokument, null));
        /// <summary>Nowy dokument; przychody i partie (stany do wydania) są czytane z bazy od nowa.</summary>
        public TOb Utworz(Konfiguracja konfiguracja)
        {
            kontekst.Odswiez<Przychod>();
            kontekst.Odswiez<Partia>();
            return Obiekt(new ObiektDokumentu(kontekst, kontekst.Nowa(new TDok { Symbol = konfiguracja.Symbol }), konfiguracja));
        }
    }

    internal sealed class DokumentyLogistyczne : DaneEncji<Dokument>, IDokumenty, IDokumentyDane
    {
        public DokumentyLogistyczne(Kontekst k) : base(k) { }
        public IDokumentyDane Dane => this;
        public IDokumentLogistyczny Znajdz(Dokument d) => d == null ? null : new ObiektDokumentu(kontekst, d, null);
    }

    internal sealed class RozchodyWewnetrzne : UslugaDokumentow<IRozchodWewnetrzny, DokumentRW>, IRozchodyWewnetrzne, IRozchodyWewnetrzneDane
    {
        public RozchodyWewnetrzne(Kontekst k) : base(k) { }
        public IRozchodyWewnetrzneDane Dane => this;
        protected override IRozchodWewnetrzny Obiekt(ObiektDokumentu o) => o;
    }

    internal sealed class PrzychodyWewnetrzne : UslugaDokumentow<IPrzychodWewnetrzny, DokumentPW>, IPrzychodyWewnetrzne, IPrzychodyWewnetrzneDane
    {
        public PrzychodyWewnetrzne(Kontekst k) : base(k) { }
        public IPrzychodyWewnetrzneDane Dane => this;
        protected override IPrzychodWewnetrzny Obiekt(ObiektDokumentu o) => o;
    }

    internal sealed class PrzyjeciaZewnetrzne : UslugaDokumentow<IPrzyjecieZewnetrzne, DokumentPZ>, IPrzyjeciaZewnetrzne, IPrzyjeciaZewnetrzneDane
    {
        public PrzyjeciaZewnetrzne(Kontekst k) : base(k) { }
        public IPrzyjeciaZewnetrzneDane Dane => this;
        protected override IPrzyjecieZewnetrzne Obiekt(ObiektDokumentu o) => o;
    }

    internal sealed class WydaniaZewnetrzne : UslugaDokumentow<IWydanieZewnetrzne, DokumentWZ>, IWydaniaZewnetrzne, IWydaniaZewnetrzneDane
    {
        public WydaniaZewnetrzne(Kontekst k) : base(k) { }
        public IWydaniaZewnetrzneDane Dane => this;
        protected override IWydanieZewnetrzne Obiekt(ObiektDokumentu o) => o;
    }

    internal sealed class ZamowieniaDoDostawcow : UslugaDokumentow<IZamowienieDoDostawcy, DokumentZD>, IZamowieniaDoDostawcow, IZamowieniaDoDostawcowDane
    {
        public ZamowieniaDoDostawcow(Kontekst k) : base(k) { }
        public IZamowieniaDoDostawcowDane Dane => this;
        protected override IZamowienieDoDostawcy Obiekt(ObiektDokumentu o) => o;
    }

    internal sealed class ZamowieniaOdKlientow : UslugaDokumentow<IZamowienieOdKlienta, DokumentZK>, IZamowieniaOdKlientow, IZamowieniaOdKlientowDane
    {
        public ZamowieniaOdKlientow(Kontekst k) : base(k) { }
        public IZamowieniaOdKlientowDane Dane => this;
        protected override IZamowienieOdKlienta Obiekt(ObiektDokumentu o) => o;
    }

    internal sealed class PozycjaRozbiciaPrzyjeciowa : IPozycjaRozbiciaPrzyjeciowa
    {
        public decimal Ilosc { get; set; }
        public string KodDostawy { get; set; }
    }

    internal sealed class PozycjaRozbiciaRozchodowa : IPozycjaRozbiciaRozchodowa
    {
        internal Przychod Przychod;
        public Partia PartiaZrodlowa { get; internal set; }
        public decimal Ilosc { get; set; }
    }

    internal sealed class RozbiciePozycji : IRozbiciePozycjiPrzyjeciowe, IRozbiciePozycjiRozchodowe
    {
        private readonly ObiektDokumentu dokument;
        private readonly PozycjaDokumentu pozycja;
        private readonly List<PozycjaRozbiciaPrzyjeciowa> przyjecia = new List<PozycjaRozbiciaPrzyjeciowa>();
        private readonly List<PozycjaRozbiciaRozchodowa> wydania = new List<PozycjaRozbiciaRozchodowa>();

        public RozbiciePozycji(ObiektDokumentu dokument, PozycjaDokumentu pozycja)
        {
            this.dokument = dokument;
            this.pozycja = pozycja;
            if (dokument.Przychodowy)
            {
                if (pozycja.PartiePrzyjecia != null && pozycja.PartiePrzyjecia.Count > 0)
                    przyjecia.AddRange(pozycja.PartiePrzyjecia.Select(p => new PozycjaRozbiciaPrzyjeciowa { Ilosc = p.Item1, KodDostawy = p.Item2 }));
                else
                    przyjecia.Add(new PozycjaRozbiciaPrzyjeciowa { Ilosc = pozycja.Ilosc });
            }
            else
            {
                // Każdy przychód asortymentu z pozostałą ilością w magazynie dokumentu to jedna pozycja
                // rozbicia, z ilością już przydzieloną tej pozycji.
                foreach (var p in dokument.DostepnePrzychody(pozycja))
                {
                    var partia = p.PartiaId.HasValue ? dokument.Kontekst.Znajdz<Partia>(p.PartiaId.Value) : null;
                    if (partia == null) partia = new Partia { Id = p.PartiaId ?? 0, Numer = p.KodDostawy, Przychody = new List<Przychod> { p } };
                    var przydzielono = pozycja.PartieWydania?.Where(w => w.Item1.Id == p.Id).Sum(w => w.Item2) ?? 0m;
                    wydania.Add(new PozycjaRozbiciaRozchodowa { Przychod = p, PartiaZrodlowa = partia, Ilosc = przydzielono });
                }
            }
        }

        IEnumerable<IPozycjaRozbiciaPrzyjeciowa> IRozbiciePozycjiPrzyjeciowe.Pozycje => przyjecia;
        IEnumerable<IPozycjaRozbiciaRozchodowa> IRozbiciePozycjiRozchodowe.Pozycje => wydania;

        public IPozycjaRozbiciaPrzyjeciowa DodajPozycje()
        {
            var p = new PozycjaRozbiciaPrzyjeciowa();
            przyjecia.Add(p);
            return p;
        }

        /// <summary>Ilość pozycji staje się sumą ilości rozbicia; pozycje rozbicia z zerową ilością odpadają.</summary>
        public void ZakonczRozbicie()
        {
            var przelicznik = pozycja.JednostkaMiaryAs?.Przelicznik ?? 1m;
            if (dokument.Przychodowy)
            {
                pozycja.PartiePrzyjecia = przyjecia.Where(p => p.Ilosc > 0).Select(p => Tuple.Create(p.Ilosc, p.KodDostawy)).ToList();
                pozycja.Ilosc = pozycja.PartiePrzyjecia.Sum(p => p.Item1);
            }
            else
            {
                pozycja.PartieWydania = wydania.Where(w => w.Ilosc > 0).Select(w => Tuple.Create(w.Przychod, w.Ilosc * przelicznik)).ToList();
                pozycja.Ilosc = wydania.Sum(w => w.Ilosc);
                pozycja.KosztMagazynowy = pozycja.PartieWydania.Sum(w => w.Item2 * w.Item1.KosztJednostkowy);
            }
            dokument.Dokument.PrzeliczWartosc();
        }
    }

    /// <summary>Obiekt biznesowy dokumentu każdego rodzaju, z zapisem do bazy.</summary>
    internal sealed class ObiektDokumentu : IRozchodWewnetrzny, IPrzychodWewnetrzny, IPrzyjecieZewnetrzne, IWydanieZewnetrzne,
        IZamowienieDoDostawcy, IZamowienieOdKlienta, IPozycjeDokumentu, IBusinessObject, IGetDataDomain, IDataDomain
    {
        internal readonly Kontekst Kontekst;
        private readonly Konfiguracja konfiguracja;

        public ObiektDokumentu(Kontekst kontekst, Dokument dokument, Konfiguracja konfiguracja)
        {
            Kontekst = kontekst;
            Dokument = dokument;
            this.konfiguracja = konfiguracja;
        }

        public Dokument Dokument { get; }
        DokumentRW IRozchodWewnetrzny.Dane => (DokumentRW)Dokument;
        DokumentPW IPrzychodWewnetrzny.Dane => (DokumentPW)Dokument;
        DokumentPZ IPrzyjecieZewnetrzne.Dane => (DokumentPZ)Dokument;
        DokumentWZ IWydanieZewnetrzne.Dane => (DokumentWZ)Dokument;
        DokumentZD IZamowienieDoDostawcy.Dane => (DokumentZD)Dokument;
        DokumentZK IZamowienieOdKlienta.Dane => (DokumentZK)Dokument;
        public IPozycjeDokumentu Pozycje => this;
        public object Data => Dokument;
        public IDataDomain DataDomain => this;

        internal bool Przychodowy => Dokument.Symbol == "PW" || Dokument.Symbol == "PZ";
        internal bool Rozchodowy => Dokument.Symbol == "RW" || Dokument.Symbol == "WZ";
        /// <summary>Wydanie odłożone: dokument bez ruchu magazynowego, towar zostaje na stanie do czasu wydania.</summary>
        internal bool Odlozony => Dokument.StatusDokumentu?.Id == StatusyDokumentow.OdlozoneWydanie;

        /// <summary>Dokumenty bez ruchów magazynowych (zamówienia) można usunąć zawsze, magazynowe tylko gdy ich przychodów nikt nie rozchodował.</summary>
        public bool MoznaUsunac
        {
            get
            {
                if (Dokument.Id == 0) return false;
                var dt = Kontekst.Baza.Zapytanie(@"SELECT COUNT(*) AS N FROM [ModelDanychContainer].[Rozchody] r
                    JOIN [ModelDanychContainer].[Przychody] p ON p.Id = r.PrzychodZrodlowy_Id
                    JOIN [ModelDanychContainer].[SpecyfikacjePozycji] s ON s.Partia_Id = p.Partia_Id
                    JOIN [ModelDanychContainer].[PozycjeDokumentu] poz ON poz.Id = s.PozycjaDokumentu_Id
                    WHERE poz.Dokument_Id = @id", BazaNexo.Parametr("@id", Dokument.Id));
                return dt.Rows[0].Int("N") == 0;
            }
        }

        public IEnumerator<PozycjaDokumentu> GetEnumerator() => Dokument.Pozycje.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        public PozycjaDokumentu Dodaj(Asortyment asortyment, decimal ilosc, JednostkaMiaryAsortymentu jednostka)
        {
            if (asortyment == null) throw new ArgumentNullException(nameof(asortyment));
            var p = Kontekst.Nowa(new PozycjaDokumentu { Dokument = Dokument, AsortymentId = asortyment.Id, JmId = jednostka?.Id, LP = Dokument.Pozycje.Count + 1 });
            p.StawkaVat = Przychodowy || Rozchodowy && Dokument.Symbol == "RW" ? 0m : Kontekst.StawkaVat(asortyment);
            p.Ilosc = ilosc;
            Dokument.Pozycje.Add(p);
            if (Rozchodowy) Przydziel(p);
            Dokument.PrzeliczWartosc();
            return p;
        }

        public PozycjaDokumentu DodajPozycjeNaPodstawieInnejPozycji(PozycjaDokumentu pozycja, Asortyment asortyment, decimal ilosc, JednostkaMiaryAsortymentu jednostka, Magazyn magazyn)
        {
            var p = Dodaj(asortyment, ilosc, jednostka);
            p.PozycjaZrodlowaId = pozycja.Id;
            p.PozycjeRealizowane.Add(new PozycjaRealizowana { PozycjaRealizowanaId = pozycja.Id });
            p.Cena.NettoPoRabacie = pozycja.Cena.NettoPoRabacie;
            p.Opis = pozycja.Opis;
            return p;
        }

        public void WypelnijNaPodstawieZD(IEnumerable<PozycjaDokumentu> pozycjeZD, DokumentZD zd)
        {
            Wypelnij(pozycjeZD, zd, nameof(pozycjeZD));
        }

        public void WypelnijNaPodstawieZK(IEnumerable<PozycjaDokumentu> pozycjeZK, Dokument zk)
        {
            Wypelnij(pozycjeZK, zk, nameof(pozycjeZK));
        }

        /// <summary>Przenosi na dokument kontrahenta, magazyn i wskazane pozycje zamówienia (tylko pozycje tego zamówienia).</summary>
        private void Wypelnij(IEnumerable<PozycjaDokumentu> pozycje, Dokument zamowienie, string parametr)
        {
            var lista = pozycje?.Where(p => zamowienie.Pozycje.Contains(p)).ToList();
            if (lista == null || lista.Count == 0)
                throw new ArgumentException("Brak pozycji zamówienia " + zamowienie.NumerWewnetrzny?.PelnaSygnatura + " do realizacji.", parametr);
            Dokument.Podmiot = zamowienie.Podmiot;
            if (Dokument.Magazyn == null) Dokument.Magazyn = zamowienie.Magazyn;
            foreach (var z in lista)
                DodajPozycjeNaPodstawieInnejPozycji(z, z.AsortymentAktualny, z.Ilosc, z.JednostkaMiaryAs, z.Magazyn);
        }

        public IRozbiciePozycji RozpocznijRozbicie(PozycjaDokumentu pozycja)
        {
            if (!Przychodowy && !Rozchodowy) throw new InvalidOperationException("Dokument " + Dokument.Symbol + " nie ma rozbicia na partie.");
            return new RozbiciePozycji(this, pozycja);
        }

        /// <summary>Przychody asortymentu pozycji w magazynie dokumentu, z ilością jeszcze nie wydaną (także przez inne pozycje tego dokumentu).</summary>
        internal List<Przychod> DostepnePrzychody(PozycjaDokumentu pozycja)
        {
            return Kontekst.Wszystkie<Przychod>()
                .Where(p => p.AsortymentId == pozycja.AsortymentId && p.MagazynId == Dokument.MagazynId)
                .Where(p => Pozostalo(p, pozycja) > 0)
                .OrderBy(p => p.Data).ThenBy(p => p.Id).ToList();
        }

        private decimal Pozostalo(Przychod p, PozycjaDokumentu pomin)
        {
            return p.Pozostalo - Dokument.Pozycje.Where(x => x != pomin && x.PartieWydania != null).SelectMany(x => x.PartieWydania).Where(w => w.Item1.Id == p.Id).Sum(w => w.Item2);
        }

        /// <summary>Przydział partii od najstarszego przychodu (FIFO); brak ilości zostaje jako błąd przy zapisie.</summary>
        private void Przydziel(PozycjaDokumentu p)
        {
            var asortyment = p.AsortymentAktualny;
            p.PartieWydania = new List<Tuple<Przychod, decimal>>();
            if (asortyment == null || !asortyment.Magazynowy) { p.KosztMagazynowy = 0; return; }
            var potrzeba = p.IloscWJednostceBazowej;
            foreach (var przychod in DostepnePrzychody(p))
            {
                if (potrzeba <= 0) break;
                var ile = Math.Min(potrzeba, Pozostalo(przychod, p));
                p.PartieWydania.Add(Tuple.Create(przychod, ile));
                potrzeba -= ile;
            }
            p.KosztMagazynowy = p.PartieWydania.Sum(w => w.Item2 * w.Item1.KosztJednostkowy);
        }

        public void UstawCenyIPrzelicz()
        {
            foreach (var p in Dokument.Pozycje)
                if (p.Ilosc != 0 && p.KosztMagazynowy != 0) p.Cena.NettoPoRabacie = p.KosztMagazynowy / p.Ilosc;
            Przelicz();
        }

        public void Przelicz()
        {
            Dokument.PrzeliczWartosc();
        }

        public void TraverseData(object data, Func<object, bool> visitor)
        {
            var e = data as Encja;
            if (e == null || !visitor(e)) return;
            foreach (var p in e.Podrzedne) TraverseData(p, visitor);
        }

        private bool Sprawdz()
        {
            Dokument.CzyscBledy();
            foreach (var p in Dokument.Pozycje) p.CzyscBledy();
            if ((Przychodowy || Rozchodowy) && Dokument.Magazyn == null) Dokument.BladPola("Magazyn", "Nie wskazano magazynu dokumentu.");
            if (Dokument.Pozycje.Count == 0) Dokument.BladPola("Pozycje", "Dokument nie zawiera żadnej pozycji.");
            foreach (var p in Dokument.Pozycje)
            {
                if (p.AsortymentAktualny == null) { p.BladPola("AsortymentAktualny", "Pozycja nie wskazuje asortymentu."); continue; }
                if (p.Ilosc <= 0) p.BladPola("Ilosc", "Ilość asortymentu " + p.AsortymentAktualny.Symbol + " musi być większa od zera.");
                if (Rozchodowy && !Odlozony && p.AsortymentAktualny.Magazynowy)
                {
                    if (p.PartieWydania == null) Przydziel(p);
                    var wydano = p.PartieWydania.Sum(w => w.Item2);
                    if (wydano < p.IloscWJednostceBazowej)
                        p.BladPola("Ilosc", "Brak wystarczającej ilości asortymentu " + p.AsortymentAktualny.Symbol + " w magazynie (dostępne " + wydano + ", potrzebne " + p.IloscWJednostceBazowej + ").");
                }
            }
            return !Dokument.Errors.Any() && !Dokument.MemberErrors.Any() && Dokument.Pozycje.All(p => !p.Errors.Any() && !p.MemberErrors.Any());
        }

        public bool Zapisz()
        {
            try
            {
                if (!Sprawdz()) return false;
                Dokument.PrzeliczWartosc();
                var baza = Kontekst.Baza;
                baza.Transakcja((c, t) =>
                {
                    var nowy = Dokument.Id == 0;
                    if (nowy)
                    {
                        Dokument.Id = baza.NastepneId(c, t, "Dokumenty");
                        using (var cmd = new SqlCommand("SELECT ISNULL(MAX(NumerWewnetrzny_Numer), 0) + 1 FROM [ModelDanychContainer].[Dokumenty] WHERE Symbol = @s", c, t))
                        {
                            cmd.Parameters.Add(BazaNexo.Parametr("@s", Dokument.Symbol));
                            Dokument.NumerWewnetrzny.Numer = Convert.ToInt32(cmd.ExecuteScalar());
                        }
                        Dokument.NumerWewnetrzny.PelnaSygnatura = Dokument.Symbol + " " + Dokument.NumerWewnetrzny.Numer + "/" + Dokument.DataWprowadzenia.Year;
                        if (Dokument.StatusDokumentu == null && konfiguracja != null) Dokument.StatusDokumentu = new StatusDokumentu { Id = konfiguracja.StatusDomyslny };
                    }
                    var naglowek = new Dictionary<string, object>
                    {
                        ["Symbol"] = Dokument.Symbol,
                        ["NumerWewnetrzny_Numer"] = Dokument.NumerWewnetrzny.Numer,
                        ["NumerWewnetrzny_PelnaSygnatura"] = Dokument.NumerWewnetrzny.PelnaSygnatura,
                        ["NumerZewnetrzny"] = Dokument.NumerZewnetrzny,
                        ["MagazynId"] = Dokument.MagazynId,
                        ["PodmiotId"] = Dokument.PodmiotId,
                        ["WystawilaOsobaId"] = Dokument.WystawilaOsobaId,
                        ["Tytul"] = Dokument.Tytul,
                        ["Podtytul"] = Dokument.Podtytul,
                        ["Uwagi"] = Dokument.Uwagi,
                        ["Wystawil"] = Dokument.Wystawil,
                        ["Odebral"] = Dokument.Odebral,
                        ["DataWprowadzenia"] = Dokument.DataWprowadzenia,
                        ["DokumentHandlowy_DataMagazynowa"] = Dokument.DataWprowadzenia,
                        ["KategoriaDokumentuId"] = Dokument.KategoriaDokumentu?.Id,
                        ["StatusDokumentuId"] = Dokument.StatusDokumentu?.Id,
                        ["Dokument_FlagaWlasna_Id"] = Dokument.FlagaWlasna?.Id,
                        ["Wartosc_NettoPoRabacie"] = Dokument.Wartosc.NettoPoRabacie,
                        ["Wartosc_BruttoPoRabacie"] = Dokument.Wartosc.BruttoPoRabacie,
                        ["Wartosc_VatPoRabacie"] = Dokument.Wartosc.VatPoRabacie,
                        ["WartoscTowarowNetto"] = Dokument.Wartosc.NettoPoRabacie,
                        ["WartoscTowarowBrutto"] = Dokument.Wartosc.BruttoPoRabacie,
                        ["WartoscOpakowanPrzyjetych"] = 0m,
                        ["WartoscOpakowanWydanych"] = 0m,
                        ["KwotaDoZaplaty"] = Dokument.Wartosc.BruttoPoRabacie,
                    };
                    // For a document that already has an Id, this stub rewrites only the header
                    // row and returns. Its lines, lots, receipts, issues and stock levels stay as
                    // they were first saved, whereas nexo saves the document together with its
                    // lines.
                    if (!nowy)
                    {
                        baza.Zmien(c, t, "Dokumenty", Dokument.Id, naglowek);
                        return;
                    }
                    naglowek["Id"] = Dokument.Id;
                    baza.Wstaw(c, t, "Dokumenty", naglowek);
                    foreach (var p in Dokument.Pozycje) ZapiszPozycje(baza, c, t, p);
                });
                Kontekst.Odswiez();
                return true;
            }
            catch (Exception ex)
            {
                Dokument.Blad(ex.Message);
                return false;
            }
        }

        private void ZapiszPozycje(BazaNexo baza, SqlConnection c, SqlTransaction t, PozycjaDokumentu p)
        {
            p.Id = baza.NastepneId(c, t, "PozycjeDokumentu");
            var iloscBaz = p.IloscWJednostceBazowej;
            if (Przychodowy) p.KosztMagazynowy = p.Wartosc.NettoPoRabacie;
            baza.Wstaw(c, t, "PozycjeDokumentu", new Dictionary<string, object>
            {
                ["Id"] = p.Id,
                ["Dokument_Id"] = Dokument.Id,
                ["LP"] = p.LP,
                ["AsortymentAktualnyId"] = p.AsortymentId,
                ["JednostkaMiaryAsId"] = p.JednostkaMiaryAs?.Id,
                ["Ilosc"] = p.Ilosc,
                ["IloscWJednostceBazowej"] = iloscBaz,
                ["Opis"] = p.Opis,
                ["Termin"] = p.Termin,
                ["PozycjaZrodlowa_Id"] = p.PozycjaZrodlowaId,
                ["Cena_NettoPoRabacie"] = p.Cena.NettoPoRabacie,
                ["Cena_BruttoPoRabacie"] = p.Cena.BruttoPoRabacie,
                ["Cena_RabatWartosc"] = p.Cena.NettoPrzedRabatem - p.Cena.NettoPoRabacie,
                ["Wartosc_NettoPoRabacie"] = p.Wartosc.NettoPoRabacie,
                ["Wartosc_BruttoPoRabacie"] = p.Wartosc.BruttoPoRabacie,
                ["Wartosc_VatPoRabacie"] = p.Wartosc.VatPoRabacie,
                ["KosztMagazynowy"] = p.KosztMagazynowy,
                ["JednostkowyKosztMagazynowy"] = iloscBaz == 0 ? 0m : p.KosztMagazynowy / iloscBaz,
            });
            var asortyment = p.AsortymentAktualny;
            if (asortyment == null || !asortyment.Magazynowy) return;
            if (Przychodowy)
            {
                var partie = p.PartiePrzyjecia != null && p.PartiePrzyjecia.Count > 0 ? p.PartiePrzyjecia : new List<Tuple<decimal, string>> { Tuple.Create(p.Ilosc, (string)null) };
                foreach (var partia in partie)
                {
                    var ilosc = partia.Item1 * (p.JednostkaMiaryAs?.Przelicznik ?? 1m);
                    var partiaId = baza.NastepneId(c, t, "Partie");
                    baza.Wstaw(c, t, "Partie", new Dictionary<string, object> { ["Id"] = partiaId, ["Numer"] = partia.Item2, ["Ilosc"] = ilosc, ["Termin"] = p.Termin });
                    baza.Wstaw(c, t, "Przychody", new Dictionary<string, object>
                    {
                        ["Id"] = baza.NastepneId(c, t, "Przychody"), ["Asortyment_Id"] = asortyment.Id, ["Data"] = Dokument.DataWprowadzenia,
                        ["Ilosc"] = ilosc, ["Magazyn_Id"] = Dokument.MagazynId, ["Partia_Id"] = partiaId
                    });
                    baza.Wstaw(c, t, "SpecyfikacjePozycji", new Dictionary<string, object>
                    {
                        ["Id"] = baza.NastepneId(c, t, "SpecyfikacjePozycji"), ["PozycjaDokumentu_Id"] = p.Id, ["Partia_Id"] = partiaId,
                        ["Numer"] = partia.Item2, ["Ilosc"] = ilosc, ["JednostkaMiaryAsortymentu_Id"] = p.JednostkaMiaryAs?.Id, ["Termin"] = p.Termin
                    });
                    ZmienStan(baza, c, t, asortyment.Id, ilosc);
                }
            }
            else if (Rozchodowy && !Odlozony)
            {
                foreach (var w in p.PartieWydania)
                {
                    baza.Wstaw(c, t, "Rozchody", new Dictionary<string, object>
                    {
                        ["Id"] = baza.NastepneId(c, t, "Rozchody"), ["Asortyment_Id"] = asortyment.Id, ["Data"] = Dokument.DataWprowadzenia,
                        ["Ilosc"] = w.Item2, ["Magazyn_Id"] = Dokument.MagazynId, ["Partia_Id"] = w.Item1.PartiaId,
                        ["PrzychodZrodlowy_Id"] = w.Item1.Id, ["PrzychodPierwotny_Id"] = w.Item1.Id, ["Wydanie_Id"] = p.Id
                    });
                    ZmienStan(baza, c, t, asortyment.Id, -w.Item2);
                }
            }
        }

        /// <summary>Zmienia dostępną ilość w StanyMagazynowe (wiersz asortyment + magazyn, dopisany gdy go nie ma).</summary>
        private void ZmienStan(BazaNexo baza, SqlConnection c, SqlTransaction t, int asortymentId, decimal zmiana)
        {
            var n = baza.Wykonaj(c, t, "UPDATE [ModelDanychContainer].[StanyMagazynowe] SET IloscDostepna = ISNULL(IloscDostepna, 0) + @z WHERE Asortyment_Id = @a AND Magazyn_Id = @m",
                BazaNexo.Parametr("@z", zmiana), BazaNexo.Parametr("@a", asortymentId), BazaNexo.Parametr("@m", Dokument.MagazynId));
            if (n > 0) return;
            var wiersz = new Dictionary<string, object> { ["Asortyment_Id"] = asortymentId, ["Magazyn_Id"] = Dokument.MagazynId, ["IloscDostepna"] = zmiana };
            if (baza.Kolumny(c, t, "StanyMagazynowe").Contains("Id", StringComparer.OrdinalIgnoreCase)) wiersz["Id"] = baza.NastepneId(c, t, "StanyMagazynowe");
            baza.Wstaw(c, t, "StanyMagazynowe", wiersz);
        }

        /// <summary>Usuwa dokument z pozycjami i ruchami; przy rozchodzie przywraca stan.</summary>
        public bool Usun()
        {
            try
            {
                if (Dokument.Id == 0 || !MoznaUsunac) return false;
                var baza = Kontekst.Baza;
                baza.Transakcja((c, t) =>
                {
                    var id = BazaNexo.Parametr("@id", Dokument.Id);
                    foreach (var p in Dokument.Pozycje.Where(x => x.AsortymentAktualny != null && x.AsortymentAktualny.Magazynowy))
                    {
                        var pid = BazaNexo.Parametr("@p", p.Id);
                        if (Rozchodowy && !Odlozony)
                        {
                            var ile = Convert.ToDecimal(new SqlCommand("SELECT ISNULL(SUM(Ilosc), 0) FROM [ModelDanychContainer].[Rozchody] WHERE Wydanie_Id = @p", c, t) { Parameters = { pid } }.ExecuteScalar());
                            ZmienStan(baza, c, t, p.AsortymentId.Value, ile);
                        }
                        if (Przychodowy)
                        {
                            var ile = Convert.ToDecimal(new SqlCommand("SELECT ISNULL(SUM(Ilosc), 0) FROM [ModelDanychContainer].[SpecyfikacjePozycji] WHERE PozycjaDokumentu_Id = @p", c, t) { Parameters = { BazaNexo.Parametr("@p", p.Id) } }.ExecuteScalar());
                            ZmienStan(baza, c, t, p.AsortymentId.Value, -ile);
                        }
                    }
                    baza.Wykonaj(c, t, "DELETE FROM [ModelDanychContainer].[Rozchody] WHERE Wydanie_Id IN (SELECT Id FROM [ModelDanychContainer].[PozycjeDokumentu] WHERE Dokument_Id = @id)", BazaNexo.Parametr("@id", Dokument.Id));
                    baza.Wykonaj(c, t, "DELETE FROM [ModelDanychContainer].[Przychody] WHERE Partia_Id IN (SELECT s.Partia_Id FROM [ModelDanychContainer].[SpecyfikacjePozycji] s JOIN [ModelDanychContainer].[PozycjeDokumentu] p ON p.Id = s.PozycjaDokumentu_Id WHERE p.Dokument_Id = @id)", BazaNexo.Parametr("@id", Dokument.Id));
                    baza.Wykonaj(c, t, "DELETE FROM [ModelDanychContainer].[Partie] WHERE Id IN (SELECT s.Partia_Id FROM [ModelDanychContainer].[SpecyfikacjePozycji] s JOIN [ModelDanychContainer].[PozycjeDokumentu] p ON p.Id = s.PozycjaDokumentu_Id WHERE p.Dokument_Id = @id)", BazaNexo.Parametr("@id", Dokument.Id));
                    baza.Wykonaj(c, t, "DELETE FROM [ModelDanychContainer].[SpecyfikacjePozycji] WHERE PozycjaDokumentu_Id IN (SELECT Id FROM [ModelDanychContainer].[PozycjeDokumentu] WHERE Dokument_Id = @id)", BazaNexo.Parametr("@id", Dokument.Id));
                    baza.Wykonaj(c, t, "DELETE FROM [ModelDanychContainer].[PozycjeDokumentu] WHERE Dokument_Id = @id", BazaNexo.Parametr("@id", Dokument.Id));
                    baza.Wykonaj(c, t, "DELETE FROM [ModelDanychContainer].[Dokumenty] WHERE Id = @id", BazaNexo.Parametr("@id", Dokument.Id));
                });
                Kontekst.Odswiez();
                return true;
            }
            catch (Exception ex)
            {
                Dokument.Blad(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Does nothing in this stub, while a nexo business object releases what it holds when
        /// disposed.
        /// </summary>
        public void Dispose() { }
    }
}

// Stand-in for the nexo host's API (InsERT.Moria.ModelDanych): the entities that the project
// reads and fills, loaded from and saved to the nexo database's ModelDanychContainer tables.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using InsERT.Moria.Sfera;
using InsERT.Mox.Validation;

namespace InsERT.Moria.ModelDanych
{
    /// <summary>Encja: identyfikator i błędy walidacji.</summary>
    public abstract class Encja : ITypedDataErrorInfo
    {
        internal Kontekst Kontekst;
        internal readonly List<IDataError> Bledy = new List<IDataError>();
        internal readonly List<KeyValuePair<IDataError, string>> BledyPol = new List<KeyValuePair<IDataError, string>>();

        public int Id { get; set; }

        public IEnumerable<IDataError> Errors => Bledy;
        public IEnumerable<IGrouping<IDataError, string>> MemberErrors => BledyPol.GroupBy(b => b.Key, b => b.Value);

        internal void Blad(string opis) => Bledy.Add(new DataError(opis));
        internal void BladPola(string pole, string opis) => BledyPol.Add(new KeyValuePair<IDataError, string>(new DataError(opis), pole));
        internal void CzyscBledy() { Bledy.Clear(); BledyPol.Clear(); }

        /// <summary>Encje podrzędne, po których przechodzi walidacja.</summary>
        internal virtual IEnumerable<Encja> Podrzedne => Enumerable.Empty<Encja>();
    }

    public class JednostkaMiary : Encja
    {
        public string Symbol { get; set; }
        public int? Precyzja { get; set; }
    }

    public class JednostkaMiaryAsortymentu : Encja
    {
        internal int AsortymentId;
        internal int JednostkaMiaryId;
        internal decimal przelicznik = 1m;
        public JednostkaMiary JednostkaMiary => Kontekst.Znajdz<JednostkaMiary>(JednostkaMiaryId);
        public string Symbol => JednostkaMiary?.Symbol;
        /// <summary>Precyzja ilości w tej jednostce (liczba miejsc po przecinku).</summary>
        public int? Precyzja => JednostkaMiary?.Precyzja;
        /// <summary>Ile jednostek podstawowych zawiera jedna ta jednostka.</summary>
        public decimal Przelicznik => przelicznik;
    }

    public class Asortyment : Encja
    {
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
        public string Uwagi { get; set; }
        public string PKWiU { get; set; }
        public int Rodzaj_Id { get; set; }
        public int? Grupa_Id { get; set; }
        public decimal CenaEwidencyjna { get; set; }
        internal Guid? StawkaVatId;
        internal int? PodstawowaJmId;

        /// <summary>
        /// Each read builds a new List from the Kontekst, so items added to or removed from the
        /// returned collection are not kept; a later read gives a fresh list again.
        /// </summary>
        public ICollection<JednostkaMiaryAsortymentu> JednostkiMiar => Kontekst.Wszystkie<JednostkaMiaryAsortymentu>().Where(j => j.AsortymentId == Id).ToList();
        public JednostkaMiaryAsortymentu PodstawowaJednostkaMiaryAsortymentu =>
            PodstawowaJmId.HasValue ? Kontekst.Znajdz<JednostkaMiaryAsortymentu>(PodstawowaJmId.Value) : JednostkiMiar.FirstOrDefault();
        public JednostkaMiaryAsortymentu JednostkaSprzedazy => PodstawowaJednostkaMiaryAsortymentu;
        /// <summary>Usługi (rodzaje 1 i 8, jak w zapytaniach dordaVio) nie mają stanów magazynowych.</summary>
        internal bool Magazynowy => Rodzaj_Id != 1 && Rodzaj_Id != 8;
    }

    public class Magazyn : Encja
    {
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        public string Opis { get; set; }
    }

    public class Osoba : Encja
    {
        public string Imie { get; set; }
        public string Nazwisko { get; set; }
        internal int? PodmiotId;
    }

    public class Podmiot : Encja
    {
        public string NazwaSkrocona { get; set; }
        public string NIP { get; set; }
        public Osoba Osoba => Kontekst.Wszystkie<Osoba>().FirstOrDefault(o => o.PodmiotId == Id);
    }

    public class KategoriaDokumentu : Encja
    {
        public string Nazwa { get; set; }
        public string Podtytul { get; set; }
    }

    public class StatusDokumentu : Encja
    {
        public string Nazwa { get; set; }
    }

    public class FlagaWlasna : Encja
    {
        public string Nazwa { get; set; }
    }

    /// <summary>Konfiguracja (definicja) dokumentu: jego symbol i status domyślny.</summary>
    public class Konfiguracja : Encja
    {
        public string Symbol { get; set; }
        public string Nazwa { get; set; }
        internal int StatusDomyslny;
        internal bool Przychod;
        internal bool Rozchod;
    }

    public class Przychod : Encja
    {
        public decimal Ilosc { get; set; }
        internal int AsortymentId;
        internal int MagazynId;
        internal int? PartiaId;
        internal decimal Pozostalo;
        internal decimal KosztJednostkowy;
        internal string KodDostawy;
        internal DateTime Data;
    }

    public class Partia : Encja
    {
        public string Numer { get; set; }
        public decimal Ilosc { get; set; }
        public DateTime? Termin { get; set; }
        public ICollection<Przychod> Przychody { get; internal set; } = new List<Przychod>();
    }

    public class NumerDokumentu
    {
        public int Numer { get; set; }
        public string PelnaSygnatura { get; set; }
    }

    /// <summary>Kwoty netto/brutto przed i po rabacie; zmiana kwoty przelicza pozycję, do której należą.</summary>
    public class Kwoty
    {
        private decimal nettoPrzed, nettoPo, bruttoPrzed, bruttoPo;
        internal Action<Kwoty> Zmieniono;

        public decimal NettoPrzedRabatem { get => nettoPrzed; set { nettoPrzed = value; Zmieniono?.Invoke(this); } }
        public decimal NettoPoRabacie { get => nettoPo; set { nettoPo = value; Zmieniono?.Invoke(this); } }
        public decimal BruttoPrzedRabatem { get => bruttoPrzed; set { bruttoPrzed = value; Zmieniono?.Invoke(this); } }
        public decimal BruttoPoRabacie { get => bruttoPo; set { bruttoPo = value; Zmieniono?.Invoke(this); } }
        public decimal VatPoRabacie => bruttoPo - nettoPo;

        internal void Ustaw(decimal nettoPrzed, decimal nettoPo, decimal bruttoPrzed, decimal bruttoPo)
        {
            this.nettoPrzed = nettoPrzed; this.nettoPo = nettoPo; this.bruttoPrzed = bruttoPrzed; this.bruttoPo = bruttoPo;
        }
    }

    /// <summary>Pozycja innego dokumentu realizowana przez pozycję.</summary>
    public class PozycjaRealizowana
    {
        public int PozycjaRealizowanaId { get; set; }
    }

    public class PozycjaDokumentu : Encja
    {
        private decimal ilosc;
        internal decimal StawkaVat;
        internal Dokument Dokument;
        internal int? AsortymentId;
        internal int? JmId;
        internal int? MagazynId;
        internal int? PozycjaZrodlowaId;
        /// <summary>Podział na partie: przy przyjęciu (ilość, kod dostawy), przy wydaniu (przychód, ilość).</summary>
        internal List<Tuple<decimal, string>> PartiePrzyjecia;
        internal List<Tuple<Przychod, decimal>> PartieWydania;

        public PozycjaDokumentu()
        {
            Cena = new Kwoty { Zmieniono = k => { PrzeliczBrutto(k); Wartosc.Ustaw(k.NettoPrzedRabatem * ilosc, k.NettoPoRabacie * ilosc, k.BruttoPrzedRabatem * ilosc, k.BruttoPoRabacie * ilosc); } };
            Wartosc = new Kwoty { Zmieniono = k => { PrzeliczBrutto(k); if (ilosc != 0) Cena.Ustaw(k.NettoPrzedRabatem / ilosc, k.NettoPoRabacie / ilosc, k.BruttoPrzedRabatem / ilosc, k.BruttoPoRabacie / ilosc); } };
        }

        private void PrzeliczBrutto(Kwoty k)
        {
            k.Ustaw(k.NettoPrzedRabatem, k.NettoPoRabacie, Math.Round(k.NettoPrzedRabatem * (1 + StawkaVat), 2), Math.Round(k.NettoPoRabacie * (1 + StawkaVat), 2));
        }

        public int LP { get; set; }
        public string Opis { get; set; }
        public DateTime? Termin { get; set; }
        public Kwoty Cena { get; }
        public Kwoty Wartosc { get; }
        public decimal KosztMagazynowy { get; internal set; }
        public decimal CenaEwidencyjna => AsortymentAktualny?.CenaEwidencyjna ?? 0m;

        public decimal Ilosc
        {
            get => ilosc;
            set { ilosc = value; Wartosc.Ustaw(Cena.NettoPrzedRabatem * ilosc, Cena.NettoPoRabacie * ilosc, Cena.BruttoPrzedRabatem * ilosc, Cena.BruttoPoRabacie * ilosc); }
        }

        public decimal IloscWJednostceBazowej => ilosc * (JednostkaMiaryAs?.Przelicznik ?? 1m);

        public int? AsortymentAktualnyId => AsortymentId;
        public Asortyment AsortymentAktualny => AsortymentId.HasValue ? Kontekst.Znajdz<Asortyment>(AsortymentId.Value) : null;
        public JednostkaMiaryAsortymentu JednostkaMiaryAs => JmId.HasValue ? Kontekst.Znajdz<JednostkaMiaryAsortymentu>(JmId.Value) : AsortymentAktualny?.PodstawowaJednostkaMiaryAsortymentu;
        public Magazyn Magazyn => MagazynId.HasValue ? Kontekst.Znajdz<Magazyn>(MagazynId.Value) : Dokument?.Magazyn;
        public ICollection<PozycjaRealizowana> PozycjeRealizowane { get; } = new List<PozycjaRealizowana>();

        public void UstawIlosc(decimal nowaIlosc)
        {
            Ilosc = nowaIlosc;
            if (PartiePrzyjecia != null && PartiePrzyjecia.Count == 1) PartiePrzyjecia[0] = Tuple.Create(nowaIlosc, PartiePrzyjecia[0].Item2);
            PartieWydania = null;
        }
    }

    public class Dokument : Encja
    {
        private Magazyn magazyn;
        internal int? MagazynId;
        internal int? PodmiotId;
        internal int? WystawilaOsobaId;

        public Dokument()
        {
            Wartosc = new Kwoty();
            NumerWewnetrzny = new NumerDokumentu();
        }

        public string Symbol { get; set; }
        public NumerDokumentu NumerWewnetrzny { get; internal set; }
        public string NumerZewnetrzny { get; set; }
        public string Tytul { get; set; }
        public string Podtytul { get; set; }
        public string Uwagi { get; set; }
        public string Wystawil { get; set; }
        public string Odebral { get; set; }
        public DateTime DataWprowadzenia { get; set; } = DateTime.Today;
        public KategoriaDokumentu KategoriaDokumentu { get; set; }
        public StatusDokumentu StatusDokumentu { get; set; }
        public FlagaWlasna FlagaWlasna { get; set; }
        public Kwoty Wartosc { get; }
        public ICollection<PozycjaDokumentu> Pozycje { get; } = new List<PozycjaDokumentu>();

        public Magazyn Magazyn
        {
            get => magazyn ?? (MagazynId.HasValue ? magazyn = Kontekst.Znajdz<Magazyn>(MagazynId.Value) : null);
            set { magazyn = value; MagazynId = value?.Id; }
        }

        private Podmiot podmiot;
        public Podmiot Podmiot
        {
            get => podmiot ?? (PodmiotId.HasValue ? podmiot = Kontekst.Znajdz<Podmiot>(PodmiotId.Value) : null);
            set { podmiot = value; PodmiotId = value?.Id; }
        }

        private Osoba wystawilaOsoba;
        public Osoba WystawilaOsoba
        {
            get => wystawilaOsoba ?? (WystawilaOsobaId.HasValue ? wystawilaOsoba = Kontekst.Znajdz<Osoba>(WystawilaOsobaId.Value) : null);
            set { wystawilaOsoba = value; WystawilaOsobaId = value?.Id; }
        }

        /// <summary>Koszt magazynowy wydanych towarów (bez opakowań, usług i opłat).</summary>
        public decimal KosztMagazynowyTowarowWydanych => Pozycje.Where(p => p.AsortymentAktualny != null && !Opakowanie(p.AsortymentAktualny) && p.AsortymentAktualny.Magazynowy).Sum(p => p.KosztMagazynowy);
        public decimal KosztMagazynowyOpakowanWydanych => Pozycje.Where(p => p.AsortymentAktualny != null && Opakowanie(p.AsortymentAktualny)).Sum(p => p.KosztMagazynowy);
        /// <summary>Opakowania: rodzaje 3, 5, 6 i 7, jak w zapytaniach dordaVio.</summary>
        static bool Opakowanie(Asortyment a) => a.Rodzaj_Id == 3 || a.Rodzaj_Id == 5 || a.Rodzaj_Id == 6 || a.Rodzaj_Id == 7;

        internal override IEnumerable<Encja> Podrzedne => Pozycje;

        internal void PrzeliczWartosc()
        {
            Wartosc.Ustaw(Pozycje.Sum(p => p.Wartosc.NettoPrzedRabatem), Pozycje.Sum(p => p.Wartosc.NettoPoRabacie),
                Pozycje.Sum(p => p.Wartosc.BruttoPrzedRabatem), Pozycje.Sum(p => p.Wartosc.BruttoPoRabacie));
        }
    }

    public class DokumentRW : Dokument { }
    public class DokumentPW : Dokument { }
    public class DokumentPZ : Dokument { }
    public class DokumentWZ : Dokument { }
    public class DokumentZD : Dokument { }
    public class DokumentZK : Dokument { }

    /// <summary>Skojarzenie dwóch dokumentów.</summary>
    public class Skojarzenie : Encja
    {
        public Dokument GlownyDokument { get; set; }
        public Dokument SkojarzonyDokument { get; set; }
        public string Opis { get; set; }
    }
}

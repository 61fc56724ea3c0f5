// Stand-in for the nexo host's API: products, warehouses, parties, flags, default data and
// document links, read from and written to the ModelDanychContainer tables. Not the host itself.
using System;
using System.Collections.Generic;
using System.Linq;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.DaneDomyslne;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Mox.ObiektyBiznesowe;

namespace InsERT.Moria.ModelDanych
{
    /// <summary>Szablon nowej kartoteki asortymentu.</summary>
    public class SzablonAsortymentu : Encja
    {
        public string Nazwa { get; set; }
        public int Rodzaj_Id { get; set; }
        public string SymbolJednostki { get; set; }
    }
}

namespace InsERT.Moria.DaneDomyslne
{
    public interface IKonfiguracjeDaneDomyslne
    {
        Konfiguracja RozchodWewnetrzny { get; }
        Konfiguracja PrzychodWewnetrzny { get; }
        Konfiguracja PrzyjecieZewnetrzne { get; }
        Konfiguracja WydanieZewnetrzne { get; }
    }

    public interface ISzablonyAsortymentuDaneDomyslne
    {
        SzablonAsortymentu Towar { get; }
    }
}

namespace InsERT.Moria.Asortymenty
{
    public interface IAsortymentyDane : IDane<Asortyment> { }
    public interface IJednostkiMiarDane : IDane<JednostkaMiary> { }

    public interface IAsortyment : IObiektBiznesowy
    {
        Asortyment Dane { get; }
        void WypelnijNaPodstawieSzablonu(SzablonAsortymentu szablon);
    }

    public interface IAsortymenty : IObiektyBiznesowe<IAsortyment, Asortyment, IAsortymentyDane>
    {
        IAsortyment Utworz();
    }

    public interface IJednostkiMiar : IObiektyBiznesowe<JednostkaMiary, IJednostkiMiarDane> { }

    public interface ISzablonyAsortymentu
    {
        ISzablonyAsortymentuDaneDomyslne DaneDomyslne { get; }
    }

    /// <summary>Okno kartoteki asortymentu w programie.</summary>
    public interface IAsortymentOkno
    {
        void Popraw(IAsortyment asortyment);
        void PokazInformator(Asortyment asortyment);
    }

    internal sealed class UslugaAsortymentow : DaneEncji<Asortyment>, IAsortymenty, IAsortymentyDane
    {
        public UslugaAsortymentow(Kontekst k) : base(k) { }
        public IAsortymentyDane Dane => this;
        public IAsortyment Znajdz(Asortyment a) => a == null ? null : new ObiektAsortymentu(kontekst, a);
        public IAsortyment Utworz() => new ObiektAsortymentu(kontekst, kontekst.Nowa(new Asortyment()));
    }

    internal sealed class JednostkiMiar : DaneEncji<JednostkaMiary>, IJednostkiMiar, IJednostkiMiarDane
    {
        public JednostkiMiar(Kontekst k) : base(k) { }
        public IJednostkiMiarDane Dane => this;
    }

    internal sealed class SzablonyAsortymentu : ISzablonyAsortymentu, ISzablonyAsortymentuDaneDomyslne
    {
        public ISzablonyAsortymentuDaneDomyslne DaneDomyslne => this;
        public SzablonAsortymentu Towar => new SzablonAsortymentu { Nazwa = "Towar", Rodzaj_Id = 2, SymbolJednostki = "szt." };
    }

    /// <summary>Kartoteka asortymentu: zapis do Asortymenty i JednostkiMiarAsortymentow.</summary>
    internal sealed class ObiektAsortymentu : IAsortyment
    {
        private readonly Kontekst kontekst;
        private SzablonAsortymentu szablon;

        public ObiektAsortymentu(Kontekst kontekst, Asortyment dane)
        {
            this.kontekst = kontekst;
            Dane = dane;
        }

        public Asortyment Dane { get; }

        public void WypelnijNaPodstawieSzablonu(SzablonAsortymentu szablon)
        {
            this.szablon = szablon;
            Dane.Rodzaj_Id = szablon.Rodzaj_Id;
        }

        public bool Zapisz()
        {
            Dane.CzyscBledy();
            if (string.IsNullOrWhiteSpace(Dane.Symbol)) Dane.BladPola("Symbol", "Symbol asortymentu nie może być pusty.");
            if (string.IsNullOrWhiteSpace(Dane.Nazwa)) Dane.BladPola("Nazwa", "Nazwa asortymentu nie może być pusta.");
            if (Dane.MemberErrors.Any()) return false;
            try
            {
                kontekst.Baza.Transakcja((c, t) =>
                {
                    var wartosci = new Dictionary<string, object> { ["Symbol"] = Dane.Symbol, ["Nazwa"] = Dane.Nazwa, ["Opis"] = Dane.Opis, ["Uwagi"] = Dane.Uwagi, ["PKWiU"] = Dane.PKWiU, ["Rodzaj_Id"] = Dane.Rodzaj_Id, ["Grupa_Id"] = Dane.Grupa_Id };
                    if (Dane.Id != 0) { kontekst.Baza.Zmien(c, t, "Asortymenty", Dane.Id, wartosci); return; }
                    Dane.Id = kontekst.Baza.NastepneId(c, t, "Asortymenty");
                    wartosci["Id"] = Dane.Id;
                    wartosci["IsInRecycleBin"] = false;
                    kontekst.Baza.Wstaw(c, t, "Asortymenty", wartosci);
                    var jm = kontekst.Wszystkie<JednostkaMiary>().FirstOrDefault(j => j.Symbol == szablon?.SymbolJednostki) ?? kontekst.Wszystkie<JednostkaMiary>().FirstOrDefault();
                    if (jm != null)
                        kontekst.Baza.Wstaw(c, t, "JednostkiMiarAsortymentow", new Dictionary<string, object>
                        {
                            ["Id"] = kontekst.Baza.NastepneId(c, t, "JednostkiMiarAsortymentow"), ["Asortyment_Id"] = Dane.Id, ["AsortymentPodstawowej_Id"] = Dane.Id, ["JednostkaMiary_Id"] = jm.Id
                        });
                });
                kontekst.Odswiez();
                return true;
            }
            catch (Exception ex)
            {
                Dane.Blad(ex.Message);
                return false;
            }
        }

        public bool Usun()
        {
            if (Dane.Id == 0) return false;
            kontekst.Baza.Transakcja((c, t) => kontekst.Baza.Zmien(c, t, "Asortymenty", Dane.Id, new Dictionary<string, object> { ["IsInRecycleBin"] = true }));
            kontekst.Odswiez();
            return true;
        }

        public void Dispose() { }
    }
}

namespace InsERT.Moria.ModelOrganizacyjny
{
    public interface IMagazynyDane : IDane<Magazyn> { }
    public interface IMagazyny : IObiektyBiznesowe<Magazyn, IMagazynyDane> { }

    internal sealed class Magazyny : DaneEncji<Magazyn>, IMagazyny, IMagazynyDane
    {
        public Magazyny(Kontekst k) : base(k) { }
        public IMagazynyDane Dane => this;
    }
}

namespace InsERT.Moria.Klienci
{
    public interface IPodmiotyDane : IDane<Podmiot> { }
    public interface IPodmioty : IObiektyBiznesowe<Podmiot, IPodmiotyDane> { }

    internal sealed class Podmioty : DaneEncji<Podmiot>, IPodmioty, IPodmiotyDane
    {
        public Podmioty(Kontekst k) : base(k) { }
        public IPodmiotyDane Dane => this;
    }
}

namespace InsERT.Moria.Flagi
{
    public interface IFlagiWlasneDane : IDane<FlagaWlasna> { }

    public interface IFlagaWlasna
    {
        FlagaWlasna Dane { get; }
    }

    public interface IFlagiWlasne : IObiektyBiznesowe<IFlagaWlasna, FlagaWlasna, IFlagiWlasneDane> { }

    internal sealed class FlagiWlasne : DaneEncji<FlagaWlasna>, IFlagiWlasne, IFlagiWlasneDane
    {
        private sealed class Flaga : IFlagaWlasna { public FlagaWlasna Dane { get; set; } }
        public FlagiWlasne(Kontekst k) : base(k) { }
        public IFlagiWlasneDane Dane => this;
        public IFlagaWlasna Znajdz(FlagaWlasna f) => f == null ? null : new Flaga { Dane = f };
    }
}

namespace InsERT.Moria.Skojarzenia
{
    public interface ISkojarzenie : IObiektBiznesowy
    {
        Skojarzenie Dane { get; }
    }

    public interface ISkojarzenia
    {
        ISkojarzenie Utworz();
    }

    internal sealed class UslugaSkojarzen : ISkojarzenia
    {
        private readonly Kontekst kontekst;
        public UslugaSkojarzen(Kontekst k) { kontekst = k; }
        public ISkojarzenie Utworz() => new ObiektSkojarzenia(kontekst, kontekst.Nowa(new Skojarzenie()));
    }

    /// <summary>Skojarzony dokument wskazuje dokument główny w Dokumenty.Dokument_DokumentPowiazany_Id.</summary>
    internal sealed class ObiektSkojarzenia : ISkojarzenie
    {
        private readonly Kontekst kontekst;
        public ObiektSkojarzenia(Kontekst k, Skojarzenie s) { kontekst = k; Dane = s; }
        public Skojarzenie Dane { get; }

        public bool Zapisz()
        {
            Dane.CzyscBledy();
            if (Dane.GlownyDokument == null || Dane.GlownyDokument.Id == 0) Dane.BladPola("GlownyDokument", "Brak zapisanego dokumentu głównego.");
            if (Dane.SkojarzonyDokument == null || Dane.SkojarzonyDokument.Id == 0) Dane.BladPola("SkojarzonyDokument", "Brak zapisanego dokumentu skojarzonego.");
            if (Dane.MemberErrors.Any()) return false;
            kontekst.Baza.Transakcja((c, t) => kontekst.Baza.Zmien(c, t, "Dokumenty", Dane.SkojarzonyDokument.Id,
                new Dictionary<string, object> { ["Dokument_DokumentPowiazany_Id"] = Dane.GlownyDokument.Id }));
            kontekst.Odswiez();
            return true;
        }

        public bool Usun()
        {
            if (Dane.SkojarzonyDokument == null || Dane.SkojarzonyDokument.Id == 0) return false;
            kontekst.Baza.Transakcja((c, t) => kontekst.Baza.Zmien(c, t, "Dokumenty", Dane.SkojarzonyDokument.Id,
                new Dictionary<string, object> { ["Dokument_DokumentPowiazany_Id"] = null }));
            kontekst.Odswiez();
            return true;
        }

        public void Dispose() { }
    }
}

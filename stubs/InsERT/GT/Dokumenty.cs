// Stand-in for the Subiekt GT / Navireo Sfera COM API (namespace InsERT), not the host itself:
// documents. Saving writes the header (dok__Dokument), the lines (dok_Pozycja), the stock
// movements (dok_MagRuch: a receipt opens a delivery series, an issue draws from the oldest or the
// dispatched series) and the stock levels (tw_Stan) in one transaction, in the columns that the
// project's own queries read. A call that would open the document window or print writes on the
// console what it would have shown; the document window stands for the user accepting a new
// document there, so it is saved.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace InsERT
{
    public class SuDokumentyManager
    {
        private readonly SesjaGT sesja;
        internal SuDokumentyManager(SesjaGT s) { sesja = s; }

        public SuDokument DodajRW() => new SuDokument(sesja, 13, "RW");
        public SuDokument DodajPW() => new SuDokument(sesja, 12, "PW");
        public SuDokument DodajMM() => new SuDokument(sesja, 9, "MM");
        public SuDokument DodajPZ() => new SuDokument(sesja, 10, "PZ");
        public SuDokument DodajWZ() => new SuDokument(sesja, 11, "WZ");
        public SuDokument DodajZD() => new SuDokument(sesja, 15, "ZD");
        public SuDokument DodajZK() => new SuDokument(sesja, 16, "ZK");

        /// <summary>Dokument definiowalny (dok_DokumentDefiniowalny): typ i skrót z definicji.</summary>
        public SuDokument DodajDokumentDefiniowalny(int definicjaId)
        {
            var dt = sesja.Baza.Zapytanie("SELECT dd_Id, dd_DokTyp, dd_Skrot FROM dok_DokumentDefiniowalny WHERE dd_Id = @id", BazaGT.P("@id", definicjaId));
            if (dt.Rows.Count == 0) throw new ArgumentException("Nie ma dokumentu definiowalnego " + definicjaId + ".");
            return new SuDokument(sesja, dt.Rows[0].Int("dd_DokTyp"), dt.Rows[0].Str("dd_Skrot")) { definiowalnyId = definicjaId };
        }

        public SuDokument Wczytaj(int id) => SuDokument.Wczytaj(sesja, id);
        public SuDokument WczytajDokument(int id) => SuDokument.Wczytaj(sesja, id);
    }

    public class SuBraki
    {
        public bool PomijanieRezerwacji { get; set; }
    }

    public class SuPozycje
    {
        private readonly SuDokument dokument;
        internal readonly List<SuPozycja> Lista = new List<SuPozycja>();
        internal SuPozycje(SuDokument d) { dokument = d; }

        /// <summary>Dodaje pozycję towaru o podanym identyfikatorze (tw_Id), w jego podstawowej jednostce.</summary>
        public SuPozycja Dodaj(object towarId)
        {
            var id = Convert.ToInt32(towarId);
            var dt = dokument.Sesja.Baza.Zapytanie("SELECT tw_Id, tw_Rodzaj, tw_JednMiary FROM tw__Towar WHERE tw_Id = @id", BazaGT.P("@id", id));
            if (dt.Rows.Count == 0) throw new ArgumentException("Nie ma towaru " + id + ".");
            var p = new SuPozycja(dokument) { TowarId = id, TowarRodzaj = dt.Rows[0].Int("tw_Rodzaj"), Jm = dt.Rows[0].Str("tw_JednMiary"), IloscJm = 1 };
            Lista.Add(p);
            return p;
        }

        public int Liczba => Lista.Count;
        public SuPozycja get_Element(int numer) => Lista[numer - 1];
        public Indeks<SuPozycja> Element => new Indeks<SuPozycja>(get_Element);

        /// <summary>Ceny pozycji według poziomu cen dokumentu (tw_Cena.tc_CenaNetto{poziom}).</summary>
        public void PrzeliczWedlugPoziomuCen()
        {
            foreach (var p in Lista)
            {
                var dt = dokument.Sesja.Baza.Zapytanie("SELECT * FROM tw_Cena WHERE tc_IdTowar = @id", BazaGT.P("@id", p.TowarId));
                if (dt.Rows.Count > 0) p.CenaNettoPrzedRabatem = p.CenaNettoPoRabacie = dt.Rows[0].Dec("tc_CenaNetto" + Math.Max(1, dokument.PoziomCenyId));
            }
        }
    }

    public class SuPozycja
    {
        private readonly SuDokument dokument;
        private decimal? wartosc;
        internal int Id;
        internal int TowarId;
        internal readonly List<Tuple<int, decimal>> Dyspozycje = new List<Tuple<int, decimal>>();
        internal decimal Koszt;
        internal SuPozycja(SuDokument d) { dokument = d; }

        public int TowarRodzaj { get; internal set; }
        public decimal IloscJm { get; set; }
        public string Jm { get; set; }
        public string Opis { get; set; }
        public string KodDostawy { get; set; }
        public decimal CenaNettoPrzedRabatem { get; set; }
        public decimal CenaNettoPoRabacie { get; set; }
        public decimal WartoscNettoPoRabacie { get => wartosc ?? Math.Round(CenaNettoPoRabacie * IloscJm, 2); set { wartosc = value; if (IloscJm != 0) CenaNettoPoRabacie = value / IloscJm; } }
        public decimal WartoscMagazynowa => dokument.Przychodowy ? WartoscNettoPoRabacie : Koszt;

        /// <summary>Wydaje ilość z dostawy (ruchu przyjęcia dok_MagRuch.mr_Id); ilość pozycji rośnie o nią.</summary>
        public void Dysponuj(object ruchId, object ilosc)
        {
            var q = Convert.ToDecimal(ilosc);
            Dyspozycje.Add(Tuple.Create(Convert.ToInt32(ruchId), q));
            IloscJm += q;
        }

        public void Usun() => dokument.Pozycje.Lista.Remove(this);
    }

    /// <summary>Document statuses as dok_Status stores them (the project's StatusDokumentuGT numbering: 3 = deferred, waiting).</summary>
    public enum SubiektDokumentStatusEnum { sdsOczekujacy = 3 }

    public class SuDokument
    {
        internal readonly SesjaGT Sesja;
        internal int definiowalnyId;
        private readonly Dictionary<string, object> polaWlasne = new Dictionary<string, object>();
        private bool zamkniety;

        internal SuDokument(SesjaGT sesja, int typ, string symbol)
        {
            Sesja = sesja;
            Typ = typ;
            Symbol = symbol;
            Pozycje = new SuPozycje(this);
            MagazynNadawczyId = sesja.MagazynId;
            DataWystawienia = DateTime.Today;
            Tytul = NazwaTypu(typ);
        }

        internal int Typ { get; }
        internal string Symbol { get; }
        internal bool Przychodowy => Typ == 12 || Typ == 10;
        internal bool Rozchodowy => Typ == 13 || Typ == 11 || Typ == 9;

        public int Identyfikator { get; private set; }
        public string NumerPelny { get; private set; }
        public string Tytul { get; set; }
        public string Uwagi { get; set; }
        public string NumerOryginalny { get; set; }
        public DateTime DataWystawienia { get; set; }
        public DateTime? TerminRealizacji { get; set; }
        public int KategoriaId { get; set; }
        public int KontrahentId { get; set; }
        public int OdbiorcaId { get; set; }
        public int MagazynNadawczyId { get; set; }
        public int MagazynOdbiorczyId { get; set; }
        public int PoziomCenyId { get; set; }
        private int statusDokumentu;
        /// <summary>dok_Status. Callers assign either the number or a SubiektDokumentStatusEnum member, as the COM property takes both.</summary>
        public object StatusDokumentu { get => statusDokumentu; set => statusDokumentu = Convert.ToInt32(value); }
        public string FlagaNazwa { get; set; }
        public string FlagaKomentarz { get; set; }
        public SuPozycje Pozycje { get; }
        public SuBraki PozycjeBrakujace { get; } = new SuBraki();
        public decimal WartoscNetto => Pozycje.Lista.Sum(p => p.WartoscNettoPoRabacie);
        public decimal WartoscMagazynowa => Pozycje.Lista.Sum(p => p.WartoscMagazynowa);

        public void set_PoleWlasne(string pole, object wartosc) => polaWlasne[pole] = wartosc;

        /// <summary>Typ obiektu pól własnych dokumentu (pw_Pole.pwp_TypObiektu), jak w kodach programu (TypObiektuPWR_ERP).</summary>
        private int TypObiektuPol
        {
            get
            {
                switch (Typ)
                {
                    case 16: return -8;
                    case 15: return -7;
                    case 11: return -4;
                    case 10: return -3;
                    case 2: return -2;
                    default: return -Typ;
                }
            }
        }

        private static string NazwaTypu(int typ)
        {
            switch (typ)
            {
                case 13: return "Rozchód wewnętrzny";
                case 12: return "Przyjęcie wewnętrzne";
                case 9: return "Przesunięcie międzymagazynowe";
                case 10: return "Przyjęcie zewnętrzne";
                case 11: return "Wydanie zewnętrzne";
                case 15: return "Zamówienie do dostawcy";
                case 16: return "Zamówienie od klienta";
                default: return "Dokument";
            }
        }

        internal static SuDokument Wczytaj(SesjaGT sesja, int id)
        {
            sesja.Sprawdz();
            var dt = sesja.Baza.Zapytanie("SELECT * FROM dok__Dokument WHERE dok_Id = @id", BazaGT.P("@id", id));
            if (dt.Rows.Count == 0) throw new ArgumentException("Nie ma dokumentu " + id + ".");
            var r = dt.Rows[0];
            var d = new SuDokument(sesja, r.Int("dok_Typ"), null)
            {
                Identyfikator = id, NumerPelny = r.Str("dok_NrPelny"), Uwagi = r.Str("dok_Uwagi"), NumerOryginalny = r.Str("dok_NrPelnyOryg"),
                KategoriaId = r.Int("dok_KatId"), KontrahentId = r.Int("dok_PlatnikId"), OdbiorcaId = r.Int("dok_OdbiorcaId"), MagazynNadawczyId = r.Int("dok_MagId"),
                PoziomCenyId = r.Int("dok_CenyPoziom"), StatusDokumentu = r.Int("dok_Status"), definiowalnyId = r.Int("dok_DefiniowalnyId")
            };
            if (r.Ma("dok_Tytul")) d.Tytul = r.Str("dok_Tytul");
            if (r.Ma("dok_DataWyst")) d.DataWystawienia = Convert.ToDateTime(r["dok_DataWyst"]);
            foreach (DataRow p in sesja.Baza.Zapytanie("SELECT * FROM dok_Pozycja WHERE ob_DokHanId = @id OR ob_DokMagId = @id ORDER BY ob_Id", BazaGT.P("@id", id)).Rows)
                d.Pozycje.Lista.Add(new SuPozycja(d)
                {
                    Id = p.Int("ob_Id"), TowarId = p.Int("ob_TowId"), TowarRodzaj = p.Int("ob_TowRodzaj"), IloscJm = p.Dec("ob_Ilosc"), Jm = p.Str("ob_Jm"),
                    Opis = p.Str("ob_Opis"), KodDostawy = p.Str("ob_NumerSeryjny"), CenaNettoPoRabacie = p.Dec("ob_CenaNetto"), CenaNettoPrzedRabatem = p.Dec("ob_CenaNetto"),
                    Koszt = p.Dec("ob_WartMag")
                });
            return d;
        }

        public void Przelicz()
        {
            // This stub only copies the pre-discount price into lines whose post-discount price is
            // zero. Subiekt GT's recalculation reworks the whole document, including prices, taxes
            // and totals.
            foreach (var p in Pozycje.Lista.Where(x => x.CenaNettoPoRabacie == 0 && x.CenaNettoPrzedRabatem != 0)) p.CenaNettoPoRabacie = p.CenaNettoPrzedRabatem;
        }

        /// <summary>Zapisuje nowy dokument z pozycjami i ruchami magazynowymi; błąd (np. brak towaru) to wyjątek.</summary>
        public void Zapisz()
        {
            Sesja.Sprawdz();
            if (zamkniety) throw new InvalidOperationException("Dokument jest zamknięty.");
            if (Identyfikator > 0)
            {
                ZapiszNaglowek();
                foreach (var pole in polaWlasne) PolaWlasne.Ustaw(Sesja, TypObiektuPol, Identyfikator, pole.Key, pole.Value);
                return;
            }
            if (Pozycje.Liczba == 0) throw new InvalidOperationException("Dokument nie zawiera pozycji.");
            if ((Przychodowy || Rozchodowy) && MagazynNadawczyId == 0) throw new InvalidOperationException("Nie wskazano magazynu.");
            if (Typ == 9 && (MagazynOdbiorczyId == 0 || MagazynOdbiorczyId == MagazynNadawczyId)) throw new InvalidOperationException("Przesunięcie wymaga innego magazynu docelowego.");
            var baza = Sesja.Baza;
            baza.Transakcja((c, t) =>
            {
                var id = baza.NastepneId(c, t, "dok__Dokument", "dok_Id");
                var nr = Convert.ToInt32(baza.Skalar(c, t, "SELECT ISNULL(MAX(dok_Nr), 0) + 1 FROM dok__Dokument WHERE dok_Typ = @t", BazaGT.P("@t", Typ)));
                var symbol = Symbol ?? Tytul;
                // The full number here is always the symbol, the next number for the type and the
                // year. Subiekt GT builds it from the numbering pattern set up for the document
                // type.
                var nrPelny = symbol + " " + nr + "/" + DataWystawienia.Year;
                var pozycjeId = new List<int>();
                int lp = 0;
                foreach (var p in Pozycje.Lista)
                {
                    p.Id = baza.NastepneId(c, t, "dok_Pozycja", "ob_Id");
                    lp++;
                    var iloscMag = p.IloscJm * Przelicznik(c, t, p);
                    if (Rozchodowy && p.TowarRodzaj != 2 && p.TowarRodzaj != 16) Wydaj(c, t, p, iloscMag, id, MagazynNadawczyId);
                    // This stub writes gross values equal to net, with zero VAT amount and zero
                    // VAT rate. Subiekt GT computes them from each item's VAT rate.
                    baza.Wstaw(c, t, "dok_Pozycja", new Dictionary<string, object>
                    {
                        ["ob_Id"] = p.Id, ["ob_DokHanId"] = Przychodowy || Rozchodowy ? (object)null : id, ["ob_DokMagId"] = Przychodowy || Rozchodowy ? (object)id : null,
                        ["ob_DokHanLp"] = lp, ["ob_DokMagLp"] = lp, ["ob_TowId"] = p.TowarId, ["ob_TowRodzaj"] = p.TowarRodzaj, ["ob_Ilosc"] = p.IloscJm, ["ob_IloscMag"] = iloscMag,
                        ["ob_Jm"] = p.Jm, ["ob_Opis"] = p.Opis, ["ob_NumerSeryjny"] = p.KodDostawy, ["ob_CenaNetto"] = p.CenaNettoPoRabacie, ["ob_CenaBrutto"] = p.CenaNettoPoRabacie,
                        ["ob_Rabat"] = 0m, ["ob_WartNetto"] = p.WartoscNettoPoRabacie, ["ob_WartBrutto"] = p.WartoscNettoPoRabacie, ["ob_WartVat"] = 0m,
                        ["ob_WartMag"] = p.WartoscMagazynowa, ["ob_CenaMag"] = iloscMag == 0 ? 0m : p.WartoscMagazynowa / iloscMag, ["ob_MagId"] = MagazynNadawczyId,
                        ["ob_Znak"] = Rozchodowy ? -1 : 1, ["ob_Status"] = 1, ["ob_VatProc"] = 0m
                    });
                    if (Przychodowy && p.TowarRodzaj != 2 && p.TowarRodzaj != 16) Przyjmij(c, t, p, iloscMag, p.WartoscNettoPoRabacie, MagazynNadawczyId, null);
                    if (Typ == 9 && p.TowarRodzaj != 2 && p.TowarRodzaj != 16)
                        foreach (var w in p.Dyspozycje) Przyjmij(c, t, p, w.Item2, 0m, MagazynOdbiorczyId, w.Item1);
                }
                Identyfikator = id;
                NumerPelny = nrPelny;
                baza.Wstaw(c, t, "dok__Dokument", new Dictionary<string, object>
                {
                    ["dok_Id"] = id, ["dok_Typ"] = Typ, ["dok_Podtyp"] = 0, ["dok_Nr"] = nr, ["dok_NrPelny"] = nrPelny, ["dok_NrPelnyOryg"] = NumerOryginalny,
                    ["dok_DefiniowalnyId"] = definiowalnyId == 0 ? (object)null : definiowalnyId, ["dok_JestRuchMag"] = Przychodowy || Rozchodowy, ["dok_JestTylkoDoOdczytu"] = false
                });
                ZapiszNaglowek(c, t);
                foreach (var pole in polaWlasne) PolaWlasne.Ustaw(Sesja, TypObiektuPol, id, pole.Key, pole.Value);
            });
            Console.WriteLine("Sfera GT (stand-in): zapisano " + NumerPelny);
        }

        private void ZapiszNaglowek()
        {
            Sesja.Baza.Transakcja((c, t) => ZapiszNaglowek(c, t));
        }

        private void ZapiszNaglowek(SqlConnection c, SqlTransaction t)
        {
            Sesja.Baza.Zmien(c, t, "dok__Dokument", "dok_Id", Identyfikator, new Dictionary<string, object>
            {
                ["dok_MagId"] = MagazynNadawczyId == 0 ? (object)null : MagazynNadawczyId, ["dok_DataWyst"] = DataWystawienia, ["dok_DataMag"] = DataWystawienia,
                ["dok_DataOtrzym"] = DataWystawienia, ["dok_TerminRealizacji"] = TerminRealizacji, ["dok_PlatnikId"] = KontrahentId == 0 ? (object)null : KontrahentId,
                ["dok_OdbiorcaId"] = OdbiorcaId == 0 ? (KontrahentId == 0 ? (object)null : KontrahentId) : OdbiorcaId, ["dok_KatId"] = KategoriaId == 0 ? (object)null : KategoriaId,
                ["dok_CenyPoziom"] = PoziomCenyId, ["dok_Uwagi"] = Uwagi, ["dok_Tytul"] = Tytul, ["dok_NrPelnyOryg"] = NumerOryginalny, ["dok_Status"] = StatusDokumentu,
                ["dok_Wystawil"] = Sesja.OperatorNazwa, ["dok_PersonelId"] = Sesja.OperatorId, ["dok_WartNetto"] = WartoscNetto, ["dok_WartBrutto"] = WartoscNetto,
                ["dok_WartVat"] = 0m, ["dok_WartMag"] = WartoscMagazynowa, ["dok_WartTwNetto"] = WartoscNetto, ["dok_WartTwBrutto"] = WartoscNetto
            });
        }

        /// <summary>Ile jednostek magazynowych ma jednostka pozycji (tw_JednMiary.jm_Przelicznik); jednostka podstawowa to 1.</summary>
        private decimal Przelicznik(SqlConnection c, SqlTransaction t, SuPozycja p)
        {
            var dt = Sesja.Baza.Zapytanie(c, t, "SELECT jm_Przelicznik FROM tw_JednMiary WHERE jm_IdTowar = @tw AND jm_IdJednMiary = @jm", BazaGT.P("@tw", p.TowarId), BazaGT.P("@jm", p.Jm));
            return dt.Rows.Count > 0 && dt.Rows[0].Dec("jm_Przelicznik") > 0 ? dt.Rows[0].Dec("jm_Przelicznik") : 1m;
        }

        /// <summary>Nowa dostawa (seria) w magazynie: ruch przyjęcia z pozostałą ilością.</summary>
        private void Przyjmij(SqlConnection c, SqlTransaction t, SuPozycja p, decimal ilosc, decimal wartosc, int magazyn, int? seriaZrodlowa)
        {
            var baza = Sesja.Baza;
            var mrId = baza.NastepneId(c, t, "dok_MagRuch", "mr_Id");
            decimal cena = ilosc == 0 ? 0m : wartosc / ilosc;
            int seria = mrId;
            if (seriaZrodlowa.HasValue)
            {
                var zr = baza.Zapytanie(c, t, "SELECT mr_SeriaId, mr_Cena FROM dok_MagRuch WHERE mr_Id = @id", BazaGT.P("@id", seriaZrodlowa.Value));
                if (zr.Rows.Count > 0) { seria = zr.Rows[0].Int("mr_SeriaId"); cena = zr.Rows[0].Dec("mr_Cena"); }
            }
            baza.Wstaw(c, t, "dok_MagRuch", new Dictionary<string, object>
            {
                ["mr_Id"] = mrId, ["mr_DoId"] = seriaZrodlowa, ["mr_SeriaId"] = seria, ["mr_PozId"] = p.Id, ["mr_TowId"] = p.TowarId, ["mr_MagId"] = magazyn,
                ["mr_Data"] = DataWystawienia, ["mr_Ilosc"] = ilosc, ["mr_Pozostalo"] = ilosc, ["mr_Cena"] = cena
            });
            ZmienStan(c, t, p.TowarId, magazyn, ilosc);
        }

        /// <summary>Wydanie z dostaw: wskazanych przez Dysponuj, inaczej od najstarszej (z kodem dostawy pozycji, gdy podany).</summary>
        private void Wydaj(SqlConnection c, SqlTransaction t, SuPozycja p, decimal ilosc, int dokId, int magazyn)
        {
            var baza = Sesja.Baza;
            var przydzial = new List<Tuple<int, decimal>>();
            if (p.Dyspozycje.Count > 0) przydzial.AddRange(p.Dyspozycje);
            else
            {
                var dostawy = baza.Zapytanie(c, t, @"SELECT mr.mr_Id, mr.mr_Pozostalo, ISNULL(ob.ob_NumerSeryjny, '') AS Kod FROM dok_MagRuch mr
                    LEFT OUTER JOIN dok_MagRuch mr2 ON mr2.mr_Id = mr.mr_SeriaId LEFT OUTER JOIN dok_Pozycja ob ON ob.ob_Id = mr2.mr_PozId
                    WHERE mr.mr_TowId = @tw AND mr.mr_MagId = @mag AND mr.mr_Pozostalo > 0 ORDER BY mr.mr_Data, mr.mr_Id", BazaGT.P("@tw", p.TowarId), BazaGT.P("@mag", magazyn));
                var potrzeba = ilosc;
                foreach (DataRow r in dostawy.Rows)
                {
                    if (potrzeba <= 0) break;
                    if (!string.IsNullOrEmpty(p.KodDostawy) && r.Str("Kod") != p.KodDostawy) continue;
                    var ile = Math.Min(potrzeba, r.Dec("mr_Pozostalo"));
                    przydzial.Add(Tuple.Create(r.Int("mr_Id"), ile));
                    potrzeba -= ile;
                }
                if (potrzeba > 0) throw new InvalidOperationException("Brak towaru (id " + p.TowarId + ") w magazynie: brakuje " + potrzeba + ".");
                p.Dyspozycje.AddRange(przydzial);
            }
            p.Koszt = 0;
            foreach (var w in przydzial)
            {
                var dostawa = baza.Zapytanie(c, t, "SELECT mr_SeriaId, mr_Pozostalo, mr_Cena FROM dok_MagRuch WHERE mr_Id = @id", BazaGT.P("@id", w.Item1));
                if (dostawa.Rows.Count == 0 || dostawa.Rows[0].Dec("mr_Pozostalo") < w.Item2)
                    throw new InvalidOperationException("Brak towaru (id " + p.TowarId + ") w dostawie " + w.Item1 + ".");
                var cena = dostawa.Rows[0].Dec("mr_Cena");
                baza.Wykonaj(c, t, "UPDATE dok_MagRuch SET mr_Pozostalo = mr_Pozostalo - @q WHERE mr_Id = @id", BazaGT.P("@q", w.Item2), BazaGT.P("@id", w.Item1));
                baza.Wstaw(c, t, "dok_MagRuch", new Dictionary<string, object>
                {
                    ["mr_Id"] = baza.NastepneId(c, t, "dok_MagRuch", "mr_Id"), ["mr_DoId"] = w.Item1, ["mr_SeriaId"] = dostawa.Rows[0].Int("mr_SeriaId"), ["mr_PozId"] = p.Id,
                    ["mr_TowId"] = p.TowarId, ["mr_MagId"] = magazyn, ["mr_Data"] = DataWystawienia, ["mr_Ilosc"] = w.Item2, ["mr_Pozostalo"] = 0m, ["mr_Cena"] = cena
                });
                p.Koszt += Math.Round(cena * w.Item2, 2);
                ZmienStan(c, t, p.TowarId, magazyn, -w.Item2);
            }
        }

        private void ZmienStan(SqlConnection c, SqlTransaction t, int towarId, int magazyn, decimal zmiana)
        {
            var baza = Sesja.Baza;
            var n = baza.Wykonaj(c, t, "UPDATE tw_Stan SET st_Stan = ISNULL(st_Stan, 0) + @z WHERE st_TowId = @tw AND st_MagId = @mag", BazaGT.P("@z", zmiana), BazaGT.P("@tw", towarId), BazaGT.P("@mag", magazyn));
            if (n == 0)
                baza.Wstaw(c, t, "tw_Stan", new Dictionary<string, object> { ["st_TowId"] = towarId, ["st_MagId"] = magazyn, ["st_Stan"] = zmiana, ["st_StanMin"] = 0m, ["st_StanRez"] = 0m, ["st_StanMax"] = 0m });
        }

        /// <summary>Usuwa zapisany dokument: cofa ruchy (wydane ilości wracają do dostaw), usuwa pozycje i nagłówek.</summary>
        public void Usun(bool pytaj)
        {
            // This stub ignores pytaj and never asks for confirmation before deleting.
            Sesja.Sprawdz();
            if (Identyfikator <= 0) throw new InvalidOperationException("Dokument nie jest zapisany.");
            var baza = Sesja.Baza;
            baza.Transakcja((c, t) =>
            {
                // Ilości ruchów są dodatnie; wydanie to ruch pozycji rozchodowej (ob_Znak -1) w jej magazynie
                // (przyjęcie przesunięcia leży w magazynie docelowym).
                var ruchy = baza.Zapytanie(c, t, @"SELECT mr.mr_Id, mr.mr_DoId, mr.mr_TowId, mr.mr_MagId, mr.mr_Ilosc, mr.mr_Pozostalo,
                    CASE WHEN ob.ob_Znak < 0 AND mr.mr_MagId = ob.ob_MagId THEN 1 ELSE 0 END AS Wydanie FROM dok_MagRuch mr
                    JOIN dok_Pozycja ob ON ob.ob_Id = mr.mr_PozId WHERE ob.ob_DokMagId = @id OR ob.ob_DokHanId = @id", BazaGT.P("@id", Identyfikator));
                foreach (DataRow r in ruchy.Rows)
                    if (r.Int("Wydanie") == 0 && r.Dec("mr_Pozostalo") < r.Dec("mr_Ilosc"))
                        throw new InvalidOperationException("Dokument " + NumerPelny + " ma już rozchodowane dostawy.");
                foreach (DataRow r in ruchy.Rows)
                {
                    var wydanie = r.Int("Wydanie") == 1;
                    if (wydanie && r.Ma("mr_DoId"))
                        baza.Wykonaj(c, t, "UPDATE dok_MagRuch SET mr_Pozostalo = mr_Pozostalo + @q WHERE mr_Id = @id", BazaGT.P("@q", r.Dec("mr_Ilosc")), BazaGT.P("@id", r.Int("mr_DoId")));
                    ZmienStan(c, t, r.Int("mr_TowId"), r.Int("mr_MagId"), wydanie ? r.Dec("mr_Ilosc") : -r.Dec("mr_Ilosc"));
                    baza.Wykonaj(c, t, "DELETE FROM dok_MagRuch WHERE mr_Id = @id", BazaGT.P("@id", r.Int("mr_Id")));
                }
                baza.Wykonaj(c, t, "DELETE FROM dok_Pozycja WHERE ob_DokMagId = @id OR ob_DokHanId = @id", BazaGT.P("@id", Identyfikator));
                baza.Wykonaj(c, t, "DELETE FROM dok__Dokument WHERE dok_Id = @id", BazaGT.P("@id", Identyfikator));
            });
            Identyfikator = 0;
        }

        /// <summary>Okno dokumentu (stand-in): wypisuje dokument, który okno by pokazało; nowy dokument zapisuje, jak
        /// użytkownik zatwierdzający go w oknie programu (błąd zapisu jest wypisany, dokument zostaje niezapisany).</summary>
        public void Wyswietl(bool modalnie)
        {
            Console.WriteLine("Sfera GT (stand-in) [okno dokumentu] " + (NumerPelny ?? Tytul + " (nowy)") + ", magazyn " + MagazynNadawczyId + ", pozycji: " + Pozycje.Liczba);
            foreach (var p in Pozycje.Lista)
                Console.WriteLine("  towar " + p.TowarId + ": " + p.IloscJm + " " + p.Jm + (string.IsNullOrEmpty(p.KodDostawy) ? "" : ", dostawa " + p.KodDostawy));
            if (Identyfikator > 0) return;
            try { Zapisz(); }
            catch (Exception ex) { Console.WriteLine("Sfera GT (stand-in) [okno dokumentu] nie zapisano: " + ex.Message); }
        }

        /// <summary>Wydruk (stand-in): drukarki tu nie ma, wypisuje, co zostałoby wydrukowane.</summary>
        public void Drukuj(bool zPodgladem)
        {
            Console.WriteLine("Sfera GT (stand-in) [wydruk] " + (NumerPelny ?? Tytul));
        }

        public void Zamknij() { zamkniety = true; }
    }
}

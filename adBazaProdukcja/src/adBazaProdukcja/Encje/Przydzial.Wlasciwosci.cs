/*
 * Holds a production assignment and reaches its related records lazily. Each reference is kept as
 * an Id plus a cached object: the getter returns null for Id 0, otherwise loads the object once
 * and keeps it, either through the type's static Wczytaj on the database connections or, when a
 * _Buffor is set, through that buffer. Setters store the object and derive the Id from it, so the
 * two stay in step. Norm, hand time, hall and coordinates fall back to the order item, and hall
 * and coordinates also save the fallback for a saved assignment. The methods estimate progress
 * from time blocks against norm time and compare component quantities issued and returned in stock
 * movements with what was produced and rejected.
 */
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace adBazaProdukcja.Encje
{
    public partial class Przydział : TreeList.IVirtualTreeListData, IEquatable<Przydział>
    {
        /// <summary>
        /// Cached counterparts of the matching properties; null means not loaded yet, so the next
        /// read of the property loads it again.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private IBazaERP bazaMagazyn;
        private IBazaERP bazaKadry;
        private PozycjaZlecenia pozycjaZlecenia;
        private Uzytkownik brygadzista;
        private Stanowisko stanowiskoPracownika;
        private List<Bloczek> bloczki;
        private Produkcja produkcja;
        private NormaProdukcji normaProdukcji;
        private Int32 czas_z_reki;
        private List<RuchMagazynowy> ruchyMagazynowe;
        private string wspolrzedne;
        private FlagaWlasna flagaWlasna;
        private Hala hala;
        private Przydział nadPrzydzial;
        private Przydział sparowany;
        private List<OdrzutProdukcji> odrzutyProdukcji;
        private List<Paleta> palety;
        private List<Pomiar> pomiary;

        /// <summary>
        /// When set, the lazy getters ask this buffer for related records instead of calling
        /// Wczytaj on the databases, so many assignments read together can share loaded objects.
        /// </summary>
        public _Buffor Buffor { get; set; }

        /// <summary>
        /// The buffer is optional; with null, every lazy getter goes straight to the three database
        /// connections passed here, which are kept for later loads and saves.
        /// </summary>
        public Przydział(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            Buffor = _buffor;
            bazaProdukcji = _bazaProdukcji;
            bazaMagazyn = _bazaMagazyn;
            bazaKadry = _bazaKadry;
        }

        /// <summary>
        /// Code below treats 0 as an assignment not yet saved: the coordinate and hall fallbacks
        /// save only when Id is nonzero, and the movement setter clears the buffer only when Id
        /// &gt; 0.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Only the PozycjaZlecenia setter changes this, so the Id always matches the object last
        /// assigned, or 0 after assigning null.
        /// </summary>
        public int PozycjaZlecenia_Id { get; private set; }

        public virtual PozycjaZlecenia PozycjaZlecenia
        {
            get
            {
                if (PozycjaZlecenia_Id == 0)
                    return null;
                else
                {
                    // Loaded at most once; a null result from the loader leaves the field null, so
                    // the next read tries again.
                    if (pozycjaZlecenia == null)
                    {
                        if (Buffor == null)
                            PozycjaZlecenia.Wczytaj(out pozycjaZlecenia, bazaProdukcji, bazaMagazyn, bazaKadry, PozycjaZlecenia_Id, false);
                        else
                            pozycjaZlecenia = Buffor.GetPozycjaZlecenia(PozycjaZlecenia_Id);
                    }
                    return pozycjaZlecenia;
                }
            }
            set
            {
                pozycjaZlecenia = value;
                PozycjaZlecenia_Id = ((value == null) ? 0 : value.Id);
            }
        }

        public int Brygadzista_Id { get; private set; }

        public virtual Uzytkownik Brygadzista
        {
            get
            {
                if (Brygadzista_Id == 0)
                    return null;
                else
                {
                    // Same load-once pattern as PozycjaZlecenia: the cache is checked before the
                    // buffer or the database is asked.
                    if (brygadzista == null)
                    {
                        if (Buffor == null)
                            Encje.Uzytkownik.Wczytaj(out brygadzista, bazaProdukcji, bazaMagazyn, bazaKadry, Brygadzista_Id, false);
                        else
                            brygadzista = Buffor.GetUzytkownik(Brygadzista_Id);
                    }
                    return brygadzista;
                }
            }
            set
            {
                brygadzista = value;
                Brygadzista_Id = ((value == null) ? 0 : value.Id);
            }
        }

        public int StanowiskoPracownika_Id { get; private set; }

        public virtual Stanowisko StanowiskoPracownika
        {
            get
            {
                if (StanowiskoPracownika_Id == 0)
                    return null;
                else
                {
                    // Loaded once and cached; CzyPasujeMUElementMasowy in the reconciliation
                    // methods is called on this object.
                    if (stanowiskoPracownika == null)
                    {
                        if (Buffor == null)
                            Stanowisko.Wczytaj(out stanowiskoPracownika, bazaProdukcji, bazaMagazyn, bazaKadry, StanowiskoPracownika_Id, false);
                        else
                            stanowiskoPracownika = Buffor.GetStanowisko(StanowiskoPracownika_Id);
                    }
                    return stanowiskoPracownika;
                }
            }
            set
            {
                stanowiskoPracownika = value;
                StanowiskoPracownika_Id = ((value == null) ? 0 : value.Id);
            }
        }

        public decimal Ilosc { get; set; }
        public string DodatkoweInfo { get; set; }
        public StatusPrzydzialu StatusPrzydzialu { get; set; }
        public int NumerPorzadkowy { get; set; }

        public virtual List<Bloczek> Bloczki
        {
            get
            {
                // The loader is handed this assignment and the getter then returns whatever the
                // field holds; nothing here assigns it, so the loader is expected to fill it
                // through the setter.
                if (bloczki == null)
                {
                    Bloczek.WczytajBloczkiPrzydziału(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                }
                return bloczki;
            }
            set
            {
                bloczki = value;
            }
        }

        public int Produkcja_Id { get; private set; }

        public virtual Produkcja Produkcja
        {
            get
            {
                if (Produkcja_Id == 0)
                    return null;
                else
                {
                    // Loaded once, from the buffer when one is set.
                    if (produkcja == null)
                    {
                        if (Buffor == null)
                            Encje.Produkcja.Wczytaj(out produkcja, bazaProdukcji, bazaMagazyn, bazaKadry, Produkcja_Id, false);
                        else
                            produkcja = Buffor.GetProdukcja(Produkcja_Id);
                    }
                    // Re-links the production record to this assignment on every read, including
                    // one taken from a shared buffer, so its Przydzial points back here.
                    if (produkcja != null)
                        produkcja.Przydzial = this;
                    return produkcja;
                }
            }
            set
            {
                produkcja = value;
                Produkcja_Id = ((value == null) ? 0 : value.Id);
            }
        }

        public virtual Boolean Anulowane { get; set; }
        public Boolean AutoPauza { get; set; }

        public int NormaProdukcji_Id { get; private set; }

        public virtual NormaProdukcji NormaProdukcji
        {
            get
            {
                // With no norm of its own the assignment uses the order item's norm; reading it
                // loads PozycjaZlecenia first.
                if (NormaProdukcji_Id == 0)
                    return this.PozycjaZlecenia.NormaProdukcji;
                else
                {
                    if (normaProdukcji == null)
                    {
                        if (Buffor == null)
                            Encje.NormaProdukcji.Wczytaj(out normaProdukcji, bazaProdukcji, bazaMagazyn, bazaKadry, NormaProdukcji_Id, false);
                        else
                            normaProdukcji = Buffor.GetNormaProdukcji(NormaProdukcji_Id);
                    }
                    return normaProdukcji;
                }
            }
            set
            {
                normaProdukcji = value;
                NormaProdukcji_Id = ((value == null) ? 0 : value.Id);
            }
        }

        /// <summary>
        /// Zero means unset: the getter then copies the order item's hand time and keeps it. An
        /// explicit 0 therefore cannot stay stored, as the next read replaces it with the order
        /// item's value.
        /// </summary>
        public int Czas_z_reki
        {
            get
            {
                if (czas_z_reki == 0)
                    czas_z_reki = this.PozycjaZlecenia.Czas_z_reki;
                return czas_z_reki;
            }
            set
            {
                czas_z_reki = value;
            }
        }

        public RodzajPrzygotowania RodzajPrzygotowania_z_reki { get; set; }
        public Boolean WydanoJuzWszystkieElementy { get; set; }

        public List<RuchMagazynowy> RuchyMagazynowe
        {
            get
            {
                // Filled by the loader or by the buffer, both given this assignment; the return
                // value of neither call is used, so the field is expected to be set from inside
                // them.
                if (ruchyMagazynowe == null)
                {
                    if (Buffor == null)
                        Encje.RuchMagazynowy.WczytajRuchyMagazynowePrzydzialu(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                    else
                        Buffor.GetListaRuchyMagazynowePrzydzialu(this);
                }
                return ruchyMagazynowe;
            }
            set
            {
                ruchyMagazynowe = value;
                // Setting null on a saved assignment that uses a buffer also makes the buffer
                // forget its list, so the next read loads fresh movements instead of the stale
                // shared list.
                if (value == null && Buffor != null && Id > 0)
                    Buffor.ZapomnijListeRuchowMagazynowychPrzydzialu(Id);
            }
        }

        public FlagaUwonieniaPrzydzialu FlagaUwonienia { get; set; }

        public string Wspolrzedne
        {
            get
            {
                // Coordinates are built once on demand, when NaString of the stored value gives an
                // empty string, and are then kept in the field.
                if (wspolrzedne.NaString() == "")
                {
                    // Clears the order item's cached assignment list before counting, so the count
                    // is taken from the list as its getter now supplies it and not from an earlier
                    // copy.
                    this.PozycjaZlecenia.Przydziały = null;
                    // Format is order name, position of the item within the order, and position of
                    // this assignment within the item, each counted by Ids not greater than the
                    // own Id. Example: items with Ids 10, 14 and 20 and this item being 14 give
                    // "Poz 2"; assignments 31 and 35 with this one being 35 give "Prz 2".
                    wspolrzedne = this.PozycjaZlecenia.Zlecenie.Nazwa + "//Poz " + this.PozycjaZlecenia.Zlecenie.Pozycje.Count(p => p.Id <= this.PozycjaZlecenia.Id) + "//Prz " + this.PozycjaZlecenia.Przydziały.Count(p => p.Id <= this.Id) + "//";
                    // Only a saved assignment writes the coordinates back; an unsaved one rebuilds
                    // them on each read while the field stays empty.
                    if (Id != 0)
                        ZapiszTylkoWspolrzedne(bazaProdukcji);
                }

                return wspolrzedne;
            }
        }

        /// <summary>
        /// Sets the coordinates without saving and without building them, so a value read from the
        /// database can be loaded without triggering the getter's computation.
        /// </summary>
        public void UstawWspolrzedne(string wsp)
        {
            wspolrzedne = wsp;
        }

        public Boolean Akordowy { get; set; }
        /// <summary>
        /// Confirmed: the work is finished and reported (Zakończone).
        /// </summary>
        public bool Potwierdzony => StatusPrzydzialu == StatusPrzydzialu.Zakończone;
        public DateTime DataStartu { get; set; }
        public int FlagaWlasna_Id { get; private set; }

        public adBazaProdukcja.Encje.FlagaWlasna FlagaWlasna
        {
            get
            {
                if (FlagaWlasna_Id == 0)
                    return null;
                else
                {
                    if (flagaWlasna == null)
                    {
                        // Unlike the other references this one never uses the buffer and its
                        // loader takes no bazaKadry.
                        adBazaProdukcja.Encje.FlagaWlasna.Wczytaj(out flagaWlasna, bazaProdukcji, bazaMagazyn, FlagaWlasna_Id, false);
                    }
                    return flagaWlasna;
                }
            }
            set
            {
                flagaWlasna = value;
                FlagaWlasna_Id = ((value == null) ? 0 : value.Id);
            }
        }

        public string FlagaWlasnaUwaga { get; set; }
        public int Hala_Id { get; private set; }
        public adBazaProdukcja.Encje.Hala Hala
        {
            get
            {
                // A zero Id does not end here as it does for other references; control falls
                // through to the fallback below.
                if (Hala_Id == 0)
                { }
                else
                {
                    if (hala == null)
                    {
                        if (Buffor == null)
                            adBazaProdukcja.Encje.Hala.Wczytaj(out hala, bazaProdukcji, bazaMagazyn, bazaKadry, Hala_Id, false);
                        else
                            hala = Buffor.GetHala(Hala_Id);
                    }
                }

                // Reached when there is no own hall or it could not be loaded. The order item's
                // hall is taken and cached, and a saved assignment persists it, so later reads
                // find a nonzero Hala_Id after reload.
                if (hala == null)
                {
                    hala = this.PozycjaZlecenia.Hala;
                    if (Id != 0)
                        ZapiszTylkoHala(bazaProdukcji);
                }

                return hala;
            }
            set
            {
                // Assigning null sets Hala_Id to 0, so the next read falls back to the order
                // item's hall again.
                hala = value;
                Hala_Id = ((value == null) ? 0 : value.Id);
            }
        }
        public int NadPrzydzial_Id { get; set; }
        public Przydział NadPrzydzial
        {
            get
            {
                if (NadPrzydzial_Id == 0)
                    return null;
                else
                {
                    // Loads the parent assignment, which is another Przydział with its own lazy
                    // references.
                    if (nadPrzydzial == null)
                    {
                        if (Buffor == null)
                            Przydział.Wczytaj(out nadPrzydzial, bazaProdukcji, bazaMagazyn, bazaKadry, NadPrzydzial_Id, false);
                        else
                            nadPrzydzial = Buffor.GetPrzydzial(NadPrzydzial_Id);
                    }
                    return nadPrzydzial;
                }
            }
            set
            {
                nadPrzydzial = value;
                NadPrzydzial_Id = ((value == null) ? 0 : value.Id);
            }
        }

        public string StanMaszynyPrzyStarcie { get; set; }
        public int Sparowany_Id { get; set; }
        public Przydział Sparowany
        {
            get
            {
                // The cache is checked before the Id here, so an object set through the setter is
                // returned as is; a zero Id with an empty cache gives null.
                if (sparowany == null)
                {
                    if (Sparowany_Id != 0)
                    {
                        if (Buffor == null)
                            Przydział.Wczytaj(out sparowany, bazaProdukcji, bazaMagazyn, bazaKadry, Sparowany_Id, false);
                        else
                            sparowany = Buffor.GetPrzydzial(Sparowany_Id);
                    }
                }
                return sparowany;
            }
            set
            {
                sparowany = value;
                Sparowany_Id = ((value == null) ? 0 : value.Id);
            }
        }
        public DateTime TerminZP { get; set; }
        public Int32 NumerWkolejce;

        /// <summary>
        /// Loaded through OdrzutProdukcji with this assignment passed in; the getter returns
        /// whatever the field holds afterwards.
        /// </summary>
        public virtual List<OdrzutProdukcji> OdrzutyProdukcji
        {
            get
            {
                if (odrzutyProdukcji == null)
                    OdrzutProdukcji.WczytajOdrzutyPrzydzialu(this, bazaProdukcji, bazaMagazyn, bazaKadry);
                return odrzutyProdukcji;
            }
            set
            {
                odrzutyProdukcji = value;
            }
        }

        public List<Paleta> Palety
        {
            // Same pattern as the other lists: the loader receives this assignment and the field
            // is returned after it.
            get { if (palety == null) Paleta.WczytajPaletyPrzydzialu(this, bazaProdukcji, bazaMagazyn, bazaKadry); return palety; }
            set { palety = value; }
        }

        public List<Pomiar> Pomiary
        {
            // Measurements load the same way; a loader that leaves the field null causes another
            // load on every read.
            get { if (pomiary == null) Pomiar.WczytajPomiaryPrzydzialu(this, bazaProdukcji, bazaMagazyn, bazaKadry); return pomiary; }
            set { pomiary = value; }
        }

        public DateTime? SzacowanaDataOd { get; set; }
        public DateTime? SzacowanaDataDo { get; set; }
        public string ModyfikatorSkladnikowPrzydzialu { get; set; }
        public DateTime? DataPrzydzielenia { get; set; }
        /// <summary>
        /// A backward assignment: started with a start date earlier than the moment it was assigned
        /// (work entered after the fact), so the storekeeper has nothing to bring for it.
        /// </summary>
        public bool CzyAktualnyJestPrzydzialWstecznyCzyNie => (StatusPrzydzialu == StatusPrzydzialu.W_tolku || StatusPrzydzialu == StatusPrzydzialu.Spauzowane || StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku)
            && DataPrzydzielenia.HasValue && DataStartu < DataPrzydzielenia.Value;
        public Boolean? PasujeStanMaszyny = null;

        /// <summary>
        /// Returns a fraction from 0 to 1. For running or paused work it adds the seconds of closed
        /// blocks and, for open blocks, the seconds from Data_Od to the server time, then divides
        /// by the norm time. Example: closed blocks of 1200 s, an open block started 600 s ago,
        /// norm 3600 s gives 1800 / 3600 = 0.5.
        /// </summary>
        public Decimal SzacowanyPostepProcentowy(Decimal rozdzielczosc, String stanMaszyny)
        {
            if (StatusPrzydzialu == StatusPrzydzialu.W_tolku || StatusPrzydzialu == StatusPrzydzialu.Spauzowane)
            {
                Double czasPracy = Bloczki.Where(b => b.Status == StatusBloczka.Zamknięty).Sum(x => (x.Data_Do - x.Data_Od).TotalSeconds);
                czasPracy += Bloczki.Where(b => b.Status == StatusBloczka.Otwarty).Sum(x => (bazaProdukcji.CzasSerwera(false) - x.Data_Od).TotalSeconds);
                // Work time not below the norm gives exactly 1, so overruns are capped; with a
                // norm of 0 and no work time, 0 < 0 fails and the result is 1, which also keeps
                // the division from running with a zero divisor.
                if (czasPracy < CzasSekundyWgNormy(rozdzielczosc, stanMaszyny))
                    return (Decimal)czasPracy / (Decimal)CzasSekundyWgNormy(rozdzielczosc, stanMaszyny);
                else
                    return decimal.One;
            }
            else if (StatusPrzydzialu == StatusPrzydzialu.ZakonczonyAnulowany)
                return decimal.One;
            else if (StatusPrzydzialu == StatusPrzydzialu.DoPrzygotowania)
                return decimal.Zero;
            else if (StatusPrzydzialu == StatusPrzydzialu.PrzygotowaneCzesciowo)
                return decimal.Zero;
            else if (StatusPrzydzialu == StatusPrzydzialu.Usuniety)
                return decimal.Zero;
            else if (StatusPrzydzialu == StatusPrzydzialu.W_kolejce)
                return decimal.Zero;
            else if (StatusPrzydzialu == StatusPrzydzialu.Zakończone)
                return decimal.One;
            // Statuses not listed above, such as Akord_W_toku, count as no progress.
            return decimal.Zero;
        }

        /// <summary>
        /// Checks that for every component the quantity consumed equals the quantity issued minus
        /// the quantity returned. It applies only when the norm, or the hand-entered kind if there
        /// is no norm, is one of the four kinds that require preparation; any other kind returns
        /// false.
        /// </summary>
        public Boolean CzyWyprodukowanoIOdrzuconoTyleCoWydanoIZwrocono(Int32 cechaMasowaId, Boolean masoweNeutralne)
        {
            if (this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga ||
                this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga ||
                this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM ||
                this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM ||
                this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste ||
                this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste ||
                this.NormaProdukcji != null && this.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM ||
                this.NormaProdukcji == null && this.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)
            {
                string message;
                ITowarERP towarSubiekt;
                // The ERP item is looked up by the order item's IdTw_Sub; if it cannot be read the
                // result is false, with the message discarded.
                if (bazaMagazyn.Towary.PobierzTowar(out towarSubiekt, out message, this.PozycjaZlecenia.IdTw_Sub))
                {
                    // The component list depends on the norm and may come through the buffer; a
                    // list with no components makes the loop do nothing and the method return
                    // true.
                    var skladniki = towarSubiekt.Skladniki(this.NormaProdukcji, this.Buffor);

                    foreach (ISkladnikERP skl in skladniki)
                    {
                        // A component carrying the given mass feature is skipped when the worker's
                        // station accepts it, since such material may be drawn for several
                        // machines and cannot be balanced per assignment. A feature id of 0
                        // disables the skip.
                        if (cechaMasowaId != 0 && skl.SkladnikKompletu.Cechy.Count(c => c.CechaTowaru_Id == cechaMasowaId) > 0
                            && this.StanowiskoPracownika.CzyPasujeMUElementMasowy(skl.SkladnikKompletu_Id, masoweNeutralne))
                            continue; //pominięcie skladnika, ktory jest masowy i moze byc pobrany na wiele maszyn 
                        // With component-only correction the consumption is what was recorded:
                        // raw-material rejects plus damaged elements of this component.
                        if (this.NormaProdukcji != null && (this.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladniki || this.NormaProdukcji.KorygowanieSkladnikow == RodzajKorygowania.TylkoSkladnikiStale))
                        {
                            Decimal iloscSurowiec = (this.Produkcja != null ? this.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.Surowiec && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc) : Decimal.Zero);
                            Decimal iloscOdpad = (this.Produkcja != null ? this.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc) : Decimal.Zero);
                            // Only accepted movements count; issues include excess issues, and
                            // returns are receipts from production.
                            Decimal iloscWydano = RuchyMagazynowe.Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję) && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                                                            .SelectMany(p => p.PozycjeRuchuMagazynowego)
                                                            .Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
                                                            .Sum(p => p.Ilosc);
                            Decimal iloscZwrocono = RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                                                           .SelectMany(p => p.PozycjeRuchuMagazynowego)
                                                           .Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
                                                           .Sum(p => p.Ilosc);
                            // One mismatch is enough for false; decimals are compared exactly, so
                            // any rounding difference fails the check.
                            if (iloscSurowiec + iloscOdpad != iloscWydano - iloscZwrocono)
                                return false;
                        }
                        else
                        {
                            // Otherwise consumption follows the norm: produced quantity times
                            // component quantity, converted from the set's unit to the
                            // component's. Example: 10 produced, 2 per set, both converters 1
                            // gives 20; with 1 damaged the total is 21, and 25 issued minus 4
                            // returned also gives 21, so the component passes.
                            Decimal iloscSurowiecNorma = ((this.Produkcja != null ? this.Produkcja.Ilosc : Decimal.Zero) * skl.Ilosc / skl.Komplet.PrzelicznikJm * skl.SkladnikKompletu.PrzelicznikJm);
                            Decimal iloscOdpad = (this.Produkcja != null ? this.Produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.ElementUszkodzony && o.Id_tw == skl.SkladnikKompletu_Id).Sum(o => o.Ilosc) : Decimal.Zero);
                            Decimal iloscWydano = RuchyMagazynowe.Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję) && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                                                            .SelectMany(p => p.PozycjeRuchuMagazynowego)
                                                            .Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
                                                            .Sum(p => p.Ilosc);
                            Decimal iloscZwrocono = RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                                                           .SelectMany(p => p.PozycjeRuchuMagazynowego)
                                                           .Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
                                                           .Sum(p => p.Ilosc);
                            if (iloscSurowiecNorma + iloscOdpad != iloscWydano - iloscZwrocono)
                                return false;
                        }
                    }
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Tells whether every component issued to this assignment has been fully returned. No
        /// movements at all counts as balanced and returns true at once.
        /// </summary>
        public Boolean CzyJestWyzerowany(Int32 cechaMasowaId, Boolean masoweNeutralne)
        {
            if (RuchyMagazynowe.Count == 0)
                return true;
            string message;
            Boolean wyzerowany = true;
            ITowarERP towarSubiekt;
            // If the ERP item cannot be read the loop is skipped and the result stays true.
            if (bazaMagazyn.Towary.PobierzTowar(out towarSubiekt, out message, this.PozycjaZlecenia.IdTw_Sub))
            {
                var skladniki = towarSubiekt.Skladniki(this.NormaProdukcji, this.Buffor);
                foreach (ISkladnikERP skl in skladniki)
                {
                    // Mass components accepted by the station are skipped here for the same reason
                    // as in the reconciliation above.
                    if (cechaMasowaId != 0 && skl.SkladnikKompletu.Cechy.Count(c => c.CechaTowaru_Id == cechaMasowaId)
                        > 0 && this.StanowiskoPracownika.CzyPasujeMUElementMasowy(skl.SkladnikKompletu_Id, masoweNeutralne))
                        continue; //pominięcie skladnika, ktory jest masowy i moze byc pobrany na wiele maszyn 
                    Decimal iloscWydano = RuchyMagazynowe.Where(r => (r.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || r.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję) && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                                                    .SelectMany(p => p.PozycjeRuchuMagazynowego)
                                                    .Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
                                                    .Sum(p => p.Ilosc);
                    Decimal iloscZwrocono = RuchyMagazynowe.Where(r => r.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji && r.Status == StatusRuchuMagazynowego.Zaakceptowane)
                                                   .SelectMany(p => p.PozycjeRuchuMagazynowego)
                                                   .Where(p => p.Id_tw == skl.SkladnikKompletu_Id)
                                                   .Sum(p => p.Ilosc);
                    // Consumption is not considered: issued must equal returned exactly, and the
                    // first component that differs stops the loop with false.
                    if (iloscWydano != iloscZwrocono)
                    {
                        wyzerowany = false;
                        break;
                    }
                }
            }
            return wyzerowany;
        }

        public Boolean PrzyblokowaneZadanieKh;
        public Boolean PrzyblokowaneUwolnieniem;
    }
}

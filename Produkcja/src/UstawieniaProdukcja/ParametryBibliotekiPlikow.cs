// The file library, attachments and print-template settings (used by
// P_BibliotekaPlikow-style parameter tabs, the order, pallet and workstation screens, the document
// preview). Like the other Parametry* classes, each value is one PoleUstawienia row, named
// "ParBiblioteki_...", in the production database, read again at most once a minute; a template is kept
// as the id of its WzorWydruku. The printing methods are in ParametryBibliotekiPlikow.Drukowanie.cs.
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using adBazaProdukcja.Encje;
using adWspolne;

namespace Produkcja.UstawieniaProdukcja
{
    public partial class ParametryBibliotekiPlikow
    {
        /// <summary>
        /// A printer installed on this computer; Name as the print dialogs list it.
        /// </summary>
        public class DrukarkaLokalna
        {
            public string Name { get; set; }
        }

        private readonly Dictionary<string, string> wartosci = new Dictionary<string, string>();
        private readonly Dictionary<TypObiektuEncji, PolaWlasne> polaWlasne = new Dictionary<TypObiektuEncji, PolaWlasne>();

        private string Odczytaj(string nazwa, string domyslna, RodzajPolaUstawien rodzaj)
        {
            string klucz = "ParBiblioteki_" + nazwa;
            if (wartosci.ContainsKey(klucz) && Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey(klucz)
                && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow[klucz]).TotalSeconds < 60)
                return wartosci[klucz];
            PoleUstawienia pu;
            if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, klucz))
            {
                pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                {
                    Id = 0,
                    NadPoleUstawienia = null,
                    Nazwa = klucz,
                    PodPola = new List<PoleUstawienia>(),
                    Rodzaj = rodzaj,
                    Wartosc = domyslna,
                    Użytkownik = null
                };
                pu.Zapisz(Program.BazaProdukcji, true);
            }
            Ustawienia.Handler.OstatniaSynchronizacjaParametrow[klucz] = DateTime.Now;
            wartosci[klucz] = pu.Wartosc ?? domyslna;
            return wartosci[klucz];
        }

        private void Zapisz(string nazwa, string wartosc, RodzajPolaUstawien rodzaj)
        {
            string klucz = "ParBiblioteki_" + nazwa;
            PoleUstawienia pu;
            if (!PoleUstawienia.WczytajWgNazwa(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, klucz))
                pu = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                {
                    Id = 0,
                    NadPoleUstawienia = null,
                    Nazwa = klucz,
                    PodPola = new List<PoleUstawienia>(),
                    Rodzaj = rodzaj,
                    Użytkownik = null
                };
            pu.Wartosc = wartosc;
            pu.Zapisz(Program.BazaProdukcji, true);
            wartosci[klucz] = wartosc;
        }

        private int Liczba(string nazwa) { return Odczytaj(nazwa, "0", RodzajPolaUstawien.ZwyklePole).NaInt(); }
        private void Liczba(string nazwa, int wartosc) { Zapisz(nazwa, wartosc.ToString(), RodzajPolaUstawien.ZwyklePole); }
        private string Tekst(string nazwa) { return Odczytaj(nazwa, "", RodzajPolaUstawien.ZwyklePole); }
        private void Tekst(string nazwa, string wartosc) { Zapisz(nazwa, wartosc ?? "", RodzajPolaUstawien.ZwyklePole); }

        private WzorWydruku Wzor(string nazwa)
        {
            int id = Liczba(nazwa);
            WzorWydruku wzor;
            if (id == 0 || !WzorWydruku.Wczytaj(out wzor, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, id, false)) return null;
            return wzor;
        }
        private void Wzor(string nazwa, WzorWydruku wzor) { Liczba(nazwa, wzor == null ? 0 : wzor.Id); }

        public DrukowanieEtykiet DrukowanieEtykietWP { get { return (DrukowanieEtykiet)Liczba("DrukowanieEtykietWP"); } set { Liczba("DrukowanieEtykietWP", (int)value); } }
        public DrukowanieEtykiet DrukowanieEtykietNAK { get { return (DrukowanieEtykiet)Liczba("DrukowanieEtykietNAK"); } set { Liczba("DrukowanieEtykietNAK", (int)value); } }

        /// <summary>
        /// Seconds after which the print window closes by itself; 0 keeps it open.
        /// </summary>
        public int AutoZamykanieOkienkaDrukowania { get { return Liczba("AutoZamykanieOkienkaDrukowania"); } set { Liczba("AutoZamykanieOkienkaDrukowania", value); } }

        /// <summary>
        /// Id of the ERP goods feature that marks goods whose label is not printed; 0 for none.
        /// </summary>
        public int CechaNieDrukujEtykiety { get { return Liczba("CechaNieDrukujEtykiety"); } set { Liczba("CechaNieDrukujEtykiety", value); } }

        public bool DuzeOknoZalacznikow { get { return Liczba("DuzeOknoZalacznikow") == 1; } set { Liczba("DuzeOknoZalacznikow", value ? 1 : 0); } }
        public bool TerminWaznosciZalacznikow { get { return Liczba("TerminWaznosciZalacznikow") == 1; } set { Liczba("TerminWaznosciZalacznikow", value ? 1 : 0); } }
        public string SciezkaZalacznikow { get { return Tekst("SciezkaZalacznikow"); } set { Tekst("SciezkaZalacznikow", value); } }
        public string SciezkaZalacznikowZP { get { return Tekst("SciezkaZalacznikowZP"); } set { Tekst("SciezkaZalacznikowZP", value); } }
        public string PoleWielkoscPaczki { get { return Tekst("PoleWielkoscPaczki"); } set { Tekst("PoleWielkoscPaczki", value); } }

        public WzorWydruku WzorEtykietyWP { get { return Wzor("WzorEtykietyWP"); } set { Wzor("WzorEtykietyWP", value); } }
        public WzorWydruku WzorEtykietyPAL { get { return Wzor("WzorEtykietyPAL"); } set { Wzor("WzorEtykietyPAL", value); } }
        public WzorWydruku WzorKartyProdukcji { get { return Wzor("WzorKartyProdukcji"); } set { Wzor("WzorKartyProdukcji", value); } }
        public WzorWydruku WzorLokalizacji { get { return Wzor("WzorLokalizacji"); } set { Wzor("WzorLokalizacji", value); } }
        public WzorWydruku WzorLokalizacjiA4 { get { return Wzor("WzorLokalizacjiA4"); } set { Wzor("WzorLokalizacjiA4", value); } }
        public WzorWydruku WzorNaklejki { get { return Wzor("WzorNaklejki"); } set { Wzor("WzorNaklejki", value); } }
        public WzorWydruku TranslacjaPodgladuDokumentu { get { return Wzor("TranslacjaPodgladuDokumentu"); } set { Wzor("TranslacjaPodgladuDokumentu", value); } }
        public WzorWydruku ZrodloDanychDokumentu { get { return Wzor("ZrodloDanychDokumentu"); } set { Wzor("ZrodloDanychDokumentu", value); } }

        /// <summary>
        /// The translation of the document preview, the text of TranslacjaPodgladuDokumentu; null when none is set.
        /// </summary>
        public string TranslacjaDokumentu { get { WzorWydruku w = TranslacjaPodgladuDokumentu; return w == null ? null : w.Wzorzec; } }

        /// <summary>
        /// The data source of the document preview, the text of ZrodloDanychDokumentu; null when none is set.
        /// </summary>
        public string ZrodloDanych { get { WzorWydruku w = ZrodloDanychDokumentu; return w == null ? null : w.Wzorzec; } }

        /// <summary>
        /// Whether the user flags are shown on objects of this type.
        /// </summary>
        public bool PokazujFlagi(TypObiektuEncji typ)
        {
            return Liczba("PokazujFlagi_" + typ.ToString()) == 1;
        }

        /// <summary>
        /// The user-defined fields of an object type, kept until forgotten; an empty set when none are defined.
        /// </summary>
        public PolaWlasne PolaWlasneTypu(TypObiektuEncji typ)
        {
            PolaWlasne pola;
            if (polaWlasne.TryGetValue(typ, out pola)) return pola;
            if (!PolaWlasne.Wczytaj_WgTypObiekt(out pola, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, typ) || pola == null)
                pola = new PolaWlasne(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, TypObiektu = typ, Pola = new PoleWlasne[0] };
            polaWlasne[typ] = pola;
            return pola;
        }

        public void ZapomnijPolaWlasneTypu(TypObiektuEncji typ)
        {
            polaWlasne.Remove(typ);
        }

        public void ZapomnijPolaWlasneWszystkie()
        {
            polaWlasne.Clear();
        }

        /// <summary>
        /// The names of the printers installed on this computer.
        /// </summary>
        public string[] LokalneDrukarki
        {
            get { return PrinterSettings.InstalledPrinters.Cast<string>().ToArray(); }
        }

        /// <summary>
        /// The label printers among them (LabelWriter / DYMO).
        /// </summary>
        public DrukarkaLokalna[] LokalneDrukarkiLabel
        {
            get
            {
                return LokalneDrukarki.Where(d => d.IndexOf("LabelWriter", StringComparison.OrdinalIgnoreCase) >= 0 || d.IndexOf("DYMO", StringComparison.OrdinalIgnoreCase) >= 0)
                    .Select(d => new DrukarkaLokalna { Name = d }).ToArray();
            }
        }
    }
}

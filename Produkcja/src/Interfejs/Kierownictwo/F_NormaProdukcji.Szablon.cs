// Applying a norm template to a new norm, as the goods list's "apply a
// norm template" does for the chosen kits, with the norm's fields that the template screen edits. The
// settings and the work steps of the template replace those of the new norm; what makes the norm its own
// (id, goods, symbol, name, dates, user, being current) stays. The steps, teams and measurement fields are
// copied as new records (Id 0), so saving the new norm never changes the template.
using System.Collections.Generic;
using System.Linq;
using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Kierownictwo
{
    public partial class F_NormaProdukcji
    {
        public static void NaniesSzablon(NormaProdukcji norma, NormaProdukcji szablon)
        {
            if (norma == null || szablon == null) return;

            norma.WagaKosztu = szablon.WagaKosztu;
            norma.RodzinaWyrobu = szablon.RodzinaWyrobu;
            norma.Usluga = szablon.Usluga;
            norma.MnoznikUslugi = szablon.MnoznikUslugi;
            norma.CzasSzykowania = szablon.CzasSzykowania;
            norma.CzasSprzatania = szablon.CzasSprzatania;
            norma.WariantNazwa = szablon.WariantNazwa;
            norma.DomyslnieUwolniony = szablon.DomyslnieUwolniony;
            norma.DomyslnieAkord = szablon.DomyslnieAkord;
            norma.RodzajPrzygotowania = szablon.RodzajPrzygotowania;
            norma.Testowy = szablon.Testowy;
            norma.StanMaszyny = szablon.StanMaszyny;
            norma.SkladnikiWlasne = szablon.SkladnikiWlasne;
            norma.DomyslnaBrygada = szablon.DomyslnaBrygada;
            norma.KorygowanieSkladnikow = szablon.KorygowanieSkladnikow;
            norma.KorygowanieSkladnikowEx = szablon.KorygowanieSkladnikowEx;
            norma.DodatkowyOpis = szablon.DodatkowyOpis;
            norma.BezRW = szablon.BezRW;
            norma.BezPW = szablon.BezPW;
            norma.BezRWodpadow = szablon.BezRWodpadow;
            norma.AutoPrzydzielanie = szablon.AutoPrzydzielanie;
            norma.TrybPrzydzielania = szablon.TrybPrzydzielania;
            norma.WzorWydruku = szablon.WzorWydruku;
            norma.WzorWydrukuPalet = szablon.WzorWydrukuPalet;
            norma.KategoriaDokPW = szablon.KategoriaDokPW;
            norma.KategoriaDokRW = szablon.KategoriaDokRW;
            norma.KategoriaDokRWo = szablon.KategoriaDokRWo;
            norma.DokumentDefiniowalnyPW = szablon.DokumentDefiniowalnyPW;
            norma.DokumentDefiniowalnyRW = szablon.DokumentDefiniowalnyRW;
            norma.DokumentDefiniowalnyRWo = szablon.DokumentDefiniowalnyRWo;
            norma.RejestracjaFaktow = szablon.RejestracjaFaktow;
            norma.IloscEtykiet = szablon.IloscEtykiet;
            norma.TrybFaktow = szablon.TrybFaktow;
            norma.TrybPomiarow = szablon.TrybPomiarow;
            norma.KartaPomiarowa = szablon.KartaPomiarowa;
            norma.ParametrPomiaru = szablon.ParametrPomiaru;
            norma.MagazynPW_Id = szablon.MagazynPW_Id;

            norma.PozycjeNormy = (szablon.PozycjeNormy ?? new List<PozycjaNormy>()).Where(p => !p.DoUsuniecia).OrderBy(p => p.Numer)
                .Select(p => new PozycjaNormy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                {
                    Id = 0,
                    Id_Tw = norma.Id_Tw,
                    Numer = p.Numer,
                    Czas = p.Czas,
                    Opis = p.Opis,
                    Symbol = norma.Symbol
                }).ToList();

            norma.Brygady = (szablon.Brygady ?? new List<BrygadaNormy>())
                .Select(b => new BrygadaNormy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 0, Stanowisko = b.Stanowisko }).ToList();

            norma.PolaDoPomiaru = (szablon.PolaDoPomiaru ?? new List<PolePomiaru>())
                .Select(p => new PolePomiaru(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                {
                    Id = 0,
                    TypPolaPomiaru = p.TypPolaPomiaru,
                    NumerPola = p.NumerPola,
                    KartaPomiarowa = p.KartaPomiarowa
                }).ToList();
        }
    }
}

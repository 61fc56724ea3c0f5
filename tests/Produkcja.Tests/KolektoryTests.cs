// The handheld-collector API (Kolektory3: static calls for an outside host program); the test plays the host.
using System;
using System.Collections.Generic;
using System.Linq;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using Produkcja.UrzadzeniaZewnetrzne;
using Xunit;

namespace Produkcja.Tests
{
    public class KolektoryTests : IClassFixture<ProdukcjaFixture>
    {
        readonly ProdukcjaFixture p;
        public KolektoryTests(ProdukcjaFixture p) { this.p = p; }

        [Fact]
        public void Pracownik_loguje_sie_pinem_robi_zadanie_akordowe_na_palecie_i_je_konczy()
        {
            // The production database object comes through the fixture by its property getter's
            // name; its BazaMagazyn and BazaKadry go into every entity constructor below.
            var bp = ProdukcjaFixture.Wolaj<BazaProdukcji>("get_BazaProdukcji");
            var (m, k) = (bp.BazaMagazyn, bp.BazaKadry);
            // Set up by the manager: a workstation, a worker on a post of a brigade, a piece-work task of a norm made on pallets.
            var stacja = new StacjaRobocza(bp, m, k) { Id = 0, Nazwa = "Kolektor", Opis = "", Hostname = "", DrukarkaEtykiet = "", DrukarkaWydrukow = "" };
            // The PIN 2222 is what the login at the end must match, and what picks this worker out
            // of the list the host gets.
            var pr = new Pracownik(bp, m, k) { Id = 0, Imie = "Jan", Nazwisko = "Nowak", PIN = "2222", PESEL = "", Aktywny = true, Haslo_Sub = "", RFID = "", Uwaga = "" };
            var br = new Stanowisko(bp, m, k) { Id = 0, Rola = Rola.Brygadzista, Nazwa = "Brygada", Aktywne = true, Uwaga = "", Użytkownik = p.Kierownik };
            // The brigade post is saved before the worker's post is built, because the worker's
            // post names it as Ojciec.
            Assert.True(stacja.Zapisz(bp, true) && pr.Zapisz(bp, true) && br.Zapisz(bp, false));
            // Pracownik10 ties Jan Nowak to this post, and the login below pairs the same worker
            // with the same post.
            var st = new Stanowisko(bp, m, k) { Id = 0, Rola = Rola.Pracownik, Nazwa = "Piła", Aktywne = true, Uwaga = "", Ojciec = br, Pracownik10 = pr };
            Assert.True(st.Zapisz(bp, false));
            // The norm is for item 4, the same item and symbol as the order position that uses it
            // below.
            var norma = new NormaProdukcji(bp, m, k)
            {
                Id = 0, Id_Tw = 4, Symbol = "STOL-01", Nazwa = "Stół", DataUtworzenia = DateTime.Today, DataDeaktywacji = DateTime.Today, Aktualna = true, Aktywna = true,
                WariantNumer = 1, WariantNazwa = "", Użytkownik = p.Kierownik, StanMaszyny = "", ParametrPomiaru = "", KorygowanieSkladnikow = RodzajKorygowania.ProdukcjaPaletami
            };
            Assert.True(norma.Zapisz(bp, true), "norma");
            var zl = new Zlecenie(bp, m, k)
            {
                Id = 0, Nazwa = "ZP 2/2026", Termin = DateTime.Today, Info = "", StatusZlecenia = StatusZlecenia.Aktywne, Tryb = TrybZlecenia.Prosty, Użytkownik = p.Kierownik,
                DataUtworzenia = DateTime.Today, DataAktualizacji = DateTime.Today, DataAkceptacji = DateTime.Today, DataAnulowania = DateTime.Today,
                MagazynyKreatora = new[] { new[] { 1 }, new[] { 1 }, new int[0] },
                Pozycje = new List<PozycjaZlecenia> { new PozycjaZlecenia(bp, m, k) { Id = 0, IdTw_Sub = 4, Symbol = "STOL-01", Nazwa = "Stół", Ilosc_Zlecenia = 8, NormaProdukcji = norma } }
            };
            Assert.True(zl.Zapisz(bp, true), "zlecenie");
            // The task is stored already queued as piece-work with a quantity of 8, equal to the
            // order position's quantity and to the pallet the host adds later.
            Assert.True(new Przydział(bp, m, k)
            {
                Id = 0, Akordowy = true, StatusPrzydzialu = StatusPrzydzialu.Akord_W_kolejce, Ilosc = 8, PozycjaZlecenia = zl.Pozycje[0], StanowiskoPracownika = st, Bloczki = new List<Bloczek>(),
                RuchyMagazynowe = new List<RuchMagazynowy>(), Pomiary = new List<Pomiar>(), DodatkoweInfo = "", DataStartu = DateTime.Now, TerminZP = DateTime.Today, DataPrzydzielenia = DateTime.Now
            }.Zapisz(bp, true), "przydzial");

            // The host: the worker picks himself and the post, logs in by PIN, starts his task, puts 8 pieces on a pallet, finishes.
            Assert.True(Kolektory3.Kolektory3_ListaPracownikow(bp, out Pracownik[] pracownicy));
            Assert.True(Kolektory3.Kolektory3_ListaStanowisk(bp, out Stanowisko[] stanowiska));
            // Single fails the test when the PIN or the post name matches no record or more than
            // one, including records left by other tests in the shared database.
            int idPr = pracownicy.Single(x => x.PIN == "2222").Id, idSt = stanowiska.Single(x => x.Nazwa == "Piła").Id;
            // A wrong PIN has to be refused before the right one is accepted; err is declared here
            // and reused by every later call.
            Assert.False(Kolektory3.Kolektory3_ZalogujPracownikaDoStanowiska(bp, idPr, idSt, stacja.Id, "1111", out string err));
            // The host's error text becomes the assertion message, so a refusal shows its reason.
            Assert.True(Kolektory3.Kolektory3_ZalogujPracownikaDoStanowiska(bp, idPr, idSt, stacja.Id, "2222", out err), err);
            Assert.True(Kolektory3.Kolektory3_ListaZadanStanowiska(bp, idSt, out Przydział[] zadania));
            // The post must offer exactly the one task saved above.
            int idZ = zadania.Single().Id;
            // The task is started before the pallet is added, in the order the host follows.
            Assert.True(Kolektory3.Kolektory3_WystartujPrzydzial(bp, idZ, idPr, idSt, out err), err);
            // The arguments pass the norm's Id and 8 pieces; the pallet returned here is compared
            // with the finished production at the end.
            Assert.True(Kolektory3.Kolektory3_DodajPaleteNaWyjsciu(bp, idZ, idPr, idSt, stacja.Id, norma.Id, 8, "", 0, "", out err, out Paleta paleta), err);
            Assert.True(Kolektory3.Kolektory3_ZakonczPrzydzial(bp, idZ, idPr, idSt, "", out err), err);

            // Reloading from the database checks what the calls stored, not the objects held in
            // memory.
            Assert.True(Przydział.Wczytaj(out Przydział z, bp, m, k, idZ, true));
            Assert.Equal(StatusPrzydzialu.Zakończone, z.StatusPrzydzialu);
            // The production must hold all 8 pieces, record the worker who logged in, and hold
            // exactly the one pallet made above.
            Assert.Equal(8, z.Produkcja.Ilosc);
            Assert.Equal(idPr, z.Produkcja.Pracownik.Id);
            Assert.Equal(paleta.Id, z.Produkcja.Palety.Single().Id);
        }

        [Fact]
        public void Inwentaryzacja_masowa_zakonczona_z_kolektora_bez_dokumentow_nie_wystawia_ich()
        {
            var bp = ProdukcjaFixture.Wolaj<BazaProdukcji>("get_BazaProdukcji");
            var (m, k) = (bp.BazaMagazyn, bp.BazaKadry);
            // The manager gets the Magazynier module before he starts and finishes the count.
            Assert.True(new UzytkownikModuly(bp, m, k) { Id = 0, Użytkownik = p.Kierownik, Modul = RodzajModulu.Magazynier }.Zapisz(bp, true));
            // Handler is a static setting, so this value stays for the tests that run after this
            // one.
            Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId = 2; // "Zakup": BLAT-01 is a bulk good
            // Hall 1 has to exist in the seeded data; the bulk rack is placed in it, in warehouse
            // 1.
            Assert.True(Hala.Wczytaj(out Hala hala, bp, m, k, 1, false));
            var lok = new LokalizacjaWMS(bp, m, k) { Id = 0, Symbol = "M-01", Nazwa = "Regał masowy", Status = StatusLokalizacjiWMS.Aktywna, Rodzaj = RodzajLokalizacjiWMS.Masowa, Hala = hala, Magazyn1_Id = 1 };
            Assert.True(lok.Zapisz(bp));
            // The count is started for warehouse 1 as a bulk count, and its id comes back through
            // the out parameter.
            Assert.True(bp.WMSInwentaryzajca_Start(out string err, out int id, RodzajInwentaryzacji.Masowa, p.Kierownik.Id, 0, 1), err);
            m.Towary.PobierzTowar(out tordeTo.Encje.ITowarERP blat, out err, 1);
            // The book stock of item 1 is summed over every stock row of warehouse 1; the count
            // below reports this sum plus 5, a surplus of 5.
            decimal stan = blat.StanyMagazynowe.Where(s => s.Magazyn_Id == 1).Sum(s => s.Stan);

            // The host finishes the count with a surplus on the bulk rack and asks for no documents.
            bool wynik = false; string[] log = null;
            // Each counted line gives the rack's EAN-13 label code, an empty string and the
            // quantity; the final false asks for no documents.
            ProdukcjaFixture.Komunikaty(() => wynik = Kolektory.Kolektory_WMSInwentaryzajca_Zakoncz(bp, out log, id,
                new[] { Tuple.Create(new EAN13Etykiety(lok).Kod, "", stan + 5) }, p.Kierownik.Id, "", false));
            // The log may be null, so an empty array stands in for it when the messages are joined
            // into the failure text.
            Assert.True(wynik, string.Join("; ", log ?? new string[0]));
            Assert.True(Inwentaryzacja.Wczytaj(out Inwentaryzacja inw, bp, m, k, id));
            Assert.Equal(StatusInwtaryzacji.Wykonana, inw.Status);
            // With no documents asked for, the count is marked done yet its PW1_Id stays 0, so no
            // receipt document was written for the surplus.
            Assert.Equal(0, inw.PW1_Id);
        }

        [Fact]
        public void Odrzucona_akceptacja_zawieszki_zostawia_ja_do_ponownej_kontroli()
        {
            var bp = ProdukcjaFixture.Wolaj<BazaProdukcji>("get_BazaProdukcji");
            var (m, k) = (bp.BazaMagazyn, bp.BazaKadry);
            // The label is saved as waiting for quality control, and every date field is filled
            // in.
            var etp = new EtykietaPozycjiZlecenia(bp, m, k) { Id = 0, NumerPelny = "ZAW 7", Towar_Id = 1, Ilosc = 1, DataUtworzenia = DateTime.Now, DataSprawdzenia = DateTime.Now, DataCofniecia = DateTime.Now, DataPoniesienia = DateTime.Now, DataOdlozenia = DateTime.Now,
                Status = StatusEtykietaPozycjiZlecenia.CzekaNaKontroleJakosci, MagazynZrodlowy_Id = 1 };
            Assert.True(etp.Zapisz(bp));
            // This installation books no order positions, so the older acceptance path refuses the label.
            Assert.False(Kolektory.Kolektory_KontrolaJakosciAkceptuj(bp, null, out string err, new EAN13Etykiety(etp, 1).Kod, p.Kierownik.Id));
            // The exact error text is checked, not just the false result.
            Assert.Equal("Błąd akceptacji zawieszki", err);
            Assert.True(EtykietaPozycjiZlecenia.Wczytaj(out EtykietaPozycjiZlecenia po, bp, m, k, etp.Id, false));
            // After the refusal the label reads back still waiting for quality control.
            Assert.Equal(StatusEtykietaPozycjiZlecenia.CzekaNaKontroleJakosci, po.Status);
        }
    }
}

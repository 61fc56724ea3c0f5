/*
 * Checks the worker station's database calls for starting, pausing, finishing, measuring and
 * locking a worker's console. Each test gets its own database from the shared SerwerProdukcji
 * fixture. Zadanie builds the smallest chain a test needs: a manager user, a worker, a brigade
 * post, a worker post holding that worker, an active order with one 10-piece line, and a queued
 * assignment on that post. The tests drive the database calls in the order the station's buttons
 * would, then reload the assignment or measurement to check what was stored. The last test works
 * only on the finishing window's quantity editor, through reflection, with no database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using Xunit;

namespace Produkcja.Tests
{
    /// <summary>
    /// The worker station (Produkcja, Interfejs/Pracownicza): the rules behind its start, pause and finish buttons.
    /// </summary>
    public class StacjaTests : IClassFixture<SerwerProdukcji>
    {
        /// <summary>
        /// One fixture instance is shared by every test in the class; it supplies the ERP side and
        /// a fresh named database per test.
        /// </summary>
        readonly SerwerProdukcji serwer;
        public StacjaTests(SerwerProdukcji serwer) { this.serwer = serwer; }

        /// <summary>A migrated database with a worker on a post and one queued task of 10 pieces for that post.</summary>
        Przydział Zadanie(BazaProdukcji bp)
        {
            var erp = serwer.Erp;
            // The version check must pass before any entity is saved, because the saves below
            // write to the tables it prepares. The licence is set to expire a year after today.
            Assert.True(bp.SprawdzCzyAktualnaWersja(out _, out _, out _, out _, out _, out _, "1.49.04",
                new Licencja(bp) { DataWygasniecia = DateTime.Today.AddYears(1) }, DateTime.Today, false));
            // The manager user becomes the order's owner (Użytkownik = kier) further down.
            var kier = new Uzytkownik(bp, erp, erp) { Id = 0, IdSub = 1, Rola = Rola.Kierownik, Aktywny = true, RFID = "", Pin = "1234", NazwaSkrocona = "AN", Moduly = new List<UzytkownikModuly>() };
            Assert.True(kier.Zapisz(bp, true), "uzytkownik");
            var pr = new Pracownik(bp, erp, erp) { Id = 0, Imie = "Piotr", Nazwisko = "Wiśniewski", Identyfikator = "P01", PIN = "1111", PESEL = "", Aktywny = true, Haslo_Sub = "", RFID = "", Uwaga = "" };
            Assert.True(pr.Zapisz(bp, true), "pracownik");
            var br = new Stanowisko(bp, erp, erp) { Id = 0, Rola = Rola.Brygadzista, Nazwa = "Brygada", Aktywne = true, Uwaga = "" };
            Assert.True(br.Zapisz(bp, false), "brygada");
            // The worker post hangs under the brigade through Ojciec, giving the post hierarchy
            // the station works with.
            var st = new Stanowisko(bp, erp, erp) { Id = 0, Rola = Rola.Pracownik, Nazwa = "Piła", Aktywne = true, Uwaga = "", Ojciec = br };
            // The worker is attached through reflection on Pracownik10; the tests then reach it as
            // st.Pracownik.
            typeof(Stanowisko).GetProperty("Pracownik10").SetValue(st, pr);
            Assert.True(st.Zapisz(bp, false), "stanowisko");
            var zl = new Zlecenie(bp, erp, erp)
            {
                Id = 0, Nazwa = "ZP 1/2026", Termin = DateTime.Today, Info = "", StatusZlecenia = StatusZlecenia.Aktywne, Tryb = TrybZlecenia.Prosty, Użytkownik = kier,
                DataUtworzenia = DateTime.Today, DataAktualizacji = DateTime.Today, DataAkceptacji = DateTime.Today, DataAnulowania = DateTime.Today,
                MagazynyKreatora = new[] { new[] { 1 }, new[] { 1 }, new int[0] },
                Pozycje = new List<PozycjaZlecenia> { new PozycjaZlecenia(bp, erp, erp) { Id = 0, IdTw_Sub = 4, Symbol = "STOL-01", Nazwa = "Stół", Ilosc_Zlecenia = 10, Czas_z_reki = 2 } }
            };
            Assert.True(zl.Zapisz(bp, true), "zlecenie");
            // The assignment gives the post the full 10 pieces of the order line. It starts queued
            // (W_kolejce) so the tests can start it.
            var p = new Przydział(bp, erp, erp)
            {
                Id = 0, Bloczki = new List<Bloczek>(), Czas_z_reki = 2, DataStartu = DateTime.Now, DodatkoweInfo = "", Ilosc = 10, PozycjaZlecenia = zl.Pozycje[0],
                RuchyMagazynowe = new List<RuchMagazynowy>(), StanowiskoPracownika = st, StatusPrzydzialu = StatusPrzydzialu.W_kolejce,
                TerminZP = DateTime.Today, Pomiary = new List<Pomiar>(), DataPrzydzielenia = DateTime.Now
            };
            Assert.True(p.Zapisz(bp, true), "przydzial");
            return p;
        }

        [Fact]
        public void Pauza_zamyka_bloczek_i_czas_pracy_nie_liczy_przerwy()
        {
            var bp = serwer.NowaBaza("ProdukcjaStacja");
            var p = Zadanie(bp);
            var st = p.StanowiskoPracownika;
            // Taking t0 an hour before server time keeps every step of the scenario, up to t0 + 45
            // minutes, in the past.
            var t0 = bp.CzasSerwera().AddHours(-1);

            // Start, pause after 10 minutes, start again 20 minutes later, pause 15 minutes after that (C_Pracownik's buttons).
            // A queued task starts only while fewer tasks stand before it than the skips the station allows.
            Assert.False(bp.WystartujPrzydzial(out _, p.Id, false, st, st.Pracownik, 0, t0));
            Assert.True(bp.WystartujPrzydzial(out _, p.Id, false, st, st.Pracownik, 1, t0));
            Assert.True(bp.SpauzujPrzydzial(p.Id, false, t0.AddMinutes(10)));
            // A pause on a task that is already paused is refused.
            Assert.False(bp.SpauzujPrzydzial(p.Id, false, t0.AddMinutes(11)));
            // Resuming at +30 opens a second block; the 20 minutes from +10 to +30 fall in no
            // block.
            Assert.True(bp.WystartujPrzydzial(out _, p.Id, false, st, st.Pracownik, 1, t0.AddMinutes(30)));
            Assert.True(bp.SpauzujPrzydzial(p.Id, false, t0.AddMinutes(45)));

            Assert.True(Przydział.Wczytaj(out Przydział z, bp, serwer.Erp, serwer.Erp, p.Id, true));
            Assert.Equal(StatusPrzydzialu.Spauzowane, z.StatusPrzydzialu);
            Assert.All(z.Bloczki, b => Assert.Equal(StatusBloczka.Zamknięty, b.Status));
            // The time F_KonczenieProdukcji weighs against the norm: the blocks, not the 45 minutes since the start.
            Assert.Equal(25, z.Bloczki.Sum(b => (b.Data_Do - b.Data_Od).TotalMinutes), 3);
        }

        [Fact]
        public void Zakonczenie_zapisuje_wynik_z_odrzutami_ktore_podaje_okno_konczenia()
        {
            var bp = serwer.NowaBaza("ProdukcjaKonczenie");
            var p = Zadanie(bp);
            var st = p.StanowiskoPracownika;
            var t0 = bp.CzasSerwera().AddHours(-1);
            // The task is started at t0 and paused at +20, so one closed block lies behind the
            // result.
            Assert.True(bp.WystartujPrzydzial(out _, p.Id, false, st, st.Pracownik, 1, t0));
            Assert.True(bp.SpauzujPrzydzial(p.Id, false, t0.AddMinutes(20)));

            // The result as F_KonczenieProdukcji builds it: 9 good pieces and 1 damaged element.
            var erp = serwer.Erp;
            // The type name is fully qualified because inside namespace Produkcja.Tests the bare
            // name Produkcja binds to the namespace.
            var wynik = new adBazaProdukcja.Encje.Produkcja(bp, erp, erp)
            {
                Id = 0, Id_tw = 4, Ilosc = 9, Uwagi = "", DataFinalizacji = t0.AddMinutes(21), DataAkceptacji = t0.AddMinutes(21), DataModyfikacji = t0,
                StatusProdukcji = StatusProdukcji.Do_Akceptacji, Stanowisko = st, Pracownik = st.Pracownik, WMS_NrOryginalu = "", UwagaAutoAkceptacji = "",
                OdrzutyProdukcji = new List<OdrzutProdukcji> { new OdrzutProdukcji(bp, erp, erp) { Id = 0, Id_tw = 1, Ilosc = 1, Uwagi = "pęknięty", RodzajOdrzutu = RodzajOdrzutu.ElementUszkodzony, KodDostawy = "", DokumentNrPelny = "" } },
                Palety = new List<Paleta>(), DaneKosztow = new List<DaneKosztuProdukcji>()
            };
            // The finalization takes the result object whole, rejects included, and closes the
            // assignment.
            Assert.True(bp.FinalizacjaPrzydzialuProdukcji(wynik, p.Id, t0, false, 0, false, TrybObslugiWMS.Brak));

            Assert.True(Przydział.Wczytaj(out Przydział z, bp, erp, erp, p.Id, true));
            Assert.Equal(StatusPrzydzialu.Zakończone, z.StatusPrzydzialu);
            // The reloaded assignment carries the saved result: 9 good pieces, with the single
            // reject and its note kept.
            Assert.Equal(9, z.Produkcja.Ilosc);
            var odrzut = Assert.Single(z.Produkcja.OdrzutyProdukcji);
            Assert.Equal("pęknięty", odrzut.Uwagi);
        }

        [Fact]
        public void Pomiar_zapisuje_pole_karty_powyzej_dwudziestego()
        {
            // Custom fields have PolaWlasne.IloscPol (50) slots, each with its visibility: the migrated database holds them all.
            var bp = serwer.NowaBaza("ProdukcjaPomiar");
            var p = Zadanie(bp);
            var erp = serwer.Erp;
            var karta = new KartaPomiarowa(bp, erp, erp) { Id = 0, Aktywna = true, Nazwa = "Wymiary", Opis = "", DataUtworzenia = DateTime.Today, DataModyfikacji = DateTime.Today,
                DefinicjaPol = new PolaWlasne(bp, erp, erp) { Id = 0, TypObiektu = TypObiektuEncji.KartaPomiarowa } };
            // Index 24 is the 25th slot, beyond the first twenty. It is set active as a number
            // field visible everywhere.
            var pole = karta.DefinicjaPol.Pola[24];
            pole.Aktywne = true; pole.Nazwa = "Długość"; pole.Rodzaj = RodzajPola.Liczba; pole.Widocznosc = WidocznoscPola.Wszedzie;
            Assert.True(karta.Zapisz(bp, true), "karta");

            // The measurement as F_Pomiary builds and saves it.
            var pomiar = new Pomiar(bp, erp, erp) { Id = 0, Aktywny = true, DataUtworzenia = bp.CzasSerwera(false), KartaPomiarowa = karta, Przydzial = p, Uwagi = "",
                Raportujacy = p.StanowiskoPracownika.Pracownik, Stanowisko = p.StanowiskoPracownika, RodzajPomiaru = RodzajPomiaru.Zprodukcji, StatusPomiaru = StatusPomiaru.Nowy };
            // The value goes into the measurement's own fields at the same slot the card defines.
            pomiar.PolaWlasne.Pola[24].WartoscN = 1200;
            Assert.True(pomiar.Zapisz(bp, true), "pomiar");

            Assert.True(Pomiar.Wczytaj(out Pomiar z, bp, erp, erp, pomiar.Id, false));
            // Both the value and the slot's visibility must survive the round trip: the value on
            // the measurement, the visibility through its card.
            Assert.Equal(1200, z.PolaWlasne.Pola[24].WartoscN);
            Assert.Equal(WidocznoscPola.Wszedzie, z.KartaPomiarowa.DefinicjaPol.Pola[24].Widocznosc);
        }

        [Fact]
        public void Nieudane_logowanie_na_stanowisku_wspoldzielonym_zostawia_blokade_konsoli_tej_stacji()
        {
            // The worker's console is held by this station (C_Pracownik's lock) and by a collector elsewhere, logged in
            // by a user: logging the worker in on the shared post fails and leaves this station's lock in place.
            var bp = serwer.NowaBaza("ProdukcjaBlokada");
            var st = Zadanie(bp).StanowiskoPracownika;
            // Shared mode is set only on the object in memory and reaches the database call below
            // through the parameter.
            st.Tryb = TrybStanowiska.Wspoldzielone;
            var erp = serwer.Erp;
            Assert.True(Uzytkownik.Wczytaj_Wszystkich(out Uzytkownik[] u, bp, erp, erp));
            // The first lock has no user and stands for this station's own console lock.
            Assert.True(Blokada.ZalozBlokade(out bool zalozona, out _, bp, erp, erp, TypObiektu.Pracownika_Konsola, st.Pracownik_Id, null, 2) && zalozona);
            // The second lock has a user and a new session id and stands for a collector logged in
            // elsewhere; both must be placed for the scenario to hold.
            Assert.True(Blokada.ZalozBlokade(out zalozona, out _, bp, erp, erp, TypObiektu.Pracownika_Konsola, st.Pracownik_Id, u[0], 2, Guid.NewGuid().ToString()) && zalozona);

            // Logging the worker in on the shared post is refused while the other lock exists.
            Assert.False(bp.ZalozBlokadeStanowiskaPracownika(st, st.Pracownik, out _));
            Assert.True(Blokada.Wczytaj_WgTypIdObiektu(out Blokada[] blokady, bp, erp, erp, TypObiektu.Pracownika_Konsola, st.Pracownik_Id));
            // This station's lock is identified by its session id, bp.GuidSesji, and must still be
            // there after the failure.
            Assert.Contains(blokady, b => b.Sesja == bp.GuidSesji);
        }

        [Fact]
        public void Konczenie_przyjmuje_wpisana_ilosc_gdy_nic_jej_nie_ogranicza()
        {
            // A maximum of 0 is the finishing window's mark of a quantity that must stay 0 (nothing to
            // make it from); with no such limit the quantity the worker enters stands.
            using (var f = new Interfejs.Pracownicza.F_KonczenieProdukcji())
            {
                // The quantity editor is reached through its field f_kompletow, whatever that
                // field's access level.
                var ilosc = (DevExpress.XtraEditors.SpinEdit)typeof(Interfejs.Pracownicza.F_KonczenieProdukcji)
                    .GetField("f_kompletow", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(f);
                ilosc.Value = 10;
                Assert.Equal(10, ilosc.Value);
                // With the maximum set to 0, an entered 4 reads back as 0, whereas 10 was kept
                // before the limit was set.
                ilosc.Properties.MaxValue = 0;
                ilosc.Value = 4;
                Assert.Equal(0, ilosc.Value);
            }
        }
    }
}

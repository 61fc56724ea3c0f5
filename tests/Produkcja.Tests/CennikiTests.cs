// Price lists behind the licence, on the Produkcja fixture's database: a list with a priced position written to
// a GT price level. GT seed: BLAT-01 (1) at VAT 23%, price levels Detaliczna, Hurtowa (tc_CenaNetto2), Specjalna.
using System;
using System.Collections.Generic;
using System.Linq;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using Produkcja.SferaSubiekt;
using Xunit;

namespace Produkcja.Tests
{
    public class CennikiTests : IClassFixture<ProdukcjaFixture>
    {
        readonly BazaProdukcji bp = ProdukcjaFixture.Wolaj<BazaProdukcji>("get_BazaProdukcji");
        readonly Uzytkownik kierownik;
        public CennikiTests(ProdukcjaFixture p) { kierownik = p.Kierownik; Ustawienia.Handler.UstawUzytkownika(kierownik); }

        [Fact]
        public void Zapisany_cennik_ustawia_w_GT_cene_netto_i_brutto_poziomu()
        {
            // A position as the price-list form adds it for a chosen product, its price corrected in the "Cena" column.
            Assert.True(bp.BazaMagazyn.Towary.PobierzTowar(out tordeTo.Encje.ITowarERP towar, out string err, 1), err);
            var p = new PozycjaCennika(bp, bp.BazaMagazyn, towar, true, 1, RodzajCeny.Cena_w_magazynie, RodzajWartosci.Min, false,
                DateTime.Today.AddYears(-1), DateTime.Today, Ustawienia.Handler.ParametryOgolne.RozdzielczoscNormyProdukcji);
            p.Kalkulatory[p.WybranyKalkulator].Cena = 260.10m;
            var c = new Cennik(bp, bp.BazaMagazyn, bp.BazaKadry)
            {
                Id = 0, Nazwa = "Hurt 2027", DataUtworzenia = DateTime.Now, DataAktualizacji = DateTime.Now,
                Użytkownik = kierownik, Aktualizujący = kierownik, Pozycje = new List<PozycjaCennika> { p }
            };
            Assert.True(c.Zapisz(bp, true));

            // "Ustaw w GT" on the list as the module reads it, at the level picked by name.
            Assert.True(Cennik.Wczytaj(out Cennik zapisany, bp, bp.BazaMagazyn, bp.BazaKadry, c.Id, false));
            Assert.True(bp.BazaMagazyn.PoziomyCen.PobierzPoziomyCen(out tordeTo.Encje.IPoziomCenyERP[] poziomy, out err), err);
            Assert.True(Sfera.UstawCeneWGT(out err, null, zapisany.Pozycje.ToArray(), poziomy.Single(x => x.ToString() == "Hurtowa")), err);
            var cena = bp.BazaMagazyn.BazaSQL.Zapytanie("SELECT tc_CenaNetto2, tc_CenaBrutto2 FROM tw_Cena WHERE tc_IdTowar = 1", null).Rows[0];
            Assert.Equal(260.10m, Convert.ToDecimal(cena[0]));
            Assert.Equal(319.92m, Convert.ToDecimal(cena[1]));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using adWspolne;
using MontazystaZalneTec;
using MontazystaZalneTec.Baza;
using MontazystaZalneTec.Baza.Encje;
using tordeTo.Encje;
using Xunit;

namespace Produkcja.Tests
{
    /// <summary>
    /// The Subiekt GT database of the SQL Server stand-in (erp/SubiektGT.*) with the assembler's own tables
    /// (BazaMGT.Uruchom), an operator session of the GT Sfera and the components of the seeded kit STOL-01 in stock.
    /// </summary>
    public class SerwerMontazysty : SerwerSql, IDisposable
    {
        public const int Magazyn = 1, Stol = 4, Blat = 1, Noga = 2, Wkret = 3;

        public BazaMGT Baza;
        public IUzytkownikERP Operator;
        public InsERT.GT Gt;
        public InsERT.Subiekt Subiekt;

        public SerwerMontazysty() : base("Subiekt=stubs/SqlServer/erp/SubiektGT.schema.sql,stubs/SqlServer/erp/SubiektGT.seed.sql")
        {
            try { Przygotuj(); }
            catch { Dispose(); throw; }
        }

        void Przygotuj()
        {
            string err;
            Assert.True(BazaMGT.Uruchom(out Baza, out err, Polaczenie("Subiekt")), err);
            Assert.True(Baza.BazaGT.Uzytkownicy.PobierzUzytkownika(out Operator, out err, 1), err);
            Assert.True(SferaCore.UruchomSfere(out err, out Gt, out Subiekt, Magazyn, Polaczenie("Subiekt"), Operator, false), err);

            // 10 table tops and 100 screws come in (the seed holds 40 tops, 100 legs and 3000 screws in deliveries).
            var pw = Subiekt.SuDokumentyManager.DodajPW();
            foreach (var (towar, ilosc, wartosc) in new[] { (Blat, 10m, 2000m), (Wkret, 100m, 5m) })
            {
                var p = pw.Pozycje.Dodaj(towar);
                p.IloscJm = ilosc;
                p.WartoscNettoPoRabacie = wartosc;
            }
            pw.Zapisz();
            pw.Zamknij();
        }

        public ITowarERP Komplet()
        {
            Assert.True(Baza.BazaGT.Towary.PobierzTowar(out ITowarERP komplet, out string err, Stol), err);
            return komplet;
        }

        public int Licz(string zapytanie)
        {
            using (DataTable dt = Baza.BazaGT.BazaSQL.Zapytanie(zapytanie, null, 10))
                return Convert.ToInt32(dt.Rows[0][0]);
        }

        public bool Montuj(out string err, out MontazGT montaz, decimal iloscSzt)
        {
            return Montazysta.GT_MontujProporcjonalnie(out err, out montaz, Subiekt, Baza.BazaGT, Operator, PochodzenieMontazu.KompletacjaPLUS, "test",
                Komplet(), iloscSzt, false, 1, 1, Magazyn, "", null, "", Magazyn, "", null, false, false, false, false, false, 0, 0, 0, 0, null);
        }

        public new void Dispose()
        {
            SferaCore.ZamknijSfere(Gt, Subiekt);
            base.Dispose();
        }
    }

    public class MontazystaTests : IClassFixture<SerwerMontazysty>
    {
        readonly SerwerMontazysty serwer;
        public MontazystaTests(SerwerMontazysty serwer) { this.serwer = serwer; }

        [Fact]
        public void Montaz_wydaje_skladniki_w_ilosci_na_komplet_razy_ilosc_kompletow()
        {
            Assert.True(serwer.Montuj(out string err, out MontazGT montaz, 2m), err);

            // STOL-01 = 1 top, 4 legs and 16 screws; 2 tables take 2, 8 and 32 on the RW and give 2 on the PW.
            var rw = montaz.DokumentRW.PozycjeDokumentu.ToDictionary(p => p.Towar_Id, p => p.IloscMagazynowa);
            Assert.Equal(2m, rw[SerwerMontazysty.Blat]);
            Assert.Equal(8m, rw[SerwerMontazysty.Noga]);
            Assert.Equal(32m, rw[SerwerMontazysty.Wkret]);
            var pw = montaz.DokumentPW.PozycjeDokumentu.Single();
            Assert.Equal(SerwerMontazysty.Stol, pw.Towar_Id);
            Assert.Equal(2m, pw.IloscMagazynowa);

            Assert.True(MontazGT.Wczytaj(out MontazGT zapisany, serwer.Baza.BazaGT, montaz.Id, false));
            Assert.Equal(2m, zapisany.IloscZmontowana);
            Assert.Equal(montaz.DokumentRW.Id, zapisany.DokumentRW_Id);
        }

        [Fact]
        public void Demontaz_przyjmuje_skladniki_i_wydaje_komplet()
        {
            Assert.True(serwer.Montuj(out string err, out MontazGT montaz, 2m), err);

            Assert.True(Montazysta.GT_Rozmontuj(out err, out DemontazGT demontaz, montaz, serwer.Subiekt, serwer.Baza.BazaGT, serwer.Operator,
                "test", 1m, "", SerwerMontazysty.Magazyn, "", false, false), err);

            // 1 of the 2 tables comes apart: 1 top, 4 legs and 16 screws back on the PW, 1 table out on the RW.
            var pw = demontaz.DokumentPW.PozycjeDokumentu.GroupBy(p => p.Towar_Id).ToDictionary(g => g.Key, g => g.Sum(p => p.IloscMagazynowa));
            Assert.Equal(1m, pw[SerwerMontazysty.Blat]);
            Assert.Equal(4m, pw[SerwerMontazysty.Noga]);
            Assert.Equal(16m, pw[SerwerMontazysty.Wkret]);
            var rw = demontaz.DokumentRW.PozycjeDokumentu.Single();
            Assert.Equal(SerwerMontazysty.Stol, rw.Towar_Id);
            Assert.Equal(1m, rw.IloscMagazynowa);
            Assert.True(MontazGT.Wczytaj(out MontazGT zapisany, serwer.Baza.BazaGT, montaz.Id, true));
            Assert.Equal(1m, zapisany.Demontaze.Sum(d => d.IloscDemontowana));
            Assert.True(DemontazGT.Wczytaj(out DemontazGT wczytany, serwer.Baza.BazaGT, demontaz.Id, false));
            Assert.Equal(demontaz.DokumentRW_Id, wczytany.DokumentRW_Id);
        }

        [Fact]
        public void Montaz_paletowy_przyjmuje_kazdy_wyrob_raz()
        {
            var towary = serwer.Baza.BazaGT.Towary;
            Assert.True(towary.PobierzTowar(out ITowarERP noga, out string err, SerwerMontazysty.Noga), err);
            Assert.True(towary.PobierzTowar(out ITowarERP wkret, out err, SerwerMontazysty.Wkret), err);

            // 8 screws go out on the RW and 2 legs come in on the PW, in one line.
            Assert.True(Montazysta.GT_MontujProporcjonalnieCalosciowoZkodami(out err, out MontazGT montaz, serwer.Subiekt, serwer.Baza.BazaGT, serwer.Operator,
                PochodzenieMontazu.KompletacjaPLUS, "test", new[] { new Tuple2<ITowarERP, decimal, string, decimal>(noga, 2m, null, 1m) },
                new[] { new Tuple2<ITowarERP, decimal, string>(wkret, 8m, null) }, null, 2m, false, 1, 1, SerwerMontazysty.Magazyn, "", null, "",
                SerwerMontazysty.Magazyn, "", null, false, false, false, false, false, 0, 0, 0, 0, null), err);

            var pw = montaz.DokumentPW.PozycjeDokumentu.Single();
            Assert.Equal(SerwerMontazysty.Noga, pw.Towar_Id);
            Assert.Equal(2m, pw.IloscMagazynowa);
        }

        /// <summary>
        /// Navireo's part: the host logs in, hands the add-in its product-list module with STOL-01 selected and
        /// presses the three buttons; each opens its window (closed here as soon as it shows).
        /// </summary>
        [Fact]
        public void Dodatek_Navireo_otwiera_okna_swoich_przyciskow()
        {
            Assert.True(SferaCore.UruchomNavireo(out string err, out InsERT.Navireo navireo, SerwerMontazysty.Magazyn, serwer.Polaczenie("Subiekt"), serwer.Operator), err);
            var towary = new InsERT.Grid();
            towary.Zaznacz(towary.DodajWiersz(new Dictionary<string, object> { ["tw_Id"] = SerwerMontazysty.Stol, ["tw_Symbol"] = "STOL-01" }));
            var dodatek = new MontazystaNavireo();
            Assert.Equal(InsERT.LicencjaStatusEnum.errNieWykryto, dodatek.Inicjuj(new InsERT.Modul(navireo, towary)));

            var okna = new List<string>();
            var wczesniejsze = Application.OpenForms.Cast<Form>().ToArray(); // left by other tests in this process
            var liczone = new List<Form>();
            var zegar = new System.Windows.Forms.Timer { Interval = 300 };
            zegar.Tick += (s, e) =>
            {
                // A window still open on a later tick is closed again but counted once.
                foreach (var f in Application.OpenForms.Cast<Form>().Except(wczesniejsze).ToArray()) { if (!liczone.Contains(f)) { liczone.Add(f); okna.Add(f.GetType().Name + ": " + f.Text); } f.Close(); }
            };
            // As the host's window loop does: a fault inside a window's message handling is reported, not thrown
            // out of the loop (under Mono an unhandled one ends the open dialog).
            ThreadExceptionEventHandler zglos = (s, e) => Console.WriteLine(e.Exception);
            Application.ThreadException += zglos;
            zegar.Start();
            try
            {
                var przyciski = (IMontazystaNavireo)dodatek.Operacje();
                przyciski.Montazownia();
                przyciski.Montuj();
                przyciski.PokazHistorieMontazy();
            }
            finally
            {
                zegar.Dispose();
                Application.ThreadException -= zglos;
                dodatek.ZwolnijZasoby();
                Montazysta.JestesmyWNavireo = false;
            }

            Assert.Equal(3, okna.Count);
            Assert.StartsWith("F_Montazownia", okna[0]);
            Assert.StartsWith("F_Montaz:", okna[1]);
            Assert.StartsWith("F_Montazownia: Historia montaży kompletu: STOL-01", okna[2]);
        }

        [Fact]
        public void Montaz_ponad_stan_skladnika_jest_odrzucony_bez_dokumentow()
        {
            int montaze = serwer.Licz("SELECT COUNT(*) FROM _montazystaGT_Montaz");
            int dokumenty = serwer.Licz("SELECT COUNT(*) FROM dok__Dokument");

            // 60 tables need 60 tops; at most 50 are in stock.
            Assert.False(serwer.Montuj(out string err, out MontazGT montaz, 60m));

            Assert.Null(montaz);
            Assert.Contains("Brak", err);
            Assert.Equal(montaze, serwer.Licz("SELECT COUNT(*) FROM _montazystaGT_Montaz"));
            Assert.Equal(dokumenty, serwer.Licz("SELECT COUNT(*) FROM dok__Dokument"));
        }
    }
}

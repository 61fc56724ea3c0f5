/*
 * Prepares the schedule tab each time it is shown, and releases it when the user leaves.
 * Harmonogram_Przygotuj runs a one-time initialization guarded by gotowe. It then applies image
 * lists and column visibility from settings and enables actions by role, licence and access level.
 * After a customization hook and an optional forced reset, it reloads the left and right lists.
 * Harmonogram_Opusc stops the one-second timer and releases this user's SledzenieOperacji locks,
 * and ZaladujFiltryZPZKKH rebuilds the three filter drop-downs while keeping their current
 * selections.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using System.Data;
using adKontrolki;
using adKontrolki.GridScheme;
using adLicencja;
using adWspolne;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.TrackBar;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.IndywidualneRozwiazania;
using Produkcja.UstawieniaProdukcja;
using adBazaProdukcja.Encje;
using soldeRio.Encje;




namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public partial class Z_Harmonogram30 : UserControl, IZakladkaNV
    {
        #region .Konstruktor.

        public void Harmonogram_Przygotuj(adBazaProdukcja.Encje.Rola _rola, Dictionary<adBazaProdukcja.Encje.RodzajModulu, bool> moduly)
        {
            #region .Inicjalizacja.

            // The heavy initialization runs only on the first call; gotowe then stays true, so
            // later calls go straight to the per-visit settings below.
            if (gotowe == false)
            {
                Harmonogram_PrzygotujInitialize(_rola, moduly);
                gotowe = true;
            }

            // The state image list is attached to all three order lists unless the order mode is
            // Niekatywne.
            if (Ustawienia.Handler.ParametryOgolne.TrybyZP != UstawieniaProdukcja.TrybyZP.Niekatywne)
            {
                f_zlecenia.StateImageList = imageList2;
                f_zlecenia2.StateImageList = imageList2;
                f_zlecenia3.StateImageList = imageList2;
            }

            if(Ustawienia.Handler.ParametryBibliotekiPlikow.PokazujFlagi(adBazaProdukcja.Encje.TypObiektuEncji.ZlecenieProdukcji))
            {
                f_zlecenia.SelectImageList = imageList3;
                f_zlecenia2.SelectImageList = imageList3;
                f_zlecenia3.SelectImageList = imageList3;
            }

            if (!Ustawienia.Handler.ParametryOgolne.PokazMaseNaHarmonogramie)
            {
                treeListColumn31.Visible = false;
            }

            #endregion
            #region .Przygotuj.

            // The role is stored for use by the other methods of this control.
            this.rola = _rola;

            czas_do_odswiezenia = czas_do_odswiezenia_max;                              //Zresetuj odliczanie czasu do odswiezenia

            // The timer is started on every visit and stopped again in Harmonogram_Opusc.
            this.timer_1s.Enabled = true;                                               //Włączenie Timera

            #endregion

            #region .Elementy.   

            // Flag images are built only while the list holds just its base image, so repeated
            // visits do not append them again. Entry 0 maps to image 0; each flag, ordered by id,
            // gets the index it lands on. With one base image, the first flag gets 1 and the next
            // gets 2. If loading fails, only the 0 entry exists.
            if (imageList3.Images.Count == 1)
            {
                FlagaIdFlagaIndex = new Dictionary<int, int>();
                FlagaIdFlagaIndex.Add(0, 0);
                adBazaProdukcja.Encje.FlagaWlasna[] flagi;
                if(adBazaProdukcja.Encje.FlagaWlasna.Wczytaj_WgTyp(out flagi, Program.BazaProdukcji, Program.BazaMagazyn, adBazaProdukcja.Encje.TypObiektuEncji.PrzydzialProdukcji))
                {
                    foreach(adBazaProdukcja.Encje.FlagaWlasna flaga in flagi.OrderBy(f => f.Id))
                    {
                        imageList3.Images.Add(Produkcja.Interfejs.Kontrolki.Kolorystyka.ZwrocBitmapeFlagi(flaga, false, 0));
                        FlagaIdFlagaIndex.Add(flaga.Id, imageList3.Images.Count - 1);
                    }
                }
            }

            if (Ustawienia.Handler.WybranyUżytkownik.Rola == adBazaProdukcja.Encje.Rola.Kierownik)
            {
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Slave) f_anulujPozycję.Enabled = true;
            }

            // Ordering materials is switched off without the module licence or under the Nexo ERP;
            // the Magazynier check further down can switch it back on.
            if (!Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.ModułSurowcePotrzebne])
            {
                f_zamowSurowce.Enabled = false;
            }

            if (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo) f_zamowSurowce.Enabled = false;

            if (Ustawienia.Handler.WybranyUżytkownik.Rola == adBazaProdukcja.Encje.Rola.Kierownik)
            {
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Slave) f_zaleznosciPozycji.Enabled = true;
                // The access level is compared as an int, so TylkoEdycja and every higher level
                // pass.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Slave && (int)Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramowKierownika(Ustawienia.Handler.WybranyUżytkownik) >= (int)DostepDoHarmonogramow.TylkoEdycja)
                {
                    f_rozbieznosciTerminow.Enabled = true;
                    f_posortujWgTerminu.Enabled = true;
                    f_posortujWybraneTowarem.Enabled = true;
                }
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Slave && (int)Ustawienia.Handler.ParametryIndywidualne.DostepDoHarmonogramowKierownika(Ustawienia.Handler.WybranyUżytkownik) >= (int)DostepDoHarmonogramow.TylkoEdycja)
                {
                    // The flag is set when server time is past the stored discrepancy time. For
                    // example, stored 08:00 and server 09:30 give 1.5 hours, so it becomes true.
                    // Nothing here resets it to false.
                    if ((Program.BazaProdukcji.CzasSerwera().Subtract(Ustawienia.Handler.ParametryIndywidualne.HarmonogramRozbiezneTerminy(Ustawienia.Handler.WybranyUżytkownik))).TotalHours > 0)
                    {
                        this.pokazRozbieznosci = true;
                    }
                }
            }

            // A Pracownik gets the same actions as a Kierownik on a non-Slave licence, but without
            // the access level check.
            if (Ustawienia.Handler.WybranyUżytkownik.Rola == adBazaProdukcja.Encje.Rola.Pracownik)
            {
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Slave) f_zaleznosciPozycji.Enabled = true;
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Slave)
                {
                    f_rozbieznosciTerminow.Enabled = true;
                    f_posortujWgTerminu.Enabled = true;
                    f_posortujWybraneTowarem.Enabled = true;
                }
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Slave)
                {
                    if ((Program.BazaProdukcji.CzasSerwera().Subtract(Ustawienia.Handler.ParametryIndywidualne.HarmonogramRozbiezneTerminy(Ustawienia.Handler.WybranyUżytkownik))).TotalHours > 0)
                    {
                        this.pokazRozbieznosci = true;
                    }
                }
            }

            if (Ustawienia.Handler.WybranyUżytkownik.Rola == adBazaProdukcja.Encje.Rola.Szef || Ustawienia.Handler.WybranyUżytkownik.Rola == adBazaProdukcja.Encje.Rola.Szef)
            {
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj != RodzajPosiadanejLicencji.Slave) f_zaleznosciPozycji.Enabled = true;
            }

            // Editing actions are disabled for every role except Pracownik; for Pracownik they
            // keep whatever state they already had.
            if (Ustawienia.Handler.WybranyUżytkownik.Rola != adBazaProdukcja.Encje.Rola.Pracownik)
            {
                f_przydziel.Enabled = false;
                f_XX.Enabled = false;
                f_X.Enabled = false;
                f_V.Enabled = false;
                f_VV.Enabled = false;
                f_edytuj.Enabled = false;
                F_Delete.Enabled = false;
                f_Uwolnij.Enabled = false;
            }

            // This runs after the licence checks, so a Magazynier user outside Nexo gets the
            // action enabled regardless of the module licence.
            if (Ustawienia.Handler.WybranyUżytkownik.MaModul(adBazaProdukcja.Encje.RodzajModulu.Magazynier)
                && Ustawienia.Handler.RodzajERP != RodzajERP.Nexo)

                f_zamowSurowce.Enabled = true;

            #endregion

            // The customization hook runs after the default enabling, so it sees and may override
            // the states set above.
            Produkcja.IndywidualneRozwiazania.Rozwiazania.Harmonogram_Przygotowanie(this);

            //Wymuszenie odświeżenia
            if (WymusOdswiezenie ||
                Ustawienia.Handler.ParametryOgolne.WymusPrzeladowanieHarmonogramu)
            {
                this.czas_do_odswiezenia = czas_do_odswiezenia_max;

                // A fresh block generator is built for the user's first workstation, or with null
                // when the user has none.
                this.generatorBloczkow = new GeneratorBloczkow(Ustawienia.Handler.WybranyUzytkownikStanowisko == null ? null : Ustawienia.Handler.WybranyUzytkownikStanowisko[0]);
                adBazaProdukcja.Encje.Blokada.ZdejmijWszystkieBlokadyTypuUzytkownikaSesji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, adBazaProdukcja.Encje.TypObiektu.SledzenieOperacji, Ustawienia.Handler.WybranyUżytkownik);

                // The flag is cleared so the next visit does not reset again, unless the general
                // parameter forces it.
                this.WymusOdswiezenie = false;
            }


            // Both lists are reloaded on every visit, after all settings above are applied.
            this.ZaladujLewaListe(false);
            this.ZaladujPrawaListe();

        }

        private void ZaladujFiltryZPZKKH(string[] zpp, string[] zkk, string[] khh)
        {
            // Values are trimmed before Distinct, so numbers that differ only by surrounding
            // spaces collapse into one option.
            zpp = zpp.Select(z => z.Trim()).Distinct().ToArray();
            zkk = zkk.Select(z => z.Trim()).Distinct().ToArray();
            khh = khh.Select(z => z.Trim()).Distinct().ToArray();

            // The selected value is saved before clearing; UstawByNapis restores it by text once
            // the options are rebuilt, and an empty string is used when nothing was selected.
            string zp = this.f_filtrZP.WybranaOpcja == null ? "" : (string)this.f_filtrZP.WybranaOpcja.Wartosc;
            this.f_filtrZP.WyczyscOpcje();
            // With more than 20 numbers, they are grouped by their first six characters, so each
            // number must be at least six characters long.
            if (zpp.Count() > 20)
            {
                int licznik = 0;
                foreach (var item in from c in zpp group c by c.Substring(0, 6) into result select new Tuple2<string, string[]>(result.Key, result.ToArray()) into xx orderby xx.Item1 select xx)
                {
                    if (item.Item2.Count() == 1)
                    {
                        FiltrOpcja opcja = new FiltrOpcja(item.Item2[0], item.Item2[0]);
                        this.f_filtrZP.DodajOpcje(opcja);
                        licznik++;
                    }
                    else
                    {
                        // licznik is incremented before the children are added, so DodajPodOpcje
                        // receives the top-level count that includes this parent.
                        this.f_filtrZP.DodajOpcje(new FiltrOpcja(item.Item1.NaString() + "*/****"), zagniezdzanie: true);
                        licznik++;
                        foreach (string z in from c in item.Item2 orderby c select c)
                        {
                            FiltrOpcja opcja = new FiltrOpcja((z.ToString()), z);
                            this.f_filtrZP.DodajPodOpcje(licznik, opcja);
                        }
                    }

                }
            }
            else
            {
                // With 20 or fewer numbers, a flat sorted list is used.
                foreach (string nr in from z in zpp orderby z select z) this.f_filtrZP.DodajOpcje(new FiltrOpcja(nr, nr));
            }
            this.f_filtrZP.UstawByNapis(zp);



            MyComparer kolejnoscRoznorodna = new MyComparer();

            string zk = this.f_filtrZK.WybranaOpcja == null ? "" : (string)this.f_filtrZK.WybranaOpcja.Wartosc;
            this.f_filtrZK.WyczyscOpcje();
            // ZK numbers are ordered with MyComparer applied to their NaString form, not with
            // plain string order.
            foreach (string nr in zkk.OrderBy(z => z.NaString(), kolejnoscRoznorodna)) this.f_filtrZK.DodajOpcje(new FiltrOpcja(nr, nr));
            this.f_filtrZK.UstawByNapis(zk);

            string kh = this.f_filtrKH.WybranaOpcja == null ? "" : (string)this.f_filtrKH.WybranaOpcja.Wartosc;
            this.f_filtrKH.WyczyscOpcje();
            // Customer values are ordered by their NaString form.
            foreach (string nr in from z in khh orderby z.NaString() select z) this.f_filtrKH.DodajOpcje(new FiltrOpcja(nr, nr));
            this.f_filtrKH.UstawByNapis(kh);
        }

        public void Harmonogram_Opusc()
        {
            // The timer is stopped first, so the refresh countdown does not continue while the
            // locks are being released.
            timer_1s.Enabled = false;
            adBazaProdukcja.Encje.Blokada.ZdejmijWszystkieBlokadyTypuUzytkownikaSesji(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, adBazaProdukcja.Encje.TypObiektu.SledzenieOperacji, Ustawienia.Handler.WybranyUżytkownik);
        }

        #endregion
    }
}

/*
 * Holds the connection to the production SQL Server database and two IBazaERP handles. On top of
 * these it checks the stored database version, keeps server time, and settles workers' time blocks
 * and assignments through entity loaders that receive this object. PolaczZBazaProdukcji must run
 * first, because Testuj, the clock sync and ListaKontrahentowZP query through Baza. CzasSerwera
 * keeps an offset between the local clock and the server clock, refreshed at most once a minute,
 * and the other methods stamp dates with it. UporzadkujBloczkiPracownikaZBlokowaniem drives
 * SpauzujPrzydzial and WystartujPrzydzial in a loop under a Blokada lock. AnulujStartPrzydzialu
 * rolls a started assignment back to a queued state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using adBaza;
using adKontrolki;
using adWspolne;
using tordeTo;
using tordeTo.Encje;
using adBazaProdukcja.Encje;
namespace adBazaProdukcja
{
    public partial class BazaProdukcji
    {
        /// <summary>
        /// Moment of the last successful server-clock sync. The constructor sets it one day back,
        /// so the first CzasSerwera call made once Baza is set queries the server.
        /// </summary>
        DateTime ostatnia_sychronizacja;
        /// <summary>
        /// Server time minus local time. It stays zero (the TimeSpan default) until a sync
        /// succeeds, so until then CzasSerwera returns plain local time.
        /// </summary>
        TimeSpan roznica_czasu;
        /// <summary>
        /// Null until PolaczZBazaProdukcji runs. Testuj and ListaKontrahentowZP use it directly, so
        /// a connection call has to come first.
        /// </summary>
        public MSSQL Baza { get; private set; }
        public String GuidSesji { get; private set; }
        public bool TrybSerwisowy { get; private set; }
        /// <summary>
        /// ERP handles passed along to the entity loaders below (Pracownik, Stanowisko, Bloczek,
        /// Blokada, Przydział and others). UstawBazy can swap them after construction.
        /// </summary>
        public IBazaERP BazaMagazyn { get; private set; }
        public IBazaERP BazaKadry { get; private set; }

        /// <summary>
        /// The components production uses for a product under a norm (BazaSubiektExt.Skladniki).
        /// </summary>
        public ISkladnikERP[] SkladnikiProd(ITowarERP tw, NormaProdukcji norma, _Buffor buffor)
        {
            return BazaSubiektExt.Skladniki(tw, norma, buffor);
        }
        /// <summary>
        /// Cache for PolskieZnaki; null means the value has not been decided yet.
        /// </summary>
        bool? polskieZnaki = null;
        public bool PolskieZnaki
        {
            get
            {
                // Decided once from the stored program version and then cached. If no Informacja
                // record is read, true is returned without caching, so the next call reads again.
                if (!polskieZnaki.HasValue)
                {
                    Informacja informacja = null;
                    Informacja.Wczytaj(out informacja, this, 1, false);
                    if (informacja == null) { return true; }
                    // Dots are stripped and the rest is read as an integer. "1.27.00" gives 12700,
                    // which is below 12800, so the flag becomes true; "1.28.00" gives 12800, so
                    // the flag becomes false.
                    if (informacja.WersjaProgramu.Replace(".", "").NaInt() < 12800)
                    {
                        polskieZnaki = true;
                    }
                    else
                    {
                        polskieZnaki = false;
                    }
                }
                return polskieZnaki.HasValue && polskieZnaki.Value == true;
            }
            // Once a value is set here, the getter returns it without reading the database.
            set
            {
                polskieZnaki = value;
            }
        }
        /// <summary>
        /// Fixed to NazwiskoImie; there is no setter.
        /// </summary>
        public FormatToString FormatToString { get { return FormatToString.NazwiskoImie; } }
        /// <summary>
        /// Cached NIP of the Podmiot address, filled by NIPpodmiotu on the first successful read.
        /// </summary>
        String nip = null;

        /// <summary>
        /// Only stores the session id and the ERP handles. The database connection is made later by
        /// PolaczZBazaProdukcji.
        /// </summary>
        public BazaProdukcji(String _guidSesji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry)
        {
            GuidSesji = _guidSesji;

            ostatnia_sychronizacja = DateTime.Now.AddDays(-1);

            BazaMagazyn = _bazaMagazyn;
            BazaKadry = _bazaKadry;
        }

        /// <summary>
        /// Replaces both ERP handles; later calls pass the new ones to the entity loaders.
        /// </summary>
        public void UstawBazy(IBazaERP _bazaMagazyn, IBazaERP _bazaKadry)
        {
            BazaMagazyn = _bazaMagazyn;
            BazaKadry = _bazaKadry;
        }

        public void UstawTrybSerwisowy(bool _trybSerwisowy) { TrybSerwisowy = _trybSerwisowy; }

        /// <summary>
        /// Creates the MSSQL wrapper and tests it. Baza keeps the new object even when the test
        /// fails, so a false result still leaves Baza non-null. An exception from construction or
        /// from the test comes back as its message in err.
        /// </summary>
        public bool PolaczZBazaProdukcji(String connectionString, out String err)
        {
            try
            {
                Baza = new MSSQL(connectionString, 10);
                if (!Baza.TestPolaczenia())
                {
                    err = "Błąd łączenia z bazą danych Produkcja";
                    return false;
                }
            }
            catch (System.Exception ex) { err = ex.Message; return false; }
            err = String.Empty;
            return true;
        }

        /// <summary>
        /// On a live connection it forces a clock resync through CzasSerwera(true). err is empty in
        /// both outcomes, so callers learn only the boolean.
        /// </summary>
        public bool Testuj(out String err)
        {
            if (Baza.TestPolaczenia())
            {
                err = "";
                CzasSerwera(true);
                return true;
            }
            else
            {
                err = "";
                return false;
            }
        }

        public String NIPpodmiotu()
        {
            // Returns the cached value when one is present. An empty result, from a failed or
            // empty address query, is not cached, so the next call queries the ERP again.
            if (nip != null) return nip;

            IAdresERP[] adresy;
            String err;
            if (!this.BazaMagazyn.Adresy.PobierzAdresy_WgTyp(out adresy, out err, TypAdresuERP.Podmiot) ||
                adresy.Count() == 0)
            {
                return "";
            }
            // Uses the first Podmiot address and applies OczyscIntegera and Trim to its NIP before
            // caching it.
            nip = adresy[0].NIP.OczyscIntegera().Trim();
            return nip;
        }

        public bool SprawdzCzyAktualnaWersja(out bool wersja_zero, out bool przeterminowanaLicencja,
            out bool przemigrowano, out bool potrzebnaMigracja, out bool bladOJednaWersje, out String wersjaBazy, String wersjaProgramu, Licencja licencja, DateTime wersjaZDnia, bool migracjaReczna = true, adSlider slider = null)
        {
            // Compares the version in the first Informacja record with wersjaProgramu and reports
            // the outcome through the out flags. true means the database can be used as it is, or
            // after a successful automatic migration. C# requires every out value to be set on
            // each path, which is why every branch assigns all of them.
            try
            {
                Informacja[] informacje;

                // If the records cannot be read, every flag is false and wersjaBazy is empty.
                if (Informacja.Wczytaj_Wszystkie(out informacje, this))
                {
                    String wersjaBd = informacje[0].WersjaProgramu;
                    wersjaBazy = wersjaBd;
                    // "0.00" marks a database with no version yet. It counts as usable and sets
                    // only wersja_zero.
                    if (wersjaBd == "0.00")
                    {
                        wersja_zero = true;
                        przeterminowanaLicencja = false;
                        przemigrowano = false;
                        potrzebnaMigracja = false;
                        bladOJednaWersje = false;
                        return true;
                    }
                    else if (wersjaBd.Substring(0, wersjaBd.Length - 2) == wersjaProgramu.Substring(0, wersjaProgramu.Length - 2))
                    {
                        wersja_zero = false;
                        przeterminowanaLicencja = false;
                        przemigrowano = false;
                        potrzebnaMigracja = false;
                        bladOJednaWersje = false;
                        return true;
                    }
                    else
                    {
                        // A differing version is handled only under a licence that expires on or
                        // after wersjaZDnia. A null licence, or one that expires earlier, sets
                        // przeterminowanaLicencja and returns false.
                        if (licencja == null || licencja.DataWygasniecia < wersjaZDnia)
                        {
                            wersja_zero = false;
                            przeterminowanaLicencja = true;
                            przemigrowano = false;
                            potrzebnaMigracja = false;
                            bladOJednaWersje = false;
                            return false;
                        }
                        else
                        {
                            wersja_zero = false;
                            // With manual migration nothing is migrated here; the flags only tell
                            // the caller that migration is needed and whether this step is
                            // accepted.
                            if (migracjaReczna)
                            {
                                // Drops the last three characters and splits on dots, so "1.28.05"
                                // becomes "1.28" with minor number 28. The step is accepted when
                                // the minor number is 31 to 44, or when major plus (minor + 1)
                                // padded to two digits ("1.29") equals wersjaProgramu without its
                                // last three characters, e.g. program "1.29.00". Any other case
                                // sets bladOJednaWersje.
                                if ((wersjaBd.Substring(0, wersjaBd.Length - 3).Split('.')[1].NaInt() > 30 && wersjaBd.Substring(0, wersjaBd.Length - 3).Split('.')[1].NaInt() < 45) ||
                                    wersjaBd.Substring(0, wersjaBd.Length - 3).Split('.')[0] + "." + (wersjaBd.Substring(0, wersjaBd.Length - 3).Split('.')[1].NaInt() + 1).NaString().PadLeft(2, '0') == wersjaProgramu.Substring(0, wersjaProgramu.Length - 3)) //migrujemy sa odpowienimi wersjami
                                {
                                    przeterminowanaLicencja = false;
                                    przemigrowano = false;
                                    potrzebnaMigracja = true;
                                    bladOJednaWersje = false;
                                    return false;
                                }
                                else
                                {
                                    przeterminowanaLicencja = false;
                                    przemigrowano = false;
                                    potrzebnaMigracja = true;
                                    bladOJednaWersje = true;
                                    return false;
                                }
                            }
                            else
                            {
                                // Automatic migration: Migracje.Migruj receives the first record,
                                // both ERP handles and the slider. If it fails, every flag stays
                                // false and false is returned.
                                if (Migracje.Migruj(informacje[0], this, BazaMagazyn, BazaKadry, slider))
                                {
                                    // The version is taken from the record that was passed to
                                    // Migruj, and the records are then read again. przemigrowano
                                    // is set and true returned only when that version now matches
                                    // the program under the same all-but-two-characters rule.
                                    wersjaBd = informacje[0].WersjaProgramu;
                                    if (Informacja.Wczytaj_Wszystkie(out informacje, this))
                                    {
                                        if (wersjaBd.Substring(0, wersjaBd.Length - 2) == wersjaProgramu.Substring(0, wersjaProgramu.Length - 2))
                                        {
                                            wersja_zero = false;
                                            przeterminowanaLicencja = false;
                                            przemigrowano = true;
                                            potrzebnaMigracja = false;
                                            bladOJednaWersje = false;
                                            return true;
                                        }
                                        else
                                        {

                                            wersja_zero = false;
                                            przeterminowanaLicencja = false;
                                            przemigrowano = false;
                                            potrzebnaMigracja = false;
                                            bladOJednaWersje = false;
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        wersja_zero = false;
                                        przeterminowanaLicencja = false;
                                        przemigrowano = false;
                                        potrzebnaMigracja = false;
                                        bladOJednaWersje = false;
                                        return false;
                                    }
                                }
                                else
                                {
                                    przeterminowanaLicencja = false;
                                    przemigrowano = false;
                                    potrzebnaMigracja = false;
                                    bladOJednaWersje = false;
                                    return false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    wersjaBazy = "";
                    wersja_zero = false;
                    przeterminowanaLicencja = false;
                    przemigrowano = false;
                    potrzebnaMigracja = false;
                    bladOJednaWersje = false;
                    return false;
                }
            }
            catch
            {
                // Any exception ends here with the same all-false result and an empty wersjaBazy.
                // That includes Substring or Split on a version string too short for the
                // characters removed.
                wersjaBazy = "";
                wersja_zero = false;
                przeterminowanaLicencja = false;
                przemigrowano = false;
                potrzebnaMigracja = false;
                bladOJednaWersje = false;
                return false;
            }
        }

        public DateTime CzasSerwera(bool wymus = false)
        {
            // Returns local time shifted by the cached offset, so most calls cost no query. The
            // server is asked again only when Baza is set and either wymus is true or more than 60
            // seconds have passed since the last successful sync.
            if (Baza != null)
            {
                if ((DateTime.Now - ostatnia_sychronizacja).TotalSeconds > 60 || wymus)
                {
                    try
                    {
                        // PingDoBazy returns a fixed 10, so 10 ms is added to the server reading.
                        // The 20 ms fallback applies only to a null result.
                        double? ping = PingDoBazy(4);
                        if (!ping.HasValue)
                            ping = 20;

                        // Reads server time with GETDATE(). The offset and the sync moment are
                        // updated only when exactly one row comes back. In any other case, and on
                        // any exception, the old offset is used and the next call tries again.
                        using (System.Data.DataTable table = this.Baza.Zapytanie("SELECT GETDATE() AS DataNow", null, 10))
                        {
                            if (table != null)
                            {
                                if (table.Rows.Count == 1)
                                {
                                    // Example: the server reads 12:00:00.000, plus 10 ms gives
                                    // 12:00:00.010. With local time 11:59:58.000 the offset is
                                    // +2.010 s, which later calls add to DateTime.Now.
                                    DateTime czas2 = table.Rows[0]["DataNow"].NaDate().AddMilliseconds(ping.Value);
                                    roznica_czasu = czas2 - DateTime.Now;//roznica pomiedzy lokalnym czasem a czasem serwera

                                    ostatnia_sychronizacja = DateTime.Now;

                                    return DateTime.Now + roznica_czasu;
                                }
                                else
                                {
                                    return DateTime.Now + roznica_czasu;
                                }
                            }
                            else
                            {
                                return DateTime.Now + roznica_czasu;
                            }
                        }
                    }
                    catch
                    {
                        return DateTime.Now + roznica_czasu;
                    }
                }
                else
                    return DateTime.Now + roznica_czasu;
            }
            else
            {
                return DateTime.Now + roznica_czasu;
            }

        }

        public double? PingDoBazy(int echoNum)
        {
            // echoNum is not used; the result is always 10.
            return 10;
        }

        public bool UporzadkujBloczkiPracownikaZBlokowaniem(Int32 id_pracownik, Int32 iloscPrzeskokowUPracownika, Form okno, bool autopauza, bool rozszczelniony)
        {
            // Brings a worker's time blocks up to date with their working hours. Each pass reads
            // the newest block, then closes it or opens a follow-up, and repeats until nothing is
            // left to change. A Blokada on the worker id guards the run, and each return after the
            // lock is taken calls ZdejmijBlokade first. Server time is read once here, so every
            // comparison uses the same moment.
            DateTime czas = CzasSerwera();

            Pracownik pracownik;
            Stanowisko[] stanowiska;
            Stanowisko stanowisko;
            bool mozna;
            Blokada blokada;
            // The worker and a workstation must load. Only the first workstation found is used
            // when assignments are restarted.
            if (!Pracownik.Wczytaj(out pracownik, this, BazaMagazyn, BazaKadry, id_pracownik, false))
            {
                return false;
            }
            if (!Stanowisko.Wczytaj_WgIdPracownika(out stanowiska, this, this.BazaMagazyn, this.BazaKadry, pracownik.Id) ||
                stanowiska.Count() == 0)
            {
                return false;
            }
            stanowisko = stanowiska[0];
            // If the lock call fails or mozna comes back false, the method returns false before
            // any block is touched, without calling ZdejmijBlokade.
            if (!Blokada.ZalozBlokade(out mozna, out blokada,
                this, this.BazaMagazyn, this.BazaKadry, TypObiektu.Pracownik_UporzadkujBloczkiPracnowika,
                id_pracownik, null, 5))
            {
                return false;
            }
            if (!mozna)
            {
                return false;
            }
            // One shared _Buffor is attached to the worker, the workstation, and the blocks and
            // breaks read below, and it is passed to SpauzujPrzydzial.
            _Buffor buffor = new _Buffor(this, BazaMagazyn, BazaKadry);
            pracownik.Buffor = buffor;
            stanowisko.Buffor = buffor;
            // The newest block is re-read on every pass, because pausing or starting an assignment
            // changes the blocks. The loop ends only through a return.
            while (true)
            {
                Bloczek bloczek = null;

                Bloczek.Wczytaj_WgIdPracownikaNajnowszy(out bloczek, this, BazaMagazyn, BazaKadry, id_pracownik);

                if (bloczek != null)
                {
                    bloczek.Buffor = buffor;

                    Przerwa przerwa = null;
                    Przerwa.Wczytaj_WgIdPracownikaNajnowszy(out przerwa, this, BazaMagazyn, BazaKadry, id_pracownik);
                    // When the newest break ends after the newest block's Data_Do, nothing is
                    // changed and the run ends with true.
                    if (przerwa != null)
                    {
                        if (przerwa.DataDo > bloczek.Data_Do)
                        {
                            przerwa.Buffor = buffor;

                            Blokada.ZdejmijBlokade(this, BazaMagazyn, BazaKadry,
                                 TypObiektu.Pracownik_UporzadkujBloczkiPracnowika, id_pracownik, null);

                            return true;
                        }
                    }

                    bool czyPoPracy;
                    DateTime dataOdPracy;
                    DateTime dataDoPracy;
                    // Reads working hours for the day the block started. When czyPoPracy comes
                    // back false, that day is treated as having no work. If the hours cannot be
                    // read, the run fails.
                    if (pracownik.PobierzGodzinyPracy(out czyPoPracy, out dataOdPracy, out dataDoPracy,
                        bloczek.Data_Od.Date))
                    {
                        try
                        {
                            // Only when a window is given, and only for blocks that started more
                            // than three days before today, the wait form shows the worker and day
                            // being processed. Display errors are swallowed so they never stop the
                            // run.
                            if (okno != null && bloczek.Data_Od.Date < DateTime.Today.AddDays(-3))
                            {
                                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null)
                                {
                                    DevExpress.XtraSplashScreen.SplashScreenManager.Default
                                        .SetWaitFormCaption("Proszę czekać...");
                                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription
                                        (
                                        "Odświeżanie: " + pracownik.ToString() + "\n" +
                                        "                       (" + bloczek.Data_Od.Date.DataPL() + ")"
                                        );
                                }
                            }
                        }
                        catch { }

                        if (bloczek.Status == StatusBloczka.Otwarty)
                        {
                            // With czyPoPracy false, the open block is closed at its own Data_Od,
                            // which gives it zero length, and the loop starts over.
                            if (!czyPoPracy)
                            {
                                if (!SpauzujPrzydzial(bloczek.Przydzial_Id, autopauza, bloczek.Data_Od, buffor))
                                {
                                    Blokada.ZdejmijBlokade(this, BazaMagazyn, BazaKadry,
                                        TypObiektu.Pracownik_UporzadkujBloczkiPracnowika, id_pracownik, null);
                                    return false;
                                }
                                continue;
                            }
                            else
                            {
                                // The cut-off is dataDoPracy or, with rozszczelniony, the earlier
                                // of dataDoPracy plus four hours and 23:59:59 that day. A 15:00
                                // end gives 19:00; a 22:00 end gives 23:59:59, because 02:00 the
                                // next day is later. A block that started at or after the cut-off
                                // is closed at its own start.
                                if (czyPoPracy && bloczek.Data_Od >= (!rozszczelniony ? dataDoPracy : (new[]
                                    {
                                        dataDoPracy.AddHours(4),
                                        new DateTime(dataDoPracy.Year, dataDoPracy.Month, dataDoPracy.Day, 23, 59, 59)
                                    }).Min()))
                                {
                                    if (!SpauzujPrzydzial(bloczek.Przydzial_Id, autopauza, bloczek.Data_Od, buffor))
                                    {
                                        Blokada.ZdejmijBlokade(this, BazaMagazyn, BazaKadry,
                                            TypObiektu.Pracownik_UporzadkujBloczkiPracnowika, id_pracownik, null);
                                        return false;
                                    }
                                    continue;
                                }
                                else if (czas >= (!rozszczelniony ? dataDoPracy : (new[]
                                    {
                                        dataDoPracy.AddHours(4),
                                        new DateTime(dataDoPracy.Year, dataDoPracy.Month, dataDoPracy.Day, 23, 59, 59)
                                    }).Min()))
                                {
                                    if (!SpauzujPrzydzial(bloczek.Przydzial_Id, autopauza,
                                        (!rozszczelniony ? dataDoPracy : (new[]
                                        {
                                            dataDoPracy.AddHours(4),
                                            new DateTime(dataDoPracy.Year, dataDoPracy.Month, dataDoPracy.Day, 23, 59, 59)
                                        }).Min()), buffor))
                                    {
                                        Blokada.ZdejmijBlokade(this, BazaMagazyn, BazaKadry,
                                            TypObiektu.Pracownik_UporzadkujBloczkiPracnowika, id_pracownik, null);
                                        return false;
                                    }
                                    continue;
                                }
                                else
                                {
                                    // Still within working time: the open block stays open and the
                                    // run is complete.
                                    Blokada.ZdejmijBlokade(this, BazaMagazyn, BazaKadry,
                                        TypObiektu.Pracownik_UporzadkujBloczkiPracnowika, id_pracownik, null);

                                    return true;
                                }
                            }
                        }
                        else
                        {
                            // For a closed block, follow-ups are created only when its assignment
                            // has AutoPauza set; otherwise nothing more is done.
                            if (bloczek.Przydzial.AutoPauza)
                            {
                                // Walks forward one day at a time, from the day after the block
                                // ended up to today's server date, skipping days without work.
                                for (DateTime dzien = bloczek.Data_Do.Date.AddDays(1); true; dzien = dzien.Date.AddDays(1))
                                {
                                    if (dzien > czas.Date)
                                    {
                                        Blokada.ZdejmijBlokade(this, BazaMagazyn, BazaKadry,
                                            TypObiektu.Pracownik_UporzadkujBloczkiPracnowika, id_pracownik, null);
                                        return true;
                                    }
                                    else
                                    {
                                        if (pracownik.PobierzGodzinyPracy(out czyPoPracy, out dataOdPracy, out dataDoPracy,
                                            dzien))
                                        {
                                            if (!czyPoPracy)
                                            {
                                                continue;
                                            }
                                            else if (czas < dataOdPracy)
                                            {
                                                // That day's work has not started yet by server
                                                // time, so no follow-up is opened.
                                                Blokada.ZdejmijBlokade(this, BazaMagazyn, BazaKadry,
                                                    TypObiektu.Pracownik_UporzadkujBloczkiPracnowika, id_pracownik, null);
                                                return true;
                                            }
                                            else
                                            {
                                                Bloczek nowyBloczek;
                                                // Restarts the same assignment from that day's
                                                // dataOdPracy, then breaks out so the outer loop
                                                // re-reads the newest block. Example: a block closed
                                                // Monday 16:00, now is Wednesday 10:00, and Tuesday
                                                // hours are 7–15. The assignment restarts at Tuesday
                                                // 7:00. If that becomes the newest open block, it is
                                                // closed at 15:00, and with autopauza set Wednesday
                                                // 7:00 is restarted next.
                                                if (!WystartujPrzydzial(out nowyBloczek,
                                                    bloczek.Przydzial_Id, bloczek.Przydzial.Akordowy,
                                                    stanowisko, pracownik, iloscPrzeskokowUPracownika,
                                                    dataOdPracy,
                                                    null))
                                                {
                                                    Blokada.ZdejmijBlokade(this, BazaMagazyn, BazaKadry,
                                                        TypObiektu.Pracownik_UporzadkujBloczkiPracnowika, id_pracownik, null);
                                                    return false;
                                                }
                                                else
                                                {
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            Blokada.ZdejmijBlokade(this, BazaMagazyn, BazaKadry,
                                                TypObiektu.Pracownik_UporzadkujBloczkiPracnowika, id_pracownik, null);
                                            return false;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                Blokada.ZdejmijBlokade(this, BazaMagazyn, BazaKadry,
                                    TypObiektu.Pracownik_UporzadkujBloczkiPracnowika, id_pracownik, null);
                                return true;
                            }
                        }


                    }
                    else
                    {
                        // Working hours could not be read for the block's day, so the run fails.
                        Blokada.ZdejmijBlokade(this, BazaMagazyn, BazaKadry,
                                    TypObiektu.Pracownik_UporzadkujBloczkiPracnowika, id_pracownik, null);
                        return false;
                    }
                }
                else
                {
                    // The worker has no block at all, so there is nothing to settle.
                    Blokada.ZdejmijBlokade(this, BazaMagazyn, BazaKadry,
                                 TypObiektu.Pracownik_UporzadkujBloczkiPracnowika, id_pracownik, null);
                    return true;
                }
            }
        }

        public bool ListaKontrahentowZP(out int[] ids)
        {
            // Lists up to 20 distinct contractor ids from Zlecenie rows, ordered by the highest
            // Zlecenie Id each one has, newest first; null contractors are left out. A null table
            // gives false with ids null, while an empty result gives true with an empty array.
            try
            {
                using (System.Data.DataTable table = Baza.Zapytanie(
                    @"SELECT TOP 20 Kontrahent_Id
                                FROM
                                (
	                                SELECT z.Kontrahent_Id, MAX(z.Id) AS zId
	                                FROM _produkcjaGT_Zlecenie z
	                                WHERE z.Kontrahent_Id IS NOT NULL
	                                GROUP BY z.Kontrahent_Id
                                ) T ORDER BY zId DESC", null, 10))
                {
                    if (table != null)
                    {
                        List<int> ids2 = new List<int>();
                        foreach (System.Data.DataRow r in table.Rows)
                        {
                            ids2.Add(r["Kontrahent_Id"].NaInt());
                        }
                        ids = ids2.ToArray();

                        return true;
                    }
                    else
                    {
                        ids = null;
                        return false;
                    }

                };
            }
            catch
            {
                ids = null;
                return false;
            }
        }

        public bool SpauzujPrzydzial(Int32 przydzial_id, bool autopauza, DateTime? data = null, _Buffor buffor = null)
        {
            // Pauses an assignment whose status is W_tolku. It keeps the open block with the
            // lowest Id, deletes any further open blocks, closes the kept block, and marks the
            // assignment Spauzowane with the given AutoPauza flag. Any other status, a failed load
            // or an exception gives false.
            try
            {
                Przydział przydzial;
                if (Przydział.Wczytaj(out przydzial, this, BazaMagazyn, BazaKadry, przydzial_id, true))
                {
                    if (przydzial.StatusPrzydzialu == StatusPrzydzialu.W_tolku)
                    {
                        // Sorted by Id so that index 0 is the block kept. Every later one is
                        // deleted, and a service log entry records its id, the assignment id and
                        // the block's dates.
                        Bloczek[] bloczki = przydzial.Bloczki.Where(b => b.Status == StatusBloczka.Otwarty).OrderBy(b => b.Id).ToArray();

                        for (int i = 1; i < bloczki.Count(); i++)
                        {
                            if (!Bloczek.Usun(this, bloczki[i].Id))
                                return false;

                            LogSerwisowy log = new LogSerwisowy(this, this.BazaMagazyn, this.BazaKadry, null);
                            log.Id = 0;
                            log.Data = this.CzasSerwera();
                            log.Nazwa = "SpauzujPrzydzial->Usun";
                            log.Opis = bloczki[i].Id.NaString() + ", " + przydzial.Id.NaString() + ", " + bloczki[i].Data_Od.NaString() + ", " + bloczki[i].Data_Do.NaString();
                            log.Rodzaj = RodzajLoguSerwisowego.ERRUsuwanieNadmiarowegoBloczka;
                            log.Serwisant = null;
                            log.Status = StatusLoguSerwisowego.DoWyslania;
                            log.Zapisz(this, true);
                        }

                        // If no block is open, bloczek is null; the assignment to Data_Do then
                        // throws into the catch and the method returns false.
                        Bloczek bloczek = przydzial.Bloczki.SingleOrDefault(b => b.Status == StatusBloczka.Otwarty);
                        // An explicit data lets callers close the block at a past moment, such as
                        // the block's start or the day's cut-off. Without it, the block is closed
                        // at server time.
                        if (data.HasValue)
                        {
                            bloczek.Data_Do = data.Value;
                        }
                        else
                            bloczek.Data_Do = CzasSerwera();
                        bloczek.Status = StatusBloczka.Zamknięty;
                        przydzial.StatusPrzydzialu = StatusPrzydzialu.Spauzowane;
                        przydzial.AutoPauza = autopauza;
                        bloczek.Buffor = buffor;
                        // The assignment is saved first. The block is saved only if that succeeds,
                        // because && stops at the first false.
                        if (przydzial.ZapiszTylkoStatusiAutopauza(this) && bloczek.Zapisz(this, false))
                        {
                            return true;
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        public bool AnulujStartPrzydzialu(Int32 przydzial_id, bool usunPalety, bool rezerwacje, bool serie, bool usunPomiary)
        {
            // Undoes the start of an assignment that is Akord_W_toku or Spauzowane. It moves the
            // assignment back to a queued or partly prepared status and restores the workstation's
            // machine state from the value stored at start. Depending on the flags it also removes
            // pallets, rejects or measurements, or turns planned pallet releases back into
            // reservations. Other statuses return false.
            try
            {
                Przydział przydzial;
                if (Przydział.Wczytaj(out przydzial, this, BazaMagazyn, BazaKadry, przydzial_id, true))
                {
                    if (przydzial.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku || przydzial.StatusPrzydzialu == StatusPrzydzialu.Spauzowane)
                    {
                        // Preparation counts as required when one of the four Wymaga variants is
                        // set: on the position's own RodzajPrzygotowania_z_reki when the
                        // assignment has no norm, or on the position norm's RodzajPrzygotowania
                        // when it has one. In that case an assignment with elements still to issue
                        // becomes Akord_PrzygotowaneCzesciowo, otherwise Akord_W_kolejce. The
                        // Spauzowane branch below does the same with the plain statuses.
                        if (przydzial.StatusPrzydzialu == StatusPrzydzialu.Akord_W_toku)
                        {
                            if ((przydzial.NormaProdukcji == null &&
                                   (przydzial.PozycjaZlecenia.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga ||
                                    przydzial.PozycjaZlecenia.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM ||
                                    przydzial.PozycjaZlecenia.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste ||
                                    przydzial.PozycjaZlecenia.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)) ||
                                (przydzial.NormaProdukcji != null &&
                                    (przydzial.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga ||
                                     przydzial.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM ||
                                     przydzial.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste ||
                                     przydzial.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM)))
                            {
                                if (!przydzial.WydanoJuzWszystkieElementy)
                                    przydzial.StatusPrzydzialu = StatusPrzydzialu.Akord_PrzygotowaneCzesciowo;
                                else
                                    przydzial.StatusPrzydzialu = StatusPrzydzialu.Akord_W_kolejce;
                            }
                            else
                                przydzial.StatusPrzydzialu = StatusPrzydzialu.Akord_W_kolejce;
                        }
                        if (przydzial.StatusPrzydzialu == StatusPrzydzialu.Spauzowane)
                        {
                            if ((przydzial.NormaProdukcji == null &&
                               (przydzial.PozycjaZlecenia.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.Wymaga ||
                                przydzial.PozycjaZlecenia.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaBezMM ||
                                przydzial.PozycjaZlecenia.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProste ||
                                przydzial.PozycjaZlecenia.RodzajPrzygotowania_z_reki == RodzajPrzygotowania.WymagaProsteBezMM)) ||
                            (przydzial.NormaProdukcji != null &&
                                (przydzial.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.Wymaga ||
                                 przydzial.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaBezMM ||
                                 przydzial.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProste ||
                                 przydzial.PozycjaZlecenia.NormaProdukcji.RodzajPrzygotowania == RodzajPrzygotowania.WymagaProsteBezMM)))
                            {
                                if (!przydzial.WydanoJuzWszystkieElementy)
                                    przydzial.StatusPrzydzialu = StatusPrzydzialu.PrzygotowaneCzesciowo;
                                else
                                    przydzial.StatusPrzydzialu = StatusPrzydzialu.W_kolejce;
                            }
                            else
                                przydzial.StatusPrzydzialu = StatusPrzydzialu.W_kolejce;
                        }
                        // The start-time machine state is kept locally and cleared on the
                        // assignment; it is written back to the workstation at the end.
                        String stanMaszynyPrzyStarcie = przydzial.StanMaszynyPrzyStarcie;
                        przydzial.StanMaszynyPrzyStarcie = "";

                        // Cleanup runs only after the new status and the cleared machine state are
                        // saved. If that save fails, nothing else is changed.
                        if (przydzial.ZapiszTylkoStatusStanMaszyny(this))
                        {
                            // Removes all rejects, but only those pallets whose remaining
                            // quantity, from IloscPozostalaBezDokNULL with serie, still equals
                            // Ilosc.
                            if (usunPalety)
                            {
                                foreach (var p in przydzial.OdrzutyProdukcji)
                                {
                                    OdrzutProdukcji.Usun(this, p.Id);
                                }
                                przydzial.OdrzutyProdukcji = null;
                                foreach (var p in przydzial.Palety)
                                {
                                    if (p.Ilosc == p.IloscPozostalaBezDokNULL(serie, null))
                                        Paleta.Usun(this, this.BazaMagazyn, this.BazaKadry, p.Id);
                                }
                                przydzial.Palety = null;
                            }
                            else
                            {
                                // Without pallet removal, and only when rezerwacje is set, planned
                                // and post-assembly pallet releases are turned back into
                                // reservations.
                                if (rezerwacje)
                                {
                                    foreach (var p in przydzial.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyZaplanowany ||
                                        o.RodzajOdrzutu == RodzajOdrzutu.RozchodPaletyPoMontazu))
                                    {
                                        p.RodzajOdrzutu = RodzajOdrzutu.RezerwacjaPalety;
                                        p.Zapisz(null, false);
                                    }
                                    przydzial.OdrzutyProdukcji = null;
                                }
                            }
                            if (usunPomiary)
                            {
                                foreach (var p in przydzial.Pomiary)
                                {
                                    Pomiar.Usun(this, p.Id);
                                }
                                przydzial.Pomiary = null;
                            }
                            // Blocks are deleted only for assignments that are not Akordowy.
                            if (!przydzial.Akordowy)
                            {
                                foreach (var b in przydzial.Bloczki)
                                    Bloczek.Usun(this, b.Id);
                            }
                            // The workstation's machine state goes back to the value saved at
                            // start, dated with the assignment's DataStartu.
                            przydzial.StanowiskoPracownika.OstatniStanMaszyny = stanMaszynyPrzyStarcie;
                            przydzial.StanowiskoPracownika.OstatniStanMaszynyData = przydzial.DataStartu;
                            przydzial.StanowiskoPracownika.ZapiszTylkoStanMaszyn(null);

                            return true;
                        }
                        else
                            return false;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }
    }
}

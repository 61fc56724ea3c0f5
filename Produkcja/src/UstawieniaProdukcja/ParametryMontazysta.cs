/*
 * Stores the assembly-station options as named PoleUstawienia rows and exposes each option as a
 * property that reads through a per-option cache. A gated read first tests the licence tier and
 * the Technolog entry of Ustawienia.Handler.Licencje. Every read then tests the option's stamp in
 * Ustawienia.Handler.OstatniaSynchronizacjaParametrow, loads the row with
 * PoleUstawienia.WczytajWgNazwa, and creates and saves a default row when none is found. Last, it
 * stamps the time and parses Wartosc into the backing field. A write goes straight to the
 * database, then updates the field and leaves the stamp alone. UwagaPW and UwagaRW expand the two
 * note templates against a production record, UslugaRobociznyGT turns the stored service id into a
 * product, and the positional nazwenictwo getters cut one semicolon list into its entries.
 * Program.BazaProdukcji, BazaMagazyn and BazaKadry must be usable before any load or save path
 * runs.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adLicencja;
using adWspolne;
using System;

namespace Produkcja.UstawieniaProdukcja
{
    /// <summary>
    /// Holds the assembly-station options. Each option is a named PoleUstawienia row in
    /// Program.BazaProdukcji. Every getter follows one pattern. While the option's timestamp in
    /// Ustawienia.Handler.OstatniaSynchronizacjaParametrow is under 60 seconds old, it returns the
    /// backing field. Otherwise it loads the row by name, creates and saves the row with a default
    /// if it is absent, stamps the time and refreshes the field. The name string serves as both the
    /// database key and the cache key. Renaming it in code orphans the stored row, and the next
    /// read saves a new row holding the default. Demontaze, DoliczUslugi, MnoznikUslugi and
    /// NazwenictwoPalet are read on every licence tier. All other getters return a fixed value
    /// unless the tier is Jowisz or Neptun with the required module.
    /// </summary>
    public class ParametryMontazysta
    {
        /// <summary>
        /// Each backing field holds the last value loaded or set. It is only used while the
        /// matching timestamp is fresh. Before the first load it holds the type's default: false, 0
        /// or null.
        /// </summary>
        private bool demontaze;
        private bool doliczUslugi;
        /// <summary>
        /// The stamp entry for this field uses the bare key AutomatycznaAkceptacjaWP. The getter
        /// writes the field only on a qualifying tier, while the setter writes it on any tier.
        /// </summary>
        private bool automatycznaAkceptacjaWP;
        /// <summary>
        /// Starts at 0, the same number as the row default "0". Afterwards it holds whatever int
        /// was last loaded or set, with no range limits applied.
        /// </summary>
        private int awpKonto;
        private int awpMagazyn;
        private int awpMagazyn2;
        private bool awpMagazynHali;
        private bool awpIgnorujUprawnienia;
        private bool awpRozliczony;
        private bool awpNorma;
        /// <summary>
        /// awpNormaOd and awpNormaDo start at 0, although their rows default to "90" and "110".
        /// They hold those numbers only after a load or a set.
        /// </summary>
        private int awpNormaOd;
        private int awpNormaDo;
        private bool awpIlosc;
        private int awpIloscOd;
        private int awpIloscDo;
        private bool awpOdrzuty;
        private int awpOdrzutyIlosc;
        private bool awpTylkoNormowane;
        private bool awpOmijajWycofywane;
        private bool awpOmijajWartosc0;
        private bool awpOmijajIlosc0;
        private bool awpTylkoIlosc0;
        /// <summary>
        /// Unlike the bool and int fields, this one is refreshed by its setter from the row's
        /// NaString text rather than from the argument. After a set it therefore holds the stored
        /// form.
        /// </summary>
        private string uwagiPW;
        private string uwagiRW;
        private bool kodyDostaw;
        /// <summary>
        /// This field's spelling differs from the KodUniwersalny property. The row name and the
        /// stamp key both use ParMontazysta_KodUniwersalny, so renaming this private field alone
        /// changes nothing that is stored.
        /// </summary>
        private string kodUniwerslany;
        private bool bezRW;
        private bool bezPW;
        private bool bezRWelementow;
        private int poziomCen;
        /// <summary>
        /// Starts at 0 while its row defaults to "1". On Merkury the getter returns 1 without
        /// reading this field.
        /// </summary>
        private int poziomCenUsluga;
        private int kategoriaPW;
        private int kategoriaRW;
        private int kategoriaRWo;
        private int definiowalnePW;
        private int definiowalneRW;
        private int definiowalneRWo;
        /// <summary>
        /// The id cached here is also the one UslugaRobociznyGT looks up, because that property
        /// reads it through the UslugaRobocizny getter.
        /// </summary>
        private int uslugaRobocizny;
        /// <summary>
        /// A decimal copy of the multiplier. The setter assigns the argument itself, while the
        /// getter assigns the NaDecimal parse of the stored text.
        /// </summary>
        private decimal mnoznikUslugi;
        private bool kosztyProdukcji;
        private bool automatycznaAkceptacjaUF;
        /// <summary>
        /// Holds null until the first load or set. The positional nazwenictwo getters never read
        /// this field directly. They go through NazwenictwoPalet and its stamp test.
        /// </summary>
        private string nazwenictwoPalet;

        /// <summary>
        /// This option is not licence-gated, so every tier reads the stored value. The default
        /// written on first read is "1", so it starts as true.
        /// </summary>
        public bool Demontaze
        {
            // Example: a first read at 10:00:00 finds no stamp, loads or creates the row and
            // stamps 10:00:00. A read at 10:00:59 returns the field without a query. A read at
            // 10:01:00 measures 60 seconds, fails the strict < 60 test and loads again.
            get
            {
                // When WczytajWgNazwa returns true, the row it placed in wynik is used as loaded.
                // When it returns false, wynik is replaced by the default object built below
                // before anything reads it.
                PoleUstawienia wynik;
                // The timestamp is checked before any database access, which limits loading to
                // once per option per minute. If the clock is set back, the difference turns
                // negative, which also counts as fresh until the clock passes the old stamp again.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_Demontaze") 
                    && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_Demontaze"]).TotalSeconds < 60) return demontaze;
                // A missing row is created with this getter's default and saved at once. Merely
                // reading an option therefore writes to the database the first time.
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_Demontaze"))
                {
                    // The default row has no parent (NadPoleUstawienia null), no user (Użytkownik
                    // null) and an empty PodPola list. It is the same shape every option in this
                    // class creates, so each option is a single flat field with no user set.
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) 
                    { 
                        Id = 0, 
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_Demontaze", 
                        Wartosc = "1", 
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(), 
                        Rodzaj = RodzajPolaUstawien.ZwyklePole, 
                        Użytkownik = null
                    };
                    // If the save throws, the exception leaves the getter before the timestamp is
                    // set, so the next read tries the load again.
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The stamp is set only after a successful load or create. A failing load leaves
                // the option uncached, so it is not served stale for a minute.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_Demontaze")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_Demontaze"] = DateTime.Now;
                else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_Demontaze", DateTime.Now);
                // Only a stored value that converts to 1 reads as true. "0", "2" or any other
                // number reads as false.
                demontaze = wynik.Wartosc.NaInt() == 1;
                // The text is parsed a second time for the return instead of returning the field.
                // Both parses read the same Wartosc, so the result equals what was just cached.
                return wynik.Wartosc.NaInt() == 1;
            }
            // The setter never looks at the cache. It always reloads the row and saves, even when
            // the value is unchanged, and it leaves the timestamp as it was.
            set
            {
                // The setter tests neither the licence nor the cache, and it does not compare with
                // the current value. Each assignment costs one load and one save.
                PoleUstawienia wynik;
                // An existing row is loaded and modified in place. Only a missing row gets a new
                // object with Id 0, built like the getter's default row but holding the new value.
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_Demontaze"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_Demontaze",
                        Wartosc = (value ? 1 : 0).ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    // A save that throws here or in the else branch leaves demontaze unchanged,
                    // because the field is assigned only after both branches.
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    // Booleans are stored as "1" or "0", the pair that the getter's == 1 test
                    // reads back faithfully.
                    wynik.Wartosc = (value ? 1 : 0).ToString();
                    // Only Wartosc is changed on the loaded object before it is saved. Its Id,
                    // Nazwa and the other properties stay as they were loaded.
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // Updating the field keeps reads inside the current 60-second window consistent
                // with what was just saved. If the option has no timestamp yet, the next read
                // loads from the database anyway.
                demontaze = value;
            }
        }

        /// <summary>
        /// This option is not licence-gated and defaults to "1", so it reads true until changed. It
        /// follows the same load, cache and save pattern as Demontaze.
        /// </summary>
        public bool DoliczUslugi
        {
            // The flow matches Demontaze under the key ParMontazysta_DoliczUslugi. Example: with
            // no row, the first read saves "1" and returns true. Setting false then stores "0",
            // and the field gives false at once.
            get
            {
                PoleUstawienia wynik;
                // The stamp key is a plain string in a dictionary held by Ustawienia.Handler. Any
                // other code that stamps the same key makes this getter return its field without
                // loading.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_DoliczUslugi")
                    && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_DoliczUslugi"]).TotalSeconds < 60) return doliczUslugi;
                // The load passes all three database handles, while the save below passes only
                // Program.BazaProdukcji.
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_DoliczUslugi"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_DoliczUslugi",
                        Wartosc = "1",
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    // This save runs inside a getter, so code that only reads DoliczUslugi still
                    // writes to Program.BazaProdukcji the first time the row is missing.
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // Add is reached only when ContainsKey has just reported the key missing, so the
                // insert never meets an existing entry.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_DoliczUslugi")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_DoliczUslugi"] = DateTime.Now;
                else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_DoliczUslugi", DateTime.Now);

                doliczUslugi = wynik.Wartosc.NaInt() == 1;
                return wynik.Wartosc.NaInt() == 1;
            }
            // The write skips the stamp. Example: a set made 5 seconds after a load leaves the
            // stamp 55 seconds from expiry, and reads in that time return the field this setter
            // just wrote.
            set
            {
                PoleUstawienia wynik;
                // The name passed here must match the getter's key exactly. Otherwise a set
                // creates a second row that the getter never reads.
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_DoliczUslugi"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_DoliczUslugi",
                        Wartosc = (value ? 1 : 0).ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    // (value ? 1 : 0).ToString() gives "1" for true and "0" for false, and those
                    // are the only two texts this setter writes.
                    wynik.Wartosc = (value ? 1 : 0).ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                doliczUslugi = value;
            }
        }

        /// <summary>
        /// This option is licence-gated. Merkury always reads false. Jowisz or Neptun with the
        /// Harmonogramowanie module reads the stored value. Every other combination reads false.
        /// Unlike most options here, the key has no ParMontazysta_ prefix, and it must stay exactly
        /// as written to keep finding the stored row.
        /// </summary>
        public bool AutomatycznaAkceptacjaWP
        {
            // Example: on Neptun with Licencje at index (byte)RodzajModulu.Technolog true and no
            // row, the first read saves "0" and returns false. On Neptun with that entry false,
            // the read returns false and writes nothing.
            get
            {
                // The gate runs before the cache check. A tier without access never loads, creates
                // or caches the row. The row first appears when a qualifying tier reads it or when
                // the setter writes it.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return false;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    // Only this branch touches the database. It runs when the tier is Jowisz or
                    // Neptun and the Technolog entry of Licencje is true. The && means Licencje is
                    // not indexed on any other tier.
                    PoleUstawienia wynik;
                    // Within the window the field comes back without looking at the licence again.
                    // Only the tier test above is repeated on every read, and the cache stores no
                    // licence information.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("AutomatycznaAkceptacjaWP") 
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["AutomatycznaAkceptacjaWP"]).TotalSeconds < 60) return automatycznaAkceptacjaWP;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "AutomatycznaAkceptacjaWP"))
                    {
                        // The row is created with "0", so automatic acceptance starts off even on
                        // a qualifying licence.
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "AutomatycznaAkceptacjaWP",
                            Wartosc = "0",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // After a qualifying first read has persisted "0", the setter finds the
                        // row and takes its update branch instead of creating a second one.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("AutomatycznaAkceptacjaWP")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["AutomatycznaAkceptacjaWP"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("AutomatycznaAkceptacjaWP", DateTime.Now);

                    // The default "0" is not 1, so a freshly created row caches false.
                    automatycznaAkceptacjaWP = wynik.Wartosc.NaInt() == 1;
                    return wynik.Wartosc.NaInt() == 1;
                }
                else
                {
                    // Reached by Jowisz or Neptun without the Technolog entry and by any tier
                    // other than Merkury, Jowisz and Neptun. It returns false and leaves both the
                    // field and the stamp untouched.
                    return false;
                }
            }
            // The setter is not gated and saves the value on any tier. A non-qualifying tier still
            // reads the fixed false from the getter.
            set
            {
                // Example: a Merkury installation can assign true here. The row becomes "1", yet
                // the getter keeps returning false until the tier qualifies, and then the stored
                // "1" is read.
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "AutomatycznaAkceptacjaWP"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "AutomatycznaAkceptacjaWP",
                        Wartosc = (value ? 1 : 0).ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    // Creating the row here means a later qualifying read finds it and skips the
                    // getter's default "0". That read returns the value set now.
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = (value ? 1 : 0).ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The field is updated on every tier, including those whose getter returns the
                // fixed false and never reads it.
                automatycznaAkceptacjaWP = value;
            }
        }

        /// <summary>
        /// This option is gated like AutomatycznaAkceptacjaWP and defaults to "0". A result of 0
        /// can mean either never set or a licence without access, and the value alone does not tell
        /// them apart.
        /// </summary>
        public int AwpKonto
        {
            // Example: on Jowisz with the Technolog entry, a missing row is saved as "0" and
            // returns 0. After a set of 4012 the row holds "4012" and the field holds 4012, which
            // the next read returns from the field or from the row.
            get
            {
                // Merkury is tested first and returns before the tier and module test, so Licencje
                // is not read on that tier.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return 0;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // A fresh stamp returns the int field with no range check, so any int the
                    // setter accepted is served back unchanged.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpKonto")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpKonto"]).TotalSeconds < 60) return awpKonto;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpKonto"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_AwpKonto",
                            Wartosc = "0",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The default is persisted. A tier that later loses access keeps the row,
                        // and the stored number reappears once access returns.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpKonto")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpKonto"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_AwpKonto", DateTime.Now);
                    // The stored text is converted with NaInt on every load. The setter always
                    // writes value.ToString(), so values it saved reload unchanged.
                    awpKonto = wynik.Wartosc.NaInt();
                    return wynik.Wartosc.NaInt();
                }
                else
                {
                    // No row is created on this path, so the database holds no
                    // ParMontazysta_AwpKonto until a qualifying read or a set creates one.
                    return 0;
                }
            }
            // The setter accepts any int, zero and negatives included, and stores its ToString
            // text with no check on the number.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpKonto"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_AwpKonto",
                        Wartosc = value.ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    // The existing row's text is replaced by value.ToString(), which NaInt reads
                    // back on the next load after the stamp expires.
                    wynik.Wartosc = value.ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                awpKonto = value;
            }
        }        

        /// <summary>
        /// This option is gated the same way and defaults to "0". It also returns 0 on a
        /// non-qualifying licence.
        /// </summary>
        public int AwpMagazyn
        {
            // Example: a load at 10:00:00 caches 0. A set of 3 at 10:00:10 saves "3" and the field
            // becomes 3, so a read at 10:00:20 returns 3 from the field, and a read after 10:01:00
            // reloads "3" from the row.
            get
            {
                // The Merkury branch returns the literal 0 without looking at the stamp, so a
                // number set on that tier stays hidden from it.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return 0;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpMagazyn")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpMagazyn"]).TotalSeconds < 60) return awpMagazyn;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpMagazyn"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_AwpMagazyn",
                            Wartosc = "0",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpMagazyn")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpMagazyn"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_AwpMagazyn", DateTime.Now);
                    // Whatever number NaInt gives is cached and returned as is. No clamping or
                    // range check is applied.
                    awpMagazyn = wynik.Wartosc.NaInt();
                    return wynik.Wartosc.NaInt();
                }
                else
                {
                    return 0;
                }
            }
            // The write goes through on every tier. The value set here is what the next qualifying
            // read returns, either from the field inside the window or from the row after it.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpMagazyn"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_AwpMagazyn",
                        Wartosc = value.ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = value.ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                awpMagazyn = value;
            }
        }

        /// <summary>
        /// This is a separate row from AwpMagazyn, with its own key and cache stamp. It is gated
        /// and defaults to "0".
        /// </summary>
        public int AwpMagazyn2
        {
            // Example: setting AwpMagazyn to 5 leaves this option's row, stamp and field as they
            // were. A read here still returns its own number, 0 by default.
            get
            {
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return 0;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // The stamp key ends in 2, so a fresh stamp for ParMontazysta_AwpMagazyn does
                    // not let this getter return its field, and the reverse holds as well.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpMagazyn2")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpMagazyn2"]).TotalSeconds < 60) return awpMagazyn2;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpMagazyn2"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_AwpMagazyn2",
                            Wartosc = "0",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // On a qualifying tier the first read persists "0", so from then on both
                        // AwpMagazyn rows exist independently.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpMagazyn2")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpMagazyn2"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_AwpMagazyn2", DateTime.Now);
                    // The parse and cache steps match AwpMagazyn but fill awpMagazyn2 only.
                    awpMagazyn2 = wynik.Wartosc.NaInt();
                    return wynik.Wartosc.NaInt();
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpMagazyn2"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_AwpMagazyn2",
                        Wartosc = value.ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = value.ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // Only awpMagazyn2 is updated here. awpMagazyn keeps its cached value.
                awpMagazyn2 = value;
            }
        }

        /// <summary>
        /// A gated boolean that defaults to "0", so it reads false until set on a qualifying
        /// licence.
        /// </summary>
        public bool AwpMagazynHali
        {
            // Example: with no row, a qualifying read saves "0" and returns false. After a set of
            // true the row holds "1", and the next read returns true either from the field or from
            // the row.
            get
            {
                // Merkury returns false before the stamp test, whatever the row holds.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return false;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpMagazynHali")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpMagazynHali"]).TotalSeconds < 60) return awpMagazynHali;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpMagazynHali"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_AwpMagazynHali",
                            Wartosc = "0",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpMagazynHali")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpMagazynHali"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_AwpMagazynHali", DateTime.Now);
                    // The comparison with 1 means a row that NaInt turns into 0 or into any number
                    // other than 1 reads false. Of the two texts the setter writes, only "1" reads
                    // true.
                    awpMagazynHali = wynik.Wartosc.NaInt() == 1;
                    return wynik.Wartosc.NaInt() == 1;
                }
                else
                {
                    return false;
                }
            }
            // The write path shares nothing with the getter's gate, so a set on a tier that reads
            // the fixed false is saved and shows once the tier qualifies.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpMagazynHali"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_AwpMagazynHali",
                        Wartosc = (value ? 1 : 0).ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = (value ? 1 : 0).ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The field takes the bool argument directly. The getter stores the parse of the
                // row, and the two agree because the setter writes "1" or "0".
                awpMagazynHali = value;
            }
        }

        /// <summary>
        /// A gated boolean that defaults to "0". A non-qualifying tier always reads false, whatever
        /// was saved through the setter.
        /// </summary>
        public bool AwpIgnorujUprawnienia
        {
            // Example: on Jowisz with the Technolog entry and no row, the first read saves "0" and
            // returns false. A later set of true makes reads inside the current window return true
            // from the field.
            get
            {
                // Merkury gets false even when the row holds "1".
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return false;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // The cache is keyed ParMontazysta_AwpIgnorujUprawnienia. Within 60 seconds of
                    // the last stamp, the field is returned even if the row was changed elsewhere
                    // in the meantime.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpIgnorujUprawnienia")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpIgnorujUprawnienia"]).TotalSeconds < 60) return awpIgnorujUprawnienia;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpIgnorujUprawnienia"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_AwpIgnorujUprawnienia",
                            Wartosc = "0",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // This default save runs once per missing row on a qualifying tier.
                        // Afterwards the load succeeds and this block is skipped.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpIgnorujUprawnienia")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpIgnorujUprawnienia"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_AwpIgnorujUprawnienia", DateTime.Now);
                    // The field is replaced with the freshly parsed value on every load, so a
                    // value set earlier is overwritten by what the row now holds.
                    awpIgnorujUprawnienia = wynik.Wartosc.NaInt() == 1;
                    return wynik.Wartosc.NaInt() == 1;
                }
                else
                {
                    // A Jowisz or Neptun installation without the Technolog entry also lands here
                    // and gets false.
                    return false;
                }
            }
            // Assigning false on a tier that reads the fixed false still costs one load and one
            // save.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpIgnorujUprawnienia"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_AwpIgnorujUprawnienia",
                        Wartosc = (value ? 1 : 0).ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = (value ? 1 : 0).ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The field changes even when the save wrote the same value the row already held.
                awpIgnorujUprawnienia = value;
            }
        }

        /// <summary>
        /// A gated boolean that defaults to "1". On a qualifying licence it starts as true. Every
        /// other tier reads false regardless of the stored value.
        /// </summary>
        public bool AwpRozliczony
        {
            // Example: on a qualifying tier with no row, the first read saves "1" and returns
            // true. On Merkury the same empty database gives false and no row is created.
            get
            {
                // The fixed false here differs from the stored default "1", so the same database
                // reads true or false depending on the tier.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return false;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // Within the window the field is returned. A set of false made in that window
                    // is seen at once, because the setter updated the field.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpRozliczony")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpRozliczony"]).TotalSeconds < 60) return awpRozliczony;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpRozliczony"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_AwpRozliczony",
                            Wartosc = "1",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The saved default "1" makes this option start switched on for every
                        // qualifying installation that has not stored its own value.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpRozliczony")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpRozliczony"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_AwpRozliczony", DateTime.Now);
                    // The stored "1" parses to 1 and caches true, and the setter's "0" caches
                    // false.
                    awpRozliczony = wynik.Wartosc.NaInt() == 1;
                    return wynik.Wartosc.NaInt() == 1;
                }
                else
                {
                    // Reached by Jowisz or Neptun without the Technolog entry and by other tiers,
                    // with the same false that Merkury gets above.
                    return false;
                }
            }
            // A set of false is the only way to make this option read false on a qualifying tier,
            // since the default row holds "1".
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpRozliczony"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_AwpRozliczony",
                        Wartosc = (value ? 1 : 0).ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = (value ? 1 : 0).ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The field follows the argument even on tiers whose getter does not return it.
                awpRozliczony = value;
            }
        }

        /// <summary>
        /// A gated boolean that defaults to "1". Its bounds are stored separately in AwpNormaOd and
        /// AwpNormaDo.
        /// </summary>
        public bool AwpNorma
        {
            // Example: a qualifying read with no row saves "1" and returns true. AwpNormaOd and
            // AwpNormaDo are loaded separately by their own getters, each with its own stamp.
            get
            {
                // Merkury gets false here, while AwpNormaOd and AwpNormaDo give 0 on that tier.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return false;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // This stamp covers only the on-off flag. The two bounds have their own stamps
                    // and can reload at different moments.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpNorma")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpNorma"]).TotalSeconds < 60) return awpNorma;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpNorma"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_AwpNorma",
                            Wartosc = "1",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The default "1" turns the flag on for qualifying installations until a
                        // set of false is stored.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpNorma")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpNorma"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_AwpNorma", DateTime.Now);
                    // Only a parse of 1 gives true. A set of true writes "1", which reads back as
                    // true on the next load.
                    awpNorma = wynik.Wartosc.NaInt() == 1;
                    return wynik.Wartosc.NaInt() == 1;
                }
                else
                {
                    // A Jowisz or Neptun installation without the Technolog entry also gets false
                    // here, although its row may hold "1".
                    return false;
                }
            }
            // The setter writes only the flag and does not touch the bound rows.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpNorma"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_AwpNorma",
                        Wartosc = (value ? 1 : 0).ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = (value ? 1 : 0).ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The field is updated after the save, so a failed save leaves awpNorma as it was.
                awpNorma = value;
            }
        }

        /// <summary>
        /// A gated int that defaults to "90". Nothing in this class ties it to AwpNormaDo. With
        /// defaults the pair is 90 and 110, and a non-qualifying tier gets 0 for both.
        /// </summary>
        public int AwpNormaOd
        {
            // Example: a qualifying read with no row saves "90" and returns 90. After a set of 95
            // the row holds "95", and reads inside the window return 95 from the field.
            get
            {
                // On Merkury both bounds read 0, so a check of a number against the range 0 to 0
                // sees only 0 inside it.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return 0;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // The field is returned within 60 seconds of this option's own stamp,
                    // independently of the AwpNormaDo stamp.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpNormaOd")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpNormaOd"]).TotalSeconds < 60) return awpNormaOd;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpNormaOd"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_AwpNormaOd",
                            Wartosc = "90",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The first qualifying read persists "90". A later set then updates this
                        // row instead of creating one.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpNormaOd")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpNormaOd"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_AwpNormaOd", DateTime.Now);
                    // The parsed int goes straight into the field with no ordering check against
                    // awpNormaDo.
                    awpNormaOd = wynik.Wartosc.NaInt();
                    return wynik.Wartosc.NaInt();
                }
                else
                {
                    // A Jowisz or Neptun installation without the Technolog entry gets 0, not the
                    // default 90.
                    return 0;
                }
            }
            // Any int is accepted, including a negative number or one above AwpNormaDo. The text
            // saved is value.ToString().
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpNormaOd"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_AwpNormaOd",
                        Wartosc = value.ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = value.ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The field takes the argument, so inside the window a read returns exactly the
                // int just set.
                awpNormaOd = value;
            }
        }

        /// <summary>
        /// A gated int that defaults to "110". The setter accepts any int, including one below
        /// AwpNormaOd.
        /// </summary>
        public int AwpNormaDo
        {
            // Example: a qualifying read with no row saves "110" and returns 110. With defaults
            // the bounds read 90 and 110 on a qualifying tier and 0 and 0 elsewhere.
            get
            {
                // Merkury gets 0, so the upper bound on that tier equals the lower bound.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return 0;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // The stamp key ParMontazysta_AwpNormaDo is separate from
                    // ParMontazysta_AwpNormaOd, so one bound can be served from cache while the
                    // other reloads.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpNormaDo")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpNormaDo"]).TotalSeconds < 60) return awpNormaDo;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpNormaDo"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_AwpNormaDo",
                            Wartosc = "110",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The default "110" is written only on a qualifying tier. A non-qualifying
                        // read leaves the table without this row.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpNormaDo")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpNormaDo"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_AwpNormaDo", DateTime.Now);
                    // NaInt gives the stored upper bound, cached without comparison to awpNormaOd.
                    awpNormaDo = wynik.Wartosc.NaInt();
                    return wynik.Wartosc.NaInt();
                }
                else
                {
                    // A non-qualifying tier other than Merkury also gets 0 here.
                    return 0;
                }
            }
            // Example: setting 80 while AwpNormaOd holds 90 stores "80" and caches 80. Nothing in
            // the setter rejects or swaps the pair.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpNormaDo"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_AwpNormaDo",
                        Wartosc = value.ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = value.ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The field is set last, after the save, so it reflects a successful write.
                awpNormaDo = value;
            }
        }

        /// <summary>
        /// A gated boolean that defaults to "1". Its bounds are stored separately in AwpIloscOd and
        /// AwpIloscDo.
        /// </summary>
        public bool AwpIlosc
        {
            // Example: a qualifying read with no row saves "1" and returns true. The bounds come
            // from AwpIloscOd and AwpIloscDo, which load on their own.
            get
            {
                // Merkury returns false whatever the row holds.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return false;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // The field is returned while this option's stamp is fresh, independent of the
                    // bound options' stamps.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpIlosc")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpIlosc"]).TotalSeconds < 60) return awpIlosc;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpIlosc"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_AwpIlosc",
                            Wartosc = "1",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The default "1" switches the option on for qualifying installations
                        // until false is stored.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpIlosc")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpIlosc"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_AwpIlosc", DateTime.Now);
                    // A stored "1" gives true and "0" gives false.
                    awpIlosc = wynik.Wartosc.NaInt() == 1;
                    return wynik.Wartosc.NaInt() == 1;
                }
                else
                {
                    // Jowisz or Neptun without the Technolog entry also reads false here.
                    return false;
                }
            }
            // Writing this flag does not touch the AwpIloscOd or AwpIloscDo rows.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpIlosc"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_AwpIlosc",
                        Wartosc = (value ? 1 : 0).ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = (value ? 1 : 0).ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The field is assigned after the save, so it changes only if the save did not
                // throw.
                awpIlosc = value;
            }
        }

        /// <summary>
        /// A gated int that defaults to "90". It pairs with AwpIloscDo, which defaults to "110",
        /// and no ordering between them is enforced here.
        /// </summary>
        public int AwpIloscOd
        {
            // Example: with no row, a qualifying read saves "90" and returns 90. A set of 50
            // stores "50", and the next read returns 50 from the field or the row.
            get
            {
                // Merkury gets 0, the same as the other non-qualifying tiers.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return 0;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // Within 60 seconds of this option's stamp the field is returned without a
                    // query.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpIloscOd")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpIloscOd"]).TotalSeconds < 60) return awpIloscOd;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpIloscOd"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_AwpIloscOd",
                            Wartosc = "90",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // Only a qualifying tier reaches this save, so the row first appears on
                        // such a read or on a set.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpIloscOd")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpIloscOd"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_AwpIloscOd", DateTime.Now);
                    // The parsed number is cached with no ordering check against awpIloscDo.
                    awpIloscOd = wynik.Wartosc.NaInt();
                    return wynik.Wartosc.NaInt();
                }
                else
                {
                    // Non-qualifying Jowisz or Neptun gets 0 here rather than the default 90.
                    return 0;
                }
            }
            // Any int is accepted and saved as value.ToString(), including one above AwpIloscDo.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpIloscOd"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_AwpIloscOd",
                        Wartosc = value.ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = value.ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The field takes the argument, so reads inside the current window return it
                // unchanged.
                awpIloscOd = value;
            }
        }

        /// <summary>
        /// A gated int that defaults to "110". It returns 0 on a non-qualifying tier, which makes
        /// the pair read 0 and 0.
        /// </summary>
        public int AwpIloscDo
        {
            // Example: a qualifying read with no row saves "110" and returns 110. A set of 120
            // stores "120" and caches 120.
            get
            {
                // Merkury gets 0 and never reads the stored upper bound.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return 0;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // The stamp key differs from AwpIloscOd's, so the two bounds can be loaded at
                    // different times.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpIloscDo")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpIloscDo"]).TotalSeconds < 60) return awpIloscDo;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpIloscDo"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_AwpIloscDo",
                            Wartosc = "110",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The default save runs inside the getter the first time a qualifying tier
                        // reads the missing row.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpIloscDo")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpIloscDo"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_AwpIloscDo", DateTime.Now);
                    // The stored upper bound is parsed and cached as is.
                    awpIloscDo = wynik.Wartosc.NaInt();
                    return wynik.Wartosc.NaInt();
                }
                else
                {
                    // Other non-qualifying tiers also get 0 here.
                    return 0;
                }
            }
            // Example: a set of 80 while AwpIloscOd holds 90 is stored as "80" without any check
            // of the pair.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpIloscDo"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_AwpIloscDo",
                        Wartosc = value.ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = value.ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The field is assigned after the save succeeds.
                awpIloscDo = value;
            }
        }

        /// <summary>
        /// A gated boolean that defaults to "1". Its companion number lives in AwpOdrzutyIlosc.
        /// </summary>
        public bool AwpOdrzuty
        {
            // Example: on a qualifying tier with no row, the first read saves "1" and returns
            // true, while AwpOdrzutyIlosc loads its own default separately.
            get
            {
                // Merkury returns false before any database access.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return false;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // The flag's stamp is separate from ParMontazysta_AwpOdrzutyIlosc, so the flag
                    // and its number can reload at different moments.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpOdrzuty")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpOdrzuty"]).TotalSeconds < 60) return awpOdrzuty;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpOdrzuty"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_AwpOdrzuty",
                            Wartosc = "1",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The default "1" switches the option on for qualifying installations
                        // until false is stored.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpOdrzuty")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpOdrzuty"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_AwpOdrzuty", DateTime.Now);
                    // Only a parse of 1 caches true.
                    awpOdrzuty = wynik.Wartosc.NaInt() == 1;
                    return wynik.Wartosc.NaInt() == 1;
                }
                else
                {
                    // Jowisz or Neptun without the Technolog entry gets false here too.
                    return false;
                }
            }
            // The setter writes the flag only and leaves AwpOdrzutyIlosc untouched.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpOdrzuty"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_AwpOdrzuty",
                        Wartosc = (value ? 1 : 0).ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = (value ? 1 : 0).ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The field follows the argument after a successful save.
                awpOdrzuty = value;
            }
        }

        /// <summary>
        /// A gated int that defaults to "10". It returns 0 on a non-qualifying tier.
        /// </summary>
        public int AwpOdrzutyIlosc
        {
            // Example: a qualifying read with no row saves "10" and returns 10. After a set of 25
            // the row holds "25", and reads in the window return 25 from the field.
            get
            {
                // Merkury gets 0, not the default 10.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return 0;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // Within 60 seconds of this option's stamp the cached int is returned without
                    // a query.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpOdrzutyIlosc")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpOdrzutyIlosc"]).TotalSeconds < 60) return awpOdrzutyIlosc;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpOdrzutyIlosc"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_AwpOdrzutyIlosc",
                            Wartosc = "10",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The row is created with "10" on the first qualifying read, and later
                        // sets update it.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpOdrzutyIlosc")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpOdrzutyIlosc"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_AwpOdrzutyIlosc", DateTime.Now);
                    // NaInt gives the stored number, which is cached with no range check.
                    awpOdrzutyIlosc = wynik.Wartosc.NaInt();
                    return wynik.Wartosc.NaInt();
                }
                else
                {
                    // Other non-qualifying tiers also get 0 here.
                    return 0;
                }
            }
            // Any int is stored, including zero or a negative number.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpOdrzutyIlosc"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_AwpOdrzutyIlosc",
                        Wartosc = value.ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = value.ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The field is assigned after the save, so a failed save leaves the previous
                // number in place.
                awpOdrzutyIlosc = value;
            }
        }

        /// <summary>
        /// A gated boolean that defaults to "1", so it starts as true on a qualifying licence.
        /// </summary>
        public bool AwpTylkoNormowane
        {
            // Example: a qualifying read with no row saves "1" and returns true. A set of false
            // stores "0", and the field reads false at once.
            get
            {
                // Merkury returns false whatever the row holds.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return false;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // The field is returned while the stamp is under 60 seconds old.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpTylkoNormowane")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpTylkoNormowane"]).TotalSeconds < 60) return awpTylkoNormowane;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpTylkoNormowane"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_AwpTylkoNormowane",
                            Wartosc = "1",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The default "1" is written only on a qualifying tier.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpTylkoNormowane")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpTylkoNormowane"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_AwpTylkoNormowane", DateTime.Now);
                    // A stored "1" caches true, and any other number caches false.
                    awpTylkoNormowane = wynik.Wartosc.NaInt() == 1;
                    return wynik.Wartosc.NaInt() == 1;
                }
                else
                {
                    // Jowisz or Neptun without the Technolog entry also reads false.
                    return false;
                }
            }
            // The setter writes on any tier, but non-qualifying tiers keep reading the fixed
            // false.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpTylkoNormowane"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_AwpTylkoNormowane",
                        Wartosc = (value ? 1 : 0).ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = (value ? 1 : 0).ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The field follows the argument after the save.
                awpTylkoNormowane = value;
            }
        }

        /// <summary>
        /// A gated boolean that defaults to "1", so it starts as true on a qualifying licence.
        /// </summary>
        public bool AwpOmijajWycofywane
        {
            // Example: with no row, the first qualifying read saves "1" and returns true. Until
            // false is set, qualifying installations see this option on.
            get
            {
                // Merkury gets false before any database access.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return false;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // The field is served within the 60-second window of this key.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpOmijajWycofywane")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpOmijajWycofywane"]).TotalSeconds < 60) return awpOmijajWycofywane;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpOmijajWycofywane"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_AwpOmijajWycofywane",
                            Wartosc = "1",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The default save happens once per missing row on a qualifying tier.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpOmijajWycofywane")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpOmijajWycofywane"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_AwpOmijajWycofywane", DateTime.Now);
                    // Only a parse of 1 caches true.
                    awpOmijajWycofywane = wynik.Wartosc.NaInt() == 1;
                    return wynik.Wartosc.NaInt() == 1;
                }
                else
                {
                    // A Jowisz or Neptun tier without the Technolog entry gets false here.
                    return false;
                }
            }
            // Writing true or false stores "1" or "0" on any tier.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpOmijajWycofywane"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_AwpOmijajWycofywane",
                        Wartosc = (value ? 1 : 0).ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = (value ? 1 : 0).ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The field is updated after the save completes.
                awpOmijajWycofywane = value;
            }
        }

        /// <summary>
        /// A gated boolean that defaults to "0".
        /// </summary>
        public bool AwpOmijajWartosc0
        {
            // Example: a qualifying read with no row saves "0" and returns false. A set of true
            // stores "1" and caches true.
            get
            {
                // Merkury returns false, the same as the stored default.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return false;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // The field is served while the stamp for ParMontazysta_AwpOmijajWartosc0 is
                    // fresh.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpOmijajWartosc0")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpOmijajWartosc0"]).TotalSeconds < 60) return awpOmijajWartosc0;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpOmijajWartosc0"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_AwpOmijajWartosc0",
                            Wartosc = "0",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The default "0" leaves this option off for qualifying installations
                        // until it is set.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpOmijajWartosc0")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpOmijajWartosc0"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_AwpOmijajWartosc0", DateTime.Now);
                    // The parse of "0" is 0, so a freshly created row caches false.
                    awpOmijajWartosc0 = wynik.Wartosc.NaInt() == 1;
                    return wynik.Wartosc.NaInt() == 1;
                }
                else
                {
                    // Other non-qualifying tiers also get false.
                    return false;
                }
            }
            // The setter stores "1" or "0" without checking the licence.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpOmijajWartosc0"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_AwpOmijajWartosc0",
                        Wartosc = (value ? 1 : 0).ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = (value ? 1 : 0).ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The field follows the argument after the save.
                awpOmijajWartosc0 = value;
            }
        }

        /// <summary>
        /// A gated boolean that defaults to "0". It is stored independently of AwpTylkoIlosc0, and
        /// this class lets both be true at once.
        /// </summary>
        public bool AwpOmijajIlosc0
        {
            // Example: a qualifying read with no row saves "0" and returns false. Setting true
            // here and true on AwpTylkoIlosc0 stores both rows as "1".
            get
            {
                // Merkury gets false before the stamp test.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return false;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // The stamp key is separate from ParMontazysta_AwpTylkoIlosc0, so each flag
                    // has its own cache window.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpOmijajIlosc0")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpOmijajIlosc0"]).TotalSeconds < 60) return awpOmijajIlosc0;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpOmijajIlosc0"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_AwpOmijajIlosc0",
                            Wartosc = "0",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The default "0" is saved on the first qualifying read of a missing row.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpOmijajIlosc0")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpOmijajIlosc0"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_AwpOmijajIlosc0", DateTime.Now);
                    // Only a parse of 1 caches true.
                    awpOmijajIlosc0 = wynik.Wartosc.NaInt() == 1;
                    return wynik.Wartosc.NaInt() == 1;
                }
                else
                {
                    // Jowisz or Neptun without the Technolog entry reads false.
                    return false;
                }
            }
            // The setter writes only this flag. AwpTylkoIlosc0 is neither read nor changed.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpOmijajIlosc0"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_AwpOmijajIlosc0",
                        Wartosc = (value ? 1 : 0).ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = (value ? 1 : 0).ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The field is updated after the save succeeds.
                awpOmijajIlosc0 = value;
            }
        }

        /// <summary>
        /// A gated boolean that defaults to "0", stored under its own key apart from
        /// AwpOmijajIlosc0.
        /// </summary>
        public bool AwpTylkoIlosc0
        {
            // Example: with no row, the first qualifying read saves "0" and returns false. A set
            // of true stores "1", and the field reads true at once.
            get
            {
                // Merkury returns false, matching the stored default.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return false;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // The field is served within 60 seconds of this key's stamp.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpTylkoIlosc0")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpTylkoIlosc0"]).TotalSeconds < 60) return awpTylkoIlosc0;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpTylkoIlosc0"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_AwpTylkoIlosc0",
                            Wartosc = "0",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The default save runs inside the getter on a qualifying tier.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_AwpTylkoIlosc0")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_AwpTylkoIlosc0"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_AwpTylkoIlosc0", DateTime.Now);
                    // A stored "1" caches true.
                    awpTylkoIlosc0 = wynik.Wartosc.NaInt() == 1;
                    return wynik.Wartosc.NaInt() == 1;
                }
                else
                {
                    // Other non-qualifying tiers also read false here.
                    return false;
                }
            }
            // The setter stores "1" or "0" on any tier without looking at AwpOmijajIlosc0.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_AwpTylkoIlosc0"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_AwpTylkoIlosc0",
                        Wartosc = (value ? 1 : 0).ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = (value ? 1 : 0).ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The field takes the argument after the save.
                awpTylkoIlosc0 = value;
            }
        }

        /// <summary>
        /// This holds the template text that UwagaPW expands. Merkury and every non-qualifying tier
        /// get "%przydzial%", which matches the stored default. UwagaPW therefore still produces
        /// the allocation text without the licence.
        /// </summary>
        public string UwagiPW
        {
            get
            {
                // Merkury is checked first and returns the same text as the stored default,
                // without touching the database.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return "%przydzial%";
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    // This branch is reached on Jowisz or Neptun with the Technolog entry of
                    // Licencje true, and only here is the stored template read.
                    PoleUstawienia wynik;
                    // Within the window the cached template is returned, so an edit made through
                    // another instance or directly in the table shows only after the stamp
                    // expires.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_UwagiPW")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_UwagiPW"]).TotalSeconds < 60) return uwagiPW;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_UwagiPW"))
                    {
                        // The row is created with RodzajPolaUstawien.ZwyklePole even though it holds
                        // text. This getter reads Wartosc with NaString and does not look at the
                        // kind.
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_UwagiPW",
                            Wartosc = "%przydzial%",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // Saving "%przydzial%" here makes the stored template match the fixed text
                        // of the other branches, so expanded notes look the same before and after
                        // the first qualifying read.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_UwagiPW")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_UwagiPW"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_UwagiPW", DateTime.Now);
                    // The loaded text after NaString is the template UwagaPW expands. For example,
                    // a stored "%przydzial% / %uwagaZP%" becomes the allocation text, then " / "
                    // and the order Info.
                    uwagiPW = wynik.Wartosc.NaString();
                    return wynik.Wartosc.NaString();
                }
                else
                {
                    // A Jowisz or Neptun tier without the Technolog entry gets the same
                    // "%przydzial%" as Merkury, so both non-qualifying paths give the
                    // allocation-only template.
                    return "%przydzial%";
                }
            }
            // Any text is accepted, with or without placeholders. A template without placeholders
            // makes UwagaPW return that text unchanged for every record.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_UwagiPW"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_UwagiPW",
                        Wartosc = value.NaString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    // The value is passed through NaString before storing.
                    wynik.Wartosc = value.NaString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The field is refreshed from the row rather than from value, so the cached text
                // is exactly what was stored.
                uwagiPW = wynik.Wartosc.NaString();
            }
        }

        /// <summary>
        /// This mirrors UwagiPW for the template UwagaRW expands. It has the same "%przydzial%"
        /// default and the same fallback on Merkury and non-qualifying tiers.
        /// </summary>
        public string UwagiRW
        {
            // This getter has the same three-way gate as UwagiPW but uses the key
            // ParMontazysta_UwagiRW. Changing one template leaves the other as it was, so the PW
            // and RW notes can differ.
            get
            {
                // Merkury returns "%przydzial%" without reading the row, so a template set on that
                // tier is not used there.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return "%przydzial%";
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // The field is returned while this key's stamp is fresh, independently of the
                    // UwagiPW stamp.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_UwagiRW")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_UwagiRW"]).TotalSeconds < 60) return uwagiRW;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_UwagiRW"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_UwagiRW",
                            Wartosc = "%przydzial%",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The default saved here is "%przydzial%", the same text the two fixed
                        // branches return. A qualifying tier with no saved template therefore
                        // produces the same note as a non-qualifying one.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_UwagiRW")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_UwagiRW"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_UwagiRW", DateTime.Now);
                    // NaString gives the text that becomes the template for UwagaRW.
                    uwagiRW = wynik.Wartosc.NaString();
                    return wynik.Wartosc.NaString();
                }
                else
                {
                    // Other non-qualifying tiers also get the fixed "%przydzial%".
                    return "%przydzial%";
                }
            }
            // The setter stores the NaString form of value on any tier.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_UwagiRW"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_UwagiRW",
                        Wartosc = value.NaString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = value.NaString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // Refreshing from the stored text, as uwagiPW does, keeps the cache equal to the
                // row after a set.
                uwagiRW = wynik.Wartosc.NaString();
            }
        }

        /// <summary>
        /// This expands the UwagiPW template for one production record. %przydzial% becomes
        /// produkcja.Przydzial.ToString(). %uwagaZP% becomes the order's Info. %uwagaPrz% becomes
        /// Przydzial.DodatkoweInfo. %uwagaWP% becomes produkcja.Uwagi. For example, the template
        /// "%przydzial% / %uwagaWP%" with Uwagi "pilne" gives the allocation text, then " / pilne".
        /// Text outside placeholders is kept as is.
        /// </summary>
        public string UwagaPW(adBazaProdukcja.Encje.Produkcja produkcja)
        {
            // The template is read through Ustawienia.Handler.ParametryMontazysta rather than this
            // instance, so it uses the handler's cache and backing field.
            string wynik = Ustawienia.Handler.ParametryMontazysta.UwagiPW;
            // Each Contains guard means a member chain is dereferenced only when its placeholder
            // is present. A template without placeholders never touches produkcja.
            if (wynik.Contains("%przydzial%")) wynik = wynik.Replace("%przydzial%", produkcja.Przydzial.ToString());
            // Replacements run in this order on the growing string. Text substituted for
            // %przydzial% that itself contains %uwagaZP% or a later placeholder is expanded as
            // well. An earlier placeholder appearing inside later substituted text stays literal.
            if (wynik.Contains("%uwagaZP%")) wynik = wynik.Replace("%uwagaZP%", produkcja.Przydzial.PozycjaZlecenia.Zlecenie.Info);
            // A template that holds %uwagaPrz% but not %przydzial% still dereferences
            // produkcja.Przydzial at this step, so a null allocation throws here.
            if (wynik.Contains("%uwagaPrz%")) wynik = wynik.Replace("%uwagaPrz%", produkcja.Przydzial.DodatkoweInfo);
            // String.Replace with a null new value removes the placeholder, so a null Uwagi leaves
            // nothing in its place.
            if (wynik.Contains("%uwagaWP%")) wynik = wynik.Replace("%uwagaWP%", produkcja.Uwagi);
            // Example: the template "%przydzial%: %uwagaPrz%" with DodatkoweInfo "B2" gives the
            // allocation's ToString text followed by ": B2". A placeholder in other letter case,
            // such as %UwagaWP%, stays in place because Contains and Replace compare ordinally.
            return wynik;
        }

        /// <summary>
        /// This mirrors UwagaPW over the UwagiRW template. The placeholder list must be kept the
        /// same in both methods when one is added.
        /// </summary>
        public string UwagaRW(adBazaProdukcja.Encje.Produkcja produkcja)
        {
            // The template comes from the handler's UwagiRW. On Merkury or a non-qualifying tier
            // that is the fixed "%przydzial%", so the result there is just
            // produkcja.Przydzial.ToString().
            string wynik = Ustawienia.Handler.ParametryMontazysta.UwagiRW;
            // As in UwagaPW, each Contains check guards the member chain it dereferences, and the
            // replacements run in the same order.
            if (wynik.Contains("%przydzial%")) wynik = wynik.Replace("%przydzial%", produkcja.Przydzial.ToString());
            // The chain goes three objects deep. A null anywhere along
            // produkcja.Przydzial.PozycjaZlecenia.Zlecenie throws, but only when the template
            // contains %uwagaZP%.
            if (wynik.Contains("%uwagaZP%")) wynik = wynik.Replace("%uwagaZP%", produkcja.Przydzial.PozycjaZlecenia.Zlecenie.Info);
            // A null DodatkoweInfo removes the placeholder, as String.Replace does with any null
            // replacement.
            if (wynik.Contains("%uwagaPrz%")) wynik = wynik.Replace("%uwagaPrz%", produkcja.Przydzial.DodatkoweInfo);
            // Replace substitutes every occurrence, so a template naming %uwagaWP% twice gets
            // Uwagi twice.
            if (wynik.Contains("%uwagaWP%")) wynik = wynik.Replace("%uwagaWP%", produkcja.Uwagi);
            // Placeholders not in this list of four, and any other percent-marked text, pass
            // through unchanged.
            return wynik;
        }

        /// <summary>
        /// A gated boolean that defaults to "0".
        /// </summary>
        public bool KodyDostaw
        {
            // Example: a qualifying read with no row saves "0" and returns false. A set of true
            // stores "1", which later reads return as true.
            get
            {
                // Merkury returns false before any database access.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return false;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // The field is served while the stamp for ParMontazysta_KodyDostaw is under 60
                    // seconds old.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_KodyDostaw")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_KodyDostaw"]).TotalSeconds < 60) return kodyDostaw;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_KodyDostaw"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_KodyDostaw",
                            Wartosc = "0",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The default "0" is saved only on the first qualifying read of a missing
                        // row.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_KodyDostaw")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_KodyDostaw"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_KodyDostaw", DateTime.Now);
                    // Only a parse of 1 caches true.
                    kodyDostaw = wynik.Wartosc.NaInt() == 1;
                    return wynik.Wartosc.NaInt() == 1;
                }
                else
                {
                    // A Jowisz or Neptun tier without the Technolog entry reads false here.
                    return false;
                }
            }
            // The setter writes on any tier and stores "1" or "0".
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_KodyDostaw"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_KodyDostaw",
                        Wartosc = (value ? 1 : 0).ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = (value ? 1 : 0).ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The field is updated after the save.
                kodyDostaw = value;
            }
        }
        
        /// <summary>
        /// This option is gated on the Norma module instead of Harmonogramowanie. It can therefore
        /// be available when the other gated options are not, and the reverse. Merkury and
        /// non-qualifying tiers get an empty string.
        /// </summary>
        public string KodUniwersalny
        {
            get
            {
                // This is the only gate in the class that checks RodzajModulu.Technolog.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return "";
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    // The gate above tests the same Technolog entry of Licencje as every other
                    // gated getter in this class, so this option is available exactly when those
                    // are.
                    PoleUstawienia wynik;
                    // The cached copy lives in the field kodUniwerslany.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_KodUniwersalny")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_KodUniwersalny"]).TotalSeconds < 60) return kodUniwerslany;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_KodUniwersalny"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_KodUniwersalny",
                            Wartosc = "",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The default is an empty text, the same as both fixed branches return, so
                        // an unset code reads "" on every tier.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_KodUniwersalny")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_KodUniwersalny"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_KodUniwersalny", DateTime.Now);
                    // The stored text, after NaString, goes into kodUniwerslany and is returned
                    // without further trimming or checks.
                    kodUniwerslany = wynik.Wartosc.NaString();
                    return wynik.Wartosc.NaString();
                }
                else
                {
                    // Jowisz or Neptun without the Technolog entry gets "" here, the same as
                    // Merkury.
                    return "";
                }
            }
            // Example: assigning " AB12 " stores "AB12" on both the create and update paths.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_KodUniwersalny"))
                {
                    // Surrounding whitespace is trimmed before the new row is saved.
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_KodUniwersalny",
                        Wartosc = value.NaString().Trim(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    // The text is trimmed before the existing row is saved.
                    wynik.Wartosc = value.NaString().Trim();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                kodUniwerslany = value;
            }
        }

        /// <summary>
        /// A gated boolean that defaults to "0".
        /// </summary>
        public bool BezRW
        {
            get
            {
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return false;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_BezRW")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_BezRW"]).TotalSeconds < 60) return bezRW;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_BezRW"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_BezRW",
                            Wartosc = "0",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_BezRW")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_BezRW"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_BezRW", DateTime.Now);
                    bezRW = wynik.Wartosc.NaInt() == 1;
                    return wynik.Wartosc.NaInt() == 1;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_BezRW"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_BezRW",
                        Wartosc = (value ? 1 : 0).ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = (value ? 1 : 0).ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                bezRW = value;
            }
        }

        /// <summary>
        /// A gated boolean that defaults to "0".
        /// </summary>
        public bool BezPW
        {
            get
            {
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return false;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_BezPW")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_BezPW"]).TotalSeconds < 60) return bezPW;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_BezPW"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_BezPW",
                            Wartosc = "0",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_BezPW")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_BezPW"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_BezPW", DateTime.Now);
                    bezPW = wynik.Wartosc.NaInt() == 1;
                    return wynik.Wartosc.NaInt() == 1;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_BezPW"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_BezPW",
                        Wartosc = (value ? 1 : 0).ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = (value ? 1 : 0).ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                bezPW = value;
            }
        }

        /// <summary>
        /// A gated boolean that defaults to "0". It is stored apart from BezRW and does not follow
        /// it.
        /// </summary>
        public bool BezRWelementow
        {
            get
            {
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return false;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_BezRWelementow")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_BezRWelementow"]).TotalSeconds < 60) return bezRWelementow;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_BezRWelementow"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_BezRWelementow",
                            Wartosc = "0",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_BezRWelementow")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_BezRWelementow"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_BezRWelementow", DateTime.Now);
                    bezRWelementow = wynik.Wartosc.NaInt() == 1;
                    return wynik.Wartosc.NaInt() == 1;
                }
                else
                {
                    return false;
                }
            }
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_BezRWelementow"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_BezRWelementow",
                        Wartosc = (value ? 1 : 0).ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = (value ? 1 : 0).ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                bezRWelementow = value;
            }
        }

        /// <summary>
        /// A gated int. Merkury and the stored default both give -1. A Jowisz or Neptun tier
        /// without the Harmonogramowanie module, or any other tier, gets 0. So -1 and 0 come from
        /// different licence situations.
        /// </summary>
        public int PoziomCen
        {
            // Example: on a qualifying tier with no row, the first read saves "-1" and returns -1.
            // A set of 2 stores "2", and reads in the window return 2 from the field.
            get
            {
                // On Merkury this returns -1 to match the stored default, unlike the final else
                // branch, which returns 0.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return -1;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    // This branch runs on Jowisz or Neptun when Licencje at index
                    // (byte)RodzajModulu.Technolog is true.
                    PoleUstawienia wynik;
                    // Within 60 seconds of the stamp the cached level is returned, which starts at
                    // 0 before this instance has loaded.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_PoziomCen")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_PoziomCen"]).TotalSeconds < 60) return poziomCen;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_PoziomCen"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_PoziomCen",
                            Wartosc = "-1",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The default "-1" is written on the first qualifying read, so a
                        // qualifying installation that has not chosen a level reads -1, the same
                        // as Merkury.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_PoziomCen")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_PoziomCen"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_PoziomCen", DateTime.Now);
                    // The parsed level is cached without range checks.
                    poziomCen = wynik.Wartosc.NaInt();
                    return wynik.Wartosc.NaInt();
                }
                else
                {
                    // This 0 differs from the -1 that Merkury gets. A caller testing for -1
                    // therefore treats Jowisz or Neptun without the Technolog entry differently
                    // from Merkury.
                    return 0;
                }
            }
            // Any int is stored as value.ToString(), with no check that it is -1 or another known
            // level.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_PoziomCen"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_PoziomCen",
                        Wartosc = value.ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = value.ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The field follows the argument after the save.
                poziomCen = value;
            }
        }

        /// <summary>
        /// A gated int. Merkury and the stored default give 1. Other non-qualifying tiers give 0.
        /// </summary>
        public int PoziomCenUsluga
        {
            // Example: a qualifying read with no row saves "1" and returns 1. A set of 3 stores
            // "3" and caches 3.
            get
            {
                // Merkury gets 1 here, equal to the stored default, while the final else branch
                // gives 0.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return 1;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // The field is returned while this key's stamp is fresh, independently of
                    // PoziomCen.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_PoziomCenUsluga")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_PoziomCenUsluga"]).TotalSeconds < 60) return poziomCenUsluga;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_PoziomCenUsluga"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_PoziomCenUsluga",
                            Wartosc = "1",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The default "1" is written only on a qualifying tier.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_PoziomCenUsluga")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_PoziomCenUsluga"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_PoziomCenUsluga", DateTime.Now);
                    // The parsed number is cached as is.
                    poziomCenUsluga = wynik.Wartosc.NaInt();
                    return wynik.Wartosc.NaInt();
                }
                else
                {
                    // A non-qualifying tier other than Merkury gets 0, unlike Merkury's 1.
                    return 0;
                }
            }
            // Any int is stored without a range check.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_PoziomCenUsluga"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_PoziomCenUsluga",
                        Wartosc = value.ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = value.ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The field takes the argument after the save.
                poziomCenUsluga = value;
            }
        }

        /// <summary>
        /// A gated int that defaults to "0". It returns 0 on a non-qualifying tier as well.
        /// </summary>
        public int KategoriaPW
        {
            // Example: a qualifying read with no row saves "0" and returns 0. A set of 7 stores
            // "7", and reads in the window return 7.
            get
            {
                // Merkury returns 0, the same as the default and the other fixed branch.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return 0;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // The cached int is returned within 60 seconds of this key's stamp.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_KategoriaPW")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_KategoriaPW"]).TotalSeconds < 60) return kategoriaPW;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_KategoriaPW"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_KategoriaPW",
                            Wartosc = "0",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The default save happens on the first qualifying read of a missing row.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_KategoriaPW")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_KategoriaPW"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_KategoriaPW", DateTime.Now);
                    // The parsed number goes into kategoriaPW with no range check.
                    kategoriaPW = wynik.Wartosc.NaInt();
                    return wynik.Wartosc.NaInt();
                }
                else
                {
                    return 0;
                }
            }
            // Any int is stored as value.ToString().
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_KategoriaPW"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_KategoriaPW",
                        Wartosc = value.ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = value.ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                kategoriaPW = value;
            }
        }

        /// <summary>
        /// A gated int that defaults to "0", with its own key apart from KategoriaPW.
        /// </summary>
        public int KategoriaRW
        {
            // Example: setting KategoriaPW to 4 leaves this row at its own value, 0 by default.
            // Each category keeps its own key, stamp and field.
            get
            {
                // Merkury returns 0 before any database access.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return 0;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // The stamp key ParMontazysta_KategoriaRW differs from
                    // ParMontazysta_KategoriaRWo by its final letter, so the two are cached
                    // separately.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_KategoriaRW")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_KategoriaRW"]).TotalSeconds < 60) return kategoriaRW;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_KategoriaRW"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_KategoriaRW",
                            Wartosc = "0",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The default "0" is written on a qualifying tier only.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_KategoriaRW")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_KategoriaRW"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_KategoriaRW", DateTime.Now);
                    // The parse is cached unchanged.
                    kategoriaRW = wynik.Wartosc.NaInt();
                    return wynik.Wartosc.NaInt();
                }
                else
                {
                    return 0;
                }
            }
            // Any int is stored on any tier.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_KategoriaRW"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_KategoriaRW",
                        Wartosc = value.ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = value.ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                kategoriaRW = value;
            }
        }

        /// <summary>
        /// A gated int that defaults to "0", stored apart from KategoriaRW.
        /// </summary>
        public int KategoriaRWo
        {
            // Example: a qualifying read with no row saves "0" and returns 0. Setting 9 here
            // changes neither KategoriaRW's row nor its field.
            get
            {
                // Merkury returns 0 whatever the row holds.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return 0;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // The field is served while this key's stamp is fresh.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_KategoriaRWo")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_KategoriaRWo"]).TotalSeconds < 60) return kategoriaRWo;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_KategoriaRWo"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_KategoriaRWo",
                            Wartosc = "0",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The default row is saved inside the getter the first time a qualifying
                        // tier reads it.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_KategoriaRWo")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_KategoriaRWo"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_KategoriaRWo", DateTime.Now);
                    // The stored number is cached as parsed.
                    kategoriaRWo = wynik.Wartosc.NaInt();
                    return wynik.Wartosc.NaInt();
                }
                else
                {
                    return 0;
                }
            }
            // Any int is stored without a range check.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_KategoriaRWo"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_KategoriaRWo",
                        Wartosc = value.ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = value.ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                kategoriaRWo = value;
            }
        }

        /// <summary>
        /// A gated int that defaults to "0".
        /// </summary>
        public int DefiniowalnePW
        {
            // Example: a qualifying read with no row saves "0" and returns 0. A set of 12 stores
            // "12", which the next load returns.
            get
            {
                // Merkury returns 0 before any database access.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return 0;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // The field is returned within 60 seconds of this key's stamp.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_DefiniowalnePW")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_DefiniowalnePW"]).TotalSeconds < 60) return definiowalnePW;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_DefiniowalnePW"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_DefiniowalnePW",
                            Wartosc = "0",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The default "0" is saved on the first qualifying read of a missing row.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_DefiniowalnePW")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_DefiniowalnePW"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_DefiniowalnePW", DateTime.Now);
                    // The parsed number is cached unchanged.
                    definiowalnePW = wynik.Wartosc.NaInt();
                    return wynik.Wartosc.NaInt();
                }
                else
                {
                    return 0;
                }
            }
            // Any int is stored as value.ToString() on any tier.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_DefiniowalnePW"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_DefiniowalnePW",
                        Wartosc = value.ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = value.ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                definiowalnePW = value;
            }
        }

        /// <summary>
        /// A gated int that defaults to "0".
        /// </summary>
        public int DefiniowalneRW
        {
            // Example: with no row, a qualifying read saves "0" and returns 0. DefiniowalnePW and
            // DefiniowalneRWo keep their own rows.
            get
            {
                // Merkury returns 0 whatever the row holds.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return 0;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // The stamp key ParMontazysta_DefiniowalneRW differs from
                    // ParMontazysta_DefiniowalneRWo by its final letter, so the two reload
                    // independently.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_DefiniowalneRW")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_DefiniowalneRW"]).TotalSeconds < 60) return definiowalneRW;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_DefiniowalneRW"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_DefiniowalneRW",
                            Wartosc = "0",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The default save runs inside the getter on a qualifying tier.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_DefiniowalneRW")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_DefiniowalneRW"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_DefiniowalneRW", DateTime.Now);
                    // The stored number is cached as parsed.
                    definiowalneRW = wynik.Wartosc.NaInt();
                    return wynik.Wartosc.NaInt();
                }
                else
                {
                    return 0;
                }
            }
            // Any int is accepted and saved.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_DefiniowalneRW"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_DefiniowalneRW",
                        Wartosc = value.ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = value.ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                definiowalneRW = value;
            }
        }

        /// <summary>
        /// A gated int that defaults to "0", stored apart from DefiniowalneRW.
        /// </summary>
        public int DefiniowalneRWo
        {
            // Example: a qualifying read with no row saves "0" and returns 0. A set of 6 stores
            // "6" and caches 6.
            get
            {
                // Merkury returns 0 before any database access.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return 0;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // The field is served while this key's stamp is fresh.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_DefiniowalneRWo")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_DefiniowalneRWo"]).TotalSeconds < 60) return definiowalneRWo;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_DefiniowalneRWo"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_DefiniowalneRWo",
                            Wartosc = "0",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The default "0" is written only on the first qualifying read.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_DefiniowalneRWo")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_DefiniowalneRWo"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_DefiniowalneRWo", DateTime.Now);
                    // The parse is cached unchanged.
                    definiowalneRWo = wynik.Wartosc.NaInt();
                    return wynik.Wartosc.NaInt();
                }
                else
                {
                    return 0;
                }
            }
            // Any int is stored without a range check.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_DefiniowalneRWo"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_DefiniowalneRWo",
                        Wartosc = value.ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = value.ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                definiowalneRWo = value;
            }
        }

        /// <summary>
        /// A gated int that defaults to "0". UslugaRobociznyGT treats 0 as no labour service and
        /// returns null for it.
        /// </summary>
        public int UslugaRobocizny
        {
            // Example: a qualifying read with no row saves "0" and returns 0, which makes
            // UslugaRobociznyGT return null. A set of 57 makes UslugaRobociznyGT look up product
            // 57.
            get
            {
                // Merkury returns 0, so UslugaRobociznyGT returns null on that tier without a
                // lookup.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return 0;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // Within the window the cached id is returned. UslugaRobociznyGT relies on
                    // this when it reads the id twice in one call.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_UslugaRobocizny")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_UslugaRobocizny"]).TotalSeconds < 60) return uslugaRobocizny;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_UslugaRobocizny"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_UslugaRobocizny",
                            Wartosc = "0",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The default "0" is saved on the first qualifying read of a missing row.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_UslugaRobocizny")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_UslugaRobocizny"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_UslugaRobocizny", DateTime.Now);
                    // The parsed id is cached with no check that such a product exists. That check
                    // happens only in UslugaRobociznyGT's lookup.
                    uslugaRobocizny = wynik.Wartosc.NaInt();
                    return wynik.Wartosc.NaInt();
                }
                else
                {
                    // Other non-qualifying tiers also get 0, and so a null product from
                    // UslugaRobociznyGT.
                    return 0;
                }
            }
            // Any int is stored. An id with no matching product still saves, and UslugaRobociznyGT
            // then returns null for it.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_UslugaRobocizny"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_UslugaRobocizny",
                        Wartosc = value.ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = value.ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The field takes the argument after the save.
                uslugaRobocizny = value;
            }
        }

        /// <summary>
        /// This resolves UslugaRobocizny to a product through Program.BazaMagazyn.Towary. It
        /// returns null when the id is 0, when the lookup reports failure, or when the lookup gives
        /// no object. The lookup's message is discarded. Nothing here is cached, so each read calls
        /// PobierzTowar.
        /// </summary>
        public ITowarERP UslugaRobociznyGT
        {
            // Example: with UslugaRobocizny 0 the result is null at once. With 57 stored and a
            // successful lookup, the ITowarERP for id 57 is returned, and a second read repeats
            // the lookup.
            get
            {
                // This returns early, before any lookup. It also covers tiers without the licence,
                // because the gated getter returns 0 for them.
                if (UslugaRobocizny == 0) return null;
                // PobierzTowar fills wynik and wiadomosc through out parameters. Both its true
                // result and the non-null test must pass for the product to be returned.
                ITowarERP wynik;
                string wiadomosc;
                // UslugaRobocizny is read a second time here. Within the cache window that gives
                // the same field value as the check above.
                if (Program.BazaMagazyn.Towary.PobierzTowar(out wynik, out wiadomosc, UslugaRobocizny) && wynik != null) return wynik;
                // Reached when PobierzTowar returns false, or returns true with no object. Callers
                // get the same null as for id 0.
                return null;
            }
        }

        /// <summary>
        /// This option is not licence-gated and defaults to "1", which reads back as 1m.
        /// </summary>
        public decimal MnoznikUslugi
        {
            // Example: after a set of 1.5m the field holds 1.5m. Reads within the window return it
            // without parsing, and a read after the stamp expires parses the stored text.
            get
            {
                PoleUstawienia wynik;
                // No licence test comes before this stamp check, so every tier reaches the row.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_MnoznikUslugi")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_MnoznikUslugi"]).TotalSeconds < 60) return mnoznikUslugi;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_MnoznikUslugi"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_MnoznikUslugi",
                        Wartosc = "1",
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    // The default is saved as the text "1" and then parsed by NaDecimal below like
                    // any stored row.
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_MnoznikUslugi")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_MnoznikUslugi"] = DateTime.Now;
                else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_MnoznikUslugi", DateTime.Now);

                // The stored text is converted with NaDecimal. The setter writes value.NaString(),
                // so a value round-trips only as far as those two agree on the decimal format.
                mnoznikUslugi = wynik.Wartosc.NaDecimal(); 
                // The result is parsed again from the row text rather than taken from the field
                // written just above. Both are the same parse.
                return wynik.Wartosc.NaDecimal();
            }
            // Any decimal is accepted, zero and negatives included, with no range check.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_MnoznikUslugi"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_MnoznikUslugi",
                        Wartosc = value.NaString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = value.NaString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The field keeps value as passed, not a parse of the stored text, unlike UwagiPW
                // and NazwenictwoPalet, which refresh their fields from the row.
                mnoznikUslugi = value;
            }
        }

        /// <summary>
        /// A gated boolean that defaults to "0".
        /// </summary>
        public bool KosztyProdukcji
        {
            // Example: a qualifying read with no row saves "0" and returns false. A set of true
            // stores "1" and caches true.
            get
            {
                // Merkury returns false before any database access.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return false;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // The field is served while the stamp for ParMontazysta_KosztyProdukcji is
                    // fresh.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_KosztyProdukcji")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_KosztyProdukcji"]).TotalSeconds < 60) return kosztyProdukcji;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_KosztyProdukcji"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParMontazysta_KosztyProdukcji",
                            Wartosc = "0",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The default "0" is written only on a qualifying tier.
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_KosztyProdukcji")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_KosztyProdukcji"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_KosztyProdukcji", DateTime.Now);
                    // Only a parse of 1 caches true.
                    kosztyProdukcji = wynik.Wartosc.NaInt() == 1;
                    return wynik.Wartosc.NaInt() == 1;
                }
                else
                {
                    // Jowisz or Neptun without the Technolog entry reads false here.
                    return false;
                }
            }
            // The setter stores "1" or "0" without checking the licence.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_KosztyProdukcji"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_KosztyProdukcji",
                        Wartosc = (value ? 1 : 0).ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = (value ? 1 : 0).ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The field follows the argument after the save.
                kosztyProdukcji = value;
            }
        }

        /// <summary>
        /// This is gated like the other acceptance options. Like AutomatycznaAkceptacjaWP, its key
        /// has no ParMontazysta_ prefix and must stay as written.
        /// </summary>
        public bool AutomatycznaAkceptacjaUF
        {
            // Example: on Jowisz with the Technolog entry and no row, the first read saves "0" and
            // returns false. A set of true stores "1", and reads in the window return true.
            get
            {
                // Merkury returns false before any database access.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Merkury) return false;
                else if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Jowisz || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Neptun) && Ustawienia.Handler.Licencje[(byte)RodzajModulu.Technolog])
                {
                    PoleUstawienia wynik;
                    // The stamp and row both use AutomatycznaAkceptacjaUF, separate from
                    // AutomatycznaAkceptacjaWP, so the two acceptance flags cache and store
                    // independently.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("AutomatycznaAkceptacjaUF")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["AutomatycznaAkceptacjaUF"]).TotalSeconds < 60) return automatycznaAkceptacjaUF;
                    if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "AutomatycznaAkceptacjaUF"))
                    {
                        wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "AutomatycznaAkceptacjaUF",
                            Wartosc = "0",
                            PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                            Rodzaj = RodzajPolaUstawien.ZwyklePole,
                            Użytkownik = null
                        };
                        // The default "0" leaves automatic acceptance off until a set stores "1".
                        wynik.Zapisz(Program.BazaProdukcji);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("AutomatycznaAkceptacjaUF")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["AutomatycznaAkceptacjaUF"] = DateTime.Now;
                    else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("AutomatycznaAkceptacjaUF", DateTime.Now);
                    // Only a parse of 1 caches true.
                    automatycznaAkceptacjaUF = wynik.Wartosc.NaInt() == 1;
                    return wynik.Wartosc.NaInt() == 1;
                }
                else
                {
                    // Other non-qualifying tiers also read false.
                    return false;
                }
            }
            // The setter writes on any tier. A non-qualifying tier keeps reading false until its
            // licence qualifies.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "AutomatycznaAkceptacjaUF"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "AutomatycznaAkceptacjaUF",
                        Wartosc = (value ? 1 : 0).ToString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = (value ? 1 : 0).ToString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The field takes the argument after the save.
                automatycznaAkceptacjaUF = value;
            }
        }
        #region NAZWENICTWO SZCZEGÓŁOWE PALET
        /// <summary>
        /// This option is not gated. It is one semicolon-separated list of 14 word forms, which the
        /// nazwenictwoN properties read by position. Positions 0 to 6 are the singular forms and 7
        /// to 13 the plural forms, in the order shown by those properties' fallback words.
        /// </summary>
        public string NazwenictwoPalet
        {
            // No licence test comes first, so the stamp test is the first step on every tier, as
            // in Demontaze.
            get
            {
                PoleUstawienia wynik;
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_NazwenictwoPalet")
                        && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_NazwenictwoPalet"]).TotalSeconds < 60) return nazwenictwoPalet;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_NazwenictwoPalet"))
                {
                    // The default list has exactly 14 entries, indices 0 to 13, so none of the
                    // positional getters fall back while it is stored. A shorter list makes the
                    // later getters return their fixed words instead.
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_NazwenictwoPalet",
                        Wartosc = "Seria;Serii;Serii;Serię;Serią;Serii;Serio;Serie;Serii;Seriom;Serie;Seriami;Seriach;Serie",
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    // The default list is saved on the first read on any tier, since this getter
                    // has no gate.
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParMontazysta_NazwenictwoPalet")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParMontazysta_NazwenictwoPalet"] = DateTime.Now;
                else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParMontazysta_NazwenictwoPalet", DateTime.Now);

                // NaString gives the text that both the field and the return hold, and the
                // positional getters split it.
                nazwenictwoPalet = wynik.Wartosc.NaString();
                return wynik.Wartosc.NaString();
            }
            // Any text is stored with no check on the number of entries. Example: a list of 10
            // entries makes positions 10 to 13 fall back to their fixed words.
            set
            {
                PoleUstawienia wynik;
                if (!PoleUstawienia.WczytajWgNazwa(out wynik, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParMontazysta_NazwenictwoPalet"))
                {
                    wynik = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParMontazysta_NazwenictwoPalet",
                        Wartosc = value.NaString(),
                        PodPola = new System.Collections.Generic.List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Użytkownik = null
                    };
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    wynik.Wartosc = value.NaString();
                    wynik.Zapisz(Program.BazaProdukcji);
                }
                // The field is refreshed from the row, so the cache holds the same text that was
                // saved.
                nazwenictwoPalet = wynik.Wartosc.NaString();
            }
        }

        /// <summary>
        /// Returns position 0 of the list. Any exception during the split or the indexing,
        /// including a null list, returns the fixed word instead. Split(';') keeps empty entries,
        /// so ";B" gives an empty string here, not the fallback. Each call reads NazwenictwoPalet
        /// and splits the whole list again. For example, with "A;B;C" stored, nazwenictwo2Palecie
        /// returns "C" and nazwenictwo3Paletę returns "Paletę".
        /// </summary>
        public string nazwenictwo0Paleta
        {
            get
            {
                try
                {
                    // NazwenictwoPalet is evaluated inside the try, so an exception from its load
                    // or save is turned into the fixed word as well, not only an out-of-range
                    // index.
                    return NazwenictwoPalet.Split(';')[0];
                }
                catch(Exception)
                {
                    // catch (Exception) matches every exception type. The exception itself is
                    // neither logged nor rethrown.
                    return "Paleta";
                }
            }
        }
        /// <summary>
        /// Returns position 1. It falls back to "Palety" when the list has fewer than 2 entries.
        /// </summary>
        public string nazwenictwo1Palety
        {
            get
            {
                try
                {
                    // With the stored default list, index 1 is "Serii".
                    return NazwenictwoPalet.Split(';')[1];
                }
                catch (Exception)
                {
                    // This is also the result when the stored list is a single word with no
                    // semicolon, because Split then yields one element.
                    return "Palety";
                }
            }
        }
        /// <summary>
        /// Returns position 2. It falls back when the list has fewer than 3 entries.
        /// </summary>
        public string nazwenictwo2Palecie
        {
            get
            {
                try
                {
                    // With the default list this gives "Serii", the third entry.
                    return NazwenictwoPalet.Split(';')[2];
                }
                catch (Exception)
                {
                    // Reached when the list has fewer than 3 entries or when reading
                    // NazwenictwoPalet throws.
                    return "Palecie";
                }
            }
        }
        /// <summary>
        /// Returns position 3. It falls back when the list has fewer than 4 entries.
        /// </summary>
        public string nazwenictwo3Paletę
        {
            get
            {
                try
                {
                    // With the default list this gives "Serię".
                    return NazwenictwoPalet.Split(';')[3];
                }
                catch (Exception)
                {
                    return "Paletę";
                }
            }
        }
        /// <summary>
        /// Returns position 4. It falls back when the list has fewer than 5 entries.
        /// </summary>
        public string nazwenictwo4Paletą
        {
            get
            {
                try
                {
                    // With the default list this gives "Serią".
                    return NazwenictwoPalet.Split(';')[4];
                }
                catch (Exception)
                {
                    // Used when the list has fewer than 5 entries or the load fails.
                    return "Paletą";
                }
            }
        }
        /// <summary>
        /// Returns position 5. It shares its fallback word with position 2 but reads its own entry.
        /// </summary>
        public string nazwenictwo5Palecie
        {
            get
            {
                try
                {
                    // With the default list this gives "Serii", the sixth entry.
                    return NazwenictwoPalet.Split(';')[5];
                }
                catch (Exception)
                {
                    return "Palecie";
                }
            }
        }
        /// <summary>
        /// Returns position 6, the last singular form. It falls back when the list has fewer than 7
        /// entries.
        /// </summary>
        public string nazwenictwo6Paleto
        {
            get
            {
                try
                {
                    // With the default list this gives "Serio".
                    return NazwenictwoPalet.Split(';')[6];
                }
                catch (Exception)
                {
                    return "Paleto";
                }
            }
        }
        /// <summary>
        /// Returns position 7, the first plural form. It falls back when the list has fewer than 8
        /// entries.
        /// </summary>
        public string nazwenictwo7Palety
        {
            get
            {
                try
                {
                    // With the default list this gives "Serie".
                    return NazwenictwoPalet.Split(';')[7];
                }
                catch (Exception)
                {
                    // This fallback word is also used by positions 1, 10 and 13, but each position
                    // reads its own entry when present.
                    return "Palety";
                }
            }
        }
        /// <summary>
        /// Returns position 8. It falls back when the list has fewer than 9 entries.
        /// </summary>
        public string nazwenictwo8Palet
        {
            get
            {
                try
                {
                    // With the default list this gives "Serii", the ninth entry.
                    return NazwenictwoPalet.Split(';')[8];
                }
                catch (Exception)
                {
                    return "Palet";
                }
            }
        }
        /// <summary>
        /// Returns position 9. It falls back when the list has fewer than 10 entries.
        /// </summary>
        public string nazwenictwo9Paletom
        {
            get
            {
                try
                {
                    // With the default list this gives "Seriom".
                    return NazwenictwoPalet.Split(';')[9];
                }
                catch (Exception)
                {
                    return "Paletom";
                }
            }
        }
        /// <summary>
        /// Returns position 10. It shares its fallback word with positions 1, 7 and 13 but reads
        /// its own entry.
        /// </summary>
        public string nazwenictwo10Palety
        {
            get
            {
                try
                {
                    // With the default list this gives "Serie", the eleventh entry.
                    return NazwenictwoPalet.Split(';')[10];
                }
                catch (Exception)
                {
                    return "Palety";
                }
            }
        }
        /// <summary>
        /// Returns position 11. It falls back when the list has fewer than 12 entries.
        /// </summary>
        public string nazwenictwo11Paletami
        {
            get
            {
                try
                {
                    // With the default list this gives "Seriami".
                    return NazwenictwoPalet.Split(';')[11];
                }
                catch (Exception)
                {
                    return "Paletami";
                }
            }
        }
        /// <summary>
        /// Returns position 12. It falls back when the list has fewer than 13 entries.
        /// </summary>
        public string nazwenictwo12Paletach
        {
            get
            {
                try
                {
                    // With the default list this gives "Seriach".
                    return NazwenictwoPalet.Split(';')[12];
                }
                catch (Exception)
                {
                    return "Paletach";
                }
            }
        }
        /// <summary>
        /// Returns position 13, the last entry. A list of 13 entries or fewer makes this the first
        /// getter to fall back.
        /// </summary>
        public string nazwenictwo13Palety
        {
            get
            {
                try
                {
                    // With the default list this gives "Serie". Entries beyond index 13 are never
                    // read by any getter.
                    return NazwenictwoPalet.Split(';')[13];
                }
                catch (Exception)
                {
                    // A trailing semicolon after 13 entries makes index 13 an empty string rather
                    // than this fallback, because Split keeps empty entries.
                    return "Palety";
                }
            }
        }
        #endregion
    }

}

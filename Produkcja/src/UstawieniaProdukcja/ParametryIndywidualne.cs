/*
 * Reads and writes per-user settings, each kept as a named text record of
 * adBazaProdukcja.Encje.PoleUstawienia that is looked up by setting name and user. Nearly every
 * method is a combined getter and setter. Called without nowaWartosc, it reads the record, and if
 * none exists it first creates and saves one with a default. Called with a value, it overwrites or
 * creates the record, saves it, and returns what the stored text parses back to. Enums and numbers
 * are stored as integer text, flags as "1" or "0", and lists as separator-joined integers. Every
 * call goes straight to the database through the shared Program.BazaProdukcji, BazaMagazyn and
 * BazaKadry connections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using adWspolne;

namespace Produkcja.UstawieniaProdukcja
{
    /// <summary>
    /// The class declares no fields, so any instance reads and writes the same stored rows through
    /// the name-and-user lookup. The key strings are what tie the code to existing data. If a key
    /// string is changed, rows saved under the old name are no longer read, and the next read
    /// creates a fresh row holding the default.
    /// </summary>
    public class ParametryIndywidualne
    {
        /// <summary>
        /// Unlike the methods below, this property takes no user argument. Both get and set work on
        /// behalf of Ustawienia.Handler.WybranyUżytkownik as it is at the moment of the call.
        /// Changing the selected user between a set and a get therefore reads another user's row.
        /// </summary>
        public int DomyslnaGrupaWDodawaniuPozycjiZlecenia
        {
            get
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                // WczytajWgNazwaUzytkownik fills pu and returns true when a row with this name
                // exists for the user. A false result means no row exists yet, and the block below
                // creates one. As a result, the first get for a user writes to the database as
                // well as returning a value.
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DomyslnaGrupaWDodawaniuPozycjiZlecenia", Ustawienia.Handler.WybranyUżytkownik))
                {
                    // Every new row in this class has the same shape: Id 0, no parent, an empty
                    // sub-field list and kind ZwyklePole. Only Nazwa, Wartosc and Użytkownik
                    // differ from one setting to another. Here the starting value is "1", so a
                    // user's first read of this property returns 1.
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DomyslnaGrupaWDodawaniuPozycjiZlecenia",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "1",
                        Użytkownik = Ustawienia.Handler.WybranyUżytkownik
                    };
                    // The default is saved immediately. Later reads then find the row and return
                    // whatever was stored, rather than rebuilding the default each time.
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // The number is parsed from the row's text on every get and is never held in the
                // class. A value saved by another part of the program therefore shows up on the
                // next read.
                return pu.Wartosc.NaInt();
            }
            set
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                // The setter repeats the lookup instead of calling the getter. For a user with no
                // row, this creates the row directly with the new value, without first writing the
                // default "1".
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DomyslnaGrupaWDodawaniuPozycjiZlecenia", Ustawienia.Handler.WybranyUżytkownik))
                {
                    // A new row is given the passed number as its text through NaString, so after
                    // setting 4 the row holds the text NaString produces for 4.
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DomyslnaGrupaWDodawaniuPozycjiZlecenia",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = value.NaString(),
                        Użytkownik = Ustawienia.Handler.WybranyUżytkownik
                    };
                    // This saves the freshly built row. No value is returned, because a property
                    // setter has nothing to hand back.
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    // For an existing row, only Wartosc is replaced. The name, kind and user stay
                    // as loaded, and the next Zapisz call writes the change.
                    pu.Wartosc = value.NaString();
                    pu.Zapisz(Program.BazaProdukcji);
                }
            }
        }

        /// <summary>
        /// Returns true when the given report kind is blocked for the user, and stores nowaWartosc
        /// first if one is supplied. The row name is "ParParametryIndywidualne_DostepDoRaportu"
        /// followed by the enum member's name from ToString, giving one row per report kind and
        /// user. Renaming an enum member therefore points this method at a different, empty row.
        /// </summary>
        public bool ZakazDostepuDoRaportu(Interfejs.Kierownictwo.Raporty.RodzajRaportu rodzajRaportu, adBazaProdukcja.Encje.Uzytkownik uzytkownik, bool? nowaWartosc = null)
        {
            // The switch runs before nowaWartosc is examined. For KreatorZlecen, the answer comes
            // only from the DostepDoSymulacjiKreatoraZlecen setting, and no report row is read or
            // written. A value passed for this kind is therefore not stored.
            switch (rodzajRaportu)
            {
                case Interfejs.Kierownictwo.Raporty.RodzajRaportu.KreatorZlecen:
                    // Only the BrakDostepu level gives true. Any other level of that setting gives
                    // false, including a stored number that matches no member. On a user's first
                    // call this may also create that setting's row with its default "0".
                    return DostepDoSymulacjiKreatoraZlecen(uzytkownik) == Produkcja.UstawieniaProdukcja.DostepDoSymulacjiKreatoraZlecen.BrakDostepu;
            }

            // Read path, used when no new flag is passed.
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                // Unlike the rest of this class, a missing row is not created here. The method
                // answers false at once, so reads never write, and a user with no saved row for a
                // report kind counts as not blocked.
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,
                    "ParParametryIndywidualne_DostepDoRaportu" + rodzajRaportu.ToString(), uzytkownik)) { return false; }

                // The check compares the raw text with "1", not a parsed number. "0", an empty
                // string, or text such as " 1" with a space all give false.
                return pu.Wartosc == "1";
            }
            else
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                // Write path. The flag is stored as "1" for true and "0" for false. A new row is
                // created when this report kind has no row for the user yet.
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoRaportu" + rodzajRaportu.ToString(), uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoRaportu" + rodzajRaportu.ToString(),
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = nowaWartosc == true ? "1" : "0",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = nowaWartosc == true ? "1" : "0";
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // The passed flag is returned directly, not parsed back from the row. Most other
                // methods here return the reparsed Wartosc after saving instead.
                return nowaWartosc.Value;
            }
        }
        /// <summary>
        /// Dostęp do wyników produkcji
        /// </summary>
        /// <param name="uzytkownik"></param>
        /// <param name="nowaWartosc"></param>
        /// <returns></returns>
        public DostepDoWynikowProdukcji DostepDoWynikowProdukcji(adBazaProdukcja.Encje.Uzytkownik uzytkownik, DostepDoWynikowProdukcji? nowaWartosc = null)
        {
            // Read path. A user without a row gets one created with "0", so the first read returns
            // the enum value 0 and leaves that row in the database.
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                // The row is looked up for the uzytkownik argument, not for the selected user.
                // This lets one user's access level be read or changed on behalf of another.
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoWynikowProdukcji", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoWynikowProdukcji",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // NaInt's result is cast to the enum without any range check. A stored number that
                // has no matching member still comes back, as that raw enum value.
                return (DostepDoWynikowProdukcji)pu.Wartosc.NaInt();
            }
            else
            {
                // Write path. The enum is stored as its integer text: a member whose value is 2
                // becomes "2".
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoWynikowProdukcji", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoWynikowProdukcji",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)nowaWartosc.Value).NaString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    // For an existing row, only the text changes before the save. The row keeps
                    // its Id, so Zapisz updates that row rather than adding a second one for the
                    // same user.
                    pu.Wartosc = ((int)nowaWartosc.Value).NaString();
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // The value returned is parsed from Wartosc after saving. Callers therefore see
                // what was persisted, not just what they passed in.
                return (DostepDoWynikowProdukcji)pu.Wartosc.NaInt();
            }
        }
        /// <summary>
        /// Dostęp do innych wyników produkcji - w tym np. wyniki wydrukowow poza systemem
        /// </summary>
        /// <param name="uzytkownik"></param>
        /// <param name="nowaWartosc"></param>
        /// <returns></returns>
        public DostepDoWynikowProdukcji DostepDoWynikowProdukcjiInnych(adBazaProdukcja.Encje.Uzytkownik uzytkownik, DostepDoWynikowProdukcji? nowaWartosc = null)
        {
            // This has the same shape and enum type as DostepDoWynikowProdukcji but a separate
            // key, so the two levels are stored and changed independently for each user. A user's
            // first read here also starts from "0".
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoWynikowProdukcjiInnych", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoWynikowProdukcjiInnych",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // The cast follows the same rule as the sibling method: a stored number with no
                // matching member still comes back as a raw enum value.
                return (DostepDoWynikowProdukcji)pu.Wartosc.NaInt();
            }
            else
            {
                // Write path. This writes only the ...WynikowProdukcjiInnych row and leaves the
                // DostepDoWynikowProdukcji row of the same user untouched.
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoWynikowProdukcjiInnych", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoWynikowProdukcjiInnych",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)nowaWartosc.Value).NaString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = ((int)nowaWartosc.Value).NaString();
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // As in the other enum settings, the result is parsed back from the saved text.
                return (DostepDoWynikowProdukcji)pu.Wartosc.NaInt();
            }
        }
        /// <summary>
        /// Dostęp do harmonogramów
        /// </summary>
        /// <param name="uzytkownik"></param>
        /// <param name="nowaWartosc"></param>
        /// <returns></returns>
        public DostepDoHarmonogramow DostepDoHarmonogramow(adBazaProdukcja.Encje.Uzytkownik uzytkownik, DostepDoHarmonogramow? nowaWartosc = null)
        {
            // Read path for DostepDoHarmonogramow. A missing row is created with "0" before it is
            // returned.
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoHarmonogramow", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoHarmonogramow",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // The enum value is recovered from the text through NaInt and a cast, so a row
                // holding "1" yields the enum value 1.
                return (DostepDoHarmonogramow)pu.Wartosc.NaInt();
            }
            else
            {
                // Write path. Whether or not a row exists, the integer text of the passed enum
                // ends up in Wartosc, and that row is saved.
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoHarmonogramow", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoHarmonogramow",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)nowaWartosc.Value).NaString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = ((int)nowaWartosc.Value).NaString();
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return (DostepDoHarmonogramow)pu.Wartosc.NaInt();
            }
        }
        /// <summary>
        /// Dostęp do harmomogramu kierownika w Interfejsie Biura
        /// </summary>
        /// <param name="uzytkownik"></param>
        /// <param name="nowaWartosc"></param>
        /// <returns></returns>
        public DostepDoHarmonogramow DostepDoHarmonogramowKierownika(adBazaProdukcja.Encje.Uzytkownik uzytkownik, DostepDoHarmonogramow? nowaWartosc = null)
        {
            // This uses the same DostepDoHarmonogramow enum as the method above, under its own
            // key.
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoHarmonogramowKierownika", uzytkownik))
                {
                    // The first-read default here is "1", not the "0" used by
                    // DostepDoHarmonogramow. A new user therefore starts with different levels for
                    // these two settings.
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoHarmonogramowKierownika",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "1",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // The first read for a user with no row returns the enum value 1.
                return (DostepDoHarmonogramow)pu.Wartosc.NaInt();
            }
            else
            {
                // Write path. Storing here does not touch the DostepDoHarmonogramow row, and vice
                // versa.
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoHarmonogramowKierownika", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoHarmonogramowKierownika",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)nowaWartosc.Value).NaString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = ((int)nowaWartosc.Value).NaString();
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return (DostepDoHarmonogramow)pu.Wartosc.NaInt();
            }
        }
        /// <summary>
        /// Dostęp do symulacji zleceń;
        /// </summary>
        /// <param name="uzytkownik"></param>
        /// <param name="nowaWartosc"></param>
        /// <returns></returns>
        public DostepDoSymulacjiKreatoraZlecen DostepDoSymulacjiKreatoraZlecen(adBazaProdukcja.Encje.Uzytkownik uzytkownik, DostepDoSymulacjiKreatoraZlecen? nowaWartosc = null)
        {
            // ZakazDostepuDoRaportu also reads this setting for the KreatorZlecen report. Changing
            // the level stored here changes that method's answer for that report kind.
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoSymulacjiKreatoraZlecen", uzytkownik))
                {
                    // A new row starts at "0". Whether that blocks the KreatorZlecen report in
                    // ZakazDostepuDoRaportu depends on whether 0 is the value of BrakDostepu.
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoSymulacjiKreatoraZlecen",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // This is the value ZakazDostepuDoRaportu compares against BrakDostepu.
                return (DostepDoSymulacjiKreatoraZlecen)pu.Wartosc.NaInt();
            }
            else
            {
                // This write path is the only way the code here changes the KreatorZlecen answer.
                // Passing a flag to ZakazDostepuDoRaportu for that kind stores nothing.
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoSymulacjiKreatoraZlecen", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoSymulacjiKreatoraZlecen",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)nowaWartosc.Value).NaString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = ((int)nowaWartosc.Value).NaString();
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return (DostepDoSymulacjiKreatoraZlecen)pu.Wartosc.NaInt();
            }
        }

        /// <summary>
        /// Dostęp do zleceń produkcji;
        /// </summary>
        /// <param name="uzytkownik"></param>
        /// <param name="nowaWartosc"></param>
        /// <returns></returns>
        public DostepDoZlecenProdukcji DostepDoZlecenProdukcji(adBazaProdukcja.Encje.Uzytkownik uzytkownik, DostepDoZlecenProdukcji? nowaWartosc = null)
        {
            // Read path for DostepDoZlecenProdukcji. A missing row is created with "0".
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoZlecenProdukcji", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoZlecenProdukcji",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // Same cast rule: the stored integer becomes the enum without validation.
                return (DostepDoZlecenProdukcji)pu.Wartosc.NaInt();
            }
            else
            {
                // Write path. The enum is stored as integer text and reparsed for the return
                // value.
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoZlecenProdukcji", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoZlecenProdukcji",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)nowaWartosc.Value).NaString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = ((int)nowaWartosc.Value).NaString();
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return (DostepDoZlecenProdukcji)pu.Wartosc.NaInt();
            }
        }

        /// <summary>
        /// Dostęp do menu asortymentów na interfejsie biura;
        /// </summary>
        /// <param name="uzytkownik"></param>
        /// <param name="nowaWartosc"></param>
        /// <returns></returns>
        public DostepDoMenuAsortymentow DostepDoMenuAsortymentow(adBazaProdukcja.Encje.Uzytkownik uzytkownik, DostepDoMenuAsortymentow? nowaWartosc = null)
        {
            // Read path for DostepDoMenuAsortymentow. A missing row is created with "0".
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoMenuAsortymentow", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoMenuAsortymentow",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // A user who has never had this set gets the enum value 0.
                return (DostepDoMenuAsortymentow)pu.Wartosc.NaInt();
            }
            else
            {
                // Write path. It follows the same create-or-update steps as the other enum
                // settings.
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoMenuAsortymentow", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoMenuAsortymentow",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)nowaWartosc.Value).NaString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = ((int)nowaWartosc.Value).NaString();
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return (DostepDoMenuAsortymentow)pu.Wartosc.NaInt();
            }
        }

        /// <summary>
        /// Listy wybranych magazynów w KreatorzeZP; <br/>
        /// Pierwszy element tablicy składowej - ID magazynów wybranych po stronie Lewego drzewa, <br/>
        /// Drugi element tablicy składowej - ID magazynów wybranych po stronie Prawego drzewa, <br/>
        /// Trzeci element tablicy składowej - ID magazynów wybranych w sekcji Stany niezależne;
        /// </summary>
        /// <param name="uzytkownik"></param>
        /// <param name="nowaWartosc">UWAGA! Maksymalną długością argumentu jest 3. Dłuższe tablice zostaną przycięte do 3 elementów;</param>
        /// <returns></returns>
        public int[][] WybraneMagazynyWKreatorzeZP(adBazaProdukcja.Encje.Uzytkownik uzytkownik, int[][] nowaWartosc = null)
        {
            // Only null selects the read path. Any non-null array, even an empty one, is treated
            // as a write. Writing needs at least three non-null inner arrays, because indexes 0 to
            // 2 are read directly.
            if (nowaWartosc == null)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_WybraneMagazynyWKreatorzeZP", uzytkownik))
                {
                    // The default text holds three groups, each with the single ID 0. Because of
                    // the trailing ';', Split produces a fourth, empty part, which the reader
                    // never looks at.
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_WybraneMagazynyWKreatorzeZP",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0;0;0;",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // Each group is rebuilt by splitting the whole text on ';' and then the chosen
                // part on ','. From the default "0;0;0;" this gives three arrays, each holding 0.
                // An empty or non-numeric piece makes int.Parse throw, so the stored text must
                // keep three non-empty comma lists.
                return new int[][]
                {
                    pu.Wartosc.Split(';')[0].Split(',').Select(x=>int.Parse(x)).ToArray(),
                    pu.Wartosc.Split(';')[1].Split(',').Select(x=>int.Parse(x)).ToArray(),
                    pu.Wartosc.Split(';')[2].Split(',').Select(x=>int.Parse(x)).ToArray()
                };
            }
            else
            {
                // Write path. Only indexes 0, 1 and 2 are used, so inner arrays beyond the third
                // are dropped. With fewer than three, the indexing throws before anything is
                // saved.
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_WybraneMagazynyWKreatorzeZP", uzytkownik))
                {
                    // An empty group is written as "0" so that reading never meets an empty piece.
                    // A cleared group therefore comes back as [0], not as an empty array. For
                    // example, [[1,2],[],[7]] is stored as "1,2;0;7" and returned as
                    // [[1,2],[0],[7]].
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_WybraneMagazynyWKreatorzeZP",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (nowaWartosc[0].Count() == 0 ? "0" : string.Join(",", nowaWartosc[0].Select(x => x.ToString()))) +
                        ";" + (nowaWartosc[1].Count() == 0 ? "0" : string.Join(",", nowaWartosc[1].Select(x => x.ToString()))) +
                        ";" + (nowaWartosc[2].Count() == 0 ? "0" : string.Join(",", nowaWartosc[2].Select(x => x.ToString()))),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    // This uses the same encoding as a new row, with no trailing ';'. A row
                    // written here holds exactly three parts, while the default holds four; the
                    // reader accepts both.
                    pu.Wartosc = (nowaWartosc[0].Count() == 0 ? "0" : string.Join(",", nowaWartosc[0].Select(x => x.ToString()))) +
                        ";" + (nowaWartosc[1].Count() == 0 ? "0" : string.Join(",", nowaWartosc[1].Select(x => x.ToString()))) +
                        ";" + (nowaWartosc[2].Count() == 0 ? "0" : string.Join(",", nowaWartosc[2].Select(x => x.ToString())));
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // The arrays are reparsed from the stored text, so an emptied group reaches the
                // caller as [0] straight away.
                return new int[][]
                {
                    pu.Wartosc.Split(';')[0].Split(',').Select(x=>int.Parse(x)).ToArray(),
                    pu.Wartosc.Split(';')[1].Split(',').Select(x=>int.Parse(x)).ToArray(),
                    pu.Wartosc.Split(';')[2].Split(',').Select(x=>int.Parse(x)).ToArray()
                };
            }
        }

        /// <summary>
        /// Listy wybranych haczyków w Klonowaniu kartotek;
        /// </summary>
        /// <param name="uzytkownik"></param>
        /// <param name="nowaWartosc"></param>
        /// <returns></returns>
        public int[] WybraneHaczykiKlonowaniaKartotek(adBazaProdukcja.Encje.Uzytkownik uzytkownik, int[] nowaWartosc = null)
        {
            // The key ends in HaczykiKlonowaniaKartotek, without the Wybrane of the method name,
            // which matters when searching the database for this row. A null argument selects the
            // read path.
            if (nowaWartosc == null)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_HaczykiKlonowaniaKartotek", uzytkownik))
                {
                    // A new row starts as an empty text, meaning no IDs.
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_HaczykiKlonowaniaKartotek",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // Empty text is handled separately, because splitting "" gives one empty piece
                // that int.Parse cannot read. Otherwise "3;5" becomes [3, 5].
                if (pu.Wartosc == "") return new int[] { };
                else return pu.Wartosc.Split(';').Select(x => int.Parse(x)).ToArray();
            }
            else
            {
                // An empty array counts as a write, not a read. It joins to "" and is stored as an
                // empty list.
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_HaczykiKlonowaniaKartotek", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_HaczykiKlonowaniaKartotek",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = string.Join(";", nowaWartosc.Select(x => x.ToString())),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    // Values are joined with ';', so [4, 9, 12] becomes "4;9;12". Order and
                    // duplicates are kept exactly as passed.
                    pu.Wartosc = string.Join(";", nowaWartosc.Select(x => x.ToString()));
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // The reparse of the saved text goes through the same empty-text branch, so
                // writing an empty array returns an empty array.
                if (pu.Wartosc == "") return new int[] { };
                else return pu.Wartosc.Split(';').Select(x => int.Parse(x)).ToArray();
            }
        }

        /// <summary>
        /// Dostęp do uwalniania na harmonogramie;
        /// </summary>
        /// <param name="uzytkownik"></param>
        /// <param name="nowaWartosc"></param>
        /// <returns></returns>
        public DostepDoUwalnianiaNaHarmonogramie DostepDoUwalnianiaNaHarmonogramie(adBazaProdukcja.Encje.Uzytkownik uzytkownik, DostepDoUwalnianiaNaHarmonogramie? nowaWartosc = null)
        {
            // Read path for DostepDoUwalnianiaNaHarmonogramie. A missing row is created with "0".
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoUwalnianiaNaHarmonogramie", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoUwalnianiaNaHarmonogramie",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // A user without a saved level gets the enum value 0 on this first read.
                return (DostepDoUwalnianiaNaHarmonogramie)pu.Wartosc.NaInt();
            }
            else
            {
                // Write path. The integer text of the enum is stored, then parsed back for the
                // result.
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoUwalnianiaNaHarmonogramie", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoUwalnianiaNaHarmonogramie",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)nowaWartosc.Value).NaString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = ((int)nowaWartosc.Value).NaString();
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return (DostepDoUwalnianiaNaHarmonogramie)pu.Wartosc.NaInt();
            }
        }

        /// <summary>
        /// Dostep zpoziomu biura;
        /// </summary>
        /// <param name="uzytkownik"></param>
        /// <param name="nowaWartosc"></param>
        /// <returns></returns>
        public DostepDoWydanZpoziomuBiura DostepDoWydanZpoziomuBiura(adBazaProdukcja.Encje.Uzytkownik uzytkownik, DostepDoWydanZpoziomuBiura? nowaWartosc = null)
        {
            // Read path for DostepDoWydanZpoziomuBiura.
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoWydanZpoziomuBiura", uzytkownik))
                {
                    // This default is "1", not "0", so a first read returns the enum value 1.
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoWydanZpoziomuBiura",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "1",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return (DostepDoWydanZpoziomuBiura)pu.Wartosc.NaInt();
            }
            else
            {
                // Write path. It replaces the stored level regardless of the default that was
                // written on first read.
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoWydanZpoziomuBiura", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoWydanZpoziomuBiura",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)nowaWartosc.Value).NaString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = ((int)nowaWartosc.Value).NaString();
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return (DostepDoWydanZpoziomuBiura)pu.Wartosc.NaInt();
            }
        }

        /// <summary>
        /// Data ostatniego komunikatu o abonamencie dla użytkownika. Komunikat wyświetlany jest tylko raz dziennie. Rejestrowana jest data ostatniego komunikatu.
        /// </summary>
        /// <param name="uzytkownik"></param>
        /// <param name="nowaWartosc"></param>
        /// <returns></returns>
        public DateTime OstatniKomunikatOAbonamencie(adBazaProdukcja.Encje.Uzytkownik uzytkownik, DateTime? nowaWartosc = null)
        {
            // Read path for OstatniKomunikatOAbonamencie.
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_OstatniKomunikatOAbonamencie", uzytkownik))
                {
                    // A new row gets the date part of CzasSerwera minus 100 days, so a first read
                    // returns a day well before today. A once-a-day comparison with today's date
                    // then finds no earlier message. This default is written with
                    // DateTime.ToString, which follows the current culture, whereas writes below
                    // use NaString; both are read back through NaDate.
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_OstatniKomunikatOAbonamencie",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (Program.BazaProdukcji.CzasSerwera().Date.AddDays(-100)).ToString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // The stored text is turned back into a DateTime by NaDate on every read.
                return pu.Wartosc.NaDate();
            }
            else
            {
                // Write path. The passed value must be non-null here, because the cast to DateTime
                // below unwraps it.
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_OstatniKomunikatOAbonamencie", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_OstatniKomunikatOAbonamencie",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((DateTime)nowaWartosc).Date.NaString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    // Only the date part of the passed value is kept, so 14:30 and 08:00 on the
                    // same day store the same text. A comparison by day then treats them as equal.
                    pu.Wartosc = ((DateTime)nowaWartosc).Date.NaString();
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // The return value is the date parsed back from what was saved, with the time part
                // always midnight.
                return pu.Wartosc.NaDate();
            }
        }

        /// <summary>
        /// Sposób rozbijania pozycji;
        /// </summary>
        /// <param name="uzytkownik"></param>
        /// <param name="nowaWartosc"></param>
        /// <returns></returns>
        public RodzajRozbijaniaPozycji RodzajRozbijaniaPozycji(adBazaProdukcja.Encje.Uzytkownik uzytkownik, RodzajRozbijaniaPozycji? nowaWartosc = null)
        {
            // Read path for RodzajRozbijaniaPozycji. A missing row is created with "0".
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_RodzajRozbijaniaPozycji", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_RodzajRozbijaniaPozycji",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // The enum value 0 is what a user gets before ever choosing a mode.
                return (RodzajRozbijaniaPozycji)pu.Wartosc.NaInt();
            }
            else
            {
                // Write path. The chosen mode is stored as integer text and returned reparsed.
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_RodzajRozbijaniaPozycji", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_RodzajRozbijaniaPozycji",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)nowaWartosc.Value).NaString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = ((int)nowaWartosc.Value).NaString();
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return (RodzajRozbijaniaPozycji)pu.Wartosc.NaInt();
            }
        }

        /// <summary>
        /// Ustawienie kreatora zPzMZ. Czy wyciągać stan na produkcji jako osobną pozycję;
        /// </summary>
        /// <param name="uzytkownik"></param>
        /// <param name="nowaWartosc"></param>
        /// <returns></returns>
        public bool KreaorStanyPPzProdukcji(adBazaProdukcja.Encje.Uzytkownik uzytkownik, bool? nowaWartosc = null)
        {
            // This flag is stored as "1" or "0" and starts as "0", so a first read returns false.
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_KreaorStanyPPzProdukcji", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_KreaorStanyPPzProdukcji",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // The flag is read through NaInt and compared with 1. By contrast,
                // ZakazDostepuDoRaportu compares the raw text with "1".
                return pu.Wartosc.NaInt() == 1;
            }
            else
            {
                // Write path. nowaWartosc == true yields "1" and anything else yields "0"; on this
                // path the value is never null.
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_KreaorStanyPPzProdukcji", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_KreaorStanyPPzProdukcji",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = nowaWartosc == true ? "1" : "0",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = nowaWartosc == true ? "1" : "0";
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // Any stored number other than 1 reads back as false.
                return pu.Wartosc.NaInt() == 1;
            }
        }

        /// <summary>
        /// Ustawienie kreatora rozbijania nieprzydzielonych pozycji w zleceniach;
        /// </summary>
        /// <param name="uzytkownik"></param>
        /// <param name="nowaWartosc"></param>
        /// <returns></returns>
        public bool KreaorRozbijajPozycje(adBazaProdukcja.Encje.Uzytkownik uzytkownik, bool? nowaWartosc = null)
        {
            // This flag starts as "0", so a first read returns false.
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_KreaorRozbijajPozycje", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_KreaorRozbijajPozycje",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // true only when the stored text parses to 1.
                return pu.Wartosc.NaInt() == 1;
            }
            else
            {
                // Write path. It stores "1" or "0" in a new or existing row and returns the
                // reparsed flag.
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_KreaorRozbijajPozycje", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_KreaorRozbijajPozycje",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = nowaWartosc == true ? "1" : "0",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = nowaWartosc == true ? "1" : "0";
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return pu.Wartosc.NaInt() == 1;
            }
        }

        /// <summary>
        /// Ustawienie kreatora ignorowanie pozycji zleceń masowych w kreatorze zleceń;
        /// </summary>
        /// <param name="uzytkownik"></param>
        /// <param name="nowaWartosc"></param>
        /// <returns></returns>
        public bool KreaorIgnorujMasowe(adBazaProdukcja.Encje.Uzytkownik uzytkownik, bool? nowaWartosc = null)
        {
            // Unlike the neighbouring flags, this one defaults to true.
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_KreaorIgnorujMasowe", uzytkownik))
                {
                    // The default "1" means a user who has never changed this flag reads it as
                    // true.
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_KreaorIgnorujMasowe",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "1",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return pu.Wartosc.NaInt() == 1;
            }
            else
            {
                // Write path. Storing false here overrides the true default for this user from
                // then on.
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_KreaorIgnorujMasowe", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_KreaorIgnorujMasowe",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = nowaWartosc == true ? "1" : "0",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = nowaWartosc == true ? "1" : "0";
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return pu.Wartosc.NaInt() == 1;
            }
        }

        /// <summary>
        /// Opcje harmonogramu - sortowanie;
        /// </summary>
        /// <param name="uzytkownik"></param>
        /// <param name="nowaWartosc"></param>
        /// <returns></returns>
        public SortowanieHarmonogramu SortowanieHarmonogramu(adBazaProdukcja.Encje.Uzytkownik uzytkownik, SortowanieHarmonogramu? nowaWartosc = null)
        {
            // Read path for SortowanieHarmonogramu. A missing row is created with "0".
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_SortowanieHarmonogramu", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_SortowanieHarmonogramu",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // The sort option comes back as the enum value of the stored integer, with 0 for a
                // user who never changed it.
                return (SortowanieHarmonogramu)pu.Wartosc.NaInt();
            }
            else
            {
                // Write path. The chosen sort option is stored as integer text.
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_SortowanieHarmonogramu", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_SortowanieHarmonogramu",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)nowaWartosc.Value).NaString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = ((int)nowaWartosc.Value).NaString();
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return (SortowanieHarmonogramu)pu.Wartosc.NaInt();
            }
        }

        /// <summary>
        /// Opcje harmonogramu - pokazywanie wybranej brygady;
        /// </summary>
        /// <param name="uzytkownik"></param>
        /// <param name="nowaWartosc"></param>
        /// <returns></returns>
        public int BrygadaHarmonogramu(adBazaProdukcja.Encje.Uzytkownik uzytkownik, int? nowaWartosc = null)
        {
            // This stores a plain integer, not an enum. A first read creates "0" and returns 0.
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_BrygadaHarmonogramu", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_BrygadaHarmonogramu",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // The stored text is returned as a number. No check is made against existing
                // brigades.
                return pu.Wartosc.NaInt();
            }
            else
            {
                // Write path. Any integer, negative ones included, is stored as passed. The cast
                // to int on nowaWartosc.Value has no effect, since the value is already an int.
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_BrygadaHarmonogramu", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_BrygadaHarmonogramu",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)nowaWartosc.Value).NaString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = ((int)nowaWartosc.Value).NaString();
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return pu.Wartosc.NaInt();
            }
        }

        /// <summary>
        /// Data ostatniego oznaczenia rozbieżnych terminów harmonogramu;
        /// </summary>
        /// <param name="uzytkownik"></param>
        /// <param name="nowaWartosc"></param>
        /// <returns></returns>
        public DateTime HarmonogramRozbiezneTerminy(adBazaProdukcja.Encje.Uzytkownik uzytkownik, DateTime? nowaWartosc = null)
        {
            // Read path for HarmonogramRozbiezneTerminy.
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_HarmonogramRozbiezneTerminy", uzytkownik))
                {
                    // A new row gets today's date part from CzasSerwera, with no offset. A first
                    // read therefore returns today, unlike OstatniKomunikatOAbonamencie, which
                    // starts 100 days back.
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_HarmonogramRozbiezneTerminy",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (Program.BazaProdukcji.CzasSerwera().Date).ToString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // Like the other date setting, the text is turned back into a DateTime by NaDate.
                return pu.Wartosc.NaDate();
            }
            else
            {
                // Write path. Unlike OstatniKomunikatOAbonamencie, the time part of the passed
                // value is not removed.
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_HarmonogramRozbiezneTerminy", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_HarmonogramRozbiezneTerminy",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = nowaWartosc.ToString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    // ToString on the nullable formats the contained DateTime with the current
                    // culture, time included. This differs from the NaString format used by the
                    // other date setting.
                    pu.Wartosc = nowaWartosc.ToString();
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return pu.Wartosc.NaDate();
            }
        }

        /// <summary>
        /// Jaki poziom ceny do wyceny miesięcznej ostatniej opcji z 'Montazysta.dll';
        /// </summary>
        /// <param name="uzytkownik"></param>
        /// <param name="nowaWartosc"></param>
        /// <returns></returns>
        public int PoziomCenyMontazu(adBazaProdukcja.Encje.Uzytkownik uzytkownik, int? nowaWartosc = null)
        {
            // Read path for PoziomCenyMontazu, a plain integer.
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_PoziomCenyMontazu", uzytkownik))
                {
                    // The default is copied from Ustawienia.Handler.ParametryMontazysta.PoziomCen
                    // when the row is created. Later changes to that global value do not reach
                    // users who already have a row.
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_PoziomCenyMontazu",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = Ustawienia.Handler.ParametryMontazysta.PoziomCen.NaString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // After the first read, the user's own stored level is what is returned, whatever
                // the global value is.
                return pu.Wartosc.NaInt();
            }
            else
            {
                // Write path. The passed level is stored as integer text and returned reparsed.
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_PoziomCenyMontazu", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_PoziomCenyMontazu",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)nowaWartosc.Value).NaString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = ((int)nowaWartosc.Value).NaString();
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return pu.Wartosc.NaInt();
            }
        }

        /// <summary>
        /// Ukodowane hasło użytkownika;
        /// </summary>
        /// <param name="uzytkownik"></param>
        /// <param name="nowaWartosc"></param>
        /// <returns></returns>
        public string HasloUzytkownika(adBazaProdukcja.Encje.Uzytkownik uzytkownik, string nowaWartosc = null)
        {
            // Only null selects the read path; an empty string is stored like any other value. The
            // row lives under the key ParParametryIndywidualne_UserCode, not under the method
            // name.
            if (nowaWartosc == null)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_UserCode", uzytkownik))
                {
                    // A new row starts with an empty text. What a first read returns then depends
                    // on how TryDecode treats that empty text.
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_UserCode",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                string val;
                // The stored text goes through TryDecode. If it reports failure, null is returned
                // rather than the raw stored text, so callers must handle null on the read path as
                // well.
                if (pu.Wartosc.TryDecode(out val) == true) return val;
                else return null;
            }
            else
            {
                // Write path. The passed text is encoded before it is stored.
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_UserCode", uzytkownik))
                {
                    string enc;
                    // enc, the output of TryEncode, is what goes into the new row. The passed
                    // string itself is not put in Wartosc.
                    nowaWartosc.NaString().TryEncode(out enc);
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_UserCode",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = enc,
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    string enc;
                    // For an existing row, the encoded form likewise replaces the old Wartosc
                    // before saving.
                    nowaWartosc.NaString().TryEncode(out enc);
                    pu.Wartosc = enc;
                    pu.Zapisz(Program.BazaProdukcji);
                }
                string val;
                // The result is the decoding of what was just saved. A value that encodes and
                // decodes cleanly comes back unchanged; otherwise the result is null.
                if (pu.Wartosc.TryDecode(out val) == true) return val;
                else return null;
            }
        }

        /// <summary>
        /// DostepDoWycofaniaAkceptacjiWPKierownika
        /// </summary>
        /// <param name="uzytkownik"></param>
        /// <param name="nowaWartosc"></param>
        /// <returns></returns>
        public DostepDoWycofaniaWP DostepDoWycofaniaAkceptacjiWPKierownika(adBazaProdukcja.Encje.Uzytkownik uzytkownik, DostepDoWycofaniaWP? nowaWartosc = null)
        {
            // Read path for DostepDoWycofaniaAkceptacjiWPKierownika. A missing row is created with
            // "0".
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoWycofaniaAkceptacjiWPKierownika", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoWycofaniaAkceptacjiWPKierownika",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // The level comes back as the DostepDoWycofaniaWP value of the stored integer.
                return (DostepDoWycofaniaWP)pu.Wartosc.NaInt();
            }
            else
            {
                // Write path. It follows the same create-or-update steps and integer encoding as
                // the other enum settings.
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoWycofaniaAkceptacjiWPKierownika", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoWycofaniaAkceptacjiWPKierownika",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)nowaWartosc.Value).NaString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = ((int)nowaWartosc.Value).NaString();
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return (DostepDoWycofaniaWP)pu.Wartosc.NaInt();
            }
        }

        /// <summary>
        /// DostepDoEdycjiKhNaZPKierownika;
        /// </summary>
        /// <param name="uzytkownik"></param>
        /// <param name="nowaWartosc"></param>
        /// <returns></returns>
        public DostepDoEdycjiKhNaZP DostepDoEdycjiKhNaZPKierownika(adBazaProdukcja.Encje.Uzytkownik uzytkownik, DostepDoEdycjiKhNaZP? nowaWartosc = null)
        {
            // Read path for DostepDoEdycjiKhNaZPKierownika. A missing row is created with "0".
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoEdycjiKhNaZPKierownika", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoEdycjiKhNaZPKierownika",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // A user who was never given a level gets the DostepDoEdycjiKhNaZP value 0.
                return (DostepDoEdycjiKhNaZP)pu.Wartosc.NaInt();
            }
            else
            {
                // Write path. The enum is stored as integer text and reparsed for the result.
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoEdycjiKhNaZPKierownika", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoEdycjiKhNaZPKierownika",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)nowaWartosc.Value).NaString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = ((int)nowaWartosc.Value).NaString();
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return (DostepDoEdycjiKhNaZP)pu.Wartosc.NaInt();
            }
        }

        /// <summary>
        /// Czas do wylogowania;
        /// </summary>
        /// <param name="uzytkownik"></param>
        /// <param name="nowaWartosc"></param>
        /// <returns></returns>
        public int CzasDoWylogowania(adBazaProdukcja.Encje.Uzytkownik uzytkownik, int? nowaWartosc = null)
        {
            // A plain integer setting, read back through NaInt.
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_CzasDoWylogowania", uzytkownik))
                {
                    // The default is "-1" rather than "0". A first read therefore returns -1,
                    // which differs from zero or any positive time a caller may store.
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_CzasDoWylogowania",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "-1",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return pu.Wartosc.NaInt();
            }
            else
            {
                // Write path. Any integer is accepted, including -1, which reproduces the default.
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_CzasDoWylogowania", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_CzasDoWylogowania",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)nowaWartosc.Value).NaString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = ((int)nowaWartosc.Value).NaString();
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return pu.Wartosc.NaInt();
            }
        }

        /// <summary>
        /// A plain integer setting with default 0. It follows the same read-creates-default and
        /// write-then-reparse steps as the rest of the class.
        /// </summary>
        public int HarmonogramPozycjeGrupa(adBazaProdukcja.Encje.Uzytkownik uzytkownik, int? nowaWartosc = null)
        {
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_HarmonogramPozycjeGrupa", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_HarmonogramPozycjeGrupa",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return pu.Wartosc.NaInt();
            }
            else
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_HarmonogramPozycjeGrupa", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_HarmonogramPozycjeGrupa",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)nowaWartosc.Value).NaString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = ((int)nowaWartosc.Value).NaString();
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return pu.Wartosc.NaInt();
            }
        }

        /// <summary>
        /// This stores a Harmonogram30.StatusPrzydzielania under the key
        /// HarmonogramStatusPrzydzielania, which lacks the Pozycje of the method name. A first read
        /// creates "0" and returns the enum value 0.
        /// </summary>
        public Produkcja.Interfejs.Kierownictwo.Harmonogram30.StatusPrzydzielania HarmonogramPozycjeStatusPrzydzielania(adBazaProdukcja.Encje.Uzytkownik uzytkownik, Produkcja.Interfejs.Kierownictwo.Harmonogram30.StatusPrzydzielania? nowaWartosc = null)
        {
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_HarmonogramStatusPrzydzielania", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_HarmonogramStatusPrzydzielania",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // The stored integer is cast to StatusPrzydzielania without checking that the
                // value is defined.
                return (Interfejs.Kierownictwo.Harmonogram30.StatusPrzydzielania)pu.Wartosc.NaInt();
            }
            else
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_HarmonogramStatusPrzydzielania", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_HarmonogramStatusPrzydzielania",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)nowaWartosc.Value).NaString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = ((int)nowaWartosc.Value).NaString();
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return (Interfejs.Kierownictwo.Harmonogram30.StatusPrzydzielania)pu.Wartosc.NaInt();
            }
        }

        /// <summary>
        /// This stores a Harmonogram30.NaTermin under the key HarmonogramNaTermin. A first read
        /// creates "0" and returns the enum value 0.
        /// </summary>
        public Produkcja.Interfejs.Kierownictwo.Harmonogram30.NaTermin HarmonogramPozycjeNaTermin(adBazaProdukcja.Encje.Uzytkownik uzytkownik, Produkcja.Interfejs.Kierownictwo.Harmonogram30.NaTermin? nowaWartosc = null)
        {
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_HarmonogramNaTermin", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_HarmonogramNaTermin",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // The result is the NaTermin value of the stored integer, unchecked.
                return (Interfejs.Kierownictwo.Harmonogram30.NaTermin)pu.Wartosc.NaInt();
            }
            else
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_HarmonogramNaTermin", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_HarmonogramNaTermin",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)nowaWartosc.Value).NaString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = ((int)nowaWartosc.Value).NaString();
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return (Interfejs.Kierownictwo.Harmonogram30.NaTermin)pu.Wartosc.NaInt();
            }
        }

        /// <summary>
        /// A flag kept as "1" or "0", starting as "0", so a first read returns false.
        /// </summary>
        public bool HarmonogramUkryjZakonczone(adBazaProdukcja.Encje.Uzytkownik uzytkownik, bool? nowaWartosc = null)
        {
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_HarmonogramUkryjZakonczone", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_HarmonogramUkryjZakonczone",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // Only a stored 1 reads as true.
                return pu.Wartosc.NaInt() == 1;
            }
            else
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_HarmonogramUkryjZakonczone", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_HarmonogramUkryjZakonczone",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = nowaWartosc == true ? "1" : "0",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = nowaWartosc == true ? "1" : "0";
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return pu.Wartosc.NaInt() == 1;
            }
        }

        /// <summary>
        /// This stores a Harmonogram30.StatusTerminu under HarmonogramStatusTerminu, starting at
        /// "0".
        /// </summary>
        public Produkcja.Interfejs.Kierownictwo.Harmonogram30.StatusTerminu HarmonogramStatusTerminu(adBazaProdukcja.Encje.Uzytkownik uzytkownik, Produkcja.Interfejs.Kierownictwo.Harmonogram30.StatusTerminu? nowaWartosc = null)
        {
            if (!nowaWartosc.HasValue)
            {

                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_HarmonogramStatusTerminu", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_HarmonogramStatusTerminu",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // The stored integer is cast to StatusTerminu without a range check.
                return (Interfejs.Kierownictwo.Harmonogram30.StatusTerminu)pu.Wartosc.NaInt();
            }
            else
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_HarmonogramStatusTerminu", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_HarmonogramStatusTerminu",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)nowaWartosc.Value).NaString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = ((int)nowaWartosc.Value).NaString();
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return (Interfejs.Kierownictwo.Harmonogram30.StatusTerminu)pu.Wartosc.NaInt();
            }
        }

        /// <summary>
        /// A flag kept as "1" or "0" under the key ParParametryIndywidualne_Pinezka, starting as
        /// false.
        /// </summary>
        public bool Pinezka(adBazaProdukcja.Encje.Uzytkownik uzytkownik, bool? nowaWartosc = null)
        {
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_Pinezka", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_Pinezka",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = "0",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // Any stored number other than 1 reads back as false.
                return pu.Wartosc.NaInt() == 1;
            }
            else
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_Pinezka", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_Pinezka",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = nowaWartosc == true ? "1" : "0",
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = nowaWartosc == true ? "1" : "0";
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return pu.Wartosc.NaInt() == 1;
            }
        }

        /// <summary>
        /// The first-read default for this enum depends on the user's role. It is not fixed like
        /// the others.
        /// </summary>
        public DostepDoHarmonogramowFirmy DostepDoHarmonogramowFirmy(adBazaProdukcja.Encje.Uzytkownik uzytkownik, DostepDoHarmonogramowFirmy? nowaWartosc = null)
        {
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoHarmonogramowFirmy", uzytkownik))
                {
                    // Kierownik starts at "2", Brygadzista at "1" and every other role at "0". The
                    // role is consulted only when the row is created, so a later role change
                    // leaves the stored level as it was.
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoHarmonogramowFirmy",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = uzytkownik.Rola == adBazaProdukcja.Encje.Rola.Kierownik ? "2" : (uzytkownik.Rola == adBazaProdukcja.Encje.Rola.Brygadzista ? "1" : "0"),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // After the first read, the stored level is returned whatever the user's current
                // role is.
                return (DostepDoHarmonogramowFirmy)pu.Wartosc.NaInt();
            }
            else
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoHarmonogramowFirmy", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoHarmonogramowFirmy",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)nowaWartosc.Value).NaString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = ((int)nowaWartosc.Value).NaString();
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return (DostepDoHarmonogramowFirmy)pu.Wartosc.NaInt();
            }
        }

        /// <summary>
        /// Like DostepDoHarmonogramowFirmy, the first-read default here depends on the user's role.
        /// </summary>
        public DostepDoECP DostepDoECP(adBazaProdukcja.Encje.Uzytkownik uzytkownik, DostepDoECP? nowaWartosc = null)
        {
            if (!nowaWartosc.HasValue)
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoECP", uzytkownik))
                {
                    // Kierownik and Szef start at "2", Brygadzista at "1" and every other role at
                    // "0". As with the sibling setting, this is decided once, when the row is
                    // created.
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoECP",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (
                        uzytkownik.Rola == adBazaProdukcja.Encje.Rola.Kierownik ||
                        uzytkownik.Rola == adBazaProdukcja.Encje.Rola.Szef ? "2" :
                        (uzytkownik.Rola == adBazaProdukcja.Encje.Rola.Brygadzista ||
                        uzytkownik.Rola == adBazaProdukcja.Encje.Rola.Brygadzista ? "1" : "0")),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                return (DostepDoECP)pu.Wartosc.NaInt();
            }
            else
            {
                adBazaProdukcja.Encje.PoleUstawienia pu;
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pu, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParParametryIndywidualne_DostepDoECP", uzytkownik))
                {
                    pu = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParParametryIndywidualne_DostepDoECP",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)nowaWartosc.Value).NaString(),
                        Użytkownik = uzytkownik
                    };
                    pu.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pu.Wartosc = ((int)nowaWartosc.Value).NaString();
                    pu.Zapisz(Program.BazaProdukcji);
                }
                // The level comes back as the DostepDoECP value of the integer just saved.
                return (DostepDoECP)pu.Wartosc.NaInt();
            }
        }
    }
}

/*
 * Exposes general production settings as properties, each backed by one row of the settings store
 * looked up by a fixed name made of "ParOgolne_" plus the property name. Every getter and setter
 * finds that row through PoleUstawienia.WczytajWgNazwa and, when it is absent, creates it with a
 * default or with the assigned value and saves it with Zapisz, so even a read can write to the
 * database. Most getters record a per-name timestamp in the shared dictionary
 * Ustawienia.Handler.OstatniaSynchronizacjaParametrow and, for 60 seconds after it, answer from a
 * backing field instead of the database; the StempelUF_AWP getter queries the row on every call.
 * Setters save the row first, then update the backing field, and leave the timestamp as it was.
 * Values are kept as text: flags as "1" or "0", enums and counts as integers, and the stamp as
 * DateTime.ToString() output.
 */
using adWspolne;
using System;
using System.Collections.Generic;

namespace Produkcja.UstawieniaProdukcja
{
    public partial class ParametryOgolne
    {
        /// <summary>
        /// Blokada par
        /// </summary>
        public bool BlokadaPar
        {
            // Serves the cached flag while the last recorded read of this name is under 60 seconds
            // old. For example, a read 12 seconds after the last synchronisation returns the
            // field, while one 75 seconds after goes to the database and restarts the window. A
            // name with no timestamp yet, as on the first call, always goes to the database. The
            // age is computed from DateTime.Now both when stored and when compared, so changing
            // the local clock stretches or shortens the window.
            get
            {
                //czy minela minuta od ostatniej synchronizacji
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_BlokadaPar")
                    && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_BlokadaPar"]).TotalSeconds < 60)
                    return this.blokadaPar;
                //synchronizacja parametru
                {
                    // The lookup is given all three database handles, while the row is saved below
                    // through BazaProdukcji alone.
                    if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out adBazaProdukcja.Encje.PoleUstawienia pozycja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_BlokadaPar"))
                    {
                        // No row under this name exists yet, so one is built holding "0", and
                        // BlokadaPar reads as false until something assigns it. The new row has no
                        // parent, an empty sub-field list, the ZwyklePole kind and no user set.
                        pozycja = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_BlokadaPar",
                            PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                            Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                            Wartosc = "0",
                            Użytkownik = null,
                        };
                        // Saving here means this getter can insert into the database; the default
                        // is written on the first read, and later reads find the row.
                        pozycja.Zapisz(Program.BazaProdukcji);
                    }

                    //zapis aktualnej synchronizacji
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_BlokadaPar"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_BlokadaPar"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_BlokadaPar", DateTime.Now);

                    // Only text that NaInt turns into 1 yields true. The field is refreshed before
                    // returning so the cached branch serves the same answer for the next 60
                    // seconds. The timestamp step just above calls Add only for a missing key,
                    // because Dictionary.Add throws on a key that is already present.
                    this.blokadaPar = pozycja.Wartosc.NaInt() == 1;
                    return pozycja.Wartosc.NaInt() == 1;
                }
            }
            // Writes to the database on every assignment, even when the value is unchanged, and
            // leaves the synchronisation timestamp alone. A read inside the current window then
            // returns the field assigned at the end, and a read after it reloads the row saved
            // here.
            set
            {
                // The row is fetched again instead of reusing anything from the getter, so
                // assigning works even if the getter was never called.
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out adBazaProdukcja.Encje.PoleUstawienia pozycja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_BlokadaPar"))
                {
                    // When the row is missing it is created already holding the assigned flag, not
                    // the getter's default of "0".
                    pozycja = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_BlokadaPar",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null,
                    };
                    pozycja.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    // An existing row keeps its identity and only its text changes: true becomes
                    // "1", false becomes "0".
                    pozycja.Wartosc = (value ? 1 : 0).ToString();
                    pozycja.Zapisz(Program.BazaProdukcji);
                }

                // Assigned after Zapisz, so if saving throws, the backing field keeps its previous
                // value.
                this.blokadaPar = value;
            }
        }

        /// <summary>
        /// Stempel UF_AWP
        /// </summary>
        public DateTime StempelUF_AWP
        {
            // Unlike the other getters this one has no 60-second check. Every read queries the
            // row, and the timestamp recorded below is not consulted by this getter.
            get
            {
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out adBazaProdukcja.Encje.PoleUstawienia pozycja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_StempelUF_AWP"))
                {
                    // The default comes from the server's clock via CzasSerwera, moved back one
                    // year. A first read therefore returns a stamp one year before the server's
                    // current time, independent of the local machine's clock.
                    pozycja = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_StempelUF_AWP",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = Program.BazaProdukcji.CzasSerwera().AddYears(-1).ToString(),
                        Użytkownik = null,
                    };
                    // The default row is persisted on the first read, so later reads return this
                    // same stamp instead of recomputing it.
                    pozycja.Zapisz(Program.BazaProdukcji);
                }

                //zapis aktualnej synchronizacji
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_StempelUF_AWP"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_StempelUF_AWP"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_StempelUF_AWP", DateTime.Now);

                // The text is parsed with NaDate. Both the default and the setter store
                // DateTime.ToString() output, which follows the current culture's date format, so
                // the writing and the reading process have to use a format NaDate understands for
                // the value to round-trip.
                this.stempelUF_AWP = pozycja.Wartosc.NaDate();
                return pozycja.Wartosc.NaDate();
            }
            // Stores value.ToString() in the row; a missing row is created already holding the new
            // stamp rather than the one-year-back default.
            set
            {
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out adBazaProdukcja.Encje.PoleUstawienia pozycja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_StempelUF_AWP"))
                {
                    pozycja = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_StempelUF_AWP",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = value.ToString(),
                        Użytkownik = null,
                    };
                    pozycja.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    // The existing row is overwritten with the new text and saved at once.
                    pozycja.Wartosc = value.ToString();
                    pozycja.Zapisz(Program.BazaProdukcji);
                }
                
                // Updated only after the save; the getter overwrites this field on every read
                // anyway.
                this.stempelUF_AWP = value;
            }
        }

        /// <summary>
        /// Rodzaje kafelków
        /// </summary>
        public RodzajeKafelkowPracownikow RodzajeKafelkowPracownikow
        {
            // Same 60-second cache as BlokadaPar, keyed by this property's own setting name, so
            // each setting expires independently of the others.
            get
            {
                //czy minela minuta od ostatniej synchronizacji
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_RodzajeKafelkowPracownikow")
                    && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_RodzajeKafelkowPracownikow"]).TotalSeconds < 60)
                    return this.rodzajeKafelkowPracownikow;
                //synchronizacja parametru
                {
                    if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out adBazaProdukcja.Encje.PoleUstawienia pozycja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_RodzajeKafelkowPracownikow"))
                    {
                        // A new row stores the integer 2, which the getter casts to
                        // RodzajeKafelkowPracownikow; which member that is depends on the enum's
                        // numbering.
                        pozycja = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_RodzajeKafelkowPracownikow",
                            PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                            Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                            Wartosc = "2",
                            Użytkownik = null,
                        };
                        pozycja.Zapisz(Program.BazaProdukcji);
                    }

                    //zapis aktualnej synchronizacji
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_RodzajeKafelkowPracownikow"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_RodzajeKafelkowPracownikow"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_RodzajeKafelkowPracownikow", DateTime.Now);

                    // The row holds the enum's integer, not a member name, so renumbering
                    // RodzajeKafelkowPracownikow changes the meaning of rows already saved. The
                    // cast takes the number as it is, without checking it against the declared
                    // members.
                    this.rodzajeKafelkowPracownikow = (RodzajeKafelkowPracownikow)pozycja.Wartosc.NaInt();
                    return (RodzajeKafelkowPracownikow)pozycja.Wartosc.NaInt();
                }
            }
            // Converts the enum to its integer before storing, the inverse of the cast in the
            // getter.
            set
            {
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out adBazaProdukcja.Encje.PoleUstawienia pozycja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_RodzajeKafelkowPracownikow"))
                {
                    pozycja = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_RodzajeKafelkowPracownikow",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)value).ToString(),
                        Użytkownik = null,
                    };
                    pozycja.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    // The existing row's text is replaced by the integer form, for example a
                    // member numbered 2 is stored as "2".
                    pozycja.Wartosc = ((int)value).ToString();
                    pozycja.Zapisz(Program.BazaProdukcji);
                }

                // Set last, after the database save has returned.
                this.rodzajeKafelkowPracownikow = value;
            }
        }
		
		
		/// <summary>
        /// Ilość sekund przelogowania pracownika
        /// </summary>
        public Int32 IloscSekundPrzelogowaniaPracownika
        {
            // Cached for 60 seconds like the other settings; the stored value is a whole number of
            // seconds held as text.
            get
            {
                //czy minela minuta od ostatniej synchronizacji
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_IloscSekundPrzelogowaniaPracownika")
                    && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_IloscSekundPrzelogowaniaPracownika"]).TotalSeconds < 60)
                    return this.iloscSekundPrzelogowaniaPracownika;
                //synchronizacja parametru
                {
                    if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out adBazaProdukcja.Encje.PoleUstawienia pozycja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_IloscSekundPrzelogowaniaPracownika"))
                    {
                        // A new row starts at 60, so without any earlier assignment the getter
                        // returns 60.
                        pozycja = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_IloscSekundPrzelogowaniaPracownika",
                            PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                            Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                            Wartosc = "60",
                            Użytkownik = null,
                        };
                        pozycja.Zapisz(Program.BazaProdukcji);
                    }

                    //zapis aktualnej synchronizacji
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_IloscSekundPrzelogowaniaPracownika"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_IloscSekundPrzelogowaniaPracownika"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_IloscSekundPrzelogowaniaPracownika", DateTime.Now);

                    // With the default row the trace is the text "60" through NaInt to 60, which
                    // is cached in the field and returned.
                    this.iloscSekundPrzelogowaniaPracownika = pozycja.Wartosc.NaInt();
                    return pozycja.Wartosc.NaInt();
                }
            }
            // Stores the number through NaString, where the other setters use ToString; the getter
            // reads it back with NaInt.
            set
            {
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out adBazaProdukcja.Encje.PoleUstawienia pozycja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_IloscSekundPrzelogowaniaPracownika"))
                {
                    // The new row is created holding the assigned count, for example 90 stored as
                    // its text form.
                    pozycja = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_IloscSekundPrzelogowaniaPracownika",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = value.NaString(),
                        Użytkownik = null,
                    };
                    pozycja.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    // Overwrites the stored count; the cached field follows only after Zapisz
                    // returns.
                    pozycja.Wartosc = value.NaString();
                    pozycja.Zapisz(Program.BazaProdukcji);
                }

                // Kept in step with the row just written, so a read inside the current window
                // returns this value without a query.
                this.iloscSekundPrzelogowaniaPracownika = value;
            }
        }
		
		
		/// <summary>
        /// Przycisk STOP na akordach
        /// </summary>
        public bool PrzyciskStopNaAkordach
        {
            // Same cached read; this flag defaults to true rather than false.
            get
            {
                //czy minela minuta od ostatniej synchronizacji
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_PrzyciskStopNaAkordach")
                    && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_PrzyciskStopNaAkordach"]).TotalSeconds < 60)
                    return this.przyciskStopNaAkordach;
                //synchronizacja parametru
                {
                    if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out adBazaProdukcja.Encje.PoleUstawienia pozycja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_PrzyciskStopNaAkordach"))
                    {
                        // A new row holds "1", so PrzyciskStopNaAkordach reads true until it is
                        // changed.
                        pozycja = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_PrzyciskStopNaAkordach",
                            PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                            Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                            Wartosc = "1",
                            Użytkownik = null,
                        };
                        pozycja.Zapisz(Program.BazaProdukcji);
                    }

                    //zapis aktualnej synchronizacji
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_PrzyciskStopNaAkordach"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_PrzyciskStopNaAkordach"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_PrzyciskStopNaAkordach", DateTime.Now);

                    // Stored text other than one parsing to 1, including "0", counts as false.
                    this.przyciskStopNaAkordach = pozycja.Wartosc.NaInt() == 1;
                    return pozycja.Wartosc.NaInt() == 1;
                }
            }
            // Writes "1" or "0" to the row and then updates the cache field.
            set
            {
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out adBazaProdukcja.Encje.PoleUstawienia pozycja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_PrzyciskStopNaAkordach"))
                {
                    pozycja = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_PrzyciskStopNaAkordach",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null,
                    };
                    pozycja.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pozycja.Wartosc = (value ? 1 : 0).ToString();
                    pozycja.Zapisz(Program.BazaProdukcji);
                }

                // The timestamp is not renewed here, so the first read after the window expires
                // reloads the row just written.
                this.przyciskStopNaAkordach = value;
            }
        }


        /// <summary>
        /// Sortowanie kafelków pracowników
        /// </summary>
        public SortowanieKafelkowPracownikow SortowanieKafelkowPracownikow
        {
            // Cached for 60 seconds per setting name, using the same shared dictionary as the
            // other properties.
            get
            {
                //czy minela minuta od ostatniej synchronizacji
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_SortowanieKafelkowPracownikow")
                    && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_SortowanieKafelkowPracownikow"]).TotalSeconds < 60)
                    return this.sortowanieKafelkowPracownikow;
                //synchronizacja parametru
                {
                    if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out adBazaProdukcja.Encje.PoleUstawienia pozycja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_SortowanieKafelkowPracownikow"))
                    {
                        // A new row stores the integer 0, cast in the getter to
                        // SortowanieKafelkowPracownikow.
                        pozycja = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_SortowanieKafelkowPracownikow",
                            PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                            Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                            Wartosc = "0",
                            Użytkownik = null,
                        };
                        pozycja.Zapisz(Program.BazaProdukcji);
                    }

                    //zapis aktualnej synchronizacji
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_SortowanieKafelkowPracownikow"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_SortowanieKafelkowPracownikow"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_SortowanieKafelkowPracownikow", DateTime.Now);

                    // As with the tile kinds, the row holds the enum's integer value, so the
                    // number and not the member name links a saved row to the enum.
                    this.sortowanieKafelkowPracownikow = (SortowanieKafelkowPracownikow)pozycja.Wartosc.NaInt();
                    return (SortowanieKafelkowPracownikow)pozycja.Wartosc.NaInt();
                }
            }
            // Stores the enum as its integer text, creating the row with that value if it does not
            // exist.
            set
            {
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out adBazaProdukcja.Encje.PoleUstawienia pozycja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_SortowanieKafelkowPracownikow"))
                {
                    pozycja = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_SortowanieKafelkowPracownikow",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)value).ToString(),
                        Użytkownik = null,
                    };
                    pozycja.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pozycja.Wartosc = ((int)value).ToString();
                    pozycja.Zapisz(Program.BazaProdukcji);
                }

                // Set after saving, so a failed save leaves the previous cached order in place.
                this.sortowanieKafelkowPracownikow = value;
            }
        }

        /// <summary>
        /// Ukryj przycisk ECP
        /// </summary>
        public bool UkryjMenuECP
        {
            // Defaults to true when the row does not exist yet, unlike UkryjMenuPrzygotowania.
            get
            {
                //czy minela minuta od ostatniej synchronizacji
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_UkryjMenuECP")
                    && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_UkryjMenuECP"]).TotalSeconds < 60)
                    return this.ukryjMenuECP;
                //synchronizacja parametru
                {
                    if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out adBazaProdukcja.Encje.PoleUstawienia pozycja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_UkryjMenuECP"))
                    {
                        // A new row holds "1", so UkryjMenuECP is true on a database where it was
                        // never set.
                        pozycja = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_UkryjMenuECP",
                            PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                            Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                            Wartosc = "1",
                            Użytkownik = null,
                        };
                        pozycja.Zapisz(Program.BazaProdukcji);
                    }

                    //zapis aktualnej synchronizacji
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_UkryjMenuECP"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_UkryjMenuECP"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_UkryjMenuECP", DateTime.Now);

                    // Only a stored value parsing to 1 gives true; the result is cached for the
                    // next 60 seconds.
                    this.ukryjMenuECP = pozycja.Wartosc.NaInt() == 1;
                    return pozycja.Wartosc.NaInt() == 1;
                }
            }
            // Saves "1" or "0", then updates the cached flag; the timestamp is left as it was.
            set
            {
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out adBazaProdukcja.Encje.PoleUstawienia pozycja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_UkryjMenuECP"))
                {
                    pozycja = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_UkryjMenuECP",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null,
                    };
                    pozycja.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pozycja.Wartosc = (value ? 1 : 0).ToString();
                    pozycja.Zapisz(Program.BazaProdukcji);
                }

                // Assigned after Zapisz so the cache never reports a value the save did not reach.
                this.ukryjMenuECP = value;
            }
        }

        /// <summary>
        /// Ukryj przycisk Cenniki
        /// </summary>
        public bool UkryjMenuCenniki
        {
            // Same cached pattern; the default here is also "1".
            get
            {
                //czy minela minuta od ostatniej synchronizacji
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_UkryjMenuCenniki")
                    && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_UkryjMenuCenniki"]).TotalSeconds < 60)
                    return this.ukryjMenuCenniki;
                //synchronizacja parametru
                {
                    if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out adBazaProdukcja.Encje.PoleUstawienia pozycja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_UkryjMenuCenniki"))
                    {
                        // A new row holds "1", so UkryjMenuCenniki reads true until it is changed.
                        pozycja = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_UkryjMenuCenniki",
                            PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                            Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                            Wartosc = "1",
                            Użytkownik = null,
                        };
                        pozycja.Zapisz(Program.BazaProdukcji);
                    }

                    //zapis aktualnej synchronizacji
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_UkryjMenuCenniki"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_UkryjMenuCenniki"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_UkryjMenuCenniki", DateTime.Now);

                    // Text other than one parsing to 1 gives false.
                    this.ukryjMenuCenniki = pozycja.Wartosc.NaInt() == 1;
                    return pozycja.Wartosc.NaInt() == 1;
                }
            }
            // Writes the flag as "1" or "0", creating the row if needed.
            set
            {
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out adBazaProdukcja.Encje.PoleUstawienia pozycja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_UkryjMenuCenniki"))
                {
                    pozycja = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_UkryjMenuCenniki",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null,
                    };
                    pozycja.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pozycja.Wartosc = (value ? 1 : 0).ToString();
                    pozycja.Zapisz(Program.BazaProdukcji);
                }
                
                // Cache field updated once the row is saved.
                this.ukryjMenuCenniki = value;
            }
        }

        /// <summary>
        /// Ukryj przycisk Przygotowania
        /// </summary>
        public bool UkryjMenuPrzygotowania
        {
            // Same 60-second cache; this flag defaults to "0", so it reads false on a fresh
            // database.
            get
            {
                //czy minela minuta od ostatniej synchronizacji
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_UkryjMenuPrzygotowania")
                    && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_UkryjMenuPrzygotowania"]).TotalSeconds < 60)
                    return this.ukryjMenuPrzygotowania;
                //synchronizacja parametru
                {
                    if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out adBazaProdukcja.Encje.PoleUstawienia pozycja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_UkryjMenuPrzygotowania"))
                    {
                        // A new row holds "0", the one menu flag here that starts false.
                        pozycja = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            NadPoleUstawienia = null,
                            Nazwa = "ParOgolne_UkryjMenuPrzygotowania",
                            PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                            Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                            Wartosc = "0",
                            Użytkownik = null,
                        };
                        pozycja.Zapisz(Program.BazaProdukcji);
                    }

                    //zapis aktualnej synchronizacji
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_UkryjMenuPrzygotowania"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_UkryjMenuPrzygotowania"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_UkryjMenuPrzygotowania", DateTime.Now);

                    // Parses the stored text, caches it and returns it; "1" gives true, anything
                    // else false.
                    this.ukryjMenuPrzygotowania = pozycja.Wartosc.NaInt() == 1;
                    return pozycja.Wartosc.NaInt() == 1;
                }
            }
            // Saves the flag to the row before touching the cache field.
            set
            {
                if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out adBazaProdukcja.Encje.PoleUstawienia pozycja, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_UkryjMenuPrzygotowania"))
                {
                    pozycja = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_UkryjMenuPrzygotowania",
                        PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                        Wartosc = (value ? 1 : 0).ToString(),
                        Użytkownik = null,
                    };
                    pozycja.Zapisz(Program.BazaProdukcji);
                }
                else
                {
                    pozycja.Wartosc = (value ? 1 : 0).ToString();
                    pozycja.Zapisz(Program.BazaProdukcji);
                }
                
                // Updated after the save, so cache and row agree unless Zapisz threw.
                this.ukryjMenuPrzygotowania = value;
            }
        }
    }
}

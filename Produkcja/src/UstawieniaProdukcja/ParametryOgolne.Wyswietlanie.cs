/*
 * Exposes general production settings as typed properties, each kept in a named record that is
 * loaded and saved through PoleUstawienia against Program.BazaProdukcji, with Program.BazaMagazyn
 * and Program.BazaKadry passed along. Most getters first check the shared
 * Ustawienia.Handler.OstatniaSynchronizacjaParametrow dictionary, which maps each record name to
 * the time it was last loaded. If that load is under 60 seconds old, they return the in-memory
 * field; otherwise they load the record, create and save it with a default value if it is absent,
 * refresh the timestamp and update the field. Setters write through to the store first and only
 * then update the field. Boolean settings are stored as the text "1" or "0", and the enum and
 * integer settings as their integer text.
 */
using adBazaProdukcja.Encje;
using adWspolne;
using System;
using System.Collections.Generic;

namespace Produkcja.UstawieniaProdukcja
{
    public partial class ParametryOgolne
    {
        /// <summary>
        /// Boolean flag stored under "ParOgolne_MenuOdprawPalet". It is the only boolean here whose
        /// missing record is created with "0", so on a store without this record it reads as false.
        /// </summary>
        public bool MenuOdprawPalet
        {
            get
            {

                // A fresh load is reused only when a timestamp exists for this name and is under
                // 60 seconds old. Example: last load at 10:00:00 and a read at 10:00:45 gives 45,
                // so the field is returned; a read at 10:01:00 gives exactly 60, which is not
                // below 60, so the record is loaded again. DateTime.Now is local time, so if the
                // clock moves backwards the difference is negative and also counts as fresh.
                if( Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_MenuOdprawPalet") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_MenuOdprawPalet"]).TotalSeconds < 60)
                    return this.menuOdprawPalet;
                else
                {
                    PoleUstawienia pole;
                    // WczytajWgNazwa returns whether a record with this name was found, and on
                    // success pole holds it.
                    if (!PoleUstawienia.WczytajWgNazwa(out pole, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_MenuOdprawPalet"))
                    {
                        // No record yet: a default one is built with Id 0, no parent, no
                        // sub-fields and no user, then saved at once so that later loads find it
                        // instead of creating it again.
                        pole = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_MenuOdprawPalet", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                        pole.Zapisz(Program.BazaProdukcji, true);
                    }
                    // The timestamp is refreshed on every store read, including one that has just
                    // created the default, and this opens a new 60-second window for the cached
                    // field.
                    if( Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_MenuOdprawPalet") )
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_MenuOdprawPalet"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_MenuOdprawPalet", DateTime.Now);
                    // Only a parsed value of exactly 1 means true, and any other integer returned
                    // by NaInt reads as false. The field is set here so that reads inside the next
                    // window return this same result.
                    this.menuOdprawPalet = pole.Wartosc.NaInt() == 1;
                    return pole.Wartosc.NaInt() == 1;
                }
            }
            // Writes to the store on every assignment, even when the value is unchanged, and
            // leaves the timestamp as it is.
            set
            {
                PoleUstawienia pole;
                // The record is always looked up again, because the getter caches only the boolean
                // and not the PoleUstawienia object that Zapisz works on.
                if (!PoleUstawienia.WczytajWgNazwa(out pole, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_MenuOdprawPalet"))
                {
                    // Missing record: it is created directly with the new value, true written as
                    // "1" and false as "0", instead of with the getter's default.
                    pole = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_MenuOdprawPalet", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = (value ? 1 : 0).ToString(), Użytkownik = null };
                    pole.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // Existing record: only Wartosc changes before saving, so the record keeps its
                    // Id and other fields.
                    pole.Wartosc = (value ? 1 : 0).ToString();
                    pole.Zapisz(Program.BazaProdukcji, true);
                }
                // The field is assigned after the save, so if Zapisz throws, the cached value
                // stays as it was. While the window is still open, a getter returns this value;
                // after it closes, the getter reloads the value that was just saved.
                this.menuOdprawPalet = value;
            }
        }

        /// <summary>
        /// Boolean flag stored under "ParOgolne_PokazIloscZadanNaKafelkach" and created with "1"
        /// when absent, so on a store without it the flag reads as true. The getter and setter
        /// follow the same pattern as MenuOdprawPalet.
        /// </summary>
        public bool PokazIloscZadanNaKafelkach
        {
            get
            {
                // Each setting has its own timestamp keyed by its own name, so loading one setting
                // does not refresh another.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_PokazIloscZadanNaKafelkach") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_PokazIloscZadanNaKafelkach"]).TotalSeconds < 60)
                    return this.pokazIloscZadanNaKafelkach;
                else
                {
                    PoleUstawienia pole;
                    if (!PoleUstawienia.WczytajWgNazwa(out pole, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_PokazIloscZadanNaKafelkach"))
                    {
                        // Default "1": a first read on a store without this record saves it and
                        // returns true.
                        pole = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_PokazIloscZadanNaKafelkach", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "1", Użytkownik = null };
                        pole.Zapisz(Program.BazaProdukcji, true);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_PokazIloscZadanNaKafelkach"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_PokazIloscZadanNaKafelkach"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_PokazIloscZadanNaKafelkach", DateTime.Now);
                    // NaInt parses the stored text; 1 gives true and anything else gives false.
                    this.pokazIloscZadanNaKafelkach = pole.Wartosc.NaInt() == 1;
                    return pole.Wartosc.NaInt() == 1;
                }
            }
            // Saves "1" or "0" and then updates the cached field, without touching the timestamp.
            set
            {
                PoleUstawienia pole;
                if (!PoleUstawienia.WczytajWgNazwa(out pole, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_PokazIloscZadanNaKafelkach"))
                {
                    pole = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_PokazIloscZadanNaKafelkach", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = (value ? 1 : 0).ToString(), Użytkownik = null };
                    pole.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    pole.Wartosc = (value ? 1 : 0).ToString();
                    pole.Zapisz(Program.BazaProdukcji, true);
                }
                this.pokazIloscZadanNaKafelkach = value;
            }
        }

        /// <summary>
        /// Boolean flag stored under "ParOgolne_WylaczKlawiatureEkranowa", created with "1" when
        /// absent.
        /// </summary>
        public bool WylaczKlawiatureEkranowa
        {
            // This getter has no freshness check, so every read loads the record from the store.
            // It still refreshes the timestamp and the field, but it never reads either of them
            // back.
            get
            {
                PoleUstawienia pole;
                if (!PoleUstawienia.WczytajWgNazwa(out pole, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_WylaczKlawiatureEkranowa"))
                {
                    // Default "1", so a store without this record reads as true on first access.
                    pole = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_WylaczKlawiatureEkranowa", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "1", Użytkownik = null };
                    pole.Zapisz(Program.BazaProdukcji, true);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_WylaczKlawiatureEkranowa"))
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_WylaczKlawiatureEkranowa"] = DateTime.Now;
                else
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_WylaczKlawiatureEkranowa", DateTime.Now);
                // Same mapping as the other flags: only 1 counts as true.
                this.wylaczKlawiatureEkranowa = pole.Wartosc.NaInt() == 1;
                return pole.Wartosc.NaInt() == 1;
            }
            // Same form as the other boolean setters. Because the getter always reloads, a read
            // after this assignment returns what was just saved, not the field.
            set
            {
                PoleUstawienia pole;
                if (!PoleUstawienia.WczytajWgNazwa(out pole, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_WylaczKlawiatureEkranowa"))
                {
                    pole = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_WylaczKlawiatureEkranowa", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = (value ? 1 : 0).ToString(), Użytkownik = null };
                    pole.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    pole.Wartosc = (value ? 1 : 0).ToString();
                    pole.Zapisz(Program.BazaProdukcji, true);
                }
                this.wylaczKlawiatureEkranowa = value;
            }
        }

        /// <summary>
        /// Boolean flag stored under "ParOgolne_PokazujMontaze" with default "1", read through the
        /// 60-second cache.
        /// </summary>
        public bool PokazujMontaze
        {
            get
            {
                // The cached field is returned while this name's last load is under 60 seconds
                // old.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_PokazujMontaze") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_PokazujMontaze"]).TotalSeconds < 60)
                    return this.pokazujMontaze;
                else
                {
                    PoleUstawienia pole;
                    if (!PoleUstawienia.WczytajWgNazwa(out pole, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_PokazujMontaze"))
                    {
                        // An absent record is created with "1" and saved immediately.
                        pole = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_PokazujMontaze", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "1", Użytkownik = null };
                        pole.Zapisz(Program.BazaProdukcji, true);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_PokazujMontaze"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_PokazujMontaze"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_PokazujMontaze", DateTime.Now);
                    this.pokazujMontaze = pole.Wartosc.NaInt() == 1;
                    return pole.Wartosc.NaInt() == 1;
                }
            }
            // Writes "1" or "0" through to the store, then caches the value in the field.
            set
            {
                PoleUstawienia pole;
                if (!PoleUstawienia.WczytajWgNazwa(out pole, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_PokazujMontaze"))
                {
                    pole = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_PokazujMontaze", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = (value ? 1 : 0).ToString(), Użytkownik = null };
                    pole.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    pole.Wartosc = (value ? 1 : 0).ToString();
                    pole.Zapisz(Program.BazaProdukcji, true);
                }
                this.pokazujMontaze = value;
            }
        }

        /// <summary>
        /// Boolean flag stored under "ParOgolne_ZadaniaBrygadyNaKolejce" with default "1". A value
        /// saved to the store by other means is seen here only after this instance's 60-second
        /// window has expired.
        /// </summary>
        public bool ZadaniaBrygadyNaKolejce
        {
            get
            {
                // Same freshness test as the other cached getters, keyed by this setting's name.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_ZadaniaBrygadyNaKolejce") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_ZadaniaBrygadyNaKolejce"]).TotalSeconds < 60)
                    return this.zadaniaBrygadyNaKolejce;
                else
                {
                    PoleUstawienia pole;
                    if (!PoleUstawienia.WczytajWgNazwa(out pole, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_ZadaniaBrygadyNaKolejce"))
                    {
                        // Default "1", saved at once so the next load finds it.
                        pole = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_ZadaniaBrygadyNaKolejce", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "1", Użytkownik = null };
                        pole.Zapisz(Program.BazaProdukcji, true);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_ZadaniaBrygadyNaKolejce"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_ZadaniaBrygadyNaKolejce"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_ZadaniaBrygadyNaKolejce", DateTime.Now);
                    this.zadaniaBrygadyNaKolejce = pole.Wartosc.NaInt() == 1;
                    return pole.Wartosc.NaInt() == 1;
                }
            }
            // Writes through to the store, and the new value is visible to this instance at once
            // through the field.
            set
            {
                PoleUstawienia pole;
                if (!PoleUstawienia.WczytajWgNazwa(out pole, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_ZadaniaBrygadyNaKolejce"))
                {
                    pole = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_ZadaniaBrygadyNaKolejce", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = (value ? 1 : 0).ToString(), Użytkownik = null };
                    pole.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    pole.Wartosc = (value ? 1 : 0).ToString();
                    pole.Zapisz(Program.BazaProdukcji, true);
                }
                this.zadaniaBrygadyNaKolejce = value;
            }
        }

        /// <summary>
        /// Boolean flag stored under "ParOgolne_WymusPrzeladowanieHarmonogramu" with default "1",
        /// cached for 60 seconds like the other flags.
        /// </summary>
        public bool WymusPrzeladowanieHarmonogramu
        {
            get
            {
                // While fresh, the field is returned without a round trip to the store.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_WymusPrzeladowanieHarmonogramu") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_WymusPrzeladowanieHarmonogramu"]).TotalSeconds < 60)
                    return this.wymusPrzeladowanieHarmonogramu;
                else
                {
                    PoleUstawienia pole;
                    if (!PoleUstawienia.WczytajWgNazwa(out pole, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_WymusPrzeladowanieHarmonogramu"))
                    {
                        // An absent record is created with "1".
                        pole = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_WymusPrzeladowanieHarmonogramu", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "1", Użytkownik = null };
                        pole.Zapisz(Program.BazaProdukcji, true);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_WymusPrzeladowanieHarmonogramu"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_WymusPrzeladowanieHarmonogramu"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_WymusPrzeladowanieHarmonogramu", DateTime.Now);
                    // The field and the return value come from the same stored text, so they
                    // always agree.
                    this.wymusPrzeladowanieHarmonogramu = pole.Wartosc.NaInt() == 1;
                    return pole.Wartosc.NaInt() == 1;
                }
            }
            // Saves the new value first, then caches it.
            set
            {
                PoleUstawienia pole;
                if (!PoleUstawienia.WczytajWgNazwa(out pole, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_WymusPrzeladowanieHarmonogramu"))
                {
                    pole = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_WymusPrzeladowanieHarmonogramu", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = (value ? 1 : 0).ToString(), Użytkownik = null };
                    pole.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    pole.Wartosc = (value ? 1 : 0).ToString();
                    pole.Zapisz(Program.BazaProdukcji, true);
                }
                this.wymusPrzeladowanieHarmonogramu = value;
            }
        }

        /// <summary>
        /// Boolean flag stored under "ParOgolne_WystawiajWZbezZK" with default "1", using the same
        /// caching and write-through as the other flags.
        /// </summary>
        public bool WystawiajWZbezZK
        {
            get
            {
                // The cached value is used while this name's timestamp is under 60 seconds old.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_WystawiajWZbezZK") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_WystawiajWZbezZK"]).TotalSeconds < 60)
                    return this.wystawiajWZbezZK;
                else
                {
                    PoleUstawienia pole;
                    if (!PoleUstawienia.WczytajWgNazwa(out pole, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_WystawiajWZbezZK"))
                    {
                        // Missing record: created with "1" and saved, so a first read returns
                        // true.
                        pole = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_WystawiajWZbezZK", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "1", Użytkownik = null };
                        pole.Zapisz(Program.BazaProdukcji, true);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_WystawiajWZbezZK"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_WystawiajWZbezZK"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_WystawiajWZbezZK", DateTime.Now);
                    this.wystawiajWZbezZK = pole.Wartosc.NaInt() == 1;
                    return pole.Wartosc.NaInt() == 1;
                }
            }
            // Writes "1" or "0" and updates the field only after Zapisz returns.
            set
            {
                PoleUstawienia pole;
                if (!PoleUstawienia.WczytajWgNazwa(out pole, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_WystawiajWZbezZK"))
                {
                    pole = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_WystawiajWZbezZK", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = (value ? 1 : 0).ToString(), Użytkownik = null };
                    pole.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    pole.Wartosc = (value ? 1 : 0).ToString();
                    pole.Zapisz(Program.BazaProdukcji, true);
                }
                this.wystawiajWZbezZK = value;
            }
        }

        /// <summary>
        /// Enum setting stored under "ParOgolne_PowiadomieniaAnulowanychZP" as the integer value of
        /// PowiadomieniaAnulowanychZadan. A missing record is created with "3".
        /// </summary>
        public PowiadomieniaAnulowanychZadan PowiadomieniaAnulowanychZP
        {
            get
            {
                // Same 60-second cache rule as the boolean settings.
                if( Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_PowiadomieniaAnulowanychZP") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_PowiadomieniaAnulowanychZP"]).TotalSeconds < 60)
                    return this.powiadomieniaAnulowanychZP;
                else
                {
                    PoleUstawienia pole;
                    if (!PoleUstawienia.WczytajWgNazwa(out pole, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_PowiadomieniaAnulowanychZP"))
                    {
                        // Default text "3", which is parsed and cast to the enum below.
                        pole = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_PowiadomieniaAnulowanychZP", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "3", Użytkownik = null };
                        pole.Zapisz(Program.BazaProdukcji, true);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_PowiadomieniaAnulowanychZP"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_PowiadomieniaAnulowanychZP"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_PowiadomieniaAnulowanychZP", DateTime.Now);
                    // The parsed integer is cast straight to the enum. C# allows an integer with
                    // no named member, so an unexpected stored number comes back as an unnamed
                    // enum value rather than an error.
                    this.powiadomieniaAnulowanychZP = (PowiadomieniaAnulowanychZadan)pole.Wartosc.NaInt();
                    return (PowiadomieniaAnulowanychZadan)pole.Wartosc.NaInt();
                }
            }
            // Stores the enum's underlying integer as text; for example, a member with value 2 is
            // saved as "2".
            set
            {
                PoleUstawienia pole;
                if (!PoleUstawienia.WczytajWgNazwa(out pole, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_PowiadomieniaAnulowanychZP"))
                {
                    // An absent record is created directly with the new enum value instead of the
                    // default "3".
                    pole = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_PowiadomieniaAnulowanychZP", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = ((int)value).ToString(), Użytkownik = null };
                    pole.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    pole.Wartosc = ((int)value).ToString();
                    pole.Zapisz(Program.BazaProdukcji, true);
                }
                // The field is set after the save, so a failed save leaves the cached enum
                // unchanged.
                this.powiadomieniaAnulowanychZP = value;
            }
        }

        /// <summary>
        /// Integer setting stored under "ParOgolne_SkalaPrzydzialow" with default "0". The parsed
        /// number is returned as it is, with no range check.
        /// </summary>
        public int SkalaPrzydzialow
        {
            get
            {
                // Same freshness rule, keyed by this setting's name.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_SkalaPrzydzialow") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_SkalaPrzydzialow"]).TotalSeconds < 60)
                    return this.skalaPrzydzialow;
                else
                {
                    PoleUstawienia pole;
                    if (!PoleUstawienia.WczytajWgNazwa(out pole, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_SkalaPrzydzialow"))
                    {
                        // Default "0", saved at once so the next load finds it.
                        pole = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_SkalaPrzydzialow", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                        pole.Zapisz(Program.BazaProdukcji, true);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParOgolne_SkalaPrzydzialow"))
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParOgolne_SkalaPrzydzialow"] = DateTime.Now;
                    else
                        Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParOgolne_SkalaPrzydzialow", DateTime.Now);
                    // The field and the result are whatever NaInt yields for the stored text.
                    this.skalaPrzydzialow = pole.Wartosc.NaInt();
                    return pole.Wartosc.NaInt();
                }
            }
            // Saves the integer as text, which the getter reads back through NaInt.
            set
            {
                PoleUstawienia pole;
                if (!PoleUstawienia.WczytajWgNazwa(out pole, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParOgolne_SkalaPrzydzialow"))
                {
                    pole = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParOgolne_SkalaPrzydzialow", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = value.ToString(), Użytkownik = null };
                    pole.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // Existing record: only Wartosc changes before the save.
                    pole.Wartosc = value.ToString();
                    pole.Zapisz(Program.BazaProdukcji, true);
                }
                // The field is assigned last, after the save.
                this.skalaPrzydzialow = value;
            }
        }
    }
}

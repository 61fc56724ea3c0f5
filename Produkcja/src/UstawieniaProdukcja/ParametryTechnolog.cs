/*
 * Keeps the technologist's production options as named text rows in the production database and
 * exposes them as typed properties, with a routine that synchronises batches with the ERP under a
 * database lock. Each getter checks the licence if it has a gate, then tests a 60-second timestamp
 * kept in Ustawienia.Handler.OstatniaSynchronizacjaParametrow. If that timestamp is stale, it
 * loads the row by name and creates and saves a default row when none exists, then refreshes the
 * timestamp and a private field. Each setter loads or creates the same row, writes the new text,
 * saves it and updates the private field, but leaves the timestamp alone. SynchronizacjaSerii
 * reads its switches and feature ids through the shared Ustawienia.Handler.ParametryTechnolog
 * instance and limits unforced runs to one a minute. It shows an optional DevExpress wait form and
 * releases the lock in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using adWspolne;
using adLicencja;
using adBazaProdukcja.Encje;
using DevExpress.XtraSplashScreen;

namespace Produkcja.UstawieniaProdukcja
{
    /// <summary>
    /// Holds the technologist's production settings. Each property is stored as a text row in the
    /// production database under the key "ParTechnolog_" plus its name. Reads are served from a
    /// private field for up to 60 seconds per key. The timestamp for each key lives in the shared
    /// Ustawienia.Handler.OstatniaSynchronizacjaParametrow dictionary.
    /// </summary>
    public class ParametryTechnolog
    {
        /// <summary>
        /// These fields are only a cache. They are valid only while the matching key's timestamp is
        /// under 60 seconds old, and the database row is the source of record.
        /// </summary>
        private bool wariantyNaNormachProducji;
        /// <summary>
        /// Backs OpcjaPowrotuDoProdukcjiZReki, whose row key is
        /// ParTechnolog_OpcjaPowrotuDoProdukcjiZReki. The key, not the field name, is what ties
        /// this cache to its database row.
        /// </summary>
        private bool opcjaPowrotuDoProdukcjiZRek;
        private bool opcjaDeaktywacjiNormyProdukcji;
        /// <summary>
        /// Holds the enum as last loaded or set. A new instance starts with the enum's zero value,
        /// and the getter returns this field only while the key's shared timestamp is fresh.
        /// </summary>
        private ProdukcjaWedlugNorm produkcjaWedlugNorm;
        private bool opcjaKorygowaniaNormyProdukcji;
        private bool produkcjaPaletowa;
        private bool produkcjaPaletowaAdv;
        /// <summary>
        /// Backs CechaPaletowaId, which is read and written under the key
        /// ParTechnolog_CechaPaletowa.
        /// </summary>
        private int cechaPaletowa;
        /// <summary>
        /// The cache for OkresowoscZPc, filled on a reload or by the setter.
        /// </summary>
        private OkresowoscZPc okresowoscZPc;
        private ZPcStanowisk zpcStanowisk;
        /// <summary>
        /// Starts at 0 in a new instance, not at the row default of 3. The getter hands out this
        /// field only while the shared timestamp for ParTechnolog_PrecyzjaSkladnikow is under 60
        /// seconds old.
        /// </summary>
        private int precyzjaSkladnikow;
        private bool rezerwacjaPalet;
        private bool sledzenieSerii;
        private bool opcjaUsunieciaNormyProdukcji;
        /// <summary>
        /// Backs CechaPaletowaRozszczelnionaId under the key
        /// ParTechnolog_CechaPaletowaRozszczelniona.
        /// </summary>
        private int cechaPaletowaRozszczelniona;
        private bool szablonyNorm;
        private bool kartyPomiarowe;
        /// <summary>
        /// Both label fields start null in a new instance and are filled by the first reload or
        /// assignment of their property.
        /// </summary>
        private string napisZdaloTest;
        private string napisNiezdaloTestu;

        /// <summary>
        /// The licence is checked before the cache. A DEMO licence, or any licence without the
        /// Technolog module, always yields false and never touches the cache or the database.
        /// </summary>
        public bool WariantyNaNormachProducji
        {
            // The getter picks one of three results in order: false from the licence gate, the
            // cached field, or a fresh value from the database row.
            get
            {
                // DEMO is tested on its own first, so a DEMO installation returns false even when
                // its Technolog entry in Licencje is true.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.DEMO) return false;
                // Only the Bezterminowa and Terminowa kinds, together with a true Technolog entry,
                // reach the cache. For example, a Terminowa licence whose Technolog entry is false
                // falls to the else branch and returns false.
                if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Bezterminowa || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Terminowa) && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.Technolog])
                {
                    // temp ends up holding either the loaded row or a newly created default one.
                    // On a reload it is the only source of the returned value.
                    PoleUstawienia temp;
                    // The check is strictly under 60 seconds. For a load at 10:00:00, a read at
                    // 10:00:59 returns the field and a read at 10:01:00 goes back to the database.
                    // Changes written by another workstation can therefore stay unseen for up to a
                    // minute.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_WariantyNaNormachProducji") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_WariantyNaNormachProducji"]).TotalSeconds < 60) return wariantyNaNormachProducji;
                    // Reading has a side effect. When the row is missing, it is created with "0"
                    // (off) and saved, so the getter may write to the database.
                    if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_WariantyNaNormachProducji"))
                    {
                        // The new row has Id 0, no parent field, an empty PodPola list and no
                        // user. It stands alone as a plain ZwyklePole setting, found again only by
                        // its Nazwa.
                        temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_WariantyNaNormachProducji", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                        // Because the row is saved at once, the next reload from this or any other
                        // workstation finds it by name instead of building a new default.
                        temp.Zapisz(Program.BazaProdukcji, true);
                    }
                    // The timestamp is refreshed only here, after a database read. The setter does
                    // not touch it, so the cache window always counts from the last load.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_WariantyNaNormachProducji")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_WariantyNaNormachProducji"] = DateTime.Now; else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParTechnolog_WariantyNaNormachProducji", DateTime.Now);
                    // Only the stored text "1" counts as on. Every other value, including "0",
                    // reads as false.
                    wariantyNaNormachProducji = temp.Wartosc.NaInt() == 1;
                    // The result is computed again from temp rather than taken from the field.
                    // Both come from the same text, so they agree.
                    return temp.Wartosc.NaInt() == 1;
                }
                else
                    return false;
            }
            // The setter is not gated by the licence and always writes. With a DEMO or unlicensed
            // installation the getter still returns false, whatever is stored.
            set
            {
                // Every assignment begins with a database load, so it costs a read and a write
                // even when the value has not changed.
                PoleUstawienia temp;
                // Looking the row up by name before writing keeps one row per key. An existing row
                // is updated in place rather than duplicated.
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_WariantyNaNormachProducji"))
                {
                    // When no row exists, it is created directly with the new value instead of the
                    // default "0".
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_WariantyNaNormachProducji", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = (value ? 1 : 0).ToString(), Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // true is stored as "1" and false as "0", the only two texts this setter
                    // produces. The getter maps "1" back to true.
                    temp.Wartosc = (value ? 1 : 0).ToString();
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                // The field is updated after the save. If the timestamp is still inside its
                // 60-second window, later reads return this value without reloading.
                wariantyNaNormachProducji = value;
            }
        }

        /// <summary>
        /// Same pattern as WariantyNaNormachProducji. The value is licence-gated, cached for 60
        /// seconds per key, and a missing row is created as "0".
        /// </summary>
        public bool OpcjaPowrotuDoProdukcjiZReki
        {
            // As in WariantyNaNormachProducji, a DEMO or unlicensed installation gets false here
            // without any cache lookup or database access.
            get
            {
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.DEMO) return false;
                if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Bezterminowa || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Terminowa) && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.Technolog])
                {
                    PoleUstawienia temp;
                    // On a cache hit the value comes from opcjaPowrotuDoProdukcjiZRek, the field
                    // that this property's reload and setter both write.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_OpcjaPowrotuDoProdukcjiZReki") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_OpcjaPowrotuDoProdukcjiZReki"]).TotalSeconds < 60) return opcjaPowrotuDoProdukcjiZRek;
                    if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_OpcjaPowrotuDoProdukcjiZReki"))
                    {
                        temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_OpcjaPowrotuDoProdukcjiZReki", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                        temp.Zapisz(Program.BazaProdukcji, true);
                    }
                    // The key literal here must be identical to the one in the cache test and in
                    // the load. If they differed, the timestamp would be refreshed under a key the
                    // cache test never checks, and every read would go to the database.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_OpcjaPowrotuDoProdukcjiZReki")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_OpcjaPowrotuDoProdukcjiZReki"] = DateTime.Now; else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParTechnolog_OpcjaPowrotuDoProdukcjiZReki", DateTime.Now);
                    opcjaPowrotuDoProdukcjiZRek = temp.Wartosc.NaInt() == 1;
                    return temp.Wartosc.NaInt() == 1;
                }
                else
                    return false;
            }
            // The setter writes with any licence. A value set on an unlicensed installation stays
            // in the row and is returned once the Technolog licence is present and the row is
            // reloaded.
            set
            {
                PoleUstawienia temp;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_OpcjaPowrotuDoProdukcjiZReki"))
                {
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_OpcjaPowrotuDoProdukcjiZReki", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = (value ? 1 : 0).ToString(), Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    temp.Wartosc = (value ? 1 : 0).ToString();
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                // Reads see this field only through the cache path. A read after the 60-second
                // window reloads the row, which by then holds the same value.
                opcjaPowrotuDoProdukcjiZRek = value;
            }
        }
        /// <summary>
        /// Same pattern as WariantyNaNormachProducji. The value is licence-gated, cached for 60
        /// seconds per key, and a missing row is created as "0".
        /// </summary>
        public bool OpcjaDeaktywacjiNormyProdukcji
        {
            get
            {
                // The licence test runs before the cache test, so a licence change takes effect on
                // the very next read, even inside a 60-second window.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.DEMO) return false;
                if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Bezterminowa || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Terminowa) && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.Technolog])
                {
                    PoleUstawienia temp;
                    // For example, a read 30 seconds after the last reload returns the field with
                    // no database call, while a read 61 seconds after it loads the row again.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_OpcjaDeaktywacjiNormyProdukcji") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_OpcjaDeaktywacjiNormyProdukcji"]).TotalSeconds < 60) return opcjaDeaktywacjiNormyProdukcji;
                    if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_OpcjaDeaktywacjiNormyProdukcji"))
                    {
                        temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_OpcjaDeaktywacjiNormyProdukcji", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                        temp.Zapisz(Program.BazaProdukcji, true);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_OpcjaDeaktywacjiNormyProdukcji")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_OpcjaDeaktywacjiNormyProdukcji"] = DateTime.Now; else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParTechnolog_OpcjaDeaktywacjiNormyProdukcji", DateTime.Now);
                    // The field and the return value come from the same row text, so the cache
                    // matches the database as it was at the moment of this reload.
                    opcjaDeaktywacjiNormyProdukcji = temp.Wartosc.NaInt() == 1;
                    return temp.Wartosc.NaInt() == 1;
                }
                else
                    return false;
            }
            // Writes go to the same key the getter reads,
            // ParTechnolog_OpcjaDeaktywacjiNormyProdukcji, so a set followed by a reload sees the
            // new value.
            set
            {
                PoleUstawienia temp;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_OpcjaDeaktywacjiNormyProdukcji"))
                {
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_OpcjaDeaktywacjiNormyProdukcji", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = (value ? 1 : 0).ToString(), Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    temp.Wartosc = (value ? 1 : 0).ToString();
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                opcjaDeaktywacjiNormyProdukcji = value;
            }
        }
        /// <summary>
        /// Stored as the enum's integer value. Without a Technolog licence, or with DEMO, it reads
        /// as Dowolnie.
        /// </summary>
        public ProdukcjaWedlugNorm ProdukcjaWedlugNorm
        {
            // Without a licence the getter returns a fixed member instead of reading the row. The
            // stored choice therefore matters only on licensed installations.
            get
            {
                // The property shares its name with its enum type, so ProdukcjaWedlugNorm.Dowolnie
                // here resolves to the enum member, by the C# rule for a member named like its
                // type.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.DEMO) return ProdukcjaWedlugNorm.Dowolnie;
                if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Bezterminowa || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Terminowa) && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.Technolog])
                {
                    PoleUstawienia temp;
                    // On a cache hit the enum is returned straight from the field, with no text
                    // conversion.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_ProdukcjaWedlugNorm") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_ProdukcjaWedlugNorm"]).TotalSeconds < 60) return produkcjaWedlugNorm;
                    if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_ProdukcjaWedlugNorm"))
                    {
                        // A missing row is created as "0", which the getter then casts to
                        // ProdukcjaWedlugNorm.
                        temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_ProdukcjaWedlugNorm", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                        temp.Zapisz(Program.BazaProdukcji, true);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_ProdukcjaWedlugNorm")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_ProdukcjaWedlugNorm"] = DateTime.Now; else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParTechnolog_ProdukcjaWedlugNorm", DateTime.Now);
                    // The cast accepts any stored integer. A number with no matching enum member
                    // is passed through unchanged.
                    produkcjaWedlugNorm = (ProdukcjaWedlugNorm)temp.Wartosc.NaInt();
                    // A licensed installation with a missing row therefore gets
                    // (ProdukcjaWedlugNorm)0. That value equals the Dowolnie returned without a
                    // licence only if Dowolnie is numbered 0.
                    return (ProdukcjaWedlugNorm)temp.Wartosc.NaInt();
                }
                else
                    return ProdukcjaWedlugNorm.Dowolnie;
            }
            // The setter accepts any enum value, including a cast number with no named member, and
            // stores its integer unchanged.
            set
            {
                PoleUstawienia temp;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_ProdukcjaWedlugNorm"))
                {
                    // The enum is written as its integer text, so the row can be read back by the
                    // cast in the getter.
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_ProdukcjaWedlugNorm", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = ((int)value).ToString(), Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    // The row holds the numeric value, so renumbering the enum members would
                    // change the meaning of rows already saved.
                    temp.Wartosc = ((int)value).ToString();
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                produkcjaWedlugNorm = value;
            }
        }
        /// <summary>
        /// Same pattern as WariantyNaNormachProducji. The value is licence-gated, cached for 60
        /// seconds per key, and a missing row is created as "0".
        /// </summary>
        public bool OpcjaKorygowaniaNormyProdukcji
        {
            // Uses the same gate as the other norm options. Only the key and the backing field
            // differ.
            get
            {
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.DEMO) return false;
                if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Bezterminowa || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Terminowa) && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.Technolog])
                {
                    PoleUstawienia temp;
                    // The cache test and the timestamp refresh both use
                    // ParTechnolog_OpcjaKorygowaniaNormyProdukcji, which keeps this option's
                    // 60-second window separate from every other setting.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_OpcjaKorygowaniaNormyProdukcji") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_OpcjaKorygowaniaNormyProdukcji"]).TotalSeconds < 60) return opcjaKorygowaniaNormyProdukcji;
                    if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_OpcjaKorygowaniaNormyProdukcji"))
                    {
                        temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_OpcjaKorygowaniaNormyProdukcji", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                        temp.Zapisz(Program.BazaProdukcji, true);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_OpcjaKorygowaniaNormyProdukcji")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_OpcjaKorygowaniaNormyProdukcji"] = DateTime.Now; else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParTechnolog_OpcjaKorygowaniaNormyProdukcji", DateTime.Now);
                    // The field is refreshed together with the timestamp, so a cache hit within
                    // the next 60 seconds returns exactly this value.
                    opcjaKorygowaniaNormyProdukcji = temp.Wartosc.NaInt() == 1;
                    return temp.Wartosc.NaInt() == 1;
                }
                else
                    return false;
            }
            // As with the other setters, no licence check applies here and the timestamp keeps its
            // old value.
            set
            {
                PoleUstawienia temp;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_OpcjaKorygowaniaNormyProdukcji"))
                {
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_OpcjaKorygowaniaNormyProdukcji", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = (value ? 1 : 0).ToString(), Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    temp.Wartosc = (value ? 1 : 0).ToString();
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                opcjaKorygowaniaNormyProdukcji = value;
            }
        }
        /// <summary>
        /// Unlike the norm options, this setting has no licence check. It is cached for 60 seconds,
        /// and a missing row is created as "0".
        /// </summary>
        public bool ProdukcjaPaletowa
        {
            // With no licence gate, this getter goes straight to the cache test, so it may read
            // and create its row on any installation, DEMO included.
            get
            {
                PoleUstawienia temp;
                // ParTechnolog_ProdukcjaPaletowa is a prefix of ParTechnolog_ProdukcjaPaletowaAdv.
                // The timestamp dictionary matches whole keys, though, so the two settings keep
                // separate 60-second windows.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_ProdukcjaPaletowa") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_ProdukcjaPaletowa"]).TotalSeconds < 60) return produkcjaPaletowa;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_ProdukcjaPaletowa"))
                {
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_ProdukcjaPaletowa", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_ProdukcjaPaletowa")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_ProdukcjaPaletowa"] = DateTime.Now; else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParTechnolog_ProdukcjaPaletowa", DateTime.Now);
                produkcjaPaletowa = temp.Wartosc.NaInt() == 1;
                return temp.Wartosc.NaInt() == 1;
            }
            // Setting this flag does not change ProdukcjaPaletowaAdv or any other pallet setting.
            set
            {
                PoleUstawienia temp;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_ProdukcjaPaletowa"))
                {
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_ProdukcjaPaletowa", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = (value ? 1 : 0).ToString(), Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    temp.Wartosc = (value ? 1 : 0).ToString();
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                produkcjaPaletowa = value;
            }
        }
        /// <summary>
        /// Same unlicensed, cached pattern as ProdukcjaPaletowa. The row is stored under its own
        /// key, "ParTechnolog_ProdukcjaPaletowaAdv".
        /// </summary>
        public bool ProdukcjaPaletowaAdv
        {
            // Reads and writes only its own key and never consults ProdukcjaPaletowa, so the two
            // flags can be set independently.
            get
            {
                PoleUstawienia temp;
                // A DEMO installation can reach this cache test, since nothing in this getter
                // checks the licence.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_ProdukcjaPaletowaAdv") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_ProdukcjaPaletowaAdv"]).TotalSeconds < 60) return produkcjaPaletowaAdv;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_ProdukcjaPaletowaAdv"))
                {
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_ProdukcjaPaletowaAdv", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_ProdukcjaPaletowaAdv")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_ProdukcjaPaletowaAdv"] = DateTime.Now; else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParTechnolog_ProdukcjaPaletowaAdv", DateTime.Now);
                produkcjaPaletowaAdv = temp.Wartosc.NaInt() == 1;
                return temp.Wartosc.NaInt() == 1;
            }
            set
            {
                PoleUstawienia temp;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_ProdukcjaPaletowaAdv"))
                {
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_ProdukcjaPaletowaAdv", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = (value ? 1 : 0).ToString(), Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    temp.Wartosc = (value ? 1 : 0).ToString();
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                produkcjaPaletowaAdv = value;
            }
        }
        /// <summary>
        /// The identifier is stored under the key "ParTechnolog_CechaPaletowa", without the "Id"
        /// suffix. A missing row defaults to 0. The value is passed to SynchronizujSerie as the
        /// pallet feature.
        /// </summary>
        public int CechaPaletowaId
        {
            // Returns the raw integer with no licence or range check. A missing row and a stored 0
            // both come back as 0.
            get
            {
                PoleUstawienia temp;
                // On a cache hit cechaPaletowa is returned as it stands. That may be the value the
                // setter last assigned, if the key's timestamp is still fresh.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_CechaPaletowa") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_CechaPaletowa"]).TotalSeconds < 60) return cechaPaletowa;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_CechaPaletowa"))
                {
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_CechaPaletowa", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_CechaPaletowa")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_CechaPaletowa"] = DateTime.Now; else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParTechnolog_CechaPaletowa", DateTime.Now);
                cechaPaletowa = temp.Wartosc.NaInt();
                return temp.Wartosc.NaInt();
            }
            // The id is written without checking that such a feature exists, and SynchronizujSerie
            // receives whatever was stored.
            set
            {
                PoleUstawienia temp;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_CechaPaletowa"))
                {
                    // The NaString extension on object turns the int into the
                    // stored text.
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_CechaPaletowa", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = value.NaString(), Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    temp.Wartosc = value.NaString();
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                cechaPaletowa = value;
            }
        }
        /// <summary>
        /// Stored as the enum's integer value. Without a Technolog licence, or with DEMO, it reads
        /// as Wylaczone.
        /// </summary>
        public OkresowoscZPc OkresowoscZPc
        {
            get
            {
                // A licensed installation with a missing row gets (OkresowoscZPc)0 instead.
                // Wylaczone and the row default are the same only if Wylaczone is numbered 0.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.DEMO) return OkresowoscZPc.Wylaczone;
                if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Bezterminowa || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Terminowa) && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.Technolog])
                {
                    PoleUstawienia temp;
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_OkresowoscZPc") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_OkresowoscZPc"]).TotalSeconds < 60) return okresowoscZPc;
                    if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_OkresowoscZPc"))
                    {
                        temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_OkresowoscZPc", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                        temp.Zapisz(Program.BazaProdukcji, true);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_OkresowoscZPc")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_OkresowoscZPc"] = DateTime.Now; else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParTechnolog_OkresowoscZPc", DateTime.Now);
                    // The cast accepts any stored integer. A missing row yields 0.
                    okresowoscZPc = (OkresowoscZPc)(temp.Wartosc.NaInt());
                    return (OkresowoscZPc)(temp.Wartosc.NaInt());
                }
                else
                    return OkresowoscZPc.Wylaczone;
            }
            // The setter stores the integer text without a licence check. An unlicensed
            // installation still reads Wylaczone afterwards.
            set
            {
                PoleUstawienia temp;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_OkresowoscZPc"))
                {
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_OkresowoscZPc", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = ((int)value).ToString(), Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    temp.Wartosc = ((int)value).ToString();
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                okresowoscZPc = value;
            }
        }
        /// <summary>
        /// Stored as the enum's integer value. Without a Technolog licence, or with DEMO, it reads
        /// as NieMoze.
        /// </summary>
        public ZPcStanowisk ZPcStanowisk
        {
            get
            {
                // Without the licence NieMoze is returned. With it and a missing row,
                // (ZPcStanowisk)0 is returned, and the two coincide only if NieMoze is numbered 0.
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.DEMO) return ZPcStanowisk.NieMoze;
                if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Bezterminowa || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Terminowa) && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.Technolog])
                {
                    PoleUstawienia temp;
                    // On a cache hit zpcStanowisk is returned. A stored number outside the enum's
                    // members stays that number, as it was cast on reload.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_ZPcStanowisk") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_ZPcStanowisk"]).TotalSeconds < 60) return zpcStanowisk;
                    if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_ZPcStanowisk"))
                    {
                        temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_ZPcStanowisk", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                        temp.Zapisz(Program.BazaProdukcji, true);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_ZPcStanowisk")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_ZPcStanowisk"] = DateTime.Now; else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParTechnolog_ZPcStanowisk", DateTime.Now);
                    // The cast accepts any stored integer. A missing row yields 0.
                    zpcStanowisk = (ZPcStanowisk)(temp.Wartosc.NaInt());
                    return (ZPcStanowisk)(temp.Wartosc.NaInt());
                }
                else
                    return ZPcStanowisk.NieMoze;
            }
            set
            {
                PoleUstawienia temp;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_ZPcStanowisk"))
                {
                    // The value is written as integer text, so the cast in the getter turns it
                    // back into the same member.
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_ZPcStanowisk", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = ((int)value).ToString(), Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    temp.Wartosc = ((int)value).ToString();
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                zpcStanowisk = value;
            }
        }
        /// <summary>
        /// Not licence-gated. A missing row is created with "3", so a fresh database reads 3 rather
        /// than 0.
        /// </summary>
        public int PrecyzjaSkladnikow
        {
            // For example, on an empty database the first read creates the row with "3" and
            // returns 3. After PrecyzjaSkladnikow = 2 the row holds "2", and later reads return 2.
            get
            {
                PoleUstawienia temp;
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_PrecyzjaSkladnikow") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_PrecyzjaSkladnikow"]).TotalSeconds < 60) return precyzjaSkladnikow;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_PrecyzjaSkladnikow"))
                {
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_PrecyzjaSkladnikow", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "3", Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_PrecyzjaSkladnikow")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_PrecyzjaSkladnikow"] = DateTime.Now; else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParTechnolog_PrecyzjaSkladnikow", DateTime.Now);
                // This is not clamped or validated. Whatever integer is stored is returned as is.
                precyzjaSkladnikow = temp.Wartosc.NaInt();
                return temp.Wartosc.NaInt();
            }
            set
            {
                PoleUstawienia temp;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_PrecyzjaSkladnikow"))
                {
                    // Any integer is written, zero and negative values included, and the getter
                    // returns it unchanged.
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_PrecyzjaSkladnikow", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = value.NaString(), Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    temp.Wartosc = value.NaString();
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                precyzjaSkladnikow = value;
            }
        }
        /// <summary>
        /// Not licence-gated. The value is cached for 60 seconds, and a missing row is created as
        /// "0".
        /// </summary>
        public bool RezerwacjaPalet
        {
            // Reads come straight from the cache or the row, whatever the licence. A missing row
            // means the option is off.
            get
            {
                PoleUstawienia temp;
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_RezerwacjaPalet") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_RezerwacjaPalet"]).TotalSeconds < 60) return rezerwacjaPalet;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_RezerwacjaPalet"))
                {
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_RezerwacjaPalet", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_RezerwacjaPalet")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_RezerwacjaPalet"] = DateTime.Now; else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParTechnolog_RezerwacjaPalet", DateTime.Now);
                rezerwacjaPalet = temp.Wartosc.NaInt() == 1;
                return temp.Wartosc.NaInt() == 1;
            }
            // Assigning false on an empty database creates the row with "0", the same text the
            // getter would have created.
            set
            {
                PoleUstawienia temp;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_RezerwacjaPalet"))
                {
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_RezerwacjaPalet", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = (value ? 1 : 0).ToString(), Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    temp.Wartosc = (value ? 1 : 0).ToString();
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                rezerwacjaPalet = value;
            }
        }
        /// <summary>
        /// Not licence-gated. SynchronizacjaSerii reads this flag first and does nothing when it is
        /// false.
        /// </summary>
        public bool SledzenieSerii
        {
            // SynchronizacjaSerii calls this getter twice per run, once at entry and once as an
            // argument to SynchronizujSerie. The second call is normally served from the cache
            // filled or checked by the first.
            get
            {
                PoleUstawienia temp;
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_SledzenieSerii") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_SledzenieSerii"]).TotalSeconds < 60) return sledzenieSerii;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_SledzenieSerii"))
                {
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_SledzenieSerii", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_SledzenieSerii")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_SledzenieSerii"] = DateTime.Now; else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParTechnolog_SledzenieSerii", DateTime.Now);
                // Because of the 60-second window, turning tracking off can take up to a minute to
                // stop syncs on a workstation that has the value cached.
                sledzenieSerii = temp.Wartosc.NaInt() == 1;
                return temp.Wartosc.NaInt() == 1;
            }
            set
            {
                PoleUstawienia temp;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_SledzenieSerii"))
                {
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_SledzenieSerii", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = (value ? 1 : 0).ToString(), Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    temp.Wartosc = (value ? 1 : 0).ToString();
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                sledzenieSerii = value;
            }
        }
        /// <summary>
        /// This starts at construction time, not at a past value. The first unforced sync is
        /// therefore skipped until a minute after the object is created.
        /// </summary>
        private DateTime ostatniaSynchronizacja = DateTime.Now;
        /// <summary>
        /// Synchronises batches with the ERP under a database lock on the Parametr object with id
        /// 1. It returns the result of SynchronizujSerie. It returns null when batch tracking is
        /// off, when the minute has not passed and wymus is false, or when the lock could not be
        /// taken.
        /// </summary>
        public bool? SynchronizacjaSerii(Form okno, bool wymus, bool wymusNow = false)
        {
            // The tracking flag is read from Ustawienia.Handler.ParametryTechnolog, not from this
            // instance. The shared instance's cache and the shared timestamp decide whether the
            // sync runs.
            if (Ustawienia.Handler.ParametryTechnolog.SledzenieSerii)
            {
                // TotalMinutes >= 1 allows at most one unforced run per minute per instance. For
                // example, a call 59 seconds after the last run returns null, and one at 60
                // seconds runs. Passing wymus skips this interval but not the lock.
                if (wymus || ((DateTime.Now - ostatniaSynchronizacja).TotalMinutes >= 1))
                {
                    // blokada receives the lock object from ZalozBlokade. The release below goes
                    // through ZdejmijBlokade with the same object type, id and user rather than
                    // through this object.
                    Blokada blokada;
                    // This is filled by ZalozBlokade's out parameter and decides, together with
                    // the call's return value, whether this user now holds the lock.
                    bool zablokowane = false;
                    // Both the call's success and the zablokowane flag must be true. Otherwise
                    // nothing runs and ostatniaSynchronizacja is left unchanged.
                    if ((Blokada.ZalozBlokade(out zablokowane, out blokada, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Parametr, 1, Ustawienia.Handler.WybranyUżytkownik, 1)) && zablokowane)
                    {
                        // With okno null the sync runs silently, with no wait form and no problem
                        // message box.
                        if (okno != null)
                        {
                            // Failures while showing the wait form are swallowed so that they
                            // cannot stop the sync itself.
                            try
                            {
                                // DemoWaitForm is the DevExpress wait form type passed to ShowForm
                                // as the form to create.
                                Type type = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                                // ShowForm opens the wait form over okno, and
                                // SplashScreenManager.Default then refers to it for the
                                // description and caption calls that follow.
                                SplashScreenManager.ShowForm(okno, type, false, false);
                                // The description is set before the caption. With okno null, none
                                // of these calls run.
                                SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                                // The caption depends on the ERP type. For any other ERP kind, no
                                // caption is set.
                                if(Ustawienia.Handler.RodzajERP == RodzajERP.Navireo) SplashScreenManager.Default.SetWaitFormCaption("Synchronizacja serii");
                                // The two ERP checks are separate ifs rather than else-if, but a
                                // single RodzajERP value matches at most one of them.
                                if(Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) SplashScreenManager.Default.SetWaitFormCaption("Trwa synchronizacja serii");
                            }
                            catch
                            { }
                        }
                        // problemy is assigned through the out parameter of SynchronizujSerie. It
                        // is read after the finally block only on the path where that call
                        // returned normally.
                        string[] problemy;
                        // wynik carries the nullable result out of the try block so that it can be
                        // returned after cleanup.
                        bool? wynik;
                        // If SynchronizujSerie throws, the finally block still closes the wait
                        // form and releases the lock, and the exception leaves the method.
                        // ostatniaSynchronizacja then keeps its old value, so the failed run does
                        // not delay the next unforced call.
                        try
                        {
                        // wymusNow replaces the 15 and 60 arguments with 0 and 0. The feature ids
                        // and the tracking flag are read through the shared
                        // Ustawienia.Handler.ParametryTechnolog, not this instance.
                        wynik =  Program.BazaProdukcji.SynchronizujSerie(out problemy, Ustawienia.Handler.ParametryTechnolog.CechaPaletowaId, Ustawienia.Handler.ParametryTechnolog.CechaPaletowaRozszczelnionaId, wymusNow == false ? 15 : 0, wymusNow == false ? 60 : 0, Ustawienia.Handler.WybranyUżytkownik, Ustawienia.Handler.ParametryTechnolog.SledzenieSerii, Produkcja.IndywidualneRozwiazania.Rozwiazania.Po_UtworzNaPodstawiePozycjiDokumentu);
                        // This is stamped after the call returns, so the one-minute interval
                        // counts from the end of the sync.
                        ostatniaSynchronizacja = DateTime.Now;
                        }
                        finally
                        {
                        // This closes only what this call could have opened, since with okno null
                        // no wait form was shown here.
                        if (okno != null)
                        {
                            // The form is closed only if it is still visible. Errors are ignored
                            // for the same reason as when it is shown.
                            try
                            {
                                // SplashScreenManager.Default is tested for null first, because
                                // the show step may have failed silently and left no form behind.
                                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)  SplashScreenManager.CloseForm();
                            }
                            catch
                            { }
                        }
                        // The lock is released before the message box is shown, so other users are
                        // not blocked while the warning waits for OK.
                        Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Parametr, 1, Ustawienia.Handler.WybranyUżytkownik);
                        }
                        // Problems are shown only when there is a window to own the message. They
                        // are listed one per line.
                        if (okno != null && problemy.Count() > 0)
                        {
                            // For example, problemy holding two entries gives the header line
                            // followed by each entry on its own line, in a warning box with a
                            // single OK button.
                            MessageBox.Show("Wykryto następujące problemy: " + Environment.NewLine + String.Join(Environment.NewLine, problemy), "Problemy synchronizacji", MessageBoxButtons.OK,MessageBoxIcon.Warning);
                        }
                        // When the sync runs, the result produced by SynchronizujSerie is returned
                        // unchanged, after the lock is released and any warning is dismissed.
                        return wynik;
                    }
                }
            }
            // This is reached when tracking is off, when the interval has not passed and wymus is
            // false, or when the lock was not obtained. No lock is held on this path.
            return null;
        }

        /// <summary>
        /// Same pattern as WariantyNaNormachProducji. The value is licence-gated, cached for 60
        /// seconds per key, and a missing row is created as "0".
        /// </summary>
        public bool OpcjaUsunieciaNormyProdukcji
        {
            // Shares the licence rule of the other norm options. DEMO returns false before
            // anything else, and only Bezterminowa or Terminowa with Technolog reach the row.
            get
            {
                if (Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.DEMO) return false;
                if ((Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Bezterminowa || Ustawienia.Handler.LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Terminowa) && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.Technolog])
                {
                    PoleUstawienia temp;
                    // The cache test reads the timestamp under
                    // ParTechnolog_OpcjaUsunieciaNormyProdukcji, the same literal used by the
                    // refresh below and by the setter's load.
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_OpcjaUsunieciaNormyProdukcji") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_OpcjaUsunieciaNormyProdukcji"]).TotalSeconds < 60) return opcjaUsunieciaNormyProdukcji;
                    if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_OpcjaUsunieciaNormyProdukcji"))
                    {
                        temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_OpcjaUsunieciaNormyProdukcji", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                        temp.Zapisz(Program.BazaProdukcji, true);
                    }
                    if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_OpcjaUsunieciaNormyProdukcji")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_OpcjaUsunieciaNormyProdukcji"] = DateTime.Now; else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParTechnolog_OpcjaUsunieciaNormyProdukcji", DateTime.Now);
                    // The cache field is set from the same row text that is returned, so a cache
                    // hit within the next 60 seconds gives the same answer.
                    opcjaUsunieciaNormyProdukcji = temp.Wartosc.NaInt() == 1;
                    return temp.Wartosc.NaInt() == 1;
                }
                else
                    return false;
            }
            // Setting true here on an unlicensed installation stores "1", but reads keep returning
            // false until the licence allows them.
            set
            {
                PoleUstawienia temp;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_OpcjaUsunieciaNormyProdukcji"))
                {
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_OpcjaUsunieciaNormyProdukcji", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = (value ? 1 : 0).ToString(), Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    temp.Wartosc = (value ? 1 : 0).ToString();
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                opcjaUsunieciaNormyProdukcji = value;
            }
        }
        /// <summary>
        /// Stored under the key "ParTechnolog_CechaPaletowaRozszczelniona". A missing row defaults
        /// to 0. The value is passed to SynchronizujSerie alongside CechaPaletowaId.
        /// </summary>
        public int CechaPaletowaRozszczelnionaId
        {
            // Follows the same unlicensed, cached pattern as CechaPaletowaId but uses its own key,
            // so the two ids are independent values.
            get
            {
                PoleUstawienia temp;
                // This key's 60-second window is separate from the one for
                // ParTechnolog_CechaPaletowa, so the two ids can be reloaded at different moments.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_CechaPaletowaRozszczelniona") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_CechaPaletowaRozszczelniona"]).TotalSeconds < 60) return cechaPaletowaRozszczelniona;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_CechaPaletowaRozszczelniona"))
                {
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_CechaPaletowaRozszczelniona", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_CechaPaletowaRozszczelniona")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_CechaPaletowaRozszczelniona"] = DateTime.Now; else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParTechnolog_CechaPaletowaRozszczelniona", DateTime.Now);
                // No conversion beyond NaInt is applied: the raw id is cached and returned.
                cechaPaletowaRozszczelniona = temp.Wartosc.NaInt();
                return temp.Wartosc.NaInt();
            }
            // The id is stored without checking that a matching feature exists, and it is passed
            // as stored to SynchronizujSerie.
            set
            {
                PoleUstawienia temp;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_CechaPaletowaRozszczelniona"))
                {
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_CechaPaletowaRozszczelniona", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = value.NaString(), Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    temp.Wartosc = value.NaString();
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                cechaPaletowaRozszczelniona = value;
            }
        }

        /// <summary>
        /// Not licence-gated. The value is cached for 60 seconds, and a missing row is created as
        /// "0".
        /// </summary>
        public bool SzablonyNorm
        {
            // Has no licence gate. The first read on any installation may create the row.
            get
            {
                PoleUstawienia temp;
                // On a cache hit szablonyNorm is returned as last loaded or assigned.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_SzablonyNorm") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_SzablonyNorm"]).TotalSeconds < 60) return szablonyNorm;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_SzablonyNorm"))
                {
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_SzablonyNorm", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_SzablonyNorm")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_SzablonyNorm"] = DateTime.Now; else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParTechnolog_SzablonyNorm", DateTime.Now);
                szablonyNorm = temp.Wartosc.NaInt() == 1;
                return temp.Wartosc.NaInt() == 1;
            }
            // Writes go to ParTechnolog_SzablonyNorm, the key the getter reads, so a later reload
            // returns this value.
            set
            {
                PoleUstawienia temp;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_SzablonyNorm"))
                {
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_SzablonyNorm", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = (value ? 1 : 0).ToString(), Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    temp.Wartosc = (value ? 1 : 0).ToString();
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                szablonyNorm = value;
            }
        }

        /// <summary>
        /// Not licence-gated. The value is cached for 60 seconds, and a missing row is created as
        /// "0".
        /// </summary>
        public bool KartyPomiarowe
        {
            // Has no licence gate. Like the other flags, it reads as on only when the stored text
            // reads as 1.
            get
            {
                PoleUstawienia temp;
                // On a cache hit kartyPomiarowe is returned without any database call.
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_KartyPomiarowe") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_KartyPomiarowe"]).TotalSeconds < 60) return kartyPomiarowe;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_KartyPomiarowe"))
                {
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_KartyPomiarowe", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "0", Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_KartyPomiarowe")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_KartyPomiarowe"] = DateTime.Now; else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParTechnolog_KartyPomiarowe", DateTime.Now);
                kartyPomiarowe = temp.Wartosc.NaInt() == 1;
                return temp.Wartosc.NaInt() == 1;
            }
            // Assigning a value writes it at once. The timestamp is left alone, so the cache
            // window still counts from the last reload.
            set
            {
                PoleUstawienia temp;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_KartyPomiarowe"))
                {
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_KartyPomiarowe", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = (value ? 1 : 0).ToString(), Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    temp.Wartosc = (value ? 1 : 0).ToString();
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                kartyPomiarowe = value;
            }
        }
        /// <summary>
        /// The label text for a passed test. A missing row is created with "Zdało test" as its
        /// default.
        /// </summary>
        public string NapisZdaloTest
        {
            // Unlike the other settings, this one holds free text, which is cached and returned as
            // a string.
            get
            {
                PoleUstawienia temp;
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_NapisZdaloTest") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_NapisZdaloTest"]).TotalSeconds < 60) return napisZdaloTest;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_NapisZdaloTest"))
                {
                    // The default text is written to the database the first time the label is
                    // read. Changing this literal later has no effect where the row already
                    // exists.
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_NapisZdaloTest", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "Zdało test", Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_NapisZdaloTest")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_NapisZdaloTest"] = DateTime.Now; else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParTechnolog_NapisZdaloTest", DateTime.Now);
                // The stored text is returned through NaString rather than directly.
                napisZdaloTest = temp.Wartosc.NaString();
                return temp.Wartosc.NaString();
            }
            // No length or emptiness check is made before the text is stored.
            set
            {
                PoleUstawienia temp;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_NapisZdaloTest"))
                {
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_NapisZdaloTest", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = value.NaString(), Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    temp.Wartosc = value.NaString();
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                // The cache keeps the value exactly as passed in. The database holds
                // value.NaString(), so the two are equal only as far as NaString leaves the value
                // unchanged.
                napisZdaloTest = value;
            }
        }
        /// <summary>
        /// The label text for a failed test. A missing row is created with "Nie zdało testu" as its
        /// default.
        /// </summary>
        public string NapisNiezdaloTestu
        {
            // Follows the same free-text pattern as NapisZdaloTest, under its own key
            // ParTechnolog_NapisNiezdaloTestu.
            get
            {
                PoleUstawienia temp;
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_NapisNiezdaloTestu") && (DateTime.Now - Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_NapisNiezdaloTestu"]).TotalSeconds < 60) return napisNiezdaloTestu;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_NapisNiezdaloTestu"))
                {
                    // As with the passed-test label, this default is saved on the first read.
                    // Databases that already have the row keep their own text.
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_NapisNiezdaloTestu", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = "Nie zdało testu", Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                if (Ustawienia.Handler.OstatniaSynchronizacjaParametrow.ContainsKey("ParTechnolog_NapisNiezdaloTestu")) Ustawienia.Handler.OstatniaSynchronizacjaParametrow["ParTechnolog_NapisNiezdaloTestu"] = DateTime.Now; else Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Add("ParTechnolog_NapisNiezdaloTestu", DateTime.Now);
                // The field and the return value are both produced by NaString from the same row
                // text.
                napisNiezdaloTestu = temp.Wartosc.NaString();
                return temp.Wartosc.NaString();
            }
            // No licence check is made and no text validation is done. The given value goes into
            // the row through NaString.
            set
            {
                PoleUstawienia temp;
                if (!PoleUstawienia.WczytajWgNazwa(out temp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "ParTechnolog_NapisNiezdaloTestu"))
                {
                    temp = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null) { Id = 0, NadPoleUstawienia = null, Nazwa = "ParTechnolog_NapisNiezdaloTestu", PodPola = new List<PoleUstawienia>(), Rodzaj = RodzajPolaUstawien.ZwyklePole, Wartosc = value.NaString(), Użytkownik = null };
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                else
                {
                    temp.Wartosc = value.NaString();
                    temp.Zapisz(Program.BazaProdukcji, true);
                }
                // The cache keeps the value exactly as passed in. The database holds
                // value.NaString(), so the two are equal only as far as NaString leaves the value
                // unchanged.
                napisNiezdaloTestu = value;
            }
        }
    }

}

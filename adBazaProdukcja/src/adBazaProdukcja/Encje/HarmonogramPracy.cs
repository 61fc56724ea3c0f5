/*
 * Models one version of a weekly work schedule, with a working flag and from-to hours for each
 * weekday, and keeps it in the table _produkcjaGT_HarmonogramPracy. Versions form a chain: each
 * row may name a newer row through AktualizacjaHarmonogramu_Id. Questions about a date, such as
 * hours or exceptions, start at the version asked and walk forward along that chain until one
 * version covers the date. Day exceptions are always read from the main schedule, the head of the
 * chain, which the newer-version getter hands down to each version it returns. Rows become objects
 * through EncjaZRow and go back to the table through Zapisz, which writes the newer version first
 * so its Id can be stored as the link. Users, newer versions and exceptions are loaded only when
 * first read, either from the three database handles given to the constructor or from an optional
 * buffer.
 */
using adBaza;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// One version of a work schedule. Its related objects load on first read, so the database
    /// handles passed to the constructor must stay usable for as long as the object is used.
    /// </summary>
    public class HarmonogramPracy
    {
        /// <summary>
        /// Obiekt przypisany do referencji, przekazywany z obiektu "Buffor"
        /// </summary>
        public _Buffor Buffor { get; set; }
        /// <summary>
        /// The buffer is optional; when it is null, linked objects are loaded straight from the
        /// given databases.
        /// </summary>
        public HarmonogramPracy(BazaProdukcji _bazaProdukcji, tordeTo.IBazaERP _bazaMagazyn, tordeTo.IBazaERP _bazaKadry, _Buffor _buffor = null)
        {
            this.Buffor = _buffor;
            // The three handles are kept for the lazy reads of users, newer versions and
            // exceptions, and for saving when Zapisz gets no base of its own. BazaProdukcji is
            // also read by ToString.
            this.bazaProdukcji = _bazaProdukcji;
            this.bazaMagazyn = _bazaMagazyn;
            this.bazaKadry = _bazaKadry;
        }
        /// <summary>
        /// Zero marks an object that has never been saved. Zapisz inserts such an object and then
        /// stores the new identity here. Any other value makes Zapisz run an UPDATE on that row.
        /// </summary>
        public int Id { get; set; }
        public string Nazwa { get; set; }
        public bool Aktywny { get; set; }
        /// <summary>
        /// This Id can only be changed by the Uzytkownik setter or by EncjaZRow, so the Id and the
        /// cached object stay in step.
        /// </summary>
        public int Uzytkownik_Id { get; private set; }
        private Uzytkownik uzytkownik;
        public virtual Uzytkownik Uzytkownik
        {
            get
            {
                // Id 0 stands for no user; the object is read once and kept afterwards.
                if (Uzytkownik_Id == 0) return null;
                else
                {
                    // When the load leaves the field null, nothing is cached, and the next read
                    // tries the database or the buffer again.
                    if (uzytkownik == null)
                    {
                        // Without a buffer the user is read straight from the database; with one,
                        // the buffer supplies it.
                        if (Buffor == null) Uzytkownik.Wczytaj(out uzytkownik, bazaProdukcji, bazaMagazyn, bazaKadry, Uzytkownik_Id, false);
                        else uzytkownik = Buffor.GetUzytkownik(Uzytkownik_Id);
                    }
                    return uzytkownik;
                }
            }
            set
            {
                uzytkownik = value;
                // The Id follows the assigned object, so setting null clears the link to 0.
                Uzytkownik_Id = value == null ? 0 : value.Id;
            }
        }
        public DateTime DataUtworzenia { get; set; }
        /// <summary>
        /// Holds the Id of the user who last updated this version. As with Uzytkownik_Id, only the
        /// setter below and EncjaZRow assign it.
        /// </summary>
        public int Aktualizujacy_Id { get; private set; }
        private Uzytkownik aktualizujacy;
        public virtual Uzytkownik Aktualizujacy
        {
            get
            {
                // Id 0 stands for no updater; the object is read from the database once and kept.
                if (Aktualizujacy_Id == 0) return null;
                else
                {
                    if (aktualizujacy == null)
                    {
                        // This getter reads from the database even when a buffer is attached, so a
                        // buffer does not spare this query.
                        Uzytkownik.Wczytaj(out aktualizujacy, bazaProdukcji, bazaMagazyn, bazaKadry, Aktualizujacy_Id, false);
                    }
                    return aktualizujacy;
                }
            }
            set
            {
                aktualizujacy = value;
                // The Id follows the assigned object; null clears it to 0.
                Aktualizujacy_Id = value == null ? 0 : value.Id;
            }
        }
        public DateTime DataAktualizacji { get; set; }
        /// <summary>
        /// Zero means this is the newest version. Zapisz writes zero as NULL, and the table's
        /// self-referencing foreign key then checks any non-null value against an existing Id.
        /// </summary>
        public int AktualizacjaHarmonogramu_Id { get; private set; }
        /// <summary>
        /// Link to the newer version of this schedule. Versions form a chain from the main schedule
        /// to the current one.
        /// </summary>
        private HarmonogramPracy aktualizacjaHarmonogramu;
        public virtual HarmonogramPracy AktualizacjaHarmonogramu
        {
            get
            {
                if (aktualizacjaHarmonogramu == null)
                {
                    // Id 0 means this version has no newer one.
                    if (AktualizacjaHarmonogramu_Id == 0) return null;
                    else
                    {
                        if (aktualizacjaHarmonogramu == null)
                        {
                            // A version loaded through Wczytaj comes from EncjaZRow and has no
                            // buffer attached. Its own lazy reads therefore go straight to the
                            // database, even though this object may have a buffer.
                            if (Buffor == null) Wczytaj(out aktualizacjaHarmonogramu, bazaProdukcji, bazaMagazyn, bazaKadry, AktualizacjaHarmonogramu_Id, false);
                            else aktualizacjaHarmonogramu = Buffor.GetHarmonogramPracy(AktualizacjaHarmonogramu_Id);
                        }
                        // Each newer version is given the main schedule of this one, so exceptions
                        // are always read from the start of the chain, whatever version is asked.
                        if (aktualizacjaHarmonogramu != null) aktualizacjaHarmonogramu.glownyHarmonogrampracy = GlownyHarmonogrampracy;
                        return aktualizacjaHarmonogramu;
                    }
                }
                else
                {
                    // The main link is passed on again on every read, because a version loaded or
                    // buffered earlier may still point at itself.
                    if (aktualizacjaHarmonogramu != null) aktualizacjaHarmonogramu.glownyHarmonogrampracy = GlownyHarmonogrampracy;
                    return aktualizacjaHarmonogramu;
                }
            }
            set
            {
                // The setter only stores the object and its Id. The main-schedule link is passed
                // to the new object later, on the next read through the getter.
                aktualizacjaHarmonogramu = value;
                // The Id follows the assigned object; null clears the link to 0.
                AktualizacjaHarmonogramu_Id = value == null ? 0 : value.Id;
            }
        }
        /// <summary>
        /// Compared with the date part of the asked day, so a version valid from 1 March covers 1
        /// March itself.
        /// </summary>
        public DateTime ObowiazujeOd { get; set; }
        /// <summary>
        /// Marks the version whose validity has no end; its ObowiazujeDo is not consulted.
        /// </summary>
        public bool Aktualny { get; set; }
        /// <summary>
        /// Inclusive end of validity, compared with the date part only. It matters only while
        /// Aktualny is false.
        /// </summary>
        public DateTime ObowiazujeDo { get; set; }
        /// <summary>
        /// Each weekday has a working flag and a from and to time of day. The table stores the
        /// times as whole minutes since midnight, and EncjaZRow and Zapisz convert between minutes
        /// and TimeSpan.
        /// </summary>
        public bool Poniedzialek_Pracujacy { get; set; }
        public TimeSpan Poniedzialek_PracaOd { get; set; }
        public TimeSpan Poniedzialek_PracaDo { get; set; }
        public bool Wtorek_Pracujacy { get; set; }
        public TimeSpan Wtorek_PracaOd { get; set; }
        public TimeSpan Wtorek_PracaDo { get; set; }
        public bool Sroda_Pracujacy { get; set; }
        public TimeSpan Sroda_PracaOd { get; set; }
        public TimeSpan Sroda_PracaDo { get; set; }
        public bool Czwartek_Pracujacy { get; set; }
        public TimeSpan Czwartek_PracaOd { get; set; }
        public TimeSpan Czwartek_PracaDo { get; set; }
        public bool Piatek_Pracujacy { get; set; }
        public TimeSpan Piatek_PracaOd { get; set; }
        public TimeSpan Piatek_PracaDo { get; set; }
        public bool Sobota_Pracujacy { get; set; }
        public TimeSpan Sobota_PracaOd { get; set; }
        public TimeSpan Sobota_PracaDo { get; set; }
        public bool Niedziela_Pracujacy { get; set; }
        public TimeSpan Niedziela_PracaOd { get; set; }
        public TimeSpan Niedziela_PracaDo { get; set; }

        /// <summary>
        /// The production base runs all of this class's own queries. The two ERP handles are only
        /// passed on to the user and schedule loads.
        /// </summary>
        private BazaProdukcji bazaProdukcji;
        private tordeTo.IBazaERP bazaMagazyn;
        private tordeTo.IBazaERP bazaKadry;

        /// <summary>
        /// Null means the exceptions have not been read yet. Assigning any list, including an empty
        /// one, stops the lazy read in the getter.
        /// </summary>
        private List<WyjatekPracy> wyjatkiPracy;
        /// <summary>
        /// The exceptions are read on first use through the call that takes this object; the field
        /// is returned as it stands afterwards.
        /// </summary>
        public List<WyjatekPracy> WyjatkiPracy
        {
            get
            {
                if (wyjatkiPracy == null)
                {
                    // The result of the call is not used here. Only what the field holds
                    // afterwards is returned, and if the field is still null the call runs again
                    // on the next read.
                    WyjatekPracy.WczytajWyjatkiHarmonogramu(this, bazaProdukcji);
                }
                return wyjatkiPracy;
            }
            set
            {
                wyjatkiPracy = value;
            }
        }

        /// <summary>
        /// Null means this object is the main schedule; the getter then returns this.
        /// </summary>
        private HarmonogramPracy glownyHarmonogrampracy;
        /// <summary>
        /// Exception lookups go through this property, so every version of a chain sees the
        /// exception list of the chain's head.
        /// </summary>
        public HarmonogramPracy GlownyHarmonogrampracy
        {
            get
            {
                if (glownyHarmonogrampracy == null) return this;
                else return glownyHarmonogrampracy;
            }
            set
            {
                // Assigning null makes the object its own main schedule again, because the getter
                // then returns this.
                glownyHarmonogrampracy = value;
            }
        }

        /// <summary>
        /// Walks the version chain to the version valid on the given date. A current version
        /// (Aktualny) has no end and covers every day from ObowiazujeOd on; any other version
        /// covers ObowiazujeOd to ObowiazujeDo inclusive and passes later days to its newer
        /// version. Null when the date is before ObowiazujeOd or the chain ends first. For example,
        /// with a version valid from 1 to 31 March and a newer current one from 1 April, 15 April
        /// is answered by the newer one.
        /// </summary>
        public HarmonogramPracy HarmonogramPracy_WDniu(DateTime _data)
        {
            // Only the date part is compared, so a time of day in the argument does not move the
            // result.
            DateTime d = _data.Date;
            // A current version answers for every date from its start and never looks at a newer
            // version, even if a link to one is set.
            if (Aktualny)
            {
                if (ObowiazujeOd <= d.Date)
                {
                    return this;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                if (ObowiazujeOd <= d.Date)
                {
                    if (ObowiazujeDo >= d.Date)
                    {
                        return this;
                    }
                    else
                    {
                        // Reading the property may load the newer version from the database or the
                        // buffer, so each step of the walk can cost one query.
                        if (AktualizacjaHarmonogramu == null) return null;
                        else return AktualizacjaHarmonogramu.HarmonogramPracy_WDniu(d);
                    }
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Follows the newer-version links until a version without one is reached.
        /// </summary>
        public HarmonogramPracy HarmonogramPracy_NajnowszaWersja()
        {
            // Unlike HarmonogramPracy_WDniu, this ignores Aktualny and dates and follows the links
            // alone. A chain of three versions returns the third, and a version with no link
            // returns itself.
            if (AktualizacjaHarmonogramu == null) return this;
            else return AktualizacjaHarmonogramu.HarmonogramPracy_NajnowszaWersja();
        }

        /// <summary>
        /// Reads the flag and hours of one weekday into out parameters.
        /// </summary>
        public void DaneODniuTygodnia(out bool Pracuje, out TimeSpan CzasOd, out TimeSpan CzasDo, DayOfWeek dzien)
        {
            // Each case copies the three members of one weekday. The out values can then be passed
            // to UstawDzienTygodnia to copy a day from one schedule to another.
            switch (dzien)
            {
                case DayOfWeek.Monday:
                    Pracuje = Poniedzialek_Pracujacy;
                    CzasOd = Poniedzialek_PracaOd;
                    CzasDo = Poniedzialek_PracaDo;
                    break;
                case DayOfWeek.Tuesday:
                    Pracuje = Wtorek_Pracujacy;
                    CzasOd = Wtorek_PracaOd;
                    CzasDo = Wtorek_PracaDo;
                    break;
                case DayOfWeek.Wednesday:
                    Pracuje = Sroda_Pracujacy;
                    CzasOd = Sroda_PracaOd;
                    CzasDo = Sroda_PracaDo;
                    break;
                case DayOfWeek.Thursday:
                    Pracuje = Czwartek_Pracujacy;
                    CzasOd = Czwartek_PracaOd;
                    CzasDo = Czwartek_PracaDo;
                    break;
                case DayOfWeek.Friday:
                    Pracuje = Piatek_Pracujacy;
                    CzasOd = Piatek_PracaOd;
                    CzasDo = Piatek_PracaDo;
                    break;
                case DayOfWeek.Saturday:
                    Pracuje = Sobota_Pracujacy;
                    CzasOd = Sobota_PracaOd;
                    CzasDo = Sobota_PracaDo;
                    break;
                case DayOfWeek.Sunday:
                    Pracuje = Niedziela_Pracujacy;
                    CzasOd = Niedziela_PracaOd;
                    CzasDo = Niedziela_PracaDo;
                    break;
                // Unreachable for the seven DayOfWeek values, but every out parameter must be
                // assigned on each path, so a non-working day at midnight is returned.
                default:
                    Pracuje = false;
                    CzasOd = new TimeSpan(0, 0, 0);
                    CzasDo = new TimeSpan(0, 0, 0);
                    break;
            }
        }
        /// <summary>
        /// Writes the flag and hours of one weekday. A value outside the seven days changes
        /// nothing.
        /// </summary>
        public void UstawDzienTygodnia(bool Pracuje, TimeSpan CzasOd, TimeSpan CzasDo, DayOfWeek dzien)
        {
            // Mirrors DaneODniuTygodnia field for field, so a value read from one day and written
            // back leaves the schedule unchanged.
            switch (dzien)
            {
                case DayOfWeek.Monday:
                    Poniedzialek_Pracujacy = Pracuje;
                    Poniedzialek_PracaOd = CzasOd;
                    Poniedzialek_PracaDo = CzasDo;
                    break;
                case DayOfWeek.Tuesday:
                    Wtorek_Pracujacy = Pracuje;
                    Wtorek_PracaOd = CzasOd;
                    Wtorek_PracaDo = CzasDo;
                    break;
                case DayOfWeek.Wednesday:
                    Sroda_Pracujacy = Pracuje;
                    Sroda_PracaOd = CzasOd;
                    Sroda_PracaDo = CzasDo;
                    break;
                case DayOfWeek.Thursday:
                    Czwartek_Pracujacy = Pracuje;
                    Czwartek_PracaOd = CzasOd;
                    Czwartek_PracaDo = CzasDo;
                    break;
                case DayOfWeek.Friday:
                    Piatek_Pracujacy = Pracuje;
                    Piatek_PracaOd = CzasOd;
                    Piatek_PracaDo = CzasDo;
                    break;
                case DayOfWeek.Saturday:
                    Sobota_Pracujacy = Pracuje;
                    Sobota_PracaOd = CzasOd;
                    Sobota_PracaDo = CzasDo;
                    break;
                case DayOfWeek.Sunday:
                    Niedziela_Pracujacy = Pracuje;
                    Niedziela_PracaOd = CzasOd;
                    Niedziela_PracaDo = CzasDo;
                    break;
            }
        }
        /// <summary>
        /// Builds one object from a table row. The prefix lets the same reader be used on columns
        /// that carry a table alias in their names.
        /// </summary>
        private static HarmonogramPracy EncjaZRow(DataRow dr, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, string prefix = "")
        {
            // The object is built without a buffer, and the loaders that want one attach it
            // afterwards. Times are read as minute counts and turned into TimeSpan through the
            // minutes argument, which the constructor normalises: 450 minutes becomes 7 h 30 min,
            // and 1020 minutes becomes 17 h.
            HarmonogramPracy _encja = new HarmonogramPracy(bazaProdukcji, bazaMagazyn, bazaKadry)
            {
                Id = Extensions.NaInt2(dr[prefix + "Id"]),
                Nazwa = Extensions.NaString2(dr[prefix + "Nazwa"]),
                Aktywny = Extensions.NaBoolean2(dr[prefix + "Aktywny"]),
                Aktualny = Extensions.NaBoolean2(dr[prefix + "Aktualny"]),
                ObowiazujeOd = Extensions.NaDate2(dr[prefix + "ObowiazujeOd"]),
                ObowiazujeDo = Extensions.NaDate2(dr[prefix + "ObowiazujeDo"]),
                Uzytkownik_Id = Extensions.NaInt2(dr[prefix + "Uzytkownik_Id"]),
                DataUtworzenia = Extensions.NaDate2(dr[prefix + "DataUtworzenia"]),
                Aktualizujacy_Id = Extensions.NaInt2(dr[prefix + "Aktualizujacy_Id"]),
                DataAktualizacji = Extensions.NaDate2(dr[prefix + "DataAktualizacji"]),
                AktualizacjaHarmonogramu_Id = Extensions.NaInt2(dr[prefix + "AktualizacjaHarmonogramu_Id"]),
                Poniedzialek_Pracujacy = Extensions.NaBoolean2(dr[prefix + "Poniedzialek_Pracujacy"]),
                Poniedzialek_PracaOd = new TimeSpan(0, Extensions.NaInt2(dr[prefix + "Poniedzialek_PracaOd"]), 0),
                Poniedzialek_PracaDo = new TimeSpan(0, Extensions.NaInt2(dr[prefix + "Poniedzialek_PracaDo"]), 0),
                Wtorek_Pracujacy = Extensions.NaBoolean2(dr[prefix + "Wtorek_Pracujacy"]),
                Wtorek_PracaOd = new TimeSpan(0, Extensions.NaInt2(dr[prefix + "Wtorek_PracaOd"]), 0),
                Wtorek_PracaDo = new TimeSpan(0, Extensions.NaInt2(dr[prefix + "Wtorek_PracaDo"]), 0),
                Sroda_Pracujacy = Extensions.NaBoolean2(dr[prefix + "Sroda_Pracujacy"]),
                Sroda_PracaOd = new TimeSpan(0, Extensions.NaInt2(dr[prefix + "Sroda_PracaOd"]), 0),
                Sroda_PracaDo = new TimeSpan(0, Extensions.NaInt2(dr[prefix + "Sroda_PracaDo"]), 0),
                Czwartek_Pracujacy = Extensions.NaBoolean2(dr[prefix + "Czwartek_Pracujacy"]),
                Czwartek_PracaOd = new TimeSpan(0, Extensions.NaInt2(dr[prefix + "Czwartek_PracaOd"]), 0),
                Czwartek_PracaDo = new TimeSpan(0, Extensions.NaInt2(dr[prefix + "Czwartek_PracaDo"]), 0),
                Piatek_Pracujacy = Extensions.NaBoolean2(dr[prefix + "Piatek_Pracujacy"]),
                Piatek_PracaOd = new TimeSpan(0, Extensions.NaInt2(dr[prefix + "Piatek_PracaOd"]), 0),
                Piatek_PracaDo = new TimeSpan(0, Extensions.NaInt2(dr[prefix + "Piatek_PracaDo"]), 0),
                Sobota_Pracujacy = Extensions.NaBoolean2(dr[prefix + "Sobota_Pracujacy"]),
                Sobota_PracaOd = new TimeSpan(0, Extensions.NaInt2(dr[prefix + "Sobota_PracaOd"]), 0),
                Sobota_PracaDo = new TimeSpan(0, Extensions.NaInt2(dr[prefix + "Sobota_PracaDo"]), 0),
                Niedziela_Pracujacy = Extensions.NaBoolean2(dr[prefix + "Niedziela_Pracujacy"]),
                Niedziela_PracaOd = new TimeSpan(0, Extensions.NaInt2(dr[prefix + "Niedziela_PracaOd"]), 0),
                Niedziela_PracaDo = new TimeSpan(0, Extensions.NaInt2(dr[prefix + "Niedziela_PracaDo"]), 0),
            };
            // A freshly loaded row is its own main schedule until an older version hands its own
            // main schedule down through AktualizacjaHarmonogramu.
            _encja.glownyHarmonogrampracy = _encja;
            // At this point only the Ids of the user, updater and newer version are set. Their
            // objects are loaded on first read through the matching properties.
            return _encja;
        }

        /// <summary>
        /// Zapisuje obecny stan encji do bazy w tabeli _HarmonogramPracy pod id identyfikatorem
        /// </summary>
        public bool Zapisz(BazaProdukcji _bazaProdukcji = null, bool zapis_kaskadowy = false)
        {
            // The branch is chosen by Id alone. An object with a non-zero Id is updated even if no
            // row with that Id exists, and in that case the UPDATE changes nothing.
            if (this.Id == 0)
            {
                try
                {
                    // The newer version is saved first, with the same cascade flag, so that it has
                    // an identity before this row stores its Id as the link. If this row then
                    // fails to save, the newer version stays written.
                    if (AktualizacjaHarmonogramu != null && AktualizacjaHarmonogramu.Id == 0)
                    {
                        if (!AktualizacjaHarmonogramu.Zapisz(_bazaProdukcji, zapis_kaskadowy)) return false;
                    }

                    // The connection passed in takes precedence over the one given at
                    // construction. The insert runs as a serializable transaction, and the answer
                    // object receives the new row's identity.
                    Odpowiedz odpALIAS = new Odpowiedz(); if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(
                        new Zapytanie(@"INSERT INTO _produkcjaGT_HarmonogramPracy (
                                    Nazwa
                                    ,Aktywny
                                    ,Aktualny
                                    ,ObowiazujeOd
                                    ,ObowiazujeDo
                                    ,Uzytkownik_Id
                                    ,DataUtworzenia
                                    ,Aktualizujacy_Id
                                    ,DataAktualizacji
                                    ,AktualizacjaHarmonogramu_Id
                                    ,Poniedzialek_Pracujacy
                                    ,Poniedzialek_PracaOd
                                    ,Poniedzialek_PracaDo
                                    ,Wtorek_Pracujacy
                                    ,Wtorek_PracaOd
                                    ,Wtorek_PracaDo
                                    ,Sroda_Pracujacy
                                    ,Sroda_PracaOd
                                    ,Sroda_PracaDo
                                    ,Czwartek_Pracujacy
                                    ,Czwartek_PracaOd
                                    ,Czwartek_PracaDo
                                    ,Piatek_Pracujacy
                                    ,Piatek_PracaOd
                                    ,Piatek_PracaDo
                                    ,Sobota_Pracujacy
                                    ,Sobota_PracaOd
                                    ,Sobota_PracaDo
                                    ,Niedziela_Pracujacy
                                    ,Niedziela_PracaOd
                                    ,Niedziela_PracaDo
                            ) VALUES (
                                    @Nazwa
                                    ,@Aktywny
                                    ,@Aktualny
                                    ,@ObowiazujeOd
                                    ,@ObowiazujeDo
                                    ,@Uzytkownik_Id
                                    ,@DataUtworzenia
                                    ,@Aktualizujacy_Id
                                    ,@DataAktualizacji
                                    ,@AktualizacjaHarmonogramu_Id
                                    ,@Poniedzialek_Pracujacy
                                    ,@Poniedzialek_PracaOd
                                    ,@Poniedzialek_PracaDo
                                    ,@Wtorek_Pracujacy
                                    ,@Wtorek_PracaOd
                                    ,@Wtorek_PracaDo
                                    ,@Sroda_Pracujacy
                                    ,@Sroda_PracaOd
                                    ,@Sroda_PracaDo
                                    ,@Czwartek_Pracujacy
                                    ,@Czwartek_PracaOd
                                    ,@Czwartek_PracaDo
                                    ,@Piatek_Pracujacy
                                    ,@Piatek_PracaOd
                                    ,@Piatek_PracaDo
                                    ,@Sobota_Pracujacy
                                    ,@Sobota_PracaOd
                                    ,@Sobota_PracaDo
                                    ,@Niedziela_Pracujacy
                                    ,@Niedziela_PracaOd
                                    ,@Niedziela_PracaDo
                            )",
                            new System.Data.SqlClient.SqlParameter[] {
                            new System.Data.SqlClient.SqlParameter("@Nazwa", Nazwa)
                            , new System.Data.SqlClient.SqlParameter("@Aktywny", Aktywny)
                            , new System.Data.SqlClient.SqlParameter("@Aktualny", Aktualny)
                            , new System.Data.SqlClient.SqlParameter("@ObowiazujeOd", ObowiazujeOd)
                            , new System.Data.SqlClient.SqlParameter("@ObowiazujeDo", ObowiazujeDo)
                            , new System.Data.SqlClient.SqlParameter("@Uzytkownik_Id", Uzytkownik == null ? DBNull.Value : (object)Uzytkownik.Id)
                            , new System.Data.SqlClient.SqlParameter("@DataUtworzenia", DataUtworzenia)
                            , new System.Data.SqlClient.SqlParameter("@Aktualizujacy_Id", Aktualizujacy == null ? DBNull.Value : (object)Aktualizujacy.Id)
                            , new System.Data.SqlClient.SqlParameter("@DataAktualizacji",DataAktualizacji)
                            , new System.Data.SqlClient.SqlParameter("@AktualizacjaHarmonogramu_Id", AktualizacjaHarmonogramu == null ? DBNull.Value : (object)AktualizacjaHarmonogramu.Id)
                            , new System.Data.SqlClient.SqlParameter("@Poniedzialek_Pracujacy",Poniedzialek_Pracujacy)
                            , new System.Data.SqlClient.SqlParameter("@Poniedzialek_PracaOd", (int)Poniedzialek_PracaOd.TotalMinutes)
                            , new System.Data.SqlClient.SqlParameter("@Poniedzialek_PracaDo",(int)Poniedzialek_PracaDo.TotalMinutes)
                            , new System.Data.SqlClient.SqlParameter("@Wtorek_Pracujacy", Wtorek_Pracujacy)
                            , new System.Data.SqlClient.SqlParameter("@Wtorek_PracaOd", (int)Wtorek_PracaOd.TotalMinutes)
                            , new System.Data.SqlClient.SqlParameter("@Wtorek_PracaDo",(int)Wtorek_PracaDo.TotalMinutes)
                            , new System.Data.SqlClient.SqlParameter("@Sroda_Pracujacy",Sroda_Pracujacy)
                            , new System.Data.SqlClient.SqlParameter("@Sroda_PracaOd",(int)Sroda_PracaOd.TotalMinutes)
                            , new System.Data.SqlClient.SqlParameter("@Sroda_PracaDo",(int)Sroda_PracaDo.TotalMinutes)
                            , new System.Data.SqlClient.SqlParameter("@Czwartek_Pracujacy",Czwartek_Pracujacy)
                            , new System.Data.SqlClient.SqlParameter("@Czwartek_PracaOd",(int)Czwartek_PracaOd.TotalMinutes)
                            , new System.Data.SqlClient.SqlParameter("@Czwartek_PracaDo",(int)Czwartek_PracaDo.TotalMinutes)
                            , new System.Data.SqlClient.SqlParameter("@Piatek_Pracujacy",Piatek_Pracujacy)
                            , new System.Data.SqlClient.SqlParameter("@Piatek_PracaOd",(int)Piatek_PracaOd.TotalMinutes)
                            , new System.Data.SqlClient.SqlParameter("@Piatek_PracaDo",(int)Piatek_PracaDo.TotalMinutes)
                            , new System.Data.SqlClient.SqlParameter("@Sobota_Pracujacy",Sobota_Pracujacy)
                            , new System.Data.SqlClient.SqlParameter("@Sobota_PracaOd",(int)Sobota_PracaOd.TotalMinutes)
                            , new System.Data.SqlClient.SqlParameter("@Sobota_PracaDo",(int)Sobota_PracaDo.TotalMinutes)
                            , new System.Data.SqlClient.SqlParameter("@Niedziela_Pracujacy",Niedziela_Pracujacy)
                            , new System.Data.SqlClient.SqlParameter("@Niedziela_PracaOd",(int)Niedziela_PracaOd.TotalMinutes)
                            , new System.Data.SqlClient.SqlParameter("@Niedziela_PracaDo",(int)Niedziela_PracaDo.TotalMinutes)
                            }, false, true
                            ),
                         System.Data.IsolationLevel.Serializable, "Produkcja", odpALIAS))
                    {
                        // The new identity value comes back through the answer object and is kept
                        // so later saves update this row instead of inserting again.
                        Id = odpALIAS.id;
                        // A cascade save also writes every exception of this schedule and then the
                        // newer version, stopping at the first failure; steps already written are
                        // not rolled back here.
                        if (zapis_kaskadowy)
                        {
                            // Reading WyjatkiPracy may load the exceptions first. They are saved
                            // only after Id has been set, and each one is saved with cascade on.
                            foreach (var h in WyjatkiPracy)
                            {
                                if (!h.Zapisz(_bazaProdukcji, true)) return false;
                            }
                            // The newer version was already written at the start of this method,
                            // so it now has an Id and goes through its UPDATE branch. The chain is
                            // written forward version by version.
                            if (AktualizacjaHarmonogramu == null) return true;
                            else return AktualizacjaHarmonogramu.Zapisz(_bazaProdukcji, true);
                        }
                        else return true;
                    }
                    else return false;
                }
                catch
                {
                    // Any exception, including one thrown by a lazy load of a user, a version or
                    // the exceptions, ends the save with false. Nothing is rethrown.
                    return false;
                }
            }
            else
            {
                try
                {
                    // The same ordering applies as for the insert: a newer version that was never
                    // saved is inserted first, so its identity can go into the link column of this
                    // row.
                    if (AktualizacjaHarmonogramu != null && AktualizacjaHarmonogramu.Id == 0)
                    {
                        if (!AktualizacjaHarmonogramu.Zapisz(_bazaProdukcji, zapis_kaskadowy)) return false;
                    }

                    // The user and updater values are taken through the getters, so an Id of 0
                    // becomes NULL, and the getter may load the user just to read its Id. The
                    // times are written as whole minutes, with any seconds dropped: 7:30:45 is
                    // stored as 450.
                    Odpowiedz odpALIAS = new Odpowiedz(); if ((_bazaProdukcji == null ? bazaProdukcji : _bazaProdukcji).Baza.Transakcja(
                        new Zapytanie(@"UPDATE _produkcjaGT_HarmonogramPracy 
                                SET Nazwa = @Nazwa
                                    ,Aktywny = @Aktywny
                                    ,Aktualny = @Aktualny
                                    ,ObowiazujeOd = @ObowiazujeOd
                                    ,ObowiazujeDo = @ObowiazujeDo
                                    ,Uzytkownik_Id = @Uzytkownik_Id
                                    ,DataUtworzenia =  @DataUtworzenia
                                    ,Aktualizujacy_Id = @Aktualizujacy_Id
                                    ,DataAktualizacji = @DataAktualizacji
                                    ,AktualizacjaHarmonogramu_Id = @AktualizacjaHarmonogramu_Id
                                    ,Poniedzialek_Pracujacy = @Poniedzialek_Pracujacy
                                    ,Poniedzialek_PracaOd = @Poniedzialek_PracaOd
                                    ,Poniedzialek_PracaDo = @Poniedzialek_PracaDo
                                    ,Wtorek_Pracujacy = @Wtorek_Pracujacy
                                    ,Wtorek_PracaOd = @Wtorek_PracaOd
                                    ,Wtorek_PracaDo = @Wtorek_PracaDo
                                    ,Sroda_Pracujacy = @Sroda_Pracujacy
                                    ,Sroda_PracaOd = @Sroda_PracaOd
                                    ,Sroda_PracaDo = @Sroda_PracaDo
                                    ,Czwartek_Pracujacy = @Czwartek_Pracujacy
                                    ,Czwartek_PracaOd = @Czwartek_PracaOd
                                    ,Czwartek_PracaDo = @Czwartek_PracaDo
                                    ,Piatek_Pracujacy = @Piatek_Pracujacy
                                    ,Piatek_PracaOd = @Piatek_PracaOd
                                    ,Piatek_PracaDo = @Piatek_PracaDo
                                    ,Sobota_Pracujacy = @Sobota_Pracujacy
                                    ,Sobota_PracaOd = @Sobota_PracaOd
                                    ,Sobota_PracaDo = @Sobota_PracaDo
                                    ,Niedziela_Pracujacy = @Niedziela_Pracujacy
                                    ,Niedziela_PracaOd = @Niedziela_PracaOd
                                    ,Niedziela_PracaDo = @Niedziela_PracaDo
                                WHERE Id = @Id",
                            new System.Data.SqlClient.SqlParameter("@Id", Id)
                            , new System.Data.SqlClient.SqlParameter("@Nazwa", Nazwa)
                            , new System.Data.SqlClient.SqlParameter("@Aktywny", Aktywny)
                            , new System.Data.SqlClient.SqlParameter("@Aktualny", Aktualny)
                            , new System.Data.SqlClient.SqlParameter("@ObowiazujeOd", ObowiazujeOd)
                            , new System.Data.SqlClient.SqlParameter("@ObowiazujeDo", ObowiazujeDo)
                            , new System.Data.SqlClient.SqlParameter("@Uzytkownik_Id", Uzytkownik == null ? DBNull.Value : (object)Uzytkownik.Id)
                            , new System.Data.SqlClient.SqlParameter("@DataUtworzenia", DataUtworzenia)
                            , new System.Data.SqlClient.SqlParameter("@Aktualizujacy_Id", Aktualizujacy == null ? DBNull.Value : (object)Aktualizujacy.Id)
                            , new System.Data.SqlClient.SqlParameter("@DataAktualizacji",DataAktualizacji)
                            , new System.Data.SqlClient.SqlParameter("@AktualizacjaHarmonogramu_Id", AktualizacjaHarmonogramu == null ? DBNull.Value : (object)AktualizacjaHarmonogramu.Id)
                            , new System.Data.SqlClient.SqlParameter("@Poniedzialek_Pracujacy",Poniedzialek_Pracujacy)
                            , new System.Data.SqlClient.SqlParameter("@Poniedzialek_PracaOd", (int)Poniedzialek_PracaOd.TotalMinutes)
                            , new System.Data.SqlClient.SqlParameter("@Poniedzialek_PracaDo",(int)Poniedzialek_PracaDo.TotalMinutes)
                            , new System.Data.SqlClient.SqlParameter("@Wtorek_Pracujacy", Wtorek_Pracujacy)
                            , new System.Data.SqlClient.SqlParameter("@Wtorek_PracaOd", (int)Wtorek_PracaOd.TotalMinutes)
                            , new System.Data.SqlClient.SqlParameter("@Wtorek_PracaDo",(int)Wtorek_PracaDo.TotalMinutes)
                            , new System.Data.SqlClient.SqlParameter("@Sroda_Pracujacy",Sroda_Pracujacy)
                            , new System.Data.SqlClient.SqlParameter("@Sroda_PracaOd",(int)Sroda_PracaOd.TotalMinutes)
                            , new System.Data.SqlClient.SqlParameter("@Sroda_PracaDo",(int)Sroda_PracaDo.TotalMinutes)
                            , new System.Data.SqlClient.SqlParameter("@Czwartek_Pracujacy",Czwartek_Pracujacy)
                            , new System.Data.SqlClient.SqlParameter("@Czwartek_PracaOd",(int)Czwartek_PracaOd.TotalMinutes)
                            , new System.Data.SqlClient.SqlParameter("@Czwartek_PracaDo",(int)Czwartek_PracaDo.TotalMinutes)
                            , new System.Data.SqlClient.SqlParameter("@Piatek_Pracujacy",Piatek_Pracujacy)
                            , new System.Data.SqlClient.SqlParameter("@Piatek_PracaOd",(int)Piatek_PracaOd.TotalMinutes)
                            , new System.Data.SqlClient.SqlParameter("@Piatek_PracaDo",(int)Piatek_PracaDo.TotalMinutes)
                            , new System.Data.SqlClient.SqlParameter("@Sobota_Pracujacy",Sobota_Pracujacy)
                            , new System.Data.SqlClient.SqlParameter("@Sobota_PracaOd",(int)Sobota_PracaOd.TotalMinutes)
                            , new System.Data.SqlClient.SqlParameter("@Sobota_PracaDo",(int)Sobota_PracaDo.TotalMinutes)
                            , new System.Data.SqlClient.SqlParameter("@Niedziela_Pracujacy",Niedziela_Pracujacy)
                            , new System.Data.SqlClient.SqlParameter("@Niedziela_PracaOd",(int)Niedziela_PracaOd.TotalMinutes)
                            , new System.Data.SqlClient.SqlParameter("@Niedziela_PracaDo",(int)Niedziela_PracaDo.TotalMinutes)

                            ),
                         System.Data.IsolationLevel.Serializable, "Produkcja", odpALIAS))
                    {
                        // Same cascade as after the insert.
                        if (zapis_kaskadowy)
                        {
                            // Unlike the insert path, the newer version reached here may already
                            // have been saved at the start of this call and is then written once
                            // more.
                            foreach (var h in WyjatkiPracy)
                            {
                                if (!h.Zapisz(_bazaProdukcji, true)) return false;
                            }
                            if (AktualizacjaHarmonogramu == null) return true;
                            else return AktualizacjaHarmonogramu.Zapisz(_bazaProdukcji, true);
                        }
                        else return true;
                    }
                    else return false;
                }
                catch
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Loads one schedule by Id. Succeeds only when exactly one row is found; otherwise the out
        /// value is null and false is returned. The cascade flag takes no part in the read.
        /// </summary>
        public static bool Wczytaj(out HarmonogramPracy encja, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int id, bool wczytywanie_kaskadowe)
        {
            // Any failure in the query or in building the object is caught, and it ends with a
            // null out value and false.
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_HarmonogramPracy
                        WHERE Id = @id"
                        , new System.Data.SqlClient.SqlParameter("@id", id)
                        , 10))
                {
                    // A null table gives false in the same way as a missing row, so a caller
                    // cannot tell the two apart.
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            // The object comes back without a buffer and as its own main schedule.
                            // Its newer versions are linked and loaded only on first read.
                            encja = HarmonogramPracy.EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                            return true;
                        }
                        else
                        {
                            encja = null;
                            return false;
                        }
                    }
                    else
                    {
                        encja = null;
                        return false;
                    }
                }
            }
            catch
            {
                encja = null;
                return false;
            }
        }
        /// <summary>
        /// Loads every row, older versions included, each as its own main schedule.
        /// </summary>
        public static bool Wczytaj_Wszystkie(out HarmonogramPracy[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry)
        {
            // An empty table gives an empty array and true. Because every row is built separately,
            // the objects of one chain are not linked to a shared main schedule.
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_HarmonogramPracy", null, 10))
                {
                    if (dt != null)
                    {
                        List<HarmonogramPracy> _encje = new List<HarmonogramPracy>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            HarmonogramPracy _encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            _encje.Add(_encja);
                        }
                        encje = _encje.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch
            {
                encje = null;
                return false;
            }
        }
        /// <summary>
        /// Loads only the heads of chains, meaning rows that no other row names as its newer
        /// version, optionally filtered by Aktywny.
        /// </summary>
        public static bool Wczytaj_WgAktywne(out HarmonogramPracy[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, bool? aktywne)
        {
            try
            {
                string warunek;
                // The condition is taken from one of three fixed strings, so null means no filter
                // on Aktywny, true means active only and false means inactive only.
                if (aktywne == null) warunek = " (1=1) ";
                else
                    if (aktywne == true)
                    warunek = " (Aktywny=1) ";
                else
                    warunek = " (Aktywny=0) ";

                // ISNULL maps NULL links to 0 because a single NULL in a NOT IN list makes the
                // test unknown for every row, and then no row is returned. 0 never matches a real
                // Id, since the identity starts at 1.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_HarmonogramPracy
                        WHERE Id NOT IN (SELECT ISNULL(AktualizacjaHarmonogramu_Id, 0) FROM _produkcjaGT_HarmonogramPracy)
                        AND " + warunek, null, 10))
                {
                    if (dt != null)
                    {
                        List<HarmonogramPracy> _encje = new List<HarmonogramPracy>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            HarmonogramPracy _encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            _encje.Add(_encja);
                        }
                        encje = _encje.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch
            {
                encje = null;
                return false;
            }
        }
        /// <summary>
        /// The given buffer is attached to each loaded schedule, so users and newer versions are
        /// taken from it instead of being read from the database one by one.
        /// </summary>
        public static bool Wczytaj_WgGlowne(out HarmonogramPracy[] encje, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, _Buffor buffor = null)
        {
            // Uses the same head-of-chain query as Wczytaj_WgAktywne, without the Aktywny filter.
            try
            {
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_HarmonogramPracy
                        WHERE Id NOT IN (SELECT ISNULL(AktualizacjaHarmonogramu_Id, 0) FROM _produkcjaGT_HarmonogramPracy)", null, 10))
                {
                    if (dt != null)
                    {
                        List<HarmonogramPracy> _encje = new List<HarmonogramPracy>();
                        foreach (DataRow dr in dt.Rows)
                        {
                            HarmonogramPracy _encja = EncjaZRow(dr, bazaProdukcji, bazaMagazyn, bazaKadry);
                            // The buffer is attached after construction. Passing null leaves each
                            // object loading users and newer versions from the database.
                            _encja.Buffor = buffor;
                            _encje.Add(_encja);
                        }
                        encje = _encje.ToArray();
                        return true;
                    }
                    else
                    {
                        encje = null;
                        return false;
                    }
                }
            }
            catch
            {
                encje = null;
                return false;
            }
        }

        /// <summary>
        /// Loads the version whose newer-version link points at the given Id, that is the older
        /// version of it. Succeeds only when exactly one row has that link.
        /// </summary>
        public static bool Wczytaj_RodzicaHarmonogramu(out HarmonogramPracy encja, BazaProdukcji bazaProdukcji, tordeTo.IBazaERP bazaMagazyn, tordeTo.IBazaERP bazaKadry, int id_podHarmonogramu)
        {
            try
            {
                // Zero rows, which happens when the given Id is the head of its chain, and more
                // than one row both end in false with a null out value.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        SELECT *
                        FROM _produkcjaGT_HarmonogramPracy
                        WHERE AktualizacjaHarmonogramu_Id = @id"

                        , new System.Data.SqlClient.SqlParameter("@id", id_podHarmonogramu)

                        , 10))
                {
                    if (dt != null)
                    {
                        if (dt.Rows.Count == 1)
                        {
                            encja = HarmonogramPracy.EncjaZRow(dt.Rows[0], bazaProdukcji, bazaMagazyn, bazaKadry);
                            return true;
                        }
                        else
                        {
                            encja = null;
                            return false;
                        }
                    }
                    else
                    {
                        encja = null;
                        return false;
                    }
                }
            }
            catch
            {
                encja = null;
                return false;
            }
        }



        /// <summary>
        /// Reports true whenever the query returns a table, whether or not a row with that Id
        /// existed.
        /// </summary>
        public static bool Usun(BazaProdukcji bazaProdukcji, int id)
        {
            try
            {
                // Only this one row is deleted. Its exceptions and its newer version are left
                // untouched, and a row that another version names as its newer version is refused
                // by the foreign key, which ends up as a thrown error caught below.
                using (DataTable dt = bazaProdukcji.Baza.Zapytanie(@"
                        DELETE FROM _produkcjaGT_HarmonogramPracy
                        WHERE Id = @id"
                        , new System.Data.SqlClient.SqlParameter("@id", id)
                        , 10))
                {
                    if (dt != null)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Creates the table with foreign keys to the user table and to itself for the
        /// newer-version link, so a version can be deleted only once no row names it as its newer
        /// version.
        /// </summary>
        public static bool Kreacja(MSSQL SQL)
        {
            try
            {
                // The foreign keys reference _produkcjaGT_Uzytkownik, so that table must already
                // exist before this script runs. The whole script runs as one serializable
                // transaction.
                Odpowiedz odpALIAS = new Odpowiedz(); if (SQL.Transakcja(
                    new Zapytanie(@"CREATE TABLE [dbo].[_produkcjaGT_HarmonogramPracy](
	                        [Id] [int] IDENTITY(1,1) NOT NULL,
                            [Nazwa] [nvarchar](max) NULL,
	                        [Aktywny] [bit] NOT NULL,
                            [Aktualny] [bit] NOT NULL,
                            [ObowiazujeOd] [datetime] NOT NULL,
                            [ObowiazujeDo] [datetime] NOT NULL,
	                        [Uzytkownik_Id] [int] NULL,
	                        [DataUtworzenia] [datetime] NOT NULL,
	                        [Aktualizujacy_Id] [int] NULL,
	                        [DataAktualizacji] [datetime] NOT NULL,
                            [AktualizacjaHarmonogramu_Id] [int] NULL,
	                        [Poniedzialek_Pracujacy] [bit] NOT NULL,
	                        [Poniedzialek_PracaOd] [int] NOT NULL,
	                        [Poniedzialek_PracaDo] [int] NOT NULL,
	                        [Wtorek_Pracujacy] [bit] NOT NULL,
	                        [Wtorek_PracaOd] [int] NOT NULL,
	                        [Wtorek_PracaDo] [int] NOT NULL,
	                        [Sroda_Pracujacy] [bit] NOT NULL,
	                        [Sroda_PracaOd] [int] NOT NULL,
	                        [Sroda_PracaDo] [int] NOT NULL,
	                        [Czwartek_Pracujacy] [bit] NOT NULL,
	                        [Czwartek_PracaOd] [int] NOT NULL,
	                        [Czwartek_PracaDo] [int] NOT NULL,
	                        [Piatek_Pracujacy] [bit] NOT NULL,
	                        [Piatek_PracaOd] [int] NOT NULL,
	                        [Piatek_PracaDo] [int] NOT NULL,
	                        [Sobota_Pracujacy] [bit] NOT NULL,
	                        [Sobota_PracaOd] [int] NOT NULL,
	                        [Sobota_PracaDo] [int] NOT NULL,
	                        [Niedziela_Pracujacy] [bit] NOT NULL,
	                        [Niedziela_PracaOd] [int] NOT NULL,
	                        [Niedziela_PracaDo] [int] NOT NULL,
                         CONSTRAINT [PK_dbo._produkcjaGT_HarmonogramPracy] PRIMARY KEY CLUSTERED 
                        (
	                        [Id] ASC
                        )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                        ) ON [PRIMARY]

                        ALTER TABLE [dbo].[_produkcjaGT_HarmonogramPracy]  WITH CHECK ADD  CONSTRAINT [FK_dbo.HarmonogramPracy_dbo.Uzytkownik_Aktualizujacy_Id] FOREIGN KEY([Aktualizujacy_Id])
                        REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_HarmonogramPracy] CHECK CONSTRAINT [FK_dbo.HarmonogramPracy_dbo.Uzytkownik_Aktualizujacy_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_HarmonogramPracy]  WITH CHECK ADD  CONSTRAINT [FK_dbo.HarmonogramPracy_dbo.Uzytkownik_Uzytkownik_Id] FOREIGN KEY([Uzytkownik_Id])
                        REFERENCES [dbo].[_produkcjaGT_Uzytkownik] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_HarmonogramPracy] CHECK CONSTRAINT [FK_dbo.HarmonogramPracy_dbo.Uzytkownik_Uzytkownik_Id]

                        ALTER TABLE [dbo].[_produkcjaGT_HarmonogramPracy]  WITH CHECK ADD  CONSTRAINT [FK_dbo.HarmonogramPracy_dbo.HarmonogramPracy_AktualizacjaHarmonogramu_Id] FOREIGN KEY([AktualizacjaHarmonogramu_Id])
                        REFERENCES [dbo].[_produkcjaGT_HarmonogramPracy] ([Id])

                        ALTER TABLE [dbo].[_produkcjaGT_HarmonogramPracy] CHECK CONSTRAINT [FK_dbo.HarmonogramPracy_dbo.HarmonogramPracy_AktualizacjaHarmonogramu_Id]"),
                     System.Data.IsolationLevel.Serializable, "Produkcja", odpALIAS))
                {
                    // True only when the transaction reports success. Running the script against
                    // an existing table fails, and the result is false.
                    return true;
                }
                else return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Gives the working hours on a date from the version valid on that day. An active
        /// exception for that day takes priority over the weekday hours unless bezWyjatku is set.
        /// Returns false, with CzyPracuje false and both times at DateTime.MinValue, when no
        /// version covers the date.
        /// </summary>
        public bool PobierzGodzinyPracy(out bool CzyPracuje, out DateTime Od, out DateTime Do, DateTime W_dniu, bool bezWyjatku = false)
        {
            // The time of day is dropped before any comparison. An exception therefore matches
            // only if its NaDzien is stored as a bare date, because the match uses equality with
            // midnight.
            W_dniu = W_dniu.Date;
            if (Aktualny)
            {
                if (ObowiazujeOd <= W_dniu.Date)
                {
                    // Exceptions are read from the main schedule, since they belong to the whole
                    // chain, not to this version.
                    if (bezWyjatku || this.GlownyHarmonogrampracy.WyjatkiPracy.Where(w => w.NaDzien == W_dniu && w.Aktywny).Count() == 0)
                    {
                        bool _pracuje;
                        TimeSpan _czasOd;
                        TimeSpan _czasDo;
                        // The weekday of the asked date picks the set of hours. For example, 15
                        // April 2024 is a Monday, so the Monday fields are used.
                        DaneODniuTygodnia(out _pracuje, out _czasOd, out _czasDo, W_dniu.DayOfWeek);
                        CzyPracuje = _pracuje;
                        // Only the hour and minute parts of the stored span are used, so a span of
                        // 7 h 30 min gives 07:30 on the given date.
                        Od = new DateTime(W_dniu.Year, W_dniu.Month, W_dniu.Day, _czasOd.Hours, _czasOd.Minutes, 0);
                        // Both times sit on the same date, so hours of 22:00 to 06:00 give a Do
                        // earlier than Od. A span of 1440 minutes has an Hours part of 0 and gives
                        // 00:00.
                        Do = new DateTime(W_dniu.Year, W_dniu.Month, W_dniu.Day, _czasDo.Hours, _czasDo.Minutes, 0);
                        return true;
                    }
                    else
                    {
                        // With more than one active exception on the same day, the first one in
                        // the list is used.
                        CzyPracuje = GlownyHarmonogrampracy.WyjatkiPracy.Where(w => w.NaDzien == W_dniu && w.Aktywny).First().DzienPracujacy;
                        // Each First() runs the filter again over the list of the main schedule.
                        // All of these calls pick the same exception that decided CzyPracuje.
                        Od = new DateTime(W_dniu.Year, W_dniu.Month, W_dniu.Day, GlownyHarmonogrampracy.WyjatkiPracy.Where(w => w.NaDzien == W_dniu && w.Aktywny).First().PracaOd.Hours, GlownyHarmonogrampracy.WyjatkiPracy.Where(w => w.NaDzien == W_dniu && w.Aktywny).First().PracaOd.Minutes, 0);
                        Do = new DateTime(W_dniu.Year, W_dniu.Month, W_dniu.Day, GlownyHarmonogrampracy.WyjatkiPracy.Where(w => w.NaDzien == W_dniu && w.Aktywny).First().PracaDo.Hours, GlownyHarmonogrampracy.WyjatkiPracy.Where(w => w.NaDzien == W_dniu && w.Aktywny).First().PracaDo.Minutes, 0);
                        return true;
                    }
                }
                else
                {
                    CzyPracuje = false;
                    Od = DateTime.MinValue;
                    Do = DateTime.MinValue;
                    return false;
                }
            }
            else
            {
                // A version that is not current covers only the range from ObowiazujeOd to
                // ObowiazujeDo itself. Later dates go on to the newer version.
                if (ObowiazujeOd <= W_dniu.Date)
                {
                    if (ObowiazujeDo >= W_dniu.Date)
                    {
                        if (bezWyjatku || this.GlownyHarmonogrampracy.WyjatkiPracy.Where(w => w.NaDzien == W_dniu && w.Aktywny).Count() == 0)
                        {
                            bool _pracuje;
                            TimeSpan _czasOd;
                            TimeSpan _czasDo;
                            DaneODniuTygodnia(out _pracuje, out _czasOd, out _czasDo, W_dniu.DayOfWeek);
                            CzyPracuje = _pracuje;
                            Od = new DateTime(W_dniu.Year, W_dniu.Month, W_dniu.Day, _czasOd.Hours, _czasOd.Minutes, 0);
                            Do = new DateTime(W_dniu.Year, W_dniu.Month, W_dniu.Day, _czasDo.Hours, _czasDo.Minutes, 0);
                            return true;
                        }
                        else
                        {
                            CzyPracuje = GlownyHarmonogrampracy.WyjatkiPracy.Where(w => w.NaDzien == W_dniu && w.Aktywny).First().DzienPracujacy;
                            Od = new DateTime(W_dniu.Year, W_dniu.Month, W_dniu.Day, GlownyHarmonogrampracy.WyjatkiPracy.Where(w => w.NaDzien == W_dniu && w.Aktywny).First().PracaOd.Hours, GlownyHarmonogrampracy.WyjatkiPracy.Where(w => w.NaDzien == W_dniu && w.Aktywny).First().PracaOd.Minutes, 0);
                            Do = new DateTime(W_dniu.Year, W_dniu.Month, W_dniu.Day, GlownyHarmonogrampracy.WyjatkiPracy.Where(w => w.NaDzien == W_dniu && w.Aktywny).First().PracaDo.Hours, GlownyHarmonogrampracy.WyjatkiPracy.Where(w => w.NaDzien == W_dniu && w.Aktywny).First().PracaDo.Minutes, 0);
                            return true;
                        }
                    }
                    else
                    {
                        // Past ObowiazujeDo the question goes to the newer version; only the date
                        // part is passed on.
                        if (AktualizacjaHarmonogramu != null)
                        {
                            // The newer version is read through the getter, which gives it this
                            // chain's main schedule, so its exception lookup still uses the list
                            // of the head.
                            return AktualizacjaHarmonogramu.PobierzGodzinyPracy(out CzyPracuje, out Od, out Do, W_dniu.Date, bezWyjatku);
                        }
                        else
                        {
                            CzyPracuje = false;
                            Od = DateTime.MinValue;
                            Do = DateTime.MinValue;
                            return false;
                        }
                    }
                }
                else
                {
                    CzyPracuje = false;
                    Od = DateTime.MinValue;
                    Do = DateTime.MinValue;
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns true with a null exception when a version covers the date but no active
        /// exception exists for it, and false when no version covers the date at all, so the two
        /// cases can be told apart.
        /// </summary>
        public bool PobierzWyjatekPracy(out WyjatekPracy wyjatek, DateTime W_dniu)
        {
            // The date is not truncated at this level. A time of day in W_dniu keeps any exception
            // from matching here, while the recursive call below passes only the date part.
            if (Aktualny)
            {
                if (ObowiazujeOd <= W_dniu.Date)
                {
                    // As in PobierzGodzinyPracy, exceptions are read from the main schedule.
                    if (this.GlownyHarmonogrampracy.WyjatkiPracy.Where(w => w.NaDzien == W_dniu && w.Aktywny).Count() == 0)
                    {
                        wyjatek = null;
                        return true;
                    }
                    else
                    {
                        wyjatek = GlownyHarmonogrampracy.WyjatkiPracy.Where(w => w.NaDzien == W_dniu && w.Aktywny).First();
                        return true;
                    }
                }
                else
                {
                    wyjatek = null;
                    return false;
                }
            }
            else
            {
                if (ObowiazujeOd <= W_dniu.Date)
                {
                    if (ObowiazujeDo >= W_dniu.Date)
                    {
                        if (this.GlownyHarmonogrampracy.WyjatkiPracy.Where(w => w.NaDzien == W_dniu && w.Aktywny).Count() == 0)
                        {
                            wyjatek = null;
                            return true;
                        }
                        else
                        {
                            wyjatek = GlownyHarmonogrampracy.WyjatkiPracy.Where(w => w.NaDzien == W_dniu && w.Aktywny).First();
                            return true;
                        }
                    }
                    else
                    {
                        if (AktualizacjaHarmonogramu != null)
                        {
                            // The newer version gets the date part only. From that step onward,
                            // the exceptions are compared with a bare date.
                            return AktualizacjaHarmonogramu.PobierzWyjatekPracy(out wyjatek, W_dniu.Date);
                        }
                        else
                        {
                            wyjatek = null;
                            return false;
                        }
                    }
                }
                else
                {
                    wyjatek = null;
                    return false;
                }
            }
        }


        /// <summary>
        /// Reads TrybSerwisowy from the production base held since construction.
        /// </summary>
        public override string ToString()
        {
            // In service mode the Id is shown before the name so rows with equal names can be told
            // apart.
            if (bazaProdukcji.TrybSerwisowy) return "Id:" + Id.ToString() + " - " + Nazwa;
            else return Nazwa;
        }
    }

}

/*
 * Holds the production program's process-wide settings behind one lazily created Handler instance.
 * The constructor registers the database and parameter configurations with the base class, and
 * WczytajUstawienia loads them from the startup XML file. Several values are cached on first read
 * and reset by explicit calls: the selected user's positions (cleared by UstawUzytkownika), the
 * session GUID, and the ERP kind, which is read from a stored setting or detected from the ERP
 * database and then stored. WczytajLicencje matches the licence records against the company's tax
 * number to choose a main licence and fill the LicencjeProgramu flags. Other methods write desktop
 * shortcuts, log unhandled exceptions, pause running assignments, export or import settings as
 * XML, and store an installer file in the database.
 */
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using adKontrolkiADVv2;
using adLicencja;
using zenmeLor;
using adWspolne;
using Produkcja.UstawieniaProdukcja;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;

namespace Produkcja
{
    /// <summary>
    /// Members that touch a database go through Program.BazaProdukcji, Program.BazaMagazyn and
    /// Program.BazaKadry, so those must be set up before such members are used.
    /// </summary>
    public class Ustawienia: AbsUstawienia
    {
        /// <summary>
        /// UstawieniaBazy and UstawieniaParametry are also added to the base's Konfiguracje list,
        /// whereas the Parametry* groups are only created here as fresh objects.
        /// </summary>
        public Ustawienia(): base("Produkcja GT", "startup.xml", true, "1.49.04")
        {
            WersjaZDnia = new DateTime(2023, 11, 15);

            AdresStronyWiki = "https://faq.example/index.php/";
            // The control libraries keep these as static settings, so the name, table prefix and
            // filter saving set here apply to every control created afterwards.
            adKontrolkiADVv2.KontrolkiADVv2.NazwaAplikacji = NazwaAplikacji;
            KontrolkiADVv2.PrefixTabelBazy = "_produkcjaGT";
            adKontrolkiADVv2.KontrolkiADVv2.ZapisyFiltrow = true;
            UstawieniaBazy = new UstawieniaProdukcja.UstawieniaBazyProdukcji();
            UstawieniaParametry = new UstawieniaProdukcja.UstawieniaParametry();

            this.Konfiguracje.Add(UstawieniaBazy);
            this.Konfiguracje.Add(UstawieniaParametry);

            OstatniaSynchronizacjaParametrow = new Dictionary<string, DateTime>();

            ParametryIndywidualne = new UstawieniaProdukcja.ParametryIndywidualne();
            ParametryKadr = new UstawieniaProdukcja.ParametryKadr();
            ParametryMontazysta = new UstawieniaProdukcja.ParametryMontazysta();
            ParametryOgolne = new UstawieniaProdukcja.ParametryOgolne();
            ParametryTechnolog = new UstawieniaProdukcja.ParametryTechnolog();
            ParametryZaopatrzenie = new UstawieniaProdukcja.ParametryZaopatrzenie();
            ParametryBibliotekiPlikow = new UstawieniaProdukcja.ParametryBibliotekiPlikow();
            ParametryHandlowiec = new UstawieniaProdukcja.ParametryHandlowiec();
            ParametryKolektory = new UstawieniaProdukcja.ParametryKolektory();
        }

        /// <summary>
        /// Path of the settings file the program was started with; the shortcut methods add it as
        /// -xml whenever it differs from the empty string.
        /// </summary>
        public string PlikStartowy { get; set; }
        /// <summary>The arguments that start the program again on the settings file it started with (none without one).</summary>
        public string ArgumentyPlikuStartowego => string.IsNullOrEmpty(PlikStartowy) ? "" : "-xml \"" + PlikStartowy + "\"";
        /// <summary>
        /// Backing value of RodzajERP; NONE means not yet known, which makes the RodzajERP getter
        /// try detection again.
        /// </summary>
        public RodzajERP rodzajERP { get; private set; } = RodzajERP.NONE;
        public UstawieniaProdukcja.UstawieniaBazyProdukcji UstawieniaBazy { get; private set; }
        public UstawieniaProdukcja.UstawieniaParametry UstawieniaParametry { get; private set; }
        /// <summary>
        /// Creates the single instance on first read, running the constructor at that moment; every
        /// later read returns that same object.
        /// </summary>
        public static Ustawienia Handler
        {
            get
            {
                if (handler == null)
                    handler = new Ustawienia();
                return handler;
            }
        }
        public Dictionary<string, DateTime> OstatniaSynchronizacjaParametrow { get; }
        public UstawieniaProdukcja.ParametryIndywidualne ParametryIndywidualne { get; set; }
        public UstawieniaProdukcja.ParametryKadr ParametryKadr { get; set; }
        public UstawieniaProdukcja.ParametryMontazysta ParametryMontazysta { get; set; }
        public UstawieniaProdukcja.ParametryOgolne ParametryOgolne { get; set; }
        public UstawieniaProdukcja.ParametryTechnolog ParametryTechnolog { get; set; }
        public UstawieniaProdukcja.ParametryZaopatrzenie ParametryZaopatrzenie { get; set; }
        public UstawieniaProdukcja.ParametryBibliotekiPlikow ParametryBibliotekiPlikow { get; set; }
        public UstawieniaProdukcja.ParametryHandlowiec ParametryHandlowiec { get; set; }
        public UstawieniaProdukcja.ParametryKolektory ParametryKolektory { get; set; }
        public DateTime WersjaZDnia { get; private set; }

        #region parametry

        private static Ustawienia handler;
        /// <summary>
        /// When true, which is the default, CzasNow asks the production database for the server
        /// time instead of using the local clock.
        /// </summary>
        public bool CzasSerwera = true;

        private bool trybSerwisowy;
        private string guidSesji;
        public adBazaProdukcja.Encje.Opiekun opiekun;
        private Stanowisko[] wybranyUzytkownikStanowisko;
        private string adresStronyWiki;

        /// <summary>
        /// The setter stores the mode in the production database first; if that call throws, the
        /// field keeps its old value.
        /// </summary>
        public bool TrybSerwisowy
        {
            get
            {
                return trybSerwisowy;
            }
            set
            {
                Program.BazaProdukcji.UstawTrybSerwisowy(value);
                trybSerwisowy = value;
            }
        }
        /// <summary>
        /// The id is made on the first read and then kept, so one instance reports the same session
        /// id for its whole lifetime.
        /// </summary>
        public string GuidSesji
        {
            get
            {
                if (guidSesji == null || guidSesji.Length == 0)
                    guidSesji = Guid.NewGuid().ToString();
                return guidSesji;
            }
        }

        // Licencja
        public tordeTo.Encje.IAdresERP Licencja_Firma { get; private set; }
        /// <summary>
        /// The main licence chosen by WczytajLicencje. It is either a licence record itself or a
        /// new Standard record copied from one, and later steps may change its kind, expiry and
        /// OpiekunId.
        /// </summary>
        public adBazaProdukcja.Encje.Licencja LicencjaProgramu { get; private set; }
        public LicencjeProgramu Licencje { get; private set; } = new LicencjeProgramu();
        /// <summary>
        /// Counts per licence kind; WczytajLicencje raises only one kind above zero, adding three
        /// for each distinct key.
        /// </summary>
        public Dictionary<RodzajPosiadanejLicencji, int> LicencjeIlosci { get; private set; }
        /// <summary>
        /// Loaded with id 1 from the production database on first read; while the load leaves it
        /// null, each read tries again.
        /// </summary>
        public adBazaProdukcja.Encje.Opiekun Opiekun
        {
            get
            {
                if (opiekun == null)
                    adBazaProdukcja.Encje.Opiekun.Wczytaj(out opiekun, Program.BazaProdukcji, 1);
                return opiekun;
            }
        }

        public adBazaProdukcja.Encje.StacjaRobocza WybranaStacja { get; private set; }
        public adBazaProdukcja.Encje.Uzytkownik WybranyUżytkownik { get; private set; }
        /// <summary>
        /// Cached positions of the selected user. When the first position's role is Kierownik, all
        /// positions are kept; otherwise only the first one is. The value is null when no user is
        /// set, nothing was found or the load failed, and then the next read tries again.
        /// </summary>
        public adBazaProdukcja.Encje.Stanowisko[] WybranyUzytkownikStanowisko
        {
            get
            {
                if (wybranyUzytkownikStanowisko == null)
                {
                    Stanowisko[] s;
                    if (WybranyUżytkownik != null && Stanowisko.Wczytaj_WgIdUzytkownika(out s, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, WybranyUżytkownik.Id))
                    {
                        if (s.Count() > 0)
                        {
                            if (s[0].Rola == adBazaProdukcja.Encje.Rola.Kierownik)
                            {
                                wybranyUzytkownikStanowisko = s;
                            }
                            else
                                wybranyUzytkownikStanowisko = new Stanowisko[] { s[0] };
                        }
                        else
                            wybranyUzytkownikStanowisko = null;
                    }
                    else
                    {
                        wybranyUzytkownikStanowisko = null;
                    }
                }
                return wybranyUzytkownikStanowisko;
            }
        }
        /// <summary>
        /// True when the given position id is among WybranyUzytkownikStanowisko, whose read may
        /// trigger the load; false when that list is null.
        /// </summary>
        public bool WybranyUzytkownikStanowiska(int idStanowiska)
        {
            if (WybranyUzytkownikStanowisko != null && WybranyUzytkownikStanowisko.Count(s => s.Id == idStanowiska) > 0)
                return true;
            return false;
        }
        public DateTime CzasNow
        {
            get
            {
                if (CzasSerwera)
                {
                    return Program.BazaProdukcji.CzasSerwera(false);
                }
                else
                    return DateTime.Now;
            }
        }
        private bool wykrywanieERP;
        /// <summary>
        /// Resolves the ERP kind once. A stored setting named ParOgolne_RodzajERP wins; otherwise
        /// the kind is detected from the ERP database and stored as that setting, so later runs
        /// read it directly. The wykrywanieERP flag keeps nested reads during detection from
        /// starting detection again.
        /// </summary>
        public RodzajERP RodzajERP
        {
            get
            {
                if (rodzajERP == RodzajERP.NONE && !wykrywanieERP)
                {
                    // Program.BazaMagazyn, made below when it is missing, asks for the kind again: meanwhile it is NONE.
                    wykrywanieERP = true;
                    adBazaProdukcja.Encje.PoleUstawienia p = null;
                    if (!adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, "ParOgolne_RodzajERP"))
                    {
                        // The kind is read from the ERP database once it is connected; until then it stays unread.
                        if (Program.BazaMagazyn.BazaSQL != null)
                        try
                        {
                            // The query runs on its own connection built from the ERP database's
                            // connection string. Errors while querying are swallowed and leave the
                            // kind NONE. Only an error in building the connection reaches the
                            // outer catch, which sets BLAD, and because BLAD is not NONE detection
                            // is not tried again.
                            using (SqlConnection con = new SqlConnection(Program.BazaMagazyn.BazaSQL.MsSQL_con.ConnectionString))
                            {
                                SqlCommand com = con.CreateCommand();
                                com.CommandType = System.Data.CommandType.Text;
                                // ORDER BY name DESC puts inspdmQuattro before inspdm, so when
                                // both properties exist only the Quattro row is examined, and its
                                // value must be the text true.
                                com.CommandText = @"SELECT name,  value
                                                FROM fn_listextendedproperty(default, default, default, default, default, default, default)
                                                WHERE name = 'inspdm' OR name = 'inspdmQuattro'
                                                ORDER BY name DESC";

                                try
                                {
                                    con.Open();

                                    System.Data.DataTable dt = new System.Data.DataTable();
                                    dt.Load(com.ExecuteReader(System.Data.CommandBehavior.CloseConnection));

                                    if (dt != null && dt.Rows.Count > 0 && dt.Rows[0]["value"].ToString() == "true")
                                    {
                                        rodzajERP = RodzajERP.NONE;

                                        if (dt.Rows[0]["name"].ToString() == "inspdm")
                                            rodzajERP = RodzajERP.SubiektGT;

                                        if (dt.Rows[0]["name"].ToString() == "inspdmQuattro")
                                            rodzajERP = RodzajERP.Navireo;
                                    }

                                    // When no extended property marks the database, a database
                                    // name starting with the prefix checked here gives the third
                                    // kind.
                                    if (rodzajERP == RodzajERP.NONE)
                                    {
                                        if (con.Database.StartsWith("Nexo_"))
                                            rodzajERP = RodzajERP.Nexo;
                                    }

                                    // Only a detected kind is stored; when nothing is found the
                                    // kind stays NONE and the next read runs detection again.
                                    if (rodzajERP != RodzajERP.NONE)
                                    {
                                        // The stored setting has no user and holds the kind's enum
                                        // integer as text, for example "2" for the member numbered
                                        // 2.
                                        p = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                        {
                                            Id = 0,
                                            NadPoleUstawienia = null,
                                            Nazwa = "ParOgolne_RodzajERP",
                                            PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                                            Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                                            Wartosc = ((int)rodzajERP).ToString(),
                                            Użytkownik = null,
                                        };

                                        p.Zapisz(Program.BazaProdukcji, true);
                                    }
                                }
                                catch{}
                                finally { con.Close(); }
                            }
                        }                        
                        catch { rodzajERP = RodzajERP.BLAD; }
                    }
                    else
                    {
                        // The stored text is cast straight to RodzajERP, so it must be the enum's
                        // integer, as the detection branch writes it.
                        rodzajERP = (RodzajERP)p.Wartosc.NaInt();
                    }
                    wykrywanieERP = false;
                }
                return rodzajERP;
            }
            // The setter replaces the kind without storing it; assigning NONE makes the next read
            // run detection again.
            set { rodzajERP = value; }
        }
        /// <summary>
        /// The setter also copies the address into the static Kontrolki.AdresStronyWiki.
        /// </summary>
        public string AdresStronyWiki
        {
            get { return adresStronyWiki; }
            private set
            {
                Kontrolki.AdresStronyWiki = value;
                adresStronyWiki = value;
            }
        }

        #endregion

        /// <summary>
        /// Returns false when the configuration file is missing or when loading throws. A document
        /// whose single root holds exactly one child node is treated as the older layout: the ef
        /// value under con becomes the database settings, the parameters get a fixed version
        /// string, and the converted settings are written back with ZapiszUstawienia before the
        /// base loads them.
        /// </summary>
        public override bool WczytajUstawienia()
        {
            try
            {
                if (System.IO.File.Exists(plikKonfiguracyjnySciezka))
                {
                    XDocument plik = XDocument.Load(plikKonfiguracyjnySciezka);

                    int c = plik.Nodes().Count();
                    int d = 0;
                    if (c == 1)
                        d = ((XElement)plik.Nodes().ToArray()[0]).Nodes().Count();
                    // Casting the first node to XElement throws when that node is not an element,
                    // for example a leading comment, and the catch then returns false.
                    XNode[] ns = ((XElement)plik.Nodes().ToArray()[0]).Nodes().ToArray();

                    if (c == 1 && d == 1)
                    {
                        // XPathSelectElement gives null when there is no con/ef element; reading
                        // Value then throws, so the method returns false.
                        UstawieniaBazy.UstawDane(plik.XPathSelectElement("//con/ef").Value);
                        UstawieniaParametry.UstawDane("1.14.00");
                        ZapiszUstawienia();

                        return base.WczytajUstawienia();
                    }

                    // Any other layout goes straight to the base loader.
                    return base.WczytajUstawienia();
                }
                return false;
            }
            catch
            {
                return false;
            }
        }

        // Licencja
        public void UstawLicencje(RodzajPosiadanejLicencji rodzaj, bool wartosc)
        {
            // Sets one flag, adding the kind if it was not present yet.
            Licencje[rodzaj] = wartosc;
        }
        /// <summary>
        /// Reads the company record and all licences, then rebuilds the flags and counts. err may
        /// still hold Błąd licencji from a record whose tax number does not match even when the
        /// method returns true; such records are simply skipped.
        /// </summary>
        public bool WczytajLicencje(out string err)
        {
            if (!Program.BazaMagazyn.Adresy.PobierzAdresy_WgTyp(out tordeTo.Encje.IAdresERP[] a, out err, tordeTo.Encje.TypAdresuERP.Podmiot)
                || a.Count() == 0)
            {
                err = "Błąd wczytywania danych o podmiocie";
                return false;
            }
            // Only the first subject address is used; its NIP, with dashes removed, is compared
            // with every licence record.
            Licencja_Firma = a[0];

            if (adBazaProdukcja.Encje.Licencja.Wczytaj_Wszystkie(out adBazaProdukcja.Encje.Licencja[] l, Program.BazaProdukcji))
            {
                if (l.Count() == 0)
                {
                    err = "Brak licencji";
                    return false;
                }
                // Every kind in lic_k starts as false with count 0; the list holds each kind once,
                // because Add would throw on a duplicate.
                Licencje = new LicencjeProgramu();
                LicencjeIlosci = new Dictionary<RodzajPosiadanejLicencji, int>();
                RodzajPosiadanejLicencji[] lic_k = new RodzajPosiadanejLicencji[]
                { RodzajPosiadanejLicencji.Premium, RodzajPosiadanejLicencji.Standard, RodzajPosiadanejLicencji.GTRafaela,
                    RodzajPosiadanejLicencji.GTRicky, RodzajPosiadanejLicencji.Nexo, RodzajPosiadanejLicencji.EtykietyWlasne,
                    RodzajPosiadanejLicencji.Komisjonowanie, RodzajPosiadanejLicencji.PanelProdukcji, RodzajPosiadanejLicencji.KioskProdukcji,
                    RodzajPosiadanejLicencji.MonitorProdukcji, RodzajPosiadanejLicencji.AutoraportProdukcji, RodzajPosiadanejLicencji.AutoraportMag,
                    RodzajPosiadanejLicencji.EtykietyPrzyjPW, RodzajPosiadanejLicencji.EtykietyPrzyjRWo, RodzajPosiadanejLicencji.GtMag,
                    RodzajPosiadanejLicencji.Kuferek};
                RodzajPosiadanejLicencji[] pierwszeLic = new RodzajPosiadanejLicencji[]
                { RodzajPosiadanejLicencji.Premium, RodzajPosiadanejLicencji.Standard, RodzajPosiadanejLicencji.GTRafaela,
                    RodzajPosiadanejLicencji.GTRicky, RodzajPosiadanejLicencji.EtykietyWlasne};

                foreach (var k in lic_k)
                {
                    Licencje.Add(k, false);
                    LicencjeIlosci.Add(k, 0);
                }

                // Kinds are walked in the order of pierwszeLic and, within a kind, by Id. Each
                // matching record that is not EtykietyWlasne replaces LicencjaProgramu, so the
                // last one wins: if a Premium and a Standard record both match, Standard remains.
                // An EtykietyWlasne record only fills an empty slot, as a Standard copy with Id 0.
                for (int li=0;li<pierwszeLic.Length;li++)
                {
                    var item = pierwszeLic[li];
                    foreach (var licenc in l.Where(l => l.Rodzaj == item).OrderBy(l => l.Id))
                    {
                        if (PorownajNipy(Licencja_Firma.NIP.Replace("-", "").Trim(), licenc.NIP))
                        {
                            if (licenc.Rodzaj == RodzajPosiadanejLicencji.EtykietyWlasne)
                            {
                                if (LicencjaProgramu == null)
                                {
                                    LicencjaProgramu = new adBazaProdukcja.Encje.Licencja(Program.BazaProdukcji)
                                    {
                                        Id = 0,
                                        DataWystawienia = licenc.DataWystawienia,
                                        DataWygasniecia = licenc.DataWygasniecia,
                                        NIP = licenc.NIP,
                                        OpiekunId = licenc.OpiekunId,
                                        Rodzaj = RodzajPosiadanejLicencji.Standard,
                                    };
                                }
                            }
                            else
                                LicencjaProgramu = licenc;
                        }
                        else
                        {
                            // A mismatch only records the error text; the loop goes on and the
                            // record is not used.
                            err = "Błąd licencji";
                        }

                        if (PorownajNipy(Licencja_Firma.NIP.Replace("-", "").Trim(), licenc.NIP))
                        {
                            if (licenc.Rodzaj == RodzajPosiadanejLicencji.PanelProdukcji ||
                                licenc.Rodzaj == RodzajPosiadanejLicencji.KioskProdukcji)
                            {
                                if (LicencjaProgramu == null)
                                {
                                    LicencjaProgramu = new adBazaProdukcja.Encje.Licencja(Program.BazaProdukcji)
                                    {
                                        Id = 0,
                                        DataWystawienia = licenc.DataWystawienia,
                                        DataWygasniecia = licenc.DataWygasniecia,
                                        NIP = licenc.NIP,
                                        OpiekunId = licenc.OpiekunId,
                                        Rodzaj = RodzajPosiadanejLicencji.Standard,
                                    };
                                }
                            }
                        }
                        else
                        {
                            err = "Błąd licencji";
                        }
                    }
                }

                // Without a main licence the method fails, even if records of other kinds are
                // present.
                if (LicencjaProgramu == null)
                {
                    err = "Brak licencji podstawowej";
                    return false;
                }

                // Only a main licence of kind Premium or Standard sets these flags; a main licence
                // of any other kind sets neither.
                if (LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Premium)
                {
                    Licencje[RodzajPosiadanejLicencji.Premium] = true;
                }
                if (LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Standard)
                {
                    Licencje[RodzajPosiadanejLicencji.Standard] = true;
                }
                // Each of the three kinds checked next counts only when exactly one record of it
                // exists, so zero or several records are ignored and Single cannot throw. A
                // matching record sets the flag for RodzajPosiadanejLicencji.Nexo and turns a
                // Standard main licence into that kind; the second check also converts a main
                // licence of its own kind.
                if (l.Count(l => l.Rodzaj == RodzajPosiadanejLicencji.Nexo) == 1)
                {
                    var lic = l.Single(l => l.Rodzaj == RodzajPosiadanejLicencji.Nexo);
                    if (PorownajNipy(Licencja_Firma.NIP.Replace("-", "").Trim(), lic.NIP))
                    {
                        if (LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Standard)
                            LicencjaProgramu.Rodzaj = RodzajPosiadanejLicencji.Nexo;
                        Licencje[RodzajPosiadanejLicencji.Nexo] = true;
                    }
                    else
                    {
                        err = "Błąd licencji";
                    }
                }
                if (l.Count(l => l.Rodzaj == RodzajPosiadanejLicencji.GTRicky) == 1)
                {
                    var lic = l.Single(l => l.Rodzaj == RodzajPosiadanejLicencji.GTRicky);
                    if (PorownajNipy(Licencja_Firma.NIP.Replace("-", "").Trim(), lic.NIP))
                    {
                        if (LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Standard || LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.GTRicky)
                            LicencjaProgramu.Rodzaj = RodzajPosiadanejLicencji.Nexo;
                        Licencje[RodzajPosiadanejLicencji.Nexo] = true;
                    }
                    else
                    {
                        err = "Błąd licencji";
                    }
                }
                if (l.Count(l => l.Rodzaj == RodzajPosiadanejLicencji.GTRafaela) == 1)
                {
                    var lic = l.Single(l => l.Rodzaj == RodzajPosiadanejLicencji.GTRafaela);
                    if (PorownajNipy(Licencja_Firma.NIP.Replace("-", "").Trim(), lic.NIP))
                    {
                        if (LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Standard)
                            LicencjaProgramu.Rodzaj = RodzajPosiadanejLicencji.Nexo;
                        Licencje[RodzajPosiadanejLicencji.Nexo] = true;
                    }
                    else
                    {
                        err = "Błąd licencji";
                    }
                }
                // The Kuferek record with the latest expiry can extend the main licence. If it
                // expires later, the main licence takes over its expiry date and OpiekunId; if it
                // expires earlier, nothing changes.
                if (l.Count(l => l.Rodzaj == RodzajPosiadanejLicencji.Kuferek) > 0)
                {
                    var lic = l.OrderByDescending(l => l.DataWygasniecia).Where(l => l.Rodzaj == RodzajPosiadanejLicencji.Kuferek).First();
                    if (PorownajNipy(Licencja_Firma.NIP.Replace("-", "").Trim(), lic.NIP))
                    {
                        if (lic.DataWygasniecia > LicencjaProgramu.DataWygasniecia)
                        {
                            LicencjaProgramu.DataWygasniecia = lic.DataWygasniecia;
                            LicencjaProgramu.OpiekunId = lic.OpiekunId;
                        }
                    }
                    else
                    {
                        err = "Błąd licencji";
                    }
                }

                // Add-on flags are filled only for a main licence of kind Premium or of the
                // upgraded kind set above.
                if (LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Nexo || LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Premium)
                {
                    if (LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Nexo)
                    {
                        // For the upgraded kind, each add-on listed here needs exactly one record
                        // of its own with a matching tax number.
                        RodzajPosiadanejLicencji[] lic_k2 = new RodzajPosiadanejLicencji[]
                        { RodzajPosiadanejLicencji.Komisjonowanie, RodzajPosiadanejLicencji.PanelProdukcji, RodzajPosiadanejLicencji.KioskProdukcji,
                          RodzajPosiadanejLicencji.MonitorProdukcji,RodzajPosiadanejLicencji.AutoraportProdukcji, RodzajPosiadanejLicencji.AutoraportMag,
                    RodzajPosiadanejLicencji.EtykietyPrzyjPW, RodzajPosiadanejLicencji.EtykietyPrzyjRWo};
                        foreach (var item in lic_k2)
                        {
                            if (l.Count(l => l.Rodzaj == item) == 1)
                            {
                                var lic = l.Single(l => l.Rodzaj == item);
                                if (PorownajNipy(Licencja_Firma.NIP.Replace("-", "").Trim(), lic.NIP))
                                {
                                    Licencje[item] = true;
                                }
                                else
                                {
                                    err = "Błąd licencji";
                                }
                            }
                        }
                    }
                    // Any matching record of the two GT kinds or of Premium switches on all eight
                    // add-ons at once, whether or not add-on records exist.
                    foreach (var l_1 in l.Where(l => l.Rodzaj == RodzajPosiadanejLicencji.GTRicky
                    || l.Rodzaj == RodzajPosiadanejLicencji.GTRafaela
                    || l.Rodzaj == RodzajPosiadanejLicencji.Premium))
                    {
                        if (PorownajNipy(Licencja_Firma.NIP.Replace("-", "").Trim(), l_1.NIP))
                        {
                            Licencje[RodzajPosiadanejLicencji.Komisjonowanie] = true;
                            Licencje[RodzajPosiadanejLicencji.PanelProdukcji] = true;
                            Licencje[RodzajPosiadanejLicencji.MonitorProdukcji] = true;
                            Licencje[RodzajPosiadanejLicencji.KioskProdukcji] = true;
                            Licencje[RodzajPosiadanejLicencji.AutoraportProdukcji] = true;
                            Licencje[RodzajPosiadanejLicencji.AutoraportMag] = true;
                            Licencje[RodzajPosiadanejLicencji.EtykietyPrzyjPW] = true;
                            Licencje[RodzajPosiadanejLicencji.EtykietyPrzyjRWo] = true;
                        }
                        else
                        {
                            err = "Błąd licencji";
                        }
                    }

                    if (Licencje[RodzajPosiadanejLicencji.Premium] || Licencje[RodzajPosiadanejLicencji.GTRicky])
                    {
                        Licencje[RodzajPosiadanejLicencji.Komisjonowanie] = true;
                        Licencje[RodzajPosiadanejLicencji.PanelProdukcji] = true;
                        Licencje[RodzajPosiadanejLicencji.MonitorProdukcji] = true;
                        Licencje[RodzajPosiadanejLicencji.KioskProdukcji] = true;
                        Licencje[RodzajPosiadanejLicencji.AutoraportProdukcji] = true;
                        Licencje[RodzajPosiadanejLicencji.AutoraportMag] = true;
                        Licencje[RodzajPosiadanejLicencji.EtykietyPrzyjPW] = true;
                        Licencje[RodzajPosiadanejLicencji.EtykietyPrzyjRWo] = true;
                    }

                    // Each distinct Klucz of a matching per-key licence adds 3 to that kind's
                    // count, and repeats of a key count once. For example, keys A, A and B give 6.
                    if (LicencjaProgramu.Rodzaj == RodzajPosiadanejLicencji.Nexo)
                    {
                        List<string> kluczeUzyte = new List<string>();
                        foreach (var licKol in l.Where(l => l.Rodzaj == RodzajPosiadanejLicencji.GtMag))
                        {
                            if (PorownajNipy(Licencja_Firma.NIP.Replace("-", "").Trim(), licKol.NIP))
                            {
                                if (kluczeUzyte.Count(k => k == licKol.Klucz) == 0)
                                {
                                    Licencje[RodzajPosiadanejLicencji.GtMag] = true;
                                    LicencjeIlosci[RodzajPosiadanejLicencji.GtMag] += 3;
                                    kluczeUzyte.Add(licKol.Klucz);
                                }
                            }
                            else
                            {
                                err = "Błąd licencji";
                            }
                        }
                    }
                }
                if (LicencjaProgramu == null)
                    return false;
                return true;
            }
            err = "Błąd wczytywania licencji";
            return false;
        }
        /// <summary>
        /// The company number is passed through OczyscIntegera. When it then has 9 characters, the
        /// first digit from 0 to 9 that makes it pass IsValidNIP is appended. The licence value is
        /// compared exactly as given, so it must already be in the same plain form. If no digit
        /// gives a valid number, the 9 characters are compared and cannot equal a 10-character
        /// licence value.
        /// </summary>
        public bool PorownajNipy(string nip, string lic)
        {
            nip = nip.OczyscIntegera();
            if (nip.Length == 9) //jak brakuje ostatniej cyfry to trzeba znaleźć
            {
                for (int i = 0; i <= 9; i++)
                {
                    string n = nip + i.ToString();
                    if (n.IsValidNIP())
                    {
                        nip = n;
                        break;
                    }
                }
            }
            if (nip != lic)
            { return false; }
            return true;
        }

        /// <summary>
        /// Also sets the control library's static user id (0 when there is no user) and drops the
        /// cached positions, so the next read of WybranyUzytkownikStanowisko loads them for the new
        /// user.
        /// </summary>
        public void UstawUzytkownika(adBazaProdukcja.Encje.Uzytkownik uzytkownik)
        {
            WybranyUżytkownik = uzytkownik;
            if (uzytkownik == null)
                KontrolkiADVv2.Uzytkownik_Id = 0;
            else
                KontrolkiADVv2.Uzytkownik_Id = uzytkownik.Id;
            wybranyUzytkownikStanowisko = null;
        }
        /// <summary>
        /// Picks the first workstation whose hostname equals this machine's name. When there is no
        /// match it clears WybranaStacja; on an exception it returns false and keeps the previous
        /// station.
        /// </summary>
        public bool WczytajStacje()
        {
            try
            {
                if (adBazaProdukcja.Encje.StacjaRobocza.Wczytaj_WgHostname(out adBazaProdukcja.Encje.StacjaRobocza[] sz, Program.BazaProdukcji,
                    Program.BazaMagazyn, Program.BazaKadry, System.Environment.MachineName)
                    &&
                    sz.Count() > 0)
                {
                    WybranaStacja = sz[0];
                    return true;
                }
                else
                {
                    WybranaStacja = null;
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Works like the other overload but looks the station up by id.
        /// </summary>
        public bool WczytajStacje(int id_stacji)
        {
            try
            {
                if (adBazaProdukcja.Encje.StacjaRobocza.Wczytaj(out adBazaProdukcja.Encje.StacjaRobocza s, Program.BazaProdukcji,
                    Program.BazaMagazyn, Program.BazaKadry, id_stacji))
                {
                    WybranaStacja = s;
                    return true;
                }
                else
                {
                    WybranaStacja = null;
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Writes a Windows shortcut to the desktop through the shell link COM interfaces. The
        /// shortcut starts this executable with -kr and the user id, with -xml and the startup file
        /// unless PlikStartowy is the empty string, and with -ha and the password unless the
        /// password is a single space. Any failure returns false.
        /// </summary>
        public bool ZapiszSkrot(string user, int user_id, string haslo)
        {
            try
            {
                IShellLink link = (IShellLink)new ShellLink();
                link.SetDescription("ProdukcjaGT");
                link.SetPath(System.Reflection.Assembly.GetExecutingAssembly().Location);
                link.SetWorkingDirectory(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location));
                if (Handler.PlikStartowy != "")
                {
                    if (haslo == " ")
                        link.SetArguments("-xml \"" + Handler.PlikStartowy + "\" -kr " + user_id.ToString());
                    else
                        link.SetArguments("-xml \"" + Handler.PlikStartowy + "\" -kr " + user_id.ToString() + " -ha " + haslo);
                }
                else
                {
                    if (haslo == " ")
                        link.SetArguments("-kr " + user_id.ToString());
                    else
                        link.SetArguments("-kr " + user_id.ToString() + " -ha " + haslo);
                }

                IPersistFile file = (IPersistFile)link;
                string desktopPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
                // The file name is built from the user text, so characters that are not allowed in
                // paths make this throw and the method return false.
                file.Save(System.IO.Path.Combine(desktopPath, "ProdukcjaGT - " + user + ".lnk"), false);

                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Builds the same kind of shortcut, named after the station, with -sr and the station id
        /// placed before -xml.
        /// </summary>
        public bool ZapiszSkrotStacjiRoboczej(string stacja, int stacja_id)
        {
            try
            {
                IShellLink link = (IShellLink)new ShellLink();
                link.SetDescription("ProdukcjaGT");
                link.SetPath(System.Reflection.Assembly.GetExecutingAssembly().Location);
                link.SetWorkingDirectory(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location));
                if (Handler.PlikStartowy != "")
                    link.SetArguments("-sr " + stacja_id.ToString() + " -xml \"" + Handler.PlikStartowy + "\"");
                else
                    link.SetArguments("-sr " + stacja_id.ToString());

                IPersistFile file = (IPersistFile)link;
                string desktopPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
                file.Save(System.IO.Path.Combine(desktopPath, "ProdukcjaGT - " + stacja + ".lnk"), false);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// The two overloads match the Application.ThreadException and AppDomain.UnhandledException
        /// handler signatures; both log the exception text with the local time rather than CzasNow.
        /// </summary>
        public void ZrzutBledu(object sender, System.Threading.ThreadExceptionEventArgs t)
        {
            Handler.ZrzucLog(DateTime.Now, t.Exception.ToString());
        }
        public void ZrzutBledu(object sender, UnhandledExceptionEventArgs t)
        {
            Handler.ZrzucLog(DateTime.Now, t.ExceptionObject.ToString());
        }
        /// <summary>
        /// Pauses every active assignment whose status is W_tolku at CzasNow, then clears AutoPauza
        /// on every active assignment that has it, saving only that flag. Both loops use the list
        /// loaded before pausing, and nothing happens when that load fails.
        /// </summary>
        public void ZablokujDemo()
        {
            if (Przydział.Wczytaj_WgStatusAktywne(out Przydział[] p, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
            {
                foreach (var p1 in p)
                {
                    if (p1.StatusPrzydzialu == StatusPrzydzialu.W_tolku)
                    {
                        Program.BazaProdukcji.SpauzujPrzydzial(p1.Id, false, Handler.CzasNow);
                    }
                }
                foreach (var p1 in p)
                {
                    if (p1.AutoPauza)
                    {
                        p1.AutoPauza = false;
                        p1.ZapiszTylkoAutopauza(Program.BazaProdukcji);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the exportable settings as children of a Parametry root, each named after its
        /// setting with the value in a CDATA section, leaving out a fixed list of names such as
        /// ParOgolne_RodzajERP. A setting name that is not a valid XML name makes XElement throw
        /// and the method return false; a failed load also returns false without writing anything.
        /// </summary>
        public bool ExportujParametry(string path)
        {
            try
            {
                XDocument xDocument = new XDocument();
                XElement root = new XElement("Parametry");
                xDocument.Add(root);
                if (adBazaProdukcja.Encje.PoleUstawienia.Wczytaj_PodExport(out adBazaProdukcja.Encje.PoleUstawienia[] p,
                    Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                {
                    foreach (var p1 in p)
                    {
                        if (p1.Nazwa != "ParOgolne_RodzajERP"
                            && p1.Nazwa != "ParOgolne_FlagaPoInstalacji"
                            && p1.Nazwa != "ParOgolne_FlagaPoMigracji"
                            && p1.Nazwa != "ParOgolne_StempelUF_AWP"
                            && p1.Nazwa != "ParOgolne_fZKtz"
                            && p1.Nazwa != "ParOgolne_fZKwt"
                            && p1.Nazwa != "ParOgolne_fZKwy"
                            && p1.Nazwa != "ParOgolne_fZKza"
                            && p1.Nazwa != "ParOgolne_fZKan"
                            && p1.Nazwa != "ParOgolne_kontoFlag"
                            && p1.Nazwa != "ParOgolne_OdprawyKonto"
                            && p1.Nazwa != "ParBibliotekiPlikow_CechaNieDrukujEtykiety"
                            && p1.Nazwa != "ParMontazysta_AwpKonto"
                            && p1.Nazwa != "ParMontazysta_AwpMagazyn"
                            && p1.Nazwa != "ParMontazysta_AwpMagazyn2"
                            && p1.Nazwa != "ParMontazysta_KategoriaPW"
                            && p1.Nazwa != "ParMontazysta_KategoriaRW"
                            && p1.Nazwa != "ParMontazysta_KategoriaRWo"
                            && p1.Nazwa != "ParMontazysta_DefiniowalnePW"
                            && p1.Nazwa != "ParMontazysta_DefiniowalneRW"
                            && p1.Nazwa != "ParMontazysta_DefiniowalneRWo"
                            && p1.Nazwa != "ParMontazysta_UslugaRobocizny"
                            && p1.Nazwa != "ParTechnolog_CechaPaletowa"
                            && p1.Nazwa != "ParZaopatrzenie_CechaMasowa"
                            && p1.Nazwa != "ParTechnolog_CechaPaletowaRozszczelniona")
                        {
                            root.Add(new XElement(p1.Nazwa, new XCData(p1.Wartosc.NaString())));
                        }

                    }
                    xDocument.Save(path);
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Reads the shape ExportujParametry writes: each child element of Parametry updates the
        /// setting with that name or creates a new plain one. Names are not filtered, so names the
        /// export skips are still imported when present. Settings are saved one by one, and the
        /// first failed save returns false with the earlier ones already saved.
        /// </summary>
        public bool ImportujUstawienia(string path)
        {
            try
            {
                if (File.Exists(path))
                {
                    XDocument xDocument = XDocument.Load(path);
                    XElement root = xDocument.Element("Parametry");
                    foreach (var nodes in root.Nodes())
                    {
                        if (nodes is XElement)
                        {
                            var name = ((XElement)nodes).Name.ToString();
                            var value = ((XElement)nodes).Value;
                            adBazaProdukcja.Encje.PoleUstawienia p = null;
                            if (adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwa(out p, Program.BazaProdukcji, name))
                            {
                                if (p != null)
                                {
                                    // An existing setting keeps its Id and other fields; only
                                    // Wartosc is replaced.
                                    p.Wartosc = value;
                                }
                            }
                            else
                            {
                                p = new adBazaProdukcja.Encje.PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn,
                                    Program.BazaKadry)
                                {
                                    Id = 0,
                                    Buffor = null,
                                    NadPoleUstawienia = null,
                                    Nazwa = name,
                                    PodPola = new List<adBazaProdukcja.Encje.PoleUstawienia>(),
                                    Rodzaj = adBazaProdukcja.Encje.RodzajPolaUstawien.ZwyklePole,
                                    Użytkownik = null,
                                    Wartosc = value
                                };
                            }
                            if (!p.Zapisz())
                            {
                                return false;
                            }
                        }
                    }
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Takes the last non-blank line of setup.ini in the common application data folder as the
        /// installer's path, and stores that file in the database as an Instalator file named after
        /// its product version, unless a file with that name already exists. Returns the save
        /// result, or false when anything is missing, already stored or throws.
        /// </summary>
        public bool WgrajInstalator(BazaProdukcji bazaPGT)
        {
            try
            {
                string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Syvazo Sp. z o.o", "Produkcja GT", "setup.ini");
                if (File.Exists(path))
                {
                    string[] lines = File.ReadAllLines(path);
                    // Last throws when the file has only blank lines, and the outer catch turns
                    // that into false.
                    var plik = lines.Where(s => s.Trim().Length > 0).Last();
                    if (plik.Trim().Length > 0)
                    {
                        if (File.Exists(plik))
                        {
                            FileVersionInfo f = FileVersionInfo.GetVersionInfo(plik);
                            string wersjaPliku = f.ProductVersion.Trim();
                            // n.Count() == 0 means this version is not stored yet; a failed lookup
                            // also skips storing.
                            if (PlikNaglowek.Wczytaj_WgNazwa(out PlikNaglowek[] n, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, "PGT_setup_" + wersjaPliku + ".exe")
                                && n.Count() == 0)
                            {
                                try
                                {
                                    // The whole installer is read into memory before it is saved
                                    // as binary content.
                                    byte[] fileBytes = File.ReadAllBytes(plik);
                                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(plik);
                                    // WielkoscKB is a decimal, so 3072 bytes gives 3 and 1536
                                    // bytes gives 1.5.
                                    PlikNaglowek pl = new PlikNaglowek(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                                    {
                                        Id = 0,
                                        DataUtworzenia = bazaPGT.CzasSerwera(false),
                                        Haslo = "P@$$w0rd",
                                        OryginalnaNazwa = "PGT_setup_" + wersjaPliku + ".exe",
                                        OstatnioOtwierany = bazaPGT.CzasSerwera(false),
                                        Rodzaj = adBazaProdukcja.Encje.RodzajPliku.Instalator,
                                        UtworzonyPrzez = null,
                                        WielkoscKB = ((decimal)fileInfo.Length / 1024),

                                        Binaria = new PlikBinaria(bazaPGT)
                                        {
                                            Id = 0,
                                            Zawartosc = fileBytes,
                                        },
                                        LokalizacjaSieciowa = false,
                                        SciezkaSieciowa = "",
                                        TerminWaznosci = null
                                    };
                                    var c = pl.Zapisz(bazaPGT, true);
                                    if (c)
                                    {
                                        // Versions are compared as numbers with the dot parts
                                        // weighted 10000, 100 and 1: 2.3.5 gives 20305 and 2.4.0
                                        // gives 20400. WersjaInstalatora therefore moves to the
                                        // file's version only when that version is higher. A
                                        // version with fewer than three parts throws here, after
                                        // the file is saved, and the outer catch returns false.
                                        string wersja = Handler.ParametryOgolne.WersjaInstalatora;
                                        int wersja1 = wersja.Split('.')[0].NaInt();
                                        int wersja2 = wersja.Split('.')[1].NaInt();
                                        int wersja3 = wersja.Split('.')[2].NaInt();

                                        int wersja4 = wersjaPliku.Split('.')[0].NaInt();
                                        int wersja5 = wersjaPliku.Split('.')[1].NaInt();
                                        int wersja6 = wersjaPliku.Split('.')[2].NaInt();
                                        int wersjaL = wersja1 * 10000 + wersja2 * 100 + wersja3;
                                        int wersjaP = wersja4 * 10000 + wersja5 * 100 + wersja6;
                                        if (wersjaL < wersjaP)
                                        {
                                            Handler.ParametryOgolne.WersjaInstalatora = wersjaPliku;
                                        }
                                    }
                                    return c;
                                }
                                catch (IOException)
                                {

                                    return false;
                                }
                            }
                        }
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
    }

    /// <summary>
    /// The licences the program holds, by kind; a kind that WczytajLicencje did not read is not held. The settings
    /// also look a module's licence up by the module's number ((byte)RodzajModulu): the licence of that module.
    /// </summary>
    public class LicencjeProgramu : Dictionary<RodzajPosiadanejLicencji, bool>
    {
        /// <summary>
        /// Reads return false for kinds that are not in the dictionary instead of throwing; writes
        /// add or replace the entry.
        /// </summary>
        public new bool this[RodzajPosiadanejLicencji rodzaj]
        {
            get { return TryGetValue(rodzaj, out bool wartosc) && wartosc; }
            set { base[rodzaj] = value; }
        }

        /// <summary>
        /// Only three module numbers map to a licence kind; any other number gives false.
        /// </summary>
        public bool this[byte modul]
        {
            get
            {
                switch ((RodzajModulu)modul)
                {
                    case RodzajModulu.Technolog: return this[RodzajPosiadanejLicencji.Technolog];
                    case RodzajModulu.Magazynier: return this[RodzajPosiadanejLicencji.Magazynierzy];
                    case RodzajModulu.Handlowiec: return this[RodzajPosiadanejLicencji.Handlowiec];
                    default: return false;
                }
            }
        }
    }
}

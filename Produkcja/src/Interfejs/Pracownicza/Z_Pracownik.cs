/*
 * Hosts one workstation's worker screen as a control that swaps, inside a single table layout,
 * between a PIN pad and the worker panel. The constructor binds the station, picks the worker and
 * ends by calling PokazPinPad, so every instance starts on the PIN pad. PokazPinPad and
 * KontrolaZmian reload the station from the databases and close or reset the tab through the host
 * F_Glowne form when its worker was removed or replaced. PokazPracownika is the other half of the
 * swap: it records the login, shows the worker panel and raises notifications.
 */
using System.Windows.Forms;
using DevExpress.XtraBars;
using adBazaProdukcja;

using adBazaProdukcja.Encje;

namespace Produkcja.Interfejs.Pracownicza
{
    public partial class Z_Pracownik : UserControl
    {
        #region Pola i Włąściwości

        
        /// <summary>
        /// Set by the constructor; its Id is used to reload the station, and its Pracownik is
        /// compared with the reloaded one to detect a change of worker.
        /// </summary>
        public adBazaProdukcja.Encje.Stanowisko Stanowisko
        {
            get;
            private set;
        }
        #endregion

        #region Konstruktory
        /// <summary>
        /// Builds only the layout and leaves Stanowisko unset; the methods that reload the station
        /// by Stanowisko.Id rely on the other constructor.
        /// </summary>
        public Z_Pracownik()
        {
            InitializeComponent();
        }
        public Z_Pracownik(adBazaProdukcja.Encje.Stanowisko st, DevExpress.XtraTab.XtraTabPage _zakladka, string rfid = "", Pracownik rfidPracownik = null)
        {
            components = null;

            zakladka = _zakladka;

            InitializeComponent();

            Stanowisko = st;
            f_pracownik.Stanowisko = st;
           
            f_pinpad.z_pracownik = this;
            f_pinpad.UstawWszystko();
            // In shared mode a worker identified by RFID replaces the station's assigned worker;
            // in any other mode, or without an RFID worker, the station's own worker is used.
            if (st.Tryb == TrybStanowiska.Wspoldzielone && rfidPracownik != null)
            {
                f_pracownik.pracownik = rfidPracownik;
            }
            else
            {
                f_pracownik.pracownik = st.Pracownik;
            }
            
            f_pinpad.pin = f_pracownik.pracownik.PIN;
            f_pracownik.Zakladka = this;

            f_pracownik.UstawWszystko();

            // Loads the station's in-progress assignment straight into the panel's
            // wybrany_przydzial field.
            Program.BazaProdukcji.PrzydzialStanowiskaWToku(out f_pracownik.wybrany_przydzial, st);

            PokazPinPad(rfid,rfidPracownik);
        }

        /// <summary>
        /// Może się zdarzyć sytuacja w której po wybraniu zakladki zjezdza na wybór kartotek
        /// mimo że pracownik jest zalogowany. (typowo gdy system był przeciążony)
        /// Ta funkcja sprawdza i  jeśli to konieczne zamyka zakładkę 
        /// </summary>
        public bool KontrolaZmian()
        {
            adBazaProdukcja.Encje.Stanowisko stanowisko;
            // If the reload fails or gives null, the method falls through and returns true, as if
            // nothing changed.
            if (adBazaProdukcja.Encje.Stanowisko.Wczytaj(out stanowisko,Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, Stanowisko.Id) && stanowisko != null)
            {
                try
                {
                    // The cast throws if the host form is not F_Glowne; that and any other
                    // exception are swallowed and the method returns true.
                    F_Glowne glowne = (F_Glowne)FindForm();
                    if((glowne != null) && (stanowisko.Pracownik == null))
                    {
                        glowne.ZamknijZakladke(stanowisko);
                        return false;
                    }
                    // Another worker is now assigned, so the station is reset rather than the tab
                    // closed; false means the tab was closed or reset.
                    if ((glowne != null) && (stanowisko.Pracownik != null) && (stanowisko.Pracownik.Id != Stanowisko.Pracownik.Id))
                    {
                        glowne.ZresetujStanowisko(stanowisko);
                        return false;
                    }
                }
                catch
                {

                }
            }
            return true;
        }

        /// <summary>
        /// Pokazuje okienko wpisania pinu.
        /// </summary>
        public void PokazPinPad(string rfid="",Pracownik rfidPracownik=null)
        {
            #region sprawdzanie zmian na bazie

            adBazaProdukcja.Encje.Stanowisko stanowisko;
            // Same check as KontrolaZmian but without the try/catch; when the worker was removed
            // or replaced the PIN pad is not shown.
            if (adBazaProdukcja.Encje.Stanowisko.Wczytaj(out stanowisko,Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, Stanowisko.Id) && stanowisko != null)
            {
                if (stanowisko.Pracownik == null)
                {
                    if (FindForm() != null)
                        ((F_Glowne)FindForm()).ZamknijZakladke(stanowisko);
                    return;
                }
                if ((stanowisko.Pracownik != null) && (stanowisko.Pracownik.Id != Stanowisko.Pracownik.Id))
                {
                    if (FindForm() != null)
                        ((F_Glowne)FindForm()).ZresetujStanowisko(stanowisko);
                    return;
                }
            }
            #endregion
            // Refreshes the expected PIN, since the current worker can change after construction,
            // for example by a shared-mode RFID login below.
            if (f_pracownik.pracownik != null) f_pinpad.pin = f_pracownik.pracownik.PIN;

            // Row 0 takes all height and row 1 none; on the 1600x900 layout the pad row is 900
            // high and the pad sits in the 1000-wide middle column with 300 on each side.
            // PokazPracownika reverses these four values.
            f_tab.RowStyles[0].SizeType = SizeType.Percent;
            f_tab.RowStyles[0].Height = 100;
            f_tab.RowStyles[1].SizeType = SizeType.Absolute;
            f_tab.RowStyles[1].Height = 0;
            f_pracownik.Visible = false;

            f_pinpad.Visible = true;
            f_pinpad.adSliderPanel1.SlideTo(0);
            f_pinpad.Enabled = true;
            f_pracownik.Enabled = false;

            f_pinpad.CL();
            // The lock countdown is -1 while the pad is shown; PokazPracownika restarts it at
            // Czas_blokady_max.
            f_pracownik.Czas_do_blokady = -1;

            if (Ustawienia.Handler.ParametryOgolne.UkryjPrzydzialy)
            {
                f_pracownik.c_SRprzydzialy1.PrzedPokazaniem();
            }
            // Locks are released for both the assigned worker and the current worker, because in
            // shared mode they can differ.
            Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Pracownika_Konsola, f_pracownik.Stanowisko.Pracownik_Id, null);
            Blokada.ZdejmijBlokade(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, TypObiektu.Pracownika_Konsola, f_pracownik.pracownik.Id, null);

            if (rfid != "" && stanowisko != null)
            {
                // Without a sharing mode, RFID logs in only when the scanned value equals the
                // assigned worker's non-empty RFID.
                if (stanowisko.Tryb == TrybStanowiska.NONE)
                {
                    if (stanowisko.Pracownik.RFID != "" && stanowisko.Pracownik.RFID == rfid)
                    {
                        f_pinpad.Loguj(true);
                    }
                }

                if (stanowisko.Tryb == TrybStanowiska.Wspoldzielone && rfidPracownik != null)
                {
                    f_pracownik.pracownik = rfidPracownik;
                    f_pinpad.Loguj(true);
                }
            }
        }
        /// <summary>
        /// Pokazuje okienko wyboru zanjlecen
        /// </summary>
        public void PokazPracownika(bool rfid, bool poswiadczenie, Uzytkownik user)
        {
            // Each login writes a Stempel when stamps are enabled; rfid takes precedence, so
            // rfid=false with poswiadczenie=true gives LogowaniePoswiadczeniem.
            if ( Ustawienia.Handler.ParametryKadr.Stemple)
            {
                Stempel stempel = new Stempel(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry,null)
                {
                    Id = 0,
                    Buffor = null,
                    Data = Program.BazaProdukcji.CzasSerwera(),
                    Pracownik = f_pracownik.pracownik,
                    Uzytkownik = user,
                    Rodzaj = rfid ? RodzajStempa.LogowanieRFID : (poswiadczenie ? RodzajStempa.LogowaniePoswiadczeniem : RodzajStempa.LogowaniePinem),
                    StacjaRobocza = Ustawienia.Handler.WybranaStacja,
                    Stanowisko = Stanowisko
                };
                stempel.Zapisz(null);

            }

            // Login time comes from the server clock, and only the last-login fields are saved.
            Stanowisko.OstatnieLogowaniePracownika = Program.BazaProdukcji.CzasSerwera();
            Stanowisko.OstatniPracownik = f_pracownik.pracownik;
            Stanowisko.ZapiszTylkoOstatnieLogowanie();

            f_tab.RowStyles[0].SizeType = SizeType.Absolute;
            f_tab.RowStyles[0].Height = 0;
            f_tab.RowStyles[1].SizeType = SizeType.Percent;
            f_tab.RowStyles[1].Height = 100;
            f_pracownik.Visible = true;
            f_pinpad.Visible = false;
            f_pinpad.Enabled = false;
            f_pracownik.Enabled = true;
            f_pracownik.Odśwież(true);
            f_pracownik.ZwinWybor(true);
            f_pracownik.Czas_do_blokady = f_pracownik.Czas_blokady_max;
            f_pracownik.c_SRraporty1.SchowajHistorie();
            f_pracownik.UstawPage(0);
            // Lets the switched layout paint before any notification pop-ups appear.
            Application.DoEvents();

            #region Powiadomienia
            if (Ustawienia.Handler.ParametryOgolne.PowiadomieniaAnulowanychZP == UstawieniaProdukcja.PowiadomieniaAnulowanychZadan.Wszystkie || Ustawienia.Handler.ParametryOgolne.PowiadomieniaAnulowanychZP == UstawieniaProdukcja.PowiadomieniaAnulowanychZadan.TylkoDanejStacji
                || Ustawienia.Handler.ParametryOgolne.PowiadomieniaAnulowanychZP == UstawieniaProdukcja.PowiadomieniaAnulowanychZadan.TylkoPoZalogowaniu)
            {
                Powiadomienie[] wszystkiePowiadomienia = null;
                // Notifications are fetched for the station's assigned worker id, not for
                // f_pracownik.pracownik.
                if (Program.BazaProdukcji.PobierzPowiadomieniaPracownika(out wszystkiePowiadomienia, f_pracownik.Stanowisko.Pracownik_Id))
                {
                    foreach (var powiadomienie in wszystkiePowiadomienia)
                    {
                        F_Alert.PopUp(powiadomienie);
                    }
                }
            }
            #endregion

            // Enabled last, after the layout switch and the pop-ups.
            f_pracownik.f_poPokazaniu.Enabled = true;
        }
        #endregion
    }
}

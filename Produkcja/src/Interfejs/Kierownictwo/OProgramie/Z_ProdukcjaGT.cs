/*
 * Fills an information panel with licence, module, licensee, support contact, database and version
 * details read from Ustawienia.Handler and Program when the control is built, and handles clicks
 * on its links and labels. The constructor and adLabel10_Click share one piece of state: an
 * underlined font on adLabel10 means a newer installer was reported, and only then does a click
 * start the update path. That path looks up the installer file in the databases, compares version
 * numbers, asks the user, then hands the newest matching file to Program.UruchomInstalator.
 */
using tordeTo;
using adKontrolki;
using adLicencja;
using adWspolne;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using adBazaProdukcja.Encje;
using DevExpress.XtraEditors.DXErrorProvider;

namespace Produkcja.Interfejs.Kierownictwo.OProgramie
{
    public partial class Z_ProdukcjaGT : UserControl
    {
        public Z_ProdukcjaGT()
        {
            // Every f_ and adLabel field is created here, so this must run before anything below
            // touches them; whatever is not overwritten keeps its designer text such as "ZZZ" or
            // "brak".
            InitializeComponent();

            // Runtime data from settings and the database connection is filled in only outside
            // design mode.
            if (!DesignMode)
            {                
                #region Informacje o licencji
                // Without a licence object this whole block is skipped and all these fields keep
                // their designer placeholders; the installer-version part after the region still
                // runs.
                if (Ustawienia.Handler.LicencjaProgramu != null)
                {
                    //rodzaj
                    if ((Ustawienia.Handler.LicencjaProgramu).Rodzaj == RodzajPosiadanejLicencji.WersjaProduktowa_Demo_30_dni)
                    {
                        // The three kind checks are independent; a licence kind matching none of
                        // them leaves the designer text "ZZZ" in place.
                        f_licencja.Text = "Demo";
                        f_licencja.ForeColor = Color.DeepSkyBlue;
                    }
                    if ((Ustawienia.Handler.LicencjaProgramu).Rodzaj == RodzajPosiadanejLicencji.WersjaArchiwum_Lite)
                    {
                        f_licencja.Text = "Lite";
                        f_licencja.ForeColor = Color.LimeGreen;
                    }
                    if ((Ustawienia.Handler.LicencjaProgramu).Rodzaj == RodzajPosiadanejLicencji.WersjaArchiwum_Pelna)
                    {
                        f_licencja.Text = "Pełna";
                        f_licencja.ForeColor = Color.Crimson;
                    }

                    //do kiedy
                    f_licencjaDo.Text = (Ustawienia.Handler.LicencjaProgramu).DataWygasniecia.DataPL();
                    // The expiry date counts as expired on the day itself because of >=; with
                    // expiry 15 days ahead the difference is 15, which is at most 30, so the
                    // orange "expiring" branch is taken, while 31 days ahead gives the green
                    // branch.
                    if (DateTime.Today >= (Ustawienia.Handler.LicencjaProgramu).DataWygasniecia)
                    {
                        f_licencjaDo.ForeColor = Color.Red;
                        // Building the font from the existing one keeps its family and size and
                        // changes only the style to bold.
                        f_licencjaDo.Font = new Font(f_licencjaDo.Font, FontStyle.Bold);
                        f_licencjaDo.Text = f_licencjaDo.Text + " LICENCJA WYGASŁA";
                    }
                    else if (((Ustawienia.Handler.LicencjaProgramu).DataWygasniecia - DateTime.Today).TotalDays <= 30)
                    {
                        f_licencjaDo.ForeColor = Color.OrangeRed;
                        f_licencjaDo.Font = new Font(f_licencjaDo.Font, FontStyle.Bold);
                        f_licencjaDo.Text = f_licencjaDo.Text + " LICENCJA WYGASAJĄCA";
                    }
                    else
                    {
                        f_licencjaDo.ForeColor = Color.DarkGreen;
                        f_licencjaDo.Text = f_licencjaDo.Text + " LICENCJA AKTYWNA";
                    }

                    //moduły
                    if (Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.PLUS_Technologie]) f_modulTechnolog.Text = "jest";
                    // Like the line above, each module label changes to "jest" only when its flag
                    // is true, otherwise it keeps "brak" from the designer.
                    if (Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.PLUS_Handlowiec]) f_modulHandlowiec.Text = "jest";
                    if (Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.PLUS_HR]) f_modulKadry.Text = "jest";
                    if (Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.PLUS_Zaopatrzenie]) f_modulZaopatrzenie.Text = "jest";
                    if (Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.PLUS_Montazysta]) f_modulMontazysta.Text = "jest";
                    if (Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.PLUS_BibliotekaDokumentow]) f_modulBibliotekaDokumentow.Text = "jest";
                    if (Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.PLUS_ParkMaszyn]) f_modulParkMaszyn.Text = "jest";
                    if (Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.PLUS_SystemPowiadomien]) f_modulSystemPowiadomien.Text = "jest";
                    // The data collectors module also shows its licensed count, so a count of 3
                    // gives "jest (3)".
                    if (Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.PLUS_KolektoryDanych]) f_modulKolektory.Text = "jest (" + Ustawienia.Handler.LicencjeIlosci[RodzajPosiadanejLicencji.PLUS_KolektoryDanych].ToString() + ")";

                    //wersja i data
                    f_wersja.Text = Ustawienia.Handler.Wersja + " z dnia " + Ustawienia.Handler.WersjaZDnia.DataPL();

                    //dodawanie licencji w serwisie
                    if (Ustawienia.Handler.TrybSerwisowy) f_dodajLicencje.Enabled = true;

                    // The licensee's web field is always "-" in both branches, so
                    // linkLabel2_LinkClicked never opens anything for it.
                    if (Ustawienia.Handler.Licencja_Firma != null)
                    {
                        f_podmiot.Text = Ustawienia.Handler.Licencja_Firma.PelnaNazwa + ", " + Ustawienia.Handler.Licencja_Firma.AdresCaly + ", " + Ustawienia.Handler.Licencja_Firma.Kod + " " + Ustawienia.Handler.Licencja_Firma.Miejscowosc;
                        f_podmiot_nip.Text = Ustawienia.Handler.Licencja_Firma.NIP;
                        f_podmiot_tel.Text = Ustawienia.Handler.Licencja_Firma.Telefon;
                        f_podmiot_www.Text = "-";
                    }
                    else
                    {
                        f_podmiot.Text = "-";
                        f_podmiot_nip.Text = "-";
                        f_podmiot_tel.Text = "-";
                        f_podmiot_www.Text = "-";
                    }

                    //opiekun
                    if (Ustawienia.Handler.Opiekun != null)
                    {
                        // Both phone numbers are joined with ", " whether or not either one is
                        // empty.
                        f_opiekun.Text = Ustawienia.Handler.Opiekun.Nazwa + ", " + Ustawienia.Handler.Opiekun.Ulica + ", " + Ustawienia.Handler.Opiekun.Kod + " " + Ustawienia.Handler.Opiekun.Miasto;
                        f_opiekun_email.Text = Ustawienia.Handler.Opiekun.EMail;
                        f_opiekun_tel.Text = Ustawienia.Handler.Opiekun.Telefon1 + ", " + Ustawienia.Handler.Opiekun.Telefon2;
                        f_opiekun_www.Text = Ustawienia.Handler.Opiekun.WWW;
                    }
                    else
                    {
                        f_opiekun.Text = "-";
                        f_opiekun_email.Text = "-";
                        f_opiekun_tel.Text = "-";
                        f_opiekun_www.Text = "-";
                    }

                    //baza danych
                    f_baza.Text = Program.BazaMagazyn.BazaSQL.MsSQL_con.DataSource + " [" + Program.BazaMagazyn.BazaSQL.MsSQL_con.Database + "] (" + Ustawienia.Handler.RodzajERP + ")";
                }
                #endregion

                //Wersja programu
                if (Program.DostepnaMalaZmianaWersji == true)
                {
                    // The underline is the marker adLabel10_Click checks before doing anything;
                    // the hand cursor shows the label is clickable.
                    adLabel10.Font = new Font(adLabel10.Font, FontStyle.Underline);
                    adLabel10.Cursor = Cursors.Hand;

                    adLabel10.Text = Ustawienia.Handler.ParametryOgolne.WersjaInstalatora + " (zainstaluj)";
                }
                else
                {
                    // When no minor update is flagged, a blank installer version leaves the
                    // designer "-" on the label.
                    if (Ustawienia.Handler.ParametryOgolne.WersjaInstalatora.NaString().Trim() != "")
                    {
                        adLabel10.Text = Ustawienia.Handler.ParametryOgolne.WersjaInstalatora;
                    }
                }
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the default mail handler addressed to the clicked label's text, with a fixed
            // subject line.
            System.Diagnostics.Process.Start(string.Format("mailto:{0}?subject={1}", ((LinkLabel)sender).Text, "ProdukcjaGT - pytanie"));
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Labels holding the "-" placeholder are ignored, and any exception from starting the
            // link is caught and dropped, so a failed click does nothing.
            if (((LinkLabel)sender).Text != "-")
            {
                try
                {
                    System.Diagnostics.Process.Start(((LinkLabel)sender).Text);
                }
                catch
                {
                }
            }
        }

        private void adLabel17_Click(object sender, EventArgs e)
        {

        }

        private void f_dodajLicencje_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link is enabled only when the constructor found service mode, so this is
            // reachable only then.
            F_DodajLicencje.PopUp();
        }

        private void adLabel16_Click(object sender, EventArgs e)
        {
            // Only a user with the Serwisant role gets the support-contact dialog; for everyone
            // else the click does nothing.
            if (Ustawienia.Handler.WybranyUżytkownik.Rola == adBazaProdukcja.Encje.Rola.Serwisant)
                F_Opiekun.PopUp();
        }

        #region Aktualizacja wersji programu
        private void adLabel10_Click(object sender, EventArgs e)
        {
            // Runs only when the constructor underlined the label, that is when
            // Program.DostepnaMalaZmianaWersji was true.
            if (adLabel10.Font.Underline == true)
            {
                string wersjaInstalatora = Ustawienia.Handler.ParametryOgolne.WersjaInstalatora;
                string wersja = Ustawienia.Handler.Wersja;

                // Both version strings are split on dots into integers, so "1.42.7" becomes [1,
                // 42, 7]; the check below reads indexes 0 to 2, so each string needs at least
                // three parts.
                var wersjaInstalatoraPartie = wersjaInstalatora.Split('.').Select(x => x.NaInt()).ToArray();
                var wersjaProgramuPartie = wersja.Split('.').Select(x => x.NaInt()).ToArray();

                // pobranie plików
                PlikNaglowek[] pliki;
                // Searches three databases for files named after the installer version, such as
                // "PGT_setup_1.42.7.exe"; nothing happens unless the lookup returns true and finds
                // at least one file.
                if (PlikNaglowek.Wczytaj_WgNazwa(out pliki, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, "PGT_setup_" + wersjaInstalatora + ".exe"))
                {
                    if (pliki.Count() > 0)
                    {
                        // Only a change in the third part qualifies: installer 1.42.7 against
                        // program 1.42.5 prompts, while 1.43.0 against 1.42.5 or 1.42.5 against
                        // 1.42.5 does nothing.
                        if (wersjaInstalatoraPartie[0] == wersjaProgramuPartie[0] && wersjaInstalatoraPartie[1] == wersjaProgramuPartie[1] && wersjaInstalatoraPartie[2] > wersjaProgramuPartie[2])
                        {
                            // A new topmost form is the dialog's owner so it shows above other
                            // windows; on Yes the main window's closing flag is set before the
                            // installer starts, and the file with the highest Id is the one passed
                            // on.
                            if (MessageBox.Show(new Form { TopMost = true, StartPosition = FormStartPosition.CenterScreen }, "Wersja programu: " + Ustawienia.Handler.Wersja + " jest niższa niż najnowsza dostępna wersja: " + wersjaInstalatora + ". Zaktualizować program do nowszej wersji?", "Stara wersja programu", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                            {
                                // zamknij aplikację
                                Program.Kierownictwo_Glowne.zamykanie = true;

                                // ostatni (najnowszy) plik
                                Program.UruchomInstalator(pliki.OrderBy(x => x.Id).Last());
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}

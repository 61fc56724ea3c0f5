/*
 * Service-tools page for management: it hosts the data-integrity and SQL sub-pages plus a set of
 * switches that edit the application-wide settings held in Ustawienia.Handler. Serwis_Przygotuj
 * must run after construction; it prepares the two nested controls, copies the current settings
 * into the check boxes, text boxes, numeric box and two combo lists, and hides parts that depend
 * on the company NIP. After that, each input's change handler writes its value straight back into
 * the same settings object, and only the connection dialog calls ZapiszUstawienia. The buttons run
 * test prints, change the database connection and restart the program, or export and import the
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using tordeTo.Encje;
using soldeRio.Encje;
using adBazaProdukcja.Encje;
using adKontrolki;
using adKontrolki.Okna;
using zenmeLor;
using Produkcja.IndywidualneRozwiazania;
using Produkcja.IndywidualneRozwiazania.Cyvavo;
using Produkcja.Interfejs.Kontrolki;
using Produkcja.UstawieniaProdukcja;

namespace Produkcja.Interfejs.Kierownictwo.Serwisanci
{
    public partial class Z_Serwis : UserControl
    {
        /// <summary>
        /// Role handed in by Serwis_Przygotuj; it is the same role passed on to the integrity and
        /// SQL sub-pages.
        /// </summary>
        private Rola rola;

        /// <summary>
        /// Win32 call that changes the user's default printer; the label test uses it to point
        /// printing at a chosen device and back again.
        /// </summary>
        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool SetDefaultPrinter(string Name);

        /// <summary>
        /// Win32 call that reads the default printer name; pcchBuffer is the buffer size in
        /// characters on input and receives the needed size, so it is called twice (see
        /// f_test_zawieszki_Click).
        /// </summary>
        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool GetDefaultPrinter(StringBuilder pszBuffer, ref int pcchBuffer);
        /// <summary>
        /// Only builds the controls and wires their handlers; no setting is shown until
        /// Serwis_Przygotuj is called.
        /// </summary>
        public Z_Serwis()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Fills every control from the current settings. Check boxes have no guard, so setting
        /// Checked here fires their handlers, which write the same value back; the text boxes and
        /// combos are disabled or filtered while loading so their handlers do not overwrite
        /// settings with partial input.
        /// </summary>
        public void Serwis_Przygotuj(Rola _rola, Dictionary<RodzajModulu, bool> moduly)
        {
            rola = _rola;
            // Sub-pages get the same role and module map before this page loads its own values.
            z_KontrolaDanych1.KontrolaDanych_Przygotuj(_rola, moduly);
            z_SQL1.SQL_Przygotuj(_rola, moduly);


            f_trybTestowaniaRI.Checked = Ustawienia.Handler.ParametryOgolne.TrybTestowania;
            f_testDrukow.Checked = Ustawienia.Handler.ParametryOgolne.TrybTestowaniaWydrukow;
            f_ukryjMenuECP.Checked = Ustawienia.Handler.ParametryOgolne.UkryjMenuECP;
            f_ukryjMenuCenniki.Checked = Ustawienia.Handler.ParametryOgolne.UkryjMenuCenniki;
            f_ukryjMenuPrzygotowania.Checked = Ustawienia.Handler.ParametryOgolne.UkryjMenuPrzygotowania;
            f_ukryjMenuZalacznikow.Checked = Ustawienia.Handler.ParametryOgolne.UkryjMenuZalaczniki;
            checkBox1.Checked = Ustawienia.Handler.ParametryOgolne.AkceptujPoNowemu;
            f_blokadaPalet2x.Checked = Ustawienia.Handler.ParametryOgolne.BlokadaOdprawPalet2x;
            f_kolejnoscOdpraw.Checked = Ustawienia.Handler.ParametryOgolne.BlokadaOdprawPaletKolejnosc;
            f_menuOdprawPalet.Checked = Ustawienia.Handler.ParametryOgolne.MenuOdprawPalet;
            f_WZbezZK.Checked = Ustawienia.Handler.ParametryOgolne.WystawiajWZbezZK;

            // The designer creates this box disabled, and its TextChanged handler writes only
            // while Enabled, so this assignment does not echo back; enabling it afterwards makes
            // later typing update the setting.
            f_sciezkaZalacznikow.Text = Ustawienia.Handler.ParametryBibliotekiPlikow.SciezkaZalacznikow;
            f_sciezkaZalacznikow.Enabled = true;
            // Same disable-then-enable pattern as the attachment path: the designer leaves it
            // disabled so loading the text is not written back.
            f_nazyPalet.Text = Ustawienia.Handler.ParametryMontazysta.NazwenictwoPalet;
            f_nazyPalet.Enabled = true;

            // The acceptance switch and the attachment path are shown only when the current NIP
            // equals NIP_Cyvavo.
            if (Produkcja.IndywidualneRozwiazania.Rozwiazania.OBECNY_NIP != Produkcja.IndywidualneRozwiazania.Rozwiazania.NIP_Cyvavo)
            {
                checkBox1.Visible = false;
                label1.Visible = false;
                f_sciezkaZalacznikow.Visible = false;
            }

            // The combo is disabled and emptied while users are loaded; if loading fails it stays
            // empty and is re-enabled below.
            f_odprawy_konto.Enabled = false;
            f_odprawy_konto.Items.Clear();
            {
                Uzytkownik[] uzyt;
                if (Uzytkownik.Wczytaj_Wszystkich(out uzyt, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry))
                {
                    f_odprawy_konto.Items.Clear();
                    // Index 0 is always the "(wybierz)" placeholder; its selection is ignored by
                    // the change handler, so it cannot overwrite the stored account.
                    f_odprawy_konto.Items.Add("(wybierz)");
                    f_odprawy_konto.SelectedIndex = 0;
                    // Only users with an ERP account whose status is Aktywny are listed, sorted by
                    // their display text.
                    f_odprawy_konto.Items.AddRange(uzyt.Where(u => u.UzytkownikGT != null && u.UzytkownikGT.Status == StatusUzytkownikaERP.Aktywny).OrderBy(u => u.ToString()).ToArray());
                    // Starts at 1 to skip the placeholder and selects the user whose Id matches
                    // OdprawyKonto; e.g. stored Id 17 with sorted users [Id 5, Id 17] selects
                    // index 2. With no match the placeholder stays selected.
                    for (int i = 1; i < f_odprawy_konto.Items.Count; i++) { if (((Uzytkownik)f_odprawy_konto.Items[i]).Id == Ustawienia.Handler.ParametryOgolne.OdprawyKonto) { f_odprawy_konto.SelectedItem = f_odprawy_konto.Items[i]; break; } }
                }
            }
            f_odprawy_konto.Enabled = true;

            // The designer limits this box to 3..4; NumericUpDown throws
            // ArgumentOutOfRangeException if the stored precision lies outside that range.
            f_precyzjaSkladnikow.Value = Ustawienia.Handler.ParametryTechnolog.PrecyzjaSkladnikow;
            f_ukryjAkordowe.Checked = Ustawienia.Handler.ParametryOgolne.UkryjNaZPkolumneAkordowe;
            f_ukryjUwolnione.Checked = Ustawienia.Handler.ParametryOgolne.UkryjNaZPkolumneUwolnione;
            f_ukryjNaZP_ZD.Checked = Ustawienia.Handler.ParametryOgolne.UkryjNaZPzakladkeZD;
            f_ukryjNaZP_Rezerwacji.Checked = Ustawienia.Handler.ParametryOgolne.UkryjNaZPzakladkeRezerwacji;

            f_szablony.Checked = Ustawienia.Handler.ParametryTechnolog.SzablonyNorm;
            f_karty.Checked = Ustawienia.Handler.ParametryTechnolog.KartyPomiarowe;

            f_WMS.Checked = Ustawienia.Handler.ParametryZaopatrzenie.ModulWMS;
            f_WMSrozszczelniony.Checked = Ustawienia.Handler.ParametryZaopatrzenie.ModulWMSrozszczelniony;
            // For this NIP the whole Laboratorium tab (precision, attachment path, templates,
            // measurement cards and WMS options) is both disabled and hidden.
            if (Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_W2)
            {
                xtraTabPage5.PageEnabled = false;
                xtraTabPage5.PageVisible = false;
            }

            f_towarPlaski.Checked = Ustawienia.Handler.ParametryOgolne.TowarPlaskiPoNowemu;

            string error;
            tordeTo.Encje.ICechaTowaruERP[] ceny;
            Program.BazaMagazyn.CechyTowaru.PobierzCechyTowarow(out ceny, out error);
            // The feature list is disabled while filling, and its handler only writes while
            // Enabled, so building the list does not reset CechaNieWMSId.
            f_cechaNieWMS.Enabled = false;
            f_cechaNieWMS.Items.Clear();
            f_cechaNieWMS.Items.Add("(wybierz)");
            // Features are listed by name after the "(wybierz)" entry at index 0.
            foreach (var item in ceny.OrderBy(c => c.Nazwa))
            {
                f_cechaNieWMS.Items.Add(item);
                // Count - 1 is the index of the item just added, so the stored feature is selected
                // in place; e.g. a match found as the second item after the placeholder gets index
                // 2. With no match SelectedIndex stays -1.
                if (item.Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaNieWMSId) f_cechaNieWMS.SelectedIndex = f_cechaNieWMS.Items.Count - 1;
            }
            f_cechaNieWMS.Enabled = true;
        }

        /// <summary>
        /// Lets the user edit only the production-database connection, then restarts the
        /// application so the new connection takes effect.
        /// </summary>
        private void f_polaczenie_Click(object sender, EventArgs e)
        {
            using (F_Polaczenie pol = new F_Polaczenie())
            {
                // The dialog may not create a database and shows only the production connection.
                pol.ZezwolNaZalozenie = false;
                pol.TylkoBazaProdukcji = true;
                pol.Text = "Ustawienia połączenia dla bazy Produkcji";
                pol.ConnectionString = Ustawienia.Handler.UstawieniaBazy.ConnectionString;
                if (pol.ShowDialog()==System.Windows.Forms.DialogResult.OK)
                {
                    // Settings are saved before the new process is launched, so the stored file
                    // already holds the new connection string when it starts.
                    Ustawienia.Handler.UstawieniaBazy.UstawDane(pol.ConnectionString);
                    Ustawienia.Handler.ZapiszUstawienia();
                    MessageBox.Show("Dane połączeniowe zostały zmienione. Należy zeresetować program.", "Edycja danych połączeniowych", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The new instance is started from the same folder as the running executable,
                    // with the configured start-up arguments.
                    string sciezkaExe = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "Produkcja.exe");
                    System.Diagnostics.Process.Start(sciezkaExe, Ustawienia.Handler.ArgumentyPlikuStartowego);
                    Thread.Sleep(1000);
                    // Marks the main window as closing before Application.Exit, then the current
                    // instance ends while the new one starts.
                    Program.Kierownictwo_Glowne.zamykanie = true;
                    System.Windows.Forms.Application.Exit();
                }
            }
        }

        private void f_trybTestowaniaRI_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.TrybTestowania = f_trybTestowaniaRI.Checked;
        }

        private void f_testDrukow_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.TrybTestowaniaWydrukow = f_testDrukow.Checked;
        }

        /// <summary>
        /// Prints one sample hanging label with fixed test values, temporarily switching the
        /// default printer and restoring it afterwards.
        /// </summary>
        private void f_test_zawieszki_Click(object sender, EventArgs e)
        {
            string zebraPrinter = "Godex ZX420i";
            // In print-test mode the label goes to the platform PDF printer instead of the label
            // printer.
            if (Ustawienia.Handler.ParametryOgolne.TrybTestowaniaWydrukow) zebraPrinter = "Microsoft Print to PDF";
            string oldPrinter; int ChkSize = 0; var sb = new StringBuilder(0);
            // First call passes a zero-length buffer only to learn the required size in ChkSize;
            // the second call reads the name into a buffer of that size.
            GetDefaultPrinter(sb, ref ChkSize);
            sb = new StringBuilder(ChkSize);
            GetDefaultPrinter(sb, ref ChkSize);
            oldPrinter = sb.ToString();
            // The previous default is kept in oldPrinter so the finally block can put it back.
            SetDefaultPrinter(zebraPrinter);
            Application.DoEvents();
            try
            {
                string error;
                ITowarERP towarGT;
                // Looks up a goods item by a fixed symbol; the label is printed only if it is
                // found, otherwise a message is shown.
                if (Program.BazaMagazyn.Towary.PobierzTowarWgSymbol(out towarGT, out error, "409072"))
                {
                    EtykietaPozycjiZlecenia etykieta = new EtykietaPozycjiZlecenia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 98765,
                        TowarGT = towarGT,
                        Ilosc = 1234,
                        NumerPelny = "E 11/12 - ZP 1234/2018"
                    };
                    // The label uses fixed test values (Id, quantity and full number) set in the
                    // initializer above.
                    RI_Zawieszki.DrukujEtykiete(etykieta, null, null, Program.BazaProdukcji, etykieta.Ilosc, false, false);
                }
                else MessageBox.Show("Nie znaleziono towaru");
            }
            finally
            {
                Application.DoEvents();
                // Waits about one second (100 × 10 ms) while still processing window messages,
                // then restores the earlier default, even if printing threw.
                for (var i = 0; i < 100; i++) { Thread.Sleep(10); Application.DoEvents(); }
                Application.DoEvents();
                SetDefaultPrinter(oldPrinter);
            }
        }

        private void f_ukryjMenuECP_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.UkryjMenuECP = f_ukryjMenuECP.Checked;
        }

        private void f_ukryjMenuCenniki_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.UkryjMenuCenniki = f_ukryjMenuCenniki.Checked;
        }

        private void f_sciezkaZalacznikow_TextChanged(object sender, EventArgs e)
        {
            // Writes only while enabled, so the value loaded in Serwis_Przygotuj while the box was
            // disabled is not re-saved.
            if (f_sciezkaZalacznikow.Enabled) Ustawienia.Handler.ParametryBibliotekiPlikow.SciezkaZalacznikow = f_sciezkaZalacznikow.Text;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.AkceptujPoNowemu = checkBox1.Checked;
        }

        private void f_blokadaPalet2x_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.BlokadaOdprawPalet2x = f_blokadaPalet2x.Checked;
        }

        private void f_kolejnoscOdpraw_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.BlokadaOdprawPaletKolejnosc = f_kolejnoscOdpraw.Checked;
        }

        private void f_menuOdprawPalet_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.MenuOdprawPalet = f_menuOdprawPalet.Checked;
        }
        /// <summary>
        /// Prints a sample pallet label: loads the first ZEBRA pallet template and the label
        /// printer of station Id 1, builds an in-memory pallet, production, assignment and goods
        /// item, and sends them to DrukujZebra.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string error;

            WzorWydruku[] wzory;
            WzorWydruku.Wczytaj_Wszystkie(out wzory, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
            // First throws InvalidOperationException when no ZEBRA template for pallets exists.
            WzorWydruku wzor = wzory.Where(w => w.Rodzaj == RodzajWzoruWydruku.ZEBRA && w.TypObiektu == TypObiektu.Paleta).First();

            adBazaProdukcja.Encje.StacjaRobocza staR;
            adBazaProdukcja.Encje.StacjaRobocza.Wczytaj(out staR, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, 1, false);

            // Sample document map with one ZK document, attached to the test order's Dokumenty
            // below.
            Dictionary<TypDokumentuGT, List<ZlecenieDokument>> slownikDok = new Dictionary<TypDokumentuGT, List<ZlecenieDokument>>();
            slownikDok.Add(TypDokumentuGT.ZK, new List<ZlecenieDokument>());
            slownikDok[TypDokumentuGT.ZK].Add(new ZlecenieDokument(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
            { DokumentGT = new soldeRio.Encje.DokumentGT(Program.BazaMagazyn, 0, 0, 0, 0, 0, 0, 0, 0, 0) { NrPelny = "ZK 98765/2019" } });

            adInputNumericBox iib = new adInputNumericBox();
            try
            {
                // The number entered here becomes the test pallet's Id through ResultValue.
                iib.ShowDialog("Id palety testu (test kodu)", "to tylko test kodu", 500000, 0, 99999999, 0, 1);
                Ustawienia.Handler.ParametryBibliotekiPlikow.DrukujZebra(out error, Program.BazaProdukcji, wzor, staR.DrukarkaEtykiet, null, new Paleta(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                {
                    Id = (int)iib.ResultValue,
                    DataUtworzenia = DateTime.Now.AddHours(-1),
                    TerminWaznosci = DateTime.Now.AddDays(7),
                    FlagaWlasna = null,
                    FlagaWlasnaUwaga = "",
                    PozycjePalety = new List<PozycjaPalety>() { new PozycjaPalety (Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry){ Id = 1, Pracownik = new Pracownik(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry){Id = 1, Imie = "Jan", Nazwisko = "Kowalski"}, Ilosc = 1000},
                        new PozycjaPalety (Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry){ Id = 1, Pracownik = new Pracownik(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry){Id = 1, Imie = "Adam", Nazwisko = "Nowak"}, Ilosc = 2000}
                    },
                }, new adBazaProdukcja.Encje.Produkcja(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                {
                    DataFinalizacji = DateTime.Now,
                    Ilosc = 20000,
                    StacjaRobocza = new adBazaProdukcja.Encje.StacjaRobocza(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 1, Nazwa = "Stacja 1" },
                    Stanowisko = new adBazaProdukcja.Encje.Stanowisko(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 1, Nazwa = "Sta 1." }
                }, new adBazaProdukcja.Encje.Przydział(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                {
                    PozycjaZlecenia = new adBazaProdukcja.Encje.PozycjaZlecenia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 1,
                        Zlecenie = new adBazaProdukcja.Encje.Zlecenie(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 1,
                            Nazwa = "ZP 1234/2020",
                            Kontrahent = new soldeRio.Encje.KontrahentGT(Program.BazaMagazyn, 0)
                            {
                                Id = 1,
                                AdresSiedziby = new soldeRio.Encje.AdresGT(Program.BazaMagazyn, 1, 1, 1)
                                {
                                    Nazwa = "Firma testowa",
                                    PelnaNazwa = "Firma testowa sp. z o.o.",
                                    AdresCaly = "Przykładowa 1/1",
                                    Kod = "00-001",
                                    Miejscowosc = "Testowo"
                                }
                            },
                            FlagaWlasna = null,
                            FlagaWlasnaUwaga = "",
                            Dokumenty = slownikDok
                        },

                    },
                    StanowiskoPracownika = new adBazaProdukcja.Encje.Stanowisko(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry) { Id = 1, Nazwa = "Sta 1." },
                    Pomiary = new List<adBazaProdukcja.Encje.Pomiar>(),
                }, null, new TowarGT(Program.BazaMagazyn, 1, 0, 0, 0) { Symbol = "Symbol tw", Nazwa = "Nazwa tw", Jm = "szt.", PrzelicznikJm = 1 }, 12000);
            }
            finally { if (iib != null) iib.Dispose(); }
        }
        private void f_odprawy_konto_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the placeholder, so selecting it leaves the previously stored account Id
            // unchanged rather than clearing it.
            if (f_odprawy_konto.SelectedIndex != 0) Ustawienia.Handler.ParametryOgolne.OdprawyKonto = ((Uzytkownik)f_odprawy_konto.SelectedItem).Id;
        }

        private void f_nazyPalet_TextChanged(object sender, EventArgs e)
        {
            // Guarded by Enabled for the same reason as the attachment path: loading the text must
            // not write it back.
            if (f_nazyPalet.Enabled) Ustawienia.Handler.ParametryMontazysta.NazwenictwoPalet = f_nazyPalet.Text;
        }

        private void f_precyzjaSkladnikow_ValueChanged(object sender, EventArgs e)
        {
            // The box only allows 3 or 4, so the decimal value converts to int without loss.
            Ustawienia.Handler.ParametryTechnolog.PrecyzjaSkladnikow = (int)f_precyzjaSkladnikow.Value;
        }

        /// <summary>
        /// Writes all parameters to a user-chosen file, .pgt by default, and reports whether
        /// ExportujParametry succeeded.
        /// </summary>
        private void f_export_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "PGT ustawienia (*.pgt)|*.pgt|All files (*.*)|*.*";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.RestoreDirectory = true;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (Ustawienia.Handler.ExportujParametry(saveFileDialog1.FileName)) MessageBox.Show("Zapisano parametry", "Eksport parametrów", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                else MessageBox.Show("Błąd zapisu parametrów", "Eksport parametrów", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads parameters from a chosen file and reports the result.
        /// </summary>
        private void f_import_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (OpenFileDialog openFileDialog1 = new OpenFileDialog())
            {
                openFileDialog1.Filter = "PGT ustawienia (*.pgt)|*.pgt|All files (*.*)|*.*";
                openFileDialog1.FilterIndex = 1;
                openFileDialog1.RestoreDirectory = true;
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    if (Ustawienia.Handler.ImportujUstawienia(openFileDialog1.FileName)) MessageBox.Show("Wczytano parametry", "Wczytywanie parametrów", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    else MessageBox.Show("Błąd wczytywania parametrów", "Wczytywanie parametrów", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Runs whether or not the import succeeded, emptying the record of the last
                    // parameter synchronisation.
                    Ustawienia.Handler.OstatniaSynchronizacjaParametrow.Clear();
                }
            }
        }

        private void f_WZbezZK_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.WystawiajWZbezZK = f_WZbezZK.Checked;
        }

        private void z_SQL1_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void f_ukryjMenuPrzygotowania_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.UkryjMenuPrzygotowania = f_ukryjMenuPrzygotowania.Checked;
        }

        private void f_ukryjMenuZalacznikow_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.UkryjMenuZalaczniki = f_ukryjMenuZalacznikow.Checked;
        }

        private void f_ukryjAkordowe_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.UkryjNaZPkolumneAkordowe = f_ukryjAkordowe.Checked;
        }

        private void f_ukryjUwolnione_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.UkryjNaZPkolumneUwolnione = f_ukryjUwolnione.Checked;
        }

        private void f_ukryjNaZP_ZD_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.UkryjNaZPzakladkeZD = f_ukryjNaZP_ZD.Checked;
        }

        private void f_ukryjNaZP_Rezerwacji_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.UkryjNaZPzakladkeRezerwacji = f_ukryjNaZP_Rezerwacji.Checked;
        }

        private void f_szablony_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryTechnolog.SzablonyNorm = f_szablony.Checked;
        }

        private void f_karty_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryTechnolog.KartyPomiarowe = f_karty.Checked;
        }

        private void f_WMS_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryZaopatrzenie.ModulWMS = f_WMS.Checked;
        }

        private void f_towarPlaski_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryOgolne.TowarPlaskiPoNowemu = f_towarPlaski.Checked;
        }

        /// <summary>
        /// Ignored while the list is being filled (disabled). A real feature stores its Id; the
        /// placeholder (index 0) or no selection (-1) stores 0.
        /// </summary>
        private void f_cechaNieWMS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (f_cechaNieWMS.Enabled)
            {
                if (f_cechaNieWMS.SelectedIndex > 0)
                {
                    Ustawienia.Handler.ParametryZaopatrzenie.CechaNieWMSId = ((ICechaTowaruERP)f_cechaNieWMS.SelectedItem).Id;
                }
                else
                {
                    Ustawienia.Handler.ParametryZaopatrzenie.CechaNieWMSId = 0;
                }
            }
        }

        private void f_WMSrozszczellniony_CheckedChanged(object sender, EventArgs e)
        {
            Ustawienia.Handler.ParametryZaopatrzenie.ModulWMSrozszczelniony = f_WMSrozszczelniony.Checked;
        }
    }
}

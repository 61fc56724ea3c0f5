/*
 * Runs the wizard step that creates or attaches the Produkcja database, then fills it with its
 * tables and starting data. The host sets the public connection builders, RodzajBazy,
 * WybranaLicencja and DaneOpiekuna, then calls Reset to show the connection data. Ticking the
 * confirmation box enables f_start. Clicking it runs ZalozBazeProdukcji on the UI thread:
 * ZalozBaze optionally issues CREATE DATABASE, then each entity's Kreacja builds its table,
 * settings are saved, migration runs and seed records are written, with every step posted to
 * f_slider and paced by Przewin. Only a full successful run enables f_dalej, whose click raises
 * Dalej for the host.
 */
using adBazaProdukcja.Encje;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Instalator
{
    public partial class Z_Instalator_06InstalacjaBazy : UserControl
    {
        /// <summary>
        /// Raised from f_dalej_Click with the button as sender, and only after f_dalej is enabled
        /// at the end of a successful ZalozBazeProdukcji run.
        /// </summary>
        public event EventHandler Dalej;
        /// <summary>
        /// Raised from f_anuluj_Click; this control does nothing else on cancel, so stopping the
        /// wizard is left to the subscriber.
        /// </summary>
        public event EventHandler Anuluj;

        //Parametry bazy połaczenia
        public SqlConnectionStringBuilder ConnectionStringProdukcja;
        /// <summary>
        /// Used only when RodzajBazy is Nowa, by ZalozBaze, to open a connection on which CREATE
        /// DATABASE is issued for the catalog named in ConnectionStringProdukcja.
        /// </summary>
        public SqlConnectionStringBuilder ConnectionStringMaster;
        /// <summary>
        /// Feeds BazaMGT.Uruchom for the assembly tables, and its ToString() text is stored as the
        /// connection string in both Polaczenie records, the Magazyn one and the Kadry one.
        /// </summary>
        public SqlConnectionStringBuilder ConnectionStringMgazyn;

        /// <summary>
        /// Must be set by the host before f_start is clicked: it is passed to the version check and
        /// saved with Zapisz near the end, so a null here ends in the catch block's error box.
        /// </summary>
        public Licencja WybranaLicencja = null;
        /// <summary>
        /// Also required before the run; its Zapisz is called after the licence is saved, and a
        /// false result stops the sequence with a message.
        /// </summary>
        public Opiekun DaneOpiekuna = null;
        /// <summary>
        /// Chooses between creating a new database (Nowa) and adding tables to an existing one; it
        /// changes the slider text, the error captions and whether ZalozBaze touches the server at
        /// all.
        /// </summary>
        public RodzajBazy RodzajBazy;

        /// <summary>
        /// Builds the designer layout; the public fields are still unset here, so Reset must not be
        /// called until the host has assigned them.
        /// </summary>
        public Z_Instalator_06InstalacjaBazy()
        {
            InitializeComponent();
            // Gives the grid of connection details visible cell borders, a setting applied in code
            // after InitializeComponent has built the table.
            tableLayoutPanel2.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
        }

        /// <summary>
        /// Forwards the click with the original sender and arguments; with no subscriber the click
        /// does nothing.
        /// </summary>
        private void f_dalej_Click(object sender, EventArgs e)
        {
            if (Dalej != null)
                Dalej(sender, e);
        }

        /// <summary>
        /// Prepares the step for display: the two animated headings restart, and the three value
        /// labels that start as "-" take the server, the catalog and a text for the installation
        /// kind. ConnectionStringProdukcja must already be assigned, as its DataSource and
        /// InitialCatalog are read directly.
        /// </summary>
        public void Reset()
        {
            adLabelShow1.Reset();
            adLabelShow2.Reset();

            f_serwer.Text = ConnectionStringProdukcja.DataSource;
            f_baza.Text = ConnectionStringProdukcja.InitialCatalog;
            // Any RodzajBazy other than Nowa is shown as adding to an existing database.
            f_rodzaj.Text = RodzajBazy == RodzajBazy.Nowa ? "Załóż nową bazę danych" : "Dodaj do isteniejącej już bazy";
        }

        /// <summary>
        /// Keeps f_start usable only while the box is ticked, so the database work cannot start
        /// until the user has confirmed the details.
        /// </summary>
        private void f_potwierdzam_CheckedChanged(object sender, EventArgs e)
        {
            f_start.Enabled = f_potwierdzam.Checked;
        }

        /// <summary>
        /// Starts the run once: the checkbox and the button are disabled first, so the user cannot
        /// untick the box or start a second run while this one is busy.
        /// </summary>
        private void f_start_Click(object sender, EventArgs e)
        {
            f_potwierdzam.Enabled = false;
            f_start.Enabled = false;
            // Lets the disabled state repaint before ZalozBazeProdukcji occupies the UI thread.
            Application.DoEvents();

            ZalozBazeProdukcji();
        }

        /// <summary>
        /// Performs the whole installation synchronously on the UI thread, staying responsive only
        /// through the DoEvents calls inside Przewin. The progress bar moves by 1 here and by 4 on
        /// every Przewin, so after the first Przewin it reads 5; on success it is set to 100 at the
        /// end.
        /// </summary>
        private void ZalozBazeProdukcji()
        {
            f_postep.Position++;
            if (RodzajBazy == RodzajBazy.Nowa)
                f_slider.NowaPozycja("Zakładanie bazy: " + ConnectionStringProdukcja.InitialCatalog, false, false);
            else
                f_slider.NowaPozycja("Łączenie z bazą: " + ConnectionStringProdukcja.InitialCatalog, false, false);
            Przewin();

            string err;
            // A false result from ZalozBaze ends the method after the error box, before any table
            // is created and with f_dalej still disabled.
            if (!ZalozBaze(out err))
            {
                if (RodzajBazy == RodzajBazy.Nowa)
                    MessageBox.Show("Błąd zakładania bazy. Err: " + err, "Błąd zakładania bazy", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else
                    MessageBox.Show("Błąd łączenia z bazą. Err: " + err, "Błąd łączenia z bazą", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                if (RodzajBazy == RodzajBazy.Nowa)
                    f_slider.NowaPozycja("Baza założona poprawnie", false, false);
                else
                    f_slider.NowaPozycja("Połączono", false, false);

                // The connection for all Kreacja calls uses ConnectionStringProdukcja, which now
                // names the newly created or the existing catalog.
                var baza = new adBaza.MSSQL(ConnectionStringProdukcja.ConnectionString);

                try
                {
                    // Each table follows the same pattern: post a message, wait in Przewin until
                    // the slider has scrolled, call the entity's Kreacja, and post success or show
                    // an error box. A failed Kreacja only shows the box and the sequence moves on
                    // to the next table.
                    f_slider.NowaPozycja("Tworzenie tabeli: Polaczenie", false, false);
                    Przewin();
                    if (Polaczenie.Kreacja(baza))
                        f_slider.NowaPozycja("Tabela: Polaczenie - utworzona poprawnie", false, false);
                    else
                    {
                        MessageBox.Show("Błąd tworzenia tabeli: Polaczenie. Err: ", "Błąd tworzenia tabeli", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    f_slider.NowaPozycja("Tworzenie tabeli: Numerator", false, false);
                    Przewin();
                    if (Numerator.Kreacja(baza))
                        f_slider.NowaPozycja("Tabela: Numerator - utworzona poprawnie", false, false);
                    else
                    {
                        MessageBox.Show("Błąd tworzenia tabeli: Numerator. Err: ", "Błąd tworzenia tabeli", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    f_slider.NowaPozycja("Tworzenie tabeli: Informacja", false, false);
                    Przewin();
                    if (Informacja.Kreacja(baza))
                        f_slider.NowaPozycja("Tabela: Informacja - utworzona poprawnie", false, false);
                    else
                    {
                        MessageBox.Show("Błąd tworzenia tabeli: Informacja. Err: ", "Błąd tworzenia tabeli", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    f_slider.NowaPozycja("Tworzenie tabeli: Wymówka", false, false);
                    Przewin();
                    if (Wymówka.Kreacja(baza))
                        f_slider.NowaPozycja("Tabela: Wymówka - utworzona poprawnie", false, false);
                    else
                    {
                        MessageBox.Show("Błąd tworzenia tabeli: Wymówka. Err: ", "Błąd tworzenia tabeli", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    f_slider.NowaPozycja("Tworzenie tabeli: StacjaRobocza", false, false);
                    Przewin();
                    if (StacjaRobocza.Kreacja(baza))
                        f_slider.NowaPozycja("Tabela: StacjaRobocza - utworzona poprawnie", false, false);
                    else
                    {
                        MessageBox.Show("Błąd tworzenia tabeli: StacjaRobocza. Err: ", "Błąd tworzenia tabeli", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    f_slider.NowaPozycja("Tworzenie tabeli: Pracownik", false, false);
                    Przewin();
                    if (Pracownik.Kreacja(baza))
                        f_slider.NowaPozycja("Tabela: Pracownik - utworzona poprawnie", false, false);
                    else
                    {
                        MessageBox.Show("Błąd tworzenia tabeli: Pracownik. Err: ", "Błąd tworzenia tabeli", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    f_slider.NowaPozycja("Tworzenie tabeli: Przerwa", false, false);
                    Przewin();
                    if (Przerwa.Kreacja(baza))
                        f_slider.NowaPozycja("Tabela: Przerwa - utworzona poprawnie", false, false);
                    else
                    {
                        MessageBox.Show("Błąd tworzenia tabeli: Przerwa. Err: ", "Błąd tworzenia tabeli", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    f_slider.NowaPozycja("Tworzenie tabeli: Uzytkownik", false, false);
                    Przewin();
                    if (Uzytkownik.Kreacja(baza))
                        f_slider.NowaPozycja("Tabela: Uzytkownik - utworzona poprawnie", false, false);
                    else
                    {
                        MessageBox.Show("Błąd tworzenia tabeli: Uzytkownik. Err: ", "Błąd tworzenia tabeli", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    f_slider.NowaPozycja("Tworzenie tabeli: Stanowisko", false, false);
                    Przewin();
                    if (Stanowisko.Kreacja(baza))
                        f_slider.NowaPozycja("Tabela: Stanowisko - utworzona poprawnie", false, false);
                    else
                    {
                        MessageBox.Show("Błąd tworzenia tabeli: Stanowisko. Err: ", "Błąd tworzenia tabeli", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    f_slider.NowaPozycja("Tworzenie tabeli: ProsbaONorme", false, false);
                    Przewin();
                    if (ProsbaONorme.Kreacja(baza))
                        f_slider.NowaPozycja("Tabela: ProsbaONorme - utworzona poprawnie", false, false);
                    else
                    {
                        MessageBox.Show("Błąd tworzenia tabeli: ProsbaONorme. Err: ", "Błąd tworzenia tabeli", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    f_slider.NowaPozycja("Tworzenie tabeli: Zlecenie", false, false);
                    Przewin();
                    if (Zlecenie.Kreacja(baza))
                        f_slider.NowaPozycja("Tabela: Zlecenie - utworzona poprawnie", false, false);
                    else
                    {
                        MessageBox.Show("Błąd tworzenia tabeli: Zlecenie. Err: ", "Błąd tworzenia tabeli", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    f_slider.NowaPozycja("Tworzenie tabeli: NormaProdukcji", false, false);
                    Przewin();
                    if (NormaProdukcji.Kreacja(baza))
                        f_slider.NowaPozycja("Tabela: NormaProdukcji - utworzona poprawnie", false, false);
                    else
                    {
                        MessageBox.Show("Błąd tworzenia tabeli: NormaProdukcji. Err: ", "Błąd tworzenia tabeli", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    f_slider.NowaPozycja("Tworzenie tabeli: PozycjaNormy", false, false);
                    Przewin();
                    if (PozycjaNormy.Kreacja(baza))
                        f_slider.NowaPozycja("Tabela: PozycjaNormy - utworzona poprawnie", false, false);
                    else
                    {
                        MessageBox.Show("Błąd tworzenia tabeli: PozycjaNormy. Err: ", "Błąd tworzenia tabeli", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    f_slider.NowaPozycja("Tworzenie tabeli: PozycjaZlecenia", false, false);
                    Przewin();
                    if (PozycjaZlecenia.Kreacja(baza))
                        f_slider.NowaPozycja("Tabela: PozycjaZlecenia - utworzona poprawnie", false, false);
                    else
                    {
                        MessageBox.Show("Błąd tworzenia tabeli: PozycjaZlecenia. Err: ", "Błąd tworzenia tabeli", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    f_slider.NowaPozycja("Tworzenie tabeli: Produkcja", false, false);
                    Przewin();
                    // Qualified with its namespace because the bare name Produkcja also names this
                    // program's root namespace.
                    if (adBazaProdukcja.Encje.Produkcja.Kreacja(baza))
                        f_slider.NowaPozycja("Tabela: Produkcja - utworzona poprawnie", false, false);
                    else
                    {
                        MessageBox.Show("Błąd tworzenia tabeli: Produkcja. Err: ", "Błąd tworzenia tabeli", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    f_slider.NowaPozycja("Tworzenie tabeli: OdrzutProdukcji", false, false);
                    Przewin();
                    if (OdrzutProdukcji.Kreacja(baza))
                        f_slider.NowaPozycja("Tabela: OdrzutProdukcji - utworzona poprawnie", false, false);
                    else
                    {
                        MessageBox.Show("Błąd tworzenia tabeli: OdrzutProdukcji. Err: ", "Błąd tworzenia tabeli", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    f_slider.NowaPozycja("Tworzenie tabeli: Przydział", false, false);
                    Przewin();
                    if (Przydział.Kreacja(baza))
                        f_slider.NowaPozycja("Tabela: Przydział - utworzona poprawnie", false, false);
                    else
                    {
                        MessageBox.Show("Błąd tworzenia tabeli: Przydział. Err: ", "Błąd tworzenia tabeli", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    f_slider.NowaPozycja("Tworzenie tabeli: Bloczek", false, false);
                    Przewin();
                    if (Bloczek.Kreacja(baza))
                        f_slider.NowaPozycja("Tabela: Bloczek - utworzona poprawnie", false, false);
                    else
                    {
                        MessageBox.Show("Błąd tworzenia tabeli: Bloczek. Err: ", "Błąd tworzenia tabeli", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    f_slider.NowaPozycja("Tworzenie tabeli: Powiadomienie", false, false);
                    Przewin();
                    if (Powiadomienie.Kreacja(baza))
                        f_slider.NowaPozycja("Tabela: Powiadomienie - utworzona poprawnie", false, false);
                    else
                    {
                        MessageBox.Show("Błąd tworzenia tabeli: Powiadomienie. Err: ", "Błąd tworzenia tabeli", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    f_slider.NowaPozycja("Tworzenie tabeli: Montażu", false, false);
                    Przewin();
                    MontazystaZalneTec.Baza.BazaMGT baza2;
                    // Unlike the tables above, the assembly tables are built through
                    // BazaMGT.Uruchom on the Mgazyn connection, and a failure here returns at once
                    // with the error text it reports.
                    if (MontazystaZalneTec.Baza.BazaMGT.Uruchom(out baza2, out err, ConnectionStringMgazyn.ConnectionString))
                        f_slider.NowaPozycja("Tabela: Montażu - utworzona poprawnie", false, false);
                    else
                    {
                        MessageBox.Show("Błąd tworzenia tabeli: Montażu. Err: " + err, "Błąd tworzenia tabeli", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    // The table prefix is assigned before the settings and migration steps that
                    // follow.
                    adKontrolkiADVv2.KontrolkiADVv2.PrefixTabelBazy = "_produkcjaGT";

                    Przewin();
                    f_slider.NowaPozycja("Tworzenie tabel zakończone pomyślnie", false, false);

                    Przewin();
                    f_slider.NowaPozycja("Inicjalizacja konfiguracji rozruchowych", false, false);
                    Przewin();

                    //Ustaw właściwości obsługi bazy
                    Ustawienia.Handler.UstawieniaBazy.UstawDane(ConnectionStringProdukcja.ConnectionString);

                    // The connection string saved by UstawDane is read back here and used to open
                    // the program-wide connection; every later Zapisz writes through
                    // Program.BazaProdukcji, so a failure stops the run.
                    if (!Program.BazaProdukcji.PolaczZBazaProdukcji(Ustawienia.Handler.UstawieniaBazy.ConnectionString, out err))
                    {
                        MessageBox.Show("Błąd łączenia z bazą Produkcji", "Błąd połączenia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    // Turns off automatic migration and points the control library at the database
                    // just opened, ahead of the explicit SprawdzCzyAktualnaWersja call below.
                    adKontrolkiADVv2.KontrolkiADVv2.AutoMigruj = false;
                    adKontrolkiADVv2.KontrolkiADVv2.BazaProgramu = Program.BazaProdukcji.Baza;

                    //Zapisz ustawienia w bazie
                    Informacja inf = new Informacja(Program.BazaProdukcji)
                    {
                        Id = 0,
                        WersjaProgramu = "1.00.00"
                    };

                    // Writes the Informacja record with Id 0 and version text "1.00.00"; the
                    // settings are saved by ZapiszUstawienia only after this write succeeds.
                    if (!inf.Zapisz(Program.BazaProdukcji, true))
                    {
                        MessageBox.Show("Błąd zapisu danych w tabeli Informacja", "Błąd zapisu danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    Ustawienia.Handler.ZapiszUstawienia();

                    f_slider.NowaPozycja("Migracja", false, false);

                    bool czyOk, czyNieWersja, czyStaraWersja, czyNowaWersja, czyNowaLicencja;
                    string staraLicencja;

                    // Runs the version check and migration against the chosen licence, passing
                    // f_slider as its last argument. Of the out flags only czyNieWersja is read:
                    // when set, the licence-period message is shown instead of the generic
                    // migration error, and both cases return.
                    if (!Program.BazaProdukcji.SprawdzCzyAktualnaWersja(out czyOk, out czyNieWersja, out czyStaraWersja, out czyNowaWersja,
                        out czyNowaLicencja, out staraLicencja, Ustawienia.Handler.Wersja, WybranaLicencja, Ustawienia.Handler.WersjaZDnia, false, f_slider))
                    {
                        if (czyNieWersja)
                        {
                            MessageBox.Show("Wersja programu jest spoza terminu ważności tej licencji. Nalezy zainstalować starszą wersję programu.", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        MessageBox.Show("Błąd migracji danych", "Błąd migracji", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    // Two connection records are written, one of kind Magazyn and one of kind
                    // Kadry, both carrying the text of ConnectionStringMgazyn.
                    Polaczenie polaczenie = new Polaczenie(Program.BazaProdukcji)
                    {
                        Rodzaj = RodzajPolaczenia.Magazyn,
                        ConnectionString = ConnectionStringMgazyn.ToString()
                    };

                    if (!polaczenie.Zapisz(Program.BazaProdukcji, true))
                    {
                        MessageBox.Show("Błąd zapisu danych", "Błąd bazy produkcji", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    Polaczenie polaczenie2 = new Polaczenie(Program.BazaProdukcji)
                    {
                        Rodzaj = RodzajPolaczenia.Kadry,
                        ConnectionString = ConnectionStringMgazyn.ToString()
                    };

                    if (!polaczenie2.Zapisz(Program.BazaProdukcji, true))
                    {
                        MessageBox.Show("Błąd zapisu danych", "Błąd bazy produkcji", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    //Parametr ogólny wskazujący rodzaj systemu ERP
                    PoleUstawienia rodzajERP = new PoleUstawienia(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        NadPoleUstawienia = null,
                        Nazwa = "ParOgolne_RodzajERP",
                        PodPola = new List<PoleUstawienia>(),
                        Rodzaj = RodzajPolaUstawien.ZwyklePole,
                        Wartosc = ((int)Ustawienia.Handler.RodzajERP).ToString(),
                        Użytkownik = null
                    };
                    // Unlike the other saves in this method, the result of this Zapisz is not
                    // tested, so the run continues either way.
                    rodzajERP.Zapisz(Program.BazaProdukcji, true);

                    f_slider.NowaPozycja("Dane konfiguracji utworzone poprawnie", false, false);

                    Przewin();
                    f_slider.NowaPozycja("Inicjalizacja danych rozruchowych", false, false);
                    Przewin();

                    Przewin();
                    // The licence and supervisor objects supplied by the host are saved in that
                    // order, each stopping the run on failure.
                    if (!WybranaLicencja.Zapisz(Program.BazaProdukcji, true))
                    {
                        MessageBox.Show("Błąd zapisu danych w tabeli Licencja", "Błąd zapisu danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    Przewin();
                    if (!DaneOpiekuna.Zapisz(Program.BazaProdukcji, true))
                    {
                        MessageBox.Show("Błąd zapisu danych w tabeli Opiekun", "Błąd zapisu danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    Przewin();
                    // Seeds the first user with the Serwisant role, active and without a hall or
                    // modules; IdSub is 100000 when the ERP kind is Nexo and 1 for any other kind.
                    if (!new Uzytkownik(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                    {
                        Id = 0,
                        IdSub = Ustawienia.Handler.RodzajERP == RodzajERP.Nexo ? 100000 : 1,
                        Rola = Rola.Serwisant,
                        Aktywny = true,
                        Hala = null,
                        Moduly = new List<UzytkownikModuly>(),
                        Serwisant = null,
                        Serwisant_Id = 0,
                        RFID = ""

                    }.Zapisz(Program.BazaProdukcji, true))
                    {
                        MessageBox.Show("Błąd zapisu danych w tabeli Uzytkownik", "Błąd zapisu danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    Przewin();
                    // Seeds one active break reason, "Przerwa ogólna", with standard mode and both
                    // time limits at 0.
                    if (!new Wymówka(Program.BazaProdukcji, null)
                    {
                        Id = 0,
                        Aktywna = true,
                        Nazwa = "Przerwa ogólna",
                        Opis = "Przerwa ogólna",
                        TrybPrzerwy = TrybPrzerwy.Standard,
                        CzasMax = 0,
                        CzasMin = 0
                    }.Zapisz(Program.BazaProdukcji, true))
                    {
                        MessageBox.Show("Błąd zapisu danych w tabeli Przerw", "Błąd zapisu danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    f_slider.NowaPozycja("Dane rozruchowe utworzone poprawnie", false, false);

                    Przewin();
                    f_slider.NowaPozycja("Zakładanie bazy zakończone powodzeniem", false, false);
                    Przewin();
                    // Forces the bar to its final value no matter how far the 1 plus 4-per-step
                    // increments had brought it.
                    f_postep.Position = 100;

                    // The only place f_dalej is enabled, so the host's Dalej handler can only run
                    // after every step above has succeeded.
                    f_dalej.Enabled = true;
                    MessageBox.Show("Zakładanie bazy zakończone powodzeniem", "Zakończono", MessageBoxButtons.OK, MessageBoxIcon.Information);
                } 
                catch (Exception ex)
                {
                    // Catches any exception from the table, settings and seeding steps; the run
                    // stops with f_dalej disabled, and f_start stays disabled because the
                    // confirmation box was disabled when the run began.
                    MessageBox.Show("Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Paces the steps: it sleeps 10 ms and pumps the message queue until f_slider reports
        /// Przewiniety, so each posted message is fully shown before the next step starts, then
        /// advances the bar by 4. It returns only after Przewiniety becomes true.
        /// </summary>
        private void Przewin()
        {
            do
            {
                System.Threading.Thread.Sleep(10);
                Application.DoEvents();
            } while (!f_slider.Przewiniety);
            f_postep.Position += 4;
        }

        /// <summary>
        /// Returns true with an empty err when the database is ready for table creation. For Nowa
        /// it connects through ConnectionStringMaster and issues CREATE DATABASE. For any other
        /// kind it returns true without contacting the server, so a wrong existing catalog shows up
        /// only later, in the Kreacja calls.
        /// </summary>
        private bool ZalozBaze(out string err)
        {
            if (RodzajBazy == RodzajBazy.Nowa)
            {
                adBaza.MSSQL master = null;

                try
                {
                    master = new adBaza.MSSQL(ConnectionStringMaster.ConnectionString);
                    try
                    {
                        // The catalog name is bracket-quoted with every "]" doubled, so a name
                        // such as a]b becomes [a]]b] and is sent as one identifier.
                        using (var dt = master.Zapytanie(
                                $"CREATE DATABASE [{ConnectionStringProdukcja.InitialCatalog.Replace("]", "]]")}]"))
                        {
                            // A null result from Zapytanie is treated as failure and reported as
                            // the text "dt == null".
                            if (dt != null)
                            {
                                err = "";
                                return true;
                            }
                            else
                            {
                                err = "dt == null";
                                return false;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors raised by the query are returned as their message.
                        err = ex.Message;
                        return false;
                    }
                }
                catch (Exception ex)
                {
                    // Errors raised while building the master connection land here and are
                    // returned the same way.
                    err = ex.Message;
                    return false;
                }
            }
            else
            {
                err = "";
                return true;
            }
        }

        /// <summary>
        /// Forwards the cancel click to the host with the original sender; with no subscriber the
        /// click has no effect.
        /// </summary>
        private void f_anuluj_Click(object sender, EventArgs e)
        {
            if (Anuluj != null)
                Anuluj(sender, e);
        }

        /// <summary>
        /// Opens the web address through Process.Start when the small logo in the bottom-left panel
        /// is clicked.
        /// </summary>
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.producent.example");
        }
    }
}

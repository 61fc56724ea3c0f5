/*
 * Runs the program's startup and leaves it in a welcome window (F_Powitalny2). Main registers the
 * assembly-resolve, exit and exception handlers. It turns the -sr, -kr/-ha and -xml switches into
 * static fields and loads the settings. It then shows the splash screen while it connects the
 * production base, the Magazyn and Kadry ERP bases and optionally a SferaProxy, compares database
 * and program versions, checks the licence and offers a newer patch installer. The three bases are
 * lazy statics, and the ERP getters re-register themselves with an existing production base, so
 * the order of first access matters. Each failure returns through a finally that settles the
 * splash screen.
 */
namespace Produkcja
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Windows.Forms;
  using Produkcja.Interfejs;
  using System.Reflection;
  using System.Threading;
  using Produkcja.Interfejs.Kierownictwo;

  using adKontrolki;

  using adBaza;
  using System.Data.SqlClient;
  using adBazaProdukcja;
  using adBazaProdukcja.Encje;
  using tordeTo;
  using ProdukcjaNX;
  using dordaVio;
  using adLicencja;
  using Licencja = adBazaProdukcja.Encje.Licencja;
  using adWspolne;
  using Produkcja.Interfejs.Kierownictwo.OProgramie;

  static class Program
  {
    #region Zmienne / Właściwości

    /// <summary>
    /// Set by Main to the welcome window; Main passes it to Application.Run once every startup step
    /// has passed.
    /// </summary>
    public static Interfejs.Powitalny.F_Powitalny2 Powitalny;
    public static F_Glowne Kierownictwo_Glowne;
    public static Interfejs.Pracownicza.F_Glowne Pracownik_Glowne;
    /// <summary>
    /// Workstation id from "-sr &lt;id&gt;"; 0 means none was given or the value did not parse.
    /// </summary>
    private static int Par_UruchomStcjaRobocza_Id;
    /// <summary>
    /// User id from "-kr &lt;id&gt;"; 0 means none. It decides, with the station id, which kind of
    /// welcome window opens.
    /// </summary>
    private static int Par_Uzytkownik_Id;
    /// <summary>
    /// Password from "-ha &lt;text&gt;" right after -kr; it stays a single space when -ha is absent
    /// or parsing failed.
    /// </summary>
    private static string Par_Haslo;
    /// <summary>
    /// Backing fields of the three lazy properties below; UstawBazy can also overwrite all three
    /// directly.
    /// </summary>
    private static BazaProdukcji bazaProdukcji;
    private static IBazaERP bazaMagazyn;
    private static IBazaERP bazaKadry;

    /// <summary>
    /// Creates the production base on first use from the session guid and the current ERP fields.
    /// It reads the fields rather than the properties, so it never forces the ERP bases into being
    /// and may pass nulls.
    /// </summary>
    public static BazaProdukcji BazaProdukcji
    {
      get
      {
        if (bazaProdukcji == null)
        {
          bazaProdukcji = new BazaProdukcji(Ustawienia.Handler.GuidSesji, bazaMagazyn, bazaKadry);
          // The shared control library is pointed at this base with automatic migration switched
          // off; Main repeats this after connecting.
          adKontrolkiADVv2.KontrolkiADVv2.AutoMigruj = false;
          adKontrolkiADVv2.KontrolkiADVv2.BazaProgramu = bazaProdukcji.Baza;
        }
        return bazaProdukcji;
      }
    }

    /// <summary>
    /// Lazily builds the stock ERP base, choosing the BazaSubiektaNX class when RodzajERP is Nexo
    /// and BazaSubiektaGT otherwise.
    /// </summary>
    public static IBazaERP BazaMagazyn
    {
      get
      {
        if (bazaMagazyn == null)
        {
          if (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo)
            bazaMagazyn = new dordaVio.BazaSubiektaNX();
          else
            bazaMagazyn = new soldeRio.BazaSubiektaGT();
          // If the production base already exists it is given both ERP fields again. The Kadry
          // field may still be null here.
          if (bazaProdukcji != null) bazaProdukcji.UstawBazy(bazaMagazyn, bazaKadry);
          // Only the Magazyn base is handed to the control library; BazaKadry does not do this.
          adKontrolkiADVv2.KontrolkiADVv2.BazaSubiekt = bazaMagazyn;
        }
        return bazaMagazyn;
      }
    }

    /// <summary>
    /// Lazily builds the Kadry ERP base with the same choice of class as BazaMagazyn. It is a
    /// separate instance even when both point to one database.
    /// </summary>
    public static IBazaERP BazaKadry
    {
      get
      {
        if (bazaKadry == null)
        {
          if (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo)          
            bazaKadry = new dordaVio.BazaSubiektaNX();          
          else
            bazaKadry = new soldeRio.BazaSubiektaGT();         
          // Re-registers both ERP fields with the production base if that base was created first.
          if (bazaProdukcji != null) bazaProdukcji.UstawBazy(bazaMagazyn, bazaKadry);
        }
        return bazaKadry;
      }
    }

    /// <summary>
    /// Replaces all three bases at once, without touching the control library. A getter later
    /// rebuilds only a field left null here.
    /// </summary>
    public static void UstawBazy(BazaProdukcji _bazaProdukcji, IBazaERP _bazaMagazyn, IBazaERP _bazaKadry)
    {
      bazaProdukcji = _bazaProdukcji;
      bazaMagazyn = _bazaMagazyn;
      bazaKadry = _bazaKadry;
    }

    /// <summary>
    /// Set by the catch around Initialize or by Proxy_InitializeException; Main checks it right
    /// after Initialize to stop startup.
    /// </summary>
    private static bool BladSferyNexo = false;
    /// <summary>
    /// Message of the last Sfera initialisation error, shown in the message box and written to the
    /// log.
    /// </summary>
    private static string BladSferyNexoErr = "";
    /// <summary>
    /// Polled by the update countdown in Main; Main resets it to false when the user declines the
    /// update.
    /// </summary>
    public static bool KliknietoSetup = false;
    /// <summary>
    /// Becomes true once a patch installer newer than the running version is found in the database.
    /// </summary>
    public static bool DostepnaMalaZmianaWersji = false;
    #endregion Zmienne / Właściwości

    [STAThread]
    static void Main(string[] args)
    {
      // Errors from the interop check are swallowed so that startup always goes on.
      try { 
        Ustawienia.Handler.KontrolaInteropow();
      }
      catch { }

      // Hooked early so that the interop assemblies handled in CurrentDomain_AssemblyResolve can
      // be loaded from the executable's folder when normal probing fails.
      AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);

      Application.ApplicationExit += new EventHandler(Application_ApplicationExit);
      Application.ThreadExit += new EventHandler(Application_ThreadExit);

      // UI-thread and non-UI exceptions both go to ZrzutBledu. SetUnhandledExceptionMode must be
      // called before the first window exists, which is why this comes before the splash.
      Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Ustawienia.Handler.ZrzutBledu);
      Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
      AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(Ustawienia.Handler.ZrzutBledu);

      try
      {

        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);

        // The splash form runs on its own thread; each SendCommand changes its text or its
        // progress bars, and DoEvents keeps this thread's messages flowing meanwhile.
        DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(F_Uruchamianie));
        Application.DoEvents();
        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(null, "Uruchamianie...");
        Application.DoEvents();

        // "-sr" is recognised only as the first switch. A missing or non-numeric id makes Convert
        // throw, and the catch restores 0.
        Par_UruchomStcjaRobocza_Id = 0;
        try
        {
          if (args.Count() >= 2)
          {
            if (args[0] == "-sr") // jeśli jest parametr w ogóle
            {
              Par_UruchomStcjaRobocza_Id = Convert.ToInt32(args[1].ToString()); // to przechwyć id
            }
          }
        }
        catch
        {
          Par_UruchomStcjaRobocza_Id = 0;
        }

        // "-kr" may be the first pair or, after another switch, the second pair, and "-ha" must
        // directly follow its id. For example, "-sr 5 -kr 12 -ha abc" gives station 5, user 12 and
        // password "abc".
        Par_Uzytkownik_Id = 0;
        Par_Haslo = " ";
        try
        {
          if (args.Count() >= 2)
          {
            if (args[0] == "-kr")
            {
              Par_Uzytkownik_Id = Convert.ToInt32(args[1].ToString());
              Par_Haslo = " ";
              if (args.Count() >= 4)
              {
                if (args[2] == "-ha") Par_Haslo = args[3].ToString();
              }
            }
            else
            {
              if (args.Count() >= 4)
              {
                if (args[2] == "-kr")
                {
                  Par_Uzytkownik_Id = Convert.ToInt32(args[3].ToString());
                  Par_Haslo = " ";
                  if (args.Count() >= 6)
                  {
                    if (args[4] == "-ha") Par_Haslo = args[5].ToString();
                  }
                }
              }
            }
          }
        }
        catch
        {
          Par_Uzytkownik_Id = 0;
          Par_Haslo = " ";
        }

        // Parametr wyboru pliku konfiguracji
        Ustawienia.Handler.PlikStartowy = "";
        // "-xml" may come as the first, second or third pair; the earliest match wins.
        // UstawPlikKonfiguracji must run before WczytajUstawienia below, and PlikStartowy keeps
        // the path.
        try
        {
          if (args.Count() >= 2)
          {
            if (args[0] == "-xml")
            {
              Ustawienia.Handler.UstawPlikKonfiguracji(args[1].ToString());
              Ustawienia.Handler.PlikStartowy = args[1].ToString();
            }
            else
            {
              if (args.Count() >= 4)
              {
                if (args[2] == "-xml")
                {
                  Ustawienia.Handler.UstawPlikKonfiguracji(args[3].ToString());
                  Ustawienia.Handler.PlikStartowy = args[3].ToString();
                }
                else
                {
                  if (args.Count() >= 6)
                  {
                    if (args[4] == "-xml")
                    {
                      Ustawienia.Handler.UstawPlikKonfiguracji(args[5].ToString());
                      Ustawienia.Handler.PlikStartowy = args[5].ToString();
                    }
                  }
                }
              }
            }
          }
        }
        catch { }

        // True once an error is on the splash screen. The finally then waits for the user to close
        // the splash instead of closing it.
        bool PowalamZroaco = false;
        // Without loadable settings the welcome window opens in BrakXML mode and Main ends. This
        // happens outside the try, so the finally does not run for it.
        if (!Ustawienia.Handler.WczytajUstawienia())
        {
          var ListaSerwerow = Baza.ListaSerwerow;

          try
          {
            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null) if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
          }
          catch { }
          Powitalny = new Interfejs.Powitalny.F_Powitalny2(Interfejs.Powitalny.RodzajOknaPowitalnego.BrakXML, 0, null);
          Application.Run(Powitalny);
          return;
        }

        try
        {

          DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(null, "Łączenie z bazą danych...");
          Application.DoEvents();

          string Komunikat = string.Empty;
          // A failed connection shows its message on the splash and returns. Application.Run at
          // the end is skipped, and the finally waits for the splash.
          if (!BazaProdukcji.PolaczZBazaProdukcji(Ustawienia.Handler.UstawieniaBazy.ConnectionString, out Komunikat))
          {
            var ListaSerwerow = Baza.ListaSerwerow;
            Application.DoEvents();
            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(F_Uruchamianie.UruchamianieTryb.Błąd, "Błąd: " + Komunikat);
            PowalamZroaco = true;
            return;
          }

          adKontrolkiADVv2.KontrolkiADVv2.AutoMigruj = false;
          adKontrolkiADVv2.KontrolkiADVv2.BazaProgramu = BazaProdukcji.Baza;
          if (!BazaProdukcji.Testuj(out Komunikat))
          {
            Application.DoEvents();
            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(F_Uruchamianie.UruchamianieTryb.Błąd, "Błąd testowania połączenia z bazą produkcji: " + Komunikat);
            PowalamZroaco = true;
            return;
          }

          Application.DoEvents();
          Application.DoEvents();
          DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(null, "Łączenie z bazą Magazynu...");
          Application.DoEvents();

          // Loops until the stored Magazyn connection string passes
          // SprawdzConnectionString(false). Each OK in the dialog saves the string, as an update
          // or a new record, and re-checks it. Cancel returns from Main with no error flag, so the
          // splash is simply closed.
          Polaczenie polaczenie = null;
          Polaczenie.Wczytaj(out polaczenie, BazaProdukcji, RodzajPolaczenia.Magazyn, false);
          while (true)
          {
            if (polaczenie != null && polaczenie.ConnectionString.SprawdzConnectionString(false))
            {
              // Sprawdzenie dodatkowych informacji w connection stringu
              break;
            }

            using (F_Polaczenie f_check = new F_Polaczenie()
            {
              ZezwolNaZalozenie = false,
              Text = string.Format(@"Ustaw połączenie do bazy {0}", RodzajPolaczenia.Magazyn)
            })
            {
              var ListaSerwerow = Baza.ListaSerwerow;

              if (polaczenie != null) f_check.ConnectionString = polaczenie.ConnectionString;
              if (f_check.ShowDialog() == DialogResult.OK)
              {
                if (polaczenie != null)
                {
                  polaczenie.ConnectionString = f_check.ConnectionString;
                  polaczenie.Zapisz(BazaProdukcji, true);
                }
                else
                {
                  polaczenie = new Polaczenie(null, null)
                  {
                    Rodzaj = RodzajPolaczenia.Magazyn,
                    ConnectionString = f_check.ConnectionString,
                  };
                  polaczenie.Zapisz(BazaProdukcji, true);
                }
              }
              else
              {
                return;
              }
            }
          }

          PoleUstawienia pu = null;
          // When the saved ParOgolne_RodzajERP value equals RodzajERP.Navireo, the third argument
          // is false; in every other case, including a missing setting, it is true.
          if (PoleUstawienia.WczytajWgNazwa(out pu, BazaProdukcji, "ParOgolne_RodzajERP") && pu != null && pu.Wartosc.NaInt() == (int)RodzajERP.Navireo)
            BazaMagazyn.PolaczZBazaSubiekta(polaczenie.ConnectionString, out Komunikat, false, false);
          else
            BazaMagazyn.PolaczZBazaSubiekta(polaczenie.ConnectionString, out Komunikat, true, false);

          Application.DoEvents();

          // For RodzajERP.Nexo a SqlConnectionStringBuilder is assembled from the Magazyn base's
          // SQL details. Integrated security is used when autentykcja is true; otherwise the user
          // and password are added.
          if (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo)
          {
            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(null, "Przygotowywanie Sfery Nexo... (za pierwszym razem może to potrwać kilka minut)");
            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(EnumBarNexo.Pokaz, null);
            System.Data.SqlClient.SqlConnectionStringBuilder sqlConnectionStringBuilder = null;
            if (BazaMagazyn.BazaSQL.autentykcja)
            {
              // Windows Authentication
              sqlConnectionStringBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder()
              {
                DataSource = BazaMagazyn.BazaSQL.serwer,
                InitialCatalog = BazaMagazyn.BazaSQL.baza,
                IntegratedSecurity = BazaMagazyn.BazaSQL.autentykcja,
              };
            }
            else
            {
              // SQL Authentication
              sqlConnectionStringBuilder = new System.Data.SqlClient.SqlConnectionStringBuilder()
              {
                DataSource = BazaMagazyn.BazaSQL.serwer,
                InitialCatalog = BazaMagazyn.BazaSQL.baza,
                IntegratedSecurity = BazaMagazyn.BazaSQL.autentykcja,
                UserID = BazaMagazyn.BazaSQL.user,
                Password = BazaMagazyn.BazaSQL.haslo
              };
            }
            // The proxy is disposed as soon as Initialize returns. Its events drive the splash
            // progress bar through EnumBarNexo. An error raised as an exception or through
            // InitializeException sets BladSferyNexo, which shows a message box and ends Main.
            using (NexoSfera.SferaProxy sferaProxy = new NexoSfera.SferaProxy(sqlConnectionStringBuilder))
            {
              sferaProxy.InitializeChanged += Proxy_InitializeChanged;
              sferaProxy.InitializeCompleted += Proxy_InitializeCompleted;
              sferaProxy.InitializeException += Proxy_InitializeException;
              try
              {
                sferaProxy.Initialize(false, false, 1, false);
              }
              catch (Exception ex)
              {
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(null, "Błąd szykowania Sfery Nexo: " + ex.Message);
                BladSferyNexo = true;
                BladSferyNexoErr = ex.Message;
                Ustawienia.Handler.ZrzucLog(DateTime.Now, "Błąd szykowania Sfery Nexo: " + ex.Message);
              }
              if (BladSferyNexo)
              {
                System.Windows.Forms.MessageBox.Show(BladSferyNexoErr, "Błąd szykowania Sfery Nexo", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
              }
            }
          }

          DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(null, "Sprawdzanie wersji bazy...");
          Application.DoEvents();

          // The licence is loaded before the version check because the check receives
          // LicencjaProgramu. The result here is not inspected; it is read again and checked
          // further down.
          string StanLicencji;
          Ustawienia.Handler.WczytajLicencje(out StanLicencji);
          UstawieniaProdukcja.eMail.WyslijEmailZBledami();
          #region wersja instalatora w bazie

          Ustawienia.Handler.WgrajInstalator(BazaProdukcji);

          #endregion wersja instalatora w bazie

          // Two separate serializable transactions make Stanowisko_Id and StacjaRobocza_Id on
          // _produkcjaGT_Paleta nullable. They run on every start, and the shared Odpowiedz is not
          // read afterwards.
          adBaza.Odpowiedz odp = new adBaza.Odpowiedz();
          BazaProdukcji.Baza.Transakcja(
            new Zapytanie[]{
            new Zapytanie("ALTER TABLE _produkcjaGT_Paleta ALTER COLUMN Stanowisko_Id INT NULL"),
            },
            System.Data.IsolationLevel.Serializable, "Produkcja migracja polskie znaki", odp);
          BazaProdukcji.Baza.Transakcja(
            new Zapytanie[]{
            new Zapytanie("ALTER TABLE _produkcjaGT_Paleta ALTER COLUMN StacjaRobocza_Id INT NULL"),
            },
            System.Data.IsolationLevel.Serializable, "Produkcja migracja polskie znaki", odp);

          bool WersjaZero;
          bool CzyStarzej;
          bool Wykonano;
          bool MigracjaRaca;
          bool MigracjaMyszy;
          string WersjaBazy;
          // A false result splits two ways: CzyStarzej means the program is newer than the licence
          // allows; otherwise the versions differ and the numeric comparison below decides which
          // side is older.
          if (!BazaProdukcji.SprawdzCzyAktualnaWersja(out WersjaZero, out CzyStarzej, out Wykonano, out MigracjaRaca, out MigracjaMyszy, out WersjaBazy, Ustawienia.Handler.Wersja, Ustawienia.Handler.LicencjaProgramu, Ustawienia.Handler.WersjaZDnia))
          {
            if (CzyStarzej)
            {// Licencja zbyt stara i trzeba zmienić
              Application.DoEvents();
              DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(F_Uruchamianie.UruchamianieTryb.Błąd, "Wersja programu jest spoza terminu ważności tej licencji.");
              DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(F_Uruchamianie.UruchamianieTryb.Błąd, "Należy zainstalować starszą wersję programu lub zakupić Abonament.");
              PowalamZroaco = true;
              MessageBox.Show("Wersja programu jest spoza terminu ważności tej licencji. Należy zainstalować starszą wersję programu lub zakupić Abonament. ", "Migracja programu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
              // Yes opens the licence dialog, starts Produkcja.exe again with the same start
              // arguments, waits one second and exits this instance.
              if (MessageBox.Show("Chcesz wprowadzić klucz licencji Abonamentu?", "Migracja programu", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
              {
                F_DodajLicencje.PopUp();
                string FileTo = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "Produkcja.exe");
                System.Diagnostics.Process.Start(FileTo, Ustawienia.Handler.ArgumentyPlikuStartowego);
                Thread.Sleep(1000);
                Application.Exit();
              }
              return;
            }
            else
            {// Wersja niezgodna
              Application.DoEvents();
              DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(F_Uruchamianie.UruchamianieTryb.Błąd, "Wersja programu jest niezgodna z wersją na serwerze.");
              PowalamZroaco = true;
              // Thirty pauses of 100 ms, about three seconds, keep the error readable on the
              // splash while messages are still pumped.
              for (int i = 0; i < 30; i++) { System.Threading.Thread.Sleep(100); Application.DoEvents(); }
              // Each version string goes through OczyscIntegera and then NaInt. A smaller database
              // number means the database is behind the program and can be migrated.
              if (WersjaBazy.OczyscIntegera().NaInt() < Ustawienia.Handler.Wersja.OczyscIntegera().NaInt())
              {
                if (System.Windows.Forms.MessageBox.Show("Wersja programu jest niezgodna z wersją na serwerze. Czy chcesz przeprowadzić aktualizację bazy danych?", "Aktualizacja bazy danych", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                  // MigracjaMyszy blocks the migrator and reports that migration goes one version
                  // at a time. Whatever the answer, the program exits afterwards.
                  if (MigracjaMyszy)
                  {
                    MessageBox.Show("Migrację bazy danych można dokonać tylko o jedną wersję na raz. " +
                      "Wersja programu: " + Ustawienia.Handler.Wersja + ", wersja bazy danych: " + WersjaBazy + "",
                      "Aktualizacja bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  }
                  else
                    Interfejs.Migrator.F_Migrator.PupUp();
                }
                Application.Exit();
                return;
              }
              else
              {
                try
                {
                  // The program is older than the database. The installer file
                  // PGT_setup_<WersjaInstalatora>.exe is offered only if the database holds it and
                  // its major and minor parts equal the database's. For example, installer 3.4.7
                  // with database 3.4.2 is offered, but not with database 3.5.0.
                  string AktualnaInst =  Ustawienia.Handler.ParametryOgolne.WersjaInstalatora;
                  int[] ApAkt = AktualnaInst.Split('.').ToArray().Select(x => x.NaInt()).ToArray();
                  int[] ApN = WersjaBazy.Split('.').ToArray().Select(x => x.NaInt()).ToArray();
                  PlikNaglowek[] pn;
                  if (PlikNaglowek.Wczytaj_WgNazwa(out pn, bazaProdukcji, BazaMagazyn, BazaKadry, "PGT_setup_" + AktualnaInst + ".exe") && pn.Count()>0 && ApAkt[0] == ApN[0] && ApAkt[1] == ApN[1])
                  {

                      // The splash is closed so that the question, owned by a new topmost form, is
                      // visible.
                      DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
                      Application.DoEvents();

                      // Yes runs the newest stored copy, the record with the highest Id; No exits.
                      // An exception, for instance a version with fewer than two parts, reaches
                      // the catch with the same plain message.
                      if (MessageBox.Show(new Form { TopMost = true, StartPosition = FormStartPosition.CenterScreen },

                        "Wersja programu: " +
                          Ustawienia.Handler.Wersja + " jest niższa niż wersja bazy danych: " + WersjaBazy +
                          ". Należy zaktualizować program do nowszej wersji. Czy chcesz to zrobić teraz?",



                          "Stara wersja programu", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                      {
                        //Uruchomiono instalator
                        UruchomInstalator(pn.OrderBy(x => x.Id).Last());
                        return;
                      }
                      Application.Exit();
                      return;
                    }
                    else
                  {
                      // komunikat
                      MessageBox.Show("Wersja programu: " +
                          Ustawienia.Handler.Wersja + " jest niższa niż wersja bazy danych: " + WersjaBazy +
                          ". Należy zaktualizować program do nowszej wersji.",
                          "Stara wersja programu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                      Application.Exit();
                      return;
                  }
                }
                catch {
                  // komunikat
                  MessageBox.Show("Wersja programu: " +
                      Ustawienia.Handler.Wersja + " jest niższa niż wersja bazy danych: " + WersjaBazy +
                      ". Należy zaktualizować program do nowszej wersji.",
                      "Stara wersja programu", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  Application.Exit();
                  return;
                }
              }
            }
          }
          else
          {
            // Wykonano means the check has just migrated the database. Every active user then gets
            // Powiadomienie_WitajWNowejWersji set to "1", either by updating an existing record or
            // by creating a new one.
            if (Wykonano)
            {
              DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(null, "Wykonano migrację do najnowszej wersji.");
              #region Powiadomienie o zmianie wersji
              adBazaProdukcja.Encje.Uzytkownik[] wuzy;

              if (adBazaProdukcja.Encje.Uzytkownik.Wczytaj_Wszystkich(out wuzy, BazaProdukcji, BazaMagazyn, BazaKadry))
              {
                foreach (adBazaProdukcja.Encje.Uzytkownik u in wuzy.Where(u => u.Aktywny))
                {

                  adBazaProdukcja.Encje.PoleUstawienia pwuz;
                  if (adBazaProdukcja.Encje.PoleUstawienia.WczytajWgNazwaUzytkownik(out pwuz, BazaProdukcji, BazaMagazyn, BazaKadry, "Powiadomienie_WitajWNowejWersji", u))
                  {
                    pwuz.Wartosc = "1";
                    pwuz.Zapisz(BazaProdukcji, true);
                  }
                  else
                  {
                    new adBazaProdukcja.Encje.PoleUstawienia(BazaProdukcji, BazaMagazyn, BazaKadry)
                    {
                      Id = 0,
                      NadPoleUstawienia = null,
                      Nazwa = "Powiadomienie_WitajWNowejWersji",
                      PodPola = new List<PoleUstawienia>(),
                      Rodzaj = RodzajPolaUstawien.ZwyklePole,
                      Użytkownik = u,
                      Wartosc = "1",
                    }.Zapisz(BazaProdukcji, true);
                  }
                }
              }
              #endregion Powiadomienie o zmianie wersji
            }
          }

          Application.DoEvents();
          DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(null, "Sprawdzanie licencji...");
          Application.DoEvents();


          // This time the licence result is checked. On failure the error stays on the splash for
          // ten short pumped pauses, and Main returns.
          if (!Ustawienia.Handler.WczytajLicencje(out StanLicencji))
          {
            Application.DoEvents();
            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(F_Uruchamianie.UruchamianieTryb.Błąd, "Błąd Licencji: " + StanLicencji + " skontaktuj się z opiekunem.");
            for (int i = 0; i < 10; i++)
            {
              Application.DoEvents();
              Thread.Sleep(10);
            }
            PowalamZroaco = true;
            return;
          }

          // The splash is told which kind of licence is held.
          DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(((Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj, "");
          for (int i = 0; i < 10; i++)
          {
            Application.DoEvents();
            Thread.Sleep(10);
          }
          Application.DoEvents();

          // A separate Kadry connection is used only with a non-demo licence that includes Kadry;
          // it goes through the same dialog loop and ParOgolne_RodzajERP rule as Magazyn.
          if (((Licencja)Ustawienia.Handler.LicencjaProgramu).Rodzaj != RodzajPosiadanejLicencji.NieokreslonaWersjaDemo
            && Ustawienia.Handler.Licencje[RodzajPosiadanejLicencji.Kadry])
          {
            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(null, "Łączenie z bazą Kadrową...");
            Application.DoEvents();
            {
              Polaczenie polaczenieKadry = null;
              Polaczenie.Wczytaj(out polaczenieKadry, BazaProdukcji, RodzajPolaczenia.Kadry, false);
              while (true)
              {
                if (polaczenieKadry != null && polaczenieKadry.ConnectionString.SprawdzConnectionString(false))
                {// Sprawdzenie dodatkowych informacji w connection stringu
                  break;
                }

                using (F_Polaczenie f_check = new F_Polaczenie()
                {
                  ZezwolNaZalozenie = false,
                  Text = string.Format(@"Ustaw połączenie do bazy {0}", RodzajPolaczenia.Kadry)
                })
                {
                  var ListaSerwerow = Baza.ListaSerwerow;

                  if (polaczenieKadry != null) f_check.ConnectionString = polaczenieKadry.ConnectionString;
                  if (f_check.ShowDialog() == DialogResult.OK)
                  {
                    if (polaczenieKadry != null)
                    {
                      polaczenieKadry.ConnectionString = f_check.ConnectionString;
                      polaczenieKadry.Zapisz(BazaProdukcji, true);
                    }
                    else
                    {
                      polaczenieKadry = new Polaczenie(null, null)
                      {
                        Rodzaj = RodzajPolaczenia.Kadry,
                        ConnectionString = f_check.ConnectionString,
                      };
                      polaczenieKadry.Zapisz(BazaProdukcji, true);
                    }
                  }
                  else
                  {
                    return;
                  }
                }
              }

              PoleUstawienia puKadry = null;
              if (PoleUstawienia.WczytajWgNazwa(out puKadry, BazaProdukcji, "ParOgolne_RodzajERP") && puKadry != null && puKadry.Wartosc.NaInt() == (int)RodzajERP.Navireo)
                BazaKadry.PolaczZBazaSubiekta(polaczenieKadry.ConnectionString, out Komunikat, false, false);
              else
                BazaKadry.PolaczZBazaSubiekta(polaczenieKadry.ConnectionString, out Komunikat, true, false);
            }
          }
          else
          {
            // Skoro nie ma kadr to w kadry wpisujemy połączenie z magazynu

            Polaczenie polaczenie2 = null;
            // Without Kadry, the stored Kadry record is overwritten with the Magazyn connection
            // string, so BazaKadry connects to the same database as the stock base.
            Polaczenie.Wczytaj(out polaczenie2, BazaProdukcji, RodzajPolaczenia.Kadry, false);

            polaczenie2.ConnectionString = polaczenie.ConnectionString;
            polaczenie2.Zapisz(BazaProdukcji, true);
            BazaKadry.PolaczZBazaSubiekta(polaczenie2.ConnectionString, out Komunikat, true, false);
          }

          UstawieniaProdukcja.eMail.WyslijEmailLogow();
          #region wersja instalatora w bazie

          // Sprawdzamy czy w bazie jest instalator nowszej wersji poprawkowej programu
          try {
            // A patch is offered only when the installer's major and minor parts equal the
            // program's and its third part is greater. For example, 3.4.5 is offered to 3.4.2, but
            // 3.5.0 is not. Every exception here is swallowed and startup continues.
            string WersjaN = Ustawienia.Handler.ParametryOgolne.WersjaInstalatora;
            string WersjaS = Ustawienia.Handler.Wersja;

            int[] WersjaNap = WersjaN.Split('.').ToArray().Select(x=> x.NaInt()).ToArray();
            int[] WersjaSap = WersjaS.Split('.').ToArray().Select(x=> x.NaInt()).ToArray();

            PlikNaglowek[] pn;
            if (PlikNaglowek.Wczytaj_WgNazwa(out pn, bazaProdukcji, BazaMagazyn, BazaKadry, "PGT_setup_" + WersjaN + ".exe") && pn.Count()>0)
            { 
              if (WersjaNap[0] == WersjaSap[0] && WersjaNap[1] == WersjaSap[1] && WersjaNap[2] > WersjaSap[2])
              {
              DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(null, "Wykryto nowszą wersję programu...");
                 
                DostepnaMalaZmianaWersji = true;
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(EnumBarSetup.Pokaz, "");
                // The countdown is five loops of up to 79 passes, labelled 5 to 1 seconds, each
                // pass sending one Progres command. A click sets KliknietoSetup. Yes launches the
                // newest stored installer. No reopens the splash, clears the flag and sets
                // PominietoAktualizacje, which skips the remaining loops.
                bool PominietoAktualizacje = false;
                for (int i = 0; i < 79 && !PominietoAktualizacje; i++)
                {
                  if (KliknietoSetup)
                  {
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
                    Application.DoEvents();
                    if (System.Windows.Forms.MessageBox.Show(new Form { TopMost = true, StartPosition = FormStartPosition.CenterScreen },
                      "Wersja programu: " +
                      Ustawienia.Handler.Wersja + " jest niższa niż dostępna wersja: " + WersjaN +
                      ". Można zaktualizować program do nowszej wersji. Kontynuować?", "Aktualizacja programu", MessageBoxButtons.YesNo, 
                      MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                      UruchomInstalator(pn.OrderBy(x => x.Id).Last());
                      return;
                    }
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(F_Uruchamianie));
                    KliknietoSetup = false;
                    PominietoAktualizacje = true;
                    break;
                  }
                  DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(EnumBarSetup.Progres, new string[] { WersjaN, "5 sekund" });
                }
                for (int i = 0; i < 79 && !PominietoAktualizacje; i++)
                {
                  if (KliknietoSetup)
                  {
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
                    Application.DoEvents();
                    if (System.Windows.Forms.MessageBox.Show(new Form { TopMost = true, StartPosition = FormStartPosition.CenterScreen },
                      "Wersja programu: " +
                      Ustawienia.Handler.Wersja + " jest niższa niż dostępna wersja: " + WersjaN +
                      ". Można zaktualizować program do nowszej wersji. Kontynuować?", "Aktualizacja programu", 
                      MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                      UruchomInstalator(pn.OrderBy(x => x.Id).Last());
                      return;
                    }
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(F_Uruchamianie));
                    KliknietoSetup = false;
                    PominietoAktualizacje = true;
                    break;
                  }
                  DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(EnumBarSetup.Progres, new string[] { WersjaN, "4 sekundy" });
                }
                for (int i = 0; i < 79 && !PominietoAktualizacje; i++)
                {
                  if (KliknietoSetup)
                  {
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
                    Application.DoEvents();
                    if (System.Windows.Forms.MessageBox.Show(new Form { TopMost = true, StartPosition = FormStartPosition.CenterScreen },
                      "Wersja programu: " +
                      Ustawienia.Handler.Wersja + " jest niższa niż dostępna wersja: " + WersjaN +
                      ". Można zaktualizować program do nowszej wersji. Kontynuować?", "Aktualizacja programu", MessageBoxButtons.YesNo,
                      MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                      UruchomInstalator(pn.OrderBy(x => x.Id).Last());
                      return;
                    }
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(F_Uruchamianie));
                    KliknietoSetup = false;
                    PominietoAktualizacje = true;
                    break;
                  }
                  DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(EnumBarSetup.Progres, new string[] { WersjaN, "3 sekundy" });
                }
                for (int i = 0; i < 79 && !PominietoAktualizacje; i++)
                {
                  if (KliknietoSetup)
                  {
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
                    Application.DoEvents();
                    if (System.Windows.Forms.MessageBox.Show(new Form { TopMost = true, StartPosition = FormStartPosition.CenterScreen },
                      "Wersja programu: " +
                      Ustawienia.Handler.Wersja + " jest niższa niż dostępna wersja: " + WersjaN +
                      ". Można zaktualizować program do nowszej wersji. Kontynuować?", "Aktualizacja programu", MessageBoxButtons.YesNo,
                      MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                      UruchomInstalator(pn.OrderBy(x => x.Id).Last());
                      return;
                    }
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(F_Uruchamianie));
                    KliknietoSetup = false;
                    PominietoAktualizacje = true;
                    break;
                  }
                  DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(EnumBarSetup.Progres, new string[] { WersjaN, "2 sekundy" });
                }
                for (int i = 0; i < 79 && !PominietoAktualizacje; i++)
                {
                  if (KliknietoSetup)
                  {
                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm(false);
                    Application.DoEvents();
                    if (System.Windows.Forms.MessageBox.Show(new Form { TopMost = true, StartPosition = FormStartPosition.CenterScreen },
                      "Wersja programu: " +
                      Ustawienia.Handler.Wersja + " jest niższa niż dostępna wersja: " + WersjaN +
                      ". Można zaktualizować program do nowszej wersji. Kontynuować?", "Aktualizacja programu", MessageBoxButtons.YesNo,
                      MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                      UruchomInstalator(pn.OrderBy(x => x.Id).Last());
                      return;
                    }
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(F_Uruchamianie));
                    KliknietoSetup = false;
                    PominietoAktualizacje = true;
                    break;
                  }
                  DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(EnumBarSetup.Progres, new string[] { WersjaN, "1 sekunda" });
                }
                // Hides the update bar, whether the countdown ran out or was skipped.
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(EnumBarSetup.Ukryj, "");
              }
            }
          }
          catch { }
          #endregion wersja instalatora w bazie
          
          DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(null, "Inicjalizowanie interfejsu...");
          Application.DoEvents();
          // Loads the workstation given by -sr, or the one from the settings when there was none.
          if (Par_UruchomStcjaRobocza_Id == 0)
            Ustawienia.Handler.WczytajStacje();
          else
            Ustawienia.Handler.WczytajStacje(Par_UruchomStcjaRobocza_Id);

          // A zero-version database gets the WersjaZero welcome window and starts no RFID.
          // Otherwise RFID starts when it is enabled in the general parameters.
          if (!WersjaZero)
          {
            // Odpalamy RFID
            if (Ustawienia.Handler.ParametryOgolne.ObslugaRFID==true) bravaFen.RFIDmonitor.Handler.Uruchom();            
            // Ustawienie okna powitalnego
            if (Par_Uzytkownik_Id == 0 && Par_UruchomStcjaRobocza_Id == 0)
            {
              // UruchomStcjaRobocza_Id = 0 i Uzytkownik == 0
              if (Ustawienia.Handler.WybranaStacja == null || (Control.ModifierKeys & Keys.Control) == Keys.Control)
              {
                // With no switches, the managers' window opens when no station is selected or Ctrl
                // is held at this moment; otherwise the station window opens.
                Powitalny = new Interfejs.Powitalny.F_Powitalny2(Interfejs.Powitalny.RodzajOknaPowitalnego.Kierownictwo, Par_Uzytkownik_Id, Par_Haslo);
              }
              else
              {
                Powitalny = new Interfejs.Powitalny.F_Powitalny2(Interfejs.Powitalny.RodzajOknaPowitalnego.StacjaRobocza, 0, null);
              }
            }
            else
            {
              //Czytanie po kolei      
              if (Par_Uzytkownik_Id != 0 && Par_UruchomStcjaRobocza_Id == 0) Powitalny = new Interfejs.Powitalny.F_Powitalny2(Interfejs.Powitalny.RodzajOknaPowitalnego.Kierownictwo, Par_Uzytkownik_Id, Par_Haslo);
              // Each of the two checks applies only when exactly one of the two ids was given.
              if (Par_Uzytkownik_Id == 0 && Par_UruchomStcjaRobocza_Id != 0) Powitalny = new Interfejs.Powitalny.F_Powitalny2(Interfejs.Powitalny.RodzajOknaPowitalnego.StacjaRobocza, 0, null);
            }
            Application.DoEvents();
          }
          else
          {
            Powitalny = new Interfejs.Powitalny.F_Powitalny2(Interfejs.Powitalny.RodzajOknaPowitalnego.WersjaZero, 0, null);
          }

        }
        finally
        {
          try
          {
            // After a clean run the splash is closed here. After an error it stays up with its
            // message until the user closes it. Returns from inside the try pass through this as
            // well.
            if (!PowalamZroaco)
            {
              try {
                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null) if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
              }
              catch{}
            }
            else DevExpress.XtraSplashScreen.SplashScreenManager.Default.WaitForSplashFormClose();
          }
          catch { }
        }
        // Reached only when the try block ends without returning.
        Application.Run(Powitalny);
      }
      catch (Exception e)
      {
        // Startup exceptions are logged by message only, and the program ends.
        Ustawienia.Handler.ZrzucLog(DateTime.Now, e.Message);
      }
    }

    #region Na Uwagę

    /// <summary>
    /// Commands sent to the splash for the Sfera initialisation progress bar.
    /// </summary>
    public enum EnumBarNexo
    {
      Pokaz = 1,
      Progres = 2,
      Ukryj = 3,
    }

    /// <summary>
    /// Shows a notice, swaps the splash for a wait form, runs the installer file with "/LANG=polish
    /// /silent" and then closes the program. If the launch throws, the catch skips Zamknij and the
    /// program keeps running.
    /// </summary>
    public static void UruchomInstalator(PlikNaglowek pn)
    {
      try { 
        MessageBox.Show(new Form { TopMost = true, StartPosition = FormStartPosition.CenterScreen }, "Za chwilę zostanie uruchomiony instalator, a program zostanie zamknięty.", "Aktualizacja programu", MessageBoxButtons.OK, MessageBoxIcon.Information);
        try
        {
          try
          {
            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null) if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
          }
          catch { }

          DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(typeof(DevExpress.XtraWaitForm.DemoWaitForm), true, true);
          DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
          DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie instalatora");
        }
        catch { }
        pn.Otworz("/LANG=polish /silent");

        try
        {
          if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null) if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
        }
        catch { }
        Zamknij();
      }
      catch { }
    }

    /// <summary>
    /// Only the first error in a run writes the splash text, whether it came from this event or
    /// from the catch. The progress bar is hidden, and the message is stored and logged.
    /// </summary>
    private static void Proxy_InitializeException(object sender, NexoSfera.InitializeExceptionEventArgs e)
    {
      if (!BladSferyNexo) DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(null, "Błąd szykowania Sfery Nexo");

      DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(EnumBarNexo.Ukryj, null);

      BladSferyNexo = true;
      BladSferyNexoErr = e.Exception.Message;
      Ustawienia.Handler.ZrzucLog(DateTime.Now, "Błąd szykowania Sfery Nexo: " + e.Exception.Message);
    }
    private static void Proxy_InitializeCompleted(object sender, NexoSfera.InitializeCompletedEventArgs e)
    {
      DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(null, "Sfera Nexo gotowa");
      DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(EnumBarNexo.Ukryj, null);
    }
    /// <summary>
    /// The bar moves only when the proxy reports both the current step and the total.
    /// </summary>
    private static void Proxy_InitializeChanged(object sender, NexoSfera.InitializeChangedEventArgs e)
    {
      if (e.Current.HasValue && e.Total.HasValue) DevExpress.XtraSplashScreen.SplashScreenManager.Default.SendCommand(EnumBarNexo.Progres, new int[] { e.Current.Value, e.Total.Value });
    }

    /// <summary>
    /// Aplikacja + RFID
    /// </summary>
    public static void Zamknij()
    {
      // Application.Exit returns after asking the windows to close, so the RFID monitor and the
      // Sfera are shut down after it. Errors from Zamknij2 are ignored.
      Application.Exit();
      bravaFen.RFIDmonitor.Handler.Zamknij();

      try
      {
        Zamknij2();
      }
      catch { }
    }

    private static void Zamknij2()
    {
      try
      {
        // Reading BazaProdukcji here creates the production base if it does not exist yet. The
        // Sfera is closed only for RodzajERP.Nexo.
        if (BazaProdukcji.BazaMagazyn != null)
        if (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo)
          SferaNX.ZamknijSfere();
      }
      catch { }
    }

    /// <summary>
    /// Commands sent to the splash for the update countdown bar: show it, advance it with a version
    /// and a label, hide it.
    /// </summary>
    public enum EnumBarSetup
    {
      Pokaz = 1,
      Progres = 2,
      Ukryj = 3,
    }

    #endregion  Na Uwagę

    #region Event handlers

    /// <summary>
    /// The RFID monitor is closed when the UI thread ends and again when the application exits.
    /// </summary>
    private static void Application_ThreadExit(object sender, EventArgs e)
    {
      bravaFen.RFIDmonitor.Handler.Zamknij();
    }

    private static void Application_ApplicationExit(object sender, EventArgs e)
    {
      bravaFen.RFIDmonitor.Handler.Zamknij();
    }

    /// <summary>
    /// Each interop name is checked in the current directory, while the file is loaded from the
    /// executable's folder. "Interop.InsERT4" is tested before "Interop.InsERT" because the shorter
    /// name is contained in the longer one. A null result leaves the load failing.
    /// </summary>
    private static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
    {
      if (args.Name.Contains("Interop.DbManLib"))
      {
        if (File.Exists("Interop.DbManLib.dll"))
        {
          return Assembly.LoadFile(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\Interop.DbManLib.dll");
        }
      }
      if (args.Name.Contains("Interop.InsERT4"))
      {
        if (File.Exists("Interop.InsERT4.dll"))
          return Assembly.LoadFile(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\Interop.InsERT4.dll");
      }
      if (args.Name.Contains("Interop.InsERT"))
      {
        if (File.Exists("Interop.InsERT.dll"))
          return Assembly.LoadFile(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + @"\Interop.InsERT.dll");
      }
      return null;
    }
    #endregion Event handlers
  }
}

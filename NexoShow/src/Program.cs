/*
 * A command-line launcher that opens an item card window from an external business system's
 * library. Main turns switches into an operation name, connection string, operator GUID, password
 * and item Id, then hands them to an instance. That instance stores them in fields and starts the
 * WPF host. OnUruchom then runs the chosen operation: each one opens its own connection, logs the
 * operator in, shows one window and disposes the handle. Progress and errors go to the console as
 * INFO or ERROR lines.
 */
using System;
using System.Linq;
using InsERT.Moria.Sfera;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Asortymenty;
using System.Data.SqlClient;
using InsERT.Moria.UI;

namespace NexoShow
{
    class Program : AplikacjaWpf
    {

        /// <summary>
        /// Instance copies of the parsed arguments, set by the five-argument Uruchom before
        /// start-up so OnUruchom can read them.
        /// </summary>
        string operacja = "";
        string cs = "";
        string guid = "";
        string pass = "";
        string Id = ""; 
        
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                // Locals shadow the fields because static Main cannot reach instance state; they
                // are passed through Uruchom instead.
                string operacja = "";
                string cs = "";
                string guid = "";
                string pass = "";
                string Id = ""; 


                // When a switch takes a value, i is advanced past it. If the value is missing, the
                // IndexOutOfRangeException is swallowed and the setting stays empty. A later
                // operation switch overrides an earlier one.
                for (int i = 0; i < args.Length; i++)
                {
                    if (args[i] == "/DodajTw") operacja = "DodajTw";
                    if (args[i] == "/EdytujTw")
                    {
                        operacja = "EdytujTw";
                        try
                        {
                            Id = args[i + 1];
                            i = i + 1;
                        }
                        catch { }
                    }
                    if (args[i] == "/InfoTw")
                    {
                        operacja = "InfoTw";
                        try
                        {
                            Id = args[i + 1];
                            i = i + 1;
                        }
                        catch { }
                    }

                    if (args[i] == "/CS")
                    {
                        try
                        {
                            cs = args[i + 1]; 
                            i = i + 1;
                        }
                        catch { }
                    }
                    if (args[i] == "/GUID")
                    {
                        try
                        {
                            guid = args[i + 1]; 
                            i = i + 1;
                        }
                        catch { }
                    }
                    if (args[i] == "/PASS")
                    {
                        try
                        {
                            pass = args[i + 1]; 
                            i = i + 1;
                        }
                        catch { }
                    }
                }

                // Only a recognised operation switch makes operacja non-empty; without one no
                // connection is made.
                if (operacja != "")
                {
                    Program p = new Program();
                    p.Uruchom(operacja, cs, guid, pass, Id);
                }
                else { Console.WriteLine("ERROR Bledna operacja"); }

                Console.WriteLine("INFO Koniec"); 
            }
            catch (Exception ex)
            {
                Console.WriteLine("ERROR " + ex.Message); 
            }
            
            
        }

        private void Uruchom(string _operacja, string _cs, string _guid, string _pass, string _Id)
        {
            operacja = _operacja;
            // Surrounding quote characters are removed from the connection string, GUID and
            // password, so "\"abc\"" becomes "abc". The Id is kept unchanged.
            cs = _cs.TrimStart('\"').TrimEnd('\"');
            guid = _guid.TrimStart('\"').TrimEnd('\"');
            pass = _pass.TrimStart('\"').TrimEnd('\"');
            Id = _Id;

            // The fields above must already be set here, because OnUruchom reads them.
            Uruchom();
        }

        protected override void OnUruchom()
        {

            base.OnUruchom();

            // Convert.ToInt32 throws FormatException for an empty or non-numeric Id, for example
            // when /EdytujTw had no value.
            if (operacja == "EdytujTw") WyswietlTowar(Convert.ToInt32(Id));
            if (operacja == "DodajTw") DodajTowar();
            if (operacja == "InfoTw") InformatorTowar(Convert.ToInt32(Id)); 

            // Shuts down the WPF application once the chosen window has been dealt with, so the
            // process can end.
            System.Windows.Application.Current.Shutdown();
        }

        private Uchwyt UruchomSfere()
        {
            Console.WriteLine("INFO Ustalanie polaczenia z baza Subiekta");

            // The server, database, integrated-security flag, user and password are taken from the
            // standard SQL Server connection string format.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(cs);

            var dp = DanePolaczenia.Jawne(builder.DataSource, builder.InitialCatalog, builder.IntegratedSecurity, builder.UserID, builder.Password);

            var mp = new MenedzerPolaczen();
            // Enabled so the handle can open UI windows such as the item card.
            mp.DostepDoUI = true;
            
            Console.WriteLine("INFO Laczenie z baza Subiekta");
            var uchwyt = mp.Polacz(dp, InsERT.Mox.Product.ProductId.Subiekt);

            Console.WriteLine("INFO Logowanie uzytkownika");
           
            // new Guid throws FormatException when /GUID was missing or malformed. The caller owns
            // the returned handle and disposes it.
            uchwyt.ZalogujOperatora(new Guid(guid), pass);

            return uchwyt; 

        }

        private void DodajTowar()
        {
            using (var uchwyt = UruchomSfere())
            {
                Console.WriteLine("INFO Dodawanie kartoteki");
                var asortymenty = uchwyt.PodajObiektTypu<IAsortymenty>();
                var szablonyAsort = uchwyt.PodajObiektTypu<ISzablonyAsortymentu>();

                using (IAsortyment asortyment = asortymenty.Utworz())
                {
                    // The new record is filled from the default goods template before it is shown.
                    asortyment.WypelnijNaPodstawieSzablonu(szablonyAsort.DaneDomyslne.Towar);

                    Console.WriteLine("INFO Otwieranie interfejsu");
                    IAsortymentOkno asortOkno = uchwyt.PodajObiektTypu<IAsortymentOkno>();
                    // If no window object is available, nothing is shown and the unsaved record is
                    // disposed.
                    if (asortOkno != null) asortOkno.Popraw(asortyment);
                }
            }
        }

        private void WyswietlTowar(int twId)
        {
            using (var uchwyt = UruchomSfere())
            {
                Console.WriteLine("INFO Wczytywanie kartoteki");
                var asortymenty = uchwyt.PodajObiektTypu<IAsortymenty>();
                // Single throws InvalidOperationException when no item, or more than one, has this
                // Id.
                var towar = asortymenty.Dane.Wszystkie().Single(t => t.Id == twId);
                var asortyment = asortymenty.Znajdz(towar);

                Console.WriteLine("INFO Otwieranie interfejsu");
                IAsortymentOkno asortOkno = uchwyt.PodajObiektTypu<IAsortymentOkno>();
                if (asortOkno != null) asortOkno.Popraw(asortyment);
            }
        }

        private void InformatorTowar(int twId)
        {
            using (var uchwyt = UruchomSfere())
            {
                Console.WriteLine("INFO Wczytywanie kartoteki");
                var asortymenty = uchwyt.PodajObiektTypu<IAsortymenty>();
                var towar = asortymenty.Dane.Wszystkie().Single(t => t.Id == twId);
                var asortyment = asortymenty.Znajdz(towar);

                Console.WriteLine("INFO Otwieranie interfejsu");
                IAsortymentOkno asortOkno = uchwyt.PodajObiektTypu<IAsortymentOkno>();
                // Shows the information view of the item's data rather than the edit window.
                if (asortOkno != null) asortOkno.PokazInformator(asortyment.Dane);
            }
        }

    }

   

}

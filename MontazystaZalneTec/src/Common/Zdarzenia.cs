/*
 * Abstract base for InsERT event components that binds to the host application and to a shared
 * DbApi database helper. Inicjuj must run first. It takes the host object, then reuses the DbApi
 * from DbApi.Get() or else creates one connected through the host's Baza object. Only after that
 * do Connection, Result and Error work, since they all forward to the api field. ZwolnijZasoby
 * releases the host COM object, and COM error codes are turned into Polish text before reaching
 * api.Error.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MontazystaZalneTec.Common
{
    [ComVisible(false)]
    public abstract class Zdarzenia : KomponentInfo, InsERT.Zdarzenia
    {
        /// <summary>
        /// Host object, set by Inicjuj or the Navireo setter and released by ZwolnijZasoby.
        /// </summary>
        InsERT.Navireo navireo = null;
        /// <summary>
        /// Stays null until Inicjuj reaches the database step; every helper below dereferences it
        /// without a check.
        /// </summary>
        DbApi api = null;

        public Zdarzenia(InsERT.NavireoObiektEnum typObiektu, string nazwa, string opis)
            : base(typObiektu, nazwa, opis)
        {
        }

        public InsERT.Navireo Navireo
        {
            get { return navireo; }
            set { navireo = value; }
        }

        /// <summary>
        /// Accepts either a Navireo object directly or a _GTA object whose Aplikacja is cast to
        /// Navireo; anything else returns errBrakLicencji without touching the database. On the
        /// normal path it returns errNieWykryto once api is set, and exceptions from the connection
        /// step propagate to the caller.
        /// </summary>
        public virtual InsERT.LicencjaStatusEnum Inicjuj(object pVal)
        {
            if (pVal is InsERT.Navireo)
                navireo = (InsERT.Navireo)pVal;
            else if (pVal is InsERT._GTA)
                navireo = (InsERT.Navireo)((InsERT._GTA)pVal).Aplikacja;
            else
                return InsERT.LicencjaStatusEnum.errBrakLicencji;

            if(DbApi.Get() == null)
            {
                // Declared outside the try so the finally block can release the COM Baza object
                // even when DbApi setup throws.
                InsERT.Baza databaseInstance = null;

                try
                {
                    // ReSharper disable once SuspiciousTypeConversion.Global
                    databaseInstance = ((InsERT._Navireo)Navireo).Baza;

                    api = new DbApi();
                    // ReSharper disable once SuspiciousTypeConversion.Global
                    api.PodmiotNazwa = ((InsERT._Navireo)Navireo).PodmiotNazwa;
                    // Connects only after the company name is set, using the host's database
                    // object and the fixed name MontazystaGT.
                    api.PolaczWgBaza(databaseInstance, "MontazystaGT");
                }
                finally
                {
                    if (databaseInstance != null)
                    {
                        // The Baza reference is needed only for the connect call, so it is
                        // released right after, whether or not connecting succeeded.
                        SferaCore.ZwolnijObiektCOM(databaseInstance);
                        databaseInstance = null;
                    }
                }
            } else api = DbApi.Get();

            return InsERT.LicencjaStatusEnum.errNieWykryto;
        }

        public object Operacje()
        {
            return this;
        }

        /// <summary>
        /// Releases only the host object and keeps the api instance; navireo is nulled, so a second
        /// call does nothing.
        /// </summary>
        public virtual void ZwolnijZasoby()
        {
            if (navireo != null)
            {
                SferaCore.ZwolnijObiektCOM(navireo);
                navireo = null;
            }
        }

        public SqlConnection Connection
        {
            get { return api.Connection; }
        }

        protected System.Data.DataTable Result(string query, System.Data.SqlClient.SqlParameter[] parameters = null)
        {
            return api.Result(query, parameters);
        }

        protected T Result<T>(string query, System.Data.SqlClient.SqlParameter[] parameters = null)
        {
            return api.Result<T>(query, parameters);
        }
        
        protected void Error(string error)
        {
            api.Error(error);
        }

        /// <summary>
        /// Exceptions pass through TranslateCOMException first, so host COM errors reach api.Error
        /// as readable text.
        /// </summary>
        protected void Error(System.Exception ex)
        {
            api.Error(TranslateCOMException(ex));
        }

        /// <summary>
        /// For a COMException, ErrorCode is cast to uint so it can match the hex constants, which
        /// exceed the int range. Listed codes map to fixed Polish messages. Any other code, and any
        /// non-COM exception, falls back to ex.Message.
        /// </summary>
        string TranslateCOMException(Exception ex)
        {
            string error;
            if (ex is System.Runtime.InteropServices.COMException)
            {
                error = "";
                System.Runtime.InteropServices.COMException comException = (System.Runtime.InteropServices.COMException)ex;

                switch ((uint)comException.ErrorCode)
                {
                    case (uint)0x80040F00: error = "Nieprawidłowa wersja serwera."; break;
                    case (uint)0x80040F01: error = "Nie znaleziono skryptu schematu."; break;
                    case (uint)0x80040F02: error = "Nie znaleziono skryptu relacji."; break;
                    case (uint)0x80040F03: error = "Plik .mdf już isnieje."; break;
                    case (uint)0x80040F04: error = "Plik .ldf już istnieje."; break;
                    case (uint)0x80040F05: error = "Nie można odnaleźć pliku .mdf."; break;
                    case (uint)0x80040F06: error = "Nie można odnaleźć pliku .ldf."; break;
                    case (uint)0x80040F07: error = "Błąd połączenia. Program zakończy działanie."; break;
                    case (uint)0x80040F08: error = "Program nie został zarejestrowany w podmiocie. Należy go zarejestrować podając licencję."; break;
                    case (uint)0x80040F09: error = "Ta wersja programu nie może zostać zarejestrowana w podmiocie."; break;
                    case (uint)0x80040F0A: error = "Licencja została już wykorzystana do tworzenia podmiotu! Należy podać inną licencję."; break;
                    case (uint)0x80040F0B: error = "Nie można odczytać informacji o licencji. Informacje są nieprawidłowe."; break;
                    case (uint)0x80040F0C: error = "Wpisany kod jest niepoprawny."; break;
                    case (uint)0x80040F0D: error = "Data instalacji jest niezgodna z ustawieniami systemowymi. Może to spowodować nieprawidłowe działanie programu. Skoryguj datę systemową i spróbuj ponownie."; break;
                    case (uint)0x80040F0E: error = "Program nie obsługuje podmiotu."; break;
                    case (uint)0x80040F0F: error = "Kod rozszerzający został już wykorzystany."; break;
                    case (uint)0x80040F10: error = "Nie ma drukarki w systemie."; break;
                    case (uint)0x80040F11: error = "Nie wybrano żadnej drukarki."; break;
                    case (uint)0x80041116: error = "Błąd pobrania numeru konta ojca."; break;
                    case (uint)0x80041119: error = "Brak konta w planie kont."; break;
                    case (uint)0x80041323: error = "Brak wersji deklaracji na dany okres."; break;
                    case (uint)0x80040F98: error = "Data spoza wybranego okresu obrachunkowego."; break;
                    case (uint)0x80040F99: error = "Data jest sprzed daty blokady."; break;
                    case (uint)0x8004132F: error = "Deklaracja została ponownie naliczona."; break;
                    case (uint)0x80040FE8: error = "Nie można odczytać danych kontrahenta."; break;
                    default: error = ex.Message; break;
                }
            }
            else
            {
                error = ex.Message;
            }

            return error;
        }
    }
}

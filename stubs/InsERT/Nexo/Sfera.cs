// Stand-in for the nexo host's API (InsERT.Moria.Sfera): opening a session (handle) on a nexo
// database, logging an operator in against ModelDanychContainer.Uzytkownicy, and handing out the
// business-object services. Not the host itself.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.Dokumenty.Logistyka;
using InsERT.Moria.Flagi;
using InsERT.Moria.KlientPoczty;
using InsERT.Moria.Klienci;
using InsERT.Moria.ModelOrganizacyjny;
using InsERT.Moria.Skojarzenia;
using InsERT.Mox.Product;
using InsERT.Mox.Security;
using InsERT.Mox.Validation;

namespace InsERT.Moria.Sfera
{
    /// <summary>Dane połączenia z serwerem SQL i bazą nexo.</summary>
    public sealed class DanePolaczenia
    {
        internal string ConnectionString { get; private set; }

        private DanePolaczenia() { }

        public static DanePolaczenia Jawne(string serwer, string baza, bool autentykacjaWindows, string uzytkownik, string haslo, bool szyfrowanie = false)
        {
            var b = new SqlConnectionStringBuilder { DataSource = serwer, InitialCatalog = baza, IntegratedSecurity = autentykacjaWindows, Encrypt = szyfrowanie };
            if (!autentykacjaWindows) { b.UserID = uzytkownik ?? ""; b.Password = haslo ?? ""; }
            return new DanePolaczenia { ConnectionString = b.ConnectionString };
        }
    }

    /// <summary>Otwiera uchwyty (sesje) produktów nexo.</summary>
    public sealed class MenedzerPolaczen
    {
        /// <summary>Czy uchwyt może pokazywać okna programu.</summary>
        public bool DostepDoUI { get; set; }

        /// <summary>Łączy z bazą (sprawdza, że jest bazą nexo) i zwraca uchwyt dla podanych produktów.</summary>
        public Uchwyt Polacz(DanePolaczenia dane, params ProductId[] produkty)
        {
            var baza = new BazaNexo(dane.ConnectionString);
            baza.Zapytanie("SELECT COUNT(*) FROM " + BazaNexo.Schemat + ".[Uzytkownicy]");
            return new Uchwyt(baza, produkty, DostepDoUI);
        }
    }

    /// <summary>Uchwyt sesji: zalogowany operator i usługi obiektów biznesowych.</summary>
    public sealed class Uchwyt : IDisposable
    {
        private readonly Kontekst kontekst;
        private readonly Dictionary<Type, Func<object>> uslugi;
        private bool zamkniety;

        internal Uchwyt(BazaNexo baza, ProductId[] produkty, bool dostepDoUI)
        {
            kontekst = new Kontekst(baza);
            Produkty = produkty;
            DostepDoUI = dostepDoUI;
            uslugi = new Dictionary<Type, Func<object>>
            {
                [typeof(IAsortymenty)] = () => new UslugaAsortymentow(kontekst),
                [typeof(ISzablonyAsortymentu)] = () => new SzablonyAsortymentu(),
                [typeof(IJednostkiMiar)] = () => new JednostkiMiar(kontekst),
                [typeof(IAsortymentOkno)] = () => new InsERT.Moria.UI.AsortymentOkno(kontekst),
                [typeof(IMagazyny)] = () => new Magazyny(kontekst),
                [typeof(IPodmioty)] = () => new Podmioty(kontekst),
                [typeof(IFlagiWlasne)] = () => new FlagiWlasne(kontekst),
                [typeof(IKategorieDokumentow)] = () => new KategorieDokumentow(kontekst),
                [typeof(IStatusyDokumentow)] = () => new StatusyDokumentow(),
                [typeof(IKonfiguracje)] = () => new Konfiguracje(),
                [typeof(IDokumenty)] = () => new DokumentyLogistyczne(kontekst),
                [typeof(IRozchodyWewnetrzne)] = () => new RozchodyWewnetrzne(kontekst),
                [typeof(IPrzychodyWewnetrzne)] = () => new PrzychodyWewnetrzne(kontekst),
                [typeof(IPrzyjeciaZewnetrzne)] = () => new PrzyjeciaZewnetrzne(kontekst),
                [typeof(IWydaniaZewnetrzne)] = () => new WydaniaZewnetrzne(kontekst),
                [typeof(IZamowieniaDoDostawcow)] = () => new ZamowieniaDoDostawcow(kontekst),
                [typeof(IZamowieniaOdKlientow)] = () => new ZamowieniaOdKlientow(kontekst),
                [typeof(ISkojarzenia)] = () => new UslugaSkojarzen(kontekst),
                [typeof(IKontaPocztowe)] = () => new KontaPocztowe(kontekst),
                [typeof(ISzablonyWiadomosciPocztowych)] = () => new SzablonyWiadomosciPocztowych(kontekst),
                [typeof(IFolderyPocztowe)] = () => new FolderyPocztowe(kontekst),
                [typeof(IWiadomosciPocztowe)] = () => new WiadomosciPocztowe(),
                [typeof(IValidationMetadataStore)] = () => new ValidationMetadataStore(),
            };
        }

        public ProductId[] Produkty { get; }
        public bool DostepDoUI { get; }
        public Guid? Operator => kontekst.OperatorId;

        /// <summary>Loguje operatora (Uzytkownicy.Id) po sprawdzeniu hasła ze skrótem w Uzytkownicy.Haslo.</summary>
        public bool ZalogujOperatora(Guid operatorId, string haslo)
        {
            SprawdzOtwarty();
            var op = kontekst.Baza.Tabela("Uzytkownicy", "Id = @id", BazaNexo.Parametr("@id", operatorId)).Rows.Cast<System.Data.DataRow>().FirstOrDefault();
            if (op == null) return false;
            if (!new PlaintextUserPassword(haslo).IsEqual(null, operatorId, PlaintextUserPassword.Odczytaj(op["Haslo"]))) return false;
            kontekst.OperatorId = operatorId;
            return true;
        }

        /// <summary>Usługa obiektów biznesowych danego typu.</summary>
        public T PodajObiektTypu<T>()
        {
            SprawdzOtwarty();
            Func<object> f;
            if (!uslugi.TryGetValue(typeof(T), out f)) throw new NotSupportedException("Stand-in nexo nie udostępnia usługi " + typeof(T).FullName);
            if (kontekst.OperatorId == null && typeof(T) != typeof(IValidationMetadataStore))
                throw new InvalidOperationException("Operator nie jest zalogowany.");
            return (T)f();
        }

        private void SprawdzOtwarty()
        {
            if (zamkniety) throw new ObjectDisposedException(nameof(Uchwyt));
        }

        public void Dispose()
        {
            zamkniety = true;
            kontekst.OperatorId = null;
            kontekst.Odswiez();
        }
    }
}

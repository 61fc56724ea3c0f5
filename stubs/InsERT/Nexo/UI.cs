// Stand-in for the nexo host's API (InsERT.Moria.UI): the WPF host application and the product
// window. The host's WPF windows are not rebuilt: the application runs the caller's code on the
// calling thread, and a window writes on the console what it would have shown.
using System;
using System.Data;
using System.Linq;
using InsERT.Moria.Asortymenty;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;

namespace InsERT.Moria.UI
{
    /// <summary>Aplikacja WPF programu: Uruchom() wywołuje OnUruchom i kończy się razem z nim albo po Shutdown().</summary>
    public class AplikacjaWpf : System.Windows.Application
    {
        public void Uruchom()
        {
            Run();
        }

        protected override void OnStartup()
        {
            OnUruchom();
        }

        /// <summary>Miejsce na pracę aplikacji; wywoływane raz po starcie.</summary>
        protected virtual void OnUruchom()
        {
        }
    }

    /// <summary>Okno kartoteki asortymentu: wypisuje na konsoli kartotekę, którą okno by pokazało.</summary>
    internal sealed class AsortymentOkno : IAsortymentOkno
    {
        private readonly Kontekst kontekst;
        public AsortymentOkno(Kontekst kontekst) { this.kontekst = kontekst; }

        public void Popraw(IAsortyment asortyment)
        {
            var a = asortyment.Dane;
            Console.WriteLine("INFO [okno kartoteki asortymentu] " + (a.Id == 0 ? "nowa kartoteka (nie zapisana)" : "edycja kartoteki " + a.Id));
            Wypisz(a);
        }

        public void PokazInformator(Asortyment a)
        {
            Console.WriteLine("INFO [informator o asortymencie] " + a.Id);
            Wypisz(a);
            var stany = kontekst.Baza.Zapytanie(@"SELECT m.Symbol, s.IloscDostepna FROM [ModelDanychContainer].[StanyMagazynowe] s
                JOIN [ModelDanychContainer].[Magazyny] m ON m.Id = s.Magazyn_Id WHERE s.Asortyment_Id = @id", BazaNexo.Parametr("@id", a.Id));
            foreach (DataRow r in stany.Rows)
                Console.WriteLine("INFO   stan w magazynie " + r.Str("Symbol") + ": " + r.Dec("IloscDostepna"));
        }

        private static void Wypisz(Asortyment a)
        {
            Console.WriteLine("INFO   symbol: " + a.Symbol);
            Console.WriteLine("INFO   nazwa: " + a.Nazwa);
            Console.WriteLine("INFO   rodzaj: " + a.Rodzaj_Id);
            if (a.Id != 0) Console.WriteLine("INFO   jednostka: " + a.PodstawowaJednostkaMiaryAsortymentu?.Symbol);
            if (!string.IsNullOrEmpty(a.Opis)) Console.WriteLine("INFO   opis: " + a.Opis);
        }
    }
}

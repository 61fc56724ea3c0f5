namespace adKontrolki.GridScheme
{
    /// <summary>
    /// Opcja filtru tworzona przez sam filtr (opcja domyślna, opcje filtru dat).
    /// </summary>
    public class adFiltrOpcja : FiltrOpcja
    {
        public adFiltrOpcja(string _Napis, object _Wartosc, bool _Bold = false) : base(_Napis, _Wartosc, _Bold)
        {
        }

        public static adFiltrOpcja Utworz(string napis, object wartosc)
        {
            return new adFiltrOpcja(napis, wartosc);
        }
    }
}

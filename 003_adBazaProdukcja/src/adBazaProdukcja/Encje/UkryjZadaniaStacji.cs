namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// BezOpcjiUkrywania is 0 and therefore the default.
    /// </summary>
    public enum UkryjZadaniaStacji
    {
        BezOpcjiUkrywania=0,
        DomyslnieUkryj=1,
        DomyslniePokaz=2,
        DomyslnieUkryjDuze=3,
        DomyslniePokazDuze=4,

        // Other names the callers use: no hide button; hidden by default, shown as the list or as the
        // expanded task choice; shown by default and expanded when shown.
        NigdyNieBedaPokazane=BezOpcjiUkrywania,
        TylkoPrzyRozwinieciuWyboru=DomyslnieUkryj,
        TylkoWEkranieWyborZadan=DomyslnieUkryjDuze,
        ZawszeUkryjAlePokazywaneWEkranieWyborZadan=DomyslniePokazDuze
    }
}

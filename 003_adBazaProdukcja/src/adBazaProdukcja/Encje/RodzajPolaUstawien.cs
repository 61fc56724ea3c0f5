namespace adBazaProdukcja.Encje
{
    /// <summary>
    /// NONE is 0; values run from 1 to 5.
    /// </summary>
    public enum RodzajPolaUstawien
    {
        NONE=0,
        ZwyklePole=1,
        Slownik=2,
        PoleSlownikaAktywne=3,
        PoleSlownikaNieaktywne=4,
        OknoPowiadomienia=5,

        /// <summary>
        /// Other names the callers use for a plain parameter row (one name, one value, no sub-fields),
        /// named after the value it holds or the time it is read.
        /// </summary>
        Pole=ZwyklePole,
        PoleUstawien=ZwyklePole,
        Parametr=ZwyklePole,
        Pojedynczy=ZwyklePole,
        Wartosc=ZwyklePole,
        Grupa=ZwyklePole,
        PoUruchomieniuProgramu=ZwyklePole,
        Bool=ZwyklePole,
        BoolTakNie=ZwyklePole,
        Logiczne=ZwyklePole,
        Int=ZwyklePole,
        Liczba=ZwyklePole,
        Liczbowe=ZwyklePole,
        Tekst=ZwyklePole,
        String=ZwyklePole
    }
}

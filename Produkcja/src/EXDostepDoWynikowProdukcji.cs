using Produkcja.UstawieniaProdukcja;

/// <summary>
/// Extension methods that turn the permission enums from UstawieniaProdukcja into the Polish labels
/// shown to users, one Napis overload per enum type.
/// </summary>
public static class EXDostepDoWynikowProdukcji
{
    /// <summary>
    /// Any value not listed, including a value cast from an int outside the enum, yields an empty
    /// string rather than an exception, so a newly added enum member shows as a blank label until a
    /// branch is added here.
    /// </summary>
    public static string Napis(this DostepDoWynikowProdukcji obj)
    {
        if (obj == DostepDoWynikowProdukcji.BrakDostepu) return "Brak dostępu";
        else if (obj == DostepDoWynikowProdukcji.TylkoPodglad) return "Tylko podgląd";
        else if (obj == DostepDoWynikowProdukcji.TylkoModyfikacja) return "Tylko modyfikacja";
        else if (obj == DostepDoWynikowProdukcji.AkceptacjaTylkoRozliczonych_BezModyfikacji) return "Akceptacja tylko rozliczonych ale bez modyfikacji";
        else if (obj == DostepDoWynikowProdukcji.AkceptacjaTylkoRozliczonych_PlusModyfikacja) return "Akceptacja tylko rozliczonych wraz z modyfikacją";
        else if (obj == DostepDoWynikowProdukcji.AkceptacjaWszystkich_BezModyfikacji) return "Akceptacja ale bez modyfikacji";
        else if (obj == DostepDoWynikowProdukcji.AkceptacjaWszystkich_PlusModyfikacja) return "Akceptacja wraz z modyfikacją";
        else return "";
    }
    /// <summary>
    /// Schedule access levels; each label must stay in step with the enum member it names, because
    /// callers display only the text.
    /// </summary>
    public static string Napis(this DostepDoHarmonogramow obj)
    {
        if (obj == DostepDoHarmonogramow.BrakDostepu) return "Brak dostępu";
        else if (obj == DostepDoHarmonogramow.TylkoPodglad) return "Tylko podgląd";
        else if (obj == DostepDoHarmonogramow.TylkoEdycja) return "Tylko edycja";
        else if (obj == DostepDoHarmonogramow.EdycjaUsuwanie) return "Edycja i usuwanie";
        else if (obj == DostepDoHarmonogramow.PelnyDostep) return "Pełny dostęp";
        else return "";
    }
    public static string Napis(this DostepDoWycofaniaWP obj)
    {
        if (obj == DostepDoWycofaniaWP.BrakDostepu) return "Brak dostępu";
        else if (obj == DostepDoWycofaniaWP.PelnyDostep) return "Pełny dostęp";
        else return "";
    }
    public static string Napis(this DostepDoWydanZpoziomuBiura obj)
    {
        if (obj == DostepDoWydanZpoziomuBiura.BrakDostepu) return "Brak dostępu";
        else if (obj == DostepDoWydanZpoziomuBiura.PelnyDostep) return "Pełny dostęp";
        else return "";
    }
    public static string Napis(this DostepDoEdycjiKhNaZP obj)
    {
        if (obj == DostepDoEdycjiKhNaZP.BrakDostepu) return "Brak dostępu";
        else if (obj == DostepDoEdycjiKhNaZP.PelnyDostep) return "Pełny dostęp";
        else return "";
    }
    /// <summary>
    /// The screen-range members map to labels about manual items and ZK, not to screen numbers, so
    /// the label text is not derivable from the member name.
    /// </summary>
    public static string Napis(this DostepDoSymulacjiKreatoraZlecen obj)
    {
        if (obj == DostepDoSymulacjiKreatoraZlecen.BrakDostepu) return "Brak dostępu";
        else if (obj == DostepDoSymulacjiKreatoraZlecen.TylkoEkrany345_BezElementow) return "Tylko pozycje z ręki, bez elementów brakujących";
        else if (obj == DostepDoSymulacjiKreatoraZlecen.TylkoEkrany345_ZElementami) return "Tylko pozycje z ręki, z elementami brakującymi";
        else if (obj == DostepDoSymulacjiKreatoraZlecen.WszystkieEkrany_BezElementow) return "ZK i pozycje z ręki, bez elementów brakujących";
        else if (obj == DostepDoSymulacjiKreatoraZlecen.WszystkieEkrany_ZElementami) return "ZK i pozycje z ręki, z elementami brakującymi";
        else if (obj == DostepDoSymulacjiKreatoraZlecen.WszystkieEkrany_ZElementamiAzDoZapisz) return "ZK i pozycje z ręki, z elementami brakującymi z opcją zapisu";
        else return "";
    }
    public static string Napis(this DostepDoZlecenProdukcji obj)
    {
        if (obj == DostepDoZlecenProdukcji.BrakDostepu) return "Brak dostępu";
        else if (obj == DostepDoZlecenProdukcji.TylkoPodglad) return "Tylko podgląd";
        else if (obj == DostepDoZlecenProdukcji.TylkoEdycja) return "Tylko edycja";
        else if (obj == DostepDoZlecenProdukcji.PelnyDostep) return "Pełny dostęp";
        else return "";
    }
    public static string Napis(this DostepDoMenuAsortymentow obj)
    {
        if (obj == DostepDoMenuAsortymentow.BrakDostepu) return "Brak dostępu";
        else if (obj == DostepDoMenuAsortymentow.TylkoPodglad) return "Tylko podgląd";
        else if (obj == DostepDoMenuAsortymentow.PelnyDostep) return "Pełny dostęp";
        else return "";
    }
    /// <summary>
    /// Unlike the other two-level enums, PelnyDostep here reads "Posiada dostęp" rather than "Pełny
    /// dostęp".
    /// </summary>
    public static string Napis(this DostepDoUwalnianiaNaHarmonogramie obj)
    {
        if (obj == DostepDoUwalnianiaNaHarmonogramie.BrakDostepu) return "Brak dostępu";
        else if (obj == DostepDoUwalnianiaNaHarmonogramie.PelnyDostep) return "Posiada dostęp";
        else return "";
    }
    public static string Napis(this DostepDoHarmonogramowFirmy obj)
    {
        if (obj == DostepDoHarmonogramowFirmy.BrakDostepu) return "Brak dostępu";
        else if (obj == DostepDoHarmonogramowFirmy.TylkoPodglad) return "Tylko podgląd";
        else if (obj == DostepDoHarmonogramowFirmy.PelnyDostep) return "Pełny dostęp";
        else return "";
    }

    /// <summary>
    /// Timesheet (ECP) access; OgraniczonaEdycja sits between read-only and full access.
    /// </summary>
    public static string Napis(this DostepDoECP obj)
    {
        if (obj == DostepDoECP.BrakDostepu) return "Brak dostępu";
        else if (obj == DostepDoECP.TylkoPodglad) return "Tylko podgląd";
        else if (obj == DostepDoECP.OgraniczonaEdycja) return "Ograniczona edycja";
        else if (obj == DostepDoECP.PelnyDostep) return "Pełny dostęp";
        else return "";
    }

}

/*
 * Extension methods turn each production access-level enum value into a Polish display label, with
 * one Napis overload per enum type. Each overload compares the value against the named members in
 * turn and returns the matching fixed text. A value that matches none of the listed members, such
 * as an integer cast to the enum, gives an empty string rather than an exception. The overloads
 * share no state and can be called in any order.
 */
using Produkcja.UstawieniaProdukcja;

public static class EXDostepDoWynikowProdukcji
{
    /// <summary>
    /// Covers seven levels: BrakDostepu, TylkoPodglad, TylkoModyfikacja and four Akceptacja
    /// variants that differ by whether only Rozliczonych or all results are covered and whether
    /// modification is included.
    /// </summary>
    public static string Napis(this DostepDoWynikowProdukcji dostep)
    {
        if (dostep == DostepDoWynikowProdukcji.BrakDostepu) return "Brak dostępu";
        else if (dostep == DostepDoWynikowProdukcji.TylkoPodglad) return "Tylko podgląd";
        else if (dostep == DostepDoWynikowProdukcji.TylkoModyfikacja) return "Tylko modyfikacja";
        else if (dostep == DostepDoWynikowProdukcji.AkceptacjaTylkoRozliczonych_BezModyfikacji) return "Akceptacja tylko rozliczonych ale bez modyfikacji";
        else if (dostep == DostepDoWynikowProdukcji.AkceptacjaTylkoRozliczonych_PlusModyfikacja) return "Akceptacja tylko rozliczonych wraz z modyfikacją";
        else if (dostep == DostepDoWynikowProdukcji.AkceptacjaWszystkich_BezModyfikacji) return "Akceptacja ale bez modyfikacji";
        else if (dostep == DostepDoWynikowProdukcji.AkceptacjaWszystkich_PlusModyfikacja) return "Akceptacja wraz z modyfikacją";
        else return "";
    }
    /// <summary>
    /// Five schedule levels. Each branch tests equality, so the order of the checks does not affect
    /// the result.
    /// </summary>
    public static string Napis(this DostepDoHarmonogramow dostep)
    {
        if (dostep == DostepDoHarmonogramow.BrakDostepu) return "Brak dostępu";
        else if (dostep == DostepDoHarmonogramow.TylkoPodglad) return "Tylko podgląd";
        else if (dostep == DostepDoHarmonogramow.TylkoEdycja) return "Tylko edycja";
        else if (dostep == DostepDoHarmonogramow.EdycjaUsuwanie) return "Edycja i usuwanie";
        else if (dostep == DostepDoHarmonogramow.PelnyDostep) return "Pełny dostęp";
        else return "";
    }
    /// <summary>
    /// Two-state access: only BrakDostepu and PelnyDostep have labels, and anything else yields an
    /// empty string.
    /// </summary>
    public static string Napis(this DostepDoWycofaniaWP dostep)
    {
        if (dostep == DostepDoWycofaniaWP.BrakDostepu) return "Brak dostępu";
        else if (dostep == DostepDoWycofaniaWP.PelnyDostep) return "Pełny dostęp";
        else return "";
    }
    /// <summary>
    /// Same two-state pattern as the overload above, with identical label texts.
    /// </summary>
    public static string Napis(this DostepDoWydanZpoziomuBiura dostep)
    {
        if (dostep == DostepDoWydanZpoziomuBiura.BrakDostepu) return "Brak dostępu";
        else if (dostep == DostepDoWydanZpoziomuBiura.PelnyDostep) return "Pełny dostęp";
        else return "";
    }
    /// <summary>
    /// Same two-state pattern again; a caller cannot tell these labels apart from the other
    /// two-state enums by text alone.
    /// </summary>
    public static string Napis(this DostepDoEdycjiKhNaZP dostep)
    {
        if (dostep == DostepDoEdycjiKhNaZP.BrakDostepu) return "Brak dostępu";
        else if (dostep == DostepDoEdycjiKhNaZP.PelnyDostep) return "Pełny dostęp";
        else return "";
    }
    /// <summary>
    /// The label wording differs from the member names. The TylkoEkrany345 members are described as
    /// manual positions only, the WszystkieEkrany members as ZK plus manual positions, and the last
    /// member adds the save option.
    /// </summary>
    public static string Napis(this DostepDoSymulacjiKreatoraZlecen dostep)
    {
        if (dostep == DostepDoSymulacjiKreatoraZlecen.BrakDostepu) return "Brak dostępu";
        else if (dostep == DostepDoSymulacjiKreatoraZlecen.TylkoEkrany345_BezElementow) return "Tylko pozycje z ręki, bez elementów brakujących";
        else if (dostep == DostepDoSymulacjiKreatoraZlecen.TylkoEkrany345_ZElementami) return "Tylko pozycje z ręki, z elementami brakującymi";
        else if (dostep == DostepDoSymulacjiKreatoraZlecen.WszystkieEkrany_BezElementow) return "ZK i pozycje z ręki, bez elementów brakujących";
        else if (dostep == DostepDoSymulacjiKreatoraZlecen.WszystkieEkrany_ZElementami) return "ZK i pozycje z ręki, z elementami brakującymi";
        else if (dostep == DostepDoSymulacjiKreatoraZlecen.WszystkieEkrany_ZElementamiAzDoZapisz) return "ZK i pozycje z ręki, z elementami brakującymi z opcją zapisu";
        else return "";
    }
    /// <summary>
    /// Four levels, from no access through view-only and edit-only to full access.
    /// </summary>
    public static string Napis(this DostepDoZlecenProdukcji dostep)
    {
        if (dostep == DostepDoZlecenProdukcji.BrakDostepu) return "Brak dostępu";
        else if (dostep == DostepDoZlecenProdukcji.TylkoPodglad) return "Tylko podgląd";
        else if (dostep == DostepDoZlecenProdukcji.TylkoEdycja) return "Tylko edycja";
        else if (dostep == DostepDoZlecenProdukcji.PelnyDostep) return "Pełny dostęp";
        else return "";
    }
    /// <summary>
    /// Three levels with no edit-only step between view-only and full access.
    /// </summary>
    public static string Napis(this DostepDoMenuAsortymentow dostep)
    {
        if (dostep == DostepDoMenuAsortymentow.BrakDostepu) return "Brak dostępu";
        else if (dostep == DostepDoMenuAsortymentow.TylkoPodglad) return "Tylko podgląd";
        else if (dostep == DostepDoMenuAsortymentow.PelnyDostep) return "Pełny dostęp";
        else return "";
    }
    /// <summary>
    /// PelnyDostep is labelled "Posiada dostęp" here, not the "Pełny dostęp" text used by the other
    /// overloads.
    /// </summary>
    public static string Napis(this DostepDoUwalnianiaNaHarmonogramie dostep)
    {
        if (dostep == DostepDoUwalnianiaNaHarmonogramie.BrakDostepu) return "Brak dostępu";
        else if (dostep == DostepDoUwalnianiaNaHarmonogramie.PelnyDostep) return "Posiada dostęp";
        else return "";
    }
    /// <summary>
    /// Three levels, with the same texts as the asortyment menu overload.
    /// </summary>
    public static string Napis(this DostepDoHarmonogramowFirmy dostep)
    {
        if (dostep == DostepDoHarmonogramowFirmy.BrakDostepu) return "Brak dostępu";
        else if (dostep == DostepDoHarmonogramowFirmy.TylkoPodglad) return "Tylko podgląd";
        else if (dostep == DostepDoHarmonogramowFirmy.PelnyDostep) return "Pełny dostęp";
        else return "";
    }

    /// <summary>
    /// ECP adds an OgraniczonaEdycja level between view-only and full access.
    /// </summary>
    public static string Napis(this DostepDoECP dostep)
    {
        if (dostep == DostepDoECP.BrakDostepu) return "Brak dostępu";
        else if (dostep == DostepDoECP.TylkoPodglad) return "Tylko podgląd";
        else if (dostep == DostepDoECP.OgraniczonaEdycja) return "Ograniczona edycja";
        else if (dostep == DostepDoECP.PelnyDostep) return "Pełny dostęp";
        else return "";
    }

}

// The program's text field: the form field with a caption and a text box,
// with the link mode, that adKontrolki.Layout.adPoleText2 already is.
namespace Produkcja.Interfejs.Kontrolki
{
    public class adPole : adKontrolki.Layout.adPoleText2
    {
    }
}

// The program's list field: the form field with a caption and a choice
// list that adKontrolki.Layout.adPoleList already is.
namespace Produkcja.Interfejs.Kontrolki
{
    public class adPoleList : adKontrolki.Layout.adPoleList
    {
    }
}

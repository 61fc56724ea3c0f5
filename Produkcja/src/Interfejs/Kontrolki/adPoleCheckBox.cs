// The program's check-box field: the form field with a caption and a
// check box that adKontrolki.Layout.adPoleCheckBox already is.
namespace Produkcja.Interfejs.Kontrolki
{
    public class adPoleCheckBox : adKontrolki.Layout.adPoleCheckBox
    {
    }
}

/*
 * Grouping choices for summaries, where the default value 0 is PoDacie.
 */
using System.Windows.Forms;


namespace Produkcja.Interfejs.Pracownicza.Zestawienia
{
    public enum RodzajGrupowania
    {
        PoDacie = 0,
        PoTowarze = 1,
        PoPracowniku = 2
    }
}

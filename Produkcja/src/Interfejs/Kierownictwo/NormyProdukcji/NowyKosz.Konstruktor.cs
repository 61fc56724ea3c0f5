/*
 * Gives the partial class NowyKosz a public parameterless constructor whose body runs no
 * statements.
 */
using System.Windows.Forms;


using DevExpress.XtraLayout.Customization.Controls;


using DevExpress.XtraEditors.Controls;

using DevExpress.XtraEditors;




namespace Produkcja.Interfejs.Kierownictwo.NormyProdukcji
{
    partial class NowyKosz
    {
public NowyKosz()
{

}
}
}

using adBazaProdukcja;
using adBazaProdukcja.Encje;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Powitalny
{
}

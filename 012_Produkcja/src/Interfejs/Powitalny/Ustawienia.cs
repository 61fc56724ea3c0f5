using adBazaProdukcja;
using adBazaProdukcja.Encje;
using DevExpress.XtraEditors;
using BradetoDataBase.Structures;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Powitalny
{
}

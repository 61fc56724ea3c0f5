using Microsoft.Web.WebView2.WinForms;
using Microsoft.Web.WebView2.Core;
using DevExpress.XtraEditors;
using DevExpress.XtraWaitForm;
using System.Linq.Expressions;
using System.Windows.Forms;

using adBazaProdukcja;
using soldeRio;
using tordeTo.Encje;
using tordeTo;
using bravaFen;
using zenmeLor;

namespace Produkcja.SferaSubiekt
{
    public static partial class Sfera
    {
    }
}

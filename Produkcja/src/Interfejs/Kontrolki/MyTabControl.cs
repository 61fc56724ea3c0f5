/*
 * Tab control type that adds no members to the DevExpress XtraTabControl it extends.
 */
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTab;
using System.Windows.Forms;

namespace Produkcja.Interfejs.Kontrolki
{
    public class MyTabControl : XtraTabControl
    {
    }
}

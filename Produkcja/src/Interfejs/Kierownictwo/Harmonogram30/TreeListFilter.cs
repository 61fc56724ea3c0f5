/*
 * Subclasses TreeList without adding any members.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;

namespace Produkcja.Interfejs.Kierownictwo.Harmonogram30
{
    public class TreeListFilter : TreeList
    {
    }
}

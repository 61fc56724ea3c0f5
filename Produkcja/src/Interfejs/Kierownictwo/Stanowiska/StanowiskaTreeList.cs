/*
 * TreeList for positions that plugs in the custom view-info and painter below, so rows get merged
 * cells and role-based backgrounds.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraTreeList.Painter;


namespace Produkcja.Interfejs.Kierownictwo.Stanowiska
{
    public class StanowiskaTreeList : TreeList
    {
        public StanowiskaTreeList() : base()
        {
           
        }

        protected override TreeListViewInfo CreateViewInfo()
        {
            return new StanowiskaTreeListViewInfo(this);
        } 

        protected override TreeListPainter CreatePainter()
        {
            return new StanowiskaTreeListPainter();
        }

        /// <summary>
        /// Left empty with no base call, so the node-height hook is not raised and nodeHeight stays
        /// as passed in.
        /// </summary>
        protected override void RaiseCalcNodeHeight(TreeListNode node, ref int nodeHeight)
        {
        }
    }
}

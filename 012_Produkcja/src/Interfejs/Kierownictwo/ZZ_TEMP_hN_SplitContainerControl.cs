// TEMPORARY (helper N, local build only; to be removed): stands for the DevExpress stub's missing SplitContainerControl.
using System.Windows.Forms;
namespace DevExpress.XtraEditors
{
    public class SplitContainerControl : SplitContainer
    {
        SplitPanelVisibility panelVisibility;
        public int SplitterPosition { get => SplitterDistance; set => SplitterDistance = value; }
        public SplitPanelVisibility PanelVisibility
        {
            get => panelVisibility;
            set { panelVisibility = value; Panel1Collapsed = value == SplitPanelVisibility.Panel2; Panel2Collapsed = value == SplitPanelVisibility.Panel1; }
        }
    }
}

namespace adKontrolki
{
    /// <summary>
    /// Drzewo DevExpress używane przez formularze programu.
    /// </summary>
    public class adXtraTreeList : DevExpress.XtraTreeList.TreeList
    {
    }

    /// <summary>
    /// Drzewo dokumentów i pozycji kreatora zleceń.
    /// </summary>
    public class adTreeListKreator : DevExpress.XtraTreeList.TreeList
    {
    }
}

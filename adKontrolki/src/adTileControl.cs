namespace adKontrolki
{
    /// <summary>
    /// Panel kafelków DevExpress używany przez ekrany dotykowe.
    /// </summary>
    public class adTileControl : DevExpress.XtraEditors.TileControl
    {
    }
}

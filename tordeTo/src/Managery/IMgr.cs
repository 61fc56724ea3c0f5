namespace tordeTo.Managery
{
    /// <summary>
    /// A manager of one kind of ERP record T: every I…Mgr names its record interface through this,
    /// and gets the SQL connection and the ERP database of IMgr with it.
    /// </summary>
    public interface IMgr<T> : IMgr
    {
    }
}

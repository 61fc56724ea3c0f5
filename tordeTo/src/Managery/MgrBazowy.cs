using adBaza;

namespace tordeTo.Managery
{
    /// <summary>
    /// Base of every manager (*GTMgr, *NXMgr): TEncja is the record class it builds, TInterfejs
    /// the record interface it hands out. The manager is made with its ERP database before that
    /// database is connected, so BazaSQL is read from the database on each use rather than kept.
    /// </summary>
    public abstract class MgrBazowy<TEncja, TInterfejs> : IMgr<TInterfejs>
    {
        public IBazaERP BazaERP { get; private set; }

        public MSSQL BazaSQL
        {
            get { return BazaERP.BazaSQL; }
        }

        protected MgrBazowy(IBazaERP erp)
        {
            BazaERP = erp;
        }
    }
}

/*
 * Answers every definable-document query with no documents: the single lookup returns false and
 * null, both list queries return true with empty arrays, and each leaves the error empty.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;

using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;

using dordaVio.Encje;

namespace dordaVio.Managery
{
  [ComVisible(false)]
  public class DokumentyDefiniowalneNXMgr: MgrBazowy<DokumentDefiniowalnyNX, IDokumentDefiniowalnyERP>, IDokumentyDefiniowalneMgr
  {
    public DokumentyDefiniowalneNXMgr(IBazaERP erp): base(erp)
    {

    }

    /// <summary>
    /// def_id is ignored, and the false return means definiowalny stays null.
    /// </summary>
    public bool PobierzDokumentDefiniowalny(out IDokumentDefiniowalnyERP definiowalny, out String err, Int32 def_id)
    {
      err = "";
      definiowalny = null;

      return false;
    }

    public bool PobierzDokumentyDefiniowalne(out IDokumentDefiniowalnyERP[] definiowalne, out String err)
    {
      err = "";
      definiowalne = new IDokumentDefiniowalnyERP[0];

      return true;
    }

    /// <summary>
    /// typ is ignored, so this gives the same empty result as the unfiltered list.
    /// </summary>
    public bool PobierzDokumentyDefiniowalneTypu(out IDokumentDefiniowalnyERP[] definiowalne, TypDokumentuGT typ, out String err)
    {
      err = "";
      definiowalne = new IDokumentDefiniowalnyERP[0];

      return true;
    }
  }
}

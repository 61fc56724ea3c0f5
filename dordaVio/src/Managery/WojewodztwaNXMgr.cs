/*
 * Reads Wojewodztwo records from the [ModelDanychContainer].[Wojewodztwa] table and turns each row
 * into a WojewodztwoNX through its EncjaZRow factory. Both methods follow a try pattern. They
 * return true with the result and an empty err, or false with a null result and an err naming the
 * method and, for the single lookup, the id. Exceptions are caught and reported the same way
 * rather than thrown.
 */
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;
using dordaVio.Encje;
using adWspolne;
using System;
using System.Data;

namespace dordaVio.Managery
{
	[System.Runtime.InteropServices.ComVisible(false)]
	public class WojewodztwaNXMgr : MgrBazowy<WojewodztwoNX, IWojewodztwoERP>, IWojewodztwaMgr
	{
		public WojewodztwaNXMgr(IBazaERP erp)
			: base(erp)
		{
		}

		public bool PobierzWojewodztwo(out IWojewodztwoERP wojewodztwo, out string err, int woj_id)
		{
			try
			{
				// Columns are aliased to woj_ names because WojewodztwoNX.EncjaZRow reads them
				// under those names; the id is passed as a SQL parameter.
				using (DataTable dt = base.BazaSQL.Zapytanie(@"
                    SELECT 
                        Id as woj_Id,
                        Nazwa as woj_Nazwa
                    FROM [ModelDanychContainer].[Wojewodztwa]
                    WHERE Id = @id", new System.Data.SqlClient.SqlParameter[]
				{
					new System.Data.SqlClient.SqlParameter("@id", woj_id)
				}, 10))
				{
					// Exactly one row is required: zero rows (unknown id) and more than one row
					// both report failure with a null result.
					if (dt.Rows.Count == 1)
					{
						wojewodztwo = WojewodztwoNX.EncjaZRow(dt.Rows[0], base.BazaERP);
						err = "";
						return true;
					}
					else
					{
						wojewodztwo = null;
						err = "PobierzWojewodztwo(" + woj_id.NaString() + "): dt.Rows.Count != 1";
						return false;
					}
				}
			}
			catch (Exception e)
			{
				err = "PobierzWojewodztwo(" + woj_id.NaString() + "): " + e.Message;
				wojewodztwo = null;
				return false;
			}
		}

		public bool PobierzWojewodztwa(out IWojewodztwoERP[] wojewodztwa, out string err)
		{
			try
			{
				using (DataTable dt = base.BazaSQL.Zapytanie(@"
                    SELECT 
                        Id as woj_Id,
                        Nazwa as woj_Nazwa
                    FROM [ModelDanychContainer].[Wojewodztwa]
                    /*ORDER BY Nazwa ASC*/", null, 10))
				{
					// An empty table still succeeds and yields an empty array; only a null table
					// counts as failure. Row order is whatever the database returns, since no
					// ORDER BY is applied.
					if (dt != null)
					{
						System.Collections.Generic.List<IWojewodztwoERP> lista = new System.Collections.Generic.List<IWojewodztwoERP>();
						foreach (DataRow row in dt.Rows)
						{
							lista.Add(WojewodztwoNX.EncjaZRow(row, base.BazaERP));
						}
						wojewodztwa = lista.ToArray();
						err = "";
						return true;
					}
					else
					{
						wojewodztwa = null;
						err = "PobierzWojewodztwa(): dt == null";
						return false;
					}
				}
			}
			catch (Exception e)
			{
				err = "PobierzWojewodztwa(): " + e.Message;
				wojewodztwa = null;
				return false;
			}
		}
	}
}

/*
 * Reads employees from ModelDanychContainer.Pracownicy, joined to the person row (names, sex,
 * PESEL), its entity (NIP) and the entity's group. Each row, under pr_ aliases, is mapped to an
 * entity through PracownikNX.EncjaZRow. Lookups are by a single Id, all rows, a list of Ids or a
 * PESEL. Each returns a bool with an out error string set on every path and turns exceptions into
 * false. The single-Id query collapses groups to one per entity, while the list queries join
 * PodmiotGrupa directly.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using adWspolne;
using tordeTo;
using tordeTo.Encje;
using tordeTo.Managery;

namespace dordaVio.Managery
{
	/* Zrodła Danych: ModelDanychContainer.Pracownicy
	  */

	[System.Runtime.InteropServices.ComVisible(false)]
	public class PracownicyNXMgr : tordeTo.Managery.MgrBazowy<dordaVio.Encje.PracownikNX, tordeTo.Encje.IPracownikERP>, tordeTo.Managery.IPracownicyMgr
	{
		/// <summary>
		/// Hands the ERP connection to MgrBazowy, which supplies the BazaSQL and BazaERP members
		/// that every query below uses.
		/// </summary>
		public PracownicyNXMgr(IBazaERP erp)
			: base(erp)
		{
		}

		/// <summary>
		/// Reads one employee by Id and succeeds only on exactly one row. The join to PodmiotGrupa
		/// takes one group per entity (the lowest Grupy_Id), so an employee in two or more groups
		/// still gives a single row.
		/// </summary>
		public bool PobierzPracownika(out IPracownikERP pracownik, out string err, int pr_id)
		{
			try
			{
				using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
                        pr.Id as pr_Id,
                        os.Imie as pr_Imie,
                        os.DrugieImie as pr_Imie2,
                        os.Nazwisko as pr_Nazwisko,
                        pr.NazwiskoRodowe as pr_NazwiskoRodowe,
                        os.Plec as pr_Plec,
	                    p.NIP AS pr_NIP,
                        os.PESEL as pr_PESEL,
                        pg.Grupy_Id as pr_IdGrupy,
                        pr.Aktywny as pr_Aktywny
                    FROM [ModelDanychContainer].[Pracownicy] pr
                    LEFT JOIN [ModelDanychContainer].[Osoby] os ON pr.Osoba_Id = os.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Podmioty] p ON p.Id = os.Podmiot_Id
                    LEFT OUTER JOIN (SELECT Podmioty_Id, MIN(Grupy_Id) AS Grupy_Id FROM [ModelDanychContainer].PodmiotGrupa GROUP BY Podmioty_Id) pg ON pg.Podmioty_Id = os.Podmiot_Id
                    WHERE pr.Id = @id
                    /*ORDER BY os.Nazwisko ASC, os.Imie ASC*/",
								 new SqlParameter[] {
								new SqlParameter("@id", pr_id)
							}))
				{
					// An Id with no employee gives zero rows, so the method returns false with a
					// message naming the Id and a null pracownik.
					if (dt.Rows.Count == 1)
					{
						pracownik = dordaVio.Encje.PracownikNX.EncjaZRow(dt.Rows[0], BazaERP);
						err = "";
						return true;
					}
					else
					{
						pracownik = null;
						err = "PobierzPracownika(" + pr_id.NaString() + "): dt.Rows.Count != 1";
						return false;
					}
				}
			}
			catch (Exception e)
			{
				// Any exception from the query or from EncjaZRow is reported here with the
				// requested Id in the message.
				err = "PobierzPracownika(" + pr_id.NaString() + "): " + e.Message;
				pracownik = null;
				return false;
			}
		}

		/// <summary>
		/// Returns all employees. PodmiotGrupa is joined without grouping here, so an entity in
		/// groups 3 and 8 yields two entities with the same pr_Id and pr_IdGrupy 3 and 8. An entity
		/// with no group yields one row with a NULL group.
		/// </summary>
		public bool PobierzPracownikow(out IPracownikERP[] pracownicy, out string err)
		{
			try
			{
				using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
                        pr.Id as pr_Id,
                        os.Imie as pr_Imie,
                        os.DrugieImie as pr_Imie2,
                        os.Nazwisko as pr_Nazwisko,
                        pr.NazwiskoRodowe as pr_NazwiskoRodowe,
                        os.Plec as pr_Plec,
	                    p.NIP AS pr_NIP,
                        os.PESEL as pr_PESEL,
                        pg.Grupy_Id as pr_IdGrupy,
                        pr.Aktywny as pr_Aktywny
                    FROM [ModelDanychContainer].[Pracownicy] pr
                    LEFT JOIN [ModelDanychContainer].[Osoby] os ON pr.Osoba_Id = os.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Podmioty] p ON p.Id = os.Podmiot_Id
                    LEFT OUTER JOIN [ModelDanychContainer].PodmiotGrupa pg ON pg.Podmioty_Id = os.Podmiot_Id
                    /*ORDER BY os.Nazwisko ASC, os.Imie ASC*/"))
				{
					// An empty table still passes and gives a zero-length array with true.
					if (dt != null)
					{
						var lista = new List<IPracownikERP>();
						foreach (DataRow dr in dt.Rows)
						{
							lista.Add(dordaVio.Encje.PracownikNX.EncjaZRow(dr, BazaERP));
						}
						pracownicy = lista.ToArray();
						err = "";
						return true;
					}
					else
					{
						pracownicy = null;
						err = "PobierzPracownikow(): dt == null";
						return false;
					}
				}
			}
			catch (Exception e)
			{
				err = "PobierzPracownikow(): " + e.Message;
				pracownicy = null;
				return false;
			}
		}

		/// <summary>
		/// Fetches employees for a list of Ids. Ids with no match are skipped without error, and as
		/// in PobierzPracownikow the same pr_Id can come back once per group of its entity.
		/// </summary>
		public bool PobierzPracownikow_WgIds(out IPracownikERP[] pracownicy, out string err, int[] ids)
		{
			try
			{
				// Empty input returns at once, since the IN list below would otherwise be empty
				// and invalid SQL. The PracownikNX[0] array is returned as IPracownikERP[] through
				// array covariance.
				if (ids.Count() == 0)
				{
					pracownicy = new dordaVio.Encje.PracownikNX[0];
					err = "";
					return true;
				}

				// Distinct drops repeated Ids before they are joined into the SQL text, so {4, 9,
				// 4} contributes only two Ids. A null ids has already thrown at Count() above and
				// ends in the catch.
				using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
                        pr.Id as pr_Id,
                        os.Imie as pr_Imie,
                        os.DrugieImie as pr_Imie2,
                        os.Nazwisko as pr_Nazwisko,
                        pr.NazwiskoRodowe as pr_NazwiskoRodowe,
                        os.Plec as pr_Plec,
	                    p.NIP AS pr_NIP,
                        os.PESEL as pr_PESEL,
                        pg.Grupy_Id as pr_IdGrupy,
                        pr.Aktywny as pr_Aktywny
                    FROM [ModelDanychContainer].[Pracownicy] pr
                    LEFT JOIN [ModelDanychContainer].[Osoby] os ON pr.Osoba_Id = os.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Podmioty] p ON p.Id = os.Podmiot_Id
                    LEFT OUTER JOIN [ModelDanychContainer].PodmiotGrupa pg ON pg.Podmioty_Id = os.Podmiot_Id
                    WHERE pr.Id IN (" + string.Join(", ", ids.Distinct().Select(x => x.NaString()).ToArray()) + @")
                    /*ORDER BY os.Nazwisko ASC, os.Imie ASC*/"))
				{
					if (dt != null)
					{
						var lista = new List<IPracownikERP>();
						foreach (DataRow dr in dt.Rows)
						{
							lista.Add(dordaVio.Encje.PracownikNX.EncjaZRow(dr, BazaERP));
						}
						pracownicy = lista.ToArray();
						err = "";
						return true;
					}
					else
					{
						pracownicy = null;
						err = "PobierzPracownikow_WgIds(): dt == null";
						return false;
					}
				}
			}
			catch (Exception e)
			{
				err = "PobierzPracownikow_WgIds(): " + e.Message;
				pracownicy = null;
				return false;
			}
		}

		/// <summary>
		/// Finds employees by PESEL through a parameter. The result can hold zero, one or several
		/// entities, and no match is a success with an empty array. Because the filter is on
		/// os.PESEL, employees without a person row or with a NULL PESEL never match.
		/// </summary>
		public bool PobierzPracownikow_WgPESEL(out IPracownikERP[] pracownicy, out string err, string Pesel)
		{
			try
			{
				using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
                        pr.Id as pr_Id,
                        os.Imie as pr_Imie,
                        os.DrugieImie as pr_Imie2,
                        os.Nazwisko as pr_Nazwisko,
                        pr.NazwiskoRodowe as pr_NazwiskoRodowe,
                        os.Plec as pr_Plec,
	                    p.NIP AS pr_NIP,
                        os.PESEL as pr_PESEL,
                        pg.Grupy_Id as pr_IdGrupy,
                        pr.Aktywny as pr_Aktywny
                    FROM [ModelDanychContainer].[Pracownicy] pr
                    LEFT JOIN [ModelDanychContainer].[Osoby] os ON pr.Osoba_Id = os.Id
                    LEFT OUTER JOIN [ModelDanychContainer].[Podmioty] p ON p.Id = os.Podmiot_Id
                    LEFT OUTER JOIN [ModelDanychContainer].PodmiotGrupa pg ON pg.Podmioty_Id = os.Podmiot_Id
                    WHERE os.PESEL = @Pesel
                    /*ORDER BY os.Nazwisko ASC, os.Imie ASC*/",
								 new SqlParameter[] {
								new SqlParameter("@Pesel", Pesel)
							}))
				{
					if (dt != null)
					{
						var lista = new List<IPracownikERP>();
						foreach (DataRow dr in dt.Rows)
						{
							lista.Add(dordaVio.Encje.PracownikNX.EncjaZRow(dr, BazaERP));
						}
						pracownicy = lista.ToArray();
						err = "";
						return true;
					}
					else
					{
						pracownicy = null;
						err = "PobierzPracownikow_WgPESEL(): dt == null";
						return false;
					}
				}
			}
			catch (Exception e)
			{
				err = "PobierzPracownikow_WgPESEL(): " + e.Message;
				pracownicy = null;
				return false;
			}
		}



	}
}

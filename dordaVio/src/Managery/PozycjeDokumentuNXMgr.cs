/*
 * Loads document positions from ModelDanychContainer.PozycjeDokumentu and turns each result row
 * into an entity through PozycjaDokumentuNX.EncjaZRow. A caller can ask for one position by Id,
 * all positions, the positions of one document or those in a list of Ids. Every overload runs the
 * same SELECT, whose ob_ column aliases are the row shape EncjaZRow reads, and differs only in its
 * WHERE clause and in what it does with the rows. Each read method returns a bool plus an out
 * error string, fills both out values on every path, and turns any exception into false with a
 * message prefixed by the method name.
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
	/// <summary>
	/// Manager that ties the PozycjaDokumentuNX entity to the IPozycjaDokumentuERP interface
	/// through MgrBazowy; BazaSQL and BazaERP, used by every method below, are not declared in this
	/// class and come from that base.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class PozycjeDokumentuNXMgr : tordeTo.Managery.MgrBazowy<dordaVio.Encje.PozycjaDokumentuNX, tordeTo.Encje.IPozycjaDokumentuERP>, tordeTo.Managery.IPozycjeDokumentuMgr
	{
		public PozycjeDokumentuNXMgr(IBazaERP erp)
			: base(erp) { }

		/// <summary>
		/// Builds a new position entity from the given related Ids and BazaERP; this method runs no
		/// query itself and only forwards its arguments to the entity constructor.
		/// </summary>
		public IPozycjaDokumentuERP NowaPozycja(int _NaPozycji_Id, int _Handlowy_Id, int _Magazynowy_Id, int _Towar_Id, int _Vat_Id, int _PrzyczynaKorekty_Id, int _Kategoria_Id)
		{
			return new dordaVio.Encje.PozycjaDokumentuNX(BazaERP, _NaPozycji_Id, _Handlowy_Id, _Magazynowy_Id, _Towar_Id, _Vat_Id, _PrzyczynaKorekty_Id, _Kategoria_Id);
		}

		/// <summary>
		/// Reads a single position by Id and succeeds only when the query returns exactly one row,
		/// so an unknown Id yields false with a "Rows.Count != 1" message rather than true with a
		/// null entity.
		/// </summary>
		public bool PobierzPozycjeDokumentu(out tordeTo.Encje.IPozycjaDokumentuERP pozycja, out string err, int po_id)
		{
			try
			{
				// p.Dokument_Id feeds both ob_DokHanId and ob_DokMagId, and p.LP feeds both Lp
				// columns, so both document references point at the same document. ob_VatId,
				// ob_KategoriaId and the excise and purchase columns are fixed at 0, and the VAT
				// link travels as ob_VatGUID instead. The LEFT OUTER JOINs keep positions that
				// have no unit, VAT rate or assortment, leaving ob_Jm, ob_VatProc or ob_TowRodzaj
				// NULL. ob_VatProc is the stored rate times 100, so a Stawka of 0.23 becomes 23.
				using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
	                    p.PozycjaZrodlowa_Id AS ob_DoId
	                    ,p.Dokument_Id AS ob_DokHanId
	                    ,p.Dokument_Id AS ob_DokMagId
	                    ,p.AsortymentAktualnyId AS ob_TowId
	                    ,0 AS ob_VatId
	                    ,p.StawkaVatId AS ob_VatGUID
	                    ,p.PrzyczynaRozbieznosciId AS ob_PrzyczynaKorektyId
	                    ,0 AS ob_KategoriaId

	                    ,p.Id AS ob_Id
	                    ,1 As ob_Znak
	                    ,0 AS ob_Status
	                    ,aso.Rodzaj_Id AS ob_TowRodzaj
	                    ,p.Opis AS ob_Opis
	                    ,p.LP AS ob_DokHanLp
	                    ,p.LP AS ob_DokMagLp
	                    ,p.Ilosc AS ob_Ilosc
	                    ,p.IloscWJednostceBazowej AS ob_IloscMag
	                    ,jm.Symbol AS ob_Jm
	                    ,p.JednostkowyKosztMagazynowy AS ob_CenaMag
	                    ,p.Cena_NettoPoRabacie AS ob_CenaWaluta
	                    ,p.Cena_NettoPoRabacie AS ob_CenaNetto
	                    ,p.Cena_BruttoPoRabacie AS ob_CenaBrutto
	                    ,p.Cena_RabatWartosc AS ob_Rabat
	                    ,p.KosztMagazynowy AS ob_WartMag
	                    ,p.Wartosc_NettoPoRabacie AS ob_WartNetto
	                    ,p.Wartosc_VatPoRabacie AS ob_WartVat
	                    ,p.Wartosc_BruttoPoRabacie AS ob_WartBrutto
	                    ,v.Stawka * 100 AS ob_VatProc
	                    ,p.Termin AS ob_Termin
	                    ,'' AS ob_NumerSeryjny
	                    ,0 AS ob_Akcyza
	                    ,0 AS ob_AkcyzaKwota
	                    ,0 AS ob_AkcyzaWartosc
	                    ,0 AS ob_CenaNabycia
	                    ,0 AS ob_WartNabycia
                    FROM [ModelDanychContainer].[PozycjeDokumentu] p
                    LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiarAsortymentow j ON j.Id = p.JednostkaMiaryAsId
                    LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiar jm ON jm.Id = j.JednostkaMiary_Id
                    LEFT OUTER JOIN [ModelDanychContainer].StawkiVat v ON v.Id = p.StawkaVatId
                    LEFT OUTER JOIN [ModelDanychContainer].Asortymenty aso ON aso.id = p.AsortymentAktualnyId
                    WHERE p.Id = @id",
								 new SqlParameter[] {
								new SqlParameter("@id", po_id)
							}))
				{
					// Zero rows (no position with that Id) and more than one row both fall to the
					// failure branch.
					if (dt.Rows.Count == 1)
					{
						pozycja = dordaVio.Encje.PozycjaDokumentuNX.EncjaZRow(dt.Rows[0], BazaERP);
						err = "";
						return true;
					}
					else
					{
						pozycja = null;
						err = "PobierzPozycjeDokumentu(" + po_id.NaString() + "): dt.Rows.Count != 1";
						return false;
					}
				}
			}
			catch (Exception e)
			{
				// Errors from the query and from EncjaZRow both end up here. The out values are
				// still assigned, so the caller can test the result and read err.
				err = "PobierzPozycjeDokumentu(" + po_id.NaString() + "): " + e.Message;
				pozycja = null;
				return false;
			}
		}

		/// <summary>
		/// Returns every position in the table with no filter. The ORDER BY is commented out, so
		/// the array follows whatever order the server returns.
		/// </summary>
		public bool PobierzPozycjeDokumentu(out tordeTo.Encje.IPozycjaDokumentuERP[] pozycje, out string err)
		{
			try
			{
				using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
	                    p.PozycjaZrodlowa_Id AS ob_DoId
	                    ,p.Dokument_Id AS ob_DokHanId
	                    ,p.Dokument_Id AS ob_DokMagId
	                    ,p.AsortymentAktualnyId AS ob_TowId
	                    ,0 AS ob_VatId
	                    ,p.StawkaVatId AS ob_VatGUID
	                    ,p.PrzyczynaRozbieznosciId AS ob_PrzyczynaKorektyId
	                    ,0 AS ob_KategoriaId

	                    ,p.Id AS ob_Id
	                    ,1 As ob_Znak
	                    ,0 AS ob_Status
	                    ,aso.Rodzaj_Id AS ob_TowRodzaj
	                    ,p.Opis AS ob_Opis
	                    ,p.LP AS ob_DokHanLp
	                    ,p.LP AS ob_DokMagLp
	                    ,p.Ilosc AS ob_Ilosc
	                    ,p.IloscWJednostceBazowej AS ob_IloscMag
	                    ,jm.Symbol AS ob_Jm
	                    ,p.JednostkowyKosztMagazynowy AS ob_CenaMag
	                    ,p.Cena_NettoPoRabacie AS ob_CenaWaluta
	                    ,p.Cena_NettoPoRabacie AS ob_CenaNetto
	                    ,p.Cena_BruttoPoRabacie AS ob_CenaBrutto
	                    ,p.Cena_RabatWartosc AS ob_Rabat
	                    ,p.KosztMagazynowy AS ob_WartMag
	                    ,p.Wartosc_NettoPoRabacie AS ob_WartNetto
	                    ,p.Wartosc_VatPoRabacie AS ob_WartVat
	                    ,p.Wartosc_BruttoPoRabacie AS ob_WartBrutto
	                    ,v.Stawka * 100 AS ob_VatProc
	                    ,p.Termin AS ob_Termin
	                    ,'' AS ob_NumerSeryjny
	                    ,0 AS ob_Akcyza
	                    ,0 AS ob_AkcyzaKwota
	                    ,0 AS ob_AkcyzaWartosc
	                    ,0 AS ob_CenaNabycia
	                    ,0 AS ob_WartNabycia
                    FROM [ModelDanychContainer].[PozycjeDokumentu] p
                    LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiarAsortymentow j ON j.Id = p.JednostkaMiaryAsId
                    LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiar jm ON jm.Id = j.JednostkaMiary_Id
                    LEFT OUTER JOIN [ModelDanychContainer].StawkiVat v ON v.Id = p.StawkaVatId
                    LEFT OUTER JOIN [ModelDanychContainer].Asortymenty aso ON aso.id = p.AsortymentAktualnyId
                    /*ORDER BY p.Id ASC*/"))
				{
					// An empty result still passes this check and yields a zero-length array with
					// true; only a null table counts as failure.
					if (dt != null)
					{
						var lista = new List<tordeTo.Encje.IPozycjaDokumentuERP>();
						foreach (DataRow dr in dt.Rows)
						{
							// Rows are mapped one by one in result order; if EncjaZRow throws on
							// any row, the whole call fails and no partial array is returned.
							lista.Add(dordaVio.Encje.PozycjaDokumentuNX.EncjaZRow(dr, BazaERP));
						}

						pozycje = lista.ToArray();
						err = "";
						return true;
					}
					else
					{
						pozycje = null;
						err = "PobierzPozycjeDokumentu(): dt == null";
						return false;
					}
				}
			}
			catch (Exception e)
			{
				err = "PobierzPozycjeDokumentu(): " + e.Message;
				pozycje = null;
				return false;
			}
		}

		public bool PobierzPozycjeDokumentu(out tordeTo.Encje.IPozycjaDokumentuERP[] pozycje, out string err, IDokumentERP dok)
		{
			try
			{
				using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
	                    p.PozycjaZrodlowa_Id AS ob_DoId
	                    ,p.Dokument_Id AS ob_DokHanId
	                    ,p.Dokument_Id AS ob_DokMagId
	                    ,p.AsortymentAktualnyId AS ob_TowId
	                    ,0 AS ob_VatId
	                    ,p.StawkaVatId AS ob_VatGUID
	                    ,p.PrzyczynaRozbieznosciId AS ob_PrzyczynaKorektyId
	                    ,0 AS ob_KategoriaId

	                    ,p.Id AS ob_Id
	                    ,1 As ob_Znak
	                    ,0 AS ob_Status
	                    ,aso.Rodzaj_Id AS ob_TowRodzaj
	                    ,p.Opis AS ob_Opis
	                    ,p.LP AS ob_DokHanLp
	                    ,p.LP AS ob_DokMagLp
	                    ,p.Ilosc AS ob_Ilosc
	                    ,p.IloscWJednostceBazowej AS ob_IloscMag
	                    ,jm.Symbol AS ob_Jm
	                    ,p.JednostkowyKosztMagazynowy AS ob_CenaMag
	                    ,p.Cena_NettoPoRabacie AS ob_CenaWaluta
	                    ,p.Cena_NettoPoRabacie AS ob_CenaNetto
	                    ,p.Cena_BruttoPoRabacie AS ob_CenaBrutto
	                    ,p.Cena_RabatWartosc AS ob_Rabat
	                    ,p.KosztMagazynowy AS ob_WartMag
	                    ,p.Wartosc_NettoPoRabacie AS ob_WartNetto
	                    ,p.Wartosc_VatPoRabacie AS ob_WartVat
	                    ,p.Wartosc_BruttoPoRabacie AS ob_WartBrutto
	                    ,v.Stawka * 100 AS ob_VatProc
	                    ,p.Termin AS ob_Termin
	                    ,'' AS ob_NumerSeryjny
	                    ,0 AS ob_Akcyza
	                    ,0 AS ob_AkcyzaKwota
	                    ,0 AS ob_AkcyzaWartosc
	                    ,0 AS ob_CenaNabycia
	                    ,0 AS ob_WartNabycia
                    FROM [ModelDanychContainer].[PozycjeDokumentu] p
                    LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiarAsortymentow j ON j.Id = p.JednostkaMiaryAsId
                    LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiar jm ON jm.Id = j.JednostkaMiary_Id
                    LEFT OUTER JOIN [ModelDanychContainer].StawkiVat v ON v.Id = p.StawkaVatId
                    LEFT OUTER JOIN [ModelDanychContainer].Asortymenty aso ON aso.id = p.AsortymentAktualnyId
                    WHERE p.Dokument_Id = @id",
								 new SqlParameter[] {
								new SqlParameter("@id", dok.Id)
							}))
				{
					if (dt != null)
					{
						var lista = new List<tordeTo.Encje.IPozycjaDokumentuERP>();
						foreach (DataRow dr in dt.Rows)
						{
							IPozycjaDokumentuERP pozycja = dordaVio.Encje.PozycjaDokumentuNX.EncjaZRow(dr, BazaERP);
							// Both document columns hold p.Dokument_Id, which the WHERE clause has
							// already matched to dok.Id. The checks therefore match for every row,
							// and the caller's own dok object is attached as both Handlowy and
							// Magazynowy of each position.
							if (dr["ob_DokHanId"].NaInt() == dok.Id) pozycja.Handlowy = dok;
							if (dr["ob_DokMagId"].NaInt() == dok.Id) pozycja.Magazynowy = dok;
							lista.Add(pozycja);
						}

						pozycje = lista.ToArray();
						err = "";
						return true;
					}
					else
					{
						pozycje = null;
						err = "PobierzPozycjeDokumentu(): dt == null";
						return false;
					}
				}
			}
			catch (Exception e)
			{
				err = "PobierzPozycjeDokumentu(): " + e.Message;
				pozycje = null;
				return false;
			}
		}

		/// <summary>
		/// Reads positions for a list of Ids. Ids with no matching row are simply absent, a
		/// repeated Id still gives one entity because IN matches each row once, and the output
		/// order is the server's, not that of po_ids.
		/// </summary>
		public bool PobierzPozycjeDokumentu(out tordeTo.Encje.IPozycjaDokumentuERP[] pozycje, out string err, int[] po_ids)
		{
			try
			{
				// An empty list returns an empty array at once, because the clause below would
				// otherwise become "IN ()", which SQL Server rejects. A null po_ids makes Count()
				// throw ArgumentNullException, which the catch turns into false.
				if (po_ids.Count() == 0)
				{
					pozycje = new tordeTo.Encje.IPozycjaDokumentuERP[0];
					err = "";
					return true;
				}

				// The Ids are written into the SQL text rather than passed as parameters, so an
				// empty SqlParameter array is supplied. For example, string.Join over {5, 7, 12}
				// produces "IN (5, 7, 12)".
				using (DataTable dt = BazaSQL.Zapytanie(@"
                    SELECT 
	                    p.PozycjaZrodlowa_Id AS ob_DoId
	                    ,p.Dokument_Id AS ob_DokHanId
	                    ,p.Dokument_Id AS ob_DokMagId
	                    ,p.AsortymentAktualnyId AS ob_TowId
	                    ,0 AS ob_VatId
	                    ,p.StawkaVatId AS ob_VatGUID
	                    ,p.PrzyczynaRozbieznosciId AS ob_PrzyczynaKorektyId
	                    ,0 AS ob_KategoriaId

	                    ,p.Id AS ob_Id
	                    ,1 As ob_Znak
	                    ,0 AS ob_Status
	                    ,aso.Rodzaj_Id AS ob_TowRodzaj
	                    ,p.Opis AS ob_Opis
	                    ,p.LP AS ob_DokHanLp
	                    ,p.LP AS ob_DokMagLp
	                    ,p.Ilosc AS ob_Ilosc
	                    ,p.IloscWJednostceBazowej AS ob_IloscMag
	                    ,jm.Symbol AS ob_Jm
	                    ,p.JednostkowyKosztMagazynowy AS ob_CenaMag
	                    ,p.Cena_NettoPoRabacie AS ob_CenaWaluta
	                    ,p.Cena_NettoPoRabacie AS ob_CenaNetto
	                    ,p.Cena_BruttoPoRabacie AS ob_CenaBrutto
	                    ,p.Cena_RabatWartosc AS ob_Rabat
	                    ,p.KosztMagazynowy AS ob_WartMag
	                    ,p.Wartosc_NettoPoRabacie AS ob_WartNetto
	                    ,p.Wartosc_VatPoRabacie AS ob_WartVat
	                    ,p.Wartosc_BruttoPoRabacie AS ob_WartBrutto
	                    ,v.Stawka * 100 AS ob_VatProc
	                    ,p.Termin AS ob_Termin
	                    ,'' AS ob_NumerSeryjny
	                    ,0 AS ob_Akcyza
	                    ,0 AS ob_AkcyzaKwota
	                    ,0 AS ob_AkcyzaWartosc
	                    ,0 AS ob_CenaNabycia
	                    ,0 AS ob_WartNabycia
                    FROM [ModelDanychContainer].[PozycjeDokumentu] p
                    LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiarAsortymentow j ON j.Id = p.JednostkaMiaryAsId
                    LEFT OUTER JOIN [ModelDanychContainer].JednostkiMiar jm ON jm.Id = j.JednostkaMiary_Id
                    LEFT OUTER JOIN [ModelDanychContainer].StawkiVat v ON v.Id = p.StawkaVatId
                    LEFT OUTER JOIN [ModelDanychContainer].Asortymenty aso ON aso.id = p.AsortymentAktualnyId
                    WHERE p.Id IN (" + string.Join(", ", po_ids.ToArray()) + ")",
								 new SqlParameter[0]))
				{
					if (dt != null)
					{
						var lista = new List<tordeTo.Encje.IPozycjaDokumentuERP>();
						foreach (DataRow dr in dt.Rows)
						{
							IPozycjaDokumentuERP pozycja = dordaVio.Encje.PozycjaDokumentuNX.EncjaZRow(dr, BazaERP);
							lista.Add(pozycja);
						}

						pozycje = lista.ToArray();
						err = "";
						return true;
					}
					else
					{
						pozycje = null;
						err = "PobierzPozycjeDokumentu(): dt == null";
						return false;
					}
				}
			}
			catch (Exception e)
			{
				// The message names no Ids, unlike the single-Id overload, so err alone does not
				// show which list failed.
				err = "PobierzPozycjeDokumentu(): " + e.Message;
				pozycje = null;
				return false;
			}
		}

	}
}

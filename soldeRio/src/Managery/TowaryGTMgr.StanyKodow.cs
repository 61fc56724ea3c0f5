/*
 * Loads products from tw__Towar together with their group, main supplier, features and warehouse
 * stock rows in one joined SQL query. The query is fetched in pages of 125,000 rows, and the
 * repeated joined rows are folded into one ITowarERP per tw_Id. The private method first builds
 * each WHERE fragment from the filters, then repeats the query page by page. A single dictionary
 * is shared across pages, so a product whose rows straddle a page boundary is still merged. The
 * public method splits an id list into parts, calls the Kodow part method once per part and
 * concatenates the results. Both methods report failure through a false result and an out error
 * string rather than by throwing.
 */
using tordeTo.Encje;
using tordeTo.Managery;
using soldeRio.Encje;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Linq;

namespace soldeRio.Managery
{
	/// <summary>
	/// Manager towarów rozszerzony o towary z kodami
	/// </summary>
	public partial class TowaryGTMgr : MgrBazowy<TowarGT, ITowarERP>, ITowaryMgr
	{
		#region Part metody
		/// <summary>
		/// Pobiera towary wraz ze stanami z tabeli tw_Stan, obsługuje limit Top 125 000.
		/// </summary>
		/// <param name="towary">Pobrane towary</param>
		/// <param name="err">Komunikat błędu w przypadku wyjątku</param>
		/// <param name="idsTw">Tabela używana przez Skalpel indeksów towarów</param>
		/// <param name="rodzaj">Rodzaj towaru: towary, usługi, materiały</param>
		/// <param name="grupaTw">Grupa do której należy towar, lub null</param>
		/// <param name="cechaTw">Cecha towaru lub null</param>
		/// <param name="dostawcaTw">Dostawca towaru lub null</param>
		/// <param name="magIds">Magazyny z którymi stan towaru jest połączony lub null</param>
		private bool PobierzTowaryZeStanamiMagazynowPart(out ITowarERP[] towary, out string err, int[] idsTw
			, RodzajTowaruERP rodzaj, IGrupaTowaruERP grupaTw, ICechaTowaruERP cechaTw, IKontrahentERP dostawcaTw, int[] magIds)
		{
			try
			{
				// An empty (not null) id list asks for none of the products, so the method returns
				// success with an empty array without touching the database; a null list means no
				// id filter at all.
				if (idsTw != null && idsTw.Length == 0)
				{
					err = "";
					towary = new TowarGT[0];
					return true;
				}

				// Every filter is a SQL fragment that defaults to the always-true (1=1), so the
				// final WHERE can always join all of them with AND; at most one of these ifs
				// matches a given rodzaj.
				string WhereRodzaj = " (1=1) ";
				if (rodzaj == RodzajTowaruERP.Dowolny) WhereRodzaj = " (1=1) ";
				if (rodzaj == RodzajTowaruERP.Towar) WhereRodzaj = " (tw_Rodzaj = 1) ";
				if (rodzaj == RodzajTowaruERP.Usluga) WhereRodzaj = " (tw_Rodzaj = 2) ";
				if (rodzaj == RodzajTowaruERP.Opakowanie) WhereRodzaj = " (tw_Rodzaj = 4) ";
				if (rodzaj == RodzajTowaruERP.Komplet || rodzaj == RodzajTowaruERP.KompletNajwyzszegoPoziomu || rodzaj == RodzajTowaruERP.KompletNajnizszegoPoziomu) WhereRodzaj = " (tw_Rodzaj = 8) ";
				// Surowiec accepts goods, packaging and sets here, and whereKompletKomplet below
				// narrows that to products listed as a component (kpl_IdSkladnik) in some
				// tw_Komplet row.
				if (rodzaj == RodzajTowaruERP.Surowiec) WhereRodzaj = " (tw_Rodzaj = 1 OR tw_Rodzaj = 4 OR tw_Rodzaj = 8) ";
				if (rodzaj == RodzajTowaruERP.Oplata) WhereRodzaj = " (tw_Rodzaj = 16) ";
				if (rodzaj == RodzajTowaruERP.TowarLUBKomplet) WhereRodzaj = " (tw_Rodzaj = 1 OR tw_Rodzaj = 8) ";
				if (rodzaj == RodzajTowaruERP.TowarLUBKompletLUBopakowanie) WhereRodzaj = " (tw_Rodzaj = 1 OR tw_Rodzaj = 4 OR tw_Rodzaj = 8) ";

				string whereKompletSkladnik = " (1=1) ";
				// Top-level sets are products that head a set (kpl_IdKomplet) but are never a
				// component of another set; together with tw_Rodzaj = 8 from above.
				if (rodzaj == RodzajTowaruERP.KompletNajwyzszegoPoziomu) whereKompletSkladnik = " tw_Id NOT IN (SELECT kpl_IdSkladnik FROM tw_Komplet)\r\n" +
					"                                    AND tw_Id IN (SELECT kpl_IdKomplet FROM tw_Komplet) ";
				// Lowest-level sets are products that are both a component and a set, and that
				// have no component which is itself of tw_Rodzaj 8.
				if (rodzaj == RodzajTowaruERP.KompletNajnizszegoPoziomu) whereKompletSkladnik = " tw_Id IN (SELECT kpl_IdSkladnik FROM tw_Komplet)\r\n" +
					"                                    AND tw_Id IN (SELECT kpl_IdKomplet FROM tw_Komplet) \r\n" +
					"                                    and tw_Id NOT IN (SELECT ko.kpl_IdKomplet FROM tw_Komplet ko\r\n" +
					"                                        LEFT OUTER JOIN tw__Towar tw ON tw.tw_Id = ko.kpl_IdSkladnik\r\n" +
					"                                        WHERE tw.tw_Rodzaj = 8) ";

				string whereKompletKomplet = " (1=1) ";
				if (rodzaj == RodzajTowaruERP.Surowiec) whereKompletKomplet = " tw_Id IN (SELECT kpl_IdSkladnik FROM tw_Komplet) ";

				string whereGrupa = " (1=1) ";
				if (grupaTw != null) whereGrupa = " (t.tw_IdGrupa = " + grupaTw.Id.NaString() + ") ";

				string whereCechy = " (1=1) ";
				if (cechaTw != null) whereCechy = " (ct.cht_IdCecha = " + cechaTw.Id.NaString() + ") ";

				string whereKontrahent = " (1=1) ";
				if (dostawcaTw != null) whereKontrahent = " (t.tw_IdPodstDostawca = " + dostawcaTw.Id.NaString() + ") ";

				string whereIdsTw = " (1=1) ";
				// Duplicate ids are removed before the IN list is built, e.g. {5, 5, 7} gives
				// (tw_id IN (5, 7)).
				if (idsTw != null && idsTw.Any()) whereIdsTw = " (tw_id IN (" + string.Join(", ", idsTw.Distinct().Select(x => x.ToString()).ToArray()) + ")) ";
				if (idsTw != null && !idsTw.Any()) whereIdsTw = " (1<>1) ";

				//mag
				string whereMagIds = " (1=1) ";
				// This condition sits in the WHERE on the left-joined tw_Stan, so a product with
				// no stock row in any listed warehouse drops out entirely, as with an inner join.
				if (magIds != null && magIds.Count() > 0) whereMagIds = " (s.st_MagId IN (" + string.Join(", ", magIds.Distinct().Select(x => x.ToString()).ToArray()) + ")) ";

				// Keyed by tw_Id and kept across pages, so the rows of one product that arrive on
				// two different pages land on the same entity.
				var towaryDict = new Dictionary<int, ITowarERP>();
				int strona = 0;

				// Each pass fetches page strona, which is rows 125000*(strona-1) onward, at most
				// 125000 of them; ordering by tw_Id, cht_IdCecha, st_MagId keeps OFFSET paging
				// from skipping or repeating rows between pages.
				while (true)
				{
					strona++;
					// With idsTw null, blocked products (tw_Zablokowany) are excluded; with ids
					// given they come back even if blocked. A product yields one row per feature
					// and stock-row pair, so 2 features and 3 warehouses give 6 rows.
					using (var dt = BazaSQL.Zapytanie(@"
                        SELECT 
                         tw_Id
                            ,tw_Symbol
                            ,tw_Nazwa
                            ,tw_Opis
                            ,tw_IdGrupa
                         ,tw_Rodzaj
                         ,tw_JednMiary
                            ,tw_IdPodstDostawca
                            ,tw_StanMin
                            ,tw_PodstKodKresk
                            ,tw_Masa
                            ,tw_Objetosc
                            ,tw_Wysokosc
                            ,tw_Szerokosc
                            ,tw_Glebokosc
                            ,tw_Uwagi
                            ,tw_Zablokowany
                            ,tw_Pole1
                            ,tw_Pole2
                            ,tw_Pole3
                            ,tw_Pole4
                            ,tw_Pole5
                            ,tw_Pole6
                            ,tw_Pole7
                            ,tw_Pole8
                         ,tw_IdVatSp
                         ,tw_IdVatZak
                         ,tw_PKWiU
                         ,tw_SWW
                         ,tw_DostSymbol
                         ,tw_CzasDostawy
                         ,tw_UrzNazwa
                         ,tw_PLU
                         ,tw_StanMaks
                            --,tw_Charakter
                         ,g.*
                         --,k.*
						  ,k.kh_Id
						  ,k.kh_Symbol
						  ,k.kh_Rodzaj
						  ,k.kh_REGON
						  ,k.kh_Kontakt
						  ,k.kh_Osoba
						  ,k.kh_PESEL
						  ,k.kh_NrDowodu
						  ,k.kh_WWW
						  ,k.kh_EMail
						  ,k.kh_IdGrupa
						  ,k.kh_Uwagi
						  ,k.kh_Zablokowany
						  ,k.kh_Imie
						  ,k.kh_Nazwisko
						  ,k.kh_Jednorazowy
						  ,k.kh_NrAnalitykaO
						  ,k.kh_NrAnalitykaD
                         ,ct.*
                            ,sc.*
                            ,s.*
                         --,KODY.Kody
                        FROM tw__Towar t
                        LEFT OUTER JOIN sl_GrupaTw g ON g.grt_Id = tw_IdGrupa
                        LEFT OUTER JOIN kh__Kontrahent k ON k.kh_Id = tw_IdPodstDostawca 
                        LEFT OUTER JOIN tw_CechaTw ct ON ct.cht_IdTowar = tw_Id
                        LEFT OUTER JOIN sl_CechaTw sc ON sc.ctw_Id = ct.cht_IdCecha
                        LEFT OUTER JOIN tw_Stan s ON s.st_TowId = tw_Id
                        --LEFT OUTER JOIN tw_Stan s2 ON s2.st_TowId = tw_Id
                        --LEFT OUTER JOIN (SELECT kk_IdTowar, STRING_AGG(ISNULL(kk_kod, ''), ';') AS Kody FROM tw_KodKreskowy GROUP BY kk_IdTowar) KODY ON KODY.kk_IdTowar = tw_Id
                        WHERE " + WhereRodzaj + " AND " + (idsTw == null ? " tw_Zablokowany = 0 " : " (1=1) ") + " AND " + whereGrupa + " AND " + whereKompletSkladnik + " AND " + whereKompletKomplet + " AND " + whereCechy + " AND " + whereKontrahent + " AND " + whereIdsTw + " AND " + whereMagIds + @"
                        ORDER BY tw_Id, cht_IdCecha, st_MagId OFFSET 125000 * (" + strona.ToString() + " - 1) ROWS  FETCH NEXT 125000 ROWS ONLY", new System.Data.SqlClient.SqlParameter[0], 10))
					{
						if (dt != null)
						{
							if (dt.Rows.Count > 0)
							{
								foreach (System.Data.DataRow dr in dt.Rows)
								{
									ITowarERP t;
									// The first row of a product builds the entity with its
									// supplier and group; later rows only add features and stock
									// entries not yet present.
									if (!towaryDict.TryGetValue(dr["tw_Id"].NaInt(), out t))
									{
										IKontrahentERP k = null;
										// The supplier and the group are built only when their id
										// reads as nonzero; otherwise the property stays null.
										if (dr["kh_Id"].NaInt() != 0) k = KontrahentGT.EncjaZRow(dr, BazaERP);

										IGrupaTowaruERP g = null;
										if (dr["grt_Id"].NaInt() != 0) g = GrupaTowaruGT.EncjaZRow(dr, BazaERP);

										t = TowarGT.EncjaZRow(dr, BazaERP);
										t.PodstDostawca = k;
										t.GrupaTowaru = g;
										// Cechy is always set to an array, empty when the first
										// row has no feature, so the Any checks on later rows
										// never meet null.
										if (dr["cht_IdCecha"].NaInt() != 0)
										{
											var ct = CechaTowaruGT.EncjaZRow(dr, BazaERP);
											var ctw = Cecha_TowarGT.EncjaZRow(dr, BazaERP);
											ctw.Towar = t;
											ctw.CechaTowaru = ct;
											t.Cechy = new ICecha_TowarERP[] { ctw };
										}
										else
										{
											t.Cechy = new Cecha_TowarGT[0];
										}

										//przelicznik
										t.PrzelicznikJm = 1;
										// For the conversion factor, "tys. szt." is matched
										// ignoring case and surrounding spaces, while the k/K
										// codes only match exactly. E.g. Jm "K100" gives
										// PrzelicznikJm 100 and JmPrzelicznika "szt."; any other
										// unit keeps 1 and leaves JmPrzelicznika as read.
										if (t.Jm.Trim().ToLower() == "tys. szt.") t.PrzelicznikJm = 1000;
										if (t.Jm == "k1000") t.PrzelicznikJm = 1000;
										if (t.Jm == "K1000") t.PrzelicznikJm = 1000;
										if (t.Jm == "k100") t.PrzelicznikJm = 100;
										if (t.Jm == "K100") t.PrzelicznikJm = 100;
										if (t.Jm == "k10") t.PrzelicznikJm = 10;
										if (t.Jm == "K10") t.PrzelicznikJm = 10;
										if (t.PrzelicznikJm != 1) t.JmPrzelicznika = "szt.";


										// The first row's stock entry is stored without the
										// st_MagId and Magazyn_Id checks applied to later rows.
										var stan = StanMagazynowyGT.EncjaZRow(dr, BazaERP);
										stan.Towar = t;
										t.StanyMagazynowe = new IStanMagazynowyERP[] { stan };
										towaryDict.Add(t.Id, t);
									}
									else
									{
										var tl = t;

										if (dr["cht_IdCecha"].NaInt() != 0)
										{
											var ct = CechaTowaruGT.EncjaZRow(dr, BazaERP);

											var ctw = Cecha_TowarGT.EncjaZRow(dr, BazaERP);
											ctw.Towar = tl;
											ctw.CechaTowaru = ct;
											// Each feature repeats once per stock row, so it is
											// added only when its Id is nonzero and not already
											// present; the array is replaced by a longer copy.
											if (ctw.Id != 0 && !tl.Cechy.Any(c => c.Id == ctw.Id))
											{
												var newCechy = new List<ICecha_TowarERP>(tl.Cechy);
												newCechy.Add(ctw);
												tl.Cechy = newCechy.ToArray();
											}
										}
										if (dr["st_MagId"].NaInt() != 0)
										{
											var stan = StanMagazynowyGT.EncjaZRow(dr, BazaERP);
											stan.Towar = tl;
											// Likewise, one stock entry is kept per warehouse, so
											// the 6 rows of 2 features and 3 warehouses end as 2
											// features and 3 stock entries.
											if (stan.Magazyn_Id != 0 && !tl.StanyMagazynowe.Any(s => s.Magazyn_Id == stan.Magazyn_Id))
											{
												var newStany = new List<IStanMagazynowyERP>(tl.StanyMagazynowe);
												newStany.Add(stan);
												tl.StanyMagazynowe = newStany.ToArray();
											}
										}
									}
								}

								// A short page is the last one: 300,000 rows arrive as 125,000,
								// 125,000 and then 50,000, which returns. A full page falls
								// through, and the loop fetches the next page.
								if (dt.Rows.Count < 125000)
								{
									towary = towaryDict.Values.ToArray();
									err = "";
									return true;
								}
							}
							else
							{
								// An empty page also ends the loop; this happens when the total is
								// an exact multiple of 125,000.
								towary = towaryDict.Values.ToArray();
								err = "";
								return true;
							}

						}
						else
						{
							err = "PobierzTowary(" + rodzaj.NaString() + ", " + grupaTw.Id.NaString() + "): dt == null";
							towary = null;
							return false;
						}
					}
				}
			}
			catch
			{
				// Any exception returns false with a null array and a message naming rodzaj and
				// the group id, or "null".
				err = "PobierzTowary(" + rodzaj.NaString() + ", " + (grupaTw == null ? "null" : grupaTw.Id.NaString()) + "): dt == null";
				towary = null;
				return false;
			}

		}

		/// <summary>
		/// Pobiera towary wraz ze stanami kodów, dzieląc listę indeksów towarów na części po 10 000.
		/// </summary>
		/// <param name="towary">Pobrane towary</param>
		/// <param name="err">Komunikat błędu w przypadku wyjątku</param>
		/// <param name="idsTw">Tabela używana przez Skalpel indeksów towarów</param>
		/// <param name="rodzaj">Rodzaj towaru: towary, usługi, materiały</param>
		/// <param name="grupaTw">Grupa do której należy towar, lub null</param>
		/// <param name="cechaTw">Cecha towaru lub null</param>
		/// <param name="dostawcaTw">Dostawca towaru lub null</param>
		public bool PobierzTowaryZeStanamiKodow(out ITowarERP[] towary, out string err, int[] idsTw
			, RodzajTowaruERP rodzaj, IGrupaTowaruERP grupaTw, ICechaTowaruERP cechaTw, IKontrahentERP dostawcaTw)
		{
			// Without an id list the filters alone decide, so one call covers everything.
			if (idsTw == null)
			{
				return PobierzTowaryZeStanamiKodowPart(out towary, out err, null, rodzaj, grupaTw, cechaTw, dostawcaTw);
			}
			else
			{
				err = "";
				var res = new List<ITowarERP>();
				// Each part from Pagination(10_000) is queried separately, and the results are
				// appended in part order; if no parts are yielded, the method returns an empty
				// array and an empty err.
				foreach (var part in idsTw.Pagination(10_000))
				{
					// The first failing part ends the method: towary is null, err holds that
					// part's message, and the results of earlier parts are dropped.
					if (!PobierzTowaryZeStanamiKodowPart(out ITowarERP[] partTw, out err, part, rodzaj, grupaTw, cechaTw, dostawcaTw))
					{
						towary = null;
						return false;
					}
					res.AddRange(partTw);
				}
				towary = res.ToArray();
				return true;
			}
		}
		#endregion
	}
}

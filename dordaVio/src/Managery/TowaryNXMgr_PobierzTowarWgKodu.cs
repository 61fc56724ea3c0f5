/*
 * Looks up one assortment item by barcode in the ERP SQL database and turns the matching row into
 * an ITowarERP with a unit-of-measure conversion factor. Both methods run the same query and the
 * same post-processing. The second adds only a filter that drops items in the recycle bin. Each
 * reports success through its bool result and fills both out parameters on every path: either the
 * item with an empty error, or null with an error message that starts with PobierzTowar and the
 * code.
 */
using dordaVio.Encje;
using tordeTo.Encje;
using tordeTo.Managery;
using adWspolne;
using System;
using System.Data;
using NexoSfera;
using System.Data.SqlClient;

namespace dordaVio.Managery
{
	public partial class TowaryNXMgr : MgrBazowy<TowarNX, ITowarERP>, ITowaryMgr, IMgr<ITowarERP>, IMgr
	{
        /// <summary>
        /// Succeeds only when the query returns exactly one row. Items in the recycle bin are
        /// included, and their IsInRecycleBin flag comes back as tw_Zablokowany.
        /// </summary>
        public bool PobierzTowarWgKodu(out ITowarERP towar, out string err, string kodKreskowy)
        {
            try
            {
                // The code can match in two ways. kk holds the barcode attached to the item's base
                // unit as its primary code, while the KKK subquery holds any barcode of any unit
                // belonging to the item, so a secondary barcode still finds the item. Minimum and
                // optimum stock come only from the StanWMagazynieZakresy row with Magazyn_Id
                // 100000; without such a row those columns are null. @kod is passed as a
                // SqlParameter rather than built into the text.
                using (DataTable dt = base.BazaSQL.Zapytanie(@"
                   SELECT
	                    aso.Id as tw_Id,
	                    aso.Symbol as tw_Symbol,
	                    aso.Nazwa as tw_Nazwa,
	                    aso.Opis as tw_Opis,
	                    gas.Id as tw_IdGrupa,
	                    aso.Rodzaj_Id as tw_Rodzaj,
	                    jm.Symbol as tw_JednMiary,
	                    dadp.Podmiot_Id as tw_IdPodstDostawca,
	                    swmz.StanMinimalny as tw_StanMin,
	                    kk.Kod as tw_PodstKodKresk,
	                    jma.Masa as tw_Masa,
	                    jma.Objetosc as tw_Objetosc,
	                    jma.RozmiarWysokosc as tw_Wysokosc,
	                    jma.RozmiarSzerokosc as tw_Szerokosc,
	                    jma.RozmiarDlugosc AS tw_Glebokosc,
	                    aso.Uwagi as tw_Uwagi,
	                    aso.IsInRecycleBin AS tw_Zablokowany,
	                    pola.PoleWlasne1 AS tw_Pole1,
                        pola.PoleWlasne2 AS tw_Pole2,
                        pola.PoleWlasne3 AS tw_Pole3,
                        pola.PoleWlasne4 AS tw_Pole4,
                        pola.PoleWlasne5 AS tw_Pole5,
                        pola.PoleWlasne6 AS tw_Pole6,
                        pola.PoleWlasne7 AS tw_Pole7,
                        pola.PoleWlasne8 AS tw_Pole8,
	                    aso.StawkaVatSprzedaz_Id as tw_GUIDVatSp,
	                    aso.StawkaVatKupno_Id as tw_GIUDVatZak,
	                    aso.PKWiU as tw_PKWiU,
	                    '' AS tw_SWW,
	                    dadp.Symbol as tw_DostSymbol,
	                    dadp.SredniCzasDostawy as tw_CzasDostawy,
	                    '' as tw_UrzNazwa,
	                    kpm.KodPLU as tw_PLU,
	                    swmz.StanOptymalny as tw_StanMaks
	                    --aso.PelnaCharakterystyka as tw_Charakter
	                    --,KODY.Kody
                    FROM ModelDanychContainer.Asortymenty aso 
                    LEFT JOIN ModelDanychContainer.GrupyAsortymentu gas ON aso.Grupa_Id = gas.Id 
                    LEFT JOIN ModelDanychContainer.DaneAsortymentuDlaPodmiotow dadp ON aso.Id = dadp.AsortymentDlaKtoregoDostawcaPodstawowy_Id
                    LEFT JOIN ModelDanychContainer.StanWMagazynieZakresy swmz ON aso.Id = swmz.Asortyment_Id AND swmz.Magazyn_Id = 100000
                    LEFT JOIN ModelDanychContainer.JednostkiMiarAsortymentow jma ON jma.AsortymentPodstawowej_Id = aso.Id
                    LEFT JOIN ModelDanychContainer.JednostkiMiar jm ON jma.JednostkaMiary_Id = jm.Id
                    LEFT JOIN ModelDanychContainer.KodyKreskowe kk ON jma.Id = kk.JednostkaMiaryAsortymentuZKodemPodstawowym_Id
                    LEFT JOIN ModelDanychContainer.KodyPLUMap kpm ON jma.Id = kpm.JednostkaMiaryAsortymentu_Id
                    LEFT JOIN ModelDanychContainer.Asortymenty_PolaWlasneAsortyment pola ON pola.Id = aso.Id
					LEFT JOIN 
					(
						SELECT 
							kk.Id AS kk_Id
							,kk.Kod AS kk_Kod
							,jma.Asortyment_Id AS kk_IdTowar
						FROM [ModelDanychContainer].[KodyKreskowe] kk
						LEFT OUTER JOIN ModelDanychContainer.JednostkiMiarAsortymentow jma ON jma.Id = kk.JednostkaMiaryAsortymentu_Id
						--WHERE jma.AsortymentPodstawowej_Id IS NULL AND jma.Asortyment_Id = @id
                    ) KKK ON KKK.kk_IdTowar = aso.Id AND KKK.kk_Kod = @kod
                    --LEFT OUTER JOIN (SELECT JednostkaMiaryAsortymentu_Id, STRING_AGG(ISNULL(Kod, ''), ';') AS Kody FROM ModelDanychContainer.KodyKreskowe GROUP BY JednostkaMiaryAsortymentu_Id) KODY ON KODY.JednostkaMiaryAsortymentu_Id = jma.Id
                    WHERE kk.Kod = @kod OR KKK.kk_Kod = @kod", new SqlParameter[] { new SqlParameter("@kod", kodKreskowy) }, 10))
                {
                    // A null table is reported separately from a wrong row count, so err tells the
                    // two cases apart.
                    if (dt != null)
                    {
                        // Zero rows means no item has the code. More than one row can appear when
                        // the same code belongs to two items, or when the joins multiply for one
                        // item, for example when the code is on two of its units. Either way the
                        // lookup fails rather than picking a row.
                        if (dt.Rows.Count == 1)
                        {
                            towar = TowarNX.EncjaZRow(dt.Rows[0], this.BazaERP);
                            // Starts from 1, so any unit not listed below means no conversion.
                            towar.PrzelicznikJm = 1;
                            // Only this check trims and ignores case, so " Tys. Szt. " gives 1000.
                            // If Jm is null, Trim throws and the catch block returns false with
                            // the exception message.
                            if (towar.Jm.Trim().ToLower() == "tys. szt.")
                                towar.PrzelicznikJm = 1000;
                            // The k-codes are compared exactly, in these two spellings only: K100
                            // gives 100, but "K100 " or "K 100" keeps 1. No two checks match the
                            // same string, so their order does not matter.
                            if (towar.Jm == "k1000")
                                towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "K1000")
                                towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k100")
                                towar.PrzelicznikJm = 100;
                            if (towar.Jm == "K100")
                                towar.PrzelicznikJm = 100;
                            if (towar.Jm == "k10")
                                towar.PrzelicznikJm = 10;
                            if (towar.Jm == "K10")
                                towar.PrzelicznikJm = 10;
                            // A converted unit is expressed in pieces: for K100 the result is
                            // PrzelicznikJm 100 with JmPrzelicznika "szt.". When the factor stays
                            // 1, JmPrzelicznika keeps whatever EncjaZRow set.
                            if (towar.PrzelicznikJm != 1)
                                towar.JmPrzelicznika = "szt.";

                            // On success err is an empty string, not null.
                            err = "";
                            return true;
                        }
                        else
                        {
                            // towar is null on every failure path, so callers never receive a
                            // partly built item.
                            err = "PobierzTowar(" + kodKreskowy.NaString() + "): dt.Rows.Count != 1";
                            towar = null;
                            return false;
                        }
                    }
                    else
                    {
                        err = "PobierzTowar(" + kodKreskowy.NaString() + "): dt == null";
                        towar = null;
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures from the query, from EncjaZRow or from the unit checks all end here.
                // The using block still disposes the DataTable.
                err = "PobierzTowar(" + kodKreskowy.NaString() + "): " + ex.Message;
                towar = null;
                return false;
            }
        }

        /// <summary>
        /// Same lookup as PobierzTowarWgKodu, restricted to items not in the recycle bin. The
        /// conversion steps below repeat that method's, so a change to one has to be made in the
        /// other to keep them consistent.
        /// </summary>
        public bool PobierzTowarWgKoduAktywny(out ITowarERP towar, out string err, string kodKreskowy)
        {
            try
            {
                // The only difference from the query above is the final AND aso.IsInRecycleBin =
                // 0. Because of the parentheses around the OR, it applies to both match paths.
                // Without them, AND would bind only to the KKK branch, and a primary-code match on
                // a deleted item would still be returned.
                using (DataTable dt = base.BazaSQL.Zapytanie(@"
                   SELECT
	                    aso.Id as tw_Id,
	                    aso.Symbol as tw_Symbol,
	                    aso.Nazwa as tw_Nazwa,
	                    aso.Opis as tw_Opis,
	                    gas.Id as tw_IdGrupa,
	                    aso.Rodzaj_Id as tw_Rodzaj,
	                    jm.Symbol as tw_JednMiary,
	                    dadp.Podmiot_Id as tw_IdPodstDostawca,
	                    swmz.StanMinimalny as tw_StanMin,
	                    kk.Kod as tw_PodstKodKresk,
	                    jma.Masa as tw_Masa,
	                    jma.Objetosc as tw_Objetosc,
	                    jma.RozmiarWysokosc as tw_Wysokosc,
	                    jma.RozmiarSzerokosc as tw_Szerokosc,
	                    jma.RozmiarDlugosc AS tw_Glebokosc,
	                    aso.Uwagi as tw_Uwagi,
	                    aso.IsInRecycleBin AS tw_Zablokowany,
	                    pola.PoleWlasne1 AS tw_Pole1,
                        pola.PoleWlasne2 AS tw_Pole2,
                        pola.PoleWlasne3 AS tw_Pole3,
                        pola.PoleWlasne4 AS tw_Pole4,
                        pola.PoleWlasne5 AS tw_Pole5,
                        pola.PoleWlasne6 AS tw_Pole6,
                        pola.PoleWlasne7 AS tw_Pole7,
                        pola.PoleWlasne8 AS tw_Pole8,
	                    aso.StawkaVatSprzedaz_Id as tw_GUIDVatSp,
	                    aso.StawkaVatKupno_Id as tw_GIUDVatZak,
	                    aso.PKWiU as tw_PKWiU,
	                    '' AS tw_SWW,
	                    dadp.Symbol as tw_DostSymbol,
	                    dadp.SredniCzasDostawy as tw_CzasDostawy,
	                    '' as tw_UrzNazwa,
	                    kpm.KodPLU as tw_PLU,
	                    swmz.StanOptymalny as tw_StanMaks
	                    --aso.PelnaCharakterystyka as tw_Charakter
	                    --,KODY.Kody
                    FROM ModelDanychContainer.Asortymenty aso 
                    LEFT JOIN ModelDanychContainer.GrupyAsortymentu gas ON aso.Grupa_Id = gas.Id 
                    LEFT JOIN ModelDanychContainer.DaneAsortymentuDlaPodmiotow dadp ON aso.Id = dadp.AsortymentDlaKtoregoDostawcaPodstawowy_Id
                    LEFT JOIN ModelDanychContainer.StanWMagazynieZakresy swmz ON aso.Id = swmz.Asortyment_Id AND swmz.Magazyn_Id = 100000
                    LEFT JOIN ModelDanychContainer.JednostkiMiarAsortymentow jma ON jma.AsortymentPodstawowej_Id = aso.Id
                    LEFT JOIN ModelDanychContainer.JednostkiMiar jm ON jma.JednostkaMiary_Id = jm.Id
                    LEFT JOIN ModelDanychContainer.KodyKreskowe kk ON jma.Id = kk.JednostkaMiaryAsortymentuZKodemPodstawowym_Id
                    LEFT JOIN ModelDanychContainer.KodyPLUMap kpm ON jma.Id = kpm.JednostkaMiaryAsortymentu_Id
                    LEFT JOIN ModelDanychContainer.Asortymenty_PolaWlasneAsortyment pola ON pola.Id = aso.Id
					LEFT JOIN 
					(
						SELECT 
							kk.Id AS kk_Id
							,kk.Kod AS kk_Kod
							,jma.Asortyment_Id AS kk_IdTowar
						FROM [ModelDanychContainer].[KodyKreskowe] kk
						LEFT OUTER JOIN ModelDanychContainer.JednostkiMiarAsortymentow jma ON jma.Id = kk.JednostkaMiaryAsortymentu_Id
						--WHERE jma.AsortymentPodstawowej_Id IS NULL AND jma.Asortyment_Id = @id
                    ) KKK ON KKK.kk_IdTowar = aso.Id AND KKK.kk_Kod = @kod
                    --LEFT OUTER JOIN (SELECT JednostkaMiaryAsortymentu_Id, STRING_AGG(ISNULL(Kod, ''), ';') AS Kody FROM ModelDanychContainer.KodyKreskowe GROUP BY JednostkaMiaryAsortymentu_Id) KODY ON KODY.JednostkaMiaryAsortymentu_Id = jma.Id
                    WHERE (kk.Kod = @kod OR KKK.kk_Kod = @kod) AND aso.IsInRecycleBin = 0", new SqlParameter[] { new SqlParameter("@kod", kodKreskowy) }, 10))
                {
                    if (dt != null)
                    {
                        // A code shared by an active item and a deleted one yields one row here
                        // but two in PobierzTowarWgKodu. So this method can succeed where the
                        // other fails.
                        if (dt.Rows.Count == 1)
                        {
                            towar = TowarNX.EncjaZRow(dt.Rows[0], this.BazaERP);
                            towar.PrzelicznikJm = 1;
                            // Same unit table as in PobierzTowarWgKodu. "tys. szt." (trimmed,
                            // case-insensitive) gives 1000, k1000/K1000 give 1000, k100/K100 give
                            // 100 and k10/K10 give 10. Any factor other than 1 sets JmPrzelicznika
                            // to szt.
                            if (towar.Jm.Trim().ToLower() == "tys. szt.")
                                towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k1000")
                                towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "K1000")
                                towar.PrzelicznikJm = 1000;
                            if (towar.Jm == "k100")
                                towar.PrzelicznikJm = 100;
                            if (towar.Jm == "K100")
                                towar.PrzelicznikJm = 100;
                            if (towar.Jm == "k10")
                                towar.PrzelicznikJm = 10;
                            if (towar.Jm == "K10")
                                towar.PrzelicznikJm = 10;
                            if (towar.PrzelicznikJm != 1)
                                towar.JmPrzelicznika = "szt.";

                            err = "";
                            return true;
                        }
                        else
                        {
                            err = "PobierzTowar(" + kodKreskowy.NaString() + "): dt.Rows.Count != 1";
                            towar = null;
                            return false;
                        }
                    }
                    else
                    {
                        err = "PobierzTowar(" + kodKreskowy.NaString() + "): dt == null";
                        towar = null;
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                // Error texts use the same PobierzTowar prefix as the other method, so err alone
                // does not show which of the two failed.
                err = "PobierzTowar(" + kodKreskowy.NaString() + "): " + ex.Message;
                towar = null;
                return false;
            }
        }

    }
}

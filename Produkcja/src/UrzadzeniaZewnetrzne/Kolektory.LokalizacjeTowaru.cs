/*
 * Finds the storage locations that hold a given product, limited either to an optional hall or to
 * one warehouse. Both methods load the product first. If it has the bulk feature set in the supply
 * settings, locations come from bulk-type location elements, with no quantity. Otherwise active
 * WMS records are grouped by location and their remaining quantities are summed. Results are
 * sorted by location priority, highest first, then by symbol. On success each method returns true
 * and sets err to an empty string; on failure it returns false, sets err and sets lokalizacje to
 * null.
 */
using tordeTo.Encje;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using DevExpress.XtraLayout.Utils;
using System;
using System.Linq;

namespace Produkcja.UrzadzeniaZewnetrzne
{
    public static partial class Kolektory
    {
        /// <summary>
        /// Returns locations in the given hall, or in every hall when halaId is null.
        /// </summary>
        public static Boolean Kolektory_LokalizacjeTowaruNaHali(BazaProdukcji bazaPGT, out String err, out Tuple<LokalizacjaWMS, Decimal?>[] lokalizacje,
          Int32 towarId, Int32? halaId)
        {

            LokalizacjaWMSElement[] lokalizacjeElem = null;
            ITowarERP towar;
            try
            {
                // A true result with a null product counts as a product load failure, so err is
                // replaced with the product error message.
                if (bazaPGT.BazaMagazyn.Towary.PobierzTowar(out towar, out err, towarId) && towar != null)
                {

                    // The bulk branch is chosen when any of the product's features equals the
                    // configured bulk feature id. Bulk elements carry no stock amount, so each
                    // tuple's quantity is null.
                    if (towar.Cechy.Any(x => x.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId))
                    {
                        if (LokalizacjaWMSElement.Wczytaj_WgTwRodzaj(out lokalizacjeElem, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, towarId, RodzajElementuLokalizacjiWMS.Masowy))
                        {

                            // Without a hall id every bulk element is kept; otherwise only those
                            // whose location has the matching Hala_Id are kept.
                            if (!halaId.HasValue)
                                lokalizacje = lokalizacjeElem.Select(x => new Tuple<LokalizacjaWMS, Decimal?>(x.LokalizacjaWMS, null)).OrderByDescending(x => x.Item1.Priorytet).ThenBy(x => x.Item1.Symbol).ToArray();
                            else
                                lokalizacje = lokalizacjeElem.Where(x => x.LokalizacjaWMS.Hala_Id == halaId.Value).Select(x => new Tuple<LokalizacjaWMS, Decimal?>(x.LokalizacjaWMS, null)).OrderByDescending(x => x.Item1.Priorytet).ThenBy(x => x.Item1.Symbol).ToArray();

                            err = "";
                            return true;
                        }
                        else
                        {
                            err = "Błąd wczytywania danych o lokalizacjach";
                            lokalizacje = null;
                            return false;
                        }
                    }
                    else
                    {

                        WMS[] wmss = null;

                        // && binds tighter than ||, so exactly one loader runs: the hall loader
                        // when halaId is set, the all-halls loader when it is not.
                        if (halaId.HasValue && WMS.Wczytaj_WszystkieAktywneTwHala(out wmss, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, towarId, halaId.Value, null) ||
                            !halaId.HasValue && WMS.Wczytaj_WszystkieAktywneTw(out wmss, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, towarId, null))
                        {
                            // Records with a location id of 0 or less are dropped. Each location
                            // appears once, with its LokalizacjaWMS taken from the group's first
                            // record. Example: two records at the same location with 3 and 4
                            // remaining give one tuple with 7.
                            lokalizacje = wmss.Where(x => x.WMS_LokalizacjaWMS_Id > 0).GroupBy(x => x.WMS_LokalizacjaWMS_Id).
                            Select(x => new Tuple<LokalizacjaWMS, Decimal?>(x.First().WMS_LokalizacjaWMS, x.Sum(q => q.WMS_IloscPozostala))).OrderByDescending(x => x.Item1.Priorytet).ThenBy(x => x.Item1.Symbol).ToArray();

                            err = "";
                            return true;
                        }
                        else
                        {
                            err = "Błąd wczytywania danych o lokalizacjach";
                            lokalizacje = null;
                            return false;
                        }
                    }

                }
                else
                {
                    err = "Błąd wczytywania danych o towarze";
                    lokalizacje = null;
                    return false;
                }
            }
            catch (Exception e)
            {
                err = "Nieokreślony błąd";
                // Any exception is saved as a general-error service log entry with status
                // DoWyslania. The entry holds the method name, the product id and the exception
                // message, while the caller only receives a generic message.
                new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_LokalizacjeTowaruNaHali", Opis = "error 000 " + towarId + " " + e.Message, Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);

                lokalizacje = null;
                return false;
            }
        }

        /// <summary>
        /// Same flow as the hall variant, but the warehouse id is required and is applied in both
        /// branches.
        /// </summary>
        public static Boolean Kolektory_LokalizacjeTowaruNaMagazynie(BazaProdukcji bazaPGT, out String err, out Tuple<LokalizacjaWMS, Decimal?>[] lokalizacje,
                  Int32 towarId, Int32 magazynId)
        {

            LokalizacjaWMSElement[] lokalizacjeElem = null;
            ITowarERP towar;
            try
            {
                if (bazaPGT.BazaMagazyn.Towary.PobierzTowar(out towar, out err, towarId) && towar != null)
                {

                    if (towar.Cechy.Any(x => x.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId))
                    {
                        if (LokalizacjaWMSElement.Wczytaj_WgTwRodzaj(out lokalizacjeElem, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, towarId, RodzajElementuLokalizacjiWMS.Masowy))
                        {

                            // A bulk location matches if any of its three warehouse ids equals
                            // magazynId.
                            lokalizacje = lokalizacjeElem.Where(x => x.LokalizacjaWMS.Magazyn1_Id == magazynId || x.LokalizacjaWMS.Magazyn2_Id == magazynId || x.LokalizacjaWMS.Magazyn3_Id == magazynId).Select(x => new Tuple<LokalizacjaWMS, Decimal?>(x.LokalizacjaWMS, null)).OrderByDescending(x => x.Item1.Priorytet).ThenBy(x => x.Item1.Symbol).ToArray();

                            err = "";
                            return true;
                        }
                        else
                        {
                            err = "Błąd wczytywania danych o lokalizacjach";
                            lokalizacje = null;
                            return false;
                        }
                    }
                    else
                    {

                        WMS[] wmss = null;

                        // Here the warehouse filter is applied by the loader itself, not
                        // afterwards in memory.
                        if (WMS.Wczytaj_WszystkieAktywneTwMag(out wmss, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, towarId, magazynId))
                        {
                            // Grouping and summing work the same as in the hall variant: one tuple
                            // per location with a positive id, holding the total remaining
                            // quantity.
                            lokalizacje = wmss.Where(x => x.WMS_LokalizacjaWMS_Id > 0).GroupBy(x => x.WMS_LokalizacjaWMS_Id).
                            Select(x => new Tuple<LokalizacjaWMS, Decimal?>(x.First().WMS_LokalizacjaWMS, x.Sum(q => q.WMS_IloscPozostala))).OrderByDescending(x => x.Item1.Priorytet).ThenBy(x => x.Item1.Symbol).ToArray();

                            err = "";
                            return true;
                        }
                        else
                        {
                            err = "Błąd wczytywania danych o lokalizacjach";
                            lokalizacje = null;
                            return false;
                        }
                    }

                }
                else
                {
                    err = "Błąd wczytywania danych o towarze";
                    lokalizacje = null;
                    return false;
                }
            }
            catch (Exception e)
            {
                err = "Nieokreślony błąd";
                // Logs the failure the same way as the hall variant, under this method's name.
                new adBazaProdukcja.Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry) { Id = 0, Data = bazaPGT.CzasSerwera(), Nazwa = "Kolektory_LokalizacjeTowaruNaMagazynie", Opis = "error 000 " + towarId + " " + e.Message, Rodzaj = RodzajLoguSerwisowego.BladOgolny, Serwisant = null, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz(bazaPGT);

                lokalizacje = null;
                return false;
            }
        }
    }
}

/*
 * Handles two operations on a warehouse stock count: removing an earlier scanned item, and the
 * closing check that compares all scanned items with the system's records. Both load the count
 * with Inwentaryzacja.Wczytaj and branch on its Rodzaj. Masowa counts work with WMS location
 * labels, while Lokalizacji, Zaginione and Produktu counts work with goods labels, and the last
 * two also take a second location label. Messages starting with "Błąd" mark failures and make the
 * result false, while "Uwaga" messages from the closing check are warnings that leave it true.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adWspolne;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace adBazaProdukcja
{
    public partial class BazaProdukcji
    {

        /// <summary>
        /// Deletes the stored item of count inwenturaId that matches the scanned pozycja, removing
        /// only the first match found in inw.Pozycje. Within a branch every failed label check adds
        /// its message instead of stopping, so one scan can report several errors.
        /// </summary>
        public bool WMSInwentaryzajca_UsunPozycje(out string[] err, int inwenturaId, PozycjaInwentaryzacji pozycja)
        {
            bool ret = true;
            List<string> errLst = new List<string>();
            Inwentaryzacja inw;
            // Only one of the Rodzaj branches below can run, because each tests the same loaded
            // value. Each branch returns as soon as it deletes a match.
            if (Inwentaryzacja.Wczytaj(out inw, this, BazaMagazyn, BazaKadry, inwenturaId, false))
            {
                // An inactive count is recorded as an error and returns at once, so no item is
                // deleted.
                if (inw.Status != StatusInwtaryzacji.Aktywna)
                {
                    errLst.Add("Błąd: Inwentaryzacja nie jest aktywna");
                    ret = false;
                    err = errLst.ToArray();
                    return ret;
                }
                // A missing label also returns at once, because every branch below reads its
                // fields.
                if(pozycja.Ean13 == null)
                {
                    errLst.Add("Błąd: Błąd odczytu danych z etykiety");
                    err = errLst.ToArray();
                    return false;
                }
                // For a mass count the scanned label must be a WMS location, and a stored item
                // matches when its own location label has the same location Id.
                if (inw.Rodzaj == RodzajInwentaryzacji.Masowa)
                {
                    if (pozycja.Ean13.Rodzaj != RodzajEtykiety.LokalizacjaWMS)
                    {
                        errLst.Add("Błąd: Zeskanowana etykieta powinna być Lokalizacją");
                        ret = false;
                    }
                    if (pozycja.Ean13.LokalizacjaWMS == null)
                    {
                        errLst.Add("Błąd: Błąd wczytywania danych o zeskanowanej lokalizacji");
                        ret = false;
                    }
                    if(inw.Pozycje != null && pozycja.Ean13.LokalizacjaWMS != null)
                    {
                        // A null location skips matching; the error was already added above.
                        PozycjaInwentaryzacji zPozycja = inw.Pozycje.FirstOrDefault(x => x.Ean13 != null && x.Ean13.Rodzaj == RodzajEtykiety.LokalizacjaWMS && x.Ean13.LokalizacjaWMS != null && x.Ean13.LokalizacjaWMS.Id == pozycja.Ean13.LokalizacjaWMS.Id);
                        if(zPozycja != null)
                        {
                            // Usun is given the Id of the stored item found in inw.Pozycje, not
                            // any value taken from pozycja.
                            PozycjaInwentaryzacji.Usun(this, zPozycja.Id);

                            // A successful deletion returns an empty err, which drops any
                            // label-kind message already collected in this branch.
                            err = new string[] { };
                            return true;
                        }
                    }
                }
                // Location counts accept only NaklejkaProsta, NaklejkaWP, Paleta or Zawieszka
                // labels. A stored item matches when its label is one of those kinds with the same
                // Towar Id and the same Kod, so two labels of the same goods with different codes
                // stay separate.
                if (inw.Rodzaj == RodzajInwentaryzacji.Lokalizacji)
                {
                    if (pozycja.Ean13.Rodzaj != RodzajEtykiety.NaklejkaProsta && pozycja.Ean13.Rodzaj != RodzajEtykiety.NaklejkaWP && pozycja.Ean13.Rodzaj != RodzajEtykiety.Paleta && pozycja.Ean13.Rodzaj != RodzajEtykiety.Zawieszka)
                    {
                        errLst.Add("Błąd: Zeskanowana etykieta powinna zawierać asortyment");
                        ret = false;
                    }
                    if (pozycja.Ean13.Towar == null)
                    {
                        errLst.Add("Błąd: Błąd wczytywania danych zeskanowanego asortyment");
                        ret = false;
                    }
                    // Matching still runs when the label-kind check above failed, as long as Towar
                    // was read.
                    if (inw.Pozycje != null && pozycja.Ean13.Towar != null)
                    {
                        PozycjaInwentaryzacji zPozycja = inw.Pozycje.FirstOrDefault(x => x.Ean13 != null && (x.Ean13.Rodzaj == RodzajEtykiety.NaklejkaProsta || x.Ean13.Rodzaj == RodzajEtykiety.NaklejkaWP || x.Ean13.Rodzaj == RodzajEtykiety.Paleta || x.Ean13.Rodzaj == RodzajEtykiety.Zawieszka) && x.Ean13.Towar != null && x.Ean13.Towar.Id == pozycja.Ean13.Towar.Id && x.Ean13.Kod == pozycja.Ean13.Kod);
                        if (zPozycja != null)
                        {
                            PozycjaInwentaryzacji.Usun(this, zPozycja.Id);

                            err = new string[] { };
                            return true;
                        }
                    }
                }
                // Uses the same goods-label rules as a location count, and also requires the
                // second label Ean13_2 to be a WMS location. That second label is only validated,
                // and matching still uses the first label's Towar Id and Kod.
                if (inw.Rodzaj == RodzajInwentaryzacji.Zaginione)
                {
                    if (pozycja.Ean13.Rodzaj != RodzajEtykiety.NaklejkaProsta && pozycja.Ean13.Rodzaj != RodzajEtykiety.NaklejkaWP && pozycja.Ean13.Rodzaj != RodzajEtykiety.Paleta && pozycja.Ean13.Rodzaj != RodzajEtykiety.Zawieszka)
                    {
                        errLst.Add("Błąd: Zeskanowana etykieta powinna zawierać asortyment");
                        ret = false;
                    }
                    if (pozycja.Ean13.Towar == null)
                    {
                        errLst.Add("Błąd: Błąd wczytywania danych zeskanowanego asortyment");
                        ret = false;
                    }
                    if (pozycja.Ean13_2.Rodzaj != RodzajEtykiety.LokalizacjaWMS)
                    {
                        errLst.Add("Błąd: Zeskanowana druga etykieta powinna być Lokalizacją");
                        ret = false;
                    }
                    if (pozycja.Ean13_2.LokalizacjaWMS == null)
                    {
                        errLst.Add("Błąd: Błąd wczytywania danych o zeskanowanej lokalizacji");
                        ret = false;
                    }
                    if (inw.Pozycje != null && pozycja.Ean13.Towar != null)
                    {
                        PozycjaInwentaryzacji zPozycja = inw.Pozycje.FirstOrDefault(x => x.Ean13 != null && (x.Ean13.Rodzaj == RodzajEtykiety.NaklejkaProsta || x.Ean13.Rodzaj == RodzajEtykiety.NaklejkaWP || x.Ean13.Rodzaj == RodzajEtykiety.Paleta || x.Ean13.Rodzaj == RodzajEtykiety.Zawieszka) && x.Ean13.Towar != null && x.Ean13.Towar.Id == pozycja.Ean13.Towar.Id && x.Ean13.Kod == pozycja.Ean13.Kod);
                        if (zPozycja != null)
                        {
                            PozycjaInwentaryzacji.Usun(this, zPozycja.Id);

                            err = new string[] { };
                            return true;
                        }
                    }
                }
                // Handled the same way as Zaginione: goods label first, location label second, and
                // matching on the first label alone.
                if (inw.Rodzaj == RodzajInwentaryzacji.Produktu)
                {
                    if (pozycja.Ean13.Rodzaj != RodzajEtykiety.NaklejkaProsta && pozycja.Ean13.Rodzaj != RodzajEtykiety.NaklejkaWP && pozycja.Ean13.Rodzaj != RodzajEtykiety.Paleta && pozycja.Ean13.Rodzaj != RodzajEtykiety.Zawieszka)
                    {
                        errLst.Add("Błąd: Zeskanowana etykieta powinna zawierać asortyment");
                        ret = false;
                    }
                    if (pozycja.Ean13.Towar == null)
                    {
                        errLst.Add("Błąd: Błąd wczytywania danych zeskanowanego asortyment");
                        ret = false;
                    }
                    if (pozycja.Ean13_2.Rodzaj != RodzajEtykiety.LokalizacjaWMS)
                    {
                        errLst.Add("Błąd: Zeskanowana druga etykieta powinna być Lokalizacją");
                        ret = false;
                    }
                    if (pozycja.Ean13_2.LokalizacjaWMS == null)
                    {
                        errLst.Add("Błąd: Błąd wczytywania danych o zeskanowanej lokalizacji");
                        ret = false;
                    }
                    if (inw.Pozycje != null && pozycja.Ean13.Towar != null)
                    {
                        PozycjaInwentaryzacji zPozycja = inw.Pozycje.FirstOrDefault(x => x.Ean13 != null && (x.Ean13.Rodzaj == RodzajEtykiety.NaklejkaProsta || x.Ean13.Rodzaj == RodzajEtykiety.NaklejkaWP || x.Ean13.Rodzaj == RodzajEtykiety.Paleta || x.Ean13.Rodzaj == RodzajEtykiety.Zawieszka) && x.Ean13.Towar != null && x.Ean13.Towar.Id == pozycja.Ean13.Towar.Id && x.Ean13.Kod == pozycja.Ean13.Kod);
                        if (zPozycja != null)
                        {
                            PozycjaInwentaryzacji.Usun(this, zPozycja.Id);

                            err = new string[] { };
                            return true;
                        }
                    }
                }
            }

            // Reached when no branch deleted anything, so the result reflects only the validation
            // flags. Valid labels with no stored match therefore return true with an empty err.
            err = errLst.ToArray();
            return ret;
        }

        /// <summary>
        /// Runs the closing check of count inwenturaId over the full list of scanned pozycje. It
        /// returns warnings that describe how the scans differ from the system's quantities and
        /// locations.
        /// </summary>
        public bool WMSInwentaryzajca_Kontrola(out string[] err, int inwenturaId, PozycjaInwentaryzacji[] pozycje)
        {
            bool ret = true;
            List<string> errLst = new List<string>();
            Encje.Inwentaryzacja inw;
            if (Encje.Inwentaryzacja.Wczytaj(out inw, this, BazaMagazyn, BazaKadry, inwenturaId, false))
            {
                // An inactive count adds an error and sets the result to false, but unlike
                // deletion it does not return, so the checks below still run.
                if (inw.Status != StatusInwtaryzacji.Aktywna)
                {
                    errLst.Add("Błąd: Zakończyć można tylko aktywną inwentaryzację");
                    ret = false;
                }

                // Each item is first passed to WMSInwentaryzajca_Skanuj. The first rejection
                // returns false at once with the err that call produced, so anything collected in
                // errLst so far, including the inactive-count error, is not returned.
                foreach (PozycjaInwentaryzacji p in pozycje)
                {
                    if (!WMSInwentaryzajca_Skanuj(out err, inwenturaId, p))
                    {
                        return false;
                    }
                }

                // For a mass count, scanned quantities are summed per warehouse (the Magazyn1_Id
                // of each scanned location) and compared with the summed Stan of inw.TowarGT's
                // stock records for that warehouse. For example, items of 4 and 6 in one warehouse
                // against a stock of 12 give 10 < 12, so a "mniejsza" warning is added, while
                // equal sums add nothing.
                if(inw.Rodzaj == RodzajInwentaryzacji.Masowa)
                {

                    foreach (var item in pozycje.GroupBy(x => x.Ean13.LokalizacjaWMS.Magazyn1_Id))
                    {
                        decimal sumPozycje = item.Sum(x => x.Ilosc);

                        decimal sumaStan = inw.TowarGT.StanyMagazynowe.Where(x => x.Magazyn_Id == item.Key).Sum(x => x.Stan);
                        // Both amounts are printed with three decimal places, each followed by the
                        // product's Jm.
                        if(sumPozycje > sumaStan)
                        {
                            errLst.Add("Uwaga: Ilość zeskanowana: " + String.Format("{0:# ##0.000}", sumPozycje) + " " + inw.TowarGT.Jm + " jest większa od obecnej ilości w systemie: " + String.Format("{0:# ##0.000}", sumaStan) + " " + inw.TowarGT.Jm);
                        }
                        if (sumPozycje < sumaStan)
                        {
                            errLst.Add("Uwaga: Ilość zeskanowana: " + String.Format("{0:# ##0.000}", sumPozycje) + " " + inw.TowarGT.Jm + " jest mniejsza od obecnej ilości w systemie: " + String.Format("{0:# ##0.000}", sumaStan) + " " + inw.TowarGT.Jm);
                        }
                    }

                    // An empty scan list skips the search for locations that were left out.
                    if(pozycje.Any())
                    {
                        // Collects the Hala_Id of every scanned location. Duplicates do no harm
                        // because the array is only used with Contains.
                        int[] lokalizacjeId = pozycje.Select(x => x.Ean13.LokalizacjaWMS.Hala_Id).ToArray();

                        LokalizacjaWMS[] lokalizacjeWMS;
                        // Loads all WMS locations of kind Masowa, then keeps those whose
                        // ElementyMasowe include the counted Towar_Id and whose Hala_Id is among
                        // the scanned ones, so halls that were not visited at all are not
                        // reported.
                        if (LokalizacjaWMS.Wczytaj_WgRodzaj(out lokalizacjeWMS, this, BazaMagazyn, BazaKadry, RodzajLokalizacjiWMS.Masowa, null))
                        {
                            lokalizacjeWMS = lokalizacjeWMS.Where(x => x.ElementyMasowe.Any(y => y.Towar_Id == inw.Towar_Id)).ToArray();
                            lokalizacjeWMS = lokalizacjeWMS.Where(x => lokalizacjeId.Contains(x.Hala_Id)).ToArray();

                            foreach (LokalizacjaWMS it in lokalizacjeWMS)
                            {
                                // A kept location that no scanned item points to by Id is reported
                                // as still holding the product.
                                if (!pozycje.Any(x => x.Ean13.LokalizacjaWMS.Id == it.Id))
                                    errLst.Add("Uwaga: Według systemu element ten był jeszcze na lokalizacji: " + it.Symbol);
                            }
                        }
                    }
                }

                // For location and Zaginione counts, every element at the count's location whose
                // label Kod, built by EAN13EtykietyWMS, matches no scanned item's first-label Kod
                // is reported by its goods Symbol. Elements without goods are skipped.
                if (inw.Rodzaj == RodzajInwentaryzacji.Lokalizacji || inw.Rodzaj == RodzajInwentaryzacji.Zaginione)
                {
                    foreach (WMS wMS in inw.LokalizacjaWMS.Elementy.Where(x => !pozycje.Any(q => q.Ean13.Kod == EAN13Etykiety.EAN13EtykietyWMS(x).Kod)))
                    {
                        ITowarERP towarERP = wMS.WMS_Towar;
                        if (towarERP != null)
                            errLst.Add("Uwaga: Według systemu na lokalizacji znajduje się jeszcze element: " + towarERP.Symbol);
                    }
                }

                // For a product count, all active WMS records of inw.Towar_Id are loaded, and
                // those whose label Kod matches a scanned goods label are removed. The rest are
                // grouped by location so each location is reported once, so three unscanned
                // records on one location give one warning.
                if (inw.Rodzaj == RodzajInwentaryzacji.Produktu)
                {
                    WMS[] wMS;
                    WMS.Wczytaj_WszystkieAktywneTw(out wMS, this, BazaMagazyn, BazaKadry, inw.Towar_Id, null);
                    wMS = wMS.Where(x => !pozycje.Any(q => q.Ean13 != null && (q.Ean13.Rodzaj == RodzajEtykiety.NaklejkaProsta || q.Ean13.Rodzaj == RodzajEtykiety.NaklejkaWP || q.Ean13.Rodzaj == RodzajEtykiety.Paleta || q.Ean13.Rodzaj == RodzajEtykiety.Zawieszka) && q.Ean13.Kod == EAN13Etykiety.EAN13EtykietyWMS(x).Kod)).ToArray();
                    foreach (var item in wMS.GroupBy(x => x.WMS_LokalizacjaWMS_Id))
                    {
                        // All records in a group share the location id, so the first one supplies
                        // the location. A group whose location did not load produces no warning.
                        LokalizacjaWMS lok = item.First().WMS_LokalizacjaWMS;
                        if (lok != null)
                        {
                            errLst.Add("Uwaga: Według systemu inwentaryzowany element znajduje się jeszcze na: " + lok.Symbol);
                        }
                    }
                }
            }

            // Warnings never change ret, so the result is false only for an inactive count or a
            // rejected scan.
            err = errLst.ToArray();
            return ret;

        }
    }

}

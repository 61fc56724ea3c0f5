/*
 * Serves handheld-terminal requests against WMS locations and labels. Three queries return
 * locations of a product, suspicious locations and locations of a given kind, optionally narrowed
 * to one hall. A fourth operation turns a scanned one-off flat-product label into a stored sticker
 * in an active InOut location and may route it to a workstation for printing. Every method reports
 * success as a bool with a message in err. Any exception is caught, err gets a generic text, and a
 * WMS service log entry with status DoWyslania is saved.
 */
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adWspolne;
using Produkcja.IndywidualneRozwiazania;
using Produkcja.IndywidualneRozwiazania.Cyvavo;

using System.Linq;
using System;
using System.Web;
using tordeTo.Encje;

namespace Produkcja.UrzadzeniaZewnetrzne
{
    public static partial class Kolektory
    {

       
        /// <summary>
        /// Usprawnienia WMS. Lokalizacje dla podanego towaru na danej hali pod odprawę
        /// </summary>
        public static bool Kolektory_LokalizacjeTowaruNaHaliPodOdprawe(BazaProdukcji bazaPGT, out string err, out Tuple<LokalizacjaWMS, decimal?>[] lokalizacje, int towarId, int? halaId, decimal ilosc, string[] eanyZeskanowane)
        {
            // Returns true with candidate locations ordered for picking the requested quantity, or
            // false with a reason in err.
            try
            {
                if (bazaPGT.BazaMagazyn.Towary.PobierzTowar(out ITowarERP towarERP, out err, towarId) && towarERP != null)
                {
                    // Bulk products are rejected before any WMS data is loaded.
                    if (towarERP.Cechy.Any(x => x.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId)) { err = "Funkcja nie dotyczy elementów masowych"; lokalizacje = null; return false; }
                    
                    // The buffer is built from the Program-wide databases, not from bazaPGT, and
                    // is passed to whichever WMS loader runs below.
                    _Buffor buff = new _Buffor(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry);
                    
                    WMS[] wms = null;
                    // The hall argument picks the loader: with a hall only that hall's entries are
                    // read, without one all of them are. A false result from either loader goes to
                    // the error branch.
                    if ((halaId.HasValue && WMS.Wczytaj_WszystkieAktywneTwHalaJockerPodElementy(out wms, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, towarId, halaId.Value, buff))
                        || (!halaId.HasValue && WMS.Wczytaj_WszystkieAktywneTwJockerPodElementy(out wms, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, towarId, buff))) 
                    {
                        // Entries without an assigned location (id 0 or less) are dropped. When
                        // scanned EANs are given, entries whose own label code is among them are
                        // dropped too, so labels already handled are not offered again.
                        if (eanyZeskanowane != null)
                            wms = wms.Where(x => x.WMS_LokalizacjaWMS_Id > 0 && !eanyZeskanowane.Contains(EAN13Etykiety.EAN13EtykietyWMS(x).Kod)).ToArray();
                        else
                            wms = wms.Where(x => x.WMS_LokalizacjaWMS_Id > 0).ToArray();

                        // A positive quantity keeps one tuple per WMS entry, so a location can
                        // appear several times. Zero or a negative quantity groups entries per
                        // location instead.
                        if (ilosc > 0)
                        {
                            // Entries are split by how their remaining amount compares with the
                            // requested one. For a request of 10, remainders 10, 25 and 4 fall
                            // into the equal, larger and smaller groups.
                            WMS[] wmsIdentyczne = wms.Where(x => x.WMS_IloscPozostala == ilosc).ToArray();
                            WMS[] wmsWiecej = wms.Where(x => x.WMS_IloscPozostala > ilosc).ToArray();
                            WMS[] wmsMniej = wms.Where(x => x.WMS_IloscPozostala < ilosc ).ToArray();

                            // Enumerable.Union yields the equal group first, then the larger, then
                            // the smaller, each sorted by descending priority and then symbol. It
                            // also drops tuples equal to ones already yielded. With the example
                            // above the order is 10, 25, 4.
                            lokalizacje =
                                wmsIdentyczne.Select(x => new System.Tuple<LokalizacjaWMS, decimal?>(x.WMS_LokalizacjaWMS, x.WMS_IloscPozostala)).OrderByDescending(x => x.Item1.Priorytet).ThenBy(x => x.Item1.Symbol)
                                .Union(wmsWiecej.Select(x => new System.Tuple<LokalizacjaWMS, decimal?>(x.WMS_LokalizacjaWMS, x.WMS_IloscPozostala)).OrderByDescending(x => x.Item1.Priorytet).ThenBy(x => x.Item1.Symbol)
                                    .Union(wmsMniej.Select(x => new System.Tuple<LokalizacjaWMS, decimal?>(x.WMS_LokalizacjaWMS, x.WMS_IloscPozostala)).OrderByDescending(x => x.Item1.Priorytet).ThenBy(x => x.Item1.Symbol)))
                                .ToArray();
                        }
                        else
                        {
                            // Each location appears once with the sum of its entries' remaining
                            // amounts. Two labels holding 3 and 5 in the same location give one
                            // tuple with 8.
                            lokalizacje =
                                wms.GroupBy(x => x.WMS_LokalizacjaWMS_Id)
                                .Select(x => new System.Tuple<LokalizacjaWMS, decimal?>(x.First().WMS_LokalizacjaWMS, x.Sum(q => q.WMS_IloscPozostala)))
                                .OrderByDescending(x => x.Item1.Priorytet).ThenBy(x => x.Item1.Symbol)
                                .ToArray();
                        }

                        err = "";
                        return true;
                    }
                    else //(towarId, halaId, buff) nie zwróciło wms i lokalizacji
                    {
                        // Reached when the selected loader returns false. Its out array is not
                        // returned to the caller.
                        err = "Błąd wczytywania danych o lokalizacjach";
                        lokalizacje = null;
                        return false;
                    }
                }
                else { err = "Błąd wczytywania danych o towarze"; lokalizacje = null; return false; }
            }
            catch (Exception e)
            {
                // The product id is written into the log description so the failing request can be
                // traced.
                err = "Nieokreślony błąd";
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                {
                    Id = 0,
                    Data = bazaPGT.CzasSerwera(false),
                    Nazwa = nameof(Kolektory_LokalizacjeTowaruNaHaliPodOdprawe),
                    Opis = "error 000 " + towarId + " " + e.Message,
                    Rodzaj = RodzajLoguSerwisowego.WMS,
                    Serwisant = null,
                    Status = StatusLoguSerwisowego.DoWyslania
                 }.Zapisz(bazaPGT, false);

                // Out parameters must be assigned before returning, so the result is cleared here
                // as well.
                lokalizacje = null; return false;
            }

        }


      
        /// <summary>
        /// Wszystkie lokalizacje dla fabryki, które są podejrzane
        /// </summary>
        public static bool Kolektory_ListaPodejrzanychLokalizacji(BazaProdukcji bazaPGT, out string err, out LokalizacjaWMS[] lokalizacje, int? halaId)
        {
            // Returns locations marked as suspicious that are of kind PodElementy or InOut.
            try
            {
                // All suspicious locations are loaded regardless of hall. Narrowing by hall
                // happens in memory afterwards.
                if (LokalizacjaWMS.Wczytaj_WgStatusEx(out lokalizacje, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, StatusExLokalizacjiWMS.Podejrzana, null))
                {
                    if (halaId != null)
                        lokalizacje = lokalizacje.Where(x=>x.Hala_Id == halaId.Value).ToArray();
                    // The kind filter runs whether or not a hall was given.
                    lokalizacje = lokalizacje.Where(x => x.Rodzaj == RodzajLokalizacjiWMS.PodElementy || x.Rodzaj == RodzajLokalizacjiWMS.InOut).ToArray();
                    err = "";
                    return true;
                }
                else { err = "Błąd wczytywania danych o lokalizacjach"; lokalizacje = null; return false; }
            }
            catch (Exception e)
            {
                err = "Nieokreślony błąd";
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                {
                    Id = 0,
                    Data = bazaPGT.CzasSerwera(false),
                    Nazwa = nameof(Kolektory_ListaPodejrzanychLokalizacji),
                    Opis = "error 000 " + " " + e.Message,
                    Rodzaj = RodzajLoguSerwisowego.WMS,
                    Serwisant = null,
                    Status = StatusLoguSerwisowego.DoWyslania
                }.Zapisz(bazaPGT, false);

                lokalizacje = null; return false;
            }
        }


        /// <summary>
        /// Returns all locations of the given kind, either within one hall or across all halls.
        /// </summary>
        public static bool Kolektory_ListaLokalizacjiRodzaju(BazaProdukcji bazaPGT, out string err, out LokalizacjaWMS[] lokalizacje, int? halaId, RodzajLokalizacjiWMS rodzaj)
        {
            try
            {
                // This assignment is needed for the compiler. After the combined || condition
                // succeeds, flow analysis cannot prove which loader's out argument ran, so the
                // variable must already be definitely assigned.
                lokalizacje = null;
                if ((!halaId.HasValue && LokalizacjaWMS.Wczytaj_WgRodzaj(out lokalizacje, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, rodzaj, null))
                     || (halaId.HasValue && LokalizacjaWMS.Wczytaj_WgHalaRodzaj(out lokalizacje, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, halaId.Value, rodzaj, null)))
                {
                    err = "";
                    return true;
                }
                else { err = "Błąd wczytywania danych o lokalizacjach"; lokalizacje = null; return false; }
            }
            catch (Exception e)
            {
                err = "Nieokreślony błąd";
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                {
                    Id = 0,
                    Data = bazaPGT.CzasSerwera(false),
                    Nazwa = nameof(Kolektory_ListaLokalizacjiRodzaju),
                    Opis = "error 000 " + " " + e.Message,
                    Rodzaj = RodzajLoguSerwisowego.WMS,
                    Serwisant = null,
                    Status = StatusLoguSerwisowego.DoWyslania
                }.Zapisz(bazaPGT, false);

                lokalizacje = null; return false;
            }
        }


        /// <summary>
        /// Converts a scanned flat-product label into a new sticker and returns false with a reason
        /// when any check fails.
        /// </summary>
        public static bool Kolektory_ZamienEtykietePlaskaNaNaklejke(BazaProdukcji bazaPGT, out string err, string kodKreskowy, int halaId)
        {
            try
            {
                // The scanned code is parsed into a label. Only the TowarPlaski kind continues;
                // every other kind is refused with the message at the end.
                EAN13Etykiety ean = new EAN13Etykiety(kodKreskowy, bazaPGT);
                if (ean.Rodzaj == RodzajEtykiety.TowarPlaski)
                {
                    // All three loads must succeed. Workstations are loaded for every hall because
                    // the matching one is picked only after the sticker is saved.
                    LokalizacjaWMS[] lokalizacje = null;
                    // For the Cyvavo installation, the hall is chosen by product group (5 for the
                    // baskets group, otherwise 4) and the halaId argument is ignored. For other
                    // installations, the given hall is used.
                    if (bazaPGT.BazaMagazyn.Towary.PobierzTowar(out ITowarERP towarERP, out err, ean.Towar_IdTowaru.NaInt())
                       && towarERP != null
                       && LokalizacjaWMS.Wczytaj_WgHalaRodzaj(out lokalizacje, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, Rozwiazania.OBECNY_NIP == Rozwiazania.NIP_Cyvavo ? (towarERP.GrupaTowaru_Id == IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_GrupaKosze ? 5 : 4) : halaId, RodzajLokalizacjiWMS.InOut, null)
                       && StacjaRobocza.Wczytaj_Wszystkie(out StacjaRobocza[] sr, bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry, null)
                       )
                    {
                        #region weryfikacja towaru
                        // Bulk products are refused here, in line with the location query above.
                        if (!towarERP.Cechy.Any(x => x.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId))
                        {
                            #region weryfikacja dostępności lokalizacji
                            // At least one location on the chosen hall must be active. The first
                            // active one receives the sticker.
                            if (lokalizacje.Any(x => x.Status == StatusLokalizacjiWMS.Aktywna))
                            {

                                // The quantity is cast to int, which drops any fraction, so 2.7 on
                                // the label becomes 2. The warehouse of the sticker comes from the
                                // first active location's Magazyn1_Id.
                                Naklejka nak = new Naklejka(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, null)
                                {
                                    Id = 0, Buffor = null,
                                    DataUtworzenia = DateTime.Now, DataWydruku = DateTime.Now,
                                    DokMagRuch = null,
                                    DokumentGT = null,
                                    DokumentNrPelny = "",
                                    FlagaDrukowania = FlagaDrukowania.NONE,
                                    Ilosc = (int)ean.IloscNaEtykiecie,
                                    KodDostawy = "",
                                    Kontrahent = null,
                                    NormaProdukcji = null,
                                    Paleta = null,
                                    Powiazania = "",
                                    PozycjaDokumentu = null,
                                    PozycjaZlecenia = null,
                                    Pracownik = null,
                                    Produkcja = null,
                                    Przydzial = null,
                                    Rodzaj = RodzajNaklejki.TowarPlaski,
                                    StacjaRobocza = null,
                                    Stanowisko = null,
                                    StacjaRoboczaWydruku = null,
                                    Status = StatusNaklejki.NONE,
                                    TowarGT = towarERP,
                                    Uwagi = "(zamiana)",
                                    Uzytkownik = null,
                                    UzytkownikGT = null,
                                    Zlecenie = null,
                                    WMS_DataStatusu = DateTime.Now,
                                    WMS_IloscPozostala = (int)ean.IloscNaEtykiecie,
                                    WMS_LokalizacjaWMS = lokalizacje.First(x => x.Status == StatusLokalizacjiWMS.Aktywna),
                                    WMS_Magazyn_Id = lokalizacje.First(x => x.Status == StatusLokalizacjiWMS.Aktywna).Magazyn1_Id,
                                    WMS_PodPrzydzial = null,
                                    WMS_Status = StatusWMS.Aktywny                             
                                };
                                // Saving goes through the Program-wide production database.
                                // Printing is routed only after this save succeeds.
                                if (nak.Zapisz(Program.BazaProdukcji, true))
                                {
                                    // A workstation on the same hall as the sticker's location is
                                    // needed for printing. Without one the sticker stays saved
                                    // with flag NONE and true is still returned.
                                    if (sr.Any(x=>x.Hala_Id == nak.WMS_LokalizacjaWMS.Hala_Id))
                                    {
                                        nak.FlagaDrukowania = FlagaDrukowania.PrzekierowanaDoDruku;
                                        // The print time comes from the server clock, while the
                                        // creation dates above use the local clock.
                                        nak.DataWydruku = Program.BazaProdukcji.CzasSerwera(false);
                                        nak.StacjaRoboczaWydruku = sr.First(x => x.Hala_Id == nak.WMS_LokalizacjaWMS.Hala_Id);
                                        // Only the print flag and the workstation are written
                                        // back, so the fields saved at creation are not rewritten.
                                        nak.ZapiszTylkoFlagaDrukowaniaIStacja();

                                    }


                                    err = "";
                                    return true;
                                }
                                else { err = "Błąd zapisu danych o naklejce"; return false; }
                            }
                            else { err = "Brak aktywnej lokalizacji ogólnej na danej hali"; return false; }
                            #endregion
                        }
                        else { err = "Opcja zamiany dotyczy tylko towarów niemasowych"; return false; }
                        #endregion
                    }
                    else { err = "Błąd wczytywania danych o towarze"; return false; }
                }
                else { err = "Opcja zamiany dotyczy tylko naklejek jednorazowych wystawionych z ręki";return false; }
            }
            catch (Exception e)
            {
                // This method has no result array, so the catch only sets the message, writes the
                // service log and returns false.
                err = "Nieokreślony błąd";
                new LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                {
                    Id = 0,
                    Data = bazaPGT.CzasSerwera(false),
                    Nazwa = nameof(Kolektory_ZamienEtykietePlaskaNaNaklejke),
                    Opis = "error 000 " + " " + e.Message,
                    Rodzaj = RodzajLoguSerwisowego.WMS,
                    Serwisant = null,
                    Status = StatusLoguSerwisowego.DoWyslania
                }.Zapisz(bazaPGT, false);
                return false;
            }

        }



    }
}

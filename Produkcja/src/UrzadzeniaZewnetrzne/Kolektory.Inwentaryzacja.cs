/*
 * Forwards five WMSInwentaryzajca operations (cancel, scan, remove a position, check, finish) to
 * bazaPGT, or for finishing to Sfera, and reports back with a bool plus an err out parameter. Each
 * incoming Tuple<string, string, decimal> becomes a PozycjaInwentaryzacji with Id 0, where Item1
 * goes to EAN, Item2 to EAN_2 and Item3 to Ilosc. When the callee returns true the wrapper returns
 * true at once and writes no log. A false result writes a WMS service log "error 001 <id>", and an
 * exception sets err to a generic message and logs "error 000 <id> <message>". The methods share
 * no state beyond the bazaPGT each caller passes in.
 */
using adBazaProdukcja;
using System;
using System.Linq;
using System.Data;
using Produkcja.SferaSubiekt;
using Encje = adBazaProdukcja.Encje;

namespace Produkcja.UrzadzeniaZewnetrzne
{
    public static partial class Kolektory
    {
        /// <summary>
        /// Passes inwenturaId, magazynierId and uwagi through unchanged. Unlike the other methods,
        /// err here is a single string rather than an array.
        /// </summary>
        public static bool Kolektory_WMSInwentaryzajca_Anuluj(BazaProdukcji bazaPGT, out string err, int inwenturaId, int magazynierId, string uwagi)
        {
            try
            {
                // On both true and false results, err is whatever the callee assigned, and this
                // wrapper leaves it as it is.
                if (bazaPGT.WMSInwentaryzajca_Anuluj(out err, inwenturaId, magazynierId, uwagi))
                {
                    return true;
                }

                // Only the name and inwenturaId go into the log, so the callee's err text is not
                // recorded. Id 0 and Serwisant null are set explicitly, with status DoWyslania.
                var log = new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                {
                    Id = 0,
                    Data = bazaPGT.CzasSerwera(),
                    Nazwa = "Kolektory_WMSInwentaryzajca_Anuluj",
                    Opis = "error 001 " + inwenturaId,
                    Rodzaj = Encje.RodzajLoguSerwisowego.WMS,
                    Serwisant = null,
                    Status = Encje.StatusLoguSerwisowego.DoWyslania,
                };
                // This save is inside the try, so if it throws, the catch below runs and writes a
                // second log, "error 000", with that exception's message.
                log.Zapisz(bazaPGT, false);

                return false;
            }
            catch (Exception ex)
            {
                // Every path must assign the out parameter before returning. This overwrites
                // anything the callee may already have put in err before it threw.
                err = "Nieokreślony błąd";

                // Example: inwenturaId 17 and an exception message "Timeout" give the Opis "error
                // 000 17 Timeout".
                var log = new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                {
                    Id = 0,
                    Data = bazaPGT.CzasSerwera(),
                    Nazwa = "Kolektory_WMSInwentaryzajca_Anuluj",
                    Opis = "error 000 " + inwenturaId + " " + ex.Message,
                    Rodzaj = Encje.RodzajLoguSerwisowego.WMS,
                    Serwisant = null,
                    Status = Encje.StatusLoguSerwisowego.DoWyslania,
                };
                // Nothing catches an exception thrown by this save, so it reaches the caller
                // instead of the method returning false.
                log.Zapisz(bazaPGT, false);

                return false;
            }
        }

        /// <summary>
        /// Only pozycja is converted and sent with inwenturaId. The callee fills err as an array,
        /// which can hold several messages.
        /// </summary>
        public static bool Kolektory_WMSInwentaryzajca_Skanuj(BazaProdukcji bazaPGT, out string[] err, int inwenturaId, Tuple<string, string, decimal> pozycja, Tuple<string, string, decimal>[] pozycje)
        {
            try
            {
                // A null pozycja throws NullReferenceException while the object initializer runs.
                // The catch handles it, and the caller gets the generic message.
                if (bazaPGT.WMSInwentaryzajca_Skanuj(out err, inwenturaId, new Encje.PozycjaInwentaryzacji(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                {
                    Id = 0,
                    EAN = pozycja.Item1,
                    EAN_2 = pozycja.Item2,
                    Ilosc = pozycja.Item3
                }))
                {
                    // Success returns the callee's err unchanged and logs nothing.
                    return true;
                }

                // Same failure log as the other methods; only Nazwa tells the five operations
                // apart in the log.
                var log = new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                {
                    Id = 0,
                    Data = bazaPGT.CzasSerwera(),
                    Nazwa = "Kolektory_WMSInwentaryzajca_Skanuj",
                    Opis = "error 001 " + inwenturaId,
                    Rodzaj = Encje.RodzajLoguSerwisowego.WMS,
                    Serwisant = null,
                    Status = Encje.StatusLoguSerwisowego.DoWyslania,
                };
                log.Zapisz(bazaPGT, false);

                return false;
            }
            catch (Exception ex)
            {
                // The array has one element, so callers reading err[0] always get a value on this
                // path.
                err = new string[] { "Nieokreślony błąd" };

                var log = new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                {
                    Id = 0,
                    Data = bazaPGT.CzasSerwera(),
                    Nazwa = "Kolektory_WMSInwentaryzajca_Skanuj",
                    Opis = "error 000 " + inwenturaId + " " + ex.Message,
                    Rodzaj = Encje.RodzajLoguSerwisowego.WMS,
                    Serwisant = null,
                    Status = Encje.StatusLoguSerwisowego.DoWyslania,
                };
                log.Zapisz(bazaPGT, false);

                return false;
            }
        }

        /// <summary>
        /// Same position mapping as Skanuj, but the object is built before the call, so a bad tuple
        /// fails before the callee is reached.
        /// </summary>
        public static bool Kolektory_WMSInwentaryzajca_UsunPozycje(BazaProdukcji bazaPGT, out string[] err, int inwenturaId, Tuple<string, string, decimal> pozycja)
        {
            try
            {
                var p = new Encje.PozycjaInwentaryzacji(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                {
                    Id = 0,
                    EAN = pozycja.Item1,
                    EAN_2 = pozycja.Item2,
                    Ilosc = pozycja.Item3
                };

                // err comes from the callee on both the true and false outcomes of this call.
                if (bazaPGT.WMSInwentaryzajca_UsunPozycje(out err, inwenturaId, p))
                {
                    return true;
                }

                // A false result is logged with the id only, not with the position's EAN values.
                var log = new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                {
                    Id = 0,
                    Data = bazaPGT.CzasSerwera(),
                    Nazwa = "Kolektory_WMSInwentaryzajca_UsunPozycje",
                    Opis = "error 001 " + inwenturaId,
                    Rodzaj = Encje.RodzajLoguSerwisowego.WMS,
                    Serwisant = null,
                    Status = Encje.StatusLoguSerwisowego.DoWyslania,
                };
                log.Zapisz(bazaPGT, false);

                return false;
            }
            catch (Exception ex)
            {
                // Replaces any partial err from the callee with one generic entry.
                err = new string[] { "Nieokreślony błąd" };

                var log = new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                {
                    Id = 0,
                    Data = bazaPGT.CzasSerwera(),
                    Nazwa = "Kolektory_WMSInwentaryzajca_UsunPozycje",
                    Opis = "error 000 " + inwenturaId + " " + ex.Message,
                    Rodzaj = Encje.RodzajLoguSerwisowego.WMS,
                    Serwisant = null,
                    Status = Encje.StatusLoguSerwisowego.DoWyslania,
                };
                log.Zapisz(bazaPGT, false);

                return false;
            }
        }

        /// <summary>
        /// Converts the whole pozycje array into positions and sends them with inwenturaId in a
        /// single call.
        /// </summary>
        public static bool Kolektory_WMSInwentaryzajca_Kontrola(BazaProdukcji bazaPGT, out string[] err, int inwenturaId, Tuple<string, string, decimal>[] pozycje)
        {
            try
            {
                // ToArray runs the projection before the call, inside the try. A null pozycje
                // (ArgumentNullException from Select) or a null element (NullReferenceException)
                // is caught. An empty array is sent as an empty array.
                if (bazaPGT.WMSInwentaryzajca_Kontrola(out err, inwenturaId, pozycje.Select(x => new Encje.PozycjaInwentaryzacji(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                {
                    Id = 0,
                    EAN = x.Item1,
                    EAN_2 = x.Item2,
                    Ilosc = x.Item3
                }).ToArray()))
                {
                    // Returns the callee's result without checking the number of positions.
                    return true;
                }

                // The log uses the same "error 001" code as the other methods, so it says the
                // callee returned false but not why.
                var log = new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                {
                    Id = 0,
                    Data = bazaPGT.CzasSerwera(),
                    Nazwa = "Kolektory_WMSInwentaryzajca_Kontrola",
                    Opis = "error 001 " + inwenturaId,
                    Rodzaj = Encje.RodzajLoguSerwisowego.WMS,
                    Serwisant = null,
                    Status = Encje.StatusLoguSerwisowego.DoWyslania,
                };
                log.Zapisz(bazaPGT, false);

                return false;
            }
            catch (Exception ex)
            {
                // Same generic single-entry err as the other array-returning methods.
                err = new string[] { "Nieokreślony błąd" };

                var log = new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                {
                    Id = 0,
                    Data = bazaPGT.CzasSerwera(),
                    Nazwa = "Kolektory_WMSInwentaryzajca_Kontrola",
                    Opis = "error 000 " + inwenturaId + " " + ex.Message,
                    Rodzaj = Encje.RodzajLoguSerwisowego.WMS,
                    Serwisant = null,
                    Status = Encje.StatusLoguSerwisowego.DoWyslania,
                };
                log.Zapisz(bazaPGT, false);

                return false;
            }
        }

        /// <summary>
        /// magazynierId, uwagi and wystawDokumenty go straight to Sfera together with the converted
        /// positions.
        /// </summary>
        public static bool Kolektory_WMSInwentaryzajca_Zakoncz(BazaProdukcji bazaPGT, out string[] err, int inwenturaId, Tuple<string, string, decimal>[] pozycje, int magazynierId, string uwagi, bool wystawDokumenty)
        {
            try
            {
                // The finish is posted through Sfera rather than bazaPGT. No window is passed and
                // nothing is displayed; the caller's wystawDokumenty decides whether the
                // difference documents are issued.
                if (Sfera.WMSInwentaryzajca_Zakoncz(out err, null, inwenturaId, pozycje.Select(x => new Encje.PozycjaInwentaryzacji(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                {
                    Id = 0,
                    EAN = x.Item1,
                    EAN_2 = x.Item2,
                    Ilosc = x.Item3
                }).ToArray(), magazynierId, uwagi, false, wystawDokumenty))
                {
                    // No log is written on success, even when no documents were issued.
                    return true;
                }

                // A false result from Sfera is logged through bazaPGT, the same as failures in the
                // other methods.
                var log = new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                {
                    Id = 0,
                    Data = bazaPGT.CzasSerwera(),
                    Nazwa = "Kolektory_WMSInwentaryzajca_Zakoncz",
                    Opis = "error 001 " + inwenturaId,
                    Rodzaj = Encje.RodzajLoguSerwisowego.WMS,
                    Serwisant = null,
                    Status = Encje.StatusLoguSerwisowego.DoWyslania,
                };
                log.Zapisz(bazaPGT, false);

                return false;
            }
            catch (Exception ex)
            {
                // Any exception thrown inside Sfera, or while building the positions, ends here
                // with the generic message.
                err = new string[] { "Nieokreślony błąd" };

                var log = new Encje.LogSerwisowy(bazaPGT, bazaPGT.BazaMagazyn, bazaPGT.BazaKadry)
                {
                    Id = 0,
                    Data = bazaPGT.CzasSerwera(),
                    Nazwa = "Kolektory_WMSInwentaryzajca_Zakoncz",
                    Opis = "error 000 " + inwenturaId + " " + ex.Message,
                    Rodzaj = Encje.RodzajLoguSerwisowego.WMS,
                    Serwisant = null,
                    Status = Encje.StatusLoguSerwisowego.DoWyslania,
                };
                // An exception from this save escapes to the caller.
                log.Zapisz(bazaPGT, false);

                return false;
            }
        }
    }
}

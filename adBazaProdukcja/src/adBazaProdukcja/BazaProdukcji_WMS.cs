/*
 * Moves warehouse labels through the WMS flow: activation at a location, moves between locations,
 * issue to production and return from it, external issue at truck dispatch, and liquidation. It
 * also switches locations between active and inactive. Each public method returns a bool and
 * leaves a Polish message in err. The barcode-based methods first decode the barcode into
 * EAN13Etykiety and reject unsupported label kinds. They then load the user, the locations and any
 * active stocktakings, validate, and only after that change the label's WMS data and save it with
 * ZapiszTylkoDaneWMS. Activation, move, issue, dispatch and liquidation write a LogSerwisowy
 * entry; issue and dispatch also log failures with status DoWyslania.
 */
using System;
using System.Linq;
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using adWspolne;

namespace adBazaProdukcja
{
    partial class BazaProdukcji
    {
        #region hale
        /// <summary>
        /// Puts a label back into stock at a location, with remaining quantity ilosc or, when ilosc
        /// is null, its full initial quantity. The label must not be active already, its goods must
        /// not carry the feature masowyId, and the user, location and stocktaking checks below must
        /// pass. Nothing is changed until every check has passed.
        /// </summary>
        public bool WMSAktywujEtykiete(out string err, string kodKreskowy, decimal? ilosc, int lokalizacjaId, int userId, int masowyId)
        {
            #region Aktywacja obiektu 

            // The barcode is decoded against this database; the label kind, sticker kind and WMS
            // data used below all come from this object.
            var ean = new EAN13Etykiety(kodKreskowy, this);
            // Accepted kinds are NaklejkaWP, Zawieszka and Paleta, plus NaklejkaProsta only when
            // its sticker is of kind TowarPlaski; every other kind is rejected here.
            if (ean.Rodzaj != RodzajEtykiety.NaklejkaWP && ean.Rodzaj != RodzajEtykiety.Zawieszka && ean.Rodzaj != RodzajEtykiety.Paleta &&
                (ean.Rodzaj != RodzajEtykiety.NaklejkaProsta || ean.Naklejka.Rodzaj != RodzajNaklejki.TowarPlaski))
            {
                err = "Błędna etykieta";
                return false;
            }

            // Activation accepts only labels in status Nieaktywny, Usunieta or WydanieZewnetrzne,
            // so labels liquidated by WMSUsunEtykiete or dispatched by WMSOdprawaTira can be
            // brought back, while an already active label is refused.
            if (ean == null || ean.WMS == null || (ean.WMS.WMS_Status != StatusWMS.Nieaktywny && ean.WMS.WMS_Status != StatusWMS.Usunieta && ean.WMS.WMS_Status != StatusWMS.WydanieZewnetrzne))
            {
                err = "Zlikwidować można tylko aktywną etkietę";
                return false;
            }

            //leavy na elementy masowe
            if (ean.WMS.WMS_Towar.Cechy.Any(x => x.CechaTowaru_Id == masowyId))
            {
                // masowyId is supplied by the caller; any goods carrying that feature id are left
                // out of label activation.
                err = "Aktywacja etykiet nie dotyczy elementów masowych";
                return false;
            }
            #endregion

            #region Wczytanie obiektów do walidacji

            Uzytkownik user;
            Inwentaryzacja[] inwentaryzacje;
            LokalizacjaWMS lokalizacja;
            // The three loads share one message, so the caller cannot tell which load failed.
            if (!Uzytkownik.Wczytaj(out user, this, BazaMagazyn, BazaKadry, userId))
            {
                err = "Błąd wczytywania danych o etykiecie";
                return false;
            }
            // Loads only stocktakings in status Aktywna for this label's goods; the list is
            // checked after the location checks.
            if (!Inwentaryzacja.Wczytaj_WgStatusTw(out inwentaryzacje, this, BazaMagazyn, BazaKadry, StatusInwtaryzacji.Aktywna, ean.WMS.WMS_TowarId))
            {
                err = "Błąd wczytywania danych o etykiecie";
                return false;
            }
            if (!LokalizacjaWMS.Wczytaj(out lokalizacja, this, BazaMagazyn, BazaKadry, lokalizacjaId))
            {
                err = "Błąd wczytywania danych o etykiecie";
                return false;
            }

            #endregion Wczytanie obiektów do walidacji
            
            #region Walidacja aktywacji
            // Only Kierownik and Brygadzista may activate, the same roles WMSUsunEtykiete allows.
            if (user.Rola != Rola.Kierownik && user.Rola != Rola.Brygadzista)
            {
                err = "Zlikwidować etykietę może tylko Brygadzista lub Kierownik";
                return false;
            }
            // The target must be Aktywna and of kind PodElementy or Jocker. The generic message is
            // replaced when the status explains the failure; an active location of the wrong kind
            // keeps the generic one.
            if (lokalizacja.Status != StatusLokalizacjiWMS.Aktywna || (lokalizacja.Rodzaj != RodzajLokalizacjiWMS.PodElementy && lokalizacja.Rodzaj != RodzajLokalizacjiWMS.Jocker))
            {
                err = "Lokalizacja musi być lokalizacją Pod elementy lub typu Ogólnego";
                if (lokalizacja.Status == StatusLokalizacjiWMS.Inwentura)
                    err = "Lokalizacja jest zablokowana z powodu inwentaryzacji";
                if (lokalizacja.Status == StatusLokalizacjiWMS.Nieaktywna)
                    err = "Lokalizacja jest nieaktywna";
                return false;
            }
            // Any active stocktaking of these goods blocks activation, wherever the label is
            // placed.
            if (inwentaryzacje.Any())
            {
                err = "Trwa inwentaryzacja tego asortymentu";
                return false;
            }
            #endregion Walidacja aktywacji

            #region kod - wlasciwa aktywacja
            ean.WMS.WMS_DataStatusu = DateTime.Now;
            ean.WMS.WMS_Status = StatusWMS.Aktywny;
            // A requested quantity is capped at the initial one. For example, with initial 40,
            // ilosc 55 gives 40 and ilosc 25 gives 25.
            if (ilosc == null)
                ean.WMS.WMS_IloscPozostala = ean.WMS.WMS_IloscPoczatkowa;
            else
            {
                ean.WMS.WMS_IloscPozostala = Math.Min(ean.WMS.WMS_IloscPoczatkowa, (decimal)ilosc);
            }
            // The link to a sub-assignment is cleared, so the reactivated label starts unassigned.
            ean.WMS.WMS_PodPrzydzial = null;

            // The warehouse is taken from the location, so the label's warehouse and location
            // always agree after activation.
            ean.WMS.WMS_Magazyn = lokalizacja.Magazyn1;
            ean.WMS.WMS_LokalizacjaWMS = lokalizacja;
            
            ean.WMS.ZapiszTylkoDaneWMS(null);
            err = "";
            // The log entry records barcode, user id and location id, joined by " - ".
            var log = new LogSerwisowy(this, BazaMagazyn, BazaKadry)
            {
                Id = 0,
                Data = CzasSerwera(),
                Nazwa = "WMSAktywujEtykiete",
                Opis = kodKreskowy + " - " + userId + " - " + lokalizacjaId,
                Rodzaj = RodzajLoguSerwisowego.WMS,
                Serwisant = null,
                Status = StatusLoguSerwisowego.Brak
            };
            log.Zapisz(this);
            return true;
            #endregion kod - wlasciwa aktywacja
        }

        /// <summary>
        /// Barcode entry point for a move: it applies the same label-kind check as activation, then
        /// hands the label's WMS data to the overload below.
        /// </summary>
        public bool WMSPrzeniesElement(out string err, string kodKreskowy, int nowaLokalizacjaId, int userId, bool ominHale)
        {
            var ean = new EAN13Etykiety(kodKreskowy, this);
            if (ean.Rodzaj != RodzajEtykiety.NaklejkaWP && ean.Rodzaj != RodzajEtykiety.Zawieszka && ean.Rodzaj != RodzajEtykiety.Paleta &&
                (ean.Rodzaj != RodzajEtykiety.NaklejkaProsta || ean.Naklejka.Rodzaj != RodzajNaklejki.TowarPlaski))
            {
                err = "Błędna etykieta";
                return false;
            }
            // ean.WMS may be null here; the overload rejects a null label with its own message.
            return WMSPrzeniesElement(out err, ean.WMS, nowaLokalizacjaId, userId, ominHale);
        }

        /// <summary>
        /// Moves an active, located label to another location. Quantity and status stay as they
        /// are; only location, warehouse and status date change.
        /// </summary>
        public bool WMSPrzeniesElement(out string err, ILokalizowany wms, int nowaLokalizacjaId, int userId, bool ominHale)
        {
           
            // A label without a current location cannot be moved, so labels dispatched by
            // WMSOdprawaTira, which clears the location, are refused here.
            if (wms == null || wms.WMS_Status != StatusWMS.Aktywny || wms.WMS_LokalizacjaWMS == null)
            {
                err = "Przenieść można tylko aktywną etkietę towaru niemasowego";
                return false;
            }

            #region Wczytanie obiektów do walidacji

            Uzytkownik user;
            Inwentaryzacja[] inwentaryzacje;
            LokalizacjaWMS lokalizacjaStara;
            LokalizacjaWMS lokalizacjaNowa;
            if (!Uzytkownik.Wczytaj(out user, this, BazaMagazyn, BazaKadry, userId))
            {
                err = "Błąd wczytywania danych o etykiecie";
                return false;
            }
            // The source location is reloaded by id only to put its symbol in the log; the checks
            // below read the label's own location object.
            if (!LokalizacjaWMS.Wczytaj(out lokalizacjaStara, this, BazaMagazyn, BazaKadry, wms.WMS_LokalizacjaWMS.Id))
            {
                err = "Błąd wczytywania danych o etykiecie";
                return false;
            }
            if (!LokalizacjaWMS.Wczytaj(out lokalizacjaNowa, this, BazaMagazyn, BazaKadry, nowaLokalizacjaId))
            {
                err = "Błąd wczytywania danych o etykiecie";
                return false;
            }


            if (!Inwentaryzacja.Wczytaj_WgStatusTw(out inwentaryzacje, this, BazaMagazyn, BazaKadry, StatusInwtaryzacji.Aktywna, wms.WMS_TowarId))
            {
                err = "Błąd wczytywania danych o etykiecie";
                return false;
            }

            #endregion Wczytanie obiektów do walidacji
            #region walidacje
            //czy ta sama lokalizacja
            if (wms.WMS_LokalizacjaWMS.Id == lokalizacjaNowa.Id)
            {
                // A move to the same location is rejected before the role and status checks.
                err = "Wybrana lokalizacja musi być inna od aktualnej";
                return false;
            }

            //czy nada uprawnienia na zmiane hali
            if (!ominHale && wms.WMS_LokalizacjaWMS.Hala_Id != lokalizacjaNowa.Hala_Id && user.Rola != Rola.Kierownik && user.Rola != Rola.Szef && user.Rola != Rola.Brygadzista && user.Rola != Rola.Serwisant)
            {
                // Moving between different halls (Hala_Id differs) needs Kierownik, Szef,
                // Brygadzista or Serwisant. Passing ominHale as true skips this check for any
                // user.
                err = "Aby przenieść etykietę między różnymi magazynami potrzebne jest dodatkowe uprawnienie";
                return false;
            }

            //czy lokalizacje aktywne
            if (wms.WMS_LokalizacjaWMS.Status != StatusLokalizacjiWMS.Aktywna || lokalizacjaNowa.Status != StatusLokalizacjiWMS.Aktywna || (lokalizacjaNowa.Rodzaj != RodzajLokalizacjiWMS.PodElementy && lokalizacjaNowa.Rodzaj != RodzajLokalizacjiWMS.Jocker))
            {
                // Both locations must be Aktywna and the target must be PodElementy or Jocker. The
                // later ifs overwrite earlier ones, so a target status wins over a source status:
                // a source in Inwentura and an inactive target give "Lokalizacja docelowa jest
                // nieaktywna".
                err = "Błąd lokalizacji";
                if (wms.WMS_LokalizacjaWMS.Status == StatusLokalizacjiWMS.Inwentura)
                    err = "Lokalizacja źródłowa jest zablokowana z powodu inwentaryzacji";
                if (wms.WMS_LokalizacjaWMS.Status == StatusLokalizacjiWMS.Nieaktywna)
                    err = "Lokalizacja źródłowa jest nieaktywna";
                if (lokalizacjaNowa.Status == StatusLokalizacjiWMS.Inwentura)
                    err = "Lokalizacja docelowa jest zablokowana z powodu inwentaryzacji";
                if (lokalizacjaNowa.Status == StatusLokalizacjiWMS.Nieaktywna)
                    err = "Lokalizacja docelowa jest nieaktywna";
                return false;
            }

            //czy brak inwentaryzacji
            if (inwentaryzacje.Any())
            {
                err = "Trwa inwentaryzacja tego asortymentu";
                return false;
            }
            #endregion walidacje

            #region wlasciwe przeniesienie
            // Only the date, location and warehouse change; the remaining quantity and the Aktywny
            // status are kept.
            wms.WMS_DataStatusu = DateTime.Now;

            wms.WMS_LokalizacjaWMS = lokalizacjaNowa;
            wms.WMS_Magazyn = lokalizacjaNowa.Magazyn1;
            wms.ZapiszTylkoDaneWMS(null);
            err = "";
            // The description is object kind, object id, then the user id followed directly by the
            // old symbol (or "-" when it is null), an arrow and the new symbol.
            var log = new LogSerwisowy(this, BazaMagazyn, BazaKadry)
            {
                Id = 0,
                Data = CzasSerwera(),
                Nazwa = "WMSPrzeniesElement",
                Opis = wms.WMS_RodzajObiektu + " - " + wms.WMS_IdObiektu + " - " + userId + (lokalizacjaStara?.Symbol ?? "-") + "->" + lokalizacjaNowa.Symbol,
                Rodzaj = RodzajLoguSerwisowego.WMS,
                Serwisant = null,
                Status = StatusLoguSerwisowego.Brak
            };
            log.Zapisz(this);
            return true;
            #endregion wlasciwe przeniesienie
        }

        /// <summary>
        /// Issues goods from labels for a stock movement, lowering each label's remaining quantity
        /// by the amount on its label movement. Label status is not changed.
        /// </summary>
        public bool WMSWydanieElementow(out string err, RuchMagazynowy ruch)
        {
            // Any exception in the loop or in logging the success ends in the catch, which logs
            // the failure and returns false with the exception message.
            try
            {
                // A movement without label movements is still logged as OK and returns true.
                if (ruch.RuchyEtykietWMS != null)
                {
                    // Label movements marked DoUsuniecia are skipped and do not lower any
                    // quantity.
                    foreach (var rew in ruch.RuchyEtykietWMS.Where(x=>!x.DoUsuniecia))
                    {
                        // Label movements whose label has no WMS data are skipped.
                        if (rew.Ean13.WMS != null)
                        {
                            rew.Ean13.WMS.WMS_DataStatusu = DateTime.Now;
                            // An unset remaining quantity counts as the initial one, and the
                            // result never drops below zero. For example, initial 50, issuing 20
                            // gives 30, and issuing 60 gives 0.
                            rew.Ean13.WMS.WMS_IloscPozostala = Math.Max(decimal.Zero, (rew.Ean13.WMS.WMS_IloscPozostala ?? rew.Ean13.WMS.WMS_IloscPoczatkowa) - rew.Ilosc);
                            rew.Ean13.WMS.ZapiszTylkoDaneWMS(null);
                        }
                    }
                }
                var log = new LogSerwisowy(this, BazaMagazyn, BazaKadry)
                {
                    Id = 0,
                    Data = CzasSerwera(),
                    Nazwa = "WMSWydanieElementow",
                    Opis = "OK Ruch: " + ruch.Id,
                    Rodzaj = RodzajLoguSerwisowego.WMS,
                    Serwisant = null,
                    Status = StatusLoguSerwisowego.Brak
                };
                log.Zapisz(this);
                err = "";
                return true;
            }
            catch (Exception e)
            {
                // Failures are logged with status DoWyslania, while successful runs use Brak.
                var log = new LogSerwisowy(this, BazaMagazyn, BazaKadry)
                {
                    Id = 0,
                    Data = CzasSerwera(),
                    Nazwa = "WMSWydanieElementow",
                    Opis = "ERR Ruch: " + ruch.Id,
                    Rodzaj = RodzajLoguSerwisowego.WMS,
                    Serwisant = null,
                    Status = StatusLoguSerwisowego.DoWyslania
                };
                log.Zapisz(this);
                err = "Błąd wydania: " + e.Message;
                return false;
            }
            
            
        }

        /// <summary>
        /// Returns goods from production onto the labels they were issued from. For each position
        /// it finds open issues of the same goods and raises those labels' remaining quantities. It
        /// always returns true with an empty err.
        /// </summary>
        public bool WMSPrzyjecieElementow(out string err, RuchMagazynowy ruch)
        {
            #region generowanie przydzialow powiązanych i nadrzednych

            // The movement's own assignment comes first, followed by its parent and paired
            // assignments gathered recursively.
            var przydzialy = new System.Collections.Generic.List<Przydział>();
            przydzialy.Add(ruch.Przydzial);
            WezPodprzydzialyIsparowane(ruch.Przydzial, przydzialy);
            #endregion

            foreach (var poz in ruch.PozycjeRuchuMagazynowego)
            {
                // This amount is spread over the matching issues in the order they are enumerated
                // until it reaches zero.
                decimal iloscDoPrzyjecia = poz.Ilosc;
                //szukanie
                foreach (var rew in przydzialy.SelectMany(x=>x.RuchyMagazynowe)
                                    .Where(x=>x.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję)
                                    .SelectMany(x=>x.RuchyEtykietWMS)
                                    .Where(x=>x.Rodzaj == RodzajRuchuEtykietuWMS.Wydanie && x.RodzajObiektu != RodzajObiektuWMS.NONE && x.Ilosc - x.Wrocilo > decimal.Zero && x.TowarGT.Id == poz.Id_tw))
                {
                    // Once the whole amount has been placed, further matches are still visited but
                    // change nothing.
                    if (iloscDoPrzyjecia > decimal.Zero && rew.Ean13 != null && rew.Ean13.WMS != null)
                    {
                        rew.Ean13.WMS.WMS_DataStatusu = DateTime.Now;                        
                        // Whole amount fits into this issue. For example, issued 10 and returned 3
                        // leaves 7 open; returning 5 sets Wrocilo to 8 and the amount to place to
                        // 0.
                        if (rew.Ilosc - rew.Wrocilo >= iloscDoPrzyjecia)
                        {                         
                            // Unlike issue, a null remaining quantity counts as zero here, and the
                            // result is capped at the initial quantity: initial 50 with 45
                            // remaining plus 10 gives 50.
                            rew.Ean13.WMS.WMS_IloscPozostala = Math.Min(rew.Ean13.WMS.WMS_IloscPoczatkowa, (rew.Ean13.WMS.WMS_IloscPozostala ?? decimal.Zero) + iloscDoPrzyjecia);

                            rew.Wrocilo += iloscDoPrzyjecia;
                            iloscDoPrzyjecia = decimal.Zero;
                        }
                        else
                        {
                            // Only part fits. For example, returning 12 against 7 open adds 7 to
                            // the label, fills Wrocilo to 10 and carries 5 to the next match.
                            rew.Ean13.WMS.WMS_IloscPozostala = Math.Min(rew.Ean13.WMS.WMS_IloscPoczatkowa, (rew.Ean13.WMS.WMS_IloscPozostala ?? decimal.Zero) +(rew.Ilosc - rew.Wrocilo));
                            iloscDoPrzyjecia -= rew.Ilosc - rew.Wrocilo;
                            rew.Wrocilo += rew.Ilosc - rew.Wrocilo;
                        }
                        // Both the label movement (its Wrocilo) and the label's WMS data are saved
                        // for each match used.
                        rew.Zapisz();
                        rew.Ean13.WMS.ZapiszTylkoDaneWMS(null);

                    }
                }
            }
            // Any amount still unplaced after all matches is not kept anywhere.
            err = "";
            return true;
        }

        /// <summary>
        /// Adds to the list the parent (NadPrzydzial) and paired (Sparowany) assignments of the
        /// given one, then recurses into each newly added one.
        /// </summary>
        private void WezPodprzydzialyIsparowane(Przydział przydzial, System.Collections.Generic.List<Przydział> przydzialy)
        {
            if (przydzial.NadPrzydzial != null)
            {
                // The Id check keeps each assignment in the list once and stops the recursion on
                // cycles, for example A paired with B and B paired with A.
                if (!przydzialy.Any(x => x.Id == przydzial.NadPrzydzial.Id))
                {
                    przydzialy.Add(przydzial.NadPrzydzial);
                    WezPodprzydzialyIsparowane(przydzial.NadPrzydzial, przydzialy);
                }
            }
            if (przydzial.Sparowany != null)
            {
                if (!przydzialy.Any(x => x.Id == przydzial.Sparowany.Id))
                {
                    przydzialy.Add(przydzial.Sparowany);
                    WezPodprzydzialyIsparowane(przydzial.Sparowany, przydzialy);
                }
            }
            
        }

        /// <summary>
        /// At truck dispatch, takes every active label in eany out of the warehouse as an external
        /// issue tagged with ztNr. This happens only when the WMS module setting is on.
        /// </summary>
        public bool WMSOdprawaTira(out string err, int ztId, string ztNr, EAN13Etykiety[] eany)
        {
            // zwr stays false; success returns from inside the block. Reaching the end therefore
            // means the setting could not be read or its value is not 1, and the caller gets false
            // with an empty err.
            bool zwr = false;
            try
            {
                PoleUstawienia opcja;
                if (PoleUstawienia.WczytajWgNazwa(out opcja, this, BazaMagazyn, BazaKadry, "ParZaopatrzenie_ModulWMS"))
                {
                    // The setting's text value is converted with NaInt and must equal 1.
                    if (opcja != null && Extensions.NaInt(opcja.Wartosc) ==1)
                    {
                        // Labels without WMS data or not in status Aktywny are left untouched.
                        foreach (var eti in eany.Where(x => x.WMS != null && x.WMS.WMS_Status == StatusWMS.Aktywny))
                        {
                            eti.WMS.WMS_DataStatusu = DateTime.Now;
                            eti.WMS.WMS_IloscPozostala = 0;
                            eti.WMS.WMS_Status = StatusWMS.WydanieZewnetrzne;
                            // With location and warehouse cleared, the label can no longer be
                            // moved by WMSPrzeniesElement, but WMSAktywujEtykiete accepts
                            // WydanieZewnetrzne and can reactivate it.
                            eti.WMS.WMS_LokalizacjaWMS = null;
                            eti.WMS.WMS_Magazyn = null;
                            eti.WMS.WMS_NrOryginalu = ztNr;
                            eti.WMS.ZapiszTylkoDaneWMS(null);
                        }
                        var log = new LogSerwisowy(this, BazaMagazyn, BazaKadry)
                        {
                            Id = 0,
                            Data = CzasSerwera(),
                            Nazwa = "WMSOdprawaTira",
                            Opis = "OK ztId: " + ztId + " ztNr: " + ztNr,
                            Rodzaj = RodzajLoguSerwisowego.WMS,
                            Serwisant = null,
                            Status = StatusLoguSerwisowego.Brak
                        };
                        log.Zapisz(this);
                        err = "";
                        return true;
                    }
                    
                }
            }

            catch (Exception e)
            {
                // As in WMSWydanieElementow, failures are logged with status DoWyslania and the
                // message is returned in err.
                var log = new LogSerwisowy(this, BazaMagazyn, BazaKadry)
                {
                    Id = 0,
                    Data = CzasSerwera(),
                    Nazwa = "WMSOdprawaTira",
                    Opis = "ERR ztId: " + ztId + " ztNr: " + ztNr,
                    Rodzaj = RodzajLoguSerwisowego.WMS,
                    Serwisant = null,
                    Status = StatusLoguSerwisowego.DoWyslania
                };
                log.Zapisz(this);
                err = "Błąd odprawy: " + e.Message;
                return false;
            }
            err = "";
            return zwr;

        }
        #endregion

        #region likwidacja etykiety, aktywacja lokalizacji

        /// <summary>
        /// Liquidates the label read by a collector: checks the label kind as WMSAktywujEtykiete
        /// does, then hands its WMS data to the overload below.
        /// </summary>
        public bool WMSUsunEtykiete(out string err, string kodKreskowy, int userId)
        {
            var ean = new EAN13Etykiety(kodKreskowy, this);
            if (ean.Rodzaj != RodzajEtykiety.NaklejkaWP && ean.Rodzaj != RodzajEtykiety.Zawieszka && ean.Rodzaj != RodzajEtykiety.Paleta &&
                (ean.Rodzaj != RodzajEtykiety.NaklejkaProsta || ean.Naklejka.Rodzaj != RodzajNaklejki.TowarPlaski))
            {
                err = "Błędna etykieta";
                return false;
            }
            // err must be assigned before it can be passed by ref to the overload.
            err = null;
            return WMSUsunEtykiete(ref err, ean.WMS, userId);
        }

        /// <summary>
        /// Liquidates an active label: it leaves the warehouse with nothing remaining, status
        /// Usunieta, at its last location. Only a Kierownik or Brygadzista may do it, and not while
        /// its location or its goods are under stocktaking. Returns false with the reason in err.
        /// </summary>
        public bool WMSUsunEtykiete(ref string err, ILokalizowany wms, int userId)
        {
            if (wms == null || wms.WMS_Status != StatusWMS.Aktywny)
            {
                err = "Zlikwidować można tylko aktywną etkietę";
                return false;
            }

            Uzytkownik user;
            Inwentaryzacja[] inwentaryzacje;
            // The stocktaking load runs only when the user load succeeded, because ||
            // short-circuits.
            if (!Uzytkownik.Wczytaj(out user, this, BazaMagazyn, BazaKadry, userId)
                || !Inwentaryzacja.Wczytaj_WgStatusTw(out inwentaryzacje, this, BazaMagazyn, BazaKadry, StatusInwtaryzacji.Aktywna, wms.WMS_TowarId))
            {
                err = "Błąd wczytywania danych o etykiecie";
                return false;
            }
            if (user.Rola != Rola.Kierownik && user.Rola != Rola.Brygadzista)
            {
                err = "Zlikwidować etykietę może tylko Brygadzista lub Kierownik";
                return false;
            }
            // A label without a location skips this check. Only the Inwentura status blocks
            // liquidation; the location's kind and other statuses are not checked.
            if (wms.WMS_LokalizacjaWMS != null && wms.WMS_LokalizacjaWMS.Status == StatusLokalizacjiWMS.Inwentura)
            {
                err = "Lokalizacja jest zablokowana z powodu inwentaryzacji";
                return false;
            }
            if (inwentaryzacje.Any())
            {
                err = "Trwa inwentaryzacja tego asortymentu";
                return false;
            }

            // Location and warehouse are left as they are; only status, quantity, sub-assignment
            // and date change.
            wms.WMS_DataStatusu = DateTime.Now;
            wms.WMS_Status = StatusWMS.Usunieta;
            wms.WMS_IloscPozostala = 0;
            wms.WMS_PodPrzydzial = null;
            // This save passes the database and checks the result; on failure no log entry is
            // written.
            if (!wms.ZapiszTylkoDaneWMS(this))
            {
                err = "Błąd zapisu etykiety";
                return false;
            }
            err = "";
            new LogSerwisowy(this, BazaMagazyn, BazaKadry)
            {
                Id = 0,
                Data = CzasSerwera(),
                Nazwa = "WMSUsunEtykiete",
                Opis = wms.WMS_RodzajObiektu + " " + wms.WMS_IdObiektu + " - " + userId,
                Rodzaj = RodzajLoguSerwisowego.WMS,
                Serwisant = null,
                Status = StatusLoguSerwisowego.Brak
            }.Zapisz(this);
            return true;
        }

        /// <summary>
        /// Activates an inactive location, so labels can be put into it again.
        /// </summary>
        public bool MWSAktywacjaLokalizacji(ref string err, int lokalizacjaId)
        {
            return ZmienStatusLokalizacji(ref err, lokalizacjaId, StatusLokalizacjiWMS.Nieaktywna, StatusLokalizacjiWMS.Aktywna);
        }

        /// <summary>
        /// Deactivates an active location. A location that still holds active labels stays active.
        /// </summary>
        public bool MWSDeaktywacjaLokalizacji(ref string err, int lokalizacjaId)
        {
            return ZmienStatusLokalizacji(ref err, lokalizacjaId, StatusLokalizacjiWMS.Aktywna, StatusLokalizacjiWMS.Nieaktywna);
        }

        /// <summary>
        /// Changes a location from status z to status na. The location must currently be in z, and
        /// a location being deactivated must hold no active labels.
        /// </summary>
        private bool ZmienStatusLokalizacji(ref string err, int lokalizacjaId, StatusLokalizacjiWMS z, StatusLokalizacjiWMS na)
        {
            LokalizacjaWMS lokalizacja;
            if (!LokalizacjaWMS.Wczytaj(out lokalizacja, this, BazaMagazyn, BazaKadry, lokalizacjaId))
            {
                err = "Błąd wczytywania danych o lokalizacji";
                return false;
            }
            if (lokalizacja.Status != z)
            {
                // Inwentura takes priority in the message. Otherwise a failed deactivation reports
                // the location as inactive, and a failed activation reports it as already active.
                err = lokalizacja.Status == StatusLokalizacjiWMS.Inwentura ? "Lokalizacja jest zablokowana z powodu inwentaryzacji"
                    : z == StatusLokalizacjiWMS.Aktywna ? "Lokalizacja jest nieaktywna" : "Lokalizacja jest już aktywna";
                return false;
            }
            // Only deactivation checks for active labels; activation makes no such check.
            if (na == StatusLokalizacjiWMS.Nieaktywna)
            {
                WMS[] elementy;
                if (!WMS.Wczytaj_WszystkieAktywneElementyLokalizacji(out elementy, this, BazaMagazyn, BazaKadry, lokalizacjaId, null))
                {
                    err = "Błąd wczytywania danych o lokalizacji";
                    return false;
                }
                if (elementy.Any())
                {
                    err = "Lokalizacja nie jest pusta";
                    return false;
                }
            }
            // The status is set only after all checks and then saved; a failed save returns false.
            lokalizacja.Status = na;
            if (!lokalizacja.Zapisz(this))
            {
                err = "Błąd zapisu lokalizacji";
                return false;
            }
            err = "";
            return true;
        }
        #endregion
    }
}

using tordeTo.Encje;
using InsERT;
using Produkcja.IndywidualneRozwiazania.Cyvavo;
using System;
using System.Linq;
using System.Windows.Forms;
using adKontrolki;
using DevExpress.XtraSplashScreen;


namespace Produkcja.SferaSubiekt
{
    public static partial class Sfera
    {
        /// <summary>
        /// Creates a new semi-product as a komplet with one component (surId, quantity surIlosc),
        /// placed in the semi-product group. When _navireo is null it starts the configured ERP
        /// itself and shows a wait form over okno, and it closes that ERP again before returning.
        /// klientId goes to the "Właściciel" custom field, and masowa adds the feature
        /// ParametryZaopatrzenie.CechaMasowaId. Returns false with err set on any failure; no
        /// exception escapes the method.
        /// </summary>
        public static bool DodajPolprodukt(out string err, InsERT.Navireo _navireo, System.Windows.Forms.Form okno, string symbol, string nazwa, string jm, decimal masa, int klientId, string opis, bool masowa, int surId, decimal surIlosc, decimal dlugoscSurowca)
        {
            // All COM references are declared before the try so the finally block can release
            // whichever of them were obtained before a failure, whatever step it happened at.
            InsERT.GT gt = null;
            InsERT.Subiekt sfera = null;
            InsERT.Navireo navireo = null;
            InsERT.TowaryManager towaryManager = null;
            InsERT.Towar towar = null;
            InsERT.TwMiary miary = null;
            InsERT.TwSkladniki skladniki = null;
            InsERT.TwSkladnik skladnik = null;
            InsERT.TwCechy cechy = null;
            InsERT.TwCecha cecha = null;

            // err is assigned first because it is an out parameter and every return path must have
            // set it; from here on it also serves as the label of the step in progress.
            err = "";

            try
            {
                // With a caller-supplied Navireo there is no wait form and no startup, and the
                // finally block leaves that session open because its close is guarded by _navireo
                // == null.
                if (_navireo != null)
                {
                    navireo = _navireo;
                    towaryManager = navireo.TowaryManager;
                }
                else
                {
                    // Any other ERP kind ends the call before the wait form is shown; the finally
                    // block still runs but finds nothing to release or close.
                    if (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo && Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT)
                    {
                        err = "Brak ERP";
                        return false;
                    }

                    // The wait form appears only when this method starts the ERP itself, with a
                    // caption chosen by ERP kind; the empty catch means a failure to show it does
                    // not stop the work.
                    try
                    {
                        Type type = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                        DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, type, false, false);
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                        if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");
                        if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");
                    }
                    catch { }

                    if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                    {
                        // On a failed startup the partly started session is closed right away, and
                        // the message UruchomSfere returned in err is replaced by a fixed text.
                        if (!UruchomSfere(out err, out gt, out sfera, -1, null, true))
                        {
                            ZamknijSfere(gt, sfera);
                            err = "Błąd uruchamiania Subiekta GT.";
                            return false;
                        }
                        towaryManager = sfera.TowaryManager;
                    }

                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                    {
                        // Same as the Subiekt GT branch: on failure the Navireo instance is closed
                        // and UruchomNavireo's own message is replaced by a fixed text.
                        if (!UruchomNavireo(out err, out navireo, -1, null, false))
                        {
                            ZamknijNavireo(navireo);
                            err = "Błąd uruchamiania Navireo.";
                            return false;
                        }
                        towaryManager = navireo.TowaryManager;
                    }
                }

                // From here on, every step first writes its label into err. If the step throws,
                // the catch block puts the translated exception text in front of that label, so a
                // failure while setting Masa yields "<translated text> Pole: Masa".
                err = "Dodaj komplet";
                // DodajKomplet creates a new set-type item; its content is the component added
                // through Skladniki below.
                towar = towaryManager.DodajKomplet();
                err = "Pole: Symbol";
                towar.Symbol = symbol;
                err = "Pole: Nazwa";
                // Names longer than 50 characters are cut to the first 50, so a 63-character name
                // loses its last 13; a null nazwa throws here and is reported with the "Pole:
                // Nazwa" label.
                if (nazwa.Length > 50) towar.Nazwa = nazwa.Substring(0, 50);
                else towar.Nazwa = nazwa;
                err = "Pole: Grupa";
                towar.GrupaId = RI_ZP.Cyvavo_GrupaPolprodukty;
                err = "Pole: Jm";
                miary = towar.Miary;
                // The base unit is stored lower-cased, so "KG" becomes "kg"; a null jm throws and
                // is reported under "Pole: Jm".
                miary.Podstawowa = jm.ToLower();
                    
                err = "Pole: Skladniki";
                skladniki = towar.Skladniki;
                // Adds exactly one component, the raw material surId; Dodaj returns a generic
                // object that is cast so its quantity can be set.
                skladnik = (InsERT.TwSkladnik)skladniki.Dodaj(surId);
                skladnik.Ilosc = surIlosc;

                err = "Pole: Masa";
                towar.Masa = masa;
                err = "Pole: Opis";
                towar.Opis = opis;
                err = "Pole: Masowy";
                // When masowa is false nothing is added, so a new item starts without that
                // feature.
                if (masowa)
                {
                    cechy = towar.Cechy;
                    // The added feature object is not used afterwards and is released at once. If
                    // Dodaj throws, the inner finally still runs but cecha is null, so it has
                    // nothing to release.
                    try
                    {
                        cecha = (InsERT.TwCecha)cechy.Dodaj(Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId);
                    }
                    finally
                    {
                        if (cecha != null)
                        {
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(cecha);
                            cecha = null;
                        }
                    }
                }

                err = "Pole: Właściciel";
                // Written on every call, so the owner field always holds the given klientId,
                // including 0.
                towar.set_PoleWlasne("Właściciel", klientId);

                // Only a positive length is written; zero or a negative value leaves "Długość
                // Surowca" unset on the new item.
                if (dlugoscSurowca > 0)
                    towar.set_PoleWlasne("Długość Surowca", dlugoscSurowca);


                //Zakończenie procesu
                try
                {
                    // The wait form is closed before Zapisz. The finally block repeats this check
                    // so error paths also close it, and the IsSplashFormVisible test keeps a
                    // second close from running once the form is gone.
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                        SplashScreenManager.CloseForm();
                }
                catch { }

                // Zapisz stores the item and Zamknij ends its editing. Zamknij is called once more
                // in the finally block, inside its own try/catch.
                if (towar != null)
                {
                    towar.Zapisz();
                    towar.Zamknij();
                }
                else
                {
                    err = $"Błąd zakładania półproduktu - {symbol}";
                    return false;
                }

                // err is cleared so a successful call does not hand back the last step label.
                err = "";
                return true;
            }
            catch (System.Exception ex)
            {
                // Combines the translated COM error with the step label held in err at the moment
                // of failure.
                err = TranslateCOMException(ex) + " " + err;
                if (err.Length == 0) err = ex.Message + " " + err;
                return false;
            }
            finally
            {
                // Release order is features, feature collection, component, component collection,
                // units, item, manager, then the ERP session, so each child object is released
                // before the object it came from.
                if (cecha != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(cecha);
                    cecha = null;
                }

                if (cechy != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(cechy);
                    cechy = null;
                }

                if (skladnik != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(skladnik);
                    skladnik = null;
                }

                if (skladniki != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(skladniki);
                    skladniki = null;
                }

                if (miary != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(miary);
                    miary = null;
                }

                if (towar != null)
                {
                    // The repeat Zamknij sits in its own try/catch so an error there cannot skip
                    // the remaining releases or the session close.
                    try { towar.Zamknij(); }
                    catch { }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(towar);
                    towar = null;
                }

                // The manager reference is released in every case, including when it came from the
                // caller's Navireo; only that caller-owned session itself stays open.
                if (towaryManager != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(towaryManager);
                    towaryManager = null;
                }

                // Subiekt GT is closed whenever that ERP is configured; gt and sfera are locals,
                // so they are null unless this call started them. Navireo is closed only when this
                // call started it.
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) ZamknijSfere(gt, sfera);
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo && _navireo == null)
                    ZamknijNavireo(navireo);

                // Closes the wait form on paths that left it open, such as an exception thrown
                // before the close at the end of the try block.
                try
                {
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                        SplashScreenManager.CloseForm();
                }
                catch { }
            }
        }
        /// <summary>
        /// Loads the existing item polprdukt.Id and overwrites symbol, name, group, unit, mass,
        /// description and custom fields. Components and the CechaMasowaId feature change only
        /// where the polprdukt snapshot differs from the requested values. Otherwise it follows the
        /// same startup, error-label and release rules as DodajPolprodukt, and adds one delayed
        /// retry for errors whose text contains both "unknown" and "error".
        /// </summary>
        public static bool AktualizujPolprodukt(out string err, InsERT.Navireo _navireo, System.Windows.Forms.Form okno, ITowarERP polprdukt, string symbol, string nazwa, string jm, decimal masa, int klientId, string opis, bool masowa, int surId, decimal surIlosc, decimal dlugoscSurowca)
        {
            InsERT.GT gt = null;
            InsERT.Subiekt sfera = null;
            InsERT.Navireo navireo = null;
            InsERT.TowaryManager towaryManager = null;
            InsERT.Towar towar = null;
            InsERT.TwMiary miary = null;
            InsERT.TwSkladniki skladniki = null;
            InsERT.TwSkladnik skladnik = null;
            InsERT.TwCechy cechy = null;
            InsERT.TwCecha cecha = null;

            // Set only in the catch block and never reset, so there are at most two attempts: the
            // first, then one retry 20 seconds later.
            bool dodano = false;
            do
            {
                // Only the retry pass waits; the first pass starts at once.
                if (dodano)
                {
                    //Wystąpił błąd, czekamy 20 sekund i ponawiamy próbę
                    System.Threading.Thread.Sleep(20*1000);
                }
                // err is reset on each attempt so a label left by the failed attempt cannot reach
                // the retry's result.
                err = "";


                // The whole procedure, including ERP startup, runs again on a retry; the previous
                // attempt's finally block has already released its objects and closed any session
                // it opened.
                try
                {
                    if (_navireo != null)
                    {
                        navireo = _navireo;
                        towaryManager = navireo.TowaryManager;
                    }
                    else
                    {
                        if (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo && Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT)
                        {
                            err = "Brak ERP";
                            return false;
                        }

                        try
                        {
                            Type type = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, type, false, false);
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                            if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");
                            if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");
                        }
                        catch { }

                        if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                        {
                            if (!UruchomSfere(out err, out gt, out sfera, -1, null, true))
                            {
                                ZamknijSfere(gt, sfera);
                                err = "Błąd uruchamiania Subiekta GT.";
                                return false;
                            }
                            towaryManager = sfera.TowaryManager;
                        }

                        if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                        {
                            if (!UruchomNavireo(out err, out navireo, -1, null, false))
                            {
                                ZamknijNavireo(navireo);
                                err = "Błąd uruchamiania Navireo.";
                                return false;
                            }
                            towaryManager = navireo.TowaryManager;
                        }
                    }

                    err = "WczytajTowar";
                    // Loads the existing item by the snapshot's Id. The fields set below overwrite
                    // the stored values rather than merging with them.
                    towar = towaryManager.WczytajTowar(polprdukt.Id);
                    err = "Pole: Symbol";
                    towar.Symbol = symbol;
                    err = "Pole: Nazwa";
                    if (nazwa.Length > 50) towar.Nazwa = nazwa.Substring(0, 50);
                    else towar.Nazwa = nazwa;
                    err = "Pole: Grupa";
                    towar.GrupaId = RI_ZP.Cyvavo_GrupaPolprodukty;
                    err = "Pole: Miary";
                    miary = towar.Miary;
                    err = "Pole: Jm";
                    miary.Podstawowa = jm.ToLower();
                    
                    err = "Pole: Składniki";
                    // The first component (1-based get_Element(1)) is replaced unless all of these
                    // hold: snapshot and live counts match, the count is nonzero, its TowarId is
                    // surId, and its Ilosc is surIlosc. For example, with one component of TowarId
                    // 12 and Ilosc 2.5 stored, a call with surId 12 and surIlosc 3 replaces it,
                    // while surIlosc 2.5 leaves it untouched.
                    skladniki = towar.Skladniki;
                    //Skladniki musza byc ustawione na pierwsza pozycje w skladnik towaru
                    if (!((polprdukt.Skladniki.Count() == skladniki.Liczba) && (polprdukt.Skladniki.Count() != 0) && ((int)((InsERT.TwSkladnik)skladniki.get_Element(1)).TowarId == surId)) || (decimal)((InsERT.TwSkladnik)skladniki.get_Element(1)).Ilosc != surIlosc)
                    {
                        // The removed element is released immediately because the same variable
                        // then holds the newly added component, which the finally block releases.
                        skladnik = (InsERT.TwSkladnik)skladniki.get_Element(1);
                        skladnik.Usun();
                        MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(skladnik);
                        skladnik = null;
                        skladnik = (InsERT.TwSkladnik)skladniki.Dodaj(surId);
                        skladnik.Ilosc = surIlosc;
                    }

                    err = "Pole: Masa";
                    towar.Masa = masa;
                    err = "Pole: Opis";
                    towar.Opis = opis;
                    err = "Pole: Masowy";
                    // The feature is added only when masowa is set and the snapshot has no feature
                    // with CechaMasowaId, so an item that already carries it is not given a second
                    // entry.
                    if (masowa && polprdukt.Cechy.Count(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) == 0)
                    {
                        cechy = towar.Cechy;
                        try
                        {
                            cecha = (InsERT.TwCecha)cechy.Dodaj(Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId);
                        }
                        finally
                        {
                            if (cecha != null)
                            {
                                MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(cecha);
                                cecha = null;
                            }
                        }
                    }
                    // The reverse case: when masowa is off and the snapshot shows the feature, the
                    // live feature list is searched for it and the entry is deleted.
                    if (!masowa && polprdukt.Cechy.Count(c => c.CechaTowaru_Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId) > 0)
                    {
                        cechy = towar.Cechy;
                        // Elements are numbered from 1, so a Liczba of 3 visits get_Element(1) to
                        // get_Element(3).
                        for (int i = 0; i < cechy.Liczba; i++)
                        {
                            try
                            {
                                cecha = (InsERT.TwCecha)cechy.get_Element(i + 1);
                                if ((int)cecha.Id == Ustawienia.Handler.ParametryZaopatrzenie.CechaMasowaId)
                                {
                                    // Stops after the first match. The finally below still runs on
                                    // break, so the matched element is released before the loop
                                    // exits.
                                    cecha.Usun();
                                    break;
                                }
                            }
                            finally
                            {
                                if (cecha != null)
                                {
                                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(cecha);
                                    cecha = null;
                                }
                            }
                        }
                    }

                    err = "Pole: Właściciel";
                    // Same owner and length rules as in DodajPolprodukt: the owner is always
                    // overwritten, and a non-positive length leaves the stored "Długość Surowca"
                    // as it was.
                    towar.set_PoleWlasne("Właściciel", klientId);

                    if (dlugoscSurowca > 0)
                        towar.set_PoleWlasne("Długość Surowca", dlugoscSurowca);


                    //Zakończenie procesu
                    try
                    {
                        if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                            SplashScreenManager.CloseForm();
                    }
                    catch { }

                    // Saves the loaded item; on success err is cleared and true is returned,
                    // ending the retry loop.
                    if (towar != null)
                    {
                        towar.Zapisz();
                        towar.Zamknij();
                    }
                    else
                    {
                        err = $"Błąd aktualizacji półproduktu - {symbol}";
                        return false;
                    }

                    err = "";
                    return true;
                }
                catch (System.Exception ex)
                {
                    // Only the first failure is considered for a retry. For example, a translated
                    // message such as "Unknown error ... Pole: Masa" contains both words in any
                    // letter case, so the call retries, while any other text is returned at once.
                    if (!dodano)
                    {
                        err = TranslateCOMException(ex) + " " + err;
                        if (err.ToLower().Contains("unknown") && err.ToLower().Contains("error"))
                        {
                            //Ignorujemy błąd, czekamy 20 sekund i ponawiamy próbę
                            dodano = true;
                            // In a do-while, continue jumps to the while (dodano) test, which is
                            // now true, so the loop restarts; the finally block runs first and
                            // releases everything from this attempt.
                            continue;
                        }
                        if (err.Length == 0) err = ex.Message + " " + err;
                        return false;
                    }
                    else
                    {
                        // A failure on the retry is returned whatever its text, because dodano is
                        // already true.
                        err = TranslateCOMException(ex) + " " + err;
                        if (err.Length == 0) err = ex.Message + " " + err;
                        return false;
                    }

                }

                finally
                {
                    if (cecha != null)
                    {
                        MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(cecha);
                        cecha = null;
                    }

                    if (cechy != null)
                    {
                        MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(cechy);
                        cechy = null;
                    }

                    if (skladnik != null)
                    {
                        MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(skladnik);
                        skladnik = null;
                    }

                    if (skladniki != null)
                    {
                        MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(skladniki);
                        skladniki = null;
                    }

                    if (miary != null)
                    {
                        MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(miary);
                        miary = null;
                    }

                    if (towar != null)
                    {
                        try { towar.Zamknij(); }
                        catch { }
                        MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(towar);
                        towar = null;
                    }

                    if (towaryManager != null)
                    {
                        MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(towaryManager);
                        towaryManager = null;
                    }

                    // Runs once per attempt, so a session started on the first pass is closed
                    // before the 20 second wait and started again on the retry.
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) ZamknijSfere(gt, sfera);
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo && _navireo == null)
                        ZamknijNavireo(navireo);

                    try
                    {
                        if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                            SplashScreenManager.CloseForm();
                    }
                    catch { }
                }
            } while (dodano);
            return false;
        }
        
        /// <summary>
        /// Creates a new basket as a komplet in the basket group. The base unit is "szt.", and a
        /// "paczka" unit is added with conversion factor wPaczce. An optional project feature
        /// (projektId) and logistics custom fields are set. Startup, the error-label mechanism and
        /// the releases match DodajPolprodukt.
        /// </summary>
        public static bool DodajKosz(out string err, InsERT.Navireo _navireo, System.Windows.Forms.Form okno, string symbol, string nazwa, decimal masa, string symbolUdostawcy, decimal wysokosc, int klientId, string opis, decimal wPaczce, decimal mTira, int palet, int lastfall, decimal wysokoscPaczki, int projektId)
        {
            InsERT.GT gt = null;
            InsERT.Subiekt sfera = null;
            InsERT.Navireo navireo = null;
            InsERT.TowaryManager towaryManager = null;
            InsERT.Towar towar = null;
            InsERT.TwMiary miary = null;
            InsERT.TwJm jednostka = null;
            InsERT.TwSkladniki skladniki = null;
            InsERT.TwSkladnik skladnik = null;
            InsERT.TwCechy cechy = null;
            InsERT.TwCecha cecha = null;

            err = "";
            try
            {
                if (_navireo != null)
                {
                    navireo = _navireo;
                    towaryManager = navireo.TowaryManager;
                }
                else
                {
                    if (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo && Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT)
                    {
                        err = "Brak ERP";
                        return false;
                    }

                    try
                    {
                        Type type = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                        DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, type, false, false);
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                        if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");
                        if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");
                    }
                    catch { }

                    if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                    {
                        if (!UruchomSfere(out err, out gt, out sfera, -1, null, true))
                        {
                            ZamknijSfere(gt, sfera);
                            err = "Błąd uruchamiania Subiekta GT.";
                            return false;
                        }
                        towaryManager = sfera.TowaryManager;
                    }

                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                    {
                        if (!UruchomNavireo(out err, out navireo, -1, null, false))
                        {
                            ZamknijNavireo(navireo);
                            err = "Błąd uruchamiania Navireo.";
                            return false;
                        }
                        towaryManager = navireo.TowaryManager;
                    }
                }


                err = "DodajKomplet";
                towar = towaryManager.DodajKomplet();
                err = "Pole: Symbol";
                towar.Symbol = symbol;
                err = "Pole: Nazwa";
                if (nazwa.Length > 50) towar.Nazwa = nazwa.Substring(0, 50);
                else towar.Nazwa = nazwa;
                err = "Pole: Grupa";
                // Baskets go to the basket group, whereas semi-products go to the semi-product
                // group.
                towar.GrupaId = RI_ZP.Cyvavo_GrupaKosze;
                err = "Pole: Symbol u dostawcy";
                towar.SymbolUDostawcy = symbolUdostawcy;
                err = "Pole: Wysokosc";
                towar.Wysokosc = wysokosc;
                err = "Pole: Jm";
                miary = towar.Miary;
                // The base unit is always "szt." whatever the caller passes; unlike the
                // semi-product methods there is no unit parameter.
                miary.Podstawowa = "szt.";
                err = "Pole: Jm paczka";
                // Adds the packaging unit "paczka" with Przelicznik set to wPaczce, its conversion
                // factor against the base unit "szt.".
                jednostka = (InsERT.TwJm)miary.Dodaj("paczka");
                jednostka.Przelicznik = wPaczce;
                err = "Pole: Typ projektu";

                // The feature collection is taken even when projektId is 0, and is released in the
                // finally block either way.
                cechy = towar.Cechy;
                // A projektId of 0 means no project feature; any other value is added as a feature
                // id.
                if (projektId != 0)
                {
                    try
                    {
                        cecha = (InsERT.TwCecha)cechy.Dodaj(projektId);
                    }
                    finally
                    {
                        if (cecha != null)
                        {
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(cecha);
                            cecha = null;
                        }
                    }
                }

                err = "Pole: Masa";
                towar.Masa = masa;
                err = "Pole: Opis";
                towar.Opis = opis;
                err = "Pole: Właściciel";
                // Owner, TIR occupancy, pallet count and package height are written on every call,
                // even when the value is 0.
                towar.set_PoleWlasne("Właściciel", klientId);
                err = "Pole: Zajętość TIRa";
                towar.set_PoleWlasne("Zajętość TIRa", mTira);
                err = "Pole: Ilość palet";
                towar.set_PoleWlasne("Ilość palet", palet);
                err = "Pole: Klasa obciążenia";
                // A lastfall of 0 means no load class is written, and the field stays unset on a
                // new item.
                if (lastfall != 0) towar.set_PoleWlasne("Klasa obciążenia", lastfall);
                err = "Pole: Wysokość Jedn. Logistycznej (paczki)";
                towar.set_PoleWlasne("Wysokość Jedn. Logistycznej (paczki)", wysokoscPaczki);

                //Zakończenie procesu
                try
                {
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                        SplashScreenManager.CloseForm();
                }
                catch { }

                // Saves the new basket; on success err is cleared and true is returned.
                if (towar != null)
                {
                    towar.Zapisz();
                    towar.Zamknij();
                }
                else
                {
                    err = $"Błąd zakładania wyrobu gotowego - {symbol}";
                    return false;
                }

                err = "";
                return true;
            }
            catch (System.Exception ex)
            {
                // Same error shape as the other methods: translated COM text followed by the label
                // of the step that failed. This method makes no retry.
                err = TranslateCOMException(ex) + " " + err;
                if (err.Length == 0) err = ex.Message + " " + err;
                return false;
            }
            finally
            {
                if (cecha != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(cecha);
                    cecha = null;
                }

                if (cechy != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(cechy);
                    cechy = null;
                }

                if (skladnik != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(skladnik);
                    skladnik = null;
                }

                if (skladniki != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(skladniki);
                    skladniki = null;
                }

                if (jednostka != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(jednostka);
                    jednostka = null;
                }

                if (miary != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(miary);
                    miary = null;
                }

                if (towar != null)
                {
                    try { towar.Zamknij(); }
                    catch { }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(towar);
                    towar = null;
                }

                if (towaryManager != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(towaryManager);
                    towaryManager = null;
                }

                // Closes only a session started here; a caller-supplied Navireo stays open.
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) ZamknijSfere(gt, sfera);
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo && _navireo == null)
                    ZamknijNavireo(navireo);

                try
                {
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                        SplashScreenManager.CloseForm();
                }
                catch { }
            }
        }
        /// <summary>
        /// Loads the existing basket kosz.Id and overwrites its plain fields and custom fields. The
        /// "paczka" unit and the project feature are only added, never changed or removed, and only
        /// when the kosz snapshot lacks them. Startup, the error labels and the releases match
        /// DodajKosz, with no retry.
        /// </summary>
        public static bool AktualizujKosz(out string err, InsERT.Navireo _navireo, System.Windows.Forms.Form okno, ITowarERP kosz, string symbol, string nazwa, decimal masa, string symbolUdostawcy, decimal wysokosc, int klientId, string opis, decimal wPaczce, decimal mTira, int palet, int lastfall, decimal wysokoscPaczki, int projektId)
        {
            InsERT.GT gt = null;
            InsERT.Subiekt sfera = null;
            InsERT.Navireo navireo = null;
            InsERT.TowaryManager towaryManager = null;
            InsERT.Towar towar = null;
            InsERT.TwMiary miary = null;
            InsERT.TwJm jednostka = null;
            InsERT.TwSkladniki skladniki = null;
            InsERT.TwSkladnik skladnik = null;
            InsERT.TwCechy cechy = null;
            InsERT.TwCecha cecha = null;

            err = "";
            try
            {
                if (_navireo != null)
                {
                    navireo = _navireo;
                    towaryManager = navireo.TowaryManager;
                }
                else
                {
                    if (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo && Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT)
                    {
                        err = "Brak ERP";
                        return false;
                    }

                    try
                    {
                        Type type = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                        DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, type, false, false);
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                        if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");
                        if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");
                    }
                    catch { }

                    if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                    {
                        if (!UruchomSfere(out err, out gt, out sfera, -1, null, true))
                        {
                            ZamknijSfere(gt, sfera);
                            err = "Błąd uruchamiania Subiekta GT.";
                            return false;
                        }
                        towaryManager = sfera.TowaryManager;
                    }

                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                    {
                        if (!UruchomNavireo(out err, out navireo, -1, null, false))
                        {
                            ZamknijNavireo(navireo);
                            err = "Błąd uruchamiania Navireo.";
                            return false;
                        }
                        towaryManager = navireo.TowaryManager;
                    }
                }

                err = "WczytajTowar";
                // Loads the stored basket by the snapshot's Id. The fields below overwrite the
                // stored values.
                towar = towaryManager.WczytajTowar(kosz.Id);
                err = "Pole: Symbol";
                towar.Symbol = symbol;
                err = "Pole: Nazwa";
                if (nazwa.Length > 50) towar.Nazwa = nazwa.Substring(0, 50);
                else towar.Nazwa = nazwa;
                err = "Pole: Grupa";
                towar.GrupaId = RI_ZP.Cyvavo_GrupaKosze;
                err = "Pole: Symbol u dostawcy";
                towar.SymbolUDostawcy = symbolUdostawcy;
                err = "Pole: Wysokość";
                towar.Wysokosc = wysokosc;
                err = "Pole: Jm";
                miary = towar.Miary;
                // The base unit is reset to "szt." on every update.
                miary.Podstawowa = "szt.";
                err = "Pole: Jm paczka";
                // The unit is added only when the snapshot has no unit named exactly "paczka". An
                // existing one keeps its conversion factor, so with a stored factor of 12 and
                // wPaczce 20 the factor stays 12.
                if (kosz.JednostkiMiary.Count(j => j.NazwaJednMiary == "paczka") == 0)
                {
                    jednostka = (InsERT.TwJm)miary.Dodaj("paczka");
                    jednostka.Przelicznik = wPaczce;
                }
                err = "Pole: Typ projektu";
                // A nonzero projektId is added only if the snapshot lacks that feature. Features
                // already on the item are never removed, so switching projektId adds the new
                // feature next to the earlier one.
                if (projektId != 0)
                {
                    if (kosz.Cechy.Count(c => c.CechaTowaru_Id == projektId) == 0)
                    {
                        cechy = towar.Cechy;
                        try
                        {
                            cecha = (InsERT.TwCecha)cechy.Dodaj(projektId);
                        }
                        finally
                        {
                            if (cecha != null)
                            {
                                MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(cecha);
                                cecha = null;
                            }
                        }
                    }
                }

                err = "Pole: Masa";
                towar.Masa = masa;
                err = "Pole: Opis";
                towar.Opis = opis;
                err = "Pole: Właściciel";
                // Owner, TIR occupancy, pallet count and package height are overwritten on every
                // update, including with 0.
                towar.set_PoleWlasne("Właściciel", klientId);
                err = "Pole: Zajętość TIRa";
                towar.set_PoleWlasne("Zajętość TIRa", mTira);
                err = "Pole: Ilość palet";
                towar.set_PoleWlasne("Ilość palet", palet);
                err = "Pole: Klasa obciążenia";
                // A lastfall of 0 leaves the stored load class as it was, instead of clearing it.
                if (lastfall != 0) towar.set_PoleWlasne("Klasa obciążenia", lastfall);
                err = "Pole: Wysokość Jedn. Logistycznej (paczki)";
                towar.set_PoleWlasne("Wysokość Jedn. Logistycznej (paczki)", wysokoscPaczki);

                //Zakończenie procesu
                try
                {
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                        SplashScreenManager.CloseForm();
                }
                catch { }

                // Saves the changes and ends editing; on success err is cleared and true is
                // returned.
                if (towar != null)
                {
                    towar.Zapisz();
                    towar.Zamknij();
                }
                else
                {
                    err = $"Błąd aktualizacji wyrobu gotowego - {symbol}";
                    return false;
                }

                err = "";
                return true;
            }
            catch (System.Exception ex)
            {
                // Same error shape as in AktualizujPolprodukt's final failure, but returned on the
                // first error, since this method has no retry loop.
                err = TranslateCOMException(ex) + " " + err;
                if (err.Length == 0) err = ex.Message + " " + err;
                return false;
            }
            finally
            {
                if (cecha != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(cecha);
                    cecha = null;
                }

                if (cechy != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(cechy);
                    cechy = null;
                }

                if (skladnik != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(skladnik);
                    skladnik = null;
                }

                if (skladniki != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(skladniki);
                    skladniki = null;
                }

                if (jednostka != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(jednostka);
                    jednostka = null;
                }

                if (miary != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(miary);
                    miary = null;
                }

                if (towar != null)
                {
                    try { towar.Zamknij(); }
                    catch { }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(towar);
                    towar = null;
                }

                if (towaryManager != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(towaryManager);
                    towaryManager = null;
                }

                // Closes only a session held in this call's locals; a caller-supplied Navireo
                // stays open for the caller.
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) ZamknijSfere(gt, sfera);
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo && _navireo == null)
                    ZamknijNavireo(navireo);

                try
                {
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                        SplashScreenManager.CloseForm();
                }
                catch { }
            }
        }
    }
}

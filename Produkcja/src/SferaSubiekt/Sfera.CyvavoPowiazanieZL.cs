/*
 * Links the positions of the ZL document dokZL to existing production orders (Zlecenie) without
 * creating a new ZP. When stock reservations are given, it first moves that stock to the
 * document's warehouse on an MM created through Subiekt GT or Navireo. With no reservations, only
 * database work is done: each podpiecie becomes a ZlecenieElement on its order, the matching ZL
 * position gets a status text, and the document gets a flag listing the order names. With
 * reservations, an ERP session is opened and the MM is built, saved or shown, and linked to dokZL;
 * only after that does the same order linking run. A DevExpress wait form is shown during the work
 * and a finally block closes it on every exit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using InsERT;





namespace Produkcja.SferaSubiekt
{
    public static partial class Sfera
    {
        /// <summary>
        /// The out flags carry the outcome, not the return value. Every path sets powiazania to
        /// null and sets powiazanoCalkowicie equal to powiazano, and przerwij is true exactly when
        /// nothing was linked. The lookup failures ("error 001", "error 002") still return true,
        /// while ERP, MM and exception failures return false, so callers must read przerwij and
        /// powiazano. In podpiecia, Item1 is the document position, Item2 the order and Item4 the
        /// quantity of the new element.
        /// </summary>
        public static bool Cyvavo_PowiazZLbezProdukcji(out bool przerwij, out bool powiazano, out bool powiazanoCalkowicie, out adWspolne.Tuple2<tordeTo.Encje.IPozycjaDokumentuERP, adBazaProdukcja.Encje.Zlecenie, decimal, decimal>[] powiazania, Form okno, tordeTo.Encje.IUzytkownikERP innyUser, tordeTo.Encje.IDokumentERP dokZL, bool wyswietlMM, bool wylaczUprawnienia, adWspolne.Tuple2<tordeTo.Encje.IPozycjaDokumentuERP, adBazaProdukcja.Encje.Zlecenie, decimal, decimal>[] podpiecia, adWspolne.Tuple2<tordeTo.Encje.IPozycjaDokumentuERP, decimal>[] rezerwacjeZapasow)
        {
            // An empty reservation list selects the database-only path. rezerwacjeZapasow must not
            // be null, since Count() is called on it directly.
            if (rezerwacjeZapasow.Count() == 0) // wszystko produkcja bez uwzględniania WMS
            {
                try
                {
                    #region Okno
                    // Setting up the wait form is best effort: any exception from the splash
                    // manager is swallowed, so a UI problem never stops the linking. A wait form
                    // that is already visible is closed first so a fresh one can be shown.
                    try
                    {
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.CloseWaitForm();

                        Type type = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                        DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, type, false, false);
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Powiązywanie Zleceń");

                        // DoEvents pumps pending messages so the wait form paints before the
                        // blocking database work that follows on the UI thread.
                        Application.DoEvents();
                    }
                    catch { }
                    #endregion

                    Produkcja.IndywidualneRozwiazania.Cyvavo.ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] tmpZLPozycje;
                    // Fetches one ZL row per document position; each row's ZleceniePozycjaId holds
                    // the position id. The count is compared with the number of distinct ids
                    // because several podpiecia may share a position: ids 7, 7 and 9 need exactly
                    // 2 rows. The First lookups below rely on a row being found for every position
                    // id.
                    if (Produkcja.IndywidualneRozwiazania.Cyvavo.CyvavoBazaGTExt.PobierzPozycjeZLwgIdPozycjiDokZL(Program.BazaMagazyn, out tmpZLPozycje, podpiecia.Select(p => p.Item1.Id).ToArray()) && tmpZLPozycje.Count() == podpiecia.Select(p => p.Item1.Id).Distinct().Count())
                    {
                        // Collects the distinct orders touched, used only to build the flag text.
                        List<adBazaProdukcja.Encje.Zlecenie> zlecenia = new List<adBazaProdukcja.Encje.Zlecenie>();
                        foreach (adWspolne.Tuple2<tordeTo.Encje.IPozycjaDokumentuERP, adBazaProdukcja.Encje.Zlecenie, decimal, decimal> pow in podpiecia)
                        {
                            // Each podpiecie becomes a new element (Id 0) of kind PodpietaPozycja
                            // with nothing realised yet. PozycjaDokGT_Id stores the fetched ZL
                            // row's Id, not the document position id.
                            adBazaProdukcja.Encje.ZlecenieElement zlElement = new adBazaProdukcja.Encje.ZlecenieElement(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                            {
                                Id = 0,
                                DoUsuniecia = false,
                                Ilosc = pow.Item4,
                                KodDostawy = "",
                                Rodzaj = adBazaProdukcja.Encje.RodzajElementu.PodpietaPozycja,
                                Towar_Id = pow.Item1.Towar_Id,
                                Zlecenie = pow.Item2,
                                Zrealizowano = 0M,
                                PozycjaDokGT_Id = tmpZLPozycje.First(p => p.ZleceniePozycjaId == pow.Item1.Id).Id
                            };

                            // The element is added to the order in memory and then saved with
                            // ZapiszTylkoElementy. The save runs inside the loop, once per
                            // podpiecie, so no single step covers all of them.
                            pow.Item2.Elementy.Add(zlElement);
                            pow.Item2.ZapiszTylkoElementy();

                            // Zrealizowano was just set to 0, so the text is "realizowane na: "
                            // plus the order name whenever Ilosc is positive; for example, Ilosc 4
                            // gives 0 < 4. Only an Ilosc of 0 or less yields "zrealizowano na: ".
                            Produkcja.IndywidualneRozwiazania.Cyvavo.RI_ZP.AktualizujDaneNaPozycjiZL(tmpZLPozycje.First(p => p.ZleceniePozycjaId == pow.Item1.Id).Id, zlElement.Zrealizowano, zlElement.Zrealizowano < zlElement.Ilosc ? "realizowane na: " + pow.Item2.Nazwa : "zrealizowano na: " + pow.Item2.Nazwa);

                            // Duplicates are detected by order Id, not by reference: podpiecia to
                            // orders 12, 5 and 12 leave two entries.
                            if (zlecenia.Count(z => z.Id == pow.Item2.Id) == 0) //dodaj do listy zleceń raportu wszystkie które zostały powiązane
                                zlecenia.Add(pow.Item2);
                        } //end foreach

                        // The flag text lists the order names sorted by order Id and joined with
                        // ", ", so orders 12 and 5 give the name of 5 first. The flag is written
                        // as the currently selected user's GT user, not innyUser.
                        UstawFlageNaDokumencie(dokZL.Id, "", "", Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT, Produkcja.IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_ZK_pw_Zlecenie, String.Join(", ", zlecenia.OrderBy(z => z.Id).Select(z => z.Nazwa).ToArray()), true);

                        #region Okno
                        // The wait form is closed before the message box appears; the finally
                        // block then finds it not visible and skips closing it.
                        try
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                        catch { }
                        #endregion

                        MessageBox.Show(dokZL.NrPelny + " zostało powiązane bez tworzenia nowego ZP.", "Powiązanie ZL", MessageBoxButtons.OK, MessageBoxIcon.Information);

                        // Success outputs: the linking is finished and no further powiazania are
                        // returned.
                        przerwij = false;
                        powiazano = true;
                        powiazanoCalkowicie = true;
                        powiazania = null;
                        return true;
                    }
                    else
                    {
                        #region Okno
                        try
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                        catch { }
                        #endregion

                        // Reached when the lookup call fails or returns a different number of rows
                        // than there are distinct positions; nothing has been written to the
                        // orders at this point.
                        MessageBox.Show("Wystąpił błąd podczas powiązywania Zlecenia logistycznego", "Błąd powiązywania", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // Writes a service log entry with code "error 001" and the document id,
                        // with status DoWyslania.
                        new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                        {
                            Id = 0,
                            Data = Program.BazaProdukcji.CzasSerwera(false),
                            Nazwa = "Cyvavo_PowiazZLbezProdukcji",
                            Opis = "error 001 " + dokZL.Id.ToString(),
                            Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.BladOgolny,
                            Serwisant = null,
                            Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania
                        }.Zapisz(Program.BazaProdukcji, false);

                        // This failure still returns true; przerwij tells the caller to stop.
                        przerwij = true;
                        powiazano = false;
                        powiazanoCalkowicie = false;
                        powiazania = null;
                        return true;
                    }
                }
                finally
                {
                    #region Okno
                    // Runs on every exit from the database-only path. Exceptions thrown by the
                    // linking loop have no catch here, so they reach the caller after the form is
                    // closed.
                    try
                    {
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                    }
                    catch { }
                    #endregion
                }
            }
            else
            {
                Produkcja.IndywidualneRozwiazania.Cyvavo.ZlecenieLogistycznePozycjaZamowienieOdKlientaPozycja[] tmpZLPozycje;
                // Here the lookup covers every position of dokZL, not only the podpiecia, and
                // requires exactly one ZL row per position. Both the MM status texts and the
                // podpiecia loop below look up rows by position id.
                if (Produkcja.IndywidualneRozwiazania.Cyvavo.CyvavoBazaGTExt.PobierzPozycjeZLwgIdPozycjiDokZL(Program.BazaMagazyn, out tmpZLPozycje, dokZL.PozycjeDokumentu.Select(p => p.Id).ToArray()) && tmpZLPozycje.Count() == dokZL.PozycjeDokumentu.Count())
                {
                    InsERT.GT insGT = null;
                    Subiekt Sfera_Subiekt = null;
                    Navireo Sfera_Navireo = null;
                    // problem starts true and stays true only if the MM gets a positive
                    // identifier, or if the MM has no positions and the identifier check is
                    // skipped. When true, the code takes the success branch.
                    bool problem = true;

                    SuDokumentyManager sm = null;
                    SuDokument dok = null;
                    SuDokument dokMM = null;
                    SuPozycje poz = null;

                    // PozycjeDokumentu is cleared only after the lookup above has read it. From
                    // here on, positions come only from the tuples and from tmpZLPozycje.
                    dokZL.PozycjeDokumentu = null;
                    string opis = "";
                    // gtMMid and gtMMnr are declared outside the try so the catch block can put
                    // the MM number in its log.
                    int gtMMid = 0;
                    string gtMMnr = "";

                    try
                    {
                        // Only these two ERP kinds are supported. The early return still passes
                        // through finally, which closes the wait form.
                        if (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo && Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT)
                        {
                            MessageBox.Show("Brak ERP");
                            przerwij = true;
                            powiazano = false;
                            powiazanoCalkowicie = false;
                            powiazania = null;
                            return false;
                        }

                        #region Okno
                        try
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.Default.CloseWaitForm();

                            Type type = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, type, false, false);
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                            // The caption names the ERP being started.
                            if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");
                            if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");

                            Application.DoEvents();
                        }
                        catch { }
                        #endregion

                        if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                        {
                            // Starts a Subiekt session for the warehouse constant from RI_ZP,
                            // acting as innyUser; this call passes true where the Navireo call
                            // passes wylaczUprawnienia. On failure, ZamknijSfere is called with
                            // whatever the out parameters hold, and then the method returns.
                            if (!UruchomSfere(out opis, out insGT, out Sfera_Subiekt, Produkcja.IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_MagazynWyrobowH45, innyUser, true))
                            {
                                ZamknijSfere(insGT, Sfera_Subiekt);
                                MessageBox.Show("Błąd uruchamiania Subiekta GT.");
                                przerwij = true;
                                powiazano = false;
                                powiazanoCalkowicie = false;
                                powiazania = null;
                                return false;
                            }
                            // The document manager comes from whichever session was started; every
                            // document below is created through it.
                            sm = Sfera_Subiekt.SuDokumentyManager;
                        }
                        if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                        {
                            // Starts a Navireo session the same way, with wylaczUprawnienia passed
                            // through.
                            if (!UruchomNavireo(out opis, out Sfera_Navireo, Produkcja.IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_MagazynWyrobowH45, innyUser, wylaczUprawnienia))
                            {
                                ZamknijNavireo(Sfera_Navireo);
                                MessageBox.Show("Błąd uruchamiania Navireo.");
                                przerwij = true;
                                powiazano = false;
                                powiazanoCalkowicie = false;
                                powiazania = null;
                                return false;
                            }
                            sm = Sfera_Navireo.SuDokumentyManager;
                        }

                        // poz is kept in a variable so the finally block can release the positions
                        // collection as a COM object.
                        dokMM = sm.DodajMM();
                        poz = dokMM.Pozycje;

                        // Stock moves from the same fixed warehouse used to start the session into
                        // the ZL document's own warehouse.
                        dokMM.MagazynNadawczyId = Produkcja.IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_MagazynWyrobowH45;
                        dokMM.MagazynOdbiorczyId = dokZL.Magazyn_Id;

                        // Adds one MM line per reservation, by product id, with the quantity in
                        // the unit of measure (IloscJm).
                        foreach (adWspolne.Tuple2<tordeTo.Encje.IPozycjaDokumentuERP, decimal> zap in rezerwacjeZapasow)
                        {
                            InsERT.SuPozycja pozMM = null;

                            // Each line's COM wrapper is released in finally right after use, even
                            // if setting the quantity throws, so references do not pile up across
                            // iterations.
                            try
                            {
                                pozMM = (InsERT.SuPozycja)poz.Dodaj(zap.Item1.Towar_Id);
                                pozMM.IloscJm = zap.Item2;
                            }
                            finally
                            {
                                if (pozMM != null)
                                {
                                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(pozMM);
                                    pozMM = null;
                                }
                            }
                        }
                        // The MM remarks cite the ZL full number.
                        dokMM.Uwagi = "Automatyczny dokument MM z powiązaniami pod realizację " + dokZL.NrPelny;

                        // Saving, showing and linking happen only when at least one line was
                        // added.
                        if (dokMM.Pozycje.Liczba > 0)
                        {
                            #region do ominiecia weryfikacji brakow
                            // The shortage collection is set up before Zapisz or Wyswietl so the
                            // flag applies to them, and its COM object is released straight after.
                            SuBraki braki = null;

                            try
                            {
                                braki = dokMM.PozycjeBrakujace;
                                braki.PomijanieRezerwacji = true;
                            }
                            finally
                            {
                                if (braki != null)
                                {
                                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(braki);
                                    braki = null;
                                } 
                            }
                            #endregion

                            // With wyswietlMM the document is opened in the ERP window instead of
                            // being saved directly. Either way, the identifier check below decides
                            // whether the path continues.
                            if (wyswietlMM)
                            {
                                PokazOkno(Sfera_Navireo, Sfera_Subiekt, "Przesunięcie międzymagazynowe", dokMM.Tytul.ToString(), false);
                                dokMM.Wyswietl(false);
                            }
                            else
                                dokMM.Zapisz();
                            //powiąż MM z ZL
                            if (problem)
                            {
                                // If reading Identyfikator throws or gives 0, problem becomes
                                // false; a positive id such as 1532 keeps it true.
                                try { gtMMid = (int)dokMM.Identyfikator; }
                                catch { problem = false; }
                                if (gtMMid > 0) problem = true;
                                else problem = false;
                            }
                            if (problem)
                            {
                                // Links the MM, by its ERP identifier, to dokZL in the warehouse
                                // database, and keeps the MM's full number for the status texts
                                // and logs.
                                Program.BazaMagazyn.Dokumenty.PowiazDokument((int)dokMM.Identyfikator, dokZL.Id, dokZL.NrPelny);
                                gtMMnr = (string)dokMM.NumerPelny;
                            }
                        }

                        // The MM is closed here; the finally block calls Zamknij again inside a
                        // try/catch and then releases it.
                        dokMM.Zamknij();

                        if (problem)
                        {
                            foreach (adWspolne.Tuple2<tordeTo.Encje.IPozycjaDokumentuERP, decimal> zap in rezerwacjeZapasow)
                            {
                                // Each reserved position gets the moved quantity and the MM
                                // number. The text compares the moved quantity with the position's
                                // IloscMagazynowa: 3 of 5 gives "realizowane na: ", and 5 of 5
                                // gives "zrealizowano na: ".
                                Produkcja.IndywidualneRozwiazania.Cyvavo.RI_ZP.AktualizujDaneNaPozycjiZL(tmpZLPozycje.First(p => p.ZleceniePozycjaId == zap.Item1.Id).Id, zap.Item2, zap.Item2 < zap.Item1.IloscMagazynowa ? "realizowane na: " + gtMMnr : "zrealizowano na: " + gtMMnr);
                            }//end foreach

                            List<adBazaProdukcja.Encje.Zlecenie> zlecenia = new List<adBazaProdukcja.Encje.Zlecenie>();
                            // This is the same order linking as the database-only path. It runs
                            // only after the MM has an identifier, so an exception while building
                            // the MM leaves the orders untouched.
                            foreach (adWspolne.Tuple2<tordeTo.Encje.IPozycjaDokumentuERP, adBazaProdukcja.Encje.Zlecenie, decimal, decimal> pow in podpiecia)
                            {
                                adBazaProdukcja.Encje.ZlecenieElement zlElement = new adBazaProdukcja.Encje.ZlecenieElement(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                                {
                                    Id = 0,
                                    DoUsuniecia = false,
                                    Ilosc = pow.Item4,
                                    KodDostawy = "",
                                    Rodzaj = adBazaProdukcja.Encje.RodzajElementu.PodpietaPozycja,
                                    Towar_Id = pow.Item1.Towar_Id,
                                    Zlecenie = pow.Item2,
                                    Zrealizowano = 0M,
                                    PozycjaDokGT_Id = tmpZLPozycje.First(p => p.ZleceniePozycjaId == pow.Item1.Id).Id
                                };

                                pow.Item2.Elementy.Add(zlElement);
                                pow.Item2.ZapiszTylkoElementy();

                                Produkcja.IndywidualneRozwiazania.Cyvavo.RI_ZP.AktualizujDaneNaPozycjiZL(tmpZLPozycje.First(p => p.ZleceniePozycjaId == pow.Item1.Id).Id, zlElement.Zrealizowano, zlElement.Zrealizowano < zlElement.Ilosc ? "realizowane na: " + pow.Item2.Nazwa : "zrealizowano na: " + pow.Item2.Nazwa);

                                if (zlecenia.Count(z => z.Id == pow.Item2.Id) == 0) //dodaj do listy zleceń raportu wszystkie które zostały powiązane
                                    zlecenia.Add(pow.Item2);                                
                            } //end foreach pozycje ZL

                            // The flag lists the linked orders as in the other path. The service
                            // log that follows records the ZL and MM numbers and is saved with
                            // true, where the error logs in the database-only path use false.
                            UstawFlageNaDokumencie(dokZL.Id, "", "", Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT, Produkcja.IndywidualneRozwiazania.Cyvavo.RI_ZP.Cyvavo_ZK_pw_Zlecenie, String.Join(", ", zlecenia.OrderBy(z => z.Id).Select(z => z.Nazwa).ToArray()), true);

                            //log serwisowy
                            new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, null)
                            {
                                Id = 0,
                                Data = Program.BazaProdukcji.CzasSerwera(false),
                                Buffor = null,
                                Nazwa = "RI - zrealizuj ZL poza produkcją",
                                Opis = dokZL.NrPelny + " - " + gtMMnr,
                                Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.BladOgolny,
                                Serwisant = null,
                                Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania
                            }.Zapisz(Program.BazaProdukcji, true);

                            //podsumowanie końcowe
                            MessageBox.Show(dokZL.NrPelny + " zostało powiązane oraz częściowo zrealizowane przy pomocy MM bez tworzenia nowego ZP.", "Powiązanie ZL", MessageBoxButtons.OK, MessageBoxIcon.Information);

                            // Success outputs, the same as in the database-only path.
                            przerwij = false;
                            powiazano = true;
                            powiazanoCalkowicie = true;
                            powiazania = null;
                            return true;
                        }
                        else
                        {
                            // Reached when the MM has no positive identifier; no order elements or
                            // status texts were written.
                            MessageBox.Show("Błąd zapisu dokumentu MM.");

                            przerwij = true;
                            powiazano = false;
                            powiazanoCalkowicie = false;
                            powiazania = null;
                            return false;
                        }
                    }
                    catch (Exception e1)
                    {
                        // COM errors from the ERP are turned into readable text where possible,
                        // falling back to the exception message when that text is empty.
                        opis = TranslateCOMException(e1);
                        if (opis.Length == 0) opis = e1.Message;
                        MessageBox.Show(opis);
                        string mm = "";
                        try
                        {
                            // The MM number is added to the log only once an identifier was read,
                            // so a failure after the MM was saved still names it.
                            if (gtMMid != 0)
                                mm = gtMMnr;
                        }
                        catch { }
                        // The log text joins the ZL number, " - ", the MM number (possibly empty)
                        // and the error text.
                        new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, null)
                        {
                            Id = 0,
                            Data = Program.BazaProdukcji.CzasSerwera(false),
                            Buffor = null,
                            Nazwa = "Cyvavo_PowiazZLbezProdukcji",
                            Opis = dokZL.NrPelny + " - " + mm + opis,
                            Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.BladOgolny,
                            Serwisant = null,
                            Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania
                        }.Zapisz(Program.BazaProdukcji, true);

                        MessageBox.Show("Błąd wystawiania dokumentu MM. " + opis);

                        // Failure outputs: nothing was linked and the method returns false.
                        przerwij = true;
                        powiazano = false;
                        powiazanoCalkowicie = false;
                        powiazania = null;
                        return false;
                    }
                    finally
                    {
                        // COM objects are released child first: dok, the positions collection, and
                        // the MM go before the manager, and the manager goes before the ERP
                        // session is closed.
                        if (dok != null)
                        {
                            try { dok.Zamknij(); } catch { }
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dok);
                            dok = null;
                        }
                       
                        if (poz != null)
                        {
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(poz);
                            poz = null;
                        }
                        if (dokMM != null)
                        {
                            try { dokMM.Zamknij(); } catch { }
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dokMM);
                            dokMM = null;
                        }
                        if (sm != null)
                        {
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(sm);
                            sm = null;
                        }                
                        // The session is closed according to the configured ERP. This also runs on
                        // the early returns, including after a failed start where the session was
                        // already closed once.
                        if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                            ZamknijSfere(insGT, Sfera_Subiekt);
                        if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                            ZamknijNavireo(Sfera_Navireo);

                        #region Okno
                        // Closes the wait form on every exit from this path.
                        try
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                        catch { }
                        #endregion
                    }
                }
                else
                {
                    // A lookup mismatch in the reservation path is logged as "error 002" with the
                    // document id; no ERP session was opened.
                    MessageBox.Show("Wystąpił błąd podczas powiązywania Zlecenia logistycznego", "Błąd powiązywania", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry)
                    {
                        Id = 0,
                        Data = Program.BazaProdukcji.CzasSerwera(false),
                        Nazwa = "Cyvavo_PowiazZLbezProdukcji",
                        Opis = "error 002 " + dokZL.Id.ToString(),
                        Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.BladOgolny,
                        Serwisant = null,
                        Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania
                    }.Zapisz(Program.BazaProdukcji, false);

                    // As with "error 001", the method returns true with przerwij set.
                    przerwij = true;
                    powiazano = false;
                    powiazanoCalkowicie = false;
                    powiazania = null;
                    return true;
                }
            }
        }
    }
}

/*
 * Builds warehouse transfer (MM) documents in Subiekt GT or Navireo through the InsERT Sfera COM
 * objects when production of finished goods ends. Both methods follow the same path. They show an
 * optional wait form, start an ERP session on the hall's input warehouse and take its document
 * manager. They then add one position per product, with stock allocated FIFO from the warehouse
 * database, and either display or silently save the document. The first method makes a single MM
 * to the order's warehouse and links it to that order. The second splits products by group into
 * two MMs to fixed target warehouses and removes the first if the second fails. Every COM object
 * is released in finally blocks, children before parents, and the ERP session is closed last.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using tordeTo.Encje;
using adBazaProdukcja.Encje;
using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;

using Produkcja.IndywidualneRozwiazania.Talnerio;

namespace Produkcja.SferaSubiekt
{
    #pragma warning disable CS0168
    #pragma warning disable CS0219
    
    public static partial class Sfera
    {
        /// <summary>
        /// Magazyn przyjęcia
        /// </summary>
        public static bool Talnerio_RozdysponujWyrobyNaZK(out string err, out string dokMMnrPelny, out int dokMMid, Form okno, 
                IUzytkownikERP innyUser, IDokumentERP dokZK, Hala hala, KreatorZasob[] wyroby,                
                bool wyswietl)
        {
            // The session objects are declared outside the try so the finally block can close
            // whichever ERP session was actually started; only one of GT/Subiekt or Navireo is
            // ever filled.
            InsERT.GT GT = null;
            InsERT.Subiekt Subiekt = null;
            InsERT.Navireo Navireo = null;
            Boolean ret = true;
            InsERT.SuDokumentyManager dok = null;
            InsERT.SuDokument doc = null;
            InsERT.SuPozycje docrows = null;                        
            
            // Done before the ERP check, so the cached positions are cleared even when the method
            // returns early.
            dokZK.PozycjeDokumentu = null;   // zeby przerysowaly sie przy ewentualnym pobraniu aktualizacji po odebraniu gotowosci!

            err = "";

            #region Sprawdzenia

            // Only Subiekt GT and Navireo are supported; any other ERP kind returns before any COM
            // object or wait form exists, so nothing needs releasing.
            if (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo && Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT)
            {
                err = "Brak ERP";
                dokMMnrPelny = "";
                dokMMid = 0;
                return false;
            }

            #endregion
            try
            {
                #region Uruchomianie SUBIEKTA

                try
                {
                    // The wait form is shown only when a parent form is passed, and every error
                    // here is swallowed so a splash problem never stops document creation.
                    if (okno != null)
                    {
                        // A wait form that is already visible is closed first, so the new one
                        // opens with the ERP-specific caption set below.
                        if(DevExpress.XtraSplashScreen.SplashScreenManager.Default != null) if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.Default.CloseWaitForm();

                        Type ownFormType = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                        DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, ownFormType, false, false);

                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                        if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");
                        if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo) DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");

                        // Pumps pending messages so the wait form paints before the blocking COM
                        // start-up below.
                        Application.DoEvents();
                    }
                }
                catch { }


                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                {
                    // The session is opened on the hall's input warehouse, which is also the
                    // sending warehouse of the MM. On failure, any partly started session is
                    // closed, and the error text from UruchomSfere is replaced by a fixed message.
                    if (UruchomSfere(out err, out GT, out Subiekt, hala.MagazynWejscia_Id, innyUser, true) == false) // bez okna logowania
                    {
                        ZamknijSfere(GT, Subiekt);
                        err = "Błąd uruchamiania Subiekta GT.";
                        dokMMnrPelny = "";
                        dokMMid = 0;

                        return false;
                    }

                    // Both branches yield the same document manager type, so everything below
                    // works the same for either ERP.
                    dok = Subiekt.SuDokumentyManager;
                }
                else if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                {
                    if (UruchomNavireo(out err, out Navireo, hala.MagazynWejscia_Id, innyUser, false) == false) // bez okna logowania
                    {
                        ZamknijNavireo(Navireo);
                        err = "Błąd uruchamiania Navireo.";
                        dokMMnrPelny = "";
                        dokMMid = 0;

                        return false;
                    }

                    dok = Navireo.SuDokumentyManager;
                }

                #endregion

                #region Tworzenie MMki

                // The new MM moves goods from the hall's input warehouse to the warehouse of the
                // customer order it serves.
                doc = dok.DodajMM();
                docrows = doc.Pozycje;

                doc.MagazynNadawczyId = hala.MagazynWejscia_Id;
                doc.MagazynOdbiorczyId = dokZK.Magazyn_Id;

                // Products with zero or negative quantity are skipped without any error.
                foreach (KreatorZasob w in wyroby.Where(p => p.Ilosc > 0))
                {
                    InsERT.SuPozycja docrow = null;
                    try
                    {
                        bool e;
                        IDyspozycjaERP[] dys;
                        // Asks the warehouse database for FIFO allocations of this product,
                        // delivery code and quantity in the input warehouse. It counts as
                        // available only when the call returns true, its error flag is false and
                        // at least one allocation comes back. Otherwise the method returns false
                        // with an error naming the product, and the unsaved document is closed and
                        // released in finally.
                        if (Program.BazaMagazyn.DokMagRuchy.PobierzDyspozycje(out dys, out err, out e, w.Towar.Id, w.KodDostawy, w.Ilosc, hala.MagazynWejscia_Id, KolejnoscDyspozycjiERP.FIFO) && !e && dys.Count() > 0)
                        {
                            docrow = docrows.Dodaj(w.Towar.Id);
                            // The quantity is zeroed so the position's amount is set through the
                            // Dysponuj calls. For example, 10 pieces found as 6 from one stock
                            // movement and 4 from another give two Dysponuj calls on this one
                            // position.
                            docrow.IloscJm = 0;

                            foreach (IDyspozycjaERP d in dys)
                            {
                                docrow.Dysponuj(d.DokMagRuch.Id, d.Zadysponowane);
                            }
                        }
                        else
                        {
                            err = "Brak elementów typu: " + w.Towar.Nazwa + ", o kodzie dostawy: " + w.KodDostawy + ", na magazynie.";
                            dokMMnrPelny = "";
                            dokMMid = 0;
                            return false;
                        }                                                
                    }
                    finally
                    {
                        // Each position object is released per iteration, including when the loop
                        // exits by returning false.
                        if (docrow != null) { MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(docrow); docrow = null; }
                    }
                }

                #endregion

                // The wait form is closed before the document is displayed or saved, so it does
                // not stay over the ERP window.
                try
                {
                    if (okno != null)
                    {
                        try
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null) if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                        catch { }
                    }
                }
                catch { }



                #region Wyswietlenie/Zapis MMki

                doc.Uwagi = "Automatyczny dokument MM wyniku produkcji pod realizację " + dokZK.NrPelny;

                InsERT.SuBraki bkij = null;
                try
                {
                    // The missing-positions collection is fetched only to set PomijanieRezerwacji
                    // before saving, and it is released at once.
                    bkij = doc.PozycjeBrakujace;
                    bkij.PomijanieRezerwacji = true;
                }
                finally
                {
                    if (bkij != null) { MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(bkij); bkij = null; }
                }

                // With wyswietl the ERP window is brought up and the document is opened there for
                // the user; otherwise it is saved without any UI.
                if (wyswietl)
                {
                    PokazOkno(Navireo, Subiekt, "Przesunięcie międzymagazynowe", ((string)doc.Tytul).ToString(), false);
                    doc.Wyswietl(false);
                }
                else doc.Zapisz();

                // The saved state is judged by the identifier. If reading it throws, or it is 0,
                // the result is false.
                int dokid = 0;
                if (ret == true)
                {
                    try { dokid = doc.Identyfikator; }
                    catch { ret = false; }

                    if (dokid > 0) ret = true; else ret = false;
                }

                // The MM is linked to the customer order in the warehouse database only when it
                // has a valid identifier.
                if (ret == true) Program.BazaMagazyn.Dokumenty.PowiazDokument(doc.Identyfikator, dokZK.Id, dokZK.NrPelny);



                if (ret == true)
                {
                    // A service log entry stamped with server time records the order number and
                    // the MM number on success.
                    LogSerwisowy dodajlog = new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, null, null)
                    {
                        Id = 0,
                        Data = Program.BazaProdukcji.CzasSerwera(),
                        Buffor = null,
                        Nazwa = "RI - zrealizuj ZK przy produkcji",
                        Opis = dokZK.NrPelny + " - " + (doc != null ? doc.NumerPelny.ToString() : ""),
                        Rodzaj = RodzajLoguSerwisowego.RozwiazanieIndywidualne,
                        Serwisant = null,
                        Status = StatusLoguSerwisowego.DoWyslania
                    };
                    dodajlog.Zapisz(Program.BazaProdukcji, true);
                }



                err = "";
                // The number is copied whatever ret is, while dokMMid stays 0 when the document
                // got no identifier.
                dokMMnrPelny = doc.NumerPelny;
                dokMMid = dokid;
                
                // Closed here on the normal path. The finally block closes it again inside a try,
                // which also covers early returns.
                doc.Zamknij();

                #endregion


                return ret;
            }
            catch (Exception ex)
            {
                // A COM error is turned into readable text, falling back to the exception message
                // when no translation is found. It is always shown in a message box, even without
                // a parent form.
                err = TranslateCOMException(ex);
                if (err.Length == 0) err = ex.Message;
                MessageBox.Show(err);

                dokMMnrPelny = "";
                dokMMid = 0;

                String numer = "";
                try
                {
                    // Reading the number is guarded because the document may be in a broken state
                    // after the exception.
                    if (doc != null) numer = doc.NumerPelny;                    
                }
                catch { }

                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, null, null)
                {
                    Id = 0,
                    Data = Program.BazaProdukcji.CzasSerwera(),
                    Buffor = null,
                    Nazwa = "BŁĄD RI -- zrealizuj ZK przy produkcji",
                    Opis = dokZK.NrPelny + " - " + numer + err,
                    Rodzaj = RodzajLoguSerwisowego.RozwiazanieIndywidualne,
                    Serwisant = null,
                    Status = StatusLoguSerwisowego.DoWyslania
                }.Zapisz(Program.BazaProdukcji, true);

                return false;
            }
            finally
            {
                // Positions are released first, then the document (closed before release), then
                // the manager, and only then is the ERP session closed.
                if (docrows != null) { MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(docrows); docrows = null; }
                if (doc != null)
                {
                    try { doc.Zamknij(); }
                    catch { }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(doc); doc = null;
                }
                if (dok != null) { MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dok); dok = null; }

                // Only the session matching the configured ERP kind is closed.
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) ZamknijSfere(GT, Subiekt);
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo) ZamknijNavireo(Navireo);

                try
                {
                    // The wait form is closed here too, so an early return or an exception still
                    // leaves no splash open.
                    if (okno != null)
                    {
                        try
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null) if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                        catch { }
                    }
                }
                catch { }
            }
        }


        /// <summary>
        /// Magazyn nadejścia w RI
        /// Dalej magazyn DOD lub MG.
        /// </summary>
        public static bool Talnerio_WystawMMprzyZakanczaniuZP(out string err, out string dokMMnrPelny, out int dokMMid,
                out string dokMMnrPelny2, out int dokMMid2,
                Form okno, IUzytkownikERP innyUser, Zlecenie zlecenie, Hala hala, KreatorZasob[] wyroby, bool wyswietl)
        {
            // This method follows the same start-up and cleanup pattern as the one above, but it
            // creates up to two MM documents, one per product group.
            InsERT.GT GT = null;
            InsERT.Subiekt Subiekt = null;
            InsERT.Navireo Navireo = null;
            Boolean ret = true;
            InsERT.SuDokumentyManager dok = null;            
            InsERT.SuDokument doc = null;
            InsERT.SuDokument doc2 = null;
            InsERT.SuPozycje docrows = null;
            InsERT.SuDokument doc3 = null;
            InsERT.SuPozycje docrows2 = null;
                                    
            err = "";

            // Identifiers and numbers of the two saved documents. 0 means the document was not
            // created, and the checks below rely on this for rollback, logging and the out values.
            int idMMG = 0;
            String numerMMG = "";
            int idMMDOD = 0;
            String numerMMDOD = "";

            #region Sprawdzenia

            if (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo && Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT)
            {
                err = "Brak ERP";
                dokMMnrPelny = "";
                dokMMid = 0;
                dokMMnrPelny2 = "";
                dokMMid2 = 0;
                return false;
            }

            #endregion
            try
            {
                #region Uruchomianie SUBIEKTA

                try
                {
                    if (okno != null)
                    {
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null) if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.Default.CloseWaitForm();

                        Type ownFormType = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                        DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, ownFormType, false, false);

                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                        if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");
                        if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo) DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");

                        Application.DoEvents();
                    }
                }
                catch { }


                // The session is opened on the hall's input warehouse, which is the sending
                // warehouse of both MMs.
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                {
                    if (UruchomSfere(out err, out GT, out Subiekt, hala.MagazynWejscia_Id, innyUser, true) == false) // bez okna logowania
                    {
                        ZamknijSfere(GT, Subiekt);
                        err = "Błąd uruchamiania Subiekta GT.";
                        dokMMnrPelny = "";
                        dokMMid = 0;
                        dokMMnrPelny2 = "";
                        dokMMid2 = 0;
                        return false;
                    }

                    dok = Subiekt.SuDokumentyManager;
                }
                else if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                {
                    if (UruchomNavireo(out err, out Navireo, hala.MagazynWejscia_Id, innyUser, false) == false) // bez okna logowania
                    {
                        ZamknijNavireo(Navireo);
                        err = "Błąd uruchamiania Navireo.";
                        dokMMnrPelny = "";
                        dokMMid = 0;
                        dokMMnrPelny2 = "";
                        dokMMid2 = 0;
                        return false;
                    }

                    dok = Navireo.SuDokumentyManager;
                }

                #endregion


                #region Tworzenie MMki MG

                // The first MM goes to the fixed MG warehouse and takes only products in the
                // TalnerioGrupaGrzejniki group with positive quantity; products with no Towar are
                // left out of both documents.
                doc2 = dok.DodajMM();
                docrows = doc2.Pozycje;

                doc2.MagazynNadawczyId = hala.MagazynWejscia_Id;
                doc2.MagazynOdbiorczyId = IndywidualneRozwiazania.Talnerio.RI.TalnerioMagMG;

                foreach (KreatorZasob w in wyroby.Where(p => p.Towar != null && p.Towar.GrupaTowaru_Id == IndywidualneRozwiazania.Talnerio.RI.TalnerioGrupaGrzejniki && p.Ilosc > 0))
                {
                    InsERT.SuPozycja docrow = null;
                    try
                    {
                        bool e;
                        IDyspozycjaERP[] dys;
                        // Unlike the first method, an empty allocation list is not an error here;
                        // the position is simply not added. Only a failed call or a set error flag
                        // aborts.
                        if (Program.BazaMagazyn.DokMagRuchy.PobierzDyspozycje(out dys, out err, out e, w.Towar.Id, w.KodDostawy, w.Ilosc, hala.MagazynWejscia_Id, KolejnoscDyspozycjiERP.FIFO) && !e)
                        {
                            if (dys.Count() > 0)
                            {
                                docrow = docrows.Dodaj(w.Towar.Id);
                                docrow.IloscJm = 0;
                            }                                

                            foreach (IDyspozycjaERP d in dys)
                            {
                                docrow.Dysponuj(d.DokMagRuch.Id, d.Zadysponowane);
                                // The allocated amount is subtracted from the caller's
                                // KreatorZasob object. For example, 10 requested and allocated as
                                // 6 + 4 leaves Ilosc at 0 after the call.
                                w.Ilosc -= d.Zadysponowane;
                            }
                        }
                        else
                        {
                            err = "Brak elementów typu: " + w.Towar.Nazwa + ", o kodzie dostawy: " + w.KodDostawy + ", na magazynie.";
                            dokMMnrPelny = "";
                            dokMMid = 0;
                            dokMMnrPelny2 = "";
                            dokMMid2 = 0;
                            return false;
                        }
                    }
                    finally
                    {
                        if (docrow != null) { MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(docrow); docrow = null; }
                    }
                }

                #endregion

                #region Wyswietlenie/Zapis MMki MG

                doc2.Uwagi = "Automatyczny dokument MM nadmiaru produkcji " + zlecenie.Nazwa;

                // A document with no positions is neither saved nor displayed, so with no products
                // in the group idMMG stays 0 while ret stays true.
                if (doc2.Pozycje.Liczba > 0)
                {
                    InsERT.SuBraki bkij = null;
                    try
                    {
                        bkij = doc2.PozycjeBrakujace;
                        bkij.PomijanieRezerwacji = true;
                    }
                    finally
                    {
                        if (bkij != null) { MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(bkij); bkij = null; }
                    }

                    if (wyswietl)
                    {
                        PokazOkno(Navireo, Subiekt, "Przesunięcie międzymagazynowe", ((string)doc2.Tytul).ToString(), false);
                        doc2.Wyswietl(false);
                    }
                    else doc2.Zapisz();

                    if (ret == true)
                    {
                        // A thrown read or an identifier of 0 marks the MG step as failed, and the
                        // DOD document is then skipped.
                        try { idMMG = doc2.Identyfikator; }
                        catch { ret = false; }

                        if (idMMG > 0) ret = true; else ret = false;

                        numerMMG = doc2.NumerPelny;
                    }
                }

                doc2.Zamknij();

                #endregion
                                                                
                // The MG document is released before the DOD one is created. Clearing doc2 here
                // means the finally block only handles it when this point was not reached.
                if (doc2 != null)
                {
                    try { doc2.Zamknij(); }
                    catch { }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(doc2); doc2 = null;
                }




                #region Tworzenie MMki DOD


                // The DOD document is built only if the MG step did not fail. When the MG step did
                // fail, both out identifiers end up 0.
                if (ret == true)
                {
                    doc3 = dok.DodajMM();
                    docrows2 = doc3.Pozycje;

                    doc3.MagazynNadawczyId = hala.MagazynWejscia_Id;
                    doc3.MagazynOdbiorczyId = IndywidualneRozwiazania.Talnerio.RI.TalnerioMagDOD;

                    // This filter is the complement of the MG one. Every product outside the group
                    // that has a Towar and positive quantity goes to the DOD warehouse, so no
                    // product lands in both documents.
                    foreach (KreatorZasob w in wyroby.Where(p => p.Towar != null && p.Towar.GrupaTowaru_Id != IndywidualneRozwiazania.Talnerio.RI.TalnerioGrupaGrzejniki && p.Ilosc > 0))
                    {
                        InsERT.SuPozycja docrow2 = null;
                        try
                        {
                            bool e;
                            IDyspozycjaERP[] dys;
                            if (Program.BazaMagazyn.DokMagRuchy.PobierzDyspozycje(out dys, out err, out e, w.Towar.Id, w.KodDostawy, w.Ilosc, hala.MagazynWejscia_Id, KolejnoscDyspozycjiERP.FIFO) && !e)
                            {
                                if (dys.Count() > 0)
                                {
                                    docrow2 = docrows2.Dodaj(w.Towar.Id);
                                    docrow2.IloscJm = 0;
                                }                                    

                                foreach (IDyspozycjaERP d in dys)
                                {
                                    docrow2.Dysponuj(d.DokMagRuch.Id, d.Zadysponowane);
                                    w.Ilosc -= d.Zadysponowane;
                                }
                            }
                            else
                            {
                                err = "Brak elementów typu: " + w.Towar.Nazwa + ", o kodzie dostawy: " + w.KodDostawy + ", na magazynie.";
                                // When stock for a DOD product is missing, the already saved MG
                                // document is deleted so the hall is not left with only half of
                                // the transfer.
                                if (idMMG != 0) UsunDokument(idMMG, true);
                                dokMMnrPelny = "";
                                dokMMid = 0;
                                dokMMnrPelny2 = "";
                                dokMMid2 = 0;
                                return false;
                            }
                        }
                        finally
                        {
                            if (docrow2 != null) { MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(docrow2); docrow2 = null; }
                        }
                    }

                    doc3.Uwagi = "Automatyczny dokument MM nadmiaru produkcji " + zlecenie.Nazwa;

                    #region Wyswietlenie/Zapis MMki DOD

                    // As with MG, an empty DOD document is skipped, and idMMDOD then stays 0.
                    if (ret == true && doc3.Pozycje.Liczba > 0)
                    {
                        InsERT.SuBraki bkij = null;
                        try
                        {
                            bkij = doc3.PozycjeBrakujace;
                            bkij.PomijanieRezerwacji = true;
                        }
                        finally
                        {
                            if (bkij != null) { MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(bkij); bkij = null; }
                        }

                        if (wyswietl)
                        {
                            PokazOkno(Navireo, Subiekt, "Przesunięcie międzymagazynowe", ((string)doc3.Tytul).ToString(), false);
                            doc3.Wyswietl(false);                            
                        }
                        else doc3.Zapisz();

                        if (ret == true)
                        {
                            try { idMMDOD = doc3.Identyfikator; }
                            catch { ret = false; }

                            if (idMMDOD > 0) ret = true; else ret = false;
                        }

                        if (ret == true)
                        {
                            numerMMDOD = doc3.NumerPelny;
                        }
                        else
                        {
                            // A DOD document that did not get a valid identifier also rolls back
                            // the saved MG document.
                            if (idMMG != 0) UsunDokument(idMMG, true);
                        }                        
                    }

                    doc3.Zamknij();

                    #endregion

                    // Released here so the finally block handles doc3 only when an early return or
                    // an exception came first.
                    if (doc3 != null)
                    {
                        try { doc3.Zamknij(); }
                        catch { }
                        MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(doc3); doc3 = null;
                    }                    
                }

                #endregion






                try
                {
                    if (okno != null)
                    {
                        try
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null) if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                        catch { }
                    }
                }
                catch { }

                // The log lists only the documents created. If both exist, Opis is the order name,
                // " - ", the MG number, ", " and the DOD number. If only DOD exists, the separator
                // is dropped.
                if (ret == true)
                {
                    new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, null, null)
                    {
                        Id = 0,
                        Data = Program.BazaProdukcji.CzasSerwera(),
                        Buffor = null,
                        Nazwa = "RI - wystaw MM po produkcji",
                        Opis = zlecenie.Nazwa + " - " + (idMMG != 0? numerMMG + (idMMDOD != 0 ? ", " : ""): "") + (idMMDOD != 0 ? numerMMDOD : ""),
                        Rodzaj = RodzajLoguSerwisowego.RozwiazanieIndywidualne,
                        Serwisant = null,
                        Status = StatusLoguSerwisowego.DoWyslania
                    }.Zapisz(Program.BazaProdukcji, true);

                    // The first pair of out values always describes the MG document and the second
                    // the DOD document. A document that was not created gives "" and 0, so success
                    // with no positions at all returns true with both identifiers 0.
                    dokMMnrPelny = idMMG != 0 ? numerMMG : "";
                    dokMMid = idMMG != 0 ? idMMG : 0;
                    dokMMnrPelny2 = idMMDOD != 0 ? numerMMDOD : "";
                    dokMMid2 = idMMDOD != 0 ? idMMDOD : 0;
                }
                else
                {
                    dokMMnrPelny = "";
                    dokMMid = 0;
                    dokMMnrPelny2 = "";
                    dokMMid2 = 0;
                }

                err = "";
                return ret;
            }
            catch (Exception ex)
            {
                // As in the first method, the error is translated, shown and logged. The log
                // includes the numbers of any document already saved, separated by a comma.
                err = TranslateCOMException(ex);
                if (err.Length == 0) err = ex.Message;
                MessageBox.Show(err);

                dokMMnrPelny = "";
                dokMMid = 0;
                dokMMnrPelny2 = "";
                dokMMid2 = 0;

                String numer = "";
                String numer2 = "";
                try
                {
                    if (idMMG != 0) numer = numerMMG;
                }
                catch { }
                try
                {
                    if (idMMDOD != 0) numer2 = numerMMDOD;
                }
                catch { }

                new LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, null, null)
                {
                    Id = 0,
                    Data = Program.BazaProdukcji.CzasSerwera(),
                    Buffor = null,
                    Nazwa = "BŁĄD RI -- wystaw MM po produkcji",
                    Opis = zlecenie.Nazwa + " - " + numer +"," + numer2 + err,
                    Rodzaj = RodzajLoguSerwisowego.RozwiazanieIndywidualne,
                    Serwisant = null,
                    Status = StatusLoguSerwisowego.DoWyslania
                }.Zapisz(Program.BazaProdukcji, true);

                return false;
            }
            finally
            {
                // Releases whatever COM objects are still held. doc2 and doc3 are normally null by
                // now, so those branches matter when a return inside a loop or an exception cut
                // the main path short.
                if (doc != null)
                {
                    try { doc.Zamknij(); }
                    catch { }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(doc); doc = null;
                }
                if (docrows != null) { MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(docrows); docrows = null; }
                if (docrows2 != null) { MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(docrows2); docrows2 = null; }

                if (doc2 != null)
                {
                    try { doc2.Zamknij(); }
                    catch { }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(doc2); doc2 = null;
                }
                if (doc3 != null)
                {
                    try { doc3.Zamknij(); }
                    catch { }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(doc3); doc3 = null;
                }
                // The document manager is released after all documents, and the ERP session is
                // closed after that, matching the order used in the first method.
                if (dok != null) { MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dok); dok = null; }

                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) ZamknijSfere(GT, Subiekt);
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo) ZamknijNavireo(Navireo);

                try
                {
                    if (okno != null)
                    {
                        try
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null) if (DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible) DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                        catch { }
                    }
                }
                catch { }
            }
        }


    }
}

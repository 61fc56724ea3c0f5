/*
 * Creates Subiekt GT or Navireo warehouse documents through the Sfera COM objects. Each of the
 * three methods follows the same pattern: add positions at zero quantity, then either allocate
 * them to specific stock movements with Dysponuj or set IloscJm directly. It then sets
 * PomijanieRezerwacji on the document's PozycjeBrakujace, shows or saves the document, and reads
 * Identyfikator to learn whether it was stored. The first method opens and closes its own ERP
 * session, builds up to two MM documents for a customer order, links them to it and writes a flag
 * and a service log. The RW methods work inside a session the caller passes in and leave that
 * session open. Every COM object they touch is released in a finally block.
 */
using tordeTo;
using tordeTo.Encje;
using adWspolne;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraWaitForm;
using InsERT;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Produkcja.SferaSubiekt
{
    public static partial class Sfera
    {
        /// <summary>
        /// Issues up to two transfer (MM) documents into the order's warehouse so that the products
        /// in wyroby are covered for the order dokZK. The first takes stock from TalnerioMagMG and
        /// the second from TalnerioMagDOD. Each item's Ilosc in wyroby is reduced by what gets
        /// allocated, so the caller's array is changed. Both documents are linked to the order. On
        /// success the order is flagged and a service log is written.
        /// </summary>
        public static bool Talnerio_ZrealizujZKprzyAkceptacjiPodpiec(out string err, out string dokMMnrPelny, out int dokMMid, out string dokMMnrPelny2, out int dokMMid2, Form okno, IUzytkownikERP innyUser, IDokumentERP dokZK, adBazaProdukcja.Encje.Zlecenie[] zlecenia, Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji.KreatorZasob[] wyroby, bool wyswietl)
        {
            // These COM references are declared outside the try so that the finally block can
            // close and release whatever was created, whichever return path is taken, including
            // the early returns inside the loops.
            GT insGT = null;
            Subiekt insSubiekt = null;
            Navireo insNavireo = null;

            // OK becomes false only when a shown or saved document yields no positive
            // Identyfikator. Its final value is what the method returns on the normal path.
            bool OK = true;

            SuDokumentyManager dokMan = null;

            SuDokument superDokMM = null;
            SuPozycje superPoz_towMM = null;

            SuDokument superDokMM2 = null;
            SuPozycje superPoz_towMM2 = null;

            err = "";

            // id and id2 stay 0 until the matching MM gets a positive Identyfikator. All later
            // code treats 0 as "no document" when it builds texts, deletes the first MM or fills
            // the out values.
            int id = 0;
            string numerPelny = "";
            int id2 = 0;
            string numerPelny2 = "";

            try
            {
                // Only Navireo and Subiekt GT are handled. Every early return must assign all four
                // out parameters, because C# requires it before leaving the method.
                if (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo && Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT)
                {
                    err = "Brak ERP";

                    dokMMnrPelny = "";
                    dokMMid = 0;

                    dokMMnrPelny2 = "";
                    dokMMid2 = 0;

                    return false;
                }

                // The wait form is only a progress display, so any failure while showing it is
                // ignored. A form that is already visible is closed first so that the new one
                // replaces it.
                try 
				{  
                    if(SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                            SplashScreenManager.Default.CloseWaitForm(); 

				    Type formType = typeof(DemoWaitForm);
                    SplashScreenManager.ShowForm(okno, formType, false, false);
                    SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                        SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                        SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");
                    // DoEvents processes pending window messages so the wait form is painted
                    // before the ERP start-up that follows blocks the UI thread.
                    Application.DoEvents();
                } 
                catch 
				{  
                } 

                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                {
				    // The session starts with TalnerioMagMG as its warehouse, which matches the
				    // source of the first MM. On failure the partly started session is closed and
				    // err is replaced with a fixed message.
				    if (!Sfera.UruchomSfere(out err, out insGT, out insSubiekt, Produkcja.IndywidualneRozwiazania.Talnerio.RI.TalnerioMagMG, innyUser, true))
                    {
                        ZamknijSfere(insGT, insSubiekt);
                        err = "Błąd uruchamiania Subiekta GT.";

                        dokMMnrPelny = "";
                        dokMMid = 0;

                        dokMMnrPelny2 = "";
                        dokMMid2 = 0;

                        return false;
                    }

                    dokMan = insSubiekt.SuDokumentyManager;
				}

				if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                {
                    if (!Sfera.UruchomNavireo(out err, out insNavireo, Produkcja.IndywidualneRozwiazania.Talnerio.RI.TalnerioMagMG, innyUser, false))
                    {
                        ZamknijNavireo(insNavireo);
                        err = "Błąd uruchamiania Navireo.";

                        dokMMnrPelny = "";
                        dokMMid = 0;

                        dokMMnrPelny2 = "";
                        dokMMid2 = 0;

                        return false;
                    }

                    dokMan = insNavireo.SuDokumentyManager;
				}

                // First document: a transfer from TalnerioMagMG into the warehouse of the order
                // dokZK.
                superDokMM = dokMan.DodajMM();
                superPoz_towMM = superDokMM.Pozycje;

                superDokMM.MagazynNadawczyId = Produkcja.IndywidualneRozwiazania.Talnerio.RI.TalnerioMagMG;
				superDokMM.MagazynOdbiorczyId = dokZK.Magazyn_Id;

                // Only items that still need quantity are processed. The same filter in the second
                // pass then picks up whatever this pass left.
                foreach (var d in wyroby.Where(p => p.Ilosc > 0))
                {
                    dynamic superPozycja = null;
                    try
                    {
                        IDyspozycjaERP[] dysp;
                        bool brakElementow;

                        // A false result aborts the whole method; the finally block still releases
                        // everything. Unlike the second pass, brakElementow is not checked here,
                        // so a partial allocation from TalnerioMagMG is accepted and the shortfall
                        // stays in d.Ilosc.
                        if (Program.BazaMagazyn.DokMagRuchy.PobierzDyspozycje(out dysp, out err, out brakElementow, d.Towar.Id, d.KodDostawy,
                                                                                    d.Ilosc, Produkcja.IndywidualneRozwiazania.Talnerio.RI.TalnerioMagMG, KolejnoscDyspozycjiERP.FIFO))
                        {
                            if (dysp.Count() > 0)
                            {
                                superPozycja = (dynamic)superPoz_towMM.Dodaj(d.Towar.Id);
                                // The position starts at zero so that its quantity comes only from
                                // the Dysponuj calls below. Each call allocates from a specific
                                // stock movement, oldest first, as ordered by
                                // KolejnoscDyspozycjiERP.FIFO.
                                superPozycja.IloscJm = 0;
                            }
                            // When dysp is empty no position is added and this loop does not run,
                            // so the null superPozycja is never dereferenced.
                            foreach (var d2 in dysp)
                            {
                                superPozycja.Dysponuj(d2.DokMagRuch.Id, d2.Zadysponowane);

                                // Whatever is allocated here leaves only the remainder for the
                                // second document. For example, a need of 10 with dispositions of
                                // 6 and 3 leaves 1, which is then looked for in TalnerioMagDOD.
                                d.Ilosc -= d2.Zadysponowane;
                            }
                        }
                        else
                        {
                            err = "Brak elementów typu: " + d.Towar.Nazwa + ", o kodzie dostawy: " + d.KodDostawy + ", na magazynie.";

                            dokMMnrPelny = "";
                            dokMMid = 0;

                            dokMMnrPelny2 = "";
                            dokMMid2 = 0;

                            return false;
                        }
                    }
                    finally
                    {
                        // Each position object is released at the end of its own iteration, so no
                        // COM reference piles up across the loop.
                        if (superPozycja != null)
                        {
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(superPozycja);
                            superPozycja = null;
                        }
                    }
                }

                superDokMM.Uwagi = ("Automatyczny dokument MM z powiązaniami, bez tworzenia nowego ZP, pod realizację " + dokZK.NrPelny);
                // If the first pass allocated nothing, no document is saved. In that case id stays
                // 0 and OK stays true, so the method moves on to the second document and the first
                // MM is simply closed unsaved.
                if (superDokMM.Pozycje.Liczba > 0)
			    {
                    {
                        SuBraki braki = null;
                        try
                        {
                            // The missing-items object is needed only to set this flag, so it is
                            // released right away in its own try/finally.
                            braki = superDokMM.PozycjeBrakujace;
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
                    }

                    // With wyswietl the document is opened in the ERP window for the user;
                    // otherwise it is saved without any window.
                    if (wyswietl)
			        {
				        PokazOkno(insNavireo, insSubiekt, "Przesunięcie międzymagazynowe", superDokMM.Tytul.ToString(), false);
				        superDokMM.Wyswietl(false);
			        }
			        else
				        superDokMM.Zapisz();

                    if (OK)
                    {
                        try
                        {
                            // A throwing or non-positive Identyfikator is taken to mean the
                            // document was not stored. The method then skips the second document
                            // and the flag, and returns false with an empty err.
                            id = (int)superDokMM.Identyfikator;
                        }
                        catch 
                        {
                            OK = false;
                        }
                        if (id > 0)
                            OK = true;
                        else
                            OK = false;
                    }

                    if (OK)
			        {
                        // Links the new MM to the order by its id and full number, so it appears
                        // among the order's related documents.
                        Program.BazaMagazyn.Dokumenty.PowiazDokument((int)superDokMM.Identyfikator, dokZK.Id, dokZK.NrPelny);
                        numerPelny = (string)superDokMM.NumerPelny;
                    }
			    }
                superDokMM.Zamknij();

                // The second document is attempted only when the first step did not fail. It may
                // still end with no positions when TalnerioMagMG covered everything.
                if (OK)
                {
                    // The active warehouse is switched to TalnerioMagDOD before the second document
                    // is created. This way the new MM starts from the source it uses.
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                        insSubiekt.MagazynId = Produkcja.IndywidualneRozwiazania.Talnerio.RI.TalnerioMagDOD;
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                        insNavireo.MagazynId = Produkcja.IndywidualneRozwiazania.Talnerio.RI.TalnerioMagDOD;

                    // Second document: a transfer from TalnerioMagDOD into the order's warehouse,
                    // for whatever Ilosc remains after the first pass.
                    superDokMM2 = dokMan.DodajMM();
                    superPoz_towMM2 = superDokMM2.Pozycje;

                    superDokMM2.MagazynNadawczyId = Produkcja.IndywidualneRozwiazania.Talnerio.RI.TalnerioMagDOD;
                    superDokMM2.MagazynOdbiorczyId = dokZK.Magazyn_Id;

                    foreach (var d in wyroby.Where(p => p.Ilosc > 0))
                    {
                        dynamic superPozycja = null;
                        try
                        {
                            IDyspozycjaERP[] dysp;
                            bool brakElementow;

                            // This pass requires full coverage, so a partial result with
                            // brakElementow set fails just like a false return value.
                            if (Program.BazaMagazyn.DokMagRuchy.PobierzDyspozycje(out dysp, out err, out brakElementow, d.Towar.Id, d.KodDostawy,
                                                                                        d.Ilosc, Produkcja.IndywidualneRozwiazania.Talnerio.RI.TalnerioMagDOD, KolejnoscDyspozycjiERP.FIFO) && !brakElementow)
                            {
                                if (dysp.Count() > 0)
                                {
                                    superPozycja = (dynamic)superPoz_towMM2.Dodaj(d.Towar.Id);
                                    superPozycja.IloscJm = 0;
                                }
                                foreach (var d2 in dysp)
                                {
                                    superPozycja.Dysponuj(d2.DokMagRuch.Id, d2.Zadysponowane);

                                    d.Ilosc -= d2.Zadysponowane;
                                }
                            }
                            else
                            {
                                err = "Brak elementów typu: " + d.Towar.Nazwa + ", o kodzie dostawy: " + d.KodDostawy + ", na magazynie.";

                                // The already saved first MM is deleted so the order is not left
                                // half covered. The quantities subtracted from wyroby in the first
                                // pass are left as they are.
                                if (id != 0)
                                    Sfera.UsunDokument(id, true);

                                dokMMnrPelny = "";
                                dokMMid = 0;

                                dokMMnrPelny2 = "";
                                dokMMid2 = 0;

                                return false;
                            }
                        }
                        finally
                        {
                            if (superPozycja != null)
                            {
                                MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(superPozycja);
                                superPozycja = null;
                            }
                        }
                    }

                    superDokMM2.Uwagi = ("Automatyczny dokument MM z powiązaniami, bez tworzenia nowego ZP, pod realizację " + dokZK.NrPelny);
                    if (OK && superDokMM2.Pozycje.Liczba > 0)
                    {
                        {
                            SuBraki braki = null;
                            try
                            {
                                braki = superDokMM2.PozycjeBrakujace;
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
                        }

                        if (wyswietl)
                        {
                            Sfera.PokazOkno(insNavireo, insSubiekt, "Przesunięcie międzymagazynowe", superDokMM2.Tytul.ToString(), false);
                            superDokMM2.Wyswietl(false);
                        }
                        else
                            superDokMM2.Zapisz();

                        if (OK)
                        {
                            try
                            {
                                id2 = (int)superDokMM2.Identyfikator;
                            }
                            catch
                            {
                                OK = false;
                            }
                            if (id2 > 0)
                                OK = true;
                            else
                                OK = false;
                        }

                        if (OK)
                        {
                            Program.BazaMagazyn.Dokumenty.PowiazDokument((int)superDokMM2.Identyfikator, dokZK.Id, dokZK.NrPelny);
                            numerPelny2 = (string)superDokMM2.NumerPelny;
                        }
                        else
                        {
                            // The second MM has no valid identifier, so the first MM is deleted as
                            // well and OK false is returned.
                            if (id != 0)
                                Sfera.UsunDokument(id, true);
                        }
                    }
                    superDokMM2.Zamknij();

                    // Having been closed and released here and set to null, superDokMM2 is skipped
                    // by the finally block.
                    if (superDokMM2 != null)
                    {
                        try { superDokMM2.Zamknij(); }
                        catch { }
                        MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(superDokMM2);
                        superDokMM2 = null;
                    }
                }

                // The wait form is closed before the flag and log are written; the finally block
                // tries again in case this step is skipped by an exception.
                try 
				{  
                    if(SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                            SplashScreenManager.CloseForm(); 
                } 
                catch 
				{  
                } 
                
				if (OK)
                {
                    // The description and the MM custom field list the order names with every "ZP"
                    // replaced by "ZP*", without duplicates, followed by the MM numbers. For
                    // example, id 5 "MM 1" with id2 7 "MM 2" gives "MM 1, MM 2", and with id 0
                    // only "MM 2" is written. The same names also go into the ZP custom field.
                    Sfera.UstawFlageIpola(new int[] { dokZK.Id }, GrupaFW_ERP.Dokumenty, Produkcja.IndywidualneRozwiazania.Talnerio.RI.TalnerioFlagaZK_ZrealizowaneCzesciowo,
                                                    "Zrealizowano częściowo przed produkcją, bez nowego ZP, powiązując: "
                                                    + String.Join(", ", zlecenia.Select(z => z.Nazwa.Replace("ZP", "ZP*")).Distinct())
                                                    + ", przy pomocy: "
                                                    + (id != 0 ? numerPelny + (id2 != 0 ? ", " : "") : "")
                                                    + (id2 != 0 ? numerPelny2 : ""),
                                                        TypObiektuPWR_ERP.Zamówienie_od_klienta, new Tuple2<string, object>[] { new Tuple2<string, object>(Produkcja.IndywidualneRozwiazania.Talnerio.RI.PoleWlasneZKoZP, String.Join(", ", zlecenia.Select(z => z.Nazwa.Replace("ZP", "ZP*")).Distinct()))
                                                                                            , new Tuple2<string, object>(Produkcja.IndywidualneRozwiazania.Talnerio.RI.PoleWlasneZKoMM, (id != 0 ? numerPelny + (id2 != 0 ? ", " : "") : "") + (id2 != 0 ? numerPelny2 : "")) },
                                                        null, true, null, null);

                    // The success log is saved with status Brak, whereas the error log below uses
                    // DoWyslania.
                    new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, null, null)
                    {
                        Id = 0,
                        Data = Program.BazaProdukcji.CzasSerwera(),
                        Buffor = null,
                        Nazwa = "RI - zrealizuj ZK przed produkcją przy pomocy podpiec",
                        Opis = dokZK.NrPelny + " - " + (id != 0 ? numerPelny + (id2 != 0 ? ", " : "") : "") + (id2 != 0 ? numerPelny2 : ""),
                        Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.RozwiazanieIndywidualne,
                        Serwisant = null,
                        Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.Brak
                    }.Zapisz(Program.BazaProdukcji, true);
                }
            }
            catch (Exception ex)
            {
                // TranslateCOMException may return an empty string, in which case the plain
                // exception message is shown and logged.
                err = Sfera.TranslateCOMException(ex);
                if (err.Length == 0)
                    err = ex.Message;
                MessageBox.Show(err);

                dokMMnrPelny = "";
                dokMMid = 0;

                dokMMnrPelny2 = "";
                dokMMid2 = 0;

                string nrPelny = "";
                string nrPelny2 = "";

                // Numbers are included only for documents that got an id before the failure.
                try { if (id != 0) nrPelny = numerPelny; }
                catch { }
                try { if (id2 != 0) nrPelny2 = numerPelny2; }
                catch { }

                adBazaProdukcja.Encje.LogSerwisowy log = new adBazaProdukcja.Encje.LogSerwisowy(Program.BazaProdukcji, Program.BazaMagazyn, null, null);
                log.Id = 0;
                log.Data = Program.BazaProdukcji.CzasSerwera();
                log.Buffor = null;
                log.Nazwa = "BŁĄD RI -- zrealizuj ZK przed produkcją przy pomocy podpiec";
                // For example, order "ZK 3" with only the first MM "MM 1" and error text E gives
                // "ZK 3 - MM 1,E".
                log.Opis = dokZK.NrPelny + " - " + nrPelny + "," + nrPelny2 + err;
                log.Rodzaj = adBazaProdukcja.Encje.RodzajLoguSerwisowego.RozwiazanieIndywidualne;
                log.Serwisant = null;
                log.Status = adBazaProdukcja.Encje.StatusLoguSerwisowego.DoWyslania;

                log.Zapisz(Program.BazaProdukcji, true);

                return false;
            }
            finally
            {
                // The order of release runs from documents and positions down to the manager, and
                // only then is the ERP session closed. Zamknij on an already closed document is
                // wrapped because it may throw.
                if (superDokMM != null)
                {
                    try { superDokMM.Zamknij(); }
                    catch { }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(superDokMM);
                    superDokMM = null;
                }
                
                if (superPoz_towMM != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(superPoz_towMM);
                    superPoz_towMM = null;
                }

                if (superPoz_towMM2 != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(superPoz_towMM2);
                    superPoz_towMM2 = null;
                }

                if (superDokMM2 != null)
                {
                    try { superDokMM2.Zamknij(); }
                    catch { }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(superDokMM2);
                    superDokMM2 = null;
                }

                if (dokMan != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dokMan);
                    dokMan = null;
                }

                // This method opened the session itself, so it closes it here. The RW methods
                // below leave the caller's session open.
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                    Sfera.ZamknijSfere(insGT, insSubiekt);
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                    Sfera.ZamknijNavireo(insNavireo);

                try
                {
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                        SplashScreenManager.CloseForm();
                }
                catch
                {
                }
            }

            // Reached only when no return happened inside the try. The out values are built from
            // id and id2, where 0 means that document was not created.
            err = "";

            dokMMnrPelny = id != 0 ? numerPelny : "";
            dokMMid = id != 0 ? id : 0;

            dokMMnrPelny2 = id2 != 0 ? numerPelny2 : "";
            dokMMid2 = id2 != 0 ? id2 : 0;

            return OK;
        }
        #region ODRZUTY
        /// <summary>
        /// Issues one RW, or a definable document when defRWo is set, for damaged rejects of
        /// production produkcja and stores its id in produkcja.Id_Dok_RW_odrzuty. The document is
        /// also paired with the assembly PW when one exists. Returns true also when there is
        /// nothing to issue.
        /// </summary>
        public static bool WystawRWNaOdrzuty(Subiekt subiekt, Navireo navireo, adBazaProdukcja.Encje.Produkcja produkcja, bool wyswietl, int id_magazynu, IUzytkownikERP innyUser = null, bool autoAkceptacja = false, bool wylaczUprawnienia = false, int katRWo = 0, int defRWo = 0)
		{
			// Notes are capped at 499 characters: for example, a 520-character text keeps its
			// first 499.
			string uwagiRW = "Produkcja - elementy zniszczone: " + produkcja.Przydzial;
			if (!(uwagiRW.Length < 500))
				uwagiRW = uwagiRW.Substring(0, 499);

			// With no damaged reject of positive quantity, no document is created, the stored RW
			// id is reset to 0 and the method returns true.
			if (produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.ElementUszkodzony).Where(o => o.Ilosc > 0).Count() == 0)
				produkcja.Id_Dok_RW_odrzuty = 0;
			else 
			{
				bool OK = true;
				SuDokumentyManager dokMan = null;
				SuDokument superDok = null;
				SuPozycje superPoz_tow = null;
				try 
				{	
					string err;
					// The session objects belong to the caller; this method only sets the
					// warehouse on them and never closes them.
					if (subiekt == null && navireo == null) 
					{
						err = "Brak ERP";
						return false;
					}

					if (subiekt != null)
					{						
						dokMan = subiekt.SuDokumentyManager;
						subiekt.MagazynId = id_magazynu;
					}
					
					// When both objects are passed, Navireo's manager replaces Subiekt's, because
					// this block runs second.
					if (navireo != null) 
					{ 
						// Permission checks are switched off only when requested and are switched
						// back on in the finally block.
						if (wylaczUprawnienia) 
							navireo.KontrolaUprawnien = false;
						dokMan = navireo.SuDokumentyManager; 
						navireo.MagazynId = id_magazynu;
					}
					// defRWo 0 selects the standard RW; any other value is passed as the id of a
					// definable document type.
					if (defRWo == 0) 
						superDok = dokMan.DodajRW();
					else 
						superDok = dokMan.DodajDokumentDefiniowalny(defRWo);

					superPoz_tow = superDok.Pozycje;
					foreach (var o in produkcja.OdrzutyProdukcji.Where(o => o.RodzajOdrzutu == adBazaProdukcja.Encje.RodzajOdrzutu.ElementUszkodzony && o.Ilosc > 0)) 
					{
						dynamic superPozycja = null;
						try
						{
							superPozycja = superPoz_tow.Dodaj(o.Id_tw);
							// The position starts at zero so that its quantity comes only from
							// Dysponuj or from the converted amount set below.
							superPozycja.IloscJm = 0;

							ITowarERP tow;
							Program.BazaMagazyn.Towary.PobierzTowar(out tow, out err, o.Id_tw);

							superPozycja.Jm = tow.Jm;
							// The reject quantity is converted into the position's unit: for
							// example, 12 with PrzelicznikJm 6 gives 2.
							decimal ilosc = o.Ilosc / (tow == null ? 1 : tow.PrzelicznikJm);

							// Allocation against specific deliveries happens only for this product
							// kind and only when delivery codes are enabled. Every other product
							// gets its quantity set directly.
							if (tow.Rodzaj == RodzajTowaruERP.Usluga && Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
							{
								IDyspozycjaERP[] dysp;
								bool brakElementow;
								// The delivery code comes from the order item of the production's
								// assignment, and the amount must be fully covered from
								// id_magazynu.
								if (Program.BazaMagazyn.DokMagRuchy.PobierzDyspozycje(out dysp, out err, out brakElementow, o.Id_tw, produkcja.Przydzial.PozycjaZlecenia.KodDostawy, ilosc, id_magazynu, KolejnoscDyspozycjiERP.FIFO) && !brakElementow)
								{
									foreach (var t in dysp)
									{
										superPozycja.Dysponuj(t.DokMagRuch.Id, t.Zadysponowane);
									}
								}
								else 
								{
									// The document is abandoned unsaved; the finally block still
									// releases the COM objects and restores permissions.
									err = "Brak elementów typu: " + tow.Nazwa + ", o kodzie dostawy: " + produkcja.Przydzial.PozycjaZlecenia.KodDostawy + ", na magazynie.";
									OK = false;
									return false;
								}
							}
							else
							{
								superPozycja.IloscJm = ilosc;
							}

							// Each position description is capped at 250 characters.
							superPozycja.Opis = o.Uwagi.NaString().Length >= 250 ? o.Uwagi.NaString().Substring(0, 250) : o.Uwagi.NaString();
						}
						finally
						{
							if (superPozycja != null)
							{
								MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(superPozycja);
								superPozycja = null;								
							}
						}
					}
					superDok.Uwagi = uwagiRW;
					// The category is set only when a non-zero katRWo is given.
					if (katRWo != 0)
						superDok.KategoriaId = katRWo;
					{
						SuBraki braki = null;
						try
						{
							braki = superDok.PozycjeBrakujace;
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
					}
					if (wyswietl) 
					{
						Sfera.PokazOkno(navireo, subiekt, "Rozchód wewnętrzny", superDok.Tytul.ToString(), false);
						superDok.Wyswietl(false);
					}
					else
						superDok.Zapisz();
					
					if (OK) 
					{
						int id = 0;
						try
						{
							id = (int)superDok.Identyfikator;
						}
						catch 
						{
							OK = false;
						}
						if (id > 0)
							produkcja.Id_Dok_RW_odrzuty = id;
						else
							OK = false;
					}
					// When the assembly has a PW with an id, the RW is paired with it. If pairing
					// fails the method returns false, although the RW is already saved and its id
					// stored in produkcja.
					if ((OK) && (produkcja.Montaz != null) && (produkcja.Montaz.DokumentPW != null) && (produkcja.Montaz.DokumentPW.Id != 0) && (!Program.BazaMagazyn.DoParujDokument(produkcja.Montaz.DokumentPW.Id, produkcja.Id_Dok_RW_odrzuty)))
					{
						err = "WstawMontowanie DoParujDokument()";
						OK = false;
						return false;
					}

					superDok.Zamknij();

					return OK;
				} 
				catch (Exception e) 
				{  
					// On an exception the message is shown unless autoAkceptacja asks for silent
					// handling. The method returns false in either case.
					string err = Sfera.TranslateCOMException(e);
					if (err.Length == 0)
						err = e.Message;
					if (!autoAkceptacja)
						MessageBox.Show(err);
					return false;
				}  
				finally
				{
					{
						// The manager is released here even though it came from the caller's
						// session object; the session itself stays open.
						if (dokMan != null)
							MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dokMan);
						if (superDok != null)
						{
							MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(superDok);
							superDok = null;
						}
						try
						{
							// Restores permission checks only if this call switched them off.
							if (wylaczUprawnienia && navireo != null)
								navireo.KontrolaUprawnien = true;
						}
						catch
						{
						}
					}
					if (superPoz_tow != null)
					{
						MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(superPoz_tow);
						superPoz_tow = null;
					}
				}
			} 
			// Reached only on the path with no damaged rejects; the other path always returns from
			// inside the try.
			return true;
		}
		
		/// <summary>
		/// Issues an RW for the given product, quantity and description tuples in warehouse
		/// id_magazynu with notes opisRW. Returns the new document id in idRW, which is -1 on any
		/// failure.
		/// </summary>
		public static bool WystawRWNaElementyZopisem(Subiekt subiekt, Navireo navireo, out int idRW, Tuple2<ITowarERP, decimal, string>[] elementy, string opisRW, bool wyswietl, int id_magazynu, IUzytkownikERP innyUser = null)
		{
			string uwagiRW = opisRW;
			if (!(uwagiRW.Length < 500))
				uwagiRW = uwagiRW.Substring(0, 499);

			bool OK = true;
			SuDokumentyManager dokMan = null;
			SuDokument superDok = null;
			SuPozycje superPoz_tow = null;
			try 
			{	
				// With no session the method fails with idRW -1 before touching the ERP.
				if (subiekt == null && navireo == null) 
				{
					idRW = -1;
					return false;
				}

				if (subiekt != null)
				{						
					dokMan = subiekt.SuDokumentyManager;
					subiekt.MagazynId = id_magazynu;
				}
					
				if (navireo != null) 
				{ 
					// Here permission checks are switched off unconditionally for Navireo and
					// switched back on in the finally block.
					navireo.KontrolaUprawnien = false;
					dokMan = navireo.SuDokumentyManager; 
					navireo.MagazynId = id_magazynu;
				}
				
				superDok = dokMan.DodajRW();

				superPoz_tow = superDok.Pozycje;
				// Tuples with zero or negative quantity are skipped.
				foreach (var o in elementy.Where(e => e.Item2 > 0)) 
				{
					dynamic superPozycja = null;
					try
					{
						superPozycja = superPoz_tow.Dodaj(o.Item1.Id);
						superPozycja.IloscJm = 0;

						ITowarERP tow = o.Item1;
						superPozycja.Jm = tow.Jm;
						// The quantity is converted with the tuple's own product data, no stock
						// lookup is made, and no deliveries are allocated: for example, 10 with
						// PrzelicznikJm 2 gives 5.
						decimal ilosc = o.Item2 / tow.PrzelicznikJm;

						superPozycja.IloscJm = ilosc;

						// Item3 becomes the position description, cut to 250 characters.
						superPozycja.Opis = o.Item3.NaString().Length >= 250 ? o.Item3.NaString().Substring(0, 250) : o.Item3.NaString();
					}
					finally
					{
						if (superPozycja != null)
						{
							MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(superPozycja);
							superPozycja = null;								
						}
					}
				}

				superDok.Uwagi = uwagiRW;
				{
					SuBraki braki = null;
					try
					{
						braki = superDok.PozycjeBrakujace;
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
				}
				if (wyswietl) 
				{
					Sfera.PokazOkno(navireo, subiekt, "Rozchód wewnętrzny", superDok.Tytul.ToString(), false);
					superDok.Wyswietl(false);
				}
				else
					superDok.Zapisz();
					
					// idRW stays -1 unless the document yields a positive Identyfikator.
					idRW = -1;
					if (OK) 
					{
						int id = 0;
						try
						{
							id = (int)superDok.Identyfikator;
						}
						catch 
						{
							OK = false;
						}
						if (id > 0)
							idRW = id;
						else
							OK = false;
					}

					superDok.Zamknij();

					return OK;
			} 
			catch (Exception e) 
			{  
				// Any exception is shown to the user and reported as idRW -1 and false.
				string err = Sfera.TranslateCOMException(e);
				if (err.Length == 0)
					err = e.Message;
				MessageBox.Show(err);
				idRW = -1;
				return false;
			}  
			finally
			{
				{
					try
					{
						// Navireo's permission checks are restored whatever happened above; a
						// failure while doing so is ignored.
						if(navireo != null)
							navireo.KontrolaUprawnien = true;
					}
					catch
					{
					}
					if (superPoz_tow != null)
					{
						MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(superPoz_tow);
						superPoz_tow = null;
					}
					if (superDok != null)
					{
						MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(superDok);
						superDok = null;
					}
					if (dokMan != null)
						MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dokMan);
				}
			}
		}
		#endregion
	}

}

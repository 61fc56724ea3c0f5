/*
 * Creates documents in the Subiekt GT or Navireo ERP through the Sfera COM objects: MM transfers
 * for production warehouse movements and for raw materials, ZD supplier orders, and printing of an
 * existing document. Each method follows the same sequence. It checks the configured ERP kind,
 * starts a session on a given warehouse with UruchomSfere or UruchomNavireo, and takes its
 * SuDokumentyManager. It then adds a document with positions, sets notes cut to at most 499
 * characters, displays or saves the document and reads its Identyfikator. In finally, every COM
 * object is released with ZwolnijObiektCOM and the session is closed. Only
 * WystawMMRuchuMagazynowego can reuse a Navireo session passed in by the caller; in that case it
 * leaves the session open and shows no wait form or message boxes. Exceptions are turned into text
 * by TranslateCOMException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using InsERT;
using adBazaProdukcja;
using Produkcja;
using adBazaProdukcja.Encje;
using tordeTo;
using tordeTo.Encje;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraBars;
using NexoSfera;
using DevExpress.XtraWaitForm;
using Microsoft.Web.WebView2.Core;


namespace Produkcja.SferaSubiekt
{
    public static partial class Sfera
    {
        //Obiekty statyczne związane z uruchomieniem i wystawieniem różnych dokumentów układu sfera

        //**********************************************************
        #region Funkcje metod magazynowych
        //**********************************************************

        //Wystawia MM z ruchu magazynowego.
        //Obsługuje wszelkie rodzaje ruchów
        static bool WystawMMRuchuMagazynowego(out Exception exc, out string err, Form okno, RuchMagazynowy ruch, bool wyswietl, bool kodyDostaw, string kodUniwersalny, BazaProdukcji bazaPGT, IBazaERP bazaGT, InsERT.Navireo _navireo = null, string dodatwkowaUwaga = "")
        {
            // Builds one MM transfer for a production warehouse movement and stores the new
            // document id in ruch.Id_Dok_MM. With _navireo given, the caller's session is reused
            // and stays open, and every wait form, message box and PokazOkno call is skipped.
            // Otherwise the method opens and closes its own session. It returns false with err set
            // when no ERP is configured or startup fails, false with exc and err set on an
            // exception, and false when the document id cannot be read or is not positive.
            exc = null;
            err = "";
            string uwagi = "";
            // Only the three production kinds get a text prefix; any other Rodzaj leaves uwagi
            // empty before the sequence number is appended.
            if (ruch.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję) uwagi = "Produkcja - wydanie na produkcję nr ";
            if (ruch.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję) uwagi = "Produkcja - wydanie nadmiarowe na produkcję nr ";
            if (ruch.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji) uwagi = "Produkcja - przyjęcie z produkcji nr ";

            // The sequence number counts earlier movements of the same kind in this allocation,
            // judged by lower Id, plus one. Example: issues with Id 10 and 12 already exist and
            // this one has Id 15, so the text gets "3. :".
            uwagi += (ruch.Przydzial.RuchyMagazynowe.Count(r => r.Rodzaj == ruch.Rodzaj && r.Id < ruch.Id) + 1).ToString() + ". :";
            // Adds the allocation text and the station worker in brackets; when the station has no
            // worker, "(na brygadę)" is used instead.
            uwagi += ruch.Przydzial.ToString() + " (" + (ruch.Przydzial.StanowiskoPracownika.Pracownik?.ToString() ?? "(na brygadę)") + ")";
            uwagi += " " + dodatwkowaUwaga;

            // Notes are capped at 499 characters. A 650-character text keeps its first 499, and a
            // text of exactly 500 also drops its last character.
            if (uwagi.Length >= 500) uwagi = uwagi.Substring(0, 499);

            GT gt = null; //referencja do subiekta
            Subiekt subGT = null; //referencja do subiekta
            Navireo nav = null; //referencja do navireo
            bool wynik = true;
            //zasadnicze brygi do uzywania Sfery
            SuDokumentyManager dokumentyManagerSfery = null;
            SuDokument nowyDokument = null;
            SuPozycje pozycjeManager = null;

            try
            {
                //Sprawdzanie ERP
                if (_navireo == null &&
                    (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo && Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT))
                {
                    err = "Brak ERP";
                    return false;
                }

                #region Uruchomienie Sfery

                if (_navireo == null)
                {
                    try
                    {
                        // The wait form is shown only when this method starts the ERP itself and a
                        // parent window exists. Any visible wait form is closed first so a new one
                        // with these captions can be shown. Application.DoEvents lets it paint
                        // before the blocking startup. Any error here is swallowed, so a UI
                        // problem never stops the document.
                        if (okno != null)
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null &&
                                DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible == true)
                                DevExpress.XtraSplashScreen.SplashScreenManager.Default.CloseWaitForm();

                            Type frmType = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, frmType, false, false);
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                            if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");
                            if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo) DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");
                            Application.DoEvents();
                        }
                    }
                    catch { }
                }

                if (_navireo == null && Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                {

                    // The session opens on the warehouse that becomes the sending warehouse below:
                    // the production warehouse for a receipt from production, the input warehouse
                    // for issues. On failure ZamknijSfere still gets whatever gt and subGT were
                    // set, and err is replaced with a fixed message.
                    if (UruchomSfere(out err, out gt, out subGT,
                        ruch.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji ? ruch.Przydzial.Hala.MagazynWProdukcji_Id : ruch.Przydzial.Hala.MagazynWejscia_Id) == false)
                    {
                        ZamknijSfere(gt, subGT);
                        err = "Błąd uruchamiania Subiekta GT.";
                        return false;
                    }
                    dokumentyManagerSfery = subGT.SuDokumentyManager;
                }

                if (_navireo != null || Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                {

                    if (_navireo == null)
                    {
                        if (UruchomNavireo(out err, out nav,
                        ruch.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji ? ruch.Przydzial.Hala.MagazynWProdukcji_Id : ruch.Przydzial.Hala.MagazynWejscia_Id, null, Ustawienia.Handler.ParametryZaopatrzenie.IgnorujUprawnienia) == false)
                        {
                            ZamknijNavireo(nav);
                            err = "Błąd uruchamiania Navireo.";
                            return false;
                        }
                    } else
                    {
                        nav = _navireo;
                        // A reused session has its MagazynId overwritten here, and the new value
                        // stays in the caller's object after this method returns.
                        nav.MagazynId = ruch.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji ? ruch.Przydzial.Hala.MagazynWProdukcji_Id : ruch.Przydzial.Hala.MagazynWejscia_Id;

                    }
                    dokumentyManagerSfery = nav.SuDokumentyManager;
                }

                #endregion

                //forma dokumentu MM
                nowyDokument = dokumentyManagerSfery.DodajMM();

                // The positions manager is kept in its own variable so the finally block can
                // release it separately from the document.
                pozycjeManager = nowyDokument.Pozycje;

                // Both issue kinds move goods from the input warehouse to the production
                // warehouse, and a receipt moves them back. Any other kind leaves both warehouses
                // as DodajMM created them.
                if (ruch.Rodzaj == RodzajRuchuMagazynowego.WydanieNaProdukcję || ruch.Rodzaj == RodzajRuchuMagazynowego.WydanieNadmiaroweNaProdukcję)
                {
                    nowyDokument.MagazynNadawczyId = ruch.Przydzial.Hala.MagazynWejscia_Id;
                    nowyDokument.MagazynOdbiorczyId = ruch.Przydzial.Hala.MagazynWProdukcji_Id;
                }
                if (ruch.Rodzaj == RodzajRuchuMagazynowego.PrzyjęcieZProdukcji)
                {
                    nowyDokument.MagazynNadawczyId = ruch.Przydzial.Hala.MagazynWProdukcji_Id;
                    nowyDokument.MagazynOdbiorczyId = ruch.Przydzial.Hala.MagazynWejscia_Id;
                }
                //pozycje dokumentu - tylko te o ilości większej od zera                
                foreach (PozycjaRuchuMagazynowego poz in ruch.PozycjeRuchuMagazynowego.Where(p => p.Ilosc > 0))
                {
                    SuPozycja nowaPozycja = null;
                    try
                    {
                        // Each position is added by goods id, and its unit quantity starts at
                        // zero. The Towar branch below does not set IloscJm itself and only calls
                        // Dysponuj, while the other branch sets it directly.
                        nowaPozycja = (SuPozycja)pozycjeManager.Dodaj(poz.Id_tw);
                        nowaPozycja.IloscJm = 0;
                        tordeTo.Encje.ITowarERP towar;
                        bazaGT.Towary.PobierzTowar(out towar, out err, poz.Id_tw);
                        if (towar != null)
                            nowaPozycja.Jm = towar.Jm;
                        // The movement quantity is divided by the unit conversion factor, or by 1
                        // when the goods were not found. Example: 24 with PrzelicznikJm 12 gives
                        // 2.
                        decimal iloscOb = poz.Ilosc / (towar == null ? 1 : towar.PrzelicznikJm);

                        #region Jeśli rodzaj towaru to jest towar sprowadzany, to dysponujemy dostawy o kodzie dostawy z magazynu nadawczego
                        // Stock goods (RodzajTowaruERP.Towar) with kodyDostaw on are dispatched
                        // from specific deliveries in the sending warehouse. These match the
                        // allocation's delivery code or kodUniwersalny and are taken in FIFO
                        // order. Every other case gets the converted quantity directly.
                        if ((towar.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Towar) && kodyDostaw)
                        {
                            bool brak;
                            IDyspozycjaERP[] dysp;
                            // Success needs both a true result and brak == false. Each returned
                            // disposition is then applied with its stock movement id and assigned
                            // amount.
                            if (bazaGT.DokMagRuchy.PobierzDyspozycje(out dysp, out err, out brak, poz.Id_tw, ruch.Przydzial.PozycjaZlecenia.KodDostawy, iloscOb, (int)nowyDokument.MagazynNadawczyId, KolejnoscDyspozycjiERP.FIFO, kodUniwersalny) && brak == false)
                            {
                                //dysponujemy wszystkie pozycje

                                foreach (IDyspozycjaERP d in dysp)
                                {
                                    //wydaje na dostawę o znalezionym kodzie
                                    nowaPozycja.Dysponuj(d.DokMagRuch.Id, d.Zadysponowane);
                                }
                            }
                            else
                            {
                                // A shortage ends the whole method with false. The inner finally
                                // releases the position, the outer finally releases the document
                                // and closes a session opened here, and Zapisz is never reached.
                                // The message appears only without a caller-supplied session.
                                if (_navireo == null) MessageBox.Show("Brak elementów typu: " + towar.Nazwa + ", o kodzie dostawy: " + ruch.Przydzial.PozycjaZlecenia.KodDostawy + ", na magazynie.", "Brak elementów", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                        //Gdy towar nie jest sprowadzanym
                        else
                        {
                            nowaPozycja.IloscJm = iloscOb;
                        }
                        #endregion
                        // For this internal transfer, the net value after discount is set equal to
                        // the position's warehouse value.
                        nowaPozycja.WartoscNettoPoRabacie = nowaPozycja.WartoscMagazynowa;

                    }
                    finally
                    {
                        // Each position is released in its own finally, so its COM reference is
                        // freed even when a return or exception leaves the loop.
                        if (nowaPozycja != null)
                        {
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(nowaPozycja); nowaPozycja = null;
                        }
                    }

                }
                #region Zamykanie wait window

                // The wait form is closed before the notes are set and the document is displayed
                // or saved. The outer finally closes it again in case an exception skipped this
                // point.
                if (_navireo == null && okno != null)
                {
                    try
                    {
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null &&
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible == true)
                            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                    }
                    catch { }

                }

                #endregion

                
                nowyDokument.Uwagi = uwagi;
                //Pomijanie rezerwacji
                SuBraki braki = null;
                // The missing-items object is fetched only to set the flag and is released
                // straight after, even if setting the flag throws.
                try
                {
                    braki = nowyDokument.PozycjeBrakujace;
                    braki.PomijanieRezerwacji = true;
                }
                finally
                {
                    if (braki != null)
                    { MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(braki); braki = null; }
                }

                // When displaying, the ERP window is first prepared with PokazOkno (own session
                // only) and the document is opened for the user. Otherwise Zapisz stores it
                // without any UI.
                if (wyswietl)
                {
                    if (_navireo == null) PokazOkno(nav, subGT, "Przesunięcie międzymagazynowe", nowyDokument.Tytul.ToString(), true);
                    nowyDokument.Wyswietl(false); //Parametr nieużywany
                }
                else
                    nowyDokument.Zapisz();

                // The document id is read after display or save. A throwing read, or an id of zero
                // or less, gives false and leaves ruch.Id_Dok_MM unchanged.
                if (wynik)
                {
                    //pobranie Id wystawionego wewnetrznego dokumentu
                    int id = 0;
                    try
                    {
                        id = nowyDokument.Identyfikator;
                    }
                    catch { wynik = false; }
                    if (id > 0)
                        ruch.Id_Dok_MM = id;
                    else
                        wynik = false;

                }
                // This is the normal-path close. The finally block calls Zamknij again inside
                // try/catch, which covers the early-exit paths and ignores any error from a second
                // close.
                nowyDokument.Zamknij();
                return wynik;
            }
            catch (Exception ex)
            {
                // The original exception goes back through exc. err holds the translated COM
                // message, or ex.Message when the translation is empty. It is shown only when no
                // session was passed in.
                exc = ex;
                err = TranslateCOMException(ex);
                if (err.Length == 0) err = ex.Message;
                if (_navireo == null) MessageBox.Show(err);
                return false;
            }
            finally
            {

                // COM objects are released in reverse order of acquisition (positions, document,
                // documents manager) before the session itself is closed.
                if (pozycjeManager != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(pozycjeManager); pozycjeManager = null;
                }
                if (nowyDokument != null)
                {
                    try { nowyDokument.Zamknij(); }
                    catch { }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(nowyDokument); nowyDokument = null;
                }
                if (dokumentyManagerSfery != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dokumentyManagerSfery); dokumentyManagerSfery = null;
                }

                //zwalnianie Subiekta

                if (_navireo == null && Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) ZamknijSfere(gt, subGT);
                // Sessions are closed only when this method opened them; a caller-supplied Navireo
                // stays open for further use by the caller.
                if (_navireo == null && Ustawienia.Handler.RodzajERP == RodzajERP.Navireo) ZamknijNavireo(nav);
                // The wait form is closed once more here, covering every early return and
                // exception after it was shown.
                if (_navireo == null)
                {
                    #region Zamykanie wait window
                    try
                    {
                        if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null &&
                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible == true)

                            DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                    }
                    catch { }
                    #endregion
                }
            }
        }

        
        /// <summary>
        /// Loads an existing document by its id and prints it with Drukuj(true), using a session
        /// started on warehouse id 1. It returns true once printing and closing return without an
        /// exception. Any exception is shown in a message box and gives false.
        /// </summary>
        public static bool WydrukujDokument(int idDokumentu)
        {
            //obiekty motoru Sfery
            GT gt = null; //referencja do subiekta
            Subiekt subGT = null; //referencja do subiekta
            Navireo nav = null; //referencja do navireo
            //zasadnicze brygi do uzywania Sfery
            SuDokumentyManager dokumentyManagerSfery = null;
            SuDokument dokument = null;

            try
            {
                string err = "";
                //Sprawdzanie ERP
                if (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo && Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT)
                {
                    err = "Brak ERP";
                    return false;
                }

                //uruchomienie Sfery
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                {
                    // A startup failure closes whatever was created and returns false without any
                    // message to the user.
                    if (UruchomSfere(out err, out gt, out subGT, 1) == false)
                    {
                        ZamknijSfere(gt, subGT);
                        err = "Błąd uruchamiania Subiekta GT.";
                        return false;
                    }
                    dokumentyManagerSfery = subGT.SuDokumentyManager;
                }

                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                {
                    if (UruchomNavireo(out err, out nav, 1) == false)
                    {
                        ZamknijNavireo(nav);
                        err = "Błąd uruchamiania Navireo.";
                        return false;
                    }
                    dokumentyManagerSfery = nav.SuDokumentyManager;
                }

                // The manager comes from whichever ERP branch ran; the document is loaded, printed
                // and closed in order. The finally block releases it and closes it again, ignoring
                // errors.
                dokument = dokumentyManagerSfery.Wczytaj(idDokumentu);
                dokument.Drukuj(true);
                dokument.Zamknij();
                
                
                return true;
            }
            catch (Exception ex)
            {
                string err = TranslateCOMException(ex);
                if (err.Length == 0) err = ex.Message;
                MessageBox.Show(err);
                return false;
            }
            finally
            {
                if (dokument != null)
                {
                    try { dokument.Zamknij(); }
                    catch { }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dokument); dokument = null;
                }
                if (dokumentyManagerSfery != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dokumentyManagerSfery); dokumentyManagerSfery = null;
                }

                //zwalnianie Subiekta

                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) ZamknijSfere(gt, subGT);
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo) ZamknijNavireo(nav);
            }
        }



        #endregion

        /// <summary>
        /// Zamówienie do dostawcy do generalnej listy zakupów, magazyn gotowych elementów
        /// </summary>
        public static bool WystawZDNaElementy(out int id_zd, string zpNumer, int dostawcaId, IDokumentERP[] zks, Dictionary<int, decimal> tw_il, bool wyswietl, int id_magazynu)
        {
            // The notes list the production order and every customer order number joined by
            // commas. Example: zpNumer "P1" with orders "A" and "B" gives "Produkcja - elementy
            // dla P1, Do zamówień: A, B".
            string uwagi = "Produkcja - elementy dla " + zpNumer + ", Do zamówień: " + string.Join(", ", zks.Select(z=>z.NrPelny).ToArray());
            if (uwagi.Length >= 500) uwagi = uwagi.Substring(0, 499);
            //obiekty motoru Sfery
            GT gt = null; //referencja do subiekta
            Subiekt subGT = null; //referencja do subiekta
            Navireo nav = null; //referencja do navireo
            bool wynik = true;
            //zasadnicze brygi do uzywania Sfery
            SuDokumentyManager dokumentyManagerSfery = null;
            SuDokument nowyDokument = null;
            SuPozycje pozycjeManager = null;

            try
            {
                string err = "";
                //Sprawdzanie ERP
                if (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo && Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT)
                {
                    err = "Brak ERP";
                    id_zd = 0;
                    return false;
                }

                //uruchomienie Sfery
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                {
                    // On startup failure id_zd is set to 0 and false is returned with no message,
                    // since every exit must assign the out parameter.
                    if (UruchomSfere(out err, out gt, out subGT, id_magazynu) == false)
                    {
                        ZamknijSfere(gt, subGT);
                        id_zd = 0;
                        return false;
                    }
                    dokumentyManagerSfery = subGT.SuDokumentyManager;
                }

                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                {
                    if (UruchomNavireo(out err, out nav, id_magazynu) == false)
                    {
                        ZamknijNavireo(nav);
                        id_zd = 0;
                        return false;
                    }
                    dokumentyManagerSfery = nav.SuDokumentyManager;
                }




                nowyDokument = dokumentyManagerSfery.DodajZD();

                pozycjeManager = nowyDokument.Pozycje;

                // Each dictionary entry is one position. The key is the goods id, and the value is
                // a quantity divided by the conversion factor; for example, 100 with PrzelicznikJm
                // 2 gives 50. The goods are read from Program.BazaMagazyn rather than from a
                // passed-in database.
                foreach (var t in tw_il)
                {
                    SuPozycja nowaPozycja = null;
                    try
                    {
                        nowaPozycja = (SuPozycja)pozycjeManager.Dodaj(t.Key);
                        tordeTo.Encje.ITowarERP towar;
                        Program.BazaMagazyn.Towary.PobierzTowar(out towar, out err, t.Key);
                        nowaPozycja.Jm = towar.Jm;
                        nowaPozycja.IloscJm = t.Value / (towar == null ? 1 : towar.PrzelicznikJm);


                    }
                    finally
                    {
                        if (nowaPozycja != null)
                        {
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(nowaPozycja); nowaPozycja = null;
                        }
                    }
                }


                nowyDokument.Uwagi = uwagi;

                // The supplier is set only for a positive id; otherwise the contractor stays as
                // DodajZD created it.
                if (dostawcaId > 0)
                    nowyDokument.KontrahentId = dostawcaId;

                // When displaying, the ERP window is prepared and the order is opened for the
                // user. Otherwise it is saved at once.
                if (wyswietl)
                {
                    PokazOkno(nav, subGT, "Zamówienie do dostawcy", nowyDokument.Tytul.ToString(), false);
                    nowyDokument.Wyswietl(false); //Parametr nieużywany
                }

                else
                    nowyDokument.Zapisz();


                // A positive Identyfikator goes to id_zd and gives true. A failed read or a
                // non-positive id gives 0 and false.
                if (wynik)
                {
                    //pobranie Id wystawionego wewnetrznego dokumentu
                    int id = 0; 
                    try
                    {
                        id = nowyDokument.Identyfikator;
                    }
                    catch { wynik = false; }
                    if (id > 0)
                        id_zd = id;
                    else
                    { id_zd = 0; wynik = false; }

                }else
                {
                    id_zd = 0;
                }


                nowyDokument.Zamknij();
                return wynik;
            }
            catch (Exception ex)
            {
                // Exceptions are translated, shown in a message box and reported as id_zd 0 with
                // false.
                string err = TranslateCOMException(ex);
                if (err.Length == 0) err = ex.Message;
                MessageBox.Show(err);
                id_zd = 0;
                return false;
            }
            finally
            {

                // Positions, document and manager are released in that order, then the session
                // started above is closed according to the configured ERP kind.
                if (pozycjeManager != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(pozycjeManager); pozycjeManager = null;
                }
                if (nowyDokument != null)
                {
                    try { nowyDokument.Zamknij(); }
                    catch { }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(nowyDokument); nowyDokument = null;
                }
                if (dokumentyManagerSfery != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dokumentyManagerSfery); dokumentyManagerSfery = null;
                }


                //zwalnianie Subiekta

                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) ZamknijSfere(gt, subGT);
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo) ZamknijNavireo(nav);
            }
        }

        /// <summary>
        /// Zamówienie do dostawcy z podanymi uwagami (by nie robić funkcji z listami i wszystkim)
        /// </summary>
        public static bool WystawZD(out int id_zd, string uwagi, int dostawcaId, Dictionary<int, decimal> tw_il, bool wyswietl, int id_magazynu)
        {
            //obiekty motoru Sfery
            GT gt = null; //referencja do subiekta
            // Same flow as WystawZDNaElementy, except that the caller supplies the complete notes
            // text instead of having it built from order numbers.
            Subiekt subGT = null; //referencja do subiekta
            Navireo nav = null; //referencja do navireo
            bool wynik = true;
            //zasadnicze brygi do uzywania Sfery
            SuDokumentyManager dokumentyManagerSfery = null;
            SuDokument nowyDokument = null;
            SuPozycje pozycjeManager = null;
            // The truncation runs before the try block. A null uwagi therefore throws straight to
            // the caller before any session is opened and without a message box.
            if (uwagi.Length >= 500) uwagi = uwagi.Substring(0, 499);
            try
            {
                string err = "";
                //Sprawdzanie ERP
                if (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo && Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT)
                {
                    err = "Brak ERP";
                    id_zd = 0;
                    return false;
                }

                //uruchomienie Sfery
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                {
                    // Startup failure returns id_zd 0 and false without a message; err holds the
                    // startup text but is local and goes nowhere.
                    if (UruchomSfere(out err, out gt, out subGT, id_magazynu) == false)
                    {
                        ZamknijSfere(gt, subGT);
                        id_zd = 0;
                        return false;
                    }
                    dokumentyManagerSfery = subGT.SuDokumentyManager;
                }

                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                {
                    if (UruchomNavireo(out err, out nav,id_magazynu) == false)
                    {
                        ZamknijNavireo(nav);
                        id_zd = 0;
                        return false;
                    }
                    dokumentyManagerSfery = nav.SuDokumentyManager;
                }

                nowyDokument = dokumentyManagerSfery.DodajZD();

                pozycjeManager = nowyDokument.Pozycje;

                // Positions are built exactly as in WystawZDNaElementy: goods id from the key, and
                // the value divided by the conversion factor, looked up in Program.BazaMagazyn.
                foreach (var t in tw_il)
                {
                    SuPozycja nowaPozycja = null;
                    try
                    {
                        nowaPozycja = (SuPozycja)pozycjeManager.Dodaj(t.Key);
                        tordeTo.Encje.ITowarERP towar;
                        Program.BazaMagazyn.Towary.PobierzTowar(out towar, out err, t.Key);
                        nowaPozycja.Jm = towar.Jm;
                        nowaPozycja.IloscJm = t.Value / (towar == null ? 1 : towar.PrzelicznikJm);


                    }
                    finally
                    {
                        if (nowaPozycja != null)
                        {
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(nowaPozycja); nowaPozycja = null;
                        }
                    }
                }


                nowyDokument.Uwagi = uwagi;

                // The supplier is assigned only for a positive id.
                if (dostawcaId > 0)
                    nowyDokument.KontrahentId = dostawcaId;

                // The wyswietl flag chooses between opening the order for the user and saving it
                // silently.
                if (wyswietl)
                {
                    PokazOkno(nav, subGT, "Zamówienie do dostawcy", nowyDokument.Tytul.ToString(), false);
                    nowyDokument.Wyswietl(false); //Parametr nieużywany
                }

                else
                    nowyDokument.Zapisz();

                // The id read mirrors WystawZDNaElementy: positive means success, anything else or
                // a throwing read gives 0 and false.
                if (wynik)
                {
                    //pobranie Id wystawionego wewnetrznego dokumentu
                    int id = 0;
                    try
                    {
                        id = nowyDokument.Identyfikator;
                    }
                    catch { wynik = false; }
                    if (id > 0)
                        id_zd = id;
                    else
                    { id_zd = 0; wynik = false; }

                }
                else
                {
                    id_zd = 0;
                }


                nowyDokument.Zamknij();
                return wynik;
            }
            catch (Exception ex)
            {
                // Any exception from session use, positions or saving ends here with a message
                // box, id_zd 0 and false.
                string err = TranslateCOMException(ex);
                if (err.Length == 0) err = ex.Message;
                MessageBox.Show(err);
                id_zd = 0;
                return false;
            }
            finally
            {

                // Release order and session closing match the other document methods, so every
                // exit path frees all COM objects.
                if (pozycjeManager != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(pozycjeManager); pozycjeManager = null;
                }
                if (nowyDokument != null)
                {
                    try { nowyDokument.Zamknij(); }
                    catch { }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(nowyDokument); nowyDokument = null;
                }
                if (dokumentyManagerSfery != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dokumentyManagerSfery); dokumentyManagerSfery = null;
                }


                //zwalnianie Subiekta

                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) ZamknijSfere(gt, subGT);
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo) ZamknijNavireo(nav);
            }
        }


        /// <summary>
        /// Wystawia dokument międzymagazynowy na podane towary.
        /// W przypadku towaru sprowadzanego dysponuje dostawy o kodzie dostawy pozycji z magazynu źródłowego
        /// </summary>
        /// <param name="err">wyniki błędu</param>
        /// <param name="dokId">Id wystawionego dokumentu</param>
        /// <param name="okno">Okno, które go wywołało</param>
        /// <param name="pozycje">Pozycje MM</param>
        /// <param name="magZrodlaId">Id magazynu Subiektowego źródła</param>
        /// <param name="magDocelowyId">ID magazynu subiektowego celu</param>
        /// <param name="uwaga">To, co będzie w uwagach</param>
        public static bool WystawMMnaSurowce(out string err, out int dokId, Form okno, IUzytkownikERP innyUser,
            Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji.KreatorZasob[] pozycje, int magZrodlaId, int magDocelowyId,
            string uwaga)
        {
            // Builds an MM transfer of raw materials between two given warehouses, with the
            // session started as innyUser on the source warehouse. The document is always opened
            // for the user (there is no save-only path) and marked as waiting. Delivery codes are
            // used only when the ParametryMontazysta.KodyDostaw setting is on. err and dokId
            // report the outcome.
            err = "";
            string uwagi = uwaga;

            if (uwagi.Length >= 500) uwagi = uwagi.Substring(0, 499);

            //obiekty motoru Sfery         
            GT gt = null; //referencja do subiekta
            Subiekt subGT = null; //referencja do subiekta
            Navireo nav = null; //referencja do navireo
            bool wynik = true;
            //zasadnicze brygi do uzywania Sfery
            SuDokumentyManager dokumentyManagerSfery = null;
            SuDokument nowyDokument = null;
            SuPozycje pozycjeManager = null;

            try
            {
                //Sprawdzanie ERP
                if (Ustawienia.Handler.RodzajERP != RodzajERP.Navireo && Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT)
                {
                    err = "Brak ERP";
                    dokId = 0;
                    return false;
                }

                #region Uruchomienie Sfery

                // The wait form is shown whenever this method runs, with no check on okno, and any
                // error while showing it is ignored.
                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null &&
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible == true)
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.CloseWaitForm();

                    Type frmType = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                    DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, frmType, false, false);
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo) DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");
                    Application.DoEvents();
                }
                catch { }
                
                
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                {

                    // Both ERP kinds start on the source warehouse and pass innyUser to the
                    // startup call. A failure sets a fixed err text and dokId 0.
                    if (UruchomSfere(out err, out gt, out subGT, magZrodlaId, innyUser) == false)
                    {
                        ZamknijSfere(gt, subGT);
                        err = "Błąd uruchamiania Subiekta GT.";
                        dokId = 0;
                        return false;
                    }
                    dokumentyManagerSfery = subGT.SuDokumentyManager;
                }

                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                {

                    if (UruchomNavireo(out err, out nav, magZrodlaId, innyUser) == false)
                    {
                        ZamknijNavireo(nav);
                        err = "Błąd uruchamiania Navireo.";
                        dokId = 0;
                        return false;
                    }
                    dokumentyManagerSfery = nav.SuDokumentyManager;
                }

                #endregion

                nowyDokument = dokumentyManagerSfery.DodajMM();

                pozycjeManager = nowyDokument.Pozycje;

                // The transfer direction comes straight from the arguments, with no check that the
                // two warehouses differ.
                nowyDokument.MagazynNadawczyId=magZrodlaId;
                nowyDokument.MagazynOdbiorczyId=magDocelowyId;

                //pozycje dokumentu
                foreach (var poz in pozycje)
                {
                    SuPozycja nowaPozycja = null;
                    try
                    {
                        nowaPozycja = (SuPozycja)pozycjeManager.Dodaj(poz.Towar.Id);
                        // As in the production MM, the quantity starts at zero and is set directly
                        // only outside the delivery-code branch.
                        nowaPozycja.IloscJm = 0;

                        // The quantity is converted with the goods' own factor; for example, 30
                        // with PrzelicznikJm 3 gives 10.
                        decimal iloscOb = poz.Ilosc / (poz.Towar == null ? 1 : poz.Towar.PrzelicznikJm);

                        #region Jeśli rodzaj towaru to jest towar sprowadzany, to dysponujemy dostawy o kodzie dostawy z magazynu źródłowego
                        // Here the delivery code comes from each position and no universal code is
                        // passed. The brak flag is not checked. When PobierzDyspozycje returns
                        // false, no disposition is applied, the position keeps IloscJm 0, and the
                        // loop goes on with no message.
                        if ((poz.Towar.Rodzaj == tordeTo.Encje.RodzajTowaruERP.Towar) && Ustawienia.Handler.ParametryMontazysta.KodyDostaw)
                        {
                            bool brak;
                            IDyspozycjaERP[] dysp;
                            if (Program.BazaMagazyn.DokMagRuchy.PobierzDyspozycje(out dysp, out err, out brak, poz.Towar.Id, poz.KodDostawy, iloscOb, magZrodlaId, KolejnoscDyspozycjiERP.FIFO, ""))
                            {
                                foreach (IDyspozycjaERP d in dysp)
                                {
                                    //wydaje na dostawę o znalezionym kodzie
                                    nowaPozycja.Dysponuj(d.DokMagRuch.Id, d.Zadysponowane);
                                }
                            }                            
                        }
                        //gdy towar nie jest sprowadzany
                        else 
                        {
                            nowaPozycja.IloscJm = iloscOb;
                        }
                        #endregion
                        // Unlike the production MM, the unit is assigned after the quantity and
                        // dispositions are set.
                        nowaPozycja.Jm = poz.Towar.Jm;
                        nowaPozycja.WartoscNettoPoRabacie = nowaPozycja.WartoscMagazynowa;
                    }
                    finally
                    {
                        if (nowaPozycja != null)
                        {
                            MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(nowaPozycja); nowaPozycja = null;
                        }
                    }

                }

                #region Zamykanie wait window
                // The wait form is closed before the status is set and the document window opens.
                try
                {
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null &&
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible == true)
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch { }

                #endregion

                nowyDokument.StatusDokumentu = SubiektDokumentStatusEnum.sdsOczekujacy; //domyślnie u nas w produkcji jest oczekujący
                nowyDokument.Uwagi = uwagi;


                // The document is always displayed, with no save call. The id read afterwards
                // therefore depends on what happened in the displayed document.
                PokazOkno(nav, subGT, "Przesunięcie międzymagazynowe", nowyDokument.Tytul.ToString(), false);
                nowyDokument.Wyswietl(false); //Parametr nieużywany


                //pobranie Id wystawionego wewnetrznego dokumentu
                dokId = 0;
                // dokId gets the document's Identyfikator. A throwing read leaves it at 0 and
                // gives false, and a non-positive id also gives false.
                if (wynik)
                {
                    try
                    {
                        dokId = nowyDokument.Identyfikator;
                    }
                    catch { wynik = false; }
                    if (dokId > 0)
                        wynik = true;
                    else
                        wynik = false;
                }

                nowyDokument.Zamknij();
                return wynik;
            }
            catch (Exception ex)
            {
                // The translated COM message, or ex.Message when the translation is empty, goes
                // back through err as well as to a message box.
                err = TranslateCOMException(ex);
                if (err.Length == 0) err = ex.Message;
                MessageBox.Show(err);
                dokId = 0;
                return false;
            }
            finally
            {

                // COM objects are released child first, then the session is closed by ERP kind.
                if (pozycjeManager != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(pozycjeManager); pozycjeManager = null;
                }
                if (nowyDokument != null)
                {
                    try { nowyDokument.Zamknij(); }
                    catch { }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(nowyDokument); nowyDokument = null;
                }
                if (dokumentyManagerSfery != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dokumentyManagerSfery); dokumentyManagerSfery = null;
                }

                //zwalnianie Subiekta

                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) ZamknijSfere(gt, subGT);
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo) ZamknijNavireo(nav);

                // Zamknięcie ekranu oczekiwania na wszelki wypadek

                try
                {
                    // The wait form is closed again in case an exception skipped the close before
                    // the document was shown.
                    if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null &&
                        DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible == true)
                        DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                }
                catch { }
            }

        }
    }
}

/*
 * Creates an MM transfer between two warehouses through the InsERT COM objects. It uses either a
 * session it opens itself (SubiektGT or Navireo, chosen by Ustawienia.Handler.RodzajERP) or a
 * Navireo session passed in by the caller. The public overload repeats the private one when the
 * exception message asks for a retry. The private overload opens the session, shows a wait form,
 * adds positions, sets notes, category and the reservation flag, then saves or displays the
 * document and reads back its identifier and full number. Its finally block closes or releases
 * what it obtained, children before the manager and the session, and leaves a caller-supplied
 * session open.
 */
using System;
using System.Drawing.Imaging;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Validation;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.DXErrorProviderHelpers;
using DevExpress.LookAndFeel;

using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraTreeList.Columns;

using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.Native;

using DevExpress.XtraBars;

using DevExpress.Utils;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views;


using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;


using DevExpress;
using DevExpress.Data.Filtering;

using InsERT;


using adKontrolki;

using tordeTo;
using tordeTo.Encje;


using adBazaProdukcja;
using adBazaProdukcja.Encje;


using Produkcja.Interfejs.Kierownictwo.ZleceniaProdukcji;


using zenmeLor;

using adLicencja;

namespace Produkcja.SferaSubiekt
{
    public static partial class Sfera
    {
        /// <summary>
        /// Makes up to five attempts. A failed attempt is repeated only when the private overload
        /// reported an exception whose lower-cased message contains "unknown error" or "należy
        /// ponowić próbę". The wait grows by 500 ms each round: 500, 1000, 1500, 2000 and 2500 ms.
        /// A failure without an exception, such as no ERP configured, returns false at once; err,
        /// dokId and dokNrPelny hold the values of the last attempt.
        /// </summary>
        static public bool WystawMM(out String err, out int dokId, out String dokNrPelny, Form okno, IUzytkownikERP innyUser, Tuple<ITowarERP, decimal>[] pozycje, int magZrodlaId, int magDocelowyId, string uwaga, bool wyswietl, bool wylaczKontrole = false, InsERT.Navireo _navireo = null, int kategoriaId = 0)
        {
            err = "";
            dokId = 0;
            dokNrPelny = "";

            for(int i=0;i<5;i++)
            {
                System.Exception ex;
                if (WystawMM(out ex, out err, out dokId, out dokNrPelny, okno, innyUser, pozycje, magZrodlaId, magDocelowyId, uwaga, wyswietl, wylaczKontrole, _navireo, kategoriaId))
                {
                    return true;
                }

                if (ex != null)
                {
                    if (ex.Message.ToLower().Contains("unknown error") || ex != null && ex.Message.ToLower().Contains("należy ponowić próbę"))
                        Thread.Sleep(500 * (i + 1));
                    else
                        return false;
                }
                else
                    return false;
            }

            // Reached only after the fifth retryable failure, which has still slept 2500 ms before
            // the loop ends.
            return false;
        }

        /// <summary>
        /// exc is set only in the catch branch, so it is non-null only when something threw inside
        /// the try. Early returns for a missing ERP or a failed session start leave it null, which
        /// stops the retries in the public overload. The finally block also runs for those early
        /// returns.
        /// </summary>
        static private bool WystawMM(out Exception exc, out String err, out int dokId, out String dokNrPelny, Form okno, IUzytkownikERP innyUser, Tuple<ITowarERP, decimal>[] pozycje, int magZrodlaId, int magDocelowyId, string uwaga, bool wyswietl, bool wylaczKontrole = false, InsERT.Navireo _navireo = null, int kategoriaId = 0)
        {
            exc = null;
            err = "";

            // Notes longer than 499 characters are cut to their first 499, so a 620-character note
            // keeps characters 0 to 498. A null uwaga throws here, before the try, so the
            // exception leaves both overloads uncaught.
            string _uwaga = uwaga;
            if (_uwaga.Length >= 500)
                _uwaga = _uwaga.Substring(0, 499);


            ///////////////

            InsERT.GT gt = null;
            InsERT.Subiekt sfera = null;
            InsERT.Navireo nav = null;

            bool ok = true;

            InsERT.SuDokumentyManager dm = null;
            InsERT.SuDokument dok = null;
            InsERT.SuPozycje poz = null;

            try
            {
                // Without a caller session, only the Navireo and SubiektGT kinds can go on; any
                // other kind returns "Brak ERP" without opening anything.
                if ((_navireo == null) && Ustawienia.Handler.RodzajERP != RodzajERP.Navireo && Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT)
                {
                    err = "Brak ERP";
                    dokId = 0;
                    dokNrPelny = "";
                    return false;
                }

                // The wait form is shown only for a session opened here and only with an owner
                // window. Any visible one is closed first, and every failure in this block is
                // ignored so the document can still be made.
                if (_navireo == null)
                {
                    try
                    {
                        if (okno != null)
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.Default.CloseWaitForm();

                            Type waitFormType = typeof(DevExpress.XtraWaitForm.DemoWaitForm);

                            DevExpress.XtraSplashScreen.SplashScreenManager.ShowForm(okno, waitFormType, false, false);

                            DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");

                            if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");
                            if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");
                            Application.DoEvents();
                        }
                    }
                    catch { }
                }


                #region UruchomSfere
                // UruchomSfere receives the source warehouse and the user. On failure the partly
                // opened objects are closed and the text in err is replaced by a fixed message.
                if (_navireo == null && Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                {
                    if (!UruchomSfere(out err, out gt, out sfera, magZrodlaId, innyUser, true))
                    {
                        ZamknijSfere(gt, sfera);

                        err = "Błąd uruchamiania Subiekta GT.";
                        dokId = 0;
                        dokNrPelny = "";
                        return false;
                    }

                    dm = sfera.SuDokumentyManager;
                }


                // A caller-supplied Navireo takes this branch whatever RodzajERP says. The
                // caller's session is reused: its warehouse is switched to the source one and,
                // with wylaczKontrole, its permission check is turned off until the finally block
                // turns it back on.
                if (_navireo != null || Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                {
                    if (_navireo == null)
                    {
                        if (!UruchomNavireo(out err, out nav, magZrodlaId, innyUser, wylaczKontrole))
                        {
                            ZamknijNavireo(nav);

                            err = "Błąd uruchamiania Navireo.";
                            dokId = 0;
                            dokNrPelny = "";
                            return false;
                        }
                    }
                    else
                    {
                        nav = _navireo;

                        if (wylaczKontrole) nav.KontrolaUprawnien = false;

                        nav.MagazynId = magZrodlaId;
                    }

                    dm = nav.SuDokumentyManager;
                }
                #endregion

            // dm comes from whichever branch ran above; the new document gets its source and
            // target warehouses before any position is added.
            dok = dm.DodajMM();
            poz = dok.Pozycje;

            dok.MagazynNadawczyId = magZrodlaId;
            dok.MagazynOdbiorczyId = magDocelowyId;

            foreach (var id_ilosc in pozycje)
            {
                SuPozycja _poz = null;
                try
                {
                    // Item2 is divided by the product's PrzelicznikJm to get the quantity in Jm,
                    // so 24 with a factor of 6 gives 4; a factor of 0 throws
                    // DivideByZeroException, which the outer catch reports. The net value after
                    // discount is set to the position's stock value.
                    _poz = (SuPozycja)poz.Dodaj(id_ilosc.Item1.Id);
                    _poz.Jm = id_ilosc.Item1.Jm;
                    _poz.IloscJm = id_ilosc.Item2 / id_ilosc.Item1.PrzelicznikJm;
                    _poz.WartoscNettoPoRabacie = _poz.WartoscMagazynowa;
                }
                finally
                {
                    // Each position wrapper is released right after it is filled, even when a
                    // setter throws, so no per-position COM reference outlives its iteration.
                    if (_poz != null)
                    {
                        MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(_poz);
                        _poz = null;
                    }
                }
            }



            // The wait form is closed before the document may be shown to the user.
            if (_navireo == null)
            {
                try
                {
                    if (okno != null)
                    {
                        try
                        {
                            if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                        }
                        catch { }
                    }
                }
                catch
                {

                }
            }

            dok.Uwagi = _uwaga;

            try
            {
                // A category is set only for a positive id, and a rejected id is ignored so the
                // document can still be saved.
                if (kategoriaId > 0)
                    dok.KategoriaId = kategoriaId;
            }
            catch
            {
            }

            SuBraki pozBr = null;
            try
            {
                pozBr = dok.PozycjeBrakujace;
                pozBr.PomijanieRezerwacji = true; //nie rezerwuj zasobów przy wystawieniu 
            }
            finally
            {
                // The SuBraki wrapper is released as soon as the flag has been set.
                if (pozBr != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(pozBr);
                    pozBr = null;
                }
            }

            // With wyswietl the document is shown through Wyswietl instead of being saved with
            // Zapisz. PokazOkno is called only for a session opened in this method and receives
            // whichever of nav or sfera is set.
            if (wyswietl)
            {
                if(_navireo == null)
                    PokazOkno(nav, sfera, "Przesunięcie międzymagazynowe", dok.Tytul.ToString(), false);

                dok.Wyswietl(false);
            }
            else
            {
                dok.Zapisz();
            }

            dokId = 0;
            dokNrPelny = "";

            if (ok)
            {
                try
                {
                        // Success is judged by the identifier read back. A read that throws, or a
                        // value of 0 or less, makes the result false.
                        dokId = (int)dok.Identyfikator;
                        dokNrPelny = (string)dok.NumerPelny;

                }
                catch
                {
                    ok = false;
                }

                if (dokId > 0) ok = true;
                else ok = false;
            }

            // The finally block calls Zamknij again inside an empty catch, so a failure of that
            // second call is ignored.
            dok.Zamknij();

            return ok;
            }
            catch (System.Exception ex)
            {
                #region wyjątki COM NEXO
                // When TranslateCOMException returns an empty string, the raw exception message is
                // used. The message box appears only when no caller session was passed, so a
                // caller using its own Navireo gets the text only through err. Setting exc is what
                // lets the public overload decide whether to retry.
                string err2 = TranslateCOMException(ex);

                if (err2.Length == 0)
                    err2 = ex.Message;


                if (_navireo == null)
                    MessageBox.Show(err2);

                dokId = 0;
                dokNrPelny = "";

                err = err2;
                exc = ex;
                #endregion

                return false;
            }
            finally
            {
                try
                {
                    // Turns the permission check back on whenever wylaczKontrole was set, for both
                    // an own session and a caller session.
                    if (nav != null)
                        if(wylaczKontrole) nav.KontrolaUprawnien = true;
                }
                catch { }

                // Release order is positions, document, manager, then the session, so no child
                // wrapper is still held when the session is closed.
                if (poz != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(poz);
                    poz = null;
                }

                //////////////////////////////
                if (dok != null)
                {
                    try
                    {
                        dok.Zamknij();
                    }
                    catch { }

                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dok);
                    dok = null;
                }
            //////////////////////////////

                if (dm != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dm);
                    dm = null;
                }

                /////////////////
                //  ZamknijSUBIEKT
                /////////////////
                if(_navireo == null && Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                    ZamknijSfere(gt, sfera);

                /////////////////
                //  ZamknijNEXO
                /////////////////
                if (_navireo == null && Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                    ZamknijNavireo(nav);


                // A second close of the wait form covers exceptions thrown before the first close
                // was reached.
                if (_navireo == null)
                {
                    try
                    {
                        if (okno != null)
                        {
                            try
                            {
                                if (DevExpress.XtraSplashScreen.SplashScreenManager.Default != null && DevExpress.XtraSplashScreen.SplashScreenManager.Default.IsSplashFormVisible)
                                    DevExpress.XtraSplashScreen.SplashScreenManager.CloseForm();
                            }
                            catch { }
                        }
                    }
                    catch
                    {

                    }
                }
            }
        }
    }
}

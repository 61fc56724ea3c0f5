/*
 * Each method opens an InsERT ERP session for Subiekt GT or Navireo, as chosen by
 * Ustawienia.Handler.RodzajERP, and does one document or employee operation through the session's
 * COM managers. All three methods follow the same order. They reject any other ERP setting, show a
 * DevExpress wait form and start the session. They then take a manager from the session, close the
 * wait form before any interactive ERP work, and do the work. Their finally blocks close and
 * release the COM objects, newest first, and then shut the session down. Errors go through
 * TranslateCOMException, are shown in a MessageBox, and are returned through err with a zero id.
 */
using System;
using System.Linq;

using InsERT;

using tordeTo.Encje;


using Odbc = System.Data.Odbc;

using System.Windows.Forms;
using System.Data.Sql;
using System.Runtime.InteropServices;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraExport;
using System.Security.Cryptography;
using Microsoft.Win32;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraEditors;
using System.Runtime.CompilerServices;
using System.Drawing.Imaging;
using ProdukcjaNX;

namespace Produkcja.SferaSubiekt
{
    public static partial class Sfera
    {
        /// <summary>
        /// Creates a new internal issue (RW) document, applies the note and the optional category,
        /// and shows the document in the ERP window. It returns true only when the document's
        /// identifier afterwards converts to a positive int, which is also returned in dokId. magId
        /// goes to the Subiekt and Navireo session startup.
        /// </summary>
        public static bool WystawRWnaElementy(out string err, out int dokId, Form okno, IUzytkownikERP innyUser, int magId, string uwaga,int katId)
        {
            err = "";

            // limit uwagi do 500 znaków
            string u = uwaga;
            // A note of 500 or more characters is cut to its first 499 characters, so a
            // 600-character note keeps 499; a 499-character note passes through unchanged.
            if (u.Length >= 500) u = u.Substring(0, 499);

            // The handles for the ERP that is not in use stay null, and the finally block uses
            // RodzajERP to choose which close routine receives them.
            GT GT = null;
            Subiekt SUBIEKT = null;
            Navireo NAVIREO = null;

            bool result = true;

            SuDokumentyManager sdm = null;
            SuDokument dok = null;

            try
            {
                // Any ERP setting other than Navireo or SubiektGT returns here, before a wait form
                // or session exists. The finally block then only checks the wait form, because dok
                // and sdm are still null.
                if ((Ustawienia.Handler.RodzajERP != RodzajERP.Navireo) && (Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT))
                {
                    err = "Brak ERP";
                    dokId = 0;
                    return false;
                }

                // The wait form is cosmetic, so any failure while showing it is swallowed and does
                // not stop the operation. A wait form that is still visible is closed first, and
                // DoEvents lets the new form paint before the blocking session startup.
                try
                {
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.Default.CloseWaitForm();
                    Type formType = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                    SplashScreenManager.ShowForm(okno, formType, false, false);
                    SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo) SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");
                    Application.DoEvents();
                }
                catch { }

                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                {
                    // If startup fails, the partly started session is shut here and the method
                    // returns; the finally block calls ZamknijSfere again with the same handles.
                    bool stanSubiektUruchomiony = UruchomSfere(out err, out GT, out SUBIEKT, magId, innyUser, true);
                    if (!stanSubiektUruchomiony)
                    {
                        ZamknijSfere(GT, SUBIEKT);
                        err = "Błąd uruchamiania Subiekta GT.";
                        dokId = 0;
                        return false;
                    }
                    sdm = SUBIEKT.SuDokumentyManager;
                }
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                {
                    bool stanNavireoUruchomiony = UruchomNavireo(out err, out NAVIREO, magId, innyUser, false);
                    if (!stanNavireoUruchomiony)
                    {
                        ZamknijNavireo(NAVIREO);
                        err = "Błąd uruchamiania Navireo.";
                        dokId = 0;
                        return false;
                    }
                    sdm = NAVIREO.SuDokumentyManager;
                }

                // sdm is set by exactly one of the two branches above, because other ERP settings
                // returned earlier.
                dok = sdm.DodajRW();

                // The wait form is closed before the ERP document window opens, so it does not
                // stay on screen while the user works in the ERP.
                try
                {
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();
                }
                catch { }

                dok.Uwagi = u;

                // A category id of zero or less leaves the document's default category unchanged.
                if (katId > 0) dok.KategoriaId = katId;

                PokazOkno(NAVIREO, SUBIEKT, "Rozchód wewnętrzny", dok.Tytul.ToString(), false);
                dok.Wyswietl(false);

                dokId = 0;
                // result is still true here. Identifier is a COM value; the cast through object
                // unboxes it to int, and a failed unboxing sets result to false. An id of 0 or
                // less, for example 0, also makes the method return false.
                if (result)
                {
                    try
                    {
                        dokId = (int)(object)dok.Identyfikator;
                    }
                    catch { result = false; }

                    if (dokId > 0) result = true; else result = false;
                }

                // The document is closed here and again in the finally block, where a throwing
                // second Zamknij is caught and ignored.
                dok.Zamknij();

                return result;
            }
            catch (Exception exd)
            {
                // TranslateCOMException can return an empty string, and in that case the raw
                // exception message is shown and returned instead.
                err = TranslateCOMException(exd);
                if (err.Length == 0) err = exd.Message;
                MessageBox.Show(err);
                dokId = 0;
                return false;
            }
            finally
            {
                // The document is released before its manager, and the manager before the session
                // is shut, so each COM object is released while its session is still open.
                // ZwolnijObiektCOM runs even when Zamknij throws.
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

                if (sdm != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(sdm);
                    sdm = null;
                }

                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) ZamknijSfere(GT, SUBIEKT);
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo) ZamknijNavireo(NAVIREO);
                
                try
                {
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();
                }
                catch { }
            }
        }

        /// <summary>
        /// Loads an existing document by its id and shows it in the ERP window. The method returns
        /// true unless the ERP setting is unsupported, startup fails or an exception is thrown; a
        /// document that loads as null also gives true.
        /// </summary>
        public static bool EdytujDokument(out string err, Form okno, IUzytkownikERP innyUser, int dokId)
        {
            err = "";

            GT GT = null;
            Subiekt SUBIEKT = null;
            Navireo NAVIREO = null;

            bool result = true;

            SuDokumentyManager sdm = null;
            SuDokument dok = null;

            try
            {
                if ((Ustawienia.Handler.RodzajERP != RodzajERP.Navireo) && (Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT) )
                {
                    err = "Brak ERP";
                    dokId = 0;
                    return false;
                }


                try
                {
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.Default.CloseWaitForm();
                    Type formType = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                    SplashScreenManager.ShowForm(okno, formType, false, false);
                    SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo) SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");
                    Application.DoEvents();
                }
                catch { }

                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                {
                    // Passes -1 where WystawRWnaElementy passes magId.
                    bool stanSubiektUruchomiony = UruchomSfere(out err, out GT, out SUBIEKT, -1, innyUser, true);
                    if (!stanSubiektUruchomiony)
                    {
                        ZamknijSfere(GT, SUBIEKT);
                        err = "Błąd uruchamiania Subiekta GT.";
                        dokId = 0;
                        return false;
                    }
                    sdm = SUBIEKT.SuDokumentyManager;
                }
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                {
                    bool stanNavireoUruchomiony = UruchomNavireo(out err, out NAVIREO, -1, innyUser, false);
                    if (!stanNavireoUruchomiony)
                    {
                        ZamknijNavireo(NAVIREO);
                        err = "Błąd uruchamiania Navireo.";
                        dokId = 0;
                        return false;
                    }
                    sdm = NAVIREO.SuDokumentyManager;
                }

                // Wczytaj's result is cast to SuDokument. If it is null, no window is shown, and
                // the finally block skips the document release.
                dok = (InsERT.SuDokument)sdm.Wczytaj(dokId);

                try
                {
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();
                }
                catch { }

                if (dok != null)
                {
                    // Here the document title becomes the window caption, and the second text is
                    // empty.
                    PokazOkno(NAVIREO, SUBIEKT, dok.Tytul.ToString(), "", false);
                    dok.Wyswietl(false);
                    dok.Zamknij();
                }

                return result;
            }
            catch (Exception exd)
            {
                err = TranslateCOMException(exd);
                if (err.Length == 0) err = exd.Message;
                MessageBox.Show(err);
                dokId = 0;
                return false;
            }
            finally
            {

                // The same release order as in WystawRWnaElementy: the document, then the manager,
                // then the session.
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

                if (sdm != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(sdm);
                    sdm = null;
                }

                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) ZamknijSfere(GT, SUBIEKT);
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo) ZamknijNavireo(NAVIREO);

                try
                {
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();
                }
                catch { }
            }
        }

        /// <summary>
        /// Adds an employee with name, PESEL, guessed sex and birth date, saves the record, and
        /// returns the new identifier in praId. When umowaOd has a value, it also adds an
        /// employment contract for that employee starting on that day. It returns false only when
        /// startup fails, the identifier cannot be read, or an exception is thrown.
        /// </summary>
        public static bool ExportujPracownikaDoKard(out string err, out int praId, Form okno, IUzytkownikERP innyUser, adBazaProdukcja.Encje.Pracownik pracownik, DateTime dataUrodzenia, DateTime? umowaOd = null)
        {
            err = "";

            GT GT = null;
            Gratyfikant GRAT = null;
            Navireo NAVIREO = null;

            bool result = true;

            PracownicyManager pm = null;
            InsERT.Pracownik prao = null;
            UmowyOPraceManager pom = null;
            UmowaOPrace umowa = null;

            try
            {
                if ((Ustawienia.Handler.RodzajERP != RodzajERP.Navireo) && (Ustawienia.Handler.RodzajERP != RodzajERP.SubiektGT))
                {
                    err = "Brak ERP";
                    praId = 0;
                    return false;
                }

                try
                {
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.Default.CloseWaitForm();
                    Type formType = typeof(DevExpress.XtraWaitForm.DemoWaitForm);
                    SplashScreenManager.ShowForm(okno, formType, false, false);
                    SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo) SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");
                    Application.DoEvents();
                }
                catch { }

                // For the SubiektGT setting, the employee and contract managers come from a
                // Gratyfikant session rather than a Subiekt session, so the matching close routine
                // is ZamknijSfereGratyfikanta.
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                {
                    bool stanSubiektUruchomiony = UruchomSfereGratyfikanta(out err, out GT, out GRAT, innyUser, true);
                    if (!stanSubiektUruchomiony)
                    {
                        ZamknijSfereGratyfikanta(GT, GRAT);
                        err = "Błąd uruchamiania Gratyfikanta GT.";
                        praId = 0;
                        return false;
                    }
                    pm = GRAT.PracownicyManager;
                    pom = GRAT.UmowyOPraceManager;
                }
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                {
                    bool stanNavireoUruchomiony = UruchomNavireo(out err, out NAVIREO, -1, innyUser, false);
                    if (!stanNavireoUruchomiony)
                    {
                        ZamknijNavireo(NAVIREO);
                        err = "Błąd uruchamiania Navireo.";
                        praId = 0;
                        return false;
                    }
                    pm = NAVIREO.PracownicyManager;
                    pom = NAVIREO.UmowyOPraceManager;
                }

                // If DodajPracownika returns null, praId is set to 0 but result stays true.
                prao = pm.DodajPracownika();

                try
                {
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();
                }
                catch { }

                if (prao != null)
                {
                    prao.Imie = pracownik.Imie;
                    prao.Nazwisko = pracownik.Nazwisko;
                    prao.PESEL = pracownik.PESEL;
                    // The sex is guessed from the last character of the first name. "Anna" gives a
                    // woman; "Jan" and an empty name give a man. The check is case-sensitive, so
                    // "ANNA" gives a man. A null Imie throws, and the catch below handles it.
                    prao.Plec = (pracownik.Imie.Length > 0 && pracownik.Imie.ToArray().Last() == 'a') ? PlecEnum.gtaPlecKobieta : PlecEnum.gtaPlecMezczyzna;
                    prao.DataUrodzenia = dataUrodzenia;

                    // The employee is saved first because the contract below is created from the
                    // saved employee's identifier.
                    prao.Zapisz();

                    praId = 0;
                    try
                    {

                        // The same unboxing as for documents; if it fails, result becomes false
                        // and no contract is created.
                        praId = (int)(object)prao.Identyfikator;
                    }
                    catch { result = false; }

                    if (result)
                    {
                        if(umowaOd != null)
                        {
                            // DodajBezZestawu takes the employee id, unboxed again from
                            // Identyfikator.
                            umowa = pom.DodajBezZestawu((int)(object)prao.Identyfikator);

                            // Only the date part is kept, so a value with a time of day starts the
                            // contract at midnight of that day.
                            umowa.DataUmowyOd = ((DateTime)umowaOd).Date;

                            // The contract gets its number from NumerNadaj before it is saved.
                            umowa.NumerNadaj();
                            umowa.Zapisz();
                        }
                    }

                    prao.Zamknij();
                }
                else
                {
                    praId = 0;
                }

                return result;
            }
            catch (Exception exd)
            {
                err = TranslateCOMException(exd);
                if (err.Length == 0) err = exd.Message;
                MessageBox.Show(err);
                praId = 0;
                return false;
            }
            finally
            {
                // Each object is released before the manager that created it: the contract before
                // its manager, then the employee before its manager, and the session is shut last.
                if (umowa != null)
                {
                    try
                    {
                        umowa.Zamknij();

                    }
                    catch { }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(umowa);
                    umowa = null;
                }

                if (pom != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(pom);
                    pom = null;
                }

                if (prao != null)
                {
                    try
                    {
                        prao.Zamknij();
                    }
                    catch { }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(prao);
                    prao = null;
                }

                if (pm != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(pm);
                    pm = null;
                }

                // The Gratyfikant close routine matches the Gratyfikant startup used for the
                // SubiektGT setting.
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT) ZamknijSfereGratyfikanta(GT, GRAT);
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo) ZamknijNavireo(NAVIREO);

                try
                {
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();
                }
                catch { }
            }
        }
    }
}

/*
 * Links the production program's orders and items to the ERP chosen in
 * Ustawienia.Handler.RodzajERP. ZmienionoStatusZP copies an order's status onto flags of its
 * linked ZK documents. The other three methods work on one document, assembly or item through a
 * session: UruchomSfere for SubiektGT, UruchomNavireo for Navireo and SferaNX for Nexo. The COM
 * objects these methods obtain are declared before the try, so their finally blocks can release
 * them, children first, and then close the session. A failure shows up as a false return, with the
 * message shown in a box, returned in err or written to LogSerwisowy.
 */
using tordeTo.Encje;
using adBazaProdukcja.Encje;
using bravaFen;
using zenmeLor;
using adWspolne;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraWaitForm;
using InsERT;
using MontazystaZalneTec.Baza;
using MontazystaZalneTec.Baza.Encje;
using ProdukcjaNX;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace Produkcja.SferaSubiekt
{
    public static partial class Sfera
    {
        /// <summary>
        /// Sets a flag on the order's ZK documents that matches the order's current StatusZlecenia.
        /// The method returns true whenever no exception is thrown. That includes a failed lookup,
        /// a flag account or flag that is not configured, and a case where no document qualifies.
        /// Only an exception yields false, and a flag-setting call that reports failure is logged
        /// but still returns true.
        /// </summary>
        public static bool ZmienionoStatusZP(int zlecenie_id)
        {
            try
            {
                // A KontoFlag of 0 means no account is set up for flag changes, so nothing is done
                // and the method returns true.
                if (Ustawienia.Handler.ParametryOgolne.KontoFlag != 0)
                {
                    string err;
                    IUzytkownikERP user;
                    // The flags are set on behalf of this ERP user. A failed lookup or a null user
                    // skips the whole update without a log entry.
                    if (Program.BazaMagazyn.Uzytkownicy.PobierzUzytkownika(out user, out err, Ustawienia.Handler.ParametryOgolne.KontoFlag))
                        if (user != null)
                        {
                            IFlagaERP[] ff;
                            // ff holds every flag defined for the Dokumenty group. The status
                            // branches below apply a configured flag id only if it occurs exactly
                            // once in this list.
                            if (Program.BazaMagazyn.Flagi.PobierzFlagiGrupy(out ff, GrupaFW_ERP.Dokumenty, out err))
                                if (ff != null && ff.Count() > 0)
                                {
                                    Zlecenie zp;
                                    // The order is reloaded by id, so the status used is the one
                                    // stored in the database. At least one ZK entry must have a
                                    // linked DokumentGT for anything to happen.
                                    if (Zlecenie.Wczytaj(out zp, Program.BazaProdukcji, Program.BazaMagazyn, Program.BazaKadry, zlecenie_id, false))
                                        if (zp != null && zp.Dokumenty[TypDokumentuGT.ZK].Count > 0 && zp.Dokumenty[TypDokumentuGT.ZK].Count(d => d.DokumentGT != null) > 0)
                                        {
                                            List<IDokumentERP> dokumenty = new List<IDokumentERP>();
                                            // With FlagiZKroznicowych off, only the directly
                                            // linked documents are flagged. With it on, each
                                            // linked document is followed by the ZK sub-documents
                                            // from PodDokumentyRekurencja, so a document and its
                                            // descendants get the same flag.
                                            if (Ustawienia.Handler.ParametryOgolne.FlagiZKroznicowych == false)
                                                dokumenty.AddRange(zp.Dokumenty[TypDokumentuGT.ZK].Where(d => d.DokumentGT != null).Select(d => d.DokumentGT));
                                            else
                                                foreach (ZlecenieDokument zd in zp.Dokumenty[TypDokumentuGT.ZK].Where(d => d.DokumentGT != null))
                                                {
                                                    dokumenty.Add(zd.DokumentGT);
                                                    dokumenty.AddRange(zd.DokumentGT.PodDokumentyRekurencja(TypDokumentuGT.ZK));
                                                }

                                            // With FlagiZKnienadpisuj on, a document is included
                                            // only if it has no flag or its current flag id is in
                                            // FlagiZK. For example, with FlagiZK = {5}, a document
                                            // flagged 5 and an unflagged one are included, while
                                            // one flagged 7 is skipped. With the option off, every
                                            // document is included.
                                            int[] ids = dokumenty.Where(d => Ustawienia.Handler.ParametryOgolne.FlagiZKnienadpisuj == false || (Ustawienia.Handler.ParametryOgolne.FlagiZKnienadpisuj == true && (d.FlagiWlasne == null || Ustawienia.Handler.ParametryOgolne.FlagiZK.Contains(d.FlagiWlasne.IdFlagi)))).Select(d => d.Id).ToArray();
                                            if (ids.Count() > 0)
                                            {
                                                // ok stays null when no branch matches, so an
                                                // unmatched status or a missing flag is not logged
                                                // as a failure. The compared status values are
                                                // distinct, so at most one branch runs.
                                                bool? ok = null;

                                                // Each branch passes FlagiBezSfery, the chosen
                                                // flag's id and text, and a comment naming the
                                                // order. The two finished statuses use
                                                // "Zrealizowane" instead of "Realizowane" in that
                                                // comment.
                                                if (zp.StatusZlecenia == StatusZlecenia.TylkoZapisane && ff.Count(f => f.Id == Ustawienia.Handler.ParametryOgolne.FlagaZKtylkoZapisane) == 1)
                                                    ok = UstawFlage(Ustawienia.Handler.ParametryOgolne.FlagiBezSfery, ids, GrupaFW_ERP.Dokumenty, TypObiektuFW_ERP.NONE, ff.First(f => f.Id == Ustawienia.Handler.ParametryOgolne.FlagaZKtylkoZapisane).Id, ff.First(f => f.Id == Ustawienia.Handler.ParametryOgolne.FlagaZKtylkoZapisane).Text, $"Realizowane na: {zp.Nazwa}", user);

                                                if (zp.StatusZlecenia == StatusZlecenia.Aktywne && ff.Count(f => f.Id == Ustawienia.Handler.ParametryOgolne.FlagaZKwToku) == 1)
                                                    ok = UstawFlage(Ustawienia.Handler.ParametryOgolne.FlagiBezSfery, ids, GrupaFW_ERP.Dokumenty, TypObiektuFW_ERP.NONE, ff.First(f => f.Id == Ustawienia.Handler.ParametryOgolne.FlagaZKwToku).Id, ff.First(f => f.Id == Ustawienia.Handler.ParametryOgolne.FlagaZKwToku).Text, $"Realizowane na: {zp.Nazwa}", user);

                                                if (zp.StatusZlecenia == StatusZlecenia.Wycofywane && ff.Count(f => f.Id == Ustawienia.Handler.ParametryOgolne.FlagaZKwycofywane) == 1)
                                                    ok = UstawFlage(Ustawienia.Handler.ParametryOgolne.FlagiBezSfery, ids, GrupaFW_ERP.Dokumenty, TypObiektuFW_ERP.NONE, ff.First(f => f.Id == Ustawienia.Handler.ParametryOgolne.FlagaZKwycofywane).Id, ff.First(f => f.Id == Ustawienia.Handler.ParametryOgolne.FlagaZKwycofywane).Text, $"Realizowane na: {zp.Nazwa}", user);

                                                if (zp.StatusZlecenia == StatusZlecenia.Zakonczone && ff.Count(f => f.Id == Ustawienia.Handler.ParametryOgolne.FlagaZKzakonczone) == 1)
                                                    ok = UstawFlage(Ustawienia.Handler.ParametryOgolne.FlagiBezSfery, ids, GrupaFW_ERP.Dokumenty, TypObiektuFW_ERP.NONE, ff.First(f => f.Id == Ustawienia.Handler.ParametryOgolne.FlagaZKzakonczone).Id, ff.First(f => f.Id == Ustawienia.Handler.ParametryOgolne.FlagaZKzakonczone).Text, $"Zrealizowane na: {zp.Nazwa}", user);

                                                if (zp.StatusZlecenia == StatusZlecenia.AnulowaneZakonczone && ff.Count(f => f.Id == Ustawienia.Handler.ParametryOgolne.FlagaZKanulowane) == 1)
                                                    ok = UstawFlage(Ustawienia.Handler.ParametryOgolne.FlagiBezSfery, ids, GrupaFW_ERP.Dokumenty, TypObiektuFW_ERP.NONE, ff.First(f => f.Id == Ustawienia.Handler.ParametryOgolne.FlagaZKanulowane).Id, ff.First(f => f.Id == Ustawienia.Handler.ParametryOgolne.FlagaZKanulowane).Text, $"Zrealizowane na: {zp.Nazwa}", user);


                                                // Only an explicit false from UstawFlage is logged.
                                                // The entry is a general error stamped with the
                                                // server time and queued with status DoWyslania.
                                                if (ok != null && ok == false) new LogSerwisowy(Program.BazaProdukcji) { Data = Program.BazaProdukcji.CzasSerwera(false), Nazwa = "ERROR ZmienionoStatusZP", Opis = $"{zlecenie_id.NaString()}: niepowodzenie", Rodzaj = RodzajLoguSerwisowego.BladOgolny, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                                            }
                                        }
                                }
                        }
                }
                return true;
            }
            catch (Exception err)
            {
                // Any exception, including one from loading the order or from the flag call, is
                // logged the same way with its message and makes the result false.
                new LogSerwisowy(Program.BazaProdukcji) { Data = Program.BazaProdukcji.CzasSerwera(false), Nazwa = "ERROR ZmienionoStatusZP", Opis = $"{zlecenie_id.NaString()}: {err.Message.NaString()}", Rodzaj = RodzajLoguSerwisowego.BladOgolny, Status = StatusLoguSerwisowego.DoWyslania }.Zapisz();
                return false;
            }
        }

        /// <summary>
        /// Opens a session for SubiektGT or Navireo, loads the document by id through that
        /// session's SuDokumentyManager and saves nowyTermin as its TerminRealizacji. Any other ERP
        /// kind returns false without touching anything. wylaczKontrole reaches only
        /// UruchomNavireo; the SubiektGT path always passes true in that position. Exceptions are
        /// translated and shown in a message box.
        /// </summary>
        public static bool ZmienTerminDokumentu(int id_dokumentu, DateTime nowyTermin, bool wylaczKontrole)
        {
            // These are declared outside the try so the finally block can release whichever
            // objects were created before a failure.
            GT gt = null;
            Subiekt subiekt = null;
            Navireo navireo = null;
            SuDokumentyManager sm = null;
            SuDokument dokument = null;

            try
            {
                string err = "";
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo || Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                {
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                    {
                        // When start-up fails, the session objects are still passed to
                        // ZamknijSfere, because the out parameters may already hold a partly
                        // opened session.
                        if (!UruchomSfere(out err, out gt, out subiekt, -1, null, true))
                        {
                            ZamknijSfere(gt, subiekt);
                            return false;
                        }

                        sm = subiekt.SuDokumentyManager;
                    }

                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                    {
                        if (!UruchomNavireo(out err, out navireo, -1, null, wylaczKontrole))
                        {
                            ZamknijNavireo(navireo);
                            return false;
                        }

                        sm = navireo.SuDokumentyManager;
                    }

                    // sm is set by exactly one of the two branches above, because the outer
                    // condition admits only these two ERP kinds.
                    dokument = sm.WczytajDokument(id_dokumentu);
                    // .Date keeps only the day, so a value carrying 14:30 is stored as midnight of
                    // that same day.
                    dokument.TerminRealizacji = nowyTermin.Date;
                    // The document is saved here but closed and released only in the finally
                    // block, which runs after this return.
                    dokument.Zapisz();

                    return true;
                }
                else
                {
                    err = "Brak ERP";
                    return false;
                }
            }
            catch (Exception err)
            {
                // When TranslateCOMException gives an empty string, the raw exception message is
                // shown instead.
                string tryb = TranslateCOMException(err);
                if (tryb.Length == 0)
                    tryb = err.Message;
                MessageBox.Show(tryb);
                return false;
            }
            finally
            {
                // Objects are released in this order: document, manager, then session, so child
                // COM objects are freed before the session that owns them closes. Errors from
                // Zamknij are swallowed so the COM release still happens.
                if (dokument != null)
                {
                    try { dokument.Zamknij(); }
                    catch { }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(dokument);
                    dokument = null;
                }
                if (sm != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(sm);
                    sm = null;
                }
                // The session to close is chosen by reading RodzajERP again, so it must hold the
                // same value it had when the session was opened.
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                    ZamknijSfere(gt, subiekt);
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                    ZamknijNavireo(navireo);
            }

        }

        /// <summary>
        /// Deletes an assembly together with its ERP documents by handing it to
        /// MontazystaZalneTec.Montazysta.UsunWrazZDokumentami with a session for the configured
        /// ERP. When innyUser is given, it replaces the default user for SubiektGT and Navireo
        /// sessions. The Nexo session always logs in as Ustawienia.Handler.WybranyUżytkownik. The
        /// method returns true once the delegate returns, because its result is not inspected.
        /// Exceptions are shown in a message box and yield false.
        /// </summary>
        public static bool UsunWrazZDokumentami(MontazGT montaz, IUzytkownikERP innyUser = null, bool ignorujUprawnienia = false)
        {
            GT gt = null;
            Subiekt subiekt = null;
            Navireo navireo = null;

            try
            {
                string err = "";
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo || Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT || Ustawienia.Handler.RodzajERP == RodzajERP.Nexo)
                {

                    if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                    {
                        if (!UruchomSfere(out err, out gt, out subiekt, -1, innyUser, true))
                        {

                            ZamknijSfere(gt, subiekt);
                            return false;
                        }
                    }

                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                    {
                        if (!UruchomNavireo(out err, out navireo, -1, innyUser))
                        {

                            ZamknijNavireo(navireo);
                            return false;
                        }
                    }

                    // The Nexo handle is built from the warehouse database connection settings and
                    // the selected user's GUID. The delete call below reads that handle from
                    // SferaNX.proxy. An invalid GUID string makes Guid.Parse throw, which the
                    // catch below reports.
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo)
                    {
                        //Sfera nexo
                        if (!SferaNX.UchwytNX(out err, Program.BazaMagazyn.BazaSQL.serwer, Program.BazaMagazyn.BazaSQL.baza, Program.BazaMagazyn.BazaSQL.autentykcja, Program.BazaMagazyn.BazaSQL.user, Program.BazaMagazyn.BazaSQL.haslo, Guid.Parse(Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT.GUID), Ustawienia.Handler.WybranyUżytkownik.HasloJawne, false, Ustawienia.Handler.ParametryOgolne.NexoGestor))
                        {
                            return false;
                        }
                    }

                    // SubiektGT and Navireo share one overload. Exactly one of navireo and subiekt
                    // is non-null here, depending on which session was opened.
                    if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT || Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                        MontazystaZalneTec.Montazysta.UsunWrazZDokumentami(montaz, Program.BazaMagazyn, navireo, subiekt, ignorujUprawnienia);

                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo)
                        MontazystaZalneTec.Montazysta.UsunWrazZDokumentami(montaz, Program.BazaMagazyn, SferaNX.proxy, ignorujUprawnienia);

                    return true;
                }
                else
                {
                    err = "Brak ERP";
                    return false;
                }
            }
            catch (Exception err)
            {
                string tryb = TranslateCOMException(err);
                if (tryb.Length == 0)
                    tryb = err.Message;
                MessageBox.Show(tryb);
                return false;
            }
            finally
            {
                // Only SubiektGT and Navireo sessions are closed here; with Nexo, neither check
                // matches.
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                    ZamknijSfere(gt, subiekt);
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                    ZamknijNavireo(navireo);
            }
        }

        /// <summary>
        /// Opens the configured ERP's item window for id_towaru while a wait form covers the caller
        /// window okno. For SubiektGT and Navireo, the item is loaded through the session's
        /// TowaryManager, optionally given components pasted from the clipboard, and then shown.
        /// For Nexo, a separate process is started and its output drives the wait form. err is
        /// empty on success and holds a message on failure.
        /// </summary>
        public static bool EdytujTowar(out string err, int id_towaru, Form okno, bool dodajSkladniki = false)
        {
            GT gt = null;
            Subiekt subiekt = null;
            Navireo navireo = null;
            TowaryManager tm = null;
            Towar towar = null;
            TwSkladniki skladniki = null;

            try
            {
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo || Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT || Ustawienia.Handler.RodzajERP == RodzajERP.Nexo)
                {
                    try
                    {
                        try
                        {
                            // Any wait form already visible is closed before a fresh one is shown.
                            // Splash manager errors are ignored throughout this block, so a UI
                            // problem never stops the edit.
                            if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();
                        }
                        catch
                        { }

                        Type frm = typeof(DemoWaitForm);

                        // The caption names the ERP being started. For Nexo it is later replaced
                        // by progress lines from the child process.
                        SplashScreenManager.ShowForm(okno, frm, false, false);
                        SplashScreenManager.Default.SetWaitFormDescription("Proszę czekać...");
                        if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                            SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Navireo");
                        if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                            SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Subiekta GT");
                        if (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo)
                            SplashScreenManager.Default.SetWaitFormCaption("Uruchamianie Sfery Nexo");
                    }
                    catch
                    { }

                    if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                    {
                        // The error text from start-up is kept and prefixed with the ERP that
                        // failed.
                        if (!UruchomSfere(out err, out gt, out subiekt))
                        {
                            ZamknijSfere(gt, subiekt);
                            err = $"Błąd uruchamiania Subiekta GT. {err}";
                            return false;
                        }

                        tm = subiekt.TowaryManager;
                    }

                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                    {
                        if (!UruchomNavireo(out err, out navireo))
                        {
                            ZamknijNavireo(navireo);
                            err = $"Błąd uruchamiania Navireo. {err}";
                            return false;
                        }

                        tm = navireo.TowaryManager;
                    }

                    if (Ustawienia.Handler.RodzajERP == RodzajERP.Nexo)
                    {
                        adBazaProdukcja.Encje.Polaczenie polaczenie = null;
                        // Nexo needs the connection string of the Magazyn connection stored in the
                        // production database. If it cannot be read, the method fails with a short
                        // marker message.
                        if (!adBazaProdukcja.Encje.Polaczenie.Wczytaj(out polaczenie, Program.BazaProdukcji, RodzajPolaczenia.Magazyn))
                        {
                            err = " PobierzPolaczenie() ";
                            return false;
                        }

                        // The returned Process is started below and its standard output is read,
                        // so its output must already be redirected. The using block disposes it on
                        // every exit, including the returns inside the read loop.
                        using (Process process = SferaNX.EdytujTowar(out err, polaczenie.ConnectionString, Ustawienia.Handler.Wersja, Ustawienia.Handler.WybranyUżytkownik.UzytkownikGT.GUID, Ustawienia.Handler.WybranyUżytkownik.HasloJawne, id_towaru))
                        {
                            if (process == null)
                            {
                                err = $"Błąd uruchamiania Sfery Nexo. {err}";
                                return false;
                            }

                            process.Start();

                            // Output is read line by line until the child closes its stdout. Lines
                            // starting with "ERROR " or "INFO " are acted on, and all other lines
                            // are ignored.
                            while (!process.StandardOutput.EndOfStream)
                            {
                                string line = process.StandardOutput.ReadLine();
                                if (line != null)
                                {
                                    // An ERROR line ends the method with false. The text after the
                                    // six-character prefix is shown in a message box only when a
                                    // caller window was given.
                                    if (line.StartsWith("ERROR "))
                                    {
                                        if (okno != null)
                                        {
                                            try
                                            {
                                                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();
                                            }
                                            catch
                                            { }

                                            MessageBox.Show(line.Substring(6));
                                        }

                                        return false;
                                    }

                                    if (line.StartsWith("INFO "))
                                    {
                                        if (okno != null)
                                        {
                                            try
                                            {
                                                // The five-character prefix is cut off. A few known
                                                // messages from the child are replaced with wording
                                                // that has Polish diacritics before the text becomes
                                                // the wait-form caption.
                                                string commentary = line.Substring(5);
                                                commentary = commentary.Replace("Ustalanie polaczenia z baza Subiekta", "Ustalanie połączenia");
                                                commentary = commentary.Replace("Laczenie z baza Subiekta", "Łączenie z bazą Nexo");
                                                commentary = commentary.Replace("Logowanie uzytkownika", "Logowanie użytkownika");
                                                
                                                if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible)
                                                    SplashScreenManager.Default.SetWaitFormCaption(commentary);
                                            }
                                            catch
                                            { }
                                        }

                                        // This exact line closes the wait form after a
                                        // three-second pause. The check runs even when okno is
                                        // null.
                                        if (line == "INFO Otwieranie interfejsu")
                                        {
                                            try
                                            {
                                                Thread.Sleep(3000);

                                                try
                                                {
                                                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();
                                                }
                                                catch
                                                { }
                                            }
                                            catch
                                            { }
                                        }
                                    }
                                }
                            }

                            // After stdout ends, the method waits at most ten seconds for the
                            // child to exit and returns true either way.
                            process.WaitForExit(10000);

                            return true;
                        }
                    }

                    // This point is reached only for SubiektGT and Navireo, because the Nexo
                    // branch always returns. tm was set by the matching branch above.
                    towar = tm.WczytajTowar(id_towaru);

                    try
                    {
                        if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();
                    }
                    catch
                    { }

                    if (towar != null)
                    {
                        // Clipboard text is split into rows on CR after LF is removed, and into
                        // columns on tabs. Rows with fewer than three columns are skipped. Column
                        // 0 is the code, column 1 the symbol and column 2 the quantity.
                        if (dodajSkladniki)
                        {
                            try
                            {
                                skladniki = towar.Skladniki;
                                List<string[]> vals = new List<string[]>();
                                foreach (string line in Clipboard.GetText().Replace("\n", "").Split('\r'))
                                {
                                    string[] ops = line.Split('\t');
                                    vals.Add(ops);
                                }
                                List<string> brak = new List<string>();
                                List<string> uslugi = new List<string>();
                                foreach (string[] v in vals.Where(x => x.Count() >= 3))
                                {
                                    string kod = v[0].NaString().Trim();
                                    string symbol = v[1].NaString().Trim();
                                    decimal ilosc = v[2].NaString().NaDecimal();
                                    ITowarERP sub;
                                    // Lookups run in this order: by code when it is not blank,
                                    // then by symbol, then with the symbol used as a name. The
                                    // first lookup that succeeds with a non-null item wins. For
                                    // example, a row "A1\tS1\t2" first tries code A1, and only if
                                    // that finds nothing tries S1 as a symbol and then as a name.
                                    if ((kod.Trim() != "" && Program.BazaMagazyn.Towary.PobierzTowarWgKodu(out sub, out string e2, kod) && sub != null) || (Program.BazaMagazyn.Towary.PobierzTowarWgSymbol(out sub, out e2, symbol) && sub != null) || (Program.BazaMagazyn.Towary.PobierzTowarWgNazwa(out sub, out e2, symbol) && sub != null))
                                    {
                                        TwSkladnik sk = null;
                                        try
                                        {
                                            // Each added component is released right after its
                                            // quantity is set, even if setting it throws. The
                                            // Skladniki collection itself is released in the outer
                                            // finally.
                                            sk = (TwSkladnik)skladniki.Dodaj(sub.Id);
                                            sk.Ilosc = ilosc;
                                        }
                                        finally
                                        {
                                            if (sk != null)
                                            {
                                                MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(sk);
                                                sk = null;
                                            }
                                        }

                                        // Items whose Rodzaj is not Towar are collected by symbol.
                                        // Rows that match no item are collected in brak.
                                        if (sub.Rodzaj != RodzajTowaruERP.Towar)
                                            uslugi.Add(sub.Symbol);
                                    }
                                    else
                                    {
                                        brak.Add(symbol);
                                    }
                                }
                                string messages = string.Join(Environment.NewLine, uslugi.ToArray());
                            }
                            catch
                            { }
                        }

                        // PokazOkno receives both session references, one of which is null for the
                        // active ERP, before the item window is shown with Wyswietl(false).
                        PokazOkno(navireo, subiekt, "Towar", "", false);
                        towar.Wyswietl(false);
                    }
                    else
                    {
                        err = "Błąd wczytywania towaru.";
                        return false;
                    }

                    err = "";
                    return true;
                }
                else
                {
                    err = "Brak ERP";
                    return false;
                }
            }
            catch (Exception err1)
            {
                // Exceptions are translated into err the same way as in the other methods, but
                // nothing is shown to the user.
                err = TranslateCOMException(err1);
                if (err.Length == 0)
                    err = err1.Message;
                return false;

            }
            finally
            {
                // Objects are released in this order: components, item, manager, then session, so
                // every COM child is freed before the session closes. The wait form is closed
                // last, in case an exception skipped the earlier close.
                if (skladniki != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(skladniki);
                    skladniki = null;
                }
                if (towar != null)
                {
                    try { towar.Zamknij(); }
                    catch { }
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(towar);
                    towar = null;
                }
                if (tm != null)
                {
                    MontazystaZalneTec.SferaCore.ZwolnijObiektCOM(tm);
                    tm = null;
                }
                if (Ustawienia.Handler.RodzajERP == RodzajERP.SubiektGT)
                    ZamknijSfere(gt, subiekt);
                if (Ustawienia.Handler.RodzajERP == RodzajERP.Navireo)
                    ZamknijNavireo(navireo);

                try
                {
                    if (SplashScreenManager.Default != null && SplashScreenManager.Default.IsSplashFormVisible) SplashScreenManager.CloseForm();
                }
                catch
                { }
            }
        }
    }
}
